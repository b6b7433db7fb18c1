// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System;
using System.IO;

namespace Aspose.Email
{
    /// <summary>
    /// The paid library's licence check. No licence exists for the stand-in, so setting one
    /// always fails and the caller carries on unlicensed.
    /// </summary>
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("Aspose.Email stand-in: the paid licence is not used here, so no licence can be set.");
        }
    }
}

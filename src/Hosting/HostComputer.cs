using Microsoft.VisualBasic.Devices;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace Hosting
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("MyTemplate", "8.0.0.0")]
    internal class HostComputer : Computer
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerHidden()]
        public HostComputer()
            : base()
        {
        }
    }
}

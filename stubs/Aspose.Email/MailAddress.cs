// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System.Collections.Generic;
using System.Linq;

namespace Aspose.Email
{
    /// <summary>A sender or recipient: a display name and an e-mail address.</summary>
    public class MailAddress
    {
        internal MailAddress(string displayName, string address)
        {
            DisplayName = displayName ?? string.Empty;
            Address = address ?? string.Empty;
        }

        public string DisplayName { get; }

        public string Address { get; }

        /// <summary>"Name &lt;address&gt;", or the bare address (or name) when the other is empty.</summary>
        public override string ToString()
        {
            if (DisplayName.Length == 0)
            {
                return Address;
            }
            return Address.Length == 0 ? DisplayName : DisplayName + " <" + Address + ">";
        }
    }

    /// <summary>The To or CC list of a message.</summary>
    public class MailAddressCollection : List<MailAddress>
    {
        /// <summary>The addresses joined with ", ", as a header shows them.</summary>
        public override string ToString()
        {
            return string.Join(", ", this.Select(address => address.ToString()));
        }
    }
}

// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Aspose.Email.Outlook
{
    /// <summary>The kinds of storage item, told apart by message class.</summary>
    internal enum ItemKind
    {
        Mail,
        Contact,
        Calendar,
        Task,
        Note,
        Journal
    }

    /// <summary>
    /// Reads the fields of one &lt;item&gt; element of a storage file (the format is described in
    /// PersonalStorage.cs). A field that the element lacks reads as null.
    /// </summary>
    internal static class ItemFields
    {
        internal static ItemKind KindOf(string messageClass)
        {
            switch (messageClass)
            {
                case "IPM.Contact":
                    return ItemKind.Contact;
                case "IPM.Appointment":
                    return ItemKind.Calendar;
                case "IPM.Task":
                    return ItemKind.Task;
                case "IPM.StickyNote":
                    return ItemKind.Note;
                case "IPM.Activity":
                    return ItemKind.Journal;
                default:
                    return ItemKind.Mail;
            }
        }

        internal static string Text(XElement item, string name)
        {
            return item.Element(name)?.Value;
        }

        internal static DateTime? Date(XElement item, string name)
        {
            string text = Text(item, name);
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            return DateTime.Parse(text.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        /// <summary>The sender's (name, address), or null when the item has no &lt;from&gt;.</summary>
        internal static MailAddress Sender(XElement item)
        {
            XElement from = item.Element("from");
            return from == null ? null : new MailAddress((string)from.Attribute("name"), (string)from.Attribute("address"));
        }

        /// <summary>The recipients listed in &lt;to&gt; or &lt;cc&gt; elements, in file order.</summary>
        internal static MailAddressCollection Recipients(XElement item, string kind)
        {
            MailAddressCollection list = new MailAddressCollection();
            list.AddRange(item.Elements(kind).Select(e => new MailAddress((string)e.Attribute("name"), (string)e.Attribute("address"))));
            return list;
        }

        /// <summary>The name Outlook shows for an address: the display name, or the address when that is empty.</summary>
        internal static string ShownName(MailAddress address)
        {
            return address.DisplayName.Length > 0 ? address.DisplayName : address.Address;
        }

        /// <summary>The shown names of the recipients, joined with "; " as Outlook lists them.</summary>
        internal static string DisplayNames(MailAddressCollection recipients)
        {
            return string.Join("; ", recipients.Select(ShownName));
        }
    }
}

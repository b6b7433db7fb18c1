// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System;
using System.Collections.Generic;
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
            string value = messageClass ?? string.Empty;
            if (IsClass(value, "IPM.Contact"))
            {
                return ItemKind.Contact;
            }
            if (IsClass(value, "IPM.Appointment"))
            {
                return ItemKind.Calendar;
            }
            if (IsClass(value, "IPM.Task"))
            {
                return ItemKind.Task;
            }
            if (IsClass(value, "IPM.StickyNote"))
            {
                return ItemKind.Note;
            }
            return IsClass(value, "IPM.Activity") ? ItemKind.Journal : ItemKind.Mail;
        }

        // "IPM.Contact" and its subclasses such as "IPM.Contact.Custom", but not "IPM.ContactX".
        private static bool IsClass(string value, string messageClass)
        {
            return value.Equals(messageClass, StringComparison.OrdinalIgnoreCase)
                || value.StartsWith(messageClass + ".", StringComparison.OrdinalIgnoreCase);
        }

        internal static string MessageClass(XElement item)
        {
            return (string)item.Attribute("class") ?? "IPM.Note";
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

        /// <summary>The attachments as (name, bytes), the bytes decoded from base64.</summary>
        internal static IEnumerable<KeyValuePair<string, byte[]>> Attachments(XElement item)
        {
            return item.Elements("attachment").Select(e => new KeyValuePair<string, byte[]>(
                (string)e.Attribute("name") ?? string.Empty,
                Convert.FromBase64String(e.Value.Trim())));
        }

        /// <summary>Display names of the recipients, joined with "; " as Outlook lists them.</summary>
        internal static string DisplayNames(MailAddressCollection recipients)
        {
            return string.Join("; ", recipients.Select(r => r.DisplayName.Length > 0 ? r.DisplayName : r.Address));
        }

        internal static string Stamp(DateTime time)
        {
            return time.ToString("o", CultureInfo.InvariantCulture);
        }
    }
}

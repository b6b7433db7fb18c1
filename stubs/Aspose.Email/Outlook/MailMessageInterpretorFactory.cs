// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Aspose.Email.Mail;

namespace Aspose.Email.Outlook
{
    /// <summary>Hands out the interpretor that turns items of a message class into mail form.</summary>
    public sealed class MailMessageInterpretorFactory
    {
        private MailMessageInterpretorFactory()
        {
        }

        public static MailMessageInterpretorFactory Instance { get; } = new MailMessageInterpretorFactory();

        public MailMessageInterpretor GetIntepretor(string messageClass)
        {
            if (messageClass == null)
            {
                throw new ArgumentNullException(nameof(messageClass));
            }
            return new MailMessageInterpretor(ItemFields.KindOf(messageClass));
        }
    }

    /// <summary>
    /// Turns a storage item into a MailMessage. A mail item keeps its subject, sender,
    /// recipients, date, header fields, bodies and attachments as they are. A contact, calendar,
    /// task, note or journal item gets the same, and its bodies also show the item's own fields
    /// (a contact's names, addresses and numbers; an appointment's location, start and end)
    /// ahead of its text, and its HTML body holds the plain text when the item has no HTML.
    /// </summary>
    public sealed class MailMessageInterpretor
    {
        private readonly ItemKind kind;

        internal MailMessageInterpretor(ItemKind kind)
        {
            this.kind = kind;
        }

        public MailMessage Interpret(MapiMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            XElement item = message.Element;
            MailMessage mail = new MailMessage
            {
                Subject = ItemFields.Text(item, "subject") ?? string.Empty,
                From = ItemFields.Sender(item),
                Date = message.DeliveryTime,
                Body = ItemFields.Text(item, "body") ?? string.Empty,
                HtmlBody = ItemFields.Text(item, "html") ?? string.Empty
            };
            mail.To.AddRange(ItemFields.Recipients(item, "to"));
            mail.CC.AddRange(ItemFields.Recipients(item, "cc"));
            ReadHeaders(message.TransportMessageHeaders, mail.Headers);
            foreach (MapiAttachment attachment in message.Attachments)
            {
                mail.Attachments.Add(new Attachment(attachment.LongFileName, attachment.Content));
            }
            if (kind != ItemKind.Mail)
            {
                ShowFields(mail, ItemFieldsOf(item));
            }
            return mail;
        }

        private List<KeyValuePair<string, string>> ItemFieldsOf(XElement item)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            void Add(string label, string value)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    fields.Add(new KeyValuePair<string, string>(label, value));
                }
            }
            if (kind == ItemKind.Contact)
            {
                MapiContact contact = new MapiContact(item);
                Add("Full Name", contact.NameInfo.DisplayName);
                Add("Company", contact.ProfessionalInfo.CompanyName);
                Add("Department", contact.ProfessionalInfo.DepartmentName);
                Add("Job Title", contact.ProfessionalInfo.Title);
                Add("E-mail", contact.ElectronicAddresses.Email1.EmailAddress);
                Add("E-mail 2", contact.ElectronicAddresses.Email2.EmailAddress);
                Add("E-mail 3", contact.ElectronicAddresses.Email3.EmailAddress);
                Add("Business Phone", contact.Telephones.BusinessTelephoneNumber);
                Add("Business Phone 2", contact.Telephones.Business2TelephoneNumber);
                Add("Home Phone", contact.Telephones.HomeTelephoneNumber);
                Add("Home Phone 2", contact.Telephones.Home2TelephoneNumber);
                Add("Mobile Phone", contact.Telephones.MobileTelephoneNumber);
                Add("Business Fax", contact.ElectronicAddresses.BusinessFax.FaxNumber);
                Add("Home Fax", contact.ElectronicAddresses.HomeFax.FaxNumber);
                Add("Web Page", contact.PersonalInfo.BusinessHomePage);
                Add("Business Address", contact.PhysicalAddresses.WorkAddress.Address);
                Add("Home Address", contact.PhysicalAddresses.HomeAddress.Address);
            }
            else if (kind == ItemKind.Calendar)
            {
                Add("Location", ItemFields.Text(item, "location"));
                Add("Start", ItemFields.Date(item, "start")?.ToString("ddd, d MMM yyyy HH:mm", CultureInfo.InvariantCulture));
                Add("End", ItemFields.Date(item, "end")?.ToString("ddd, d MMM yyyy HH:mm", CultureInfo.InvariantCulture));
            }
            return fields;
        }

        private static void ShowFields(MailMessage mail, List<KeyValuePair<string, string>> fields)
        {
            StringBuilder html = new StringBuilder();
            StringBuilder text = new StringBuilder();
            if (fields.Count > 0)
            {
                html.Append("<table>\r\n");
                foreach (KeyValuePair<string, string> field in fields)
                {
                    html.Append("<tr><th align=\"left\">").Append(MimeForm.Encode(field.Key)).Append(":</th><td>")
                        .Append(MimeForm.PlainToHtml(field.Value)).Append("</td></tr>\r\n");
                    text.Append(field.Key).Append(": ").Append(field.Value).Append("\r\n");
                }
                html.Append("</table>\r\n");
                text.Append("\r\n");
            }
            html.Append(mail.HtmlBody.Trim().Length > 0 ? mail.HtmlBody : MimeForm.PlainToHtml(mail.Body));
            mail.HtmlBody = html.ToString();
            mail.Body = text.Append(mail.Body).ToString();
        }

        /// <summary>Reads an RFC 5322 header block: "Name: value" lines, folded lines joined.</summary>
        private static void ReadHeaders(string block, NameValueCollection headers)
        {
            if (string.IsNullOrEmpty(block))
            {
                return;
            }
            string name = null;
            StringBuilder value = new StringBuilder();
            foreach (string line in block.Replace("\r\n", "\n").Split('\n'))
            {
                if (name != null && line.Length > 0 && (line[0] == ' ' || line[0] == '\t'))
                {
                    value.Append(' ').Append(line.Trim());
                    continue;
                }
                if (name != null)
                {
                    headers.Add(name, value.ToString());
                }
                name = null;
                int colon = line.IndexOf(':');
                if (colon > 0 && Regex.IsMatch(line.Substring(0, colon), "^[!-9;-~]+$"))
                {
                    name = line.Substring(0, colon);
                    value.Clear().Append(line.Substring(colon + 1).Trim());
                }
            }
            if (name != null)
            {
                headers.Add(name, value.ToString());
            }
        }
    }
}

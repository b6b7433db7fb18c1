// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Linq;
using Aspose.Email.Mail;
using MimeKit;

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
            if (message.TransportMessageHeaders != null)
            {
                // The header block is read by MimeKit.
                using (MemoryStream block = new MemoryStream(Encoding.UTF8.GetBytes(message.TransportMessageHeaders)))
                {
                    foreach (Header header in HeaderList.Load(block))
                    {
                        mail.Headers.Add(header.Field, header.Value);
                    }
                }
            }
            foreach (MapiAttachment attachment in message.Attachments)
            {
                mail.Attachments.Add(new Attachment(attachment.LongFileName, attachment.Content));
            }
            if (kind != ItemKind.Mail)
            {
                ShowFields(mail, item);
            }
            return mail;
        }

        private void ShowFields(MailMessage mail, XElement item)
        {
            StringBuilder html = new StringBuilder();
            StringBuilder text = new StringBuilder();
            void Add(string label, string value)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    MimeForm.AddRow(html, label, value);
                    text.Append(label).Append(": ").Append(value).Append("\r\n");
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
            string body = mail.HtmlBody.Trim().Length > 0 ? mail.HtmlBody : MimeForm.PlainToHtml(mail.Body);
            if (text.Length == 0)
            {
                mail.HtmlBody = body;
                return;
            }
            mail.HtmlBody = "<table>\r\n" + html + "</table>\r\n" + body;
            mail.Body = text + "\r\n" + mail.Body;
        }
    }
}

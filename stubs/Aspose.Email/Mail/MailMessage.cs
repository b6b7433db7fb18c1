// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;

namespace Aspose.Email.Mail
{
    /// <summary>
    /// A message in mail form: what an interpretor makes of a storage item, or what Load reads
    /// from an .eml file. Save hands the writing on to MimeKit (EML, MHTML, HTML) and MsgKit (MSG).
    /// Text members are never null; a message without them has empty strings.
    /// </summary>
    public class MailMessage
    {
        internal MailMessage()
        {
        }

        public string Subject { get; internal set; } = string.Empty;

        /// <summary>The sender, or null for a message that names none.</summary>
        public MailAddress From { get; internal set; }

        public MailAddressCollection To { get; } = new MailAddressCollection();

        public MailAddressCollection CC { get; } = new MailAddressCollection();

        /// <summary>The sending or delivery time; DateTime.MinValue when the message has none.</summary>
        public DateTime Date { get; internal set; }

        /// <summary>The plain-text body.</summary>
        public string Body { get; internal set; } = string.Empty;

        /// <summary>The HTML body, empty when the message has only plain text.</summary>
        public string HtmlBody { get; internal set; } = string.Empty;

        /// <summary>The text of the HTML body: its tags removed and its character references decoded.</summary>
        public string HtmlBodyText => WebUtility.HtmlDecode(Regex.Replace(HtmlBody, "<[^>]*>", string.Empty));

        /// <summary>The message's header fields by name (names compare without case).</summary>
        public NameValueCollection Headers { get; } = new NameValueCollection();

        public IList<Attachment> Attachments { get; } = new List<Attachment>();

        /// <summary>Reads an .eml file (through MimeKit).</summary>
        public static MailMessage Load(string path, EmlLoadOptions options)
        {
            MimeMessage mime = MimeMessage.Load(path);
            MailMessage mail = new MailMessage { Subject = mime.Subject ?? string.Empty };
            MailboxAddress sender = mime.From.Mailboxes.FirstOrDefault();
            if (sender != null)
            {
                mail.From = new MailAddress(sender.Name, sender.Address);
            }
            mail.To.AddRange(mime.To.Mailboxes.Select(m => new MailAddress(m.Name, m.Address)));
            mail.CC.AddRange(mime.Cc.Mailboxes.Select(m => new MailAddress(m.Name, m.Address)));
            mail.Date = mime.Date.UtcDateTime;
            mail.Body = mime.TextBody ?? string.Empty;
            mail.HtmlBody = mime.HtmlBody ?? string.Empty;
            foreach (Header header in mime.Headers)
            {
                mail.Headers.Add(header.Field, header.Value);
            }
            foreach (MimeEntity entity in mime.Attachments)
            {
                using (MemoryStream content = new MemoryStream())
                {
                    if (entity is MessagePart attached)
                    {
                        attached.Message.WriteTo(content);
                    }
                    else
                    {
                        ((MimePart)entity).Content.DecodeTo(content);
                    }
                    mail.Attachments.Add(new Attachment(entity.ContentDisposition.FileName, content.ToArray()));
                }
            }
            return mail;
        }

        /// <summary>Writes the message to path in the form the options name.</summary>
        public void Save(string path, SaveOptions options)
        {
            switch (options.Format)
            {
                case SaveOptions.Kind.Eml:
                    MimeForm.ToMime(this, false).WriteTo(path);
                    break;
                case SaveOptions.Kind.Mhtml:
                    MimeForm.ToMime(this, true).WriteTo(path);
                    break;
                case SaveOptions.Kind.Html:
                    File.WriteAllText(path, MimeForm.RenderPage(this, false), new UTF8Encoding(false));
                    break;
                case SaveOptions.Kind.Msg:
                    using (MemoryStream eml = new MemoryStream())
                    {
                        MimeForm.ToMime(this, false).WriteTo(eml);
                        eml.Position = 0;
                        using (FileStream msg = File.Create(path))
                        {
                            MsgKit.Converter.ConvertEmlToMsg(eml, msg);
                        }
                    }
                    break;
            }
        }
    }
}

// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;

namespace Aspose.Email.Mail
{
    /// <summary>Turns a MailMessage into a MimeKit message or into a rendered HTML page.</summary>
    internal static class MimeForm
    {
        /// <summary>
        /// Builds the MIME message. The plain form carries the text and HTML bodies with the
        /// attachments; the web-archive form (MHTML) carries the rendered page with the
        /// attachments as its related parts. Header fields the message carries over from its
        /// source (Message-ID, Received, X-...) are kept, except those MimeKit writes itself.
        /// </summary>
        internal static MimeMessage ToMime(MailMessage mail, bool webArchive)
        {
            MimeMessage mime = new MimeMessage();
            // MimeKit stamps a new message with the current time and a generated id; a saved
            // message keeps only what its source holds.
            mime.Headers.Remove(HeaderId.Date);
            mime.Headers.Remove(HeaderId.MessageId);
            foreach (string name in mail.Headers.AllKeys)
            {
                if (IsWrittenByMimeKit(name))
                {
                    continue;
                }
                foreach (string value in mail.Headers.GetValues(name))
                {
                    mime.Headers.Add(name, value);
                }
            }
            if (mail.From != null)
            {
                mime.From.Add(new MailboxAddress(mail.From.DisplayName, mail.From.Address));
            }
            mime.To.AddRange(mail.To.Select(a => new MailboxAddress(a.DisplayName, a.Address)));
            mime.Cc.AddRange(mail.CC.Select(a => new MailboxAddress(a.DisplayName, a.Address)));
            mime.Subject = mail.Subject;
            if (mail.Date != DateTime.MinValue)
            {
                mime.Date = new DateTimeOffset(mail.Date);
            }
            BodyBuilder builder = new BodyBuilder();
            if (webArchive)
            {
                builder.HtmlBody = RenderPage(mail, true);
                foreach (Attachment attachment in mail.Attachments)
                {
                    MimeEntity part = builder.LinkedResources.Add(attachment.Name, attachment.Content);
                    part.ContentLocation = new Uri(Uri.EscapeDataString(attachment.Name), UriKind.Relative);
                }
            }
            else
            {
                if (mail.Body.Length > 0 || mail.HtmlBody.Length == 0)
                {
                    builder.TextBody = mail.Body;
                }
                if (mail.HtmlBody.Length > 0)
                {
                    builder.HtmlBody = mail.HtmlBody;
                }
                foreach (Attachment attachment in mail.Attachments)
                {
                    builder.Attachments.Add(attachment.Name, attachment.Content);
                }
            }
            mime.Body = builder.ToMessageBody();
            return mime;
        }

        private static bool IsWrittenByMimeKit(string name)
        {
            string[] own = { "From", "To", "Cc", "Bcc", "Subject", "Date", "MIME-Version" };
            return own.Contains(name, StringComparer.OrdinalIgnoreCase)
                || name.StartsWith("Content-", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The message as one HTML page: a table of From, Sent, To, Cc, Subject and the attachment
        /// names, a rule, then the HTML body (the inside of its body element when it is a whole
        /// document) or else the plain body. In a web archive the attachment names link to the
        /// archive's parts.
        /// </summary>
        internal static string RenderPage(MailMessage mail, bool linkAttachments)
        {
            StringBuilder page = new StringBuilder();
            page.Append("<!DOCTYPE html>\r\n<html><head><meta charset=\"utf-8\"><title>")
                .Append(Encode(mail.Subject))
                .Append("</title></head><body>\r\n<table>\r\n");
            AddRow(page, "From", mail.From?.ToString());
            if (mail.Date != DateTime.MinValue)
            {
                AddRow(page, "Sent", mail.Date.ToString("ddd, d MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture));
            }
            AddRow(page, "To", mail.To.ToString());
            AddRow(page, "Cc", mail.CC.ToString());
            AddRow(page, "Subject", mail.Subject);
            if (mail.Attachments.Count > 0)
            {
                string names = string.Join("; ", mail.Attachments.Select(a => linkAttachments
                    ? "<a href=\"" + Uri.EscapeDataString(a.Name) + "\">" + Encode(a.Name) + "</a>"
                    : Encode(a.Name)));
                page.Append("<tr><th align=\"left\">Attachments:</th><td>").Append(names).Append("</td></tr>\r\n");
            }
            page.Append("</table>\r\n<hr/>\r\n").Append(BodyFragment(mail)).Append("\r\n</body></html>\r\n");
            return page.ToString();
        }

        /// <summary>Adds a "label: value" table row, the value as HTML text; an empty value adds nothing.</summary>
        internal static void AddRow(StringBuilder html, string label, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                html.Append("<tr><th align=\"left\">").Append(label).Append(":</th><td>")
                    .Append(PlainToHtml(value)).Append("</td></tr>\r\n");
            }
        }

        private static string BodyFragment(MailMessage mail)
        {
            if (mail.HtmlBody.Trim().Length == 0)
            {
                return PlainToHtml(mail.Body);
            }
            Match inner = Regex.Match(mail.HtmlBody, @"<body\b[^>]*>(.*?)(</body\s*>|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return inner.Success ? inner.Groups[1].Value : mail.HtmlBody;
        }

        /// <summary>Plain text as an HTML fragment: encoded, with its line breaks kept.</summary>
        internal static string PlainToHtml(string text)
        {
            return Encode(text).Replace("\r\n", "\n").Replace("\n", "<br/>\r\n");
        }

        internal static string Encode(string text)
        {
            return WebUtility.HtmlEncode(text);
        }
    }
}

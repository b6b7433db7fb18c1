// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email.Mail;
using MimeKit;

namespace Aspose.Email.Formats.Mbox
{
    /// <summary>A writer that puts messages one after another into an mbox file.</summary>
    public abstract class MboxStorageWriter : IDisposable
    {
        public abstract void WriteMessage(MailMessage message);

        public abstract void Dispose();
    }

    /// <summary>
    /// Writes messages in mboxrd form: each message (as MIME, through MimeKit, with LF line ends)
    /// follows a "From sender date" line, every line that starts with "From " after any number
    /// of '>' gets one more '>', and a blank line ends it.
    /// </summary>
    public class MboxrdStorageWriter : MboxStorageWriter
    {
        private readonly StreamWriter writer;

        /// <summary>Opens the mbox file at path: appended to when append is true, otherwise begun anew.</summary>
        public MboxrdStorageWriter(string path, bool append)
        {
            writer = new StreamWriter(path, append);
        }

        public override void WriteMessage(MailMessage message)
        {
            string mime;
            using (MemoryStream buffer = new MemoryStream())
            {
                MimeForm.ToMime(message, false).WriteTo(new FormatOptions { NewLineFormat = NewLineFormat.Unix }, buffer);
                mime = Encoding.UTF8.GetString(buffer.ToArray());
            }
            // The envelope line names the sender's address and the message's time in UTC; a
            // message without them gets MAILER-DAEMON and the time of writing, as a delivery
            // agent would.
            string sender = message.From != null && message.From.Address.Length > 0 ? message.From.Address.Replace(' ', '_') : "MAILER-DAEMON";
            DateTime time = message.Date != DateTime.MinValue ? message.Date.ToUniversalTime() : DateTime.UtcNow;
            writer.Write(string.Format(CultureInfo.InvariantCulture, "From {0} {1:ddd MMM} {2,2} {1:HH:mm:ss yyyy}\n", sender, time, time.Day));
            writer.Write(Regex.Replace(mime, "^>*From ", ">$0", RegexOptions.Multiline));
            writer.Write(mime.EndsWith("\n") ? "\n" : "\n\n");
            writer.Flush();
        }

        public override void Dispose()
        {
            writer.Dispose();
        }
    }
}

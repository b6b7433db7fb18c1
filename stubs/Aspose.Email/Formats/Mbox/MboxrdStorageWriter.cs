// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System;
using System.Globalization;
using System.IO;
using System.Text;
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
        private readonly Stream stream;

        /// <summary>Opens the mbox file at path: appended to when append is true, otherwise begun anew.</summary>
        public MboxrdStorageWriter(string path, bool append)
        {
            stream = new FileStream(path, append ? FileMode.Append : FileMode.Create, FileAccess.Write);
        }

        public override void WriteMessage(MailMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            byte[] mime;
            using (MemoryStream buffer = new MemoryStream())
            {
                MimeForm.ToMime(message, false).WriteTo(new FormatOptions { NewLineFormat = NewLineFormat.Unix }, buffer);
                mime = buffer.ToArray();
            }
            // The envelope line names the sender's address and the message's time in UTC; a
            // message without them gets MAILER-DAEMON and the time of writing, as a delivery
            // agent would.
            string sender = message.From != null && message.From.Address.Length > 0 ? message.From.Address.Replace(' ', '_') : "MAILER-DAEMON";
            DateTime time = message.Date != DateTime.MinValue ? message.Date.ToUniversalTime() : DateTime.UtcNow;
            string envelope = "From " + sender + " " + time.ToString("ddd MMM", CultureInfo.InvariantCulture) + " "
                + time.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2) + " " + time.ToString("HH:mm:ss yyyy", CultureInfo.InvariantCulture) + "\n";
            Write(Encoding.ASCII.GetBytes(envelope));
            int start = 0;
            while (start < mime.Length)
            {
                int end = Array.IndexOf(mime, (byte)'\n', start);
                end = end < 0 ? mime.Length : end + 1;
                int quotes = start;
                while (quotes < end && mime[quotes] == (byte)'>')
                {
                    quotes++;
                }
                if (end - quotes >= 5 && Encoding.ASCII.GetString(mime, quotes, 5) == "From ")
                {
                    stream.WriteByte((byte)'>');
                }
                stream.Write(mime, start, end - start);
                start = end;
            }
            if (mime.Length > 0 && mime[mime.Length - 1] != (byte)'\n')
            {
                stream.WriteByte((byte)'\n');
            }
            stream.WriteByte((byte)'\n');
            stream.Flush();
        }

        public override void Dispose()
        {
            stream.Dispose();
        }

        private void Write(byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}

// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
namespace Aspose.Email.Mail
{
    /// <summary>The file kinds MailMessage.Save writes.</summary>
    public sealed class SaveOptions
    {
        internal enum Kind
        {
            Eml,
            Msg,
            Mhtml,
            Html
        }

        private SaveOptions(Kind kind)
        {
            Format = kind;
        }

        internal Kind Format { get; }

        /// <summary>An RFC 5322 message (.eml), written by MimeKit.</summary>
        public static SaveOptions DefaultEml { get; } = new SaveOptions(Kind.Eml);

        /// <summary>An Outlook .msg file, written by MsgKit.</summary>
        public static SaveOptions DefaultMsg { get; } = new SaveOptions(Kind.Msg);

        /// <summary>A web archive (.mht): the rendered page plus the attachments, as MIME.</summary>
        public static SaveOptions DefaultMhtml { get; } = new SaveOptions(Kind.Mhtml);

        /// <summary>The rendered page alone, as one HTML file.</summary>
        public static SaveOptions DefaultHtml { get; } = new SaveOptions(Kind.Html);
    }

    /// <summary>Options for MailMessage.Load; an .eml file needs none.</summary>
    public class EmlLoadOptions
    {
    }

    /// <summary>The file kind MapiContact.Save writes.</summary>
    public enum ContactSaveFormat
    {
        VCard
    }

    /// <summary>The file kind MapiCalendar.Save writes.</summary>
    public enum AppointmentSaveFormat
    {
        Ics
    }
}

// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
namespace Aspose.Email.Mail
{
    /// <summary>A file attached to a MailMessage: its name and its bytes.</summary>
    public class Attachment
    {
        internal Attachment(string name, byte[] content)
        {
            Name = name;
            Content = content;
        }

        public string Name { get; }

        internal byte[] Content { get; }
    }
}

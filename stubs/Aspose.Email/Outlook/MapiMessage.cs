// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Aspose.Email.Mail;

namespace Aspose.Email.Outlook
{
    /// <summary>
    /// Common base of a storage item in its plain form (MapiMessage) and in its typed forms
    /// (MapiContact, MapiCalendar, MapiTask, MapiNote, MapiJournal). Each holds its own copy of
    /// the item's element from the storage file.
    /// </summary>
    public abstract class MapiItem
    {
        internal MapiItem(XElement item)
        {
            Element = item;
        }

        internal XElement Element { get; }
    }

    /// <summary>One item taken out of a storage (PersonalStorage.ExtractMessage).</summary>
    public class MapiMessage : MapiItem
    {
        internal MapiMessage(XElement item)
            : base(item)
        {
            Attachments = item.Elements("attachment")
                .Select(e => new MapiAttachment((string)e.Attribute("name") ?? string.Empty, Convert.FromBase64String(e.Value))).ToList();
        }

        /// <summary>The item's message class, such as IPM.Note or IPM.Contact.</summary>
        public string MessageClass => (string)Element.Attribute("class") ?? "IPM.Note";

        /// <summary>The name the item goes by: a contact's display name, otherwise the subject.</summary>
        public string DisplayName => ItemFields.Text(Element, "displayName") ?? ItemFields.Text(Element, "subject") ?? string.Empty;

        /// <summary>The item's date (&lt;date&gt;), or DateTime.MinValue when it has none.</summary>
        public DateTime DeliveryTime => ItemFields.Date(Element, "date") ?? DateTime.MinValue;

        /// <summary>The header block the message travelled with, or null when it has none.</summary>
        public string TransportMessageHeaders => ItemFields.Text(Element, "headers");

        /// <summary>
        /// The item's fields under their MAPI names (PR_SUBJECT, PR_SENDER_NAME, ...), by tag name,
        /// for each field it holds.
        /// </summary>
        public Dictionary<string, MapiProperty> Properties
        {
            get
            {
                Dictionary<string, MapiProperty> list = new Dictionary<string, MapiProperty>();
                void Add(string tag, string value)
                {
                    if (value != null)
                    {
                        list[tag] = new MapiProperty(tag, value);
                    }
                }
                MailAddress sender = ItemFields.Sender(Element);
                MailAddressCollection to = ItemFields.Recipients(Element, "to");
                MailAddressCollection cc = ItemFields.Recipients(Element, "cc");
                Add("PR_MESSAGE_CLASS", MessageClass);
                Add("PR_SUBJECT", ItemFields.Text(Element, "subject"));
                Add("PR_SENDER_NAME", sender?.DisplayName);
                Add("PR_SENDER_EMAIL_ADDRESS", sender?.Address);
                Add("PR_DISPLAY_TO", to.Count > 0 ? ItemFields.DisplayNames(to) : null);
                Add("PR_DISPLAY_CC", cc.Count > 0 ? ItemFields.DisplayNames(cc) : null);
                Add("PR_MESSAGE_DELIVERY_TIME", ItemFields.Text(Element, "date"));
                Add("PR_TRANSPORT_MESSAGE_HEADERS", TransportMessageHeaders);
                Add("PR_BODY", ItemFields.Text(Element, "body"));
                Add("PR_HTML", ItemFields.Text(Element, "html"));
                Add("PR_ENTRYID", (string)Element.Attribute("id"));
                return list;
            }
        }

        public IList<MapiAttachment> Attachments { get; }

        /// <summary>
        /// The item in its typed form by message class: MapiContact, MapiCalendar, MapiTask,
        /// MapiNote (IPM.StickyNote) or MapiJournal (IPM.Activity). A mail item has no other
        /// form and gives this message itself.
        /// </summary>
        public MapiItem ToMapiMessageItem()
        {
            switch (ItemFields.KindOf(MessageClass))
            {
                case ItemKind.Contact:
                    return new MapiContact(Element);
                case ItemKind.Calendar:
                    return new MapiCalendar(Element);
                case ItemKind.Task:
                    return new MapiTask(Element);
                case ItemKind.Note:
                    return new MapiNote(Element);
                case ItemKind.Journal:
                    return new MapiJournal(Element);
                default:
                    return this;
            }
        }

        /// <summary>Writes the item as an Outlook .msg file (its mail form, through MsgKit).</summary>
        public void Save(string path)
        {
            MailMessageInterpretorFactory.Instance.GetIntepretor(MessageClass).Interpret(this).Save(path, Mail.SaveOptions.DefaultMsg);
        }
    }

    /// <summary>One named property of an item; ToString gives its value.</summary>
    public class MapiProperty
    {
        private readonly string value;

        internal MapiProperty(string tagName, string value)
        {
            PropertyTagName = tagName;
            this.value = value;
        }

        public string PropertyTagName { get; }

        public override string ToString()
        {
            return value;
        }
    }

    /// <summary>A file attached to an item: its name and bytes.</summary>
    public class MapiAttachment
    {
        internal MapiAttachment(string longFileName, byte[] content)
        {
            LongFileName = longFileName;
            Content = content;
        }

        public string LongFileName { get; }

        internal byte[] Content { get; }

        /// <summary>Writes the attachment's bytes to path.</summary>
        public void Save(string path)
        {
            File.WriteAllBytes(path, Content);
        }
    }
}

// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace Aspose.Email.Outlook.Pst
{
    /// <summary>
    /// A folder of an open storage: a view on its &lt;folder&gt; element (format in
    /// PersonalStorage.cs). A FolderInfo made with the public constructor belongs to no storage.
    /// </summary>
    public class FolderInfo
    {
        private readonly PersonalStorage storage;
        private readonly XElement element;

        public FolderInfo()
        {
        }

        internal FolderInfo(PersonalStorage storage, XElement element)
        {
            this.storage = storage;
            this.element = element;
        }

        public string DisplayName => (string)element.Attribute("name") ?? string.Empty;

        /// <summary>The kind of item the folder holds: IPF.Note (mail, the default), IPF.Contact, ...</summary>
        public string ContainerClass => (string)element.Attribute("class") ?? "IPF.Note";

        /// <summary>The number of items directly in the folder.</summary>
        public int ContentCount => element.Elements("item").Count();

        public bool HasSubFolders => element.Elements("folder").Any();

        public FolderInfoCollection GetSubFolders()
        {
            return new FolderInfoCollection(element.Elements("folder").Select(f => new FolderInfo(storage, f)).ToList());
        }

        /// <summary>The direct subfolder with this display name (ignoring case), or null.</summary>
        public FolderInfo GetSubFolder(string name)
        {
            XElement folder = FindSubFolder(name);
            return folder == null ? null : new FolderInfo(storage, folder);
        }

        /// <summary>
        /// The folder's path below the root: "\Inbox\Work" for a folder Work in Inbox. The root
        /// folder itself gives the empty string.
        /// </summary>
        public string RetrieveFullPath()
        {
            return string.Concat(element.AncestorsAndSelf("folder").Reverse().Skip(1).Select(f => "\\" + (string)f.Attribute("name")));
        }

        /// <summary>All the folder's items, in file order.</summary>
        public MessageInfoCollection GetContents()
        {
            return GetContents(0, int.MaxValue);
        }

        /// <summary>All the folder's items, whatever the flag.</summary>
        public MessageInfoCollection GetContents(bool wholeFolder)
        {
            return GetContents();
        }

        /// <summary>Up to count items from position offset (0 = first); past the end gives an empty page.</summary>
        public MessageInfoCollection GetContents(int offset, int count)
        {
            return new MessageInfoCollection(element.Elements("item").Skip(offset).Take(count).Select(i => new MessageInfo(i)).ToList());
        }

        /// <summary>Adds a mail folder (IPF.Note) with this name and saves; a name already used here (ignoring case) is refused.</summary>
        public FolderInfo AddSubFolder(string name)
        {
            return AddFolder(name, "IPF.Note");
        }

        /// <summary>Adds a copy of the message as AddMapiMessageItem does.</summary>
        public string AddMessage(MapiMessage message)
        {
            return AddMapiMessageItem(message);
        }

        /// <summary>
        /// Adds a copy of the item (a MapiMessage, MapiTask, MapiNote, ...) with a new entry id,
        /// saves, and raises the storage's MessageAdded. Gives the new entry id.
        /// </summary>
        public string AddMapiMessageItem(MapiItem item)
        {
            XElement copy = new XElement(item.Element);
            element.Add(copy);
            storage.Added(copy);
            storage.RaiseMessageAdded(this);
            return (string)copy.Attribute("id");
        }

        internal FolderInfo AddFolder(string name, string containerClass)
        {
            if (FindSubFolder(name) != null)
            {
                throw new InvalidOperationException("The folder '" + DisplayName + "' already has a subfolder named '" + name + "'.");
            }
            XElement folder = new XElement("folder", new XAttribute("name", name), new XAttribute("class", containerClass));
            element.Add(folder);
            storage.Added(folder);
            return new FolderInfo(storage, folder);
        }

        private XElement FindSubFolder(string name)
        {
            return element.Elements("folder").FirstOrDefault(f => string.Equals((string)f.Attribute("name"), name, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>A list of folders, by position.</summary>
    public class FolderInfoCollection : ReadOnlyCollection<FolderInfo>
    {
        internal FolderInfoCollection(IList<FolderInfo> folders)
            : base(folders)
        {
        }
    }

    /// <summary>A list of item summaries, in file order.</summary>
    public class MessageInfoCollection : ReadOnlyCollection<MessageInfo>
    {
        internal MessageInfoCollection(IList<MessageInfo> items)
            : base(items)
        {
        }
    }

    /// <summary>
    /// The summary of one item as a folder lists it. Subject, sender and DisplayTo are empty
    /// strings when the item has none.
    /// </summary>
    public class MessageInfo
    {
        internal MessageInfo(XElement item)
        {
            EntryIdString = (string)item.Attribute("id");
            Subject = ItemFields.Text(item, "subject") ?? string.Empty;
            MailAddress sender = ItemFields.Sender(item);
            SenderRepresentativeName = sender == null ? string.Empty : ItemFields.ShownName(sender);
            DisplayTo = ItemFields.DisplayNames(ItemFields.Recipients(item, "to"));
        }

        public string EntryIdString { get; }

        public string Subject { get; }

        /// <summary>The sender's display name, or the address when the name is empty.</summary>
        public string SenderRepresentativeName { get; }

        /// <summary>The To recipients' display names, joined with "; ".</summary>
        public string DisplayTo { get; }
    }
}

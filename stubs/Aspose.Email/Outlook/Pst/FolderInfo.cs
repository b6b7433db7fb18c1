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
    /// PersonalStorage.cs). A FolderInfo made with the public constructor belongs to no storage,
    /// and its members throw InvalidOperationException.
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

        public string DisplayName => Read(() => (string)element.Attribute("name") ?? string.Empty);

        /// <summary>The kind of item the folder holds: IPF.Note (mail, the default), IPF.Contact, ...</summary>
        public string ContainerClass => Read(() => (string)element.Attribute("class") ?? "IPF.Note");

        /// <summary>The number of items directly in the folder.</summary>
        public int ContentCount => Read(() => element.Elements("item").Count());

        public bool HasSubFolders => Read(() => element.Elements("folder").Any());

        public FolderInfoCollection GetSubFolders()
        {
            return Read(() => new FolderInfoCollection(element.Elements("folder").Select(f => new FolderInfo(storage, f)).ToList()));
        }

        /// <summary>The direct subfolder with this display name (ignoring case), or null.</summary>
        public FolderInfo GetSubFolder(string name)
        {
            return Read(() =>
            {
                XElement folder = FindSubFolder(name);
                return folder == null ? null : new FolderInfo(storage, folder);
            });
        }

        /// <summary>
        /// The folder's path below the root: "\Inbox\Work" for a folder Work in Inbox. The root
        /// folder itself gives the empty string.
        /// </summary>
        public string RetrieveFullPath()
        {
            return Read(() =>
            {
                List<string> names = element.AncestorsAndSelf("folder").Reverse().Skip(1).Select(f => (string)f.Attribute("name") ?? string.Empty).ToList();
                return names.Count == 0 ? string.Empty : "\\" + string.Join("\\", names);
            });
        }

        /// <summary>All the folder's items, in file order.</summary>
        public MessageInfoCollection GetContents()
        {
            return GetContents(0, int.MaxValue);
        }

        /// <summary>All the folder's items in one read, whatever the flag (the stand-in always reads whole folders).</summary>
        public MessageInfoCollection GetContents(bool wholeFolder)
        {
            return GetContents();
        }

        /// <summary>Up to count items from position offset (0 = first); past the end gives an empty page.</summary>
        public MessageInfoCollection GetContents(int offset, int count)
        {
            if (offset < 0 || count < 0)
            {
                throw new ArgumentOutOfRangeException(offset < 0 ? nameof(offset) : nameof(count));
            }
            return Read(() => new MessageInfoCollection(element.Elements("item").Skip(offset).Take(count).Select(i => new MessageInfo(i)).ToList()));
        }

        /// <summary>Adds a mail folder (IPF.Note) with this name and saves; a name already used here (ignoring case) is refused.</summary>
        public FolderInfo AddSubFolder(string name)
        {
            return Read(() => AddFolder(name, "IPF.Note"));
        }

        /// <summary>Adds a copy of the message, with a new entry id, and saves; raises the storage's MessageAdded.</summary>
        public string AddMessage(MapiMessage message)
        {
            return AddItem(message);
        }

        /// <summary>Adds a copy of a typed item (MapiTask, MapiNote, ...) as AddMessage does.</summary>
        public string AddMapiMessageItem(MapiItem item)
        {
            return AddItem(item);
        }

        internal FolderInfo AddFolder(string name, string containerClass)
        {
            if (string.IsNullOrEmpty(name) || name.Contains("\\"))
            {
                throw new ArgumentException("A folder name must not be empty or hold a backslash.", nameof(name));
            }
            if (FindSubFolder(name) != null)
            {
                throw new InvalidOperationException("The folder '" + DisplayName + "' already has a subfolder named '" + name + "'.");
            }
            XElement folder = new XElement("folder",
                new XAttribute("name", name), new XAttribute("class", containerClass), new XAttribute("id", PersonalStorage.NewEntryId()));
            // Folders come before the items of their parent.
            XElement lastFolder = element.Elements("folder").LastOrDefault();
            if (lastFolder != null)
            {
                lastFolder.AddAfterSelf(folder);
            }
            else
            {
                element.AddFirst(folder);
            }
            storage.Added(folder);
            return new FolderInfo(storage, folder);
        }

        private string AddItem(MapiItem source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }
            XElement item = new XElement(source.Element);
            string id = PersonalStorage.NewEntryId();
            item.SetAttributeValue("id", id);
            Read(() =>
            {
                element.Add(item);
                storage.Added(item);
                return id;
            });
            storage.RaiseMessageAdded(this);
            return id;
        }

        private XElement FindSubFolder(string name)
        {
            return element.Elements("folder").FirstOrDefault(f => string.Equals((string)f.Attribute("name"), name, StringComparison.OrdinalIgnoreCase));
        }

        // Runs an action on the folder's element under the storage's lock, once the storage is
        // known to be open.
        private T Read<T>(Func<T> action)
        {
            if (storage == null)
            {
                throw new InvalidOperationException("This FolderInfo belongs to no storage.");
            }
            lock (storage.Sync)
            {
                storage.CheckOpen();
                return action();
            }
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
            SenderRepresentativeName = sender == null ? string.Empty : sender.DisplayName.Length > 0 ? sender.DisplayName : sender.Address;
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

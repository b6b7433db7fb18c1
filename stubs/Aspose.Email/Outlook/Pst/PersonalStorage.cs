// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
//
// Outlook's binary PST/OST format is not read here. PersonalStorage works on a storage file in
// a plain XML format of its own (UTF-8), whatever the file's extension (.pst, .ost, ...):
//
//   <storage>                                   exactly one <folder> child: the root folder
//     <folder name="Personal Folders">          name = display name
//       <folder name="Inbox" class="IPF.Note" id="F-IN">     folders nest to any depth
//         <item class="IPM.Note" id="0001">     class = message class (default IPM.Note)
//           <subject>Hello</subject>
//           <from name="Ann Lee" address="ann@example.com"/>
//           <to name="Bob Roe" address="bob@example.com"/>   repeatable; also <cc>
//           <date>2024-03-01T09:30:00Z</date>                delivery time, ISO 8601
//           <headers>Message-ID: &lt;1@example.com&gt;      transport headers, one per line
// X-Mailer: Example</headers>
//           <body>Plain text body</body>
//           <html>&lt;p&gt;HTML body&lt;/p&gt;</html>
//           <attachment name="notes.txt">aGVsbG8=</attachment>   bytes in base64; repeatable
//         </item>
//       </folder>
//     </folder>
//   </storage>
//
// Folder attributes: name, class (container class: IPF.Note, IPF.Contact, IPF.Appointment,
// IPF.Task, IPF.StickyNote, IPF.Journal; default IPF.Note), id (entry id).
// Item classes: IPM.Note, IPM.Contact, IPM.Appointment, IPM.Task, IPM.StickyNote, IPM.Activity.
// Contact items (IPM.Contact) add, each as an element holding its text: displayName, company,
// jobTitle, department, webPage, email1, email2, email3, businessPhone, businessPhone2,
// homePhone, homePhone2, mobilePhone, businessFax, homeFax, and
//   <workAddress street="" city="" state="" postalCode="" country="">whole address</workAddress>
// and <homeAddress .../> likewise.
// Calendar items (IPM.Appointment) add <location>, <start> and <end> (ISO 8601); the sender is
// the organizer and the recipients the attendees.
// Every element and attribute is optional. Folders and items without an id are numbered when
// the file is opened (8 hex digits, in file order, skipping ids already used), and so are the
// folders and items added later. Changes are saved to the file at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Aspose.Email.Outlook.Pst
{
    /// <summary>The format version asked of a new storage file; the XML file has one form.</summary>
    public enum FileFormatVersion
    {
        Unicode
    }

    /// <summary>The kinds of predefined folder; each gives the folder its container class.</summary>
    public enum StandardIpmFolder
    {
        Unspecified,
        Inbox,
        SentItems,
        DeletedItems,
        Appointments,
        Contacts,
        Journal,
        Notes,
        Tasks
    }

    /// <summary>Raised after a message is added to a folder of the storage.</summary>
    public class MessageAddedEventArgs : EventArgs
    {
        internal MessageAddedEventArgs()
        {
        }
    }

    /// <summary>
    /// A storage file (see the format above) opened in memory. The whole file is read on open;
    /// every change is written back at once, so nothing is held open.
    /// </summary>
    public sealed class PersonalStorage : IDisposable
    {
        private readonly string path;
        private readonly XDocument document;
        private readonly Dictionary<string, XElement> byId = new Dictionary<string, XElement>();
        private int lastNumber;

        private PersonalStorage(string path, XDocument document)
        {
            this.path = path;
            this.document = document;
            List<XElement> entries = document.Descendants().Where(e => e.Name == "folder" || e.Name == "item").ToList();
            foreach (XElement entry in entries.Where(e => e.Attribute("id") != null))
            {
                byId[(string)entry.Attribute("id")] = entry;
            }
            foreach (XElement entry in entries.Where(e => e.Attribute("id") == null))
            {
                Number(entry);
            }
        }

        /// <summary>Raised after AddMessage or AddMapiMessageItem on any folder; the sender is that folder.</summary>
        public event EventHandler<MessageAddedEventArgs> MessageAdded;

        public FolderInfo RootFolder => new FolderInfo(this, document.Root.Element("folder"));

        /// <summary>Opens a storage file.</summary>
        public static PersonalStorage FromFile(string path)
        {
            return new PersonalStorage(path, XDocument.Load(path));
        }

        /// <summary>
        /// Makes a new, empty storage file at path (replacing any file there), with a root folder
        /// named after the file, and opens it.
        /// </summary>
        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            XDocument document = new XDocument(new XElement("storage",
                new XElement("folder", new XAttribute("name", Path.GetFileNameWithoutExtension(path)))));
            PersonalStorage storage = new PersonalStorage(path, document);
            storage.Save();
            return storage;
        }

        /// <summary>The folder whose entry id this is, or null when no folder has it.</summary>
        public FolderInfo GetFolderById(string entryId)
        {
            return byId.TryGetValue(entryId, out XElement folder) && folder.Name == "folder" ? new FolderInfo(this, folder) : null;
        }

        /// <summary>
        /// Adds a folder of the given kind under the root folder and saves. A name that a root
        /// subfolder already has (ignoring case) is refused.
        /// </summary>
        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder folderType)
        {
            string containerClass;
            switch (folderType)
            {
                case StandardIpmFolder.Appointments:
                    containerClass = "IPF.Appointment";
                    break;
                case StandardIpmFolder.Contacts:
                    containerClass = "IPF.Contact";
                    break;
                case StandardIpmFolder.Journal:
                    containerClass = "IPF.Journal";
                    break;
                case StandardIpmFolder.Notes:
                    containerClass = "IPF.StickyNote";
                    break;
                case StandardIpmFolder.Tasks:
                    containerClass = "IPF.Task";
                    break;
                default:
                    containerClass = "IPF.Note";
                    break;
            }
            return RootFolder.AddFolder(name, containerClass);
        }

        public MapiMessage ExtractMessage(MessageInfo messageInfo)
        {
            return ExtractMessage(messageInfo.EntryIdString);
        }

        /// <summary>A copy of the item with this entry id; an unknown id is refused.</summary>
        public MapiMessage ExtractMessage(string entryId)
        {
            return new MapiMessage(new XElement(byId[entryId]));
        }

        public void Dispose()
        {
        }

        /// <summary>Numbers an element added to the document and saves the file.</summary>
        internal void Added(XElement entry)
        {
            Number(entry);
            Save();
        }

        internal void RaiseMessageAdded(FolderInfo folder)
        {
            MessageAdded?.Invoke(folder, new MessageAddedEventArgs());
        }

        // Gives the entry the next number (8 hex digits) that no entry has as its id.
        private void Number(XElement entry)
        {
            string id;
            do
            {
                id = (++lastNumber).ToString("X8", CultureInfo.InvariantCulture);
            }
            while (byId.ContainsKey(id));
            entry.SetAttributeValue("id", id);
            byId[id] = entry;
        }

        private void Save()
        {
            document.Save(path);
        }
    }
}

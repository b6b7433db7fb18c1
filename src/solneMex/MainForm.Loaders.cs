using System.Collections;
using System.Windows.Forms;

namespace solneMex
{
    public partial class MainForm : Form
    {
        // The loaders run on workerThread: each walks its folder path from the root through
        // LoadFolderIntoGrid, which adds the rows to the grid through the handlers below.
        private class FolderLoader
        {
            /// <summary>
            /// owner and arrFolders must be set before Run starts on workerThread; Run reads both
            /// there without a null check.
            /// </summary>
            public MainForm owner;
            public ArrayList arrFolders;
            public void Run() { owner.LoadFolderIntoGrid(arrFolders); }
        }

        /// <summary>
        /// Same shape as FolderLoader; the folder list passed in decides which folder is loaded.
        /// </summary>
        private class InboxLoader
        {
            public MainForm owner;
            public ArrayList arrFolders;
            public void Run() { owner.LoadFolderIntoGrid(arrFolders); }
        }

        private class ContactsLoader
        {
            public MainForm owner;
            public ArrayList arrFolders;
            public void Run() { owner.LoadFolderIntoGrid(arrFolders); }
        }

        private class CalendarLoader
        {
            public MainForm owner;
            public ArrayList arrFolders;
            public void Run() { owner.LoadFolderIntoGrid(arrFolders); }
        }

        private class TasksLoader
        {
            public MainForm owner;
            public ArrayList arrFolders;
            public void Run() { owner.LoadFolderIntoGrid(arrFolders); }
        }

        /// <summary>
        /// A method wrapped in one of these must match its signature exactly, or creating the
        /// delegate fails.
        /// </summary>
        private delegate void SelectItemHandler(int index);
        private delegate void SetFolderNameHandler(string folderName);
        private delegate void SetGridContextMenuHandler(string viewName);
        private delegate void ContactsAddHandler(ContactsClass cc);
        private delegate void JournalAddHandler(InBoxJournalClass jc, string rowType);
        private delegate void CalendarAddHandler(CalendarClass cc);
        private delegate void TasksAddHandler(TasksClass tc);
        private delegate void NotesAddHandler(NotesClass nc);
        private delegate void ClearGridHandler();
    }
}

using System.Collections;
using System.Windows.Forms;

namespace solneMex
{
    public partial class MainForm : Form
    {
        // The loaders run on workerThread: each walks its folder path from the root through
        // ExportFolder, which adds the rows to the grid through the handlers below.
        private class FolderLoader
        {
            public MainForm owner;
            public ArrayList arrFolders;
            public void Run() { owner.ExportFolder(arrFolders); }
        }

        private class InboxLoader
        {
            public MainForm aa;
            public ArrayList arr;
            public void ab() { aa.ExportFolder(arr); }
        }

        private class ContactsLoader
        {
            public MainForm y;
            public ArrayList arr;
            public void z() { y.ExportFolder(arr); }
        }

        private class CalendarLoader
        {
            public MainForm w;
            public ArrayList arr;
            public void x() { w.ExportFolder(arr); }
        }

        private class TasksLoader
        {
            public MainForm ac;
            public ArrayList arr;
            public void ad() { ac.ExportFolder(arr); }
        }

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

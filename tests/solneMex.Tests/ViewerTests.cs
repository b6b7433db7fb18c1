using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AppCore;
using Xunit;
using static solneMex.Tests.Members;

namespace solneMex.Tests
{
    /// <summary>
    /// The viewer (MainForm) and its OST picker (BrowseForm), driven as the program joins them:
    /// shown, the viewer's browse timer opens the picker; the picked file is opened by the open
    /// timer; folders, rows, search and the grid's menu are used through their controls.
    /// </summary>
    public class ViewerTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid().ToString("N"));
        private readonly string store;
        private readonly MainForm form = new MainForm();
        private readonly Modals modals = new Modals();
        private readonly MessageBoxes boxes = new MessageBoxes();

        public ViewerTests()
        {
            Directory.CreateDirectory(dir);
            store = Path.Combine(dir, "mail.ost");
            File.WriteAllText(store,
                "<storage><folder name='Personal Folders'>" +
                "<folder name='Inbox'>" +
                "<item><subject>Budget plan</subject><from name='Ann Lee' address='ann@example.com'/>" +
                "<to name='Bob Roe' address='bob@example.com'/><headers>X-Mailer: Tester</headers>" +
                "<body>Numbers for May</body><attachment name='a.txt'>aGVsbG8=</attachment></item>" +
                "<item><subject>Lunch</subject><from name='Cy Doe' address='cy@example.com'/>" +
                "<to name='Bob Roe' address='bob@example.com'/><body>Noon at the cafe</body></item>" +
                "<folder name='Old'><item><subject>Archived</subject><body>Old text</body></item></folder>" +
                "</folder><folder name='Sent'/></folder></storage>");
        }

        public void Dispose()
        {
            // The helpers are disposed before the form, and the temporary folder is deleted last.
            boxes.Dispose();
            modals.Dispose();
            form.Dispose();
            Directory.Delete(dir, true);
        }


        /// <summary>
        /// Pumps the message loop in 10 ms steps, about 10 s in all, until done() holds. The final
        /// assert fails the test if it still doesn't.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        private TreeView Tree => Field<TreeView>(form, "folderTree");
        private DataGridView Grid => Field<DataGridView>(form, "dataGrid");

        /// <summary>
        /// Builds the tree node text as the viewer makes it, from the folder name and its item
        /// count.
        /// </summary>
        private static string Label(string name, int count) => name + StringLookup.GetString(160) + count + StringLookup.GetString(166);

        /// <summary>Shows the viewer; its browse timer opens the picker, where Browse picks the storage.</summary>
        private void Open(string path)
        {
            // The action and the path are set up before Show, because the browse timer opens the
            // picker only once the viewer is shown.
            modals.Actions["BrowseForm"] = picker => Field<Button>(picker, "Button3").PerformClick();
            modals.Paths.Enqueue(path);
            form.Show();
        }

        private TreeNode OpenAndSelectInbox()
        {
            Open(store);
            // Waits for one top node whose first child is the storage root. The root's first child
            // is Inbox.
            Pump(() => Tree.Nodes.Count == 1 && Tree.Nodes[0].Nodes.Count == 1);
            TreeNode inbox = Tree.Nodes[0].Nodes[0].Nodes[0];
            Tree.SelectedNode = inbox;
            // Waits for the worker thread to end and both Inbox rows to arrive. The DoEvents below
            // then runs any calls the worker posted to the UI.
            Pump(() => !Field<Thread>(form, "workerThread").IsAlive && Grid.Rows.Count == 2);
            Application.DoEvents();
            return inbox;
        }

        private string Cell(int row, int id) => Convert.ToString(Grid.Rows[row].Cells[StringLookup.GetString(id)].Value);

        [Fact]
        public void Open_ThroughThePicker_ShowsEachFolderWithItsItemCount()
        {
            Open(store);
            Pump(() => Tree.Nodes.Count == 1 && Tree.Nodes[0].Nodes.Count == 1);

            Assert.Equal(store, form.GPSTName);
            Assert.Equal(store, form.OldGPSTName);
            TreeNode root = Tree.Nodes[0].Nodes[0];
            Assert.Equal(Label("Personal Folders", 0), root.Text);
            Assert.Equal(new[] { Label("Inbox", 2), Label("Sent", 0) }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(Label("Old", 1), root.Nodes[0].Nodes[0].Text);
            // A node's Name holds its folder path below the root, joined with backslashes.
            Assert.Equal(@"\Inbox\Old", root.Nodes[0].Nodes[0].Name);
        }

        [Fact]
        public void SelectingAFolder_FillsOneRowAnItemOnTheWorkerThread()
        {
            OpenAndSelectInbox();

            Assert.Equal(new[] { "Budget plan", "Lunch" }, Enumerable.Range(0, 2).Select(r => Cell(r, 31230)));
            Assert.Equal(new[] { "1", "2" }, Enumerable.Range(0, 2).Select(r => Cell(r, 30348)));
            Assert.Equal("Bob Roe", Cell(1, 31286));
            Assert.Contains("cy@example.com", Cell(1, 31294));
            Assert.Equal("Noon at the cafe", Cell(1, 31248));
            // The row key, serial number, recipient, sender and subject are shown; the rest hidden.
            Assert.Equal(new[] { 31286, 31294, 31230 }.Select(StringLookup.GetString).Prepend(StringLookup.GetString(30348)),
                Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name));
        }

        [Fact]
        public void ClickingARow_TakesThatItemsBodyAndHeaderForThePreview()
        {
            OpenAndSelectInbox();

            Grid.CurrentCell = Grid.Rows[1].Cells[StringLookup.GetString(31230)];
            Assert.Equal("Noon at the cafe", Field<string>(form, "currentBody"));

            Grid.CurrentCell = Grid.Rows[0].Cells[StringLookup.GetString(31230)];
            Assert.Equal("Numbers for May", Field<string>(form, "currentBody"));
            Field<ToolStripButton>(form, "headerButton").PerformClick();
            Assert.Equal("X-Mailer: Tester", Field<string>(form, "currentHeader"));
        }

        [Fact]
        public void ClickingARowAfterASort_ShowsThatRowsItem()
        {
            OpenAndSelectInbox();

            // After the descending sort, "Lunch" moves to row 0. The preview must follow the row's
            // item, not its former index.
            Grid.Sort(Grid.Columns[StringLookup.GetString(31230)], System.ComponentModel.ListSortDirection.Descending);
            Grid.CurrentCell = Grid.Rows[0].Cells[StringLookup.GetString(31230)];

            Assert.Equal("Lunch", Cell(0, 31230));
            Assert.Equal("Noon at the cafe", Field<string>(form, "currentBody"));
        }

        [Fact]
        public void OpeningASecondStorage_ListsOnlyItsMail()
        {
            OpenAndSelectInbox();
            string second = Path.Combine(dir, "second.ost");
            File.WriteAllText(second, "<storage><folder name='Personal Folders'><folder name='Sent'>" +
                "<item><subject>Sent note</subject><body>Done</body></item></folder></folder></storage>");
            modals.Paths.Enqueue(second);

            Field<ToolStripButton>(form, "openFileButton").PerformClick();
            // Waits until the tree shows the second storage's Sent folder with one item, so the
            // first storage's nodes are gone.
            Pump(() => Tree.Nodes.Count == 1 && Tree.Nodes[0].Nodes.Count == 1 && Tree.Nodes[0].Nodes[0].Nodes[0].Text == Label("Sent", 1));
            Field<ToolStripButton>(form, "mailButton").PerformClick();
            Pump(() => !Field<Thread>(form, "workerThread").IsAlive && Grid.Rows.Count > 0);
            Application.DoEvents();

            Assert.Equal(new[] { "Sent note" }, Enumerable.Range(0, Grid.Rows.Count).Select(r => Cell(r, 31230)));
        }

        [Fact]
        public void TypingInTheSearchBox_ShowsOnlyTheMatchingRows()
        {
            OpenAndSelectInbox();

            // Setting Text filters the rows at once. Only the second item's body contains "cafe".
            Field<ToolStripTextBox>(form, "searchBox").Text = "cafe";
            Assert.Equal(new[] { false, true }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Visible));
            Field<ToolStripTextBox>(form, "searchBox").Text = "";
            Assert.All(Grid.Rows.Cast<DataGridViewRow>(), r => Assert.True(r.Visible));
        }

        [Fact]
        public void ExportingTheSelectedRowAsMhtml_WritesTheItem()
        {
            OpenAndSelectInbox();
            Grid.CurrentCell = Grid.Rows[1].Cells[StringLookup.GetString(31230)];
            string target = Path.Combine(dir, "lunch.mht");
            modals.Paths.Enqueue(target);

            // The second item of the grid's context menu exports the current row as MHTML. The
            // export shows exactly one message box.
            Grid.ContextMenuStrip.Items[1].PerformClick();

            Assert.Contains("Lunch", File.ReadAllText(target));
            Assert.Contains("Noon at the cafe", File.ReadAllText(target));
            Assert.Equal(new[] { StringLookup.GetString(33290) }, boxes.Texts);
        }

        [Fact]
        public void Convert_HandsTheCheckedFoldersToConvertForm_AndRowActionsStillWorkAfter()
        {
            TreeNode inbox = OpenAndSelectInbox();
            // Unchecking Sent leaves Inbox and its child Old as the checked folders.
            inbox.Parent.Nodes[1].Checked = false;
            ConvertForm shown = null;
            modals.Actions["ConvertForm"] = f => { shown = (ConvertForm)f; f.Close(); };

            Field<ToolStripButton>(form, "convertButton").PerformClick();

            Assert.Equal(store, shown.SourcePath);
            // Only the entries that start with a backslash are folder paths, so the comparison
            // keeps just those.
            Assert.Equal(new[] { @"\Inbox", @"\Inbox\Old" }, shown.arr_Selected_Folders.Where(p => p.StartsWith(@"\")));
            // Back in the viewer the storage is reopened, and the row actions use it.
            Tree.SelectedNode = null;
            Tree.SelectedNode = inbox;
            Pump(() => !Field<Thread>(form, "workerThread").IsAlive && Grid.Rows.Count == 2);
            Application.DoEvents();
            Grid.CurrentCell = Grid.Rows[0].Cells[StringLookup.GetString(31230)];
            string target = Path.Combine(dir, "budget.mht");
            modals.Paths.Enqueue(target);
            Grid.ContextMenuStrip.Items[1].PerformClick();
            Assert.Contains("Numbers for May", File.ReadAllText(target));
        }

        [Fact]
        public void SavingACalendarItemWithNoRowSelected_AsksForNoFileAndThrowsNothing()
        {
            modals.Paths.Enqueue(Path.Combine(dir, "item.ics"));

            Call(form, "SaveCalendarAsIcs", null, EventArgs.Empty);

            // The queued path is still there, so no save dialog was asked for.
            Assert.Single(modals.Paths);
        }

        [Fact]
        public void ThePicker_RefusesAFileThatIsNotOst()
        {
            string text = Path.Combine(dir, "notes.txt");
            File.WriteAllText(text, "x");
            modals.Actions["BrowseForm"] = picker =>
            {
                Field<Button>(picker, "Button3").PerformClick();
                // The picker stays open after it refuses the file, so the test closes it.
                picker.Close();
            };
            modals.Paths.Enqueue(text);

            form.Show();
            Pump(() => boxes.Texts.Count == 1 && !Application.OpenForms.OfType<BrowseForm>().Any());

            Assert.Equal("Please select a valid OST file.", boxes.Texts[0]);
            // After a refused pick no storage is set. GPSTName stays empty and OldGPSTName stays
            // null.
            Assert.Equal(string.Empty, form.GPSTName);
            Assert.Null(form.OldGPSTName);
        }
    }
}

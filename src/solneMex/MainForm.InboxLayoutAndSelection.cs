/*
 * Sets up the inbox grid and routes grid selection, folder name and context-menu changes to the
 * form's controls. MakeInboxDatatable adds the columns once and hides all but four of them. When a
 * grid cell is entered, OnGridCellEnter reads the hidden index from column 0 and passes it to
 * SelectItem, which opens that entry. SelectItem, SetFolderName and SetGridContextMenu each call
 * themselves again through the form's Invoke when reached from a non-UI thread. Every method
 * swallows its exceptions, so a failure midway leaves the controls partly updated and reports
 * nothing.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Windows.Forms;

namespace solneMex
{
    public partial class MainForm : Form
    {
        public void MakeInboxDatatable()
        {
            // Any failure ends the method silently. For example, if a Columns indexer throws, the
            // hiding loop below never runs and the later columns stay visible.
            try
            {
                // Each add is guarded so calling this again keeps one copy of each column. The
                // keys are the ones AddJournalRow and ShowRowDetail write and read.
                if (!this.dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30336)))
                    this.dataGrid.Columns.Add(AppCore.StringLookup.GetString(30336), AppCore.StringLookup.GetString(30336));
                if (!this.dataGrid.Columns.Contains(AppCore.StringLookup.GetString(30348)))
                    this.dataGrid.Columns.Add(AppCore.StringLookup.GetString(30348), AppCore.StringLookup.GetString(30348));
                if (!this.dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31286)))
                    this.dataGrid.Columns.Add(AppCore.StringLookup.GetString(31286), AppCore.StringLookup.GetString(31286));
                if (!this.dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31294)))
                    this.dataGrid.Columns.Add(AppCore.StringLookup.GetString(31294), AppCore.StringLookup.GetString(31294));
                if (!this.dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31230)))
                    this.dataGrid.Columns.Add(AppCore.StringLookup.GetString(31230), AppCore.StringLookup.GetString(31230));
                if (!this.dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31260)))
                    this.dataGrid.Columns.Add(AppCore.StringLookup.GetString(31260), AppCore.StringLookup.GetString(31260));
                if (!this.dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31274)))
                    this.dataGrid.Columns.Add(AppCore.StringLookup.GetString(31274), AppCore.StringLookup.GetString(31274));
                if (!this.dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31248)))
                    this.dataGrid.Columns.Add(AppCore.StringLookup.GetString(31248), AppCore.StringLookup.GetString(31248));
                if (!this.dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31306)))
                    this.dataGrid.Columns.Add(AppCore.StringLookup.GetString(31306), AppCore.StringLookup.GetString(31306));
                if (!this.dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31322)))
                    this.dataGrid.Columns.Add(AppCore.StringLookup.GetString(31322), AppCore.StringLookup.GetString(31322));
                if (!this.dataGrid.Columns.Contains(AppCore.StringLookup.GetString(31182)))
                    this.dataGrid.Columns.Add(AppCore.StringLookup.GetString(31182), AppCore.StringLookup.GetString(31182));
                // Indexes are positions, not names: with the columns added above in this order, 1
                // to 4 are the serial number, recipient, sender and subject; any columns already
                // on the grid shift these positions.
                this.dataGrid.Columns[1].Width = 40;
                this.dataGrid.Columns[2].Width = 150;
                this.dataGrid.Columns[3].Width = 150;
                this.dataGrid.Columns[4].Width = 250;
                // Column 0 holds the row's item index read back by OnGridCellEnter, so it stays
                // hidden but must stay first.
                this.dataGrid.Columns[0].Visible = false;
                // Everything from position 5 on (the date onward here) starts hidden, leaving only
                // the four sized columns shown.
                int index = 5;
                // With exactly the eleven columns added above, index runs from 5 to 10 and hides
                // six columns. When run again, Count is unchanged, so the same columns are hidden
                // again.
                while (index < this.dataGrid.Columns.Count)
                {
                    this.dataGrid.Columns[index].Visible = false;
                    checked { ++index; }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the node's direct children take its checked state here. Grandchildren change only
        /// if setting a child's Checked runs this handler again for that child.
        /// </summary>
        private void SetChildNodesChecked(object sender, TreeViewEventArgs e)
        {
            IEnumerator enumerator = e.Node.Nodes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    TreeNode node = (TreeNode) enumerator.Current;
                    node.Checked = e.Node.Checked;
                }
            }
            finally
            {
                // The enumerator is disposed only when it implements IDisposable, the same as a
                // foreach loop.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        private void OnGridCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row whose first cell has no value, such as one with no index written, is
                // ignored, and the view button is left as it was.
                if (this.dataGrid.Rows[e.RowIndex].Cells[0].Value == null)
                    return;
                // A value that Convert.ToInt32 cannot parse throws, the catch swallows it, and the
                // view button is not changed.
                this.SelectItem(Convert.ToInt32(this.dataGrid.Rows[e.RowIndex].Cells[0].Value));
                // The body button is made active after the entry opens, whatever view was active
                // before.
                this.SetActiveViewButton(ref this.bodyButton);
            }
            catch
            {
            }
        }

        private void SelectItem(int index)
        {
            try
            {
                // The thread check is made on the browser control, but the call is marshalled
                // through the form. Invoke blocks until the UI thread has rerun this method with
                // the same index, and that second pass takes the else branch.
                if (this.browser.InvokeRequired)
                {
                    this.Invoke(new MainForm.SelectItemHandler(this.SelectItem), new object[] { index });
                }
                else
                {
                    // An index of -1 means no entry, and only switches the view to the body
                    // button.
                    if (index == -1)
                        this.SetActiveViewButton(ref this.bodyButton);
                    else
                        this.ShowRowDetail(index);
                }
            }
            catch
            {
            }
        }

        private void SetFolderName(string folderName)
        {
            try
            {
                if (this.pathLabel.InvokeRequired)
                {
                    // Once marshalled, the rerun call finds InvokeRequired false and updates the
                    // combo box on the UI thread.
                    this.Invoke(new MainForm.SetFolderNameHandler(this.SetFolderName), new object[] { folderName });
                }
                else
                {
                    // Afterwards the combo box holds exactly one item, the folder name, and it is
                    // selected. Assigning SelectedIndex can raise the combo box's
                    // selection-changed event.
                    this.filterComboBox.Items.Clear();
                    this.filterComboBox.Items.Add(folderName);
                    this.filterComboBox.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }

        private void SetGridContextMenu(string viewName)
        {
            try
            {
                if (this.dataGrid.InvokeRequired)
                {
                    // The same marshalling pattern as SelectItem: the rerun call reaches the
                    // assignment below on the UI thread.
                    this.Invoke(new MainForm.SetGridContextMenuHandler(this.SetGridContextMenu), new object[] { viewName });
                }
                else
                {
                    // With false, the comparison is binary and so case-sensitive. Only the exact
                    // text "inbox" picks the alternate menu; "Inbox", or a null viewName (which
                    // compares as an empty string), gets the folder menu.
                    if (Operators.CompareString(viewName, "inbox", false) == 0)
                        this.dataGrid.ContextMenuStrip = this.alternateContextMenu;
                    else
                        this.dataGrid.ContextMenuStrip = this.folderContextMenu;
                }
            }
            catch
            {
            }
        }
    }
}

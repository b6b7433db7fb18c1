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
            try
            {
                // Each add is guarded so calling this again keeps one copy of each column.
                if (!this.dataGrid.Columns.Contains("Attach"))
                    this.dataGrid.Columns.Add("Attach", "Attach");
                if (!this.dataGrid.Columns.Contains("From"))
                    this.dataGrid.Columns.Add("From", "From");
                if (!this.dataGrid.Columns.Contains("To"))
                    this.dataGrid.Columns.Add("To", "To");
                if (!this.dataGrid.Columns.Contains("Cc"))
                    this.dataGrid.Columns.Add("Cc", "Cc");
                if (!this.dataGrid.Columns.Contains("Bcc"))
                    this.dataGrid.Columns.Add("Bcc", "Bcc");
                if (!this.dataGrid.Columns.Contains("Subject"))
                    this.dataGrid.Columns.Add("Subject", "Subject");
                if (!this.dataGrid.Columns.Contains("Date"))
                    this.dataGrid.Columns.Add("Date", "Date");
                if (!this.dataGrid.Columns.Contains("Links"))
                    this.dataGrid.Columns.Add("Links", "Links");
                if (!this.dataGrid.Columns.Contains("Images"))
                    this.dataGrid.Columns.Add("Images", "Images");
                if (!this.dataGrid.Columns.Contains("Folder"))
                    this.dataGrid.Columns.Add("Folder", "Folder");
                if (!this.dataGrid.Columns.Contains("Message Type"))
                    this.dataGrid.Columns.Add("Message Type", "Message Type");
                // Indexes are positions, not names: with the columns added above in this order, 1
                // to 4 are From, To, Cc and Bcc; any columns already on the grid shift these
                // positions.
                this.dataGrid.Columns[1].Width = 40;
                this.dataGrid.Columns[2].Width = 150;
                this.dataGrid.Columns[3].Width = 150;
                this.dataGrid.Columns[4].Width = 250;
                // Column 0 holds the row's item index read back by OnInboxCellClick, so it stays
                // hidden but must stay first.
                this.dataGrid.Columns[0].Visible = false;
                // Everything from position 5 on (Subject onward here) starts hidden, leaving only
                // the four sized columns shown.
                int index = 5;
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

        private void SetChildNodesChecked(object sender, TreeViewEventArgs e)
        {
            IEnumerator enumerator = e.Node.Nodes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    TreeNode node = (TreeNode) enumerator.Current;
                    // Only direct children are set here; deeper levels follow because setting
                    // Checked raises the same event for each child.
                    node.Checked = e.Node.Checked;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        private void OnInboxCellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Rows without an index in column 0, such as the empty new row, open nothing.
                if (this.dataGrid.Rows[e.RowIndex].Cells[0].Value == null)
                    return;
                this.SelectItem(Convert.ToInt32(this.dataGrid.Rows[e.RowIndex].Cells[0].Value));
                // The back button is made active after the entry opens, whatever view was active
                // before.
                this.SetActiveViewButton(ref this.backButton);
            }
            catch
            {
            }
        }

        private void SelectItem(int index)
        {
            try
            {
                if (this.FKagifN76V.InvokeRequired)
                {
                    // Re-enters itself on the interface thread, so the else branch always runs
                    // there.
                    this.Invoke((Delegate) new MainForm.SelectItemHandler(this.SelectItem), new object[] { index });
                }
                else
                {
                    // An index of -1 means no entry, and only switches the view to the back
                    // button.
                    if (index == -1)
                        this.SetActiveViewButton(ref this.backButton);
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
                    this.Invoke((Delegate) new MainForm.SetFolderNameHandler(this.SetFolderName), new object[] { folderName });
                }
                else
                {
                    // The combo box holds just the current folder name, selected as its only item.
                    this.filterComboBox.Items.Clear();
                    this.filterComboBox.Items.Add((object) folderName);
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
                    this.Invoke((Delegate) new MainForm.SetGridContextMenuHandler(this.SetGridContextMenu), new object[] { viewName });
                }
                else
                {
                    // Comparison is case-sensitive, so only exactly "inbox" gets the alternate
                    // menu; any other name gets the other menu.
                    if (Operators.CompareString(viewName, "inbox", false) == 0)
                        this.dataGrid.ContextMenuStrip = this.alternateContextMenu;
                    else
                        this.dataGrid.ContextMenuStrip = this.dlucHOf1B0;
                }
            }
            catch
            {
            }
        }
    }
}

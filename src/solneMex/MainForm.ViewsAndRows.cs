/*
 * Switches the main form between item views and fills its shared grid. Each toolbar click resets
 * state, builds the grid for one item kind, turns the button's Tag path into a folder list and
 * starts a loader on the shared workerThread field. Rows arrive through the Add...Row methods,
 * which re-run themselves on the UI thread through Invoke when they are called from another
 * thread. The view buttons read the selected row's cells by looked-up column names and write them
 * into the browser. The attachment, save and export actions use the row's GUID cell to extract the
 * message from loadedStorage2.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AppCore;
using Aspose.Email.Mail;
using Aspose.Email.Outlook;

namespace solneMex
{
    public partial class MainForm : Form
    {
        #region DATAGRIDVIEW
        /// <summary>
        /// Renumbers every row after a sort: cell 0 gets the row's zero-based position and cell 1
        /// gets a one-based counter. For example, three sorted rows end up as 0/1, 1/2 and 2/3.
        /// </summary>
        void OnGridSorted(object sender, EventArgs e)
        {
            // The counter starts at one, so the second cell is always one more than the first.
            int Index = 1;
            foreach (DataGridViewRow row in dataGrid.Rows)
            {
                row.Cells[0].Value = row.Index.ToString();
                row.Cells[1].Value = Index.ToString();
                Index = Index + 1;
            }
        }
        #endregion

        //-------------------------------------------------------------------------

        #region CALENDAR
        void OnCalendarClick(object sender, EventArgs e)
        {
            try
            {
                // The loader's owner and folder list are set before Start, so they are in place
                // when Run begins on the new thread.
                MainForm.CalendarLoader loader = new MainForm.CalendarLoader();
                loader.owner = this;

                // The reset runs before the calendar grid is built, so the new view starts from
                // the reset state.
                ResetState();
                MakeCalendarDatatable();

                // The Tag is split on backslashes and index 0 is skipped. For example,
                // "Root\Calendar" gives ["Root","Calendar"] and the loader gets only ["Calendar"].
                // If Tag is null, ToString throws and the empty catch leaves the state already
                // reset with no thread started.
                string[] parts = calendarButton.Tag.ToString().Split(new char[] { '\\' });
                loader.arrFolders = new ArrayList();
                for (int i = 1; i < parts.Length; i++)
                {
                    loader.arrFolders.Add(parts[i]);
                }

                // The button is checked before the worker starts, so it shows as active even while
                // rows are still loading.
                calendarButton.Checked = true;
                // The thread reference goes into the shared workerThread field and replaces any
                // earlier one.
                workerThread = new Thread(new ThreadStart(loader.Run));
                workerThread.Start();
            }
            catch
            {

            }
        }
        #endregion

        //-------------------------------------------------------------------------

        #region CONTACTS
        void OnContactsClick(object sender, EventArgs e)
        {
            try
            {
                // Follows the same steps as the calendar handler, using the contacts grid and the
                // contacts button's Tag path.
                MainForm.ContactsLoader loader = new MainForm.ContactsLoader();
                loader.owner = this;

                ResetState();
                MakeContactDatatable();

                // The leading path segment is dropped here too, so only the folder names after the
                // first backslash reach the loader.
                string[] parts = contactsButton.Tag.ToString().Split(new char[] { '\\' });
                loader.arrFolders = new ArrayList();
                for (int i = 1; i < parts.Length; i++)
                {
                    loader.arrFolders.Add(parts[i]);
                }

                contactsButton.Checked = true;
                workerThread = new Thread(new ThreadStart(loader.Run));
                workerThread.Start();
            }
            catch
            {

            }
        }
        #endregion

        //-------------------------------------------------------------------------

        #region InBoxJournal
        void OnInboxClick(object sender, EventArgs e)
        {
            try
            {
                // Follows the same steps as the calendar handler, using the inbox grid and the
                // inbox button's Tag path.
                MainForm.InboxLoader loader = new MainForm.InboxLoader();
                loader.owner = this;

                ResetState();
                MakeInboxDatatable();

                string[] parts = inboxButton.Tag.ToString().Split(new char[] { '\\' });
                loader.arrFolders = new ArrayList();
                for (int i = 1; i < parts.Length; i++)
                {
                    loader.arrFolders.Add(parts[i]);
                }

                inboxButton.Checked = true;
                workerThread = new Thread(new ThreadStart(loader.Run));
                workerThread.Start();
            }
            catch
            {

            }
        }
        #endregion

        //-------------------------------------------------------------------------

        #region InBox
        void OnMailClick(object sender, EventArgs e)
        {
            // Unlike the other view handlers, this one uses no Tag path or loader object.
            // LoadMailFolders walks mailFolderPaths itself on the worker thread.
            try
            {
                ResetState();

                MakeInboxDatatable();

                workerThread = new Thread(new ThreadStart(LoadMailFolders));
                workerThread.Start();

                // The button is checked after the thread has started, the reverse of the order in
                // the other handlers.
                mailButton.Checked = true;
            }
            catch
            { }
        }
        #endregion

        //-------------------------------------------------------------------------

        #region TASKS
        void OnTasksClick(object sender, EventArgs e)
        {
            try
            {
                MainForm.TasksLoader loader = new MainForm.TasksLoader();
                loader.owner = this;

                ResetState();
                MakeTasksDatatable();

                string[] parts = tasksButton.Tag.ToString().Split(new char[] { '\\' });
                loader.arrFolders = new ArrayList();
                for (int i = 1; i < parts.Length; i++)
                {
                    loader.arrFolders.Add(parts[i]);
                }

                tasksButton.Checked = true;
                workerThread = new Thread(new ThreadStart(loader.Run));
                workerThread.Start();
            }
            catch
            {

            }
        }
        #endregion

        //-------------------------------------------------------------------------

        #region FolderTree
        void LoadMailFolders()
        {
            try
            {
                // itemCount is reset once before all folders are loaded, not once per folder.
                itemCount = 0;
                foreach (string folderPath in mailFolderPaths)
                {
                    // Each path is trimmed, split on backslashes and stripped of its first
                    // segment, the same way the button Tag paths are handled.
                    string[] parts = folderPath.Trim().Split(new char[] { '\\' });
                    ArrayList folderNames = new ArrayList();
                    for (int i = 1; i < parts.Length; i++)
                    {
                        folderNames.Add(parts[i]);
                    }
                    // Folders are loaded one after another on this worker thread. Because the try
                    // wraps the whole loop, an exception on one path skips all the paths after it.
                    LoadFolderIntoGrid(folderNames);
                }
            }
            catch
            { }
        }
        #endregion

        //-------------------------------------------------------------------------

        #region Message views
        void OnHeaderClick(object sender, EventArgs e)
        {
            try
            {
                // The header comes from the selected row's header cell. With no selected row,
                // SelectedRows[0] throws and the catch leaves the browser and the active button
                // unchanged.
                currentHeader = dataGrid.SelectedRows[0].Cells[StringLookup.GetString(31306)].Value.ToString();
                // Navigating and then calling OpenNew gives a fresh document, and Write puts the
                // stored header text into it as markup.
                browser.Navigate(StringLookup.GetString(32736));
                browser.Document.OpenNew(false);
                browser.Document.Write(currentHeader);
                browser.Refresh();
                SetActiveViewButton(ref headerButton);
            }
            catch
            { }
        }

        /// <summary>
        /// Works like the header view but shows the selected row's body cell.
        /// </summary>
        void OnBodyClick(object sender, EventArgs e)
        {
            try
            {
                currentBody = dataGrid.SelectedRows[0].Cells[StringLookup.GetString(31248)].Value.ToString();
                browser.Navigate(StringLookup.GetString(32736));
                browser.Document.OpenNew(false);
                browser.Document.Write(currentBody);
                browser.Refresh();
                SetActiveViewButton(ref bodyButton);
            }
            catch
            { }
        }

        /// <summary>
        /// Clears the browser, marks the attachments button active and extracts the selected
        /// message by its GUID cell. It keeps the message in currentMessage and lists each
        /// attachment's LongFileName.
        /// </summary>
        void LoadAttachments()
        {
            try
            {
                browser.Navigate(StringLookup.GetString(32736));
                browser.Document.OpenNew(false);
                SetActiveViewButton(ref attachmentsButton);

                // The GUID cell is filled by AddJournalRow and AddCalendarRow. It is the key that
                // loadedStorage2 uses to find the message.
                MapiMessage message = loadedStorage2.ExtractMessage(dataGrid.SelectedRows[0].Cells[StringLookup.GetString(31274)].Value.ToString());
                currentMessage = message;
                attachmentsList.Items.Clear();

                foreach (MapiAttachment attachment in message.Attachments)
                {
                    // Each attachment has its own try, so one unreadable name is written to the
                    // console and the rest are still listed.
                    try
                    {
                        attachmentsList.Items.Add(attachment.LongFileName);
                        attachmentIcon.Visible = true;
                        attachmentsLabel.Visible = true;
                        attachmentsLabel.Visible = true;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }

                // Selecting the first item means an action can be applied at once without the user
                // picking an attachment.
                if (attachmentsList.Items.Count > 0)
                    attachmentsList.SelectedIndex = 0;

                // The actions group is shown only when the list has items. Otherwise a looked-up
                // notice is written into the emptied browser.
                if (attachmentsList.Items.Count > 0)
                    actionsGroupBox.Visible = true;
                else
                    browser.Document.Write(StringLookup.GetString(32890));

                browser.Refresh();
            }
            catch
            { }
        }

        /// <summary>
        /// If the first LoadAttachments call throws, it is tried once more. If that also throws,
        /// the list is cleared and a looked-up notice is written.
        /// </summary>
        void OnAttachmentsClick(object sender, EventArgs e)
        {
            try
            {
                LoadAttachments();
            }
            catch
            {
                try
                {
                    LoadAttachments();
                }
                catch
                {
                    attachmentsList.Items.Clear();
                    browser.Document.Write(StringLookup.GetString(33022));
                }
            }
        }

        /// <summary>
        /// Shows the selected row's additional-data cell in the browser.
        /// </summary>
        void OnAdditionalClick(object sender, EventArgs e)
        {
            try
            {
                browser.Navigate(StringLookup.GetString(32736));
                browser.Document.OpenNew(false);
                currentAdditional = dataGrid.SelectedRows[0].Cells[StringLookup.GetString(31322)].Value.ToString();
                browser.Document.Write(currentAdditional);
                browser.Refresh();
            }
            catch
            { }
            // This call sits outside the try, so the additional button is marked active even when
            // reading the cell fails.
            SetActiveViewButton(ref additionalButton);
        }
        #endregion

        //-------------------------------------------------------------------------

        #region ContactsGrid

        void AddContactRow(ContactsClass cc)
        {
            // Appends one contact row. When it is called from a loader thread, it re-enters itself
            // on the UI thread through Invoke, which waits for the row to be added. A null contact
            // adds nothing.
            try
            {
                if (dataGrid.InvokeRequired)
                    this.Invoke(new MainForm.ContactsAddHandler(AddContactRow), new object[] { cc });
                else
                {
                    if (cc != null)
                    {
                        // The new row is filled through Count minus one. For example, with four
                        // rows Add makes Count five and index 4 is filled.
                        dataGrid.Rows.Add();
                        int DGVCurrentRowIndex = dataGrid.Rows.Count;
                        DataGridViewCellCollection cells = dataGrid.Rows[DGVCurrentRowIndex - 1].Cells;
                        // The type cell gets a fixed looked-up string for every contact row.
                        cells[StringLookup.GetString(31182)].Value = StringLookup.GetString(25614);
                        // Incr and SNo are stored as they are here, while the other row methods
                        // store them as strings.
                        cells[StringLookup.GetString(30336)].Value = cc.Incr;
                        cells[StringLookup.GetString(30348)].Value = cc.SNo;
                        cells[StringLookup.GetString(30358)].Value = cc.FullName;
                        cells[StringLookup.GetString(30378)].Value = cc.Company;
                        cells[StringLookup.GetString(30396)].Value = cc.Email;
                        cells[StringLookup.GetString(30410)].Value = cc.JobTitle;
                        cells[StringLookup.GetString(30430)].Value = cc.WebPageAddress;
                        cells[StringLookup.GetString(30462)].Value = cc.BusinessAddress;
                        cells[StringLookup.GetString(30496)].Value = cc.BusinessPhoneNo;
                        cells[StringLookup.GetString(30530)].Value = cc.HomePhoneNo;
                        cells[StringLookup.GetString(30556)].Value = cc.BusinessFaxNo;
                        cells[StringLookup.GetString(30586)].Value = cc.MobilePhoneNo;
                        cells[StringLookup.GetString(30616)].Value = cc.HomeAddress;
                        cells[StringLookup.GetString(30642)].Value = cc.WorkAddress_City;
                        cells[StringLookup.GetString(30678)].Value = cc.WorkAddress_Address;
                        cells[StringLookup.GetString(30720)].Value = cc.WorkAddress_Country;
                        cells[StringLookup.GetString(30762)].Value = cc.WorkAddress_PostalCode;
                        cells[StringLookup.GetString(30810)].Value = cc.WorkAddress_StateOrProvince;
                        cells[StringLookup.GetString(30868)].Value = cc.WorkAddress_Street;
                        cells[StringLookup.GetString(30908)].Value = cc.DepartmentName;
                        cells[StringLookup.GetString(30940)].Value = cc.HomeAddress_City;
                        cells[StringLookup.GetString(30976)].Value = cc.HomeAddress_Country;
                        cells[StringLookup.GetString(31018)].Value = cc.HomeAddress_PostalCode;
                        cells[StringLookup.GetString(31066)].Value = cc.HomeAddress_StateOrProvince;
                        cells[StringLookup.GetString(31124)].Value = cc.HomeAddress_Street;
                        cells[StringLookup.GetString(31164)].Value = cc.HomeFax;
                    }
                }
            }
            catch
            { }
        }

        #endregion

        //-------------------------------------------------------------------------

        #region JournalGrid

        void AddJournalRow(InBoxJournalClass jc, string rowType)
        {
            // Appends one inbox or journal row on the UI thread and marshals through Invoke with
            // both arguments when it is called from another thread. A null item adds nothing.
            try
            {
                if (dataGrid.InvokeRequired)
                    this.Invoke(new MainForm.JournalAddHandler(AddJournalRow), new object[] { jc, rowType });
                else
                {
                    if (jc != null)
                    {
                        dataGrid.Rows.Add();
                        int DGVCurrentRowIndex = dataGrid.Rows.Count;
                        DataGridViewCellCollection cells = dataGrid.Rows[DGVCurrentRowIndex - 1].Cells;
                        // The type cell text comes from the caller through rowType rather than
                        // from a fixed lookup as in the other row methods.
                        cells[StringLookup.GetString(31182)].Value = rowType;
                        cells[StringLookup.GetString(30336)].Value = jc.Incr.ToString();
                        cells[StringLookup.GetString(30348)].Value = jc.SNo.ToString();
                        cells[StringLookup.GetString(31286)].Value = jc.To;
                        cells[StringLookup.GetString(31230)].Value = jc.Subject;
                        cells[StringLookup.GetString(31294)].Value = jc.From;
                        // This GUID cell is what LoadAttachments, the save action and the export
                        // action pass to ExtractMessage.
                        cells[StringLookup.GetString(31274)].Value = jc.GUID;
                        // The body, header and additional cells hold the text that the body,
                        // header and additional view buttons write into the browser.
                        cells[StringLookup.GetString(31248)].Value = jc.Body;
                        cells[StringLookup.GetString(31306)].Value = jc.Header;
                        cells[StringLookup.GetString(31322)].Value = jc.Additional;
                        cells[StringLookup.GetString(31260)].Value = jc.DDate;
                    }
                }
            }
            catch
            { }
        }

        #endregion

        //-------------------------------------------------------------------------

        #region CalendarGrid

        void AddCalendarRow(CalendarClass cc)
        {
            // Appends one calendar row on the UI thread and marshals through Invoke when needed. A
            // null item adds nothing.
            try
            {
                if (dataGrid.InvokeRequired)
                    this.Invoke(new MainForm.CalendarAddHandler(AddCalendarRow), new object[] { cc });
                else
                {
                    if (cc != null)
                    {
                        dataGrid.Rows.Add();
                        int DGVCurrentRowIndex = dataGrid.Rows.Count;
                        DataGridViewCellCollection cells = dataGrid.Rows[DGVCurrentRowIndex - 1].Cells;
                        cells[StringLookup.GetString(31182)].Value = StringLookup.GetString(25330);
                        cells[StringLookup.GetString(30336)].Value = cc.Incr.ToString();
                        cells[StringLookup.GetString(30348)].Value = cc.SNo.ToString();
                        cells[StringLookup.GetString(31206)].Value = cc.SenderName;
                        cells[StringLookup.GetString(31230)].Value = cc.Subject;
                        cells[StringLookup.GetString(31248)].Value = cc.Body;
                        cells[StringLookup.GetString(31260)].Value = cc.DDate;
                        // Calendar rows also store a GUID, so the message actions can extract them
                        // by this key.
                        cells[StringLookup.GetString(31274)].Value = cc.GUID;
                    }
                }
            }
            catch
            { }
        }

        #endregion

        //-------------------------------------------------------------------------

        #region TasksGrid

        void AddTaskRow(TasksClass tc)
        {
            // Appends one task row on the UI thread and marshals through Invoke when needed. A
            // null item adds nothing.
            try
            {
                if (dataGrid.InvokeRequired)
                    this.Invoke(new MainForm.TasksAddHandler(AddTaskRow), new object[] { tc });
                else
                {
                    if (tc != null)
                    {
                        dataGrid.Rows.Add();
                        int DGVCurrentRowIndex = dataGrid.Rows.Count;
                        // Each cell is reached through the last row's index. Task rows set no GUID
                        // cell, unlike calendar and journal rows.
                        dataGrid.Rows[DGVCurrentRowIndex - 1].Cells[StringLookup.GetString(31182)].Value = StringLookup.GetString(25250);
                        dataGrid.Rows[DGVCurrentRowIndex - 1].Cells[StringLookup.GetString(30336)].Value = tc.Incr.ToString();
                        dataGrid.Rows[DGVCurrentRowIndex - 1].Cells[StringLookup.GetString(30348)].Value = tc.SNo.ToString();
                        dataGrid.Rows[DGVCurrentRowIndex - 1].Cells[StringLookup.GetString(31206)].Value = tc.SenderName;
                        dataGrid.Rows[DGVCurrentRowIndex - 1].Cells[StringLookup.GetString(31230)].Value = tc.Subject;
                        dataGrid.Rows[DGVCurrentRowIndex - 1].Cells[StringLookup.GetString(31248)].Value = tc.Body;
                        dataGrid.Rows[DGVCurrentRowIndex - 1].Cells[StringLookup.GetString(31260)].Value = tc.DDate;
                    }
                }
            }
            catch
            { }
        }

        #endregion

        //---------------------------------------------------------------------

        #region NotesGrid

        void AddNoteRow(NotesClass nc)
        {
            // Appends one note row on the UI thread and marshals through Invoke when needed. A
            // null item adds nothing.
            try
            {
                if (dataGrid.InvokeRequired)
                    this.Invoke(new MainForm.NotesAddHandler(AddNoteRow), new object[] { nc });
                else
                {
                    if (nc != null)
                    {
                        dataGrid.Rows.Add();
                        int DGVCurrentRowIndex = dataGrid.Rows.Count;
                        // Note rows set no sender or GUID cell, only the type, counters, subject,
                        // body and date.
                        dataGrid.Rows[DGVCurrentRowIndex - 1].Cells[StringLookup.GetString(31182)].Value = StringLookup.GetString(14676);
                        dataGrid.Rows[DGVCurrentRowIndex - 1].Cells[StringLookup.GetString(30336)].Value = nc.Incr.ToString();
                        dataGrid.Rows[DGVCurrentRowIndex - 1].Cells[StringLookup.GetString(30348)].Value = nc.SNo.ToString();
                        dataGrid.Rows[DGVCurrentRowIndex - 1].Cells[StringLookup.GetString(31230)].Value = nc.Subject;
                        dataGrid.Rows[DGVCurrentRowIndex - 1].Cells[StringLookup.GetString(31248)].Value = nc.Body;
                        dataGrid.Rows[DGVCurrentRowIndex - 1].Cells[StringLookup.GetString(31260)].Value = nc.DDate;
                    }
                }
            }
            catch
            { }
        }
        #endregion

        //-------------------------

        #region Clear DataGridView

        void ClearGrid()
        {
            try
            {   
                // When called from another thread, this re-runs on the UI thread with an empty
                // argument array, because ClearGridHandler takes no parameters.
                if (dataGrid.InvokeRequired)
                    this.Invoke(new MainForm.ClearGridHandler(ClearGrid), new object[]{});
                else
                {
                    // Both the columns and the rows are removed, so the grid keeps no structure or
                    // data from the previous view.
                    dataGrid.Columns.Clear();
                    dataGrid.Rows.Clear();
                }
            }
            catch
            { }
        }

        #endregion

        //---------------------------------------------------------------------

        #region Save Attachment

        void OnSaveMessageClick(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the dialog returns before any message is extracted or any file is
                // written.
                if (saveDialog.ShowDialog() == DialogResult.Cancel)
                    return;

                try
                {
                    // The selected row's GUID picks the message, and it is saved to the trimmed
                    // file name. On failure the inner catch shows an error and returns, so the
                    // success message appears only after a save that did not throw.
                    loadedStorage2.ExtractMessage(dataGrid.SelectedRows[0].Cells[StringLookup.GetString(31274)].Value.ToString()).Save(saveDialog.FileName.Trim());
                }
                catch
                {
                    MessageBox.Show("Failed to save selected email.");
                    return;
                }

                MessageBox.Show("Email is saved");
            }
            catch
            { }
        }

        #endregion

        //---------------------------------------------------------------------

        #region Save Other Formats

        void OnExportMessageClick(object sender, EventArgs e)
        {
            // The dialog is shown outside the try, so an exception from it is not caught here.
            if (htmlExportDialog.ShowDialog() == DialogResult.Cancel)
                return;

            try
            {
                // The extracted message is turned into a MailMessage by an interpreter chosen from
                // its message class, then saved as HTML.
                MapiMessage newmsg = loadedStorage2.ExtractMessage(dataGrid.SelectedRows[0].Cells[StringLookup.GetString(31274)].Value.ToString());
                MailMessage messageObject = MailMessageInterpretorFactory.Instance.GetIntepretor(newmsg.MessageClass).Interpret(newmsg);
                messageObject.Save(htmlExportDialog.FileName.Trim(), SaveOptions.DefaultHtml);
                MessageBox.Show("Body File is saved");
            }
            catch
            {
                // The fallback writes the grid's stored body text straight to the file. If the
                // body cell cannot be read, the file gets just an empty line.
                try
                {
                    int rowIndex = dataGrid.SelectedRows[0].Index;
                    string strBody = string.Empty;
                    try
                    {
                        strBody = dataGrid.Rows[rowIndex].Cells[StringLookup.GetString(31248)].Value.ToString();
                    }
                    catch
                    { }

                    // The fallback uses the untrimmed file name, unlike the first attempt.
                    // FileMode.Create replaces any existing file.
                    FileStream fs = new FileStream(htmlExportDialog.FileName, FileMode.Create);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(strBody);
                    sw.Close();
                    fs.Close();
                    MessageBox.Show("Body File is saved");
                }
                catch
                { MessageBox.Show("Failed to save selected email."); }
            }
        }
        #endregion
    }
}

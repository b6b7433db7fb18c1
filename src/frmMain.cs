/*
 * Runs the main MDI window, maximized to the primary screen. Its menu opens the data-file and
 * control-panel child forms, reusing the ones held in FormState.SharedState; it also backs up and
 * restores the Data folder as zip archives. A five-minute timer compares the stored session id
 * with AppStartup.UserSessionId and ends the program on a mismatch. Backups go through
 * CheckSandUserLevel, which finds or asks for a target folder and then calls BackupAll. A restore
 * goes through RestoreData, and when a file is picked it ends with Application.Exit. Closing the
 * form runs frmCleanMemory unless the Locker flag set by a restore says otherwise. Most methods
 * catch their own exceptions and show the message in a box rather than rethrowing.
 */
using solneMex;
using KellermanSoftware.SharpZipWrapper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using AppRoot;
using Paths;
using OutlookDataFileViewer;
using Globals;

public partial class frmMain
{
    /// <summary>
    /// Set to true only by RestoreData, just before it exits. While true, frmMain_FormClosed skips
    /// frmCleanMemory and its own Application.Exit, so a restore does not trigger the exit prompt
    /// or a fresh backup of the newly restored data.
    /// </summary>
    private bool Locker;

    /// <summary>
    /// Locker starts false, so a normal close runs the cleanup path.
    /// </summary>
    public frmMain()
    {
        this.FormClosed += frmMain_FormClosed;
        this.Load += frmMain_Load;
        Locker = false;
        // This call is required by the designer.
        InitializeComponent();
        // Assigned after InitializeComponent because MS1 is only created there; before that call
        // the field is null.
        MS1.Renderer = new ThemedMenuRenderer();
    }

    /// <summary>
    /// The cleanup and exit run only when AppStartup.ActiveForm is this form, compared by Name. A
    /// close that happens after another form has been made active leaves the program running.
    /// </summary>
    private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
    {
        try
        {
            if (Operators.CompareString(AppStartup.ActiveForm.Name, this.Name, false) == 0)
            {
                // After a restore, Application.Exit has already been called by RestoreData, so
                // nothing more is needed here.
                if (!Locker)
                {
                    frmCleanMemory();
                    Application.Exit();
                }

                // Cleared in both branches, so later code sees no active form once this one has
                // gone.
                AppStartup.ActiveForm = null;
            }
        }
        catch (Exception ex)
        {
            // The error is recorded in the VB project-error state and cleared again once the
            // message box has been shown. The same pattern appears in every catch block below.
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Sizes the window to the primary screen, whitens the MDI client area, starts the lock timer
    /// and builds the title bar text.
    /// </summary>
    private void frmMain_Load(object sender, EventArgs e)
    {
        try
        {
            // These are the full screen bounds, not the working area, so the taskbar is not
            // subtracted.
            Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            IEnumerator enumerator = default;
            Control c;
            try
            {
                enumerator = Controls.GetEnumerator();
                // With IsMdiContainer set, the child-form area is an MdiClient inside Controls.
                // The loop recolors the first one it finds and then stops.
                while (enumerator.MoveNext())
                {
                    c = (Control)enumerator.Current;
                    if (c is MdiClient)
                    {
                        c.BackColor = Color.White;
                        break;
                    }
                }
            }
            finally
            {
                // IEnumerator itself is not disposable, so Dispose is called only when the runtime
                // enumerator also implements IDisposable.
                if (enumerator is IDisposable)
                {
                    (enumerator as IDisposable).Dispose();
                }
            }

            c = null;
            Timer_Check_Lock.Enabled = true;
            // The title joins a fixed version label with the license email and owner returned by
            // AppStartup.
            Text = "Master Outlook File Viewer v1.4.9.35_API" + "  " + AppStartup.GetLicenseEmail() + " - http://www.viewer-vendor.example" + "  " + AppStartup.GetLicenseOwner();
            // An IsAdminUser value of -1 turns the lock check off again. Enabling first and then
            // disabling leaves the timer on for every other value.
            if (FormState.SharedState.IsAdminUser == -1L)
            {
                Timer_Check_Lock.Enabled = false;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Application.Exit closes the open forms, so frmMain_FormClosed still runs its cleanup
    /// afterwards.
    /// </summary>
    private void ExitToolStrip_Click(object sender, EventArgs e)
    {
        try
        {
            Application.Exit();
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// This is the Download item under Update Data, and it starts a restore, not a download.
    /// </summary>
    private void DownloadUpdateToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            RestoreData();
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// The wait cursor covers only the call that starts the process, not the time the started
    /// program takes to appear.
    /// </summary>
    private void WindowsExplorer_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        OpenFileEvents("explorer.exe");
        this.Cursor = Cursors.Arrow;
    }

    private void DockManager1_BeforeDockChange(object sender, BeforeDockChangeEventArgs e)
    {
    }

    /// <summary>
    /// Builds a folder name of the form Path\Outlook_backup_dd-MM-yyyy and makes sure it exists.
    /// Below it, a nested path is formed from the current date and time, and the database file and
    /// then the whole Data folder are zipped there.
    /// </summary>
    private void BackupAll(string Path)
    {
        try
        {
            string SourceFilePath;
            string FileExName;
            string DataStoreFile;
            string DataFolder;
            var zip = new ZipHelper();
            SourceFilePath = DateAndTime.Now.ToShortDateString();
            FileExName = DateAndTime.Now.ToLongTimeString();
            DataStoreFile = AppPaths.AppDirectory + @"\Data\DataStore.Accdb";
            DataFolder = AppPaths.AppDirectory + @"\Data";
            // Any dots in the formatted date are turned into dashes, so the folder name ends in
            // dd-MM-yyyy whatever date separator the culture uses.
            Path = Path + @"\Outlook_backup_" + Strings.Format(DateTime.Today, "dd-MM-yyyy").Replace(".", "-");
            if (!FolderExists(Path))
            {
                CreateFolder(Path);
            }

            // A short date written with dots becomes one folder level per date part. The long time
            // string 14:07:09 becomes 14\07\09. Both results depend on the culture's separators.
            SourceFilePath = SourceFilePath.Replace(".", @"\");
            FileExName = FileExName.Replace(":", @"\");
            string path = Path + @"\" + SourceFilePath + @"\" + FileExName + @"\";
            // The same string is passed both as the input and as the ref result.
            UpdateFilePath(path, ref path);
            // The database file goes into the archive on its own first, and the Data folder that
            // contains it is added on the second call.
            zip.AddFilesToZip(path, DataStoreFile, "", true, "");
            zip.AddFilesToZip(path, DataFolder, "", true, "");
            Interaction.MsgBox("Yedekleme Bu Dizine Kopyalandı " + path, Constants.vbInformation, "   Bilgi.");
            SourceFilePath = null;
            FileExName = null;
            path = null;
            Path = null;
            zip = null;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Returns true only when the directory exists. If Directory.Exists throws, the message is
    /// shown and false is returned.
    /// </summary>
    private bool FolderExists(string Path)
    {
        bool Result = false;
        try
        {
            if (Directory.Exists(Path))
            {
                Result = true;
            }
            else
            {
                Result = false;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }

        return Result;
    }

    /// <summary>
    /// Because of the Exists check, a folder that is already there causes no error and no change.
    /// </summary>
    private void CreateFolder(string Path)
    {
        try
        {
            if (!Directory.Exists(Path))
            {
                // Create new folder
                Directory.CreateDirectory(Path);
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// UseShellExecute lets the shell resolve the name, so a bare program name such as explorer.exe
    /// or a document path both work. Disposing the Process right after Start releases only this
    /// object's handle and does not end the started program.
    /// </summary>
    private void OpenFileEvents(string FilePathString)
    {
        try
        {
            var p = new Process();
            var si = new ProcessStartInfo();
            si.FileName = FilePathString;
            si.UseShellExecute = true;
            si.WindowStyle = ProcessWindowStyle.Maximized;
            p.StartInfo = si;
            p.Start();
            p.Dispose();
            si = null;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// The dialog's result is ignored. For a new dialog, cancelling leaves SelectedPath empty, and
    /// CheckSandUserLevel treats an empty path as no folder chosen.
    /// </summary>
    private string OpenFolderBrow()
    {
        var FBD = new System.Windows.Forms.FolderBrowserDialog();
        FBD.ShowDialog();
        return FBD.SelectedPath;
    }

    /// <summary>
    /// result receives textConvert as it was passed in. The return value is tr, which is the empty
    /// string on both the normal and the error path, and BackupAll does not use it.
    /// </summary>
    private string UpdateFilePath(string textConvert, ref string result)
    {
        string tr = "";
        try
        {
            textConvert.Replace(@"/", @"\");
            textConvert.Replace(@":", @"\");
            textConvert.Replace("*", @"\");
            textConvert.Replace("?", @"\");
            textConvert.Replace(@"\", @"\");
            textConvert.Replace("<", @"\");
            textConvert.Replace(">", @"\");
            textConvert.Replace("|", @"\");
            result = textConvert;
            return tr;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }

        return tr;
    }

    /// <summary>
    /// A restore empties the Data folder, puts the zip's DataStore.Accdb back into it and then
    /// always ends the program, so no open form keeps working on the old connection. An empty
    /// FileName means the dialog was cancelled and nothing is changed.
    /// </summary>
    private void RestoreData()
    {
        try
        {
            var OD = new System.Windows.Forms.OpenFileDialog();
            OD.RestoreDirectory = true;
            // The dialog opens in the configured backup folder, which is where BackupAll writes
            // its archives when CheckSandUserLevel finds that folder.
            OD.InitialDirectory = AppStartup.GetBackupFolder();
            OD.Filter = "Open Outlook DataFile Zip File (*.Zip)|*.Zip";
            OD.ShowDialog();
            if (Operators.CompareString(OD.FileName, "", false) != 0)
            {
                var zip = new ZipHelper();
                string FileForOpenString;
                FileForOpenString = OD.FileName;
                CreateFolder(AppPaths.AppDirectory + @"\Backup");
                // Extraction happens before anything is deleted, so a bad archive throws here and
                // leaves the existing Data folder untouched.
                zip.ExtractFilesFromZip(FileForOpenString, AppPaths.AppDirectory + @"\Backup", "");
                // From here on a failure leaves Data empty or incomplete and Backup still present.
                // frmCleanMemory removes Backup on the next close.
                Directory.Delete(AppPaths.AppDirectory + @"\Data", true);
                Directory.CreateDirectory(AppPaths.AppDirectory + @"\Data");
                // Only DataStore.Accdb is copied back; any other file in the archive stays in
                // Backup and is removed with it.
                File.Copy(AppPaths.AppDirectory + @"\Backup\DataStore.Accdb", AppPaths.AppDirectory + @"\Data\DataStore.Accdb", true);
                Directory.Delete(AppPaths.AppDirectory + @"\Backup", true);
                // With no WHERE clause, the two columns are cleared on every Register row of the
                // restored database.
                string SQL = "UPDATE Register SET UpdateDateTime =null, UpdateBy =null";
                clsDataStore.Access.UpdateStatement(SQL);
                zip = null;
                // Set before the message box, so the close triggered by Application.Exit skips the
                // cleanup prompt and backup.
                Locker = true;
                Interaction.MsgBox("Kayıtlarınız Başarıyla Geri Yüklendi " + ControlChars.CrLf + "Program Kapatılacak", Constants.vbInformation, "  İşlem Tamam");
                Application.Exit();
            }

            OD = null;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
        finally
        {
        }
    }

    /// <summary>
    /// Returns true only when the configured backup folder already exists and BackupAll has been
    /// called for it. A manual backup into a browsed folder, a No answer or an empty choice all
    /// return false.
    /// </summary>
    private bool CheckSandUserLevel()
    {
        bool Result = false;
        string CompanyFolderPath;
        try
        {
            CompanyFolderPath = AppStartup.GetBackupFolder();
            if (Directory.Exists(CompanyFolderPath))
            {
                BackupAll(CompanyFolderPath);
                Result = true;
                return Result;
            }
            else if (MessageBox.Show("Yedek Alınamadı Manuel Yapmak İster Misiniz ?", "Bilgi Bankası", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // An empty string here means the folder dialog was cancelled.
                CompanyFolderPath = OpenFolderBrow();
                if (Operators.CompareString(CompanyFolderPath, "", false) == 0)
                {
                    Interaction.MsgBox("Klasör Bulunamadı", Constants.vbExclamation, "Hata");
                    Result = false;
                    return Result;
                }
                else
                {
                    // No WHERE clause, so every CompanyFolderCustom row becomes locked with
                    // LockedLevel 3.
                    string SQL = "UPDATE CompanyFolderCustom SET Locked=" + ClsValueParser.BooleanValue(true) + "" + ", LockedLevel=" + 3;
                    clsDataStore.Access.UpdateStatement(SQL);
                    // After the previous statement every row has LockedLevel 3, so every row
                    // receives the new path. Single quotes are doubled so the path stays inside
                    // the SQL string literal.
                    SQL = "UPDATE CompanyFolderCustom SET PathDir='" + CompanyFolderPath.Replace("'", "''") + "' WHERE LockedLevel=" + Conversions.ToString(3);
                    clsDataStore.Access.UpdateStatement(SQL);
                    // The chosen folder is also stored through AppStartup.SetBackupFolder before
                    // the backup runs.
                    AppStartup.SetBackupFolder(CompanyFolderPath);
                    BackupAll(CompanyFolderPath);
                }
            }

            CompanyFolderPath = null;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }

        return Result;
    }

    /// <summary>
    /// True only when the COUNT(*) in column TT equals exactly 1. No rows, a count of 0 or 2, or an
    /// exception all give false.
    /// </summary>
    private bool IsExistDataFileForWork()
    {
        var Data = new DataTable();
        bool Result = false;
        try
        {
            string SQL = "SELECT COUNT(*)  AS TT FROM DataSettings";
            clsDataStore.Access.FillStatement_Temp(SQL, ref Data);
            if (Data.Rows.Count <= 0)
            {
                return Result;
            }
            else if (!Operators.ConditionalCompareObjectEqual(1, Data.Rows[0]["TT"], false))
            {
                Result = false;
            }
            else
            {
                Result = true;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
        finally
        {
            // Only the local reference is dropped; the DataTable is not disposed here.
            Data = null;
        }

        return Result;
    }

    /// <summary>
    /// Runs at program exit. It may offer a backup, deletes the temporary Backup folder, resets the
    /// record flag while the lock timer is active and, for some validation states, starts Explorer.
    /// </summary>
    private void frmCleanMemory()
    {
        var ran = new System.Random();
        try
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.DialogResult tempValue;
            // The question is asked only when StartupStage is 1 or 2. The default button is No, so
            // pressing Enter skips the backup; every other stage counts as No.
            if (Globals.GlobalVariables.StartupStage == 2L | Globals.GlobalVariables.StartupStage == 1L)
            {
                tempValue = System.Windows.Forms.MessageBox.Show("Çıkıyor Olsanız Bile Dosyalarınız muntazam tutulacak Emin Misiniz ?", "Lütfen! Emin misiniz ?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
            }
            else
            {
                tempValue = System.Windows.Forms.DialogResult.No;
            }

            bool SaveRecord = tempValue == System.Windows.Forms.DialogResult.Yes;
            if (SaveRecord == true)
            {
                CheckSandUserLevel();
            }

            try
            {
                bool ExistFolderRestore = System.IO.Directory.Exists(AppPaths.AppDirectory + @"\Backup");
                if (ExistFolderRestore == true)
                {
                    // Deleted recursively, so files left behind by a failed restore are removed as
                    // well.
                    System.IO.Directory.Delete(AppPaths.AppDirectory + @"\Backup", true);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var Ex = ex;
                // Error number 57 is passed over without a message box; every other error is
                // shown.
                if (Information.Err().Number != 57)
                {
                    Interaction.MsgBox(Ex.Message, Constants.vbCritical, "soldafen");
                }

                ProjectData.ClearProjectError();
            }

            // The timer is enabled only when frmMain_Load left the lock check on, that is, when
            // IsAdminUser was not -1.
            if (Timer_Check_Lock.Enabled == true)
            {
                Globals.GlobalVariables.ResetRecordFlag();
            }

            if (Globals.GlobalVariables.ValidationState == 0L | Globals.GlobalVariables.ValidationState == 1L)
            {
                // Next(1, 4) returns 1, 2 or 3, so the switch value is 0, 1 or 2, and each of
                // those cases starts explorer.exe.
                int rInt3 = ran.Next(1, 4);
                switch (rInt3 - 1)
                {
                    case 0:
                        {
                            OpenFileEvents("explorer.exe");
                            break;
                        }

                    case 1:
                        {
                            OpenFileEvents("explorer.exe");
                            break;
                        }

                    case 2:
                        {
                            OpenFileEvents("explorer.exe");
                            break;
                        }

                    case 3:
                        {
                            OpenFileEvents("explorer.exe");
                            break;
                        }
                }
            }

            // Not reset when an exception reaches the outer catch, so the wait cursor can remain
            // in that case.
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Has the same body as WindowsExplorer_Click and PrintToolStrip_Click.
    /// </summary>
    private void SamsungReader_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        OpenFileEvents("explorer.exe");
        this.Cursor = Cursors.Arrow;
    }

    private void UpdateProgramToolStripMenuItem2_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        OpenFileEvents("explorer.exe");
        this.Cursor = Cursors.Arrow;
    }

    /// <summary>
    /// The same single-instance logic as OutlookToolStrip_Click, driven by the same shared MainForm
    /// reference.
    /// </summary>
    private void MasterToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            if (Information.IsNothing(FormState.SharedState.SharedDataFileMainForm))
            {
                FormState.SharedState.SharedDataFileMainForm = new MainForm();
                FormState.SharedState.SharedDataFileMainForm.MdiParent = this;
                FormState.SharedState.SharedDataFileMainForm.Show();
            }
            else
            {
                FormState.SharedState.SharedDataFileMainForm.Focus();
                FormState.SharedState.SharedDataFileMainForm.WindowState = FormWindowState.Maximized;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    private void ToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Runs every 300000 ms, five minutes, and only while frmMain_Load has enabled the timer. The
    /// session id read by GlobalVariables.ReadUserSessionId must equal AppStartup.UserSessionId by
    /// an ordinal, case-sensitive comparison. On any mismatch the timer stops first, so no second
    /// tick can stack another message box behind the modal one. The program then exits.
    /// </summary>
    private void Timer_Check_Lock_Tick(object sender, EventArgs e)
    {
        try
        {
            string Status;
            // Whatever ReadUserSessionId returns is converted to a string before the comparison,
            // so the stored id's text form must match exactly.
            Status = Conversions.ToString(Globals.GlobalVariables.ReadUserSessionId());
            if (Operators.CompareString(Status, AppStartup.UserSessionId, false) != 0)
            {
                Timer_Check_Lock.Enabled = false;
                Interaction.MsgBox("İnternet Bağlantınızı Kontorl Ediniz.", Constants.vbCritical, "soldafen");
                Application.Exit();
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            // A failing read also stops the timer and shows the error, but it does not exit; the
            // checks simply end until the timer is enabled again.
            Timer_Check_Lock.Enabled = false;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Keeps one MainForm as an MDI child. The first click creates and shows it; later clicks focus
    /// and maximize the existing one, so the shared reference must be cleared elsewhere once that
    /// form is gone.
    /// </summary>
    private void OutlookToolStrip_Click(object sender, EventArgs e)
    {
        try
        {
            if (Information.IsNothing(FormState.SharedState.SharedDataFileMainForm))
            {
                FormState.SharedState.SharedDataFileMainForm = new MainForm();
                FormState.SharedState.SharedDataFileMainForm.MdiParent = this;
                FormState.SharedState.SharedDataFileMainForm.Show();
            }
            else
            {
                FormState.SharedState.SharedDataFileMainForm.Focus();
                FormState.SharedState.SharedDataFileMainForm.WindowState = FormWindowState.Maximized;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// The same single-instance pattern as OutlookToolStrip_Click, applied to frmControlPanel and
    /// its own shared reference.
    /// </summary>
    private void ControlPanelToolStrip_Click(object sender, EventArgs e)
    {
        try
        {
            if (Information.IsNothing(FormState.SharedState.SharedControlPanelForm))
            {
                FormState.SharedState.SharedControlPanelForm = new frmControlPanel();
                FormState.SharedState.SharedControlPanelForm.MdiParent = this;
                FormState.SharedState.SharedControlPanelForm.Show();
            }
            else
            {
                FormState.SharedState.SharedControlPanelForm.Focus();
                FormState.SharedState.SharedControlPanelForm.WindowState = FormWindowState.Maximized;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// The Update item under Update Data starts a backup through CheckSandUserLevel, not a program
    /// update.
    /// </summary>
    private void UpdateProgramToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            CheckSandUserLevel();
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    private void RestoreToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            RestoreData();
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    private void RegisterToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // MdiParent must be an MDI container. That holds when AppStartup.ActiveForm is this
            // frmMain.
            MyServices.Forms.frmRegister.MdiParent = AppStartup.ActiveForm;
            MyServices.Forms.frmRegister.Show();
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    private void RegisterMainFormToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // The Close below raises FormClosed. That handler exits only if AppStartup.ActiveForm
            // still has this form's name, so whether the program keeps running depends on which
            // form ShowMainForm leaves there.
            AppStartup.ShowMainForm(AppStartup.StartupMode.MainForm);
            AppStartup.LoadCurrency();
            AppStartup.ActiveForm.Show();
            Close();
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ex2.Message, Constants.vbCritical, "soldafen");
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// This is the Control Panel item. It has no click action; its dropdown holds the
    /// open-data-file and Register entries.
    /// </summary>
    private void OpenDataFileToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// This handler and the other MouseEnter and MouseLeave handlers below all set Black, which is
    /// already the designer's ForeColor, so hovering does not change the text color.
    /// </summary>
    private void OpenDataFileToolStripMenuItem_MouseEnter(object sender, EventArgs e)
    {
        OpenDataFileToolStripMenuItem.ForeColor = Color.Black;
    }

    private void OpenDataFileToolStripMenuItem_MouseLeave(object sender, EventArgs e)
    {
        OpenDataFileToolStripMenuItem.ForeColor = Color.Black;
    }

    private void UpdateDataToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void UpdateDataToolStripMenuItem_MouseEnter(object sender, EventArgs e)
    {
        UpdateDataToolStripMenuItem.ForeColor = Color.Black;
    }

    private void UpdateDataToolStripMenuItem_MouseLeave(object sender, EventArgs e)
    {
        UpdateDataToolStripMenuItem.ForeColor = Color.Black;
    }

    private void UpdateProgramToolStripMenuItem1_MouseEnter(object sender, EventArgs e)
    {
        UpdateProgramToolStripMenuItem1.ForeColor = Color.Black;
    }

    private void RegisterToolStripMenuItem_MouseEnter(object sender, EventArgs e)
    {
        RegisterToolStripMenuItem.ForeColor = Color.Black;
    }

    private void RegisterToolStripMenuItem_MouseLeave(object sender, EventArgs e)
    {
        RegisterToolStripMenuItem.ForeColor = Color.Black;
    }

    private void UserManualToolStrip_MouseEnter(object sender, EventArgs e)
    {
        UserManualToolStrip.ForeColor = Color.Black;
    }

    private void UserManualToolStrip_MouseLeave(object sender, EventArgs e)
    {
        UserManualToolStrip.ForeColor = Color.Black;
    }

    private void PrintToolStrip_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        OpenFileEvents("explorer.exe");
        this.Cursor = Cursors.Arrow;
    }

    private void PrintToolStrip_MouseEnter(object sender, EventArgs e)
    {
        PrintToolStrip.ForeColor = Color.Black;
    }

    private void PrintToolStrip_MouseLeave(object sender, EventArgs e)
    {
        PrintToolStrip.ForeColor = Color.Black;
    }

    private void UpdateProgramToolStripMenuItem1_MouseLeave(object sender, EventArgs e)
    {
        UpdateProgramToolStripMenuItem1.ForeColor = Color.Black;
    }

    private void ToolStripBankMasterKeyBoard_MouseClick(object sender, MouseEventArgs e)
    {
    }

    private void UpdateProgramToolStripMenuItem_MouseEnter(object sender, EventArgs e)
    {
        UpdateProgramToolStripMenuItem.ForeColor = Color.Black;
    }

    private void UpdateProgramToolStripMenuItem_MouseLeave(object sender, EventArgs e)
    {
        UpdateProgramToolStripMenuItem.ForeColor = Color.Black;
    }

    private void DownloadUpdateToolStripMenuItem_MouseEnter(object sender, EventArgs e)
    {
        DownloadUpdateToolStripMenuItem.ForeColor = Color.Black;
    }

    private void DownloadUpdateToolStripMenuItem_MouseLeave(object sender, EventArgs e)
    {
        DownloadUpdateToolStripMenuItem.ForeColor = Color.Black;
    }

    private void HelpToolStrip_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Draws menu item backgrounds without calling the base method, so the professional renderer's
    /// default gradient is never painted for items.
    /// </summary>
    private class ThemedMenuRenderer : ToolStripProfessionalRenderer
    {
        [DebuggerNonUserCode()]
        public ThemedMenuRenderer() : base()
        {
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            var r = new System.Drawing.Rectangle(System.Drawing.Point.Empty, e.Item.Size);
            Color item_Highlight = System.Drawing.Color.FromArgb(0, 114, 211);
            // Color.Empty has zero alpha, so an unselected item gets a transparent fill and the
            // strip's own BackColor shows through. A selected item is filled solid blue.
            var brush = new System.Drawing.SolidBrush(e.Item.Selected ? item_Highlight : System.Drawing.Color.Empty);
            try
            {
                e.Graphics.FillRectangle(brush, r);
            }
            finally
            {
                // The brush is created per paint call and disposed in finally, even if
                // FillRectangle throws.
                if (brush != null)
                {
                    brush.Dispose();
                }
            }
        }
    }
}

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;



public partial class frmLogin : System.Windows.Forms.Form
{

    private static List<WeakReference> _TransparentControls = new List<WeakReference>();
    /// <summary>
    /// Incremented once per login click that gets past the file check; AttemptLogin refuses further
    /// tries from 3.
    /// </summary>
    private int LoginAttempts;
    private bool mDragging;
    private Point mDragCursorPoint;
    /// <summary>
    /// Empty means the matched row had no CompanyKeyValidStatus or no row matched; valid() branches
    /// on this.
    /// </summary>
    private string UserValidStatus;

	/// <summary>
	/// Handlers are attached before InitializeComponent, and LoginAttempts starts at 0.
	/// </summary>
	public frmLogin()
    {
	    Closing += frmLogin_Closing;
	    Activated += frmLogin_Activated;
	    Load += frmLogin_Load;
        LoginAttempts = 0;
        //This call is required by the Windows Form Designer.
		InitializeComponent();
	}

    private void cmdClose_Click(object sender, EventArgs e)
    {
        cmdClose_Click();
    }

    /// <summary>
    /// Clears the shared reference so the shared state no longer points at this form once it
    /// closes. Errors are shown, not rethrown, so closing is not cancelled.
    /// </summary>
    private void frmLogin_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try {
            FormState.SharedState.SharedLoginForm = null;
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }
    }

    /// <summary>
    /// Runs on every activation, not only the first.
    /// </summary>
    private void frmLogin_Activated(object sender, System.EventArgs e)
    {
        AppRoot.MyServices.Forms.frmWelcomeSplash.Close();
    }

    /// <summary>
    /// The form stays hidden while labels and captions are filled and is shown at the end. Any
    /// exception, including an unparseable expiry date in Conversions.ToDate, jumps past
    /// this.Show().
    /// </summary>
    private void frmLogin_Load(object sender, System.EventArgs e)
    {
        try {
            this.Hide();
            lblEmail.Text = "";
            lblPehlive.Text = "";
            txtUserName.Focus();
            // Only stages 1 and 2 set the license email; other stages keep whatever it already
            // held.
            switch (Globals.GlobalVariables.StartupStage) {
				case 1:
                    OutlookDataFileViewer.AppStartup.SetLicenseEmail("تاریخ انقضاء");
                    break;
				case 2:
                    OutlookDataFileViewer.AppStartup.SetLicenseEmail("PersonalVersion");
                    break;
            }

            // State 0 prefills both boxes; the switch below sets the same status again for state
            // 0.
            if (Globals.GlobalVariables.ValidationState == 0L) {
                OutlookDataFileViewer.AppStartup.SetLicenseStatus("بدون استفاده");
                txtUserName.Text = "admin";
                txtPassword.Text = "admin";
            }
            OutlookDataFileViewer.AppStartup.SetMessageCaption("CUS");
            OutlookDataFileViewer.AppStartup.SetLicenseOwner(OutlookDataFileViewer.AppStartup.ProductCaption + AppCore.StringLookup.GetString(7466) + OutlookDataFileViewer.AppStartup.CompanyName + " - " + OutlookDataFileViewer.AppStartup.ProductDetails);
			// States 1 and 5 do not hide Label3 first, so it keeps its prior visibility when the
			// expiry date is empty. States 2 and 3 hide it, state 0 always hides it, and any other
			// value leaves Label3 untouched.
			switch (Globals.GlobalVariables.ValidationState) {
				case 0:
                    Label3.Visible = false;
                    OutlookDataFileViewer.AppStartup.SetLicenseStatus("بدون استفاده");
                    break;
				case 1:
                    OutlookDataFileViewer.AppStartup.SetLicenseStatus("راه اندازی شده");
                    if (Operators.CompareString(OutlookDataFileViewer.AppStartup.LicenseInfo.ExpiryDate, "", false) != 0) {
                        Label3.Visible = true;
                        Label3.Text = "تاریخ انقضاء: " + Strings.Format(Conversions.ToDate(OutlookDataFileViewer.AppStartup.LicenseInfo.ExpiryDate), "yyyy/MM/dd");
                    }
                    break;
				case 2:
                    OutlookDataFileViewer.AppStartup.SetLicenseStatus("راه اندازی شده");
                    Label3.Visible = false;
                    if (Operators.CompareString(OutlookDataFileViewer.AppStartup.LicenseInfo.ExpiryDate, "", false) != 0) {
                        Label3.Visible = true;
                        Label3.Text = "تاریخ انقضاء: " + Strings.Format(Conversions.ToDate(OutlookDataFileViewer.AppStartup.LicenseInfo.ExpiryDate), "yyyy/MM/dd");
                    }
                    break;
				case 3:
                    OutlookDataFileViewer.AppStartup.SetLicenseStatus("منقضی شده است");
                    Label3.Visible = false;
                    if (Operators.CompareString(OutlookDataFileViewer.AppStartup.LicenseInfo.ExpiryDate, "", false) != 0) {
                        Label3.Visible = true;
                        Label3.Text = "تاریخ انقضاء: " + Strings.Format(Conversions.ToDate(OutlookDataFileViewer.AppStartup.LicenseInfo.ExpiryDate), "yyyy/MM/dd");
                    }
                    break;
				case 5:
                    OutlookDataFileViewer.AppStartup.SetLicenseStatus("تکمیل یا فعال نشده");
                    if (Operators.CompareString(OutlookDataFileViewer.AppStartup.LicenseInfo.ExpiryDate, "", false) != 0) {
                        Label3.Visible = true;
                        Label3.Text = "تاریخ انقضاء: " + Strings.Format(Conversions.ToDate(OutlookDataFileViewer.AppStartup.LicenseInfo.ExpiryDate), "yyyy/MM/dd");
                    }
                    break;
            }
			// Customer labels fill only when ProID is non-empty; otherwise they stay as cleared
			// above.
			if (Operators.CompareString(OutlookDataFileViewer.AppStartup.LicenseInfo.ProID, "", false) != 0) {
                lblEmail.Text = OutlookDataFileViewer.AppStartup.LicenseInfo.CusID + " - " + OutlookDataFileViewer.AppStartup.LicenseInfo.ProID;
                lblPehlive.Text = OutlookDataFileViewer.AppStartup.LicenseInfo.Customername;
            }

            this.Text = OutlookDataFileViewer.AppStartup.GetLicenseKey() + " : نسخه " + OutlookDataFileViewer.AppStartup.GetLicenseEmail() + AppCore.StringLookup.GetString(166);
            Label1.Text = OutlookDataFileViewer.AppStartup.GetLicenseKey() + AppCore.StringLookup.GetString(42) + OutlookDataFileViewer.AppStartup.GetLicenseOwner();
            Label2.Text = OutlookDataFileViewer.AppStartup.GetLicenseEmail() + AppCore.StringLookup.GetString(7664) + OutlookDataFileViewer.AppStartup.GetLicenseStatus() + AppCore.StringLookup.GetString(166);
            // Disabling cmdOk blocks every login from this form for its lifetime; nothing shown
            // re-enables it.
            if (ClsTerminalServices.IsTerminalServices()) {
                PictureBox3.Visible = true;
                cmdOk.Enabled = false;
                Interaction.MsgBox("امکان ورود به نرم افزار در شرایط ترمینال سرور به جز مدیر شبکه وجود ندارد", MsgBoxStyle.Exclamation, "CUS");
            }

            OutlookDataFileViewer.AppStartup.DefaultOutputPath = "در زمان بارگذاری فرم ورود بوجود آمد. " + OutlookDataFileViewer.AppStartup.GetLicenseKey() + " " + OutlookDataFileViewer.AppStartup.GetLicenseEmail() + ".";
            this.Show();
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }

    }

    /// <summary>
    /// LaunchProcess reports its own exceptions, so Application.Exit still runs when the launch
    /// fails.
    /// </summary>
    private void cmdExit_Click(object sender, System.EventArgs e)
    {
        try {
            Cursor = Cursors.WaitCursor;
            LaunchProcess(AppCore.StringLookup.GetString(4314));
            Cursor = Cursors.Arrow;
            Application.Exit();
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }

    }

    private void cmdCoopSite_Click(object sender, System.EventArgs e)
    {
        LaunchProcess(AppCore.StringLookup.GetString(4314));
    }

    /// <summary>
    /// Application.Exit asks the open forms to close and then returns. The LaunchProcess call below
    /// still runs when ValidationState is 0 or 1. The `|` evaluates both comparisons.
    /// </summary>
    private void cmdClose_Click()
    {
        try {
            Application.Exit();
            if (Globals.GlobalVariables.ValidationState == 0 | Globals.GlobalVariables.ValidationState == 1)
            {
                LaunchProcess(AppCore.StringLookup.GetString(4314));
            }
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }

    }

    private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        LaunchProcess(AppCore.StringLookup.GetString(4314));
        Cursor = Cursors.Arrow;
    }

    private void Form1_Activated(object sender, System.EventArgs e)
    {
    }

    private void Label5_Click(object sender, System.EventArgs e)
    {
        LaunchProcess(AppCore.StringLookup.GetString(4314));
    }
    /// <summary>
    /// Checks only that both boxes are non-blank after trimming; credentials are matched in
    /// wp_Retrieve. A failure clears UserSessionId and counts one attempt. An exception returns
    /// whatever isValid held at that point.
    /// </summary>
    public bool wf_Isvalid()
    {
        bool isValid = false;
        try {
            isValid = true;
            if (Operators.CompareString(Strings.Trim(txtUserName.Text), "", false) == 0) {
                isValid = false;
            }

            if (Operators.CompareString(Strings.Trim(txtPassword.Text), "", false) == 0) {
                isValid = false;
            }

            if (isValid)
            {
                return true;
            }

            Interaction.MsgBox("نام کاربری یا گذر واژه اشتباه می باشد", MsgBoxStyle.Critical, "توجه");
            txtUserName.Focus();
            OutlookDataFileViewer.AppStartup.UserSessionId = "";
            LoginAttempts += 1;
            return false;
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
            return isValid;
        }
    }
    public void wp_Clear()
    {
        try {
            txtUserName.Focus();
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }

    }
    /// <summary>
    /// UseShellExecute lets pstrFile be a document or address opened by its associated handler.
    /// Disposing the Process object releases only the handle, not the started program.
    /// </summary>
    private void LaunchProcess(string pstrFile)
    {
        try {
            using (Process currentProc = new Process()) {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = pstrFile;
                startInfo.UseShellExecute = true;
                startInfo.WindowStyle = ProcessWindowStyle.Maximized;
                currentProc.StartInfo = startInfo;
                currentProc.Start();
                currentProc.Dispose();
                startInfo = null;
            }
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }

    }
    /// <summary>
    /// True only when the first 'admin' row has isAdmin equal to 1. No rows or an exception gives
    /// false.
    /// </summary>
    private bool verificationAdmin()
    {
		const string strCommand = "Select * From tblUserGroup where Users='admin'";
		System.Data.DataTable rsAdmin = new System.Data.DataTable();
        bool returnValue = false;
        try {
            clsDataStore.Access.FillStatement(strCommand, ref rsAdmin);
            if (rsAdmin.Rows.Count <= 0)
            {
                return returnValue;
            }

            if (Operators.ConditionalCompareObjectNotEqual(1, rsAdmin.Rows[0]["isAdmin"], false))
            {
                returnValue = false;
            }
            else
            {
                returnValue = true;
            }
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }
        finally {
            rsAdmin = null;
        }
        return returnValue;
    }

    /// <summary>
    /// Nothing proceeds unless solneMex.exe sits in the application directory; that path adds no
    /// login attempt. TotalRecords carries the matched row's IsAdminUser value, or 0 when no row
    /// matched.
    /// </summary>
    private void valid()
    {
        try {
            if (!System.IO.File.Exists(Paths.AppPaths.AppDirectory + "\\solneMex.exe"))
            {
                Interaction.MsgBox("نرم افزار نصب نشده است یا به درستی پیکربندی نشده است", MsgBoxStyle.Critical, "CUS");
            }
            else if (wf_Isvalid())
            {
                wp_Retrieve();
                // `&` evaluates both sides. Only a positive IsAdminUser with no
                // CompanyKeyValidStatus goes through VerifyLicense.
                if (Globals.GlobalVariables.TotalRecords > 0L & Operators.CompareString(UserValidStatus, "", false) == 0)
                {
                    VerifyLicense();
                }
                else if (Globals.GlobalVariables.TotalRecords == -1L)
                {
                    OutlookDataFileViewer.AppStartup.ShowMainForm(OutlookDataFileViewer.AppStartup.StartupMode.Normal);
                    FormMainTemp();
                    OutlookDataFileViewer.AppStartup.LoadBackupFolder();
                    OutlookDataFileViewer.AppStartup.LoadCurrency();
                }
				else
                {
                    // A non-empty status already had its own dialog in wp_Retrieve, so the generic
                    // failure text appears only for an empty status.
                    if (Operators.CompareString(UserValidStatus, "", false) == 0)
                    {
                        Interaction.MsgBox("نام کاربری یا گذرواژه اشتباه می باشد", MsgBoxStyle.Critical, "CUS");
                    }
                    wp_Clear();
                }
                // Counted on every path past the blank check, including a successful login.
                LoginAttempts += 1;
            }
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }

    }
    /// <summary>
    /// The limit is checked before valid() runs. Each click that reaches valid() adds exactly one:
    /// wf_Isvalid adds it for blank fields, valid() adds it otherwise. Clicks at counts 0, 1 and 2
    /// are tried; the fourth click shows the message and ends the process through
    /// ProjectData.EndApp.
    /// </summary>
    private void AttemptLogin()
    {
        try {
            Globals.GlobalVariables.CurrentUserName = txtUserName.Text;
            if (LoginAttempts < 3)
            {
                valid();
                // The session id is only generated when the id is empty and TotalRecords is not
                // -1. Nothing here checks whether the lookup matched a row.
                if (Operators.CompareString(OutlookDataFileViewer.AppStartup.UserSessionId, "", false) == 0 & !(Globals.GlobalVariables.TotalRecords == -1L))
                {
                    OutlookDataFileViewer.AppStartup.UserSessionId = Globals.GlobalVariables.GenerateRandomCode();
                    Globals.GlobalVariables.UpdateUserSessionId();
                }
            }
            else
            {
                Interaction.MsgBox(AppCore.StringLookup.GetString(8268), MsgBoxStyle.Critical, "CUS");
                cmdOk.Enabled = false;
                ProjectData.EndApp();
            }
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }

    }
    /// <summary>
    /// Single quotes are doubled so a quote typed in either box stays inside the SQL string
    /// literal. Trim runs after the replace, which leaves leading and trailing spaces unchanged by
    /// the doubling.
    /// </summary>
    public void wp_Retrieve()
    {
		System.Data.DataTable rsLogin = new System.Data.DataTable();
        try {
            {
                string strFind1 = Strings.Trim(txtUserName.Text.Replace("\'", "\'\'"));
                string strFind2 = Strings.Trim(txtPassword.Text.Replace("\'", "\'\'"));
                string strSql = "Select * from tblUserGroup where LCase(Users) = \'" + strFind1 + "\' and LCase(Password) = \'" + strFind2 + "\'";
                clsDataStore.Access.FillStatement(strSql, ref rsLogin);
                if (rsLogin.Rows.Count > 0)
                {
                    // TotalRecords and IsAdminUser both come from the IsAdminUser column of the
                    // first matching row; any further rows are ignored.
                    Globals.GlobalVariables.TotalRecords = Conversions.ToLong(rsLogin.Rows[0]["IsAdminUser"]);
                    FormState.SharedState.IsAdminUser = Conversions.ToLong(rsLogin.Rows[0]["IsAdminUser"]);
                    FormState.SharedState.UserGroupName = Conversions.ToString(rsLogin.Rows[0]["GroupName"]);
                    // A DBNull status becomes "", so an empty string means either no status on the
                    // row or no row at all.
                    UserValidStatus = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(rsLogin.Rows[0]["CompanyKeyValidStatus"])), "", RuntimeHelpers.GetObjectValue(rsLogin.Rows[0]["CompanyKeyValidStatus"])));
                }
                else
                {
                    Globals.GlobalVariables.TotalRecords = 0;
                    UserValidStatus = "";
                }

                if (Operators.CompareString(UserValidStatus, "", false) != 0)
                {
                    MsgBoxResult pintreport = Interaction.MsgBox("کاربر : " + Constants.vbCrLf + Constants.vbCrLf + "File Invalid Use" + Constants.vbCrLf + Constants.vbCrLf + "لطفا بعدا تلاش فرمائید یا مجوز در ارایه آن می شود", MsgBoxStyle.YesNo | MsgBoxStyle.Critical, "CUS");
                    // Yes resets the flag and ends the process. No returns with UserValidStatus
                    // still set, and valid() then skips both login branches.
                    if (pintreport == MsgBoxResult.Yes)
                    {
                        Globals.GlobalVariables.ResetRecordFlag();
                        Interaction.MsgBox("اکنون برنامه به پایان می رسد", MsgBoxStyle.Information, "CUS");
                        ProjectData.EndApp();
                    }
                }
            }
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }
        finally {
            rsLogin = null;
        }
    }
    /// <summary>
    /// Application.Exit returns to this method, so a false admin check still falls through to the
    /// terminal-server and license steps below while the forms close.
    /// </summary>
    private void VerifyLicense()
    {
        try {
            if (!verificationAdmin())
            {
                Interaction.MsgBox("حمله های تشخیص داده شده در دیتابیس جاری", MsgBoxStyle.Critical, "CUS");
                Application.Exit();
            }

            if (ClsTerminalServices.IsTerminalServices())
            {
                PictureBox3.Visible = true;
            }
            else
            {
                PictureBox3.Visible = false;
            }

            // Only an unregistered state 3 gets the trial-ended prompt here. A registered state 3
            // goes to the default branch and its product checks.
            if (!OutlookDataFileViewer.AppStartup.LicenseInfo.IsRegistered() & Globals.GlobalVariables.ValidationState == 3)
            {
                switch (Interaction.MsgBox("دوره آزمایشی به پایان رسیده  " + Constants.vbCrLf + Constants.vbCrLf + " آیا نرم افزار را ثبت کرده اید؟", MsgBoxStyle.YesNo | MsgBoxStyle.Critical, "CUS")) {
					case MsgBoxResult.Yes:
                        AppRoot.MyServices.Forms.frmRegister.Show();
                        break;
					case MsgBoxResult.No:
						break;
                }
            }
			else {
				// ValidationState 0 skips all product checks. Stage 4 prompts; any other stage
				// opens frmMain directly. Every other state checks product name, then version,
				// then edition. The first mismatch prompts and stops there, and the main form
				// opens only when all three match and the key is active.
				switch (Globals.GlobalVariables.ValidationState) {
					case 0:
						switch (Globals.GlobalVariables.StartupStage) {
							case 4:
								switch (Interaction.MsgBox("دوره آزمایشی به پایان رسیده  " + Constants.vbCrLf + Constants.vbCrLf + " آیا نرم افزار را ثبت کرده اید؟", MsgBoxStyle.YesNo | MsgBoxStyle.Critical, "CUS")) {
									case MsgBoxResult.Yes:
                                        AppRoot.MyServices.Forms.frmRegister.Show();
                                        break;
									case MsgBoxResult.No:
										break;
                                }
                                break;
							default:
                                AppRoot.MyServices.Forms.frmMain.Show();
                                Hide();
                                break;
                        }
                        break;
					default:
						if ((Operators.CompareString(OutlookDataFileViewer.AppStartup.LicenseInfo.Productname, OutlookDataFileViewer.AppStartup.GetLicenseKey(), false) != 0)) {
                            switch (Interaction.MsgBox("لسخه نرم افزار شما" + Constants.vbCrLf + OutlookDataFileViewer.AppStartup.GetLicenseKey() + Constants.vbCrLf + "نسخه ثبت شده ای که پیدا شده است" + Constants.vbCrLf + OutlookDataFileViewer.AppStartup.LicenseInfo.Productname + Constants.vbCrLf + "آیا می خواهید ثبت کنید؟", MsgBoxStyle.YesNo | MsgBoxStyle.Critical, "CUS")) {
								case MsgBoxResult.Yes:
                                    switch (Interaction.MsgBox("هدف اصلی مجوز :" + Constants.vbCrLf + Constants.vbCrLf + "نگهداری انجمن ها/لیست ها/آرشیو های مجوز" + Constants.vbCrLf + Constants.vbCrLf + "آیا می خواهید ثبت کنید؟", MsgBoxStyle.YesNo | MsgBoxStyle.Critical, "CUS")) {
										case MsgBoxResult.Yes:
                                            AppRoot.MyServices.Forms.frmRegister.Show();
                                            Interaction.MsgBox("  باز خواهید بود و در آن تصاویر محصول موجود خواهند بود", MsgBoxStyle.Critical, "CUS");
                                            break;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
						else {
							if ((Operators.CompareString(OutlookDataFileViewer.AppStartup.LicenseInfo.ProductVersion, OutlookDataFileViewer.AppStartup.GetLicenseOwner(), false) != 0)) {
                                switch (Interaction.MsgBox("شماره نسخه تان عبارتند از:" + Constants.vbCrLf + OutlookDataFileViewer.AppStartup.GetLicenseOwner() + Constants.vbCrLf + "نسخه ثبت شده که پیدا شده است:" + Constants.vbCrLf + OutlookDataFileViewer.AppStartup.LicenseInfo.ProductVersion + Constants.vbCrLf + "آیا می خواهید ثبت کنید؟", MsgBoxStyle.YesNo | MsgBoxStyle.Critical, "CUS")) {
									case MsgBoxResult.Yes:
                                        switch (Interaction.MsgBox("هدف اصلی مجوز :" + Constants.vbCrLf + Constants.vbCrLf + "نگهداری انجمن ها/لیست ها/آرشیو های مجوز" + Constants.vbCrLf + Constants.vbCrLf + "آیا می خواهید ثبت کنید؟", MsgBoxStyle.YesNo | MsgBoxStyle.Critical, "CUS")) {
											case MsgBoxResult.Yes:
                                                AppRoot.MyServices.Forms.frmRegister.Show();
                                                break;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
							else {
								if ((Operators.CompareString(OutlookDataFileViewer.AppStartup.LicenseInfo.ProductEdition, OutlookDataFileViewer.AppStartup.GetLicenseEmail(), false) != 0)) {
                                    switch (Interaction.MsgBox("نسخه شما عبارتند از:" + Constants.vbCrLf + OutlookDataFileViewer.AppStartup.GetLicenseEmail() + Constants.vbCrLf + "نسخه ثبت شده که پیدا شده است:" + Constants.vbCrLf + OutlookDataFileViewer.AppStartup.LicenseInfo.ProductEdition + Constants.vbCrLf + "آیا می خواهید ثبت کنید؟", MsgBoxStyle.YesNo | MsgBoxStyle.Critical, "CUS")) {
										case MsgBoxResult.Yes:
                                            switch (Interaction.MsgBox("هدف اصلی مجوز :" + Constants.vbCrLf + Constants.vbCrLf + "نگهداری انجمن ها/لیست ها/آرشیو های مجوز" + Constants.vbCrLf + Constants.vbCrLf + "آیا می خواهید ثبت کنید؟", MsgBoxStyle.YesNo | MsgBoxStyle.Critical, "CUS")) {
												case MsgBoxResult.Yes:
                                                    AppRoot.MyServices.Forms.frmRegister.Show();
                                                    break;
                                            }
                                            break;
                                    }
                                }
								else {
									if (!OutlookDataFileViewer.AppStartup.LicenseInfo.IsActive()) {
                                        switch (Interaction.MsgBox("The status of licensing key is " + OutlookDataFileViewer.AppStartup.LicenseInfo.Status + ". Click [Yes] to try to reactivate the key. Click [No] to use the limited demo version of the product.", MsgBoxStyle.YesNo | MsgBoxStyle.Critical, "CUS")) {
											case MsgBoxResult.Yes:
                                                AppRoot.MyServices.Forms.frmRegister.Show();
                                                break;
                                        }
                                    }
									else {
										// The threshold includes 7. Example: 7 days left opens
										// frmAMCExpired and hides the login; 8 days opens the main
										// form.
										if (OutlookDataFileViewer.AppStartup.LicenseInfo.GetExpiryDays() <= 7L) {
                                            AppRoot.MyServices.Forms.frmAMCExpired.Show();
                                            Hide();
                                        }
										else {
                                            // Same four steps, in the same order, as the
                                            // TotalRecords == -1 path in valid().
                                            OutlookDataFileViewer.AppStartup.ShowMainForm(OutlookDataFileViewer.AppStartup.StartupMode.Normal);
                                            FormMainTemp();
                                            OutlookDataFileViewer.AppStartup.LoadBackupFolder();
                                            OutlookDataFileViewer.AppStartup.LoadCurrency();
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }

    }

    /// <summary>
    /// Errors opening frmMain are shown and not rethrown to the caller.
    /// </summary>
    private void FormMainTemp()
    {
        try {
            AppRoot.MyServices.Forms.frmMain.Show();
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }

    }
    /// <summary>
    /// Stores the cursor in screen coordinates (Control.MousePosition), not e.Location. Form
    /// coordinates would shift as the form moves under the cursor and spoil the deltas.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);

        mDragCursorPoint = System.Windows.Forms.Control.MousePosition;
        mDragging = true;

    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        if (mDragging)
        {

            // Each move applies only the change since the last event and then resets the reference
            // point. Example: the cursor goes from (100,50) to (104,47), so the form moves by +4
            // and −3. Only the form's own surface starts a drag, because child controls get their
            // own mouse events.
            int Xchange = System.Windows.Forms.Control.MousePosition.X - mDragCursorPoint.X;
            int Ychange = System.Windows.Forms.Control.MousePosition.Y - mDragCursorPoint.Y;
            Left += Xchange;
            Top += Ychange;
            mDragCursorPoint = System.Windows.Forms.Control.MousePosition;
        }

    }
    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        mDragging = false;
    }
    private void PictureBox3_Click(object sender, System.EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        LaunchProcess(AppCore.StringLookup.GetString(4314));
        Cursor = Cursors.Arrow;
    }

    private void CmdOk_Click(object sender, System.EventArgs e)
    {
        try {
            AttemptLogin();
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }

    }

    private void Label2_Click(object sender, System.EventArgs e)
    {
        try {
            cmdClose_Click();
        }
        catch (Exception ex) {
            Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "CUS");
        }

    }
}

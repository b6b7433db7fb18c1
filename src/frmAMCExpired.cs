/*
 * Drives the licence-expiry dialog. On load it reads the stored validation state and the day count
 * from AppStartup.LicenseInfo.GetExpiryDays, sets the warning and message texts, and either
 * enables the activate button at once or starts the countdown timer. tmrCountdown_Tick counts
 * secondsRemaining down from the 3 set in the constructor and enables the activate button when it
 * reaches zero. The continue button leads to StartApplication, which shows the main form, and the
 * picture boxes open a link through OpenLink. Most handlers catch their own exceptions and report
 * them in a critical message box instead of letting them escape.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OutlookDataFileViewer;
using static Microsoft.VisualBasic.Interaction;

public partial class frmAMCExpired
{
    bool IMaster.wf_Isvalid()
    {
        return false;
    }

    private void AddRecord()
    {
    }

    void IMaster.wp_Add()
    {
        AddRecord();
    }

    private void ClearRecord()
    {
    }

    void IMaster.wp_Clear()
    {
        ClearRecord();
    }

    private void DeleteRecord()
    {
    }

    void IMaster.wp_Delete()
    {
        DeleteRecord();
    }

    private void EditRecord()
    {
    }

    void IMaster.wp_Edit()
    {
        EditRecord();
    }

    private void FillRecord()
    {
    }

    void IMaster.wp_Fill()
    {
        FillRecord();
    }

    private void RetrieveRecord()
    {
    }

    void IMaster.wp_Retrieve()
    {
        RetrieveRecord();
    }

    private void frmAMCExpired_FormClosed(object sender, FormClosedEventArgs e)
    {
        try
        {
        }
        catch (Exception ex)
        {
            // The Visual Basic runtime pattern records the exception in the Err object and then
            // clears it, so the message box is the only visible effect and the exception is
            // swallowed.
            ProjectData.SetProjectError(ex);
            var error = ex;
            MsgBox(error.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
            ProjectData.ClearProjectError();
        }
    }

    private void frmAMCExpired_Load(object sender, EventArgs e)
    {
        // The licence checks run only when Check(52) is false; otherwise the designer texts stay
        // and the activate button stays disabled.
        if (AppCore.StringLookup.Check(52))
        {
        }
        else
        {
            try
            {
                var validationState = Globals.GlobalVariables.ValidationState;
                // A validation state of exactly 4 takes the first branch, with its own texts and a
                // countdown for a lapsed licence; any other value takes the second branch.
                var isRegistered = validationState == 4L;
                if (isRegistered)
                {
                    // One to seven days counts as expiring soon; & evaluates both comparisons, so
                    // GetExpiryDays is called twice here. With 5 days the warning becomes the
                    // prefix text, then "5", then the suffix text.
                    var expiresSoon = AppStartup.LicenseInfo.GetExpiryDays() <= 7L & AppStartup.LicenseInfo.GetExpiryDays() > 0L;
                    if (expiresSoon)
                    {
                        lblWarning.Text = AppCore.StringLookup.GetString(3728) + Conversions.ToString(AppStartup.LicenseInfo.GetExpiryDays()) + AppCore.StringLookup.GetString(3780);
                        lblMessage.Text = AppCore.StringLookup.GetString(3256);
                        btnActivate.Enabled = true;
                    }
                    else
                    {
                        var expiresToday = AppStartup.LicenseInfo.GetExpiryDays() == 0L;
                        if (expiresToday)
                        {
                            lblWarning.Text = AppCore.StringLookup.GetString(3798);
                            lblMessage.Text = AppCore.StringLookup.GetString(3256);
                            btnActivate.Enabled = true;
                        }
                        else
                        {
                            // Only this branch handles a negative day count, and it starts the
                            // countdown instead of enabling the activate button at once.
                            var hasExpired = AppStartup.LicenseInfo.GetExpiryDays() < 0L;
                            if (hasExpired)
                            {
                                lblWarning.Text = AppCore.StringLookup.GetString(3854);
                                lblMessage.Text = AppCore.StringLookup.GetString(3256);
                                tmrCountdown.Start();
                            }
                        }
                    }
                }
                else
                {
                    // In this branch, more than seven days or a negative count matches no case, so
                    // the designer texts stay and the activate button stays disabled.
                    var trialExpiresSoon = AppStartup.LicenseInfo.GetExpiryDays() <= 7L & AppStartup.LicenseInfo.GetExpiryDays() > 0L;
                    if (trialExpiresSoon)
                    {
                        lblWarning.Text = AppCore.StringLookup.GetString(3890) + Conversions.ToString(AppStartup.LicenseInfo.GetExpiryDays()) + AppCore.StringLookup.GetString(3780);
                        lblMessage.Text = AppCore.StringLookup.GetString(3950);
                        btnActivate.Enabled = true;
                    }
                    else
                    {
                        var trialExpiresToday = AppStartup.LicenseInfo.GetExpiryDays() == 0L;
                        if (trialExpiresToday)
                        {
                            lblWarning.Text = AppCore.StringLookup.GetString(4250);
                            lblMessage.Text = AppCore.StringLookup.GetString(3950);
                            btnActivate.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var error = ex;
                MsgBox(error.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }
    }

    private void btnActivate_Click(object sender, EventArgs e)
    {
    }

    private void StartApplication()
    {
        try
        {
            // ShowMainForm runs with the Normal mode before the main form instance is shown. An
            // exception here skips OpenMainForm and is only reported.
            AppStartup.ShowMainForm(AppStartup.StartupMode.Normal);
            OpenMainForm();
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var error = ex;
            MsgBox(error.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
            ProjectData.ClearProjectError();
        }
    }

    private void OpenMainForm()
    {
        try
        {
            AppRoot.MyServices.Forms.frmMain.Show();
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var error = ex;
            MsgBox(error.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
            ProjectData.ClearProjectError();
        }
    }

    private void btnRegister_Click(object sender, EventArgs e)
    {
        try
        {
            // The wait cursor is shown only while the register form opens. An exception skips the
            // reset to the arrow cursor.
            Cursor = Cursors.WaitCursor;
            AppRoot.MyServices.Forms.frmRegister.Show();
            Cursor = Cursors.Arrow;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var error = ex;
            MsgBox(error.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
            ProjectData.ClearProjectError();
        }
    }

    private void tmrCountdown_Tick(object sender, EventArgs e)
    {
        // The countdown advances only on ticks where Check(56) is true; other ticks do nothing.
        if (AppCore.StringLookup.Check(56))
        {
            try
            {
                // The subtraction is checked, so an underflow would raise an OverflowException and
                // reach the catch below. Starting from 3, the values after each tick are 2, 1 and
                // 0, so the button is enabled on the third tick, about three seconds at the 1000
                // ms interval.
                secondsRemaining = checked(secondsRemaining - 1L);
                var isFinished = secondsRemaining == 0L;
                if (isFinished)
                {
                    tmrCountdown.Stop();
                    // The timer is stopped and disposed once zero is reached, so the countdown
                    // runs only once for this form.
                    tmrCountdown.Dispose();
                    btnActivate.Enabled = true;
                    btnActivate.Focus();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var error = ex;
                MsgBox(error.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }
    }

    private void OpenLink(string target)
    {
        if (AppCore.StringLookup.Check(60))
        {
            try
            {
                var process = new Process();
                // UseShellExecute lets the target be a document or link that the shell opens with
                // its registered handler, not only an executable. The window is asked to open
                // maximised.
                var startInfo = new ProcessStartInfo {FileName = target, UseShellExecute = true, WindowStyle = ProcessWindowStyle.Maximized};
                process.StartInfo = startInfo;
                process.Start();
                // Disposing releases only this Process object. The started program keeps running,
                // and the method does not wait for it to exit.
                process?.Dispose();
                startInfo = null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var error = ex;
                MsgBox(error.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }
    }

    private void picWebsite_Click(object sender, EventArgs e)
    {
        // The website and logo picture boxes open the same looked-up target.
        OpenLink(AppCore.StringLookup.GetString(4314));
    }

    private void picLogo_Click(object sender, EventArgs e)
    {
        OpenLink(AppCore.StringLookup.GetString(4314));
    }

    private void picIcon_Click(object sender, EventArgs e)
    {
        Application.Exit();
        OpenLink(AppCore.StringLookup.GetString(4314));
    }

    private void btnContinue_Click(object sender, EventArgs e)
    {
        StartApplication();
    }
}

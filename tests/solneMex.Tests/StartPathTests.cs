using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Globals;
using OutlookDataFileViewer;
using Xunit;
using static solneMex.Tests.Members;

namespace solneMex.Tests
{
    /// <summary>
    /// The way from StartupApplication.Main to the shell. All but the first begin behind the
    /// licence check, creating the forms directly.
    /// </summary>
    public class StartPathTests : IDisposable
    {
        /// <summary>
        /// Clears every static the start path writes; a form or stage left by one test would change
        /// which way the next one goes.
        /// </summary>
        public void Dispose()
        {
            GlobalVariables.ValidationState = 0;
            AppStartup.ActiveForm = null;
            FormState.SharedState.SharedLoginForm = null;
            FormState.SharedState.SharedDataFileMainForm = null;
            FormState.SharedState.SharedControlPanelForm = null;
            GlobalVariables.StartupStage = 0;
        }

        [Fact]
        public void Start_RefusesWithoutALicenceFile()
        {
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(Startup.StartupApplication)));
        }

        [Fact]
        public void LoadLicense_WithTheRefusingLibrary_GivesValidationStateZero()
        {
            // Starts from a nonzero value, so the assertion shows that LoadLicense wrote the zero.
            GlobalVariables.ValidationState = 5;
            AppStartup.LoadLicense();
            Assert.Equal(0, GlobalVariables.ValidationState);
        }

        [Fact]
        public void LicenceData_SavedEncryptedLoadsBackOnlyWithItsKey()
        {
            // Only the first key byte differs between save and load, and that one byte is enough
            // to make loading throw rather than return false.
            byte[] key = new byte[32], iv = new byte[16];
            key[0] = 7;
            var data = new Licensing2.LicenseKeyProvider.LicenseData { CustomerName = "C", UserCount = 3 };
            string saved = data.SaveEncrypted(key, iv);
            Assert.True(new Licensing2.LicenseKeyProvider.LicenseData().LoadEncrypted(saved, key, iv));
            key[0] = 8;
            Assert.ThrowsAny<System.Security.Cryptography.CryptographicException>(() => new Licensing2.LicenseKeyProvider.LicenseData().LoadEncrypted(saved, key, iv));
        }

        [Fact]
        public void Splash_GoesNoFurtherWithoutALicenceFile()
        {
            using (var splash = new frmWelcomeSplash())
            {
                // The timer handler is called directly, so the test does not wait for the timer to
                // fire.
                Call(splash, "tmrTime_Tick", splash, EventArgs.Empty);
                Assert.Null(FormState.SharedState.SharedLoginForm);
            }
        }

        [Fact]
        public void Login_RefusesAnEmptyUserNameOrPassword()
        {
            using (var login = new frmLogin())
            using (var boxes = new MessageBoxes())
            {
                login.txtUserName.Text = "admin";
                // A password of a single space counts as empty. Each refusal shows one message
                // box, so two in all.
                login.txtPassword.Text = " ";
                Assert.False(login.wf_Isvalid());
                login.txtUserName.Text = "";
                login.txtPassword.Text = "admin";
                Assert.False(login.wf_Isvalid());
                Assert.Equal(2, boxes.Texts.Count);
            }
        }

        [Fact]
        public void Login_TakesEveryNameAndPasswordToTheUserTable()
        {
            using (var login = new frmLogin())
            using (var boxes = new MessageBoxes())
            {
                login.txtUserName.Text = "maryam";
                login.txtPassword.Text = "secret";
                // wf_Isvalid only checks that both fields are filled; the name and password
                // themselves are checked in CmdOk_Click.
                Assert.True(login.wf_Isvalid());
                Assert.Empty(boxes.Texts);
                // The user table needs OLE DB, which Mono lacks: no password opens the shell here.
                login.txtUserName.Text = "admin";
                login.txtPassword.Text = "WithGrizzly";
                Call(login, "CmdOk_Click", login, EventArgs.Empty);
                Assert.Null(AppStartup.ActiveForm);
            }
        }

        [Fact]
        public void Expired_CountsDownThenContinueOpensTheShell()
        {
            AppStartup.LoadLicense();
            // Set after LoadLicense, because LoadLicense writes ValidationState itself.
            GlobalVariables.ValidationState = 4;
            using (var expired = new frmAMCExpired())
            {
                expired.Show();
                Button activate = Field<Button>(expired, "_btnActivate");
                Assert.False(activate.Enabled);
                // The activate button is enabled after three countdown ticks.
                for (int i = 0; i < 3; i++)
                    Call(expired, "tmrCountdown_Tick", expired, EventArgs.Empty);
                Assert.True(activate.Enabled);

                // Continue makes frmMain the ActiveForm. It is disposed here because the test's
                // Dispose only clears the reference.
                Call(expired, "btnContinue_Click", expired, EventArgs.Empty);
                Assert.IsType<frmMain>(AppStartup.ActiveForm);
                Assert.True(AppStartup.ActiveForm.Visible);
                AppStartup.ActiveForm.Dispose();
            }
        }

        [Fact]
        public void Shell_OpensItsChildrenBringsAnOpenViewerForwardAndReopensAClosedPanel()
        {
            AppStartup.ShowMainForm(AppStartup.StartupMode.MainForm);
            var shell = (frmMain)AppStartup.ActiveForm;
            shell.Show();
            Call(shell, "OutlookToolStrip_Click", shell, EventArgs.Empty);
            Call(shell, "ControlPanelToolStrip_Click", shell, EventArgs.Empty);
            Call(shell, "RegisterToolStripMenuItem_Click", shell, EventArgs.Empty);
            // A second click brings the open viewer forward instead of opening another one.
            Call(shell, "OutlookToolStrip_Click", shell, EventArgs.Empty);
            Assert.Single(shell.MdiChildren, f => f is MainForm);
            Assert.Single(shell.MdiChildren, f => f is frmControlPanel);
            Assert.Single(shell.MdiChildren, f => f is frmRegister);
            Assert.IsType<MainForm>(shell.ActiveMdiChild);
            // MessageBoxes catches any box shown while the panel closes or reopens.
            using (new MessageBoxes())
            {
                // A closed control panel opens anew from the menu.
                shell.MdiChildren.First(f => f is frmControlPanel).Close();
                Call(shell, "ControlPanelToolStrip_Click", shell, EventArgs.Empty);
                Assert.Single(shell.MdiChildren, f => f is frmControlPanel && f.Visible);
                AppStartup.ActiveForm = null;
                shell.Dispose();
            }
        }
    }
}

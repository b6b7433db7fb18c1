using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Startup
{
    [LicenseProvider(typeof(Licensing2.LicenseKeyProvider))]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("MyTemplate", "8.0.0.0")]
    internal class StartupApplication : WindowsFormsApplicationBase
    {
        static StartupApplication()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(StartupApplication));
        }

        [STAThread]
        [DebuggerHidden()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static void Main(string[] e)
        {
            try
            {
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(UseCompatibleTextRendering);
                System.ComponentModel.LicenseManager.Validate(typeof(StartupApplication));
            }
            finally
            {
            }
            AppRoot.MyServices.Application.Run(e);
        }

        [DebuggerStepThrough()]
        public StartupApplication()
            : base(Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows)
        {
            IsSingleInstance = true;
            EnableVisualStyles = true;
            SaveMySettingsOnExit = true;
            ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterAllFormsClose;
        }

        [DebuggerStepThrough()]
        protected override void OnCreateMainForm()
        {
            MainForm = AppRoot.MyServices.Forms.frmWelcomeSplash;
        }
    }
}

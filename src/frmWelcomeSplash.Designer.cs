using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using solneMex.Properties;

[DesignerGenerated()]
public class frmWelcomeSplash : System.Windows.Forms.Form
{
    public frmWelcomeSplash() : base()
    {
        this.Load += new System.EventHandler(this.frmWelcomeSplash_Load);
        InitializeComponent();
    }

    private System.ComponentModel.IContainer components;
    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }
    private System.Windows.Forms.Label lblInfo;
    private System.Windows.Forms.Timer tmrTime;

    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        if (AppCore.StringLookup.Check(180))
        {
            components = new System.ComponentModel.Container();
            lblInfo = new System.Windows.Forms.Label();
            tmrTime = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            lblInfo.AutoSize = true;
            lblInfo.BackColor = Color.Transparent;
            lblInfo.ForeColor = Color.Navy;
            lblInfo.Location = new Point(464, 271);
            lblInfo.Margin = new Padding(4, 0, 4, 0);
            lblInfo.Name = AppCore.StringLookup.GetString(15628);
            lblInfo.Size = new Size(83, 17);
            lblInfo.TabIndex = 0;
            lblInfo.Text = AppCore.StringLookup.GetString(20264);
            tmrTime.Interval = 500;
            this.tmrTime.Tick += new EventHandler(this.tmrTime_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImage = Resources.Splash;
            BackgroundImageLayout = ImageLayout.Center;
            ClientSize = new Size(576, 298);
            ControlBox = false;
            Controls.Add(lblInfo);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(4, 4, 4, 4);
            MinimizeBox = false;
            Name = "frmWelcomeSplash";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            this.Load += new System.EventHandler(this.frmWelcomeSplash_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }

    private void frmWelcomeSplash_Load(object sender, System.EventArgs e)
    {
        tmrTime.Enabled = true;
    }

    private void tmrTime_Tick(object sender, System.EventArgs e)
    {
        if (AppCore.StringLookup.Check(184))
        {
            return;
        }

        tmrTime.Enabled = false;
        try
        {
            Globals.GlobalVariables.StartupStage = 1L;
            bool licenseFileExists = System.IO.File.Exists(Paths.AppPaths.AppDirectory + AppCore.StringLookup.GetString(274));
            if (licenseFileExists)
            {
                System.Version objCurVersion = new System.Version(System.Windows.Forms.Application.ProductVersion);
                OutlookDataFileViewer.AppStartup.ProductCaption = System.Convert.ToString(objCurVersion.Major);
                OutlookDataFileViewer.AppStartup.CompanyName = System.Convert.ToString(objCurVersion.Minor);
                OutlookDataFileViewer.AppStartup.BuildVersion = System.Convert.ToString(objCurVersion.Build);
                OutlookDataFileViewer.AppStartup.Initialize();
                if (Globals.GlobalVariables.ValidationState != 0L)
                {
                    OutlookDataFileViewer.AppStartup.LicenseInfo.IsValid();
                }

                FormState.SharedState.SharedLoginForm = new frmLogin();
                FormState.SharedState.SharedLoginForm.Show();
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            Exception ex1 = ex;
            Interaction.MsgBox(ex1.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
            ProjectData.ClearProjectError();
        }
    }
}

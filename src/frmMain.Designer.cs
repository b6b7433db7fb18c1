using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class frmMain : Form
{
    static System.Collections.Generic.List<WeakReference> __ENCList = new System.Collections.Generic.List<WeakReference>();

    // Form overrides dispose to clean up the component list.
    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
		try {
			if (disposing && components != null) {
				components.Dispose();
			}
		}
		finally {
			base.Dispose(disposing);
		}
    }

    private System.ComponentModel.IContainer components;

	[DebuggerStepThrough()]
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
        MS1 = new MenuStrip();
        OutlookToolStrip = new ToolStripMenuItem();
        AdminToolStrip = new ToolStripMenuItem();
        OpenDataFileToolStripMenuItem = new ToolStripMenuItem();
        UpdateProgramToolStripMenuItem1 = new ToolStripMenuItem();
        RegisterToolStripMenuItem = new ToolStripMenuItem();
        UpdateDataToolStripMenuItem = new ToolStripMenuItem();
        UpdateProgramToolStripMenuItem = new ToolStripMenuItem();
        DownloadUpdateToolStripMenuItem = new ToolStripMenuItem();
        HelpToolStrip = new ToolStripMenuItem();
        aboutToolStripMenuItem = new ToolStripMenuItem();
        UserManualToolStrip = new ToolStripMenuItem();
        PrintToolStrip = new ToolStripMenuItem();
        NoOtherToolStripMenuItem = new ToolStripMenuItem();
        ExitToolStrip = new ToolStripMenuItem();
        ControlPanelToool = new ToolStripMenuItem();
        OpenDataFileToolStripMenuItem1 = new ToolStripMenuItem();
        Timer_Check_Lock = new Timer(components);
        MS1.SuspendLayout();
        SuspendLayout();
        // 
        // MS1
        // 
        MS1.BackColor = SystemColors.InactiveCaption;
        MS1.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        MS1.GripMargin = new Padding(0, 2, 0, 2);
        MS1.ImageScalingSize = new Size(20, 20);
        MS1.Items.AddRange(new ToolStripItem[] { OutlookToolStrip, AdminToolStrip, HelpToolStrip, NoOtherToolStripMenuItem, ExitToolStrip, ControlPanelToool });
        MS1.Location = new Point(0, 0);
        MS1.Name = "MS1";
        MS1.Padding = new Padding(0, 2, 0, 2);
        MS1.RenderMode = ToolStripRenderMode.Professional;
        MS1.RightToLeft = RightToLeft.No;
        MS1.Size = new Size(804, 32);
        MS1.TabIndex = 3;
        MS1.Text = "MenuStrip1";
        // 
        // HelpToolStrip
        // 
        HelpToolStrip.DropDownItems.AddRange(new ToolStripItem[] { aboutToolStripMenuItem, UserManualToolStrip, PrintToolStrip });
        HelpToolStrip.ForeColor = Color.Black;
        HelpToolStrip.Image = global::solneMex.Properties.Resources.Help_icon24_1;
        HelpToolStrip.Name = "HelpToolStrip";
        HelpToolStrip.Size = new Size(64, 28);
        HelpToolStrip.Text = "&Help";
        HelpToolStrip.Click += new EventHandler(HelpToolStrip_Click);
        // 
        // AdminToolStrip
        // 
        AdminToolStrip.BackColor = SystemColors.InactiveCaption;
        AdminToolStrip.DropDownItems.AddRange(new ToolStripItem[] { OpenDataFileToolStripMenuItem, UpdateDataToolStripMenuItem });
        AdminToolStrip.ForeColor = Color.Black;
        AdminToolStrip.Image = global::solneMex.Properties.Resources.admin_icon24_3;
        AdminToolStrip.ImageScaling = ToolStripItemImageScaling.None;
        AdminToolStrip.Name = "AdminToolStrip";
        AdminToolStrip.Size = new Size(79, 28);
        AdminToolStrip.Text = "&Admin";
        // 
        // OpenDataFileToolStripMenuItem
        // 
        OpenDataFileToolStripMenuItem.BackColor = Color.Black;
        OpenDataFileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { UpdateProgramToolStripMenuItem1, RegisterToolStripMenuItem });
        OpenDataFileToolStripMenuItem.ForeColor = Color.Black;
        OpenDataFileToolStripMenuItem.Name = "OpenDataFileToolStripMenuItem";
        OpenDataFileToolStripMenuItem.Size = new Size(120, 22);
        OpenDataFileToolStripMenuItem.Text = "Control Panel";
        OpenDataFileToolStripMenuItem.Click += new EventHandler(OpenDataFileToolStripMenuItem_Click);
        // 
        // UpdateProgramToolStripMenuItem1
        // 
        UpdateProgramToolStripMenuItem1.Name = "UpdateProgramToolStripMenuItem1";
        UpdateProgramToolStripMenuItem1.Size = new Size(152, 22);
        UpdateProgramToolStripMenuItem1.Text = "<Open Data File>";
        UpdateProgramToolStripMenuItem1.Click += new EventHandler(ControlPanelToolStrip_Click);
        UpdateProgramToolStripMenuItem1.MouseLeave += new EventHandler(UpdateProgramToolStripMenuItem1_MouseLeave);
        // 
        // RegisterToolStripMenuItem
        // 
        RegisterToolStripMenuItem.Name = "RegisterToolStripMenuItem";
        RegisterToolStripMenuItem.Size = new Size(152, 22);
        RegisterToolStripMenuItem.Text = "Register";
        RegisterToolStripMenuItem.Click += new EventHandler(RegisterToolStripMenuItem_Click);
        // 
        // UpdateDataToolStripMenuItem
        // 
        UpdateDataToolStripMenuItem.BackColor = Color.Black;
        UpdateDataToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { UpdateProgramToolStripMenuItem, DownloadUpdateToolStripMenuItem });
        UpdateDataToolStripMenuItem.ForeColor = Color.Black;
        UpdateDataToolStripMenuItem.Name = "UpdateDataToolStripMenuItem";
        UpdateDataToolStripMenuItem.Size = new Size(120, 22);
        UpdateDataToolStripMenuItem.Text = "&Update Data";
        UpdateDataToolStripMenuItem.Click += new EventHandler(UpdateDataToolStripMenuItem_Click);
        UpdateDataToolStripMenuItem.MouseEnter += new EventHandler(UpdateDataToolStripMenuItem_MouseEnter);
        UpdateDataToolStripMenuItem.MouseLeave += new EventHandler(UpdateDataToolStripMenuItem_MouseLeave);
        // 
        // UpdateProgramToolStripMenuItem
        // 
        UpdateProgramToolStripMenuItem.Name = "UpdateProgramToolStripMenuItem";
        UpdateProgramToolStripMenuItem.Size = new Size(118, 22);
        UpdateProgramToolStripMenuItem.Text = "&Update";
        UpdateProgramToolStripMenuItem.Click += new EventHandler(UpdateProgramToolStripMenuItem_Click);
        UpdateProgramToolStripMenuItem.MouseEnter += new EventHandler(UpdateProgramToolStripMenuItem_MouseEnter);
        UpdateProgramToolStripMenuItem.MouseLeave += new EventHandler(UpdateProgramToolStripMenuItem_MouseLeave);
        // 
        // PrintToolStrip
        // 
        PrintToolStrip.BackColor = Color.WhiteSmoke;
        PrintToolStrip.ForeColor = Color.Black;
        PrintToolStrip.Name = "PrintToolStrip";
        PrintToolStrip.Size = new Size(125, 22);
        PrintToolStrip.Text = "&Print";
        PrintToolStrip.Click += new EventHandler(PrintToolStrip_Click);
        PrintToolStrip.MouseEnter += new EventHandler(UpdateProgramToolStripMenuItem_MouseEnter);
        PrintToolStrip.MouseLeave += new EventHandler(PrintToolStrip_MouseLeave);
        // 
        // DownloadUpdateToolStripMenuItem
        // 
        DownloadUpdateToolStripMenuItem.Name = "DownloadUpdateToolStripMenuItem";
        DownloadUpdateToolStripMenuItem.Size = new Size(118, 22);
        DownloadUpdateToolStripMenuItem.Text = "&Download";
        DownloadUpdateToolStripMenuItem.Click += new EventHandler(DownloadUpdateToolStripMenuItem_Click);
        DownloadUpdateToolStripMenuItem.MouseEnter += new EventHandler(DownloadUpdateToolStripMenuItem_MouseEnter);
        DownloadUpdateToolStripMenuItem.MouseLeave += new EventHandler(DownloadUpdateToolStripMenuItem_MouseLeave);
        // 
        // UserManualToolStrip
        // 
        UserManualToolStrip.BackColor = Color.Black;
        UserManualToolStrip.ForeColor = Color.Black;
        UserManualToolStrip.Name = "UserManualToolStrip";
        UserManualToolStrip.Size = new Size(125, 22);
        UserManualToolStrip.Text = "&Help";
        // 
        // OutlookToolStrip
        // 
        OutlookToolStrip.BackColor = SystemColors.InactiveCaption;
        OutlookToolStrip.ForeColor = Color.Black;
        OutlookToolStrip.Image = global::solneMex.Properties.Resources.Master_icon24_1;
        OutlookToolStrip.Name = "OutlookToolStrip";
        OutlookToolStrip.Size = new Size(67, 28);
        OutlookToolStrip.Text = "Master";
        OutlookToolStrip.Click += new EventHandler(OutlookToolStrip_Click);
        // 
        // ExitToolStrip
        // 
        ExitToolStrip.ForeColor = Color.Black;
        ExitToolStrip.Image = global::solneMex.Properties.Resources.Exit_icon24;
        ExitToolStrip.Name = "ExitToolStrip";
        ExitToolStrip.Size = new Size(60, 28);
        ExitToolStrip.Text = "&Exit";
        ExitToolStrip.Click += new EventHandler(ExitToolStrip_Click);
        // 
        // ControlPanelToool
        // 
        ControlPanelToool.Alignment = ToolStripItemAlignment.Right;
        ControlPanelToool.Checked = true;
        ControlPanelToool.CheckOnClick = true;
        ControlPanelToool.CheckState = CheckState.Checked;
        ControlPanelToool.DisplayStyle = ToolStripItemDisplayStyle.Text;
        ControlPanelToool.DropDownItems.AddRange(new ToolStripItem[] { OpenDataFileToolStripMenuItem1 });
        ControlPanelToool.ForeColor = Color.Black;
        ControlPanelToool.Name = "ControlPanelToool";
        ControlPanelToool.RightToLeft = RightToLeft.Yes;
        ControlPanelToool.Size = new Size(63, 28);
        ControlPanelToool.Text = "&PF";
        ControlPanelToool.Visible = false;
        // 
        // OpenDataFileToolStripMenuItem1
        // 
        OpenDataFileToolStripMenuItem1.Name = "OpenDataFileToolStripMenuItem1";
        OpenDataFileToolStripMenuItem1.Size = new Size(141, 22);
        OpenDataFileToolStripMenuItem1.Text = "Open Data File";
        // 
        // aboutToolStripMenuItem
        // 
        aboutToolStripMenuItem.BackColor = Color.Black;
        aboutToolStripMenuItem.ForeColor = Color.Black;
        aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
        aboutToolStripMenuItem.Size = new Size(125, 22);
        aboutToolStripMenuItem.Text = "About";
        aboutToolStripMenuItem.Visible = false;
        // 
        // NoOtherToolStripMenuItem
        // 
        NoOtherToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
        NoOtherToolStripMenuItem.ForeColor = Color.Black;
        NoOtherToolStripMenuItem.Name = "NoOtherToolStripMenuItem";
        NoOtherToolStripMenuItem.Size = new Size(132, 28);
        NoOtherToolStripMenuItem.Text = "DA Free";
        NoOtherToolStripMenuItem.Visible = false;
        // 
        // Timer_Check_Lock
        // 
        Timer_Check_Lock.Interval = 300000;
        Timer_Check_Lock.Tick += new EventHandler(Timer_Check_Lock_Tick);
        // 
        // frmMain
        // 
        AutoScaleDimensions = new SizeF(7f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
        BackgroundImageLayout = ImageLayout.Center;
        ClientSize = new Size(804, 578);
        Controls.Add(MS1);
        DoubleBuffered = true;
        Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        ForeColor = Color.Black;
        Icon = (Icon)resources.GetObject("frmMain.Icon");
        IsMdiContainer = true;
        MainMenuStrip = MS1;
        Name = "frmMain";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Master Outlook File Viewer";
        WindowState = FormWindowState.Maximized;
        Load += new EventHandler(frmMain_Load);
        MS1.ResumeLayout(false);
        MS1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
    private MenuStrip MS1;
    private ToolStripMenuItem HelpToolStrip;
    private ToolStripMenuItem UpdateProgramToolStripMenuItem;
    private ToolStripMenuItem UpdateDataToolStripMenuItem;
    private ToolStripMenuItem PrintToolStrip;
    private ToolStripMenuItem DownloadUpdateToolStripMenuItem;
    private ToolStripMenuItem UserManualToolStrip;
    private ToolStripMenuItem OutlookToolStrip;
    private ToolStripMenuItem OpenDataFileToolStripMenuItem;
    private ToolStripMenuItem ExitToolStrip;
    private ToolStripMenuItem ControlPanelToool;
    private ToolStripMenuItem OpenDataFileToolStripMenuItem1;
    private ToolStripMenuItem AdminToolStrip;
    private ToolStripMenuItem UpdateProgramToolStripMenuItem1;
    private ToolStripMenuItem RegisterToolStripMenuItem;
    private Timer Timer_Check_Lock;
    private ToolStripMenuItem aboutToolStripMenuItem;
    private ToolStripMenuItem NoOtherToolStripMenuItem;
}

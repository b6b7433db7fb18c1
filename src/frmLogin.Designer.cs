using Microsoft.VisualBasic.CompilerServices;

[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class frmLogin : System.Windows.Forms.Form
{

    //Form overrides dispose to clean up the component list.
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.ErrorProvider ErrorProvider1;
    internal System.Windows.Forms.ToolTip ToolTip1;
    internal System.Windows.Forms.Button cmdOk;
    
    internal System.Windows.Forms.Label Label1;
    internal System.Windows.Forms.Label Label2;
    internal System.Windows.Forms.Label Label3;
    internal System.Windows.Forms.PictureBox PictureBox3;
    internal System.Windows.Forms.Label Label5;
    internal System.Windows.Forms.TextBox txtPassword;
    internal System.Windows.Forms.Label Label6;
    internal System.Windows.Forms.Label Label7;
    internal System.Windows.Forms.TextBox txtUserName;
    internal System.Windows.Forms.LinkLabel LinkLabel1;
    internal System.Windows.Forms.Label lblEmail;
    internal System.Windows.Forms.Label lblPehlive;
    internal System.Windows.Forms.Button cmdClose;
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
			this.components = new System.ComponentModel.Container();
			ErrorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			PictureBox3 = new System.Windows.Forms.PictureBox();
			txtPassword = new System.Windows.Forms.TextBox();
			txtUserName = new System.Windows.Forms.TextBox();
			cmdOk = new System.Windows.Forms.Button();
			Label1 = new System.Windows.Forms.Label();
			Label2 = new System.Windows.Forms.Label();
			Label3 = new System.Windows.Forms.Label();
			Label5 = new System.Windows.Forms.Label();
			Label6 = new System.Windows.Forms.Label();
			Label7 = new System.Windows.Forms.Label();
			lblEmail = new System.Windows.Forms.Label();
			lblPehlive = new System.Windows.Forms.Label();
			LinkLabel1 = new System.Windows.Forms.LinkLabel();
			cmdClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)ErrorProvider1).BeginInit();
			((System.ComponentModel.ISupportInitialize)PictureBox3).BeginInit();
			this.SuspendLayout();
			//
			//ErrorProvider1
			//
			ErrorProvider1.ContainerControl = this;
			//
			//PictureBox3
			//
			PictureBox3.BackColor = System.Drawing.Color.Transparent;
			PictureBox3.Image = solneMex.Properties.Resources.ThinClient;
			PictureBox3.Location = new System.Drawing.Point(9, 195);
			PictureBox3.Name = "PictureBox3";
			PictureBox3.Size = new System.Drawing.Size(18, 18);
			PictureBox3.TabIndex = 24;
			PictureBox3.TabStop = false;
			ToolTip1.SetToolTip(PictureBox3, "TS");
			PictureBox3.Visible = false;
			//
			//txtPassword
			//
			txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			txtPassword.ForeColor = System.Drawing.Color.Black;
			txtPassword.Location = new System.Drawing.Point(362, 123);
			txtPassword.MaxLength = 15;
			txtPassword.Name = "txtPassword";
			txtPassword.Size = new System.Drawing.Size(123, 24);
			txtPassword.TabIndex = 1;
			ToolTip1.SetToolTip(txtPassword, "داده ها را وارد کنید");
			txtPassword.UseSystemPasswordChar = true;
			//
			//txtUserName
			//
			txtUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			txtUserName.ForeColor = System.Drawing.Color.Black;
			txtUserName.Location = new System.Drawing.Point(362, 93);
			txtUserName.MaxLength = 25;
			txtUserName.Name = "txtUserName";
			txtUserName.Size = new System.Drawing.Size(123, 24);
			txtUserName.TabIndex = 0;
			ToolTip1.SetToolTip(txtUserName, "داده ها را وارد کنید");
			//
			//cmdOk
			//
			cmdOk.BackColor = System.Drawing.SystemColors.ActiveBorder;
			cmdOk.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateBlue;
			cmdOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkSlateBlue;
			cmdOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkSlateBlue;
			cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			cmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			cmdOk.ForeColor = System.Drawing.Color.White;
			cmdOk.Location = new System.Drawing.Point(408, 156);
			cmdOk.Name = "cmdOk";
			cmdOk.Size = new System.Drawing.Size(77, 30);
			cmdOk.TabIndex = 2;
			cmdOk.Text = "ورود";
			cmdOk.UseVisualStyleBackColor = false;
			cmdOk.Click += CmdOk_Click;
			//
			//Label1
			//
			Label1.AutoSize = true;
			Label1.BackColor = System.Drawing.Color.Transparent;
			Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			Label1.ForeColor = System.Drawing.Color.WhiteSmoke;
			Label1.Location = new System.Drawing.Point(12, 225);
			Label1.Name = "Label1";
			Label1.Size = new System.Drawing.Size(60, 17);
			Label1.TabIndex = 4;
			Label1.Text = "توسعه دهنده ";
			//
			//Label2
			//
			Label2.AutoSize = true;
			Label2.BackColor = System.Drawing.Color.Transparent;
			Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			Label2.ForeColor = System.Drawing.Color.WhiteSmoke;
			Label2.Location = new System.Drawing.Point(12, 241);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(56, 17);
			Label2.TabIndex = 5;
			Label2.Text = "شرکت کننده ";
			//
			//Label3
			//
			Label3.AutoSize = true;
			Label3.BackColor = System.Drawing.Color.Transparent;
			Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			Label3.ForeColor = System.Drawing.Color.WhiteSmoke;
			Label3.Location = new System.Drawing.Point(12, 256);
			Label3.Name = "Label3";
			Label3.Size = new System.Drawing.Size(66, 17);
			Label3.TabIndex = 6;
			Label3.Text = "تاریخ انقضاء";
			//
			//Label5
			//
			Label5.AutoSize = true;
			Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			Label5.ForeColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(64)), Conversions.ToInteger(Conversions.ToByte(64)), Conversions.ToInteger(Conversions.ToByte(64)));
			Label5.Location = new System.Drawing.Point(5, 6);
			Label5.Name = "Label5";
			Label5.Size = new System.Drawing.Size(130, 17);
			Label5.TabIndex = 55;
			Label5.Text = "به فضای کاری خودخوش بیایید";
			Label5.Click += Label5_Click;
			//
			//Label6
			//
			Label6.AutoSize = true;
			Label6.BackColor = System.Drawing.Color.Transparent;
			Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			Label6.ForeColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(64)), Conversions.ToInteger(Conversions.ToByte(64)), Conversions.ToInteger(Conversions.ToByte(64)));
			Label6.Location = new System.Drawing.Point(279, 95);
			Label6.Name = "Label6";
			Label6.Size = new System.Drawing.Size(46, 17);
			Label6.TabIndex = 56;
			Label6.Text = "ورود";
			//
			//Label7
			//
			Label7.AutoSize = true;
			Label7.BackColor = System.Drawing.Color.Transparent;
			Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			Label7.ForeColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(64)), Conversions.ToInteger(Conversions.ToByte(64)), Conversions.ToInteger(Conversions.ToByte(64)));
			Label7.Location = new System.Drawing.Point(279, 125);
			Label7.Name = "Label7";
			Label7.Size = new System.Drawing.Size(75, 17);
			Label7.TabIndex = 58;
			Label7.Text = "رمز عبور";
			//
			//lblEmail
			//
			lblEmail.BackColor = System.Drawing.Color.Transparent;
			lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			lblEmail.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblEmail.Location = new System.Drawing.Point(358, 227);
			lblEmail.Name = "lblEmail";
			lblEmail.Size = new System.Drawing.Size(131, 26);
			lblEmail.TabIndex = 59;
			lblEmail.Text = "خوش بیایید";
			lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lblPehlive
			//
			lblPehlive.Anchor = ((System.Windows.Forms.AnchorStyles)System.Windows.Forms.AnchorStyles.Right);
			lblPehlive.BackColor = System.Drawing.Color.Transparent;
			lblPehlive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			lblPehlive.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblPehlive.Location = new System.Drawing.Point(294, 243);
			lblPehlive.Name = "lblPehlive";
			lblPehlive.Size = new System.Drawing.Size(195, 28);
			lblPehlive.TabIndex = 60;
			lblPehlive.Text = AppCore.StringLookup.GetString(7234);
			lblPehlive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//LinkLabel1
			//
			LinkLabel1.AutoSize = true;
			LinkLabel1.BackColor = System.Drawing.Color.Transparent;
			LinkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			LinkLabel1.ForeColor = System.Drawing.Color.Black;
			LinkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			LinkLabel1.LinkColor = System.Drawing.Color.IndianRed;
			LinkLabel1.Location = new System.Drawing.Point(275, 225);
			LinkLabel1.Name = "LinkLabel1";
			LinkLabel1.Size = new System.Drawing.Size(106, 17);
			LinkLabel1.TabIndex = 61;
			LinkLabel1.TabStop = true;
			LinkLabel1.Text = "Workspace.com";
			LinkLabel1.Visible = false;
			//
			//cmdClose
			//
			cmdClose.AutoSize = true;
			cmdClose.BackColor = System.Drawing.Color.Transparent;
			cmdClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
			cmdClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
			cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			cmdClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			cmdClose.ForeColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte(64)), Conversions.ToInteger(Conversions.ToByte(64)), Conversions.ToInteger(Conversions.ToByte(64)));
			cmdClose.Location = new System.Drawing.Point(482, -2);
			cmdClose.Name = "cmdClose";
			cmdClose.Size = new System.Drawing.Size(31, 32);
			cmdClose.TabIndex = 3;
			cmdClose.Text = "X";
			cmdClose.UseVisualStyleBackColor = false;
			cmdClose.Click += cmdClose_Click;
			//
			//frmLogin
			//
			this.AcceptButton = cmdOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(9f, 17f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = solneMex.Properties.Resources.login_1;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(514, 275);
			this.ControlBox = false;
			this.Controls.Add(lblEmail);
			this.Controls.Add(LinkLabel1);
			this.Controls.Add(lblPehlive);
			this.Controls.Add(txtPassword);
			this.Controls.Add(Label6);
			this.Controls.Add(Label7);
			this.Controls.Add(txtUserName);
			this.Controls.Add(Label5);
			this.Controls.Add(cmdClose);
			this.Controls.Add(PictureBox3);
			this.Controls.Add(Label3);
			this.Controls.Add(Label2);
			this.Controls.Add(Label1);
			this.Controls.Add(cmdOk);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ورود";
			this.TransparencyKey = System.Drawing.Color.OliveDrab;
			((System.ComponentModel.ISupportInitialize)ErrorProvider1).EndInit();
			((System.ComponentModel.ISupportInitialize)PictureBox3).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
    }

}

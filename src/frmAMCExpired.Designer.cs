using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
public partial class frmAMCExpired : Form, IMaster
{
    public frmAMCExpired()
    {
        FormClosed += frmAMCExpired_FormClosed;
        Load += frmAMCExpired_Load;
        secondsRemaining = 3L;
        InitializeComponent();
    }

    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    private IContainer components;
    private Label lblMessage;

    private Button _btnActivate;

    private Button btnRegister;
    private Label lblWarning;
    private Timer _tmrCountdown;

    private Timer tmrCountdown
    {
        get
        {
            return _tmrCountdown;
        }

        set
        {
            if (_tmrCountdown != null)
            {
                _tmrCountdown.Tick -= tmrCountdown_Tick;
            }

            _tmrCountdown = value;
            if (_tmrCountdown != null)
            {
                _tmrCountdown.Tick += tmrCountdown_Tick;
            }
        }
    }

    private PictureBox _picWebsite;

    private PictureBox picWebsite
    {
        get
        {
            return _picWebsite;
        }

        set
        {
            if (_picWebsite != null)
            {
                _picWebsite.Click -= picWebsite_Click;
            }

            _picWebsite = value;
            if (_picWebsite != null)
            {
                _picWebsite.Click += picWebsite_Click;
            }
        }
    }

    private PictureBox _picLogo;

    private PictureBox picLogo
    {
        get
        {
            return _picLogo;
        }

        set
        {
            if (_picLogo != null)
            {
                _picLogo.Click -= picLogo_Click;
            }

            _picLogo = value;
            if (_picLogo != null)
            {
                _picLogo.Click += picLogo_Click;
            }
        }
    }

    private PictureBox _picIcon;

    private PictureBox picIcon
    {
        get
        {
            return _picIcon;
        }

        set
        {
            if (_picIcon != null)
            {
                _picIcon.Click -= picIcon_Click;
            }

            _picIcon = value;
            if (_picIcon != null)
            {
                _picIcon.Click += picIcon_Click;
            }
        }
    }

    private Button _btnContinue;

    private Button btnContinue
    {
        get
        {
            return _btnContinue;
        }

        set
        {
            if (_btnContinue != null)
            {
                _btnContinue.Click -= btnContinue_Click;
            }

            _btnContinue = value;
            if (_btnContinue != null)
            {
                _btnContinue.Click += btnContinue_Click;
            }
        }
    }

    private long secondsRemaining;
    internal virtual Button btnActivate
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            return _btnActivate;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_btnActivate != null)
            {
                _btnActivate.Click -= btnActivate_Click;
            }

            _btnActivate = value;
            if (_btnActivate != null)
            {
                _btnActivate.Click += btnActivate_Click;
            }
        }
    }

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        if (AppCore.StringLookup.Check(48))
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.lblWarning = new System.Windows.Forms.Label();
            this.tmrCountdown = new System.Windows.Forms.Timer(this.components);
            this.picWebsite = new System.Windows.Forms.PictureBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.btnContinue = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)this.picWebsite).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picIcon).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font(AppCore.StringLookup.GetString(3222), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(143, 116);
            this.lblMessage.Name = AppCore.StringLookup.GetString(3240);
            this.lblMessage.Size = new System.Drawing.Size(365, 150);
            this.lblMessage.TabIndex = 9;
            this.lblMessage.Text = AppCore.StringLookup.GetString(3256);
            // 
            // btnActivate
            // 
            this.btnActivate.BackColor = System.Drawing.Color.Transparent;
            this.btnActivate.Enabled = false;
            this.btnActivate.FlatAppearance.BorderSize = 0;
            this.btnActivate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnActivate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnActivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActivate.Location = new System.Drawing.Point(412, 233);
            this.btnActivate.Name = AppCore.StringLookup.GetString(3446);
            this.btnActivate.Size = new System.Drawing.Size(78, 29);
            this.btnActivate.TabIndex = 10;
            this.btnActivate.UseVisualStyleBackColor = false;
            this.btnActivate.Visible = false;
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.FlatAppearance.BorderSize = 0;
            this.btnRegister.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRegister.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegister.Location = new System.Drawing.Point(286, 259);
            this.btnRegister.Name = AppCore.StringLookup.GetString(3468);
            this.btnRegister.Size = new System.Drawing.Size(109, 23);
            this.btnRegister.TabIndex = 11;
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.Visible = false;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // lblWarning
            // 
            this.lblWarning.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning.Font = new System.Drawing.Font(AppCore.StringLookup.GetString(3222), 8.25f, System.Drawing.FontStyle.Bold);
            this.lblWarning.ForeColor = System.Drawing.Color.Maroon;
            this.lblWarning.Location = new System.Drawing.Point(146, 94);
            this.lblWarning.Name = AppCore.StringLookup.GetString(3496);
            this.lblWarning.Size = new System.Drawing.Size(325, 22);
            this.lblWarning.TabIndex = 12;
            this.lblWarning.Text = AppCore.StringLookup.GetString(3516);
            // 
            // tmrCountdown
            // 
            this.tmrCountdown.Interval = 1000;
            // 
            // picWebsite
            // 
            this.picWebsite.BackColor = System.Drawing.Color.Transparent;
            this.picWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWebsite.Location = new System.Drawing.Point(235, 14);
            this.picWebsite.Name = AppCore.StringLookup.GetString(3542);
            this.picWebsite.Size = new System.Drawing.Size(101, 30);
            this.picWebsite.TabIndex = 43;
            this.picWebsite.TabStop = false;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLogo.Location = new System.Drawing.Point(108, 20);
            this.picLogo.Name = AppCore.StringLookup.GetString(3618);
            this.picLogo.Size = new System.Drawing.Size(80, 24);
            this.picLogo.TabIndex = 42;
            this.picLogo.TabStop = false;
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Location = new System.Drawing.Point(80, 21);
            this.picIcon.Name = AppCore.StringLookup.GetString(3652);
            this.picIcon.Size = new System.Drawing.Size(22, 23);
            this.picIcon.TabIndex = 41;
            this.picIcon.TabStop = false;
            // 
            // btnContinue
            // 
            this.btnContinue.BackColor = System.Drawing.Color.White;
            this.btnContinue.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btnContinue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnContinue.Font = new System.Drawing.Font(AppCore.StringLookup.GetString(3222), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContinue.ForeColor = System.Drawing.Color.Black;
            this.btnContinue.Location = new System.Drawing.Point(421, 285);
            this.btnContinue.Name = AppCore.StringLookup.GetString(3670);
            this.btnContinue.Size = new System.Drawing.Size(81, 28);
            this.btnContinue.TabIndex = 49;
            this.btnContinue.Text = AppCore.StringLookup.GetString(3684);
            this.btnContinue.UseVisualStyleBackColor = false;
            // 
            // frmAMCExpired
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::solneMex.Properties.Resources.Expired1;
            this.ClientSize = new System.Drawing.Size(514, 325);
            this.ControlBox = false;
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.picWebsite);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.lblMessage);
            this.Font = new System.Drawing.Font(AppCore.StringLookup.GetString(3222), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Location = new System.Drawing.Point(520, 420);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAMCExpired";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = AppCore.StringLookup.GetString(3704);
            this.Load += new System.EventHandler(this.frmAMCExpired_Load);
            ((System.ComponentModel.ISupportInitialize)this.picWebsite).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picIcon).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * A small dialog lets the user pick a file ending in .ost and hands the chosen path back to the
 * owning MainForm. Clicking Browse opens the file dialog. A path without that extension is refused
 * with a message. Otherwise the path is written to both GPSTName and OldGPSTName, and the form
 * closes.
 */
using System.Data;
using System.Windows.Forms;
using System;

namespace solneMex
{
	public class BrowseForm : Form
    {
		public BrowseForm()
		{
			InitializeComponent();
			Application.DoEvents();
		}

		public BrowseForm(MainForm owner)
		{
			InitializeComponent();
			Application.DoEvents();
			mainForm = owner;
		}
		/// <summary>
		/// Set only by the constructor that takes an owner; the Browse handler writes the chosen
		/// path into it.
		/// </summary>
		private MainForm mainForm = null;

		private void Button3_Click(object sender, EventArgs e)
		{
			try
			{
				DialogResult result = OpenFileDialog1.ShowDialog();
				if (result != DialogResult.Cancel)
				{
					string fileName = OpenFileDialog1.FileName;
					// The comparison lowercases the path first, so a name ending in .OST is
					// accepted too.
					if (!fileName.ToLower().EndsWith(".ost"))
					{
						MessageBox.Show("Please select a valid OST file.");
						return;
					}
					if (result != DialogResult.Cancel)
					{
						mainForm.GPSTName = fileName;
						mainForm.OldGPSTName = fileName;
						Close();
					}
				}
			}
			catch  { }
		}

		private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseForm));
			GroupBox1 = new GroupBox();
			Button3 = new Button();
			CachedFilename = new TextBox();
			OpenFileDialog1 = new OpenFileDialog();
			TextBox2 = new TextBox();
			TextBox3 = new TextBox();
			SuspendLayout();
			// 
			// GroupBox1
			// 
			GroupBox1.Controls.Add(Button3);
			GroupBox1.Controls.Add(CachedFilename);
			GroupBox1.FlatStyle = FlatStyle.System;
			GroupBox1.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			GroupBox1.Location = new System.Drawing.Point(6, 55);
			GroupBox1.Name = "GroupBox1";
			GroupBox1.Size = new System.Drawing.Size(495, 65);
			GroupBox1.TabIndex = 3;
			GroupBox1.TabStop = false;
			GroupBox1.Text = "Select OST file";
			// 
			// Button3
			// 
			Button3.Font = new System.Drawing.Font("Segoe UI", 9.75f);
			Button3.Image = (System.Drawing.Image)resources.GetObject("Button3.Image");
			Button3.Location = new System.Drawing.Point(396, 24);
			Button3.Name = "Button3";
			Button3.Size = new System.Drawing.Size(90, 25);
			Button3.TabIndex = 4;
			Button3.Text = "Browse";
			Button3.TextImageRelation = TextImageRelation.ImageBeforeText;
			Button3.UseVisualStyleBackColor = true;
			Button3.Click += Button3_Click;
			// 
			// CachedFilename
			// 
			CachedFilename.Location = new System.Drawing.Point(7, 27);
			CachedFilename.Name = "CachedFilename";
			CachedFilename.Size = new System.Drawing.Size(381, 22);
			CachedFilename.TabIndex = 3;
			// 
			// OpenFileDialog1
			// 
			OpenFileDialog1.FileName = "OpenFileDialog1";
			OpenFileDialog1.Filter = "Outlook Cache Files (.ost)|*.ost";
			// 
			// TextBox2
			// 
			TextBox2.BackColor = System.Drawing.SystemColors.InactiveBorder;
			TextBox2.BorderStyle = BorderStyle.None;
			TextBox2.Font = new System.Drawing.Font("Segoe UI", 9.75f);
			TextBox2.Location = new System.Drawing.Point(6, 10);
			TextBox2.Multiline = true;
			TextBox2.Name = "TextBox2";
			TextBox2.Size = new System.Drawing.Size(495, 39);
			TextBox2.TabIndex = 4;
			TextBox2.Text = "Select the file path of your Local Cache File (.OST)";
			// 
			// TextBox3
			// 
			TextBox3.BackColor = System.Drawing.SystemColors.InactiveBorder;
			TextBox3.BorderStyle = BorderStyle.None;
			TextBox3.Font = new System.Drawing.Font("Segoe UI", 9.75f);
			TextBox3.Location = new System.Drawing.Point(6, 125);
			TextBox3.Multiline = true;
			TextBox3.Name = "TextBox3";
			TextBox3.Size = new System.Drawing.Size(495, 92);
			TextBox3.TabIndex = 5;
			TextBox3.Text = resources.GetString("TextBox3.Text");
			// 
			// OstBrowser
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.InactiveBorder;
			ClientSize = new System.Drawing.Size(513, 350);
			Controls.Add(TextBox3);
			Controls.Add(TextBox2);
			Controls.Add(GroupBox1);
			Icon = (System.Drawing.Icon)resources.GetObject("$Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "OstBrowser";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Select OST File";
			GroupBox1.ResumeLayout(false);
			GroupBox1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
		private GroupBox GroupBox1;
		private Button Button3;
		private TextBox CachedFilename;
		private OpenFileDialog OpenFileDialog1;
		private TextBox TextBox2;
		private TextBox TextBox3;
		private System.ComponentModel.IContainer components = null;

	}
}

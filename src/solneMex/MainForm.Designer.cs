namespace solneMex
{
	public partial class MainForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(25916));
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(25954));
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(25982));
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26000));
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26016));
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(25614));
			System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26036));
			System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(25634));
			System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26064));
			System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(25312));
			System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26092));
			System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(14676));
			System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(25664));
			System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26118));
			System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26142));
			System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26164));
			System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26194));
			System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26226), new System.Windows.Forms.TreeNode[] {
				treeNode15,
				treeNode16,
				treeNode17});
			System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26248));
			System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26260), new System.Windows.Forms.TreeNode[] {
				treeNode5,
				treeNode6,
				treeNode7,
				treeNode8,
				treeNode9,
				treeNode10,
				treeNode11,
				treeNode12,
				treeNode13,
				treeNode14,
				treeNode18,
				treeNode19});
			System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26286));
			System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26308));
			System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26322), new System.Windows.Forms.TreeNode[] {
				treeNode1,
				treeNode2,
				treeNode3,
				treeNode4,
				treeNode20,
				treeNode21,
				treeNode22});
			System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26350));
			System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode(AppCore.StringLookup.GetString(26376), new System.Windows.Forms.TreeNode[] {
				treeNode23,
				treeNode24});
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.mainToolStrip = new System.Windows.Forms.ToolStrip();
			this.openFileButton = new System.Windows.Forms.ToolStripButton();
			this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.convertButton = new System.Windows.Forms.ToolStripButton();
			this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.exportButton = new System.Windows.Forms.ToolStripButton();
			this.thirdSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.fourthSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.refreshButton = new System.Windows.Forms.ToolStripButton();
			this.fifthSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.seventhSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.exitButton = new System.Windows.Forms.ToolStripButton();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.convertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.topPanel = new System.Windows.Forms.Panel();
			this.mainSplitter = new System.Windows.Forms.SplitContainer();
			this.folderTree = new System.Windows.Forms.TreeView();
			this.treeImages = new System.Windows.Forms.ImageList(this.components);
			this.treeSplitter = new System.Windows.Forms.SplitContainer();
			this.filterPanel = new System.Windows.Forms.Panel();
			this.filterToolStrip = new System.Windows.Forms.ToolStrip();
			this.searchBox = new System.Windows.Forms.ToolStripTextBox();
			this.searchButton = new System.Windows.Forms.ToolStripButton();
			this.filterSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.filterComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.dataGrid = new System.Windows.Forms.DataGridView();
			this.toColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fromColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.subjectColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.navigationToolStrip = new System.Windows.Forms.ToolStrip();
			this.bodyButton = new System.Windows.Forms.ToolStripButton();
			this.headerButton = new System.Windows.Forms.ToolStripButton();
			this.attachmentsButton = new System.Windows.Forms.ToolStripButton();
			this.additionalButton = new System.Windows.Forms.ToolStripButton();
			this.detailsGroupBox = new System.Windows.Forms.GroupBox();
			this.actionsGroupBox = new System.Windows.Forms.GroupBox();
			this.saveAttachmentButton = new System.Windows.Forms.Button();
			this.attachmentsList = new System.Windows.Forms.ListBox();
			this.browser = new System.Windows.Forms.WebBrowser();
			this.detailsPanel = new System.Windows.Forms.Panel();
			this.firstDetailLabel = new System.Windows.Forms.Label();
			this.secondDetailLabel = new System.Windows.Forms.Label();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.fourthDetailLabel = new System.Windows.Forms.Label();
			this.thirdDetailLabel = new System.Windows.Forms.Label();
			this.attachmentIcon = new System.Windows.Forms.PictureBox();
			this.attachmentsLabel = new System.Windows.Forms.Label();
			this.folderContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.exportHtmlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportMhtmlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.pathLabel = new System.Windows.Forms.Label();
			this.statusToolStrip = new System.Windows.Forms.ToolStrip();
			this.mailButton = new System.Windows.Forms.ToolStripButton();
			this.sixthSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.contactsButton = new System.Windows.Forms.ToolStripButton();
			this.eighthSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.tasksButton = new System.Windows.Forms.ToolStripButton();
			this.ninthSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.inboxButton = new System.Windows.Forms.ToolStripButton();
			this.tenthSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.calendarButton = new System.Windows.Forms.ToolStripButton();
			this.browseTimer = new System.Windows.Forms.Timer(this.components);
			this.openTimer = new System.Windows.Forms.Timer(this.components);
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.saveDialog = new System.Windows.Forms.SaveFileDialog();
			this.htmlExportDialog = new System.Windows.Forms.SaveFileDialog();
			this.mhtmlExportDialog = new System.Windows.Forms.SaveFileDialog();
			this.alternateContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.saveMessageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mainToolStrip.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.topPanel.SuspendLayout();
			this.mainSplitter.Panel1.SuspendLayout();
			this.mainSplitter.Panel2.SuspendLayout();
			this.mainSplitter.SuspendLayout();
			this.treeSplitter.Panel1.SuspendLayout();
			this.treeSplitter.Panel2.SuspendLayout();
			this.treeSplitter.SuspendLayout();
			this.filterPanel.SuspendLayout();
			this.filterToolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.navigationToolStrip.SuspendLayout();
			this.detailsGroupBox.SuspendLayout();
			this.actionsGroupBox.SuspendLayout();
			this.detailsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.attachmentIcon)).BeginInit();
			this.folderContextMenu.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.statusToolStrip.SuspendLayout();
			this.alternateContextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainToolStrip
			// 
			this.mainToolStrip.BackColor = System.Drawing.Color.Transparent;
			this.mainToolStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(33448))));
			this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(26, 28);
			this.mainToolStrip.ImeMode = System.Windows.Forms.ImeMode.On;
			this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.openFileButton,
				this.firstSeparator,
				this.convertButton,
				this.fifthSeparator,
				this.exitButton});
			this.mainToolStrip.Location = new System.Drawing.Point(0, 24);
			this.mainToolStrip.Name = AppCore.StringLookup.GetString(33504);
			this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.mainToolStrip.Size = new System.Drawing.Size(1337, 35);
			this.mainToolStrip.TabIndex = 4;
			this.mainToolStrip.Text = AppCore.StringLookup.GetString(33504);
			this.mainToolStrip.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
			// 
			// openFileButton
			// 
			this.openFileButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(33528))));
			this.openFileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openFileButton.Name = AppCore.StringLookup.GetString(33564);
			this.openFileButton.Size = new System.Drawing.Size(59, 32);
			this.openFileButton.Text = AppCore.StringLookup.GetString(33588);
			this.openFileButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.openFileButton.Click += new System.EventHandler(this.ResetState);
			// 
			// firstSeparator
			// 
			this.firstSeparator.Name = AppCore.StringLookup.GetString(33598);
			this.firstSeparator.Size = new System.Drawing.Size(6, 35);
			this.firstSeparator.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
			// 
			// convertButton
			// 
			this.convertButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(33640))));
			this.convertButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.convertButton.Name = AppCore.StringLookup.GetString(33670);
			this.convertButton.Size = new System.Drawing.Size(70, 32);
			this.convertButton.Text = AppCore.StringLookup.GetString(33688);
			this.convertButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.convertButton.Click += new System.EventHandler(this.ConvertPstFile);
			// 
			// secondSeparator
			// 
			this.secondSeparator.Name = AppCore.StringLookup.GetString(33704);
			this.secondSeparator.Size = new System.Drawing.Size(6, 35);
			this.secondSeparator.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
			// 
			// exportButton
			// 
			this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(33746))));
			this.exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.exportButton.Name = AppCore.StringLookup.GetString(33780);
			this.exportButton.Size = new System.Drawing.Size(57, 32);
			this.exportButton.Text = AppCore.StringLookup.GetString(458);
			this.exportButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.exportButton.Click += new System.EventHandler(this.OpenFeedbackPage);
			// 
			// thirdSeparator
			// 
			this.thirdSeparator.Name = AppCore.StringLookup.GetString(33802);
			this.thirdSeparator.Size = new System.Drawing.Size(6, 35);
			this.thirdSeparator.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
			// 
			// fourthSeparator
			// 
			this.fourthSeparator.Name = AppCore.StringLookup.GetString(33844);
			this.fourthSeparator.Size = new System.Drawing.Size(6, 35);
			this.fourthSeparator.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
			// 
			// refreshButton
			// 
			this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(33886))));
			this.refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.refreshButton.Name = AppCore.StringLookup.GetString(33916);
			this.refreshButton.Size = new System.Drawing.Size(62, 32);
			this.refreshButton.Text = AppCore.StringLookup.GetString(11568);
			this.refreshButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.refreshButton.Click += new System.EventHandler(this.OpenSupportPage);
			// 
			// fifthSeparator
			// 
			this.fifthSeparator.Name = AppCore.StringLookup.GetString(33934);
			this.fifthSeparator.Size = new System.Drawing.Size(6, 35);
			this.fifthSeparator.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
			// 
			// seventhSeparator
			// 
			this.seventhSeparator.Name = AppCore.StringLookup.GetString(33976);
			this.seventhSeparator.Size = new System.Drawing.Size(6, 35);
			this.seventhSeparator.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
			// 
			// exitButton
			// 
			this.exitButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(34018))));
			this.exitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.exitButton.Name = AppCore.StringLookup.GetString(34048);
			this.exitButton.Size = new System.Drawing.Size(66, 32);
			this.exitButton.Text = AppCore.StringLookup.GetString(5160);
			this.exitButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.exitButton.Click += new System.EventHandler(this.ExitFromButton);
			// 
			// menuStrip
			// 
			this.menuStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(34066))));
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fileMenuItem, this.toolsMenuItem });
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = AppCore.StringLookup.GetString(34122);
			this.menuStrip.Size = new System.Drawing.Size(1337, 24);
			this.menuStrip.TabIndex = 5;
			this.menuStrip.Text = AppCore.StringLookup.GetString(34122);
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.exportMenuItem, this.convertMenuItem });
			this.fileMenuItem.Name = AppCore.StringLookup.GetString(34146);
			this.fileMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileMenuItem.Text = AppCore.StringLookup.GetString(34192);
			// 
			// exportMenuItem
			// 
			this.exportMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(34204))));
			this.exportMenuItem.Name = AppCore.StringLookup.GetString(34266);
			this.exportMenuItem.Size = new System.Drawing.Size(120, 22);
			this.exportMenuItem.Text = AppCore.StringLookup.GetString(34316);
			this.exportMenuItem.Click += new System.EventHandler(this.OpenProductPage);
			// 
			// convertMenuItem
			// 
			this.convertMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(34334))));
			this.convertMenuItem.Name = AppCore.StringLookup.GetString(34396);
			this.convertMenuItem.Size = new System.Drawing.Size(120, 22);
			this.convertMenuItem.Text = AppCore.StringLookup.GetString(33688);
			this.convertMenuItem.Click += new System.EventHandler(this.ConvertPstFileSafely);
			// 
			// toolsMenuItem
			// 
			this.toolsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.helpMenuItem, this.exitMenuItem });
			this.toolsMenuItem.Name = AppCore.StringLookup.GetString(34446);
			this.toolsMenuItem.Size = new System.Drawing.Size(52, 20);
			this.toolsMenuItem.Text = AppCore.StringLookup.GetString(34494);
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(34508))));
			this.helpMenuItem.Name = AppCore.StringLookup.GetString(34566);
			this.helpMenuItem.Size = new System.Drawing.Size(123, 22);
			this.helpMenuItem.Text = AppCore.StringLookup.GetString(11568);
			this.helpMenuItem.Click += new System.EventHandler(this.OpenAboutPage);
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(34612))));
			this.exitMenuItem.Name = AppCore.StringLookup.GetString(34670);
			this.exitMenuItem.Size = new System.Drawing.Size(123, 22);
			this.exitMenuItem.Text = AppCore.StringLookup.GetString(11834);
			this.exitMenuItem.Click += new System.EventHandler(this.ExitFromMenu);
			// 
			// topPanel
			// 
			this.topPanel.BackColor = System.Drawing.Color.Maroon;
			this.topPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.topPanel.Controls.Add(this.mainSplitter);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 59);
			this.topPanel.Name = AppCore.StringLookup.GetString(34716);
			this.topPanel.Size = new System.Drawing.Size(1337, 589);
			this.topPanel.TabIndex = 7;
			// 
			// mainSplitter
			// 
			this.mainSplitter.BackColor = System.Drawing.Color.White;
			this.mainSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainSplitter.Location = new System.Drawing.Point(0, 0);
			this.mainSplitter.Name = AppCore.StringLookup.GetString(34732);
			// 
			// mainSplitter.Panel1
			// 
			this.mainSplitter.Panel1.Controls.Add(this.folderTree);
			// 
			// mainSplitter.Panel2
			// 
			this.mainSplitter.Panel2.Controls.Add(this.treeSplitter);
			this.mainSplitter.Size = new System.Drawing.Size(1335, 587);
			this.mainSplitter.SplitterDistance = 273;
			this.mainSplitter.TabIndex = 0;
			// 
			// folderTree
			// 
			this.folderTree.BackColor = System.Drawing.Color.White;
			this.folderTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.folderTree.CheckBoxes = true;
			this.folderTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.folderTree.Font = new System.Drawing.Font(AppCore.StringLookup.GetString(3222), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.folderTree.ForeColor = System.Drawing.Color.Black;
			this.folderTree.FullRowSelect = true;
			this.folderTree.HideSelection = false;
			this.folderTree.HotTracking = true;
			this.folderTree.ImageIndex = 0;
			this.folderTree.ImageList = this.treeImages;
			this.folderTree.ImeMode = System.Windows.Forms.ImeMode.On;
			this.folderTree.Indent = 15;
			this.folderTree.Location = new System.Drawing.Point(0, 0);
			this.folderTree.Name = AppCore.StringLookup.GetString(26946);
			treeNode1.Name = AppCore.StringLookup.GetString(25916);
			treeNode1.Text = AppCore.StringLookup.GetString(25916);
			treeNode2.Name = AppCore.StringLookup.GetString(26982);
			treeNode2.Text = AppCore.StringLookup.GetString(25954);
			treeNode3.Name = AppCore.StringLookup.GetString(25982);
			treeNode3.Text = AppCore.StringLookup.GetString(25982);
			treeNode4.Name = AppCore.StringLookup.GetString(26000);
			treeNode4.Text = AppCore.StringLookup.GetString(26000);
			treeNode5.Name = AppCore.StringLookup.GetString(26016);
			treeNode5.Text = AppCore.StringLookup.GetString(26016);
			treeNode6.Name = AppCore.StringLookup.GetString(25614);
			treeNode6.Text = AppCore.StringLookup.GetString(25614);
			treeNode7.Name = AppCore.StringLookup.GetString(27008);
			treeNode7.Text = AppCore.StringLookup.GetString(26036);
			treeNode8.Name = AppCore.StringLookup.GetString(25634);
			treeNode8.Text = AppCore.StringLookup.GetString(25634);
			treeNode9.Name = AppCore.StringLookup.GetString(27034);
			treeNode9.Text = AppCore.StringLookup.GetString(26064);
			treeNode10.Name = AppCore.StringLookup.GetString(25312);
			treeNode10.Text = AppCore.StringLookup.GetString(25312);
			treeNode11.Name = AppCore.StringLookup.GetString(27060);
			treeNode11.Text = AppCore.StringLookup.GetString(26092);
			treeNode12.Name = AppCore.StringLookup.GetString(14676);
			treeNode12.Text = AppCore.StringLookup.GetString(14676);
			treeNode13.Name = AppCore.StringLookup.GetString(25664);
			treeNode13.Text = AppCore.StringLookup.GetString(25664);
			treeNode14.Name = AppCore.StringLookup.GetString(27084);
			treeNode14.Text = AppCore.StringLookup.GetString(26118);
			treeNode15.Name = AppCore.StringLookup.GetString(26142);
			treeNode15.Text = AppCore.StringLookup.GetString(26142);
			treeNode16.Name = AppCore.StringLookup.GetString(27106);
			treeNode16.Text = AppCore.StringLookup.GetString(26164);
			treeNode17.Name = AppCore.StringLookup.GetString(27134);
			treeNode17.Text = AppCore.StringLookup.GetString(26194);
			treeNode18.Name = AppCore.StringLookup.GetString(26226);
			treeNode18.Text = AppCore.StringLookup.GetString(26226);
			treeNode19.Name = AppCore.StringLookup.GetString(26248);
			treeNode19.Text = AppCore.StringLookup.GetString(26248);
			treeNode20.Name = AppCore.StringLookup.GetString(26260);
			treeNode20.Text = AppCore.StringLookup.GetString(26260);
			treeNode21.Name = AppCore.StringLookup.GetString(26286);
			treeNode21.Text = AppCore.StringLookup.GetString(26286);
			treeNode22.Name = AppCore.StringLookup.GetString(26308);
			treeNode22.Text = AppCore.StringLookup.GetString(26308);
			treeNode23.Name = AppCore.StringLookup.GetString(27164);
			treeNode23.Text = AppCore.StringLookup.GetString(26322);
			treeNode24.Name = AppCore.StringLookup.GetString(27190);
			treeNode24.Text = AppCore.StringLookup.GetString(26350);
			treeNode25.Name = AppCore.StringLookup.GetString(27214);
			treeNode25.NodeFont = new System.Drawing.Font(AppCore.StringLookup.GetString(3222), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			treeNode25.Text = AppCore.StringLookup.GetString(26376);
			this.folderTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
				treeNode25});
			this.folderTree.RightToLeftLayout = true;
			this.folderTree.SelectedImageIndex = 0;
			this.folderTree.Size = new System.Drawing.Size(271, 585);
			this.folderTree.TabIndex = 9;
			this.folderTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.SetChildNodesChecked);
			this.folderTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnFolderTreeSelect);
			// 
			// treeImages
			// 
			this.treeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(AppCore.StringLookup.GetString(27236))));
			this.treeImages.TransparentColor = System.Drawing.Color.Transparent;
			this.treeImages.Images.SetKeyName(0, AppCore.StringLookup.GetString(27284));
			this.treeImages.Images.SetKeyName(1, AppCore.StringLookup.GetString(27308));
			this.treeImages.Images.SetKeyName(2, AppCore.StringLookup.GetString(27364));
			this.treeImages.Images.SetKeyName(3, AppCore.StringLookup.GetString(27426));
			this.treeImages.Images.SetKeyName(4, AppCore.StringLookup.GetString(27470));
			this.treeImages.Images.SetKeyName(5, AppCore.StringLookup.GetString(27496));
			this.treeImages.Images.SetKeyName(6, AppCore.StringLookup.GetString(27518));
			// 
			// treeSplitter
			// 
			this.treeSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.treeSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeSplitter.Location = new System.Drawing.Point(0, 0);
			this.treeSplitter.Name = AppCore.StringLookup.GetString(34766);
			// 
			// treeSplitter.Panel1
			// 
			this.treeSplitter.Panel1.Controls.Add(this.filterPanel);
			this.treeSplitter.Panel1.Controls.Add(this.dataGrid);
			// 
			// treeSplitter.Panel2
			// 
			this.treeSplitter.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.treeSplitter.Panel2.Controls.Add(this.navigationToolStrip);
			this.treeSplitter.Panel2.Controls.Add(this.detailsGroupBox);
			this.treeSplitter.Panel2.Controls.Add(this.detailsPanel);
			this.treeSplitter.Size = new System.Drawing.Size(1058, 587);
			this.treeSplitter.SplitterDistance = 566;
			this.treeSplitter.TabIndex = 0;
			// 
			// filterPanel
			// 
			this.filterPanel.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.filterPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.filterPanel.Controls.Add(this.filterToolStrip);
			this.filterPanel.Location = new System.Drawing.Point(2, 4);
			this.filterPanel.Name = AppCore.StringLookup.GetString(34800);
			this.filterPanel.Size = new System.Drawing.Size(557, 40);
			this.filterPanel.TabIndex = 39;
			// 
			// filterToolStrip
			// 
			this.filterToolStrip.BackColor = System.Drawing.Color.White;
			this.filterToolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.filterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.searchBox,
				this.searchButton,
				this.filterSeparator,
				this.filterComboBox});
			this.filterToolStrip.Location = new System.Drawing.Point(4, 8);
			this.filterToolStrip.Name = AppCore.StringLookup.GetString(34816);
			this.filterToolStrip.Size = new System.Drawing.Size(531, 25);
			this.filterToolStrip.TabIndex = 0;
			this.filterToolStrip.Text = AppCore.StringLookup.GetString(34816);
			// 
			// searchBox
			// 
			this.searchBox.Name = AppCore.StringLookup.GetString(34840);
			this.searchBox.Size = new System.Drawing.Size(365, 25);
			this.searchBox.TextChanged += new System.EventHandler(this.FilterMessages);
			// 
			// searchButton
			// 
			this.searchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(34878))));
			this.searchButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.searchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.searchButton.Name = AppCore.StringLookup.GetString(34926);
			this.searchButton.Size = new System.Drawing.Size(23, 22);
			this.searchButton.Text = AppCore.StringLookup.GetString(34926);
			this.searchButton.Click += new System.EventHandler(this.OnSearchClick);
			// 
			// filterSeparator
			// 
			this.filterSeparator.Name = AppCore.StringLookup.GetString(34962);
			this.filterSeparator.Size = new System.Drawing.Size(6, 25);
			// 
			// filterComboBox
			// 
			this.filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.filterComboBox.Items.AddRange(new object[] {
				AppCore.StringLookup.GetString(25650)});
			this.filterComboBox.Name = AppCore.StringLookup.GetString(35006);
			this.filterComboBox.Size = new System.Drawing.Size(121, 25);
			// 
			// dataGrid
			// 
			this.dataGrid.AllowUserToAddRows = false;
			this.dataGrid.AllowUserToDeleteRows = false;
			this.dataGrid.AllowUserToResizeRows = false;
			this.dataGrid.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
			this.dataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.toColumn,
				this.fromColumn,
				this.subjectColumn});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font(AppCore.StringLookup.GetString(3222), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGrid.DefaultCellStyle = dataGridViewCellStyle1;
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dataGrid.GridColor = System.Drawing.SystemColors.ActiveCaption;
			this.dataGrid.Location = new System.Drawing.Point(0, 48);
			this.dataGrid.MultiSelect = false;
			this.dataGrid.Name = AppCore.StringLookup.GetString(35046);
			this.dataGrid.ReadOnly = true;
			this.dataGrid.RowHeadersVisible = false;
			this.dataGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
			this.dataGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGrid.Size = new System.Drawing.Size(564, 537);
			this.dataGrid.TabIndex = 38;
			this.dataGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEnter);
			this.dataGrid.Sorted += new System.EventHandler(this.OnGridSorted);
			// 
			// toColumn
			// 
			this.toColumn.HeaderText = AppCore.StringLookup.GetString(31286);
			this.toColumn.Name = AppCore.StringLookup.GetString(31286);
			this.toColumn.ReadOnly = true;
			this.toColumn.Width = 150;
			// 
			// fromColumn
			// 
			this.fromColumn.HeaderText = AppCore.StringLookup.GetString(31294);
			this.fromColumn.Name = AppCore.StringLookup.GetString(31294);
			this.fromColumn.ReadOnly = true;
			this.fromColumn.Width = 150;
			// 
			// subjectColumn
			// 
			this.subjectColumn.HeaderText = AppCore.StringLookup.GetString(31230);
			this.subjectColumn.Name = AppCore.StringLookup.GetString(31230);
			this.subjectColumn.ReadOnly = true;
			this.subjectColumn.Width = 260;
			// 
			// navigationToolStrip
			// 
			this.navigationToolStrip.BackColor = System.Drawing.Color.Transparent;
			this.navigationToolStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(35076))));
			this.navigationToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.navigationToolStrip.ImageScalingSize = new System.Drawing.Size(26, 28);
			this.navigationToolStrip.ImeMode = System.Windows.Forms.ImeMode.On;
			this.navigationToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.bodyButton,
				this.headerButton,
				this.attachmentsButton,
				this.additionalButton});
			this.navigationToolStrip.Location = new System.Drawing.Point(0, 550);
			this.navigationToolStrip.Name = AppCore.StringLookup.GetString(35132);
			this.navigationToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.navigationToolStrip.Size = new System.Drawing.Size(486, 35);
			this.navigationToolStrip.TabIndex = 47;
			this.navigationToolStrip.Text = AppCore.StringLookup.GetString(35156);
			// 
			// bodyButton
			// 
			this.bodyButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(35182))));
			this.bodyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bodyButton.Name = AppCore.StringLookup.GetString(35226);
			this.bodyButton.Size = new System.Drawing.Size(105, 32);
			this.bodyButton.Text = AppCore.StringLookup.GetString(35156);
			this.bodyButton.Click += new System.EventHandler(this.OnBodyClick);
			// 
			// headerButton
			// 
			this.headerButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(35258))));
			this.headerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.headerButton.Name = AppCore.StringLookup.GetString(35296);
			this.headerButton.Size = new System.Drawing.Size(80, 32);
			this.headerButton.Text = AppCore.StringLookup.GetString(35322);
			this.headerButton.Click += new System.EventHandler(this.OnHeaderClick);
			// 
			// attachmentsButton
			// 
			this.attachmentsButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(35340))));
			this.attachmentsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.attachmentsButton.Name = AppCore.StringLookup.GetString(35386);
			this.attachmentsButton.Size = new System.Drawing.Size(105, 32);
			this.attachmentsButton.Text = AppCore.StringLookup.GetString(35420);
			this.attachmentsButton.Click += new System.EventHandler(this.OnAttachmentsClick);
			// 
			// additionalButton
			// 
			this.additionalButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(35446))));
			this.additionalButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.additionalButton.Name = AppCore.StringLookup.GetString(35512);
			this.additionalButton.Size = new System.Drawing.Size(158, 32);
			this.additionalButton.Text = AppCore.StringLookup.GetString(35566);
			this.additionalButton.Click += new System.EventHandler(this.OnAdditionalClick);
			// 
			// detailsGroupBox
			// 
			this.detailsGroupBox.Controls.Add(this.actionsGroupBox);
			this.detailsGroupBox.Controls.Add(this.browser);
			this.detailsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.detailsGroupBox.Location = new System.Drawing.Point(0, 117);
			this.detailsGroupBox.Name = AppCore.StringLookup.GetString(35614);
			this.detailsGroupBox.Size = new System.Drawing.Size(486, 468);
			this.detailsGroupBox.TabIndex = 46;
			this.detailsGroupBox.TabStop = false;
			// 
			// actionsGroupBox
			// 
			this.actionsGroupBox.BackColor = System.Drawing.Color.White;
			this.actionsGroupBox.Controls.Add(this.saveAttachmentButton);
			this.actionsGroupBox.Controls.Add(this.attachmentsList);
			this.actionsGroupBox.Location = new System.Drawing.Point(7, 25);
			this.actionsGroupBox.Name = AppCore.StringLookup.GetString(35638);
			this.actionsGroupBox.Size = new System.Drawing.Size(453, 381);
			this.actionsGroupBox.TabIndex = 3;
			this.actionsGroupBox.TabStop = false;
			this.actionsGroupBox.Text = AppCore.StringLookup.GetString(35420);
			this.actionsGroupBox.Visible = false;
			// 
			// saveAttachmentButton
			// 
			this.saveAttachmentButton.Location = new System.Drawing.Point(275, 341);
			this.saveAttachmentButton.Name = AppCore.StringLookup.GetString(35668);
			this.saveAttachmentButton.Size = new System.Drawing.Size(168, 35);
			this.saveAttachmentButton.TabIndex = 3;
			this.saveAttachmentButton.Text = AppCore.StringLookup.GetString(35706);
			this.saveAttachmentButton.UseVisualStyleBackColor = true;
			this.saveAttachmentButton.Click += new System.EventHandler(this.OnSaveAttachmentClick);
			// 
			// attachmentsList
			// 
			this.attachmentsList.FormattingEnabled = true;
			this.attachmentsList.Location = new System.Drawing.Point(14, 19);
			this.attachmentsList.Name = AppCore.StringLookup.GetString(35740);
			this.attachmentsList.Size = new System.Drawing.Size(429, 316);
			this.attachmentsList.TabIndex = 2;
			// 
			// browser
			// 
			this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.browser.Location = new System.Drawing.Point(3, 16);
			this.browser.MinimumSize = new System.Drawing.Size(20, 20);
			this.browser.Name = AppCore.StringLookup.GetString(35770);
			this.browser.ScriptErrorsSuppressed = true;
			this.browser.Size = new System.Drawing.Size(480, 449);
			this.browser.TabIndex = 2;
			// 
			// detailsPanel
			// 
			this.detailsPanel.Controls.Add(this.firstDetailLabel);
			this.detailsPanel.Controls.Add(this.secondDetailLabel);
			this.detailsPanel.Controls.Add(this.logoPictureBox);
			this.detailsPanel.Controls.Add(this.fourthDetailLabel);
			this.detailsPanel.Controls.Add(this.thirdDetailLabel);
			this.detailsPanel.Controls.Add(this.attachmentIcon);
			this.detailsPanel.Controls.Add(this.attachmentsLabel);
			this.detailsPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.detailsPanel.Location = new System.Drawing.Point(0, 0);
			this.detailsPanel.Name = AppCore.StringLookup.GetString(35796);
			this.detailsPanel.Size = new System.Drawing.Size(486, 117);
			this.detailsPanel.TabIndex = 45;
			// 
			// firstDetailLabel
			// 
			this.firstDetailLabel.AutoSize = true;
			this.firstDetailLabel.Font = new System.Drawing.Font(AppCore.StringLookup.GetString(28212), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.firstDetailLabel.Location = new System.Drawing.Point(116, 89);
			this.firstDetailLabel.Name = AppCore.StringLookup.GetString(35818);
			this.firstDetailLabel.Size = new System.Drawing.Size(0, 15);
			this.firstDetailLabel.TabIndex = 43;
			// 
			// secondDetailLabel
			// 
			this.secondDetailLabel.AutoSize = true;
			this.secondDetailLabel.Font = new System.Drawing.Font(AppCore.StringLookup.GetString(28212), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.secondDetailLabel.Location = new System.Drawing.Point(114, 36);
			this.secondDetailLabel.Name = AppCore.StringLookup.GetString(14776);
			this.secondDetailLabel.Size = new System.Drawing.Size(0, 15);
			this.secondDetailLabel.TabIndex = 44;
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(35832))));
			this.logoPictureBox.Location = new System.Drawing.Point(12, 23);
			this.logoPictureBox.Name = AppCore.StringLookup.GetString(35866);
			this.logoPictureBox.Size = new System.Drawing.Size(55, 66);
			this.logoPictureBox.TabIndex = 3;
			this.logoPictureBox.TabStop = false;
			// 
			// fourthDetailLabel
			// 
			this.fourthDetailLabel.AutoSize = true;
			this.fourthDetailLabel.Font = new System.Drawing.Font(AppCore.StringLookup.GetString(28212), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fourthDetailLabel.Location = new System.Drawing.Point(114, 10);
			this.fourthDetailLabel.Name = AppCore.StringLookup.GetString(35888);
			this.fourthDetailLabel.Size = new System.Drawing.Size(0, 15);
			this.fourthDetailLabel.TabIndex = 4;
			// 
			// thirdDetailLabel
			// 
			this.thirdDetailLabel.AutoSize = true;
			this.thirdDetailLabel.Font = new System.Drawing.Font(AppCore.StringLookup.GetString(28212), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.thirdDetailLabel.Location = new System.Drawing.Point(114, 62);
			this.thirdDetailLabel.Name = AppCore.StringLookup.GetString(35906);
			this.thirdDetailLabel.Size = new System.Drawing.Size(0, 15);
			this.thirdDetailLabel.TabIndex = 5;
			// 
			// attachmentIcon
			// 
			this.attachmentIcon.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(35930))));
			this.attachmentIcon.Location = new System.Drawing.Point(360, 14);
			this.attachmentIcon.Name = AppCore.StringLookup.GetString(35972);
			this.attachmentIcon.Size = new System.Drawing.Size(24, 32);
			this.attachmentIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.attachmentIcon.TabIndex = 6;
			this.attachmentIcon.TabStop = false;
			// 
			// attachmentsLabel
			// 
			this.attachmentsLabel.AutoSize = true;
			this.attachmentsLabel.Font = new System.Drawing.Font(AppCore.StringLookup.GetString(28212), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.attachmentsLabel.ForeColor = System.Drawing.Color.MediumBlue;
			this.attachmentsLabel.Location = new System.Drawing.Point(389, 21);
			this.attachmentsLabel.Name = AppCore.StringLookup.GetString(36002);
			this.attachmentsLabel.Size = new System.Drawing.Size(76, 15);
			this.attachmentsLabel.TabIndex = 7;
			this.attachmentsLabel.Text = AppCore.StringLookup.GetString(35420);
			// 
			// folderContextMenu
			// 
			this.folderContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.exportHtmlMenuItem,
				this.exportMhtmlMenuItem});
			this.folderContextMenu.Name = AppCore.StringLookup.GetString(36032);
			this.folderContextMenu.Size = new System.Drawing.Size(154, 48);
			// 
			// exportHtmlMenuItem
			// 
			this.exportHtmlMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(36070))));
			this.exportHtmlMenuItem.Name = AppCore.StringLookup.GetString(36116);
			this.exportHtmlMenuItem.Size = new System.Drawing.Size(153, 22);
			this.exportHtmlMenuItem.Text = AppCore.StringLookup.GetString(36150);
			this.exportHtmlMenuItem.Click += new System.EventHandler(this.OnExportMessageClick);
			// 
			// exportMhtmlMenuItem
			// 
			this.exportMhtmlMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(36178))));
			this.exportMhtmlMenuItem.Name = AppCore.StringLookup.GetString(36212);
			this.exportMhtmlMenuItem.Size = new System.Drawing.Size(153, 22);
			this.exportMhtmlMenuItem.Text = AppCore.StringLookup.GetString(36234);
			this.exportMhtmlMenuItem.Click += new System.EventHandler(this.ExportMessageAsMhtml);
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = AppCore.StringLookup.GetString(21518);
			this.openFileDialog.Filter = AppCore.StringLookup.GetString(26844);
			// 
			// bottomPanel
			// 
			this.bottomPanel.BackColor = System.Drawing.SystemColors.Control;
			this.bottomPanel.Controls.Add(this.pathLabel);
			this.bottomPanel.Controls.Add(this.statusToolStrip);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 648);
			this.bottomPanel.Name = AppCore.StringLookup.GetString(36264);
			this.bottomPanel.Size = new System.Drawing.Size(1337, 33);
			this.bottomPanel.TabIndex = 9;
			// 
			// pathLabel
			// 
			this.pathLabel.AutoSize = true;
			this.pathLabel.Location = new System.Drawing.Point(651, 47);
			this.pathLabel.Name = AppCore.StringLookup.GetString(26410);
			this.pathLabel.Size = new System.Drawing.Size(35, 13);
			this.pathLabel.TabIndex = 6;
			this.pathLabel.Text = AppCore.StringLookup.GetString(26410);
			// 
			// statusToolStrip
			// 
			this.statusToolStrip.BackColor = System.Drawing.SystemColors.ControlLight;
			this.statusToolStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(36280))));
			this.statusToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.statusToolStrip.ImageScalingSize = new System.Drawing.Size(26, 28);
			this.statusToolStrip.ImeMode = System.Windows.Forms.ImeMode.On;
			this.statusToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mailButton,
				this.sixthSeparator,
				this.contactsButton,
				this.eighthSeparator,
				this.tasksButton,
				this.ninthSeparator,
				this.inboxButton,
				this.tenthSeparator,
				this.calendarButton});
			this.statusToolStrip.Location = new System.Drawing.Point(0, -2);
			this.statusToolStrip.Name = AppCore.StringLookup.GetString(36332);
			this.statusToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.statusToolStrip.Size = new System.Drawing.Size(1337, 35);
			this.statusToolStrip.TabIndex = 5;
			this.statusToolStrip.Text = AppCore.StringLookup.GetString(25250);
			this.statusToolStrip.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
			this.statusToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnToolItemClicked);
			// 
			// mailButton
			// 
			this.mailButton.Font = new System.Drawing.Font(AppCore.StringLookup.GetString(36352), 9F);
			this.mailButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(36372))));
			this.mailButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mailButton.Name = AppCore.StringLookup.GetString(36406);
			this.mailButton.Size = new System.Drawing.Size(65, 32);
			this.mailButton.Text = AppCore.StringLookup.GetString(36428);
			this.mailButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.mailButton.Click += new System.EventHandler(this.OnMailClick);
			// 
			// sixthSeparator
			// 
			this.sixthSeparator.Name = AppCore.StringLookup.GetString(36442);
			this.sixthSeparator.Size = new System.Drawing.Size(6, 35);
			this.sixthSeparator.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
			// 
			// contactsButton
			// 
			this.contactsButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(36484))));
			this.contactsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.contactsButton.Name = AppCore.StringLookup.GetString(36524);
			this.contactsButton.Size = new System.Drawing.Size(84, 32);
			this.contactsButton.Text = AppCore.StringLookup.GetString(25614);
			this.contactsButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.contactsButton.Click += new System.EventHandler(this.OnContactsClick);
			// 
			// eighthSeparator
			// 
			this.eighthSeparator.Name = AppCore.StringLookup.GetString(36552);
			this.eighthSeparator.Size = new System.Drawing.Size(6, 35);
			this.eighthSeparator.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
			// 
			// tasksButton
			// 
			this.tasksButton.DoubleClickEnabled = true;
			this.tasksButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(36594))));
			this.tasksButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tasksButton.Name = AppCore.StringLookup.GetString(36628);
			this.tasksButton.Size = new System.Drawing.Size(65, 32);
			this.tasksButton.Text = AppCore.StringLookup.GetString(25250);
			this.tasksButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.tasksButton.ToolTipText = AppCore.StringLookup.GetString(25250);
			this.tasksButton.Click += new System.EventHandler(this.OnTasksClick);
			// 
			// ninthSeparator
			// 
			this.ninthSeparator.Name = AppCore.StringLookup.GetString(36650);
			this.ninthSeparator.Size = new System.Drawing.Size(6, 35);
			this.ninthSeparator.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
			// 
			// inboxButton
			// 
			this.inboxButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(36692))));
			this.inboxButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.inboxButton.Name = AppCore.StringLookup.GetString(36732);
			this.inboxButton.Size = new System.Drawing.Size(75, 32);
			this.inboxButton.Text = AppCore.StringLookup.GetString(25312);
			this.inboxButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.inboxButton.ToolTipText = AppCore.StringLookup.GetString(36760);
			this.inboxButton.Click += new System.EventHandler(this.OnInboxClick);
			// 
			// tenthSeparator
			// 
			this.tenthSeparator.Name = AppCore.StringLookup.GetString(36780);
			this.tenthSeparator.Size = new System.Drawing.Size(6, 35);
			this.tenthSeparator.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
			// 
			// calendarButton
			// 
			this.calendarButton.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(36824))));
			this.calendarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.calendarButton.Name = AppCore.StringLookup.GetString(36864);
			this.calendarButton.Size = new System.Drawing.Size(87, 32);
			this.calendarButton.Text = AppCore.StringLookup.GetString(36892);
			this.calendarButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.calendarButton.ToolTipText = AppCore.StringLookup.GetString(22198);
			this.calendarButton.Click += new System.EventHandler(this.OnCalendarClick);
			// 
			// browseTimer
			// 
			this.browseTimer.Enabled = true;
			this.browseTimer.Tick += new System.EventHandler(this.OnBrowseTimerTick);
			// 
			// openTimer
			// 
			this.openTimer.Tick += new System.EventHandler(this.OnOpenTimerTick);
			// 
			// saveDialog
			// 
			this.saveDialog.Filter = AppCore.StringLookup.GetString(36914);
			// 
			// htmlExportDialog
			// 
			this.htmlExportDialog.Filter = AppCore.StringLookup.GetString(36976);
			// 
			// mhtmlExportDialog
			// 
			this.mhtmlExportDialog.Filter = AppCore.StringLookup.GetString(37080);
			// 
			// alternateContextMenu
			// 
			this.alternateContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.saveMessageMenuItem});
			this.alternateContextMenu.Name = AppCore.StringLookup.GetString(36032);
			this.alternateContextMenu.Size = new System.Drawing.Size(133, 26);
			// 
			// saveMessageMenuItem
			// 
			this.saveMessageMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(AppCore.StringLookup.GetString(37154))));
			this.saveMessageMenuItem.Name = AppCore.StringLookup.GetString(37184);
			this.saveMessageMenuItem.Size = new System.Drawing.Size(132, 22);
			this.saveMessageMenuItem.Text = AppCore.StringLookup.GetString(37202);
			this.saveMessageMenuItem.Click += new System.EventHandler(this.OnSaveMessageClick);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1337, 681);
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.mainToolStrip);
			this.Controls.Add(this.menuStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(AppCore.StringLookup.GetString(5912))));
			this.MaximizeBox = false;
			this.Name = AppCore.StringLookup.GetString(37228);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = AppCore.StringLookup.GetString(37248);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExitOnFormClosing);
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.topPanel.ResumeLayout(false);
			this.mainSplitter.Panel1.ResumeLayout(false);
			this.mainSplitter.Panel2.ResumeLayout(false);
			this.mainSplitter.ResumeLayout(false);
			this.treeSplitter.Panel1.ResumeLayout(false);
			this.treeSplitter.Panel2.ResumeLayout(false);
			this.treeSplitter.Panel2.PerformLayout();
			this.treeSplitter.ResumeLayout(false);
			this.filterPanel.ResumeLayout(false);
			this.filterPanel.PerformLayout();
			this.filterToolStrip.ResumeLayout(false);
			this.filterToolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.navigationToolStrip.ResumeLayout(false);
			this.navigationToolStrip.PerformLayout();
			this.detailsGroupBox.ResumeLayout(false);
			this.actionsGroupBox.ResumeLayout(false);
			this.detailsPanel.ResumeLayout(false);
			this.detailsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.attachmentIcon)).EndInit();
			this.folderContextMenu.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.bottomPanel.PerformLayout();
			this.statusToolStrip.ResumeLayout(false);
			this.statusToolStrip.PerformLayout();
			this.alternateContextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}

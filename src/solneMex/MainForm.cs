/*
 * Opens an Outlook personal storage file with Aspose.Email, shows its folders as a tree with item
 * counts, and fills a grid with the selected folder's items on a background thread. OpenStorage
 * opens the file and hands the root folder to MakeTreeViewMenu, which recurses through subfolders
 * and calls AddNode for each one; AddNode picks an icon and updates the status buttons from
 * substrings of the folder's label. Selecting a tree node stops any running worker and calls
 * LoadFolderContents. That method turns the node's path back into a FolderInfo, picks a grid
 * layout and starts a FolderLoader thread. These steps share loadedStorage, folderRecords,
 * mailFolderPaths, totalItemCount and itemCount, and ResetState clears them before the next
 * archive.
 */
using Aspose.Email;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace solneMex
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// The shared lists are created here so that every method that later clears or adds to them
		/// can assume they exist.
		/// </summary>
		public MainForm()
		{
			this.convertedMessages = new List<Aspose.Email.Mail.MailMessage>();
			this.folderRecords = new List<FolderInfoClass>();
			this.mailFolderPaths = new ArrayList();
			this.recentPaths = new List<string>();
			InitializeComponent();
		}

		/// <summary>
		/// The first read only throws if the file is missing, which ends in the empty catch. The
		/// second read is XORed with key 94 and handed to Aspose as a stream. Any failure silently
		/// leaves the library without a license.
		/// </summary>
		private void LoadLicense()
		{
			try
			{
				File.ReadAllBytes(AppCore.StringLookup.GetString(29268));
				Aspose.Email.License license = new Aspose.Email.License();
				license.SetLicense((Stream)new MemoryStream(this.EncryptDecryptLicense(File.ReadAllBytes(AppCore.StringLookup.GetString(29268)), 94)));
			}
			catch
			{
			}
		}

		/// <summary>
		/// XORs each byte with the key, so the same call both encodes and decodes: 0 ^ 94 = 94 and
		/// 94 ^ 94 = 0. A key outside 0..255 can push a result out of byte range, and
		/// Convert.ToByte then throws; that failure, or a null array, returns null, and
		/// LoadLicense's MemoryStream constructor then throws on it.
		/// </summary>
		public byte[] EncryptDecryptLicense(byte[] licBytes, int key)
		{
			try
			{
				byte[] array = new byte[licBytes.Length];
				for (int i = 0; i < licBytes.Length; i++)
				{
					array[i] = Convert.ToByte(licBytes[i] ^ key);
				}
				return array;
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Path of the storage file that LoadFolderContents reopens whenever loadedStorage is null.
		/// </summary>
		public string GPSTName
		{
			get
			{
				return this.storageName;
			}
			set
			{
				this.storageName = value;
			}
		}

		/// <summary>
		/// Fallback path, used by LoadFolderContents only when GPSTName is exactly the empty
		/// string.
		/// </summary>
		public string OldGPSTName
		{
			get
			{
				return this.oldStorageName;
			}
			set
			{
				this.oldStorageName = value;
			}
		}

		/// <summary>
		/// Returns at once when the looked-up flag is set. Otherwise it applies the license, sets
		/// the detail labels and prepares the grid.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs args)
		{
			if (AppCore.StringLookup.GetFlag(328))
			{
				return;
			}
			try
			{
				this.LoadLicense();
				this.fourthDetailLabel.Text = string.Empty;
				this.firstDetailLabel.Text = AppCore.StringLookup.GetString(29292);
				this.secondDetailLabel.Text = AppCore.StringLookup.GetString(29306);
				this.thirdDetailLabel.Text = AppCore.StringLookup.GetString(29342);
				this.filterComboBox.SelectedIndex = 0;
				// i runs from 0 to 25 inclusive, so the grid starts with 26 blank rows.
				for (int i = 0; i <= 25; i++)
				{
					this.dataGrid.Rows.Add();
				}
				this.dataGrid.Rows[0].Selected = false;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Unlike the other guarded methods, this handler does its work only when its flag is set.
		/// </summary>
		private void ResetState(object sender, EventArgs args)
		{
			if (AppCore.StringLookup.GetFlag(332))
			{
				try
				{
					// Clears all per-archive state before the next open. Every step has its own
					// catch block, so one failed step does not stop the later ones, and the browse
					// timer is always re-enabled at the end.
					this.itemCount = -2;
					this.totalItemCount = 0;
					this.folderRecords.Clear();
					this.mailFolderPaths.Clear();
					try
					{
						// On the first reset workerThread is still null; the exception is
						// swallowed and the steps below still run.
						this.workerThread.Abort();
					}
					catch
					{
					}
					try
					{
						// Dispose comes before the null assignment, so the next LoadFolderContents
						// reopens the file from GPSTName.
						this.loadedStorage.Dispose();
					}
					catch
					{
					}
					try
					{
						this.loadedStorage = null;
					}
					catch
					{
					}
					try
					{
						this.isLoading = false;
						this.browseTimer.Enabled = true;
					}
					catch
					{
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Any previous storage is disposed first; on the first open it is null, and that throw is
		/// swallowed. The tree is rebuilt under one root node whose key and text are the same
		/// looked-up string. Errors whose lowercase message contains a looked-up substring get a
		/// fixed message; others show the raw message.
		/// </summary>
		private void OpenStorage(string path)
		{
			if (AppCore.StringLookup.GetFlag(336))
			{
				return;
			}
			try
			{
				try
				{
					this.loadedStorage.Dispose();
				}
				catch
				{
				}
				this.loadedStorage = PersonalStorage.FromFile(path);
				this.loadedStorage2 = this.loadedStorage;
				this.currentFolderName = this.loadedStorage.RootFolder.DisplayName;
				this.folderTree.Nodes.Clear();
				this.folderTree.Nodes.Add(AppCore.StringLookup.GetString(22098), AppCore.StringLookup.GetString(22098));
				// Passes 0 for nodepos, but MakeTreeViewMenu recomputes it, so the root folder
				// goes under the only node just added.
				this.MakeTreeViewMenu(this.loadedStorage.RootFolder, this.loadedStorage, this.folderTree.Nodes, 0);
				this.folderTree.ExpandAll();
				this.folderTree.SelectedNode = this.folderTree.Nodes[0];
				this.folderTree.Focus();
				this.folderTree.Nodes[0].Checked = true;
			}
			catch (Exception ex)
			{
				if (ex.Message.ToLower().Contains(AppCore.StringLookup.GetString(29366)))
				{
					MessageBox.Show(AppCore.StringLookup.GetString(29428));
				}
				else
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// The counting loop below ignores the nodepos argument. It indexes the collection until
		/// indexing throws, then uses the last valid index. With one node, node[0] succeeds,
		/// node[1] throws, and nodepos becomes 0. An empty collection gives -1, so the AddNode call
		/// and the recursion both fail inside their catches. A collection of 5000 or more nodes
		/// never throws, and the passed nodepos is kept.
		/// </summary>
		public void MakeTreeViewMenu(FolderInfo folderInfo, PersonalStorage pst, TreeNodeCollection node, int nodepos)
		{
			if (AppCore.StringLookup.GetFlag(340))
			{
				return;
			}
			int i = 0;
			while (i < 5000)
			{
				try
				{
					object obj = node[i].Text;
					i++;
				}
				catch
				{
					nodepos = i - 1;
					i = 50000;
				}
			}
			try
			{
				// Builds parentPath from every segment of the full path except the last. For
				// example, "\Top\Inbox" splits into "", "Top" and "Inbox"; "" and "Top" are each
				// followed by the looked-up separator.
				string[] array = folderInfo.RetrieveFullPath().Split(new char[]
				{
					'\\'
				});
				StringBuilder stringBuilder = new StringBuilder();
				for (int j = 0; j < array.Length - 1; j++)
				{
					stringBuilder.Append(array[j].Trim());
					stringBuilder.Append(AppCore.StringLookup.GetString(232));
				}
				this.parentPath = stringBuilder.ToString();
			}
			catch
			{
			}
			// Tries the full path first, then parentPath plus the display name, then the display
			// name alone.
			string folderpath = string.Empty;
			try
			{
				folderpath = folderInfo.RetrieveFullPath();
			}
			catch
			{
				try
				{
					folderpath = this.parentPath + folderInfo.DisplayName;
				}
				catch
				{
					try
					{
						folderpath = folderInfo.DisplayName;
					}
					catch
					{
					}
				}
			}
			try
			{
				// The label is the display name, a looked-up separator, the item count and a
				// looked-up suffix. The key is folderpath. The node goes under the last node of
				// the collection.
				this.AddNode(folderpath, node[nodepos].Nodes, folderInfo.DisplayName + AppCore.StringLookup.GetString(160) + folderInfo.ContentCount.ToString() + AppCore.StringLookup.GetString(166), folderInfo, folderInfo.ContentCount);
			}
			catch
			{
			}
			// Each subfolder gets the same child collection. Its last node is the folder just
			// added, so every subfolder nests under it. Later siblings also see that same last
			// node and land beside the first one.
			if (folderInfo.HasSubFolders)
			{
				try
				{
					this.currentFolderName = folderInfo.DisplayName;
					if (this.currentFolderName == AppCore.StringLookup.GetString(22128))
					{
						this.currentFolderName = string.Empty;
					}
					foreach (FolderInfo subFolder in folderInfo.GetSubFolders())
					{
						try
						{
							this.MakeTreeViewMenu(subFolder, pst, node[nodepos].Nodes, nodepos);
						}
						catch
						{
						}
					}
				}
				catch
				{
				}
			}
			else
			{
				this.currentFolderName = string.Empty;
			}
		}

		/// <summary>
		/// Labels of zero length are skipped. Otherwise the lowercased, trimmed label is tested
		/// against six looked-up substrings in a fixed order, and only the first match applies. The
		/// full label is tested, count suffix included. Every added label and its full path are
		/// also kept in folderRecords.
		/// </summary>
		public void AddNode(string ParentFolder, TreeNodeCollection nodes, string value, FolderInfo folderInfo, int count)
		{
			if (AppCore.StringLookup.GetFlag(344))
			{
				return;
			}
			try
			{
				if (value.Length > 0)
				{
					nodes.Add(ParentFolder, value);
					// A match sets icon 1 and stores the folder's full path and count on
					// contactsButton.
					if (value.ToLower().Trim().Contains(AppCore.StringLookup.GetString(22178)))
					{
						nodes[nodes.Count - 1].ImageIndex = 1;
						this.contactsButton.Tag = folderInfo.RetrieveFullPath();
						this.contactsButton.Text = AppCore.StringLookup.GetString(29608) + count.ToString() + AppCore.StringLookup.GetString(166);
						this.loadedStorage.GetFolderById(this.contactsButton.Tag.ToString());
						this.loadedStorage.RootFolder.GetSubFolder(this.contactsButton.Tag.ToString());
					}
					else
					{
						if (value.ToLower().Trim().Contains(AppCore.StringLookup.GetString(22198)))
						{
							nodes[nodes.Count - 1].ImageIndex = 2;
							this.calendarButton.Tag = folderInfo.RetrieveFullPath();
							this.calendarButton.Text = AppCore.StringLookup.GetString(29632) + count.ToString() + AppCore.StringLookup.GetString(166);
						}
						else
						{
							if (value.ToLower().Trim().Contains(AppCore.StringLookup.GetString(22218)))
							{
								nodes[nodes.Count - 1].ImageIndex = 3;
								this.tasksButton.Tag = folderInfo.RetrieveFullPath();
								this.tasksButton.Text = AppCore.StringLookup.GetString(29656) + count.ToString() + AppCore.StringLookup.GetString(166);
							}
							else
							{
								if (value.ToLower().Trim().Contains(AppCore.StringLookup.GetString(22232)))
								{
									nodes[nodes.Count - 1].ImageIndex = 4;
									this.inboxButton.Tag = folderInfo.RetrieveFullPath();
									this.inboxButton.Text = AppCore.StringLookup.GetString(29674) + count.ToString() + AppCore.StringLookup.GetString(166);
								}
								else
								{
									// The fifth and sixth matches only choose an icon, with no
									// button update.
									if (value.ToLower().Trim().Contains(AppCore.StringLookup.GetString(22250)))
									{
										nodes[nodes.Count - 1].ImageIndex = 5;
									}
									else
									{
										if (value.ToLower().Trim().Contains(AppCore.StringLookup.GetString(22264)))
										{
											nodes[nodes.Count - 1].ImageIndex = 6;
										}
										else
										{
											// Folders that match none of the tests count as mail.
											// totalItemCount keeps growing across calls until
											// ResetState zeroes it: folders holding 10 and 5 items
											// show 15 on mailButton.
											nodes[nodes.Count - 1].ImageIndex = 0;
											this.mailFolderPaths.Add(folderInfo.RetrieveFullPath());
											this.totalItemCount += count;
											this.mailButton.Text = AppCore.StringLookup.GetString(29698) + this.totalItemCount.ToString() + AppCore.StringLookup.GetString(166);
										}
									}
								}
							}
						}
					}
					this.folderRecords.Add(new FolderInfoClass
					{
						FolderName = value,
						Parent = folderInfo.RetrieveFullPath()
					});
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// All three cleanup steps share one try. If Abort throws, for example before any worker
		/// exists, ResetState and the Clear call are skipped.
		/// </summary>
		private void OnFolderTreeSelect(object sender, TreeViewEventArgs args)
		{
			try
			{
				try
				{
					this.workerThread.Abort();
					this.ResetState();
					this.convertedMessages.Clear();
				}
				catch
				{
				}
				this.itemCount = -2;
				// An empty path makes LoadFolderContents use the selected node's tree path.
				this.LoadFolderContents(string.Empty);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reopens the file when no storage is loaded, then strips two looked-up strings from the
		/// node path, one of them the root node's text. An explicit folderPath has two more strings
		/// stripped. The rest is split on backslashes into folder names.
		/// </summary>
		private void LoadFolderContents(string folderPath)
		{
			if (AppCore.StringLookup.GetFlag(348))
			{
				return;
			}
			try
			{
				MainForm.FolderLoader loader = new MainForm.FolderLoader();
				loader.owner = this;
				if (this.loadedStorage == null)
				{
					if (this.GPSTName == string.Empty && this.OldGPSTName != string.Empty)
					{
						this.GPSTName = this.OldGPSTName;
					}
					this.loadedStorage = PersonalStorage.FromFile(this.GPSTName);
					this.loadedStorage2 = this.loadedStorage;
				}
				string nodePath = folderPath;
				if (nodePath == string.Empty)
				{
					nodePath = this.folderTree.SelectedNode.FullPath;
				}
				string treePath = nodePath.Replace(AppCore.StringLookup.GetString(29716), string.Empty).Replace(AppCore.StringLookup.GetString(22098), string.Empty);
				if (folderPath != string.Empty)
				{
					treePath = treePath.Replace(AppCore.StringLookup.GetString(29748), string.Empty).Replace(AppCore.StringLookup.GetString(29802), string.Empty);
				}
				string[] segments = treePath.Split(new char[]
				{
					'\\'
				});
				loader.arrFolders = new ArrayList();
				for (int i = 0; i < segments.Length; i++)
				{
					string segment = segments[i];
					if (segment.Trim() != string.Empty)
					{
						string folderName;
						// Cuts each segment at the last occurrence of the separator AddNode put
						// before the count. A label of the form name, separator, 12, suffix gives
						// back just the name.
						if (segment.Contains(AppCore.StringLookup.GetString(160)))
						{
							folderName = segment.Substring(0, segment.LastIndexOf(AppCore.StringLookup.GetString(160)));
						}
						else
						{
							folderName = segment.Trim();
						}
						// The root folder's own name is dropped, because the walk below starts at
						// the root.
						if (folderName != this.loadedStorage.RootFolder.DisplayName)
						{
							loader.arrFolders.Add(folderName);
						}
					}
				}
				// Walks down one GetSubFolder call per name. If a call fails, it retries that name
				// directly under the root, and after that it reopens the file and tries again.
				FolderInfo folderInfo = this.loadedStorage.RootFolder;
				foreach (object obj in loader.arrFolders)
				{
					try
					{
						folderInfo = folderInfo.GetSubFolder(obj.ToString());
					}
					catch
					{
						try
						{
							folderInfo = null;
							folderInfo = new FolderInfo();
							folderInfo = this.loadedStorage.RootFolder;
							folderInfo = folderInfo.GetSubFolder(obj.ToString());
						}
						catch
						{
							try
							{
								this.loadedStorage.Dispose();
								this.loadedStorage = null;
								this.loadedStorage = PersonalStorage.FromFile(this.GPSTName);
								this.loadedStorage2 = this.loadedStorage;
								folderInfo = this.loadedStorage.RootFolder;
								folderInfo = folderInfo.GetSubFolder(obj.ToString());
							}
							catch
							{
							}
						}
					}
				}
				if (folderInfo == null)
				{
					folderInfo = this.loadedStorage.RootFolder;
				}
				this.dataGrid.Columns.Clear();
				foreach (DataGridViewRow row in this.dataGrid.Rows)
				{
					this.dataGrid.Rows.RemoveAt(0);
				}
				// Chooses the grid layout from the same substrings AddNode tests, in the same
				// order; other folders get the inbox layout.
				if (folderInfo.DisplayName.ToString().ToLower().Contains(AppCore.StringLookup.GetString(22178)))
				{
					this.MakeContactDatatable();
				}
				else
				{
					if (folderInfo.DisplayName.ToString().ToLower().Contains(AppCore.StringLookup.GetString(22198)))
					{
						this.MakeCalendarDatatable();
					}
					else
					{
						if (folderInfo.DisplayName.ToString().ToLower().Contains(AppCore.StringLookup.GetString(22218)))
						{
							this.MakeTasksDatatable();
						}
						else
						{
							if (folderInfo.DisplayName.ToString().ToLower().Contains(AppCore.StringLookup.GetString(22250)))
							{
								this.MakeNotesDatatable();
							}
							else
							{
								this.MakeInboxDatatable();
							}
						}
					}
				}
				// owner and arrFolders are set before the thread starts. The thread is stored so
				// that a later selection or ResetState can abort it.
				this.workerThread = new Thread(new ThreadStart(loader.Run));
				this.workerThread.Start();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Cleared on every tree selection.
		/// </summary>
		private List<Aspose.Email.Mail.MailMessage> convertedMessages;

		private ArrayList messageBuffer;

		private string currentFolderName;

		private Thread workerThread;

		/// <summary>
		/// One record per folder added by AddNode, holding its tree label and full path.
		/// </summary>
		private List<FolderInfoClass> folderRecords;

		/// <summary>
		/// Set by MakeTreeViewMenu and used as a path prefix when RetrieveFullPath fails.
		/// </summary>
		private string parentPath;

		/// <summary>
		/// Full paths of the folders AddNode counted as mail.
		/// </summary>
		private ArrayList mailFolderPaths;

		/// <summary>
		/// Running item total across mail folders, shown on mailButton.
		/// </summary>
		private int totalItemCount;

		/// <summary>
		/// The open storage. OpenStorage, ResetState and LoadFolderContents dispose, clear or
		/// replace it.
		/// </summary>
		private PersonalStorage loadedStorage;

		/// <summary>
		/// Every assignment in this code gives it the same instance as loadedStorage.
		/// </summary>
		private PersonalStorage loadedStorage2;

		private FolderInfo currentFolder;

		private MapiMessage currentMessage;

		private string currentHeader;

		private string currentBody;

		/// <summary>
		/// Cleared by ResetState.
		/// </summary>
		private bool isLoading;

		/// <summary>
		/// Set to -2 by ResetState and on each tree selection.
		/// </summary>
		private int itemCount;

		private string currentAdditional;

		private List<string> recentPaths;

		private IContainer components;

		private ToolStrip mainToolStrip;

		private MenuStrip menuStrip;

		private ToolStripMenuItem fileMenuItem;

		private ToolStripMenuItem toolsMenuItem;

		private ToolStripButton openFileButton;

		private Panel topPanel;

		private SplitContainer mainSplitter;

		private SplitContainer treeSplitter;

		private TreeView folderTree;

		private DataGridView dataGrid;

		private WebBrowser browser;

		private ToolStripButton exportButton;

		private ToolStripButton refreshButton;

		private ToolStripButton exitButton;

		private ToolStripButton convertButton;

		private OpenFileDialog openFileDialog;

		private Panel bottomPanel;

		private ToolStrip statusToolStrip;

		private ToolStripButton mailButton;

		private ToolStripButton contactsButton;

		private ToolStripSeparator firstSeparator;

		private ToolStripSeparator secondSeparator;

		private ToolStripSeparator thirdSeparator;

		private ToolStripSeparator fourthSeparator;

		private ToolStripSeparator fifthSeparator;

		private ToolStripSeparator sixthSeparator;

		private DataGridViewTextBoxColumn toColumn;

		private DataGridViewTextBoxColumn fromColumn;

		private DataGridViewTextBoxColumn subjectColumn;

		private ToolStripSeparator seventhSeparator;

		private ToolStripSeparator eighthSeparator;

		private ToolStripButton tasksButton;

		private ToolStripSeparator ninthSeparator;

		private ToolStripButton inboxButton;

		private ToolStripSeparator tenthSeparator;

		private ToolStripButton calendarButton;

		private Label fourthDetailLabel;

		private PictureBox logoPictureBox;

		private PictureBox attachmentIcon;

		private Label attachmentsLabel;

		private Panel filterPanel;

		private ToolStrip filterToolStrip;

		private ToolStripTextBox searchBox;

		private ToolStripButton searchButton;

		private ToolStripSeparator filterSeparator;

		private ToolStripComboBox filterComboBox;

		private GroupBox detailsGroupBox;

		private Panel detailsPanel;

		private Label firstDetailLabel;

		private Label secondDetailLabel;

		private Label thirdDetailLabel;

		/// <summary>
		/// Re-enabled at the end of ResetState.
		/// </summary>
		private System.Windows.Forms.Timer browseTimer;

		private System.Windows.Forms.Timer openTimer;

		private ImageList treeImages;

		private GroupBox actionsGroupBox;

		private Button saveAttachmentButton;

		private ListBox attachmentsList;

		private FolderBrowserDialog folderBrowserDialog;

		private ToolStrip navigationToolStrip;

		private ToolStripButton bodyButton;

		private ToolStripButton headerButton;

		private ToolStripButton attachmentsButton;

		private ToolStripButton additionalButton;

		private Label pathLabel;

		private ToolStripMenuItem exportMenuItem;

		private ToolStripMenuItem convertMenuItem;

		private ToolStripMenuItem helpMenuItem;

		private ToolStripMenuItem exitMenuItem;

		private ContextMenuStrip folderContextMenu;

		private ToolStripMenuItem exportHtmlMenuItem;

		private SaveFileDialog saveDialog;

		private SaveFileDialog htmlExportDialog;

		private SaveFileDialog mhtmlExportDialog;

		private ContextMenuStrip alternateContextMenu;

		private ToolStripMenuItem saveMessageMenuItem;

		private ToolStripMenuItem exportMhtmlMenuItem;

		/// <summary>
		/// Backing field of GPSTName, hidden from the debugger display.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string storageName;

		/// <summary>
		/// Backing field of OldGPSTName, hidden from the debugger display.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string oldStorageName;
	}
}

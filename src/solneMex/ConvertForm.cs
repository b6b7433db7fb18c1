/*
 * Loads an Outlook PST file with Aspose.Email, shows its folders as a checkable tree, and exports
 * the checked folders to per-message files, MBOX, vCard, ICS or a new PST. On load, SourcePath is
 * read into a tree whose node keys are the folders' full paths. The Convert click copies the
 * options and the title-cased checked paths into fields, then starts a worker thread.
 * RunConversion dispatches to recursive folder walkers that match each folder's title-cased full
 * path against that list. Progress goes back to the UI thread through small Invoke-based helpers.
 * Most steps catch and discard their own exceptions, so a bad item or folder is skipped rather
 * than ending the run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Formats.Mbox;
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
namespace solneMex
{
	public class ConvertForm : Form
	{
		/// <summary>
		/// Display name of the folder last visited while the tree is built, blanked for
		/// "Recoverable Items" and for leaf folders; ConvertCurrentFolder reads it as a full path.
		/// </summary>
		private string currentFolderName;
		/// <summary>
		/// PST path set by the creator of the form before it loads; it is read both when the tree
		/// is built and again when a conversion starts.
		/// </summary>
		public string SourcePath;

		private ArrayList folderList;

		/// <summary>
		/// Storage opened by RunConversion for the whole run and shared by the walkers through
		/// ExtractMessage; the closing handler disposes it and tolerates null.
		/// </summary>
		private PersonalStorage sourceStorage;

		/// <summary>
		/// The one conversion thread; convertButton_Click checks IsAlive so that a second run can't
		/// start while this one owns the shared fields.
		/// </summary>
		private Thread workerThread;

		/// <summary>
		/// Selection supplied from outside the form, matched exactly and case-sensitively against
		/// tree node keys when checks are restored; null is tolerated and means nothing is checked.
		/// </summary>
		public List<string> arr_Selected_Folders;

		/// <summary>
		/// Title-cased keys of the checked tree nodes, rebuilt on each Convert click; every walker
		/// tests ToTitleCase(folder.RetrieveFullPath()) against it.
		/// </summary>
		public List<string> arr_Selected_Folders_Updated;

		private bool selectAllFolders;

		/// <summary>
		/// Trimmed destination text copied at the Convert click: a directory for per-item exports,
		/// a file for PST and MBOX Mailbox mode.
		/// </summary>
		private string destinationPath;

		/// <summary>
		/// Key read only by ConvertFolder to pick the save format; its value need not equal the
		/// extension written, for example ".mbox" writes ".eml" files.
		/// </summary>
		private string outputExtension;

		/// <summary>
		/// "use_pst_folder_structure" for the MBOX Mailbox option, otherwise "use_single_folder";
		/// compared case-insensitively in ConvertFolderToMbox.
		/// </summary>
		private string exportMode;

		private string pstFilePath;

		/// <summary>
		/// Full path of the storage root, removed from each folder path to make it relative to
		/// destinationPath.
		/// </summary>
		private string rootFolderPath;

		/// <summary>
		/// Running message number shared by ConvertFolder and ConvertFolderToMbox; it numbers
		/// output files across all folders and is reset to 0 only by ShowMessage(-2).
		/// </summary>
		private int processedCount;

		/// <summary>
		/// Inverse of the "Include Empty Folders" box; when true, a folder with no content gets no
		/// output directory.
		/// </summary>
		private bool skipEmptyFolders;

		/// <summary>
		/// Single MBOX writer used in Mailbox mode for every selected folder; it stays null in
		/// Standard mode, where each folder opens its own writer.
		/// </summary>
		private MboxStorageWriter mboxWriter;

		/// <summary>
		/// System temp path with trailing separators removed, so appending "\\MboxTempDir" gives
		/// exactly one separator.
		/// </summary>
		private string tempDirectory;

		/// <summary>
		/// Number part of ICS file names; it grows for each calendar item across all folders and is
		/// never reset, so names stay unique within the form's lifetime.
		/// </summary>
		private int calendarCount;

		/// <summary>
		/// Number part of vCard file names, shared across folders like calendarCount; it only
		/// advances after a save succeeds.
		/// </summary>
		private int contactCount;

		private int extractedCount;

		/// <summary>
		/// Count of MessageAdded events from the output PST; every PST-mode status line shows this
		/// value.
		/// </summary>
		private int emailCount;

		/// <summary>
		/// Full path of the matched target folder, stored only on CopyFolders' failure branch.
		/// </summary>
		private string targetFolderPath;

		private string currentFolderTitle;

		private IContainer components;

		/// <summary>
		/// Second handle on the source PST, opened by ConvertToPst and possibly reopened by
		/// CopyFolders when a folder's contents can't be read.
		/// </summary>
		private PersonalStorage inputStorage;

		/// <summary>
		/// New PST written by ConvertToPst at destinationPath; its MessageAdded event drives
		/// emailCount.
		/// </summary>
		private PersonalStorage outputStorage;

		private Label exportPathLabel;

		private TextBox destinationTextBox;

		private Button browseButton;

		private GroupBox folderOptionsGroupBox;

		private RadioButton selectAllFoldersRadio;

		private RadioButton includeAllFoldersRadio;

		private Button convertButton;

		private OpenFileDialog openFileDialog;

		private ProgressBar statusProgressBar;

		private TreeView folderTreeView;

		private GroupBox savingOptionGroupBox;

		private ImageList folderImageList;

		private FolderBrowserDialog folderBrowserDialog;

		private ProgressBar marqueeProgressBar;

		private Label wizardMessageLabel;

		private Label aboutLabel;

		private RadioButton mboxRadio;

		private RadioButton msgRadio;

		private RadioButton mbxRadio;

		private RadioButton emlRadio;

		private RadioButton vcardRadio;

		private CheckBox includeEmptyFoldersCheckBox;

		private GroupBox exportOptionGroupBox;

		private RadioButton mailboxRadio;

		private RadioButton standardRadio;

		private RadioButton pstRadio;

		private SaveFileDialog saveFileDialog;

		private SaveFileDialog mboxSaveFileDialog;

		private TextBox statusTextBox;

		private RadioButton icsRadio;

		private RadioButton mhtRadio;

		private RadioButton vcfRadio;

		/// <summary>
		/// arr_Selected_Folders is not created here, so it stays null unless set from outside;
		/// IsFolderSelected treats null as no match. Example of the trim: "C:\\Temp\\" becomes
		/// "C:\\Temp", and later "C:\\Temp\\MboxTempDir".
		/// </summary>
		public ConvertForm()
		{
			this.arr_Selected_Folders_Updated = new List<string>();
			this.tempDirectory = Path.GetTempPath().TrimEnd('\\', '/');
			base.FormClosing += this.ConvertForm_FormClosing;
			this.InitializeComponent();
		}

		/// <summary>
		/// The order matters: LoadFolderTree ends by checking the whole tree through the AfterCheck
		/// cascade, and RestoreTreeChecks then sets each node from arr_Selected_Folders. Any
		/// failure is discarded, so the form still opens with whatever tree it has.
		/// </summary>
		private void ConvertForm_Load(object sender, EventArgs e)
		{
			try
			{
				this.LoadFolderTree(this.SourcePath);
				this.RestoreTreeChecks(this.folderTreeView);
				if (!Directory.Exists(this.tempDirectory + "\\MboxTempDir"))
				{
					Directory.CreateDirectory(this.tempDirectory + "\\MboxTempDir");
				}
			}
			catch (Exception ex)
			{
			}
		}


		/// <summary>
		/// The filter's First throws when no entry equals key, and Where throws when the list is
		/// null; both land in the catch and give false. A match on an empty entry also gives false
		/// because of the IsNullOrEmpty test.
		/// </summary>
		private bool IsFolderSelected(string key)
		{
			ConvertForm.FolderKeyFilter filter = new ConvertForm.FolderKeyFilter();
			filter.key = key;
			bool result;
			try
			{
				result = !string.IsNullOrEmpty(this.arr_Selected_Folders.Where(new Func<string, bool>(filter.MatchesKey)).First<string>());
			}
			catch (Exception ex)
			{
				result = false;
			}
			return result;
		}


		/// <summary>
		/// Setting node.Checked raises AfterCheck, which pushes the parent's state onto its
		/// children; the recursion then overwrites each child with its own lookup, so each node
		/// ends with its own selection state.
		/// </summary>
		private void RestoreNodeChecks(TreeNode node)
		{
			node.Checked = this.IsFolderSelected(node.Name);
			foreach (TreeNode treeNode in node.Nodes)
			{
				this.RestoreNodeChecks(treeNode);
			}
		}


		private void RestoreTreeChecks(TreeView treeView)
		{
			foreach (TreeNode node in treeView.Nodes)
			{
				this.RestoreNodeChecks(node);
			}
		}


		/// <summary>
		/// The storage is opened only to read folder names and counts, then disposed. If FromFile
		/// throws, the catch leaves the designer's sample tree on screen because Clear has not run
		/// yet.
		/// </summary>
		private void LoadFolderTree(string path)
		{
			try
			{
				PersonalStorage personalStorage = PersonalStorage.FromFile(path);
				this.currentFolderName = personalStorage.RootFolder.DisplayName;
				this.folderTreeView.Nodes.Clear();
				// A synthetic "Root" node keyed "Root" becomes the parent of the storage's root
				// folder node; if checked, "Root" is also collected as a selection key.
				this.folderTreeView.Nodes.Add("Root", "Root");
				this.MakeTreeViewMenu(personalStorage.RootFolder, personalStorage, this.folderTreeView.Nodes, 0);
				personalStorage.Dispose();
				this.folderTreeView.ExpandAll();
				this.folderTreeView.SelectedNode = this.folderTreeView.Nodes[0];
				this.folderTreeView.Focus();
				// Checking the top node raises AfterCheck, which spreads the check down the tree,
				// so a fresh load starts with every folder selected.
				this.folderTreeView.Nodes[0].Checked = true;
			}
			catch (Exception ex)
			{
			}
		}


		/// <summary>
		/// Adds folderInfo under the last node of node, then recurses into its subfolders with that
		/// node's children. Depth-first order keeps the invariant: when a subfolder is added, the
		/// last child in its parent collection is its own parent's node. For example, root R is
		/// added under "Root"; subfolder A is added under R; A's children see R.Nodes = [A] and go
		/// under A; the next root child B sees Root.Nodes = [R] and goes under R.
		/// </summary>
		public void MakeTreeViewMenu(FolderInfo folderInfo, PersonalStorage pst, TreeNodeCollection node, int nodepos)
		{
			try
			{
				int num = 0;
				// The collection is counted by indexing until it throws. The catch stores the last
				// valid index and jumps num past the bound to leave the loop.
				while (num < 5000)
				{
					try
					{
						string text = node[num].Text;
						num++;
					}
					catch (Exception ex)
					{
						// For an empty collection this gives -1, and node[-1] below throws into
						// the outer catch, so nothing is added. With 5000 or more nodes the loop
						// ends without throwing, and nodepos keeps the caller's value.
						nodepos = num - 1;
						num = 50000;
					}
				}
				// The node key is the folder's full path, which CollectCheckedNode later
				// title-cases into a selection key; the text shows the item count, for example
				// "Inbox [42]".
				this.AddNode(folderInfo.RetrieveFullPath(), node[nodepos].Nodes, folderInfo.DisplayName + " [" + folderInfo.ContentCount.ToString() + "]", folderInfo, folderInfo.ContentCount);
				if (folderInfo.HasSubFolders)
				{
					this.currentFolderName = folderInfo.DisplayName;
					if (this.currentFolderName == "Recoverable Items")
					{
						this.currentFolderName = string.Empty;
					}
					using (IEnumerator<FolderInfo> enumerator = folderInfo.GetSubFolders().GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							FolderInfo subFolder = enumerator.Current;
							this.MakeTreeViewMenu(subFolder, pst, node[nodepos].Nodes, nodepos);
						}
						return;
					}
				}
				this.currentFolderName = string.Empty;
			}
			catch (Exception ex2)
			{
			}
		}


		/// <summary>
		/// The icon is chosen by the first keyword found, in lower case, in this order: archive 1,
		/// calendar 2, contacts 3, journal 4, notes 5, tasks 6, else 0. For example, "Archive
		/// Calendar [3]" gets 1. The indices match the order of folderImageList.
		/// </summary>
		public void AddNode(string ParentFolder, TreeNodeCollection nodes, string value, FolderInfo folderInfo, int count)
		{
			try
			{
				if (value.Length > 0)
				{
					nodes.Add(ParentFolder, value);
					TreeNode treeNode = nodes[nodes.Count - 1];
					int imageIndex;
					if (value.ToLower().Trim().Contains("archive"))
					{
						imageIndex = 1;
					}
					else if (value.ToLower().Trim().Contains("calendar"))
					{
						imageIndex = 2;
					}
					else if (value.ToLower().Trim().Contains("contacts"))
					{
						imageIndex = 3;
					}
					else if (value.ToLower().Trim().Contains("journal"))
					{
						imageIndex = 4;
					}
					else if (value.ToLower().Trim().Contains("notes"))
					{
						imageIndex = 5;
					}
					else if (value.ToLower().Trim().Contains("tasks"))
					{
						imageIndex = 6;
					}
					else
					{
						imageIndex = 0;
					}
					treeNode.ImageIndex = imageIndex;
				}
			}
			catch (Exception ex)
			{
			}
		}


		/// <summary>
		/// A node is added when checked, and its children are visited whatever its own state, so a
		/// checked child under an unchecked parent is still exported. Keys are title-cased so they
		/// compare equal to the walkers' ToTitleCase(RetrieveFullPath()).
		/// </summary>
		private void CollectCheckedNode(TreeNode node)
		{
			try
			{
				if (node.Checked)
				{
					this.arr_Selected_Folders_Updated.Add(this.ToTitleCase(node.Name));
				}
				foreach (TreeNode childNode in node.Nodes)
				{
					try
					{
						this.CollectCheckedNode(childNode);
					}
					catch (Exception ex)
					{
					}
				}
			}
			catch (Exception ex2)
			{
			}
		}

		private void CollectCheckedFolders(TreeView treeView)
		{
			try
			{
				foreach (TreeNode node in treeView.Nodes)
				{
					try
					{
						this.CollectCheckedNode(node);
					}
					catch (Exception ex)
					{
					}
				}
			}
			catch (Exception ex2)
			{
			}
		}

		/// <summary>
		/// Each direct child takes the parent's state; a child whose state changes raises this
		/// event itself, which carries the change further down the tree.
		/// </summary>
		private void folderTreeView_AfterCheck(object sender, TreeViewEventArgs e)
		{
			try
			{
				foreach (TreeNode treeNode in e.Node.Nodes)
				{
					try
					{
						treeNode.Checked = e.Node.Checked;
					}
					catch (Exception ex)
					{
					}
				}
			}
			catch (Exception ex2)
			{
			}
		}

		/// <summary>
		/// sourceStorage is null until a conversion has run; the resulting exception is discarded.
		/// </summary>
		private void ConvertForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				this.sourceStorage.Dispose();
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Sets every node and its descendants explicitly rather than relying on the AfterCheck
		/// cascade.
		/// </summary>
		public void CheckAllNodes(TreeNodeCollection nodes)
		{
			try
			{
				foreach (TreeNode treeNode in nodes)
				{
					try
					{
						treeNode.Checked = true;
						this.SetChildChecks(treeNode, true);
					}
					catch (Exception ex)
					{
					}
				}
			}
			catch (Exception ex2)
			{
			}
		}


		public void UncheckAllNodes(TreeNodeCollection nodes)
		{
			try
			{
				foreach (TreeNode treeNode in nodes)
				{
					try
					{
						treeNode.Checked = false;
						this.SetChildChecks(treeNode, false);
					}
					catch (Exception ex)
					{
					}
				}
			}
			catch (Exception ex2)
			{
			}
		}


		/// <summary>
		/// Post-order: a child's subtree is set before the child itself.
		/// </summary>
		private void SetChildChecks(TreeNode node, bool isChecked)
		{
			try
			{
				foreach (TreeNode treeNode in node.Nodes)
				{
					try
					{
						this.SetChildChecks(treeNode, isChecked);
						treeNode.Checked = isChecked;
					}
					catch (Exception ex)
					{
					}
				}
			}
			catch (Exception ex2)
			{
			}
		}

		private void emlRadio_Click(object sender, EventArgs e)
		{
			this.wizardMessageLabel.Text = "Selected folders will be converted from PST to EML format.\r\nFolder structure will be recreated at the destination folder." + Environment.NewLine + "Original folder structure will remain.";
			this.exportOptionGroupBox.Visible = false;
		}

		private void mbxRadio_Click(object sender, EventArgs e)
		{
			this.wizardMessageLabel.Text = "Selected folders will be converted from PST to EML, MBOX, MSG, VCARD or ICS format.\r\nFolder structure will be recreated at the destination folder." + Environment.NewLine + "Original folder structure will remain.";
			this.exportOptionGroupBox.Visible = false;
		}

		private void msgRadio_Click(object sender, EventArgs e)
		{
			this.wizardMessageLabel.Text = "Selected folders will be converted from PST to MSG format.\r\nFolder structure will be recreated at the destination folder." + Environment.NewLine + "Original folder structure will remain.";
			this.exportOptionGroupBox.Visible = false;
		}

		/// <summary>
		/// Only the MBOX choice shows the Mailbox/Standard group, since only ConvertFolderToMbox
		/// reads exportMode.
		/// </summary>
		private void mboxRadio_Click(object sender, EventArgs e)
		{
			this.wizardMessageLabel.Text = "Selected folders will be converted from PST to EML, MBOX, MSG format." + Environment.NewLine + "Original folder structure will remain.";
			this.exportOptionGroupBox.Visible = true;
		}

		private void vcardRadio_Click(object sender, EventArgs e)
		{
			this.wizardMessageLabel.Text = "Contacts of the selected folders will be converted from PST to V-Card (.vcf) format." + Environment.NewLine + "Original folder structure will remain.";
			this.exportOptionGroupBox.Visible = false;
		}

		/// <summary>
		/// Only the description changes here; the radio's state is read at the Convert click.
		/// </summary>
		private void selectAllFoldersRadio_Click(object sender, EventArgs e)
		{
			this.aboutLabel.Text = "Exports all email data to the 'Original PST Folder Structure'." + Environment.NewLine + "All sub-folders will be selected.";
		}

		private void includeAllFoldersRadio_Click(object sender, EventArgs e)
		{
			this.aboutLabel.Text = "When 'Exports all email data' is selected, 'folder structure' of 'PST file' will be cloned." + Environment.NewLine + "In this case, there will be one .pst file with all the emails regardless of email subfolders. Emails would be auto-saved to their respective parent folder.";
		}

		private void convertButton_Click(object sender, EventArgs e)
		{
			// A click while a conversion runs is ignored: the worker owns the storage, counters and
			// writers until it ends.
			if (this.workerThread != null && this.workerThread.IsAlive)
			{
				return;
			}
			// Whitespace-only input counts as empty, because of the Trim.
			if (this.destinationTextBox.Text.Trim() == string.Empty)
			{
				MessageBox.Show("Please select a destination directory !");
			}
			else
			{
				// Each checked radio maps to a key for ConvertFolder: pst→".eml", eml→".mbox",
				// mbx→".mbx", msg→".msg", mbox→".vcf", vcard→".ics", vcf→".vcf", mht→".mht",
				// ics→".mht". The PST, MBOX, V-Card and ICS choices take other routes in
				// RunConversion, so their key is not read. For EML, ConvertFolder's ".mbox" branch
				// writes .eml files.
				if (this.pstRadio.Checked)
				{
					this.outputExtension = ".eml";
				}
				else
				{
					if (this.emlRadio.Checked)
					{
						this.outputExtension = ".mbox";
					}
					else
					{
						if (this.mbxRadio.Checked)
						{
							this.outputExtension = ".mbx";
						}
						else
						{
							if (this.msgRadio.Checked)
							{
								this.outputExtension = ".msg";
							}
							else
							{
								if (this.mboxRadio.Checked)
								{
									this.outputExtension = ".vcf";
								}
								else
								{
									if (this.vcardRadio.Checked)
									{
										this.outputExtension = ".ics";
									}
									else
									{
										if (this.vcfRadio.Checked)
										{
											this.outputExtension = ".vcf";
										}
										else
										{
											if (this.mhtRadio.Checked)
											{
												this.outputExtension = ".mht";
											}
											else
											{
												if (this.icsRadio.Checked)
												{
													this.outputExtension = ".mht";
												}
											}
										}
									}
								}
							}
						}
					}
				}
				this.exportMode = (this.mailboxRadio.Checked ? "use_pst_folder_structure" : "use_single_folder");
				this.skipEmptyFolders = !this.includeEmptyFoldersCheckBox.Checked;
				// Check-all runs before collecting, so "Select all sub-folder" exports the whole
				// tree whatever the user ticked.
				if (this.selectAllFoldersRadio.Checked)
				{
					this.CheckAllNodes(this.folderTreeView.Nodes);
				}
				// The list is cleared first so repeated runs do not accumulate old keys.
				this.arr_Selected_Folders_Updated.Clear();
				this.CollectCheckedFolders(this.folderTreeView);
				// The worker reads these fields instead of the text box and tree, so they are
				// filled before Start.
				this.pstFilePath = this.SourcePath;
				this.selectAllFolders = this.selectAllFoldersRadio.Checked;
				this.destinationPath = this.destinationTextBox.Text.Trim();
				this.workerThread = new Thread(new ThreadStart(this.RunConversion));
				this.workerThread.Start();
			}
		}

		/// <summary>
		/// Opens the source PST, records the root path, and dispatches on the format radios. Any
		/// exception that escapes is reported once in a message box. The finally always resets the
		/// progress display, and then writes the failure text after ShowMessage(-2), so the failure
		/// is what stays visible.
		/// </summary>
		private void RunConversion()
		{
			string failure = null;
			try
			{
				try
				{
					this.ShowMessage(0, string.Empty);
					this.sourceStorage = PersonalStorage.FromFile(this.pstFilePath);
					// Removing this prefix from folder paths turns "<root>\\Inbox\\Work" into
					// "\\Inbox\\Work" for mirroring under destinationPath.
					this.rootFolderPath = this.sourceStorage.RootFolder.RetrieveFullPath();
					if (this.pstRadio.Checked)
					{
						try
						{
							this.ShowMessage(0, string.Empty);
							// The PST path closes this handle first; ConvertToPst opens its own
							// inputStorage on the same file.
							this.sourceStorage.Dispose();
							this.ConvertToPst();
						}
						catch (Exception ex)
						{
							throw;
						}
					}
					else
					{
						// These five formats share ConvertFolder, which picks the writer from
						// outputExtension, not from the radio.
						if (this.emlRadio.Checked || this.mbxRadio.Checked || this.msgRadio.Checked || this.vcfRadio.Checked || this.mhtRadio.Checked)
						{
							// The walk starts at the root's subfolders, so the root folder itself
							// is never exported.
							this.ConvertFolders(this.sourceStorage.RootFolder.GetSubFolders());
						}
						else
						{
							if (this.mboxRadio.Checked)
							{
								// In Mailbox mode one writer at destinationPath collects every
								// selected folder; in Standard mode mboxWriter is left alone and
								// each folder opens its own file.
								if (this.mailboxRadio.Checked)
								{
									this.mboxWriter = new MboxrdStorageWriter(this.destinationPath, false);
								}
								this.ConvertFoldersToMbox(this.sourceStorage.RootFolder.GetSubFolders());
								this.mboxWriter?.Dispose();
							}
							else
							{
								if (this.vcardRadio.Checked)
								{
									this.ExportContactFolders(this.sourceStorage.RootFolder.GetSubFolders());
								}
								else
								{
									if (this.icsRadio.Checked)
									{
										this.ExportCalendarFolders(this.sourceStorage.RootFolder.GetSubFolders());
									}
								}
							}
						}
					}
					this.sourceStorage.Dispose();
					MessageBox.Show("Data conversion completed." + Environment.NewLine + "Please check destination directory." + Environment.NewLine + "\r\nThanks for using Stellar Converter for OST.");
				}
				catch (Exception ex2)
				{
					// A storage that can't be opened, walked or written is reported in place of
					// the completion box, and its message stays in the status line.
					failure = ex2.Message;
					MessageBox.Show(failure);
				}
			}
			finally
			{
				this.ShowMessage(-2, string.Empty);
				if (failure != null)
				{
					this.SetStatusText(failure);
				}
				if (!(this.workerThread.ThreadState == ThreadState.Aborted | this.workerThread.ThreadState == ThreadState.Stopped))
				{
					this.workerThread.Abort();
				}
			}
		}
		/// <summary>
		/// Walks from the storage root along currentFolderName's segments after removing the root
		/// path and a leading backslash; for example, "&lt;root&gt;\\Inbox\\Work" walks Inbox, then
		/// Work. That folder is converted, then its whole subtree. Replace removes every occurrence
		/// of the root path, not only the leading one.
		/// </summary>
		private void ConvertCurrentFolder()
		{
			try
			{
				FolderInfo folderInfo = this.sourceStorage.RootFolder;
				string text = this.currentFolderName;
				if (!string.IsNullOrEmpty(this.rootFolderPath))
				{
					text = text.Replace(this.rootFolderPath, string.Empty);
				}
				if (text.StartsWith("\\"))
				{
					text = text.Substring(1, text.Length - 1);
				}
				char[] separator = new char[]
				{
					'\\'
				};
				foreach (string displayName in text.Split(separator))
				{
					folderInfo = folderInfo.GetSubFolder(displayName);
				}
				this.ConvertFolder(folderInfo);
				this.ConvertFolders(folderInfo.GetSubFolders());
			}
			catch (Exception ex)
			{
			}
		}


		/// <summary>
		/// Depth-first, parent before children. The selection test is inside ConvertFolder, so
		/// children of an unselected folder are still visited. One try wraps the loop, so an
		/// exception from GetSubFolders ends the rest of this level.
		/// </summary>
		private void ConvertFolders(FolderInfoCollection folders)
		{
			try
			{
				using (IEnumerator<FolderInfo> enumerator = folders.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						FolderInfo folderInfo = enumerator.Current;
						this.ConvertFolder(folderInfo);
						FolderInfoCollection subFolders = folderInfo.GetSubFolders();
						if (subFolders.Count > 0)
						{
							this.ConvertFolders(subFolders);
						}
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Writes each message of a selected folder as its own file under destinationPath plus the
		/// folder's path relative to the root; for example, "D:\\Out" with
		/// "&lt;root&gt;\\Inbox\\Work" gives "D:\\Out\\Inbox\\Work".
		/// </summary>
		private void ConvertFolder(FolderInfo folder)
		{
			try
			{
				if (this.arr_Selected_Folders_Updated.Contains(this.ToTitleCase(folder.RetrieveFullPath())))
				{
					string folderName = string.Empty;
					try
					{
						folderName = folder.DisplayName;
					}
					catch (Exception ex)
					{
					}
					string folderPath = folder.RetrieveFullPath();
					if (!string.IsNullOrEmpty(this.rootFolderPath))
					{
						folderPath = folderPath.Replace(this.rootFolderPath, string.Empty);
					}
					string outputFolder = this.destinationPath + folderPath;
					// The full path is checked to lie under destinationPath; a folder path whose
					// ".." segments climb out is skipped whole.
					if (!this.IsInsideDestination(outputFolder))
					{
						return;
					}
					int contentCount = folder.ContentCount;
					// An empty folder gets a directory only when empty folders are included;
					// otherwise nothing is created, and with zero content nothing below runs.
					if (!Directory.Exists(outputFolder))
					{
						if (contentCount > 0)
						{
							Directory.CreateDirectory(outputFolder);
						}
						else
						{
							if (!this.skipEmptyFolders)
							{
								Directory.CreateDirectory(outputFolder);
							}
						}
					}
					int num = 0;
					if (contentCount != 0)
					{
						MessageInfoCollection messageInfoCollection = null;
						try
						{
							// The first 10000 items are read by offset; if that throws, the
							// boolean overload is tried. If both fail, the collection stays null,
							// the foreach throws into the outer catch, and the folder is skipped.
							messageInfoCollection = folder.GetContents(num, 10000);
						}
						catch (Exception ex2)
						{
							try
							{
								messageInfoCollection = folder.GetContents(true);
							}
							catch (Exception ex3)
							{
							}
						}
						int num2 = 0;
						foreach (MessageInfo messageInfo in messageInfoCollection)
						{
							try
							{
								MapiMessage mapiMessage = this.sourceStorage.ExtractMessage(messageInfo);
								MailMessage mailMessage = MailMessageInterpretorFactory.Instance.GetIntepretor(mapiMessage.MessageClass).Interpret(mapiMessage);
								string subject = mailMessage.Subject;
								// Invalid file-name characters are removed. For example, subject
								// "Re: Q3?" with processedCount 4 gives "Re Q35.eml". A null
								// subject makes IsValidFilename throw, and that message is skipped
								// by the catch below.
								if (!ConvertForm.IsValidFilename(subject))
								{
									subject = this.GetSafeFilename(subject);
								}
								string namePrefix = ConvertForm.IsValidFilename(subject) ? subject : string.Empty;
								if (this.outputExtension == ".mbox")
								{
									// The shared counter plus one is the file number, so two
									// messages with the same subject in one run still get
									// different names.
									mailMessage.Save(string.Concat(new string[]
									{
										outputFolder,
										"\\",
										namePrefix,
										(this.processedCount + 1).ToString(),
										".eml"
									}), SaveOptions.DefaultEml);
								}
								else
								{
									if (this.outputExtension == ".mbx")
									{
										mailMessage.Save(string.Concat(new string[]
										{
											outputFolder,
											"\\",
											namePrefix,
											(this.processedCount + 1).ToString(),
											".mbx"
										}), SaveOptions.DefaultEml);
									}
									else
									{
										if (this.outputExtension == ".msg")
										{
											mailMessage.Save(string.Concat(new string[]
											{
												outputFolder,
												"\\",
												namePrefix,
												(this.processedCount + 1).ToString(),
												".msg"
											}), SaveOptions.DefaultMsg);
										}
										else
										{
											if (this.outputExtension == ".vcf")
											{
												this.SaveAsVCard(mailMessage, string.Concat(new string[]
												{
													outputFolder,
													"\\",
													namePrefix,
													(this.processedCount + 1).ToString(),
													".vcf"
												}));
											}
											else
											{
												if (this.outputExtension == ".mht")
												{
													this.SaveAsMht(mailMessage, string.Concat(new string[]
													{
														outputFolder,
														"\\",
														namePrefix,
														(this.processedCount + 1).ToString(),
														".mht"
													}));
												}
											}
										}
									}
								}
								// The value passed is the count before the increment. The first
								// message passes 0, which ShowMessage shows as "in progress"; the
								// second shows "1 Processed", so the display trails the files
								// written by one.
								this.ShowMessage(this.processedCount++, folderName);
								if (num2 >= 10000)
								{
									break;
								}
							}
							catch (Exception ex4)
							{
							}
						}
					}
				}
			}
			catch (Exception ex6)
			{
			}
		}

		/// <summary>
		/// Builds a character class from the platform's invalid file-name characters, escaped; an
		/// empty name contains none and counts as valid.
		/// </summary>
		public static bool IsValidFilename(string testName)
		{
			Regex regex = new Regex("[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]");
			return !regex.IsMatch(testName);
		}

		/// <summary>
		/// Splitting on the invalid characters and joining with nothing drops them; for example,
		/// "a/b:c" becomes "abc", and a name made only of such characters becomes empty.
		/// </summary>
		public string GetSafeFilename(string filename)
		{
			return string.Join("", filename.Split(Path.GetInvalidFileNameChars()));
		}

		/// <summary>
		/// Example: with destinationPath "C:\\Out", "C:\\Out\\Inbox" gives "C:\\Out\\Inbox\\",
		/// which passes; "C:\\Out\\..\\Win" resolves to "C:\\Win\\", which fails.
		/// </summary>
		private bool IsInsideDestination(string path)
		{
			// Both paths end in a separator before the prefix test, so "C:\\Out2\\x" does not
			// count as inside "C:\\Out". Case is ignored, matching Windows paths. Mono gives full
			// paths with '/', so both are compared with '\\' separators.
			string basePath = Path.GetFullPath(this.destinationPath).Replace('/', '\\').TrimEnd('\\') + "\\";
			string fullPath = Path.GetFullPath(path).Replace('/', '\\').TrimEnd('\\') + "\\";
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}


		/// <summary>
		/// Writes a text file framed by BEGIN:VCARD and END:VCARD that holds the message's subject,
		/// sender, date, recipients, attachment names and body, not contact fields. The attachment
		/// names follow "X-ATTACHED-FILES:" joined by ";" with no line break before the body. The
		/// body is HtmlBody, else HtmlBodyText, else Body, each taken when the previous one trims
		/// to empty. FileMode.Create overwrites a file of the same name.
		/// </summary>
		private void SaveAsVCard(MailMessage message, string path)
		{
			try
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("BEGIN:VCARD" + Environment.NewLine + "VERSION:3.0" + Environment.NewLine + "SUBJECT:" + message.Subject + Environment.NewLine + "FROM: ");
				stringBuilder.Append(message.From.ToString() + Environment.NewLine);
				stringBuilder.Append("DATE: " + message.Date + Environment.NewLine);
				stringBuilder.Append("TO: " + message.To + Environment.NewLine);
				stringBuilder.Append("CC: " + message.CC + Environment.NewLine);
				try
				{
					if (message.Attachments.Count > 0)
					{
						stringBuilder.Append("X-ATTACHED-FILES:");
					}
					using (IEnumerator<Attachment> enumerator = message.Attachments.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							Attachment attachment = enumerator.Current;
							try
							{
								stringBuilder.Append(attachment.Name + ";");
							}
							catch (Exception ex)
							{
							}
						}
					}
				}
				catch (Exception ex2)
				{
				}
				try
				{
					string text = string.Empty;
					try
					{
						text = message.HtmlBody;
						if (text.Trim() == string.Empty)
						{
							text = message.HtmlBodyText;
						}
						if (text.Trim() == string.Empty)
						{
							text = message.Body;
						}
					}
					catch (Exception ex3)
					{
					}
					FileStream fileStream = new FileStream(path, FileMode.Create);
					StreamWriter streamWriter = new StreamWriter(fileStream);
					stringBuilder.Append(text);
					stringBuilder.Append(Environment.NewLine + "END:VCARD");
					streamWriter.WriteLine(stringBuilder.ToString());
					streamWriter.Close();
					fileStream.Close();
				}
				catch (Exception ex4)
				{
				}
			}
			catch (Exception ex5)
			{
			}
		}
		/// <summary>
		/// Any save failure is discarded, so the caller still counts the message.
		/// </summary>
		private void SaveAsMht(MailMessage message, string path)
		{
			try
			{
				message.Save(path, SaveOptions.DefaultMhtml);
			}
			catch (Exception ex)
			{
			}
		}


		/// <summary>
		/// Calls from the worker are re-sent through Invoke, which blocks until the UI thread has
		/// run them. Counter codes: -2 shows completion, swaps bars and resets processedCount to 0;
		/// 0 shows "in progress" with the marquee; 1 shows "1 Processed"; any other value shows "n
		/// Processed [folder]", with the folder omitted when empty.
		/// </summary>
		private void ShowMessage(int counter, string folderName)
		{
			try
			{
				if (this.statusTextBox.InvokeRequired)
				{
					base.Invoke(new ConvertForm.FolderProgressHandler(this.ShowMessage), new object[]
					{
						counter,
						folderName
					});
				}
				else
				{
					switch (counter)
					{
					case -2:
						this.statusTextBox.Text = "Data Conversion Completed !";
						this.statusProgressBar.Visible = true;
						this.marqueeProgressBar.Visible = false;
						this.processedCount = 0;
						break;
					case 0:
						this.statusTextBox.Text = "Data extraction inprogress...";
						this.statusProgressBar.Visible = false;
						this.marqueeProgressBar.Visible = true;
						break;
					case 1:
						this.statusTextBox.Text = "1 Processed";
						break;
					default:
					{
						string text = counter.ToString() + " Processed";
						if (folderName != string.Empty)
						{
							text = text + " [" + folderName + "]";
						}
						this.statusTextBox.Text = text;
						break;
					}
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Same walk as ConvertFolders, but the selection test is made here before
		/// ConvertFolderToMbox is called; unselected folders are still descended into.
		/// </summary>
		private void ConvertFoldersToMbox(FolderInfoCollection folders)
		{
			try
			{
				using (IEnumerator<FolderInfo> enumerator = folders.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						FolderInfo folderInfo = enumerator.Current;
						if (this.arr_Selected_Folders_Updated.Contains(this.ToTitleCase(folderInfo.RetrieveFullPath())))
						{
							this.ConvertFolderToMbox(folderInfo);
						}
						FolderInfoCollection subFolders = folderInfo.GetSubFolders();
						if (subFolders.Count > 0)
						{
							this.ConvertFoldersToMbox(subFolders);
						}
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// In Standard mode ("use_single_folder"), mirrors the folder's directory and writes its
		/// messages to a per-folder MBOX file. In Mailbox mode, no directory is made and every
		/// message goes to the shared mboxWriter.
		/// </summary>
		private void ConvertFolderToMbox(FolderInfo folder)
		{
			try
			{
				string outputFolder = string.Empty;
				MboxrdStorageWriter mboxrdStorageWriter = null;
				if (!Directory.Exists(this.tempDirectory + "\\MboxTempDir"))
				{
					Directory.CreateDirectory(this.tempDirectory + "\\MboxTempDir");
				}
				string folderName = string.Empty;
				try
				{
					if (this.exportMode.ToLower() == "use_single_folder")
					{
						try
						{
							folderName = folder.DisplayName;
						}
						catch (Exception ex)
						{
						}
						string folderPath = folder.RetrieveFullPath();
						if (!string.IsNullOrEmpty(this.rootFolderPath))
						{
							folderPath = folderPath.Replace(this.rootFolderPath, string.Empty);
						}
						outputFolder = this.destinationPath + folderPath;
						if (!this.IsInsideDestination(outputFolder))
						{
							return;
						}
					}
					int contentCount = folder.ContentCount;
					if (this.exportMode.ToLower() == "use_single_folder")
					{
						if (!Directory.Exists(outputFolder))
						{
							if (contentCount > 0)
							{
								Directory.CreateDirectory(outputFolder);
							}
							else
							{
								if (!this.skipEmptyFolders)
								{
									Directory.CreateDirectory(outputFolder);
								}
							}
						}
					}
					if (this.exportMode.ToLower() == "use_single_folder")
					{
						try
						{
							if (Directory.Exists(outputFolder))
							{
								// For example, folder "Inbox" under "D:\\Out" gives
								// "D:\\Out\\Inbox\\Inbox_Separeted_.mbox". No writer is made when
								// the directory was skipped as empty, and the return below ends
								// the folder.
								mboxrdStorageWriter = new MboxrdStorageWriter(outputFolder + "\\" + this.GetSafeFilename(folder.DisplayName) + "_Separeted_.mbox", false);
							}
						}
						catch (Exception ex2)
						{
						}
						if (mboxrdStorageWriter == null)
						{
							return;
						}
					}
					int num = 0;
					if (contentCount != 0)
					{
						MessageInfoCollection messageInfoCollection;
						try
						{
							messageInfoCollection = folder.GetContents(num, 10000);
						}
						catch (Exception ex3)
						{
							messageInfoCollection = folder.GetContents(true);
						}
						int num2 = 0;
						foreach (MessageInfo messageInfo in messageInfoCollection)
						{
							try
							{
								MapiMessage mapiMessage = this.sourceStorage.ExtractMessage(messageInfo);
								MailMessage mailMessage = MailMessageInterpretorFactory.Instance.GetIntepretor(mapiMessage.MessageClass).Interpret(mapiMessage);
								// Each message makes a round trip through one fixed temp EML file:
								// saved, reloaded, written to the MBOX, then deleted. The fixed
								// name means messages are handled one at a time.
								string tempEmlPath = this.tempDirectory + "\\MboxTempDir\\CurrentEmail.eml";
								mailMessage.Save(tempEmlPath, SaveOptions.DefaultEml);
								MailMessage objMail = MailMessage.Load(tempEmlPath, new EmlLoadOptions());
								if (this.exportMode.ToLower() == "use_pst_folder_structure")
								{
									this.mboxWriter.WriteMessage(objMail);
								}
								else
								{
									mboxrdStorageWriter.WriteMessage(objMail);
								}
								this.ShowMessage(this.processedCount++, folderName);
								try
								{
									File.Delete(tempEmlPath);
								}
								catch (Exception ex4)
								{
								}
								// The check comes after the write and before num2 grows, so the
								// 10001st message is the last one written; a message that throws
								// earlier is not counted.
								if (num2 >= 10000)
								{
									break;
								}
								num2++;
							}
							catch (Exception ex5)
							{
							}
						}
						if (this.exportMode.ToLower() == "use_single_folder")
						{
							mboxrdStorageWriter.Dispose();
						}
					}
				}
				catch (Exception ex6)
				{
				}
				finally
				{
					// An empty or unreadable folder skips the dispose above, so its writer is also
					// closed here.
					mboxrdStorageWriter?.Dispose();
				}
			}
			catch (Exception ex7)
			{
			}
		}

		private void ExportCalendarFolders(FolderInfoCollection folders)
		{
			try
			{
				using (IEnumerator<FolderInfo> enumerator = folders.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						FolderInfo folderInfo = enumerator.Current;
						// Only checked appointment folders are exported. All calendar files land
						// flat in the destination, not in mirrored folders.
						if (folderInfo.ContainerClass == "IPF.Appointment" && this.arr_Selected_Folders_Updated.Contains(this.ToTitleCase(folderInfo.RetrieveFullPath())))
						{
							this.ExportCalendarFolder(folderInfo);
						}
						FolderInfoCollection subFolders = folderInfo.GetSubFolders();
						if (subFolders.Count > 0)
						{
							this.ExportCalendarFolders(subFolders);
						}
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Saves each appointment as "&lt;subject&gt;&lt;n&gt;.ics" directly in destinationPath.
		/// Items that are not calendars fail the cast and are skipped. calendarCount grows before
		/// Save, so a failed save still uses up a number; the progress line shows the count after
		/// the increment, for example "1 Processed" for the first item.
		/// </summary>
		private void ExportCalendarFolder(FolderInfo folder)
		{
			try
			{
				string destination = this.destinationPath;
				MessageInfoCollection contents = folder.GetContents(0, 10000);
				string displayName = string.Empty;
				int num = 0;
				using (IEnumerator<MessageInfo> enumerator = contents.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						MessageInfo messageInfo = enumerator.Current;
						try
						{
							displayName = this.sourceStorage.ExtractMessage(messageInfo).DisplayName;
							MapiCalendar mapiCalendar = (MapiCalendar)this.sourceStorage.ExtractMessage(messageInfo).ToMapiMessageItem();
							string namePrefix = string.Empty;
							if (!string.IsNullOrEmpty(mapiCalendar.Subject))
							{
								namePrefix = this.GetSafeFilename(mapiCalendar.Subject);
							}
							// calendarCount is shared across folders and never reset, so names stay
							// unique across the whole run, for example "Meeting0.ics", "Meeting1.ics".
							string icsPath = string.Concat(new string[]
							{
								destination,
								"\\",
								namePrefix,
								this.calendarCount.ToString(),
								".ics"
							});
							this.calendarCount++;
							mapiCalendar.Save(icsPath, AppointmentSaveFormat.Ics);
							this.ShowCalendarProgress(this.calendarCount);
							if (num >= 10000)
							{
								break;
							}
							num++;
						}
						catch (Exception ex)
						{
						}
					}
				}
			}
			catch (Exception ex2)
			{
			}
		}
		/// <summary>
		/// Invoked like ShowMessage. -1 and -2 set the progress bar visibility twice, and only the
		/// second setting takes effect: hidden for -1, shown for -2.
		/// </summary>
		private void ShowCalendarProgress(int count)
		{
			try
			{
				if (this.statusTextBox.InvokeRequired)
				{
					base.Invoke(new ConvertForm.CountProgressHandler(this.ShowCalendarProgress), new object[]
					{
						count
					});
				}
				else
				{
					if (count == -1)
					{
						this.statusTextBox.Text = "Data Extraction Preparation inprogress....";
						this.statusProgressBar.Visible = true;
						this.statusProgressBar.Visible = false;
						this.marqueeProgressBar.Visible = true;
					}
					else
					{
						if (count == -2)
						{
							this.statusTextBox.Text = "Data Extraction Completed !";
							this.statusProgressBar.Visible = false;
							this.statusProgressBar.Visible = true;
							this.marqueeProgressBar.Visible = false;
						}
						else
						{
							this.statusTextBox.Text = count.ToString() + " Processed";
						}
					}
				}
			}
			catch (Exception ex)
			{
			}
		}
		/// <summary>
		/// Unlike the calendar walk, each folder has its own try, so a failing folder does not stop
		/// its siblings.
		/// </summary>
		private void ExportContactFolders(FolderInfoCollection folders)
		{
			try
			{
				using (IEnumerator<FolderInfo> enumerator = folders.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						FolderInfo folderInfo = enumerator.Current;
						try
						{
							if (folderInfo.ContainerClass == "IPF.Contact" && this.arr_Selected_Folders_Updated.Contains(this.ToTitleCase(folderInfo.RetrieveFullPath())))
							{
								this.ExportContactFolder(folderInfo);
							}
							FolderInfoCollection subFolders = folderInfo.GetSubFolders();
							if (subFolders.Count > 0)
							{
								this.ExportContactFolders(subFolders);
							}
						}
						catch (Exception ex)
						{
						}
					}
				}
			}
			catch (Exception ex2)
			{
			}
		}

		private void ShowVCardProgress(string vCard, int count)
		{
			try
			{
				if (this.statusTextBox.InvokeRequired)
				{
					base.Invoke(new ConvertForm.VCardProgressHandler(this.ShowVCardProgress), new object[]
					{
						vCard,
						count
					});
				}
				else
				{
					if (count == -1)
					{
						this.statusTextBox.Text = "Data Extraction Preparation inprogress....";
						this.statusProgressBar.Visible = true;
						this.statusProgressBar.Visible = false;
						this.marqueeProgressBar.Visible = true;
					}
					else
					{
						if (count == -2)
						{
							this.statusTextBox.Text = "Data Extraction Completed !";
							this.statusProgressBar.Visible = false;
							this.statusProgressBar.Visible = true;
							this.marqueeProgressBar.Visible = false;
						}
						else
						{
							this.statusTextBox.Text = count.ToString() + " Processed";
						}
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Saves each contact as "&lt;display name&gt;&lt;n&gt;.vcf" in destinationPath; for
		/// example, "Ann Lee" with contactCount 3 gives "Ann Lee3.vcf". A null display name becomes
		/// empty. The counter advances only after Save succeeds, and the progress shows the count
		/// before the increment, so the first contact reads "0 Processed".
		/// </summary>
		private void ExportContactFolder(FolderInfo folder)
		{
			try
			{
				string destination = this.destinationPath;
				MessageInfoCollection contents = folder.GetContents(0, 10000);
				string displayName = string.Empty;
				int num = 0;
				using (IEnumerator<MessageInfo> enumerator = contents.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						MessageInfo messageInfo = enumerator.Current;
						try
						{
							displayName = this.sourceStorage.ExtractMessage(messageInfo).DisplayName;
							MapiContact mapiContact = (MapiContact)this.sourceStorage.ExtractMessage(messageInfo).ToMapiMessageItem();
							string contactName = mapiContact.NameInfo.DisplayName ?? string.Empty;
							string vcfPath = destination + "\\" + this.GetSafeFilename(contactName) + this.contactCount.ToString() + ".vcf";
							mapiContact.Save(vcfPath, ContactSaveFormat.VCard);
							this.ShowVCardProgress(vcfPath, this.contactCount++);
							if (num >= 10000)
							{
								break;
							}
							num++;
						}
						catch (Exception ex)
						{
						}
					}
				}
			}
			catch (Exception ex2)
			{
			}
		}
		/// <summary>
		/// Raised by outputStorage on the thread that adds the message; SetStatusText carries the
		/// text to the UI thread.
		/// </summary>
		private void OnMessageAdded(object sender, MessageAddedEventArgs e)
		{
			this.emailCount++;
			this.SetStatusText("Processed " + this.emailCount.ToString() + " Emails from - " + this.currentFolderTitle + "]");
		}

		/// <summary>
		/// Copies the selected folders into a new Unicode PST. Tasks, notes, journals and
		/// appointments go to fixed root folders; other items go to the same-named top-level
		/// folder; deeper levels are handled by CopyFolders. Exceptions escape to RunConversion,
		/// which reports them.
		/// </summary>
		private void ConvertToPst()
		{
			try
			{
				this.ShowPreparing();
				this.inputStorage = PersonalStorage.FromFile(this.pstFilePath);
				// The output path comes from the PST save dialog; Create makes a new storage at
				// that path.
				this.outputStorage = PersonalStorage.Create(this.destinationPath, FileFormatVersion.Unicode);
				// The subscription comes before any copy, so every added message is counted in
				// emailCount.
				this.outputStorage.MessageAdded += this.OnMessageAdded;
				// The top-level folders and their subtrees are mirrored first, so the lookups by
				// name below find a target.
				this.CreateFolderStructure(this.inputStorage, this.outputStorage);
				using (IEnumerator<FolderInfo> enumerator = this.inputStorage.RootFolder.GetSubFolders().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						FolderInfo folderInfo = enumerator.Current;
						// Only selected top-level folders copy their own items; the subfolder step
						// at the end of the loop runs for every top-level folder.
						if (this.arr_Selected_Folders_Updated.Contains(this.ToTitleCase(folderInfo.RetrieveFullPath())))
						{
							if (folderInfo.ContainerClass == "IPF.Task")
							{
								try
								{
									if (folderInfo.ContentCount > 0)
									{
										MessageInfoCollection contents = folderInfo.GetContents(true);
										// Items from a task folder are gathered into a root folder
										// named "tasks", which is created if the lookup returns
										// null; notes, journal and calendar below follow the same
										// pattern.
										FolderInfo tasksFolder = this.outputStorage.RootFolder.GetSubFolder("tasks");
										if (tasksFolder == null)
										{
											tasksFolder = this.outputStorage.RootFolder.AddSubFolder("tasks");
										}
										int num = 0;
										using (IEnumerator<MessageInfo> enumerator2 = contents.GetEnumerator())
										{
											while (enumerator2.MoveNext())
											{
												MessageInfo messageInfo = enumerator2.Current;
												try
												{
													MapiTask mapiTask = (MapiTask)this.inputStorage.ExtractMessage(messageInfo).ToMapiMessageItem();
													tasksFolder.AddMapiMessageItem(mapiTask);
													this.SetStatusText("Processed " + this.emailCount.ToString() + " Emails from - " + folderInfo.DisplayName + "]");
													if (num >= 10000)
													{
														break;
													}
													num++;
												}
												catch (Exception ex)
												{
												}
											}
										}
									}
								}
								catch (Exception ex2)
								{
								}
							}
							else
							{
								if (folderInfo.ContainerClass == "IPF.StickyNote")
								{
									try
									{
										if (folderInfo.ContentCount > 0)
										{
											MessageInfoCollection contents2 = folderInfo.GetContents();
											FolderInfo notesFolder = this.outputStorage.RootFolder.GetSubFolder("notes");
											if (notesFolder == null)
											{
												notesFolder = this.outputStorage.RootFolder.AddSubFolder("notes");
											}
											int num2 = 0;
											using (IEnumerator<MessageInfo> enumerator3 = contents2.GetEnumerator())
											{
												while (enumerator3.MoveNext())
												{
													MessageInfo messageInfo2 = enumerator3.Current;
													try
													{
														MapiNote mapiNote = (MapiNote)this.inputStorage.ExtractMessage(messageInfo2).ToMapiMessageItem();
														notesFolder.AddMapiMessageItem(mapiNote);
														this.SetStatusText("Processed " + this.emailCount.ToString() + " Emails from - " + folderInfo.DisplayName + "]");
														if (num2 >= 10000)
														{
															break;
														}
														num2++;
													}
													catch (Exception ex3)
													{
													}
												}
											}
										}
									}
									catch (Exception ex4)
									{
									}
								}
								else
								{
									if (folderInfo.ContainerClass == "IPF.Journal")
									{
										try
										{
											if (folderInfo.ContentCount > 0)
											{
												MessageInfoCollection contents3 = folderInfo.GetContents();
												FolderInfo journalFolder = this.outputStorage.RootFolder.GetSubFolder("journal");
												if (journalFolder == null)
												{
													journalFolder = this.outputStorage.RootFolder.AddSubFolder("journal");
												}
												int num3 = 0;
												using (IEnumerator<MessageInfo> enumerator4 = contents3.GetEnumerator())
												{
													while (enumerator4.MoveNext())
													{
														MessageInfo messageInfo3 = enumerator4.Current;
														try
														{
															MapiJournal mapiJournal = (MapiJournal)this.inputStorage.ExtractMessage(messageInfo3).ToMapiMessageItem();
															journalFolder.AddMapiMessageItem(mapiJournal);
															this.SetStatusText("Processed " + this.emailCount.ToString() + " Emails from - " + folderInfo.DisplayName + "]");
															if (num3 >= 10000)
															{
																break;
															}
															num3++;
														}
														catch (Exception ex5)
														{
														}
													}
												}
											}
										}
										catch (Exception ex6)
										{
										}
									}
									else
									{
										if (folderInfo.ContainerClass == "IPF.Appointment")
										{
											try
											{
												if (folderInfo.ContentCount > 0)
												{
													MessageInfoCollection contents4 = folderInfo.GetContents();
													FolderInfo calendarFolder = this.outputStorage.RootFolder.GetSubFolder("calendar");
													if (calendarFolder == null)
													{
														calendarFolder = this.outputStorage.RootFolder.AddSubFolder("calendar");
													}
													int num4 = 0;
													using (IEnumerator<MessageInfo> enumerator5 = contents4.GetEnumerator())
													{
														while (enumerator5.MoveNext())
														{
															MessageInfo messageInfo4 = enumerator5.Current;
															try
															{
																MapiCalendar mapiCalendar = (MapiCalendar)this.inputStorage.ExtractMessage(messageInfo4).ToMapiMessageItem();
																calendarFolder.AddMapiMessageItem(mapiCalendar);
																this.SetStatusText("Processed " + this.emailCount.ToString() + " Emails from - " + folderInfo.DisplayName + "]");
																if (num4 >= 10000)
																{
																	break;
																}
																num4++;
															}
															catch (Exception ex7)
															{
															}
														}
													}
												}
											}
											catch (Exception ex8)
											{
											}
										}
										else
										{
											// Ordinary mail folders copy into the output top-level
											// folder with the same display name, and each item is
											// looked up there again.
											int i = 0;
											if (folderInfo.ContentCount > 0)
											{
												try
												{
													MessageInfoCollection contents5;
													try
													{
														contents5 = folderInfo.GetContents(i, 10000);
													}
													catch (Exception ex9)
													{
														try
														{
															contents5 = folderInfo.GetContents(true);
														}
														catch (Exception ex10)
														{
															// This break leaves the top-level folder loop, so no
															// later top-level folder is copied when both content
															// reads fail.
															break;
														}
													}
													this.ShowFolderProgress(0, "Other data Folder(" + folderInfo.DisplayName + "]");
													int num5 = 0;
													using (IEnumerator<MessageInfo> enumerator6 = contents5.GetEnumerator())
													{
														while (enumerator6.MoveNext())
														{
															MessageInfo messageInfo5 = enumerator6.Current;
															try
															{
																FolderInfo subFolder = this.outputStorage.RootFolder.GetSubFolder(folderInfo.DisplayName);
																if (subFolder != null)
																{
																	try
																	{
																		MapiMessage mapiMessage = this.inputStorage.ExtractMessage(messageInfo5);
																		subFolder.AddMessage(mapiMessage);
																		this.SetStatusText("Processed " + this.emailCount.ToString() + " Emails from - " + folderInfo.DisplayName + "]");
																		// Here the counter grows before the check, so at
																		// most 10000 items are copied from such a folder.
																		num5++;
																		if (num5 >= 10000)
																		{
																			break;
																		}
																	}
																	catch (Exception ex11)
																	{
																	}
																}
															}
															catch (Exception ex12)
															{
															}
														}
													}
												}
												catch (Exception ex13)
												{
												}
											}
										}
									}
								}
							}
						}
						// The input subfolder is looked up by display name and the output one by
						// its title-cased name, matching how CreateFolderStructure named it.
						if (folderInfo.GetSubFolders().Count > 0)
						{
							try
							{
								this.CopyFolders(this.inputStorage.RootFolder.GetSubFolder(folderInfo.DisplayName).GetSubFolders(), this.outputStorage.RootFolder.GetSubFolder(this.ToTitleCase(folderInfo.DisplayName)).GetSubFolders());
							}
							catch (Exception ex14)
							{
							}
						}
					}
				}
				// ShowFolderProgress(-2) runs last and leaves "resolving" text with the bar
				// hidden; RunConversion's finally then calls ShowMessage(-2) again, which shows
				// the completion text.
				try
				{
					this.inputStorage.Dispose();
					this.outputStorage.Dispose();
					this.ShowMessage(-2, string.Empty);
					this.ShowFolderProgress(-2, string.Empty);
				}
				catch (Exception ex15)
				{
				}
				MessageBox.Show("Operation Completed !\r\n\r\nThanks for using Stellar Converter for OST.");
			}
			catch (Exception ex16)
			{
				throw;
			}
		}
		private void ShowPreparing()
		{
			try
			{
				if (this.statusTextBox.InvokeRequired)
				{
					base.Invoke(new ConvertForm.RefreshHandler(this.ShowPreparing), new object[0]);
				}
				else
				{
					this.statusTextBox.Text = "Data Extraction Preparation inprogress....";
				}
			}
			catch (Exception ex)
			{
			}
		}


		/// <summary>
		/// Only 0 and -2 change anything: 0 shows the bar and extractedCount; -2 hides the bar and
		/// shows the "resolving" text. Other counters do nothing.
		/// </summary>
		private void ShowFolderProgress(int counter, string message)
		{
			try
			{
				if (this.statusProgressBar.InvokeRequired)
				{
					base.Invoke(new ConvertForm.ProgressMessageHandler(this.ShowFolderProgress), new object[]
					{
						counter,
						message
					});
				}
				else
				{
					if (counter != -2)
					{
						if (counter == 0)
						{
							this.statusProgressBar.Visible = true;
							this.statusTextBox.Text = "Processed " + this.extractedCount.ToString() + " Emails";
						}
					}
					else
					{
						this.statusProgressBar.Visible = false;
						this.statusTextBox.Text = "Data extraction resolving inprogress...";
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Each predefined folder is created in its own try, so one that fails does not stop the
		/// rest. Then each top-level source folder gets a title-cased target, found or added, and
		/// its subtree is mirrored; for example, "sent items" looks for "Sent Items".
		/// </summary>
		private void CreateFolderStructure(PersonalStorage source, PersonalStorage target)
		{
			try
			{
				try
				{
					target.CreatePredefinedFolder("Tasks", StandardIpmFolder.Tasks);
				}
				catch (Exception ex)
				{
				}
				try
				{
					target.CreatePredefinedFolder("calendar", StandardIpmFolder.Appointments);
				}
				catch (Exception ex2)
				{
				}
				try
				{
					target.CreatePredefinedFolder("Contacts", StandardIpmFolder.Contacts);
				}
				catch (Exception ex3)
				{
				}
				try
				{
					target.CreatePredefinedFolder("Inbox", StandardIpmFolder.Inbox);
				}
				catch (Exception ex4)
				{
				}
				try
				{
					target.CreatePredefinedFolder("journal", StandardIpmFolder.Journal);
				}
				catch (Exception ex5)
				{
				}
				try
				{
					target.CreatePredefinedFolder("notes", StandardIpmFolder.Notes);
				}
				catch (Exception ex6)
				{
				}
				try
				{
					target.CreatePredefinedFolder("Sent Items", StandardIpmFolder.SentItems);
				}
				catch (Exception ex7)
				{
				}
				try
				{
					target.CreatePredefinedFolder("Deleted Items", StandardIpmFolder.DeletedItems);
				}
				catch (Exception ex8)
				{
				}
				try
				{
					target.CreatePredefinedFolder("tasks", StandardIpmFolder.Unspecified);
				}
				catch (Exception ex9)
				{
				}
				using (IEnumerator<FolderInfo> enumerator = source.RootFolder.GetSubFolders().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						FolderInfo folderInfo = enumerator.Current;
						FolderInfo targetFolder = null;
						try
						{
							if (target.RootFolder.GetSubFolder(this.ToTitleCase(folderInfo.DisplayName)) == null)
							{
								targetFolder = target.RootFolder.AddSubFolder(this.ToTitleCase(folderInfo.DisplayName));
							}
							if (targetFolder == null)
							{
								targetFolder = target.RootFolder.GetSubFolder(this.ToTitleCase(folderInfo.DisplayName));
							}
							if (folderInfo.HasSubFolders)
							{
								this.CreateSubFolders(folderInfo, targetFolder);
							}
						}
						catch (Exception ex10)
						{
						}
					}
				}
			}
			catch (Exception ex11)
			{
			}
		}

		/// <summary>
		/// Find-or-add at each level means an existing target folder is reused rather than
		/// duplicated.
		/// </summary>
		private void CreateSubFolders(FolderInfo source, FolderInfo target)
		{
			try
			{
				using (IEnumerator<FolderInfo> enumerator = source.GetSubFolders().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						FolderInfo folderInfo = enumerator.Current;
						try
						{
							FolderInfo targetSubFolder = target.GetSubFolder(this.ToTitleCase(folderInfo.DisplayName));
							if (targetSubFolder == null)
							{
								targetSubFolder = target.AddSubFolder(this.ToTitleCase(folderInfo.DisplayName));
							}
							if (folderInfo.HasSubFolders)
							{
								this.CreateSubFolders(folderInfo, targetSubFolder);
							}
						}
						catch (Exception ex)
						{
						}
					}
				}
			}
			catch (Exception ex2)
			{
			}
		}
		/// <summary>
		/// Same result as ToTitleCase, but on failure, for example a null input, the value comes
		/// back unchanged instead of an exception.
		/// </summary>
		private string SafeTitleCase(string value)
		{
			string result;
			try
			{
				result = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value.ToLower());
			}
			catch (Exception ex)
			{
				result = value;
			}
			return result;
		}

		/// <summary>
		/// Lower-casing first matters because TextInfo.ToTitleCase leaves all-capital words as they
		/// are; for example, "TOP OF personal folders" becomes "Top Of Personal Folders". The
		/// result depends on the current culture, and null input throws.
		/// </summary>
		public string ToTitleCase(string str)
		{
			return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(str.ToLower());
		}


		/// <summary>
		/// Copies one level of source folders into the same-named target siblings, then recurses.
		/// Folders whose names contain "deleted", "outbox" or "synchronisation issues", in any
		/// case, are skipped together with their subtrees. The selection test covers only a
		/// folder's own items; its subfolders are visited whatever its state.
		/// </summary>
		private void CopyFolders(FolderInfoCollection sourceFolders, FolderInfoCollection targetFolders)
		{
			try
			{
				int num = 0;
				while (num < sourceFolders.Count)
				{
					ConvertForm.FolderTitleMatcher matcher = new ConvertForm.FolderTitleMatcher();
					matcher.owner = this;
					matcher.sourceFolder = sourceFolders[num];
					FolderInfo targetFolder;
					try
					{
						// First throws when no target sibling has the same title-cased name, and
						// the catch then uses the output root's Inbox as the target.
						targetFolder = targetFolders.Where(new Func<FolderInfo, bool>(matcher.MatchesFolder)).First<FolderInfo>();
					}
					catch (Exception ex)
					{
						targetFolder = this.outputStorage.RootFolder.GetSubFolder("Inbox");
					}
					if (!matcher.sourceFolder.DisplayName.ToLower().Contains("deleted") && !matcher.sourceFolder.DisplayName.ToLower().Contains("outbox") && !matcher.sourceFolder.DisplayName.ToLower().Contains("synchronisation issues"))
					{
						if (this.arr_Selected_Folders_Updated.Contains(this.ToTitleCase(matcher.sourceFolder.RetrieveFullPath())))
						{
							if (matcher.sourceFolder.ContainerClass == "IPF.Task")
							{
								try
								{
									if (matcher.sourceFolder.ContentCount > 0)
									{
										MessageInfoCollection contents = matcher.sourceFolder.GetContents(true);
										// Task and note items go to the root-level "tasks" and
										// "notes" folders, created if absent; journal items go to
										// root "journal" without that check.
										FolderInfo tasksFolder = this.outputStorage.RootFolder.GetSubFolder("tasks");
										if (tasksFolder == null)
										{
											tasksFolder = this.outputStorage.RootFolder.AddSubFolder("tasks");
										}
										int num2 = 0;
										using (IEnumerator<MessageInfo> enumerator = contents.GetEnumerator())
										{
											while (enumerator.MoveNext())
											{
												MessageInfo messageInfo = enumerator.Current;
												try
												{
													MapiTask mapiTask = (MapiTask)this.inputStorage.ExtractMessage(messageInfo).ToMapiMessageItem();
													tasksFolder.AddMapiMessageItem(mapiTask);
													this.SetStatusText("Processed " + this.emailCount.ToString() + " Emails from - " + matcher.sourceFolder.DisplayName + "]");
													if (num2 >= 10000)
													{
														break;
													}
													num2++;
												}
												catch (Exception ex2)
												{
												}
											}
										}
									}
								}
								catch (Exception ex3)
								{
								}
							}
							else
							{
								if (matcher.sourceFolder.ContainerClass == "IPF.StickyNote")
								{
									try
									{
										if (matcher.sourceFolder.ContentCount > 0)
										{
											MessageInfoCollection contents2 = matcher.sourceFolder.GetContents(true);
											FolderInfo notesFolder = this.outputStorage.RootFolder.GetSubFolder("notes");
											if (notesFolder == null)
											{
												notesFolder = this.outputStorage.RootFolder.AddSubFolder("notes");
											}
											int num3 = 0;
											using (IEnumerator<MessageInfo> enumerator2 = contents2.GetEnumerator())
											{
												while (enumerator2.MoveNext())
												{
													MessageInfo messageInfo2 = enumerator2.Current;
													try
													{
														MapiNote mapiNote = (MapiNote)this.inputStorage.ExtractMessage(messageInfo2).ToMapiMessageItem();
														notesFolder.AddMapiMessageItem(mapiNote);
														this.SetStatusText("Processed " + this.emailCount.ToString() + " Emails from - " + matcher.sourceFolder.DisplayName + "]");
														if (num3 >= 10000)
														{
															break;
														}
														num3++;
													}
													catch (Exception ex4)
													{
													}
												}
											}
										}
									}
									catch (Exception ex5)
									{
									}
								}
								else
								{
									if (matcher.sourceFolder.ContainerClass == "IPF.Journal")
									{
										try
										{
											if (matcher.sourceFolder.ContentCount > 0)
											{
												MessageInfoCollection contents3 = matcher.sourceFolder.GetContents(true);
												FolderInfo journalFolder = this.outputStorage.RootFolder.GetSubFolder("journal");
												int num4 = 0;
												using (IEnumerator<MessageInfo> enumerator3 = contents3.GetEnumerator())
												{
													while (enumerator3.MoveNext())
													{
														MessageInfo messageInfo3 = enumerator3.Current;
														try
														{
															MapiJournal mapiJournal = (MapiJournal)this.inputStorage.ExtractMessage(messageInfo3).ToMapiMessageItem();
															journalFolder.AddMapiMessageItem(mapiJournal);
															this.SetStatusText("Processed " + this.emailCount.ToString() + " Emails from - " + matcher.sourceFolder.DisplayName + "]");
															if (num4 >= 10000)
															{
																break;
															}
															num4++;
														}
														catch (Exception ex6)
														{
														}
													}
												}
											}
										}
										catch (Exception ex7)
										{
										}
									}
									else
									{
										if (matcher.sourceFolder.ContainerClass == "IPF.Appointment")
										{
											try
											{
												if (matcher.sourceFolder.ContentCount > 0)
												{
													MessageInfoCollection contents4 = matcher.sourceFolder.GetContents(true);
													// The calendar target is the same-named folder matched
													// above at this level, as for mail.
													int num5 = 0;
													using (IEnumerator<MessageInfo> enumerator4 = contents4.GetEnumerator())
													{
														while (enumerator4.MoveNext())
														{
															MessageInfo messageInfo4 = enumerator4.Current;
															try
															{
																MapiCalendar mapiCalendar = (MapiCalendar)this.inputStorage.ExtractMessage(messageInfo4).ToMapiMessageItem();
																targetFolder.AddMapiMessageItem(mapiCalendar);
																this.SetStatusText("Processed " + this.emailCount.ToString() + " Emails from - " + matcher.sourceFolder.DisplayName + "]");
																if (num5 >= 10000)
																{
																	break;
																}
																num5++;
															}
															catch (Exception ex8)
															{
															}
														}
													}
												}
											}
											catch (Exception ex9)
											{
											}
										}
										else
										{
											int i = 0;
											if (matcher.sourceFolder.ContentCount > 0)
											{
												try
												{
													MessageInfoCollection contents5;
													try
													{
														contents5 = matcher.sourceFolder.GetContents(i, 10000);
													}
													catch (Exception ex10)
													{
														try
														{
															contents5 = matcher.sourceFolder.GetContents(true);
														}
														catch (Exception ex11)
														{
															// When both content reads fail, the input storage is
															// reopened and walked along the target folder's
															// path: "\\Inbox\\Work" splits to "", "Inbox",
															// "Work", and index 0 and empty parts are skipped.
															// The break then ends this level's loop, so later
															// siblings at this level are not copied.
															try
															{
																this.inputStorage.Dispose();
															}
															catch (Exception ex12)
															{
															}
															try
															{
																this.inputStorage = PersonalStorage.FromFile(this.pstFilePath);
															}
															catch (Exception ex13)
															{
															}
															this.targetFolderPath = targetFolder.RetrieveFullPath();
															matcher.sourceFolder = null;
															matcher.sourceFolder = this.inputStorage.RootFolder;
															string[] array = this.targetFolderPath.Split(new char[]
															{
																'\\'
															});
															int j = 1;
															while (j < array.Length)
															{
																string text = array[j];
																if (text != string.Empty)
																{
																	matcher.sourceFolder = matcher.sourceFolder.GetSubFolder(text);
																}
																j++;
															}
															break;
														}
													}
													int num6 = 0;
													using (IEnumerator<MessageInfo> enumerator5 = contents5.GetEnumerator())
													{
														while (enumerator5.MoveNext())
														{
															MessageInfo messageInfo5 = enumerator5.Current;
															try
															{
																MapiMessage mapiMessage = this.inputStorage.ExtractMessage(messageInfo5);
																targetFolder.AddMessage(mapiMessage);
																this.SetStatusText("Processed " + this.emailCount.ToString() + " Emails from - " + matcher.sourceFolder.DisplayName + "]");
																if (num6 >= 10000)
																{
																	break;
																}
																num6++;
															}
															catch (Exception ex14)
															{
															}
														}
													}
												}
												catch (Exception ex15)
												{
												}
											}
										}
									}
								}
							}
						}
						// Recursion pairs the source folder's children with the matched target's
						// children, so a folder that fell back to Inbox has its subtree matched
						// against Inbox's subfolders.
						if (matcher.sourceFolder.GetSubFolders().Count > 0)
						{
							try
							{
								this.CopyFolders(matcher.sourceFolder.GetSubFolders(), targetFolder.GetSubFolders());
							}
							catch (Exception ex16)
							{
							}
						}
					}
					num++;
				}
			}
			catch (Exception ex17)
			{
			}
		}
		/// <summary>
		/// PST and MBOX ask for a file path, other formats for a directory. The folder dialog's
		/// result is not checked, so after Cancel the box takes whatever SelectedPath holds.
		/// </summary>
		private void browseButton_Click(object sender, EventArgs e)
		{
			if (this.pstRadio.Checked)
			{
				if (this.saveFileDialog.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}
				this.destinationTextBox.Text = this.saveFileDialog.FileName;
			}
			else
			{
				if (this.mboxRadio.Checked)
				{
					if (this.mboxSaveFileDialog.ShowDialog() == DialogResult.Cancel)
					{
						return;
					}
					this.destinationTextBox.Text = this.mboxSaveFileDialog.FileName;
				}
				else
				{
					this.folderBrowserDialog.ShowDialog();
					this.destinationTextBox.Text = this.folderBrowserDialog.SelectedPath;
				}
			}
		}

		/// <summary>
		/// Switching the MBOX mode clears the destination, and convertButton_Click will not start
		/// until one is chosen again.
		/// </summary>
		private void mailboxRadio_Click(object sender, EventArgs e)
		{
			this.destinationTextBox.Text = string.Empty;
			this.destinationPath = string.Empty;
		}

		private void standardRadio_Click(object sender, EventArgs e)
		{
			this.destinationTextBox.Text = string.Empty;
			this.destinationPath = string.Empty;
		}

		private void pstRadio_Click(object sender, EventArgs e)
		{
			this.wizardMessageLabel.Text = "Selected folders will be copied to a new PST file." + Environment.NewLine + "Original folder structure will remain.";
			this.exportOptionGroupBox.Visible = false;
		}

		/// <summary>
		/// Re-sent through Invoke when called off the UI thread; a failure while the form closes is
		/// discarded.
		/// </summary>
		private void SetStatusText(string message)
		{
			try
			{
				if (this.statusTextBox.InvokeRequired)
				{
					base.Invoke(new ConvertForm.MessageHandler(this.SetStatusText), new object[]
					{
						message
					});
				}
				else
				{
					this.statusTextBox.Text = message;
				}
			}
			catch (Exception ex)
			{
			}
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The sample folder tree shown here is replaced once LoadFolderTree opens
		/// a storage. The defaults are Convert to PST, Standard mode, all folders and Include Empty
		/// Folders. The image keys 0 to 6 follow the index order used by AddNode.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ConvertForm));
			TreeNode treeNode1 = new TreeNode("Inbox");
			TreeNode treeNode2 = new TreeNode("Archives");
			TreeNode treeNode3 = new TreeNode("Calendar");
			TreeNode treeNode4 = new TreeNode("Deleted Items");
			TreeNode treeNode5 = new TreeNode("Outbox");
			TreeNode treeNode6 = new TreeNode("Tasks");
			TreeNode treeNode7 = new TreeNode("Drafts");
			TreeNode treeNode8 = new TreeNode("Contacts");
			TreeNode treeNode9 = new TreeNode("Junk Email");
			TreeNode treeNode10 = new TreeNode("journal");
			TreeNode treeNode11 = new TreeNode("RSS Feeds");
			TreeNode treeNode12 = new TreeNode("notes");
			TreeNode treeNode13 = new TreeNode("Sent Items");
			TreeNode treeNode14 = new TreeNode("Conversation History");
			TreeNode treeNode15 = new TreeNode("Conflicts");
			TreeNode treeNode16 = new TreeNode("Local Failures");
			TreeNode treeNode17 = new TreeNode("Server Failures");
			TreeNode treeNode18 = new TreeNode("Synchronisation Issues", new TreeNode[]
			{
				treeNode15,
				treeNode16,
				treeNode17
			});
			TreeNode treeNode19 = new TreeNode("tasks");
			TreeNode treeNode20 = new TreeNode("Personal Folders", new TreeNode[]
			{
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
				treeNode19
			});
			TreeNode treeNode21 = new TreeNode("Search Folders");
			TreeNode treeNode22 = new TreeNode("Archive Folders");
			TreeNode treeNode23 = new TreeNode("Root", new TreeNode[]
			{
				treeNode1,
				treeNode2,
				treeNode3,
				treeNode4,
				treeNode20,
				treeNode21,
				treeNode22
			});
			TreeNode treeNode24 = new TreeNode("Recoverable Items");
			TreeNode treeNode25 = new TreeNode("PST-Files", new TreeNode[]
			{
				treeNode23,
				treeNode24
			});

			this.exportPathLabel = new Label();
			this.destinationTextBox = new TextBox();
			this.browseButton = new Button();
			this.folderOptionsGroupBox = new GroupBox();
			this.includeEmptyFoldersCheckBox = new CheckBox();
			this.includeAllFoldersRadio = new RadioButton();
			this.selectAllFoldersRadio = new RadioButton();
			this.convertButton = new Button();
			this.openFileDialog = new OpenFileDialog();
			this.statusProgressBar = new ProgressBar();
			this.folderTreeView = new TreeView();
			this.folderImageList = new ImageList(this.components);
			this.savingOptionGroupBox = new GroupBox();
			this.icsRadio = new RadioButton();
			this.mhtRadio = new RadioButton();
			this.vcfRadio = new RadioButton();
			this.pstRadio = new RadioButton();
			this.vcardRadio = new RadioButton();
			this.mboxRadio = new RadioButton();
			this.msgRadio = new RadioButton();
			this.mbxRadio = new RadioButton();
			this.emlRadio = new RadioButton();
			this.folderBrowserDialog = new FolderBrowserDialog();
			this.marqueeProgressBar = new ProgressBar();
			this.wizardMessageLabel = new Label();
			this.aboutLabel = new Label();
			this.exportOptionGroupBox = new GroupBox();
			this.mailboxRadio = new RadioButton();
			this.standardRadio = new RadioButton();
			this.saveFileDialog = new SaveFileDialog();
			this.mboxSaveFileDialog = new SaveFileDialog();
			this.statusTextBox = new TextBox();
			this.folderOptionsGroupBox.SuspendLayout();
			this.savingOptionGroupBox.SuspendLayout();
			this.exportOptionGroupBox.SuspendLayout();
			base.SuspendLayout();
			this.exportPathLabel.AutoSize = true;
			this.exportPathLabel.Location = new Point(287, 284);
			this.exportPathLabel.Name = "exportPathLabel";
			this.exportPathLabel.Size = new Size(116, 13);
			this.exportPathLabel.TabIndex = 11;
			this.exportPathLabel.Text = "Select file export path";
			this.destinationTextBox.Location = new Point(290, 301);
			this.destinationTextBox.Name = "destinationTextBox";
			this.destinationTextBox.Size = new Size(481, 20);
			this.destinationTextBox.TabIndex = 12;
			this.browseButton.Image = (Image)componentResourceManager.GetObject("browseButton.Image");
			this.browseButton.Location = new Point(670, 327);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new Size(101, 30);
			this.browseButton.TabIndex = 13;
			this.browseButton.Text = "Browse...";
			this.browseButton.TextAlign = ContentAlignment.MiddleRight;
			this.browseButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.browseButton.UseVisualStyleBackColor = true;
			this.browseButton.Click += new EventHandler(this.browseButton_Click);
			this.folderOptionsGroupBox.Controls.Add(this.includeEmptyFoldersCheckBox);
			this.folderOptionsGroupBox.Controls.Add(this.includeAllFoldersRadio);
			this.folderOptionsGroupBox.Controls.Add(this.selectAllFoldersRadio);
			this.folderOptionsGroupBox.Location = new Point(284, 132);
			this.folderOptionsGroupBox.Name = "folderOptionsGroupBox";
			this.folderOptionsGroupBox.Size = new Size(487, 47);
			this.folderOptionsGroupBox.TabIndex = 14;
			this.folderOptionsGroupBox.TabStop = false;
			this.folderOptionsGroupBox.Text = "Select any option to include/exclude empty folders";
			this.includeEmptyFoldersCheckBox.AutoSize = true;
			this.includeEmptyFoldersCheckBox.Checked = true;
			this.includeEmptyFoldersCheckBox.CheckState = CheckState.Checked;
			this.includeEmptyFoldersCheckBox.Location = new Point(344, 20);
			this.includeEmptyFoldersCheckBox.Name = "includeEmptyFoldersCheckBox";
			this.includeEmptyFoldersCheckBox.Size = new Size(125, 17);
			this.includeEmptyFoldersCheckBox.TabIndex = 2;
			this.includeEmptyFoldersCheckBox.Text = "Include Empty Folders";
			this.includeEmptyFoldersCheckBox.UseVisualStyleBackColor = true;
			this.includeAllFoldersRadio.AutoSize = true;
			this.includeAllFoldersRadio.Checked = true;
			this.includeAllFoldersRadio.Location = new Point(40, 19);
			this.includeAllFoldersRadio.Name = "includeAllFoldersRadio";
			this.includeAllFoldersRadio.Size = new Size(104, 17);
			this.includeAllFoldersRadio.TabIndex = 1;
			this.includeAllFoldersRadio.TabStop = true;
			this.includeAllFoldersRadio.Text = "Include all folders";
			this.includeAllFoldersRadio.UseVisualStyleBackColor = true;
			this.includeAllFoldersRadio.Click += new EventHandler(this.includeAllFoldersRadio_Click);
			this.selectAllFoldersRadio.AutoSize = true;
			this.selectAllFoldersRadio.Location = new Point(188, 19);
			this.selectAllFoldersRadio.Name = "selectAllFoldersRadio";
			this.selectAllFoldersRadio.Size = new Size(113, 17);
			this.selectAllFoldersRadio.TabIndex = 0;
			this.selectAllFoldersRadio.Text = "Select all sub-folder";
			this.selectAllFoldersRadio.UseVisualStyleBackColor = true;
			this.selectAllFoldersRadio.Click += new EventHandler(this.selectAllFoldersRadio_Click);
			this.convertButton.Image = (Image)componentResourceManager.GetObject("convertButton.Image");
			this.convertButton.Location = new Point(484, 423);
			this.convertButton.Name = "convertButton";
			this.convertButton.Size = new Size(101, 30);
			this.convertButton.TabIndex = 15;
			this.convertButton.Text = "Convert";
			this.convertButton.TextAlign = ContentAlignment.MiddleRight;
			this.convertButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.convertButton.UseVisualStyleBackColor = true;
			this.convertButton.Click += new EventHandler(this.convertButton_Click);
			this.openFileDialog.FileName = "Driver_Pack_Hwids";
			this.openFileDialog.Filter = "XML Files|*.xml";
			this.statusProgressBar.Location = new Point(301, 393);
			this.statusProgressBar.Name = "statusProgressBar";
			this.statusProgressBar.Size = new Size(461, 13);
			this.statusProgressBar.TabIndex = 16;
			this.folderTreeView.BackColor = Color.White;
			this.folderTreeView.BorderStyle = BorderStyle.None;
			this.folderTreeView.CheckBoxes = true;
			this.folderTreeView.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.folderTreeView.ForeColor = Color.Black;
			this.folderTreeView.FullRowSelect = true;
			this.folderTreeView.HideSelection = false;
			this.folderTreeView.HotTracking = true;
			this.folderTreeView.ImageIndex = 0;
			this.folderTreeView.ImageList = this.folderImageList;
			this.folderTreeView.ImeMode = ImeMode.On;
			this.folderTreeView.Indent = 15;
			this.folderTreeView.Location = new Point(8, 8);
			this.folderTreeView.Name = "folderTreeView";
			treeNode1.Name = "Inbox";
			treeNode1.Text = "Inbox";
			treeNode2.Name = "Archives";
			treeNode2.Text = "Archives";
			treeNode3.Name = "Calendar";
			treeNode3.Text = "Calendar";
			treeNode4.Name = "Deleted Items";
			treeNode4.Text = "Deleted Items";
			treeNode5.Name = "Outbox";
			treeNode5.Text = "Outbox";
			treeNode6.Name = "Tasks";
			treeNode6.Text = "Tasks";
			treeNode7.Name = "Drafts";
			treeNode7.Text = "Drafts";
			treeNode8.Name = "Contacts";
			treeNode8.Text = "Contacts";
			treeNode9.Name = "Junk Email";
			treeNode9.Text = "Junk Email";
			treeNode10.Name = "journal";
			treeNode10.Text = "journal";
			treeNode11.Name = "RSS Feeds";
			treeNode11.Text = "RSS Feeds";
			treeNode12.Name = "notes";
			treeNode12.Text = "notes";
			treeNode13.Name = "Sent Items";
			treeNode13.Text = "Sent Items";
			treeNode14.Name = "Conversation History";
			treeNode14.Text = "Conversation History";
			treeNode15.Name = "Conflicts";
			treeNode15.Text = "Conflicts";
			treeNode16.Name = "Local Failures";
			treeNode16.Text = "Local Failures";
			treeNode17.Name = "Server Failures";
			treeNode17.Text = "Server Failures";
			treeNode18.Name = "Synchronisation Issues";
			treeNode18.Text = "Synchronisation Issues";
			treeNode19.Name = "tasks";
			treeNode19.Text = "tasks";
			treeNode20.Name = "Personal Folders";
			treeNode20.Text = "Personal Folders";
			treeNode21.Name = "Search Folders";
			treeNode21.Text = "Search Folders";
			treeNode22.Name = "Archive Folders";
			treeNode22.Text = "Archive Folders";
			treeNode23.Name = "Root";
			treeNode23.Text = "Root";
			treeNode24.Name = "Recoverable Items";
			treeNode24.Text = "Recoverable Items";
			treeNode25.Name = "PST-Files";
			treeNode25.NodeFont = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			treeNode25.Text = "PST-Files";
			this.folderTreeView.Nodes.AddRange(new TreeNode[]
			{
				treeNode25
			});
			this.folderTreeView.RightToLeftLayout = true;
			this.folderTreeView.SelectedImageIndex = 0;
			this.folderTreeView.Size = new Size(271, 445);
			this.folderTreeView.TabIndex = 17;
			this.folderTreeView.AfterCheck += new TreeViewEventHandler(this.folderTreeView_AfterCheck);
			this.folderImageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("folderImageList.ImageStream");
			this.folderImageList.TransparentColor = Color.Transparent;
			this.folderImageList.Images.SetKeyName(0, "1.PNG");
			this.folderImageList.Images.SetKeyName(1, "Root.PNG");
			this.folderImageList.Images.SetKeyName(2, "5.PNG");
			this.folderImageList.Images.SetKeyName(3, "6.PNG");
			this.folderImageList.Images.SetKeyName(4, "8.PNG");
			this.folderImageList.Images.SetKeyName(5, "9.PNG");
			this.folderImageList.Images.SetKeyName(6, "11.PNG");
			this.savingOptionGroupBox.Controls.Add(this.icsRadio);
			this.savingOptionGroupBox.Controls.Add(this.mhtRadio);
			this.savingOptionGroupBox.Controls.Add(this.vcfRadio);
			this.savingOptionGroupBox.Controls.Add(this.pstRadio);
			this.savingOptionGroupBox.Controls.Add(this.vcardRadio);
			this.savingOptionGroupBox.Controls.Add(this.mboxRadio);
			this.savingOptionGroupBox.Controls.Add(this.msgRadio);
			this.savingOptionGroupBox.Controls.Add(this.mbxRadio);
			this.savingOptionGroupBox.Controls.Add(this.emlRadio);
			this.savingOptionGroupBox.Location = new Point(285, 10);
			this.savingOptionGroupBox.Name = "savingOptionGroupBox";
			this.savingOptionGroupBox.Size = new Size(486, 115);
			this.savingOptionGroupBox.TabIndex = 15;
			this.savingOptionGroupBox.TabStop = false;
			this.savingOptionGroupBox.Text = "Saving Option";
			this.icsRadio.AutoSize = true;
			this.icsRadio.Location = new Point(343, 88);
			this.icsRadio.Name = "icsRadio";
			this.icsRadio.Size = new Size(129, 17);
			this.icsRadio.TabIndex = 11;
			this.icsRadio.Text = "Convert PST to ICS";
			this.icsRadio.UseVisualStyleBackColor = true;
			this.mhtRadio.AutoSize = true;
			this.mhtRadio.Location = new Point(176, 88);
			this.mhtRadio.Name = "mhtRadio";
			this.mhtRadio.Size = new Size(161, 17);
			this.mhtRadio.TabIndex = 10;
			this.mhtRadio.Text = "Convert PST to MHT";
			this.mhtRadio.UseVisualStyleBackColor = true;
			this.vcfRadio.AutoSize = true;
			this.vcfRadio.Location = new Point(18, 88);
			this.vcfRadio.Name = "vcfRadio";
			this.vcfRadio.Size = new Size(144, 17);
			this.vcfRadio.TabIndex = 9;
			this.vcfRadio.Text = "Convert PST to VCF";
			this.vcfRadio.UseVisualStyleBackColor = true;
			this.pstRadio.AutoSize = true;
			this.pstRadio.Checked = true;
			this.pstRadio.Location = new Point(18, 20);
			this.pstRadio.Name = "pstRadio";
			this.pstRadio.Size = new Size(98, 17);
			this.pstRadio.TabIndex = 8;
			this.pstRadio.TabStop = true;
			this.pstRadio.Text = "Convert to PST";
			this.pstRadio.UseVisualStyleBackColor = true;
			this.pstRadio.Click += new EventHandler(this.pstRadio_Click);
			this.vcardRadio.AutoSize = true;
			this.vcardRadio.Location = new Point(343, 53);
			this.vcardRadio.Name = "vcardRadio";
			this.vcardRadio.Size = new Size(124, 17);
			this.vcardRadio.TabIndex = 7;
			this.vcardRadio.Text = "Convert PST to V-Card";
			this.vcardRadio.UseVisualStyleBackColor = true;
			this.vcardRadio.Click += new EventHandler(this.vcardRadio_Click);
			this.mboxRadio.AutoSize = true;
			this.mboxRadio.Location = new Point(176, 53);
			this.mboxRadio.Name = "mboxRadio";
			this.mboxRadio.Size = new Size(147, 17);
			this.mboxRadio.TabIndex = 5;
			this.mboxRadio.Text = "Convert PST to MBOX";
			this.mboxRadio.UseVisualStyleBackColor = true;
			this.mboxRadio.Click += new EventHandler(this.mboxRadio_Click);
			this.msgRadio.AutoSize = true;
			this.msgRadio.Location = new Point(343, 20);
			this.msgRadio.Name = "msgRadio";
			this.msgRadio.Size = new Size(138, 17);
			this.msgRadio.TabIndex = 4;
			this.msgRadio.Text = "Convert PST to MSG";
			this.msgRadio.UseVisualStyleBackColor = true;
			this.msgRadio.Click += new EventHandler(this.msgRadio_Click);
			this.mbxRadio.AutoSize = true;
			this.mbxRadio.Location = new Point(18, 53);
			this.mbxRadio.Name = "mbxRadio";
			this.mbxRadio.Size = new Size(146, 17);
			this.mbxRadio.TabIndex = 3;
			this.mbxRadio.Text = "Convert PST to MBX";
			this.mbxRadio.UseVisualStyleBackColor = true;
			this.mbxRadio.Click += new EventHandler(this.mbxRadio_Click);
			this.emlRadio.AutoSize = true;
			this.emlRadio.Location = new Point(176, 20);
			this.emlRadio.Name = "emlRadio";
			this.emlRadio.Size = new Size(136, 17);
			this.emlRadio.TabIndex = 2;
			this.emlRadio.Text = "Convert PST to EML";
			this.emlRadio.UseVisualStyleBackColor = true;
			this.emlRadio.Click += new EventHandler(this.emlRadio_Click);
			this.marqueeProgressBar.Location = new Point(304, 393);
			this.marqueeProgressBar.MarqueeAnimationSpeed = 1;
			this.marqueeProgressBar.Maximum = 1;
			this.marqueeProgressBar.Name = "marqueeProgressBar";
			this.marqueeProgressBar.Size = new Size(461, 13);
			this.marqueeProgressBar.Step = 1;
			this.marqueeProgressBar.Style = ProgressBarStyle.Marquee;
			this.marqueeProgressBar.TabIndex = 48;
			this.marqueeProgressBar.Visible = false;
			this.wizardMessageLabel.AutoSize = true;
			this.wizardMessageLabel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.wizardMessageLabel.ForeColor = Color.Brown;
			this.wizardMessageLabel.Location = new Point(301, 185);
			this.wizardMessageLabel.Name = "wizardMessageLabel";
			this.wizardMessageLabel.Size = new Size(428, 30);
			this.wizardMessageLabel.TabIndex = 49;
			this.wizardMessageLabel.Text = "Selected folders will be copied to a new PST file.\r\nOriginal folder structure will remain.";
			this.aboutLabel.AutoSize = true;
			this.aboutLabel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.aboutLabel.ForeColor = Color.Brown;
			this.aboutLabel.Location = new Point(301, 222);
			this.aboutLabel.Name = "aboutLabel";
			this.aboutLabel.Size = new Size(439, 30);
			this.aboutLabel.TabIndex = 50;
			this.aboutLabel.Text = "Exports all email data to the 'Original PST Folder Structure'. When 'Exports all email data' \r\nis selected, 'folder structure' of 'PST file' will be cloned. In this case, there will \r\nbe one .pst file with all the emails regardless of email subfolders.  \r\nEmails would be auto-saved to their respective parent folder.";
			this.exportOptionGroupBox.Controls.Add(this.mailboxRadio);
			this.exportOptionGroupBox.Controls.Add(this.standardRadio);
			this.exportOptionGroupBox.Location = new Point(488, 258);
			this.exportOptionGroupBox.Name = "exportOptionGroupBox";
			this.exportOptionGroupBox.Size = new Size(283, 36);
			this.exportOptionGroupBox.TabIndex = 52;
			this.exportOptionGroupBox.TabStop = false;
			this.exportOptionGroupBox.Text = "Select an option to export data";
			this.exportOptionGroupBox.Visible = false;
			this.mailboxRadio.AutoSize = true;
			this.mailboxRadio.Location = new Point(70, 9);
			this.mailboxRadio.Name = "mailboxRadio";
			this.mailboxRadio.Size = new Size(54, 17);
			this.mailboxRadio.TabIndex = 1;
			this.mailboxRadio.Text = "Mailbox";
			this.mailboxRadio.UseVisualStyleBackColor = true;
			this.mailboxRadio.Click += new EventHandler(this.mailboxRadio_Click);
			this.standardRadio.AutoSize = true;
			this.standardRadio.Checked = true;
			this.standardRadio.Location = new Point(182, 9);
			this.standardRadio.Name = "standardRadio";
			this.standardRadio.Size = new Size(61, 17);
			this.standardRadio.TabIndex = 0;
			this.standardRadio.TabStop = true;
			this.standardRadio.Text = "Standard";
			this.standardRadio.UseVisualStyleBackColor = true;
			this.standardRadio.Click += new EventHandler(this.standardRadio_Click);
			this.saveFileDialog.Filter = "MDBX files(*.mdbx)|.mdbx";
			this.mboxSaveFileDialog.Filter = "MBOX files(*.mbox) |*.mbox";
			this.statusTextBox.BackColor = SystemColors.InactiveBorder;
			this.statusTextBox.BorderStyle = BorderStyle.None;
			this.statusTextBox.Font = new Font("Segoe UI", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.statusTextBox.ForeColor = Color.Navy;
			this.statusTextBox.Location = new Point(304, 359);
			this.statusTextBox.Multiline = true;
			this.statusTextBox.Name = "statusTextBox";
			this.statusTextBox.Size = new Size(461, 29);
			this.statusTextBox.TabIndex = 54;
			this.statusTextBox.TextAlign = HorizontalAlignment.Center;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.InactiveBorder;
			base.ClientSize = new Size(774, 474);
			base.Controls.Add(this.statusTextBox);
			base.Controls.Add(this.exportOptionGroupBox);
			base.Controls.Add(this.aboutLabel);
			base.Controls.Add(this.wizardMessageLabel);
			base.Controls.Add(this.marqueeProgressBar);
			base.Controls.Add(this.savingOptionGroupBox);
			base.Controls.Add(this.folderTreeView);
			base.Controls.Add(this.statusProgressBar);
			base.Controls.Add(this.convertButton);
			base.Controls.Add(this.folderOptionsGroupBox);
			base.Controls.Add(this.browseButton);
			base.Controls.Add(this.destinationTextBox);
			base.Controls.Add(this.exportPathLabel);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "ConvertForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Convert PST File";
			base.Load += new EventHandler(this.ConvertForm_Load);
			this.folderOptionsGroupBox.ResumeLayout(false);
			this.folderOptionsGroupBox.PerformLayout();
			this.savingOptionGroupBox.ResumeLayout(false);
			this.savingOptionGroupBox.PerformLayout();
			this.exportOptionGroupBox.ResumeLayout(false);
			this.exportOptionGroupBox.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		/// <summary>
		/// Predicate holder for IsFolderSelected: key is set first, and MatchesKey is then handed
		/// to Where.
		/// </summary>
		private sealed class FolderKeyFilter
		{
			public string key;

			/// <summary>
			/// Ordinal, case-sensitive equality; a null list entry throws, and IsFolderSelected
			/// turns that into false.
			/// </summary>
			internal bool MatchesKey(string stringToCheck)
			{
				return stringToCheck.Equals(this.key);
			}
		}

		/// <summary>
		/// Matches folders by title-cased display name against the source folder held in
		/// sourceFolder.
		/// </summary>
		private sealed class FolderTitleMatcher
		{
			/// <summary>
			/// Must be set before MatchesFolder runs; CopyFolders' failure branch later reassigns
			/// it to the reopened storage's folder.
			/// </summary>
			public FolderInfo sourceFolder;

			/// <summary>
			/// The owning form supplies ToTitleCase, so both names are normalized the same way as
			/// the selection keys.
			/// </summary>
			public ConvertForm owner;

			internal bool MatchesFolder(FolderInfo folder)
			{
				return this.owner.ToTitleCase(folder.DisplayName) == this.owner.ToTitleCase(this.sourceFolder.DisplayName);
			}
		}
		/// <summary>
		/// Each delegate has the signature of the progress method that passes itself to Invoke when
		/// called off the UI thread.
		/// </summary>
		private delegate void CountProgressHandler(int count);

		private delegate void ProgressMessageHandler(int counter, string message);

		private delegate void RefreshHandler();

		private delegate void FolderProgressHandler(int counter, string folderName);

		private delegate void VCardProgressHandler(string vCard, int count);

		private delegate void MessageHandler(string message);
	}
}

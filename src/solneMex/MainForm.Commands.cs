/*
 * Handles the main window's events for a mail storage viewer: exporting the selected grid row's
 * message as an ICS calendar or MHTML file, opening a conversion dialog, filtering grid rows by
 * text, opening a web page and exiting. Each export reads the selected row's key cell, extracts
 * that message from loadedStorage2, saves it to the path the dialog chose and then shows a success
 * or failure box. Conversion first stops workerThread and disposes loadedStorage. It then walks
 * folderTree to fill recentPaths with the names of checked nodes and passes them to ConvertForm.
 * Many handlers are gated on a StringLookup.CheckFlag call and swallow exceptions.
 */
namespace solneMex
{
	using System;
	using Aspose.Email.Outlook.Pst;
	using System.Windows.Forms;
	using System.Diagnostics;
	using Aspose.Email.Outlook;

	public partial class MainForm : Form
	{
		private void SaveCalendarAsIcs(object sender, EventArgs e)
		{
			// SaveCalendarAsIcs runs its body only when CheckFlag(436) is true, while the other
			// handlers here skip their body when their CheckFlag check is true.
			if (AppCore.StringLookup.CheckFlag(436))
			{
				// With no selected row there is nothing to save, so no file is asked for.
				if (dataGrid.SelectedRows.Count == 0)
				{
					return;
				}
				DialogResult dialogResult = saveDialog.ShowDialog();
				int index = dataGrid.SelectedRows[0].Index;
				if (dialogResult != DialogResult.Cancel)
				{
					try
					{
						string text = string.Empty;
						try
						{
							text = dataGrid.Rows[index].Cells[AppCore.StringLookup.GetString(31206)].Value.ToString();
						}
						catch
						{
						}
						// The cast fails for any selected message that is not a calendar item, and
						// the catch below then shows the failure message.
						Aspose.Email.Outlook.MapiCalendar mapiCalendar = (Aspose.Email.Outlook.MapiCalendar)loadedStorage2.ExtractMessage(dataGrid.SelectedRows[0].Cells[AppCore.StringLookup.GetString(31274)].Value.ToString()).ToMapiMessageItem();
						// Any failure in the lookup, the extraction, the cast or this save goes to
						// the catch below.
						mapiCalendar.Save(saveDialog.FileName, Aspose.Email.Mail.AppointmentSaveFormat.Ics);
						MessageBox.Show(AppCore.StringLookup.GetString(33290));
					}
					catch
					{
						MessageBox.Show(AppCore.StringLookup.GetString(33332));
					}
				}
			}
		}

		private void ConvertPstFile(object sender, EventArgs e)
		{
			if (AppCore.StringLookup.CheckFlag(440))
			{
			}
			else
			{
				try
				{
					// An exception at any step here, such as from a null field, skips the
					// remaining steps of this block, but conversion still goes on.
					workerThread.Abort();
					loadedStorage.Dispose();
					loadedStorage = null;
				}
				catch
				{
				}
				// CollectCheckedNodes only appends, so clearing first keeps names from an earlier
				// run out of this list.
				recentPaths.Clear();
				CollectAllCheckedFolders(folderTree);
				ConvertForm convertForm = new ConvertForm();
				convertForm.arr_Selected_Folders = recentPaths;
				// OldGPSTName is used only when GPSTName is empty and OldGPSTName is not. For
				// example, with GPSTName "" and OldGPSTName "a.pst", num is 0 and the source is
				// "a.pst". If both are empty, num is 1 and the source is the empty GPSTName.
				int num;
				if (GPSTName == string.Empty)
				{
					if (OldGPSTName != string.Empty)
					{
						num = 0;
					}
					else
					{
						num = 1;
					}
				}
				else
				{
					num = 1;
				}
				string sourcePath;
				if (num == 0)
				{
					sourcePath = OldGPSTName;
				}
				else
				{
					sourcePath = GPSTName;
				}
				convertForm.SourcePath = sourcePath;
				convertForm.ShowDialog();
			}
		}

		/// <summary>
		/// Pre-order walk: adds a checked node's Name, then recurses into every child, so the
		/// descendants of an unchecked node are still visited. A failing child skips only its own
		/// subtree. The body runs only when CheckFlag(444) is true.
		/// </summary>
		private void CollectCheckedNodes(TreeNode childTreeNode)
		{
			if (AppCore.StringLookup.CheckFlag(444))
			{
				try
				{
					bool @checked = childTreeNode.Checked;
					if (@checked)
					{
						recentPaths.Add(childTreeNode.Name);
					}
					foreach (TreeNode childNode in childTreeNode.Nodes)
					{
						try
						{
							CollectCheckedNodes(childNode);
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
		}

		/// <summary>
		/// Starts the recursive walk once for each root node of the tree.
		/// </summary>
		private void CollectAllCheckedFolders(TreeView nodeItems)
		{
			try
			{
				foreach (TreeNode childTreeNode in nodeItems.Nodes)
				{
					try
					{
						CollectCheckedNodes(childTreeNode);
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

		private void FilterMessages(object sender, EventArgs e)
		{
			if (AppCore.StringLookup.CheckFlag(448))
			{
			}
			else
			{
				try
				{
					string searchText = searchBox.Text.ToLower().Trim();
					if (searchText == string.Empty)
					{
						try
						{
							foreach (DataGridViewRow row in dataGrid.Rows)
							{
								try
								{
									row.Visible = true;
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
					else if (searchBox.Text.Trim().Length > 3)
					{
						try
						{
							foreach (DataGridViewRow row in dataGrid.Rows)
							{
								try
								{
									bool visible = false;
									// Every cell is checked even after a match. A cell whose Value
									// is null throws and is skipped by the catch, so it never
									// matches.
									for (int i = 0; i < dataGrid.Columns.Count; i++)
									{
										try
										{
											if (row.Cells[i].Value.ToString().ToLower().Contains(searchText))
											{
												visible = true;
											}
										}
										catch
										{
										}
									}
									row.Visible = visible;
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
				}
				catch
				{
				}
			}
		}

		private void OpenProductPage(object sender, EventArgs e)
		{
			try
			{
				// Each page handler here passes the same lookup key 4314, so they all start the
				// same target.
				Process.Start(AppCore.StringLookup.GetString(4314));
			}
			catch
			{
			}
		}

		private void OpenSupportPage(object sender, EventArgs e)
		{
			try
			{
				Process.Start(AppCore.StringLookup.GetString(4314));
			}
			catch
			{
			}
		}

		private void OpenOrderPage(object sender, EventArgs e)
		{
			try
			{
				Process.Start(AppCore.StringLookup.GetString(4314));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Exceptions from ConvertPstFile, including those outside its inner try, stop here.
		/// </summary>
		private void ConvertPstFileSafely(object sender, EventArgs e)
		{
			try
			{
				ConvertPstFile(sender, e);
			}
			catch
			{
			}
		}

		private void OpenGuidePage(object sender, EventArgs e)
		{
			try
			{
				Process.Start(AppCore.StringLookup.GetString(4314));
			}
			catch
			{
			}
		}

		private void OpenAboutPage(object sender, EventArgs e)
		{
			try
			{
				Process.Start(AppCore.StringLookup.GetString(4314));
			}
			catch
			{
			}
		}

		private void ExitFromMenu(object sender, EventArgs e)
		{
			try
			{
				Environment.Exit(0);
			}
			catch
			{
			}
		}

		private void OpenFeedbackPage(object sender, EventArgs e)
		{
			try
			{
				Process.Start(AppCore.StringLookup.GetString(4314));
			}
			catch
			{
			}
		}

		private void OpenUpdatePage(object sender, EventArgs e)
		{
			try
			{
				Process.Start(AppCore.StringLookup.GetString(4314));
			}
			catch
			{
			}
		}

		private void OpenFeaturesPage(object sender, EventArgs e)
		{
			try
			{
				Process.Start(AppCore.StringLookup.GetString(4314));
			}
			catch
			{
			}
		}

		private void ExitFromButton(object sender, EventArgs e)
		{
			try
			{
				Environment.Exit(0);
			}
			catch
			{
			}
		}

		private void ExitOnFormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Closing the main form ends the whole process with exit code 0 at once.
				Environment.Exit(0);
			}
			catch
			{
			}
		}

		private void ExportMessageAsMhtml(object sender, EventArgs e)
		{
			if (AppCore.StringLookup.CheckFlag(452))
			{
			}
			else
			{
				// SelectedRows[0] is read without a count check. With no selection it throws
				// inside the try, and the failure box is shown.
				if (mhtmlExportDialog.ShowDialog() != DialogResult.Cancel)
				{
					try
					{
						MapiMessage mapiMessage = loadedStorage2.ExtractMessage(dataGrid.SelectedRows[0].Cells[AppCore.StringLookup.GetString(31274)].Value.ToString());
						// The interpreter is chosen by the message class. It turns the MAPI
						// message into a mail message, which is saved as MHTML at the trimmed file
						// name.
						MailMessageInterpretorFactory.Instance.GetIntepretor(mapiMessage.MessageClass).Interpret(mapiMessage).Save(mhtmlExportDialog.FileName.Trim(), Aspose.Email.Mail.SaveOptions.DefaultMhtml);
						MessageBox.Show(AppCore.StringLookup.GetString(33290));
					}
					catch
					{
						MessageBox.Show(AppCore.StringLookup.GetString(33332));
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is released only on the disposing path, not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

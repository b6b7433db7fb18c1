/*
 * Holds a customer DMS path whose property-grid editor opens a folder browser.
 */
using System.Drawing.Design;

public class Customer
{
	private string dmsPath;

	[System.ComponentModel.Editor(typeof(Editors.FolderPathEditor), typeof(UITypeEditor))]
	public string DMS_Path
	{
		get
		{
			return this.dmsPath;
		}
		set
		{
			this.dmsPath = value;
		}
	}
}

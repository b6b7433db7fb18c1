/*
 * Lets a property grid pick a folder for a string property through a modal folder browser. This
 * happens only when the shared form state's first text is "VSS" or "DMS"; otherwise the value is
 * left as it was.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
namespace Editors
{
	internal class FolderPathEditor : UITypeEditor
	{

		private OpenFileDialog openFileDialog;
		public FolderPathEditor() : base()
		{
			this.openFileDialog = new OpenFileDialog();
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// Modal makes the property grid show an ellipsis button that calls EditValue.
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (FormState.SharedState.SharedFirstText == "VSS")
			{
				using (FolderBrowserDialog f = new FolderBrowserDialog())
				{
					f.ShowDialog();
					// Cancelling leaves SelectedPath empty on this new dialog, so the code falls
					// through and keeps the current value.
					if (!string.Equals(f.SelectedPath, ""))
					{
						return f.SelectedPath;
					}
				}
			}
			else if (FormState.SharedState.SharedFirstText == "DMS")
			{
				using (FolderBrowserDialog f = new FolderBrowserDialog())
				{
					f.ShowDialog();
					if (!string.Equals(f.SelectedPath, ""))
					{
						return f.SelectedPath;
					}
				}
			}
			// The base editor returns the incoming value unchanged.
			return base.EditValue(context, provider, value);
		}
	}
}

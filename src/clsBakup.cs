/*
 * Holds one backup path property whose Editor attribute tells a PropertyGrid to edit it with
 * Editors.FolderPathEditor.
 */
using System.ComponentModel;

public class clsBakup
{
    private string backupName;
    [Editor(typeof(Editors.FolderPathEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public string Backup_Path
    {
        get
        {
            return backupPath;
        }

        set
        {
            backupPath = value;
        }
    }

    private string backupPath;
}

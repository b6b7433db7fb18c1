public class DmsSettings
{

    private string _DMS_Path;
    /// <summary>
    /// Editing this property in a PropertyGrid opens the FolderPathEditor instead of a text box.
    /// </summary>
    [System.ComponentModel.Editor(typeof(Editors.FolderPathEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public string DMS_Path
    {
        get { return _DMS_Path; }
        set { _DMS_Path = value; }
    }
}

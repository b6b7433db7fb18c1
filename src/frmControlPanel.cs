using System.Windows.Forms;

/// <summary>
/// The control panel that frmMain opens as an MDI child.
/// </summary>
public class frmControlPanel : Form
{
    public frmControlPanel()
    {
        Name = "frmControlPanel";
        Closing += frmControlPanel_Closing;
    }

    /// <summary>
    /// frmMain opens a new control panel only while the shared reference is null.
    /// </summary>
    private void frmControlPanel_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        FormState.SharedState.SharedControlPanelForm = null;
    }
}

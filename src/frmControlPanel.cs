using System.Windows.Forms;

/// <summary>
/// The control panel that frmMain opens as an MDI child.
/// </summary>
public class frmControlPanel : Form
{
    public frmControlPanel()
    {
        Name = "frmControlPanel";
    }
}

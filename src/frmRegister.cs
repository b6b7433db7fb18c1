using System.Windows.Forms;

/// <summary>
/// The register form that frmMain, frmLogin and frmAMCExpired open.
/// </summary>
public class frmRegister : Form
{
    public frmRegister()
    {
        Name = "frmRegister";
    }
}

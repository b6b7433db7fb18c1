public class clsControlBind
{
    private string m_UserID;
    public string UserID
    {
        get { return m_UserID; }
        set { m_UserID = value; }
    }

    /// <summary>
    /// PasswordPropertyText only masks the value in a PropertyGrid. The field itself holds the text
    /// as given.
    /// </summary>
    private string m_Password;
    [System.ComponentModel.Category("Security")]
    [System.ComponentModel.Description("Demonstrates PasswordPropertyTextAttribute")]
    [System.ComponentModel.PasswordPropertyText(true)]
    public string Password
    {
        get { return m_Password; }
        set { m_Password = value; }
    }

    private string m_URL;
    public string URL
    {
        get { return m_URL; }
        set { m_URL = value; }
    }
}

/// <summary>
/// Declares six parameterless void operations and one boolean check that every implementing class
/// must provide.
/// </summary>
public interface IMaster
{
    void wp_Add();
    void wp_Edit();
    void wp_Delete();
    void wp_Fill();
    void wp_Retrieve();
    void wp_Clear();
    bool wf_Isvalid();
}

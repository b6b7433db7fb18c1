/// <summary>
/// Declares the same parameterless members as IMaster, so one class can satisfy both contracts.
/// </summary>
public interface ITransaction
{
    void wp_Add();
    void wp_Edit();
    void wp_Delete();
    void wp_Fill();
    void wp_Retrieve();
    void wp_Clear();
    bool wf_Isvalid();
}

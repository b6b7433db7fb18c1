/// <summary>
/// Mirrors the other contracts, except that its fill operation takes a caller-supplied query
/// string.
/// </summary>
public interface IMethods
{
    void wp_Add();
    void wp_Edit();
    void wp_Delete();
    void wp_Fill(string sqlQuery);
    void wp_Retrieve();
    void wp_Clear();
    bool wf_Isvalid();
}

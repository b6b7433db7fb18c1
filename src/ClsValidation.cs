using System;

// Validation Classes
public class ClsValidation
{
    public static bool IsValidEmail(string email)
    {
        string strID;
        string strHost;

        int inidex;
        bool isValidEmail = false;

        try
        {
            string[] MultipleValuesSpliteby;

            if (!string.IsNullOrEmpty(email))
            {
                MultipleValuesSpliteby = System.Text.RegularExpressions.Regex.Split(email, ";");
                for (inidex = 0; inidex <= MultipleValuesSpliteby.Length - 1; inidex++)
                {
                    if (System.Text.RegularExpressions.Regex.Matches(MultipleValuesSpliteby[inidex], "@").Count > 1)
                    {
                        return false;
                    }

                    if (System.Text.RegularExpressions.Regex.Matches(MultipleValuesSpliteby[inidex], ";").Count == 0 && MultipleValuesSpliteby[inidex] != "")
                    {
                        string[] emailParts = MultipleValuesSpliteby[inidex].Split("@".ToCharArray(), 2);

                        if (emailParts.Length != 2 || MultipleValuesSpliteby[inidex].Trim(' ').IndexOf(' ') >= 0)
                        {
                            return false;
                        }

                        strID = emailParts[0];
                        strHost = emailParts[1];

                        string[] emailHostNames = strHost.Split(".".ToCharArray(), 2);
                        if (emailHostNames.Length == 2)
                        {
                            isValidEmail = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                strID = string.Empty;
                strHost = string.Empty;
            }
            return isValidEmail;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    public static object IsVaildEmailSeperator(string email)
    {
        bool find = true;
        int MultipleValuesSpliteby;
        try
        {
            MultipleValuesSpliteby = System.Text.RegularExpressions.Regex.Matches(email, "@").Count;

            if (MultipleValuesSpliteby >= 2)
            {
                if (System.Text.RegularExpressions.Regex.Matches(email, ";").Count < MultipleValuesSpliteby - 1)
                {
                    find = false;
                }
            }
            return find;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
}

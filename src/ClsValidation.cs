/*
 * Checks e-mail address text with simple string rules rather than a full address grammar.
 * IsValidEmail takes a semicolon-separated list, and every non-empty entry must have one "@", no
 * inner spaces and a dot in the host part. IsVaildEmailSeperator checks that text with several "@"
 * signs has enough semicolons to separate them. Both rethrow any exception.
 */
using System;

// Validation Classes
public class ClsValidation
{
    public static bool IsValidEmail(string email)
    {
        string strID;
        string strHost;

        int index;
        bool isValidEmail = false;

        try
        {
            string[] addresses;

            if (!string.IsNullOrEmpty(email))
            {
                addresses = System.Text.RegularExpressions.Regex.Split(email, ";");
                for (index = 0; index <= addresses.Length - 1; index++)
                {
                    if (System.Text.RegularExpressions.Regex.Matches(addresses[index], "@").Count > 1)
                    {
                        return false;
                    }

                    if (System.Text.RegularExpressions.Regex.Matches(addresses[index], ";").Count == 0 && addresses[index] != "")
                    {
                        string[] emailParts = addresses[index].Split("@".ToCharArray(), 2);

                        if (emailParts.Length != 2 || addresses[index].Trim(' ').IndexOf(' ') >= 0)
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
            // Stays false for null, empty or all-empty input such as ";;", so at least one checked
            // address is needed for true.
            return isValidEmail;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    public static object IsVaildEmailSeperator(string email)
    {
        bool isValid = true;
        int atSignCount;
        try
        {
            atSignCount = System.Text.RegularExpressions.Regex.Matches(email, "@").Count;

            if (atSignCount >= 2)
            {
                if (System.Text.RegularExpressions.Regex.Matches(email, ";").Count < atSignCount - 1)
                {
                    isValid = false;
                }
            }
            return isValid;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
}

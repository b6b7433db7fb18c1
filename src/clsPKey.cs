/*
 * Turns a string into a dash-separated code of digits and back. getPKey writes each character's
 * code as digits, padding one- and two-digit codes with fixed prefixes, then reorders seven slices
 * of that digit string. GetHDDNo undoes the slice order and reads the digits back as three-digit
 * codes.
 */
using Microsoft.VisualBasic;

public class clsPKey
{
    public object getPKey(string hddNo)
    {
        string szString1, temp;
        int i;

        szString1 = "";
        temp = "";
        for (i = 0; i <= hddNo.Length - 1; i++)
        {
            temp = "";
            temp = Strings.Asc(hddNo.Substring(i, 1)).ToString();
            // Three-digit codes are kept as they are, so "d" (code 100) adds "100" while "A" (65)
            // adds "976365".
            if (temp.Length == 1) temp = "973" + temp;
            else if (temp.Length == 2) temp = "9763" + temp;
            szString1 = szString1 + temp;
        }

        // Needs at least 33 digits or Substring throws. The result has seven groups of lengths 5,
        // 5, 5, 3, 5, 5, 5.
        return szString1.Substring(8, 5) + "-" + szString1.Substring(28, 5) + "-" + szString1.Substring(18, 5) + "-" + szString1.Substring(0, 3) + "-" + szString1.Substring(23, 5) + "-" + szString1.Substring(13, 5) + "-" + szString1.Substring(3, 5);
    }

    public object GetHDDNo(string PKey)
    {
        string tKEY;
        string hddNo;
        int i;

        // Each slice's offset skips the dashes of a getPKey result, restoring digits 0 to 32 in
        // their original order. PKey needs at least 39 characters.
        tKEY = PKey.Substring(18, 3) + PKey.Substring(34, 5) + PKey.Substring(0, 5) + PKey.Substring(28, 5) + PKey.Substring(12, 5) + PKey.Substring(22, 5) + PKey.Substring(6, 5);
        hddNo = "";
        for (i = 0; i <= tKEY.Length - 1; i += 3)
        {
            // Each group of three digits becomes one character, so "100" yields "d", and 33 digits
            // give 11 characters.
            hddNo = hddNo + Strings.Chr(int.Parse(tKEY.Substring(i, 3)));
        }

        return hddNo;
    }
}

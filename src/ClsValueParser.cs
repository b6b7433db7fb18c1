/*
 * Normalizes flag values and builds a current-date SQL expression in one of two forms, chosen by
 * the global ValidationState being 3 or StartupStage being 4. When that holds, BooleanValue yields
 * integer 1 or 0 and GetdbDate yields an Oracle-style SYSDATE expression. Otherwise they yield a
 * bool and the SQL Server Getdate() call.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

public class ClsValueParser
{
    public static object BooleanValue(object Value)
    {
        try
        {
            if (Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
            {
                // DBNull counts as the false value, so a missing column value becomes 0 here or
                // false in the other branch.
                if (Convert.IsDBNull(Value))
                {
                    Value = 0;
                }

                // Only boolean true or numeric 1 map to 1. Any other value, such as 2 or false,
                // becomes 0.
                if (Operators.ConditionalCompareObjectEqual(Value, true, false) || Operators.ConditionalCompareObjectEqual(Value, 1, false))
                {
                    Value = 1;
                }
                else
                {
                    Value = 0;
                }
            }
            else
            {
                if (Convert.IsDBNull(Value))
                {
                    Value = false;
                }

                if (Operators.ConditionalCompareObjectEqual(Value, 1, false) || Operators.ConditionalCompareObjectEqual(Value, true, false))
                {
                    Value = true;
                }
                else
                {
                    Value = false;
                }
            }

            return Value;
        }
        catch (Exception ex)
        {
            throw ex;
        }
        finally
        {
            // Clearing the parameter cannot alter the result, because the return value is already
            // evaluated before the finally block runs.
            Value = null;
        }
    }

    public static string GetdbDate()
    {
        string dbString = "";
        try
        {
            if (Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
            {
                // The returned text is an expression to embed in SQL, not a date value. The Oracle
                // form formats the time as month/day/year on a 24-hour clock.
                dbString = "to_char(SYSDATE, 'MM/DD/YYYY HH24:MI:SS')";
            }
            else
            {
                dbString = "Getdate()";
            }

            return dbString;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
}

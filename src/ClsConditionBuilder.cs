/*
 * Builds the WHERE part of an SQL query from conditions added one at a time. Add checks the
 * operator against the number of values given and stores each condition as a row of a private
 * DataTable, which the constructor builds through CreateTable. GetQuery goes through those rows in
 * the order they were added. For each row, ProcessToConditions renders the field name followed by
 * an operator and a literal; GetQuery joins these with AND and attaches them to BaseQuery. Values
 * go into the text as literals: strings with their quotes doubled, numbers after a parse check,
 * and dates and times in fixed invariant formats between the delimiter DateDelimiter picks.
 * GetQuery disposes the table whether it succeeds or throws.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;

/// <summary>
/// Each instance holds its own condition list. BaseQuery is read only inside GetQuery, so it can be
/// set before or after conditions are added.
/// </summary>
public class ClsConditionBuilder
{
    /// <summary>
    /// Starts as null. GetQuery's VB string comparisons treat null the same as an empty string.
    /// </summary>
    private string _BaseQuery;
    /// <summary>
    /// Holds one row per successful Add call. It is created in the constructor and disposed at the
    /// end of GetQuery.
    /// </summary>
    private DataTable conditionTable;

    public string BaseQuery
    {
        get
        {
            return _BaseQuery;
        }
        set
        {
            _BaseQuery = value;
        }
    }

    /// <summary>
    /// Returns "#" when val converts to true and a single quote otherwise. The default null
    /// converts to false, so it gives the quote. ProcessToConditions passes each row's UseHashChar
    /// flag, so Add's default of true produces literals like #MM/dd/yyyy#.
    /// </summary>
    private string DateDelimiter(object val = null)
    {
        string functionReturnValue = "";

        if (Conversions.ToBoolean(val))
        {
            functionReturnValue = "#";
        }
        else
        {
            functionReturnValue = @"'";
        }

        return functionReturnValue;
    }

    /// <summary>
    /// Compares val with true using VB equality rules. A value that compares unequal to true, null
    /// included, becomes false. The boxed result is later concatenated after an operator, which
    /// yields text such as " = True" or " &lt;&gt; False".
    /// </summary>
    private object getbool(object val)
    {
        object functionReturnValue = null;
        if (Operators.ConditionalCompareObjectEqual(val, true, false))
            functionReturnValue = true;
        else
            functionReturnValue = false;

        return functionReturnValue;
    }

    /// <summary>
    /// Doubles each single quote so the value stays inside one quoted SQL literal; for example,
    /// it's becomes it''s. Convert.ToString turns null into an empty string, so a missing value
    /// renders as ''.
    /// </summary>
    private static string EscapeQuotes(object val)
    {
        return Convert.ToString(val).Replace("'", "''");
    }

    /// <summary>
    /// Checks that the stored text parses as an invariant-culture floating-point number, then
    /// returns the trimmed text itself rather than a reformatted number. NumberStyles.Float accepts
    /// a sign, a decimal point and an exponent but no thousands separator. For example, " 12.5 "
    /// gives 12.5, 1.5E3 passes through as written, and 1,000 throws ArgumentException. An empty
    /// stored value, such as one from a null condition, also fails the parse.
    /// </summary>
    private static string NumericValue(object val)
    {
        string text = Convert.ToString(val, CultureInfo.InvariantCulture).Trim();
        double parsed;
        if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
            throw new ArgumentException("Condition '" + text + "' is not a valid number");
        return text;
    }

    /// <summary>
    /// The condition table must exist before the first Add, so it is built here.
    /// </summary>
    public ClsConditionBuilder()
    {
        CreateTable();
    }

    /// <summary>
    /// Each member maps to one branch of ProcessToConditions. The six LIKE members, Contains,
    /// BeginsWith, EndsWith and their negations, produce text only for StringType.
    /// </summary>
    public enum ComparisionOperator
    {
        Equals = 1,
        NotEquals = 2,
        GreaterThan = 3,
        LesserThan = 4,
        Between = 5,
        Contains = 6,
        BeginsWith = 7,
        EndsWith = 8,
        GreaterThanEquals = 9,
        LesserThanEquals = 10,
        DoesNotContains = 11,
        DoesNotBeginWith = 12,
        DoesNotEndWith = 13,
        NotBetween = 14
    }

    /// <summary>
    /// BooleanType produces text only with Equals and NotEquals. StringType works with those two
    /// and the LIKE operators. NumericType, DateType and TimeType work with every operator except
    /// the LIKE ones. Add accepts any other pairing, but GetQuery then throws.
    /// </summary>
    public enum DataType
    {
        StringType = 1,
        NumericType = 2,
        DateType = 3,
        BooleanType = 4,
        TimeType = 5
    }

    /// <summary>
    /// Validates the number of values for the operator and appends one row; nothing is rendered
    /// here. An operator that does not fit the data type, or a value that is not a valid number,
    /// date or time, fails only when GetQuery runs. DateWithHash affects only DateType and TimeType
    /// conditions.
    /// </summary>
    public void Add(string FieldName, ComparisionOperator comparisionoperator, DataType ConditonDatatype, object condition1, object condition2 = null, bool DateWithHash = true)
    {
        try
        {
            // A second value is allowed only for Between and NotBetween. For example, Equals with
            // condition2 set to 5 is rejected here.
            if (!(comparisionoperator == ComparisionOperator.Between | comparisionoperator == ComparisionOperator.NotBetween) & !Information.IsNothing(condition2))
            {
                // Err().Raise throws, so a rejected condition never reaches the table.
                Information.Err().Raise(-1, "ClsConditionBuilder", "Second Condition is not valid for " + comparisionoperator + " operation", null, null);
            }
            else if ((comparisionoperator == ComparisionOperator.Between | comparisionoperator == ComparisionOperator.NotBetween) & (Information.IsNothing(condition1) | Information.IsNothing(condition2)))
            {
                // Both range operators need two values, so leaving out either one is rejected with
                // the same message as above.
                Information.Err().Raise(-1, "ClsConditionBuilder", "Second Condition is not valid for " + comparisionoperator + " operation", null, null);
            }
        }
        catch (Exception ex)
        {
            // SetProjectError records the exception in the VB Err object before it is rethrown.
            ProjectData.SetProjectError(ex);
            throw ex;
        }

        // The row joins the table only at Rows.Add below, so a failure while filling it leaves the
        // table unchanged.
        DataRow objnewrow = conditionTable.NewRow();
        try
        {
            objnewrow["FieldName"] = FieldName;
            objnewrow["CompOperator"] = comparisionoperator;
            objnewrow["ConditionDatatype"] = ConditonDatatype;
            // Numbers are stored in invariant form, the form NumericValue reads them back in.
            objnewrow["Condition1"] = ConditonDatatype == DataType.NumericType ? Convert.ToString(condition1, CultureInfo.InvariantCulture) : RuntimeHelpers.GetObjectValue(condition1);
            // For NumericType, a missing second value is stored as an empty string, because
            // Convert.ToString turns null into one.
            objnewrow["Condition2"] = ConditonDatatype == DataType.NumericType ? Convert.ToString(condition2, CultureInfo.InvariantCulture) : RuntimeHelpers.GetObjectValue(condition2);
            // The flag is stored as text in a string column, and GetQuery converts it back with
            // Conversions.ToBoolean.
            objnewrow["UseHashChar"] = DateWithHash;
            conditionTable.Rows.Add(objnewrow);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            throw ex;
        }
        finally
        {
            objnewrow = null;
        }
    }

    /// <summary>
    /// Defines the condition table's columns. Autoid is an auto-incrementing primary key seeded at
    /// 1, so every row has a distinct key even when the same condition is added twice.
    /// </summary>
    private void CreateTable()
    {
        try
        {
            conditionTable = new DataTable();
            conditionTable.Columns.Add().ColumnName = "Autoid";
            conditionTable.Columns["Autoid"].DataType = typeof(Int32);
            conditionTable.PrimaryKey = new DataColumn[] { conditionTable.Columns["Autoid"] };
            conditionTable.Columns["Autoid"].AutoIncrement = true;
            conditionTable.Columns["Autoid"].AutoIncrementSeed = 1;
            conditionTable.Columns.Add().ColumnName = "FieldName";
            conditionTable.Columns["FieldName"].DataType = typeof(string);
            conditionTable.Columns["FieldName"].DefaultValue = "";
            conditionTable.Columns.Add().ColumnName = "CompOperator";
            conditionTable.Columns["CompOperator"].DataType = typeof(ComparisionOperator);
            conditionTable.Columns.Add().ColumnName = "ConditionDatatype";
            conditionTable.Columns["ConditionDatatype"].DataType = typeof(DataType);
            conditionTable.Columns.Add().ColumnName = "Condition1";
            // Condition values are stored as text. Dates and numbers pass through a string form
            // (numbers the invariant one) before ProcessToConditions converts them back with
            // ToDate or validates them with NumericValue.
            conditionTable.Columns["Condition1"].DataType = typeof(string);
            conditionTable.Columns["Condition1"].DefaultValue = "";
            conditionTable.Columns.Add().ColumnName = "Condition2";
            conditionTable.Columns["Condition2"].DataType = typeof(string);
            conditionTable.Columns["Condition2"].DefaultValue = "";
            conditionTable.Columns.Add().ColumnName = "UseHashChar";
            // Stored as text rather than bool; the default "" is always replaced by Add before the
            // row is added.
            conditionTable.Columns["UseHashChar"].DataType = typeof(string);
            conditionTable.Columns["UseHashChar"].DefaultValue = "";
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            throw ex;
        }
    }

    /// <summary>
    /// Returns BaseQuery with every stored condition attached, or BaseQuery unchanged when none
    /// were added. Any condition that ProcessToConditions rejects aborts the whole call.
    /// </summary>
    public string GetQuery()
    {
        var sb = new StringBuilder();
        try
        {
            // Each row becomes " AND " plus the field name as given plus the rendered condition.
            // For example, Add("Qty", GreaterThan, NumericType, 5) gives " AND Qty > 5".
            foreach (DataRow conditionRow in conditionTable.Rows)
                sb.Append(" AND " + conditionRow["FieldName"] + ProcessToConditions((ComparisionOperator)Conversions.ToInteger(conditionRow["CompOperator"]), (DataType)Conversions.ToInteger(conditionRow["ConditionDatatype"]), RuntimeHelpers.GetObjectValue(conditionRow["Condition1"]), RuntimeHelpers.GetObjectValue(conditionRow["Condition2"]), Conversions.ToBoolean(conditionRow["UseHashChar"])));
            if (Operators.CompareString(sb.ToString(), "", false) != 0)
            {
                if (Operators.CompareString(BaseQuery, "", false) != 0)
                {
                    // The search is case-sensitive and matches WHERE anywhere in BaseQuery; only
                    // the upper-case word is found.
                    if (Strings.InStr(BaseQuery, "WHERE", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        // The trimmed text starts with "AND" and is appended after one space, so
                        // a base query ending with or without spaces joins the same way.
                        return Strings.RTrim(BaseQuery) + " " + Strings.Trim(sb.ToString());
                    }
                    else
                    {
                        // Trim drops the leading space, and Mid from position 4 cuts off the word
                        // AND, leaving text that still starts with a space. For example, SELECT *
                        // FROM T with " AND Qty > 5" becomes SELECT * FROM T WHERE  Qty > 5, with
                        // two spaces after WHERE.
                        return BaseQuery + " WHERE " + Strings.Mid(Strings.Trim(sb.ToString()), 4);
                    }
                }
                else
                {
                    // With an empty or unset base query, the result is the condition list alone
                    // after the same cut, with no WHERE. For example, the result is " Qty > 5".
                    return BaseQuery + Strings.Mid(Strings.Trim(sb.ToString()), 4);
                }
            }
            else
            {
                // With no conditions, BaseQuery comes back as it is, which is null if it was never
                // set.
                return BaseQuery;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            throw ex;
        }
        finally
        {
            // Runs on both success and failure, so the table is disposed after every call to
            // GetQuery.
            conditionTable.Dispose();
        }
    }

    /// <summary>
    /// Renders one condition as a leading space, an operator and a literal, switching first on the
    /// operator and then on the data type. A pairing with no branch leaves retStr empty, and the
    /// check at the end rejects it.
    /// </summary>
    private object ProcessToConditions(ComparisionOperator comparisionoperator, DataType datatype, object cond1, object cond2 = null, bool usehashchar = true)
    {
        string retStr = "";
        // The delimiter is computed once, even for data types that never use it.
        string dateDelimiter = DateDelimiter(usehashchar);
        try
        {
            switch (comparisionoperator)
            {
                case ComparisionOperator.Equals:
                    {
                        switch (datatype)
                        {
                            case DataType.StringType:
                                {
                                    retStr = " = '" + EscapeQuotes(cond1) + "'";
                                    break;
                                }

                            case DataType.NumericType:
                                {
                                    // NumericValue validates the text and returns it unchanged, so
                                    // 12.5 renders as " = 12.5".
                                    retStr = " = " + NumericValue(cond1);
                                    break;
                                }

                            case DataType.DateType:
                                {
                                    // Dates are written month first with a two-digit month and day
                                    // and a four-digit year, with slashes whatever the culture. Any
                                    // time of day is dropped.
                                    retStr = " = " + dateDelimiter + Conversions.ToDate(cond1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }

                            case DataType.BooleanType:
                                {
                                    // Booleans are the only values written bare, with no quotes or
                                    // delimiter around them.
                                    retStr = Conversions.ToString(Operators.ConcatenateObject(" = ", getbool(RuntimeHelpers.GetObjectValue(cond1))));
                                    break;
                                }

                            case DataType.TimeType:
                                {
                                    // Times use the 12-hour clock with an AM/PM marker whatever the
                                    // culture, and no date part. For example, 14:05:09 becomes
                                    // 02:05:09 PM.
                                    retStr = " = " + dateDelimiter + Conversions.ToDate(cond1).ToString("hh:mm:ss tt", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }
                        }

                        break;
                    }

                case ComparisionOperator.NotEquals:
                    {
                        switch (datatype)
                        {
                            case DataType.StringType:
                                {
                                    retStr = " <> '" + EscapeQuotes(cond1) + "'";
                                    break;
                                }

                            case DataType.NumericType:
                                {
                                    retStr = " <> " + NumericValue(cond1);
                                    break;
                                }

                            case DataType.DateType:
                                {
                                    // Dates compare as whole days here too, because the format
                                    // keeps no time of day.
                                    retStr = " <> " + dateDelimiter + Conversions.ToDate(cond1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }

                            case DataType.BooleanType:
                                {
                                    retStr = Conversions.ToString(Operators.ConcatenateObject(" <> ", getbool(RuntimeHelpers.GetObjectValue(cond1))));
                                    break;
                                }

                            case DataType.TimeType:
                                {
                                    retStr = " <> " + dateDelimiter + Conversions.ToDate(cond1).ToString("hh:mm:ss tt", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }
                        }

                        break;
                    }

                // There is no StringType or BooleanType branch here, so those types fall through
                // to the empty-result error. The same holds for the other ordering and range
                // operators.
                case ComparisionOperator.GreaterThan:
                    {
                        switch (datatype)
                        {
                            case DataType.NumericType:
                                {
                                    retStr = " > " + NumericValue(cond1);
                                    break;
                                }

                            case DataType.DateType:
                                {
                                    retStr = " > " + dateDelimiter + Conversions.ToDate(cond1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }

                            case DataType.TimeType:
                                {
                                    retStr = " > " + dateDelimiter + Conversions.ToDate(cond1).ToString("hh:mm:ss tt", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }
                        }

                        break;
                    }

                case ComparisionOperator.LesserThan:
                    {
                        switch (datatype)
                        {
                            case DataType.NumericType:
                                {
                                    retStr = " < " + NumericValue(cond1);
                                    break;
                                }

                            case DataType.DateType:
                                {
                                    retStr = " < " + dateDelimiter + Conversions.ToDate(cond1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }

                            case DataType.TimeType:
                                {
                                    retStr = " < " + dateDelimiter + Conversions.ToDate(cond1).ToString("hh:mm:ss tt", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }
                        }

                        break;
                    }

                case ComparisionOperator.Between:
                    {
                        switch (datatype)
                        {
                            case DataType.NumericType:
                                {
                                    // Both bounds pass through NumericValue and are written in the
                                    // order given. For example, 1 and 10 give " BETWEEN 1 AND 10".
                                    retStr = " BETWEEN " + NumericValue(cond1) + " AND " + NumericValue(cond2);
                                    break;
                                }

                            case DataType.DateType:
                                {
                                    // Each bound is written in the same day-only format as the
                                    // single comparisons, each wrapped in its own pair of
                                    // delimiters.
                                    retStr = " BETWEEN " + dateDelimiter + Conversions.ToDate(cond1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + dateDelimiter + " AND " + dateDelimiter + Conversions.ToDate(cond2).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }

                            case DataType.TimeType:
                                {
                                    // Both bounds lose their date part, so the range covers times
                                    // of day only. For example, with the hash delimiter it reads "
                                    // BETWEEN #09:00:00 AM# AND #05:30:00 PM#".
                                    retStr = " BETWEEN " + dateDelimiter + Conversions.ToDate(cond1).ToString("hh:mm:ss tt", CultureInfo.InvariantCulture) + dateDelimiter + " AND " + dateDelimiter + Conversions.ToDate(cond2).ToString("hh:mm:ss tt", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }
                        }

                        break;
                    }

                case ComparisionOperator.Contains:
                    {
                        if (datatype == DataType.StringType)
                        {
                            // The value sits between two % wildcards after its quotes are doubled.
                            // For example, abc gives " LIKE '%abc%'".
                            retStr = " LIKE '%" + EscapeQuotes(cond1) + "%'";
                        }

                        break;
                    }

                case ComparisionOperator.BeginsWith:
                    {
                        if (datatype == DataType.StringType)
                        {
                            // Only a trailing % is added, so this matches text that starts with
                            // the value. For example, abc gives " LIKE 'abc%'".
                            retStr = " LIKE '" + EscapeQuotes(cond1) + "%'";
                        }

                        break;
                    }

                case ComparisionOperator.EndsWith:
                    {
                        if (datatype == DataType.StringType)
                        {
                            // Only a leading % is added, so this matches text that ends with the
                            // value.
                            retStr = " LIKE '%" + EscapeQuotes(cond1) + "'";
                        }

                        break;
                    }

                case ComparisionOperator.GreaterThanEquals:
                    {
                        switch (datatype)
                        {
                            case DataType.NumericType:
                                {
                                    retStr = " >= " + NumericValue(cond1);
                                    break;
                                }

                            case DataType.DateType:
                                {
                                    retStr = " >= " + dateDelimiter + Conversions.ToDate(cond1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }

                            case DataType.TimeType:
                                {
                                    retStr = " >= " + dateDelimiter + Conversions.ToDate(cond1).ToString("hh:mm:ss tt", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }
                        }

                        break;
                    }

                case ComparisionOperator.LesserThanEquals:
                    {
                        switch (datatype)
                        {
                            case DataType.NumericType:
                                {
                                    retStr = " <= " + NumericValue(cond1);
                                    break;
                                }

                            case DataType.DateType:
                                {
                                    retStr = " <= " + dateDelimiter + Conversions.ToDate(cond1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }

                            case DataType.TimeType:
                                {
                                    retStr = " <= " + dateDelimiter + Conversions.ToDate(cond1).ToString("hh:mm:ss tt", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }
                        }

                        break;
                    }

                case ComparisionOperator.DoesNotContains:
                    {
                        if (datatype == DataType.StringType)
                        {
                            // Negates the Contains pattern. For example, abc gives " NOT LIKE
                            // '%abc%'".
                            retStr = " NOT LIKE '%" + EscapeQuotes(cond1) + "%'";
                        }

                        break;
                    }

                case ComparisionOperator.DoesNotBeginWith:
                    {
                        if (datatype == DataType.StringType)
                        {
                            // Negates the BeginsWith pattern, with the % placed only after the
                            // value.
                            retStr = " NOT LIKE '" + EscapeQuotes(cond1) + "%'";
                        }

                        break;
                    }

                case ComparisionOperator.DoesNotEndWith:
                    {
                        if (datatype == DataType.StringType)
                        {
                            // Negates the EndsWith pattern, with the % placed only before the
                            // value.
                            retStr = " NOT LIKE '%" + EscapeQuotes(cond1) + "'";
                        }

                        break;
                    }

                case ComparisionOperator.NotBetween:
                    {
                        switch (datatype)
                        {
                            case DataType.NumericType:
                                {
                                    // Same shape as Between with NOT in front. For example, 1 and
                                    // 10 give " NOT BETWEEN 1 AND 10".
                                    retStr = " NOT BETWEEN " + NumericValue(cond1) + " AND " + NumericValue(cond2);
                                    break;
                                }

                            case DataType.DateType:
                                {
                                    retStr = " NOT BETWEEN " + dateDelimiter + Conversions.ToDate(cond1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + dateDelimiter + " AND " + dateDelimiter + Conversions.ToDate(cond2).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }

                            case DataType.TimeType:
                                {
                                    retStr = " NOT BETWEEN " + dateDelimiter + Conversions.ToDate(cond1).ToString("hh:mm:ss tt", CultureInfo.InvariantCulture) + dateDelimiter + " AND " + dateDelimiter + Conversions.ToDate(cond2).ToString("hh:mm:ss tt", CultureInfo.InvariantCulture) + dateDelimiter;
                                    break;
                                }
                        }

                        break;
                    }
            }

            // An empty result means the operator and data type have no branch, as with Contains on
            // NumericType or GreaterThan on StringType. Raising here turns that into an exception
            // that ends GetQuery.
            if (Operators.CompareString(retStr, "", false) == 0)
                Information.Err().Raise(-1, "ClsConditionBuilder", "operation can't be null", null, null);
            return retStr;
        }
        catch (Exception ex)
        {
            // The error is recorded in the VB Err object and then rethrown to GetQuery, which
            // rethrows it in turn.
            ProjectData.SetProjectError(ex);
            throw ex;
        }
    }
}

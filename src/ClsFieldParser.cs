/*
 * Builds SQL expression text for two database dialects from column names or expressions, which are
 * pasted into the result unchanged. Each method reads Globals.GlobalVariables. It takes the SQL
 * Server form (ISNULL, CONVERT, DATEADD) when ValidationState is 3 or StartupStage is 4, and the
 * Oracle form (NVL, TO_CHAR, ADD_MONTHS) otherwise, so the same call can give different text once
 * those values change. The class keeps no state of its own. The enums pick among fixed templates,
 * and DbDateAdd and DbDatePart get their datepart names from ParseDateInterval.
 */
using System;
using System.Globalization;
using Globals;

public class ClsFieldParser {
    /// <summary>
    /// Format codes for FormatDateField. Each member maps to one pair of CONVERT styles on SQL
    /// Server and one TO_CHAR mask on Oracle, and MMM means an abbreviated month name.
    /// </summary>
    public enum dateformat
    {
        ddMMyyyy = 1,
        ddMMyy,
        yyyyMMdd,
        yyMMdd,
        ddMMMyy,
        ddMMMyyyy
    }
    /// <summary>
    /// Used by FormatTimeField: hhmmss keeps seconds and hhmm drops them, and hours are on the
    /// 24-hour clock in both dialects.
    /// </summary>
    public enum TimeFormat
    {
        hhmmss = 1,
        hhmm
    }

    /// <summary>
    /// Units taken by DbDateAdd, DbDatePart and datediffformat, which turn them into SQL either
    /// through ParseDateInterval or through their own switch.
    /// </summary>
    public enum DateInterval
    {
        year = 1,
        month,
        day,
        week,
        hour,
        minute,
        seconds
    }
    /// <summary>
    /// Picks = or &lt;&gt; in FieldIsBoolean; any value other than Equals takes the &lt;&gt; path.
    /// </summary>
    public enum ComparisionOperator
    {
        Equals = 1,
        NotEquals
    }
    /// <summary>
    /// Wraps a column in the dialect's null-replacement function, with TrueCond written verbatim as
    /// the fallback, so a string literal must arrive already quoted. For example, ("Name", "'-'")
    /// gives "NVL(Name,'-')" on Oracle.
    /// </summary>
    public static string FieldIsNull(string Fieldname, string TrueCond)
    {
        string functionReturnValue = null;

        // An empty fallback would give "ISNULL(F,)", so the token NULL_VALUE is put in instead. A
        // null TrueCond does not equal "" and concatenates as nothing.
        if (TrueCond == "")
            TrueCond = "NULL_VALUE";

        if(Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
            functionReturnValue = "ISNULL(" + Fieldname + "," + TrueCond + ")";
        else
            functionReturnValue = "NVL(" + Fieldname + "," + TrueCond + ")";
        
        return functionReturnValue;
    }
    /// <summary>
    /// Works like the string overload but writes the number as digits, so ("Qty", 0) gives
    /// "ISNULL(Qty,0)" on SQL Server. No empty check applies here.
    /// </summary>
    public static string FieldIsNull(string Fieldname, int TrueCond) 
    {
        string functionReturnValue = null;

        if (Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
            functionReturnValue = "ISNULL(" + Fieldname + "," + TrueCond + ")";
        else
            functionReturnValue = "NVL(" + Fieldname + "," + TrueCond + ")";

        return functionReturnValue;
    }
    //implement bit and boolean as if condition
    public static string FieldIsNull(string Fieldname, bool TrueCond)  
    {
        string functionReturnValue = null;

        if(Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
        {
            if (TrueCond == false)
                TrueCond = false;
            else
                TrueCond = true;

            // The bool is written as the bit literal 1 or 0. For example, ("Flag", true) gives
            // "ISNULL(Flag,1)".
            functionReturnValue = "ISNULL(" + Fieldname + "," + (TrueCond ? 1 : 0) + ")";
        }
        else
        {
            // The subtraction is zero exactly when TrueCond is false, so TrueCond keeps its value
            // and the Oracle form also gets 1 or 0, as in "NVL(Flag,0)" for false.
            if (0 - (TrueCond == false ? 0 : 1) == 0)
                TrueCond = false;
            else
                TrueCond = true;

            functionReturnValue = "NVL(" + Fieldname + "," + (TrueCond ? 1 : 0) + ")";
        }

        return functionReturnValue;
    }

    /// <summary>
    /// The separator replaces the one the CONVERT style writes on SQL Server, and goes inside the
    /// TO_CHAR mask on Oracle. For example, ("Sent", ddMMyyyy, "/") gives
    /// "TO_CHAR(Sent,'DD/MM/YYYY')" on Oracle. An enum value not listed leaves the result null.
    /// </summary>
    public static string FormatDateField(string Fieldname, dateformat dateformat, string seperator)
    {
        string functionReturnValue = null;

        if(Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)  //MS SQL
        {
            // The outer CONVERT style gives each format's field order (103 dd/mm/yyyy, 3 dd/mm/yy,
            // 111 yyyy/mm/dd, 11 yy/mm/dd, 6 dd mon yy, 106 dd mon yyyy); REPLACE puts in the
            // separator.
            switch (dateformat) {
                // The inner CONVERT reads the field as a DATE using the input style given (105
                // dd-mm-yyyy, 112 yyyymmdd, 113 dd mon yyyy), which is how a field holding text is
                // parsed.
                case ClsFieldParser.dateformat.ddMMyyyy:
                    functionReturnValue = "REPLACE(CONVERT(VARCHAR,CONVERT(DATE," + Fieldname + ",105),103),'/','" + seperator + "')";
                    break;
                case ClsFieldParser.dateformat.ddMMyy: 
                    functionReturnValue = "REPLACE(CONVERT(VARCHAR,CONVERT(DATE," + Fieldname + ",105),3),'/','" + seperator + "')";
                    break;
                case ClsFieldParser.dateformat.yyyyMMdd:
                    functionReturnValue = "REPLACE(CONVERT(VARCHAR,CONVERT(DATE," + Fieldname + ",112),111),'/','" + seperator + "')";
                    break;
                case ClsFieldParser.dateformat.yyMMdd: 
                    functionReturnValue = "REPLACE(CONVERT(VARCHAR,CONVERT(DATE," + Fieldname + ",112),11),'/','" + seperator + "')";
                    break;
                case ClsFieldParser.dateformat.ddMMMyy:   
                    // Styles 6 and 106 separate the parts with spaces rather than slashes, so
                    // these two cases replace ' ' instead of '/'.
                    functionReturnValue = "REPLACE(CONVERT(VARCHAR,CONVERT(DATE," + Fieldname + ",113),6),' ','" + seperator + "')";
                    break;
                case ClsFieldParser.dateformat.ddMMMyyyy:
                    functionReturnValue = "REPLACE(CONVERT(VARCHAR,CONVERT(DATE," + Fieldname + ",105),106),' ','" + seperator + "')";
                    break;
            }
        }
        else                //ORACLE
        {
            // The separator goes straight into the quoted mask. MON yields the abbreviated month
            // name and YY the last two digits of the year.
            switch (dateformat)
            {
                case ClsFieldParser.dateformat.ddMMyyyy: 
                    functionReturnValue = "TO_CHAR(" + Fieldname + ",'DD" + seperator + "MM" + seperator + "YYYY')";
                    break;
                case ClsFieldParser.dateformat.ddMMyy: 
                    functionReturnValue = "TO_CHAR(" + Fieldname + ",'DD" + seperator + "MM" + seperator + "YY')";
                    break;
                case ClsFieldParser.dateformat.yyyyMMdd: 
                    functionReturnValue = "TO_CHAR(" + Fieldname + ",'YYYY" + seperator + "MM" + seperator + "DD')"; 
                    break;
                case ClsFieldParser.dateformat.yyMMdd: 
                    functionReturnValue = "TO_CHAR(" + Fieldname + ",'YY" + seperator + "MM" + seperator + "DD')";
                    break;
                case ClsFieldParser.dateformat.ddMMMyy: 
                    functionReturnValue = "TO_CHAR(" + Fieldname + ",'DD" + seperator + "MON" + seperator + "YY')";
                    break;
                case ClsFieldParser.dateformat.ddMMMyyyy:
                    functionReturnValue = "TO_CHAR(" + Fieldname + ",'DD" + seperator + "MON" + seperator + "YYYY')";
                    break;

            }
        }
        return functionReturnValue;
    }
    /// <summary>
    /// CONVERT to NVARCHAR is given no length, which SQL Server takes as 30 characters; the
    /// overload with convertsize sets the length.
    /// </summary>
    public static string ConvertToString(string Fieldname)
    {
        string functionReturnValue = null;

        if(Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
            functionReturnValue = "CONVERT(NVARCHAR," + Fieldname + ")";
        else
            functionReturnValue = "TO_CHAR(" + Fieldname + ")";

        return functionReturnValue;
    }
    public static string FormatTimeField(string Fieldname, TimeFormat timeformat, string seperator)
    {
        string functionReturnValue = null;

        if(Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
        {
            switch(timeformat)
            {
                case ClsFieldParser.TimeFormat.hhmmss:
                    // The value is first read as TIME, then style 108 writes hh:mi:ss and each
                    // colon becomes the separator, so "-" gives hh-mi-ss.
                    functionReturnValue = "REPLACE(CONVERT(VARCHAR,CONVERT(TIME," + Fieldname + ",108),108),':','" + seperator + "')";
                    break;
                case ClsFieldParser.TimeFormat.hhmm: 
                    // VARCHAR(5) keeps only the first five characters of style 108, hh:mi, so the
                    // seconds drop off without a TIME conversion.
                    functionReturnValue = "REPLACE(CONVERT(VARCHAR(5)," + Fieldname + ",108),':','" + seperator + "')";
                    break;
            }
        }
        else
        {
            switch(timeformat)
            {
                case ClsFieldParser.TimeFormat.hhmmss: 
                    // HH24 gives hours on the 24-hour clock and MI the minutes. An unmatched enum
                    // value leaves the result null in either branch.
                    functionReturnValue = "TO_CHAR(" + Fieldname + ",'HH24" + seperator + "MI" + seperator + "SS')";
                    break;
                case ClsFieldParser.TimeFormat.hhmm: 
                    functionReturnValue = "TO_CHAR(" + Fieldname + ",'HH24" + seperator + "MI')";
                    break;
            }
        }

        return functionReturnValue;
    }
    /// <summary>
    /// The count is written in invariant form, so a fractional count such as 1.5 keeps its point.
    /// On Oracle, years and months go through ADD_MONTHS, weeks add days and the smaller
    /// intervals add a NUMTODSINTERVAL.
    /// </summary>
    public static string DbDateAdd(DateInterval dateinterval, double number, string value)
    {
        string functionReturnValue = "";

        // SQL Server takes the interval name directly, so (month, 3, "Due") gives
        // "DATEADD(month,3,Due)".
        if(Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
            functionReturnValue = "DATEADD(" + ParseDateInterval(dateinterval) + "," + Convert.ToString(number, CultureInfo.InvariantCulture) + "," + value + ")";
        else
        {
            switch (dateinterval)
            {
                case DateInterval.year:
                    // Years become months, so a count of 2 gives "ADD_MONTHS(value,24)".
                    functionReturnValue = "ADD_MONTHS(" + value + "," + Convert.ToString(number * 12, CultureInfo.InvariantCulture) + ")";
                    break;
                case DateInterval.month:
                    functionReturnValue = "ADD_MONTHS(" + value + "," + Convert.ToString(number, CultureInfo.InvariantCulture) + ")";
                    break;
                case DateInterval.week:
                    // Oracle date arithmetic counts in days, so 3 weeks adds 21.
                    functionReturnValue = "(" + value + " + " + Convert.ToString(number * 7, CultureInfo.InvariantCulture) + ")";
                    break;
                default:
                    // Covers day, hour, minute and seconds, whose names from ParseDateInterval
                    // NUMTODSINTERVAL accepts. For example, 30 minutes gives "(value +
                    // NUMTODSINTERVAL(30,'minute'))".
                    functionReturnValue = "(" + value + " + NUMTODSINTERVAL(" + Convert.ToString(number, CultureInfo.InvariantCulture) + ",'" + ParseDateInterval(dateinterval) + "'))";
                    break;
            }
        }

        return functionReturnValue;
    }
    public static string DbDatePart(DateInterval dateinterval, string value)
    {
        string functionReturnValue = "";

        // Both dialects use the same name from ParseDateInterval, as in "DATEPART(year,Due)" and
        // "EXTRACT(year FROM Due)".
        if(Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
            functionReturnValue = "DATEPART(" + ParseDateInterval(dateinterval) + "," + value + ")";
        else
            functionReturnValue = "EXTRACT(" + ParseDateInterval(dateinterval) + " FROM " + value + ")";

        return functionReturnValue;
    }
    /// <summary>
    /// Gives the datepart name that SQL Server's DATEADD and DATEPART and Oracle's EXTRACT and
    /// NUMTODSINTERVAL take. A value outside the enum yields an empty string, not null.
    /// </summary>
    public static string ParseDateInterval(DateInterval dateinterval)
    {
        string functionReturnValue = "";
        // Each member maps to a lowercase name; the seconds member yields the singular "second".
        switch (dateinterval)
        {
            case DateInterval.year:
                functionReturnValue = "year";
                break;
            case DateInterval.month:
                functionReturnValue = "month";
                break;
            case DateInterval.day:
                functionReturnValue = "day";
                break;
            case DateInterval.week:
                functionReturnValue = "week";
                break;
            case DateInterval.hour:
                functionReturnValue = "hour";
                break;
            case DateInterval.minute:
                functionReturnValue = "minute";
                break;
            case DateInterval.seconds:
                functionReturnValue = "second";
                break;
        }
        return functionReturnValue;
    }
    /// <summary>
    /// Returns the fragment typed as object, so callers must convert it to a string. Shortname
    /// affects only the Oracle branch, where it picks the abbreviated month mask.
    /// </summary>
    public static object GetMonthname(string Fieldname, bool Shortname = false)
    {
        string functionReturnValue = null;
        // SQL Server always gives the full month name. On Oracle, FM removes the trailing blanks
        // that Month would otherwise pad with, and Mon gives the abbreviation.
        if(Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
            functionReturnValue = "DateName(Month, " + Fieldname + ")";
        else
            functionReturnValue = "To_Char(" + Fieldname + ", '" + (Shortname ? "Mon" : "FMMonth") + "')";
        return functionReturnValue;
    }
    /// <summary>
    /// Both dialects compare against 1 or 0. For example, ("Read", true, Equals) gives "Read = 1".
    /// </summary>
    public static string FieldIsBoolean(string Fieldname, bool Condition, ClsFieldParser.ComparisionOperator comparisionoperator)
    {
        string functionReturnValue = null;

        if (Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
        {
            // Any operator other than Equals falls to the <> branch below.
            if (comparisionoperator == ClsFieldParser.ComparisionOperator.Equals)
            {
                if (Condition == true)
                    functionReturnValue = Fieldname + " = " + 1;
                else
                    functionReturnValue = Fieldname + " = " + 0;
            }
            else
            {
                //notequals
                if (Condition == true)
                    functionReturnValue = Fieldname + " <> " + 1;
                else
                    functionReturnValue = Fieldname + " <> " + 0;
            }
        }
        else
        {
            // Gives the same text as the SQL Server branch, with a conditional instead of nested
            // ifs.
            if (comparisionoperator == ClsFieldParser.ComparisionOperator.Equals)
                functionReturnValue = Fieldname + " = " + (Condition ? 1 : 0);
            else
                functionReturnValue = Fieldname + " <> " + (Condition ? 1 : 0);
        }

        return functionReturnValue;
    }
    public static string ConvertToString(string Fieldname, long convertsize)
    {
        string functionReturnValue = null;

        // ("Code", 50) gives "CAST(Code AS NVARCHAR(50))". Oracle's TO_CHAR takes no length, so
        // convertsize does not appear in that form.
        if (Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
            functionReturnValue = "CAST(" + Fieldname + " AS NVARCHAR(" + Convert.ToString(convertsize) + "))";
        else
            functionReturnValue = "TO_CHAR(" + Fieldname + ")";

        return functionReturnValue;
    }
    public static string ConvertToInteger(string Fieldname)
    {
        string functionReturnValue = null;

        // The INT cast drops any fraction, while Oracle's TO_NUMBER keeps it, so the two dialects
        // can differ for decimal values.
        if (Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
            functionReturnValue = "CAST(" + Fieldname + " AS INT)";
        else
            functionReturnValue = "TO_NUMBER(" + Fieldname + ")";

        return functionReturnValue;
    }
    /// <summary>
    /// Precision and scale are used only on the SQL Server branch, comma-separated inside the type,
    /// as in "NUMERIC(10,2)" for (10, 2).
    /// </summary>
    public static string ConvertToNumber(string Fieldname, int fldPrecision, int fldScale)
    {
        string functionReturnValue = null;

        if (Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
            functionReturnValue = "CAST(" + Fieldname + " AS NUMERIC(" + Convert.ToString(fldPrecision) + "," + Convert.ToString(fldScale) + "))";
        else
            functionReturnValue = "TO_NUMBER(" + Fieldname + ")";
        return functionReturnValue;
    }
    /// <summary>
    /// On SQL Server the datepart abbreviations are ss, mi, hh, dd, wk, mm and yy. DATEDIFF counts
    /// boundaries crossed from dateField1 to dateField2, so a later dateField2 gives a positive
    /// result; the Oracle forms truncate both dates to the interval and subtract them to the same
    /// count. An unmatched interval returns null.
    /// </summary>
    public static string datediffformat(ClsFieldParser.DateInterval interval, string dateField1, string dateField2)
    {
        string functionReturnValue = null;
        // Each case passes the abbreviation for its unit. Because datediff counts boundaries,
        // 23:59 on one day to 00:01 on the next gives 1 day.
        if(Globals.GlobalVariables.ValidationState == 3 || Globals.GlobalVariables.StartupStage == 4)
        {
            switch(interval)
            {
                case ClsFieldParser.DateInterval.seconds:
                    functionReturnValue = "datediff(ss," + dateField1 + "," + dateField2 + ")";
                    break;
                case ClsFieldParser.DateInterval.minute:
                    functionReturnValue = "datediff(mi," + dateField1 + "," + dateField2 + ")";
                    break;
                case ClsFieldParser.DateInterval.hour:
                    functionReturnValue = "datediff(hh," + dateField1 + "," + dateField2 + ")";
                    break;
                case ClsFieldParser.DateInterval.day:
                    functionReturnValue = "datediff(dd," + dateField1 + "," + dateField2 + ")";
                    break;
                case ClsFieldParser.DateInterval.week:
                    functionReturnValue = "datediff(wk," + dateField1 + "," + dateField2 + ")";
                    break;
                case ClsFieldParser.DateInterval.month:
                    functionReturnValue = "datediff(mm," + dateField1 + "," + dateField2 + ")";
                    break;
                case ClsFieldParser.DateInterval.year:
                    functionReturnValue = "datediff(yy," + dateField1 + "," + dateField2 + ")";
                    break;
            }
        }
        else
        {
            switch(interval)
            {
                case ClsFieldParser.DateInterval.seconds:
                    // Subtracting DATE values gives days, so multiplying by 86400 gives seconds; a
                    // gap of 0.5 days gives 43200. ROUND turns the fractional product into a whole
                    // count.
                    functionReturnValue = "ROUND((" + dateField2 + " - " + dateField1 + ") * 86400)";
                    break; 
                case ClsFieldParser.DateInterval.minute:
                    // Truncating both values to the minute first makes this count minute
                    // boundaries, as datediff(mi) does, so 10:00:59 to 10:01:00 gives 1.
                    functionReturnValue = "ROUND((TRUNC(" + dateField2 + ",'MI') - TRUNC(" + dateField1 + ",'MI')) * 1440)";
                    break;
                case ClsFieldParser.DateInterval.hour:                      
                    // Works like the minute case, with hour truncation and 24 per day, so 10:50 to
                    // 11:10 gives 1.
                    functionReturnValue = "ROUND((TRUNC(" + dateField2 + ",'HH24') - TRUNC(" + dateField1 + ",'HH24')) * 24)";
                    break;
                case ClsFieldParser.DateInterval.day:
                    // TRUNC with no mask drops the time, so the difference is the number of
                    // midnights crossed.
                    functionReturnValue = "(TRUNC(" + dateField2 + ") - TRUNC(" + dateField1 + "))";
                    break;
                case ClsFieldParser.DateInterval.week:
                    // Monday-based ISO weeks of the day after each date count the Sundays crossed,
                    // as datediff(wk) does.
                    functionReturnValue = "((TRUNC(" + dateField2 + " + 1,'IW') - TRUNC(" + dateField1 + " + 1,'IW')) / 7)";
                    break;
                case ClsFieldParser.DateInterval.month:
                    // Both dates become the first of their month, so MONTHS_BETWEEN gives a whole
                    // number. The 31st of one month to the 1st of the next gives 1.
                    functionReturnValue = "MONTHS_BETWEEN(TRUNC(" + dateField2 + ",'MM'),TRUNC(" + dateField1 + ",'MM'))";
                    break;
                case ClsFieldParser.DateInterval.year:
                    // Only the year numbers are compared, so the last day of one year to the first
                    // day of the next gives 1, as datediff(yy) does.
                    functionReturnValue = "(EXTRACT(YEAR FROM " + dateField2 + ") - EXTRACT(YEAR FROM " + dateField1 + "))";
                    break;
            }
        }
        return functionReturnValue;
    }
}

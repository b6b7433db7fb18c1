/*
 * Holds process-wide static state and helper routines that the rest of the application reads and
 * writes directly. Several methods build SQL text from looked-up string fragments plus
 * AppStartup.UserSessionId and FormState.SharedState.IsAdminUser, then run it through
 * clsDataStore.Access. A group of date helpers fills the caller's start and end DateTime by
 * reference for week, month, year and multi-month periods. Most routines catch their own errors,
 * show them in a critical message box and return normally, so the ref arguments can come back
 * unchanged.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Security.Cryptography;
using System.Text;

namespace Globals
{
    [StandardModule()]
    sealed class GlobalVariables
    {
        public static long SessionCounter;
        public static string ExportFolder;
        public static long RecordLimit;
        public static object CachedResult;
        public static long StartupStage;
        public static long ValidationState;
        public static bool ShowPreview;
        public static int MaxRows = 50;
        public static int RetryCount = 5;
        public static bool AutoRefresh = true;
        public static bool UseCache;
        public static string ReportTitle;
        public static string ReportSubtitle;
        public static long TotalRecords = 0L;
        /// <summary>
        /// Read by clsDataStore's inserts on the insert's own connection, where the identity is scoped.
        /// </summary>
        public static string SQLSelectLastId = "SELECT @@IDENTITY";

        private static string currentUserName;
        /// <summary>
        /// A plain wrapper over currentUserName with no validation, so null or empty names are
        /// stored as given.
        /// </summary>
        public static string CurrentUserName
        {
            get
            {
                return currentUserName;
            }
            set
            {
                currentUserName = value;
            }
        }

        /// <summary>
        /// Builds the statement by putting AppStartup.UserSessionId between two looked-up fragments
        /// and appending IsAdminUser as text, then runs it as an update that returns no value.
        /// </summary>
        public static void UpdateUserSessionId()
        {
            try
            {
                string strSqlUpdateUser = AppCore.StringLookup.GetString(20896) + OutlookDataFileViewer.AppStartup.UserSessionId + AppCore.StringLookup.GetString(20968) + System.Convert.ToString(FormState.SharedState.IsAdminUser);
                clsDataStore.Access.UpdateStatement(strSqlUpdateUser);
            }
            catch (Exception ex)
            {
                // The SetProjectError and ClearProjectError pair keeps Visual Basic's Err state in
                // step with the catch, and the exception is not rethrown.
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                Interaction.MsgBox(ex1.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns a 10-character code. Unlike the other helpers here, it passes failures on to the
        /// caller: the catch records the error for the Err object and throws it again.
        /// </summary>
        public static string GenerateRandomCode()
        {
            var returnValue = "";
            try
            {
                returnValue = GenerateRandomString(10L);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex2 = ex;
                throw ex2;
            }
            finally
            {
            }

            return returnValue;
        }

        /// <summary>
        /// Runs one update made from a single looked-up fragment followed by IsAdminUser converted
        /// to text. Errors are shown to the user and swallowed.
        /// </summary>
        public static void ResetRecordFlag()
        {
            try
            {
                string strSqlUpdateUser = "";

                strSqlUpdateUser = AppCore.StringLookup.GetString(21004) + System.Convert.ToString(FormState.SharedState.IsAdminUser);
                clsDataStore.Access.UpdateStatement(strSqlUpdateUser);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                Interaction.MsgBox(ex1.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The declared return type is object, but the value returned is the string variable. It
        /// stays empty if the query or the conversion throws, because the catch only shows the
        /// message.
        /// </summary>
        public static object ReadUserSessionId()
        {
            string getUserSessionID = "";
            try
            {
                // The second value passes through ClsFieldParser.FieldIsNull with an empty-string
                // fallback before it is placed between the fragments.
                string strSqlGetMaxSessionID = AppCore.StringLookup.GetString(21108) + ClsFieldParser.FieldIsNull(AppCore.StringLookup.GetString(8860), "") + AppCore.StringLookup.GetString(21126) + System.Convert.ToString(FormState.SharedState.IsAdminUser);
                getUserSessionID = Conversions.ToString(clsDataStore.Access.GetSingleValue(strSqlGetMaxSessionID));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                Interaction.MsgBox(ex1.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }

            return getUserSessionID;
        }

        /// <summary>
        /// Builds a string of length characters. Each one is first split 50/50 between a digit and
        /// a capital letter, so each digit has a 1/20 chance and each letter 1/52. A length of 0 or
        /// less gives an empty string.
        /// </summary>
        private static string GenerateRandomString(long length)
        {
            var code = new StringBuilder();
            using (var random = RandomNumberGenerator.Create())
            {
                // The checked cast throws OverflowException if length - 1 does not fit in an
                // int.
                int idx = checked((int)(length - 1L));
                int i = 0;
                bool condition = true;
                // The condition is never set to false, so the loop ends only through the break
                // once i passes idx. With i running from 0 through length - 1, it appends exactly
                // length characters.
                while (condition)
                {
                    if (i > idx)
                        break;
                    if (NextInt(random, 0, 2) == 0)
                    {
                        // A digit from 0 to 9 is appended as its decimal text, which is a single
                        // character.
                        code.Append(NextInt(random, 0, 10));
                    }
                    else
                    {
                        // 26 Letter from alphabet
                        code.Append(Strings.Chr(NextInt(random, 65, 91)));
                    }

                    checked
                    {
                        i = i + 1;
                    }

                    condition = true;
                }
            }

            // This reseeds Visual Basic's Rnd generator after the code is already built, so it
            // does not affect the returned string.
            VBMath.Randomize();
            return code.ToString();
        }

        /// <summary>
        /// Returns a uniformly distributed int in [minValue, maxValue) by rejection sampling over
        /// 32-bit values from the cryptographic generator. maxValue must be greater than minValue.
        /// When the two are equal, range is 0 and the modulo throws DivideByZeroException.
        /// </summary>
        private static int NextInt(RandomNumberGenerator generator, int minValue, int maxValue)
        {
            uint range = (uint)(maxValue - minValue);
            // The limit is the largest multiple of range that does not exceed uint.MaxValue. For
            // range 10, 4294967295 % 10 = 5, so limit = 4294967290. Draws from 4294967290 to
            // 4294967295 are rejected, which leaves every remainder from 0 to 9 equally likely.
            uint limit = uint.MaxValue - uint.MaxValue % range;
            var buffer = new byte[4];
            uint value;
            do
            {
                generator.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            }
            while (value >= limit);
            // For example, with minValue 65, maxValue 91 and value % 26 = 3, the result is 68,
            // which becomes 'D'.
            return (int)(minValue + value % range);
        }

        public static void GetThisWeekRange(ref System.DateTime startDate, ref System.DateTime endDate)
        {
            try
            {
                // With Sunday as the first day, Weekday returns 1 for Sunday through 7 for
                // Saturday, so subtracting 1 gives the number of days since Sunday. On a
                // Wednesday, Weekday is 4, start is today minus 3 (Sunday) and end is that Sunday
                // plus 6 (Saturday). Both dates carry no time of day.
                long tempDate = DateAndTime.Weekday(DateAndTime.Today, FirstDayOfWeek.Sunday);
                tempDate = unchecked(tempDate - 1L);
                startDate = DateAndTime.Today.AddDays(unchecked(-tempDate));
                endDate = startDate.AddDays(6d);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                Interaction.MsgBox(ex1.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }

        public static void GetLastWeekRange(ref System.DateTime startDate, ref System.DateTime endDate)
        {
            // When this check is true, the method returns before touching startDate or endDate.
            if (AppCore.StringLookup.Check(192))
            {
                return;
            }

            try
            {
                long tempDate = DateAndTime.Weekday(DateAndTime.Today, FirstDayOfWeek.Sunday);
                tempDate = unchecked(tempDate - 1L);
                tempDate = DateAndTime.Weekday(DateAndTime.Today, FirstDayOfWeek.Sunday);
                tempDate = unchecked(tempDate - 1L);
                // This goes back from this week's Sunday by seven more days. On a Wednesday, the
                // range runs from the Sunday ten days earlier to the Saturday four days earlier.
                startDate = DateAndTime.Today.AddDays(unchecked(-tempDate)).AddDays(-7d);
                endDate = startDate.AddDays(6d);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                Interaction.MsgBox(ex1.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }

        public static void GetThisMonthRange(ref System.DateTime startDate, ref System.DateTime endDate)
        {
            // Unlike GetLastMonthRange, this method returns early when its check is true, leaving
            // both ref arguments as they were.
            if (AppCore.StringLookup.Check(196))
            {
                return;
            }

            try
            {
                long iMonth, iYear;
                string dateText;
                long iDaysInMonth;
                iMonth = DateAndTime.Today.Month;
                iYear = DateAndTime.Today.Year;
                // The year, a looked-up separator, the month and a looked-up suffix form the start
                // text. Conversions.ToDate parses it under the current culture, and if the text
                // does not parse, the catch shows the error.
                dateText = System.Convert.ToString(iYear) + AppCore.StringLookup.GetString(196) + System.Convert.ToString(iMonth) + AppCore.StringLookup.GetString(21180);
                startDate = Conversions.ToDate(dateText);
                // DaysInMonth supplies the last day number, for example 29 for year 2024 and month
                // 2, so leap years come out right without special handling.
                iDaysInMonth = DateTime.DaysInMonth((int)iYear, (int)iMonth);
                dateText = System.Convert.ToString(iYear) + AppCore.StringLookup.GetString(196) + System.Convert.ToString(iMonth) + AppCore.StringLookup.GetString(196) + System.Convert.ToString(iDaysInMonth);
                endDate = Conversions.ToDate(dateText);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                Interaction.MsgBox(ex1.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }

        public static void GetLastMonthRange(ref System.DateTime startDate, ref System.DateTime endDate)
        {
            // The work runs only when this check is true. Otherwise both ref arguments stay
            // untouched.
            if (AppCore.StringLookup.Check(200))
            {
                try
                {
                    long iMonth, iYear;
                    DateTime tempDate;
                    long iDaysInMonth;
                    // Only the month and year of today minus one month are used, so day clamping
                    // does not matter. For example, March 31 becomes February, and a January date
                    // gives December of the year before.
                    tempDate = DateAndTime.Today.AddMonths(-1);
                    iMonth = tempDate.Month;
                    iYear = tempDate.Year;
                    startDate = Conversions.ToDate(System.Convert.ToString(iYear) + AppCore.StringLookup.GetString(196) + System.Convert.ToString(iMonth) + AppCore.StringLookup.GetString(21180));
                    iDaysInMonth = DateTime.DaysInMonth((int)iYear, (int)iMonth);
                    endDate = Conversions.ToDate(System.Convert.ToString(iYear) + AppCore.StringLookup.GetString(196) + System.Convert.ToString(iMonth) + AppCore.StringLookup.GetString(196) + System.Convert.ToString(iDaysInMonth));
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    Interaction.MsgBox(ex2.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                    ProjectData.ClearProjectError();
                }
            }
        }

        public static void GetThisYearRange(ref System.DateTime startDate, ref System.DateTime endDate)
        {
            try
            {
                long iYear = DateAndTime.Today.Year;
                // The start and end texts are the year followed by two different looked-up
                // suffixes, and each is parsed with Conversions.ToDate.
                startDate = Conversions.ToDate(System.Convert.ToString(iYear) + AppCore.StringLookup.GetString(21190));
                endDate = Conversions.ToDate(System.Convert.ToString(iYear) + AppCore.StringLookup.GetString(21206));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                Interaction.MsgBox(ex1.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }

        public static void GetLastYearRange(ref System.DateTime startDate, ref System.DateTime endDate)
        {
            try
            {
                // Going through AddYears(-1) gives the same year number as Today.Year - 1.
                long iYear = DateAndTime.Today.AddYears(-1).Year;
                startDate = Conversions.ToDate(System.Convert.ToString(iYear) + AppCore.StringLookup.GetString(21190));
                endDate = Conversions.ToDate(System.Convert.ToString(iYear) + AppCore.StringLookup.GetString(21206));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                Interaction.MsgBox(ex1.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }

        public static void GetLast3MonthsRange(ref System.DateTime startDate, ref System.DateTime endDate)
        {
            // The work runs only when this check is true. The start date uses the same year,
            // separator, month and suffix pattern as the month helpers, applied to the month three
            // months back, and the end date is today.
            if (AppCore.StringLookup.Check(204))
            {
                try
                {
                    long iMonth, iYear;
                    DateTime tempDate;
                    long iDay;
                    tempDate = DateAndTime.Today.AddMonths(-3);
                    iMonth = tempDate.Month;
                    iYear = tempDate.Year;
                    tempDate = tempDate.Date;
                    iDay = tempDate.Day;
                    startDate = Conversions.ToDate(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(iYear) + AppCore.StringLookup.GetString(196) + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(iMonth) + AppCore.StringLookup.GetString(21180));
                    endDate = DateAndTime.Today;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    Interaction.MsgBox(ex2.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                    ProjectData.ClearProjectError();
                }
            }
        }

        public static void GetLast6MonthsRange(ref System.DateTime startDate, ref System.DateTime endDate)
        {
            // This follows the same steps as GetLast3MonthsRange, gated by its own check, but
            // starts from the month six months back, with the end date still set to today.
            if (AppCore.StringLookup.Check(208))
            {
                try
                {
                    long iMonth, iYear;
                    DateTime tempDate;
                    long iDay;
                    tempDate = DateAndTime.Today.AddMonths(-6);
                    iMonth = tempDate.Month;
                    iYear = tempDate.Year;
                    tempDate = tempDate.Date;
                    iDay = tempDate.Day;
                    startDate = Conversions.ToDate(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(iYear) + AppCore.StringLookup.GetString(196) + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(iMonth) + AppCore.StringLookup.GetString(21180));
                    endDate = DateAndTime.Today;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    Interaction.MsgBox(ex2.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                    ProjectData.ClearProjectError();
                }
            }
        }
    }
}

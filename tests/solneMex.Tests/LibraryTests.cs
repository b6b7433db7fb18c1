using System;
using System.Globalization;
using System.IO;
using System.Text;
using Globals;
using Xunit;
using Op = ClsConditionBuilder.ComparisionOperator;
using Dt = ClsConditionBuilder.DataType;

namespace solneMex.Tests
{
    /// <summary>
    /// The library classes' own jobs. The dialect switch (ValidationState, StartupStage) is static and
    /// is put back after each test that sets it.
    /// </summary>
    public class LibraryTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so these fields hold the values that test
        /// started with, and Dispose puts them back.
        /// </summary>
        private readonly long validationState = GlobalVariables.ValidationState;
        private readonly long startupStage = GlobalVariables.StartupStage;

        /// <summary>
        /// The dialect fields are static, so without this reset a dialect set in one test would
        /// change the SQL the next test expects.
        /// </summary>
        public void Dispose()
        {
            GlobalVariables.ValidationState = validationState;
            GlobalVariables.StartupStage = startupStage;
        }

        [Fact]
        public void ConditionBuilder_WritesEachOperatorAndDataTypeGroup()
        {
            // This base query has no WHERE, so the builder adds one, with the doubled space seen
            // in the expected text; conditions come out in the order they were added.
            var b = new ClsConditionBuilder { BaseQuery = "SELECT * FROM T" };
            b.Add("Name", Op.Equals, Dt.StringType, "O'Neil");
            b.Add("Name", Op.Contains, Dt.StringType, "ab");
            b.Add("Name", Op.DoesNotBeginWith, Dt.StringType, "x");
            b.Add("Age", Op.GreaterThanEquals, Dt.NumericType, "5");
            b.Add("Age", Op.NotBetween, Dt.NumericType, 1, 3);
            b.Add("Sent", Op.Between, Dt.DateType, "2024-03-05", "2024-04-01");
            // The time condition is written on a 12-hour clock: 14:05:09 comes out as '02:05:09
            // PM'.
            b.Add("At", Op.LesserThan, Dt.TimeType, "14:05:09", null, false);
            b.Add("Read", Op.NotEquals, Dt.BooleanType, true);
            Assert.Equal("SELECT * FROM T WHERE  Name = 'O''Neil' AND Name LIKE '%ab%' AND Name NOT LIKE 'x%'"
                + " AND Age >= 5 AND Age NOT BETWEEN 1 AND 3 AND Sent BETWEEN #03/05/2024# AND #04/01/2024#"
                + " AND At < '02:05:09 PM' AND Read <> True", b.GetQuery());

            // A comma-decimal culture still writes points, slashes and an AM/PM marker.
            Assert.Equal("SELECT * FROM T WHERE A = 1 AND Age = 5 AND Price BETWEEN 1.5 AND 2.25"
                + " AND Sent > #03/05/2024# AND At = '02:05:09 PM'", InGerman(() =>
            {
                // This base query already holds WHERE, so the new conditions are joined with AND
                // and no second WHERE is written.
                var where = new ClsConditionBuilder { BaseQuery = "SELECT * FROM T WHERE A = 1" };
                where.Add("Age", Op.Equals, Dt.NumericType, 5);
                where.Add("Price", Op.Between, Dt.NumericType, 1.5, 2.25);
                where.Add("Sent", Op.GreaterThan, Dt.DateType, new DateTime(2024, 3, 5));
                where.Add("At", Op.Equals, Dt.TimeType, new DateTime(2024, 3, 5, 14, 5, 9), null, false);
                return where.GetQuery();
            }));
        }

        /// <summary>Runs f under a comma-decimal culture.</summary>
        private static T InGerman<T>(Func<T> f)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // de-DE writes 1.5 as 1,5, so any culture-bound formatting in the builder would break
            // the numbers and dates the assertion expects.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                return f();
            }
            finally
            {
                // Restored in finally so a failed assertion inside f does not leave later tests
                // under the German culture.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ConditionBuilder_RefusesConditionsThatDoNotFitTheOperator()
        {
            var b = new ClsConditionBuilder();
            // Between needs two values and Equals needs one; the mismatch throws in Add, before
            // any query text exists.
            Assert.ThrowsAny<Exception>(() => b.Add("Age", Op.Between, Dt.NumericType, 1));
            Assert.ThrowsAny<Exception>(() => b.Add("Age", Op.Equals, Dt.NumericType, 1, 2));

            // Add accepts greater-than on a string, and only GetQuery refuses it.
            b.Add("Name", Op.GreaterThan, Dt.StringType, "a");
            Assert.ThrowsAny<Exception>(() => b.GetQuery());

            var notNumber = new ClsConditionBuilder();
            // Numeric text that does not parse as a number is refused when the query is built, so
            // it never reaches the SQL unquoted.
            notNumber.Add("Age", Op.Equals, Dt.NumericType, "1 OR 1=1");
            Assert.Throws<ArgumentException>(() => notNumber.GetQuery());
        }

        [Fact]
        public void FieldParser_WritesSqlServerOrOracleExpressions()
        {
            // A Func so the same calls can run again after the dialect changes; each call reads
            // the static fields at that moment.
            Func<string[]> expressions = () => new[]
            {
                ClsFieldParser.FieldIsNull("Qty", ""), ClsFieldParser.FieldIsNull("Qty", 0), ClsFieldParser.FieldIsNull("Flag", true),
                ClsFieldParser.FormatDateField("Sent", ClsFieldParser.dateformat.ddMMyyyy, "/"),
                ClsFieldParser.FormatTimeField("At", ClsFieldParser.TimeFormat.hhmmss, ":"), ClsFieldParser.FormatTimeField("At", ClsFieldParser.TimeFormat.hhmm, ":"),
                ClsFieldParser.ConvertToString("Id"), ClsFieldParser.ConvertToString("Subject", 50), ClsFieldParser.ConvertToInteger("Size"),
                ClsFieldParser.ConvertToNumber("Price", 10, 2), ClsFieldParser.DbDatePart(ClsFieldParser.DateInterval.month, "Sent"),
                ClsFieldParser.DbDateAdd(ClsFieldParser.DateInterval.hour, 1.5, "Sent"), ClsFieldParser.DbDateAdd(ClsFieldParser.DateInterval.year, 1, "Sent"),
                (string)ClsFieldParser.GetMonthname("Sent"), ClsFieldParser.FieldIsBoolean("Read", true, ClsFieldParser.ComparisionOperator.Equals),
            };

            // With 3 the SQL Server forms are written, and under de-DE DATEADD must still write
            // 1.5 with a point.
            GlobalVariables.ValidationState = 3;
            Assert.Equal(new[]
            {
                "ISNULL(Qty,NULL_VALUE)", "ISNULL(Qty,0)", "ISNULL(Flag,1)", "REPLACE(CONVERT(VARCHAR,CONVERT(DATE,Sent,105),103),'/','/')",
                "REPLACE(CONVERT(VARCHAR,CONVERT(TIME,At,108),108),':',':')", "REPLACE(CONVERT(VARCHAR(5),At,108),':',':')",
                "CONVERT(NVARCHAR,Id)", "CAST(Subject AS NVARCHAR(50))", "CAST(Size AS INT)", "CAST(Price AS NUMERIC(10,2))",
                "DATEPART(month,Sent)", "DATEADD(hour,1.5,Sent)", "DATEADD(year,1,Sent)", "DateName(Month, Sent)", "Read = 1",
            }, InGerman(expressions));

            // With both at zero the Oracle forms are written; a year added in DbDateAdd becomes
            // ADD_MONTHS with 12, and the casts drop their lengths.
            GlobalVariables.ValidationState = 0;
            GlobalVariables.StartupStage = 0;
            Assert.Equal(new[]
            {
                "NVL(Qty,NULL_VALUE)", "NVL(Qty,0)", "NVL(Flag,1)", "TO_CHAR(Sent,'DD/MM/YYYY')",
                "TO_CHAR(At,'HH24:MI:SS')", "TO_CHAR(At,'HH24:MI')", "TO_CHAR(Id)", "TO_CHAR(Subject)", "TO_NUMBER(Size)", "TO_NUMBER(Price)",
                "EXTRACT(month FROM Sent)", "(Sent + NUMTODSINTERVAL(1.5,'hour'))", "ADD_MONTHS(Sent,12)", "To_Char(Sent, 'FMMonth')", "Read = 1",
            }, expressions());
        }

        /// <summary>
        /// The earlier date A is always subtracted from B, so a positive result means B is later.
        /// For hours, both dates are truncated to the hour and the day gap is multiplied by 24.
        /// </summary>
        [Theory]
        [InlineData(ClsFieldParser.DateInterval.seconds, "ROUND((B - A) * 86400)")]
        [InlineData(ClsFieldParser.DateInterval.minute, "ROUND((TRUNC(B,'MI') - TRUNC(A,'MI')) * 1440)")]
        [InlineData(ClsFieldParser.DateInterval.hour, "ROUND((TRUNC(B,'HH24') - TRUNC(A,'HH24')) * 24)")]
        [InlineData(ClsFieldParser.DateInterval.day, "(TRUNC(B) - TRUNC(A))")]
        [InlineData(ClsFieldParser.DateInterval.week, "((TRUNC(B + 1,'IW') - TRUNC(A + 1,'IW')) / 7)")]
        [InlineData(ClsFieldParser.DateInterval.month, "MONTHS_BETWEEN(TRUNC(B,'MM'),TRUNC(A,'MM'))")]
        [InlineData(ClsFieldParser.DateInterval.year, "(EXTRACT(YEAR FROM B) - EXTRACT(YEAR FROM A))")]
        public void FieldParser_DateDiffOnOracleSubtractsTheEarlierDate(ClsFieldParser.DateInterval interval, string expected)
        {
            GlobalVariables.ValidationState = 0;
            GlobalVariables.StartupStage = 0;
            Assert.Equal(expected, ClsFieldParser.datediffformat(interval, "A", "B"));
        }

        [Fact]
        public void ValueParser_WritesBooleansForTheDialect()
        {
            // BooleanValue reads the dialect on every call; 1 counts as true and DBNull as false.
            Func<object[]> values = () => new[] { ClsValueParser.BooleanValue(true), ClsValueParser.BooleanValue(1), ClsValueParser.BooleanValue(false), ClsValueParser.BooleanValue(DBNull.Value) };

            GlobalVariables.ValidationState = 3;
            // SQL Server gets the integers 1 and 0; the Oracle form below gets bools.
            Assert.Equal(new object[] { 1, 1, 0, 0 }, values());

            GlobalVariables.ValidationState = 0;
            GlobalVariables.StartupStage = 0;
            Assert.Equal(new object[] { true, true, false, false }, values());
        }

        [Fact]
        public void Validation_ChecksEmailAddressesAndTheirSeparators()
        {
            Assert.True(ClsValidation.IsValidEmail("user@example.com"));
            // A semicolon-separated list passes only if every address in it is valid, so one
            // domain without a dot fails the whole list.
            Assert.True(ClsValidation.IsValidEmail("a@b.com;c@d.org"));
            Assert.False(ClsValidation.IsValidEmail("a@b@example.com"));
            Assert.False(ClsValidation.IsValidEmail("us er@example.com"));
            Assert.False(ClsValidation.IsValidEmail("user@localhost"));
            Assert.False(ClsValidation.IsValidEmail("a@b.com;c@dcom"));
            Assert.False(ClsValidation.IsValidEmail(""));

            Assert.Equal(true, ClsValidation.IsVaildEmailSeperator("a@b.com;c@d.org"));
            // Only a semicolon is accepted as a separator; a comma followed by a space is refused.
            Assert.Equal(false, ClsValidation.IsVaildEmailSeperator("a@b.com, c@d.org"));
        }

        [Fact]
        public void PKey_TurnsADiskNumberIntoAKeyAndBack()
        {
            var p = new clsPKey();
            // The same disk number always gives the same key, and GetHDDNo turns that key back
            // into the exact text.
            string key = (string)p.getPKey("mysterydisk");
            Assert.Equal("51161-15107-12110-109-01051-01114-12111", key);
            Assert.Equal("mysterydisk", p.GetHDDNo(key));
        }

        [Fact]
        public void GenerateRandomCode_GivesTenCapitalLettersOrDigits()
        {
            string code = GlobalVariables.GenerateRandomCode();
            Assert.Matches("^[A-Z0-9]{10}$", code);
            // Two codes could match by chance; with 36 symbols in 10 places that is about one in
            // 3.7 × 10^15.
            Assert.NotEqual(code, GlobalVariables.GenerateRandomCode());
        }

        [Fact]
        public void WeekRanges_RunSundayToSaturday()
        {
            DateTime start = default, end = default, lastStart = default, lastEnd = default;
            GlobalVariables.GetThisWeekRange(ref start, ref end);
            GlobalVariables.GetLastWeekRange(ref lastStart, ref lastEnd);
            // The week starts on Sunday and contains today. Last week ends the day before this
            // week starts.
            Assert.Equal(DayOfWeek.Sunday, start.DayOfWeek);
            Assert.InRange(DateTime.Today, start, end);
            Assert.Equal(start.AddDays(6), end);
            Assert.Equal(start.AddDays(-7), lastStart);
            Assert.Equal(start.AddDays(-1), lastEnd);
        }

        [Fact]
        public void ParseLicenseData_ReadsPairsAfterTheSignatureBlockAndRefusesATruncatedOne()
        {
            // The keys are hidden strings, and the stand-in's markers hold the bar the pairs are
            // split on, so no key is matched here: unknown pairs are skipped.
            var settings = new Licensing2.LicenseKeyProvider.LicenseSettings();
            // Unknown pairs are skipped, and parsing still succeeds.
            Assert.True(settings.ParseLicenseData(LicenseData("unknown|x|other|y")));
            // Two bytes cannot hold the four-byte length prefix, so the parse reports false
            // instead of throwing.
            Assert.False(settings.ParseLicenseData(new byte[] { 9, 0 }));
        }

        [Fact]
        public void FolderPathEditor_OffersTheFolderDialogForAnUnsetPath()
        {
            // FormState is shared across tests, so this text is cleared again at the end.
            FormState.SharedState.SharedFirstText = "DMS";
            bool shown = false;
            using (var modals = new Modals())
            {
                // Modals catches the dialog by its form name and closes it at once, so no window
                // waits for input and EditValue returns null.
                modals.Actions["DialogForm"] = form => { shown = true; form.Close(); };
                Assert.Null(new Editors.FolderPathEditor().EditValue(null, null, null));
            }
            Assert.True(shown);
            FormState.SharedState.SharedFirstText = null;
        }

        /// <summary>A length-prefixed signature block, then the pairs as UTF-16 text.</summary>
        private static byte[] LicenseData(string text)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            // BinaryWriter writes the int as four little-endian bytes, so the signature starts at
            // offset 4 and the text at offset 7.
            writer.Write(3);
            writer.Write(new byte[] { 1, 2, 3 });
            writer.Write(Encoding.Unicode.GetBytes(text));
            return stream.ToArray();
        }
    }
}

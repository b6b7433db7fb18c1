/*
 * Holds the application's shared startup state in static fields and accessor pairs, plus the
 * routines that fill it. Initialize runs LoadLicense, which builds a License from a file path in
 * the application directory, reads its values and maps the license type text to a numeric
 * ValidationState from 0 to 5. LoadBackupFolder and LoadCurrency each run one single-value query
 * against the data store and store the result in backupFolder or currency. IsOutlookFile and
 * IsSupportedExtension test a file name for substrings taken from the shared string lookup table,
 * and OpenFile hands a path to the shell. Most routines catch any exception and show its message
 * in a critical message box instead of rethrowing it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using lorsarixKey;
using Microsoft.VisualBasic;
using VB = Microsoft.VisualBasic.CompilerServices.Conversions;
using Microsoft.VisualBasic.CompilerServices;
using static System.Runtime.CompilerServices.RuntimeHelpers;
namespace OutlookDataFileViewer
{
    internal static partial class AppStartup
    {
        public const int LicensedFlag = 1;
        public const int UnlicensedFlag = 0;
        public const string ProductName = "solneMex";
        /// <summary>
        /// Replaced with a new License each time LoadLicense gets past its flag-4 check, and
        /// assigned before LoadValues runs; null until the first such call.
        /// </summary>
        public static License LicenseInfo;
        public const string DmsProductName = "solneMex_DMS";
        public static object SharedState;
        /// <summary>
        /// ShowMainForm clears this and then points it at the main form without showing it;
        /// ActiveForm ends up null if that lookup throws.
        /// </summary>
        public static Form ActiveForm;
        public static string ProductCaption;
        public static string CompanyName;
        public static string AuxiliaryText;
        public static Color HighlightColor;
        public static string GetLicenseKey()
        {
            return licenseKey;
        }

        private static string licenseKey;
        public static void SetLicenseKey(string value)
        {
            licenseKey = value;
        }

        public static string GetLicenseOwner()
        {
            return licenseOwner;
        }

        private static string licenseOwner;
        public static void SetLicenseOwner(string value)
        {
            licenseOwner = value;
        }

        public static string GetLicenseEmail()
        {
            return licenseEmail;
        }

        private static string licenseEmail;
        public static void SetLicenseEmail(string value)
        {
            licenseEmail = value;
        }

        public static string GetLicenseStatus()
        {
            return licenseStatus;
        }

        private static string licenseStatus;
        public static void SetLicenseStatus(string value)
        {
            licenseStatus = value;
        }

        public static bool GetIsRegistered()
        {
            return isRegistered;
        }

        /// <summary>
        /// LoadLicense touches neither this flag nor licenseStatus; it records its result only in
        /// Globals.GlobalVariables.ValidationState, so the two can disagree until something sets
        /// this one.
        /// </summary>
        private static bool isRegistered;
        public static void SetIsRegistered(bool value)
        {
            isRegistered = value;
        }

        public static string GetBackupFolder()
        {
            return backupFolder;
        }

        /// <summary>
        /// Written by LoadBackupFolder, which stores a database null as an empty string and leaves
        /// the old value in place when its query throws.
        /// </summary>
        private static string backupFolder;
        public static void SetBackupFolder(string value)
        {
            backupFolder = value;
        }

        /// <summary>
        /// Backed by currency and written by LoadCurrency; as with the backup folder, a database
        /// null becomes an empty string and a failing query leaves it unchanged.
        /// </summary>
        public static string Currency
        {
            get
            {
                return currency;
            }

            set
            {
                currency = value;
            }
        }

        private static string currency;
        public static bool GetIsTrialMode()
        {
            return isTrialMode;
        }

        private static bool isTrialMode;
        public static void SetIsTrialMode(bool value)
        {
            isTrialMode = value;
        }

        public static string GetThemeName()
        {
            return themeName;
        }

        private static string themeName;
        public static void SetThemeName(string value)
        {
            themeName = value;
        }

        public static string DefaultOutputPath;
        public static string UserSessionId;
        public static string BuildVersion;
        /// <summary>
        /// Has no storage of its own: it reads BuildVersion on every access, so assigning
        /// BuildVersion changes it immediately.
        /// </summary>
        public static string ProductDetails { get { return BuildVersion; } }
        public static string MessageCaption;
        public static void SetMessageCaption(string value)
        {
            MessageCaption = value;
        }

        /// <summary>
        /// Normal and MainForm are the names the forms pass for Default and Licensed.
        /// </summary>
        public enum StartupMode
        {
            Default,
            Licensed,
            /// <summary>
            /// The aliases share the values 0 and 1, so the Default case in ShowMainForm also
            /// handles Normal and the Licensed case handles MainForm; separate case labels for an
            /// alias would not compile, because they would be duplicates.
            /// </summary>
            Normal = Default,
            MainForm = Licensed
        }

        /// <summary>
        /// Called by the splash before the login opens.
        /// </summary>
        public static void Initialize()
        {
            // Only the license is loaded here; the backup folder and currency come from their own
            // Load methods, which this does not call.
            LoadLicense();
        }

        public static void ShowWelcomeSplash()
        {
            // Show is modeless, so this returns as soon as the splash is displayed and does not
            // wait for it to close.
            AppRoot.MyServices.Forms.frmWelcomeSplash.Show();
        }

        public static bool IsOutlookFile(string fileName)
        {
            // With lookup flag 0 set, every name counts as an Outlook file and no substring test
            // runs.
            if( AppCore.StringLookup.CheckFlag(0) )
                return true;
            // Each test is a case-sensitive substring search: InStr returns a 1-based position or
            // 0, so an entry found anywhere in the name, not only at its end, gives true. A null
            // or empty name contains nothing and falls through to false.
            if( Strings.InStr(fileName, AppCore.StringLookup.GetString(0), CompareMethod.Binary) > 0 )
            {
                return true;
            }

            if( Strings.InStr(fileName, AppCore.StringLookup.GetString(6), CompareMethod.Binary) > 0 )
            {
                return true;
            }

            if( Strings.InStr(fileName, AppCore.StringLookup.GetString(12), CompareMethod.Binary) > 0 )
            {
                return true;
            }

            if( Strings.InStr(fileName, AppCore.StringLookup.GetString(18), CompareMethod.Binary) > 0 )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static string GetPropertyText(string target)
        {
            object value = "";
            // The member name and both arguments come from the lookup table, and late binding
            // resolves them against the runtime type of target, which is string; any binding or
            // call failure reaches the caller because nothing is caught here.
            value = GetObjectValue(NewLateBinding.LateGet(target, null, AppCore.StringLookup.GetString(24), new object[] { AppCore.StringLookup.GetString(0), AppCore.StringLookup.GetString(42) }, null, null, null));
            return VB.ToString(value);
        }

        public static void Placeholder()
        {
        }

        public static void ShowMainForm(StartupMode mode)
        {
            try
            {
                // Cleared first so that a failure while fetching the form leaves ActiveForm null
                // instead of still holding an earlier form.
                ActiveForm = null;
                // Both modes select the same form; a cast value outside the enum matches neither
                // case and leaves ActiveForm null without an error.
                switch( mode )
                {
                    case StartupMode.Default:
                        {
                            ActiveForm = AppRoot.MyServices.Forms.frmMain;
                            break;
                        }

                    case StartupMode.Licensed:
                        {
                            ActiveForm = AppRoot.MyServices.Forms.frmMain;
                            break;
                        }
                }
            }
            catch(Exception ex)
            {
                // SetProjectError and ClearProjectError keep the Visual Basic Err object in step
                // with the caught exception around the message box; the same bracket appears in
                // every handler below.
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                // The error is shown and swallowed, so the caller sees a normal return and can
                // detect failure only by ActiveForm being null.
                Interaction.MsgBox(ex1.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }

        public static bool IsSupportedExtension(string e, bool m)
        {
            // The result starts false and is set true only immediately before a return, so the
            // first matching test ends the method.
            bool am = false;
            try
            {
                // Uses the same case-sensitive substring test as IsOutlookFile; the list includes
                // entries 0, 6, 12 and 18, so any name that IsOutlookFile accepts through a
                // substring is accepted here whatever m is.
                bool an = Strings.InStr(e, AppCore.StringLookup.GetString(0), CompareMethod.Binary) > 0;
                if( an )
                {
                    am = true;
                    return am;
                }

                bool ap = Strings.InStr(e, AppCore.StringLookup.GetString(6), CompareMethod.Binary) > 0;
                if( ap )
                {
                    am = true;
                    return am;
                }

                bool aq = Strings.InStr(e, AppCore.StringLookup.GetString(12), CompareMethod.Binary) > 0;
                if( aq )
                {
                    am = true;
                    return am;
                }

                bool ar = Strings.InStr(e, AppCore.StringLookup.GetString(118), CompareMethod.Binary) > 0;
                if( ar )
                {
                    am = true;
                    return am;
                }

                bool @as = Strings.InStr(e, AppCore.StringLookup.GetString(124), CompareMethod.Binary) > 0;
                if( @as )
                {
                    am = true;
                    return am;
                }

                bool at = Strings.InStr(e, AppCore.StringLookup.GetString(130), CompareMethod.Binary) > 0;
                if( at )
                {
                    am = true;
                    return am;
                }

                bool au = Strings.InStr(e, AppCore.StringLookup.GetString(136), CompareMethod.Binary) > 0;
                if( au )
                {
                    am = true;
                    return am;
                }

                bool av = Strings.InStr(e, AppCore.StringLookup.GetString(142), CompareMethod.Binary) > 0;
                if( av )
                {
                    am = true;
                    return am;
                }

                bool aw = Strings.InStr(e, AppCore.StringLookup.GetString(148), CompareMethod.Binary) > 0;
                if( aw )
                {
                    am = true;
                    return am;
                }

                bool ax = Strings.InStr(e, AppCore.StringLookup.GetString(154), CompareMethod.Binary) > 0;
                if( ax )
                {
                    am = true;
                    return am;
                }

                bool ay = Strings.InStr(e, AppCore.StringLookup.GetString(160), CompareMethod.Binary) > 0;
                if( ay )
                {
                    am = true;
                    return am;
                }

                bool az = Strings.InStr(e, AppCore.StringLookup.GetString(166), CompareMethod.Binary) > 0;
                if( az )
                {
                    am = true;
                    return am;
                }

                bool ba = Strings.InStr(e, AppCore.StringLookup.GetString(172), CompareMethod.Binary) > 0;
                if( ba )
                {
                    am = true;
                    return am;
                }

                bool bb = Strings.InStr(e, AppCore.StringLookup.GetString(18), CompareMethod.Binary) > 0;
                if( bb )
                {
                    am = true;
                    return am;
                }

                bool bc = Strings.InStr(e, AppCore.StringLookup.GetString(178), CompareMethod.Binary) > 0;
                if( bc )
                {
                    am = true;
                    return am;
                }

                bool bd = Strings.InStr(e, AppCore.StringLookup.GetString(184), CompareMethod.Binary) > 0;
                if( bd )
                {
                    am = true;
                    return am;
                }

                bool be = Strings.InStr(e, AppCore.StringLookup.GetString(0), CompareMethod.Binary) > 0;
                if( be )
                {
                    am = true;
                    return am;
                }

                bool bf = Strings.InStr(e, AppCore.StringLookup.GetString(190), CompareMethod.Binary) > 0;
                if( bf )
                {
                    am = true;
                    return am;
                }

                bool bg = Strings.InStr(e, AppCore.StringLookup.GetString(196), CompareMethod.Binary) > 0;
                if( bg )
                {
                    am = true;
                    return am;
                }

                bool bh = Strings.InStr(e, AppCore.StringLookup.GetString(202), CompareMethod.Binary) > 0;
                if( bh )
                {
                    am = true;
                    return am;
                }

                bool bi = Strings.InStr(e, AppCore.StringLookup.GetString(208), CompareMethod.Binary) > 0;
                if( bi )
                {
                    am = true;
                    return am;
                }

                bool bj = Strings.InStr(e, AppCore.StringLookup.GetString(214), CompareMethod.Binary) > 0;
                if( bj )
                {
                    am = true;
                    return am;
                }

                bool bk = Strings.InStr(e, AppCore.StringLookup.GetString(220), CompareMethod.Binary) > 0;
                if( bk )
                {
                    am = true;
                    return am;
                }

                bool bl = Strings.InStr(e, AppCore.StringLookup.GetString(226), CompareMethod.Binary) > 0;
                if( bl )
                {
                    am = true;
                    return am;
                }

                bool bm = Strings.InStr(e, AppCore.StringLookup.GetString(232), CompareMethod.Binary) > 0;
                if( bm )
                {
                    am = true;
                    return am;
                }

                bool bn = Strings.InStr(e, AppCore.StringLookup.GetString(238), CompareMethod.Binary) > 0;
                if( bn )
                {
                    am = true;
                    return am;
                }

                bool bo = Strings.InStr(e, AppCore.StringLookup.GetString(244), CompareMethod.Binary) > 0;
                if( bo )
                {
                    am = true;
                    return am;
                }

                bool bp = Strings.InStr(e, AppCore.StringLookup.GetString(250), CompareMethod.Binary) > 0;
                if( bp )
                {
                    am = true;
                    return am;
                }

                // m is checked only after every unconditional entry has failed: when true the
                // method returns false at once, and when false entries 256, 262 and 268 are also
                // tried. For example, a name containing only entry 262 gives false with m true and
                // true with m false.
                bool bq = m;
                if( bq )
                    return am;
                // The tests are written negated, so each else branch is a match; only when entries
                // 256, 262 and 268 are all absent does the innermost branch return false.
                bool br = Strings.InStr(e, AppCore.StringLookup.GetString(256), CompareMethod.Binary) <= 0;
                if( br )
                {
                    bool bs = Strings.InStr(e, AppCore.StringLookup.GetString(262), CompareMethod.Binary) <= 0;
                    if( bs )
                    {
                        bool bt = Strings.InStr(e, AppCore.StringLookup.GetString(268), CompareMethod.Binary) <= 0;
                        if( bt )
                        {
                            return am;
                        }
                        else
                        {
                            am = true;
                            return am;
                        }
                    }
                    else
                    {
                        am = true;
                        return am;
                    }
                }
                else
                {
                    am = true;
                    return am;
                }
            }
            catch(Exception bu)
            {
                ProjectData.SetProjectError(bu);
                Exception bv = bu;
                Interaction.MsgBox(bv.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
                // am can only be false here, since it is set true only just before a return, so
                // any exception is reported as unsupported.
                return am;
            }
        }

        public static void LoadLicense()
        {
            // Lookup flag 4 skips loading entirely, leaving LicenseInfo and ValidationState as
            // they were.
            if( AppCore.StringLookup.CheckFlag(4) )
                return;
            string e = "";
            string m = "";
            string am = "";
            string an = "";
            string ao = "";
            try
            {
                e = "";
                m = "";
                am = "";
                // This is plain concatenation, so any path separator between the directory and the
                // lookup suffix has to come from one of those two strings.
                an = Paths.AppPaths.AppDirectory + AppCore.StringLookup.GetString(274);
                License.edbtype ap = License.edbtype.DirectRead;
                // Assigned before LoadValues, so if LoadValues throws, LicenseInfo still holds the
                // new unloaded object while ValidationState keeps its earlier value.
                LicenseInfo = new License(e, an, m, am, ap, AppCore.StringLookup.GetString(360));
                LicenseInfo.LoadValues();
                string aq = LicenseInfo.LicenseType;
                // LicenseType maps to ValidationState: empty gives 0, and entries 406, 420, 442,
                // 458 and 468 give 1 through 5 in that order, so a type equal to entry 442 gives
                // 3. The false argument makes each compare binary and case-sensitive, and
                // CompareString treats a null string as empty, so a null type also gives 0.
                bool ar = Operators.CompareString(aq, "", false) == 0;
                if( ar )
                {
                    Globals.GlobalVariables.ValidationState = 0L;
                    return;
                }

                bool @as = Operators.CompareString(aq, AppCore.StringLookup.GetString(406), false) == 0;
                if( @as )
                {
                    Globals.GlobalVariables.ValidationState = 1L;
                    return;
                }

                bool at = Operators.CompareString(aq, AppCore.StringLookup.GetString(420), false) == 0;
                if( at )
                {
                    Globals.GlobalVariables.ValidationState = 2L;
                    return;
                }

                bool au = Operators.CompareString(aq, AppCore.StringLookup.GetString(442), false) == 0;
                if( au )
                {
                    Globals.GlobalVariables.ValidationState = 3L;
                    return;
                }

                bool av = Operators.CompareString(aq, AppCore.StringLookup.GetString(458), false) == 0;
                if( av )
                {
                    Globals.GlobalVariables.ValidationState = 4L;
                    return;
                }

                bool aw = Operators.CompareString(aq, AppCore.StringLookup.GetString(468), false) == 0;
                if( aw )
                {
                    Globals.GlobalVariables.ValidationState = 5L;
                    return;
                }

                // Any other type only raises this message; ValidationState keeps whatever value it
                // held before instead of being reset to 0.
                Interaction.MsgBox(AppCore.StringLookup.GetString(494), MsgBoxStyle.Critical, AppCore.StringLookup.GetString(542));
            }
            catch(Exception ax)
            {
                ProjectData.SetProjectError(ax);
                Exception ay = ax;
                // Exceptions from the License constructor or LoadValues land here; the message box
                // is all the caller gets, and ValidationState is left unchanged.
                Interaction.MsgBox(ay.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }

        public static void OpenFile(string fileName)
        {
            // Lookup flag 8 gates the whole method; when it is clear, the call does nothing and
            // reports nothing.
            if( AppCore.StringLookup.CheckFlag(8) )
            {
                try
                {
                    Process process = new Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = fileName;
                    // Because the shell runs it, fileName can be a document that opens in its
                    // associated program, not only an executable; a missing file or handler throws
                    // and ends up in the message box.
                    startInfo.UseShellExecute = true;
                    startInfo.WindowStyle = ProcessWindowStyle.Maximized;
                    process.StartInfo = startInfo;
                    // The static overload starts the process from the info object alone, and the
                    // process it returns is released. The Process created above is never started
                    // and is only disposed.
                    Process.Start(startInfo)?.Dispose();
                    process.Dispose();
                    startInfo = null;
                }
                catch(Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex1 = ex;
                    // OpenFile reports errors like the other routines but returns no status, so
                    // callers cannot tell whether the file opened.
                    Interaction.MsgBox(ex1.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Reads one stored setting through a query built by concatenation ending in key 3, and
        /// stores it as the backup folder.
        /// </summary>
        public static void LoadBackupFolder()
        {
            try
            {
                // VB.ToString(3) produces the text 3, so the query is the concatenation of the
                // lookup entries, the FieldIsNull result and that digit; no parameter binding is
                // involved.
                string query = AppCore.StringLookup.GetString(656) + ClsFieldParser.FieldIsNull(AppCore.StringLookup.GetString(674), "") + AppCore.StringLookup.GetString(694) + VB.ToString(3);
                // The DBNull test sees the raw query result, so a stored null becomes "".
                object value = clsDataStore.Access.GetSingleValue(query);
                SetBackupFolder(VB.ToString(Interaction.IIf(Information.IsDBNull(value), "", value)));
            }
            catch(Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                Interaction.MsgBox(ex1.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same pattern as LoadBackupFolder with key 2; the result becomes Currency.
        /// </summary>
        public static void LoadCurrency()
        {
            try
            {
                // Only the key differs from LoadBackupFolder; the query prefix and field text come
                // from the same lookup entries.
                string query = AppCore.StringLookup.GetString(656) + ClsFieldParser.FieldIsNull(AppCore.StringLookup.GetString(674), "") + AppCore.StringLookup.GetString(778) + VB.ToString(2);
                object value = clsDataStore.Access.GetSingleValue(query);
                Currency = VB.ToString(Interaction.IIf(Information.IsDBNull(value), "", value));
            }
            catch(Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;
                Interaction.MsgBox(ex1.Message, MsgBoxStyle.Critical, AppCore.StringLookup.GetString(48));
                ProjectData.ClearProjectError();
            }
        }
    }
}

/*
 * Grants a licence only when a licence file in the application directory passes an RSA signature
 * check, parses, and has not expired. The accepted licence is kept in the static
 * LicenseSettings.Current, which GetLicense sets, LicenseExpired reads and HandleExpiry clears. A
 * successful GetLicense also starts a timer that calls ExpiryTimer.CheckLicense immediately and
 * then every minute. LicenseData turns a fixed set of licence fields into name/value text,
 * encrypts it in CBC mode and returns Base64; LoadEncrypted reverses this. The field names come
 * from SerializedFieldKeys, whose static constructor fills them from AppCore.StringLookup before
 * first use.
 */
namespace Licensing2
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    internal partial class LicenseKeyProvider : LicenseProvider
    {
        internal delegate void ActivateCompletedEventHandler(object sender, ActivateCompletedEventArgs e);

        /// <summary>
        /// The licence handed out for a signed licence file that has not expired.
        /// </summary>
        internal class LicenseContext2 : License
        {
            private readonly string key;
            internal readonly LicenseSettings Settings;

            /// <summary>
            /// The key string and settings are stored as given; nothing here checks them, so a null
            /// key simply makes LicenseKey return null.
            /// </summary>
            internal LicenseContext2(string key, LicenseSettings settings)
            {
                this.key = key;
                this.Settings = settings;
            }

            public override string LicenseKey { get { return key; } }

            public override void Dispose()
            {
            }
        }

        /// <summary>
        /// Gives a licence only when the licence file beside the program carries a valid signature
        /// and an expiry date not yet passed; otherwise none, and LicenseManager.Validate refuses.
        /// </summary>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            LicenseSettings settings = new LicenseSettings();
            // The file name comes from the LicenseSettings constructor, so every call looks for
            // the same file in the same directory.
            string path = Path.Combine(Paths.AppPaths.AppDirectory, settings.LicenseFileName);
            // A missing file returns null rather than throwing, so LicenseManager refuses whatever
            // allowExceptions says.
            if (!File.Exists(path))
                return null;
            // The whole file is read once and the same bytes go to both the signature check and
            // the parser.
            byte[] data = File.ReadAllBytes(path);
            // The || short-circuits, so ParseLicenseData runs only on bytes whose signature
            // checked out, and ExpiryDate is read only after a successful parse. The test is
            // strict less-than against today's date, so a licence whose expiry is today is still
            // accepted and is refused from tomorrow on.
            if (!settings.VerifySignature(data) || !settings.ParseLicenseData(data) || settings.ExpiryDate < DateTime.Today)
                return null;
            // The licence key is the requesting type's full name, not text from the file. Storing
            // it in the shared static is what makes LicenseExpired report false afterwards.
            LicenseSettings.Current = new LicenseContext2(type.FullName, settings);
            // Due time 0 and period 60000 ms mean the first check runs at once on a thread-pool
            // thread and then once a minute. A later successful GetLicense stores a new timer in
            // the same field.
            ExpiryTimer.expiryTimer = new System.Threading.Timer(ExpiryTimer.CheckLicense, null, 0, 60000);
            return LicenseSettings.Current;
        }

        /// <summary>
        /// True when no licence has been granted yet, after HandleExpiry cleared it, or once
        /// today's date has passed the stored expiry date.
        /// </summary>
        internal static bool LicenseExpired
        {
            get { return LicenseSettings.Current == null || LicenseSettings.Current.Settings.ExpiryDate < DateTime.Today; }
        }

        /// <summary>
        /// Drops the current licence; with exit set, the program ends.
        /// </summary>
        internal static void HandleExpiry(bool exit)
        {
            // Clearing the shared licence comes first, so LicenseExpired reports true even when
            // exit is false and the program keeps running.
            LicenseSettings.Current = null;
            if (exit)
                System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Checks an RSA signature over the data with the given key.
        /// </summary>
        internal static bool jMCHv7uZFt(RSACryptoServiceProvider key, byte[] data, byte[] signature)
        {
            // RSACryptoServiceProvider checks PKCS#1 v1.5 signatures, here over a SHA-1 hash of
            // data. A mismatch returns false, while malformed input may throw instead, which is
            // why VerifySignature wraps the call.
            return key.VerifyData(data, new SHA1CryptoServiceProvider(), signature);
        }

        /// <summary>
        /// Builds an RSA key of the given size from its XML text.
        /// </summary>
        internal static RSACryptoServiceProvider NlUHMa5QtE(string keyXml, int keySize)
        {
            // The keySize argument only sizes the object as first built; FromXmlString then
            // imports the key given in keyXml.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(keySize);
            rsa.FromXmlString(keyXml);
            return rsa;
        }

        internal partial class SerializedFieldKeys
        {
            /// <summary>
            /// Filled once by the static constructor below. LicenseData uses these values as field
            /// names when writing and reading, and LicenseSettings uses LicenseFileNameKey as the
            /// licence file name.
            /// </summary>
            internal static string FieldKey01, FieldKey02, FieldKey03, FieldKey04, FieldKey05,
                wq8dINSloe, FieldKey07, FieldKey08, FieldKey09, FieldKey10, FieldKey11, FieldKey12,
                FieldKey13, LicenseFileNameKey, FieldKey14, FieldKey15, FieldKey16, FieldKey17,
                FieldKey18, FieldKey19, FieldKey20, FieldKey21, FieldKey22, FieldKey23, FieldKey24,
                FieldKey25, LicenseTypeKey, UserCountKey, GraceDaysKey, TrialDaysKey, MachineIdKey,
                StartDateKey, EndDateKey, CustomerNameKey, LastCheckDateKey, IsActiveKey,
                rctoro2tsi, yLcowT3W5s, FieldKey26, FieldKey27;

            /// <summary>
            /// The runtime runs this constructor before any of the fields is first read, so
            /// LicenseData and LicenseSettings always see the filled values. Every value comes from
            /// AppCore.StringLookup.COhC0x7EBq, keyed by the number passed.
            /// </summary>
            static SerializedFieldKeys()
            {
                FieldKey01 = AppCore.StringLookup.COhC0x7EBq(43022);
                FieldKey02 = AppCore.StringLookup.COhC0x7EBq(43068);
                FieldKey03 = AppCore.StringLookup.COhC0x7EBq(43084);
                FieldKey04 = AppCore.StringLookup.COhC0x7EBq(43134);
                FieldKey05 = AppCore.StringLookup.COhC0x7EBq(43174);
                wq8dINSloe = AppCore.StringLookup.COhC0x7EBq(43212);
                FieldKey07 = AppCore.StringLookup.COhC0x7EBq(43244);
                FieldKey08 = AppCore.StringLookup.COhC0x7EBq(43282);
                FieldKey09 = AppCore.StringLookup.COhC0x7EBq(43324);
                FieldKey10 = AppCore.StringLookup.COhC0x7EBq(43366);
                FieldKey11 = AppCore.StringLookup.COhC0x7EBq(43404);
                FieldKey12 = AppCore.StringLookup.COhC0x7EBq(43442);
                FieldKey13 = AppCore.StringLookup.COhC0x7EBq(43488);
                LicenseFileNameKey = AppCore.StringLookup.COhC0x7EBq(43522);
                FieldKey14 = AppCore.StringLookup.COhC0x7EBq(43584);
                FieldKey15 = AppCore.StringLookup.COhC0x7EBq(43616);
                FieldKey16 = AppCore.StringLookup.COhC0x7EBq(43642);
                FieldKey17 = AppCore.StringLookup.COhC0x7EBq(43672);
                FieldKey18 = AppCore.StringLookup.COhC0x7EBq(43696);
                FieldKey19 = AppCore.StringLookup.COhC0x7EBq(43734);
                FieldKey20 = AppCore.StringLookup.COhC0x7EBq(43766);
                FieldKey21 = AppCore.StringLookup.COhC0x7EBq(43808);
                FieldKey22 = AppCore.StringLookup.COhC0x7EBq(43844);
                FieldKey23 = AppCore.StringLookup.COhC0x7EBq(43882);
                FieldKey24 = AppCore.StringLookup.COhC0x7EBq(43916);
                FieldKey25 = AppCore.StringLookup.COhC0x7EBq(43952);
                LicenseTypeKey = AppCore.StringLookup.COhC0x7EBq(43980);
                UserCountKey = AppCore.StringLookup.COhC0x7EBq(43986);
                GraceDaysKey = AppCore.StringLookup.COhC0x7EBq(43992);
                TrialDaysKey = AppCore.StringLookup.COhC0x7EBq(43998);
                MachineIdKey = AppCore.StringLookup.COhC0x7EBq(44004);
                StartDateKey = AppCore.StringLookup.COhC0x7EBq(44010);
                EndDateKey = AppCore.StringLookup.COhC0x7EBq(44016);
                CustomerNameKey = AppCore.StringLookup.COhC0x7EBq(44022);
                LastCheckDateKey = AppCore.StringLookup.COhC0x7EBq(44028);
                IsActiveKey = AppCore.StringLookup.COhC0x7EBq(44034);
                rctoro2tsi = AppCore.StringLookup.COhC0x7EBq(44040);
                yLcowT3W5s = AppCore.StringLookup.COhC0x7EBq(44046);
                FieldKey26 = AppCore.StringLookup.COhC0x7EBq(44052);
                FieldKey27 = AppCore.StringLookup.COhC0x7EBq(262);
            }
        }

        /// <summary>
        /// Holds the fields of one licence record. SaveEncrypted writes all twelve public fields in
        /// a fixed order, and LoadEncrypted reads back any of those names it finds.
        /// </summary>
        internal class LicenseData
        {
            internal DateTime StartDate;
            internal DateTime EndDate;
            internal DateTime LastCheckDate;
            internal int LicenseType;
            internal int UserCount;
            internal int GraceDays;
            internal ulong MachineId;
            internal int TrialDays;
            internal string CustomerName;
            internal bool IsActive;
            internal string ExtraData;
            internal string Email;
            private string serialized;

            public LicenseData()
            {
                // Both dates start at today's date with the time part set to midnight, because
                // only year, month and day are passed in.
                this.StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                this.EndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                // 0x6a4 is 1700, so LastCheckDate starts at 1 January of that year.
                this.LastCheckDate = new DateTime(0x6a4, 1, 1);
                // Unlike the other numeric fields, which stay 0, GraceDays starts at 1 and keeps
                // that value when the loaded text has no grace-days pair.
                this.GraceDays = 1;
                this.CustomerName = "";
                this.IsActive = true;
                this.ExtraData = "";
                this.Email = "";
                // The empty string is needed because AppendFieldName reads serialized.Length,
                // which would throw on null.
                this.serialized = "";
            }

            /// <summary>
            /// Base64-decodes, decrypts with the given key and IV, decodes the result as UTF-16 and
            /// applies name/value pairs. It returns false only when parsing a value fails; failures
            /// before the try throw to the caller.
            /// </summary>
            internal bool LoadEncrypted(string encoded, byte[] key, byte[] iv)
            {
                MemoryStream ss;
                CryptoStream cs;
                byte[] encData;
                string s;
                string[] ss1;
                int i;
                byte[] bb;
                SymmetricAlgorithm sa;
                ICryptoTransform ct;

                // Invalid Base64 throws a FormatException here, outside the try, so it reaches the
                // caller instead of producing false.
                bb = Convert.FromBase64String(encoded);
                // The algorithm comes from AppCore.StringLookup.pddCdUQn5E; its mode is set to CBC
                // to match SaveEncrypted, which uses the same factory.
                sa = AppCore.StringLookup.pddCdUQn5E();
                sa.Mode = CipherMode.CBC;
                ct = sa.CreateDecryptor(key, iv);
                ss = new MemoryStream();
                cs = new CryptoStream(ss, ct, CryptoStreamMode.Write);
                cs.Write(bb, 0, bb.Length);
                // FlushFinalBlock decrypts the last block and removes padding. A wrong key or IV
                // usually shows up here as a CryptographicException, again outside the try.
                cs.FlushFinalBlock();
                encData = ss.ToArray();
                ss.Close();
                cs.Close();
                // Encoding.Unicode is UTF-16 little-endian, matching the encoding SaveEncrypted
                // uses before encrypting.
                s = Encoding.Unicode.GetString(encData, 0, encData.Length);
                try
                {
                    // The text is read as alternating tokens: name, value, name, value.
                    ss1 = s.Split('|');
                    // Length >> 1 is the number of complete pairs. With 5 tokens the loop runs for
                    // i = 0 and 1, reading indexes 0 to 3, and token 4 is ignored.
                    for (i = 0; i < ss1.Length >> 1; ++i)
                    {
                        // Names are compared exactly, with case counted. Unknown names are
                        // skipped, and a name that appears twice leaves the later value in the
                        // field.
                        if (ss1[i << 1] == LicenseKeyProvider.SerializedFieldKeys.LicenseTypeKey)
                        {
                            // If a number fails to parse, the exception leaves the loop and the
                            // method returns false. Fields set by earlier pairs keep their new
                            // values.
                            this.LicenseType = this.ParseInt(ss1[(i << 1) + 1]);
                            continue;
                        }
                        if (ss1[i << 1] == LicenseKeyProvider.SerializedFieldKeys.UserCountKey)
                        {
                            this.UserCount = this.ParseInt(ss1[(i << 1) + 1]);
                            continue;
                        }
                        if (ss1[i << 1] == LicenseKeyProvider.SerializedFieldKeys.GraceDaysKey)
                        {
                            this.GraceDays = this.ParseInt(ss1[(i << 1) + 1]);
                            continue;
                        }
                        if (ss1[i << 1] == LicenseKeyProvider.SerializedFieldKeys.TrialDaysKey)
                        {
                            this.TrialDays = this.ParseInt(ss1[(i << 1) + 1]);
                            continue;
                        }
                        if (ss1[i << 1] == LicenseKeyProvider.SerializedFieldKeys.MachineIdKey)
                        {
                            this.MachineId = this.ParseULong(ss1[(i << 1) + 1]);
                            continue;
                        }
                        if (ss1[i << 1] == LicenseKeyProvider.SerializedFieldKeys.StartDateKey)
                        {
                            this.StartDate = this.ParseDate(ss1[(i << 1) + 1]);
                            continue;
                        }
                        if (ss1[i << 1] == LicenseKeyProvider.SerializedFieldKeys.EndDateKey)
                        {
                            this.EndDate = this.ParseDate(ss1[(i << 1) + 1]);
                            continue;
                        }
                        if (ss1[i << 1] == LicenseKeyProvider.SerializedFieldKeys.LastCheckDateKey)
                        {
                            this.LastCheckDate = this.ParseDate(ss1[(i << 1) + 1]);
                            continue;
                        }
                        if (ss1[i << 1] == LicenseKeyProvider.SerializedFieldKeys.IsActiveKey)
                        {
                            this.IsActive = this.ParseBool(ss1[(i << 1) + 1]);
                            continue;
                        }
                        if (ss1[i << 1] == LicenseKeyProvider.SerializedFieldKeys.CustomerNameKey)
                        {
                            this.CustomerName = ss1[(i << 1) + 1];
                            continue;
                        }
                        if (ss1[i << 1] == LicenseKeyProvider.SerializedFieldKeys.rctoro2tsi)
                        {
                            this.ExtraData = ss1[(i << 1) + 1];
                            continue;
                        }
                        if (ss1[i << 1] == LicenseKeyProvider.SerializedFieldKeys.yLcowT3W5s)
                        {
                            // This is the last branch, so it needs no continue.
                            this.Email = ss1[(i << 1) + 1];
                        }
                    }
                    return true;
                }
                catch { }
                return false;
            }

            internal bool ParseBool(string e)
            {
                // Only an exact match with this token gives true. Any other text, including null,
                // gives false and never throws. AppendValue writes the same token for true.
                if (e == AppCore.StringLookup.COhC0x7EBq(14544))
                    return true;
                return false;
            }

            internal int ParseInt(string e)
            {
                // Convert.ToInt32 gives 0 for null, a FormatException for non-digits and an
                // OverflowException beyond the int range. LoadEncrypted turns these into a false
                // result.
                return Convert.ToInt32(e);
            }

            internal ulong ParseULong(string e)
            {
                // Same rules as ParseInt, but for the unsigned 64-bit range, so a leading minus
                // sign or a value above ulong.MaxValue throws.
                return Convert.ToUInt64(e);
            }

            internal DateTime ParseDate(string e)
            {
                string s1;
                string s2;
                string s3;

                // The fixed layout is four year digits, two month digits, then two day digits.
                // Text shorter than eight characters makes Substring throw, and any characters
                // after the eighth are ignored.
                s1 = e.Substring(0, 4);
                s2 = e.Substring(4, 2);
                s3 = e.Substring(6, 2);
                // An impossible month or day, such as month 13, makes the DateTime constructor
                // throw ArgumentOutOfRangeException.
                return new DateTime(Convert.ToInt32(s1), Convert.ToInt32(s2), Convert.ToInt32(s3));
            }

            /// <summary>
            /// Rebuilds the name/value text from the current fields, encrypts it in CBC mode with
            /// the given key and IV, and returns Base64 that LoadEncrypted can read with the same
            /// key and IV.
            /// </summary>
            internal string SaveEncrypted(byte[] key, byte[] iv)
            {
                MemoryStream ss;
                CryptoStream cs;
                byte[] bb;
                byte[] encData;
                SymmetricAlgorithm sa;
                ICryptoTransform ct;

                // Resetting is needed because the Append methods extend this string. Without it a
                // second call would add the fields again after the previous Base64 text.
                this.serialized = "";

                // The order here is the order in the output. LoadEncrypted matches by name, so the
                // reader does not depend on this order.
                this.AppendFieldName(LicenseKeyProvider.SerializedFieldKeys.LicenseTypeKey);
                this.AppendValue(this.LicenseType);

                this.AppendFieldName(LicenseKeyProvider.SerializedFieldKeys.UserCountKey);
                this.AppendValue(this.UserCount);

                this.AppendFieldName(LicenseKeyProvider.SerializedFieldKeys.GraceDaysKey);
                this.AppendValue(this.GraceDays);

                this.AppendFieldName(LicenseKeyProvider.SerializedFieldKeys.TrialDaysKey);
                this.AppendValue(this.TrialDays);

                this.AppendFieldName(LicenseKeyProvider.SerializedFieldKeys.MachineIdKey);
                this.AppendValue(this.MachineId);

                this.AppendFieldName(LicenseKeyProvider.SerializedFieldKeys.StartDateKey);
                this.AppendValue(this.StartDate);

                this.AppendFieldName(LicenseKeyProvider.SerializedFieldKeys.EndDateKey);
                this.AppendValue(this.EndDate);

                this.AppendFieldName(LicenseKeyProvider.SerializedFieldKeys.LastCheckDateKey);
                this.AppendValue(this.LastCheckDate);

                this.AppendFieldName(LicenseKeyProvider.SerializedFieldKeys.IsActiveKey);
                this.AppendValue(this.IsActive);

                this.AppendFieldName(LicenseKeyProvider.SerializedFieldKeys.CustomerNameKey);
                this.AppendValue(this.CustomerName);

                this.AppendFieldName(LicenseKeyProvider.SerializedFieldKeys.rctoro2tsi);
                this.AppendValue(this.ExtraData);

                this.AppendFieldName(LicenseKeyProvider.SerializedFieldKeys.yLcowT3W5s);
                this.AppendValue(this.Email);

                // The text is turned into UTF-16 bytes, the same encoding LoadEncrypted decodes.
                bb = Encoding.Unicode.GetBytes(this.serialized);
                sa = AppCore.StringLookup.pddCdUQn5E();
                sa.Mode = CipherMode.CBC;
                ct = sa.CreateEncryptor(key, iv);
                ss = new MemoryStream();
                cs = new CryptoStream(ss, ct, CryptoStreamMode.Write);
                cs.Write(bb, 0, bb.Length);
                cs.FlushFinalBlock();
                encData = ss.ToArray();
                ss.Close();
                cs.Close();
                // The Base64 result replaces the plain text in the field, so the unencrypted form
                // does not remain stored in the object after the call.
                this.serialized = Convert.ToBase64String(encData);

                return this.serialized;
            }

            internal void AppendFieldName(string e)
            {
                // A separator goes in only when text already exists, so the result never starts
                // with a separator.
                if (this.serialized.Length > 0)
                    this.serialized += AppCore.StringLookup.COhC0x7EBq(226);
                this.serialized += e;
            }

            internal void AppendValue(object e)
            {
                // Each value is always preceded by a separator, so the text alternates name,
                // separator, value, separator, name.
                this.serialized += AppCore.StringLookup.COhC0x7EBq(226);
                // The branch is chosen by the boxed runtime type. A boxed int matches only the
                // first test, so a ulong such as MachineId reaches its own branch and is not
                // treated as an int.
                if (e is int)
                    this.serialized += ((int)e).ToString();
                else if (e is DateTime)
                    this.serialized += ((DateTime)e).Year.ToString(AppCore.StringLookup.COhC0x7EBq(44060)) + ((DateTime)e).Month.ToString(AppCore.StringLookup.COhC0x7EBq(44068)) + ((DateTime)e).Day.ToString(AppCore.StringLookup.COhC0x7EBq(44068));
                else if (e is ulong)
                    this.serialized += ((ulong)e).ToString();
                else if (e is string)
                    this.serialized += e.ToString();
                else if (e is bool)
                {
                    // The token for true is the same lookup that ParseBool compares with, so true
                    // round-trips. Anything written for false reads back as false.
                    if ((bool)e)
                        this.serialized += AppCore.StringLookup.COhC0x7EBq(14544);
                    else
                        this.serialized += AppCore.StringLookup.COhC0x7EBq(3138);
                }
                else
                    throw new Exception(AppCore.StringLookup.COhC0x7EBq(44076));
            }
        }

        internal partial class LicenseSettings
        {
            /// <summary>
            /// Holds the settings for a licence check. A new instance gets its defaults from the
            /// constructor below, and GetLicense creates a fresh one on every call.
            /// </summary>
            internal string Notes;
            internal ArrayList Entries;
            internal bool ShowWarnings;
            internal bool AllowOffline;
            internal bool CheckOnStartup;
            internal bool AutoRenew;
            internal bool LogEvents;
            internal string Language;
            internal string Theme;
            internal bool EnableTelemetry;
            internal bool UseProxy;
            internal bool ShowSplash;
            internal bool AllowExport;
            internal bool AllowPrint;
            internal bool ShowTrayIcon;
            internal bool MinimizeToTray;
            internal bool ConfirmExit;
            internal bool AllowMultipleInstances;
            internal string ProxyHost;
            internal bool ShowNotifications;
            internal bool DebugMode;
            internal bool StrictMode;
            internal string DateFormat;
            internal bool UseUtc;
            internal int KeyLength;
            internal string LicenseFileName;
            internal int MaxRetries;
            internal int TimeoutSeconds;
            internal bool UseCache;
            internal bool UseFallbackServer;
            internal int GracePeriodDays;
            internal bool AllowTrialExtension;
            internal DateTime NextCheckDate;
            internal bool IsVerified;
            internal int WarningDays;
            internal bool ShowExpiryWarning;
            internal int ReminderCount;
            internal bool IsOnline;
            internal int CacheMinutes;
            internal bool AutoUpdate;
            internal int CheckIntervalDays;
            internal bool ForceRefresh;
            internal bool ValidateSignature;
            internal bool ValidateChecksum;
            internal bool AllowLegacyKeys;
            internal bool RequireActivation;
            internal bool EnableHeartbeat;
            internal bool ShowProgress;
            internal bool AllowReactivation;
            internal bool SendUsageStats;
            internal bool EnableLogging;
            internal bool UseEncryption;
            internal bool UseSecureChannel;
            internal bool CompressData;
            internal bool EncryptStorage;
            internal bool AllowDowngrade;
            internal bool AllowRoaming;
            internal bool AllowOfflineGrace;
            internal string ServerUrl;
            internal string ActivationUrl;
            internal string ValidationUrl;
            internal string DeactivationUrl;
            internal string ProductName;
            internal string VendorName;
            internal string ContactText;
            internal string PurchaseUrl;
            internal string Salt;
            internal string UpdateUrl;
            internal string HelpUrl;
            internal bool ShowEula;
            internal int RenewalDays;
            internal string SerialNumber;
            internal string EulaText;
            internal Hashtable Properties;
            internal bool AllowOfflineActivation;
            internal bool AllowProxyAuth;
            internal bool AllowCopy;
            internal DateTime ExpiryDate;
            internal int UpdateIntervalDays;
            internal bool SendCrashReports;
            internal string VendorUrl;
            internal string PublicKey;
            internal string SupportEmail;
            internal bool AllowRenewal;
            internal string RenewalUrl;
            /// <summary>
            /// Static, so it is shared by the whole process rather than tied to one settings
            /// object. GetLicense sets it, LicenseExpired reads it and HandleExpiry clears it.
            /// </summary>
            internal static LicenseKeyProvider.LicenseContext2 Current;

            public LicenseSettings()
            {
                this.Notes = "";
                // Entries and Properties are created empty here, so code that adds to them does
                // not need a null check.
                this.Entries = new ArrayList();
                this.ShowWarnings = true;
                this.AllowOffline = true;
                this.Language = "";
                this.Theme = "";
                this.ShowSplash = true;
                this.ShowTrayIcon = true;
                this.ProxyHost = "";
                this.ShowNotifications = true;
                this.DateFormat = AppCore.StringLookup.COhC0x7EBq(44112);
                this.KeyLength = 28;
                // GetLicense joins this name to the application directory to find the licence
                // file.
                this.LicenseFileName = LicenseKeyProvider.SerializedFieldKeys.LicenseFileNameKey;
                this.MaxRetries = 5;
                this.GracePeriodDays = 31;
                // Uses DateTime.Now, so the time of day is kept: the next check falls one full day
                // after the object was made.
                this.NextCheckDate = DateTime.Now.AddDays(1);
                this.WarningDays = 20;
                this.ReminderCount = 10;
                this.CacheMinutes = 60;
                this.CheckIntervalDays = 1;
                this.ValidateSignature = true;
                this.ValidateChecksum = true;
                this.AllowLegacyKeys = true;
                this.RequireActivation = true;
                this.EnableHeartbeat = true;
                this.ShowProgress = true;
                this.AllowReactivation = true;
                this.SendUsageStats = true;
                this.EnableLogging = true;
                this.UseEncryption = true;
                this.UseSecureChannel = true;
                this.CompressData = true;
                this.AllowDowngrade = true;
                this.AllowRoaming = true;
                this.AllowOfflineGrace = true;
                // These text settings are all filled from AppCore.StringLookup by number, like the
                // field names in SerializedFieldKeys.
                this.ServerUrl = AppCore.StringLookup.COhC0x7EBq(44130);
                this.ActivationUrl = AppCore.StringLookup.COhC0x7EBq(44442);
                this.ValidationUrl = AppCore.StringLookup.COhC0x7EBq(44664);
                this.DeactivationUrl = AppCore.StringLookup.COhC0x7EBq(45092);
                this.ProductName = AppCore.StringLookup.COhC0x7EBq(45362);
                this.VendorName = AppCore.StringLookup.COhC0x7EBq(45536);
                this.ContactText = AppCore.StringLookup.COhC0x7EBq(45870);
                this.PurchaseUrl = AppCore.StringLookup.COhC0x7EBq(45924);
                this.Salt = AppCore.StringLookup.COhC0x7EBq(46086);
                this.UpdateUrl = AppCore.StringLookup.COhC0x7EBq(46278);
                this.HelpUrl = AppCore.StringLookup.COhC0x7EBq(46464);
                this.ShowEula = true;
                this.RenewalDays = 90;
                this.SerialNumber = "";
                this.EulaText = AppCore.StringLookup.COhC0x7EBq(46574);
                this.Properties = new Hashtable();
            }

            /// <summary>
            /// Treats the bytes as a 32-bit length, a first block of that many bytes, and then the
            /// rest. The first block is passed as the signature and the rest as the signed data,
            /// checked with a fixed 2048-bit RSA key. Any exception makes it return false.
            /// </summary>
            internal bool VerifySignature(byte[] e)
            {
                MemoryStream ss;
                BinaryReader br;
                byte[] pubKey;
                byte[] sig;

                try
                {
                    ss = new MemoryStream(e);
                    br = new BinaryReader(ss);
                    ss.Position = 0;
                    // BinaryReader reads the length prefix as little-endian. A negative prefix
                    // makes ReadBytes throw, and the catch turns that into false.
                    pubKey = br.ReadBytes(br.ReadInt32());
                    // The second block is everything after the prefix and the first block. For a
                    // 300-byte file with prefix 256, it is 300 - 4 - 256 = 40 bytes.
                    sig = br.ReadBytes((int)(ss.Length - 4 - pubKey.Length));
                    br.Close();
                    // 0x800 is 2048, the key size passed when building the RSA key from the
                    // looked-up XML text.
                    if (LicenseKeyProvider.jMCHv7uZFt(LicenseKeyProvider.NlUHMa5QtE(AppCore.StringLookup.COhC0x7EBq(40530), 0x800), sig, pubKey))
                        return true;
                    return false;
                }
                catch
                {
                }
                return false;
            }

            /// <summary>
            /// Reads a one-byte length at index e, copies that many of the following bytes, and
            /// moves e past them. With e = 0 and m[0] = 3, bytes 1 to 3 are returned and e becomes
            /// 4. The one-byte prefix limits a block to 255 bytes.
            /// </summary>
            private static byte[] ReadLengthPrefixed(ref int e, byte[] m)
            {
                // An e at or beyond the end of m throws IndexOutOfRangeException here.
                byte[] ar = new byte[(int)m[e]];
                // If fewer bytes remain than the prefix says, Array.Copy throws ArgumentException
                // and e is left unchanged.
                Array.Copy(m, e + 1, ar, 0, ar.Length);
                e += 1 + ar.Length;
                return ar;
            }
        }
    }
}

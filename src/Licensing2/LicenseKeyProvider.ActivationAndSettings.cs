using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;

using AppCore;

namespace Licensing2
{
    internal partial class LicenseKeyProvider : LicenseProvider
    {
        [DesignerCategory("code")]
        [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
        [DebuggerStepThrough]
        [WebServiceBinding(Name = "ActivationServiceSoap", Namespace = "http://tempuri.org/")]
        internal class ActivationService : System.Web.Services.Protocols.SoapHttpClientProtocol
        {
            private System.Threading.SendOrPostCallback activateOperationCompleted;

            public ActivationService(string url)
            {
                this.Url = url;
            }

            public event ActivateCompletedEventHandler ActivateCompleted;

            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Activate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            [return: System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
            public byte[] Activate([System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")] byte[] license)
            {
                object[] results = this.Invoke(StringLookup.GetString(49058), new object[] {
            license});
                return ((byte[])(results[0]));
            }

            public System.IAsyncResult BeginActivate(byte[] license, System.AsyncCallback callback, object asyncState)
            {
                return this.BeginInvoke(StringLookup.GetString(49058), new object[] {
            license}, callback, asyncState);
            }

            public byte[] EndActivate(System.IAsyncResult asyncResult)
            {
                object[] results = this.EndInvoke(asyncResult);
                return ((byte[])(results[0]));
            }

            public void ActivateAsync(byte[] license)
            {
                this.ActivateAsync(license, null);
            }

            public void ActivateAsync(byte[] license, object userState)
            {
                if ((this.activateOperationCompleted == null))
                {
                    this.activateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivateOperationCompleted);
                }
                this.InvokeAsync(StringLookup.GetString(49058), new object[] {
            license}, this.activateOperationCompleted, userState);
            }

            private void OnActivateOperationCompleted(object arg)
            {
                if ((this.ActivateCompleted != null))
                {
                    InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                    this.ActivateCompleted(this, new ActivateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }

            public void CancelActivate(object userState)
            {
                this.CancelAsync(userState);
            }
        }

        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        internal class ActivateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
        {
            private object[] results;

            internal ActivateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                    base(exception, cancelled, userState)
            {
                this.results = results;
            }

            public byte[] Result
            {
                get
                {
                    this.RaiseExceptionIfNecessary();
                    return ((byte[])(this.results[0]));
                }
            }
        }

        internal class ActivationClient
        {
            private object service;
            public ActivationClient(string url)
            {
                service = new ActivationService(url);
            }
            public byte[] ActivateLicense(byte[] license)
            {
                return ((ActivationService)service).Activate(license);
            }
        }

        internal partial class LicenseSettings
        {
            private static readonly int[] KeyIds =
            {
                46672, 46716, 46750, 46792, 46820, 46840, 46862, 46884, 46910, 46938,
                46948, 46958, 46970, 46978, 47002, 47028, 47054, 47064, 47086, 47114,
                47134, 47164, 47198, 47232, 47256, 47300, 47332, 47370, 47402, 47446,
                47478, 47522, 47546, 47582, 47600, 47630, 47654, 47690, 47712, 47746,
                47762, 47810, 47864, 47890, 47924, 47972, 47998, 48024, 48062, 48108,
                48144, 48174, 48198, 48238, 48278, 48322, 48354, 48392, 48430, 48480,
                48538, 48586, 48628, 48664, 48716, 48772, 48824, 48868, 48898, 48942,
                48986, 49012
            };

            private static Dictionary<string, int> keyIndices;

            private static Dictionary<string, int> GetKeyIndices()
            {
                if (keyIndices == null)
                {
                    Dictionary<string, int> indices = new Dictionary<string, int>(KeyIds.Length);
                    for (int i = 0; i < KeyIds.Length; i++)
                    {
                        indices.Add(StringLookup.GetString(KeyIds[i]), i);
                    }
                    keyIndices = indices;
                }
                return keyIndices;
            }

            internal bool ParseLicenseData(byte[] data)
            {
                try
                {
                    MemoryStream stream = new MemoryStream(data);
                    BinaryReader reader = new BinaryReader(stream);
                    stream.Position = 0;
                    byte[] header = reader.ReadBytes(reader.ReadInt32());
                    byte[] payload = reader.ReadBytes((int)(stream.Length - 4 - header.Length));
                    reader.Close();
                    string text = Encoding.Unicode.GetString(payload, 0, payload.Length);
                    Entries.Clear();
                    Properties.Clear();
                    string[] pairs = text.Split('|');
                    for (int i = 0; i < pairs.Length / 2; i++)
                    {
                        string key = pairs[i * 2];
                        int index;
                        if (key == null || !GetKeyIndices().TryGetValue(key, out index))
                        {
                            continue;
                        }
                        switch (index)
                        {
                            case 0:
                                AutoRenew = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 1:
                                LogEvents = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 2:
                                Language = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 3:
                                Theme = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 4:
                                EnableTelemetry = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 5:
                                ShowWarnings = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 6:
                                AllowOffline = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 7:
                                AllowOfflineActivation = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 8:
                                UseProxy = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 9:
                                ShowSplash = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 10:
                                AllowExport = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 11:
                                ShowTrayIcon = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 12:
                                MinimizeToTray = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 13:
                                ConfirmExit = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 14:
                                AllowProxyAuth = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 15:
                                ProxyHost = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 16:
                                AllowPrint = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 17:
                                AllowCopy = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 18:
                                DebugMode = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 19:
                                StrictMode = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 20:
                                DateFormat = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 21:
                                UseUtc = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 22:
                                KeyLength = ParseInt(pairs[i * 2 + 1]);
                                break;
                            case 23:
                                LicenseFileName = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 24:
                                MaxRetries = ParseInt(pairs[i * 2 + 1]);
                                break;
                            case 25:
                                TimeoutSeconds = ParseInt(pairs[i * 2 + 1]);
                                break;
                            case 26:
                                UseCache = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 27:
                                UseFallbackServer = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 28:
                                GracePeriodDays = ParseInt(pairs[i * 2 + 1]);
                                break;
                            case 29:
                                AllowTrialExtension = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 30:
                                ExpiryDate = ParseDate(pairs[i * 2 + 1]);
                                break;
                            case 31:
                                IsVerified = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 32:
                                WarningDays = ParseInt(pairs[i * 2 + 1]);
                                break;
                            case 33:
                                ShowExpiryWarning = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 34:
                                ReminderCount = ParseInt(pairs[i * 2 + 1]);
                                break;
                            case 35:
                                IsOnline = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 36:
                                CacheMinutes = ParseInt(pairs[i * 2 + 1]);
                                break;
                            case 37:
                                AutoUpdate = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 38:
                                UpdateIntervalDays = ParseInt(pairs[i * 2 + 1]);
                                break;
                            case 39:
                                ForceRefresh = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 40:
                                ValidateSignature = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 41:
                                ValidateChecksum = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 42:
                                AllowLegacyKeys = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 43:
                                RequireActivation = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 44:
                                EnableHeartbeat = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 45:
                                ShowProgress = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 46:
                                AllowReactivation = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 47:
                                SendUsageStats = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 48:
                                SendCrashReports = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 49:
                                UseSecureChannel = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 50:
                                CompressData = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 51:
                                EncryptStorage = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 52:
                                AllowDowngrade = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 53:
                                AllowOfflineGrace = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 54:
                                AllowRoaming = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 55:
                                EnableLogging = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 56:
                                ServerUrl = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 57:
                                ActivationUrl = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 58:
                                ValidationUrl = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 59:
                                DeactivationUrl = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 60:
                                ProductName = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 61:
                                VendorName = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 62:
                                VendorUrl = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 63:
                                Salt = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 64:
                                PublicKey = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 65:
                                HelpUrl = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 66:
                                SupportEmail = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 67:
                                AllowRenewal = ParseBool(pairs[i * 2 + 1]);
                                break;
                            case 68:
                                RenewalDays = ParseInt(pairs[i * 2 + 1]);
                                break;
                            case 69:
                                RenewalUrl = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 70:
                                EulaText = DecodeString(pairs[i * 2 + 1]);
                                break;
                            case 71:
                                string[] items = DecodeString(pairs[i * 2 + 1]).Split('|');
                                for (int j = 0; j < (items.Length / 2); j++)
                                {
                                    Properties.Add(items[j * 2].Replace(StringLookup.GetString(49042), StringLookup.GetString(226)), items[j * 2 + 1].Replace(StringLookup.GetString(49042), StringLookup.GetString(226)));
                                }
                                break;
                        }
                    }
                    if (UseFallbackServer | AllowTrialExtension | IsVerified | ShowExpiryWarning | IsOnline | AutoUpdate)
                    {
                        ForceRefresh = false;
                    }
                }
                catch
                {
                    return false;
                }
                return true;
            }
            internal bool ParseBool(string value)
            {
                if (value == StringLookup.GetString(14544))
                {
                    return true;
                }
                return false;
            }
            internal int ParseInt(string value)
            {
                return Convert.ToInt32(value);
            }
            internal string DecodeString(string value)
            {
                if (value.Length != 0)
                {
                    byte[] bytes = Convert.FromBase64String(value);
                    return Encoding.Unicode.GetString(bytes, 0, bytes.Length).Trim();
                }
                return "";
            }

            internal DateTime ParseDate(string value)
            {
                string tm = value.Substring(0, 4);
                string tm2 = value.Substring(4, 2);
                string tm3 = value.Substring(6, 2);
                return new DateTime(Convert.ToInt32(tm), Convert.ToInt32(tm2), Convert.ToInt32(tm3));
            }
            internal static bool AlwaysTrue()
            {
                return true;
            }
            internal static bool AlwaysFalse()
            {
                return false;
            }
        }
        private partial class LicenseState
        {
            private Guid machineId;
            private int daysRemaining;
            private LicenseSettings settings;
            internal static LicenseState Instance;
            private ulong serialNumber;
            private byte[] licenseBytes;
            private int status;
            private string licenseKey;
            private DateTime lastCheck;
            internal System.Threading.Timer CheckTimer;
        }
        private class ExpiryTimer
        {
            internal static System.Threading.Timer expiryTimer;
            private static bool expiryHandled = false;
            private static object syncRoot = new object();
            internal static void CheckLicense(object state)
            {
                lock (syncRoot)
                {
                    if (!expiryHandled && LicenseExpired)
                    {
                        expiryHandled = true;
                        HandleExpiry(true);
                        StopTimer();
                    }
                }
            }

            public static void StopTimer()
            {
                if (expiryTimer != null)
                {
                    expiryTimer.Dispose();
                }
                expiryTimer = null;
            }

        }
    }
}

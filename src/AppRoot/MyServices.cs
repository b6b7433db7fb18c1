using AppCore;
using Hosting;
using solneMex;
using lorsarixKey;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Startup;
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AppRoot
{
    [StandardModule]
    [HideModuleName]
    [GeneratedCode("MyTemplate", "8.0.0.0")]
    internal sealed class MyServices
    {
        private static readonly ThreadLocalProvider<HostComputer> computerProvider = new ThreadLocalProvider<HostComputer>();

        private static readonly ThreadLocalProvider<StartupApplication> applicationProvider = new ThreadLocalProvider<StartupApplication>();

        private static readonly ThreadLocalProvider<User> userProvider = new ThreadLocalProvider<User>();

        private static ThreadLocalProvider<MyForms> formsProvider = new ThreadLocalProvider<MyForms>();

        private static readonly ThreadLocalProvider<MyWebServices> webServicesProvider = new ThreadLocalProvider<MyWebServices>();

        [HelpKeyword("My.Computer")]
        internal static HostComputer Computer
        {
            [DebuggerHidden]
            get
            {
                return computerProvider.GetProviderInstance();
            }
        }

        [HelpKeyword("My.Application")]
        internal static StartupApplication Application
        {
            [DebuggerHidden]
            get
            {
                return applicationProvider.GetProviderInstance();
            }
        }

        [HelpKeyword("My.User")]
        internal static User User
        {
            [DebuggerHidden]
            get
            {
                return userProvider.GetProviderInstance();
            }
        }

        [HelpKeyword("My.Forms")]
        internal static MyForms Forms
        {
            [DebuggerHidden]
            get
            {
                return formsProvider.GetProviderInstance();
            }
        }

        [HelpKeyword("My.WebServices")]
        internal static MyWebServices WebServices
        {
            [DebuggerHidden]
            get
            {
                return webServicesProvider.GetProviderInstance();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        internal sealed class MyForms
        {
            public frmAMCExpired AmcExpiredInstance;

            public frmControlPanel ControlPanelInstance;

            public frmLogin LoginInstance;

            public frmMain MainWindowInstance;

            public frmRegister RegisterInstance;

            public ConvertForm ConvertFormInstance;

            public BrowseForm BrowseFormInstance;

            public MainForm DataFileMainInstance;

            public frmWelcomeSplash WelcomeSplashInstance;

            [ThreadStatic]
            private static Hashtable formsBeingCreated;

            public frmAMCExpired frmAMCExpired
            {
                [DebuggerNonUserCode]
                get
                {
                    AmcExpiredInstance = Create__Instance__(AmcExpiredInstance);
                    return AmcExpiredInstance;
                }
                [DebuggerNonUserCode]
                set
                {
                    if (value != AmcExpiredInstance)
                    {
                        if (value != null)
                        {
                            throw new ArgumentException(StringLookup.GetString(39838));
                        }

                        Dispose__Instance__(ref AmcExpiredInstance);
                    }
                }
            }

            public BrowseForm BrowseForm
            {
                [DebuggerNonUserCode]
                get
                {
                    BrowseFormInstance = Create__Instance__(BrowseFormInstance);
                    return BrowseFormInstance;
                }
                [DebuggerNonUserCode]
                set
                {
                    if (value != BrowseFormInstance)
                    {
                        if (value != null)
                        {
                            throw new ArgumentException(StringLookup.GetString(39838));
                        }

                        Dispose__Instance__(ref BrowseFormInstance);
                    }
                }
            }

            public MainForm MainForm
            {
                [DebuggerNonUserCode]
                get
                {
                    DataFileMainInstance = Create__Instance__(DataFileMainInstance);
                    return DataFileMainInstance;
                }
                [DebuggerNonUserCode]
                set
                {
                    if (value != DataFileMainInstance)
                    {
                        if (value != null)
                        {
                            throw new ArgumentException(StringLookup.GetString(39838));
                        }

                        Dispose__Instance__(ref DataFileMainInstance);
                    }
                }
            }

            public ConvertForm ConvertForm
            {
                [DebuggerNonUserCode]
                get
                {
                    ConvertFormInstance = Create__Instance__(ConvertFormInstance);
                    return ConvertFormInstance;
                }
                [DebuggerNonUserCode]
                set
                {
                    if (value != ConvertFormInstance)
                    {
                        if (value != null)
                        {
                            throw new ArgumentException(StringLookup.GetString(39838));
                        }

                        Dispose__Instance__(ref ConvertFormInstance);
                    }
                }
            }

            public frmControlPanel frmControlPanel
            {
                [DebuggerNonUserCode]
                get
                {
                    ControlPanelInstance = Create__Instance__(ControlPanelInstance);
                    return ControlPanelInstance;
                }
                [DebuggerNonUserCode]
                set
                {
                    if (value != ControlPanelInstance)
                    {
                        if (value != null)
                        {
                            throw new ArgumentException(StringLookup.GetString(39838));
                        }

                        Dispose__Instance__(ref ControlPanelInstance);
                    }
                }
            }

            public frmLogin frmLogin
            {
                [DebuggerNonUserCode]
                get
                {
                    LoginInstance = Create__Instance__(LoginInstance);
                    return LoginInstance;
                }
                [DebuggerNonUserCode]
                set
                {
                    if (value != LoginInstance)
                    {
                        if (value != null)
                        {
                            throw new ArgumentException(StringLookup.GetString(39838));
                        }

                        Dispose__Instance__(ref LoginInstance);
                    }
                }
            }

            public frmMain frmMain
            {
                [DebuggerNonUserCode]
                get
                {
                    MainWindowInstance = Create__Instance__(MainWindowInstance);
                    return MainWindowInstance;
                }
                [DebuggerNonUserCode]
                set
                {
                    if (value != MainWindowInstance)
                    {
                        if (value != null)
                        {
                            throw new ArgumentException(StringLookup.GetString(39838));
                        }

                        Dispose__Instance__(ref MainWindowInstance);
                    }
                }
            }

            public frmRegister frmRegister
            {
                [DebuggerNonUserCode]
                get
                {
                    RegisterInstance = Create__Instance__(RegisterInstance);
                    return RegisterInstance;
                }
                [DebuggerNonUserCode]
                set
                {
                    if (value != RegisterInstance)
                    {
                        if (value != null)
                        {
                            throw new ArgumentException(StringLookup.GetString(39838));
                        }

                        Dispose__Instance__(ref RegisterInstance);
                    }
                }
            }

            public frmWelcomeSplash frmWelcomeSplash
            {
                [DebuggerNonUserCode]
                get
                {
                    WelcomeSplashInstance = Create__Instance__(WelcomeSplashInstance);
                    return WelcomeSplashInstance;
                }
                [DebuggerNonUserCode]
                set
                {
                    if (value != WelcomeSplashInstance)
                    {
                        if (value != null)
                        {
                            throw new ArgumentException(StringLookup.GetString(39838));
                        }

                        Dispose__Instance__(ref WelcomeSplashInstance);
                    }
                }
            }

            [DebuggerHidden]
            private static T Create__Instance__<T>(T Instance) where T : Form, new()
            {
                if (Instance == null || Instance.IsDisposed)
                {
                    if (formsBeingCreated == null)
                    {
                        formsBeingCreated = new Hashtable();
                    }
                    else if (formsBeingCreated.ContainsKey(typeof(T)))
                    {
                        throw new InvalidOperationException(Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString(StringLookup.GetString(39912)));
                    }

                    formsBeingCreated.Add(typeof(T), null);
                    try
                    {
                        return Activator.CreateInstance<T>();
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw new InvalidOperationException(Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString(StringLookup.GetString(39972), ex.InnerException.Message), ex.InnerException);
                    }
                    finally
                    {
                        formsBeingCreated.Remove(typeof(T));
                    }
                }

                return Instance;
            }

            [DebuggerHidden]
            private void Dispose__Instance__<T>(ref T instance) where T : Form
            {
                instance.Dispose();
                instance = null;
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public MyForms()
            {
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            internal Type GetMyFormType()
            {
                return typeof(MyForms);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class MyWebServices
        {
            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }

            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            internal Type GetWebServiceType()
            {
                return typeof(MyWebServices);
            }

            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }

            [DebuggerHidden]
            private static T Create__Instance__<T>(T instance) where T : new()
            {
                if (instance == null)
                {
                    return new T();
                }

                return instance;
            }

            [DebuggerHidden]
            private void Dispose__Instance__<T>(ref T instance)
            {
                instance = default(T);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public MyWebServices()
            {
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [ComVisible(false)]
        internal sealed class ThreadLocalProvider<T> where T : new()
        {
            [ThreadStatic]
            private static T threadInstance;

            [SpecialName]
            [DebuggerHidden]
            internal T GetProviderInstance()
            {
                if (threadInstance == null)
                {
                    threadInstance = Activator.CreateInstance<T>();
                }

                return threadInstance;
            }

            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public ThreadLocalProvider()
            {
            }
        }
    }
}

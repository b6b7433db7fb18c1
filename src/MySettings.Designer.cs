using AppRoot;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

[EditorBrowsable(EditorBrowsableState.Advanced)]
[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
internal sealed class MySettings : ApplicationSettingsBase
{
    private static MySettings defaultInstance = (MySettings)SettingsBase.Synchronized(new MySettings());

    private static bool addedHandler;

    private static object addedHandlerLockObject = RuntimeHelpers.GetObjectValue(new object());

    public static MySettings Default
    {
        get
        {
            if (!addedHandler)
            {
                object obj = addedHandlerLockObject;
                ObjectFlowControl.CheckForSyncLockOnValueType(obj);
                Monitor.Enter(obj);
                try
                {
                    if (!addedHandler)
                    {
                        MyServices.Application.Shutdown += AutoSaveSettings;
                        addedHandler = true;
                    }
                }
                finally
                {
                    Monitor.Exit(obj);
                }
            }

            return defaultInstance;
        }
    }

    [DebuggerNonUserCode]
    [UserScopedSetting]
    [DefaultSettingValue("")]
    public string DBConnection
    {
        get
        {
            return Conversions.ToString(this["DBConnection"]);
        }
        set
        {
            this["DBConnection"] = value;
        }
    }

    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    private static void AutoSaveSettings(object sender, EventArgs e)
    {
        if (MyServices.Application.SaveMySettingsOnExit)
        {
            MySettingsProperty.Settings.Save();
        }
    }

    [DebuggerNonUserCode]
    public MySettings()
    {
    }
}

[StandardModule]
[DebuggerNonUserCode]
[HideModuleName]
internal sealed class MySettingsProperty
{
    [HelpKeyword("My.Settings")]
    internal static MySettings Settings
    {
        get
        {
            return MySettings.Default;
        }
    }
}

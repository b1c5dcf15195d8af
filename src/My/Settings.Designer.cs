using System;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN.My
{
    internal sealed partial class MySettings
    {
        private static MySettings defaultInstance = (MySettings)global::System.Configuration.SettingsBase.Synchronized(new MySettings());

        public static MySettings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool ShowGridLines
        {
            get { return Convert.ToBoolean(this["ShowGridLines"]); }
            set { this["ShowGridLines"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [DebuggerNonUserCode()]
        public global::System.Data.DataTable FormSettings
        {
            get { return (global::System.Data.DataTable)this["FormSettings"]; }
            set { this["FormSettings"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValue("Fuchsia")]
        public global::System.Drawing.Color TransparentColour
        {
            get
            {
                object value = this["TransparentColour"];
                return value == null ? default(global::System.Drawing.Color) : (global::System.Drawing.Color)value;
            }
            set { this["TransparentColour"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool ExportLevelSpritesUsingIndex
        {
            get { return Convert.ToBoolean(this["ExportLevelSpritesUsingIndex"]); }
            set { this["ExportLevelSpritesUsingIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [DebuggerNonUserCode()]
        public global::System.Collections.Specialized.StringCollection RecentFiles
        {
            get { return (global::System.Collections.Specialized.StringCollection)this["RecentFiles"]; }
            set { this["RecentFiles"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValue("00000000-0000-0000-0000-000000000000")]
        public Guid clientID
        {
            get
            {
                object value = this["clientID"];
                return value == null ? default(Guid) : (Guid)value;
            }
            set { this["clientID"] = value; }
        }
    }

    [HideModuleName()]
    [DebuggerNonUserCode()]
    internal static class MySettingsProperty
    {
        [global::System.ComponentModel.Design.HelpKeyword("My.Settings")]
        internal static MySettings Settings
        {
            get { return MySettings.Default; }
        }
    }
}

namespace AAMon.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection Characters
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["Characters"]));
            }
            set
            {
                this["Characters"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public global::System.Boolean AlwaysOnTop
        {
            get
            {
                return ((global::System.Boolean)(this["AlwaysOnTop"]));
            }
            set
            {
                this["AlwaysOnTop"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public global::System.Boolean ShowStatusBar
        {
            get
            {
                return ((global::System.Boolean)(this["ShowStatusBar"]));
            }
            set
            {
                this["ShowStatusBar"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public global::System.Boolean ShowAddCharacterTab
        {
            get
            {
                return ((global::System.Boolean)(this["ShowAddCharacterTab"]));
            }
            set
            {
                this["ShowAddCharacterTab"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public global::System.Boolean RestoreOnSkillCompletion
        {
            get
            {
                return ((global::System.Boolean)(this["RestoreOnSkillCompletion"]));
            }
            set
            {
                this["RestoreOnSkillCompletion"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public global::System.Boolean PlayNotificationSoundOnSkillCompletion
        {
            get
            {
                return ((global::System.Boolean)(this["PlayNotificationSoundOnSkillCompletion"]));
            }
            set
            {
                this["PlayNotificationSoundOnSkillCompletion"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public global::System.Boolean AutoStartWithWindows
        {
            get
            {
                return ((global::System.Boolean)(this["AutoStartWithWindows"]));
            }
            set
            {
                this["AutoStartWithWindows"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size WindowSize
        {
            get
            {
                return ((global::System.Drawing.Size)(this["WindowSize"]));
            }
            set
            {
                this["WindowSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point WindowPosition
        {
            get
            {
                return ((global::System.Drawing.Point)(this["WindowPosition"]));
            }
            set
            {
                this["WindowPosition"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500, 300")]
        public global::System.Drawing.Size ShowallWindowSize
        {
            get
            {
                return ((global::System.Drawing.Size)(this["ShowallWindowSize"]));
            }
            set
            {
                this["ShowallWindowSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point ShowallWindowPosition
        {
            get
            {
                return ((global::System.Drawing.Point)(this["ShowallWindowPosition"]));
            }
            set
            {
                this["ShowallWindowPosition"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("notify.wav")]
        public global::System.String NotificationSoundFile
        {
            get
            {
                return ((global::System.String)(this["NotificationSoundFile"]));
            }
            set
            {
                this["NotificationSoundFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt")]
        public global::System.Drawing.Font TextBoxFont
        {
            get
            {
                return ((global::System.Drawing.Font)(this["TextBoxFont"]));
            }
            set
            {
                this["TextBoxFont"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AAMon")]
        public global::System.String ApplicationName
        {
            get
            {
                return ((global::System.String)(this["ApplicationName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0.0")]
        public global::System.String Version
        {
            get
            {
                return ((global::System.String)(this["Version"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/api/")]
        public global::System.String ApiUrl
        {
            get
            {
                return ((global::System.String)(this["ApiUrl"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/chart?cht=qr&chs=200x200&chl=")]
        public global::System.String VeventUrl
        {
            get
            {
                return ((global::System.String)(this["VeventUrl"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/")]
        public global::System.String DorsaliaUrl
        {
            get
            {
                return ((global::System.String)(this["DorsaliaUrl"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/aamon/")]
        public global::System.String AamonUrl
        {
            get
            {
                return ((global::System.String)(this["AamonUrl"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8765/profiler/{1}/{0}")]
        public global::System.String ProfilerUrl
        {
            get
            {
                return ((global::System.String)(this["ProfilerUrl"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color TextBoxBackground
        {
            get
            {
                return ((global::System.Drawing.Color)(this["TextBoxBackground"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color TextBoxColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["TextBoxColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RoyalBlue")]
        public global::System.Drawing.Color TextBoxCharacterColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["TextBoxCharacterColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkGreen")]
        public global::System.Drawing.Color TextBoxPropertyColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["TextBoxPropertyColor"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Firebrick")]
        public global::System.Drawing.Color TextBoxValueColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["TextBoxValueColor"]));
            }
        }
    }
}

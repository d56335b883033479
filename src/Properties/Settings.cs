namespace WindowsFormsAppHID.Properties
{
    /// <summary>
    /// 用户设置: what ConfigFileSave, ConfigFileLoad and ConfigFileReset keep between runs, stored
    /// per user by the settings provider. A version other than AppVersion makes ConfigFileLoad
    /// write the defaults first.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized makes the one shared instance safe to use from several threads, and Default
        /// always returns that instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// User-scoped settings are kept per Windows user and are written to the file only when
        /// Save is called.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string version
        {
            get
            {
                return ((string)(this["version"]));
            }
            set
            {
                this["version"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int locationX
        {
            get
            {
                // The default "0" means the indexer always has an int here to unbox.
                return ((int)(this["locationX"]));
            }
            set
            {
                this["locationX"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int locationY
        {
            get
            {
                return ((int)(this["locationY"]));
            }
            set
            {
                this["locationY"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int formWidth
        {
            get
            {
                return ((int)(this["formWidth"]));
            }
            set
            {
                this["formWidth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int formHeight
        {
            get
            {
                return ((int)(this["formHeight"]));
            }
            set
            {
                this["formHeight"] = value;
            }
        }

        /// <summary>
        /// Without a DefaultSettingValue, this string stays null until a path is stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string hidPath
        {
            get
            {
                return ((string)(this["hidPath"]));
            }
            set
            {
                this["hidPath"] = value;
            }
        }

        /// <summary>
        /// This is how many bytes of each received report are shown before "..." is appended. A
        /// value of 4 shows "00 01 02 03...", and a report shorter than this shows all its bytes.
        /// SettingForm sets it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("64")]
        public int showLength
        {
            get
            {
                return ((int)(this["showLength"]));
            }
            set
            {
                this["showLength"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool readHex
        {
            get
            {
                return ((bool)(this["readHex"]));
            }
            set
            {
                this["readHex"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool writeHex
        {
            get
            {
                return ((bool)(this["writeHex"]));
            }
            set
            {
                this["writeHex"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool protoEn
        {
            get
            {
                return ((bool)(this["protoEn"]));
            }
            set
            {
                this["protoEn"] = value;
            }
        }

        /// <summary>
        /// Without a DefaultSettingValue, this is null until a send text is stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string sendStr
        {
            get
            {
                return ((string)(this["sendStr"]));
            }
            set
            {
                this["sendStr"] = value;
            }
        }

        /// <summary>
        /// Without a DefaultSettingValue, the font is null until one is stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Font font
        {
            get
            {
                return ((global::System.Drawing.Font)(this["font"]));
            }
            set
            {
                this["font"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color foreColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["foreColor"]));
            }
            set
            {
                this["foreColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color backColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["backColor"]));
            }
            set
            {
                this["backColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int splitterDist
        {
            get
            {
                return ((int)(this["splitterDist"]));
            }
            set
            {
                this["splitterDist"] = value;
            }
        }

        /// <summary>
        /// This is the number of milliseconds between automatic sends, 1000 by default. The
        /// auto-send timer takes it as its Interval, so a value of 100 ticks ten times a second.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int autoSendInterval
        {
            get
            {
                return ((int)(this["autoSendInterval"]));
            }
            set
            {
                this["autoSendInterval"] = value;
            }
        }

        /// <summary>
        /// When true, each send is also written into the receive box as a blue "Tx:" block.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool sendLog
        {
            get
            {
                return ((bool)(this["sendLog"]));
            }
            set
            {
                this["sendLog"] = value;
            }
        }
    }
}

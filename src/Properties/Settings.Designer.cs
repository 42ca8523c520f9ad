namespace ToolsV.Properties
{
    /// <summary>
    /// The program's settings; App.config holds the application-scoped values. User-scoped ones
    /// start at the defaults given here and are kept between starts by Save.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0.0")]
        public string AppVersion
        {
            get { return ((string)(this["AppVersion"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://files.example/toolsv/version.txt")]
        public string VersionFileURL
        {
            get { return ((string)(this["VersionFileURL"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://files.example/toolsv/")]
        public string FilesURL
        {
            get { return ((string)(this["FilesURL"])); }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CheckScriptHook
        {
            get { return ((bool)(this["CheckScriptHook"])); }
            set { this["CheckScriptHook"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoClose
        {
            get { return ((bool)(this["AutoClose"])); }
            set { this["AutoClose"] = value; }
        }
    }
}

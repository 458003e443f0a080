/*
 * Typed access to per-user settings: each property reads and writes the base class's string-keyed
 * indexer under its own name, and the attribute text is the default used until a stored value
 * exists. All code shares one instance through Default. Values set through the setters stay in
 * memory until Save is called on the base class.
 */
namespace launder.Properties
{
    /// <summary>
    /// 用户设置，默认值在 App.config 的 userSettings/applicationSettings 中
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the class is first used; Synchronized wraps it so that concurrent
        /// reads and writes through the indexer are serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string JiQM
        {
            // The indexer key must match a declared setting name exactly, or the base class throws
            // instead of returning a value.
            get { return ((string)(this["JiQM"])); }
            set { this["JiQM"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int maxnums
        {
            // The default text "100" is converted to int, so a fresh install reads 100 here.
            get { return ((int)(this["maxnums"])); }
            set { this["maxnums"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShouYi
        {
            get { return ((bool)(this["ShouYi"])); }
            set { this["ShouYi"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QuZou
        {
            get { return ((bool)(this["QuZou"])); }
            set { this["QuZou"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Shouyimoney
        {
            get { return ((bool)(this["Shouyimoney"])); }
            set { this["Shouyimoney"] = value; }
        }

        /// <summary>
        /// WebService1's constructor copies this address into its Url, so a change here only
        /// affects instances created afterwards.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8730/webservice1.asmx")]
        public string 洗衣系统_mibanserver_WebService1
        {
            get { return ((string)(this["洗衣系统_mibanserver_WebService1"])); }
            set { this["洗衣系统_mibanserver_WebService1"] = value; }
        }
    }
}

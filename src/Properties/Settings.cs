/*
 * Exposes two read-only, application-scoped connection strings through one shared, synchronized
 * Settings instance. Each value comes from the application configuration, and the string in
 * DefaultSettingValue is used when the configuration has none.
 */
namespace velleTo.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads from several threads go through a lock.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// The |DataDirectory| token is resolved at run time to the application's data directory,
        /// so this default needs no fixed path.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\velleTo.mdf;Integrated Se" +
            "curity=True;Connect Timeout=30;User Instance=True")]
        public string velleToConnectionString {
            get {
                return ((string)(this["velleToConnectionString"]));
            }
        }

        /// <summary>
        /// Unlike the first string, this default names a fixed file path, so it works only where
        /// that file exists.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;AttachDbFilename=C:\\Projects\\velleTo_DRAVEVIO.mdf;Integrated Se" +
            "curity=True;Connect Timeout=30;User Instance=True")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string velleTo_DRAVEVIOConnectionString {
            get {
                return ((string)(this["velleTo_DRAVEVIOConnectionString"]));
            }
        }
    }
}

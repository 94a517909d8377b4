#pragma warning disable 1591

namespace Com.prinenor.BririLin.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        public static Settings Default => defaultInstance;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Configuration.UserScopedSettingAttribute()]
        public long handle {
            get => (long)(this["handle"]);
            set => this["handle"] = (object)value;
        }
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
    }
}

#pragma warning restore 1591

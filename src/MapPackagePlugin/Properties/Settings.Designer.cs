namespace MapPackagePlugin.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\data\\S_57\\")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string sourceS57 {
            get {
                return ((string)(this["sourceS57"]));
            }
            set {
                this["sourceS57"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\data\\")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PathToData {
            get {
                return ((string)(this["PathToData"]));
            }
            set {
                this["PathToData"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\data\\IENC_nonrel_ref_mpk.mpk")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PathToMpk {
            get {
                return ((string)(this["PathToMpk"]));
            }
            set {
                this["PathToMpk"] = value;
            }
        }
    }
}

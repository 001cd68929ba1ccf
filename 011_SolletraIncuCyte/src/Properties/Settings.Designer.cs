namespace Solletra.IncuCyte.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.2.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CONTROLLER_SERIALNO")]
        public string Config_CalibFileKey_ControllerSerialNumber {
            get {
                return ((string)(this["Config_CalibFileKey_ControllerSerialNumber"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GANTRY_SERIALNO")]
        public string Config_CalibFileKey_GantrySerialNumber {
            get {
                return ((string)(this["Config_CalibFileKey_GantrySerialNumber"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data\\Cal\\calib_BuildType1.txt")]
        public string Config_CalibBuildType1_RelativeFilePath {
            get {
                return ((string)(this["Config_CalibBuildType1_RelativeFilePath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data\\Vesselware\\")]
        public string Config_Vesselware_ConfigRelativePath {
            get {
                return ((string)(this["Config_Vesselware_ConfigRelativePath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data\\DB\\ConfiguratorEnsureDbsCreated.cmd")]
        public string Config_EnsureDatabasesCreatedScript_RelativeFilePath {
            get {
                return ((string)(this["Config_EnsureDatabasesCreatedScript_RelativeFilePath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Config_ShowDatabaseScriptExecution {
            get {
                return ((bool)(this["Config_ShowDatabaseScriptExecution"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data\\Licensing\\")]
        public string Config_Licensing_PrivateKey_RelativeFilePath {
            get {
                return ((string)(this["Config_Licensing_PrivateKey_RelativeFilePath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("License.piz")]
        public string Config_Licensing_ZipFileName {
            get {
                return ((string)(this["Config_Licensing_ZipFileName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AUTO_WARMUP_AT_BOOT")]
        public string Config_CalibFileKey_AutoWarmUpAtBoot {
            get {
                return ((string)(this["Config_CalibFileKey_AutoWarmUpAtBoot"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source={0};Initial Catalog={1};Integrated Security=True")]
        public string SqlServer_ConnectionStringFormat {
            get {
                return ((string)(this["SqlServer_ConnectionStringFormat"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source={0};Persist Security Info=False;SSCE:Default Lock Timeout=60000;Pa" +
            "ssword={1}; SSCE:Max Database Size=4091")]
        public string SqlCe_ConnectionStringFormat {
            get {
                return ((string)(this["SqlCe_ConnectionStringFormat"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("HW_CFG_DESC")]
        public string Config_CalibFileKey_HardwareConfigDesc {
            get {
                return ((string)(this["Config_CalibFileKey_HardwareConfigDesc"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("HARDWARE_CONFIG")]
        public string Config_CalibFileKey_HardwareConfig {
            get {
                return ((string)(this["Config_CalibFileKey_HardwareConfig"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data\\\\Cal\\\\calib_BuildType2.txt")]
        public string Config_CalibBuildType2_RelativeFilePath {
            get {
                return ((string)(this["Config_CalibBuildType2_RelativeFilePath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DEFAULT_BUILD_TYPE")]
        public string Config_CalibFileKey_BuildType {
            get {
                return ((string)(this["Config_CalibFileKey_BuildType"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data\\\\Cal\\\\calib_BuildType3.txt")]
        public string Config_CalibBuildType3_RelativeFilePath {
            get {
                return ((string)(this["Config_CalibBuildType3_RelativeFilePath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SingleThreadedArchiveDemoAnalysis {
            get {
                return ((bool)(this["SingleThreadedArchiveDemoAnalysis"]));
            }
        }
    }
}

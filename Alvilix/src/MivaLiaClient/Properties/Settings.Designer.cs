//------------------------------------------------------------------------------
// Application settings of the client (the app.config section
// applicationSettings/Alvilix.MivaLiaClient.Properties.Settings).
//------------------------------------------------------------------------------

namespace Alvilix.MivaLiaClient.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Address of the company web service (ECWS.ClientWS); the default is the local stand-in.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8088/ClientWS.asmx")]
        public string MivaLia_ECWS_ClientWS {
            get {
                return ((string)(this["MivaLia_ECWS_ClientWS"]));
            }
        }
    }
}

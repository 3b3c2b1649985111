/*
 * The program's application settings, in the form Visual Studio generates for Web References:
 * each web service address and the folder catalogue address has a default here, and the value in
 * the program's .exe.config wins over it.
 */
namespace BrimeFen.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the instance so that access to its values from several threads is
        /// serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Application-scoped settings get no setter, so the running program can only read this
        /// value. The WebServiceUrl mark ties it to a generated web service proxy.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.lectures-portal.example/WebServices/AjaxServices.asmx")]
        public string BrimeFen_WelririoAjaxSrv_AjaxServices {
            // The indexer looks the value up by this exact name, so renaming the property without
            // the key would break the lookup.
            get { return ((string)(this["BrimeFen_WelririoAjaxSrv_AjaxServices"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.lectures-portal.example/iphone/iPhoneServices.asmx")]
        public string BrimeFen_welririo_srv_iPhoneServices {
            get { return ((string)(this["BrimeFen_welririo_srv_iPhoneServices"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.lectures-portal.example/ToraBank/ToraBankForKiosks.asmx")]
        public string BrimeFen_ToraBankServices_ToraBankForKiosks {
            get { return ((string)(this["BrimeFen_ToraBankServices_ToraBankForKiosks"])); }
        }

        /// <summary>
        /// Unlike the three entries above, this one has no WebServiceUrl mark: it is a plain string
        /// that code reads itself.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.lecture-archive.example/iphone/foldertree.xml")]
        public string FolderTreeUrl {
            get { return ((string)(this["FolderTreeUrl"])); }
        }

        /// <summary>
        /// Another plain string read through the indexer; an .exe.config entry under the same name
        /// replaces this default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.lessons.example/imgs/")]
        public string ImagesUrl {
            get { return ((string)(this["ImagesUrl"])); }
        }
    }
}

/*
 * Holds the application-scoped setting for the licence web service address, read through a single
 * shared instance. When the configuration file gives no value, the default points at this
 * machine's loopback address on port 8121.
 */
namespace Ralbenex.Common.SecuNav.Properties
{
    /// <summary>
    /// Paramètres de Ralbenex.Common.SecuNav (section applicationSettings "Ralbenex.Common.SecuNav.Properties.Settings"
    /// du fichier de configuration) : l'adresse du service des licences. Par défaut, le service de ce poste.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that concurrent reads through Default are serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Application scope leaves the property read-only at run time, so the address can only be
        /// changed in the configuration file.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8121/Service.asmx")]
        public string Ralbenex_Common_SecuNav_fr_ralbenex_informatique_licences_Service
        {
            get { return ((string)(this["Ralbenex_Common_SecuNav_fr_ralbenex_informatique_licences_Service"])); }
        }
    }
}

namespace Ralbenex.Notaires.RealSsl.Properties
{
    /// <summary>
    /// Settings of the network services (applicationSettings section of the calling program's config).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>Base address of the REST service of the terms of use (CGU).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8095/")]
        public string url_CguRestService
        {
            get { return ((string)(this["url_CguRestService"])); }
        }

        /// <summary>Address of the Planète message service (SOAP).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8096/planete/message/")]
        public string url_PlaneteMessageService
        {
            get { return ((string)(this["url_PlaneteMessageService"])); }
        }
    }
}

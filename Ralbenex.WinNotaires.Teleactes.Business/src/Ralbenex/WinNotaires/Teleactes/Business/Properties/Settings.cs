// The part's application settings, which the first commit's communes SOAP proxy (CommuneComedecDirectService) reads
// and lacks: the service address, whose default is the one the code itself names (EtatCivil/Service.cs); the
// program's configuration (applicationSettings) can point it elsewhere.
namespace Ralbenex.WinNotaires.Teleactes.Business.Properties {

    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://production.ws-communes.real.notaires.fr/services/wscommunes")]
        public string Ralbenex_WinNotaires_Teleactes_Business_CommuneComedecDirectService_communes {
            get { return ((string)(this["Ralbenex_WinNotaires_Teleactes_Business_CommuneComedecDirectService_communes"])); }
        }
    }
}

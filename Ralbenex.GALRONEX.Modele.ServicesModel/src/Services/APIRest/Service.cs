using System.Configuration;

namespace Ralbenex.GALRONEX.Services.APIRest.Service
{
    /// <summary>
    /// Adresse des services REST du Minutier : réglage AdresseServeurMinutier (appSettings), sinon le serveur local.
    /// </summary>
    public static class ParametresServeur
    {
        public const string AdresseParDefaut = "http://127.0.0.1:8097/minutier/";

        private static string _adresseBase = ConfigurationManager.AppSettings["AdresseServeurMinutier"];

        public static string AdresseBase
        {
            get => string.IsNullOrWhiteSpace(_adresseBase) ? AdresseParDefaut : _adresseBase.TrimEnd('/') + "/";
            set => _adresseBase = value;
        }

        public static int Timeout { get; set; } = 100000;
    }
}

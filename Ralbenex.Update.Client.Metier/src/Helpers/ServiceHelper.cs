using System;
using System.Collections.Generic;
using System.Net;
using Ralbenex.Common;
using Ralbenex.Common.Web;

namespace Ralbenex.Update.Client.Metier.Helpers
{
    /// <summary>
    /// Accès au service de déploiement et choix du proxy qui permet de l'atteindre
    /// </summary>
    public static class ServiceHelper
    {
        private const int DelaiTestConnexion = 15000;

        private static DeploiementService.DeploiementService _service;

        /// <summary>
        /// Le client du service, à l'adresse de la configuration et derrière le proxy configuré ; DetecterProxy
        /// met à jour son proxy.
        /// </summary>
        public static DeploiementService.DeploiementService GetDeploiementService()
        {
            DeploiementService.DeploiementService service = new DeploiementService.DeploiementService();
            service.Proxy = CreerProxy(Constantes.Configuration.ProxyAddress);
            _service = service;
            return service;
        }

        /// <summary>
        /// Cherche comment atteindre le service : par le proxy configuré, en direct, par le proxy alternatif puis
        /// par les proxys habituels. Le premier qui répond est enregistré dans la configuration (vide pour une
        /// connexion directe) ; si aucun ne répond, la configuration ne change pas.
        /// </summary>
        public static void DetecterProxy()
        {
            Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, Constantes.Messages.LogRechercheProxy, LogType.Infos);
            List<string> candidats = new List<string>();
            candidats.Add(Constantes.Configuration.ProxyAddress ?? string.Empty);
            candidats.Add(string.Empty);
            candidats.Add(Constantes.Configuration.AlternateProxyAddress ?? string.Empty);
            candidats.AddRange(Constantes.Configuration.ProxiesCourants);
            List<string> essayes = new List<string>();
            foreach (string candidat in candidats)
            {
                string adresse = candidat.Trim();
                if (essayes.Contains(adresse))
                    continue;
                essayes.Add(adresse);
                if (TesterConnexion(adresse))
                {
                    if ((Constantes.Configuration.ProxyAddress ?? string.Empty).Trim() != adresse)
                        Constantes.Configuration.ProxyAddress = adresse;
                    if (_service != null)
                        _service.Proxy = CreerProxy(adresse);
                    break;
                }
            }
            Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, Constantes.Messages.LogFinRechercheProxy, LogType.Infos);
        }

        private static IWebProxy CreerProxy(string adresse)
        {
            return new WebConnectionHelper().CreerProxy(new ParametrageProxy
            {
                Login = Constantes.Configuration.ProxyLogin,
                Password = Constantes.Configuration.ProxyPwd,
                HttpProxyAddress = adresse,
                UseDefaultHttpProxy = !string.IsNullOrEmpty(adresse)
            });
        }

        /// <summary>
        /// Vrai si le service répond (quel que soit le code HTTP) par ce proxy ; un proxy qui demande une
        /// authentification non configurée est signalé.
        /// </summary>
        private static bool TesterConnexion(string adresseProxy)
        {
            try
            {
                HttpWebRequest requete = (HttpWebRequest)WebRequest.Create(Constantes.Configuration.ServiceUrl);
                requete.Proxy = CreerProxy(adresseProxy);
                requete.Timeout = DelaiTestConnexion;
                using (requete.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse reponse = ex.Response as HttpWebResponse;
                if (reponse == null)
                    return false;
                using (reponse)
                {
                    if (reponse.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                    {
                        Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, Constantes.Messages.ProxyDétecté, LogType.Avertissements);
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

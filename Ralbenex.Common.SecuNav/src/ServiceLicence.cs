/*
 * Builds clients for the licence web service and routes them through a proxy carrying the stored
 * proxy credentials. The `Service` getter calls the two-argument `ParametrerConnexionProxy`, which
 * reads the credentials through `ObtenirAuthentificationProxy` and hands them to the four-argument
 * overload that builds the `IWebProxy`. Credentials are written encrypted by
 * `EnregistrerAuthentificationProxy` and decrypted on read with the same
 * `Licence.CleCryptageValeur` key, so both sides must keep using that key. On every call the
 * SecuNav plug-in is checked first; the module data rows are used only when no plug-in is present.
 */
using System;
using System.Net;
using System.Web.Services.Protocols;
using Ralbenex.Common.Data;
using Ralbenex.Common.Text;
using Ralbenex.Common.SecuNav.fr.ralbenex_informatique.licences;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Accès au service des licences (adresse : Properties.Settings) et à son proxy. Les identifiants du proxy
    /// sont gardés par le plug-in SecuNav, sinon en données du module SN (mot de passe crypté).
    /// </summary>
    public static class ServiceLicence
    {
        /// <summary>
        /// Keys of the module "SN" data rows that hold the proxy login and password; `Ecrire` flags
        /// only the password row as encrypted.
        /// </summary>
        private const string CleLoginProxy = "PROXY_LOGIN";
        private const string CleMotDePasseProxy = "PROXY_MOT_DE_PASSE";

        /// <summary>
        /// Un client du service, passant par le proxy enregistré s'il y en a un.
        /// </summary>
        public static Service Service
        {
            get
            {
                // Each read of the property builds a new client, so proxy credentials changed
                // after a call take effect on the next read.
                Service service = new Service();
                ParametrerConnexionProxy(service, null);
                return service;
            }
        }

        /// <summary>
        /// Proxy d'adresse donnée (sinon celui du système) avec les identifiants enregistrés.
        /// </summary>
        public static void ParametrerConnexionProxy(Service service, string adresseProxy)
        {
            string[] identifiants = ObtenirAuthentificationProxy();
            // A null result means no login is stored, so the proxy keeps whatever credentials it
            // already has.
            if (identifiants == null)
                ParametrerConnexionProxy(service, adresseProxy, null, null);
            else
                ParametrerConnexionProxy(service, adresseProxy, identifiants[0], identifiants[1]);
        }

        public static void ParametrerConnexionProxy(Service service, string adresseProxy, string loginProxy, string pwdProxy)
        {
            // An empty address uses the system proxy, which can be null; the `true` argument makes
            // an explicit proxy bypass local addresses.
            IWebProxy proxy = String.IsNullOrEmpty(adresseProxy) ? WebRequest.DefaultWebProxy : new WebProxy(adresseProxy, true);
            // Credentials are set only when a login is given; a null password is allowed and sent
            // as is.
            if (proxy != null && !String.IsNullOrEmpty(loginProxy))
                proxy.Credentials = new NetworkCredential(loginProxy, pwdProxy);
            service.Proxy = proxy;
        }

        /// <summary>
        /// Essaie le service : AccesPossible s'il répond (même par un refus), sinon la raison de l'échec.
        /// </summary>
        public static AccesWebService VerifierConnexionInternet(string adresseProxy, string loginProxy, string pwdProxy)
        {
            Service service = new Service();
            // 30000 ms gives the probe 30 seconds before it counts as a timeout.
            service.Timeout = 30000;
            ParametrerConnexionProxy(service, adresseProxy, loginProxy, pwdProxy);
            try
            {
                service.IsLicenceParSite("SN");
                return AccesWebService.AccesPossible;
            }
            catch (SoapException)
            {
                // A SOAP fault means the server was reached and answered, so the connection is
                // considered possible.
                return AccesWebService.AccesPossible;
            }
            catch (WebException ex)
            {
                HttpWebResponse reponse = ex.Response as HttpWebResponse;
                // HTTP 407 or 401 is reported as an authorisation failure and is checked before
                // the timeout status; a timeout carries no response object.
                if (reponse != null && (reponse.StatusCode == HttpStatusCode.ProxyAuthenticationRequired || reponse.StatusCode == HttpStatusCode.Unauthorized))
                    return AccesWebService.AccesNonPossibleUnAuthorised;
                if (ex.Status == WebExceptionStatus.Timeout)
                    return AccesWebService.AccesNonPossibleTimeOut;
                // Any other `WebException` ends here, while exceptions of other types propagate to
                // the caller.
                return AccesWebService.AccesNonPossibleWebException;
            }
        }

        /// <summary>
        /// Le compte Windows, le poste et le système du client, donnés au service.
        /// </summary>
        public static ClientInfo GetClientInfo()
        {
            ClientInfo info = new ClientInfo();
            info.CompteWindows = Environment.UserDomainName + "\\" + Environment.UserName;
            info.Ordinateur = Environment.MachineName;
            info.OS = Environment.OSVersion.ToString();
            return info;
        }

        public static void EnregistrerAuthentificationProxy(string loginProxy, string pwdProxy)
        {
            // A null password is stored as null, not encrypted.
            string pwdCrypte = pwdProxy == null ? null : CryptoUtil.CrypteSymetrique(pwdProxy, Licence.CleCryptageValeur);
            // When a plug-in exists it alone receives the credentials, and nothing is written to
            // the module data.
            if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
            {
                Plugins.SecuNavPluginHelper.SecuNavPlugin.AjouterIdentifiantsProxy(loginProxy, pwdCrypte);
                return;
            }
            Ecrire(CleLoginProxy, loginProxy);
            Ecrire(CleMotDePasseProxy, pwdCrypte);
        }

        /// <summary>
        /// Login et mot de passe (décrypté) du proxy enregistrés, null sans login.
        /// </summary>
        internal static string[] ObtenirAuthentificationProxy()
        {
            string login, pwdCrypte;
            if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
            {
                string[] identifiants = Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirIdentifiantsProxy();
                if (identifiants == null)
                    return null;
                login = identifiants[0];
                // A plug-in array with a single element yields a login with no password.
                pwdCrypte = identifiants.Length > 1 ? identifiants[1] : null;
            }
            else
            {
                login = Lire(CleLoginProxy);
                pwdCrypte = Lire(CleMotDePasseProxy);
            }
            // Without a login, the result is null even if a password is stored.
            if (String.IsNullOrEmpty(login))
                return null;
            // An empty stored password becomes null instead of being passed to the decryption.
            return new string[] { login, String.IsNullOrEmpty(pwdCrypte) ? null : CryptoUtil.DecrytpeSymetrique(pwdCrypte, Licence.CleCryptageValeur) };
        }

        private static string Lire(string cle)
        {
            StoredObjectList<Donnee> donnees = Donnee.LoadDonneesModuleFromCle(cle, "SN");
            // If several rows share the key, only the first is read.
            return donnees == null || donnees.Count == 0 ? null : donnees[0].Valeur;
        }

        private static void Ecrire(string cle, string valeur)
        {
            StoredObjectList<Donnee> donnees = Donnee.LoadDonneesModuleFromCle(cle, "SN");
            Donnee donnee = donnees != null && donnees.Count > 0 ? donnees[0] : new Donnee(true) { IdModule = "SN", Cle = cle };
            donnee.Valeur = valeur;
            // Recomputed on every write, so the password row is always flagged as encrypted and
            // the login row never is.
            donnee.Cryptee = cle == CleMotDePasseProxy;
            donnee.Save();
        }
    }
}

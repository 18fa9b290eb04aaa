using System.Net;
using Ralbenex.Common.Web;

namespace Ralbenex.Update.Client.Metier.Helpers
{
    /// <summary>
    /// Construction des proxys des connexions web
    /// </summary>
    public class WebConnectionHelper
    {
        /// <summary>
        /// Le proxy http donné (avec ses identifiants s'il y en a) ; une connexion directe sans adresse ou avec NoProxy
        /// </summary>
        public IWebProxy CreerProxy(ParametrageProxy parametrage)
        {
            if (parametrage == null || parametrage.NoProxy || !parametrage.UseDefaultHttpProxy || string.IsNullOrEmpty(parametrage.HttpProxyAddress))
                return new WebProxy();
            string adresse = parametrage.HttpProxyAddress.Trim();
            if (!adresse.Contains("://"))
                adresse = "http://" + adresse;
            WebProxy proxy = new WebProxy(adresse, true);
            if (!string.IsNullOrEmpty(parametrage.Login))
                proxy.Credentials = new NetworkCredential(parametrage.Login, parametrage.Password);
            return proxy;
        }
    }
}

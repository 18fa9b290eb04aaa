using System;
using System.Configuration;
using System.Net;
using Ralbenex.GALRONEX.Services.APIRest.Service;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Middleware.ClientMicen.Business
{
    /// <summary>
    /// A REST server the OSF talks to: the back office (Minutier) or the local SAServeur, which relays to it.
    /// The SAServeur's address is the AdresseSAServeur setting, else the back office's own address.
    /// </summary>
    public class RestServeur
    {
        /// <summary>Result of the last SAServeur check.</summary>
        public static bool ConnexionSAServeurOk { get; set; }

        public RestServeur(ServeurType type)
        {
            Type = type;
            string adresse = type == ServeurType.SAServeurLocal ? ConfigurationManager.AppSettings["AdresseSAServeur"] : null;
            Url = string.IsNullOrWhiteSpace(adresse) ? ParametresServeur.AdresseBase : adresse;
        }

        public ServeurType Type { get; }
        public string Url { get; }

        /// <summary>True when the server answers at its address, whatever the HTTP status; else the reason in message.</summary>
        public bool CheckUrlAlive(out string message)
        {
            message = null;
            try
            {
                var requete = (HttpWebRequest)WebRequest.Create(Url);
                requete.Method = "GET";
                requete.Proxy = null;
                requete.Timeout = 5000;
                using (requete.GetResponse()) return true;
            }
            catch (WebException ex) when (ex.Response != null)
            {
                ex.Response.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                message = $"Le serveur {Url} ne répond pas : {ex.Message}";
                return false;
            }
        }
    }
}

/*
 * Sends one HTTP request per Minutier operation and keeps its raw outcome on a response object,
 * which the caller then inspects instead of catching exceptions. Each operation's Envoyer creates
 * its ReponseService and hands it to Executer together with the context, method, path and optional
 * body. Executer fills the common fields through Lire, records transport or other failures, and
 * traces the exchange. ReponseStructuree then reads the stored body as a given type. JsonSettings
 * serves both the outgoing bodies and that reading.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Services.APIRest.Component;
using Ralbenex.GALRONEX.Services.APIRest.Service;

namespace Ralbenex.GALRONEX.Services.APIRest.Model
{
    /// <summary>
    /// Réponse brute d'un service REST du Minutier : statut HTTP, corps, erreur de transport, traces.
    /// </summary>
    public class ReponseServiceGenerique
    {
        /// <summary>
        /// Enums travel as their names, and null members are left out of bodies, so a body whose
        /// members are all null serializes as {}.
        /// </summary>
        public static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            Converters = { new StringEnumConverter() },
            NullValueHandling = NullValueHandling.Ignore,
        };

        public string Methode { get; set; }
        public string Uri { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        public string StatusDescription { get; set; }
        public string ContentType { get; set; }

        /// <summary>Corps de la réponse.</summary>
        public string HttpMessage { get; set; }

        /// <summary>Le serveur n'a pas pu être joint (aucune réponse HTTP).</summary>
        public ReponseWebException WebException { get; set; }

        public Exception Exception { get; set; }

        /// <summary>Pour les recherches : un 404 veut dire « aucune valeur », pas une erreur.</summary>
        public bool HttpStatusCode404meansNoValues { get; set; }

        /// <summary>
        /// Executer replaces this with a controller named after the operation.
        /// </summary>
        public TraceController TraceController { get; set; } = new TraceController("Service");

        /// <summary>
        /// Treats the body as HTML when ContentType mentions html or when the body starts with
        /// '&lt;' after leading whitespace, such as a proxy error page.
        /// </summary>
        public bool IsReponseHTMLPage =>
            (ContentType ?? "").IndexOf("html", StringComparison.OrdinalIgnoreCase) >= 0
            || (HttpMessage ?? "").TrimStart().StartsWith("<", StringComparison.Ordinal);

        /// <summary>
        /// Le corps JSON lu comme T ; null s'il n'y a pas de corps JSON ou si aucun de ses champs n'est un membre de T.
        /// </summary>
        public T ReponseStructuree<T>() where T : class
        {
            // No body, or an HTML page, gives null before any parsing.
            if (string.IsNullOrWhiteSpace(HttpMessage) || IsReponseHTMLPage)
                return null;
            // A body that is not valid JSON makes JToken.Parse throw; a JSON array or plain value
            // gives null.
            JToken json = JToken.Parse(HttpMessage);
            if (!(json is JObject objet))
                return null;
            // Names are T's public instance property names, compared case-insensitively:
            // {"code":"E1"} matches ReponseMessageStructure.Code, while {"x":1} gives null rather
            // than an empty T.
            var membres = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Select(p => p.Name);
            if (!objet.Properties().Any(p => membres.Contains(p.Name, StringComparer.OrdinalIgnoreCase)))
                return null;
            return objet.ToObject<T>(JsonSerializer.Create(JsonSettings));
        }

        /// <summary>
        /// The body is decoded as UTF-8 whatever charset the response declares.
        /// </summary>
        internal void Lire(HttpWebResponse response)
        {
            StatusCode = response.StatusCode;
            StatusDescription = response.StatusDescription;
            ContentType = response.ContentType;
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                HttpMessage = reader.ReadToEnd();
        }
    }

    /// <summary>
    /// Réponse d'une opération du Minutier, envoyée pour un logiciel et un environnement (MinutierContext).
    /// Chaque opération (References.&lt;Operation&gt;.ReponseService) donne sa méthode HTTP, son chemin et son corps.
    /// </summary>
    public class ReponseServiceOperation : ReponseServiceGenerique
    {
        public Environnement Environnement { get; set; }

        protected static T Executer<T>(T reponse, MinutierContext contexte, string methode, string chemin, object corps = null)
            where T : ReponseServiceOperation
        {
            // The operation is the last namespace segment, e.g.
            // References.GetEtatActe.ReponseService gives GetEtatActe, which also names the trace
            // folder.
            string operation = typeof(T).Namespace.Split('.').Last();
            reponse.Environnement = contexte.Environnement;
            reponse.Methode = methode;
            reponse.Uri = ParametresServeur.AdresseBase + chemin;
            reponse.TraceController = new TraceController(operation);
            // Serialized once, before the try, so the text sent is the text traced.
            string json = corps == null ? null : JsonConvert.SerializeObject(corps, JsonSettings);
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(reponse.Uri);
                request.Method = methode;
                request.Accept = "application/json";
                // A null Proxy makes HttpWebRequest connect directly, without the system proxy.
                request.Proxy = null;
                request.Timeout = ParametresServeur.Timeout;
                request.Headers["X-LRA"] = contexte.Logiciel?.CodeLRA;
                request.Headers["X-SSII"] = contexte.Logiciel?.CodeSSII;
                request.Headers["X-VersionLRA"] = contexte.Logiciel?.VersionLRA;
                request.Headers["X-Environnement"] = contexte.Environnement.ToString();
                // Without a body, POST and PUT still declare Content-Length 0, while GET and
                // DELETE declare no length.
                if (json != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(json);
                    request.ContentType = "application/json; charset=utf-8";
                    request.ContentLength = bytes.Length;
                    using (Stream stream = request.GetRequestStream())
                        stream.Write(bytes, 0, bytes.Length);
                }
                else if (methode != "GET" && methode != "DELETE")
                    request.ContentLength = 0;
                using (var response = (HttpWebResponse)request.GetResponse())
                    reponse.Lire(response);
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse response)
            {
                // HttpWebRequest raises error statuses such as 404 or 500 as a WebException
                // carrying the response; reading it keeps the server's status and body as for a
                // success.
                using (response)
                    reponse.Lire(response);
            }
            catch (WebException ex)
            {
                // No HTTP response at all, for example a timeout or a refused connection:
                // StatusCode stays 0 and only WebException is set.
                reponse.WebException = new ReponseWebException(reponse.Uri, ex);
            }
            catch (Exception ex)
            {
                // Any other failure is stored too, so the exchange itself never throws out of
                // Executer.
                reponse.Exception = ex;
            }
            // Traced whatever the outcome; a transport failure shows a status line "0 " followed
            // by an empty body.
            reponse.TraceController.Trace("Echange.txt", new StringBuilder()
                .AppendLine(methode + " " + reponse.Uri).AppendLine(json)
                .AppendLine(((int)reponse.StatusCode) + " " + reponse.StatusDescription).AppendLine(reponse.HttpMessage));
            return reponse;
        }

        /// <summary>Segment de chemin échappé.</summary>
        protected static string E(string valeur) => System.Uri.EscapeDataString(valeur ?? "");

        /// <summary>Paramètres de requête renseignés, échappés.</summary>
        protected static string Query(params (string nom, string valeur)[] parametres)
            => string.Join("&", parametres.Where(p => !string.IsNullOrEmpty(p.valeur)).Select(p => p.nom + "=" + E(p.valeur)));
    }

    /// <summary>
    /// Message d'erreur structuré renvoyé par le serveur.
    /// </summary>
    public class ReponseMessageStructure
    {
        public string Code { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Échec de transport : le serveur n'a pas répondu.
    /// </summary>
    public class ReponseWebException
    {
        public ReponseWebException(string uri, WebException exception)
        {
            Status = exception.Status;
            // The message names the URI and the WebExceptionStatus, e.g. Timeout, followed by the
            // exception's own text.
            HttpStatusMessageV4 = $"Le service {uri} n'a pas répondu ({exception.Status}) : {exception.Message}";
        }

        public WebExceptionStatus Status { get; }
        public string HttpStatusMessageV4 { get; }
    }
}

/*
 * Wraps the case-management REST server behind typed async methods. Each public call builds a path
 * relative to the base address, and Send, Download or Upload hand it to NewRequest, which resolves
 * the address and adds the bearer header once a token is registered. SendRequest sends every
 * request through one shared HttpClient, returns null for a 404 and throws for any other failure
 * status; Read then turns the body into a model with Json.NET. The static registry helpers read
 * the server and office set up on this machine, so a caller can build an instance without settings
 * of its own. Connect stores nothing: its returned token must go to RegisterToken before
 * authenticated calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using IO.Swagger.Model;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace VelveRel.Authentic
{
    /// <summary>
    /// REST client of the Authentic case-management server. Every call is relative to the server
    /// address given to the constructor (e.g. "http://server:8094/api/"); after Connect, the web
    /// token of the user goes with every request as a bearer token. A 404 reads as null, any other
    /// error status throws an HttpRequestException.
    /// </summary>
    public class WSAuthentic
    {
        /// <summary>Where the Authentic client installed on this machine writes its server and office.</summary>
        public const string RegistryKey = @"Software\VelveRel\Authentic";

        /// <summary>
        /// One HttpClient is shared by every instance and every call. The token is put on each
        /// request rather than on the client's default headers, so two instances holding different
        /// tokens do not interfere.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();

        private readonly ILogger<WSAuthentic> LogMgr;
        private readonly Uri _baseUrl;
        /// <summary>
        /// Null until RegisterToken is called; while it is null, requests go out with no
        /// Authorization header at all.
        /// </summary>
        private string _token;

        public WSAuthentic(ILoggerFactory factory, string url)
        {
            LogMgr = factory.CreateLogger<WSAuthentic>();
            if (string.IsNullOrEmpty(url))
                throw new ArgumentException("L'adresse du serveur Authentic n'est pas configurée", nameof(url));
            if (!url.Contains("://"))
                url = "http://" + url;
            _baseUrl = new Uri(url.EndsWith("/") ? url : url + "/");
        }

        /// <summary>The server address that the Authentic client of this machine uses.</summary>
        public static string GetAuthenticServer()
        {
            // Reads under HKEY_CURRENT_USER, so the value belongs to the Windows user running the
            // process.
            var server = ReadSetting("Server");
            if (string.IsNullOrEmpty(server))
                throw new InvalidOperationException("Aucun serveur Authentic n'est configuré sur ce poste (HKCU\\" + RegistryKey + "\\Server)");
            return server;
        }

        /// <summary>The office (CRPCEN) that the Authentic client of this machine works for, or null.</summary>
        public static string GetAuthenticCrpcen()
        {
            // Returns null when the key or the value is absent, with no check like the one
            // GetAuthenticServer makes.
            return ReadSetting("Crpcen");
        }

        private static string ReadSetting(string name)
        {
            // OpenSubKey returns null for a missing key, and "as string" gives null for a value of
            // another registry type, such as a DWORD.
            using (var key = Registry.CurrentUser.OpenSubKey(RegistryKey))
                return key?.GetValue(name) as string;
        }

        /// <summary>Logs the user in; the returned user carries the web token and the user id.</summary>
        public async Task<JsonUtilisateur> Connect(string login, string password)
        {
            // The credentials go in the JSON body of a POST. A 404 yields a null user rather than
            // an exception.
            return await Send<JsonUtilisateur>(HttpMethod.Post, "utilisateur/connexion", new JsonUtilisateur { Login = login, MotDePasse = password });
        }

        public void RegisterToken(string token)
        {
            // Passing null clears the token, so later requests go out unauthenticated.
            _token = token;
        }

        /// <summary>Splits an interop case-file id "dossierId!sousDossierNumero"; without a sub-file number, the first.</summary>
        public KeyValuePair<int, int> DosId(string id)
        {
            // Example: "123!4" gives (123, 4), and both "123" and "123!" give (123, 1). "1!2!3"
            // gives (1, 2) because extra parts are ignored. A non-numeric part throws
            // FormatException.
            var parts = id.Split('!');
            return new KeyValuePair<int, int>(int.Parse(parts[0]), parts.Length > 1 && parts[1].Length > 0 ? int.Parse(parts[1]) : 1);
        }

        /// <summary>
        /// A null criterion or user id is sent as an empty query value. Values are percent-escaped,
        /// so spaces and '&amp;' in a search cannot break the query string.
        /// </summary>
        public Task<List<JsonDossier>> DossierRecherche(string criteria, string userId)
            => Send<List<JsonDossier>>(HttpMethod.Get, $"dossier/recherche?critere={Uri.EscapeDataString(criteria ?? "")}&userId={Uri.EscapeDataString(userId ?? "")}");

        public Task<JsonDossier> Dossier(int dossierId)
            => Send<JsonDossier>(HttpMethod.Get, $"dossier/{dossierId}");

        public Task<List<JsonSousDossier>> SousDossiers(int dossierId)
            => Send<List<JsonSousDossier>>(HttpMethod.Get, $"dossier/{dossierId}/sousdossier");

        public Task<List<JsonSousDossierImmeuble>> SousDossierImmeubles(int dossierId, int sousDossier)
            => Send<List<JsonSousDossierImmeuble>>(HttpMethod.Get, $"dossier/{dossierId}/sousdossier/{sousDossier}/immeuble");

        public Task<List<JsonSousDossierIntervenant>> SousDossierIntervenants(int dossierId, int sousDossier)
            => Send<List<JsonSousDossierIntervenant>>(HttpMethod.Get, $"dossier/{dossierId}/sousdossier/{sousDossier}/intervenant");

        /// <summary>
        /// This is the only list call that never returns null: a 404 or an empty body gives an
        /// empty list, so callers can enumerate the result directly.
        /// </summary>
        public async Task<IEnumerable<JsonElement>> ElementsOfFolder(int dossierId, int sousDossier)
            => await Send<List<JsonElement>>(HttpMethod.Get, $"dossier/{dossierId}/sousdossier/{sousDossier}/element") ?? new List<JsonElement>();

        public Task<List<JsonActe>> Actes(int dossierId, int sousDossier)
            => Send<List<JsonActe>>(HttpMethod.Get, $"dossier/{dossierId}/sousdossier/{sousDossier}/acte");

        public Task<List<JsonMicenAase>> MicenOfFolder(int dossierId, int sousDossier)
            => Send<List<JsonMicenAase>>(HttpMethod.Get, $"dossier/{dossierId}/sousdossier/{sousDossier}/micenaase");

        public Task<List<JsonPersonneLight>> PersonneRecherche(string criteria, string userId)
            => Send<List<JsonPersonneLight>>(HttpMethod.Get, $"personne/recherche?critere={Uri.EscapeDataString(criteria ?? "")}&userId={Uri.EscapeDataString(userId ?? "")}");

        public Task<List<JsonPersonnePhysique>> PersonnePhyRechercheParNumero(string numero)
            => Send<List<JsonPersonnePhysique>>(HttpMethod.Get, $"personnephysique/recherche?telephone={Uri.EscapeDataString(numero ?? "")}");

        public Task<JsonPersonnePhysique> PersonnePhysique(int id)
            => Send<JsonPersonnePhysique>(HttpMethod.Get, $"personnephysique/{id}");

        public Task<JsonPersonnePhysique> CreatePersonnePhysique(JsonPersonnePhysique personne)
            => Send<JsonPersonnePhysique>(HttpMethod.Post, "personnephysique", personne);

        public Task<List<JsonSousDossierIntervenant>> SousDossierIntervenantsParPersonne(int personnePhysiqueId)
            => Send<List<JsonSousDossierIntervenant>>(HttpMethod.Get, $"personnephysique/{personnePhysiqueId}/intervenant");

        public Task<JsonPersonneMorale> PersonneMorale(int id)
            => Send<JsonPersonneMorale>(HttpMethod.Get, $"personnemorale/{id}");

        /// <summary>
        /// Unlike the int lookups, the id is a string and is escaped into the path. A null id makes
        /// Uri.EscapeDataString throw ArgumentNullException.
        /// </summary>
        public Task<JsonRelationMat> RelationMatrimoniale(string id)
            => Send<JsonRelationMat>(HttpMethod.Get, $"relationmat/{Uri.EscapeDataString(id)}");

        public Task<JsonImmeuble> Immeuble(int id)
            => Send<JsonImmeuble>(HttpMethod.Get, $"immeuble/{id}");

        public Task<JsonActe> Acte(int id)
            => Send<JsonActe>(HttpMethod.Get, $"acte/{id}");

        public Task<JsonElement> Element(int id)
            => Send<JsonElement>(HttpMethod.Get, $"element/{id}");

        /// <summary>The Word document of an act.</summary>
        public Task<byte[]> DownloadActe(string acteId)
            => Download($"acte/{Uri.EscapeDataString(acteId)}/word");

        /// <summary>
        /// As with every Download call, a missing document raises FileNotFoundException instead of
        /// returning null.
        /// </summary>
        public Task<byte[]> DownloadElement(int elementId)
            => Download($"element/{elementId}/content");

        /// <summary>A MICEN/AAE deposit, from its own endpoint.</summary>
        public Task<byte[]> DownloadAae(JsonDepotType depotType, string micenAaseId)
            => Download($"micenaase/{depotType}/{Uri.EscapeDataString(micenAaseId)}/content");

        /// <summary>Attaches a file to a sub-file of a case file; returns the attachment created.</summary>
        public Task<JsonPieceJointe> UploadPieceJointe(string nomFichier, Stream file, int dossierId, int sousDossier, string libelle, long length)
            => Upload($"dossier/{dossierId}/sousdossier/{sousDossier}/piecejointe", nomFichier, file, libelle, length);

        public Task<JsonPieceJointe> UploadPieceJointeClient(string nomFichier, Stream file, int personnePhysiqueId, string libelle, long length)
            => Upload($"personnephysique/{personnePhysiqueId}/piecejointe", nomFichier, file, libelle, length);

        public Task<JsonPieceJointe> UploadPieceJointeImmeuble(string nomFichier, Stream file, int immeubleId, string libelle, long length)
            => Upload($"immeuble/{immeubleId}/piecejointe", nomFichier, file, libelle, length);

        /// <summary>
        /// Sends a multipart form with a "file" part and a "libelle" part. The file name falls back
        /// to "document", and the label falls back to the file name, then to an empty string. A 404
        /// returns null.
        /// </summary>
        private async Task<JsonPieceJointe> Upload(string path, string nomFichier, Stream file, string libelle, long length)
        {
            var content = new MultipartFormDataContent();
            var fileContent = new StreamContent(file);
            fileContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            // With a length of zero or less the Content-Length stays unset, and the size is left
            // to the stream.
            if (length > 0)
                fileContent.Headers.ContentLength = length;
            content.Add(fileContent, "file", nomFichier ?? "document");
            content.Add(new StringContent(libelle ?? nomFichier ?? ""), "libelle");
            using (var request = NewRequest(HttpMethod.Post, path))
            {
                request.Content = content;
                return Read<JsonPieceJointe>(await SendRequest(request));
            }
        }

        /// <summary>
        /// Shared by the three Download methods. Here a null response (a 404) is an error, unlike
        /// in Send.
        /// </summary>
        private async Task<byte[]> Download(string path)
        {
            using (var request = NewRequest(HttpMethod.Get, path))
            {
                var response = await SendRequest(request);
                if (response == null)
                    throw new FileNotFoundException("Document introuvable sur le serveur Authentic : " + path);
                return await response.Content.ReadAsByteArrayAsync();
            }
        }

        /// <summary>
        /// A body, when given, is serialized with Json.NET's default settings as UTF-8
        /// "application/json". Calls without a body, the GETs, send no content.
        /// </summary>
        private async Task<T> Send<T>(HttpMethod method, string path, object body = null)
        {
            using (var request = NewRequest(method, path))
            {
                if (body != null)
                    request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                return Read<T>(await SendRequest(request));
            }
        }

        private HttpRequestMessage NewRequest(HttpMethod method, string path)
        {
            var request = new HttpRequestMessage(method, new Uri(_baseUrl, path));
            if (_token != null)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _token);
            return request;
        }

        /// <summary>The response, null for a 404; throws on any other error status.</summary>
        private async Task<HttpResponseMessage> SendRequest(HttpRequestMessage request)
        {
            // Logged before sending, so the full URI, search criteria included, shows up at debug
            // level.
            LogMgr.LogDebug("{0} {1}", request.Method, request.RequestUri);
            // Network failures and timeouts come straight out of SendAsync as its own exceptions;
            // only status codes are handled below.
            var response = await Http.SendAsync(request);
            // Checked before IsSuccessStatusCode so that a 404 becomes a null result rather than
            // an exception.
            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                return null;
            if (!response.IsSuccessStatusCode)
            {
                // The server's error body is put into the exception message so that the caller
                // sees why the call was refused.
                var message = await response.Content.ReadAsStringAsync();
                LogMgr.LogWarning("{0} {1} : {2} {3}", request.Method, request.RequestUri, (int)response.StatusCode, message);
                throw new HttpRequestException($"Authentic {(int)response.StatusCode} {response.ReasonPhrase} : {message}");
            }
            return response;
        }

        /// <summary>
        /// Maps a null response (a 404) or a blank body, such as a 204 reply, to default(T), which
        /// is null for the model and list types used here.
        /// </summary>
        private static T Read<T>(HttpResponseMessage response)
        {
            if (response == null)
                return default(T);
            var json = response.Content.ReadAsStringAsync().Result;
            return string.IsNullOrWhiteSpace(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }
    }
}

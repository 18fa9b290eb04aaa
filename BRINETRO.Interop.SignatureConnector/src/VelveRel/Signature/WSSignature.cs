/*
 * Wraps the Signature REST API behind typed async calls: searches and detail lookups, document
 * downloads and uploads, client creation, cached reference-table lookups and a paged XML export.
 * Every call builds its message in NewRequest, which resolves the path against the base address
 * and adds the headers, and sends it through SendRequest, which filters the status. Get and Send
 * deserialize JSON answers, Download reads bytes, Upload posts multipart form data, and the export
 * reads the body as an XML flux. The three caches are static, so every instance shares them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.norm02;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using VelveRel.Signature.mobile;

namespace VelveRel.Signature
{
    /// <summary>
    /// REST client of the "Signature par Ralbenex" API. Every call is relative to the API address
    /// (e.g. "https://api.signatureparralbenex.fr/rest/") and carries the application key
    /// (X-Api-Key), the user (X-User-Id) and the user's credentials (Basic). A 404 reads as null,
    /// any other error status throws an HttpRequestException. Reference tables (street types,
    /// countries, communes) are cached for the process.
    /// </summary>
    public class WSSignature
    {
        /// <summary>
        /// Static, so shared by every instance for the whole process; keys are the lowercased
        /// street-type name.
        /// </summary>
        private static readonly ConcurrentDictionary<string, typeVoie> TypesVoie = new ConcurrentDictionary<string, typeVoie>();
        /// <summary>
        /// Country records by INSEE code.
        /// </summary>
        private static readonly ConcurrentDictionary<int, pays> Pays = new ConcurrentDictionary<int, pays>();
        /// <summary>
        /// Commune lists by department number; unlike the other two caches, it also keeps empty
        /// lists.
        /// </summary>
        private static readonly ConcurrentDictionary<int, List<topad>> Topads = new ConcurrentDictionary<int, List<topad>>();

        private readonly ILogger<WSSignature> LogMgr;
        private readonly HttpClient _http;
        private readonly Uri _baseUrl;
        /// <summary>
        /// Requests read only the key, user and token from it; the other members come from the
        /// parsed base address.
        /// </summary>
        private readonly HeaderDto _header;

        /// <param name="ignoreSslErrors">Accepts a server certificate that the machine does not trust.</param>
        public WSSignature(ILoggerFactory factory, string url, bool ignoreSslErrors, string apiKey, string user, string password)
        {
            LogMgr = factory.CreateLogger<WSSignature>();
            _baseUrl = new Uri(url.EndsWith("/") ? url : url + "/");
            // Token is the Base64 of "user:password", the form the Basic scheme expects.
            _header = new HeaderDto
            {
                X_Api_Key = apiKey,
                X_User_Id = user,
                Token = Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password)),
                IsHttps = _baseUrl.Scheme == Uri.UriSchemeHttps,
                HostName = _baseUrl.Host,
                Path = _baseUrl.AbsolutePath,
            };
            var handler = new HttpClientHandler();
            // The callback that accepts every certificate is set only when the flag is on and the
            // address is https.
            if (ignoreSslErrors && _header.IsHttps)
                handler.ServerCertificateCustomValidationCallback = (message, certificate, chain, errors) => true;
            // Each instance owns its HttpClient and handler.
            _http = new HttpClient(handler);
        }

        /// <summary>
        /// A null criteria searches with an empty string; the text is escaped so spaces and &amp;
        /// stay inside the query value.
        /// </summary>
        public Task<List<dossier>> RechercheDossiers(string criteria) => Get<List<dossier>>("dossiers?recherche=" + Uri.EscapeDataString(criteria ?? ""));

        public Task<List<acte>> RechercheActes(string criteria) => Get<List<acte>>("actes?recherche=" + Uri.EscapeDataString(criteria ?? ""));

        public Task<List<personne>> RecherchePersonnes(string criteria) => Get<List<personne>>("personnes?recherche=" + Uri.EscapeDataString(criteria ?? ""));

        public Task<List<immeuble>> RechercheImmeubles(string criteria) => Get<List<immeuble>>("immeubles?recherche=" + Uri.EscapeDataString(criteria ?? ""));

        /// <summary>
        /// Ids are escaped as one path segment, so a slash in an id stays in that segment; a null
        /// id makes Uri.EscapeDataString throw.
        /// </summary>
        public Task<dossier> RechercheDetailsDossier(string id) => Get<dossier>("dossiers/" + Uri.EscapeDataString(id));

        public Task<acte> RechercheDetailsActe(string id) => Get<acte>("actes/" + Uri.EscapeDataString(id));

        public Task<personne> RechercheDetailsPersonne(string id) => Get<personne>("personnes/" + Uri.EscapeDataString(id));

        /// <summary>The property of that id, as a list (empty or null when unknown).</summary>
        public Task<List<immeuble>> RechercheDetailsImmeuble(string id) => Get<List<immeuble>>("immeubles/" + Uri.EscapeDataString(id));

        public Task<List<eDocument>> RechercheEDocumentsDossier(string id) => Get<List<eDocument>>($"dossiers/{Uri.EscapeDataString(id)}/edocuments");

        public Task<List<eDocument>> RechercheEDocumentsActe(string id) => Get<List<eDocument>>($"actes/{Uri.EscapeDataString(id)}/edocuments");

        public Task<List<eDocument>> RechercheEDocumentsPersonne(string id) => Get<List<eDocument>>($"personnes/{Uri.EscapeDataString(id)}/edocuments");

        public Task<List<eDocument>> RechercheEDocumentsImmeuble(string id) => Get<List<eDocument>>($"immeubles/{Uri.EscapeDataString(id)}/edocuments");

        /// <summary>
        /// The int id needs no escaping.
        /// </summary>
        public Task<personnePhysiqueMobile> MobilePersonnePhysique(int id) => Get<personnePhysiqueMobile>($"mobile/personnesPhysiques/{id}");

        public Task<personneMoraleMobile> MobilePersonneMorale(int id) => Get<personneMoraleMobile>($"mobile/personnesMorales/{id}");

        /// <summary>Creates the client; the answer carries its id.</summary>
        public Task<personnePhysiqueMobile> MobileCreerPersonnePhysique(personnePhysiqueMobile personne) => Send<personnePhysiqueMobile>(HttpMethod.Post, "mobile/personnesPhysiques", personne);

        /// <summary>
        /// Returns null when the document is not found.
        /// </summary>
        public Task<byte[]> DownloadDocumentActe(string id) => Download($"actes/{Uri.EscapeDataString(id)}/document");

        public Task<byte[]> DownloadDocument(string id) => Download($"edocuments/{Uri.EscapeDataString(id)}/contenu");

        public Task<byte[]> DownloadDocumentPiece(string id) => Download($"pieces/{Uri.EscapeDataString(id)}/contenu");

        public Task<byte[]> DownloadDocumentCourrier(string id) => Download($"courriers/{Uri.EscapeDataString(id)}/contenu");

        public Task<byte[]> DownloadDocumentMicen(string id) => Download($"micen/{Uri.EscapeDataString(id)}/contenu");

        /// <summary>
        /// Unlike the three below, this takes the file before the md5 and sends the file name also
        /// as the nom field.
        /// </summary>
        public Task<bool> UploadDocumentActe(string id, string nomFichier, Stream file, string md5) => Upload($"actes/{Uri.EscapeDataString(id)}/edocuments", nomFichier, nomFichier, md5, file);

        /// <summary>
        /// True once the API accepts the upload, false for a 404; other error statuses throw.
        /// </summary>
        public Task<bool> UploadDocumentDossierAsync(string id, string nom, string nomFichier, string md5, Stream file) => Upload($"dossiers/{Uri.EscapeDataString(id)}/edocuments", nom, nomFichier, md5, file);

        public Task<bool> UploadDocumentPersonneAsync(string id, string nom, string nomFichier, string md5, Stream file) => Upload($"personnes/{Uri.EscapeDataString(id)}/edocuments", nom, nomFichier, md5, file);

        public Task<bool> UploadDocumentImmeubleAsync(string id, string nom, string nomFichier, string md5, Stream file) => Upload($"immeubles/{Uri.EscapeDataString(id)}/edocuments", nom, nomFichier, md5, file);

        /// <summary>The street type of that name ("rue", "avenue"...), or null.</summary>
        public async Task<typeVoie> CacheTypeVoie(string libelle)
        {
            // An empty or null name returns null without a request.
            if (string.IsNullOrEmpty(libelle))
                return null;
            // Lookups and stores use the lowercased name, so "Rue" and "rue" share one entry,
            // while the request sends the name as given.
            if (TypesVoie.TryGetValue(libelle.ToLowerInvariant(), out var known))
                return known;
            var found = await Get<typeVoie>("referentiel/typesVoie?libelle=" + Uri.EscapeDataString(libelle));
            // Only found records are cached, so an unknown name is asked again on each call; two
            // callers that miss at once both query, and the last write stays.
            if (found != null)
                TypesVoie[libelle.ToLowerInvariant()] = found;
            return found;
        }

        public async Task<pays> CachePays(int codeInsee)
        {
            // Same pattern as the street types, keyed by code.
            if (Pays.TryGetValue(codeInsee, out var known))
                return known;
            var found = await Get<pays>($"referentiel/pays/{codeInsee}");
            if (found != null)
                Pays[codeInsee] = found;
            return found;
        }

        /// <summary>The communes of a department.</summary>
        public async Task<List<topad>> CacheTopad(int departement)
        {
            if (Topads.TryGetValue(departement, out var known))
                return known;
            // A 404 or empty answer becomes an empty list, and that is cached too, so an unknown
            // department is queried only once per process.
            var found = await Get<List<topad>>($"referentiel/topad/{departement}") ?? new List<topad>();
            Topads[departement] = found;
            return found;
        }

        /// <summary>The case files of a client, exported as a norm02 flux (XML), one page at a time.</summary>
        public async Task<interopReponse> InteropDossierFromClient(string idClient, int page)
        {
            // page is passed as given; the server decides its numbering.
            using (var request = NewRequest(HttpMethod.Get, $"interop/dossiers?client={Uri.EscapeDataString(idClient)}&page={page}"))
            {
                var response = await SendRequest(request);
                // A 404 yields an empty flux instead of null, so callers can read Flux without a
                // null check.
                if (response == null)
                    return new interopReponse { Flux = new flux() };
                // The body is XML, not JSON, so this bypasses Send and reads the stream straight
                // into a flux.
                using (var xml = await response.Content.ReadAsStreamAsync())
                    return new interopReponse { Flux = (flux)new XmlSerializer(typeof(flux)).Deserialize(xml) };
            }
        }

        private async Task<bool> Upload(string path, string nom, string nomFichier, string md5, Stream file)
        {
            // The form has three parts: nom (falling back to the file name, then to an empty
            // string), md5 (empty when null) and the file as octet-stream named nomFichier or
            // "document".
            var content = new MultipartFormDataContent();
            content.Add(new StringContent(nom ?? nomFichier ?? ""), "nom");
            content.Add(new StringContent(md5 ?? ""), "md5");
            var fileContent = new StreamContent(file);
            fileContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            content.Add(fileContent, "file", nomFichier ?? "document");
            using (var request = NewRequest(HttpMethod.Post, path))
            {
                request.Content = content;
                // The stream is read when the request is sent; the result is true on success,
                // false for a 404.
                return await SendRequest(request) != null;
            }
        }

        private async Task<byte[]> Download(string path)
        {
            // Null for a 404; otherwise the whole body in memory.
            using (var request = NewRequest(HttpMethod.Get, path))
            {
                var response = await SendRequest(request);
                return response == null ? null : await response.Content.ReadAsByteArrayAsync();
            }
        }

        private Task<T> Get<T>(string path) => Send<T>(HttpMethod.Get, path, null);

        /// <summary>
        /// Serves both the reads (no body) and the client creation (JSON body).
        /// </summary>
        private async Task<T> Send<T>(HttpMethod method, string path, object body)
        {
            using (var request = NewRequest(method, path))
            {
                // The body is serialized with Newtonsoft's default settings.
                if (body != null)
                    request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                var response = await SendRequest(request);
                if (response == null)
                    return default(T);
                var json = await response.Content.ReadAsStringAsync();
                // An empty or blank body gives default(T), null for the record types, just as a
                // 404 does.
                return string.IsNullOrWhiteSpace(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
            }
        }

        private HttpRequestMessage NewRequest(HttpMethod method, string path)
        {
            // Resolving against the base address keeps its path, because the constructor added the
            // trailing slash.
            var request = new HttpRequestMessage(method, new Uri(_baseUrl, path));
            // The headers go on each request rather than on the shared client.
            request.Headers.Add("X-Api-Key", _header.X_Api_Key);
            request.Headers.Add("X-User-Id", _header.X_User_Id);
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic", _header.Token);
            return request;
        }

        /// <summary>The response, null for a 404; throws on any other error status (401 for refused credentials, 429 when called too often).</summary>
        private async Task<HttpResponseMessage> SendRequest(HttpRequestMessage request)
        {
            // Logs only method and address, not the headers.
            LogMgr.LogDebug("{0} {1}", request.Method, request.RequestUri);
            var response = await _http.SendAsync(request);
            // Checked before the success test, so a 404 never throws.
            if (response.StatusCode == HttpStatusCode.NotFound)
                return null;
            if (!response.IsSuccessStatusCode)
            {
                // The error body is logged as a warning and put in the exception message with the
                // status code and reason.
                var message = await response.Content.ReadAsStringAsync();
                LogMgr.LogWarning("{0} {1} : {2} {3}", request.Method, request.RequestUri, (int)response.StatusCode, message);
                throw new HttpRequestException($"Signature {(int)response.StatusCode} {response.ReasonPhrase} : {message}");
            }
            return response;
        }
    }
}

/*
 * Wraps a remote REST API for folders, documents, properties, partners and clients on top of
 * RestHelper. The constructor puts the tenant and bearer token into the inherited Headers before
 * any request is made. Most methods build a relative path, often from an ItemType name plus
 * start/length paging, and pass it to the helper's Get or Post. Single-item lookups turn a 404
 * error into null. Document creation is split in two: CreateDocumentMetadata posts an
 * EdocumentSend description, and CreateDocumentFile uploads the bytes by numeric document id.
 * Static helpers read a base URL from the current user's registry and derive a numeric tenant
 * prefix from its host.
 */
using VelveRel.Inot.Belriren.IO.Swagger.Model;
using Microsoft.Extensions.Logging;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using VelveRel.Base.Rest;

using RestSharp;
using System.Threading;
using System.IO;
using Microsoft.Win32;
using Org.OpenAPITools.Model;

namespace VelveRel.Inot.Belriren
{
    /// <summary>
    /// Every method here returns what the inherited helper deserializes, so errors surface as
    /// whatever exceptions RestHelper throws.
    /// </summary>
    public class WSiNotBelriren : RestHelper
    {
        /// <summary>
        /// Member names are put verbatim into URL paths by interpolation, so ItemType.Clients with
        /// id "12" yields "Clients/12/documents". Renaming or reordering text here changes the
        /// routes that are called.
        /// </summary>
        public enum ItemType
        {
            SousDossiers,
            Dossiers,
            Clients,
            Partenaires,
            Immeubles
        }


        public const string DEFAULT_API_URL = "https://api-public.genapicloud.com/actes/api/v1/";
        public const string PREPROD_API_URL = "https://api-public-pprod.genapicloud.com/actes/api/v1/";
        /// <summary>
        /// Key and value name read under HKEY_CURRENT_USER by BaseUrlInotActe.
        /// </summary>
        private const string REGKEY_GenApi = @"Software\GenApi";
        private const string REGValue_BaseUrlInotActe = @"BaseUrlInotActe";

        /// <summary>
        /// The tenantId header is added only when a non-empty value is given, but the Authorization
        /// header is always added, even for a null bearer, which gives "Bearer ".
        /// </summary>
        public WSiNotBelriren(ILoggerFactory logfactory, string tenantId, string bearer, string baseUrl, bool ignoreSsl = false) : base(logfactory, baseUrl, ignoreSsl)
        {
            UseNewtonSoftSerializer = true;
            if (!string.IsNullOrEmpty(tenantId)) Headers.Add("tenantId", tenantId);
            Headers.Add("Authorization", "Bearer " + bearer);
        }

        public async System.Threading.Tasks.Task<DossierQueriesSousDossierHeaderDto> SousDossier(string idDossier)
        {
            return await base.Get<DossierQueriesSousDossierHeaderDto>($"SousDossiers/{idDossier}");
        }

        /// <summary>
        /// start is an offset and pageSize goes out as "length". Only Items of one page is
        /// returned, so the caller cannot see the total and must page itself.
        /// </summary>
        public async System.Threading.Tasks.Task<List<DossierQueriesClasseurHeaderDto>> SousDossierClasseurs(string idDossier, int start = 0, int pageSize = 50, CancellationToken token = default)
        {
            var list = await base.Get<CommonQueriesListeDtoOfDossierQueriesClasseurHeaderDto>($"SousDossiers/{idDossier}/classeurs?start={start}&length={pageSize}", token: token);
            return list.Items;
        }

        public async System.Threading.Tasks.Task<List<PartenaireQueriesPartenaireHeaderDto>> SousDossierPartenaires(string idDossier, int start = 0, int pageSize = 50, CancellationToken token = default)
        {
            var list = await base.Get<CommonQueriesListeDtoOfPartenaireQueriesPartenaireHeaderDto>($"SousDossiers/{idDossier}/partenaires?start={start}&length={pageSize}");
            return list.Items;
        }


        /// <summary>
        /// Unlike the SousDossier list helpers, this returns the whole BelrirenList with count and
        /// total, which GetAllDocumentsOf needs to know when to stop.
        /// </summary>
        public async System.Threading.Tasks.Task<BelrirenList<DocumentQueriesDocumentDto>> GetDocumentsOf(ItemType type, string idDossier, int start = 0, int pageSize = 50, CancellationToken token = default)
        {
            return await base.Get<BelrirenList<DocumentQueriesDocumentDto>>($"{type}/{idDossier}/documents?start={start}&length={pageSize}");
        }


        /// <summary>
        /// Fetches every page in steps of 50. With total 120: start 0 gets 50 and sets end to 120;
        /// start 50 gets 50; start 100 gets 20; start becomes 150 and the loop ends with 120 items.
        /// </summary>
        public async System.Threading.Tasks.Task<List<DocumentQueriesDocumentDto>> GetAllDocumentsOf(ItemType type, string id)
        {
            int start = 0;
            // int.MaxValue guarantees the first request is made before the real total is known.
            int end = int.MaxValue;
            int pageSize = 50;
            List<DocumentQueriesDocumentDto> result = new List<DocumentQueriesDocumentDto>();
            while (start < end) 
            {
                var docs = await GetDocumentsOf(type, id, start, pageSize);
                // An empty page ends the loop even if total claims more items, so the loop cannot
                // spin forever on an overstated total.
                if (docs.count == 0)
                    break;
                // end is refreshed from each page, so a total that changes during paging is
                // followed.
                end = docs.total;
                start += pageSize;
                result.AddRange(docs.items);
            }
            return result;
        }

        /// <summary>
        /// Same path and paging scheme as GetDocumentsOf, but returns the sub-folders attached to
        /// the given item.
        /// </summary>
        public async System.Threading.Tasks.Task<BelrirenList<DossierQueriesSousDossierHeaderDto>> GetFoldersOf(ItemType type, string targetId, int start = 0, int pageSize = 50, CancellationToken token = default)
        {
            return await base.Get<BelrirenList<DossierQueriesSousDossierHeaderDto>>($"{type}/{targetId}/sousdossiers?start={start}&length={pageSize}");
        }

        public async System.Threading.Tasks.Task<List<DossierQueriesComparantHeaderDto>> SousDossierComparants(string idDossier, int start = 0, int pageSize = 50, CancellationToken token = default)
        {
            var list = await base.Get<CommonQueriesListeDtoOfDossierQueriesComparantHeaderDto>($"SousDossiers/{idDossier}/comparants?start={start}&length={pageSize}");
            return list.Items;
        }

        public async System.Threading.Tasks.Task<List<ImmeubleQueriesImmeubleDto>> SousDossierImmeubles(string idDossier, int start = 0, int pageSize = 50, CancellationToken token = default)
        {
            var list = await base.Get<CommonQueriesListeDtoOfImmeubleQueriesImmeubleDto>($"SousDossiers/{idDossier}/immeubles?start={start}&length={pageSize}");
            return list.Items;
        }



        /// <summary>
        /// This is the only list method that forwards the cancellation token to the helper.
        /// </summary>
        public async System.Threading.Tasks.Task<BelrirenList<DossierQueriesSousDossierHeaderDto>> ListSousDossiers(int start = 0, int pageSize = 50, CancellationToken token = default)
        {
            return await base.Get<BelrirenList<DossierQueriesSousDossierHeaderDto>>($"SousDossiers?start={start}&length={pageSize}", token: token);
        }


        /// <summary>
        /// Fonction permettant de rechercher des sous_dossiers à partir des champs Intitule, Reference, Localisation pour l'utilisateur
        /// et /ou son organisation. Si critère est vide la fonction n'applique pas de filtre de recherche mais renvoi la liste 
        /// des sous-dossiers accessibles
        /// </summary>
        public async System.Threading.Tasks.Task<BelrirenList<DossierQueriesSousDossierHeaderDto>> RechercheSousDossier(string critere, int start = 0, int pageSize = 50, CancellationToken token = default)
        {
            // A purely numeric criterion such as "1234" is treated as a parent folder number and
            // searched under Dossiers. Any other text, such as "Dupont", is URL-encoded and
            // searched directly under SousDossiers.
            int parsed;
            if (int.TryParse(critere, out parsed))
            {
                // Rechercher le dossier parent
                var listeDossierParent = await base.Get<CommonListeDossiers>($"Dossiers/Search?start={start}&length={pageSize}&search={critere}", token: token);
                // The parent search result is used only when exactly one parent matches. Zero or
                // several matches return null, so callers must handle null as well as an empty
                // list.
                switch (listeDossierParent.Count)
                {
                    case 1:
                        // Visiblement la recherche porte sur un numero de dossier parent
                        var premierDossierParent = await base.Get<CommonDossiers>($"Dossiers/{listeDossierParent.Items[0].Id}", token: token);
                        // A single parent that has no sub-folders also returns null rather than an
                        // empty list.
                        if (premierDossierParent.SousDossiers.Any())
                        {
                            BelrirenList<DossierQueriesSousDossierHeaderDto> result = new BelrirenList<DossierQueriesSousDossierHeaderDto>();

                            // count and total both equal the number of sub-folders, so the whole
                            // set comes back as one page whatever start and pageSize were.
                            result.count = result.total = premierDossierParent.SousDossiers.Count;
                            result.items = new List<DossierQueriesSousDossierHeaderDto>();
                            result.items.AddRange(premierDossierParent.SousDossiers);
                            return result;
                        }
                        else
                        {
                            return null;
                        }
                    default:
                        return null;
                }
            }
            else
            {
                return await base.Get<BelrirenList<DossierQueriesSousDossierHeaderDto>>($"SousDossiers/Search?start={start}&length={pageSize}&search={HttpUtility.UrlEncode(critere)}", token: token);
            }
        }

        /// <summary>
        /// Posts the document description under the target item. Intitule drops the extension, and
        /// NomFichier gets ".pdf" only when there is none: "acte" gives Intitule "acte" and
        /// NomFichier "acte.pdf", while "acte.docx" gives "acte" and "acte.docx".
        /// </summary>
        public async System.Threading.Tasks.Task<EDocumentQueriesEDocumentDto> CreateDocumentMetadata(ItemType targetNature, string targetId, string classeurId, string intituleFichier, string md5hash)
        {
            // The same fixed state id is sent as EtatEDocument on every call.
            int idLBValeurMetier = 3702;//Importé depuis API
            // Id "0" and the local DateTime.Now reception time are sent each time. The returned
            // DTO carries the id the server assigned.
            return await base.Post<EDocumentQueriesEDocumentDto>($"{targetNature}/{targetId}/Edocument", new EdocumentSend()
            {
                Id = "0",
                Intitule = System.IO.Path.GetFileNameWithoutExtension(intituleFichier),
                EtatEDocument = new CommonDtoBaseValeurMetierDto()
                {
                    Id = idLBValeurMetier
                },
                DateReception = DateTime.Now,
                IdClasseurParent = classeurId,
                HashFichierUpload = md5hash,
                NomFichier = System.IO.Path.GetExtension(intituleFichier) == "" ? intituleFichier + ".pdf" : intituleFichier
            });
        }

        /// <summary>
        /// Uploads the file body to Documents/{id}/Data, passing the MD5 hash as a HashMd5 entry
        /// and "application/pdf" as the content type. Only the success flag of the response is
        /// kept, so the details of a failure are lost to the caller.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> CreateDocumentFile(int idDocument, Stream filestream, string md5hash, string intituleFichier)
        {
            var res = await ExecutePostAndUploadFileAsync($"Documents/{idDocument}/Data", null, intituleFichier, null, filestream, null, new Dictionary<string, string>() { { "HashMd5", md5hash }},"application/pdf");
            if (!res.IsSuccessful) return false;
            return true;
        }

        /// <summary>
        /// Issues a GET on the document data. The optional stream is handed to the helper along
        /// with the request, and the helper's byte array is returned.
        /// </summary>
        public async System.Threading.Tasks.Task<byte[]> DownloadElement(string id, Stream fs=null)
        {
            return await base.ExecuteAndDownloadDataAsync($"Documents/{id}/Data", RestSharp.Method.Get,null,fs);
        }

        #region Immeuble

        public async System.Threading.Tasks.Task<BelrirenList<ImmeubleQueriesImmeubleDto>> ListeImmeubles(int start = 0, int pageSize = 50)
        {
            return await base.Get<BelrirenList<ImmeubleQueriesImmeubleDto>>($"Immeubles?start={start}&length={pageSize}");
        }

        /// <summary>
        /// The 404 case is found by searching the exception message for "code=404". Any other
        /// failure, or a helper that words its message differently, lets the exception propagate.
        /// Partenaire, ClientMoral and ClientPhysique use the same pattern.
        /// </summary>
        public async System.Threading.Tasks.Task<ImmeubleQueriesImmeubleDto> Immeuble(string idImmeuble)
        {
            try
            {
                return await base.Get<ImmeubleQueriesImmeubleDto>($"Immeubles/{idImmeuble}");
            }
            catch (InvalidOperationException exc) when (exc.Message.Contains("code=404"))
            {
                return null;
            }
        }

        public async System.Threading.Tasks.Task<BelrirenList<ImmeubleQueriesImmeubleDto>> RechercheImmeuble(string critere, int start = 0, int pageSize = 50)
        {
            return await base.Get<BelrirenList<ImmeubleQueriesImmeubleDto>>($"Immeubles/Search?start={start}&length={pageSize}&search={critere}");
        }

        #endregion


        #region Partenaire

        public async System.Threading.Tasks.Task<BelrirenList<PartenaireQueriesPartenaireHeaderDto>> ListePartenaires(int start = 0, int pageSize = 50)
        {
            return await base.Get<BelrirenList<PartenaireQueriesPartenaireHeaderDto>>($"Partenaires?start={start}&length={pageSize}");
        }
        public async System.Threading.Tasks.Task<PartenaireQueriesPartenaireDto> Partenaire(string idPartenaire)
        {
            try
            {
                return await base.Get<PartenaireQueriesPartenaireDto>($"Partenaires/{idPartenaire}");
            }
            catch (InvalidOperationException exc) when (exc.Message.Contains("code=404"))
            {
                return null;
            }
        }
        public async System.Threading.Tasks.Task<BelrirenList<PartenaireQueriesPartenaireHeaderDto>> RecherchePartenaires(string critere, int start = 0, int pageSize = 50)
        {
            return await base.Get<BelrirenList<PartenaireQueriesPartenaireHeaderDto>>($"Partenaires/Search?start={start}&length={pageSize}&search={critere}");
        }

        #endregion


        #region Client

        public async System.Threading.Tasks.Task<BelrirenList<ClientQueriesClientHeaderDto>> ListeClients(int start = 0, int pageSize = 50)
        {
            return await base.Get<BelrirenList<ClientQueriesClientHeaderDto>>($"Clients?start={start}&length={pageSize}");
        }

        public async System.Threading.Tasks.Task<BelrirenList<ClientQueriesClientHeaderDto>> RechercheClients(string critere, int start = 0, int pageSize = 50)
        {
            return await base.Get<BelrirenList<ClientQueriesClientHeaderDto>>($"Clients/Search?start={start}&length={pageSize}&search={HttpUtility.UrlPathEncode(critere)}");
        }

        /// <summary>
        /// Legal-entity clients and natural-person clients are read from separate endpoints, so the
        /// caller must already know which kind an id belongs to.
        /// </summary>
        public async System.Threading.Tasks.Task<ClientQueriesClientMoralDto> ClientMoral(string idClientMoral)
        {
            try
            {
                return await base.Get<ClientQueriesClientMoralDto>($"Clients/ClientsMoraux/{idClientMoral}");
            }
            catch (InvalidOperationException exc) when (exc.Message.Contains("code=404"))
            {
                return null;
            }
        }
        public async System.Threading.Tasks.Task<ClientQueriesClientPhysiqueDto> ClientPhysique(string idClientPhysique)
        {
            try
            {
                return await base.Get<ClientQueriesClientPhysiqueDto>($"Clients/ClientsPhysiques/{idClientPhysique}");
            }
            catch (InvalidOperationException exc) when (exc.Message.Contains("code=404"))
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Returns an empty string when the registry key is missing, and the empty default when the
        /// value is missing. Otherwise it returns the stored value converted with ToString.
        /// </summary>
        public static string BaseUrlInotActe()
        {
            using (RegistryKey rkParam = Registry.CurrentUser.OpenSubKey(REGKEY_GenApi))
            {
                //On vérifie si la clef n'est pas null et que le paramétre a bien été rempli
                if (rkParam == null) return string.Empty;
                var val = rkParam.GetValue(REGValue_BaseUrlInotActe, "");
                return val.ToString();
            }
        }

        /// <summary>
        /// Takes the first label of the host and keeps the part before the first '-'. A first label
        /// "1234-abc" gives "1234", "abc-1234" gives empty, and "0042-x" gives "0042" with its
        /// zeros kept, because the text is returned rather than the parsed number.
        /// </summary>
        public static string Tenant()
        {
            string @string = BaseUrlInotActe();
            if (string.IsNullOrEmpty(@string))
            {
                return string.Empty;
            }

            Uri result;
            // Only absolute URIs are accepted, so a bare host name with no scheme gives an empty
            // tenant.
            if (!Uri.TryCreate(@string, UriKind.Absolute, out result))
            {
                return string.Empty;
            }

            var tenantParts = result.Host.Split('.').FirstOrDefault()?.Split('-');
            int tenantId;
            // The parse result is used only as a numeric check and is then discarded.
            if (!int.TryParse(tenantParts[0], out tenantId))
            {
                return string.Empty;
            }

            return tenantParts[0];
        }
    }

    /// <summary>
    /// Request body that CreateDocumentMetadata fills and posts to {type}/{id}/Edocument. Its
    /// property names become the field names of the body sent to the server.
    /// </summary>
    public class EdocumentSend
    {
        public string Id { get; set; }
        public string Intitule { get; set; }
        public string IdClasseurParent { get; set; }
        public string HashFichierUpload { get; set; }
        public string NomFichier { get; set; }
        public DateTime DateReception { get; set; }
        public CommonDtoBaseValeurMetierDto EtatEDocument { get; set; }
    };
}

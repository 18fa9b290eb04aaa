/*
 * Connects the interop domain to an office database: it opens a session either by checking the
 * configured user and password against the database's users or by refreshing OAuth tokens with a
 * remote auth service, then answers paged searches for acts, properties, case files and persons,
 * and attaches uploaded files to stored objects. Session setup reads and rewrites the shared
 * LocalConfiguration (user name, server, tokens, expiry), and the settings saver persists it after
 * token changes. Searches and uploads go through the same data helper whose mapper OpenSession
 * initializes. Results are turned into FicheType records by MapBo and MapBaseFolder and wrapped in
 * ListePaginee pages.
 */
namespace BRINETRO.Interop.InotConnector
{
    using Microsoft.Data.SqlClient;
    using Microsoft.Extensions.Logging;
    using BRINETRO.Interop.Domain;
    using BRINETRO.Interop.Domain.Configuration;
    using BRINETRO.Interop.Domain.LraInterfaces;
    using BRINETRO.Interop.Domain.norm02;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using VelveRel.Inot;
    using VelveRel.Inot.BusinessEntities;
    using VelveRel.Inot.DataMapping.Sql;
    using VelveRel.Inot.Belriren;
    using VelveRel.Inot.Services;
    /// <summary>
    /// Implémentation iNot des interfaces ILraConnecteur et IRecherche
    /// </summary>
    public partial class InotConnector : ILraConnector, IRecherche, IObjet, IFichier, ILier, ICti
    {
        /// <summary>
        /// Session ouverte
        /// </summary>
        public bool IsSessionOpen { get; private set; } = false;

        /// <summary>
        /// Fabrique des journaux
        /// </summary>
        private readonly ILoggerFactory _factory;
        private readonly IInseeProvider _cog;
        /// <summary>
        /// Base address of the hosting site; only its scheme, host and port are used, to build the
        /// OAuth redirect address in OauthUrl.
        /// </summary>
        private readonly Uri _context;

        /// <summary>
        /// Journaux des événements
        /// </summary>
        protected ILogger LogMgr;

        /// <summary>
        /// Contexte d'accès aux données iNot
        /// </summary>
        private dbINOTHelper _service;

        /// <summary>
        /// May be null: every save goes through ?. so a missing saver only skips persisting the
        /// configuration.
        /// </summary>
        private readonly IApplication _settingsSaver;

        /// <summary>
        /// Shared settings object that ForceInitialize, OpenSessionCloud and SaveOauth change in
        /// place, so callers holding it see the new user name, server and tokens.
        /// </summary>
        private LocalConfiguration _config;

        /// <summary>
        /// Static, so shared by every instance in the process: it holds the concatenated URL, user
        /// name and encrypted password of the last session that opened with a working mapper,
        /// letting OpenSession skip all checks when the same settings come back.
        /// </summary>
        private static string lastoksettings;

        private AutoMapperHelper _mapperHelper;

        /// <summary>
        /// Objet de mapping des résultats des requêtes
        /// </summary>
        private AutoMapperHelper MapperHelper
        {
            get
            {
                // Created on first access from the logger factory and then reused for the life of
                // the connector.
                if (_mapperHelper == null)
                    _mapperHelper = new AutoMapperHelper(_factory);
                return _mapperHelper;
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="settingsSaver"></param>
        /// <param name="config"></param>
        /// <param name="factory"></param>
        /// <param name="cog"></param>
        /// <param name="context"></param>
        public InotConnector(IApplication settingsSaver, LocalConfiguration config, ILoggerFactory factory, IInseeProvider cog, Uri context)
        {
            _settingsSaver = settingsSaver;
            _config = config;

            _factory = factory;
            _cog = cog;
            _context = context;
            LogMgr = factory.CreateLogger<InotConnector>();

            // No database access happens here; the helper is built from the logger factory alone.
            _service = new dbINOTHelper(factory);
        }

        /// <summary>
        /// Premier lancement d'application (ouverture depuis .sprov par exemple) on a besoin de récupérer automatiquement paramètres base de données
        /// </summary>
        /// <returns></returns>
        public bool ForceInitialize()
        {
            // Seeding the helper with the configured initials lets autoconfiguration start from
            // the known user; with none configured the helper keeps its own value.
            if (!string.IsNullOrEmpty(_config.LraUserName))
                _service.iNotUserInitials = _config.LraUserName;

            var ok = _service.Autoconfigure(true);
            if (ok)
            {
                // On success the detected initials and database server are copied back, so LraUrl
                // ends up holding the server name returned by the helper.
                _config.LraUserName = _service.iNotUserInitials;
                _config.LraUrl = _service.DbServeur;
            }
            return ok;
        }

        /// <summary>
        /// Url de connexion à moninot.com
        /// </summary>
        public string OauthUrl
        {
            // Each read generates a new random state (a GUID in N format, 32 hex digits), and the
            // callback is the site authority plus /Home/oauth; PREPROD is chosen when LraUrl
            // equals either of two fixed values, otherwise PROD.
            get => iNotCloudRestApi.GetRedirectUrlForMicroservice(_config.Licence?.BelrirenServer + "/Auth/", Guid.NewGuid().ToString("N"), _context.GetLeftPart(UriPartial.Authority) + "/Home/oauth", _config.LraUrl == "70" || _config.LraUrl == "srv-prod-2014" ? "PREPROD" : "PROD");
        }

        /// <summary>
        /// Indexation entrante sur les numéros
        /// </summary>
        public bool CtiIndexActive => false;

        /// <summary>
        /// Ouverture d'une session sur iNot
        /// </summary>
        /// <returns></returns>
        public async Task<bool> OpenSession()
        {
            // Plain concatenation with no separator: URL "a", user "b" and password "c" give the
            // key "abc".
            var cacheKey = _config.LraUrl + _config.LraUserName + _config.LraEncryptedPassword;
            // A match only re-initializes the mapper and marks the session open; no credential,
            // user or token check runs.
            if (lastoksettings != null && lastoksettings == cacheKey)
            {
                _service.InitializeMapper(_config.LraUserName);
                IsSessionOpen = true;
                return true;
            }

            bool connected = false;

            // The local check runs only when both a user name and an encrypted password are
            // configured; an exception from its retried query is not caught here and leaves
            // OpenSession.
            if (!string.IsNullOrEmpty(_config.LraUserName) && !string.IsNullOrEmpty(_config.LraEncryptedPassword))
            {
                if (OpenSessionInot())
                    connected = true;
            }

            if (!connected)
            {
                // The cloud path is the fallback whenever the local check was skipped or refused
                // the user.
                if (await OpenSessionCloud())
                    connected = true;
            }

            if (!connected)
                return false;

            try
            {
                _service.InitializeMapper(_config.LraUserName);
                IsSessionOpen = true;
                // The key is stored only after the mapper initialized without error, so a failed
                // initialization leaves the previous key in place.
                lastoksettings = cacheKey;

                // mise en cache global déclenchée
                new InotDatabaseAccessService(_factory).CacheTranslations();

                return true;
            }
            catch (Exception e)
            {
                LogMgr.LogError(e, "Echec initialisation db inot");
                return false;
            }
        }

        private bool OpenSessionInot()
        {
            IEnumerable<UserElement> users = null;
            try
            {
                // ToList runs the query inside the try, so an SqlException surfaces here and not
                // later in FirstOrDefault.
                users = _service.GetUsersData(_config.LraUserName).ToList();
            }
            catch (SqlException e)
            {
                LogMgr.LogError(e, "Exception SQL a la tentative d'ouverture de session (GetUsersData), exécution de l'autoconfig");
                // After an SQL failure the helper reconfigures itself and the query is retried
                // once outside any catch, so a second failure propagates to the caller.
                _service.Autoconfigure(true);
                users = _service.GetUsersData(_config.LraUserName);
            }

            // Only a user whose Numero equals the configured name exactly is accepted.
            var user = users.FirstOrDefault(a => a.Numero == _config.LraUserName);
            if (user == null)
            {
                LogMgr.LogWarning("Ouverture de session iNot : aucun utilisateur ne correspond à l'identifiant fourni");
                return false;
            }

            var param = _service.GetService.Parametre(1, "HideUserPassWord");
            // The password is compared only when this parameter reads exactly "false"; any other
            // value, null included, accepts the found user without a password check.
            if (param == "false")
            {
                // Compared against the password from GetLraPassword on the configuration, not
                // against the encrypted value used in the cache key.
                if (user.Password != _config.GetLraPassword())
                {
                    LogMgr.LogWarning("Ouverture de session iNot : utilisateur trouvé mais mot de passe incorrect");
                    return false;
                }
            }

            return true;
        }

        private async Task<bool> OpenSessionCloud()
        {
            var authService = new iNotCloudRestApi(_factory, _config.Licence?.BelrirenServer + "/Auth/", (_config.LraUrl == "70") ? "PREPROD" : "PROD");

            // An unexpired stored expiry alone counts as an open session; neither the access token
            // nor the user is checked on this path.
            if (_config.OauthExpire.HasValue && _config.OauthExpire.Value > DateTime.Now)
            {
                IsSessionOpen = true;
                return true;
            }

            // Without a refresh token no renewal is possible, so the session stays closed.
            if (string.IsNullOrEmpty(_config.OauthRefreshToken))
                return false;

            if (!string.IsNullOrEmpty(_config.OauthAccessToken) && _config.OauthExpire.HasValue && _config.OauthExpire.Value > DateTime.Now)
            {
                // ok
            }
            else
            {
                try
                {
                    authService.OAuthRefreshToken = _config.OauthRefreshToken;
                    // A null token is treated as a failed refresh; any exception thrown during the
                    // refresh, lookup or save is caught below and also yields false.
                    var token = await authService.RefreshTokenFromMicroservice();
                    if (null == token)
                    {
                        LogMgr.LogError("Réponse NULL au rafraichissement du jeton d'authentification");
                        return false;
                    }
                    // The user initials are read from the new access token, and a null result ends
                    // the attempt before any database query.
                    var login = authService.InitialesFromToken(token.access_token);
                    LogMgr.LogInformation("Initiales lues {INIT}", login);
                    if (login == null)
                        return false;

                    IEnumerable<UserElement> users;
                    try
                    {
                        // Same pattern as OpenSessionInot: ToList forces the query inside the try,
                        // and the retry after autoconfiguration is not guarded by this inner
                        // catch, only by the outer one.
                        users = _service.GetUsersData(login).ToList();
                    }
                    catch (SqlException e)
                    {
                        LogMgr.LogWarning(e, "Exception SQL a la tentative d'ouverture de session (GetUsersData), exécution de l'autoconfig");
                        _service.Autoconfigure(true);
                        users = _service.GetUsersData(login);
                    }

                    var user = users.FirstOrDefault(a => a.Numero == login);

                    if (user == null)
                    {
                        LogMgr.LogError("Pas d'utilisateur trouvé pour {INIT}", login);
                        return false;
                    }

                    // The configuration changes only once the user exists; the expiry is now plus
                    // expires_in seconds, so 3600 gives one hour from now.
                    _config.LraUserName = login;
                    _config.OauthRefreshToken = token.refresh_token;
                    _config.OauthAccessToken = token.access_token;
                    _config.OauthExpire = DateTime.Now.AddSeconds(token.expires_in);

                    // Saved with false, as in SaveOauth; the new tokens stay in memory even when
                    // no saver was given.
                    _settingsSaver?.SaveLocalConfig(false);
                }
                catch (Exception e)
                {
                    LogMgr.LogError(e, "Erreur au rafraichissement du jeton d'authentification");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Stores a given token set after checking that the initials inside the access token match
        /// a known user; on a null login or unknown user it returns without changing the
        /// configuration, and unlike OpenSessionCloud it does not catch exceptions.
        /// </summary>
        public void SaveOauth(string access_token, string refresh_token, int expires_in)
        {
            var authService = new iNotCloudRestApi(_factory, _config.Licence?.BelrirenServer + "/Auth/", (_config.LraUrl == "70") ? "PREPROD" : "PROD");

            var login = authService.InitialesFromToken(access_token);
            LogMgr.LogInformation("SAVEOAUTH.Initiales lues {INIT}", login);
            if (login == null)
                return;

            IEnumerable<UserElement> users;
            try
            {
                users = _service.GetUsersData(login).ToList();
            }
            catch (SqlException e)
            {
                LogMgr.LogWarning(e, "SAVEOAUTH.Exception SQL a la tentative d'ouverture de session (GetUsersData), exécution de l'autoconfig");
                _service.Autoconfigure(true);
                users = _service.GetUsersData(login);
            }

            var user = users.FirstOrDefault(a => a.Numero == login);

            if (user == null)
            {
                LogMgr.LogError("SAVEOAUTH.Pas d'utilisateur trouvé pour {INIT}", login);
                return;
            }

            _config.LraUserName = login;
            _config.OauthAccessToken = access_token;
            _config.OauthRefreshToken = refresh_token;
            // Expiry is computed as in OpenSessionCloud, relative to the moment of this call.
            _config.OauthExpire = DateTime.Now.AddSeconds(expires_in);

            _settingsSaver?.SaveLocalConfig(false);
        }

        /// <summary>
        /// Documentation disponible sur http://documentation-context.inot.fr/aide?p=API_REFERENCE.HTM#1.2.2.Service.GetDeedsData_P-Method_SMethod_OP-
        /// </summary>
        /// <param name="criteria">critère de recherche, exemple "~HERITIER DE 12126262|~HERITIER.ID=11HB|POTIRON|CENDRILLON"</param>
        /// <returns>liste des ID des actes correspondants</returns>
        public async Task<ListePaginee<FicheType>> ChercherActes(string criteria, RequetePaginee pagination)
        {
            // Paging is done in memory over the full result, with NumeroPage counted from 1: page
            // 3 with size 20 skips 40 and takes 20, and the total comes from Count over the full
            // result.
            var data = _service.GetDeedsData(criteria);
            return new ListePaginee<FicheType>(data.Skip((pagination.NumeroPage - 1) * pagination.TaillePage).Take(pagination.TaillePage)
                .Select(x => MapBo<FicheType>(x, x.Numero)), pagination, data.Count());
        }
        public async Task<ListePaginee<FicheType>> ChercherBiens(string criteria, RequetePaginee pagination)
        {
            // Same in-memory paging as ChercherActes, applied to the property search result.
            var data = _service.GetBuildingsData(criteria);
            return new ListePaginee<FicheType>(data.Skip((pagination.NumeroPage - 1) * pagination.TaillePage).Take(pagination.TaillePage)
                .Select(x => MapBo<FicheType>(x, x.Numero)), pagination, data.Count());
        }

        /// <summary>
        /// Recherche des dossiers correspondant au critère de recherche
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns>liste des ID des dossiers correspondants</returns>
        public async Task<ListePaginee<FicheType>> ChercherDossiers(string criteria, RequetePaginee pagination)
        {
            int count;
            // The offset and page size go to the service, which returns the total number of
            // matches through count.
            var data = _service.GetFoldersData(criteria, out count, (pagination.NumeroPage - 1) * pagination.TaillePage, pagination.TaillePage);

            // The service pages the office database itself; its demo samples come whole.
            return new ListePaginee<FicheType>(data.Skip(dbINOTHelper.IsDemo ? (pagination.NumeroPage - 1) * pagination.TaillePage : 0).Take(pagination.TaillePage)
                .Select(x => MapBaseFolder(x)), pagination, count);
        }

        public async Task<ListePaginee<FicheType>> ChercherPersonnes(string criteria, RequetePaginee pagination)
        {
            // MR MME SOC
            int count;
            // Only natures in the quoted list MR, MME and SOC are requested, with the first
            // argument passed as null; paging works as in ChercherDossiers.
            var data = _service.GetPersonData(null, criteria, "'MR','MME','SOC'", out count, (pagination.NumeroPage - 1) * pagination.TaillePage, pagination.TaillePage);
            return new ListePaginee<FicheType>(data.Skip(dbINOTHelper.IsDemo ? (pagination.NumeroPage - 1) * pagination.TaillePage : 0).Take(pagination.TaillePage)
                .Select(x =>
                {
                    var ret = MapBo<FicheType>(x, x.Numero);
                    // Label is nature, name and full first names, plus " né(e) " and the birth
                    // name only when that is non-empty and differs from Nom.
                    ret.intitule = x.Nature + " " + x.Nom + " " + x.FullFirstNames + " " + ((string.IsNullOrEmpty(x.BirthName) || x.BirthName == x.Nom) ? "" : " né(e) " + x.BirthName);
                    // Age is whole years: days since Birthday divided by 365.242199 and truncated,
                    // so 10000 days gives 27; a Birthday not in dd/MM/yyyy gives "non renseigné".
                    ret.commentaires = new List<FicheTypeCommentaires>()
                    {
                        new FicheTypeCommentaires() { date=DateTime.Now,
                            Value =  "Agé(e) de " + (DateTime.TryParseExact(x.Birthday, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out DateTime dt) ? ((int)((DateTime.Now-dt).TotalDays / 365.242199 )).ToString() : "non renseigné") +  " ans"
                        }
                    };
                    return ret;
                }), pagination, count);
        }

        /// <summary>
        /// Le numéro de tel doit être transformé
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private string FormatLocal(string number)
        {
            // Turns the +33 prefix into 0 and groups characters in pairs: "+33612345678" becomes
            // "0612345678", then "06.12.34.56.78".
            number = number.Replace("+33", "0");
            var bld = new System.Text.StringBuilder();
            int i = 0;
            for (i = 0; i < number.Length - 1; i += 2)
            {
                bld.Append(number.Substring(i, 2));
                bld.Append(".");
            }
            // With an even length the loop consumed everything and the trailing dot is removed;
            // with an odd length the last character follows the final dot, so "12345" becomes
            // "12.34.5".
            if (i == number.Length)
                bld.Remove(bld.Length - 1, 1);
            else
                bld.Append(number.Substring(i));
            return bld.ToString();
        }
        public async Task<ListePaginee<FicheType>> ChercherPersonnesCti(string number, RequetePaginee pagination)
        {
            // Only numbers in international form with a leading + are searched; others return null
            // rather than an empty page.
            if (string.IsNullOrEmpty(number))
                return null;
            if (!number.StartsWith("+"))
                return null;
            // Built before FormatLocal changes number: "+33612345678" gives "0033612345678", and
            // both forms go to the query.
            var intlPhone = number.Replace("+", "00");
            number = FormatLocal(number);

            var data = _service.GetPersonForCti(number, intlPhone);
            return new ListePaginee<FicheType>(data.Skip((pagination.NumeroPage - 1) * pagination.TaillePage).Take(pagination.TaillePage)
                .Select(x =>
                {
                    var ret = MapBo<FicheType>(x, x.Numero);
                    // Label and age comment are built exactly as in ChercherPersonnes.
                    ret.intitule = x.Nature + " " + x.Nom + " " + x.FullFirstNames + " " + ((string.IsNullOrEmpty(x.BirthName) || x.BirthName == x.Nom) ? "" : " né(e) " + x.BirthName);
                    ret.commentaires = new List<FicheTypeCommentaires>()
                    {
                        new FicheTypeCommentaires() { date=DateTime.Now,
                            Value =  "Agé(e) de " + (DateTime.TryParseExact(x.Birthday, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out DateTime dt) ? ((int)((DateTime.Now-dt).TotalDays / 365.242199 )).ToString() : "non renseigné") +  " ans"
                        }
                    };
                    return ret;
                }), pagination, data.Count());
        }

        /// <summary>
        /// Recherche de dossiers depuis l'ID d'une personne
        /// </summary>
        /// <param name="idpersonne"></param>
        /// <returns></returns>
        public async Task<ListePaginee<FicheType>> ChercherPersonnesDossiersCti(string idpersonne, RequetePaginee pagination)
        {
            // Folders of the given person, paged in memory like ChercherActes.
            var data = _service.GetPersonFolders(idpersonne);
            return new ListePaginee<FicheType>(data.Skip((pagination.NumeroPage - 1) * pagination.TaillePage).Take(pagination.TaillePage)
                .Select(x => MapBaseFolder(x)), pagination, data.Count());
        }

        /// <summary>
        /// Transformation d'un bo iNot en bo connector
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="x"></param>
        /// <returns></returns>
        public T MapBo<T>(BaseInotElement x, string idMetier) where T : FicheType, new()
        {
            // Copies the object id, name and creation and modification dates; the caller supplies
            // the business identifier, which every caller shown here takes from Numero.
            var ret = new T();
            ret.id = x.OBJID;
            ret.intitule = x.Nom;
            ret.identifiantMetier = idMetier;
            ret.dateCreation = x.DateCreation;
            ret.dateModification = x.DateModification;
            return ret;
        }

        /// <summary>
        /// Création d'un dossier vers la structure nécessaire à la communication
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public FicheType MapBaseFolder(FolderElement x)
        {
            var ret = MapBo<FicheType>(x, x.Numero);
            ret.intitule = x.Nom;
            ret.commentaires = new List<FicheTypeCommentaires>();
            // Each non-empty folder field becomes one KEY=value comment, in this fixed order;
            // empty fields add nothing, so the list can be empty.
            if (!string.IsNullOrEmpty(x.Notaire))
                ret.commentaires.Add(new FicheTypeCommentaires() { Value = "NOTAIRE=" + x.Notaire });
            if (!string.IsNullOrEmpty(x.Clerc))
                ret.commentaires.Add(new FicheTypeCommentaires() { Value = "CLERC=" + x.Clerc });
            if (!string.IsNullOrEmpty(x.ClercSecondaire))
                ret.commentaires.Add(new FicheTypeCommentaires() { Value = "CLERCSECONDAIRE=" + x.ClercSecondaire });
            if (!string.IsNullOrEmpty(x.Secretaire))
                ret.commentaires.Add(new FicheTypeCommentaires() { Value = "SECRETAIRE=" + x.Secretaire });
            if (!string.IsNullOrEmpty(x.Etat))
                ret.commentaires.Add(new FicheTypeCommentaires() { Value = "ETAT=" + x.Etat });
            if (!string.IsNullOrEmpty(x.Numero))
                ret.commentaires.Add(new FicheTypeCommentaires() { Value = "LIEN=inot://dossier/ouvrir/" + x.Numero });
            if (!string.IsNullOrEmpty(x.Nature))
                ret.commentaires.Add(new FicheTypeCommentaires() { Value = "NATURE=" + x.Nature });


            return ret;
        }

        public async Task<string> SessionInfo()
        {
            return _service.CRPCEN;
        }

        public async Task<string> ChargerBienDocument(string bienid, FichierType metadata, Stream file)
        {
            // The id must parse as an unsigned integer, so a non-numeric or negative id throws
            // before any upload; the returned value is sent back as text.
            var ret = _service.GetService.AttachEDOCToObject(uint.Parse(bienid), file, metadata.nomFichier);
            return ret.ToString();
        }

        public async Task<string> ChargerDossierActeDocument(string dossierid, string acteid, FichierType metadata, Stream file)
        {
            // The file is attached to the act named by acteid; dossierid plays no part in the
            // call.
            var ret = _service.GetService.AttachEDOCToObject(uint.Parse(acteid), file, metadata.nomFichier);
            return ret.ToString();
        }

        public async Task<string> ChargerDossierDocument(string dossierid, FichierType metadata, Stream file)
        {
            // Case file documents are filed into the folder through RangerEDOCDansDossier rather
            // than attached like the other objects.
            var ret = _service.GetService.RangerEDOCDansDossier(uint.Parse(dossierid), file, metadata.nomFichier, 0);
            return ret.ToString();
        }

        public async Task<string> ChargerPersonneDocument(string personneid, FichierType metadata, Stream file)
        {
            // Same attachment path as properties and acts, keyed by the person id.
            var ret = _service.GetService.AttachEDOCToObject(uint.Parse(personneid), file, metadata.nomFichier);
            return ret.ToString();
        }
    }
}

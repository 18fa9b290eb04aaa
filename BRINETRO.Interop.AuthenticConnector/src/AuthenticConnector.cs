/*
 * Connects the ILraConnector contract to a remote server through a WSAuthentic client. It maps the
 * server's JSON models (dossiers, sub-dossiers, persons, buildings, acts and elements) to domain
 * types, and maps them back when a person is created. OpenSession must succeed first: it stores
 * the authenticated client in _service, and most service-backed methods throw
 * ConfigurationException while that field is null. A successful login is cached in static fields
 * shared by all instances. Dossier ids are composite "dossierId!subDossierNumber" strings built by
 * the searches, and DosId splits them again. Downloads fall back across several endpoints.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using VelveRel.Authentic;
using IO.Swagger.Model;
using System.IO;
using HeyRed.Mime;
using System.Security.Cryptography;

using Microsoft.Extensions.Logging;

using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.norm02;
using BRINETRO.Interop.Domain.Exceptions;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.Rights;

namespace BRINETRO.Interop.AuthenticConnector
{
    /// <summary>
    /// Each instance holds its own authenticated client, while the login cache it reuses lives in
    /// static fields shared with every other instance.
    /// </summary>
    public class AuthenticConnector : ILraConnector
    {
        /// <summary>
        /// Cache key (URL + user name + encrypted password) of the last successful login. The field
        /// is static, so every instance in the process shares it, and OpenSession compares against
        /// it to skip a new Connect.
        /// </summary>
        private static string lastoksettings;
        /// <summary>
        /// Token from that same login, registered on each new WSAuthentic client when the cache key
        /// matches.
        /// </summary>
        private static string lastwebtoken;
        /// <summary>
        /// User id returned by the same login. The dossier and person searches send it to the
        /// server, so OpenSession must have set it before they run.
        /// </summary>
        private static string lastUserId;
        private ILoggerFactory _loggerFactory;
        /// <summary>
        /// Lookup used in both mapping directions for country and commune codes, official commune
        /// names and postal codes.
        /// </summary>
        private readonly IInseeProvider _cog;

        private ILogger LogMgr;
        private LocalConfiguration _config;

        /// <summary>
        /// Authenticated client, null until OpenSession succeeds. Every public method that checks
        /// it throws ConfigurationException while it is still null.
        /// </summary>
        private WSAuthentic _service;

        /// <summary>
        /// The logger is created once here from the factory. The factory itself is kept because
        /// OpenSession hands it to every new WSAuthentic client.
        /// </summary>
        public AuthenticConnector(ApplicationConfiguration appConfig, LocalConfiguration config, ILoggerFactory factory, IInseeProvider cog)
        {
            _loggerFactory = factory;
            _cog = cog;
            LogMgr = _loggerFactory.CreateLogger<AuthenticConnector>();
            _config = config;
        }

        /// <summary>
        /// Set to true only by OpenSession on success, whether from the cache or after a fresh
        /// login. Nothing in this class sets it back to false.
        /// </summary>
        public bool IsSessionOpen { get; private set; }
        /// <summary>
        /// Always null: this connector offers no OAuth flow, and SaveOauth throws as well.
        /// </summary>
        public string OauthUrl
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Always false; the phone-number lookups below stay callable regardless of this flag.
        /// </summary>
        public bool CtiIndexActive => false;
        /// <summary>
        /// Récupère une session Choregraphie avec cache de token
        /// </summary>
        /// <returns></returns>
        public async Task<bool> OpenSession()
        {
            // The outer catch turns any exception not handled inside into a logged error and a
            // false result, so callers only ever see a boolean.
            try
            {
                WSAuthentic service = new WSAuthentic(this._loggerFactory, _config.LraUrl);
                // The key is a plain concatenation of URL, user name and encrypted password.
                // Changing any of them, including ForceInitialize rewriting LraUrl, forces a real
                // login the next time.
                var cacheKey = _config.LraUrl+ _config.LraUserName + _config.LraEncryptedPassword;

                // On a cache hit no Connect call is made: the new client simply receives the
                // stored token and becomes _service.
                if (lastoksettings != null && lastoksettings == cacheKey) // Accélère les prochaines fois
                {
                    IsSessionOpen = true;
                    service.RegisterToken(lastwebtoken);
                    _service = service;
                    return true;
                }

                JsonUtilisateur result = null;
                // A failed Connect is reported as false without logging, unlike the outer catch,
                // which logs.
                try
                {
                    result = await service.Connect(_config.LraUserName, _config.GetLraPassword());
                }
                catch (Exception)
                {
                    return false;
                }
                
                // A null user record also counts as a failed login and leaves the static cache
                // untouched.
                if (result == null)
                    return false;

                // The token is registered and the client published only after a successful login,
                // so _service never receives a client from a failed attempt.
                service.RegisterToken(result.WebToken);
                _service = service;

                IsSessionOpen = true;

                // The three static values are written together and only after success, so a later
                // cache hit always finds a token and user id from the same login.
                lastoksettings = cacheKey;
                lastwebtoken = result.WebToken;
                lastUserId = result.UserId;

                return true;
            }
            catch (Exception exc)
            {
                LogMgr.LogError(exc, $"Impossible d'initialiser le connecteur Signature. Erreur à l'ouverture de session pour le serveur {_config.LraUrl} et l'utilisateur {_config.LraUserName}");
                return false;
            }
        }

        /// <summary>
        /// Asks WSAuthentic for the server address and overwrites the configured LraUrl. Because
        /// the URL is part of OpenSession's cache key, the next OpenSession performs a fresh login.
        /// Returns false and logs the error when the lookup throws.
        /// </summary>
        public bool ForceInitialize()
        {
            try {
                _config.LraUrl = WSAuthentic.GetAuthenticServer();
                return true;
            }
            catch (System.Exception exc) {
                LogMgr.LogError(exc,"Unable to autoconfig authentic");
                return false;
            }
        }

        /// <summary>
        /// Fait une recherche sur le CRPCEN du client et donne des infos sur le hostname réel et les modules activés
        /// </summary>
        /// <returns></returns>
        public async Task<string> SessionInfo()
        {
            // Returns the result of WSAuthentic's static lookup directly. Nothing is awaited and
            // no open session is required.
            return WSAuthentic.GetAuthenticCrpcen();
        }

        public async Task<ListePaginee<FicheType>> ChercherDossiers(string criteria, RequetePaginee pagination)
        {
            // Sub-dossier number given to the synthetic rows built for dossiers from the eleventh
            // result onward.
            var pag = 1;

            if (_service == null)
                throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");

            // The server search is scoped by the user id cached from the last login.
            var results = await _service.DossierRecherche(criteria, lastUserId);

            List<KeyValuePair<JsonSousDossier, JsonDossier>> grouped = new List<KeyValuePair<JsonSousDossier, JsonDossier>>();
            // Counts the dossiers seen so far. Only the first ten get their real sub-dossiers
            // fetched, at the cost of one extra server call each.
            int cpt = 0;
            foreach (var d in results)
            {
                int? filterNumeroSousDossier = null;
                // A criteria such as "12345 — 02" selects one sub-dossier. The two characters
                // after the three-character " — " separator are parsed, giving 2. The value
                // depends only on criteria, and if parsing fails the filter stays null and every
                // sub-dossier is kept.
                if (criteria != null && criteria.Contains(" — "))
                {
                    // 5 chiffres format référence dossier  + traits + tiret + traits + 2 chiffres format numéro sous dossier
                    try
                    {
                        var numero = criteria.Substring(criteria.IndexOf(" — ") + 3).Substring(0, 2).Trim();
                        filterNumeroSousDossier = Convert.ToInt32(numero);
                    }
                    catch
                    {
                    }
                }
                // For the first ten dossiers (cpt 0 to 9), each real sub-dossier becomes its own
                // row, in ascending Numero order.
                if (cpt < 10)
                {
                    var sousDossiers = await _service.SousDossiers((int)d.DossierId.Value);
                    foreach (var sd in sousDossiers.OrderBy(sd => sd.Numero))
                    {
                        // Sub-dossiers with a null Numero always pass the filter. A dossier whose
                        // numbered sub-dossiers all differ from the filter contributes no row at
                        // all.
                        if (filterNumeroSousDossier != null && sd.Numero != null && sd.Numero.Value != filterNumeroSousDossier.Value)
                            continue;

                        grouped.Add(new KeyValuePair<JsonSousDossier, JsonDossier>(sd, d));
                    }
                }
                else
                {
                    // From the eleventh dossier on, no sub-dossier call is made. A single
                    // synthetic row numbered 1 stands in, and its label is the dossier label
                    // followed by "(premier sous-dossier)".
                    grouped.Add(new KeyValuePair<JsonSousDossier, JsonDossier>(new JsonSousDossier()
                    {
                        Numero = pag, // sous dossier par defaut
                        DossierId = d.DossierId,
                        Intitule = d.Libelle + " (premier sous-dossier)"
                    }, d));
                }

                cpt++;
            }

            // Paging happens after all rows are built: page 3 with size 20 skips 40 rows and takes
            // 20. The total passed to ListePaginee is the full row count, not the number of
            // dossiers.
            return new ListePaginee<FicheType>(grouped.Skip((pagination.NumeroPage - 1) * pagination.TaillePage).Take(pagination.TaillePage).Select((kvp) =>
            {
                var ft = new FicheType();

                // The id joins dossier id and sub-dossier number with "!", for example "4711!2".
                // This is the same form that LireDossier passes to DosId and that the download
                // URIs embed.
                ft.id = kvp.Key.DossierId.ToString()+"!"+kvp.Key.Numero.ToString(); //  NECESSITE D'INDIQUER DANS L'API
                ft.intitule = kvp.Key.Intitule;
                // identifiantMetier is the parent dossier's Numero, so all rows of one dossier
                // share it.
                ft.identifiantMetier = kvp.Value.Numero.ToString();
                ft.dateCreation = WSAuthenticHelper.FromAuthenticDt(kvp.Value.OuvertureDate);
                ft.dateModification = WSAuthenticHelper.FromAuthenticDt(kvp.Value.DernierAccesDate);
                ft.idPartenaire = kvp.Value.PartenairesId;

                // Staff initials are read null-safely, so a missing notary yields "NOTAIRE=" with
                // nothing after it. NATURE is the first space-separated word of the dossier label.
                ft.commentaires = new List<FicheTypeCommentaires>() {
                    new FicheTypeCommentaires() { Value = "NOTAIRE="+kvp.Value.Notaire?.Initiale},
                    new FicheTypeCommentaires() { Value = "CLERC="+kvp.Value.Clerc?.Initiale},
                    new FicheTypeCommentaires() { Value = "SECRETAIRE="+kvp.Value.Secretaire?.Initiale},
                    new FicheTypeCommentaires() { Value = "ETAT="+kvp.Value.Situation.ToString()},
                    new FicheTypeCommentaires() { Value = "NATURE="+kvp.Value.Libelle.Split(new char[] { ' ' }).FirstOrDefault()},
                };

                return ft;
            }), pagination, grouped.Count());
        }

        public Task<ListePaginee<FicheType>> ChercherActes(string criteria, RequetePaginee pagination)
        {
            throw new NotImplementedException();
        }
        

        public async Task<ListePaginee<FicheType>> ChercherPersonnes(string criteria, RequetePaginee pagination)
        {
            if (_service == null)
                throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
                
            // This search is also scoped by the cached user id. A null answer from the server is
            // passed on as a null result rather than an empty page.
            var personnes = await _service.PersonneRecherche(criteria, lastUserId);
            if (personnes == null)
                return null;

            // Same paging arithmetic as ChercherDossiers, applied to the whole person list, with
            // the total set to the full list size.
            return new ListePaginee<FicheType>(personnes.Skip((pagination.NumeroPage - 1) * pagination.TaillePage).Take(pagination.TaillePage).Select((p) =>
            {
                var ft = new FicheType();

                ft.id = p.Id.ToString();
                ft.intitule = p.Libelle;
                ft.identifiantMetier = p.Id.ToString();
                ft.commentaires = new List<FicheTypeCommentaires>() {
                    new FicheTypeCommentaires() {
                        // The comment's date is the time of the search. Age is the number of days
                        // since birth divided by the mean year length, then truncated: 10000 days
                        // gives 27.38, shown as 27. An empty birth date shows "non renseigné",
                        // while FromAuthentic throws on any birth date not in "yyyy-MM-dd" form.
                        date = DateTime.Now,
                        Value = "Résidant à "+ (p.AdresseVille ?? "non renseigné") +" et agé(e) de "+ (string.IsNullOrEmpty(p.NaissanceDate)?"non renseigné":((int)((DateTime.Now-FromAuthentic(p.NaissanceDate).Value).TotalDays/365.242199)).ToString())+" ans"
                    }
                };

                return ft;
            }), pagination, personnes.Count());
        }

        public Task<ListePaginee<FicheType>> ChercherBiens(string criteria, RequetePaginee pagination)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Mappe un intervenant de sous-dossier IO.Swagger.Model.JsonSousDossierIntervenant en PartieType
        /// </summary>
        /// <param name="personne"></param>
        /// <param name="result"></param>
        /// <param name="conjoint"></param>
        /// <returns></returns>
        private PartieType MapPartie(JsonSousDossierIntervenant personne, JsonDossier result, bool conjoint)
        {
            // ClasseNumero 1 gives a seller; every other value, null included, gives a buyer. With
            // conjoint true the spouse is referenced; otherwise the main natural person is, or the
            // legal person when there is no natural person. The label is "Titre Nom Prenom" for
            // people and the company name for legal persons.
            return new PartieType()
            {
                type = personne.ClasseNumero == 1 ? EnumTypePartie.VENDEUR : EnumTypePartie.ACQUEREUR,
                personne = new ElementReferenceType()
                {
                    @ref = (conjoint ? personne.PersonnePhysiqueConjoint.PersonnePhysiqueId : personne.PersonnePhysiquePrincipale != null ? personne.PersonnePhysiquePrincipale.PersonnePhysiqueId : personne.PersonneMorale.PersonneMoraleId).ToString(),
                    intitule = conjoint ? (personne.PersonnePhysiqueConjoint.Titre.ToString() + " " + personne.PersonnePhysiqueConjoint.Nom + " " + personne.PersonnePhysiqueConjoint.Prenom) : (personne.PersonnePhysiquePrincipale != null ? (personne.PersonnePhysiquePrincipale.Titre.ToString() + " " + personne.PersonnePhysiquePrincipale.Nom + " " + personne.PersonnePhysiquePrincipale.Prenom) : personne.PersonneMorale.DenominationSociale)
                },
                notaire = MapNotaireFromDossier(result),
            };
        }

        /// <summary>
        /// Mappe un immeuble IO.Swagger.Model.JsonSousDossierImmeuble to BienMutationType
        /// </summary>
        /// <param name="immeuble"></param>
        /// <param name="dossier"></param>
        /// <returns></returns>
        private BienMutationType MapImmeuble(JsonSousDossierImmeuble immeuble, JsonDossier dossier)
        {
            // Only a reference to the building id is carried over; the full building comes from
            // LireBien.
            return new BienMutationType()
            {
                @ref = immeuble.Immeuble.ImmeubleId.ToString()
            };
        }

        private ImmeubleType MapImmeuble(JsonImmeuble immeuble)
        {
            // Co-ownership becomes an empty CoproprieteType only when IsCopropriete is explicitly
            // true; null or false leaves it null. The address goes through MapAdresse, which
            // requires a non-null Adresse.
            return new ImmeubleType()
            {
                intitule = immeuble.Nom,
                identifiantMetier = immeuble.ImmeubleId.ToString(),
                id = immeuble.ImmeubleId.ToString(),
                copropriete = immeuble.IsCopropriete == true ? new CoproprieteType() : null,
                localisation = new LocalisationType()
                {
                    adresse = MapAdresse(immeuble.Adresse)
                }
            };
        }

        /// <summary>
        /// Mappe un acte JsonActe to DocumentActeType
        /// </summary>
        /// <param name="acte"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private DocumentActeType MapActe(JsonActe acte, JsonDossier result)
        {
            // A label with no extension gets ".docx" appended, so "Vente" becomes "Vente.docx".
            var filename = acte.NatureLibelle + (!String.IsNullOrEmpty(Path.GetExtension(acte.NatureLibelle)) ? Path.GetExtension(acte.NatureLibelle) : ".docx");

            // The version lists a file when Genere is null or true, or when FichierExiste is true.
            // Otherwise the file list is empty, and callers see the act without anything to
            // download.
            return new DocumentActeType()
            {
                id = acte.ActeId.ToString(),
                intitule = filename,
                identifiantMetier = acte.ActeId.ToString(),
                dateCreation = Convert.ToDateTime(acte.CreationDate),
                version = new List<DocumentActeTypeVersion>()
                {
                    new DocumentActeTypeVersion() {
                        // Every act read this way is reported as a signed version. Its act date
                        // comes from SignatureDate and is null when that date is missing.
                        type = EnumTypeVersionDocument.Signee,
                        notaire = MapNotaireFromDossier(result),
                        dateActe = FromAuthentic(acte.SignatureDate),
                        fichier = acte.Genere != false || acte.FichierExiste == true ? new List<FichierType>() {
                            new FichierType()
                            {
                                // MIME type and safe file name both derive from the computed file
                                // name. The URI embeds the same "dossierId!subDossierNumber" pair
                                // as the search results, plus the act id.
                                mimeType = MimeTypesMap.GetMimeType(filename),
                                nomFichier = FileHelper.GetSafeFilename(filename),
                                uri = $"/interop/1.0/telecharger/dossier/{result.DossierId}!{acte.SousDossierNumero}/acte/{acte.ActeId}"
                            }
                        } : new List<FichierType>() { }
                    }
                }
            };
        }

        /// <summary>
        /// Mappe un élément JsonElement de type acte en DocumentActeType
        /// </summary>
        /// <param name="acte"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private DocumentActeType MapElementActe(JsonElement acte, JsonDossier result)
        {
            // The lower-cased FichierType name serves as the extension. The Replace calls collapse
            // a doubled extension when Nom already ends with it: "Acte.pdf" plus ".pdf" becomes
            // "Acte.pdf".
            var filename = acte.Nom + "." + acte.FichierType.ToString().ToLower();
            filename = filename.Replace(".pdf.pdf", ".pdf").Replace(".doc.doc", ".doc").Replace(".docx.docx", ".docx");

            // Used as a fallback when the acts endpoint fails. The nature is fixed to "Acte", and
            // the creation date goes through Convert.ToDateTime.
            return new DocumentActeType()
            {
                id = acte.ActeId.ToString(),
                nature = new List<string>() { "Acte" },
                intitule = filename,
                identifiantMetier = acte.ActeId.ToString(),
                dateCreation = Convert.ToDateTime(acte.CreationDate),
                version = new List<DocumentActeTypeVersion>()
                {
                    new DocumentActeTypeVersion() {
                        // No act date is known on this path. The file is listed unless IsActif is
                        // explicitly false; null counts as active.
                        type = EnumTypeVersionDocument.Signee,
                        notaire = MapNotaireFromDossier(result),
                        dateActe = null,
                        fichier = acte.IsActif != false ? new List<FichierType>()
                        {
                            new FichierType()
                            {
                                mimeType = MimeTypesMap.GetMimeType(filename),
                                nomFichier = FileHelper.GetSafeFilename(filename),
                                uri = $"/interop/1.0/telecharger/dossier/{result.DossierId}!{acte.SousDossierNumero}/acte/{acte.ActeId}"
                            }
                        } : new List<FichierType>() {
                        }
                    }
                }
            };
        } 


        /// <summary>
        /// Mappe un acte JsonElement en DocumentSimpleType
        /// </summary>
        /// <param name="element"></param>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        private DocumentSimpleType MapElement(JsonElement element, string dossierId)
        {
            // Same naming and doubled-extension collapse as MapElementActe.
            var filename = element.Nom + "." + element.FichierType.ToString().ToLower();
            filename = filename.Replace(".pdf.pdf", ".pdf").Replace(".doc.doc", ".doc").Replace(".docx.docx", ".docx");

            var downloadable = true;

            // Templates are never offered for download, and neither is an element whose IsActif is
            // explicitly false; null counts as active.
            if (element.FichierType == JsonFichierTypeElement.Modele || element.FichierType == JsonFichierTypeElement.Modele)
                downloadable = false; // modele non downloadable
            else if (element.IsActif.HasValue && !element.IsActif.Value)
                downloadable = false; // document non downloadable

            // The nature chain is tested top to bottom and the first match wins. For example,
            // CourrierJoint and DonneesSaisieSortie both give "Courrier", Mail gives "Email", and
            // unlisted types give "Autre". The download URI uses dossierId exactly as passed in.
            return new DocumentSimpleType()
            {
                id = element.ElementId.ToString(),
                nature = new List<string>() { //JsonElementType { ModeleActe = 1, Invite = 2, DonneesSaisieEntree = 3, DonneesSaisieSortie = 4, PieceJointe = 5, AnnexeActe = 6, Brouillon = 7, Projet = 8, Copie = 9, CopieExcecutoire = 10, CalculImpot = 11, Aae = 12, Acte = 13, HomologationActe = 14, Mail = 15, CourrierJoint = 16, PieceIdentite = 17, MicenCollaboratif = 18, Cli = 19, ExtraitMinuteBrignoles = 20, AvertissementFiscal = 21, Etiquette = 22, CanevasSaisie = 23 }
                    element.ElementType == JsonElementType.CourrierJoint || element.ElementType==JsonElementType.DonneesSaisieSortie ? "Courrier" : 
                    element.ElementType==JsonElementType.Mail ? "Email" :
                    element.ElementType == JsonElementType.Aae ? "AAE" :
                    element.ElementType == JsonElementType.Acte ? "Acte" :
                    element.ElementType == JsonElementType.CalculImpot || element.ElementType==JsonElementType.PieceJointe ? "Pièce" : 
                    element.ElementType == JsonElementType.Invite ? "Avant produit" : 
                    element.ElementType == JsonElementType.DonneesSaisieEntree ? "Sous produit" : 
                    element.ElementType == JsonElementType.PieceJointe ? "Pièce jointe" :
                    "Autre" },
                intitule = filename,
                dateCreation = WSAuthenticHelper.FromAuthenticDt(element.CreationDate),
                fichier = !downloadable ? new List<FichierType>() : new List<FichierType>()
                {
                    new FichierType()
                    {
                        mimeType = MimeTypesMap.GetMimeType(filename),
                        nomFichier = FileHelper.GetSafeFilename(filename),
                        uri = $"/interop/1.0/telecharger/dossier/{dossierId}/document/{element.ElementId}?nature=piece"
                    }
                }
            };
        }    
        /// <summary>
        /// Mappe un acte JsonPieceJointe en DocumentSimpleType
        /// </summary>
        /// <param name="piece"></param>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        private DocumentSimpleType MapElement(JsonPieceJointe piece, string dossierId)
        {
            // When Libelle has no extension, the extension of the stored file name is added:
            // "Titre" with NomFichier "scan.pdf" gives "Titre.pdf". A Libelle that already has an
            // extension is kept as is.
            var filename = piece.Libelle;
            if (string.IsNullOrEmpty(Path.GetExtension(filename)))
                filename += Path.GetExtension(piece.NomFichier);

            // Attachments always get exactly one file entry, with no active or template check.
            return new DocumentSimpleType()
            {
                id = piece.ElementId.ToString(),
                nature = new List<string>() { "Pièce jointe" },
                intitule = filename,
                dateCreation = WSAuthenticHelper.FromAuthenticDt(piece.Date),
                fichier = new List<FichierType>()
                {
                    new FichierType()
                    {
                        mimeType = MimeTypesMap.GetMimeType(filename),
                        nomFichier = FileHelper.GetSafeFilename(filename),
                        uri = $"/interop/1.0/telecharger/dossier/{dossierId}/document/{piece.ElementId}?nature=piece"
                    }
                }
            };
        }

        /// <summary>
        /// Mappe un acte JsonMicenAase en DocumentSimpleType
        /// </summary>
        /// <param name="aae"></param>
        /// <param name="element"></param>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        private DocumentSimpleType MapMicenAase(JsonMicenAase aae, JsonElement element, string dossierId)
        {
            // A linked element that is explicitly inactive hides the whole AAE, and the caller
            // gets null. A missing element does not hide it.
            if (element != null && element.IsActif.HasValue && !element.IsActif.Value)
                return null; // AAE inactive

            // Several deposit types share a label: both certified-copy kinds, both executory
            // kinds, and AtMen with Telecopie. Any other type falls back to its lower-cased enum
            // name with underscores turned into spaces.
            var docnature = aae.DepotType == JsonDepotType.Aae ? "Acte AAE" :
                        aae.DepotType == JsonDepotType.Min ? "Minute" :
                        aae.DepotType == JsonDepotType.CopieSimple ? "Copie simple" :
                        aae.DepotType == JsonDepotType.CopieCert ? "Copie Authentique" :
                        aae.DepotType == JsonDepotType.CopieCertGrossem ? "Copie Authentique" :
                        aae.DepotType == JsonDepotType.CopieExe ? "Copie Executoire" :
                        aae.DepotType == JsonDepotType.CopieExeGrossem ? "Copie Executoire" :
                        aae.DepotType == JsonDepotType.AtMen ? "Mention" :
                        aae.DepotType == JsonDepotType.Telecopie ? "Mention" : aae.DepotType.ToString().ToLower().Replace("_", " ");

            // The default name is the label, then the lower-cased Situation in parentheses, then
            // ".pdf". A linked element's own name and extension replace that default.
            var filename = docnature + " (" + aae.Situation.ToString().ToLower() + ").pdf";
            if (element != null)
                filename = element.Nom + "." + element.FichierExtension;

            filename = filename.Replace(".pdf.pdf", ".pdf").Replace(".doc.doc", ".doc").Replace(".docx.docx", ".docx");

            return new DocumentSimpleType()
            {
                id = aae.ElementId.ToString(),
                nature = new List<string>() { docnature },
                intitule = filename,
                dateCreation = WSAuthenticHelper.FromAuthenticDt(aae.CreationDate),
                fichier = new List<FichierType>()
                {
                    new FichierType()
                    {
                        // The MIME type is always looked up from a ".pdf" name, so it does not
                        // follow the element's real extension. The URI carries both the act id and
                        // the element id, tagged nature=micenaase.
                        mimeType = MimeTypesMap.GetMimeType(docnature+".pdf"),
                        nomFichier = FileHelper.GetSafeFilename(filename),
                        uri = $"/interop/1.0/telecharger/dossier/{dossierId}/acte/{aae.ActeId}/document/{aae.ElementId}?nature=micenaase"
                    }
                }
            };
        }

        /// <summary>
        /// Returns null when the dossier has no notary. Otherwise the notary's Intitule fills both
        /// the name and a single contact name. The method is static because it uses no instance
        /// state.
        /// </summary>
        private static NotaireType MapNotaireFromDossier(JsonDossier result)
        {
            if (result.Notaire == null)
                return null;

            return new NotaireType()
            {
                nom = result.Notaire.Intitule,
                contact = new List<ContactType>()
                {
                    new ContactType() { nom = result.Notaire.Intitule }
                }
            };
        }

        /// <summary>
        /// M and Mme map directly, and every other title falls into MLLE, so the result is never
        /// null.
        /// </summary>
        private EnumCivilite? MapCivilite(JsonTitre civose)
        {
            switch (civose)
            {
                case JsonTitre.M:
                return EnumCivilite.M;
                case JsonTitre.Mme:
                return EnumCivilite.MME;
                default:
                return EnumCivilite.MLLE;
            }
        }
        
        /// <summary>
        /// Reverse direction: M and MME map directly, while MLLE, null and any other value give
        /// Mlle.
        /// </summary>
        private JsonTitre MapCivilite(EnumCivilite? civilite)
        {
            switch(civilite)
            {
                case EnumCivilite.M:
                return JsonTitre.M;
                case EnumCivilite.MME:
                return JsonTitre.Mme;
                default:
                return JsonTitre.Mlle;
            }
        }

        /// <summary>
        /// Attention mapping different
        /// </summary>
        /// <param name="phy"></param>
        /// <returns></returns>
        private PersonnePhysiqueType MapPersonnePhysique(JsonPersonnePhysique phy, JsonRelationMat relation, JsonPersonnePhysique conjoint, List<DocumentSimpleType> edocs)
        {
            // nomUsage repeats Nom, and the main first name becomes entry "1" of the first-name
            // list. A null edocs leaves document null. Commune and country fields are resolved
            // through _cog from names and postal codes.
            var result = new PersonnePhysiqueType()
            {
                id = phy.PersonnePhysiqueId.ToString(),
                dateCreation = WSAuthenticHelper.FromAuthenticDt(phy.CreationDate),
                dateModification = WSAuthenticHelper.FromAuthenticDt(phy.ModificationDate),
                identifiantMetier = phy.PersonnePhysiqueId.ToString(),
                intitule = phy.Titre.ToString() + " " + phy.Nom + " " + phy.Prenom,

                document = edocs,

                etatCivil = new PersonnePhysiqueTypeEtatCivil()
                {
                    nom = phy.Nom,
                    nomUsage = phy.Nom,
                    prenom = new List<PersonnePhysiqueTypeEtatCivilPrenom>() { new PersonnePhysiqueTypeEtatCivilPrenom() { numero = "1", Value = phy.Prenom } },
                    civilite = MapCivilite(phy.Titre),
                    dateNaissance = FromAuthentic(phy.NaissanceDate),
                    codePaysNaissance = _cog.PaysCodeInseeFromName(phy.NaissancePays),
                    codeCommuneNaissanceInsee = _cog.CommuneCodeInsee(phy.NaissanceVille, phy.NaissanceCodePostal), // ATTENTION A UTILISER DEPUIS CODES INSEES
                    libelleCommuneNaissance = _cog.CommuneNomOfficiel(phy.NaissanceVille, phy.NaissanceCodePostal),
                    codeNationalite = _cog.PaysCodeInseeFromName(phy.Nationalite),
                    codeCommuneDecesInsee = _cog.CommuneCodeInsee(phy.DecesVille, phy.DecesCodePostal), // ATTENTION A UTILISER DEPUIS CODES INSEES
                    libelleCommuneDeces = _cog.CommuneNomOfficiel(phy.DecesVille, phy.DecesCodePostal),
                    dateDeces = FromAuthentic(phy.DecesDate)
                },

                situation = new PersonnePhysiqueTypeSituation()
                {
                    profession = phy.Profession,
                },

                situationsMatrimoniales = new PersonnePhysiqueTypeSituationsMatrimoniales()
                {
                    Items = new List<SituationMatrimonialeType>() { MapEtatCivil(phy, relation, conjoint) }
                },

                contact = new List<ContactType>() { MapPersonneContact(phy) }
            };

            // Extra first names come from AutrePrenom, split on spaces with empty pieces dropped,
            // and are appended after the main first name.
            if (!String.IsNullOrEmpty(phy.AutrePrenom))
            {
                var prenoms = phy.AutrePrenom.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < prenoms.Length; i++)
                    result.etatCivil.prenom.Add(new PersonnePhysiqueTypeEtatCivilPrenom() { numero = (i + 1).ToString(), Value = prenoms[i] });
            }

            return result;
        }

        /// <summary>
        /// The shape of the result depends on EtatCivil. Without a marriage record (relation null)
        /// the divorced, married and widowed states keep their dates and places empty and the regime
        /// AUTRE. PACS and single do not use relation.
        /// </summary>
        private SituationMatrimonialeType MapEtatCivil(JsonPersonnePhysique mobile, JsonRelationMat relation, JsonPersonnePhysique conjoint)
        {
            SituationMatrimonialeType result;

            // The states are tested in order. Any EtatCivil other than divorced, married,
            // Vie_Concubinage_Pacs or widowed, null included, ends up as single.
            if (mobile.EtatCivil == JsonEtatCivil.Divorce)
            {
                // The divorce date fills both dateDivorce and debut, and a notary is built only
                // when DivorceNotaire is non-empty. Amiable maps to RegimeAmiable and Conso to
                // Consentement; everything else, including a missing relation, maps to
                // PrononceDivorce.
                result = new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorce()
                {
                    type = EnumSituationMatrimoniale.Divorce,
                    conjoint = MapLienConjoint(mobile, conjoint),
                    dateDivorce = FromAuthentic(relation?.DivorceDate),
                    debut = FromAuthentic(relation?.DivorceDate),
                    lieuDivorce = new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorceLieuDivorce()
                    {
                        notaire = !String.IsNullOrEmpty(relation?.DivorceNotaire) ? new NotaireType()
                        {
                            ville = relation?.DivorceNotaireVille,
                            nom = relation?.DivorceNotaire
                        } : null,
                        detailLieuDivorce = relation?.DivorceNotaireVille,
                        type = relation?.DivorceType == JsonDivorceType.Amiable ? EnumLieuDivorce.RegimeAmiable : 
                            relation?.DivorceType == JsonDivorceType.Conso ? EnumLieuDivorce.Consentement : EnumLieuDivorce.PrononceDivorce
                    }
                };
            }
            else if (mobile.EtatCivil == JsonEtatCivil.Marie)
            {
                // contratMariage and divorceEnCours are tri-state: Inconnu when either the
                // relation or the flag is missing. The regime chain folds the two separation
                // variants and the two participation variants together, and unlisted regimes give
                // AUTRE. fin is the death date when set, otherwise the divorce date.
                result = new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie()
                {
                    type=EnumSituationMatrimoniale.Marie,
                    dateMariage=FromAuthentic(relation?.MariageDate),
                    debut=FromAuthentic(relation?.MariageDate),
                    conjoint=MapLienConjoint(mobile, conjoint),
                    contratMariage= ((relation != null && relation.IsContratMariage.HasValue) ? (relation.IsContratMariage.Value ? EnumOuiNon.Oui:EnumOuiNon.Non) : EnumOuiNon.Inconnu),
                    divorceEnCours= ((relation!=null && relation.IsDivorceEnCours.HasValue)?(relation.IsDivorceEnCours.Value?EnumOuiNon.Oui:EnumOuiNon.Non):EnumOuiNon.Inconnu),
                    localiteMariage = _cog.CommuneNomOfficiel(relation?.MariageVille, relation?.MariageCodePostal),
                    regimeMatrimonial = relation?.RegimeActuel == JsonRegimeType.CommunauteL ? EnumRegimeMatrimonial.LEGAL :
                        relation?.RegimeActuel == JsonRegimeType.Separation ? EnumRegimeMatrimonial.SEPARATIONBIENS :
                        relation?.RegimeActuel == JsonRegimeType.Universel2 ? EnumRegimeMatrimonial.COMMUNAUTEUNIVERSELLE :
                        relation?.RegimeActuel == JsonRegimeType.Participation ? EnumRegimeMatrimonial.PARTICIPATIONAUXACQUETS :
                        relation?.RegimeActuel == JsonRegimeType.Participation1 ? EnumRegimeMatrimonial.PARTICIPATIONAUXACQUETS :
                        relation?.RegimeActuel == JsonRegimeType.Universel ? EnumRegimeMatrimonial.CONVENTIONELUNIVERSELLE :
                        relation?.RegimeActuel == JsonRegimeType.Separation1 ? EnumRegimeMatrimonial.SEPARATIONBIENS :
                        relation?.RegimeActuel == JsonRegimeType.CommunauteM ? EnumRegimeMatrimonial.COMMUNAUTEMEUBLES :
                        relation?.RegimeActuel == JsonRegimeType.Exclusion ? EnumRegimeMatrimonial.EXCLUSIONDOTALE :
                        EnumRegimeMatrimonial.AUTRE,
                    fin = FromAuthentic(relation?.DecesDate != null ? relation.DecesDate : relation?.DivorceDate)
                };

            }
            else if (mobile.EtatCivil == JsonEtatCivil.Vie_Concubinage_Pacs)
            {
                // PACS carries only the partner link; no relation fields are read.
                result = new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialePacs()
                {
                    type=EnumSituationMatrimoniale.Pacs,
                    conjoint=MapLienConjoint(mobile, conjoint)
                };
            }
            else if (mobile.EtatCivil == JsonEtatCivil.Veuf)
            {
                // Widowhood starts at the relation's death date, which is null without a relation.
                result = new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeVeuvage()
                {
                    type=EnumSituationMatrimoniale.Veuvage,
                    conjoint=MapLienConjoint(mobile, conjoint),
                    debut=FromAuthentic(relation?.DecesDate),
                };
            }
            else
            {
                // The single status carries no partner, even when a spouse was loaded.
                result = new SituationMatrimonialeType()
                {
                    type=EnumSituationMatrimoniale.CELIBATAIRE
                };
            }

            return result;
        }

        private LienPersonneType MapLienConjoint(JsonPersonnePhysique mobile, JsonPersonnePhysique conjoint)
        {
            // Without a loaded spouse there is no link, and MapEtatCivil stores that null directly
            // in the conjoint fields.
            if (conjoint == null)
                return null;

            // The label here is "Titre Prenom Nom", whereas MapPartie and MapPersonnePhysique use
            // "Titre Nom Prenom". civilite can safely take .Value because MapCivilite never
            // returns null.
            return new LienPersonneType()
            {
                personnePhysique=new ElementReferenceType()
                {
                    @ref = conjoint.PersonnePhysiqueId.ToString(),
                    intitule = $"{conjoint?.Titre} {conjoint?.Prenom} {conjoint?.Nom}"
                },
                civilite=MapCivilite(conjoint.Titre).Value,
                nom=conjoint?.Nom,
                prenom=new List<LienPersonneTypePrenom>() { new LienPersonneTypePrenom() { numero = "1", Value = conjoint?.Prenom} },
            };
        }

        /// <summary>
        /// Mappe une personne morale (non lié à un mandat)
        /// </summary>
        /// <param name="pmor"></param>
        /// <param name="edocs"></param>
        /// <returns></returns>
        private PersonneMoraleType MapPersonneMorale(JsonPersonneMorale pmor, List<DocumentSimpleType> edocs)
        {
            // The registry address is resolved through _cog from RcsVille and RcsPostalCode. RCS
            // status maps Immatricule and RadieCasDissolutionLiquidation directly and everything
            // else to AutreRadiationJuridique. The head office uses Adresse, or AdressePostale
            // when Adresse is null, and siren takes SiretNumero as stored.
            return new PersonneMoraleType()
            {
                // personne morale
                id = pmor.PersonneMoraleId.ToString(),

                dateModification = WSAuthenticHelper.FromAuthenticDt(pmor.ModificationDate),

                intitule = pmor.DenominationSociale,

                identifiantMetier = pmor.PersonneMoraleId.ToString(),

                identite = new IdentitePersonneMoraleType()
                {
                    raisonSociale = pmor.DenominationSociale,

                    sigle = pmor.Sigle,

                    RCS = new IdentitePersonneMoraleTypeRCS()
                    {
                        adresseGreffe = new AdresseType()
                        {
                            localite = (_cog.CommuneNomOfficiel(pmor.RcsVille, pmor.RcsPostalCode)),
                            codeCommunePostal = pmor.RcsPostalCode,
                            codeCommuneInsee = (_cog.CommuneCodeInsee(pmor.RcsVille, pmor.RcsPostalCode))
                        },

                        situationRCS = pmor.RcsSituation==JsonSituationRcs.Immatricule?EnumSituationRCS.Immatricule : pmor.RcsSituation==JsonSituationRcs.RadieCasDissolutionLiquidation?EnumSituationRCS.RadieCasDissolutionLiquidation : EnumSituationRCS.AutreRadiationJuridique
                    },

                    categorieJuridique = pmor.CapitalForme.ToString(),

                    capital = pmor.CapitalSocial.ToString(),

                    siren = pmor.SiretNumero,

                    siegeSocial = MapAdresse(pmor.Adresse==null ? pmor.AdressePostale : pmor.Adresse),

                    codeAPE = pmor.ApeCode
                },

                idPartenaire=pmor.PartenairesId,

                statuts = new PersonneMoraleTypeStatuts()
                {
                    dateDepot = FromAuthentic(pmor.DepotStatutsDate),
                    lieuDepot = pmor.DepotStatutsLieu,
                },

                contact = new List<ContactType>() { MapPersonneContact(pmor) },

                document = edocs
            };
        }

        /// <summary>
        /// Adresse must be non-null because MapAdresse dereferences it. Each channel is added only
        /// when non-empty, with spaces stripped from numbers, so "01 00 00 00 00" becomes
        /// "0100000000". The type labels PERSO, PRO, FIXE, MOBILE, MOBILEPRO and FAX are the keys
        /// the write-side MapPersonnePhysique looks up; FAX is not read back there.
        /// </summary>
        private ContactType MapPersonneContact(JsonPersonnePhysique mobile)
        {
            var ctp = new ContactType()
            {
                nom = mobile.Nom,
                prenom = mobile.Prenom,
                civilite = MapCivilite(mobile.Titre),

                adresse = new List<AdresseType>() { MapAdresse(mobile.Adresse) },

                // Emails
                email = new List<ContactTypeEmail>(),
                telephone = new List<ContactTypeTelephone>()
            };

            if (!String.IsNullOrEmpty(mobile.Adresse?.Mail))
                ctp.email.Add(new ContactTypeEmail() { type = "PERSO", Value = mobile.Adresse.Mail });

            if (!String.IsNullOrEmpty(mobile.AdresseMailPro))
                ctp.email.Add(new ContactTypeEmail() { type = "PRO", Value = mobile.AdresseMailPro });

            if (!String.IsNullOrEmpty(mobile.Adresse?.TelephoneFixe))
                ctp.telephone.Add(new ContactTypeTelephone() { type = "FIXE", Value = mobile.Adresse?.TelephoneFixe?.Replace(" ","") });

            if (!String.IsNullOrEmpty(mobile.Adresse?.TelephonePortable))
                ctp.telephone.Add(new ContactTypeTelephone() { type = "MOBILE", Value = mobile.Adresse?.TelephonePortable?.Replace(" ", "") });

            if (!String.IsNullOrEmpty(mobile.Adresse?.TelephonePortable2))
                ctp.telephone.Add(new ContactTypeTelephone() { type = "MOBILEPRO", Value = mobile.Adresse?.TelephonePortable2?.Replace(" ", "") });

            if (!String.IsNullOrEmpty(mobile.Adresse?.TelephoneFixe2))
                ctp.telephone.Add(new ContactTypeTelephone() { type = "PRO", Value = mobile.Adresse?.TelephoneFixe2?.Replace(" ", "") });

            if (!String.IsNullOrEmpty(mobile.Adresse?.Fax))
                ctp.telephone.Add(new ContactTypeTelephone() { type = "FAX", Value = mobile.Adresse.Fax?.Replace(" ", "") });

            return ctp;
        }

        /// <summary>
        /// Legal-person variant with the same channel rules. The company name becomes the contact
        /// name, and there is no professional email.
        /// </summary>
        private ContactType MapPersonneContact(JsonPersonneMorale mobile)
        {
            var ctp = new ContactType()
            {
                nom = mobile.DenominationSociale,

                adresse = new List<AdresseType>() { MapAdresse(mobile.Adresse) },

                // Emails
                email = new List<ContactTypeEmail>(),
                telephone = new List<ContactTypeTelephone>()
            };

            if (!String.IsNullOrEmpty(mobile.Adresse?.Mail))
                ctp.email.Add(new ContactTypeEmail() { type = "PERSO", Value = mobile.Adresse.Mail });

            if (!String.IsNullOrEmpty(mobile.Adresse?.TelephoneFixe))
                ctp.telephone.Add(new ContactTypeTelephone() { type = "FIXE", Value = mobile.Adresse?.TelephoneFixe?.Replace(" ", "") });

            if (!String.IsNullOrEmpty(mobile.Adresse?.TelephonePortable))
                ctp.telephone.Add(new ContactTypeTelephone() { type = "MOBILE", Value = mobile.Adresse?.TelephonePortable?.Replace(" ", "") });

            if (!String.IsNullOrEmpty(mobile.Adresse?.TelephonePortable2))
                ctp.telephone.Add(new ContactTypeTelephone() { type = "MOBILEPRO", Value = mobile.Adresse?.TelephonePortable2?.Replace(" ", "") });

            if (!String.IsNullOrEmpty(mobile.Adresse?.TelephoneFixe2))
                ctp.telephone.Add(new ContactTypeTelephone() { type = "PRO", Value = mobile.Adresse?.TelephoneFixe2?.Replace(" ", "") });

            if (!String.IsNullOrEmpty(mobile.Adresse?.Fax))
                ctp.telephone.Add(new ContactTypeTelephone() { type = "FAX", Value = mobile.Adresse.Fax?.Replace(" ", "") });

            return ctp;
        }
        
        /// <summary>
        /// Mappe une adresse de donnée mobile à C24
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private AdresseType MapAdresse(JsonAdresse result)
        {
            // Requires a non-null address. When the INSEE code is present, it becomes the commune
            // code as a string and also drives the locality lookup. A street block exists only
            // when NomVoie is set, with Bis, Ater, Quater and Quinquater mapped and the rest
            // giving AUTRE. Items and ItemsElementName are parallel arrays (country name, then its
            // code) and must stay in the same order.
            return new AdresseType() {
                codeCommunePostal = result.CodePostal, 
                localite = (_cog.CommuneNomOfficiel(result.Ville, result.InseeCode.HasValue? result.InseeCode.Value.ToString():null)),
                codeCommuneInsee = (result.InseeCode.HasValue? result.InseeCode.Value.ToString () :null ), 
                type ="DOMICILE", 
                Item = result.NomVoie != null ? new AdresseTypeVoie()
                {
                    voie = result.NomVoie,
                    numero = result.NumeroVoie,
                    typeVoie = result.TypeVoieLong,
                    extensionNumero = result.ExtensionNumeroVoie==JsonExtensionNumeroVoie.Bis? EnumComplementNumeroVoie.BIS :
                        result.ExtensionNumeroVoie==JsonExtensionNumeroVoie.Ater ? EnumComplementNumeroVoie.TER :
                        result.ExtensionNumeroVoie==JsonExtensionNumeroVoie.Quater ? EnumComplementNumeroVoie.QUATER :
                        result.ExtensionNumeroVoie==JsonExtensionNumeroVoie.Quinquater ? EnumComplementNumeroVoie.QUINQUATER :
                        EnumComplementNumeroVoie.AUTRE,
                }
                :null, 
                Items = new string[] { result.PaysLibelle, _cog.PaysCodeInseeFromName(result.PaysLibelle) }, 
                ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.nom, ItemsChoiceType.codePays }, 
                complementAdresse1 = result.LigneAdresse1, 
                complementAdresse2 = result.LigneAdresse2 
            };
        }

        /// <summary>
        /// Remplit les données imports + export d'une personne physique à partir de notre objet C24
        /// </summary>
        /// <param name="result"></param>
        /// <param name="pphy"></param>
        /// <returns></returns>
        private async Task MapPersonnePhysique(PersonnePhysiqueType result, JsonPersonnePhysique pphy)
        {
            // Only fields present in the DTO overwrite the target, so a partly filled DTO leaves
            // the other values untouched. Dates go back out as "yyyy-MM-dd" through ToAuthentic,
            // and commune codes are turned back into a city name and postal code by _cog.
            if (result.etatCivil != null)
            {
                if (!string.IsNullOrEmpty(result.etatCivil.nom)) pphy.Nom = result.etatCivil.nom;
                // The first first-name becomes Prenom, and the rest are joined with spaces into
                // AutrePrenom. For example, ["Jean","Paul","Marie"] gives "Jean" and "Paul Marie",
                // the inverse of the split done on reading.
                if (result.etatCivil.prenom != null && result.etatCivil.prenom.Any())
                {
                    pphy.Prenom = result.etatCivil.prenom.First().Value;
                    if (result.etatCivil.prenom.Count > 1) pphy.AutrePrenom = String.Join(" ", result.etatCivil.prenom.Skip(1).Select(p => p.Value));
                }
                if (result.etatCivil.civilite != null) pphy.Titre = MapCivilite(result.etatCivil.civilite);
                if (result.etatCivil.dateDeces != null) pphy.DecesDate = ToAuthentic(result.etatCivil.dateDeces);
                if (result.etatCivil.codeCommuneDecesInsee != null)
                {
                    // A code that _cog does not know yields a null city name, and that null is
                    // still written.
                    pphy.DecesVille = _cog.CommuneFromCode(result.etatCivil.codeCommuneDecesInsee)?.NomComplet;
                    pphy.DecesCodePostal = _cog.CodePostalFromCodeInsee(result.etatCivil.codeCommuneDecesInsee);
                }
                if (result.etatCivil.dateNaissance != null) pphy.NaissanceDate = ToAuthentic(result.etatCivil.dateNaissance);
                if (result.etatCivil.codePaysNaissance != null) pphy.NaissancePays = _cog.PaysFromCodeInsee(result.etatCivil.codePaysNaissance);
                if (result.etatCivil.codeCommuneNaissanceInsee != null)
                {
                    pphy.NaissanceVille = _cog.CommuneFromCode(result.etatCivil.codeCommuneNaissanceInsee)?.NomComplet;
                    pphy.NaissanceCodePostal = _cog.CodePostalFromCodeInsee(result.etatCivil.codeCommuneNaissanceInsee);
                }
            }

            // An address object is created when missing, so the contact fields below always have a
            // target.
            if (pphy.Adresse == null) pphy.Adresse = new JsonAdresse();
            if(result.contact!=null && result.contact.Any())
            {
                var contact = result.contact.First();
                // Only the first contact and its first address are used. Street fields are copied
                // only when the address item is an AdresseTypeVoie.
                var adresse = contact.adresse.FirstOrDefault();
                var voie = adresse?.Item as AdresseTypeVoie;
                var lieuDit = adresse?.Item as String;
                if (adresse != null)
                {
                    if (voie?.voie != null) pphy.Adresse.NomVoie = voie?.voie;
                    if (adresse.complementAdresse1 != null) pphy.Adresse.LigneAdresse1 = adresse.complementAdresse1;
                    if (adresse.complementAdresse2 != null) pphy.Adresse.LigneAdresse2 = adresse.complementAdresse2;
                    if (voie?.numero != null) pphy.Adresse.NumeroVoie = voie?.numero;
                    // The city name is taken from localite, but only when an INSEE commune code is
                    // present.
                    if (adresse?.codeCommuneInsee != null) pphy.Adresse.Ville = adresse?.localite;
                    if (adresse?.codeCommunePostal != null) pphy.Adresse.CodePostal = adresse?.codeCommunePostal;
                    // Reverse of MapAdresse's extension mapping: BIS, TER, QUATER and QUINQUATER
                    // map back, and anything else gives Null.
                    if (voie?.extensionNumero != null) pphy.Adresse.ExtensionNumeroVoie = voie == null ? JsonExtensionNumeroVoie.Null : voie.extensionNumero == EnumComplementNumeroVoie.BIS ? JsonExtensionNumeroVoie.Bis : voie.extensionNumero == EnumComplementNumeroVoie.QUINQUATER ? JsonExtensionNumeroVoie.Quinquater : voie.extensionNumero == EnumComplementNumeroVoie.QUATER ? JsonExtensionNumeroVoie.Quater : voie.extensionNumero == EnumComplementNumeroVoie.TER ? JsonExtensionNumeroVoie.Ater : JsonExtensionNumeroVoie.Null;
                    if (voie?.typeVoie != null) pphy.Adresse.TypeVoieLong = voie?.typeVoie;
                }

                // For each channel, the first contact entry with the matching type wins; when none
                // exists, the current value is kept. "PRO" is looked up in both the email list and
                // the phone list.
                pphy.Adresse.Mail = contact.email.FirstOrDefault(k=>k.type=="PERSO")?.Value ?? pphy.Adresse.Mail;
                pphy.Adresse.TelephoneFixe = contact.telephone.FirstOrDefault(k => k.type == "FIXE")?.Value ?? pphy.Adresse.TelephoneFixe;
                pphy.Adresse.TelephonePortable = contact.telephone.FirstOrDefault(k => k.type == "MOBILE")?.Value ?? pphy.Adresse.TelephonePortable;
                pphy.AdresseMailPro = contact.email.FirstOrDefault(k => k.type == "PRO")?.Value ?? pphy.AdresseMailPro;
                pphy.Adresse.TelephoneFixe2 = contact.telephone.FirstOrDefault(k => k.type == "PRO")?.Value ?? pphy.Adresse.TelephoneFixe2;
                pphy.Adresse.TelephonePortable2 = contact.telephone.FirstOrDefault(k => k.type == "MOBILEPRO")?.Value ?? pphy.Adresse.TelephonePortable2;
            }
        }

        public async Task<DossierType> LireDossierAssociations(string id)
        {
            // Header-level read: the dossier with its buildings and parties only, without
            // documents, acts or finance.
            return await LireDossier(id, false, false, false);
        }

        public async Task<DossierType> LireDossier(string id, bool avecAnnexes, bool avecActes, bool avecFinance)
        {
            if (_service == null)
                throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");

            // DosId splits the composite id. Its Key is used as the dossier id and its Value as
            // the sub-dossier number in every call below.
            var ids = _service.DosId(id);
            var dossierLra = await _service.Dossier(ids.Key);

            // The dossier type comes from the label prefix, checked in order: "VEFA", then "VTE",
            // then "PRET", else AUT. document and documentActe start empty so the later AddRange
            // calls have a target.
            var dossier = new DossierType() {
                id = dossierLra.DossierId.ToString(),
                identifiantMetier = dossierLra.Numero.ToString(),
                type = new List<EnumTypeDossier>() { dossierLra.Libelle.StartsWith("VEFA") ? EnumTypeDossier.VEFA : dossierLra.Libelle.StartsWith("VTE") ? EnumTypeDossier.VEN : dossierLra.Libelle.StartsWith("PRET") ? EnumTypeDossier.PTH : EnumTypeDossier.AUT },
                intitule = dossierLra.Libelle,

                dateCreation = WSAuthenticHelper.FromAuthenticDt(dossierLra.OuvertureDate),
                dateModification = WSAuthenticHelper.FromAuthenticDt(dossierLra.DernierAccesDate),
                document = new List<DocumentSimpleType>(),
                documentActe = new List<DocumentActeType>(),

                donneeComplementaire = new List<DonneeComplementaireType>(){
                    new DonneeComplementaireType(){ nom="NOTAIRE", Value=dossierLra.Notaire?.Initiale},
                    new DonneeComplementaireType(){ nom="CLERC", Value=dossierLra.Clerc?.Initiale},
                    new DonneeComplementaireType(){ nom="SECRETAIRE", Value=dossierLra.Secretaire?.Initiale},
                    new DonneeComplementaireType(){ nom="ETAT", Value=dossierLra.Situation.ToString()},
                    new DonneeComplementaireType(){ nom="NATURE", Value=dossierLra.Libelle.Split(new char[] {' '}).FirstOrDefault() },
                }
            };

            // A failure while reading buildings is only logged as a warning. biens then stays
            // unset, and the rest of the dossier is still returned.
            try
            {
                var immeubles = await _service.SousDossierImmeubles(ids.Key, ids.Value);
                dossier.biens = immeubles.Select((imm)=> MapImmeuble(imm, dossierLra)).ToList();
            }
            catch (Exception exc)
            {
                LogMgr.LogWarning(exc, "Erreur à la lecture des biens pour le dossier courant");
            }

            try
            {
                var intervenants = await _service.SousDossierIntervenants(ids.Key, ids.Value);
                // Intervenants without a Contact become parties for their main person, and every
                // intervenant with a spouse adds a second party for that spouse. Union drops
                // duplicates under default equality.
                var comparants = intervenants.Where((p) => p.Contact == null).Select((p) => MapPartie(p, dossierLra, false)).Union(
                    intervenants.Where((p) => p.PersonnePhysiqueConjoint != null).Select((p)=> MapPartie(p, dossierLra, true)))
                    .ToList();
                dossier.parties = comparants;
            }
            catch (Exception exc)
            {
                LogMgr.LogWarning(exc, "Erreur à la lecture des parties pour le dossier courant");
            }

            // The element list is fetched once, and the document and act branches both use it.
            if (avecAnnexes || avecActes)
            {
                var docs = await _service.ElementsOfFolder(ids.Key, ids.Value);
                // Elements whose IsActif is false are dropped, with null counting as active.
                // Duplicates sharing an ElementId keep only their first occurrence.
                docs = docs.Where(i => !i.IsActif.HasValue || i.IsActif.Value).GroupBy(d => d.ElementId).Select(d => d.FirstOrDefault()); // supprimer les documents inactifs de l'affichage
                docs = docs.Where(d => d.FichierType != JsonFichierTypeElement.DocCarte && d.FichierType != JsonFichierTypeElement.Modele);// les maj de la structure annexe
                // Elements with no sub-dossier number, or number 0, belong to the whole dossier
                // and are kept. For id "4711!2", elements numbered 2 are also kept, while those
                // numbered 3 are dropped.
                docs = docs.Where(d => !d.SousDossierNumero.HasValue || d.SousDossierNumero.Value == 0 || d.SousDossierNumero.Value == ids.Value);// uniquement les annexes du sous dossier voulu

                if (avecAnnexes)
                {
                    // Acts are excluded from the annexes even though they passed the filters
                    // above.
                    dossier.document.AddRange(docs
                        .Where(a => a.ElementType != JsonElementType.Acte) // pas les acte dans les annexes
                        .Select(d => MapElement(d, id)));
                }

                if (avecActes)
                {
                    // If the acts endpoint fails, the acts are rebuilt from the filtered elements
                    // of type Acte through MapElementActe, which has no act date.
                    try
                    {
                    var actes = await _service.Actes(ids.Key, ids.Value);
                    dossier.documentActe.AddRange(actes.Select((a) => MapActe(a, dossierLra)));
                    }
                    catch (Exception exc)
                    {
                        LogMgr.LogError(exc, "Impossible de charger les actes du dossier {id}. Un chargement alternatif mais incomplet va être fait par les élements", id);
                        dossier.documentActe.AddRange(docs.Where(a => a.ElementType == JsonElementType.Acte) // uniquement les actes
                            .Select(d => MapElementActe(d, dossierLra)));                        
                    }
                }
            }

            return dossier;
        }

        public async Task<FicheType> LirePersonne(string id, bool avecDocuments = false)
        {
            if (_service == null)
                throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");

            JsonPersonnePhysique pphy = null;
            // The id is tried first as a natural person. A failure is logged, and the legal-person
            // lookup runs next. A non-numeric id makes both conversions throw inside their try
            // blocks, so the result is null.
            try {
                pphy = await _service.PersonnePhysique(Convert.ToInt32(id));
            }
            catch (Exception exc)
            {
                LogMgr.LogWarning(exc, "pphy failed, try with pmor");
            }

            // On arrive dans le cas d'une personne physique
            if (pphy != null)
            {
                JsonRelationMat relation = null;
                JsonPersonnePhysique conj = null;
                // A missing or failing marriage record is tolerated: relation stays null, and
                // MapEtatCivil builds the matrimonial state without dates.
                try
                {
                    if (pphy.RelationMatId.HasValue && pphy.RelationMatId.Value>0)
                        relation = await _service.RelationMatrimoniale(pphy.RelationMatId.Value.ToString());
                }
                catch (Exception exc)
                {
                    LogMgr.LogWarning(exc, "Personne physique {0} trouvée, mais echec relation matrimoniale {1}", id,pphy.RelationMatId);
                }
                try {
                    // The latest spouse is preferred over the current-spouse id, and ids of 0 or
                    // less mean none.
                    if (pphy.DernierConjointId.HasValue && pphy.DernierConjointId.Value > 0)
                        conj = await _service.PersonnePhysique((int)pphy.DernierConjointId.Value);
                    else if (pphy.ConjointId.HasValue && pphy.ConjointId.Value>0)
                        conj = await _service.PersonnePhysique((int)pphy.ConjointId.Value);
                }
                catch (Exception exc)
                {
                    LogMgr.LogWarning(exc, "Personne physique {0} trouvée, mais echec Conjoint {1} ou DernierConjoint {2}", id, pphy.ConjointId, pphy.DernierConjointId);
                }
                // Documents are not loaded here, so the person is mapped with a null document
                // list.
                return MapPersonnePhysique(pphy, relation, conj, null);
            }

            JsonPersonneMorale pmor = null;
            try
            {
                pmor = await _service.PersonneMorale(Convert.ToInt32(id));
            }
            catch (Exception exc)
            {
                LogMgr.LogError(exc, "pphy and pmor failed");
            }

            // Null when neither lookup produced a person.
            if (pmor == null)
                return null;

            return MapPersonneMorale(pmor, null);
        }


        public async Task<ImmeubleType> LireBien(string id, bool avecDocuments = false)
        {
            if (_service == null)
                throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");

            // Convert.ToInt32 throws FormatException for non-numeric ids, and a null building from
            // the server gives a null result.
            var result = await _service.Immeuble(Convert.ToInt32(id));
            if (result == null)
                return null;

            return MapImmeuble(result);
        }

        public Task<string> CreerDossier(DossierType dto)
        {
            throw new NotImplementedException();
        }

        public Task<string> CreerPersonne(PersonneMoraleType dto)
        {
            throw new NotImplementedException();
        }

        public async Task<string> CreerPersonne(PersonnePhysiqueType dto)
        {
            if (_service == null)
                throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");

            // A fresh JSON person is filled from the DTO and sent for creation. The returned
            // record provides the new id, or null when the server returns nothing.
            JsonPersonnePhysique result = new JsonPersonnePhysique();

            await MapPersonnePhysique(dto, result);

            result = await _service.CreatePersonnePhysique(result);

            return result?.PersonnePhysiqueId.ToString();
        }

        public Task<string> CreerImmeuble(ImmeubleType dto)
        {
            throw new NotImplementedException();
        }

        public async Task<DocumentActeType> LireDossierActe(string iddossier, string idacte)
        {
            if (_service == null)
                throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");

            // Only the dossier part of the composite id is used, to check that the dossier exists
            // and to supply the notary and URI parts of the mapped act.
            var ids = _service.DosId(iddossier);

            var dossier = await _service.Dossier(ids.Key);
            if (dossier == null)
            {
                LogMgr.LogError("Dossier non trouvé "+iddossier);
                return null;
            }

            // The act id is converted with Convert.ToInt32, so a non-numeric value throws here.
            var result = await _service.Acte(Convert.ToInt32(idacte));
            if (result == null)
            {
                LogMgr.LogError("Acte non trouvé " + idacte);
            }
            return MapActe(result, dossier);
        }

        public async Task<DocumentSimpleType> LireDossierActeAnnexe(string iddossier, string idacte, string idannexe)
        {
            // The act id is not needed, because annexes are elements fetched by their own id.
            return await LireDossierDocument(iddossier, idannexe);
        }

        public async Task<DocumentSimpleType> LireDossierDocument(string iddossier, string idannexe, string nature = null)
        {
            if (_service == null)
                throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");

            // Elements are fetched by numeric id alone, and the first argument only feeds the
            // download URI built by MapElement. The person and building variants below reuse this
            // path.
            var result = await _service.Element(Convert.ToInt32(idannexe));
            if (result == null)
                return null;

            return MapElement(result, iddossier);
        }

        public async Task<DocumentSimpleType> LirePersonneDocument(string idpersonne, string idannexe)
        {
            return await LireDossierDocument(idpersonne, idannexe);
        }

        public async Task<DocumentSimpleType> LireBienDocument(string idbien, string idannexe)
        {
            return await LireDossierDocument(idbien, idannexe);
        }

        public async Task<Stream> TelechargerDossierActe(string iddossier, string idacte, TelechargerActeOption option = TelechargerActeOption.Auto)
        {
            // Only Auto and Projet are accepted; any other option throws before the session is
            // even checked.
            if (option != TelechargerActeOption.Auto && option != TelechargerActeOption.Projet)
                throw new NotImplementedException("Seule l'obtention du projet est supporté (et le mode automatique)");

            if (_service == null)
                throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");

            Stream downloaded = null;
            // First attempt: the act's Word content, fetched by act id. A failure is logged, and
            // the act record is then loaded to find alternative element ids.
            try {
                var contentBinary = await _service.DownloadActe(idacte);
                downloaded = new MemoryStream(contentBinary);
            }
            catch (Exception exc)
            {
                LogMgr.LogError(exc, "Erreur au chargement de l'acte word par son id " + idacte+", une nouvelle tentative va être tentée par son elementId");
            }

            if (downloaded!=null) return downloaded;

            // The act is fetched with int.Parse, so a non-numeric id throws at this point.
            var acte = await _service.Acte(int.Parse(idacte));
            // Second attempt: the element attached to the act, when it has one.
            if (acte.ElementId.HasValue)
            {
                try
                {
                    var contentBinary = await _service.DownloadElement((int)acte.ElementId.Value);
                    downloaded = new MemoryStream(contentBinary);
                }
                catch (Exception exc)
                {
                    LogMgr.LogError(exc, "Erreur au chargement de l'acte par son element id " + acte.ElementId.ToString());
                }
            }

            if (downloaded != null) return downloaded;

            // Third attempt: the RepriseElementId string. It is parsed inside the try, so a
            // non-numeric value is logged just like a download failure.
            if (!String.IsNullOrEmpty(acte.RepriseElementId))
            {
                try
                {
                    var contentBinary = await _service.DownloadElement(int.Parse(acte.RepriseElementId));
                    downloaded = new MemoryStream(contentBinary);
                }
                catch (Exception exc)
                {
                    LogMgr.LogError(exc, "Erreur au chargement de l'acte par son RepriseElementId id " + acte.RepriseElementId);
                }
            }

            if (downloaded != null) return downloaded;

            // All three attempts failed or had no id to try, which is reported as a
            // NullReferenceException carrying an explanatory message.
            throw new NullReferenceException("Impossible de télécharger l'acte malgrès des tests via acte/word et element/content, le fichier n'existe probablement pas sur le serveur");
        }

        public async Task<Stream> TelechargerDossierActeDocument(string iddossier, string idacte, string idannexe)
        {
            // The dossier and act ids are not needed, because InternalDownload fetches the element
            // by its own id.
            return await InternalDownload(idannexe);
        }
        
        public async Task<Stream> TelechargerDossierDocument(string iddossier, string idannexe, string nature = null)
        {
            return await InternalDownload(idannexe);
        }

        public async Task<Stream> TelechargerPersonneDocument(string idpersonne, string idannexe)
        {
            return await InternalDownload(idannexe);
        }

        public async Task<Stream> TelechargerBienDocument(string idbien, string idannexe)
        {
            return await InternalDownload(idannexe);
        }

        private async Task<Stream> InternalDownload(string idannexe)
        {
            if (_service == null)
                throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");

            // Int32.Parse throws for non-numeric ids. The element is looked up first, both to
            // return null for an unknown id and to know its type if the download fails.
            var id = Int32.Parse(idannexe);
            var element = await _service.Element(id);
            if (element == null)
                return null;

            try
            {
                var contentBinary = await _service.DownloadElement(id);
                return new MemoryStream(contentBinary);
            }
            catch (Exception exc)
            {
                // Only AAE elements get a second chance: the dossier's AAE list is searched for
                // the entry with this element id, which is then downloaded through the dedicated
                // endpoint. First throws InvalidOperationException when no entry matches.
                if (element.ElementType == JsonElementType.Aae)
                {
                    LogMgr.LogError(exc, "Chargement d'un micenaae par element a échoué. Nouvelle tentative par le endpoint dédié.");

                    var aaes = await _service.MicenOfFolder((int)element.DossierId.Value, (int)element.SousDossierNumero.Value);
                    var micen = aaes.First(a => a.ElementId == id);

                    var contentBinary = await _service.DownloadAae(micen.DepotType, micen.MicenAaseId.Value.ToString());
                    return new MemoryStream(contentBinary);
                }

                // Any other failure is rethrown as is, keeping the original stack trace.
                throw;
            }
        }

        public Task<string> ChargerDossierActeDocument(string iddossier, string idacte, FichierType metadata, Stream file)
        {
            throw new NotImplementedException();
        }

        public Task<string> ChargerDossierActe(string iddossier, DocumentActeType acte, Stream file)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Charge un document en pièce jointe d'un sous-dossier
        /// </summary>
        /// <param name="iddossier"></param>
        /// <param name="metadata"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public async Task<string> ChargerDossierDocument(string iddossier, FichierType metadata, Stream file)
        {
            if (_service == null)
                throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");

            var ids = _service.DosId(iddossier);

            // The upload needs a length, so a non-seekable stream is first buffered into memory to
            // make Length available.
            file = await SubstituteStream(file);

            // A null response throws UploadFailedException. Otherwise the element id is returned
            // as a string, or null when the response has no ElementId.
            var success = await _service.UploadPieceJointe(metadata.nomFichier, file, ids.Key, ids.Value, null, file.CanSeek ? file.Length : 0);
            if (success == null)
                throw new UploadFailedException();

            return success.ElementId?.ToString();
        }

        public async Task<string> ChargerPersonneDocument(string iddossier, FichierType metadata, Stream file)
        {
            // Unlike ChargerDossierDocument, there is no session check and no buffering. A
            // non-seekable stream is sent with length 0, and iddossier is read as the person's
            // numeric id.
            var success = await _service.UploadPieceJointeClient(metadata.nomFichier, file, Convert.ToInt32(iddossier), null, file.CanSeek ? file.Length : 0);
            if (success == null)
                throw new UploadFailedException();

            return success.ElementId?.ToString();
        }

        public async Task<string> ChargerBienDocument(string iddossier, FichierType metadata, Stream file)
        {
            // Same as the person variant, except that iddossier is read as the building's numeric
            // id.
            var success = await _service.UploadPieceJointeImmeuble(metadata.nomFichier, file, Convert.ToInt32(iddossier), null, file.CanSeek ? file.Length : 0);
            if (success == null)
                throw new UploadFailedException();
            return success.ElementId?.ToString();
        }

        private async static Task<Stream> SubstituteStream(Stream file)
        {
            // Seekable streams are returned unchanged. Otherwise the content is copied into a
            // MemoryStream, the caller's stream is disposed, and the copy is rewound to position 0
            // so the upload reads it from the start.
            if (!file.CanSeek)
            {
                MemoryStream str = new MemoryStream();

                await file.CopyToAsync(str);
                file.Dispose();
                file = str;
                file.Position = 0;
            }

            return file;
        }

        private static string GetMd5Hash(Stream stream)
        {
            // Hashes from the current position to the end and returns lowercase hex with two
            // characters per byte, which is 32 characters for MD5. The stream must be seekable
            // because it is rewound to 0 afterwards.
            StringBuilder sb = new StringBuilder();
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(stream);
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
            }
            stream.Position = 0;
            return sb.ToString();
        }

        public Task<string> RemplacerDossierDocument(string dossierid, string documentid, FichierType metadata, Stream file)
        {
            throw new NotImplementedException();
        }

        public Task<string> LierPersonneAuDossier(string dossierid, string personneid, PartieType partieDto)
        {
            throw new NotImplementedException();
        }

        public Task<string> LierPersonneAuDossier(string dossierid, string personneid, IntervenantType partieDto)
        {
            throw new NotImplementedException();
        }

        public Task<string> DelierPersonneAuDossier(string dossierid, string personneid, EnumTypePartie? type=null)
        {
            throw new NotImplementedException();
        }

        public Task<string> DelierPersonneAuDossier(string dossierid, string personneid, EnumRoleIntervenant? role = null)
        {
            throw new NotImplementedException();
        }

        public Task<string> LierImmeubleAuDossier(string dossierid, string immeubleid)
        {
            throw new NotImplementedException();
        }

        public Task<string> DelierImmeubleAuDossier(string dossierid, string immeubleid)
        {
            throw new NotImplementedException();
        }

        public async Task<string> ResumeObjet(GrantTarget target, string targetObjectId)
        {
            // DOSSIER gives "Numero - Libelle", for example "1234 - VTE X". IMMEUBLE gives the
            // building name, and PERSONNE gives the natural person's name, or the company name
            // when no natural person is found. Any other target gives an empty string, and no
            // session check is made.
            if (target == GrantTarget.DOSSIER) // dossier
            {
                var objId = _service.DosId(targetObjectId);
                var dossier = await _service.Dossier(objId.Key);
                return dossier.Numero.ToString() + " - " + dossier.Libelle;
            }
            else if (target == GrantTarget.IMMEUBLE) // Immeuble
            {
                var immo = await _service.Immeuble(Convert.ToInt32(targetObjectId));
                return immo.Nom;
            }
            else if (target == GrantTarget.PERSONNE) // personne
            {
                var pers = await _service.PersonnePhysique(Convert.ToInt32(targetObjectId));
                if (pers != null)
                    return pers.Nom;
                var pmor = await _service.PersonneMorale(Convert.ToInt32(targetObjectId));
                return pmor.DenominationSociale;
            }
            return String.Empty;
        }

        /// <summary>
        /// Attention aux invalid 01-01-0001 07:00
        /// </summary>
        /// <param name="tick"></param>
        /// <returns></returns>
        private DateAvecPrecisionType FromAuthentic(string tick)
        {
            // Only exact "yyyy-MM-dd" strings parse, using the invariant culture; anything else
            // throws FormatException. The precision is always day-month-year.
            if (tick == null) return null;
            return new DateAvecPrecisionType() { precision = EnumPrecisionDate.JJMMAAAA, Value = DateTime.ParseExact(tick, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) };
        }

        private String ToAuthentic(DateAvecPrecisionType tick)
        {
            // Inverse of FromAuthentic: only the date part is written, as "yyyy-MM-dd", and any
            // time of day is dropped.
            if (tick == null)
                return null;
            return tick.Value.ToString("yyyy-MM-dd");
        }

        public async Task<ListePaginee<FicheType>> ChercherPersonnesCti(string number, RequetePaginee pagination)
        {
            if (_service == null)
                throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");

            // The international prefix is rewritten to the national form, so "+33100000000"
            // becomes "0100000000", and both forms are searched.
            var nationalNumber = number.Replace("+33", "0");

            var personnes = await _service.PersonnePhyRechercheParNumero(number);
            var personnesNational = await _service.PersonnePhyRechercheParNumero(nationalNumber);

            // Union merges both result lists and drops duplicates under default equality before
            // paging.
            personnes = personnes.Union(personnesNational).ToList();

            if (personnes == null)
                return null;

            return new ListePaginee<FicheType>(personnes.Skip((pagination.NumeroPage - 1) * pagination.TaillePage).Take(pagination.TaillePage).Select((p) =>
            {
                var ft = new FicheType
                {
                    id = p.PersonnePhysiqueId.ToString(),
                    intitule = p.Titre.ToString() + " " + p.Prenom + " " + p.Nom,
                    identifiantMetier = p.PersonnePhysiqueId.ToString(),
                    dateCreation = WSAuthenticHelper.FromAuthenticDt(p.CreationDate),
                    dateModification = WSAuthenticHelper.FromAuthenticDt(p.ModificationDate),
                    commentaires = new List<FicheTypeCommentaires>() {
                        new FicheTypeCommentaires() {
                // Same age computation as ChercherPersonnes. Here Adresse must be non-null,
                // because Ville is read without a null check.
                date = DateTime.Now,
                            Value = "Résidant à "+ (p.Adresse.Ville ?? "non renseigné") +" et agé(e) de "+ (string.IsNullOrEmpty(p.NaissanceDate)?"non renseigné":((int)((DateTime.Now-FromAuthentic(p.NaissanceDate).Value).TotalDays/365.242199)).ToString())+" ans"
                        }
                    }
                };

                return ft;
            }), pagination, personnes.Count());
        }

        public async Task<ListePaginee<FicheType>> ChercherPersonnesDossiersCti(string idpersonne, RequetePaginee pagination)
        {
            if (_service == null)
                throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");

            // A non-numeric person id is rejected with ArgumentException before any server call.
            if (!Int32.TryParse(idpersonne, out int parsed))
                throw new ArgumentException("id devrait être un entier");

            // Sorting by dossier id in descending order puts all rows of one dossier next to each
            // other, which lets the loop reuse the dossier it loaded last.
            var intervenants = (await _service.SousDossierIntervenantsParPersonne(parsed)).OrderByDescending(d => d.DossierId.Value).ToList();
            var results = new List<FicheType>();

            JsonDossier dossierLra = null;
            foreach (var item in intervenants)
            {
                // The dossier is reloaded only when the id changes, so rows for dossiers 9, 9 and
                // 7 cost two Dossier calls. Rows whose dossier comes back null are skipped.
                if (dossierLra?.DossierId != item.DossierId) // si ca change, chargement nouveau dossier
                    dossierLra = await _service.Dossier((int)item.DossierId.Value);

                if (dossierLra == null)
                    continue;

                // One row per sub-dossier participation, with the composite
                // "dossierId!subDossierNumber" id and a label such as "Libelle — sous-dossier
                // n°2".
                var result = new FicheType()
                {
                    id = item.DossierId.ToString() + "!" + item.SousDossierNumero.ToString(),
                    intitule = String.Format("{0} — sous-dossier n°{1}", dossierLra.Libelle, item.SousDossierNumero),
                    identifiantMetier = dossierLra.Numero.ToString(),
                    dateCreation = WSAuthenticHelper.FromAuthenticDt(dossierLra.OuvertureDate),
                    dateModification = WSAuthenticHelper.FromAuthenticDt(dossierLra.DernierAccesDate),
                    idPartenaire = dossierLra.PartenairesId,
                    commentaires = new List<FicheTypeCommentaires>() {
                        new FicheTypeCommentaires() {Value="NOTAIRE="+dossierLra.Notaire?.Initiale},
                        new FicheTypeCommentaires() {Value="CLERC="+dossierLra.Clerc?.Initiale},
                        new FicheTypeCommentaires() {Value="SECRETAIRE="+dossierLra.Secretaire?.Initiale},
                        new FicheTypeCommentaires() {Value="ETAT="+dossierLra.Situation.ToString()}
                    }
                };

                results.Add(result);
            }

            // Paging is applied after all rows are built, and the total is the number of rows
            // kept.
            return new ListePaginee<FicheType>(results.Skip((pagination.NumeroPage-1)*pagination.TaillePage).Take(pagination.TaillePage), pagination, results.Count);
        }

        public void SaveOauth(String access_token, String refresh_token, int expires_in)
        {
            // Not supported, consistent with OauthUrl returning null.
            throw new NotImplementedException();
        }              

        public Task<CrawlList> CrawlPersonsCti(int start, int page = 50)
        {
            throw new System.NotImplementedException();
        }
    }
}

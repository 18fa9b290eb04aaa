/*
 * Exposes a notarial back office's dossiers, acts, persons, properties and their documents through
 * the interop DTOs, reading everything through the _service helper and SqlHelper. Search methods
 * turn a criteria string plus a RequetePaginee into a ListePaginee of FicheType, read methods
 * build full DossierType or person objects, and download methods return file streams. OpenSession
 * must succeed before use; its static lastoksettings key lets later instances with the same URL,
 * user and password skip reconnecting. Dossier document reads and downloads first run
 * VerifierConfidentialiteDossier. Document ids starting with "GEDONLINE!" go to the GED document
 * API, and numeric ids go to the folder's local files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.Exceptions;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.norm02;
using BRINETRO.Interop.Domain.Rights;
using VelveRel.Obnodex;
using VelveRel.Obnodex.GedModels;
using VelveRel.Obnodex.Models;

namespace BRINETRO.Interop.ObnodexConnector
{
    /// <summary>
    /// Each interface method maps back-office rows to interop DTOs. Ids travel as strings and are
    /// parsed back to integers where the helper needs them.
    /// </summary>
    public class ObnodexConnector : ILraConnector, IRecherche, IObjet, IFichier, ILier, ICti
    {
	    /// <summary>
	    /// Set to true only by a successful or cached OpenSession; nothing here sets it back to
	    /// false.
	    /// </summary>
	    public bool IsSessionOpen { get; private set; } = false;

		/// <summary>
		/// Used only by OpenSession, to log rejected credentials and connection exceptions.
		/// </summary>
		protected ILogger LogMgr;
	    /// <summary>
	    /// Built once in the constructor; every data access goes through it or through SqlHelper
	    /// with its Configuration.
	    /// </summary>
	    private ObnodexStdHelper _service;
	    private LocalConfiguration _config;
	    private readonly IInseeProvider _cog;
	    /// <summary>
	    /// Static, so it is shared by every connector in the process. It holds the URL + user +
	    /// encrypted password string of the last successful connection.
	    /// </summary>
	    private static string lastoksettings;

	    public ObnodexConnector(LocalConfiguration config, ILoggerFactory factory, IInseeProvider cog)
	    {
		    _config = config;
		    _cog = cog;
		    LogMgr = factory.CreateLogger<ObnodexConnector>();
		    // The helper gets the credentials once, here. OpenSession's cache key instead reads
		    // _config each time it is called.
		    _service = new ObnodexStdHelper(factory, config.LraUserName, config.GetLraPassword());
	    }

	    public bool ForceInitialize()
	    {
		    // Copies the helper's server name into _config.LraUrl, which also changes the cache
		    // key OpenSession builds next time. It returns true whatever the value.
		    _config.LraUrl = _service.Configuration.ServerName;
		    return true;
	    }

	    public async Task<string> SessionInfo()
	    {
		    // Returns the CRPCEN of the first OFFICE row, or null when the table is empty. The
		    // query runs synchronously inside the async method.
		    return SqlHelper.GetAll<OFFICE>(_service.Configuration).Select(o => o.CRPCEN).FirstOrDefault();
	    }

	    /// <summary>
	    /// No OAuth URL is offered and the CTI index is reported inactive.
	    /// </summary>
	    public string OauthUrl => null;
	    public bool CtiIndexActive => false;

	    public async Task<bool> OpenSession()
	    {
		    // The key is a plain concatenation of the three settings. When it equals the key of
		    // the last successful connection, Connect is skipped and the session is marked open.
		    var cacheKey = _config.LraUrl + _config.LraUserName + _config.LraEncryptedPassword;
		    if (lastoksettings != null && lastoksettings == cacheKey)
		    {
			    IsSessionOpen = true;
			    return true;
		    }
		    try
		    {
			    // A false return means the credentials were refused. An exception is logged and
			    // turned into false. In both cases lastoksettings and IsSessionOpen are left
			    // untouched.
			    var conn = _service.Connect();
			    if (!conn)
			    {
				    LogMgr.LogWarning("Connect failed, check username and password");
				    return conn;
			    }
		    }
		    catch (Exception exc)
		    {
			    LogMgr.LogError(exc, "Une erreur est survenue pendant la connexion au serveur");
			    return false;
		    }
		    // Only reached after Connect returned true. Storing the key here is what lets a later
		    // call with the same settings return early.
		    IsSessionOpen = true;
		    lastoksettings = cacheKey;
			return true;
	    }

	    public async Task<DossierType> LireDossierAssociations(string id)
	    {
		    // Calls LireDossier with every flag false, so the result has parties, intervenants and
		    // biens but no documents.
		    return await LireDossier(id);
	    }

	    /// <summary>
	    /// Builds a one-line label per target kind. A missing record yields the id itself, and any
	    /// other GrantTarget yields an empty string. Example: DNUMERO " 123 " and DLIBEL "Vente"
	    /// give "123 - Vente".
	    /// </summary>
	    public async Task<string> ResumeObjet(GrantTarget target, string targetObjectId)
	    {
		    if (target == GrantTarget.DossierNotarial)
		    {
			    var dossier = SqlHelper.Get<DOSSIER>(_service.Configuration, targetObjectId);
			    if (dossier == null) return targetObjectId;
			    return dossier.DNUMERO?.Trim() + " - " + dossier.DLIBEL;
		    }
		    if (target == GrantTarget.Immeuble)
		    {
			    var immo = SqlHelper.Get<BIEN>(_service.Configuration, targetObjectId);
			    if (immo == null) return targetObjectId;
			    return $"{immo.BIMCOD} - {immo.BIMADR} {immo.BIMRES} {immo.BIMCMN}";
		    }
		    if (target == GrantTarget.Personne)
		    {
			    var pers = _service.Persons.GetClient(targetObjectId);
			    if (pers == null) return targetObjectId;
			    return $"{pers.CDCLI} - {pers.CTITA} {pers.CNOM1} {pers.CPRE1}";
		    }
		    return string.Empty;
	    }

	    public async Task<ListePaginee<FicheType>> ChercherDossiers(string criteria, RequetePaginee pagination)
	    {
		    // Offset is (NumeroPage - 1) * TaillePage with 1-based pages: page 3 of size 20 skips
		    // 40 rows and takes 20. total comes from the search's out parameter and counts every
		    // match, not just this page.
		    var result = _service.Search.SearchFolders(criteria, out var total, (pagination.NumeroPage - 1) * pagination.TaillePage, pagination.TaillePage);
		    // A null MODIFIE_LE becomes DateTime.MinValue. NOTAIRE, CLERC and NATURE go out as
		    // "KEY=value" comment strings, and NATURE costs one GenreDossier call per row.
		    return new ListePaginee<FicheType>(result.Select(f => new FicheType() {
			    id = f.CDDOSS.ToString(),
			    dateCreation = f.CREE_LE,
			    dateModification = f.MODIFIE_LE ?? DateTime.MinValue,
			    identifiantMetier = f.DNUMERO?.Trim(),
			    intitule = f.DLIBEL,
			    commentaires = new List<FicheTypeCommentaires>()
				{
					new FicheTypeCommentaires() {Value = "NOTAIRE=" + f.CDNOT},
					new FicheTypeCommentaires() {Value = "CLERC=" + f.CDCLR},
					new FicheTypeCommentaires() {Value = "NATURE=" + _service.Search.GenreDossier(f.GDCOD)},
				}
		    }), pagination, total);
	    }

	    public async Task<ListePaginee<FicheType>> ChercherActes(string criteria, RequetePaginee pagination)
	    {
		    // Same paging as ChercherDossiers. The business identifier is COACTMANU, trimmed, and
		    // no comments are attached.
		    var result = _service.Search.SearchDeeds(criteria, out var total, (pagination.NumeroPage - 1) * pagination.TaillePage, pagination.TaillePage);
		    return new ListePaginee<FicheType>(result.Select(f => new FicheType() {
			    id = f.COACT.ToString(),
			    dateCreation = f.CREE_LE,
			    dateModification = f.MODIFIE_LE ?? DateTime.MinValue,
			    identifiantMetier = f.COACTMANU?.Trim(),
			    intitule = f.LIBACT
		    }), pagination, total);
	    }

	    public async Task<ListePaginee<FicheType>> ChercherPersonnes(string criteria, RequetePaginee pagination)
	    {
		    // Same paging. The comment line gives the commune, or "non renseigné", and an age:
		    // days since CDNA1 divided by 365.242199, truncated by the int cast, so 10,000 days
		    // gives 27.38 and then 27.
		    var result = _service.Search.SearchPersons(criteria, out var total, (pagination.NumeroPage - 1) * pagination.TaillePage, pagination.TaillePage);
		    return new ListePaginee<FicheType>(result.Select(f => new FicheType() {
			    id = f.CDCLI.ToString(),
			    dateCreation = f.CREE_LE,
			    dateModification = f.MODIFIE_LE ?? DateTime.MinValue,
			    identifiantMetier = f.CDCLI.ToString(),
			    intitule = f.ToString(),
			    commentaires = new List<FicheTypeCommentaires>()
				{new FicheTypeCommentaires() {date = DateTime.Now, Value = "Résidant à " + (f.CCOMN ?? "non renseigné") + " et agé(e) de " + (!f.CDNA1.HasValue ? "non renseigné" : ((int)((DateTime.Now - f.CDNA1.Value).TotalDays / 365.242199)).ToString()) + " ans"}}
		    }), pagination, total);
	    }

	    public async Task<ListePaginee<FicheType>> ChercherBiens(string criteria, RequetePaginee pagination)
	    {
		    // Same paging. BIMCOD serves as both id and business identifier.
		    var result = _service.Search.SearchBiens(criteria, out var total, (pagination.NumeroPage - 1) * pagination.TaillePage, pagination.TaillePage);
		    return new ListePaginee<FicheType>(result.Select(f => new FicheType() {
			    id = f.BIMCOD.ToString(),
			    dateCreation = f.CREE_LE,
			    dateModification = f.MODIFIE_LE ?? DateTime.MinValue,
			    identifiantMetier = f.BIMCOD.ToString(),
			    intitule = f.ToString()
		    }), pagination, total);
	    }

	    /// <summary>
	    /// Returns null when the dossier is not found. Otherwise it builds parties, intervenants
	    /// and biens, then acts and documents only when the flags ask for them.
	    /// </summary>
	    public async Task<DossierType> LireDossier(string id, bool avecAnnexes = false, bool avecActes = false, bool avecFinance = false)
	    {
		    var dossier = _service.Search.GetDossier(id);
		    if (dossier == null) return null;
		    // The check is a substring test, so "11" anywhere in CCONF blocks the read. A null
		    // CCONF is allowed.
		    if (dossier.CCONF != null && dossier.CCONF.Contains("11")) throw new DeniedException("Ce dossier est protégé par des paramètres de confidentialité, et l'interop ne permet pas d'y accéder.");

		    // When GenreDossier finds no label, the raw GDCOD code is used for NATURE.
		    var genre = _service.Search.GenreDossier(dossier.GDCOD);
		    var result = new DossierType() {
			    id = dossier.CDDOSS.ToString(),
			    dateCreation = dossier.CREE_LE,
			    dateModification = dossier.MODIFIE_LE.GetValueOrDefault(),
				identifiantMetier = dossier.DNUMERO?.Trim(),
			    intitule = dossier.DLIBEL,
			    type = new List<EnumTypeDossier>() {EnumTypeDossier.Item4},
			    donneeComplementaire = new List<DonneeComplementaireType>()
				{
					new DonneeComplementaireType() {nom = "NOTAIRE", Value = dossier.CDNOT},
					new DonneeComplementaireType() {nom = "CLERC", Value = dossier.CDCLR},
					new DonneeComplementaireType() {nom = "NATURE", Value = genre ?? dossier.GDCOD},
				}
			};

		    // Up to four typed parties come straight from the dossier columns: ID_ACQUEREUR and
		    // ID_ACQUEREUR2 as Item1, ID_VENDEUR and ID_VENDEUR2 as Item0. At this point their
		    // refs carry no label yet.
		    if (dossier.ID_ACQUEREUR.HasValue) result.parties.Add(new PartieType() {type = EnumTypePartie.Item1, personne = new ElementReferenceType() {@ref = dossier.ID_ACQUEREUR.Value.ToString()}});
		    if (dossier.ID_ACQUEREUR2.HasValue) result.parties.Add(new PartieType() {type = EnumTypePartie.Item1, personne = new ElementReferenceType() {@ref = dossier.ID_ACQUEREUR2.Value.ToString()}});
		    if (dossier.ID_VENDEUR.HasValue) result.parties.Add(new PartieType() {type = EnumTypePartie.Item0, personne = new ElementReferenceType() {@ref = dossier.ID_VENDEUR.Value.ToString()}});
		    if (dossier.ID_VENDEUR2.HasValue) result.parties.Add(new PartieType() {type = EnumTypePartie.Item0, personne = new ElementReferenceType() {@ref = dossier.ID_VENDEUR2.Value.ToString()}});

		    // Each typed party matching a client by CDCLI gets that client's PERS_LABEL, and the
		    // client is removed from the list. Leftover clients are then added as untyped parties.
		    // Example: acquirer 42 with clients 42 and 57 gives party 42 labelled and 57 added. If
		    // one id fills two slots but appears once in clients, only the first slot gets the
		    // label.
		    var clients = _service.Search.PersonnesDossier(id).ToList();
		    foreach (var partie in result.parties)
		    {
			    var matchingPersonne = clients.FirstOrDefault(c => c.CDCLI.HasValue && c.CDCLI.Value.ToString() == partie.personne.@ref);
				if (matchingPersonne != null) {
					partie.personne.intitule = matchingPersonne.PERS_LABEL;
					clients.Remove(matchingPersonne);
				}
		    }
		    // Clients without a CDCLI are dropped, since they have no ref to point to.
		    result.parties.AddRange(clients.Where(c => c.CDCLI.HasValue).Select(c => new PartieType() {
			    personne = new ElementReferenceType() {@ref = c.CDCLI.ToString(), intitule = c.PERS_LABEL}
		    }));

		    // Intervenant ids get the "ENT" prefix, which LirePersonne recognises in order to
		    // route to GetEntite. A contact block is built only when CNT_CODE has a value.
		    var contacts = _service.Search.ContactsDossier(id);
		    result.intervenants.AddRange(contacts.Select(c => new IntervenantType {
			    id = "ENT" + c.ENT_CODE.ToString(),
			    intitule = c.ENT_DENOMINATION,
			    dateCreation = c.ENT_CREE_LE,
			    dateModification = c.DateDerniereModif,
			    contact = c.CNT_CODE.HasValue ? new List<ContactType>() {
				    new ContactType() {
					    // Exact, case-sensitive comparisons: "M" gives Monsieur and "ME" gives
					    // Maître. Every other value, null included, gives Madame.
					    civilite = c.CNT_CIVILITE == "M" ? EnumCivilite.Monsieur : c.CNT_CIVILITE == "ME" ? EnumCivilite.Maître : c.CNT_CIVILITE == "MME" ? EnumCivilite.Madame : EnumCivilite.Madame,
					    nom = c.CNT_NOM,
					    prenom = c.CNT_PRENOM,
					    email = c.CNT_EMAIL != null ? new List<ContactTypeEmail>() { new ContactTypeEmail() {Value = c.CNT_EMAIL} } : null,
					    adresse = new List<AdresseType>()
						{
							new AdresseType() {
								// ParseAdresse1 splits ENT_ADR1 into number and street parts. _cog
								// resolves the official commune name and INSEE code from the city
								// and postal code.
								complementAdresse1 = c.ENT_ADR2,
								codeCommunePostal = c.ENT_CP,
								codeCommuneInsee = _cog.CommuneCodeInsee(c.ENT_VILLE, c.ENT_CP),
								localite = _cog.CommuneNomOfficiel(c.ENT_VILLE, c.ENT_CP),
								Item = ParseAdresse1(c.ENT_ADR1),
							}
						},
				    }
			    } : null,
		    }));

		    // Rows are grouped by BDBIMCOD, so each property yields one BienMutationType listing
		    // all its lots. The lookup uses result.id, the CDDOSS string, rather than the incoming
		    // id.
		    var biens = _service.Search.BiensDossier(result.id).GroupBy(i => i.BDBIMCOD);
		    // lotPrincipal depends on LOTNUM: "0" gives Item0, another integer such as "12" gives
		    // Item1, and a non-numeric value such as "A" gives Item2.
		    result.biens.AddRange(biens.Select(i => new BienMutationType {
			    @ref = i.Key.ToString(),
			    immeubleLot = i.Select(l => new BienMutationTypeImmeubleLot() {@ref = l.LOTCOD.ToString(), lot = l.LOTNUM + " " + l.LOTNAT, lotPrincipal = int.TryParse(l.LOTNUM, out var c) ? c == 0 ? EnumOuiNon.Item0 : EnumOuiNon.Item1 : EnumOuiNon.Item2}).ToList(),
		    }));

		    // Both operands are plain bools, so | behaves like ||. Convert.ToInt32 throws
		    // FormatException for a non-numeric id.
		    if (avecActes | avecAnnexes)
		    {
			    var docs= _service.Documents.GetDocumentsOfFolder(Convert.ToInt32(id), avecActes, avecAnnexes, avecAnnexes);
			    // Project-source documents become acts and every other source becomes annexes. A
			    // list whose flag is off is never assigned.
			    if (avecActes) result.documentActe = docs.Where(d => d.source == Document.DocumentSource.Project).Select(d => MapActe(d, id, "dossier")).ToList();
                if (avecAnnexes) result.document = docs.Where(d => d.source != Document.DocumentSource.Project).Select(d => MapDocument(d, id, "dossier")).ToList();

				// GED documents are appended to result.document, which was assigned on the line
				// above whenever avecAnnexes is true.
				if (avecAnnexes && _service.Configuration.IsGedOnline)
				{
					var ged = _service.Documents.GetGedDocumentsOf(GedOnlineIndexesHelper.BiblioTypes.DossierNotarial, id);
					result.document.AddRange(ged.Select(d => MapDocumentGed(d, id, "dossier")));
				}
			}
		    return result;
	    }

	    /// <summary>
	    /// The title is nature plus label, and there is one version of type Item3. With an empty
	    /// path the version has no file. Example: parent "dossier" 15 and act 7 give
	    /// "/interop/1.0/telecharger/dossier/15/acte/7?type=projet".
	    /// </summary>
	    private DocumentActeType MapActe(Document d, string parentid, string parentnature)
	    {
		    var res = new DocumentActeType()
		    {
			    id = d.id.ToString(),
			    intitule = d.nature + " " + d.label,
			    version = new List<DocumentActeTypeVersion>()
				{
					new DocumentActeTypeVersion()
					{
						type = EnumTypeVersionDocument.Item3,
						fichier = string.IsNullOrEmpty(d.path) ? new List<FichierType>() : new List<FichierType>()
						{
							new FichierType()
							{
								nomFichier = d.filename,
								uri = $"/interop/1.0/telecharger/{parentnature}/{parentid}/acte/{d.id}?type=projet"
							}
						}
					}
				},
			    nature = new List<string>() {d.nature},
		    };
		    return res;
	    }

	    /// <summary>
	    /// Unlike MapActe, a file entry is always present, whatever the path. Its uri follows the
	    /// ".../{parentnature}/{parentid}/document/{id}" pattern.
	    /// </summary>
	    private DocumentSimpleType MapDocument(Document d, string parentid, string parentnature)
	    {
		    var res = new DocumentSimpleType() {
			    id = d.id.ToString(),
			    intitule = d.label,
			    fichier = new List<FichierType>()
				{
					new FichierType()
					{
						nomFichier = d.filename,
						uri = $"/interop/1.0/telecharger/{parentnature}/{parentid}/document/{d.id}"
					}
				},
			    nature = new List<string>() { d.nature }
		    };
		    return res;
	    }

	    /// <summary>
	    /// Returns null for null, so callers that pass a FirstOrDefault result get null for "not
	    /// found". The "GEDONLINE!" id prefix is what the read and download methods test for, and
	    /// the file name goes through FileHelper.GetSafeFilename.
	    /// </summary>
	    private DocumentSimpleType MapDocumentGed(GedOnlineDocument d, string parentid, string parentnature)
	    {
		    if (d == null) return null;
		    var res = new DocumentSimpleType()
		    {
			    id = "GEDONLINE!" + d.ID_DOCUMENT.ToString(),
			    intitule = d.TITRE,
			    dateCreation = d.DATE_CREATION,
			    dateModification = d.DATE_DERNIERE_MODIF ?? d.DATE_CREATION,
			    fichier = new List<FichierType>()
				{
					new FichierType()
					{
						nomFichier = FileHelper.GetSafeFilename(d.NOM),
						uri = $"/interop/1.0/telecharger/{parentnature}/{parentid}/document/GEDONLINE!{d.ID_DOCUMENT}?nature=gedonline"
					}
				},
			    nature = new List<string>() { "GED" }
		    };
		    return res;
	    }


		/// <summary>
		/// An "ENT"-prefixed id (see LireDossier's intervenants) is looked up as an entity using
		/// the rest of the id. That branch ignores avecDocuments. Any other id is read as a client.
		/// </summary>
		public async Task<FicheType> LirePersonne(string id, bool avecDocuments = false)
	    {
		    if (id.StartsWith("ENT")) {
			    var entite = _service.Persons.GetEntite(id.Substring(3));
			    if (entite == null) return null;
			    return new PersonneMoraleType() {
					id = "ENT" + entite.ENT_CODE.ToString(),
					dateCreation = entite.DateCreation,
					dateModification = entite.DateDerniereModif,
					identifiantMetier = entite.ENT_CODESAGES ?? entite.ENT_CRPCEN ?? entite.ENT_IDNOT,
					intitule = entite.ENT_DENOMINATION,
					identite = new IdentitePersonneMoraleType()
					{
						siren = entite.ENT_SIRET,
						adresse = new List<AdresseType>()
						{
							new AdresseType()
							{
							Item = ParseAdresse1(entite.ENT_ADR1),
							localite = entite.ENT_VILLE,
							codeCommunePostal = entite.ENT_CP,
							codeCommuneInsee = _cog.CommuneCodeInsee(entite.ENT_VILLE, entite.ENT_CP),
							complementAdresse1 = entite.ENT_ADR2,
							type = "SIEGE"
							}
						},
						raisonSociale = entite.ENT_DENOMINATION,
					}
				};
			}

		    // A missing client gives null. The marital history is fetched before the branch below,
		    // even though only the physical-person result uses it.
		    var client = _service.Persons.GetClient(id);
		    if (client == null) return null;
		    var historique = _service.Persons.GetHistoriqueMarital(id);

		    // docs stays null unless documents were requested and IsGedOnline is set, so document
		    // is null in every other case.
		    List<DocumentSimpleType> docs = null;
		    if (avecDocuments && _service.Configuration.IsGedOnline)
		    {
			    docs = _service.Documents.GetGedDocumentsOf(GedOnlineIndexesHelper.BiblioTypes.Personne, id).Select(d => MapDocumentGed(d, id, "personne")).ToList();
			}

		    // CPMPH equal to 1 means a physical person. Any other value, null included, falls
		    // through to the moral-person mapping further down.
		    if (client.CPMPH == 1)
		    {
			    // First names come from CPRE2 split on spaces and numbered from 1, so "A B" gives
			    // A #1 and B #2, while the contact uses CPRE1. Each history row goes through
			    // MapSituation with isdead set to whether CDDA1 has a value.
			    return new PersonnePhysiqueType() {
				    id = client.CDCLI.ToString(),
				    dateCreation = client.CREE_LE,
				    dateModification = client.MODIFIE_LE.GetValueOrDefault(),
					identifiantMetier = client.CDCLI.ToString(),
				    intitule = client.ToString(),
				    situation = new PersonnePhysiqueTypeSituation() {
						profession = client.CPRO1
				    },
				    etatCivil = new PersonnePhysiqueTypeEtatCivil() {
						civilite = client.CTITA == null ? EnumCivilite.Monsieur : client.CTITA.StartsWith("Mlle") ? EnumCivilite.Mademoiselle : client.CTITA.StartsWith("Mme") ? EnumCivilite.Madame : client.CTITA.StartsWith("Me") ? EnumCivilite.Maître : EnumCivilite.Monsieur,
						nom = client.CNOM1,
						prenom = string.IsNullOrEmpty(client.CPRE2) ? null : client.CPRE2.Split(new []{' '}, StringSplitOptions.RemoveEmptyEntries).Select((n, i) => new PersonnePhysiqueTypeEtatCivilPrenom() {Value = n, numero = (i+1).ToString()}).ToList(),
						nomUsage = client.C_NOMUSUEL ?? client.CNOM1,
						dateNaissance = client.CDNA1.HasValue ? new DateAvecPrecisionType() {precision = EnumPrecisionDate.Jour, Value = client.CDNA1.Value} : null,
						libelleCommuneNaissance = _cog.CommuneNomOfficiel(client.CLNA1, client.CLNAP),
						codeCommuneNaissanceInsee = _cog.CommuneCodeInsee(client.CLNA1, client.CLNAP),
						codePaysNaissance = _cog.PaysCodeInseeFromName(client.C_PAYS_NAISSANCE),
						codeNationalite = _cog.PaysCodeInseeFromName(client.CCNA1),
						dateDeces = client.CDDA1.HasValue ? new DateAvecPrecisionType() { precision = EnumPrecisionDate.Jour, Value = client.CDDA1.Value } : null,
						libelleCommuneDeces = _cog.CommuneNomOfficiel(client.CDCO1, client.CDCD1),
						codeCommuneDecesInsee = _cog.CommuneCodeInsee(client.CDCO1, client.CDCD1),
					},
					contact = new List<ContactType>()
				    {
					    new ContactType() {
						    // Same civility mapping as etatCivil: prefixes tested in order, with
						    // null or no match giving Monsieur. Below, blank e-mails and phones
						    // are filtered out, and CNFAX is exported as the MOBILE number.
						    civilite = client.CTITA == null ? EnumCivilite.Monsieur : client.CTITA.StartsWith("Mlle") ? EnumCivilite.Mademoiselle : client.CTITA.StartsWith("Mme") ? EnumCivilite.Madame : client.CTITA.StartsWith("Me") ? EnumCivilite.Maître : EnumCivilite.Monsieur,
						    nom = client.C_NOMUSUEL ?? client.CNOM1,
						    prenom = client.CPRE1,
						    email = new List<ContactTypeEmail>() { new ContactTypeEmail() {type = "PERSO", Value = client.C_EMAILPERSO}, new ContactTypeEmail() { type = "PRO", Value = client.EMAIL } }.Where(c => !string.IsNullOrWhiteSpace(c.Value)).ToList(),
						    telephone = new List<ContactTypeTelephone>()
							{
								new ContactTypeTelephone() {type = "FIXE", Value = client.CNTEL?.Trim()},
								new ContactTypeTelephone() {type = "MOBILE", Value = client.CNFAX?.Trim()},
								new ContactTypeTelephone() {type = "PRO", Value = client.CNTL4?.Trim()},
								new ContactTypeTelephone() {type = "FAX", Value = client.CNTL6?.Trim()},
							}.Where(c => !string.IsNullOrWhiteSpace(c.Value)).ToList(),
						    adresse = new List<AdresseType>()
							{
								new AdresseType() {
									// Items and ItemsElementName pair up by index: the country
									// name is tagged Voie and its INSEE country code is tagged
									// Pays.
									codeCommunePostal = client.CCODP,
									localite = _cog.CommuneNomOfficiel(client.CCOMN, client.CCODP),
									codeCommuneInsee = _cog.CommuneCodeInsee(client.CCOMN, client.CCODP),
									type = "DOMICILE",
									Item = ParseAdresse1(client.CADR1),
									Items = new string[] {client.PAYS, _cog.PaysCodeInseeFromName(client.PAYS)},
									ItemsElementName = new[] {ItemsChoiceType.Voie, ItemsChoiceType.Pays},
									complementAdresse1 = client.CADR2
								}
							},
					    }
				    },
					situationsMatrimoniales = new PersonnePhysiqueTypeSituationsMatrimoniales() {
						Items = historique.Select(h => MapSituation(h, id, client.CDDA1.HasValue)).ToList()
					},
					document = docs,
			    };
		    }

		    // Reached for clients whose CPMPH is not 1. CNOM1 fills both raisonSociale and sigle,
		    // and there is no civility.
		    return new PersonneMoraleType() {
				id = client.CDCLI.ToString(),
			    dateCreation = client.CREE_LE,
			    dateModification = client.MODIFIE_LE.GetValueOrDefault(),
				identifiantMetier = client.CDCLI.ToString(),
			    intitule = client.ToString(),
			    identite = new IdentitePersonneMoraleType() {
					raisonSociale = client.CNOM1,
					sigle = client.CNOM1,
					adresse = new List<AdresseType>() {
						new AdresseType() {
							codeCommunePostal = client.CCODP,
							localite = _cog.CommuneNomOfficiel(client.CCOMN, client.CCODP),
							codeCommuneInsee = _cog.CommuneCodeInsee(client.CCOMN, client.CCODP),
							type = "DOMICILE",
							Item = ParseAdresse1(client.CADR1),
							Items = new string[] { client.PAYS, _cog.PaysCodeInseeFromName(client.PAYS) },
							ItemsElementName = new[] { ItemsChoiceType.Voie, ItemsChoiceType.Pays },
							complementAdresse1 = client.CADR2
						}
					}
				},
			    contact = new List<ContactType>()
				{
					new ContactType() {
						// Same e-mail and phone filtering as the physical-person contact.
						nom = client.C_NOMUSUEL ?? client.CNOM1,
						email = new List<ContactTypeEmail>() { new ContactTypeEmail() {type = "PERSO", Value = client.C_EMAILPERSO}, new ContactTypeEmail() { type = "PRO", Value = client.EMAIL } }.Where(c => !string.IsNullOrWhiteSpace(c.Value)).ToList(),
						telephone = new List<ContactTypeTelephone>()
						{
							new ContactTypeTelephone() {type = "FIXE", Value = client.CNTEL?.Trim()},
							new ContactTypeTelephone() {type = "MOBILE", Value = client.CNFAX?.Trim()},
							new ContactTypeTelephone() {type = "PRO", Value = client.CNTL4?.Trim()},
							new ContactTypeTelephone() {type = "FAX", Value = client.CNTL6?.Trim()},
						}.Where(c => !string.IsNullOrWhiteSpace(c.Value)).ToList(),
						adresse = new List<AdresseType>()
						{
							new AdresseType() {
								codeCommunePostal = client.CCODP,
								localite = _cog.CommuneNomOfficiel(client.CCOMN, client.CCODP),
								codeCommuneInsee = _cog.CommuneCodeInsee(client.CCOMN, client.CCODP),
								type = "DOMICILE",
								Item = ParseAdresse1(client.CADR1),
								Items = new string[] { client.PAYS, _cog.PaysCodeInseeFromName(client.PAYS) },
								ItemsElementName = new[] { ItemsChoiceType.Voie, ItemsChoiceType.Pays },
								complementAdresse1 = client.CADR2
							}
						},
					}
				},
			    document = docs
		    };
	    }

	    /// <summary>
	    /// Null, or an LMSITM code outside M, D, V and P, gives a bare Item5 situation. The spouse
	    /// is whichever member of the couple is not originalId: with CDCLI 10 and CMP_CDCLI 20,
	    /// reading 20 gives 10 and reading 10 gives 20.
	    /// </summary>
	    public SituationMatrimonialeType MapSituation(HISTORIQUE_MARITAL h, string originalId, bool isdead)
	    {
		    if (h == null) return new SituationMatrimonialeType() {type = EnumSituationMatrimoniale.Item5};
		    // "V" combined with isdead is taken by this married branch before the widowhood check
		    // further down, so a deceased person's "V" row is exported as a marriage.
		    if (h.LMSITM == "M" || (h.LMSITM == "V" && isdead))
		    {
			    var res = new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie() {
				    type = EnumSituationMatrimoniale.Item0,
				    dateMariage = h.LMDTMA.HasValue ? new DateAvecPrecisionType() {precision = EnumPrecisionDate.Jour, Value = h.LMDTMA.Value} : null,
					localiteMariage = _cog.CommuneNomOfficiel(h.LMCMMA, h.LMCPMA),
				    conjoint = new LienPersonneType()
				    {
						personnePhysique = new ElementReferenceType() {@ref = (originalId == h.CMP_CDCLI.ToString() ? h.CDCLI.ToString() : h.CMP_CDCLI.ToString())},
						nom = (originalId == h.CMP_CDCLI.ToString() ? h.LMPRH : h.LMPRF).ToUpper(),
					    prenom = (originalId == h.CMP_CDCLI.ToString() ? h.LMNMH : h.LMNMF)?.Split(' ').Take(1).Select(s => new LienPersonneTypePrenom(){numero = "1", Value = s}).ToList(),
						civilite = h.CiviliteConjoint == "Mme" ? EnumCivilite.Madame : EnumCivilite.Monsieur,
				    },
					regimeMatrimonial = h.LMRGM == "A" ? EnumRegimeMatrimonial.communauteLegaleReduiteAAcquets
				    : h.LMRGM == "B" ? EnumRegimeMatrimonial.communauteLegale
				    : h.LMRGM == "C" ? EnumRegimeMatrimonial.communauteUniverselleAvecClauseAttributionIntegraleAuSurvivant
				    : h.LMRGM == "D" ? EnumRegimeMatrimonial.communauteUniverselleAvecClauseAdministrationLegaleDesBiens
				    : h.LMRGM == "E" ? EnumRegimeMatrimonial.communauteUniverselle
				    : h.LMRGM == "F" ? EnumRegimeMatrimonial.Séparation
				    : h.LMRGM == "G" ? EnumRegimeMatrimonial.communauteUniverselleAvecClauseExclusiveDeCommunaute
				    : h.LMRGM == "H" ? EnumRegimeMatrimonial.communauteUniverselleAvecReprisesEnCasDePrédécès
				    : EnumRegimeMatrimonial.inconnu,
					divorceEnCours = h.CP_SEPARATION == null ? EnumOuiNon.Item1 : EnumOuiNon.Item0,
					contratMariage = EnumOuiNon.Item2,
			    };
			    return res;
		    }

		    // Divorce reuses the marriage date and place columns, LMDTMA and LMCMMA, for its date
		    // and place.
		    if (h.LMSITM == "D")
		    {
			    return new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorce() {
				    type = EnumSituationMatrimoniale.Item1,
				    lieuDivorce = h.LMCMMA == null ? null : new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorceLieuDivorce() {detailLieuDivorce = _cog.CommuneNomOfficiel(h.LMCMMA, h.LMCPMA)},
				    dateDivorce = h.LMDTMA.HasValue ? new DateAvecPrecisionType() { precision = EnumPrecisionDate.Jour, Value = h.LMDTMA.Value } : null,
			    };
		    }

		    // Reached only when isdead is false, because the married branch above took the other
		    // "V" case.
		    if (h.LMSITM == "V") return new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeVeuvage() {
			    type = EnumSituationMatrimoniale.Item4,
				conjoint = new LienPersonneType()
				{
					personnePhysique = new ElementReferenceType() {@ref = originalId == h.CMP_CDCLI.ToString() ? h.CDCLI.ToString() : h.CMP_CDCLI.ToString()}
				},

		    };

		    // PACS likewise reads its date and place from the marriage columns.
		    if (h.LMSITM == "P")
		    {
			    return new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialePacs() {
				    type = EnumSituationMatrimoniale.Item2,
				    conjoint = new LienPersonneType()
				    {
					    personnePhysique = new ElementReferenceType() { @ref = originalId == h.CMP_CDCLI.ToString() ? h.CDCLI.ToString() : h.CMP_CDCLI.ToString() }
				    },
				    datePacs = h.LMDTMA.HasValue ? new DateAvecPrecisionType() { precision = EnumPrecisionDate.Jour, Value = h.LMDTMA.Value } : null,
				    lieu = h.LMCMMA == null ? null : new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialePacsLieu() { detailLieuPacs = _cog.CommuneNomOfficiel(h.LMCMMA, h.LMCPMA) },
			    };
		    }

		    return new SituationMatrimonialeType() {type = EnumSituationMatrimoniale.Item5};
	    }

	    /// <summary>
	    /// Whitespace-only or empty input gives null. Integer tokens set numero, and the last one
	    /// wins. Tokens naming an EnumComplementNumeroVoie member, case-insensitive, set
	    /// extensionNumero. The first other token becomes typeVoie, the loop stops, and the
	    /// remaining tokens form voie.
	    /// </summary>
	    public AdresseTypeVoie ParseAdresse1(string adr1)
	    {
		    if (string.IsNullOrWhiteSpace(adr1)) return null;
		    var res = new AdresseTypeVoie();
		    var p = adr1.Split(new[] {' '}, StringSplitOptions.RemoveEmptyEntries);
		    
		    if (p.Length == 0) return null;
		    int i;
		    var complement = false;
		    for (i = 0; i < p.Length; i++)
		    {
			    // int.TryParse runs first, so numeric tokens never reach Enum.TryParse. "007" is
			    // stored as "7".
			    if (int.TryParse(p[i], out var num))
			    {
					res.numero = num.ToString();
					continue;
				}

			    if (Enum.TryParse<EnumComplementNumeroVoie>(p[i], true, out var comp))
			    {
				    res.extensionNumero = comp;
				    complement = true;
				    continue;
			    }

				// The default extension is set only when no complement was seen. Example: "12 X Y
				// Z", where X names no member, gives numero "12", the default extension, typeVoie
				// X and voie "Y Z".
				if (!complement)
					res.extensionNumero = EnumComplementNumeroVoie.voieSansIndicationComplementaire;
				if (res.typeVoie == null)
				{
					res.typeVoie = p[i];
					break;
				}
			}

		    // If no street-type token appeared, i equals p.Length, so voie is empty: "12" alone
		    // gives numero "12" and an empty voie.
		    res.voie = string.Join(" ", p.Skip(i + 1));
		    return res;
	    }

	    public Task<ImmeubleType> LireBien(string id, bool avecDocuments = false)
	    {
		    throw new NotImplementedException();
	    }

	    public Task<string> CreerDossier(DossierType dto)
	    {
		    throw new NotImplementedException();
	    }

	    public Task<string> CreerPersonne(PersonneMoraleType dto)
	    {
		    throw new NotImplementedException();
	    }

	    public Task<string> CreerPersonne(PersonnePhysiqueType dto)
	    {
		    throw new NotImplementedException();
	    }

	    public Task<string> CreerImmeuble(ImmeubleType dto)
	    {
		    throw new NotImplementedException();
	    }

	    /// <summary>
	    /// int.Parse throws FormatException for a non-numeric id. Only act-type documents are
	    /// fetched, and a missing match gives null.
	    /// </summary>
	    public async Task<DocumentActeType> LireDossierActe(string dossierid, string acteid)
	    {
		    VerifierConfidentialiteDossier(dossierid);
		    var parsed = int.Parse(acteid);
		    var actes = _service.Documents.GetDocumentsOfFolder(int.Parse(dossierid), true, false, false);
		    return actes.Where(a => a.id == parsed).Select(a => MapActe(a, dossierid, "dossier")).FirstOrDefault();
	    }

	    public async Task<DocumentSimpleType> LireDossierActeAnnexe(string dossierid, string acteid, string documentid)
	    {
		    VerifierConfidentialiteDossier(dossierid);
		    // The 10-character "GEDONLINE!" prefix is stripped and the id matched against the
		    // dossier's GED list. MapDocumentGed returns null when nothing matches.
		    if (documentid.StartsWith("GEDONLINE!"))
		    {
			    documentid = documentid.Substring(10);
				var document = _service.Documents.GetGedDocumentsOf(GedOnlineIndexesHelper.BiblioTypes.DossierNotarial, dossierid).FirstOrDefault(d => d.ID_DOCUMENT.ToString() == documentid);
				return MapDocumentGed(document, dossierid, "dossier");
			}

		    // A numeric id is searched among every document kind of the folder, with all three
		    // fetch flags set.
		    var parsed = int.Parse(documentid);
		    var docs = _service.Documents.GetDocumentsOfFolder(int.Parse(dossierid), true, true, true);
		    return docs.Where(a => a.id == parsed).Select(a => MapDocument(a, dossierid, "dossier")).FirstOrDefault();
	    }

	    public async Task<DocumentSimpleType> LireDossierDocument(string dossierid, string documentid, string nature = null)
	    {
		    VerifierConfidentialiteDossier(dossierid);
		    // Same routing as LireDossierActeAnnexe: GED ids by prefix, otherwise int.Parse over
		    // all folder documents.
		    if (documentid.StartsWith("GEDONLINE!"))
		    {
			    documentid = documentid.Substring(10);
			    var document = _service.Documents.GetGedDocumentsOf(GedOnlineIndexesHelper.BiblioTypes.DossierNotarial, dossierid).FirstOrDefault(d => d.ID_DOCUMENT.ToString() == documentid);
			    return MapDocumentGed(document, dossierid, "dossier");
		    }

		    var parsed = int.Parse(documentid);
		    var documents = _service.Documents.GetDocumentsOfFolder(int.Parse(dossierid), true, true, true);
		    return documents.Where(a => a.id == parsed).Select(a => MapDocument(a, dossierid, "dossier")).FirstOrDefault();
	    }

	    public async Task<DocumentSimpleType> LirePersonneDocument(string personneid, string documentid)
	    {
		    // Without IsGedOnline this throws, because person documents exist only in the GED. The
		    // prefix is optional, so "GEDONLINE!55" and "55" both look up 55.
		    if (!_service.Configuration.IsGedOnline) throw new NotImplementedException("Impossible d'accéder aux documents de la personne dans OBNODEX, si GedOnline n'est pas activé à l'étude");
		    if (documentid.StartsWith("GEDONLINE!")) documentid = documentid.Substring(10);
		    var ged = _service.Documents.GetGedDocumentsOf(GedOnlineIndexesHelper.BiblioTypes.Personne, personneid).FirstOrDefault(d => d.ID_DOCUMENT.ToString() == documentid);
		    return MapDocumentGed(ged, personneid, "personne");
		}

	    public async Task<DocumentSimpleType> LireBienDocument(string bienid, string documentid)
	    {
		    // Same rule as LirePersonneDocument, but over the Bien library, with "immeuble" in the
		    // download uri.
		    if (!_service.Configuration.IsGedOnline) throw new NotImplementedException("Impossible d'accéder aux documents du bien dans OBNODEX, si GedOnline n'est pas activé à l'étude");
		    if (documentid.StartsWith("GEDONLINE!")) documentid = documentid.Substring(10);
		    var ged = _service.Documents.GetGedDocumentsOf(GedOnlineIndexesHelper.BiblioTypes.Bien, bienid).FirstOrDefault(d => d.ID_DOCUMENT.ToString() == documentid);
		    return MapDocumentGed(ged, bienid, "immeuble");
	    }

	    /// <summary>
	    /// Does one GetDossier lookup before the caller's document query. It either returns
	    /// normally or throws DeniedException.
	    /// </summary>
	    private void VerifierConfidentialiteDossier(string dossierid)
	    {
		    var dossier = _service.Search.GetDossier(dossierid);
		    // Same confidentiality rule as LireDossier. Here, though, a missing dossier passes the
		    // check.
		    if (dossier?.CCONF != null && dossier.CCONF.Contains("11")) throw new DeniedException("Ce dossier est protégé par des paramètres de confidentialité, et l'interop ne permet pas d'y accéder.");
	    }

	    /// <summary>
	    /// Expects documentid to start with the 10-character prefix. It checks that the remaining
	    /// id is among the parent's GED documents, skipping null entries, so a download cannot
	    /// reach another parent's file.
	    /// </summary>
	    private bool EstDocumentGedDe(GedOnlineIndexesHelper.BiblioTypes biblio, string parentid, string documentid)
	    {
		    var gedid = documentid.Substring(10);
		    return _service.Documents.GetGedDocumentsOf(biblio, parentid).Any(d => d != null && d.ID_DOCUMENT.ToString() == gedid);
	    }

	    /// <summary>
	    /// A non-numeric acteid gives null. Only Project-source documents match. File.OpenRead
	    /// hands the caller an open FileStream that it must dispose, and it throws if the path no
	    /// longer exists.
	    /// </summary>
	    public async Task<Stream> TelechargerDossierActe(string dossierid, string acteid, TelechargerActeOption option = TelechargerActeOption.AvecAnnexes)
	    {
			VerifierConfidentialiteDossier(dossierid);
			if (int.TryParse(acteid, out var parsed))
			{
				var doc = _service.Documents.GetDocumentsOfFolder(int.Parse(dossierid), true, false, false).Where(d => d.source == Document.DocumentSource.Project).FirstOrDefault(d => d.id == parsed);
				if (doc == null) return null;
				return File.OpenRead(doc.path);
			}
			return null;
	    }

	    public async Task<Stream> TelechargerDossierActeDocument(string dossierid, string acteid, string documentid)
	    {
		    VerifierConfidentialiteDossier(dossierid);
		    // Numeric ids are tried first, so a GED id must carry the prefix to reach the branch
		    // below. The GED stream is fetched with the full prefixed id.
		    if (int.TryParse(documentid, out var parsed))
		    {
				var doc = _service.Documents.GetDocumentsOfFolder(int.Parse(dossierid), true, true, false).FirstOrDefault(d => d.id == parsed);
				if (doc == null) return null;
				return File.OpenRead(doc.path);
			}
			if (documentid.StartsWith("GEDONLINE!"))
			{
				if (!EstDocumentGedDe(GedOnlineIndexesHelper.BiblioTypes.DossierNotarial, dossierid, documentid)) return null;
				return _service.Documents.GetGedDocument(documentid);
			}
			return null;
	    }

		public async Task<Stream> TelechargerDossierDocument(string dossierid, string documentid, string nature = null)
	    {
		    VerifierConfidentialiteDossier(dossierid);
		    if (int.TryParse(documentid, out var parsed))
		    {
				// Annexes only: the fetch flags exclude acts, and Project-source entries are
				// filtered out as well.
				var doc = _service.Documents.GetDocumentsOfFolder(int.Parse(dossierid), false, false, true).FirstOrDefault(d => d.source != Document.DocumentSource.Project && d.id == parsed);
				if (doc == null) return null;
				return File.OpenRead(doc.path);
			}
		    if (documentid.StartsWith("GEDONLINE!"))
		    {
			    if (!EstDocumentGedDe(GedOnlineIndexesHelper.BiblioTypes.DossierNotarial, dossierid, documentid)) return null;
			    return _service.Documents.GetGedDocument(documentid);
			}
			return null;
		}

	    public async Task<Stream> TelechargerPersonneDocument(string personneid, string documentid)
	    {
		    // Only prefixed GED ids are served, after the ownership check. Any other id gives
		    // null. Unlike LirePersonneDocument, IsGedOnline is not checked first.
		    if (documentid.StartsWith("GEDONLINE!"))
		    {
			    if (!EstDocumentGedDe(GedOnlineIndexesHelper.BiblioTypes.Personne, personneid, documentid)) return null;
			    return _service.Documents.GetGedDocument(documentid);
		    }

		    return null;
		}

	    public async Task<Stream> TelechargerBienDocument(string immeubleid, string documentid)
	    {
		    // Same as TelechargerPersonneDocument, over the Bien library.
		    if (documentid.StartsWith("GEDONLINE!"))
		    {
			    if (!EstDocumentGedDe(GedOnlineIndexesHelper.BiblioTypes.Bien, immeubleid, documentid)) return null;
			    return _service.Documents.GetGedDocument(documentid);
		    }

		    return null;
		}

	    public async Task<string> ChargerDossierDocument(string dossierid, FichierType metadata, Stream file)
	    {
		    // Only metadata.nomFichier is used. The value the helper returns is turned into the
		    // string id.
		    return _service.Documents.AjouterPieceDossier(int.Parse(dossierid), metadata.nomFichier, file).ToString();
	    }

	    public Task<string> ChargerDossierActeDocument(string dossierid, string acteid, FichierType metadata, Stream file)
	    {
		    throw new NotImplementedException();
	    }

	    public Task<string> ChargerDossierActe(string dossierid, DocumentActeType metadata, Stream file)
	    {
		    throw new NotImplementedException();
	    }

	    public async Task<string> ChargerPersonneDocument(string personneid, FichierType metadata, Stream file)
	    {
		    // The client is resolved first, so an unknown id fails with ArgumentException before
		    // any upload. The helper receives the client object, not the id.
		    var client = _service.Persons.GetClient(personneid);
		    if (client == null) throw new ArgumentException("L'id de la personne n'a pas été trouvé");
		    return _service.Documents.AjouterPiecePersonne(client, metadata.nomFichier, file);
	    }

	    public Task<string> ChargerBienDocument(string bienid, FichierType metadata, Stream file)
	    {
		    throw new NotImplementedException();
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

	    public Task<string> DelierPersonneAuDossier(string dossierid, string personneid, EnumTypePartie? type = null)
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

	    public async Task<ListePaginee<FicheType>> ChercherPersonnesCti(string number, RequetePaginee pagination)
	    {
		    // At most 50 matches are fetched from offset 0 and paged in memory. Page 2 of size 20
		    // shows items 21 to 40, and pages past the 50th item are empty while total still
		    // counts every match. The age comment uses the same formula as ChercherPersonnes.
		    var results = _service.Search.SearchPersonsByPhoneNumber(number, out var total, 0, 50);
		    var result = results.Skip((pagination.NumeroPage - 1) * pagination.TaillePage).Take(pagination.TaillePage);
		    return new ListePaginee<FicheType>(result.Select(f => new FicheType()
		    {
			    id = f.CDCLI.ToString(),
			    dateCreation = f.CREE_LE,
			    dateModification = f.MODIFIE_LE ?? default(DateTime),
			    identifiantMetier = f.CDCLI.ToString(),
			    intitule = f.ToString(),
			    commentaires = new List<FicheTypeCommentaires>()
				{
					new FicheTypeCommentaires() {date = DateTime.Now, Value = "Résidant à " + (f.CCOMN ?? "non renseigné") + " et agé(e) de " + (!f.CDNA1.HasValue ? "non renseigné" : ((int)((DateTime.Now - f.CDNA1.Value).TotalDays / 365.242199)).ToString()) + " ans"}
				}
		    }), pagination, total);
	    }

	    public async Task<ListePaginee<FicheType>> ChercherPersonnesDossiersCti(string idpersonne, RequetePaginee pagination)
	    {
		    // Every dossier linked to the person is loaded and then paged in memory. The total is
		    // data.Count() over the full sequence.
		    var data = _service.Search.SearchPersonsFolders(idpersonne);
		    return new ListePaginee<FicheType>(
			    data.Skip((pagination.NumeroPage - 1) * pagination.TaillePage).Take(pagination.TaillePage).Select(f => new FicheType() {
				    id = f.CDDOSS.ToString(),
				    dateCreation = f.CREE_LE,
				    dateModification = f.MODIFIE_LE ?? default(DateTime),
				    identifiantMetier = f.DNUMERO?.Trim(),
				    intitule = f.DLIBEL,
				    commentaires = new List<FicheTypeCommentaires>()
					{
						new FicheTypeCommentaires() {Value = "NOTAIRE=" + f.CDNOT},
						new FicheTypeCommentaires() {Value = "CLERC=" + f.CDCLR},
					}
			    }),
			    pagination,
			    data.Count()
		    );
	    }

	    public void SaveOauth(string access_token, string refresh_token, int expires_in)
	    {
		    throw new NotImplementedException();
	    }

	    public Task<CrawlList> CrawlPersonsCti(int start, int page = 50)
	    {
		    throw new NotImplementedException();
	    }
    }
}

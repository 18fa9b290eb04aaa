/*
 * Adapts a remote notarial service, reached through a WSSignature client, to the interop connector
 * interfaces. It searches and reads case files, acts, persons and properties, downloads document
 * bytes and uploads new documents. OpenSession must succeed before anything else, because it is
 * the only place that sets _service, and most service-backed members throw ConfigurationException
 * while _service is null. Read paths go from a service call through the private Map helpers into
 * interop DTOs; those helpers call _cog to turn a town and postal code into commune names and
 * INSEE codes. Uploads make the stream seekable, hash it with MD5, upload it, then look up the
 * newest edoc to find the new id. A static lastoksettings string, shared across instances, lets
 * later sessions skip the credential check.
 */
using HeyRed.Mime;

using Microsoft.Extensions.Logging;

using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.Exceptions;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.norm02;
using BRINETRO.Interop.Domain.Rights;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

using VelveRel.Signature;
using VelveRel.Signature.mobile;

using EnumTypeDossier = BRINETRO.Interop.Domain.norm02.EnumTypeDossier;
using FichierType = BRINETRO.Interop.Domain.norm02.FichierType;
using static BRINETRO.Interop.Domain.norm02.EnumComplementNumeroVoie;

namespace BRINETRO.Interop.SignatureConnector
{
#nullable enable

	/// <summary>
	/// One instance wraps one LocalConfiguration and, after OpenSession, one WSSignature client.
	/// Operations the remote side does not support here, such as creating case files, linking or
	/// OAuth, throw NotImplementedException.
	/// </summary>
	public class SignatureConnector : ILraConnector, IRecherche, IObjet, IFichier, ILier, ICti
	{
		/// <summary>
		/// Holds URL + user name + encrypted password from the last successful credential check,
		/// and stays null until one succeeds. Nothing in this class sets it back to null, so a
		/// matching key keeps skipping the check for the rest of the process.
		/// </summary>
		private static string? lastoksettings;
		/// <summary>
		/// Chosen once in the constructor and passed to every WSSignature built by OpenSession.
		/// </summary>
		private readonly string _signapiKey;
		/// <summary>
		/// ForceInitialize writes this base address into _config.LraUrl.
		/// </summary>
		private const string defaultApiUrl = "https://api.signatureparralbenex.fr/rest/";

		/// <summary>
		/// Base used to build the "LIEN=" deep links in search results and in LireDossier, with the
		/// object id placed after the "#/" route.
		/// </summary>
		private const string defaultWebsiteUrl = "https://www.signatureparralbenex.fr/";
		private readonly ILoggerFactory _loggerFactory;
		private readonly ILogger LogMgr;

		private readonly ApplicationConfiguration _aconfig;

		/// <summary>
		/// OpenSession and ForceInitialize both write LraUrl back onto this object, so their URL
		/// changes persist beyond the call.
		/// </summary>
		private readonly LocalConfiguration _config;

		/// <summary>
		/// Null until OpenSession passes the credential check or reuses a cached key. Read and
		/// upload members test it and throw ConfigurationException when it is null.
		/// </summary>
		private WSSignature? _service;
		/// <summary>
		/// Called with a town name and postal code to get official commune names and INSEE codes,
		/// and with a country name to get its INSEE country code.
		/// </summary>
		private IInseeProvider _cog;
		/// <summary>
		/// Makes no network call. It only stores the dependencies and picks the API key from the
		/// configured URL.
		/// </summary>
		public SignatureConnector(ApplicationConfiguration aconf,
			LocalConfiguration config,
			ILoggerFactory factory,
			IInseeProvider cog)
		{
			_loggerFactory = factory;
			_cog = cog;
			LogMgr = _loggerFactory.CreateLogger<SignatureConnector>();
			_config = config;
			_aconfig = aconf;
			// The preprod key is picked only when LraUrl contains "preprod". A null LraUrl keeps
			// the default key.
			_signapiKey = "<SIGNATURE_API_KEY>";
			if (_config.LraUrl != null && _config.LraUrl.Contains("preprod"))
				_signapiKey = "<SIGNATURE_API_KEY_PREPROD>";
		}
		/// <summary>
		/// Only OpenSession sets this, and only to true. Nothing shown here resets it to false.
		/// </summary>
		public bool IsSessionOpen { get; private set; }

		public async Task<bool> OpenSession()
		{
			try
			{
				// A base URL ending in "/api/" loses that segment, so a base ending in "/api/"
				// becomes the same base ending in "/". The change is written to _config, so the
				// next call no longer matches. A null LraUrl throws here, and the outer catch logs
				// it and returns false.
				if (_config.LraUrl.EndsWith("/api/"))
					_config.LraUrl = _config.LraUrl.Replace("/api/", "/");
				// A new client is built on every call, even when the cached key is then reused.
				// The password comes from GetLraPassword, while the cache key below uses the
				// encrypted form.
				var service = new WSSignature(_loggerFactory, _config.LraUrl, true, _signapiKey, _config.LraUserName,
					_config.GetLraPassword());
				// Example: URL "U", user "u" and encrypted password "p" give the key "Uup". It is
				// compared as plain string equality with the stored one.
				var cacheKey = _config.LraUrl + _config.LraUserName + _config.LraEncryptedPassword;
				// The cache key is static, so it is shared by every instance in the process. When
				// URL, user and encrypted password match the last successful login, the test
				// search is skipped and the session counts as open without any network call.
				if (lastoksettings != null && lastoksettings == cacheKey)
				{
					//Avec ses credentials quand on regarde 20 paquets d'un coup, ça re ping le login, et ça fout une erreur 429
					//du coup, on sauvegarde l'état précédent pour reprendre directement la main sans faire l'appel s'il n'a pas changé
					IsSessionOpen = true;
					_service = service;
					return true;
				}

				List<dossier> result;
				try
				{
					// A search for a fixed term serves as the credential check. An exception or a
					// null result means login failed, and lastoksettings is then left unchanged.
					result = await service.RechercheDossiers("CECIESTUNTEST");
				}
				catch (Exception)
				{
					// A failed test search returns false without logging. Only exceptions raised
					// outside this inner try reach the error log below.
					return false;
				}

				// A search that completes but yields null is treated the same as a login failure.
				if (result == null)
					return false;

				_service = service;
				IsSessionOpen = true;
				// The key is stored only after a non-null search result. Any later instance with
				// the same settings then skips the check.
				lastoksettings = cacheKey;
				return true;
			}
			catch (Exception exc)
			{
				// The log records the server URL and the user name, but not the password.
				LogMgr.LogError(exc, $"Impossible d'initialiser le connecteur Signature. Erreur à l'ouverture de session pour le serveur {_config.LraUrl} et l'utilisateur {_config.LraUserName}");
				return false;
			}
		}

		/// <summary>
		/// The return value is always true, so it reports nothing about reachability. A caller
		/// still needs OpenSession afterwards to get a usable _service.
		/// </summary>
		public bool ForceInitialize()
		{
			// Only the URL is reset to the default API. No session is opened here.
			_config.LraUrl = defaultApiUrl;
			return true;
		}

		/// <summary>
		/// Declared async but contains no await, so it completes synchronously and makes no service
		/// call.
		/// </summary>
		public async Task<string?> SessionInfo()
		{
			var name = _config.LraUserName;
			// Returns the part after the last dot of the user name. For example, "office.jdupont"
			// gives "jdupont". Returns null when there is no user name.
			return name?.Split('.').LastOrDefault();
		}

		/// <summary>
		/// The service returns the whole result set, and only the requested page is mapped. Each
		/// hit gets four comments written as KEY=value strings, in the order NOTAIRE, CLERC, LIEN,
		/// NATURE. Consumers that parse them rely on those prefixes.
		/// </summary>
		public async Task<ListePaginee<FicheType>> ChercherDossiers(string criteria, RequetePaginee pagination)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			// A null result from the service makes the Skip below throw rather than return an
			// empty page.
			var data = await _service.RechercheDossiers(criteria);
			// Paging is done in memory over the full search result. Page numbers start at 1, so
			// page 2 of size 20 skips 20 items. The total is the count before paging.
			return new ListePaginee<FicheType>(
				data.Skip((pagination.NumeroPage - 1) * pagination.TaillePage)
					.Take(pagination.TaillePage)
					.Select(d => new FicheType()
					{
						id = $"{d.id}",
						intitule = d.nom,
						identifiantMetier = d.numero,
						commentaires = new List<FicheTypeCommentaires>
						{
							new()
							{
								// Concatenating with a null notary name yields "NOTAIRE=" with an
								// empty value, not "NOTAIRE=null".
								Value = $"NOTAIRE=" + d.notaire?.nom
							},
							new()
							{
								Value = $"CLERC=" + d.clerc?.nom
							},
							new()
							{
								Value = $"LIEN={defaultWebsiteUrl}#/dossier/{d.id}/accueil"
							},
							new()
							{
								Value = $"NATURE=" + d.nature
							}
						}
					}),
				pagination,
				data.Count());
		}

		/// <summary>
		/// The title joins name and nature with one space. Name "Vente" and nature "Projet" give
		/// "Vente Projet". No comments or links are attached to acts.
		/// </summary>
		public async Task<ListePaginee<FicheType>> ChercherActes(string criteria, RequetePaginee pagination)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			var data = await _service.RechercheActes(criteria);
			return new ListePaginee<FicheType>(
				data.Skip((pagination.NumeroPage - 1) * pagination.TaillePage)
					.Take(pagination.TaillePage)
					.Select(d => new FicheType()
					{
						id = $"{d.id}",
						intitule = $"{d.nom} {d.nature}",
						identifiantMetier = d.numero
					}),
				pagination,
				data.Count());
		}

		/// <summary>
		/// Each person gets a residence comment and a link. The link always uses the physique
		/// client route, whatever the person's nature.
		/// </summary>
		public async Task<ListePaginee<FicheType>> ChercherPersonnes(string criteria, RequetePaginee pagination)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			var data = await _service.RecherchePersonnes(criteria);
			return new ListePaginee<FicheType>(
				data.Skip((pagination.NumeroPage - 1) * pagination.TaillePage)
					.Take(pagination.TaillePage)
					.Select(d => new FicheType()
					{
						id = $"{d.id}",
						intitule = d.nom,
						identifiantMetier = d.numero,
						commentaires = new List<FicheTypeCommentaires>
						{
							new()
							{
								// The stamp is the local time at mapping, not a date taken from
								// the person record.
								date = DateTime.Now,
								Value = "Résidant à " + (d.ville ?? "Non renseigné")
							},
							new()
							{
								Value = $"LIEN={defaultWebsiteUrl}#/client-v2/physique/{d.id}/informations-principales"
							}
						}
					}),
				pagination,
				data.Count());
		}

		/// <summary>
		/// Properties carry only id, name and number in search results. The full address is built
		/// only when a property is read.
		/// </summary>
		public async Task<ListePaginee<FicheType>> ChercherBiens(string criteria, RequetePaginee pagination)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			var data = await _service.RechercheImmeubles(criteria);
			return new ListePaginee<FicheType>(
				data.Skip((pagination.NumeroPage - 1) * pagination.TaillePage)
					.Take(pagination.TaillePage)
					.Select(d => new FicheType()
					{
						id = $"{d.id}",
						intitule = d.nom,
						identifiantMetier = d.numero
					}),
				pagination,
				data.Count());
		}

		/// <summary>
		/// Every person of a case file becomes a party of type Personne. The notary attached to
		/// each party is the case file's own notary, built again for each person.
		/// </summary>
		private PartieType MapPartie(personne personne, dossier result)
		{
			return new PartieType()
			{
				type = EnumTypePartie.Personne,
				personne = new ElementReferenceType()
				{
					@ref = $"{personne.id}",
					intitule = personne.nom
				},
				notaire = MapNotaireFromDossier(result)
			};
		}

		/// <summary>
		/// Builds only the reference form used in DossierType.biens, with id and name. The
		/// one-argument overload below builds the full property record.
		/// </summary>
		private BienMutationType MapImmeuble(immeuble immeuble, dossier dossier)
		{
			return new BienMutationType
			{
				@ref = $"{immeuble.id}",
				intitule = immeuble.nom
			};
		}

		/// <summary>
		/// identifiantMetier falls back to the id: numero null with id 42 gives "42". The address
		/// is typed DOMICILE, and its locality and INSEE code both come from _cog, using the
		/// property's town and postal code.
		/// </summary>
		private ImmeubleType MapImmeuble(immeuble immeuble)
		{
			return new ImmeubleType()
			{
				intitule = immeuble.nom,
				identifiantMetier = immeuble.numero ?? $"{immeuble.id}",
				id = $"{immeuble.id}",
				localisation = new LocalisationType()
				{
					adresse = new AdresseType
					{
						type = "DOMICILE",
						localite = _cog.CommuneNomOfficiel(immeuble.ville,immeuble.codePostal),
						codeCommunePostal = immeuble.codePostal,
						codeCommuneInsee = _cog.CommuneCodeInsee(immeuble.ville,immeuble.codePostal),
					}
				}
			};
		}

		/// <summary>
		/// The act becomes a single version of type Indefini that carries the case file's notary.
		/// The signature date is converted only when present, so unsigned acts have a null
		/// dateActe.
		/// </summary>
		private DocumentActeType MapActe(acte acte, dossier result)
		{
			var name = acte.nom;
			// The ".docx" suffix is added only for the MIME type and file name. intitule keeps the
			// raw name.
			if (!name.EndsWith(".docx", StringComparison.OrdinalIgnoreCase))
				name += ".docx";

			var type = new DocumentActeType
			{
				id = $"{acte.id}",
				nature = new List<string>() { acte.nature },
				intitule = acte.nom,
				identifiantMetier = acte.numero,
				version = new List<DocumentActeTypeVersion>
				{
					new DocumentActeTypeVersion
					{
						// An act of size 0 gets an empty file list, so no download route is
						// offered. Otherwise one file points to the act route under this case
						// file, which TelechargerDossierActe serves.
						type = EnumTypeVersionDocument.Indefini,
						notaire = MapNotaireFromDossier(result),
						dateActe = acte.dateSignature != null ? FromUnix(acte.dateSignature.Value) : null,
						fichier = acte.taille == 0 ? new List<FichierType>() : new List<FichierType>
						{
							new FichierType
							{
								// Example: name "Contrat" becomes "Contrat.docx" here, so the MIME
								// lookup returns the Word document type and the safe file name
								// ends in ".docx".
								mimeType = MimeTypesMap.GetMimeType(name),
								nomFichier = FileHelper.GetSafeFilename(name),
								uri = $"/interop/1.0/telecharger/dossier/{result.id}/acte/{acte.id}"
							}
						}
					}
				}
			};
			return type;
		}

		/// <summary>
		/// A letter name without an extension gets ".docx" in the title and in the file name.
		/// "Lettre" becomes "Lettre.docx", while "Lettre.pdf" stays unchanged. The URI carries
		/// nature=courrier, which steers InternalDownload and LireDossierDocument to the letter
		/// kind.
		/// </summary>
		private DocumentSimpleType MapCourrier(courrier courrier, dossier result)
		{
			var nom = courrier.nom + (string.IsNullOrEmpty(Path.GetExtension(courrier.nom)) ? ".docx" : "");
			var type = new DocumentSimpleType
			{
				id = $"{courrier.id}",
				nature = new List<string>() { courrier.nature },
				intitule = nom,
				fichier = new List<FichierType>
				{
					new FichierType
					{
						mimeType = MimeTypesMap.GetMimeType(courrier.nom + (string.IsNullOrEmpty(Path.GetExtension(courrier.nom)) ? ".docx" : Path.GetExtension(courrier.nom))),
						nomFichier = FileHelper.GetSafeFilename(nom),
						uri = $"/interop/1.0/telecharger/dossier/{result.id}/document/{courrier.id}?nature=courrier"
					}
				}
			};
			return type;
		}

		/// <summary>
		/// Static because it needs no _cog or _service. The name is used unchanged for title, MIME
		/// type and file name, so an email without an extension gets whatever MIME type the lookup
		/// gives for a bare name.
		/// </summary>
		private static DocumentSimpleType MapCourriel(courriel courriel, dossier result)
		{
			var type = new DocumentSimpleType
			{
				id = $"{courriel.id}",
				identifiantMetier = courriel.numero,
				nature = new List<string>() { courriel.nature },
				intitule = courriel.nom,
				fichier = new List<FichierType>
				{
					new FichierType
					{
						mimeType = MimeTypesMap.GetMimeType(courriel.nom),
						nomFichier = FileHelper.GetSafeFilename(courriel.nom),
						uri = $"/interop/1.0/telecharger/dossier/{result.id}/document/{courriel.id}?nature=courriel"
					}
				}
			};
			return type;
		}

		/// <summary>
		/// Shared by case file pieces, edocs of case files, persons and properties, and act
		/// annexes. source and idsource form the URI path: source "dossier", idsource "12", edoc 7
		/// and nature "piece" give "/interop/1.0/telecharger/dossier/12/document/7?nature=piece".
		/// </summary>
		private static DocumentSimpleType MapPiece(eDocument edoc, string source, string idsource, string nature = "edoc")
		{
			var name = edoc.nom;
			// With no extension, edoc.nature is used as the extension. ".docx" is used only for
			// pieces without a nature. Other edocs keep the bare name.
			if (string.IsNullOrEmpty(Path.GetExtension(edoc.nom)))
				if (edoc.nature != null)
					name = name + "." + edoc.nature;
				else if (nature == "piece")
						name += ".docx";

			var type = new DocumentSimpleType
			{
				id = $"{edoc.id}",
				identifiantMetier = edoc.numero,
				nature = new List<string> { edoc.nature },
				intitule = edoc.nom,
				fichier = new List<FichierType>
				{
					new FichierType
					{
						mimeType = MimeTypesMap.GetMimeType(name),
						nomFichier = FileHelper.GetSafeFilename(name),
						uri = $"/interop/1.0/telecharger/{source}/{idsource}/document/{edoc.id}?nature={nature}"
					}
				}
			};
			return type;
		}

		/// <summary>
		/// Returns null only when the case file has no notary. Otherwise it builds one contact with
		/// two phone entries, mobile then fixe, and one email. These entries are added even when
		/// their values are null.
		/// </summary>
		private NotaireType? MapNotaireFromDossier(dossier result)
		{
			if (result.notaire == null)
				return null;
			return new NotaireType()
			{
				nom = result.notaire.nom,
				codeCRPCEN = result.notaire.numero,
				ville = result.notaire.ville,
				contact = new List<ContactType>
				{
					new ContactType()
					{
						nom = result.notaire.nom,
						telephone = new List<ContactTypeTelephone>
						{
							new()
							{
								type = "mobile",
								Value = result.notaire.telephoneMobile
							},
							new()
							{
								type = "fixe",
								Value = result.notaire.telephone
							}
						},
						adresse = new List<AdresseType>
						{
							new()
							{
								localite = _cog.CommuneNomOfficiel(result.notaire.ville, result.notaire.codePostal),
								codeCommunePostal = result.notaire.codePostal,
								codeCommuneInsee = _cog.CommuneCodeInsee(result.notaire.ville, result.notaire.codePostal),
								complementAdresse1 = result.notaire.adresse,
								complementAdresse2 = result.notaire.complementAdresse
							}
						},
						email = new List<ContactTypeEmail>
						{
							new()
							{
								type = "email",
								Value = result.notaire.email
							}
						}
					}
				}
			};
		}

		/// <summary>
		/// Matching is exact and case-sensitive, so "Madame" or "madame" map to null, just like
		/// unknown values.
		/// </summary>
		private EnumCivilite? MapCivilite(string signatureCivilite)
		{
			// Unknown or null civility values map to null.
			var civilNum = signatureCivilite switch
			{
				"MADAME" => (int?)EnumCivilite.Madame,
				"MADEMOISELLE" => (int?)EnumCivilite.Mademoiselle,
				"MAITRE" => (int?)EnumCivilite.Maitre,
				"MONSIEUR" => (int?)EnumCivilite.Monsieur,
				_ => null
			};
			if (civilNum == null)
				return null;
			return (EnumCivilite)civilNum;
		}

		/// <summary>
		/// Monsieur itself and every unmatched value take the last branch. A round trip from
		/// "MONSIEUR" through the other overload and back is therefore stable.
		/// </summary>
		private string MapCivilite(EnumCivilite? interopCivilite)
		{
			// Null or unmatched values become "MONSIEUR".
			return interopCivilite == EnumCivilite.Madame
				? "MADAME"
				: interopCivilite == EnumCivilite.Mademoiselle
					? "MADEMOISELLE"
					: interopCivilite == EnumCivilite.Maitre
						? "MAITRE"
						: "MONSIEUR";
		}

		/// <summary>
		/// Builds an INSEE commune code from a topad record. InseeToTopad does the reverse split,
		/// with a fixed two-character department.
		/// </summary>
		private string? codeinseefromtopad(topad topad)
		{
			if (topad == null)
				return null;
			if (string.IsNullOrEmpty(topad.codePostal))
				return null;
			if (string.IsNullOrEmpty(topad.codeCommune))
				return null;
			// The postal code prefix is padded with the commune code up to 5 characters. For
			// example, postal "75011" with commune "111" gives "75" + "111" = "75111". A postal
			// code shorter than 5 - codeCommune.Length makes Substring throw.
			return topad.codePostal.Substring(0, 5 - topad.codeCommune.Length) + topad.codeCommune;
		}
		/// <summary>
		/// Combines the main-API person, which supplies id, number and display name, with the
		/// mobile record, which supplies civil state. First names are split on spaces and numbered
		/// from 1: "Jean Paul" gives 1 "Jean" and 2 "Paul". The surname fills both nom and
		/// nomUsage. The birth-country code is also reused as the nationality code. Commune names
		/// come from _cog, with the vanished-town name as the fallback when _cog returns null.
		/// </summary>
		private PersonnePhysiqueType MapPersonnePhysique(personne result, personnePhysiqueMobile mobile, List<DocumentSimpleType>? edocs)
		{
			// Marital status is chosen by the first substring found, checked in this order:
			// "Marié", "Divorcé", "Pacsé", "Remarié", "Veu". Text matching none of them gives
			// Inconnu. Married and remarried entries are filled with Inconnu for the regime and
			// Non for the contract and pending divorce.
			return new PersonnePhysiqueType
			{
				id = $"{result.id}",
				identifiantMetier = result.numero,
				intitule = result.nom,
				etatCivil = new PersonnePhysiqueTypeEtatCivil
				{
					nom = mobile.nom,
					nomUsage = mobile.nom,
					prenom = string.IsNullOrEmpty(mobile.prenom) ? (List<PersonnePhysiqueTypeEtatCivilPrenom>?)null : mobile.prenom.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select((n, i) => new PersonnePhysiqueTypeEtatCivilPrenom() { numero = $"{(i + 1)}", Value = n }).ToList(),
					civilite = MapCivilite(mobile.civilite),
					dateNaissance = FromUnix(mobile.dateNe),
					codePaysNaissance = mobile.paysNe?.code.ToString(),
					codeCommuneNaissanceInsee = codeinseefromtopad(mobile.topadNe),
					libelleCommuneNaissance = _cog.CommuneNomOfficiel(mobile.topadNe?.nomVille,mobile.topadNe?.codePostal) ?? mobile.villeNaissanceDisparue?.nomVille,
					codeNationalite = mobile.paysNe?.code.ToString(),
					codeCommuneDecesInsee = codeinseefromtopad(mobile.topadDeces),
					libelleCommuneDeces = _cog.CommuneNomOfficiel(mobile.topadDeces?.nomVille,mobile.topadDeces?.codePostal) ?? mobile.villeDecesDisparue?.nomVille,
					dateDeces = mobile.dateDeces.HasValue ? FromUnix(mobile.dateDeces.Value) : null
				},
				situation = new PersonnePhysiqueTypeSituation(),
				situationsMatrimoniales = new PersonnePhysiqueTypeSituationsMatrimoniales
				{
					Items = new List<SituationMatrimonialeType>
					{
						mobile.infoMatrimoniale.Contains("Marié") ? new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie
						{
							type = EnumSituationMatrimoniale.Marie,
							regimeMatrimonial = EnumRegimeMatrimonial.Inconnu,
							contratMariage = EnumOuiNon.Non,
							divorceEnCours = EnumOuiNon.Non,
						} : mobile.infoMatrimoniale.Contains("Divorcé") ? new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorce
						{
							type = EnumSituationMatrimoniale.Divorce,
						} : mobile.infoMatrimoniale.Contains("Pacsé") ? new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialePacs
						{
							type = EnumSituationMatrimoniale.Pacse,
							regimeMatrimonial = EnumRegimeMatrimonial.PacsInconnu,
						} : mobile.infoMatrimoniale.Contains("Remarié") ? new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie
						{
							type = EnumSituationMatrimoniale.Remarie,
							regimeMatrimonial = EnumRegimeMatrimonial.Inconnu,
							contratMariage = EnumOuiNon.Non,
							divorceEnCours = EnumOuiNon.Non,
						} : mobile.infoMatrimoniale.Contains("Veu") ? new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeVeuvage
						{
							type = EnumSituationMatrimoniale.Veuf,
						} : new SituationMatrimonialeType
						{
							type = EnumSituationMatrimoniale.Inconnu,
						}
					}
				},
				contact = new List<ContactType> { MapPersonneContact(result, mobile) },
				document = edocs
			};
		}

		/// <summary>
		/// raisonSociale repeats the person's display name. The RCS state is exactly "Immatriculé"
		/// for Immatricule, any text containing "cours" for EnCours, and anything else for
		/// NonImmatricule. The legal category is the numeric id of formeteleacte, written as text.
		/// </summary>
		private PersonneMoraleType MapPersonneMorale(personne result, personneMoraleMobile mobile, List<DocumentSimpleType>? edocs)
		{
			return new PersonneMoraleType
			{
				id = $"{result.id}",
				intitule = result.nom,
				identifiantMetier = result.numero,
				identite = new IdentitePersonneMoraleType
				{
					raisonSociale = result.nom,
					RCS = new IdentitePersonneMoraleTypeRCS
					{
						adresseGreffe = new AdresseType
						{
							localite = _cog.CommuneNomOfficiel(mobile.topadRCS?.nomVille,mobile.topadRCS?.codePostal),
							codeCommunePostal = mobile.topadRCS?.codePostal,
							codeCommuneInsee = codeinseefromtopad(mobile.topadRCS)
						},
						situationRCS = mobile.etatRCS == "Immatriculé" ? EnumSituationRCS.Immatricule : mobile.etatRCS.Contains("cours") ? EnumSituationRCS.EnCours : EnumSituationRCS.NonImmatricule
					},
					categorieJuridique = mobile.formeteleacte?.id.ToString(),
					capital = mobile.capital,
					siren = mobile.siret,
					siegeSocial = MapAdresse(result, mobile)
				},
				contact = new List<ContactType> { MapPersonneContact(result, mobile) },
				document = edocs
			};
		}

		/// <summary>
		/// Signature dates are Unix milliseconds, converted to local time with day precision. For
		/// example, 0 gives 1970-01-01 UTC shown in the local zone.
		/// </summary>
		private DateAvecPrecisionType FromUnix(long tick)
		{
			return new DateAvecPrecisionType
			{
				precision = EnumPrecisionDate.Jour,
				Value = DateTimeOffset.FromUnixTimeMilliseconds(tick).LocalDateTime
			};
		}

		/// <summary>
		/// This overload is picked for nullable values, such as a death date, and returns null for
		/// a null input. Both overloads produce the same day-precision value otherwise.
		/// </summary>
		private DateAvecPrecisionType? FromUnix(long? tick)
		{
			if (tick == null) return null;
			return new DateAvecPrecisionType
			{
				precision = EnumPrecisionDate.Jour,
				Value = DateTimeOffset.FromUnixTimeMilliseconds(tick.Value).LocalDateTime
			};
		}

		private long? ToUnixNull(DateAvecPrecisionType? tick)
		{
			if (tick == null)
				return null;
			// This is the reverse of FromUnix. The offset comes from the DateTime's Kind, local or
			// UTC.
			return new DateTimeOffset(tick.Value).ToUnixTimeMilliseconds();
		}

		/// <summary>
		/// Non-null counterpart, used for the birth date. A value coming from FromUnix has Local
		/// kind, so a round trip returns the same millisecond count.
		/// </summary>
		private long ToUnix(DateAvecPrecisionType tick)
		{
			return new DateTimeOffset(tick.Value).ToUnixTimeMilliseconds();
		}


		/// <summary>
		/// Copies interop data onto the mobile record. Only fields present in the source overwrite
		/// existing values, so null or empty inputs keep what pphy already had.
		/// </summary>
		private async Task MapPersonnePhysique(PersonnePhysiqueType result, personnePhysiqueMobile pphy)
		{
			if (result.etatCivil != null)
			{
				if (!string.IsNullOrEmpty(result.etatCivil.nom))
					pphy.nom = result.etatCivil.nom;
				if (result.etatCivil.prenom != null && result.etatCivil.prenom.Any())
					pphy.prenom = string.Join(" ", result.etatCivil.prenom.Select(p => p.Value));
				if (result.etatCivil.civilite is not null)
					pphy.civilite = MapCivilite(result.etatCivil.civilite);
				if (result.etatCivil.dateDeces is not null)
				{
					// Inside this branch the test is always true, so decede becomes true whenever
					// a death date is supplied. Without a death date, decede keeps its previous
					// value.
					pphy.decede = result.etatCivil.dateDeces is not null;
					pphy.dateDeces = ToUnixNull(result.etatCivil.dateDeces);
				}
				if (result.etatCivil.codeCommuneDecesInsee is not null)
					pphy.topadDeces = await InseeToTopad(result.etatCivil.codeCommuneDecesInsee);
				if (result.etatCivil.dateNaissance is not null)
					pphy.dateNe = ToUnix(result.etatCivil.dateNaissance);
				if (result.etatCivil.codePaysNaissance is not null)
					pphy.paysNe = await InseeToPays(result.etatCivil.codePaysNaissance);
				if (result.etatCivil.codeCommuneNaissanceInsee is not null)
					pphy.topadNe = await InseeToTopad(result.etatCivil.codeCommuneNaissanceInsee);
			}
			// Sub-objects are created first so that the address and contact assignments below
			// never see null.
			if (pphy.adressePrincipale == null)
				pphy.adressePrincipale = new VelveRel.Signature.mobile.adresse();
			if (pphy.coordonneePersonnelle == null)
				pphy.coordonneePersonnelle = new coordonnee();
			if (pphy.coordonneeProfessionnelle == null)
				pphy.coordonneeProfessionnelle = new coordonnee();

			if (result.contact != null && result.contact.Any())
			{
				// Only the first contact and its first address are read. Any further contacts or
				// addresses in the DTO are ignored.
				var contact = result.contact.First();
				var adresse = contact.adresse?.FirstOrDefault();
				// Item holds either a street (AdresseTypeVoie) or a lieu-dit string, so at most
				// one of these two casts is non-null.
				var voie = adresse?.Item as AdresseTypeVoie;
				var lieuDit = adresse?.Item as string;
				if (adresse != null)
				{
					if (voie?.voie != null)
						pphy.adressePrincipale.nomVoie = voie?.voie;
					if (lieuDit != null)
						pphy.adressePrincipale.lieuDit = lieuDit;
					if (voie?.numero != null)
						pphy.adressePrincipale.numeroVoie = voie?.numero;
					if (adresse?.codeCommuneInsee != null)
						pphy.adressePrincipale.topad = await InseeToTopad(adresse?.codeCommuneInsee);
					// Bis, Ter, Quater and Quinquies map to their lowercase words. Any other
					// non-null value, such as NonRenseigne, becomes ",". ParseExtension strips
					// commas, so "," maps back to NonRenseigne.
					if (voie?.extensionNumero != null)
						pphy.adressePrincipale.ordreVoie = voie == null
							? ""
							: voie.extensionNumero == EnumComplementNumeroVoie.Bis
								? "bis"
								: voie.extensionNumero == EnumComplementNumeroVoie.Ter
									? "ter"
									: voie.extensionNumero == EnumComplementNumeroVoie.Quater
										? "quater"
										: voie.extensionNumero == EnumComplementNumeroVoie.Quinquies
											? "quinquies"
											: ",";
					// The street type is resolved through the service cache, so this write path
					// needs an open session. CreerPersonne checks _service before getting here.
					if (voie?.typeVoie != null)
						pphy.adressePrincipale.typeVoie = await _service.CacheTypeVoie(voie?.typeVoie);
				}
				// Personal email and phones fall back to the values already on pphy.
				pphy.coordonneePersonnelle.email = contact.email.FirstOrDefault(k => k.type == "PERSO")?.Value
					?? pphy.coordonneePersonnelle.email;
				// The type labels read here (PERSO, FIXE, MOBILE, PRO, MOBILEPRO) are the ones
				// MapPersonneContact writes, so a DTO built by this connector maps back to the
				// same fields.
				pphy.coordonneePersonnelle.telephoneFixe = contact.telephone.FirstOrDefault(k => k.type == "FIXE")?.Value
													  ?? pphy.coordonneePersonnelle.telephoneFixe;
				pphy.coordonneePersonnelle.telephonePortable = contact.telephone.FirstOrDefault(k => k.type == "MOBILE")?.Value
													  ?? pphy.coordonneePersonnelle.telephonePortable;

				// Professional values fall back to the personal ones just set when no PRO entry
				// exists. contact.email and contact.telephone must not be null.
				pphy.coordonneeProfessionnelle.email = contact.email.FirstOrDefault(k => k.type == "PRO")?.Value
						?? pphy.coordonneePersonnelle.email;
				// "PRO" is the label for both the professional email and the professional fixed
				// phone. A contact holding only MOBILE "0600" also gets "0600" as its professional
				// mobile.
				pphy.coordonneeProfessionnelle.telephoneFixe = contact.telephone.FirstOrDefault(k => k.type == "PRO")?.Value
													  ?? pphy.coordonneePersonnelle.telephoneFixe;
				pphy.coordonneeProfessionnelle.telephonePortable = contact.telephone.FirstOrDefault(k => k.type == "MOBILEPRO")?.Value
													  ?? pphy.coordonneePersonnelle.telephonePortable;
			}
		}

		/// <summary>
		/// Returns null for null or empty input without calling the service.
		/// </summary>
		private async Task<pays?> InseeToPays(string codePaysNaissance)
		{
			if (string.IsNullOrEmpty(codePaysNaissance))
				return null;
			// The country code must be numeric, because int.Parse throws otherwise. An empty code
			// returns null before parsing.
			return await _service.CachePays(int.Parse(codePaysNaissance));
		}

		/// <summary>
		/// A code shorter than two characters makes the first Substring throw, before any service
		/// call.
		/// </summary>
		private async Task<topad?> InseeToTopad(string codeCommuneInsee)
		{
			if (string.IsNullOrEmpty(codeCommuneInsee))
				return null;
			// The first two characters are read as the department number and the rest as the
			// commune code. For example, "75111" gives dept 75 and commune "111". int.Parse throws
			// on a department that is not numeric.
			var dept = codeCommuneInsee.Substring(0, 2);
			var commune = codeCommuneInsee.Substring(2);
			// Communes are fetched for the whole department, then filtered locally on the
			// remaining characters.
			var topad = await _service.CacheTopad(int.Parse(dept));
			// Returns null when no commune in the department matches, and the caller then stores
			// null.
			return topad.FirstOrDefault(t => t.codeCommune == commune);
		}
		/// <summary>
		/// The first name in the contact is only the first word after trimming: " Jean Paul " gives
		/// "Jean". Emails and phones are added only when non-empty, in a fixed order, and dashes
		/// are removed from phone numbers. A null mobile record passes the first null-conditional
		/// reads but throws at the coordinate checks below.
		/// </summary>
		private ContactType MapPersonneContact(personne result, personnePhysiqueMobile adressePersonnePhysique)
		{
			var contact = new ContactType
			{
				nom = adressePersonnePhysique?.nom,
				prenom = adressePersonnePhysique?.prenom?.Trim().Split(' ').FirstOrDefault(),
				civilite = adressePersonnePhysique != null ? MapCivilite(adressePersonnePhysique.civilite) : null,
				adresse = new List<AdresseType>
				{
					MapAdresse(result, adressePersonnePhysique)
				},
				email = new List<ContactTypeEmail>(),
				telephone = new List<ContactTypeTelephone>()
			};
			if (!string.IsNullOrEmpty(adressePersonnePhysique.coordonneePersonnelle?.email))
				contact.email.Add(new ContactTypeEmail
				{
					type = "PERSO",
					Value = adressePersonnePhysique.coordonneePersonnelle?.email
				});
			if (!string.IsNullOrEmpty(adressePersonnePhysique.coordonneeProfessionnelle?.email))
				contact.email.Add(new ContactTypeEmail
				{
					type = "PRO",
					Value = adressePersonnePhysique.coordonneeProfessionnelle.email
				});
			// Dashes are removed from phone numbers. For example, "01-23-45" becomes "012345".
			if (!string.IsNullOrEmpty(adressePersonnePhysique.coordonneePersonnelle?.telephoneFixe))
				contact.telephone.Add(new ContactTypeTelephone
				{
					type = "FIXE",
					Value = adressePersonnePhysique.coordonneePersonnelle?.telephoneFixe?.Replace("-", "")
				});
			if (!string.IsNullOrEmpty(adressePersonnePhysique.coordonneeProfessionnelle?.telephoneFixe))
				contact.telephone.Add(new ContactTypeTelephone
				{
					type = "PRO",
					Value = adressePersonnePhysique.coordonneeProfessionnelle.telephoneFixe?.Replace("-", "")
				});
			if (!string.IsNullOrEmpty(adressePersonnePhysique.coordonneePersonnelle?.telephonePortable))
				contact.telephone.Add(new ContactTypeTelephone
				{
					type = "MOBILE",
					Value = adressePersonnePhysique.coordonneePersonnelle?.telephonePortable?.Replace("-", "")
				});
			if (!string.IsNullOrEmpty(adressePersonnePhysique.coordonneeProfessionnelle?.telephonePortable))
				contact.telephone.Add(new ContactTypeTelephone
				{
					type = "MOBILEPRO",
					Value = adressePersonnePhysique.coordonneeProfessionnelle.telephonePortable?.Replace("-", "")
				});
			return contact;
		}

		/// <summary>
		/// A legal person gets its denomination as the contact name, with no first name or
		/// civility. Its single set of coordinates feeds every entry.
		/// </summary>
		private ContactType MapPersonneContact(personne result, personneMoraleMobile adressePersonnePhysique)
		{
			var contact = new ContactType
			{
				nom = adressePersonnePhysique?.denomination,
				adresse = new List<AdresseType>
				{
					MapAdresse(result, adressePersonnePhysique)
				},
				email = new List<ContactTypeEmail>(),
				telephone = new List<ContactTypeTelephone>()
			};
			// A legal person has only one set of coordinates, so the same email and fixed phone
			// are emitted both as personal and as professional entries.
			if (!string.IsNullOrEmpty(adressePersonnePhysique.coordonnees?.email))
				contact.email.Add(new ContactTypeEmail
				{
					type = "PERSO",
					Value = adressePersonnePhysique.coordonnees?.email
				});
			if (!string.IsNullOrEmpty(adressePersonnePhysique.coordonnees?.email))
				contact.email.Add(new ContactTypeEmail
				{
					type = "PRO",
					Value = adressePersonnePhysique.coordonnees.email
				});
			if (!string.IsNullOrEmpty(adressePersonnePhysique.coordonnees?.telephoneFixe))
				contact.telephone.Add(new ContactTypeTelephone
				{
					type = "FIXE",
					Value = adressePersonnePhysique.coordonnees?.telephoneFixe?.Replace("-", "")
				});
			if (!string.IsNullOrEmpty(adressePersonnePhysique.coordonnees?.telephoneFixe))
				contact.telephone.Add(new ContactTypeTelephone
				{
					type = "PRO",
					Value = adressePersonnePhysique.coordonnees.telephoneFixe?.Replace("-", "")
				});
			// Only a personal MOBILE entry is produced. No MOBILEPRO is emitted for legal persons,
			// so the write path would fall back to this value for the professional mobile.
			if (!string.IsNullOrEmpty(adressePersonnePhysique.coordonnees?.telephonePortable))
				contact.telephone.Add(new ContactTypeTelephone
				{
					type = "MOBILE",
					Value = adressePersonnePhysique.coordonnees?.telephonePortable?.Replace("-", "")
				});
			return contact;
		}

		/// <summary>
		/// When adressePrincipale exists, the address is typed SIEGE; otherwise it is typed
		/// DOMICILE. Items pairs the person's country name with its INSEE country code from _cog,
		/// and ItemsElementName tags them in the same order, so the two arrays must stay aligned.
		/// </summary>
		private AdresseType MapAdresse(personne result, personnePhysiqueMobile adressePhysique)
		{
			// When adressePrincipale is null, the branch below falls back to the person's flat
			// address field as the street and uses villeDisparue for the locality.
			if (adressePhysique.adressePrincipale != null)
			{
				// A non-empty lieuDit becomes the string Item. Otherwise a street is built from
				// name, number, type label and parsed extension. Locality falls back to the
				// foreign town name when _cog finds no commune.
				return new AdresseType
				{
					codeCommunePostal = adressePhysique.adressePrincipale.topad?.codePostal,
					codeCommuneInsee = codeinseefromtopad(adressePhysique.adressePrincipale.topad),
					localite = _cog.CommuneNomOfficiel(adressePhysique.adressePrincipale.topad?.nomVille, adressePhysique.adressePrincipale.topad?.codePostal) ?? adressePhysique.adressePrincipale.villeEtrangere,
					type = "SIEGE",
					Item = string.IsNullOrEmpty(adressePhysique.adressePrincipale.lieuDit) ? new AdresseTypeVoie
					{
						voie = adressePhysique.adressePrincipale?.nomVoie,
						numero = adressePhysique.adressePrincipale?.numeroVoie,
						typeVoie = adressePhysique.adressePrincipale?.typeVoie?.libelle,
						extensionNumero = ParseExtension(adressePhysique.adressePrincipale?.ordreVoie)
					} : (object?)adressePhysique.adressePrincipale.lieuDit,
					Items = new string[]
					{
						result.pays,
						_cog.PaysCodeInseeFromName(result.pays)
					},
					ItemsElementName = new ItemsChoiceType[]
					{
						ItemsChoiceType.codePays,
						ItemsChoiceType.codePaysInsee
					},
					complementAdresse1 = result.complementAdresse
				};
			}
			else
				return new AdresseType
				{
					codeCommunePostal = adressePhysique.adressePrincipale?.topad?.codePostal,
					codeCommuneInsee = codeinseefromtopad(adressePhysique.adressePrincipale?.topad),
					localite = _cog.CommuneNomOfficiel(adressePhysique.adressePrincipale?.topad?.nomVille, adressePhysique.adressePrincipale?.topad?.codePostal) ?? adressePhysique.villeDisparue?.nomVille,
					type = "DOMICILE",
					Item = adressePhysique.adressePrincipale != null ? (string.IsNullOrEmpty(adressePhysique.adressePrincipale.lieuDit) ? new AdresseTypeVoie
					{
						voie = adressePhysique.adressePrincipale?.nomVoie,
						numero = adressePhysique.adressePrincipale?.numeroVoie,
						typeVoie = adressePhysique.adressePrincipale?.typeVoie?.libelle,
						extensionNumero = ParseExtension(adressePhysique?.adressePrincipale?.ordreVoie)
					} : (object?)adressePhysique.adressePrincipale.lieuDit) : new AdresseTypeVoie
					{
						voie = result.adresse
					},
					Items = new string[]
					{
						result.pays,
						_cog.PaysCodeInseeFromName(result.pays)
					},
					ItemsElementName = new ItemsChoiceType[]
					{
						ItemsChoiceType.codePays,
						ItemsChoiceType.codePaysInsee
					},
					complementAdresse1 = result.complementAdresse
				};
		}

		/// <summary>
		/// Mirrors the physical-person version, using the legal person's adresse and villeDisparue
		/// fields. The same SIEGE/DOMICILE typing and country pairing apply.
		/// </summary>
		private AdresseType MapAdresse(personne result, personneMoraleMobile adresseMorale)
		{
			// Same split for legal persons, based on whether adresse is present.
			if (adresseMorale.adresse != null)
			{
				return new AdresseType
				{
					codeCommunePostal = adresseMorale.adresse.topad?.codePostal,
					codeCommuneInsee = codeinseefromtopad(adresseMorale.adresse.topad),
					localite = _cog.CommuneNomOfficiel(adresseMorale.adresse.topad?.nomVille, adresseMorale.adresse.topad?.codePostal) ?? adresseMorale.adresse.villeEtrangere,
					type = "SIEGE",
					Item = string.IsNullOrEmpty(adresseMorale.adresse.lieuDit) ? new AdresseTypeVoie
					{
						voie = adresseMorale.adresse?.nomVoie,
						numero = adresseMorale.adresse?.numeroVoie,
						typeVoie = adresseMorale.adresse?.typeVoie?.libelle,
						extensionNumero = ParseExtension(adresseMorale.adresse?.ordreVoie)
					} : (object?)adresseMorale.adresse.lieuDit,
					Items = new string[]
					{
						result.pays,
						_cog.PaysCodeInseeFromName(result.pays)
					},
					ItemsElementName = new ItemsChoiceType[]
					{
						ItemsChoiceType.codePays,
						ItemsChoiceType.codePaysInsee
					},
					complementAdresse1 = result.complementAdresse
				};
			}
			else
				return new AdresseType
				{
					codeCommunePostal = adresseMorale.adresse?.topad?.codePostal,
					codeCommuneInsee = codeinseefromtopad(adresseMorale.adresse?.topad),
					localite = _cog.CommuneNomOfficiel(adresseMorale.adresse?.topad?.nomVille, adresseMorale.adresse?.topad?.codePostal) ?? adresseMorale.villeDisparue?.nomVille,
					type = "DOMICILE",
					Item = adresseMorale.adresse != null ? (string.IsNullOrEmpty(adresseMorale.adresse.lieuDit) ? new AdresseTypeVoie
					{
						voie = adresseMorale.adresse?.nomVoie,
						numero = adresseMorale.adresse?.numeroVoie,
						typeVoie = adresseMorale.adresse?.typeVoie?.libelle,
						extensionNumero = ParseExtension(adresseMorale?.adresse?.ordreVoie)
					} : (object?)adresseMorale.adresse.lieuDit) : new AdresseTypeVoie
					{
						voie = result.adresse
					},
					Items = new string[]
					{
						result.pays,
						_cog.PaysCodeInseeFromName(result.pays)
					},
					ItemsElementName = new ItemsChoiceType[]
					{
						ItemsChoiceType.codePays,
						ItemsChoiceType.codePaysInsee
					},
					complementAdresse1 = result.complementAdresse
				};
		}
		/// <summary>
		/// Public, and also used by every address mapping to read back the ordreVoie text produced
		/// on the write path.
		/// </summary>
		public EnumComplementNumeroVoie ParseExtension(string numero)
		{
			// Commas are removed and the comparison ignores case. For example, ",Bis" gives Bis.
			// Null, empty or unknown text gives NonRenseigne.
			var normalizedNumero = numero?.Replace(",", string.Empty) ?? string.Empty;
			if (normalizedNumero.ToLowerInvariant() == "bis")
				return EnumComplementNumeroVoie.Bis;
			if (normalizedNumero.ToLowerInvariant() == "ter")
				return EnumComplementNumeroVoie.Ter;
			if (normalizedNumero.ToLowerInvariant() == "quater")
				return EnumComplementNumeroVoie.Quater;
			if (normalizedNumero.ToLowerInvariant() == "quinquies")
				return EnumComplementNumeroVoie.Quinquies;
			return EnumComplementNumeroVoie.NonRenseigne;
		}

		/// <summary>
		/// The details are fetched once, and parties, properties and the notary all come from that
		/// single object. The document and act lists start empty and are filled only when
		/// avecAnnexes or avecActes is set, so LireDossierAssociations gets empty lists.
		/// </summary>
		public async Task<DossierType?> LireDossier(string id,
			bool avecAnnexes,
			bool avecActes,
			bool avecFinance)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			var result = await _service.RechercheDetailsDossier($"{id}");
			var dossierLra = result;
			// The type is Vente only for the exact nature "Vente" and Autre otherwise.
			// donneeComplementaire carries the same four keys as the search comments, here as
			// separate name/value pairs.
			var dossier = new DossierType
			{
				id = $"{dossierLra.id}",
				type = new List<EnumTypeDossier>() { dossierLra.nature == "Vente" ? EnumTypeDossier.Vente : EnumTypeDossier.Autre },
				intitule = dossierLra.nom,
				parties = dossierLra.personnes.Select(pers => MapPartie(pers, dossierLra)).ToList(),
				biens = dossierLra.immeubles.Select(imm => MapImmeuble(imm, dossierLra)).ToList(),
				document = new List<DocumentSimpleType>(),
				documentActe = new List<DocumentActeType>(),
				donneeComplementaire = new List<DonneeComplementaireType>()
				{
					new DonneeComplementaireType()
					{
						nom = "NOTAIRE",
						Value = dossierLra.notaire?.nom
					},
					new DonneeComplementaireType()
					{
						nom = "CLERC",
						Value = dossierLra.clerc?.nom
					},
					new DonneeComplementaireType()
					{
						nom = "LIEN",
						Value = $"{defaultWebsiteUrl}#/dossier/{dossierLra.id}/accueil"
					},
					new DonneeComplementaireType()
					{
						nom = "NATURE",
						Value = dossierLra.nature,
					}
				}
			};
			// Each attachment source is loaded inside its own try block. A failure is only logged,
			// so the case file still returns with whatever loaded.
			if (avecAnnexes)
			{
				try
				{
					if (dossierLra.courriers != null)
					{
						// The mapping itself is synchronous; SelectAsync just runs it over every
						// letter before the results are added.
						var courriers = await dossierLra.courriers.SelectAsync(async c => MapCourrier(c, dossierLra));
						if (courriers != null && courriers.Any())
							dossier.document.AddRange(courriers);
					}
				}
				catch (Exception exc)
				{
					LogMgr.LogWarning(exc, "Erreur a l'obtention des courriers du dossier");
				}

				try
				{
					if (dossierLra.pieces != null)
					{
						// Select is deferred, so mapping errors surface at Any() or AddRange. Both
						// calls are still inside this try, so such errors are logged rather than
						// propagated.
						var pieces = dossierLra.pieces.Select(d => MapPiece(d, "dossier", $"{dossierLra.id}", "piece"));
						if (pieces != null && pieces.Any())
							dossier.document.AddRange(pieces);
					}
				}
				catch (Exception exc)
				{
					LogMgr.LogWarning(exc, "Erreur a l'obtention des pieces du dossier");
				}

				try
				{
					var edocs = await _service.RechercheEDocumentsDossier($"{id}");
					// Edocs use MapPiece's default nature "edoc", so their download URIs route to
					// the edoc kind first.
					var mappedEdocs = edocs?.Select(d => MapPiece(d, "dossier", $"{dossierLra.id}"));
					if (mappedEdocs != null && mappedEdocs.Any())
						dossier.document.AddRange(mappedEdocs);
				}
				catch (Exception exc)
				{
					LogMgr.LogWarning(exc, "Erreur a l'obtention des edocs du dossier");
				}
			}

			// Acts are mapped outside any try, so a failure here propagates to the caller instead
			// of being logged like the attachments above.
			if (avecActes && dossierLra.actes != null)
			{
				dossier.documentActe.AddRange(dossierLra.actes
					.Select(a => MapActe(a, dossierLra)));
			}

			return dossier;
		}

		/// <summary>
		/// Two calls are made: main details, then the matching mobile record by nature. Document
		/// edocs are fetched before the nature is known, so they are fetched even when the method
		/// then returns null.
		/// </summary>
		public async Task<FicheType?> LirePersonne(string id,
			bool avecDocuments = false)
		{
			if (_service == null)
				throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");

			var result = await _service.RechercheDetailsPersonne(id);
			if (result == null)
				return null;
			List<DocumentSimpleType>? edocs = null;
			if (avecDocuments)
				edocs = (await _service.RechercheEDocumentsPersonne($"{result.id}"))
					.Select(edoc => MapPiece(edoc, "personne", $"{result.id}")).ToList();
			FicheType? personne = null;
			// Only ClientPhysique and ClientMoral are mapped. Any other nature returns null. The
			// id must be numeric for int.Parse.
			if (result.nature == "ClientPhysique")
			{
				var mobile = await _service.MobilePersonnePhysique(int.Parse(id));
				if (mobile == null)
					throw new InvalidOperationException("La personne physique a été trouvée dans l'api principale, mais pas dans l'api mobile");
				personne = MapPersonnePhysique(result, mobile, edocs);
			}
			else if (result.nature == "ClientMoral")
			{
				var mobile = await _service.MobilePersonneMorale(int.Parse(id));
				if (mobile == null)
					throw new InvalidOperationException("La personne physique a été trouvée dans l'api principale, mais pas dans l'api mobile");
				personne = MapPersonneMorale(result, mobile, edocs);
			}

			return personne;
		}

		/// <summary>
		/// The details call returns a list, and only its first entry is mapped. An empty list or
		/// null returns null.
		/// </summary>
		public async Task<ImmeubleType?> LireBien(string id,
			bool avecDocuments = false)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			var result = await _service.RechercheDetailsImmeuble($"{id}");
			if (result == null || !result.Any())
				return null;
			var immeuble = MapImmeuble(result.First());
			if (avecDocuments)
				immeuble.document = (await _service.RechercheEDocumentsImmeuble($"{id}"))
					.Select(edoc => MapPiece(edoc, "personne", id)).ToList();
			return immeuble;
		}

		public Task<string> CreerDossier(DossierType dto)
		{
			throw new NotImplementedException();
		}

		public Task<string> CreerPersonne(PersonneMoraleType dto)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The mobile record starts empty, so only fields present in the DTO are set. Returns the
		/// created id as text, or null when the service returns nothing.
		/// </summary>
		public async Task<string?> CreerPersonne(PersonnePhysiqueType dto)
		{
			if (_service is null)
				throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			var mobile = new personnePhysiqueMobile();
			await MapPersonnePhysique(dto, mobile);
			var res = await _service.MobileCreerPersonnePhysique(mobile);
			return res?.id.ToString();
		}

		public Task<string> CreerImmeuble(ImmeubleType dto)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The act is fetched by its own id. The case file supplies only the notary and the id used
		/// in the act's download URI.
		/// </summary>
		public async Task<DocumentActeType?> LireDossierActe(string iddossier, string idacte)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			var dossier = await _service.RechercheDetailsDossier($"{iddossier}");
			if (dossier == null)
				return null;
			var result = await _service.RechercheDetailsActe($"{idacte}");
			if (result == null)
				return null;
			return MapActe(result, dossier);
		}

		/// <summary>
		/// Example: case file 5, act 9 and annex 3 give the URI
		/// "/interop/1.0/telecharger/dossier/5/acte/9/document/3?nature=edoc".
		/// </summary>
		public async Task<DocumentSimpleType?> LireDossierActeAnnexe(string iddossier, string idacte, string idannexe)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			var result = await _service.RechercheEDocumentsActe($"{idacte}");
			// Annexes are matched by comparing their id as a string with idannexe.
			var annexe = result?.FirstOrDefault(d => $"{d.id}" == idannexe);
			if (annexe == null)
				return null;
			return MapPiece(annexe, "dossier/" + iddossier + "/acte", idacte);
		}

		public async Task<DocumentSimpleType?> LireDossierDocument(string iddossier, string idannexe,
			string? nature = null)
		{
			//Peut être une pièce ou un document et il faut indiquer lequelle c'est... car natif dans l'API

			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			var dossier = await _service.RechercheDetailsDossier(iddossier);
			if (dossier == null)
				return null;

			//On essaie de deviner la nature, si elle n'est pas renseignée, avec un par un
			if (nature == "piece" || (string.IsNullOrEmpty(nature) && dossier.pieces?.Any(d => $"{d.id}" == idannexe) == true))
			{
				// With nature "piece" given explicitly, an id not found among the pieces returns
				// null. No other kind is tried.
				var piece = dossier.pieces?.FirstOrDefault(p => $"{p.id}" == idannexe);
				if (piece == null)
					return null;
				return MapPiece(piece, $"dossier", iddossier, "piece");
			}

			if (nature == "courrier" ||
				(string.IsNullOrEmpty(nature) && dossier.courriers?.Any(d => $"{d.id}" == idannexe) == true))
			{
				// The letter is looked up in the case file's own letter list, so no extra service
				// call is needed.
				var courrier = dossier.courriers?.Where(c => $"{c.id}" == idannexe).FirstOrDefault();
				if (courrier == null)
					return null;
				return MapCourrier(courrier, dossier);
			}

			// This is reached for nature "edoc" and for any other unmatched nature, including
			// unknown values.
			var result = await _service.RechercheEDocumentsDossier($"{iddossier}");
			var annexe = result?.FirstOrDefault(d => $"{d.id}" == idannexe);
			if (annexe == null)
				return null;
			return MapPiece(annexe, $"dossier", iddossier, "edoc");
		}

		public async Task<DocumentSimpleType?> LirePersonneDocument(string idpersonne, string idannexe)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			var result = await _service.RechercheEDocumentsPersonne($"{idpersonne}");
			var annexe = result?.FirstOrDefault(d => $"{d.id}" == idannexe);
			if (annexe == null)
				return null;
			return MapPiece(annexe, "personne", idpersonne);
		}

		public async Task<DocumentSimpleType?> LireBienDocument(string idbien, string idannexe)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			var result = await _service.RechercheEDocumentsImmeuble($"{idbien}");
			var annexe = result?.FirstOrDefault(d => $"{d.id}" == idannexe);
			if (annexe == null)
				return null;
			return MapPiece(annexe, "immeuble", idbien);
		}

		/// <summary>
		/// The option check comes before the session check, so an unsupported option throws
		/// NotImplementedException even without a session.
		/// </summary>
		public async Task<Stream?> TelechargerDossierActe(string iddossier, string idacte,
			TelechargerActeOption option = TelechargerActeOption.Automatique)
		{
			// Only Automatique and Projet are accepted, and both return the same act download.
			if (option != TelechargerActeOption.Automatique && option != TelechargerActeOption.Projet)
				throw new NotImplementedException("Seule l'obtention du projet est supporté (et le mode automatique)");
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			var buffer = await _service.DownloadDocumentActe($"{idacte}");
			if (buffer == null)
				return null;
			// The caller owns the returned MemoryStream and should dispose it.
			return new MemoryStream(buffer);
		}

		/// <summary>
		/// The case file and act ids are not used. Only the annex id reaches InternalDownload, with
		/// no nature, so every download kind is tried in turn.
		/// </summary>
		public async Task<Stream?> TelechargerDossierActeDocument(string iddossier, string idacte, string idannexe)
		{
			return await InternalDownload(idannexe);
		}

		public async Task<Stream?> TelechargerDossierDocument(string iddossier, string idannexe,
			string? nature = null)
		{
			// nature normally comes from the "?nature=" query of the URIs built by MapPiece and
			// MapCourrier, which limits the call to one download kind.
			return await InternalDownload(idannexe, nature);
		}

		public async Task<Stream?> TelechargerPersonneDocument(string idpersonne, string idannexe)
		{
			return await InternalDownload(idannexe);
		}

		public async Task<Stream?> TelechargerBienDocument(string idbien, string idannexe)
		{
			return await InternalDownload(idannexe);
		}

		/// <summary>
		/// A non-empty nature matching none of the four names, such as "x", skips every branch and
		/// returns null without any service call.
		/// </summary>
		private async Task<Stream?> InternalDownload(string idannexe, string? nature = null)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			byte[]? buffer;
			// With no nature, each download kind is tried in turn: edoc, piece, courrier, then
			// micen. The first non-null buffer wins. A given nature limits the call to that one
			// kind.
			if (string.IsNullOrEmpty(nature) || nature == "edoc")
			{
				buffer = await _service.DownloadDocument($"{idannexe}");
				if (buffer != null)
					return new MemoryStream(buffer);
			}

			if (string.IsNullOrEmpty(nature) || nature == "piece")
			{
				buffer = await _service.DownloadDocumentPiece($"{idannexe}");
				if (buffer != null)
					return new MemoryStream(buffer);
			}

			if (string.IsNullOrEmpty(nature) || nature == "courrier")
			{
				buffer = await _service.DownloadDocumentCourrier($"{idannexe}");
				if (buffer != null)
					return new MemoryStream(buffer);
			}

			if (string.IsNullOrEmpty(nature) || nature == "micen")
			{
				buffer = await _service.DownloadDocumentMicen($"{idannexe}");
				if (buffer != null)
					return new MemoryStream(buffer);
			}

			// Null means no kind returned content for this id.
			return null;
		}

		/// <summary>
		/// Steps run in a fixed order: make seekable, hash, upload, then find the new id. Hashing
		/// rewinds the stream, which is what lets the upload send the full content.
		/// </summary>
		public async Task<string?> ChargerDossierActeDocument(string iddossier, string idacte, FichierType metadata, Stream file)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			// The stream must be seekable, because GetMd5Hash reads it to the end and then rewinds
			// it before the upload reads it again.
			file = await SubstituteStream(file);
			// The MD5 is passed as a 32-character lowercase hex string, alongside the content.
			var md5 = GetMd5Hash(file);
			var success = await _service.UploadDocumentActe($"{idacte}",
				metadata.nomFichier,
				file,
				md5);
			if (!success)
				throw new UploadFailedException();

			var edocs = await _service.RechercheEDocumentsActe($"{idacte}");
			// The new document's id is not returned by the upload, so the newest edoc by creation
			// date is taken. It must have been created today, or the upload is treated as failed.
			// Two uploads close together on the same target can return each other's id.
			var lastEdoc = edocs.OrderByDescending(d => d.dateCreation).FirstOrDefault();
			if(lastEdoc==null || lastEdoc.dateCreation.FromUnix().Date != DateTime.Today)
				throw new UploadFailedException("L'upload a fonctionné, mais impossible de retrouver le document dans l'acte...");
			return $"{lastEdoc.id}";
		}

		public Task<string> ChargerDossierActe(string iddossier, DocumentActeType acte, Stream file)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Same flow as for act documents. The file name from metadata is passed in two argument
		/// positions of the upload call.
		/// </summary>
		public async Task<string> ChargerDossierDocument(string iddossier, FichierType metadata, Stream file)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			file = await SubstituteStream(file);
			var md5 = GetMd5Hash(file);
			var success = await _service.UploadDocumentDossierAsync($"{iddossier}", metadata.nomFichier, metadata.nomFichier, md5, file);
			if (!success)
				throw new UploadFailedException();
			var edocs = await _service.RechercheEDocumentsDossier($"{iddossier}");
			// Same newest-edoc-of-today lookup as for acts, here on the case file's documents.
			var lastEdoc = edocs.OrderByDescending(d => d.dateCreation).FirstOrDefault();
			if (lastEdoc == null || lastEdoc.dateCreation.FromUnix().Date != DateTime.Today)
				throw new UploadFailedException("L'upload a fonctionné, mais impossible de retrouver le document dans le dossier...");
			return $"{lastEdoc.id}";
		}

		/// <summary>
		/// The first parameter is the person id despite its name; it selects both the upload target
		/// and the edoc search.
		/// </summary>
		public async Task<string> ChargerPersonneDocument(string iddossier, FichierType metadata, Stream file)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			file = await SubstituteStream(file);
			var md5 = GetMd5Hash(file);
			var success = await _service.UploadDocumentPersonneAsync($"{iddossier}", metadata.nomFichier,
				metadata.nomFichier, md5, file);
			if (!success)
				throw new UploadFailedException();
			var edocs = await _service.RechercheEDocumentsPersonne($"{iddossier}");
			// Same newest-edoc-of-today lookup, on the person's documents.
			var lastEdoc = edocs.OrderByDescending(d => d.dateCreation).FirstOrDefault();
			if (lastEdoc == null || lastEdoc.dateCreation.FromUnix().Date != DateTime.Today)
				throw new UploadFailedException("L'upload a fonctionné, mais impossible de retrouver le document dans la personne...");
			return $"{lastEdoc.id}";
		}

		/// <summary>
		/// The first parameter is the property id; it selects both the upload target and the edoc
		/// search.
		/// </summary>
		public async Task<string> ChargerBienDocument(string iddossier, FichierType metadata, Stream file)
		{
			if (_service == null)
			    throw new ConfigurationException("Impossible d'établir une connection au serveur, vérifier la configuration LRA.");
			file = await SubstituteStream(file);
			var md5 = GetMd5Hash(file);
			var success = await _service.UploadDocumentImmeubleAsync($"{iddossier}", metadata.nomFichier,
				metadata.nomFichier, md5, file);
			if (!success)
				throw new UploadFailedException();
			var edocs = await _service.RechercheEDocumentsImmeuble($"{iddossier}");
			// Same newest-edoc-of-today lookup, on the property's documents.
			var lastEdoc = edocs.OrderByDescending(d => d.dateCreation).FirstOrDefault();
			if (lastEdoc == null || lastEdoc.dateCreation.FromUnix().Date != DateTime.Today)
				throw new UploadFailedException("L'upload a fonctionné, mais impossible de retrouver le document dans l'immeuble...");
			return $"{lastEdoc.id}";
		}

		public Task<string> RemplacerDossierDocument(string dossierid, string documentid, FichierType metadata,
			Stream file)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// A seekable stream is returned unchanged and not rewound here. GetMd5Hash sets its
		/// position afterwards.
		/// </summary>
		private static async Task<Stream> SubstituteStream(Stream file)
		{
			// A non-seekable stream is copied into memory and the caller's stream is disposed. The
			// caller must not use the stream it passed in after this call.
			if (!file.CanSeek)
			{
				var ms = new MemoryStream();
				await file.CopyToAsync(ms);
				file.Dispose();
				file = ms;
				// CopyToAsync leaves the memory stream at its end, so it is rewound before it is
				// hashed.
				file.Position = 0;
			}

			return file;
		}

		/// <summary>
		/// Reads the stream from its current position to the end, then leaves it at position 0 for
		/// the upload.
		/// </summary>
		private static string GetMd5Hash(Stream stream)
		{
			var sb = new StringBuilder();
			using (var md5 = MD5.Create())
			{
				var hash = md5.ComputeHash(stream);

				foreach (var b in hash)
				{
					// Lowercase hex, two characters per byte, giving 32 characters for MD5.
					sb.Append(b.ToString("x2"));
				}
			}

			// Rewinding to 0 is needed so the upload sends the whole content, not an empty stream
			// after hashing.
			stream.Position = 0;

			return sb.ToString();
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

		public Task<string> DelierPersonneAuDossier(string dossierid, string personneid,
			EnumRoleIntervenant? role = null)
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

		/// <summary>
		/// Builds a "numero - nom" label, for example "N12 - Succession", for case files,
		/// properties and persons. Other targets give an empty string. This method does not check
		/// _service first, unlike most readers.
		/// </summary>
		public async Task<string?> ResumeObjet(GrantTarget target, string targetObjectId)
		{
			if (target == GrantTarget.Dossier)
			{
				// A missing case file or person leads to a NullReferenceException. A missing
				// property returns an empty string.
				var dossier = await _service.RechercheDetailsDossier(targetObjectId);
				return $"{dossier.numero} - {dossier.nom}";
			}

			if(target == GrantTarget.Bien)
			{
				var immo = await _service.RechercheDetailsImmeuble(targetObjectId);
				if (immo == null || !immo.Any())
					return "";
				return $"{immo.First().numero} - {immo.First().nom}";
			}

			if (target == GrantTarget.Personne)
			{
				var pers = await _service.RechercheDetailsPersonne(targetObjectId);
				return $"{pers.numero} - {pers.nom}";
			}
			return string.Empty;
		}

		/// <summary>
		/// Reads the case file with its parties and properties only: no attachments, no acts and no
		/// extra service calls.
		/// </summary>
		public async Task<DossierType?> LireDossierAssociations(string id)
		{
			return await LireDossier(id, false, false, false);
		}

		public Task<ListePaginee<FicheType>> ChercherPersonnesCti(string number, RequetePaginee pagination)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The service returns interop case files directly, and each is wrapped by the FicheType
		/// constructor. Comments are then added from the CodeNotaire, CodeClerc and CodeSecretaire
		/// entries. Each fiche's commentaires list must already be non-null after construction, or
		/// Add throws.
		/// </summary>
		public async Task<ListePaginee<FicheType>> ChercherPersonnesDossiersCti(
			string idpersonne, RequetePaginee pagination)
		{
			var lookup = await _service.InteropDossierFromClient(idpersonne,0);
			var folders = lookup.Flux.dossier.Select(f => new FicheType(f)).ToArray();
			// Zip pairs each source case file with the FicheType built from it at the same index,
			// so the two lists must stay in the same order.
			foreach(var folder in lookup.Flux.dossier.Zip(folders, (dossier, fiche) => (dossier, fiche)))
			{
				// Only the first entry with each name is used. A missing entry adds no comment, so
				// fiches can carry zero to three of these comments.
				var notaire = folder.dossier.donneeComplementaire.FirstOrDefault(d => d.nom == "CodeNotaire");
				var clerc = folder.dossier.donneeComplementaire.FirstOrDefault(d => d.nom == "CodeClerc");
				var secretaire = folder.dossier.donneeComplementaire.FirstOrDefault(d => d.nom == "CodeSecretaire");
				if (notaire != null)
					folder.fiche.commentaires.Add(new FicheTypeCommentaires
					{
						Value = $"NOTAIRE=" + notaire.Value
					});
				if (clerc != null)
					folder.fiche.commentaires.Add(new FicheTypeCommentaires
					{
						Value = $"CLERC=" + clerc.Value
					});
				if (secretaire != null)
					folder.fiche.commentaires.Add(new FicheTypeCommentaires
					{
						Value = $"SECRETAIRE=" + secretaire.Value
					});
			}

			// Paging uses the same 1-based page number as the other searches, applied after all
			// comments are attached.
			return new ListePaginee<FicheType>(
				folders.Skip((pagination.NumeroPage - 1) * pagination.TaillePage).Take(pagination.TaillePage).ToList(),
				pagination,
				folders.Count()
			);
		}

		/// <summary>
		/// OAuth is not used by this connector: tokens cannot be saved, OauthUrl is null and the
		/// CTI index reports inactive.
		/// </summary>
		public void SaveOauth(string access_token, string refresh_token, int expires_in)
		{
			throw new NotImplementedException();
		}

		public string OauthUrl => null;
		public bool CtiIndexActive => false;
	}
}

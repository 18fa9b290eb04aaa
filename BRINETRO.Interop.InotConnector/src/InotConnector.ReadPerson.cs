/*
 * Loads a stored entity by numeric id and turns it into an interop person record. The entity's
 * runtime type picks the branch: a Partenaire or a Personne_morale becomes a PersonneMoraleType,
 * while a plain Contact or a Personne_physique becomes a PersonnePhysiqueType. Each branch copies
 * identifiers and dates, maps enum values through chained conditionals, looks up place names and
 * codes through _cog, and builds one contact entry from the entity's phones, email and addresses.
 * The same optional document list, read from the entity's folder, is attached whichever branch
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.norm02;
using VelveRel.ApiBase;
using VelveRel.Inot;
using VelveRel.Inot.Domain.Auto;
using VelveRel.Inot.InotConfiguration;

namespace BRINETRO.Interop.InotConnector
{
	public partial class InotConnector : ILraConnector, IRecherche, IObjet, IFichier, ILier, ICti
	{
		/// <summary>
		/// Returns null when nothing is stored under the id, and also when the entity is none of
		/// the handled types. An id that does not parse throws instead of returning null. For
		/// example, "12" reads entity 12, while "abc", "-5" or "" throw ArgumentException.
		/// </summary>
		public async Task<FicheType> LirePersonne(string id, bool avecDocuments = false)
		{
			// uint.TryParse rejects signs, non-digit text, empty input and values above
			// 4294967295, so any id that gets past this line is a non-negative 32-bit number.
			if (!uint.TryParse(id, out uint uid)) throw new ArgumentException("L'id doit être un entier positif");
			// The entity is fetched through the broad base type, and the type tests below pick the
			// mapping. If nothing is found, the method returns before any document or link
			// lookups.
			var result = _service.GetEntity<BaseBoP>(uid);
			if (result == null) return null;

			// Documents are read only on request, and each one is converted by DocToLra together
			// with its parent. When avecDocuments is false, every branch assigns null to document.
			List<DocumentSimpleType> edocs = null;
			if (avecDocuments) edocs = _service.GetSubDocsOfFolder(uid).Select(d => DocToLra(d, d.Parent)).ToList();

			FicheType personne = null;
			if (result is Contact ctact)
			{
				// Partenaire is tested inside the Contact branch, so it is caught here before the
				// generic contact mapping below. The intitule is the name followed by the
				// translated partner type in parentheses, e.g. "Nom (label)", or "Nom ()" when the
				// type is null. The same Adresse is mapped twice: once as SIEGE for the identity
				// and once as DOMICILE for the contact.
				if (ctact is Partenaire part)
				{
					personne = new PersonneMoraleType
					{
						id = part.ObjectId.ToString(),
						intitule = $"{part.Nom} ({(part.Type_partenaire != null ? TranslationCache.Get((int)part.Type_partenaire.Value) : string.Empty)})",
						identifiantMetier = part.Numero,
						dateCreation = part.ObjectCreated,
						dateModification = part.ObjectEdited ?? part.ObjectCreated,
						identite = new IdentitePersonneMoraleType
						{
							raisonSociale = part.Nom,
							adresse = new List<AdresseType> { MapBoEtenduAdresseToInterop(part.Adresse.Value, "SIEGE") }
						},
						contact = new List<ContactType>
						{
							new ContactType
							{
								// Civility mapping: null and Unmanaged both give Inconnu, Madame
								// and Monsieur map directly, and any other value gives Autre. Only
								// null phones are dropped here. Empty strings are kept and dots
								// are not stripped, unlike the later branches.
								nom = part.Nom,
								prenom = ctact.Prenom,
								civilite = part.Civilite == null
									? EnumCivilite.Inconnu
									: part.Civilite == Partenaire.Civilite_CIVEnum.Madame_20289
										? EnumCivilite.Madame
										: part.Civilite == Partenaire.Civilite_CIVEnum.Monsieur_20287
											? EnumCivilite.Monsieur
											: part.Civilite == Partenaire.Civilite_CIVEnum.Unmanaged
												? EnumCivilite.Inconnu
												: EnumCivilite.Autre,
								email = part.Email == null ? null : new List<ContactTypeEmail> { new ContactTypeEmail { Value = part.Email } },
								adresse = new List<AdresseType> { MapBoEtenduAdresseToInterop(part.Adresse.Value, "DOMICILE") },
								telephone = new ContactTypeTelephone[] {
									new ContactTypeTelephone { Value = ctact.Tel },
									new ContactTypeTelephone { Value = ctact.Tel1 },
									new ContactTypeTelephone { Value = ctact.Tel2 }
								}.Where(c => c.Value != null).ToList()
							}
						},
						document = edocs
					};
				}
				else
				{
					// A plain Contact becomes a natural person whose intitule is just Nom. It gets
					// at most one first name, numbered "1", and only when Prenom is non-empty. The
					// birth date precision is always full day. Birth commune code and name come
					// from _cog using the city name and zip, and the null-conditional access
					// passes nulls when no birth place is set.
					personne = new PersonnePhysiqueType
					{
						id = ctact.ObjectId.ToString(),
						intitule = ctact.Nom,
						identifiantMetier = ctact.Numero,
						dateCreation = ctact.ObjectCreated,
						dateModification = ctact.ObjectEdited ?? ctact.ObjectCreated,
						contact = new List<ContactType>
						{
							new ContactType
							{
								// The civility mapping is computed twice, once for the contact and
								// once for etatCivil, and both must give the same result, so a
								// change to one should go to both.
								nom = ctact.Nom,
								prenom = ctact.Prenom,
								civilite = ctact.Civilite == null
									? EnumCivilite.Inconnu
									: ctact.Civilite == Contact.Civilite_CIVEnum.Madame_20289
										? EnumCivilite.Madame
										: ctact.Civilite == Contact.Civilite_CIVEnum.Monsieur_20287
											? EnumCivilite.Monsieur
											: ctact.Civilite == Contact.Civilite_CIVEnum.Unmanaged
												? EnumCivilite.Inconnu
												: EnumCivilite.Autre,
								email = ctact.Email == null ? null : new List<ContactTypeEmail> { new ContactTypeEmail { Value = ctact.Email } },
								adresse = new List<AdresseType> { MapBoEtenduAdresseToInterop(ctact.Adresse.Value, "DOMICILE") },
								telephone = new ContactTypeTelephone[] {
									new ContactTypeTelephone { Value = ctact.Tel },
									new ContactTypeTelephone { Value = ctact.Tel1 },
									new ContactTypeTelephone { Value = ctact.Tel2 }
								}.Where(c => c.Value != null).ToList()
							}
						},
						etatCivil = new PersonnePhysiqueTypeEtatCivil
						{
							civilite = ctact.Civilite == null
								? EnumCivilite.Inconnu
								: ctact.Civilite == Contact.Civilite_CIVEnum.Madame_20289
									? EnumCivilite.Madame
									: ctact.Civilite == Contact.Civilite_CIVEnum.Monsieur_20287
										? EnumCivilite.Monsieur
										: ctact.Civilite == Contact.Civilite_CIVEnum.Unmanaged
											? EnumCivilite.Inconnu
											: EnumCivilite.Autre,
							nom = ctact.Nom,
							prenom = string.IsNullOrEmpty(ctact.Prenom) ? null : new List<PersonnePhysiqueTypeEtatCivilPrenom> { new PersonnePhysiqueTypeEtatCivilPrenom { numero = "1", Value = ctact.Prenom } },
							dateNaissance = ctact.DNaissance == null ? null : new DateAvecPrecisionType { precision = EnumPrecisionDate.Année_Mois_et_Jour, Value = (DateTime)ctact.DNaissance },
							codeCommuneNaissanceInsee = _cog.CommuneCodeInsee(ctact.CP___Ville_Naissance?.CityName, ctact.CP___Ville_Naissance?.CityZip),
							libelleCommuneNaissance = _cog.CommuneNomOfficiel(ctact.CP___Ville_Naissance?.CityName, ctact.CP___Ville_Naissance?.CityZip)
						},
						document = edocs
					};
				}
			}
			else if (result is Personne_physique pphy)
			{
				// Links whose linkDetailId is 35 are turned into ids by LinkDetailToConjointId,
				// and duplicates are removed before one GetEntities call. The Where and Select are
				// lazy, so the links are only walked when Distinct().ToArray() runs.
				var liensMaritaux = _service.GetLinksOfObject(uid).Where(l => l.linkDetailId == 35);
				var conjointsIds = liensMaritaux.Select(LinkDetailToConjointId);
				var conjoints = _service.GetEntities<Personne_physique>(conjointsIds.Distinct().ToArray());

				// Links are fetched again and filtered the same way. For each link, the
				// Historique_marital record is loaded from linkedId and the linked person from
				// linkedTo. Single() throws if that lookup returns zero or several people. ToList
				// runs these service calls now, two per link, and MapSituationMatrimoniale later
				// reads the grouped values.
				var etatsMaritaux = _service.GetLinksOfObject(uid)
					.Where(l => l.linkDetailId == 35)
					.Select(l => new { l, h = _service.GetEntityLink<Historique_marital>(l.linkedId), pp = _service.GetEntities<Personne_physique>(new[] { l.linkedTo }).Single() })
					.ToList();

				// Prenoms is split on single spaces, so "Jean Paul" gives two first names numbered
				// "1" and "2". A double space yields an empty entry that still gets a number.
				var prenoms = string.IsNullOrEmpty(pphy.Prenoms) ? new string[0] : pphy.Prenoms.Split(' ');
				// The intitule is "civility Prenom Nom", with a leading space when the civility is
				// null. Nom comes from Nom_etat_civil when set, otherwise from Nom, and nomUsage
				// is always Nom. Nationality falls back to the country name. In the CSP mapping,
				// retired, other-inactive and unmatched values all give inconnu.
				personne = new PersonnePhysiqueType
				{
					id = pphy.ObjectId.ToString(),
					intitule = $"{(pphy.Civilite != null ? TranslationCache.Get((int)pphy.Civilite.Value) : string.Empty)} {pphy.Prenom} {pphy.Nom}",
					identifiantMetier = pphy.Numero,
					dateCreation = pphy.ObjectCreated,
					dateModification = pphy.ObjectEdited ?? pphy.ObjectCreated,
					etatCivil = new PersonnePhysiqueTypeEtatCivil
					{
						civilite = pphy.Civilite == null
							? EnumCivilite.Inconnu
							: pphy.Civilite == Personne_physique.Civilite_CIVEnum.Madame_20289
								? EnumCivilite.Madame
								: pphy.Civilite == Personne_physique.Civilite_CIVEnum.Monsieur_20287
									? EnumCivilite.Monsieur
									: pphy.Civilite == Personne_physique.Civilite_CIVEnum.Unmanaged
										? EnumCivilite.Inconnu
										: EnumCivilite.Autre,
						nom = pphy.Nom_etat_civil ?? pphy.Nom,
						nomUsage = pphy.Nom,
						prenom = string.IsNullOrEmpty(pphy.Prenoms) ? null : new List<PersonnePhysiqueTypeEtatCivilPrenom>(Enumerable.Range(0, prenoms.Count()).Select(i => new PersonnePhysiqueTypeEtatCivilPrenom { numero = (i + 1).ToString(), Value = prenoms[i] })),
						dateNaissance = pphy.DNaissance == null ? null : new DateAvecPrecisionType { precision = EnumPrecisionDate.Année_Mois_et_Jour, Value = (DateTime)pphy.DNaissance },
						codeCommuneNaissanceInsee = _cog.CommuneCodeInsee(pphy.CP___Ville_Naissance?.CityName, pphy.CP___Ville_Naissance?.CityZip),
						libelleCommuneNaissance = _cog.CommuneNomOfficiel(pphy.CP___Ville_Naissance?.CityName, pphy.CP___Ville_Naissance?.CityZip),
						codePaysNaissance = _cog.PaysCodeInseeFromName(pphy.Pays?.ToString()),
						codeNationalite = _cog.PaysCodeInseeFromName(pphy.Nationalite ?? pphy.Pays?.ToString()),
						dateDeces = pphy.Deces == null ? null : new DateAvecPrecisionType { precision = EnumPrecisionDate.Année_Mois_et_Jour, Value = (DateTime)pphy.Deces },
						libelleCommuneDeces = _cog.CommuneNomOfficiel(pphy.CP___Ville_deces?.CityName, pphy.CP___Ville_deces?.CityZip),
						codeCommuneDecesInsee = _cog.CommuneCodeInsee(pphy.CP___Ville_deces?.CityName, pphy.CP___Ville_deces?.CityZip),
						filiation = null
					},
					situationsMatrimoniales = new PersonnePhysiqueTypeSituationsMatrimoniales
					{
						Items = etatsMaritaux.Select(MapSituationMatrimoniale).ToList()
					},
					situation = new PersonnePhysiqueTypeSituation
					{
						profession = pphy.Profession,
						categorieSocioProfessionnelle = pphy.CSP == Personne_physique.CSP_CSOPEnum.Cadre_et_profession_liberale_20632 ? EnumProfession.cadre_sup
							: pphy.CSP == Personne_physique.CSP_CSOPEnum.Associe_Gerant_de_societe_20626 ? EnumProfession.chef_entreprise
							: pphy.CSP == Personne_physique.CSP_CSOPEnum.ele_primaire ? EnumProfession.ele_primaire
							: pphy.CSP == Personne_physique.CSP_CSOPEnum.Employe_20635 ? EnumProfession.employe
							: pphy.CSP == Personne_physique.CSP_CSOPEnum.Exploitant_agricole_20630 ? EnumProfession.Agriculteurs
							: pphy.CSP == Personne_physique.CSP_CSOPEnum.autre_inactif ? EnumProfession.inconnu
							: pphy.CSP == Personne_physique.CSP_CSOPEnum.Ouvrier_20636 ? EnumProfession.ouvrier
							: pphy.CSP == Personne_physique.CSP_CSOPEnum.Retraite_20633 ? EnumProfession.inconnu
							: pphy.CSP == Personne_physique.CSP_CSOPEnum.Sans_activite_professionnelle_20637 ? EnumProfession.sans_activite
							: pphy.CSP == Personne_physique.CSP_CSOPEnum.ArtisanCommercantChef_dentreprise_20631 ? EnumProfession.artisan_commercant
							: pphy.CSP == Personne_physique.CSP_CSOPEnum.Autre_Personne_physique_20627 ? EnumProfession.autre
							: pphy.CSP == Personne_physique.CSP_CSOPEnum.Technicien_et_profession_intermediaire_20634 ? EnumProfession.profession_interm
							: EnumProfession.inconnu
					},
					contact = new List<ContactType>
					{
						new ContactType
						{
							// Each phone loses its dots before filtering, so "01.23.45" becomes
							// "012345". Null or empty numbers are dropped, and each kept number
							// carries its FIXE, PRO, MOBILE, FAX or FAXPRO tag. DOMICILE is always
							// mapped. IMPOT and ACTIVITE INDEPENDANTE are added only when their
							// address has a non-blank city name, and the null entries are filtered
							// out.
							civilite = pphy.Civilite == null
								? EnumCivilite.Inconnu
								: pphy.Civilite == Personne_physique.Civilite_CIVEnum.Madame_20289
									? EnumCivilite.Madame
									: pphy.Civilite == Personne_physique.Civilite_CIVEnum.Monsieur_20287
										? EnumCivilite.Monsieur
										: pphy.Civilite == Personne_physique.Civilite_CIVEnum.Unmanaged
											? EnumCivilite.Inconnu
											: EnumCivilite.Autre,
							email = pphy.Email == null ? null : new List<ContactTypeEmail> { new ContactTypeEmail { type = "PERSO", Value = pphy.Email } },
							telephone = new ContactTypeTelephone[] {
								new ContactTypeTelephone { type = "FIXE", Value = pphy.Tel?.Replace(".", "") },
								new ContactTypeTelephone { type = "PRO", Value = pphy.Tel1?.Replace(".", "") },
								new ContactTypeTelephone { type = "MOBILE", Value = pphy.Tel2?.Replace(".", "") },
								new ContactTypeTelephone { type = "FAX", Value = pphy.Fax?.Replace(".", "") },
								new ContactTypeTelephone { type = "FAXPRO", Value = pphy.Fax1?.Replace(".", "") }
							}.Where(a => (!string.IsNullOrEmpty(a.Value))).ToList(),
							nom = pphy.Nom,
							prenom = pphy.Prenom,
							adresse = new AdresseType[] { MapBoEtenduAdresseToInterop(pphy.Adresse.Value, "DOMICILE"), string.IsNullOrWhiteSpace(pphy.Adresse1.Value?.CP___Ville?.CityName) ? null : MapBoEtenduAdresseToInterop(pphy.Adresse1.Value, "IMPOT"), string.IsNullOrWhiteSpace(pphy.Adresse2.Value?.CP___Ville?.CityName) ? null : MapBoEtenduAdresseToInterop(pphy.Adresse2.Value, "ACTIVITE INDEPENDANTE") }.Where(a => a != null).ToList()
						}
					},
					document = edocs
				};
			}
			else if (result is Personne_morale pmor)
			{
				// Societe is tested first so that its richer mapping wins over the generic
				// legal-person one. The intitule joins Nom, Sigle and the translated Forme with
				// spaces. RCS is built only when an RCS city is set.
				if (pmor is Societe soc)
				{
					personne = new PersonneMoraleType
					{
						id = soc.ObjectId.ToString(),
						intitule = $"{soc.Nom} {soc.Sigle} {(soc.Forme != null ? TranslationCache.Get((int)soc.Forme.Value) : string.Empty)}",
						identifiantMetier = soc.Numero,
						dateCreation = soc.ObjectCreated,
						dateModification = soc.ObjectEdited ?? soc.ObjectCreated,
						identite = new IdentitePersonneMoraleType
						{
							capital = soc.Capital,
							raisonSociale = soc.Nom,
							sigle = soc.Sigle,
							siren = soc.Siret__siren,
							RCS = soc.CP___Ville_RCS == null ? null : new IdentitePersonneMoraleTypeRCS { adresseGreffe = new AdresseType { codeCommunePostal = soc.CP___Ville_RCS.CityZip, localite = _cog.CommuneNomOfficiel(soc.CP___Ville_RCS?.CityName, soc.CP___Ville_RCS?.CityZip), codeCommuneInsee = _cog.CommuneCodeInsee(soc.CP___Ville_RCS?.CityName, soc.CP___Ville_RCS?.CityZip) } }
						},
						statuts = new PersonneMoraleTypeStatuts { lieuDepot = soc.CP___Ville_RCS?.CityName?.Replace("-", " ") },
						contact = new List<ContactType>
						{
							new ContactType
							{
								// Phones are handled as for natural persons: dots stripped and
								// empty values dropped. The second address, tagged IMPOT, is kept
								// only when its city name is non-blank. lieuDepot replaces hyphens
								// with spaces, e.g. "Saint-Malo" becomes "Saint Malo".
								email = soc.Email == null ? null : new List<ContactTypeEmail> { new ContactTypeEmail { type = "PERSO", Value = soc.Email } },
								telephone = new ContactTypeTelephone[] {
									new ContactTypeTelephone { type = "FIXE", Value = soc.Tel?.Replace(".", "") },
									new ContactTypeTelephone { type = "PRO", Value = soc.Tel1?.Replace(".", "") },
									new ContactTypeTelephone { type = "MOBILE", Value = soc.Tel2?.Replace(".", "") },
									new ContactTypeTelephone { type = "FAX", Value = soc.Fax?.Replace(".", "") },
									new ContactTypeTelephone { type = "FAXPRO", Value = soc.Fax1?.Replace(".", "") }
								}.Where(a => (!string.IsNullOrEmpty(a.Value))).ToList(),
								nom = soc.Nom,
								adresse = new AdresseType[] { MapBoEtenduAdresseToInterop(soc.Adresse.Value, "DOMICILE"), string.IsNullOrWhiteSpace(soc.Adresse1.Value?.CP___Ville?.CityName) ? null : MapBoEtenduAdresseToInterop(soc.Adresse1.Value, "IMPOT") }.Where(a => a != null).ToList()
							}
						},
						document = edocs
					};
				}
				else
				{
					// A legal person that is not a Societe gets only name, siren and a head office
					// mapped from Adresse as SIEGE. The contact reuses that same address as
					// DOMICILE.
					personne = new PersonneMoraleType
					{
						id = pmor.ObjectId.ToString(),
						intitule = pmor.Nom,
						identifiantMetier = pmor.Numero,
						dateCreation = pmor.ObjectCreated,
						dateModification = pmor.ObjectEdited ?? pmor.ObjectCreated,
						identite = new IdentitePersonneMoraleType
						{
							raisonSociale = pmor.Nom,
							siren = pmor.Siret__siren,
							siegeSocial = MapBoEtenduAdresseToInterop(pmor.Adresse.Value, "SIEGE")
						},
						contact = new List<ContactType>
						{
							new ContactType
							{
								// The null filter on the single address only drops it if
								// MapBoEtenduAdresseToInterop yields null for it.
								email = pmor.Email == null ? null : new List<ContactTypeEmail> { new ContactTypeEmail { type = "PERSO", Value = pmor.Email } },
								telephone = new ContactTypeTelephone[] {
									new ContactTypeTelephone { type = "FIXE", Value = pmor.Tel?.Replace(".", "") },
									new ContactTypeTelephone { type = "PRO", Value = pmor.Tel1?.Replace(".", "") },
									new ContactTypeTelephone { type = "MOBILE", Value = pmor.Tel2?.Replace(".", "") },
									new ContactTypeTelephone { type = "FAX", Value = pmor.Fax?.Replace(".", "") },
									new ContactTypeTelephone { type = "FAXPRO", Value = pmor.Fax1?.Replace(".", "") }
								}.Where(a => (!string.IsNullOrEmpty(a.Value))).ToList(),
								nom = pmor.Nom,
								adresse = new AdresseType[] { MapBoEtenduAdresseToInterop(pmor.Adresse.Value, "DOMICILE") }.Where(a => a != null).ToList()
							}
						},
						document = edocs
					};
				}
			}
			// Null is returned here for entities of any type not handled above.
			return personne;
		}
	}
}

/*
 * Builds a Perval deposit (DepotPerval) from a deed record in the notarial database.
 * ImporterDepotPervalFromActeDb collects the deed's goods, first designation, parties and loans,
 * plus the bible code and clause ids of the deed's document, and passes them to ImportCommun.
 * ImportCommun runs the import steps in a fixed order on one shared DepotPerval. Later steps read
 * state that earlier ones set, such as NumeroBien, NumeroLot and the detail Selecteur. Parties
 * become 4.1/4.2 party objects or older Acquereur/Vendeur objects, depending on the study's
 * configured Perval version. Clause ids then drive the bible-specific nature of the transfer, the
 * negotiation type, the seller's use and the occupancy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Ralbenex.WinNotaires.AvantContrat.Business;
using Ralbenex.WinNotaires.AvantContrat.Common;
using Ralbenex.WinNotaires.AvantContrat.Common.CommonEnums;
using Ralbenex.WinNotaires.AvantContrat.Common.Finance;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.PervalBien.Common;
using Ralbenex.WinNotaires.PervalBien.Common.Interfaces;
using Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur;
using Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur.Base;
using Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur.DepotLR;
using Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur.Local;
using Ralbenex.WinNotaires.PervalBien.Common.PropositionValeur.Terrain;
using Ralbenex.WinNotaires.Teleactes.Business;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.Common.Teleactes;
using EnumRegimeMatrimonialPerval = ZalsaRen.WinNotaires.Common.Perval.EnumRegimeMatrimonialPerval;
using EnumOrigineAvantContrat = ZalsaRen.WinNotaires.Common.AvantContrat.EnumOrigineAvantContrat;
using ModalitePaiement = ZalsaRen.WinNotaires.Common.Teleactes.ModalitePaiement;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
	public static partial class ImportFromWinnot
	{
		/// <summary>
		/// Fills dp and returns the same instance. The acquereurs and vendeurs lists are narrowed
		/// in place to the clients that the deed lists as parties, so the caller's list objects are
		/// changed. Only these narrowed lists feed the indivision steps. The party conversion steps
		/// use the deed's own lists.
		/// </summary>
		private static DepotPerval ImportCommun(DepotPerval dp, DesignationActe designation, IEnumerable<Bien> biens, IEnumerable<Creance> prets, Acte acte, string bible, List<string> clauseIds, List<Client> acquereurs, List<Client> vendeurs)
		{
			// Parties recorded on the deed under the buyer and seller variable codes. They are
			// compared with the caller's lists by Client equality.
			var acquereursDansActe = acte.GetPartiesActe(CodesVariableActe.Acquereurs).ToList();
			var vendeursDansActe = acte.GetPartiesActe(CodesVariableActe.Vendeurs).ToList();
			// Loops over a snapshot copy, because removing from the list being enumerated would
			// throw InvalidOperationException.
			var acquereursComplet = acquereurs.ToList();
			foreach (var acq in acquereursComplet)
				if (!acquereursDansActe.Contains(acq))
					acquereurs.Remove(acq);
			var vendeursComplet = vendeurs.ToList();
			foreach (var ven in vendeursComplet)
				if (!vendeursDansActe.Contains(ven))
					vendeurs.Remove(ven);

			// Order matters. ImportBiens fills NumeroBien or NumeroLot and Selecteur, which
			// ImportFromTac reads with the deed's file, so ImportFromTac runs after it. Its data
			// from the preliminary contract can then be overridden by the clause steps that
			// follow, such as CodeOccupation, TypeNegociation and the occupancy by the buyer.
			ImportDesignations(designation, dp);
			// Throws ApplicationException when no principal good or lot can be chosen, which
			// aborts the whole import.
			ImportBiens(biens, dp, acte);
			// Must be set before ImportFromTac, which looks up the preliminary contract by this
			// folder number together with NumeroBien or NumeroLot.
			dp.NumeroDossier = acte.Dosnum;
			ImportFromTac(dp);
			ImportAcquereurs(acquereursDansActe, dp, acte);
			ImportVendeurs(vendeursDansActe, dp, acte);
			// Only sets matrimonial indivision. A deposit with no married couple among its parties
			// keeps its default indivision type.
			ImportTypeIndivisionAcquereurs(acquereurs, dp);
			ImportTypeIndivisionVendeurs(vendeurs, dp);
			ImportPrets(prets, dp);
			ImportDroitsEtTaux(acte, dp);
			// Runs after ImportFromTac, so values taken from clauses override those copied from
			// the preliminary contract.
			ImportFromBibleEtClauses(dp, bible, clauseIds);
			// Runs last, so the occupancy read from the clause mapping overrides earlier steps.
			// For bible "VFA" it returns at once, and the Libre occupancy set by ImportVefa stays.
			ImportJouissance(dp.Descriptif, bible, clauseIds);

			// Replaces any existing M1 extracts with a single entry dated at import time that
			// carries a fixed number.
			dp.Depot.ExtraitM1Collection.Clear();
			dp.Depot.ExtraitM1Collection.Add(new ExtraitM1
			{
				Date = DateTime.Now,
				Numero = "SF1111111111"
			});
			// Called only after every import step above has set its values.
			dp.MarkClean();

			return dp;
		}

		/// <summary>
		/// Sets occupancy from a mapping document in the data directory. The deed's clause ids are
		/// joined to the document's clause elements by their id attribute. The CodeOccupation and
		/// ConfusionQualiteLocataireEtProprietaire attributes of the matches are then applied. It
		/// leaves iOccupation untouched for bible "VFA", when no data directory is configured, or
		/// when the document cannot be loaded.
		/// </summary>
		public static void ImportJouissance(IOccupation iOccupation, string bible, List<string> clauseIds)
		{
			if (bible == "VFA") return;
			var repertoireDesDonnees = ParametresIni.RepertoireDesDonnees;
			if (string.IsNullOrEmpty(repertoireDesDonnees)) return;

			var tacToIactPervalPath = Path.Combine(repertoireDesDonnees, "LiensMod_IActToTacPervalBien.xml");
			XDocument tacToIactPervalDoc = null;
			try
			{
				// Loads with DTD processing prohibited and no XmlResolver, so no external DTD or
				// entity is fetched while reading.
				using (var reader = XmlReader.Create(tacToIactPervalPath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
					tacToIactPervalDoc = XDocument.Load(reader);
			}
			catch (Exception)
			{
				// Any load failure, including a missing document, ends the step silently.
				return;
			}
			if (tacToIactPervalDoc == null) return;
			// The join is lazy and is re-run by each Any, Count and Single call below. A clause id
			// that appears twice in clauseIds yields two matches for the same element. That case
			// then goes through the multi-match branch, where both matches agree.
			var clausesMatches = clauseIds.Join(tacToIactPervalDoc.Descendants("clause").Where(cla => cla.Attribute("id") != null),
				ca => ca,
				cl => cl.Attribute("id").Value,
				(ca, cl) => cl);

			if (!clausesMatches.Any()) return;
			// With one match both attributes are applied. A missing attribute throws
			// NullReferenceException on Value. bool.Parse throws on any text other than true/false
			// in any letter case.
			if (clausesMatches.Count() == 1)
			{
				var singleElement = clausesMatches.Single();
				iOccupation.CodeOccupation = (EnumOccupation)EnumTools.TryParse(typeof(EnumOccupation), singleElement.Attribute("CodeOccupation").Value);
				iOccupation.OccupeParLAcquereur4_1 = (bool.Parse(singleElement.Attribute("ConfusionQualiteLocataireEtProprietaire").Value)) ? EnumOni.Oui : EnumOni.Non;
			}
			else if (clausesMatches.Count() > 1)
			{
				// With several matches each attribute is applied only when every match holds the
				// same value. For example, three matches with "true", "true" and "false" give two
				// groups, so OccupeParLAcquereur4_1 is left unchanged.
				var groupings = clausesMatches.GroupBy(o => o.Attribute("ConfusionQualiteLocataireEtProprietaire").Value);
				if (groupings.Count() == 1)
				{
					iOccupation.OccupeParLAcquereur4_1 = (bool.Parse(groupings.Single().Key)) ? EnumOni.Oui : EnumOni.Non;
				}
				// The occupation code is checked independently, so it can still be applied when
				// the buyer-occupancy values disagree.
				var groupings2 = clausesMatches.GroupBy(o => o.Attribute("CodeOccupation").Value);
				if (groupings2.Count() == 1)
				{
					iOccupation.CodeOccupation = (EnumOccupation)EnumTools.TryParse(typeof(EnumOccupation), groupings2.Single().Key);
				}
			}
			else
			{
				iOccupation.CodeOccupation = EnumOccupation.Libre;
			}
		}

		/// <summary>
		/// Entry point that builds a complete deposit from one deed. The deposit version comes from
		/// the study settings, and the import steps also read the version from those settings.
		/// </summary>
		public static DepotPerval ImporterDepotPervalFromActeDb(Acte acte)
		{
			var dp = new DepotPerval();
			dp.Version = ParametresEtude.Current.PervalVersion;
			var biens = acte.GetBiensFromActe().ToList();
			// Only the first designation of the deed is used. When the deed has none this is null,
			// and ImportDesignations then sets no price or payment data.
			var designation = DesignationsActe.GetDesignations(acte.Num).FirstOrDefault();
			var doc = ImportHelper.GetDocxFromActeDesc(acte.Desc);
			var bible = string.Empty;
			var clauseIds = new List<string>();
			// Without a document the bible stays empty and clauseIds stays empty. No
			// bible-specific step runs, and ImportJouissance finds no matching clause.
			if (doc != null)
			{
				// The root element must carry a bible attribute, otherwise Value throws
				// NullReferenceException.
				bible = doc.Root.Attribute("bible").Value;
				// Collects clause elements in the root's namespace, in document order and with
				// duplicates kept. Elements without an id attribute are skipped.
				clauseIds = doc.Descendants(doc.Root.Name.Namespace + "clause")
					.Select(e => new { e, clauseAttr = e.Attribute("id") })
					.Where(a => a.clauseAttr != null)
					.Select(a => a.clauseAttr.Value)
					.ToList();
			}
			// These lists are the ones ImportCommun narrows in place. ImportCommun builds its own
			// lists of deed parties for the conversion steps.
			var acquereurs = acte.GetPartiesActe(CodesVariableActe.Acquereurs).ToList();
			var vendeurs = acte.GetPartiesActe(CodesVariableActe.Vendeurs).ToList();
			ImportCommun(dp, designation, biens, acte.Creances, acte, bible, clauseIds, acquereurs, vendeurs);
			dp.Descriptif.DateSignature = acte.Dats;
			// Looks up the redactor through the deed's folder. A missing folder or user leaves
			// NomRedacteur unchanged.
			ImportNomRedacteurFromDb(acte, dp);
			return dp;
		}

		/// <summary>
		/// Copies data from the most recent preliminary contract linked to the principal good. The
		/// lookup uses NumeroBien when it is nonzero, otherwise NumeroLot. When both are 0, nothing
		/// is found and the deposit is left as it is.
		/// </summary>
		private static void ImportFromTac(DepotPerval dp)
		{
			AvantContratDataCollection tac = null;
			if (dp.NumeroBien != 0)
				tac = AvantContratDataCollection.GetAvantContratFromDossierAndDaNum(dp.NumeroDossier, dp.NumeroBien);
			else if (dp.NumeroLot != 0)
				tac = AvantContratDataCollection.GetAvantContratFromDossierAndLotNum(dp.NumeroDossier, dp.NumeroLot);

			if (tac == null || !tac.Any())
				return;

			// When several contracts match, the one with the latest DateCreation wins.
			var ac = tac.OrderByDescending(o => o.DateCreation).First();
			var ctrl = AvantContratController.Load(ac.NumeroDocument);

			if (ctrl == null)
				return;

			// Type de propriété
			dp.Descriptif.NumerateurTypePropriete = ctrl.AvantContratBusiness.Nature.Propriete.NumerateurTypePropriete;
			dp.Descriptif.DenominateurTypePropriete = ctrl.AvantContratBusiness.Nature.Propriete.DenominateurTypePropriete;
			// Versions 4.1 and 4.2 take TypePropriete4_1 directly. Any other version converts it
			// to the older TypePropriete enum.
			if (ParametresEtude.Current.PervalVersion == VersionPerval.Version4_1 ||
				ParametresEtude.Current.PervalVersion == VersionPerval.Version4_2)
				dp.Descriptif.TypePropriete4_1 = ctrl.AvantContratBusiness.Nature.Propriete.TypePropriete4_1;
			else
				dp.Descriptif.TypePropriete = CommonEnumTools.GetEnumTypeProprieteFromPervalEnumTypePropriete4_1(ctrl.AvantContratBusiness.Nature.Propriete.TypePropriete4_1);

			// Jouissance
			// Surcharge si != de 0
			if (ctrl.AvantContratBusiness.Nature.Jouissance.Occupation != EnumOccupation._)
				dp.Descriptif.CodeOccupation = ctrl.AvantContratBusiness.Nature.Jouissance.Occupation;

			// Informations sur la commissions d'agence
			if (ctrl.AvantContratBusiness.Finance.CommissionAgence.PresenceMontantAnnexe)
			{
				// The agency commission is copied only when the contract flags an annex amount.
				// InclusDansPrix is stored both converted to EnumOni and raw for 4.1.
				dp.Descriptif.CommissionAgenceInclus = CommonEnumTools.GetOniFromEnumOuiNonVide(ctrl.AvantContratBusiness.Finance.CommissionAgence.InclusDansPrix);
				dp.Descriptif.CommissionAgenceInclus4_1 = ctrl.AvantContratBusiness.Finance.CommissionAgence.InclusDansPrix;
				dp.Descriptif.MontantCommissionAgence = ctrl.AvantContratBusiness.Finance.CommissionAgence.Montant;
			}
			// Informations sur les meubles
			if (ctrl.AvantContratBusiness.Finance.MontantMeubles.PresenceMontantAnnexe)
			{
				// True only for Oui. Both Non and an empty answer give false.
				dp.Descriptif.ValeurMeublesInclus = ctrl.AvantContratBusiness.Finance.MontantMeubles.InclusDansPrix ==
													EnumOuiNonVide.Oui;
				// This can overwrite the furniture amount that ImportDesignations took from the
				// designation.
				dp.Descriptif.MontantMeubles = ctrl.AvantContratBusiness.Finance.MontantMeubles.Montant;
			}
			// Origine de l'avant contrat
			if (ctrl.AvantContratBusiness.Origine != EnumOrigineAvantContrat._)
				dp.Descriptif.TypeNegociation =
					PervalEnumTools.GetPervalTypeNegociationFromTacEnumOrigineAvantContrat(ctrl.AvantContratBusiness.Origine);
			// Jouissance acquereur
			dp.Descriptif.OccupeParLAcquereur = ctrl.AvantContratBusiness.Nature.Jouissance.OccupationAcquereur;

			// MoinsDe5Ans applies only when the active detail supports it and the contract
			// describes a dwelling. It reads the apartment construction when present, otherwise
			// the house construction.
			var efa = dp.Descriptif.Selecteur.ActiveObject as IEfa;
			if (efa != null && (ctrl.AvantContratBusiness.Designation.Appartement != null || ctrl.AvantContratBusiness.Designation.Maison != null))
				efa.MoinsDe5Ans = (ctrl.AvantContratBusiness.Designation.Appartement != null
					? ctrl.AvantContratBusiness.Designation.Appartement.Construction.MoinsDe5Ans
					: ctrl.AvantContratBusiness.Designation.Maison.Construction.MoinsDe5Ans) == EnumOni.Oui;

			// Records the contract number on the deposit. It is reached only when the contract
			// controller loaded.
			dp.SetNewTac(ctrl.Numero);
		}

		/// <summary>
		/// Expands one good into the objects the deposit can describe. A good that is neither a
		/// co-ownership nor a child of one yields itself. A child of a co-ownership yields its
		/// distinct active non-volume lots instead of itself. A co-ownership that is not a child
		/// yields nothing.
		/// </summary>
		private static IEnumerable<IPervalObject> FromBienWinnotToPervalObjects(Bien bienWinnot)
		{
			if (!bienWinnot.IsFilleCopropriete && !bienWinnot.IsCopropriete)
				yield return bienWinnot;

			if (bienWinnot.IsFilleCopropriete)
				foreach (var lot in bienWinnot.LotsActifs.Where(o => !o.IsVolume).Distinct())
					yield return lot;
		}

		public static IPervalObject FindBestPervalObject(IEnumerable<Bien> iBienCollection)
		{
			return FindBestPervalObject(iBienCollection.SelectMany(o => FromBienWinnotToPervalObjects(o)));
		}

		/// <summary>
		/// Chooses the principal object. An empty or null input gives null and a single object wins
		/// by itself. Otherwise exactly one principal good wins. With several principal goods of
		/// one type, the first of them wins. With no principal good, the first object wins.
		/// </summary>
		public static IPervalObject FindBestPervalObject(IEnumerable<IPervalObject> iPervalObjectCollection)
		{
			if (iPervalObjectCollection == null || iPervalObjectCollection.Count() == 0)
				return null;

			if (iPervalObjectCollection.Count() == 1)
				return iPervalObjectCollection.Single();

			if (iPervalObjectCollection.NombreDeBiensPrincipaux() == 1)
				return iPervalObjectCollection.GetListBiensPrincipaux().First();

			if (iPervalObjectCollection.NombreDeBiensPrincipaux() > 1)
			{
				var groupby = from pervalObject in iPervalObjectCollection.GetListBiensPrincipaux()
							  group pervalObject by pervalObject.TypeBienPerval into samePervalObjects
							  select samePervalObjects;
				// Mixed types: with a house and an apartment both principal, there are two groups.
				// The first principal object is returned with its TypeBienPerval changed to
				// AutresCas, which ImportBiens then checks.
				if (groupby.Count() > 1)
				{
					var returnObject = iPervalObjectCollection.GetListBiensPrincipaux().First();
					returnObject.TypeBienPerval = EnumTypeBienPerval.AutresCas;
					return returnObject;
				}
				else if (groupby.First().Count() > 1)
				{
					return iPervalObjectCollection.GetListBiensPrincipaux().First();
				}
			}

			return iPervalObjectCollection.FirstOrDefault();
		}

		/// <summary>
		/// Sets IndivisionMatrimoniale as soon as any married seller's spouse is also among the
		/// sellers. It never resets the value, so without such a couple the previous value stays.
		/// </summary>
		private static void ImportTypeIndivisionVendeurs(IEnumerable<Client> vendeurs, DepotPerval dp)
		{
			foreach (var vendeur in vendeurs)
			{
				if (vendeur.Situation == SituationMatrimonialeClient.Marie && vendeurs.Contains(vendeur.Conjoint))
					dp.Descriptif.TypeIndivisionVendeurs = EnumTypeIndivision.IndivisionMatrimoniale;
			}
		}

		private static void ImportTypeIndivisionAcquereurs(IEnumerable<Client> acquereurs, DepotPerval dp)
		{
			foreach (var acquereur in acquereurs)
			{
				if (acquereur.Situation == SituationMatrimonialeClient.Marie && acquereurs.Contains(acquereur.Conjoint))
					dp.Descriptif.TypeIndivisionAcquereurs = EnumTypeIndivision.IndivisionMatrimoniale;
			}
		}

		private static void ImportNomRedacteurFromDb(Acte acte, DepotPerval dp)
		{
			var dossier = Dossier.GetDossier(acte.Dosnum);
			if (dossier == null)
				return;

			var utilisateur = Utilisateur.GetUtilisateur(dossier.Notaire); //pas acte
			if (utilisateur == null)
				return;

			dp.Descriptif.NomRedacteur = utilisateur.PrenomNom;
		}

		// The rates and duties of the deed (ImportFromWinnot.Taux.cs) need part 048's TeleactesBusiness; without that
		// file the deposit keeps no rates.
		static partial void ImportDroitsEtTaux(Acte acte, DepotPerval dp);

		/// <summary>
		/// Dispatches on the bible code. An empty or unknown code runs no bible step, and only
		/// ImportAffectationVendeur runs, which happens for every code.
		/// </summary>
		private static void ImportFromBibleEtClauses(DepotPerval dp, string bible, IEnumerable<string> clauseIds)
		{
			// Adaptation en fonction de la bible principale
			if (bible == "VFA")
			{
				ImportVefa(dp, clauseIds);
			}
			else if (bible == "VTE")
			{
				ImportVte(dp, clauseIds);
			}
			else if (bible == "VHAB")
			{
				ImportVhab(dp);
			}
			else if (bible == "VIMR")
			{
				ImportVimr(dp);
			}
			else if (bible == "JVE")
			{
				ImportJve(dp);
			}
			else if (bible == "ADJ")
			{
				ImportAdj(dp);
			}
			ImportAffectationVendeur(dp, clauseIds);
		}

		private static void ImportVefa(DepotPerval dp, IEnumerable<string> clauseIds)
		{
			dp.Descriptif.NatureMutation = EnumNatureMutation.VenteDeGreAGre;
			dp.Descriptif.NatureFormaliteDepotActe = EnumNatureFormaliteDepotActe.VenteEnEtatFuturDAchevement;
			// For "VFA" this occupancy is final, because ImportJouissance returns early for that
			// bible.
			dp.Descriptif.CodeOccupation = EnumOccupation.Libre;

			// Etat futur d'achevement
			if (dp.Descriptif.Selecteur.ActiveObject is IEfa)
			{
				((IEfa)dp.Descriptif.Selecteur.ActiveObject).EtatFuturAchevement = true;
				((IEfa)dp.Descriptif.Selecteur.ActiveObject).EtatFuturAchevement4_1 = EnumTypeEtatFuturAchevement.Vente;
			}
			ImportProvenanceNegoVefa(dp, clauseIds);
		}

		private static void ImportAdj(DepotPerval dp)
		{
			dp.Descriptif.NatureMutation = EnumNatureMutation.AdjudicationNotariale;
		}

		private static void ImportJve(DepotPerval dp)
		{
			dp.Descriptif.NatureMutation = EnumNatureMutation.VenteDeGreAGre;
		}

		private static void ImportVimr(DepotPerval dp)
		{
			dp.Descriptif.NatureFormaliteDepotActe = EnumNatureFormaliteDepotActe.VenteDImmeubleRural;
		}

		private static void ImportVhab(DepotPerval dp)
		{
			dp.Descriptif.NatureFormaliteDepotActe = EnumNatureFormaliteDepotActe.VenteDImmeubleDHabitation;
		}

		private static void ImportVte(DepotPerval dp, IEnumerable<string> clauseIds)
		{
			dp.Descriptif.NatureMutation = EnumNatureMutation.VenteDeGreAGre;
			dp.Descriptif.NatureFormaliteDepotActe = EnumNatureFormaliteDepotActe.Vente;
			// Any of these clause ids replaces the nature of transfer set just above.
			var clausesExpropriationPreemption = new[] { "3141", "3142", "3143", "3144", "4439" };
			if (clauseIds.Any(o=>clausesExpropriationPreemption.Contains(o)))
				dp.Descriptif.NatureMutation = EnumNatureMutation.Expropriation_Preemption;
			ImportProvenanceNegoVente(dp, clauseIds);
		}

		/// <summary>
		/// The checks run in order and the last match wins. For example, clauses 4850 and 4857
		/// together give Particulier. With no match, TypeNegociation keeps the value possibly
		/// copied from the preliminary contract.
		/// </summary>
		private static void ImportProvenanceNegoVente(DepotPerval dp, IEnumerable<string> clauseIds)
		{
			var clauseAgenceList = new[] { "4850", "4855", "4856" }; // clauses apporteur d'affaire
			if (clauseIds.Any(o => clauseAgenceList.Contains(o)))
				dp.Descriptif.TypeNegociation = EnumTypeNegociation.Professionnel;

			var clauseNotaireList = new[] { "4858" }; // clauses mandataire
			if (clauseIds.Any(o => clauseNotaireList.Contains(o)))
				dp.Descriptif.TypeNegociation = EnumTypeNegociation.Notaire;

			var clauseParticulierList = new[] { "4857" }; // clauses interposition de personne
			if (clauseIds.Any(o => clauseParticulierList.Contains(o)))
				dp.Descriptif.TypeNegociation = EnumTypeNegociation.Particulier;
		}

		private static void ImportProvenanceNegoVefa(DepotPerval dp, IEnumerable<string> clauseIds)
		{
			var clauseParticulierList = new[] { "2990" }; // clauses case à cocher
			if (clauseIds.Any(o => clauseParticulierList.Contains(o)))
				dp.Descriptif.TypeNegociation = EnumTypeNegociation.Particulier;
		}

		private static void ImportAffectationVendeur(DepotPerval dp, IEnumerable<string> clauseIds)
		{
			// Sets the seller's use only when one of these clauses is present. Otherwise the value
			// is left unchanged.
			var clauseResidencePrincipale = new[] { "2608", "2620" }; // clauses case à cocher
			if (clauseIds.Any(o => clauseResidencePrincipale.Contains(o)))
				dp.Descriptif.AffectationVendeur = EnumTypeDestination.ResidencePrincipale;
		}

		/// <summary>
		/// With a nonzero Prxm, the transaction price comes from Prxim and Prxm becomes the
		/// furniture amount. For example, Prxm 5000 sets MontantMeubles to 5000 and
		/// PresenceMontantMeubles to true. Otherwise the price is PrixVente.
		/// </summary>
		private static void ImportDesignations(DesignationActe designation, DepotPerval dp)
		{
			if (designation == null)
				return;

			if (designation.Prxm != 0)
			{
				dp.Descriptif.PrixTransaction = designation.Prxim;
				dp.Descriptif.PresenceMontantMeubles = true;
				dp.Descriptif.MontantMeubles = designation.Prxm;
			}
			else
			{
				dp.Descriptif.PrixTransaction = designation.PrixVente;
			}

			dp.Descriptif.MontantLoyer = designation.Mtloy;

			// Payment modes are added only when the deposit has a sale deed. Each positive amount
			// adds one mode.
			if (dp.ActeVente != null)
			{
				if (designation.Prxtot > 0)
					dp.ActeVente.PrixVente.AjouterModalitePaie(ModalitePaiement._3);

				if (designation.Renvia > 0)
					dp.ActeVente.PrixVente.AjouterModalitePaie(ModalitePaiement._2);

				if (designation.Prxct > 0)
					dp.ActeVente.PrixVente.AjouterModalitePaie(ModalitePaiement._6);
				
				dp.ActeVente.PrixVente.TransfertPropriete = designation.Jouiss;
			}
		}

		/// <summary>
		/// Imports at most the first three claims. A zero rate gives a free loan. A nonzero rate
		/// gives a mixed loan when any guarantee has burdened buildings or guarantors, otherwise
		/// TypePret keeps its default.
		/// </summary>
		private static void ImportPrets(IEnumerable<Creance> prets, DepotPerval dp)
		{
			foreach (var pretWinnot in prets.Take(3))
			{
				// A new Guid is generated for each loan, so identifiers differ between two imports
				// of the same deed.
				var pret = new Pret
				{
					Identifiant = Guid.NewGuid().ToString(),
					MontantCredit = pretWinnot.Montant,
					DateExigibilite = pretWinnot.DateExigibiliteExtreme,
					TauxInteret = pretWinnot.Taux
				};
				if (pret.TauxInteret == 0)
					pret.TypePret = EnumTypePret.PRET_GRATUIT;
				else
				{
					// Prêt mixte = hypothèque ou nantissement hypothécaire
					if (pretWinnot.Garanties.Any(o => o.ImmeublesGreves.Any() || o.Cautions.Any()))
						pret.TypePret = EnumTypePret.PRET_MIXTE;
				}
				// The bank list is reloaded for every loan. The first bank whose description
				// contains the establishment name, ignoring case, supplies code and label. Without
				// a match the raw establishment name is used as the code and no label is set.
				var banques = PervalBanque.GetAll().ToList();
				if (banques.Exists(o => o.Description.ContainsIgnoreCase(pretWinnot.Etablissement)))
				{
					var banque = banques.Where(o => o.Description.ContainsIgnoreCase(pretWinnot.Etablissement)).First();
					if (banque != null)
					{
						pret.CodeBanque = banque.Valeur;
						pret.LibelleBanque = banque.Description;
					}
				}
				else
				{
					pret.CodeBanque = pretWinnot.Etablissement;
				}
				dp.Descriptif.Prets.Add(pret);
			}
		}

		/// <summary>
		/// The party layout follows the configured version. For 4.1/4.2 a seller goes to the
		/// legal-person or natural-person list according to the converted type. A null client is
		/// skipped.
		/// </summary>
		private static void ImportVendeurs(IEnumerable<Client> vendeurs, DepotPerval dp, Acte acte)
		{
			foreach (Client client in vendeurs)
			{
				if (ParametresEtude.Current.PervalVersion == VersionPerval.Version4_1 ||
					ParametresEtude.Current.PervalVersion == VersionPerval.Version4_2)
				{
					var pper4 = ClientToPartieBasePerval4_1(client, EnumTypePartie.DisposantVendeur, acte);
					if (pper4 == null)
						continue;

					if (pper4 is PersonneMoralePerval)
						dp.Descriptif.VendeursPersonneMorale4_1.Add(pper4 as PersonneMoralePerval);
					else
						dp.Descriptif.VendeursPersonnePhysique4_1.Add(pper4 as PersonnePhysiquePerval);
				}
				else
				{
					var vendeur = new Vendeur();
					ClientToPersonnePerval(client, vendeur);
					dp.Descriptif.Vendeurs.Add(vendeur);
				}
			}
		}

		/// <summary>
		/// Mirrors ImportVendeurs for buyers, using the BeneficiaireAcquereur party type and the
		/// buyer collections.
		/// </summary>
		private static void ImportAcquereurs(IEnumerable<Client> acquereurs, DepotPerval dp, Acte acte)
		{
			foreach (Client client in acquereurs)
			{
				if (ParametresEtude.Current.PervalVersion == VersionPerval.Version4_1 ||
					ParametresEtude.Current.PervalVersion == VersionPerval.Version4_2)
				{
					var pper4 = ClientToPartieBasePerval4_1(client, EnumTypePartie.BeneficiaireAcquereur, acte);
					if (pper4 == null)
						continue;

					if (pper4 is PersonneMoralePerval)
						dp.Descriptif.AcquereursPersonneMorale4_1.Add(pper4 as PersonneMoralePerval);
					else
						dp.Descriptif.AcquereursPersonnePhysique4_1.Add(pper4 as PersonnePhysiquePerval);
				}
				else
				{
					var acquereur = new Acquereur();
					ClientToPersonnePerval(client, acquereur);
					dp.Descriptif.Acquereurs.Add(acquereur);
				}
			}
		}

		/// <summary>
		/// Builds the goods part of the deposit. The per-type counts are used only when the
		/// principal object ends up as AutresCas. A principal lot of type Rcp replaces the detail's
		/// lot list with the numbers of every lot expanded here. One BienPerval is then added per
		/// distinct principal address.
		/// </summary>
		private static void ImportBiens(IEnumerable<Bien> biens, DepotPerval dp, Acte acte)
		{
			var listPO = biens.SelectMany(o => FromBienWinnotToPervalObjects(o)).ToList();
			var maisons = listPO.Count(o => o.TypeBienPerval == EnumTypeBienPerval.MaisonIndividuelle);
			var appartements = listPO.Count(o => o.TypeBienPerval == EnumTypeBienPerval.AppartementIndividuel);
			var localActivites = listPO.Count(o => o.TypeBienPerval == EnumTypeBienPerval.LocalActivite);
			var websBox = listPO.Count(o => o.TypeBienPerval == EnumTypeBienPerval.GarageIndividuel);
			var terrains = listPO.Count(o => o.TypeBienPerval == EnumTypeBienPerval.TerrainNonAgricole);

			var po = FindBestPervalObject(biens);
			if (po == null)
				throw new ApplicationException(string.Format("{0} : Impossible de déterminer un bien pour le dépôt Perval.", "ADSN - BIEN"));

			ImportDescriptifFromBienPrincipal(dp, po);
			if (po is Lot)
			{
				var detailLots = dp.Descriptif.Selecteur.ActiveObject as DetailBienAbstractLots;
				if (((Lot)po).TypeLot == TypeLot.Rcp && detailLots != null)
				{
					detailLots.Lots.Clear();
					foreach (var lot in listPO.OfType<Lot>())
						detailLots.Lots.Add(lot.Numero);
				}
				var detailLogement = dp.Descriptif.Selecteur.ActiveObject as DetailBienAbstractLogement;
				if (detailLogement != null)
					detailLogement.MetreProfessionnel4_1 = EnumOni.Oui;
			}
			// Groups objects by principal address. For example, three lots at one address and a
			// house at another give two BienPerval entries.
			foreach (var gbAdresses in from b in listPO
									   let firstAdresse = b.Adresses.GetAdressePrincipale()
									   group b by firstAdresse into g
									   select g)
			{
				// Within a group, the principal object is preferred, matched by PrimaryKey.
				// Otherwise the group's first object is used.
				var pervalObject = gbAdresses.FirstOrDefault(o => o.PrimaryKey == po.PrimaryKey) ?? gbAdresses.FirstOrDefault();
				if (pervalObject != null)
				{
					var bien = pervalObject as Bien;
					if (bien == null && pervalObject is Lot)
						bien = ((Lot)pervalObject).Bien;
					if (bien != null)
					{
						// Clears the co-ownership's external EDD list and turns an empty cadastre
						// list into null on the underlying good before GetBienPerval reads it.
						if (bien.Copropriete != null)
							bien.Copropriete.SetExternalEddList(null);

						if (bien.Cadastres != null && bien.Cadastres.Count == 0)
							bien.Cadastres = null;
					}

					var b = GetBienPerval(pervalObject);
					b.IsBienPrincipal = pervalObject.PrimaryKey == po.PrimaryKey;
					dp.Descriptif.Biens.Add(b);
				}
			}

			if (po.TypeBienPerval == EnumTypeBienPerval.AutresCas)
			{
				var acquisition = dp.Descriptif.Selecteur.ActiveObject as AutreCas;
				// When the active detail is not an AutreCas, this return also skips the
				// property-type import below.
				if (acquisition == null)
					return;

				acquisition.NombreAppartements = appartements;
				acquisition.NombreGarage = websBox;
				acquisition.NombreLocauxActivite = localActivites;
				acquisition.NombreMaison = maisons;
				acquisition.NombreTerrains = terrains;
			}

			ImportHelper.ImporterTypeProprieteFromRepartition(dp.Descriptif, ImportHelper.GetRepartition(po, acte));
		}

		/// <summary>
		/// Copies the principal object's data into the descriptive part. Setting NumeroBien or
		/// NumeroLot here is what lets ImportFromTac find the preliminary contract.
		/// </summary>
		private static void ImportDescriptifFromBienPrincipal(DepotPerval dp, IPervalObject po)
		{
			dp.Descriptif.IdentifiantImmeuble = po.PrimaryKey.ToString();
			// Keeps at most 10 characters: a key of 123456789012 becomes "1234567890".
			if (dp.Descriptif.IdentifiantImmeuble.Length > 10)
				dp.Descriptif.IdentifiantImmeuble = dp.Descriptif.IdentifiantImmeuble.Substring(0, 10);
			dp.Descriptif.Selecteur = po.ImporterDetailsBien();

			if (dp.Descriptif.ShouldEnableEtiquette)
			{
				dp.Descriptif.EtiquetteClimat = po.EtiquetteClimat;
				dp.Descriptif.EtiquettePerformance = po.EtiquetteEnergie;
			}

			dp.CodePostal = po.CodePostal;

			if (po.TypePervalObject == TypePervalObject.Bien)
			{
				dp.NumeroBien = po.PrimaryKey;
				if (dp.Descriptif.Selecteur != null)
					dp.Descriptif.Selecteur.IsBienEnCopropriete = EnumOni.Non;
			}
			else if (po.TypePervalObject == TypePervalObject.Lot)
			{
				dp.NumeroLot = po.PrimaryKey;
				if (dp.Descriptif.Selecteur != null)
				{
					dp.Descriptif.Selecteur.IsBienEnCopropriete = EnumOni.Oui;
					if (dp.Descriptif.Selecteur.ActiveObject is ILogement)
					{
						var lotWinnot = po as Lot;
						var lotPerval = dp.Descriptif.Selecteur.ActiveObject as ILogement;
						// The surface is truncated to an integer, so 45.8 gives 45. A zero surface
						// leaves the detail's value unchanged.
						if (lotWinnot.SurperficieDecimal != 0)
							lotPerval.SurfaceHabitable = (int)lotWinnot.SurperficieDecimal;
					}
				}
			}

			// Set from the object kind, independently of whether a Selecteur was built.
			dp.Descriptif.IsBienEnCopropriete = po.TypePervalObject == TypePervalObject.Lot;
			if (po.LastEffetRelatif != null)
			{
				dp.Descriptif.DateMutationPrecedente = po.LastEffetRelatif.DateSignature;
				dp.Descriptif.TypeMutationPrecedente = PervalEnumTools.GetPervalEnumTypeMutationPrecedenteFromWinnotTypeActeEffetRelatif(po.LastEffetRelatif.TypeEffetRelatif);
			}
		}


		/// <summary>
		/// Maps a socio-professional category to the 4.1 enum. A given category always wins, even
		/// when it maps to "_". Only without a category is the lowercased profession label looked
		/// up through the matching trade's category.
		/// </summary>
		public static ZalsaRen.WinNotaires.Common.Perval.EnumProfession4_1 CspWinnotToCspPerval4_1(PervalCsp categorieSocioProfesionnelle, string profession)
		{
			EnumProfession4_1 resultat = EnumProfession4_1._;
			if (categorieSocioProfesionnelle != null)
			{
				var temp = (EnumProfession4_1)EnumTools.GetEnumFromXml(typeof(EnumProfession4_1), categorieSocioProfesionnelle.Pk.ToString());
				if (temp != EnumProfession4_1._)
					resultat = temp;
			}
			else if (!string.IsNullOrEmpty(profession))
			{
				var metier = PervalMetier.GetMetierFromLibelle(profession.ToLowerInvariant());
				if (metier != null)
				{
					var csp = PervalCsp.Get(metier.IdPerCsp);
					if (csp != null)
						resultat = (EnumProfession4_1)EnumTools.GetEnumFromXml(typeof(EnumProfession4_1), csp.Pk.ToString());
				}
			}
			return resultat;
		}

		/// <summary>
		/// True when the description of the four-digit legal category starts with the character
		/// "7". A null description gives false.
		/// </summary>
		private static bool EstAdministration(CategorieJuridiqueQuatreChiffres e)
		{
			return (EnumTools.GetDescription(e) != null) ? EnumTools.GetDescription(e).StartsWith("7") : false;
		}

		/// <summary>
		/// Builds the deposit's good from the object's key, its principal address and its cadastre
		/// entries.
		/// </summary>
		private static BienPerval GetBienPerval(IPervalObject pervalObject)
		{
			var bienperval = new BienPerval();
			bienperval.Identifiant = pervalObject.PrimaryKey.ToString();
			bienperval.Adresse = ImportCadastresFromWinnot.GetAdressePerval(pervalObject.Adresses.GetAdressePrincipale());
			ImportCadastresFromWinnot.GetBienCadastresPerval(bienperval.CadastresCollection, pervalObject);
			return bienperval;
		}

		/// <summary>
		/// Converts a client to the older party format. For legal persons, the Insee code is
		/// prefixed with "_" so that it can parse as a member of the legal category enum, such as
		/// _6411.
		/// </summary>
		private static void ClientToPersonnePerval(Client c, IPersonnePerval pPer)
		{
			pPer.Identifiant = c.Num.ToString();
			pPer.IsPersonnePhysique = c.IsPP();

			if (c.IsPP())
			{
				pPer.Qualite = QualitePersonne.Particulier;
				pPer.StatutMatrimonial = GetStatutMatrimonial(c);
				pPer.Profession = c.Profession;
				pPer.CategorieSocioProfesionnelle = EnumProfession2008._;
			}
			else
			{
				pPer.CategorieSocioProfesionnelle = EnumProfession2008._;
				pPer.StatutMatrimonial = EnumSituationMatrimoniale._;
				pPer.Qualite = QualitePersonne.Autre_Entreprise;
				var insee4 = (CategorieJuridiqueQuatreChiffres)EnumTools.TryParse(typeof(CategorieJuridiqueQuatreChiffres), "_" + c.Insee);

				if (insee4 == CategorieJuridiqueQuatreChiffres._6411 ||
					insee4 == CategorieJuridiqueQuatreChiffres._8190)
					pPer.Qualite = QualitePersonne.AssuranceMutuelle;
				else if (EstAdministration(insee4))
					pPer.Qualite = QualitePersonne.Administration;
			}

			if (!string.IsNullOrEmpty(c.Pays))
			{
				pPer.Nationalites.Add(Pays.GetCodePays(c.Pays));
			}
		}

		/// <summary>
		/// A married client whose matrimonial history has more than one event, with the latest
		/// event by date a divorce, is reported as divorced. An unmarried client whose matrimonial
		/// record is a PACS is reported as Pacse.
		/// </summary>
		private static EnumSituationMatrimoniale GetStatutMatrimonial(Client c)
		{
			var situation = EnumTransform.FromSituationMatrimonialeClient(c.Situation);
			if (situation == EnumSituationMatrimoniale.Marie)
			{
				if (c.HistoriqueMatrimonial.Count > 1 && c.HistoriqueMatrimonial.OrderBy(o => o.DateEvenement).Last().Situation == TypeEvenementEtatCivil.Divorce)
					return EnumSituationMatrimoniale.Divorce;

				return EnumSituationMatrimoniale.Marie;
			}

			if (c.FicheSituationMatrimoniale != null && c.FicheSituationMatrimoniale.Situation == TypeEvenementEtatCivil.PACS)
			{
				return EnumSituationMatrimoniale.Pacse;
			}

			return situation;
		}


		/// <summary>
		/// Converts a client to a 4.1 party. Department and commune come from the first postal
		/// entry that matches the postal code and town. A client with no country code or country
		/// name is set to "99100"/"FRANCE".
		/// </summary>
		private static PartieBase ClientToPartieBasePerval4_1(Client clientWinNot, EnumTypePartie typePartie, Acte acte)
		{
			if (clientWinNot == null)
				return null;

			PartieBase pb = null;
			if (clientWinNot.IsPP())
			{
				pb = new PersonnePhysiquePerval();
			}
			else
			{
				pb = new PersonneMoralePerval();
			}

			pb.Identifiant = clientWinNot.Num.ToString();
			pb.TypePartie = typePartie;
			pb.Localite = clientWinNot.Ville;
			pb.CodePostal = clientWinNot.CodePostal;
			pb.Pays = clientWinNot.Pays;
			if (!string.IsNullOrEmpty(clientWinNot.Pays))
				pb.CodePays = Pays.GetCodePays(clientWinNot.Pays);

			var topads = ToPadCollection.FromCPostToTopad(pb.CodePostal, pb.Localite);
			if (topads != null && topads.Any())
			{
				var topad = topads.First();
				pb.CodeDepartement = topad.CodeDepartement;
				pb.CodeCommune = topad.CodeCommune;
			}

			if (clientWinNot.IsPP())
			{
				var pp = pb as PersonnePhysiquePerval;
				pp.Qualite = EnumQualitePartiePhysique.Particulier;
				if (clientWinNot.FicheSituationMatrimoniale != null)
					pp.RegimeMatrimonial = GetEnumRegimeMatrimonialPervalFromRegimeMatrimonialWinnot(clientWinNot.FicheSituationMatrimoniale);
				pp.StatutMatrimonial = GetStatutMatrimonial(clientWinNot);
				pp.CategorieSocioProfesionnelle4_1 = ImportFromWinnot.CspWinnotToCspPerval4_1(clientWinNot.CategorieSocioProfesionnelle,
																						 clientWinNot.Profession);
				pp.Profession = clientWinNot.Profession;
				pp.Civilite = (EnumCivilite)EnumTools.GetEnumFromDescription(typeof(EnumCivilite), clientWinNot.Qualite);
				pp.AnneeNaissance =
					clientWinNot.DateNaissance.ToShortDateString().Split(new[] { '/' }).Last();

				if (!string.IsNullOrEmpty(clientWinNot.NationaliteOuNumeroSIREN)
						&& clientWinNot.NationaliteOuNumeroSIREN.ToLowerInvariant().Contains("français"))
				{
					pp.Nationalite = Pays.GetCodePays("FRANCE");
				}
			}
			else
			{
				var bp = pb as PersonneMoralePerval;
				bp.Qualite = EnumQualitePartieMorale.AutreEntreprise;

				var insee4 = (CategorieJuridiqueQuatreChiffres)EnumTools.TryParse(typeof(CategorieJuridiqueQuatreChiffres), "_" + clientWinNot.Insee);
				if (insee4 == CategorieJuridiqueQuatreChiffres._6411 ||
					insee4 == CategorieJuridiqueQuatreChiffres._8190)
					bp.Qualite = EnumQualitePartieMorale.ASSURANCE_MUTUELLE;
				else if (EstAdministration(insee4))
					bp.Qualite = EnumQualitePartieMorale.Administration;

				CategorieJuridiqueQuatreChiffres[] associationReponsabilitelimiteList = { CategorieJuridiqueQuatreChiffres._5498, CategorieJuridiqueQuatreChiffres._9220, CategorieJuridiqueQuatreChiffres._6540 };
				// These legal categories replace any quality chosen just above.
				if (associationReponsabilitelimiteList.Contains(insee4))
					bp.Qualite = EnumQualitePartieMorale.ASSOCIATION_A_RESPONSABILITE_LIMITEE;

				string[] qualifiedList = { "CCAS", "Communauté de communes", "Département", "Région", "ETAT" };
				// When the trimmed quality matches one of these names exactly, the country is
				// forced to France.
				if (qualifiedList.Contains(clientWinNot.Qualite.Trim()))
				{
					pb.CodePays = "99100";
					pb.Pays = "FRANCE";
				}
			}

			if (string.IsNullOrEmpty(pb.CodePays) || string.IsNullOrEmpty(pb.Pays))
			{
				pb.CodePays = "99100";
				pb.Pays = "FRANCE";
			}

			return pb;
		}

		/// <summary>
		/// A PACS situation wins over the regime field. Regimes not listed in the switch map to
		/// "_", the same result as Aucune.
		/// </summary>
		private static EnumRegimeMatrimonialPerval GetEnumRegimeMatrimonialPervalFromRegimeMatrimonialWinnot(EvenementEtatCivil evenementEtatCivil)
		{
			if (evenementEtatCivil.Situation == TypeEvenementEtatCivil.PACS)
				return EnumRegimeMatrimonialPerval.PacteCivilDeSolidarite;

			switch (evenementEtatCivil.RegimeMatrimonial)
			{
				case RegimeMatrimonial.CommunauteDeBiensReduiteAuxAcquetsSC:
					return EnumRegimeMatrimonialPerval.CteLegaleReduiteAuxAcquetsACDu01_02_66;
				case RegimeMatrimonial.CommunauteUniverselleAC:
					return EnumRegimeMatrimonialPerval.CteUniverselle;
				case RegimeMatrimonial.ParticipationAuxAcquêtsAC:
					return EnumRegimeMatrimonialPerval.RegDeParticipationAuxAcquets;
				case RegimeMatrimonial.SeparationDeBiensAC:
					return EnumRegimeMatrimonialPerval.RegDeSeparationDeBiens;
				case RegimeMatrimonial.SeparationDeBiensAvecSocieteAcquets:
					return EnumRegimeMatrimonialPerval.SeparationDeBiensAvecSocieteAuxAcquets;
				case RegimeMatrimonial.CommunauteDeMeublesEtAcquetsAC:
				case RegimeMatrimonial.CommunauteDeBiensReduiteAuxAcquetsAC:
					return EnumRegimeMatrimonialPerval.CteConventionnelleMeublesEtAcquets;
				case RegimeMatrimonial.RegimeEtranger:
					return EnumRegimeMatrimonialPerval.RegimeEtranger;
				case RegimeMatrimonial.RegimeDotal:
					return EnumRegimeMatrimonialPerval.RegimeDotal;
				case RegimeMatrimonial.Aucune:
					return EnumRegimeMatrimonialPerval._;
				case RegimeMatrimonial.SEPARATION_DE_BIENS_TOUS_BIENS_ACQUIS_EN_COMMUN:
					return EnumRegimeMatrimonialPerval.PacteCivilDeSolidarite;
				case RegimeMatrimonial.Autre:
					return EnumRegimeMatrimonialPerval.Autre;
			}
			return EnumRegimeMatrimonialPerval._;
		}
	}
}

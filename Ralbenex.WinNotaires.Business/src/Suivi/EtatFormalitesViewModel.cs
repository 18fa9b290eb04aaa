/*
 * Builds, for the one kind of formality the caller picks, a two-level tree of status choices for a
 * combo tree control. Each top-level node is a group whose label comes from GetGroupeLibelle on
 * one chosen status value. Its children are leaf nodes, each built from a single status value
 * together with the favourites collection that the FiltreSuivi holds for that formality type. The
 * constructor dispatches on SuiviTypeFormaliteAll to exactly one private builder. It then hands
 * the finished tree to ComboTreeViewModel.GetFavoriItem and exposes the tree through Items and the
 * item that call returns through SelectedItem.
 */
using System.Collections.Generic;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.Common.Controls.WPF;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using ZalsaRen.WinNotaires.Common.AvantContrat;
using ZalsaRen.WinNotaires.Common.CasierJudiciaire;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Suivi
{
	/// <summary>
	/// Both IComboTreeViewModel members are plain auto-properties. The tree is computed once, in
	/// the constructor, and nothing in the class rebuilds it afterwards, so a different formality
	/// type or filter means building a new instance or assigning Items and SelectedItem directly.
	/// </summary>
	public class EtatFormalitesViewModel : IComboTreeViewModel
	{
		/// <summary>
		/// filtreSuvi must be non-null for every handled formality type, because each builder reads
		/// one of its favourites properties while creating leaves. For a SuiviTypeFormaliteAll
		/// value with no case below, the filter is never read.
		/// </summary>
		public EtatFormalitesViewModel(SuiviTypeFormaliteAll suiviTypeFormaliteAll, ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
			// Starting from an empty list, rather than null, means an enum value that matches no
			// case still reaches GetFavoriItem and Items as an empty tree.
			var listeFinale = new List<ComboTreeViewModel>();

			// The formality type alone decides both the status enumeration and the favourites
			// collection used. For example, Requisition leads to EtatRequis leaves that read
			// FavorisEtatRequis, and DepotActe leads to EtatDepot leaves that read
			// FavorisEtatDepotActe.
			switch (suiviTypeFormaliteAll)
			{
				case SuiviTypeFormaliteAll.Parapheur:
					// This is the only builder called on the instance, because it assigns
					// SelectedItem itself in addition to returning the tree.
					listeFinale = this.GetEtatsParapheur(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.Requisition:
					listeFinale = GetEtatsRequisitions(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.DepotActe:
					listeFinale = GetEtatsDepotsActe(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.InsciptBordereaux:
					listeFinale = GetEtatsInscriptionsBordereaux(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.PVI:
					listeFinale = GetEtatsPVi(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.Radiation:
					listeFinale = GetEtatsRadiations(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.AaseActe:
					// AaseActe leaves use the EtatAase enumeration, while the three cases that
					// follow use EtatSspAase with their own favourites collections.
					listeFinale = GetEtatsAaeActe(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.AaseMention:
					// Mention, copie authentique and copie exécutoire share the EtatSspAase status
					// values. Their builders differ in which groups they include and which
					// favourites property they read.
					listeFinale = GetEtatsAaeMention(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.AaseCopieAuthentique:
					listeFinale = GetEtatsAaeCA(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.AaseCopieExecutoire:
					listeFinale = GetEtatsAaeCE(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.Perval:
					// Perval leaves use EtatDepotPerval, Tac uses AvantContratEtat, and each reads
					// its own favourites property from the filter.
					listeFinale = GetEtatsPerval(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.Tac:
					listeFinale = GetEtatsTac(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.EtatCivil:
					listeFinale = GetEtatsEtatCivil(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.CasierJudiciaire:
					listeFinale = GetEtatsCasierJudiciaire(filtreSuvi);
					break;
				case SuiviTypeFormaliteAll.AaseSeancesADistance:
					// This builder reads FavorisEtatAaeActe, the same favourites collection as the
					// AaseActe case above.
					listeFinale = GetEtatsAaseSeancesADistance(filtreSuvi);
					break;
			}
			// favoriItem starts as null and is passed by reference, so if GetFavoriItem leaves it
			// unassigned, SelectedItem ends up null.
			ComboTreeViewModel favoriItem = null;
			// The whole tree, groups and leaves alike, is passed in. For Parapheur this is the
			// same list on which the builder has already made this call.
			ComboTreeViewModel.GetFavoriItem(listeFinale, ref favoriItem);
			// This assignment replaces whatever GetEtatsParapheur put into SelectedItem, although
			// both values come from the same call on the same list.
			this.SelectedItem = favoriItem;
			// Items is assigned last, after SelectedItem. It is the list returned by the builder,
			// or the initial empty list when no case matched.
			this.Items = listeFinale;
		}
		/// <summary>
		/// Top-level entries are group nodes that each carry a child list of status leaves. No leaf
		/// sits directly at this level.
		/// </summary>
		public List<ComboTreeViewModel> Items { get; set; }
		/// <summary>
		/// Holds the result of GetFavoriItem for the current tree, or null when that call assigns
		/// nothing.
		/// </summary>
		public ComboTreeViewModel SelectedItem { get; set; }

		/// <summary>
		/// Builds four groups of EtatParapheur leaves, covering acts and copies, acts and mentions
		/// with signing sessions, état civil, and casier judiciaire. Every leaf reads
		/// FavorisParapheur, so one favourites collection spans all four groups.
		/// </summary>
		private List<ComboTreeViewModel> GetEtatsParapheur(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
			//Acte et copies a signer/à envoyer
			var actesEtCopies = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatParapheur.CopieASigner, filtreSuvi.FavorisParapheur),
								new ComboTreeViewModel(EtatParapheur.FluxASigner, filtreSuvi.FavorisParapheur),
								new ComboTreeViewModel(EtatParapheur.FluxAEnvoyer, filtreSuvi.FavorisParapheur),
							};

			// This group mixes copy and mention signatures with remote signing sessions. Its
			// heading is read from AaeActeMentionASigner, which is the first member.
			var mentionsEtAutresActesOuTitres = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatParapheur.AaeActeMentionASigner, filtreSuvi.FavorisParapheur),
								new ComboTreeViewModel(EtatParapheur.AaeCopieAuthExecASigner, filtreSuvi.FavorisParapheur),
								new ComboTreeViewModel(EtatParapheur.SeancesSignatureADistance, filtreSuvi.FavorisParapheur),
							};

			// The heading of this group is read from EtatCivilAEnvoyer, which is its second
			// member.
			var etatCivil = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatParapheur.EtatCivilASigner, filtreSuvi.FavorisParapheur),
								new ComboTreeViewModel(EtatParapheur.EtatCivilAEnvoyer, filtreSuvi.FavorisParapheur),
							};

			// Like the état civil group, this heading comes from the second member,
			// CasierJudiciaireAEnvoyer.
			var casierJudiciaire = new List<ComboTreeViewModel>()
							{
                                new ComboTreeViewModel(EtatParapheur.CasierJudiciaireASigner, filtreSuvi.FavorisParapheur),
                                new ComboTreeViewModel(EtatParapheur.CasierJudiciaireAEnvoyer, filtreSuvi.FavorisParapheur),
							};

			// Each heading comes from a status that belongs to the group it heads. Moving a leaf
			// between groups leaves the headings unchanged, but moving the status used for a
			// heading changes which label that group shows.
			var etat = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatParapheur.CopieASigner.GetGroupeLibelle(), actesEtCopies),
								new ComboTreeViewModel(EtatParapheur.AaeActeMentionASigner.GetGroupeLibelle(), mentionsEtAutresActesOuTitres),
								new ComboTreeViewModel(EtatParapheur.EtatCivilAEnvoyer.GetGroupeLibelle(), etatCivil),
                                new ComboTreeViewModel(EtatParapheur.CasierJudiciaireAEnvoyer.GetGroupeLibelle(), casierJudiciaire),
							};

			// This sets SelectedItem while the builder runs. The constructor then reassigns it
			// from its own call on the returned list.
			ComboTreeViewModel favoriItem = null;
			ComboTreeViewModel.GetFavoriItem(etat, ref favoriItem);
			this.SelectedItem = favoriItem;

			// Returns the same list that was just searched, so the caller's second GetFavoriItem
			// call sees the same nodes.
			return etat;
		}
		/// <summary>
		/// Builds five groups holding 19 EtatRequis leaves, all reading FavorisEtatRequis. Each
		/// heading comes from the first status of its group.
		/// </summary>
		private static List<ComboTreeViewModel> GetEtatsRequisitions(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
			// This is a single-leaf group, so its heading and its only choice come from the same
			// status, EnAttenteInscription.
			var enAttenteInscription = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatRequis.EnAttenteInscription, filtreSuvi.FavorisEtatRequis),
							};

			// This group holds seven leaves: the sent-and-processing status together with error,
			// rejection and incompatibility statuses. Its label comes from
			// EnvoyeeEnCoursDeTraitement.
			var recu = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatRequis.EnvoyeeEnCoursDeTraitement, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.ErreurGU, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.Pal, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.Iof, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.ErreurTraitement, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.Rejetee, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.EnvoyeeNonCompatible, filtreSuvi.FavorisEtatRequis),
							};

			var traitee = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatRequis.Traitee, filtreSuvi.FavorisEtatRequis),
							};

			// The abandoned, registered, partly registered and to-be-filed statuses share one
			// group, whose heading comes from Abandonnee.
			var instancee = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatRequis.Abandonnee, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.Inscrite, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.PartiellementInscrit, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.AClasserSansSuite, filtreSuvi.FavorisEtatRequis),
							};

			// Six follow-up statuses, such as the removal and balance statuses, are grouped under
			// the label of HorsDelaiRemisePublication.
			var toutesEnCours = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatRequis.HorsDelaiRemisePublication, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.Nomine, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.CessationDElaborationDeWinnotaires, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.RadiationDemandee, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.RadiationTraitee, filtreSuvi.FavorisEtatRequis),
								new ComboTreeViewModel(EtatRequis.SoldeEffectue, filtreSuvi.FavorisEtatRequis)
							};

			// Groups appear in the order of this initializer, and each label is read from the
			// first member of the child list beside it.
			var etats = new List<ComboTreeViewModel>()
            {
                new ComboTreeViewModel(EtatRequis.EnAttenteInscription.GetGroupeLibelle(), enAttenteInscription),
                new ComboTreeViewModel(EtatRequis.EnvoyeeEnCoursDeTraitement.GetGroupeLibelle(), recu),
                new ComboTreeViewModel(EtatRequis.Traitee.GetGroupeLibelle(), traitee),
                new ComboTreeViewModel(EtatRequis.Abandonnee.GetGroupeLibelle(), instancee),
                new ComboTreeViewModel(EtatRequis.HorsDelaiRemisePublication.GetGroupeLibelle(), toutesEnCours)
            };
			// The builder is static and keeps no state, so it returns a fresh tree on every call.
			return etats;
		}
		/// <summary>
		/// Builds five groups holding 21 EtatDepot leaves, all reading FavorisEtatDepotActe.
		/// </summary>
		private static List<ComboTreeViewModel> GetEtatsDepotsActe(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
			var enAttenteEdition = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatDepot.EnAttenteEdition, filtreSuvi.FavorisEtatDepotActe),
						};

			// The largest group, with seven leaves. It runs from waiting-to-send through
			// transmitted and received statuses to the regularisation request for a sale deed, and
			// its heading comes from EnAttenteEnvoi.
			var enAttenteEnvoi = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatDepot.EnAttenteEnvoi, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.Transmis, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.TransmisSansDemandeExtrait, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.EnAttenteOuverture, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.ReceptionTraitee, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.Recu, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.DemandeRegularisationDepotActeVente, filtreSuvi.FavorisEtatDepotActe),
						};

			// Statuses resent after correction sit with Erreur, under the label of
			// TransmisApresCorrection.
			var erreur = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatDepot.TransmisApresCorrection, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.TransmisApresCorrectionSansDemandeExtrait, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.Erreur, filtreSuvi.FavorisEtatDepotActe),
						};

			// DemandeRegularisation appears here, while DemandeRegularisationDepotActeVente
			// appears in the previous send group. They are two distinct status values.
			var instancee = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatDepot.DemandeRegularisation, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.Inscrite, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.InscritePartiellement, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.Versee, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.EnvoyeRefuse, filtreSuvi.FavorisEtatDepotActe),
						};

			// Filed, cancelled and the two StepBase statuses are grouped under the label of
			// AClasserSansSuite.
			var classees = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatDepot.AClasserSansSuite, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.ClasseSansSuite, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.Annulee, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.StepBase, filtreSuvi.FavorisEtatDepotActe),
							new ComboTreeViewModel(EtatDepot.StepBaseAssocieAmbigu, filtreSuvi.FavorisEtatDepotActe),
						};
			// Four headings come from the first member of their group. The fourth comes from
			// EnvoyeRefuse, which is the last member of the instancee list.
			var etats = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatDepot.EnAttenteEdition.GetGroupeLibelle(), enAttenteEdition),
							new ComboTreeViewModel(EtatDepot.EnAttenteEnvoi.GetGroupeLibelle(), enAttenteEnvoi),
							new ComboTreeViewModel(EtatDepot.TransmisApresCorrection.GetGroupeLibelle(), erreur),
							new ComboTreeViewModel(EtatDepot.EnvoyeRefuse.GetGroupeLibelle(), instancee),
							new ComboTreeViewModel(EtatDepot.AClasserSansSuite.GetGroupeLibelle(), classees),
						};
			return etats;
		}
		/// <summary>
		/// Builds six groups holding 20 EtatInscription leaves, all reading FavorisEtatInscription.
		/// Each heading comes from the first member of its group.
		/// </summary>
		private static List<ComboTreeViewModel> GetEtatsInscriptionsBordereaux(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
			var enCreation = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatInscription.EnCoursDePreparation, filtreSuvi.FavorisEtatInscription),
						};

			// Six statuses between preparation and processing, including Retire and Preinscrit,
			// sit under the label of AEnvoyer.
			var aEnvoyer = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatInscription.AEnvoyer, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.Retire, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.EnAttenteOuverture, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.Preinscrit, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.EnAttenteEnvoi, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.EnvoyeeEnCoursDeTraitement, filtreSuvi.FavorisEtatInscription),
						};

			var traitees = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatInscription.EnAttenteExtrait, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.Traite, filtreSuvi.FavorisEtatInscription),
						};

			// The error group also holds the two not-received statuses and Annulee. Its label
			// comes from EnErreurEnvoi.
			var erreur = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatInscription.EnErreurEnvoi, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.EnErreurTraitement, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.TraitementEnErreurCode02, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.NonRecuTransmessionManuelle, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.NonRecuRetourEnAttente, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.Annulee, filtreSuvi.FavorisEtatInscription),
						};

			var instancee = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatInscription.AClasserSansSuite, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.ClasseSansSuite, filtreSuvi.FavorisEtatInscription),
						};

			// Retrocede and the two StepBase statuses form the last group, labelled from
			// Retrocede.
			var toutesEnCours = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatInscription.Retrocede, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.StepBase, filtreSuvi.FavorisEtatInscription),
							new ComboTreeViewModel(EtatInscription.StepBaseAssocieAmbigu, filtreSuvi.FavorisEtatInscription),
						};

			// The group order here sets the order of the top-level nodes. It runs from preparation
			// through sending, processing, errors and filing to the final follow-up group.
			var etats = new List<ComboTreeViewModel>()
			{
				new ComboTreeViewModel(EtatInscription.EnCoursDePreparation.GetGroupeLibelle(), enCreation),
				new ComboTreeViewModel(EtatInscription.AEnvoyer.GetGroupeLibelle(), aEnvoyer),
				new ComboTreeViewModel(EtatInscription.EnAttenteExtrait.GetGroupeLibelle(), traitees),
				new ComboTreeViewModel(EtatInscription.EnErreurEnvoi.GetGroupeLibelle(), erreur),
				new ComboTreeViewModel(EtatInscription.AClasserSansSuite.GetGroupeLibelle(), instancee),
				new ComboTreeViewModel(EtatInscription.Retrocede.GetGroupeLibelle(), toutesEnCours)
			};
			return etats;
		}
		/// <summary>
		/// Builds four groups holding 10 EtatPvi leaves, all reading FavorisEtatPvi. Each heading
		/// comes from the first member of its group.
		/// </summary>
		private static List<ComboTreeViewModel> GetEtatsPVi(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
			var recu = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatPvi.EnAttenteEenvoi, filtreSuvi.FavorisEtatPvi),
						};

			// Six statuses, from waiting for availability through the three reply-sent statuses,
			// share the label of AttendreMiseADisposition.
			var sansAction = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatPvi.AttendreMiseADisposition, filtreSuvi.FavorisEtatPvi),
							new ComboTreeViewModel(EtatPvi.MisADisposition, filtreSuvi.FavorisEtatPvi),
							new ComboTreeViewModel(EtatPvi.RecuPourEnvoi, filtreSuvi.FavorisEtatPvi),
							new ComboTreeViewModel(EtatPvi.ReponseCompletudeEnvoyee, filtreSuvi.FavorisEtatPvi),
							new ComboTreeViewModel(EtatPvi.ReponseConcordanceEnvoyee, filtreSuvi.FavorisEtatPvi),
							new ComboTreeViewModel(EtatPvi.ReponseRemiseNonFondeEnvoyee, filtreSuvi.FavorisEtatPvi)
						};

			// Desactive is alone in its group, so this heading and its only leaf come from the
			// same value.
			var classee = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatPvi.Desactive, filtreSuvi.FavorisEtatPvi)
						};

			// The two reply-received statuses close the list, under the label of
			// ReponseRecueTransformeEnDepot.
			var termine = new List<ComboTreeViewModel>()
						{
						new ComboTreeViewModel(EtatPvi.ReponseRecueTransformeEnDepot, filtreSuvi.FavorisEtatPvi),
						new ComboTreeViewModel(EtatPvi.ReponseCompletudeRecue, filtreSuvi.FavorisEtatPvi)
						};

			var etats = new List<ComboTreeViewModel>()
			{
				new ComboTreeViewModel(EtatPvi.EnAttenteEenvoi.GetGroupeLibelle(), recu),
				new ComboTreeViewModel(EtatPvi.AttendreMiseADisposition.GetGroupeLibelle(), sansAction),
				new ComboTreeViewModel(EtatPvi.Desactive.GetGroupeLibelle(), classee),
				new ComboTreeViewModel(EtatPvi.ReponseRecueTransformeEnDepot.GetGroupeLibelle(), termine)
			};
			return etats;
		}
		/// <summary>
		/// Builds five groups holding 15 EtatRadiation leaves, all reading FavorisEtatRadiation.
		/// Each heading comes from the first member of its group.
		/// </summary>
		private static List<ComboTreeViewModel> GetEtatsRadiations(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
			// The local name aEnvoyer holds the preparation status, while the next list, aTraiter,
			// holds AEnvoyer. The variable names do not match the statuses they contain.
			var aEnvoyer = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatRadiation.EnCoursDePreparation, filtreSuvi.FavorisEtatRadiation),
							};

			var aTraiter = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatRadiation.AEnvoyer, filtreSuvi.FavorisEtatRadiation),
								new ComboTreeViewModel(EtatRadiation.Retire, filtreSuvi.FavorisEtatRadiation),
								new ComboTreeViewModel(EtatRadiation.EnAttenteOuverture, filtreSuvi.FavorisEtatRadiation),
								new ComboTreeViewModel(EtatRadiation.Preradie, filtreSuvi.FavorisEtatRadiation),
								new ComboTreeViewModel(EtatRadiation.EnAttenteEnvoi, filtreSuvi.FavorisEtatRadiation),
								new ComboTreeViewModel(EtatRadiation.EnvoyeeEnCoursDeTraitement, filtreSuvi.FavorisEtatRadiation),
							};

			// Only EnAttenteExtrait is in this group. Traite is placed in the final group together
			// with the filing statuses.
			var traitees = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatRadiation.EnAttenteExtrait, filtreSuvi.FavorisEtatRadiation),
							};

			// Four error and not-received statuses are grouped under the label of EnErreurEnvoi.
			var erreur = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatRadiation.EnErreurEnvoi, filtreSuvi.FavorisEtatRadiation),
								new ComboTreeViewModel(EtatRadiation.EnErreurTraitement, filtreSuvi.FavorisEtatRadiation),
								new ComboTreeViewModel(EtatRadiation.TraitementEnErreurCode02, filtreSuvi.FavorisEtatRadiation),
								new ComboTreeViewModel(EtatRadiation.NonRecuRetourEnAttente, filtreSuvi.FavorisEtatRadiation)
							};

			var instancee = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatRadiation.Traite, filtreSuvi.FavorisEtatRadiation),
								new ComboTreeViewModel(EtatRadiation.AClasserSansSuite, filtreSuvi.FavorisEtatRadiation),
								new ComboTreeViewModel(EtatRadiation.ClasseSansSuite, filtreSuvi.FavorisEtatRadiation),
							};

			// The last heading is read from Traite, which is the first member of the instancee
			// list.
			var etats = new List<ComboTreeViewModel>()
			{
				new ComboTreeViewModel(EtatRadiation.EnCoursDePreparation.GetGroupeLibelle(), aEnvoyer),
				new ComboTreeViewModel(EtatRadiation.AEnvoyer.GetGroupeLibelle(), aTraiter),
				new ComboTreeViewModel(EtatRadiation.EnAttenteExtrait.GetGroupeLibelle(), traitees),
				new ComboTreeViewModel(EtatRadiation.EnErreurEnvoi.GetGroupeLibelle(), erreur),
				new ComboTreeViewModel(EtatRadiation.Traite.GetGroupeLibelle(), instancee)
			};
			return etats;
		}
		/// <summary>
		/// Builds five groups holding 12 EtatAase leaves, all reading FavorisEtatAaeActe. Each
		/// heading comes from the first member of its group.
		/// </summary>
		private static List<ComboTreeViewModel> GetEtatsAaeActe(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
			var aEnvoyer = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatAase.EnCoursDePreparation, filtreSuvi.FavorisEtatAaeActe),
							};

			// Sent and send-error statuses sit with AEnvoyer under that status's label.
			var aTraiter = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatAase.AEnvoyer, filtreSuvi.FavorisEtatAaeActe),
								new ComboTreeViewModel(EtatAase.Envoye, filtreSuvi.FavorisEtatAaeActe),
								new ComboTreeViewModel(EtatAase.EnErreurEnvoi, filtreSuvi.FavorisEtatAaeActe),
							};

			// PaiementEnAttente sits in the processed group here. In the mention builder, the
			// same-named status belongs to the send group instead.
			var traitees = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatAase.Traite, filtreSuvi.FavorisEtatAaeActe),
								new ComboTreeViewModel(EtatAase.EnAttenteExtrait, filtreSuvi.FavorisEtatAaeActe),
								new ComboTreeViewModel(EtatAase.EnErreurTraitement, filtreSuvi.FavorisEtatAaeActe),
								new ComboTreeViewModel(EtatAase.PaiementEnAttente, filtreSuvi.FavorisEtatAaeActe),
							};

			// The confidential and no-follow-up filing statuses share the label of
			// AClasserConfidentiel.
			var instancee = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatAase.AClasserConfidentiel, filtreSuvi.FavorisEtatAaeActe),
								new ComboTreeViewModel(EtatAase.AClasserSansSuite, filtreSuvi.FavorisEtatAaeActe),
								new ComboTreeViewModel(EtatAase.ClasseSansSuite, filtreSuvi.FavorisEtatAaeActe),
							};

			// EnAttenteEditionSignature alone forms the final group, so its heading and its only
			// choice match.
			var toutesEnCours = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatAase.EnAttenteEditionSignature, filtreSuvi.FavorisEtatAaeActe),
							};

			var etats = new List<ComboTreeViewModel>()
			{
				new ComboTreeViewModel(EtatAase.EnCoursDePreparation.GetGroupeLibelle(), aEnvoyer),
				new ComboTreeViewModel(EtatAase.AEnvoyer.GetGroupeLibelle(), aTraiter),
				new ComboTreeViewModel(EtatAase.Traite.GetGroupeLibelle(), traitees),
				new ComboTreeViewModel(EtatAase.AClasserConfidentiel.GetGroupeLibelle(), instancee),
				new ComboTreeViewModel(EtatAase.EnAttenteEditionSignature.GetGroupeLibelle(), toutesEnCours)
			};
			return etats;
		}
        /// <summary>
        /// Builds two groups holding eight EtatSeanceSignatureADistance leaves. They read
        /// FavorisEtatAaeActe, the same collection used for the AaseActe statuses.
        /// </summary>
        private static List<ComboTreeViewModel> GetEtatsAaseSeancesADistance(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
            // Three signature-progress statuses: all signed, partly signed and none signed.
            var aEnvoyer = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatSeanceSignatureADistance.ToutesSignee, filtreSuvi.FavorisEtatAaeActe),
                                new ComboTreeViewModel(EtatSeanceSignatureADistance.PartiellementSignee, filtreSuvi.FavorisEtatAaeActe),
                                new ComboTreeViewModel(EtatSeanceSignatureADistance.AucuneSignee, filtreSuvi.FavorisEtatAaeActe),
							};

            // Five session lifecycle statuses, from the three creation steps through cancellation
            // and finalisation.
            var aTraiter = new List<ComboTreeViewModel>()
							{
								new ComboTreeViewModel(EtatSeanceSignatureADistance.SiterCree, filtreSuvi.FavorisEtatAaeActe),
                                new ComboTreeViewModel(EtatSeanceSignatureADistance.SignataireCree, filtreSuvi.FavorisEtatAaeActe),
                                new ComboTreeViewModel(EtatSeanceSignatureADistance.SeancierCree, filtreSuvi.FavorisEtatAaeActe),
                                new ComboTreeViewModel(EtatSeanceSignatureADistance.Annulee, filtreSuvi.FavorisEtatAaeActe),
                                new ComboTreeViewModel(EtatSeanceSignatureADistance.Finalisation, filtreSuvi.FavorisEtatAaeActe),
							};


			// The two group headings come from EtatAase.EnCoursDePreparation and EtatAase.AEnvoyer, not from
			// the session statuses listed under them.
			var etats = new List<ComboTreeViewModel>()
			{
				new ComboTreeViewModel(EtatAase.EnCoursDePreparation.GetGroupeLibelle(), aEnvoyer),
				new ComboTreeViewModel(EtatAase.AEnvoyer.GetGroupeLibelle(), aTraiter),
			};
			return etats;
		}

		/// <summary>
		/// Builds four groups holding 11 EtatSspAase leaves, all reading FavorisEtatAaeMention.
		/// Each heading comes from the first member of its group.
		/// </summary>
		private static List<ComboTreeViewModel> GetEtatsAaeMention(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
			var aEnvoyer = new List<ComboTreeViewModel>()
								{
									new ComboTreeViewModel(EtatSspAase.EnCoursDePreparation, filtreSuvi.FavorisEtatAaeMention),
								};

			// Unlike the copie authentique and copie exécutoire builders, this one has a send
			// group, and it includes PaiementEnAttente.
			var aTraiter = new List<ComboTreeViewModel>()
								{
									new ComboTreeViewModel(EtatSspAase.AEnvoyer, filtreSuvi.FavorisEtatAaeMention),
									new ComboTreeViewModel(EtatSspAase.Envoye, filtreSuvi.FavorisEtatAaeMention),
									new ComboTreeViewModel(EtatSspAase.EnErreurEnvoi, filtreSuvi.FavorisEtatAaeMention),
									new ComboTreeViewModel(EtatSspAase.PaiementEnAttente, filtreSuvi.FavorisEtatAaeMention)
								};

			// This processed group has the same three statuses, in the same order, as the
			// processed groups of the next two builders.
			var traitees = new List<ComboTreeViewModel>()
								{
									new ComboTreeViewModel(EtatSspAase.Traite, filtreSuvi.FavorisEtatAaeMention),
									new ComboTreeViewModel(EtatSspAase.EnErreurTraitement, filtreSuvi.FavorisEtatAaeMention),
									new ComboTreeViewModel(EtatSspAase.EnAttenteExtrait, filtreSuvi.FavorisEtatAaeMention)
								};

			var instancee = new List<ComboTreeViewModel>()
								{
									new ComboTreeViewModel(EtatSspAase.AClasserConfidentiel, filtreSuvi.FavorisEtatAaeMention),
									new ComboTreeViewModel(EtatSspAase.AClasserSansSuite, filtreSuvi.FavorisEtatAaeMention),
									new ComboTreeViewModel(EtatSspAase.ClasseSansSuite, filtreSuvi.FavorisEtatAaeMention),
								};


			// The group layout is the same as the acte builder without its final group, but the
			// statuses come from EtatSspAase rather than EtatAase.
			var etats = new List<ComboTreeViewModel>()
			{
				new ComboTreeViewModel(EtatSspAase.EnCoursDePreparation.GetGroupeLibelle(), aEnvoyer),
				new ComboTreeViewModel(EtatSspAase.AEnvoyer.GetGroupeLibelle(), aTraiter),
				new ComboTreeViewModel(EtatSspAase.Traite.GetGroupeLibelle(), traitees),
				new ComboTreeViewModel(EtatSspAase.AClasserConfidentiel.GetGroupeLibelle(), instancee),
			};
			return etats;
		}
		/// <summary>
		/// Builds three groups holding eight EtatSspAase leaves, all reading FavorisEtatAaeCA.
		/// There is no send group, so after preparation the list goes straight to processed
		/// statuses.
		/// </summary>
		private static List<ComboTreeViewModel> GetEtatsAaeCA(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{

			var aEnvoyer = new List<ComboTreeViewModel>()
								{
									new ComboTreeViewModel(EtatSspAase.EnCoursDePreparation, filtreSuvi.FavorisEtatAaeCA),
								};

			var traitees = new List<ComboTreeViewModel>()
								{
									new ComboTreeViewModel(EtatSspAase.Traite, filtreSuvi.FavorisEtatAaeCA),
									new ComboTreeViewModel(EtatSspAase.EnErreurTraitement, filtreSuvi.FavorisEtatAaeCA),
									new ComboTreeViewModel(EtatSspAase.EnAttenteExtrait, filtreSuvi.FavorisEtatAaeCA),
								};

			// EnAttenteEditionSignature is filed here, alongside the filing statuses, under the
			// label of AClasserConfidentiel.
			var instancee = new List<ComboTreeViewModel>()
								{
									new ComboTreeViewModel(EtatSspAase.AClasserConfidentiel, filtreSuvi.FavorisEtatAaeCA),
									new ComboTreeViewModel(EtatSspAase.EnAttenteEditionSignature, filtreSuvi.FavorisEtatAaeCA),
									new ComboTreeViewModel(EtatSspAase.AClasserSansSuite, filtreSuvi.FavorisEtatAaeCA),
									new ComboTreeViewModel(EtatSspAase.ClasseSansSuite, filtreSuvi.FavorisEtatAaeCA)
								};

			// All three headings come from the first member of their group.
			var etats = new List<ComboTreeViewModel>()
			{
				new ComboTreeViewModel(EtatSspAase.EnCoursDePreparation.GetGroupeLibelle(), aEnvoyer),
				new ComboTreeViewModel(EtatSspAase.Traite.GetGroupeLibelle(), traitees),
				new ComboTreeViewModel(EtatSspAase.AClasserConfidentiel.GetGroupeLibelle(), instancee),
			};
			return etats;
		}
		/// <summary>
		/// This builder has the same groups and statuses as the copie authentique builder. The only
		/// difference is that every leaf reads FavorisEtatAaeCE.
		/// </summary>
		private static List<ComboTreeViewModel> GetEtatsAaeCE(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
			var aEnvoyer = new List<ComboTreeViewModel>()
								{
									new ComboTreeViewModel(EtatSspAase.EnCoursDePreparation, filtreSuvi.FavorisEtatAaeCE)
								};

			var traitees = new List<ComboTreeViewModel>()
								{
									new ComboTreeViewModel(EtatSspAase.Traite, filtreSuvi.FavorisEtatAaeCE),
									new ComboTreeViewModel(EtatSspAase.EnErreurTraitement, filtreSuvi.FavorisEtatAaeCE),
									new ComboTreeViewModel(EtatSspAase.EnAttenteExtrait, filtreSuvi.FavorisEtatAaeCE),
								};

			// Same four statuses, in the same order, as the copie authentique list, with
			// EnAttenteEditionSignature second.
			var instancee = new List<ComboTreeViewModel>()
								{
									new ComboTreeViewModel(EtatSspAase.AClasserConfidentiel, filtreSuvi.FavorisEtatAaeCE),
									new ComboTreeViewModel(EtatSspAase.EnAttenteEditionSignature, filtreSuvi.FavorisEtatAaeCE),
									new ComboTreeViewModel(EtatSspAase.AClasserSansSuite, filtreSuvi.FavorisEtatAaeCE),
									new ComboTreeViewModel(EtatSspAase.ClasseSansSuite, filtreSuvi.FavorisEtatAaeCE)
								};
			// Changing the group layout here does not affect the copie authentique builder. The
			// two builders build separate lists.
			var etats = new List<ComboTreeViewModel>()
			{
				new ComboTreeViewModel(EtatSspAase.EnCoursDePreparation.GetGroupeLibelle(), aEnvoyer),
				new ComboTreeViewModel(EtatSspAase.Traite.GetGroupeLibelle(), traitees),
				new ComboTreeViewModel(EtatSspAase.AClasserConfidentiel.GetGroupeLibelle(), instancee),
			};
			return etats;
		}
		/// <summary>
		/// Builds four groups holding seven EtatDepotPerval leaves, all reading FavorisEtatPerval.
		/// Each heading comes from the first member of its group.
		/// </summary>
		private static List<ComboTreeViewModel> GetEtatsPerval(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
			var enAttenteEdition = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatDepotPerval.AttentEdition, filtreSuvi.FavorisEtatPerval),
						};

			// The archived group is listed second in the final initializer, between
			// waiting-for-edit and to-send.
			var terminee = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatDepotPerval.Archive, filtreSuvi.FavorisEtatPerval),
						};

			var aEnvoyer = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatDepotPerval.AEnvoyer, filtreSuvi.FavorisEtatPerval),
						};

			// The four send and processing statuses, including EnErreurEnvoi, share the label of
			// EnEnvoi.
			var enTraitements = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatDepotPerval.EnEnvoi, filtreSuvi.FavorisEtatPerval),
							new ComboTreeViewModel(EtatDepotPerval.Envoye, filtreSuvi.FavorisEtatPerval),
							new ComboTreeViewModel(EtatDepotPerval.EnErreurEnvoi, filtreSuvi.FavorisEtatPerval),
							new ComboTreeViewModel(EtatDepotPerval.EnvoyeEnCoursDeTraitement, filtreSuvi.FavorisEtatPerval),
						};

			// The top-level order follows this initializer, so the archived group appears before
			// the send groups.
			var etats = new List<ComboTreeViewModel>()  {
								new ComboTreeViewModel(EtatDepotPerval.AttentEdition.GetGroupeLibelle(), enAttenteEdition),
								new ComboTreeViewModel(EtatDepotPerval.Archive.GetGroupeLibelle(), terminee),
								new ComboTreeViewModel(EtatDepotPerval.AEnvoyer.GetGroupeLibelle(), aEnvoyer),
								new ComboTreeViewModel(EtatDepotPerval.EnEnvoi.GetGroupeLibelle(), enTraitements),
							};
			return etats;
		}
		/// <summary>
		/// Builds three groups holding six AvantContratEtat leaves, all reading FavorisEtatTAC.
		/// Each heading comes from the first member of its group.
		/// </summary>
		private static List<ComboTreeViewModel> GetEtatsTac(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
			var enAttenteEdition = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(AvantContratEtat.EnAttenteEdition, filtreSuvi.FavorisEtatTAC),
						};

			var aEnvoyer = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(AvantContratEtat.AEnvoyer, filtreSuvi.FavorisEtatTAC),
						};

			// The processing group holds the sent statuses, SoldeWorkFlow and Erreur, labelled
			// from EnvoyeEnCoursDeTraitement.
			var enTraitement = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(AvantContratEtat.EnvoyeEnCoursDeTraitement, filtreSuvi.FavorisEtatTAC),
							new ComboTreeViewModel(AvantContratEtat.SoldeWorkFlow, filtreSuvi.FavorisEtatTAC),
							new ComboTreeViewModel(AvantContratEtat.Envoye, filtreSuvi.FavorisEtatTAC),
							new ComboTreeViewModel(AvantContratEtat.Erreur, filtreSuvi.FavorisEtatTAC),
						};

			var etats = new List<ComboTreeViewModel>()  {
								new ComboTreeViewModel(AvantContratEtat.EnAttenteEdition.GetGroupeLibelle(), enAttenteEdition),
								new ComboTreeViewModel(AvantContratEtat.AEnvoyer.GetGroupeLibelle(), aEnvoyer),
								new ComboTreeViewModel(AvantContratEtat.EnvoyeEnCoursDeTraitement.GetGroupeLibelle(), enTraitement)
							};
			return etats;
		}
		/// <summary>
		/// Builds five groups holding 12 EtatEtatCivil leaves, all reading FavorisEtatEtatCivil.
		/// Each heading comes from the first member of its group.
		/// </summary>
		private static List<ComboTreeViewModel> GetEtatsEtatCivil(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuvi)
		{
			var enAttenteEdition = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatEtatCivil.EnAttenteEdition, filtreSuvi.FavorisEtatEtatCivil),
						};

			var aEnvoyer = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatEtatCivil.AEnvoyer, filtreSuvi.FavorisEtatEtatCivil),
						};

			// Waiting-to-send is a group of its own, separate from the AEnvoyer group above it.
			var enAttenteEnvoi = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatEtatCivil.EnAttenteEnvoi, filtreSuvi.FavorisEtatEtatCivil),
						};

			// Six statuses, from sent through extract, processed and both processing errors, share
			// the label of EnvoyeeEnCoursDeTraitement.
			var traitees = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatEtatCivil.EnvoyeeEnCoursDeTraitement, filtreSuvi.FavorisEtatEtatCivil),
							new ComboTreeViewModel(EtatEtatCivil.EnErreurEnvoi, filtreSuvi.FavorisEtatEtatCivil),
							new ComboTreeViewModel(EtatEtatCivil.EnAttenteExtrait, filtreSuvi.FavorisEtatEtatCivil),
							new ComboTreeViewModel(EtatEtatCivil.Traite, filtreSuvi.FavorisEtatEtatCivil),
							new ComboTreeViewModel(EtatEtatCivil.EnErreurTraitement, filtreSuvi.FavorisEtatEtatCivil),
							new ComboTreeViewModel(EtatEtatCivil.TraitementEnErreurCode02, filtreSuvi.FavorisEtatEtatCivil),
						};

			// The three filing statuses include the variant that was filed without a request to
			// the SNE.
			var abaondonnee = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatEtatCivil.AClasserSansSuite, filtreSuvi.FavorisEtatEtatCivil),
							new ComboTreeViewModel(EtatEtatCivil.ClasseSansSuite, filtreSuvi.FavorisEtatEtatCivil),
							new ComboTreeViewModel(EtatEtatCivil.ClasseSansSuiteSansDemandeAuSNE, filtreSuvi.FavorisEtatEtatCivil)
						};

			var etats = new List<ComboTreeViewModel>()
                {
                    new ComboTreeViewModel(EtatEtatCivil.EnAttenteEdition.GetGroupeLibelle(), enAttenteEdition),
                    new ComboTreeViewModel(EtatEtatCivil.AEnvoyer.GetGroupeLibelle(), aEnvoyer),
                    new ComboTreeViewModel(EtatEtatCivil.EnAttenteEnvoi.GetGroupeLibelle(), enAttenteEnvoi),
                    new ComboTreeViewModel(EtatEtatCivil.EnvoyeeEnCoursDeTraitement.GetGroupeLibelle(), traitees),
                    new ComboTreeViewModel(EtatEtatCivil.AClasserSansSuite.GetGroupeLibelle(), abaondonnee)
                };
			return etats;
		}
		/// <summary>
		/// Builds six groups holding 17 EtatCasierJudiciaire leaves, all reading
		/// FavorisEtatCasierJudiciaire. Each heading comes from the first member of its group, and
		/// the parameter here is named filtreSuivi.
		/// </summary>
		private static List<ComboTreeViewModel> GetEtatsCasierJudiciaire(ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi filtreSuivi)
		{
			var enAttenteEdition = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatCasierJudiciaire.EnAttenteEdition, filtreSuivi.FavorisEtatCasierJudiciaire),
						};

			// Edit-error, withdrawal and waiting-to-open statuses sit with AEnvoyer under that
			// status's label.
			var aEnvoyer = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatCasierJudiciaire.AEnvoyer, filtreSuivi.FavorisEtatCasierJudiciaire),
							new ComboTreeViewModel(EtatCasierJudiciaire.Retire, filtreSuivi.FavorisEtatCasierJudiciaire),
							new ComboTreeViewModel(EtatCasierJudiciaire.EnAttenteOuverture, filtreSuivi.FavorisEtatCasierJudiciaire),
							new ComboTreeViewModel(EtatCasierJudiciaire.EnErreurEdition, filtreSuivi.FavorisEtatCasierJudiciaire),
							new ComboTreeViewModel(EtatCasierJudiciaire.Preradie, filtreSuivi.FavorisEtatCasierJudiciaire),
						};

			// The send and extract statuses, including EnErreurEnvoi, are grouped under the label
			// of EnAttenteEnvoi.
			var aTraie = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatCasierJudiciaire.EnAttenteEnvoi, filtreSuivi.FavorisEtatCasierJudiciaire),
							new ComboTreeViewModel(EtatCasierJudiciaire.EnvoyeeEnCoursDeTraitement, filtreSuivi.FavorisEtatCasierJudiciaire),
							new ComboTreeViewModel(EtatCasierJudiciaire.EnAttenteExtrait, filtreSuivi.FavorisEtatCasierJudiciaire),
							new ComboTreeViewModel(EtatCasierJudiciaire.EnErreurEnvoi, filtreSuivi.FavorisEtatCasierJudiciaire),
						};

			var traitees = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatCasierJudiciaire.Traite, filtreSuivi.FavorisEtatCasierJudiciaire),
						};

			// Processing errors and the filing statuses share the label of EnErreurTraitement.
			var instancee = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatCasierJudiciaire.EnErreurTraitement, filtreSuivi.FavorisEtatCasierJudiciaire),
							new ComboTreeViewModel(EtatCasierJudiciaire.TraitementEnErreurCode02, filtreSuivi.FavorisEtatCasierJudiciaire),
							new ComboTreeViewModel(EtatCasierJudiciaire.NonRecuRetourEnAttente, filtreSuivi.FavorisEtatCasierJudiciaire),
							new ComboTreeViewModel(EtatCasierJudiciaire.AClasserSansSuite, filtreSuivi.FavorisEtatCasierJudiciaire),
							new ComboTreeViewModel(EtatCasierJudiciaire.ClasseSansSuite, filtreSuivi.FavorisEtatCasierJudiciaire),
						};

			// Annulee alone forms the last group, so its heading and its only leaf come from the
			// same status.
			var annulees = new List<ComboTreeViewModel>()
						{
							new ComboTreeViewModel(EtatCasierJudiciaire.Annulee, filtreSuivi.FavorisEtatCasierJudiciaire),
						};

			// The six groups appear in this order. Traite has a group of its own, placed before
			// the error and filing group.
			var etats = new List<ComboTreeViewModel>()
                {
                    new ComboTreeViewModel(EtatCasierJudiciaire.EnAttenteEdition.GetGroupeLibelle(), enAttenteEdition),
                    new ComboTreeViewModel(EtatCasierJudiciaire.AEnvoyer.GetGroupeLibelle(), aEnvoyer),
                    new ComboTreeViewModel(EtatCasierJudiciaire.EnAttenteEnvoi.GetGroupeLibelle(), aTraie),
                    new ComboTreeViewModel(EtatCasierJudiciaire.Traite.GetGroupeLibelle(), traitees),
                    new ComboTreeViewModel(EtatCasierJudiciaire.EnErreurTraitement.GetGroupeLibelle(), instancee),
                    new ComboTreeViewModel(EtatCasierJudiciaire.Annulee.GetGroupeLibelle(), annulees)
                };
			return etats;
		}
	}
}

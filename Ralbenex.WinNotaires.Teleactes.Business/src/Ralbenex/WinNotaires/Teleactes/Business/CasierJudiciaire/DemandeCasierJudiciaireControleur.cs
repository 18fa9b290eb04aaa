using System;
using ZalsaRen.WinNotaires.Common.Validation;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.CasierJudiciaire;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.CasierJudiciaire;
using ZalsaRen.WinNotaires.Planete.Services;
using System.Xml.Schema;
using Ralbenex.WinNotaires.Teleactes.Common.CasierJudiciaire;
using Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation.CasierJudiciaire;
using System.Windows;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil;
using static Ralbenex.Common.LogWinnot.Log;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Business.Historique;

namespace Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire
{
	/// <summary>
	/// Gère les notifications à envoyer par le traitement automatique au démarrage de winnot
	/// </summary>
	public class DemandeCasierJudiciaireControleur
	{
		/// <summary>
		/// Détermine si la fiche a atteint le seuil de préavis de purge contrôlé sur la date d'envoi.
		/// Retourne un booléen à true si le test est positif.
		/// </summary>
		public static bool IsFicheProcheDelaiPurge(DemandeCasierJudiciaire dav)
		{
			bool ret = false;
			if(dav!=null && dav.Etat == EtatCasierJudiciaire.EnvoyeeEnCoursDeTraitement)
			{
				decimal delai = EtatcivilParam.Current.DelaiCas;
				if(delai > 7)
				{
					// 7 jours de marge dans le warning qui indique que l'on est proche de la purge.
					delai -= 7;
				}

				// On considère comme étant au délai de purge un dossier envoyé
				DateTime seuilPreavis = DateTime.Now.Subtract(TimeSpan.FromDays((double)delai));
				if (dav.DateEnvoi != DateTime.MinValue && dav.DateEnvoi <= seuilPreavis)
					ret = true;
			}
			return ret;
		}

		public static bool IsFicheAvecCasOutreMer(DemandeCasierJudiciaire dav)
		{
			bool ret = false;
			if (dav != null)
			{
				if (dav.CodeDeptCommuneNaissance.Length > 0)
				{
					// 986 Wallis, 987 Polynesie Française et 988 Nouvelle Calédonie
					if (dav.CodeDeptCommuneNaissance.Trim() == "986" || dav.CodeDeptCommuneNaissance.Trim() == "987" || dav.CodeDeptCommuneNaissance.Trim() == "988")
					{
						ret = true;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Envoie la notification technique d'état pour les demandes CasierJudiciaire à récupérer ou à détruire
		/// et met à jour leur état.
		/// </summary>
		public static void TraitementAutomatiqueSendNotificationEtatDemande()
		{
			if (Parametres.IsCasierJudiciaireActif)
			{
				try
				{
					//on recupere les demande CJN à traiter pour TraitementAutomatiqueEtat
					CasierjudiciairesCollection casiercjncollection = CasierjudiciairesCollection.GetCasierjudiciairesPourTraitementAutomatiqueSendNotificationEtatDemande();
					foreach (Casierjudiciaire itemCasierJudiciaire in casiercjncollection)
					{
						if (itemCasierJudiciaire.EtatCasierJudiciaire == EtatCasierJudiciaire.ReponseRecueAbsenceCondamnation || itemCasierJudiciaire.EtatCasierJudiciaire == EtatCasierJudiciaire.ReponseRecueCondamnation)
						{
							try
							{
								DemandeCasierJudiciaire demandeCasierJudiciaire = DemandeCasierJudiciaire.LoadFromCasierJudiciaire(itemCasierJudiciaire);
								string messageID = DemandeCasierJudiciaireSend.SendNotificationEtatDemande(demandeCasierJudiciaire);
								if (!string.IsNullOrEmpty(messageID))
								{
									demandeCasierJudiciaire.TraitementAutomatiqueSendNotificationEtatDemandeAF = false;
									if (itemCasierJudiciaire.EtatCasierJudiciaire == EtatCasierJudiciaire.ReponseRecueAbsenceCondamnation)
									{
										demandeCasierJudiciaire.Etat = EtatCasierJudiciaire.DemandeClotureeRecueAbsenceCondamnation;
									}
									else
									{
										demandeCasierJudiciaire.Etat = EtatCasierJudiciaire.DemandeClotureeRecueCondamnation;
									}
									demandeCasierJudiciaire.Save();
								}
							}
							catch (Exception excpt)
							{
								// Log message sur source inconnu et continue la boucle
								ExceptionLogger.Info("CJN Traitement Automatique Send Notification EtatDemande - n° demande : " + itemCasierJudiciaire.NumeroDocument, excpt);
							}
						}
					}
				}
				catch (Exception excpt)
				{
					// Log message 
					ExceptionLogger.Info("CJN Traitement Automatique Send Notification EtatDemande: ", excpt);
				}
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Autorisation;
using DroitsMicen = Ralbenex.GALRONEX.Autorisation.DroitsMicen;
using Ralbenex.GALRONEX.Business.ResultTasks;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.ServicesModel;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.OpenTrust;
using Ralbenex.GALRONEX.Services.ViewModel;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using Ralbenex.Common.PDFNet;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Business.Controler;
using Ralbenex.GALRONEX.Business.Extensions;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Ralbenex.GALRONEX.Services.DTO;

namespace Ralbenex.GALRONEX.Business {
	public partial class ProjetSignature : System.ComponentModel.INotifyPropertyChanged {
		#region Interfaces
		public ProgressionViewModel Progression { get; set; }
		public ProgressionViewModel ProgressionMainWindow { get; set; }

		public void NotifierErreur(OSFErreurArgs e)
		{
			// Only errors flagged ShowAlertWindow reach the user, in an OK-only box; all others
			// are dropped here.
			if(e.ShowAlertWindow) {
				var messageViewModel = new MessageViewModel{
					Boutons = MessageViewModel.ActionBoutons.Ok,
					Titre = "Outil de Signature RALBENEX",
					Message = e.FriendlyMessage
				};
				MessageView(messageViewModel);
			}
		}
		/// <summary>
		/// Affiche le Splash Screen de la société qui emploie le collaborateur.
		/// Le splash screen est supprimé par le thread APP.
		/// </summary>
		public void StartSplashScreenSimple(ProgressionViewModel progression, string titreGeneral, string titre)
		{
			progression.SetTitres(titreGeneral, titre, null);
			progression?.Notify("...");
			progression?.HideProgressBar();
			OnStartSplashScreenSimple?.Invoke(this, null);
			// Blocks the calling thread for 500 ms after the event is raised. On the UI thread
			// this also stalls rendering for that time.
			Thread.Sleep(500);
		}

		/// <summary>
		/// Affiche le Splash Screen Ralbenex.
		/// Le splash screen est supprimé par le thread APP.
		/// </summary>
		public void StartSplashScreenRalbenex(ProgressionViewModel progression)
		{
			// Titles are set before the event is raised, so the splash opens with them.
			progression?.SetTitreStartup();
			OnStartSplashScreenRalbenex?.Invoke(this, null);
			progression?.Notify("...");
			progression?.HideProgressBar();
		}

		/// <summary>
		/// Affiche le Splash Screen Ralbenex.
		/// Le splash screen est supprimé par le thread APP.
		/// </summary>
		public void StartSplashScreenRalbenex(ProgressionViewModel progression, string titreGeneral = null, string titre = null, string sousTitre = null)
		{
			progression?.SetTitres(titreGeneral, titre, sousTitre);
			OnStartSplashScreenRalbenex?.Invoke(this, null);
			progression?.Notify("...");
			progression?.HideProgressBar();
		}

		/// <summary>
		/// Notifie la fermeture du Splash Screen simple.
		/// </summary>
		public void CloseSplashScreenSimple()
		{
			// Raised with a null sender, unlike the start methods, which pass this; handlers must
			// not rely on sender.
			OnCloseSplashScreenSimple?.Invoke(null, null);
		}

		/// <summary>
		/// Notifie la fermeture du Splash Screen de Ralbenex.
		/// </summary>
		public void CloseSplashScreenRalbenex()
		{
			// Raised with a null sender, as for the simple splash screen.
			OnCloseSplashScreenRalbenex?.Invoke(null, null);
		}

		public async Task ShowGenerateCopieWindow(ProgressionViewModel progression)
		{
		}
		public OSFModel OSFModel { get; private set; }
		#endregion

		#region Evenements simple
		public OSFEventSimpleArgs OSFEventSimple(Logiciel logiciel, Evenements evenement)
		{
			// Stamped with local DateTime.Now and with the office and Micen chronos current at
			// creation.
			return new OSFEventSimpleArgs(logiciel, ChronoOffice, ChronoMicen, evenement, DateTime.Now);
		}

		public OSFEventSimpleArgs OSFEventSimple(Evenements evenement)
		{
			return new OSFEventSimpleArgs(OSFModel?.UserParametres?.Logiciel, ChronoOffice, ChronoMicen, evenement, DateTime.Now);
		}

		public OSFEventArgs OSFEvent(Evenements evenement)
		{
			return new OSFEventArgs(OSFModel?.UserParametres.Logiciel, ChronoOffice, ChronoMicen, evenement, null, null, null, null, NaturePartie.NonRenseignee, DateTime.Now);
		}
		#endregion
				
		#region Gestion Rôle
		/// <summary>
		/// Renvoi la liste des cadre de signature en fonction du rôle de l'utilisateur
		/// </summary>
		/// <returns></returns>
		public ConfirmationCadreSignatureWindowViewModel ConfirmationCadreSignatureWindowViewModel(SignatureWindowViewModel signatureWindowViewModel)
		{
			// Requires DossierMicen and its ActeASignerArgs to be set; there is no null guard.
			return new ConfirmationCadreSignatureWindowViewModel(OSFModel.DossierMicen.RoleUtilisateur, OSFModel.DossierMicen.IsActeASignerADistance, signatureWindowViewModel, OSFModel.DossierMicen.ActeASignerArgs.CadreSignaturePreferences);
		}
		#endregion

		/// <summary>
		/// Checks run in a fixed order: key, service diagnostic, rights, then subscription. The
		/// first failure notifies the user and returns false, so the later checks are skipped,
		/// including the diagnostic's possible service call.
		/// </summary>
		public bool CanSignNote(ProgressionViewModel progression)
		{
			// Demo mode bypasses only the rights and subscription checks; the key and diagnostic
			// checks always apply. The CrpcenOffice passed to the key check is null when Acte or
			// its DonneesTechniques is missing, or is not a DonneesTechniquesMinute.
			bool modeDemoActif = Preferences.Preferences.Instance.ModeDemoActif();

			//Verifier que la clé attribuée à cette note d'information peut signer des note d'information
			if(!CleValidePourSignerNote(progression, ((this.OSFModel.Acte?.DonneesTechniques as DonneesTechniquesMinute))?.CrpcenOffice, out string message))
			{
				OSFErreurArgs resultat = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.ErreurDemarrageSeance, Erreurs.CLE_NON_VALIDE_POUR_SIGNER_NOTE, message);
				NotifierErreur(resultat);
				return false;
			}
			if(!DiagnostiqueServiceOK()) {
				OSFErreurArgs resultat = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.ErreurDemarrageSeance, Erreurs.DIAGNOSTIC_FAIT_LES_DROITS_NE_SONT_PAS_OK_POUR_CONTINUER, "Il n'est pas possible de déposer la note d'information");
				NotifierErreur(resultat);
				return false;
			}

			//controle des droits
			if(!modeDemoActif && !DroitsMicen.Instance.CanSignNote(OSFModel.UserParametres.Logiciel, OSFModel.DossierMicen.Environnement, OSFModel.DossierMicen.LieuStockage,
				OSFModel.UserParametres.DateDerniereMAJDroitsMicen, OSFHorsConnexion, Preferences.Preferences.Instance.CurrentMonitor)) {
				OSFErreurArgs droitResultat = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.ErreurDemarrageSeance, Erreurs.DROITS_INSUFFISANTS, "Le collaborateur ne bénéficie pas des droits nécessaires");
				NotifierErreur(droitResultat);
				return false;
			}


			if(!modeDemoActif && !Abonnement.Instance.AbonnementServiceOK(OSFModel.UserParametres.Logiciel, OSFModel.DossierMicen.Environnement,
				CleRealManager.Instance.Crpcen, OSFModel.DossierMicen.TypeProjet, OSFHorsConnexion, Preferences.Preferences.Instance.CurrentMonitor)) {
				OSFErreurArgs Abonnement = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.ErreurDemarrageSeance, Erreurs.DROITS_INSUFFISANTS, "L'office n'est pas abonnée.", false);
				NotifierErreur(Abonnement);
				return false;
			}

			return true;
		}

		#region Completer le dossier
		/// <summary>
		/// Compléter le dossier Micen
		/// </summary>
		public async Task<OSFErreurArgs> CompleterDossierAsync(ProgressionViewModel progression)
		{
			// Runs on a pool thread and does not resume on the captured context. It returns the
			// first non-null error, and null means both steps succeeded. Participating notaries
			// are loaded only after the Micen dossier has loaded without error.
			return await Task<OSFErreurArgs>.Factory.StartNew(() => {
				var erreurDossierMicen = OSFModelExtensionSchemaV4.ChargerDossierMicen(OSFModel, progression);
				if(erreurDossierMicen != null) {
					return erreurDossierMicen;
				}
				#region Notaires participants
				var erreurNotaireParticipant = OSFModelExtensionSchemaV4.ChargerNotaireParticipant(OSFModel, progression);
				if(erreurNotaireParticipant != null) {
					return erreurNotaireParticipant;
				}
				#endregion
				return null;
			}).ConfigureAwait(continueOnCapturedContext:false);
		}
		#endregion

		#region Seance Signature A Distance
		/// <summary>
		/// Va indiquer au service web que l'office a bien terminé d'ouvrir son dossier dans l'OSF4.
		/// </summary>
		/// <returns></returns>
		public async Task<TaskResultBase> TerminerOuvrirDossierActeADistance(ProgressionViewModel progression)
		{
			// Without a remote session id, no service call is made and the result is success. A
			// null response also falls through to TaskResultBase(true), so it is not reported as a
			// failure.
			return await System.Threading.Tasks.Task<TaskResultBase>.Factory.StartNew(() => {
				if (!string.IsNullOrWhiteSpace(this.OSFModel.DossierMicen.SeanceSignatureADistanceId))
				{
					TerminerOuvrirDossierActeADistanceResponse reponse = SignActeMicenCommunicationManager.TerminerOuvrirDossierActeADistance(this.OSFModel.DossierMicen.SeanceSignatureADistanceId, this.DemarrageEvent, progression);
					if (reponse != null)
					{
						return new TaskResultBase(reponse);
					}
				}

				return new TaskResultBase(true);
			}).ConfigureAwait(continueOnCapturedContext:false);
		}

		/// <summary>
		/// Récupère l'état du recueil de signature pour l'acte à distance.
		/// </summary>
		private EtatRecueil GetEtatRecueil(string seanceSignatureADistanceID, Logiciel logiciel, Environnement environnement, out string erreurMessage)
		{
			// Null on success. On failure the message is set and Indetermine is returned, so
			// callers must test the message, not the state.
			erreurMessage = null;
			using (GetEtatRecueilActeADistanceRequestViewModel getEtatRecueilRequest = new GetEtatRecueilActeADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, seanceSignatureADistanceID, logiciel, environnement))
			{
				OnServiceRequestView(getEtatRecueilRequest, null);

				if (getEtatRecueilRequest.Success)
				{
					return (getEtatRecueilRequest.ServiceReponse as GetEtatRecueilActeADistanceResponse).EtatRecueil;
				}
			}

			erreurMessage = "Le dossier Micen va se fermer car la récupération de l'état du recueil a échoué.";
			return EtatRecueil.Indetermine;
		}

		/// <summary>
		/// Indique si l'ouverture du dossier du notaire participant est autorisée ou non.
		/// </summary>
		/// <param name="seanceId">L'identifiant de la séance de signature</param>
		/// <returns></returns>
		public bool CanOpenDossierNotaireParticipant(string seanceId, Logiciel logiciel, Environnement environnement, out string erreurMessage)
		{
			// Replaced straight away by the out argument below. GetEtatRecueil sets it to null on
			// success, so a caller allowed to open receives null, not an empty string.
			erreurMessage = string.Empty;
			EtatRecueil etatRecueil = this.GetEtatRecueil(seanceId, logiciel, environnement, out erreurMessage);

			// A non-blank message means the request failed; the Indetermine state returned with it
			// is not inspected.
			if (!string.IsNullOrWhiteSpace(erreurMessage))
			{
				return false;
			}
			else if (etatRecueil == EtatRecueil.RecueilDeposeParNotairesParticipants)
			{
				// The user sees this message here, and the caller also receives it through
				// erreurMessage.
				erreurMessage = "Le recueil de signatures du notaire participant est déjà déposé.";
				MessageViewModel messageViewModel = new MessageViewModel {
					Message = erreurMessage,
					Boutons = MessageViewModel.ActionBoutons.Ok,
				};

				OnMessageView(messageViewModel, null);

				return false;
			}

			// Any other successfully retrieved state allows the participating notary's dossier to
			// open.
			return true;
		}

		/// <summary>
		/// Récupère la séance de signature notaire instrumentaire depuis un acte à distance.
		/// </summary>
		/// <param name="progression"></param>
		/// <returns></returns>
		public async Task<TaskResultBase> RecupererSeanceSignatureNotaireInstrumentaireActeADistance(ProgressionViewModel progression)
		{
			return await Task<TaskResultBase>.Factory.StartNew(() => {
				ProgressionViewModel progressionViewModel = progression;
				progressionViewModel?.Notify("Récupération de la séance de signature notaire instrumentaire...");
				progressionViewModel?.ShowProgressBar();

				if (!string.IsNullOrWhiteSpace(this.OSFModel.DossierMicen.SeanceSignatureADistanceId))
				{
					EnumSeanceADistance.FinSeance seanceADistance = SignActeMicenCommunicationManager.GetFinSeanceADistance(this.OSFModel.DossierMicen, this.DemarrageEvent, this.Progression);
					if (seanceADistance?.NotaireInstrumentaire == null
						|| string.IsNullOrEmpty(seanceADistance.NotaireInstrumentaire.CleRealG5)
						|| seanceADistance.Status != EnumSeanceADistance.StatutSeance.NotairesValide)
					{
						List<string> errors = new List<string>();

						if (seanceADistance?.NotaireInstrumentaire == null)
						{
							errors.Add("Notaire instrumentaire manquant");
						}
						else
						{
							if (string.IsNullOrEmpty(seanceADistance.NotaireInstrumentaire.CleRealG5))
							{
								errors.Add("CleRealG5 manquant");
							}

							if (seanceADistance.Status != EnumSeanceADistance.StatutSeance.NotairesValide)
							{
								errors.Add("Status != Valider");
							}
						}

						return new TaskResultBase(string.Join("\n", errors));
					}

					ResponseBase responseBase = this.ReprendreDepotActeDepuisSeanceSignatureADistance(progressionViewModel, seanceADistance);
					if (!(responseBase is TaskResultBase))
					{
						return new TaskResultBase(false);
					}

					return responseBase as TaskResultBase;
				}

				return new TaskResultBase(false);
			}).ConfigureAwait(continueOnCapturedContext:false);
		}

		/// <summary>
		/// Lit les métadonnées de la séance de signature à distance.
		/// </summary>
		/// <returns></returns>
		public async Task<bool> LireMetadonneesSeanceSignatureADistance()
		{
			return await Task<bool>.Factory.StartNew(() => {
				if (this.OSFModel.DossierMicen != null &&
					!string.IsNullOrWhiteSpace(this.OSFModel.DossierMicen.SeanceSignatureADistanceId))
				{
					// Si le dossier a été lancé en signature à distance, on récupère des infos sur la séance
					GetInfosSeanceADistanceResponse getInfosSeanceADistance = SignActeMicenCommunicationManager.GetInfosSeanceADistance(
						this.OSFModel.DossierMicen.SeanceSignatureADistanceId, this.DemarrageEvent
					);

					if (getInfosSeanceADistance != null)
					{
						// The client id from the metadata replaces the current one only when the
						// key is present; otherwise the existing value is kept.
						this.OSFModel.DossierMicen.IdentifiantClientForSeanceASignerADistance = getInfosSeanceADistance.MetaDatasSeance.ContainsKey("identifiantclient") ?
							getInfosSeanceADistance.MetaDatasSeance["identifiantclient"] : this.OSFModel.DossierMicen.IdentifiantClientForSeanceASignerADistance;

						if (getInfosSeanceADistance.MetaDatasSeance.ContainsKey("typehabilitation"))
						{
							string habilitationCode = getInfosSeanceADistance.MetaDatasSeance["typehabilitation"];

							// The single habilitation code from the session is applied to every
							// notary collaborator alike. Collaborateurs must be non-null whenever
							// the key is present.
							for (int i = 0; i < this.OSFModel.Collaborateurs.CollaborateurNotaire.Count; i++)
							{
								CollaborateurModel collaborateur = this.OSFModel.Collaborateurs.CollaborateurNotaire[i];

								collaborateur.CivilBoth.MinutierInformation.Habilitation = CollaborateurExtension.GetEnumHabilitation(habilitationCode);
							}
						}
					}
				}

				// Always true, whether or not the service answered or any metadata was read.
				return true;
			}).ConfigureAwait(continueOnCapturedContext:false);
		}

		/// <summary>
		/// Récupère l'état de la séance à distance.
		/// </summary>
		/// <param name="progression"></param>
		public async Task GetEtatSeanceADistance(ProgressionViewModel progression)
		{
			await Task.Factory.StartNew(() => {
				if (this.OSFModel.DossierMicen != null &&
					!string.IsNullOrEmpty(this.OSFModel.DossierMicen.SeanceSignatureADistanceId))
				{
					if (progression != null)
					{
						progression.Notify("Récupération de l'état de la séance à distance...");
						progression.ShowProgressBar();
					}

					// Reached only with a non-empty session id; otherwise EtatSeanceADistance
					// keeps its previous value.
					this.OSFModel.DossierMicen.EtatSeanceADistance = SignActeMicenCommunicationManager.GetEtatSeanceADistance(
						this.OSFModel.DossierMicen.SeanceSignatureADistanceId, this.DemarrageEvent
					);
				}
			}).ConfigureAwait(continueOnCapturedContext:false);
		}
		#endregion

		#region Diagnostic
		/// <summary>
		/// Indique si le dernier diagnostic du service est OK.  Lance un diagnostic si obligatoire.
		/// </summary>
		/// <returns>TRUE = OK, FALSE Absent ou NOK</returns>
		public bool DiagnostiqueServiceOK()
		{
			// Returns at once when the last diagnostic is OK. Otherwise it runs at most one
			// diagnostic, and the complete one takes priority over the simplified one. The
			// request's own Success is never read; the result is OSFModel.DiagnosticOK() checked
			// again afterwards.
			if(OSFModel.DiagnosticOK()) {
				return true;
			} else {
				if(OSFModel.DiagnosticCompletAttendu()) {
					using(DiagnostiquerRequestViewModel CompletRequest = new DiagnostiquerRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, DiagnosticEtendue.Complet, OSFModel.UserParametres.Logiciel, OSFModel.DossierMicen.Environnement)) {

						OnServiceRequestView(CompletRequest, null);
					}
				} else if(OSFModel.DiagnosticSimplifieAttendu()) {
					using(DiagnostiquerRequestViewModel SimpleRequest = new DiagnostiquerRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, DiagnosticEtendue.Simple, OSFModel.UserParametres.Logiciel, OSFModel.DossierMicen.Environnement)) {

						OnServiceRequestView(SimpleRequest, null);
					}
				}
				// Set on every path that reaches here, even when neither diagnostic was expected
				// or when the complete one ran.
				OSFModel.DiagnosticSimplifieRunOnce = true;
				return OSFModel.DiagnosticOK();
			}
		}
		#endregion

		#region Notes
		/// <summary>
		/// Télécharge les notes de la liste en mode cache.
		/// </summary>
		public bool DownloadNotes(ProgressionViewModel progression, List<Document> Selection = null)
		{
			bool result = true;

			// A null selection means all deposited notes. An empty selection succeeds without any
			// request.
			if(Selection == null) {
				Selection = OSFModel.NotesDeposees;
			}
			if(Selection == null || !Selection.Any()) {
				return true;
			}
			progression?.Notify("Chargement des notes d'information...");
			foreach(Document document in Selection) {
				SchemaEcaase schema = OSFModel.DossierMicen.ActeDeposeArgs.SchemaEcaase;
				// Each element must be a Note: for any other Document the as cast yields null,
				// which DownloadNote dereferences. The loop stops at the first failed note,
				// leaving the later ones undownloaded.
				result = DownloadNote(document as Note, schema);
				if(!result) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Télécharge une note en mode cache.
		/// </summary>
		/// <param name="noteToDownload">Objet contenant le chrono et l'index de la note</param>
		/// <returns></returns>
		public bool DownloadNote(Note noteToDownload, SchemaEcaase schema)
		{
			// The cache is consulted only when both chrono and index are present. Otherwise, or on
			// a cache miss, the service is called.
			if (!string.IsNullOrWhiteSpace(noteToDownload.ChronoMicenDocument) && !string.IsNullOrWhiteSpace(noteToDownload.Index))
			{
				GetCopieNoteResponse getCopieNoteResponse = GetCopieNoteResponse.LoadFromCache(
					OSFModel.DossierMicen.Environnement, noteToDownload.ChronoMicenDocument, noteToDownload.Index
				);

				if (getCopieNoteResponse != null)
				{
					this.OSFModel.FillFrom(getCopieNoteResponse, noteToDownload, schema);
					return true;
				}
			}

			// Si pas encore de résultat dans le cache on charge la note depuis le service
			using (GetCopieNoteRequestViewModel getCopieNoteRequestViewModel = new GetCopieNoteRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, noteToDownload.ChronoMicenDocument, noteToDownload.Index, noteToDownload.Titre, OSFModel.UserParametres.Logiciel, OSFModel.DossierMicen.Environnement))
			{
				OnServiceRequestView(getCopieNoteRequestViewModel, null);

				// On failure it returns false without notifying anyone here, and the model is not
				// filled.
				if (getCopieNoteRequestViewModel.Success)
				{
					this.OSFModel.FillFrom(getCopieNoteRequestViewModel.ServiceReponse as GetCopieNoteResponse, noteToDownload, schema);
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Récupère la liste des notes du dossier. 
		/// </summary>
		public void GetListeNotes(ProgressionViewModel progression)
		{
			using(GetListeNotesRequestViewModel serviceRequest = new GetListeNotesRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor
				, OSFModel.DossierMicen.ChronoMicen
				, OSFModel.UserParametres.Logiciel
				, OSFModel.DossierMicen.Environnement)) {
				progression?.Notify("Chargement de la liste des notes d'information...");
				OnServiceRequestView(serviceRequest, null);
				// On failure the model keeps its previous note list, and nothing is reported to
				// the caller.
				if(serviceRequest.Success) {
					SchemaEcaase schema = OSFModel.DossierMicen.ActeDeposeArgs.SchemaEcaase;
					OSFModel.FillFrom(serviceRequest.ServiceReponse as GetListeNotesResponse, schema);
				}
			}
		}
		#endregion

		#region Mention & Note
		/// <summary>
		/// Envoi la mention ou la note d'information
		/// </summary>
		/// <returns></returns>
		public async Task SendMentionOrNote(ProgressionViewModel progression)
		{
			// Cloture and any unlisted mode send nothing.
			switch(OSFModel.UserParametres.Mode) {
				case OsfMode.MiseEnForme:
					await PreparerEtDeposerNote(progression);
					break;
				case OsfMode.MentionsCourantes:
					await PreparerEtDeposerMention(progression);
					// Set once PreparerEtDeposerMention returns, whatever the outcome of the
					// deposit.
					OSFModel.MicenMetadatasEnvoyees.Mentions.Complet = true;
					break;
				case OsfMode.Cloture:
				default:
					break;
			}
		}

#if DOUBLON // kept copies: ProjetSignature.SignatureEtDepotNotes.cs PreparerEtDeposerNote/Mention (they deposit with DeposerNoteRequestViewModel/DeposerMentionEtNotifierLra; the job's PreparerEtDeposerNoteOuMentionAsync is there)
		public async Task PreparerEtDeposerNote(ProgressionViewModel progression)
		{
			progression?.Notify("Préparation et dépôt de la note d'information...");
			bool DeposerMicen = false;

			// DeposerMicen is always false for the note deposits built here.
			DonneesNoteDepot donneesNoteDepot = new DonneesNoteDepot {
				Logiciel = OSFModel.UserParametres.Logiciel,
				LieuStockageMinute = OSFModel.DossierMicen.LieuStockage,
				CheminCopieExecutoireDemandees = OSFModel.FichiersJoints,
				CheminDepotSEG = OSFModel.UserPathes.DepotSEG,
				CheminMinuteLocale = OSFModel.DossierMicen.ActeASignerArgs.FullPathExportPdf,
				Code = OSFModel.DossierMicen.Code,
				IdempotenceId = OSFModel.DossierMicen.IdempotenceId,
				SchemaEcaase = OSFModel.DossierMicen.ActeASignerArgs.SchemaEcaase,
				DeposerMicen = DeposerMicen,
				Notes = OSFModel.NoteInformations
			};

			using (TelechargerNoteInformationRequestViewModel telechargerNoteInformationRequest = new TelechargerNoteInformationRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, donneesNoteDepot))
			{
				OnServiceRequestView(telechargerNoteInformationRequest, null);
			}
		}

		public async Task PreparerEtDeposerMention(ProgressionViewModel progression)
		{
			progression?.Notify("Envoi de la mention courante...");

			// The annex folder is emptied before new annexes are generated, so nothing from an
			// earlier run remains there.
			AnnexeExternePdf.PurgeDossier(OSFModel.UserPathes.AnnexesExternesLocalPath);

			// Nous ne devons envoyer des annexes externes que si certaines mentions ne sont pas envoyées (sinon on se retrouve avec des annexes qui dépassent la taille limite)
			ApercuMentionsModele apercuMentionsModele = OSFModel.DossierMicen.ActeASignerArgs.ApercuMentionsModele;
			// VENTE_CLASSIQUE is used when the preview, its ActeIncessible or its mention content
			// is missing.
			OSFModel.ServicesExternesAnnexe = new ServicesExternesAnnexe {
				Depot = DepotFichier.Mentions.Generer(false, apercuMentionsModele?.ActeIncessible?.ContenuMention?.ContenuTypeMention ?? ActeIncessibleEnum.VENTE_CLASSIQUE, this.OSFModel.DossierMicen.VenteFutureDepotPrealable),
				Rejet = DepotFichier.Rejet.Generer(false)
			};

			progression?.Notify("Dépôt de la minute dans Micen...");

			// Le chargement des mentions s'effectue sur un thread secondaire, on annule donc l'affichage du temps
			ProgressionViewModel penedingProgression = this.Progression;
			this.Progression = null;

			await DeposerMentionEtNotifierLra(progression, true, null, null, -1, null);

			this.Progression = penedingProgression;
		}
#endif
		#endregion
		#region Clerc
		/// <summary>
		/// scelle l'acte signé par un clerc et pré-valide le flux scellé pour obtenir le semeur de version
		/// </summary>
		/// <returns></returns>
		public bool ScellerActeParClercEtPrevalider(ProgressionViewModel progression)
		{
			using (ScellerActeParClercRequestViewModel serviceRequest = new ScellerActeParClercRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor
							, OSFModel.MinuteAScellerBase64NonZippe
							, OSFModel.DossierMicen.LieuStockage
							, OSFModel.UserParametres.Logiciel
							, OSFModel.DossierMicen.Environnement
							, OSFModel.UserPathes.AnnexesExternesLocalPath
							, OSFModel.HasAnnexes
							, OSFModel.DossierMicen.ActeASignerArgs.SchemaEcaase))
			{
				OnServiceRequestView(serviceRequest, null);
				// Returns true only when sealing succeeds and the prevalidation with save also
				// succeeds. Both failure paths show an OK-only message announcing that the tool
				// will close; the closing itself is not done in this method.
				if(serviceRequest.Success) {
					if(!PrevaliderFluxScelleParClercAndSave(progression, serviceRequest.ServiceReponse as ScellerActeParClercResponse)) {
						var controleFluxResult = new StringBuilder("La prévalidation du flux scellé par le clerc a échoué. La signature du clerc a donc été ignorée.");
						controleFluxResult.Append(" Suite à cet incident, l'Outil de Signature RALBENEX va se fermer.");
						controleFluxResult.Append(" Vous pouvez toutefois tenter de relancer et poursuivre la séance de signature. ");
						controleFluxResult.Append(" Auparavant, nous vous recommandons d'arrêter et relancer SignActe.");
						
						var messageViewModel = new MessageViewModel{
							Message = controleFluxResult.ToString(),
							Boutons = MessageViewModel.ActionBoutons.Ok
						};
						OnMessageView(messageViewModel, null);
						return false;
					}
					return true;
				}
				else {
					var controleFluxResult = new StringBuilder("La tentative de scellement du flux a échoué. La signature du clerc a donc été ignorée.");
					controleFluxResult.Append(" Suite à cet incident, l'Outil de Signature RALBENEX va se fermer.");
					controleFluxResult.Append(" Vous pouvez toutefois tenter de relancer et poursuivre la séance de signature. ");
					controleFluxResult.Append(" Auparavant, nous vous recommandons d'arrêter et relancer SignActe.");
					var messageViewModel = new MessageViewModel{
						Message = controleFluxResult.ToString(),
						Boutons = MessageViewModel.ActionBoutons.Ok
					};
					OnMessageView(messageViewModel, null);
				}
			}
			return false;
		}
		#endregion

		#region Depot C1
		/// <summary>
		/// The request view model comes from the caller and is not disposed here. The request is
		/// run on a pool thread.
		/// </summary>
		public async Task DeposerActeSigneParNotaire(ProgressionViewModel progression, DeposerActeRequestViewModel depotActeViewmodel)
		{
			await System.Threading.Tasks.Task.Factory.StartNew(() => {
					OnServiceRequestView(depotActeViewmodel, null);
				}).ConfigureAwait(continueOnCapturedContext:false);
		}
		#endregion

		#region MinutePapier


		/// <summary>
		/// Méthode contenant une factorisation de ce morceau de code.
		/// Télécharge la minute.
		/// Définit le DoPurgeLocalDatabase.
		/// </summary>
		/// <param name="osfModel"></param>
		/// <param name="progression"></param>
		/// <returns></returns>
		public bool LoadMinuteDeposee(OSFModel osfModel, ProgressionViewModel progression)
		{
			progression?.Notify("Chargement de la minute...");
			// A cached deposited minute is only tested for presence and is disposed at once. A hit
			// returns true without touching DoPurgeLocalDatabase.
			using(FluxMinuteFacade fluxMinute = FluxMinuteControler.GetFluxMinuteDeposeFromCache(osfModel.DossierMicen)) {
				if(fluxMinute != null) {
					return true;
				}
			}
			// Set before the download, so it stays true even when the download fails.
			DoPurgeLocalDatabase = true;
			return DownloadMinute(osfModel, progression);
		}

		/// <summary>
		/// Télécharge la minute sur le service Micen.
		/// </summary>
		/// <param name="osfModel"></param>
		/// <returns></returns>
		private bool DownloadMinute(OSFModel osfModel, ProgressionViewModel progression)
		{
			bool isSuccessLoaded = true;
			using(GetActeRequestViewModel getActeRequest = new GetActeRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor
				, osfModel.DossierMicen.ChronoMicen
				, osfModel.UserParametres.Logiciel
				, osfModel.DossierMicen.Environnement
				, osfModel.UserPathes.AnnexesExternesLocalPath, isSuccessLoaded
				, osfModel.DossierMicen.ActeDeposeArgs.SchemaEcaase)) {
				OnServiceRequestView(getActeRequest, null);
				if(getActeRequest.Success) {
					osfModel.FillFrom(getActeRequest.ServiceReponse as GetCopieActeOuMentionCouranteResponse, progression);
					return true;
				}
				return false;
			}
		}
		#endregion

		#region Notifier LRA
		public async Task<bool> DeposerMentionEtNotifierLra(ProgressionViewModel progression, bool deposerMicen, CustomDataLRACollection customDataLRA, string minuteAuFormatBase64, int numPageCartoucheCopieExecutoire, string destinataireCopieExecutoire)
		{
			return await System.Threading.Tasks.Task<bool>.Factory.StartNew(() => {
				progression?.Notify("Dépôt de la mention courante...");
				using (TelechargerMentionsCouranteRequestViewModel serviceTelechargerMention = new TelechargerMentionsCouranteRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor)) {
					OnServiceRequestView(serviceTelechargerMention, null);
					// The result is the Success of the mention download request.
					return serviceTelechargerMention.Success;
				}
			}).ConfigureAwait(continueOnCapturedContext:false);
		}
		#endregion
	}
}

/*
 * Validates prepared signing documents, deposits a signed deed or a mention to MICEN with a report
 * to LRA, and generates the full simple copy. The three Valider methods follow one path: set up
 * user folders from the office chrono, save the dossier parameters into them, build an OSF model
 * with OSFModelFactory.CreateFrom, validate it only if it was built, and copy any error into the
 * view model. The deposit methods work on the instance's OSFModel. They raise OnServiceRequestView
 * or OnMessageView so the host runs the service call or shows a message, then read the outcome
 * back from the view model. GetCopieSimpleIntegrale opens the dossier, generates one or two
 * copies, and closes the dossier in its finally block.
 */
using System;
using DroitsMicen = Ralbenex.GALRONEX.Autorisation.DroitsMicen;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Business.Extensions;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Autorisation;
using Ralbenex.GALRONEX.Services.LRA;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Business.ResultTasks;

namespace Ralbenex.GALRONEX.Business
{
    public partial class ProjetSignature : INotifyPropertyChanged
    {
        #region Méthodes
        #region Préparation de l'acte

        /// <summary>
        /// Valider la note à signer, si elle est signée correspond à la note à signer pour une comparution à distance
        /// </summary>
        /// <param name="validerNoteASignerViewModel">ViewModel de validation</param>
        /// <param name="progression">Callback de progression</param>
        public async Task ValiderNoteASignerAsync(ValiderNoteASignerViewModel validerNoteASignerViewModel, ProgressionViewModel progression)
        {
            OSFErreurArgs erreur = null;
            UserPathes folders = new UserPathes();
            folders.Initialise(validerNoteASignerViewModel.DossierMicenParametres.ChronoOffice, true);

            UserPathes foldersLUN = new UserPathes();
            foldersLUN.Initialise(validerNoteASignerViewModel.DossierMicenParametres.ChronoOffice);

            // The parameters are written under the folders just set up, before the model is built
            // from those same folders.
            validerNoteASignerViewModel.DossierMicenParametres.SaveLocal(folders);

            var createFromOSFModelTaskResult =
                await OSFModelFactory.CreateFrom(
                        validerNoteASignerViewModel.DossierMicenParametres,
                        validerNoteASignerViewModel.UserParametres,
                        folders,
                        progression);
            // The factory result carries both a model and an error, so the model can be null when
            // creation fails, which is why Dispose below uses the null-conditional call.
            var osfmodel = createFromOSFModelTaskResult.OSFModel;
            erreur = createFromOSFModelTaskResult.Erreur;

            // When creation fails, validation is skipped and this stays false, so IsWarning only
            // ever reflects the outcome of ValideOSFModel.
            bool isWarning = false;

            // Validation runs only on a successfully created model, and its second out value is
            // discarded.
            if (erreur == null)
                erreur = ValideOSFModel(
                    osfmodel,
                    validerNoteASignerViewModel.DossierMicenParametres,
                    progression,
                    out isWarning,
                    out _);

            // On success the error fields of the view model are left as they were; the caller
            // detects failure by a non-null ErreurMessage.
            if (erreur != null)
            {
                validerNoteASignerViewModel.ErreurMessage = "La validation de la note à signer pour l'acte " + this.ChronoOffice + " a échoué.";
                validerNoteASignerViewModel.ErreurDetails = erreur.FriendlyMessage;
                validerNoteASignerViewModel.IsWarning = isWarning;
            }

            osfmodel?.Dispose();
            osfmodel = null;
        }

        public async Task ValiderCopieExecutoireAsync(ValiderCopieExecutoireViewModel validerCopieExecutoireViewModel, ProgressionViewModel progression)
        {
            OSFErreurArgs erreur = null;

            // Same flow as the note validation, but the folders come from the constructor overload
            // instead of Initialise.
            UserPathes foldersCopieExecutoire = new UserPathes(validerCopieExecutoireViewModel.DossierMicenParametres.ChronoOffice, true);
            validerCopieExecutoireViewModel.DossierMicenParametres.SaveLocal(foldersCopieExecutoire);

            var createFromOSFModelTaskResult =
                await OSFModelFactory.CreateFrom(
                        validerCopieExecutoireViewModel.DossierMicenParametres,
                        validerCopieExecutoireViewModel.UserParametres,
                        foldersCopieExecutoire,
                        progression);

            var osfModel = createFromOSFModelTaskResult.OSFModel;
            erreur = createFromOSFModelTaskResult.Erreur;

            bool isWarning = false;

            if (erreur == null)
                erreur = ValideOSFModel(
                    osfModel,
                    validerCopieExecutoireViewModel.DossierMicenParametres,
                    progression,
                    out isWarning,
                    out _);

            if (erreur != null)
            {
                validerCopieExecutoireViewModel.ErreurMessage = "La validation de la copie exécutoire pour l'acte " + this.ChronoOffice + " a échoué.";
                validerCopieExecutoireViewModel.ErreurDetails = erreur.FriendlyMessage;
                validerCopieExecutoireViewModel.IsWarning = isWarning;
            }

            osfModel?.Dispose();
            osfModel = null;
        }

        public async Task ValiderMentionASignerAsync(ValiderMentionASignerViewModel validerMentionASignerViewModel, ProgressionViewModel progression)
        {

            OSFErreurArgs erreur = null;

            UserPathes foldersMention = new UserPathes();
            foldersMention.Initialise(validerMentionASignerViewModel.DossierMicenParametres.ChronoOffice, true);

            validerMentionASignerViewModel.DossierMicenParametres.SaveLocal(foldersMention);

            var createFromOSFModelTaskResult =
                await OSFModelFactory.CreateFrom(
                        validerMentionASignerViewModel.DossierMicenParametres,
                        validerMentionASignerViewModel.UserParametres,
                        foldersMention,
                        progression);
            var osfmodel = createFromOSFModelTaskResult.OSFModel;
            erreur = createFromOSFModelTaskResult.Erreur;

            bool isWarning = false;

            // Runs only when the model was built, so any error reported below comes either from
            // creation or from validation, never from both.
            if (erreur == null)
                erreur = ValideOSFModel(
                    osfmodel,
                    validerMentionASignerViewModel.DossierMicenParametres,
                    progression,
                    out isWarning,
                    out _);

            if (erreur != null)
            {
                validerMentionASignerViewModel.ErreurMessage = "La validation de la mention pour le flux à déposer " + this.ChronoOffice + " a échoué.";
                validerMentionASignerViewModel.ErreurDetails = erreur.FriendlyMessage;
                validerMentionASignerViewModel.IsWarning = isWarning;
            }
        }

        #endregion

        #region Depot Note Signature / Copie executoire

        /// <summary>
        /// Builds the mention deposit flux from OSFModel. When deposerMicen is set, it deposits the
        /// flux to MICEN through the host; otherwise it may show a message. In every case except an
        /// empty flux, it then posts to LRA. Returns false only for an empty flux or a failed MICEN
        /// deposit.
        /// </summary>
        public async Task<bool> PostNoteCopieExecutoireSentToMicenApiOrLRAAsync(
            ProgressionViewModel progression,
            bool deposerMicen,
            CustomDataLRACollection customDataLRA,
            string copieExecutoireBase64 = null,
            int numPageCartoucheCopieExecutoire = 1,
            string destinataireCopieExecutoire = null)
        {
            bool success = true;

            // The mention index and LRA identifier are read once and reused by both the MICEN
            // request and the LRA post.
            var indexMentionASigner = OSFModel.MentionPosterieureASigner.IndexMention;
            var identifiantLRA = OSFModel.DossierMicen.MentionDepotArgs.IdentifiantLra;

            string flux = null;

            // The flux is regenerated from the current model before its base64 value is read, so
            // the deposit carries the latest state.
            OSFModel.UpdateFluxMentionDepot();
            flux = OSFModel.FluxMentionDepot.MentionDepotBase64NonZippeValue();

            // An empty or whitespace flux returns false at once, so neither MICEN nor LRA is
            // contacted.
            if (string.IsNullOrWhiteSpace(flux)) return false;

            // Stays false on the non-MICEN branch, and this value is what the LRA post receives as
            // its MICEN result.
            bool resultLra = false;

            if (deposerMicen)
            {
                var viewmodel = new DeposerMentionRequestViewModel(
                    Preferences.Preferences.Instance.CurrentMonitor,
                    OSFModel.DossierMicen.ChronoMicen,
                    indexMentionASigner,
                    flux,
                    OSFModel.UserParametres.Logiciel,
                    OSFModel.DossierMicen.Environnement,
                    OSFModel.DossierMicen.ChronoOffice,
                    identifiantLRA,
                    false);

                // Success is read inside the using block, before the request view model is
                // disposed.
                using (viewmodel)
                {

                    // The host handling this event performs the request; the result is taken from
                    // viewmodel.Success right after the call returns.
                    this.OnServiceRequestView(viewmodel, null);
                    resultLra = viewmodel.Success;
                    success = resultLra;
                }
                viewmodel = null;
                // Clearing flux here means that on the MICEN branch the LRA post below receives a
                // null flux, while on the other branch it receives the generated flux.
                flux = null;
            }
            else
            {
                // Only this project type shows the waiting-for-signature message; other types go
                // straight to the LRA post.
                if (OSFModel.DossierMicen.TypeProjet == TypeProjetSignature.NotificationPublicationCopieExecutoireSigneesAvant2017)
                {
                    string message =
                        "La copie exécutoire dématérialisée est préparée." +
                        " Elle est en attente de signature électronique par le notaire dans le parapheur MICEN / Copies à signer.";

                    var viewmodel = new MessageViewModel
                    {
                        Message = message,
                        Boutons = MessageViewModel.ActionBoutons.Fermer
                    };

                    this.OnMessageView(viewmodel, null);

                    message = null;
                    viewmodel = null;
                }
            }


            // Awaited on both branches; its result is not used, and the method's return value
            // depends only on success.
            await ServicesLRAPostHelper.PostMentionOrNoteSentToMicenAsync(
                    BaseAddressLRA,
                    ChronoOffice,
                    ChronoMicen,
                    indexMentionASigner,
                    identifiantLRA,
                    false,
                    copieExecutoireBase64,
                    numPageCartoucheCopieExecutoire,
                    destinataireCopieExecutoire,
                    flux,
                    customDataLRA,
                    resultLra,
                    progression);

            return success;
        }

        /// <summary>
        /// Sends the signed deed through the host, generates the simple copy when an authentic-copy
        /// mention exists, notifies, then saves the deposited flux with either a failure text or
        /// the MICEN chrono.
        /// </summary>
        public async Task DepotActeSigneAsync(
            ProgressionViewModel progression, DeposerActeRequestViewModel depotActeViewmodel)
        {
            progression?.Notify("Transmission de l'acte signé au MICEN...");
            this.OnServiceRequestView(depotActeViewmodel, null);
            progression?.Notify("Génération de la copie simple avant le dépôt MICEN...");

            //la copie simple peut être générée immédiatement après la signature de l'acte et l'archivage des documents
            if (OSFModel.MentionCopieAuthentique != null) await GenererCopieSimpleAvantDepotMicen();

            // The notification runs before Success is checked, so it happens whether or not the
            // deposit succeeded.
            await NotifierAaseSentToMicen(progression, depotActeViewmodel);

            // On failure the user sees a close-only message, and the flux is still saved locally
            // with the failure text.
            if (!depotActeViewmodel.Success)
            {
                StringBuilder sb = new StringBuilder("La tentative de dépôt du flux a échoué.");
                sb.Append(" Suite à cet incident, l'Outil de Signature RALBENEX va se fermer.");
                sb.Append(
                    " Vous pouvez toutefois tenter de resigner et terminer la séance de signature.");

                var viewModel = new MessageViewModel
                {
                    Message = sb.ToString(),
                    Boutons = MessageViewModel.ActionBoutons.Fermer
                }; this.OnMessageView(viewModel, null);

                string messageMoulinette = "Echec dépôt du flux ";
                // The service message is appended only when the response is a SignerActeResponse
                // with a non-null ReponseDTO; for example, a message "X" gives "Echec dépôt du
                // flux X".
                if (((depotActeViewmodel.ServiceReponse as SignerActeResponse)?.ReponseDTO) != null)
                    messageMoulinette += (depotActeViewmodel.ServiceReponse as SignerActeResponse).Message;

                string origine = null;

                // The failure save passes a null origin and the failure text, while the success
                // save below passes the MICEN chrono instead.
                this.OSFModel.SaveFluxSigneParNotaireInstrumentaire(
                    progression,
                    depotActeViewmodel.FluxADeposer,
                    origine,
                    messageMoulinette);

                sb = null;
                viewModel = null;
                messageMoulinette = null;
                origine = null;
            }
            else
                this.OSFModel.SaveFluxSigneParNotaireInstrumentaire(
                    progression,
                    depotActeViewmodel.FluxADeposer,
                    depotActeViewmodel.ChronoMicen);
        }

        #endregion

        #region Generation préparation de la copie simple intégrale

        #region GenereCopieSimpleIntegrale

        /// <summary>
        /// Génerer la copie simple intégrale 
        /// </summary>
        /// <param name="progression">Callback de progression</param>
        /// <param name="viewModel">ViewModel</param>
        /// <returns>Task</returns>
        public async Task GetCopieSimpleIntegrale(ProgressionViewModel progression, GetCopieSimpleIntegraleViewModel viewModel)
        {
            // The finally block disposes the view model and closes the dossier even when the
            // rights check fails or an exception is thrown.
            try
            {
                OSFErreurArgs erreur = null;
                // Demo mode counts as offline, which skips the MICEN rights check below and opens
                // the dossier directly.
                bool isHorsConnexion = Preferences.Preferences.Instance.ModeDemoActif();
                StartSplashScreenSimple(progression, this.OSFModel.GetSplashScreenTitre(), "Copie Simple Intégrale");

                progression?.Notify("Vérifier les autorisations...");

                // When rights are refused, a GETACTE error is built, OuvrirDossierAsync is not
                // called, and no copy is generated.
                if (!isHorsConnexion && !DroitsMicen.Instance.CanGetActe(viewModel.UserParametres.Logiciel, viewModel.DossierMicenParametres.Environnement, viewModel.DossierMicenParametres.LieuStockage,
                        viewModel.UserParametres.DateDerniereMAJDroitsMicen, OSFHorsConnexion, Preferences.Preferences.Instance.CurrentMonitor))
                {
                    erreur = OSFErreurArgs.OSFError(viewModel.ChronoOffice, viewModel.ChronoMicen, Evenements.GETACTE, Erreurs.ErreurGax, string.Empty, false, null);
                    progression?.Notify(erreur.FriendlyMessage);
                }
                else
                    erreur = await OuvrirDossierAsync(viewModel.DossierMicenParametres, viewModel.UserParametres, false, false, progression);

                if (erreur == null)
                {
                    // Two copies are made only when the LRA is Notaire or Inconnue and the
                    // documents have annexes; every other case produces a single copy with scanned
                    // annexes.
                    bool generationCopieNotaire =
                        viewModel.UserParametres.Logiciel.LRA == LRA.Notaire ||
                        viewModel.UserParametres.Logiciel.LRA == LRA.Inconnue;


                    if (generationCopieNotaire && OSFModel.Documents.HasAnnexes())
                    {
                        //Generation de la CSI sans annexe

                        progression?.Notify("Générer la copie intégrale sans annexe...");
                        erreur = await GenererCopieSimpleIntegrale(progression, NatureDocument.SansAnnexeScannee, viewModel.CustomDataLRA);

                        //Generation de la CSI avec annexe
                        progression?.Notify("Générer la copie intégrale avec les annexes...");
                        OSFErreurArgs erreurAvecAnnexe = await GenererCopieSimpleIntegrale(progression, NatureDocument.AvecAnnexeScannee, viewModel.CustomDataLRA);
                        // Both generations run even if the first fails, and the first error wins:
                        // with no error first and error E second, erreur becomes E; with errors A
                        // then B, it stays A.
                        erreur = erreur ?? erreurAvecAnnexe;
                    }
                    else
                    {
                        // Pour l'étude on génère la CSi à jour
                        progression?.Notify("Générer la copie intégrale...");
                        erreur = await GenererCopieSimpleIntegrale(progression, NatureDocument.AvecAnnexeScannee, viewModel.CustomDataLRA);
                    }

                    if (erreur == null)
                    {
                        progression?.Notify("La copie simple intégrale est générée.");
                    }
                    else
                    {
                        progression?.Notify("La copie simple n'est pas générée. " + erreur.FriendlyMessage); ;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are traced and reported through progression, not rethrown, so the
                // caller's task completes normally.
                Modele.Evenements.Log.Trace.TraceException(ex);
                progression?.Notify("La copie simple n'est pas générée. Une erreur est survenue pendant la génération de la copie simple. " + ex.Message); ;
            }
            finally
            {
                // The view model is disposed here and must not be reused by the caller, and
                // FermerDossier runs even when opening the dossier failed.
                viewModel.Dispose();
                await FermerDossier(progression, true);
            }
        }

        #endregion
        #endregion
        #endregion
    }
}

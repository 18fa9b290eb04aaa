/*
 * Generates and transmits copies of a deed, and checks whether a signature session may start.
 * SendCopieSimple copies the prepared file to a local path and posts it to the LRA service.
 * GenerateCopieAuthentiquePapier shows the generation window through an event, generates the copy
 * that matches the project type, sends it, and closes the dossier once the send has succeeded.
 * LancerSignature runs a fixed sequence of guards, notifying and returning the first error it
 * meets. NotifierModificationActeASignerAsync reloads the Micen dossier when a change notice
 * concerns the open act and its reading session is still running.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Autorisation;
using DroitsMicen = Ralbenex.GALRONEX.Autorisation.DroitsMicen;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.PDF.PDFNet;
using Ralbenex.GALRONEX.PDF.RecueilsModel;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.LRA;
using Ralbenex.GALRONEX.Services.LRA.ResultTasks;
using Ralbenex.GALRONEX.Services.OpenTrust;

namespace Ralbenex.GALRONEX.Business
{
    public partial class ProjetSignature
    {
        /// <summary>
        /// Reads the prepared path and the generation options from GenerateCopieWindowViewModel, so
        /// a generation step must already have filled them in. The method returns null on success
        /// and an error object when the service reports a failure. Exceptions from the file copy or
        /// from the post are not caught here, so they reach the caller.
        /// </summary>
        public async Task<OSFErreurArgs> SendCopieSimple(
            ProgressionViewModel progression,
            NatureDocument natureDocument,
            CustomDataLRACollection customDataLRA)
        {
            OSFErreurArgs erreur = null;

            progression?.Notify("Transmission de la copie en cours...");
            progression?.ShowProgressBar();

            var copiePrepareeCompletePath = OSFModel.GenerateCopieWindowViewModel.CopiePrepareeCompletePath;
            var optionsGenerationCopie = OSFModel.GenerateCopieWindowViewModel.OptionsGenerationCopie;

            // The local path depends on the document nature. The file copied to this path, not the
            // prepared original, is the one that gets posted.
            var localPath = OSFModel?.UserPathes.CopieSimpleLocalPath(natureDocument);
            FileUtil.CopyFile(copiePrepareeCompletePath, localPath);

            // The post sends the LRA base address, the office chrono, the nature and the local
            // file, the document identifier taken from the generation options, the current local
            // time and the custom data, and passes progression along for progress display.
            var result = await ServicesLRAPostHelper.PostDocumentAsync(
                OSFModel.UserParametres.Logiciel.BaseAddressLRA,
                ChronoOffice,
                natureDocument,
                localPath,
                optionsGenerationCopie.IdentifiantDocumentDansLRA,
                new WCFDateTime(DateTime.Now),
                customDataLRA,
                OSFModel.MinuteDeposeeLength,
                progression);

            // Success is judged only by the error description being empty or whitespace. That same
            // description becomes the detail of the TransmissionCopieFailed error.
            if (!string.IsNullOrWhiteSpace(result.GetErreurDescription()))
                erreur = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.GenerationCopie,
                    Erreurs.TransmissionCopieFailed, result.GetErreurDescription());

            // On success, the empty message wipes the progression text. On failure, the failure
            // message stays visible after the bar is hidden.
            progression?.Notify(erreur != null
                ? "Echec transmission de la copie."
                : ""); // Efface la progression.

            progression?.HideProgressBar();

            return erreur;
        }

        /// <summary>
        /// Genere et envoi une copie simple. Envoi de la copie avant le dépôt au Micen
        /// </summary>
        public async Task GenereEtEnvoieCopieSimpleAvantDepotMicen()
        {
            // No await appears in this body, so the work runs synchronously. It builds the copy
            // and copies it to a fixed local path; nothing is posted to a service here.
            try
            {
                // The options are fixed: simple ordering, page 1 numbered, mentions, notes and
                // annexes placed as an annex, and a fixed footer text.
                var optionsGenerationCopie = new OptionsGenerationCopie
                {
                    CopieOrdonnancement = OrdonnancementCopie.CopieSimple,
                    IsNumeroterPage1 = true,
                    PositionMentionsNotesAnnexes = PositionDesMentionsNotesAnnexes.EnAnnexe,
                    TexteDePiedDePage = "Edition d'une copie simple avant le dépôt au Micen"
                };

                // The builder is given the temporary folder, the act and all annexes, and it
                // returns the path of the built file, which is used as the source of the copy
                // below.
                var copieSouhaitee = CopiesBuilder.BuildCopieSimple(OSFModel.UserPathes.DiversTempPath, OSFModel.Acte,
                    OSFModel.AnnexesAll, null, null, optionsGenerationCopie);

                var localPath = OSFModel.UserPathes.CopieSimpleAvantDepotMicenLocalPath;
                FileUtil.CopyFile(copieSouhaitee, localPath);
            }
            catch (Exception e)
            {
                // Any exception, whether from the build or the copy, becomes a
                // TransmissionCopieFailed error that carries the exception and is notified to the
                // user. It is not rethrown, so the caller always gets a completed task.
                OSFErreurArgs erreurArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen,
                    Evenements.GenerationCopie, Erreurs.TransmissionCopieFailed, string.Empty, true, e);
                NotifierErreur(erreurArgs);
            }
        }

        /// <summary>
        /// Génère et envoi une copie authentique sur papier. Evenement issue du menu Onglet Actions.
        /// </summary>
        /// <param name="progression">ViewModel gérant l'affichage d'informations dans la barre de progression</param>
        public async Task GenerateCopieAuthentiquePapier(ProgressionViewModel progression)
        {
            var generateCopieWindowViewModel = OSFModel.GenerateCopieWindowViewModel;
            // The subscribed handler receives the view model and is where ExecuteGeneration and
            // the selections get set. With no subscriber, nothing is shown and ExecuteGeneration
            // keeps its current value.
            OnShowGenerateCopieWindow?.Invoke(generateCopieWindowViewModel, null);

            // A cancelled window ends the method with no error and no closing of the dossier.
            if (!generateCopieWindowViewModel.ExecuteGeneration)
                return;

            // erreur holds the generation result, erreurSend holds the send result, and
            // copieEnvoyee records that a send step was actually run.
            OSFErreurArgs erreur = null;
            OSFErreurArgs erreurSend = null;
            var copieEnvoyee = false;

            switch (OSFModel.DossierMicen.TypeProjet)
            {
                // A send is attempted only if generation returned no error and the prepared file
                // exists on disk. Otherwise the switch exits with copieEnvoyee still false.
                case TypeProjetSignature.CopieSimple:
                    erreur = await GenererCopieSimple(
                        progression,
                        generateCopieWindowViewModel.AnnexesSelectionnees,
                        generateCopieWindowViewModel.MentionsSelectionnees,
                        generateCopieWindowViewModel.NotesSelectionnees,
                        generateCopieWindowViewModel.OptionsGenerationCopie,
                        NatureDocument.CopieSimple);

                    if (erreur != null || string.IsNullOrWhiteSpace(generateCopieWindowViewModel.CopiePrepareeCompletePath) ||
                        !File.Exists(generateCopieWindowViewModel.CopiePrepareeCompletePath))
                        break;

                    // copieEnvoyee is set even when erreurSend is not null, which is why the final
                    // test also checks erreurSend.
                    erreurSend = await SendCopieSimple(progression, NatureDocument.CopieSimple, CustomDataLRA);
                    copieEnvoyee = true;
                    break;

                // Unlike the simple copy, this generation is called without await. It is guarded
                // by the same file-existence test before sending.
                case TypeProjetSignature.CSEMinute:
                    erreur = GenererCopieAuthentiquePapier(
                        progression,
                        generateCopieWindowViewModel.Logiciel,
                        generateCopieWindowViewModel.AnnexesSelectionnees,
                        generateCopieWindowViewModel.MentionsSelectionnees,
                        generateCopieWindowViewModel.NotesSelectionnees,
                        generateCopieWindowViewModel.OptionsGenerationCopie);

                    if (erreur != null || string.IsNullOrWhiteSpace(generateCopieWindowViewModel.CopiePrepareeCompletePath) ||
                        !File.Exists(generateCopieWindowViewModel.CopiePrepareeCompletePath))
                        break;

                    erreurSend = await SendCopieAuthentiquePapier(progression, CustomDataLRA);
                    copieEnvoyee = true;
                    break;

                case TypeProjetSignature.AUCopieExecutoire:
                    // The mention-signing decision is computed once and passed to both generation
                    // and send, so both steps work from the same value.
                    var canSignMentionRecueilEquivalence = CanSignMention(progression, false);
                    erreur = GenererCopieExecutoirePapier(
                        progression,
                        generateCopieWindowViewModel.Logiciel,
                        generateCopieWindowViewModel.AnnexesSelectionnees,
                        generateCopieWindowViewModel.MentionsSelectionnees,
                        generateCopieWindowViewModel.NotesSelectionnees,
                        generateCopieWindowViewModel.OptionsGenerationCopie,
                        generateCopieWindowViewModel.DestinataireCopieExecutoire, 
                        canSignMentionRecueilEquivalence);

                    // Only the generation error is tested here; there is no check that the
                    // prepared file exists before sending.
                    if (erreur != null) 
                        break;

                    erreurSend = await SendCopieExecutoirePapierEtDeposerMention(progression, canSignMentionRecueilEquivalence, CustomDataLRA);
                    copieEnvoyee = true;
                    break;

                default:
                    // Any other project type throws, and at this point the window has already been
                    // shown.
                    throw new ArgumentOutOfRangeException();
            }

            // Closes the file with true only when the send step ran and recorded no error.
            if (copieEnvoyee && erreurSend == null)
                await FermerDossier(progression, true);
        }

        /// <summary>
        /// Permet de lancer une séance de signature depuis l'onglet principal
        /// </summary>
        /// <param name="recueil">Recueil à signer</param>
        /// <param name="partie">Partie du recueil à signer</param>
        /// <returns>Erreur OSF</returns>
        public async Task<OSFErreurArgs> LancerSignature(Recueil recueil,
            PartieTemoin partie)
        {
            // Demo mode skips the CRPCEN check, the key-role check, the service diagnostic, the
            // rights check and the subscription check. It does not skip the offline,
            // reading-session, participant or already-signed checks.
            bool modeDemoActif = Preferences.Preferences.Instance.ModeDemoActif();

            // The recueil's CRPCEN must equal the one held by the key manager. The mismatching
            // value is put in the error detail.
            if (!modeDemoActif && recueil.CrpcenRecueil != CleRealManager.Instance.Crpcen)
            {
                var erreurArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignatureElectronique,
                    Erreurs.BadCrpcen,
                    $" Le Crpcen de ce recueil est {recueil.CrpcenRecueil}");
                NotifierErreur(erreurArgs);
                return erreurArgs;
            }
            // Offline, notary and clerk parts are refused. Any other kind of part passes this
            // check.
            if (OSFHorsConnexion && (partie is NotaireRecueil || partie is ClercRecueil))
            {
                var erreurArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignatureElectronique,
                    Erreurs.RecueilsSignesHorsConnexion,
                    "");
                NotifierErreur(erreurArgs);
                return erreurArgs;
            }
            if (!OSFModel.SeanceLectureTerminee)
            {
                var erreurArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignatureElectronique,
                    Erreurs.SeanceLectureNonTerminee,
                    "");
                NotifierErreur(erreurArgs);
                return erreurArgs;
            }
            // A principal notary cannot sign while a participant notary's recueil is still
            // unsigned. The detail lists the unsigned CRPCENs and asks the user to refresh once
            // they are available.
            if (recueil.RoleNotaire == RoleNotaire.Principal &&
                OSFModel.Recueils.ExistsUnsignedRecueilNotaireParticipant())
            {
                var erreurArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignatureElectronique,
                    Erreurs.RecueilNotaireParticipantNonSigne,
                    $" Crpcen du ou des recueils non signés : {OSFModel.Recueils.UnsignedRecueilNotaireParticipantDescription()}" + Environment.NewLine +
                    "Cliquer sur le bouton [Actualiser] une fois les recueils mis à disposition");
                NotifierErreur(erreurArgs);
                return erreurArgs;
            }

            // Only the principal notary's own part is refused once the act's signing session is
            // marked as finished.
            if (partie is NotaireRecueil && recueil.RoleNotaire == RoleNotaire.Principal &&
                OSFModel.DossierMicen.ActeASignerArgs.SeanceSignatureTerminee)
            {
                var erreurArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignatureElectronique,
                    Erreurs.RecueilActeAlreadySigned,
                    "");
                NotifierErreur(erreurArgs);
                return erreurArgs;
            }
            // The error for an already-signed part depends on its type: RecueilActeAlreadySigned
            // for a notary, RecueilClercSigne for a clerk, and ConsentementAlreadySigned for any
            // other part.
            if (partie.IsSignatureApposee)
            {
                if (partie is NotaireRecueil)
                {
                    var erreurArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignatureElectronique,
                        Erreurs.RecueilActeAlreadySigned,
                        "");
                    NotifierErreur(erreurArgs);
                    return erreurArgs;
                }
                if (partie is ClercRecueil)
                {
                    var erreurArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignatureElectronique,
                        Erreurs.RecueilClercSigne,
                        "");
                    NotifierErreur(erreurArgs);
                    return erreurArgs;
                }

                var err = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignatureElectronique,
                    Erreurs.ConsentementAlreadySigned,
                    "");
                NotifierErreur(err);
                return err;
            }
            // The validation call returns its reason through message, and that reason becomes the
            // error detail.
            if (!modeDemoActif && !CleValidePourSignerRecueil(recueil, partie, out var message))
            {
                var erreurArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignatureElectronique,
                    Erreurs.BadRoleCleRecueil, message, false);
                NotifierErreur(erreurArgs);
                return erreurArgs;
            }

            // The service diagnostic runs only for notary and clerk parts and only outside demo
            // mode.
            if (!modeDemoActif &&
                (partie is NotaireRecueil || partie is ClercRecueil) &&
                !DiagnostiqueServiceOK())
            {
                var erreurArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignatureElectronique,
                    Erreurs.BadEnvironment,
                    " Il n'est pas possible de démarrer une séance de signature");
                NotifierErreur(erreurArgs);
                return erreurArgs;
            }

            // Rights depend on the software, the environment, the storage location, the date of
            // the last rights update, the offline flag and the current monitor.
            if (!modeDemoActif && !DroitsMicen.Instance.CanRecueillirSignature(
                OSFModel.UserParametres.Logiciel,
                OSFModel.DossierMicen.Environnement,
                OSFModel.DossierMicen.LieuStockage,
                OSFModel.UserParametres.DateDerniereMAJDroitsMicen,
                OSFHorsConnexion,
                Preferences.Preferences.Instance.CurrentMonitor))
            {
                var erreurArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.SignatureElectronique,
                    Erreurs.DroitsMicenNotOK,
                    " La séance de signature n'est pas autorisée");
                NotifierErreur(erreurArgs);

                return erreurArgs;
            }

            // A subscription failure is reported under the ApplicationException event but with the
            // DroitsMicenNotOK code.
            if (!modeDemoActif && !Abonnement.Instance.AbonnementServiceOK(
                OSFModel.UserParametres.Logiciel,
                OSFModel.DossierMicen.Environnement,
                CleRealManager.Instance.Crpcen,
                OSFModel.DossierMicen.TypeProjet,
                OSFHorsConnexion,
                Preferences.Preferences.Instance.CurrentMonitor))
            {
                var erreurArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.ApplicationException,
                    Erreurs.DroitsMicenNotOK,
                    "L'office n'est pas abonnée.", false);
                NotifierErreur(erreurArgs);
                return erreurArgs;
            }

            // Null means every guard passed. The body contains no await, so the task completes
            // synchronously. Because the guards run in order, only the first failure is reported:
            // for example, an offline notary whose reading session is unfinished gets
            // RecueilsSignesHorsConnexion.
            return null;
        }

        /// <summary>
        /// Notifier une modification du dossier Micen (Acte A Signer).
        /// </summary>
        /// <returns>Task</returns>
        public async Task NotifierModificationActeASignerAsync(
            Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.DossierMicenKeyParametres dossierMicenKey,
            ProgressionViewModel progression)
        {
            // The reload happens only when the notice is about an act to sign, a model is loaded,
            // the office chrono matches, and the open dossier is itself an act to sign. The &&
            // short-circuit ensures OSFModel is non-null before DossierMicen is read.
            if ((dossierMicenKey.IsActeASigner && OSFModel != null && (ChronoOffice == dossierMicenKey.ChronoOffice)) && OSFModel.DossierMicen.IsActeASigner)
            {
                // Once the reading session is finished, notices are ignored, so a dossier already
                // past reading is not reloaded.
                if (!OSFModel.SeanceLectureTerminee)
                {
                    try
                    {
                        progression?.Notify("Récupérer le dossier Micen...");

                        Trace.TraceInformation(
                            "NotifierModificationActeASignerAsync(parameter) - Récupérer le dossier Micen...");

                        TaskResultBase<GetDossierMicenASignerContractReponse> result =
                            await RecupererDossierMicen(
                            OSFModel.UserParametres.Logiciel,
                            dossierMicenKey,
                            progression,
                            true,
                            false,
                            false);
                        if (!result.Success)
                        {
                            Trace.TraceInformation(
                                "NotifierModificationActeASignerAsync(parameter) - La récupération du dossier Micen a échoué.");

                            // The error is built with an empty ChronoMicen and carries the
                            // service's error description.
                            OSFErreurArgs erreur = OSFErreurArgs.OSFError(dossierMicenKey.ChronoOffice, string.Empty,
                                Evenements.ActeASigner, Erreurs.MicenServiceFailed,
                                result.GetErreurDescription());

                            if (erreur != null)
                                NotifierErreur(erreur);
                        }
                        else
                        {
                            Trace.TraceInformation(
                                "NotifierModificationActeASignerAsync(parameter) - La récupération du dossier Micen a réussi.");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are only traced and are never notified to the user, so this
                        // method always completes normally.
                        Trace.TraceException(ex);
                    }
                }
                else
                {
                    Trace.TraceInformation(
                        "NotifierModificationActeASignerAsync(parameter) - Notification ignorée car la séance de lecture est terminée.");
                }
            }
            else
            {
                Trace.TraceInformation(
                    "NotifierModificationActeASignerAsync(parameter) - Notification ignorée car l'OSF n'est pas ouvert ou travaille sur un autre dossier.");
            }
        }
    }
}

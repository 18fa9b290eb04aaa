/*
 * Validates a mention or an acte to sign and fetches deposit and signature proofs for Micen actes.
 * Validation builds an OSFModel from the dossier parameters through OSFModelFactory.CreateFrom and
 * checks it with ValideOSFModel. For an acte, it then prevalidates through the SignActe service,
 * reads the resulting digest back and posts the outcome to the LRA. Errors travel as one
 * OSFErreurArgs: each step runs only while no earlier step has set it, and the first failure
 * becomes ErreurMessage and ErreurDetails on the caller's view model. Each archive method builds a
 * request view model, passes it to OnServiceRequestView, and copies either the proof or a failure
 * message back.
 */
using Ralbenex.GALRONEX.Autorisation;
using Ralbenex.GALRONEX.Business.Controler;
using Ralbenex.GALRONEX.Business.Extensions;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Middleware.ClientMicen.Business;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.Services.LRA;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using Ralbenex.GALRONEX.Business.ResultTasks;
using Ralbenex.GALRONEX.Business.ViewModel;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Ralbenex.GALRONEX.Business
{
    public partial class ProjetSignature : INotifyPropertyChanged
    {
        #region ValiderMentionASigner
        /// <summary>
        /// Validation d'une mention à signer
        /// </summary>
        public async Task ValiderMentionASigner(ValiderMentionASignerViewModel validerMentionASignerViewModel, ProgressionViewModel progression)
        {
            // A null errorArgs means every step so far has succeeded; each later step is guarded
            // by it.
            OSFErreurArgs errorArgs = null;

            // The parameters are saved under these local paths before CreateFrom runs, and the
            // same userPathes instance is passed to the factory.
            var userPathes = new UserPathes(validerMentionASignerViewModel.DossierMicenParametres.ChronoOffice, true);
            validerMentionASignerViewModel.DossierMicenParametres.SaveLocal(userPathes);

            var createFiles = await OSFModelFactory.CreateFrom(
                                                validerMentionASignerViewModel.DossierMicenParametres,
                                                validerMentionASignerViewModel.UserParametres,
                                                userPathes,
                                                progression);

            // Either of these may be null; osfModel can be missing when creation failed, which is
            // why it is disposed with ?. at the end.
            var osfModel = createFiles.OSFModel;
            errorArgs = createFiles.Erreur;

            var isWarning = false;
            // Validation runs only on a model created without error; the size out value is not
            // used by this method.
            if (errorArgs == null)
            {
                long? tailleMinuteAValider;
                errorArgs = ValideOSFModel(osfModel, validerMentionASignerViewModel.DossierMicenParametres, progression, out isWarning, out tailleMinuteAValider);
            }

            // The message uses this instance's ChronoOffice, not the one held by the view model's
            // parameters.
            if (errorArgs != null)
            {
                validerMentionASignerViewModel.ErreurMessage = "La validation de la mention à signer " + ChronoOffice + " a échoué.";
                validerMentionASignerViewModel.ErreurDetails = errorArgs.FriendlyMessage;
                validerMentionASignerViewModel.IsWarning = isWarning;
            }

            osfModel?.Dispose();
        }
        #endregion

        #region ValiderActeASigner
        /// <summary>
        /// Methode pour la validation d'un dossier Micen
        /// </summary>
        public async Task ValiderActeASigner(ProgressionViewModel progression, ValiderActeASignerViewModel model)
        {
            OSFErreurArgs errorArgs = null;

            // The splash opened here is closed by CloseSplashScreenRalbenex as the last step,
            // after the LRA post.
            StartSplashScreenRalbenex(progression, ProgressionViewModel.ProductTitle, "Validation d'un acte Micen", "");

            progression?.Notify("Initialisation...");

            // Unlike ValiderMentionASigner, the dossier parameters are not saved locally before
            // the factory call.
            var userPathes = new UserPathes(model.DossierMicen.ChronoOffice, true);

            var createFiles = await OSFModelFactory.CreateFrom(
                                                model.DossierMicen,
                                                model.UserParametres,
                                                userPathes,
                                                progression);

            // The using block disposes the model when the validation steps finish; a null model is
            // skipped by using, and the member accesses inside are all guarded by errorArgs ==
            // null.
            using (var osfModel = createFiles.OSFModel)
            {
                errorArgs = createFiles.Erreur;

                if (errorArgs == null)
                    progression?.SetTitres(osfModel.GetSplashScreenTitre(), "Validation du dossier", null);

                // The local database is updated only when the model was created successfully,
                // before any envelope or validation check.
                if (errorArgs == null)
                    UpdateLocalDatabase(progression, osfModel.Objet, model.DossierMicen, model.UserParametres, model.DossierMicen.Environnement);

                progression?.Notify("En cours...");

                DossierMicenParametres dossierMicenParametres = null;
                if (errorArgs == null)
                {
                    // A null envelope is turned into a GetEnveloppeNull error, which stops every
                    // remaining validation step.
                    dossierMicenParametres = DossierMicenParametres.GetEnveloppe(userPathes);
                    if (dossierMicenParametres == null)
                        errorArgs = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.ValiderActeASigner, Erreurs.GetEnveloppeNull, "La méthode GetEnveloppe a retourné 'null'", true);

                }

                var isWarning = false;
                long? tailleMinuteAValider = null;
                if (errorArgs == null)
                {
                    // The size reported by validation is posted to the LRA as
                    // SimulationMinuteSigneeLength; it stays null when this step is not reached.
                    errorArgs = ValideOSFModel(osfModel, dossierMicenParametres, progression, out isWarning, out tailleMinuteAValider);
                    model.SimulationMinuteSigneeLength =  tailleMinuteAValider;
                }
                
                if (errorArgs == null)
                {
                    progression?.SetTitres(osfModel.GetSplashScreenTitre(), "Validation par SignActe, logiciel ADSN/Real.not", null);
                    
                    progression?.Notify("En cours...");

                    // On success, PrevalideAvecSAServeur saves the prevalidated flux locally
                    // through osfModel.SaveFluxPrevalide; on failure it returns an error and
                    // nothing is saved.
                    errorArgs = await PrevalideAvecSAServeur(progression,
                                                             dossierMicenParametres,
                                                             osfModel,
                                                             userPathes);

                    
                    // The title is reset whatever the prevalidation result, so the splash leaves
                    // the SignActe stage either way.
                    progression?.SetTitres(osfModel.GetSplashScreenTitre(), "Validation du dossier", null);

                    //Récupération du code signature actuel pour le renvoyer au LRA
                    if (errorArgs == null)
                    {
                        progression?.Notify("Récupération du code de validation SignActe...");

                        // The envelope is read again after prevalidation instead of reusing
                        // dossierMicenParametres, so the digest and key come from the state
                        // present after the flux was saved.
                        var currentDossierMicenParametres = DossierMicenParametres.GetEnveloppe(userPathes);
                        byte[] digestControl = null;
                        // GetFluxMinute may return null, which the using statement tolerates; in
                        // that case no digest is read.
                        using (var FluxMinuteFacade = FluxMinuteControler.GetFluxMinute(currentDossierMicenParametres))
                        {
                            if (FluxMinuteFacade != null)
                            {
                                digestControl = FluxMinuteFacade.GetDigestControl();
                            }
                        }

                        // The digest, local path and key are set together and only when a digest
                        // was obtained; a missing digest raises no error here.
                        if (digestControl != null)
                        {
                            model.DigestControl = digestControl;
                            model.DossierMicenPrevalideSansAnnexePath = userPathes.DossierParametresLocalPath;
                            model.DossierMicenKey = currentDossierMicenParametres.Key;
                        }
                    }
                }

                progression?.Notify("...");

                // Thread.Sleep blocks the current thread for 1.5 seconds so the failure message
                // stays visible on the splash before the LRA post.
                if (errorArgs != null)
                {
                    model.ErreurMessage = "La validation du dossier " + ChronoOffice + " a échoué.";
                    model.ErreurDetails = errorArgs.FriendlyMessage;

                    progression?.Notify(model.ErreurMessage);
                    System.Threading.Thread.Sleep(1500);
                }

                dossierMicenParametres?.Dispose();
            }

            // The LRA is told of the outcome in every case, success or failure, using the flags
            // and error texts gathered on the model above.
            progression?.Notify("Transmission de la réponse au LRA...");
            var postreponse = await ServicesLRAPostHelper.PostValidationAsync(model.DossierMicenKey,
                                                                              model.UserParametres.Logiciel.BaseAddressLRA,
                                                                              model.CustomDataLRA,
                                                                              model.DossierMicen.ChronoOffice,
                                                                              model.Success,
                                                                              model.DigestControl,
                                                                              model.DossierMicenPrevalideSansAnnexePath,
                                                                              model.SimulationMinuteSigneeLength,
                                                                              model.ErreurMessage,
                                                                              model.ErreurDetails,
                                                                              progression);

            // A failed post is only reported through NotifierErreur; the model's success flag and
            // messages are left unchanged.
            if (!postreponse.Success)
            {
                errorArgs = OSFErreurArgs.OSFError(model.DossierMicen.ChronoOffice, model.DossierMicen.ChronoMicen, Evenements.PostValidationLRA, Erreurs.PostValidationEchec, postreponse.GetErreurDescription(), true);
                NotifierErreur(errorArgs);
            }

            // The open OSF is notified only after a successful validation and only when a
            // notification address is supplied.
            if (model.Success && !string.IsNullOrWhiteSpace(model.BaseAddressNotificationOSF))
            {
                progression?.Notify("Notification à l'OSF qui est ouvert...");
                var notifier = await ServicesLRAPostHelper.NotifierOSFModificationActeASignerAsync(model.DossierMicenKey,
                                                                                                   model.BaseAddressNotificationOSF);
            }

            // The caller's model is disposed here, so the caller must not use it once this method
            // returns.
            model.Dispose();

            CloseSplashScreenRalbenex();
        }
        #endregion

        #region Preparation de validation / prevalidation asynchrone
        /// <summary>
        /// Returns null on success. It returns ActeImparfaitManquant when the parameters or the
        /// acte imparfait are absent, and PrevalidationEchec when the service call fails. The acte
        /// imparfait comes from dossierMicenParametres, while the schema, environment and annexes
        /// come from osfModel.
        /// </summary>
        public async Task<OSFErreurArgs> PrevalideAvecSAServeur(ProgressionViewModel progression,
                                                                DossierMicenParametres dossierMicenParametres,
                                                                OSFModel osfModel,
                                                                UserPathes userPathes
                                                                )
        {
            //Pour une prevalidation avec mention specifique, il faut que l'acte imparfait est été construit
            if (dossierMicenParametres?.ActeASignerArgs?.ActeImparfait == null)
                return OSFErreurArgs.OSFError(dossierMicenParametres?.ChronoOffice, dossierMicenParametres?.ChronoMicen, Evenements.PrevaliderActe, Erreurs.ActeImparfaitManquant, null);

            // The request carries the acte imparfait together with the software settings,
            // environment, external annexes path and annex flag taken from the OSF model.
            using (var prevaliderVM = new PrevaliderRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                     dossierMicenParametres.ActeASignerArgs.ActeImparfait,
                                                                     osfModel.UserParametres.Logiciel,
                                                                     osfModel.DossierMicen.Environnement,
                                                                     osfModel.UserPathes.AnnexesExternesLocalPath,
                                                                     osfModel.HasAnnexes,
                                                                     osfModel.DossierMicen.ActeASignerArgs.SchemaEcaase))
            {
                // The service is awaited directly here, whereas the archive methods below hand
                // their request to OnServiceRequestView.
                await prevaliderVM.ExecuteServiceAction();
                if (prevaliderVM.Success)
                {
                    progression?.Notify("Enregistrement du flux prévalidé localement...");

                    var dossierParametresLocalPath = userPathes.DossierParametresLocalPath;
                    // The response is cast with as, so a response of any other type reaches
                    // SaveFluxPrevalide as null.
                    osfModel.SaveFluxPrevalide(
                            progression,
                            prevaliderVM.ServiceReponse as PrevaliderActeResponse,
                            dossierMicenParametres,
                            dossierParametresLocalPath
                            );

                    progression?.Notify(String.Empty);

                    return null;
                }
            }

            // Reached only when the service reported failure; the request view model has already
            // been disposed by the using block.
            return OSFErreurArgs.OSFError(dossierMicenParametres?.ChronoOffice, dossierMicenParametres?.ChronoMicen, Evenements.PrevaliderActe, Erreurs.PrevalidationEchec, null);
        }
        #endregion

        #region accés archives..
        /// <summary>
        /// Although declared async, this runs synchronously. OnServiceRequestView must have a
        /// handler, or Invoke throws. Success is read right after Invoke returns, so the handler
        /// must complete the request before returning.
        /// </summary>
        public async Task GetPreuveDepotActeAsync(GetPreuveDepotActeViewModel viewModel)
        {
            using (var requestViewModel = new GetPreuveDepotActeOuMentionSpecifiqueRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                                     viewModel.ChronoMicen,
                                                                                                     viewModel.UserParametres.Logiciel,
                                                                                                     viewModel.Environnement))
            {
                OnServiceRequestView.Invoke(requestViewModel, null);
                if (requestViewModel.Success)
                {
                    // The proof is copied from the typed response; a response of another type
                    // makes the as cast yield null.
                    var reponse = requestViewModel.ServiceReponse as GetPreuveDepotActeOuMentionSpecifiqueResponse;
                    viewModel.PreuveDepot = reponse.ReponseDTO.Preuve;
                    // Clearing the message on success keeps an earlier failure from lingering on a
                    // reused view model.
                    viewModel.ErreurMessage = null;
                }
                else
                    viewModel.ErreurMessage = "La récupération de la preuve de dépot de l'acte Micen " + viewModel.ChronoMicen + " a échoué.";
            }
        }

        /// <summary>
        /// Fetches the deposit attestation of one information note, chosen by Index, on the Micen
        /// acte; the result goes to Attestation, not PreuveDepot.
        /// </summary>
        public async Task GetPreuveDepotNoteAsync(GetPreuveDepotNoteViewModel viewModel)
        {
            using (var requestViewModel = new GetAttestationDepotNoteRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                       viewModel.ChronoMicen,
                                                                                       viewModel.Index,
                                                                                       viewModel.UserParametres.Logiciel,
                                                                                       viewModel.Environnement))
            {
                // Same handler contract as GetPreuveDepotActeAsync: the request must be finished
                // when Invoke returns.
                OnServiceRequestView.Invoke(requestViewModel, null);
                if (requestViewModel.Success)
                {
                    var reponse = requestViewModel.ServiceReponse as GetAttestationDepotNoteResponse;
                    viewModel.Attestation = reponse.ReponseDTO.Preuve;
                    viewModel.ErreurMessage = null;
                }
                else
                    viewModel.ErreurMessage = "La récupération de l'attestation de dépot de la note d'information n° " + viewModel.Index + " sur l'acte Micen " + viewModel.ChronoMicen + " a échoué.";
            }
        }

        /// <summary>
        /// Uses the same request and response types as the acte proof but adds the mention Index,
        /// so the proof returned is for that mention.
        /// </summary>
        public async Task GetPreuveDepotMentionAsync(GetPreuveDepotMentionViewModel viewModel)
        {
            using (var requestViewModel = new GetPreuveDepotActeOuMentionSpecifiqueRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                                     viewModel.ChronoMicen,
                                                                                                     viewModel.Index,
                                                                                                     viewModel.UserParametres.Logiciel,
                                                                                                     viewModel.Environnement))
            {
                OnServiceRequestView.Invoke(requestViewModel, null);
                if (requestViewModel.Success)
                {
                    var reponse = requestViewModel.ServiceReponse as GetPreuveDepotActeOuMentionSpecifiqueResponse;
                    viewModel.PreuveDepot = reponse.ReponseDTO.Preuve;
                    viewModel.ErreurMessage = null;
                }
                else
                    viewModel.ErreurMessage = "La récupération de la preuve de dépot de la mention n° " + viewModel.Index + " sur l'acte Micen " + viewModel.ChronoMicen + " a échoué.";
            }
        }

        /// <summary>
        /// Fetches the signature attestation of the acte itself; no index is passed, so it covers
        /// the acte rather than a specific mention.
        /// </summary>
        public async Task GetAttestationSignatureActeAsync(GetAttestationSignatureActeViewModel viewModel)
        {
            using (var requestViewModel = new GetAttestationSignatureActeOuMentionSpecifiqueRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                                              viewModel.ChronoMicen,
                                                                                                              viewModel.UserParametres.Logiciel,
                                                                                                              viewModel.Environnement))
            {
                OnServiceRequestView.Invoke(requestViewModel, null);
                if (requestViewModel.Success)
                {
                    var reponse = requestViewModel.ServiceReponse as GetAttestationSignatureActeOuMentionSpecifiqueResponse;
                    // On success the attestation replaces any earlier value, and the error message
                    // is cleared below; on failure Attestation is left untouched.
                    viewModel.Attestation = reponse.ReponseDTO.Preuve;
                    viewModel.ErreurMessage = null;
                }
                else
                    viewModel.ErreurMessage = "La récupération de l'attestation de signature de l'acte Micen " + viewModel.ChronoMicen + " a échoué.";
            }
        }
        #endregion
    }
}

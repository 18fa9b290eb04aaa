/*
 * Finishes a reading session for an act to sign and sends the related notifications to the LRA
 * service. TerminerSeanceLecture checks confirmation and network access, then marks the model. For
 * remote signing it uploads the zipped minute, starts the remote session and queries its state
 * before it records the finished reading in both the local envelope and the in-memory dossier.
 * Each simple notification posts an event to the LRA, unless offline mode is on or no base address
 * is known, and then raises the matching event on this object. NotifierDepotMicenSeanceSignature
 * reports a Micen deposit result and sends the simple copy made before the deposit, either as a
 * separate document or inside the same call, depending on the LRA kind.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;


using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Common.LocalMachine;
using Ralbenex.GALRONEX.LocalDatabase;
using Ralbenex.GALRONEX.Modele;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Autorisation;
using Ralbenex.GALRONEX.Business.ResultTasks;
using Ralbenex.GALRONEX.Business.Controler;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Services.ViewModel;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.LRA;
using Ralbenex.GALRONEX.Services.LRA.ResultTasks;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Middleware.ClientMicen.Business;

namespace Ralbenex.GALRONEX.Business
{
    public partial class ProjetSignature : INotifyPropertyChanged
    {
        public async Task TerminerSeanceLecture(bool confirmed, ProgressionViewModel progression)
        {
            // Dossiers without an act to sign fall through with no change at all.
            if (OSFModel.DossierMicen.IsActeASigner)
            {
                // An unconfirmed end is passed to the model as false before any network check or
                // service call.
                if (!confirmed)
                {
                    OSFModel.TerminerSeanceLecture(confirmed);
                    return;
                }

                // The network is checked only outside offline mode, so offline work goes on
                // without it. On this early return the model is never told the session ended.
                if (!OSFHorsConnexion && !LocalMachineHelper.IsNetworkAvailable())
                {
                    var message = new MessageViewModel()
                    {
                        Message = "Le réseau est indisponible. Il n'est pas possible de terminer la séance de lecture.",
                        Boutons = MessageViewModel.ActionBoutons.Valider
                    };

                    OnMessageView?.Invoke(message, null);

                    return;
                }

                OSFModel.TerminerSeanceLecture(confirmed);

                var enveloppe = DossierMicenParametres.GetEnveloppe(this.OSFModel.UserPathes);
                // Stays true for on-site signing so the completion block below runs. For remote
                // signing, each failed service step sets it to false and skips the steps after it.
                bool needSeanceSignature = true;

                if (this.OSFModel.DossierMicen.IsActeASignerADistance)
                {
                    string minuteWithMetaBase64Zip = null;
                    using (var fluxMinute = FluxMinuteControler.GetFluxMinute(enveloppe))
                    {
                        if (fluxMinute != null)
                        {
                            minuteWithMetaBase64Zip = fluxMinute.MinuteBase64ZippeValue();
                        }
                    }

                    // With no flux minute, or no zipped value, the deposit is skipped and the flag
                    // stays true, so the remote session is still started.
                    if (minuteWithMetaBase64Zip != null)
                    {
                        using (var viewModel = new DeposerActeImparfaitEtRecueilsSignatureRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, minuteWithMetaBase64Zip, this.OSFModel.SeanceSignatureADistanceID,
                            this.OSFModel.UserParametres.Logiciel, this.OSFModel.DossierMicen.Environnement))
                        {
                            OnServiceRequestView?.Invoke(viewModel, null);

                            needSeanceSignature = viewModel.Success;
                        }
                    }
                    if (needSeanceSignature)
                    {
                        using (var viewModel = new DemarrerSeanceADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, this.OSFModel.SeanceSignatureADistanceID,
                            this.OSFModel.UserParametres.Logiciel, this.OSFModel.DossierMicen.Environnement))
                        {
                            OnServiceRequestView?.Invoke(viewModel, null);

                            needSeanceSignature = viewModel.Success;
                        }
                    }

                    if (needSeanceSignature)
                    {
                        // The outcome of this state query is not checked here and does not change
                        // the flag.
                        await GetEtatSeanceADistance(progression);
                    }
                }

                if (needSeanceSignature)
                {
                    // The LRA is notified before the flag is saved, so an exception here leaves
                    // the local envelope unchanged.
                    await NotifierFinSeanceLecture();

                    // The flag is set on the envelope read from disk and saved, and also on the
                    // in-memory dossier, so both agree after this point.
                    enveloppe.ActeASignerArgs.SeanceLectureTerminee = true;
                    enveloppe.SaveLocal(this.OSFModel.UserPathes);

                    this.OSFModel.DossierMicen.ActeASignerArgs.SeanceLectureTerminee = true;

                    if (this.OSFModel.DossierMicen.IsActeASignerADistance)
                    {
                        var result = await RecupererSeanceSignatureNotaireInstrumentaireActeADistance(progression);

                        if (result.Success)
                        {
                            OnProjectLoaded?.Invoke(this, OSFEvent(Evenements.DepotSeanceSignatureADistanceEffectuee));
                        }
                        else
                        {
                            // If the notary's remote session cannot be retrieved, the dossier is
                            // closed instead of raising the deposit event.
                            await FermerDossier(progression, true);
                        }
                    }
                }
                else
                {
                    // A failed remote step is recorded on the model as an unconfirmed end of
                    // reading.
                    this.OSFModel.TerminerSeanceLecture(false);
                }
            }
        }


        public async Task NotifierFinSeanceLecture()
        {
            // The event below is raised even when NotifierEvenementSimple skips the post because
            // of offline mode or a missing address.
            await NotifierEvenementSimple(Evenements.SeanceLectureTerminee);
            OnSeanceLectureTerminee?.Invoke(this, OSFEvent(Evenements.SeanceLectureTerminee));
        }


        public async Task TerminerSeanceSignature()
        {
            await NotifierEvenementSimple(Evenements.SeanceSignatureTerminee);
            OnSeanceSignatureTerminee?.Invoke(this, OSFEvent(Evenements.SeanceSignatureTerminee));
        }


        /// <summary>
        /// Notifie le Lra
        /// d'un événement simple
        /// </summary>
        private async Task NotifierEvenementSimple(Evenements evenement, string baseAddressLRA = null)
        {
            // En mode hors connexion, on ne notifie pas les événements au LRA
            if (!OSFHorsConnexion)
            {
                // An explicit address takes precedence over BaseAddressLRA. If both are null,
                // nothing is posted and no error is returned.
                if (baseAddressLRA == null) baseAddressLRA = BaseAddressLRA;

                if (baseAddressLRA != null)
                {
                    // Envoi de la notification
                    await ServicesLRAPostHelper.PostEvenementSimpleAsync(baseAddressLRA, ChronoOffice, ChronoMicen, evenement);
                }
            }
        }

        public async Task NotifierFluxScelleParClerc()
        {
            await NotifierEvenementSimple(Evenements.FluxScelleParClerc);

            OnFluxScelleParClerc?.Invoke(this, OSFEvent(Evenements.FluxScelleParClerc));
        }

        /// <summary>
        /// Notifie le LRA si aucun mode (Peers) de signature est activé
        /// </summary>
        public async Task NotifierSiProcedureSignatureSimple()
        {
            await NotifierEvenementSimple(Evenements.SeanceSignatureCommencee);

            OnSeanceSignatureCommencee?.Invoke(this, OSFEvent(Evenements.SeanceSignatureCommencee));
        }

        /// <summary>
        /// Notifie Lra
        /// avec les informations de dépot Micen et séance signature
        /// </summary>
        private async Task<TaskResultBase<PostAaseSentToMicenContractReponse>> NotifierDepotMicenSeanceSignature(DeposerActeRequestViewModel e, ProgressionViewModel progression)
        {
            // Offline mode returns an error result without calling the LRA, so callers see no
            // success.
            if (OSFHorsConnexion)
            {
                var result = new TaskResultBase<PostAaseSentToMicenContractReponse>();
                result.SetError("En mode hors connexion, on ne notifie pas les événements au LRA", false);
                return result;
            }

            string sentDateTime = null;
            string chronoMicen = e.ChronoMicen;

            if (e.DateSignature != null)
            {
                // The "O" round-trip format keeps the full ISO 8601 date and time with offset
                // information. A null DateSignature sends a null date.
                sentDateTime = e.DateSignature.Value.ToString("O");
            }

            // The deposit counts as finished exactly when the Micen deposit view model reports
            // success.
            bool depotTerminer = false;
            if (e.Success)
            {
                depotTerminer = true;
            }

            string copieSimpleAvantDepotFichierTemporairePath = OSFModel.UserPathes.CopieSimpleAvantDepotMicenLocalPath;

            TaskResultBase<PostAaseSentToMicenContractReponse> posteAaseSentToMicenContractReponseTask;
            // LRA T and Gsl get the deposit notice without a file path, then the copy as its own
            // CopieSimpleAvantDepot document stamped with the current local time. Other LRAs
            // receive the path inside the deposit call.
            if (OSFModel.UserParametres.Logiciel.LRA == LRA.T || OSFModel.UserParametres.Logiciel.LRA == LRA.Gsl)
            {
                posteAaseSentToMicenContractReponseTask = await ServicesLRAPostHelper.PostAaseSentToMicenAsync(BaseAddressLRA, ChronoOffice, chronoMicen, sentDateTime, null, depotTerminer, progression);

                var copieSimpleAvantDepotMicenTask = await ServicesLRAPostHelper.PostDocumentAsync(BaseAddressLRA, ChronoOffice, NatureDocument.CopieSimpleAvantDepot, copieSimpleAvantDepotFichierTemporairePath, null, new WCFDateTime(DateTime.Now), null, 0, progression);
                // A failed copy upload is reported only through the progression and does not
                // change the returned result.
                if (!String.IsNullOrWhiteSpace(copieSimpleAvantDepotMicenTask.GetErreurDescription()))
                {
                    progression?.Notify("Echec transmission de la copie simple avant dépot Micen.");
                    progression?.HideProgressBar();
                }
            }
            else
            {
                posteAaseSentToMicenContractReponseTask = await ServicesLRAPostHelper.PostAaseSentToMicenAsync(BaseAddressLRA, ChronoOffice, chronoMicen, sentDateTime, copieSimpleAvantDepotFichierTemporairePath, depotTerminer, progression);
            }

            // The caller receives only the outcome of the deposit notice.
            return posteAaseSentToMicenContractReponseTask;
        }
    }
}

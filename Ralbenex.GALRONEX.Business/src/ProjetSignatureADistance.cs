/*
 * Drives the remote signature session of the current deed: each public method takes a view model
 * and reports its outcome in that model's ErreurMessage, which is set to null on success. The
 * state, start, suspend, reactivate and delete operations build a request keyed on the session id
 * and pass it to OnServiceRequestView. They then read Success and ServiceReponse from that same
 * request, so the handler must finish the call before it returns. Start, suspend, reactivate and
 * delete first check the notary's key and stop before any call if it is refused. Resuming a
 * deposit fetches the session's flux over REST and then deposits it.
 */
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.CommonModel.ViewModel;
using Ralbenex.GALRONEX.Modele.CommonModel.ViewModel.Commands;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DTO.Extensions;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using Ralbenex.Common.PDFNet;

namespace Ralbenex.GALRONEX.Business
{
    public partial class ProjetSignature : System.ComponentModel.INotifyPropertyChanged
    {
        public async Task GetEtatSeanceSignatureADistance(GetEtatSeanceADistanceViewModel viewModel)
        {
            // The request is disposed when the block ends, so every field needed from its response
            // must be copied onto the view model inside this block.
            using (var request = new GetEtatSeanceADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, viewModel.SeanceId, viewModel.UserParametres.Logiciel, viewModel.Environnement))
            {
                OnServiceRequestView.Invoke(request, null);
                if (request.Success)
                {
                    // The as cast gives null when the response is of another type, and the ?. test
                    // below sends that case to the missing-state message instead of throwing.
                    var response = request.ServiceReponse as Modele.ServicesModel.MinutierParameters.ActeADistance.GetEtatSeanceSignatureResponse;
                    if (response?.ReponseDTO != null)
                    {
                        // Converts the service's state value into the application's session state
                        // enumeration.
                        viewModel.Etat = response.ReponseDTO.Etat.ToEtatSeance();
                        // Clears any message left by an earlier call, so the view model's Success
                        // becomes true.
                        viewModel.ErreurMessage = null;
                    }
                    else
                    {
                        // The call succeeded but returned no state, so this is reported separately
                        // from a service failure.
                        viewModel.ErreurMessage = $"La récupération de l'état de la séance de signatures à distance n° {viewModel.SeanceId} de l'acte {viewModel.ChronoOffice} a échoué. Le service n'a pas retourné l'état de la séance.";
                    }
                }
                else
                {
                    // If ServiceReponse is null, the null-conditional yields null and the
                    // concatenation leaves only the fixed sentence, with no business error
                    // appended.
                    viewModel.ErreurMessage = $"La récupération de l'état de la séance de signatures à distance n° {viewModel.SeanceId} de l'acte {viewModel.ChronoOffice} a échoué. " + request?.ServiceReponse?.ErreurMetier;
                }
            }
        }

        public async Task DemarrerSeanceSignatureADistance(DemarrerSeanceADistanceViewModel viewModel)
        {
            // The key check runs before any request is built. When it fails, the session on the
            // server is left untouched and keyErreurMessage explains the refusal.
            if (!this.CleValidePourDemarrerSeanceSignatureADistance(viewModel.CrpcenNotaireInstrumentaire, out string keyErreurMessage))
            {
                // The interpolation adds a final period after keyErreurMessage, so the check is
                // expected to return its message without one.
                viewModel.ErreurMessage = $"Le démarrage de la séance de signatures à distance de l'acte {this.ChronoOffice} a échoué. {keyErreurMessage}.";
                return;
            }

            using (var request = new DemarrerSeanceADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, viewModel.SeanceId, viewModel.UserParametres.Logiciel, viewModel.Environnement))
            {
                OnServiceRequestView.Invoke(request, null);
                if (request.Success)
                {
                    // Success needs ErreurMessage to be null or blank, so clearing it here marks
                    // the start as done.
                    viewModel.ErreurMessage = null;
                }
                else
                {
                    viewModel.ErreurMessage = $"Le démarrage de la séance n° {viewModel.SeanceId} de l'acte {viewModel.ChronoOffice} a échoué. " + request?.ServiceReponse?.ErreurMetier;
                }
            }
        }

        public async Task SuspendreSeanceSignatureADistance(SuspendreSeanceADistanceViewModel viewModel)
        {
            // Same guard as for starting, using the suspend-specific key rule; a refusal returns
            // before any request is built.
            if (!this.CleValidePourSuspendreSeanceSignatureADistance(viewModel.CrpcenNotaireInstrumentaire, out string keyErreurMessage))
            {
                viewModel.ErreurMessage = $"La suspension de la séance de signatures à distance de l'acte {this.ChronoOffice} a échoué. {keyErreurMessage}.";
                return;
            }

            using (var request = new SuspendreSeanceADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, viewModel.SeanceId, viewModel.UserParametres.Logiciel, viewModel.Environnement))
            {
                OnServiceRequestView.Invoke(request, null);
                if (request.Success)
                {
                    viewModel.ErreurMessage = null;
                }
                else
                {
                    viewModel.ErreurMessage = $"La suspension de la séance de signatures à distance de l'acte {this.ChronoOffice} a échoué. " + request?.ServiceReponse?.ErreurMetier;
                }
            }
        }

        public async Task ReactiverSeanceSignatureADistance(ReactiverSeanceADistanceViewModel viewModel)
        {
            // A refused key sets the message and returns, so no reactivation request reaches the
            // service.
            if (!this.CleValidePourReactiverSeanceSignatureADistance(viewModel.CrpcenNotaireInstrumentaire, out string keyErreurMessage))
            {
                viewModel.ErreurMessage = $"La réactivation de la séance de signatures à distance de l'acte {this.ChronoOffice} a échoué. {keyErreurMessage}.";
                return;
            }

            using (var request = new ReactiverSeanceADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, viewModel.SeanceId, viewModel.UserParametres.Logiciel, viewModel.Environnement))
            {
                OnServiceRequestView.Invoke(request, null);
                if (request.Success)
                {
                    viewModel.ErreurMessage = null;
                }
                else
                {
                    viewModel.ErreurMessage = $"La réactivation de la séance de signatures à distance de l'acte {this.ChronoOffice} a échoué. " + request?.ServiceReponse?.ErreurMetier;
                }
            }
        }

        public async Task SupprimerSeanceSignatureADistance(SupprimerSeanceADistanceViewModel viewModel)
        {
            // Deletion is only attempted once the instrumenting notary's key passes the delete
            // check.
            if (!this.CleValidePourSupprimerSeanceSignatureADistance(viewModel.CrpcenNotaireInstrumentaire, out string keyErreurMessage))
            {
                viewModel.ErreurMessage = $"La suppression de la séance de signatures à distance de l'acte {this.ChronoOffice} a échoué. {keyErreurMessage}.";
                return;
            }

            using (var request = new SupprimerSeanceADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, viewModel.SeanceId, viewModel.UserParametres.Logiciel, viewModel.Environnement))
            {
                OnServiceRequestView.Invoke(request, null);
                if (request.Success)
                {
                    viewModel.ErreurMessage = null;
                }
                else
                {
                    viewModel.ErreurMessage = $"La suppression de la séance de signatures à distance de l'acte {this.ChronoOffice} a échoué. " + request?.ServiceReponse?.ErreurMetier;
                }
            }
        }

        public async Task ChoisirSeanceSignatureADistance(ChoisirSeanceADistanceViewModel viewModel)
        {
            // These three methods only raise an event through ?., so with no subscriber nothing
            // happens and the view model is left as it was.
            this.OnChoisirSeanceADistance?.Invoke(viewModel, null);
        }

        public async Task AdministrerDroitsMicen(AdministrerDroitsMicenViewModel viewModel)
        {
            this.OnAdministrerDroitsMicen?.Invoke(viewModel, null);
        }

        public async Task GetCleRealConnectee(GetCleRealConnecteeViewModel viewmodel)
        {
            this.OnGetCleRealConnectee?.Invoke(viewmodel, null);
        }

        /// <summary>
        /// Resumes the deposit of the deed of a remote session once every participant notary validated it: the
        /// session's flux (the unfinished deed) is read from the back office and deposited as the complete signature
        /// collection, which closes the session and gives the deed its Micen chrono.
        /// </summary>
        public Ralbenex.GALRONEX.Business.ResultTasks.ResponseBase ReprendreDepotActeDepuisSeanceSignatureADistance(Common.Models.ProgressionViewModel progression, EnumSeanceADistance.FinSeance seance)
        {
            // The result starts out unset and is filled by exactly one SetError or SetSuccess on
            // each path below.
            var resultat = new Ralbenex.GALRONEX.Business.ResultTasks.TaskResultBase();
            // Only a session whose status is NotairesValide can be deposited; any other status
            // returns an error that names the status and makes no service call.
            if (seance.Status != EnumSeanceADistance.StatutSeance.NotairesValide)
            {
                resultat.SetError($"La séance de signature à distance n° {seance.IdSeance} n'est pas validée par tous les notaires ({seance.Status}).", false);
                return resultat;
            }
            // Software and environment come from the loaded OSF model, not from a view model, so
            // that model must already be loaded.
            var logiciel = this.OSFModel.UserParametres.Logiciel;
            var environnement = this.OSFModel.DossierMicen.Environnement;
            // progression is optional; with null, the ?. skips every progress notification.
            progression?.Notify("Récupération de l'acte de la séance à distance...");
            Modele.ServicesModel.MinutierParameters.ActeADistance.RecupererSeanceSignatureResponse flux;
            // The minutier context is disposed right after the single REST call, and the request
            // asks for the unfinished deed as well as the signature collections.
            using (var contexte = new Modele.ServicesModel.MinutierParameters.Divers.MinutierContext(logiciel, environnement))
                flux = new Modele.ServicesModel.MinutierParameters.ActeADistance.RecupererSeanceSignatureResponse(Services.APIRest.References.RecupererSeanceSignatureActeADistance.ReponseService.Envoyer(contexte,
                    new Modele.ServicesModel.MinutierParameters.ActeADistance.RecupererSeanceSignatureRequest { IdSeance = seance.IdSeance, RecupererActeImparfaitEnPlusDesRecueils = true }));
            // A service error and an empty or missing flux are both treated as failure. The
            // message gives the business error, or the technical error when there is none.
            if (flux.HasErreur || string.IsNullOrEmpty(flux.ReponseDTO?.Flux))
            {
                resultat.SetError($"L'acte de la séance de signature à distance n° {seance.IdSeance} n'a pas été récupéré. {flux.ErreurMetier ?? flux.ErreurTechnique}", false);
                return resultat;
            }
            progression?.Notify("Dépôt de l'acte signé au Micen...");
            // The fetched flux and the session id go into one deposit request, which is disposed
            // once its result has been read.
            using (var request = new SignerDeposerRecueilSignatureCompletRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, flux.ReponseDTO.Flux, seance.IdSeance, logiciel, environnement))
            {
                // SignerDeposerRecueilSignatureComplet is called directly rather than through
                // OnServiceRequestView, and its outcome is read back from request.Success.
                this.SignerDeposerRecueilSignatureComplet(request);
                if (request.Success)
                    resultat.SetSuccess();
                else
                    resultat.SetError($"Le dépôt de l'acte de la séance de signature à distance n° {seance.IdSeance} a échoué. {request.ServiceMessageErreurTrace}", false);
            }
            return resultat;
        }
    }
}

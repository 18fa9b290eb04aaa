/*
 * Looks up a Micen act from its chrono-office number and writes the act's details into the shared
 * view model. SearchActe clears the earlier results, then chains three steps: check the
 * parameters, start SAServeur, and query the search service. Any step stops the chain by throwing
 * ApplicationException. SearchActe catches every exception, reports it through the context and
 * stores it in the view model's ErreurMessage, so callers read the outcome from the view model
 * rather than from an exception. When the instance does not own the splash screen, it opens and
 * closes no splash, sends no progress text and shows no alert window.
 */
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Services.DataContracts.Extensions;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using System;
using System.Linq;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Permet de rechercher un acte Micen à partir de son chrono-office
    /// </summary>
    public class SearchActeController : IDisposable
    {
        #region Variables
        // backing fields pour les propriétés
        private SearchActeViewModel _vm;
        private ProjetSignature _contexte;
        private ProgressionViewModel _progression;
        private bool _splashScreenOwner;
        private bool disposed = false;
        #endregion

        #region Constructeur
        /// <summary>
        /// Le progress bar ne peut pas être null car on enchaînent les services
        /// </summary>
        private SearchActeController()
        {
        }
        /// <param name="splashScreenOwner">Si vrai, _contexte.StartSplashScreenRalbenex() à l'entrée et CloseSplashScreenRalbenex à la sortie. Si faux, l'appelant gère</param>
        public SearchActeController(ProjetSignature contexte, SearchActeViewModel vm, ProgressionViewModel progression, bool splashScreenOwner = true)
        {
            _contexte = contexte;
            _vm = vm;
            _progression = progression;
            _splashScreenOwner = splashScreenOwner;
        }
        #endregion

        #region Méthodes publiques
        /// <summary>
        /// Recherche l'acte micen `ChronoOffice`  et renvoi ses caractéristiques (chrono-micen)
        /// chaîne les services :
        /// 1/ SAServeur
        /// 2/ rechercherActe
        /// !!! attention, va modifier le GUI
        /// </summary>
        public async Task SearchActe()
        {
            // This call sits outside the try, so an exception from opening the splash reaches the
            // caller instead of becoming ERREUR_497.
            if (_splashScreenOwner) _contexte.StartSplashScreenRalbenex(_progression);
            // Cleaning
            _vm.ErreurMessage = null;
            // Clearing these before the search means a failed or interrupted search leaves no
            // values from an earlier run on the same view model.
            _vm.ChronoMicen = null;
            _vm.DateSignature = null;
            _vm.DateDepot = null;
            _vm.DateEtablissement = null;
            _vm.Libelle = null;
            _vm.ErreurMessage = null;
            try
            {
                // The order matters: parameters are checked before SAServeur is started, and the
                // service is queried only once SAServeur is reported running.
                ControlerParametres();
                StartSAServeur();
                await RechercherActe();
                // The splash is closed separately on the success path and in the catch, not in a
                // finally block.
                if (_splashScreenOwner) _contexte.CloseSplashScreenRalbenex();
            }
            catch (Exception ex)
            {
                if (_splashScreenOwner) _contexte.CloseSplashScreenRalbenex();
                // If the failure happened before the service answered, ChronoMicen is still null
                // here because it was cleared above.
                var osferrorargs = OSFErreurArgs.OSFError(_vm.ChronoOffice, _vm.ChronoMicen, Evenements.ENV_SERVICE, Erreurs.ERREUR_497, string.Empty, true, ex);
                // Alerte déterminée par les paramètres envoyés
                osferrorargs.ShowAlertWindow = _splashScreenOwner;
                _contexte.NotifierErreur(osferrorargs);
                _vm.ErreurMessage = Erreurs.ERREUR_497.GetDescription() + " " + ex.Message;
            }
        }
        #endregion

        #region Services internes
        /// <summary>
        /// Démarre le service SA serveur
        /// </summary>
        private void StartSAServeur()
        {
            if (_splashScreenOwner) _progression?.Notify("Lancement de SAServeur...");
            // A false return ends the whole chain with a retry message, and RechercherActe is
            // never reached.
            if (!SAServeurController.StartSAServeur()) throw new ApplicationException("Merci de bien vouloir réessayer après le démarrage de SAServeur.");
        }
        /// <summary>
        /// Contrôle les paramètres passés en entrée
        /// </summary>
        private void ControlerParametres()
        {
            if (_splashScreenOwner) _progression?.Notify("Contrôles...");
            // Any non-empty text returned by Check becomes the exception message as it stands, and
            // the chrono-office check is then skipped.
            var checkmessage = _vm.UserParametres.Check(true);
            if (!string.IsNullOrWhiteSpace(checkmessage)) throw new ApplicationException(checkmessage);
            if (string.IsNullOrWhiteSpace(_vm.ChronoOffice)) throw new ApplicationException("Le numéro chrono-office n'est pas fourni.");
        }
        /// <summary>
        /// Recherche l'acte micen
        /// </summary>
        private async Task RechercherActe()
        {
            if (_splashScreenOwner) _progression?.Notify("Recherche de l'acte...");
            using (var searchActeRequest = new SearchActeRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, _vm.ChronoOffice, _vm.UserParametres.Logiciel, _vm.Environnement))
            {
                await searchActeRequest.ExecuteServiceAction();
                // Cancellation is tested before Success, so a cancelled request is reported as
                // cancelled and not as an act that was not found.
                if (searchActeRequest.IsCancelled) throw new ApplicationException("La demande a été annulée.");
                if (!searchActeRequest.Success) throw new ApplicationException("L'acte Micen avec le chrono-office " + _vm.ChronoOffice + " n'a pas été retrouvé.");
                var resultService = searchActeRequest.ServiceReponse as RechercherActeResponse;
                // Exactly one act must come back: an empty list fails here, and a list of two or
                // more fails on the next line.
                if (resultService.Actes == null || !resultService.Actes.Any()) throw new ApplicationException("Le service n'a retourné aucun acte pour le chrono-office " + _vm.ChronoOffice + ".");
                if (resultService.Actes != null && resultService.Actes.Count > 1) throw new ApplicationException("Le service a retourné plusieurs actes pour le chrono-office " + _vm.ChronoOffice + ".");
                // The view model is filled only after all the checks pass, so it never receives a
                // partial result from a rejected response.
                var acte = resultService.Actes.First();
                _vm.ChronoMicen = acte.ChronoMicen;
                _vm.DateSignature = acte.DateSignature.DateTimeTryParse();
                _vm.DateDepot = acte.DateDepot.DateTimeTryParse();
                _vm.DateEtablissement = acte.DateEtablissement.DateTimeTryParse();
                _vm.Libelle = acte.Libelle;
            }
        }
        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // Dispose releases nothing, because the disposing branch is empty. The flag only makes
            // a second call return at this guard.
            if (disposed)
                return;

            if (disposing)
            {
            }

            disposed = true;
        }

        #endregion
    }
}

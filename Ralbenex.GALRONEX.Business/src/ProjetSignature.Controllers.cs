using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Business.Controler;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.LRA.ResultTasks;

namespace Ralbenex.GALRONEX.Business
{
    public partial class ProjetSignature : INotifyPropertyChanged
    {        
        /// <summary>
        /// Each request method here builds one controller per call and disposes it when Execute
        /// finishes or throws.
        /// </summary>
        public async Task GetAttestationSignatureMention(GetAttestationSignatureMentionViewModel viewModel)
        {
            using (var controller = new GetAttestationSignatureMentionController(this, viewModel))
                await controller.Execute();
        }
        
        public async Task GetEtatNote(GetEtatNoteViewModel viewModel)
        {
            using (var controller = new GetEtatNoteController(this, viewModel))
                await controller.Execute();
        }
        
        public async Task GetEtatMention(GetEtatMentionViewModel viewModel)
        {
            using (var controller = new GetEtatMentionController(this, viewModel))
                await controller.Execute();
        }
        
        public async Task GetListeNotes(GetListeNotesViewModel viewModel)
        {
            using (var controller = new GetListeNotesController(this, viewModel))
                await controller.Execute();
        }
        
        public async Task GetCopieNote(GetCopieNoteViewModel viewModel)
        {
            using (var controller = new GetCopieNoteController(this, viewModel))
                await controller.Execute();
        }
        
        public async Task SelectMembreOffice(SelectMembreOfficeViewModel selectMembreOfficeViewmodel)
        {
            using (var selectMembreOfficeController = new SelectMembreOfficeController(this, selectMembreOfficeViewmodel))
                await selectMembreOfficeController.Execute();
        }
        
        /// <summary>
        /// The public entry passes straight through to the private variant.
        /// </summary>
        public async Task GetAnnuaireOffices(GetAnnuaireOfficesViewModel annuaireViewModel)
        {
            await this.GetAnnuaireOfficesLocalise(annuaireViewModel);
            return;
        }
        
        private async Task GetAnnuaireOfficesLocalise(GetAnnuaireOfficesViewModel annuaireViewModel)
        {
            using (var controller = new GetAnnuaireOfficesController(this, annuaireViewModel))
                await controller.Execute();
        }
        
#if DOUBLON // kept copy: ProjetSignature.NotesEtAnnuaire.cs
        public async Task InitialiserSeanceADistanceAsync(InitialiserSeanceADistanceViewModel viewModel)
        {
            using (var controller = new InitialiserSeanceADistanceController(this, viewModel))
                await controller.Execute();
        }
#endif
        
        public async Task GetEtatSeanceADistanceAsync(GetEtatSeanceADistanceViewModel viewModel)
        {
            using (var controller = new GetEtatSeanceADistanceController(this, viewModel))
                await controller.Execute();
        }
        
        public async Task DemarrerSeanceADistanceAsync(DemarrerSeanceADistanceViewModel viewModel)
        {
            using (var controller = new DemarrerSeanceADistanceController(this, viewModel))
                await controller.Execute();
        }
        
        public async Task SupprimerSeanceADistanceAsync(SupprimerSeanceADistanceViewModel viewModel)
        {
            using (var controller = new SupprimerSeanceADistanceController(this, viewModel))
                await controller.Execute();
        }
        
        public async Task SuspendreSeanceADistanceAsync(SuspendreSeanceADistanceViewModel viewModel)
        {
            using (var controller = new SuspendreSeanceADistanceController(this, viewModel))
                await controller.Execute();
        }
        
        public async Task ReactiverSeanceADistanceAsync(ReactiverSeanceADistanceViewModel viewModel)
        {
            using (var controller = new ReactiverSeanceADistanceController(this, viewModel))
                await controller.Execute();
        }
        
        public async Task ChoisirSeanceADistanceAsync(ChoisirSeanceADistanceViewModel viewModel)
        {
            using (var controller = new ChoisirSeanceADistanceController(this, viewModel))
                await controller.Execute();
        }
        
        public async Task AdministrerDroitsMicenAsync(AdministrerDroitsMicenViewModel viewModel)
        {
            using (var controller = new AdministrerDroitsMicenController(this, viewModel))
                await controller.Execute();
        }
        
        public async Task GetCleRealConnecteeAsync(GetCleRealConnecteeViewModel viewmodel)
        {
            using (var controller = new GetCleRealConnecteeController(this, viewmodel))
                await controller.Execute();
        }
        
        /// <summary>
        /// Both splash screens are closed before handlers run. Handlers get a null sender and null
        /// arguments. With no subscriber, only the splash screens are closed.
        /// </summary>
        public void WaitDepotRecueilsDistants()
        {
            this.CloseSplashScreenRalbenex();
            this.CloseSplashScreenSimple();
            if (OnWaitDepotRecueilsDistants != null)
                OnWaitDepotRecueilsDistants(null, null);
        }

        /// <summary>
        /// Does nothing when no model is loaded.
        /// </summary>
        public void EnableMainWindow(bool enable)
        {
            this.OSFModel?.EnableMainWindow(enable);
        }
        
        private static readonly object _syncLock = new object();

#if DOUBLON // kept copy: ProjetSignature.cs
        /// <summary>
        /// The view model outlives the controller: the controller is disposed first, then the view
        /// model, once the purge finishes or throws.
        /// </summary>
        public async Task PurgeLocalDatabase(Common.Models.ProgressionViewModel progression, UserParametres userParametres, Environnement environnement)
        {
            using (var viewModel = new PurgeLocalDatabaseViewModel(userParametres, environnement))
            using (var controler = new PurgeLocalDatabaseController(this, viewModel, progression, true))
                await controler.Purge();
        }
#endif
        
        /// <summary>
        /// Checks the request, shows the splash screen, fetches the deed to sign when the caller
        /// gave none, then opens it. Exceptions are not rethrown: the returned task completes
        /// normally and the message goes only to the progression and the trace.
        /// </summary>
        public async Task OpenDossierMicen(
            DossierMicenKeyParametres dossierMicenKey,
            DossierMicenParametres dossierMicen,
            UserParametres userParametres,
            bool osfHorsConnexion,
            CustomDataLRACollection customDataLRA,
            Common.Models.ProgressionViewModel progression)
        {
            try
            {
                // A rejected request is reported and returns before the splash screen is started.
                OSFErreurArgs error = this.ControleDemandeOuverture(dossierMicenKey, dossierMicen, userParametres, osfHorsConnexion);
                if (error != null)
                {
                    this.NotifierErreur(error);
                    return;
                }

                this.StartSplashScreenRalbenex(progression, Extensions.OSFModelExtensionSchemaV4.GetSplashScreenTitre(this.OSFModel), "Ouverture de dossier MICEN");
                progression?.Notify("Démarrage...");
                this.CustomDataLRA = customDataLRA;

                // The deed is fetched from the server only when it is a deed to sign and the
                // caller passed no deed.
                if (dossierMicen == null && dossierMicenKey.IsActeASigner)
                {
                    TaskResultBase<GetDossierMicenASignerContractReponse> result = await this.RecupererDossierMicen(userParametres.Logiciel, dossierMicenKey, progression, true, false);
                    if (!result.Success)
                    {
                        // The error carries the office chrono number and the failure description
                        // from the server result.
                        error = OSFErreurArgs.OSFError(dossierMicenKey.ChronoOffice, String.Empty, Evenements.Aucun, Erreurs.ERR_RECUPERATION_DM_IMPOSSIBLE, result.GetErreurDescription(), true);
                        this.NotifierErreur(error);
                        // The fetch failure is reported first, then the file is closed before
                        // returning.
                        await this.FermerDossier(progression);
                        return;
                    }
                    dossierMicen = result.ReponseLRA.DossierMicenASigner;
                }

                // When a model is already loaded, nothing is opened, even if a deed was just
                // fetched.
                if (this.OSFModel == null)
                    await this.OuvrirDossierAsync(dossierMicen, userParametres, osfHorsConnexion, true, progression);
            }
            catch (Exception ex)
            {
                // The progression message starts with a fixed sentence and ends with the exception
                // text.
                progression?.Notify("L'ouverture du dossier est interrompue. " + ex.Message);
                Trace.TraceException(ex);
            }
        }
        
        /// <summary>
        /// Needs a loaded model whose deed has a key. On failure, the error is reported here and
        /// false is returned, so callers only need to test the result.
        /// </summary>
        public async Task<bool> GetParapheur(UserParametres userParametres, Common.Models.ProgressionViewModel progression, bool forceRecuperation)
        {
            Logiciel logiciel = this.OSFModel.UserParametres.Logiciel;

            TaskResultBase<GetDossierMicenASignerContractReponse> result = await this.RecupererDossierMicen(logiciel, this.OSFModel.DossierMicen.Key, progression, false, true, forceRecuperation);
            if (!result.Success)
            {
                OSFErreurArgs error = OSFErreurArgs.OSFError(this.OSFModel.DossierMicen.Key.ChronoOffice, String.Empty, Evenements.Aucun, Erreurs.ERR_RECUPERATION_DM_IMPOSSIBLE, result.GetErreurDescription(), true);
                this.NotifierErreur(error);
            }
            return result.Success;
        }
    }
}

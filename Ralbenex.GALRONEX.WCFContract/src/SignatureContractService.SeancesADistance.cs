using System;
using System.Threading.Tasks;
using System.ServiceModel;
using Ralbenex.GALRONEX.Business;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.Business.Controler;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Newtonsoft.Json;
using Ralbenex.GALRONEX.Services.DataContracts;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;

namespace Ralbenex.GALRONEX.WCFContract
{
	public partial class SignatureContractService : ISignatureContract
	{
		/// <summary>
		/// Updates the user's signing rights from the given LRA cards. Errors are returned in the
		/// response rather than thrown to the WCF caller.
		/// </summary>
		public async Task<AdministrerDroitsMicenContractReponse> AdministrerDroitsMicenAsync(AdministrerDroitsMicenContractParameter parameter)
		{
			AdministrerDroitsMicenContractReponse reponse = new AdministrerDroitsMicenContractReponse();
			if (parameter == null)
			{
				reponse.SetError("Les paramètres du service ne sont pas définis.");
				return reponse;
			}

			try
			{
				// The view model is disposable, so the response is built inside the using block
				// while its values are still available.
				using (AdministrerDroitsMicenViewModel vm = new AdministrerDroitsMicenViewModel(parameter.CartesLRA, parameter.UserParametres, parameter.Environnement))
				{
					await ProjetSignature.Instance.AdministrerDroitsMicenAsync(vm);
					// Returns the date of the last rights update that the administration step
					// recorded on the user parameters.
					reponse.SetSuccess(vm.UserParametres.DateDerniereMAJDroitsMicen);
				}
			}
			catch (Exception ex)
			{
				reponse.SetException(ex);
			}

			return reponse;
		}
		/// <summary>
		/// Reads the identity of the connected smart key. The response carries its crpcen, IdSacre,
		/// holder name and role only when the read succeeds.
		/// </summary>
		public async Task<GetCleRealConnecteeContractReponse> GetCleRealConnecteeAsync(GetCleRealConnecteeContractParameter parameter)
		{
			GetCleRealConnecteeContractReponse reponse = new GetCleRealConnecteeContractReponse();
			if (parameter == null)
			{
				reponse.SetError("Les paramètres du service ne sont pas définis.");
				return reponse;
			}

			try
			{
				using (GetCleRealConnecteeViewModel vm = new GetCleRealConnecteeViewModel(parameter.Environnement))
				{
					await ProjetSignature.Instance.GetCleRealConnecteeAsync(vm);
					// Success is nullable, so a null value counts as failure and the view model's
					// error message is returned.
					if (vm.Success.HasValue && vm.Success.Value)
						reponse.SetSuccess(vm.Crpcen, vm.IdSacre, vm.NomDetenteur, vm.Role);
					else
						reponse.SetError(vm.ErreurMessage);
				}
			}
			catch (Exception ex)
			{
				reponse.SetException(ex);
			}
			return reponse;
		}
#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Etats.cs is kept
		/// <summary>
		/// Returns the state of a deed as both an object and JSON, together with the state id and
		/// version.
		/// </summary>
		public async Task<GetEtatActeContractReponse> GetEtatActeAsync(GetEtatActeContractParameter parameter)
		{
			GetEtatActeContractReponse reponse = new GetEtatActeContractReponse();
			if (parameter == null)
			{
				reponse.SetError("Les paramètres du service ne sont pas définis.");
				return reponse;
			}

			try
			{
				using (GetEtatActeViewModel vm = new GetEtatActeViewModel())
				{
					GetEtatActeController controler = new GetEtatActeController(vm, parameter.Environnement);
					await controler.ExecuteAsync(parameter.NatureActe, parameter.IdActeDetaille, parameter.CrpcenRattachement, parameter.StripVersions, parameter.NumeroDossier);
					// Any non-empty error message from the controller takes priority, and no deed
					// state is returned alongside it.
					if (!string.IsNullOrEmpty(vm.ErrorMessage))
						reponse.SetError(vm.ErrorMessage);
					else
						reponse.SetSuccess(vm.EtatActe, vm.JsonEtatActe, vm.JsonActe, vm.EtatActeId, vm.EtatActeVersion, vm.JsonCompleter);
				}
			}
			catch (Exception ex)
			{
				reponse.SetException(ex);
			}
			return reponse;
		}
#endif



		public async Task<DemarrerSeanceADistanceContractReponse> DemarrerSeanceADistanceAsync(DemarrerSeanceADistanceContractParameter parameter)
		{
			DemarrerSeanceADistanceContractReponse reponse = new DemarrerSeanceADistanceContractReponse(parameter?.ChronoOffice, parameter?.SeanceId);
			if (parameter == null)
			{
				reponse.SetError("Les paramètres du service ne sont pas définis.");
				return reponse;
			}
			// Starting a remote session is refused while a folder is loaded in the OSF, because
			// the shared instance holds only one open folder model.
			if (ProjetSignature.Instance.OSFModel != null)
			{
				reponse.SetError("Un autre dossier est ouvert dans l'OSF. Vous devez fermer ce dossier avant de supprimer une séance de signature à distance.");
				return reponse;
			}
			try
			{
				using (DemarrerSeanceADistanceViewModel vm = new DemarrerSeanceADistanceViewModel(parameter.UserParametres, parameter.Environnement, parameter.SeanceId, parameter.ChronoOffice, parameter.CrpcenNotaireInstrumentaire))
				{
					await ProjetSignature.Instance.DemarrerSeanceADistanceAsync(vm);
					if (vm.Success)
						reponse.SetSuccess();
					else
						reponse.SetError(vm.ErreurMessage);
				}
			}
			catch (Exception ex)
			{
				reponse.SetException(ex);
			}
			return reponse;
		}

		public async Task<SupprimerSeanceADistanceContractReponse> SupprimerSeanceADistanceAsync(SupprimerSeanceADistanceContractParameter parameter)
		{
			SupprimerSeanceADistanceContractReponse reponse = new SupprimerSeanceADistanceContractReponse(parameter?.ChronoOffice, parameter?.SeanceId);
			if (parameter == null)
			{
				reponse.SetError("Les paramètres du service ne sont pas définis.");
				return reponse;
			}
			// Deleting a session is refused while a folder is loaded in the OSF, because the
			// shared instance holds only one open folder model.
			if (ProjetSignature.Instance.OSFModel != null)
			{
				reponse.SetError("Un autre dossier est ouvert dans l'OSF. Vous devez fermer ce dossier avant de supprimer une séance de signature à distance.");
				return reponse;
			}
			try
			{
				using (SupprimerSeanceADistanceViewModel vm = new SupprimerSeanceADistanceViewModel(parameter.UserParametres, parameter.Environnement, parameter.SeanceId, parameter.ChronoOffice, parameter.CrpcenNotaireInstrumentaire))
				{
					await ProjetSignature.Instance.SupprimerSeanceADistanceAsync(vm);
					if (vm.Success)
						reponse.SetSuccess();
					else
						reponse.SetError(vm.ErreurMessage);
				}
			}
			catch (Exception ex)
			{
				reponse.SetException(ex);
			}
			return reponse;
		}

		public async Task<SuspendreSeanceADistanceContractReponse> SuspendreSeanceADistanceAsync(SuspendreSeanceADistanceContractParameter parameter)
		{
			SuspendreSeanceADistanceContractReponse reponse = new SuspendreSeanceADistanceContractReponse(parameter?.ChronoOffice, parameter?.SeanceId);
			if (parameter == null)
			{
				reponse.SetError("Les paramètres du service ne sont pas définis.");
				return reponse;
			}
			// Suspending a session is refused while a folder is loaded in the OSF, because the
			// shared instance holds only one open folder model.
			if (ProjetSignature.Instance.OSFModel != null)
			{
				reponse.SetError("Un autre dossier est ouvert dans l'OSF. Vous devez fermer ce dossier avant de supprimer une séance de signature à distance.");
				return reponse;
			}
			try
			{
				using (SuspendreSeanceADistanceViewModel vm = new SuspendreSeanceADistanceViewModel(parameter.UserParametres, parameter.Environnement, parameter.SeanceId, parameter.ChronoOffice, parameter.CrpcenNotaireInstrumentaire))
				{
					await ProjetSignature.Instance.SuspendreSeanceADistanceAsync(vm);
					if (vm.Success)
						reponse.SetSuccess();
					else
						reponse.SetError(vm.ErreurMessage);
				}
			}
			catch (Exception ex)
			{
				reponse.SetException(ex);
			}
			return reponse;
		}

		public async Task<ReactiverSeanceADistanceContractReponse> ReactiverSeanceADistanceAsync(ReactiverSeanceADistanceContractParameter parameter)
		{
			ReactiverSeanceADistanceContractReponse reponse = new ReactiverSeanceADistanceContractReponse(parameter?.ChronoOffice, parameter?.SeanceId);
			if (parameter == null)
			{
				reponse.SetError("Les paramètres du service ne sont pas définis.");
				return reponse;
			}
			// Reactivating a session is refused while a folder is loaded in the OSF, because the
			// shared instance holds only one open folder model.
			if (ProjetSignature.Instance.OSFModel != null)
			{
				reponse.SetError("Un autre dossier est ouvert dans l'OSF. Vous devez fermer ce dossier avant de supprimer une séance de signature à distance.");
				return reponse;
			}
			try
			{
				using (ReactiverSeanceADistanceViewModel vm = new ReactiverSeanceADistanceViewModel(parameter.UserParametres, parameter.Environnement, parameter.SeanceId, parameter.ChronoOffice, parameter.CrpcenNotaireInstrumentaire))
				{
					await ProjetSignature.Instance.ReactiverSeanceADistanceAsync(vm);
					if (vm.Success)
						reponse.SetSuccess();
					else
						reponse.SetError(vm.ErreurMessage);
				}
			}
			catch (Exception ex)
			{
				reponse.SetException(ex);
			}
			return reponse;
		}
		


		/// <summary>
		/// Lets the user pick a remote session, then opens that session's folder for signing. Each
		/// stop returns early with its own error.
		/// </summary>
		public async Task<ChoisirSeanceEtSignerADistanceContractReponse> ChoisirSeanceEtSignerADistanceAsync(ChoisirSeanceEtSignerADistanceContractParameter parameter)
		{
			ChoisirSeanceEtSignerADistanceContractReponse reponse = new ChoisirSeanceEtSignerADistanceContractReponse();
			if (parameter == null)
			{
				reponse.SetError("Les paramètres du service ne sont pas définis.");
				return reponse;
			}
			// A session chosen here is opened as a folder, so nothing may already be open in the
			// OSF.
			if (ProjetSignature.Instance.OSFModel != null)
			{
				reponse.SetError("Un autre dossier est ouvert dans l'OSF. Vous devez fermer ce dossier avant d'exécuter cette opération.");
				return reponse;
			}
			// Declared outside the try so the selection survives disposal of the view model and
			// can be used to open the folder afterwards.
			ListeSeancesSignatureADistanceItem seanceSelectionnee = null;
			try
			{
				using (ChoisirSeanceADistanceViewModel vm = new ChoisirSeanceADistanceViewModel(parameter.UserParametres, parameter.Environnement))
				{
					await ProjetSignature.Instance.ChoisirSeanceADistanceAsync(vm);
					seanceSelectionnee = vm.SeanceSelectionnee;
				}
			}
			catch (Exception ex)
			{
				reponse.SetException(ex);
			}
			// If the selection step threw, the selected session is still null here, so the
			// response ends with the "no session selected" error set after the exception.
			if (seanceSelectionnee == null)
			{
				reponse.SetError("Aucune séance n'a été sélectionnée");
				return reponse;
			}
			string erreur;
			// Checks whether the participating notary's folder for the chosen session can be
			// opened for this software and environment. On refusal, the reason comes back through
			// the out parameter and becomes the response error.
			var okOpened = ProjetSignature.Instance.CanOpenDossierNotaireParticipant(seanceSelectionnee.SeanceId, parameter.UserParametres.Logiciel, parameter.Environnement, out erreur);
			if (!okOpened)
			{
				reponse.SetError(erreur);
				return reponse;
			}

			//Ouvre le dossier
			var ouvrirParam = OuvrirDossierContractParameter.FillDossierNotaireParticipantFrom(parameter.UserParametres, seanceSelectionnee.SeanceId, parameter.Environnement, parameter.CadreSignaturePreferences);
			// The result of opening the folder is not checked, so this method reports success once
			// the open call returns without throwing.
			await this.OuvrirDossierAsync(ouvrirParam);

			reponse.SetSuccess();
			return reponse;
		}
	}
}

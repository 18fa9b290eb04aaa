using System;
using System.ServiceModel;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business;
using Ralbenex.GALRONEX.Business.Controler;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Extensions;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.Services.LRA;
using Ralbenex.GALRONEX.Services.LRA.ResultTasks;

namespace Ralbenex.GALRONEX.WCFContract
{
#if DOUBLON // repeat left out of the build: SignatureContractService.cs carries the attribute
    [ServiceBehavior(InstanceContextMode =InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
#endif
    public partial class SignatureContractService : ISignatureContract
    {
        /// <summary>
        /// Answers the caller's ping; the LRA is pinged back only when AvecCallback is set, and
        /// only after the user parameters pass Check, so a failed check never causes an outbound
        /// call.
        /// </summary>
        public async Task<PingContractReponse> PingOSFAsync(PingContractParameter parameter)
        {
            PingContractReponse response = new PingContractReponse();

            // OSF properties are set before any validation, so even error responses carry them.
            response.SetOSFProperties();
            if (parameter.UserParametres == null)
            {
                response.SetError("Les caractéristiques du LRA ne sont pas définies. (UserParametres)");
                return response;
            }

            // Check receives AvecCallback, so the same user parameters can pass without a callback
            // and fail with one; any non-blank text is treated as the error message.
            string check= parameter.UserParametres.Check(parameter.AvecCallback);
            if (!string.IsNullOrWhiteSpace(check))
            {
                response.SetError(check);
                return response;
            }

            if (parameter.AvecCallback)
            {
                // A failed ping back is reported as an error on this response rather than thrown,
                // so the caller always receives a PingContractReponse.
                TaskResultBase<PingContractReponse> resultLAR = await ServicesLRAGetHelper.PingAsync(parameter.UserParametres.Logiciel.BaseAddressLRA);

                if (!resultLAR.Success)
                {
                    response.SetError("Le LRA ne répond pas au Ping demandé par l'OSF.");
                }
                else
                {
                    response.SetSuccess();
                    // The LRA's own properties are copied onto the response only on success, after
                    // the OSF properties set at the start.
                    response.SetLRAProperties(resultLAR.ReponseLRA);
                }
            }
            else
            {
                response.SetSuccess();
            }
            return response;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.cs is kept
        /// <summary>
        /// These wrappers run their synchronous counterparts and return an already completed task.
        /// </summary>
        public async Task<OuvrirConfigurationOSFContractReponse> OuvrirConfigurationOSFAsync(OuvrirConfigurationOSFContractParameter parameter)
        {
            return OuvrirConfigurationOSF(parameter);
        }
#endif

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.cs is kept
        public async Task<ContractReponseBase> GetCopieSimpleIntegraleAsync(OuvrirDossierContractParameter parameter)
        {
            return GetCopieSimpleIntegrale(parameter);
        }
#endif

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.cs is kept
        public async Task<ContractReponseBase> OuvrirDossierAsync(OuvrirDossierContractParameter parameter)
        {
            return OuvrirDossier(parameter);
        }
#endif

        public async Task<FermerDossierContractReponse> FermerDossierAsync(FermerDossierContractParameter parameter)
        {
            FermerDossierContractReponse response = new FermerDossierContractReponse(parameter?.ChronoOffice);
            if(parameter == null)
            {
                response.SetError("Les paramètres du service ne sont pas définis.");
                return response;
            }

            try
            {
                if (ProjetSignature.Instance.ChronoOffice == null)
                {
                    response.SetError("Il n'y a aucun dossier ouvert dans l'OSF");
                    return response;
                }
                // A blank ChronoOffice skips the match check and closes whatever case file is
                // open; a non-blank one must equal the open file's number or nothing is closed.
                if (!string.IsNullOrWhiteSpace(parameter.ChronoOffice) && ProjetSignature.Instance.ChronoOffice != parameter.ChronoOffice)
                {
                    response.SetError("Le dossier ouvert dans l'OSF est le " + ProjetSignature.Instance.ChronoOffice + ".");
                    return response;
                }

                // Closing reuses the singleton's own Progression, so progress reporting goes to
                // the open case file's tracker.
                await ProjetSignature.Instance.FermerDossier(ProjetSignature.Instance.Progression);
                response.SetSuccess();
            }
            catch(Exception ex)
            {
                // Exceptions from closing are turned into an error response so the service call
                // itself completes normally.
                response.SetException(ex); 
            }

            return response;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.cs is kept
        public async Task<ValiderActeASignerContractReponse> ValiderActeASignerAsync(OuvrirDossierContractParameter parameter)
        {
            return ValiderActeASigner(parameter);
        }
#endif

        public async Task<ValiderCopieExecutoireContractReponse> ValiderCopieExecutoireAsync(OuvrirDossierContractParameter parameter)
        {
            ValiderCopieExecutoireContractReponse response = new ValiderCopieExecutoireContractReponse(parameter?.ChronoOffice, parameter?.DossierMicenParametres.ActeDeposeArgs.ChronoMicen, parameter?.CustomDataLRA);

            if (parameter == null)
            {
                response.SetError("Les paramètres du service ne sont pas définis.");
                return response;
            }

            // Only one case file may be open at a time; validating for another file number is
            // refused until the open one is closed, while a call for the already open file, or
            // with none open, proceeds.
            if(ProjetSignature.Instance.ChronoOffice != null && ProjetSignature.Instance.ChronoOffice !=parameter.ChronoOffice)
            {
                response.SetError("Un autre dossier est ouvert dans l'OSF. Vous devez fermer ce dossier avant d'en valider un autre.");
                return response;
            }

            if (parameter.UserParametres==null)
            {
                response.SetError("Les paramètres de l'utilisateur du service ne sont pas définis. Or, ce paramètre est indispensable pour connaître le logiciel qui appelle la méthode.");
                return response;
            }

            try
            {
                // The view model carries the case parameters and the calling software's identity;
                // the using block disposes it whether validation succeeds, fails or throws.
                using (ValiderCopieExecutoireViewModel viewModel = new ValiderCopieExecutoireViewModel(parameter.DossierMicenParametres, parameter.UserParametres))
                {
                    await ProjetSignature.Instance.ValiderCopieExecutoireAsync(viewModel, null);
                    // Validation outcome comes from the view model rather than an exception, so
                    // warnings reach the caller through IsWarning together with the message and
                    // details.
                    if (viewModel.Success)
                        response.SetSuccess();
                    else
                        response.SetError(viewModel.ErreurMessage, viewModel.ErreurDetails, viewModel.IsWarning);
                }
            }
            catch (Exception ex)
            {
                response.SetException(ex);
            }

            return response;
        }

        public async Task<ValiderMentionASignerContractReponse> ValiderMentionASignerAsync(OuvrirDossierContractParameter parameter)
        {
            ValiderMentionASignerContractReponse response = new ValiderMentionASignerContractReponse(parameter?.ChronoOffice, parameter?.DossierMicenParametres.ActeDeposeArgs.ChronoMicen, parameter?.CustomDataLRA);

            if (parameter == null)
            {
                response.SetError("Les paramètres du service ne sont pas définis.");
                return response;
            }

            // Same one-open-file rule as for enforceable copies.
            if (ProjetSignature.Instance.ChronoOffice != null && ProjetSignature.Instance.ChronoOffice != parameter.ChronoOffice)
            {
                response.SetError("Un autre dossier est ouvert dans l'OSF. Vous devez fermer ce dossier avant d'en valider un autre.");
                return response;
            }

            if (parameter.UserParametres == null)
            {
                response.SetError("Les paramètres de l'utilisateur du service ne sont pas définis. Or, ce paramètre est indispensable pour connaître le logiciel qui appelle la méthode.");
                return response;
            }

            try
            {
                using (ValiderMentionASignerViewModel viewModel = new ValiderMentionASignerViewModel(parameter.DossierMicenParametres, parameter.UserParametres))
                {
                    await ProjetSignature.Instance.ValiderMentionASigner(viewModel, null);
                    if (viewModel.Success)
                    {
                        response.SetSuccess();
                    }
                    else
                    {
                        response.SetError(viewModel.ErreurMessage, viewModel.ErreurDetails, viewModel.IsWarning);
                    }
                }
            }
            catch (Exception ex)
            {
                response.SetException(ex);
            }

            return response;
        }

        public async Task<ValiderNoteASignerContractReponse> ValiderNoteASignerAsync(OuvrirDossierContractParameter parameter)
        {
            ValiderNoteASignerContractReponse response = new ValiderNoteASignerContractReponse(parameter?.ChronoOffice, parameter?.DossierMicenParametres.ActeDeposeArgs.ChronoMicen, parameter?.CustomDataLRA);

            if (parameter == null)
            {
                response.SetError("Les paramètres du service ne sont pas définis.");
                return response;
            }

            // Same one-open-file rule as for enforceable copies.
            if (ProjetSignature.Instance.ChronoOffice != null && ProjetSignature.Instance.ChronoOffice != parameter.ChronoOffice)
            {
                response.SetError("Un autre dossier est ouvert dans l'OSF. Vous devez fermer ce dossier avant d'en valider un autre.");
                return response;
            }

            if (parameter.UserParametres == null)
            {
                response.SetError("Les paramètres de l'utilisateur du service ne sont pas définis. Or, ce paramètre est indispensable pour connaître le logiciel qui appelle la méthode.");
                return response;
            }

            try
            {
                using (ValiderNoteASignerViewModel viewModel = new ValiderNoteASignerViewModel(parameter.DossierMicenParametres, parameter.UserParametres))
                {
                    await ProjetSignature.Instance.ValiderNoteASignerAsync(viewModel, null);
                    if (viewModel.Success)
                    {
                        response.SetSuccess();
                    }
                    else
                    {
                        response.SetError(viewModel.ErreurMessage, viewModel.ErreurDetails, viewModel.IsWarning);
                    }
                }
            }
            catch (Exception ex)
            {
                response.SetException(ex);
            }

            return response;
        }

        /// <summary>
        /// A null parameter is answered with an error; ChronoOffice is read with ?. so the response
        /// can be built first.
        /// </summary>
        public async Task<GetChronoMicenContractReponse> GetChronoMicenAsync(GetChronoMicenContractParameter parameter)
        {
            GetChronoMicenContractReponse response = new GetChronoMicenContractReponse(parameter?.ChronoOffice);

            if (parameter == null)
            {
                response.SetError("Les paramètres du service ne sont pas définis.");
                return response;
            }

            // Returns the registration number and signing date of the deed; both are taken from
            // the view model only when it reports success.
            using (GetChronoMicenViewModel viewModel = new GetChronoMicenViewModel(parameter.ChronoOffice, parameter.UserParametres, parameter.Environnement))
            {
                // The controller is built on the shared instance and its Progression; the trailing
                // true is passed as shown without further meaning here.
                using (GetChronoMicenController controler = new GetChronoMicenController(ProjetSignature.Instance, viewModel, ProjetSignature.Instance.Progression, true))
                {
                    await controler.GetChronoMicen();
                    if (viewModel.Success)
                    {
                        response.SetSuccess(viewModel.ChronoMicen, viewModel.DateSignature);
                    }
                    else
                    {
                        // On failure only the main error message is returned, without details or
                        // warning flag.
                        response.SetError(viewModel.ErreurMessage);
                    }
                }
            }

            return response;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Actes.cs is kept
        /// <summary>
        /// Cancels the notary's signature on the open case file; the file-number match rule is the
        /// same as for closing.
        /// </summary>
        public async Task<AnnulerSignatureNotaireContractReponse> AnnulerSignatureNotaireAsync(AnnulerSignatureNotaireContractParameter parameter)
        {
            AnnulerSignatureNotaireContractReponse response = new AnnulerSignatureNotaireContractReponse(parameter?.ChronoOffice);

            if (parameter == null)
            {
                response.SetError("Les paramètres du service ne sont pas définis.");
                return response;
            }

            if (ProjetSignature.Instance.ChronoOffice == null)
            {
                response.SetError("Il n'y a aucun dossier ouvert dans l'OSF");
                return response;
            }
            // A blank ChronoOffice skips the match and acts on whichever file is open.
            if (!string.IsNullOrWhiteSpace(parameter.ChronoOffice) && ProjetSignature.Instance.ChronoOffice != parameter.ChronoOffice)
            {
                response.SetError("Le dossier ouvert dans l'OSF est le " + ProjetSignature.Instance.ChronoOffice + ".");
                return response;
            }

            // The view model only needs the environment; the case file comes from the shared
            // ProjetSignature instance.
            using (AnnulerSignatureNotaireViewModel viewModel = new AnnulerSignatureNotaireViewModel(parameter.Environnement))
            {
                using (AnnulerSignatureNotaireController controler = new AnnulerSignatureNotaireController(ProjetSignature.Instance, viewModel,  ProjetSignature.Instance.Progression, true))
                {
                    await controler.AnnulerSignatureNotaire();
                    if (viewModel.Success)
                    {
                        response.SetSuccess();
                    }
                    else
                    {
                        response.SetError(viewModel.ErreurMessage);
                    }
                }
            }

            return response;
        }
#endif
    }
}

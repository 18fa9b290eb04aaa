using Ralbenex.GALRONEX.Business;
using Ralbenex.GALRONEX.Business.Controler;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Trace = Ralbenex.GALRONEX.Modele.Evenements.Log.Trace;

namespace Ralbenex.GALRONEX.WCFContract
{
    /// <summary>
    ///                 InstanceContextMode.Single : Une seul instance de notre Service (ISignatureContract dont son implementation est SignatureContractService)
    ///             est crée et est partagée aussi bien au niveau LRA quau niveau Signature:
    ///             A noter aussi qu'il ne faut pas démarrer plus d'une instance de LRA (application LRA) et signature (projet GALRONEX)
    ///             
    ///                  ConcurrencyMode.Single : Janvier 2018:
    ///             Ce mode empêche d'avoir plusieurs client du service au même moment, ça veut dire qu'à un instant T ça ne fonctionne jamais qu'avec une seule instance
    ///             (Suppose qu'ils ont spécifié aussi le InstanceContextMode à Single, ce qui nétant pas le cas, chaque nouveau client peu déclecnher
    ///             la création d'une nouvelle instance (de notre service) ce qui est pas notre cas dans ce projet signature).
    /// </summary>
#if DOUBLON // repeat left out of the build: SignatureContractService.cs carries the attribute
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
#endif
    public partial class SignatureContractService : ISignatureContract
    {
        /// <summary>
        /// Récupérer l'état d'un acte spécifé par les paramètres passés en entré (parameeter)
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public async Task<GetEtatActeContractReponse> GetEtatActeAsync(GetEtatActeContractParameter parameter)
        {
            // The response is built from the chrono identifiers before validation so that an error
            // reply still names the deed it concerns; with a null parameter both are null.
            GetEtatActeContractReponse response = new GetEtatActeContractReponse(parameter?.ChronoMicen, parameter?.ChronoOffice);
            if (parameter == null)
            {
                response.SetError("Les paramètres du service ne sont pas définis.");
                return response;
            }
            
            using (GetEtatActeViewModel viewModel = new GetEtatActeViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.UserParametres, parameter.Environnement))
            {
                // Unlike the note and mention queries, this path has no try/catch, so an exception
                // from the controller propagates to the WCF caller rather than being set on the
                // response.
                using (GetEtatActeController controler = new GetEtatActeController(ProjetSignature.Instance, viewModel, ProjetSignature.Instance.Progression, true))
                {
                    // on effectue la recupertation :
                    await controler.GetEtatActe();
                    // The view model carries the result: EtatMicen is read only on success,
                    // ErreurMessage only on failure.
                    if (viewModel.Success)
                        response.SetSuccess(viewModel.EtatMicen);
                    else
                        response.SetError(viewModel.ErreurMessage);
                }
            }

            return response;
        }


        /// <summary>
        /// Récupérer l'état d'une note spécifé par les paramètre passés en entré (parameeter)
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public async Task<GetEtatNoteContractReponse> GetEtatNoteAsync(GetEtatNoteContractParameter parameter)
        {
            // The identifiers are copied into the response before the null check so that even the
            // error reply carries them; without a parameter they are null and Index falls back to
            // 0.
            GetEtatNoteContractReponse response = new GetEtatNoteContractReponse(parameter?.ChronoMicen, parameter?.ChronoOffice, parameter?.Index);
            if (parameter == null)
            {
                response.SetError("Les paramètres du service ne sont pas définis.");
                return response;
            }

            // The exception is captured in the catch and applied after it, so SetException runs
            // only once the view model has been disposed.
            Exception exception = null;

            try
            {
                using (GetEtatNoteViewModel viewModel = new GetEtatNoteViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.UserParametres, parameter.Environnement, parameter.Index))
                {
                    await ProjetSignature.Instance.GetEtatNote(viewModel);
                    if (viewModel.Success)
                        response.SetSuccess(viewModel.EtatMicen);
                    else
                        response.SetError(viewModel.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            // SetException is applied after any SetSuccess or SetError made inside the try, so a
            // failure that happens after the state was set still ends up on the response.
            if (exception != null)
                response.SetException(exception);

            return response;
        }

        /// <summary>
        /// Récupérer l'état d'une mention spécifé par les paramètre passés en entré (parameeter)
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public async Task<GetEtatMentionContractReponse> GetEtatMentionAsync(GetEtatMentionContractParameter parameter)
        {
            // The identifiers are copied into the response before the null check so that even the
            // error reply carries them; without a parameter they are null and Index falls back to
            // 0.
            GetEtatMentionContractReponse response = new GetEtatMentionContractReponse(parameter?.ChronoMicen, parameter?.ChronoOffice, parameter?.Index);
            if (parameter == null)
            {
                response.SetError("Les paramètres du service ne sont pas définis.");
                return response;
            }

            Exception exception = null;

            try
            {
                using (GetEtatMentionViewModel viewModel = new GetEtatMentionViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.UserParametres, parameter.Environnement, parameter.Index))
                {
                    await ProjetSignature.Instance.GetEtatMention(viewModel);
                    if (viewModel.Success)
                        response.SetSuccess(viewModel.EtatMicen);
                    else
                        response.SetError(viewModel.ErreurMessage);
                }
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            if (exception != null)
                response.SetException(exception);

            return response;
        }


        /// <summary>
        /// Fonction a appeler en premier lieu avant d'appeller SigenrADistance, NotifierModificationActeASignerAsync et OuvrirDossierAsync
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public async Task<NotifierModificationActeASignerContractReponse> NotifierModificationActeASignerAsync(NotifierModificationActeASignerContractParameter parameter)
        {
            Trace.TraceInformation("NotifierModificationActeASignerAsync(parameter) appelé");

            // This response carries no identifiers, so the null case is only reported through the
            // trace and the error message.
            NotifierModificationActeASignerContractReponse response = new NotifierModificationActeASignerContractReponse();
            if (parameter == null)
            {
                Trace.TraceInformation("NotifierModificationActeASignerAsync(parameter) appelé avec parameter = null => Erreur retournée au LRA");
                response.SetError("Les paramètres du service ne sont pas définis.");
            }
            else
            {
                Exception exception = null;
                try
                {
                    // DossierMicenKey and its date are dereferenced inside the try, so a null key
                    // is caught and returned through SetException rather than faulting the WCF
                    // channel.
                    Trace.TraceInformation("NotifierModificationActeASignerAsync(parameter) - ChronoOffice=" + parameter.DossierMicenKey.ChronoOffice + ", Date de modification=" + parameter.DossierMicenKey.DateDerniereModificationActeASigner.datestring);

                    // The shared Progression of the single ProjetSignature instance is passed, so
                    // progress is reported on the same object used by the signature screens.
                    await ProjetSignature.Instance.NotifierModificationActeASigner(ProjetSignature.Instance.Progression, parameter.DossierMicenKey);
                    response.SetSuccess();

                    Trace.TraceInformation("NotifierModificationActeASignerAsync(parameter) - Exécuté");
                }
                catch (Exception ex)
                {
                    exception = ex;

                    Trace.TraceException(exception, "NotifierModificationActeASignerAsync(parameter) - L'exécution a déclenché une exception", Erreurs.ErreurTechnique);
                    response.SetException(exception);
                }
            }

            // Written on every path, including the null-parameter and exception paths, so each
            // call is bracketed in the trace.
            Trace.TraceInformation("NotifierModificationActeASignerAsync(parameter) - Fin");
            return response;
        }

        /// <summary>
        /// Appelée par SigneADistance explorer,
        /// Méthode synchrone, on crée une instance (ProjetSignature.Instance.OSFModel) de la class SigenrADistanceNotaireParticipant
        /// dont on use dans l'écran SignatureDistanceWindow (à l'affichage, le processus démarre "ClickDemarrerSignature")
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public async Task<SignerADistanceNotaireParticipantContractReponse> SignerADistanceNotaireParticipantAsync(SignerADistanceNotaireParticipantContractParameter parameter)
        {
            SignerADistanceNotaireParticipantContractReponse response = new SignerADistanceNotaireParticipantContractReponse();
            if (parameter == null)
            {
                response.SetError("Les paramètres du service ne sont pas définis.");
                return response;
            }

            // With a single shared service instance, only one OSF model may exist at a time; a
            // second remote session is refused until the open dossier is closed, rather than
            // replacing it.
            if (ProjetSignature.Instance.OSFModel != null)
            {
                response.SetError("Un autre dossier est ouvert dans l'OSF. Vous devez fermer ce dossier avant d'exécuter cette opération.");
                return response;
            }

            // The check on a blank SeanceId runs before CanOpenDossierNotaireParticipant, so that
            // check and FillDossierNotaireParticipantFrom always receive a non-empty session id.
            if (string.IsNullOrWhiteSpace(parameter.SeanceId))
            {
                response.SetError("Aucune séance n'a été sélectionnée");
                return response;
            }

            string checkError;
            // UserParametres is dereferenced here without a null check, unlike parameter itself,
            // so a missing UserParametres raises an exception instead of producing an error
            // response.
            if (!ProjetSignature.Instance.CanOpenDossierNotaireParticipant(parameter.SeanceId, parameter.UserParametres.Logiciel, parameter.Environnement, out checkError))
            {
                response.SetError(checkError);
                return response;
            }

            OuvrirDossierContractParameter notaireContractParameter = OuvrirDossierContractParameter.FillDossierNotaireParticipantFrom(parameter.UserParametres, parameter.SeanceId, parameter.Environnement, parameter.CadreSignaturePreferences);
            // The outcome of OuvrirDossierAsync is not inspected, so success is reported once the
            // open call returns; an exception from it propagates to the WCF caller instead of
            // being set on the response.
            await OuvrirDossierAsync(notaireContractParameter);

            response.SetSuccess();
            return response;
        }

        /// <summary>
        /// Version asynchrone de AnticiperTelechargementMinute
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public async Task<ContractReponseBase> AnticiperTelechargementMinuteAsync(AnticiperTelechargementMinuteContractParameter parameter)
        {
            // Runs the synchronous AnticiperTelechargementMinute on the calling thread and wraps
            // its result in a completed task; there is no await, so nothing here runs in the
            // background.
            return AnticiperTelechargementMinute(parameter);
        }
    }
}

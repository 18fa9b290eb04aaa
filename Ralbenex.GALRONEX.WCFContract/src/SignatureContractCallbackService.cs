using System.Threading.Tasks;
namespace Ralbenex.GALRONEX.WCFContract
{
    using System;
    using System.Linq;
    using Ralbenex.GALRONEX.Services.DataContracts.OSF;
    using Ralbenex.GALRONEX.Services.DataContracts.LRA;

    using Ralbenex.GALRONEX.Modele.Enumerations;
    using Ralbenex.GALRONEX.Common;
    using Ralbenex.GALRONEX.Modele.CommonModel;
    using Ralbenex.GALRONEX.Modele.Evenements.Log;
    using Ralbenex.GALRONEX.Modele.Evenements;
    using System.ServiceModel;
    using System.IO.Compression;


    /// <summary>
    /// A single instance serves every call and handles them one at a time. Handlers attached to
    /// these events therefore see all callbacks, and a handler that blocks holds up every later
    /// callback until it returns.
    /// </summary>
    [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Single, InstanceContextMode = InstanceContextMode.Single)]
    public class SignatureContractCallbackService : ISignatureContractCallback
    {

        #region Delegates

        public event Services.DataContracts.LRA.Delegates.OnEvenementSimpleDelegate OnEvenementSimple;
        public event Services.DataContracts.LRA.Delegates.OnErreurDelegate OnErreur;
        public event Services.DataContracts.LRA.Delegates.OnMentionOrNoteSentToMicenDelegate OnMentionOrNoteSentToMicen;
        public event Services.DataContracts.LRA.Delegates.OnAaseSentToMicenDelegate OnAaseSentToMicen;
        public event Services.DataContracts.LRA.Delegates.OnGetAnnexeDelegate OnGetAnnexe;
        public event Services.DataContracts.LRA.Delegates.OnDocumentReceivedDelegate OnDocumentReceived;
        public event Services.DataContracts.LRA.Delegates.OnValidationReceivedDelegate OnValidationReceived;
        public event Services.DataContracts.LRA.Delegates.OnGetDossierMicenASignerDelegate OnGetDossierMicenASigner;
        public event Services.DataContracts.LRA.Delegates.OnCanTerminerSeanceLectureDelegate OnCanTerminerSeanceLecture;
        public event Services.DataContracts.LRA.Delegates.OnDroitsChangedDelegate OnDroitsChanged;
        #endregion

        #region public

        #region SignatureContractCallback

        /// <summary>
        /// SignatureContractCallbackServiceHostManager opens this service; the service object itself has nothing to initialise.
        /// </summary>
        public void InitializeServiceHostManager()
        {
        }
        /// <summary>
        /// Forwards a simple event to OnEvenementSimple. A handler exception becomes an error in
        /// the reply instead of a fault on the channel.
        /// </summary>
        public async Task<PostEvenementSimpleContractReponse> PostEvenementSimpleAsync(PostEvenementSimpleContractParameter parameter)
        {
            PostEvenementSimpleContractReponse retour = new PostEvenementSimpleContractReponse();
            try
            {
                // J'ai mis un try afin de capturer les exceptions de l'application cliente : exemple une référence null qui n'était pas géré côté LRA
                // --> je transfère le message d'erreur à l'appelant
                Func<Task> action = async () =>
                {
                    if (OnEvenementSimple != null)
                    {
                        // Handlers run synchronously and fill in retour, the same object returned
                        // below. With several subscribers, an exception stops the rest from
                        // running, and retour keeps whatever the earlier ones set.
                        OnEvenementSimple(parameter, retour);
                    }
                };
                // The lambda contains no await, so it finishes before this line continues. Any
                // handler exception is rethrown here and lands in the catch below.
                await action();
            }
            catch (Exception ex)
            {
                // Only the message goes back to the caller. The full exception, with its stack, is
                // kept in the local trace only.
                retour.SetError(ex.Message);
                Trace.TraceException(ex);
            }

            // With no subscriber, the reply goes back as constructed, without any SetError call.
            return retour;
        }
        /// <summary>
        /// Forwards an error notice from the service to OnErreur, with the same capture of handler
        /// exceptions.
        /// </summary>
        public async Task<PostErreurContractReponse> PostErreurAsync(PostErreurContractParameter parameter)
        {
            PostErreurContractReponse retour = new PostErreurContractReponse();

            try
            {
                // J'ai mis un try afin de capturer les exceptions de l'application cliente : exemple une référence null qui n'était pas géré côté LRA
                // --> je transfère le message d'erreur à l'appelant
                Func<Task> action = async () =>
                {
                    if (OnErreur != null)
                    {
                        OnErreur(parameter, retour);
                    }
                };
                await action();
            }
            catch (Exception ex)
            {
                retour.SetError(ex.Message);
                Trace.TraceException(ex);
            }

            return retour;
        }

        /// <summary>
        /// Answers directly and never reaches a handler. The reply is always marked successful and
        /// carries the LRA properties.
        /// </summary>
        public async Task<PingContractReponse> PingAsync(PingContractParameter parameter)
        {
            PingContractReponse retour = new PingContractReponse();
            retour.SetSuccess();
            retour.SetLRAProperties();
            return retour;
        }
        /// <summary>
        /// Forwards a mention or note sent to Micen to OnMentionOrNoteSentToMicen.
        /// </summary>
        public async Task<PostMentionOrNoteSentToMicenContractReponse> PostMentionOrNoteSentToMicenAsync(PostMentionOrNoteSentToMicenContractParameter parameter)
        {
            PostMentionOrNoteSentToMicenContractReponse retour = new PostMentionOrNoteSentToMicenContractReponse();

            try
            {
                // J'ai mis un try afin de capturer les exceptions de l'application cliente : exemple une référence null qui n'était pas géré côté LRA
                // --> je transfère le message d'erreur à l'appelant
                Func<Task> action = async () =>
                {
                    if (OnMentionOrNoteSentToMicen != null)
                    {
                        OnMentionOrNoteSentToMicen(parameter, retour);
                    }
                };
                await action();
            }
            catch (Exception ex)
            {
                retour.SetError(ex.Message);
                Trace.TraceException(ex);
            }

            return retour;
        }
        /// <summary>
        /// Forwards an Aase sent to Micen to OnAaseSentToMicen.
        /// </summary>
        public async Task<PostAaseSentToMicenContractReponse> PostAaseSentToMicenAsync(PostAaseSentToMicenContractParameter parameter)
        {
            PostAaseSentToMicenContractReponse retour = new PostAaseSentToMicenContractReponse();

            try
            {
                // J'ai mis un try afin de capturer les exceptions de l'application cliente : exemple une référence null qui n'était pas géré côté LRA
                // --> je transfère le message d'erreur à l'appelant
                Func<Task> action = async () =>
                {
                    if (OnAaseSentToMicen != null)
                    {
                        OnAaseSentToMicen(parameter, retour);
                    }
                };
                await action();
            }
            catch (Exception ex)
            {
                retour.SetError(ex.Message);
                Trace.TraceException(ex);
            }

            return retour;
        }
        /// <summary>
        /// Asks OnGetAnnexe for the attachment named by ChronoOffice and IdentifiantAnnexe. The
        /// handler writes it into retour.
        /// </summary>
        public async Task<GetAnnexeContractReponse> GetAnnexeAsync(GetAnnexeContractParameter parameter)
        {
            // The reply is built from parameter before the try. A null parameter therefore throws
            // out of the method instead of coming back as an error reply.
            GetAnnexeContractReponse retour = new GetAnnexeContractReponse(parameter.ChronoOffice, parameter.IdentifiantAnnexe);

            try
            {
                // J'ai mis un try afin de capturer les exceptions de l'application cliente : exemple une référence null qui n'était pas géré côté LRA
                // --> je transfère le message d'erreur à l'appelant
                Func<Task> action = async () =>
                {
                    if (OnGetAnnexe != null)
                    {
                        OnGetAnnexe(parameter, retour);
                    }
                };
                await action();
            }
            catch (Exception ex)
            {
                retour.SetError(ex.Message);
                Trace.TraceException(ex);
            }

            return retour;
        }

        /// <summary>
        /// Fonction qui permet de récupérer les documents transmis via l'iterface TRE
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public async Task<PostDocumentContractReponse> PostDocumentAsync(PostDocumentContractParameter parameter)
        {
            // NatureDocument is read outside the try, so a null parameter is not turned into an
            // error reply.
            PostDocumentContractReponse retour = new PostDocumentContractReponse(parameter.NatureDocument);

            try
            {
                // J'ai mis un try afin de capturer les exceptions de l'application cliente : exemple une référence null qui n'était pas géré côté LRA
                // --> je transfère le message d'erreur à l'appelant
                Func<Task> action = async () =>
                {
                    if (OnDocumentReceived != null)
                    {
                        OnDocumentReceived(parameter, retour);
                    }
                };
                await action();
            }
            catch (Exception ex)
            {
                retour.SetError(ex.Message);
                Trace.TraceException(ex);
            }

            return retour;
        }

        /// <summary>
        /// Fonction qui permet de récupérer les documents de validation transmis via l'iterface TRE
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public async Task<PostValidationContractReponse> PostValidationAsync(PostValidationContractParameter parameter)
        {
            // Unlike the document reply, this reply takes nothing from parameter, so a null
            // parameter still reaches the handler.
            PostValidationContractReponse retour = new PostValidationContractReponse();

            try
            {
                // J'ai mis un try afin de capturer les exceptions de l'application cliente : exemple une référence null qui n'était pas géré côté LRA
                // --> je transfère le message d'erreur à l'appelant
                Func<Task> action = async () =>
                {
                    if (OnValidationReceived != null)
                    {
                        OnValidationReceived(parameter, retour);
                    }
                };
                await action();
            }
            catch (Exception ex)
            {
                retour.SetError(ex.Message);
                Trace.TraceException(ex);
            }

            return retour;
        }

        /// <summary>
        /// Fonction qui permet de transférer les changements de droits au lecteurs archivistes
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public async Task<PostDroitsChangedContractReponse> PostDroitsChangedAsync(PostDroitsChangedContractParameter parameter)
        {
            // Forwards the rights change to OnDroitsChanged, with the same capture of handler
            // exceptions.
            PostDroitsChangedContractReponse retour = new PostDroitsChangedContractReponse();

            try
            {
                // J'ai mis un try afin de capturer les exceptions de l'application cliente : exemple une référence null qui n'était pas géré côté LRA
                // --> je transfère le message d'erreur à l'appelant
                Func<Task> action = async () =>
                {
                    if (OnDroitsChanged != null)
                    {
                        OnDroitsChanged(parameter, retour);
                    }
                };
                await action();
            }
            catch (Exception ex)
            {
                retour.SetError(ex.Message);
                Trace.TraceException(ex);
            }

            return retour;
        }

        /// <summary>
        /// Asks OnGetDossierMicenASigner for the file to sign. The handler fills retour.
        /// </summary>
        public async Task<GetDossierMicenASignerContractReponse> GetDossierMicenASignerAsync(GetDossierMicenASignerContractParameter parameter)
        {
            // DossierMicenKey is read outside the try. A null key throws out of the method instead
            // of setting an error on retour.
            GetDossierMicenASignerContractReponse retour = new GetDossierMicenASignerContractReponse(parameter.DossierMicenKey.ChronoOffice);

            try
            {
                // J'ai mis un try afin de capturer les exceptions de l'application cliente : exemple une référence null qui n'était pas géré côté LRA
                // --> je transfère le message d'erreur à l'appelant
                Func<Task> action = async () =>
                {
                    if (OnGetDossierMicenASigner != null)
                    {
                        OnGetDossierMicenASigner(parameter, retour);
                    }
                };
                await action();
            }
            catch (Exception ex)
            {
                retour.SetError(ex.Message);
                Trace.TraceException(ex);
            }

            return retour;
        }
        /// <summary>
        /// Asks OnCanTerminerSeanceLecture whether the reading session may end. The handler gives
        /// its answer through retour.
        /// </summary>
        public async Task<CanTerminerSeanceLectureContractReponse> CanTerminerSeanceLectureAsync(CanTerminerSeanceLectureContractParameter parameter)
        {
            // As for the file to sign, a null DossierMicenKey throws before the try is reached.
            CanTerminerSeanceLectureContractReponse retour = new CanTerminerSeanceLectureContractReponse(parameter.DossierMicenKey.ChronoOffice);

            try
            {
                // J'ai mis un try afin de capturer les exceptions de l'application cliente : exemple une référence null qui n'était pas géré côté LRA
                // --> je transfère le message d'erreur à l'appelant
                Func<Task> action = async () =>
                {
                    if (OnCanTerminerSeanceLecture != null)
                    {
                        OnCanTerminerSeanceLecture(parameter, retour);
                    }
                };
                await action();
            }
            catch (Exception ex)
            {
                retour.SetError(ex.Message);
                Trace.TraceException(ex);
            }

            return retour;
        }


        #endregion


        #endregion

    }
}

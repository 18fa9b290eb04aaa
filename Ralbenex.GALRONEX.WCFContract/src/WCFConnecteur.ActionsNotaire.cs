/*
 * Implements three signature operations for the connector, and each one picks its transport from
 * CommunicationTechnology. On the WCFStandard path, the operation's WebInvoke attribute supplies a
 * URI template and an HTTP method. The parameter is sent to BaseAddress through WebRequestHelper,
 * and the JSON reply is deserialized into the response type. On the Microsoft path, a SOAP client
 * is created for each call and the call runs through AppelerPuisFermer. Exceptions raised inside
 * the switch are caught and stored on the response object, so callers inspect the returned
 * response instead of handling thrown errors.
 */
using System;
using System.Runtime.ExceptionServices;
using System.ServiceModel;
using System.ServiceModel.Web;

using System.Threading.Tasks;

using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.TaskResults;

using Ralbenex.GALRONEX.Modele.Enumerations;

using Ralbenex.GALRONEX.Services.DataContracts.Common;

using Ralbenex.GALRONEX.Services.DataContracts.OSF;

using Ralbenex.GALRONEX.WCFContract;

using Newtonsoft.Json;

namespace Ralbenex.GALRONEX.WCFContract
{
    public partial class WCFConnecteur : ISignatureContract
    {


        /// <summary>
        /// Sends a notice that a deed awaiting signature has changed, and returns the service's
        /// response or an empty response carrying the caught exception.
        /// </summary>
        async Task<NotifierModificationActeASignerContractReponse> ISignatureContract.NotifierModificationActeASignerAsync(NotifierModificationActeASignerContractParameter parameter)
        {

            // Created before the try so that the catch block always has an instance to record the
            // exception on.
            NotifierModificationActeASignerContractReponse _reponse = new NotifierModificationActeASignerContractReponse();

            try
            {

                // The switch has no default branch, so any other technology value returns this
                // freshly constructed response without contacting the service.
                switch (CommunicationTechnology)
                {
                    case CommunicationTechnology.WCFStandard:
                        {
                            // The operation name is passed as a string literal, so it has to be
                            // kept in step if the interface method is renamed.
                            WebInvokeAttribute _webNvoke = GetWebInvokeAttribute("NotifierModificationActeASignerAsync");

                            StringTaskResult _stringTaskResult = await WebRequestHelper.SendAsync(this.BaseAddress, _webNvoke.UriTemplate, parameter, _webNvoke.Method);

                            // Turning a failed transport result into an exception sends it to the
                            // catch block below, where its error text is recorded on the response.
                            if (!_stringTaskResult.Success)
                                throw new ApplicationException(_stringTaskResult.Erreur);

                            // On success, this replaces the pre-built response entirely with the
                            // object read from the returned body.
                            _reponse = JsonConvert.DeserializeObject<NotifierModificationActeASignerContractReponse>(_stringTaskResult.StringValue);

                            break;
                        }


                    case CommunicationTechnology.Microsoft:
                        {
                            // A new SOAP client per call, closed, or aborted if faulted, once the call ends.
                            SignatureContractClient _client = new SignatureContractClient();
                            _reponse = await AppelerPuisFermer(_client, () => _client.NotifierModificationActeASignerAsync(parameter));
                            break;
                        }
                }
            }
            catch (Exception _ex)
            {
                // The exception is not rethrown, so any failure is reported only through the
                // response that is returned.
                _reponse.SetConnecteurException(_ex);
            }

            return _reponse;
        }

        /// <summary>
        /// Requests a remote signature by a participating notary, using the same dispatch and error
        /// capture as the notification operation above.
        /// </summary>
        async Task<SignerADistanceNotaireParticipantContractReponse> ISignatureContract.SignerADistanceNotaireParticipantAsync(SignerADistanceNotaireParticipantContractParameter parameter)
        {
            SignerADistanceNotaireParticipantContractReponse _reponse = new SignerADistanceNotaireParticipantContractReponse();

            try
            {
                switch (CommunicationTechnology)
                {
                    case CommunicationTechnology.WCFStandard:
                        {
                            WebInvokeAttribute _webNvoke = GetWebInvokeAttribute("SignerADistanceNotaireParticipantAsync");

                            StringTaskResult _stringTaskResult = await WebRequestHelper.SendAsync(this.BaseAddress, _webNvoke.UriTemplate, parameter, _webNvoke.Method);

                            if (!_stringTaskResult.Success)
                                throw new ApplicationException(_stringTaskResult.Erreur);

                            _reponse = JsonConvert.DeserializeObject<SignerADistanceNotaireParticipantContractReponse>(_stringTaskResult.StringValue);
                            break;
                        }
                    case CommunicationTechnology.Microsoft:
                        {
                            SignatureContractClient _client = new SignatureContractClient();
                            // As in the other operations, the client lives only for this one call
                            // and is handed to AppelerPuisFermer together with the call to run.
                            _reponse = await AppelerPuisFermer(_client, () => _client.SignerADistanceNotaireParticipantAsync(parameter));
                            break;
                        }
                }
            }
            catch (Exception _ex)
            {
                _reponse.SetConnecteurException(_ex);
            }

            return _reponse;
        }


        /// <summary>
        /// Cancels a notary signature, using the same transport dispatch as the other two
        /// operations.
        /// </summary>
        async Task<AnnulerSignatureNotaireContractReponse> ISignatureContract.AnnulerSignatureNotaireAsync(AnnulerSignatureNotaireContractParameter parameter)
        {

            // Pre-filling ChronoOffice, ChronoMicen and CustomDataLRA from the parameter means a
            // response that fails before being reassigned still carries these identifiers back to
            // the caller.
            AnnulerSignatureNotaireContractReponse _reponse = new AnnulerSignatureNotaireContractReponse(parameter.ChronoOffice, parameter.ChronoMicen, parameter.CustomDataLRA);

            try
            {
                switch (CommunicationTechnology)
                {
                    case CommunicationTechnology.WCFStandard:
                        {
                            WebInvokeAttribute _webNvoke = GetWebInvokeAttribute("AnnulerSignatureNotaireAsync");

                            StringTaskResult _stringTaskResult = await WebRequestHelper.SendAsync(this.BaseAddress, _webNvoke.UriTemplate, parameter, _webNvoke.Method);

                            if (!_stringTaskResult.Success)
                                throw new ApplicationException(_stringTaskResult.Erreur);

                            // A successful REST call replaces the pre-filled response, so the
                            // identifiers then come only from the deserialized body.
                            _reponse = JsonConvert.DeserializeObject<AnnulerSignatureNotaireContractReponse>(_stringTaskResult.StringValue);
                            break;
                        }
                    case CommunicationTechnology.Microsoft:
                        {
                            SignatureContractClient _client = new SignatureContractClient();
                            _reponse = await AppelerPuisFermer(_client, () => _client.AnnulerSignatureNotaireAsync(parameter));
                            break;
                        }
                }
            }
            catch (Exception _ex)
            {
                // A failure here keeps the three identifiers set in the constructor, alongside the
                // recorded exception.
                _reponse.SetConnecteurException(_ex);
            }

            return _reponse;
        }

    }
}

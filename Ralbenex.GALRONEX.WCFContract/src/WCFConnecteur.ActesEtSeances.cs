/*
 * Calls five signature-contract operations on a remote service, either over REST or through a WCF
 * client, depending on the shared CommunicationTechnology setting. Each method first builds a
 * default response. For REST it looks up the WebInvokeAttribute registered under the method's
 * name, sends the parameter to BaseAddress with that URI template and verb, and deserializes the
 * JSON reply. For WCF it passes a new SignatureContractClient to AppelerPuisFermer. Any exception
 * is caught and attached to the default response with SetConnecteurException, so callers get a
 * response object rather than an exception.
 */
using System;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Ralbenex.GALRONEX.Common.TaskResults;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.GALRONEX.WCFContract
{
    public partial class WCFConnecteur : ISignatureContract
    {
        /// <summary>
        /// Returns a default ContractReponseBase when the call fails or the configured technology
        /// matches no case. As in the other methods, the exception is traced and put in the
        /// response, so a caller can tell a failure from an empty answer.
        /// </summary>
        public async Task<ContractReponseBase> GetCopieSimpleIntegraleAsync(OuvrirDossierContractParameter parameter)
        {
            ContractReponseBase reponse = new ContractReponseBase();

            // source de la réponse
            try
            {
                // Only REST and WCF are handled. Any other value leaves the switch, and the
                // default response is returned with no exception attached.
                switch (CommunicationTechnology)
                {
                    case CommunicationTechnology.REST:
                        // The operation name is a string literal, not nameof, so it does not
                        // follow a rename of this method.
                        WebInvokeAttribute webInvoke = GetWebInvokeAttribute("GetCopieSimpleIntegraleAsync");
                        // All five methods pass the same value, 120000. The StringTaskResult that
                        // comes back carries Success, Erreur and StringValue, which are checked
                        // and read below.
                        StringTaskResult stringTaskResult = await WebRequestHelper.SendAsync(BaseAddress, webInvoke.UriTemplate, parameter, webInvoke.Method, 120000);
                        // A failed send is turned into an ApplicationException with the error
                        // text, so it reaches the catch below and ends in the default response
                        // like any other failure.
                        if (!stringTaskResult.Success) throw new ApplicationException(stringTaskResult.Erreur);
                        // The deserialized object replaces the default response entirely. If the
                        // body is the JSON literal null, JsonConvert returns null, and that null
                        // is what the caller receives.
                        return JsonConvert.DeserializeObject<ContractReponseBase>(stringTaskResult.StringValue);
                    case CommunicationTechnology.WCF:
                        SignatureContractClient wcf = new SignatureContractClient();
                        // A new client is created for each call and is closed, or aborted if
                        // faulted, once the call ends.
                        return await AppelerPuisFermer(wcf, () => wcf.GetCopieSimpleIntegraleAsync(parameter));
                }
            }
            catch (Exception ex)
            {
                Trace.TraceException(ex);
                reponse.SetConnecteurException(ex);
            }

            return reponse;
        }

        public async Task<GetPreuveDepotActeContractReponse> GetPreuveDepotActeAsync(GetPreuveDepotActeContractParameter parameter)
        {
            // The default response is pre-filled with ChronoMicen and ChronoOffice, so a failure
            // response still carries both identifiers of the request. Because parameter is read
            // before the try, a null parameter throws NullReferenceException to the caller instead
            // of being stored in the response.
            GetPreuveDepotActeContractReponse reponse = new GetPreuveDepotActeContractReponse(parameter.ChronoMicen, parameter.ChronoOffice);

            // source de la réponse
            try
            {
                switch (CommunicationTechnology)
                {
                    case CommunicationTechnology.REST:
                        WebInvokeAttribute webInvoke = GetWebInvokeAttribute("GetPreuveDepotActeAsync");
                        StringTaskResult stringTaskResult = await WebRequestHelper.SendAsync(BaseAddress, webInvoke.UriTemplate, parameter, webInvoke.Method, 120000);
                        if (!stringTaskResult.Success) throw new ApplicationException(stringTaskResult.Erreur);
                        // A successful REST reply does not go through the constructor above, so
                        // here the two identifiers come only from the service's JSON.
                        return JsonConvert.DeserializeObject<GetPreuveDepotActeContractReponse>(stringTaskResult.StringValue);
                    case CommunicationTechnology.WCF:
                        SignatureContractClient wcf = new SignatureContractClient();
                        return await AppelerPuisFermer(wcf, () => wcf.GetPreuveDepotActeAsync(parameter));
                }
            }
            catch (Exception ex)
            {
                // In this method the exception is only stored in the response; no Trace call is
                // made, unlike in GetCopieSimpleIntegraleAsync.
                reponse.SetConnecteurException(ex);
            }

            return reponse;
        }

        public async Task<InitialiserSeanceADistanceContractReponse> InitialiserSeanceADistanceAsync(InitialiserSeanceADistanceContractParameter parameter)
        {
            // Only ChronoOffice is copied into the default response. As above, it is read outside
            // the try, so a null parameter throws to the caller.
            InitialiserSeanceADistanceContractReponse reponse = new InitialiserSeanceADistanceContractReponse(parameter.ChronoOffice);

            // source de la réponse
            try
            {
                switch (CommunicationTechnology)
                {
                    case CommunicationTechnology.REST:
                        WebInvokeAttribute webInvoke = GetWebInvokeAttribute("InitialiserSeanceADistanceAsync");
                        StringTaskResult stringTaskResult = await WebRequestHelper.SendAsync(BaseAddress, webInvoke.UriTemplate, parameter, webInvoke.Method, 120000);
                        if (!stringTaskResult.Success) throw new ApplicationException(stringTaskResult.Erreur);
                        return JsonConvert.DeserializeObject<InitialiserSeanceADistanceContractReponse>(stringTaskResult.StringValue);
                    case CommunicationTechnology.WCF:
                        SignatureContractClient wcf = new SignatureContractClient();
                        return await AppelerPuisFermer(wcf, () => wcf.InitialiserSeanceADistanceAsync(parameter));
                }
            }
            catch (Exception ex)
            {
                reponse.SetConnecteurException(ex);
            }

            return reponse;
        }

        public async Task<ListeSeancesSignatureADistanceContractReponse> ListeSeancesSignatureADistanceAsync(ListeSeancesSignatureADistanceContractParameter parameter)
        {
            // No parameter value is read here, so a null parameter goes on to the REST or WCF call
            // inside the try, where any exception it raises is caught.
            ListeSeancesSignatureADistanceContractReponse reponse = new ListeSeancesSignatureADistanceContractReponse();

            // source de la réponse
            try
            {
                switch (CommunicationTechnology)
                {
                    case CommunicationTechnology.REST:
                        WebInvokeAttribute webInvoke = GetWebInvokeAttribute("ListeSeancesSignatureADistanceAsync");
                        StringTaskResult stringTaskResult = await WebRequestHelper.SendAsync(BaseAddress, webInvoke.UriTemplate, parameter, webInvoke.Method, 120000);
                        if (!stringTaskResult.Success) throw new ApplicationException(stringTaskResult.Erreur);
                        return JsonConvert.DeserializeObject<ListeSeancesSignatureADistanceContractReponse>(stringTaskResult.StringValue);
                    case CommunicationTechnology.WCF:
                        SignatureContractClient wcf = new SignatureContractClient();
                        return await AppelerPuisFermer(wcf, () => wcf.ListeSeancesSignatureADistanceAsync(parameter));
                }
            }
            catch (Exception ex)
            {
                reponse.SetConnecteurException(ex);
            }

            return reponse;
        }

        public async Task<MoveActeContractReponse> MoveActeAsync(MoveActeContractParameter parameter)
        {
            // As in GetPreuveDepotActeAsync, both identifiers are copied before the try, so a null
            // parameter throws to the caller rather than being captured.
            MoveActeContractReponse reponse = new MoveActeContractReponse(parameter.ChronoMicen, parameter.ChronoOffice);

            // source de la réponse
            try
            {
                switch (CommunicationTechnology)
                {
                    case CommunicationTechnology.REST:
                        WebInvokeAttribute webInvoke = GetWebInvokeAttribute("MoveActeAsync");
                        StringTaskResult stringTaskResult = await WebRequestHelper.SendAsync(BaseAddress, webInvoke.UriTemplate, parameter, webInvoke.Method, 120000);
                        if (!stringTaskResult.Success) throw new ApplicationException(stringTaskResult.Erreur);
                        return JsonConvert.DeserializeObject<MoveActeContractReponse>(stringTaskResult.StringValue);
                    case CommunicationTechnology.WCF:
                        SignatureContractClient wcf = new SignatureContractClient();
                        // The WCF call is awaited inside the try, so a fault it raises lands in
                        // the catch and becomes part of the default response.
                        return await AppelerPuisFermer(wcf, () => wcf.MoveActeAsync(parameter));
                }
            }
            catch (Exception ex)
            {
                reponse.SetConnecteurException(ex);
            }

            // Reached after a caught failure or when the configured technology matches no case.
            return reponse;
        }
    }
}

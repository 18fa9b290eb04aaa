/*
 * Sends each signature-workflow request (opening a file, selecting an office member, validating a
 * deed, a mention or an enforceable copy) to a remote service and returns a typed response. Each
 * method follows the same path: build a default response, pick the transport from
 * CommunicationTechnology, then either POST-style send the parameter as JSON to BaseAddress (REST)
 * or call a SignatureContractClient through AppelerPuisFermer (SOAP). Exceptions raised inside the
 * try, including transport failures and JSON parse errors, are caught and stored on the default
 * response through SetConnecteurException instead of propagating.
 */
using System;
using Ralbenex.GALRONEX.Services.DataContracts;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Newtonsoft.Json;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using System.ServiceModel.Web;
using Newtonsoft.Json.Linq;
using Ralbenex.GALRONEX.Common.TaskResults;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Modele.Evenements.Log;

namespace Ralbenex.GALRONEX.WCFContract
{
    public partial class WCFConnecteur : ISignatureContract
    {
        /// <summary>
        /// Any failure here is traced and recorded in the returned ContractReponseBase, as the other
        /// methods record it in their response.
        /// </summary>
        public async Task<ContractReponseBase> OuvrirDossierAsync(OuvrirDossierContractParameter parameter)
        {
            // Returned when the call throws, and also when CommunicationTechnology is neither REST
            // nor SOAP, in which case it carries no recorded error.
            ContractReponseBase reponse = new ContractReponseBase();

            try
            {
                switch (CommunicationTechnology)
                {
                    case CommunicationTechnology.REST:
                        // The literal is the key passed to GetWebInvokeAttribute and matches this
                        // method's name; the attribute supplies the UriTemplate and HTTP method
                        // used below, so renaming the method means keeping this string in step.
                        WebInvokeAttribute webInvokeAttribute = GetWebInvokeAttribute("OuvrirDossierAsync");

                        // The last argument is 120000 here and in the three validation methods,
                        // whereas SelectMembreOfficeAsync passes -1.
                        StringTaskResult result = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate,
                            parameter, webInvokeAttribute.Method, 120000);

                        // Turning a failed result into an exception sends it to the same catch as
                        // every other failure, with Erreur as the message.
                        if (!result.Success)
                            throw new ApplicationException(result.Erreur);

                        // On success the server's JSON body becomes the response; a body that
                        // cannot be parsed throws and is recorded by the catch.
                        return JsonConvert.DeserializeObject<ContractReponseBase>(result.StringValue);

                    case CommunicationTechnology.SOAP:
                        // A new client is created for each call rather than shared, so no client
                        // state carries over between requests.
                        SignatureContractClient client = new SignatureContractClient();

                        return await AppelerPuisFermer(client, () => client.OuvrirDossierAsync(parameter));
                }
            }
            catch (Exception ex)
            {
                // Only this method traces the exception before recording it; the others record it
                // without tracing.
                Trace.TraceException(ex);
                reponse.SetConnecteurException(ex);
            }

            return reponse;
        }

        public async Task<SelectMembreOfficeContractReponse> SelectMembreOfficeAsync(SelectMembreOfficeContractParameter parameter)
        {
            SelectMembreOfficeContractReponse reponse = new SelectMembreOfficeContractReponse();

            try
            {
                switch (CommunicationTechnology)
                {
                    case CommunicationTechnology.REST:
                        WebInvokeAttribute webInvokeAttribute = GetWebInvokeAttribute("SelectMembreOfficeAsync");

                        // Passes -1 as the last argument where the other methods pass 120000.
                        StringTaskResult result = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate,
                            parameter, webInvokeAttribute.Method, -1);

                        if (!result.Success)
                            throw new ApplicationException(result.Erreur);

                        return JsonConvert.DeserializeObject<SelectMembreOfficeContractReponse>(result.StringValue);

                    case CommunicationTechnology.SOAP:
                        SignatureContractClient client = new SignatureContractClient();

                        return await AppelerPuisFermer(client, () => client.SelectMembreOfficeAsync(parameter));
                }
            }
            catch (Exception ex)
            {
                // Recorded without a trace, unlike OuvrirDossierAsync.
                reponse.SetConnecteurException(ex);
            }

            return reponse;
        }

        public async Task<ValiderActeASignerContractReponse> ValiderActeASignerAsync(OuvrirDossierContractParameter parameter)
        {
            // Built before the try so that a failure response still carries ChronoOffice and
            // CustomDataLRA; a null parameter therefore throws to the caller instead of being
            // recorded.
            ValiderActeASignerContractReponse reponse = new ValiderActeASignerContractReponse(
                parameter.ChronoOffice, parameter.CustomDataLRA);
            try
            {
                switch (CommunicationTechnology)
                {
                    case CommunicationTechnology.REST:
                        WebInvokeAttribute webInvokeAttribute = GetWebInvokeAttribute("ValiderActeASignerAsync");

                        StringTaskResult result = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate,
                            parameter, webInvokeAttribute.Method, 120000);

                        if (!result.Success)
                            throw new ApplicationException(result.Erreur);

                        // On success this deserialized object replaces the pre-built response, so
                        // its identifiers come from the server body, not from the parameter.
                        return JsonConvert.DeserializeObject<ValiderActeASignerContractReponse>(result.StringValue);
                        
                    case CommunicationTechnology.SOAP:
                        SignatureContractClient client = new SignatureContractClient();

                        return await AppelerPuisFermer(client, () => client.ValiderActeASignerAsync(parameter));
                }
            }
            catch (Exception ex)
            {
                reponse.SetConnecteurException(ex);
            }

            return reponse;
        }

        public async Task<ValiderMentionASignerContractReponse> ValiderMentionASignerAsync(OuvrirDossierContractParameter parameter)
        {
            // Reads DossierMicenParametres.ActeDeposeArgs.ChronoMicen outside the try: if either
            // object in that chain is null the NullReferenceException reaches the caller
            // unrecorded.
            ValiderMentionASignerContractReponse reponse = new ValiderMentionASignerContractReponse(
                 parameter.ChronoOffice, parameter.DossierMicenParametres.ActeDeposeArgs.ChronoMicen, parameter.CustomDataLRA);
            try
            {
                switch (CommunicationTechnology)
                {
                    case CommunicationTechnology.REST:
                        WebInvokeAttribute webInvokeAttribute = GetWebInvokeAttribute("ValiderMentionASignerAsync");

                        StringTaskResult result = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate,
                            parameter, webInvokeAttribute.Method, 120000);

                        if (!result.Success)
                            throw new ApplicationException(result.Erreur);

                        return JsonConvert.DeserializeObject<ValiderMentionASignerContractReponse>(result.StringValue);

                    case CommunicationTechnology.SOAP:
                        SignatureContractClient client = new SignatureContractClient();

                        return await AppelerPuisFermer(client, () => client.ValiderMentionASignerAsync(parameter));
                }
            }
            catch (Exception ex)
            {
                // The returned response then holds ChronoOffice, ChronoMicen and CustomDataLRA
                // from the parameter together with the recorded exception.
                reponse.SetConnecteurException(ex);
            }

            return reponse;
        }

        public async Task<ValiderCopieExecutoireContractReponse> ValiderCopieExecutoireAsync(OuvrirDossierContractParameter parameter)
        {
            // Same precondition as ValiderMentionASignerAsync: parameter, DossierMicenParametres
            // and ActeDeposeArgs must be non-null before the try is entered.
            ValiderCopieExecutoireContractReponse reponse = new ValiderCopieExecutoireContractReponse(
                 parameter.ChronoOffice, parameter.DossierMicenParametres.ActeDeposeArgs.ChronoMicen, parameter.CustomDataLRA);
            try
            {
                switch (CommunicationTechnology)
                {
                    case CommunicationTechnology.REST:
                        WebInvokeAttribute webInvokeAttribute = GetWebInvokeAttribute("ValiderCopieExecutoireAsync");

                        StringTaskResult result = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate,
                            parameter, webInvokeAttribute.Method, 120000);

                        if (!result.Success)
                            throw new ApplicationException(result.Erreur);

                        return JsonConvert.DeserializeObject<ValiderCopieExecutoireContractReponse>(result.StringValue);

                    case CommunicationTechnology.SOAP:
                        SignatureContractClient client = new SignatureContractClient();

                        // The lambda captures this call's client, so AppelerPuisFermer works on
                        // the same instance created just above.
                        return await AppelerPuisFermer(client, () => client.ValiderCopieExecutoireAsync(parameter));
                }
            }
            catch (Exception ex)
            {
                // As in the other validation methods, the caller tells failure from success by the
                // exception set here, not by a thrown error.
                reponse.SetConnecteurException(ex);
            }

            return reponse;
        }
    }
}

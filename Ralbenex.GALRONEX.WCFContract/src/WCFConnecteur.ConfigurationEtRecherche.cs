/*
 * Forwards five signature-service operations to a remote endpoint: opening an OSF configuration,
 * reading the office directory, getting a Micen chrono, getting an act's signature attestation,
 * and searching acts. The transport is chosen by CommunicationTechnology. Under Rest, each method
 * reads the URI template and verb for its own name, sends the parameter to BaseAddress through
 * WebRequestHelper and deserializes the JSON reply. Under Wcf, it opens a new
 * SignatureContractClient and calls through AppelerPuisFermer. Each method builds a response
 * before the try and returns it, holding the exception, when a step inside the try fails, so
 * callers get a response object rather than an exception.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Common.TaskResults;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Newtonsoft.Json;

namespace Ralbenex.GALRONEX.WCFContract
{
    public partial class WCFConnecteur : ISignatureContract
    {
        #region ISignatureContract Members
        public async Task<OuvrirConfigurationOSFContractReponse> OuvrirConfigurationOSFAsync(OuvrirConfigurationOSFContractParameter parameter)
        {
            // The response is built before the try so that both the catch and the code after the
            // switch have an object to return. When CommunicationTechnology is neither Rest nor
            // Wcf, no case runs and this empty response comes back with no error recorded.
            var reponse = new OuvrirConfigurationOSFContractReponse();
            try
            {
                switch(CommunicationTechnology)
                {
                    case CommunicationTechnology.Rest:
                        var uriTemplateMethode = this.GetWebInvokeAttribute("OuvrirConfigurationOSFAsync");
                        // BaseAddress, the template and the verb come from this connector, and the
                        // parameter object is what gets sent. The last argument, 120000, is the
                        // same in all five methods. The result exposes Success, Erreur and
                        // StringValue, which the following lines read.
                        var resultat = await WebRequestHelper.SendAsync(BaseAddress, uriTemplateMethode.UriTemplate, parameter, uriTemplateMethode.Method, 120000);                        
                        // A failed send is turned into an exception so that it reaches the catch
                        // below. The server's Erreur text then ends up on the returned response
                        // instead of producing a half-filled object.
                        if(!resultat.Success)
                            throw new ApplicationException(resultat.Erreur);

                        // A body that is the JSON literal null deserializes to null with
                        // Newtonsoft, so the method would return null here rather than the
                        // prepared response.
                        return JsonConvert.DeserializeObject<OuvrirConfigurationOSFContractReponse>(resultat.StringValue);

                    case CommunicationTechnology.Wcf:
                        // A new client is created per call and is closed, or aborted if faulted, once the call ends.
                        var client = new SignatureContractClient();
                        return await AppelerPuisFermer(client, () => client.OuvrirConfigurationOSFAsync(parameter));
                }
            }
            catch(Exception e)
            {
                    // SetConnecteurException stores the caught exception on the prepared response.
                    // Once the try has been entered, no exception leaves the method, whether it
                    // comes from the REST send, the deserialization or the WCF call.
                    reponse.SetConnecteurException(e);
                }
                return reponse;
        }        

        public async Task<GetAnnuaireOfficesContractReponse> GetAnnuaireOfficesAsync(GetAnnuaireOfficesContractParameter parameter)
        {
            var reponse = new GetAnnuaireOfficesContractReponse();
            try
            {
                switch(CommunicationTechnology)
                {
                    case CommunicationTechnology.Rest:
                        // Across the five REST branches, only this name string and the
                        // deserialized response type differ; the rest of the steps are identical.
                        var uriTemplateMethode = this.GetWebInvokeAttribute("GetAnnuaireOfficesAsync");
                        var resultat = await WebRequestHelper.SendAsync(BaseAddress, uriTemplateMethode.UriTemplate, parameter, uriTemplateMethode.Method, 120000);                        
                        if(!resultat.Success)
                            throw new ApplicationException(resultat.Erreur);
                        
                        return JsonConvert.DeserializeObject<GetAnnuaireOfficesContractReponse>(resultat.StringValue);
                    case CommunicationTechnology.Wcf:
                        var client = new SignatureContractClient();
                        return await AppelerPuisFermer(client, () => client.GetAnnuaireOfficesAsync(parameter));
                }
            }
            catch(Exception e)
            {
                    reponse.SetConnecteurException(e);
                }
                return reponse;
        }

        public async Task<GetChronoMicenContractReponse> GetChronoMicenAsync(GetChronoMicenContractParameter parameter)
        {
            // The request's ChronoOffice is copied into the fallback response up front, so an
            // error response still carries it. Because this runs before the try, a null parameter
            // throws here and is not turned into an error response.
            var reponse = new GetChronoMicenContractReponse(parameter.ChronoOffice);
            try
            {
                switch(CommunicationTechnology)
                {
                case CommunicationTechnology.Rest:
                        var uriTemplateMethode = this.GetWebInvokeAttribute("GetChronoMicenAsync");
                        var resultat = await WebRequestHelper.SendAsync(BaseAddress, uriTemplateMethode.UriTemplate, parameter, uriTemplateMethode.Method, 120000);                        
                        if(!resultat.Success)
                            throw new ApplicationException(resultat.Erreur);

                        return JsonConvert.DeserializeObject<GetChronoMicenContractReponse>(resultat.StringValue);

                    case CommunicationTechnology.Wcf:
                        var client = new SignatureContractClient();
                        return await AppelerPuisFermer(client, () => client.GetChronoMicenAsync(parameter));
                }
            }
            catch(Exception e)
            {
                    reponse.SetConnecteurException(e);
                }
                return reponse;
        }

        public async Task<GetAttestationSignatureActeContractReponse> GetAttestationSignatureActeAsync(GetAttestationSignatureActeContractParameter parameter)
        {
            // Both ChronoMicen and ChronoOffice are taken from the request, so an error or empty
            // response still identifies the act that was asked for. As in the other methods, a
            // null parameter fails here, outside the try.
            var reponse = new GetAttestationSignatureActeContractReponse(parameter.ChronoMicen,parameter.ChronoOffice);
            try
            {
                switch(CommunicationTechnology)
                {
                    case CommunicationTechnology.Rest:
                        var uriTemplateMethode = this.GetWebInvokeAttribute("GetAttestationSignatureActeAsync");
                        var resultat = await WebRequestHelper.SendAsync(BaseAddress, uriTemplateMethode.UriTemplate, parameter, uriTemplateMethode.Method, 120000);                        
                        if(!resultat.Success)
                            throw new ApplicationException(resultat.Erreur);
                        
                        return JsonConvert.DeserializeObject<GetAttestationSignatureActeContractReponse>(resultat.StringValue);

                    case CommunicationTechnology.Wcf:
                        var client = new SignatureContractClient();
                        return await AppelerPuisFermer(client, () => client.GetAttestationSignatureActeAsync(parameter));
                }
            }
            catch(Exception e)
            {
                    reponse.SetConnecteurException(e);
                }
                return reponse;
        }

        public async Task<SearchActeContractReponse> SearchActeAsync(SearchActeContractParameter parameter)
        {
            // The fallback response is seeded with the request's ChronoOffice, the same way
            // GetChronoMicenAsync does it.
            var reponse = new SearchActeContractReponse(parameter.ChronoOffice);
            try
            {
                switch(CommunicationTechnology)
                {
                    case CommunicationTechnology.Rest:
                        var uriTemplateMethode = this.GetWebInvokeAttribute("SearchActeAsync");
                        var resultat = await WebRequestHelper.SendAsync(BaseAddress, uriTemplateMethode.UriTemplate, parameter, uriTemplateMethode.Method, 120000);                        
                        if(!resultat.Success)
                            throw new ApplicationException(resultat.Erreur);
                        
                        return JsonConvert.DeserializeObject<SearchActeContractReponse>(resultat.StringValue);

                    case CommunicationTechnology.Wcf:
                        var client = new SignatureContractClient();
                        return await AppelerPuisFermer(client, () => client.SearchActeAsync(parameter));
                }
            }
            catch(Exception e)
            {
                    // A failed search yields a response that holds the exception, not an empty
                    // result, so callers should check for the error before reading any results.
                    reponse.SetConnecteurException(e);
                }
                return reponse;
        }
        #endregion
    }
}

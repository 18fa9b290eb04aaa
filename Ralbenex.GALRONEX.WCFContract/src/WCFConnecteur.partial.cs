/*
 * Client-side implementation of the signature contract operations, each forwarding its parameter
 * to a remote service and handing back the typed response. Every method follows one shape: it
 * builds a default response, then picks a transport from the shared CommunicationTechnology
 * setting. On the REST path it sends the parameter to BaseAddress using the route and verb taken
 * from the method's WebInvoke attribute; on the WCF path it calls a generated
 * SignatureContractClient through AppelerPuisFermer. Any exception on either path is caught and
 * recorded on the default response instead of propagating, so callers inspect the response rather
 * than catch.
 */
using Ralbenex.GALRONEX.Common.TaskResults;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Newtonsoft.Json;
using System;
using System.ServiceModel.Web;
using System.Threading.Tasks;

namespace Ralbenex.GALRONEX.WCFContract
{
    public partial class WCFConnecteur : ISignatureContract
    {
        #region Metier ISignatureContract

        /// <summary>
        /// Returns the remote service's own response on success. On failure, or for a transport
        /// value the switch does not handle, it returns the fresh default instance built below.
        /// </summary>
        public async Task<AdministrerDroitsMicenContractReponse> AdministrerDroitsMicenAsync(AdministrerDroitsMicenContractParameter parameter)
        {
            //Remplissage réponse
            AdministrerDroitsMicenContractReponse res = new AdministrerDroitsMicenContractReponse();
            try
            {
                switch (CommunicationTechnology)
                {
                    case Modele.Enumerations.CommunicationTechnology.REST:
                        // The route and HTTP verb are looked up by this literal method name, so
                        // renaming the method without changing the string breaks the REST path.
                        var attribute = this.GetWebInvokeAttribute("AdministrerDroitsMicenAsync");
                        // Every method in this file passes the same 120000 value. The response
                        // body comes back as a string in StringValue.
                        var traitementResult = await WebRequestHelper.SendAsync(BaseAddress, attribute.UriTemplate, parameter, attribute.Method, 120000);
                        // A failed send is turned into an exception so that it reaches the catch
                        // below and is stored on res like any other error.
                        if (!traitementResult.Success)
                            throw new ApplicationException(traitementResult.Erreur);

                        // The deserialized object replaces res entirely. A body that Json.NET
                        // cannot parse throws and is handled by the same catch.
                        return JsonConvert.DeserializeObject<AdministrerDroitsMicenContractReponse>(traitementResult.StringValue);

                    
                    case Modele.Enumerations.CommunicationTechnology.WCF:
                        SignatureContractClient client = new SignatureContractClient();
                        // A new client is created for each call and handed, together with the
                        // operation, to AppelerPuisFermer. Its awaited result is returned
                        // directly, and any exception it lets out is caught below.
                        return await AppelerPuisFermer(client, () => client.AdministrerDroitsMicenAsync(parameter));
                    
                    // Any other transport value leaves res untouched with no error set, so the
                    // caller receives an empty default response.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Storing the exception on res means the method does not throw for transport,
                // parsing or service failures; the next line returns it.
                res.SetConnecteurException(ex);
            }
            return res;
        }
        #endregion

        #region Metier ISignatureContract

        /// <summary>
        /// Same dispatch as AdministrerDroitsMicenAsync. The default response here is built with no
        /// values from the parameter.
        /// </summary>
        public async Task<GetCleRealConnecteeContractReponse> GetCleRealConnecteeAsync(GetCleRealConnecteeContractParameter parameter)
        {
            //Remplissage réponse
            GetCleRealConnecteeContractReponse res = new GetCleRealConnecteeContractReponse();
            try
            {
                switch (CommunicationTechnology)
                {
                    case Modele.Enumerations.CommunicationTechnology.REST:
                        // The lookup key must stay equal to this method's name for the REST route
                        // to be found.
                        var attribute = this.GetWebInvokeAttribute("GetCleRealConnecteeAsync");
                        var traitementResult = await WebRequestHelper.SendAsync(BaseAddress, attribute.UriTemplate, parameter, attribute.Method, 120000);
                        if (!traitementResult.Success)
                            throw new ApplicationException(traitementResult.Erreur);

                        return JsonConvert.DeserializeObject<GetCleRealConnecteeContractReponse>(traitementResult.StringValue);

                    
                    case Modele.Enumerations.CommunicationTechnology.WCF:
                        SignatureContractClient client = new SignatureContractClient();
                        return await AppelerPuisFermer(client, () => client.GetCleRealConnecteeAsync(parameter));
                    
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                res.SetConnecteurException(ex);
            }
            // Reached only after a caught exception or an unhandled transport value.
            return res;
        }
        #endregion

        #region Metier ISignatureContract

        /// <summary>
        /// The default response is seeded with the parameter's ChronoMicen and ChronoOffice, so an
        /// error response still carries them. Because this happens before the try, a null parameter
        /// throws a NullReferenceException to the caller instead of being recorded.
        /// </summary>
        public async Task<GetEtatActeContractReponse> GetEtatActeAsync(GetEtatActeContractParameter parameter)
        {
            //Remplissage réponse
            GetEtatActeContractReponse res = new GetEtatActeContractReponse(parameter.ChronoMicen, parameter.ChronoOffice);
            try
            {
                switch (CommunicationTechnology)
                {
                    case Modele.Enumerations.CommunicationTechnology.REST:
                        var attribute = this.GetWebInvokeAttribute("GetEtatActeAsync");
                        var traitementResult = await WebRequestHelper.SendAsync(BaseAddress, attribute.UriTemplate, parameter, attribute.Method, 120000);
                        if (!traitementResult.Success)
                            throw new ApplicationException(traitementResult.Erreur);

                        // On success, the identifiers come only from the service's JSON, not from
                        // the seeded values.
                        return JsonConvert.DeserializeObject<GetEtatActeContractReponse>(traitementResult.StringValue);

                    
                    case Modele.Enumerations.CommunicationTechnology.WCF:
                        SignatureContractClient client = new SignatureContractClient();
                        return await AppelerPuisFermer(client, () => client.GetEtatActeAsync(parameter));
                    
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error lands on the response that already holds the two identifiers. For
                // example, a timeout for a given ChronoMicen is reported on a response carrying
                // that same ChronoMicen.
                res.SetConnecteurException(ex);
            }
            return res;
        }
        #endregion

        #region Metier ISignatureContract

        /// <summary>
        /// Like GetEtatActeAsync, but the default response also receives parameter.Index. All three
        /// reads happen outside the try, with the same null-parameter behaviour.
        /// </summary>
        public async Task<GetEtatNoteContractReponse> GetEtatNoteAsync(GetEtatNoteContractParameter parameter)
        {
            //Remplissage réponse
            GetEtatNoteContractReponse res = new GetEtatNoteContractReponse(parameter.ChronoMicen, parameter.ChronoOffice, parameter.Index);
            try
            {
                switch (CommunicationTechnology)
                {
                    case Modele.Enumerations.CommunicationTechnology.REST:
                        var attribute = this.GetWebInvokeAttribute("GetEtatNoteAsync");
                        var traitementResult = await WebRequestHelper.SendAsync(BaseAddress, attribute.UriTemplate, parameter, attribute.Method, 120000);
                        if (!traitementResult.Success)
                            throw new ApplicationException(traitementResult.Erreur);

                        return JsonConvert.DeserializeObject<GetEtatNoteContractReponse>(traitementResult.StringValue);

                    
                    case Modele.Enumerations.CommunicationTechnology.WCF:
                        SignatureContractClient client = new SignatureContractClient();
                        return await AppelerPuisFermer(client, () => client.GetEtatNoteAsync(parameter));
                    
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The recorded error sits alongside ChronoMicen, ChronoOffice and Index copied
                // from the request.
                res.SetConnecteurException(ex);
            }
            return res;
        }
        #endregion

        #region Metier ISignatureContract

        /// <summary>
        /// Mirrors GetEtatNoteAsync: ChronoMicen, ChronoOffice and Index are copied into the
        /// default response before the try.
        /// </summary>
        public async Task<GetEtatMentionContractReponse> GetEtatMentionAsync(GetEtatMentionContractParameter parameter)
        {
            //Remplissage réponse
            GetEtatMentionContractReponse res = new GetEtatMentionContractReponse(parameter.ChronoMicen, parameter.ChronoOffice, parameter.Index);
            try
            {
                switch (CommunicationTechnology)
                {
                    case Modele.Enumerations.CommunicationTechnology.REST:
                        var attribute = this.GetWebInvokeAttribute("GetEtatMentionAsync");
                        var traitementResult = await WebRequestHelper.SendAsync(BaseAddress, attribute.UriTemplate, parameter, attribute.Method, 120000);
                        if (!traitementResult.Success)
                            throw new ApplicationException(traitementResult.Erreur);

                        return JsonConvert.DeserializeObject<GetEtatMentionContractReponse>(traitementResult.StringValue);

                    
                    case Modele.Enumerations.CommunicationTechnology.WCF:
                        SignatureContractClient client = new SignatureContractClient();
                        // The WCF path returns the client's response as is, so the seeded values
                        // above appear only on failure or default paths.
                        return await AppelerPuisFermer(client, () => client.GetEtatMentionAsync(parameter));
                    
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                res.SetConnecteurException(ex);
            }
            return res;
        }
        #endregion

        #region Metier ISignatureContract

        /// <summary>
        /// Uses the plain ContractReponseBase both for the default and for the deserialized result,
        /// with nothing copied from the parameter.
        /// </summary>
        public async Task<ContractReponseBase> AnticiperTelechargementMinuteAsync(AnticiperTelechargementMinuteContractParameter parameter)
        {
            //Remplissage réponse
            ContractReponseBase res = new ContractReponseBase();
            try
            {
                switch (CommunicationTechnology)
                {
                    case Modele.Enumerations.CommunicationTechnology.REST:
                        var attribute = this.GetWebInvokeAttribute("AnticiperTelechargementMinuteAsync");
                        var traitementResult = await WebRequestHelper.SendAsync(BaseAddress, attribute.UriTemplate, parameter, attribute.Method, 120000);
                        if (!traitementResult.Success)
                            throw new ApplicationException(traitementResult.Erreur);

                        // Json.NET ignores members it cannot map by default, so any extra fields
                        // in the service's JSON are dropped when reading into the base type.
                        return JsonConvert.DeserializeObject<ContractReponseBase>(traitementResult.StringValue);

                    
                    case Modele.Enumerations.CommunicationTechnology.WCF:
                        SignatureContractClient client = new SignatureContractClient();
                        return await AppelerPuisFermer(client, () => client.AnticiperTelechargementMinuteAsync(parameter));
                    
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // As in the other methods, the exception is recorded rather than rethrown, keeping
                // the uniform no-throw behaviour across the contract.
                res.SetConnecteurException(ex);
            }
            // Returned for caught errors and for unhandled transport values alike.
            return res;
        }
        #endregion

    }
}

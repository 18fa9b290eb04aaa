using System;
using System.ServiceModel.Web;
using System.Threading.Tasks;

using Ralbenex.GALRONEX.Common.TaskResults;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.GALRONEX.WCFContract
{
    public partial class WCFConnecteur : ISignatureContract
    {
        #region ISignatureContrat Implémentation

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.partial.cs is kept
        /// <summary>
        /// Unlike the session methods below, a failure here is only traced, never recorded on the
        /// response: callers get the default ContractReponseBase and cannot tell a failed call from
        /// a successful one by the connector error.
        /// </summary>
        public async Task<ContractReponseBase> AnticiperTelechargementMinuteAsync(AnticiperTelechargementMinuteContractParameter parameter)
        {
            ContractReponseBase result = new ContractReponseBase();

            try
            {
                // A CommunicationTechnology value other than WCF or WebRequest matches no case, so
                // the default response is returned with no error recorded.
                switch (this.CommunicationTechnology)
                {
                    case CommunicationTechnology.WCF:
                        SignatureContractClient client = new SignatureContractClient();
                        result = await AppelerPuisFermer(client, () => client.AnticiperTelechargementMinuteAsync(parameter));
                        break;

                    case CommunicationTechnology.WebRequest:
                        // The operation name must match the service contract method carrying the
                        // WebInvoke attribute, since its UriTemplate and HTTP method drive the
                        // request; renaming one without the other breaks the lookup.
                        WebInvokeAttribute at = this.GetWebInvokeAttribute("AnticiperTelechargementMinuteAsync");
                        // The timeout is 120000 milliseconds, two minutes, fixed here and
                        // independent of the configured WCF service timeout.
                        StringTaskResult taskResult = await WebRequestHelper.SendAsync(this.BaseAddress, at.UriTemplate, parameter, at.Method, 120000);
                        // A non-success result is turned into an exception so it goes through the
                        // same catch path as a transport failure.
                        if (!taskResult.Success)
                            throw new ApplicationException(taskResult.Erreur);
                        // A successful web call replaces the prebuilt response entirely, so any
                        // ChronoOffice or SeanceId on the result comes from the deserialized
                        // payload; a literal "null" body yields a null result.
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<ContractReponseBase>(taskResult.StringValue);
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.TraceException(ex);
            }

            return result;
        }
#endif

        public async Task<DemarrerSeanceADistanceContractReponse> DemarrerSeanceADistanceAsync(DemarrerSeanceADistanceContractParameter parameter)
        {
            // The response is built up front from the request's ChronoOffice and SeanceId so that,
            // if the call throws, the caller still gets a response tied to the right office and
            // session carrying the connector exception.
            DemarrerSeanceADistanceContractReponse result = new DemarrerSeanceADistanceContractReponse(parameter.ChronoOffice, parameter.SeanceId);
            
            try
            {
                switch (this.CommunicationTechnology)
                {
                    case CommunicationTechnology.WCF:
                        SignatureContractClient client = new SignatureContractClient();
                        // The awaited service response replaces the prebuilt one; if the await
                        // throws, the prebuilt response keeps its identifiers and receives the
                        // exception.
                        result = await AppelerPuisFermer(client, () => client.DemarrerSeanceADistanceAsync(parameter));
                        break;

                    case CommunicationTechnology.WebRequest:
                        WebInvokeAttribute at = this.GetWebInvokeAttribute("DemarrerSeanceADistanceAsync");
                        StringTaskResult taskResult = await WebRequestHelper.SendAsync(this.BaseAddress, at.UriTemplate, parameter, at.Method, 120000);
                        if (!taskResult.Success)
                            throw new ApplicationException(taskResult.Erreur);
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<DemarrerSeanceADistanceContractReponse>(taskResult.StringValue);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a transport error, a non-success web result or a JSON
                // error, is recorded on the response instead of being rethrown, so this method
                // returns a response rather than throwing for failures inside the try block.
                result.SetConnecteurException(ex);
            }

            return result;
        }

        public async Task<SupprimerSeanceADistanceContractReponse> SupprimerSeanceADistanceAsync(SupprimerSeanceADistanceContractParameter parameter)
        {
            SupprimerSeanceADistanceContractReponse result = new SupprimerSeanceADistanceContractReponse(parameter.ChronoOffice, parameter.SeanceId);
            
            try
            {
                switch (this.CommunicationTechnology)
                {
                    case CommunicationTechnology.WCF:
                        SignatureContractClient client = new SignatureContractClient();
                        result = await AppelerPuisFermer(client, () => client.SupprimerSeanceADistanceAsync(parameter));
                        break;

                    case CommunicationTechnology.WebRequest:
                        WebInvokeAttribute at = this.GetWebInvokeAttribute("SupprimerSeanceADistanceAsync");
                        StringTaskResult taskResult = await WebRequestHelper.SendAsync(this.BaseAddress, at.UriTemplate, parameter, at.Method, 120000);
                        if (!taskResult.Success)
                            throw new ApplicationException(taskResult.Erreur);
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<SupprimerSeanceADistanceContractReponse>(taskResult.StringValue);
                        break;
                }
            }
            catch (Exception ex)
            {
                result.SetConnecteurException(ex);
            }

            return result;
        }

        public async Task<SuspendreSeanceADistanceContractReponse> SuspendreSeanceADistanceAsync(SuspendreSeanceADistanceContractParameter parameter)
        {
            SuspendreSeanceADistanceContractReponse result = new SuspendreSeanceADistanceContractReponse(parameter.ChronoOffice, parameter.SeanceId);
            
            try
            {
                switch (this.CommunicationTechnology)
                {
                    case CommunicationTechnology.WCF:
                        SignatureContractClient client = new SignatureContractClient();
                        result = await AppelerPuisFermer(client, () => client.SuspendreSeanceADistanceAsync(parameter));
                        break;

                    case CommunicationTechnology.WebRequest:
                        WebInvokeAttribute at = this.GetWebInvokeAttribute("SuspendreSeanceADistanceAsync");
                        StringTaskResult taskResult = await WebRequestHelper.SendAsync(this.BaseAddress, at.UriTemplate, parameter, at.Method, 120000);
                        if (!taskResult.Success)
                            throw new ApplicationException(taskResult.Erreur);
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<SuspendreSeanceADistanceContractReponse>(taskResult.StringValue);
                        break;
                }
            }
            catch (Exception ex)
            {
                result.SetConnecteurException(ex);
            }

            return result;
        }

        public async Task<ReactiverSeanceADistanceContractReponse> ReactiverSeanceADistanceAsync(ReactiverSeanceADistanceContractParameter parameter)
        {
            ReactiverSeanceADistanceContractReponse result = new ReactiverSeanceADistanceContractReponse(parameter.ChronoOffice, parameter.SeanceId);
            
            try
            {
                switch (this.CommunicationTechnology)
                {
                    case CommunicationTechnology.WCF:
                        SignatureContractClient client = new SignatureContractClient();
                        result = await AppelerPuisFermer(client, () => client.ReactiverSeanceADistanceAsync(parameter));
                        break;

                    case CommunicationTechnology.WebRequest:
                        WebInvokeAttribute at = this.GetWebInvokeAttribute("ReactiverSeanceADistanceAsync");
                        StringTaskResult taskResult = await WebRequestHelper.SendAsync(this.BaseAddress, at.UriTemplate, parameter, at.Method, 120000);
                        if (!taskResult.Success)
                            throw new ApplicationException(taskResult.Erreur);
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<ReactiverSeanceADistanceContractReponse>(taskResult.StringValue);
                        break;
                }
            }
            catch (Exception ex)
            {
                result.SetConnecteurException(ex);
            }

            return result;
        }

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.Synchrone.cs is kept
        public async Task<NotifierModificationActeASignerContractReponse> NotifierModificationActeASignerAsync(NotifierModificationActeASignerContractParameter parameter)
        {
            NotifierModificationActeASignerContractReponse result = new NotifierModificationActeASignerContractReponse(parameter.ChronoOffice, parameter.SeanceId);
            
            try
            {
                switch (this.CommunicationTechnology)
                {
                    case CommunicationTechnology.WCF:
                        // The setting is read as seconds and converted to milliseconds, so a value
                        // of 30 gives a 30000 ms timeout; a non-numeric setting throws a
                        // FormatException, which the catch records on the response.
                        int serviceTimeout = int.Parse(Settings.Default.AAE4WCFServiceTimeout) * 1000;
                        // This operation alone uses the configured net.tcp endpoint and timeout;
                        // the other operations use the parameterless client.
                        using (SignatureContractClient client = new SignatureContractClient(Settings.Default.AAE4WCFServiceNetTcpLink, TimeSpan.FromMilliseconds(serviceTimeout))) {
                            result = await client.NotifierModificationActeASignerAsync(parameter);
                        }
                        break;

                    case CommunicationTechnology.WebRequest:
                        WebInvokeAttribute at = this.GetWebInvokeAttribute("NotifierModificationActeASignerAsync");
                        StringTaskResult taskResult = await WebRequestHelper.SendAsync(this.BaseAddress, at.UriTemplate, parameter, at.Method, 120000);
                        if (!taskResult.Success)
                            throw new ApplicationException(taskResult.Erreur);
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<NotifierModificationActeASignerContractReponse>(taskResult.StringValue);
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure during the settings lookup or the net.tcp call lands here too, so the
                // returned response still carries the request's ChronoOffice and SeanceId.
                result.SetConnecteurException(ex);
            }

            return result;
        }
#endif
        #endregion
    }
}

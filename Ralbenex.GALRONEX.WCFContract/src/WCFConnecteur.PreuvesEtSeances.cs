using Ralbenex.GALRONEX.Common.TaskResults;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;

namespace Ralbenex.GALRONEX.WCFContract
{
	public partial class WCFConnecteur : ISignatureContract
	{
		public async Task<GetAttestationSignatureMentionContractReponse> GetAttestationSignatureMentionAsync(GetAttestationSignatureMentionContractParameter parameter)
		{
			// The response is built from the request's identifiers before the call so that a
			// failed call still returns something the caller can match to its request; it is the
			// value returned whenever the call throws or the technology matches neither case.
			var result = new GetAttestationSignatureMentionContractReponse(parameter.ChronoMicen, parameter.Index, parameter.ChronoOffice);
			try
			{
				// Only REST_json and SOAP are handled; any other value skips the switch and
				// returns the pre-built response with no error recorded.
				switch (this.CommunicationTechnology)
				{
					case CommunicationTechnology.REST_json:
						var webInvokeAttribute = this.GetWebInvokeAttribute("GetAttestationSignatureMentionAsync");
						// The timeout is 2 * 60 * 1000 = 120000 ms, two minutes. The URI template
						// and HTTP method are read from the WebInvoke attribute on the named
						// method, so the name string must match the contract member exactly.
						var stringResult = await WebRequestHelper.SendAsync(this.BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method, 2 * 60 * 1000);
						// A transport failure becomes an exception here so that it reaches the
						// single catch below and is recorded in the response instead of being
						// thrown to the caller.
						if (!stringResult.Success)
							throw new ApplicationException(stringResult.Erreur);
						// Deserialization replaces the pre-built response entirely, so the request
						// identifiers are whatever the server sends back; a malformed body throws
						// and is caught below.
						return JsonConvert.DeserializeObject<GetAttestationSignatureMentionContractReponse>(stringResult.StringValue);
					case CommunicationTechnology.SOAP:
						// The client is created per call with its default configuration and is
						// closed, or aborted if faulted, once the call completes.
						var client = new SignatureContractClient();
						return await AppelerPuisFermer(client, () => client.GetAttestationSignatureMentionAsync(parameter));
				}
			}
			catch (Exception ex)
			{
				// Every exception, whether transport, HTTP, SOAP fault or JSON, is stored on the
				// response; the method never lets one escape.
				result.SetConnecteurException(ex);
			}
			return result;
		}
		public async Task<GetPreuveDepotNoteContractReponse> GetPreuveDepotNoteAsync(GetPreuveDepotNoteContractParameter parameter)
		{
			var result = new GetPreuveDepotNoteContractReponse(parameter.ChronoMicen, parameter.ChronoOffice, parameter.Index);
			try
			{
				switch (this.CommunicationTechnology)
				{
					case CommunicationTechnology.REST_json:
						var webInvokeAttribute = this.GetWebInvokeAttribute("GetPreuveDepotNoteAsync");
						var stringResult = await WebRequestHelper.SendAsync(this.BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method, 2 * 60 * 1000);
						if (!stringResult.Success)
							throw new ApplicationException(stringResult.Erreur);
						return JsonConvert.DeserializeObject<GetPreuveDepotNoteContractReponse>(stringResult.StringValue);
					case CommunicationTechnology.SOAP:
						var client = new SignatureContractClient();
						return await AppelerPuisFermer(client, () => client.GetPreuveDepotNoteAsync(parameter));
				}
			}
			catch (Exception ex)
			{
				result.SetConnecteurException(ex);
			}
			return result;
		}
		public async Task<GetPreuveDepotMentionContractReponse> GetPreuveDepotMentionAsync(GetPreuveDepotMentionContractParameter parameter)
		{
			var result = new GetPreuveDepotMentionContractReponse(parameter.ChronoMicen, parameter.ChronoOffice, parameter.Index);
			try
			{
				switch (this.CommunicationTechnology)
				{
					case CommunicationTechnology.REST_json:
						var webInvokeAttribute = this.GetWebInvokeAttribute("GetPreuveDepotMentionAsync");
						var stringResult = await WebRequestHelper.SendAsync(this.BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method, 2 * 60 * 1000);
						if (!stringResult.Success)
							throw new ApplicationException(stringResult.Erreur);
						return JsonConvert.DeserializeObject<GetPreuveDepotMentionContractReponse>(stringResult.StringValue);
					case CommunicationTechnology.SOAP:
						var client = new SignatureContractClient();
						return await AppelerPuisFermer(client, () => client.GetPreuveDepotMentionAsync(parameter));
				}
			}
			catch (Exception ex)
			{
				result.SetConnecteurException(ex);
			}
			return result;
		}
		public async Task<GetEtatSeanceADistanceContractReponse> GetEtatSeanceADistanceAsync(GetEtatSeanceADistanceContractParameter parameter)
		{
			var result = new GetEtatSeanceADistanceContractReponse(parameter.ChronoOffice, parameter.SeanceId);
			try
			{
				switch (this.CommunicationTechnology)
				{
					case CommunicationTechnology.REST_json:
						var webInvokeAttribute = this.GetWebInvokeAttribute("GetEtatSeanceADistanceAsync");
						var stringResult = await WebRequestHelper.SendAsync(this.BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method, 2 * 60 * 1000);
						if (!stringResult.Success)
							throw new ApplicationException(stringResult.Erreur);
						return JsonConvert.DeserializeObject<GetEtatSeanceADistanceContractReponse>(stringResult.StringValue);
					case CommunicationTechnology.SOAP:
						var client = new SignatureContractClient();
						return await AppelerPuisFermer(client, () => client.GetEtatSeanceADistanceAsync(parameter));
				}
			}
			catch(Exception ex)
			{
				result.SetConnecteurException(ex);
			}
			return result;
		}
		public async Task<ChoisirSeanceEtSignerADistanceContractReponse> ChoisirSeanceEtSignerADistanceAsync(ChoisirSeanceEtSignerADistanceContractParameter parameter)
		{
			// Unlike the other operations, this response carries no request identifiers, so an
			// error result cannot be matched back to its request through its fields.
			var result = new ChoisirSeanceEtSignerADistanceContractReponse();
			try
			{
				switch (this.CommunicationTechnology)
				{
					case CommunicationTechnology.REST_json:
						// The name string must match the contract member carrying the WebInvoke
						// attribute.
						var webInvokeAttribute = this.GetWebInvokeAttribute("ChoisirSeanceEtSignerADistanceAsync");
						var stringResult = await WebRequestHelper.SendAsync(this.BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method, 2 * 60 * 1000);
						if (!stringResult.Success)
							throw new ApplicationException(stringResult.Erreur);
						return JsonConvert.DeserializeObject<ChoisirSeanceEtSignerADistanceContractReponse>(stringResult.StringValue);
					case CommunicationTechnology.SOAP:
						var client = new SignatureContractClient();
						return await AppelerPuisFermer(client, () => client.ChoisirSeanceEtSignerADistanceAsync(parameter));
				}
			}
			catch (Exception ex)
			{
				result.SetConnecteurException(ex);
			}
			return result;
		}
#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.partial.cs is kept
		public async Task<AdministrerDroitsMicenContractReponse> AdministrerDroitsMicenAsync(AdministrerDroitsMicenContractParameter parameter)
		{
			// Only ChronoMicen is copied, so an error result is identified by that value alone.
			var result = new AdministrerDroitsMicenContractReponse(parameter.ChronoMicen);
			try
			{
				switch (this.CommunicationTechnology)
				{
					case CommunicationTechnology.REST_json:
						var webInvokeAttribute = this.GetWebInvokeAttribute("AdministrerDroitsMicenAsync");
						var stringResult = await WebRequestHelper.SendAsync(this.BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method, 2 * 60 * 1000);
						if (!stringResult.Success)
							throw new ApplicationException(stringResult.Erreur);
						return JsonConvert.DeserializeObject<AdministrerDroitsMicenContractReponse>(stringResult.StringValue);
					case CommunicationTechnology.SOAP:
						var client = new SignatureContractClient();
						var wcfResult = await client.AdministrerDroitsMicenAsync(parameter);
						return wcfResult;
				}
			}
			catch (Exception ex)
			{
				result.SetConnecteurException(ex);
			}
			return result;
		}
#endif
	}
}

using System;
using Newtonsoft.Json;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.TaskResults;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.WCFContract
{
	public partial class WCFConnecteur : ISignatureContract
	{
#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.PreuvesEtSeances.cs is kept
		/// <summary>
		/// Every operation in this class follows the same pattern: build an empty response first,
		/// send the call over the configured channel, and return the response. Failures are written
		/// into the response and never thrown, so callers must check the response for an error
		/// rather than rely on exceptions.
		/// </summary>
		public async Task<Services.DataContracts.OSF.GetPreuveDepotNoteContractReponse> GetPreuveDepotNoteAsync(Services.DataContracts.OSF.GetPreuveDepotNoteContractParameter parameter)
		{
			// The response is created before the try block so the catch has an object to record
			// the error on. If the call or deserialization fails, the caller gets this empty
			// instance carrying the error.
			var reponse = new Services.DataContracts.OSF.GetPreuveDepotNoteContractReponse();
			try
			{
				// Only WEB and WCF are handled. Any other value skips both branches, and the empty
				// response from above is returned with no error recorded.
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must match this method's name exactly, suffix included. Renaming
						// the method without updating the string breaks the attribute lookup.
						var webInvokeAttribute = GetWebInvokeAttribute("GetPreuveDepotNoteAsync");
						// The parameter, base address, URI template and HTTP method all come from
						// the attribute, so the HTTP contract is configured there and not in this
						// method.
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						// A failed HTTP call is turned into an exception so the catch records it
						// the same way as any other failure. Only the error text is kept.
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or literal "null" body makes Json.NET return null, and the
						// method then returns null with no error set. Malformed JSON throws before
						// the assignment, so the prior empty response still carries the error.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.GetPreuveDepotNoteContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						// A new client is built for each call from its default endpoint
						// configuration.
						var serviceClient = new SignatureContractClient();
						// The service's own response object replaces the local one. Errors the
						// service reports inside it pass through unchanged.
						reponse = await AppelerPuisFermer(serviceClient, () => serviceClient.GetPreuveDepotNoteAsync(parameter));
						break;
				}
			}
			catch (Exception ex)
			{
				// This also catches JSON parse errors and client construction failures, not only
				// transport errors.
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async version. All work sits inside that method's try block, so its
		/// failures come back in the response and not as an AggregateException from Result.
		/// </summary>
		public Services.DataContracts.OSF.GetPreuveDepotNoteContractReponse GetPreuveDepotNote(Services.DataContracts.OSF.GetPreuveDepotNoteContractParameter parameter)
		{
			return Task.Run(() => GetPreuveDepotNoteAsync(parameter)).Result;
		}

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.PreuvesEtSeances.cs is kept
		/// <summary>
		/// Same pattern as GetPreuveDepotNoteAsync, for mention deposit proofs.
		/// </summary>
		public async Task<Services.DataContracts.OSF.GetPreuveDepotMentionContractReponse> GetPreuveDepotMentionAsync(Services.DataContracts.OSF.GetPreuveDepotMentionContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.GetPreuveDepotMentionContractReponse();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("GetPreuveDepotMentionAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.GetPreuveDepotMentionContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await serviceClient.GetPreuveDepotMentionAsync(parameter);
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}
			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.GetPreuveDepotMentionContractReponse GetPreuveDepotMention(Services.DataContracts.OSF.GetPreuveDepotMentionContractParameter parameter)
		{
			return Task.Run(() => GetPreuveDepotMentionAsync(parameter)).Result;
		}



#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.PreuvesEtSeances.cs is kept
		/// <summary>
		/// Same pattern, for reading the state of a remote session.
		/// </summary>
		public async Task<Services.DataContracts.OSF.GetEtatSeanceADistanceContractReponse> GetEtatSeanceADistanceAsync(Services.DataContracts.OSF.GetEtatSeanceADistanceContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.GetEtatSeanceADistanceContractReponse();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("GetEtatSeanceADistanceAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.GetEtatSeanceADistanceContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await serviceClient.GetEtatSeanceADistanceAsync(parameter);
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.GetEtatSeanceADistanceContractReponse GetEtatSeanceADistance(Services.DataContracts.OSF.GetEtatSeanceADistanceContractParameter parameter)
		{
			return Task.Run(() => GetEtatSeanceADistanceAsync(parameter)).Result;
		}

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.PreuvesEtSeances.cs is kept
		/// <summary>
		/// Same pattern. One call both chooses the session and signs, so a caught failure does not
		/// show which of the two steps the service completed.
		/// </summary>
		public async Task<Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractReponse> ChoisirSeanceEtSignerADistanceAsync(Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractReponse();
			try
			{
				
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("ChoisirSeanceEtSignerADistanceAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await serviceClient.ChoisirSeanceEtSignerADistanceAsync(parameter);
						break;
				}
				
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractReponse ChoisirSeanceEtSignerADistance(Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractParameter parameter)
		{
			return Task.Run(() => ChoisirSeanceEtSignerADistanceAsync(parameter)).Result;
		}

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.partial.cs is kept
		/// <summary>
		/// Same pattern, for the rights-administration operation.
		/// </summary>
		public async Task<Services.DataContracts.OSF.AdministrerDroitsMicenContractReponse> AdministrerDroitsMicenAsync(Services.DataContracts.OSF.AdministrerDroitsMicenContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.AdministrerDroitsMicenContractReponse();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("AdministrerDroitsMicenAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.AdministrerDroitsMicenContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await serviceClient.AdministrerDroitsMicenAsync(parameter);
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.AdministrerDroitsMicenContractReponse AdministrerDroitsMicen(Services.DataContracts.OSF.AdministrerDroitsMicenContractParameter parameter)
		{
			return Task.Run(() => AdministrerDroitsMicenAsync(parameter)).Result;
		}


#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.partial.cs is kept
		/// <summary>
		/// Same pattern, for the GetCleRealConnectee operation.
		/// </summary>
		public async Task<Services.DataContracts.OSF.GetCleRealConnecteeContractReponse> GetCleRealConnecteeAsync(Services.DataContracts.OSF.GetCleRealConnecteeContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.GetCleRealConnecteeContractReponse();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("GetCleRealConnecteeAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.GetCleRealConnecteeContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await serviceClient.GetCleRealConnecteeAsync(parameter);
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.GetCleRealConnecteeContractReponse GetCleRealConnectee(Services.DataContracts.OSF.GetCleRealConnecteeContractParameter parameter)
		{
			return Task.Run(() => GetCleRealConnecteeAsync(parameter)).Result;
		}



#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.partial.cs is kept
		/// <summary>
		/// Same pattern, for reading the state of a deed.
		/// </summary>
		public async Task<Services.DataContracts.OSF.GetEtatActeContractReponse> GetEtatActeAsync(Services.DataContracts.OSF.GetEtatActeContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.GetEtatActeContractReponse();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("GetEtatActeAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.GetEtatActeContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await serviceClient.GetEtatActeAsync(parameter);
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.GetEtatActeContractReponse GetEtatActe(Services.DataContracts.OSF.GetEtatActeContractParameter parameter)
		{
			return Task.Run(() => GetEtatActeAsync(parameter)).Result;
		}

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.partial.cs is kept
		/// <summary>
		/// Same pattern, for reading the state of a note.
		/// </summary>
		public async Task<Services.DataContracts.OSF.GetEtatNoteContractReponse> GetEtatNoteAsync(Services.DataContracts.OSF.GetEtatNoteContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.GetEtatNoteContractReponse();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("GetEtatNoteAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.GetEtatNoteContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await serviceClient.GetEtatNoteAsync(parameter);
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.GetEtatNoteContractReponse GetEtatNote(Services.DataContracts.OSF.GetEtatNoteContractParameter parameter)
		{
			return Task.Run(() => GetEtatNoteAsync(parameter)).Result;
		}

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.partial.cs is kept
		/// <summary>
		/// Same pattern, for reading the state of a mention.
		/// </summary>
		public async Task<Services.DataContracts.OSF.GetEtatMentionContractReponse> GetEtatMentionAsync(Services.DataContracts.OSF.GetEtatMentionContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.GetEtatMentionContractReponse();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("GetEtatMentionAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.GetEtatMentionContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await serviceClient.GetEtatMentionAsync(parameter);
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}
			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.GetEtatMentionContractReponse GetEtatMention(Services.DataContracts.OSF.GetEtatMentionContractParameter parameter)
		{
			return Task.Run(() => GetEtatMentionAsync(parameter)).Result;
		}

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.partial.cs is kept
		/// <summary>
		/// Unlike the other operations, this one returns the shared base response type, so callers
		/// get only the common status and error fields.
		/// </summary>
		public async Task<Services.DataContracts.Common.ContractReponseBase> AnticiperTelechargementMinuteAsync(Services.DataContracts.OSF.AnticiperTelechargementMinuteContractParameter parameter)
		{
			// The base type is created directly because no dedicated response type exists for this
			// operation.
			var reponse = new Services.DataContracts.Common.ContractReponseBase();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("AnticiperTelechargementMinuteAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// The JSON is read as the base type, so any extra fields the service sends
						// are dropped. An empty or "null" body yields null.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.Common.ContractReponseBase>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await serviceClient.AnticiperTelechargementMinuteAsync(parameter);
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}
			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.Common.ContractReponseBase AnticiperTelechargementMinute(Services.DataContracts.OSF.AnticiperTelechargementMinuteContractParameter parameter)
		{
			return Task.Run(() => AnticiperTelechargementMinuteAsync(parameter)).Result;
		}

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.SeancesADistance.cs is kept
		/// <summary>
		/// Same pattern, for starting a remote session.
		/// </summary>
		public async Task<Services.DataContracts.OSF.DemarrerSeanceADistanceContractReponse> DemarrerSeanceADistanceAsync(Services.DataContracts.OSF.DemarrerSeanceADistanceContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.DemarrerSeanceADistanceContractReponse();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("DemarrerSeanceADistanceAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.DemarrerSeanceADistanceContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await serviceClient.DemarrerSeanceADistanceAsync(parameter);
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.DemarrerSeanceADistanceContractReponse DemarrerSeanceADistance(Services.DataContracts.OSF.DemarrerSeanceADistanceContractParameter parameter)
		{
			return Task.Run(() => DemarrerSeanceADistanceAsync(parameter)).Result;
		}

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.SeancesADistance.cs is kept
		/// <summary>
		/// Same pattern, for deleting a remote session.
		/// </summary>
		public async Task<Services.DataContracts.OSF.SupprimerSeanceADistanceContractReponse> SupprimerSeanceADistanceAsync(Services.DataContracts.OSF.SupprimerSeanceADistanceContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.SupprimerSeanceADistanceContractReponse();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("SupprimerSeanceADistanceAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.SupprimerSeanceADistanceContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await serviceClient.SupprimerSeanceADistanceAsync(parameter);
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.SupprimerSeanceADistanceContractReponse SupprimerSeanceADistance(Services.DataContracts.OSF.SupprimerSeanceADistanceContractParameter parameter)
		{
			return Task.Run(() => SupprimerSeanceADistanceAsync(parameter)).Result;
		}

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.SeancesADistance.cs is kept
		/// <summary>
		/// Same pattern, for suspending a remote session.
		/// </summary>
		public async Task<Services.DataContracts.OSF.SuspendreSeanceADistanceContractReponse> SuspendreSeanceADistanceAsync(Services.DataContracts.OSF.SuspendreSeanceADistanceContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.SuspendreSeanceADistanceContractReponse();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("SuspendreSeanceADistanceAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.SuspendreSeanceADistanceContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await serviceClient.SuspendreSeanceADistanceAsync(parameter);
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.SuspendreSeanceADistanceContractReponse SuspendreSeanceADistance(Services.DataContracts.OSF.SuspendreSeanceADistanceContractParameter parameter)
		{
			return Task.Run(() => SuspendreSeanceADistanceAsync(parameter)).Result;
		}

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.SeancesADistance.cs is kept
		/// <summary>
		/// Same pattern, for reactivating a suspended remote session.
		/// </summary>
		public async Task<Services.DataContracts.OSF.ReactiverSeanceADistanceContractReponse> ReactiverSeanceADistanceAsync(Services.DataContracts.OSF.ReactiverSeanceADistanceContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.ReactiverSeanceADistanceContractReponse();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("ReactiverSeanceADistanceAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.ReactiverSeanceADistanceContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await serviceClient.ReactiverSeanceADistanceAsync(parameter);
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
#endif
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.ReactiverSeanceADistanceContractReponse ReactiverSeanceADistance(Services.DataContracts.OSF.ReactiverSeanceADistanceContractParameter parameter)
		{
			return Task.Run(() => ReactiverSeanceADistanceAsync(parameter)).Result;
		}

		/// <summary>
		/// Same pattern, for notifying the service that a deed awaiting signature has changed.
		/// </summary>
		public async Task<Services.DataContracts.OSF.NotifierModificationActeASignerContractReponse> NotifierModificationActeASignerAsync(Services.DataContracts.OSF.NotifierModificationActeASignerContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.NotifierModificationActeASignerContractReponse();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("NotifierModificationActeASignerAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.NotifierModificationActeASignerContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await AppelerPuisFermer(serviceClient, () => serviceClient.NotifierModificationActeASignerAsync(parameter));
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.NotifierModificationActeASignerContractReponse NotifierModificationActeASigner(Services.DataContracts.OSF.NotifierModificationActeASignerContractParameter parameter)
		{
			return Task.Run(() => NotifierModificationActeASignerAsync(parameter)).Result;
		}

		/// <summary>
		/// Same pattern, for a participating notary's remote signature.
		/// </summary>
		public async Task<Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractReponse> SignerADistanceNotaireParticipantAsync(Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractReponse();
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("SignerADistanceNotaireParticipantAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await AppelerPuisFermer(serviceClient, () => serviceClient.SignerADistanceNotaireParticipantAsync(parameter));
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractReponse SignerADistanceNotaireParticipant(Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractParameter parameter)
		{
			return Task.Run(() => SignerADistanceNotaireParticipantAsync(parameter)).Result;
		}

		/// <summary>
		/// Same pattern, for cancelling a notary's signature.
		/// </summary>
		public async Task<Services.DataContracts.OSF.AnnulerSignatureNotaireContractReponse> AnnulerSignatureNotaireAsync(Services.DataContracts.OSF.AnnulerSignatureNotaireContractParameter parameter)
		{
			var reponse = new Services.DataContracts.OSF.AnnulerSignatureNotaireContractReponse(parameter.ChronoOffice, parameter.ChronoMicen, parameter.CustomDataLRA);
			try
			{
				switch (CommunicationTechnology)
				{
					case CommunicationTechnology.WEB:
						// The key must stay equal to this method's name.
						var webInvokeAttribute = GetWebInvokeAttribute("AnnulerSignatureNotaireAsync");
						var requeteHttp = await WebRequestHelper.SendAsync(BaseAddress, webInvokeAttribute.UriTemplate, parameter, webInvokeAttribute.Method);
						if (requeteHttp.Success == false) throw new ApplicationException(requeteHttp.Erreur);
						// An empty or "null" body yields a null response with no error recorded.
						reponse = JsonConvert.DeserializeObject<Services.DataContracts.OSF.AnnulerSignatureNotaireContractReponse>(requeteHttp.StringValue);
						break;
					case CommunicationTechnology.WCF:
						var serviceClient = new SignatureContractClient();
						reponse = await AppelerPuisFermer(serviceClient, () => serviceClient.AnnulerSignatureNotaireAsync(parameter));
						break;
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}
		/// <summary>
		/// This blocks on the async call. Errors are returned inside the response.
		/// </summary>
		public Services.DataContracts.OSF.AnnulerSignatureNotaireContractReponse AnnulerSignatureNotaire(Services.DataContracts.OSF.AnnulerSignatureNotaireContractParameter parameter)
		{
			return Task.Run(() => AnnulerSignatureNotaireAsync(parameter)).Result;
		}
	}
}

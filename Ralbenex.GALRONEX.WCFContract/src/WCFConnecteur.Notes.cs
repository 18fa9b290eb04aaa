/*
 * Runs the signature operations of the connector contract over one of two transports, chosen by
 * CommunicationTechnology. Each method first builds a response from identifiers in its parameter,
 * then either sends the parameter over HTTP or calls a service client that is created for that one
 * call. The HTTP path takes its URI template and verb from the WebInvoke attribute looked up by
 * method name and decodes the JSON reply. The WCF path goes through AppelerPuisFermer, which
 * closes or aborts the client after the call. Exceptions raised inside the dispatch are stored on
 * the seeded response with SetConnecteurException, so callers read errors from the response rather
 * than catching them.
 */
using System;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Runtime.Remoting;

using Newtonsoft.Json;


using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.TaskResults;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.WCFContract;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using System.ServiceModel.Web;

namespace Ralbenex.GALRONEX.WCFContract
{
	public partial class WCFConnecteur : ISignatureContract
	{
		async Task<ValiderNoteASignerContractReponse> ISignatureContract.ValiderNoteASignerAsync(OuvrirDossierContractParameter parameter)
		{
			// The response is built before the try so the catch has an object to record errors on.
			// Because the property chain on the parameter is read here, outside the try, an
			// exception while reading it reaches the caller instead of being recorded.
			ValiderNoteASignerContractReponse reponse = new ValiderNoteASignerContractReponse(parameter.ChronoOffice, parameter.DossierMicenParametres.ActeDeposeArgs.ChronoMicen, parameter.CustomDataLRA);

			try
			{
				switch (this.CommunicationTechnology)
				{
					case CommunicationTechnology.ForcageSerialisation:
						{
							// The name passed here is used to look up the WebInvoke attribute
							// whose UriTemplate and Method shape the request, so it has to match
							// the name that lookup expects.
							WebInvokeAttribute requestAttribute = this.GetWebInvokeAttribute("ValiderNoteASignerAsync");
							// The same fixed value, 120000, is passed as the last argument in
							// every method of this class.
							StringTaskResult result = await WebRequestHelper.SendAsync(this.BaseAddress, requestAttribute.UriTemplate, parameter, requestAttribute.Method, 120000);
							// An unsuccessful result becomes an ApplicationException carrying the
							// helper's error text, so it is handled by the same catch as transport
							// exceptions and ends up on the seeded response.
							if (!result.Success)
								throw new ApplicationException(result.Erreur);

							// The decoded reply replaces the seeded response entirely, so the
							// identifiers returned come from the server's JSON, not from the
							// parameter. A JSON error thrown here is also recorded on the seeded
							// response.
							reponse = JsonConvert.DeserializeObject<ValiderNoteASignerContractReponse>(result.StringValue);
							return reponse;
						}

					case CommunicationTechnology.LANWCFCustomData:
						{
							// A new service client is created on each call from its default
							// configuration and is closed, or aborted if faulted, once the call ends.
							SignatureContractClient client = new SignatureContractClient();

							// The lambda closes over the same client that AppelerPuisFermer shuts
							// down. If the call throws, the client is still closed or aborted
							// before the exception reaches the catch below.
							reponse = await AppelerPuisFermer(client, () => client.ValiderNoteASignerAsync(parameter));
							return reponse;
						}

					default:
						// An unhandled transport value leaves the seeded response unchanged and
						// records no error, so the caller gets back only the identifiers copied
						// from the parameter.
						break;
				}
			}
			catch (Exception ex)
			{
				// Only this path keeps the seeded response, so error responses always carry the
				// identifiers copied from the parameter.
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}

		async Task<FermerDossierContractReponse> ISignatureContract.FermerDossierAsync(FermerDossierContractParameter parameter)
		{
			// Only ChronoOffice is copied into this response, so an error response here has no
			// ChronoMicen.
			FermerDossierContractReponse reponse = new FermerDossierContractReponse(parameter.ChronoOffice);

			try
			{
				switch (this.CommunicationTechnology)
				{
					case CommunicationTechnology.ForcageSerialisation:
						{
							WebInvokeAttribute requestAttribute = this.GetWebInvokeAttribute("FermerDossierAsync");
							StringTaskResult result = await WebRequestHelper.SendAsync(this.BaseAddress, requestAttribute.UriTemplate, parameter, requestAttribute.Method, 120000);
							if (!result.Success)
								throw new ApplicationException(result.Erreur);

							reponse = JsonConvert.DeserializeObject<FermerDossierContractReponse>(result.StringValue);
							return reponse;
						}


					case CommunicationTechnology.LANWCFCustomData:
						{
							SignatureContractClient client = new SignatureContractClient();

							reponse = await AppelerPuisFermer(client, () => client.FermerDossierAsync(parameter));
							return reponse;
						}

					default:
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
		/// Méthode de récupération de la liste des notes électroniques
		/// </summary>
		async Task<GetListeNotesContractReponse> ISignatureContract.GetListeNotesAsync(GetListeNotesContractParameter parameter)
		{
			// Seeded with ChronoMicen and ChronoOffice, which is all an error response or a
			// default-case response will contain.
			GetListeNotesContractReponse reponse = new GetListeNotesContractReponse(parameter.ChronoMicen, parameter.ChronoOffice);

			try
			{
				switch (this.CommunicationTechnology)
				{
					case CommunicationTechnology.ForcageSerialisation:
						{
							WebInvokeAttribute requestAttribute = this.GetWebInvokeAttribute("GetListeNotesAsync");
							StringTaskResult result = await WebRequestHelper.SendAsync(this.BaseAddress, requestAttribute.UriTemplate, parameter, requestAttribute.Method, 120000);
							if (!result.Success)
								throw new ApplicationException(result.Erreur);

							reponse = JsonConvert.DeserializeObject<GetListeNotesContractReponse>(result.StringValue);
							return reponse;
						}


					case CommunicationTechnology.LANWCFCustomData:
						{
							SignatureContractClient client = new SignatureContractClient();

							reponse = await AppelerPuisFermer(client, () => client.GetListeNotesAsync(parameter));
							return reponse;
						}

					default:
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
		/// Méthode de récupération d'une copie de note.
		/// </summary>
		async Task<GetCopieNoteContractReponse> ISignatureContract.GetCopieNoteAsync(GetCopieNoteContractParameter parameter)
		{
			// Index is copied as well, so a failed copy request still reports which note was asked
			// for.
			GetCopieNoteContractReponse reponse = new GetCopieNoteContractReponse(parameter.ChronoMicen, parameter.Index, parameter.ChronoOffice);

			try
			{
				switch (this.CommunicationTechnology)
				{
					case CommunicationTechnology.ForcageSerialisation:
						{
							WebInvokeAttribute requestAttribute = this.GetWebInvokeAttribute("GetCopieNoteAsync");
							StringTaskResult result = await WebRequestHelper.SendAsync(this.BaseAddress, requestAttribute.UriTemplate, parameter, requestAttribute.Method, 120000);
							if (!result.Success)
								throw new ApplicationException(result.Erreur);

							reponse = JsonConvert.DeserializeObject<GetCopieNoteContractReponse>(result.StringValue);
							return reponse;
						}


					case CommunicationTechnology.LANWCFCustomData:
						{
							SignatureContractClient client = new SignatureContractClient();

							reponse = await AppelerPuisFermer(client, () => client.GetCopieNoteAsync(parameter));
							return reponse;
						}

					default:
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
		/// Retourne l'attestation de remise en main propre ou de remise en liasse d'un contrat.
		/// </summary>
		async Task<GetAttestationSignatureNoteContractReponse> ISignatureContract.GetAttestationSignatureNoteAsync(GetAttestationSignatureNoteContractParameter parameter)
		{
			// Seeded like the copy request, with ChronoMicen, Index and ChronoOffice.
			GetAttestationSignatureNoteContractReponse reponse = new GetAttestationSignatureNoteContractReponse(parameter.ChronoMicen, parameter.Index, parameter.ChronoOffice);

			try
			{
				switch (this.CommunicationTechnology)
				{
					case CommunicationTechnology.ForcageSerialisation:
						{
							WebInvokeAttribute requestAttribute = this.GetWebInvokeAttribute("GetAttestationSignatureNoteAsync");
							StringTaskResult result = await WebRequestHelper.SendAsync(this.BaseAddress, requestAttribute.UriTemplate, parameter, requestAttribute.Method, 120000);
							if (!result.Success)
								throw new ApplicationException(result.Erreur);

							reponse = JsonConvert.DeserializeObject<GetAttestationSignatureNoteContractReponse>(result.StringValue);
							return reponse;
						}


					case CommunicationTechnology.LANWCFCustomData:
						{
							SignatureContractClient client = new SignatureContractClient();

							reponse = await AppelerPuisFermer(client, () => client.GetAttestationSignatureNoteAsync(parameter));
							return reponse;
						}

					default:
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
		/// Retourne l'attestation pour la signature électronique de contrat.
		/// </summary>
		async Task<GetAttestationSignatureMentionContractReponse> ISignatureContract.GetAttestationSignatureMentionAsync(GetAttestationSignatureMentionContractParameter parameter)
		{
			GetAttestationSignatureMentionContractReponse reponse = new GetAttestationSignatureMentionContractReponse(parameter.ChronoMicen, parameter.Index, parameter.ChronoOffice);

			try
			{
				switch (this.CommunicationTechnology)
				{
					case CommunicationTechnology.ForcageSerialisation:
						{
							WebInvokeAttribute requestAttribute = this.GetWebInvokeAttribute("GetAttestationSignatureMentionAsync");
							StringTaskResult result = await WebRequestHelper.SendAsync(this.BaseAddress, requestAttribute.UriTemplate, parameter, requestAttribute.Method, 120000);
							if (!result.Success)
								throw new ApplicationException(result.Erreur);

							reponse = JsonConvert.DeserializeObject<GetAttestationSignatureMentionContractReponse>(result.StringValue);
							return reponse;
						}


					case CommunicationTechnology.LANWCFCustomData:
						{
							SignatureContractClient client = new SignatureContractClient();

							reponse = await AppelerPuisFermer(client, () => client.GetAttestationSignatureMentionAsync(parameter));
							return reponse;
						}

					default:
						// Unlike the other methods, an unknown transport throws here. The catch
						// below records the exception, so the caller sees an error instead of an
						// empty response.
						throw new ApplicationException("Impossible de déterminer le type de communication avec le .net geneva ");
				}
			}
			catch (Exception ex)
			{
				reponse.SetConnecteurException(ex);
			}

			return reponse;
		}

		/// <summary>
		/// Makes one call through a client created for it, then closes the client, or aborts it if
		/// faulted, whether the call succeeded or threw.
		/// </summary>
		private static async Task<T> AppelerPuisFermer<T>(SignatureContractClient client, Func<Task<T>> appel)
		{
			try
			{
				// The call is awaited inside the try so that the finally block runs after the
				// remote call completes. Returning the task without awaiting it would close the
				// client while the call is still pending.
				return await appel();
			}
			finally
			{
				// Any exception from the call has already left the try by this point, so closing
				// runs on both success and failure and does not replace the call's own result.
				FermerSignatureClient(client);
			}
		}

		private static void FermerSignatureClient(ICommunicationObject client)
		{
			try
			{
				// A faulted channel cannot be closed normally in WCF because Close would throw, so
				// it is aborted instead.
				if (client.State == CommunicationState.Faulted)
					client.Abort();
				else
					client.Close();
			}
			catch (Exception)
			{
				// Close can itself fail, for example on a communication error or a timeout.
				// Aborting releases the channel, and swallowing the exception keeps it from hiding
				// the result or the exception of the call.
				client.Abort();
			}
		}
	}
}

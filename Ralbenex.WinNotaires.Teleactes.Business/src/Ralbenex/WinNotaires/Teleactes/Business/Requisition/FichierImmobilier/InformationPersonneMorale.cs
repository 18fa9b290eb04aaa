/*
 * Queries a remote service for legal entities matching a sages code, a company name and an
 * optional SIREN, and turns the HTTP reply into an array plus an outcome.
 * DemanderInfoPersonneMorale builds the request through CreerDemandePersonnesMoralesRequest and
 * sends it through Helper. It then maps the status code and the number of returned entries to an
 * InformationPersonneErrorType and a message, written back through the ref parameters. Any
 * exception, including the builder's argument checks, is caught and reported as Unknown with a
 * null result.
 */
using System;
using System.Linq;
using Ralbenex.Notaires.RealSsl.Models.PersonnesMorales;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.FichierImmobilier;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Planete.Services.Models;
using Newtonsoft.Json;
using ZalsaRen.WinNotaires.Planete.Services;
using Ralbenex.Common.LogWinnot;

namespace Ralbenex.WinNotaires.Teleactes.Business.Requisition.FichierImmobilier
{
    public class InformationPersonneMorale : InformationPersonneBase 
	{

		#region public

		public PersonneMoraleResponse[] DemanderInfoPersonneMorale(string sages, string raisonSociale, string siren, bool isRechercheGenerique, ref InformationPersonneErrorType errorType, ref string error, ref string codeErreurBadRequest, ref string libelleErreurBadRequest)
		{
			// Stays null unless the success branch finds at least one entry.
			PersonneMoraleResponse[] personnesMorales = null;

			try
			{
				// The company name is sent in upper case; a null name is passed on as null and
				// rejected by the request builder, which the catch reports as OtherError.
				var demandePersonnesMoralesRequest = CreerDemandePersonnesMoralesRequest(sages, raisonSociale?.ToUpperInvariant(), siren, isRechercheGenerique);
				var response = Helper.DemandeInformationPersonneMorale(demandePersonnesMoralesRequest);

				// For companies only 201 Created counts as success; a 200 OK falls through every
				// branch and returns null with errorType left as the caller set it.
				if (response.StatusCode == System.Net.HttpStatusCode.Created)
				{
					var demandePersonnesMoralesOkResponse = JsonConvert.DeserializeObject<DemandePersonnesMoralesOkResponse>(response.FluxJson);

					// A body that deserializes to null makes this test throw, which the catch
					// reports as Unknown.
					if (demandePersonnesMoralesOkResponse.PersonnesMorales == null || !demandePersonnesMoralesOkResponse.PersonnesMorales.Any())
					{
						errorType = InformationPersonneErrorType.NoResult;
						error = InformationPersonneBase.MessageAucunePersonne;
					}
					else if (demandePersonnesMoralesOkResponse.PersonnesMorales.Length > 1)
					{
						errorType = InformationPersonneErrorType.MultiplesResults;
						error = InformationPersonneBase.MessagePlusieursPersonne;
						// Several matches are still returned so the caller can choose among them,
						// with MultiplesResults marking that no single entry was found.
						personnesMorales = demandePersonnesMoralesOkResponse.PersonnesMorales;
					}
					else
					{
						errorType = InformationPersonneErrorType.None;
						personnesMorales = demandePersonnesMoralesOkResponse.PersonnesMorales;
					}
				}
				else if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
				{
					errorType = InformationPersonneErrorType.BadRequest;
					var badRequestResponse = JsonConvert.DeserializeObject<BadRequestResponse>(response.FluxJson);
					// The 400 message appends the deserialized body's ToString, so the detail
					// shown depends on how BadRequestResponse formats itself.
					error = String.Format("{0}{1}{2}", InformationPersonneBase.MessagErreur400, Environment.NewLine, badRequestResponse);
					// The code and label are written only on a 400 reply; other outcomes leave the
					// caller's values unchanged.
					codeErreurBadRequest = badRequestResponse?.Erreur?.Code;
					libelleErreurBadRequest = badRequestResponse?.Erreur?.Libelle;
					Log.GlobalLogger.Info(badRequestResponse?.ToString());
				}
				else if (response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
				{
					errorType = InformationPersonneErrorType.InternalServerError;
					error = InformationPersonneBase.MessagErreur500;
					Log.GlobalLogger.Info("Erreur 500 : " + response.FluxJson);
				}

				// Any status other than 201, 400 or 500 reaches here with no ref parameter
				// touched.
				return personnesMorales;
			}
			catch (Exception ex)
			{
				// Unknown covers the builder's ArgumentException, transport failures and malformed
				// JSON alike; the code and label strings keep their previous values.
				errorType = InformationPersonneErrorType.Unknown;
				error = "Erreur lors de l'appel du service de demande d'informations de personnnes morale";
				Log.ExceptionLogger.Info("DemanderInfoPersonneMorale Erreur appel WS demande info personne morale : ", ex);
				return null;
			}
		}

		private DemandePersonnesMoralesRequest CreerDemandePersonnesMoralesRequest(string sages, string raisonSociale, string siren, bool isRechercheGenerique)
		{
			// Both checks run before any network call, so a missing sages code or name never
			// reaches the service.
			if (string.IsNullOrEmpty(sages))
			{
				throw new ArgumentException("Le code sages est obligatoire pour la demande d'information");
			}
			if (string.IsNullOrEmpty(raisonSociale))
			{
				throw new ArgumentException("La raison sociale est obligatoire pour la demande d'information");
			}

			// Crpcen comes from the shared settings, not from the caller. A SIREN of 12345 is
			// padded to 000012345, a blank one is sent as null, and one longer than nine
			// characters is sent unchanged.
			var result = new DemandePersonnesMoralesRequest
			{
				Crpcen = Parametres.CrpcenEtudePourTeleacte,
				Sages = sages,
				RaisonSocialeDemande = raisonSociale,
				SirenDemande = string.IsNullOrWhiteSpace(siren) ? null : siren.PadLeft(9, '0'),
				RechercheGenerique = isRechercheGenerique
			};

			return result;
		}

        #endregion
    }
}

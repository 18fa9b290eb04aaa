/*
 * Queries a remote service for natural persons matching a sages code, a surname, an optional first
 * name and a birth date, and turns the HTTP reply into an array plus an outcome.
 * DemanderInfoPersonnePhysique upper-cases the names, builds the request through
 * CreerDemandePersonnesPhysiquesRequest and sends it through Helper. It then maps the status code
 * and the match count to an InformationPersonneErrorType and a message, returned through ref
 * parameters. Validation failures and any other exception end in the catch as Unknown with a null
 * result.
 */
using System;
using System.Linq;
using Ralbenex.Notaires.RealSsl.Models.PersonnesPhysiques;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.FichierImmobilier;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Planete.Services.Models;
using Newtonsoft.Json;
using ZalsaRen.WinNotaires.Planete.Services;
using Ralbenex.Common.LogWinnot;

namespace Ralbenex.WinNotaires.Teleactes.Business.Requisition.FichierImmobilier
{
    public class InformationPersonnePhysique : InformationPersonneBase
	{

		#region public

		public PersonnePhysiqueResponse[] DemanderInfoPersonnePhysique(string sages, string nom, string prenom, string dateNaissance, ref InformationPersonneErrorType errorType, ref string error, ref string codeErreurBadRequest, ref string libelleErreurBadRequest)
		{
			// Remains null on every path except a success with at least one match.
			PersonnePhysiqueResponse[] personnesPhysique = null;

			try
			{
				// An empty first name is turned into null so the request omits it rather than
				// sending an empty value.
				if (String.IsNullOrEmpty(prenom)) prenom = null;

				// A null surname stays null after the upper-casing and is rejected by the builder,
				// ending in the catch as Unknown.
				var demandePersonnesMoralesRequest = CreerDemandePersonnesPhysiquesRequest(sages, nom?.ToUpperInvariant(), prenom?.ToUpperInvariant(), dateNaissance);
				var response = Helper.DemandeInformationPersonnePhysique(demandePersonnesMoralesRequest);

				// Unlike the company search, both 200 OK and 201 Created are treated as success
				// here.
				if (response.StatusCode == System.Net.HttpStatusCode.Created ||
					response.StatusCode == System.Net.HttpStatusCode.OK)
				{
					// A body that deserializes to null throws on the next test and is reported as
					// Unknown.
					var demandePersonnesPhysiquesOkResponse = JsonConvert.DeserializeObject<DemandePersonnesPhysiquesOkResponse>(response.FluxJson);

					// With no match, null is returned and the outcome is carried only by errorType
					// and error.
					if (demandePersonnesPhysiquesOkResponse.PersonnesPhysiques == null || !demandePersonnesPhysiquesOkResponse.PersonnesPhysiques.Any())
					{
						errorType = InformationPersonneErrorType.NoResult;
						error = InformationPersonneBase.MessageAucunePersonne;
					}
					else if (demandePersonnesPhysiquesOkResponse.PersonnesPhysiques.Length > 1)
					{
						errorType = InformationPersonneErrorType.MultiplesResults;
						error = InformationPersonneBase.MessagePlusieursPersonne;
						// All matches are handed back for the caller to choose from, flagged
						// MultiplesResults.
						personnesPhysique = demandePersonnesPhysiquesOkResponse.PersonnesPhysiques;
					}
					else
					{
						// With exactly one match, error is not assigned, so it keeps whatever the
						// caller passed in.
						errorType = InformationPersonneErrorType.None;
						personnesPhysique = demandePersonnesPhysiquesOkResponse.PersonnesPhysiques;
					}
				}
				else if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
				{
					errorType = InformationPersonneErrorType.BadRequest;
					var badRequestResponse = JsonConvert.DeserializeObject<BadRequestResponse>(response.FluxJson);
					error = String.Format("{0}{1}{2}", InformationPersonneBase.MessagErreur400, Environment.NewLine, badRequestResponse);
					// Code and label are set only for a 400 reply.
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

				// A status other than 200, 201, 400 or 500 returns null and leaves errorType and
				// error unchanged.
				return personnesPhysique;
			}
			catch (Exception ex)
			{
				// The code and label parameters are not reset here, so they keep whatever the
				// caller passed in.
				errorType = InformationPersonneErrorType.Unknown;
				error = "Erreur lors de l'appel du service de demande d'informations de personnnes physique";
				Log.ExceptionLogger.Info("DemanderInfoPersonnePhysique Erreur appel WS demande info personne physique : ", ex);
				return null;
			}
		}

		private DemandePersonnesPhysiquesRequest CreerDemandePersonnesPhysiquesRequest(string sages, string nom, string prenom, string dateNaissance)
		{
			if (string.IsNullOrEmpty(sages))
			{
				throw new ArgumentException("Le code sages est obligatoire pour la demande d'information");
			}
			if (string.IsNullOrEmpty(nom))
			{
				throw new ArgumentException("Le nom est obligatoire pour la demande d'information");
			}
			// The date is only checked for presence; its format is not validated beyond the
			// length-based padding below.
			if (string.IsNullOrEmpty(dateNaissance))
			{
				throw new ArgumentException("Le date de naissance est obligatoire pour la demande d'information");
			}
			
			// A partial birth date is completed with zero day and month: a 4-character year 1975
			// becomes 00/00/1975, a 7-character 03/1975 becomes 00/03/1975. Other lengths pass
			// unchanged.
			if (dateNaissance.Length == 4)
			{
				dateNaissance = "00/00/" + dateNaissance;
			}
			else if (dateNaissance.Length == 7)
			{
				dateNaissance = "00/" + dateNaissance;
			}

			// Crpcen is taken from the shared settings rather than from the caller, and a null
			// first name is sent as null.
			var result = new DemandePersonnesPhysiquesRequest
			{
				Crpcen = Parametres.CrpcenEtudePourTeleacte,
				Sages = sages,
				Nom = nom,
				Prenom = prenom,
				DateDeNaissance = dateNaissance,
			};

			return result;
		}

		#endregion
	}
}

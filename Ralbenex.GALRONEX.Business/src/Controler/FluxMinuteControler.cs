/*
 * Builds minute facades from base64 act content, either for an act to sign or for a deposited act,
 * and fills in annexes stored outside the minute. The dossier-level GetFluxMinute tries the
 * act-to-sign arguments first and falls back to the cached deposited act. AjouteAnnexesExternes
 * then resolves each external annex of a facade from the local annex folder or, when online, from
 * the LRA service. It writes downloaded bytes to that folder so later calls find them locally.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.FluxOptimizer;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Common.LocalMachine;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Log = Ralbenex.GALRONEX.Modele.Evenements.Log;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.LRA;

namespace Ralbenex.GALRONEX.Business.Controler
{
	public static class FluxMinuteControler
	{
		/// <summary>
		/// Act-to-sign case: the schema and the base64 body both come from the same arguments
		/// object.
		/// </summary>
		private static FluxMinuteFacade GetFluxMinute(ArgumentsActeASigner acteASignerArgs)
		{
			var minuteFacade = new FluxMinuteFacade(acteASignerArgs.SchemaEcaase);
			minuteFacade.FillFromBase64Value(acteASignerArgs?.ActeImparfait);

			return minuteFacade;
		}

		/// <summary>
		/// Récupère la minute de l'acte à signer ou de l'acte déposé
		/// </summary>
		public static FluxMinuteFacade GetFluxMinute(string acteImparfait, SchemaEcaase schema)
		{
			var minuteFacade = new FluxMinuteFacade(schema);
			minuteFacade.FillFromBase64Value(acteImparfait);

			return minuteFacade;
		}

		/// <summary>
		/// Récupère la minute de l'acte déposé
		/// </summary>
		public static FluxMinuteFacade GetFluxMinute(GetCopieActeOuMentionCouranteResponse getActeReponse, SchemaEcaase schema)
		{
			var minuteFacade = new FluxMinuteFacade(schema);
			// The deposited minute length is copied along with the body; both stay null when the
			// response is null.
			minuteFacade.FillFromBase64Value(getActeReponse?.MinuteBase64());
			minuteFacade.MinuteDeposeeLength = getActeReponse?.MinuteDeposeeLength;
			return minuteFacade;
		}

		/// <summary>
		/// Returns null when there is no dossier, no deposited act arguments, or an unknown number
		/// of deposited mentions, since that count is part of the cache lookup with the environment
		/// and chrono.
		/// </summary>
		public static FluxMinuteFacade GetFluxMinuteDeposeFromCache(DossierMicenParametres dossierMicen)
		{
			if (dossierMicen == null) return null;
			var chrono = dossierMicen.Environnement;
			var acteDeposeArgs = dossierMicen.ActeDeposeArgs;

			if (acteDeposeArgs == null || !acteDeposeArgs.NombreMentionsDeposeesConnu) return null;

			var schema = acteDeposeArgs.SchemaEcaase;

			var reponse = GetCopieActeOuMentionCouranteResponse.LoadFromCache(chrono, acteDeposeArgs.ChronoMicen,
				acteDeposeArgs.NombreMentionsDeposeesAttendu, schema);
			return reponse;
		}

		/// <summary>
		/// Ajoute les annexes externes à la minute
		/// </summary>
		public static async Task AjouteAnnexesExternes(ProgressionViewModel progression, Logiciel logiciel, DossierMicenParametres dossierParametres, FluxMinuteFacade fluxMinuteFacade, UserPathes userPathes, bool horsConnexion)
		{
			if (fluxMinuteFacade == null) return;
			if (fluxMinuteFacade.ContainsAnnexesActe())
			{
				// An annex counts as external when its body is missing or already holds one of the
				// two external markers.
				var annexesExternes = fluxMinuteFacade.GetAnnexesActe()
					?.Where(a => a.Value == null || a.Value.Egal(CharByte.ValueExterneBase64)
					|| a.Value.Egal(CharByte.ExterneBase64));

				if (annexesExternes != null && annexesExternes.Any())
				{
					var n = annexesExternes.Count();
					var i = 0;

					foreach (var annexe in annexesExternes)
					{
						i++;

						// The local file name is derived from the annex id, so a file downloaded
						// once is found by the File.Exists check on later calls.
						var fileName = Constantes.KeyImageCorpsAnnexeActe(annexe.id, false);
						var annexePath = Path.Combine(userPathes.AnnexesExternesLocalPath, fileName);

						if (File.Exists(annexePath))
						{
							annexe.Value = CharByte.ExterneBase64;
							fluxMinuteFacade.SetCorpsAnnexe(annexe.id, annexe.Value);
						}
						else if (!horsConnexion && logiciel != null && LocalMachineHelper.IsNetworkAvailable())
						{
							var message = "Récupération de l'annexe";
							// i is the 1-based position among the n external annexes, e.g. the
							// second of three reads 2/3; a single annex gets the message without a
							// counter.
							if (n > 1) message = $"Récupération de l'annexe {i}/{n}";

							progression?.Notify(message);

							var resultGetAnnexe = await ServicesLRAGetHelper.GetAnnexeAsync(logiciel.BaseAddressLRA, dossierParametres.ChronoOffice, annexe.id, progression);

							if (resultGetAnnexe.Success && resultGetAnnexe.ReponseLRA.Annexe != null)
							{
								FileUtil.WriteAllBytes(annexePath, resultGetAnnexe.ReponseLRA.Annexe);

								annexe.Value = CharByte.ExterneBase64;
								fluxMinuteFacade.SetCorpsAnnexe(annexe.id, annexe.Value);

							}

							// Only a body that is still null counts as a failure here, so an annex
							// that already carried an external marker and could not be downloaded
							// is not reported.
							if (annexe.Value == null)
							{
								progression?.Notify($"Erreur ! Annexe {i}/{n} non récupérée...");
								Log.Trace.TraceError("Le LRA n'a pas renvoyé l'annexe " + annexe.id);
							}
						}
						else
						{
							progression?.Notify($"Annexe {i}/{n} non récupérée (hors connexion)");
							Log.Trace.TraceError("L'annexe " + annexe.id + " n'est pas disponible localement et ne peut pas être récupérée en mode hors connexion");
						}
					}

					progression?.HideProgressBar();
					progression?.Notify("...");
				}
			}
		}

		/// <summary>
		/// Act-to-sign arguments win when both kinds are set; null when neither is.
		/// </summary>
		public static FluxMinuteFacade GetFluxMinute(DossierMicenParametres dossierParametres)
		{
			if (dossierParametres.ActeASignerArgs != null)
			{
				return GetFluxMinute(dossierParametres.ActeASignerArgs);
			}
			else if (dossierParametres.ActeDeposeArgs != null)
			{
				return GetFluxMinuteDeposeFromCache(dossierParametres);
			}
			else return null;
		}
	}
}

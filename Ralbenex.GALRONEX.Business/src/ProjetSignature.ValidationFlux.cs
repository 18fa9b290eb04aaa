using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Ralbenex.GALRONEX.Business.Controler;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Interfaces;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.PDF.PDFNet;
using Ralbenex.GALRONEX.PDF.RecueilsModel;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.ViewModel;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using Ralbenex.GALRONEX.Services.OpenTrust;
using Ralbenex.GALRONEX.Middleware.ClientMicen.Business.Exceptions.TLF;
using Preference = Ralbenex.GALRONEX.Preferences.Preferences;

namespace Ralbenex.GALRONEX.Business
{
	public partial class ProjetSignature : INotifyPropertyChanged
	{
		#region Signature

		/// <summary>
		/// Builds the signature frame for one party of a recueil. The date format depends on the
		/// party type, and the signatory title is filled only when the recueil has signatories.
		/// </summary>
		public SignatureWindowViewModel SignatureWindowViewModel(Recueil recueil, PartieTemoin partie)
		{
			//En CD, chaque recueil a ses infos signature
			if (Preference.Instance.ModeDemoActif())
			{
				// In demo mode each recueil receives its notary's and clerk's expected
				// demonstration keys from UtilisateursCles. A missing entry gives null.
				DossierMicenParametres dossierParametresFull = OSFModel.DossierMicen;
				CustomDataLRA notaire = dossierParametresFull.UtilisateursCles.GetFirstValueOrNull(recueil?.NotaireRecueil?.Identifiant);
				CustomDataLRA clerc = dossierParametresFull.UtilisateursCles.GetFirstValueOrNull(recueil?.ClercRecueil?.Identifiant);

				recueil.SetCleDemonstrationExpected(notaire?.Value, clerc?.Value);
			}

			//Options Format date + visavis
			FormatDateSignature formatDateSignature = FormatDateSignature.Complete;
			// Notaries use the date format from the signature preferences, clerks the abbreviated
			// one, and everyone else the complete one.
			if (partie is NotaireRecueil)
				formatDateSignature = OSFModel.DossierMicen.ActeASignerArgs.CadreSignaturePreferences.FormatDateSignatureNotaire;
			else if (partie is ClercRecueil)
				formatDateSignature = FormatDateSignature.ComplèteAbregée;
			CadreSignatureContent cadreSignatureContent = new CadreSignatureContent(formatDateSignature)
			{
				PoliceName = PDFHelper.FontNameForCadreSignature,
				PoliceSize = 10,
				CalibrageX = Preference.Instance.CalibrageX,
				CalibrageY = Preference.Instance.CalibrageY,
				DateSignature = null,
				FullName = partie.CiviliteNomPrenomsRaisonSociale,
				IntituleSignataire = null,
				MentionManuscrite = null,
				LieuSignature = null,
				VisAVis = OSFModel.DossierMicen.ActeASignerArgs.CadreSignaturePreferences.VisAvis,
				IsRepresentant = partie is PartieTemoinRepresentant,
				IsMentionManuscriteVisible = true
			};
			// With no signatories, IntituleSignataire keeps the null set above.
			if (recueil.Signataires?.Count > 0)
			{
				//IntituleSignataire ajouté
				if (partie is NotaireRecueil)
				{
					cadreSignatureContent.EtTexte = "et le notaire ";
					// For a notary or clerk, both the displayed name and the title come from the
					// key holder, not from the party's own name.
					cadreSignatureContent.FullName = CleRealManager.Instance.NomDetenteur;
					cadreSignatureContent.IntituleSignataire = CleRealManager.Instance.NomDetenteur;
				}
				else if (partie is ClercRecueil)
				{
					cadreSignatureContent.EtTexte = "et le clerc ";
					cadreSignatureContent.FullName = CleRealManager.Instance.NomDetenteur;
					cadreSignatureContent.IntituleSignataire = CleRealManager.Instance.NomDetenteur;
				}
				else if (partie is PartieTemoinRepresentant)
				{
					var representant = partie as PartieTemoinRepresentant;
					var agissantCommeDescription = representant.AgissantMentionDescription;
					var representantDescription = representant.RepresentantMentionDescription;
					// When both exist, the "agissant" description takes precedence over the
					// representative description. It is lowercased and wrapped in commas, for
					// example "<FullName>, en qualité de gérant,".
					if (string.IsNullOrWhiteSpace(agissantCommeDescription))
					{
						if (string.IsNullOrWhiteSpace(representantDescription))
							cadreSignatureContent.IntituleSignataire = (cadreSignatureContent.FullName ?? "");
						else
							cadreSignatureContent.IntituleSignataire = cadreSignatureContent.FullName + " " + representantDescription;
					}
					else
					{
						cadreSignatureContent.IntituleSignataire = cadreSignatureContent.FullName + ", " + agissantCommeDescription.ToLower() + ",";
					}
				}
				else
				{
					// A null FullName gives an empty title rather than null.
					cadreSignatureContent.IntituleSignataire = cadreSignatureContent.FullName ?? "";
				}
			}

			return new SignatureWindowViewModel(OSFModel.Acte, recueil, partie, cadreSignatureContent, OSFModel.FluxRecueilSignatureNotaireParticipant);
		}
		#endregion Signature

		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

#if DOUBLON // kept copy: ProjetSignature.ValidationEtDepot.cs GetCopieSimpleIntegrale (this one needs GetCopieSimpleIntegraleRequestViewModel(byte[]...)/OnServiceAsyncRequestView, absent)
		public async Task GetCopieSimpleIntegraleAsync(ProgressionViewModel progression, GetCopieSimpleIntegraleViewModel viewModel)
		{
			try
			{
				progression?.Notify("Vérification des droits sur l'utilisateur, veuillez patienter...");
				DossierMicenParametres dossier = DossierMicenParametres.GetEnveloppe(OSFModel.UserPathes);

				// For a CopieIntég project nothing is requested or downloaded, and the method
				// returns without error.
				if (dossier.TypeProjet != TypeProjetSignature.CopieIntég)
				{
					progression?.Notify("Genération de la copie intégrale...");
					bool sourceIsCleRealWS = OSFModel.UserParametres.CleWS_HasElements();
					string cleRealPath;

					// The signed file data is decompressed and then re-zipped, and its length is
					// measured on a file written through ToFile.
					byte[] acteSigneByte = FileHelper.Zip(FileHelper.Decompress(dossier.DossierFichiers.FileSigneeData));
					long acteSigneLength = new FileInfo(acteSigneByte.ToFile(OSFModel)).Length;
					byte[] minutePDFByte = File.ReadAllBytes(Path.Combine(OSFModel.UserPathes.LocalTempPath.PathName, Constantes.NOM_FICHIER_MINUTE_RECU));
					long minuteLength = new FileInfo(minutePDFByte.ToFile(OSFModel)).Length;

					if (sourceIsCleRealWS)
					{
						OpenTrust openTrust = new OpenTrust();
						OpenTrustUtilisateurs utilisateur = new OpenTrustUtilisateurs();
						// utilisateur is initialized twice: first from the closed coffre
						// validation, then from the selected coffre. It is disposed only after the
						// key has been retrieved.
						utilisateur.Initialize(OSFModel.CleRealModel.ClosedCoffreValidation);

						ValiderCopieExecutoireViewModel validation = ValidationCoffre(OSFModel.CleRealModel.CleOnline);
						// SingleOrDefault throws if two coffres match both NotaireId and CoffreId.
						// If none match, null is passed to Initialize.
						CoffreOpenTrust coffre = (await openTrust.GetListCoffreFromNotaireAsync(OSFModel.UserParametres.CleWS_NotaireCabinetUseIdOffice2)).SingleOrDefault(t => t.NotaireId == validation.NotaireId && t.CoffreId == validation.CoffreId);

						utilisateur.Initialize(coffre);

						using (utilisateur)
						{
							if (viewModel.ReprensentationGraphique)
								cleRealPath = await RecuperationCleOpenTrust(OSFModel, progression, true, openTrust);
							else
								cleRealPath = await RecuperationCleOpenTrust(OSFModel, progression, false, openTrust);
						}
					}
					else
					{
						if (viewModel.ReprensentationGraphique)
							cleRealPath = OSFModel.GeneratePdfKeyFile(false, out _, demoMode: true);
						else
							cleRealPath = OSFModel.GenerateDemonstrationKeyFile();
					}

					//CLE REAL COMPRESSED
					String cleRealBase64Compress = new FileInfo(cleRealPath).ReadAllBytes().Compress().ToBase64String();
					long cleRealLength = cleRealBase64Compress.Length;

					long globalFileSize = acteSigneLength + minuteLength + cleRealLength;
					// The combined size is compared with the free space on the application drive,
					// scaled by MOINS_ESPACE. cleRealLength counts Base64 characters of the
					// compressed key, not bytes on disk. The TimeoutException is rethrown
					// unchanged by the catch below.
					if (globalFileSize >= (DiskHelper.GetAvailableSpace(OSFModel.AppPath) * Constantes.MOINS_ESPACE))
						throw new TimeoutException("Pas assez d'espace disque local pour effectuer le téléchargement de la minute");

					//*** CALL WS ***
					GetCopieSimpleIntegraleRequestViewModel request = new GetCopieSimpleIntegraleRequestViewModel(dossier.ChronoMicen, minutePDFByte, acteSigneByte, cleRealBase64Compress, viewModel.ReprensentationGraphique);

					progression?.Notify("Enregistrement des documents en local...");
					//*** RECEPTION ***
					OnServiceAsyncRequestView.Invoke(request, null);
					// There are three outcomes. Success unzips the attachment or throws on a
					// response error. A technical incident throws. Otherwise the request is silent
					// when aborted, or the trace is sent without throwing.
					if (request.Success)
					{
						GetCopieSimpleIntegraleResponse response = request.ServiceReponse as GetCopieSimpleIntegraleResponse;
						if (response != null && !response.HasErreur)
						{
							ZipHelper.UnzipToFolder(response.PieceJointe, OSFModel.UserPathes.LocalPath.TelechargementsPath.CopieIntegraleMinutePath);
						}
						else
							throw new ExceptionResponseViewModel(response) { Stack = request.ServiceMessageErreurTrace };
					}
					else if (request.HasIncidentTechnique)
						throw new IncidentTechniqueServeurException(request.ExceptionServeur) { Stack = request.ServiceMessageErreurTrace };
					else if (!request.IsAborted)
						OnTraceGenerique.Invoke(this, request.ServiceMessageErreurTrace);
				}
			}
			catch (ExceptionResponseViewModel ex)
			{
				throw;
			}
			catch (ExceptionOutOfSize ex)
			{
				throw new ExceptionOutOfSize("Cet acte excède la capacité maximum de Télé@ctes. Le téléchargement est impossible. Veuillez contacter le prestataire de votre logiciel Minute.");
			}
			catch (TimeoutException ex)
			{
				throw;
			}
			catch (IncidentTechniqueServeurException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new ExceptionTechniqueRuleValidator("Avertissement sur la recuperation de la copie intégrale", ex) { Stack = ex.StackTrace };
			}
		}

#endif
		#region Partie et Recueil Note a signer etc...
#if HORS_BUILD // needs the archive-confirmation services (SaveConfirmation*MicenRequest, ValideNoteASignerResponse, CopieExecutoireRequest, OnServiceAsyncRequestView...) absent from the first commit
		/// <summary>
		/// Sends the note confirmation and progresses through 10, 20, 30, 60, 80 and 90. A response
		/// error throws ExceptionResponseViewModel, and a failed archive save throws
		/// ExceptionTechniqueSigner. An aborted request ends silently.
		/// </summary>
		public async Task ValideNoteASignerFromLRAAsync(ValiderNoteASignerViewModel validerNoteASignerViewModel, ProgressionViewModel progression = null)
		{
			try
			{
				//*** REQUEST ***
				SaveConfirmationNoteASigneMicenRequest requestViewModel = new SaveConfirmationNoteASigneMicenRequest(validerNoteASignerViewModel, OSFModel.UserParametres.Environnement, OSFModel.DossierMicen.TraceUtilisateur, OSFModel.UserParametres.Logiciel, OSFModel.DossierMicen.ChronoOffice, OSFModel.DossierMicen.Clerc, OSFModel.DossierMicen.Notaire1, OSFModel.AllUtilisateursCles, OSFModel.AllInitiateurs, OSFModel.DossierMicen.ActeASignerArgs.TypeSignature, OSFModel.DossierMicen.ActeASignerArgs.SecuriteActe, OSFModel.DossierMicen.CAALibre1, OSFModel.UserPathes.EmplacementTransfertMicen);
				//LOADING SPLASH
				progression?.Notify(10);

				if (progression != null)
					requestViewModel.LoadingChannel = new Progress<double>(progression.Notify);

				//LOADING SPLASH
				progression?.Notify(20);

				//*** WEB SERVICE ***
				OnServiceAsyncRequestView.Invoke(requestViewModel, null);

				//*** RESPONSE ***
				if (requestViewModel.Success)
				{
					//LOADING SPLASH
					progression?.Notify(30);

					ValideNoteASignerResponse response = requestViewModel.ServiceReponse as ValideNoteASignerResponse;

					if (response != null && !response.HasErreur)
					{
						if (response.IsSuccess)
						{
							progression?.Notify(60);

							if (response.DossierFichiers != null)
							{
								// Only Flux, FichierAnaData and FichierCleData are taken from the
								// response. All other DossierFichiers fields keep their local
								// values.
								OSFModel.DossierMicen.DossierFichiers.Flux = response.DossierFichiers.Flux;
								OSFModel.DossierMicen.DossierFichiers.FichierAnaData = response.DossierFichiers.FichierAnaData;
								OSFModel.DossierMicen.DossierFichiers.FichierCleData = response.DossierFichiers.FichierCleData;
							}
							progression?.Notify(80);

							// Both local copies are saved before the "backup" trace check. The
							// updated dossier is therefore persisted even when the exception below
							// is thrown.
							OSFModel.DossierMicen.SaveLocal(OSFModel.UserPathes);
							OSFModel.DossierMicen.SaveLocalInTransitCopy(OSFModel.UserPathes);

							// L'acte signé à distance ne correspond pas à l'acte de référence
							if (response.Traces?.Contains("backup") ?? false)
							{
								ExceptionTechniqueSigner exc = new ExceptionTechniqueSigner("Erreur technique", new Exception(response.Traces))
								{ Stack = response.Traces };
								exc.ViewErreurReference.EDesc2 = Erreurs.TE_FLUX_PREVALIDATION_INTERROMPUE;
								throw exc;
							}
							//Si c'est une archive suite à une minute signée à distance (tester par là parcqu'en local ca peut être nécessaire aussi)
							//mais uniquement dans le cas où il n'y a pas de minute signée qui est passée par le flux et qui serait plus complète.
							else if (OSFModel.DossierMicen.DossierFichiers?.FileSigneeData == null)
							{
								OSFModel.CleRealModel.AssocieCleRealManager(validerNoteASignerViewModel.FichierCleAssocie, progression);
							}
							else
							{
								OSFModel.LaunchCheckMinuteSigneFromLRA(progression);
							}

							progression?.Notify(90);
						}
						else
							throw new ExceptionTechniqueSigner("Erreur de serveur : Enregistrement de l'archive échoué", response.OriginalException)
							{ Stack = requestViewModel.ServiceMessageErreurTrace };
					}
					else
						throw new ExceptionResponseViewModel(response) { Stack = requestViewModel.ServiceMessageErreurTrace };
				}
				else if (!requestViewModel.IsAborted)
					throw new ExceptionTechniqueSigner("Erreur de serveur : Enregistrement de l'archive échoué", requestViewModel.ExceptionServeur)
					{ Stack = requestViewModel.ServiceMessageErreurTrace };
			}
			catch (ExceptionResponseViewModel ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Same sequence as the note confirmation, without the "backup" trace check.
		/// </summary>
		public async Task ValideCopieExecutoireFromLRAAsync(ValiderCopieExecutoireViewModel validerCopieExecutoireViewModel, ProgressionViewModel progression = null)
		{
			try
			{
				//*** REQUEST ***
				CopieExecutoireRequest save = new CopieExecutoireRequest(validerCopieExecutoireViewModel,
					OSFModel.UserPathes.EmplacementDossierMicen,
					OSFModel.UserParametres.Environnement,
					OSFModel.DossierMicen.TraceUtilisateur,
					OSFModel.UserParametres.Logiciel,
					OSFModel.DossierMicen.ChronoOffice,
					OSFModel.DossierMicen.Clerc,
					OSFModel.DossierMicen.Notaire1,
					OSFModel.AllUtilisateursCles,
					OSFModel.AllInitiateurs,
					OSFModel.DossierMicen.ActeASignerArgs.TypeSignature,
					OSFModel.DossierMicen.ActeASignerArgs.SecuriteActe,
					OSFModel.DossierMicen.CAALibre1,
					OSFModel.UserPathes.EmplacementTransfertMicen);

				//LOADING SPLASH
				progression?.Notify(10);

				if (progression != null)
					save.LoadingChannel = new Progress<double>(progression.Notify);

				//LOADING SPLASH
				progression?.Notify(20);

				//*** WEB SERVICE ***
				OnServiceAsyncRequestView.Invoke(save, null);

				//*** RESPONSE ***
				if (save.Success)
				{
					//LOADING SPLASH
					progression?.Notify(30);

					CopieExecutoireResponse response = save.ServiceReponse as CopieExecutoireResponse;

					if (response != null && !response.HasErreur)
					{
						if (response.IsSuccess)
						{
							progression?.Notify(60);

							if (response.DossierFichiers != null)
							{
								OSFModel.DossierMicen.DossierFichiers.Flux = response.DossierFichiers.Flux;
								OSFModel.DossierMicen.DossierFichiers.FichierAnaData = response.DossierFichiers.FichierAnaData;
								OSFModel.DossierMicen.DossierFichiers.FichierCleData = response.DossierFichiers.FichierCleData;
							}

							progression?.Notify(80);

							OSFModel.DossierMicen.SaveLocal(OSFModel.UserPathes);
							OSFModel.DossierMicen.SaveLocalInTransitCopy(OSFModel.UserPathes);

							if (OSFModel.DossierMicen.DossierFichiers?.FileSigneeData == null)
							{
								OSFModel.CleRealModel.AssocieCleRealManager(validerCopieExecutoireViewModel.FichierCleAssocie, progression);
							}
							else
							{
								OSFModel.LaunchCheckMinuteSigneFromLRA(progression);
							}

							progression?.Notify(90);
						}
						else
							throw new ExceptionTechniqueSigner("Erreur de serveur : Enregistrement de l'archive échoué", response.OriginalException)
							{ Stack = save.ServiceMessageErreurTrace };
					}
					else
						throw new ExceptionResponseViewModel(response) { Stack = save.ServiceMessageErreurTrace };
				}
				else if (!save.IsAborted)
					throw new ExceptionTechniqueSigner("Erreur de serveur : Enregistrement de l'archive échoué", save.ExceptionServeur)
					{ Stack = save.ServiceMessageErreurTrace };
			}
			catch (ExceptionResponseViewModel ex)
			{
				throw;
			}
		}

#endif
#if DOUBLON // kept copy: ProjetSignature.ValidationEtArchives.cs ValiderMentionASigner
		/// <summary>
		/// Same sequence as the note confirmation. A technical server incident is reported as
		/// IncidentTechniqueServeurException rather than ExceptionTechniqueSigner.
		/// </summary>
		public async Task ValideMentionASignerFromLRAAsync(ValiderMentionASignerViewModel validerMentionASignerViewModel, ProgressionViewModel progression = null)
		{
			try
			{
				//*** REQUEST ***
				SaveConfirmationMentionASigneMicenRequest requestViewModel = new SaveConfirmationMentionASigneMicenRequest(
					validerMentionASignerViewModel, OSFModel.UserParametres.Environnement,
					OSFModel.DossierMicen.TraceUtilisateur, OSFModel.UserParametres.Logiciel,
					OSFModel.DossierMicen.ChronoOffice, OSFModel.DossierMicen.Clerc, OSFModel.DossierMicen.Notaire1,
					OSFModel.AllUtilisateursCles, OSFModel.AllInitiateurs, OSFModel.DossierMicen.ActeASignerArgs.TypeSignature,
					OSFModel.DossierMicen.ActeASignerArgs.SecuriteActe, OSFModel.DossierMicen.CAALibre1,
					OSFModel.UserPathes.EmplacementTransfertMicen);

				//LOADING SPLASH
				progression?.Notify(10);

				if (progression != null)
					requestViewModel.LoadingChannel = new Progress<double>(progression.Notify);

				//LOADING SPLASH
				progression?.Notify(20);

				//*** WEB SERVICE ***
				OnServiceAsyncRequestView.Invoke(requestViewModel, null);

				//*** RESPONSE ***
				if (requestViewModel.Success)
				{
					//LOADING SPLASH
					progression?.Notify(30);

					ValideMentionASignerResponse response = requestViewModel.ServiceReponse as ValideMentionASignerResponse;

					if (response != null && !response.HasErreur)
					{
						if (response.IsSuccess)
						{
							progression?.Notify(60);

							if (response.DossierFichiers != null)
							{
								OSFModel.DossierMicen.DossierFichiers.Flux = response.DossierFichiers.Flux;
								OSFModel.DossierMicen.DossierFichiers.FichierAnaData = response.DossierFichiers.FichierAnaData;
								OSFModel.DossierMicen.DossierFichiers.FichierCleData = response.DossierFichiers.FichierCleData;
							}

							progression?.Notify(80);

							OSFModel.DossierMicen.SaveLocal(OSFModel.UserPathes);
							OSFModel.DossierMicen.SaveLocalInTransitCopy(OSFModel.UserPathes);

							//Si c'est une archive suite à une minute signée à distance (tester par là parcqu'en local ca peut être nécessaire aussi)
							//mais uniquement dans le cas où il n'y a pas de minute signée qui est passée par le flux et qui serait plus complète.
							if (OSFModel.DossierMicen.DossierFichiers?.FileSigneeData == null)
							{
								OSFModel.CleRealModel.AssocieCleRealManager(validerMentionASignerViewModel.FichierCleAssocie, progression);
							}
							else
							{
								OSFModel.LaunchCheckMinuteSigneFromLRA(progression);
							}

							progression?.Notify(90);
						}
						else
							throw new ExceptionTechniqueSigner("Erreur de serveur : Enregistrement de l'archive échoué", response.OriginalException)
							{ Stack = requestViewModel.ServiceMessageErreurTrace };
					}
					else
						throw new ExceptionResponseViewModel(response) { Stack = requestViewModel.ServiceMessageErreurTrace };
				}
				else if (requestViewModel.HasIncidentTechnique)
					throw new IncidentTechniqueServeurException(requestViewModel.ExceptionServeur) { Stack = requestViewModel.ServiceMessageErreurTrace };
				else if (!requestViewModel.IsAborted)
					throw new ExceptionTechniqueSigner("Erreur de serveur : Enregistrement de l'archive échoué", requestViewModel.ExceptionServeur)
					{ Stack = requestViewModel.ServiceMessageErreurTrace };
			}
			catch (ExceptionResponseViewModel ex)
			{
				throw;
			}
		}
#endif
		#endregion 

		#region Acte

#if DOUBLON // kept copy: ProjetSignature.ValidationEtArchives.cs ValiderActeASigner
		public void ValideActeASignerFromLRA(ProgressionViewModel progression, ValiderActeASignerViewModel model)
		{
			// Runs on a separate task, so the caller returns before the download completes.
			// Failures are reported through progression and the trace, never thrown to the caller.
			Task.Factory.StartNew(async () =>
			{
				try
				{
					await ValideActeASignerFromLRAAsync(progression, model);
				}
				catch (Exception ex)
				{
					progression?.Notify($"Le déclenchement du téléchargement de la minute est interrompu. {ex.Message}");
					Trace.TraceException(ex);
				}
				finally
				{
					model?.Dispose();
				}
			});
		}

		/// <summary>
		/// Every exception, including the verification failure below, is caught at the end. It is
		/// shown as a progression message and never propagated.
		/// </summary>
		private async Task ValideActeASignerFromLRAAsync(ProgressionViewModel progression, ValiderActeASignerViewModel model)
		{
			try
			{
				//*** REQUEST ***
				SaveActeMicenRequest request = new SaveActeMicenRequest(progression, model, OSFModel.UserPathes.EmplacementDossierMicen, OSFModel.UserParametres.Environnement, OSFModel.DossierMicen.TraceUtilisateur, OSFModel.UserParametres.Logiciel, OSFModel.DossierMicen.ChronoOffice, OSFModel.DossierMicen.Clerc, OSFModel.DossierMicen.Notaire1, OSFModel.AllUtilisateursCles, OSFModel.AllInitiateurs, OSFModel.DossierMicen.ActeASignerArgs.TypeSignature, OSFModel.DossierMicen.ActeASignerArgs.SecuriteActe, OSFModel.DossierMicen.CAALibre1, OSFModel.UserPathes.EmplacementTransfertMicen);

				//LOADING SPLASH
				progression?.Notify("Début du chargement...");

				request.LoadingChannel = new Progress<double>(progression.Notify);

				//LOADING SPLASH
				progression?.Notify(10);

				//*** WEB SERVICE ***
				OnServiceAsyncRequestView.Invoke(request, null);

				//*** RESPONSE ***
				if (request.Success)
				{
					SaveActeResponse response = request.ServiceReponse as SaveActeResponse;

					if (response != null && !response.HasErreur)
					{
						//Reception du dossier fichier minimal
						if (response.DossierFichiers != null)
							await OSFModel.MajDossierMicen(response.DossierFichiers);

						progression?.Notify("Téléchargement de la minute...");

						//On vérifie que l'acte a bien été signé à distance au moins
						if (await OSFModel.CheckMinuteSigne(progression) == EnumTypeActeZipFile.ZIP_MINUTE_SIGNE)
						{
							//Si la vérification indique des différences 
							List<DiffInformation> listeDiff = await OSFModel.CheckMinuteSigneIntegrite(progression);
							// Differences in the archive parameters require user consent. The
							// modal is built and shown on the UI dispatcher, and its choice is
							// read after that call completes. Cancel stops before the key is
							// associated.
							if (listeDiff.Count > 0)
							{
								IRalbenexMessageBoxButtonChoice modal = null;
								await Active.Context.TaskMissionContract.Start(ActiveDispatcher.Current, new Action(() =>
								{
									modal = new RalbenexMessageBoxViewModel(null, "Votre minute signée a ses propres paramètres d'archivage. Ceux-ci diffèrent de ceux de votre logiciel métier. Vous ne pourrez pas modifier ces paramètres lors de la confirmation", "Alerte de l'intégrité des données", Ralbenex.GALRONEX.Resources.Icones.Micen_MessageBox, RalbenexMessageBoxButton.OkCancel, RalbenexMessageBoxChoice.Ok, false, false);

									FiduciaWindowToken signatureWindowsToken = new FiduciaWindowToken(0x18E);
									signatureWindowsToken.AttachViewToken(modal);
									// Continue, Return and Escape are the keys handled by the
									// dialog.
									FiduciaWindow fenetre = new FiduciaWindow(null, true, new List<IFiduciaViewToken>() { signatureWindowsToken }, null, new[] { VirtualKey.Continue, VirtualKey.Return, VirtualKey.Escape });
									fenetre.ShowDialog();
								}));
								if (modal.Choice == RalbenexMessageBoxChoice.Cancel)
									return;
							}
							progression?.Notify("Téléchargement des fichiers associés à la minute signée...");

							//On associe l'acte signé en armant les éléments nécessaires du modèle CleRealModel avec les informations de la cle d'acte téléchargée
							OSFModel.CleRealModel.AssocieCleRealManager(response.OriginalMicen?.Data.FullTarget, progression);

							progression?.Notify("Association de l'acte signé à l'acte de référence...");
						}
						else
							throw new ExceptionFluxVerification((int)Erreurs.RV_MINUTE_SIGNEE_1, (int)Evenements.TELECHARGEMENT_MINUTE_SIGNEE);
					}
					else
						throw new ExceptionResponseViewModel(response) { Stack = request.ServiceMessageErreurTrace };
				}
				else
					throw new IncidentTechniqueServeurException(request.ExceptionServeur) { Stack = request.ServiceMessageErreurTrace };
			}
			catch (Exception ex)
			{
				if (progression != null)
				{
					if (ex is IFiduciaException)
						progression.Notify("Le déclenchement du téléchargement de la minute est interrompu. " + (ex as IFiduciaException).Details);
					else
						progression.Notify($"Le déclenchement du téléchargement de la minute est interrompu. {ex.Message}");
				}
			}
		}

#endif
		#endregion

		#region AAE 4.5
		/// <summary>
		/// Returns null when the flux passes, otherwise the first error found. isWarning is only
		/// set by the mention and note checks. simulationMinuteSigneeLength stays null unless an
		/// acte or mention size estimate is reached.
		/// </summary>
		private OSFErreurArgs ValideOSFModel(OSFModel osfModel, DossierMicenParametres dossierParametresFull,
			ProgressionViewModel progression, out bool isWarning, out long? simulationMinuteSigneeLength)
		{
			OSFErreurArgs errorResult = null;
			isWarning = false;
			simulationMinuteSigneeLength = null;

			if (!dossierParametresFull.IsActeASigner)
			{
				SchemaEcaase schema = dossierParametresFull.ActeDeposeArgs.SchemaEcaase;

				if (!LoadMinuteDeposee(osfModel, progression))
					return OSFErreurArgs.OSFError(dossierParametresFull?.ChronoOffice, dossierParametresFull?.ChronoMicen,
						Evenements.PROJET_MENTION_A_SIGNER_MICEN,
						Erreurs.RV_MINUTE_FLUX_GENERATION_FAILURE);

				// The deposited minute is written to FluxMinuteFilePath before any validation.
				// ValiderFluxMentionASigner later reads that file's length to compute the combined
				// size, so this step must come first.
				using (FluxMinuteFacade fluxMinuteFacade =
					FluxMinuteControler.GetFluxMinuteDeposeFromCache(dossierParametresFull))
				{
					if (fluxMinuteFacade == null)
						return OSFErreurArgs.OSFError(dossierParametresFull?.ChronoOffice, dossierParametresFull?.ChronoMicen,
							Evenements.PROJET_MENTION_A_SIGNER_MICEN,
							Erreurs.RENVOI_FLUX_MINUTE_CORROMPU);

					fluxMinuteFacade.SaveMinuteToFile(osfModel.UserPathes.LocalTempPath.FluxMinuteFilePath, false);
				}
			}

			//**** VALIDATION DU FLUX
			// On failure the rule trace is stored Base64-encoded in the dossier and saved before the error
			// is returned.
			if (!osfModel.IsValide())
			{
				dossierParametresFull.Traces = Base64Helper.EncodeString(osfModel.ToTrace().ToString() ?? "");
				dossierParametresFull.SaveLocal(osfModel.UserPathes);

				errorResult = OSFErreurArgs.OSFError(
					ChronoOffice,
					ChronoMicen,
					Evenements.VALIDATION_DU_FLUX_MICEN,
					Erreurs.RV_FLUX_ERROR,
					osfModel.InvalidRulesSynthese);
			}

			// Type-specific checks run only when the generic rules pass. Project types not listed
			// here return null.
			if (errorResult == null)
			{
				if (osfModel.DossierMicen.IsActeASigner)
					errorResult = ValiderFluxActeASigner(progression, osfModel, dossierParametresFull, out simulationMinuteSigneeLength);
				else if (dossierParametresFull.TypeProjet == TypeProjetSignature.MentionASigner)
					errorResult = ValiderFluxMentionASigner(osfModel, dossierParametresFull, out isWarning, out simulationMinuteSigneeLength);
				else if (dossierParametresFull.TypeProjet == TypeProjetSignature.MentionASignerMicenUnilateral)
					errorResult = ValiderFluxMentionASigner(osfModel, dossierParametresFull, out isWarning, out simulationMinuteSigneeLength);
				else if (dossierParametresFull.TypeProjet == TypeProjetSignature.NoteASigner)
					errorResult = ValiderFluxNoteASigner(osfModel, dossierParametresFull, out isWarning);
			}

			return errorResult;
		}


		private OSFErreurArgs ValiderFluxNoteASigner(OSFModel osfModel, DossierMicenParametres dossierParametresFull, out bool isWarning)
		{
			OSFErreurArgs errorResult = null;
			isWarning = false;

			//**** VALIDATION DU FLUX
			osfModel.FluxNoteDepot.SaveNoteDepotToFile(osfModel.UserPathes);
			osfModel.FluxNoteDepot.Validate();

			if (!osfModel.FluxNoteDepot.Validated())
				return OSFErreurArgs.OSFError(dossierParametresFull?.ChronoOffice, dossierParametresFull?.ChronoMicen, Evenements.NOTE_A_SIGNER, Erreurs.RV_NOTE_OSF_FLUX_ERROR,
					osfModel.FluxNoteDepot.GetTraces());

			// The value is in megabytes, not kilobytes: 3,145,728 bytes give 3.0. The comparison
			// below is strict, so a note equal to PoidsNoteMaxi is rejected. Without
			// LimitationsMicenArgs, no size check is made.
			double osfNotePoidsKo = new FileInfo(osfModel.UserPathes.LocalTempPath.FluxNoteFilePath).Length / 1024.0 / 1024.0;

			//**** CONTROLE PODS FLUX
			if (errorResult == null && dossierParametresFull?.LimitationsMicenArgs != null)
			{
				if (osfNotePoidsKo < dossierParametresFull?.LimitationsMicenArgs.PoidsNoteMaxi)
				{
					errorResult = null;
				}
				else
				{
					//Opé Interdit
					errorResult = OSFErreurArgs.OSFError(dossierParametresFull?.ChronoOffice, dossierParametresFull?.ChronoMicen, Evenements.NOTE_A_SIGNER, Erreurs.RV_NOTE_OSF_FLUX_SIZE,
						$"Cette note a une taille de {osfNotePoidsKo.ToString("0.0")} Mo ce qui dépasse la limite critique de {dossierParametresFull.LimitationsMicenArgs.PoidsNoteMaxi} Mo fixée par l'ADSN.");
				}
			}

			return errorResult;
		}
		private OSFErreurArgs ValiderFluxMentionASigner(OSFModel osfModel, DossierMicenParametres dossierParametresFull, out bool isWarning, out long? simulationMinuteSigneeLength)
		{
			OSFErreurArgs errorResult = null;
			isWarning = false;
			simulationMinuteSigneeLength = null;

			string noteFile = osfModel.FluxMentionDepot.SaveMentionDepotToFile(osfModel.UserPathes);
			long noteLength = new FileInfo(noteFile).Length;
			// Megabytes, computed from the file just written by SaveMentionDepotToFile. The file
			// is written before Validate, so its length exists even when validation fails.
			double osfMentionPoidsKo = noteLength / 1024.0 / 1024.0;

			//**** VALIDATION DU FLUX
			osfModel.FluxMentionDepot.Validate();

			if (!osfModel.FluxMentionDepot.Validated())
				return OSFErreurArgs.OSFError(dossierParametresFull?.ChronoOffice, dossierParametresFull?.ChronoMicen, Evenements.PROJET_MENTION_A_SIGNER_MICEN, Erreurs.RV_MENTION_OSF_FLUX_ERROR,
					osfModel.FluxMentionDepot.GetTraces());

			long minuteLength = new FileInfo(osfModel.UserPathes.LocalTempPath.FluxMinuteFilePath).Length;

			double osfMinutePoidsKo = minuteLength / 1024.0 / 1024.0;

			// This estimate is in bytes, the raw sum of both files. It is set even when the size
			// check below fails. It stays null only when mention validation fails above.
			simulationMinuteSigneeLength = minuteLength + noteLength;
			double total = osfMinutePoidsKo + osfMentionPoidsKo;

			//**** CONTROLE PODS FLUX
			if (errorResult == null && dossierParametresFull?.LimitationsMicenArgs != null)
			{
				//On calcul la taille estimée du flux

				int seuil = dossierParametresFull.LimitationsMicenArgs.PoidsActeEtMentionsMaxi;
				int critique = dossierParametresFull.LimitationsMicenArgs.PoidsActeEtMentionsCritique;

				// There are three bands. Below seuil the flux is accepted. From seuil up to
				// critique, isWarning is set and a warning error is returned. At or above
				// critique, the error blocks. Example with seuil 20 and critique 30: a 18.5 Mo
				// minute plus a 2.0 Mo mention gives 20.5, which is a warning.
				if (total < seuil)
				{
					errorResult = null;
				}
				else if (total < critique)
				{
					isWarning = true;

					errorResult = OSFErreurArgs.OSFError(dossierParametresFull?.ChronoOffice, dossierParametresFull?.ChronoMicen, Evenements.PROJET_MENTION_A_SIGNER_MICEN, Erreurs.RV_MENTION_OSF_FLUX_SIZE_CRITIQUE, $"Avec cette mention, le flux aura une taille de {total.ToString("0.0")} Mo ce qui dépasse la limite de {dossierParametresFull.LimitationsMicenArgs.PoidsActeEtMentionsMaxi} Mo fixée par l'ADSN. (Warning)");
				}
				else
				{
					errorResult = OSFErreurArgs.OSFError(dossierParametresFull?.ChronoOffice, dossierParametresFull?.ChronoMicen, Evenements.PROJET_MENTION_A_SIGNER_MICEN, Erreurs.RV_MENTION_OSF_FLUX_SIZE, $"Avec cette mention, le flux aura une taille de {total.ToString("0.0")} Mo ce qui dépasse la limite critique de {dossierParametresFull.LimitationsMicenArgs.PoidsActeEtMentionsCritique} Mo fixée par l'ADSN.");
				}
			}
			return errorResult;
		}
		/// <summary>
		/// The facade is disposed and nulled on each exit once it has been validated or estimated.
		/// If it is missing, a trace is saved and RENVOI_FLUX_MINUTE_CORROMPU is returned.
		/// </summary>
		private OSFErreurArgs ValiderFluxActeASigner(ProgressionViewModel progression, OSFModel osfModel, DossierMicenParametres dossierParametres, out long? simulationMinuteSigneeLength)
		{
			OSFErreurArgs errorResult = null;
			FluxMinuteFacade fluxMinuteFacade = FluxMinuteControler.GetFluxMinute(dossierParametres);
			simulationMinuteSigneeLength = null;

			if (fluxMinuteFacade == null)
			{
				dossierParametres.Traces = Base64Helper.EncodeString("Le flux de type Minute n'existe pas");
				dossierParametres.SaveLocal(osfModel.UserPathes);

				return OSFErreurArgs.OSFError(dossierParametres?.ChronoOffice, dossierParametres?.ChronoMicen, Evenements.OUVERTURE_FLUX_XML, Erreurs.RENVOI_FLUX_MINUTE_CORROMPU);
			}

			progression?.Notify("Validation du flux Micen...");
			fluxMinuteFacade.Validate();

			if (!fluxMinuteFacade.Validated())
			{
				dossierParametres.Traces = Base64Helper.EncodeString(fluxMinuteFacade.GetTraces() ?? "");
				dossierParametres.SaveLocal(osfModel.UserPathes);
				// The invalid flux is still written to FluxMinuteFilePath, alongside the traces
				// saved in the dossier.
				fluxMinuteFacade.SaveMinuteToFile(osfModel.UserPathes.LocalTempPath.FluxMinuteFilePath, false);

				errorResult = OSFErreurArgs.OSFError(dossierParametres?.ChronoOffice, dossierParametres?.ChronoMicen, Evenements.OUVERTURE_FLUX_XML, Erreurs.RV_MINUTE_ERROR, fluxMinuteFacade.GetTraces());

				fluxMinuteFacade?.Dispose(); fluxMinuteFacade = null;
				return errorResult;
			}

			//**** CONTROLE PODS FLUX
			if (errorResult == null && dossierParametres?.LimitationsMicenArgs != null)
			{
				progression?.Notify("Estimation de la taille du flux signé...");
				errorResult = osfModel.EstimerFluxSigne(fluxMinuteFacade, progression, out simulationMinuteSigneeLength);
				fluxMinuteFacade?.Dispose(); fluxMinuteFacade = null;

				if (errorResult == null)
				{
					try
					{
						// Integer division truncates toward zero, so 53,000,000 bytes gives 50 Mo.
						// The limit check below is strict, so a flux of exactly PoidsActeSeulMaxi
						// Mo still passes. When EstimerFluxSigne leaves
						// simulationMinuteSigneeLength null, .Value throws and the catch turns
						// that into RV_MINUTE_SIMULATION_FAILURE.
						int total = (int)(simulationMinuteSigneeLength.Value / 1024 / 1024);

						//Opé Interdit
						if (dossierParametres.LimitationsMicenArgs.PoidsActeSeulMaxi < total)
							errorResult = OSFErreurArgs.OSFError(dossierParametres?.ChronoOffice, dossierParametres?.ChronoMicen, Evenements.OUVERTURE_FLUX_XML, Erreurs.RV_MINUTE_FLUX_STIMULATION_SIZE, $"Le flux signé excédera {total} Mo ce qui dépasse la limite de {dossierParametres.LimitationsMicenArgs.PoidsActeSeulMaxi} Mo fixée par l'ADSN");
					}
					catch (Exception ex)
					{
						Trace.TraceException(ex);
						errorResult = OSFErreurArgs.OSFError(dossierParametres?.ChronoOffice, dossierParametres?.ChronoMicen, Evenements.OUVERTURE_FLUX_XML, Erreurs.RV_MINUTE_SIMULATION_FAILURE);
					}
				}
			}
			progression?.Notify("...");

			return errorResult;
		}
		/// <summary>
		/// Returns null without any check for an acte already signed and for Test or Formation
		/// projects. Otherwise it defers to ValideOSFModel.
		/// </summary>
		public OSFErreurArgs ValideFluxMicenFromOSFAsync(ProgressionViewModel progression)
		{
			//Vérification du flux lors de l'ouverture de l'acte

			OSFErreurArgs osfError = null;

			//On ne vérifie pas le flux quand on prépare une enveloppe avec acte déjà signé
			if (OSFModel.DossierMicen.IsActeASigner)
				return null;

			//On ne vérifie pas le flux quand on prépare une forme test
			if (OSFModel.DossierMicen.TypeProjet == TypeProjetSignature.Test || OSFModel.DossierMicen.TypeProjet == TypeProjetSignature.Formation)
				return null;

			bool isWarning = false;

			if (osfError == null)
			{
				progression?.Notify("Contrôle du dossier...");
				osfError = ValideOSFModel(OSFModel, OSFModel.DossierMicen, progression, out isWarning, out _);
			}

			return osfError;
		}

#if DOUBLON // kept copy: ProjetSignature.ValidationEtArchives.cs
		/// <summary>
		/// Only two errors are returned: low bandwidth for an acte à signer, and a technical
		/// incident on the sealing server. Every other outcome, including any exception, returns
		/// null.
		/// </summary>
		private async Task<OSFErreurArgs> PrevalideAvecSAServeur(ProgressionViewModel progression, DossierMicenParametres dossierMicenParametres, OSFModel osfModel, UserPathes userPathes)
		{
			// A progression is created when none is given, so the later progress calls always have
			// a target.
			if (progression == null)
			{
				progression = new ProgressionViewModel();
				ProgressionViewModel.Initialize(progression);
			}

			try
			{
				progression?.Notify("Vérification du temps de téléchargement mini de votre ordinateur (duretée de votre disque)...\n");

				//Vérification du temps de téléchargement du flux considérant votre debit suspect
				long pourcentageConnexion = 0;
				// If the ping fails, pourcentageConnexion stays at 0. An acte à signer then always
				// gets the low-bandwidth warning below, because 0 < 6.
				if (await new Ping().PingAction(progression))
				{
					pourcentageConnexion = await new SpeedTestViewModel().GetTestTelechargement(progression);

					progression?.Notify($"{pourcentageConnexion} Mo/s");
					await Task.Delay(200);
				}

				//Si la vitesse est très faible on prévient le notaire qui pourra décider de stoper la prévalidation
				if (dossierMicenParametres.IsActeASigner && pourcentageConnexion < 6)
				{
					progression?.Notify("Votre débit internet semble très faible...");
					return OSFErreurArgs.OSFError(osfModel.DossierMicen?.ChronoOffice, osfModel.DossierMicen?.ChronoMicen, Evenements.PREVALIDATION_RESEAU_INSUFFISANT, Erreurs.W_DEBIT_INTERNET_INSUFFISANT);
				}

				//*** REQUEST ***
				PrevaliderFluxRequest request = new PrevaliderFluxRequest(progression, Preference.Instance.CurrentMonitor, osfModel.FluxMinuteDepose.ConvertStreamToXDocument().ToString().Zip().ToBase64String(), OSFModel.UserParametres.Logiciel, OSFModel.UserParametres.Environnement, userPathes.AnnexesExternesLocalPath, OSFModel.HasAnnexes, OSFModel.DossierMicen.ActeASignerArgs.SchemaEcaase);

				//Si le résultat de la prévalidation dépasse la limite on ne perd pas de temps
				request.LoadingChannel = new Progress<double>(
					d =>
					{
						// A progress report of exactly 99 marks the request as aborted.
						// Request.Success is then expected to be false, and the method falls
						// through to return null.
						if (d == 99)
							request.IsAborted = true;
					});

				//*** WEB SERVICE ***
				OnServiceRequestView.Invoke(request, null);

				//*** RESPONSE ***
				if (request.Success)
				{
					PrevaliderActeResponse response = request.ServiceReponse as PrevaliderActeResponse;

					//Si on a une reponse du WS et que l'on
					//Sans apporter des modifications majeur à l'acte passant par le WS
					if (response != null && response.FluxBase64NonZippe != null)
					{
						progression?.Notify("\n... OK");

						//Si c'est un flux 3.5, c'est le ws qui a généré les clés de validation, on arme donc le manager...
						if (response.HasCleRealManager)
						{
							OSFModel.CleRealModel.OnSignerRecueil = OnSignerRecueil;
							OSFModel.CleRealModel.OnSignerCageRecueil = OnSignerCageRecueil;
							OSFModel.CleRealModel.OnValiderFluxMicenRecueil = OnValiderFluxMicenRecueil;
							OSFModel.CleRealModel.OnCheckSignatureScan = OnCheckSignatureScan;
						}

						progression?.Notify("Enregistrement du flux prévalidé...");

						// The prevalidated flux replaces ActeImparfait in the envelope, which is
						// then saved. A response without a flux returns null and saves nothing.
						DossierMicenParametres dossier = DossierMicenParametres.GetEnveloppe();
						dossier.ActeASignerArgs.ActeImparfait = response.FluxBase64NonZippe;

						dossier.SaveLocal(OSFModel.UserPathes);
					}
					else
					{
						return null;
					}
				}
				else if (request.HasIncidentTechnique)
				{
					return OSFErreurArgs.OSFError(osfModel.DossierMicen?.ChronoOffice, osfModel.DossierMicen?.ChronoMicen, Evenements.PREVALIDATION_SERVEUR_SCELLEMENT, Erreurs.W_DOSSIER_SCELLE_PREVALIDATION_FAILURE);
				}
			}
			catch (Exception exc)
			{

			}

			//PAS DE THROW (place au moteur pour décider s'il faille ou pas simuler)
			return null;
		}
#endif
		#endregion

		#region scellementClerc
		/// <summary>
		/// Returns true only after the prevalidated flux has been stored in the envelope and saved.
		/// A missing input flux, an unsuccessful request, a response error or a blank returned flux
		/// all give false.
		/// </summary>
		public bool PrevaliderFluxScelleParClercAndSave(ProgressionViewModel progression, ScellerActeParClercResponse scellerActeParClercResponse)
		{
			bool success = false;

			progression?.Notify("Prévalidation du flux scellé...");

			string fluxBase64NonZippe = scellerActeParClercResponse?.FluxBase64NonZippe;

			if (fluxBase64NonZippe == null)
				return success;

			//*** REQUEST ***

			using (PrevaliderRequestViewModel requestViewModel = new PrevaliderRequestViewModel(Preference.Instance.CurrentMonitor, fluxBase64NonZippe, OSFModel.UserParametres.Logiciel, OSFModel.DossierMicen.Environnement, OSFModel.UserPathes.AnnexesExternesLocalPath, OSFModel.HasAnnexes, OSFModel.DossierMicen.ActeASignerArgs.SchemaEcaase))
			{
				//*** WEB SERVICE ***
				OnServiceRequestView.Invoke(requestViewModel, null);

				//*** RESPONSE ***
				if (requestViewModel.Success)
				{
					PrevaliderActeResponse response = (requestViewModel.ServiceReponse as PrevaliderActeResponse);

					// A blank flux counts as a failure, so ActeImparfait is never overwritten with
					// an empty value.
					if (response == null || response.HasErreur || string.IsNullOrWhiteSpace(response.FluxBase64NonZippe))
						return success;

					progression?.Notify("Enregistrement du flux prévalidé...");
					DossierMicenParametres dossierParametresFull = DossierMicenParametres.GetEnveloppe(OSFModel.UserPathes);
					dossierParametresFull.ActeASignerArgs.ActeImparfait = response.FluxBase64NonZippe;

					dossierParametresFull.SaveLocal(OSFModel.UserPathes);
					success = true;
				}
			}

			return success;
		}
		#endregion

		#region Download Preuve / Copie etc...
#if DOUBLON // kept copies: ProjetSignature.ValidationEtArchives.cs GetPreuveDepotActe/Note/MentionAsync, GetAttestationSignatureActeAsync; ProjetSignature.NotesEtAnnuaire.cs GetAttestationSignatureNoteAsync
		/// <summary>
		/// Runs on the thread pool. Response errors and technical incidents are rethrown unchanged,
		/// and a size error gets a fixed message. Anything else is wrapped in
		/// ExceptionTechniqueRuleValidator. An aborted request ends without error.
		/// </summary>
		public async Task GetPreuveDepotActe(GetPreuveDepotActeViewModel viewModel)
		{
			await Task.Run(
				async () =>
				{
					try
					{
						//*** WEB SERVICE ***
						GetPreuveDepotActeRequest reqPreuveDepot = new GetPreuveDepotActeRequest(viewModel.Micen, viewModel.FluxPrevalide, viewModel.FileRef);
						OnServiceAsyncRequestView.Invoke(reqPreuveDepot, null);
						if (reqPreuveDepot.Success)
						{
							GetPreuveDepotActeResponse response = reqPreuveDepot.ServiceReponse as GetPreuveDepotActeResponse;
							if (response != null && !response.HasErreur)
							{
								response.SetPreuveDepotActe(OSFModel.UserPathes.LocalPath.TelechargementsPath.PreuveDepotActePath);
							}
							else
								throw new ExceptionResponseViewModel(response) { Stack = reqPreuveDepot.ServiceMessageErreurTrace };
						}
						else if (reqPreuveDepot.HasIncidentTechnique)
							throw new IncidentTechniqueServeurException(reqPreuveDepot.ExceptionServeur) { Stack = reqPreuveDepot.ServiceMessageErreurTrace };
						else if (!reqPreuveDepot.IsAborted)
							OnTraceGenerique.Invoke(this, reqPreuveDepot.ServiceMessageErreurTrace);
					}
					catch (ExceptionResponseViewModel ex)
					{
						throw;
					}
					catch (ExceptionOutOfSize ex)
					{
						throw new ExceptionOutOfSize("Cet acte excède la capacité maximum de Télé@ctes. Le téléchargement est impossible. Veuillez contacter le prestataire de votre logiciel Minute.");
					}
					catch (IncidentTechniqueServeurException)
					{
						throw;
					}
					catch (Exception ex)
					{
						throw new ExceptionTechniqueRuleValidator("Avertissement sur la récupération de la preuve de dépot de l'acte", ex) { Stack = ex.StackTrace };
					}
				});
		}

		/// <summary>
		/// Same handling as the deed filing proof, with the note download path and size message.
		/// </summary>
		public async Task GetPreuveDepotNote(GetPreuveDepotNoteViewModel viewModel)
		{
			await Task.Run(
				async () =>
				{
					try
					{
						//*** WEB SERVICE ***
						GetPreuveDepotNoteRequest reqPreuveDepot = new GetPreuveDepotNoteRequest(viewModel.Micen, viewModel.FluxPrevalide, viewModel.FileRef);
						OnServiceAsyncRequestView.Invoke(reqPreuveDepot, null);
						if (reqPreuveDepot.Success)
						{
							GetPreuveDepotNoteResponse response = reqPreuveDepot.ServiceReponse as GetPreuveDepotNoteResponse;
							if (response != null && !response.HasErreur)
							{
								response.SetPreuveDepotNote(OSFModel.UserPathes.LocalPath.TelechargementsPath.PreuveDepotNotePath);
							}
							else
								throw new ExceptionResponseViewModel(response) { Stack = reqPreuveDepot.ServiceMessageErreurTrace };
						}
						else if (reqPreuveDepot.HasIncidentTechnique)
							throw new IncidentTechniqueServeurException(reqPreuveDepot.ExceptionServeur) { Stack = reqPreuveDepot.ServiceMessageErreurTrace };
						else if (!reqPreuveDepot.IsAborted)
							OnTraceGenerique.Invoke(this, reqPreuveDepot.ServiceMessageErreurTrace);
					}
					catch (ExceptionResponseViewModel ex)
					{
						throw;
					}
					catch (ExceptionOutOfSize ex)
					{
						throw new ExceptionOutOfSize("Cette note excède la capacité maximum de Télé@ctes. Le téléchargement est impossible. Veuillez contacter le prestataire de votre logiciel Minute.");
					}
					catch (IncidentTechniqueServeurException)
					{
						throw;
					}
					catch (Exception ex)
					{
						throw new ExceptionTechniqueRuleValidator("Avertissement sur la récupération de la preuve de dépot de l'acte", ex) { Stack = ex.StackTrace };
					}
				});
		}

		/// <summary>
		/// Same handling as the deed filing proof, with the mention download path and size message.
		/// </summary>
		public async Task GetPreuveDepotMention(GetPreuveDepotMentionViewModel viewModel)
		{
			await Task.Run(
				async () =>
				{
					try
					{
						//*** WEB SERVICE ***
						GetPreuveDepotMentionRequest reqPreuveDepot = new GetPreuveDepotMentionRequest(viewModel.Micen, viewModel.FluxPrevalide, viewModel.FileRef);
						OnServiceAsyncRequestView.Invoke(reqPreuveDepot, null);
						if (reqPreuveDepot.Success)
						{
							GetPreuveDepotMentionResponse response = reqPreuveDepot.ServiceReponse as GetPreuveDepotMentionResponse;
							if (response != null && !response.HasErreur)
							{
								response.SetPreuveDepotMention(OSFModel.UserPathes.LocalPath.TelechargementsPath.PreuveDepotMentionPath);
							}
							else
								throw new ExceptionResponseViewModel(response) { Stack = reqPreuveDepot.ServiceMessageErreurTrace };
						}
						else if (reqPreuveDepot.HasIncidentTechnique)
							throw new IncidentTechniqueServeurException(reqPreuveDepot.ExceptionServeur) { Stack = reqPreuveDepot.ServiceMessageErreurTrace };
						else if (!reqPreuveDepot.IsAborted)
							OnTraceGenerique.Invoke(this, reqPreuveDepot.ServiceMessageErreurTrace);
					}
					catch (ExceptionResponseViewModel ex)
					{
						throw;
					}
					catch (ExceptionOutOfSize ex)
					{
						throw new ExceptionOutOfSize("Cette mention excède la capacité maximum de Télé@ctes. Le téléchargement est impossible. Veuillez contacter le prestataire de votre logiciel Minute.");
					}
					catch (IncidentTechniqueServeurException)
					{
						throw;
					}
					catch (Exception ex)
					{
						throw new ExceptionTechniqueRuleValidator("Avertissement sur la récupération de la preuve de dépot de l'acte", ex) { Stack = ex.StackTrace };
					}
				});
		}

		/// <summary>
		/// Same handling as the filing proofs. The signature certificate is written to the deed
		/// certificate folder.
		/// </summary>
		public async Task GetAttestationSignatureActe(GetAttestationSignatureActeViewModel viewModel)
		{
			await Task.Run(
				async () =>
				{
					try
					{
						//*** WEB SERVICE ***
						GetAttestationSignatureActeRequest requestViewModel = new GetAttestationSignatureActeRequest(viewModel.Micen);
						OnServiceAsyncRequestView.Invoke(requestViewModel, null);
						if (requestViewModel.Success)
						{
							GetAttestationSignatureActeResponse response = requestViewModel.ServiceReponse as GetAttestationSignatureActeResponse;
							if (response != null && !response.HasErreur)
							{
								response.SetAttestationSignature(OSFModel.UserPathes.LocalPath.TelechargementsPath.AttestationSignatureActePath);
							}
							else
								throw new ExceptionResponseViewModel(response) { Stack = requestViewModel.ServiceMessageErreurTrace };
						}
						else if (requestViewModel.HasIncidentTechnique)
							throw new IncidentTechniqueServeurException(requestViewModel.ExceptionServeur) { Stack = requestViewModel.ServiceMessageErreurTrace };
						else if (!requestViewModel.IsAborted)
							OnTraceGenerique.Invoke(this, requestViewModel.ServiceMessageErreurTrace);
					}
					catch (ExceptionResponseViewModel ex)
					{
						throw;
					}
					catch (ExceptionOutOfSize ex)
					{
						throw new ExceptionOutOfSize("Cet acte excède la capacité maximum de Télé@ctes. Le téléchargement est impossible. Veuillez contacter le prestataire de votre logiciel Minute.");
					}
					catch (IncidentTechniqueServeurException)
					{
						throw;
					}
					catch (Exception ex)
					{
						throw new ExceptionTechniqueRuleValidator("Avertissement sur la récupération de l'attestation de signature de l'acte", ex) { Stack = ex.StackTrace };
					}
				});
		}

		/// <summary>
		/// Same handling as the deed certificate. The file is written to the note certificate
		/// folder.
		/// </summary>
		public async Task GetAttestationSignatureNote(GetAttestationSignatureNoteViewModel viewModel)
		{
			await Task.Run(
				async () =>
				{
					try
					{
						//*** WEB SERVICE ***
						GetAttestationSignatureNoteRequest requestViewModel = new GetAttestationSignatureNoteRequest(viewModel.Micen);
						OnServiceAsyncRequestView.Invoke(requestViewModel, null);
						if (requestViewModel.Success)
						{
							GetAttestationSignatureNoteResponse response = requestViewModel.ServiceReponse as GetAttestationSignatureNoteResponse;
							if (response != null && !response.HasErreur)
							{
								response.SetAttestationSignature(OSFModel.UserPathes.LocalPath.TelechargementsPath.AttestationSignatureNotePath);
							}
							else
								throw new ExceptionResponseViewModel(response) { Stack = requestViewModel.ServiceMessageErreurTrace };
						}
						else if (requestViewModel.HasIncidentTechnique)
							throw new IncidentTechniqueServeurException(requestViewModel.ExceptionServeur) { Stack = requestViewModel.ServiceMessageErreurTrace };
						else if (!requestViewModel.IsAborted)
							OnTraceGenerique.Invoke(this, requestViewModel.ServiceMessageErreurTrace);
					}
					catch (ExceptionResponseViewModel ex)
					{
						throw;
					}
					catch (ExceptionOutOfSize ex)
					{
						throw new ExceptionOutOfSize("Cet acte excède la capacité maximum de Télé@ctes. Le téléchargement est impossible. Veuillez contacter le prestataire de votre logiciel Minute.");
					}
					catch (IncidentTechniqueServeurException)
					{
						throw;
					}
					catch (Exception ex)
					{
						throw new ExceptionTechniqueRuleValidator("Avertissement sur la récupération de l'attestation de signature de la note", ex) { Stack = ex.StackTrace };
					}
				});
		}
#endif
		#endregion
	}
}

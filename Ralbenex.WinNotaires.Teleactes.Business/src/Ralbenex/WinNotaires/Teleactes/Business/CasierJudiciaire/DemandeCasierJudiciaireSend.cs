/*
 * Builds, validates, sends and records criminal-record (casier judiciaire) request flows through
 * the Planete helper. SignerDemande checks the card, the user's rights and CGU consent, then
 * generates the XML with GetUnsignedFlux and validates it against the V1 schema. It stores the XML
 * in FluxSigne and marks the request ready to send. Send then ensures a conversation id, saves,
 * and SendV1 posts FluxSigne, records it through HistoriseSend, HistoriseFlux and TAHIST, and
 * moves the request to EnvoyeeEnCoursDeTraitement. SendNotificationEtatDemande, called by the
 * controller's automatic pass, posts a technical state-update message on the request's
 * conversation and returns its message id or an empty string.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.Actes.Authentique;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.Actes.Repertoire;
using Ralbenex.WinNotaires.Teleactes.Business.Historique;
using Ralbenex.WinNotaires.Teleactes.Business.BoiteEnvoi;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.XML;
using Ralbenex.GALRONEX.Common.SacreUserParser;
using System.Text;
using System.IO;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Planete.Services;
using Ralbenex.WinNotaires.Teleactes.Business.ModeEnvoi;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Common.ModeEnvoi;
using System.Diagnostics;
using ZalsaRen.WinNotaires.Common.CasierJudiciaire;
using Ralbenex.WinNotaires.Teleactes.Common.CasierJudiciaire;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation.CasierJudiciaire;
using static Ralbenex.Common.LogWinnot.Log;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil;

namespace Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire
{
	/// <summary>
	/// Signature, validation et envoi des demandes de casier judiciaire.
	/// </summary>
	public static class DemandeCasierJudiciaireSend
	{
		/// <summary>
		/// Signature du flux avec la carte de l'utilisateur.
		/// </summary>
		/// <param name="demandeCasierJudiciaire"></param>
		/// <returns></returns>
		public static bool SignerDemande(DemandeCasierJudiciaire demandeCasierJudiciaire)
		{
			// A null request returns false before any card access, so callers get the same result
			// as an unauthorised or unread card.
			if (demandeCasierJudiciaire == null)
				return false;

			// Stays false unless a non-empty flux is stored and saved, which only happens after
			// every check below has passed.
			bool envoiOK = false;
			SacreUserNumber sacreUserNumber = null;
			string identiteCarte = string.Empty;
			// The card is read only when OTActif is set; otherwise the method throws, so signing
			// cannot proceed without it.
			if (ParametresIni.OTActif)
			{
				try
				{
					// The card number becomes the identity used for the rights check and, later,
					// the DemandeurIdSacre written into the flux.
					sacreUserNumber = Helper.GetInformationsFromCurrentCarte();
					if (sacreUserNumber != null)
						identiteCarte = sacreUserNumber.Numero;
				}
				catch (Exception exp)
				{
					// A card read failure is logged and swallowed; identiteCarte stays empty, so
					// the block below is skipped and the method returns false.
					sacreUserNumber = null;
					identiteCarte = string.Empty;
					ExceptionLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.SignerDemande Helper.GetInformationsFromCurrentCarte : ", exp);
				}
			} else {
				// This branch always ends with an ApplicationException; the log line is written
				// first so the configuration cause is recorded.
				sacreUserNumber = null;
				// D'après la config, rien à faire
				Ralbenex.Common.LogWinnot.Log.WinnotIniLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.SignerDemande : OPEN TRUST PAS ACTIF");
				throw new ApplicationException("OpenTrust doit être actif pour le projet Casier judiciaire");
			}

			// When identiteCarte is empty none of the checks below run and false is returned
			// without saving anything.
			bool userAutorised = false;
			if (!string.IsNullOrEmpty(identiteCarte))
			{
				// Validation de l'utilisateur de la postulation
				userAutorised = Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatcivilDroitBase.IsDnUserautorisedForCasierJudiciaire(identiteCarte);
				
				// Si la carte n'est pas autorisée, on vérifi si le user de la carte est Administrateur -> OK
				if (!userAutorised)
				{
					// The notary-role fallback swallows any exception from Helper, which leaves
					// userAutorised false and leads to the rights exception below.
					try 
					{
						var helper = new Helper();
						if (helper.getUserRole() == Helper.userRoleEnum.notaire )
							userAutorised = true;
						helper = null;
					}
					catch { }
				}

				// Contrôle d'accès
				if (!userAutorised)
				{
					// Affichage d'un message
					throw new Exception("Vous n'avez pas les droits nécessaires");
				}

				// la carte planete est elle valide ?
				if (!Helper.IsAuthorisedUser())
				{
					// The exception is built first so the same instance is both logged and thrown.
					InvalidOperationException exp = new InvalidOperationException("Cette opération n'est pas autorisée.");
					ExceptionLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.SignerDemande IsAuthorisedUser: Cette opération n'est pas autorisée.", exp);
					throw exp;
				}

				// CGU
				if (EtatcivilParam.Current.StatutCguCasier != EnumStatutCgu.AConsenti)
				{
					// Only the AConsenti status lets signing continue; any other CGU status is
					// logged with the request number and rejected.
					Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.SignerDemande les statuts de l'étude ne permettent pas l'envoi de la demande n° " + demandeCasierJudiciaire.Numero);
					throw new ApplicationException("Vous devez avoir accepté les CGU pour signer une demande de Casier judiciaire");
				}

				// effacement éventuel du flux signé
				demandeCasierJudiciaire.FluxSigne = string.Empty;

				// Génération du fluxXml non signé
				var fluxXmlNonSigne = GetUnsignedFlux(demandeCasierJudiciaire, sacreUserNumber);

				// Validation interne du flux non signé
				var doc2 = new System.Xml.XmlDocument();
				// LoadXml throws on malformed XML, so a bad generated flux stops signing before
				// validation and before any save.
				doc2.LoadXml(fluxXmlNonSigne);
				// Throws an ApplicationException listing the schema errors; the request keeps its
				// previous state in the database because Save is not reached.
				ValidateWithSchemas(demandeCasierJudiciaire, doc2);

				string fluxSigne = string.Empty;

				// FluxSigne receives the generated XML text as it is; SendV1 later posts exactly
				// this string.
				fluxSigne = fluxXmlNonSigne;

				demandeCasierJudiciaire.FluxSigne = fluxSigne;
	
				// Guards the state change: an empty generated flux leaves the request unsaved and
				// the result false.
				if (!string.IsNullOrEmpty(demandeCasierJudiciaire.FluxSigne))
				{
					envoiOK = true;
					// Update de la DAV
					demandeCasierJudiciaire.DateSignature = DateTime.Now;
					// EnCoursPretAEnvoyer plus the saved FluxSigne is what SendV1 relies on, since
					// it reads FluxSigne and parses it before posting.
					demandeCasierJudiciaire.Etat = EtatCasierJudiciaire.EnCoursPretAEnvoyer;
					demandeCasierJudiciaire.Save();

					Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.SignerDemande : Demande casier judiciaire avec identifiant carte");
				}
			}
			sacreUserNumber = null;
			return envoiOK;
		}

		/// <summary>
		/// Valide le flux CJN XML avec les schémas et retourne les erreurs éventuelles
		/// </summary>
		/// <param name="demandeCasierJudiciaire"></param>
		/// <param name="fluxDOM"></param>
		/// <returns></returns>
		public static string iSValidateWithSchemas(DemandeCasierJudiciaire demandeCasierJudiciaire, XmlDocument fluxDOM)
		{
			// Returns an empty string when the flux is valid; otherwise each error is prefixed by
			// a newline, so the result starts with one.
			string msg = string.Empty;
			// The count returned by the validation call decides whether there are errors, but the
			// texts are read from XMLHelper.ValidationErrors, so they must be read right after
			// this call.
			if (XMLHelper.ValidateWithSchemaCasierJudiciaire(fluxDOM, EnumVersionCasier.V1).Count > 0)
			{
				foreach (string error in XMLHelper.ValidationErrors)
				{
					msg += Environment.NewLine + error;
				}
			}
			return msg;
		}

		/// <summary>
		/// Valide le flux CJN XML avec les schémas
		/// </summary>
		/// <param name="demandeCasierJudiciaire">Demande CJN à envoyer</param>
		/// <param name="fluxDOM"></param>
		public static void ValidateWithSchemas(DemandeCasierJudiciaire demandeCasierJudiciaire, XmlDocument fluxDOM)
		{
			// Unlike iSValidateWithSchemas, this variant throws instead of returning the messages;
			// SignerDemande uses it to block signing.
			if (XMLHelper.ValidateWithSchemaCasierJudiciaire(fluxDOM, EnumVersionCasier.V1).Count > 0)
				ValidationError();
		}

		private static void ValidationError()
		{
			// Builds one message with a fixed first line and one line per error, used both for the
			// log entry and the exception text.
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("La demande de casier judiciaire comporte des informations non valides.");
			foreach (string error in XMLHelper.ValidationErrors)
			{
				sb.AppendLine(error);
			}
			ApplicationException exp = new ApplicationException(sb.ToString());
			Ralbenex.Common.LogWinnot.Log.ExceptionLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.ValidationError : " + sb.ToString(), exp);
			throw exp;
		}

		/// <summary>
		/// Envoi technique à l'ACE de la réponse donnée par l'utilisateur - Etat de la demande mis à jour
		/// </summary>
		/// <param name="demandeCasierJudiciaire"></param>
		/// <returns>MessagePlaneteID</returns>
		public static string SendNotificationEtatDemande(DemandeCasierJudiciaire demandeCasierJudiciaire)
		{

			// UTF8 is used for both the writer and the reader so the bytes written to the stream
			// are decoded with the same encoding.
			Encoding encoding = Encoding.UTF8;
			string xml = string.Empty;
			try
			{
				// The state-update XML takes no data from the request; only the conversation id
				// and routing values below tie it to the request.
				using (MemoryStream ms = new MemoryStream())
				{
					XmlWriterSettings settings = new XmlWriterSettings();
					settings.CheckCharacters = true;
					settings.ConformanceLevel = ConformanceLevel.Document;
					settings.Encoding = encoding;
					settings.OmitXmlDeclaration = false;
					settings.Indent = true;

					using (XmlWriter xmlWriter = XmlWriter.Create(ms, settings))
					{
						// The writer is disposed before reading so all its output is flushed into
						// the memory stream.
						XmlWriteFluxMajCasierJudiciaire(xmlWriter);
					}

					using (StreamReader sr = new StreamReader(ms, encoding))
					{
						// Rewinds to the start because writing left the position at the end;
						// without it ReadToEnd would return an empty string.
						ms.Seek(0, SeekOrigin.Begin);
						xml = sr.ReadToEnd();
					}
				}
			}
			catch (Exception exc)
			{
				Trace.Write(exc.Message);
				// Serialisation errors are traced and rethrown, so no Planete call is attempted.
				throw;
			}

			// Appel au service web
			string errorCode = string.Empty;
			string errorMessage = string.Empty;
			string messagePlaneteID = string.Empty;
			string fluxMessagePrincipalPlaneteID = string.Empty;
			// Service group and application data type identify this message to Planete as a
			// technical state update.
			string cjnServiceGroup = "cjn-satellite";
			string typeAppData = "CJN_TECH_POR_MAJ_ETAT_DEMANDE";

			// A fresh message id is taken for this notification, unlike SendV1 which uses the
			// request's NumeroDocument.
			fluxMessagePrincipalPlaneteID = WinnotTools.GetID(WinnotTools.NomObjet.Message).ToString().Trim();

			try
			{
				#region Appel Planete
				DateTime horodatage;
				Helper planeteHelper = new Helper();

				// When the request has no conversation id, the first history entry with a
				// non-empty ConversationId is used; it is set on the in-memory object only, and
				// the controller saves it after a successful send.
				if (string.IsNullOrEmpty(demandeCasierJudiciaire.Conversid))
				{
					Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("CasierJudiciaire.Send technical: ConversationID de la demande est vide ! numero document : " + demandeCasierJudiciaire.NumeroDocument);
					//récupération avec l'historique
					HistoriqueCollection histoCollection = new HistoriqueCollection(demandeCasierJudiciaire.NumeroDocument);
					if (histoCollection != null && histoCollection.Count > 0)
					{
						foreach (Historique.Historique histo in histoCollection)
						{
							if (!string.IsNullOrEmpty(histo.ConversationId))
							{
								demandeCasierJudiciaire.Conversid = histo.ConversationId;
								ExceptionLogger.Info("SendNotificationEtatDemande ConversationID de la demande est vide ! numero document : récuperation par l'historique réussie" + demandeCasierJudiciaire.NumeroDocument);
								break;
							}
						}
					}
				}
				// With no conversation id from the request or its history, the method throws; the
				// controller catches this per request and keeps going.
				if (string.IsNullOrEmpty(demandeCasierJudiciaire.Conversid))
				{
					ExceptionLogger.Info("SendNotificationEtatDemande ConversationID de la demande est vide ! numero document : " + demandeCasierJudiciaire.NumeroDocument);
					throw new Exception("Erreur technique : Impossible d'envoyer la notification technique pour la demande CJN " + demandeCasierJudiciaire.Numero + " Conversation ID de la fiche principale vide");
				}

				// The message is posted on the request's existing conversation with kind
				// "technical", so it follows the original demand rather than opening a new
				// exchange.
				messagePlaneteID = planeteHelper.send(fluxMessagePrincipalPlaneteID,
													cjnServiceGroup,
													typeAppData,
													"technical",
													xml,
													ZalsaRen.WinNotaires.Common.EnumContentType.textxmlcharsetUTF8,
													"",
													"",
													ZalsaRen.WinNotaires.Common.EnumContentType.textxmlcharsetUTF8,
													out horodatage,
													demandeCasierJudiciaire.Conversid,
													VersionProjet.Civil);

				Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info(" Message envoyé avec succès : CasierJudiciaire.Send technical: ConversationID de la demande = " + demandeCasierJudiciaire.Conversid + " MessagePlaneteID: " + messagePlaneteID);
				Debug.WriteLine(string.Format("Message envoyé avec succès.{0}{1}", Environment.NewLine, messagePlaneteID));

				#endregion
			}
			catch (Helper.PlaneteException planeteEx)
			{
				// A PlaneteException is logged and turned into an empty message id; the controller
				// treats an empty id as failure and leaves the request state unchanged. Other
				// exceptions propagate.
				string strInnerMessage = string.Empty;
				errorCode = planeteEx.PlaneteErrorCode;
				errorMessage = planeteEx.PlaneteErrorMessage;
				if (planeteEx.InnerException != null && !string.IsNullOrEmpty(planeteEx.InnerException.Message))
					strInnerMessage = planeteEx.InnerException.Message;

				Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.Send : messagePlaneteID = " + errorMessage + strInnerMessage);
				Debug.WriteLine(string.Format("Message envoyé sans succès.{0} {1} {2} {3}", Environment.NewLine, errorCode, errorMessage, strInnerMessage));
				messagePlaneteID = string.Empty;
			}

			// Non-empty only after a successful send; this is the value the controller checks
			// before closing the request.
			return messagePlaneteID;

		}

		/// <summary>
		/// Envoi du flux XML à l'ACE.
		/// </summary>
		/// <param name="demandeCasierJudiciaire"></param>
		/// <returns></returns>
		public static string Send(DemandeCasierJudiciaire demandeCasierJudiciaire)
		{
			// Stays empty if the save below fails, in which case nothing is sent.
			string planeteErrCode = string.Empty;

			// Appel au service web
			string conversationID = string.Empty;
			// An existing conversation id is reused so resends stay on the same Planete
			// conversation.
			if (!string.IsNullOrEmpty(demandeCasierJudiciaire.Conversid))
				conversationID = demandeCasierJudiciaire.Conversid;

			Helper planeteHelper = new Helper();
			if (string.IsNullOrEmpty(conversationID))
			{
				// A new conversation id is requested only when none exists, and it is stored on
				// the request before the save so the later send and history share it.
				conversationID = planeteHelper.getNewConversationID(VersionProjet.Teleactes);
				demandeCasierJudiciaire.Conversid = conversationID;
			}
			// Sauvegarde de la demande
			if (demandeCasierJudiciaire.Save())
			{
				// Envoi de la demande
				planeteErrCode = Send(demandeCasierJudiciaire, conversationID);
			}

			// Despite its name, this holds what SendV1 returns: the Planete message id, or "240"
			// for that error code.
			return planeteErrCode;
		}

		/// <summary>
		/// Envoi du flux XML à l'ACE.
		/// </summary>
		/// <param name="demandeCasierJudiciaire"></param>
		/// <returns></returns>
		private static string Send(DemandeCasierJudiciaire demandeCasierJudiciaire, string conversationID)
		{
			// Always delegates to the V1 sender, matching the V1 schema used by the validation
			// methods.
			return SendV1(demandeCasierJudiciaire, conversationID);
		}

		private static string SendV1(DemandeCasierJudiciaire demandeCasierJudiciaire, string conversationID)
		{
			// Throws with the type name as parameter name when called with no request.
			if (demandeCasierJudiciaire == null)
				throw new ArgumentNullException(typeof(DemandeCasierJudiciaire).ToString());

			string fluxXmlSigne = demandeCasierJudiciaire.FluxSigne;
			var doc2 = new System.Xml.XmlDocument();
			// Parses FluxSigne before any network call, so an empty or malformed stored flux
			// throws here and nothing is sent or recorded.
			doc2.LoadXml(fluxXmlSigne);

			// Appel au service web
			string planeteErrCode = string.Empty;
			string planeteErrMessage = string.Empty;
			string messagePlaneteID = string.Empty;
			string fluxMessagePrincipalPlaneteID = string.Empty;
			// Routing values for the main demand message, sent with kind "demande" in contrast to
			// the technical notification.
			string cjnServiceGroup = "cjn-satellite";
			string typeAppData = "CJN_DEMANDE_B2";

			// The request's document number serves as the message identifier of the main flux.
			fluxMessagePrincipalPlaneteID = demandeCasierJudiciaire.NumeroDocument.ToString().Trim();
			// Keeps the caught exception so it can be rethrown after the code-240 handling has
			// been decided.
			ZalsaRen.WinNotaires.Planete.Services.Helper.PlaneteException planeteExpt = null;
			bool exception = false;

			try
			{
				#region Appel Planete
				DateTime horodatage;
				Helper planeteHelper = new Helper();
				messagePlaneteID = planeteHelper.send(fluxMessagePrincipalPlaneteID,
													cjnServiceGroup,
													typeAppData,
													"demande",
													fluxXmlSigne,
													ZalsaRen.WinNotaires.Common.EnumContentType.textxmlcharsetUTF8,
													"",
													"",
													ZalsaRen.WinNotaires.Common.EnumContentType.textxmlcharsetUTF8,
													out horodatage,
													conversationID,
													VersionProjet.Civil);

				Debug.WriteLine(string.Format("Message envoyé avec succès.{0}{1}", Environment.NewLine, messagePlaneteID));
				Debug.WriteLine(string.Format("Message envoyé avec succès.{0}{1}", Environment.NewLine, messagePlaneteID));
				#endregion
			}
			catch (Helper.PlaneteException planeteEx)
			{
				// Only PlaneteException is caught; any other exception from send leaves the method
				// at once, with no history and no state change.
				string strInnerMessage = string.Empty;
				exception = true;
				planeteErrCode = planeteEx.PlaneteErrorCode;
				planeteErrMessage = planeteEx.PlaneteErrorMessage;
				planeteExpt = planeteEx;
				if (planeteEx.InnerException != null && !string.IsNullOrEmpty(planeteEx.InnerException.Message))
					strInnerMessage = planeteEx.InnerException.Message;

				Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.Send : messagePlaneteID = " + planeteErrMessage + strInnerMessage);
				Debug.WriteLine(string.Format("Message envoyé sans succès.{0} {1} {2} {3}", Environment.NewLine, planeteErrCode, planeteErrMessage, strInnerMessage));
			}

			// Example: a clean send gives exception false and records the send with an empty error
			// code; a PlaneteException with code "240" also records; any other code skips
			// recording and rethrows below.
			if (!exception || planeteErrCode == "240")
			{
				if (planeteErrCode == "240")
				{
					// For code 240 the message id is set to "240", so ReferencePlanete and the
					// history entries carry that value.
					messagePlaneteID = "240";
					int codeErreurPlanete;
					// TryParse turns "240" into 240 for the extra TAHIST row, which has no flux
					// file path.
					int.TryParse(planeteErrCode, out codeErreurPlanete);
					Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.CasierJudiciaire),
						demandeCasierJudiciaire.NumeroDocument,
						messagePlaneteID,
						((int)TypeFlux.DemandeCasierJudiciaireEnvoyeeEnCoursDeTraitement).ToString(),
						DateTime.Now.ToString("yyyyMMddHHmmss"),
						(int)demandeCasierJudiciaire.NumeroActe,
						(int)demandeCasierJudiciaire.NumeroDossier,
						codeErreurPlanete,
						planeteErrMessage,
						ParametresIni.DernierConnecte,
						"");
				}

				// Envoi correct à faire enregistrer au connecteur
				// Historisation
				HistoriseSend(demandeCasierJudiciaire, fluxXmlSigne, planeteErrCode, planeteErrMessage, messagePlaneteID);
				// DateEnvoi together with EnvoyeeEnCoursDeTraitement is what
				// IsFicheProcheDelaiPurge in the controller checks against the purge delay.
				demandeCasierJudiciaire.DateEnvoi = DateTime.Now;
				demandeCasierJudiciaire.Etat = EtatCasierJudiciaire.EnvoyeeEnCoursDeTraitement;
				demandeCasierJudiciaire.ReferencePlanete = messagePlaneteID;
				demandeCasierJudiciaire.Save();
			}

			// Every Planete error other than 240 reaches the caller only after the catch block has
			// logged it; the request state is not changed in that case.
			if (planeteExpt != null && planeteErrCode != "240")
				throw planeteExpt;

			return messagePlaneteID;
		}

		public static string GetUnsignedFlux(DemandeCasierJudiciaire demandeCasierJudiciaire)
		{
			// Passing null leaves DemandeurIdSacre as CreateFluxCasierJudiciaire set it.
			return GetUnsignedFlux(demandeCasierJudiciaire, null);
		}

		public static string GetUnsignedFlux(DemandeCasierJudiciaire demandeCasierJudiciaire, SacreUserNumber sacreAnalizer)
		{
			string ret = string.Empty;
			Encoding encoding = Encoding.UTF8;

			// The flux model is built from the request first; the card number, when given,
			// overrides the requester id before serialisation.
			FluxCasierJudiciaire flux = FluxCasierJudiciaire.CreateFluxCasierJudiciaire(demandeCasierJudiciaire);

			if (sacreAnalizer != null)
			{
				flux.DemandeCasier.DemandeurIdSacre = sacreAnalizer.Numero;
			}

			ret = string.Empty;
			try
			{
				// Flux xml en mémoire
				using (MemoryStream ms = new MemoryStream())
				{
					XmlWriterSettings settings = new XmlWriterSettings();
					settings.CheckCharacters = true;
					settings.ConformanceLevel = ConformanceLevel.Document;
					settings.Encoding = encoding;
					settings.OmitXmlDeclaration = false;
					settings.Indent = true;

					// The XmlWriter is disposed at the end of this block, flushing its output
					// before the stream is read back below.
					using (XmlWriter xmlWriter = XmlWriter.Create(ms, settings))
					{
						XmlWriteFluxCasierJudiciaire(flux, xmlWriter);
						// Debug output of the stream's backing buffer, labelled as the unsigned
						// flux.
						SendCommon.DebugOut(ms.GetBuffer(), "flux non signé");
					}

					using (StreamReader sr = new StreamReader(ms, encoding))
					{
						// Lecture en begin, c'est tout
						ms.Seek(0, SeekOrigin.Begin);
						// The reader's default encoding detection skips the UTF-8 byte order mark
						// written by the writer, so the returned string starts at the XML
						// declaration.
						ret = sr.ReadToEnd();
					}

				}
			}
			catch (Exception exc)
			{
				Trace.Write(exc.Message);
				throw;
			}
			return ret;
		}

		private static void XmlWriteFluxCasierJudiciaire(FluxCasierJudiciaire flux, XmlWriter xmlWriter)
		{
			// All demand serialisation goes through the V1 serialiser.
			SerialisationCasierJudiciaireV1.XmlWritMessageDemande(flux, xmlWriter);
			return;
		}

		private static void XmlWriteFluxMajCasierJudiciaire(XmlWriter xmlWriter)
		{
			SerialisationCasierJudiciaireV1.XmlWriteFluxMajDemande(xmlWriter);
			return;
		}

		/// <summary>
		/// Historise l'envoi d'une demande : flux + TAHIST.
		/// </summary>
		/// <param name="demandeCasierJudiciaire"></param>
		/// <param name="fluxXmlChunk"></param>
		/// <param name="errorCode"></param>
		/// <param name="errorMessage"></param>
		/// <param name="messagePlaneteID"></param>
		private static void HistoriseSend(DemandeCasierJudiciaire demandeCasierJudiciaire, string fluxXmlChunk, string errorCode, string errorMessage, string messagePlaneteID)
		{
			// HistoriseFlux replaces this flux type with Indetermine when errorCode is not empty,
			// as for code 240.
			TypeFlux flux = TypeFlux.DemandeCasierJudiciaireEnvoyeeEnCoursDeTraitement;
			string historiquePathfile = HistoriseFlux(demandeCasierJudiciaire, fluxXmlChunk, errorCode, messagePlaneteID, flux);

			// Mise à jour de la TAHIST
			int errorCodeValue;
			// An empty error code fails to parse and leaves errorCodeValue at 0, which is what a
			// successful send records.
			int.TryParse(errorCode, out errorCodeValue);
			// The timestamp is a local 14-digit yyyyMMddHHmmss string; the conversation id is
			// recorded here but not in the code-240 row written by SendV1.
			Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.CasierJudiciaire),
								demandeCasierJudiciaire.NumeroDocument,
								messagePlaneteID,
								((int)flux).ToString(),
								DateTime.Now.ToString("yyyyMMddHHmmss"),
								(int)demandeCasierJudiciaire.NumeroActe,
								(int)demandeCasierJudiciaire.NumeroDossier,
								errorCodeValue,
								errorMessage,
								ParametresIni.DernierConnecte,
								historiquePathfile,
								demandeCasierJudiciaire.Conversid);
		}

		public static string HistoriseFlux(DemandeCasierJudiciaire demandeCasierJudiciaire, string fluxXmlChunk,
			string errorCode, string messagePlaneteID,
			TypeFlux typeFlux)
		{
			string historiquePathfile = string.Empty;
			// The XML is first written to a randomly named file in the configured temporary
			// folder, since SauvegardeFlux takes a file path.
			string filePath = Path.Combine(ParametresIni.RepertoireTemporaire, Path.GetRandomFileName());
			File.WriteAllText(filePath, fluxXmlChunk, Encoding.UTF8);

			// SauvegardeFlux returns the stored history path through the ref argument; errorCode
			// decides both the numeric argument and whether the given flux type or Indetermine is
			// recorded.
			Historique.Historique.SauvegardeFlux(filePath, (int)demandeCasierJudiciaire.NumeroDossier, (int)demandeCasierJudiciaire.NumeroActe, messagePlaneteID,
					string.IsNullOrEmpty(errorCode) ? 0 : (int)DateTime.Now.Ticks,
					string.IsNullOrEmpty(errorCode) ? typeFlux : TypeFlux.Indetermine, ref historiquePathfile);

			// Empty unless SauvegardeFlux filled it; HistoriseSend passes it on to TAHIST.
			return historiquePathfile;
		}

		/// <summary>
		/// Historise la signature d'une demande dans la TAHIST.
		/// </summary>
		/// <param name="etat"></param>
		public static void HistoriseSignature(DemandeCasierJudiciaire obj, int etat)
		{
			// Records a signature step with no message id, error code 0 and no flux path; the etat
			// value is written where other rows put the flux type.
			Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.CasierJudiciaire), obj.NumeroDocument,
				string.Empty,
				etat.ToString(),
				DateTime.Now.ToString("yyyyMMddHHmmss"),
				(int)obj.NumeroActe,
				(int)obj.NumeroDossier,
				0,
				string.Empty,
				ParametresIni.DernierConnecte, string.Empty);
		}

	}

}

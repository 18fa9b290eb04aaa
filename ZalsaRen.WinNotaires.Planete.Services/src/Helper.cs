/*
 * Talks to the Planete messaging platform: it counts, fetches, saves to disk and commits incoming
 * messages, sends messages of one to three parts, and reads the user's identity and role. Most
 * calls take one of two paths, chosen by ParametresIni.RealSslActif: the shared RealSslManager
 * built in the static constructor, or the SOAP service classes, which use the static Proxy built
 * from the proxy address and port. For identity and role, OTActif comes first and reads the card
 * certificate instead. SOAP-path errors go through TryCatch, which turns SOAP, web and fault
 * exceptions into PlaneteException. Incoming messages go through GetNumber, then
 * GetLastestMessage, which writes each one to the reception folder, then CommitMessage, all driven
 * by DownloadAllMessages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;
using System.Xml;
using static Ralbenex.Common.LogWinnot.Log;
using Ralbenex.Notaires.OpenTrust.Helpers;
using Ralbenex.Notaires.RealSsl;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Planete.Services.AnonymousMessageService;
using ZalsaRen.WinNotaires.Planete.Services.CommuneComedecService;
using ZalsaRen.WinNotaires.Planete.Services.MessageService;
using ZalsaRen.WinNotaires.Planete.Services.userService;
using ZalsaRen.WinNotaires.Signature;
using Ralbenex.WinNotaires.Data;
using Ralbenex.GALRONEX.Common.SacreUserParser;


namespace ZalsaRen.WinNotaires.Planete.Services
{
	/// <summary>
	/// Each instance carries TestFlag and the DownloadProgress and PropertyChanged events. The
	/// proxy settings, the RealSsl manager and the flux lists are static and shared by every
	/// instance.
	/// </summary>
	public class Helper : INotifyPropertyChanged
	{
		#region " Class members "

		/// <summary>
		/// Created in the static constructor only when RealSslActif is set; otherwise it stays
		/// null.
		/// </summary>
		public static Ralbenex.Notaires.RealCGU.WebServices_RealCGU webServices_RealCGU;

		/// <summary>
		/// Receives the number of messages handled so far and the total announced by GetNumber.
		/// </summary>
		public delegate void DownloadingProgressDelegate(int pos, int max);
		/// <summary>
		/// Signature of the blocks that TryCatch runs.
		/// </summary>
		public delegate void methodDelegate();
		/// <summary>
		/// getUserRole returns collaborateur unless the source in use marks the user as notaire.
		/// </summary>
		public enum userRoleEnum { notaire, collaborateur };

		#region "Constantes"
		/// <summary>
		/// Flux identifiers sent to Planete to choose which incoming messages GetNumber and
		/// GetLastestMessage return; GetFluxIds maps each list to one TypeProjet.
		/// </summary>
		private static readonly string[] _identifiantsFluxTeleactes =
		{
			"teleactes_2008l_AR",
			"teleactes_2008l_RI",
			"teleactes_2008l_SI",
			"teleactes_2009_AR",
			"teleactes_2009_RI_A",
			"teleactes_2009_RI",
			"teleactes_2009_SI",
			"teleactes_2009_FT",
		};

		private static readonly string[] _identifiantsFluxPervalTac =
		{
			"Perval_2008_AR",
			"Perval_2008_ATN",
			"Perval_2008_DRC",
			"Perval_Bien_avct_2010_AR",
			"Perval_Bien_avct_2010_ATN",
			"Perval_Bien_avct_2010_DRC",
			"Perval_V4_AR",
			"Perval_V4_ATN",
			"Perval_V4_DRC"
		};

		private static readonly string[] _identifiantsFluxEtatCivil =
		{
			"ETATCIVIL_REPONSE_SCEC",
			"ETATCIVIL_REPONSE_V1",
			"ETATCIVIL_REPONSE_VAN_V5",
			"ETATCIVIL_REPONSE_VAM_V5",
			"ETATCIVIL_REPONSE_VAD_V5",
			"ETATCIVIL_DEMANDE_STATUT"
		};

		private static readonly string[] _identifiantsFluxCasierJudiciaire =
		{
			"CJN_REPONSE_B2_AUCUNE_CONDAMNATION",
			"CJN_REPONSE_B2_COURRIER_CONDAMNATION",
			"CJN_REJET_B2_FONCTIONNEL",
			"CJN_TECH_DEMANDE_B2_SUPPRESSION",
			"CJN_REJET_B2_TECHNIQUE",
			"CJN_TECH_SAT_MAJ_ETAT_DEMANDE",
		};

        /// <summary>
        /// List used for TypeProjet.Tous, rebuilt from the current parameters on every read.
        /// Without the Casier judiciaire option it joins the Teleactes, Perval and civil-status
        /// lists. With the option it also adds the Casier judiciaire list, unless
        /// PlaneteV3CasierForMessageId is set; in that case only the Casier judiciaire list is
        /// returned.
        /// </summary>
        private static string[] _identifiantsFlux
        {
            get
            {
                if (Parametres.IsCasierJudiciaireActif)
                {
                    if (!ParametresIni.PlaneteV3CasierForMessageId)
                        return _identifiantsFluxTeleactes.Concat(_identifiantsFluxPervalTac).Concat(_identifiantsFluxEtatCivil).Concat(_identifiantsFluxCasierJudiciaire).ToArray();
                    return _identifiantsFluxCasierJudiciaire;
                }
                return _identifiantsFluxTeleactes.Concat(_identifiantsFluxPervalTac).Concat(_identifiantsFluxEtatCivil).ToArray();
            }
        }

		#endregion

		/// <summary>
		/// Shared RealSsl entry point. It is null unless RealSslActif was set when the class was
		/// first used, so every RealSsl branch depends on that same setting.
		/// </summary>
		private static readonly RealSslManager _realSslManager;

		/// <summary>
		/// Static, so setting ProxyPort or ProxyAddress on any instance changes the proxy seen by
		/// every Helper and by the static methods.
		/// </summary>
		private static int _proxyPort;
		private static string _proxyAddress;

		/// <summary>
		/// Sent as the test header in SOAP-path requests; the RealSsl path of GetLastestMessage
		/// always sends false instead.
		/// </summary>
		private bool _testFlag;

		#endregion

		#region " New"
		public Helper()
		{
		}

		/// <summary>
		/// Runs once, before first use. It reads the proxy from the parameters, replaces it in a
		/// terminal-server session, and creates the RealSsl objects only when RealSslActif is set.
		/// </summary>
		static Helper()
		{
			if (ParametresIni.RealSslActif) _realSslManager = RealSslManager.GetManager();

			// Determination des parametres du proxy
			_proxyPort = Parametres.WebpassProxyPort;
			_proxyAddress = Parametres.WebpassProxyIPAddress;

			var isTerminalServerSession = TerminalServerHelper.IsTerminalServerSession();

			GlobalLogger.Info($"ZalsaRen.WinNotaires.Planete.Services.Helper : IsTerminalServerSession = {isTerminalServerSession.ToString()}");

			// In a terminal-server session the proxy is the client machine's IP address, with the
			// port from the application settings instead of WebpassProxyPort.
			if (isTerminalServerSession)
			{
				_proxyAddress = TerminalServerHelper.GetClientIPAddress();
				_proxyPort = ZalsaRen.WinNotaires.Planete.Services.Properties.Settings.Default.ProxyPlanetePort;
			}

			if (ParametresIni.RealSslActif) webServices_RealCGU = new Ralbenex.Notaires.RealCGU.WebServices_RealCGU(_realSslManager);

			GlobalLogger.Info($"ZalsaRen.WinNotaires.Planete.Services.Helper : _proxyAddress = {_proxyAddress}");
			GlobalLogger.Info($"ZalsaRen.WinNotaires.Planete.Services.Helper : _proxyPort = {_proxyPort}");

		}



		#endregion

		#region " public methods "


		/// <summary>
		/// Runs its checks in order, and each failure throws PlaneteException with a message for
		/// the user, so the method either returns true or throws; it never returns false. The
		/// signing-certificate check is made only when OTActif is set.
		/// </summary>
		public static bool CanSign()
		{
			string message = string.Empty;

			// On sort si on ne peux pas accéder à l'identifiant du signataire
			if (!CanGetUserID())
			{
				// Reached when the identifier is empty, or could not be read outside OTActif mode.
				// In OTActif mode CanGetUserID rethrows, and that exception leaves CanSign instead
				// of this message.
				message = "Votre identité ne peut être vérifiée pour le moment." + Environment.NewLine + Environment.NewLine + 
					"Pour résoudre ce problème vous pouvez : " + Environment.NewLine +
					"\t-Vérifier que votre carte est bien insérée dans le lecteur" + Environment.NewLine +
					"\t-Vérifier que votre connexion internet est valide";

				throw new PlaneteException(message);
			}

			// On sort si le n° CRPCEN de la carte est différent de celui de la parge des paramètres
			if (!CrpcenCarteEtudeOk())
			{
				// CrpcenCarteEtudeOk calls getUserID again, so the card or service is queried a
				// second time here.
				message = "Le numéro CRPCEN de votre carte est différent de celui de votre étude.";
				throw new PlaneteException(message);
			}



			if (ParametresIni.OTActif)
			{
				// On sort si le certificat actif de la carte n'est pas un certificat de signature
				if (!SignatureOT.Signature.IsCertificatSignatureQualifie())
				{
					message = "Le certificat de votre carte n'est pas qualifié pour la signature.";
					throw new PlaneteException(message);
				}
			}

			return true;
		}


		/// <summary>
		/// Compares the trimmed identifier from getUserID with the office CRPCEN from the
		/// parameters. A parameter longer than five characters is cut to its characters two to six,
		/// so "012345" becomes "12345" and matches a user ID of "12345". An empty user ID never
		/// matches, and errors from getUserID propagate.
		/// </summary>
		public static bool IsAuthorisedUser()
		{
			bool retVal = false;

			try
			{
				string myCrpcen = getUserID().Trim();
				string crpcenUtilisateurAutorise = Parametres.CrpcenEtudePourTeleacte.Trim();
				if (crpcenUtilisateurAutorise.Length > 5) crpcenUtilisateurAutorise = crpcenUtilisateurAutorise.Substring(1,5);

				retVal = (!string.IsNullOrEmpty(myCrpcen) && crpcenUtilisateurAutorise == myCrpcen);
			}
			catch
			{
				throw;
			}

			return retVal;
		}

		/// <summary>
		/// True when getUserID returns a non-empty value. Failures are logged and give false,
		/// except in OTActif mode, where the exception is rethrown to the caller.
		/// </summary>
		public static bool CanGetUserID()
		{
			bool retVal = true;

			try
			{
				string myCrpcen = getUserID().Trim();
				if (string.IsNullOrEmpty(myCrpcen)) retVal = false;
			}
			catch (Exception ex)
			{
				ExceptionLogger.Info("ZalsaRen.WinNotaires.Planete.Services.Helper.CanGetUserID : exception error", ex);

				if (ParametresIni.OTActif) throw;

				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Verif que le crpcen de la carte est le meme que celui de l'etude dans les paramètres du logiciel
		/// </summary>
		public static bool CrpcenCarteEtudeOk()
		{
			// Same comparison as IsAuthorisedUser, but any exception, including one from
			// getUserID, gives false instead of propagating.
			bool retVal = false;

			try
			{
				string myCrpcen = getUserID().Trim();
				string crpcenUtilisateurAutorise = Parametres.CrpcenEtudePourTeleacte.Trim();
				if (crpcenUtilisateurAutorise.Length > 5) crpcenUtilisateurAutorise = crpcenUtilisateurAutorise.Substring(1,5);
				retVal = (!string.IsNullOrEmpty(myCrpcen) && crpcenUtilisateurAutorise == myCrpcen);
			}
			catch
			{
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Fires when a message is being downloaded.
		/// </summary>
		public event DownloadingProgressDelegate DownloadProgress;
		
		/// <summary>
		/// Dispatchs the DownloadProgress event.
		/// </summary>
		/// <param name="pos">Current progress position</param>
		/// <param name="max">Max progress position</param>
		private void ProcessProgress(int pos, int max)
		{
            if(DownloadProgress != null)
                DownloadProgress(pos, max);
		}

		/// <summary>
		/// Downloads all the available messages from Planete.
		/// </summary>
		/// <param name="version">The version of the Planete service.</param>
		/// <param name="conversationIds">If not empty, downloads only the messages with this conversationId.</param>
		public void DownloadAllMessages(VersionProjet version, string[] conversationIds, TypeProjet projetType)
		{
			GlobalLogger.Info("GetNumber pour le CRPCEN: "  + Parametres.CrpcenEtudePourTeleacte);
			// The count uses the office CRPCEN from the parameters, not the card identifier;
			// nothing is fetched when the count is zero.
			int count = GetNumber(Parametres.CrpcenEtudePourTeleacte, conversationIds, version, projetType);
			
			if (count == 0) return;

			// Because this check comes after the count, an empty mailbox returns without calling
			// getUserID.
			if (!IsAuthorisedUser()) return;

			ProcessProgress(0, count);
			GlobalLogger.Info(String.Format("Téléchargement de {0} message(s).",count));
			Debug.WriteLine(String.Format("Téléchargement de {0} message(s).",count));

			string lastMessageId = string.Empty;		// ID du dernier message reçu pour éviter une boucle infinie
			int iMessageIndex = 0;

			bool  statutMessageRecup = true;
			string newMessageId;

			// Fetches one message at a time, which GetLastestMessage also saves to disk, then
			// commits it. The loop stops on an empty or null ID (nothing left, a failed save, or
			// any error on the RealSsl path), on the same ID twice in a row, on a failed commit,
			// or once count messages are handled. Example: a count of 3 with three distinct IDs
			// commits three messages and stops with iMessageIndex at 3.
			do
			{
				newMessageId = GetLastestMessage(version, conversationIds, projetType);
				
				if (string.IsNullOrEmpty(newMessageId) || newMessageId == lastMessageId)
				{
					Debug.WriteLine("  -  plus de messages.");
					statutMessageRecup = false;
				}
				else
				{
					Debug.WriteLine(String.Format("  -  {1}) message reçu : {0}",newMessageId,iMessageIndex));
					lastMessageId = newMessageId;

					// Only committed messages count toward the total. A failed commit stops the
					// whole download and leaves that message saved on disk but not committed;
					// SOAP-path errors leave the method as PlaneteException.
					if (!CommitMessage(newMessageId, version))
					{
						GlobalLogger.Info("Echec du commit pour le message ID:" + newMessageId + " Version: " + version.ToString());
						break;
					}

					iMessageIndex++;

					if (iMessageIndex >= count)
					{
						break;
					}
				}
				// Reported after every fetch, including the last one, which found no message.
				ProcessProgress(iMessageIndex, count);
			} while (statutMessageRecup);

			Debug.WriteLine("Fin de réception des messages.");
			GlobalLogger.Info("Fin de réception des messages.");
		}
		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(String info)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}

		#endregion

		#region " Properties "

		/// <summary>
		/// DefaultValue is only metadata; the real starting value comes from the static
		/// constructor. Setting this property changes the shared static port.
		/// </summary>
		[System.ComponentModel.DefaultValue(80)]
		public int ProxyPort
		{
			get { return _proxyPort; }

			set
			{
				if (_proxyPort == value) return;
				_proxyPort = value;
				// Proxy is built from the port and the address, so it is announced as changed too.
				NotifyPropertyChanged("ProxyPort");
				NotifyPropertyChanged("Proxy");
			}
		}

		[System.ComponentModel.DefaultValue("127.0.0.1")]
		public string ProxyAddress
		{
			get { return _proxyAddress; }

			set
			{
				if (_proxyAddress == value) return;
				_proxyAddress = value;
				NotifyPropertyChanged("ProxyAddress");
				NotifyPropertyChanged("Proxy");		
			}
		}


		/// <summary>
		///  Return the proxy configuration
		/// </summary>
		private static IWebProxy Proxy
		{
			get
			{
				// Check validity
				IPAddress ip;
				if (IPAddress.TryParse(_proxyAddress, out ip) && _proxyPort > 0)
				{
					return (new WebProxy(_proxyAddress, _proxyPort));
				}

				// Return null
				return null;
			}
		}

		/// <summary>
		/// Retourne ou défini l'état du flag test du message Planete.
		/// </summary>
		public bool TestFlag
		{
			get { return _testFlag; }

			set
			{
				// Raises PropertyChanged on every set, even when the value does not change.
				_testFlag = value;
				NotifyPropertyChanged("TestFlag");
			}
		}

		#endregion
		
		#region " Web Methods "

		/// <summary>
		/// Retourne le nombre de messages disponibles.
		/// </summary>
		/// <param name="version">La version du projet.</param>
		/// <returns>Le nombre de messages disponibles.</returns>
		public int GetNumber(VersionProjet version, TypeProjet projetType)
		{
			// Counts with the identifier from getUserID and no conversation filter, whereas
			// DownloadAllMessages counts with the office CRPCEN from the parameters.
			return GetNumber(getUserID(), new string[0], version, projetType);
		}


        /// <summary>
        /// Asks Planete how many messages wait for the given CRPCEN, limited to the flux of
        /// projetType and, when the array is non-empty, to conversationIds. A null crpcen throws
        /// ArgumentNullException, and a null conversationIds is treated as empty.
        /// </summary>
        public int GetNumber(string crpcen, string[] conversationIds, VersionProjet version, TypeProjet projetType)
        {
            var number = 0;

            if (crpcen == null)
                throw new ArgumentNullException("crpcen");

            if (conversationIds == null)
                conversationIds = new string[0];

            // Récupère l'ID utilisé pour identifier la version du projet.
            var manufacturerId = GetManufacturerID(version);

            // Récupère la liste des identifiants de flux complet pour le projet.
            var identifiantsFlux = GetFluxIds(projetType);

            // On the RealSsl path the CRPCEN is sent as given and service exceptions propagate
            // without wrapping; a number that does not parse gives 0.
            if (ParametresIni.RealSslActif)
            {
                var request = new Ralbenex.Notaires.RealSsl.AnonymousMessageService.GetNumberReqType();
                request.conversationId = conversationIds;
                request.crpcen = crpcen;
                request.fluxId = identifiantsFlux;
                request.manufacturerId = manufacturerId;

                Ralbenex.Notaires.RealSsl.AnonymousMessageService.GetNumberRespType result = _realSslManager.WebServices.PlaneteHelper.GetNumber(request);

                bool ok = Int32.TryParse(result.number, out number);

                if (!ok)
                {
                    number = 0;
                }
                return number;
            }
            else
            {

                TryCatch(delegate
                {
                    using (var service = new AnonymousMessageService.AnonymousMessageService())
                    {
                        var parameters = new GetNumberReqType();

                        // On the SOAP path, a CRPCEN longer than five characters after trimming
                        // loses its first character: "012345" is sent as "12345".
                        if (crpcen.Trim().Length > 5)
                            crpcen = crpcen.Substring(1);

                        parameters.crpcen = crpcen;
                        parameters.fluxId = identifiantsFlux;
                        parameters.manufacturerId = manufacturerId;
                        parameters.test = TestFlag;
                        parameters.conversationId = conversationIds;

                        service.Proxy = Proxy;
                        GetNumberRespType result = service.getNumber(parameters);

                        // TryParse sets number to 0 when the text does not parse. Service errors
                        // come out of TryCatch as PlaneteException.
                        Int32.TryParse(result.number, out number);
                    }
                });

                return number;
            }
        }


		/// <summary>
		/// Retourne le tableau des flux spécifiques à un Type de Projet.
		/// </summary>
		/// <param name="projetType">TYpe de projet dont il faut les flux.</param>
		/// <returns>Le tableau des flux d'un type de projet.</returns>
		private string[] GetFluxIds(TypeProjet projetType)
		{
			// Récupération des Flux spécifiques au projetType
			switch (projetType)
			{
				// Tous, and any value not listed, get the combined list, whose content depends on
				// the Casier judiciaire parameters.
				case TypeProjet.Tous:
					return _identifiantsFlux;
				case TypeProjet.Teleactes:
					return _identifiantsFluxTeleactes;
				case TypeProjet.Perval:
					return _identifiantsFluxPervalTac;
				case TypeProjet.EtatCivil:
					return _identifiantsFluxEtatCivil;
				case TypeProjet.Cjn:
					return _identifiantsFluxCasierJudiciaire;
				default:
					return _identifiantsFlux;
			}
		}
	
		/// <summary>
		/// Splits on space, comma, colon or semicolon into at most 99 pieces, the last piece
		/// keeping the rest of the text. Adjacent separators give empty entries, so "a, b" gives
		/// "a", "" and "b". A blank string gives null, not an empty array, and the input must not
		/// be null.
		/// </summary>
		private string[] ArrayStringFromString(string strStringDelimited)
		{
			string[] arrString = null;
			char[] arrSplit = " ,:;".ToCharArray();

			if (strStringDelimited.Trim() != "") arrString = strStringDelimited.Split(arrSplit, 99);
 
			return arrString;
		}

		/// <summary>
		/// Retourne un nouvel identifiant de conversation.
		/// </summary>
		/// <returns>Un nouvel identifiant de conversation.</returns>
		public string getNewConversationID(VersionProjet version)
		{
			// Stays empty only if the call returns without a value; a SOAP, web or fault error
			// leaves through TryCatch as PlaneteException.
			string conversationID = string.Empty;
			var manufacturerId = GetManufacturerID(version);

			GlobalLogger.Info("ZalsaRen.WinNotaires.Planete.Services.Helper.getNewConversationID : manufacturerId" + manufacturerId);

			if (ParametresIni.RealSslActif)
			{
				TryCatch(delegate
				{
					conversationID = _realSslManager.WebServices.PlaneteHelper.GetNewConversationID(manufacturerId);
				});
				return conversationID;
			}
			else
			{
				TryCatch(delegate
				{
					using (var service = new ZalsaRen.WinNotaires.Planete.Services.MessageService.MessageService())
					{
						service.Proxy = Proxy;
						GetNewConversationIdReqType getNewConversationIdReq = new GetNewConversationIdReqType();
						getNewConversationIdReq.manufacturerId = manufacturerId;
						GetNewConversationIdRespType getNewConversationIdResp = service.getNewConversationId(getNewConversationIdReq);
						conversationID = getNewConversationIdResp.conversationId;
						Debug.WriteLine("getNewConversationID : " + conversationID);
					}
				});

				return conversationID;
			}
		}

		/// <summary>
		/// Enoie un message sur Planete.
		/// </summary>
		/// <param name="xmlMessage">Le message contenu dans la première partie.</param>
		/// <param name="messageID">Le code identifiant unique du message.</param>
		/// <param name="to">L'identifiant du destinataire (CRPCEN/User).</param>
		/// <param name="fluxID">Le code identifiant unique du flux (défini par Planete).</param>
		/// <param name="partID">L'identifiant unique de la partie du message (défini par Planete).</param>
		/// <param name="timeStamp">La date de génération du message.</param>
		/// <returns>L'identifiant du message envoyé.</returns>
		public string send(String xmlMessage, String messageID, String to, String fluxID, String partID, out DateTime timeStamp, VersionProjet version)
		{
			// Sends xmlMessage as the only part, as UTF-8 XML. partID2 is empty, so the chained
			// overloads drop the second part, and a new conversation ID is requested.
			return send(messageID, to, fluxID, partID, xmlMessage, EnumContentType.textxmlcharsetUTF8, string.Empty, string.Empty, EnumContentType.textxmlcharsetUTF8,
				out timeStamp, version);
		}

		/// <summary>
		/// Enoie un message sur Planete.
		/// </summary>
		/// <param name="messageID">Le code identifiant unique du message.</param>
		/// <param name="to">L'identifiant du destinataire (CRPCEN/User).</param>
		/// <param name="fluxID">Le code identifiant unique du flux (défini par Planete).</param>
		/// <param name="partID1">L'identifiant unique de la première partie du message (défini par Planete).</param>
		/// <param name="partID2">L'identifiant unique de la seconde partie du message (défini par Planete).</param>
		/// <param name="timeStamp">La date de génération du message.</param>
		/// <param name="enumContentType1">Content Type de la partie1</param>
		/// <param name="partContent2">content seconde partie</param>
		/// <param name="enumContentType2">Content Type de la seconde partie</param>
		/// <returns>L'identifiant du message envoyé.</returns>
		public string send(String messageID, String to, String fluxID, String partID1, String partContent1, EnumContentType enumContentType1, String partID2, String partContent2, EnumContentType enumContentType2,
			out DateTime timeStamp, VersionProjet version)
		{
			// Every send made through this overload opens a new Planete conversation.
			string conversationId = getNewConversationID(version);
			GlobalLogger.Info("ZalsaRen.WinNotaires.Planete.Services.Helper.send : conversationID = " + conversationId);
			return send(messageID, to, fluxID, partID1, partContent1, enumContentType1, partID2, partContent2, enumContentType2, out timeStamp, conversationId, version);
		}

		/// <summary>
		/// Enoie un message sur Planete.
		/// </summary>
		/// <param name="messageID">Le code identifiant unique du message.</param>
		/// <param name="to">L'identifiant du destinataire (CRPCEN/User).</param>
		/// <param name="fluxID">Le code identifiant unique du flux (défini par Planete).</param>
		/// <param name="partID1">L'identifiant unique de la première partie du message (défini par Planete).</param>
		/// <param name="partID2">L'identifiant unique de la seconde partie du message (défini par Planete).</param>
		/// <param name="timeStamp">La date de génération du message.</param>
		/// <param name="enumContentType1">Content Type de la partie1</param>
		/// <param name="partContent2">content seconde partie</param>
		/// <param name="enumContentType2">Content Type de la seconde partie</param>
		/// <param name="conversationId">Id de la conversation</param>
		/// <returns>L'identifiant du message envoyé.</returns>
		public string send(String messageID, String to, String fluxID, String partID1, String partContent1, EnumContentType enumContentType1, String partID2, String partContent2, EnumContentType enumContentType2,
			out DateTime timeStamp, string conversationID, VersionProjet version)
		{
			// An empty or null second content becomes null, and the next overload then sends only
			// the first part.
			byte[] myPartContent;
			if (string.IsNullOrEmpty(partContent2))
				myPartContent = null;
			else
			{
				myPartContent = Encoding.UTF8.GetBytes(partContent2);
			}
			return send(messageID, to, fluxID, partID1, partContent1, enumContentType1, partID2, myPartContent, enumContentType2, out timeStamp, conversationID, version);
		}

		/// <summary>
		/// The first part is built from the UTF-8 bytes of partContent1, so partContent1 must not
		/// be null. Its content type is the text EnumTools.GetDescription gives for
		/// enumContentType1.
		/// </summary>
		public string send(String messageID, String to, String fluxID, String partID1, String partContent1, EnumContentType enumContentType1, String partID2, byte[] partContent2, EnumContentType enumContentType2,
			out DateTime timeStamp, string conversationID, VersionProjet version)
		{
			var m1 = new MessageService.PartType
				{
					id = partID1,
					content = Encoding.UTF8.GetBytes(partContent1),
					contentType = EnumTools.GetDescription(enumContentType1)
				};

			// The second part is left out when either its ID or its content is missing.
			if (string.IsNullOrEmpty(partID2) || partContent2 == null)
				return send(messageID, to, fluxID, m1, null, null, out timeStamp, conversationID, version);

			var m2 = new MessageService.PartType
				{
					id = partID2,
					content = partContent2,
					contentType = EnumTools.GetDescription(enumContentType2)
				};

			return send(messageID, to, fluxID, m1, m2, null, out timeStamp, conversationID, version);			
		}

		/// <summary>
		/// Three-part variant. Parts one and two are always built, and both string contents are
		/// encoded as UTF-8, so neither may be null. The third part, given as bytes, is left out
		/// when its ID or content is missing.
		/// </summary>
		public string send(String messageID, String to, String fluxID,
			String partID1, String partContent1, EnumContentType enumContentType1,
			String partID2, String partContent2, EnumContentType enumContentType2,
			String partID3, byte[] partContent3, EnumContentType enumContentType3,
			out DateTime timeStamp, string conversationID, ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet version)
		{
			var m1 = new MessageService.PartType
				{
					id = partID1,
					content = Encoding.UTF8.GetBytes(partContent1),
					contentType = EnumTools.GetDescription(enumContentType1)
				};

			var m2 = new MessageService.PartType
				{
					id = partID2,
					content = Encoding.UTF8.GetBytes(partContent2),
					contentType = EnumTools.GetDescription(enumContentType2)
				};

			if (string.IsNullOrEmpty(partID3) || partContent3 == null)
				return send(messageID, to, fluxID, m1, m2, null, out timeStamp, conversationID, version);

			var m3 = new MessageService.PartType
				{
					id = partID3,
					content = partContent3,
					contentType = EnumTools.GetDescription(enumContentType3)
				};

			return send(messageID, to, fluxID, m1, m2, m3, out timeStamp, conversationID, version);
		}


		/// <summary>
		/// Enoie un message sur Planete.
		/// </summary>
		/// <param name="messageID">Le code identifiant unique du message.</param>
		/// <param name="to">L'identifiant du destinataire (CRPCEN/User).</param>
		/// <param name="fluxID">Le code identifiant unique du flux (défini par Planete).</param>
		/// <param name="messagePart1">La première partie du message (défini par Planete).</param>
		/// <param name="messagePart2">La seconde partie du message (défini par Planete).</param>
		/// <param name="messagePart3">La troisieme partie du message (défini par Planete).</param>
		/// <param name="timeStamp">La date de génération du message.</param>
		/// <param name="conversationID">Id de conversation.</param>
		/// <returns>L'identifiant du message envoyé.</returns>
		public string send(String messageID, String to, String fluxID, PartType messagePart1, PartType messagePart2, PartType messagePart3,
			out DateTime timeStamp, string conversationID, VersionProjet version)
		{

			string planeteMessageID = string.Empty;

			// The out timestamp is taken before sending and is set even when the send fails; the
			// SOAP path sends the same time as the header timestamp.
			timeStamp = DateTime.Now;
			DateTime horodatage = timeStamp;

			// Récupère l'ID utilisé pour identifier la version du projet.
			var manufacturerId = GetManufacturerID(version);

			GlobalLogger.Info("ZalsaRen.WinNotaires.Planete.Services.send : ParametresIni.RealSslActif = " + ParametresIni.RealSslActif.ToString());

			// On the RealSsl path all three parts are converted to RealSsl types, including null
			// ones, and sent with the conversation and manufacturer IDs. TestFlag is not passed on
			// this path.
			if (ParametresIni.RealSslActif)
			{
				var messagePart1R = RealSslHelper.ConvertPartTypeWinNotToRealSsl(messagePart1);
				GlobalLogger.Info("ZalsaRen.WinNotaires.Planete.Services.Helper.send : Conversion Message Partie 1");

				var messagePart2R = RealSslHelper.ConvertPartTypeWinNotToRealSsl(messagePart2);
				GlobalLogger.Info("ZalsaRen.WinNotaires.Planete.Services.Helper.send : Conversion Message Partie 2");
				
				var messagePart3R = RealSslHelper.ConvertPartTypeWinNotToRealSsl(messagePart3);
				GlobalLogger.Info("ZalsaRen.WinNotaires.Planete.Services.Helper.send : Conversion Message Partie 3");

				TryCatch(delegate
				{
                    planeteMessageID = _realSslManager.WebServices.PlaneteHelper.Send(messageID, to, fluxID, messagePart1R, messagePart2R, messagePart3R, conversationID, manufacturerId);
				});
				GlobalLogger.Info("ZalsaRen.WinNotaires.Planete.Services.Helper.send : planeteMessageId = " + planeteMessageID);

				return planeteMessageID;
			}
			else
			{

				// Effectue l'envoi du message.
				TryCatch(delegate
				{
					using (var service = new MessageService.MessageService())
					{
						service.AllowAutoRedirect = true;
						// The manufacturer ID is also sent as the HTTP user agent.
						service.UserAgent = GetManufacturerID(version);
						service.Proxy = Proxy;

						// The timeout is in milliseconds: 600000 allows ten minutes for the
						// request.
						service.Timeout = 600000;

						var parameters = new SendMessageType();

						var header = new SendHeaderType();
						header.conversationId = conversationID;
						header.fluxId = fluxID;
						header.id = messageID;
						header.manufacturerId = manufacturerId;
						header.timestamp = horodatage;
						header.to = to;
						header.test = TestFlag;

						parameters.header = header;

						// Part one is always present, and parts two and three are added only when
						// non-null. A null second part with a non-null third part therefore sends
						// the third part in second position.
						var parts = new List<PartType>
					{	
						messagePart1
					};

						if (messagePart2 != null) parts.Add(messagePart2);
						if (messagePart3 != null) parts.Add(messagePart3);

						parameters.part = parts.ToArray();

						// The method returns the ID that Planete gives back, not messageID.
						planeteMessageID = service.send(parameters);
						GlobalLogger.Info("ZalsaRen.WinNotaires.Planete.Services.Helper.send : PlaneteMessageID = " + planeteMessageID);
					}
				});
			}

			return planeteMessageID;
		}

		/// <summary>
		/// Every manufacturer ID comes from HelperSansServiceCarteAPuce for the given version.
		/// </summary>
		private static string GetManufacturerID(VersionProjet version)
		{
			return HelperSansServiceCarteAPuce.GetManufacturerID(version);
		}

		/// <summary>
		/// Needs RealSsl mode, since it calls _realSslManager directly. It creates the FluxVol
		/// subfolder of the reception folder if absent, passes it as both folder arguments, and
		/// uses the 2009 manufacturer ID.
		/// </summary>
		public void DownloadFluxVolumineux()
		{
			// Récupération des paramètres utiles depuis la base.
			var repertoireReceptionFlux = Parametres.RepertoireReceptionFlux;
			var destinationPath = Path.Combine(repertoireReceptionFlux, "FluxVol");

			if (!Directory.Exists(destinationPath))
			{
				Directory.CreateDirectory(destinationPath);
			}

			// Récupère l'ID utilisé pour identifier la version du projet.
			var manufacturerId = GetManufacturerID(VersionProjet.Version2009);

			_realSslManager.WebServices.PlaneteHelper.DownloadFluxVolumineux(destinationPath, destinationPath, Parametres.CrpcenEtudePourTeleacte, manufacturerId);
		}

		/// <summary>
		/// Retourne le dernier message disponible pour le travail.
		/// </summary>
		/// <param name="version">La version du projet.</param>
		/// <param name="conversationsIds">La liste des ids des conversations</param>
		/// <returns>Le dernier message disponible pour le travail.</returns>
		public string GetLastestMessage(VersionProjet version, string[] conversationsIds, TypeProjet projetType)
		{
			// Same as the overload below, with the argument order swapped.
			return GetLastestMessage(conversationsIds, version, projetType);
		}

		
		/// <summary>
		/// Retourne le dernier message disponible correspondant à la liste des conversationIDs.
		/// </summary>
		/// <param name="conversationIDs">La liste des conversationIDs.</param>
		/// <returns>Le dernier message disponible pour le travail.</returns>
		public string GetLastestMessage(string[] conversationIDs, VersionProjet version, TypeProjet projetType)
		{
			// A null filter becomes empty, so every flux of projetType is considered.
			if (conversationIDs == null) conversationIDs = new string[0];

			string messageID = string.Empty;

			// Récupération des Flux spécifiques au projetType
			string[] identifiantsFlux = GetFluxIds(projetType);

			// The RealSsl path catches every exception, logs it and returns an empty string, so
			// DownloadAllMessages treats the failure as the end of the mailbox.
			if (ParametresIni.RealSslActif)
			{
				Ralbenex.Notaires.RealSsl.PlaneteService.GetMessageType response = null;

				try
				{
					var request = new Ralbenex.Notaires.RealSsl.PlaneteService.GetReqType();
					request.conversationId = conversationIDs;
					// This path always asks for non-test messages, whatever TestFlag holds.
					request.test = false;
					request.fluxId = identifiantsFlux;
					request.manufacturerId = GetManufacturerID(version);

					response = _realSslManager.WebServices.PlaneteHelper.Get(request);

					// A response without a header throws here and ends in the catch below, which
					// returns an empty string.
					string fluxid = response.header.fluxId;
					// On sélectionne l'id du message récupéré
					messageID = response.header.id;

					// The response is wrapped in a SoapEnvGetResp envelope and serialized, and
					// that text is what SaveMessage writes.
					SoapEnvGetResp soapEnvGetResp = new SoapEnvGetResp();
					soapEnvGetResp.Body.GetResp = response;
					String rawMessag = soapEnvGetResp.Serialize();
					soapEnvGetResp = null;
					GC.Collect();

					// When the file cannot be written the method returns null. DownloadAllMessages
					// treats that like an empty ID, so the message is not committed.
					if (!SaveMessage(messageID, fluxid, rawMessag))
					{
						messageID = string.Empty;
						return null;
					}
					return messageID;

				}
				catch (SoapException ex)
				{
					ExceptionLogger.Info("GetLastestMessage realssl : Erreur SoapException lors de la récupération du flux ", ex);
					return "";
				}
				catch (WebException ex)
				{
					ExceptionLogger.Info("GetLastestMessage realssl : Erreur WebException lors de la récupération du flux ", ex);
					return "";
				}
				catch (Exception ex)
				{
					ExceptionLogger.Info("GetLastestMessage realssl : Erreur Exception lors de la récupération du flux ", ex);
					return "";
				}
			}
			else
			{
				// On the SOAP path errors are wrapped by TryCatch and propagate; a reply without a
				// header, or a failed save, leaves the ID empty.
				TryCatch(delegate
				{
					using (var service = new MessageService.MessageService())
					{
						service.AllowAutoRedirect = true;
						service.UserAgent = GetManufacturerID(version);
						service.Proxy = Proxy;

						var parameters = new GetReqType
						{
							conversationId = conversationIDs,
							fluxId = identifiantsFlux,
							manufacturerId = GetManufacturerID(version),
							test = TestFlag
						};

						parameters.manufacturerId = GetManufacturerID(version);
						parameters.test = TestFlag;

						var result = service.get(parameters);

						if (result.header != null)
						{
							// The file holds the inner XML of the response's SOAP envelope, not
							// only the message body.
							if (SaveMessage(result, service.ResponseSoapContext.Envelope.InnerXml))
							{
								messageID = result.header.id;
							}
						}
					}
				});

				return messageID;
			}

		}

		/// <summary>
		/// Spreads the parts of a RealSsl message over three slots as Base64 text, keyed by part ID
		/// regardless of case, and stores each part ID in the matching idBalise. A part that lands
		/// in a filled slot replaces it, unknown IDs go to slot 1, and slots with no matching part
		/// keep their incoming values. messageComplet.part must not be null, and the return value
		/// is always an empty string.
		/// </summary>
		public string GetStringPartNumber(Ralbenex.Notaires.RealSsl.PlaneteService.GetMessageType messageComplet, string fluxID, ref string part1, ref string part2, ref string part3,
			ref string idBalise1, ref string idBalise2, ref string idBalise3)
		{
			string returnVal = string.Empty;
			if (messageComplet.part.Length >= 1)
			{
				for (int i = 0; i < messageComplet.part.Length; i++)
				{
					Byte[] attachment64 = messageComplet.part[i].content;
					string idMessageComplet = messageComplet.part[i].id;
					switch (messageComplet.part[i].id.ToLower())
					{
						// A "reponse" part goes to slot 2 for the civil-status V1 and V5 response
						// flux listed here, and to slot 1 for every other flux, including
						// ETATCIVIL_REPONSE_SCEC.
						case "reponse":
							switch (fluxID)
							{
								case "ETATCIVIL_REPONSE_V1":
								case "ETATCIVIL_REPONSE_VAN_V5":
								case "ETATCIVIL_REPONSE_VAM_V5":
								case "ETATCIVIL_REPONSE_VAD_V5":
									part2 = Convert.ToBase64String(attachment64);
									idBalise2 = idMessageComplet;
									break;

								case "CJN_REPONSE_B2_AUCUNE_CONDAMNATION":
								case "CJN_REPONSE_B2_COURRIER_CONDAMNATION":
								case "CJN_REJET_B2_FONCTIONNEL":
									part1 = Convert.ToBase64String(attachment64);
									idBalise1 = idMessageComplet;
									break;

								default:
									GlobalLogger.Info("Transformation Soap RealSsl: aucun type connu: part reponse avec traitement default");
									part1 = Convert.ToBase64String(attachment64);
									idBalise1 = idMessageComplet;
									break;
							}
							break;
						case "reponse_pdf":
							part2 = Convert.ToBase64String(attachment64);
							idBalise2 = idMessageComplet;
							break;
						case "rejet":
							part1 = Convert.ToBase64String(attachment64);
							idBalise1 = idMessageComplet;
							break;
						case "rejet_pdf":
							part2 = Convert.ToBase64String(attachment64);
							idBalise2 = idMessageComplet;
							break;
						case "enveloppereponse":
							part1 = Convert.ToBase64String(attachment64);
							idBalise1 = idMessageComplet;
							break;
						// Only a "signature" part fills slot 3.
						case "signature":
							part3 = Convert.ToBase64String(attachment64);
							idBalise3 = idMessageComplet;
							break;
						default:
							part1 = Convert.ToBase64String(attachment64);
							idBalise1 = idMessageComplet;
							break;

					}
				}
			}
			return returnVal;
		}

		/// <summary>
		/// Sauve le message sur le disque
		/// </summary>
		private static bool SaveMessage(GetMessageType message, string rawMessage)
		{
			// Expects a non-null header; GetLastestMessage checks it before calling.
			var msgId = message.header.id;
			var fluxid = message.header.fluxId;

			try
			{
				// Récupération des paramètres utiles depuis la base.
				var path = Path.Combine(Parametres.RepertoireReceptionFlux, string.Format("{0}_{1}.xml", msgId, fluxid));
				// Files are named with the message ID and flux ID, joined by an underscore, with
				// an xml extension, in the reception folder. An existing file with that name is
				// overwritten, and any write error gives false.
				File.WriteAllText(path, rawMessage, Encoding.UTF8);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Sauve le message sur le disque
		/// </summary>
		private static bool SaveMessage(string messageID, string fluxID, string rawMessage)
		{
			try
			{
				// Récupération des paramètres utiles depuis la base.
				var path = Path.Combine(Parametres.RepertoireReceptionFlux, string.Format("{0}_{1}.xml", messageID, fluxID));
				// Same naming and overwrite rule as the overload above, used by the RealSsl path,
				// where the two IDs arrive separately.
				File.WriteAllText(path, rawMessage, Encoding.UTF8);
				return true;
			}
			catch
			{
				return false;
			}
		}


		/// <summary>
		/// Commit le message.
		/// </summary>
		/// <param name="messageId">L'id du message à commiter.</param>
		/// <returns>True si tout est ok.</returns>
		/// <exception cref="PlaneteException"></exception>
		private bool CommitMessage(string messageId, VersionProjet version)
		{
			// Tells Planete the message was handled. On the SOAP path, success means the service
			// echoed the same message ID; any other reply gives false, and SOAP, web or fault
			// errors leave as PlaneteException.
			var success = false;

			if (ParametresIni.RealSslActif)
			{
				TryCatch(delegate {
					success = _realSslManager.WebServices.PlaneteHelper.CommitMessage(messageId, GetManufacturerID(version));
				});

				return success;
			}
			else
			{
				TryCatch(delegate
				{
					using (var service = new MessageService.MessageService())
					{
						service.AllowAutoRedirect = true;
						service.UserAgent = GetManufacturerID(version);
						service.Proxy = Proxy;

						var parameters = new CommitReqType
						{
							manufacturerId = GetManufacturerID(version),
							messageId = messageId
						};

						var result = service.commit(parameters);
						success = result.messageId == messageId;
					}
				});

				return success;
			}
		}

		/// <summary>
		/// Returns the text after the first cBeginDelim up to the next cEndDelim, starting one
		/// character past where cBeginDelim starts: "a[bc]d" with "[" and "]" gives "bc". If the
		/// begin delimiter is absent, the text before the end delimiter comes back ("ab]c" gives
		/// "ab"). If no end delimiter follows, the result is empty.
		/// </summary>
		private static string StrExtract(string cSearchExpression, string cBeginDelim, string cEndDelim)
		{
			var SearchExpression = cSearchExpression;
			var BeginDelim = cBeginDelim;
			var EndDelim = cEndDelim;
			var retVal = "";

			var DelimOnePosition = SearchExpression.IndexOf(BeginDelim);
			var DelimTwoPosition = SearchExpression.IndexOf(EndDelim, DelimOnePosition + 1);

			if (DelimTwoPosition > DelimOnePosition)
				retVal = cSearchExpression.Substring(DelimOnePosition + 1, DelimTwoPosition - DelimOnePosition - 1);

			return retVal;
		}
		
        /// <summary>
		/// Recupere l'identifiant du signataire depuis le certificat OT ou le DN Olive.
		/// </summary>
		/// <returns>l'identifiant du signataire.</returns>
		public static string getUserID()
		{
			// Sources in order: the card certificate when OTActif is set, then the RealSsl
			// service, then the user SOAP service. Only the last goes through TryCatch, so errors
			// from the first two come out unwrapped.
			string userID = string.Empty;

			if (ParametresIni.OTActif)
			{
				var dn = SignatureOT.Signature.GetDNFromCertificate();
				// The DN is parsed by SacreUserNumber, and only its Crpcen is returned.
				var crpcen = SacreUserNumber.ParseDN(dn);
				userID = crpcen.Crpcen;
				crpcen = null;
				return userID;
			}

			if (ParametresIni.RealSslActif)
			{
				userID = _realSslManager.WebServices.PlaneteHelper.GetId();
				return userID;
			}

			TryCatch(delegate
			{
				using (var service = new userService.userService())
				{
					service.Proxy = Proxy;
					userID = service.getId();
				}
			});

			return userID;
		}

		public userRoleEnum getUserRole()
		{
			// Same source order as getUserID, each with its own notaire marker: a notaire
			// certificate, the text "notaire" in any case from RealSsl, or "1" from the SOAP
			// service. Anything else, including an empty reply, gives collaborateur.
			var result = string.Empty;

			if (ParametresIni.OTActif)
			{
				userRoleEnum retVal = userRoleEnum.collaborateur;

				if (CertificateHelper.IsNotaire())
					retVal = userRoleEnum.notaire;

				return retVal;
			}

			if (ParametresIni.RealSslActif)
			{
				result = _realSslManager.WebServices.OidHelper.GetRole();

				if (result.EqualsIgnoreCase("notaire")) return userRoleEnum.notaire;
				else return userRoleEnum.collaborateur;
			}

			TryCatch(delegate
			{
				using (var service = new userService.userService())
				{
					service.Proxy = Proxy;
					result = service.getRole();
				}
			});

			// Both operands of & are evaluated. CompareOrdinal accepts a null string, so a null
			// reply simply gives collaborateur.
			if (!string.IsNullOrEmpty(result) & string.CompareOrdinal(result, "1") == 0) return userRoleEnum.notaire;
			else return userRoleEnum.collaborateur;
		}

		/// <summary>
		/// Recupere le DN Olive (Avec CRPCEN/NAP) depuis la carte
		/// </summary>
		public static string getDN()
		{
			// Empty outside OTActif mode. In OTActif mode it is the Numero parsed from the
			// certificate DN, or the raw DN when parsing gives null.
			string retVal = string.Empty;

			if (ParametresIni.OTActif)
			{
				retVal = SignatureOT.Signature.GetDNFromCertificate();
				var s = SacreUserNumber.ParseDN(retVal);
				if (s != null) retVal = s.Numero;
				s = null;
			}
			return retVal;
		}

		public static SacreUserNumber GetInformationsFromCurrentCarte()
		{
			// Null unless OTActif is set.
			SacreUserNumber retVal = null;

			if (ParametresIni.OTActif)
			{
				string dn = SignatureOT.Signature.GetDNFromCertificate();
				retVal = SacreUserNumber.ParseDN(dn);
			}
			return retVal;
		}

        // 34688 : Récupération des liste via proxy  
        public static bool RecupererListeCommuneComedec(out type_commune[] communes)
		{
			// True for return code "1" (empty list) and "2" (list received). "0", any other code
			// and any exception give false, and communes then holds whatever the call assigned, or
			// null if it never assigned it.
			var retVal = false;

			// Utilisation du Proxy
            try
            {
                // This setting is process-wide: through ServicePointManager the policy applies to
                // every later HTTPS request of the application, not only to the communes service.
                System.Net.ServicePointManager.CertificatePolicy = new TrustAllCertificatePolicy();   // Bug si serveur windows2003 ( .net 4.0)  (appels https)

                // An out parameter must be assigned on every exit, including the catch paths, so
                // it starts as null.
                communes = null;  // 34688

                using (var service = new CommuneComedecService.communes())
				{
					try
					{
						service.Proxy = Proxy;
						// The URL comes from the CommuneService app setting, with a built-in
						// default when the setting is missing or empty.
						service.Url = System.Configuration.ConfigurationManager.AppSettings["CommuneService"];
						
						if (string.IsNullOrEmpty(service.Url))
							service.Url = "http://production.ws-communes.real.notaires.fr/services/wscommunes";

						GlobalLogger.Info("Récupération des communes Comedec avec proxy via url: " + service.Url);

						// Variable déjà initialisé à vide
                        String codeRetour = "", libelleRetour, nbCommunes;     // 34688

                        codeRetour = service.liste_communes("NOT", "1", out libelleRetour, out nbCommunes, out communes);
						
						GlobalLogger.Info("Fin Récupération des communes Comedec via proxy via url: " + service.Url);
						switch (codeRetour)
						{
							case "0":
								GlobalLogger.Info("Erreur technique lors de la récupération des communes Comedec." + Environment.NewLine + service.Url);
								break;
							case "1":
								GlobalLogger.Info("ALERTE Liste vide lors de la récupération des communes Comedec." + Environment.NewLine + service.Url);
								retVal = true;
								break;
							case "2":
								GlobalLogger.Info("Récupération des communes Comedec -  taille de la liste : " + nbCommunes + Environment.NewLine + service.Url);
								retVal = true;
								break;
						}

                    }
					catch (SoapException ex)                            // 34688
					{
						ExceptionLogger.Info("ZalsaRen.WinNotaires.Planete.Services RecupererListeCommuneComedec (SoapException) : ", ex);
					}
					catch (WebException ex)                             // 34688
					{
						ExceptionLogger.Info("ZalsaRen.WinNotaires.Planete.Services RecupererListeCommuneComedec (WebException) : ", ex);
					}
					catch (Exception ex)                                // 34688
					{
						ExceptionLogger.Info("ZalsaRen.WinNotaires.Planete.Services RecupererListeCommuneComedec (Exception) : ", ex);
					}

                }
			}
			finally
			{
			}

			return retVal;
		}

		/// <summary>
		/// TrustAllCertificatePolicy.
		/// Par défaut la cértificat doit être validé par ces signataires, mais pour obtenir la liste des communes on 
		/// a besoin de se connecter en https sur un certificat non signé.
		/// Via ces certificat valide automatiquement le certificat du serveur des communes ;
		/// pour les autres serveurs, seul un certificat sans erreur de validation est accepté.
		/// </summary>
		public class TrustAllCertificatePolicy : System.Net.ICertificatePolicy
		{
			/// <summary>
			/// problem is 0 when the certificate has no validation error, and such certificates are
			/// always accepted. Any other certificate is accepted only for requests whose host is
			/// the communes service host.
			/// </summary>
			public bool CheckValidationResult(ServicePoint sp, X509Certificate cert,
				WebRequest req, int problem)
			{
				if (problem == 0) return true;

				return req != null && IsCommuneServiceHost(req.RequestUri);
			}

			/// <summary>
			/// Compares host names only, ignoring case, scheme and port. The host comes from the
			/// same setting and default as RecupererListeCommuneComedec, so both must change
			/// together.
			/// </summary>
			private static bool IsCommuneServiceHost(Uri requestUri)
			{
				var url = System.Configuration.ConfigurationManager.AppSettings["CommuneService"];
				if (string.IsNullOrEmpty(url))
					url = "http://production.ws-communes.real.notaires.fr/services/wscommunes";

				Uri communeUri;
				return requestUri != null
					&& Uri.TryCreate(url, UriKind.Absolute, out communeUri)
					&& string.Equals(requestUri.Host, communeUri.Host, StringComparison.OrdinalIgnoreCase);
			}
		}
		#endregion


		#region " Web Methods 2012 - ANF "

		/// <summary>
		/// Appel du Web Service d'éligibilité à l'ANF
		/// </summary>
		public static bool IsEligibleANF(string fluxANF, ref string spfCsi, VersionProjet version)
		{
			// Outside RealSsl mode nothing is called: the result is false and spfCsi is set to
			// empty. A null response has the same result, and service errors are rethrown with a
			// longer message and the original as inner exception.
			bool eligible = false;
			var spfCsiRepose = string.Empty;

			// Utilisation du webService real.
			if (ParametresIni.RealSslActif)
			{
				try
				{
					var response = _realSslManager.WebServices.PlaneteHelper.Anf_getEligibleANF(fluxANF, GetManufacturerID(version));

					if (response != null)
					{
						spfCsiRepose = response.spfCsi;
						eligible = response.eligible;
					}
				}
				catch (Exception exc)
				{
					throw new Exception("Erreur lors de l'appel au Web Service d'éligibilité à l'ANF" + Environment.NewLine + exc.Message, exc);
				}
			}

			spfCsi = spfCsiRepose;
			return eligible;
		}

		#endregion

		#region " Demandes de fusion "

		/// <summary>
		/// Returns null outside RealSsl mode. In RealSsl mode, service errors are rethrown with the
		/// original as inner exception; the two person requests below follow the same rule.
		/// </summary>
		public static EnvelopRetourRest DemandeFusionSPF()
		{
			// Utilisation du webService real.
			if (ParametresIni.RealSslActif)
			{
				try
				{
                    return _realSslManager.WebServices.PlaneteHelper.GetInformationSpf();
				}
				catch (Exception exc)
				{
					throw new Exception("Erreur lors de l'appel au Web Service de demande d'information SPF" + Environment.NewLine + exc.Message, exc);
				}
			}

			return null;
		}

		public static EnvelopRetourRest DemandeInformationPersonnePhysique(Ralbenex.Notaires.RealSsl.Models.PersonnesPhysiques.DemandePersonnesPhysiquesRequest request)
		{
			// Utilisation du webService real.
			if (ParametresIni.RealSslActif)
			{
				try
				{
					return _realSslManager.WebServices.PlaneteHelper.GetDemandePersonnesPhysiques(request);
				}
				catch (Exception exc)
				{
					throw new Exception("Erreur lors de l'appel au Web Service de vérification de personne physique" + Environment.NewLine + exc.Message, exc);
				}
			}

			return null;
		}

		public static EnvelopRetourRest DemandeInformationPersonneMorale(Ralbenex.Notaires.RealSsl.Models.PersonnesMorales.DemandePersonnesMoralesRequest request)
		{
			// Utilisation du webService real.
			if (ParametresIni.RealSslActif)
			{
				try
				{
					return _realSslManager.WebServices.PlaneteHelper.GetDemandePersonnesMorales(request);
				}
				catch (Exception exc)
				{
					throw new Exception("Erreur lors de l'appel au Web Service de vérification de personne morale" + Environment.NewLine + exc.Message, exc);
				}
			}

			return null;
		}

		#endregion

		#region " Utilitaires "

		/// <summary>
		/// Runs method and turns SOAP, web and fault exceptions into PlaneteException after logging
		/// them. Every other exception passes through unchanged, and a null method does nothing.
		/// </summary>
		private static void TryCatch(methodDelegate method)
		{
			try
			{
				if (method != null)
					method();
			}
			catch (SoapException soapEx)
			{
				ExceptionLogger.Info("ZalsaRen.WinNotaires.Planete.Services helper send TryCatch SoapException", soapEx);
				Debug.WriteLine(String.Format("Message envoyé sans succès (soap).{0} {1} {2}{3}{4}", Environment.NewLine, soapEx.Code, soapEx.Message, Environment.NewLine, soapEx.Detail != null ? soapEx.Detail.InnerText : string.Empty));

				throw new PlaneteException(soapEx);
			}
			catch (WebException webEx)
			{
				ExceptionLogger.Info("ZalsaRen.WinNotaires.Planete.Services helper send TryCatch WebException", webEx);
				Debug.WriteLine(String.Format("Message envoyé sans succès (web).{0} {1} {2}{3}{4}", Environment.NewLine, EnumTools.GetDescription(webEx.Status), webEx.Message, Environment.NewLine, webEx.GetBaseException().Message));
				throw new PlaneteException(webEx);
			}
			catch (FaultException faultEx)
			{
				string methodSource = string.Empty;

				try
				{
					// Takes the text inside the first pair of angle brackets of the delegate's
					// method name: a name like <send>x gives "send", and a name without brackets
					// gives an empty string.
					Regex regex = new Regex("<(.*?)>");
					Match match = regex.Match(method.Method.Name);
					methodSource = match.Groups[1].ToString();
				}
				catch (Exception)
				{
					methodSource = string.Empty;
				}

				ExceptionLogger.Info("ZalsaRen.WinNotaires.Planete.Services helper TryCatch FaultException sur : " + methodSource, faultEx);
				throw new PlaneteException(faultEx, methodSource);
			}

		}

		#region " Objet exception personalisé "

		/// <summary>
		/// Keeps a Planete error code and a user message beside the standard message; which of them
		/// are filled depends on the constructor used.
		/// </summary>
		[System.Serializable]
		public class PlaneteException : ApplicationException
		{
			string _planeteErrorCode = string.Empty;
			string _errorMessage = string.Empty;

			public string PlaneteErrorCode { get { return _planeteErrorCode; } }
			public string PlaneteErrorMessage { get { return _errorMessage; } }

			/// <summary>
			/// The inner exception is the result of TranslatePlaneteException, not the
			/// SoapException itself. The code and message come from the detail element.
			/// </summary>
			public PlaneteException(SoapException soapEx)
				: base("Problème de communication avec le serveur Planète.(SoapException)", TranslatePlaneteException(soapEx))
			{
				ParseInnerException(soapEx);
			}

			public PlaneteException(Exception GeneralException)
				: base("Problème de communication avec le serveur Planète.", GeneralException)
			{
			}

			/// <summary>
			/// Web errors carry no Planete code, and their message points the user to the WebPass
			/// proxy settings.
			/// </summary>
			public PlaneteException(WebException WebEx)
				: base("Problème de communication avec le serveur Planète.(WebException)\n\nVérifiez les paramètres du proxy WebPass.", WebEx)
			{

			}

			/// <summary>
			/// Here the inner exception is the translation, while the overload taking methodSource
			/// keeps the FaultException itself as inner.
			/// </summary>
			public PlaneteException(FaultException FaultEx)
				: base(FaultEx.Message, TranslatePlaneteException(FaultEx))
			{
				ParseFaultException(FaultEx);
			}

			public PlaneteException(FaultException FaultEx, string methodSource)
				: base(FaultEx.Message, FaultEx)
			{
				ParseFaultException(FaultEx);
			}


			public PlaneteException(string errorMessage)
				: base(errorMessage) { }

			/// <summary>
			/// Reads the label and code from the detail in the Planete namespace, then the code
			/// picks a fixed message. The default case also replaces the label, so
			/// PlaneteErrorMessage is always one of these texts when the detail has content; with
			/// no detail, both properties stay empty.
			/// </summary>
			private void ParseInnerException(SoapException soapEx)
			{
				if (soapEx.Detail != null && !string.IsNullOrEmpty(soapEx.Detail.InnerXml))
				{
					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.LoadXml(soapEx.Detail.OuterXml);

					XmlNamespaceManager manager = new XmlNamespaceManager(xmlDoc.NameTable);
					manager.AddNamespace("p", "http://planete.notaires.fr");

					XmlNode elementLabel = xmlDoc.SelectSingleNode("//p:label", manager);
					if (elementLabel != null) _errorMessage = elementLabel.InnerText;

					elementLabel = xmlDoc.SelectSingleNode("//p:code", manager);
					if (elementLabel != null) _planeteErrorCode = elementLabel.InnerText;

					switch (_planeteErrorCode)
					{
						case "100":
							_errorMessage = "(100) : La plateforme Planète est indisponible. ";
							break;
						case "210":
							_errorMessage = "(210) : Le message transmis est mal formé.\n\rVeuillez recommencer la procédure.";
							break;
						case "220":
							_errorMessage = "(220) : Le destinataire du message est inconnu !\n\rLe message n'a pas été transmis.";
							break;
						case "230":
							_errorMessage = "(230) : Le message n'a pas pu être traité par la plateforme Planète !\n\rUn problème est survenu lors de l'envoi, veuillez contacter l'assistance technique.";
							break;
						case "240":
							_errorMessage = "(240) : Un message avec le même n° d'identifiant a déjà été envoyé !";
							break;
						case "270":
							_errorMessage = "(270) : Le fichier de mise à jour est introuvable.";
							break;
						default:
							_errorMessage = "Problème de communication avec le serveur Planète.";
							break;
					}
				}
			}

			private void ParseFaultException(FaultException faultException)
			{
				_planeteErrorCode = "";
				_errorMessage = "";

				#region " Récupère l'erreur Planète et le code erreur dans le message FaultException "
				if (!string.IsNullOrEmpty(faultException.Message))
				{
					// Keeps only the digits, then the first three of them: "Erreur 230 : ref 12"
					// gives "23012", then "230". A message without digits gives an empty code.
					_planeteErrorCode = Regex.Replace(faultException.Message, @"[^\d]", "");
					if (_planeteErrorCode.Length > 3)
						_planeteErrorCode = _planeteErrorCode.Substring(0, 3);
					_errorMessage = faultException.Message;
				}
				#endregion

				// Reason is used only when Message is empty.
				if (string.IsNullOrEmpty(_errorMessage) && faultException.Reason != null)
					_errorMessage = faultException.Reason.ToString();
			}

			/// <summary>
			/// Transforme un soap exception WebApi Planète en un exception comprehensible pour l'utilisateur.
			/// </summary>
			private static Exception TranslatePlaneteException(SoapException soapEx)
			{
				// Starts from the SOAP message, takes the label from the detail when present, and
				// replaces it with a fixed text for a known code. The result is a new Exception
				// with that text when it is non-empty; otherwise it is the SoapException itself if
				// the detail had content, or null.
				Exception retval = null;

				string userMessage = soapEx.Message;
				string diagMessage = soapEx.Message;
				string errorCode = string.Empty;

				if (soapEx.Detail != null && !string.IsNullOrEmpty(soapEx.Detail.InnerXml))
				{
					#region " Extrait l'erreur Planète et le code erreur dans le message SoapException "

					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.LoadXml(soapEx.Detail.OuterXml);

					XmlNamespaceManager manager = new XmlNamespaceManager(xmlDoc.NameTable);
					manager.AddNamespace("p", "http://planete.notaires.fr");

					XmlNode elementLabel = xmlDoc.SelectSingleNode("//p:label", manager);
					if (elementLabel != null) userMessage = elementLabel.InnerText;

					elementLabel = xmlDoc.SelectSingleNode("//p:code", manager);
					if (elementLabel != null) errorCode = elementLabel.InnerText;

					// On transforme les erreurs planètes les plus courantes.
					string planeteErrorMessage = GetErrorMessagePlanete(errorCode, diagMessage.Trim());
					if (!string.IsNullOrEmpty(planeteErrorMessage))
						userMessage = planeteErrorMessage;
					else
						retval = soapEx;
					#endregion
				}

				if (!string.IsNullOrEmpty(userMessage))
					retval = new Exception(userMessage);

				return retval;
			}


            /// <summary>
            /// Transforme un soap exception WebApi Planète en un exception comprehensible pour l'utilisateur.
            /// </summary>
            private static Exception TranslatePlaneteException(FaultException faultEx)
            {
                // errorCode stays empty, so GetErrorMessagePlanete finds no code. The result is a
                // new Exception with the fault message, or the FaultException itself when that
                // message is empty.
                Exception retval = null;

                string userMessage = faultEx.Message;
                string diagMessage = faultEx.Message;
                string errorCode = string.Empty;


                #region " Extrait l'erreur Planète et le code erreur dans le message SoapException "


                // On transforme les erreurs planètes les plus courantes.
                string planeteErrorMessage = GetErrorMessagePlanete(errorCode, diagMessage.Trim());
                if (!string.IsNullOrEmpty(planeteErrorMessage))
                    userMessage = planeteErrorMessage;
                else
                    retval = faultEx;
                #endregion

                if (!string.IsNullOrEmpty(userMessage))
                    retval = new Exception(userMessage);

                return retval;
            }

			/// <summary>
			/// Maps known Planete codes to user texts, and only code 100 appends the service
			/// message. An unknown or empty code gives an empty string, which callers read as no
			/// mapping.
			/// </summary>
			private static string GetErrorMessagePlanete(string errorCode, string soapExMessage)
			{
				var retVal = string.Empty;

				#region " Récupère l'erreur Planète et le code erreur dans le message SoapException "

				switch (errorCode)
				{
					case "100":
						retVal = "(100) La plateforme Planète est indisponible.\n\r" + soapExMessage.Trim();
						break;
					case "210":
						retVal = "(210) Le message transmis est mal formé.\n\rVeuillez recommencer la procédure.";
						break;
					case "220":
						retVal = "(220) : Le destinataire du message est inconnu !\n\rLe message n'a pas été transmis.";
						break;
					case "230":
						retVal = "(230) : Le message n'a pas pu être traité par la plateforme Planète !\n\rVeuillez recommencer la procédure.";
						break;
					case "240":
						retVal = "(240) : Un message avec le même n° d'identifiant a déjà été envoyé !";
						break;
					case "270":
						retVal = "(270) : Le fichier de mise à jour est introuvable\n\rVeuillez réessayer plus tard.";
						break;
				}
				#endregion

				return retVal;
			}
		}

		#endregion


        /// <summary>
        /// Calls are dropped unless DEBUG is defined. It writes only if the folder already exists,
        /// and ChangeExtension replaces any dot suffix of messageId, so "abc.1" is written as
        /// "abc.xml".
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private static void DebugCreateMessageFile(string messageId, string message)
        {
            if (Directory.Exists(@"c:\winnot\temp\properties"))
            {
                var file = Path.Combine(@"c:\winnot\temp\properties", messageId);
                file = Path.ChangeExtension(file, "xml");

                File.WriteAllText(file, message, Encoding.UTF8);
            }
        }
        


        /// <summary>
        /// Also DEBUG only. The manufacturer ID written is always the 2008 one, whatever version
        /// the message used.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
		private void DebugCreatePropertiesFile(string propriete, string messageID, string fluxId, string mailboxSrc, string mailboxDst, DateTime timestamp, string conversationId)
		{
			if (Directory.Exists(@"c:\winnot\temp\properties"))
			{
				var file = Path.Combine(@"c:\winnot\temp\properties", messageID + "_" + propriete);
				file = Path.ChangeExtension(file, "properties");

				var writer = File.CreateText(file);
				writer.WriteLine(String.Format("Propriété= {0}", propriete));
				writer.WriteLine(String.Format("manufacturerId= {0}", GetManufacturerID(VersionProjet.Version2008)));
				writer.WriteLine(String.Format("messageId= {0}", messageID));
				writer.WriteLine(String.Format("fluxId= {0}", fluxId));
				writer.WriteLine(String.Format("mailboxSrc= {0}", mailboxSrc));
				writer.WriteLine(String.Format("mailboxDest= {0}", mailboxDst));
				writer.WriteLine(String.Format("test= {0}", TestFlag ? "true" : "false"));
				// hh is a 12-hour clock with no AM/PM marker, so 14:05:00 is written as 02:05:00.
				writer.WriteLine(String.Format("timestamp= {0}", timestamp.ToString("yyyy-MM-dd hh:mm:ss")));
				writer.WriteLine(String.Format("conversationId= {0}", conversationId));
				writer.Close();
			}

		}
		#endregion

	}
}

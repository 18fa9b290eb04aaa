using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Configuration;
using System.ComponentModel;
using System.Reflection;
using System.Security.Principal;
using System.Management;
using System.Diagnostics;
using System.Web;
using System.Net;
using Ralbenex.Common.Windows;
using Ralbenex.Common.Plugin;

namespace Ralbenex.Common
{
	/// <summary>
	/// Gestion centralisée des logs
	/// </summary>
	public class Log
	{
		#region Constructeur

		#endregion

		#region Constantes privées

		private const string PRIMARY_LOG_NAME = "Ralbenex";
		private const string SECONDARY_LOG_NAME = "Application";

		/// <summary>
		/// Séparateur des logs d'exception
		/// </summary>
		private const string EXCEPTION_LOG_SEP = "";

		/// <summary>
		/// Format d'une erreur
		/// </summary>
		private const string EXCEPTION_FORMAT_STRING = "[{0}{1} : {2}]{3}\r\n\r\n";

		/// <summary>
		/// Chaîne devant annoncée un innerException
		/// </summary>
		private const string INNER_EXCEPTION_PRE_STRING = "";

		#endregion

		#region propriétés de logs synchrones

		private static bool? _forcerLogSync = null;
		public static bool ForcerLogSync {
			get
			{
				if (!_forcerLogSync.HasValue) {
					// The setting "1" forces synchronous writes; any other value means
					// asynchronous. The result is read once and cached, and the setter overrides
					// it.
					if (!string.IsNullOrEmpty(RalbenexConfManager.GetAppSetting("ForcerLogSync"))) {
						_forcerLogSync = RalbenexConfManager.GetAppSetting("ForcerLogSync") == "1";
					} else {
						_forcerLogSync = false;
					}
				}
				return _forcerLogSync.GetValueOrDefault(false);
			}
			set { _forcerLogSync = value; }
		}

		#endregion

		#region Créations de sources de journaux d'événements

		/// <summary>
		/// Créé les sources du journal
		/// </summary>
		public static void CreateEventLogSources(IEnumerable sources, string journal)
		{
			foreach (string source in sources) {
				try {
					// Sources that fail to be created (for example, without admin rights) are
					// skipped silently.
					if (!EventLog.SourceExists(source)) {
						EventLog.CreateEventSource(source, journal);
					}
				} catch { }
			}
		}

		/// <summary>
		/// Créé les sources du journal
		/// </summary>
		public static void CreateEventLogSources(IEnumerable sources)
		{
			CreateEventLogSources(sources, PRIMARY_LOG_NAME);
		}

		public static void InstallAndParameterLogAndSources(IEnumerable sources) {
			InstallAndParameterLogAndSources(sources, PRIMARY_LOG_NAME);
		}

		public static void InstallAndParameterLogAndSources(IEnumerable sources, string journal)
		{
			CreateEventLogSources(sources, journal);
			try {
				string destinationPath = @"SYSTEM\CurrentControlSet\Services\Eventlog\" + journal;
				// These SDDL entries grant write access (0x2) to built-in users and domain users;
				// each one is appended only if it is not already present.
				string strWriteAccess = "(A;;0x2;;;BU)";
				string strWriteSysAccess = "(A;;0x2;;;DU)";
				try {
					object CustomSDValue = RegistryUtil.GetRegistryValue(RegistryUtil.BaseKeys.LocalMachine, destinationPath, "CustomSD");
					// If CustomSD is absent, an empty string is used as the starting value; if it
					// exists but is not a string, strCurrentCustomSD is null and the catch below
					// swallows the error.
					string strCurrentCustomSD = (CustomSDValue != null ? CustomSDValue as string : "");
					// ajoute les accès à l'observateur d'événements pour les utilisateurs non admin pour l'enregistrement des événements
					if (strCurrentCustomSD.IndexOf(strWriteAccess) == -1) {
						strCurrentCustomSD += strWriteAccess;
						RegistryUtil.SetRegistryValue(RegistryUtil.BaseKeys.LocalMachine, destinationPath, "CustomSD", strCurrentCustomSD);
					}
					if (strCurrentCustomSD.IndexOf(strWriteSysAccess) == -1) {
						strCurrentCustomSD += strWriteSysAccess;
						RegistryUtil.SetRegistryValue(RegistryUtil.BaseKeys.LocalMachine, destinationPath, "CustomSD", strCurrentCustomSD);
					}
				} catch {}
				try {
					// augmente la taille maximum à 20 Mo
					RegistryUtil.SetRegistryValue(RegistryUtil.BaseKeys.LocalMachine, destinationPath, "MaxSize", 20000000);
					// autorise le rezet incrémental du fichier de log
					RegistryUtil.SetRegistryValue(RegistryUtil.BaseKeys.LocalMachine, destinationPath, "Retention", 0);
				} catch { }
			} catch (Exception ex) {
				throw new Exception("Une erreur est survenu lors du paramètrage du journal " + journal + ".", ex);
			}
		}

		#endregion

		#region Log simple d'informations

		#region Ecriture asynchrone

		/// <summary>
		/// Ecrit un log
		/// </summary>
		public static string Write(string source, string logString, LogType theLogType)
		{
			return Write(PRIMARY_LOG_NAME, source, logString, theLogType);
		}
		/// <summary>
		/// Ecrit un log
		/// </summary>
		public static string Write(string journal, string source, string logString, LogType theLogType)
		{
			return Write(journal, source, logString, theLogType, 0);
		}

		/// <summary>
		/// Ecrit un log
		/// </summary>
		public static string Write(string source, string logString, LogType theLogType, int eventID)
		{
			return Write(PRIMARY_LOG_NAME, source, logString, theLogType, eventID);
		}

		/// <summary>
		/// Ecrit un log
		/// </summary>
		public static string Write(string journal, string source, string logString, LogType theLogType, int eventID)
		{
			// on récupère tout de suite l'utilisateur courant
			//
			IIdentity wi = null;
			if (HttpContextNotNull && HttpContext.Current != null && HttpContext.Current.User != null) {
				wi = (HttpContext.Current.User.Identity as IIdentity);
			} else {
				wi = WindowsIdentity.GetCurrent() as IIdentity;
			}

			if (ForcerLogSync) {
				WriteSync(journal, source, logString, theLogType, eventID);
			} else {
				DoWorkEventHandler dowork = new DoWorkEventHandler(BackgroundWorker_DoWorkAndLaunchWrite);
				ThreadUtil.FireAndForget(dowork, new object[] { null, new DoWorkEventArgs(new object[] { journal, source, logString, theLogType, wi, eventID }) });
			}
			// The returned text is the message plus the user name; the journal argument only
			// chooses where the source is created, while the entry itself goes to whichever log
			// the source is registered to.
			return ObtenirLogStringComplete(logString, wi);
		}
		#endregion

		#region écriture synchrone

		/// <summary>
		/// Ecrit un log
		/// </summary>
		public static string WriteSync(string source, string logString, LogType theLogType)
		{
			return WriteSync(PRIMARY_LOG_NAME, source, logString, theLogType);
		}
		/// <summary>
		/// Ecrit un log
		/// </summary>
		public static string WriteSync(string journal, string source, string logString, LogType theLogType)
		{
			return WriteSync(journal, source, logString, theLogType, 0);
		}

		/// <summary>
		/// Ecrit un log
		/// </summary>
		public static string WriteSync(string source, string logString, LogType theLogType, int eventID)
		{
			return WriteSync(PRIMARY_LOG_NAME, source, logString, theLogType, eventID);
		}

		/// <summary>
		/// Ecrit un log
		/// </summary>
		public static string WriteSync(string journal, string source, string logString, LogType theLogType, int eventID)
		{
			// on récupère tout de suite l'utilisateur courant
			//
			IIdentity wi = null;
			if (HttpContextNotNull && HttpContext.Current != null && HttpContext.Current.User != null) {
				wi = (HttpContext.Current.User.Identity as IIdentity);
			} else {
				wi = WindowsIdentity.GetCurrent() as IIdentity;
			}
			// The source must exist before LogWrite runs, otherwise EventLog.WriteEntry would try
			// to register it on the fly.
			CreateEventSource(journal, source, logString, theLogType, wi);
			LogWrite(journal, source, logString, theLogType, wi, eventID);
			return ObtenirLogStringComplete(logString, wi);
		}

		#endregion

		#endregion

		#region Log d'exceptions

		#region écriture asynchrone des logs d'exceptions
		/// <summary>
		/// Ecrit un log d'exceptions avec la méthode et la classe de log en entier
		/// </summary>
		public static string Write(string source, MethodBase callingMethod, Exception innerException, LogType type)
		{
			return Write(PRIMARY_LOG_NAME, source, callingMethod, innerException, type);
		}

		/// <summary>
		/// Ecrit un log d'exceptions avec la méthode et la classe de log en entier
		/// </summary>
		public static string Write(string journal, string source, MethodBase callingMethod, Exception innerException, LogType type)
		{
			return Write(journal, source, callingMethod, innerException, type, 0);
		}

		/// <summary>
		/// Ecrit un log d'exceptions avec la méthode et la classe de log en entier
		/// </summary>
		public static string Write(string source, MethodBase callingMethod, Exception innerException, LogType type, int eventID)
		{
			return Write(PRIMARY_LOG_NAME, source, callingMethod, innerException, type, eventID);
		}

		/// <summary>
		/// Ecrit un log d'exceptions avec la méthode et la classe de log en entier
		/// </summary>
		public static string Write(string journal, string source, MethodBase callingMethod, Exception innerException, LogType type, int eventID)
		{
			string retour = string.Empty;
			try {
				ParameterInfo[] parameters = callingMethod.GetParameters();
				string[] methodParameters = new string[parameters.Length];

				for (int i = 0; i < parameters.Length; i++) {
					methodParameters[i] = parameters[i].Name;
				}

				// Only parameter names are listed, not their values, for example "Erreur dans
				// Client.Save(id, nom)".
				retour = "Erreur dans " + callingMethod.DeclaringType.Name + "." + callingMethod.Name + "(" + string.Join(", ", methodParameters) + ")";
				// LogException instances are not logged again; in that case only the "Erreur dans
				// ..." text is returned.
				if (!(innerException is LogException)) {
					retour = Write(journal, source, new Exception(retour, innerException), type, eventID);
				}
			} catch { }
			return retour;
		}

		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string Write(string source, Exception ex)
		{
			return Write(PRIMARY_LOG_NAME, source, ex);
		}
		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string Write(string journal, string source, Exception ex)
		{
			return Write(journal, source, ex, 0);
		}

		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string Write(string source, Exception ex, int eventID)
		{
			return Write(PRIMARY_LOG_NAME, source, ex, eventID);
		}

		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string Write(string journal, string source, Exception ex, int eventID)
		{
			return Write(journal, source, ex, LogType.ERROR, eventID);
		}

		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string Write(string source, Exception ex, LogType type)
		{
			return Write(PRIMARY_LOG_NAME, source, ex, type);
		}
		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string Write(string journal, string source, Exception ex, LogType type)
		{
			return Write(journal, source, ex, type, 0);
		}

		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string Write(string source, Exception ex, LogType type, int eventID)
		{
			return Write(PRIMARY_LOG_NAME, source, ex, type, eventID);
		}

		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string Write(string journal, string source, Exception ex, LogType type, int eventID)
		{
			string logString;
			string format = EXCEPTION_FORMAT_STRING;

			// The outermost exception is formatted first, with the caller's source as its prefix;
			// each inner exception uses its own Source.
			logString = string.Format(format,
				(source == null ? "" : source.ToString() + " --> "),
				ex.GetType().ToString(),
				ex.Message,
				(ex.StackTrace != null ? "\r\n" + ex.StackTrace : ""));

			format = format ?? "";

			while (ex.InnerException != null) {
				ex = ex.InnerException;

				format = format ?? "";

				logString = string.Format(format,
					(ex.Source == null ? "" : ex.Source + " --> "),
					ex.GetType().ToString(),
					ex.Message,
					(ex.StackTrace != null ? "\r\n" + ex.StackTrace : "")) + logString;
			}

			return Write(journal, source, logString, type, eventID);
		}
		#endregion

		#region écriture synchrone
		/// <summary>
		/// Ecrit un log d'exceptions avec la méthode et la classe de log en entier
		/// </summary>
		public static string WriteSync(string source, MethodBase callingMethod, Exception innerException, LogType type)
		{
			return WriteSync(PRIMARY_LOG_NAME, source, callingMethod, innerException, type);
		}

		/// <summary>
		/// Ecrit un log d'exceptions avec la méthode et la classe de log en entier
		/// </summary>
		public static string WriteSync(string journal, string source, MethodBase callingMethod, Exception innerException, LogType type)
		{
			return WriteSync(journal, source, callingMethod, innerException, type, 0);
		}

		/// <summary>
		/// Ecrit un log d'exceptions avec la méthode et la classe de log en entier
		/// </summary>
		public static string WriteSync(string source, MethodBase callingMethod, Exception innerException, LogType type, int eventID)
		{
			return WriteSync(PRIMARY_LOG_NAME, source, callingMethod, innerException, type, eventID);
		}

		/// <summary>
		/// Ecrit un log d'exceptions avec la méthode et la classe de log en entier
		/// </summary>
		public static string WriteSync(string journal, string source, MethodBase callingMethod, Exception innerException, LogType type, int eventID)
		{
			string retour = string.Empty;
			try {
				ParameterInfo[] parameters = callingMethod.GetParameters();
				string[] methodParameters = new string[parameters.Length];

				for (int i = 0; i < parameters.Length; i++) {
					methodParameters[i] = parameters[i].Name;
				}

				retour = "Erreur dans " + callingMethod.DeclaringType.Name + "." + callingMethod.Name + "(" + string.Join(", ", methodParameters) + ")";
				if (!(innerException is LogException)) {
					retour = WriteSync(journal, source, new Exception(retour, innerException), type, eventID);
				}
			} catch { }
			return retour;
		}

		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string WriteSync(string source, Exception ex)
		{
			return WriteSync(PRIMARY_LOG_NAME, source, ex);
		}
		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string WriteSync(string journal, string source, Exception ex)
		{
			return WriteSync(journal, source, ex, 0);
		}

		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string WriteSync(string source, Exception ex, int eventID)
		{
			return WriteSync(PRIMARY_LOG_NAME, source, ex, eventID);
		}

		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string WriteSync(string journal, string source, Exception ex, int eventID)
		{
			return WriteSync(journal, source, ex, LogType.ERROR, eventID);
		}

		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string WriteSync(string source, Exception ex, LogType type)
		{
			return WriteSync(PRIMARY_LOG_NAME, source, ex, type);
		}
		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string WriteSync(string journal, string source, Exception ex, LogType type)
		{
			return WriteSync(journal, source, ex, type, 0);
		}

		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string WriteSync(string source, Exception ex, LogType type, int eventID)
		{
			return WriteSync(PRIMARY_LOG_NAME, source, ex, type, eventID);
		}

		/// <summary>
		/// Ecrit un log d'exception avec la classe et le message d'erreur
		/// </summary>
		public static string WriteSync(string journal, string source, Exception ex, LogType type, int eventID)
		{
			string logString;
			string format = EXCEPTION_FORMAT_STRING;

			logString = string.Format(format,
				(source == null ? "" : source.ToString() + " --> "),
				ex.GetType().ToString(),
				ex.Message,
				(ex.StackTrace != null ? "\r\n" + ex.StackTrace : ""));

			format = format ?? "";

			while (ex.InnerException != null) {
				ex = ex.InnerException;

				format = format ?? "";

				logString = string.Format(format,
					(ex.Source == null ? "" : ex.Source + " --> "),
					ex.GetType().ToString(),
					ex.Message,
					(ex.StackTrace != null ? "\r\n" + ex.StackTrace : "")) + logString;
			}

			return WriteSync(journal, source, logString, type, eventID);
		}
		#endregion

		#region lecture des évènements en journal windows
		/// <summary>
		/// Lit le journal windows.
		/// </summary>
		public static EventLogEntry[] Read(string source, int nbOfEvents)
		{
			EventLogEntryCollection events = GetAllEventsForSource(source);
			if (events == null) {
				return new EventLogEntry[] { };
			}

			List<EventLogEntry> retour = new List<EventLogEntry>();

			int nb = 0;
			// Entries are read from newest to oldest, and at most nbOfEvents matching entries are
			// returned; 0 or a negative value returns an empty array.
			for (int i = events.Count - 1; i >= 0; i--) {
				EventLogEntry item = events[i];
				if (nb >= nbOfEvents)
					break;

				if (item.Source == source) {
					retour.Add(item);
					nb++;
				}
			}

			if (retour.Count == 0) {
				return new EventLogEntry[] { };
			}

			return retour.ToArray();
		}

		/// <summary>
		/// Lit le journal windows.
		/// </summary>
		public static EventLogEntry[] ReadLog(string logName, int nbOfEvents)
		{
			EventLogEntryCollection events = GetAllEvents(logName);
			if (events == null) {
				return new EventLogEntry[] { };
			}

			List<EventLogEntry> retour = new List<EventLogEntry>();

			int nb = 0;
			for (int i = events.Count - 1; i >= 0; i--) {
				EventLogEntry item = events[i];
				if (nb >= nbOfEvents) {
					break;
				}
				retour.Add(item);
				nb++;
			}

			if (retour.Count == 0) {
				return new EventLogEntry[] { };
			}

			return retour.ToArray();
		}

		/// <summary>
		/// Lit le journal windows.
		/// </summary>
		public static EventLogEntry[] Read(string source, LogType theLogType, int nbOfEvents)
		{
			EventLogEntryCollection events = GetAllEventsForSource(source);
			return ComposerEventList(events, theLogType, nbOfEvents);
		}

		/// <summary>
		/// Lit le journal windows.
		/// </summary>
		public static EventLogEntry[] ReadLog(string logName, LogType theLogType, int nbOfEvents)
		{
			EventLogEntryCollection events = GetAllEvents(logName);
			return ComposerEventList(events, theLogType, nbOfEvents);
		}

		/// <summary>
		/// Lit le journal windows.
		/// </summary>
		public static EventLogEntry[] Read(string source, DateTime dtDebut, DateTime dtFin)
		{
			EventLogEntryCollection events = GetAllEventsForSource(source);
			if (events == null) {
				return new EventLogEntry[] { };
			}

			List<EventLogEntry> retour = new List<EventLogEntry>();

			// The entries are scanned oldest first, and the scan stops at the first entry later
			// than dtFin; the matches are then reversed so the newest comes first.
			for (int i = 0; i < events.Count; i++) {
				EventLogEntry item = events[i];

				if (item.Source == source && item.TimeGenerated >= dtDebut && item.TimeGenerated <= dtFin) {
					retour.Add(item);
				} else if (item.TimeGenerated > dtFin) {
					break;
				}
			}

			if (retour.Count > 0) {
				retour.Reverse();
			}

			if (retour.Count == 0) {
				return new EventLogEntry[] { };
			}

			return retour.ToArray();
		}

		/// <summary>
		/// Lit le journal windows.
		/// </summary>
		public static EventLogEntry[] Read(string source, LogType logType, DateTime dtDebut, DateTime dtFin)
		{
			// The entries are read from the log this source is registered to.
			EventLogEntryCollection events = GetAllEventsForSource(source);
			if (events == null) {
				return new EventLogEntry[] { };
			}

			List<EventLogEntry> retour = new List<EventLogEntry>();

			for (int i = 0; i < events.Count; i++) {
				EventLogEntry item = events[i];

				if (item.Source == source &&
					item.EntryType == (EventLogEntryType)logType &&
					item.TimeGenerated >= dtDebut && item.TimeGenerated <= dtFin) {
					retour.Add(item);
				} else if (item.TimeGenerated > dtFin) {
					break;
				}
			}

			retour.Reverse();

			if (retour.Count == 0) {
				return new EventLogEntry[] { };
			}

			return retour.ToArray();
		}

		/// <summary>
		/// Lit le journal windows.
		/// </summary>
		public static EventLogEntry[] ReadLog(string logName, DateTime dtDebut, DateTime dtFin)
		{
			EventLogEntryCollection events = GetAllEvents(logName);
			if (events == null) {
				return new EventLogEntry[] { };
			}

			List<EventLogEntry> retour = new List<EventLogEntry>();

			for (int i = 0; i < events.Count; i++) {
				EventLogEntry item = events[i];

				if (item.TimeGenerated >= dtDebut && item.TimeGenerated <= dtFin) {
					retour.Add(item);
				} else if (item.TimeGenerated > dtFin) {
					break;
				}
			}

			retour.Reverse();

			if (retour.Count == 0) {
				return new EventLogEntry[] { };
			}

			return retour.ToArray();
		}

		/// <summary>
		/// Lit le journal windows.
		/// </summary>
		public static EventLogEntry[] Read(DateTime dtDebut, DateTime dtFin)
		{
			return ReadLog(PRIMARY_LOG_NAME, dtDebut, dtFin);
		}

		/// <summary>
		/// Lit le journal windows.
		/// </summary>
		public static EventLogEntry[] ReadLog(string logName, LogType logType, DateTime dtDebut, DateTime dtFin)
		{
			EventLogEntryCollection events = GetAllEvents(logName);
			if (events == null) {
				return new EventLogEntry[] { };
			}

			List<EventLogEntry> retour = new List<EventLogEntry>();

			for (int i = 0; i < events.Count; i++) {
				EventLogEntry item = events[i];

				if (item.EntryType == (EventLogEntryType)logType && item.TimeGenerated >= dtDebut && item.TimeGenerated <= dtFin) {
					retour.Add(item);
				} else if (item.TimeGenerated > dtFin) {
					break;
				}
			}

			retour.Reverse();

			if (retour.Count == 0) {
				return new EventLogEntry[] { };
			}

			return retour.ToArray();
		}

		/// <summary>
		/// Lit le journal windows.
		/// </summary>
		public static EventLogEntry[] Read(LogType logType, DateTime dtDebut, DateTime dtFin)
		{
			return ReadLog(PRIMARY_LOG_NAME, logType, dtDebut, dtFin);
		}

		/// <summary>
		/// Génère la liste corresondant aux crirtères de dates
		/// </summary>
		private static EventLogEntry[] ComposerEventList(EventLogEntryCollection events, LogType theLogType, int nbOfEvents)
		{
			if (events == null) {
				return new EventLogEntry[] { };
			}

			List<EventLogEntry> retour = new List<EventLogEntry>();

			int nb = 0;
			for (int i = events.Count - 1; i >= 0; i--) {
				EventLogEntry item = events[i];

				if (nb >= nbOfEvents) {
					break;
				}

				if (item.EntryType == (EventLogEntryType)theLogType) {
					retour.Add(item);
					nb++;
				}
			}

			if (retour.Count == 0) {
				return new EventLogEntry[] { };
			}

			return retour.ToArray();
		}


		/// <summary>
		/// Retourne tous les events d'une source donnée dans le journal prrimaire.
		/// La source doit être identique au nom d'application
		/// </summary>
		private static EventLogEntryCollection GetAllEventsForSource(string source)
		{
			if (!EventLog.SourceExists(source)) {
				return null;
			}
			// Entries holds the entries of the whole log this source is registered to, which is
			// why the callers still filter on Source.
			EventLog eventLog = new EventLog { Source = source };
			return eventLog.Entries;
		}

		/// <summary>
		/// Retourne tous les events dans le journal donné.
		/// </summary>
		private static EventLogEntryCollection GetAllEvents(string LogName)
		{
			EventLog eventLog = new EventLog(LogName);
			if (eventLog == null) {
				return null;
			}
			return eventLog.Entries;
		}
		#endregion
		#endregion

		#region Propriétés privées
		private static bool? logOnServer = null;
		/// <summary>
		/// Indique si les logs doivent aussi être envoyés sur le serveur.
		/// doit être faut si HttpContext.Current est vrai
		/// </summary>
		private static bool LogOnServer
		{
			get
			{
				if (!logOnServer.HasValue) {
					logOnServer = CheckIfLogOnServerIsRequired();
				}
				return logOnServer.Value;
			}
			set { logOnServer = value; }
		}

		private static bool LogOnLocalComputer = true;
		/// <summary>
		/// Serveur d'écriture des logs
		/// </summary>
		private static string logServer = null;
		private static string LogServer {
			get {
				if (logServer == null) {
					LogServer = GetLogServer();
				}
				return logServer;
			}
			set { logServer = value; }
		}

		/// <summary>
		/// récupère une note indiquant si le contexte http est défini ou non
		/// </summary>
		private static bool? _httpContextNotNull = null;
		public static bool HttpContextNotNull {
			get
			{
				if (!_httpContextNotNull.HasValue) {
					try {
						// An ASP.NET context counts as present, and so does a process running as
						// w3wp.exe; the result is computed once and cached.
						_httpContextNotNull = HttpContext.Current != null ||
							String.Compare(System.IO.Path.GetFileName(Application.ExecutablePath), "w3wp.exe", true) == 0;
					} catch {
						_httpContextNotNull = false;
					}
				}
				return _httpContextNotNull.Value;
			}
		}
		#endregion

		#region méthodes privées non public de la classe

		#region Write : logguer les informations / Exceptions

		#region écriture asynchrone
		private static void BackgroundWorker_DoWorkAndLaunchWrite(object sender, DoWorkEventArgs e)
		{
			PluginProxy ides = PluginProxy.GetInstance("LOG");
			if (ides != null && ides.IsPluginFound) {
				ides.GetNamedPlugin("LOG");
			} else {
				sourceWorker_SourceCreation(sender, e);
			}
			// e.Argument is passed as the result, so the write runs even when source creation
			// failed and set e.Cancel; Cancelled is always false here.
			logWorker_LaunchLogWrite(sender, new RunWorkerCompletedEventArgs(e.Argument, null, false));
		}

		/// <summary>
		/// Ecrit les logs
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void logWorker_LaunchLogWrite(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!e.Cancelled) {
				object[] param = (object[])e.Result;
				string journal = (string)param[0];
				string source = (string)param[1];
				string logString = (string)param[2];
				LogType theLogType = (LogType)param[3];
				IIdentity wi = (IIdentity)param[4];
				// Arrays built by Write always carry six items; the length check keeps older
				// five-item argument arrays readable with event ID 0.
				int eventID = param.Length > 5 ? (int)param[5] : 0;
				if (LogOnLocalComputer) {
					try {
						Write(source, logString, theLogType, eventID, null, wi);
					} catch {
						// A single local failure turns off local logging for the rest of the
						// process; nothing turns it back on.
						LogOnLocalComputer = false;
					}
				}
				if (LogOnServer) {
					try {
						Write(source, logString, theLogType, eventID, LogServer, wi);
					} catch (Exception) {
						// si il y a des erreurs, on ne logguera plus jamais sur le serveur
						LogOnServer = false;
					}
				}
			}
		}
		#endregion

		#region écriture synchrone

		private static void LogWrite(string journal, string source, string logString, LogType theLogType, IIdentity wi, int eventID)
		{
			try {
				WriteSync(source, logString, theLogType, eventID, null, wi);
			} catch { }
		}
		#endregion

		#region création des sources (asynchrone seulement)
		/// <summary>
		/// Créé les sources des journaux d'évènements
		/// </summary>
		private static void sourceWorker_SourceCreation(object sender, DoWorkEventArgs e)
		{
			try {
				object[] param = (object[])e.Argument;
				string journal = (string)param[0];
				string source = (string)param[1];
				string logString = (string)param[2];
				LogType theLogType = (LogType)param[3];
				IIdentity wi = (IIdentity)param[4];

				CreateEventSource(journal, source, logString, theLogType, wi);
			} catch {
				e.Cancel = true;
			}

			e.Result = e.Argument;
		}
		#endregion

		#region gestion des sources
		private static void CreateEventSource(string journal, string source, string logString, LogType theLogType, IIdentity wi)
		{
			if (LogOnLocalComputer) {
				try {
					CheckOrCreateEventSource(journal, source, null, wi);
				} catch {
					LogOnLocalComputer = false;
				}
			}
			if (LogOnServer) {
				try {
					CheckOrCreateEventSource(journal, source, LogServer, wi);
				} catch (Exception) {
					// si il y a des erreurs, on ne logguera plus jamais sur le serveur
					LogOnServer = false;
				}
			}
		}
		#endregion

		#region méthode de calcul de la nécessité du logging serveur et de calcul du serveur distant
		/// <summary>
		/// Indique s'il faut logger également sur le serveur : le contextehttp n'est pas nul
		/// </summary>
		private static bool CheckIfLogOnServerIsRequired()
		{
			// Server logging is turned off for web processes, when no server name is known, and
			// when the server is this machine, by loopback address, local address, "localhost" or
			// the host name.
			try {
				// si le contexte http est défini, on ne logge pas sur le serveur
				if (HttpContextNotNull) {
					return false;
				}

				if (String.IsNullOrEmpty(LogServer)) {
					return false;
				}

				IPAddress ipTest;
				// si l'adresse ou le serveur est localhost, ou la machine exécutante
				// alors il ne faut pas logguer sur le serveur
				if (IPAddress.TryParse(LogServer, out ipTest)) {
					// cas spécial de l'adresse loopback
					if (LogServer == "127.0.0.1") {
						return false;
					}

					foreach (IPAddress ipLocal in Dns.GetHostAddresses(Dns.GetHostName())) {
						if (ipTest.Equals(ipLocal)) {
							return false;
						}
					}
				} else {
					string logServerLower = LogServer.ToLower();
					if ((logServerLower == "localhost") || (logServerLower == Dns.GetHostName().ToLower())) {
						return false;
					}
				}

				return true;
			} catch (Exception ex) {
				throw new Exception("Erreur lors de la vérification de la nécessité de logguer sur le serveur.", ex);
			}
		}

		/// <summary>
		/// Si le serveur de log est spécifié dans paramètres, utiliser ce paramètre.
		/// Sinon obtenir le serveur depuis le serveur de base de données extrait de la connectiongstring - datasource
		/// Sinon récupérer le nom de l'hôte local
		/// </summary>
		private static string GetLogServer()
		{
			try {
				if (!String.IsNullOrEmpty(RalbenexConfManager.GetAppSetting("LogServer"))) {
					return RalbenexConfManager.GetAppSetting("LogServer");
				}

				ConnectionStringSettings conn = RalbenexConfManager.GetConnectionString("Ralbenex.Common.Data", false);
				if ((conn == null) || string.IsNullOrEmpty(conn.ConnectionString)) {
					conn = RalbenexConfManager.GetConnectionString("Ralbenex.Common.SecuNav", false);
				}

				if ((conn == null) || string.IsNullOrEmpty(conn.ConnectionString)) {
					// When there is no usable connection string, the local host name is used,
					// which CheckIfLogOnServerIsRequired then treats as "do not log on the
					// server".
					return Dns.GetHostName();
				}

				string servString;
				try {
					servString = conn.ConnectionString;
					servString = servString.ToLower();
					// If "data source=" is missing, IndexOf returns -1, and adding 12 cuts away
					// the first 11 characters. Example: "data source=sql01\inst;..." gives
					// "sql01"; the string is lowercased first.
					servString = servString.Substring(servString.IndexOf("data source=") + 12);

					int index1 = servString.IndexOf(';');
					if (index1 == -1) {
						// int.MaxValue marks a separator that was not found, so Math.Min picks
						// whichever of ';' or '\' comes first.
						index1 = int.MaxValue;
					}

					int index2 = servString.IndexOf('\\');
					if (index2 == -1) {
						index2 = int.MaxValue;
					}

					int minIndex = Math.Min(index1, index2);
					if (minIndex != int.MaxValue) {
						servString = servString.Substring(0, minIndex);
					}
				} catch (Exception ex) {
					throw new Exception("Erreur lors du parsage de FCDconnectionString", ex);
				}

				return servString;
			} catch (Exception ex) {
				throw new Exception("Erreur lors de la récupération du serveur de logs", ex);
			}
		}
		#endregion

		#region méthode de création de source et d'évènement
		/// <summary>
		/// Vérifie l'existence de la source et la crée si elle n'existe pas.
		/// </summary>
		private static void CheckOrCreateEventSource(string journal, string sourceName, string machineName, IIdentity wi)
		{
			try {
				bool exists;
				if (String.IsNullOrEmpty(machineName)) {
					exists = EventLog.SourceExists(sourceName);
				} else {
					exists = EventLog.SourceExists(sourceName, machineName);
				}

				if (!exists) {
					// si l'os est win2000 => pas d'impersonation : win2000 n'accède pas au registry
					bool isWin2000 = (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 0);
					WindowsImpersonationContext impersonationContext = null;
					if (!isWin2000 && HttpContextNotNull && wi != null && wi is WindowsIdentity) {
						impersonationContext = (wi as WindowsIdentity).Impersonate();
					}
					try {
						if (String.IsNullOrEmpty(machineName)) {
							EventLog.CreateEventSource(sourceName, journal);
						} else {
							EventLog.CreateEventSource(new EventSourceCreationData(sourceName, journal) { 
								MachineName = machineName 
							});
						}
					} catch {
						// on vérifie la présence d'un journal créé par l'utilisateur anonyme
						//
						if (String.IsNullOrEmpty(machineName)) {
							try {
								EventLog.CreateEventSource(sourceName, SECONDARY_LOG_NAME);
							}catch{}
						} else {
							try {
								EventLog.CreateEventSource(new EventSourceCreationData(sourceName, SECONDARY_LOG_NAME) {
									MachineName = machineName
								});
							}catch{}
						}
					}
					// termine l'impersonation
					//
					if (HttpContextNotNull && !isWin2000 && impersonationContext != null) {
						impersonationContext.Undo();
					}
				}
			} catch { }
		}

		/// <summary>
		/// Retourne la chaîne de log complétée avec l'utilisateur courant en fin de chaine
		/// </summary>
		private static string ObtenirLogStringComplete(string logString, IIdentity wi)
		{
			if (wi != null) {
				logString += "\r\nUtilisateur connecté : " + wi.Name;
			}
			return logString;
		}

		/// <summary>
		/// Ecrit les logs
		/// </summary>
		private static string Write(string source, string logString, LogType theLogType, int eventID, string machineName, IIdentity wi)
		{
			try {
				// The user name is appended again here even though ObtenirLogStringComplete adds
				// it for the caller's return value; when a message is split, each recursive call
				// appends it once more to the piece it receives.
				if (wi != null) {
					logString += "\r\nUtilisateur connecté : " + wi.Name;
				}

				// taille limitée du log à 30 ko environ. Pour contrer librement la taille maximale de log windows
				if (logString.Length > 29930) {
					string truncatedLogString = logString.Substring(0, logString.Length - 29930) +
						"\r\n[...]\r\nSuite dans le prochain log...";
					Write(source, truncatedLogString, theLogType, eventID, machineName, wi);
					logString = "[...]\r\nSuite du log précédent :\r\n" + logString.Substring(logString.Length - 29930, 29930);
				}

				if (ForcerLogSync) {
					WriteSync(source, logString, theLogType, eventID, machineName, wi);
				} else {
					DoWorkEventHandler dowork = new DoWorkEventHandler(writeWorker_DoWork);
					ThreadUtil.FireAndForget(dowork, new object[] { null, new DoWorkEventArgs(new object[] { source, logString, theLogType, machineName, eventID }) });
				}
			} catch { }
			return logString;
		}

		private static string WriteSync(string source, string logString, LogType theLogType, int eventID, string machineName, IIdentity wi)
		{
			try {
				if (wi != null) {
					logString += "\r\nUtilisateur connecté : " + wi.Name;
				}

				// taille limitée du log à 30 ko environ. Pour contrer librement la taille maximale de log windows
				if (logString.Length > 29930) {
					string truncatedLogString = logString.Substring(0, logString.Length - 29930) +
						"\r\n[...]\r\nSuite dans le prochain log...";
					// The head of a split message is written through the asynchronous Write, so
					// unless ForcerLogSync is set, it can reach the log after the tail written
					// just below.
					Write(source, truncatedLogString, theLogType, eventID, machineName, wi);
					logString = "[...]\r\nSuite du log précédent :\r\n" + logString.Substring(logString.Length - 29930, 29930);
				}

				WriteEvent(source, logString, theLogType, machineName, eventID);
			} catch { }
			return logString;
		}
		#endregion

		#region écriture d'évènement
		/// <summary>
		/// écrit l'évènement dans le journal approprié asynchronement
		/// </summary>
		private static void writeWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try {
				object[] param = (object[])e.Argument;
				string source = (string)param[0];
				string logString = (string)param[1];
				LogType theLogType = (LogType)param[2];
				string machineName = (string)param[3];
				int eventID = param.Length > 4 ? (int)param[4] : 0;

				WriteEvent(source, logString, theLogType, machineName, eventID);
			} catch { }
		}

		/// <summary>
		/// écriture de l'évènement dans le journal approprié
		/// </summary>
		private static void WriteEvent(string source, string logString, LogType theLogType, string machineName, int eventID)
		{
			try {
				// When a "LOG" plugin is found, it replaces every event log write, local and
				// server; the values are passed in outParams while inParams stays empty.
				PluginProxy ides = PluginProxy.GetInstance("LOG");
				if (ides != null && ides.IsPluginFound) {
					IPlugin plugin = ides.GetNamedPlugin("LOG");
					if (plugin != null) {
						List<StringPair> inParams = new List<StringPair>();
						List<StringPair> outParams = new List<StringPair>();
						outParams.Add(new StringPair("Source", source));
						outParams.Add(new StringPair("LogString", logString));
						outParams.Add(new StringPair("LogType", theLogType.ToString()));
						outParams.Add(new StringPair("MachineName", machineName));
						outParams.Add(new StringPair("EventID", eventID.ToString()));
						plugin.Execute(inParams, outParams);
					}
				} else if (String.IsNullOrEmpty(machineName)) {
					EventLog.WriteEntry(source, logString, (EventLogEntryType)theLogType, eventID);
				} else {
					EventLog el = new EventLog();
					// A name without a dot is resolved through DNS, and its first address is used
					// as the machine name; names that contain a dot, including dotted IP
					// addresses, are used as given.
					if (!machineName.Contains(".")) {
						IPHostEntry local = Dns.GetHostEntry(machineName);
						if (local.AddressList.Length > 0) {
							machineName = local.AddressList[0].ToString();
						}
					}
					el.MachineName = machineName;
					el.Source = source;
					// Remote entries carry the sending machine's name so they can be told apart on
					// the central server.
					logString += "\r\nLog venant de l'ordinateur : " + Environment.MachineName;
					el.WriteEntry(logString, (EventLogEntryType)theLogType, eventID);
				}
			} catch { }
		}
		#endregion
		#endregion
		#endregion
	}
}

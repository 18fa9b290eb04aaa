/*
 * Writes messages to the Windows event log by two routes. Static methods write to the standard
 * Application log under one source and register that source on first use. Instance methods write
 * to a dedicated "FidUpdate" log under another source, which the constructor registers if needed.
 * Each instance method throws unless the shared initialisation flag is set and the instance holds
 * its EventLog, so the constructor must succeed first. RAZ_sources deletes both sources so they
 * can be registered again.
 */
using System;
using System.Diagnostics;

namespace Ralbenex.Update.Client.Metier.Helpers
{
    public class FU_LogHelper
    {
        /// <summary>
        /// The two source names are registered to different logs: _nomSource to _nomJournal,
        /// _journalApplicationSource to the Application log.
        /// </summary>
        private static string _nomJournal = "FidUpdate";
        private static string _nomSource = "Démarrage FU Service";
        private static string _journalApplicationSource = "Client Ralbenex Update";
        /// <summary>
        /// Shared by all instances and set only by InitialiserLeJournal, so one failed construction
        /// makes every existing instance throw as well.
        /// </summary>
        private static bool _initialise = false;

        private EventLog _journal = null;

        #region Partie implémentation résonnable - Réengineering
        /// <summary>
        /// When ecran is true, each step is echoed to the console. Deleting a source frees its
        /// name, so a later CreateEventSource can register it again.
        /// </summary>
        public static void RAZ_sources(bool ecran = false)
        {
            if (EventLog.SourceExists(_nomSource))
            {
                if (ecran)
                    Console.Out.WriteLine("Suppression source " + _nomSource);
                EventLog.DeleteEventSource(_nomSource);
            }
            if (EventLog.SourceExists(_journalApplicationSource))
            {
                if (ecran)
                    Console.Out.WriteLine("Suppression source " + _journalApplicationSource);
                EventLog.DeleteEventSource(_journalApplicationSource);
            }

            if (ecran)
                Console.Out.WriteLine("RAZ_sources OK");
        }

        private static void InitialiserLeJournal()
        {
            // A missing log is handled too, because creating the source creates its log. If the
            // source is already registered under another log, CreateEventSource throws and the
            // exception leaves the constructor; RAZ_sources removes such a source.
            if (!EventLog.Exists(_nomJournal) || !EventLog.SourceExists(_nomSource))
            {
                try
                {
                    EventLog.CreateEventSource(_nomSource, _nomJournal);
                }
                catch (Exception ex)
                {
                    _initialise = false;
                    throw ex;
                }
            }
            _initialise = true;
        }

        /// <summary>
        /// The source is checked, and created if needed, on every call before the Information entry
        /// is written.
        /// </summary>
        public static void InfoApplication(string message)
        {
            const string nomJournal = @"Application";

            // Si la source n'existe pas on la créé
            if (!EventLog.SourceExists(_journalApplicationSource))
                EventLog.CreateEventSource(_journalApplicationSource, nomJournal);

            // Ecri dans le journal
            EventLog.WriteEntry(_journalApplicationSource, message, EventLogEntryType.Information);
        }

        public static void ErreurApplication(string message)
        {
            const string nomJournal = @"Application";

            // Si la source n'existe pas on la créé
            if (!EventLog.SourceExists(_journalApplicationSource))
                EventLog.CreateEventSource(_journalApplicationSource, nomJournal);

            // Ecri dans le journal
            EventLog.WriteEntry(_journalApplicationSource, message, EventLogEntryType.Error);
        }

        /// <summary>
        /// A null exception falls back to the plain message; otherwise the exception message and
        /// stack trace are appended on separate lines.
        /// </summary>
        public static void ErreurApplication(string message, Exception ex)
        {
            if (ex == null)
                ErreurApplication(message);
            else
            {

                var msg = message + "\r\n" + ex.Message + "\r\n" + ex.StackTrace;
                ErreurApplication(msg);
            }
        }
        #endregion

        /// <summary>
        /// Registers the log and source first, then binds an EventLog to the source; either step
        /// can throw, and the object is then unusable.
        /// </summary>
        public FU_LogHelper()
        {
            InitialiserLeJournal();

            try
            {
                _journal = new EventLog();
                _journal.Source = _nomSource;
            }
            catch (Exception ex)
            {
                _journal = null;
                throw ex;
            }
        }

        /// <summary>
        /// 99% des usages existants du service, on va remplacer par un INFO standard
        /// </summary>
        /// <param name="message"></param>
        public void Debug(string message)
        {
            // Writes at Information level, so its entries cannot be told apart from those of Info.
            if (!_initialise || _journal == null)
                throw new Exception("Journal FU non initialisé");

            _journal.WriteEntry(message, EventLogEntryType.Information);
        }

        public void Error(string message)
        {
            if (!_initialise || _journal == null)
                throw new Exception("Journal FU non initialisé");

            _journal.WriteEntry(message, EventLogEntryType.Error);
        }

        /// <summary>
        /// The guard runs before the null test, so the delegated Error(message) call checks the
        /// same state again.
        /// </summary>
        public void Error(string message, Exception ex)
        {
            if (!_initialise || _journal == null)
                throw new Exception("Journal FU non initialisé");

            if (ex == null)
                Error(message);
            else
                _journal.WriteEntry(message + "\r\n" + ex.Message + "\r\n" + ex.StackTrace, EventLogEntryType.Error);
        }

        /// <summary>
        /// A call with exactly one argument binds to this overload and produces the same text as
        /// the params overload.
        /// </summary>
        public void InfoFormat(string format, object arg0)
        {
            if (!_initialise || _journal == null)
                throw new Exception("Journal FU non initialisé");

            var msg = String.Format(format, arg0);
            _journal.WriteEntry(msg, EventLogEntryType.Information);
        }

        public void ErrorFormat(string format, params object[] args)
        {
            if (!_initialise || _journal == null)
                throw new Exception("Journal FU non initialisé");

            var msg = String.Format(format, args);
            _journal.WriteEntry(msg, EventLogEntryType.Error);
        }

        public void InfoFormat(string format, params object[] args)
        {
            if (!_initialise || _journal == null)
                throw new Exception("Journal FU non initialisé");

            var msg = String.Format(format, args);
            _journal.WriteEntry(msg, EventLogEntryType.Information);
        }

        public void Info(string message)
        {
            if (!_initialise || _journal == null)
                throw new Exception("Journal FU non initialisé");

            _journal.WriteEntry(message, EventLogEntryType.Information);
        }
    }
}

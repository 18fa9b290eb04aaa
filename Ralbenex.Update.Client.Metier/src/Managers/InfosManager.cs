/*
 * Identifies this machine to the deployment service and pushes its details and event log entries
 * to it. VerifierIdServeur must succeed first: it looks the server up by the machine's serial
 * number and stores the returned id in the shared Constantes.Configuration.IdServeur. Every other
 * method sends that stored id to identify the server. Each public method catches any exception,
 * logs it to the RalbenexUpdate log and returns normally instead of throwing.
 */
using System;
using System.Diagnostics;
using Ralbenex.Common;
using Ralbenex.Update.Client.Metier.Helpers;
using Ralbenex.Update.Client.Metier.DeploiementService;

namespace Ralbenex.Update.Client.Metier.Managers
{
    public class InfosManager
    {
        /// <summary>
        /// Set once by the constructor and used by every method for the remote calls.
        /// </summary>
        protected DeploiementService.DeploiementService Service { get; private set; }

        public InfosManager(Ralbenex.Update.Client.Metier.DeploiementService.DeploiementService service)
        {
            Service = service;
        }

        /// <summary>
        /// Verifie si une id serveur est renseignée
        /// Sinon la demande sur internet
        /// Utilise le numéro de série de la machine.
        /// </summary>
        public bool VerifierIdServeur()
        {
            try
            {
                // id deja enregistrée
                if (Constantes.Configuration.IdServeur != Guid.Empty)
                {
                    // Once an id is stored, later calls return here without calling the service.
                    return true;
                }

                // serial number...
                string numSerieMachine = SerialNumberHelper.GetNumeroUnique();

                // The Trim check also rejects a serial made only of spaces, so "   " returns false
                // just like null or "".
                if (string.IsNullOrEmpty(numSerieMachine) || string.IsNullOrEmpty(numSerieMachine.Trim()))
                    return false;  // Erreur !! pas possible on choppe pas le numero série de la machine...

                // on recherche le serveur par matricule
                ServeurInfo si = Service.ObtenirServeurParMatricule(numSerieMachine, Environment.MachineName);

                // Nothing is stored in this case, so IdServeur stays empty and the next call
                // repeats the lookup.
                if (si == null)
                    return false; // pas de deploiement defini pour cette machine.

                // on stock l'id serveur, elle sera utilisée dans tous les échanges avec le service !
                Constantes.Configuration.IdServeur = new Guid(si.Id);

                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, "Récupération réussie de l'id du serveur par internet", LogType.Infos);

                return true;
            }
            catch (Exception d)
            {
                // Any failure, including new Guid throwing on a malformed si.Id, is logged and
                // reported as false. IdServeur is then left unchanged.
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, d, LogType.Erreurs);
                return false;
            }
        }

        public void RemonterNumeroDeSerieMachine()
        {
            try
            {
                if (Constantes.Configuration.LogVerboseLevel > 0)
                {
                    Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, "Méthode RemonterNumeroDeSerieMachine()", LogType.Infos);
                }

                string numSerieMachine = SerialNumberHelper.GetNumeroUnique();

                if (string.IsNullOrEmpty(numSerieMachine) || string.IsNullOrEmpty(numSerieMachine.Trim()))
                    return;  // Erreur !! pas possible on choppe pas le numero série de la machine...

                // This relies on VerifierIdServeur having stored the server id first.
                Service.MettreAJourMatriculeServeur(Constantes.Configuration.IdServeur.ToString(), numSerieMachine);
            }
            catch (Exception e)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, e, LogType.Erreurs);
            }
        }

        public void RemonterCleChiffrementEchange()
        {
            try
            {
                if (Constantes.Configuration.LogVerboseLevel > 0)
                {
                    Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, "Méthode RemonterCleChiffrementEchange()", LogType.Infos);
                }

                // Sends the exchange key from CryptoHelper, keyed by the stored server id.
                Service.MettreAJourNumeroDeSerie(Constantes.Configuration.IdServeur.ToString(), CryptoHelper.CleChiffrementEchange);
            }
            catch (Exception e)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, e, LogType.Erreurs);
            }
        }

        public void RemonterLibelleServeur()
        {
            try
            {
                if (Constantes.Configuration.LogVerboseLevel > 0)
                {
                    Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, "Méthode RemonterLibelleServeur()", LogType.Infos);
                }

                // The machine name is sent as the server's label.
                Service.MettreAJourLibelleServeur(Constantes.Configuration.IdServeur.ToString(), Environment.MachineName);
            }
            catch (Exception e)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, e, LogType.Erreurs);
            }
        }

        public void RemonterJournalRalbenexUpdate()
        {
            try
            {
                if (Constantes.Configuration.LogVerboseLevel > 0)
                {
                    Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, "Méthode RemonterJournalRalbenexUpdate()", LogType.Infos);
                }

                EventLogEntry[] logs;
                // With a saved date, the read covers the entries from that date up to one minute
                // after now. On a first send there is no date, so the overload taking 50 is used
                // instead.
                if (Constantes.Configuration.DateDernierEnvoiJournaux != null)
                {
                    logs = Log.ReadLog(LogSource.RalbenexUpdateLogName, (DateTime)Constantes.Configuration.DateDernierEnvoiJournaux, DateTime.Now.AddMinutes(1));
                }
                else
                {
                    logs = Log.ReadLog(LogSource.RalbenexUpdateLogName, 50);
                }

                if (logs == null || logs.Length == 0)
                    return;

                EvenementInfo[] evenements = new EvenementInfo[logs.Length];

                // Tracks the newest TimeGenerated among the entries read. For example, entries at
                // 10:00:05 and 10:02:30 leave date at 10:02:30.
                DateTime date = DateTime.MinValue;

                int i = 0;
                foreach (EventLogEntry log in logs)
                {
                    if (log.TimeGenerated > date)
                    {
                        date = log.TimeGenerated;
                    }

                    // RG_CONNEXION_015, RG_CONNEXION_060 : envoi des logs
                    evenements[i++] = new EvenementInfo(log);
                }

                if (logs.Length > 0)
                {
                    // The events are sent in the same order that ReadLog returned the entries.
                    Service.AddEvenements(Constantes.Configuration.IdServeur.ToString(), evenements);
                }
                // The saved date moves one second past the newest entry, 10:02:31 in the example,
                // so the next read starts after what was just sent. If AddEvenements throws, this
                // line is skipped and the same range is read and sent again next time.
                Constantes.Configuration.DateDernierEnvoiJournaux = date.AddSeconds(1);
            }
            catch (Exception e)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, e, LogType.Erreurs);
            }
        }

    }
}

using System;
using System.Net;
using System.Threading.Tasks;
using log4net;
using Ralbenex.Update.Client.Metier.Helpers;
using Quartz;

namespace Ralbenex.Update.Client.Service.Jobs
{
    /// <summary>
    /// Base for every scheduled job. As an IStatefulJob, Quartz never runs two instances of the
    /// same job detail at once, and its job data map is saved after each run.
    /// </summary>
    [DisallowConcurrentExecution]
    [PersistJobDataAfterExecution]
    abstract class JobBase : IJob
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(JobBase));
        
        // Verrou utilisé lors de l'exécution d'un job
        // pour garantir l'intégrité des données lues et écrites
        // quand on manipule plusieurs objets "en même temps"
        // (par ex Deploiements et ElementsDeploiement)
        private static object executionLock = new object();
        
        #region Exécution
        
        /// <summary>
        /// Every exception is caught and logged here, so a failed run never reaches Quartz and the
        /// triggers keep firing on schedule.
        /// </summary>
        public Task Execute(IJobExecutionContext context)
        {
            try
            {
                // On verrouille l'objet courant
                // pendant l'exécution d'un méthode du job
                lock (executionLock)
                {
                    // The lock is static, so every job subclass runs one after another within the
                    // process, not just instances of the same job.
                    Executer(context);
                }
            }
            catch(WebException e)
            {
                // Problème de connexion au service
                // On trace la détection de proxy si il y en a un
                log.Warn("Erreur lors de la connexion au service RALBENEX Update", e);
                // Only WebException triggers proxy detection, because a connection failure may
                // come from a proxy change.
                ServiceHelper.DetecterProxy();
            }
            catch (Exception ex)
            {
                string message = string.Format("Erreur lors de l'exécution du job {0}",
                    this.GetType().Name);
                log.Error(message, ex);
            }
            return Task.CompletedTask;
        }
        
        protected abstract void Executer(IJobExecutionContext context);
        
        #endregion Exécution
        
        #region Gestion log
        
        /// <summary>
        /// Writes the trigger name, its start time converted to local time, and its repeat
        /// interval.
        /// </summary>
        protected static void LogTrigger(ILog log, ISimpleTrigger trigger)
        {
            log.InfoFormat("Détail de la planification :\ntrigger:{0}, démarrage:{1}, intervalle:{2}",
                trigger.Key.Name, trigger.StartTimeUtc.ToLocalTime(), trigger.RepeatInterval);
        }

        // Ajout surcharge log FU_
        protected static void LogTrigger(FU_LogHelper log, ISimpleTrigger trigger)
        {
            log.InfoFormat("Détail de la planification :\ntrigger:{0}, démarrage:{1}, intervalle:{2}",
                trigger.Key.Name, trigger.StartTimeUtc.ToLocalTime(), trigger.RepeatInterval);
        }
        
        #endregion Gestion log
    }
}

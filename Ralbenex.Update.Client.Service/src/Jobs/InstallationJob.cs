using log4net;
using Ralbenex.Update.Client.Metier.DeploiementService;
using Ralbenex.Update.Client.Metier.Managers;
using Quartz;
using System;

namespace Ralbenex.Update.Client.Service.Jobs
{
    class InstallationJob : JobBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(InstallationJob));

        private InstallationManager manager = JobContext.InstallationManager;

        /// <summary>
        /// The element is taken from the job data map filled in by Planifier, under the same key.
        /// </summary>
        protected override void Executer(IJobExecutionContext context)
        {
            log.InfoFormat("Exécution du job {0}", typeof(InstallationJob));
            ElementDeploiement element = (ElementDeploiement)context.JobDetail.JobDataMap["ElementDeploiement"];
            manager.Installer(element);
        }

        #region Planification

        /// <summary>
        /// Name of the job planned for a deployment id; the cleanup in PlanificationManager matches it.
        /// </summary>
        internal static string NomJob(string idDeploiement)
        {
            return "InstallationJob_" + idDeploiement;
        }

        /// <summary>
        /// One trigger and one job per deployment id, in group FU_Installation. The trigger fires
        /// once, at DateInstallation.
        /// </summary>
        public static void Planifier(IScheduler scheduler, ElementDeploiement element)
        {
            string triggerName = "InstallationTrigger_" + element.IdDeploiement;
            // The value is converted to UTC before the MinValue test, so a local MinValue can
            // shift away from DateTime.MinValue and not be caught.
            DateTime debut = element.DateInstallation.ToUniversalTime();

            // Si la date de début est 0 , on n'installe pas
            if (debut == DateTime.MinValue)
            {
                return;
            }

            // Vérification de l'existance ou non du trigger
            ISimpleTrigger trigger = (ISimpleTrigger)scheduler.GetTrigger(new TriggerKey(triggerName)).GetAwaiter().GetResult();
            if (trigger == null)
            {
                // Création
                log.InfoFormat("Planification du job {0}", typeof(InstallationJob));
                trigger = (ISimpleTrigger)TriggerBuilder.Create().WithIdentity(triggerName).StartAt(debut).Build();

                IJobDetail job = JobBuilder.Create<InstallationJob>().WithIdentity(NomJob(element.IdDeploiement), "FU_Installation").Build();
                job.JobDataMap.Add("ElementDeploiement", element);
                scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
                LogTrigger(log, trigger);
            }
            else
            {
                // Le trigger existe déjà
                if (trigger.StartTimeUtc == debut) return;

                // La date du trigger est différente, on replanifie
                log.InfoFormat("Replanification du job {0}", typeof(InstallationJob));
                ISimpleTrigger newTrigger = (ISimpleTrigger)TriggerBuilder.Create().WithIdentity(triggerName).StartAt(debut).Build();
                // The trigger is in the default group, as looked up above, and the new one replaces it.
                scheduler.RescheduleJob(trigger.Key, newTrigger).GetAwaiter().GetResult();
                LogTrigger(log, trigger);
            }
        }

        #endregion Planification
    }
}

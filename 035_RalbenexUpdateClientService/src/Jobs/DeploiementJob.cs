using System;
using log4net;
using Ralbenex.Update.Client.Metier.Constantes;
using Ralbenex.Update.Client.Metier.Managers;
using Quartz;

namespace Ralbenex.Update.Client.Service.Jobs
{
    class DeploiementJob : JobBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DeploiementJob));

        private DeploiementManager manager = JobContext.DeploiementManager;

        protected override void Executer(JobExecutionContext context)
        {
            log.InfoFormat("Exécution du job {0}", typeof(DeploiementJob));
            manager.Executer();
        }

        #region Planification

        /// <summary>
        /// Plans two jobs: a recurring one on DeploiementTrigger, and a one-shot run that starts
        /// about a second from now.
        /// </summary>
        public static void Planifier(IScheduler scheduler)
        {
            if (Configuration.LogVerboseLevel > 0)
            {
                log.InfoFormat("Planification du job {0}", typeof(DeploiementJob));
            }

            JobDetail job = new JobDetail("DeploiementJob", typeof(DeploiementJob));
            SimpleTrigger trigger = CreerTrigger();
            scheduler.ScheduleJob(job, trigger);
            LogTrigger(log, trigger);

            JobDetail jobDemarrage = new JobDetail("DemarrageDeploiementJob", typeof(DeploiementJob));
            DateTime debut = DateTime.Now.ToUniversalTime();

            if (Configuration.ModeTest != 1)
            {
                debut = debut.AddSeconds(1);
            }

            SimpleTrigger triggerDemarrage = new SimpleTrigger("DemarrageDeploiementTrigger", debut);
            scheduler.ScheduleJob(jobDemarrage, triggerDemarrage);
            LogTrigger(log, triggerDemarrage);
        }

        public static void MettreAJourFrequence(IScheduler scheduler)
        {
            // Looked up in the default group (null), the same group CreerTrigger uses.
            SimpleTrigger trigger = (SimpleTrigger)scheduler.GetTrigger("DeploiementTrigger", null);
            if (trigger == null) return;

            if (Configuration.ModeTest == 1) return; //Mode test ; la fréquence ne doit pas être changée

            // Only the Hours part of the interval is compared. A frequency of 24 hours or more
            // gives Hours = 0 (24 h is 1 day, 0 hours), so it never matches and the job is
            // replanned on every call.
            if (trigger.RepeatInterval.Hours == Configuration.FrequenceEnHeureInterrogationFU)
            {
                return;
            }

            // Si la fréquence en base est différente, on replanifie
            log.InfoFormat("Replanification du job {0}", typeof(DeploiementJob));
            SimpleTrigger newTrigger = CreerTrigger();
            // The new trigger must point at the existing job, or RescheduleJob cannot attach it.
            newTrigger.JobName = trigger.JobName;
            scheduler.RescheduleJob(trigger.Name, null, newTrigger);
        }

        /// <summary>
        /// Outside test mode, the first run is at the configured minute of the current hour, or of
        /// the next hour if that time has passed. Example: at 10:40 with minute 15, the start is
        /// 11:15.
        /// </summary>
        private static SimpleTrigger CreerTrigger()
        {
            TimeSpan frequence;
            if (Configuration.ModeTest == 1)
            {
                frequence = TimeSpan.FromMinutes(1);
            }
            else
            {
                frequence = new TimeSpan(Configuration.FrequenceEnHeureInterrogationFU, 0, 0);
            }

            DateTime debut;
            if (Configuration.ModeTest == 1)
            {
                debut = DateTime.Now.AddMinutes(1);
            }
            else
            {
                int minute = Configuration.MinuteInterrogationFU;

                // Début dans 1 heure
                debut = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                     DateTime.Now.Hour, minute, 0);
                if (debut <= DateTime.Now)
                {
                    debut = debut.AddHours(1);
                }
            }


            SimpleTrigger trigger = new SimpleTrigger("DeploiementTrigger");
            trigger.RepeatInterval = frequence;
            // RepeatCount -1 repeats with no end.
            trigger.RepeatCount = -1;
            trigger.StartTimeUtc = debut.ToUniversalTime();
            return trigger;
        }

        #endregion Planification
    }
}

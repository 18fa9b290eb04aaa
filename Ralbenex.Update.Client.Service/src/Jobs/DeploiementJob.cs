/*
 * Schedules and runs the recurring deployment check: each firing hands control to the shared
 * DeploiementManager taken from JobContext. Planifier registers two jobs of this class, a
 * repeating one driven by the trigger from CreerTrigger and a one-shot start-up run about a second
 * later. MettreAJourFrequence rebuilds the repeating trigger when the configured frequency
 * changes. Mode test 1 replaces the hourly schedule with one firing per minute.
 */
using System;
using log4net;
using static Ralbenex.Update.Client.Metier.Constantes;
using Ralbenex.Update.Client.Metier.Managers;
using Quartz;

namespace Ralbenex.Update.Client.Service.Jobs
{
    class DeploiementJob : JobBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DeploiementJob));

        /// <summary>
        /// Read when the scheduler creates the job instance, so JobContext.Initialiser must have
        /// run before the first firing. A null manager throws inside Executer, and JobBase only
        /// logs it.
        /// </summary>
        private DeploiementManager manager = JobContext.DeploiementManager;

        protected override void Executer(IJobExecutionContext context)
        {
            log.InfoFormat("Exécution du job {0}", typeof(DeploiementJob));
            manager.Executer();
        }

        #region Planification

        public static void Planifier(IScheduler scheduler)
        {
            if (Configuration.LogVerboseLevel > 0)
            {
                log.InfoFormat("Planification du job {0}", typeof(DeploiementJob));
            }

            IJobDetail job = JobBuilder.Create<DeploiementJob>().WithIdentity("DeploiementJob").Build();
            ISimpleTrigger trigger = CreerTrigger();
            scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
            LogTrigger(log, trigger);

            // A second job key is needed for the immediate run, since the key DeploiementJob is
            // already taken by the repeating job. Both runs still go through the shared lock in
            // JobBase.
            IJobDetail jobDemarrage = JobBuilder.Create<DeploiementJob>().WithIdentity("DemarrageDeploiementJob").Build();
            DateTime debut = DateTime.Now.ToUniversalTime();

            if (Configuration.ModeTest != 1)
            {
                debut = debut.AddSeconds(1);
            }

            // Without a schedule the builder gives a trigger that fires once, at debut.
            ISimpleTrigger triggerDemarrage = (ISimpleTrigger)TriggerBuilder.Create().WithIdentity("DemarrageDeploiementTrigger").StartAt(debut).Build();
            scheduler.ScheduleJob(jobDemarrage, triggerDemarrage).GetAwaiter().GetResult();
            LogTrigger(log, triggerDemarrage);
        }

        public static void MettreAJourFrequence(IScheduler scheduler)
        {
            ISimpleTrigger trigger = (ISimpleTrigger)scheduler.GetTrigger(new TriggerKey("DeploiementTrigger")).GetAwaiter().GetResult();
            if (trigger == null) return;

            if (Configuration.ModeTest == 1) return; //Mode test ; la fréquence ne doit pas être changée

            // The whole interval, in hours, is compared with the configured frequency, so a
            // frequency of 24 hours or more also matches.
            if (trigger.RepeatInterval.TotalHours == Configuration.FrequenceEnHeureInterrogationFU)
            {
                return;
            }

            // Si la fréquence en base est différente, on replanifie
            log.InfoFormat("Replanification du job {0}", typeof(DeploiementJob));
            ISimpleTrigger newTrigger = CreerTrigger();
            // CreerTrigger names the trigger DeploiementTrigger but binds it to no job, so ForJob
            // attaches it to the job of the old trigger before the replacement.
            newTrigger = (ISimpleTrigger)newTrigger.GetTriggerBuilder().ForJob(trigger.JobKey).Build();
            scheduler.RescheduleJob(trigger.Key, newTrigger).GetAwaiter().GetResult();
        }

        private static ISimpleTrigger CreerTrigger()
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
                // Example: at 14:40 with minute 15, the candidate 14:15 has passed and becomes
                // 15:15; with minute 50 it stays 14:50. A minute outside 0 to 59 makes the
                // DateTime constructor throw.
                if (debut <= DateTime.Now)
                {
                    debut = debut.AddHours(1);
                }
            }


            // Repeats with no end.
            ISimpleTrigger trigger = (ISimpleTrigger)TriggerBuilder.Create().WithIdentity("DeploiementTrigger")
                .WithSimpleSchedule(x => x.WithInterval(frequence).RepeatForever())
                .StartAt(debut.ToUniversalTime())
                .Build();
            return trigger;
        }

        #endregion Planification
    }
}

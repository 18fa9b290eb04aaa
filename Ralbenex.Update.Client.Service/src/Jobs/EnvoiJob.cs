/*
 * Sends data on a fixed repeating schedule. Planifier registers one job with a trigger that never
 * ends. Each firing passes through JobBase.Execute, which takes the shared lock and catches
 * errors, then calls Executer. Executer hands the work to an EnvoiManager built from JobContext.
 */
using System;
using log4net;
using static Ralbenex.Update.Client.Metier.Constantes;
using Ralbenex.Update.Client.Metier.Managers;
using Quartz;

namespace Ralbenex.Update.Client.Service.Jobs
{
    class EnvoiJob : JobBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(EnvoiJob));

        /// <summary>
        /// Built when Quartz instantiates the job, so JobContext must already be initialized by
        /// MainJob.
        /// </summary>
        private EnvoiManager manager = new EnvoiManager(JobContext.Service, JobContext.BitsManager);

        #region Planification

        /// <summary>
        /// Sends every FrequenceEnvoi minutes, or every minute in test mode. The first run is about
        /// one second after planning.
        /// </summary>
        public static void Planifier(IScheduler scheduler)
        {
            log.InfoFormat("Planification du job {0}", typeof(EnvoiJob));
            TimeSpan frequence;
            if (Configuration.ModeTest == 1)
            {
                frequence = TimeSpan.FromMinutes(1);
            }
            else
            {
                frequence = TimeSpan.FromMinutes(Configuration.FrequenceEnvoi);
            }

            IJobDetail job = JobBuilder.Create<EnvoiJob>().WithIdentity("EnvoiJob").Build();
            // The trigger goes in the default group and has no end time, so it keeps firing until
            // it is removed.
            ISimpleTrigger trigger = (ISimpleTrigger)TriggerBuilder.Create().WithIdentity("EnvoiTrigger")
                .WithSimpleSchedule(x => x.WithInterval(frequence).RepeatForever())
                .StartAt(DateTime.Now.ToUniversalTime().AddSeconds(1))
                .Build();
            // Call this once per scheduler, because Quartz rejects a second job with the identity
            // EnvoiJob.
            scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
            LogTrigger(log, trigger);
        }

        #endregion Planification

        #region Exécution
        protected override void Executer(IJobExecutionContext context)
        {
            // At verbose level 0, a run writes no log line.
            if (Configuration.LogVerboseLevel > 0)
            {
                log.InfoFormat("Exécution du job {0}", typeof(EnvoiJob));
            }

            // Exceptions from here are logged by JobBase.Execute, so the next firing still takes
            // place.
            manager.Executer();
        }
        #endregion Exécution
    }
}

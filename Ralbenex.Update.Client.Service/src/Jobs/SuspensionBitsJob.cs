/*
 * Suspends the BITS transfers labelled Deploiement once a day at a given hour and minute.
 * PlanificationManager plans one such job for the start of each no-download range, and paired
 * resume jobs undo it.
 */
using System;
using log4net;
using Quartz;

namespace Ralbenex.Update.Client.Service.Jobs
{
    class SuspensionBitsJob : JobBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SuspensionBitsJob));

        protected override void Executer(IJobExecutionContext context)
        {
            log.InfoFormat("Exécution du job {0}", typeof(SuspensionBitsJob));
            JobContext.BitsManager.SuspendreJobs("Deploiement");
        }

        #region Planification

        public static void Planifier(IScheduler scheduler, int heure, int minute)
        {
            log.InfoFormat("Planification du job {0}", typeof(SuspensionBitsJob));

            // Today's date at the given local time, converted to UTC below. An hour above 23 or a
            // minute above 59 makes the constructor throw.
            DateTime instant = new DateTime(
                DateTime.Now.Year,
                DateTime.Now.Month, 
                DateTime.Now.Day,   
                heure, minute,
                0);
            var nom = "_" + heure + "_" + minute;
            // FU_SuspensionArret is the group that PlanificationManager empties before replanning.
            // Example: 22 and 0 give SuspensionBitsJob_22_0.
            IJobDetail job = JobBuilder.Create<SuspensionBitsJob>().WithIdentity("SuspensionBitsJob" + nom, "FU_SuspensionArret").Build();
            ISimpleTrigger trigger = (ISimpleTrigger)TriggerBuilder.Create().WithIdentity("SuspensionBitsJobTrigger" + nom)
                .StartAt(instant.ToUniversalTime())
                .WithSimpleSchedule(x => x.WithInterval(TimeSpan.FromDays(1)).RepeatForever())
                .Build();
            // Note :                               
            // Le trigger va se déclencher tous les jours
            scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();

            LogTrigger(log, trigger);
        }
        #endregion Planification
    }
}

/*
 * Resumes the BITS transfers labelled Deploiement once a day at a given hour and minute.
 * PlanificationManager plans one such job for the end of each no-download range.
 */
using System;
using log4net;
using Quartz;

namespace Ralbenex.Update.Client.Service.Jobs
{
    class RepriseBitsJob : JobBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(RepriseBitsJob));

        protected override void Executer(IJobExecutionContext context)
        {
            log.InfoFormat("Exécution du job {0}", typeof(RepriseBitsJob));
            JobContext.BitsManager.ReprendreJobs("Deploiement");
        }
        

        #region Planification

        public static void Planifier(IScheduler scheduler, int heure, int minute)
        {
            log.InfoFormat("Planification du job {0}", typeof(RepriseBitsJob));

            // Today's date at the given local time, converted to UTC below. An hour above 23 or a
            // minute above 59 makes the constructor throw.
            DateTime instant = new DateTime(
                DateTime.Now.Year, 
                DateTime.Now.Month, 
                DateTime.Now.Day, 
                heure, minute,
                0);
            // Example: 6 and 0 give the suffix _6_0, which makes the job RepriseBitsJob_6_0 in
            // group FU_SuspensionArret.
            var nom = "_" + heure + "_" + minute;

            IJobDetail job = JobBuilder.Create<RepriseBitsJob>().WithIdentity("RepriseBitsJob" + nom, "FU_SuspensionArret").Build();
            // Repeats every day from the start instant with no end.
            ISimpleTrigger trigger = (ISimpleTrigger)TriggerBuilder.Create().WithIdentity("RepriseBitsJobTrigger" + nom)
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

/*
 * Reports download progress on a fixed interval by running a ProgressionManager built from the
 * JobContext managers. The job is planned paused and only fires between a call to Activer and the
 * next call to Desactiver, both reached through PlanificationManager. Mode test 1 forces one
 * firing per minute.
 */
using System;
using log4net;
using Ralbenex.Update.Client.Metier.Managers;
using Quartz;

namespace Ralbenex.Update.Client.Service.Jobs
{
    class ProgressionJob : JobBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ProgressionJob));
        /// <summary>
        /// Shared by Planifier, Activer and Desactiver so they all address the same job key in the
        /// default group.
        /// </summary>
        private const string JobName = "ProgressionJob";
        
        /// <summary>
        /// Built each time the scheduler creates the job instance, so JobContext must already hold
        /// the managers.
        /// </summary>
        private ProgressionManager manager = new ProgressionManager(JobContext.Service,
                                                                    JobContext.BitsManager,
                                                                    JobContext.PlanificationManager);

        protected override void Executer(IJobExecutionContext context)
        {
            log.InfoFormat("Exécution du job {0}", typeof(ProgressionJob));
            manager.Executer();
        }

        public static void Planifier(IScheduler scheduler)
        {
            log.InfoFormat("Planification du job {0}", typeof(ProgressionJob));
            TimeSpan frequence;
            if (Metier.Constantes.Configuration.ModeTest == 1)
            {
                frequence = TimeSpan.FromMinutes(1);
            }
            else
            {
                // Example: FrequenceProgression 5 gives a firing every five minutes.
                frequence = TimeSpan.FromMinutes(Metier.Constantes.Configuration.FrequenceProgression);
            }
            
            IJobDetail job = JobBuilder.Create<ProgressionJob>().WithIdentity(JobName).Build();
            ISimpleTrigger trigger = (ISimpleTrigger)TriggerBuilder.Create().WithIdentity("ProgressionTrigger")
                .WithSimpleSchedule(x => x.WithInterval(frequence).RepeatForever())
                .StartAt(DateTime.Now.ToUniversalTime().AddSeconds(1))
                .Build();
            // The trigger would fire one second later; pausing right after scheduling keeps it
            // from running until Activer resumes the job.
            scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();

            // La tâche est planifiée et on la désactive
            Desactiver(scheduler);

            LogTrigger(log, trigger);
        }

        #region Contrôle du job (activation/désactivation)
        public static void Activer(IScheduler scheduler)
        {
            log.Info("Activation du job " + typeof(ProgressionJob));
            // Resumes every trigger of the job, undoing the pause set by Desactiver.
            scheduler.ResumeJob(new JobKey(JobName)).GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Doit être appelée une fois le job planifié pour que les planifications
        /// soient mises à jour en base
        /// </summary>
        /// <param name="scheduler"></param>
        public static void Desactiver(IScheduler scheduler)
        {
            log.Info("Désactivation du job " + typeof(ProgressionJob));
            scheduler.PauseJob(new JobKey(JobName)).GetAwaiter().GetResult();
        }
        #endregion Contrôle du job (activation/désactivation)
    }
}

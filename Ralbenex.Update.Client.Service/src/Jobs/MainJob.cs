/*
 * Starts the client. Planifier stores the scheduler and plans a single run of this job. That run
 * builds the manager graph, publishes it through JobContext, reports machine information to the
 * service, handles BITS jobs left from earlier, plans the recurring deployment, sending and
 * progression jobs, then adds an event log appender. The reporting step and the BITS step each
 * have their own catch, so a failure there is logged and start-up goes on, while the outer catch
 * records any other failure in the application log.
 */
using System;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using Ralbenex.Update.Client.Metier.Helpers;
using Ralbenex.Update.Client.Metier.Managers;
using Quartz;
using System.Configuration;

namespace Ralbenex.Update.Client.Service.Jobs
{
    class MainJob : JobBase
    {
        /// <summary>
        /// Set by Planifier before the start-up trigger is registered, so Executer can hand the
        /// same scheduler to PlanificationManager.
        /// </summary>
        protected static IScheduler Scheduler { get; private set; }

        // Ajout helper log
        private FU_LogHelper Log = null;

        #region Management de la séquence du service

        /// <summary>
        /// Adds an event log appender that writes only the message text to the root logger, then
        /// sets the repository threshold. Example: LogLevel absent or empty gives Info; a name
        /// LevelMap does not know returns null, which also falls back to Info.
        /// </summary>
        private void ConfigurerLog()
        {
            // Création de l'appender Eventlog
            PatternLayout patternLayout = new PatternLayout();
            patternLayout.ConversionPattern = "%message";
            patternLayout.ActivateOptions();
            EventLogAppender eventLogAppender = new EventLogAppender();
            eventLogAppender.LogName = "GalviVo";
            eventLogAppender.ApplicationName = "RALBENEX Update Client";
            eventLogAppender.Layout = patternLayout;
            eventLogAppender.ActivateOptions();

            // Affectation au Root Logger
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            hierarchy.Root.AddAppender(eventLogAppender);

            // Récupération du niveau de log dans la configuration
            string levelName = ConfigurationManager.AppSettings["LogLevel"];
            if (string.IsNullOrEmpty(levelName))
            {
                // Utilisation du niveau de production par défaut
                hierarchy.Threshold = Level.Info;
            }
            else
            {
                Level level = hierarchy.LevelMap[levelName];
                hierarchy.Threshold = level ?? Level.Info;
            }

            hierarchy.Configured = true;
        }
        #endregion Management de la séquence du service

        protected override void Executer(IJobExecutionContext context)
        {
            try
            {
                // Ajout FU_
                if (Log == null)
                {
                    // Created on first use by this job instance, so every message of this run goes
                    // through the same helper.
                    Log = new FU_LogHelper();
                }

                // Démarrage
                Log.InfoFormat("Exécution du job {0}", typeof(MainJob));
                Log.InfoFormat("Démarrage du job principal");

                // Initialisation des managers
                Log.Debug("Initialisation du contexte");

                // One SoftwareHelper instance is shared by InstallationManager and
                // DeploiementManager.
                SoftwareHelper monInstallationHelper = new SoftwareHelper();

                Log.Debug("- instanciation du service");
                var service = ServiceHelper.GetDeploiementService();
                Log.Debug("- instanciation de RalbenexUpdateBitsManager");
                var bitsManager = new RalbenexUpdateBitsManager();
                Log.Debug("- instanciation de NotificationManager");
                var notificationManager = new NotificationManager(service);
                Log.Debug("- instanciation des InfosManager");
                var infosManager = new InfosManager(service);
                Log.Debug("- instanciation des PlanificationManager");
                // Relies on the static Scheduler set by Planifier. The managers are built in
                // dependency order, each one after the managers passed to its constructor.
                var planificationManager = new PlanificationManager(Scheduler);
                Log.Debug("- instanciation des InstallationManager");

                var installationManager = new InstallationManager(notificationManager,
                    planificationManager, monInstallationHelper);
                Log.Debug("- instanciation des TelechargementDirectManager");
                var telechargementDirectManager = new TelechargementDirectManager(notificationManager,
                    installationManager);
                Log.Debug("- instanciation des DeploiementManager");

                var deploiementManager = new DeploiementManager(service, bitsManager,
                    installationManager, notificationManager, infosManager,
                    telechargementDirectManager, planificationManager, monInstallationHelper);

                Log.Debug("- initialisation de JobContext");
                // Must run before the recurring jobs are planned, because their instances read
                // JobContext and the start-up deployment job fires about a second after planning.
                JobContext.Initialiser(service, bitsManager, installationManager, notificationManager,
                    infosManager, telechargementDirectManager, planificationManager, deploiementManager);

                // Remontée des informations : On détecte le proxy
                Log.Debug("Remontée des informations");
                try
                {
                    // The calls run in order, and the first failure skips the rest of the block.
                    // For example, a failing VerifierIdServeur means no serial number, key or
                    // label is reported, and execution continues with the BITS step.
                    ServiceHelper.DetecterProxy();
                    // Vérification de l'appairage
                    infosManager.VerifierIdServeur();
                    // Remontée du numéro de série
                    infosManager.RemonterNumeroDeSerieMachine();
                    // Remontée de la clé de chiffrement des échanges
                    infosManager.RemonterCleChiffrementEchange();
                    // Remontée du libellé serveur
                    infosManager.RemonterLibelleServeur();
                }
                catch (Exception ex)
                {
                    Log.ErrorFormat("Erreur dans la remontée des informations : {0}", ex.Message);
                }

                // Exécution
                Log.Debug("Gestion des jobs BITS existants");
                try
                {
                    // A failure here is logged with its message only and does not stop planning.
                    bitsManager.GererJobsExistants();
                }
                catch (Exception ex)
                {
                    Log.ErrorFormat("Erreur dans la gestion des job existants : {0}", ex.Message);
                }

                // Planification
                Log.Debug("Planification des jobs");
                // If a call above outside the inner try blocks throws, this planning never happens.
                // The outer catch only logs, so no recurring job is planned.
                DeploiementJob.Planifier(Scheduler);
                EnvoiJob.Planifier(Scheduler);
                ProgressionJob.Planifier(Scheduler);

                Log.Debug("Configuration des logs");
                // Runs after planning, so log4net messages written earlier in this run, such as
                // the planning details from the jobs, are not sent to the event log appender added
                // here.
                ConfigurerLog();

                Log.InfoFormat("Le job principal s'est terminé correctement");
            }
            catch (Exception e)
            {
                // Ajout helper log
                FU_LogHelper.ErreurApplication(string.Format("Le job principal s'est terminé en erreur : {0}", e.Message));
            }
        }

        public static void Planifier(IScheduler scheduler)
        {
            // log première information dans l'observateur
            FU_LogHelper.InfoApplication(string.Format("Planification du job {0}", typeof(MainJob)));
            // Stored first so the job run scheduled below finds it when it builds
            // PlanificationManager.
            Scheduler = scheduler;

            // Le job s'exécutera dans 1 seconde
            IJobDetail job = JobBuilder.Create<MainJob>().WithIdentity("DemarrageMainJob").Build();
            DateTime debut = DateTime.Now.ToUniversalTime();

            // In mode test 1 the start time is now; otherwise it is one second later.
            if (Metier.Constantes.Configuration.ModeTest != 1)
            {
                debut = debut.AddSeconds(1);
            }

            // No schedule is set, so the trigger fires once and the main sequence runs a single
            // time per call to Planifier.
            ISimpleTrigger trigger = (ISimpleTrigger)TriggerBuilder.Create().WithIdentity("DemarrageMainTrigger").StartAt(debut).Build();
            scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
            FU_LogHelper.InfoApplication(string.Format("Détail de la planification :\ntrigger:{0}, démarrage:{1}, intervalle:{2}",
                trigger.Key.Name, trigger.StartTimeUtc.ToLocalTime(), trigger.RepeatInterval));
        }
    }
}

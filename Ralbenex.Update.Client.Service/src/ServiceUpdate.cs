using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using Ralbenex.Update.Client.Metier;
using Ralbenex.Update.Client.Metier.Helpers;
using Quartz;
using Quartz.Impl;

namespace Ralbenex.Update.Client.Service
{
    /// <summary>
    /// Classe du service Update, il s'occupe uniquement de gérer le lancement du planificateur
    /// </summary>
    internal class ServiceUpdate : ServiceBase
    {
        //Le planificateur permet de tout lancer
        private IScheduler scheduler = null;

        //Permet de vérifier si on a déjà initialisé le service ou non
        private bool initialise = false;

        //Classe associé automatiquement au service (voir désignateur)
        private IContainer components;

        /// <summary>
        /// Constructeur
        /// </summary>
        public ServiceUpdate()
        {
            try
            {
                FU_LogHelper.InfoApplication("Création du service Ralbenex Update");
                InitializeComponent();
                FU_LogHelper.InfoApplication("Service Ralbenex Update initialisé");
                if (components == null)
                {
                    components = new Container();
                }
                // This overrides the "ServiceUpdate" name set in InitializeComponent, so
                // Constantes.NomDuService is the name the service runs under.
                ServiceName = Metier.Constantes.NomDuService;
                FU_LogHelper.InfoApplication("Service Ralbenex Update OK");
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the service object is still
                // created.
                FU_LogHelper.ErreurApplication("Une erreur est survenue lors du démarrage du service " +
                    "Ralbenex Update. Celui-ci n'a donc pas démarré.", ex);
            }
            // This is registered outside the try, so unhandled errors are still logged even if the
            // constructor body failed.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        /// <summary>
        /// Démarre le service
        /// </summary>
        public void DemarrerService()
        {
            if (!initialise)
            {
                Initialiser();
                // The flag is set only after Initialiser returns, so if initialisation throws, the
                // next start tries it again.
                initialise = true;
            }
            FU_LogHelper.InfoApplication("Démarrage du service RALBENEX Update");

            //On lance le job qui va se charger du planning
            Jobs.MainJob.Planifier(scheduler);
            // The scheduler is still in standby here, so the planned job cannot fire until Start
            // below.
            FU_LogHelper.InfoApplication("Executions de Quartz");
            
            //On lance le job
            scheduler.Start().GetAwaiter().GetResult();

            // le message de démarrage
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            FU_LogHelper.InfoApplication(string.Format("Le service RALBENEX Update a démarré\nVersion {0}.{1}.{2}.{3}",
                assemblyName.Version.Major, assemblyName.Version.Minor, assemblyName.Version.Build, assemblyName.Version.Revision));
        }

        /// <summary>
        /// Arrête le service
        /// </summary>
        public void ArreterService()
        {
            FU_LogHelper.InfoApplication("Arret du Quartz");
            //stop le quartz
            scheduler.Shutdown().GetAwaiter().GetResult();

            FU_LogHelper.InfoApplication("Arret des managers");
            //on arrete tout on remet le JobContext à zero
            Jobs.JobContext.Initialiser(null, null, null, null, null, null, null, null);

            FU_LogHelper.InfoApplication("Le service RALBENEX Update s'est arrêté.");
        }

        /// <summary>
        /// utilisée par le thread principal du service
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            // 180000 ms is 3 minutes added to the start timeout, to cover setup and job
            // scheduling.
            this.RequestAdditionalTime(180000);//3 mins d'attente pour démarrer
            FU_LogHelper.InfoApplication("Lancement du service RALBENEX Update.");
            DemarrerService();
        }

        /// <summary>
        /// Appelée par le systeme
        /// </summary>
        protected override void OnStop()
        {
            //Pour logguer les arrets
            FU_LogHelper.InfoApplication("Demande d'arrêt du service RALBENEX Update.");
            ArreterService();
        }

        /// <summary>
        /// Permet de gerer les exceptions remontées
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject may not be an Exception, and then null is logged as the exception.
            Exception ex = e.ExceptionObject as Exception;
            FU_LogHelper.ErreurApplication("Une erreur non gérée a forcé le service " +
                "Ralbenex Update à s'arrêter.", ex);
            FU_LogHelper.ErreurApplication("Une erreur non gérée a forcé le " +
                    "service Ralbenex Update à s'arrêter.", ex);
        }

        /// <summary>
        /// Initialiser le service
        /// </summary>
        private void Initialiser()
        {
            //on log
            FU_LogHelper.InfoApplication("Initialisation du service RALBENEX Update");

            //on garde le chemin du dossier de l'appli
            FU_LogHelper.InfoApplication("Sauvegarde du dossier d'installation");
            // The path comes from the assembly location, not the current directory, which for a
            // service is usually not the install folder.
            Metier.Constantes.Configuration.DossierInstallation =
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            //on initialise le scheduler de quartz
            FU_LogHelper.InfoApplication("Configuration de Quartz");
            ConfigurerScheduler();

            //Fin de l'initialisation du service
            FU_LogHelper.InfoApplication("Fin de l'initialisation du service");
        }

        /// <summary>
        /// Procédure de configuration du Scheduler (processus qui s'occupe d'executer
        /// les jobs dans le temps
        /// </summary>
        private void ConfigurerScheduler()
        {
            NameValueCollection properties = new NameValueCollection();
            // A trigger that fires more than 10000 ms (10 s) late counts as misfired and follows
            // its misfire rule.
            properties["quartz.jobStore.misfireThreshold"] = "10000";
            ISchedulerFactory sf = new StdSchedulerFactory(properties);
            // The returned scheduler starts in standby, and jobs run only after Start.
            scheduler = sf.GetScheduler().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialise le composant
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ServiceName = "ServiceUpdate";
        }
    }
}

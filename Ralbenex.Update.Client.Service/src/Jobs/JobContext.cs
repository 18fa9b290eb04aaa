/*
 * Holds the managers shared by the scheduled jobs: MainJob builds them once and passes them to
 * Initialiser, and the job classes read the properties either in field initializers or inside
 * Executer. Until Initialiser runs every property is null, so any job that starts earlier fails
 * with a NullReferenceException that JobBase catches.
 */
using Ralbenex.Update.Client.Metier.DeploiementService;
using Ralbenex.Update.Client.Metier.Managers;

namespace Ralbenex.Update.Client.Service.Jobs
{
    static class JobContext
    {
        #region Properties
        /// <summary>
        /// Overwrites all eight properties in one call. The private setters leave this method as
        /// the only writer, so a second call replaces every manager at once.
        /// </summary>
        public static void Initialiser(DeploiementService service, RalbenexUpdateBitsManager bitsManager,
                              InstallationManager installationManager,
                              NotificationManager notificationManager,
                              InfosManager infosManager, 
                              TelechargementDirectManager telechargementDirectManager, 
                              PlanificationManager planificationManager,
                              DeploiementManager deploiementManager)
        {
            Service = service;
            BitsManager = bitsManager;
            InstallationManager = installationManager;
            NotificationManager = notificationManager;
            InfosManager = infosManager;
            TelechargementDirectManager = telechargementDirectManager;
            PlanificationManager = planificationManager;
            DeploiementManager = deploiementManager;
        }

        public static DeploiementService Service { get; private set; }

        public static RalbenexUpdateBitsManager BitsManager { get; private set; }

        public static InstallationManager InstallationManager { get; private set; }

        public static NotificationManager NotificationManager { get; private set; }

        public static InfosManager InfosManager { get; private set; }

        public static TelechargementDirectManager TelechargementDirectManager { get; private set; }

        public static PlanificationManager PlanificationManager { get; private set; }

        public static DeploiementManager DeploiementManager { get; private set; }

        #endregion Properties
    }
}

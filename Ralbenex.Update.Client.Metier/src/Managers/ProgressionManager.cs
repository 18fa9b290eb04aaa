/*
 * Pushes the transfer progress of active BITS download jobs to the central service. Each active
 * job in the "Deploiement" category is sent as a DeploiementInfo in state 2 carrying its
 * transferred size. The job id is used as the deployment step id. When no job is active, the
 * planning manager is told to stop the recurring progress report.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common;
using Ralbenex.Update.Client.Metier.DeploiementService;

namespace Ralbenex.Update.Client.Metier.Managers
{
    public class ProgressionManager
    {
        protected DeploiementService.DeploiementService Service { get; private set; }

        protected RalbenexUpdateBitsManager BitsManager { get; private set; }

        protected IPlanificationManager PlanificationManager { get; set; }

        public ProgressionManager(DeploiementService.DeploiementService service, RalbenexUpdateBitsManager bitsManager, IPlanificationManager planificationManager)
        {
            this.Service = service;
            this.BitsManager = bitsManager;
            this.PlanificationManager = planificationManager;
        }

        public void Executer()
        {
            Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, "Remontée de la progression", LogType.Information);

            // Tous les jobs
            List<RalbenexUpdateJob> jobs = new List<RalbenexUpdateJob>(BitsManager.ChercherJobsParCategorie("Deploiement"));
            
            // Suppose ya plus de progression à récupérer
            bool bDesactiverRemonteeProgression = false;

            // A failed send for one job is logged and the loop goes on with the next job, so one
            // bad call does not block the others.
            foreach (RalbenexUpdateJob job in jobs)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, " - job " + job.Id + " " + job.Actif, LogType.Information);

                // Si jobs encore actif
                if (job.Actif)
                {
                    // Il reste de la progression à remonter
                    bDesactiverRemonteeProgression = true;

                    // Envoi de la progession au serveur central
                    DeploiementInfo deploiementInfo = new DeploiementInfo
                    {
                        IdEtapeDeploiement = job.Id,
                        IdEtatAvancement = 2,
                        IdEtatAvancementSpecified = true,
                        TailleTransferee = job.TailleTransferee,
                        TailleTransfereeSpecified = true
                    };

                    // The step id comes straight from job.Id, so BITS jobs in this category are
                    // expected to be named after their deployment step.
                    Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, "Mise à jour de la progression pour l'id " + deploiementInfo.IdEtapeDeploiement, LogType.Information);
                    try
                    {
                        Service.UpdateDeploiementInfo(Constantes.Configuration.IdServeur.ToString(), deploiementInfo);
                    }
                    catch(Exception ex)
                    {
                        Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex, LogType.Error);
                    }
                }
            }

            // Supprime la tâche planifié

            if (!bDesactiverRemonteeProgression)
                PlanificationManager.DesactiverRemonteeProgression();
        }
    }
}

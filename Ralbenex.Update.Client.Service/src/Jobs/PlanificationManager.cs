/*
 * Exposes the scheduler to the business managers through IPlanificationManager by forwarding each
 * request to the static planning methods of the job classes. It also replaces the daily suspend
 * and resume jobs and removes installation jobs that no longer match a deployment element.
 */
using System.Collections.Generic;
using Ralbenex.Update.Client.Metier.DeploiementService;
using Ralbenex.Update.Client.Metier.Managers;
using Quartz;
using Quartz.Impl.Matchers;

namespace Ralbenex.Update.Client.Service.Jobs
{
    public class PlanificationManager : IPlanificationManager
    {
        protected IScheduler Scheduler { get; private set; }

        public PlanificationManager(IScheduler scheduler)
        {
            this.Scheduler = scheduler;
        }

        public void PlanifierInstallation(ElementDeploiement element)
        {
            InstallationJob.Planifier(Scheduler, element);
        }

        public void GererPlagesNonTelechargement(IEnumerable<PlageHoraire> plages)
        {
            // On supprime les jobs existants
            foreach (var job in Scheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("FU_SuspensionArret")).GetAwaiter().GetResult())
            {
                Scheduler.DeleteJob(job).GetAwaiter().GetResult();
            }

            foreach (var plage in plages)
            {
                // On ignore les plages horaires nulles
                if (plage.HeureDebut == null)
                {
                    continue;
                }
                if (plage.HeureFin == null)
                {
                    continue;
                }

                // Example: a range from 22:00 to 06:00 gives SuspensionBitsJob_22_0 firing daily
                // at 22:00 and RepriseBitsJob_6_0 firing daily at 06:00.
                SuspensionBitsJob.Planifier(Scheduler, plage.HeureDebut.Value.Hour, plage.HeureDebut.Value.Minute);
                RepriseBitsJob.Planifier(Scheduler, plage.HeureFin.Value.Hour, plage.HeureFin.Value.Minute);
            }
        }

        public void ReplanifierInstallations(List<ElementDeploiement> elements)
        {
            foreach (var triggerName in Scheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("FU_Installation")).GetAwaiter().GetResult())
            {
                // Example: with elements A and B and existing jobs InstallationJob_A and
                // InstallationJob_C, only the C job is deleted. An empty list deletes every
                // installation job.
                if (elements.Find(ed => InstallationJob.NomJob(ed.IdDeploiement) == triggerName.Name) == null)
                {
                    Scheduler.DeleteJob(triggerName).GetAwaiter().GetResult();
                }
            }

            // On planifie les installations
            foreach (var element in elements)
            {
                InstallationJob.Planifier(Scheduler, element);
            }
        }

        public void MettreAJourFrequenceGestionDeploiements()
        {
            DeploiementJob.MettreAJourFrequence(Scheduler);
        }

        public void ActiverRemonteeProgression()
        {
            ProgressionJob.Activer(Scheduler);
        }

        public void DesactiverRemonteeProgression()
        {
            ProgressionJob.Desactiver(Scheduler);
        }
    }
}

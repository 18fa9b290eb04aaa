/*
 * Runs one deployment cycle: it sends the installed applications to the deployment service and
 * applies the returned settings, blackout windows and deployment elements. For each element it
 * starts, cancels, restarts or hands over a download, either through the background transfer
 * manager or through direct download, and passes finished downloads to installation. The element
 * list returned by the last check is kept in a field and shared with the transfer event handlers,
 * which use it to map a finished or failed job back to its element by id. Download folders and
 * shortcuts that no longer belong to a listed element are cleaned up at the end of each cycle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.Common;
using Ralbenex.Update.Client.Metier.Helpers;

using Ralbenex.Update.Client.Metier.DeploiementService;

namespace Ralbenex.Update.Client.Metier.Managers
{
    /// <summary>
    /// Subscribes to transfer events in its constructor, so every job event raised after
    /// construction reaches the handlers below, whether or not Executer has run yet.
    /// </summary>
    public class DeploiementManager
    {
        public DeploiementManager(DeploiementService.DeploiementService service, RalbenexUpdateBitsManager bitsManager, InstallationManager installationManager, NotificationManager notificationManager, InfosManager infosManager, TelechargementDirectManager telechargementDirectManager, IPlanificationManager planificationManager, SoftwareHelper softwareHelper)
        {
            this.Service = service;
            this.BitsManager = bitsManager;
            this.InstallationManager = installationManager;
            this.NotificationManager = notificationManager;
            this.InfosManager = infosManager;
            this.TelechargementDirectManager = telechargementDirectManager;
            this.PlanificationManager = planificationManager;
            this.SoftwareHelper = softwareHelper;

            // Each handler filters on the "Deploiement" category, so events for jobs of other
            // categories are ignored.
            bitsManager.Erreur += new Action<IEnumerable<RalbenexUpdateJob>>(bitsManager_Erreur);
            bitsManager.ErreurTransient += new Action<IEnumerable<RalbenexUpdateJob>>(bitsManager_ErreurTransient);
            bitsManager.TransfertTermine += new Action<IEnumerable<RalbenexUpdateJob>>(bitsManager_TransfertTermine);
        }

        /// <summary>
        /// Element list from the most recent check. It stays null until a check returns a non-null
        /// element list, and a null response leaves the previous list in place. Job ids are matched
        /// against IdEtapeDeploiement.
        /// </summary>
        private ElementDeploiement[] _elementsDeploiement;

        protected DeploiementService.DeploiementService Service { get; private set; }
        protected RalbenexUpdateBitsManager BitsManager { get; private set; }
        protected InstallationManager InstallationManager { get; private set; }
        protected NotificationManager NotificationManager { get; private set; }
        protected TelechargementDirectManager TelechargementDirectManager { get; private set; }
        protected IPlanificationManager PlanificationManager { get; private set; }
        protected InfosManager InfosManager { get; private set; }
        protected SoftwareHelper SoftwareHelper { get; private set; }

        /// <summary>
        /// Cleanup runs after processing and uses whatever list the field holds at that point, even
        /// when the check returned null.
        /// </summary>
        public void Executer()
        {
            List<RalbenexSoftware> applicationsInstallees = SoftwareHelper.GetApplicationsInstallees();
            UpdateInfo updateInfo = Service.Check(Constantes.Configuration.IdServeur.ToString(), applicationsInstallees.ToArray());

            TraiterUpdateInfo(updateInfo);
            SupprimerAnciensDeploiements();
        }

        /// <summary>
        /// The job is completed before the lookup, so it is completed even when no element list is
        /// known yet.
        /// </summary>
        private void GererJobTermine(RalbenexUpdateJob job)
        {
            job.Terminer();

            if (_elementsDeploiement == null)
            {
                return;
            }

            // Linear search that stops at the first element whose id equals the job id.
            ElementDeploiement elementDeploiement = null;

            foreach (ElementDeploiement element in _elementsDeploiement)
            {
                if (element.IdEtapeDeploiement != job.Id)
                {
                    continue;
                }

                elementDeploiement = element;
                break;
            }

            // The server is told the download ended before installation starts, using the job's
            // progress label as the message.
            NotificationManager.AvertirServeurFinTelechargement(elementDeploiement, job.LibelleProgression);

            InstallationManager.Installer(elementDeploiement);
        }

        /// <summary>
        /// Reports a failed job to the server as non-transient (third argument false). The element
        /// lookup is the same as in GererErreurTransient.
        /// </summary>
        private void GererErreur(RalbenexUpdateJob job)
        {
            ElementDeploiement elementDeploiement = null;

            if (_elementsDeploiement != null)
            {
                elementDeploiement = Array.Find(_elementsDeploiement, delegate(ElementDeploiement ed)
                {
                    return (ed.IdEtapeDeploiement == job.Id);
                });
            }

            NotificationManager.AvertirServeurTelechargementErreur(elementDeploiement, job.MessageErreur, false);
        }

        /// <summary>
        /// Same as GererErreur, except the report is flagged as transient (third argument true).
        /// </summary>
        private void GererErreurTransient(RalbenexUpdateJob job)
        {
            ElementDeploiement elementDeploiement = null;

            if (_elementsDeploiement != null)
            {
                elementDeploiement = Array.Find(_elementsDeploiement, delegate(ElementDeploiement ed)
                {
                    return (ed.IdEtapeDeploiement == job.Id);
                });
            }

            NotificationManager.AvertirServeurTelechargementErreur(elementDeploiement, job.MessageErreur, true);
        }

        private void SupprimerAnciensDeploiements()
        {
            FUTempHelper.SupprimerAnciensDossierTelechargement(this._elementsDeploiement);
            InstallationManager.SupprimerRaccourcisNonValides(_elementsDeploiement);
        }

        /// <summary>
        /// Steps run in a fixed order: settings, then blackout windows (which may suspend jobs),
        /// then job reconciliation, then rescheduling, log upload and a polling-frequency update. A
        /// null response skips all of them.
        /// </summary>
        private void TraiterUpdateInfo(UpdateInfo updateInfo)
        {
            if (updateInfo == null)
            {
                return;
            }

            SauvegarderParametres(updateInfo);

            GererPlagesNonTelechargement(updateInfo);

            this._elementsDeploiement = updateInfo.Elements;

            if (this._elementsDeploiement != null)
            {
                TraiterElementsDeploiements();

                // Elements whose download is not running are handed to rescheduling. That covers
                // finished downloads as well as elements that never started.
                List<ElementDeploiement> installationsApres = new List<ElementDeploiement>();

                foreach (ElementDeploiement element in this._elementsDeploiement)
                {
                    if (!TelechargementEnCours(element))
                    {
                        installationsApres.Add(element);
                    }
                }

                InstallationManager.ReplanifierInstallations(installationsApres);
            }

            InfosManager.RemonterJournalRalbenexUpdate();

            PlanificationManager.MettreAJourFrequenceGestionDeploiements();
        }


        /// <summary>
        /// Only differing values are written to the configuration. Any exception is logged and
        /// swallowed, so a failure here does not stop the cycle.
        /// </summary>
        private void SauvegarderParametres(UpdateInfo updateInfo)
        {
            try
            {
                if (updateInfo.MinuteInterrogation.HasValue)
                {
                    if (Constantes.Configuration.MinuteInterrogationFU != updateInfo.MinuteInterrogation.Value)
                    {
                        Constantes.Configuration.MinuteInterrogationFU = updateInfo.MinuteInterrogation.Value;
                    }
                }

                // A frequency of zero or less is ignored. For example, 0 keeps the stored
                // frequency, while 6 replaces a stored 4.
                if ((updateInfo.FrequenceInterrogation > 0) && (updateInfo.FrequenceInterrogation != Constantes.Configuration.FrequenceEnHeureInterrogationFU))
                {
                    Constantes.Configuration.FrequenceEnHeureInterrogationFU = updateInfo.FrequenceInterrogation;
                }


                if (Constantes.Configuration.InstallationAuto != updateInfo.InstallationAuto)
                {
                    Constantes.Configuration.InstallationAuto = updateInfo.InstallationAuto;
                }

                if (updateInfo.HeureInstallation.HasValue)
                {
                    if (Constantes.Configuration.HeureInstallation != updateInfo.HeureInstallation.Value)
                    {
                        Constantes.Configuration.HeureInstallation = updateInfo.HeureInstallation.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                Ralbenex.Common.Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex);
            }
        }

        /// <summary>
        /// Passes the windows to the scheduler, then checks whether the current time falls inside
        /// any of them today.
        /// </summary>
        private void GererPlagesNonTelechargement(UpdateInfo updateInfo)
        {
            if (updateInfo.PlagesNonTelechargement != null)
            {
                PlanificationManager.GererPlagesNonTelechargement(updateInfo.PlagesNonTelechargement);

                bool pasDeTelechargement = false;

                foreach (PlageHoraire plage in updateInfo.PlagesNonTelechargement)
                {
                    // Each window is rebuilt on today's date from its hour and minute, with
                    // seconds set to 0. For a window from 12:00 to 13:30, a current time of 12:45
                    // matches and all "Deploiement" jobs are suspended.
                    DateTime heureDebut = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, plage.HeureDebut.Value.Hour, plage.HeureDebut.Value.Minute, 0);
                    DateTime heureFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, plage.HeureFin.Value.Hour, plage.HeureFin.Value.Minute, 0);

                    if (DateTime.Now >= heureDebut && DateTime.Now <= heureFin)
                    {
                        pasDeTelechargement = true;
                        break;
                    }
                }

                if (pasDeTelechargement)
                {
                    BitsManager.SuspendreJobs("Deploiement");
                }
            }
        }


        /// <summary>
        /// First cancels any "Deploiement" job whose id matches no element in the new list, then
        /// reconciles each listed element.
        /// </summary>
        private void TraiterElementsDeploiements()
        {
            IEnumerable<RalbenexUpdateJob> jobs = this.BitsManager.ChercherJobsParCategorie("Deploiement");

            foreach (RalbenexUpdateJob job in jobs)
            {
                bool trouve = false;

                foreach (ElementDeploiement elementDeploiement in this._elementsDeploiement)
                {
                    if (elementDeploiement.IdEtapeDeploiement == job.Id)
                    {
                        trouve = true;
                    }
                }

                if (!trouve)
                {
                    job.Annuler();
                }
            }

            foreach (ElementDeploiement elementDeploiement in this._elementsDeploiement)
            {
                // Each element is handled inside its own try, so a failure is logged and the
                // remaining elements are still processed.
                try
                {
                    // Reinitialisation only applies when the flag is both present and true. The
                    // shortcut and any existing job are removed, the server is notified, the flag
                    // is cleared, and a fresh download is created.
                    if (elementDeploiement.ReinitialisationSpecified && elementDeploiement.Reinitialisation)
                    {
                        InstallationManager.SupprimerRaccourci(elementDeploiement);

                        RalbenexUpdateJob jobReinit = BitsManager.ChercherJobParId(elementDeploiement.IdEtapeDeploiement);

                        if (jobReinit != null)
                        {
                            jobReinit.Annuler();
                        }

                        NotificationManager.AvertirServeurReinitialisation(elementDeploiement);

                        elementDeploiement.Reinitialisation = false;

                        CreerTravailTelechargement(elementDeploiement);
                    }
                    else
                    {
                        RalbenexUpdateJob job = this.BitsManager.ChercherJobParId(elementDeploiement.IdEtapeDeploiement);
                        bool telechargementEnCours = TelechargementEnCours(elementDeploiement);
                        bool isDossierTelechargementExiste = FUTempHelper.CheckDossierTelechargement(elementDeploiement.IdEtapeDeploiement);

                        // Three cases are handled. With no job and no download folder, a new
                        // download starts. With a folder present and nothing running, the element
                        // is installed. With a download running and IdEtatAvancement equal to 0,
                        // it becomes 2 and the start is reported. Any other combination leaves the
                        // element untouched.
                        if (job == null && !isDossierTelechargementExiste)
                        {
                            CreerTravailTelechargement(elementDeploiement);
                        }
                        else if (!telechargementEnCours && isDossierTelechargementExiste)
                        {
                            // Sécurité on a tout télécharger mais pas de finition
                            if (elementDeploiement.IdEtatAvancement < 3)
                            {
                                // The state is raised to 3 together with the end-of-download
                                // notification, and only when it was below 3, so the notification
                                // is not repeated on later cycles.
                                elementDeploiement.IdEtatAvancement = 3;
                                NotificationManager.AvertirServeurFinTelechargement(elementDeploiement, Constantes.Messages.TelechargementTermine);
                            }

                            InstallationManager.Installer(elementDeploiement);
                        }
                        else if (telechargementEnCours && elementDeploiement.IdEtatAvancement == 0)
                        {
                            elementDeploiement.IdEtatAvancement = 2;
                            NotificationManager.AvertirServeurDebutTelechargement(elementDeploiement, job.LibelleProgression);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Ralbenex.Common.Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex);
                }
            }

            // Progress reporting is switched on when the overall check finds download activity.
            if (TelechargementEnCours())
            {
                PlanificationManager.ActiverRemonteeProgression();
            }
        }


        /// <summary>
        /// The destination folder is created or reused first, keyed by the element id. The folder's
        /// presence is what TraiterElementsDeploiements uses on later cycles.
        /// </summary>
        private void CreerTravailTelechargement(ElementDeploiement elementDeploiement)
        {
            string repertoireDest = FUTempHelper.GetCreateDossierTelechargement(elementDeploiement.IdEtapeDeploiement);

            if (elementDeploiement.TelechargementDirect)
            {
                // For direct downloads, the start is reported only when the launch returns true.
                if (TelechargementDirectManager.LancerTelechargementAsync(elementDeploiement, repertoireDest))
                {
                    NotificationManager.AvertirServeurDebutTelechargement(elementDeploiement, Constantes.Messages.TelechargementDirectEnCours);
                }
            }
            else
            {
                // A transfer-manager download needs at least one file; with none, nothing is
                // created and nothing is reported.
                if (elementDeploiement.FichiersInstallation == null || elementDeploiement.FichiersInstallation.Length == 0)
                {
                    return;
                }

                string nomUtilisateur = string.Empty;
                string motDePasse = string.Empty;
                // The step id is parsed as a Guid, so an id that is not in Guid format throws, and
                // the exception is logged by the caller's catch.
                Guid id = new Guid(elementDeploiement.IdEtapeDeploiement);

                string[] urls = Array.ConvertAll(elementDeploiement.FichiersInstallation, fic => fic.Url);


                if (elementDeploiement.AuthentificationAuTelechargement)
                {
                    nomUtilisateur = CryptoHelper.DecrypterMessageServeur(elementDeploiement.NomUtilisateurTelechargement);
                    motDePasse = CryptoHelper.DecrypterMessageServeur(elementDeploiement.MotDePasseTelechargement);
                }

                // Authentication is requested only when the decrypted user name is non-empty, not
                // directly from the element's authentication flag.
                RalbenexUpdateJob telechargement = BitsManager.CreerDownload(id, "Deploiement", elementDeploiement.LibelleDeploiement, repertoireDest, urls, !string.IsNullOrEmpty(nomUtilisateur), nomUtilisateur, motDePasse);

                // A null job means the download could not be created, and this is reported to the
                // server as a non-transient error.
                if (telechargement == null)
                {
                    NotificationManager.AvertirServeurTelechargementErreur(elementDeploiement, string.Format(Constantes.Messages.TéléchargementEnErreur, " impossible de démarrer le téléchargement"), false);


                    return;
                }

                NotificationManager.AvertirServeurDebutTelechargement(elementDeploiement, telechargement.LibelleProgression);
            }
        }



        /// <summary>
        /// A direct download defers to the direct manager. Otherwise the element counts as
        /// downloading only when a job with its id exists and is active.
        /// </summary>
        private bool TelechargementEnCours(ElementDeploiement elementDeploiement)
        {
            if (elementDeploiement.TelechargementDirect)
            {
                return TelechargementDirectManager.TelechargementEnCours(elementDeploiement);
            }
            else
            {
                RalbenexUpdateJob job = BitsManager.ChercherJobParId(elementDeploiement.IdEtapeDeploiement);

                if (job == null)
                {
                    return false;
                }
                else
                {
                    return job.Actif;
                }
            }
        }



        /// <summary>
        /// Returns true when a direct download is running, or when at least one "Deploiement" job
        /// exists, whatever that job's state.
        /// </summary>
        private bool TelechargementEnCours()
        {
            if (TelechargementDirectManager.TelechargementEnCours())
            {
                return true;
            }

            IEnumerable<RalbenexUpdateJob> jobs = BitsManager.ChercherJobsParCategorie("Deploiement");
            IEnumerator<RalbenexUpdateJob> enumerateur = jobs.GetEnumerator();

            bool encours = enumerateur.MoveNext();

            return encours;
        }



        /// <summary>
        /// Transfer-manager callbacks receive a batch of jobs, and each "Deploiement" job in it is
        /// handled separately.
        /// </summary>
        void bitsManager_Erreur(IEnumerable<RalbenexUpdateJob> jobs)
        {
            foreach (RalbenexUpdateJob job in jobs)
            {
                if (job.Categorie != "Deploiement")
                {
                    continue;
                }

                GererErreur(job);
            }
        }

        void bitsManager_ErreurTransient(IEnumerable<RalbenexUpdateJob> jobs)
        {
            foreach (RalbenexUpdateJob job in jobs)
            {
                if (job.Categorie != "Deploiement")
                {
                    continue;
                }

                GererErreurTransient(job);
            }
        }

        void bitsManager_TransfertTermine(IEnumerable<RalbenexUpdateJob> jobs)
        {
            foreach (RalbenexUpdateJob job in jobs)
            {
                if (job.Categorie != "Deploiement")
                {
                    continue;
                }

                GererJobTermine(job);
            }
        }
    }
}

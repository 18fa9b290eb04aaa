using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Text;
using Ralbenex.Common;
using Ralbenex.Update.Client.Metier.Helpers;
using SharpBits.Base;
using System.Web;
using System.IO;
using Ralbenex.Common.Collections;

namespace Ralbenex.Update.Client.Metier.Managers
{
    /// <summary>
    /// Gère les transferts Bits asynchrones.
    /// Le but est d'implementer les proxy BITS de manière invisible et sécurisée.
    /// </summary>
	public class RalbenexUpdateBitsManager
    {
        /// <summary>
        /// Manager du composant BITS.
        /// </summary>
        private BitsManager bitsManager;

        /// <summary>
        /// Représente les catégories mises en pause par l'utilisateur.
        /// </summary>
        private Ralbenex.Common.Collections.HashSet<string> categoriesSuspension;

        /// <summary>
        /// Handlers are attached once here, so each BITS notification about any job on the machine
        /// reaches this instance; each handler filters on the "FU" prefix itself.
        /// </summary>
        public RalbenexUpdateBitsManager()
        {   
            bitsManager = new BitsManager();
            bitsManager.OnJobError += _bitsManager_OnJobError;
            bitsManager.OnJobTransferred += _bitsManager_OnJobTransferred;
            bitsManager.OnJobModified += _bitsManager_OnJobModified;

            // Suspended categories live only in memory, so a new instance starts with every
            // category active.
            categoriesSuspension = new Ralbenex.Common.Collections.HashSet<string>();
        }

        #region Upload

        // Gestion for upload a specific file with authentication
        public void CreerUpload(Guid id, string categorie, string fichier, string url, bool authentification, string utilisateur, string motDePasse)
        {
            // The display name "FU <categorie> <id>" is the only link back to this application;
            // the lookups and the RalbenexUpdateJob constructor parse it by splitting on spaces.
            string nom = RalbenexUpdateJob.ConstruireDisplayName(categorie, id);

            // The job is created before any file is added, so an exception further down leaves a
            // job in the BITS queue with no file.
            BitsJob job = this.bitsManager.CreateJob(nom, JobType.Upload);

            // Gestion du proxy.
            RalbenexUpdateJob.ParametrerProxy(job);
            // Gestion authentification
            if (authentification)
            {
                // Server credentials are added only when both the user name and the password are
                // non-empty; otherwise the job goes out unauthenticated.
                RalbenexUpdateJob.ParametrerAuthentification(job, utilisateur, motDePasse);
            }

            // Unlike the download path, the given file name is used as is, with no URL decoding or
            // name check.
            job.AddFile(url, fichier);

            // Foreground priority is set on every job that this class creates.
            job.Priority = JobPriority.ForeGround;

            // A job created while its category is paused starts suspended, so it joins the other
            // paused jobs of that category instead of running.
            if (categoriesSuspension.Contains(categorie))
            {
                job.Suspend();
            }
            else
            {
                job.Resume();
            }
            // The start is logged once the job is queued, not when the transfer ends.
            Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, String.Format(Constantes.Messages.LogDebutEnvoiFichier, Path.GetFileName(fichier), url), LogType.Infos);
        }

        #endregion

        #region Download

        /// <summary>
        /// Each URL becomes one file in a single job, saved flat under "repertoire" with the
        /// decoded last segment as its name; two URLs with the same file name target the same local
        /// path.
        /// </summary>
        public RalbenexUpdateJob CreerDownload(Guid id, string categorie, string libelle, string repertoire, IEnumerable<string> urls, bool authentification, string utilisateur, string motDePasse)
        {
            string nom = RalbenexUpdateJob.ConstruireDisplayName(categorie, id);

            // One BITS job covers every URL, so all the files finish, fail or get cancelled
            // together.
            BitsJob job = this.bitsManager.CreateJob(nom, JobType.Download);
            job.Description = libelle;

            // Gestion du proxy.
            RalbenexUpdateJob.ParametrerProxy(job);
            // Gestion authentification
            if (authentification)
            {
                RalbenexUpdateJob.ParametrerAuthentification(job, utilisateur, motDePasse);
            }

            string fichierEncode;
            BitsFileInfo bfi;
            // décode le nom du ficher pour prendre en compte les caractères accentués
            foreach (string url in urls)
            {
                // The inner GetFileName takes the last URL segment, UrlDecode restores accented
                // characters, and the outer GetFileName drops any "/" or "\" that decoding brought
                // in. Example: ".../a%2F..%2Fb.txt" decodes to "a/../b.txt" and keeps only
                // "b.txt".
                fichierEncode = Path.GetFileName(HttpUtility.UrlDecode(Path.GetFileName(url)));
                // An empty name, "." or "..", would make Path.Combine resolve to the folder itself
                // or to its parent, so the whole job is rejected.
                if (string.IsNullOrEmpty(fichierEncode) || fichierEncode == "." || fichierEncode == "..")
                {
                    // The exception leaves the already created job in the queue along with any
                    // files added before it.
                    throw new ArgumentException(String.Format("Le nom de fichier de l'url '{0}' est incorrect.", url), "urls");
                }
                // on peut spécifier un chemin de destination différent de celui de la source
                bfi = new BitsFileInfo(url, Path.Combine(repertoire, fichierEncode));
                // Files are only added while the job is still suspended, which is the state of a
                // new BITS job.
                job.AddFile(bfi);
            }

            job.Priority = JobPriority.ForeGround;

            // Same pause rule as for uploads.
            if (categoriesSuspension.Contains(categorie))
            {
                job.Suspend();
            }
            else
            {
                job.Resume();
            }

            StringBuilder listeFichiers = new StringBuilder();
            // "urls" is enumerated a second time here, so a sequence that can only be read once
            // would log an empty list.
            foreach (string fichier in urls)
            {
                listeFichiers.AppendLine(fichier);
            }
            Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, String.Format(Constantes.Messages.LogDebutTelechargementFichiers, listeFichiers.ToString()), LogType.Infos);

            // The wrapper parses the display name that was built above.
            return new RalbenexUpdateJob(job);
        }

        #endregion

        /// <summary>
        /// Matches on the exact local path compared by ordinal string equality; null is returned
        /// when no "FU" job has that file.
        /// </summary>
        public RalbenexUpdateJob ChercherJobParFichier(string fichier)
        {
            foreach (BitsJob job in ChercherJobs())
            {
                try
                {
                    // Jobs of other applications are skipped before their files are read.
                    if (job.DisplayName.StartsWith("FU"))
                    {
                        foreach (BitsFile f in job.EnumFiles())
                        {
                            if (f.LocalName == fichier)
                            {
                                return new RalbenexUpdateJob(job);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any error while reading one job aborts the whole search and is wrapped
                    // together with the job name.
                    throw new Exception(String.Format("ChercherJobParFichier - l'analyse du job bits '{0}' a générée une erreur.", job.DisplayName), e);
                }
            }

            return null;
        }

        /// <summary>
        /// Matches only on the end of the name, so an id that is also the suffix of a longer id
        /// would match the wrong job.
        /// </summary>
        public RalbenexUpdateJob ChercherJobParId(string id)
        {
            foreach (BitsJob job in ChercherJobs())
            {
                // Legacy names "FU <guid>" also end with the id, so they are found too.
                if (job.DisplayName.StartsWith("FU") && job.DisplayName.EndsWith(id))
                {
                    return new RalbenexUpdateJob(job);
                }
            }

            return null;
        }

        public IEnumerable<RalbenexUpdateJob> ChercherJobsParCategorie(string categorie)
        {
            // Deferred: jobs are only enumerated once the caller iterates.
            foreach (BitsJob job in ChercherJobsFU(categorie))
            {
                yield return new RalbenexUpdateJob(job);
            }
        }

        public void SuspendreJobs(string categorie)
        {
            // The category is recorded before the loop, so jobs created during the loop are
            // suspended as well.
            categoriesSuspension.Add(categorie);

            foreach (BitsJob job in ChercherJobsFU(categorie))
            {
                job.Suspend();
            }
        }

        public void ReprendreJobs(string categorie)
        {
            // Removed first, for the same reason as in SuspendreJobs.
            categoriesSuspension.Remove(categorie);

            foreach (BitsJob job in ChercherJobsFU(categorie))
            {
                job.Resume();
            }
        }

        /// <summary>
        /// Gère les erreurs BITS ainsi que les fins de transferts. 
        /// Ces jobs n'ont alors plus à rester dans la file bits donc
        /// ils sont supprimés et envoie aussi le(s) evenement(s).
        /// </summary>
        public void GererJobsExistants()
        {
            // States are sorted into lists before any handling, so cancelling errored jobs does
            // not change the set being iterated.
            List<BitsJob> jobsTermine = new List<BitsJob>();
            List<BitsJob> jobsErreurDefinitive = new List<BitsJob>();
            List<BitsJob> jobsErreurPassagere = new List<BitsJob>();

            // Only the three states listed in the switch are handled; the others are left alone.
            foreach (BitsJob job in ChercherJobsFU())
            {
                switch (job.State)
                {
                    case JobState.Transferred:
                        jobsTermine.Add(job);
                        break;

                    case JobState.Error:
                        jobsErreurDefinitive.Add(job);
                        break;

                    case JobState.TransientError:
                        jobsErreurPassagere.Add(job);
                        break;
                }
            }

            // Order: completions, then transient errors, then definitive errors, which also cancel
            // their jobs. An event is raised even when a list is empty.
            GererJobsTermine(jobsTermine);
            GererJobsErreurPassagere(jobsErreurPassagere);
            GererJobsErreurDefinitive(jobsErreurDefinitive);
        }

        #region Gestion erreurs, succés

        private IEnumerable<BitsJob> ChercherJobs()
        {
            // The values are copied into a list so that callers can cancel or suspend jobs while
            // iterating.
            BitsJobs jobs = this.bitsManager.EnumJobs();
            return new List<BitsJob>(jobs.Values);
        }

        /// <summary>
        /// Recherche les jobs RalbenexUpdate.
        /// </summary>
        private IEnumerable<BitsJob> ChercherJobsFU()
        {
	         // Ordinal prefix test on "FU"; names are case sensitive here.
	         foreach (var job in ChercherJobs())
                if (job.DisplayName.StartsWith("FU"))
                        yield return job;
        } 
        
        /// <summary>
        /// Recherche les jobs de la categorie passée en parametre.
        /// </summary>
        private IEnumerable<BitsJob> ChercherJobsFU(string categorie)
        {
	         // Skips "FU" and the space after it; the category is then matched up to the next
	         // space, so "Deploiement" does not match "DeploiementX". Example: "FU Deploiement
	         // 1234" gives "Deploiement 1234".
	         foreach (var job in ChercherJobsFU())
             {
                // quand fu est à la fin du nom on garde pas le fu ni l'espace
                var nomSansPrefixeFU = job.DisplayName.Substring("FU".Length + 1);
                // The trailing space keeps a category from matching a longer one that starts the
                // same way.
                if (nomSansPrefixeFU.StartsWith(categorie + " "))
                {
                    yield return job;
                }
             }
        }

        /// <summary>
        /// Gère les erreurs définitives Bits.
        /// Le job est alors annulé de manière définitive et envoie
        /// un évenement si un job est en erreur.
        /// </summary>
        /// <param name="jobs">Représente les jobs terminés pour les gérer.</param>
        private void GererJobsErreurDefinitive(IEnumerable<BitsJob> jobs)
        {
            // The error details are read before Cancel, because a cancelled job no longer has
            // them.
            foreach (BitsJob job in jobs)
            {
                // This is logged as a warning, not as an error.
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, String.Format(Constantes.Messages.LogErreurBits, job.DisplayName, job.Error.ErrorCode, job.Error.Description, job.Error.ErrorContext, job.Error.ContextDescription), LogType.Avertissements);

                // On annule le job et on supprimer les fichiers temporaires.
                job.Cancel();

                // The job is cancelled, yet the same BitsJob objects are still wrapped when the
                // event is raised below.
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, String.Format(Constantes.Messages.LogAnnulationJob, job.DisplayName), LogType.Infos);
            }

            // Envoi un événement si des jobs sont en erreur.
            RaiseErreur(jobs);
        }

        /// <summary>
        /// Gère les erreurs passagères Bits.
        /// Un job en erreur passagère sera retenté un certain temps
        /// jusqu'à réussite ou erreur définitive.
        /// </summary>
        /// <param name="jobs">Représente les jobs terminés pour les gérer.</param>
        private void GererJobsErreurPassagere(IEnumerable<BitsJob> jobs)
        {
            // The job is left in the queue, because BITS retries it on its own.
            foreach (BitsJob job in jobs)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, String.Format(Constantes.Messages.LogErreurPassagereBits, job.DisplayName), LogType.Avertissements);
            }

            // Raised even for an empty list when called from GererJobsExistants.
            RaiseErreurTransient(jobs);
        }

        /// <summary>
        /// Gère les fins de transfert Bits.
        /// Le job est supprimé.
        /// </summary>
        /// <param name="jobs"></param>
        private void GererJobsTermine(IEnumerable<BitsJob> jobs)
        {
            // The job is not completed here; subscribers are expected to call Terminer to
            // acknowledge it.
            foreach (BitsJob job in jobs)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, String.Format(Constantes.Messages.LogFinJob, job.DisplayName), LogType.Infos);
            }

            RaiseTransfertTermine(jobs);
        }
        #endregion

        #region Gestion des événements Bits

        private void _bitsManager_OnJobTransferred(object sender, NotificationEventArgs e)
        {
            // Notifications arrive for every job the manager watches, so jobs of other
            // applications are ignored.
            if (!RalbenexUpdateJob.IsJobRalbenexUpdate(e.Job))
            {
                return;
            }
            // The same job can be reported both here and by a GererJobsExistants scan, so
            // subscribers may see it twice.
            GererJobsTermine(new BitsJob[] { e.Job });
        }

        private void _bitsManager_OnJobError(object sender, ErrorNotificationEventArgs e)
        {
            if (!RalbenexUpdateJob.IsJobRalbenexUpdate(e.Job))
            {
                return;
            }
            GererJobsErreurDefinitive(new BitsJob[] { e.Job });
        }

        /// <summary>
        /// The handler is not named like the others but is attached the same way in the
        /// constructor.
        /// </summary>
        void _bitsManager_OnJobModified(object sender, NotificationEventArgs e)
        {
            if (!RalbenexUpdateJob.IsJobRalbenexUpdate(e.Job))
            {
                return;
            }
            // Gestion des erreurs passagères
            if (e.Job.State == JobState.TransientError)
            {
                GererJobsErreurPassagere(new BitsJob[] { e.Job });
            }
        }

        #endregion

        #region Evénements personnalisés

        #region Erreur
        /// <summary>
        /// Evénements personnalisés pour erreur(s)
        /// d'un/des jobs Bits.
        /// </summary>
        public event Action<IEnumerable<RalbenexUpdateJob>> Erreur;

        /// <summary>
        /// Gère le déclenchement de l'événement pillé Erreur.
        /// </summary>
        /// <param name="jobs">Représente les jobs en erreur.</param>
        protected void RaiseErreur(IEnumerable<BitsJob> jobs)
        {
            // The list is only built when someone has subscribed.
            if (Erreur == null)
            {
                return;
            }
            var erreurs = new List<RalbenexUpdateJob>();
            foreach (BitsJob job in jobs)
            {
                // Each wrapper parses the display name, so a job whose name does not follow the
                // format throws and the event is not raised.
                erreurs.Add(new RalbenexUpdateJob(job));
            }
            Erreur(erreurs);
        }
        #endregion

        #region ErreurTransient
        /// <summary>
        /// Evénements personnalisés pour erreur(s)
        /// d'un/des jobs Bits.
        /// </summary>
        public event Action<IEnumerable<RalbenexUpdateJob>> ErreurTransient;

        /// <summary>
        /// Gère le déclenchement de l'événement pillé de Erreur.
        /// </summary>
        /// <param name="jobs">Représente les jobs en erreur.</param>
        protected void RaiseErreurTransient(IEnumerable<BitsJob> jobs)
        {
            if (ErreurTransient == null)
            {
                return;
            }
            // Same construction rule as RaiseErreur.
            var erreurs = new List<RalbenexUpdateJob>();
            foreach (BitsJob job in jobs)
            {
                erreurs.Add(new RalbenexUpdateJob(job));
            }
            ErreurTransient(erreurs);
        }
        #endregion

        #region Fin de transfert

        /// <summary>
        /// Evénements personnalisés pour fin de transfert d'un/des jobs.
        /// </summary>
        public event Action<IEnumerable<RalbenexUpdateJob>> TransfertTermine;

        /// <summary>
        /// Gère le déclenchement de l'événement pillé de fin.
        /// </summary>
        /// <param name="jobs">Représente les jobs en fin de trasfert.</param>
        protected void RaiseTransfertTermine(IEnumerable<BitsJob> jobs)
        {
            if (TransfertTermine == null)
            {
                return;
            }
            // Same construction rule as RaiseErreur.
            var termines = new List<RalbenexUpdateJob>();
            foreach (BitsJob job in jobs)
            {
                termines.Add(new RalbenexUpdateJob(job));
            }
            TransfertTermine(termines);
        }

        #endregion

        #endregion
    }
}

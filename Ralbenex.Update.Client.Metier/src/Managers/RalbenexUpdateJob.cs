using System;
using System.Management;
using System.Diagnostics.Contracts;
using System.Xml.Schema;
using Ralbenex.Update.Client.Metier.Helpers;
using SharpBits.Base;
using System.IO;

namespace Ralbenex.Update.Client.Metier.Managers
{
    /// <summary>
    /// Représente un transfert Bits au sein de l'application.
    /// Le nom de l'instance doit commencé par un préfixé.
    /// Le préfixé permet de reconnaître les instances de RalbenexUpdateJob des job Bits et donc
    /// d'implementer un système de proxy Bits dynamique et automatique.
    /// </summary>
    public class RalbenexUpdateJob
    {
        /// <summary>
        /// Représente le job Bits correspondant au job RalbenexUpdateJob
        /// </summary>
        private BitsJob job;

        /// <summary>
        /// Prépare l'instance du job bits.
        /// </summary>
        public RalbenexUpdateJob(BitsJob job)
        {
            // The job is kept as is; every property reads its live state from BITS.
            this.job = job;

            // Format du DisplayName est 'FU Catégorie IdFichier'

            // Gestion des anciens DisplayName
            string[] découpe = job.DisplayName.Split(' ');
            // Legacy names have two parts, "FU <guid>", and get the fixed category "Deploiement".
            if (découpe.Length == 2
                && découpe[0].Equals("FU")
                && ProcessHelper.GuidValide(découpe[1]))
            {
                // Ancien display Name : on le force à déploiement
                Categorie = "Deploiement";
                Id = découpe[1];
                return;
            }

            // Because of the split on spaces, a category that contains a space produces more than
            // three parts and throws here.
            if (découpe.Length != 3)
            {
                throw new Exception(String.Format(@"Le nom du Job Bits a un format incorrect : {0}", job.DisplayName));
            }
            Categorie = découpe[1];
            Id = découpe[2];
        }

        /// <summary>
        /// Représente l'id du transfert Bits,
        /// extrait du nom du job Bits.
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Représente la catégorie du transfert qui décrit
        /// <c>CategorieTelechargement</c> pour plusieur exgits.
        /// </summary>
        public string Categorie { get; private set; }

        /// <summary>
        /// Permet de récupérer la taille déjà transférée dans le job.
        /// </summary>
        /// <returns>La taille déjà transférée.</returns>
        public long TailleTransferee
        {
            get
            {
                // The cast keeps the value as is below long.MaxValue.
                return (long)job.Progress.BytesTransferred;
            }
        }

        /// <summary>
        /// Permet de savoir si le job est terminé.
        /// </summary>
        /// <returns>True si le job est terminé sinon false.</returns>
        public bool Termine
        {
            // fini et acquitté
            get
            {
                // Acknowledged means Terminer was called; Transferred alone still counts as not
                // finished.
                return job.State == JobState.Acknowledged;
            }
        }

        /// <summary>
        /// Suspended, Transferred and TransientError all count as active; a failure while reading
        /// the state returns false.
        /// </summary>
        public bool Actif
        {
            // n'est ni en erreur... ni acquitté... ni annulé
            get
            {
                try
                {
                    return job.State != JobState.Error && job.State != JobState.Acknowledged && job.State != JobState.Cancelled;
                }
                catch (NullReferenceException)
                {
                    return false;
                }
                
            }
        }
           

        /// <summary>
        /// Formate le message d'erreur.
        /// </summary>
        /// <returns>Le message d'erreur formaté sinon renvoie <c>-</c>.</returns>
        public string MessageErreur
        {
            get
            {
                try
                {
                    if (job.State == JobState.TransientError)
                    {
                        // A transient error has no Error object worth showing, so only the generic
                        // transient message is used.
                        return String.Format(Constantes.Messages.TéléchargementEnErreur, String.Format(Constantes.Messages.LogErreurPassagereBits, job.DisplayName));
                    }

                    return String.Format(Constantes.Messages.TéléchargementEnErreur, String.Format("{0} ({1}) - ", job.Error.ErrorCode, job.ErrorCount) + (job.Error.File != null ? job.Error.File.RemoteName + " - " : string.Empty) + job.Error.Description);
                }
                catch
                {
                    // Any failure while reading the error, for example when there is none, gives
                    // "-".
                    return String.Format(Constantes.Messages.TéléchargementEnErreur, "-");
                }
            }
        }

        /// <summary>
        /// Récupère le label indiquant la progression en cours.
        /// </summary>
        /// <returns>Le label d'avancement sinon null <c>null</c>.</returns>
        public string LibelleProgression
        {
            get
            {
                if (Actif)
                {
                    // Files are enumerated before reading Progress, whose figures are then shown.
                    job.EnumFiles();
                    return String.Format(Constantes.Messages.TelechargementEnCours,
                        job.Progress.FilesTransferred,
                        job.Progress.FilesTotal,
                        (job.Progress.BytesTotal > 0) ? Convert.ToInt32(job.Progress.BytesTransferred * 100 / job.Progress.BytesTotal) : 0);
                }

                try
                {
                    // Reading the state can fail on a released job; null is returned then, as for
                    // any other state.
                    if (job.State == JobState.Transferred || job.State == JobState.Acknowledged)
                    {
                        job.EnumFiles();
                        return String.Format(Constantes.Messages.TelechargementTermine,
                            job.Progress.FilesTransferred,
                            job.Progress.FilesTotal);
                    }
                }
                catch (NullReferenceException)
                {
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Principe : l'application informé qu'un job a été annulé, normalement par l'interface graphique. On le signifie au job bits
        /// et on nettoie les fichiers potentiellements téléchargés.
        /// </summary>
        public void Annuler()
        {
            // The files and the type are read before the cancel, as a cancelled job can no longer
            // be read; the cancel still comes before the folder is removed, so BITS stops writing
            // first.
            var files = job.EnumFiles();
            bool telechargement = job.JobType == JobType.Download;
            job.Cancel();
            if (telechargement && files.Count > 0)
            {
                // Only a download leaves files of its own: an upload's file is the user's, in the
                // send folder beside the other files to send, and is kept. The whole folder of the
                // first file is deleted, with all its content, including files that are not part
                // of this job.
                string repertoire = Path.GetDirectoryName(files[0].LocalName);
                if (!string.IsNullOrEmpty(repertoire) && Directory.Exists(repertoire))
                {
                    Directory.Delete(repertoire, true);
                }
            }
            // After this the wrapper must not be used again.
            job.Dispose();
        }

        public void Terminer()
        {
            // Completes the job, which makes the downloaded files available at their local names
            // and moves the job to Acknowledged.
            job.Complete();
        }

        /// <summary>
        /// Représente un format de DisplayName pour les jobs Bits.
        /// </summary>
        /// <param name="categorie">La catégorie du job.</param>
        /// <param name="id">L'id du job.</param>
        /// <returns>Le DisplayName du job.</returns>
        public static string ConstruireDisplayName(string categorie, Guid id)
        {
            // Example: "FU Deploiement 3f2504e0-4f89-11d3-9a0c-0305e82c3301"; a Guid contains no
            // spaces, so it stays a single part when the name is split.
            return String.Format(@"{0} {1} {2}", "FU", categorie, id);
        }

        #region Proxy

        public static void ParametrerProxy(BitsJob job)
        {
            // An empty proxy address forces a direct connection instead of falling back to the
            // system proxy.
            if (string.IsNullOrEmpty(Constantes.Configuration.ProxyAddress))
            {
                job.ProxySettings.ProxyUsage = ProxyUsage.NoProxy;
                // Update writes the settings to the job; the property assignments alone do not.
                job.ProxySettings.Update();
                return;
            }

            job.ProxySettings.ProxyUsage = ProxyUsage.Override;
            job.ProxySettings.ProxyList = Constantes.Configuration.ProxyAddress;
            job.ProxySettings.Update();

            // Proxy credentials use Basic and are added only when a login is set; the password may
            // be empty.
            if (!string.IsNullOrEmpty(Constantes.Configuration.ProxyLogin))
            {
                var credentials = new BitsCredentials();
                credentials.AuthenticationScheme = AuthenticationScheme.Basic;
                credentials.AuthenticationTarget = AuthenticationTarget.Proxy;

                credentials.UserName = Constantes.Configuration.ProxyLogin;
                credentials.Password = Constantes.Configuration.ProxyPwd;

                job.AddCredentials(credentials);
            }
        }

        public static void ParametrerAuthentification(BitsJob job, string nomUtilisateur, string motDePasse)
        {
            // Both values must be present, otherwise nothing is added and no error is raised.
            if (!String.IsNullOrEmpty(nomUtilisateur) && !String.IsNullOrEmpty(motDePasse))
            {
                var credentials = new BitsCredentials();

                credentials.UserName = nomUtilisateur;
                credentials.Password = motDePasse;
                credentials.AuthenticationTarget = AuthenticationTarget.Server;
                credentials.AuthenticationScheme = AuthenticationScheme.Basic;

                job.AddCredentials(credentials);
            }
        }

        #endregion

        /// <summary>
        /// Case-sensitive prefix test, the same one used by the lookups.
        /// </summary>
        public static bool IsJobRalbenexUpdate(BitsJob job)
        {
            return job.DisplayName.StartsWith("FU");
        }
    }
}

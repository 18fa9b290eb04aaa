/*
 * Synchronises file uploads with the deployment service. Each file in the send folder is reported
 * with its size and transferred bytes, and the server's reply decides whether an upload job is
 * created, cancelled or completed. When an "Envoi" transfer finishes, the whole cycle runs again
 * so the server sees the new state. Unlike deployment processing, any per-file failure is wrapped
 * and rethrown, which ends the current run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ralbenex.Update.Client.Metier.Helpers;
using Ralbenex.Update.Client.Metier.DeploiementService;

namespace Ralbenex.Update.Client.Metier.Managers
{
    public class EnvoiManager
    {
        public EnvoiManager(DeploiementService.DeploiementService service, RalbenexUpdateBitsManager bitsManager)
        {
            this.Service = service;
            this.BitsManager = bitsManager;

            bitsManager.TransfertTermine += new Action<IEnumerable<RalbenexUpdateJob>>(bitsManager_TransfertTermine);
        }

        protected DeploiementService.DeploiementService Service { get; private set; }
        protected RalbenexUpdateBitsManager BitsManager { get; private set; }

        /// <summary>
        /// Nothing is sent when the send folder is missing or empty, so the service is only called
        /// with at least one entry.
        /// </summary>
        public void Executer()
        {
            string dossierEnvoi = DesktopHelper.DossierEnvoi;

            if (!Directory.Exists(dossierEnvoi))
            {
                return;
            }

            ProgressionEnvoi[] progressionEnvois = GetProgressionEnvois();

            if (progressionEnvois.Length == 0)
            {
                return;
            }

            EnvoiInfo[] envoisInfos = Service.MettreAJourProgressionEnvoi(progressionEnvois);

            TraiterEnvoiInfos(envoisInfos);
        }

        /// <summary>
        /// Every file in the send folder yields one entry. A file without a matching job is
        /// reported with a null IdEnvoi and the transferred size marked as unspecified.
        /// </summary>
        private ProgressionEnvoi[] GetProgressionEnvois()
        {
            List<ProgressionEnvoi> progressionEnvois = new List<ProgressionEnvoi>();


            foreach (FileInfo file in DesktopHelper.GetFichiersEnvoi())
            {
                try
                {
                    string fichier = Path.Combine(DesktopHelper.DossierEnvoi, file.Name);

                    RalbenexUpdateJob job = BitsManager.ChercherJobParFichier(fichier);

                    if (job != null)
                    {
                        ProgressionEnvoi progressionEnvoi = new ProgressionEnvoi();

                        progressionEnvoi.IdEnvoi = job.Id;
                        progressionEnvoi.IdServeur = Constantes.Configuration.IdServeur.ToString();
                        progressionEnvoi.NomFichier = file.Name;
                        progressionEnvoi.TailleTotale = file.Length;
                        progressionEnvoi.TailleTotaleSpecified = true;
                        progressionEnvoi.TailleTransferee = job.TailleTransferee;
                        progressionEnvoi.TailleTransfereeSpecified = true;

                        progressionEnvois.Add(progressionEnvoi);
                    }
                    else
                    {
                        ProgressionEnvoi progressionEnvoi = new ProgressionEnvoi();

                        progressionEnvoi.IdEnvoi = null;
                        progressionEnvoi.IdServeur = Constantes.Configuration.IdServeur.ToString();
                        progressionEnvoi.NomFichier = file.Name;
                        progressionEnvoi.TailleTotale = file.Length;
                        progressionEnvoi.TailleTotaleSpecified = true;
                        progressionEnvoi.TailleTransferee = 0;
                        progressionEnvoi.TailleTransfereeSpecified = false;

                        progressionEnvois.Add(progressionEnvoi);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is wrapped with the file name and rethrown, so the files after
                    // the failing one are not reported in this run.
                    throw new Exception(string.Format("La remontée de la progression de l'envoi du fichier '{0}' a échoué.", file), ex);
                }
            }

            return progressionEnvois.ToArray();
        }



        /// <summary>
        /// Server entries whose name resolves outside the send folder are skipped.
        /// </summary>
        private void TraiterEnvoiInfos(EnvoiInfo[] envois)
        {
            foreach (EnvoiInfo envoi in envois)
            {
                try
                {
                    string fichier = Path.Combine(DesktopHelper.DossierEnvoi, envoi.NomFichier);

                    if (!EstDansDossierEnvoi(fichier))
                    {
                        continue;
                    }

                    RalbenexUpdateJob job = BitsManager.ChercherJobParFichier(fichier);

                    // Without a job, an upload is created only for the Nouveau and EnCours states.
                    // With an active job, Supprime cancels it and Termine completes it. An
                    // inactive job is left as is.
                    if (job == null)
                    {
                        if (envoi.Etat == EtatEnvoi.Nouveau || envoi.Etat == EtatEnvoi.EnCours)
                        {
                            CreerTravailEnvoi(envoi);
                        }
                    }
                    else if (job.Actif)
                    {
                        if (envoi.Etat == EtatEnvoi.Supprime)
                        {
                            job.Annuler();
                        }
                        else if (envoi.Etat == EtatEnvoi.Termine)
                        {
                            job.Terminer();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("Le traitement de l'envoi '{0}' a échoué.", envoi.NomFichier), ex);
                }
            }
        }



        /// <summary>
        /// Credentials are decrypted only when the entry requires authentication; otherwise empty
        /// strings are passed. IdEnvoi must be in Guid format.
        /// </summary>
        private bool CreerTravailEnvoi(EnvoiInfo envoi)
        {
            string nomUtilisateur = string.Empty;
            string motDePasse = string.Empty;

            if (envoi.Authentification)
            {
                nomUtilisateur = CryptoHelper.DecrypterMessageServeur(envoi.NomUtilisateur);
                motDePasse = CryptoHelper.DecrypterMessageServeur(envoi.MotDePasse);
            }

            Guid id = new Guid(envoi.IdEnvoi);
            string fichier = Path.Combine(DesktopHelper.DossierEnvoi, envoi.NomFichier);

            if (!EstDansDossierEnvoi(fichier))
            {
                return false;
            }

            string url = envoi.Url;

            BitsManager.CreerUpload(id, "Envoi", fichier, url, envoi.Authentification, nomUtilisateur, motDePasse);

            return true;
        }

        /// <summary>
        /// Both paths are fully resolved, and the folder gets exactly one trailing separator before
        /// the case-insensitive prefix test. With C:\Envoi as the send folder, the name "..\x.txt"
        /// resolves to C:\x.txt and fails. A sibling folder such as C:\EnvoiB also fails, because
        /// the prefix is "C:\Envoi\".
        /// </summary>
        private static bool EstDansDossierEnvoi(string fichier)
        {
            string dossier = Path.GetFullPath(DesktopHelper.DossierEnvoi).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(fichier).StartsWith(dossier, StringComparison.OrdinalIgnoreCase);
        }






        /// <summary>
        /// One finished "Envoi" job in the batch is enough to rerun Executer once. Jobs of other
        /// categories are ignored.
        /// </summary>
        void bitsManager_TransfertTermine(IEnumerable<RalbenexUpdateJob> jobs)
        {
            bool termine = false;

            foreach (RalbenexUpdateJob job in jobs)
            {
                if (job.Categorie != "Envoi")
                {
                    continue;
                }

                termine = true;
                break;
            }

            if (termine)
            {
                Executer();
            }
        }
    }
}

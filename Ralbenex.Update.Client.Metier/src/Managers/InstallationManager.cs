/*
 * Drives the installation side of a deployment once its files are downloaded. Installer first
 * checks whether the element is already installed. If not, it either runs the element in the
 * background or schedules it for later when the element is automatic, or leaves desktop shortcuts
 * for the user when it is manual. Automatic runs go through LancerInstallationAuto, which counts
 * attempts per deployment id in a dictionary owned by this instance and reports the start through
 * NotificationManager. It then hands ExecuterInstallationBloquante to a BackgroundWorker whose
 * completion handler verifies and reports the result. Zip archives are extracted into a folder
 * named after the archive inside the step's download folder, both for running and for shortcut
 * targets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ralbenex.Common;
using Ralbenex.Common.FileHandling;
using Ralbenex.Update.Client.Metier.DeploiementService;
using Ralbenex.Update.Client.Metier.Helpers;

namespace Ralbenex.Update.Client.Metier.Managers
{
    public class InstallationManager
    {
        protected NotificationManager NotificationManager { get; private set; }

        protected IPlanificationManager PlanificationManager { get; private set; }

        protected SoftwareHelper SoftwareHelper { get; private set; }

        /// <summary>
        /// Number of background runs allowed per deployment id before LancerInstallationAuto
        /// reports a definitive failure instead of starting another run.
        /// </summary>
        private const int NbreMaxTentativesInstallation = 5;

        /// <summary>
        /// Keyed by IdDeploiement, valued by the number of runs already started. It lives only in
        /// memory, so a new instance or process starts every count again from zero.
        /// </summary>
        private Dictionary<string, int> compteurTentativesInstallation = new Dictionary<string, int>();

        public InstallationManager(NotificationManager notificationManager, IPlanificationManager planificationManager, SoftwareHelper softwareHelper)
        {
            this.NotificationManager = notificationManager;
            this.PlanificationManager = planificationManager;
            this.SoftwareHelper = softwareHelper;
        }

        /// <summary>
        /// Deletes every installation shortcut whose target path begins with this element's
        /// download folder. The prefix test is case-sensitive, so a target spelled with different
        /// letter case is kept.
        /// </summary>
        public void SupprimerRaccourci(ElementDeploiement element)
        {
            string dossierTelecharement = FUTempHelper.GetDossierTelechargement(element.IdEtapeDeploiement);
            string[] shortcutList = DesktopHelper.GetLiensInstallation();

            foreach (string shortcut in shortcutList)
            {
                string target = DesktopHelper.GetCibleLien(shortcut);
                if (target.StartsWith(dossierTelecharement))
                {
                    File.Delete(shortcut);
                }
            }
        }

        /// <summary>
        /// Walks all installation shortcuts. Links whose target no longer exists as a file are
        /// deleted. Links pointing into the download folder of any listed deployment are left
        /// untouched. Every other link is handed to DesktopHelper.HistoriserLienInstallation. With
        /// a null list, no link counts as belonging to a deployment.
        /// </summary>
        public void SupprimerRaccourcisNonValides(IEnumerable<ElementDeploiement> deploiements)
        {
            string[] shortcutList = DesktopHelper.GetLiensInstallation();
            foreach (string shortcut in shortcutList)
            {
                string target = DesktopHelper.GetCibleLien(shortcut);
                // File.Exists is false for a missing path and also for a directory, so a link
                // whose target is a folder is deleted here too.
                if (!File.Exists(target))
                {
                    File.Delete(shortcut);
                }
                else
                {
                    string cible = DesktopHelper.GetCibleLien(shortcut);
                    bool estValide = true;
                    if (deploiements != null)
                    {
                        foreach (ElementDeploiement dep in deploiements)
                        {
                            string dossierTelecharement = FUTempHelper.GetDossierTelechargement(dep.IdEtapeDeploiement);
                            if (cible.StartsWith(dossierTelecharement))
                            {
                                estValide = false;
                                break;
                            }
                        }
                    }
                    if (estValide)
                    {
                        DesktopHelper.HistoriserLienInstallation(shortcut);
                    }
                }
            }
        }

        /// <summary>
        /// Entry point after a download. Elements not flagged for installation are ignored. Already
        /// verified elements are only reported as installed. The rest go to either the automatic
        /// path or the manual path.
        /// </summary>
        public void Installer(ElementDeploiement element)
        {
            // Both the Specified flag and the value must be true; an unset flag means no
            // installation at all.
            if (!element.AInstallerApresTelechargementSpecified || !element.AInstallerApresTelechargement)
                return;
            // Reporting success here without running anything avoids reinstalling an element the
            // server sends again after it was installed.
            if (VerifierInstallation(element))
            {
                NotificationManager.AvertirServeurInstallationOK(element);
                return;
            }

            string dossierTelechargement = FUTempHelper.GetDossierTelechargement(element.IdEtapeDeploiement);
            if (EstDeploiementInstallationAutomatique(element))
            {
                LancerInstallationPlanifiee(element, dossierTelechargement);
            }
            else
            {
                LancerInstallationManuelle(element, dossierTelechargement);
            }
        }

        /// <summary>
        /// Keeps only the elements that Installer would send down the automatic path, then lets the
        /// planning manager reschedule them. No installation check is made, and the list handed
        /// over may be empty.
        /// </summary>
        public void ReplanifierInstallations(IEnumerable<ElementDeploiement> elements)
        {
            List<ElementDeploiement> deploiements = new List<ElementDeploiement>();
            // filtre déploiement automatique
            foreach (ElementDeploiement element in elements)
            {
                if (element.AInstallerApresTelechargementSpecified && element.AInstallerApresTelechargement && EstDeploiementInstallationAutomatique(element))
                {
                    deploiements.Add(element);
                }
            }
            // Planifie la prochaine installation
            PlanificationManager.ReplanifierInstallations(deploiements);
        }

        /// <summary>
        /// Precedence is forced automatic first, then forced manual, then the global
        /// InstallationAuto setting. For example, both force flags true gives automatic, and
        /// neither flag with InstallationAuto false gives manual.
        /// </summary>
        private bool EstDeploiementInstallationAutomatique(ElementDeploiement element)
        {
            if (element.ForcerInstallationAutoSpecified && element.ForcerInstallationAuto)
                return true;
            if (element.ForcerInstallationManuelleSpecified && element.ForcerInstallationManuelle)
                return false;
            if (Constantes.Configuration.InstallationAuto)
                return true;
            return false;
        }

        /// <summary>
        /// A manual installation never runs anything itself; it only creates desktop shortcuts, and
        /// it does nothing when the element carries no files.
        /// </summary>
        private void LancerInstallationManuelle(ElementDeploiement element, string dossierTelechargement)
        {
            if (element.FichiersInstallation == null || element.FichiersInstallation.Length == 0)
                return;
            CreerRaccourciInstallation(element);
        }

        /// <summary>
        /// An unset DateInstallation (MinValue) becomes MaxValue, which DateTime.Now never reaches,
        /// so such an element runs now only when AInstallerAsap is set and is otherwise scheduled.
        /// A DateInstallation already in the past runs now.
        /// </summary>
        private void LancerInstallationPlanifiee(ElementDeploiement element, string dossier)
        {
            DateTime dateInstallation = DateTime.MinValue;
            if (element.DateInstallation > DateTime.MinValue)
            {
                dateInstallation = element.DateInstallation;
            }
            else
            {
                dateInstallation = DateTime.MaxValue;
            }
            // The && binds tighter than ||, so the test reads (Asap specified and true) or (due
            // time reached).
            if (element.AInstallerAsapSpecified && element.AInstallerAsap || DateTime.Now >= dateInstallation)
            {
                LancerInstallationAuto(element, dossier);
            }
            else
            {
                PlanificationManager.PlanifierInstallation(element);
            }
        }

        /// <summary>
        /// Attempt trace: calls one to five find counts 0 to 4, start a run and raise the count to
        /// 1 to 5. The sixth call sees 5 &gt;= 5, logs when verbose logging is on, reports failure
        /// and returns without running.
        /// </summary>
        private void LancerInstallationAuto(ElementDeploiement element, string dossier)
        {
            if (compteurTentativesInstallation.ContainsKey(element.IdDeploiement) && compteurTentativesInstallation[element.IdDeploiement] >= NbreMaxTentativesInstallation)
            {
                if (Constantes.Configuration.LogVerboseLevel > 0)
                    Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, "Passage du déploiement '" + element.LibelleDeploiement + "' en statut Echec d'installation.", LogType.Information);
                NotificationManager.AvertirServeurEchecInstallation(element);
                return;
            }
            NotificationManager.AvertirServeurDebutInstallation(element);
            // The count is raised before the run starts, so runs that throw or fail verification
            // still use up an attempt.
            if (compteurTentativesInstallation.ContainsKey(element.IdDeploiement))
                compteurTentativesInstallation[element.IdDeploiement] = compteurTentativesInstallation[element.IdDeploiement] + 1;
            else
                compteurTentativesInstallation[element.IdDeploiement] = 1;

            // DoWork runs on a thread-pool thread. An exception thrown by
            // ExecuterInstallationBloquante does not escape; BackgroundWorker delivers it as
            // e.Error in RunWorkerCompleted.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (object sender, DoWorkEventArgs e) =>
            {
                ExecuterInstallationBloquante(element, dossier);
            };
            worker.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs e) =>
            {
                if (e.Error != null) // Handle an error condition, notably by sending a status change to the server
                {
                    // The string returned by Log.Write is passed on as the error text the server
                    // receives.
                    string logError = Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, e.Error, LogType.Error);
                    NotificationManager.AvertirServeurInstallationErreur(element, logError);
                }
                else
                {
                    // Success is reported only when the configured check passes. A run that ends
                    // without an exception but fails the check is only logged, and the server gets
                    // no message from this handler.
                    if (VerifierInstallation(element))
                    {
                        NotificationManager.AvertirServeurInstallationOK(element);
                    }
                    else
                    {
                        Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, "Installation non validée", LogType.Error);
                    }
                }
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Check type 1 asks SoftwareHelper to look in the registry and type 2 asks it to look for
        /// a file, both at CheminVerifInstallation. An empty path or any other type gives false, so
        /// such an element is never skipped by Installer and never reported OK after a run.
        /// </summary>
        private bool VerifierInstallation(ElementDeploiement element)
        {
            if (string.IsNullOrEmpty(element.CheminVerifInstallation))
                return false;

            switch (element.IdTypeVerifInstallation)
            {
                case 1:
                    return SoftwareHelper.VerifierInstallationRegistre(element.CheminVerifInstallation);
                case 2:
                    return SoftwareHelper.VerifierInstallationFichier(element.CheminVerifInstallation);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Creates one desktop link per launchable file. Zip entries without an executable name are
        /// skipped. The link name comes from LibelleDeploiement, and a free name is found by
        /// incrementing. The link is not created if an existing installation link already targets
        /// the same executable. A zip is extracted here, at link time, so extraction errors
        /// propagate out of Installer.
        /// </summary>
        private void CreerRaccourciInstallation(ElementDeploiement element)
        {
            foreach (FichierInstallation fichier in element.FichiersInstallation)
            {
                if (fichier.ExeALancerSpecified && fichier.ExeALancer)
                {
                    bool isZip = false;
                    // The extension is read from the last segment of the Url, compared in lower
                    // case.
                    isZip = Path.GetExtension(Path.GetFileName(fichier.Url)).ToLower() == ".zip";
                    if (isZip && string.IsNullOrEmpty(fichier.NomExeALancer))
                        continue;

                    string fileNameLink = element.LibelleDeploiement;
                    foreach (char item in Path.GetInvalidFileNameChars())
                    {
                        // Each character invalid in a file name becomes a space, e.g. "Outil: v2"
                        // becomes "Outil  v2".
                        fileNameLink = fileNameLink.Replace(item, ' ');
                    }
                    FichierInstallation[] fichiersInstallationEXE = Array.FindAll(element.FichiersInstallation, e => e.ExeALancerSpecified && e.ExeALancer);
                    // With several launchable files the name also carries order and file name. For
                    // example, Ordre 3 and Url ending in setup.exe give "3 - Outil  v2 - setup". A
                    // missing Ordre gives "0 - ...".
                    if (fichiersInstallationEXE != null && fichiersInstallationEXE.Length > 1)
                    {
                        fileNameLink = (fichier.Ordre.HasValue ? fichier.Ordre.Value.ToString() : "0") + " - " + fileNameLink + " - " + Path.GetFileNameWithoutExtension(fichier.Url);
                    }
                    fileNameLink = fileNameLink + ".lnk";

                    string sourcePath = FUTempHelper.GetDossierTelechargement(element.IdEtapeDeploiement);
                    string pathToLink = Path.Combine(DesktopHelper.DossierBureauFU, fileNameLink);
                    if (isZip)
                        sourcePath = Path.Combine(sourcePath, Path.GetFileNameWithoutExtension(fichier.Url));
                    // Stops on the first existing link whose target equals sourcePath, ignoring
                    // case and trailing backslashes; otherwise FileUtil.IncrementFileName gives
                    // the next candidate name. Stopping on an existing link means nothing is
                    // created below.
                    while (File.Exists(pathToLink))
                    {
                        string target = DesktopHelper.GetCibleLien(pathToLink).TrimEnd('\\');
                        if (string.Compare(target, sourcePath.TrimEnd('\\'), true) == 0)
                        {
                            break;
                        }
                        pathToLink = FileUtil.IncrementFileName(pathToLink);
                    }
                    if (!File.Exists(pathToLink))
                    {
                        bool bRaccourcioToCreate = true;
                        string dossier = FUTempHelper.GetDossierTelechargement(element.IdEtapeDeploiement);
                        string pathTargetLink = CombinerDansDossier(dossier, Path.GetFileName(fichier.Url));

                        if (isZip)
                        {
                            pathTargetLink = TraiterArchivesADecompresser(fichier, dossier);
                        }

                        // Compares lower-cased paths by substring, using both the long form and
                        // the short form from ObtenirCheminCourt, so a link to the same executable
                        // in either spelling prevents a duplicate.
                        foreach (string shortcut in DesktopHelper.GetLiensInstallation())
                        {
                            string target = DesktopHelper.GetCibleLien(shortcut);
                            if (!string.IsNullOrEmpty(target))
                            {
                                if (target.ToLower().Contains(pathTargetLink.ToLower()) || target.ToLower().Contains(DesktopHelper.ObtenirCheminCourt(pathTargetLink).ToLower()))
                                {
                                    bRaccourcioToCreate = false;
                                    break;
                                }
                            }
                        }
                        if (bRaccourcioToCreate)
                        {
                            // The working directory is the executable's own folder. The short-name
                            // flag is passed only when RaccourciAvecNomCourt is both specified and
                            // true.
                            DesktopHelper.CreerLien(pathToLink, pathTargetLink, fichier.ChaineParametresExe, element.LibelleDeploiement, Path.GetFullPath(Path.GetDirectoryName(pathTargetLink)), element.RaccourciAvecNomCourtSpecified && element.RaccourciAvecNomCourt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the path of the file to launch. For a zip with NomExeALancer, the archive is
        /// extracted once into a folder named after it and the result is that folder plus
        /// NomExeALancer. Otherwise the result is the downloaded file itself in dossierBase.
        /// </summary>
        private string TraiterArchivesADecompresser(FichierInstallation fichier, string dossierBase)
        {
            // The file name is URL-decoded first, e.g. "Mon%20Outil.zip" becomes "Mon Outil.zip",
            // and the extraction folder becomes "<dossierBase>\Mon Outil".
            string fileName = System.Web.HttpUtility.UrlDecode(Path.GetFileName(fichier.Url));
            string pathTargetLink = string.Empty;

            string destDir = CombinerDansDossier(dossierBase, Path.GetFileNameWithoutExtension(fileName));
            if (Path.GetExtension(fileName).ToLower() == ".zip" && !string.IsNullOrEmpty(fichier.NomExeALancer))
            {
                // An existing folder is treated as already extracted; a failed extraction removes
                // its folder so that a later run extracts again.
                if (!Directory.Exists(destDir))
                {
                    string zipFilePath = CombinerDansDossier(dossierBase, fileName);
                    Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, "Décompression du fichier " + zipFilePath + "'", LogType.Information);
                    Directory.CreateDirectory(destDir);
                    try
                    {
                        Ralbenex.Update.Common.FileHandling.Zip.ZipHelper.Unzip(zipFilePath, destDir);
                    }
                    catch
                    {
                        if (Directory.Exists(destDir))
                            Directory.Delete(destDir, true);
                        // The original exception is rethrown unchanged after cleanup, so callers
                        // see the unzip error itself.
                        throw;
                    }
                    // After a successful extraction, several full garbage collections run and
                    // pending finalizers are waited for before the path is built.
                    Ralbenex.Common.DotNetFramework.DoGarbageCollectionNow();
                    GC.Collect();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                // The executable name is resolved inside the extraction folder;
                // CombinerDansDossier throws if it would leave that folder.
                pathTargetLink = CombinerDansDossier(destDir, fichier.NomExeALancer);
            }
            else
            {
                pathTargetLink = CombinerDansDossier(dossierBase, fileName);
            }
            return pathTargetLink;
        }

        /// <summary>
        /// Joins a relative path to a folder and throws InvalidOperationException when the
        /// resulting full path lies outside that folder. For example, base C:\dl\12 with "..\x.exe"
        /// resolves to C:\dl\x.exe, which does not start with "C:\dl\12\", so it throws. A rooted
        /// relative path replaces the base in Path.Combine and is rejected the same way.
        /// </summary>
        private static string CombinerDansDossier(string dossierBase, string cheminRelatif)
        {
            string chemin = Path.Combine(dossierBase, cheminRelatif);
            // The separator is appended so that a sibling such as C:\dl\123\a does not pass as
            // being inside C:\dl\12.
            string baseComplete = Path.GetFullPath(dossierBase).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(chemin).StartsWith(baseComplete, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException(string.Format("Le chemin '{0}' sort du dossier '{1}'.", cheminRelatif, dossierBase));
            return chemin;
        }

        /// <summary>
        /// Runs on the worker thread. It sorts the files by Ordre, then for each launchable file or
        /// named zip it extracts if needed and starts the executable through ProcessHelper with a
        /// long timeout. A missing executable, or one for which ProcessHelper.VerifierProcessus
        /// returns true, is skipped silently.
        /// </summary>
        private void ExecuterInstallationBloquante(ElementDeploiement element, string dossier)
        {
            Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, "Installation du déploiement '" + element.LibelleDeploiement + "'", LogType.Information);

            if (element != null)
            {
                FichierInstallation[] fichiers = element.FichiersInstallation;
                if (fichiers != null && fichiers.Length > 0)
                {
                    // Sorts the element's own array in place, with a null Ordre counted as 0.
                    // Array.Sort is not stable, so files with equal Ordre have no guaranteed
                    // relative order.
                    Array.Sort(fichiers, (fic1, fic2) => Comparer<int>.Default.Compare(fic1.Ordre ?? 0, fic2.Ordre ?? 0));

                    // Installation
                    try
                    {
                        foreach (FichierInstallation fichier in fichiers)
                        {
                            // A file qualifies when it is flagged ExeALancer, or when it is a zip
                            // with NomExeALancer even without that flag.
                            if (fichier.ExeALancerSpecified && fichier.ExeALancer ||
                                !string.IsNullOrEmpty(fichier.NomExeALancer) && string.Compare(Path.GetExtension(Path.GetFileName(fichier.Url)), ".zip", true) == 0)
                            {
                                string fichierAInstaller = string.Empty;
                                try
                                {
                                    fichierAInstaller = TraiterArchivesADecompresser(fichier, dossier);
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception(string.Format(Constantes.Messages.InstallationDecompressionDeploiementErreur, element.LibelleDeploiement), ex);
                                }
                                if (File.Exists(fichierAInstaller) && !ProcessHelper.VerifierProcessus(fichierAInstaller))
                                {
                                    Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, "Exécution de '" + fichierAInstaller + "'", LogType.Information);
                                    try
                                    {
                                        // 30 * 1000 * 60 * 24 evaluates to 43,200,000, passed
                                        // unchanged to ProcessHelper.CreerProcessus.
                                        int timeout = 30 * 1000 * 60 * 24;
                                        ProcessHelper.CreerProcessus(fichierAInstaller, fichier.ChaineParametresExe, timeout);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Exception(string.Format(Constantes.Messages.InstallationExecutionDeploiementErreur, Path.GetFileName(fichierAInstaller), element.LibelleDeploiement), ex);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every failure, including the already wrapped extraction and execution
                        // errors, is wrapped once more with InstallationDeploiementErreur. The
                        // specific message stays available as the inner exception in
                        // RunWorkerCompleted.
                        throw new Exception(string.Format(Constantes.Messages.InstallationDeploiementErreur, element.LibelleDeploiement), ex);
                    }
                }
            }
        }
    }
}

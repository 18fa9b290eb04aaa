/*
 * Downloads a deployment element's installation files in the background, then hands the element to
 * installation. LancerTelechargementAsync records the step id in a shared list, queues a
 * thread-pool worker, and returns without waiting. The worker reports the start to the server,
 * fetches each file in turn through TelechargerFichier, removes the id, reports the end, and calls
 * InstallationManager.Installer. The two TelechargementEnCours overloads read the same list under
 * the same lock.
 */
namespace Ralbenex.Update.Client.Metier.Managers
{
    using Ralbenex.Common;
    using Ralbenex.Common.Web;
    using Ralbenex.Update.Client.Metier.DeploiementService;
    using Ralbenex.Update.Client.Metier.Helpers;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Threading;

    public class TelechargementDirectManager
    {
        protected NotificationManager NotificationManager { get; private set; }
        protected InstallationManager InstallationManager { get; private set; }
        /// <summary>
        /// Holds the ids of deployment steps whose download is queued or running. It is also the
        /// lock object for every reader and writer, including the worker threads.
        /// </summary>
        private List<string> telechargementsEnCours = new List<string>();

        public TelechargementDirectManager(NotificationManager notificationManager, InstallationManager installationManager)
        {
            this.NotificationManager = notificationManager;
            this.InstallationManager = installationManager;
        }

        /// <summary>
        /// Lance un telechargement direct
        /// </summary>
        public bool LancerTelechargementAsync(ElementDeploiement element, string dossier)
        {
            try
            {
                // The lock covers both the duplicate check and the Add. Without it, two concurrent
                // calls for the same step could both pass the check and download twice.
                lock (telechargementsEnCours)
                if (element != null && element.FichiersInstallation != null && element.FichiersInstallation.Length > 0 && !telechargementsEnCours.Contains(element.IdEtapeDeploiement))
                {
                    telechargementsEnCours.Add(element.IdEtapeDeploiement);

                    // Queuing returns at once. Every exception inside the worker is caught there,
                    // so failures reach the server as notifications and never reach the caller.
                    ThreadPool.QueueUserWorkItem((param) =>
                       {
                           try
                           {
                               this.NotificationManager.AvertirServeurDebutTelechargement(element, "Téléchargement direct");
                               // Files are fetched one after another. The first failure skips the
                               // remaining files, the end notification and the installation, and
                               // jumps to the catch.
                               foreach (var fichier in element.FichiersInstallation)
                               {
                                   this.TelechargerFichier(fichier, element, dossier);
                               }

                               // The id is removed before the end notification and before
                               // installation, so TelechargementEnCours already reports false
                               // while Installer runs.
                               lock (telechargementsEnCours) telechargementsEnCours.Remove(element.IdEtapeDeploiement);

                               // The first format argument is always 0 and the second is the file
                               // count. For example, three files pass 0 and 3.
                               var messageServeur = string.Format(Constantes.Messages.TelechargementTermine, 0, element.FichiersInstallation != null ? element.FichiersInstallation.Length : 0);
                               this.NotificationManager.AvertirServeurFinTelechargement(element, messageServeur);

                               this.InstallationManager.Installer(element);
                           }
                           catch (Exception ex)
                           {
                               // Removing the id on failure lets a later call queue this step
                               // again.
                               lock (telechargementsEnCours) telechargementsEnCours.Remove(element.IdEtapeDeploiement);

                               Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex);
                               this.NotificationManager.AvertirServeurTelechargementErreur(element, ex.Message, false);
                           }
                       }
                    );
                } 

                // Also returns true when nothing was queued, such as for a null element, no files,
                // or a step already in progress.
                return true;
            }
            catch (Exception ex)
            {
                // Reached only if the checks or the queueing itself throw. Errors inside the
                // worker are handled by its own catch.
                this.NotificationManager.AvertirServeurTelechargementErreur(element, ex.Message, false);

                return false;
            }
        }

        /// <summary>
        /// Retourne si on a déjà un telechargement en cours
        /// </summary>
        public bool TelechargementEnCours(ElementDeploiement elementDeploiement)
        {
            // elementDeploiement must not be null, since its id is read directly.
            lock (telechargementsEnCours) return telechargementsEnCours.Contains(elementDeploiement.IdEtapeDeploiement);
        }

        /// <summary>
        /// Retourne si au moins un telechargement est en cours
        /// </summary>
        public bool TelechargementEnCours()
        {
            lock (telechargementsEnCours) return telechargementsEnCours.Count > 0;
        }

        /// <summary>
        /// Lance le téléchargement d'un fichier
        /// </summary>
        private void TelechargerFichier(FichierInstallation fichier, ElementDeploiement element, string dossier)
        {
            //Ouvre le flux de telechargement
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(fichier.Url);
            // A proxy is built for every request from configuration. The default-proxy flag is set
            // only when a proxy address is configured.
            IWebProxy proxy = new WebConnectionHelper().CreerProxy(new ParametrageProxy
            { 
                Login = Constantes.Configuration.ProxyLogin,
                Password = Constantes.Configuration.ProxyPwd,
                HttpProxyAddress = Constantes.Configuration.ProxyAddress,
                UseDefaultHttpProxy = !string.IsNullOrEmpty(Constantes.Configuration.ProxyAddress)
            });
            request.Proxy = proxy;

            //Indique les logins tel que identifiés par IIS pour le téléchargement
            string login = null;
            string password = null;
            // Credentials are attached only when the element requires authentication. The stored
            // user name and password are first decrypted by CryptoHelper.
            if (element.AuthentificationAuTelechargement)
            {
                login = CryptoHelper.DecrypterMessageServeur(element.NomUtilisateurTelechargement);
                password = CryptoHelper.DecrypterMessageServeur(element.MotDePasseTelechargement);
                NetworkCredential credential = new NetworkCredential(login, password);
                request.Credentials = credential;
            }

            //Nom du fichier                       
            string nomFichier = Path.GetFileName(fichier.Url);
            string nomFichierDestination = Path.Combine(dossier, nomFichier);

            //Télécharge le fichier
            Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, string.Format(Constantes.Messages.LogDebutTelechargementFichiers, fichier.Url), LogType.Debug);

            // An error status or a connection failure throws here. The exception propagates to the
            // worker's catch before any file is created.
            using (WebResponse response = request.GetResponse())
            {
                using (var sourceStream = response.GetResponseStream())
                {
                    using (var targetStream = File.Create(nomFichierDestination, 4096, FileOptions.None))
                    {
                        byte[] buffer = new byte[4096];
                        int bytesRead;

                        // The response is copied in 4096-byte chunks until Read returns 0 at the
                        // end of the stream.
                        while ((bytesRead = sourceStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            targetStream.Write(buffer, 0, bytesRead);
                        }

                        targetStream.Flush();
                        targetStream.Close();
                    }

                    sourceStream.Close();
                }

                response.Close();
            }

            // This log line is written only after the whole file has been copied and closed.
            Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, string.Format(Constantes.Messages.LogFinTelechargementFichiers, element.LibelleDeploiement, fichier.Url), LogType.Debug);
        }        
    }
}

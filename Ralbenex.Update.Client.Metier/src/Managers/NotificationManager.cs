/*
 * Sends progress states for one deployment step to the central deployment web service. Each method
 * fills a new DeploiementInfo with the step id, a progress state code and a label, then calls
 * UpdateDeploiementInfo with the configured server id. The codes used are 1 for reset or error
 * before download, 2 for downloading, 3 for download finished, 4 for installing or installation
 * error, 5 for installed and 6 for installation failure. Every exception is caught, logged and
 * turned into a false return, so callers go on even when the server cannot be reached.
 */
using System;
using Ralbenex.Common;
using Ralbenex.Update.Client.Metier.DeploiementService;

namespace Ralbenex.Update.Client.Metier.Managers
{
    public class NotificationManager
    {
        protected DeploiementService.DeploiementService Service { get; private set; }

        public NotificationManager(Ralbenex.Update.Client.Metier.DeploiementService.DeploiementService service)
        {
            this.Service = service;
        }

        /// <summary>
        /// Puts the step back to state 1 with progress 0 and a label that includes the file count
        /// (0 when the file list is null).
        /// </summary>
        public bool AvertirServeurReinitialisation(ElementDeploiement element)
        {
            try
            {
                DeploiementInfo deploiementInfo = new DeploiementInfo();

                // Statut
                deploiementInfo.IdEtapeDeploiement = element.IdEtapeDeploiement;
                deploiementInfo.IdEtatAvancement = 1;
                // Each value-type member is paired with a Specified flag set to true, so the value
                // is included in the message sent to the service.
                deploiementInfo.IdEtatAvancementSpecified = true;
                deploiementInfo.LibelleProgression = string.Format(Constantes.Messages.TéléchargementNonDémarré, (element.FichiersInstallation == null ? 0 : element.FichiersInstallation.Length));

                // Progession
                deploiementInfo.PourcentageProgressionSpecified = true;
                deploiementInfo.PourcentageProgression = 0;

                // Notification des avancées
                Service.UpdateDeploiementInfo(Constantes.Configuration.IdServeur.ToString(), deploiementInfo);
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex);
                return false;
            }
        }

        /// <summary>
        /// Reports state 2 when the download begins. A null or empty label is replaced by the
        /// TelechargementEnCours message built from 0, the file count and 0.
        /// </summary>
        public bool AvertirServeurDebutTelechargement(ElementDeploiement element, string libelleProgression)
        {
            try
            {
                DeploiementInfo deploiementInfo = new DeploiementInfo();

                // Statut
                deploiementInfo.IdEtapeDeploiement = element.IdEtapeDeploiement;
                deploiementInfo.IdEtatAvancement = 2;
                deploiementInfo.IdEtatAvancementSpecified = true;
                deploiementInfo.LibelleProgression = libelleProgression;
                if (string.IsNullOrEmpty(deploiementInfo.LibelleProgression))
                {
                    deploiementInfo.LibelleProgression = string.Format(Constantes.Messages.TelechargementEnCours, 0, (element.FichiersInstallation != null ? element.FichiersInstallation.Length : 0), 0);
                }

                // Notification des avancées
                Service.UpdateDeploiementInfo(Constantes.Configuration.IdServeur.ToString(), deploiementInfo);
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex);
                return false;
            }
        }

        /// <summary>
        /// Logs the end of the download, with the element details appended when an element is
        /// given, then reports state 3 with the caller's label.
        /// </summary>
        public bool AvertirServeurFinTelechargement(ElementDeploiement element, string libelleProgression)
        {
            try
            {
                string message = string.Format(Constantes.Messages.LogFinTelechargementFichiers, (element != null ? element.LibelleDeploiement : string.Empty), libelleProgression);
                if (element != null)
                    message += string.Format(Constantes.Messages.LogIndicationElementDeploiement, element.LibelleDeploiement, element.IdDeploiement, element.IdEtapeDeploiement);
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, message, LogType.Information);

                DeploiementInfo deploiementInfo = new DeploiementInfo();

                // Statut
                deploiementInfo.IdEtapeDeploiement = element.IdEtapeDeploiement;
                deploiementInfo.IdEtatAvancement = 3;
                deploiementInfo.IdEtatAvancementSpecified = true;
                deploiementInfo.LibelleProgression = libelleProgression;

                // Notification des avancées
                Service.UpdateDeploiementInfo(Constantes.Configuration.IdServeur.ToString(), deploiementInfo);
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex);
                return false;
            }
        }

        /// <summary>
        /// Always logs the error. It contacts the server only when an element is given, so a null
        /// element returns true after logging alone. telechargementEnCours picks state 2 for a
        /// failure during the download and state 1 for one before it. AfficherErreurs marks the
        /// label as an error to display.
        /// </summary>
        public bool AvertirServeurTelechargementErreur(ElementDeploiement element, string libelleErreur, bool telechargementEnCours = true)
        {
            try
            {
                string message = libelleErreur;
                if (element != null)
                    message += string.Format(Constantes.Messages.LogIndicationElementDeploiement, element.LibelleDeploiement, element.IdDeploiement, element.IdEtapeDeploiement);
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, message, LogType.Error);

                string libelleProgression = libelleErreur;
                if (element != null)
                {
                    DeploiementInfo deploiementInfo = new DeploiementInfo();

                    // Statut
                    deploiementInfo.IdEtapeDeploiement = element.IdEtapeDeploiement;
                    if (telechargementEnCours)
                        deploiementInfo.IdEtatAvancement = 2;
                    else
                        deploiementInfo.IdEtatAvancement = 1;
                    deploiementInfo.IdEtatAvancementSpecified = true;
                    deploiementInfo.LibelleProgression = libelleProgression;
                    deploiementInfo.AfficherErreursSpecified = true;
                    deploiementInfo.AfficherErreurs = true;

                    // Notification des avancées
                    Service.UpdateDeploiementInfo(Constantes.Configuration.IdServeur.ToString(), deploiementInfo);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex);
                return false;
            }
        }

        /// <summary>
        /// Reports state 4 with the InstallationEnCours label just before a background run starts.
        /// </summary>
        public bool AvertirServeurDebutInstallation(ElementDeploiement element)
        {
            try
            {
                DeploiementInfo deploiementInfo = new DeploiementInfo();

                // Statut
                deploiementInfo.IdEtapeDeploiement = element.IdEtapeDeploiement;
                deploiementInfo.IdEtatAvancement = 4;
                deploiementInfo.IdEtatAvancementSpecified = true;
                deploiementInfo.LibelleProgression = Constantes.Messages.InstallationEnCours;

                // Notification des avancées
                Service.UpdateDeploiementInfo(Constantes.Configuration.IdServeur.ToString(), deploiementInfo);
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex);
                return false;
            }
        }

        /// <summary>
        /// Reports state 5. InstallationManager calls it both when an element is found already
        /// installed and after a verified run.
        /// </summary>
        public bool AvertirServeurInstallationOK(ElementDeploiement element)
        {
            try
            {
                DeploiementInfo deploiementInfo = new DeploiementInfo();

                // Statut
                deploiementInfo.IdEtapeDeploiement = element.IdEtapeDeploiement;
                deploiementInfo.IdEtatAvancement = 5;
                deploiementInfo.IdEtatAvancementSpecified = true;
                deploiementInfo.LibelleProgression = Constantes.Messages.InstallationTerminée;

                // Notification des avancées
                Service.UpdateDeploiementInfo(Constantes.Configuration.IdServeur.ToString(), deploiementInfo);
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex);
                return false;
            }
        }

        /// <summary>
        /// Uses the same state 4 as the start notice but formats the error into the label and sets
        /// AfficherErreurs. It logs the label with element details before sending it.
        /// </summary>
        public bool AvertirServeurInstallationErreur(ElementDeploiement element, string messageErreur)
        {
            try
            {
                DeploiementInfo deploiementInfo = new DeploiementInfo();

                // Statut
                deploiementInfo.IdEtapeDeploiement = element.IdEtapeDeploiement;
                deploiementInfo.IdEtatAvancement = 4;
                deploiementInfo.IdEtatAvancementSpecified = true;
                deploiementInfo.LibelleProgression = string.Format(Constantes.Messages.InstallationErreur, messageErreur);
                deploiementInfo.AfficherErreursSpecified = true;
                deploiementInfo.AfficherErreurs = true;

                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, deploiementInfo.LibelleProgression + string.Format(Constantes.Messages.LogIndicationElementDeploiement, element.LibelleDeploiement, element.IdDeploiement, element.IdEtapeDeploiement), LogType.Error);

                // Notification des avancées
                Service.UpdateDeploiementInfo(Constantes.Configuration.IdServeur.ToString(), deploiementInfo);
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex);
                return false;
            }
        }

        /// <summary>
        /// Reports state 6 with an empty label once LancerInstallationAuto has used up its attempts
        /// for a deployment.
        /// </summary>
        public bool AvertirServeurEchecInstallation(ElementDeploiement element)
        {
            try
            {
                DeploiementInfo deploiementInfo = new DeploiementInfo();

                // Statut
                deploiementInfo.IdEtapeDeploiement = element.IdEtapeDeploiement;
                deploiementInfo.IdEtatAvancement = 6;
                deploiementInfo.IdEtatAvancementSpecified = true;
                deploiementInfo.LibelleProgression = string.Empty;

                // Notification des avancées
                Service.UpdateDeploiementInfo(Constantes.Configuration.IdServeur.ToString(), deploiementInfo);
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogSource.RalbenexUpdateLogName, LogSource.RalbenexUpdateServiceClient, ex);
                return false;
            }
        }
    }
}

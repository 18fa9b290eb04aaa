using System.Collections.Generic;
using Ralbenex.Update.Client.Metier.DeploiementService;

namespace Ralbenex.Update.Client.Metier.Managers
{
    /// <summary>
    /// Planificateur des tâches du service, vu par la couche métier (implémenté par le service)
    /// </summary>
    public interface IPlanificationManager
    {
        /// <summary>
        /// Planifie l'installation d'un déploiement à sa date d'installation
        /// </summary>
        void PlanifierInstallation(ElementDeploiement element);

        /// <summary>
        /// Remplace les suspensions / reprises quotidiennes des téléchargements par celles des plages données
        /// </summary>
        void GererPlagesNonTelechargement(IEnumerable<PlageHoraire> plages);

        /// <summary>
        /// Replanifie les installations automatiques des déploiements donnés
        /// </summary>
        void ReplanifierInstallations(List<ElementDeploiement> elements);

        /// <summary>
        /// Applique la fréquence d'interrogation du serveur enregistrée dans la configuration
        /// </summary>
        void MettreAJourFrequenceGestionDeploiements();

        void ActiverRemonteeProgression();

        void DesactiverRemonteeProgression();
    }
}

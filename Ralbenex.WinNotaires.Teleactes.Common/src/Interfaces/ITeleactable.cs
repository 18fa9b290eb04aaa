using System;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;

namespace Ralbenex.WinNotaires.Teleactes.Common.Interfaces
{
    /// <summary>
    /// interface des objets à tiléactabilité complete
    /// </summary>
    public interface ITeleactable
        : ISimpleTeleactable
        , ICodeSagesContainer
    {
        #region simple props
        /// <summary>
        /// Datetime de demande de virement 
        /// </summary>
        DateTime DateDemandeVirement { get; set; }

        /// <summary>
        /// Date de réception AOP
        /// </summary>
        DateTime DateReceptionAOP { get; set; }

        /// <summary>
        /// Date de refus AOP/aller-retour
        /// </summary>
        DateTime DateRefusAOP { get; set; }

        /// <summary>
        /// Date d'Integration FIDJI/abandon
        /// </summary>
        DateTime DateIntegrationFIDJI { get; set; }

        /// <summary>
        /// Datetime d'acceptation de virement
        /// </summary>
        DateTime DateAcceptation { get; set; }

        /// <summary>
        /// Datetime d'envoi
        /// </summary>
        DateTime DateEnvoi { get; set; }

        /// <summary>
        /// code type dossier (pour analyse)
        /// </summary>
        Code_Type_Dossier_Type CodeTypeDossier { get; }

        /// <summary>
        /// Numéro de virement
        /// </summary>
        decimal NumeroVirement { get; set; }

        /// <summary>
        /// Numero d'ordre de virement
        /// </summary>
        decimal NumeroOrdre { get; set; }

        /// <summary>
        /// Retour papier
        /// </summary>
        bool IsRetourPapier { get; set; }

        /// <summary>
        /// Année de réference d'intégration FIDJI
        /// </summary>
        string IntegrationAnneeReference { get; set; }

        /// <summary>
        /// Numéro de reférence d'intégration FIDJI
        /// </summary>
        string IntegrationNumeroReference { get; set; }

        /// <summary>
        /// Code de référence d'intégration FIDJI
        /// </summary>
        string IntegrationReferenceCode { get; set; }

        /// <summary>
        /// Clé de référence d'intégration FIDJI
        /// </summary>
        string IntegrationReferenceKey { get; set; }
        #endregion

        /// <summary>
        /// Objet de virement caisse des dépôts
        /// </summary>
        VirementCDC VirementCDC { get; set; }

        /// <summary>
        /// Objet usager des sages
        /// </summary>
        Usager Usager { get; set; }

        /// <summary>
        /// type d'action de la CH (remboursement, garantie, normal, aucun)
        /// </summary>
        ActionCHType ActionCH { get; }
    }
}

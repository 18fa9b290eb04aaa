using System.Collections.Generic;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats.SurtaxeL80;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Constantes appliquées aux calculs, fonctions des années
    /// </summary>
    public interface IConstantes2048
    {
        /// <summary>
        /// Taux de CSG - Ligne 69
        /// </summary>
        decimal TauxCSG { get; }

        /// <summary>
        /// Taux de CRDS - Ligne 70
        /// </summary>
        decimal TauxCRDS { get; }

        /// <summary>
        /// Taux prélèvements Sociaux - Ligne 71
        /// </summary>
        decimal TauxPrelevementSocial { get; }

        /// <summary>
        /// Taux Contribution additionnelle (publique) - Ligne 73
        /// </summary>
        decimal TauxContributionAdditionnelleAuPrelevementSocialLigne73 { get;  }

        /// <summary>
        /// Taux d'imposition Résident hors ce étendue: Les états membres de la communauté européenne + les DOM-ROM
        /// </summary>
        decimal TauxImpositionResidentFranceEtCEExtended { get; }

        /// <summary>
        ///  Taux d'imposition Résident hors ce
        /// </summary>
        decimal TauxImpositionResidentHorsCE { get; }

        /// <summary>
        /// Abattement RDC -- Ligne 2048 (41_2)
        /// </summary>
        decimal AbattementNombreAnneesARetrancher { get; }

        /// <summary>
        /// Abattement sur le taux d'imposition au delà de 22 ans
        /// </summary>
        Dictionary<int, decimal> AbattementTauxMultiplicateur { get; }

        /// <summary>
        /// Abattement RDC sur les prélèvements sociaux a  partir de la septieme année
        /// </summary>
        Dictionary<int, decimal> AbattementTauxMultiplicateurPS { get; }

        /// <summary>
        /// Utilisé à partir de la ligne 74 (2011 max)
        /// </summary>
        bool HasLigne74 { get; }

        /// <summary>
        /// Taux Contribution additionnelle (privée) - Ligne 74
        /// </summary>
        decimal TauxContributionAdditionnelleAuPrelevementSocialLigne74 { get; }

        /// <summary>
        /// Utilisé à partir de la ligne 62 (2011 max)
        /// </summary>
        bool IsTFCTC_Format2009 { get; }

        /// <summary>
        /// Liste des états non coopérants
        /// </summary>
        List<string> EtatsNonCooperatifs { get; }

        /// <summary>
        /// Liste des départements français surtaxés dans ce cas
        /// </summary>
        List<string> DepartementsFrancaisSurtaxes { get; }

        /// <summary>
        /// Liste des départements du royaume uni surtaxés dans ce cas
        /// </summary>
        List<string> EtatsRoyaumeUniSurtaxes { get; }

        /// <summary>
        /// Taux Impôt surtaxé - Ligne 62_a
        /// </summary>
        decimal TauxLigne62A { get; }

        /// <summary>
        /// Taux Impôt surtaxé - Ligne 62_b
        /// </summary>
        decimal TauxLigne62B { get; }

        /// <summary>
        /// Taux Impôt surtaxé - Case DA
        /// </summary>
        decimal TauxCaseDA { get; }

        /// <summary>
        /// Taux Impôt surtaxé - Case E
        /// </summary>
        decimal TauxCaseE { get; }

        /// <summary>
        /// Taux Impôt surtaxé - Ligne 62_c
        /// </summary>
        decimal TauxLigne62C { get; }

        /// <summary>
        /// Utilisée pour certaines années
        /// </summary>
        bool HasLigne62B { get;  }

        /// <summary>
        /// Utilisée pour certaines années
        /// </summary>
        bool HasLigne62C { get;  }

        /// <summary>
        /// Taux abattement multiplicateur Pour TCTNRC (spécifique)
        /// </summary>
        decimal TCTNRC_AbattementTauxMultiplicateur { get; }

        /// <summary>
        /// Plancher en mois de la tranche A pour TCTNRC (spécifique)
        /// </summary>
        int TCTNRC_PlancherTrancheA { get; }

        /// <summary>
        /// Plafond en mois de la tranche A pour TCTNRC (spécifique)
        /// </summary>
        int TCTNRC_PlafondTrancheA { get; }

        /// <summary>
        /// Taux de la tranche A (effet cliquet) pour TCTNRC (22 ans)(spécifique)
        /// </summary>
        decimal TCTNRC_TauxTrancheA { get; }

        /// <summary>
        /// Taux de la tranche B pour TCTNRC (spécifique)
        /// </summary>
        decimal TCTNRC_TauxTrancheB { get; }

        /// <summary>
        /// Utilisée pour certaines années
        /// </summary>
        bool EveryBody_paye_Ligne70_74 { get; }

        /// <summary>
        /// Modalité de calcul pour la surtaxe sur les immeubles détenus par des personnes morales
        /// </summary>
        ModalitesCalcul SurtaxeL80ModalitesCalcul { get; }

        /// <summary>
        /// Forcer les L61 et L62 si l'on a des astrainte à zero
        /// </summary>
        LiquidationDroitsType.ForcePersonnePhysiqueL61L62 PersonnePhysique_ForceL61L62 { get;  }

        /// <summary>
        /// Case de CERFA nécessaire
        /// </summary>
        bool CerfaValueRequired { get; }

        /// <summary>
        /// Exonération possible de la plus value en L45
        /// </summary>
        bool ExonerationPlusValueL45Enabled { get; }

        /// <summary>
        /// Abattement appliqué pour la L47
        /// </summary>
        decimal TauxAbattementExceptionnelL47 { get; }

        /// <summary>
        /// Exonération possible de la plus value en L95
        /// </summary>
        bool ExonerationPlusValueL95Enabled { get; }

        /// <summary>
        /// Abattement appliqué pour la L97
        /// </summary>
        decimal TauxAbattementExceptionnelL97 { get; }

        /// <summary>
        /// Les PS se calculent avec l'assiette de la L94
        /// </summary>
        bool UseAssiettePSForPrelevementsSociaux { get; }

        /// <summary>
        /// Exonération possible de la plus value globale
        /// </summary>
        bool ExonerationPlusValueGlobaleEnabled { get; }

        /// <summary>
        /// Abattement appliqué pour la L101
        /// </summary>
        decimal TauxAbattementExceptionnelGlobal { get; }

        /// <summary>
        /// Exonération possible de la plus value globale PS
        /// </summary>
        bool ExonerationPlusValueGlobalePSEnabled { get; }

        /// <summary>
        /// Abattement appliqué pour la L102
        /// </summary>
        decimal TauxAbattementExceptionnelGlobalPS { get; }

        /// <summary>
        /// une ligne 94 est reportée dans le total de la fraction bien immobilier à exclure des TAB
        /// </summary>
        bool HasLigne94DansFractionTAB { get; }

        /// <summary>
        /// la case DA est à prendre en compte
        /// </summary>
        bool CaseDASurLigne62_1 { get;  }

        /// <summary>
        /// exonération par nature du cédant PP
        /// </summary>
        bool PersonnesPhysiquesNonSurtaxees { get; }

        /// <summary>
        /// formule des impositions supplémentaires par art 200 b vide
        /// </summary>
        bool ligne61_2Vide { get;}

        /// <summary>
        /// liste de taux d'abattement exceptionnel
        /// </summary>
        List<decimal> ListeTauxAbattementExceptionnelGlobal { get; }
    }
}

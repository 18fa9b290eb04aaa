/*
 * Implements IConstantes2048 with one fixed set of rates, tables and switches read by
 * FractionResultats2048 and the wider calculation. It matches Constantes2007 in every rate and
 * flag. The one difference is that its abatement table also maps holding years 0 to 4 to zero, so
 * lookups for short holdings succeed. Computed getters build a new value on each call, and the
 * list of global exceptional rates is a get-only auto-property that stays null. All switches are
 * off, and the remaining members return zero, None, null or decimal.MinValue.
 */
using System.Collections.Generic;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Holds no state. Every member is a constant getter, except
    /// ListeTauxAbattementExceptionnelGlobal, which is never assigned.
    /// </summary>
    public class Constantes2008 : IConstantes2048
    {
        /// <summary>
        /// TauxCSG est le pourcentage à appliquer 
        /// </summary>
        public decimal TauxCSG
        {
            // With the decimal(lo, mid, hi, negative, scale) constructor, 82 at scale 1 is 8.2.
            get { return new decimal(82, 0, 0, false, 1); }
        }

        /// <summary>
        /// TauxCRDS est le pourcentage à appliquer pour avoir le montant CRDS
        /// </summary>
        public decimal TauxCRDS
        {
            // 5 at scale 1 is 0.5.
            get { return new decimal(5, 0, 0, false, 1); }
        }

        /// <summary>
        /// TauxPrelevementSocial est le pourcentage à appliquer pour avoir le montant des prélevements sociaux
        /// </summary>
        public decimal TauxPrelevementSocial
        {
            // Exactly 2, with scale 0.
            get { return new decimal(2); }
        }

        /// <summary>
        /// TauxContributionAdditionnelleAPrelevementSocialLigne73 est le pourcentage à appliquer pour avoir le montant de la taxe prélevements sociaux affichée en ligne 73
        /// </summary>
        public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne73
        {
            // 3 at scale 1 is 0.3.
            get { return new decimal(3, 0, 0, false, 1); }
        }

        /// <summary>
        /// TauxImpositionResidentFranceEtCEExtended est le pourcentage à appliquer pour l'imposition des résidents frances et CE
        /// </summary>        
        public decimal TauxImpositionResidentFranceEtCEExtended
        {
            // Exactly 16.
            get { return new decimal(16); }
        }

        /// <summary>
        /// TauxImpositionResidentHorsCE est le pourcentage à appliquer pour l'imposition des résidents hors CE
        /// </summary>        
        public decimal TauxImpositionResidentHorsCE
        {
            // Assembled from raw 96-bit parts at scale 27, identical to the value in
            // Constantes2007. Change all five arguments together or not at all.
            get { return new decimal(894784853, -819591186, 1807003620, false, 27); }
        }

        /// <summary>
        /// AbattementNombreAnneesARetrancher est utilisé pour calculer le pourcentage d'abattement.
        /// </summary>
        public decimal AbattementNombreAnneesARetrancher
        {
            // Exactly 5 years, the offset also built into the table below.
            get { return new decimal(5); }
        }

        /// <summary>
        /// AbattementTauxMultiplicateur permet d'avoir pour chaque année supérieure à 5 et inférieure à 15 le taux à appliquer pour avoir l'abattement.
        /// </summary>
        public Dictionary<int, decimal> AbattementTauxMultiplicateur
        {
            get
            {
                // Each read returns a new dictionary. Keys 0 through 5 map to 0, and each later
                // key maps to (key − 5) × 10. For example, key 3 gives 0, key 11 gives 60, and key
                // 15 gives 100. No key exceeds 15, so larger counts are not found in the table.
                return new Dictionary<int, decimal>
                           {
                              { 0, 0 },
                              { 1, 0 },
                              { 2, 0 },
                              { 3, 0 },
                              { 4, 0 },
                              { 5, 0 },
                              { 6, new decimal(10) },
                              { 7, new decimal(20) },
                              { 8, new decimal(30) },
                              { 9, new decimal(40) },
                              { 10, new decimal(50) },
                              { 11, new decimal(60) },
                              { 12, new decimal(70) },
                              { 13, new decimal(80) },
                              { 14, new decimal(90) },
                              { 15, new decimal(100) }
                           };
            }
        }

        /// <summary>
        /// Null, so the PS reduction step receives no table under this set.
        /// </summary>
        public Dictionary<int, decimal> AbattementTauxMultiplicateurPS
        {
            get { return null; }
        }

        public bool HasLigne74
        {
            get { return false; }
        }

        public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne74
        {
            get { return 0; }
        }

        public bool IsTFCTC_Format2009
        {
            get { return false; }
        }

        /// <summary>
        /// The three lists are null rather than empty, so iterating them without a check would
        /// throw NullReferenceException.
        /// </summary>
        public List<string> EtatsNonCooperatifs
        {
            get { return null; }
        }

        public List<string> DepartementsFrancaisSurtaxes
        {
            get { return null; }
        }

        public List<string> EtatsRoyaumeUniSurtaxes
        {
            get { return null; }
        }

        public decimal TauxLigne62A
        {
            get { return new decimal(-1, -1, -1, true, 0); }
        }

        public decimal TauxLigne62B
        {
            get { return new decimal(-1, -1, -1, true, 0); }
        }

        public decimal TauxCaseDA
        {
            get { return new decimal(-1, -1, -1, true, 0); }
        }

        public decimal TauxCaseE
        {
            get { return new decimal(-1, -1, -1, true, 0); }
        }

        public decimal TauxLigne62C
        {
            get { return new decimal(-1, -1, -1, true, 0); }
        }

        public bool HasLigne62B
        {
            get { return false; }
        }

        public bool HasLigne62C
        {
            get { return false; }
        }

        /// <summary>
        /// All TCTNRC tranche settings are zero.
        /// </summary>
        public decimal TCTNRC_AbattementTauxMultiplicateur
        {
            get { return 0; }
        }

        public int TCTNRC_PlancherTrancheA
        {
            get { return 0; }
        }

        public int TCTNRC_PlafondTrancheA
        {
            get { return 0; }
        }

        public decimal TCTNRC_TauxTrancheA
        {
            get { return 0; }
        }

        public decimal TCTNRC_TauxTrancheB
        {
            get { return 0; }
        }

        /// <summary>
        /// False in this set.
        /// </summary>
        public bool EveryBody_paye_Ligne70_74
        {
            get { return false; }
        }

        /// <summary>
        /// The L80 surtax method is None.
        /// </summary>
        public SurtaxeL80.ModalitesCalcul SurtaxeL80ModalitesCalcul
        {
            get { return SurtaxeL80.ModalitesCalcul.None; }
        }

        public Ralbenex.WinNotaires.Teleactes.Common.Pvi.LiquidationDroitsType.ForcePersonnePhysiqueL61L62 PersonnePhysique_ForceL61L62
        {
            get { return Ralbenex.WinNotaires.Teleactes.Common.Pvi.LiquidationDroitsType.ForcePersonnePhysiqueL61L62.None; }
        }

        /// <summary>
        /// False in this set.
        /// </summary>
        public bool CerfaValueRequired
        {
            get { return false; }
        }

        /// <summary>
        /// The L45 exemption is disabled. FractionResultats2048 passes this flag to
        /// PlusValueNetteImposable.
        /// </summary>
        public bool ExonerationPlusValueL45Enabled
        {
            get { return false; }
        }

        /// <summary>
        /// decimal.MinValue, used as the L47 rate when the exceptional abatement step runs.
        /// </summary>
        public decimal TauxAbattementExceptionnelL47
        {
            get { return new decimal(-1, -1, -1, true, 0); }
        }

        /// <summary>
        /// The L95 PS exemption is disabled and is passed to PlusValueNetteImposablePS.
        /// </summary>
        public bool ExonerationPlusValueL95Enabled
        {
            get { return false; }
        }

        /// <summary>
        /// decimal.MinValue, used as the L97 rate in the PS exceptional abatement step.
        /// </summary>
        public decimal TauxAbattementExceptionnelL97
        {
            get { return new decimal(-1, -1, -1, true, 0); }
        }

        /// <summary>
        /// False in this set.
        /// </summary>
        public bool UseAssiettePSForPrelevementsSociaux
        {
            get { return false; }
        }

        /// <summary>
        /// Both global exemptions are disabled, and their rates are decimal.MinValue.
        /// </summary>
        public bool ExonerationPlusValueGlobaleEnabled { get { return false; } }

        public decimal TauxAbattementExceptionnelGlobal { get { return new decimal(-1, -1, -1, true, 0); } }

        public bool ExonerationPlusValueGlobalePSEnabled { get { return false; } }

        public decimal TauxAbattementExceptionnelGlobalPS { get { return new decimal(-1, -1, -1, true, 0); } }

        /// <summary>
        /// The last four layout switches all return false.
        /// </summary>
        public bool HasLigne94DansFractionTAB
        {
            get { return false; }
        }

        public bool CaseDASurLigne62_1
        {
            get { return false; }
        }

        public bool PersonnesPhysiquesNonSurtaxees
        {
            get { return false; }
        }

        public bool ligne61_2Vide
        {
            get { return false; }
        }

        /// <summary>
        /// No initializer or constructor assigns it, so it always reads as null.
        /// </summary>
        public List<decimal> ListeTauxAbattementExceptionnelGlobal { get; }
    }
}

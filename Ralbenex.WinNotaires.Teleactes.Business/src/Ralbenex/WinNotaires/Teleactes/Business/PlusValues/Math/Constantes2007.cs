/*
 * Supplies one fixed set of values for the IConstantes2048 interface: social contribution rates,
 * rates by residence, and the holding-period abatement table that FractionResultats2048 passes to
 * TauxReduction. Each computed getter builds its value on every call, so callers never share state
 * through this class. Every switch in this set is off, and the other members return zero, None,
 * null, or decimal.MinValue for rates. The key difference from Constantes2008 is that the
 * abatement table here has no keys below 5.
 */
using System.Collections.Generic;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Stateless. Instances are interchangeable, and every member can be read in any order.
    /// </summary>
    public class Constantes2007 : IConstantes2048
    {
        /// <summary>
        /// TauxCSG est le pourcentage à appliquer 
        /// </summary>
        public decimal TauxCSG
        {
            // The decimal constructor takes lo, mid, hi, sign and scale. Here lo 82 with scale 1
            // gives 8.2.
            get { return new decimal(82, 0, 0, false, 1); }
        }

        /// <summary>
        /// TauxCRDS est le pourcentage à appliquer pour avoir le montant CRDS
        /// </summary>
        public decimal TauxCRDS
        {
            // Lo 5 with scale 1 gives 0.5.
            get { return new decimal(5, 0, 0, false, 1); }
        }

        /// <summary>
        /// TauxPrelevementSocial est le pourcentage à appliquer pour avoir le montant des prélevements sociaux
        /// </summary>
        public decimal TauxPrelevementSocial
        {
            // Built from an integer, so the value is exactly 2 with no scale.
            get { return new decimal(2); }
        }

        /// <summary>
        /// TauxContributionAdditionnelleAPrelevementSocialLigne73 est le pourcentage à appliquer pour avoir le montant de la taxe prélevements sociaux affichée en ligne 73
        /// </summary>
        public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne73
        {
            // Lo 3 with scale 1 gives 0.3.
            get { return new decimal(3, 0, 0, false, 1); }
        }

        /// <summary>
        /// TauxImpositionResidentFranceEtCEExtended est le pourcentage à appliquer pour l'imposition des résidents frances et CE
        /// </summary>        
        public decimal TauxImpositionResidentFranceEtCEExtended
        {
            // Exactly 16, built from an integer.
            get { return new decimal(16);}
        }

        /// <summary>
        /// TauxImpositionResidentHorsCE est le pourcentage à appliquer pour l'imposition des résidents hors CE
        /// </summary>        
        public decimal TauxImpositionResidentHorsCE
        {
            // Built from raw 96-bit decimal parts with scale 27 rather than from a literal. The
            // three integers, the sign and the scale form one value and must be edited together.
            get { return new decimal(894784853, -819591186, 1807003620, false, 27);}
        }
        
        /// <summary>
        /// AbattementNombreAnneesARetrancher est utilisé pour calculer le pourcentage d'abattement.
        /// </summary>
        public decimal AbattementNombreAnneesARetrancher
        {
            // The number of holding years subtracted before the abatement starts, exactly 5.
            get { return new decimal(5); }
        }
        
        /// <summary>
        /// AbattementTauxMultiplicateur permet d'avoir pour chaque année supérieure à 5 et inférieure à 15 le taux à appliquer pour avoir l'abattement.
        /// </summary>
        public Dictionary<int, decimal> AbattementTauxMultiplicateur
        {
            get
            {
                // Builds a new dictionary on every read, so a caller that modifies it does not
                // affect later reads. Each key above 5 maps to (key − 5) × 10. For example, key 8
                // gives (8 − 5) × 10 = 30, and key 15 gives 100. Only keys 5 to 15 exist, so
                // indexing with 0 to 4 or with 16 and above throws KeyNotFoundException.
                return new Dictionary<int, decimal>
                           {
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
        /// Returns null, so ComputeTauxReductionPS passes a null table to TauxReductionPS under
        /// this set.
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
        /// All three country and department lists are null, not empty.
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
            get { return new decimal(-1,-1,-1,true,0); }
        }

        public decimal TauxLigne62B
        {
            get { return new decimal(-1,-1,-1,true,0); }
        }

        public decimal TauxLigne62C
        {
            get { return new decimal(-1,-1,-1,true,0); }
        }

        public decimal TauxCaseDA
        {
            get { return new decimal(-1, -1, -1, true, 0); }
        }

        public decimal TauxCaseE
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
        /// Every TCTNRC tranche setting is zero: the abatement multiplier, floor, ceiling and both
        /// rates.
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

        public bool EveryBody_paye_Ligne70_74
        {
            get { return false; }
        }

        /// <summary>
        /// Returns None for the L80 surtax calculation method.
        /// </summary>
        public SurtaxeL80.ModalitesCalcul SurtaxeL80ModalitesCalcul
        {
            get { return SurtaxeL80.ModalitesCalcul.None; }
        }

        /// <summary>
        /// Returns the None value of ForcePersonnePhysiqueL61L62.
        /// </summary>
        public Ralbenex.WinNotaires.Teleactes.Common.Pvi.LiquidationDroitsType.ForcePersonnePhysiqueL61L62 PersonnePhysique_ForceL61L62
        {
            get { return Ralbenex.WinNotaires.Teleactes.Common.Pvi.LiquidationDroitsType.ForcePersonnePhysiqueL61L62.None; }
        }

        public bool CerfaValueRequired
        {
            get { return false; }
        }

        /// <summary>
        /// False here, and ComputePlusValueNetteImposable passes this flag to
        /// PlusValueNetteImposable together with the fraction's exemption argument.
        /// </summary>
        public bool ExonerationPlusValueL45Enabled
        {
            get { return false; }
        }
        
        /// <summary>
        /// decimal.MinValue, passed by ComputeAbattementExceptionnelSurPlusValueNetteImposable as
        /// the L47 rate.
        /// </summary>
        public decimal TauxAbattementExceptionnelL47
        {
            get { return new decimal(-1, -1, -1, true, 0); }
        }

        /// <summary>
        /// False, and passed to PlusValueNetteImposablePS by the PS chain.
        /// </summary>
        public bool ExonerationPlusValueL95Enabled
        {
            get { return false; }
        }

        /// <summary>
        /// decimal.MinValue, passed as the L97 rate to
        /// AbattementExceptionnelSurPlusValueNetteImposablePS.
        /// </summary>
        public decimal TauxAbattementExceptionnelL97
        {
            get { return new decimal(-1, -1, -1, true, 0); }
        }

        public bool UseAssiettePSForPrelevementsSociaux
        {
            get { return false; }
        }
        
        /// <summary>
        /// The global exemptions for tax and PS are both disabled, and their rates are
        /// decimal.MinValue.
        /// </summary>
        public bool ExonerationPlusValueGlobaleEnabled { get { return false; } }

        public decimal TauxAbattementExceptionnelGlobal { get { return new decimal(-1, -1, -1, true, 0); } }

        public bool ExonerationPlusValueGlobalePSEnabled { get { return false; } }

        public decimal TauxAbattementExceptionnelGlobalPS { get { return new decimal(-1, -1, -1, true, 0); } }

        /// <summary>
        /// These remaining layout switches are all false.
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
        /// A get-only auto-property with no initializer or constructor, so it is always null in
        /// this class.
        /// </summary>
        public List<decimal> ListeTauxAbattementExceptionnelGlobal { get; }
    }
}

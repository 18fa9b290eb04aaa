/*
 * Supplies the IConstantes2048 parameter set used for plus-value calculation: percentage rates, a
 * year-indexed abatement table, surcharge territory lists, and line-specific flags and rates. Only
 * the Ligne62B rate varies between instances and is taken as given by the constructor. All other
 * values are literals or the one-third constant. Each collection property builds a new object per
 * read, so instances share nothing. Compared with Constantes2012_Août in this document, this class
 * differs only in returning false for EveryBody_paye_Ligne70_74.
 */
using System;
using System.Collections.Generic;
using static Ralbenex.WinNotaires.Teleactes.Common.Pvi.LiquidationDroitsType;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Ancien système calcul des PV après la LF2012 et avant mi-juillet 2012 :
    /// 	- l'imposition des PV des résidents	      : 19%
    ///     - majoration des taux Prélèv. Soc. en 5.4%
    /// </summary>
    
	public class Constantes2012_Juillet : IConstantes2048
	{
        /// <summary>
        /// Holds the constructor argument for TauxLigne62B; readonly, so it is fixed for the
        /// instance's life.
        /// </summary>
        private readonly decimal _tauxLigne62B;

        /// <summary>
        /// There is no default here: passing 0 leaves TauxLigne62B at 0, and a negative value is
        /// kept as is.
        /// </summary>
        public Constantes2012_Juillet(decimal tauxLigne62B)
        {
            _tauxLigne62B = tauxLigne62B;
        }

		/// <summary>
		/// Percent values on a 0–100 scale; for example, TauxPrelevementSocial 5.4 stands for 5.4
		/// %.
		/// </summary>
		public decimal TauxCSG { get { return (decimal)8.2; } }
		public decimal TauxCRDS { get { return (decimal)0.5; } }
        public decimal TauxPrelevementSocial { get { return (decimal)5.4; } }
        public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne73 { get { return (decimal)0.3; } }

        public decimal TauxImpositionResidentFranceEtCEExtended { get { return 19; } }
        public decimal TauxImpositionResidentHorsCE { get { return _taux33unTiers; } }
        public decimal AbattementNombreAnneesARetrancher { get { return 5; } }
        /// <summary>
        /// Years 0 to 30 are the only keys. Years 0–5 yield 0, years 6–17 climb by 2 to 24, years
        /// 18–24 climb by 4 to 52, and years 25–30 climb by 8 to 100; for example, 27 years yields
        /// 76. An indexer read of year 31 or −1 throws KeyNotFoundException. A fresh dictionary is
        /// built on every get.
        /// </summary>
        public Dictionary<int, decimal> AbattementTauxMultiplicateur
        {
            get
            {
                return new Dictionary<int, decimal>()
                {
                    { 0, 0 }, { 1, 0 }, { 2, 0 }, { 3, 0 }, { 4, 0 }, { 5, 0 },
                    { 6, 2 }, { 7, 4 }, { 8, 6 }, { 9, 8 }, { 10, 10 },
                    { 11, 12 }, { 12, 14 }, { 13, 16 }, { 14, 18 }, { 15, 20 },
                    { 16, 22 }, { 17, 24 }, { 18, 28 }, { 19, 32 }, { 20, 36 },
                    { 21, 40 }, { 22, 44 }, { 23, 48 }, { 24, 52 }, { 25, 60 },
                    { 26, 68 }, { 27, 76 }, { 28, 84 }, { 29, 92 }, { 30, 100 },
                };
            }
        }
        /// <summary>
        /// The social-charge table is null, not empty; code must test for null before using it.
        /// </summary>
        public Dictionary<int, decimal> AbattementTauxMultiplicateurPS { get { return null; } }

        public bool HasLigne74 { get { return true; } }
        public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne74 { get { return (decimal)1.1; } }
        public bool IsTFCTC_Format2009 { get { return true; } }

        /// <summary>
        /// Upper-case country names in a list rebuilt per read, so a caller's edits never persist.
        /// </summary>
        public List<string> EtatsNonCooperatifs
        {
            get
            {
                return new List<string>()
	        	{	 						
		 		    "BOTSWANA",
				    "BRUNEI",
				    "GUATEMALA",
				    "MARSHALL (ILES)",
				    "MONTSERRAT",
                    "NAURU",
				    "NIUE",
                    "PHILIPPINES",
	        	};
            }	        
        }
        /// <summary>
        /// String codes: "975" matches, but a numeric 975 would need converting first.
        /// </summary>
        public List<string> DepartementsFrancaisSurtaxes { get { return new List<string>() { "987", "988", "975", "976" }; } }
        /// <summary>
        /// Lists alternate spellings of the same places, so an exact comparison matches any listed
        /// form; the casing is mixed.
        /// </summary>
        public List<string> EtatsRoyaumeUniSurtaxes { get { return new List<string>() { "Jersey", "Guernsey", "Guernesey", "Ile de Man", "Isle of Man", "Île de Man" }; } }

        /// <summary>
        /// Equals _taux33unTiers, the decimal result of 100/3, as does TauxCaseDA.
        /// </summary>
        public decimal TauxLigne62A { get { return _taux33unTiers; } }
        public decimal TauxLigne62B { get { return _tauxLigne62B; } }
        public decimal TauxCaseDA { get { return _taux33unTiers; } }
        public decimal TauxCaseE { get { return (decimal)75; } }
        public decimal TauxLigne62C { get { return (decimal)50; } }
        public bool HasLigne62B { get { return true; } }
        public bool HasLigne62C { get { return true; } }

        /// <summary>
        /// Fixed values with no dependency on other members; the floor of 10 is below the ceiling
        /// of 30.
        /// </summary>
        public decimal TCTNRC_AbattementTauxMultiplicateur { get { return (decimal)10; } }
        public int TCTNRC_PlancherTrancheA { get { return 10; } }
        public int TCTNRC_PlafondTrancheA { get { return 30; } }   
        public decimal TCTNRC_TauxTrancheA { get { return (decimal)5; } }
        public decimal TCTNRC_TauxTrancheB { get { return (decimal)10; } }

        public bool EveryBody_paye_Ligne70_74 { get { return false; } }
        public SurtaxeL80.ModalitesCalcul SurtaxeL80ModalitesCalcul { get { return SurtaxeL80.ModalitesCalcul.None; } }
        public ForcePersonnePhysiqueL61L62 PersonnePhysique_ForceL61L62 { get { return ForcePersonnePhysiqueL61L62.None; } }
        public bool CerfaValueRequired { get { return false; } }
        public bool ExonerationPlusValueL45Enabled { get { return true; } }
        /// <summary>
        /// Every exceptional abatement rate here is decimal.MinValue, roughly −7.9 × 10^28, far
        /// outside the percentage scale; the L95 and global ones pair with false flags.
        /// </summary>
        public decimal TauxAbattementExceptionnelL47 { get { return decimal.MinValue; } }
        public bool ExonerationPlusValueL95Enabled { get { return false; } }
        public decimal TauxAbattementExceptionnelL97 { get { return decimal.MinValue; } }

        public bool UseAssiettePSForPrelevementsSociaux { get { return false; } }
        public bool ExonerationPlusValueGlobaleEnabled { get { return false; } }
        public decimal TauxAbattementExceptionnelGlobal { get { return decimal.MinValue; } }
        public bool ExonerationPlusValueGlobalePSEnabled { get { return false; } }
        public decimal TauxAbattementExceptionnelGlobalPS { get { return decimal.MinValue; } }
        public bool HasLigne94DansFractionTAB { get { return false; } }
        public bool CaseDASurLigne62_1 { get { return false; } }
        public bool PersonnesPhysiquesNonSurtaxees { get { return false; } }
        public bool ligne61_2Vide { get { return false; } }

        /// <summary>
        /// Null instead of an empty list; iterating it unchecked throws NullReferenceException.
        /// </summary>
        public List<decimal> ListeTauxAbattementExceptionnelGlobal { get { return null; } }

        /// <summary>
        /// Compile-time constant, so its position after its users is valid. 100/3 is rounded to
        /// decimal precision and is not exactly one third of 100.
        /// </summary>
        private const decimal _taux33unTiers = (decimal)100 / (decimal)3;

	}
}

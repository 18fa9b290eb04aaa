/*
 * Supplies the IConstantes2048 parameter set for plus-value calculation, with two inputs now taken
 * from the constructor: the Ligne62B rate, which defaults when 0, and a
 * ForcePersonnePhysiqueL61L62 choice. Compared with Constantes2012_Août in this document, the
 * prélèvement social rate is 4.5 instead of 5.4, the Ligne74 rate is 2.0 instead of 1.1, and
 * TauxLigne62C is 75 instead of 50. The non-cooperative list also differs, the UK territory list
 * is null, and the L80 surcharge mode is TableauJanvier2013. Both stored fields are readonly and
 * collections are rebuilt per read, so an instance never changes after construction.
 */
using System;
using System.Collections.Generic;
using static Ralbenex.WinNotaires.Teleactes.Common.Pvi.LiquidationDroitsType;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Nouveau système calcul des PV au 1 er Janvier 2013
    /// </summary>
    
	public class Constantes2013_Janvier : IConstantes2048
	{
        /// <summary>
        /// Holds the possibly defaulted Ligne62B rate computed in the constructor; read only by
        /// TauxLigne62B.
        /// </summary>
        private readonly decimal _tauxLigne62B;
        private readonly ForcePersonnePhysiqueL61L62 _personnePhysiqueForceTauxL61L62 = ForcePersonnePhysiqueL61L62.None;

        /// <summary>
        /// A tauxLigne62B of exactly 0 becomes _taux33unTiers (100/3); any other value is stored
        /// unchanged, including a negative one, so 19 stays 19. The force value is kept as passed
        /// and returned by PersonnePhysique_ForceL61L62.
        /// </summary>
        public Constantes2013_Janvier(decimal tauxLigne62B, ForcePersonnePhysiqueL61L62 personnePhysiqueForceTauxL61L62)
        {
            // si non renseigné la pv est à 33.3333 %
            _tauxLigne62B = tauxLigne62B == 0 ? _taux33unTiers : tauxLigne62B;
            _personnePhysiqueForceTauxL61L62 = personnePhysiqueForceTauxL61L62;
        }

		public decimal TauxCSG { get { return (decimal)8.2; } }
		public decimal TauxCRDS { get { return (decimal)0.5; } }
        /// <summary>
        /// Percent on a 0–100 scale: 4.5 stands for 4.5 %.
        /// </summary>
        public decimal TauxPrelevementSocial { get { return (decimal)4.5; } }
        public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne73 { get { return (decimal)0.3; } }

        public decimal TauxImpositionResidentFranceEtCEExtended { get { return 19; } }
        public decimal TauxImpositionResidentHorsCE { get { return _taux33unTiers; } }
        public decimal AbattementNombreAnneesARetrancher { get { return 5; } }
        /// <summary>
        /// Keys run from 0 to 30 only. Years 0–5 give 0, then the value rises by 2 a year to 24 at
        /// year 17, by 4 a year to 52 at year 24, and by 8 a year to 100 at year 30; for example,
        /// 22 years gives 44. Reading a key above 30 with the indexer throws KeyNotFoundException.
        /// Each get returns a new dictionary.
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
        /// Null rather than empty, so a caller must check for null before any lookup.
        /// </summary>
        public Dictionary<int, decimal> AbattementTauxMultiplicateurPS { get { return null; } }

        public bool HasLigne74 { get { return true; } }
        /// <summary>
        /// Uses the m suffix, so 2.0m is an exact decimal literal with no cast.
        /// </summary>
        public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne74 { get { return 2.0m; } }
        public bool IsTFCTC_Format2009 { get { return true; } }

        /// <summary>
        /// Upper-case names in a new list per read. Both "ILES VIERGES BRITANNIQUES" and "VIERGES
        /// BRITANNIQUES (ILES)" appear, so either word order matches exactly.
        /// </summary>
        public List<string> EtatsNonCooperatifs
        {
            get
            {
                return new List<string>()
	        	{	 						
		 		    "BERMUDES",
		 		    "BOTSWANA",
				    "BRUNEI",
				    "GUATEMALA",
				    "MARSHALL (ILES)",
                    "ILES VIERGES BRITANNIQUES",
                    "VIERGES BRITANNIQUES (ILES)",
                    "JERSEY",
				    "MONTSERRAT",
				    "NAURU",
                    "NIUE",
	        	};
            }	        
        }
        /// <summary>
        /// Territory codes kept as strings, compared as text rather than numbers.
        /// </summary>
        public List<string> DepartementsFrancaisSurtaxes { get { return new List<string>() { "987", "988", "975", "976" }; } }
        /// <summary>
        /// Null, not an empty list; enumerating it without a check throws NullReferenceException.
        /// </summary>
        public List<string> EtatsRoyaumeUniSurtaxes { get { return null; } }

        /// <summary>
        /// Returns _taux33unTiers, as do TauxImpositionResidentHorsCE and TauxCaseDA.
        /// </summary>
        public decimal TauxLigne62A { get { return _taux33unTiers; } }
        public decimal TauxLigne62B { get { return _tauxLigne62B; } }
        public decimal TauxCaseDA { get { return _taux33unTiers; } }
        public decimal TauxCaseE { get { return (decimal)75; } }
        /// <summary>
        /// TauxLigne62C now matches TauxCaseE at 75.
        /// </summary>
        public decimal TauxLigne62C { get { return (decimal)75; } }
        public bool HasLigne62B { get { return true; } }
        public bool HasLigne62C { get { return true; } }

        public decimal TCTNRC_AbattementTauxMultiplicateur { get { return (decimal)10; } }
        public int TCTNRC_PlancherTrancheA { get { return 10; } }
        public int TCTNRC_PlafondTrancheA { get { return 30; } }
        public decimal TCTNRC_TauxTrancheA { get { return (decimal)5; } }
        public decimal TCTNRC_TauxTrancheB { get { return (decimal)10; } }

        public bool EveryBody_paye_Ligne70_74 { get { return true; } }

        /// <summary>
        /// Selects the TableauJanvier2013 mode of SurtaxeL80 instead of None.
        /// </summary>
        public SurtaxeL80.ModalitesCalcul SurtaxeL80ModalitesCalcul { get { return SurtaxeL80.ModalitesCalcul.TableauJanvier2013; } }
        /// <summary>
        /// Returns whatever the constructor received; this is the only instance-dependent flag
        /// here.
        /// </summary>
        public ForcePersonnePhysiqueL61L62 PersonnePhysique_ForceL61L62 { get { return _personnePhysiqueForceTauxL61L62; } }
        public bool CerfaValueRequired { get { return false; } }
        public bool ExonerationPlusValueL45Enabled { get { return true; } }
        /// <summary>
        /// Each exceptional abatement rate is decimal.MinValue, about −7.9 × 10^28, far from the
        /// 0–100 range used by the other rates.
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
        /// Null, like the PS abatement table, rather than an empty list.
        /// </summary>
        public List<decimal> ListeTauxAbattementExceptionnelGlobal { get { return null; } }

        /// <summary>
        /// Compile-time constant, so the constructor's default can use it even though it is
        /// declared last. The decimal result of 100/3 is rounded, not exact.
        /// </summary>
        private const decimal _taux33unTiers = (decimal)100 / (decimal)3;

	}
}

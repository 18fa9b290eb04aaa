using System;
using System.Collections.Generic;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public class Constantes2013_Septembre : IConstantes2048
    {
        /// <summary>
        /// Decimal division, so the value is 33.333… rounded to decimal precision rather than an
        /// exact third. It is returned unchanged by TauxImpositionResidentHorsCE, TauxLigne62A and
        /// TauxCaseDA, and it is the fallback of TauxLigne62B.
        /// </summary>
        private const decimal _taux33unTiers = (decimal)100 / 3;

        private readonly decimal _tauxLigne62B;

        /// <summary>
        /// These four flags keep their default false unless the constructor's Loi201309 and IMM
        /// branch sets them.
        /// </summary>
        private readonly bool _exonerationPlusValueL45Enabled;
        private readonly bool _abattementExceptionnelL47Enabled;
        private readonly bool _exonerationPlusValueL95Enabled;
        private readonly bool _abattementExceptionnelL97Enabled;

        /// <summary>
        /// Both tables stay null unless a schema and cerfa branch of the constructor fills them,
        /// and callers then receive that null through the matching properties.
        /// </summary>
        private readonly Dictionary<Int32, decimal> _abattementTauxMultiplicateur = null;
        private readonly Dictionary<Int32, decimal> _abattementTauxMultiplicateurPS = null;

        private readonly bool _useAssiettePSForPrelevementsSociaux;
        private readonly LiquidationDroitsType.ForcePersonnePhysiqueL61L62 _personnePhysiqueForceTauxL61L62 = LiquidationDroitsType.ForcePersonnePhysiqueL61L62.None;
        public Constantes2013_Septembre(PlusValuesImmo plusValueImmo)
        {
            decimal taux_Saisi = plusValueImmo.Formulaire2048.AssociesPresents.TauxImpositionCaseD;
            // A zero entry means no rate was typed, so 33⅓ is used instead. Entering 0 gives
            // 33.333…, while entering 19 keeps 19.
            _tauxLigne62B = (taux_Saisi == 0) ? _taux33unTiers : taux_Saisi;
            LiquidationDroitsType.ForcePersonnePhysiqueL61L62 personnePhysiqueForceTaux = plusValueImmo.Formulaire2048.Liquidation.PersonnePhysique_ForceL61L62;
            _personnePhysiqueForceTauxL61L62 = personnePhysiqueForceTaux;


            if (plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 && plusValueImmo.Cerfa2048_IMM_SD)
            {
                // exonération par décret ou abattement global du cerfa sur les pages IMM (cerfa 50489)
                _exonerationPlusValueL45Enabled = true;
                // L47 and L97 read the same input flag, so both abattements are on unless the form
                // marks the exceptional abattement as inactive.
                _abattementExceptionnelL47Enabled = !plusValueImmo.Formulaire2048.Liquidation.AbattementExceptionnelSurPlusValueNetteImposableInactif;
                _exonerationPlusValueL95Enabled = true;
                _abattementExceptionnelL97Enabled = !plusValueImmo.Formulaire2048.Liquidation.AbattementExceptionnelSurPlusValueNetteImposableInactif;
                _useAssiettePSForPrelevementsSociaux = true;
            }

            // Keys run from 0 to 22. The rate is 0 up to 5 years, then rises 6 points a year, from
            // 6 at year 6 to 96 at year 21, and reaches 100 at year 22. There is no key above 22.
            if (plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 && plusValueImmo.Cerfa2048_IMM_SD)
            {
                // cerfa 50489
                _abattementTauxMultiplicateur = new Dictionary<Int32, decimal>()
                                                    {
                                                        // durées non utilisées dans le tableau
                                                        {0, 0m}, {1, 0m}, {2, 0m}, {3, 0m}, {4, 0m}, {5, 0m},

                                                        // utilisées dans le tableau ( TABLEAU SEPTEMBRE 2013)
                                                        {6,   6m}, {7,  12}, {8,  18}, {9,  24}, {10, 30}, {11, 36}, {12, 42}, {13, 48}, {14, 54}, {15, 60}, {16, 66}, {17, 72}, {18, 78}, {19, 84}, {20, 90}, {21, 96}, {22, 100}
                                                    };
                // Keys run from 0 to 30. The rate rises 1.65 a year (16.5/10), from 1.65 at year 6
                // to 26.4 at year 21. It is 28 at year 22, then rises 9 a year to 100 at year 30.
                _abattementTauxMultiplicateurPS = new Dictionary<Int32, decimal>()
                                                      {
                                                          // durées non utilisées dans le tableau
                                                          {0, 0m}, {1, 0m}, {2, 0m}, {3, 0m}, {4, 0m}, {5, 0m},

                                                          // utilisées dans le tableau (nouveau tableau SEPTEMBRE 2013)
                                                          { 6, (decimal)16.5/10}, {7, (decimal)33.0/10}, {8,  (decimal)49.5/10},  // de 6 à  8 ans
                                                          { 9, (decimal)66.0/10}, {10, (decimal)82.5/10}, {11, (decimal)99.0/10},// de 9 à 11 ans
                                                          { 12, (decimal)115.5/10}, {13, (decimal)132.0/10},   // de 12 à 13 ans
                                                          { 14, (decimal)148.5/10}, // 14 ans
                                                          { 15, (decimal)165.0/10}, {16, (decimal)181.5/10}, {17, (decimal)198.0/10}, // de 15 à 17 ans
                                                          { 18, (decimal)214.5/10}, {19, (decimal)231.0/10}, {20, (decimal)247.5/10}, // de 18 à 20 ans

                                                          { 21, (decimal)264.0/10}, // 21 ans 

                                                          { 22, 28m}, {23, 37}, {24, 46}, {25, 55}, {26, 64}, {27, 73}, {28, 82}, {29, 91}, {30, 100}
                                                      };

            }

            // This branch runs after the IMM branch, so if both cerfa flags are set, this TAB
            // table replaces the IMM one and the PS table goes back to null. Keys 0 to 30 rise 2 a
            // year to 24 at year 17, then 4 a year to 52 at year 24, then 8 a year to 100 at year
            // 30.
            if (plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 && plusValueImmo.Cerfa2048_TAB_SD)
            {
                // cerfa 50488 ; taux imposable dirigeants non-immobilier
                _abattementTauxMultiplicateur = new Dictionary<Int32, decimal>()
                                                    {
                                                        {0, 0m}, {1, 0m}, {2, 0m}, {3, 0m}, {4, 0m}, {5, 0m}, // durées non utilisées dans le tableau
                                                        {6,    2m}, {7,   4}, {8,   6}, {9,   8}, {10,  10}, {11,  12}, {12,  14}, {13,  16}, {14,  18}, {15, 20}, {16,  22}, {17,  24},
                                                        {18,  28}, {19, 32}, {20, 36}, {21, 40}, {22,  44}, {23,  48}, {24,  52}, {25,  60}, {26,  68}, {27, 76}, {28,  84}, {29,  92}, {30, 100}
                                                    };
                _abattementTauxMultiplicateurPS = null; // pas de fractions pour taux PS en projet, dans le cerfa 50488
            }
        }

        #region IConstantes2048 Members
        // MATHS VARIABLES CORRESPONDANT a des VARIABLES du CERFA

        public decimal TauxCSG { get { return (decimal)82 / 1000 * 100; } } // 8,2%
        /// <summary>
        /// Rates are expressed as percentages. (decimal)5 / 1000 * 100 gives 0.5, and the
        /// neighbouring lines give 8.2, 4.5 and 0.3 in the same way.
        /// </summary>
        public decimal TauxCRDS { get { return (decimal)5 / 1000 * 100; } } // 0.5%
        public decimal TauxPrelevementSocial { get { return (decimal)45 / 1000 * 100; } } // 4,5%
        public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne73 { get { return (decimal)3 / 1000 * 100; } } // 0,3%

        public decimal TauxImpositionResidentFranceEtCEExtended { get { return 19; } } // 19%

        public decimal TauxImpositionResidentHorsCE { get { return _taux33unTiers; } } // 33¹/₃%

        public decimal AbattementNombreAnneesARetrancher { get { return 5; } }
        /// <summary>
        /// Returns the constructor's table, or null when the schema is not Loi201309 or neither
        /// cerfa flag is set.
        /// </summary>
        public Dictionary<Int32, decimal> AbattementTauxMultiplicateur { get { return _abattementTauxMultiplicateur; } }
        public Dictionary<Int32, decimal> AbattementTauxMultiplicateurPS { get { return _abattementTauxMultiplicateurPS; } }

        public bool HasLigne74 { get { return true; } }
        public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne74 { get { return (decimal)20 / 1000 * 100; } } // 2%

        /// <summary>
        /// Affiche la TFCTC au format 2009
        /// </summary>
        public bool IsTFCTC_Format2009 { get { return true; } }

        public List<string> EtatsNonCooperatifs
        {
            get
            {
                // A new list is built on every read, so a caller that changes it affects no other
                // caller.
                return new List<string>() { "BERMUDES",
                                            "BOTSWANA",
                                            "BRUNEI",
                                            "GUATEMALA",
                                            "MARSHALL (ILES)",
                                            "ILES VIERGES BRITANNIQUES",
                                            "VIERGES BRITANNIQUES (ILES)",
                                            "JERSEY",
                                            "MONTSERRAT",
                                            "NAURU",
                                            "NIUE" };
            }
        }

        public List<string> DepartementsFrancaisSurtaxes
        {
            get
            {
                // Entries are three-digit codes held as strings, and a fresh list is returned on
                // each read.
                return new List<string>() 
                {   
                    "987", // POLYNESIE FRANCAISE 
                    "988", // NOUVELLE CALEDONIE 
                    "975", // SAINT PIERRE ET MIQUELON 
                    "976"  // MAYOTTE
                };
            }
        }

        /// <summary>
        /// Returns null rather than an empty list, unlike the two lists above.
        /// </summary>
        public List<string> EtatsRoyaumeUniSurtaxes { get { return null; } }

        public decimal TauxLigne62A { get { return _taux33unTiers; } }
        public decimal TauxLigne62B { get { return _tauxLigne62B; } }
        public decimal TauxCaseDA { get { return _taux33unTiers; } }
        /// <summary>
        /// Fixed at 75 percent, the same value as TauxLigne62C below.
        /// </summary>
        public decimal TauxCaseE { get { return 75; } }
        public decimal TauxLigne62C { get { return 75; } }
        public bool HasLigne62B { get { return true; } }
        public bool HasLigne62C { get { return true; } }

        public decimal TCTNRC_AbattementTauxMultiplicateur { get { return 10; } }
        public int TCTNRC_PlancherTrancheA { get { return 10; } }
        public int TCTNRC_PlafondTrancheA { get { return 30; } }
        public decimal TCTNRC_TauxTrancheA { get { return 5; } }
        public decimal TCTNRC_TauxTrancheB { get { return 10; } }
        public bool EveryBody_paye_Ligne70_74 { get { return true; } }
        public Resultats.SurtaxeL80.ModalitesCalcul SurtaxeL80ModalitesCalcul { get { return Resultats.SurtaxeL80.ModalitesCalcul.TableauSeptembre2013; } }

        /// <summary>
        /// Holds the form's forced L61/L62 choice as it was read by the constructor.
        /// </summary>
        public LiquidationDroitsType.ForcePersonnePhysiqueL61L62 PersonnePhysique_ForceL61L62 { get { return _personnePhysiqueForceTauxL61L62; } }
        public bool CerfaValueRequired { get { return true; } }
        public bool ExonerationPlusValueL45Enabled { get { return _exonerationPlusValueL45Enabled; } }
        /// <summary>
        /// Returns 25 when the L47 abattement is enabled and -1 otherwise. The same rule applies to
        /// L97 below.
        /// </summary>
        public decimal TauxAbattementExceptionnelL47 { get { return _abattementExceptionnelL47Enabled ? 25 : -1; } }

        public bool ExonerationPlusValueL95Enabled { get { return _exonerationPlusValueL95Enabled; } }
        public decimal TauxAbattementExceptionnelL97 { get { return _abattementExceptionnelL97Enabled ? 25 : -1; } }

        public bool HasLigne94DansFractionTAB { get { return false; } }
        public bool CaseDASurLigne62_1 { get { return false; } }
        /// <summary>
        /// True only in the Loi201309 IMM case, and false in every other case.
        /// </summary>
        public bool UseAssiettePSForPrelevementsSociaux { get { return _useAssiettePSForPrelevementsSociaux; } }
        public bool ExonerationPlusValueGlobaleEnabled { get { return false; } }
        public bool ExonerationPlusValueGlobalePSEnabled { get { return false; } }
        /// <summary>
        /// Fixed at -1, the same value that L47 and L97 return when they are disabled.
        /// </summary>
        public decimal TauxAbattementExceptionnelGlobal { get { return -1; } }
        public decimal TauxAbattementExceptionnelGlobalPS { get { return -1; } }

        public bool PersonnesPhysiquesNonSurtaxees { get { return false; } }
        public bool ligne61_2Vide { get { return false; } }
        #endregion

        #region IConstantes2048 Members


        /// <summary>
        /// Always null, so callers get no list of global abattement rates from this class.
        /// </summary>
        public List<decimal> ListeTauxAbattementExceptionnelGlobal
        {
            get { return null; }
        }

        #endregion
    }
}

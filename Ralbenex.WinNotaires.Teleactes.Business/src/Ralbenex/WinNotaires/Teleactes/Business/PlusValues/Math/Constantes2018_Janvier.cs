/*
 * Supplies one fixed set of rates, switches and lookup tables to the 2048 capital gains
 * computation through IConstantes2048. The constructor reads a PlusValuesImmo once. It takes the
 * case D rate and the L61/L62 override from the form, then calls SetAbattements to choose the
 * exoneration and exceptional abatement switches for the saved schema version. It then builds the
 * per-year abatement tables, but only for three schema versions combined with an IMM or TAB form
 * flag. Nothing in the class changes that state afterwards: each property returns either a
 * captured value or a hard-coded constant.
 */
using System.Collections.Generic;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Ces constantes sont celles des calculs des impots pour 2018 dont les formulaires sont en janvier 2019
    /// </summary>
    public class Constantes2018_Janvier : IConstantes2048
    {
        #region champs

        /// <summary>
        /// Holds the form's case D rate, or the 33 1/3 default when the form holds zero, and is
        /// returned unchanged by TauxLigne62B.
        /// </summary>
        private readonly decimal _tauxLigne62B;

        /// <summary>
        /// The None initialiser never survives, because the constructor overwrites this field with
        /// the form's value on every path.
        /// </summary>
        private readonly LiquidationDroitsType.ForcePersonnePhysiqueL61L62 _personnePhysiqueForceTauxL61L62 = LiquidationDroitsType.ForcePersonnePhysiqueL61L62.None;

        /// <summary>
        /// These six switches start false and only SetAbattements sets them; a schema version that
        /// matches neither of its branches leaves every one of them false.
        /// </summary>
        private bool _exonerationPlusValueL45Enabled;
        private bool _abattementExceptionnelL47Enabled;
        private bool _exonerationPlusValueL95Enabled;
        private bool _abattementExceptionnelL97Enabled;
        private bool _exonerationPlusValueGlobaleEnabled;
        private bool _exonerationPlusValuePSGlobaleEnabled;
        /// <summary>
        /// Nothing in this class assigns the two global rates, so their getters report -1, the same
        /// marker the L47 and L97 rates return when their abatement is off.
        /// </summary>
        private decimal _tauxAbattementExceptionnelGlobal = -1M;
        private decimal _tauxAbattementExceptionnelPSGlobal = -1M;
        /// <summary>
        /// Holds 70 and 85 only for schema Loi201410 or Loi201603a and stays null otherwise;
        /// ListeTauxAbattementExceptionnelGlobal hands out this same instance, so an edit by one
        /// caller is seen by later readers of this object.
        /// </summary>
        private List<decimal> _listeTauxAbattementExceptionnel;
        /// <summary>
        /// Maps a year count to the main abatement rate. It stays null unless the constructor's
        /// schema and form test passes, so readers of AbattementTauxMultiplicateur must allow for
        /// null.
        /// </summary>
        private readonly Dictionary<int, decimal> _abattementTauxMultiplicateur;
        /// <summary>
        /// Companion table for the social levies, null under the same conditions; it runs to key
        /// 30, while the main table stops at 22.
        /// </summary>
        private readonly Dictionary<int, decimal> _abattementTauxMultiplicateurPS;
        private readonly bool _useAssiettePSForPrelevementsSociaux;

        /// <summary>
        /// Taux en cours au moment du rédaction du code : 33 + 1/3
        /// </summary>
        private static readonly decimal _taux33unTiers = 33.333333333333333333333333333M;

        #endregion champs

        /// <summary>
        /// Calcule les constantes concernant les opérations imm au 01/01/2018  dont les formulaires sont en l'an 2019.
        /// </summary>
        /// <param name="plusValueImmo"></param>
        public Constantes2018_Janvier(PlusValuesImmo plusValueImmo)
        {
            // Caractéristiques des années d'assujettissement
            decimal tauxCaseD = plusValueImmo.Formulaire2048.AssociesPresents.TauxImpositionCaseD;
            // Zero is read as no rate entered. With TauxImpositionCaseD = 0 the field takes
            // 33.333..., and with 25 it keeps 25, so a real zero rate cannot pass through this
            // field.
            _tauxLigne62B = tauxCaseD == 0 ? _taux33unTiers : tauxCaseD;

            // Case pour forcer la règle de calcul de la ligne 46
            LiquidationDroitsType.ForcePersonnePhysiqueL61L62 forceL61L62 = plusValueImmo.Formulaire2048.Liquidation.PersonnePhysique_ForceL61L62;
            // Copied once so that PersonnePhysique_ForceL61L62 reports the form's choice without
            // reading the form again.
            _personnePhysiqueForceTauxL61L62 = forceL61L62;

            // Abattements principal
            SetAbattements(plusValueImmo);

            // Set unconditionally, unlike the abatement switches, so
            // UseAssiettePSForPrelevementsSociaux is true for every schema and form.
            _useAssiettePSForPrelevementsSociaux = true;

            // Abattements par années d'assujettissement
            if ((plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 ||
                plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201410 ||
                 plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a)
                && plusValueImmo.Cerfa2048_IMM_SD)
            {
                // Keys 0 to 5 give 0, then each year from 6 to 21 adds 6 points (key 10 gives 30),
                // and key 22 gives 100. There is no key above 22, so an indexer lookup with a
                // larger count throws KeyNotFoundException.
                _abattementTauxMultiplicateur = new Dictionary<int, decimal>
                {
                    {0, 0M},
                    {1, 0M},
                    {2, 0M},
                    {3, 0M},
                    {4, 0M},
                    {5, 0M},
                    {6, 6M},
                    {7, 12M},
                    {8, 18M},
                    {9, 24M},
                    {10, 30M},
                    {11, 36M},
                    {12, 42M},
                    {13, 48M},
                    {14, 54M},
                    {15, 60M},
                    {16, 66M},
                    {17, 72M},
                    {18, 78M},
                    {19, 84M},
                    {20, 90M},
                    {21, 96M},
                    {22, 100M}
                };

                // Keys 0 to 5 give 0, each year from 6 to 21 adds 1.65 (key 10 gives 8.25), and
                // key 22 gives 28. Each year from 23 to 30 then adds 9, so key 23 gives 37 and key
                // 30 gives 100.
                _abattementTauxMultiplicateurPS = new Dictionary<int, decimal>
                {
                    {0, 0M},
                    {1, 0M},
                    {2, 0M},
                    {3, 0M},
                    {4, 0M},
                    {5, 0M},
                    {6, 1.65M},
                    {7, 3.30M},
                    {8, 4.95M},
                    {9, 6.60M},
                    {10, 8.25M},
                    {11, 9.90M},
                    {12, 11.55M},
                    {13, 13.20M},
                    {14, 14.85M},
                    {15, 16.50M},
                    {16, 18.15M},
                    {17, 19.80M},
                    {18, 21.45M},
                    {19, 23.10M},
                    {20, 24.75M},
                    {21, 26.40M},
                    {22, 28M},
                    {23, 37M},
                    {24, 46M},
                    {25, 55M},
                    {26, 64M},
                    {27, 73M},
                    {28, 82M},
                    {29, 91M},
                    {30, 100M}
                };
            }

            // Same schema test with the TAB form flag, building tables of equal contents. When
            // both form flags are true, this pair replaces the first pair with identical values;
            // when neither is true, both dictionaries stay null.
            if ((plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 ||
                 plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201410 ||
                 plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a)
                && plusValueImmo.Cerfa2048_TAB_SD)
            {
                _abattementTauxMultiplicateur = new Dictionary<int, decimal>
                {
                    {0, 0M},
                    {1, 0M},
                    {2, 0M},
                    {3, 0M},
                    {4, 0M},
                    {5, 0M},
                    {6, 6M},
                    {7, 12M},
                    {8, 18M},
                    {9, 24M},
                    {10, 30M},
                    {11, 36M},
                    {12, 42M},
                    {13, 48M},
                    {14, 54M},
                    {15, 60M},
                    {16, 66M},
                    {17, 72M},
                    {18, 78M},
                    {19, 84M},
                    {20, 90M},
                    {21, 96M},
                    {22, 100M}
                };

                _abattementTauxMultiplicateurPS = new Dictionary<int, decimal>
                {
                    {0, 0M},
                    {1, 0M},
                    {2, 0M},
                    {3, 0M},
                    {4, 0M},
                    {5, 0M},
                    {6, 1.65M},
                    {7, 3.30M},
                    {8, 4.95M},
                    {9, 6.60M},
                    {10, 8.25M},
                    {11, 9.90M},
                    {12, 11.55M},
                    {13, 13.20M},
                    {14, 14.85M},
                    {15, 16.50M},
                    {16, 18.15M},
                    {17, 19.80M},
                    {18, 21.45M},
                    {19, 23.10M},
                    {20, 24.75M},
                    {21, 26.40M},
                    {22, 28M},
                    {23, 37M},
                    {24, 46M},
                    {25, 55M},
                    {26, 64M},
                    {27, 73M},
                    {28, 82M},
                    {29, 91M},
                    {30, 100M}
                };
            }
        }

        /// <summary>
        /// Définit l'exonération et le taux d'abattement exceptionnel en fonction du schéma et de la nature des biens.
        /// </summary>
        private void SetAbattements(PlusValuesImmo plusValueImmo)
        {
            // Loi201309 counts only together with the IMM form flag; with that schema and no IMM
            // flag, this method sets nothing and every switch stays false.
            if (plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 && plusValueImmo.Cerfa2048_IMM_SD)
            {
                _exonerationPlusValueL45Enabled = true;
                // The L47 and L97 abatements are on unless the liquidation marks the exceptional
                // abatement inactive; with that marker false, TauxAbattementExceptionnelL47 later
                // returns 25.
                _abattementExceptionnelL47Enabled = !plusValueImmo.Formulaire2048.Liquidation.AbattementExceptionnelSurPlusValueNetteImposableInactif;
                _exonerationPlusValueL95Enabled = true;
                _abattementExceptionnelL97Enabled = !plusValueImmo.Formulaire2048.Liquidation.AbattementExceptionnelSurPlusValueNetteImposableInactif;
                _exonerationPlusValueGlobaleEnabled = false;
                _exonerationPlusValuePSGlobaleEnabled = false;
            }

            // Tests no form flag and swaps the per-line switches for the two global ones; the two
            // if blocks test different schema values, so at most one of them runs.
            if (plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201410 ||
                plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a)
            {
                _exonerationPlusValueL45Enabled = false;
                _abattementExceptionnelL47Enabled = false;
                _exonerationPlusValueL95Enabled = false;
                _abattementExceptionnelL97Enabled = false;
                _exonerationPlusValueGlobaleEnabled = true;
                _exonerationPlusValuePSGlobaleEnabled = true;
                // Either branch yields the list 70, 85, so the result does not depend on
                // Cerfa2048_TAB_SD.
                if (plusValueImmo.Cerfa2048_TAB_SD)
                {
                    _listeTauxAbattementExceptionnel = new List<decimal> {70M, 85M};
                }
                else
                {
                    _listeTauxAbattementExceptionnel = new List<decimal> { 70M, 85M };
                }
            }
        }

        #region Propriétés

        #region Contributions annexes et prélèvements sociaux

        /// <summary>
        /// The social levy rates in this region, plus
        /// TauxContributionAdditionnelleAuPrelevementSocialLigne74, total 17.2 (9.9 + 0.5 + 4.5 +
        /// 0.3 + 2.0).
        /// </summary>
        public decimal TauxCSG
        {
            get { return 9.9M; }
        }

        public decimal TauxCRDS
        {
            get { return 0.5M; }
        }

        public decimal TauxPrelevementSocial
        {
            get { return 4.5M; }
        }

        public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne73
        {
            get { return 0.3M; }
        }

        #endregion Contributions annexes et prélèvements sociaux

        public decimal TauxImpositionResidentFranceEtCEExtended => 19m;

        public decimal TauxImpositionResidentHorsCE
        {
            get { return _taux33unTiers; }
        }

        /// <summary>
        /// Fixed at 5; both abatement tables likewise give 0 for every key from 0 to 5.
        /// </summary>
        public decimal AbattementNombreAnneesARetrancher
        {
            get { return 5; }
        }

        /// <summary>
        /// May return null (see the constructor's schema and form test), and returns the stored
        /// dictionary, not a copy.
        /// </summary>
        public Dictionary<int, decimal> AbattementTauxMultiplicateur
        {
            get { return _abattementTauxMultiplicateur; }
        }

        public Dictionary<int, decimal> AbattementTauxMultiplicateurPS
        {
            get { return _abattementTauxMultiplicateurPS; }
        }

        public bool HasLigne74
        {
            get { return true; }
        }

        public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne74
        {
            get { return 2.0M; }
        }

        public bool IsTFCTC_Format2009
        {
            get { return true; }
        }

        /// <summary>
        /// Builds a new list on each call, so a caller may change the result without affecting
        /// later calls or other callers.
        /// </summary>
        public List<string> EtatsNonCooperatifs
        {
            get { return new List<string> { "BOTSWANA", "BRUNEI", "GUATEMALA", "MARSHALL (ILES)", "NAURU", "NIUE", /* rappel obsolète */ "NIOUE", "PANAMA" }; }
        }

        /// <summary>
        /// Also a new list on every call, holding four codes as strings.
        /// </summary>
        public List<string> DepartementsFrancaisSurtaxes
        {
            get { return new List<string> { "987", "988", "975", "976" }; }
        }

        /// <summary>
        /// Returns null rather than an empty list, so a caller that iterates the result must test
        /// for null first.
        /// </summary>
        public List<string> EtatsRoyaumeUniSurtaxes
        {
            get { return null; }
        }

        /// <summary>
        /// Unlike 62B, this rate is fixed and ignores the form's case D value.
        /// </summary>
        public decimal TauxLigne62A => 19M;

        /// <summary>
        /// Yields the rate chosen in the constructor, which is 33.333... when the form's case D
        /// rate is zero.
        /// </summary>
        public decimal TauxLigne62B => _tauxLigne62B;

        public decimal TauxCaseDA
        {
            get { return _taux33unTiers; }
        }

        public decimal TauxCaseE
        {
            get { return _taux33unTiers; }
        }

        public decimal TauxLigne62C
        {
            get { return _taux33unTiers; }
        }

        public bool HasLigne62B
        {
            get { return true; }
        }

        public bool HasLigne62C
        {
            get { return true; }
        }

        public bool CerfaValueRequired => true;

        /// <summary>
        /// The TCTNRC values are constants and do not depend on the PlusValuesImmo passed to the
        /// constructor.
        /// </summary>
        public decimal TCTNRC_AbattementTauxMultiplicateur
        {
            get { return 10; }
        }

        public int TCTNRC_PlancherTrancheA
        {
            get { return 10; }
        }

        public int TCTNRC_PlafondTrancheA
        {
            get { return 30; }
        }

        public decimal TCTNRC_TauxTrancheA
        {
            get { return 5M; }
        }

        public decimal TCTNRC_TauxTrancheB
        {
            get { return 10M; }
        }

        /// <summary>
        /// Le Groupe qui a arrêté les bases de validation Immo ne partage pas mon avis sur la ligne et l'axe 89
        /// ils veulent que les pretaro soit payés dans le même axe que la CASD et le reste du CA
        /// modifié le 12/11/2013 suite à mails de confirmation ANTTIC
        /// </summary>
        public bool EveryBody_paye_Ligne70_74 => true;

        /// <summary>
        /// Fixed to the TableauSeptembre2013 mode for every instance.
        /// </summary>
        public Resultats.SurtaxeL80.ModalitesCalcul SurtaxeL80ModalitesCalcul =>
            Resultats.SurtaxeL80.ModalitesCalcul.TableauSeptembre2013;

        public LiquidationDroitsType.ForcePersonnePhysiqueL61L62 PersonnePhysique_ForceL61L62
        {
            get { return _personnePhysiqueForceTauxL61L62; }
        }

        #region Opérations à l'étranger

        public bool ExonerationPlusValueL45Enabled
        {
            get { return _exonerationPlusValueL45Enabled; }
        }

        /// <summary>
        /// Returns 25 when the constructor enabled the L47 abatement and -1 otherwise. For
        /// Loi201410 or Loi201603a it is always -1, because SetAbattements clears the switch.
        /// </summary>
        public decimal TauxAbattementExceptionnelL47
        {
            get { return _abattementExceptionnelL47Enabled ? 25M : -1M; }
        }

        public bool ExonerationPlusValueL95Enabled
        {
            get { return _exonerationPlusValueL95Enabled; }
        }

        /// <summary>
        /// Uses the same rule on its own switch, which SetAbattements sets exactly like the L47
        /// one, so the two rates always agree.
        /// </summary>
        public decimal TauxAbattementExceptionnelL97
        {
            get { return _abattementExceptionnelL97Enabled ? 25M : -1M; }
        }

        public bool UseAssiettePSForPrelevementsSociaux
        {
            get { return _useAssiettePSForPrelevementsSociaux; }
        }

        #endregion

        public bool ExonerationPlusValueGlobaleEnabled
        {
            get { return _exonerationPlusValueGlobaleEnabled; }
        }

        public decimal TauxAbattementExceptionnelGlobal
        {
            get { return _tauxAbattementExceptionnelGlobal; }
        }

        public bool ExonerationPlusValueGlobalePSEnabled
        {
            get { return _exonerationPlusValuePSGlobaleEnabled; }
        }

        public decimal TauxAbattementExceptionnelGlobalPS
        {
            get { return _tauxAbattementExceptionnelPSGlobal; }
        }

        /// <summary>
        /// Null unless the schema is Loi201410 or Loi201603a; each call returns the same list
        /// instance.
        /// </summary>
        public List<decimal> ListeTauxAbattementExceptionnelGlobal => _listeTauxAbattementExceptionnel;

        public bool HasLigne94DansFractionTAB => true;

        /// <summary>
        /// Case D déplacée sur 62_1 à partir de 2018 pour les gens sans médaillons
        /// </summary>
        public bool CaseDASurLigne62_1 => true;

        public bool PersonnesPhysiquesNonSurtaxees { get { return true; } }

        /// <summary>
        /// Voir ligne 61_2 du formulaire 2048 SD, où le montant pour cette case chez les personnes physiques est  toujours à zero
        /// Le montant se calcul à l'aide des cases 47 à 49
        /// </summary>
        public bool ligne61_2Vide => true; 

        #endregion Propriétés
    }
}

using System;
using System.Collections.Generic;
using static Ralbenex.WinNotaires.Teleactes.Common.Pvi.LiquidationDroitsType;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Constantes à utiliser pour les PVI 2016 de Mars.
    /// </summary>
    public class Constantes2016_Mars : IConstantes2048
    {
        /// <summary>
        /// Taux d'abattement exceptionnel global.
        /// </summary>
        private decimal _tauxAbattementExceptionnelGlobal = decimal.MinValue;

        /// <summary>
        /// Taux d'abattement exceptionnel global pour les prélèvements sociaux.
        /// </summary>
        private decimal _tauxAbattementExceptionnelPSGlobal = decimal.MinValue;

        #region Variables privées
        /// <summary>
        /// Taux d'imposition d'un tiers.
        /// </summary>
        private const decimal _taux33unTiers = 33.333333333333333333333333333m;

        /// <summary>
        /// Le taux d'imposition pour la résidence fiscale dans un état du CE.
        /// </summary>
        private readonly decimal _tauxLigne62B;

        /// <summary>
        /// Indique si l'exonération des PV L45 est autorisée.
        /// </summary>
        private bool _exonerationPlusValueL45Enabled;

        /// <summary>
        /// Indique si l'abattement exceptionnel pour PV L47 est autorisée.
        /// </summary>
        private bool _abattementExceptionnelL47Enabled;

        /// <summary>
        /// Indique si l'exonération des PV L95 est autorisée.
        /// </summary>
        private bool _exonerationPlusValueL95Enabled;

        /// <summary>
        /// Indique si l'abattement exceptionnel pour PV L97 est autorisée.
        /// </summary>
        private bool _abattementExceptionnelL97Enabled;

        /// <summary>
        /// Indique si l'existence d'une exonération des PV Globale est autorisée.
        /// </summary>
        private bool _exonerationPlusValueGlobaleEnabled;

        /// <summary>
        /// Indique si l'existence d'une exonération des PV PS Globales autorisée.
        /// </summary>
        private bool _exonerationPlusValuePSGlobaleEnabled;

        /// <summary>
        /// Abattement progressif
        /// </summary>
        private readonly Dictionary<int, decimal> _abattementTauxMultiplicateur;

        /// <summary>
        /// Abattement progressif PS
        /// </summary>
        private readonly Dictionary<int, decimal> _abattementTauxMultiplicateurPS;

        /// <summary>
        /// Indique si l'assiette PS est utilisée pour les prélèvements sociaux.
        /// </summary>
        private readonly bool _useAssiettePSForPrelevementsSociaux;

        /// <summary>
        /// Forçage du taux des lignes 61 et 62 pour les personnes physiques.
        /// </summary>
        private readonly ForcePersonnePhysiqueL61L62 _personnePhysiqueForceTauxL61L62 = ForcePersonnePhysiqueL61L62.None;

        #endregion Variables privées

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de Constantes2016_Mars.
        /// </summary>
        public Constantes2016_Mars(PlusValuesImmo plusValueImmo)
        {
            decimal tauxLigne62D = plusValueImmo.Formulaire2048.AssociesPresents.TauxImpositionCaseD;
            _tauxLigne62B = tauxLigne62D == 0m ? _taux33unTiers : tauxLigne62D;

            // The enum value is copied, so PersonnePhysique_ForceL61L62 keeps the setting the form
            // had at construction.
            _personnePhysiqueForceTauxL61L62 = plusValueImmo.Formulaire2048.Liquidation.PersonnePhysique_ForceL61L62;

            // SetAbattements writes only the flags and the global rates, and the tables below
            // write only the table fields, so swapping the two steps would not change any result.
            SetAbattements(plusValueImmo);

            // This is true for every schema version and cerfa combination.
            _useAssiettePSForPrelevementsSociaux = true;

            // Loi201603a is accepted here alongside Loi201309 and Loi201410. For any other schema,
            // or with neither cerfa flag set, both table fields stay null and their getters return
            // null.
            if ((plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 || plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201410 || plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a) && plusValueImmo.Cerfa2048_IMM_SD)
            {
                // Keys 0 to 5 give 0, and each key from 6 to 21 adds 6, so key 10 gives 30 and key
                // 21 gives 96. Key 22 gives 100 and is the last key, so the Dictionary indexer
                // throws KeyNotFoundException for anything larger.
                _abattementTauxMultiplicateur = new Dictionary<int, decimal>
                {
                        { 0, 0 },
                        { 1, 0 },
                        { 2, 0 },
                        { 3, 0 },
                        { 4, 0 },
                        { 5, 0 },
                        { 6, 6 },
                        { 7, 12 },
                        { 8, 18 },
                        { 9, 24 },
                        { 10, 30 },
                        { 11, 36 },
                        { 12, 42 },
                        { 13, 48 },
                        { 14, 54 },
                        { 15, 60 },
                        { 16, 66 },
                        { 17, 72 },
                        { 18, 78 },
                        { 19, 84 },
                        { 20, 90 },
                        { 21, 96 },
                        { 22, 100 },
                };

                // The PS table adds 1.65 per key from 6 to 21, so key 10 gives 8.25 and key 21
                // gives 26.40. It reaches 28 at key 22 and then adds 9 per key, for example 55 at
                // key 25, until 100 at key 30, its last key.
                _abattementTauxMultiplicateurPS = new Dictionary<int, decimal>
                {
                        { 0, 0 },
                        { 1, 0 },
                        { 2, 0 },
                        { 3, 0 },
                        { 4, 0 },
                        { 5, 0 },
                        { 6, 1.65m },
                        { 7, 3.30m },
                        { 8, 4.95m },
                        { 9, 6.60m },
                        { 10, 8.25m },
                        { 11, 9.90m },
                        { 12, 11.55m },
                        { 13, 13.20m },
                        { 14, 14.85m },
                        { 15, 16.50m },
                        { 16, 18.15m },
                        { 17, 19.80m },
                        { 18, 21.45m },
                        { 19, 23.10m },
                        { 20, 24.75m },
                        { 21, 26.40m },
                        { 22, 28 },
                        { 23, 37 },
                        { 24, 46 },
                        { 25, 55 },
                        { 26, 64 },
                        { 27, 73 },
                        { 28, 82 },
                        { 29, 91 },
                        { 30, 100 },
                };
            }
            // When IMM_SD and TAB_SD are both set, this block replaces the tables built just
            // above. The contents are identical, so the outcome does not depend on which flag is
            // set.
            if ((plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 || plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201410 || plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a) && plusValueImmo.Cerfa2048_TAB_SD)
            {
                _abattementTauxMultiplicateur = new Dictionary<int, decimal>
                {
                        { 0, 0 },
                        { 1, 0 },
                        { 2, 0 },
                        { 3, 0 },
                        { 4, 0 },
                        { 5, 0 },
                        { 6, 6 },
                        { 7, 12 },
                        { 8, 18 },
                        { 9, 24 },
                        { 10, 30 },
                        { 11, 36 },
                        { 12, 42 },
                        { 13, 48 },
                        { 14, 54 },
                        { 15, 60 },
                        { 16, 66 },
                        { 17, 72 },
                        { 18, 78 },
                        { 19, 84 },
                        { 20, 90 },
                        { 21, 96 },
                        { 22, 100 }
                };
                // This holds the same values as the IMM_SD PS table: 1.65 per key up to 26.40,
                // then 28 at key 22, then steps of 9 to 100 at key 30.
                _abattementTauxMultiplicateurPS = new Dictionary<int, decimal>
                {
                        { 0, 0 },
                        { 1, 0 },
                        { 2, 0 },
                        { 3, 0 },
                        { 4, 0 },
                        { 5, 0 },
                        { 6, 1.65m },
                        { 7, 3.30m },
                        { 8, 4.95m },
                        { 9, 6.60m },
                        { 10, 8.25m },
                        { 11, 9.90m },
                        { 12, 11.55m },
                        { 13, 13.20m },
                        { 14, 14.85m },
                        { 15, 16.50m },
                        { 16, 18.15m },
                        { 17, 19.80m },
                        { 18, 21.45m },
                        { 19, 23.10m },
                        { 20, 24.75m },
                        { 21, 26.40m },
                        { 22, 28 },
                        { 23, 37 },
                        { 24, 46 },
                        { 25, 55 },
                        { 26, 64 },
                        { 27, 73 },
                        { 28, 82 },
                        { 29, 91 },
                        { 30, 100 }
                };
            }
        }
        #endregion Constructeur

        #region Méthodes privées

        /// <summary>
        /// Définit les abattements en fonction des données.
        /// </summary>
        /// <param name="plusValueImmo">Formulaire de plus-value initial.</param>
        private void SetAbattements(PlusValuesImmo plusValueImmo)
        {
            // When neither branch runs, all six flags stay false and both global rates keep
            // decimal.MinValue. That is the case for Loi201309 without IMM_SD, or for a schema
            // other than the three named.
            if (plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 && plusValueImmo.Cerfa2048_IMM_SD)
            {
                _exonerationPlusValueL45Enabled = true;
                // L47 and L97 both follow the same form switch, so they are enabled or disabled
                // together. Each reports 25 when enabled.
                _abattementExceptionnelL47Enabled = !plusValueImmo.Formulaire2048.Liquidation.AbattementExceptionnelSurPlusValueNetteImposableInactif;
                _exonerationPlusValueL95Enabled = true;
                _abattementExceptionnelL97Enabled = !plusValueImmo.Formulaire2048.Liquidation.AbattementExceptionnelSurPlusValueNetteImposableInactif;
                _exonerationPlusValueGlobaleEnabled = false;
                _exonerationPlusValuePSGlobaleEnabled = false;
            }
            // This tests a different schema value than the branch above, so at most one of the two
            // branches runs. Loi201603a is handled exactly like Loi201410.
            if (plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201410 || plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a)
            {
                _exonerationPlusValueL45Enabled = false;
                _abattementExceptionnelL47Enabled = false;
                _exonerationPlusValueL95Enabled = false;
                _abattementExceptionnelL97Enabled = false;
                _exonerationPlusValueGlobaleEnabled = true;
                // Under these schemas the global and PS global exemptions take over from the four
                // per-line flags, which are forced off above.
                _exonerationPlusValuePSGlobaleEnabled = true;
                // Both branches assign 30, so TAB_SD has no effect on the global rates here.
                // Constantes2014_Octobre uses 25 when TAB_SD is off.
                if (plusValueImmo.Cerfa2048_TAB_SD)
                {
                    _tauxAbattementExceptionnelGlobal = 30m;
                    _tauxAbattementExceptionnelPSGlobal = 30m;
                }
                else
                {
                    _tauxAbattementExceptionnelGlobal = 30m;
                    _tauxAbattementExceptionnelPSGlobal = 30m;
                }
            }

        }

        #endregion

        #region IConstantes2048 Members

        public decimal TauxCSG
        {
            get { return 8.2m; }
        }

        public decimal TauxCRDS
        {
            get { return 0.5m; }
        }

        public decimal TauxPrelevementSocial
        {
            get { return 4.5m; }
        }

        public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne73
        {
            get { return 0.3m; }
        }

        public decimal TauxImpositionResidentFranceEtCEExtended
        {
            get { return 19m; }
        }

        /// <summary>
        /// This is the same one-third constant returned by TauxCaseDA, TauxCaseE, TauxLigne62C and,
        /// when case D is zero, TauxLigne62B.
        /// </summary>
        public decimal TauxImpositionResidentHorsCE
        {
            get { return _taux33unTiers; }
        }

        public decimal AbattementNombreAnneesARetrancher
        {
            get { return 5m; }
        }

        /// <summary>
        /// This is null unless the constructor's schema and cerfa conditions held. The field's own
        /// instance is returned, so changes made by a caller are visible to every later reader of
        /// this object.
        /// </summary>
        public Dictionary<int, decimal> AbattementTauxMultiplicateur
        {
            get { return _abattementTauxMultiplicateur; }
        }
        /// <summary>
        /// Like the table above, this may be null and is shared rather than copied.
        /// </summary>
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
            get { return 2.0m; }
        }

        public bool IsTFCTC_Format2009
        {
            get { return true; }
        }

        public List<string> EtatsNonCooperatifs
        {
            get
            {
                // A new list is built on every call, so callers can modify the result freely.
                // PANAMA is the one entry not in Constantes2014_Octobre's list.
                return new List<string>
                       {
                               "BOTSWANA",
                               "BRUNEI",
                               "GUATEMALA",
                               "MARSHALL (ILES)",
                               "NAURU",
                               "NIUE",
                               "NIOUE",
                               "PANAMA"
                       };
            }
        }

        /// <summary>
        /// This is rebuilt on each call. The codes are strings and are compared as text.
        /// </summary>
        public List<string> DepartementsFrancaisSurtaxes
        {
            get
            {
                return new List<string>
                       {
                               "987",
                               "988",
                               "975",
                               "976"
                       };
            }
        }

        /// <summary>
        /// This returns null rather than an empty list, so a caller that enumerates it without a
        /// null check throws.
        /// </summary>
        public List<string> EtatsRoyaumeUniSurtaxes
        {
            get { return null; }
        }

        public decimal TauxLigne62A
        {
            get { return 19m; }
        }

        /// <summary>
        /// This is either the form's case D rate or the one-third fallback, as chosen in the
        /// constructor.
        /// </summary>
        public decimal TauxLigne62B
        {
            get { return _tauxLigne62B; }
        }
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
            get { return 5m; }
        }

        public decimal TCTNRC_TauxTrancheB
        {
            get { return 10m; }
        }

        public bool EveryBody_paye_Ligne70_74
        {
            get { return true; }
        }

        public SurtaxeL80.ModalitesCalcul SurtaxeL80ModalitesCalcul
        {
            get { return SurtaxeL80.ModalitesCalcul.TableauSeptembre2013; }
        }
        public ForcePersonnePhysiqueL61L62 PersonnePhysique_ForceL61L62
        {
            get { return _personnePhysiqueForceTauxL61L62; }
        }
        public bool CerfaValueRequired
        {
            get { return true; }
        }

        public bool ExonerationPlusValueL45Enabled
        {
            get { return _exonerationPlusValueL45Enabled; }
        }

        /// <summary>
        /// A disabled allowance reads as decimal.MinValue, not zero, so a caller must test for that
        /// value before using it as a percentage. It is 25 only under Loi201309 with IMM_SD and the
        /// form switch active.
        /// </summary>
        public decimal TauxAbattementExceptionnelL47
        {
            get { return _abattementExceptionnelL47Enabled ? 25m : decimal.MinValue; }
        }

        public bool ExonerationPlusValueL95Enabled
        {
            get { return _exonerationPlusValueL95Enabled; }
        }

        public decimal TauxAbattementExceptionnelL97
        {
            // This is driven by the same switch as L47, so the two values always match.
            get { return _abattementExceptionnelL97Enabled ? 25m : decimal.MinValue; }
        }

        public bool UseAssiettePSForPrelevementsSociaux
        {
            get { return _useAssiettePSForPrelevementsSociaux; }
        }

        public bool ExonerationPlusValueGlobaleEnabled
        {
            get { return _exonerationPlusValueGlobaleEnabled; }
        }

        public decimal TauxAbattementExceptionnelGlobal
        {
            // This is 30 under Loi201410 or Loi201603a, whatever TAB_SD is, and decimal.MinValue
            // for any other schema.
            get { return _tauxAbattementExceptionnelGlobal; }
        }

        public bool ExonerationPlusValueGlobalePSEnabled
        {
            get { return _exonerationPlusValuePSGlobaleEnabled; }
        }

        public decimal TauxAbattementExceptionnelGlobalPS
        {
            // This always equals TauxAbattementExceptionnelGlobal, because SetAbattements assigns
            // the two together.
            get { return _tauxAbattementExceptionnelPSGlobal; }
        }

        public bool HasLigne94DansFractionTAB
        {
            get { return true; }
        }

        public bool CaseDASurLigne62_1
        {
            get { return true; }
        }

        /// <summary>
        /// This is always null here. The single global rate comes from
        /// TauxAbattementExceptionnelGlobal instead.
        /// </summary>
        public List<decimal> ListeTauxAbattementExceptionnelGlobal => null;

        /// <summary>
        /// This returns true here, where Constantes2014_Octobre returns false.
        /// </summary>
        public bool PersonnesPhysiquesNonSurtaxees
        {
            get { return true; }
        }
        /// <summary>
        /// This returns true here, and false in Constantes2014_Octobre.
        /// </summary>
        public bool ligne61_2Vide
        {
            get { return true; }
        }
        #endregion
    }
}

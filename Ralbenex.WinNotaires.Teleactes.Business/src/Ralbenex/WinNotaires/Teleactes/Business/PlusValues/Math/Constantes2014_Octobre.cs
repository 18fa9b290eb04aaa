using System;
using System.Collections.Generic;
using static Ralbenex.WinNotaires.Teleactes.Common.Pvi.LiquidationDroitsType;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Constantes à utiliser pour les PVI 2014 d'Octobre.
    /// </summary>
    public class Constantes2014_Octobre : IConstantes2048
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
        /// Initialise une nouvelle instance de Constantes2014_Octobre.
        /// </summary>
        public Constantes2014_Octobre(PlusValuesImmo plusValueImmo)
        {
            decimal tauxLigne62D = plusValueImmo.Formulaire2048.AssociesPresents.TauxImpositionCaseD;
            _tauxLigne62B = tauxLigne62D == 0m ? _taux33unTiers : tauxLigne62D;

            // The enum value is copied here, so a later change to the form's setting is not seen
            // through PersonnePhysique_ForceL61L62.
            _personnePhysiqueForceTauxL61L62 = plusValueImmo.Formulaire2048.Liquidation.PersonnePhysique_ForceL61L62;

            // This call and the table building below read only the form and write separate fields,
            // so their order does not change the result.
            SetAbattements(plusValueImmo);

            // This is set to true whatever the schema version or cerfa flags are.
            _useAssiettePSForPrelevementsSociaux = true;

            // When neither this condition nor the TAB_SD one below holds, both readonly table
            // fields stay null. That happens with another schema version, or when neither IMM_SD
            // nor TAB_SD is set. The two table getters then return null.
            if ((plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 || plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201410) && plusValueImmo.Cerfa2048_IMM_SD)
            {
                // Keys 0 to 5 give 0, and each key from 6 to 21 adds 6, so key 10 gives 30 and key
                // 21 gives 96. Key 22 gives 100 and is the last key, so the Dictionary indexer
                // throws KeyNotFoundException for anything above it.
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

                // The PS table rises by 1.65 per key from 6 to 21, so key 10 gives 8.25 and key 21
                // gives 26.40. It jumps to 28 at key 22 and then adds 9 per key, for example 46 at
                // key 24, up to 100 at key 30, its last key.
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
            // If both IMM_SD and TAB_SD are set, this block runs after the one above and replaces
            // both tables. The contents are identical, so the result is the same either way.
            if ((plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 || plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201410) && plusValueImmo.Cerfa2048_TAB_SD)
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
            // When neither branch runs, all six flags keep their default false and both global
            // rates stay at decimal.MinValue. That is the case for Loi201309 without IMM_SD or for
            // any schema other than Loi201410.
            if (plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 && plusValueImmo.Cerfa2048_IMM_SD)
            {
                _exonerationPlusValueL45Enabled = true;
                // L47 and L97 follow the same form switch, so both are on or both are off. When
                // they are on, their getters report 25.
                _abattementExceptionnelL47Enabled = !plusValueImmo.Formulaire2048.Liquidation.AbattementExceptionnelSurPlusValueNetteImposableInactif;
                _exonerationPlusValueL95Enabled = true;
                _abattementExceptionnelL97Enabled = !plusValueImmo.Formulaire2048.Liquidation.AbattementExceptionnelSurPlusValueNetteImposableInactif;
                _exonerationPlusValueGlobaleEnabled = false;
                _exonerationPlusValuePSGlobaleEnabled = false;
            }
            // The two conditions test different values of the same schema field, so at most one
            // branch runs and neither overwrites the other.
            if (plusValueImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201410 )
            {
                _exonerationPlusValueL45Enabled = false;
                _abattementExceptionnelL47Enabled = false;
                _exonerationPlusValueL95Enabled = false;
                _abattementExceptionnelL97Enabled = false;
                // Under Loi201410 the global and PS global exemptions replace the four per-line
                // ones, which are forced off just above.
                _exonerationPlusValueGlobaleEnabled = true;
                _exonerationPlusValuePSGlobaleEnabled = true;
                // TAB_SD picks 30 for both global rates and anything else picks 25, so the general
                // and PS global rates are always equal in this class.
                if (plusValueImmo.Cerfa2048_TAB_SD)
                {
                    _tauxAbattementExceptionnelGlobal = 30m;
                    _tauxAbattementExceptionnelPSGlobal = 30m;
                }
                else
                {
                    _tauxAbattementExceptionnelGlobal = 25m;
                    _tauxAbattementExceptionnelPSGlobal = 25m;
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
        /// This is the same one-third constant that TauxCaseDA and TauxCaseE return, and that
        /// TauxLigne62B takes when case D is zero.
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
        /// instance is returned, so a change made by one caller is seen by every later reader of
        /// this object.
        /// </summary>
        public Dictionary<int, decimal> AbattementTauxMultiplicateur
        {
            get { return _abattementTauxMultiplicateur; }
        }
        /// <summary>
        /// Like the table above, this is null outside the constructor's conditions and is shared
        /// rather than copied.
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

        /// <summary>
        /// A new list is built on every call, so a caller may change the result without affecting
        /// the next call or other callers.
        /// </summary>
        public List<string> EtatsNonCooperatifs
        {
            get
            {
                return new List<string>
                       {
                               "BOTSWANA",
                               "BRUNEI",
                               "GUATEMALA",
                               "MARSHALL (ILES)",
                               "NAURU",
                               "NIUE",
                               "NIOUE"
                       };
            }
        }

        /// <summary>
        /// This is also rebuilt on each call. The codes are strings, so callers compare text, not
        /// numbers.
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
        /// This returns null rather than an empty list, so enumerating it without a null check
        /// throws.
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
        /// <summary>
        /// This is 19, the same value as TauxLigne62A.
        /// </summary>
        public decimal TauxLigne62C
        {
            get { return 19m; }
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
        /// A disabled allowance is reported as decimal.MinValue, not zero, so using it as a
        /// percentage without testing for that value gives a huge negative amount. It is 25 only
        /// under Loi201309 with IMM_SD and the form switch left active.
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
            // The same rule as L47 applies, and it is driven by the same form switch, so the two
            // rates always match.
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

        /// <summary>
        /// This stays decimal.MinValue unless the schema is Loi201410, in which case it is 30 or 25
        /// depending on TAB_SD.
        /// </summary>
        public decimal TauxAbattementExceptionnelGlobal
        {
            get { return _tauxAbattementExceptionnelGlobal; }
        }

        public bool ExonerationPlusValueGlobalePSEnabled
        {
            get { return _exonerationPlusValuePSGlobaleEnabled; }
        }

        /// <summary>
        /// This always equals TauxAbattementExceptionnelGlobal, because SetAbattements assigns both
        /// together.
        /// </summary>
        public decimal TauxAbattementExceptionnelGlobalPS
        {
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
        /// This returns false here, while Constantes2016_Mars returns true.
        /// </summary>
        public bool PersonnesPhysiquesNonSurtaxees
        {
            get { return false; }
        }
        public bool ligne61_2Vide
        {
            get { return false; }
        }
        #endregion
    }
}

/*
 * Copies the amounts of the 2048 form into the mother and daughter DataTables that show the
 * non-resident corporate tax section and the property capital-gain section, one labelled row per
 * form line. UpdateDataSourcesFrom2048 is the entry point: it raises the _noLoop flag, replaces
 * the error list, runs the table updates in a fixed order and then raises the total-update events.
 * Each section method picks a row layout from the saved schema version, CerfaValueRequired and the
 * IMM_SD / TAB_SD flags. It writes its rows through CreateOrUpdateLigneMere and
 * CreateOrUpdateLigneFille, adds the error strings and ends with AcceptChanges. The per-fraction
 * part also rebuilds _lienFractions, which maps each generated mother-row id to its
 * PlusValueFraction.
 */
using System;
using System.Collections.Generic;
using System.Data;

using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Common.PlusValues;


namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    /// <summary>
    /// Contient l'ensemble des méthodes permettant de convertir la classe <see cref="PlusValuesImmo"/> en <see cref="DataSet"/>.
    /// </summary>
    public partial class PlusValueImmoToDataSetPvi : IDisposable
    {
        #region Méthodes liées aux conversions

        /// <summary>
        /// Actualise les sources de données à partir des valeurs du formulaire 2048
        /// </summary>
        private void UpdateDataSourcesFrom2048() {
            // _noLoop stays true for the whole refresh, including while the four event handlers
            // below run, and is cleared only after the last handler has returned.
            _noLoop = true;

            // A new list replaces the previous one, so errors collected during an earlier refresh
            // are not carried into this one.
            _listeErreur = new List<string>();

            // The five updates run one after the other and each writes its own tables; the events
            // are raised only after all of them, so a handler sees every section already
            // refreshed.
            UpdateDatatableImmeublesFrom2048();
            UpdateDatasetPVIFrom2048();
            UpdateDatasetNonResidenteFrom2048();
            UpdateDatasetTFCTCFrom2048();
            UpdateDatasetTCTNRCFrom2048();

            // Each event is raised only if it has at least one subscriber, which avoids a
            // NullReferenceException when nobody listens. The four events fire in the order
            // correction, PVI, TFCTC, TCTNRC, with this instance as sender and EventArgs.Empty.
            if (AfterTotalCorrectionUpdate != null) { AfterTotalCorrectionUpdate(this, EventArgs.Empty); }
            if (AfterTotalPVIUpdate != null) { AfterTotalPVIUpdate(this, EventArgs.Empty); }
            if (AfterTotalTFCTCUpdate != null) { AfterTotalTFCTCUpdate(this, EventArgs.Empty); }
            if (AfterTotalTCTNRCUpdate != null) { AfterTotalTCTNRCUpdate(this, EventArgs.Empty); }

            _noLoop = false;
        }

        #region Impôt sur les sociétés non-résident

        /// <summary>
        /// When CerfaValueRequired is true, schemas Loi201410 and Loi201603a use the 201309 IMM_SD
        /// layout or the 201410 TAB_SD layout, and Loi201309 uses its own IMM_SD or TAB_SD layout;
        /// any other schema falls back to the pre-201309 layout. IMM_SD is tested first, so it wins
        /// if both flags are set; if neither flag is set inside a matched branch, no row is written
        /// and the tables keep their previous contents.
        /// </summary>
        private void UpdateDatasetNonResidenteFrom2048() {
            if ((_plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201410 || _plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a)
                && _plusValuesImmo.Constantes2048.CerfaValueRequired) {
                if (_plusValuesImmo.Cerfa2048_IMM_SD) { UpdateDatasetNonResidenteFrom2048_201309_IMMSD(); }
                else if (_plusValuesImmo.Cerfa2048_TAB_SD) { UpdateDatasetNonResidenteFrom2048_201410_TABSD(); }
            }
            else if (_plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 && _plusValuesImmo.Constantes2048.CerfaValueRequired) {
                if (_plusValuesImmo.Cerfa2048_IMM_SD) { UpdateDatasetNonResidenteFrom2048_201309_IMMSD(); }
                else if (_plusValuesImmo.Cerfa2048_TAB_SD) { UpdateDatasetNonResidenteFrom2048_201309_TABSD(); }
            }
            else {
                // Also reached for Loi201309, Loi201410 and Loi201603a whenever CerfaValueRequired
                // is false, since each earlier branch requires it.
                UpdateDatasetNonResidenteFrom2048_Avant201309();
            }
        }

        /// <summary>
        /// Writes the ten mother rows, ids 0 to 9, numbered 100 to 300 on the form. Amounts typed
        /// on the form go in the first value argument with type "Int" and DBNull in the second;
        /// computed totals (130, 240, 300) go in the second value argument with type "Decimal".
        /// </summary>
        private void UpdateDatasetNonResidenteFrom2048_Avant201309() {
            CreateOrUpdateLigneMere(0, "100 - Prix de cession ou indemnité d'expropriation", 1, Formulaire2048.ImpotSocieteNonResidente.PrixCession, DBNull.Value, 1, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(1, "110 - Frais et indemnités supportés par l'acquéreur", 0, Formulaire2048.ImpotSocieteNonResidente.ChargesIndemnites, DBNull.Value, 2, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(2, "120 - Frais et taxes supportés par le vendeur", 0, Formulaire2048.ImpotSocieteNonResidente.FraisTaxes, DBNull.Value, 3, _tableMereNonResidente, "Int", string.Empty, 1, 0);

            CreateOrUpdateLigneMere(3, "130 - Prix de cession corrigé (lignes 100+110-120)", 1, DBNull.Value, Formulaire2048.ImpotSocieteNonResidente.PrixCessionCorrige, 4, _tableMereNonResidente, string.Empty, "Decimal", 0, 0);
            CreateOrUpdateLigneMere(4, "200 - Prix d'acquisition ou valeur vénale", 0, Formulaire2048.ImpotSocieteNonResidente.ValeurVenale, DBNull.Value, 4, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(5, "210 - Frais d'acquisition", 0, Formulaire2048.ImpotSocieteNonResidente.FraisAcquisition, DBNull.Value, 5, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(6, "220 - Dépenses de construction, reconstruction, d'agrandissement", 0, Formulaire2048.ImpotSocieteNonResidente.DepensesConstruction, DBNull.Value, 6, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(7, "230 - Correction applicable aux immeubles bâtis", 0, Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionL230, DBNull.Value, 7, _tableMereNonResidente, "Decimal", string.Empty, 0, 0);

            CreateOrUpdateLigneMere(8, "240 - Prix d'acquisition ou valeur vénale corrigé(e) (lignes 200+210+220-230)", 1, DBNull.Value, Formulaire2048.ImpotSocieteNonResidente.ValeurVenaleCorrigee, 8, _tableMereNonResidente, string.Empty, "Decimal", 0, 0);
            CreateOrUpdateLigneMere(9, "300 - Plus-value imposable (ligne 130-240) ou [(lignes 130-240) x pourcentage Case D ou DA ou E]", 1, DBNull.Value, Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable, 9, _tableMereNonResidente, string.Empty, "Decimal", 0, 0);

            // Called before AcceptChanges, so whatever it writes to the table is committed
            // together with the rows above.
            AddErrorStringToTable(_tableMereNonResidente);

            // AcceptChanges marks every row of both tables as unchanged; the daughter table is
            // committed as well even though this layout writes only mother rows.
            _tableFilleNonResidente.AcceptChanges();
            _tableMereNonResidente.AcceptChanges();
        }

        private void UpdateDatasetNonResidenteFrom2048_201309_TABSD() {
            CreateOrUpdateLigneMere(0, "100 - Prix de cession ou indemnité d'expropriation", 1, Formulaire2048.ImpotSocieteNonResidente.PrixCession, DBNull.Value, 1, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(1, "110 - Frais et indemnités supportés par l'acquéreur", 0, Formulaire2048.ImpotSocieteNonResidente.ChargesIndemnites, DBNull.Value, 2, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(2, "120 - Frais et taxes supportés par le vendeur", 0, Formulaire2048.ImpotSocieteNonResidente.FraisTaxes, DBNull.Value, 3, _tableMereNonResidente, "Int", string.Empty, 1, 0);

            CreateOrUpdateLigneMere(3, "130 - Prix de cession corrigé (ligne 100 + ligne 110 - ligne 120)", 1, DBNull.Value, Formulaire2048.ImpotSocieteNonResidente.PrixCessionCorrige, 4, _tableMereNonResidente, string.Empty, "Decimal", 0, 0);
            CreateOrUpdateLigneMere(4, "200 - Prix d'acquisition ou valeur vénale", 0, Formulaire2048.ImpotSocieteNonResidente.ValeurVenale, DBNull.Value, 4, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(5, "210 - Frais d'acquisition", 0, Formulaire2048.ImpotSocieteNonResidente.FraisAcquisition, DBNull.Value, 5, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(6, "220 - Dépenses d'amélioration", 0, Formulaire2048.ImpotSocieteNonResidente.DepensesConstruction, DBNull.Value, 6, _tableMereNonResidente, "Int", string.Empty, 1, 0);

            CreateOrUpdateLigneMere(8, "240 - Prix d'acquisition ou valeur vénale corrigé (ligne 200 + ligne 210 + ligne 220)", 1, DBNull.Value, Formulaire2048.ImpotSocieteNonResidente.ValeurVenaleCorrigee, 8, _tableMereNonResidente, string.Empty, "Decimal", 0, 0);
            CreateOrUpdateLigneMere(9, "300 - Plus-value imposable (ligne 130 - ligne 240) ou [(ligne 130 - ligne 240) x pourcentage dégagé Case 'D' ou 'DA' ou 'E']", 1, DBNull.Value, Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable, 9, _tableMereNonResidente, string.Empty, "Decimal", 0, 0);

            AddErrorStringToTable(_tableMereNonResidente);

            _tableFilleNonResidente.AcceptChanges();
            _tableMereNonResidente.AcceptChanges();
        }

        /// <summary>
        /// Same ids and amounts as the 201309 TAB_SD layout, renumbered on the form as 200–230,
        /// 300–340 and 400, still without a correction row at id 7.
        /// </summary>
        private void UpdateDatasetNonResidenteFrom2048_201410_TABSD() {
            CreateOrUpdateLigneMere(0, "200 - Prix de cession ou indemnité d'expropriation", 1, Formulaire2048.ImpotSocieteNonResidente.PrixCession, DBNull.Value, 1, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(1, "210 - Frais et indemnités supportés par l'acquéreur", 0, Formulaire2048.ImpotSocieteNonResidente.ChargesIndemnites, DBNull.Value, 2, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(2, "220 - Frais et taxes supportés par le vendeur", 0, Formulaire2048.ImpotSocieteNonResidente.FraisTaxes, DBNull.Value, 3, _tableMereNonResidente, "Int", string.Empty, 1, 0);

            CreateOrUpdateLigneMere(3, "230 - Prix de cession corrigé (ligne 100 + ligne 110 - ligne 120)", 1, DBNull.Value, Formulaire2048.ImpotSocieteNonResidente.PrixCessionCorrige, 4, _tableMereNonResidente, string.Empty, "Decimal", 0, 0);
            CreateOrUpdateLigneMere(4, "300 - Prix d'acquisition ou valeur vénale", 0, Formulaire2048.ImpotSocieteNonResidente.ValeurVenale, DBNull.Value, 4, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(5, "310 - Frais d'acquisition", 0, Formulaire2048.ImpotSocieteNonResidente.FraisAcquisition, DBNull.Value, 5, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(6, "320 - Dépenses d'amélioration", 0, Formulaire2048.ImpotSocieteNonResidente.DepensesConstruction, DBNull.Value, 6, _tableMereNonResidente, "Int", string.Empty, 1, 0);

            CreateOrUpdateLigneMere(8, "340 - Prix d'acquisition ou valeur vénale corrigé (ligne 300 + ligne 310 + ligne 320)", 1, DBNull.Value, Formulaire2048.ImpotSocieteNonResidente.ValeurVenaleCorrigee, 8, _tableMereNonResidente, string.Empty, "Decimal", 0, 0);
            // Only the label depends on the saved schema: Loi201603a cites cases 'C' or 'D',
            // otherwise the text cites 'D', 'DA' or 'E'. The amount is PlusValueImposable in both
            // cases.
            var libelleReductionFractionL400 = "400 - Plus-value imposable (ligne 230 - ligne 340) ou [(ligne 230 - ligne 340) x pourcentage dégagé Case 'D', 'DA' ou 'E']";
            if (_plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a) {
                libelleReductionFractionL400 = "400 - Plus-value imposable (ligne 230 - ligne 340) ou [(ligne 230 - ligne 340) x pourcentage dégagé Case 'C' ou 'D']";
            }
            CreateOrUpdateLigneMere(9, libelleReductionFractionL400, 1, DBNull.Value, Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable, 9, _tableMereNonResidente, string.Empty, "Decimal", 0, 0);

            AddErrorStringToTable(_tableMereNonResidente);

            _tableFilleNonResidente.AcceptChanges();
            _tableMereNonResidente.AcceptChanges();
        }

        private void UpdateDatasetNonResidenteFrom2048_201309_IMMSD() {
            CreateOrUpdateLigneMere(0, "200 - Prix de cession ou indemnité d'expropriation", 1, Formulaire2048.ImpotSocieteNonResidente.PrixCession, DBNull.Value, 1, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(1, "210 - Frais et indemnités supportés par l'acquéreur", 0, Formulaire2048.ImpotSocieteNonResidente.ChargesIndemnites, DBNull.Value, 2, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(2, "220 - Frais et taxes supportés par le vendeur", 0, Formulaire2048.ImpotSocieteNonResidente.FraisTaxes, DBNull.Value, 3, _tableMereNonResidente, "Int", string.Empty, 1, 0);

            CreateOrUpdateLigneMere(3, "230 - Prix de cession corrigé (ligne 200 + 210 - 220)", 1, DBNull.Value, Formulaire2048.ImpotSocieteNonResidente.PrixCessionCorrige, 4, _tableMereNonResidente, string.Empty, "Decimal", 0, 0);
            CreateOrUpdateLigneMere(4, "300 - Prix d'acquisition ou valeur vénale", 0, Formulaire2048.ImpotSocieteNonResidente.ValeurVenale, DBNull.Value, 4, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(5, "310 - Frais d'acquisition", 0, Formulaire2048.ImpotSocieteNonResidente.FraisAcquisition, DBNull.Value, 5, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(6, "320 - Dépenses de construction, reconstruction, agrandissement ou amélioration", 0, Formulaire2048.ImpotSocieteNonResidente.DepensesConstruction, DBNull.Value, 6, _tableMereNonResidente, "Int", string.Empty, 1, 0);
            CreateOrUpdateLigneMere(7, "330 - Correction applicable aux immeubles bâtis", 0, Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionL230, DBNull.Value, 7, _tableMereNonResidente, "Decimal", string.Empty, 0, 0);

            // e.g. 300 = 150000, 310 = 11250, 320 = 20000 and 330 = 5000 give 340 = 176250 by the
            // label's formula; the displayed amount is ValeurVenaleCorrigee from the form.
            CreateOrUpdateLigneMere(8, "340 - Prix d'acquisition ou valeur vénale corrigé (ligne 300 + ligne 310 + ligne 320 - ligne 330)", 1, DBNull.Value, Formulaire2048.ImpotSocieteNonResidente.ValeurVenaleCorrigee, 8, _tableMereNonResidente, string.Empty, "Decimal", 0, 0);
            // Same label switch as in the 201410 TAB_SD layout; for Loi201309 and Loi201410 the
            // default text with cases 'D', 'DA' or 'E' is kept.
            var libelleReductionFractionL400 = "400 - Plus-value imposable (ligne 230 - ligne 340) ou [(ligne 230 - ligne 340) x pourcentage dégagé Case 'D', 'DA' ou 'E']";
            if (_plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a) {
                libelleReductionFractionL400 = "400 - Plus-value imposable (ligne 230 - ligne 340) ou [(ligne 230 - ligne 340) x pourcentage dégagé Case 'C' ou 'D']";
            }
            CreateOrUpdateLigneMere(9, libelleReductionFractionL400, 1, DBNull.Value, Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable, 9, _tableMereNonResidente, string.Empty, "Decimal", 0, 0);

            AddErrorStringToTable(_tableMereNonResidente);

            _tableFilleNonResidente.AcceptChanges();
            _tableMereNonResidente.AcceptChanges();
        }
        #endregion

        #region Plus-value immobilière

        /// <summary>
        /// Actualise les tables de la plus-value immobilière à partir du <see cref="Formulaire2048"/>
        /// </summary>
        private void UpdateDatasetPVIFrom2048() {
            // Loi201603a, Loi201410 and Loi201309, each only when CerfaValueRequired is true,
            // dispatch to their IMM_SD or TAB_SD variant, IMM_SD taking precedence. Every other
            // case, including CerfaValueRequired false, uses the pre-201309 layout, and inside a
            // matched branch with neither flag set nothing is written.
            if (_plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a
                && _plusValuesImmo.Constantes2048.CerfaValueRequired) {
                if (_plusValuesImmo.Cerfa2048_IMM_SD) { UpdateDatasetPVIFrom2048_201603a_IMMSD(); }
                else if (_plusValuesImmo.Cerfa2048_TAB_SD) { UpdateDatasetPVIFrom2048_201603a_TABSD(); }
            }
            else if (_plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201410 && _plusValuesImmo.Constantes2048.CerfaValueRequired) {
                if (_plusValuesImmo.Cerfa2048_IMM_SD) { UpdateDatasetPVIFrom2048_201410_IMMSD(); }
                else if (_plusValuesImmo.Cerfa2048_TAB_SD) { UpdateDatasetPVIFrom2048_201410_TABSD(); }
            }
            else if (_plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 && _plusValuesImmo.Constantes2048.CerfaValueRequired) {
                if (_plusValuesImmo.Cerfa2048_IMM_SD) { UpdateDatasetPVIFrom2048_201309_IMMSD(); }
                else if (_plusValuesImmo.Cerfa2048_TAB_SD) { UpdateDatasetPVIFrom2048_201309_TABSD(); }
            }
            else {
                UpdateDatasetPVIFrom2048_Avant201309();
            }
        }

        private void UpdateDatasetPVIFrom2048_Avant201309() {
            //représente le numéro de la plus-value
            int cpt = 0;
            //Numéro des lignes 1010, 1011, ...
            int cptLine1000 = 10000;

            // Cleared before the loop so the map holds only the fractions of this refresh, keyed
            // by the same ids as their mother rows.
            _lienFractions.Clear();

            foreach (PlusValueFraction plusValueFraction in Formulaire2048.PlusValueDetail) {
                // Both counters advance before use: the first fraction gets cpt 1 and mother id
                // 10001, the second cpt 2 and id 10002. Starting at 10000 keeps fraction ids apart
                // from the fixed mother ids 3, 4, 5 and 8 used below.
                cpt++;
                cptLine1000++;
                _lienFractions.Add(cptLine1000, plusValueFraction);

                // Daughter ids are the decimal text of the mother id followed by the text of a
                // per-line suffix, parsed back to int: with a suffix written as 12, fraction 10001
                // would give 1000112. The combined digits must stay within int.MaxValue
                // (2147483647) or int.Parse throws an OverflowException.
                var stringCompte = cptLine1000.ToString();

                #region Lignes Mère
                // For schemas other than Loi201309, Loi2013 and Loi2012 the fraction row shows
                // PlusValueImposable; for those three it shows NetImposable.
                if (_plusValuesImmo.VersionSchemaImm2048_Created != PlusValuesImmo.SchemaVersionsPVI.Loi201309
                    && _plusValuesImmo.VersionSchemaImm2048_Created != PlusValuesImmo.SchemaVersionsPVI.Loi2013
                    && _plusValuesImmo.VersionSchemaImm2048_Created != PlusValuesImmo.SchemaVersionsPVI.Loi2012) {
                    CreateOrUpdateLigneMere(cptLine1000, $"Détermination de la plus-value imposable (fraction {cpt})", 2, DBNull.Value, plusValueFraction.NetteImposable.PlusValueImposable, 0, _tableMerePVI, string.Empty, "Decimal", 0, 0);
                }
                else {
                    CreateOrUpdateLigneMere(cptLine1000, $"Détermination de la plus-value imposable (fraction {cpt})", 2, DBNull.Value, plusValueFraction.NetteImposable.NetImposable, 0, _tableMerePVI, string.Empty, "Decimal", 0, 0);
                }
                #endregion

                #region Les lignes 13 à 44, un peu particulieres car valeurs sur les plus-values brutes et nettes issues des fractions
                // Entered amounts use type "Int" in the first value slot; computed lines (13, 25,
                // 30, 43, 44, 46) leave it DBNull and put their amount in the second slot as
                // "Decimal". The suffix constants are the same on every pass, so each line keeps
                // the same id ending within every fraction.
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionPrixCession), "10 - Prix de cession ou indemnité d'expropriation", 1, plusValueFraction.Brute.PrixCession, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionChargesIndemnites), "11 - Charges et indemnités supportées par l'acquéreur", 0, plusValueFraction.Brute.ChargesIndemnites, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionFraisTaxes), "12 - Frais et taxes supportés par le vendeur", 0, plusValueFraction.Brute.FraisTaxes, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);

                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionPrixCessionCorrige), "13 - Prix de cession corrigé (lignes 10+11-12)", 1, DBNull.Value, plusValueFraction.Brute.PrixCessionCorrige, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionValeurVenale), "20 - Prix d'acquisition ou valeur vénale", 1, plusValueFraction.Brute.ValeurVenale, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionChargesIndemnites21), "21 - Charges et indemnités (montant réel)", 0, plusValueFraction.Brute.ChargesIndemnites21, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionFraisTitreGratuit), "22 - Frais d'acquisition à titre gratuit (montant réel)", 0, plusValueFraction.Brute.FraisTitreGratuit, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionFraisTitreOnereux), "22 - Frais d'acquisition à titre onéreux (montant réel ou fixé à 7,5% du prix d'acquisition)", 0, plusValueFraction.Brute.FraisTitreOnereux, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionDepenseConstruction), "23 - Dépenses de construction, reconstruction, agrandissement ou amélioration (montant réel ou fixé à 15% du prix d'acquisition si immeuble bâti détenu depuis plus de 5 ans)", 0, plusValueFraction.Brute.DepenseConstruction, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionFraisVoirie), "24 - Frais de voirie, réseaux et distribution", 0, plusValueFraction.Brute.FraisVoirie, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionPrixAcquisitionCorrige), "25 - Prix d'acquisition ou valeur vénale corrigé (lignes 20+21+22+23+24)", 1, DBNull.Value, plusValueFraction.Brute.PrixAcquisitionCorrige, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionBrute), "30 - Plus-value brute (lignes 13-25)", 1, DBNull.Value, plusValueFraction.Brute.Brute, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionAbattement), "40 - Abattement pour durée de détention", 1, DBNull.Value, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", string.Empty, false);
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionAbattementAnneeDetention), "----- 41 - Nombre d'années de détention au dela de la 5ème année", 0, plusValueFraction.NetteImposable.NombreAnneeDetention, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionAbattementTauxReduction), "----- 42 - Taux de réduction", 0, plusValueFraction.NetteImposable.TauxReduction, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", string.Empty, true);
                CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionAbattementMontantReduction), "----- 43 - Montant de la réduction (ligne 30 x ligne 42)", 0, DBNull.Value, plusValueFraction.NetteImposable.MontantReduction, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

                if (_plusValuesImmo.VersionSchemaImm2048_Created != PlusValuesImmo.SchemaVersionsPVI.Loi2010
                    && _plusValuesImmo.VersionSchemaImm2048_Created != PlusValuesImmo.SchemaVersionsPVI.Loi2011) {
                    CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionPlusValueImposable), "44 - Plus-value imposable (Ligne 30 - Ligne 43)", 1, DBNull.Value, plusValueFraction.NetteImposable.PlusValueImposable, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
                    CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionExonerationPlusValue), "45 - Montant de la plus-value bénéficiant, sous conditions, de l'exonération au titre de la 1ère cession d'un logement en vue de l'acquisition de la résidence principale", 0, DBNull.Value, plusValueFraction.NetteImposable.ExonerationPlusValue, 0, 1, _tableFillePVI, string.Empty, "Decimal", false);
                    CreateOrUpdateLigneFille(cptLine1000, int.Parse(stringCompte + idFilleFractionNetteImposable), "46 - Plus-value nette imposable (Ligne 44 ou (Ligne 44 - Ligne 45)", 1, DBNull.Value, plusValueFraction.NetteImposable.NetImposable, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
                }
                #endregion
            }

            #region Lignes ou il n'y a qu'une seule valeur à afficher
            // Calcul du montant de la plus-value imposable
            CreateOrUpdateLigneMere(3, "Plus-value nette imposable globale", 2, DBNull.Value, DBNull.Value, 0, _tableMerePVI, string.Empty, string.Empty, 0, 0);

            if (_plusValuesImmo.VersionSchemaImm2048_Created == PlusValuesImmo.SchemaVersionsPVI.Loi2010
                || _plusValuesImmo.VersionSchemaImm2048_Created == PlusValuesImmo.SchemaVersionsPVI.Loi2011) {
                CreateOrUpdateLigneFille(3, idFillePlusValueImposableGlobale, "45 - Plus-value imposable globale (total des plus-values déterminées pour chaque fraction de bien)", 0, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueImposableGlobale, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
                CreateOrUpdateLigneFille(3, idFilleAbattementFixe, "46 - Abattement fixe", 0, DBNull.Value, Formulaire2048.PlusValueTotale.AbattementFixe, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            }

            CreateOrUpdateLigneFille(3, idFillePVNetteL50, "50 - Plus-value nette imposable globale", 0, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposable, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            #endregion

            #region Cession par une Société

            // Written only when the transferor is a legal person and the form carries a
            // company-transfer block; if either condition is false the call is skipped and nothing
            // is removed.
            if (_plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale && Formulaire2048.CessionParSociete != null) {
                UpdateDatasetPVIFrom2048_CessionParSociete(4, 0);
            }

            #endregion

            #region La Liquidation des droits

            //Calcul du montant d'impot sur la plus-value immobiliere
            CreateOrUpdateLigneMere(5, "Liquidation des droits", 2, DBNull.Value, DBNull.Value, 0, _tableMerePVI, string.Empty, string.Empty, 0, 0);

            CreateOrUpdateLigneFille(5, 0, TitreLigne61, 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL61, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

            // Les lignes 62
            CreatePage2Lignes62(5);

            // Abbatement
            CreateOrUpdateLigneFille(5, 2, "63 - Abattement représentatif du forfait forestier (si le cédant est une personne physique résidente)", 0, DBNull.Value, Formulaire2048.Liquidation.Abattement, 0, 1, _tableFillePVI, string.Empty, "Int", false);

            // Montant de l'impôt dû après abattement forestier
            CreateOrUpdateLigneFille(5, 3, "64 - Montant de l'impot dû après abattement forestier [(ligne 61 + ligne 62) - ligne63)]", 1, DBNull.Value, Formulaire2048.Liquidation.ImpotDu, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

            // CSG
            CreateOrUpdateLigneFille(5, 4, TitreLigne70, 0, DBNull.Value, Formulaire2048.Liquidation.Csg, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

            // CRDS
            CreateOrUpdateLigneFille(5, 5, TitreLigne71, 0, DBNull.Value, Formulaire2048.Liquidation.Crds, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

            // Prélèvement social
            CreateOrUpdateLigneFille(5, 6, TitreLigne72, 0, DBNull.Value, Formulaire2048.Liquidation.PrelevementSocial, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

            // Taxe ou surtaxe
            CreateOrUpdateLigneFille(5, 7, TitreLigne73, 0, DBNull.Value, Formulaire2048.Liquidation.ContributionAdditionnelle, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

            // Contribution additionnelle
            if (_plusValuesImmo.Constantes2048.HasLigne74) {
                CreateOrUpdateLigneFille(5, idFilleContributionAdditionnelleL74, TitreLigne74, 0, DBNull.Value, Formulaire2048.Liquidation.ContributionAdditionnelleL74, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            }
            else {
                DeleteLigneFille(idFilleContributionAdditionnelleL74, _tableFillePVI);
            }

            //SurtaxeL80 (C.E. 25/04/2021 - N° 430121 et N° 439107)
            if (_plusValuesImmo.Constantes2048.SurtaxeL80ModalitesCalcul == SurtaxeL80.ModalitesCalcul.None) {
                DeleteLigneFille(idFilleSurtaxeL80, _tableFillePVI);
            }
            else {
                CreateOrUpdateLigneFille(5, idFilleSurtaxeL80, "80 - Taxe prévue à l'article 1609 NONIES G DU CGI [(Ligne 50 ou 55) * Taux) (Pour le calcul, cf. tableau)", 1, DBNull.Value, Formulaire2048.Liquidation.SurtaxeL80, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            }

            // Les Totaux
            CreateOrUpdateLigneMere(8, "TOTAL A PAYER", 1, DBNull.Value, Formulaire2048.Liquidation.TotalAPayer, 0, _tableMerePVI, string.Empty, "Decimal", 0, 0);

            #endregion

            // Both tables receive their error strings before they are committed; here the mother
            // table is committed first, the reverse of the non-resident methods, with the same end
            // result that no row remains pending.
            AddErrorStringToTable(_tableFillePVI);
            AddErrorStringToTable(_tableMerePVI);

            _tableMerePVI.AcceptChanges();
            _tableFillePVI.AcceptChanges();
        }
        #endregion
        #endregion
    }
}

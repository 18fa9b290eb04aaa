/*
 * Copies values from the 2048 form object (Formulaire2048) into this class's data tables and lets
 * callers add or remove fraction and building-correction entries. The company-sale share lines go
 * to the PVI tables, and the row layouts go to the TFCTC and TCTNRC tables. The building
 * corrections go to TableImmeubleBatis, and their totals are written back to the form. Each table
 * update first branches on the saved schema version, the CERFA reference year or the Cerfa2048
 * flags to pick a layout, then writes rows keyed by id through CreateOrUpdateLigneMere or
 * CreateOrUpdateLigneFille. The TFCTC and TCTNRC fillers finish by adding the error string and
 * calling AcceptChanges. Fraction edits clear the data sources, change
 * Formulaire2048.PlusValueDetail and then call UpdateDataSourceFrom2048 again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Ralbenex.Common.DataAccess;
using Ralbenex.WinNotaires.Data.Enums;
using Ralbenex.WinNotaires.Teleactes.Common.BonSommesActes;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    /// <summary>
    /// Remplit le dataset avec les valeurs du 2048
    /// </summary>
    public partial class PlusValueImmoToDataSetPvi : IDisposable
    {
        /// <summary>
        /// Writes the company-sale section into the PVI tables: one mother row under idMere holding
        /// the total, and one child row per share line (ids 8, 9, 10 and, from 2010, 12). The
        /// labels and the number of child rows depend on the saved schema version and on
        /// AnneeReferenceCERFA.
        /// </summary>
        private void UpdateDatasetPVIFrom2048_CessionParSociete(int idMere, int indexParagraphe = 0)
        {
            // Files saved under the Loi201603a schema have only two share lines, so they take a
            // separate path and none of the labels below is used.
            if (_plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a)
            {
                UpdateDatasetPVIFrom2048_CessionParSociete_201603a(idMere, indexParagraphe);
                // The return keeps the older four-line layout from also being written over the
                // 201603a rows.
                return;
            }

            // These are the labels used when AnneeReferenceCERFA is below 2010; the block below
            // replaces them for 2010 and later.
            string sMere = "Cession par une société: détermination de la quote-part de plus-value imposable";
            string sDetailMereA = "51 - Quote-part de plus-value imposable des résidents de France";
            string sDetailMereB = "52 - Quote-part de plus-value imposable des résidents de la CE + Islande et Norvège";
            string sDetailMereC = "53 - Quote-part de plus-value imposable hors CE";
            // Stays empty before 2010, and the check near the end of the method uses that to drop
            // child row 12.
            string sDetailMereCA = string.Empty;
            // The total is computed before the labels are chosen, so it is always the four-part
            // sum (A, B, C and CA), whatever the year.
            string totalCS = TotalCessionParSociete(Formulaire2048.CessionParSociete);
            // For 2010 and later the labels point to the percentage boxes on page 3, and a fourth
            // line (CA) is added.
            if (_plusValuesImmo.AnneeReferenceCERFA >= 2010)
            {
                sMere = "Cession par une société ou un FPI. Détermination de la quote-part de plus-value imposable";
                sDetailMereA = "51 - Pourcentage dégagé case A (Page 3) x Ligne 50";
                sDetailMereB = "52 - Pourcentage dégagé case B (Page 3) x Ligne 50";
                sDetailMereC = "53 - Pourcentage dégagé case C (Page 3) x Ligne 50";
                sDetailMereCA = "54 - Pourcentage dégagé case CA (Page 3) x Ligne 50";
            }
            // The suffix is added to whichever mother label was chosen above. With year 2012 the
            // label has no suffix; with 2015 it ends in " (Ligne 55)".
            if (_plusValuesImmo.AnneeReferenceCERFA >= 2013)
                sMere += " (Ligne 55)";
            // The total goes in the computed-value slot with "Decimal" type, while the simple
            // value is DBNull. Every child row below follows the same pattern.
            CreateOrUpdateLigneMere(
                idMere,
                sMere,
                2,
                DBNull.Value,
                totalCS,
                indexParagraphe,
                _tableMerePVI, //datatable
                string.Empty, //formatage
                "Decimal", //typeValeur,
                0,
                0);
            CreateOrUpdateLigneFille(
                idMere,
                8, //idFill
                sDetailMereA, //Paragraphe
                0, //idTypeDonneesSimples,
                DBNull.Value, //valeurSimples,
                Formulaire2048.CessionParSociete.PlusValueA, //valeurCalculees,
                0, //indexOrdre,
                0, //ordreEdition,
                _tableFillePVI, //datatable
                string.Empty, //formatage
                "Decimal", //typeValeur,
                false);
            CreateOrUpdateLigneFille(
                idMere,
                9, //idFill
                sDetailMereB, //Paragraphe
                0, //idTypeDonneesSimples,
                DBNull.Value, //valeurSimples,
                Formulaire2048.CessionParSociete.PlusValueB, //valeurCalculees,
                0, //indexOrdre,
                0, //ordreEdition,
                _tableFillePVI, //datatable
                string.Empty, //formatage
                "Decimal", //typeValeur,
                false);
            CreateOrUpdateLigneFille(
                idMere,
                10, //idFill
                sDetailMereC, //Paragraph
                0, //idTypeDonneesSimples,
                DBNull.Value, //valeurSimples,
                Formulaire2048.CessionParSociete.PlusValueC, //valeurCalculees,
                0, //indexOrdre,
                0, //ordreEdition,
                _tableFillePVI, //datatable
                string.Empty, //formatage
                "Decimal", //typeValeur,
                false);
            // An empty CA label means a year before 2010. A row 12 left over from an earlier,
            // later-year fill is removed so that the older layout does not show a fifth line.
            if (string.IsNullOrEmpty(sDetailMereCA))
            {
                // Supprimer la ligne si presente
                DeleteLigneFille(12, _tableFillePVI);
                // Returning here skips the CA row creation below.
                return;
            }
            // Reached only for AnneeReferenceCERFA of 2010 or later.
            CreateOrUpdateLigneFille(
                idMere,
                12, //idFill
                sDetailMereCA, //Paragraph
                0, //idTypeDonneesSimples,
                DBNull.Value, //valeurSimples,
                Formulaire2048.CessionParSociete.PlusValueCA, //valeurCalculees,
                0, //indexOrdre,
                0, //ordreEdition,
                _tableFillePVI, //datatable
                string.Empty, //formatage
                "Decimal", //typeValeur,
                false);
        }

        /// <summary>
        /// Layout for the Loi201603a schema: a mother row with the two-part total, and child rows 8
        /// and 9 labelled against page 4. Only ids 8 and 9 are written here.
        /// </summary>
        private void UpdateDatasetPVIFrom2048_CessionParSociete_201603a(int idMere, int indexParagraphe)
        {
            string sMere =
                "Cession par une société ou un FPI. Détermination de la quote-part de plus-value imposable";
            string sDetailMereA = "51 - Pourcentage dégagé case A (page 4) x ligne 50";
            string sDetailMereB = "52 - Pourcentage dégagé case B (page 4) x ligne 50";
            // Uses the two-part total (A + B), matching the two child rows written below.
            string totalCS = TotalCessionParSociete_201603a(Formulaire2048.CessionParSociete);
            CreateOrUpdateLigneMere(idMere, sMere, 2, DBNull.Value, totalCS, indexParagraphe,
                    _tableMerePVI, string.Empty, "Decimal", 0, 0);

            // Same argument order as the named calls above: idFill, label, data type id, simple
            // value, computed value, two ordering values, table, formatting, value type, and a
            // final flag.
            CreateOrUpdateLigneFille(idMere, 8, sDetailMereA, 0, DBNull.Value,
                    Formulaire2048.CessionParSociete.PlusValueA, 0, 0,
                    _tableFillePVI, string.Empty, "Decimal", false);

            CreateOrUpdateLigneFille(idMere, 9, sDetailMereB, 0, DBNull.Value,
Formulaire2048.CessionParSociete.PlusValueB, 0, 0,
_tableFillePVI, string.Empty, "Decimal", false);
        }

        private void UpdateDatasetPVIFrom2048_CessionParSociete_PS(int idMere, int indexParagraphe = 0)
        {
            // As in the first method, Loi201603a files keep only lines A and B.
            if (_plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a)
            {
                UpdateDatasetPVIFrom2048_CessionParSociete_PS_201603a(idMere, indexParagraphe);
                return;
            }

            // The four-part _PS total is shown on the mother row.
            string totalCS = TotalCessionParSociete_PS(Formulaire2048.CessionParSociete);
            CreateOrUpdateLigneMere(
                idMere,
                "Cession par une société ou un FPI. Détermination de la quote-part de plus-value imposable (ligne 105)",
                2,
                DBNull.Value,
                totalCS,
                indexParagraphe,
                _tableMerePVI, //datatable
                string.Empty, //formatage
                "Decimal", //typeValeur,
                0,
                0);
            CreateOrUpdateLigneFille(
                idMere,
                18, //idFill
                "101 - Pourcentage dégagé case A (Page 4) x Ligne 100", //Paragraphe
                0, //idTypeDonneesSimples,
                DBNull.Value, //valeurSimples,
                Formulaire2048.CessionParSociete.PlusValueA_PS, //valeurCalculees,
                0, //indexOrdre,
                0, //ordreEdition,
                _tableFillePVI, //datatable
                string.Empty, //formatage
                "Decimal", //typeValeur,
                false);
            CreateOrUpdateLigneFille(
                idMere,
                19, //idFill
                "102 - Pourcentage dégagé case B (Page 4) x Ligne 100", //Paragraphe
                0, //idTypeDonneesSimples,
                DBNull.Value, //valeurSimples,
                Formulaire2048.CessionParSociete.PlusValueB_PS, //valeurCalculees,
                0, //indexOrdre,
                0, //ordreEdition,
                _tableFillePVI, //datatable
                string.Empty, //formatage
                "Decimal", //typeValeur,
                false);
            CreateOrUpdateLigneFille(
                idMere,
                20, //idFill
                "103 - Pourcentage dégagé case C (Page 4) x Ligne 100", //Paragraphe
                0, //idTypeDonneesSimples,
                DBNull.Value, //valeurSimples,
                Formulaire2048.CessionParSociete.PlusValueC_PS, //valeurCalculees,
                0, //indexOrdre,
                0, //ordreEdition,
                _tableFillePVI, //datatable
                string.Empty, //formatage
                "Decimal", //typeValeur,
                false);
            // The CA line (104) is always written on this path, unlike the first method, which
            // drops its CA row before 2010.
            CreateOrUpdateLigneFille(
                idMere,
                21, //idFill
                "104 - Pourcentage dégagé case CA (Page 4) x Ligne 100", //Paragraphe
                0, //idTypeDonneesSimples,
                DBNull.Value, //valeurSimples,
                Formulaire2048.CessionParSociete.PlusValueCA_PS, //valeurCalculees,
                0, //indexOrdre,
                0, //ordreEdition,
                _tableFillePVI, //datatable
                string.Empty, //formatage
                "Decimal", //typeValeur,
                false);
        }

        /// <summary>
        /// Loi201603a variant of the _PS layout: same mother label, but only child rows 18 and 19
        /// and a two-part total.
        /// </summary>
        private void UpdateDatasetPVIFrom2048_CessionParSociete_PS_201603a(int idMere, int indexParagraphe)
        {
            // Sums only A_PS and B_PS when the stored total is missing, because the two other
            // lines do not exist in this schema.
            string totalCS = TotalCessionParSociete_PS_201603a(Formulaire2048.CessionParSociete);
            CreateOrUpdateLigneMere(
                idMere,
                "Cession par une société ou un FPI. Détermination de la quote-part de plus-value imposable (ligne 105)",
                2,
                DBNull.Value,
                totalCS,
                indexParagraphe,
                _tableMerePVI, //datatable
                string.Empty, //formatage
                "Decimal", //typeValeur,
                0,
                0);
            // The labels match the four-line _PS method, so rows 18 and 19 read the same whichever
            // schema is loaded.
            CreateOrUpdateLigneFille(
                idMere,
                18, //idFill
                "101 - Pourcentage dégagé case A (Page 4) x Ligne 100", //Paragraphe
                0, //idTypeDonneesSimples,
                DBNull.Value, //valeurSimples,
                Formulaire2048.CessionParSociete.PlusValueA_PS, //valeurCalculees,
                0, //indexOrdre,
                0, //ordreEdition,
                _tableFillePVI, //datatable
                string.Empty, //formatage
                "Decimal", //typeValeur,
                false);
            CreateOrUpdateLigneFille(
                idMere,
                19, //idFill
                "102 - Pourcentage dégagé case B (Page 4) x Ligne 100", //Paragraphe
                0, //idTypeDonneesSimples,
                DBNull.Value, //valeurSimples,
                Formulaire2048.CessionParSociete.PlusValueB_PS, //valeurCalculees,
                0, //indexOrdre,
                0, //ordreEdition,
                _tableFillePVI, //datatable
                string.Empty, //formatage
                "Decimal", //typeValeur,
                false);
        }

        /// <summary>
        /// Returns the stored PlusValueTotale when IsNullOrEmptyOrZero does not flag it; otherwise
        /// it returns the sum of the four parts, as a string. Any exception in either step makes
        /// the result "0".
        /// </summary>
        private static string TotalCessionParSociete(CessionParSocieteType cessionParSociete)
        {
            string totalSociete;
            try
            {
                // A stored total takes priority, even if it differs from the sum of the parts.
                totalSociete = cessionParSociete.PlusValueTotale;
                // The parts are summed only when the stored total is flagged by
                // IsNullOrEmptyOrZero.
                if (totalSociete.IsNullOrEmptyOrZero())
                {
                    // Decimal.Parse uses the current culture. Parts that parse as 100, 50, 0 and
                    // 25 give "175", and the result is rendered with ToString in the current
                    // culture.
                    totalSociete = (
                        Decimal.Parse(NullToStrFromStr(cessionParSociete.PlusValueA))
                        + Decimal.Parse(NullToStrFromStr(cessionParSociete.PlusValueB))
                        + Decimal.Parse(NullToStrFromStr(cessionParSociete.PlusValueC))
                        + Decimal.Parse(NullToStrFromStr(cessionParSociete.PlusValueCA))
                        ).ToString();
                }
            }
            catch
            {
                // A single unparsable part, or a null cessionParSociete (the property access
                // throws), turns the whole total into "0" instead of a partial sum.
                totalSociete = "0";
            }
            return totalSociete;
        }

        /// <summary>
        /// Same rule as TotalCessionParSociete, but the fallback sum uses only PlusValueA and
        /// PlusValueB, matching the two-line Loi201603a layout. Parts 100 and 50 give "150".
        /// </summary>
        private static string TotalCessionParSociete_201603a(CessionParSocieteType cessionParSociete)
        {
            string totalSociete;
            try
            {
                totalSociete = cessionParSociete.PlusValueTotale;
                if (totalSociete.IsNullOrEmptyOrZero())
                {
                    // PlusValueC and PlusValueCA are ignored here, even if they hold values.
                    totalSociete =
                        (
                            Decimal.Parse(NullToStrFromStr(cessionParSociete.PlusValueA))
                            + Decimal.Parse(NullToStrFromStr(cessionParSociete.PlusValueB))
                        ).ToString();
                }
            }
            catch
            {
                totalSociete = "0";
            }
            return totalSociete;
        }

        /// <summary>
        /// Same rule as TotalCessionParSociete applied to the _PS properties: the stored
        /// PlusValueTotale_PS is used if set, otherwise A_PS + B_PS + C_PS + CA_PS is used, and "0"
        /// is returned on any exception.
        /// </summary>
        private static string TotalCessionParSociete_PS(CessionParSocieteType cessionParSociete)
        {
            string totalSociete;
            try
            {
                // The _PS total is read independently of PlusValueTotale, so the two totals can
                // come from different sources.
                totalSociete = cessionParSociete.PlusValueTotale_PS;
                if (totalSociete.IsNullOrEmptyOrZero())
                {
                    totalSociete = (
                        Decimal.Parse(NullToStrFromStr(cessionParSociete.PlusValueA_PS))
                        + Decimal.Parse(NullToStrFromStr(cessionParSociete.PlusValueB_PS))
                        + Decimal.Parse(NullToStrFromStr(cessionParSociete.PlusValueC_PS))
                        + Decimal.Parse(NullToStrFromStr(cessionParSociete.PlusValueCA_PS))
                        ).ToString();
                }
            }
            catch
            {
                totalSociete = "0";
            }
            return totalSociete;
        }

        /// <summary>
        /// Two-part _PS total for Loi201603a: PlusValueTotale_PS if set, otherwise A_PS + B_PS, and
        /// "0" on any exception.
        /// </summary>
        private static string TotalCessionParSociete_PS_201603a(CessionParSocieteType cessionParSociete)
        {
            string totalSociete;
            try
            {
                totalSociete = cessionParSociete.PlusValueTotale_PS;
                if (totalSociete.IsNullOrEmptyOrZero())
                {
                    totalSociete =
                        (
                            Decimal.Parse(NullToStrFromStr(cessionParSociete.PlusValueA_PS))
                            + Decimal.Parse(NullToStrFromStr(cessionParSociete.PlusValueB_PS))
                        ).ToString();
                }
            }
            catch
            {
                totalSociete = "0";
            }
            return totalSociete;
        }

        /// <summary>
        /// Chooses how the TFCTC tables are filled. For Loi201410, Loi201603a or Loi201309 with
        /// CerfaValueRequired set, the layout is written only when Cerfa2048_TAB_SD is set and
        /// Cerfa2048_IMM_SD is not; otherwise nothing is written. All other cases use the pre-2013
        /// layout chooser.
        /// </summary>
        private void UpdateDatasetTFCTCFrom2048()
        {
            // Loi201410 and Loi201603a share one branch; both lead to the 201410 TAB_SD filler.
            if ((_plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201410 ||
                 _plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a)
                && _plusValuesImmo.Constantes2048.CerfaValueRequired)
            {
                // IMM_SD is tested first, so when both flags are set the tables are left exactly
                // as they were and no AcceptChanges is done.
                if (_plusValuesImmo.Cerfa2048_IMM_SD)
                    return;

                if (_plusValuesImmo.Cerfa2048_TAB_SD)
                    UpdateDatasetTFCTCFrom2048_201410_TABSD();

                // With CerfaValueRequired and neither flag set, the method returns without
                // touching the tables.
                return;
            }
            // Loi201309 follows the same flag rules but calls the 201309 filler.
            if (_plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 &&
                _plusValuesImmo.Constantes2048.CerfaValueRequired)
            {
                if (_plusValuesImmo.Cerfa2048_IMM_SD)
                    return;

                if (_plusValuesImmo.Cerfa2048_TAB_SD)
                    UpdateDatasetTFCTCFrom2048_201309_TABSD();

                return;
            }
            // Reached for older schemas, or when CerfaValueRequired is false for any schema
            // version.
            UpdateDatasetTFCTCFrom2048_Avant201309();
        }

        /// <summary>
        /// Picks between the 2008 and October 2009 TFCTC layouts, then adds the error string and
        /// commits the tables.
        /// </summary>
        private void UpdateDatasetTFCTCFrom2048_Avant201309()
        {
            // The 2008 layout is used for reference years before 2011, or whenever the form marks
            // Presentation2008. A year of 2012 without that flag gets the October 2009 layout.
            if (_plusValuesImmo.AnneeReferenceCERFA < 2011 || _plusValuesImmo.Formulaire2048.TFCTC.Presentation2008)
                UpdateDatasetTFCTCFrom2048_Presentation2008();
            else
                UpdateDatasetTFCTCFrom2048_Oct2009();


            // Runs after the rows are written so that the error string is added on top of the
            // finished table.
            AddErrorStringToTable(_tableMereTFCTC);

            // AcceptChanges marks every row Unchanged and removes rows marked Deleted, so later
            // change tracking starts from this filled state. The child table is committed before
            // the mother table.
            _tableFilleTFCTC.AcceptChanges();
            _tableMereTFCTC.AcceptChanges();
        }

        /// <summary>
        /// The Loi201309 TAB_SD case always uses the October 2009 layout, whatever the reference
        /// year or the Presentation2008 flag.
        /// </summary>
        private void UpdateDatasetTFCTCFrom2048_201309_TABSD()
        {
            UpdateDatasetTFCTCFrom2048_Oct2009();


            AddErrorStringToTable(_tableMereTFCTC);

            _tableFilleTFCTC.AcceptChanges();
            _tableMereTFCTC.AcceptChanges();
        }

        /// <summary>
        /// The Loi201410 and Loi201603a TAB_SD case; its body is the same as the 201309 filler.
        /// </summary>
        private void UpdateDatasetTFCTCFrom2048_201410_TABSD()
        {
            UpdateDatasetTFCTCFrom2048_Oct2009();


            AddErrorStringToTable(_tableMereTFCTC);

            _tableFilleTFCTC.AcceptChanges();
            _tableMereTFCTC.AcceptChanges();
        }

        /// <summary>
        /// Writes the six rows of the 2008 TFCTC layout (ids 0 to 5, read order 1 to 6). The values
        /// are copied from Formulaire2048.TFCTC and not computed here.
        /// </summary>
        private void UpdateDatasetTFCTCFrom2048_Presentation2008()
        {
            // Input lines pass the value in the simple-value slot with "Int" display formatting
            // and a 1 flag marking the content as protected. Computed lines further down instead
            // use the computed-value slot with "Decimal" type.
            CreateOrUpdateLigneMere(0, "01 - Prix de cession du terrain", // Paragraphe
                1, // Séparateur
                Formulaire2048.TFCTC.BaseTaxable.PrixCessionTerrain, // Valeur simple
                DBNull.Value, // Valeur calculée
                1, // Ordre de récupération
                _tableMereTFCTC, "Int", // Formatage d'affichage
                string.Empty, // Type valeur
                1, // Contenu protégé => non supprimable
                0);
            CreateOrUpdateLigneMere(1, "011 - Charges et indemnités supportées par l'acquéreur", // Paragraphe
                0, // Séparateur
                Formulaire2048.TFCTC.BaseTaxable.ChargesIndemnitesAcquereur, // Valeur simple
                DBNull.Value, // Valeur calculée
                2, // Ordre de récupération
                _tableMereTFCTC, "Int", // Formatage d'affichage
                string.Empty, // Type valeur
                1, // Contenu protégé => non supprimable
                0);
            CreateOrUpdateLigneMere(2, "012 - Frais et taxes supportés par le vendeur (notamment TVA acquittée)", // Paragraphe
                0, // Séparateur
                Formulaire2048.TFCTC.BaseTaxable.FraisTaxesVendeur, // Valeur simple
                DBNull.Value, // Valeur calculée
                3, // Ordre de récupération
                _tableMereTFCTC, "Int", // Formatage d'affichage
                string.Empty, // Type valeur
                1, // Contenu protégé => non supprimable
                0);
            // The corrected price is taken as already computed on the form. Per the label, 100000
            // + 5000 − 15000 gives 90000.
            CreateOrUpdateLigneMere(3, "013 - Prix de cession corrigé (lignes 01 + 011 - 012)", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TFCTC.BaseTaxable.PrixCessionCorrige, // Valeur calculée
                4, // Ordre de récupération
                _tableMereTFCTC, string.Empty, // Formatage d'affichage
                "Decimal", // Type valeur
                0,
                0);
            // Per the label, a corrected price of 90000 gives a tax base of 60000 (90000 × 2 / 3).
            CreateOrUpdateLigneMere(4, "02 - Base imposable (ligne 013 * 2 / 3)", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TFCTC.BaseTaxable.BaseImposable, // Valeur calculée
                5, // Ordre de récupération
                _tableMereTFCTC, string.Empty, // Formatage d'affichage
                "Decimal", // Type valeur
                0,
                0);
            // Per the label, a base of 60000 gives a tax of 6000 (10 %).
            CreateOrUpdateLigneMere(5, "03 - Montant de la taxe due (ligne 02 * 10 %)", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TFCTC.Liquidation.MontantTaxe, // Valeur calculée
                6, // Ordre de récupération
                _tableMereTFCTC, string.Empty, // Formatage d'affichage
                "Decimal", // Type valeur
                0,
                0);
        }

        /// <summary>
        /// Writes the October 2009 TFCTC layout: the same first four rows as the 2008 layout, then
        /// the acquisition price, the actualised price, two alternative taxable bases after a
        /// partial exemption, and the tax due. Read order runs from 1 to 12.
        /// </summary>
        private void UpdateDatasetTFCTCFrom2048_Oct2009()
        {
            CreateOrUpdateLigneMere(0, "01 - Prix de cession du terrain", // Paragraphe
                1, // Séparateur
                Formulaire2048.TFCTC.BaseTaxable.PrixCessionTerrain, // Valeur simple
                DBNull.Value, // Valeur calculée
                1, // Ordre de récupération
                _tableMereTFCTC, "Int", // Formatage d'affichage
                string.Empty, // Type valeur
                1, // Contenu protégé => non supprimable
                0);
            CreateOrUpdateLigneMere(1, "011 - Charges et indemnités supportées par l'acquéreur", // Paragraphe
                0, // Séparateur
                Formulaire2048.TFCTC.BaseTaxable.ChargesIndemnitesAcquereur, // Valeur simple
                DBNull.Value, // Valeur calculée
                2, // Ordre de récupération
                _tableMereTFCTC, "Int", // Formatage d'affichage
                string.Empty, // Type valeur
                1, // Contenu protégé => non supprimable
                0);
            CreateOrUpdateLigneMere(2, "012 - Frais et taxes supportés par le vendeur (notamment TVA acquittée)", // Paragraphe
                0, // Séparateur
                Formulaire2048.TFCTC.BaseTaxable.FraisTaxesVendeur, // Valeur simple
                DBNull.Value, // Valeur calculée
                3, // Ordre de récupération
                _tableMereTFCTC, "Int", // Formatage d'affichage
                string.Empty, // Type valeur
                1, // Contenu protégé => non supprimable
                0);
            CreateOrUpdateLigneMere(3, "013 - Prix de cession corrigé (lignes 01 + 011 - 012)", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TFCTC.BaseTaxable.PrixCessionCorrige, // Valeur calculée
                4, // Ordre de récupération
                _tableMereTFCTC, string.Empty, // Formatage d'affichage
                "Decimal", // Type valeur
                0,
                0);
            // The acquisition price is an entered value, so it is protected like the sale-price
            // inputs.
            CreateOrUpdateLigneMere(4, "02 - Prix d'acquisition du terrain", // Paragraphe
                1, // Séparateur
                Formulaire2048.TFCTC.BaseTaxable.PrixAcquisitionTerrain, // Valeur simple
                DBNull.Value, // Valeur calculée
                5, // Ordre de récupération
                _tableMereTFCTC, "Int", // Formatage d'affichage
                string.Empty, // Type valeur
                1, // Contenu protégé => non supprimable
                0);
            // Unlike the other computed rows, this one and row 7 use "Int" value type and pass 1
            // as the last argument.
            CreateOrUpdateLigneMere(5, "022 - Prix d'acquisition actualisé", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TFCTC.BaseTaxable.PrixAcquisitionTerrainActualise, // Valeur calculée
                6, // Ordre de récupération
                _tableMereTFCTC, string.Empty, // Formatage d'affichage
                "Int", // Type valeur
                0,
                1);
            // A heading row: both value slots are DBNull, so it only carries the label.
            CreateOrUpdateLigneMere(6, "03 - Base imposable", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                DBNull.Value, // Valeur calculée
                7, // Ordre de récupération
                _tableMereTFCTC, string.Empty, // Formatage d'affichage
                string.Empty, // Type valeur
                0,
                0);
            CreateOrUpdateLigneMere(7, "030 - Montant de l'exonération partielle", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TFCTC.BaseTaxable.MontantExoPartielle, // Valeur calculée
                8, // Ordre de récupération
                _tableMereTFCTC, string.Empty, // Formatage d'affichage
                "Int", // Type valeur
                0,
                1);
            // Per the label, 90000 − 40000 − 5000 gives a base of 45000 when an actualised
            // acquisition price exists.
            CreateOrUpdateLigneMere(8, "031 - Base imposable en présence d'éléments d'un prix d'acquisition actualisé (ligne 013 - ligne 022 - ligne 030)", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TFCTC.BaseTaxable.BaseImposableSurPrixAcquisitionActualise, // Valeur calculée
                9, // Ordre de récupération
                _tableMereTFCTC, string.Empty, // Formatage d'affichage
                "Decimal", // Type valeur
                0,
                0);
            // Per the label, without reference prices, 90000 × 2 / 3 − 5000 gives 55000.
            CreateOrUpdateLigneMere(9, "032 - Base imposable en l'absence d'éléments de référence (ligne 013 * 2 / 3) - ligne 030", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TFCTC.BaseTaxable.BaseImposableSurPrixAcquisition, // Valeur calculée
                10, // Ordre de récupération
                _tableMereTFCTC, string.Empty, // Formatage d'affichage
                "Decimal", // Type valeur
                0,
                0);
            // A heading row for the liquidation part, with no values.
            CreateOrUpdateLigneMere(10, "Liquidation de la taxe forfaitaire", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                DBNull.Value, // Valeur calculée
                11, // Ordre de récupération
                _tableMereTFCTC, string.Empty, // Formatage d'affichage
                string.Empty, // Type valeur
                0,
                0);
            // Per the label, the tax is 10 % of whichever base applies, so a base of 45000 gives
            // 4500.
            CreateOrUpdateLigneMere(10, "04 - Montant de la taxe due (ligne 031 ou ligne 032 * 10%)", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TFCTC.Liquidation.MontantTaxe, // Valeur calculée
                12, // Ordre de récupération
                _tableMereTFCTC, string.Empty, // Formatage d'affichage
                "Decimal", // Type valeur
                0,
                0);

        }

        /// <summary>
        /// Chooses how the TCTNRC tables are filled. The only two outcomes are writing the 201309
        /// layout or leaving the tables untouched. They are left untouched when CerfaValueRequired
        /// is set for Loi201309, Loi201410 or Loi201603a and either IMM_SD is set or neither flag
        /// is set.
        /// </summary>
        private void UpdateDatasetTCTNRCFrom2048()
        {
            // The schema and flag tests mirror UpdateDatasetTFCTCFrom2048, but every branch that
            // writes uses the same 201309 layout.
            if ((_plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201410 ||
                 _plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201603a)
                && _plusValuesImmo.Constantes2048.CerfaValueRequired)
            {
                if (_plusValuesImmo.Cerfa2048_IMM_SD)
                    return;

                if (_plusValuesImmo.Cerfa2048_TAB_SD)
                    UpdateDatasetTCTNRCFrom2048_201309();

                return;
            }
            if (_plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi201309 &&
                _plusValuesImmo.Constantes2048.CerfaValueRequired)
            {
                if (_plusValuesImmo.Cerfa2048_IMM_SD)
                    return;

                if (_plusValuesImmo.Cerfa2048_TAB_SD)
                    UpdateDatasetTCTNRCFrom2048_201309();

                return;
            }
            // Schemas before Loi201309, and any schema without CerfaValueRequired, also get the
            // 201309 layout.
            UpdateDatasetTCTNRCFrom2048_201309();
        }

        /// <summary>
        /// Writes the 18 rows of the TCTNRC layout (ids 0 to 17, read order 1 to 18), from
        /// Formulaire2048.TCTNRC, then adds the error string and commits both tables.
        /// </summary>
        private void UpdateDatasetTCTNRCFrom2048_201309()
        {
            // Entered amounts use the simple-value slot with "Int" formatting and the protected
            // flag, as in the TFCTC layouts.
            CreateOrUpdateLigneMere(0, "010 - Prix de cession du terrain ou du droit relatif à un terrain", // Paragraphe
                1, // Séparateur
                Formulaire2048.TCTNRC.BaseTaxable.PrixCessionTerrain, // Valeur simple
                DBNull.Value, // Valeur calculée
                1, // Ordre de récupération
                _tableMereTCTNRC, "Int", // Formatage d'affichage
                string.Empty, // Type valeur
                1, // Contenu protégé => non supprimable
                0);
            CreateOrUpdateLigneMere(1, "0110 - Charges et indemnités supportées par l'acquéreur", // Paragraphe
                0, // Séparateur
                Formulaire2048.TCTNRC.BaseTaxable.ChargesIndemnitesAcquereur, // Valeur simple
                DBNull.Value, // Valeur calculée
                2, // Ordre de récupération
                _tableMereTCTNRC, "Int", // Formatage d'affichage
                string.Empty, // Type valeur
                1, // Contenu protégé => non supprimable
                0);
            CreateOrUpdateLigneMere(2, "0120 - Frais et taxes supportés par le vendeur (notamment TVA acquittée)", // Paragraphe
                0, // Séparateur
                Formulaire2048.TCTNRC.BaseTaxable.FraisTaxesVendeur, // Valeur simple
                DBNull.Value, // Valeur calculée
                3, // Ordre de récupération
                _tableMereTCTNRC, "Int", // Formatage d'affichage
                string.Empty, // Type valeur
                1, // Contenu protégé => non supprimable
                0);
            // Per the label, 100000 + 5000 − 15000 gives a corrected price of 90000.
            CreateOrUpdateLigneMere(3, "0130 - Prix de cession corrigé (lignes 010 + 0110 - 0120) =", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TCTNRC.BaseTaxable.PrixCessionCorrige, // Valeur calculée
                4, // Ordre de récupération
                _tableMereTCTNRC, string.Empty, // Formatage d'affichage
                "Decimal", // Type valeur
                0,
                0);
            CreateOrUpdateLigneMere(4, "020 - Prix d'acquisition du terrain ou du droit relatif à un terrain", // Paragraphe
                1, // Séparateur
                Formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrain, // Valeur simple
                DBNull.Value, // Valeur calculée
                5, // Ordre de récupération
                _tableMereTCTNRC, "Int", // Formatage d'affichage
                string.Empty, // Type valeur
                1, // Contenu protégé => non supprimable
                0);
            CreateOrUpdateLigneMere(5, "0220 - Prix d'acquisition actualisé", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrainActualise, // Valeur calculée
                6, // Ordre de récupération
                _tableMereTCTNRC, string.Empty, // Formatage d'affichage
                "Int", // Type valeur
                0,
                1);
            // Per the label, 90000 − 20000 gives a gross base of 70000.
            CreateOrUpdateLigneMere(6, "030 - Base taxable brute (Ligne 0130 - Ligne 0220) =", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TCTNRC.BaseTaxable.BaseTaxableBrute, // Valeur calculée
                7, // Ordre de récupération
                _tableMereTCTNRC, string.Empty, // Formatage d'affichage
                "Decimal", // Type valeur
                0,
                0);
            CreateOrUpdateLigneMere(7, "0301 - Abattement pour durée de détention à compter de la date de constructibilité", // Paragraphe
                0, // Séparateur
                DBNull.Value, // Valeur simple
                DBNull.Value, // Valeur calculée
                8, // Ordre de récupération
                _tableMereTCTNRC, string.Empty, // Formatage d'affichage
                string.Empty, // Type valeur
                0,
                0);
            // The years counted past the 8th year are an entered value and are protected from
            // deletion.
            CreateOrUpdateLigneMere(8, "0302 - Nombre d'années écoulées depuis la date à laquelle le terrain a été rendu constructible au-delà de la 8ème année", // Paragraphe
                0, // Séparateur
                Formulaire2048.TCTNRC.BaseTaxable.NombreAnneesEcoulees, // Valeur simple
                DBNull.Value, // Valeur calculée
                9, // Ordre de récupération
                _tableMereTCTNRC, "Int", // Formatage d'affichage
                string.Empty, // Type valeur
                1, // Contenu protégé => non supprimable
                0);
            // Per the label, 3 years beyond the 8th give a 30 % reduction rate. The rate sits in
            // the simple-value slot with "Decimal" formatting.
            CreateOrUpdateLigneMere(9, "0303 - Taux de réduction (Ligne 0302 x 10%) =", // Paragraphe
                0, // Séparateur
                Formulaire2048.TCTNRC.BaseTaxable.TauxReduction, // Valeur simple
                DBNull.Value, // Valeur calculée
                10, // Ordre de récupération
                _tableMereTCTNRC, "Decimal", // Formatage d'affichage
                string.Empty, // Type valeur
                0,
                0);
            // Per the label, 70000 × 30 % gives a reduction of 21000.
            CreateOrUpdateLigneMere(10, "0304 - Montant de la réduction (Ligne 030 x Ligne 0303) =", // Paragraphe
                0, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TCTNRC.BaseTaxable.MontantReduction, // Valeur calculée
                11, // Ordre de récupération
                _tableMereTCTNRC, string.Empty, // Formatage d'affichage
                "Decimal", // Type valeur
                0,
                0);
            // Per the label, 70000 − 21000 gives a net base of 49000.
            CreateOrUpdateLigneMere(11, "040 - Base imposable nette (Ligne 030 - Ligne 0304) =", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TCTNRC.BaseTaxable.BaseImposableNette, // Valeur calculée
                12, // Ordre de récupération
                _tableMereTCTNRC, string.Empty, // Formatage d'affichage
                "Decimal", // Type valeur
                0,
                0);
            // A heading row with separator value 2 and no values.
            CreateOrUpdateLigneMere(12, "Liquidation de la taxe applicable sur la cession à titre onéreux de terrains nus rendus constructibles", // Paragraphe
                2, // Séparateur
                DBNull.Value, // Valeur simple
                DBNull.Value, // Valeur calculée
                13, // Ordre de récupération
                _tableMereTCTNRC, string.Empty, // Formatage d'affichage
                string.Empty, // Type valeur
                0,
                0);
            CreateOrUpdateLigneMere(13, "050 - Base imposable au taux de 5% (Ligne 040 retenue dans la limite de Ligne 0220 x 30) =", // Paragraphe
                1, // Séparateur
                Formulaire2048.TCTNRC.Liquidation.BaseImposableTauxA, // Valeur simple
                DBNull.Value, // Valeur calculée
                14, // Ordre de récupération
                _tableMereTCTNRC,
                "Decimal",
                // Formatage d'affichage
                string.Empty, // Type valeur
                0,
                0);
            CreateOrUpdateLigneMere(14, "051 - Taxe au taux de 5% (Ligne 050 x 5%) =", // Paragraphe
                1, // Séparateur
                Formulaire2048.TCTNRC.Liquidation.TaxeTauxA, // Valeur simple
                DBNull.Value, // Valeur calculée
                15, // Ordre de récupération
                _tableMereTCTNRC, "Decimal", // Formatage d'affichage
                string.Empty, // Type valeur
                0,
                0);
            CreateOrUpdateLigneMere(15, "052 - Base imposable au taux de 10% (Si Ligne 040 - Ligne 050 > 0) =", // Paragraphe
                1, // Séparateur
                Formulaire2048.TCTNRC.Liquidation.BaseImposableTauxB, // Valeur simple
                DBNull.Value, // Valeur calculée
                16, // Ordre de récupération
                _tableMereTCTNRC, "Decimal", // Formatage d'affichage
                string.Empty, // Type valeur
                0,
                0);
            CreateOrUpdateLigneMere(16, "053 - TAXE AU TAUX DE 10%  (LIGNE 052 X 10%) =", // Paragraphe
                1, // Séparateur
                Formulaire2048.TCTNRC.Liquidation.TaxeTauxB, // Valeur simple
                DBNull.Value, // Valeur calculée
                17, // Ordre de récupération
                _tableMereTCTNRC, "Decimal", // Formatage d'affichage
                string.Empty, // Type valeur
                0,
                0);
            // Per the label, the total is 051 + 053, so 3000 + 1000 gives 4000.
            CreateOrUpdateLigneMere(17, "054 - Montant de la taxe due (Ligne 051 + Ligne 053)", // Paragraphe
                1, // Séparateur
                DBNull.Value, // Valeur simple
                Formulaire2048.TCTNRC.Liquidation.MontantTaxe, // Valeur calculée
                18, // Ordre de récupération
                _tableMereTCTNRC, string.Empty, // Formatage d'affichage
                "Decimal", // Type valeur
                0,
                0);
            // The error string is added after all 18 rows are written, and then both tables are
            // committed.
            AddErrorStringToTable(_tableMereTCTNRC);

            // Commits the child table before the mother table, as the TFCTC fillers do.
            _tableFilleTCTNRC.AcceptChanges();
            _tableMereTCTNRC.AcceptChanges();
        }

        /// <summary>
        /// Copies each correction detail of Formulaire2048.ImpotSocieteNonResidente into
        /// TableImmeubleBatis. Rows are matched by the id from GetCorrectionId. The sums of the
        /// correction and depreciation columns go back to the form, AfterTotalCorrectionUpdate is
        /// raised, and then CleanUnusedCorrectionDetail runs and the table is committed.
        /// </summary>
        private void UpdateDatatableImmeublesFrom2048()
        {
            decimal correctionTotale;
            decimal amortissementTotal;
            // Both totals start at zero, so an empty CorrectionDetail list writes "0" totals to
            // the form.
            correctionTotale = 0;
            amortissementTotal = 0;
            // --- Cette procédure permet de redescendre les valeurs du Formulaire2048.ImpotSocieteNonResidente: formulaire 2048 vers la source de données ImmeublesTable : l'application
            foreach (CorrectionType it in Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionDetail)
            {
                // The id links the form item to its table row, so the same item updates the same
                // row on each call.
                int iddata = GetCorrectionId(it);

                DataRow drImmeuble;
                bool doAdd = false;
                // When exactly one row has this Id it is updated in place; with no match, a new
                // row is built.
                if (TableImmeubleBatis.Select("Id = " + iddata).Length == 1)
                    drImmeuble = TableImmeubleBatis.Select("Id = " + iddata)[0];
                else
                {
                    doAdd = true;
                    // A new row is added to the table only after all its columns are set (see
                    // below), so the table never holds a half-filled row.
                    drImmeuble = TableImmeubleBatis.NewRow();
                }
                // Setting Id on an existing row rewrites the same value.
                drImmeuble["Id"] = iddata;
                drImmeuble["Nature"] = it.NatureImmeubleDepense.ToString();
                // Prix and Detention go through int.Parse, so a value such as "1500.5" throws
                // FormatException out of this method. Rows already processed keep their changes,
                // and the totals are not written.
                drImmeuble["Prix"] = int.Parse(NullToStrFromStr(it.ValeurNette));
                drImmeuble["Detention"] = int.Parse(NullToStrFromStr(it.NombreAnnees));
                // The default rate 2 applies only to newly added rows with a zero rate. An
                // existing row whose TauxAnnuel is 0 keeps 0, so a rate cleared by the user is not
                // reset.
                if ((it.TauxAnnuel == 0) && (doAdd))
                    drImmeuble["Taux"] = 2;
                else
                    drImmeuble["Taux"] = it.TauxAnnuel;

                drImmeuble["TauxGlobal"] = it.TauxGlobal;
                // Columns E and F hold the correction amount and the depreciation parsed as
                // decimals; these are the values summed below.
                drImmeuble["MontantColonneE"] = decimal.Parse(NullToStrFromStr(it.MontantCorrection));
                drImmeuble["MontantColonneF"] = decimal.Parse(NullToStrFromStr(it.Amortissement));
                // The new row is attached only here, after every column is filled.
                if (doAdd)
                {
                    TableImmeubleBatis.Rows.Add(drImmeuble);
                }
                // The totals are read back from the row, so they add up exactly the parsed values.
                // Corrections of 100 and 250 give a total of 350.
                correctionTotale += (decimal) drImmeuble["MontantColonneE"];
                amortissementTotal += (decimal) drImmeuble["MontantColonneF"];
            }

            Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionTotale = "0";
            // decimal.ToString uses the current culture, so 350.5 is written as "350,5" under a
            // French culture.
            Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionTotale = correctionTotale.ToString();
            Formulaire2048.ImpotSocieteNonResidente.Correction.TotalAmortissements = amortissementTotal.ToString();
            // Raised after both totals are on the form, so handlers see the new values.
            if (AfterTotalCorrectionUpdate != null)
                AfterTotalCorrectionUpdate(this, EventArgs.Empty);
            // Runs after the event and before AcceptChanges, so any rows it changes are committed
            // along with the ones written above.
            CleanUnusedCorrectionDetail();
            // Commits every added or updated row, so later change tracking starts from this state.
            TableImmeubleBatis.AcceptChanges();
        }

        /// <summary>
        /// Met à jour les sources de données à partir du 2048
        /// </summary>
        public void UpdateDataSourceFrom2048()
        {
            // Public entry point that delegates to UpdateDataSourcesFrom2048.
            UpdateDataSourcesFrom2048();
        }

        /// <summary>
        /// Ajoute une correction d'immeuble
        /// </summary>
        public void AddImmeubleCorrection()
        {
            // Only the form's collection changes here; the immeubles table is not refreshed by
            // this method.
            Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionDetail.AddNew();
        }

        /// <summary>
        /// Supprime une correction d'immeuble
        /// </summary>
        /// <param name="IdToDelete"></param>
        public void RemoveImmeubleCorrection(int IdToDelete)
        {
            // Looks up the form item by table id through _lienCorrections; an unknown id removes
            // nothing and raises no error.
            CorrectionType item;
            // TryGetValue keeps a missing id from throwing KeyNotFoundException.
            if (_lienCorrections.TryGetValue(IdToDelete, out item))
                Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionDetail.Remove(item);
        }

        /// <summary>
        /// Ajoute une fraction
        /// </summary>
        public void AddFraction()
        {
            // The data sources are cleared before the fraction is added, so the rebuild below
            // starts from empty tables and not from rows of the old fraction set.
            CleanDataSources();
            Formulaire2048.PlusValueDetail.AddNew();
            // Rebuilds the data sources from the form, now with the extra fraction.
            UpdateDataSourceFrom2048();
        }

        /// <summary>
        /// Enlève une fraction
        /// </summary>
        /// <param name="IdToDelete"></param>
        public void RemoveFraction(int IdToDelete)
        {
            // As in AddFraction, the sources are cleared first; the rebuild runs even when the id
            // is not found.
            CleanDataSources();
            PlusValueFraction item;
            // The id is mapped back to its form fraction through _lienFractions; an unknown id
            // leaves PlusValueDetail unchanged.
            if (_lienFractions.TryGetValue(IdToDelete, out item))
                Formulaire2048.PlusValueDetail.Remove(item);
            // Rebuilding after the removal keeps the tables in line with the remaining fractions.
            UpdateDataSourceFrom2048();
        }

        /// <summary>
        /// Counts the fractions on the form, without looking at the tables.
        /// </summary>
        public int NumberFractions
        {
            get
            {
                // Returns 0 instead of throwing when the form or its fraction list is null.
                if (Formulaire2048 == null || Formulaire2048.PlusValueDetail == null)
                    return 0;
                return Formulaire2048.PlusValueDetail.Count;
            }
        }

        private static string CompactString(object inStr)
        {
            StringBuilder sb = new StringBuilder();
            string s = inStr.ToString();
            foreach (char c in s)
            {
                // Convert.ToChar(160) is U+00A0; ordinary spaces (32) are kept.
                if (c != Convert.ToChar(160))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Handles row changes in the PVI child table. It raises BeforeCalculer, recomputes through
        /// tableFillePVI_SetValues, then raises AfterCalculer, using the same sender and arguments.
        /// </summary>
        private void tableFillePVI_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // When _noLoop is set the handler does nothing, so row changes made while the flag is
            // set trigger no recalculation and no events.
            if (_noLoop)
                return;
            // Each event is raised only if it has subscribers, so a missing handler is not an
            // error.
            if (BeforeCalculer != null)
                BeforeCalculer(sender, e);
            // Runs between the two events, so AfterCalculer handlers see the recomputed values.
            tableFillePVI_SetValues(e);
            if (AfterCalculer != null)
                AfterCalculer(sender, e);
        }


    }
}

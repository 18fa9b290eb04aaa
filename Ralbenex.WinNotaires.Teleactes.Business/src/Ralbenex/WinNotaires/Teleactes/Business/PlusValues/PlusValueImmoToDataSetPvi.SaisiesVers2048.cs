/*
 * Copies values edited in the PVI grids' DataTables into the Formulaire2048 model behind the 2048
 * tax form: child rows, built-property corrections, non-resident corporate tax, TFCTC and TCTNRC.
 * Each RowChanged handler first checks the shared _noLoop flag, then raises BeforeCalculer, runs
 * the matching SetValues method and raises AfterCalculer. SetValues methods choose a target field
 * from the row's IdFille or IdMere number and write Colonne1 or Colonne2 through CompactString.
 * _lienFractions and _lienCorrections map row ids to the model objects they feed. _noLoop stops
 * property-change notifications raised by those writes from re-entering UpdateDataSourcesFrom2048
 * until a batch of writes is done.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    public partial class PlusValueImmoToDataSetPvi : IDisposable
    {
        /// <summary>
        /// Writes one edited child row into Formulaire2048, then refreshes the data sources once.
        /// Ids above 1000 encode a fraction row: the digits before the last four give the
        /// fraction's id in _lienFractions, and the last four give the line within that fraction.
        /// </summary>
        private void tableFillePVI_SetValues(DataRowChangeEventArgs e)
        {
            // Raised while the form is being written, so formulaire2048Source_PropertyChanged and
            // the table RowChanged handlers return at once instead of refreshing for every single
            // assignment.
            _noLoop = true;
            
            // The id is read through ToString and int.Parse, so a DBNull or non-numeric IdFille
            // throws here.
            int idFille = int.Parse(e.Row["IdFille"].ToString());
            // Only the first matching id is used. Several lines share a target field: L45 IMM and
            // L44bis TAB both set ExonerationPlusValueL45Globale, and L95 IMM and L94bis TAB both
            // set ExonerationPlusValueL95GlobalePS. The surtaxe base line reads Colonne1, while
            // the other global lines read Colonne2.
            if (idFille.Equals(2))
                Formulaire2048.Liquidation.Abattement = CompactString(e.Row["Colonne2"]);
            else if (idFille.Equals(idFilleAbattementFixe))
                Formulaire2048.PlusValueTotale.AbattementFixe = CompactString(e.Row["Colonne2"]);
            else if (idFille.Equals(idFilleL45GlobalIMM) || idFille.Equals(idFilleL44bisGlobalTAB))
                Formulaire2048.PlusValueTotale.ExonerationPlusValueL45Globale = CompactString(e.Row["Colonne2"]);
            else if (idFille.Equals(idFilleL49GlobalIMM))
                Formulaire2048.PlusValueTotale.ExonerationPlusValueL49Globale = CompactString(e.Row["Colonne2"]);
            else if (idFille.Equals(idFilleL95GlobalIMM) || idFille.Equals(idFilleL94bisGlobalTAB))
                Formulaire2048.PlusValueTotale.ExonerationPlusValueL95GlobalePS = CompactString(e.Row["Colonne2"]);
            else if (idFille.Equals(idFilleL99GlobalIMM))
                Formulaire2048.PlusValueTotale.ExonerationPlusValueL99GlobalePS = CompactString(e.Row["Colonne2"]);
            else if (idFille.Equals(idFilleL120))
                Formulaire2048.Liquidation.CreditImpot = CompactString(e.Row["Colonne2"]);
            else if (idFille.Equals(idFilleSurtaxeL80BaseCalcul1))
                Formulaire2048.Liquidation.SurtaxeL80BaseCalcul1 = CompactString(e.Row["Colonne1"]);
            else if (idFille > 1000)
            {
                // Ceci est une fraction
                string id = idFille.ToString();
                // Example: IdFille 31010 has the text "31010", which gives the line "1010" and the
                // fraction id "3". The line part stays a string and is compared as a string with
                // the fraction constants below.
                string idFille2 = id.Substring(id.Length - 4); // 1010
                string idMere = id.Substring(0, id.Length - 4);

                PlusValueFraction frac;
                // When no fraction is linked to this id, the flag is cleared and the method
                // returns without calling UpdateDataSourcesFrom2048.
                if (!_lienFractions.TryGetValue(int.Parse(idMere), out frac))
                {
                    _noLoop = false;
                    return;
                }

                // The cost and price lines (sale price through road costs) read Colonne1 into
                // frac.Brute. The exemption and net lines read Colonne2.
                if (idFille2.Equals(idFilleFractionPrixCession))
                    frac.Brute.PrixCession = CompactString(e.Row["Colonne1"]);
                else if (idFille2.Equals(idFilleFractionChargesIndemnites))
                    frac.Brute.ChargesIndemnites = CompactString(e.Row["Colonne1"]);
                else if (idFille2.Equals(idFilleFractionFraisTaxes))
                    frac.Brute.FraisTaxes = CompactString(e.Row["Colonne1"]);
                else if (idFille2.Equals(idFilleFractionValeurVenale))
                    frac.Brute.ValeurVenale = CompactString(e.Row["Colonne1"]);
                else if (idFille2.Equals(idFilleFractionChargesIndemnites21))
                    frac.Brute.ChargesIndemnites21 = CompactString(e.Row["Colonne1"]);
                else if (idFille2.Equals(idFilleFractionFraisTitreGratuit))
                    frac.Brute.FraisTitreGratuit = CompactString(e.Row["Colonne1"]);
                else if (idFille2.Equals(idFilleFractionFraisTitreOnereux))
                    frac.Brute.FraisTitreOnereux = CompactString(e.Row["Colonne1"]);
                else if (idFille2.Equals(idFilleFractionDepenseConstruction))
                    frac.Brute.DepenseConstruction = CompactString(e.Row["Colonne1"]);
                else if (idFille2.Equals(idFilleFractionFraisVoirie))
                    frac.Brute.FraisVoirie = CompactString(e.Row["Colonne1"]);
                else if (idFille2.Equals(idFilleFractionAbattementAnneeDetention))
                {
                    // The general years-of-holding line sets the count for both the income-tax net
                    // and the social-levy net. The separate PS years line further down sets only
                    // NetteImposablePS.
                    frac.NetteImposable.NombreAnneeDetention = CompactString(e.Row["Colonne1"]);
                    frac.NetteImposablePS.NombreAnneeDetention = CompactString(e.Row["Colonne1"]);
                }
                else if (idFille2.Equals(idFilleFractionExonerationPlusValue))
                    frac.NetteImposable.ExonerationPlusValue = CompactString(e.Row["Colonne2"]);
                else if (idFille2.Equals(idFilleFractionNetteImposable))
                    frac.NetteImposable.NetImposable = CompactString(e.Row["Colonne2"]);
                else if (idFille2.Equals(idFilleFractionAbattementAnneeDetentionPS))
                    frac.NetteImposablePS.NombreAnneeDetention = CompactString(e.Row["Colonne1"]);
                else if (idFille2.Equals(idFilleFractionExonerationPlusValuePS))
                    frac.NetteImposablePS.ExonerationPlusValue = CompactString(e.Row["Colonne2"]);
                else if (idFille2.Equals(idFilleFractionNetteImposablePS))
                    frac.NetteImposablePS.NetImposable = CompactString(e.Row["Colonne2"]);
            }

            // Called once after the single assignment above. The flag is cleared only afterwards,
            // so any property changes raised during the refresh are ignored as well.
            UpdateDataSourcesFrom2048();
            _noLoop = false;
        }

        /// <summary>
        /// Recalculates one built-property correction row, wrapped in BeforeCalculer and
        /// AfterCalculer so subscribers can act around the change.
        /// </summary>
        private void tableImmeublesBatis_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Skipped while tableFillePVI_SetValues is writing the form, so changes it causes are
            // not recalculated here.
            if (_noLoop) return;
            if (BeforeCalculer != null) BeforeCalculer(sender, e);
            tableImmeublesBatis_SetValues(e);
            if (AfterCalculer != null) AfterCalculer(sender, e);
        }

        /// <summary>
        /// Fills the CorrectionType linked to the row's Id from Detention, Prix, Taux, Nature and
        /// MontantColonneF. It then recomputes the form's total correction and total depreciation
        /// from every row of TableImmeubleBatis.
        /// </summary>
        private void tableImmeublesBatis_SetValues(DataRowChangeEventArgs e)
        {
            CorrectionType corrTab;
            // Rows without a linked CorrectionType change nothing, not even the totals.
            if (!_lienCorrections.TryGetValue(int.Parse(e.Row["Id"].ToString()), out corrTab)) return;

            // Detention and Prix pass through NullToStrFromStr before int.Parse and decimal.Parse.
            // A text that is still not a valid number throws.
            int nbYears = int.Parse(NullToStrFromStr(e.Row["Detention"].ToString()));
            decimal prix = decimal.Parse(NullToStrFromStr(e.Row["Prix"].ToString()));
            decimal rate;
            // An empty rate is given the default annual rate of 2, and that value is written back
            // into the row so the grid shows the rate that was used.
            if (e.Row["Taux"] == DBNull.Value)
            {
                rate = 2;
                e.Row["Taux"] = 2;
            }
            else
            {
                rate = (decimal)e.Row["Taux"];
            }

            // Example: rate 2 and 10 years of holding give a TauxGlobal of 20. The correction is
            // that global rate divided by idMereImpotL61, then multiplied by the price.
            var globalRate = rate * nbYears;
            decimal correction = (globalRate / idMereImpotL61) * prix;

            // Only the exact value "I" gives NatureImmeubleDepense.I. Any other value, DBNull
            // included, gives D.
            corrTab.NatureImmeubleDepense = e.Row["Nature"].Equals("I") ? NatureImmeubleDepense.I : NatureImmeubleDepense.D;
            // Amounts are rounded with ArrondiPVI.Round and stored as text. The annual and global
            // rates are stored as unrounded decimals.
            corrTab.ValeurNette = ArrondiPVI.Round(prix).ToString();
            corrTab.NombreAnnees = nbYears.ToString();
            corrTab.TauxAnnuel = rate;
            corrTab.TauxGlobal = globalRate;
            corrTab.MontantCorrection = ArrondiPVI.Round(correction).ToString();

            decimal amortissement;
            // An empty column F counts as zero depreciation for this row.
            if (e.Row["MontantColonneF"] == DBNull.Value)
                amortissement = 0;
            else
                amortissement = (decimal)e.Row["MontantColonneF"];
            corrTab.Amortissement = ArrondiPVI.Round(amortissement).ToString();

            decimal totalAmortissements, totalCorrections;
            totalCorrections = 0;
            totalAmortissements = 0;
            // Totals are summed over every row of the table, not only the edited one. Every row
            // must hold a decimal in MontantColonneE, because that cast does not accept DBNull. An
            // empty MontantColonneF counts as zero.
            foreach (DataRow row1 in TableImmeubleBatis.Rows)
            {
                totalCorrections += (decimal)row1["MontantColonneE"];
                totalAmortissements += row1["MontantColonneF"] == DBNull.Value ? 0 : (decimal)row1["MontantColonneF"];
            }
            // The totals come from column E of the rows, not from the MontantCorrection just
            // computed for the edited row.
            Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionTotale = ArrondiPVI.Round(totalCorrections).ToString();
            Formulaire2048.ImpotSocieteNonResidente.Correction.TotalAmortissements = ArrondiPVI.Round(totalAmortissements).ToString();

            // Raised after both totals are written, so a handler sees the updated figures.
            if (AfterTotalCorrectionUpdate != null)
                AfterTotalCorrectionUpdate(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same guard-and-notify pattern as tableImmeublesBatis_RowChanged, applied to the
        /// non-resident corporate tax table.
        /// </summary>
        private void tableMereNonResidente_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (_noLoop) return;
            if (BeforeCalculer != null) BeforeCalculer(sender, e);
            tableMereNonResidente_SetValues(e);
            if (AfterCalculer != null) AfterCalculer(sender, e);
        }

        private void tableMereNonResidente_SetValues(DataRowChangeEventArgs e)
        {
            int idMere = int.Parse(e.Row["IdMere"].ToString());
            // Row 7 returns with no write, and any IdMere above 9 matches no branch, so both leave
            // the form untouched.
            if (idMere.Equals(0))
            {
                // 0 — Prix de cession ou estimation
                Formulaire2048.ImpotSocieteNonResidente.PrixCession = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(1))
            {
                // 1 — Droits indemnités et charges acquéreur
                Formulaire2048.ImpotSocieteNonResidente.ChargesIndemnites = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(2))
            {
                // 2 — Frais taxes vendeur et indemnités dues au locataire
                Formulaire2048.ImpotSocieteNonResidente.FraisTaxes = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(3))
            {
                // 3 — Prix de cession corrigé
                Formulaire2048.ImpotSocieteNonResidente.PrixCessionCorrige = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(4))
            {
                // 4 — Valeurs vénales déclarées lors de l'acquisition
                Formulaire2048.ImpotSocieteNonResidente.ValeurVenale = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(5))
            {
                // 5 — Frais acquisition
                Formulaire2048.ImpotSocieteNonResidente.FraisAcquisition = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(6))
            {
                // 6 — Dépenses de construction
                Formulaire2048.ImpotSocieteNonResidente.DepensesConstruction = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(7))
            {
                // 7
                return;
            }
            else if (idMere.Equals(8))
            {
                // 8 — Valeur vénale corrigée
                Formulaire2048.ImpotSocieteNonResidente.ValeurVenaleCorrigee = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(9))
            {
                // 9 — Plus-values imposables
                Formulaire2048.ImpotSocieteNonResidente.PlusValueImposable = CompactString(e.Row["Colonne2"]);
            }
        }

        /// <summary>
        /// TFCTC rows use the same guard and the Before/After notifications, and the layout is
        /// chosen inside tableMereTFCTC_SetValues.
        /// </summary>
        private void tableMereTFCTC_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (_noLoop) return;
            if (BeforeCalculer != null) BeforeCalculer(sender, e);
            tableMereTFCTC_SetValues(e);
            if (AfterCalculer != null) AfterCalculer(sender, e);
        }

        /// <summary>
        /// TCTNRC counterpart of the TFCTC handler above, with the same guard and notifications.
        /// </summary>
        private void tableMereTCTNRC_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (_noLoop) return;
            if (BeforeCalculer != null) BeforeCalculer(sender, e);
            tableMereTCTNRC_SetValues(e);
            if (AfterCalculer != null) AfterCalculer(sender, e);
        }

        /// <summary>
        /// Two TFCTC row layouts exist, and the one used depends on the CERFA reference year of
        /// _plusValuesImmo.
        /// </summary>
        private void tableMereTFCTC_SetValues(DataRowChangeEventArgs e)
        {
            // Example: a reference year of 2010 uses the six-row default layout, and 2011 or later
            // uses the layout with twelve rows numbered 0 to 11.
            if (_plusValuesImmo.AnneeReferenceCERFA < 2011)
            {
                tableMereTFCTC_Defaut_SetValues(e);
            }
            else
            {
                tableMereTFCTC_Oct2009_SetValues(e);
            }
        }

        /// <summary>
        /// Copies one edited row of the TCTNRC table into its taxable-base and liquidation fields.
        /// Line 13 writes BaseImposableTauxA and line 15 writes BaseImposableTauxB.
        /// </summary>
        private void tableMereTCTNRC_SetValues(DataRowChangeEventArgs e)
        {

            // Rows 0 to 9 are matched by literal numbers, and the later rows by class constants,
            // which are compared against IdMere here. Rows 7 and the one equal to
            // idFillePlusValueCA are headings and write nothing.
            int idMere = int.Parse(e.Row["IdMere"].ToString());
            if (idMere.Equals(0))
            {
                // 0 — Prix de cession de terrain
                Formulaire2048.TCTNRC.BaseTaxable.PrixCessionTerrain = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(1))
            {
                // 1 — Droits indemnités et charges acquéreur
                Formulaire2048.TCTNRC.BaseTaxable.ChargesIndemnitesAcquereur = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(2))
            {
                // 2 — Frais taxes vendeur et indemnités dues au locataire
                Formulaire2048.TCTNRC.BaseTaxable.FraisTaxesVendeur = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(3))
            {
                // 3 — Prix de cession corrigé
                Formulaire2048.TCTNRC.BaseTaxable.PrixCessionCorrige = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(4))
            {
                // 4 — Prix d'acquisition du terrain
                Formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrain = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(5))
            {
                // 5 — Prix d'acquisition du terrain actualisé
                Formulaire2048.TCTNRC.BaseTaxable.PrixAcquisitionTerrainActualise = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(6))
            {
                // 6 — Base taxable brute
                Formulaire2048.TCTNRC.BaseTaxable.BaseTaxableBrute = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(7))
            {
                // 7
                return;
            }
            else if (idMere.Equals(8))
            {
                // 8 — Nombre d'années écoulées
                Formulaire2048.TCTNRC.BaseTaxable.NombreAnneesEcoulees = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(9))
            {
                // 9 — Taux de réduction
                Formulaire2048.TCTNRC.BaseTaxable.TauxReduction = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(idFillePlusValueC))
            {
                // 10 — Montant de la réduction
                Formulaire2048.TCTNRC.BaseTaxable.MontantReduction = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(idFilleContributionAdditionnelleL74))
            {
                // 11 — Base imposable nette
                Formulaire2048.TCTNRC.BaseTaxable.BaseImposableNette = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(idFillePlusValueCA))
            {
                // 12
                return;
            }
            else if (idMere.Equals(idFilleImpotL62_B))
            {
                //13
                Formulaire2048.TCTNRC.Liquidation.BaseImposableTauxA = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(idFilleImpotL62_C))
            {
                // 14
                Formulaire2048.TCTNRC.Liquidation.TaxeTauxA = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(idFilleSurtaxeL80))
            {
                // 15
                Formulaire2048.TCTNRC.Liquidation.BaseImposableTauxB = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(idFillePVNetteL50))
            {
                // 16
                Formulaire2048.TCTNRC.Liquidation.TaxeTauxB = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(idFillePVNetteL100))
            {
                // 17
                Formulaire2048.TCTNRC.Liquidation.MontantTaxe = CompactString(e.Row["Colonne2"]);
            }
        }

        /// <summary>
        /// Layout for reference year 2011 and later. Rows 0 to 9 fill BaseTaxable, the row equal to
        /// idFillePlusValueC writes nothing, and the row equal to
        /// idFilleContributionAdditionnelleL74 gives the tax amount in Liquidation.
        /// </summary>
        private void tableMereTFCTC_Oct2009_SetValues(DataRowChangeEventArgs e)
        {
            int idMere = int.Parse(e.Row["IdMere"].ToString());
            if (idMere.Equals(0))
            {
                // 0 — Prix de cession de terrain
                Formulaire2048.TFCTC.BaseTaxable.PrixCessionTerrain = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(1))
            {
                // 1 — Droits indemnités et charges acquéreur
                Formulaire2048.TFCTC.BaseTaxable.ChargesIndemnitesAcquereur = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(2))
            {
                // 2 — Frais taxes vendeur et indemnités dues au locataire
                Formulaire2048.TFCTC.BaseTaxable.FraisTaxesVendeur = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(3))
            {
                // 3 — Prix de cession corrigé
                Formulaire2048.TFCTC.BaseTaxable.PrixCessionCorrige = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(4))
            {
                // 4 — Prix d'acquisition du terrain
                Formulaire2048.TFCTC.BaseTaxable.PrixAcquisitionTerrain = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(5))
            {
                // 5 — Prix d'acquisition du terrain actualisé
                Formulaire2048.TFCTC.BaseTaxable.PrixAcquisitionTerrainActualise = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(6))
            {
                // 6 — Base imposable
                Formulaire2048.TFCTC.BaseTaxable.BaseImposable = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(7))
            {
                // 7 — Montant exonération partielle
                Formulaire2048.TFCTC.BaseTaxable.MontantExoPartielle = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(8))
            {
                // 8 — Base imposable sur prix d'acquisition actualisé
                Formulaire2048.TFCTC.BaseTaxable.BaseImposableSurPrixAcquisitionActualise = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(9))
            {
                // 9 — Base imposable sur prix d'acquisition
                Formulaire2048.TFCTC.BaseTaxable.BaseImposableSurPrixAcquisition = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(idFillePlusValueC))
            {
                // 10
                return;
            }
            else if (idMere.Equals(idFilleContributionAdditionnelleL74))
            {
                // 11 — Montant de la taxe
                Formulaire2048.TFCTC.Liquidation.MontantTaxe = CompactString(e.Row["Colonne2"]);
            }
        }

        /// <summary>
        /// Layout for reference years before 2011. Only rows 0 to 5 are mapped, and any higher
        /// IdMere is ignored. Row 4 holds the taxable base and row 5 the tax amount.
        /// </summary>
        private void tableMereTFCTC_Defaut_SetValues(DataRowChangeEventArgs e)
        {
            int idMere = int.Parse(e.Row["IdMere"].ToString());
            if (idMere.Equals(0))
            {
                // 0 — Prix de cession de terrain
                Formulaire2048.TFCTC.BaseTaxable.PrixCessionTerrain = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(1))
            {
                // 1 — Droits indemnités et charges acquéreur
                Formulaire2048.TFCTC.BaseTaxable.ChargesIndemnitesAcquereur = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(2))
            {
                // 2 — Frais taxes vendeur et indemnités dues au locataire
                Formulaire2048.TFCTC.BaseTaxable.FraisTaxesVendeur = CompactString(e.Row["Colonne1"]);
            }
            else if (idMere.Equals(3))
            {
                // 3 — Prix de cession corrigé
                Formulaire2048.TFCTC.BaseTaxable.PrixCessionCorrige = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(4))
            {
                // 4 — Base imposable
                Formulaire2048.TFCTC.BaseTaxable.BaseImposable = CompactString(e.Row["Colonne2"]);
            }
            else if (idMere.Equals(5))
            {
                // 5 — Montant de la taxe
                Formulaire2048.TFCTC.Liquidation.MontantTaxe = CompactString(e.Row["Colonne2"]);
            }
        }

        /// <summary>
        /// Keeps the form's correction list and _lienCorrections consistent when items are added,
        /// deleted or reset, then refreshes the data sources in every case, including change types
        /// not handled here.
        /// </summary>
        private void CorrectionDetail_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded)
            {
                // Subscribes to the new item so later edits to its properties trigger
                // UpdateDataSourcesFrom2048 through formulaire2048Source_PropertyChanged.
                Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionDetail[e.NewIndex].PropertyChanged+=formulaire2048Source_PropertyChanged;
            }
            else if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
            {
                // The deleted item is no longer in the list, so its link is found as the first
                // entry whose value the list no longer contains.
                int toRemove = 0;
                foreach (var lienCorrection in _lienCorrections)
                {
                    if (!Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionDetail.Contains(lienCorrection.Value))
                    {
                        toRemove = lienCorrection.Key;
                        break;
                    }
                }
                // Removed after the loop because a Dictionary cannot be changed while it is being
                // enumerated. Only one link is dropped per deletion event.
                _lienCorrections.Remove(toRemove);
            }
            else if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset)
                _lienCorrections.Clear();

            // Runs after the link bookkeeping so the rebuilt data sources reflect the current
            // list.
            UpdateDataSourcesFrom2048();
        }

        /// <summary>
        /// Refreshes the grid data sources whenever a property of Formulaire2048 or a subscribed
        /// correction item changes.
        /// </summary>
        private void formulaire2048Source_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // While tableFillePVI_SetValues is writing the form, each assignment would otherwise
            // trigger a full refresh, and it makes a single refresh itself at the end.
            if (_noLoop) return;
            UpdateDataSourcesFrom2048();
        }
    }
}

/*
 * Fills the mother and child row tables of the capital-gains dataset from a 2048 form. It builds
 * one mother row per fraction of the sale, carrying its gross and net taxable lines. It then
 * builds fixed mother rows for the global taxable amount, the income tax due, the social levies,
 * the article 1609 nonies G tax and the total to pay. UpdateDatasetPVIFrom2048_201603a_IMMSD
 * drives the whole build: it hands the social-levy rows to CreateLignes110_114 and takes its
 * labels from the properties below, several of which change wording on the form's reference year
 * or on whether a rate in Constantes2048 is zero. Fraction mothers are numbered from 10001 while
 * the other mothers get ids 3 to 9, and _lienFractions is rebuilt on every run.
 */
using System;
using System.Xml.Serialization;
using Ralbenex.Common.Tools;
using Ralbenex.WinNotaires.Data.Signature;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Constants;
using Ralbenex.WinNotaires.Teleactes.Business.Signature.BLL;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.Common;
using Formulaire2048 = Ralbenex.WinNotaires.Teleactes.Common.Pvi.Formulaire2048;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues 
{
    /// <summary>
    /// la classe non statique qui va servir à détailler les champs des datatables tables mères et filles en fonction
    /// </summary>
    public partial class PlusValueImmoToDataSetPvi : IDisposable
    {
        #region Méthodes privées

        /// <summary>
        /// Builds every row of the dataset in screen order. It does the fractions first, then
        /// global block 3, then the optional company blocks 4 and 6, then income tax 5, social
        /// levies 7, the 1609 nonies G tax 8 and the total 9. Fixed ids are passed on every run, so
        /// the same rows are addressed each time; rows only appear in some cases, such as 112 and
        /// 113, are either written or deleted explicitly.
        /// </summary>
        private void UpdateDatasetPVIFrom2048_201603a_IMMSD()
        {
            // Emptied first because numbering restarts at 10001 on each call, so keys from a
            // previous build would otherwise meet the new ones.
            _lienFractions.Clear();
            // Counts fractions from 1 and only feeds the visible mother title; the second fraction
            // is shown as "(fraction 2)".
            int idMereFraction = 0;
            // Starts at 10000 and is incremented before use, so the first fraction's mother id is
            // 10001. This keeps fraction mothers clear of the fixed mother ids 3 to 9.
            int idLigneFraction = 10000; // idLigne unique pour liens fractions et intervenant
            // One mother and a fixed set of children per fraction; with no fractions the loop adds
            // nothing and only the global blocks are built.
            foreach (PlusValueFraction plusValueFraction in Formulaire2048.PlusValueDetail)
            {
                // Both counters move together, so fraction n always gets mother id 10000 + n.
                idMereFraction++;
                idLigneFraction++;
                // Records which fraction object sits behind each fraction mother id, so the
                // fraction can be found again from the row id.
                _lienFractions.Add(idLigneFraction, plusValueFraction);
                // ----- Mère fraction
                var strPrefix = idLigneFraction.ToString();
                // The fraction mother gets empty values in both value slots; its amounts live in
                // the child rows below.
                CreateOrUpdateLigneMere(idLigneFraction, "Détermination de la plus-value imposable (fraction " + idMereFraction + ")", 2,
                    DBNull.Value, DBNull.Value,
                    0/*bindVisible. Remplissage*/, _tableMerePVI, "", "Decimal", 0, 0);
                
                // Prix de cession et réductions 
                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionPrixCession), "10 - Prix de cession ou indemnité d'expropriation",
                    2, plusValueFraction.Brute.PrixCession, DBNull.Value/*decimal*/,
                    1/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Int", "");

                // Child ids are formed by writing the mother id as text and appending the field
                // constant, then parsing the result. A constant of 3 under mother 10001 would give
                // "100013", that is 100013. int.Parse throws if the combined digits exceed the int
                // range.
                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionChargesIndemnites), "11 - Charges et indemnités supportées par l'acquéreur",
                    0, plusValueFraction.Brute.ChargesIndemnites, DBNull.Value/*decimal*/,
                    1/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Int", "");

                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionFraisTaxes), "12 - Frais et taxes supportés par le vendeur (notamment frais de représentation fiscale)",
                    0, plusValueFraction.Brute.FraisTaxes, DBNull.Value/*decimal*/,
                    1/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Int", "");

                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionPrixCessionCorrige), "13 - Prix de cession corrigé (lignes 10 + ligne 11 - ligne 12)",
                    1, DBNull.Value, plusValueFraction.Brute.PrixCessionCorrige,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

                // Acquisition bien et réductions
                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionValeurVenale), "20 - Prix d'acquisition ou valeur vénale",
                    2, plusValueFraction.Brute.ValeurVenale, DBNull.Value/*decimal*/,
                    1/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Int", "");

                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionChargesIndemnites21), "21 - Charges et indemnités (montant réel)",
                    0, plusValueFraction.Brute.ChargesIndemnites21, DBNull.Value/*decimal*/,
                    1/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Int", "");

                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionFraisTitreGratuit), "22 - Frais d'acquisition à titre gratuit (montant réel)",
                    0, plusValueFraction.Brute.FraisTitreGratuit, DBNull.Value/*decimal*/,
                    1/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Int", "");

                // The 7.5 % lump sum named in the label is not computed here; the row shows
                // whatever FraisTitreOnereux already holds.
                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionFraisTitreOnereux), "22 - Frais d'acquisition à titre onéreux (montant réel ou fixé à 7,5% du prix d'acquisition)",
                    0, plusValueFraction.Brute.FraisTitreOnereux, DBNull.Value/*decimal*/,
                    1/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Int", "");

                // The 15 % lump sum and the five-year condition in the label are likewise left to
                // whatever fills DepenseConstruction.
                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionDepenseConstruction), "23 - Dépenses de construction, reconstruction, agrandissement ou amélioration (montant réel ou fixé à 15% du prix d'acquisition si immeuble bâti détenu depuis plus de 5 ans)",
                    0, plusValueFraction.Brute.DepenseConstruction, DBNull.Value/*decimal*/,
                    1/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Int", "");

                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionFraisVoirie), "24 - Frais de voirie, réseaux et distribution",
                    0, plusValueFraction.Brute.FraisVoirie, DBNull.Value/*decimal*/,
                    1/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Int", "");

                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionPrixAcquisitionCorrige), "25 - Prix d'acquisition ou valeur vénale corrigé (ligne 20 + ligne 21 + ligne 22 + ligne 23 + ligne 24)",
                    1, DBNull.Value, plusValueFraction.Brute.PrixAcquisitionCorrige,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

                // Plus-value brute 
                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionBrute), "30 - Plus-value brute (lignes 13-25)",
                    1, DBNull.Value, plusValueFraction.Brute.Brute,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

                // Abattement
                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionAbattement), "Détermination de la plus-value nette imposable à l'impôt sur le revenu",
                    2, DBNull.Value, DBNull.Value,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Decimal", "");

                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionAbattementAnneeDetention), "----- 41 - Nombre d'années de détention au dela de la 5ème année",
                    0, plusValueFraction.NetteImposable.NombreAnneeDetention, DBNull.Value/*decimal*/,
                    1/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Int", "");

                // The rate is passed in the first slot but typed "Decimal", unlike the other
                // inputs, and gets an extra trailing true argument.
                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionAbattementTauxReduction), "----- 42 - Taux de la réduction",
                    0, plusValueFraction.NetteImposable.TauxReduction, DBNull.Value/*decimal*/,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Decimal", "", true);

                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionAbattementMontantReduction), "----- 43 - Montant de la réduction (ligne 30 x ligne 42)",
                    0, DBNull.Value, plusValueFraction.NetteImposable.MontantReduction,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");
                
                // Closes the income-tax part of the fraction with the stored PlusValueImposable.
                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionPlusValueImposable), "44 - Plus-value imposable (Ligne 30 - Ligne 43)",
                    1, DBNull.Value, plusValueFraction.NetteImposable.PlusValueImposable,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

                // Abattement PS
                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionAbattementPS), "Détermination de la plus-value nette imposable aux prélèvements sociaux",
                    2, DBNull.Value, DBNull.Value,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Decimal", "");

                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionAbattementAnneeDetentionPS), "----- 91 - Nombre d'années de détention au dela de la 5ème année",
                    0, plusValueFraction.NetteImposablePS.NombreAnneeDetention, DBNull.Value/*decimal*/,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Int", "");

                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionAbattementTauxReductionPS), "----- 92 - Taux de la réduction",
                    0, plusValueFraction.NetteImposablePS.TauxReduction, DBNull.Value/*decimal*/,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Decimal", "", true);

                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionAbattementMontantReductionPS), "----- 93 - Montant de la réduction (ligne 30 x ligne 92)",
                    0, DBNull.Value, plusValueFraction.NetteImposablePS.MontantReduction,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

                CreateOrUpdateLigneFille(idLigneFraction, int.Parse(strPrefix + idFilleFractionPlusValueImposablePS), "94 - Plus-value imposable (Ligne 30 - Ligne 93)",
                    1, DBNull.Value, plusValueFraction.NetteImposablePS.PlusValueImposable,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");
            }
            // Global block 3 is created after the loop, so it follows all fraction mothers in
            // insertion order.
            CreateOrUpdateLigneMere((3), "Plus-value nette imposable globale", 2, DBNull.Value, DBNull.Value,
                    0/*bindVisible. Remplissage*/, _tableMerePVI, "", "", 0, 0);

            // GLOBAL IMM
            CreateOrUpdateLigneFille(3, idFilleGlobalTitre1, "Détermination de la plus-value nette imposable à l'impôt sur le revenu - Assiette de calcul = Ligne 44 ou Total des lignes 44 si plusieurs fractions", 2,
                DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueImposableGlobale/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Decimal", "Decimal");

            CreateOrUpdateLigneFille(3, idFilleL45GlobalIMM, "----- 45 - Montant de la plus-value bénéficiant, sous conditions, d'une exonération partielle", 
                0, DBNull.Value, Formulaire2048.PlusValueTotale.ExonerationPlusValueL45Globale/*decimal*/,
                0/*AutoFormat*/, 1/*Edit*/, _tableFillePVI, "", "Int");

            CreateOrUpdateLigneFille(3, idFilleL46GlobalIMM, "----- 46 - Plus-value imposable avant abattement exceptionnel (Ligne 44 - Ligne 45)",
                0, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposableGlobale/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");
            
            CreateOrUpdateLigneFille(3, idFilleL47GlobalIMM, "----- 47 - " + string.Format(LibAbattementExceptionnel, "46"),
                0, DBNull.Value, Formulaire2048.PlusValueTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobale/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

            CreateOrUpdateLigneFille(3, idFilleL48GlobalIMM, "----- 48 - Plus-value imposable après abattement exceptionnel (ligne 46 - ligne 47)",
                0, DBNull.Value, Formulaire2048.PlusValueTotale.NetteImposableApresAbattementExceptionnelGlobal/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

            // The 150 000 euro limit named in the label is not applied here.
            CreateOrUpdateLigneFille(3, idFilleL49GlobalIMM, "----- 49 - Montant de la plus-value bénéficiant, sous conditions, de l'exonération au profit des personnes physiques non résidentes, dans la limite de 150 000 euros",
                0, DBNull.Value, Formulaire2048.PlusValueTotale.ExonerationPlusValueL49Globale/*decimal*/,
                0/*AutoFormat*/, 1/*Edit*/, _tableFillePVI, "", "Int");

            CreateOrUpdateLigneFille(3, idFilleL49BisGlobalIMM, "----- 49 bis - Plus-value nette imposable (ligne 48 - ligne 49)",
                0, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposable/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

            CreateOrUpdateLigneFille(3, idFillePVNetteL50, "50 - Plus-value nette imposable globale (ligne 49 bis)",
                1, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposable/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

            // Opens the social-levy half of block 3; like the income-tax title it carries a value,
            // here PlusValueImposableGlobalePS.
            CreateOrUpdateLigneFille(3, idFilleGlobalTitre2, "Détermination de la plus-value nette imposable aux prélèvements sociaux - Assiette de calcul = Ligne 94 ou Total des lignes 94 si plusieurs fractions", 2,
                DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueImposableGlobalePS/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Decimal", "Decimal");

            CreateOrUpdateLigneFille(3, idFilleL95GlobalIMM, "----- 95 - Montant de la plus-value bénéficiant, sous conditions, d'une exonération partielle",
                0, DBNull.Value, Formulaire2048.PlusValueTotale.ExonerationPlusValueL95GlobalePS/*decimal*/,
                0/*AutoFormat*/, 1/*Edit*/, _tableFillePVI, "", "Int");

            CreateOrUpdateLigneFille(3, idFilleL96GlobalIMM, "----- 96 - Plus-value imposable avant abattement exceptionnel (Ligne 94 - Ligne 95)",
                0, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposableGlobalePS/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

            CreateOrUpdateLigneFille(3, idFilleL97GlobalIMM, "----- 97 - " + string.Format(LibAbattementExceptionnel, "96"),
                0, DBNull.Value, Formulaire2048.PlusValueTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobalePS/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

            CreateOrUpdateLigneFille(3, idFilleL98GlobalIMM, "----- 98 - Plus-value imposable après abattement exceptionnel (ligne 96 - ligne 97)",
                0, DBNull.Value, Formulaire2048.PlusValueTotale.NetteImposableApresAbattementExceptionnelGlobalPS/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

            CreateOrUpdateLigneFille(3, idFilleL99GlobalIMM, "----- 99 - Montant de la plus-value bénéficiant, sous conditions, de l'exonération au profit des personnes physiques non résidentes, dans la limite de 150 000 euros",
                0, DBNull.Value, Formulaire2048.PlusValueTotale.ExonerationPlusValueL99GlobalePS/*decimal*/,
                0/*AutoFormat*/, 1/*Edit*/, _tableFillePVI, "", "Int");

            CreateOrUpdateLigneFille(3, idFilleL99BisGlobalIMM, "----- 99 bis - Plus-value nette imposable (ligne 98 - ligne 99)",
                0, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposablePS/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

            // Last row of block 3.
            CreateOrUpdateLigneFille(3, idFillePVNetteL100, "100 - Plus-value nette imposable globale (lignes 99 bis)",
                1, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposablePS/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");


            // The company-sale blocks are built only when the seller is a legal person and
            // CessionParSociete is set. Otherwise mothers 4 and 6 are not created by this method.
            if (_plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale && Formulaire2048.CessionParSociete != null)
            {
                // Mother id 4 for the income-tax part of a company sale.
                UpdateDatasetPVIFrom2048_CessionParSociete((4), 0);
            }

            // Repeats the same test to build mother 6, the social-levy counterpart.
            if (_plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale && Formulaire2048.CessionParSociete != null)
            {
                // Mother id 6 for the social-levy part of a company sale.
                UpdateDatasetPVIFrom2048_CessionParSociete_PS((6), 0);
            }

            #region LIGNES 60 à 64

            // GLOBAL IMM 60 à 64
            CreateOrUpdateLigneMere((5), "Calcul des droits dus au titre de l'impôt sur le revenu", 2, DBNull.Value, DBNull.Value,
                    0/*bindVisible. Remplissage*/, _tableMerePVI, "", "", 0, 0);

            // The child ids in block 5 (0 to 3) and in block 7 (4 to 7) continue one sequence
            // rather than restarting per mother.
            CreateOrUpdateLigneFille(5, 0, "61 - Montant dû par les personnes physiques (détention directe ou indirecte) : Imposition à 19 % [(ligne 50 ou ligne 55) x 19 %]", 0,
                DBNull.Value, Formulaire2048.Liquidation.ImpotL61/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

            CreateOrUpdateLigneFille(5, idMereImpotL62, "62 - Montant dû par les personnes morales non assujetties à l'impôt sur le revenu",
                1, DBNull.Value, DBNull.Value/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Decimal", "");

            CreateOrUpdateLigneFille(5, 1, TitreLigne62_1, 0,
                DBNull.Value, Formulaire2048.Liquidation.ImpotL62_A/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

            CreateOrUpdateLigneFille(5, idFilleImpotL62_C, TitreLigne62_2, 0,
                DBNull.Value, Formulaire2048.Liquidation.ImpotL62_C/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

            CreateOrUpdateLigneFille(5, 2, "63 - Abattement représentatif du forfait forestier (si le cédant est une personne physique résidente)", 0,
                DBNull.Value, Formulaire2048.Liquidation.Abattement/*decimal*/,
                0/*AutoFormat*/, 1/*Edit*/, _tableFillePVI, "", "Int");

            CreateOrUpdateLigneFille(5, 3, "64 - Montant de l'impot dû après abattement forestier [(ligne 61 + ligne 62) - ligne63)]", 1,
                DBNull.Value, Formulaire2048.Liquidation.ImpotDu/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");
            #endregion
            // Block 7 is built between blocks 5 and 8, so the social levies appear between income
            // tax and the 1609 nonies G tax.
            CreateLignes110_114();

            #region 115 à 118
            // UN BIEN SEUL
            CreateOrUpdateLigneMere((8), "III – LIQUIDATION DE LA TAXE PREVUE A L'ARTICLE 1609 NONIES G DU CGI", 2, DBNull.Value, DBNull.Value,
                    0/*bindVisible. Remplissage*/, _tableMerePVI, "", "Decimal", 0, 0);

            {
                CreateOrUpdateLigneFille(8, idFilleL115,
                    "115 - Montant de la plus-value imposable à l'impôt sur le revenu (ligne 50 ou 55)", 0,
                    DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposable/*decimal*/,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");
            }

            {
                // A heading row with no values that groups the two spouse shares below.
                CreateOrUpdateLigneFille(8, idMereCessionConjoints, "En cas de cession d'un bien de communauté par des conjoints :",
                    0, DBNull.Value, DBNull.Value,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "Decimal", "");

                // Spouse shares come from the SurtaxeL116Epoux1 and SurtaxeL117Epoux2 fields of
                // Liquidation.
                CreateOrUpdateLigneFille(8, idFilleL116, "--- 116 - Quote-part de plus-value revenant à l'époux 1", 0,
                    DBNull.Value, Formulaire2048.Liquidation.SurtaxeL116Epoux1/*decimal*/,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

                CreateOrUpdateLigneFille(8, idFilleL117, "--- 117 - Quote-part de plus-value revenant à l'époux 2", 0,
                    DBNull.Value, Formulaire2048.Liquidation.SurtaxeL117Epoux2/*decimal*/,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");
            }

            {
                CreateOrUpdateLigneFille(8, idFilleL118, "118 - Montant de la taxe prévue à l'article 1609 nonies G du CGI", 0,
                    DBNull.Value, Formulaire2048.Liquidation.SurtaxeL80/*decimal*/,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");
            }
            #endregion

            #region 120 TOTAL
            {
                CreateOrUpdateLigneFille(8, idFilleL120, "120 - En cas de plus-value réalisée à l'étranger, montant du crédit d'impôt", 0,
                    DBNull.Value, Formulaire2048.Liquidation.CreditImpot/*decimal*/,
                    0/*AutoFormat*/, 1/*Edit*/, _tableFillePVI, "", "Int");
            }
            #endregion
             
            #region Total
            // GLOBAL IMM & UN BIEN SEUL
            CreateOrUpdateLigneMere((9), TitreTotal, 2, DBNull.Value, Formulaire2048.Liquidation.TotalAPayer/*decimal*/,
                    0/*bindVisible. Remplissage*/, _tableMerePVI, "", "Decimal", 0, 0);
            #endregion

            // En fin
            AddErrorStringToTable(_tableFillePVI);
            // Error text is added to both tables before their changes are accepted, so it is part
            // of the accepted state.
            AddErrorStringToTable(_tableMerePVI);
            // AcceptChanges commits every pending insert, edit and delete in the table. Later
            // change tracking therefore only sees edits made after this build.
            _tableMerePVI.AcceptChanges();
            _tableFillePVI.AcceptChanges();
        }

        private void CreateLignes110_114()
        {
            // Mother 7 is written before its children, in the same order the main method uses for
            // the other blocks.
            CreateOrUpdateLigneMere((7), "Calcul des droits dus au titre des prélèvements sociaux", 2, DBNull.Value, DBNull.Value,
                    0/*bindVisible. Remplissage*/, _tableMerePVI, "", "Decimal", 0, 0);

            // The CSG rate in the label is read from Constantes2048 through TitreLigne110.
            CreateOrUpdateLigneFille(7, 4, TitreLigne110, 0,
                DBNull.Value, Formulaire2048.Liquidation.Csg/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

            // The CRDS label carries a fixed 0.5 % rather than a rate from Constantes2048.
            CreateOrUpdateLigneFille(7, 5, "111 - Montant de la CRDS [(ligne 100 ou 105) x 0,5 %] (1)", 0,
                DBNull.Value, Formulaire2048.Liquidation.Crds/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

            // With a zero prélèvement social rate, child 6 is removed instead of being left with
            // stale content. DeleteLigneFille gets only the child id, not mother 7.
            if (AfficherLigne112)
                CreateOrUpdateLigneFille(7, 6, "112 - Montant du prélèvement social [(ligne 100 ou 105) x 4.5 %]", 0,
                    DBNull.Value, Formulaire2048.Liquidation.PrelevementSocial/*decimal*/,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");
            else
                DeleteLigneFille(6, _tableFillePVI);

            if (AfficherLigne113)
                CreateOrUpdateLigneFille(7, 7, "113 - Montant de la contribution additionnelle « solidarité autonomie » au prélèvement social [(ligne 100 ou 105) x 0,3 %]", 0,
                    DBNull.Value, Formulaire2048.Liquidation.ContributionAdditionnelle/*decimal*/,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");
            else
                DeleteLigneFille(7, _tableFillePVI);

            // The solidarity levy row is always created; its printed number comes from idLigne114
            // through TitreLigne114. Unlike its neighbours it uses CreateLigneFille, with a
            // trailing false.
            CreateLigneFille(7, idFilleContributionAdditionnelleL74, TitreLigne114, 0,
                DBNull.Value, Formulaire2048.Liquidation.ContributionAdditionnelleL74/*decimal*/,
                0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal", false);
        }

        /// <summary>
        /// Builds the label for the exceptional allowance. It keeps a {0} placeholder for the
        /// caller to fill with a line number.
        /// </summary>
        protected string LibAbattementExceptionnel
        {
            get
            {
                string lib = "Abattement exceptionnel, sous conditions, de";
                // Default wording used when the list of global rates is null or empty.
                string lib2 = lib2 = "30 % (ligne {0} x 30 %)";
                // The null-conditional Count also returns false when the list is null, so the
                // check is effectively "non-empty".
                if (_plusValuesImmo.Constantes2048.ListeTauxAbattementExceptionnelGlobal != null && _plusValuesImmo.Constantes2048.ListeTauxAbattementExceptionnelGlobal?.Count > 0)
                {
                    string lib2_0 = string.Empty;
                    string lib2_1 = string.Empty;

                    // First pass lists the rates joined by " ou ". For {20, 30} lib2_0 becomes "20
                    // % ou 30 %".
                    foreach (var taux in _plusValuesImmo.Constantes2048.ListeTauxAbattementExceptionnelGlobal)
                    {
                        if (lib2_0 != string.Empty)
                            lib2_0 += " ou ";
                        lib2_0 += taux.ToString() + " %";
                    }

                    lib2_0 += " ";
                    // With several rates the formulas are wrapped in brackets; with one rate they
                    // are not.
                    if (_plusValuesImmo.Constantes2048.ListeTauxAbattementExceptionnelGlobal.Count > 1)
                        lib2_0 += "[";

                    // Second pass builds one formula per rate. For {20, 30} lib2_1 becomes "(ligne
                    // {0} x 20 %) ou (ligne {0} x 30 %)", then gets the closing bracket.
                    foreach (var taux in _plusValuesImmo.Constantes2048.ListeTauxAbattementExceptionnelGlobal)
                    {
                        if (lib2_1 != string.Empty)
                            lib2_1 += " ou ";
                        lib2_1 += "(ligne {0} x " + taux.ToString() + " %)";
                    }

                    if (_plusValuesImmo.Constantes2048.ListeTauxAbattementExceptionnelGlobal.Count > 1)
                        lib2_1 += "]";

                    // Result for {20, 30}: "20 % ou 30 % [(ligne {0} x 20 %) ou (ligne {0} x 30
                    // %)]". A single 30 gives "30 % (ligne {0} x 30 %)", the same as the default.
                    lib2 = lib2_0 + lib2_1;
                }

                // The caller's string.Format then replaces every {0}; with "46" each formula reads
                // "ligne 46".
                return lib + " " + lib2;
            }
        }

        protected string TitreLigne110
        {
            get
            {
                return string.Format("110 - Montant de la CSG [(ligne 100 ou 105) x {0} %] (1)", _plusValuesImmo.Constantes2048.TauxCSG);
            }
        }

        /// <summary>
        /// The printed number of the solidarity levy row. It is 114 when 113 is shown, otherwise
        /// 113 when 112 is shown, otherwise 112, so the row takes the first free number. Showing
        /// 113 gives 114 even if 112 is hidden.
        /// </summary>
        protected int idLigne114
        {
            get
            {
                if (AfficherLigne113)
                    return 114;
                if (AfficherLigne112)
                    return 113;
                return 112;
            }
        }

        protected string TitreLigne114
        {
            get
            {
                return string.Format("{0} - Montant du prélèvement de solidarité [(ligne 100 ou 105) x {1} %]",
                    idLigne114, _plusValuesImmo.Constantes2048.TauxContributionAdditionnelleAuPrelevementSocialLigne74);
            }
        }

        protected bool AfficherLigne112
        {
            get { return _plusValuesImmo.Constantes2048.TauxPrelevementSocial != 0; }
        }

        protected bool AfficherLigne113
        {
            get { return _plusValuesImmo.Constantes2048.TauxContributionAdditionnelleAuPrelevementSocialLigne73 != 0; }
        }

        /// <summary>
        /// Version eDec 2017 du Formulaire 2048-SD
        /// ajoute la Ligne 118 pour les cessions à terme d’un bien grevé d’un usufruit "Taxe spécifique à régulariser (article 1609 nonies G du CGI)" 
        /// SAISIE DE LA LIGNE 118
        /// Le montant de la taxe calculée sur la plus-value au titre de l’article 1609 nonies G du CGI est automatiquement reporté en ligne 118.
        /// </summary>
        protected string TitreTotal
        {
            get
            {
                // With both rates set this gives "TOTAL A PAYER : Lignes 64 + 110 + 111 + 112 +
                // 113 + 114 + 118 - 120". With both zero it gives "... + 111 + 112 + 118 - 120",
                // where 112 is the renumbered solidarity row.
                return "TOTAL A PAYER : Lignes 64 + 110 + 111" + (AfficherLigne112 ? " + 112" : string.Empty) + (AfficherLigne113 ? " + 113" : string.Empty) + " + " + idLigne114.ToString() + " + 118 - 120";
            }
        }

        protected string TitreLigne61
        {
            get
            {
                // Before reference year 2013 the label gives only the rate. From 2013 on it adds
                // the target population and the base formula.
                if (_plusValuesImmo.AnneeReferenceCERFA < 2013)
                    return string.Format("61 - Montant dû au titre de l'imposition à {0}%", _plusValuesImmo.Constantes2048.TauxImpositionResidentFranceEtCEExtended);
                else
                    return string.Format("61 - Montant dû par les personnes physiques résidentes de France ou membre de l'EEE - [(Ligne 50 ou (Ligne 51 + Ligne 52)) x {0}%]", _plusValuesImmo.Constantes2048.TauxImpositionResidentFranceEtCEExtended);
            }
        }

        protected string TitreLigne74
        {
            get
            {
                if (_plusValuesImmo.AnneeReferenceCERFA < 2013)
                    return string.Format("74 - Montant de la contribution additionnelle « financement du RSA » au prélèvement social [(ligne 50 ou 51) x {0}%]", _plusValuesImmo.Constantes2048.TauxContributionAdditionnelleAuPrelevementSocialLigne74);
                else
                    return string.Format("74 - Montant de la contribution additionnelle « financement du RSA » au prélèvement social [(ligne 50 ou 55) x {0}%]", _plusValuesImmo.Constantes2048.TauxContributionAdditionnelleAuPrelevementSocialLigne74);
            }
        }

        protected string TitreLigne73
        {
            get
            {
                if (_plusValuesImmo.AnneeReferenceCERFA < 2013)
                    return string.Format("73 - Montant de la contribution additionnelle « solidarité autonomie » au prélèvement social [(ligne 50 ou 51) x {0}%]", _plusValuesImmo.Constantes2048.TauxContributionAdditionnelleAuPrelevementSocialLigne73);
                else
                    return string.Format("73 - Montant de la contribution additionnelle « solidarité autonomie » au prélèvement social [(ligne 50 ou 55) x {0}%]", _plusValuesImmo.Constantes2048.TauxContributionAdditionnelleAuPrelevementSocialLigne73);
            }
        }

        protected string TitreLigne72
        {
            get
            {
                // Same year switch, with TauxPrelevementSocial.
                if (_plusValuesImmo.AnneeReferenceCERFA < 2013)
                    return string.Format("72 - Montant du prélèvement social [(ligne 50 ou 51) x {0}%]", _plusValuesImmo.Constantes2048.TauxPrelevementSocial);
                else
                    return string.Format("72 - Montant du prélèvement social [(ligne 50 ou 55) x {0}%]", _plusValuesImmo.Constantes2048.TauxPrelevementSocial);
            }
        }

        protected string TitreLigne71
        {
            get
            {
                // Same year switch, with TauxCRDS.
                if (_plusValuesImmo.AnneeReferenceCERFA < 2013)
                    return string.Format("71 - Montant de la CRDS [(ligne 50 ou 51) x {0}%]", _plusValuesImmo.Constantes2048.TauxCRDS);
                else
                    return string.Format("71 - Montant de la CRDS [(ligne 50 ou 55) x {0}%]", _plusValuesImmo.Constantes2048.TauxCRDS);
            }
        }

        protected string TitreLigne70
        {
            get
            {
                // Same year switch, with TauxCSG.
                if (_plusValuesImmo.AnneeReferenceCERFA < 2013)
                    return string.Format("70 - Montant de la CSG [(ligne 50 ou 51) x {0}%]", _plusValuesImmo.Constantes2048.TauxCSG);
                else
                    return string.Format("70 - Montant de la CSG [(ligne 50 ou 55) x {0}%]", _plusValuesImmo.Constantes2048.TauxCSG);
            }
        }

        private void CreatePage2Lignes62(int idMere)
        {
            // Before 2011 a single row at child id 1 holds ImpotL62_A, and rows B and C are
            // deleted so a layout built earlier does not leave them behind.
            if (_plusValuesImmo.AnneeReferenceCERFA < 2011)
            {
                CreateOrUpdateLigneFille(idMere, 1, "62 - Montant dû au titre de l'imposition à 33,1/3%", 0,
                    DBNull.Value, Formulaire2048.Liquidation.ImpotL62_A/*decimal*/,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

                DeleteLigneFille(idFilleImpotL62_B, _tableFillePVI);
                DeleteLigneFille(idFilleImpotL62_C, _tableFillePVI);

            }
            else
            {
                // Wording for reference years 2011 and 2012; it is replaced below for 2013 and
                // later.
                string titre0 = "62.a - Imposition à 33,1/3% [(Ligne 50 OU (LIGNE 53 + LIGNE 300)) x 33,1/3% ]";
                string titre1 = "62.b - Imposition à 15%, OU 19% OU 24% OU 33,1/3% DES PERSONNES MORALES NON ASSUJETTIES A L'IR, MEMBRE DE L'EEE - (LIGNE 300 x Taux)";
                string titre2 = "62.c - Imposition à 50% [(LIGNE 50 OU (LIGNE 54 + LIGNE 300)) x 50%]";

                // From 2013 the three titles change their rates and populations, while the ids and
                // fields stay the same.
                if (_plusValuesImmo.AnneeReferenceCERFA >= 2013)
                {
                    titre0 = "62.a - Imposition à 33,1/3% des personnes physiques [(Ligne 50 OU Ligne 53) x 33,1/3% ]";
                    titre1 = "62.b - Imposition à 15%, OU 19% OU 33,1/3% des personnes morales non assujetties à l'IR, MEMBRE DE L'EEE - (Ligne 300 x Taux)";
                    titre2 = "62.c - Imposition à 75% des personnes physiques ou morales résidentes d'un ETNC [(Ligne 50 OU (Ligne 54 + Ligne 300)) x 75%]";
                }

                // Child id 1 is used for part a in both branches, so switching year reuses the
                // same row.
                CreateOrUpdateLigneFille(idMere, 1, titre0, 0,
                    DBNull.Value, Formulaire2048.Liquidation.ImpotL62_A/*decimal*/,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

                // Part b exists only in this branch, which is why the earlier branch deletes
                // idFilleImpotL62_B.
                CreateOrUpdateLigneFille(idMere, idFilleImpotL62_B, titre1, 0,
                    DBNull.Value, Formulaire2048.Liquidation.ImpotL62_B/*decimal*/,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");

                // Part c shows ImpotL62_C under either title.
                CreateOrUpdateLigneFille(idMere, idFilleImpotL62_C, titre2, 0,
                    DBNull.Value, Formulaire2048.Liquidation.ImpotL62_C/*decimal*/,
                    0/*AutoFormat*/, 0/*Edit*/, _tableFillePVI, "", "Decimal");
            }
        }
        #endregion
    }
}

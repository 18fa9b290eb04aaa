using System;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    public partial class PlusValueImmoToDataSetPvi : IDisposable
    {
        #region 2048.SD

        /// <summary>
        /// Every call rebuilds the whole fraction mapping and rewrites every row of both tables.
        /// Per-fraction amounts come from each PlusValueFraction, and global amounts come from
        /// PlusValueTotale and Liquidation. Nothing here computes an amount: the form must already
        /// be calculated before this runs.
        /// </summary>
        private void UpdateDatasetPVIFrom2048_201410_TABSD()
        {
            // 1-based position of the current fraction, used only in the parent row label, such as
            // "fraction 1" for the first entry.
            int ligneFractionParentPrecedente = 0;
            // Base for the fraction parent ids. It is incremented before use, so the first
            // fraction gets 10001, well above the fixed section ids 3 to 8 used after the loop.
            int ligneFraction = 10000;

            // The counters restart at 10000 on every call, so the same keys are added again.
            // Clearing first keeps entries from an earlier pass from lingering or clashing.
            _lienFractions.Clear();

            // With an empty PlusValueDetail no fraction rows are written, but the global,
            // liquidation and total sections below are still created.
            foreach (PlusValueFraction plusValueFraction in Formulaire2048.PlusValueDetail)
            {
                ligneFractionParentPrecedente++;
                ligneFraction++;

                // Links each parent row id back to its source fraction, so a row id can later be
                // mapped to the fraction it shows. For the third fraction the key is 10003.
                _lienFractions.Add(ligneFraction, plusValueFraction);
                // The decimal text of the parent id is the prefix for every child id of this
                // fraction.
                string sLFraction = ligneFraction.ToString();

                // Parent row for the fraction, such as id 10002 labelled "Détermination de la
                // plus-value imposable (fraction 2)".
                CreateOrUpdateLigneMere(ligneFraction, "Détermination de la plus-value imposable (fraction " + ligneFractionParentPrecedente + ")", 2, DBNull.Value, DBNull.Value, 0, _tableMerePVI, string.Empty, "Decimal", 0, 0);

                // A child id is the digits of the parent id followed by the digits of the child
                // constant, parsed back to int. If a constant had the value 5, the first
                // fraction's child would be 100015. The joined digits must fit in an int,
                // otherwise int.Parse throws OverflowException. Entered amounts such as
                // PrixCession go in the first value argument with type "Int", while derived totals
                // go in the second with "Decimal".
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionPrixCession), "10 - Prix de cession ou indemnité d'expropriation", 1, plusValueFraction.Brute.PrixCession, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionChargesIndemnites), "11 - Charges et indemnités supportées par l'acquéreur", 0, plusValueFraction.Brute.ChargesIndemnites, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionFraisTaxes), "12 - Frais et taxes supportés par le vendeur (notamment frais de représentation fiscale)", 0, plusValueFraction.Brute.FraisTaxes, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionPrixCessionCorrige), "13 - Prix de cession corrigé (ligne 10 + ligne 11 - ligne 12)", 1, DBNull.Value, plusValueFraction.Brute.PrixCessionCorrige, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionValeurVenale), "20 - Prix d'acquisition ou valeur vénale", 1, plusValueFraction.Brute.ValeurVenale, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionChargesIndemnites21), "21 - Charges et indemnités (montant réel)", 0, plusValueFraction.Brute.ChargesIndemnites21, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionFraisTitreGratuit), "22 - Frais d'acquisition à titre gratuit (montant réel)", 0, plusValueFraction.Brute.FraisTitreGratuit, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionFraisTitreOnereux), "22 - Frais d'acquisition à titre onéreux (montant réel ou fixé à 7,5% du prix d'acquisition)", 0, plusValueFraction.Brute.FraisTitreOnereux, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionDepenseConstruction), "23 - Dépenses d'amélioration (montant réel)", 0, plusValueFraction.Brute.DepenseConstruction, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionFraisVoirie), "24 - Frais de voirie, réseaux et distribution", 0, plusValueFraction.Brute.FraisVoirie, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionPrixAcquisitionCorrige), "25 - Prix d'acquisition ou valeur vénale corrigé (ligne 20 + ligne 21 + ligne 22 + ligne 23 + ligne 24)", 1, DBNull.Value, plusValueFraction.Brute.PrixAcquisitionCorrige, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionBrute), "30 - Plus-value brute (lignes 13 - ligne 25)", 1, DBNull.Value, plusValueFraction.Brute.Brute, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionAbattement), "Détermination de la plus-value nette imposable à l'impôt sur le revenu", 2, DBNull.Value, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", string.Empty, false);
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionAbattementAnneeDetention), "----- 41 - Nombre d'années de détention au dela de la 5ème année", 0, plusValueFraction.NetteImposable.NombreAnneeDetention, DBNull.Value, 1, 0, _tableFillePVI, "Int", string.Empty, false);
                // The rate rows (42 here and 92 below) are the only child rows that pass true as
                // the last argument.
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionAbattementTauxReduction), "----- 42 - Taux de réduction", 0, plusValueFraction.NetteImposable.TauxReduction, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", string.Empty, true);
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionAbattementMontantReduction), "----- 43 - Montant de la réduction (ligne 30 x ligne 42)", 0, DBNull.Value, plusValueFraction.NetteImposable.MontantReduction, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
                CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionPlusValueImposable), "44 - Plus-value imposable (Ligne 30 - Ligne 43)", 1, DBNull.Value, plusValueFraction.NetteImposable.PlusValueImposable, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

                if (_plusValuesImmo.Constantes2048.HasLigne94DansFractionTAB)
                {
                    CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionAbattementPS), "Détermination de la plus-value nette imposable aux prélèvements sociaux", 2, DBNull.Value, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", string.Empty, false);
                    CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionAbattementPS), "Détermination de la plus-value nette imposable aux prélèvements sociaux", 2, DBNull.Value, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", string.Empty, false);
                    CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionAbattementAnneeDetentionPS), "----- 91 - Nombre d'années de détention au dela de la 5ème année", 0, plusValueFraction.NetteImposablePS.NombreAnneeDetention, DBNull.Value, 0, 0, _tableFillePVI, "Int", string.Empty, false);
                    CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionAbattementTauxReductionPS), "----- 92 - Taux de la réduction", 0, plusValueFraction.NetteImposablePS.TauxReduction, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", string.Empty, true);
                    CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionAbattementMontantReductionPS), "----- 93 - Montant de la réduction (ligne 30 x ligne 92)", 0, DBNull.Value, plusValueFraction.NetteImposablePS.MontantReduction, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
                    CreateOrUpdateLigneFille(ligneFraction, int.Parse(sLFraction + idFilleFractionPlusValueImposablePS), "94 - Plus-value imposable (Ligne 30 - Ligne 93)", 1, DBNull.Value, plusValueFraction.NetteImposablePS.PlusValueImposable, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
                }
            }

            // Fixed parent 3 holds the totals across all fractions. It is written once, after the
            // loop, whatever the number of fractions.
            CreateOrUpdateLigneMere(3, "Plus-value nette imposable globale", 2, DBNull.Value, DBNull.Value, 0, _tableMerePVI, string.Empty, "Decimal", 0, 0);
            CreateOrUpdateLigneFille(3, idFilleGlobalTitre1, "Détermination de la plus-value nette imposable à l'impôt sur le revenu - Assiette de calcul = Ligne 44 ou Total des lignes 44 si plusieurs fractions", 2, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueImposableGlobale, 0, 0, _tableFillePVI, "Decimal", "Decimal", false);
            CreateOrUpdateLigneFille(3, idFilleL45GlobalTAB, "----- 45 - Abattement exceptionnel de 30 % (ligne 44 * 30 %)", 0, DBNull.Value, Formulaire2048.PlusValueTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobale, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            CreateOrUpdateLigneFille(3, idFilleL46GlobalTAB, "----- 46 - Plus-value imposable après abattement exceptionnel (Ligne 44 - Ligne 45)", 0, DBNull.Value, Formulaire2048.PlusValueTotale.NetteImposableApresAbattementExceptionnelGlobal, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            CreateOrUpdateLigneFille(3, idFillePVNetteL50, "50 - Plus-value nette imposable globale (ligne 44 ou ligne 46)", 1, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposable, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

            CreateOrUpdateLigneFille(3, idFilleGlobalTitre2, "Détermination de la plus-value nette imposable aux prélèvements sociaux - Assiette de calcul = Ligne 94 ou Total des lignes 94 si plusieurs fractions", 2, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueImposableGlobalePS, 0, 0, _tableFillePVI, "Decimal", "Decimal", false);
            CreateOrUpdateLigneFille(3, idFilleL95GlobalTAB, "----- 95 - Abattement exceptionnel de 30 % (ligne 94 * 30 %)", 0, DBNull.Value, Formulaire2048.PlusValueTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobalePS, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            CreateOrUpdateLigneFille(3, idFilleL96GlobalTAB, "----- 96 - Plus-value imposable après abattement exceptionnel (ligne 94 - ligne 95)", 0, DBNull.Value, Formulaire2048.PlusValueTotale.NetteImposableApresAbattementExceptionnelGlobalPS, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            CreateOrUpdateLigneFille(3, idFillePVNetteL100, "100 - Plus-value nette imposable globale (ligne 94 ou lignes 96)", 1, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposablePS, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

            // The company-sale rows are added only for a legal-person seller with a
            // CessionParSociete present. The income-tax call uses 4 and the social-levy call uses
            // 6, numbers that fall between the fixed parents 3, 5 and 7 written here.
            if (_plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale && Formulaire2048.CessionParSociete != null) UpdateDatasetPVIFrom2048_CessionParSociete(4, 0);
            if (_plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale && Formulaire2048.CessionParSociete != null)
            {
                UpdateDatasetPVIFrom2048_CessionParSociete_PS(6, 0);
            }

            // Parent 5 gathers the tax due. Both type arguments are empty and no value is set, so
            // it acts as a heading only.
            CreateOrUpdateLigneMere(5, "Liquidation des droits", 2, DBNull.Value, DBNull.Value, 0, _tableMerePVI, string.Empty, string.Empty, 0, 0);

            CreateOrUpdateLigneFille(5, idMereImpotL61, "61 - Montant dû par les personnes résidentes de France ou d'un autre état membre de l'EEE", 1, DBNull.Value, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", string.Empty, false);
            // Several children here use literal ids 0 to 7 instead of named constants, with 0 to 3
            // under parent 5 and 4 to 7 under parent 7.
            CreateOrUpdateLigneFille(5, 0, "----- 61.1 - Imposition à 19% pour les personne physiques [(Ligne 50 ou (Ligne 51 + Ligne 52)) X 19%]", 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL61, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            CreateOrUpdateLigneFille(5, idFilleImpotL62_B, "----- 61.2 - Imposition à 15% ou 19% ou 33,1/3% des personnes morales non assujetties à l'IR (Ligne 400 x 15% ou 19% ou 33,1/3%)", 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL62_B, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            CreateOrUpdateLigneFille(5, idMereImpotL62, "62 - Montant dû par les autres personnes", 1, DBNull.Value, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", string.Empty, false);
            CreateOrUpdateLigneFille(5, 1, "----- 62.1 - Imposition à 19% ou 33,1/3% [Ligne 50 x 19% ou (Ligne 53 x 19% + Ligne 400 x 33,1/3%)]", 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL62_A, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            CreateOrUpdateLigneFille(5, idFilleImpotL62_C, "----- 62.2 - Personnes résidentes d'un ETNC [Ligne 50 x 19% ou (Ligne 54 x 19% + Ligne 400 x 33,1/3%)]", 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL62_C, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            // The forest-flat-rate allowance is the one liquidation row whose value is typed
            // "Int", and it passes 1 where the other rows pass 0.
            CreateOrUpdateLigneFille(5, 2, "63 - Abattement représentatif du forfait forestier (si le cédant est une personne physique résidente)", 0, DBNull.Value, Formulaire2048.Liquidation.Abattement, 0, 1, _tableFillePVI, string.Empty, "Int", false);
            CreateOrUpdateLigneFille(5, 3, "64 - Montant de l'impot dû après abattement forestier [(ligne 61 + ligne 62) - ligne63)]", 1, DBNull.Value, Formulaire2048.Liquidation.ImpotDu, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

            CreateOrUpdateLigneMere(7, "Calcul des droits dus au titre des prélèvements sociaux", 2, DBNull.Value, DBNull.Value, 0, _tableMerePVI, string.Empty, "Decimal", 0, 0);
            CreateOrUpdateLigneFille(7, 4, "110 - Montant de la CSG [(ligne 100 ou 105) x 8.2 %]", 0, DBNull.Value, Formulaire2048.Liquidation.Csg, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            CreateOrUpdateLigneFille(7, 5, "111 - Montant de la CRDS [(ligne 100 ou 105) x 0,5 %]", 0, DBNull.Value, Formulaire2048.Liquidation.Crds, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            CreateOrUpdateLigneFille(7, 6, "112 - Montant du prélèvement social [(ligne 100 ou 105) x 4.5 %]", 0, DBNull.Value, Formulaire2048.Liquidation.PrelevementSocial, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            CreateOrUpdateLigneFille(7, 7, "113 - Montant de la contribution additionnelle « solidarité autonomie » au prélèvement social [(ligne 100 ou 105) x 0,3 %]", 0, DBNull.Value, Formulaire2048.Liquidation.ContributionAdditionnelle, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);
            CreateOrUpdateLigneFille(7, idFilleContributionAdditionnelleL74, "114 - Montant du prélèvement de solidarité [(ligne 100 ou 105) x 2 %]", 0, DBNull.Value, Formulaire2048.Liquidation.ContributionAdditionnelleL74, 0, 0, _tableFillePVI, string.Empty, "Decimal", false);

            // The total is the only parent row given a value, TotalAPayer, and it has no child
            // rows.
            CreateOrUpdateLigneMere(8, "TOTAL A PAYER - Somme des lignes 64, 110, 111, 112, 113, et 114", 2, DBNull.Value, Formulaire2048.Liquidation.TotalAPayer, 0, _tableMerePVI, string.Empty, "Decimal", 0, 0);

            // Runs after every row is written, so the error text can cover the complete content of
            // both tables.
            AddErrorStringToTable(_tableFillePVI);
            AddErrorStringToTable(_tableMerePVI);

            // Accepting changes comes last so that every row written above, error text included,
            // is committed in one state. A row added after this point would stay pending.
            _tableMerePVI.AcceptChanges();
            _tableFillePVI.AcceptChanges();
        }
        #endregion
    }
}

using System;
using System.Data;
using static Ralbenex.Common.Log;
using Ralbenex.Common.Tools;
using Ralbenex.WinNotaires.Teleactes.Business.SvgPlusValues;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Common.SvgPlusValues;
using ZalsaRen.Common.BaseTypes.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Common.Enums;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    /// <summary>
    /// Transforme un objet PlusValueImmo en un DataSet Pvi
    /// </summary>
    public partial class PlusValueImmoToDataSetPvi : IDisposable
    {
        #region UpdateDatasetPVIFrom2048

        private void UpdateDatasetPVIFrom2048_201309_TABSD()
        {
            #region Tables TABSD

            int i = 0; // Indice de fraction pour le numero de ligne mère
            // Incremented before first use, so the first fraction gets 10001, the second 10002,
            // and so on; fraction mother rows therefore stay well apart from the small fixed
            // mother numbers 3, 4, 5 and 8 written after the loop.
            int numLigneMerePVI = 10000; // Initialisation du numero de ligne pour les tables concernant la formule 2048
            // The loop calls Add with each new mother number. Clearing first makes a repeated run
            // start from an empty map; otherwise the second run's 10001 would meet the key left by
            // the first run.
            _lienFractions.Clear(); // Nettoyage du lien entre le numLigne mère des tables TABSD et les fractions de plusValues

            // Boucle Sur Fractions Detail
            foreach (PlusValueFraction curFraction in Formulaire2048.PlusValueDetail)
            {
                #region // Mise à jour des infos

                // i only feeds the visible label, giving "fraction 1", "fraction 2"… in the order
                // of PlusValueDetail; with an empty PlusValueDetail no fraction rows are written
                // and only the fixed rows below appear.
                i = i + 1;
                numLigneMerePVI = numLigneMerePVI + 1;
                // Keyed on the mother number, which is unique within one run because it grows by
                // exactly one per fraction; this maps each fraction mother row back to its
                // PlusValueFraction.
                _lienFractions.Add(numLigneMerePVI, curFraction);
                // Child ids come from this text. With mother 10002 and a child-id constant of 7
                // (example value), int.Parse("10002" + 7) gives 100027, so each fraction's
                // children sit in their own number range. int.Parse throws OverflowException once
                // a constant has six or more digits ("10002" + "100000" exceeds int.MaxValue), and
                // FormatException for a negative constant.
                string numLigneParent = numLigneMerePVI.ToString();

                #endregion

                #region //Détermination de la plus-value imposable (fraction i)

                CreateOrUpdateLigneMere(numLigneMerePVI, "Détermination de la plus-value imposable (fraction " + i + ")", 2, DBNull.Value, curFraction.NetteImposable.NetImposable, 0, _tableMerePVI, "", "Decimal", 0);
                {
                    #region //10 - Prix de cession ou indemnité d'expropriation

                    // Entered amounts (10, 11, 12, 20 to 24, 41, 42) go in the first value slot
                    // with its type tag ("Int", or "Decimal" for the rate), and the second slot
                    // stays DBNull.
                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionPrixCession), "10 - Prix de cession ou indemnité d'expropriation", 1, curFraction.Brute.PrixCession, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                    #endregion

                    #region //11 - Charges et indemnités supportées par l'acquéreur

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionChargesIndemnites), "11 - Charges et indemnités supportées par l'acquéreur", 0, curFraction.Brute.ChargesIndemnites, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                    #endregion

                    #region //12 - Frais et taxes supportés par le vendeur (notamment frais de représentation fiscale)

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionFraisTaxes), "12 - Frais et taxes supportés par le vendeur (notamment frais de représentation fiscale)", 0, curFraction.Brute.FraisTaxes, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                    #endregion

                    #region //13 - Prix de cession corrigé (ligne 10 + ligne 11 - ligne 12)

                    // Computed lines (13, 25, 30, 43, 44, 46) use the opposite layout: DBNull in
                    // the first slot and the amount in the second slot tagged "Decimal". The
                    // formula in the label is display text only, so label and PrixCessionCorrige
                    // must be changed together.
                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionPrixCessionCorrige), "13 - Prix de cession corrigé (ligne 10 + ligne 11 - ligne 12)", 1, DBNull.Value, curFraction.Brute.PrixCessionCorrige, 0, 0, _tableFillePVI, "", "Decimal", false);

                    #endregion

                    #region //20 - Prix d'acquisition ou valeur vénale

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionValeurVenale), "20 - Prix d'acquisition ou valeur vénale", 1, curFraction.Brute.ValeurVenale, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);
                    #endregion

                    #region 21 charges indemnites montant reel

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionChargesIndemnites21), "21 - Charges et indemnités (montant réel)", 0, curFraction.Brute.ChargesIndemnites21, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);
                    #endregion

                    #region 22 Frais d'acquisistion a titre gratuit

                    // Two rows both carry the number 22; they use different child-id constants
                    // (FraisTitreGratuit and FraisTitreOnereux), so both appear as separate rows.
                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionFraisTitreGratuit), "22 - Frais d'acquisition à titre gratuit (montant réel)", 0, curFraction.Brute.FraisTitreGratuit, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                    #endregion

                    #region 22 Frais d'acquisition a titre onereux

                    // The 7.5 % flat rate in the label is only shown; FraisTitreOnereux arrives
                    // already chosen between the real and the flat amount.
                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionFraisTitreOnereux), "22 - Frais d'acquisition à titre onéreux (montant réel ou fixé à 7,5% du prix d'acquisition)", 0, curFraction.Brute.FraisTitreOnereux, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                    #endregion

                    #region 23 Depenses de construction

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionDepenseConstruction), "23 - Dépenses d'amélioration (montant réel)", 0, curFraction.Brute.DepenseConstruction, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                    #endregion

                    #region 24 Frais de voirie

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionFraisVoirie), "24 - Frais de voirie, réseaux et distribution", 0, curFraction.Brute.FraisVoirie, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                    #endregion

                    #region //25 - Prix d'acquisition ou valeur vénale corrigé (ligne 20 + ligne 21 + ligne 22 + ligne 23 + ligne 24)

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionPrixAcquisitionCorrige), "25 - Prix d'acquisition ou valeur vénale corrigé (ligne 20 + ligne 21 + ligne 22 + ligne 23 + ligne 24)", 1, DBNull.Value, curFraction.Brute.PrixAcquisitionCorrige, 0, 0, _tableFillePVI, "", "Decimal", false);

                    #endregion

                    #region //30 - Plus-value brute (lignes 13 - ligne 25)
                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionBrute), "30 - Plus-value brute (lignes 13 - ligne 25)", 1, DBNull.Value, curFraction.Brute.Brute, 0, 0, _tableFillePVI, "", "Decimal", false);

                    #endregion
                }

                #endregion

                #region //40 - Abattement pour durée de détention

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattement), "40 - Abattement pour durée de détention", 1, DBNull.Value, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", "", false);

                #endregion

                #region // 41  Nombre d'annees de detention

                // Years of holding beyond the fifth, stored as an entered "Int" value in the first
                // slot.
                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattementAnneeDetention), "----- 41 - Nombre d'années de détention au dela de la 5ème année", 0, curFraction.NetteImposable.NombreAnneeDetention, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                #endregion

                #region //42 - Taux de reduction

                // The rate rows (42 here, 92 in IMMSD) are the only ones passing true as the last
                // argument; all other rows pass false.
                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattementTauxReduction), "----- 42 - Taux de réduction", 0, curFraction.NetteImposable.TauxReduction, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", "", true);

                #endregion

                #region //43 - Montant de la reduction

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattementMontantReduction), "----- 43 - Montant de la réduction (ligne 30 x ligne 42)", 0, DBNull.Value, curFraction.NetteImposable.MontantReduction, 0, 0, _tableFillePVI, "", "Decimal", false);

                #endregion

                #region //44 - Plus-value imposable

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionPlusValueImposable), "44 - Plus-value imposable (Ligne 30 - Ligne 43)", 1, DBNull.Value, curFraction.NetteImposable.PlusValueImposable, 0, 0, _tableFillePVI, "", "Decimal", false);

                #endregion

                #region //46 - Plus-value nette imposable

                // Same value as the fraction mother row written above, both taken from
                // NetImposable.
                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionNetteImposable), "46 - Plus-value nette imposable (Ligne 44)", 1, DBNull.Value, curFraction.NetteImposable.NetImposable, 0, 0, _tableFillePVI, "", "Decimal", false);

                #endregion

            }
            #endregion

            #region // Plus-value nette imposable globale 50

            CreateOrUpdateLigneMere(3, "Plus-value nette imposable globale", 2, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposable, 0, _tableMerePVI, "", "Decimal", 0);

            // idFillePVNetteL50 is a constant child id used alone, not appended to a mother number
            // as the fraction children are.
            CreateOrUpdateLigneFille(3, idFillePVNetteL50, "50 - Plus-value nette imposable globale (ligne 46 ou total des lignes 46)", 0, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposable, 0, 0, _tableFillePVI, "", "Decimal", false);
            #endregion

            #region //CESSION PAR SOCIETE

            // The company-sale block is written only when the seller is a legal person and
            // CessionParSociete is set; the && stops before the null test when the seller is a
            // natural person, and in either failing case no mother 4 is written here.
            if (_plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale && Formulaire2048.CessionParSociete != null)
            {
                // Fixed mother number 4 places the company-sale rows between the global line (3)
                // and the liquidation block (5).
                UpdateDatasetPVIFrom2048_CessionParSociete(4, 0);
            }
            
            #endregion

            #region //{ selon la cessation du 2048 )
            #region //Calcul des droits dus au titre de l'impôt sur le revenu

            // Mother 5 carries no value; its children use small fixed ids 0 to 7 plus a few
            // constants, written directly rather than prefixed by the mother number.
            CreateOrUpdateLigneMere(5, "Liquidation des droits", 2, DBNull.Value, DBNull.Value, 0, _tableMerePVI, "", "", 0);

            //61
            CreateOrUpdateLigneFille(5, 0, "61 - Montant dû par les personnes physiques résidentes de France ou d'un autre état membre de l'EEE - [(Ligne 50 ou (Ligne 51 + Ligne 52)) x 19 %]", 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL61, 0, 0, _tableFillePVI, "", "Decimal", false);

            //62a
            CreateOrUpdateLigneFille(5, 1, "62.a - Imposition à 33,1/3% des personnes physiques [(Ligne 50 OU Ligne 53) x 33,1/3% ]", 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL62_A, 0, 0, _tableFillePVI, "", "Decimal", false);

            //62b
            CreateOrUpdateLigneFille(5, idFilleImpotL62_B, "62.b - Imposition à 15%, ou 19% ou 33,1/3% des personnes morales non assujetties à l'IR, établies dans un état membre de l'EEE - (Ligne 300 x Taux)", 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL62_B, 0, 0, _tableFillePVI, "", "Decimal", false);

            //62c
            CreateOrUpdateLigneFille(5, idFilleImpotL62_C, "62.c - Imposition à 75% des personnes physiques ou morales résidentes d'un ETNC [(Ligne 50 ou (Ligne 54 + Ligne 300)) x 75%]", 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL62_C, 0, 0, _tableFillePVI, "", "Decimal", false);

            //63
            CreateOrUpdateLigneFille(5, 2, "63 - Abattement représentatif du forfait forestier (si le cédant est une personne physique résidente)", 0, DBNull.Value, Formulaire2048.Liquidation.Abattement, 0, 1, _tableFillePVI, "", "Int", false);

            //64
            CreateOrUpdateLigneFille(5, 3, "64 - Montant de l'impot dû après abattement forestier [(ligne 61 + ligne 62) - ligne63)]", 1, DBNull.Value, Formulaire2048.Liquidation.ImpotDu, 0, 0, _tableFillePVI, "", "Decimal", false);

            //70
            CreateOrUpdateLigneFille(5, 4, "70 - Montant de la CSG [(ligne 50 ou 55) x 8.2 %]", 0, DBNull.Value, Formulaire2048.Liquidation.Csg, 0, 0, _tableFillePVI, "", "Decimal", false);

            //71
            CreateOrUpdateLigneFille(5, 5, "71 - Montant de la CRDS [(ligne 50 ou 55) x 0,5 %]", 0, DBNull.Value, Formulaire2048.Liquidation.Crds, 0, 0, _tableFillePVI, "", "Decimal", false);

            //72
            CreateOrUpdateLigneFille(5, 6, "72 - Montant du prélèvement social [(ligne 50 ou 55) x 4.5 %]", 0, DBNull.Value, Formulaire2048.Liquidation.PrelevementSocial, 0, 0, _tableFillePVI, "", "Decimal", false);

            //73
            CreateOrUpdateLigneFille(5, 7, "73 - Montant de la contribution additionnelle « solidarité autonomie » au prélèvement social [(ligne 50 ou 55) x 0,3 %]", 0, DBNull.Value, Formulaire2048.Liquidation.ContributionAdditionnelle, 0, 0, _tableFillePVI, "", "Decimal", false);

            //74
            CreateOrUpdateLigneFille(5, idFilleContributionAdditionnelleL74, "74 - Montant du prélèvement de solidarité [(ligne 50 ou 55) x 2 %]", 0, DBNull.Value, Formulaire2048.Liquidation.ContributionAdditionnelleL74, 0, 0, _tableFillePVI, "", "Decimal", false);

            // La ligne 8 TOTAL est obligatoire
            CreateOrUpdateLigneMere(8, "TOTAL A PAYER - Somme des lignes 64, 70, 71, 72, 73, et 74", 2, DBNull.Value, Formulaire2048.Liquidation.TotalAPayer, 0, _tableMerePVI, string.Empty, "Decimal", 0);

            #endregion

            #endregion
            
            // Error strings are attached to both tables after every row has been written, children
            // first, then mothers.
            AddErrorStringToTable(_tableFillePVI);
            AddErrorStringToTable(_tableMerePVI);

            // AcceptChanges sets every row to Unchanged, so the added rows and error strings no
            // longer show up as pending changes afterward.
            _tableMerePVI.AcceptChanges();
            _tableFillePVI.AcceptChanges();
        }

        private void UpdateDatasetPVIFrom2048_201309_IMMSD()
        {
            #region Tables IMMSD

            int i = 0; // Indice de fraction pour le numero de ligne mère
            // Same numbering as the TABSD method, so fraction n gets the same mother number (10000
            // + n) in both layouts.
            int numLigneMerePVI = 10000; // Initialisation du numero de ligne pour les tables concernant la formule 2048
            // Cleared for the same reason as in the TABSD method: each run fills the map from
            // scratch.
            _lienFractions.Clear(); // Nettoyage du lien entre le numLigne mère des tables IMMSD et les fractions de plusValues

            // Boucle Sur Fractions Detail
            foreach (PlusValueFraction curFraction in Formulaire2048.PlusValueDetail)
            {
                #region // Mise à jour des infos

                i = i + 1;
                numLigneMerePVI = numLigneMerePVI + 1;
                // Keys are the mother numbers 10001, 10002…, one per fraction, as in the TABSD
                // loop.
                _lienFractions.Add(numLigneMerePVI, curFraction);
                // Child ids are again built by appending each constant to this text and parsing
                // the result, with the same overflow limit on long constants.
                string numLigneParent = numLigneMerePVI.ToString();

                #endregion

                #region //Détermination de la plus-value imposable (fraction i)

                CreateOrUpdateLigneMere(numLigneMerePVI, "Détermination de la plus-value imposable (fraction " + i + ")", 2, DBNull.Value, curFraction.NetteImposable.NetImposableApresAbattementExceptionnel, 0, _tableMerePVI, "", "Decimal", 0);
                {
                    #region //10 - Prix de cession ou indemnité d'expropriation

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionPrixCession), "10 - Prix de cession ou indemnité d'expropriation", 2, curFraction.Brute.PrixCession, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                    #endregion

                    #region //11 - Charges et indemnités supportées par l'acquéreur

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionChargesIndemnites), "11 - Charges et indemnités supportées par l'acquéreur", 0, curFraction.Brute.ChargesIndemnites, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                    #endregion

                    #region //12 - Frais et taxes supportés par le vendeur (notamment frais de représentation fiscale)

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionFraisTaxes), "12 - Frais et taxes supportés par le vendeur (notamment frais de représentation fiscale)", 0, curFraction.Brute.FraisTaxes, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                    #endregion

                    #region //13 - Prix de cession corrigé (ligne 10 + ligne 11 - ligne 12)

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionPrixCessionCorrige), "13 - Prix de cession corrigé (lignes 10 + ligne 11 - ligne 12)", 1, DBNull.Value, curFraction.Brute.PrixCessionCorrige, 0, 0, _tableFillePVI, "", "Decimal", false);

                    #endregion

                    #region //20 - Prix d'acquisition ou valeur vénale

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionValeurVenale), "20 - Prix d'acquisition ou valeur vénale", 2, curFraction.Brute.ValeurVenale, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);
                    #endregion

                    #region 21 charges indemnites montant reel

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionChargesIndemnites21), "21 - Charges et indemnités (montant réel)", 0, curFraction.Brute.ChargesIndemnites21, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);
                    #endregion

                    #region 22 Frais d'acquisistion a titre gratuit

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionFraisTitreGratuit), "22 - Frais d'acquisition à titre gratuit (montant réel)", 0, curFraction.Brute.FraisTitreGratuit, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                    #endregion

                    #region 22 Frais d'acquisition a titre onereux

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionFraisTitreOnereux), "22 - Frais d'acquisition à titre onéreux (montant réel ou fixé à 7,5% du prix d'acquisition)", 0, curFraction.Brute.FraisTitreOnereux, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                    #endregion

                    #region 23 Depenses de construction

                    // The label cites a 15 % flat rate for built property held over 5 years;
                    // DepenseConstruction already contains whichever amount applies.
                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionDepenseConstruction), "23 - Dépenses de construction, reconstruction, agrandissement ou amélioration (montant réel ou fixé à 15% du prix d'acquisition si immeuble bâti détenu depuis plus de 5 ans)", 0, curFraction.Brute.DepenseConstruction, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);
                                       
                    #endregion

                    #region 24 Frais de voirie

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionFraisVoirie), "24 - Frais de voirie, réseaux et distribution", 0, curFraction.Brute.FraisVoirie, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                    #endregion

                    #region //25 - Prix d'acquisition ou valeur vénale corrigé (ligne 20 + ligne 21 + ligne 22 + ligne 23 + ligne 24)

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionPrixAcquisitionCorrige), "25 - Prix d'acquisition ou valeur vénale corrigé (ligne 20 + ligne 21 + ligne 22 + ligne 23 + ligne 24)", 1, DBNull.Value, curFraction.Brute.PrixAcquisitionCorrige, 0, 0, _tableFillePVI, "", "Decimal", false);

                    #endregion

                    #region //30 - Plus-value brute (lignes 13 - ligne 25)

                    CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionBrute), "30 - Plus-value brute (lignes 13-25)", 1, DBNull.Value, curFraction.Brute.Brute, 0, 0, _tableFillePVI, "", "Decimal", false);

                    #endregion
                }

                #endregion

                #region //40 - Abattement pour durée de détention   

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattement), "Détermination de la plus-value nette imposable à l'impôt sur le revenu", 2, DBNull.Value, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", "", false);

                #endregion

                #region // 41  Nombre d'annees de detention

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattementAnneeDetention), "----- 41 - Nombre d'années de détention au dela de la 5ème année", 0, curFraction.NetteImposable.NombreAnneeDetention, DBNull.Value, 1, 0, _tableFillePVI, "Int", "", false);

                #endregion

                #region //42 - Taux de reduction   

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattementTauxReduction), "----- 42 - Taux de la réduction", 0, curFraction.NetteImposable.TauxReduction, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", "", true);

                #endregion

                #region //43 - Montant de la reduction   

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattementMontantReduction), "----- 43 - Montant de la réduction (ligne 30 x ligne 42)", 0, DBNull.Value, curFraction.NetteImposable.MontantReduction, 0, 0, _tableFillePVI, "", "Decimal", false);

                #endregion

                #region //44 - Plus-value imposable

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionPlusValueImposable), "44 - Plus-value imposable (Ligne 30 - Ligne 43)", 1, DBNull.Value, curFraction.NetteImposable.PlusValueImposable, 0, 0, _tableFillePVI, "", "Decimal", false);

                #endregion

                #region //45 - Exonérations pour 1ère cession d'un logement
                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionExonerationPlusValue), "45 - Montant de la plus-value bénéficiant, sous conditions, de l'exonération au titre de la 1ère cession d'un logement en vue de l'acquisition de la résidence principale", 0, DBNull.Value, curFraction.NetteImposable.ExonerationPlusValue, 0, 1, _tableFillePVI, "", "Decimal", false);

                #endregion

                #region //46 - Plus-value nette imposable

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionNetteImposable), "46 - Plus-value nette imposable (Ligne 44 ou (Ligne 44 - Ligne 45)", 1, DBNull.Value, curFraction.NetteImposable.NetImposable, 0, 0, _tableFillePVI, "", "Decimal", false);

                #endregion

                #region //47 - Abattement exceptionnel 25%

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattementExceptionnelSurPVNetImposable), "47 - Abattement exceptionnel de 25 % (ligne 46 * 25 %)", 1, DBNull.Value, curFraction.NetteImposable.AbattementExceptionnelSurNetImposable, 0, 0, _tableFillePVI, "", "Decimal", false);

                #endregion

                #region //48 - Plus-value nette imposable après abattement

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionNetImposableApresAbattementExceptionnel), "48 - Plus-value nette imposable après abattement exceptionnel (ligne 46 - ligne 47)", 1, DBNull.Value, curFraction.NetteImposable.NetImposableApresAbattementExceptionnel, 0, 0, _tableFillePVI, "", "Decimal", false);

                #endregion


                #region //Détermination de la plus-value nette imposable aux prélèvements sociaux

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattementPS), "Détermination de la plus-value nette imposable aux prélèvements sociaux", 2, DBNull.Value, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", "", false);

                #endregion

                #region // 91  Nombre d'annees de detention

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattementAnneeDetentionPS), "----- 91 - Nombre d'années de détention au dela de la 5ème année", 0, curFraction.NetteImposablePS.NombreAnneeDetention, DBNull.Value, 0, 0, _tableFillePVI, "Int", "", false);

                #endregion

                #region //92 - Taux de reduction   

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattementTauxReductionPS), "----- 92 - Taux de la réduction", 0, curFraction.NetteImposablePS.TauxReduction, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", "", true);

                #endregion

                #region //93 - Montant de la reduction   

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattementMontantReductionPS), "----- 93 - Montant de la réduction (ligne 30 x ligne 92)", 0, DBNull.Value, curFraction.NetteImposablePS.MontantReduction, 0, 0, _tableFillePVI, "", "Decimal", false);

                #endregion

                #region //94 - Plus-value imposable

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionPlusValueImposablePS), "94 - Plus-value imposable (Ligne 30 - Ligne 93)", 1, DBNull.Value, curFraction.NetteImposablePS.PlusValueImposable, 0, 0, _tableFillePVI, "", "Decimal", false);

                #endregion

                #region //95 - Exonérations pour 1ère cession d'un logement
                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionExonerationPlusValuePS), "95 - Montant de la plus-value bénéficiant, sous conditions, de l'exonération au titre de la 1ère cession d'un logement en vue de l'acquisition de la résidence principale", 0, DBNull.Value, curFraction.NetteImposablePS.ExonerationPlusValue, 0, 1, _tableFillePVI, "", "Decimal", false);

                #endregion

                #region //96 - Plus-value nette imposable

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionNetteImposablePS), "96 - Plus-value nette imposable (Ligne 94 ou (Ligne 94 - Ligne 95)", 1, DBNull.Value, curFraction.NetteImposablePS.NetImposable, 0, 0, _tableFillePVI, "", "Decimal", false);

                #endregion

                #region //97 - Abattement exceptionnel 25%

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionAbattementExceptionnelSurPVNetImposablePS), "97 - Abattement exceptionnel de 25 % (ligne 96 * 25 %)", 1, DBNull.Value, curFraction.NetteImposablePS.AbattementExceptionnelSurNetImposable, 0, 0, _tableFillePVI, "", "Decimal", false);

                #endregion

                #region //98 - Plus-value nette imposable après abattement

                CreateOrUpdateLigneFille(numLigneMerePVI, int.Parse(numLigneParent + idFilleFractionNetImposableApresAbattementExceptionnelPS), "98 - Plus-value nette imposable après abattement exceptionnel (ligne 96 - ligne 97)", 1, DBNull.Value, curFraction.NetteImposablePS.NetImposableApresAbattementExceptionnel, 0, 0, _tableFillePVI, "", "Decimal", false);

                #endregion

            }
            #endregion

            #region // Plus-value nette imposable globale 50 et 100

            CreateOrUpdateLigneMere(3, "Plus-value nette imposable globale", 2, DBNull.Value, DBNull.Value, 0, _tableMerePVI, "", "", 0);

            CreateOrUpdateLigneFille(3, idFillePVNetteL50, "50 - Plus-value nette imposable globale - Impôt sur le revenu (ligne 48 ou total des lignes 48)", 0, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposable, 0, 0, _tableFillePVI, "", "Decimal", false);
            CreateOrUpdateLigneFille(3, idFillePVNetteL100, "100 - Plus-value nette imposable globale - Prélèvements sociaux (ligne 98 ou total des lignes 98)", 0, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposablePS, 0, 0, _tableFillePVI, "", "Decimal", false);
            #endregion

            #region //CESSION PAR SOCIETE

            // Same test as in the TABSD method; a natural-person seller never gets mother 4 or
            // mother 6.
            if (_plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale && Formulaire2048.CessionParSociete != null)
            {
                UpdateDatasetPVIFrom2048_CessionParSociete(4, 0);
            }
            

            #endregion

            #region //{ selon la cessation du 2048 )
            #region //Calcul des droits dus au titre de l'impôt sur le revenu

            // In this layout mother 5 holds only income-tax lines; the social levies that TABSD
            // lists under 5 move to mother 7.
            CreateOrUpdateLigneMere(5, "Calcul des droits dus au titre de l'impôt sur le revenu", 2, DBNull.Value, DBNull.Value, 0, _tableMerePVI, "", "", 0);

            //61
            CreateOrUpdateLigneFille(5, 0, "61 - Montant dû par les personnes physiques résidentes de France ou d'un autre état membre de l'EEE - [(Ligne 50 ou (Ligne 51 + Ligne 52)) x 19 %]", 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL61, 0, 0, _tableFillePVI, "", "Decimal", false);

            //62a
            CreateOrUpdateLigneFille(5, 1, "62.a - Imposition à 33,1/3% des personnes physiques [(Ligne 50 OU Ligne 53) x 33,1/3% ]", 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL62_A, 0, 0, _tableFillePVI, "", "Decimal", false);

            //62b
            CreateOrUpdateLigneFille(5, idFilleImpotL62_B, "62.b - Imposition à 15%, ou 19% ou 33,1/3% des personnes morales non assujetties à l'IR, établies dans un état membre de l'EEE - (Ligne 400 x Taux)", 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL62_B, 0, 0, _tableFillePVI, "", "Decimal", false);

            //62c
            CreateOrUpdateLigneFille(5, idFilleImpotL62_C, "62.c - Imposition à 75% des personnes physiques ou morales résidentes d'un ETNC [(Ligne 50 ou (Ligne 54 + Ligne 400)) x 75%]", 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL62_C, 0, 0, _tableFillePVI, "", "Decimal", false);

            //63
            CreateOrUpdateLigneFille(5, 2, "63 - Abattement représentatif du forfait forestier (si le cédant est une personne physique résidente)", 0, DBNull.Value, Formulaire2048.Liquidation.Abattement, 0, 1, _tableFillePVI, "", "Int", false);

            //64
            CreateOrUpdateLigneFille(5, 3, "64 - Montant de l'impot dû après abattement forestier [(ligne 61 + ligne 62) - ligne63)]", 1, DBNull.Value, Formulaire2048.Liquidation.ImpotDu, 0, 0, _tableFillePVI, "", "Decimal", false);

            if (!_plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale && _plusValuesImmo.Formulaire2048.Cedant.CedantPersonnePhysique.Count == 2)
            {
                //70
                CreateOrUpdateLigneFille(5, idFilleSurtaxeL80, "70 - Taxe prévue à l'article 1609 NONIES G DU CGI [(Ligne 50 ou 55) * Taux) (Pour le calcul, cf. tableau)", 1, DBNull.Value, Formulaire2048.Liquidation.SurtaxeL80, 0, 0, _tableFillePVI, "", "Decimal", false);

                // Base de calcul de la ligne 70 pour chacun des deux co-cédants
                CreateOrUpdateLigneFille(5, idFilleSurtaxeL80BaseCalcul1, "----- Base de calcul L70 du premier co-cédant - Fraction de la Ligne 50 ou 55 pour les couples mariés cédant un bien de communauté (BOI-RFPI-TPVIE-20-20140606)", 0, Formulaire2048.Liquidation.SurtaxeL80BaseCalcul1, DBNull.Value, 1, 0, _tableFillePVI, "Decimal", "", false);

                CreateOrUpdateLigneFille(5, idFilleSurtaxeL80BaseCalcul2, "----- Base de calcul L70 du conjoint - Fraction restante de la Ligne 50 ou 55", 0, Formulaire2048.Liquidation.SurtaxeL80BaseCalcul2, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", "", false);
            }
            else
            {
                //70
                CreateOrUpdateLigneFille(5, idFilleSurtaxeL80, "70 - Taxe prévue à l'article 1609 NONIES G DU CGI [(Ligne 50 ou 55) * Taux) (Pour le calcul, cf. tableau)", 1, DBNull.Value, Formulaire2048.Liquidation.SurtaxeL80, 0, 0, _tableFillePVI, "", "Decimal", false);
            }

            // For a legal-person seller with a company sale, the social-levy part of that sale is
            // written under mother 6, between the income-tax block (5) and the levy block (7).
            if (_plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale && Formulaire2048.CessionParSociete != null)
            {

                UpdateDatasetPVIFrom2048_CessionParSociete_PS(6, 0);
            }

            #endregion
            #region //Calcul des droits dus au titre des prélèvements sociaux
           

            CreateOrUpdateLigneMere(7, "Calcul des droits dus au titre des prélèvements sociaux", 2, DBNull.Value, DBNull.Value, 0, _tableMerePVI, "", "Decimal", 0);

            //110
            CreateOrUpdateLigneFille(7, 4, "110 - Montant de la CSG [(ligne 100 ou 105) x 8.2 %]", 0, DBNull.Value, Formulaire2048.Liquidation.Csg, 0, 0, _tableFillePVI, "", "Decimal", false);

            //111
            CreateOrUpdateLigneFille(7, 5, "111 - Montant de la CRDS [(ligne 100 ou 105) x 0,5 %]", 0, DBNull.Value, Formulaire2048.Liquidation.Crds, 0, 0, _tableFillePVI, "", "Decimal", false);

            //112
            CreateOrUpdateLigneFille(7, 6, "112 - Montant du prélèvement social [(ligne 100 ou 105) x 4.5 %]", 0, DBNull.Value, Formulaire2048.Liquidation.PrelevementSocial, 0, 0, _tableFillePVI, "", "Decimal", false);

            //113
            CreateOrUpdateLigneFille(7, 7, "113 - Montant de la contribution additionnelle « solidarité autonomie » au prélèvement social [(ligne 100 ou 105) x 0,3 %]", 0, DBNull.Value, Formulaire2048.Liquidation.ContributionAdditionnelle, 0, 0, _tableFillePVI, "", "Decimal", false);

            //114
            CreateOrUpdateLigneFille(7, idFilleContributionAdditionnelleL74, "114 - Montant du prélèvement de solidarité [(ligne 100 ou 105) x 2 %]", 0, DBNull.Value, Formulaire2048.Liquidation.ContributionAdditionnelleL74, 0, 0, _tableFillePVI, "", "Decimal", false);

            // La ligne 8 TOTAL est obligatoire
            CreateOrUpdateLigneMere(8, "TOTAL A PAYER - Somme des lignes 64, 70, 110, 111, 112, 113, et 114", 2, DBNull.Value, Formulaire2048.Liquidation.TotalAPayer, 0,_tableMerePVI, string.Empty, "Decimal", 0);

            #endregion
            #endregion

            // Error strings are attached after the last row, children first, then mothers, as in
            // the TABSD method.
            AddErrorStringToTable(_tableFillePVI);
            AddErrorStringToTable(_tableMerePVI);

            // AcceptChanges on both tables marks all rows written by this run as Unchanged before
            // the method returns.
            _tableMerePVI.AcceptChanges();
            _tableFillePVI.AcceptChanges();
        }

        #endregion 
    }
}

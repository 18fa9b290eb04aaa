/*
 * Turns a 2048 IMM form object into rows of two linked tables for the 2014-10 layout: a mother
 * table of section headings and a daughter table of labelled amounts. One method walks each
 * plus-value fraction. For each it writes a numbered mother row and its gross, income-tax and
 * social-levy lines, then the global totals, the optional company-disposal sections, the
 * income-tax and social-levy liquidation and the grand total. Every row goes through
 * CreateOrUpdateLigneMere or CreateOrUpdateLigneFille, and _lienFractions is rebuilt along the
 * way. Both tables are committed only at the end, after error strings are attached.
 */
using System;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Common.Data;
using ZalsaRen.WinNotaires.Planete;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.Common.Tools;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    public partial class PlusValueImmoToDataSetPvi : IDisposable
    {
        #region 2048 MSI IMM 2014_10

        private void UpdateDatasetPVIFrom2048_201410_IMMSD()
        {
            // One-based counter used only in the mother label. It is incremented before use, so
            // the first fraction reads "(fraction 1)" and the second "(fraction 2)".
            Int32 compteurLignes = 0;
            // Base for the per-fraction mother ids. It is incremented before each use, so
            // fractions get 10001, 10002 and so on. That keeps them well clear of the fixed global
            // mother ids 3 to 8 written after the loop.
            Int32 idMere = 10000;
            // Emptied first because the same ids, 10001 onward, are handed out again on every
            // call. Entries left from an earlier pass would otherwise stay in the map beside the
            // ones added now.
            this._lienFractions.Clear();

            // When PlusValueDetail is empty the body never runs. No fraction rows are written and
            // _lienFractions stays empty, but the global, liquidation and total sections below are
            // still produced.
            foreach (PlusValueFraction plusValueFraction in this.Formulaire2048.PlusValueDetail)
            {
                ++compteurLignes;
                ++idMere;
                // Ties each mother id back to its fraction object. The key is the same value
                // passed as parent to every daughter row of this iteration, so a row's parent id
                // leads back to the PlusValueFraction it was built from.
                this._lienFractions.Add(idMere, plusValueFraction);
                // Text form of the mother id, used as a prefix. Each daughter id is built by
                // appending the text of a per-line suffix and parsing the result. With mother
                // 10001 and a suffix whose text is "7", the id becomes 100017. The joined string
                // must fit an Int32 (at most 2147483647) or Convert.ToInt32 throws
                // OverflowException, so a five-digit mother leaves room for five suffix digits.
                String idStringMere = idMere.ToString();

                #region Mère
                // The fraction heading carries no amount, since both value slots are DBNull. Every
                // daughter row of this iteration hangs under it through idMere, and its second
                // type text is "Decimal".
                this.CreateOrUpdateLigneMere(
                    idMere,
                    "Détermination de la plus-value imposable (fraction " + compteurLignes + ")",
                    NiveauType.Niveau2,
                    DBNull.Value,
                    DBNull.Value,
                    0,
                    this._tableMerePVI,
                    string.Empty,
                    "Decimal",
                    0,
                    0);
                #endregion

                #region Filles

                #region Calcul de la fraction brute

                #region Prix de cession ou indemnité d'expropriation
                // Entered-amount layout: the value goes in the first value slot, the second is
                // DBNull, entry is Possible and the first type text is "Int". Computed rows below
                // reverse this: DBNull first, value second, entry Non and "Decimal" as second type
                // text. Keep each value beside its matching type text when adding lines.
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionPrixCession),
                    "10 - Prix de cession ou indemnité d'expropriation",
                    NiveauType.Niveau2,
                    plusValueFraction.Brute.PrixCession,
                    DBNull.Value,
                    SaisieType.Possible,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Int",
                    string.Empty,
                    false);
                #endregion

                #region Charges et indemnités supportées par l'acquéreur
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionChargesIndemnites),
                    "11 - Charges et indemnités supportées par l'acquéreur",
                    NiveauType.Niveau0,
                    plusValueFraction.Brute.ChargesIndemnites,
                    DBNull.Value,
                    SaisieType.Possible,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Int",
                    string.Empty,
                    false);
                #endregion

                #region Frais et taxes supportés par le vendeur
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionFraisTaxes),
                    "12 - Frais et taxes supportés par le vendeur (notamment frais de représentation fiscale)",
                    NiveauType.Niveau0,
                    plusValueFraction.Brute.FraisTaxes,
                    DBNull.Value,
                    SaisieType.Possible,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Int",
                    string.Empty,
                    false);
                #endregion

                #region Prix de cession corrigé (lignes 10 + ligne 11 - ligne 12)
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionPrixCessionCorrige),
                    "13 - Prix de cession corrigé (lignes 10 + ligne 11 - ligne 12)",
                    NiveauType.Niveau1,
                    DBNull.Value,
                    plusValueFraction.Brute.PrixCessionCorrige,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    string.Empty,
                    "Decimal",
                    false);
                #endregion

                #region Prix d'acquisition ou valeur vénale
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionValeurVenale),
                    "20 - Prix d'acquisition ou valeur vénale",
                    NiveauType.Niveau2,
                    plusValueFraction.Brute.ValeurVenale,
                    DBNull.Value,
                    SaisieType.Possible,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Int",
                    string.Empty,
                    false);
                #endregion

                #region Charges et indemnités
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionChargesIndemnites21),
                    "21 - Charges et indemnités (montant réel)",
                    NiveauType.Niveau0,
                    plusValueFraction.Brute.ChargesIndemnites21,
                    DBNull.Value,
                    SaisieType.Possible,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Int",
                    string.Empty,
                    false);
                #endregion

                #region Frais d'acquisition à titre gratuit
                // The gratuitous and onerous acquisition-cost rows both carry the number 22 in
                // their labels. They use separate suffixes and properties, so each fraction has
                // two rows numbered 22.
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionFraisTitreGratuit),
                    "22 - Frais d'acquisition à titre gratuit (montant réel)",
                    NiveauType.Niveau0,
                    plusValueFraction.Brute.FraisTitreGratuit,
                    DBNull.Value,
                    SaisieType.Possible,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Int",
                    string.Empty,
                    false);
                #endregion

                #region Frais d'acquisition à titre onéreux
                // The 7.5% rate is label text only, and the row shows Brute.FraisTitreOnereux as
                // stored. For example, an acquisition price of 100000 gives a flat amount of 7500
                // under that rate, but nothing here checks it.
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionFraisTitreOnereux),
                    "22 - Frais d'acquisition à titre onéreux (montant réel ou fixé à 7,5% du prix" +
                    " d'acquisition)",
                    NiveauType.Niveau0,
                    plusValueFraction.Brute.FraisTitreOnereux,
                    DBNull.Value,
                    SaisieType.Possible,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Int",
                    string.Empty,
                    false);
                #endregion

                #region Dépenses de construction, reconstruction, agrandissement ou amélioration*
                // The 15% rate and the five-year condition are label text only. With an
                // acquisition price of 100000 the flat amount would be 15000, and the holding
                // period is not checked in this method.
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionDepenseConstruction),
                    "23 - Dépenses de construction, reconstruction, agrandissement ou amélio" +
                    "ration (montant réel ou fixé à 15% du prix d'acquisition si immeuble bâti d" +
                    "étenu depuis plus de 5 ans)",
                    NiveauType.Niveau0,
                    plusValueFraction.Brute.DepenseConstruction,
                    DBNull.Value,
                    SaisieType.Possible,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Int",
                    string.Empty,
                    false);
                #endregion

                #region Frais de voirie, réseaux et distribution*
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionFraisVoirie),
                    "24 - Frais de voirie, réseaux et distribution",
                    NiveauType.Niveau0,
                    plusValueFraction.Brute.FraisVoirie,
                    DBNull.Value,
                    SaisieType.Possible,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Int",
                    string.Empty,
                    false);
                #endregion

                #region Prix d'acquisition ou valeur vénale corrigé* (ligne 20 + ligne 21 + ligne 22 + ligne 23 + ligne 24)
                // Read from Brute.PrixAcquisitionCorrige, not summed. Continuing the example,
                // 100000 + 0 + 0 + 7500 + 15000 + 0 gives 122500 as the expected value.
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionPrixAcquisitionCorrige),
                    "25 - Prix d'acquisition ou valeur vénale corrigé (ligne 20 + ligne 21 + ligne" +
                    " 22 + ligne 23 + ligne 24)",
                    NiveauType.Niveau1,
                    DBNull.Value,
                    plusValueFraction.Brute.PrixAcquisitionCorrige,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    string.Empty,
                    "Decimal",
                    false);
                #endregion

                #region Plus-value brute (lignes 13-25)
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionBrute),
                    "30 - Plus-value brute (lignes 13-25)",
                    NiveauType.Niveau1,
                    DBNull.Value,
                    plusValueFraction.Brute.Brute,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    string.Empty,
                    "Decimal",
                    false);
                #endregion

                #endregion Calcul de la fraction brute

                #region Calcul de la fraction nette imposable IR

                #region Détermination de l'abattement pour durée de détention IR

                // Income-tax subheading inside the fraction, under its own suffix rather than a
                // new mother. Both value slots are DBNull, entry is Non, and "Decimal" is in the
                // first type text.
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionAbattement),
                    "Détermination de la plus-value nette imposable à l'impôt sur le revenu",
                    NiveauType.Niveau2,
                    DBNull.Value,
                    DBNull.Value,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Decimal",
                    string.Empty,
                    false);

                #region Nombre d'années de détention supérieures à 5ans IR

                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionAbattementAnneeDetention),
                    "----- 41 - Nombre d'années de détention au dela de la 5ème année",
                    NiveauType.Niveau0,
                    plusValueFraction.NetteImposable.NombreAnneeDetention,
                    DBNull.Value,
                    SaisieType.Possible,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Int",
                    string.Empty,
                    false);

                #endregion Nombre d'années de détention supérieures à 5ans

                #region Taux de réduction IR

                // The rate rows 42 and 92 are the only calls in this method that pass true as the
                // last argument; every other daughter row passes false. The rate sits in the first
                // slot, typed "Decimal", with entry Non.
                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionAbattementTauxReduction),
                    "----- 42 - Taux de la réduction",
                    NiveauType.Niveau0,
                    plusValueFraction.NetteImposable.TauxReduction,
                    DBNull.Value,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Decimal",
                    string.Empty,
                    true);

                #endregion Taux de réduction

                #region Montant de la réduction IR

                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionAbattementMontantReduction),
                    "----- 43 - Montant de la réduction (ligne 30 x ligne 42)",
                    NiveauType.Niveau0,
                    DBNull.Value,
                    plusValueFraction.NetteImposable.MontantReduction,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    string.Empty,
                    "Decimal",
                    false);

                #endregion Montant de la réduction
                #endregion Détermination de l'abattement pour durée de détention IR

                #region Plus-value imposable IR

                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionPlusValueImposable),
                    "44 - Plus-value imposable (Ligne 30 - Ligne 43)",
                    NiveauType.Niveau1,
                    DBNull.Value,
                    plusValueFraction.NetteImposable.PlusValueImposable,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    string.Empty,
                    "Decimal",
                    false);

                #endregion Plus-value imposable IR

                #endregion Calcul de la fraction nette imposable IR

                #region Calcul de la fraction nette imposable PS

                #region Détermination de l'abattement pour durée de détention PS

                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionAbattementPS),
                    "Détermination de la plus-value nette imposable aux prélèvements sociaux",
                    NiveauType.Niveau2,
                    DBNull.Value,
                    DBNull.Value,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Decimal",
                    string.Empty,
                    false);

                #region Nombre d'années de détention supérieures à 5ans PS

                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionAbattementAnneeDetentionPS),
                    "----- 91 - Nombre d'années de détention au dela de la 5ème année",
                    NiveauType.Niveau0,
                    plusValueFraction.NetteImposablePS.NombreAnneeDetention,
                    DBNull.Value,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Int",
                    string.Empty,
                    false);

                #endregion Nombre d'années de détention supérieures à 5ans PS

                #region Taux de réduction PS

                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionAbattementTauxReductionPS),
                    "----- 92 - Taux de la réduction",
                    NiveauType.Niveau0,
                    plusValueFraction.NetteImposablePS.TauxReduction,
                    DBNull.Value,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Decimal",
                    string.Empty,
                    true);

                #endregion Taux de réduction PS

                #region Montant de la réduction PS

                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionAbattementMontantReductionPS),
                    "----- 93 - Montant de la réduction (ligne 30 x ligne 92)",
                    NiveauType.Niveau0,
                    DBNull.Value,
                    plusValueFraction.NetteImposablePS.MontantReduction,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    string.Empty,
                    "Decimal",
                    false);

                #endregion Montant de la réduction PS

                #endregion Détermination de l'abattement pour durée de détention PS

                #region Plus-value imposable PS

                this.CreateOrUpdateLigneFille(
                    idMere,
                    Convert.ToInt32(idStringMere + idFilleFractionPlusValueImposablePS),
                    "94 - Plus-value imposable (Ligne 30 - Ligne 93)",
                    NiveauType.Niveau1,
                    DBNull.Value,
                    plusValueFraction.NetteImposablePS.PlusValueImposable,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    string.Empty,
                    "Decimal",
                    false);

                #endregion Plus-value imposable PS

                #endregion Calcul de la fraction nette imposable PS

                #endregion
            }

            #region Mère
            // The literal 00003 is the integer 3, because leading zeros carry no meaning in a C#
            // integer literal. This is mother 3. Unlike the fraction mothers it has empty text in
            // both type slots.
            this.CreateOrUpdateLigneMere(
                00003,
                "Plus-value nette imposable globale",
                NiveauType.Niveau2,
                DBNull.Value,
                DBNull.Value,
                0,
                this._tableMerePVI,
                string.Empty,
                string.Empty,
                0,
                0);
            #endregion

            #region Filles

            #region Lignes 44 à 50 - Plus-value nette imposable globale IR
            #region Plus-value nette imposable globale
            this.CreateOrUpdateLigneFille(
                00003,
                idFilleGlobalTitre1,
                "Détermination de la plus-value nette imposable à l'impôt sur le revenu - Assiette d" +
                "e calcul = Ligne 44 ou Total des lignes 44 si plusieurs fractions",
                NiveauType.Niveau2,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.PlusValueImposableGlobale,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                "Decimal",
                "Decimal",
                false);
            #endregion

            #region L45
            this.CreateOrUpdateLigneFille(
                00003,
                idFilleL45GlobalIMM,
                "----- 45 - Montant de la plus-value bénéficiant, sous conditions, de l'exonération" +
                " au titre de la 1ère cession d'un logement en vue de l'acquisition de la résiden" +
                "ce principale",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.ExonerationPlusValueL45Globale,
                SaisieType.Non,
                AffichageType.Saisissable,
                this._tableFillePVI,
                string.Empty,
                "Int",
                false);
            #endregion

            #region Plus-value nette imposable avant abatement exceptionnel​
            this.CreateOrUpdateLigneFille(
                00003,
                idFilleL46GlobalIMM,
                "----- 46 - Plus-value imposable avant abattement exceptionnel (Ligne 44 - Ligne 45)",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.PlusValueNetteImposableGlobale,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);
            #endregion

            #region L47 - Abatement exceptionnel de 25%
            this.CreateOrUpdateLigneFille(
                00003,
                idFilleL47GlobalIMM,
                "----- 47 - Abattement exceptionnel de 25 % (ligne 46 * 25 %)",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobale,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI, string.Empty, "Decimal", false);
            #endregion

            #region L48 - Plus value imposable apres abattement exceptionnel
            this.CreateOrUpdateLigneFille(
                00003,
                idFilleL48GlobalIMM,
                "----- 48 - Plus-value imposable après abattement exceptionnel (ligne 46 - ligne 47)",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.NetteImposableApresAbattementExceptionnelGlobal,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);
            #endregion

            #region Montant plus-value non-résident
            // The 150000 ceiling in the label is not applied here. The row shows
            // ExonerationPlusValueL49Globale as stored, whatever its size.
            this.CreateOrUpdateLigneFille(
                00003,
                idFilleL49GlobalIMM,
                "----- 49 - Montant de la plus-value bénéficiant, sous conditions, de l'exonération" +
                " au profit des personnes physiques non résidentes, dans la limite de 150 000 euros",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.ExonerationPlusValueL49Globale,
                SaisieType.Non,
                AffichageType.Saisissable,
                this._tableFillePVI,
                string.Empty,
                "Int",
                false);
            #endregion

            #region Plus-value nette imposable​
            this.CreateOrUpdateLigneFille(
                00003,
                idFilleL49BisGlobalIMM,
                "----- 49 bis - Plus-value nette imposable (ligne 48 - ligne 49)",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.PlusValueNetteImposable,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);
            #endregion

            #region Plus-value globale nette imposable final
            this.CreateOrUpdateLigneFille(
                00003,
                idFillePVNetteL50,
                "50 - Plus-value nette imposable globale (ligne 49 bis)",
                NiveauType.Niveau1,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.PlusValueNetteImposable,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);
            #endregion
            #endregion
            #region Assiette de calcul PS
            this.CreateOrUpdateLigneFille(
                       00003,
                       idFilleGlobalTitre2,
                       "Détermination de la plus-value nette imposable aux prélèvements sociaux - Assie" +
                       "tte de calcul = Ligne 94 ou Total des lignes 94 si plusieurs fractions",
                       NiveauType.Niveau2,
                       DBNull.Value,
                       this.Formulaire2048.PlusValueTotale.PlusValueImposableGlobalePS,
                       SaisieType.Non,
                       AffichageType.Affiche,
                       this._tableFillePVI,
                       "Decimal",
                       "Decimal",
                       false);
            #endregion

            #region L95

            this.CreateOrUpdateLigneFille(
                00003,
                idFilleL95GlobalIMM,
                "----- 95 - Montant de la plus-value bénéficiant, sous conditions, de l'exonération" +
                " au titre de la 1ère cession d'un logement en vue de l'acquisition de la résiden" +
                "ce principale",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.ExonerationPlusValueL95GlobalePS,
                SaisieType.Non,
                AffichageType.Saisissable,
                this._tableFillePVI,
                string.Empty,
                "Int",
                false);

            #endregion

            #region L96 - Plus value nette imposable avant abatement exceptionnel
            this.CreateOrUpdateLigneFille(
                00003,
                idFilleL96GlobalIMM,
                "----- 96 - Plus-value imposable avant abattement exceptionnel (Ligne 94 - Ligne 95)",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.PlusValueNetteImposableGlobalePS,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);
            #endregion

            #region L97 - Abatement exceptionnel de 25%
            this.CreateOrUpdateLigneFille(
                00003,
                idFilleL97GlobalIMM,
                "----- 97 - Abattement exceptionnel de 25 % (ligne 96 * 25 %)",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobalePS,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI, string.Empty, "Decimal", false);
            #endregion

            #region L98 - Plus value imposable apres abattement exceptionnel
            this.CreateOrUpdateLigneFille(
                00003,
                idFilleL98GlobalIMM,
                "----- 98 - Plus-value imposable après abattement exceptionnel (ligne 96 - ligne 97)",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.NetteImposableApresAbattementExceptionnelGlobalPS,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);
            #endregion

            #region Montant plus-value non-résident
            this.CreateOrUpdateLigneFille(
                00003,
                idFilleL99GlobalIMM,
                "----- 99 - Montant de la plus-value bénéficiant, sous conditions, de l'exonération" +
                " au profit des personnes physiques non résidentes, dans la limite de 150 000 euros",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.ExonerationPlusValueL99GlobalePS,
                SaisieType.Non,
                AffichageType.Saisissable,
                this._tableFillePVI,
                string.Empty,
                "Int",
                false);
            #endregion

            #region Plus-value nette imposable
            this.CreateOrUpdateLigneFille(
                00003,
                idFilleL99BisGlobalIMM,
                "----- 99 bis - Plus-value nette imposable (ligne 98 - ligne 99)",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.PlusValueNetteImposablePS,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);
            #endregion

            #region Plus-value globale nette imposable final
            this.CreateOrUpdateLigneFille(
                00003,
                idFillePVNetteL100,
                "100 - Plus-value nette imposable globale (lignes 99 bis)",
                NiveauType.Niveau1,
                DBNull.Value,
                this.Formulaire2048.PlusValueTotale.PlusValueNetteImposablePS,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);
            #endregion
            #endregion

            #region 49 - Cession par une société

            // Written only for a seller that is a legal entity and a non-null CessionParSociete.
            // The seller flag is read through _plusValuesImmo.Formulaire2048, while the null test
            // uses this.Formulaire2048. Mothers 4 and 6 fall between global mother 3 and the
            // liquidation mothers 5 and 7.
            if (this._plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale && this.Formulaire2048.CessionParSociete != null)
                UpdateDatasetPVIFrom2048_CessionParSociete(00004, 0);

            // The same test is repeated for the social-levy company section on mother 6. It is
            // written in the same cases as mother 4's, provided the first call leaves the seller
            // flag and CessionParSociete unchanged.
            if (this._plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale && this.Formulaire2048.CessionParSociete != null)
            {
                UpdateDatasetPVIFrom2048_CessionParSociete_PS(00006, 0);
            }

            #endregion

            #region Calcul des droits dus au titre de l'impôt sur le revenu

            #region Mère

            // Mother 5 holds the income-tax liquidation. Like mother 3 it carries no amount and no
            // type text, and its daughters read Formulaire2048.Liquidation.
            this.CreateOrUpdateLigneMere(
                00005,
                "Calcul des droits dus au titre de l'impôt sur le revenu",
                NiveauType.Niveau2,
                DBNull.Value,
                DBNull.Value,
                0,
                this._tableMerePVI,
                string.Empty,
                string.Empty,
                0,
                0);

            #endregion

            #region Niveau 1 - 61 - Montant dû par les personnes résidentes de France ou d'un autre état membre de l'EEE

            this.CreateOrUpdateLigneFille(
                00005,
                idMereImpotL61,
                "61 - Montant dû par les personnes résidentes de France ou d'un autre état membre de l'EEE",
                NiveauType.Niveau1,
                DBNull.Value,
                DBNull.Value,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                "Decimal",
                string.Empty,
                false);

            #region 61.1 - Imposition à 19% pour les personnes physiques [(Ligne 50 ou (Ligne 51 + Ligne 52)) X 19%]

            this.CreateOrUpdateLigneFille(
                00005,
                00,
                "----- 61.1 - Imposition à 19% pour les personne physiques [(Ligne 50 ou (Ligne 51 +" +
                " Ligne 52)) X 19%]",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.Liquidation.ImpotL61,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);

            #endregion

            #region 61.2 - 15% ou 19% ou 33,1/3% pour les personnes morales non assujetties à l'IR [Ligne 400 x 15% ou 19% ou 33,1/3%]


            // Numbered 61.2 but reads ImpotL62_B. Property names and form line numbers do not line
            // up in this section, so match rows by property, not by the number in the name.
            this.CreateOrUpdateLigneFille(
               00005,
               idFilleImpotL62_B,
               "----- 61.2 - Imposition à 15% ou 19% ou 33,1/3% pour les personnes morales non assuj" +
               "etties à l'IR (Ligne 400 x 15% ou 19% ou 33,1/3%)",
               NiveauType.Niveau0,
               DBNull.Value,
               this.Formulaire2048.Liquidation.ImpotL62_B,
               SaisieType.Non,
               AffichageType.Affiche,
               this._tableFillePVI,
               string.Empty,
               "Decimal",
               false);
            #endregion

            #endregion

            #region Niveau 1 - 62 - Montant dû par les autres personnes

            this.CreateOrUpdateLigneFille(
                00005,
                idMereImpotL62,
                "62 - Montant dû par les autres personnes",
                NiveauType.Niveau1,
                DBNull.Value,
                DBNull.Value,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                "Decimal",
                string.Empty,
                false);

            #region 62.1 - 19% ou 33,1/3% [Ligne 50 x 19% ou (Ligne 53 x 19% + Ligne 400 x 33,1/3%)]

            this.CreateOrUpdateLigneFille(
                00005,
                01,
                "----- 62.1 - Imposition à 19% ou 33,1/3% [Ligne 50 x 19% ou (Ligne 53 x 19% + Ligne " +
                "400 x 33,1/3%)]",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.Liquidation.ImpotL62_A,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);

            #endregion

            #region 62.2 - Personnes résidentes d'un ETNC [Ligne 50 x 19% ou (Ligne 54 x 19% + Ligne 400 x 33,1/3%)]

            this.CreateOrUpdateLigneFille(
                00005,
                idFilleImpotL62_C,
                "----- 62.2 - Personnes résidentes d'un ETNC [Ligne 50 x 19% ou (Ligne 54 x 19% + Lig" +
                "ne 400 x 33,1/3%)]",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.Liquidation.ImpotL62_C,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);

            #endregion

            #endregion

            #region Niveau 0 - 63 - Abattement représentatif du forfait forestier (si le cédant est une personne physique résidente)

            this.CreateOrUpdateLigneFille(
                00005,
                02,
                "63 - Abattement représentatif du forfait forestier (si le cédant est une personn" +
                "e physique résidente)",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.Liquidation.Abattement,
                SaisieType.Non,
                AffichageType.Saisissable,
                this._tableFillePVI,
                string.Empty,
                "Int",
                false);
            #endregion

            #region Niveau 1 - 64 - Montant de l'impôt dû après abattement forestier  [(ligne 61 + ligne 62) - ligne63)]

            this.CreateOrUpdateLigneFille(
                00005,
                03,
                "64 - Montant de l'impot dû après abattement forestier [(ligne 61 + ligne 62) -" +
                " ligne63)]",
                NiveauType.Niveau1,
                DBNull.Value,
                this.Formulaire2048.Liquidation.ImpotDu,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);

            #endregion

            #region Niveau 1 - 70 - Taxe prévue à l'article 1609 NONIES G DU CGI [(Ligne 50 ou 55) * Taux) (Pour le calcul, cf. tableau)]
            // The two base rows are added only for a non-legal-entity seller with exactly two
            // individuals. One individual, three or more, or a legal entity gets the else branch.
            // Both branches write the idFilleSurtaxeL80 row with SurtaxeL80, so the total line
            // appears in either case.
            if (!this._plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale &&
                this._plusValuesImmo.Formulaire2048.Cedant.CedantPersonnePhysique.Count == 2)
            {
                this.CreateOrUpdateLigneFille(
                    00005,
                    idFilleSurtaxeL80,
                    "70 - Taxe prévue à l'article 1609 NONIES G DU CGI [(Ligne 50 ou 55) * Taux) (" +
                    "Pour le calcul, cf. tableau)",
                    NiveauType.Niveau1,
                    DBNull.Value,
                    this.Formulaire2048.Liquidation.SurtaxeL80,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    string.Empty,
                    "Decimal",
                    false);

                #region Base de calcul L70 du premier co-cedant

                // The first co-seller's base is the only row in this section open to entry. Its
                // value sits in the first slot, typed "Decimal", rather than in the second slot.
                this.CreateOrUpdateLigneFille(
                    00005,
                    idFilleSurtaxeL80BaseCalcul1,
                    "----- Base de calcul L70 du premier co-cédant - Fraction de la Ligne 50 ou 55 pour" +
                    " les couples mariés cédant un bien de communauté (BOI-RFPI-TPVIE-20-20140606)",
                    NiveauType.Niveau0,
                    this.Formulaire2048.Liquidation.SurtaxeL80BaseCalcul1,
                    DBNull.Value,
                    SaisieType.Possible,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Decimal",
                    string.Empty,
                    false);

                #endregion Base de calcul L70 du premier co-cedant

                #region Base de calcul L70 du co-cedant (conjoint)

                this.CreateOrUpdateLigneFille(
                    00005,
                    idFilleSurtaxeL80BaseCalcul2,
                    "----- Base de calcul L70 du conjoint - Fraction restante de la Ligne 50 ou 55",
                    NiveauType.Niveau0,
                    this.Formulaire2048.Liquidation.SurtaxeL80BaseCalcul2,
                    DBNull.Value,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    "Decimal",
                    string.Empty,
                    false);

                #endregion Base de calcul L70 du co-cedant (conjoint)
            }
            else
            {
                // Same call as the first one in the if branch, with no base rows. A single seller
                // or a legal entity gets only the line-70 total.
                this.CreateOrUpdateLigneFille(
                    00005,
                    idFilleSurtaxeL80,
                    "70 - Taxe prévue à l'article 1609 NONIES G DU CGI [(Ligne 50 ou 55) * Taux) (" +
                    "Pour le calcul, cf. tableau)",
                    NiveauType.Niveau1,
                    DBNull.Value,
                    this.Formulaire2048.Liquidation.SurtaxeL80,
                    SaisieType.Non,
                    AffichageType.Affiche,
                    this._tableFillePVI,
                    string.Empty,
                    "Decimal",
                    false);
            }
            #endregion

            #endregion

            #region Niveau 2 - Calcul des droits dus au titre des prélèvements sociaux

            #region Mère

            // Mother 7 holds the social-levy liquidation. Unlike mother 5 it carries "Decimal" as
            // its second type text, and it still has no amount.
            this.CreateOrUpdateLigneMere(
                00007,
                "Calcul des droits dus au titre des prélèvements sociaux",
                NiveauType.Niveau2,
                DBNull.Value,
                DBNull.Value,
                0,
                this._tableMerePVI,
                string.Empty,
                "Decimal",
                0,
                0);

            #endregion

            #region 110 - Montant de la CSG [(ligne 100 ou 105) x 8.2 %]

            this.CreateOrUpdateLigneFille(
                00007,
                04,
                "110 - Montant de la CSG [(ligne 100 ou 105) x 8.2 %]",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.Liquidation.Csg,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);

            #endregion

            #region L111 - Montant de la CRDS
            // CRDS at 0.5% on the same base: 69600 gives 348.
            this.CreateOrUpdateLigneFille(
                00007,
                05,
                "111 - Montant de la CRDS [(ligne 100 ou 105) x 0,5 %]",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.Liquidation.Crds,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);

            #endregion

            #region L112 - prelevements sociaux
            // Social levy at 4.5%: 69600 gives 3132. The rate appears only in the label.
            this.CreateOrUpdateLigneFille(
                00007,
                06,
                "112 - Montant du prélèvement social [(ligne 100 ou 105) x 4.5 %]",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.Liquidation.PrelevementSocial,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);

            #endregion
            #region L113 - Montant de la contribution additionnelle « solidarité autonomie » au prélèvement social
            // Additional contribution at 0.3%: 69600 gives 208.8, expected in
            // ContributionAdditionnelle.
            this.CreateOrUpdateLigneFille(
                00007,
                07,
                "113 - Montant de la contribution additionnelle « solidarité autonomie » au prél" +
                "èvement social [(ligne 100 ou 105) x 0,3 %]",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.Liquidation.ContributionAdditionnelle,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);

            #endregion

            #region L114 - Montant du prélèvement de solidarité

            this.CreateOrUpdateLigneFille(
                00007,
                idFilleContributionAdditionnelleL74,
                "114 - Montant du prélèvement de solidarité [(ligne 100 ou 105) x 2 %]",
                NiveauType.Niveau0,
                DBNull.Value,
                this.Formulaire2048.Liquidation.ContributionAdditionnelleL74,
                SaisieType.Non,
                AffichageType.Affiche,
                this._tableFillePVI,
                string.Empty,
                "Decimal",
                false);

            #endregion

            #endregion

            #region TOTAL A PAYER - Somme des lignes 64, 70, 110 à 114
            this.CreateOrUpdateLigneMere(
                00008,
                "TOTAL A PAYER - Somme des lignes 64, 70, 110, 111, 112, 113, et 114",
                NiveauType.Niveau2,
                DBNull.Value,
                this.Formulaire2048.Liquidation.TotalAPayer,
                0,
                this._tableMerePVI,
                string.Empty,
                "Decimal",
                0,
                0);
            #endregion

            // Called only after every row of this pass exists, so both tables are complete when
            // error text is added to them.
            AddErrorStringToTable(this._tableFillePVI);
            AddErrorStringToTable(this._tableMerePVI);
            // AcceptChanges runs after the error text is added, so that text is committed along
            // with the rows. Calling it before the last row or error string would leave those
            // changes pending.
            this._tableMerePVI.AcceptChanges();
            this._tableFillePVI.AcceptChanges();
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using Ralbenex.Notaires.RealSsl.Business;
using Ralbenex.Notaires.RealSsl.Business.BM;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.Utilitaires;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.WinNotaires.BusinessRules;
// using ClassToXml = Ralbenex.WinNotaires.Data.ClassToXml; (no such class; the alias is unused)
using Ralbenex.WinNotaires.Teleactes.Common.Planete;
using ZalsaRen.WinNotaires.Planete.Constantes;
using ZalsaRen.Common.Compta;
using ZalsaRen.WinNotaires.Planete;
using ZalsaRen.WinNotaires.Planete.Business;
using ZalsaRen.WinNotaires.BusinessRules.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Business.Acknowledgment;
using Ralbenex.WinNotaires.Teleactes.Common;


namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    public partial class PlusValueImmoToDataSetPvi : IDisposable
    {
#if DOUBLON // repeats of the fields of PlusValueImmoToDataSetPvi.cs and of LibAbattementExceptionnel/TitreTotal of PlusValueImmoToDataSetPvi.Pvi201603aImmSD.cs (the fuller copies, which are built)
        private Dictionary<int, PlusValueFraction> _lienFractions = new Dictionary<int, PlusValueFraction>();
        private DataTable _tableMerePVI;
        private DataTable _tableFillePVI;
        private readonly PlusValuesImmo _plusValuesImmo;
        public Formulaire2048 Formulaire2048 { get; set; }

        //PVI
        private const int idMereImpotL62 = 101;
        private const int idFilleImpotL62_C = 14;
        private const int idFillePVNetteL50 = 16;
        private const int idFillePVNetteL100 = 17;
        private const int idFilleL120 = 31; //31
        private const int idFilleGlobalTitre1 = 50;
        private const int idFilleGlobalTitre2 = 51;
        private const int idFilleL44bisGlobalTAB = 52;
        private const int idFilleL44terGlobalTAB = 53;
        private const int idFilleL45GlobalTAB = 54;
        private const int idFilleL46GlobalTAB = 55;
        private const int idFilleL94bisGlobalTAB = 70;
        private const int idFilleL94terGlobalTAB = 71;
        private const int idFilleL95GlobalTAB = 72;
        private const int idFilleL96GlobalTAB = 73;
        
        /// <summary>
        /// These suffixes are strings, not ints, because they are joined to the parent key as text.
        /// Their leading "10", "20", "30", "40" and "90" groups follow the form line numbers shown
        /// in each label.
        /// </summary>
        private const string idFilleFractionPrixCession = "1010";
        private const string idFilleFractionChargesIndemnites = "1011";
        private const string idFilleFractionFraisTaxes = "1012";
        private const string idFilleFractionPrixCessionCorrige = "1013";
        private const string idFilleFractionValeurVenale = "1020";
        private const string idFilleFractionChargesIndemnites21 = "1021";
        private const string idFilleFractionFraisTitreGratuit = "1022";
        private const string idFilleFractionFraisTitreOnereux = "1023";
        private const string idFilleFractionDepenseConstruction = "1024";
        private const string idFilleFractionFraisVoirie = "1025";
        private const string idFilleFractionPrixAcquisitionCorrige = "1026";
        private const string idFilleFractionBrute = "1030";
        private const string idFilleFractionAbattement = "1040";
        private const string idFilleFractionAbattementAnneeDetention = "1041";
        private const string idFilleFractionAbattementTauxReduction = "1042";
        private const string idFilleFractionAbattementMontantReduction = "1043";
        private const string idFilleFractionPlusValueImposable = "1044";
        private const string idFilleFractionAbattementPS = "1090";
        private const string idFilleFractionAbattementAnneeDetentionPS = "1091";
        private const string idFilleFractionAbattementTauxReductionPS = "1092";
        private const string idFilleFractionAbattementMontantReductionPS = "1093";
        private const string idFilleFractionPlusValueImposablePS = "1094";

        /// <summary>
        /// The label is chosen by the form's 201603A presence flag, which switches between the 90 %
        /// revalued-ceiling wording and the 20 % exceptional allowance wording.
        /// </summary>
        protected string LibAbattementExceptionnel
        {
            get { return _plusValuesImmo.Formulaire2048.TabSDParametre.PvTabSD201603APresence ? @"§La plus value est comprise dans le plafond réévalué(_a2_) dans une proportion de 90 %" : @"§Abattement exceptionnel de 20 %(_a1_) sur la fraction de la plus-value immobilière réalisée lors de la première transaction suivant l'acquisition, lorsque cette transaction est antérieure au 11 novembre 2010"; }
        }

        protected string TitreTotal
        {
            get { return _plusValuesImmo.Formulaire2048.TabSDParametre.PvTabSD201603APresence ? "TOTAL A PAYER " : "TOTAL ANNEXE 1736 "; }
        }
#endif

        /// <summary>
        /// This fills the parent and child tables in display order. The order runs: one block per
        /// fraction, then the global taxable gains (parent 3), the company-sale details when
        /// relevant (4 and 6), tax due (5), lines 110 to 114, the foreign credit (7) and the total
        /// (8). It reads Formulaire2048, which must be set before this runs.
        /// </summary>
        private void UpdateDatasetPVIFrom2048_201603a_TABSD()
        {
            int compteurFraction = 0;
            int cleLigne = 10000;

            // The map is rebuilt on every run. Without clearing it, Dictionary.Add would throw on
            // the second run, because the same keys 10001, 10002 and so on come back.
            _lienFractions.Clear();

            // Each fraction gets its own parent key, counting up from 10001, so it never clashes
            // with the fixed parent keys 3 to 8 used for the global, company-sale, tax-due and
            // total sections. The fraction number in the title counts up from 1 alongside it.
            foreach (PlusValueFraction fraction in Formulaire2048.PlusValueDetail)
            {
                compteurFraction++;
                cleLigne++;
                // The map links each parent key back to the fraction it was built from, so a
                // parent row can be traced to its PlusValueFraction.
                _lienFractions.Add(cleLigne, fraction);
                // The child keys are built by writing the four-digit suffix after the parent key
                // as text and parsing the result. For example, parent 10001 with "1010" gives
                // 100011010. The prefix keeps every fraction's children unique. A five-digit
                // parent gives nine digits, and a six-digit parent gives ten digits (1000001010),
                // which still fits in an int.
                string sCleLigne = cleLigne.ToString();


                //Ligne de fraction
                CreateOrUpdateLigneMere(cleLigne, "Détermination de la plus-value imposable (fraction " + compteurFraction + ")", 2, DBNull.Value, DBNull.Value, 0, _tableMerePVI, string.Empty, "Decimal");

                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionPrixCession), "10 - Prix de cession ou indemnité d'expropriation", 1, fraction.Brute.PrixCession, DBNull.Value, 1, 0, _tableFillePVI, "Int");
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionChargesIndemnites), "11 - Charges et indemnités supportées par l'acquéreur", 0, fraction.Brute.ChargesIndemnites, DBNull.Value, 1, 0, _tableFillePVI, "Int");
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionFraisTaxes), "12 - Frais et taxes supportés par le vendeur (notamment frais de représentation fiscale)", 0, fraction.Brute.FraisTaxes, DBNull.Value, 1, 0, _tableFillePVI, "Int");
                // Lines 13, 25, 30, 43 and 44 are derived totals. They are passed in the second
                // value slot with DBNull in the first, unlike the entered amounts above them,
                // which go in the first slot.
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionPrixCessionCorrige), "13 - Prix de cession corrigé (ligne 10 + ligne 11 - ligne 12)", 1, DBNull.Value, fraction.Brute.PrixCessionCorrige, 0, 0, _tableFillePVI, string.Empty, "Decimal");

                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionValeurVenale), "20 - Prix d'acquisition ou valeur vénale", 1, fraction.Brute.ValeurVenale, DBNull.Value, 1, 0, _tableFillePVI, "Int");
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionChargesIndemnites21), "21 - Charges et indemnités (montant réel)", 0, fraction.Brute.ChargesIndemnites21, DBNull.Value, 1, 0, _tableFillePVI, "Int");
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionFraisTitreGratuit), "22 - Frais d'acquisition à titre gratuit (montant réel)", 0, fraction.Brute.FraisTitreGratuit, DBNull.Value, 1, 0, _tableFillePVI, "Int");
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionFraisTitreOnereux), "22 - Frais d'acquisition à titre onéreux (montant réel ou fixé à 7,5% du prix d'acquisition)", 0, fraction.Brute.FraisTitreOnereux, DBNull.Value, 1, 0, _tableFillePVI, "Int");
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionDepenseConstruction), "23 - Dépenses d'amélioration (montant réel)", 0, fraction.Brute.DepenseConstruction, DBNull.Value, 1, 0, _tableFillePVI, "Int");
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionFraisVoirie), "24 - Frais de voirie, réseaux et distribution", 0, fraction.Brute.FraisVoirie, DBNull.Value, 1, 0, _tableFillePVI, "Int");
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionPrixAcquisitionCorrige), "25 - Prix d'acquisition ou valeur vénale corrigé (ligne 20 + ligne 21 + ligne 22 + ligne 23 + ligne 24)", 1, DBNull.Value, fraction.Brute.PrixAcquisitionCorrige, 0, 0, _tableFillePVI, string.Empty, "Decimal");

                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionBrute), "30 - Plus-value brute (lignes 13 - ligne 25)", 1, DBNull.Value, fraction.Brute.Brute, 0, 0, _tableFillePVI, string.Empty, "Decimal");

                //Impôt sur Revenu
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionAbattement), "Détermination de la plus-value nette imposable à l'impôt sur le revenu", 2, DBNull.Value, DBNull.Value, 0, 0, _tableFillePVI, "Decimal");
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionAbattementAnneeDetention), "----- 41 - Nombre d'années de détention au dela de la 5ème année", 0, fraction.NetteImposable.NombreAnneeDetention, DBNull.Value, 1, 0, _tableFillePVI, "Int");

                // The reduction rate is passed with is_a_des_infos set, unlike the other fraction
                // lines.
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionAbattementTauxReduction), "----- 42 - Taux de réduction", 0, fraction.NetteImposable.TauxReduction, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", is_a_des_infos: true);
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionAbattementMontantReduction), "----- 43 - Montant de la réduction (ligne 30 x ligne 42)", 0, DBNull.Value, fraction.NetteImposable.MontantReduction, 0, 0, _tableFillePVI, string.Empty, "Decimal");
                CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionPlusValueImposable), "44 - Plus-value imposable (Ligne 30 - Ligne 43)", 1, DBNull.Value, fraction.NetteImposable.PlusValueImposable, 0, 0, _tableFillePVI, string.Empty, "Decimal");

                // The social-levy block for each fraction (lines 90 to 94) is written only when
                // the form constants say line 94 belongs in the fraction table. The global
                // social-levy lines below are written either way.
                if (_plusValuesImmo.Constantes2048.HasLigne94DansFractionTAB)
                {
                    //PS 
                    CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionAbattementPS), "Détermination de la plus-value nette imposable aux prélèvements sociaux", 2, DBNull.Value, DBNull.Value, 0, 0, _tableFillePVI, "Decimal");
                    CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionAbattementPS), "Détermination de la plus-value nette imposable aux prélèvements sociaux", 2, DBNull.Value, DBNull.Value, 0, 0, _tableFillePVI, "Decimal");
                    CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionAbattementAnneeDetentionPS), "----- 91 - Nombre d'années de détention au dela de la 5ème année", 0, fraction.NetteImposablePS.NombreAnneeDetention, DBNull.Value, 0, 0, _tableFillePVI, "Int");
                    
                    CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionAbattementTauxReductionPS), "----- 92 - Taux de la réduction", 0, fraction.NetteImposablePS.TauxReduction, DBNull.Value, 0, 0, _tableFillePVI, "Decimal", is_a_des_infos: true);
                    CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionAbattementMontantReductionPS), "----- 93 - Montant de la réduction (ligne 30 x ligne 92)", 0, DBNull.Value, fraction.NetteImposablePS.MontantReduction, 0, 0, _tableFillePVI, string.Empty, "Decimal");
                    CreateOrUpdateLigneFille(cleLigne, int.Parse(sCleLigne + idFilleFractionPlusValueImposablePS), "94 - Plus-value imposable (Ligne 30 - Ligne 93)", 1, DBNull.Value, fraction.NetteImposablePS.PlusValueImposable, 0, 0, _tableFillePVI, string.Empty, "Decimal");

                }
            }
            CreateOrUpdateLigneMere(3, "Plus-value nette imposable globale", 2, DBNull.Value, DBNull.Value, 0, _tableMerePVI, string.Empty, "Decimal");
            // This title row also carries the summed line 44 amount across all fractions, so with
            // a single fraction it equals that fraction's line 44.
            CreateOrUpdateLigneFille(3, idFilleGlobalTitre1, "Détermination de la plus-value nette imposable à l'impôt sur le revenu - Assiette de calcul = Ligne 44 ou Total des lignes 44 si plusieurs fractions", 2, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueImposableGlobale, 0, 0, _tableFillePVI, "Decimal", "Decimal");

            CreateOrUpdateLigneFille(3, idFilleL44bisGlobalTAB, "----- 44bis - Montant de la plus-value bénéficiant, sous conditions, de l’exonération au prorata du nombre de logements sociaux construits", 0, DBNull.Value, Formulaire2048.PlusValueTotale.ExonerationPlusValueL45Globale, 0, 1, _tableFillePVI, string.Empty, "Int");
            CreateOrUpdateLigneFille(3, idFilleL44terGlobalTAB, "----- 44ter - Plus-value imposable avant abattement exceptionnel [ligne 44 ou (ligne 44 – ligne 44 bis)]", 0, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposableGlobale, 0, 0, _tableFillePVI, string.Empty, "Decimal");
            // The exceptional-allowance label depends on the form's 201603A flag, as does the
            // total title. Line 95 below reuses the same label with "94 ter".
            CreateOrUpdateLigneFille(3, idFilleL45GlobalTAB, string.Format("----- 45 - " + LibAbattementExceptionnel, "44 ter"), 0, DBNull.Value, Formulaire2048.PlusValueTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobale, 0, 0, _tableFillePVI, string.Empty, "Decimal");
            CreateOrUpdateLigneFille(3, idFilleL46GlobalTAB, "----- 46 - Plus-value imposable après abattement exceptionnel (ligne 44 ter – ligne 45)", 0, DBNull.Value, Formulaire2048.PlusValueTotale.NetteImposableApresAbattementExceptionnelGlobal, 0, 0, _tableFillePVI, string.Empty, "Decimal");
            // Line 50 takes line 44 or line 46 depending on whether the exceptional allowance
            // applied. The choice is already made in PlusValueTotale, and this row only shows the
            // result.
            CreateOrUpdateLigneFille(3, idFillePVNetteL50, "50 - Plus-value nette imposable globale (ligne 44 ou ligne 46)", 1, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposable, 0, 0, _tableFillePVI, string.Empty, "Decimal");

            //PS 
            CreateOrUpdateLigneFille(3, idFilleGlobalTitre2, "Détermination de la plus-value nette imposable aux prélèvements sociaux - Assiette de calcul = Ligne 94 ou Total des lignes 94 si plusieurs fractions", 2, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueImposableGlobalePS, 0, 0, _tableFillePVI, "Decimal", "Decimal");

            CreateOrUpdateLigneFille(3, idFilleL94bisGlobalTAB, "----- 94bis - Montant de la plus-value bénéficiant, sous conditions, de l’exonération au prorata du nombre de logements sociaux construits", 0, DBNull.Value, Formulaire2048.PlusValueTotale.ExonerationPlusValueL95GlobalePS, 0, 1, _tableFillePVI, string.Empty, "Int");
            CreateOrUpdateLigneFille(3, idFilleL94terGlobalTAB, "----- 94ter - Plus-value imposable avant abattement exceptionnel [ligne 94 ou (ligne 94 – ligne 94 bis)]", 0, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposableGlobalePS, 0, 0, _tableFillePVI, string.Empty, "Decimal");
            CreateOrUpdateLigneFille(3, idFilleL95GlobalTAB, string.Format("----- 95 - " + LibAbattementExceptionnel, "94 ter"), 0, DBNull.Value, Formulaire2048.PlusValueTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobalePS, 0, 0, _tableFillePVI, string.Empty, "Decimal");
            CreateOrUpdateLigneFille(3, idFilleL96GlobalTAB, "----- 96 - Plus-value imposable après abattement exceptionnel (ligne 94 ter - ligne 95)", 0, DBNull.Value, Formulaire2048.PlusValueTotale.NetteImposableApresAbattementExceptionnelGlobalPS, 0, 0, _tableFillePVI, string.Empty, "Decimal");

            CreateOrUpdateLigneFille(3, idFillePVNetteL100, "100 - Plus-value nette imposable globale (ligne 94 ou lignes 96)", 1, DBNull.Value, Formulaire2048.PlusValueTotale.PlusValueNetteImposablePS, 0, 0, _tableFillePVI, string.Empty, "Decimal");


            // The company-sale sections are filled only for a legal-entity seller with a
            // CessionParSociete present. They use parent keys 4 for income tax and 6 for social
            // levies, so their rows slot between the global section (3) and the tax-due section
            // (5).
            if (_plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale && (Formulaire2048.CessionParSociete != null))
                UpdateDatasetPVIFrom2048_CessionParSociete(4);


            if (_plusValuesImmo.Formulaire2048.Cedant.IsPersonneMorale && (Formulaire2048.CessionParSociete != null))
            {
                UpdateDatasetPVIFrom2048_CessionParSociete_PS(6);
            }

            // In the tax-due section, the child ids 0 to 3 are small positional keys. The line-62
            // sub-lines use ids 1 and 14 under the line-62 header, whose id is 101.
            CreateOrUpdateLigneMere(5, "Liquidation des droits", 2, DBNull.Value, DBNull.Value, 0, _tableMerePVI);
            CreateOrUpdateLigneFille(5, 0, "61 - Montant dû par les personnes physiques (détention directe ou indirecte) : Imposition à 19 % [(ligne 50 ou ligne 55) x 19 %]", 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL61, 0, 0, _tableFillePVI, string.Empty, "Decimal");
            CreateOrUpdateLigneFille(5, idMereImpotL62, "62 - Montant dû par les personnes morales non assujetties à l'impôt sur le revenu", 1, DBNull.Value, DBNull.Value, 0, 0, _tableFillePVI, "Decimal");
            // The 62.1 and 62.2 labels change with the declaration year, as defined in
            // TitreLigne62_1 and TitreLigne62_2.
            CreateOrUpdateLigneFille(5, 1, TitreLigne62_1, 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL62_A, 0, 0, _tableFillePVI, string.Empty, "Decimal");
            CreateOrUpdateLigneFille(5, idFilleImpotL62_C, TitreLigne62_2, 0, DBNull.Value, Formulaire2048.Liquidation.ImpotL62_C, 0, 0, _tableFillePVI, string.Empty, "Decimal");
            CreateOrUpdateLigneFille(5, 2, "63 - Abattement représentatif du forfait forestier (si le cédant est une personne physique résidente)", 0, DBNull.Value, Formulaire2048.Liquidation.Abattement, 0, 1, _tableFillePVI, string.Empty, "Int");
            CreateOrUpdateLigneFille(5, 3, "64 - Montant de l'impot dû après abattement forestier [(ligne 61 + ligne 62) - ligne63)]", 1, DBNull.Value, Formulaire2048.Liquidation.ImpotDu, 0, 0, _tableFillePVI, string.Empty, "Decimal");

            //Lignes 110-114
            CreateLignes110_114();


            // The foreign tax credit row sits under parent 7 and the total under parent 8, so they
            // come after the lines 110 to 114 written just above.
            CreateLigneFille(7, idFilleL120, "120 - En cas de plus-value réalisée à l'étranger, montant du crédit d'impôt", 0, DBNull.Value, Formulaire2048.Liquidation.CreditImpot, 0, 1, _tableFillePVI, string.Empty, "Int");
            // The total title reads "TOTAL A PAYER" under the 201603A form and "TOTAL ANNEXE 1736"
            // otherwise. The amount always comes from Liquidation.TotalAPayer.
            CreateLigneMere(8, TitreTotal, 2, DBNull.Value, Formulaire2048.Liquidation.TotalAPayer, 0, _tableMerePVI, string.Empty, "Decimal");
            // Error strings are added only after every row exists, so they cover rows from all
            // sections.
            AddErrorStringToTable(_tableFillePVI);
            AddErrorStringToTable(_tableMerePVI);
            // AcceptChanges runs last, so every added or updated row ends in the Unchanged state.
            // Any later edit then shows up as a fresh change.
            _tableMerePVI.AcceptChanges();
            _tableFillePVI.AcceptChanges();

        }
        /// <summary>
        /// Declarations dated before 2019 get the older list of rates. From 2019 on, the 28 % and
        /// 31 % rates are added to the label. Only the year of DateDeclaration is compared.
        /// </summary>
        protected string TitreLigne62_1
        {
            get
            {
                if (_plusValuesImmo.Formulaire2048.Liquidation.DateDeclaration.Year < 2019)
                    return "----- 62.1 - Imposition à 15 % ou 19 % ou 33,1/3 % pour les résidents d'un état membre de l'EEE [ligne 400 (page 5) x 15 % ou 19 % ou 33,1/3 %]";
                else
                    return "----- 62.1 - Imposition à 15 %, 28 %; 19 %; 33,1/3 % ou 31 % pour les résidents d'un état membre de l'EEE [ligne 400 (page 5) x 15 %, 28 %; 19 %; 33,1/3 % ou 31 %]";
            }
        }
        /// <summary>
        /// The same 2019 cut-off applies here, and 31 % is added next to 33 1/3 % from that year
        /// on.
        /// </summary>
        protected string TitreLigne62_2
        {
            get
            {
                if (_plusValuesImmo.Formulaire2048.Liquidation.DateDeclaration.Year < 2019)
                    return "----- 62.2 - Imposition à 33,1/3 % pour les résidents d'un autre état ou d'un ETNC [ligne 400 (page 5) x 33,1/3 %]";
                else
                    return "----- 62.2 - Imposition à 33,1/3 % ou 31 % pour les résidents d'un autre état ou d'un ETNC [ligne 400 (page 5) x 33,1/3% ou 31%]";

            }
        }
    }

}

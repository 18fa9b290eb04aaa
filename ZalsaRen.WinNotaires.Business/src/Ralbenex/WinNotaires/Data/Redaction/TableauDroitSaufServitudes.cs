/*
 * Builds the duty-calculation section of a deed as text: an optional title, the table of duties
 * rendered as RTF, and a paragraph on the property security contribution (CSI). The two static
 * Rediger overloads are the entry points: one loads a calculation by its number, retrying until it
 * appears, and the other takes an ICalculDroit directly. Each wraps the calculation in a new
 * instance and calls the private Rediger, which fills the shared table tg with a header, then each
 * calculation's detail rows and its total, and converts it to RTF. RedacCSI appends the CSI
 * sentence, and the assembled text is passed through RtfTools before it is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ZalsaRen.Common;

using ZalsaRen.Common.Text;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Redaction;

namespace Ralbenex.WinNotaires.Data.Redaction
{
    /// <summary>
    /// Instances can only be built through the private constructors, so each one is created by a
    /// static Rediger call and used once to render its table.
    /// </summary>
    public class TableauDroitSaufServitudes
    {

        /// <summary>
        /// The calculations to render, in order. Every constructor stores an enumerable here, even
        /// for a single calculation, so the private Rediger can use one loop for all cases.
        /// </summary>
        readonly IEnumerable<ICalculDroit> _taxeDroits;
        /// <summary>
        /// Accumulates the header, the detail rows and the total rows across AjouterEntete,
        /// AjouterLigneDroit and AjouterTotal. ToRtf is read only at the end of the private
        /// Rediger. Because it keeps state, rendering twice with one instance would add the header
        /// columns a second time.
        /// </summary>
        private TableauGenerique tg = new TableauGenerique();

        #region Constructeurs

        /// <summary>
        /// Constructeur principal. Demande à l'appelant de renseigner la liste des taxes
        /// </summary>
        private TableauDroitSaufServitudes(IEnumerable<CalculDroits> taxeDroits)
        {
            // The IEnumerable<CalculDroits> argument can be stored as IEnumerable<ICalculDroit>
            // through interface covariance, so the sequence is kept as given and not wrapped.
            _taxeDroits = taxeDroits;
        }

        /// <summary>
        /// Constructeur alternatif, lorsqu'on n'a qu'un seul droit à calculer
        /// </summary>
        private TableauDroitSaufServitudes(CalculDroits taxeDroits)
        {
            // A single CalculDroits is wrapped in a one-element CalculDroitsCollection so that
            // Rediger can enumerate it like a list.
            var i = new CalculDroitsCollection();
            i.Add(taxeDroits);
            _taxeDroits = i;
        }

        /// <summary>
        /// Constructeur alternatif, lorsqu'on n'a qu'un seul droit à calculer
        /// </summary>
        private TableauDroitSaufServitudes(ICalculDroit taxeDroits)
        {
            // A single ICalculDroit is wrapped in a one-element List, which gives the same shape
            // as the other constructors.
            var i = new List<ICalculDroit>();
            i.Add(taxeDroits);
            _taxeDroits = i;
        }

        #endregion

        #region Méthodes statiques

        /// <summary>
        /// Méthode statique pour rédiger d'un coup la taxe de droits
        /// </summary>
        /// <param name="numeroCalcnum">Numéro du calcul que l'on souhaite éditer</param>
        /// <returns>Le TableauDroitSaufServitude rédigé, prêt à être collé dans le corps de l'acte</returns>
        [Obsolete("Utiliser la méthode Rediger(TaxeD calc) à la place. Le paramètre d'entrée peut être obtenu en appelant l'objet CalculDroit.GetCalculDroits(numeroCalcnum)")]
        public static string Rediger(decimal numeroCalcnum)
        {
            string documentText = string.Empty;

            CalculDroits calcul = null;
            // On retente de charger le calcul plusieurs fois pendant une certaine période
            // (1100 fois * 500ms = 550 secondes). A chaque fois, on essaie de charger le calcul demandé; s'il n'y a pas de souci
            // on fait la sortie sinon on attend 1/2 seconde puis on reboucle. Le but est que Calcul Droit finisse de se lancer, car 
            // parfois il n'est pas fini lorsqu'on le demande.
            for (Int32 i = 0; i < 1100; i++)
            {
                // Each attempt queries by number again. A null result means the calculation is not
                // available yet, and the loop sleeps before the next attempt.
                calcul = CalculDroits.GetCalculDroits(numeroCalcnum);
                // Setting i to 1100 makes the loop condition fail after this pass, which exits
                // with the loaded calculation. If every attempt returns null, calcul stays null
                // after about 550 seconds.
                if (calcul != null) i = 1100;
                else
                {
                    System.Threading.Thread.Sleep(500);
                }
            }

            // When no calculation was loaded, documentText stays empty and only the final cleanup
            // below is applied to it.
            if (calcul != null)
            {
                // Espace pour changer de paragraphe
                var sb = new WinnotTextBuilder();

                // Titre si CalculDroit sur une nouvelle page
                var listeCalcul = CalculDroitsCollection.FromActNum(calcul.ActNum);
                // Only the act's first calculation, matched by Num, gets the bold title, and only
                // when it has duties. Later calculations of the same act get a blank separator
                // paragraph instead.
                if (listeCalcul[0].Num == calcul.Num)
                {
                    if (!calcul.DroitVide )
                        sb.Append("@DG@DSCALCUL DES DROITS@FG@FS").AppendLine().AppendLine();
                }
                else
                    sb.Append(" ").AppendLine().AppendLine();
                listeCalcul = null;

                // A calculation flagged DroitVide gets a fixed sentence instead of a table.
                if (!calcul.DroitVide)
                    sb.AppendLine(new TableauDroitSaufServitudes(calcul).Rediger());
                else
                    sb.AppendLine("Aucun droit de mutation dû");

                sb.AppendLine();
                // The CSI paragraph is written only for a positive rate. A zero or negative
                // TauxCsi omits it.
                if (calcul.TauxCsi > 0)
                    RedacCSI(sb, calcul);

                documentText = sb.ToString();
            }

            // Un dernier petit tour à la fin pour corriger les erreurs évidentes
            documentText = RtfTools.PreserveRtfInWinnot(RtfTools.EmptyField(RtfTools.FullTrim(documentText)) + Environment.NewLine);
            return documentText;
        }

        /// <summary>
        /// Méthode statique pour rédiger d'un coup la taxe de droits
        /// </summary>
        /// <param name="calc">Droits à rédiger en texte</param>
        /// <returns>Le TableauDroitSaufServitude rédigé, prêt à être collé dans le corps de l'acte</returns>
        public static string Rediger(ICalculDroit calc)
        {
            string documentText = string.Empty;

            // A null calc skips all rendering, and only the final cleanup runs on the empty
            // string.
            if (calc != null)
            {
                // Espace pour changer de paragraphe
                var sb = new WinnotTextBuilder();

                // Titre si CalculDroit sur une nouvelle page
                var listeCalcul = CalculDroitsCollection.FromActNum(calc.ActNum);
                if (listeCalcul[0].Num == calc.Num)
                {
                    // Besides calculations with duties, clause "2982" also gets the title when
                    // DroitVide is set, which is consistent with RedacCSI writing its reduced-rate
                    // sentence for that clause.
                    if (!calc.DroitVide || (calc.Clause.Trim() == "2982"))
                        sb.Append("@DG@DSCALCUL DES DROITS@FG@FS").AppendLine().AppendLine();
                }
                else
                    sb.Append(" ").AppendLine().AppendLine();
                listeCalcul = null;

                //BASE TAXABLE
                sb.Append("Base Taxable : ");
                // The taxable base shows the pre-tax amount when it is positive and otherwise the
                // plain base. For example, AssietteHT 0 and Assiette 150000 print 150000 in the
                // current culture's currency format with two decimals.
                if (calc.AssietteHT > 0)
                {
                    sb.Append(calc.AssietteHT.ToString("C2"));
                }
                else
                {
                    sb.Append(calc.Assiette.ToString("C2"));
                }
                sb.AppendLine();
                sb.Append("@FS");
                sb.AppendLine();

                // Unlike the numeric overload, this one always writes the taxable base line, even
                // when DroitVide later replaces the table with a sentence.
                if (!calc.DroitVide)
                    sb.AppendLine(new TableauDroitSaufServitudes(calc).Rediger());
                else
                    sb.AppendLine("Aucun droit de mutation dû");

                if (calc.TauxCsi > 0)
                    RedacCSI(sb, calc);

                documentText = sb.ToString();
            }

            // Un dernier petit tour à la fin pour corriger les erreurs évidentes
            documentText = RtfTools.PreserveRtfInWinnot(RtfTools.EmptyField(documentText) + Environment.NewLine + Environment.NewLine + Environment.NewLine);
            return documentText;
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Méthode principale de rédaction de la taxe de droits
        /// </summary>
        /// <returns>Tableau rédigé en chaîne RTF</returns>
        private string Rediger()
        {
            // The header is added once, before any rows, so the table has a single header even
            // when several calculations are rendered.
            AjouterEntete();

            foreach (var taxeDroi in _taxeDroits)
            {
                // Each calculation adds its detail rows followed immediately by its own total row.
                // With several calculations, the groups appear one after another in a single
                // table.
                AjouterLigneDroit(taxeDroi);
                AjouterTotal(taxeDroi);
            }

            return tg.ToRtf();
        }

        /// <summary>
        /// Méthode en charge d'ajouter une entête au tableau, ce qui permet une vérification des
        /// longueurs de colonne
        /// </summary>
        private void AjouterEntete()
        {
            // Every row added elsewhere in this class has exactly four cells, matching these four
            // columns. The widths 45, 22, 13 and 20 add up to 100.
            tg.Header.Format = CharacterFormatting.Gras;
            tg.Header.Columns.Add("  ", 45);
            tg.Header.Columns.Add("Assiette", 22, Alignment.Right);
            tg.Header.Columns.Add("Taux", 13, Alignment.Right);
            tg.Header.Columns.Add("Taxe", 20, Alignment.Right);
        }

        /// <summary>
        /// Méthode en charge d'ajouter une ligne spécifique à un droit de mutation dont les taxes
        /// ont été calculées auparavant
        /// </summary>
        /// <param name="taxeDroi">Objet contenant les taxes</param>
        private void AjouterLigneDroit(ICalculDroit taxeDroi)
        {
            // TaxeBase stays 0 unless set by the base computation further down. It is the base
            // shown for the communal tax and the starting point for the departmental tax base.
            decimal TaxeBase;
            TaxeBase = new decimal();

            //Elements de CHARGE VENDEUR si elle existe
            if (taxeDroi.MontantTvaChargeVendeur > 0)
            {
                //Partie SUR LA SOMME DE
                if (taxeDroi.Clause == "2850")
                {
                    TableauGeneriqueLigne ligne0 = new TableauGeneriqueLigne();
                    ligne0.Columns.Add("Sur la somme HT de ");
                    ligne0.Columns.Add(taxeDroi.AssietteHT.ToString("C2"));
                    ligne0.Columns.Add(" ");
                    ligne0.Columns.Add(" ");
                    tg.Lines.Add(ligne0);
                }
                else
                {
                    TableauGeneriqueLigne ligne0 = new TableauGeneriqueLigne();
                    // Clauses 2970, 2975, 2980 and 2990 label the base as a taxable margin.
                    // Clauses 2971 and 2976 label it as the sale price, and any other clause,
                    // including 2981, uses the plain label.
                    switch(taxeDroi.Clause)
                    {
                        case "2970" :
                            ligne0.Columns.Add("Sur la somme de (marge taxable) ");
                            break;
                        case "2971" :
                            ligne0.Columns.Add("Prix de vente ");
                            break;
                        case "2975" :
                            ligne0.Columns.Add("Sur la somme de (marge taxable) ");
                            break;
                        case "2976" :
                            ligne0.Columns.Add("Prix de vente ");
                            break;
                        case "2980" :
                            ligne0.Columns.Add("Sur la somme de (marge taxable) ");
                            break;
                        case "2990" :
                            ligne0.Columns.Add("Sur la somme de (marge taxable) ");
                            break;
                        default:
                            ligne0.Columns.Add("Sur la somme de ");
                            break;
                    }
                   
                    ligne0.Columns.Add(taxeDroi.Assiette.ToString("C2"));
                    ligne0.Columns.Add(" ");
                    ligne0.Columns.Add(" ");
                    tg.Lines.Add(ligne0);
                }

                //Partie SOMME MARGE VENDEUR
                if (taxeDroi.Clause == "2971" || taxeDroi.Clause == "2976" || taxeDroi.Clause == "2981")
                {
                    TableauGeneriqueLigne ligne1 = new TableauGeneriqueLigne();
                    ligne1.Columns.Add(EnumTools.GetDescription(TaxeType.MontantMargeTaxableDeclaree));
                    ligne1.Columns.Add(taxeDroi.MontantMargeTaxableDeclaree.ToString("C2"));
                    ligne1.Columns.Add(" ");
                    ligne1.Columns.Add(" ");
                    tg.Lines.Add(ligne1);
                }

                //Partie TVA
                TableauGeneriqueLigne ligne2 = new TableauGeneriqueLigne();
                // This clause list matches the margin-labelled clauses plus 2971 and 2976, and
                // selects the margin VAT description. Clause 2981 and all others take the seller
                // VAT description.
                if (taxeDroi.Clause == "2970" || taxeDroi.Clause == "2971" || taxeDroi.Clause == "2975" || taxeDroi.Clause == "2976" || taxeDroi.Clause == "2980" || taxeDroi.Clause == "2990")
                    ligne2.Columns.Add(EnumTools.GetDescription(TaxeType.TVAMargeVendeur));
                else
                    ligne2.Columns.Add(EnumTools.GetDescription(TaxeType.TVAVendeur));

                ligne2.Columns.Add(" ");
                // Rates are appended with their default ToString and a literal " %", so their
                // decimal separator follows the current culture, while amounts use the "C2"
                // currency format.
                ligne2.Columns.Add(taxeDroi.TauxCHargeVendeur + " %");
                ligne2.Columns.Add(taxeDroi.MontantTvaChargeVendeur.ToString("C2"));
                tg.Lines.Add(ligne2);


                //Ligne blanche
                TableauGeneriqueLigne ligne3 = new TableauGeneriqueLigne();
                ligne3.Columns.Add(" ");
                ligne3.Columns.Add(" ");
                ligne3.Columns.Add(" ");
                ligne3.Columns.Add(" ");
                tg.Lines.Add(ligne3);

                //TPF si ce n'est pas une clause avec droit fixe
                if (!taxeDroi.DroitFixe)
                {
                    TableauGeneriqueLigne ligne4 = new TableauGeneriqueLigne();
                    ligne4.Columns.Add("T.P.F. à la charge de l'acquéreur ");
                    ligne4.Columns.Add(" ");
                    ligne4.Columns.Add(" ");
                    ligne4.Columns.Add(" ");
                    tg.Lines.Add(ligne4);
                }
            }


            

            //Elements d'Acquereur
            if (taxeDroi.MontantPartieRegimeSpecial > 0)
            {
                TableauGeneriqueLigne ligne4 = new TableauGeneriqueLigne();
                ligne4.Columns.Add("Sur la somme de ");
                ligne4.Columns.Add(taxeDroi.Assiette.ToString("C2"));
                ligne4.Columns.Add(" ");
                ligne4.Columns.Add(" ");
                tg.Lines.Add(ligne4);

                TableauGeneriqueLigne ligne5 = new TableauGeneriqueLigne();
                ligne5.Columns.Add(EnumTools.GetDescription(TaxeType.PartieRegimeSpecial));
                ligne5.Columns.Add(taxeDroi.MontantPartieRegimeSpecial.ToString("C2"));
                ligne5.Columns.Add(" ");
                ligne5.Columns.Add(" ");
                tg.Lines.Add(ligne5);
            }
            
            if (taxeDroi.AbattementGlobal > 0)
            {
                TableauGeneriqueLigne ligne6 = new TableauGeneriqueLigne();
                ligne6.Columns.Add("Sur la somme de ");
                ligne6.Columns.Add(taxeDroi.Assiette.ToString("C2"));
                ligne6.Columns.Add(" ");
                ligne6.Columns.Add(" ");
                tg.Lines.Add(ligne6);

                TableauGeneriqueLigne ligne7 = new TableauGeneriqueLigne();
                ligne7.Columns.Add(EnumTools.GetDescription(TaxeType.AbattementGlobal));
                ligne7.Columns.Add(taxeDroi.AbattementGlobal.ToString("C2"));
                ligne7.Columns.Add(" ");
                ligne7.Columns.Add(" ");
                tg.Lines.Add(ligne7);
            }

            // Unlike the other blocks, this test is != 0, so a negative departmental allowance
            // would also be printed.
            if (taxeDroi.Abattaxd != 0)
            {
                TableauGeneriqueLigne ligne8 = new TableauGeneriqueLigne();
                ligne8.Columns.Add(EnumTools.GetDescription(TaxeType.AbattementTaxeDepartementale));
                ligne8.Columns.Add(taxeDroi.Abattaxd.ToString("C2"));
                ligne8.Columns.Add(" ");
                ligne8.Columns.Add(" ");
                tg.Lines.Add(ligne8);
            }

            // TaxeBase uses the special-regime amount when it is non-zero, otherwise AssietteHT
            // when it is non-zero, otherwise Assiette, minus AbattementGlobal and floored at 0.
            // For example, Assiette 200000, AssietteHT 0, no special regime and an allowance of
            // 50000 give 150000, while an allowance of 250000 gives 0.
            if (taxeDroi.AssietteHT == 0)
            {
                if (taxeDroi.MontantPartieRegimeSpecial == 0)
                    TaxeBase = (taxeDroi.Assiette - taxeDroi.AbattementGlobal) > 0 ? (taxeDroi.Assiette - taxeDroi.AbattementGlobal) : 0;
                else
                    TaxeBase = (taxeDroi.MontantPartieRegimeSpecial - taxeDroi.AbattementGlobal) > 0 ? (taxeDroi.MontantPartieRegimeSpecial - taxeDroi.AbattementGlobal) : 0;
            }
            else
            {
                if (taxeDroi.MontantPartieRegimeSpecial == 0)
                    TaxeBase = (taxeDroi.AssietteHT - taxeDroi.AbattementGlobal) > 0 ? (taxeDroi.AssietteHT - taxeDroi.AbattementGlobal) : 0;
                else
                    TaxeBase = (taxeDroi.MontantPartieRegimeSpecial - taxeDroi.AbattementGlobal) > 0 ? (taxeDroi.MontantPartieRegimeSpecial - taxeDroi.AbattementGlobal) : 0;
            }
               


            if (taxeDroi.MontantTaxeDepartementale > 0)
            {
                decimal AssietteMultiplicationTxDep;
                AssietteMultiplicationTxDep = new decimal();
                // The departmental base further subtracts the departmental allowance and is
                // floored at 0. For example, TaxeBase 150000 and Abattaxd 10000 give 140000. The
                // communal row below uses TaxeBase without this subtraction.
                AssietteMultiplicationTxDep = (TaxeBase - taxeDroi.Abattaxd) > 0 ? (TaxeBase - taxeDroi.Abattaxd) : 0 ;

                TableauGeneriqueLigne ligne9 = new TableauGeneriqueLigne();
                ligne9.Columns.Add(EnumTools.GetDescription(TaxeType.TaxeDepartementale));
                ligne9.Columns.Add(AssietteMultiplicationTxDep.ToString("C2"));
                ligne9.Columns.Add(taxeDroi.TauxTaxeDepartementale + " %");
                ligne9.Columns.Add(taxeDroi.MontantTaxeDepartementale.ToString("C2"));
                tg.Lines.Add(ligne9);
            }

            if (taxeDroi.MontantTaxeCommunale > 0)
            {
                TableauGeneriqueLigne ligne10 = new TableauGeneriqueLigne();
                ligne10.Columns.Add(EnumTools.GetDescription(TaxeType.TaxeCommunale));
                ligne10.Columns.Add(TaxeBase.ToString("C2"));
                ligne10.Columns.Add(taxeDroi.TauxTaxeCommunale + " %");
                ligne10.Columns.Add(taxeDroi.MontantTaxeCommunale.ToString("C2"));
                tg.Lines.Add(ligne10);
            }

            if (taxeDroi.MontantTaxeIDF > 0)
            {
                TableauGeneriqueLigne ligne11 = new TableauGeneriqueLigne();
                ligne11.Columns.Add(EnumTools.GetDescription(TaxeType.TaxeAdditionnelleIdf));

                // The Île-de-France tax base is picked in the same order as TaxeBase, but
                // AbattementGlobal is not subtracted. For example, Assiette 200000 with an
                // allowance of 50000 still shows 200000.
                if (taxeDroi.AssietteHT == 0)
                {
                    if (taxeDroi.MontantPartieRegimeSpecial == 0)
                        ligne11.Columns.Add(taxeDroi.Assiette.ToString("C2"));
                    else
                        ligne11.Columns.Add(taxeDroi.MontantPartieRegimeSpecial.ToString("C2"));
                }
                else
                {
                    if (taxeDroi.MontantPartieRegimeSpecial == 0)
                        ligne11.Columns.Add(taxeDroi.AssietteHT.ToString("C2"));
                    else
                        ligne11.Columns.Add(taxeDroi.MontantPartieRegimeSpecial.ToString("C2"));
                }

                ligne11.Columns.Add(taxeDroi.TauxTaxeIDF + " %");
                ligne11.Columns.Add(taxeDroi.MontantTaxeIDF.ToString("C2"));
                tg.Lines.Add(ligne11);
            }

            if (taxeDroi.MontantFraisRecouvrement > 0)
            {
                TableauGeneriqueLigne ligne12 = new TableauGeneriqueLigne();
                ligne12.Columns.Add(EnumTools.GetDescription(TaxeType.FraisRecouvrement));
                // The recovery-fee row shows the departmental tax amount in the base column, with
                // the fee rate and the fee amount beside it.
                ligne12.Columns.Add(taxeDroi.MontantTaxeDepartementale.ToString("C2"));
                ligne12.Columns.Add(taxeDroi.TauxFraisRecouvrement + " %");
                ligne12.Columns.Add(taxeDroi.MontantFraisRecouvrement.ToString("C2"));
                 tg.Lines.Add(ligne12);
            }
 
            // The rows from here through the second recovery fee describe a second bracket.
            // Surplus is shown as the base of each second-bracket tax, and the second departmental
            // tax amount is shown as the base of the second recovery fee.
            if (taxeDroi.Surplus > 0)
            {
                TableauGeneriqueLigne ligne14 = new TableauGeneriqueLigne();
                ligne14.Columns.Add(EnumTools.GetDescription(TaxeType.Surplus));
                ligne14.Columns.Add(taxeDroi.Surplus.ToString("C2"));
                ligne14.Columns.Add(" ");
                ligne14.Columns.Add(" ");
                tg.Lines.Add(ligne14);
            }

            if (taxeDroi.MontantTaxeDepartementale2 > 0)
            {
                TableauGeneriqueLigne ligne15 = new TableauGeneriqueLigne();
                ligne15.Columns.Add(EnumTools.GetDescription(TaxeType.TaxeDepartementale));
                ligne15.Columns.Add(taxeDroi.Surplus.ToString("C2"));
                ligne15.Columns.Add(taxeDroi.TauxTaxeDepartementale2 + " %");
                ligne15.Columns.Add(taxeDroi.MontantTaxeDepartementale2.ToString("C2"));
                tg.Lines.Add(ligne15);
            }

            if (taxeDroi.MontantTaxeCommunale2 > 0)
            {
                TableauGeneriqueLigne ligne16 = new TableauGeneriqueLigne();
                ligne16.Columns.Add(EnumTools.GetDescription(TaxeType.TaxeCommunale));
                ligne16.Columns.Add(taxeDroi.Surplus.ToString("C2"));
                ligne16.Columns.Add(taxeDroi.TauxTaxeCommunale2 + " %");
                ligne16.Columns.Add(taxeDroi.MontantTaxeCommunale2.ToString("C2"));
                tg.Lines.Add(ligne16);
            }


            if (taxeDroi.MontantTaxeIDF2 > 0)
            {
                TableauGeneriqueLigne ligne17 = new TableauGeneriqueLigne();
                ligne17.Columns.Add(EnumTools.GetDescription(TaxeType.TaxeAdditionnelleIdf));

                ligne17.Columns.Add(taxeDroi.Surplus.ToString("C2"));
                ligne17.Columns.Add(taxeDroi.TauxTaxeIDF2 + " %");
                ligne17.Columns.Add(taxeDroi.MontantTaxeIDF2.ToString("C2"));
                tg.Lines.Add(ligne17);
            }


            if (taxeDroi.MontantFraisRecouvrement2 > 0)
            {
                TableauGeneriqueLigne ligne18 = new TableauGeneriqueLigne();
                ligne18.Columns.Add(EnumTools.GetDescription(TaxeType.FraisRecouvrement));
                ligne18.Columns.Add(taxeDroi.MontantTaxeDepartementale2.ToString("C2"));
                ligne18.Columns.Add(taxeDroi.TauxFraisRecouvrement2 + " %");
                ligne18.Columns.Add(taxeDroi.MontantFraisRecouvrement2.ToString("C2"));
                tg.Lines.Add(ligne18);
            }

            // The partition duty row uses the full Assiette as its base, with no allowance or
            // special regime applied.
            if (taxeDroi.MontantTaxeDroitPartage > 0)
            {
                TableauGeneriqueLigne ligne19 = new TableauGeneriqueLigne();
                ligne19.Columns.Add(EnumTools.GetDescription(TaxeType.DroitPartage));
                ligne19.Columns.Add(taxeDroi.Assiette.ToString("C2"));
                ligne19.Columns.Add(taxeDroi.TauxTaxeDroitPartage + " %");
                ligne19.Columns.Add(taxeDroi.MontantTaxeDroitPartage.ToString("C2"));
                tg.Lines.Add(ligne19);
            }
        }

        /// <summary>
        /// Méthode en charge d'ajouter la ligne du total des droits
        /// </summary>
        /// <param name="taxeDroi">Objet contenant les taxes</param>
        private void AjouterTotal(ICalculDroit taxeDroi)
        {
            TableauGeneriqueLigne ligne = new TableauGeneriqueLigne();
            // The whole total row is bold, and a fixed-duty calculation shows the fixed-duty
            // description instead of "TOTAL DROITS".
            ligne.Format = CharacterFormatting.Gras;

            if ( ! taxeDroi.DroitFixe )
                ligne.Columns.Add("TOTAL DROITS");
            else
                ligne.Columns.Add(EnumTools.GetDescription(TaxeType.DFAcquereur));

            // The two empty middle cells get transparent inner borders, so the label appears to
            // run up to the amount column. Only the last cell holds TotalDroit.
            ligne.Columns.Add("").SetCellBorder(CellBorder.BordDroit, BorderLine.Transparent);
            ligne.Columns.Add("").SetCellBorder(CellBorder.BordDroit, BorderLine.Transparent).SetCellBorder(CellBorder.BordGauche, BorderLine.Transparent);
            ligne.Columns.Add(taxeDroi.TotalDroit.ToString("C2"));

            tg.Lines.Add(ligne);
        }

        /// <summary>
        /// Appends a CSI paragraph to the given builder. The rendering methods call it only when
        /// TauxCsi is positive, and it is public, so callers can also use it on their own builder.
        /// </summary>
        public static void RedacCSI(WinnotTextBuilder sb, ICalculDroit calcul)
        {
            bool csi8 = false;
            string detailCSI = string.Empty;
            sb.AppendLine();
            sb.Append("La contribution de sécurité immobilière représentant la taxe au profit de l'Etat telle que ");

            // Clause "2982" gets the wording stating that the contribution is halved under the
            // cited article. Every other clause gets the standard wording.
            if (calcul.Clause == "2982")
                sb.Append("fixée par l’article 879 du Code général des impôts est réduite de moitié conformément aux dispositions de l’article 881 L du même code; elle s’élève à la somme de ");
            else
                sb.Append("fixée par l'article 879 du Code général des impôts s'élève à la somme de ");

            decimal csi = calcul.Csi;
            // At a rate of 0.05 the printed amount is raised to at least 8, and at 0.10 to at
            // least 15. At any other rate the value is printed unchanged and no minimum is
            // mentioned. The exact decimal comparisons mean a rate such as 0.050001 does not
            // match.
            if (calcul.TauxCsi == 0.05M)
            {
                // The flag is also set when the computed amount equals the minimum exactly. For
                // example, Csi 8.00 at 0.05 still adds the minimum-collection wording.
                csi8 = (csi <= 8);
                csi = Math.Max(8, csi);
            }
            else if (calcul.TauxCsi == 0.10M)
            {
                csi8 = (csi <= 15);
                csi = Math.Max(15, csi);
            }
            else
            {
                csi8 = false;
            }

            // The detail line uses the unraised Csi, so it can differ from the amount in the
            // sentence. For example, base 6400 at 0.05 gives "6400.00 x 0.05 % = 3.20 €", while
            // the sentence states 8.00 € as the minimum.
            detailCSI = String.Format("{0:0.00} x {1:0.00} % = {2:0.00} €", calcul.AssietteCSI, calcul.TauxCsi, calcul.Csi);

            // The possibly raised amount is written first in words, then in figures in
            // parentheses. The "0.00" format uses the current culture's decimal separator.
            sb.Append(ZalsaRen.Common.Text.NombreToLettres.ConvertMonetaire(csi));
            sb.Append(String.Format(" ({0:0.00} €)", csi));

            if (csi8)
                sb.Append(" minimum de perception");
            sb.Append(".");
            // The calculation detail starts on a new line and is enclosed between the @DI and @FI
            // markers.
            sb.AppendLine("@DI");
            sb.Append("(Détail du calcul : soit ");
            sb.Append(detailCSI);
            sb.Append(").");
            sb.Append("@FI");
        }

        #endregion // Fin méthodes
    }
}

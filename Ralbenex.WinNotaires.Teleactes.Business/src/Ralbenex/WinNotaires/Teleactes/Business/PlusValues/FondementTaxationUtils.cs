/*
 * Decides which taxation-basis lines a real-estate capital-gain declaration must carry, adds the
 * missing ones, and sets their default CGI article. Each ShouldHave predicate reads the
 * Formulaire2048 of a PlusValuesImmo and returns whether one line is required, using the seller
 * kind, declaration type, saved schema version, amounts and flags. The InsertionsAutomatiques
 * overloads add items for required bases that are not yet present, and
 * DeterminationFondementsTaxationRequis only lists those bases. In the 2009 path,
 * SetDefaultArticleCGI then runs over the whole collection, so it must come after the insertions.
 * MissingBaseTaxation instead compares a collection with every value of its enum.
 */
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using System;
using System.Linq;

using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.WinNotaires.Common.Teleactes;
using CommonsObjects = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using FondementTaxationBase = Ralbenex.WinNotaires.Teleactes.Common.Pvi.FondementTaxation2008.FondementTaxationBase;
using FondementTaxationBase2009 = Ralbenex.WinNotaires.Teleactes.Common.Pvi.FondementTaxation2009.FondementTaxationBase2009;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    /// <summary>
    /// Classe d'aides aux manipulations sur les fondements de taxation
    /// de déclaration de plus value immobilière 2008
    /// </summary>
    public static class FondementTaxationUtils
    {
        /// <summary>
        /// Insère les lignes obligatoires à basse automatique dans la déclaration.
        /// Ne recrée pas les lignes déjà présentes.
        /// </summary>
        /// <param name="fondementsTaxation">Fondements de taxation 2008</param>
        /// <param name="plusValuesImmo">Plus value immobilière</param>
        public static void InsertionsAutomatiques(this FondementTaxationCollection2008 fondementsTaxation, PlusValuesImmo plusValuesImmo)
        {
            // Both arguments are checked before anything is added, so a null argument leaves the
            // collection unchanged. The ShouldHave predicates would also throw
            // ArgumentNullException on a null declaration.
            if (fondementsTaxation == null)
                throw new ArgumentNullException("fondementsTaxation");
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            // Ligne 50
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase.Ligne50)
                && ShouldHaveLigne50(plusValuesImmo))
            {
                // A new item gets only its base and an empty ArticleCGI2008. Unlike the 2009
                // overload, this method never assigns a default article afterwards, so the empty
                // article stays until other code sets it.
                fondementsTaxation.Add(new FondementTaxation2008()
                {
                    BaseTaxation = FondementTaxationBase.Ligne50,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // Ligne 51
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase.Ligne51)
                && ShouldHaveLigne51(plusValuesImmo))
            {
                fondementsTaxation.Add(new FondementTaxation2008
                {
                    BaseTaxation = FondementTaxationBase.Ligne51,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // Ligne 52
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase.Ligne52)
                && ShouldHaveLigne52(plusValuesImmo))
            {
                fondementsTaxation.Add(new FondementTaxation2008
                {
                    BaseTaxation = FondementTaxationBase.Ligne52,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // Ligne 53
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase.Ligne53)
                && ShouldHaveLigne53(plusValuesImmo))
            {
                fondementsTaxation.Add(new FondementTaxation2008
                {
                    BaseTaxation = FondementTaxationBase.Ligne53,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // Ligne 54
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase.Ligne54)
                && ShouldHaveLigne54(plusValuesImmo))
            {
                fondementsTaxation.Add(new FondementTaxation2008
                {
                    BaseTaxation = FondementTaxationBase.Ligne54,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // Ligne 300
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase.Ligne300)
                && ShouldHaveLigne300(plusValuesImmo))
            {
                // ShouldHaveLigne300 is true only when the saved schema is Loi2010 to Loi2013 and
                // ImpotSocieteNonResidente holds non-default values. Declarations saved under any
                // other schema never get this line here.
                fondementsTaxation.Add(new FondementTaxation2008
                {
                    BaseTaxation = FondementTaxationBase.Ligne300,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // --- TFCTC ---

            // TFCTC (6)
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase.TFCTC)
                && FondementTaxationUtils.ShouldHaveLigneTFCTC(plusValuesImmo))
            {
                // In the 2008 model the TFCTC item depends only on the declaration type through
                // ShouldHaveLigneTFCTC. No amount is checked, unlike the split Base1 and Base2
                // lines of the 2009 model.
                fondementsTaxation.Add(new FondementTaxation2008
                {
                    BaseTaxation = FondementTaxationBase.TFCTC,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // TCTNRC (8)
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase.TCTNRC)
                && FondementTaxationUtils.ShouldHaveLigneTCTNRC(plusValuesImmo))
            {
                // TCTNRC likewise depends only on the declaration type. The type sets that qualify
                // for TFCTC and for TCTNRC overlap only on Type2,
                // Type3PersonnephysiqueSocieteSansCessionDeParts and Type4.
                fondementsTaxation.Add(new FondementTaxation2008
                {
                    BaseTaxation = FondementTaxationBase.TCTNRC,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }
        }

        /// <summary>
        /// Insère les lignes obligatoires à basse automatique dans la déclaration.
        /// Ne recrée pas les lignes déjà présentes.
        /// </summary>
        /// <param name="fondementsTaxation">Fondements de taxation</param>
        /// <param name="plusValueImmo">Déclaration</param>
        public static void InsertionsAutomatiques(this FondementTaxationCollection2009 fondementsTaxation, PlusValuesImmo plusValueImmo,
            bool isCedantETNC, bool isCedantHorsUE, bool isCedantDOM, bool isCedantFrance)
        {
            // The checks come before any insertion, so a null argument throws without touching the
            // collection. The four seller flags are not used for insertion, only passed to
            // SetDefaultArticleCGI in the final loop.
            if (fondementsTaxation == null)
                throw new ArgumentNullException("fondementsTaxation");
            if (plusValueImmo == null)
                throw new ArgumentNullException("plusValueImmo");

            // Ligne 50
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase2009.Ligne50)
                && FondementTaxationUtils.ShouldHaveLigne50(plusValueImmo))
            {
                // The checks run in this fixed order, so newly created items reach the collection
                // in the sequence 50, 50 surtax, 100 IMM, 51, 51 surtax, 101 IMM, 52, 102 IMM, 400
                // IMM, then the four TFCTC and TCTNRC bases. The empty article set here is
                // replaced in the final loop.
                fondementsTaxation.Add(new FondementTaxation2009()
                {
                    BaseTaxation = FondementTaxationBase2009.Ligne50,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // CGI 1609 nonies G - Ligne 50
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase2009.Ligne50_Art1609NoniesG)
                && FondementTaxationUtils.ShouldHaveLigne50_Art1609NoniesG(plusValueImmo))
            {
                fondementsTaxation.Add(new FondementTaxation2009()
                {
                    BaseTaxation = FondementTaxationBase2009.Ligne50_Art1609NoniesG,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // Ligne 100 IMM
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase2009.Ligne100IMM)
                && FondementTaxationUtils.ShouldHaveLigne100IMM(plusValueImmo))
            {
                fondementsTaxation.Add(new FondementTaxation2009()
                {
                    BaseTaxation = FondementTaxationBase2009.Ligne100IMM,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // Ligne 51
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase2009.Ligne51)
                && FondementTaxationUtils.ShouldHaveLigne51(plusValueImmo))
            {
                fondementsTaxation.Add(new FondementTaxation2009()
                {
                    BaseTaxation = FondementTaxationBase2009.Ligne51,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // CGI 1609 nonies G - Ligne 51 ou 52
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase2009.Ligne51_Art1609NoniesG)
                && (FondementTaxationUtils.ShouldHaveLigne51_Art1609NoniesG(plusValueImmo)
                    || FondementTaxationUtils.ShouldHaveLigne52_Art1609NoniesG(plusValueImmo)))
            {
                // One Ligne51_Art1609NoniesG item covers both the amount-A and the amount-B surtax
                // cases. Contains is tested once before the OR, so even when both predicates are
                // true only a single item is added.
                fondementsTaxation.Add(new FondementTaxation2009()
                {
                    BaseTaxation = FondementTaxationBase2009.Ligne51_Art1609NoniesG,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // Ligne 101 IMM
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase2009.Ligne101IMM)
                && FondementTaxationUtils.ShouldHaveLigne101IMM(plusValueImmo))
            {
                fondementsTaxation.Add(new FondementTaxation2009()
                {
                    BaseTaxation = FondementTaxationBase2009.Ligne101IMM,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // Ligne 52
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase2009.Ligne52)
                && FondementTaxationUtils.ShouldHaveLigne52(plusValueImmo))
            {
                fondementsTaxation.Add(new FondementTaxation2009()
                {
                    BaseTaxation = FondementTaxationBase2009.Ligne52,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // Ligne 102 IMM
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase2009.Ligne102IMM)
                && FondementTaxationUtils.ShouldHaveLigne102IMM(plusValueImmo))
            {
                fondementsTaxation.Add(new FondementTaxation2009()
                {
                    BaseTaxation = FondementTaxationBase2009.Ligne102IMM,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // Ligne 400 IMM
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase2009.Ligne400IMM)
                && (FondementTaxationUtils.ShouldHaveLigne400IMM(plusValueImmo)
                    || FondementTaxationUtils.ShouldHaveLigne300TAB(plusValueImmo)))
            {
                // Ligne400IMM stands for two predicates. ShouldHaveLigne400IMM needs
                // Cerfa2048_IMM_SD and ShouldHaveLigne300TAB needs Cerfa2048_TAB_SD. Both need a
                // schema outside Loi2010 to Loi2013 and non-default ImpotSocieteNonResidente.
                // Either one adds the single item.
                fondementsTaxation.Add(new FondementTaxation2009()
                {
                    BaseTaxation = FondementTaxationBase2009.Ligne400IMM,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // --- TFCTC ---

            // TFCTC Base1 (30)
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase2009.Base1_TFTCT)
                && FondementTaxationUtils.ShouldHaveLigneTFCTC_Base1(plusValueImmo))
            {
                // The 2009 model splits the TFCTC into two bases. Base1 is added when the type
                // qualifies for TFCTC and
                // TFCTC.BaseTaxable.BaseImposableSurPrixAcquisitionActualise passes
                // IsNullOrEmptyOrZero.
                fondementsTaxation.Add(new FondementTaxation2009
                {
                    BaseTaxation = FondementTaxationBase2009.Base1_TFTCT,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // TFCTC Base2 (31)
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase2009.Base2_TFTCT)
                && FondementTaxationUtils.ShouldHaveLigneTFCTC_Base2(plusValueImmo))
            {
                // Base2 follows the same type gate as Base1 but reads
                // BaseImposableSurPrixAcquisition. With both amounts filled, both items are added.
                fondementsTaxation.Add(new FondementTaxation2009
                {
                    BaseTaxation = FondementTaxationBase2009.Base2_TFTCT,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // TCTNRC Base5 (32)
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase2009.Base5_TCTNRC)
                && FondementTaxationUtils.ShouldHaveLigneTCTNRC_Base5(plusValueImmo))
            {
                // Base5 is added when the type qualifies for TCTNRC and
                // TCTNRC.Liquidation.BaseImposableTauxA passes IsNullOrEmptyOrZero.
                fondementsTaxation.Add(new FondementTaxation2009
                {
                    BaseTaxation = FondementTaxationBase2009.Base5_TCTNRC,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // TCTNRC Base10 (33)
            if (!fondementsTaxation.BasesTaxation.Contains(FondementTaxationBase2009.Base10_TCTNRC)
                && FondementTaxationUtils.ShouldHaveLigneTCTNRC_Base10(plusValueImmo))
            {
                // Base10 mirrors Base5 with BaseImposableTauxB. Each rate has its own item, so a
                // declaration with both bases filled gets two TCTNRC lines.
                fondementsTaxation.Add(new FondementTaxation2009
                {
                    BaseTaxation = FondementTaxationBase2009.Base10_TCTNRC,
                    ArticleCGI = new CommonsObjects.ArticleCGI2008()
                });
            }

            // The loop covers every item in the collection, including items that were already
            // there before this call. The article of any item whose base has a case in
            // SetDefaultArticleCGI is therefore replaced, and a manually chosen article on such a
            // line does not survive.
            foreach (FondementTaxation2009 item in fondementsTaxation)
            {
                //-> ArticleCGI par défaut
                SetDefaultArticleCGI(item, plusValueImmo,
                                     isCedantETNC, isCedantHorsUE, isCedantDOM, isCedantFrance);

            }
        }

        #region ArticleCGI - Défauts

        /// <summary>
        /// Picks the default CGI article from the item's base and, for some bases, from the seller
        /// flags and exemption amounts. It replaces item.ArticleCGI with a new ArticleCGI2008
        /// holding the article path segments and a label. Bases with no case are left untouched.
        /// </summary>
        public static void SetDefaultArticleCGI(FondementTaxation2009 item, PlusValuesImmo plusValuesImmo,
                                                bool isCedantETNC, bool isCedantHorsUE, bool isCedantDOM, bool isCedantFrance)
        {
            switch (item.BaseTaxation)
            {
                //---LIGNES 50 - 100

                case FondementTaxationBase2009.Ligne50:
                case FondementTaxationBase2009.LIGNE_50_BIS:
                case FondementTaxationBase2009.Ligne100IMM:
                case FondementTaxationBase2009.LIGNE_100_BIS_IMM:
                    // France is tested first, so a seller also flagged ETNC or HorsUE is treated
                    // as French. Otherwise an ETNC or HorsUE seller gets the non-EU article
                    // ("*2"), as on lines 14 and 300, and any other the EU non-resident one ("*1").
                    if (isCedantFrance)
                        SetDefaultArticleCGI_Ligne50_100_France(item, plusValuesImmo, isCedantDOM);
                    else if (isCedantETNC || isCedantHorsUE)
                        item.ArticleCGI = new CommonsObjects.ArticleCGI2008(new string[] { "244", "bis", "A", "I", "1", "*2" }, "Plus value immobilière des personnes non résidentes et non ressortissantes de l'UE");
                    else
                        // “Impôt dû sur le dépôt déclaratif”
                        item.ArticleCGI = new CommonsObjects.ArticleCGI2008(new string[] { "244", "bis", "A", "I", "1", "*1" }, "Plus value immobilière des non résidents ressortissants de l'Union Européenne");
                    break;

                //---LIGNES 51 - 101

                case FondementTaxationBase2009.Ligne51:
                case FondementTaxationBase2009.LIGNE_51_BIS:
                    SetDefaultArticleCGI_Ligne51(item, plusValuesImmo, isCedantDOM);
                    break;

                case FondementTaxationBase2009.LIGNE_01_BIS:
                case FondementTaxationBase2009.Ligne101IMM:
                    // LIGNE_01_BIS is grouped with Ligne101IMM, so both use the social-levy
                    // amounts in SetDefaultArticleCGI_Ligne101.
                    SetDefaultArticleCGI_Ligne101(item, plusValuesImmo, isCedantDOM);
                    break;

                //---LIGNES 52 - 102

                case FondementTaxationBase2009.LIGNE_11_BIS_IMM:
                // These bases always receive the EU non-resident article ("*1"), whatever the
                // seller flags say.
                case FondementTaxationBase2009.Ligne52:
                case FondementTaxationBase2009.LIGNE_52_BIS:
                    // “Impôt dû sur le dépôt déclaratif”
                    item.ArticleCGI = new CommonsObjects.ArticleCGI2008(new string[] { "244", "bis", "A", "I", "1", "*1" }, "Plus value immobilière des non résidents ressortissants de l'Union Européenne");
                    break;

                case FondementTaxationBase2009.Ligne102IMM:
                    item.ArticleCGI = new CommonsObjects.ArticleCGI2008(new string[] { "244", "bis", "A", "I", "1", "*1" }, "Plus value immobilière des non résidents ressortissants de l'Union Européenne");
                    break;

                //---LIGNES 53 - 54

                case FondementTaxationBase2009.LIGNE_53_BIS:
                // These bases always receive the non-EU article ("*2"), with no flag test.
                case FondementTaxationBase2009.LIGNE_54_BIS:
                case FondementTaxationBase2009.LIGNE_13_IMM:
                case FondementTaxationBase2009.LIGNE_13_BIS_IMM:
                    // “Impôt dû sur le dépôt déclaratif”
                    item.ArticleCGI = new CommonsObjects.ArticleCGI2008(new string[] { "244", "bis", "A", "I", "1", "*2" }, "Plus value immobilière des personnes non résidentes et non ressortissantes de l'UE");
                    break;

                // ETNC alone is enough to select "*2" here, without isCedantHorsUE. isCedantFrance
                // and isCedantDOM are not read, so a French seller falls back to "*1".
                case FondementTaxationBase2009.LIGNE_14_IMM:
                case FondementTaxationBase2009.LIGNE_14_BIS_IMM:
                    // “Impôt dû sur le dépôt déclaratif”
                    if (isCedantETNC || isCedantHorsUE)
                        item.ArticleCGI = new CommonsObjects.ArticleCGI2008(new string[] { "244", "bis", "A", "I", "1", "*2" }, "Plus value immobilière des personnes non résidentes et non ressortissantes de l'UE");
                    else
                        // “Impôt dû sur le dépôt déclaratif”
                        item.ArticleCGI = new CommonsObjects.ArticleCGI2008(new string[] { "244", "bis", "A", "I", "1", "*1" }, "Plus value immobilière des non résidents ressortissants de l'Union Européenne");
                    break;

                //---LIGNES 300 - 400

                case FondementTaxationBase2009.Ligne300:
                case FondementTaxationBase2009.Ligne400IMM:
                    // Lines 300 and 400 IMM follow the same flag rule as lines 14. ETNC alone is
                    // enough for "*2" here, as in the line 50 case.
                    if (isCedantETNC || isCedantHorsUE)
                        item.ArticleCGI = new CommonsObjects.ArticleCGI2008(new string[] { "244", "bis", "A", "I", "1", "*2" }, "Plus value immobilière des personnes non résidentes et non ressortissantes de l'UE");
                    else
                        item.ArticleCGI = new CommonsObjects.ArticleCGI2008(new string[] { "244", "bis", "A", "I", "1", "*1" }, "Plus value immobilière des non résidents ressortissants de l'Union Européenne");
                    break;

                //---LIGNES 30 - 31

                case FondementTaxationBase2009.Base1_TFTCT:
                // All three TFCTC bases share article 1529, with no dependence on the seller or on
                // amounts.
                case FondementTaxationBase2009.Base2_TFTCT:
                case FondementTaxationBase2009.LIGNE_TFCTC_BASE_3:
                    item.ArticleCGI = new CommonsObjects.ArticleCGI2008(new string[] { "1529" }, "Taxe forfaitaire communale sur les terrains nus devenus constructibles - 10% de la base déterminée");
                    break;

                //---LIGNES 32 - 33

                case FondementTaxationBase2009.Base5_TCTNRC:
                // The TCTNRC bases, including LIGNE_TCTNRC_BASE_5_7, share the two-segment article
                // 1605 nonies.
                case FondementTaxationBase2009.Base10_TCTNRC:
                case FondementTaxationBase2009.LIGNE_TCTNRC_BASE_5_7:
                    item.ArticleCGI = new CommonsObjects.ArticleCGI2008(new string[] {"1605", "nonies"}, "Taxe sur la cession à titre onéreux de terrains nus rendus constructibles, postérieurement au 13 janvier 2010, au profit des jeunes agriculteurs. 5% et/ou 10% de la base déterminée");
                    break;

                //---LIGNES 1609 nonies G

                case FondementTaxationBase2009.LIGNE_21:
                case FondementTaxationBase2009.LIGNE_22:
                case FondementTaxationBase2009.LIGNE_23:
                case FondementTaxationBase2009.LIGNE_24:
                case FondementTaxationBase2009.LIGNE_25:
                case FondementTaxationBase2009.Ligne50_Art1609NoniesG:
                case FondementTaxationBase2009.Ligne51_Art1609NoniesG:
                    item.ArticleCGI = new CommonsObjects.ArticleCGI2008(new string[] { "1609", "nonies", "G" }, "Taxe pour le Fonds de Garantie de prêts au logement social");
                    break;

                // Any base not listed above keeps whatever ArticleCGI it already had, including an
                // empty one.
                default:
                    break;
            }
        }

        private static void SetDefaultArticleCGI_Ligne50_100_France(FondementTaxation2009 item, PlusValuesImmo plusValuesImmo, bool isCedantDOM)
        {
            // Starts at zero, so a base outside the two branches below goes straight to the DOM or
            // 150 U choice.
            decimal exoPV = decimal.Zero;
            // The sum covers the non-null detail fractions whose
            // NetteImposable.ExonerationPlusValue passes IsNullOrEmptyOrZero, parsed with
            // decimal.Parse, plus the global L45 exemption when it passes too. For example,
            // fractions holding "1000" and "500" with a global "200" give 1700. A string
            // decimal.Parse cannot read throws a FormatException.
            if (item.BaseTaxation == FondementTaxationBase2009.Ligne50 ||
                item.BaseTaxation == FondementTaxationBase2009.LIGNE_50_BIS)
                exoPV = plusValuesImmo.Formulaire2048.PlusValueDetail
                                .Where(fraction => fraction != null
                                        && !fraction.NetteImposable.ExonerationPlusValue.IsNullOrEmptyOrZero())
                                .Sum(fraction => decimal.Parse(fraction.NetteImposable.ExonerationPlusValue))
                        + (plusValuesImmo.Formulaire2048.PlusValueTotale.ExonerationPlusValueL45Globale.IsNullOrEmptyOrZero() ? decimal.Zero : decimal.Parse(plusValuesImmo.Formulaire2048.PlusValueTotale.ExonerationPlusValueL45Globale));
            else if (item.BaseTaxation == FondementTaxationBase2009.Ligne100IMM ||
                     item.BaseTaxation == FondementTaxationBase2009.LIGNE_100_BIS_IMM)
                exoPV = plusValuesImmo.Formulaire2048.PlusValueDetail
                                .Where(fraction => fraction != null
                                        && !fraction.NetteImposablePS.ExonerationPlusValue.IsNullOrEmptyOrZero())
                                .Sum(fraction => decimal.Parse(fraction.NetteImposablePS.ExonerationPlusValue))
                        + (plusValuesImmo.Formulaire2048.PlusValueTotale.ExonerationPlusValueL95GlobalePS.IsNullOrEmptyOrZero() ? decimal.Zero : decimal.Parse(plusValuesImmo.Formulaire2048.PlusValueTotale.ExonerationPlusValueL95GlobalePS));

            // With the 1700 total above, the result is the 150 U II 1° bis partial-exemption
            // article even when isCedantDOM is true. Only a total of zero or less lets the DOM
            // flag select the "150 U *1" article.
            if (exoPV > decimal.Zero)
                item.ArticleCGI = ArticleCGI_150_U_II_I_1_Bis();
            else if (isCedantDOM)
                item.ArticleCGI = new CommonsObjects.ArticleCGI2008(new string[] { "150", "U", "*1" }, "DOM - Plus value immobilière des personnes physiques ou associés de sociétés non soumises à l'IS, fiscalement domiciliés en France");
            else
                item.ArticleCGI = ArticleCGI_150_U();
        }

        /// <summary>
        /// Builds a new instance on each call, so items never share one article object. It is the
        /// default for French natural persons without exemption.
        /// </summary>
        private static CommonsObjects.ArticleCGI2008 ArticleCGI_150_U()
        {
            return new CommonsObjects.ArticleCGI2008(new string[] { "150", "U" }, "Plus value immobilière des personnes physiques ou associés de sociétés non soumise à l'IS, fiscalement domiciliés en France");
        }

        private static CommonsObjects.ArticleCGI2008 ArticleCGI_150_U_II_I_1_Bis()
        {
            return new CommonsObjects.ArticleCGI2008(new string[] { "150", "U", "II", "1°", "bis" }, "Exonération partielle lors de la 1ere cession d'une plus-value immobilière des personnes physiques ou d'associés de sociétés non soumises à l'IS, fiscalement domiciliées en France");
        }

        /// <summary>
        /// The exemption test has two parts, evaluated with short-circuit OR. The global L45 value
        /// is parsed only when the per-fraction sum is not positive.
        /// </summary>
        private static void SetDefaultArticleCGI_Ligne51(FondementTaxation2009 item, PlusValuesImmo plusValuesImmo, bool isCedantDOM)
        {
            // Only fractions that are non-null and whose NetteImposable.ExonerationPlusValue
            // passes IsNullOrEmptyOrZero are parsed and summed. With no such fraction the sum is
            // zero.
            decimal exoPV = plusValuesImmo.Formulaire2048.PlusValueDetail
                                .Where(fraction => fraction != null
                                    && !fraction.NetteImposable.ExonerationPlusValue.IsNullOrEmptyOrZero())
                                .Sum(fraction => decimal.Parse(fraction.NetteImposable.ExonerationPlusValue));

            // Example: a fraction sum of 0 and a global L45 of "300" make the condition true
            // through its second operand. A sum of 0 with a global value that fails the filter
            // sends control to the 150 U branch.
            if (exoPV > decimal.Zero || (!plusValuesImmo.Formulaire2048.PlusValueTotale.ExonerationPlusValueL45Globale.IsNullOrEmptyOrZero() && decimal.Parse(plusValuesImmo.Formulaire2048.PlusValueTotale.ExonerationPlusValueL45Globale) > decimal.Zero))
            {
                // When an exemption exists but PlusValueA fails IsNullOrEmptyOrZero, no assignment
                // happens, and the item keeps its previous article. Right after insertion, that is
                // the empty ArticleCGI2008.
                if (plusValuesImmo.Formulaire2048.CessionParSociete.PlusValueA.IsNullOrEmptyOrZero() == false)
                    item.ArticleCGI = ArticleCGI_150_U_II_I_1_Bis();
            }
            else
                item.ArticleCGI = ArticleCGI_150_U();
        }

        /// <summary>
        /// Social-levy twin of SetDefaultArticleCGI_Ligne51: it reads NetteImposablePS,
        /// ExonerationPlusValueL95GlobalePS and PlusValueA_PS, with the same three outcomes.
        /// </summary>
        private static void SetDefaultArticleCGI_Ligne101(FondementTaxation2009 item, PlusValuesImmo plusValuesImmo, bool isCedantDOM)
        {
            // Null fractions are filtered out before NetteImposablePS is read, so a null entry in
            // PlusValueDetail is skipped rather than dereferenced.
            decimal exoPV = plusValuesImmo.Formulaire2048.PlusValueDetail
                                .Where(fraction => fraction != null
                                    && !fraction.NetteImposablePS.ExonerationPlusValue.IsNullOrEmptyOrZero())
                                .Sum(fraction => decimal.Parse(fraction.NetteImposablePS.ExonerationPlusValue));

            // The global PS exemption is parsed only after it passes IsNullOrEmptyOrZero, so
            // decimal.Parse is not called on a value the filter rejects.
            if (exoPV > decimal.Zero || (!plusValuesImmo.Formulaire2048.PlusValueTotale.ExonerationPlusValueL95GlobalePS.IsNullOrEmptyOrZero() && decimal.Parse(plusValuesImmo.Formulaire2048.PlusValueTotale.ExonerationPlusValueL95GlobalePS) > decimal.Zero))
            {
                // If PlusValueA_PS fails the filter, the exemption branch leaves the article as it
                // was. The 150 U default is reached only when no exemption is found.
                if (plusValuesImmo.Formulaire2048.CessionParSociete.PlusValueA_PS.IsNullOrEmptyOrZero() == false)
                    item.ArticleCGI = ArticleCGI_150_U_II_I_1_Bis();
            }
            else
                item.ArticleCGI = ArticleCGI_150_U();
        }

        #endregion

        #region Détermination des fondements de taxation requis

        /// <summary>
        /// Détermine les bases de taxation requise en fonction des données remplies en double dans le formulaire 2048
        /// Le résultat doit être comparé avec la liste des fondements de taxation déjà présents pour vérifier s'il y
        /// a des fondements de taxation manquant.
        /// </summary>
        /// <param name="formulaire2048">Formulaire 2048</param>
        /// <param name="plusValuesImmo">Plus value immobilière</param>
        /// <param name="liste"></param>
        public static void DeterminationFondementsTaxationRequis(this Formulaire2048 formulaire2048,
                                                                 PlusValuesImmo plusValuesImmo,
                                                                 out System.Collections.Generic.List<FondementTaxationBase> liste)
        {
            // The output list is always created, even when no base is required, so callers get an
            // empty list rather than null. The predicates read plusValuesImmo, not the
            // formulaire2048 argument.
            liste = new System.Collections.Generic.List<FondementTaxationBase>();

            // The bases are appended in the same order in which the 2008 InsertionsAutomatiques
            // tests them, and each at most once.
            if (ShouldHaveLigne50(plusValuesImmo))
                liste.Add(FondementTaxationBase.Ligne50);
            if (ShouldHaveLigne51(plusValuesImmo))
                liste.Add(FondementTaxationBase.Ligne51);
            if (ShouldHaveLigne52(plusValuesImmo))
                liste.Add(FondementTaxationBase.Ligne52);
            if (ShouldHaveLigne53(plusValuesImmo))
                liste.Add(FondementTaxationBase.Ligne53);
            if (ShouldHaveLigne54(plusValuesImmo))
                liste.Add(FondementTaxationBase.Ligne54);
            if (ShouldHaveLigne300(plusValuesImmo))
                liste.Add(FondementTaxationBase.Ligne300);
            if (ShouldHaveLigneTFCTC(plusValuesImmo))
                liste.Add(FondementTaxationBase.TFCTC);
            if (ShouldHaveLigneTCTNRC(plusValuesImmo))
                liste.Add(FondementTaxationBase.TCTNRC);
        }

        /// <summary>
        /// 2009 counterpart of the list above. It uses the same predicates and merged conditions as
        /// the 2009 InsertionsAutomatiques, but touches no collection and sets no article.
        /// </summary>
        public static void DeterminationFondementsTaxationRequis(this Formulaire2048 formulaire2048, PlusValuesImmo plusValuesImmo,
            out System.Collections.Generic.List<FondementTaxationBase2009> liste)
        {
            // A fresh list each call. Callers compare it with the bases already present to find
            // gaps.
            liste = new System.Collections.Generic.List<FondementTaxationBase2009>();

            // Each income-tax line is followed by its social-levy IMM line, so the list order
            // differs slightly from the insertion order, where the surtax line comes between them.
            if (ShouldHaveLigne50(plusValuesImmo))
                liste.Add(FondementTaxationBase2009.Ligne50);
            if (ShouldHaveLigne100IMM(plusValuesImmo))
                liste.Add(FondementTaxationBase2009.Ligne100IMM);

            if (ShouldHaveLigne50_Art1609NoniesG(plusValuesImmo))
                liste.Add(FondementTaxationBase2009.Ligne50_Art1609NoniesG);

            if (ShouldHaveLigne51(plusValuesImmo))
                liste.Add(FondementTaxationBase2009.Ligne51);
            if (ShouldHaveLigne101IMM(plusValuesImmo))
                liste.Add(FondementTaxationBase2009.Ligne101IMM);

            if (ShouldHaveLigne52(plusValuesImmo))
                liste.Add(FondementTaxationBase2009.Ligne52);
            if (ShouldHaveLigne102IMM(plusValuesImmo))
                liste.Add(FondementTaxationBase2009.Ligne102IMM);

            // As in insertion, the amount-A and amount-B surtax predicates map to one
            // Ligne51_Art1609NoniesG entry, and it appears once even if both are true.
            if (ShouldHaveLigne51_Art1609NoniesG(plusValuesImmo) || ShouldHaveLigne52_Art1609NoniesG(plusValuesImmo))
                liste.Add(FondementTaxationBase2009.Ligne51_Art1609NoniesG);

            // Ligne400IMM appears once whether ShouldHaveLigne400IMM or ShouldHaveLigne300TAB is
            // true.
            if (ShouldHaveLigne400IMM(plusValuesImmo) || ShouldHaveLigne300TAB(plusValuesImmo))
                liste.Add(FondementTaxationBase2009.Ligne400IMM);

            // The four TFCTC and TCTNRC bases are tested independently, so zero to four of them
            // can be listed.
            if (ShouldHaveLigneTFCTC_Base1(plusValuesImmo))
                liste.Add(FondementTaxationBase2009.Base1_TFTCT);
            if (ShouldHaveLigneTFCTC_Base2(plusValuesImmo))
                liste.Add(FondementTaxationBase2009.Base2_TFTCT);
            if (ShouldHaveLigneTCTNRC_Base5(plusValuesImmo))
                liste.Add(FondementTaxationBase2009.Base5_TCTNRC);
            if (ShouldHaveLigneTCTNRC_Base10(plusValuesImmo))
                liste.Add(FondementTaxationBase2009.Base10_TCTNRC);
        }

        #endregion

        #region Chercher les informations manquantes

        /// <summary>
        /// Vérifie les bases de taxation présents dans la collection, et détermine celles qui sont
        /// manquantes. Ne dit pas celles qui sont présentes, ni si l'ensemble est complet ou non.
        /// </summary>
        /// <param name="fondementsTaxation">Fondements de taxation</param>
        /// <returns>Une énumération des bases taxation manquantes dans la liste</returns>
        public static System.Collections.Generic.IEnumerable<FondementTaxationBase> MissingBaseTaxation(this FondementTaxationCollection2008 fondementsTaxation)
        {
            // A null collection is treated as an empty one, so every non-default base is reported
            // missing instead of throwing.
            if (fondementsTaxation == null)
                fondementsTaxation = new FondementTaxationCollection2008();

            // Enumerates every value of FondementTaxationBase through GenericEnumTools, whether or
            // not any declaration could need it.
            var toutesBases = GenericEnumTools<FondementTaxationBase>.GetEnumeration();
            // Except removes the bases present in the collection, and its set semantics also drop
            // duplicate values. The where clause removes the enum's default (zero) value, which
            // never counts as missing.
            return from baseTaxation in toutesBases.Except(fondementsTaxation.BasesTaxation)
                   where baseTaxation != default(FondementTaxationBase)
                   select baseTaxation;
        }

        /// <summary>
        /// Vérifie les bases de taxation présents dans la collection, et détermine celles qui sont
        /// manquantes. Ne dit pas celles qui sont présentes, ni si l'ensemble est complet ou non.
        /// </summary>
        /// <param name="fondementsTaxation">Fondements de taxation</param>
        /// <returns>Une énumération des bases taxation manquantes dans la liste</returns>
        public static System.Collections.Generic.IEnumerable<FondementTaxationBase2009> MissingBaseTaxation(this FondementTaxationCollection2009 fondementsTaxation)
        {
            // Same null handling as the 2008 overload: a null collection yields every candidate
            // base.
            if (fondementsTaxation == null)
                fondementsTaxation = new FondementTaxationCollection2009();

            // Only values ordered at or after Ligne50 in the enum's underlying values are
            // candidates. Values below Ligne50 are never reported missing, even when absent.
            var toutesBases = GenericEnumTools<FondementTaxationBase2009>.GetEnumeration().Where(baseTaxation => baseTaxation >= FondementTaxationBase2009.Ligne50);
            // After Except, the default value is filtered out again. It can only remain when its
            // underlying value is at least that of Ligne50.
            return from baseTaxation in toutesBases.Except(fondementsTaxation.BasesTaxation)
                   where baseTaxation != default(FondementTaxationBase2009)
                   select baseTaxation;
        }

        #endregion

        #region Vérification si besoin

        /// <summary>
        /// Vérifie si une ligne 50 est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Plus value immobilière</param>
        /// <returns>Indique si la ligne 50 doit être présente dans la déclaration</returns>
        private static bool ShouldHaveLigne50(PlusValuesImmo plusValuesImmo)
        {
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            // The local and the property hold the same reference. The null test below is on the
            // property, and the later branches read through the local.
            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // Each branch returns false when it fails: form, seller and natural-person list
            // non-null, PlusValueTotale non-null, at least one natural person, and a type that is
            // not Inconnu or one of the three SocieteSansCessionDeParts types. The last test
            // returns false only when the L49 exemption differs from the net amount after
            // exceptional abatement and PlusValueNetteImposable fails IsNullOrEmptyOrZero.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonnePhysique == null)
                return false;
            else if (formulaire.PlusValueTotale == null)
                return false;
            else if (formulaire.Cedant.CedantPersonnePhysique.Count == 0)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1SocieteSansCessionDeParts
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2SocieteSansCessionDeParts
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3PersonnephysiqueSocieteSansCessionDeParts)
                return false;
            else if (formulaire.PlusValueTotale.ExonerationPlusValueL49Globale !=
                        formulaire.PlusValueTotale.NetteImposableApresAbattementExceptionnelGlobal
                    && formulaire.PlusValueTotale.PlusValueNetteImposable.IsNullOrEmptyOrZero())
                return false;
            // Reached when every branch passed. For example, a Type1 form whose L49 exemption
            // equals its net amount after abatement returns true even with an empty net taxable
            // value.
            return true;
        }

        /// <summary>
        /// Vérifie si une ligne 50 - article CGI 1609 nonies G est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Plus value immobilière</param>
        /// <returns>Indique si la ligne 50 - article CGI 1609 nonies G doit être présente dans la déclaration</returns>
        private static bool ShouldHaveLigne50_Art1609NoniesG(PlusValuesImmo plusValuesImmo)
        {
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            // The branches below read through formulaire after the property null test, as in
            // ShouldHaveLigne50.
            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // The checks are in order: form, seller, natural-person list, PlusValueTotale,
            // non-empty list, excluded types, then SurtaxeL80 passing IsNullOrEmptyOrZero.
            // Liquidation is read without its own null test.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonnePhysique == null)
                return false;
            else if (formulaire.PlusValueTotale == null)
                return false;
            else if (formulaire.Cedant.CedantPersonnePhysique.Count == 0)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1SocieteSansCessionDeParts
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2SocieteSansCessionDeParts
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3PersonnephysiqueSocieteSansCessionDeParts)
                return false;
            else if (formulaire.Liquidation.SurtaxeL80.IsNullOrEmptyOrZero())
                return false;
            return true;
        }

        /// <summary>
        /// Vérifie si une ligne 100 IMM est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">FDéclaration</param>
        /// <returns>Indique si la ligne 100 IMM doit être présente dans la déclaration</returns>
        private static bool ShouldHaveLigne100IMM(PlusValuesImmo plusValuesImmo)
        {
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");
            else if (plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2010
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2011
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2012
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2013)
                return false;

            // After the schema filter, the rest follows ShouldHaveLigne50 on the social-levy
            // fields.
            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // One extra gate, UseAssiettePSForPrelevementsSociaux being false, returns false
            // before the type test. The final comparison uses the L99 PS exemption, the PS net
            // amount after abatement and PlusValueNetteImposablePS.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonnePhysique == null)
                return false;
            else if (formulaire.PlusValueTotale == null)
                return false;
            else if (formulaire.Cedant.CedantPersonnePhysique.Count == 0)
                return false;
            else if (plusValuesImmo.Constantes2048.UseAssiettePSForPrelevementsSociaux == false)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1SocieteSansCessionDeParts
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2SocieteSansCessionDeParts
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3PersonnephysiqueSocieteSansCessionDeParts)
                return false;
            else if (formulaire.PlusValueTotale.ExonerationPlusValueL99GlobalePS !=
                        formulaire.PlusValueTotale.NetteImposableApresAbattementExceptionnelGlobalPS
                    && formulaire.PlusValueTotale.PlusValueNetteImposablePS.IsNullOrEmptyOrZero())
                return false;
            return true;
        }

        /// <summary>
        /// Vérifie si une ligne 51 est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration</param>
        /// <returns>Indique si la ligne 51 doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne51(PlusValuesImmo plusValuesImmo)
        {
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            // Read once. The null test that follows protects every later access.
            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // A true result needs seller.CedantPersonneMorale non-null, CessionParSociete non-null
            // with PlusValueA passing IsNullOrEmptyOrZero, and a type among Type1, Type2,
            // Type3Personnephysique and Type4. The SocieteSansCessionDeParts types fall to the
            // final false.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.CessionParSociete == null
                     || formulaire.CessionParSociete.PlusValueA.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Vérifie si une ligne 51 - article CGI 1609 nonies G est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration</param>
        /// <returns>Indique si la ligne 51 - article CGI 1609 nonies G doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne51_Art1609NoniesG(PlusValuesImmo plusValuesImmo)
        {
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // Same chain as ShouldHaveLigne51, with a SurtaxeL80 check placed before the type
            // test. A missing surtax returns false even for a qualifying type.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.CessionParSociete == null
                     || formulaire.CessionParSociete.PlusValueA.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (formulaire.Liquidation.SurtaxeL80.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Vérifie si une ligne 101 IMM est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration</param>
        /// <returns>Indique si la ligne 101 IMM doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne101IMM(PlusValuesImmo plusValuesImmo)
        {
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");
            else if (plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2010
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2011
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2012
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2013)
                return false;

            // The remaining checks apply only to later schemas.
            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // Amount A is read from PlusValueA_PS. UseAssiettePSForPrelevementsSociaux must be
            // true, and the type must be Type1, Type2, Type3Personnephysique or Type4.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.CessionParSociete == null
                     || formulaire.CessionParSociete.PlusValueA_PS.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (plusValuesImmo.Constantes2048.UseAssiettePSForPrelevementsSociaux == false)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Vérifie si une ligne 52 est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration</param>
        /// <returns>Indique si la ligne 52 doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne52(PlusValuesImmo plusValuesImmo)
        {
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            // The same single read of the form is followed by the same null test.
            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // False when CessionParSociete is missing or PlusValueB fails IsNullOrEmptyOrZero, and
            // true only for Type1, Type2, Type3Personnephysique or Type4.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.CessionParSociete == null
                     || formulaire.CessionParSociete.PlusValueB.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Vérifie si une ligne 52 - article CGI 1609 nonies G est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration</param>
        /// <returns>Indique si la ligne 52 - article CGI 1609 nonies G doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne52_Art1609NoniesG(PlusValuesImmo plusValuesImmo)
        {
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // Needs PlusValueB and SurtaxeL80 both to pass IsNullOrEmptyOrZero, then a qualifying
            // type.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.CessionParSociete == null
                     || formulaire.CessionParSociete.PlusValueB.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (formulaire.Liquidation.SurtaxeL80.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Vérifie si une ligne 102 IMM est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration</param>
        /// <returns>Indique si la ligne 102 IMM doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne102IMM(PlusValuesImmo plusValuesImmo)
        {
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");
            else if (plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2010
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2011
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2012
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2013)
                return false;

            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // Reads PlusValueB_PS and requires UseAssiettePSForPrelevementsSociaux before the type
            // test.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.CessionParSociete == null
                     || formulaire.CessionParSociete.PlusValueB_PS.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (plusValuesImmo.Constantes2048.UseAssiettePSForPrelevementsSociaux == false)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Vérifie si une ligne 53 est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration</param>
        /// <returns>Indique si la ligne 53 doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne53(PlusValuesImmo plusValuesImmo)
        {
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // False without a legal-person seller, a CessionParSociete or a PlusValueC passing
            // IsNullOrEmptyOrZero. True only for the four qualifying types.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.CessionParSociete == null
                     || formulaire.CessionParSociete.PlusValueC.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Vérifie si une ligne 53 - article CGI 1609 nonies G est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration</param>
        /// <returns>Indique si la ligne 53 - article CGI 1609 nonies G doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne53_Art1609NoniesG(PlusValuesImmo plusValuesImmo)
        {
            // Surtax variant for amount C. Neither 2009 method here adds a base for it.
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // Needs PlusValueC, a SurtaxeL80 value and a qualifying type, in that order of checks.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.CessionParSociete == null
                     || formulaire.CessionParSociete.PlusValueC.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (formulaire.Liquidation.SurtaxeL80.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Vérifie si une ligne 103 IMM est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration</param>
        /// <returns>Indique si la ligne 103 IMM doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne103IMM(PlusValuesImmo plusValuesImmo)
        {
            // Social-levy variant for amount C, excluded for the Loi2010 to Loi2013 schemas.
            // Neither 2009 method here adds a base for it.
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");
            else if (plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2010
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2011
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2012
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2013)
                return false;

            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // Reads PlusValueC_PS and requires the PS base flag before the type test.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.CessionParSociete == null
                     || formulaire.CessionParSociete.PlusValueC_PS.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (plusValuesImmo.Constantes2048.UseAssiettePSForPrelevementsSociaux == false)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Vérifie si une ligne 54 est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration</param>
        /// <returns>Indique si la ligne 54 doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne54(PlusValuesImmo plusValuesImmo)
        {
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // False without a legal-person seller, a CessionParSociete or a PlusValueCA passing
            // IsNullOrEmptyOrZero. True only for Type1, Type2, Type3Personnephysique or Type4.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                    || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.CessionParSociete == null
                     || formulaire.CessionParSociete.PlusValueCA.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Vérifie si une ligne 54 - article CGI 1609 nonies G est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration</param>
        /// <returns>Indique si la ligne 54 - article CGI 1609 nonies G doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne54_Art1609NoniesG(PlusValuesImmo plusValuesImmo)
        {
            // Surtax variant for amount CA. Neither 2009 method here adds a base for it.
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // Needs PlusValueCA, a SurtaxeL80 value and a qualifying type.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                    || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.CessionParSociete == null
                     || formulaire.CessionParSociete.PlusValueCA.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (formulaire.Liquidation.SurtaxeL80.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Vérifie si une ligne 104 IMM est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration</param>
        /// <returns>Indique si la ligne 104 IMM doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne104IMM(PlusValuesImmo plusValuesImmo)
        {
            // Social-levy variant for amount CA, excluded for the Loi2010 to Loi2013 schemas.
            // Neither 2009 method here adds a base for it.
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");
            else if (plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2010
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2011
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2012
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2013)
                return false;

            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // Reads PlusValueCA_PS and requires the PS base flag before the type test.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.CessionParSociete == null
                     || formulaire.CessionParSociete.PlusValueCA_PS.IsNullOrEmptyOrZero())
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (plusValuesImmo.Constantes2048.UseAssiettePSForPrelevementsSociaux == false)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Vérifie si une ligne 300 est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration</param>
        /// <returns>Indique si la ligne 300 doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne300(PlusValuesImmo plusValuesImmo)
        {
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // A true result needs a legal-person seller, a known type, a schema among Loi2010 to
            // Loi2013, a type among the four qualifying ones, and a non-null
            // ImpotSocieteNonResidente whose HasDefaultValues is false.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (plusValuesImmo.VersionSchemaImm2048_Saved != PlusValuesImmo.SchemaVersionsPVI.Loi2010
                     && plusValuesImmo.VersionSchemaImm2048_Saved != PlusValuesImmo.SchemaVersionsPVI.Loi2011
                     && plusValuesImmo.VersionSchemaImm2048_Saved != PlusValuesImmo.SchemaVersionsPVI.Loi2012
                     && plusValuesImmo.VersionSchemaImm2048_Saved != PlusValuesImmo.SchemaVersionsPVI.Loi2013)
                return false;
            else if ((formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                         || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                         || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                         || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                     && formulaire.ImpotSocieteNonResidente != null
                     && formulaire.ImpotSocieteNonResidente.HasDefaultValues() == false)
                return true;
            // Any other combination, including a filled ImpotSocieteNonResidente with a
            // SocieteSansCessionDeParts type, gives false.
            return false;
        }

        /// <summary>
        /// Vérifie si une ligne 300 TAB est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Plus value immobilière</param>
        /// <returns>Indique si la ligne 300 TAB doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne300TAB(PlusValuesImmo plusValuesImmo)
        {
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // Here the schema test rejects Loi2010 to Loi2013, then Cerfa2048_TAB_SD must be true.
            // The ImpotSocieteNonResidente test matches ShouldHaveLigne300.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2010
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2011
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2012
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2013)
                return false;
            else if (plusValuesImmo.Cerfa2048_TAB_SD == false)
                return false;
            else if ((formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                         || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                         || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                         || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                     && formulaire.ImpotSocieteNonResidente != null
                     && formulaire.ImpotSocieteNonResidente.HasDefaultValues() == false)
                return true;
            // False when the TAB flag is off or the non-resident company section is empty or null.
            return false;
        }

        /// <summary>
        /// Vérifie si une ligne 400 IMM est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Plus value immobilière</param>
        /// <returns>Indique si la ligne 400 IMM doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigne400IMM(PlusValuesImmo plusValuesImmo)
        {
            // The schema and Cerfa2048_IMM_SD flag tests come before the form is read. Either one
            // failing returns false even with a complete form.
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");
            else if (plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2010
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2011
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2012
                     || plusValuesImmo.VersionSchemaImm2048_Saved == PlusValuesImmo.SchemaVersionsPVI.Loi2013)
                return false;
            else if (plusValuesImmo.Cerfa2048_IMM_SD == false)
                return false;

            // The rest matches ShouldHaveLigne300TAB, so the two predicates differ only in which
            // form flag they require.
            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // Needs a legal-person seller, a known type among the four qualifying ones and a
            // non-default ImpotSocieteNonResidente.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.Cedant == null
                     || formulaire.Cedant.CedantPersonneMorale == null)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if ((formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1
                         || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                         || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                         || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                     && formulaire.ImpotSocieteNonResidente != null
                     && formulaire.ImpotSocieteNonResidente.HasDefaultValues() == false)
                return true;

            // Reached when the type does not qualify or the non-resident company section is null
            // or holds only default values.
            return false;
        }

        /// <summary>
        /// Vérifie si la ligne TFCTC est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration de plus value immobilière</param>
        /// <returns>Indique si la ligne TFCTC doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigneTFCTC(PlusValuesImmo plusValuesImmo)
        {
            // TFCTC eligibility depends only on the declaration type, with no seller test. It also
            // gates the two TFCTC base predicates.
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // Types Type1SocieteSansCessionDeParts, Type2,
            // Type3PersonnephysiqueSocieteSansCessionDeParts and Type4 qualify. Type1 and
            // Type3Personnephysique do not.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type1SocieteSansCessionDeParts
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3PersonnephysiqueSocieteSansCessionDeParts
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Détermine si la ligne TFCTC - Base 1 (Ligne 30) devrait être remplie pour une déclaration donnée
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration de plus values immobilières</param>
        /// <returns>True si la ligne devrait idéalement être remplie, false sinon</returns>
        private static bool ShouldHaveLigneTFCTC_Base1(PlusValuesImmo plusValuesImmo)
        {
            // The type gate runs first and throws ArgumentNullException for a null declaration. It
            // also guarantees that Formulaire2048 is non-null before the TFCTC section is read.
            if (ShouldHaveLigneTFCTC(plusValuesImmo))
            {
                // True when the updated acquisition-price base passes IsNullOrEmptyOrZero. The
                // TFCTC and BaseTaxable objects are read without their own null tests.
                return !plusValuesImmo.Formulaire2048.TFCTC.BaseTaxable.BaseImposableSurPrixAcquisitionActualise.IsNullOrEmptyOrZero();
            }
            // Types outside the TFCTC set never get a Base1 line, whatever the amounts hold.
            return false;
        }

        /// <summary>
        /// Détermine si la ligne TFCTC - Base 2 (Ligne 31) devrait être remplie pour une déclaration donnée
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration de plus values immobilières</param>
        /// <returns>True si la ligne devrait idéalement être remplie, false sinon</returns>
        private static bool ShouldHaveLigneTFCTC_Base2(PlusValuesImmo plusValuesImmo)
        {
            // Same type gate as Base1, with the same exception on a null declaration.
            if (ShouldHaveLigneTFCTC(plusValuesImmo))
            {
                // Reads the non-updated acquisition-price base, so Base1 and Base2 are independent
                // and can both be true.
                return !plusValuesImmo.Formulaire2048.TFCTC.BaseTaxable.BaseImposableSurPrixAcquisition.IsNullOrEmptyOrZero();
            }
            return false;
        }

        /// <summary>
        /// Vérifie si la ligne TCTNRC est nécessaire
        /// </summary>
        /// <param name="plusValuesImmo">Déclaration de plus value immobilière</param>
        /// <returns>Indique si la ligne TCTNRC doit être présente dans la déclaration</returns>
        internal static bool ShouldHaveLigneTCTNRC(PlusValuesImmo plusValuesImmo)
        {
            // TCTNRC eligibility also depends only on the declaration type and gates the two rate
            // predicates.
            if (plusValuesImmo == null)
                throw new ArgumentNullException("plusValuesImmo");

            Formulaire2048 formulaire = plusValuesImmo.Formulaire2048;
            // Types Type2SocieteSansCessionDeParts, Type3Personnephysique,
            // Type3PersonnephysiqueSocieteSansCessionDeParts and Type4 qualify. Type1 and
            // Type1SocieteSansCessionDeParts never do.
            if (plusValuesImmo.Formulaire2048 == null)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Inconnu)
                return false;
            else if (formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type2SocieteSansCessionDeParts
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3Personnephysique
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type3PersonnephysiqueSocieteSansCessionDeParts
                || formulaire.TypeDeclaration == TypeDeclaration2048IMM.Type4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Détermine si la ligne TCTNRC - Base 5 (Ligne 32) devrait être remplie pour une déclaration donnée
        /// </summary>
        /// <param name="plusValueImmo">Déclaration de plus values immobilières</param>
        /// <returns>True si la ligne devrait idéalement être remplie, false sinon</returns>
        private static bool ShouldHaveLigneTCTNRC_Base5(PlusValuesImmo plusValueImmo)
        {
            // The type gate also makes sure Formulaire2048 is non-null before the TCTNRC section
            // is read.
            if (ShouldHaveLigneTCTNRC(plusValueImmo))
            {
                // True when BaseImposableTauxA passes IsNullOrEmptyOrZero. The TCTNRC and
                // Liquidation objects have no null test of their own.
                return !plusValueImmo.Formulaire2048.TCTNRC.Liquidation.BaseImposableTauxA.IsNullOrEmptyOrZero();
            }
            return false;
        }

        /// <summary>
        /// Détermine si la ligne TCTNRC - Base 10 (Ligne 33) devrait être remplie pour une déclaration donnée
        /// </summary>
        /// <param name="plusValueImmo">Déclaration de plus values immobilières</param>
        /// <returns>True si la ligne devrait idéalement être remplie, false sinon</returns>
        private static bool ShouldHaveLigneTCTNRC_Base10(PlusValuesImmo plusValueImmo)
        {
            // Same type gate as Base5.
            if (ShouldHaveLigneTCTNRC(plusValueImmo))
            {
                // Reads BaseImposableTauxB, independently of rate A, so a declaration can need
                // both lines.
                return !plusValueImmo.Formulaire2048.TCTNRC.Liquidation.BaseImposableTauxB.IsNullOrEmptyOrZero();
            }
            return false;
        }
        #endregion
    }
}

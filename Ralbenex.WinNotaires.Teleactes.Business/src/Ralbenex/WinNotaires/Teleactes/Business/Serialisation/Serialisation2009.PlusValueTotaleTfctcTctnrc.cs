/*
 * Writes the 2009-namespace XML for the capital-gain parts of a teleacte: the PlusValueTotale
 * block, the repeated PartieDuplicable blocks for each PlusValueFraction with their gross and
 * net-taxable parts, and the TFCTC and TCTNRC tax blocks of a Formulaire2048. Every method writes
 * onto the caller's XmlWriter in the same way: it opens one element, writes its children in a
 * fixed order, then closes it. So the caller must call each method at the place in the document
 * where that element belongs. The variants for each schema version or CERFA differ in which child
 * lines they write. They also differ in how they skip values: some use String.IsNullOrEmpty, which
 * still writes a zero, and others use IsNullOrEmptyOrZero. The net-taxable variant is picked
 * through a switch on the CERFA. The TFCTC and TCTNRC blocks are written only for declaration
 * types that include those taxes.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using Ralbenex.WinNotaires.Common.Serialisation.XML;

using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;

using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo;
using Ralbenex.WinNotaires.Teleactes.Common.Serialisation;

namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation
{
    public static partial class Serialisation2009
    {
        /// <summary>
        ///Ecriture de la PlusValueTotale pour la version 201410_IMMSD
        /// </summary>
        /// <param name="pvTotale"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteImpotPviPlusValueTotale2009_201410_IMMSD(PlusValueTotale pvTotale, XmlWriter xmlWriter)
        {
            // The PlusValueTotale element is always opened, even when pvTotale is null. Children
            // come out in call order, so the ligne-50 total sits second, between ligne-44bis and
            // ligne-45. Each optional line is left out when pvTotale is null or when its value
            // fails IsNullOrEmptyOrZero.
            xmlWriter.WriteStartElement(BalisesXML.PLUS_VALUE_TOTALE, BalisesXML.NS_URL_MGDIS_2009);
            if (pvTotale != null && !pvTotale.PlusValueImposableGlobale.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.SOMME_LIGNES_44_FRACTIONS_LIGNE44BIS, pvTotale.PlusValueImposableGlobale.Trim()); // le nom de cette balise qui était BalisesXML.SOMME_LIGNES_40_PLUS_VALUES_IMPOSABLES change avec la nouvelle version 201503_IMMSD ==> BalisesXML.SOMME_LIGNES_44_FRACTIONS_LIGNE44BIS
            // Unlike the other children, this one is unconditional. It writes the literal "0" when
            // pvTotale is null, so the block always holds at least this element. It reads
            // PlusValueNetteImposable, the same property that feeds ligne-49bis below.
            xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_NETTE_IMPOSABLE_GLOBALE_LIGNE50, pvTotale != null ? pvTotale.PlusValueNetteImposable.Trim() : "0");
            if (pvTotale != null && !pvTotale.ExonerationPlusValueL45Globale.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.MT_PLUS_VALUE_EXO_REMPLOI_LIGNE45, pvTotale.ExonerationPlusValueL45Globale.Trim());
            if (pvTotale != null && !pvTotale.PlusValueNetteImposableGlobale.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_NETTE_IMPOSABLE_LIGNE46, pvTotale.PlusValueNetteImposableGlobale.Trim());
            if (pvTotale != null && !pvTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobale.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.ABATTEMENT_EXCEPTIONNEL_LIGNE47, pvTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobale.Trim());
            if (pvTotale != null && !pvTotale.NetteImposableApresAbattementExceptionnelGlobal.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_IMPOSABLE_APRES_ABATTEMENT_LIGNE48, pvTotale.NetteImposableApresAbattementExceptionnelGlobal.Trim());
            if (pvTotale != null && !pvTotale.ExonerationPlusValueL49Globale.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.MONTANT_PLUS_VALUE_EXONERATION_NR_LIGNE49, pvTotale.ExonerationPlusValueL49Globale.Trim());
            // The value here is PlusValueNetteImposable again. When it is non-zero, it appears
            // twice in the block: once as the ligne-50 global total and once as ligne-49bis.
            if (pvTotale != null && !pvTotale.PlusValueNetteImposable.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_NETTE_IMPOSABLE_LIGNE49BIS, pvTotale.PlusValueNetteImposable.Trim());
            xmlWriter.WriteEndElement();
        }
        
        /// <summary>
        /// Ecriture de la PlusValueTotale pour la version 201410_TABSD
        /// </summary>
        /// <param name="pvTotale"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteImpotPviPlusValueTotale2009_201410_TABSD(PlusValueTotale pvTotale, XmlWriter xmlWriter)
        {
            // Same sequence and conditions as the 201410_IMMSD writer. The total element is always
            // opened, and ligne-50 falls back to "0" when pvTotale is null. Any change meant for
            // both CERFAs has to be made in both methods.
            xmlWriter.WriteStartElement(BalisesXML.PLUS_VALUE_TOTALE, BalisesXML.NS_URL_MGDIS_2009);
            if (pvTotale != null && !pvTotale.PlusValueImposableGlobale.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.SOMME_LIGNES_44_FRACTIONS_LIGNE44BIS, pvTotale.PlusValueImposableGlobale.Trim()); // le nom de cette balise qui était BalisesXML.SOMME_LIGNES_40_PLUS_VALUES_IMPOSABLES change avec la nouvelle version 201503_IMMSD ==> BalisesXML.SOMME_LIGNES_44_FRACTIONS_LIGNE44BIS
            xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_NETTE_IMPOSABLE_GLOBALE_LIGNE50, pvTotale != null ? pvTotale.PlusValueNetteImposable.Trim() : "0");
            if (pvTotale != null && !pvTotale.ExonerationPlusValueL45Globale.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.MT_PLUS_VALUE_EXO_REMPLOI_LIGNE45, pvTotale.ExonerationPlusValueL45Globale.Trim());
            if (pvTotale != null && !pvTotale.PlusValueNetteImposableGlobale.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_NETTE_IMPOSABLE_LIGNE46, pvTotale.PlusValueNetteImposableGlobale.Trim());
            if (pvTotale != null && !pvTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobale.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.ABATTEMENT_EXCEPTIONNEL_LIGNE47, pvTotale.AbattementExceptionnelSurPlusValueNetteImposableGlobale.Trim());
            if (pvTotale != null && !pvTotale.NetteImposableApresAbattementExceptionnelGlobal.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_IMPOSABLE_APRES_ABATTEMENT_LIGNE48, pvTotale.NetteImposableApresAbattementExceptionnelGlobal.Trim());
            if (pvTotale != null && !pvTotale.ExonerationPlusValueL49Globale.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.MONTANT_PLUS_VALUE_EXONERATION_NR_LIGNE49, pvTotale.ExonerationPlusValueL49Globale.Trim());
            if (pvTotale != null && !pvTotale.PlusValueNetteImposable.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_NETTE_IMPOSABLE_LIGNE49BIS, pvTotale.PlusValueNetteImposable.Trim());
            xmlWriter.WriteEndElement();
        }
        
        /// <summary>
        /// Ecriture de la PlusValueTotale avant la version 201309
        /// </summary>
        /// <param name="pvTotale"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteImpotPviPlusValueTotale2009_Avant201309(PlusValueTotale pvTotale, XmlWriter xmlWriter)
        {
            // For schemas before 201309, a null total writes nothing at all, not even the
            // enclosing element. The later variants always emit the element with a "0" child.
            if (pvTotale != null) {
                xmlWriter.WriteStartElement(BalisesXML.PLUS_VALUE_TOTALE, BalisesXML.NS_URL_MGDIS_2009);
                // Only one child is written here, and it uses the LIGNE50 tag constant without
                // GLOBALE. Trim is called directly on the value.
                xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_NETTE_IMPOSABLE_LIGNE50, pvTotale.PlusValueNetteImposable.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Ecriture de la PlusValueTotale pour la version IMMSD
        /// </summary>
        /// <param name="pvTotale"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteImpotPviPlusValueTotale2009_IMMSD(PlusValueTotale pvTotale, XmlWriter xmlWriter)
        {
            // The IMMSD variant always writes the total element with its single ligne-50 child.
            // For example, a null pvTotale gives an element whose only content is "0".
            xmlWriter.WriteStartElement(BalisesXML.PLUS_VALUE_TOTALE, BalisesXML.NS_URL_MGDIS_2009);
            xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_NETTE_IMPOSABLE_GLOBALE_LIGNE50, pvTotale != null ? pvTotale.PlusValueNetteImposable.Trim() : "0");
            xmlWriter.WriteEndElement();
        }
        
        /// <summary>
        /// Ecriture de la PlusValueTotale pour la version TABSD
        /// </summary>
        /// <param name="pvTotale"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteImpotPviPlusValueTotale2009_TABSD(PlusValueTotale pvTotale, XmlWriter xmlWriter)
        {
            // Same output as the IMMSD variant: one ligne-50 child, defaulting to "0" when
            // pvTotale is null.
            xmlWriter.WriteStartElement(BalisesXML.PLUS_VALUE_TOTALE, BalisesXML.NS_URL_MGDIS_2009);
            xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_NETTE_IMPOSABLE_GLOBALE_LIGNE50, pvTotale != null ? pvTotale.PlusValueNetteImposable.Trim() : "0");
            xmlWriter.WriteEndElement();
        }
        
        /// <summary>
        /// Writes one PartieDuplicable element per fraction, in enumeration order. A null sequence
        /// writes nothing. A null entry is skipped by the per-item writer, so the element count can
        /// be lower than the number of items.
        /// </summary>
        private static void XmlWriteImpotPviPartiesDuplicables2009(CERFA cerfa, IEnumerable<PlusValueFraction> details, XmlWriter xmlWriter)
        {
            if (details != null) {
                foreach (var item in details) {
                    // The same cerfa is passed down so that each fraction's net-taxable part is
                    // written in the layout for that form.
                    XmlWriteImpotPviPartieDuplicable2009(cerfa, item, xmlWriter);
                }
            }
        }

        /// <summary>
        /// Wraps one fraction in a PartieDuplicable element. The gross part is written before the
        /// net-taxable part. Either child is omitted when its object is null, which can leave the
        /// wrapper empty.
        /// </summary>
        private static void XmlWriteImpotPviPartieDuplicable2009(CERFA cerfa, PlusValueFraction detail, XmlWriter xmlWriter)
        {
            if (detail != null) {
                xmlWriter.WriteStartElement(BalisesXML.PARTIE_DUPLICABLE, BalisesXML.NS_URL_MGDIS_2009);
                XmlWriteImpotPviPartieDuplicableBrute2009(detail.Brute, xmlWriter);
                XmlWriteImpotPviPartieDuplicableNetteImposable2009(cerfa, detail.NetteImposable, xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Ecriture de la PlusValueBrute
        /// </summary>
        /// <param name="brute"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteImpotPviPartieDuplicableBrute2009(PlusValueBrute brute, XmlWriter xmlWriter)
        {
            // When brute is null, the whole Brute element is skipped. The children use
            // String.IsNullOrEmpty rather than IsNullOrEmptyOrZero, so a value of "0" is still
            // written, while null or empty values are left out.
            if (brute != null) {
                xmlWriter.WriteStartElement(BalisesXML.BRUTE, BalisesXML.NS_URL_MGDIS_2009);
                if (!String.IsNullOrEmpty(brute.PrixCession)) xmlWriter.WriteElementString(BalisesXML.PRIX_CESSION_LIGNE10, brute.PrixCession.Trim());
                if (!String.IsNullOrEmpty(brute.ChargesIndemnites)) xmlWriter.WriteElementString(BalisesXML.CHARGES_INDEMNITES_LIGNE11, brute.ChargesIndemnites.Trim());
                if (!String.IsNullOrEmpty(brute.FraisTaxes)) xmlWriter.WriteElementString(BalisesXML.FRAIS_TAXES_LIGNE12, brute.FraisTaxes.Trim());
                if (!String.IsNullOrEmpty(brute.PrixCessionCorrige)) xmlWriter.WriteElementString(BalisesXML.PRIX_CESSION_CORRIGE_LIGNE13, brute.PrixCessionCorrige.Trim());
                // Written between ligne-13 and ligne-21, so the cession lines (10–13) are followed
                // by the acquisition lines (20–25).
                if (!string.IsNullOrEmpty(brute.ValeurVenale)) xmlWriter.WriteElementString(BalisesXML.VALEUR_VENALE_LIGNE20, brute.ValeurVenale.Trim());
                if (!String.IsNullOrEmpty(brute.ChargesIndemnites21)) xmlWriter.WriteElementString(BalisesXML.CHARGES_INDEMNITES_LIGNE21, brute.ChargesIndemnites21.Trim());
                // Both the free-title and onerous-title costs are written under the ligne-22 tag
                // family with different constants. Each is written independently when present, so
                // both can appear.
                if (!String.IsNullOrEmpty(brute.FraisTitreGratuit)) xmlWriter.WriteElementString(BalisesXML.FRAIS_TITRE_GRATUIT_LIGNE22, brute.FraisTitreGratuit.Trim());
                if (!String.IsNullOrEmpty(brute.FraisTitreOnereux)) xmlWriter.WriteElementString(BalisesXML.FRAIS_TITRE_ONEREUX_LIGNE22, brute.FraisTitreOnereux.Trim());
                if (!String.IsNullOrEmpty(brute.DepenseConstruction)) xmlWriter.WriteElementString(BalisesXML.DEPENSE_CONSTRUCTION_LIGNE23, brute.DepenseConstruction.Trim());
                if (!String.IsNullOrEmpty(brute.FraisVoirie)) xmlWriter.WriteElementString(BalisesXML.FRAIS_VOIRIE_LIGNE24, brute.FraisVoirie.Trim());
                if (!String.IsNullOrEmpty(brute.PrixAcquisitionCorrige)) xmlWriter.WriteElementString(BalisesXML.PRIX_ACQUISITION_CORRIGE_LIGNE25, brute.PrixAcquisitionCorrige.Trim());
                // The gross total uses a literal tag name instead of a BalisesXML constant, so a
                // rename in BalisesXML does not affect it. It is written last in the Brute block.
                if (!String.IsNullOrEmpty(brute.Brute)) xmlWriter.WriteElementString("plus-value-brute-ligne-30", brute.Brute.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Ecriture de la Net Imposable en fonction du CERFA
        /// </summary>
        /// <param name="cerfa"></param>
        /// <param name="netteImposable"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteImpotPviPartieDuplicableNetteImposable2009(CERFA cerfa, PlusValueNetteImposable netteImposable, XmlWriter xmlWriter)
        {
            switch (cerfa) {
                case CERFA.CERFA_2048_IMM_SD:
                    XmlWriteImpotPviPartieDuplicableNetteImposable2009_201410_IMMSD(netteImposable, xmlWriter);
                    break;
                case CERFA.CERFA_2048_TAB_SD:
                    XmlWriteImpotPviPartieDuplicableNetteImposable2009_TABSD(netteImposable, xmlWriter);
                    break;
            }
        }
        
        /// <summary>
        /// Ecriture de la net imposable pour la version 201410_IMMSD
        /// </summary>
        /// <param name="netteImposable"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteImpotPviPartieDuplicableNetteImposable2009_201410_IMMSD(PlusValueNetteImposable netteImposable, XmlWriter xmlWriter)
        {
            if (netteImposable != null) {
                xmlWriter.WriteStartElement(BalisesXML.NETTE_IMAPOSABLE, BalisesXML.NS_URL_MGDIS_2009);
                if (!netteImposable.NombreAnneeDetention.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.NOMBRE_ANNEE_DETENTION_LIGNE41, netteImposable.NombreAnneeDetention.Trim());
                // decimal.MinValue acts as the "no rate" marker, so a rate of 0 is still written.
                // The number is formatted with "##0.00" and the culture in Constantes.US_CULTURE.
                // For example, 12.5 becomes 12.50 and 0 becomes 0.00, using that culture's decimal
                // separator rather than the machine's.
                if (netteImposable.TauxReduction != decimal.MinValue) xmlWriter.WriteElementString(BalisesXML.TAUX_REDUCTION_LIGNE42, netteImposable.TauxReduction.ToString("##0.00", Constantes.US_CULTURE));
                if (!netteImposable.MontantReduction.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.MONTANT_REDUCTION_LIGNE43, netteImposable.MontantReduction.Trim());
                if (!netteImposable.PlusValueImposable.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_IMPOSABLE_LIGNE44, netteImposable.PlusValueImposable.Trim());
                xmlWriter.WriteEndElement();
            }
        }
        
        /// <summary>
        /// Ecriture de la net imposable avant la version 201309
        /// </summary>
        /// <param name="netteImposable"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteImpotPviPartieDuplicableNetteImposable2009_Avant201309(PlusValueNetteImposable netteImposable, XmlWriter xmlWriter)
        {
            // For schemas before 201309, only String.IsNullOrEmpty is checked, so zero values such
            // as "0" years of holding are still emitted.
            if (netteImposable != null) {
                xmlWriter.WriteStartElement(BalisesXML.NETTE_IMAPOSABLE, BalisesXML.NS_URL_MGDIS_2009);
                if (!String.IsNullOrEmpty(netteImposable.NombreAnneeDetention)) xmlWriter.WriteElementString(BalisesXML.NOMBRE_ANNEE_DETENTION_LIGNE41, netteImposable.NombreAnneeDetention.Trim());
                // Same rate rule as the other net-taxable writers: skipped only when it equals
                // decimal.MinValue, and always given two decimal places.
                if (netteImposable.TauxReduction != decimal.MinValue) xmlWriter.WriteElementString(BalisesXML.TAUX_REDUCTION_LIGNE42, netteImposable.TauxReduction.ToString("##0.00", Constantes.US_CULTURE));
                if (!String.IsNullOrEmpty(netteImposable.MontantReduction)) xmlWriter.WriteElementString(BalisesXML.MONTANT_REDUCTION_LIGNE43, netteImposable.MontantReduction.Trim());
                if (!String.IsNullOrEmpty(netteImposable.PlusValueImposable)) xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_IMPOSABLE_LIGNE44, netteImposable.PlusValueImposable.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Ecriture de la net imposable pour la version IMMSD
        /// </summary>
        /// <param name="netteImposable"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteImpotPviPartieDuplicableNetteImposable2009_IMMSD(PlusValueNetteImposable netteImposable, XmlWriter xmlWriter)
        {
            if (netteImposable != null) {
                xmlWriter.WriteStartElement(BalisesXML.NETTE_IMAPOSABLE, BalisesXML.NS_URL_MGDIS_2009);
                if (!netteImposable.NombreAnneeDetention.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.NOMBRE_ANNEE_DETENTION_LIGNE41, netteImposable.NombreAnneeDetention.Trim());
                if (netteImposable.TauxReduction != decimal.MinValue) xmlWriter.WriteElementString(BalisesXML.TAUX_REDUCTION_LIGNE42, netteImposable.TauxReduction.ToString("##0.00", Constantes.US_CULTURE));
                if (!netteImposable.MontantReduction.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.MONTANT_REDUCTION_LIGNE43, netteImposable.MontantReduction.Trim());
                if (!netteImposable.PlusValueImposable.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_IMPOSABLE_LIGNE44, netteImposable.PlusValueImposable.Trim());
                if (!netteImposable.ExonerationPlusValue.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.MT_PLUS_VALUE_EXO_REMPLOI_LIGNE45, netteImposable.ExonerationPlusValue.Trim());
                if (!netteImposable.NetImposable.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_NETTE_IMPOSABLE_LIGNE46, netteImposable.NetImposable.Trim());
                if (!netteImposable.AbattementExceptionnelSurNetImposable.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.ABATTEMENT_EXCEPTIONNEL_LIGNE47, netteImposable.AbattementExceptionnelSurNetImposable.Trim());
                // This uses PLUS_VALUE_NETTE_IMPOSABLE_APRES_ABATTEMENT_LIGNE48. The total block
                // writes its ligne-48 with PLUS_VALUE_IMPOSABLE_APRES_ABATTEMENT_LIGNE48 instead.
                if (!netteImposable.NetImposableApresAbattementExceptionnel.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_NETTE_IMPOSABLE_APRES_ABATTEMENT_LIGNE48, netteImposable.NetImposableApresAbattementExceptionnel.Trim());
                xmlWriter.WriteEndElement();
            }
        }
        
        /// <summary>
        /// Ecriture de la net imposable pour la version TABSD
        /// </summary>
        /// <param name="netteImposable"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteImpotPviPartieDuplicableNetteImposable2009_TABSD(PlusValueNetteImposable netteImposable, XmlWriter xmlWriter)
        {
            if (netteImposable != null) {
                xmlWriter.WriteStartElement(BalisesXML.NETTE_IMAPOSABLE, BalisesXML.NS_URL_MGDIS_2009);
                if (!String.IsNullOrEmpty(netteImposable.NombreAnneeDetention)) xmlWriter.WriteElementString(BalisesXML.NOMBRE_ANNEE_DETENTION_LIGNE41, netteImposable.NombreAnneeDetention.Trim());
                if (netteImposable.TauxReduction != decimal.MinValue) xmlWriter.WriteElementString(BalisesXML.TAUX_REDUCTION_LIGNE42, netteImposable.TauxReduction.ToString("##0.00", Constantes.US_CULTURE));
                if (!String.IsNullOrEmpty(netteImposable.MontantReduction)) xmlWriter.WriteElementString(BalisesXML.MONTANT_REDUCTION_LIGNE43, netteImposable.MontantReduction.Trim());
                if (!String.IsNullOrEmpty(netteImposable.PlusValueImposable)) xmlWriter.WriteElementString(BalisesXML.PLUS_VALUE_IMPOSABLE_LIGNE44, netteImposable.PlusValueImposable.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Ecriture des éléments TFCTC 2011
        /// </summary>
        /// <param name="xmlWriter">Flux XML</param>
        /// <param name="form2048">Formulaire 2048</param>
        private static void XmlWriteForm2048ElementsTFCTC2009(Formulaire2048 form2048, XmlWriter xmlWriter)
        {
            if (form2048 != null) {
                // The negated conjunction is true when TypeDeclaration is TFCTC, PVITFCTC or
                // TFCTC_TCTNRC. The trailing OR also admits PVI_TFCTC_TCTNRC. For example,
                // PVI_TCTNRC fails all four tests and writes nothing here.
                if (!((form2048.TypeDeclaration != TypeDeclaration2048IMM.TFCTC) && (form2048.TypeDeclaration != TypeDeclaration2048IMM.PVITFCTC) && (form2048.TypeDeclaration != TypeDeclaration2048IMM.TFCTC_TCTNRC)) || form2048.TypeDeclaration == TypeDeclaration2048IMM.PVI_TFCTC_TCTNRC) {
                    xmlWriter.WriteStartElement(BalisesXML.ELEMENTS_TFCTC, BalisesXML.NS_URL_MGDIS_2009);
                    // The ElementsTFCTC wrapper is already open at this point. When TFCTC is null,
                    // it is closed empty, unlike the TCTNRC writer, which leaves its wrapper out
                    // entirely.
                    if (form2048.TFCTC != null)
                    {
                        // Base taxable is written before liquidation. Both child writers always
                        // emit their own element, even when the object passed in is null.
                        XmlWriteElementsTFCTCBaseTaxable2009(form2048.TFCTC.BaseTaxable, xmlWriter);
                        XmlWriteElementsTFCTCLiquidation2009(form2048.TFCTC.Liquidation, xmlWriter);
                    }
                    xmlWriter.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Ecriture des éléments de base taxable pour la taxe forfaitaire sur les cssions de terrains 2011
        /// </summary>
        /// <param name="baseTaxable">Base taxable pour la taxe forfaitaire sur les cssions de terrains 2011</param>
        /// <param name="xmlWriter">Flux XML</param>
        private static void XmlWriteElementsTFCTCBaseTaxable2009(TFCTCBaseTaxable baseTaxable, XmlWriter xmlWriter)
        {
            // The base-taxable element is opened and closed even when baseTaxable is null, so the
            // TFCTC block always holds this element once the TFCTC object exists.
            xmlWriter.WriteStartElement(BalisesXML.BASE_TAXABLE_TFCTC, BalisesXML.NS_URL_MGDIS_2009);
            if (baseTaxable != null)
            {
                // The sale price (ligne-01) and corrected price (ligne-013) are written
                // unconditionally. Only the charge, fee and acquisition lines are optional.
                xmlWriter.WriteElementString(BalisesXML.PRIX_CESSION_TERRAIN_LIGNE01, baseTaxable.PrixCessionTerrain.Trim());
                if (!String.IsNullOrEmpty(baseTaxable.ChargesIndemnitesAcquereur)) xmlWriter.WriteElementString(BalisesXML.CHARGES_INDEMNITES_ACQUEREUR_LIGNE011, baseTaxable.ChargesIndemnitesAcquereur.Trim());
                if (!String.IsNullOrEmpty(baseTaxable.FraisTaxesVendeur)) xmlWriter.WriteElementString(BalisesXML.FRAIS_TAXE_VENDEUR_LIGNE012, baseTaxable.FraisTaxesVendeur.Trim());
                xmlWriter.WriteElementString(BalisesXML.PRIX_CESSION_CORRIGE_LIGNE013, baseTaxable.PrixCessionCorrige.Trim());
                // The acquisition lines use IsNullOrEmptyOrZero, while the charge and fee lines
                // above use String.IsNullOrEmpty. A "0" charge is therefore written, but a "0"
                // acquisition price is not.
                if (!baseTaxable.PrixAcquisitionTerrain.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.PRIX_ACQUISITION_TERRAIN_LIGNE02, baseTaxable.PrixAcquisitionTerrain.Trim());
                if (!baseTaxable.PrixAcquisitionTerrainActualise.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.PRIX_ACQUISITION_ACTUALISE_LIGNE22, baseTaxable.PrixAcquisitionTerrainActualise.Trim());
                if (!baseTaxable.BaseImposableSurPrixAcquisitionActualise.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.BASE_IMPOSABLE_AVEC_PRIX_ACQUISITION_ACTUALISE_LIGNE031, baseTaxable.BaseImposableSurPrixAcquisitionActualise);
                if (!baseTaxable.BaseImposableSurPrixAcquisition.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString("base-imposable-absence-elements-de-reference-ligne-032", baseTaxable.BaseImposableSurPrixAcquisition);
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Ecriture des éléments de liquidation pour la taxe forfaitaire sur les cssions de terrains 2011
        /// </summary>
        /// <param name="liquidation">Liquidation pour la taxe forfaitaire sur les cssions de terrains 2011</param>
        /// <param name="xmlWriter">Flux XML</param>
        private static void XmlWriteElementsTFCTCLiquidation2009(TFCTCLiquidation liquidation, XmlWriter xmlWriter)
        {
            // The liquidation element is always written. When liquidation is null it stays empty;
            // otherwise it holds MontantTaxe as ligne-04, written as-is.
            xmlWriter.WriteStartElement(BalisesXML.LIQUIDATION_TFCTC, BalisesXML.NS_URL_MGDIS_2009);
            if (liquidation != null) xmlWriter.WriteElementString(BalisesXML.MONTANT_TAXE_TFCTC_LIGNE04, liquidation.MontantTaxe);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Ecriture des éléments TCTNRC 2011
        /// </summary>
        /// <param name="xmlWriter">Flux XML</param>
        /// <param name="form2048">Formulaire 2048</param>
        private static void XmlWriteForm2048ElementsTCTNRC2009(Formulaire2048 form2048, XmlWriter xmlWriter)
        {
            if (form2048 != null) {
                // Same pattern as the TFCTC test, for the TCTNRC family. It matches TCTNRC,
                // PVI_TCTNRC and TFCTC_TCTNRC, plus PVI_TFCTC_TCTNRC through the OR. A
                // TFCTC_TCTNRC declaration therefore passes both this test and the TFCTC one.
                if (!((form2048.TypeDeclaration != TypeDeclaration2048IMM.TCTNRC) && (form2048.TypeDeclaration != TypeDeclaration2048IMM.PVI_TCTNRC) && (form2048.TypeDeclaration != TypeDeclaration2048IMM.TFCTC_TCTNRC)) || form2048.TypeDeclaration == TypeDeclaration2048IMM.PVI_TFCTC_TCTNRC) {
                    // Unlike TFCTC, the ElementsTCTNRC wrapper is written only when the TCTNRC
                    // object exists. A null object means no element at all.
                    if (form2048.TCTNRC != null) {
                        xmlWriter.WriteStartElement(BalisesXML.ELEMENTS_TCTNRC, BalisesXML.NS_URL_MGDIS_2009);
                        XmlWriteElementsTCTNRCBaseTaxable2009(form2048.TCTNRC.BaseTaxable, xmlWriter);
                        XmlWriteElementsTCTNRCLiquidation2009(form2048.TCTNRC.Liquidation, xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// Ecriture des éléments de base taxable pour la taxe forfaitaire sur les cssions de terrains 2011
        /// </summary>
        /// <param name="baseTaxable">Base taxable pour la taxe forfaitaire sur les cssions de terrains 2011</param>
        /// <param name="xmlWriter">Flux XML</param>
        private static void XmlWriteElementsTCTNRCBaseTaxable2009(TCTNRCBaseTaxable baseTaxable, XmlWriter xmlWriter)
        {
            // The base-taxable element is always emitted. Its children are written only when
            // baseTaxable is non-null.
            xmlWriter.WriteStartElement(BalisesXML.BASE_TAXABLE_TCTNRC, BalisesXML.NS_URL_MGDIS_2009);
            if (baseTaxable != null)
            {
                // The sale, corrected sale, acquisition, actualised acquisition and gross base
                // lines (010 to 030) are all written unconditionally, followed at the end by the
                // net base (040). Only the charge, fee and reduction lines in between are
                // optional.
                xmlWriter.WriteElementString(BalisesXML.PRIX_CESSION_TERRAIN_OU_DROIT_RELATIF_TERRAIN_LIGNE010, baseTaxable.PrixCessionTerrain.Trim());
                if (!String.IsNullOrEmpty(baseTaxable.ChargesIndemnitesAcquereur)) xmlWriter.WriteElementString(BalisesXML.CHARGES_INDEMNITES_ACQUEREUR_LIGNE0110, baseTaxable.ChargesIndemnitesAcquereur.Trim());
                if (!String.IsNullOrEmpty(baseTaxable.FraisTaxesVendeur)) xmlWriter.WriteElementString(BalisesXML.FRAIS_TAXES_VENDEUR_LIGNE0120, baseTaxable.FraisTaxesVendeur.Trim());
                xmlWriter.WriteElementString(BalisesXML.PRIX_CESSION_CORRIGE_LIGNE0130, baseTaxable.PrixCessionCorrige.Trim());
                xmlWriter.WriteElementString(BalisesXML.PRIX_ACQUISITION_TERRAIN_OU_DROIT_RELATIF_TERRAIN_LIGNE020, baseTaxable.PrixAcquisitionTerrain.Trim());
                xmlWriter.WriteElementString(BalisesXML.PRIX_ACQUISITION_ACTUALISE_LIGNE0220, baseTaxable.PrixAcquisitionTerrainActualise.Trim());
                xmlWriter.WriteElementString(BalisesXML.BASE_TAXABLE_BRUTE_LIGNE030, baseTaxable.BaseTaxableBrute);
                // The three reduction lines (0302–0304) sit between the gross base and the net
                // base and are skipped when IsNullOrEmptyOrZero holds.
                if (!baseTaxable.NombreAnneesEcoulees.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.NOMBRE_ANNEES_RENDU_CONSTRUCTIBLE_LIGNE0302, baseTaxable.NombreAnneesEcoulees);
                // The check is on TauxReduction, but the text written is TauxReductionFormat2Dec,
                // the rate in its two-decimal form.
                if (!baseTaxable.TauxReduction.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.TAUX_REDUCTION_LIGNE0303, baseTaxable.TauxReductionFormat2Dec);
                if (!baseTaxable.MontantReduction.IsNullOrEmptyOrZero()) xmlWriter.WriteElementString(BalisesXML.MONTANT_REDUCTION_LIGNE0304, baseTaxable.MontantReduction);
                // The net base is always written last in the block.
                xmlWriter.WriteElementString(BalisesXML.BASE_IMPOSABLE_NETTE_LIGNE040, baseTaxable.BaseImposableNette);
            }
            xmlWriter.WriteEndElement();
        }
    }
}

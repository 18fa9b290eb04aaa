/*
 * Writes the PVI tax and foreign-company levy parts of the v2009 teleactes XML with a
 * caller-supplied XmlWriter. The CERFA value picks between the IMM_SD and TAB_SD variants, which
 * differ in the line numbers in element names and in which elements they emit. Each writer opens
 * an element, calls the writers for nested parts in a fixed order and closes the element, so
 * output order follows call order. The only shared state is the XmlWriter, which must already sit
 * where the element belongs. Null inputs write nothing, and optional values are skipped when empty
 * or, for some fields, zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using ZalsaRen.Common;
using static ZalsaRen.WinNotaires.Business.GapExtensions; // GetXmlValue(Enum)
using ZalsaRen.WinNotaires.Common;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Dmtp;
using Ralbenex.WinNotaires.Teleactes.Common.Greffe;
using Ralbenex.WinNotaires.Teleactes.Common.PrestationSoc;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Interfaces.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Common.Demarches;
using Ralbenex.WinNotaires.Teleactes.Common.xsd;
using Ralbenex.WinNotaires.Teleactes.Common.xsd.FichierTechniqueVersement;
using Ralbenex.WinNotaires.Teleactes.Common.xsd.Demarches;
using Ralbenex.WinNotaires.Teleactes.Common.xsd.RoleEmploi;
using Ralbenex.WinNotaires.Teleactes.Common.Properties;
using Ralbenex.WinNotaires.Teleactes.Common.xsd.BopContext;


namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation
{
    /// <summary>
    /// Fonctions communes de serialisation-déserialisation du xml de la v2009.
    /// NE PAS MODIFIER LES AUTRES FICHIERS DE SERIALIZATION (Serialization*.cs), UNIQUEMENT Serialization2009!!
    /// </summary>
    public static partial class Serialisation2009
    {

        #region Serialisation

        #region PVI

        /// <summary>
        /// Writes the prelevement-societe-etrangere block with the IMM_SD line numbers (200 to 400)
        /// and then the nested correction block. Nothing is written when the input is null or
        /// HasDefaultValues reports true. String fields are trimmed and skipped only when null or
        /// empty, so a value such as "0" is still written. The exception is PlusValueImposable,
        /// which is also skipped when IsNullOrEmptyOrZero reports true.
        /// </summary>
        private static void XmlWriteElementsPviPrelevementSocieteEtrangere2009_IMMSD(ImpotSocieteNonResidenteType isNonResidente, XmlWriter xmlWriter)
        {
            if (isNonResidente != null && !isNonResidente.HasDefaultValues())
            {
                xmlWriter.WriteStartElement("prelevement-societe-etrangere", "http://teleactes.real.not/v2009");
                if (!string.IsNullOrEmpty(isNonResidente.PrixCession))
                    xmlWriter.WriteElementString("prix-cession-ligne-200", isNonResidente.PrixCession.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.ChargesIndemnites))
                    xmlWriter.WriteElementString("charges-indemnites-ligne-210", isNonResidente.ChargesIndemnites.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.FraisTaxes))
                    xmlWriter.WriteElementString("frais-taxes-ligne-220", isNonResidente.FraisTaxes.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.PrixCessionCorrige))
                    xmlWriter.WriteElementString("prix-cession-corrige-ligne-230", isNonResidente.PrixCessionCorrige.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.ValeurVenale))
                    xmlWriter.WriteElementString("valeur-venale-ligne-300", isNonResidente.ValeurVenale.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.FraisAcquisition))
                    xmlWriter.WriteElementString("frais-acquisition-ligne-310", isNonResidente.FraisAcquisition.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.DepensesConstruction))
                    xmlWriter.WriteElementString("depenses-construction-ligne-320", isNonResidente.DepensesConstruction.Trim());
                // Correction is checked for null first because it is dereferenced here. The
                // correction block further down also guards it.
                if (isNonResidente.Correction != null && !string.IsNullOrEmpty(isNonResidente.Correction.CorrectionL230))
                    xmlWriter.WriteElementString("correction-immeubles-batis-ligne-330", isNonResidente.Correction.CorrectionL230.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.ValeurVenaleCorrigee))
                    xmlWriter.WriteElementString("valeur-venale-corrigee-ligne-340", isNonResidente.ValeurVenaleCorrigee.Trim());
                if (!isNonResidente.PlusValueImposable.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-imposable-ligne-400", isNonResidente.PlusValueImposable.Trim());
                // Called before WriteEndElement, so the correction element is the last child of
                // prelevement-societe-etrangere and comes after plus-value-imposable-ligne-400.
                XmlWriteISNonResidenteCorrections2009(isNonResidente.Correction, xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }
        /// <summary>
        /// TAB_SD counterpart of the IMM_SD writer above. It uses the line numbers 100 to 300 and
        /// writes neither the line-330 correction value nor the nested correction block, so
        /// Correction is ignored here. The null and HasDefaultValues guard and the empty-string
        /// skipping are the same.
        /// </summary>
        private static void XmlWriteElementsPviPrelevementSocieteEtrangere2009_TABSD(ImpotSocieteNonResidenteType isNonResidente, XmlWriter xmlWriter)
        {
            if (isNonResidente != null && !isNonResidente.HasDefaultValues())
            {
                xmlWriter.WriteStartElement("prelevement-societe-etrangere", "http://teleactes.real.not/v2009");
                if (!string.IsNullOrEmpty(isNonResidente.PrixCession))
                    xmlWriter.WriteElementString("prix-cession-ligne-100", isNonResidente.PrixCession.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.ChargesIndemnites))
                    xmlWriter.WriteElementString("charges-indemnites-ligne-110", isNonResidente.ChargesIndemnites.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.FraisTaxes))
                    xmlWriter.WriteElementString("frais-taxes-ligne-120", isNonResidente.FraisTaxes.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.PrixCessionCorrige))
                    xmlWriter.WriteElementString("prix-cession-corrige-ligne-130", isNonResidente.PrixCessionCorrige.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.ValeurVenale))
                    xmlWriter.WriteElementString("valeur-venale-ligne-200", isNonResidente.ValeurVenale.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.FraisAcquisition))
                    xmlWriter.WriteElementString("frais-acquisition-ligne-210", isNonResidente.FraisAcquisition.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.DepensesConstruction))
                    xmlWriter.WriteElementString("depenses-construction-ligne-220", isNonResidente.DepensesConstruction.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.ValeurVenaleCorrigee))
                    xmlWriter.WriteElementString("valeur-venale-corrigee-ligne-240", isNonResidente.ValeurVenaleCorrigee.Trim());
                // As in the IMM_SD writer, only the taxable gain line uses IsNullOrEmptyOrZero, so
                // a zero result is left out while the other lines still write "0".
                if (!isNonResidente.PlusValueImposable.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-imposable-ligne-300", isNonResidente.PlusValueImposable.Trim());
                xmlWriter.WriteEndElement();
            }
        }
        /// <summary>
        /// Writes one correction-detail element. nature-immeuble-depense, taux-annuel and
        /// taux-global are always written, even when the rates are zero. The optional string fields
        /// are trimmed and skipped when null or empty.
        /// </summary>
        private static void XmlWriteISNonResidenteCorrectionDetail2009(CorrectionType correctionDetail, XmlWriter xmlWriter)
        {
            if (correctionDetail != null)
            {
                xmlWriter.WriteStartElement("correction-detail", "http://teleactes.real.not/v2009");
                xmlWriter.WriteElementString("nature-immeuble-depense", correctionDetail.NatureImmeubleDepense.GetXmlValue());
                if (!string.IsNullOrEmpty(correctionDetail.ValeurNette))
                    xmlWriter.WriteElementString("valeur-nette", correctionDetail.ValeurNette.Trim());
                if (!string.IsNullOrEmpty(correctionDetail.NombreAnnees))
                    xmlWriter.WriteElementString("nombre-annees", correctionDetail.NombreAnnees.Trim());
                // "##0.00" with US_CULTURE gives a dot separator and two decimals with at least
                // one integer digit. For example, 2.5 gives "2.50", 0 gives "0.00" and 1234.567
                // gives "1234.57", because the # placeholders do not cap the number of integer
                // digits.
                xmlWriter.WriteElementString("taux-annuel",
                                             correctionDetail.TauxAnnuel.ToString("##0.00", Constantes.US_CULTURE));
                xmlWriter.WriteElementString("taux-global",
                                             correctionDetail.TauxGlobal.ToString("##0.00", Constantes.US_CULTURE));
                if (!string.IsNullOrEmpty(correctionDetail.MontantCorrection))
                    xmlWriter.WriteElementString("montant-correction", correctionDetail.MontantCorrection.Trim());
                if (!string.IsNullOrEmpty(correctionDetail.Amortissement))
                    xmlWriter.WriteElementString("reintegration-amortissements", correctionDetail.Amortissement.Trim());
                xmlWriter.WriteEndElement();
            }
        }
        /// <summary>
        /// Writes the details in enumeration order. A null collection writes nothing, and null
        /// entries are skipped by the null check in the single-detail writer.
        /// </summary>
        private static void XmlWriteISNonResidenteCorrectionsDetails2009(IEnumerable<CorrectionType> correctionsDetails, XmlWriter xmlWriter)
        {
            if (correctionsDetails != null)
            {
                foreach (var corrrectionDetail in correctionsDetails)
                {
                    XmlWriteISNonResidenteCorrectionDetail2009(corrrectionDetail, xmlWriter);
                }
            }
        }
        /// <summary>
        /// Opens the correction element whenever the object is non-null, writes every detail, then
        /// the two totals. If there are no details and both totals are empty or zero, the output is
        /// an empty correction element rather than nothing.
        /// </summary>
        private static void XmlWriteISNonResidenteCorrections2009(CorrectionApplicableImmeublesType corrections, XmlWriter xmlWriter)
        {
            if (corrections != null)
            {
                xmlWriter.WriteStartElement("correction", "http://teleactes.real.not/v2009");
                XmlWriteISNonResidenteCorrectionsDetails2009(corrections.CorrectionDetail, xmlWriter);
                if (!corrections.CorrectionTotale.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("correction-totale", corrections.CorrectionTotale.Trim());
                // The amortisation total follows correction-totale and the details, in the same
                // order as the calls.
                if (!corrections.TotalAmortissements.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("total-col-F-reintegration-amortissements", corrections.TotalAmortissements.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Dispatches on the form variant. Only CERFA_2048_IMM_SD and CERFA_2048_TAB_SD are
        /// handled, and any other value writes nothing because the switch has no default branch.
        /// </summary>
        private static void XmlWriteElementsPviImpotPvi2009(CERFA cerfa, Formulaire2048 form2048, XmlWriter xmlWriter)
        {
            switch (cerfa)
            {
                case CERFA.CERFA_2048_IMM_SD: XmlWriteElementsPviImpotPvi2009_IMMSD(cerfa, form2048, xmlWriter); break;
                case CERFA.CERFA_2048_TAB_SD: XmlWriteElementsPviImpotPvi2009_TABSD(cerfa, form2048, xmlWriter); break;
            }
        }

        /// <summary>
        /// Writes impot-PVI in four parts: duplicable parts, total gain, sale by company, then the
        /// associes-presents block. The cerfa value is passed on so each sub-writer can choose its
        /// own variant. Only this method writes associes-presents.
        /// </summary>
        private static void XmlWriteElementsPviImpotPvi2009_Avant201309(CERFA cerfa, Formulaire2048 form2048, XmlWriter xmlWriter)
        {
            if (form2048 != null)
            {
                xmlWriter.WriteStartElement("impot-PVI", "http://teleactes.real.not/v2009");
                XmlWriteImpotPviPartiesDuplicables2009(cerfa, form2048.PlusValueDetail, xmlWriter);
                XmlWriteImpotPviPlusValueTotale2009(cerfa, form2048.PlusValueTotale, xmlWriter);
                XmlWriteImpotPviCessionParSociete2009(cerfa, form2048.CessionParSociete, xmlWriter);
                XmlWriteImpotPviAssociesPresents2009(form2048.AssociesPresents, xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }
        /// <summary>
        /// IMM_SD impot-PVI writer. It calls the same three sub-writers in the same order as the
        /// TAB_SD one, leaves out associes-presents, and relies on the cerfa argument inside each
        /// sub-writer to pick the line numbering.
        /// </summary>
        private static void XmlWriteElementsPviImpotPvi2009_IMMSD(CERFA cerfa, Formulaire2048 form2048, XmlWriter xmlWriter)
        {
            if (form2048 != null)
            {
                xmlWriter.WriteStartElement("impot-PVI", "http://teleactes.real.not/v2009");
                XmlWriteImpotPviPartiesDuplicables2009(cerfa, form2048.PlusValueDetail, xmlWriter);
                XmlWriteImpotPviPlusValueTotale2009(cerfa, form2048.PlusValueTotale, xmlWriter);
                XmlWriteImpotPviCessionParSociete2009(cerfa, form2048.CessionParSociete, xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }
        /// <summary>
        /// TAB_SD impot-PVI writer. Its body matches the IMM_SD one, so the variant-specific output
        /// comes only from the sub-writers dispatching on cerfa.
        /// </summary>
        private static void XmlWriteElementsPviImpotPvi2009_TABSD(CERFA cerfa, Formulaire2048 form2048, XmlWriter xmlWriter)
        {
            if (form2048 != null)
            {
                xmlWriter.WriteStartElement("impot-PVI", "http://teleactes.real.not/v2009");
                XmlWriteImpotPviPartiesDuplicables2009(cerfa, form2048.PlusValueDetail, xmlWriter);
                XmlWriteImpotPviPlusValueTotale2009(cerfa, form2048.PlusValueTotale, xmlWriter);
                XmlWriteImpotPviCessionParSociete2009(cerfa, form2048.CessionParSociete, xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Wraps the natural-person writer in an associe-personne-physique element. A null person
        /// writes nothing, not even the wrapper.
        /// </summary>
        private static void XmlWriteAssociePP2009(PersonnePhysiqueType pp, XmlWriter xmlWriter)
        {
            if (pp != null)
            {
                xmlWriter.WriteStartElement("associe-personne-physique", "http://teleactes.real.not/v2009");
                XmlWritePersonnePhysique2009(xmlWriter, pp);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Wraps the legal-entity writer in an associe-personne-morale element. A null entity
        /// writes nothing.
        /// </summary>
        private static void XmlWriteAssociePM2009(PersonneMoraleType pm, XmlWriter xmlWriter)
        {
            if (pm != null)
            {
                xmlWriter.WriteStartElement("associe-personne-morale", "http://teleactes.real.not/v2009");
                XmlWritePersonneMorale2009(xmlWriter, pm);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes one associes element. The natural-person and legal-entity sub-elements are
        /// written independently, so both appear if both are set and neither appears if both are
        /// null. The SIREN is trimmed and skipped when null or empty.
        /// </summary>
        private static void XmlWriteIdentificationAssocie2009(IdentificationAssociesSociete associe, XmlWriter xmlWriter)
        {
            if (associe != null)
            {
                xmlWriter.WriteStartElement("associes", "http://teleactes.real.not/v2009");
                XmlWriteAssociePP2009(associe.AssociePersonnePhysique, xmlWriter);
                XmlWriteAssociePM2009(associe.AssociePersonneMorale, xmlWriter);
                if (!string.IsNullOrEmpty(associe.AssocieSiren))
                    xmlWriter.WriteElementString("associe-siren", associe.AssocieSiren.Trim());
                // Each share rate is written only when strictly positive, so zero and negative
                // rates are left out. The format matches the correction rates: 33.333 gives
                // "33.33" and 5 gives "5.00".
                if (associe.TauxPartA > 0)
                    xmlWriter.WriteElementString("taux-part-A", associe.TauxPartA.ToString("##0.00", Constantes.US_CULTURE));
                if (associe.TauxPartB > 0)
                    xmlWriter.WriteElementString("taux-part-B", associe.TauxPartB.ToString("##0.00", Constantes.US_CULTURE));
                if (associe.TauxPartC > 0)
                    xmlWriter.WriteElementString("taux-part-C", associe.TauxPartC.ToString("##0.00", Constantes.US_CULTURE));
                if (associe.TauxPartCA > 0)
                    xmlWriter.WriteElementString("taux-part-CA", associe.TauxPartCA.ToString("##0.00", Constantes.US_CULTURE));
                if (associe.TauxPartD > 0)
                    xmlWriter.WriteElementString("taux-part-D", associe.TauxPartD.ToString("##0.00", Constantes.US_CULTURE));
                if (associe.TauxPartDA > 0)
                    xmlWriter.WriteElementString("taux-part-DA", associe.TauxPartDA.ToString("##0.00", Constantes.US_CULTURE));
                if (associe.TauxPartE > 0)
                    xmlWriter.WriteElementString("taux-part-E", associe.TauxPartE.ToString("##0.00", Constantes.US_CULTURE));
                // The PV share rate has no matching total in the associes-presents block below,
                // which covers A through E only.
                if (associe.TauxPartPV > 0)
                    xmlWriter.WriteElementString("taux-part-PV", associe.TauxPartPV.ToString("##0.00", Constantes.US_CULTURE));
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes an associes element for each entry in enumeration order. A null sequence writes
        /// nothing, and null entries are skipped by the single-associate writer.
        /// </summary>
        private static void XmlWriteIdentificationsAssocies2009(IEnumerable<IdentificationAssociesSociete> identificationAssocies, XmlWriter xmlWriter)
        {
            if (identificationAssocies != null)
            {
                foreach (var associe in identificationAssocies)
                {
                    XmlWriteIdentificationAssocie2009(associe, xmlWriter);
                }
            }
        }

        /// <summary>
        /// The block is written only when there is at least one associate. With no associates, the
        /// totals and droits-sociaux are not written even if they are set.
        /// </summary>
        private static void XmlWriteImpotPviAssociesPresents2009(AssociesPresents associesPresents, XmlWriter xmlWriter)
        {
            if (associesPresents != null && associesPresents.Associes.Count > 0)
            {
                xmlWriter.WriteStartElement("associes-presents", "http://teleactes.real.not/v2009");
                XmlWriteIdentificationsAssocies2009(associesPresents.Associes, xmlWriter);
                // Totals follow the same rule as the per-associate rates: written only when
                // greater than zero, formatted "##0.00" with US culture.
                if (associesPresents.TotalPartA > 0)
                    xmlWriter.WriteElementString("total-part-A", associesPresents.TotalPartA.ToString("##0.00", Constantes.US_CULTURE));
                if (associesPresents.TotalPartB > 0)
                    xmlWriter.WriteElementString("total-part-B", associesPresents.TotalPartB.ToString("##0.00", Constantes.US_CULTURE));
                if (associesPresents.TotalPartC > 0)
                    xmlWriter.WriteElementString("total-part-C", associesPresents.TotalPartC.ToString("##0.00", Constantes.US_CULTURE));
                if (associesPresents.TotalPartCA > 0)
                    xmlWriter.WriteElementString("total-part-CA", associesPresents.TotalPartCA.ToString("##0.00", Constantes.US_CULTURE));
                if (associesPresents.TotalPartD > 0)
                    xmlWriter.WriteElementString("total-part-D", associesPresents.TotalPartD.ToString("##0.00", Constantes.US_CULTURE));
                if (associesPresents.TotalPartDA > 0)
                    xmlWriter.WriteElementString("total-part-DA", associesPresents.TotalPartDA.ToString("##0.00", Constantes.US_CULTURE));
                if (associesPresents.TotalPartE > 0)
                    xmlWriter.WriteElementString("total-part-E", associesPresents.TotalPartE.ToString("##0.00", Constantes.US_CULTURE));
                // Unlike the other string fields, this check is only for null. An empty string
                // still produces an empty droits-sociaux element, and a whitespace-only value
                // becomes empty after Trim.
                if (associesPresents.DroitsSociaux != null)
                    xmlWriter.WriteElementString("droits-sociaux", associesPresents.DroitsSociaux.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Dispatches the sale-by-company block on the form variant. Values other than IMM_SD and
        /// TAB_SD write nothing.
        /// </summary>
        private static void XmlWriteImpotPviCessionParSociete2009(CERFA cerfa, CessionParSocieteType cessionParSociete, XmlWriter xmlWriter)
        {
            switch (cerfa)
            {
                case CERFA.CERFA_2048_IMM_SD: XmlWriteImpotPviCessionParSociete2009_IMMSD(cessionParSociete, xmlWriter); break;
                case CERFA.CERFA_2048_TAB_SD: XmlWriteImpotPviCessionParSociete2009_TABSD(cessionParSociete, xmlWriter); break;
            }
        }

        private static void XmlWriteImpotPviCessionParSociete2009_Avant201309(CessionParSocieteType cessionParSociete, XmlWriter xmlWriter)
        {
            if (cessionParSociete != null && (!(cessionParSociete.PlusValueA.IsNullOrEmptyOrZero() && cessionParSociete.PlusValueB.IsNullOrEmptyOrZero() &&
                 cessionParSociete.PlusValueC.IsNullOrEmptyOrZero()) || !cessionParSociete.PlusValueCA.IsNullOrEmptyOrZero()))
            {
                xmlWriter.WriteStartElement("cession-par-societe-etrangere", "http://teleactes.real.not/v2009");
                // Each line is repeated only when non-zero, so inside the block only the non-zero
                // gains appear.
                if (!cessionParSociete.PlusValueA.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-A-ligne-51", cessionParSociete.PlusValueA.Trim());
                if (!cessionParSociete.PlusValueB.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-B-ligne-52", cessionParSociete.PlusValueB.Trim());
                if (!cessionParSociete.PlusValueC.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-C-ligne-53", cessionParSociete.PlusValueC.Trim());
                if (!cessionParSociete.PlusValueCA.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-CA-ligne-54", cessionParSociete.PlusValueCA.Trim());
                xmlWriter.WriteEndElement();
            }
        }
        /// <summary>
        /// IMM_SD version of the sale-by-company block, named cession-par-societe. It uses the same
        /// entry condition as the writer above. PlusValueTotale is not part of that condition, so a
        /// non-zero total with A, B, C and CA all zero or empty writes nothing.
        /// </summary>
        private static void XmlWriteImpotPviCessionParSociete2009_IMMSD(CessionParSocieteType cessionParSociete, XmlWriter xmlWriter)
        {
            if (cessionParSociete != null && (!(cessionParSociete.PlusValueA.IsNullOrEmptyOrZero() && cessionParSociete.PlusValueB.IsNullOrEmptyOrZero() &&
                 cessionParSociete.PlusValueC.IsNullOrEmptyOrZero()) || !cessionParSociete.PlusValueCA.IsNullOrEmptyOrZero()))
            {
                xmlWriter.WriteStartElement("cession-par-societe", "http://teleactes.real.not/v2009");
                if (!cessionParSociete.PlusValueA.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-A-ligne-51", cessionParSociete.PlusValueA.Trim());
                if (!cessionParSociete.PlusValueB.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-B-ligne-52", cessionParSociete.PlusValueB.Trim());
                if (!cessionParSociete.PlusValueC.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-C-ligne-53", cessionParSociete.PlusValueC.Trim());
                if (!cessionParSociete.PlusValueCA.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-CA-ligne-54", cessionParSociete.PlusValueCA.Trim());
                // The total line-55 element exists only in the IMM_SD and TAB_SD variants. It is
                // skipped when IsNullOrEmptyOrZero reports true.
                if (!cessionParSociete.PlusValueTotale.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("total-lignes-51-52-53-54-ligne-55", cessionParSociete.PlusValueTotale.Trim());
                xmlWriter.WriteEndElement();
            }
        }
        /// <summary>
        /// TAB_SD version. Its element names, line numbers and entry condition match the IMM_SD
        /// writer, including the line-55 total.
        /// </summary>
        private static void XmlWriteImpotPviCessionParSociete2009_TABSD(CessionParSocieteType cessionParSociete, XmlWriter xmlWriter)
        {
            if (cessionParSociete != null && (!(cessionParSociete.PlusValueA.IsNullOrEmptyOrZero() && cessionParSociete.PlusValueB.IsNullOrEmptyOrZero() &&
                 cessionParSociete.PlusValueC.IsNullOrEmptyOrZero()) || !cessionParSociete.PlusValueCA.IsNullOrEmptyOrZero()))
            {
                xmlWriter.WriteStartElement("cession-par-societe", "http://teleactes.real.not/v2009");
                if (!cessionParSociete.PlusValueA.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-A-ligne-51", cessionParSociete.PlusValueA.Trim());
                if (!cessionParSociete.PlusValueB.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-B-ligne-52", cessionParSociete.PlusValueB.Trim());
                if (!cessionParSociete.PlusValueC.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-C-ligne-53", cessionParSociete.PlusValueC.Trim());
                if (!cessionParSociete.PlusValueCA.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("plus-value-CA-ligne-54", cessionParSociete.PlusValueCA.Trim());
                if (!cessionParSociete.PlusValueTotale.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("total-lignes-51-52-53-54-ligne-55", cessionParSociete.PlusValueTotale.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Dispatches the total-gain block to the _201410 writers for IMM_SD or TAB_SD. Any other
        /// CERFA value writes nothing, so no plus-value-totale content appears for it.
        /// </summary>
        private static void XmlWriteImpotPviPlusValueTotale2009(CERFA cerfa, PlusValueTotale pvTotale, XmlWriter xmlWriter)
        {
            switch (cerfa)
            {
                case CERFA.CERFA_2048_IMM_SD: XmlWriteImpotPviPlusValueTotale2009_201410_IMMSD(pvTotale, xmlWriter); break;
                case CERFA.CERFA_2048_TAB_SD: XmlWriteImpotPviPlusValueTotale2009_201410_TABSD(pvTotale, xmlWriter); break;
            }
        }
        #endregion PVI
        
        #endregion Serialisation
    }
}

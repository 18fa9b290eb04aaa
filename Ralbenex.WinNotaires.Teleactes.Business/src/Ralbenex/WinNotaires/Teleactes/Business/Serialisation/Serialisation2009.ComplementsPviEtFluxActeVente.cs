/*
 * Writes the 2009 teleactes XML for a capital-gains declaration's complements, its TCTNRC
 * liquidation, the sale-act flux and the deposit element, all into one XmlWriter supplied by the
 * caller. XmlWriteComplementsPviTFCTC2009 opens the complements element and calls the common, PVI,
 * TFCTC and TCTNRC writers in that order. Each of the last three checks TypeDeclaration to decide
 * whether to write anything. XmlWriteFluxActeVente2009 drives the whole flux and then ends and
 * flushes the document. Every writer pairs WriteStartElement with WriteEndElement, so each callee
 * must leave the writer at the same nesting depth it received.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.WinNotaires.Common.Applicative;
using ZalsaRen.WinNotaires.Common.Signature;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Common.Teleactes.Depot;
using ZalsaRen.WinNotaires.Common.Teleactes.PVI;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Applicative.InscriptionHypothecaire;
using ZalsaRen.WinNotaires.Common.Applicative.InscriptionHypothecaire.Exchange;
using ZalsaRen.Common;
using static ZalsaRen.WinNotaires.Business.GapExtensions; // GetXmlValue(Enum)
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Common.Signature;

namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation
{
    public static partial class Serialisation2009
    {
        #region PVI ----------------------------------------------------------------

        #region Element liquidation du PVI

        private static void XmlWriteElementsTCTNRCLiquidation2009(
      TCTNRCLiquidation liquidation,
      XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("liquidation-TCTNRC", "http://teleactes.real.not/v2009");

            // Children written without a namespace argument take the default namespace declared by
            // the start element above.
            if (liquidation != null)
            {
                xmlWriter.WriteElementString("base-imposable-ligne-050", liquidation.BaseImposableTauxA);
                xmlWriter.WriteElementString("taxe-ligne-051", liquidation.TaxeTauxA);

                if (!liquidation.BaseImposableTauxB.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("base-imposable-autre-taux-ligne-052", liquidation.BaseImposableTauxB);

                if (!liquidation.TaxeTauxB.IsNullOrEmptyOrZero())
                    xmlWriter.WriteElementString("taxe-autre-taux-ligne-053", liquidation.TaxeTauxB);

                xmlWriter.WriteElementString("montant-taxe-TCTNRC-due-ligne-054", liquidation.MontantTaxe);
            }

            xmlWriter.WriteEndElement();
        }

        #endregion

        #region Element complement du PVI

        #region top
        /// <summary>
        /// For a combined type such as PVI_TFCTC_TCTNRC, all three conditional sections appear
        /// after commun, in the order of the calls below. A null declaration leaves an empty
        /// complements element.
        /// </summary>
        private static void XmlWriteComplementsPviTFCTC2009(
      DepotPvi declaration,
      XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("complements-PVI-TFCTC-TCTNRC", "http://teleactes.real.not/v2009");

            if (declaration != null)
            {
                // commun is the only section written for every non-null declaration; the other
                // three filter on TypeDeclaration themselves.
                XmlWriteComplementsCommun2009(declaration, xmlWriter);
                XmlWriteComplementsPvi2009(declaration, xmlWriter);
                XmlWriteComplementsTFCTC2009(declaration, xmlWriter);

                XmlWriteComplementsTCTNRC2009(declaration, xmlWriter);
            }

            xmlWriter.WriteEndElement();
        }
        #endregion

        #region pvi
        /// <summary>
        /// Counts the fractions in PlusValueDetail that HasDefaultValue reports as filled in. For
        /// example, three fractions with one left at defaults give "2". Nothing is written when the
        /// count is zero or when the form uses an external PDF.
        /// </summary>
        private static void XmlWriteComplementsPviNombreFractions2009(
      Formulaire2048 form2048,
      XmlWriter xmlWriter)
        {
            if (form2048.PdfExterne)
                return;

            if (form2048 != null)
            {
                int nbFractions = 0;
                foreach (PlusValueFraction fraction in form2048.PlusValueDetail)
                {
                    if (!fraction.HasDefaultValue())
                        nbFractions++;
                }
                if (nbFractions > 0)
                    xmlWriter.WriteElementString("nombre-fractions", nbFractions.ToString());
            }
        }

        /// <summary>
        /// Writes the PVI element only for the four declaration types that include PVI, and only
        /// when both Formulaire2048 and ComplementsPvi are set. Otherwise no element is written at
        /// all.
        /// </summary>
        private static void XmlWriteComplementsPvi2009(
     DepotPvi declaration,
     XmlWriter xmlWriter)
        {

            if (
             declaration != null
             && declaration.Formulaire2048 != null
             && declaration.ComplementsPvi != null
             && (
               (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.PVI)
            || (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.PVITFCTC)
            || (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.PVI_TCTNRC)
            || (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.PVI_TFCTC_TCTNRC)
              )
            )
            {
                xmlWriter.WriteStartElement("PVI", "http://teleactes.real.not/v2009");

                // nombre-fractions may be left out, in which case PVI holds only code-pays.
                XmlWriteComplementsPviNombreFractions2009(declaration.Formulaire2048, xmlWriter);

                // CodePays is trimmed, so surrounding spaces typed into the country code never
                // reach the XML.
                xmlWriter.WriteElementString("code-pays", declaration.ComplementsPvi.CodePays.Trim());

                xmlWriter.WriteEndElement();

            }
        }
        #endregion

        #region tfctc
        /// <summary>
        /// Matches the four declaration types that include TFCTC. It writes the department and
        /// commune codes taken from the sold property's first cadastral reference.
        /// </summary>
        private static void XmlWriteComplementsTFCTC2009(
      DepotPvi declaration,
      XmlWriter xmlWriter)
        {
            if (
                (declaration != null)
                &&
                ((declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.TFCTC)
                   || (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.PVITFCTC)
                   || (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.TFCTC_TCTNRC)
                   || (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.PVI_TFCTC_TCTNRC)
                ))
            {

                xmlWriter.WriteStartElement("TFCTC", "http://teleactes.real.not/v2009");

                // The null initial values are always replaced, because the helper assigns both out
                // parameters on every path.
                string codeCommune = null, codeDepartement = null;
                GetBienCedeDepartementAndCommune(declaration, out codeCommune, out codeDepartement);

                // When no cadastral reference exists, the helper returns empty strings, so both
                // elements are still written but empty.
                xmlWriter.WriteElementString("code-departement-TFCTC", codeDepartement);
                xmlWriter.WriteElementString("code-commune-TFCTC", codeCommune);
                xmlWriter.WriteEndElement();
            }

        }
        #endregion

        #region tctnrc
        /// <summary>
        /// Same shape as the TFCTC writer, but for the four types that include TCTNRC. For a
        /// combined type, both sections repeat the same department and commune values.
        /// </summary>
        private static void XmlWriteComplementsTCTNRC2009(
     DepotPvi declaration,
     XmlWriter xmlWriter)
        {
            if (
                   (declaration != null)
                   && (
                         (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.TCTNRC)
                      || (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.PVI_TCTNRC)
                      || (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.TFCTC_TCTNRC)
                      || (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.PVI_TFCTC_TCTNRC)
                      )
                )
            {

                xmlWriter.WriteStartElement("TCTNRC", "http://teleactes.real.not/v2009");
                string codeCommune = null, codeDepartement = null;
                GetBienCedeDepartementAndCommune(declaration, out codeCommune, out codeDepartement);
                xmlWriter.WriteElementString("code-departement-TCTNRC", codeDepartement);
                xmlWriter.WriteElementString("code-commune-TCTNRC", codeCommune);
                xmlWriter.WriteEndElement();

            }
        }

        #endregion

        #region utile
        /// <summary>
        /// Reads only Volumes[0].CadastreCollection[0]; any other volumes or references are
        /// ignored. For example, a first reference with Code_departement " 75 " yields "75".
        /// </summary>
        private static void GetBienCedeDepartementAndCommune(
      DepotPvi declaration,
      out string codeCommune,
      out string codeDepartement)
        {
            
            // Both out parameters start as empty strings, so every early exit of the checks below
            // still returns a value.
            codeDepartement = string.Empty;
            codeCommune = string.Empty;

            if ((declaration != null)
                && (declaration.Formulaire2048 != null)
                && (declaration.Formulaire2048.BienCede != null)
                && (declaration.Formulaire2048.BienCede.SuperficieCadastre.Volumes.Count > 0)
                && (declaration.Formulaire2048.BienCede.SuperficieCadastre.Volumes[0].CadastreCollection.Count > 0))
            {
                ReferenceCadastraleTeleactesType refCadTele = declaration.Formulaire2048.BienCede.SuperficieCadastre.Volumes[0].CadastreCollection[0];
                if (!String.IsNullOrEmpty(refCadTele.Code_departement))
                    codeDepartement = refCadTele.Code_departement.Trim();

                if (!String.IsNullOrEmpty(refCadTele.Code_commune))
                    codeCommune = refCadTele.Code_commune.Trim();
            }
        }
        #endregion

        #endregion

        #region commun

        /// <summary>
        /// The commun element is always opened and closed, but its children are written only when
        /// the form, its Cedant and its Liquidation are all present. nature-cedant is P when at
        /// least one physical-person cedant exists. It is M otherwise, including when that list is
        /// null. One fondement-taxation element follows for each entry in
        /// ComplementsPvi.FondementTaxation2009.
        /// </summary>
        private static void XmlWriteComplementsCommun2009(
      DepotPvi declaration,
      XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("commun", "http://teleactes.real.not/v2009");

            Formulaire2048 form = declaration.Formulaire2048;

            if (form != null && form.Cedant != null && form.Liquidation != null)
            {
                // The date comes from DateSignatureDeclarationToSerialize and is formatted as
                // yyyy-MM-dd, for example 2009-03-15.
                xmlWriter.WriteElementString("date-acte", XmlConvert.ToString(form.Liquidation.DateSignatureDeclarationToSerialize, "yyyy-MM-dd"));

                if (form.Cedant.CedantPersonnePhysique != null && form.Cedant.CedantPersonnePhysique.Count > 0)
                    xmlWriter.WriteElementString("nature-cedant", NatureCedant.P.GetXmlValue());
                else
                    xmlWriter.WriteElementString("nature-cedant", NatureCedant.M.GetXmlValue());

                //Fondement de la taxation
                foreach (FondementTaxation2009 fondTax in declaration.ComplementsPvi.FondementTaxation2009)
                {
                    XmlWriteFondementTaxation2009(form, fondTax, xmlWriter);
                }
            }

            xmlWriter.WriteEndElement(); // fin element commun
        }

        /// <summary>
        /// Five BaseTaxation values are replaced by a paired TypePersonne value before being
        /// written; any other value is written as it stands. After that come the base amount, an
        /// optional allowance and the associated CGI article. A null fondTax writes nothing.
        /// </summary>
        private static void XmlWriteFondementTaxation2009(
  Formulaire2048 form2048,
  FondementTaxation2009 fondTax,
  XmlWriter xmlWriter)
        {
            if (fondTax != null)
            {
                xmlWriter.WriteStartElement("fondement-taxation", "http://teleactes.real.not/v2009");

                #region modif09.02
                if (fondTax.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.TypeBienBienProf)
                    xmlWriter.WriteElementString("type-base-taxation", FondementTaxation2009.FondementTaxationBase2009.TypePersonneBienCommercial.GetXmlValue());
                else if (fondTax.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.TypeBienBienNetSocial)
                    xmlWriter.WriteElementString("type-base-taxation", FondementTaxation2009.FondementTaxationBase2009.TypePersonneBienAgricole.GetXmlValue());
                else if (fondTax.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.TypeBienAutre)
                    xmlWriter.WriteElementString("type-base-taxation", FondementTaxation2009.FondementTaxationBase2009.TypePersonneAutre.GetXmlValue());
                else if (fondTax.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.TypeBienBienEntreprise)
                    xmlWriter.WriteElementString("type-base-taxation", FondementTaxation2009.FondementTaxationBase2009.TypePersonneBienEnterprise.GetXmlValue());
                else if (fondTax.BaseTaxation == FondementTaxation2009.FondementTaxationBase2009.TypePersonneBienMobilier)
                    xmlWriter.WriteElementString("type-base-taxation", FondementTaxation2009.FondementTaxationBase2009.TypePersonneBienGenerique.GetXmlValue());
                else
                    xmlWriter.WriteElementString("type-base-taxation", fondTax.BaseTaxation.GetXmlValue());
                #endregion

                // The three amounts start at zero. They are either computed from the form by
                // FillAssietteFromFormulaire2048 through ref parameters, or copied from the stored
                // amounts when the form uses an external PDF.
                decimal baseTaxation = new decimal();
                decimal baseTaxation2 = new decimal();
                decimal montantAbattCGI = new decimal();

                // si PDF externe, on utilise les montants de la collection.
                if (!form2048.PdfExterne)
                    fondTax.FillAssietteFromFormulaire2048(form2048, ref baseTaxation, ref montantAbattCGI, ref baseTaxation2);
                else
                {
                    baseTaxation = fondTax.MontantBaseTaxation;
                    baseTaxation2 = fondTax.MontantBaseTaxation2;
                    montantAbattCGI = fondTax.MontantAbattementArtCGI;
                }

                // Both bases are added together and negative sums are clamped to zero. The result
                // is then rounded to a whole number with no group separators, in US culture. For
                // example, 1200.60 + (-300) gives "901", and -500 + 200 gives "0".
                xmlWriter.WriteElementString("base-taxation",
                Math.Max(
                              baseTaxation
                              + baseTaxation2
                              , 0)
                .ToString("##########0", Constantes.US_CULTURE)
                             );


                // The allowance is written only when ShouldUseAbattementLigne63 is set and the
                // amount is non-zero. It is not clamped like the base, so 1500.4 gives "1500".
                if (fondTax.ShouldUseAbattementLigne63 && montantAbattCGI != 0)
                    xmlWriter.WriteElementString("abattement-art-CGI", montantAbattCGI.ToString("##########0", Constantes.US_CULTURE));


                // The article is nested inside fondement-taxation and is left out when ArticleCGI
                // is null.
                XmlWriteArticleCGIAssocie2009(fondTax.ArticleCGI, xmlWriter);

                xmlWriter.WriteEndElement(); // fin element fondement taxation
            }
        }

        /// <summary>
        /// numero and libelle are always written, trimmed. niveau1 to niveau6 are written only when
        /// not null or empty. A value made only of spaces passes that test and is written as an
        /// empty element after Trim.
        /// </summary>
        private static void XmlWriteArticleCGIAssocie2009(
      ArticleCGI2008 artCGI,
      XmlWriter xmlWriter)
        {
            if (artCGI != null)
            {
                xmlWriter.WriteStartElement("article-cgi-associe", "http://teleactes.real.not/v2009");

                xmlWriter.WriteElementString("numero", artCGI.Numero.Trim());
                xmlWriter.WriteElementString("libelle", artCGI.Libelle.Trim());
                if (!String.IsNullOrEmpty(artCGI.Niveau1))
                    xmlWriter.WriteElementString("niveau1", artCGI.Niveau1.Trim());
                if (!String.IsNullOrEmpty(artCGI.Niveau2))
                    xmlWriter.WriteElementString("niveau2", artCGI.Niveau2.Trim());
                if (!String.IsNullOrEmpty(artCGI.Niveau3))
                    xmlWriter.WriteElementString("niveau3", artCGI.Niveau3.Trim());
                if (!String.IsNullOrEmpty(artCGI.Niveau4))
                    xmlWriter.WriteElementString("niveau4", artCGI.Niveau4.Trim());
                if (!String.IsNullOrEmpty(artCGI.Niveau5))
                    xmlWriter.WriteElementString("niveau5", artCGI.Niveau5.Trim());
                if (!String.IsNullOrEmpty(artCGI.Niveau6))
                    xmlWriter.WriteElementString("niveau6", artCGI.Niveau6.Trim());

                xmlWriter.WriteEndElement(); // fin element article CGI associé
            }
        }


        #endregion Commun

        #region Signature

        private static void XmlWriteAttestationSignature2009(
      string attestationSignature,
      XmlWriter xmlWriter)
        {
            // A null or empty attestation is written as a single space, so the element always
            // carries text.
            xmlWriter.WriteElementString("attestation-signature", string.IsNullOrEmpty(attestationSignature) ? " " : attestationSignature);
        }
        #endregion
        #endregion 

        #region Teleactes

        #region SVD-CSI
        /// <summary>
        /// Public entry point for the sale-act flux. The root element uses a different namespace
        /// from its children and carries the Id attribute from IdFluxOT. The sections follow in a
        /// fixed order: label, user, transfers or exemption, act, signed 2048 declarations, signed
        /// inscriptions, then annexes when withPieceAnnexes is set. fluxComplet is passed on to the
        /// act, signed-document and annex writers.
        /// </summary>
        public static void XmlWriteFluxActeVente2009(FluxDepot flux, XmlWriter xmlWriter, bool fluxComplet, bool withPieceAnnexes)
        {

            xmlWriter.WriteStartElement("flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
            xmlWriter.WriteAttributeString("Id", Serialisation2009.IdFluxOT);

            XmlWriteLabel2009(flux.Label, xmlWriter);
            XmlWriteUsager2009(flux.Usager, xmlWriter);

            XmlWriteVirements2009(flux.Virements, xmlWriter);
            // The exemption is considered only when there are no transfers, so a flux with at
            // least one transfer never contains Exo-Csi.
            if (flux.Virements == null || !flux.Virements.Any())
                XmlWriteExoneration2009(flux.DepotActeVente, xmlWriter);

            XmlWriteActeVente2009(flux, xmlWriter, fluxComplet);
            XmlWriteD2048IMMSignees2009(flux.SynthesePVI, flux.DepotActeVente.PviSigne, fluxComplet, xmlWriter);
            XmlWriteInscriptionsSignees2009(flux.DepotActeVente.InscriptionsSigne, fluxComplet, xmlWriter);
            if (withPieceAnnexes)
                XmlWritePiecesAnnexes2009(flux.DepotActeVente, fluxComplet, xmlWriter);

            // WriteEndDocument closes every element still open, including the flux root, which has
            // no explicit WriteEndElement. Flush then pushes the buffered output to the underlying
            // stream, so nothing may be written afterwards.
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        #region SVD-CSI - element virement

        /// <summary>
        /// A null or empty sequence writes nothing. Each transfer is written through
        /// XmlWriteVirement2009 with its flag set to true.
        /// </summary>
        private static void XmlWriteVirements2009(IEnumerable<VirementCDC> virements, XmlWriter writer)
        {
            if (virements == null) return;
            foreach (var virement in virements)
                Serialisation2009.XmlWriteVirement2009(virement, writer, true);
        }
        #endregion

        #region SVD-CSI - element exoneration

        /// <summary>
        /// Nothing is written unless IsExoCsi is set. The inner exo-csi element needs a non-blank
        /// motif, so Exo-Csi can be written empty.
        /// </summary>
        private static void XmlWriteExoneration2009(DepotActeVente depot, XmlWriter writer)
        {
            if (!depot.IsExoCsi) return;

            writer.WriteStartElement("Exo-Csi", "http://teleactes.real.not/v2009");
            if (depot.IsExoCsi && depot.ExoCsi != null && !String.IsNullOrWhiteSpace(depot.ExoCsi.MotifExoneration))
                writer.WriteElementString("exo-csi", "http://teleactes.real.not/v2009", depot.ExoCsi.MotifExoneration);
            writer.WriteEndElement();
        }
        #endregion

        #endregion
        #endregion
        #region DEPOT

        /// <summary>
        /// Writes the depot element with the namespace passed explicitly on every child. The
        /// children follow in a fixed order: actionCH, nature, multidisposition, date, optional
        /// type-document, refusal data only when IsRefusPrealable, optional domicile-elu, extracts,
        /// then persons.
        /// </summary>
        public static void XmlWriteDepot2009(DepotActeDeVente acteDeVente, DepotActeVente depotActeVente, XmlWriter xw)
        {
            xw.WriteStartElement("depot", "http://teleactes.real.not/v2009");

            // Action Carnet
            XmlWriteActionCH2009Generique(acteDeVente.Formalite.ActionCH, "http://teleactes.real.not/v2009", "actionCH", xw);
            xw.WriteElementString("nature-formalite", "http://teleactes.real.not/v2009", acteDeVente.Formalite.NatureFormalite.GetXmlValue());
            // Lowercase literals are used because bool.ToString would give "True" or "False".
            xw.WriteElementString("multidisposition", "http://teleactes.real.not/v2009", (acteDeVente.Formalite.Multidisposition) ? "true" : "false");
            xw.WriteElementString("date-acte", "http://teleactes.real.not/v2009", XmlConvert.ToString(acteDeVente.Formalite.DateActe, "yyyy-MM-dd"));
            if (!String.IsNullOrEmpty(acteDeVente.Formalite.TypeDocument))
                xw.WriteElementString("type-document", "http://teleactes.real.not/v2009", acteDeVente.Formalite.TypeDocument);
            if (depotActeVente.IsRefusPrealable)
                XmlWriteRefus2009(depotActeVente.RefusAnnee, depotActeVente.RefusNumero, depotActeVente.RefusCode, xw);
            if (!String.IsNullOrEmpty(acteDeVente.Formalite.DomicileElu))
                xw.WriteElementString("domicile-elu", "http://teleactes.real.not/v2009", acteDeVente.Formalite.DomicileElu);

            // Each ExtraitM1 gives one extrait-m1 element with a trimmed number and a yyyy-MM-dd
            // date; an empty collection writes none.
            foreach (ExtraitM1 item in acteDeVente.ExtraitM1Collection)
            {
                xw.WriteStartElement("extrait-m1", "http://teleactes.real.not/v2009");
                xw.WriteElementString("numero", "http://teleactes.real.not/v2009", item.Numero.Trim());
                xw.WriteElementString("date", "http://teleactes.real.not/v2009", XmlConvert.ToString(item.Date, "yyyy-MM-dd"));
                xw.WriteEndElement(); // Fin extrait-m1
            }

            // Persons come last, after the extracts, just before the depot element is closed.
            XmlWrite2009Personnes(xw, acteDeVente.Formalite.Personnes);

            xw.WriteEndElement(); // Fin depot
        }

        #endregion
    }
}

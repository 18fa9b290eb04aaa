/*
 * Writes three kinds of filing batch as XML through a writer the caller supplies: an attestation
 * (ATTE), a regularisation of an inscription (BORR) and a regularisation of a sale filing (ATTR).
 * Each XmlWriteFlux… entry point opens a flux root in its own namespace and writes the label and
 * user blocks through helpers elsewhere in the partial class. It writes the transfer block where
 * that flux has one, then a body element in the v2009 namespace holding a depot block followed by
 * a formalite block. The XmlWriter is the only shared state, so helpers must run in this order
 * with the right parent element open, and each helper closes only the elements it opened. The
 * fluxComplet flag chooses between the signed act text and a shorter text, and it gates the annex
 * pieces.
 */
using System;
using System.Xml;
using ZalsaRen.Common;
using ZalsaRen.Common.ID4;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using TeleactesCommon = Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;

namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation
{
    public static partial class Serialisation2009
    {
        #region Ecriture

        #region FluxAtte

		/// <summary>
		/// Value of the Id attribute on every flux root written here. Being a public const, it is
		/// copied into any other assembly that reads it at compile time, so such assemblies must be
		/// rebuilt after a change.
		/// </summary>
		public const string IdFluxOT = "idFlux";
		
        /// <summary>
        /// Writes a complete ATTE flux. The virements block is written unconditionally here, unlike
        /// the ATTR flux, which skips it when the list is empty.
        /// </summary>
        public static void XmlWriteFluxAtte2009(FluxAtte flux, XmlWriter xmlWriter, bool fluxComplet)
        {
            xmlWriter.WriteStartElement("flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
            xmlWriter.WriteAttributeString("Id", IdFluxOT);
            XmlWriteLabel2009(flux.Label, xmlWriter);
            XmlWriteUsager2009(flux.Usager, xmlWriter);
            XmlWriteVirements2009(flux.Virements, xmlWriter);
            XmlWriteAtte2009(flux, xmlWriter, fluxComplet);
            // WriteEndDocument closes every element still open, including the flux root opened
            // above, so no matching WriteEndElement is needed. Flush then pushes buffered output
            // to the underlying stream so the caller can read it before disposing the writer.
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Builds the ATTE depot block from the formality data of acteDeVente and the refusal flags
        /// of depotActeVente. The nature is fixed to ATTE and multidisposition to false.
        /// </summary>
        private static void XmlWriteDepotAtte2009(DepotActeDeVente acteDeVente, DepotActeVente depotActeVente, XmlWriter xw)
        {
            xw.WriteStartElement("depot", "http://teleactes.real.not/v2009");
            XmlWriteActionCH2009Generique(acteDeVente.Formalite.ActionCH, "http://teleactes.real.not/v2009", "actionCH", xw);
            xw.WriteElementString("nature-formalite", "http://teleactes.real.not/v2009", EnumTools.GetXmlValue(NatureFormaliteAttestationImmo.ATTE));
            xw.WriteElementString("multidisposition", "http://teleactes.real.not/v2009", "false");

            // Dates are written as year-month-day with no time part. A DateActe left at its
            // default value is still written.
            xw.WriteElementString("date-acte", "http://teleactes.real.not/v2009", XmlConvert.ToString(acteDeVente.Formalite.DateActe, "yyyy-MM-dd"));
            // type-document is optional: null and empty strings both omit the element.
            if (!string.IsNullOrEmpty(acteDeVente.Formalite.TypeDocument))
                xw.WriteElementString("type-document", "http://teleactes.real.not/v2009", acteDeVente.Formalite.TypeDocument);

            // The refusal block is only emitted when a previous refusal is flagged, and it carries
            // that refusal's year, number and code.
            if (depotActeVente.IsRefusPrealable)
                XmlWriteRefus2009(depotActeVente.RefusAnnee, depotActeVente.RefusNumero, depotActeVente.RefusCode, xw);
            // One extrait-m1 element per entry, in collection order. An empty collection writes
            // nothing, and a null Numero throws at Trim.
            foreach (ExtraitM1 extraitM1 in acteDeVente.ExtraitM1Collection)
            {
                xw.WriteStartElement("extrait-m1", "http://teleactes.real.not/v2009");
                xw.WriteElementString("numero", "http://teleactes.real.not/v2009", extraitM1.Numero.Trim());
                xw.WriteElementString("date", "http://teleactes.real.not/v2009", XmlConvert.ToString(extraitM1.Date, "yyyy-MM-dd"));
                xw.WriteEndElement();
            }

            // Persons are written before domicile-elu, so the two elements keep this order in the
            // output.
            XmlWrite2009Personnes(xw, acteDeVente.Formalite.Personnes);
            if (!string.IsNullOrEmpty(acteDeVente.Formalite.DomicileElu))
                xw.WriteElementString("domicile-elu", "http://teleactes.real.not/v2009", acteDeVente.Formalite.DomicileElu);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the ATTE formalite block in fixed order: redacteur, rights, buyers, sellers,
        /// buildings, the single disposition, then raw text. acteDeVente is only needed by the
        /// disposition step.
        /// </summary>
        private static void XmlWriteFormaliteAtte2009(DepotActeVente acteVente, DepotActeDeVente acteDeVente, bool fluxComplet, XmlWriter xw)
        {
            xw.WriteStartElement("formalite", "http://teleactes.real.not/v2009");
            XmlWrite2009Redacteur(xw, acteVente.Redacteur);
            XmlWrite2009Droits(xw, acteVente.Droits2008);
            // Buyers and sellers share one layout, a parties element with trimmed identifier and
            // quality. They are told apart only by the qualite value and by their position, buyers
            // first.
            foreach (PartiesActe partiesActe in acteVente.Acquereurs)
            {
                xw.WriteStartElement("parties", "http://teleactes.real.not/v2009");
                xw.WriteElementString("identifiant", "http://teleactes.real.not/v2009", partiesActe.Identifiant.Trim());
                xw.WriteElementString("qualite", "http://teleactes.real.not/v2009", EnumTools.GetXmlValue(partiesActe.Qualite));

                // A party carrying both a natural and a legal person writes both children, natural
                // person first. A party with neither writes only identifier and quality.
                if (partiesActe.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("personne-physique", "http://teleactes.real.not/v2009");
                    // The extra true argument is passed here but not in the ATTR path. Its effect
                    // lies in XmlWritePersonnePhysique2009.
                    XmlWritePersonnePhysique2009(xw, partiesActe.ClientPersonnePhysique, true);
                    xw.WriteEndElement();
                }
                if (partiesActe.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("personne-morale", "http://teleactes.real.not/v2009");
                    XmlWritePersonneMorale2009(xw, partiesActe.ClientPersonneMorale);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            foreach (PartiesActe partiesActe in acteVente.Vendeurs)
            {
                xw.WriteStartElement("parties", "http://teleactes.real.not/v2009");
                xw.WriteElementString("identifiant", "http://teleactes.real.not/v2009", partiesActe.Identifiant.Trim());
                xw.WriteElementString("qualite", "http://teleactes.real.not/v2009", EnumTools.GetXmlValue(partiesActe.Qualite));

                if (partiesActe.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("personne-physique", "http://teleactes.real.not/v2009");
                    XmlWritePersonnePhysique2009(xw, partiesActe.ClientPersonnePhysique, true);
                    xw.WriteEndElement();
                }
                if (partiesActe.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("personne-morale", "http://teleactes.real.not/v2009");
                    XmlWritePersonneMorale2009(xw, partiesActe.ClientPersonneMorale);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            foreach (ImmeubleActe immeubleActe in acteVente.ImmeubleActeCollection)
            {
                // Each building is written under the element name immeuble-attestation. The ATTR
                // path instead wraps buildings in immeuble-regularisation.
                XmlWriteImmeuble2009(xw, "http://teleactes.real.not/v2009", "immeuble-attestation", immeubleActe.Immeuble, false);
            }
            XmlWriteDispositionAtte2009(xw, acteVente, acteDeVente);

            string texte;
            // A complete flux embeds the signed act. Otherwise the attestation text is used. Both
            // are framed by newlines.
            if (fluxComplet)
                texte = Environment.NewLine + acteVente.ActeVenteSigne + Environment.NewLine;
            else
                texte = Environment.NewLine + acteVente.TexteAtte + Environment.NewLine;
            // WriteRaw writes the text unescaped and directly inside formalite, with no wrapping
            // element, so the string must already be valid XML content or the document breaks.
            xw.WriteRaw(texte);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the one disposition of an ATTE, always numbered 1 and typed as a transfer of
        /// ownership. Elements given without a namespace take the namespace bound to the empty
        /// prefix, which is the v2009 default declared by the enclosing body element.
        /// </summary>
        private static void XmlWriteDispositionAtte2009(XmlWriter xw, ActeVente acteVente, DepotActeDeVente acteDeVente)
        {
            xw.WriteStartElement("disposition", "http://teleactes.real.not/v2009");
            xw.WriteElementString("identifiant-disposition", "1");
            xw.WriteElementString("type-disposition", EnumTools.GetXmlValue(TypeDisposition.Transfert_de_propriete));
            // ToString().ToLower() yields the lowercase text of the value. A bool True, for
            // example, becomes true.
            xw.WriteElementString("charges", acteDeVente.Formalite.Charges.ToString().ToLower());
            // The format gives at least one integer digit, exactly two decimals and no group
            // separator, and the US culture forces a dot. For example, 1234.5 becomes 1234.50 and
            // 0.456 becomes 0.46.
            xw.WriteElementString("prix-evaluation", acteVente.PrixVente.PrixTransaction.ToString("##########0.00", Constantes.US_CULTURE));
            // charge-augmentative is omitted when the amount is zero or negative.
            if (acteVente.PrixVente.ChargeAugmentative > 0)
                xw.WriteElementString("charge-augmentative", acteVente.PrixVente.ChargeAugmentative.ToString("##########0.00", Constantes.US_CULTURE));

            // With no acteDeVente the value 0 is written instead of the lowercased
            // CessionPartielle value.
            if (acteDeVente == null)
                xw.WriteElementString("cession-partielle", "0");
            else
                xw.WriteElementString("cession-partielle", acteDeVente.Formalite.CessionPartielle.ToString().ToLower());

            xw.WriteElementString("transfert-propriete", acteVente.PrixVente.TransfertPropriete.ToString().ToLower());
            // One modalite-paiement element per payment mode, in collection order, each mapped to
            // its XML value by EnumTools.
            foreach (ModalitePaiement modalitePaiement in acteVente.PrixVente.ModalitePaiementCollection)
                xw.WriteElementString("modalite-paiement", "http://teleactes.real.not/v2009", EnumTools.GetXmlValue(modalitePaiement));

            XmlWriteImmDisposition2009(xw, acteVente.ImmeubleActeCollection);
            // Buyers' dispositions are written before sellers', matching the order of the parties
            // elements above.
            XmlWritePartieDisposition2009(xw, acteVente.Acquereurs);
            XmlWritePartieDisposition2009(xw, acteVente.Vendeurs);

            xw.WriteEndElement();
        }

        #endregion

        /// <summary>
        /// Writes the ATTE body: depot first, then formalite, both inside one
        /// Attestation-apres-deces element. The two helpers receive the same pair of objects in
        /// swapped parameter order.
        /// </summary>
        public static void XmlWriteAtte2009(FluxAtte flux, XmlWriter xmlWriter, bool fluxComplet)
        {
            xmlWriter.WriteStartElement("Attestation-apres-deces", "http://teleactes.real.not/v2009");
            XmlWriteDepotAtte2009(flux.DepotActeDeVente, flux.DepotActeVente, xmlWriter);
            XmlWriteFormaliteAtte2009(flux.DepotActeVente, flux.DepotActeDeVente, fluxComplet, xmlWriter);
            xmlWriter.WriteEndElement();
        }

        #region FluxBorr

        /// <summary>
        /// Writes a complete BORR flux. It uses a single Virement written with a true flag rather
        /// than a list, and WriteEndDocument closes the flux root.
        /// </summary>
        public static void XmlWriteFluxBorr2009(FluxBorr flux, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
            xmlWriter.WriteAttributeString("Id", IdFluxOT);
            XmlWriteLabel2009(flux.Label, xmlWriter);
            XmlWriteUsager2009(flux.Usager, xmlWriter);
            XmlWriteVirement2009(flux.Virement, xmlWriter, true);
            XmlWriteBorr2009(flux, xmlWriter);
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Writes the BORR formalite: redacteur, creditors, debtors, encumbered buildings, the
        /// initial-formality reference, rights, and the regularisation text. The element order
        /// follows these calls.
        /// </summary>
        public static void XmlWriteFormaliteBorr2009(InscriptionHypothecaire inscription, XmlWriter xw)
        {
            xw.WriteStartElement("formalite", "http://teleactes.real.not/v2009");

            XmlWrite2009Redacteur(xw, inscription.Formalite.Redacteur);

            // Creditors are written before debtors, each through the same helper with the same
            // element names for natural and legal persons.
            foreach (PartiesInscription partiesInscription in inscription.Formalite.Creanciers)
                XmlWritePartiesInscript(xw, partiesInscription, "personne-physique", "personne-morale");
            foreach (PartiesInscription partiesInscription in inscription.Formalite.Debiteurs)
                XmlWritePartiesInscript(xw, partiesInscription, "personne-physique", "personne-morale");

            // Each encumbered building gets an immeuble-regularisation wrapper holding the
            // building, its sellers as plain strings, and one droit-acquereur per right holder.
            foreach (ImmeubleType immeubleActe in inscription.Formalite.ImmeubleGreveCollection)
            {
                xw.WriteStartElement("immeuble-regularisation", "http://teleactes.real.not/v2009");
                XmlWriteImmeuble2009(xw, "http://teleactes.real.not/v2009", "immeuble", immeubleActe, false);
                foreach (string vendeur in immeubleActe.VendeurCollection)
                    xw.WriteElementString("vendeur", "http://teleactes.real.not/v2009", vendeur);
                foreach (DroitAcquereurType droitPersonne in immeubleActe.DroitsPersonnesCollection)
                {
                    xw.WriteStartElement("droit-acquereur", "http://teleactes.real.not/v2009");
                    // Identifier and right type go in attributes here, not child elements. A null
                    // Identifier throws at Trim.
                    xw.WriteAttributeString("identifiant", droitPersonne.Identifiant.Trim());
                    xw.WriteAttributeString("type-droit", EnumTools.GetXmlValue(droitPersonne.TypeDroit));
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            XmlWriteFormaliteInitale2009(xw, inscription);
            XmlWrite2009Droits(xw, inscription.Formalite.Droits2008);

            xw.WriteStartElement("texte-regularisation", "http://teleactes.real.not/v2009");
            // Unlike the ATTE path, the text always comes from TexteBorr, and WriteRaw places it
            // unescaped inside texte-regularisation.
            string text = Environment.NewLine + inscription.Formalite.TexteBorr + Environment.NewLine;
            xw.WriteRaw(text);
            xw.WriteEndElement();

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the reference to the formality being regularised, from the inscription's
        /// InfoInscript data. The rejection date is written even when it holds its default value.
        /// </summary>
        private static void XmlWriteFormaliteInitale2009(XmlWriter xw, InscriptionHypothecaire inscription)
        {
            xw.WriteStartElement("formalite-initiale", "http://teleactes.real.not/v2009");
            xw.WriteElementString("code-ch-depot", inscription.ReguLElement.InfoInscript.CodeSages);
            xw.WriteStartElement("reference-formalite-initiale", "http://teleactes.real.not/v2009");
            // The reference body is written by WritereferenceFormaliteType1 inside
            // reference-formalite-initiale, and rejet-date follows it in the same element.
            WritereferenceFormaliteType1(inscription.ReguLElement.InfoInscript.TypeRefType1Type, xw);
            xw.WriteElementString("rejet-date", XmlConvert.ToString(inscription.ReguLElement.InfoInscript.DateRejet, "yyyy-MM-dd"));
            xw.WriteEndElement(); //refFormalite  
            xw.WriteEndElement(); //formalite   
        }

        /// <summary>
        /// Writes the BORR body: a Regularisation element holding the depot block and then the
        /// formalite block, both built from flux.Inscription.
        /// </summary>
        public static void XmlWriteBorr2009(FluxBorr flux, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("Regularisation", "http://teleactes.real.not/v2009");
            XmlWriteBorrDepot2009(flux.Inscription, xmlWriter);
            XmlWriteFormaliteBorr2009(flux.Inscription, xmlWriter);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the BORR depot block with fixed values: nature BORR, multidisposition false,
        /// type-document 2 and charges 0. The other fields are taken from inscription.Depot.
        /// </summary>
        public static void XmlWriteBorrDepot2009(InscriptionHypothecaire inscription, XmlWriter xw)
        {
            xw.WriteStartElement("depot", "http://teleactes.real.not/v2009");

            XmlWriteActionCH2009Generique(inscription.Depot.ActionCH, "http://teleactes.real.not/v2009", "actionCH", xw);
            xw.WriteElementString("nature-formalite", "http://teleactes.real.not/v2009", EnumTools.GetXmlValue(NatureFormaliteRegularisation.BORR));
            xw.WriteElementString("multidisposition", "http://teleactes.real.not/v2009", "false");

            xw.WriteElementString("date-acte", "http://teleactes.real.not/v2009", XmlConvert.ToString(inscription.Depot.DateActe, "yyyy-MM-dd"));
            xw.WriteElementString("date-effet", "http://teleactes.real.not/v2009", XmlConvert.ToString(inscription.Depot.DateEffet, "yyyy-MM-dd"));
            xw.WriteElementString("type-document", "http://teleactes.real.not/v2009", "2");
            // DateTime.MinValue marks an unknown initial-formality date, and in that case the
            // element is omitted.
            if (inscription.ReguLElement.InscriptBase.DateIntegrationFIDJI != DateTime.MinValue)
                xw.WriteElementString("date-formalite-initiale", "http://teleactes.real.not/v2009", XmlConvert.ToString(inscription.ReguLElement.InscriptBase.DateIntegrationFIDJI, "yyyy-MM-dd"));
            xw.WriteElementString("charges", "0");
            if (!string.IsNullOrEmpty(inscription.Depot.DomicileElu))
                xw.WriteElementString("domicile-elu", "http://teleactes.real.not/v2009", inscription.Depot.DomicileElu);

            // Persons are written only when both Beneficiaire and Disposant are non-empty. If
            // either is missing, the whole persons block is left out.
            if (!string.IsNullOrEmpty(inscription.Depot.Personnes.Beneficiaire) && !string.IsNullOrEmpty(inscription.Depot.Personnes.Disposant))
                XmlWrite2009Personnes(xw, inscription.Depot.Personnes);
            xw.WriteEndElement();
        }

        #endregion

        #region FluxAttr

        /// <summary>
        /// Writes a complete ATTR flux. The virements block is written only when the list holds at
        /// least one entry.
        /// </summary>
        public static void XmlWriteFluxAttr2009(FluxAttr flux, XmlWriter xmlWriter, bool fluxComplet)
        {
            xmlWriter.WriteStartElement("flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
            xmlWriter.WriteAttributeString("Id", IdFluxOT);
            XmlWriteLabel2009(flux.Label, xmlWriter);
            XmlWriteUsager2009(flux.Usager, xmlWriter);
            if (flux.Virements.Count > 0)
                XmlWriteVirements2009(flux.Virements, xmlWriter);
            XmlWriteAttr2009(flux, xmlWriter, fluxComplet);
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Writes the ATTR formalite: redacteur, buyers, sellers, buildings, initial-formality
        /// reference, rights, then the text in texte-regularisation. There is no disposition block,
        /// unlike ATTE.
        /// </summary>
        public static void XmlWriteFormaliteAttr2009(DepotActeVente acteVente, bool fluxComplet, XmlWriter xw)
        {
            xw.WriteStartElement("formalite", "http://teleactes.real.not/v2009");
            XmlWrite2009Redacteur(xw, acteVente.Redacteur);
            foreach (PartiesActe partiesActe in acteVente.Acquereurs)
            {
                xw.WriteStartElement("parties", "http://teleactes.real.not/v2009");
                // identifiant and qualite are written without a namespace argument, so they take
                // the default namespace in scope.
                xw.WriteElementString("identifiant", partiesActe.Identifiant.Trim());
                xw.WriteElementString("qualite", EnumTools.GetXmlValue(partiesActe.Qualite));

                // In this path a legal person is written before a natural person. A party with
                // both gets both children.
                if (partiesActe.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("personne-morale", "http://teleactes.real.not/v2009");
                    XmlWritePersonneMorale2009(xw, partiesActe.ClientPersonneMorale);
                    xw.WriteEndElement();
                }
                if (partiesActe.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("personne-physique", "http://teleactes.real.not/v2009");
                    XmlWritePersonnePhysique2009(xw, partiesActe.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            foreach (PartiesActe partiesActe in acteVente.Vendeurs)
            {
                xw.WriteStartElement("parties", "http://teleactes.real.not/v2009");
                xw.WriteElementString("identifiant", partiesActe.Identifiant.Trim());
                xw.WriteElementString("qualite", EnumTools.GetXmlValue(partiesActe.Qualite));

                if (partiesActe.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("personne-morale", "http://teleactes.real.not/v2009");
                    XmlWritePersonneMorale2009(xw, partiesActe.ClientPersonneMorale);
                    xw.WriteEndElement();
                }
                if (partiesActe.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("personne-physique", "http://teleactes.real.not/v2009");
                    XmlWritePersonnePhysique2009(xw, partiesActe.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            foreach (ImmeubleActe immeubleActe in acteVente.ImmeubleActeCollection)
            {
                xw.WriteStartElement("immeuble-regularisation", "http://teleactes.real.not/v2009");
                XmlWriteImmeuble2009(xw, "http://teleactes.real.not/v2009", "immeuble", immeubleActe.Immeuble, false);
                foreach (string vendeur in immeubleActe.VendeurCollection)
                    xw.WriteElementString("vendeur", "http://teleactes.real.not/v2009", vendeur);
                // Rights come from DroitAcquereurCollection of the sale's building, whereas the
                // BORR path reads DroitsPersonnesCollection.
                foreach (DroitAcquereurType droitPersonne in immeubleActe.DroitAcquereurCollection)
                {
                    xw.WriteStartElement("droit-acquereur", "http://teleactes.real.not/v2009");
                    xw.WriteAttributeString("identifiant", droitPersonne.Identifiant.Trim());
                    xw.WriteAttributeString("type-droit", EnumTools.GetXmlValue(droitPersonne.TypeDroit));
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            // Resolves to the DepotActeVente overload below, which reads InfoDepot instead of
            // InfoInscript.
            XmlWriteFormaliteInitale2009(xw, acteVente);
            XmlWrite2009Droits(xw, acteVente.Droits2008);

            xw.WriteStartElement("texte-regularisation", "http://teleactes.real.not/v2009");
            string texte;
            // Same choice as the ATTE path: signed act for a complete flux, TexteAttr otherwise.
            // The text is written raw.
            if (fluxComplet)
                texte = Environment.NewLine + acteVente.ActeVenteSigne + Environment.NewLine;
            else
                texte = Environment.NewLine + acteVente.TexteAttr + Environment.NewLine;
            xw.WriteRaw(texte);
            xw.WriteEndElement();
            // Closes formalite. The preceding call closes texte-regularisation.
            xw.WriteEndElement();
        }

        /// <summary>
        /// Same layout as the inscription overload, but fed from ReguLElement.InfoDepot of the sale
        /// filing.
        /// </summary>
        private static void XmlWriteFormaliteInitale2009(XmlWriter xw, DepotActeVente acteVente)
        {
            xw.WriteStartElement("formalite-initiale", "http://teleactes.real.not/v2009");
            xw.WriteElementString("code-ch-depot", acteVente.ReguLElement.InfoDepot.CodeSages);
            xw.WriteStartElement("reference-formalite-initiale", "http://teleactes.real.not/v2009");
            WritereferenceFormaliteType1(acteVente.ReguLElement.InfoDepot.TypeRefType1Type, xw);
            xw.WriteElementString("rejet-date", XmlConvert.ToString(acteVente.ReguLElement.InfoDepot.DateRejet, "yyyy-MM-dd"));
            xw.WriteEndElement(); //refFormalite
            xw.WriteEndElement(); //formalite
        }

        /// <summary>
        /// Writes the ATTR body: a Regularisation element whose depot and formalite blocks both
        /// come from flux.DepotActeVente.
        /// </summary>
        public static void XmlWriteAttr2009(FluxAttr flux, XmlWriter xmlWriter, bool fluxComplet)
        {
            xmlWriter.WriteStartElement("Regularisation", "http://teleactes.real.not/v2009");
            XmlWriteAttrDepot2009(flux.DepotActeVente, xmlWriter);
            XmlWriteFormaliteAttr2009(flux.DepotActeVente, fluxComplet, xmlWriter);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Most fields come from the nested DepotActeDeVente. Only the initial-formality date comes
        /// from ReguLElement.DepotBase, and a null DepotActeDeVente throws on its first use.
        /// </summary>
        public static void XmlWriteAttrDepot2009(DepotActeVente acteVente, XmlWriter xw)
        {
            DepotActeDeVente acteDeVente = acteVente.DepotActeDeVente;
            xw.WriteStartElement("depot", "http://teleactes.real.not/v2009");

            XmlWriteActionCH2009Generique(acteDeVente.Formalite.ActionCH, "http://teleactes.real.not/v2009", "actionCH", xw);
            xw.WriteElementString("nature-formalite", "http://teleactes.real.not/v2009", EnumTools.GetXmlValue(NatureFormaliteRegularisation.ATTR));
            xw.WriteElementString("multidisposition", "http://teleactes.real.not/v2009", "false");
            xw.WriteElementString("date-acte", "http://teleactes.real.not/v2009", XmlConvert.ToString(acteDeVente.Formalite.DateActe, "yyyy-MM-dd"));
            if (!string.IsNullOrEmpty(acteDeVente.Formalite.TypeDocument))
                xw.WriteElementString("type-document", "http://teleactes.real.not/v2009", acteDeVente.Formalite.TypeDocument);

            // As in BORR, DateTime.MinValue means no known initial-formality date, so the element
            // is omitted.
            if (acteVente.ReguLElement.DepotBase.DateIntegrationFIDJI != DateTime.MinValue)
                xw.WriteElementString("date-formalite-initiale", "http://teleactes.real.not/v2009", XmlConvert.ToString(acteVente.ReguLElement.DepotBase.DateIntegrationFIDJI, "yyyy-MM-dd"));

            // Here domicile-elu is written before the extrait-m1 entries, the reverse of the ATTE
            // depot order, and there is no persons block.
            if (!string.IsNullOrEmpty(acteDeVente.Formalite.DomicileElu))
                xw.WriteElementString("domicile-elu", "http://teleactes.real.not/v2009", acteDeVente.Formalite.DomicileElu);

            foreach (ExtraitM1 extraitM1 in acteDeVente.ExtraitM1Collection)
            {
                xw.WriteStartElement("extrait-m1", "http://teleactes.real.not/v2009");
                xw.WriteElementString("numero", "http://teleactes.real.not/v2009", extraitM1.Numero.Trim());
                xw.WriteElementString("date", "http://teleactes.real.not/v2009", XmlConvert.ToString(extraitM1.Date, "yyyy-MM-dd"));
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes annex pieces only for a complete flux: every survey document, then every
        /// civil-status check. When fluxComplet is false, nothing is written.
        /// </summary>
        private static void XmlWritePiecesAnnexes2009(DepotActeVente depot,bool fluxComplet,  XmlWriter xmlWriter)
        {
            if(fluxComplet)
            { 
                foreach (DocumentArpentage document in depot.DocumentsArpentages)
                {
                    XmlWriteDocumentArpentage2009(document, fluxComplet, xmlWriter);
                }
                foreach(VerifEtatCivil item in depot.VerifEtatCivils)
                {
                    XmlWriteVerifFicationEtatCivil2009(item, fluxComplet, xmlWriter);
                }
            }
        }

        /// <summary>
        /// Writes one survey document as a PieceAnnexe holding its type code DA, the PDF as Base64
        /// text, an optional date, and an identifier block.
        /// </summary>
        public static void XmlWriteDocumentArpentage2009(DocumentArpentage documentArpentage, bool fluxComplet, XmlWriter xmlWriter)
        {             
            xmlWriter.WriteStartElement("PieceAnnexe", "http://teleactes.real.not/v2009");
            xmlWriter.WriteElementString("type-piece", "http://teleactes.real.not/v2009", "DA");

            xmlWriter.WriteElementString("document-joint", "http://teleactes.real.not/v2009", documentArpentage.PdfBase64);
            // A DatePiece left at default(DateTime) means no date, and the element is skipped.
            if(documentArpentage.DatePiece != default(DateTime))
                xmlWriter.WriteElementString("date-piece", "http://teleactes.real.not/v2009", XmlConvert.ToString(documentArpentage.DatePiece, "yyyy-MM-dd"));
            xmlWriter.WriteStartElement("identifiant-da-piece-annexe", "http://teleactes.real.not/v2009");
            // PadRight appends zeros up to three characters, so 75 becomes 750 and 2A becomes 2A0.
            // A null value stays null through the ?. operator.
            xmlWriter.WriteElementString("numero-departement", "http://teleactes.real.not/v2009", documentArpentage.NumeroDepartement?.PadRight(3, '0'));
            xmlWriter.WriteElementString("code-insee-commune", "http://teleactes.real.not/v2009", documentArpentage.CodeInseeCommune);
            // An empty prefix is replaced with 000 on the document object itself. The change
            // therefore outlives this call and appears in later reads of that object.
            if (string.IsNullOrEmpty(documentArpentage.PrefixeCommuneFusionnee)) 
                documentArpentage.PrefixeCommuneFusionnee = "000";
            xmlWriter.WriteElementString("prefixe-commune-fusionnee", "http://teleactes.real.not/v2009", documentArpentage.PrefixeCommuneFusionnee);
            // PadLeft zero-fills to six characters, so 42 becomes 000042. Longer values are left
            // unchanged.
            xmlWriter.WriteElementString("numero-ordre", "http://teleactes.real.not/v2009", documentArpentage.NumeroOrdre?.PadLeft(6, '0'));          
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();
        }


        #endregion

        #endregion
    }
}

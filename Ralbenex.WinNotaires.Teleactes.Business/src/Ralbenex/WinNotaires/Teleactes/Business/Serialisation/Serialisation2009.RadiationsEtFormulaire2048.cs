/*
 * Serialises notarial filing documents into XML through a caller-supplied XmlWriter: a
 * civil-status check attachment, full and simplified security-release (radiation) documents, the
 * synthesis and filing blocks of form 2048-IMM, and that form's common elements. Each public entry
 * point either writes one element tree and leaves the writer open, or, in the Flux and Doc
 * variants, writes a complete document and then calls WriteEndDocument and Flush. The Flux
 * variants first open a flux root carrying the IdFluxOT identifier, then write label, user and
 * transfer blocks through shared helpers of this class before the radiation body. Every private
 * writer works on the same writer instance and relies on its current position, so calls must run
 * in the order shown and each must close exactly the elements it opens.
 */
namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml;
    using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
    using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo;
    using Ralbenex.WinNotaires.Teleactes.Business.Radiations;
    using Ralbenex.WinNotaires.Teleactes.Common.Depot;
    using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
    using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
    using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
    using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
    using ZalsaRen.WinNotaires.Common;
    using ZalsaRen.WinNotaires.Common.Teleactes;
    using ZalsaRen.Common;
    using static ZalsaRen.WinNotaires.Business.GapExtensions; // GetXmlValue(Enum)
    using Ralbenex.WinNotaires.Teleactes.Common.Frais;

    /// <summary>
    /// la classe Serialisation2009 effectue la serialisation pour les documents du projet 2009
    /// </summary>
    public static partial class Serialisation2009
    {
        public static void XmlWriteVerifFicationEtatCivil2009(VerifEtatCivil verifEtatCivil, bool fluxComplet, XmlWriter xmlWriter)
        {
            // Writes one PieceAnnexe of type DEC that holds the base64 PDF and an identity block;
            // the three elements opened here (PieceAnnexe, identifiant-dec-piece-annexe,
            // titulaire) are closed in reverse order at the end.
            xmlWriter.WriteStartElement("PieceAnnexe", "http://teleactes.real.not/v2009");
            xmlWriter.WriteElementString("type-piece", "http://teleactes.real.not/v2009", "DEC");
            xmlWriter.WriteElementString("document-joint", "http://teleactes.real.not/v2009", verifEtatCivil.PdfBase64);
            xmlWriter.WriteStartElement("identifiant-dec-piece-annexe", "http://teleactes.real.not/v2009");

            xmlWriter.WriteStartElement("titulaire", "http://teleactes.real.not/v2009");

            xmlWriter.WriteElementString("nom", "http://teleactes.real.not/v2009", verifEtatCivil.Nom);
            // Each first name becomes an empty prenom element whose position number and text are
            // carried as attributes rather than content; an empty collection writes no prenom at
            // all.
            foreach (PrenomEtatCivilType prenomEtatCivil in verifEtatCivil.PrenomCollection)
            {
                xmlWriter.WriteStartElement("prenom", "http://teleactes.real.not/v2009");
                xmlWriter.WriteAttributeString("numero", prenomEtatCivil.Numero.ToString());
                xmlWriter.WriteAttributeString("prenom", prenomEtatCivil.Prenom);
                xmlWriter.WriteEndElement();
            }

            // A default DateTime (year 1, January 1) is treated as an unknown birth date, so the
            // element is left out instead of writing 0001-01-01.
            if (verifEtatCivil.DateNaissance != new DateTime())
                xmlWriter.WriteElementString("date-naissance", "http://teleactes.real.not/v2009", XmlConvert.ToString(verifEtatCivil.DateNaissance, "yyyy-MM-dd"));

            xmlWriter.WriteElementString("identifiant", "http://teleactes.real.not/v2009", verifEtatCivil.Identifiant);

            // The three WriteEndElement calls close titulaire, then identifiant-dec-piece-annexe,
            // then PieceAnnexe, matching the nesting opened above.
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();
        }

        #region pour les commandes passées par radiations

        /// <summary>
        /// écriture du document deImpôts correspondant à un flux de radiation de sûretés
        /// </summary>
        /// <param name="flux"></param>
        /// <param name="xmlWriter"></param>
        public static void XmlWriteFluxRadiation2009(FluxRadiation flux, XmlWriter xmlWriter)
        {
            // The flux root is left open on purpose: the label, user, transfer and radiation
            // blocks are written inside it, and WriteEndDocument then closes it.
            xmlWriter.WriteStartElement("flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
            xmlWriter.WriteAttributeString("Id", IdFluxOT);
            XmlWriteLabel2009(flux.Label, xmlWriter);
            XmlWriteUsager2009(flux.Usager, xmlWriter);
            XmlWriteVirement2009(flux.Virement, xmlWriter, true);
            XmlWriteRadiation2009(flux.Radiation, xmlWriter);
            // WriteEndDocument closes every element still open, including flux, and Flush pushes
            // buffered output to the underlying stream or writer.
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// ecriture de la partie Radiation du document d'Impots
        /// </summary>
        /// <param name="radiation"></param>
        /// <param name="xw"></param>
        private static void XmlWriteRadiation2009(Radiation radiation, XmlWriter xw)
        {
            // Radiation holds two children in this order: depot, then formalite.
            xw.WriteStartElement("Radiation", "http://teleactes.real.not/v2009");
            xw.WriteStartElement("depot", "http://teleactes.real.not/v2009");
            // The action block is written first inside depot, ahead of nature-formalite.
            XmlWriteActionCH2009(radiation, xw);
            xw.WriteElementString("nature-formalite", "http://teleactes.real.not/v2009", radiation.Depot.NatureFormalite.GetXmlValue());
            // Dates use the yyyy-MM-dd pattern, so the time part is dropped; 25 June 2014 at 14:30
            // becomes 2014-06-25.
            xw.WriteElementString("date-acte", "http://teleactes.real.not/v2009", XmlConvert.ToString(radiation.Depot.DateActe, "yyyy-MM-dd"));
            xw.WriteElementString("date-inscription-initiale", "http://teleactes.real.not/v2009", XmlConvert.ToString(radiation.Depot.DateInscriptionInitiale, "yyyy-MM-dd"));
            // The value's text is lowercased, so a value printing as True is written as true.
            xw.WriteElementString("charges", "http://teleactes.real.not/v2009", radiation.Depot.Charges.ToString().ToLower());
            // The refusal block (year, number, code) is written only when the deposit is flagged
            // as a prior refusal.
            if (radiation.Depot.IsRefusPrealable)
                XmlWriteRefus2009(radiation.Depot.RefusAnnee, radiation.Depot.RefusNumero, radiation.Depot.RefusCode, xw);

            // domicile-elu is optional and is left out when null or empty.
            if (!string.IsNullOrEmpty(radiation.Depot.DomicileElu))
                xw.WriteElementString("domicile-elu", "http://teleactes.real.not/v2009", radiation.Depot.DomicileElu);

            XmlWrite2009Personnes(xw, radiation.Depot.Personnes);
            // depot is closed here, before the formalite call, so formalite becomes its sibling
            // under Radiation and not its child.
            xw.WriteEndElement();

            XmlWrite2009RadiationFormalite(xw, radiation);

            xw.WriteEndElement();
        }

        private static void XmlWrite2009RadiationFormalite(XmlWriter xw, Radiation radiation)
        {
            // The children of formalite have a fixed order: drafter, initial inscription,
            // renewals, amendments, rights, creditors, debtors, encumbered buildings, then the
            // free text.
            xw.WriteStartElement("formalite", "http://teleactes.real.not/v2009");

            XmlWrite2009Redacteur(xw, radiation.Formalite.Redacteur);

            xw.WriteStartElement("inscription-initiale", "http://teleactes.real.not/v2009");
            xw.WriteElementString("code-ch-depot", "http://teleactes.real.not/v2009", radiation.Formalite.InscriptionInitiale.CodeSages);

            xw.WriteStartElement("reference-inscription-initiale", "http://teleactes.real.not/v2009");
            // Type1 takes precedence over Type2; when both are null,
            // reference-inscription-initiale is written empty.
            if (radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1 != null)
            {
                WritereferenceFormaliteType1(radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1, xw);
            }
            else
            {
                if (radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2 != null)
                {
                    WritereferenceFormaliteType2(radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2, xw);
                }
            }
            // These two calls close reference-inscription-initiale and then inscription-initiale.
            xw.WriteEndElement();
            xw.WriteEndElement();

            // Each renewal gets its own element holding its deposit code and a reference, using
            // the same Type1-before-Type2 precedence as the initial inscription.
            foreach (RenouvellementInscription renouvellement in radiation.Formalite.RenouvellementInscriptionCollection)
            {
                xw.WriteStartElement("renouvellement-inscription", "http://teleactes.real.not/v2009");
                xw.WriteElementString("code-ch-depot", "http://teleactes.real.not/v2009", renouvellement.CodeCHDepot);
                xw.WriteStartElement("reference-renouvellement-inscription", "http://teleactes.real.not/v2009");
                if (renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType1 != null)
                {
                    WritereferenceFormaliteType1(renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType1, xw);
                }
                else
                {
                    if (renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType2 != null)
                    {
                        WritereferenceFormaliteType2(renouvellement.ReferenceRenouvellementInscription.ReferenceFormaliteType2, xw);
                    }
                }
                xw.WriteEndElement();
                xw.WriteEndElement();
            }

            // An amendment reference supports only the Type1 form, written through the
            // radiation-specific writer; without it the reference element stays empty.
            foreach (AvenantInscription avenant in radiation.Formalite.AvenantInscriptionCollection)
            {
                xw.WriteStartElement("avenant-inscription", "http://teleactes.real.not/v2009");
                xw.WriteElementString("code-ch-depot", "http://teleactes.real.not/v2009", avenant.CodeCHDepot);
                xw.WriteStartElement("reference-avenant-inscription", "http://teleactes.real.not/v2009");
                if (avenant.ReferenceFormaliteType1 != null)
                {
                    WritereferenceFormaliteType1Radiation(avenant.ReferenceFormaliteType1, xw);
                }

                xw.WriteEndElement();
                xw.WriteEndElement();
            }

            XmlWrite2009Droits(xw, radiation.Formalite.Droits2008);

            // Creditors are written before debtors, and both lists produce identically shaped
            // parties elements; the identifier is trimmed of surrounding spaces.
            foreach (PartiesInscription partInscription in radiation.Formalite.Creanciers)
            {
                xw.WriteStartElement("parties", "http://teleactes.real.not/v2009");
                xw.WriteElementString("identifiant", partInscription.Identifiant.Trim());
                xw.WriteElementString("qualite", partInscription.Qualite.GetXmlValue());
                // The legal-person and natural-person checks are independent, so a party with both
                // set gets both blocks, and a party with neither gets only identifiant and
                // qualite.
                if (partInscription.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("client-personne-morale", "http://teleactes.real.not/v2009");
                    XmlWritePersonneMorale2009(xw, partInscription.ClientPersonneMorale);
                    xw.WriteEndElement();
                }

                if (partInscription.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("client-personne-physique", "http://teleactes.real.not/v2009");
                    XmlWritePersonnePhysique2009(xw, partInscription.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }

                xw.WriteEndElement();
            }

            // Debtors repeat the creditor layout exactly, following them in the same formalite.
            foreach (PartiesInscription partInscription in radiation.Formalite.Debiteurs)
            {
                xw.WriteStartElement("parties", "http://teleactes.real.not/v2009");
                xw.WriteElementString("identifiant", partInscription.Identifiant.Trim());
                xw.WriteElementString("qualite", partInscription.Qualite.GetXmlValue());
                if (partInscription.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("client-personne-morale", "http://teleactes.real.not/v2009");
                    XmlWritePersonneMorale2009(xw, partInscription.ClientPersonneMorale);
                    xw.WriteEndElement();
                }

                if (partInscription.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("client-personne-physique", "http://teleactes.real.not/v2009");
                    XmlWritePersonnePhysique2009(xw, partInscription.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }

                xw.WriteEndElement();
            }

            // immeuble-greve elements are written only when at least one encumbered building
            // exists.
            if (radiation.Formalite.ImmeubleGreveCollection.Count > 0)
                XmlWriteImmeubles2009(xw, "http://teleactes.real.not/v2009", "immeuble-greve", radiation.Formalite.ImmeubleGreveCollection, true);

            // The free text is wrapped in newlines and passed to WriteRaw, so it is emitted
            // without escaping; it must already be well-formed markup for the output to parse. It
            // forms the last content of formalite.
            StringBuilder builder = new System.Text.StringBuilder(Environment.NewLine).Append(radiation.Formalite.TexteRadiation).Append(Environment.NewLine);
            xw.WriteRaw(builder.ToString());

            xw.WriteEndElement();
        }
        
        /// <summary>
        /// écriture du document d'Impots Radiation de sûretés
        /// </summary>
        /// <param name="radiation"></param>
        /// <param name="xw"></param>
        public static void XmlWriteRadiationDoc2009(Radiation radiation, XmlWriter xw)
        {
            // Unlike XmlWriteFluxRadiation2009, no flux wrapper, label, user or transfer block is
            // written, so Radiation becomes the document root.
            XmlWriteRadiation2009(radiation, xw);
            xw.WriteEndDocument();
            xw.Flush();
        }

        private static void WritereferenceFormaliteType1Radiation(RefType1DateType referenceFormaliteType1, XmlWriter xw)
        {
            // Year and batch number are trimmed; the batch letter is an enum converted through
            // GetXmlValue.
            xw.WriteElementString("annee", "http://teleactes.real.not/v2009", referenceFormaliteType1.Annee.Trim());
            xw.WriteElementString("lettre-enliassement", "http://teleactes.real.not/v2009", referenceFormaliteType1.Lettre_enliassement.GetXmlValue());
            xw.WriteElementString("numero-enliassement", "http://teleactes.real.not/v2009", referenceFormaliteType1.Numero_enliassement.Trim());
        }

        #endregion

        #region écriture d'une Radiation Simplifiee

        /// <summary>
        /// écriture du document deImpôts correspondant à un flux de radiation de sûretés
        /// </summary>
        /// <param name="flux"></param>
        /// <param name="xmlWriter"></param>
        public static void XmlWriteFluxRadiationSimplifiee2009(FluxRadiationSimple flux, XmlWriter xmlWriter)
        {
            // Same envelope as the full radiation flux: a flux root with the IdFluxOT identifier,
            // then label, user and transfer, before the simplified body.
            xmlWriter.WriteStartElement("flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
            
            xmlWriter.WriteAttributeString("Id", IdFluxOT);
            XmlWriteLabel2009(flux.Label, xmlWriter);
            XmlWriteUsager2009(flux.Usager, xmlWriter);
            XmlWriteVirement2009(flux.Virement, xmlWriter, true);

            XmlWriteRadiationSimplifiee2009(flux.Radiation, xmlWriter);
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Ecriture du document Radiation simplifiée (Rsimp)
        /// </summary>
        /// <param name="radiation"></param>
        /// <param name="xw"></param>
        private static void XmlWriteRadiationSimplifiee2009(RadiationSimplifiee radiation, XmlWriter xw)
        {
            // The simplified depot carries only action, nature, act date and an optional refusal,
            // and its refusal flags are read from the radiation itself rather than from Depot.
            xw.WriteStartElement("Radiation-Simplifiee", "http://teleactes.real.not/v2009");
            xw.WriteStartElement("depot", "http://teleactes.real.not/v2009");
            XmlWriteActionCH2009(radiation, xw);
            xw.WriteElementString("nature-formalite", "http://teleactes.real.not/v2009", radiation.Depot.NatureFormalite.GetXmlValue());
            xw.WriteElementString("date-acte", "http://teleactes.real.not/v2009", XmlConvert.ToString(radiation.Depot.DateActe, "yyyy-MM-dd"));
            if (radiation.IsRefusPrealable)
                XmlWriteRefus2009(radiation.RefusAnnee, radiation.RefusNumero, radiation.RefusCode, xw);
            // depot is closed before formalite is written, so the two are siblings under
            // Radiation-Simplifiee.
            xw.WriteEndElement(); //depot

            XmlWrite2009RadiationSimplifieeFormalite(xw, radiation);
            xw.WriteEndElement();
        }
        private static void XmlWrite2009RadiationSimplifieeFormalite(XmlWriter xw, RadiationSimplifiee radiation)
        {
            xw.WriteStartElement("formalite", "http://teleactes.real.not/v2009");
            XmlWrite2009Redacteur(xw, radiation.Formalite.Redacteur);
            // The count is taken from the same SureteRadiees collection that
            // WriteSuretesRadiees2009 walks next, so it matches the number of suretes-radiees
            // elements; for example, three entries give 3 followed by three blocks.
            xw.WriteElementString("nombre-suretes-radiees", "http://teleactes.real.not/v2009", radiation.Formalite.SureteRadiees.Count.ToString());
            WriteSuretesRadiees2009(xw, radiation);

            // As in the full radiation, the free text is emitted raw between newlines as the last
            // content of formalite.
            StringBuilder builder = new System.Text.StringBuilder(Environment.NewLine).Append(radiation.Formalite.TexteRadiation).Append(Environment.NewLine);
            xw.WriteRaw(builder.ToString());
            xw.WriteEndElement();
        }

        public static void WriteSuretesRadiees2009(XmlWriter xw, RadiationSimplifiee radiation)
        {
            // Each released security gets its initial inscription and its rights; encumbered
            // buildings are added only for the RAST nature.
            foreach (SuretesRadiees suretesRadiees in radiation.Formalite.SureteRadiees)
            {
                xw.WriteStartElement("suretes-radiees", "http://teleactes.real.not/v2009");
                WriteInscriptionInitiale2009(xw, suretesRadiees.InscriptionInitiale);
                XmlWrite2009Droits(xw, suretesRadiees.Droits2008);
                // Under RAST, the buildings call runs even when the collection is empty, unlike
                // the full radiation, which checks Count first.
                if (radiation.Depot.NatureFormalite.Equals(NatureFormaliteRadiationSimplifiee.RAST))
                    XmlWriteImmeubles2009(xw, "http://teleactes.real.not/v2009", "immeuble-greve", suretesRadiees.ImmeubleGreveCollection, true);

                xw.WriteEndElement();
            }

        }

        public static void WriteInscriptionInitiale2009(XmlWriter xw, InscriptionInitiale inscriptionInitiale)
        {
            xw.WriteStartElement("inscription-initiale", "http://teleactes.real.not/v2009");
            xw.WriteElementString("code-ch-depot", "http://teleactes.real.not/v2009", inscriptionInitiale.CodeSages);
            // The inscription date is formatted as yyyy-MM-dd, dropping any time part.
            xw.WriteElementString("date-inscription-initiale", "http://teleactes.real.not/v2009", XmlConvert.ToString(inscriptionInitiale.DateInscription, "yyyy-MM-dd"));
            
            xw.WriteStartElement("reference-inscription-initiale", "http://teleactes.real.not/v2009");
            // Type1 wins over Type2; with both null, reference-inscription-initiale stays empty.
            if (inscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1 != null)
                WritereferenceFormaliteType1(inscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1, xw);
            else if (inscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2 != null)
                WritereferenceFormaliteType2(inscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2, xw);

            xw.WriteEndElement(); //reference-inscription-initiales
            xw.WriteEndElement();
        }
     
        /// <summary>
        /// écriture du document d'Impots Radiation simplifiée de sûretés
        /// </summary>
        /// <param name="radiation"></param>
        /// <param name="xw"></param>
        public static void XmlWriteRadiationSimplifieeDoc2009(RadiationSimplifiee radiation, XmlWriter xw)
        {
            // The document variant makes Radiation-Simplifiee the root, with no flux envelope.
            XmlWriteRadiationSimplifiee2009(radiation, xw);
            xw.WriteEndDocument();
            xw.Flush();
        }

        #endregion

        #region écriture Plv.

        /// <summary>
        /// écriture du document d'impots D2408 IMM signées
        /// </summary>
        /// <param name="synthese"></param>
        /// <param name="pviSignees"></param>
        /// <param name="fluxComplet"></param>
        /// <param name="xmlWriter"></param>
        public static void XmlWriteD2048IMMSignees2009(SituationPviCollection synthese, string pviSignees, bool fluxComplet, XmlWriter xmlWriter)
        {
            // When fluxComplet is false, nothing is written: no D-2048-IMM element and no
            // synthesis.
            if (fluxComplet)
            {
                // The synthesis block is written first, then the signed PVI content is embedded
                // raw in the same D-2048-IMM element.
                xmlWriter.WriteStartElement("D-2048-IMM", "http://teleactes.real.not/v2009");
                XmlWriteSynthese2048IMM2009(synthese, xmlWriter);
                XmlWriteDepot2048IMM2009(pviSignees, xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }
        private static void XmlWriteDepot2048IMM2009(string pviSignees, XmlWriter xmlWriter)
        {
            // Only this exact declaration text is removed, so that the signed document can be
            // nested inside the current element; for example, the input <?xml version="1.0"
            // encoding="utf-8"?><a/> becomes <a/>. A declaration written any other way stays in
            // place.
            string strRaw = pviSignees.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", String.Empty);
            // If nothing is left after stripping, for example when the input was only the
            // declaration, no raw content is written.
            if (!String.IsNullOrEmpty(strRaw))
            {   
                // The content is framed as newline, space, content, space, newline before it is
                // written unescaped.
                strRaw = String.Format("{0} {1} {2}", Environment.NewLine, strRaw, Environment.NewLine);
                xmlWriter.WriteRaw(strRaw);
            }

        }
        /// <summary>
        /// écriture du bloc synthese-2048-IMM pour un document d'Impots 2408 IMM
        /// </summary>
        /// <param name="synthese"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteSynthese2048IMM2009(IEnumerable<SituationPvi> synthese, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("synthese-2048-IMM", "http://teleactes.real.not/v2009");
            // A null synthesis still produces an empty synthese-2048-IMM element.
            if (synthese != null)
            {
                foreach (SituationPvi situation in synthese)
                {
                    XmlWriteSituationPvi_TFCTC_TCTNRC_2009(situation, xmlWriter);
                }
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// écriture du bloc situation-PVI-TFCTC-TCTNRC pour un document d'Impots 2408 IMM
        /// </summary>
        /// <param name="situation"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteSituationPvi_TFCTC_TCTNRC_2009(SituationPvi situation, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("situation-PVI-TFCTC-TCTNRC", "http://teleactes.real.not/v2009");
            // Both identifiers are trimmed before writing.
            xmlWriter.WriteElementString("identifiant-personne", situation.IdentifiantPersonne.Trim());
            xmlWriter.WriteElementString("identifiant-immeuble", situation.IdentifiantImmeuble.Trim());

            // The declaration identifier is written only when it is non-empty and at least one of
            // the three declaration flags is set; with only TFCTC set and identifier "D1", it is
            // written, and with all three flags false it is skipped.
            if (!String.IsNullOrEmpty(situation.IdentifiantDeclaration) && (situation.IndicateurDeclarationPVI || situation.IndicateurDeclarationTFCTC || situation.IndicateurDeclarationTCTNRC))
                xmlWriter.WriteElementString("identifiant-declaration", situation.IdentifiantDeclaration); 
            

            // The three groups are always written in this order: PVI, TFCTC, TCTNRC.
            XmlWriteSyntheseGroupePVI(situation, xmlWriter);
            XmlWriteSyntheseGroupeTFCTC(situation, xmlWriter);
            XmlWriteSyntheseGroupeTCTNRC(situation, xmlWriter);

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// ecriture de la balise synthese <groupe-PVI/>
        /// </summary>
        /// <param name="situation"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteSyntheseGroupePVI(SituationPvi situation, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("groupe-PVI");
            // The flag is written as the literal text true or false.
            xmlWriter.WriteElementString("declaration-PVI", situation.IndicateurDeclarationPVI ? "true" : "false");
            
            string strMention = situation.MentionLegalePVI;
            // The legal mention is capped at 250 characters; a 300-character mention keeps its
            // first 250.
            if (strMention.Length > 250)
                strMention = strMention.Substring(0, 250);

            // The legal mention is written only when no PVI declaration is made and the capped
            // text is not empty.
            if (!situation.IndicateurDeclarationPVI && !String.IsNullOrEmpty(strMention))
                xmlWriter.WriteElementString("mention-legale-PVI", strMention);

            xmlWriter.WriteEndElement();

        }

        /// <summary>
        /// ecriture de la balise synthese <groupe-TFCTC/>
        /// </summary>
        /// <param name="situation"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteSyntheseGroupeTFCTC(SituationPvi situation, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("groupe-TFCTC");
            // Same rule as the PVI group: the flag is always written, and the mention is capped at
            // 250 characters and appears only when no TFCTC declaration is made.
            xmlWriter.WriteElementString("declaration-TFCTC", situation.IndicateurDeclarationTFCTC ? "true" : "false");

            string strMention = situation.MentionLegaleTFCTC;
            if (strMention.Length > 250)
                strMention = strMention.Substring(0, 250);

            if (!situation.IndicateurDeclarationTFCTC && !String.IsNullOrEmpty(strMention))
                xmlWriter.WriteElementString("mention-legale-TFCTC", strMention);

            xmlWriter.WriteEndElement();

        }

        /// <summary>
        /// ecriture de la balise synthese <groupe-TCTNRC/>
        /// </summary>
        /// <param name="situation"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteSyntheseGroupeTCTNRC(SituationPvi situation, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("groupe-TCTNRC");
            // Same rule again for TCTNRC: the flag is always written, and a non-empty mention of
            // at most 250 characters appears only when the flag is false.
            xmlWriter.WriteElementString("declaration-TCTNRC", situation.IndicateurDeclarationTCTNRC ? "true" : "false");
            
            string strMention = situation.MentionLegaleTCTNRC;
            if (strMention.Length > 250)
                strMention = strMention.Substring(0, 250);

            if (!situation.IndicateurDeclarationTCTNRC && !String.IsNullOrEmpty(strMention))
                xmlWriter.WriteElementString("mention-legale-TCTNRC", strMention);

            xmlWriter.WriteEndElement();

        }



        /// <summary>
        /// écriture du document d'Impots Declaration 2408 IMM ou Tab-SD
        /// </summary>
        /// <param name="cerfa"></param>
        /// <param name="declaration"></param>
        /// <param name="xmlWriter"></param>
        public static void XmlWriteDepot2048Imm2009(CERFA cerfa, DepotPvi declaration, XmlWriter xmlWriter)
        {
            // The element name comes from the shared constants for version 2009, not from a
            // literal.
            xmlWriter.WriteStartElement(Constantes.Teleactes.GetElementDepot2048Imm(VersionProjet.Version2009), "http://teleactes.real.not/v2009");

            // The Id attribute is prefixed, so IdDepotPvi "123" gives Id_OT_123; the bare
            // identifier is also written in identifiant-declaration.
            xmlWriter.WriteAttributeString("Id", "Id_OT_" + declaration.IdDepotPvi);
            xmlWriter.WriteElementString("identifiant-declaration", declaration.IdDepotPvi);
            // The order is form block, then PVI and TFCTC complements, then the base64 PDF in
            // document-joint.
            XmlWriteFormulaire2048IMM2009(cerfa, declaration.Formulaire2048, xmlWriter);
            XmlWriteComplementsPviTFCTC2009(declaration, xmlWriter);
            xmlWriter.WriteElementString("document-joint", declaration.Formulaire2048.pdfBase64); //Base 64
            xmlWriter.WriteEndElement();                
        }

        public static void XmlWriteDepot2048Imm2009Doc(CERFA cerfa, DepotPvi depotPvi, XmlWriter xmlWriter)
        {
            // The document variant closes every open element and flushes after writing the deposit
            // element.
            XmlWriteDepot2048Imm2009(cerfa, depotPvi, xmlWriter);
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// écriture du bloc formulaire-2048-IMM (2009) pour un document d'Impots 2408 IMM
        /// </summary>
        /// <param name="cerfa"></param>
        /// <param name="formulaire2048"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteFormulaire2048IMM2009(CERFA cerfa, Formulaire2048 formulaire2048, XmlWriter xmlWriter)
        {
            // Always delegates to the 201603a layout, which writes only the common elements.
            XmlWriteFormulaire2048IMM2009_201603a(cerfa, formulaire2048, xmlWriter);
        }

        /// <summary>
        /// ecriture d'un bloc formulaire-2048-IMM pour les IMMEUBLES2015
        /// </summary>
        /// <param name="cerfa"></param>
        /// <param name="formulaire2048"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteFormulaire2048IMM2009_201603a(CERFA cerfa, Formulaire2048 formulaire2048, XmlWriter xmlWriter)
        {
            // This layout holds only elements-communs, without the PVI, TFCTC or TCTNRC element
            // blocks that the other layouts add.
            xmlWriter.WriteStartElement("formulaire-2048-IMM", "http://teleactes.real.not/v2009");
            XmlWriteForm2048ElementsCommuns2009(cerfa, formulaire2048, xmlWriter);
            xmlWriter.WriteEndElement();

        }

        /// <summary>
        /// ecriture d'un bloc formulaire-2048-IMM pour les IMMEUBLES 
        /// Avant 2013-09
        /// </summary>
        /// <param name="cerfa"></param>
        /// <param name="formulaire2048"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteFormulaire2048IMM2009_Avant201309(CERFA cerfa, Formulaire2048 formulaire2048, XmlWriter xmlWriter)
        {
            // This layout adds the PVI, TFCTC and TCTNRC blocks after the common elements.
            xmlWriter.WriteStartElement("formulaire-2048-IMM", "http://teleactes.real.not/v2009");
            XmlWriteForm2048ElementsCommuns2009(cerfa, formulaire2048, xmlWriter);
            XmlWriteForm2048ElementsPvi2009(cerfa, formulaire2048, xmlWriter);

            XmlWriteForm2048ElementsTFCTC2009(formulaire2048, xmlWriter);

            XmlWriteForm2048ElementsTCTNRC2009(formulaire2048, xmlWriter);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// 25062014
        /// ecriture d'un bloc formulaire-2048-TAB-SD pour les TAB-SD
        /// </summary>
        /// <param name="cerfa"></param>
        /// <param name="formulaire2048"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteFormulaire2048IMM2009_TABSD(CERFA cerfa, Formulaire2048 formulaire2048, XmlWriter xmlWriter)
        {
            // Same four blocks as the pre-2013-09 layout, under the formulaire-2048-TAB-SD root.
            xmlWriter.WriteStartElement("formulaire-2048-TAB-SD", "http://teleactes.real.not/v2009");
            XmlWriteForm2048ElementsCommuns2009(cerfa, formulaire2048, xmlWriter);
            XmlWriteForm2048ElementsPvi2009(cerfa, formulaire2048, xmlWriter);
            XmlWriteForm2048ElementsTFCTC2009(formulaire2048, xmlWriter);
            XmlWriteForm2048ElementsTCTNRC2009(formulaire2048, xmlWriter);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// 25062014
        /// ecriture d'un bloc formulaire-2048-IMM-SD pour les CCMI
        /// </summary>
        /// <param name="cerfa"></param>
        /// <param name="formulaire2048"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteFormulaire2048IMM2009_IMMSD(CERFA cerfa, Formulaire2048 formulaire2048, XmlWriter xmlWriter)
        {
            // Only the common and PVI blocks are written, under the formulaire-2048-IMM-SD root.
            xmlWriter.WriteStartElement("formulaire-2048-IMM-SD", "http://teleactes.real.not/v2009");
            XmlWriteForm2048ElementsCommuns2009(cerfa, formulaire2048, xmlWriter);
            XmlWriteForm2048ElementsPvi2009(cerfa, formulaire2048, xmlWriter);
            xmlWriter.WriteEndElement();
        }
             
        /// <summary>
        /// ecriture du bloc elements-communs
        /// </summary>
        /// <param name="cerfa"></param>
        /// <param name="formulaire2048"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteForm2048ElementsCommuns2009(CERFA cerfa, Formulaire2048 formulaire2048, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("elements-communs", "http://teleactes.real.not/v2009");

            // A null form still yields an empty elements-communs element.
            if (formulaire2048 != null)
            {
                XmlWriteMillesime2009(xmlWriter);
                // The declaration type is written through TypeDeclarationValueForSchema, which
                // returns the enum's XML value.
                xmlWriter.WriteElementString("type-declaration", TypeDeclarationValueForSchema(formulaire2048));
                XmlWriteForm2048RedacteurActe2009(formulaire2048.RedacteurActe, xmlWriter);
                // The seller block also receives the list of present associates; the accredited
                // representative is then read from the seller, so Cedant must be set.
                XmlWriteForm2048Cedant2009(formulaire2048.Cedant, formulaire2048.AssociesPresents.Associes, xmlWriter);
                XmlWriteForm2048RepresentantAccredite2009(formulaire2048.Cedant.RepresentantAccredite, xmlWriter);
                XmlWriteForm2048BienCede2009(formulaire2048.BienCede, xmlWriter);
                XmlWriteForm2048Cession2009(formulaire2048.Cession, xmlWriter);
                XmlWriteForm2048OriginePropriete2009(formulaire2048.OriginePropriete, xmlWriter);
                XmlWriteAttestationSignature2009(formulaire2048.AttestationSignature, xmlWriter);
            }

            xmlWriter.WriteEndElement();
        }

        private static void XmlWriteMillesime2009(XmlWriter xmlWriter)
        {
            // The year and month written here are fixed constants and are not taken from the form.
            int annee = 2017;
            string mois = "07";

            xmlWriter.WriteStartElement("millesime", "http://teleactes.real.not/v2009");
            xmlWriter.WriteElementString("Mois", mois);
            xmlWriter.WriteElementString("Annee", annee.ToString());
            xmlWriter.WriteEndElement();
        }
        /// <summary>
        /// Obtient la valeur Xml du formulaire, compatible avec le schéma associé.
        /// </summary>
        /// <param name="formulaire2048"></param>
        /// <returns></returns>
        private static string TypeDeclarationValueForSchema(Formulaire2048 formulaire2048)
        {
            // Returns the XML value mapped to the TypeDeclaration enum member.
            return formulaire2048.TypeDeclaration.GetXmlValue();

        }

        /// <summary>
        /// ecriture du bloc redacteur-acte
        /// </summary>
        /// <param name="redacteur"></param>
        /// <param name="xmlWriter"></param>
        private static void XmlWriteForm2048RedacteurActe2009(RedacteurPviType redacteur, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("redacteur-acte", "http://teleactes.real.not/v2009");
            xmlWriter.WriteElementString("nom", redacteur.Nom);
            XmlWriteAdresse2009(redacteur.Adresse2008, xmlWriter, "adresse");
            // crpcen is optional and is left out when null or empty.
            if (!string.IsNullOrEmpty(redacteur.Crpcen))
                xmlWriter.WriteElementString("crpcen", redacteur.Crpcen);
            xmlWriter.WriteEndElement();
        }

        #endregion
    }
}

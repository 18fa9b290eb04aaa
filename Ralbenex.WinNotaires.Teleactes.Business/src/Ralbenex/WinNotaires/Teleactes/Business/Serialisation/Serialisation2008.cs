/*
 * Turns in-memory filing objects into XML by writing straight into an XmlWriter the caller
 * supplies, and keeps no state of its own besides that writer. Flux writers build a full flux:
 * label, usager, virement data, then the formality body. The ...Doc writers build a standalone
 * document for one formality. Both kinds end with WriteEndDocument, which closes every element
 * still open, and then Flush. Each formality writes its depot and formalite sections by calling
 * shared helpers for parties, persons, addresses, immovables, cadastral references and tax rights,
 * and the 2048-IMM writers build the capital-gains declaration the same way. Signed fragments and
 * act texts go in through WriteRaw, and writing prorogations also saves each action number to the
 * matching requisition record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using Ralbenex.WinNotaires.Teleactes.Business.Radiations;
using Ralbenex.WinNotaires.Teleactes.Business.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.Virement;
using PersonnePhysiqueType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonnePhysiqueType;
using PersonneMoraleType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneMoraleType;
using AdresseType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.Common.Data;

namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation
{
    /// <summary>
    /// Every method takes the target XmlWriter as an argument and writes into whatever element the
    /// caller has left open, so the order of calls decides how the document nests. The person and
    /// legal-entity helpers write only attributes and never open an outer element of their own.
    /// They must therefore be called right after the caller's WriteStartElement, before any child
    /// content.
    /// </summary>
    public static class Serialisation2008
    {
        /// <summary>
        /// Appends the signed inscriptions fragment only for a full flux. The exact UTF-8
        /// declaration text is stripped first, because a second XML declaration inside an element
        /// would make the output ill-formed. A declaration spelled any other way (single quotes,
        /// another encoding name) stays in the text. A non-null string is expected whenever
        /// fluxComplet is true.
        /// </summary>
        private static void XmlWriteInscriptionsSignees2008(string inscriptionsSignees, bool fluxComplet, XmlWriter xmlWriter)
        {
            if (fluxComplet)
            {
                string content = inscriptionsSignees.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");

                if (!string.IsNullOrEmpty(content))
                {
                    // Nothing is written when the stripped fragment is empty. Otherwise it is
                    // framed by newlines and passed to WriteRaw, which copies the text verbatim
                    // without escaping, so the fragment must already be well-formed XML.
                    content = Environment.NewLine + content + Environment.NewLine;
                    xmlWriter.WriteRaw(content);
                }
            }
        }
        /// <summary>
        /// Writes a complete inscription flux: the flux root, label, usager, a single virement, the
        /// inscription itself and, while the inscription has no deposit number, its prorogations.
        /// The final WriteEndDocument closes the flux root opened here.
        /// </summary>
        public static void XmlWriteFluxInscription2008(FluxInscription flux, XmlWriter xmlWriter)
        {
            // The flux root has its own namespace, and label, usager, virement and the formality
            // each declare their own namespace inside it.
            xmlWriter.WriteStartElement(null, "flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2008l");
            XmlWriteLabel2008(flux.Label, xmlWriter);
            XmlWriteUsager2008(flux.Usager, xmlWriter);
            XmlWriteVirement2008(flux.Virement, xmlWriter);
            XmlWriteInscription2008(flux.Inscription, xmlWriter);

            // Action numbers for prorogations start at 1 and rise by one per requisition in
            // enumeration order, so three requisitions receive 1, 2 and 3.
            int incNumero = 1;
            // Prorogations are written only while NumeroDepot is zero or negative. Once the
            // inscription carries a positive deposit number, the whole loop is skipped and no
            // requisition record is touched.
            if (flux.Inscription.NumeroDepot <= 0.0m)
                foreach (RequisitionHF requisition in flux.Prorogations)
                {
                    ProrogationType prorogation;

                    // A requisition flagged as complementary-only builds its prorogation with the
                    // IsProrogationComplementaire subtype; any other requisition uses the plain
                    // constructor.
                    if (requisition.IsReqHFComplementaireSeule)
                        prorogation = new ProrogationType(requisition, ProrogationType.ParameterSubtype.IsProrogationComplementaire);
                    else
                        prorogation = new ProrogationType(requisition);
                    // The number is stored on the requisition first, then persisted and copied to
                    // the prorogation, so the database record, the object and the XML all carry
                    // the same value.
                    requisition.NumeroAction = incNumero++;

                    //on mets a jour la requis en base
                    Requis req = Requis.GetRequis(Convert.ToDecimal(requisition.Numero));
                    req.NumAction = requisition.NumeroAction;
                    req.Save();

                    // A non-zero NumeroAction makes the prorogation's action-ch use this counter
                    // instead of the number held in its own Action_ch (see the ProrogationType
                    // overload of XmlWriteActionCH2008).
                    prorogation.NumeroAction = requisition.NumeroAction;
                    XmlWriteProrogation2008(prorogation, xmlWriter);
                }

            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Writes the Inscription element with two sections. depot holds the action, nature, dates,
        /// charges flag and the disposant/beneficiaire pair. formalite holds the redacteur,
        /// parties, encumbered immovables, guaranteed claim, tax rights and the raw inscription
        /// text. A signature, when present, follows formalite inside Inscription.
        /// </summary>
        private static void XmlWriteInscription2008(Inscription inscription, XmlWriter xw)
        {
            xw.WriteStartElement(null, "Inscription", "http://teleactes.real.not/v2008l");
            xw.WriteStartElement(null, "depot", "http://teleactes.real.not/v2008l");

            XmlWriteActionCH2008(inscription, xw);
            xw.WriteElementString(null, "nature-formalite", "http://teleactes.real.not/v2008l", inscription.Depot.NatureFormalite.GetXmlValue());
            // Dates are written with the fixed yyyy-MM-dd pattern, so any time of day carried by
            // the DateTime is dropped.
            xw.WriteElementString(null, "date-acte", "http://teleactes.real.not/v2008l", XmlConvert.ToString(inscription.Depot.DateActe, "yyyy-MM-dd"));
            xw.WriteElementString(null, "date-effet", "http://teleactes.real.not/v2008l", XmlConvert.ToString(inscription.Depot.DateEffet, "yyyy-MM-dd"));
            // bool.ToString gives True or False, and ToLower turns that into the xsd boolean
            // literals true or false.
            xw.WriteElementString(null, "charges", "http://teleactes.real.not/v2008l", inscription.Depot.Charges.ToString().ToLower());

            // The personnes block is written without a namespace argument, so it takes the default
            // namespace in scope from the enclosing depot element.
            XmlWrite2008Personnes(xw, inscription.Depot.Personnes);

            // Closes depot; formalite then opens as its sibling inside Inscription.
            xw.WriteEndElement();

            xw.WriteStartElement(null, "formalite", "http://teleactes.real.not/v2008l");
            XmlWrite2008Redacteur(xw, inscription.Formalite.Redacteur);

            // All creditors are written before all debtors. Each becomes a parties element with
            // qualite and then the trimmed identifiant as attributes. A party may carry a
            // legal-entity block, a natural-person block, both or neither, and each block is
            // written only when it is non-null.
            foreach (PartiesInscription partie in inscription.Formalite.Creanciers)
            {
                xw.WriteStartElement(null, "parties", "http://teleactes.real.not/v2008l");
                xw.WriteAttributeString("qualite", partie.Qualite.GetXmlValue());
                xw.WriteAttributeString("identifiant", partie.Identifiant.Trim());
                // The client element is opened here so that the person helper can add attributes
                // to it; XmlWriter accepts attributes only before any child content of the
                // element.
                if (partie.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement(null, "client-personne-morale", "http://teleactes.real.not/v2008l");
                    XmlWritePersonneMorale2008(xw, partie.ClientPersonneMorale);
                    xw.WriteEndElement();
                }

                if (partie.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement(null, "client-personne-physique", "http://teleactes.real.not/v2008l");
                    XmlWritePersonnePhysique2008(xw, partie.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            // Same layout as the creditor loop, applied to the debtors.
            foreach (PartiesInscription partie in inscription.Formalite.Debiteurs)
            {
                xw.WriteStartElement(null, "parties", "http://teleactes.real.not/v2008l");
                xw.WriteAttributeString("qualite", partie.Qualite.GetXmlValue());
                xw.WriteAttributeString("identifiant", partie.Identifiant.Trim());
                if (partie.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement(null, "client-personne-morale", "http://teleactes.real.not/v2008l");
                    XmlWritePersonneMorale2008(xw, partie.ClientPersonneMorale);
                    xw.WriteEndElement();
                }

                if (partie.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement(null, "client-personne-physique", "http://teleactes.real.not/v2008l");
                    XmlWritePersonnePhysique2008(xw, partie.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            // Encumbered immovables are written as immeuble-greve with isRequis set to true, so
            // lot surfaces and cadastral contenance attributes are left out.
            XmlWriteImmeubles2008(xw, "http://teleactes.real.not/v2008l", "immeuble-greve", inscription.Formalite.ImmeubleGreveCollection, true);

            XmlWriteInscriptions2008CreanceGarantie(xw, inscription);
            XmlWrite2008Droits(xw, inscription.Formalite.Droits2008);
            // TexteInscription goes in raw between two newlines, so it must already be valid
            // markup for this position. A null text concatenates as empty and leaves just the
            // newlines.
            string texte = Environment.NewLine + inscription.Formalite.TexteInscription + Environment.NewLine;

            xw.WriteRaw(texte);
            xw.WriteEndElement();
            // The signature is also raw XML. It lands after formalite closes, as the last child of
            // Inscription; a null or empty signature adds nothing.
            if (!string.IsNullOrEmpty(inscription.Signature))
                xw.WriteRaw(inscription.Signature);
            xw.WriteEndElement();
        }


        /// <summary>
        /// Writes creance-garantie from the inscription's CreanceGarantie: surety name, capital,
        /// due date, interest rate, accessory amount and an optional rechargeable sum. The amounts
        /// come from string properties prepared for serialisation, while the rate is formatted
        /// here.
        /// </summary>
        private static void XmlWriteInscriptions2008CreanceGarantie(XmlWriter xw, Inscription inscription)
        {
            xw.WriteStartElement(null, "creance-garantie", "http://teleactes.real.not/v2008l");
            xw.WriteElementString(null, "nom-surete", "http://teleactes.real.not/v2008l", inscription.Formalite.CreanceGarantie.NomSurete);
            xw.WriteElementString(null, "montant-capital", "http://teleactes.real.not/v2008l", inscription.Formalite.CreanceGarantie.MontantPret_ForValidationAndSerializationOnly.Trim());
            xw.WriteElementString(null, "date-exigibilite", "http://teleactes.real.not/v2008l", XmlConvert.ToString(inscription.Formalite.CreanceGarantie.DateExigibilite, "yyyy-MM-dd"));
            // The #0.00 pattern under the US culture always gives two decimals and a dot
            // separator: 3.5 becomes 3.50 and 0.25 stays 0.25.
            xw.WriteElementString(null, "taux-interet", "http://teleactes.real.not/v2008l", inscription.Formalite.CreanceGarantie.TauxInteret.ToString("#0.00", Constantes.US_CULTURE));
            xw.WriteElementString(null, "montant-accessoires", "http://teleactes.real.not/v2008l", inscription.Formalite.CreanceGarantie.MontantAccessoires_ForValidationAndSerializationOnly.Trim());
            // somme-rechargeable appears only when the rechargeable amount is strictly positive; a
            // zero or negative amount omits the element.
            if (inscription.Formalite.CreanceGarantie.MontantSommeRechargeable > 0.0m)
                xw.WriteElementString(null, "somme-rechargeable", "http://teleactes.real.not/v2008l", inscription.Formalite.CreanceGarantie.MontantSommeRechargeable_ForSerialisationOnly);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Standalone inscription document. Inscription becomes the root, WriteEndDocument closes
        /// it, and Flush pushes the buffered output to the underlying target.
        /// </summary>
        public static void XmlWriteInscriptionDoc2008(Inscription inscription, XmlWriter xw)
        {
            XmlWriteInscription2008(inscription, xw);
            xw.WriteEndDocument();
            xw.Flush();
        }

        /// <summary>
        /// Writes one droits element per tax right. The droits and article-cgi wrappers use the
        /// supplied namespace, while their children are fixed to the main formality namespace.
        /// Unlike XmlWrite2008Droits, numero, libelle and the level values are written untrimmed
        /// here.
        /// </summary>
        public static void XmlWriteInscriptions2008Droits(Inscription inscription, XmlWriter xw, string nameSpace)
        {
            foreach (Droits2008 droit in inscription.Formalite.Droits2008)
            {
                xw.WriteStartElement(null, "droits", nameSpace);
                xw.WriteStartElement(null, "article-cgi", nameSpace);
                xw.WriteElementString(null, "numero", "http://teleactes.real.not/v2008l", droit.Articlecgi.Numero);
                xw.WriteElementString(null, "libelle", "http://teleactes.real.not/v2008l", droit.Articlecgi.Libelle);
                // The six level elements are optional. Each is written only when its value is
                // non-empty, in order from niveau1 to niveau6.
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau1)) xw.WriteElementString(null, "niveau1", "http://teleactes.real.not/v2008l", droit.Articlecgi.Niveau1);
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau2)) xw.WriteElementString(null, "niveau2", "http://teleactes.real.not/v2008l", droit.Articlecgi.Niveau2);
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau3)) xw.WriteElementString(null, "niveau3", "http://teleactes.real.not/v2008l", droit.Articlecgi.Niveau3);
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau4)) xw.WriteElementString(null, "niveau4", "http://teleactes.real.not/v2008l", droit.Articlecgi.Niveau4);
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau5)) xw.WriteElementString(null, "niveau5", "http://teleactes.real.not/v2008l", droit.Articlecgi.Niveau5);
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau6)) xw.WriteElementString(null, "niveau6", "http://teleactes.real.not/v2008l", droit.Articlecgi.Niveau6);
                xw.WriteEndElement();
                xw.WriteElementString(null, "code-commune", "http://teleactes.real.not/v2008l", droit.CodeCommune);
                xw.WriteElementString(null, "code-departement", "http://teleactes.real.not/v2008l", droit.CodeDepartement);
                // The pattern gives two decimals with a dot, and the leading # signs add no
                // padding: 1500 becomes 1500.00 and 0 becomes 0.00.
                xw.WriteElementString(null, "base-taxable", "http://teleactes.real.not/v2008l", droit.Basetaxable.ToString("############0.00", Constantes.US_CULTURE).Trim());
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Same flux frame as the inscription flux, with a Radiation body and no prorogations.
        /// </summary>
        public static void XmlWriteFluxRadiation2008(FluxRadiation flux, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2008l");
            XmlWriteLabel2008(flux.Label, xmlWriter);
            XmlWriteUsager2008(flux.Usager, xmlWriter);
            XmlWriteVirement2008(flux.Virement, xmlWriter);
            XmlWriteRadiation2008(flux.Radiation, xmlWriter);
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Writes the Radiation element. Its depot carries the date of the initial inscription
        /// where an inscription has an effect date. The formalite section comes from
        /// XmlWrite2008RadiationFormalite.
        /// </summary>
        private static void XmlWriteRadiation2008(Radiation radiation, XmlWriter xw)
        {
            xw.WriteStartElement(null, "Radiation", "http://teleactes.real.not/v2008l");
            xw.WriteStartElement(null, "depot", "http://teleactes.real.not/v2008l");
            XmlWriteActionCH2008(radiation, xw);
            xw.WriteElementString(null, "nature-formalite", "http://teleactes.real.not/v2008l", radiation.Depot.NatureFormalite.GetXmlValue());
            xw.WriteElementString(null, "date-acte", "http://teleactes.real.not/v2008l", XmlConvert.ToString(radiation.Depot.DateActe, "yyyy-MM-dd"));
            xw.WriteElementString(null, "date-inscription-initiale", "http://teleactes.real.not/v2008l", XmlConvert.ToString(radiation.Depot.DateInscriptionInitiale, "yyyy-MM-dd"));
            xw.WriteElementString(null, "charges", "http://teleactes.real.not/v2008l", radiation.Depot.Charges.ToString().ToLower());

            XmlWrite2008Personnes(xw, radiation.Depot.Personnes);

            xw.WriteEndElement();
            XmlWrite2008RadiationFormalite(xw, radiation);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the radiation's formalite in this order: redacteur, the initial inscription
        /// reference, any renewals, tax rights, creditor then debtor parties, encumbered immovables
        /// for RATO only, and the raw radiation text. On parties the attribute order is identifiant
        /// then qualite; XML gives attribute order no meaning.
        /// </summary>
        private static void XmlWrite2008RadiationFormalite(XmlWriter xw, Radiation radiation)
        {
            xw.WriteStartElement(null, "formalite", "http://teleactes.real.not/v2008l");
            XmlWrite2008Redacteur(xw, radiation.Formalite.Redacteur);
            xw.WriteStartElement(null, "inscription-initiale", "http://teleactes.real.not/v2008l");
            xw.WriteElementString(null, "code-ch-depot", "http://teleactes.real.not/v2008l", radiation.Formalite.InscriptionInitiale.CodeSages);
            xw.WriteStartElement(null, "reference-inscription-initiale", "http://teleactes.real.not/v2008l");
            // Only one reference form is written. type1 wins when it is set, otherwise type2 is
            // used; when both are null the reference-inscription-initiale element stays empty.
            if(radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1 != null)
            {
                WritereferenceFormaliteType1(radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1, xw);
            }
            else if(radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2 !=null)
            {
                WritereferenceFormaliteType2(radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2,xw);                
            }
            
            // These two calls close reference-inscription-initiale and then inscription-initiale.
            xw.WriteEndElement();
            xw.WriteEndElement();
            // Each renewal gets its own element, with the deposit office code as an attribute and
            // a reference chosen by the same type1-before-type2 rule.
            foreach (RenouvellementInscription renouv in radiation.Formalite.RenouvellementInscriptionCollection)
            {
                xw.WriteStartElement(null, "renouvellement-inscription", "http://teleactes.real.not/v2008l");
                xw.WriteAttributeString("code-ch-depot", renouv.CodeCHDepot);
                xw.WriteStartElement(null, "reference-renouvellement-inscription", "http://teleactes.real.not/v2008l");

                if (renouv.ReferenceRenouvellementInscription.ReferenceFormaliteType1 != null)
                {
                    WritereferenceFormaliteType1(renouv.ReferenceRenouvellementInscription.ReferenceFormaliteType1, xw);
                }
                else if(renouv.ReferenceRenouvellementInscription.ReferenceFormaliteType2!=null)
                {
                    WritereferenceFormaliteType2(renouv.ReferenceRenouvellementInscription.ReferenceFormaliteType2,xw);
                }
                xw.WriteEndElement();
                xw.WriteEndElement();
            }
            // Tax rights use the overload without a namespace, so droits takes the default
            // namespace of formalite.
            XmlWrite2008Droits(xw, radiation.Formalite.Droits2008);

            foreach (PartiesInscription partie in radiation.Formalite.Creanciers)
            {
                xw.WriteStartElement(null, "parties", "http://teleactes.real.not/v2008l");
                xw.WriteAttributeString("identifiant", partie.Identifiant.Trim());
                xw.WriteAttributeString("qualite", partie.Qualite.GetXmlValue());
                if (partie.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement(null, "client-personne-morale", "http://teleactes.real.not/v2008l");
                    XmlWritePersonneMorale2008(xw, partie.ClientPersonneMorale);
                    xw.WriteEndElement();
                }
                if (partie.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement(null, "client-personne-physique", "http://teleactes.real.not/v2008l");
                    XmlWritePersonnePhysique2008(xw, partie.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            foreach (PartiesInscription partie in radiation.Formalite.Debiteurs)
            {
                xw.WriteStartElement(null, "parties", "http://teleactes.real.not/v2008l");
                xw.WriteAttributeString("identifiant", partie.Identifiant.Trim());
                xw.WriteAttributeString("qualite", partie.Qualite.GetXmlValue());
                if (partie.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement(null, "client-personne-morale", "http://teleactes.real.not/v2008l");
                    XmlWritePersonneMorale2008(xw, partie.ClientPersonneMorale);
                    xw.WriteEndElement();
                }
                if (partie.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement(null, "client-personne-physique", "http://teleactes.real.not/v2008l");
                    XmlWritePersonnePhysique2008(xw, partie.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            // Immovables are listed only when the nature is RATO; any other radiation nature
            // writes none.
            if (radiation.Depot.NatureFormalite.Equals(NatureFormaliteRadiation.RATO))
                XmlWriteImmeubles2008(xw, "http://teleactes.real.not/v2008l", "immeuble-greve", radiation.Formalite.ImmeubleGreveCollection, true);
            // The radiation text goes in raw between newlines, as the last child of formalite; a
            // null TexteRadiation appends as empty.
            StringBuilder sb = new StringBuilder(Environment.NewLine).Append(radiation.Formalite.TexteRadiation).Append(Environment.NewLine);
            xw.WriteRaw(sb.ToString());
            xw.WriteEndElement();
        }

        /// <summary>
        /// Standalone radiation document with Radiation as its root.
        /// </summary>
        public static void XmlWriteRadiationDoc2008(Radiation radiation, XmlWriter xw)
        {
            XmlWriteRadiation2008(radiation, xw);
            xw.WriteEndDocument();
            xw.Flush();
        }

        /// <summary>
        /// Flux for a simplified radiation, with the same frame as the other fluxes.
        /// </summary>
        public static void XmlWriteFluxRadiationSimplifiee2008(FluxRadiationSimple flux, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2008l");
            XmlWriteLabel2008(flux.Label, xmlWriter);
            XmlWriteUsager2008(flux.Usager, xmlWriter);
            XmlWriteVirement2008(flux.Virement, xmlWriter);
            XmlWriteRadiationSimplifiee2008(flux.Radiation, xmlWriter);
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Writes Radiation-Simplifiee. Its depot holds only the action, the nature and the two
        /// dates, without the charges flag or the personnes block that a full radiation writes.
        /// </summary>
        private static void XmlWriteRadiationSimplifiee2008(RadiationSimplifiee radiation, XmlWriter xw)
        {
            xw.WriteStartElement(null, "Radiation-Simplifiee", "http://teleactes.real.not/v2008l");
            xw.WriteStartElement(null, "depot", "http://teleactes.real.not/v2008l");
            XmlWriteActionCH2008(radiation, xw);
            xw.WriteElementString(null, "nature-formalite", "http://teleactes.real.not/v2008l", radiation.Depot.NatureFormalite.GetXmlValue());
            xw.WriteElementString(null, "date-acte", "http://teleactes.real.not/v2008l", XmlConvert.ToString(radiation.Depot.DateActe, "yyyy-MM-dd"));
            xw.WriteElementString(null, "date-inscription-initiale", "http://teleactes.real.not/v2008l", XmlConvert.ToString(radiation.Depot.DateInscriptionInitiale, "yyyy-MM-dd"));
            xw.WriteEndElement();
            XmlWrite2008RadiationSimplifieeFormalite(xw, radiation);
            xw.WriteEndElement();
        }
        /// <summary>
        /// Same layout as the full radiation formalite, except that no parties are written and
        /// immovables appear only for the RAST nature.
        /// </summary>
        private static void XmlWrite2008RadiationSimplifieeFormalite(XmlWriter xw, RadiationSimplifiee radiation)
        {
            xw.WriteStartElement(null, "formalite", "http://teleactes.real.not/v2008l");
            XmlWrite2008Redacteur(xw, radiation.Formalite.Redacteur);
            xw.WriteStartElement(null, "inscription-initiale", "http://teleactes.real.not/v2008l");
            xw.WriteElementString(null, "code-ch-depot", "http://teleactes.real.not/v2008l", radiation.Formalite.InscriptionInitiale.CodeSages);
            xw.WriteStartElement(null, "reference-inscription-initiale", "http://teleactes.real.not/v2008l");
            if (radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1 != null)
            {
                WritereferenceFormaliteType1(radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1, xw);
            }
            else if (radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2 != null)
            {
                WritereferenceFormaliteType2(radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2, xw);
            }
            xw.WriteEndElement();
            xw.WriteEndElement();
            foreach (RenouvellementInscription renouv in radiation.Formalite.RenouvellementInscriptionCollection)
            {
                xw.WriteStartElement(null, "renouvellement-inscription", "http://teleactes.real.not/v2008l");
                xw.WriteAttributeString("code-ch-depot", renouv.CodeCHDepot);
                xw.WriteStartElement(null, "reference-renouvellement-inscription", "http://teleactes.real.not/v2008l");

                if (renouv.ReferenceRenouvellementInscription.ReferenceFormaliteType1 != null)
                {
                    WritereferenceFormaliteType1(renouv.ReferenceRenouvellementInscription.ReferenceFormaliteType1, xw);
                }
                else if (renouv.ReferenceRenouvellementInscription.ReferenceFormaliteType2 != null)
                {
                    WritereferenceFormaliteType2(renouv.ReferenceRenouvellementInscription.ReferenceFormaliteType2, xw);
                }
                xw.WriteEndElement();
                xw.WriteEndElement();
            }
            XmlWrite2008Droits(xw, radiation.Formalite.Droits2008);

            if (radiation.Depot.NatureFormalite.Equals(NatureFormaliteRadiationSimplifiee.RAST))
                XmlWriteImmeubles2008(xw, "http://teleactes.real.not/v2008l", "immeuble-greve", radiation.Formalite.ImmeubleGreveCollection, true);
            StringBuilder sb = new StringBuilder(Environment.NewLine).Append(radiation.Formalite.TexteRadiation).Append(Environment.NewLine);
            xw.WriteRaw(sb.ToString());
            xw.WriteEndElement();
        }

        /// <summary>
        /// Standalone simplified-radiation document.
        /// </summary>
        public static void XmlWriteRadiationSimplifieeDoc2008(RadiationSimplifiee radiation, XmlWriter xw)
        {
            XmlWriteRadiationSimplifiee2008(radiation, xw);
            xw.WriteEndDocument();
            xw.Flush();
        }

        /// <summary>
        /// Writes a requisition flux. For a complementary-only requisition, the flux's prepared
        /// Prorogation is written in place of the requisition, which then serves only for this
        /// test. No action number is assigned here, so the prorogation's own NumeroAction decides
        /// which action-ch writer runs.
        /// </summary>
        public static void XmlWriteFluxRequisition2008(FluxRequisition flux, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2008l");
            XmlWriteLabel2008(flux.Label, xmlWriter);
            XmlWriteUsager2008(flux.Usager, xmlWriter);
            XmlWriteVirement2008(flux.Virement, xmlWriter);
            if (flux.Requisition.IsReqHFComplementaireSeule)
                XmlWriteProrogation2008(flux.Prorogation, xmlWriter);
            else
                XmlWriteRequisition2008(flux.Requisition, xmlWriter);

            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Writes the requisition element in the requisition namespace with these parts in order:
        /// action, demandeur, cost, certification period, dematerialised delivery, immovables and
        /// persons.
        /// </summary>
        private static void XmlWriteRequisition2008(RequisitionHF requisition, XmlWriter xw)
        {
            xw.WriteStartElement(null, "requisition", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l");

            XmlWriteActionCH2008(requisition, xw);

            xw.WriteStartElement(null, "demandeur", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            // The demandeur title is the usager type's enum name from ToString(). crpcen is
            // trimmed, while nom and commune are written as stored.
            xw.WriteElementString(null, "titre", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l", requisition.Usager.Type_usager.ToString());
            xw.WriteElementString(null, "nom", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l", requisition.Demandeur.Nom);
            xw.WriteElementString(null, "commune", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l", requisition.Demandeur.Commune);
            xw.WriteElementString(null, "crpcen", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l", requisition.Demandeur.Crpcen.Trim());
            xw.WriteEndElement();

            xw.WriteStartElement(null, "cout", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l".Trim());

            // total comes from a string prepared for serialisation; frais-correspondance is the
            // boolean written as an xsd literal.
            xw.WriteElementString(null, "total", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l", requisition.Cout.Total_ForValidationAndSerializationOnly.Trim());
            xw.WriteElementString(null, "frais-correspondance", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l", requisition.Cout.Frais_correspondance ? "true" : "false");
            xw.WriteEndElement();

            xw.WriteStartElement(null, "periode-certification", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l");

            // point-depart is optional and follows the object's ShouldSerializePoint_depart. terme
            // is always written: D when Terme is true, P when it is false.
            if (requisition.Periode_certification.ShouldSerializePoint_depart())
                xw.WriteElementString(null, "point-depart", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l", XmlConvert.ToString(requisition.Periode_certification.Point_depart, "yyyy-MM-dd"));
            xw.WriteElementString(null, "terme", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l", requisition.Terme ? "D" : "P");
            xw.WriteEndElement();

            xw.WriteStartElement(null, "delivrance-dematerialisee", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            xw.WriteElementString(null, "envoi", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l", requisition.DelivranceDematerialisee ? "true" : "false");
            xw.WriteEndElement();

            // Here the immovables are named immeuble and sit in the requisition namespace.
            // isRequis set to true drops lot surfaces and contenance attributes. The persons
            // follow, then the requisition element closes.
            XmlWriteImmeubles2008(xw, "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l", "immeuble", requisition.ImmeubleCollection, true);
            XmlWriteClientsRequisition2008(xw, requisition.PersonneCollection);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Standalone requisition document.
        /// </summary>
        public static void XmlWriteRequisitionDoc2008(RequisitionHF requisition, XmlWriter xw)
        {
            XmlWriteRequisition2008(requisition, xw);
            xw.WriteEndDocument();
            xw.Flush();
        }

        /// <summary>
        /// Writes requisition-initiale: the deposit office code and the year, code and sequence of
        /// the original requisition, all trimmed. Each of these fields is trimmed without a null
        /// test and must be set.
        /// </summary>
        private static void XmlWriteRequisitionInitiale2008(ProrogationType prorogation, XmlWriter xw)
        {
            xw.WriteStartElement(null, "requisition-initiale", "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            xw.WriteElementString(null, "ch-depot", "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2008l", prorogation.RequisitionInitiale.CH_depot.Trim());
            xw.WriteStartElement(null, "reference-requisition-initiale", "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            xw.WriteElementString(null, "annee", "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2008l", prorogation.RequisitionInitiale.ReferenceRequisitionInitiale.Annee.Trim());
            xw.WriteElementString(null, "code", "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2008l", prorogation.RequisitionInitiale.ReferenceRequisitionInitiale.Code.Trim());
            xw.WriteElementString(null, "sequence", "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2008l", prorogation.RequisitionInitiale.ReferenceRequisitionInitiale.Sequence.Trim());
            xw.WriteEndElement();
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes one prorogation per requisition, with action numbers counting from 1, and saves
        /// each number to the matching requisition record before writing it. The steps match the
        /// loop in XmlWriteFluxInscription2008 but without its deposit-number guard. An empty
        /// sequence writes nothing.
        /// </summary>
        private static void XmlWriteProrogations2008(IEnumerable<RequisitionHF> prorogations, XmlWriter xmlWriter)
        {
            int incNumero = 1;
            foreach (RequisitionHF prorogReq in prorogations)
            {
                ProrogationType prorogation;

                if (prorogReq.IsReqHFComplementaireSeule)
                    prorogation = new ProrogationType(prorogReq, ProrogationType.ParameterSubtype.IsProrogationComplementaire);
                else
                    prorogation = new ProrogationType(prorogReq);
                prorogReq.NumeroAction = incNumero++;

                //on mets a jour la requisition en base
                Requis req = Requis.GetRequis(Convert.ToDecimal(prorogReq.Numero));
                req.NumAction = prorogReq.NumeroAction;
                req.Save();

                prorogation.NumeroAction = prorogReq.NumeroAction;
                XmlWriteProrogation2008(prorogation, xmlWriter);
            }
        }

        /// <summary>
        /// A prorogation consists of the action-ch followed by the initial requisition reference,
        /// both in the prorogation namespace.
        /// </summary>
        private static void XmlWriteProrogation2008(ProrogationType prorogation, XmlWriter xw)
        {
            xw.WriteStartElement(null, "prorogation", "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            XmlWriteActionCH2008(prorogation, xw);
            XmlWriteRequisitionInitiale2008(prorogation, xw);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the label block in the label namespace. Enum values use the F format, which gives
        /// the member name, or a comma-separated list for a flags combination. intitule-dossier,
        /// reference-dossier, code-type-action, numero-action and reference-action are left out
        /// when empty or unset.
        /// </summary>
        private static void XmlWriteLabel2008(LabelType label, XmlWriter writer)
        {
            writer.WriteStartElement(null, "label", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l");
            writer.WriteElementString(null, "code-systeme-emetteur", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Code_systeme_emetteur.ToString("F").Trim());
            writer.WriteElementString(null, "code-type-usager", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Code_type_usager.ToString("F").Trim());

            // A non-empty external reference is left-padded with 0 to six characters: 42 becomes
            // 000042, and a value of six or more characters is kept as is. An empty or null value
            // still produces the element, which is then empty.
            if (!string.IsNullOrEmpty(label.Reference_externe_usager))
                writer.WriteElementString(null, "reference-externe-usager", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Reference_externe_usager.PadLeft(6, char.Parse("0")));
            else
                writer.WriteElementString(null, "reference-externe-usager", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Reference_externe_usager);

            writer.WriteElementString(null, "code-sages", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Code_sages.Trim());
            writer.WriteElementString(null, "reference-externe-dossier", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Reference_externe_dossier.Trim());
            writer.WriteElementString(null, "code-type-dossier", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Code_type_dossier.ToString("F").Trim());
            writer.WriteElementString(null, "reference-dossier-systeme", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Reference_dossier_systeme.Trim());
            if (!string.IsNullOrEmpty(label.Intitule_dossier))
                writer.WriteElementString(null, "intitule-dossier", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Intitule_dossier);
            writer.WriteElementString(null, "code-type-flux", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Code_type_flux.ToString("F"));
            if (label.ShouldSerializeReference_dossier())
                writer.WriteElementString(null, "reference-dossier", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Reference_dossier);
            // The Aucun member counts as no action and suppresses the element.
            if (label.Code_type_action != Code_type_action.Aucun)
                writer.WriteElementString(null, "code-type-action", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Code_type_action.ToString("F"));
            if (!string.IsNullOrEmpty(label.Numero_action))
                writer.WriteElementString(null, "numero-action", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Numero_action.Trim());
            if (!string.IsNullOrEmpty(label.Reference_action))
                writer.WriteElementString(null, "reference-action", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", label.Reference_action.Trim());
            // Horodatage is serialised in Local mode: the value is treated as local time and
            // written with the machine's UTC offset appended.
            writer.WriteElementString(null, "horodatage", "http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l", XmlConvert.ToString(label.Horodatage, XmlDateTimeSerializationMode.Local));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the Usager block: identity fields, an address whose parts are all attributes of
        /// adresse-usager, then a bank-details block.
        /// </summary>
        private static void XmlWriteUsager2008(Usager usager, XmlWriter writer)
        {
            writer.WriteStartElement(null, "Usager", "http://teleactes.real.not/v2008l");
            writer.WriteElementString(null, "crpcen", "http://teleactes.real.not/v2008l", usager.Crpcen.Trim());
            writer.WriteElementString(null, "nom", "http://teleactes.real.not/v2008l", usager.Nom);
            writer.WriteElementString(null, "type-usager", "http://teleactes.real.not/v2008l", usager.Type_usager.ToString("F"));
            writer.WriteElementString(null, "perception-frais", "http://teleactes.real.not/v2008l", usager.Perception_frais ? "true" : "false");
            writer.WriteStartElement(null, "adresse-usager", "http://teleactes.real.not/v2008l");
            // Empty address parts are skipped. code-postal, commune and info-mel are always
            // present; the postal code is trimmed and so must not be null.
            if (!string.IsNullOrEmpty(usager.Adresse_usager.ResidenceBatiment))
                writer.WriteAttributeString("residence-batiment", usager.Adresse_usager.ResidenceBatiment);
            if (!string.IsNullOrEmpty(usager.Adresse_usager.NumeroLibelle))
                writer.WriteAttributeString("numero-libelle", usager.Adresse_usager.NumeroLibelle);
            if (!string.IsNullOrEmpty(usager.Adresse_usager.LieuDit))
                writer.WriteAttributeString("lieu-dit", usager.Adresse_usager.LieuDit);
            writer.WriteAttributeString("code-postal", usager.Adresse_usager.CodePostal.Trim());
            writer.WriteAttributeString("commune", usager.Adresse_usager.Commune);
            if (!string.IsNullOrEmpty(usager.Adresse_usager.Lieu_residence))
                writer.WriteAttributeString("lieu-residence", usager.Adresse_usager.Lieu_residence);
            // Phone and fax numbers are trimmed and passed through strings.VerifPhone10 before
            // being written.
            if (!string.IsNullOrEmpty(usager.Adresse_usager.Telephone))
                writer.WriteAttributeString("telephone", strings.VerifPhone10(usager.Adresse_usager.Telephone.Trim()));
            if (!string.IsNullOrEmpty(usager.Adresse_usager.Fax))
                writer.WriteAttributeString("fax", strings.VerifPhone10(usager.Adresse_usager.Fax.Trim()));
            writer.WriteAttributeString("info-mel", usager.Adresse_usager.Info_mel ? "true" : "false");
            // mel depends on ShouldSerializeMail rather than on an emptiness test.
            if (usager.Adresse_usager.ShouldSerializeMail())
                writer.WriteAttributeString("mel", usager.Adresse_usager.Mel);
            writer.WriteEndElement();

            // A non-empty account number on the usager means its own bank details are written.
            // Otherwise the study-level values from ParametresEtude.Current supply code-banque,
            // code-guichet and compte.
            if (!string.IsNullOrEmpty(usager.Rib_usager.Compte))
            {
                writer.WriteStartElement(null, "rib-usager", "http://teleactes.real.not/v2008l");
                writer.WriteElementString(null, "code-banque", "http://teleactes.real.not/v2008l", usager.Rib_usager.Code_banque.Trim());
                writer.WriteElementString(null, "code-guichet", "http://teleactes.real.not/v2008l", usager.Rib_usager.Code_guichet.Trim());
                writer.WriteElementString(null, "compte", "http://teleactes.real.not/v2008l", usager.Rib_usager.Compte.Trim());
                if (!string.IsNullOrEmpty(usager.Rib_usager.Domiciliation))
                    writer.WriteElementString(null, "domiciliation", "http://teleactes.real.not/v2008l", usager.Rib_usager.Domiciliation);
                writer.WriteEndElement();
            }
            else
            {
                writer.WriteStartElement(null, "rib-usager", "http://teleactes.real.not/v2008l");
                writer.WriteElementString(null, "code-banque", "http://teleactes.real.not/v2008l", ParametresEtude.Current.Codebanque);
                writer.WriteElementString(null, "code-guichet", "http://teleactes.real.not/v2008l", ParametresEtude.Current.CodeGuichet);
                writer.WriteElementString(null, "compte", "http://teleactes.real.not/v2008l", ParametresEtude.Current.NumeroCompte.Trim());
                // In this fallback, the domiciliation element still depends on the usager's own
                // Domiciliation being non-empty, but its text comes from ParametresEtude.Current.
                if (!string.IsNullOrEmpty(usager.Rib_usager.Domiciliation))
                    writer.WriteElementString(null, "domiciliation", "http://teleactes.real.not/v2008l", ParametresEtude.Current.Domiciliation);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one Virement element: trimmed number and amount, label as stored, date as
        /// yyyy-MM-dd, then the external reference. The amount comes from a string prepared for
        /// serialisation.
        /// </summary>
        private static void XmlWriteVirement2008(VirementCDC virement, XmlWriter writer)
        {
            writer.WriteStartElement(null, "Virement", "http://teleactes.real.not/v2008l");
            writer.WriteElementString(null, "numero", "http://teleactes.real.not/v2008l", virement.Numero.Trim());
            writer.WriteElementString(null, "montant", "http://teleactes.real.not/v2008l", virement.Montant_ForSerializationOnly.Trim());
            writer.WriteElementString(null, "libelle", "http://teleactes.real.not/v2008l", virement.Libelle);
            writer.WriteElementString(null, "date", "http://teleactes.real.not/v2008l", XmlConvert.ToString(virement.Date, "yyyy-MM-dd"));
            writer.WriteElementString(null, "reference-externe", "http://teleactes.real.not/v2008l", virement.Reference_externe);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a natural person into the element the caller has just opened. Optional
        /// matrimonial attributes come first. Then etat-civil carries civilite, nom, birth date and
        /// birthplace attributes, followed by one prenom child per first name. The addresses come
        /// last.
        /// </summary>
        public static void XmlWritePersonnePhysique2008(XmlWriter xw, PersonnePhysiqueType pers)
        {
            // The regime is written as the enum's integer value, not its name. The member named _
            // stands for no regime and suppresses the attribute.
            if (pers.Regime_matrimonial_2008 != Enum_Regime_Matrimonial_2008._)
                xw.WriteAttributeString("regime-matrimonial", ((int)pers.Regime_matrimonial_2008).ToString());
            if (!string.IsNullOrEmpty(pers.Nom_conjoint))
                xw.WriteAttributeString("nom-conjoint", pers.Nom_conjoint);
            xw.WriteStartElement(null, "etat-civil", "http://teleactes.real.not/v2008l");
            xw.WriteAttributeString("civilite", pers.Etat_civil.Civilite.ToString("F"));
            xw.WriteAttributeString("nom", pers.Etat_civil.Nom);
            // The birth-date string comes from Date_naissance_ForSerialisation, called with the
            // Ruleset2008 key.
            xw.WriteAttributeString("date-naissance", pers.Etat_civil.Date_naissance_ForSerialisation("Ruleset2008"));
            XmlWriteLieuNaissance2008(xw, pers);
            // Each prenom carries its integer Numero and the first name, in the collection's
            // order.
            foreach (var prenom in pers.Etat_civil.PrenomCollection)
            {
                xw.WriteStartElement(null, "prenom", "http://teleactes.real.not/v2008l");
                xw.WriteAttributeString("numero", prenom.Numero.ToString());
                xw.WriteAttributeString("prenom", prenom.Prenom);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            // Addresses are written only when ShouldSerializeAdresseCollection allows it, each as
            // an adresse element.
            if (pers.ShouldSerializeAdresseCollection())
            {
                foreach (AdresseType adresse in pers.AdresseCollection)
                {
                    XmlWriteAdresse2008(adresse, xw, "adresse");
                }
            }
        }

        /// <summary>
        /// Picks the birthplace branch by comparing the country label with FRANCE, ignoring case
        /// under the invariant culture. A null label, or one with surrounding spaces, goes to the
        /// foreign branch.
        /// </summary>
        private static void XmlWriteLieuNaissance2008(XmlWriter xw, PersonnePhysiqueType pers)
        {
            if (string.Equals(pers.Etat_civil.Libelle_pays_naissance, "FRANCE", StringComparison.InvariantCultureIgnoreCase))
                XmlWriteLieuNaissanceFrance2008(xw, pers);
            else
                XmlWriteLieuNaissanceEtranger2008(xw, pers);
        }

        /// <summary>
        /// For a French birthplace, the commune code, department and country are trimmed when
        /// present. With no commune code, both the code and the department are blanked, so neither
        /// attribute is written for that person.
        /// </summary>
        private static void XmlWriteLieuNaissanceFrance2008(XmlWriter xw, PersonnePhysiqueType pers)
        {
            string commune = pers.Etat_civil.Commune_naissance;
            string codeCommune = pers.Etat_civil.Code_commune_naissance_topad;
            if (!string.IsNullOrEmpty(codeCommune)) codeCommune = codeCommune.Trim();
            string codeDepartement = pers.Etat_civil.Departement_naissance;
            if (!string.IsNullOrEmpty(codeDepartement)) codeDepartement = codeDepartement.Trim();
            string libellePays = pers.Etat_civil.Libelle_pays_naissance;
            if (!string.IsNullOrEmpty(libellePays)) libellePays = libellePays.Trim();

            if (string.IsNullOrEmpty(codeCommune))
            {
                //persone non topée
                XmlWriteBalisesLieuNaissance2008(xw, commune, string.Empty, string.Empty, libellePays);
            }
            else
            {
                //persone topée
                XmlWriteBalisesLieuNaissance2008(xw, commune, codeCommune, codeDepartement, libellePays);
            }
        }

        /// <summary>
        /// For a birthplace abroad the trimmed values pass through unchanged, so a commune code or
        /// department is written whenever one is present.
        /// </summary>
        private static void XmlWriteLieuNaissanceEtranger2008(XmlWriter xw, PersonnePhysiqueType pers)
        {
            string commune = pers.Etat_civil.Commune_naissance;
            string codeCommune = pers.Etat_civil.Code_commune_naissance_topad;
            if (!string.IsNullOrEmpty(codeCommune)) codeCommune = codeCommune.Trim();
            string codeDepartement = pers.Etat_civil.Departement_naissance;
            if (!string.IsNullOrEmpty(codeDepartement)) codeDepartement = codeDepartement.Trim();
            string libellePays = pers.Etat_civil.Libelle_pays_naissance;
            if (!string.IsNullOrEmpty(libellePays)) libellePays = libellePays.Trim();

            XmlWriteBalisesLieuNaissance2008(xw, commune, codeCommune, codeDepartement, libellePays);
        }
        /// <summary>
        /// Writes the birthplace attributes. The commune must not be null and is cut to its first
        /// 32 characters, so a 40-character name keeps characters 0 to 31. The commune code is
        /// optional. The department is left out when empty or equal to 00 or 99. The country label
        /// is always written, and is empty when null.
        /// </summary>
        private static void XmlWriteBalisesLieuNaissance2008(XmlWriter xw, string commune, string code, string departement, string pays)
        {
            if (commune.Length > 32)
                xw.WriteAttributeString("commune-naissance", commune.Substring(0, 32));
            else
                xw.WriteAttributeString("commune-naissance", commune);
            if (!string.IsNullOrEmpty(code))
                xw.WriteAttributeString("code-commune-naissance-topad", code);
            if (!string.IsNullOrEmpty(departement) && departement != "00" && departement != "99")
                xw.WriteAttributeString("departement-naissance", departement);
            xw.WriteAttributeString("libelle-pays-naissance", pays);
        }

        /// <summary>
        /// Writes a legal entity as attributes on the caller's open element, then an optional
        /// adresse child. raison-sociale and categorie-juridique are always written; the category
        /// uses the XML value of the four-digit code.
        /// </summary>
        public static void XmlWritePersonneMorale2008(XmlWriter xw, PersonneMoraleType pers)
        {
            xw.WriteAttributeString("raison-sociale", pers.Raison_sociale);
            xw.WriteAttributeString("categorie-juridique", pers.CategorieJuridiqueQuatreChiffres.GetXmlValue());
            if (!string.IsNullOrEmpty(pers.Ville_siege_social))
                xw.WriteAttributeString("ville-siege-social", pers.Ville_siege_social);

            // The member named _ stands for no RCS situation and skips the attribute.
            if (pers.Situation_rcs != Enum_Situation_RCS._)
                xw.WriteAttributeString("situation-rcs", pers.Situation_rcs.GetXmlValue());

            if (!string.IsNullOrEmpty(pers.Immatriculation))
                xw.WriteAttributeString("immatriculation", pers.Immatriculation.Trim());
            if (!string.IsNullOrEmpty(pers.Sigle))
                xw.WriteAttributeString("sigle", pers.Sigle);
            // Both dates are gated by the object's ShouldSerialize methods rather than by a
            // default-value test.
            if (pers.ShouldSerializeDate_depot_statuts())
                xw.WriteAttributeString("date-depot-statuts", XmlConvert.ToString(pers.Date_depot_statuts, "yyyy-MM-dd"));
            if (!string.IsNullOrEmpty(pers.Lieu_depot_statuts))
                xw.WriteAttributeString("lieu-depot-statuts", pers.Lieu_depot_statuts);

            if (pers.ShouldSerializeDate_dissolution())
                xw.WriteAttributeString("date-dissolution", XmlConvert.ToString(pers.Date_dissolution, "yyyy-MM-dd"));

            if (pers.ShouldSerializeAdresse())
            {
                XmlWriteAdresse2008(pers.Adresse, xw, "adresse");
            }
        }

        /// <summary>
        /// Writes one personne element per entry, carrying its trimmed identifiant.
        /// IsPersonnePhysique selects the personne_physique branch; every other entry is written as
        /// personne_morale, so Personne_morale must be set whenever the person is not physical. An
        /// empty collection writes nothing.
        /// </summary>
        private static void XmlWriteClientsRequisition2008(XmlWriter xw, ICollection<PersonneType> personneTypeCollection)
        {
            if (personneTypeCollection.Count > 0)
            {
                foreach (PersonneType per in personneTypeCollection)
                {
                    xw.WriteStartElement(null, "personne", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l");
                    xw.WriteAttributeString("identifiant", per.Identifiant.Trim());
                    if (per.IsPersonnePhysique())
                    {
                        xw.WriteStartElement(null, "personne_physique", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l");
                        XmlWritePersonnePhysique2008(xw, per.Personne_physique);
                        xw.WriteEndElement();
                    }
                    else
                    {
                        xw.WriteStartElement(null, "personne_morale", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l");
                        XmlWritePersonneMorale2008(xw, per.Personne_morale);
                        xw.WriteEndElement();
                    }
                    xw.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes each immovable in enumeration order, under the given element name and namespace.
        /// </summary>
        private static void XmlWriteImmeubles2008(XmlWriter xw, string nameSpace, string nomElement, IEnumerable<ImmeubleType> immeubleTypeCollection, bool isRequis)
        {
            foreach (ImmeubleType immeuble in immeubleTypeCollection)
            {
                XmlWriteImmeuble2008(xw, nameSpace, nomElement, immeuble, isRequis);
            }
        }

        /// <summary>
        /// Writes one immovable: identifiant and nature attributes, optional description and
        /// adresse, its volumes with cadastral references, its lots, other published formalities
        /// and relative effects. nomElement and nameSpace apply only to this outer element;
        /// description, lot and effet-relatif are fixed to the main namespace. With isRequis set to
        /// true, lot surfaces and contenance values are left out.
        /// </summary>
        public static void XmlWriteImmeuble2008(XmlWriter xw, string nameSpace, string nomElement, ImmeubleType im, bool isRequis)
        {
            xw.WriteStartElement(null, nomElement, nameSpace);
            xw.WriteAttributeString("identifiant", im.IdentifiantTa.Trim());

            xw.WriteAttributeString("nature-immeuble", im.NatureImmeubleAvecSansEdd.GetXmlValue());

            if (!string.IsNullOrEmpty(im.Description))
                xw.WriteElementString(null, "description", "http://teleactes.real.not/v2008l", im.Description);

            // The address is skipped when it is null or when IsEmpty reports it as empty.
            if (im.Adresse != null && !im.Adresse.IsEmpty())
            {
                XmlWriteAdresse2008(im.Adresse, xw, "adresse");
            }
            XmlWriteVolumes2008(xw, im, isRequis);

            // Lots are ordered by Numero through the collection's own Sort call before writing, so
            // they come out in that order whatever order they were added in.
            if (im.ShouldSerializeLotCollection())
            {
                im.LotCollection.Sort("Numero");
                foreach (LotCoproprieteType lot in im.LotCollection)
                {
                    xw.WriteStartElement(null, "lot", "http://teleactes.real.not/v2008l");
                    xw.WriteAttributeString("numero", lot.Numero);
                    // Surface uses ####0.00 under the US culture: 75.5 becomes 75.50 and 1234
                    // becomes 1234.00.
                    if (!isRequis) xw.WriteAttributeString("surface", lot.Surface.ToString("####0.00", Constantes.US_CULTURE));
                    xw.WriteEndElement();
                }
            }

            // Other published formalities are written before relative effects.
            XmlWriteAutreFormalite(xw, im.Autre_formalite_publieeCollection, nameSpace);
            XmlWriteEffetsRelatifs(xw, im, nameSpace);
            xw.WriteEndElement();
        }

        private static void XmlWriteEffetsRelatifs(XmlWriter xw, ImmeubleType im, string nameSpace)
        {
            foreach (EffetRelatifType effet in im.Effet_relatifCollection)
            {
                XmlWriteEffetRelatif(xw, effet, nameSpace);
            }
        }

        /// <summary>
        /// Writes one effet-relatif with its deposit office code. A reference child appears only if
        /// at least one of the three reference forms is set, and then only the first present among
        /// type1, type2 and type3 is written. The reference wrapper and type3 use the caller's
        /// namespace, while effet-relatif and the type1/type2 elements use the main one.
        /// </summary>
        private static void XmlWriteEffetRelatif(XmlWriter xw, EffetRelatifType effet, string nameSpace)
        {
            xw.WriteStartElement(null, "effet-relatif", "http://teleactes.real.not/v2008l");
            xw.WriteAttributeString("code-ch-depot", effet.Code_ch_depot);

            if ((effet.Reference != null) && ((effet.Reference.Reference_formalite_type1 != null) || (effet.Reference.Reference_formalite_type2 != null) || (!string.IsNullOrEmpty(effet.Reference.Reference_formalite_type3))))
            {
                xw.WriteStartElement(null, "reference", nameSpace);

                if (effet.Reference.Reference_formalite_type1 != null)
                    WritereferenceFormaliteType1(effet.Reference.Reference_formalite_type1, xw);
                else if (effet.Reference.Reference_formalite_type2 != null)
                    WritereferenceFormaliteType2(effet.Reference.Reference_formalite_type2, xw);
                else if (!string.IsNullOrEmpty(effet.Reference.Reference_formalite_type3))
                    xw.WriteElementString(null, "reference-formalite-type3", nameSpace, effet.Reference.Reference_formalite_type3);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        }
        /// <summary>
        /// Applies the same rules as effet-relatif to each autre-formalite-publiee.
        /// </summary>
        private static void XmlWriteAutreFormalite(XmlWriter xw, AutreFormalitePublieeTypeCollection autresFormalites, string nameSpace)
        {
            foreach (AutreFormalitePublieeType autre in autresFormalites)
            {
                xw.WriteStartElement(null, "autre-formalite-publiee", "http://teleactes.real.not/v2008l");
                xw.WriteAttributeString("code-ch-depot", autre.Code_ch_depot);
                if ((autre.Reference != null) && ((autre.Reference.Reference_formalite_type1 != null) || (autre.Reference.Reference_formalite_type2 != null) || (!string.IsNullOrEmpty(autre.Reference.Reference_formalite_type3))))
                {
                    xw.WriteStartElement(null, "reference", nameSpace);

                    if (autre.Reference.Reference_formalite_type1 != null)
                        WritereferenceFormaliteType1(autre.Reference.Reference_formalite_type1, xw);
                    else if (autre.Reference.Reference_formalite_type2 != null)
                        WritereferenceFormaliteType2(autre.Reference.Reference_formalite_type2, xw);
                    else if (!string.IsNullOrEmpty(autre.Reference.Reference_formalite_type3))
                        xw.WriteElementString(null, "reference-formalite-type3", nameSpace, autre.Reference.Reference_formalite_type3);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Delegates to the standard volume writer.
        /// </summary>
        private static void XmlWriteVolumes2008(XmlWriter xw, ImmeubleType im, bool isRequis)
        {
            XmlWriteVolume2008Standard(xw, im, isRequis);
        }

        /// <summary>
        /// Each volume gets an optional numero, gated by ShouldSerializeNumero, and one cadastre
        /// element per reference. Department code, commune code and numero are trimmed, while
        /// commune and section are written as stored. quartier and prefixe are optional. The three
        /// contenance values are written only outside requisition mode, and only when non-empty.
        /// </summary>
        private static void XmlWriteVolume2008Standard(XmlWriter xw, ImmeubleType im, bool isRequis)
        {
            foreach (VolumeTeleactesType volume in im.VolumeCollection)
            {
                xw.WriteStartElement(null, "volume", "http://teleactes.real.not/v2008l");
                if(volume.ShouldSerializeNumero())
                    xw.WriteAttributeString("numero", volume.Numero.Trim());
                foreach (ReferenceCadastraleTeleactesType cad in volume.CadastreCollection)
                {
                    xw.WriteStartElement(null, "cadastre", "http://teleactes.real.not/v2008l");
                    xw.WriteAttributeString("code-departement", cad.Code_departement.Trim());
                    xw.WriteAttributeString("code-commune", cad.Code_commune.Trim());
                    xw.WriteAttributeString("commune", cad.Commune);
                    if (!string.IsNullOrEmpty(cad.Quartier))
                        xw.WriteAttributeString("quartier", cad.Quartier);
                    if (!string.IsNullOrEmpty(cad.Prefixe))
                        xw.WriteAttributeString("prefixe", cad.Prefixe);
                    xw.WriteAttributeString("section", cad.Section);
                    xw.WriteAttributeString("numero", cad.Numero.Trim());
                    if (!isRequis)
                    {
                        if (!string.IsNullOrEmpty(cad.Contenance_ha))
                            xw.WriteAttributeString("contenance-ha", cad.Contenance_ha.Trim());
                        if (!string.IsNullOrEmpty(cad.Contenance_ares))
                            xw.WriteAttributeString("contenance-ares", cad.Contenance_ares.Trim());
                        if (!string.IsNullOrEmpty(cad.Contenance_ca))
                            xw.WriteAttributeString("contenance-ca", cad.Contenance_ca.Trim());
                    }
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes an address under nomElement in the main namespace, with every part as an
        /// attribute. Empty parts are skipped, and voie-type is skipped for the member _. localite
        /// must not be null and is cut to 26 characters, so a 30-character name keeps its first 26.
        /// libelle-pays is always written.
        /// </summary>
        private static void XmlWriteAdresse2008(AdresseType adresse, XmlWriter writer, string nomElement)
        {
            writer.WriteStartElement(null, nomElement, "http://teleactes.real.not/v2008l");
            if (!string.IsNullOrEmpty(adresse.Ligne2)) writer.WriteAttributeString("ligne2", adresse.Ligne2);
            if (!string.IsNullOrEmpty(adresse.Ligne3)) writer.WriteAttributeString("ligne3", adresse.Ligne3);
            if (!string.IsNullOrEmpty(adresse.Voie_numero)) writer.WriteAttributeString("voie-numero", adresse.Voie_numero.Trim());
            if (!string.IsNullOrEmpty(adresse.Voie_extension)) writer.WriteAttributeString("voie-extension", adresse.Voie_extension);
            if (adresse.Voie_type != TypeVoie._) writer.WriteAttributeString("voie-type", adresse.Voie_type.GetXmlValue());
            if (!string.IsNullOrEmpty(adresse.Voie)) writer.WriteAttributeString("voie", adresse.Voie);
            if (!string.IsNullOrEmpty(adresse.Lieu_dit)) writer.WriteAttributeString("lieu-dit", adresse.Lieu_dit);
            if (!string.IsNullOrEmpty(adresse.Code_postal)) writer.WriteAttributeString("code-postal", adresse.Code_postal.Trim());
            if (adresse.Localite.Length > 26)
                writer.WriteAttributeString("localite", adresse.Localite.Substring(0, 26));
            else
                writer.WriteAttributeString("localite", adresse.Localite);
            writer.WriteAttributeString("libelle-pays", adresse.Libelle_pays);
            writer.WriteEndElement();
        }

        /// <summary>
        /// The action-ch overloads differ only in the source property, namespace and element name.
        /// Requisitions use action-ch in the requisition namespace, while inscriptions and both
        /// kinds of radiation use actionCH in the main namespace.
        /// </summary>
        private static void XmlWriteActionCH2008(RequisitionHF requisition, XmlWriter xw)
        {
            XmlWriteActionCH2008Generique(requisition.Action_ch, "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2008l", "action-ch", xw);
        }

        private static void XmlWriteActionCH2008(Inscription inscription, XmlWriter xw)
        {
            XmlWriteActionCH2008Generique(inscription.Depot.ActionCH, "http://teleactes.real.not/v2008l", "actionCH", xw);
        }

        private static void XmlWriteActionCH2008(Radiation radiation, XmlWriter xw)
        {
            XmlWriteActionCH2008Generique(radiation.Depot.ActionCH, "http://teleactes.real.not/v2008l", "actionCH", xw);
        }

        private static void XmlWriteActionCH2008(RadiationSimplifiee radiation, XmlWriter xw)
        {
            XmlWriteActionCH2008Generique(radiation.Depot.ActionCH, "http://teleactes.real.not/v2008l", "actionCH", xw);
        }

        /// <summary>
        /// A NumeroAction of zero means no number was assigned, so the action's own numero is used.
        /// A non-zero value, set by the prorogation loops, replaces it.
        /// </summary>
        private static void XmlWriteActionCH2008(ProrogationType prorogation, XmlWriter xw)
        {
            if (prorogation.NumeroAction == 0.0m)
                XmlWriteActionCH2008Generique(prorogation.Action_ch, "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2008l", "action-ch", xw);
            else
                XmlWriteActionCH2008WithNumeroAction(prorogation.Action_ch, prorogation.NumeroAction, "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2008l", "action-ch", xw);
        }

        /// <summary>
        /// Ecrit un action-ch
        /// </summary>
        /// <param name="action_ch">l'actionCH a ecrire</param>
        /// <param name="xw">XmlWriter</param>
        private static void XmlWriteActionCH2008Generique(ActionCHType action_ch, string Namespace, string nomElement, XmlWriter xw)
        {

            // The children are always written in the main namespace, whatever namespace the
            // wrapping element uses. numero-action and reference-action are trimmed and so must be
            // non-null.
            xw.WriteStartElement(null, nomElement, Namespace);
            xw.WriteElementString(null, "type-action", "http://teleactes.real.not/v2008l", action_ch.Type_action.GetXmlValue());
            xw.WriteElementString(null, "numero-action", "http://teleactes.real.not/v2008l", action_ch.Numero_action.Trim());
            xw.WriteElementString(null, "reference-action", "http://teleactes.real.not/v2008l", action_ch.Reference_action.Trim());
            xw.WriteEndElement();
        }

        /// <summary>
        /// Ecrit un action-ch
        /// </summary>
        /// <param name="action_ch">l'actionCH a ecrire</param>
        /// <param name="numeroAction">Numero incremental commencant è 1.</param>
        /// <param name="xw">XmlWriter</param>
        private static void XmlWriteActionCH2008WithNumeroAction(ActionCHType action_ch, decimal numeroAction, string Namespace, string nomElement, XmlWriter xw)
        {

            // numero-action comes from numeroAction, left-padded with 0 to two characters: 3 gives
            // 03, while 12 and 123 are kept as they are.
            xw.WriteStartElement(null, nomElement, Namespace);
            xw.WriteElementString(null, "type-action", "http://teleactes.real.not/v2008l", action_ch.Type_action.GetXmlValue());
            xw.WriteElementString(null, "numero-action", "http://teleactes.real.not/v2008l", numeroAction.ToString().PadLeft(2, '0').Trim());
            xw.WriteElementString(null, "reference-action", "http://teleactes.real.not/v2008l", action_ch.Reference_action.Trim());
            xw.WriteEndElement();
        }
        /// <summary>
        /// Writes a standalone transfer request in the interoperability namespace, declaring the
        /// xsi and xsd prefixes explicitly through xmlns attributes. Only the Virement element is
        /// closed before the writer is flushed; no WriteEndDocument is issued, so the rest of the
        /// document is up to the caller.
        /// </summary>
        public static void XmlWriteDemandeDeVirement2008(DemandeDeVirement ddevir, XmlWriter xw)
        {
            xw.WriteStartElement(null, "Virement", "http://interoperabilite.real.not/FR/V3");
            xw.WriteAttributeString("xmlns", "xsi", "http://www.w3.org/2000/xmlns/", "http://www.w3.org/2001/XMLSchema-instance");
            xw.WriteAttributeString("xmlns", "xsd", "http://www.w3.org/2000/xmlns/", "http://www.w3.org/2001/XMLSchema");
            // numero_version is always 3.
            xw.WriteElementString(null, "numero_version", "http://interoperabilite.real.not/FR/V3", "3");
            xw.WriteElementString(null, "montant", "http://interoperabilite.real.not/FR/V3", ddevir.Montant_ForValidationOnly.Trim());
            xw.WriteElementString(null, "libelle", "http://interoperabilite.real.not/FR/V3", ddevir.Libelle);
            xw.WriteElementString(null, "date", "http://interoperabilite.real.not/FR/V3", XmlConvert.ToString(ddevir.Date, "yyyy-MM-dd"));
            if (!string.IsNullOrEmpty(ddevir.Code_Sages))
                xw.WriteElementString(null, "cd_sages", "http://interoperabilite.real.not/FR/V3", ddevir.Code_Sages.Trim());
            if (!string.IsNullOrEmpty(ddevir.Nom_affaire))
                xw.WriteElementString(null, "nom_affaire", "http://interoperabilite.real.not/FR/V3", ddevir.Nom_affaire);
            if (!string.IsNullOrEmpty(ddevir.Numero_compte))
                xw.WriteElementString(null, "numero_compte", "http://interoperabilite.real.not/FR/V3", ddevir.Numero_compte.Trim());
            if (!string.IsNullOrEmpty(ddevir.Responsable))
                xw.WriteElementString(null, "responsable", "http://interoperabilite.real.not/FR/V3", ddevir.Responsable);
            // Each recipient has a mandatory transaction type and structure, while identifier,
            // amount and label are optional. The amount is compared with 0.0, so a recipient whose
            // Montant is exactly zero gets no montant element.
            if (ddevir.DestinataireCollection != null && ddevir.DestinataireCollection.Count > 0)
            {
                foreach (DestinataireType desti in ddevir.DestinataireCollection)
                {
                    xw.WriteStartElement(null, "destinataire", "http://interoperabilite.real.not/FR/V3");
                    xw.WriteElementString(null, "type_transaction", "http://interoperabilite.real.not/FR/V3", desti.Type_transaction.GetXmlValue());
                    xw.WriteElementString(null, "structure_destinataire", "http://interoperabilite.real.not/FR/V3", desti.Structure_destinataire.GetXmlValue());
                    if (!string.IsNullOrEmpty(desti.Identifiant_destinataire)) xw.WriteElementString(null, "identifiant_destinataire", "http://interoperabilite.real.not/FR/V3", desti.Identifiant_destinataire.Trim());
                    if (desti.Montant != 0.0) xw.WriteElementString(null, "montant", "http://interoperabilite.real.not/FR/V3", desti.Montant_ForValidationOnly.Trim());
                    if (!string.IsNullOrEmpty(desti.Libelle)) xw.WriteElementString(null, "libelle", "http://interoperabilite.real.not/FR/V3", desti.Libelle);
                    xw.WriteEndElement();
                }
            }

            // affaire is written only when it is non-null and not entirely at default values.
            // Inside it, a non-empty natural person takes priority, and the legal entity is
            // written only when no usable natural person exists.
            if (ddevir.Affaire != null && !ddevir.Affaire.HasAllPropertiesSetToDefaultValues())
            {
                xw.WriteStartElement(null, "affaire", "http://interoperabilite.real.not/FR/V3");
                if (ddevir.Affaire.Personne_physique != null && !ddevir.Affaire.Personne_physique.IsEmpty())
                {
                    xw.WriteStartElement(null, "personne_physique", "http://interoperabilite.real.not/FR/V3");
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Personne_physique.Civilite)) xw.WriteAttributeString("civilite", ddevir.Affaire.Personne_physique.Civilite);
                    xw.WriteAttributeString("nom", ddevir.Affaire.Personne_physique.Nom);

                    foreach (var prenom in ddevir.Affaire.Personne_physique.PrenomCollection)
                    {
                        xw.WriteStartElement(null, "prenom", "http://interoperabilite.real.not/FR/V3");
                        xw.WriteAttributeString("numero", prenom.Numero.ToString().Trim());
                        xw.WriteAttributeString("prenom", prenom.Prenom);
                        xw.WriteEndElement();
                    }
                    xw.WriteEndElement();

                }
                else if (ddevir.Affaire.Personne_morale != null && !ddevir.Affaire.Personne_morale.IsEmpty())
                {
                    xw.WriteStartElement(null, "personne_morale", "http://interoperabilite.real.not/FR/V3");
                    xw.WriteAttributeString("raison_sociale", ddevir.Affaire.Personne_morale.Raison_sociale);
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Personne_morale.Immatriculation))
                        xw.WriteAttributeString("immatriculation", ddevir.Affaire.Personne_morale.Immatriculation.Trim());
                    xw.WriteEndElement();
                }
                // The address uses underscore attribute names. Unlike XmlWriteAdresse2008 it adds
                // code_iso_pays and makes localite and libelle_pays optional, with localite still
                // cut to 26 characters.
                if (ddevir.Affaire.Adresse != null && !ddevir.Affaire.Adresse.IsEmpty())
                {
                    xw.WriteStartElement(null, "adresse", "http://interoperabilite.real.not/FR/V3");
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Adresse.Ligne2))
                        xw.WriteAttributeString("ligne2", ddevir.Affaire.Adresse.Ligne2);
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Adresse.Ligne3))
                        xw.WriteAttributeString("ligne3", ddevir.Affaire.Adresse.Ligne3);
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Adresse.Voie_numero))
                        xw.WriteAttributeString("voie_numero", ddevir.Affaire.Adresse.Voie_numero.Trim());
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Adresse.Voie_extension))
                        xw.WriteAttributeString("voie_extension", ddevir.Affaire.Adresse.Voie_extension);
                    if (ddevir.Affaire.Adresse.Voie_type != TypeVoie._)
                        xw.WriteAttributeString("voie_type", ddevir.Affaire.Adresse.Voie_type.GetXmlValue());
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Adresse.Voie))
                        xw.WriteAttributeString("voie", ddevir.Affaire.Adresse.Voie);
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Adresse.Lieu_dit))
                        xw.WriteAttributeString("lieu_dit", ddevir.Affaire.Adresse.Lieu_dit);
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Adresse.Code_postal))
                        xw.WriteAttributeString("code_postal", ddevir.Affaire.Adresse.Code_postal.Trim());
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Adresse.Localite))
                    {
                        if (ddevir.Affaire.Adresse.Localite.Length > 26)
                            xw.WriteAttributeString("localite", ddevir.Affaire.Adresse.Localite.Substring(0, 26));
                        else
                            xw.WriteAttributeString("localite", ddevir.Affaire.Adresse.Localite);
                    }
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Adresse.CodeIsoPays))
                        xw.WriteAttributeString("code_iso_pays", ddevir.Affaire.Adresse.CodeIsoPays);
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Adresse.Libelle_pays))
                        xw.WriteAttributeString("libelle_pays", ddevir.Affaire.Adresse.Libelle_pays);
                    xw.WriteEndElement();

                }
                xw.WriteEndElement();
            }
            // memo is optional and is the last child before Virement closes.
            if (!string.IsNullOrEmpty(ddevir.Memo))
                xw.WriteElementString(null, "memo", "http://interoperabilite.real.not/FR/V3", ddevir.Memo);
            xw.WriteEndElement();
            xw.Flush();
        }

        /// <summary>
        /// Writes reference-formalite-type1 with a trimmed year, the enliassement letter's XML
        /// value and a trimmed number, in that order.
        /// </summary>
        private static void WritereferenceFormaliteType1(RefType1DateType referenceFormaliteType1, XmlWriter xw)
        {
            xw.WriteStartElement(null, "reference-formalite-type1", "http://teleactes.real.not/v2008l");
            xw.WriteElementString(null,"annee","http://teleactes.real.not/v2008l",referenceFormaliteType1.Annee.Trim());
            //#7528 : la propriete Lettre_enliassement est forcément serialisée.
            xw.WriteElementString(null, "lettre-enliassement", "http://teleactes.real.not/v2008l", referenceFormaliteType1.Lettre_enliassement.GetXmlValue());
            xw.WriteElementString(null, "numero-enliassement", "http://teleactes.real.not/v2008l", referenceFormaliteType1.Numero_enliassement.Trim());
            xw.WriteEndElement();
        }
        /// <summary>
        /// Writes reference-formalite-type2: the date as yyyy-MM-dd, then the trimmed volume and
        /// number.
        /// </summary>
        private static void WritereferenceFormaliteType2(RefType2Type referenceFormaliteType2, XmlWriter xw)
        {
            xw.WriteStartElement(null, "reference-formalite-type2", "http://teleactes.real.not/v2008l");
            xw.WriteElementString(null, "date", "http://teleactes.real.not/v2008l", XmlConvert.ToString(referenceFormaliteType2.Date, "yyyy-MM-dd"));
            xw.WriteElementString(null, "volume", "http://teleactes.real.not/v2008l", referenceFormaliteType2.Volume.Trim());
            xw.WriteElementString(null, "numero", "http://teleactes.real.not/v2008l", referenceFormaliteType2.Numero.Trim());
            xw.WriteEndElement();
        }
        /// <summary>
        /// personnes, disposant and beneficiaire use the single-name overloads, so they take the
        /// default namespace in scope, which is the main one inside depot. Null values give empty
        /// elements.
        /// </summary>
        private static void XmlWrite2008Personnes(XmlWriter xw, DisposantBeneficiaireType dbt)
        {
            xw.WriteStartElement("personnes");
            xw.WriteElementString("disposant", dbt.Disposant);
            xw.WriteElementString("beneficiaire", dbt.Beneficiaire);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Passing a null namespace makes every droits element and its children take the default
        /// namespace of the enclosing element.
        /// </summary>
        public static void XmlWrite2008Droits(XmlWriter xw, Droits2008Collection droits2008)
        {
            XmlWrite2008Droits(xw, droits2008, null);
        }

        /// <summary>
        /// Writes one droits element per tax right: article-cgi with numero, libelle and any
        /// non-empty levels from niveau1 to niveau6, then the commune and department codes and the
        /// taxable base. All text values are trimmed, so numero, libelle and both codes must be
        /// non-null. The base uses ##########0.00 under the US culture: 250000 becomes 250000.00
        /// and 0.5 becomes 0.50.
        /// </summary>
        public static void XmlWrite2008Droits(XmlWriter xw, Droits2008Collection droits2008, string nameSpace)
        {
            foreach (Droits2008 droit in droits2008)
            {
                xw.WriteStartElement(null, "droits", nameSpace);
                xw.WriteStartElement(null, "article-cgi", nameSpace);
                xw.WriteElementString(null, "numero", nameSpace, droit.Articlecgi.Numero.Trim());
                xw.WriteElementString(null, "libelle", nameSpace, droit.Articlecgi.Libelle.Trim());
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau1)) xw.WriteElementString(null, "niveau1", nameSpace, droit.Articlecgi.Niveau1.Trim());
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau2)) xw.WriteElementString(null, "niveau2", nameSpace, droit.Articlecgi.Niveau2.Trim());
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau3)) xw.WriteElementString(null, "niveau3", nameSpace, droit.Articlecgi.Niveau3.Trim());
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau4)) xw.WriteElementString(null, "niveau4", nameSpace, droit.Articlecgi.Niveau4.Trim());
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau5)) xw.WriteElementString(null, "niveau5", nameSpace, droit.Articlecgi.Niveau5.Trim());
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau6)) xw.WriteElementString(null, "niveau6", nameSpace, droit.Articlecgi.Niveau6.Trim());
                xw.WriteEndElement();
                xw.WriteElementString(null, "code-commune", nameSpace, droit.CodeCommune.Trim());
                xw.WriteElementString(null, "code-departement", nameSpace, droit.CodeDepartement.Trim());
                xw.WriteElementString(null, "base-taxable", nameSpace, droit.Basetaxable.ToString("##########0.00", Constantes.US_CULTURE));
                xw.WriteEndElement();
            }
        }


        /// <summary>
        /// redacteur is written without a namespace argument, so it takes the enclosing default
        /// namespace. The name and residence are attributes, empty when null.
        /// </summary>
        private static void XmlWrite2008Redacteur(XmlWriter xw, Redacteur redacteur)
        {
            xw.WriteStartElement("redacteur");
            xw.WriteAttributeString("nom", redacteur.Nom);
            xw.WriteAttributeString("lieu-residence", redacteur.LieuResidence);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the sale-act flux in this order: label, usager, every virement, Acte-vente, then
        /// the D-2048-IMM block and the signed inscriptions (both only for a full flux), and
        /// finally the prorogations. The prorogations are written whatever the value of fluxComplet
        /// and update their requisition records.
        /// </summary>
        public static void XmlWriteFluxActeVente2008(FluxDepot flux, XmlWriter xmlWriter, bool fluxComplet)
        {

            xmlWriter.WriteStartElement(null, "flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2008l");
            XmlWriteLabel2008(flux.Label, xmlWriter);
            XmlWriteUsager2008(flux.Usager, xmlWriter);
            XmlWriteVirements2008(flux.Virements, xmlWriter);
            XmlWriteActeVente2008(flux, xmlWriter, fluxComplet);
            XmlWriteD2048IMMSignees2008(flux.SynthesePVI, flux.DepotActeVente.PviSigne, fluxComplet, xmlWriter);
            XmlWriteInscriptionsSignees2008(flux.DepotActeVente.InscriptionsSigne, fluxComplet, xmlWriter);
            XmlWriteProrogations2008(flux.Prorogations, xmlWriter);

            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// An empty virement sequence writes no Virement element.
        /// </summary>
        private static void XmlWriteVirements2008(IEnumerable<VirementCDC> virements, XmlWriter writer)
        {
            foreach (VirementCDC virement in virements)
            {
                XmlWriteVirement2008(virement, writer);
            }
        }

        /// <summary>
        /// Writes the sale act's depot from the Formalite of the DepotActeDeVente object: action,
        /// nature, act date, optional document type, charges flag, one extrait-m1 per entry
        /// (trimmed number and date), then personnes.
        /// </summary>
        public static void XmlWriteDepot2008(DepotActeDeVente acteDeVente, XmlWriter xw)
        {
            xw.WriteStartElement(null, "depot", "http://teleactes.real.not/v2008l");
            XmlWriteActionCH2008Generique(acteDeVente.Formalite.ActionCH, "http://teleactes.real.not/v2008l", "actionCH", xw);
            xw.WriteElementString(null, "nature-formalite", "http://teleactes.real.not/v2008l", acteDeVente.Formalite.NatureFormalite.GetXmlValue());
            xw.WriteElementString(null, "date-acte", "http://teleactes.real.not/v2008l", XmlConvert.ToString(acteDeVente.Formalite.DateActe, "yyyy-MM-dd"));
            if (!string.IsNullOrEmpty(acteDeVente.Formalite.TypeDocument)) xw.WriteElementString(null, "type-document", "http://teleactes.real.not/v2008l", acteDeVente.Formalite.TypeDocument);
            xw.WriteElementString(null, "charges", "http://teleactes.real.not/v2008l", acteDeVente.Formalite.Charges.ToString().ToLower());
            foreach (ExtraitM1 extraitM1 in acteDeVente.ExtraitM1Collection)
            {
                xw.WriteStartElement(null, "extrait-m1", "http://teleactes.real.not/v2008l");
                xw.WriteElementString(null, "numero", "http://teleactes.real.not/v2008l", extraitM1.Numero.Trim());
                xw.WriteElementString(null, "date", "http://teleactes.real.not/v2008l", XmlConvert.ToString(extraitM1.Date, "yyyy-MM-dd"));
                xw.WriteEndElement();
            }
            XmlWrite2008Personnes(xw, acteDeVente.Formalite.Personnes);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the sale act's formalite: redacteur, prix-vente (amounts, transfer flag and
        /// payment modes), tax rights, buyers then sellers as parties, one immeuble-acte per
        /// immovable, and finally the raw act text. fluxComplet selects the signed ActeVenteSigne
        /// text; otherwise the unsigned TexteActe is used.
        /// </summary>
        public static void XmlWriteFormalite2008(DepotActeVente acteVente, bool fluxComplet, XmlWriter xw)
        {
            xw.WriteStartElement(null, "formalite", "http://teleactes.real.not/v2008l");
            XmlWrite2008Redacteur(xw, acteVente.Redacteur);
            xw.WriteStartElement(null, "prix-vente", "http://teleactes.real.not/v2008l");
            // Both amounts use ##########0.00 under the US culture, so 185000 becomes 185000.00.
            // transfert-propriete becomes true or false in lower case.
            xw.WriteAttributeString("prix-transaction", acteVente.PrixVente.PrixTransaction.ToString("##########0.00", Constantes.US_CULTURE));
            xw.WriteAttributeString("charge-augmentative", acteVente.PrixVente.ChargeAugmentative.ToString("##########0.00", Constantes.US_CULTURE));
            xw.WriteAttributeString("transfert-propriete", acteVente.PrixVente.TransfertPropriete.ToString().ToLower());
            foreach (ModalitePaiement paiement in acteVente.PrixVente.ModalitePaiementCollection)
                xw.WriteElementString(null, "modalite-paiement", "http://teleactes.real.not/v2008l", paiement.GetXmlValue());
            xw.WriteEndElement();

            XmlWrite2008Droits(xw, acteVente.Droits2008);

            // Buyers come before sellers. Each party's identifiant is trimmed, and its person
            // blocks follow the same null checks as the inscription parties.
            foreach (PartiesActe acquereur in acteVente.Acquereurs)
            {
                xw.WriteStartElement(null, "parties", "http://teleactes.real.not/v2008l");
                xw.WriteAttributeString("identifiant", acquereur.Identifiant.Trim());
                xw.WriteAttributeString("qualite", acquereur.Qualite.GetXmlValue());

                if (acquereur.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement(null, "client-personne-morale", "http://teleactes.real.not/v2008l");
                    XmlWritePersonneMorale2008(xw, acquereur.ClientPersonneMorale);
                    xw.WriteEndElement();
                }

                if (acquereur.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement(null, "client-personne-physique", "http://teleactes.real.not/v2008l");
                    XmlWritePersonnePhysique2008(xw, acquereur.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            foreach (PartiesActe vendeur in acteVente.Vendeurs)
            {
                xw.WriteStartElement(null, "parties", "http://teleactes.real.not/v2008l");
                xw.WriteAttributeString("identifiant", vendeur.Identifiant.Trim());
                xw.WriteAttributeString("qualite", vendeur.Qualite.GetXmlValue());

                if (vendeur.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement(null, "client-personne-morale", "http://teleactes.real.not/v2008l");
                    XmlWritePersonneMorale2008(xw, vendeur.ClientPersonneMorale);
                    xw.WriteEndElement();
                }

                if (vendeur.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement(null, "client-personne-physique", "http://teleactes.real.not/v2008l");
                    XmlWritePersonnePhysique2008(xw, vendeur.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            foreach (ImmeubleActe immeuble in acteVente.ImmeubleActeCollection)
            {
                // Each immeuble-acte wraps the immovable (written as immeuble with isRequis set to
                // true, so without lot surfaces or contenance), the identifiers of its sellers,
                // its tax declarations, and the buyers' rights with trimmed identifiant and right
                // type.
                xw.WriteStartElement(null, "immeuble-acte", "http://teleactes.real.not/v2008l");

                XmlWriteImmeuble2008(xw, "http://teleactes.real.not/v2008l", "immeuble", immeuble.Immeuble, true);

                foreach (string vendeur in immeuble.VendeurCollection)
                    xw.WriteElementString(null, "vendeur", "http://teleactes.real.not/v2008l", vendeur);

                XmlWriteDeclarationFiscale2008(xw, immeuble);

                foreach (DroitAcquereurType droit in immeuble.DroitAcquereurCollection)
                {
                    xw.WriteStartElement(null, "droit-acquereur", "http://teleactes.real.not/v2008l");
                    xw.WriteAttributeString("identifiant", droit.Identifiant.Trim());
                    xw.WriteAttributeString("type-droit", droit.TypeDroit.GetXmlValue());
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            // The chosen text is written raw between newlines just before formalite closes; a null
            // text leaves only the newlines.
            string texte;
            if (fluxComplet) texte = Environment.NewLine + acteVente.ActeVenteSigne + Environment.NewLine;
            else texte = Environment.NewLine + acteVente.TexteActe + Environment.NewLine;

            xw.WriteRaw(texte);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Uses the main namespace for the declarations.
        /// </summary>
        private static void XmlWriteDeclarationFiscale2008(XmlWriter xw, ImmeubleActe immeubleActe)
        {
            XmlWriteDeclarationFiscale2008(xw, immeubleActe, "http://teleactes.real.not/v2008l");
        }

        /// <summary>
        /// Writes one declaration-fiscale per entry: the acquisition price from
        /// PrixAcquisitionForSerialisationOnly, the publication date, the currency's XML value, and
        /// the partial-price flag in lower case.
        /// </summary>
        public static void XmlWriteDeclarationFiscale2008(XmlWriter xw, ImmeubleActe immeubleActe, string nameSpace)
        {
            foreach (DeclarationFiscale declaration in immeubleActe.DeclarationFiscaleCollection)
            {
                xw.WriteStartElement(null, "declaration-fiscale", nameSpace);
                xw.WriteElementString(null, "prix-acquisition", nameSpace, declaration.PrixAcquisitionForSerialisationOnly());
                xw.WriteElementString(null, "date-publication", nameSpace, XmlConvert.ToString(declaration.DatePublication, "yyyy-MM-dd"));
                xw.WriteElementString(null, "devise", nameSpace, declaration.Devise.GetXmlValue());
                xw.WriteElementString(null, "prix-partiel", nameSpace, declaration.PrixPartiel.ToString().ToLower());
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Standalone formalite document containing the unsigned act text.
        /// </summary>
        public static void XmlWriteDocFormalite2008(DepotActeVente acteVente, XmlWriter xw)
        {
            XmlWriteFormalite2008(acteVente, false, xw);
            xw.WriteEndDocument();
            xw.Flush();
        }

        /// <summary>
        /// Acte-vente wraps depot, taken from the flux's DepotActeDeVente, and formalite, taken
        /// from its DepotActeVente; these are two separate properties of the flux.
        /// </summary>
        public static void XmlWriteActeVente2008(FluxDepot flux, XmlWriter xmlWriter, bool fluxComplet)
        {
            xmlWriter.WriteStartElement(null, "Acte-vente", "http://teleactes.real.not/v2008l");
            XmlWriteDepot2008(flux.DepotActeDeVente, xmlWriter);
            XmlWriteFormalite2008(flux.DepotActeVente, fluxComplet, xmlWriter);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the signed D-2048-IMM block and the signed inscriptions only for a full flux;
        /// with fluxComplet false, nothing is written.
        /// </summary>
        public static void XmlWriteFormalitesSignees(FluxDepot flux, bool fluxComplet, XmlWriter xmlWriter)
        {
            if (fluxComplet)
            {
                XmlWriteD2048IMMSignees2008(flux.SynthesePVI, flux.DepotActeVente.PviSigne, fluxComplet, xmlWriter);
                XmlWriteInscriptionsSignees2008(flux.DepotActeVente.InscriptionsSigne, fluxComplet, xmlWriter);
            }
        }

        /// <summary>
        /// For a full flux, wraps the synthesis and the raw signed declarations in D-2048-IMM;
        /// otherwise writes nothing.
        /// </summary>
        public static void XmlWriteD2048IMMSignees2008(SituationPviCollection synthese, string pviSignees, bool fluxComplet, XmlWriter xmlWriter)
        {
            if (fluxComplet)
            {
                xmlWriter.WriteStartElement(null, "D-2048-IMM", "http://teleactes.real.not/v2008l");
                XmlWriteSynthese2048IMM2008(synthese, xmlWriter);
                XmlWriteDepot2048IMM2008(pviSignees, xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }
        /// <summary>
        /// synthese-2048-IMM is written even when the collection is null or empty, and then has no
        /// children.
        /// </summary>
        private static void XmlWriteSynthese2048IMM2008(IEnumerable<SituationPvi> synthese, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "synthese-2048-IMM", "http://teleactes.real.not/v2008l");
            if (synthese != null)
            {
                foreach (SituationPvi situation in synthese)
                {
                    XmlWriteSituationPvi_TFCTC_TCTNRC_2008(situation, xmlWriter);
                }
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes one situation element per person/immovable pair: both trimmed identifiers, an
        /// optional declaration identifier, then the PVI and TFCTC groups. The children use the
        /// single-name overload and take the enclosing default namespace.
        /// </summary>
        private static void XmlWriteSituationPvi_TFCTC_TCTNRC_2008(SituationPvi situation, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "situation-PVI-TFCTC-TCTNRC", "http://teleactes.real.not/v2008l");
            xmlWriter.WriteElementString("identifiant-personne", situation.IdentifiantPersonne.Trim());
            xmlWriter.WriteElementString("identifiant-immeuble", situation.IdentifiantImmeuble.Trim());

            // identifiant-declaration is written only when it is non-empty and at least one of the
            // three declaration indicators is true; otherwise it is left out even though it is
            // set.
            if (!string.IsNullOrEmpty(situation.IdentifiantDeclaration) &&
              (situation.IndicateurDeclarationPVI || situation.IndicateurDeclarationTFCTC || situation.IndicateurDeclarationTCTNRC))
            {
                xmlWriter.WriteElementString("identifiant-declaration", situation.IdentifiantDeclaration);
            }
            XmlWriteSyntheseGroupePVI(situation, xmlWriter);
            XmlWriteSyntheseGroupeTFCTC(situation, xmlWriter);

            xmlWriter.WriteEndElement();
        }


        /// <summary>
        /// Writes groupe-PVI. The legal mention is cut to 250 characters and written only when the
        /// PVI indicator is false; with the indicator true it is left out. MentionLegalePVI must
        /// not be null, because its length is read first.
        /// </summary>
        private static void XmlWriteSyntheseGroupePVI(SituationPvi situation, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("groupe-PVI");
            xmlWriter.WriteElementString("declaration-PVI", situation.IndicateurDeclarationPVI ? "true" : "false");
            string mentionLegale = situation.MentionLegalePVI;
            if (mentionLegale.Length > 250) mentionLegale = mentionLegale.Substring(0, 250);
            if (!situation.IndicateurDeclarationPVI && !string.IsNullOrEmpty(mentionLegale))
                xmlWriter.WriteElementString("mention-legale-PVI", mentionLegale);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Applies the same rules as the PVI group to the TFCTC indicator and its legal mention.
        /// </summary>
        private static void XmlWriteSyntheseGroupeTFCTC(SituationPvi situation, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("groupe-TFCTC");
            xmlWriter.WriteElementString("declaration-TFCTC", situation.IndicateurDeclarationTFCTC ? "true" : "false");
            string mentionLegale = situation.MentionLegaleTFCTC;
            if (mentionLegale.Length > 250) mentionLegale = mentionLegale.Substring(0, 250);
            if (!situation.IndicateurDeclarationTFCTC && !string.IsNullOrEmpty(mentionLegale))
                xmlWriter.WriteElementString("mention-legale-TFCTC", mentionLegale);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Applies the same rules to the TCTNRC indicator and its legal mention.
        /// </summary>
        private static void XmlWriteSyntheseGroupeTCTNRC(SituationPvi situation, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("groupe-TCTNRC");
            xmlWriter.WriteElementString("declaration-TCTNRC", situation.IndicateurDeclarationTCTNRC ? "true" : "false");
            string mentionLegale = situation.MentionLegaleTCTNRC;
            if (mentionLegale.Length > 250) mentionLegale = mentionLegale.Substring(0, 250);
            if (!situation.IndicateurDeclarationTCTNRC && !string.IsNullOrEmpty(mentionLegale))
                xmlWriter.WriteElementString("mention-legale-TCTNRC", mentionLegale);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Strips the exact UTF-8 declaration from the signed declarations and writes what remains
        /// raw. The format string puts a space on each side of the content: newline, space,
        /// content, space, newline. An empty remainder writes nothing, and pviSignees must be
        /// non-null.
        /// </summary>
        private static void XmlWriteDepot2048IMM2008(string pviSignees, XmlWriter xmlWriter)
        {
            string content = pviSignees.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", string.Empty);

            if (!string.IsNullOrEmpty(content))
            {
                content = string.Format("{0} {1} {2}", Environment.NewLine, content, Environment.NewLine);
                xmlWriter.WriteRaw(content);
            }
        }

        /// <summary>
        /// Writes one 2048-IMM deposit: an element whose name comes from the constants for the 2008
        /// version, the identifiant-declaration attribute, the form and the complements. A null
        /// declaration gives an empty element with no attribute.
        /// </summary>
        public static void XmlWriteDepot2048Imm2008(DepotPvi declaration, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(
              null,
              Constantes.Teleactes.GetElementDepot2048Imm(VersionProjet.Version2008),
              "http://teleactes.real.not/v2008l");

            if (declaration != null)
            {
                xmlWriter.WriteAttributeString("identifiant-declaration", declaration.IdDepotPvi);
                XmlWriteFormulaire2048IMM2008(declaration.Formulaire2048, xmlWriter);
                XmlWriteComplementsPviTFCTC2008(declaration, xmlWriter);
            }

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Standalone 2048-IMM document.
        /// </summary>
        public static void XmlWriteDepot2048Imm2008Doc(DepotPvi depotPvi, XmlWriter xmlWriter)
        {
            XmlWriteDepot2048Imm2008(depotPvi, xmlWriter);
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// The form holds elements-communs, then elements-PVI and elements-TFCTC; each of the last
        /// two decides from the declaration type whether to write anything.
        /// </summary>
        private static void XmlWriteFormulaire2048IMM2008(Formulaire2048 formulaire2048, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "formulaire-2048-IMM", "http://teleactes.real.not/v2008l");

            XmlWriteForm2048ElementsCommuns2008(formulaire2048, xmlWriter);
            XmlWriteForm2048ElementsPvi2008(formulaire2048, xmlWriter);
            XmlWriteForm2048ElementsTFCTC2008(formulaire2048, xmlWriter);

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// elements-communs is always opened and stays empty for a null form. Otherwise it lists
        /// the mapped declaration type, drafter, transferor, accredited representative, transferred
        /// property, sale, ownership origin and signature attestation. Cedant must be non-null,
        /// because its representative is read directly.
        /// </summary>
        private static void XmlWriteForm2048ElementsCommuns2008(Formulaire2048 formulaire2048, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "elements-communs", "http://teleactes.real.not/v2008l");

            if (formulaire2048 != null)
            {
                xmlWriter.WriteElementString("type-declaration", TypeDeclarationValueForSchema(formulaire2048));

                XmlWriteForm2048RedacteurActe2008(formulaire2048.RedacteurActe, xmlWriter);
                XmlWriteForm2048Cedant2008(formulaire2048.Cedant, xmlWriter);
                XmlWriteForm2048RepresentantAccredite2008(formulaire2048.Cedant.RepresentantAccredite, xmlWriter);
                XmlWriteForm2048BienCede2008(formulaire2048.BienCede, xmlWriter);
                XmlWriteForm2048Cession2008(formulaire2048.Cession, xmlWriter);
                XmlWriteForm2048OriginePropriete2008(formulaire2048.OriginePropriete, xmlWriter);
                XmlWriteAttestationSignature2008(formulaire2048.AttestationSignature, xmlWriter);
            }

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Maps the eight declaration types onto the four values the schema accepts. Each
        /// MutationTotaleLOI type maps to its Formalite counterpart and each MutationPartielleLOI
        /// type to its PlusieursFormulaires counterpart; for example,
        /// DeclarationPVIMutationPartielleLOI writes the XML value of
        /// DeclarationPVIPlusieursFormulaires. Any other value throws ArgumentOutOfRangeException,
        /// which leaves the document unfinished.
        /// </summary>
        private static string TypeDeclarationValueForSchema(Formulaire2048 formulaire2048)
        {
            switch (formulaire2048.TypeDeclaration)
            {
                case TypeDeclaration2048IMM.DeclarationPVIFormalite:
                case TypeDeclaration2048IMM.DeclarationPVIMutationTotaleLOI:
                    return TypeDeclaration2048IMM.DeclarationPVIFormalite.GetXmlValue();
                case TypeDeclaration2048IMM.DeclarationPVIPlusieursFormulaires:
                case TypeDeclaration2048IMM.DeclarationPVIMutationPartielleLOI:
                    return TypeDeclaration2048IMM.DeclarationPVIPlusieursFormulaires.GetXmlValue();
                case TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCFormalite:
                case TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCMutationTotaleLOI:
                    return TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCFormalite.GetXmlValue();
                case TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCPlusieursFormulaires:
                case TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCMutationPartielleLOI:
                    return TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCPlusieursFormulaires.GetXmlValue();
                default:
                    throw new ArgumentOutOfRangeException("formulaire2048.TypeDeclaration");
            }
        }

        /// <summary>
        /// Ecrit le "redacteur-acte" dans le XmlWriter fourni
        /// suivant la structure du XSD Teletractes2008.
        /// </summary>
        /// <param name="redacteur">Le "redacteur-acte" a ecrire.</param>
        /// <param name="xmlWriter">Le XmlWriter dans lequel ecrire les noeuds XML.</param>
        private static void XmlWriteForm2048RedacteurActe2008(RedacteurPviType redacteur, XmlWriter xmlWriter)
        {
            // nom and crpcen take the enclosing default namespace. The address is always written
            // and so must be non-null, while crpcen is optional and written as stored.
            xmlWriter.WriteStartElement(null, "redacteur-acte", "http://teleactes.real.not/v2008l");
            xmlWriter.WriteElementString("nom", redacteur.Nom);
            XmlWriteAdresse2008(redacteur.Adresse2008, xmlWriter, "adresse");
            if (!string.IsNullOrEmpty(redacteur.Crpcen)) xmlWriter.WriteElementString("crpcen", redacteur.Crpcen);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes cedant: every natural person when that list is non-empty, otherwise the legal
        /// entity if there is one, then the siren-ape block. Natural persons take priority, so a
        /// legal entity set alongside a non-empty list is not written.
        /// </summary>
        private static void XmlWriteForm2048Cedant2008(Cedant cedant, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "cedant", "http://teleactes.real.not/v2008l");

            if (cedant.CedantPersonnePhysique != null && cedant.CedantPersonnePhysique.Count > 0)
            {
                foreach (PersonnePhysiqueType personnePhysique in cedant.CedantPersonnePhysique)
                {
                    xmlWriter.WriteStartElement(null, "cedant-personne-physique", "http://teleactes.real.not/v2008l");
                    XmlWritePersonnePhysique2008(xmlWriter, personnePhysique);
                    xmlWriter.WriteEndElement();
                }
            }
            else if (cedant.CedantPersonneMorale != null)
            {
                xmlWriter.WriteStartElement(null, "cedant-personne-morale", "http://teleactes.real.not/v2008l");
                XmlWritePersonneMorale2008(xmlWriter, cedant.CedantPersonneMorale);
                xmlWriter.WriteEndElement();
            }

            XmlWriteSirenApe2008(cedant.SirenApe, xmlWriter, "http://teleactes.real.not/v2008l");

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Written only when a representative exists and ContainsRepresentant2008 is true. Inside
        /// it, the representative person is always written, while the quality, the legal entity,
        /// the signing place and the date are optional; the date is left out when it equals
        /// default(DateTime).
        /// </summary>
        private static void XmlWriteForm2048RepresentantAccredite2008(RepresentantAccredite representantAccredite, XmlWriter xmlWriter)
        {
            if (representantAccredite != null && representantAccredite.ContainsRepresentant2008)
            {
                xmlWriter.WriteStartElement(null, "representant-accredite", "http://teleactes.real.not/v2008l");

                xmlWriter.WriteStartElement(null, "representant", "http://teleactes.real.not/v2008l");
                XmlWritePersonnePhysique2008(xmlWriter, representantAccredite.Representant);
                xmlWriter.WriteEndElement();

                if (!string.IsNullOrEmpty(representantAccredite.QualiteRepresentant))
                    xmlWriter.WriteElementString("qualite-representant", representantAccredite.QualiteRepresentant);

                if (representantAccredite.RepresentantPersonneMorale != null)
                {
                    xmlWriter.WriteStartElement(null, "representant-personne-morale", "http://teleactes.real.not/v2008l");
                    XmlWritePersonneMorale2008(xmlWriter, representantAccredite.RepresentantPersonneMorale);
                    xmlWriter.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(representantAccredite.LieuSignature))
                    xmlWriter.WriteElementString("lieu-signature", representantAccredite.LieuSignature);

                if (representantAccredite.DateSignature != default(DateTime))
                    xmlWriter.WriteElementString(
                      "date-signature",
                      representantAccredite.DateSignature.ToString("yyyy-MM-dd"));

                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// bien-cede is always opened and stays empty for a null property. Otherwise it holds the
        /// trimmed nature, the constructibility date unless it is default, the surface and cadastre
        /// block, the address and the optional hectares. SuperficieCadastre and Adresse must be
        /// non-null.
        /// </summary>
        private static void XmlWriteForm2048BienCede2008(DesignationBienType bienCede, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "bien-cede", "http://teleactes.real.not/v2008l");

            if (bienCede != null)
            {
                if (!string.IsNullOrEmpty(bienCede.Nature)) xmlWriter.WriteElementString("nature", bienCede.Nature.Trim());
                if (bienCede.DateConstructibiliteTerrain.Equals(default(DateTime)) == false)
                    xmlWriter.WriteElementString(
                    "date-constructibilite-terrain",
                    bienCede.DateConstructibiliteTerrain.ToString("yyyy-MM-dd"));
                XmlWriteSuperficieCadastre2008(bienCede.SuperficieCadastre, xmlWriter);
                XmlWriteAdresse2008(bienCede.Adresse, xmlWriter, "adresse");
                if (!string.IsNullOrEmpty(bienCede.HectaresCedes)) xmlWriter.WriteElementString("hectares-cedes", bienCede.HectaresCedes.Trim());
            }

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Volumes come before lots, and both collections must be non-null.
        /// </summary>
        private static void XmlWriteSuperficieCadastre2008(SuperficieCadastreType cadastre, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "superficie-cadastre", "http://teleactes.real.not/v2008l");
            XmlWriteSuperficieCadastreVolume2008(cadastre.Volumes, xmlWriter);
            XmlWriteSuperficieCadastreLots2008(cadastre.Lots, xmlWriter);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// The volume number is optional and trimmed, and each cadastral reference goes through
        /// XmlWriteReferenceCadastre2008.
        /// </summary>
        private static void XmlWriteSuperficieCadastreVolume2008(IEnumerable<VolumeTeleactesType> volumes, XmlWriter xmlWriter)
        {
            foreach (VolumeTeleactesType volume in volumes)
            {
                xmlWriter.WriteStartElement(null, "volume", "http://teleactes.real.not/v2008l");

                if(!string.IsNullOrEmpty(volume.Numero))
                    xmlWriter.WriteAttributeString("numero", volume.Numero.Trim());

                foreach (ReferenceCadastraleTeleactesType cad in volume.CadastreCollection)
                {
                    XmlWriteReferenceCadastre2008(cad, xmlWriter);
                }
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Unlike the formality volume writer, this one writes every contenance value that is
        /// present, and also trims quartier, prefixe and section. Department, commune code, section
        /// and numero must be non-null.
        /// </summary>
        private static void XmlWriteReferenceCadastre2008(ReferenceCadastraleTeleactesType cad, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "cadastre", "http://teleactes.real.not/v2008l");
            xmlWriter.WriteAttributeString("code-departement", cad.Code_departement.Trim());
            xmlWriter.WriteAttributeString("code-commune", cad.Code_commune.Trim());
            xmlWriter.WriteAttributeString("commune", cad.Commune);
            if (!string.IsNullOrEmpty(cad.Quartier)) xmlWriter.WriteAttributeString("quartier", cad.Quartier.Trim());
            if (!string.IsNullOrEmpty(cad.Prefixe)) xmlWriter.WriteAttributeString("prefixe", cad.Prefixe.Trim());
            xmlWriter.WriteAttributeString("section", cad.Section.Trim());
            xmlWriter.WriteAttributeString("numero", cad.Numero.Trim());
            if (!string.IsNullOrEmpty(cad.Contenance_ha)) xmlWriter.WriteAttributeString("contenance-ha", cad.Contenance_ha.Trim());
            if (!string.IsNullOrEmpty(cad.Contenance_ares)) xmlWriter.WriteAttributeString("contenance-ares", cad.Contenance_ares.Trim());
            if (!string.IsNullOrEmpty(cad.Contenance_ca)) xmlWriter.WriteAttributeString("contenance-ca", cad.Contenance_ca.Trim());
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Each lot gets a trimmed number and a surface formatted as ####0.00 under the US culture,
        /// so 42.3 becomes 42.30. Here the surface is always written.
        /// </summary>
        private static void XmlWriteSuperficieCadastreLots2008(IEnumerable<LotCoproprieteType> lots, XmlWriter xmlWriter)
        {
            foreach (LotCoproprieteType lot in lots)
            {
                xmlWriter.WriteStartElement(null, "lot", "http://teleactes.real.not/v2008l");
                xmlWriter.WriteAttributeString("numero", lot.Numero.Trim());
                xmlWriter.WriteAttributeString("surface", lot.Surface.ToString("####0.00", Constantes.US_CULTURE));
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// nature is optional, while the date is always written as yyyy-MM-dd.
        /// </summary>
        private static void XmlWriteForm2048CessionTransfertPropriete2008(TransfertPropriete transfertPropriete, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "transfert-propriete", "http://teleactes.real.not/v2008l");
            if (!string.IsNullOrEmpty(transfertPropriete.Nature)) xmlWriter.WriteElementString("nature", transfertPropriete.Nature);
            xmlWriter.WriteElementString("date", transfertPropriete.Date.ToString("yyyy-MM-dd"));
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// A null list writes no buyer element.
        /// </summary>
        private static void XmlWriteForm2048CessionAcquereursPP2008(IEnumerable<PersonnePhysiqueType> ppList, XmlWriter xmlWriter)
        {
            if (ppList != null)
            {
                foreach (PersonnePhysiqueType pp in ppList)
                {
                    xmlWriter.WriteStartElement(null, "acquereur-personne-physique", "http://teleactes.real.not/v2008l");
                    XmlWritePersonnePhysique2008(xmlWriter, pp);
                    xmlWriter.WriteEndElement();
                }
            }
        }

        private static void XmlWriteForm2048CessionAcquereursPM2008(IEnumerable<PersonneMoraleType> pmList, XmlWriter xmlWriter)
        {
            if (pmList != null)
            {
                foreach (PersonneMoraleType pm in pmList)
                {
                    xmlWriter.WriteStartElement(null, "acquereur-personne-morale", "http://teleactes.real.not/v2008l");
                    XmlWritePersonneMorale2008(xmlWriter, pm);
                    xmlWriter.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Each acquirer's block goes through XmlWriteSirenApe2008, which skips the ones that are
        /// not to be serialised.
        /// </summary>
        private static void XmlWriteForm2048CessionSirenApe2008(IEnumerable<SirenApe> sirenApeList, XmlWriter xmlWriter)
        {
            if (sirenApeList != null)
            {
                foreach (SirenApe acquereur in sirenApeList) XmlWriteSirenApe2008(acquereur, xmlWriter, "http://teleactes.real.not/v2008l");
            }
        }

        /// <summary>
        /// cession holds the transfer of ownership, then the natural-person buyers, the
        /// legal-entity buyers and their siren-ape blocks. TransfertPropriete must be non-null.
        /// </summary>
        private static void XmlWriteForm2048Cession2008(RenseignementsCession cession, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "cession", "http://teleactes.real.not/v2008l");
            XmlWriteForm2048CessionTransfertPropriete2008(cession.TransfertPropriete, xmlWriter);
            XmlWriteForm2048CessionAcquereursPP2008(cession.AcquereurPersonnePhysique, xmlWriter);
            XmlWriteForm2048CessionAcquereursPM2008(cession.AcquereurPersonneMorale, xmlWriter);
            XmlWriteForm2048CessionSirenApe2008(cession.SirenApe, xmlWriter);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// siren-ape is written only when the object is non-null and ShouldSerialized returns true.
        /// immatriculation and ape are optional and trimmed.
        /// </summary>
        private static void XmlWriteSirenApe2008(SirenApe sirenApe, XmlWriter xw, string ns)
        {
            if (sirenApe != null && sirenApe.ShouldSerialized())
            {
                xw.WriteStartElement(null, "siren-ape", ns);
                if (!string.IsNullOrEmpty(sirenApe.Immatriculation)) xw.WriteElementString(null, "immatriculation", ns, sirenApe.Immatriculation.Trim());
                if (!string.IsNullOrEmpty(sirenApe.Ape)) xw.WriteElementString(null, "ape", ns, sirenApe.Ape.Trim());
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// origine-propriete is always opened. For a non-null origin it lists, in this order, every
        /// acquisition date, every work-start date and every land acquisition date, then the
        /// acquisition mode and, for jointly held property only, the indivision flag and rate.
        /// </summary>
        private static void XmlWriteForm2048OriginePropriete2008(OrigineProprieteType originePropriete, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "origine-propriete", "http://teleactes.real.not/v2008l");
            if (originePropriete != null)
            {
                foreach (var date in originePropriete.DateAcquisition)
                {
                    xmlWriter.WriteElementString("date-acquisition", date.ToString("yyyy-MM-dd"));
                }
                foreach (var date in originePropriete.DateDebutTravaux)
                {
                    xmlWriter.WriteElementString("date-debut-travaux", date.ToString("yyyy-MM-dd"));
                }
                foreach (var date in originePropriete.DateAcquisitionTerrain)
                {
                    xmlWriter.WriteElementString("date-acquisition-terrain", date.ToString("yyyy-MM-dd"));
                }
                XmlWriteForm2048ModeAcquisition2008(originePropriete.ModeAcquisition, xmlWriter);
                // When DetenuIndivision is false neither element is written, so detenu-indivision
                // only ever carries true. The rate uses ##0.00: 50 becomes 50.00 and 33.333
                // becomes 33.33.
                if (originePropriete.DetenuIndivision)
                {
                    xmlWriter.WriteElementString("detenu-indivision", originePropriete.DetenuIndivision ? "true" : "false");
                    xmlWriter.WriteElementString("taux-indivision", originePropriete.TauxIndivision.ToString("##0.00", Constantes.US_CULTURE));
                }
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Each flag appears only when true, so a false value is expressed by leaving its element
        /// out. With all flags false, mode-acquisition is empty.
        /// </summary>
        private static void XmlWriteForm2048ModeAcquisition2008(ModeAcquisitionType modeAcquisition, XmlWriter xmlWriter)
        {
            if (modeAcquisition != null)
            {
                xmlWriter.WriteStartElement(null, "mode-acquisition", "http://teleactes.real.not/v2008l");
                if (modeAcquisition.TitreOnereux)
                    xmlWriter.WriteElementString("titre-onereux", modeAcquisition.TitreOnereux ? "true" : "false");
                if (modeAcquisition.ParSuccession)
                    xmlWriter.WriteElementString("par-succession", modeAcquisition.ParSuccession ? "true" : "false");
                if (modeAcquisition.ParDonation)
                    xmlWriter.WriteElementString("par-donation", modeAcquisition.ParDonation ? "true" : "false");
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// elements-PVI is written for the PlusieursFormulaires and MutationPartielleLOI types of
        /// both families; the Formalite and MutationTotaleLOI types get no PVI elements.
        /// </summary>
        private static void XmlWriteForm2048ElementsPvi2008(Formulaire2048 form2048, XmlWriter xmlWriter)
        {
            if (form2048 != null)
            {
                if (form2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationPVIPlusieursFormulaires ||
                    form2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCPlusieursFormulaires ||
                    form2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationPVIMutationPartielleLOI ||
                    form2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCMutationPartielleLOI
                  )
                {
                    xmlWriter.WriteStartElement(null, "elements-PVI", "http://teleactes.real.not/v2008l");
                    XmlWriteElementsPviImpotPvi2008(form2048, xmlWriter);
                    XmlWriteElementsPviPrelevementSocieteEtrangere2008(form2048.ImpotSocieteNonResidente, xmlWriter);
                    XmlWriteElementsPviLiquidationPvi2008(form2048.Liquidation, xmlWriter);
                    xmlWriter.WriteEndElement();
                }
            }
        }

        private static void XmlWriteElementsPviLiquidationPvi2008(LiquidationDroitsType liquidation, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "liquidation-pvi", "http://teleactes.real.not/v2008l");

            if (liquidation != null)
            {
                if (!string.IsNullOrEmpty(liquidation.ImpotL61)) xmlWriter.WriteElementString("impot-16-ligne-61", liquidation.ImpotL61.Trim());

                if (!string.IsNullOrEmpty(liquidation.ImpotL62_A)) xmlWriter.WriteElementString("impot-ligne-62-a", liquidation.ImpotL62_A.Trim());
                if (!string.IsNullOrEmpty(liquidation.ImpotL62_B)) xmlWriter.WriteElementString("impot-ligne-62-b", liquidation.ImpotL62_B.Trim());
                if (!string.IsNullOrEmpty(liquidation.ImpotL62_C)) xmlWriter.WriteElementString("impot-ligne-62-c", liquidation.ImpotL62_C.Trim());
                if (!StringExtensions.IsNullOrEmptyOrZero(liquidation.Abattement)) xmlWriter.WriteElementString("abattement-ligne-63", liquidation.Abattement.Trim());

                xmlWriter.WriteElementString("impot-du-ligne-64", liquidation.ImpotDu.Trim());

                if (!string.IsNullOrEmpty(liquidation.Csg)) xmlWriter.WriteElementString("csg-ligne-70", liquidation.Csg.Trim());
                if (!string.IsNullOrEmpty(liquidation.Crds)) xmlWriter.WriteElementString("crds-ligne-71", liquidation.Crds.Trim());
                if (!string.IsNullOrEmpty(liquidation.PrelevementSocial)) xmlWriter.WriteElementString("prelevement-social-ligne-72", liquidation.PrelevementSocial.Trim());
                XmlWriteElementsPviContributionAdditionnelle(xmlWriter, liquidation);
                xmlWriter.WriteElementString("total-a-payer", liquidation.TotalAPayer.Trim());
                xmlWriter.WriteElementString("date-declaration", XmlConvert.ToString(liquidation.DateSignatureDeclarationToSerialize, "yyyy-MM-dd"));
                if (!string.IsNullOrEmpty(liquidation.LieuDeclaration))
                    xmlWriter.WriteElementString("lieu-declaration", liquidation.LieuDeclaration);
            }

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Each additional contribution is written only when its string is neither empty nor zero
        /// according to IsNullOrEmptyOrZero; the outer emptiness test is already covered by that
        /// check.
        /// </summary>
        private static void XmlWriteElementsPviContributionAdditionnelle(XmlWriter xmlWriter, LiquidationDroitsType liquidation)
        {
            if (!string.IsNullOrEmpty(liquidation.ContributionAdditionnelle))
            {
                if (!StringExtensions.IsNullOrEmptyOrZero(liquidation.ContributionAdditionnelle))
                {
                    xmlWriter.WriteElementString("contribution-additionnelle-ligne-73", liquidation.ContributionAdditionnelle.Trim());
                }
            }

            if (!string.IsNullOrEmpty(liquidation.ContributionAdditionnelleL74))
            {
                if (!StringExtensions.IsNullOrEmptyOrZero(liquidation.ContributionAdditionnelleL74))
                {
                    xmlWriter.WriteElementString("contribution-additionnelle-rsa-ligne-74", liquidation.ContributionAdditionnelleL74.Trim());
                }
            }

        }

        private static void XmlWriteElementsPviPrelevementSocieteEtrangere2008(ImpotSocieteNonResidenteType isNonResidente, XmlWriter xmlWriter)
        {
            if (isNonResidente != null && !isNonResidente.HasDefaultValues())
            {
                xmlWriter.WriteStartElement(null, "prelevement-societe-etrangere", "http://teleactes.real.not/v2008l");

                if (!string.IsNullOrEmpty(isNonResidente.PrixCession)) xmlWriter.WriteElementString("prix-cession-ligne-100", isNonResidente.PrixCession.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.ChargesIndemnites)) xmlWriter.WriteElementString("charges-indemnites-ligne-110", isNonResidente.ChargesIndemnites.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.FraisTaxes)) xmlWriter.WriteElementString("frais-taxes-ligne-120", isNonResidente.FraisTaxes.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.PrixCessionCorrige)) xmlWriter.WriteElementString("prix-cession-corrige-ligne-130", isNonResidente.PrixCessionCorrige.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.ValeurVenale)) xmlWriter.WriteElementString("valeur-venale-ligne-200", isNonResidente.ValeurVenale.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.FraisAcquisition)) xmlWriter.WriteElementString("frais-acquisition-ligne-210", isNonResidente.FraisAcquisition.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.DepensesConstruction)) xmlWriter.WriteElementString("depenses-construction-ligne-220", isNonResidente.DepensesConstruction.Trim());
                if (isNonResidente.Correction != null && !string.IsNullOrEmpty(isNonResidente.Correction.CorrectionL230))
                    xmlWriter.WriteElementString("correction-immeubles-batis-ligne-230", isNonResidente.Correction.CorrectionL230.Trim());
                if (!string.IsNullOrEmpty(isNonResidente.ValeurVenaleCorrigee)) xmlWriter.WriteElementString("valeur-venale-corrigee-ligne-240", isNonResidente.ValeurVenaleCorrigee.Trim());

                if (!StringExtensions.IsNullOrEmptyOrZero(isNonResidente.PlusValueImposable))
                    xmlWriter.WriteElementString("plus-value-imposable-ligne300", isNonResidente.PlusValueImposable.Trim());

                XmlWriteISNonResidenteCorrections2008(isNonResidente.Correction, xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Written for non-null entries: the nature of the property or expense, an optional net
        /// value and year count, both rates as ##0.00 (2 becomes 2.00), and the correction amount
        /// unless it is empty or zero.
        /// </summary>
        private static void XmlWriteISNonResidenteCorrectionDetail2008(CorrectionType correctionDetail, XmlWriter xmlWriter)
        {
            if (correctionDetail != null)
            {
                xmlWriter.WriteStartElement(null, "correction-detail", "http://teleactes.real.not/v2008l");
                xmlWriter.WriteElementString("nature-immeuble-depense", correctionDetail.NatureImmeubleDepense.GetXmlValue());
                if (!string.IsNullOrEmpty(correctionDetail.ValeurNette)) xmlWriter.WriteElementString("valeur-nette", correctionDetail.ValeurNette.Trim());
                if (!string.IsNullOrEmpty(correctionDetail.NombreAnnees)) xmlWriter.WriteElementString("nombre-annees", correctionDetail.NombreAnnees.Trim());
                xmlWriter.WriteElementString("taux-annuel", correctionDetail.TauxAnnuel.ToString("##0.00", Constantes.US_CULTURE));
                xmlWriter.WriteElementString("taux-global", correctionDetail.TauxGlobal.ToString("##0.00", Constantes.US_CULTURE));
                if (!StringExtensions.IsNullOrEmptyOrZero(correctionDetail.MontantCorrection))
                    xmlWriter.WriteElementString("montant-correction", correctionDetail.MontantCorrection.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        private static void XmlWriteISNonResidenteCorrectionsDetails2008(IEnumerable<CorrectionType> correctionsDetails, XmlWriter xmlWriter)
        {
            if (correctionsDetails != null)
            {
                foreach (CorrectionType correctionDetail in correctionsDetails)
                {
                    XmlWriteISNonResidenteCorrectionDetail2008(correctionDetail, xmlWriter);
                }
            }
        }

        /// <summary>
        /// correction wraps every detail entry, then the optional total.
        /// </summary>
        private static void XmlWriteISNonResidenteCorrections2008(CorrectionApplicableImmeublesType corrections, XmlWriter xmlWriter)
        {
            if (corrections != null)
            {
                xmlWriter.WriteStartElement(null, "correction", "http://teleactes.real.not/v2008l");
                XmlWriteISNonResidenteCorrectionsDetails2008(corrections.CorrectionDetail, xmlWriter);
                if (!string.IsNullOrEmpty(corrections.CorrectionTotale)) xmlWriter.WriteElementString("correction-totale", corrections.CorrectionTotale.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// impot-PVI holds the repeatable parts, the total net gain, the company-sale block and the
        /// associates present; each of these may write nothing.
        /// </summary>
        private static void XmlWriteElementsPviImpotPvi2008(Formulaire2048 form2048, XmlWriter xmlWriter)
        {
            if (form2048 != null)
            {
                xmlWriter.WriteStartElement(null, "impot-PVI", "http://teleactes.real.not/v2008l");
                XmlWriteImpotPviPartiesDuplicables2008(form2048.PlusValueDetail, xmlWriter);
                XmlWriteImpotPviPlusValueTotale2008(form2048.PlusValueTotale, xmlWriter);
                XmlWriteImpotPviCessionParSociete2008(form2048.CessionParSociete, xmlWriter);
                XmlWriteImpotPviAssociesPresents2008(form2048.AssociesPresents, xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        private static void XmlWriteAssociePP2008(PersonnePhysiqueType pp, XmlWriter xmlWriter)
        {
            if (pp != null)
            {
                xmlWriter.WriteStartElement(null, "associe-personne-physique", "http://teleactes.real.not/v2008l");
                XmlWritePersonnePhysique2008(xmlWriter, pp);
                xmlWriter.WriteEndElement();
            }
        }

        private static void XmlWriteAssociePM2008(PersonneMoraleType pm, XmlWriter xmlWriter)
        {
            if (pm != null)
            {
                xmlWriter.WriteStartElement(null, "associe-personne-morale", "http://teleactes.real.not/v2008l");
                XmlWritePersonneMorale2008(xmlWriter, pm);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes one associes entry: an optional natural person, legal entity and SIREN, then the
        /// five share rates, always written as ##0.00, so 12.5 becomes 12.50.
        /// </summary>
        private static void XmlWriteIdentificationAssocie2008(IdentificationAssociesSociete associe, XmlWriter xmlWriter)
        {
            if (associe != null)
            {
                xmlWriter.WriteStartElement(null, "associes", "http://teleactes.real.not/v2008l");

                XmlWriteAssociePP2008(associe.AssociePersonnePhysique, xmlWriter);
                XmlWriteAssociePM2008(associe.AssociePersonneMorale, xmlWriter);
                if (!string.IsNullOrEmpty(associe.AssocieSiren)) xmlWriter.WriteElementString("associe-siren", associe.AssocieSiren.Trim());

                xmlWriter.WriteElementString("taux-part-A", associe.TauxPartA.ToString("##0.00", Constantes.US_CULTURE));
                xmlWriter.WriteElementString("taux-part-B", associe.TauxPartB.ToString("##0.00", Constantes.US_CULTURE));
                xmlWriter.WriteElementString("taux-part-C", associe.TauxPartC.ToString("##0.00", Constantes.US_CULTURE));
                xmlWriter.WriteElementString("taux-part-D", associe.TauxPartD.ToString("##0.00", Constantes.US_CULTURE));

                xmlWriter.WriteElementString("taux-part-PV", associe.TauxPartPV.ToString("##0.00", Constantes.US_CULTURE));
                xmlWriter.WriteEndElement();
            }
        }

        private static void XmlWriteIdentificationsAssocies2008(IEnumerable<IdentificationAssociesSociete> identificationAssocies, XmlWriter xmlWriter)
        {
            if (identificationAssocies != null)
            {
                foreach (IdentificationAssociesSociete associe in identificationAssocies)
                {
                    XmlWriteIdentificationAssocie2008(associe, xmlWriter);
                }
            }
        }

        /// <summary>
        /// Written only when the associates list is non-empty. The totals for parts A to D appear
        /// only when strictly positive. droits-sociaux is tested only against null, so an empty
        /// string still produces an empty element.
        /// </summary>
        private static void XmlWriteImpotPviAssociesPresents2008(AssociesPresents associesPresents, XmlWriter xmlWriter)
        {
            if (associesPresents != null && associesPresents.Associes.Count > 0)
            {
                xmlWriter.WriteStartElement(null, "associes-presents", "http://teleactes.real.not/v2008l");
                XmlWriteIdentificationsAssocies2008(associesPresents.Associes, xmlWriter);
                if (associesPresents.TotalPartA > 0) xmlWriter.WriteElementString("total-part-A", associesPresents.TotalPartA.ToString("##0.00", Constantes.US_CULTURE));
                if (associesPresents.TotalPartB > 0) xmlWriter.WriteElementString("total-part-B", associesPresents.TotalPartB.ToString("##0.00", Constantes.US_CULTURE));
                if (associesPresents.TotalPartC > 0) xmlWriter.WriteElementString("total-part-C", associesPresents.TotalPartC.ToString("##0.00", Constantes.US_CULTURE));
                if (associesPresents.TotalPartD > 0) xmlWriter.WriteElementString("total-part-D", associesPresents.TotalPartD.ToString("##0.00", Constantes.US_CULTURE));

                if (associesPresents.DroitsSociaux != null) xmlWriter.WriteElementString("droits-sociaux", associesPresents.DroitsSociaux.Trim());

                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// The block is written when any of PlusValueA, B or C is neither empty nor zero, or when
        /// PlusValueCA is. PlusValueCA takes part only in this test and has no element of its own,
        /// so when it alone is set the element comes out with no children.
        /// </summary>
        private static void XmlWriteImpotPviCessionParSociete2008(CessionParSocieteType cessionParSociete, XmlWriter xmlWriter)
        {
            if (cessionParSociete != null && (!(StringExtensions.IsNullOrEmptyOrZero(cessionParSociete.PlusValueA) && StringExtensions.IsNullOrEmptyOrZero(cessionParSociete.PlusValueB) && StringExtensions.IsNullOrEmptyOrZero(cessionParSociete.PlusValueC)) || !StringExtensions.IsNullOrEmptyOrZero(cessionParSociete.PlusValueCA)))
            {
                xmlWriter.WriteStartElement(null, "cession-par-societe", "http://teleactes.real.not/v2008l");

                if (!StringExtensions.IsNullOrEmptyOrZero(cessionParSociete.PlusValueA)) xmlWriter.WriteElementString("plus-value-A-ligne-51", cessionParSociete.PlusValueA.Trim());
                if (!StringExtensions.IsNullOrEmptyOrZero(cessionParSociete.PlusValueB)) xmlWriter.WriteElementString("plus-value-B-ligne-52", cessionParSociete.PlusValueB.Trim());
                if (!StringExtensions.IsNullOrEmptyOrZero(cessionParSociete.PlusValueC)) xmlWriter.WriteElementString("plus-value-C-ligne-53", cessionParSociete.PlusValueC.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Written for a non-null total; PlusValueNetteImposable must be non-null.
        /// </summary>
        private static void XmlWriteImpotPviPlusValueTotale2008(PlusValueTotale pvTotale, XmlWriter xmlWriter)
        {
            if (pvTotale != null)
            {
                xmlWriter.WriteStartElement(null, "plus-value-totale", "http://teleactes.real.not/v2008l");
                xmlWriter.WriteElementString("plus-value-nette-imposable-ligne-50", pvTotale.PlusValueNetteImposable.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        private static void XmlWriteImpotPviPartiesDuplicables2008(IEnumerable<PlusValueFraction> details, XmlWriter xmlWriter)
        {
            if (details != null)
            {
                foreach (PlusValueFraction detail in details)
                {
                    XmlWriteImpotPviPartieDuplicable2008(detail, xmlWriter);
                }
            }
        }

        /// <summary>
        /// Each partie-duplicable holds an optional brute section and an optional nette-imposable
        /// section.
        /// </summary>
        private static void XmlWriteImpotPviPartieDuplicable2008(PlusValueFraction detail, XmlWriter xmlWriter)
        {
            if (detail != null)
            {
                xmlWriter.WriteStartElement(null, "partie-duplicable", "http://teleactes.real.not/v2008l");
                XmlWriteImpotPviPartieDuplicableBrute2008(detail.Brute, xmlWriter);
                XmlWriteImpotPviPartieDuplicableNetteImposable2008(detail.NetteImposable, xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        private static void XmlWriteImpotPviPartieDuplicableBrute2008(PlusValueBrute brute, XmlWriter xmlWriter)
        {
            if (brute != null)
            {
                xmlWriter.WriteStartElement(null, "brute", "http://teleactes.real.not/v2008l");
                if (!string.IsNullOrEmpty(brute.PrixCession)) xmlWriter.WriteElementString("prix-cession-ligne-10", brute.PrixCession.Trim());
                if (!string.IsNullOrEmpty(brute.ChargesIndemnites)) xmlWriter.WriteElementString("charges-indemnites-ligne-11", brute.ChargesIndemnites.Trim());
                if (!string.IsNullOrEmpty(brute.FraisTaxes)) xmlWriter.WriteElementString("frais-taxes-ligne-12", brute.FraisTaxes.Trim());
                if (!string.IsNullOrEmpty(brute.PrixCessionCorrige)) xmlWriter.WriteElementString("prix-cession-corrige-ligne-13", brute.PrixCessionCorrige.Trim());
                if (!string.IsNullOrEmpty(brute.ValeurVenale)) xmlWriter.WriteElementString("valeur-venale-ligne-20", brute.ValeurVenale.Trim());
                if (!string.IsNullOrEmpty(brute.ChargesIndemnites21)) xmlWriter.WriteElementString("charges-indemnites-ligne-21", brute.ChargesIndemnites21.Trim());
                if (!string.IsNullOrEmpty(brute.FraisTitreGratuit)) xmlWriter.WriteElementString("frais-titre-gratuit-ligne-22", brute.FraisTitreGratuit.Trim());
                if (!string.IsNullOrEmpty(brute.FraisTitreOnereux)) xmlWriter.WriteElementString("frais-titre-onereux-ligne-22", brute.FraisTitreOnereux.Trim());
                if (!string.IsNullOrEmpty(brute.DepenseConstruction)) xmlWriter.WriteElementString("depense-construction-ligne-23", brute.DepenseConstruction.Trim());
                if (!string.IsNullOrEmpty(brute.FraisVoirie)) xmlWriter.WriteElementString("frais-voirie-ligne-24", brute.FraisVoirie.Trim());
                if (!string.IsNullOrEmpty(brute.PrixAcquisitionCorrige)) xmlWriter.WriteElementString("prix-acquisition-corrige-ligne-25", brute.PrixAcquisitionCorrige.Trim());
                if (!string.IsNullOrEmpty(brute.Brute)) xmlWriter.WriteElementString("plus-value-brute-ligne-30", brute.Brute.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        private static void XmlWriteImpotPviPartieDuplicableNetteImposable2008(PlusValueNetteImposable netteImposable, XmlWriter xmlWriter)
        {
            if (netteImposable != null)
            {
                xmlWriter.WriteStartElement(null, "nette-imposable", "http://teleactes.real.not/v2008l");

                if (!string.IsNullOrEmpty(netteImposable.NombreAnneeDetention)) xmlWriter.WriteElementString("nombre-annee-detention-ligne-41", netteImposable.NombreAnneeDetention.Trim());
                if (netteImposable.TauxReduction != decimal.MinValue)
                    xmlWriter.WriteElementString("taux-reduction-ligne-42", netteImposable.TauxReduction.ToString("##0.00", Constantes.US_CULTURE));
                if (!string.IsNullOrEmpty(netteImposable.MontantReduction)) xmlWriter.WriteElementString("montant-reduction-ligne-43", netteImposable.MontantReduction.Trim());
                if (!string.IsNullOrEmpty(netteImposable.PlusValueImposable)) xmlWriter.WriteElementString("plus-value-imposable-ligne-44", netteImposable.PlusValueImposable.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// elements-TFCTC is written for the four TFCTC declaration types, and only when the form
        /// carries TFCTC data.
        /// </summary>
        private static void XmlWriteForm2048ElementsTFCTC2008(Formulaire2048 form2048, XmlWriter xmlWriter)
        {
            if (form2048 != null)
            {
                if (form2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCFormalite ||
                    form2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCPlusieursFormulaires ||
                    form2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCMutationPartielleLOI ||
                    form2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCMutationTotaleLOI
                  )
                {
                    if (form2048.TFCTC != null)
                    {
                        xmlWriter.WriteStartElement(null, "elements-TFCTC", "http://teleactes.real.not/v2008l");

                        XmlWriteElementsTFCTCBaseTaxable2008(form2048.TFCTC.BaseTaxable, xmlWriter);
                        XmlWriteElementsTFCTCLiquidation2008(form2048.TFCTC.Liquidation, xmlWriter);

                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// elements-TCTNRC is selected by the LOI mutation types of both families, again only when
        /// TCTNRC data exists.
        /// </summary>
        private static void XmlWriteForm2048ElementsTCTNRC2008(Formulaire2048 form2048, XmlWriter xmlWriter)
        {
            if (form2048 != null)
            {
                if (form2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationPVIMutationTotaleLOI ||
                    form2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationPVIMutationPartielleLOI ||
                    form2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCMutationPartielleLOI ||
                    form2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCMutationTotaleLOI
                  )
                {
                    if (form2048.TCTNRC != null)
                    {
                        xmlWriter.WriteStartElement(null, "elements-TCTNRC", "http://teleactes.real.not/v2008l");

                        XmlWriteElementsTCTNRCBaseTaxable2008(form2048.TCTNRC.BaseTaxable, xmlWriter);
                        XmlWriteElementsTCTNRCLiquidation2008(form2048.TCTNRC.Liquidation, xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// base-taxable-TFCTC is always opened. The cession price and corrected price are always
        /// written. An empty or zero land acquisition price is written as the literal 0. The
        /// updated acquisition price and the three taxable bases are skipped when empty or zero,
        /// and the bases are written untrimmed.
        /// </summary>
        private static void XmlWriteElementsTFCTCBaseTaxable2008(TFCTCBaseTaxable baseTaxable, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "base-taxable-TFCTC", "http://teleactes.real.not/v2008l");

            if (baseTaxable != null)
            {
                xmlWriter.WriteElementString("prix-cession-terrain-ligne-01", baseTaxable.PrixCessionTerrain.Trim());
                if (!string.IsNullOrEmpty(baseTaxable.ChargesIndemnitesAcquereur)) xmlWriter.WriteElementString("charges-indemnites-acquereur-ligne-011", baseTaxable.ChargesIndemnitesAcquereur.Trim());
                if (!string.IsNullOrEmpty(baseTaxable.FraisTaxesVendeur)) xmlWriter.WriteElementString("frais-taxe-vendeur-ligne-012", baseTaxable.FraisTaxesVendeur.Trim());
                xmlWriter.WriteElementString("prix-cession-corrige-ligne-013", baseTaxable.PrixCessionCorrige.Trim());
                if (StringExtensions.IsNullOrEmptyOrZero(baseTaxable.PrixAcquisitionTerrain))
                    xmlWriter.WriteElementString("prix-acquisition-terrain-ligne-02", "0");
                else
                    xmlWriter.WriteElementString("prix-acquisition-terrain-ligne-02", baseTaxable.PrixAcquisitionTerrain.Trim());


                if (!StringExtensions.IsNullOrEmptyOrZero(baseTaxable.PrixAcquisitionTerrainActualise))
                {
                    xmlWriter.WriteElementString("prix-acquisition-actualise-ligne-22", baseTaxable.PrixAcquisitionTerrainActualise.Trim());
                }

                if (!StringExtensions.IsNullOrEmptyOrZero(baseTaxable.BaseImposable))
                    xmlWriter.WriteElementString("base-imposable-ligne-03", baseTaxable.BaseImposable);

                if (!StringExtensions.IsNullOrEmptyOrZero(baseTaxable.BaseImposableSurPrixAcquisitionActualise))
                    xmlWriter.WriteElementString("base-imposable-avec-prix-acquisition-actualise-ligne-031", baseTaxable.BaseImposableSurPrixAcquisitionActualise);
                if (!StringExtensions.IsNullOrEmptyOrZero(baseTaxable.BaseImposableSurPrixAcquisition))
                    xmlWriter.WriteElementString("base-imposable-absence-elements-de-reference-ligne-032", baseTaxable.BaseImposableSurPrixAcquisition);
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// The tax amount is written as stored when liquidation is non-null.
        /// </summary>
        private static void XmlWriteElementsTFCTCLiquidation2008(TFCTCLiquidation liquidation, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "liquidation-TFCTC", "http://teleactes.real.not/v2008l");
            if (liquidation != null)
                xmlWriter.WriteElementString("montant-taxe-TFCTC-ligne-04", liquidation.MontantTaxe);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// When the data is non-null, the cession, corrected and acquisition prices and the gross
        /// and net bases are always written. The years, the reduction rate (taken from its
        /// two-decimal string) and the reduction amount are skipped when empty or zero.
        /// </summary>
        private static void XmlWriteElementsTCTNRCBaseTaxable2008(TCTNRCBaseTaxable baseTaxable, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "base-taxable-TCTNRC", "http://teleactes.real.not/v2008l");

            if (baseTaxable != null)
            {
                xmlWriter.WriteElementString("prix-cession-terrain-ou-droit-relatif-terrain-ligne-010", baseTaxable.PrixCessionTerrain.Trim());
                if (!string.IsNullOrEmpty(baseTaxable.ChargesIndemnitesAcquereur)) xmlWriter.WriteElementString("charges-indemnites-acquereur-ligne-0110", baseTaxable.ChargesIndemnitesAcquereur.Trim());
                if (!string.IsNullOrEmpty(baseTaxable.FraisTaxesVendeur)) xmlWriter.WriteElementString("frais-taxes-vendeur-ligne-0120", baseTaxable.FraisTaxesVendeur.Trim());
                xmlWriter.WriteElementString("prix-cession-corrige-ligne-0130", baseTaxable.PrixCessionCorrige.Trim());
                xmlWriter.WriteElementString("prix-acquisition-terrain-ou-droit-relatif-terrain-ligne-020", baseTaxable.PrixAcquisitionTerrain.Trim());
                xmlWriter.WriteElementString("prix-acquisition-actualise-ligne-0220", baseTaxable.PrixAcquisitionTerrainActualise.Trim());
                xmlWriter.WriteElementString("base-taxable-brute-ligne-030", baseTaxable.BaseTaxableBrute);
                if (!StringExtensions.IsNullOrEmptyOrZero(baseTaxable.NombreAnneesEcoulees))
                    xmlWriter.WriteElementString("nombre-annees-rendu-constructible-ligne-0302", baseTaxable.NombreAnneesEcoulees);
                if (!StringExtensions.IsNullOrEmptyOrZero(baseTaxable.TauxReduction))
                    xmlWriter.WriteElementString("taux-reduction-ligne-0303", baseTaxable.TauxReductionFormat2Dec);
                if (!StringExtensions.IsNullOrEmptyOrZero(baseTaxable.MontantReduction))
                    xmlWriter.WriteElementString("montant-reduction-ligne-0304", baseTaxable.MontantReduction);
                xmlWriter.WriteElementString("base-imposable-nette-ligne-040", baseTaxable.BaseImposableNette);
            }
            xmlWriter.WriteEndElement();
        }


        /// <summary>
        /// The rate-A base and tax and the total amount are always written for non-null data; each
        /// rate-B element is skipped when empty or zero.
        /// </summary>
        private static void XmlWriteElementsTCTNRCLiquidation2008(TCTNRCLiquidation liquidation, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "liquidation-TCTNRC", "http://teleactes.real.not/v2008l");

            if (liquidation != null)
            {
                xmlWriter.WriteElementString("base-imposable-ligne-050", liquidation.BaseImposableTauxA);
                xmlWriter.WriteElementString("taxe-ligne-051", liquidation.TaxeTauxA);
                if (!StringExtensions.IsNullOrEmptyOrZero(liquidation.BaseImposableTauxB))
                    xmlWriter.WriteElementString("base-imposable-autre-taux-ligne-052", liquidation.BaseImposableTauxB);
                if (!StringExtensions.IsNullOrEmptyOrZero(liquidation.TaxeTauxB))
                    xmlWriter.WriteElementString("taxe-autre-taux-ligne-053", liquidation.TaxeTauxB);
                xmlWriter.WriteElementString("montant-taxe-TCTNRC-due-ligne-054", liquidation.MontantTaxe);
            }

            xmlWriter.WriteEndElement();
        }


        /// <summary>
        /// complements is always opened. For a non-null declaration it lists the common part, then
        /// the PVI and TFCTC parts, which each decide whether to write anything.
        /// </summary>
        private static void XmlWriteComplementsPviTFCTC2008(DepotPvi declaration, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "complements-PVI-TFCTC-TCTNRC", "http://teleactes.real.not/v2008l");
            if (declaration != null)
            {
                XmlWriteComplementsCommun2008(declaration, xmlWriter);
                XmlWriteComplementsPvi2008(declaration, xmlWriter);
                XmlWriteComplementsTFCTC2008(declaration, xmlWriter);
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Counts the fractions whose HasDefaultValue is false and writes the count only when it is
        /// positive; three fractions with one left at defaults give 2. PlusValueDetail must be
        /// non-null.
        /// </summary>
        private static void XmlWriteComplementsPviNombreFractions2008(Formulaire2048 form2048, XmlWriter xmlWriter)
        {
            if (form2048 != null)
            {
                int nombreFractions = 0;

                foreach (PlusValueFraction frac in form2048.PlusValueDetail)
                {
                    if (!frac.HasDefaultValue())
                        nombreFractions++;
                }

                if (nombreFractions > 0)
                    xmlWriter.WriteElementString("nombre-fractions", nombreFractions.ToString());
            }
        }

        /// <summary>
        /// PVI complements need a form, PVI complements data, and a PlusieursFormulaires or
        /// MutationPartielleLOI type. They hold the fraction count, then the trimmed country code.
        /// </summary>
        private static void XmlWriteComplementsPvi2008(DepotPvi declaration, XmlWriter xmlWriter)
        {
            if (declaration != null && declaration.Formulaire2048 != null && declaration.ComplementsPvi != null && (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationPVIPlusieursFormulaires || declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCPlusieursFormulaires || declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCMutationPartielleLOI || declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationPVIMutationPartielleLOI))
            {
                xmlWriter.WriteStartElement(null, "PVI", "http://teleactes.real.not/v2008l");
                XmlWriteComplementsPviNombreFractions2008(declaration.Formulaire2048, xmlWriter);
                xmlWriter.WriteElementString("code-pays", declaration.ComplementsPvi.CodePays.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// TFCTC complements apply to the four TFCTC types. Formulaire2048 is read without a null
        /// test and must be set. The department and commune codes come from the first cadastral
        /// reference of the transferred property, and are written as empty elements when there is
        /// none.
        /// </summary>
        private static void XmlWriteComplementsTFCTC2008(DepotPvi declaration, XmlWriter xmlWriter)
        {
            if (declaration != null && (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCFormalite || declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCPlusieursFormulaires || declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCMutationTotaleLOI || declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCMutationPartielleLOI))
            {
                xmlWriter.WriteStartElement(null, "TFCTC", "http://teleactes.real.not/v2008l");
                string codeDepartementTfctc;
                string codeCommuneTfctc;
                GetBienCedeDepartementAndCommune(declaration, out codeCommuneTfctc, out codeDepartementTfctc);
                xmlWriter.WriteElementString("code-departement-TFCTC", codeDepartementTfctc);
                xmlWriter.WriteElementString("code-commune-TFCTC", codeCommuneTfctc);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// TCTNRC complements use the LOI mutation types of both families and the same location
        /// lookup.
        /// </summary>
        private static void XmlWriteComplementsTCTNRC2008(DepotPvi declaration, XmlWriter xmlWriter)
        {
            if (declaration != null && (declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationPVIMutationTotaleLOI || declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationPVIMutationPartielleLOI || declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCMutationTotaleLOI || declaration.Formulaire2048.TypeDeclaration == TypeDeclaration2048IMM.DeclarationTFCTCTCTNRCMutationPartielleLOI))
            {
                xmlWriter.WriteStartElement(null, "TCTNRC", "http://teleactes.real.not/v2008l");
                string codeDepartementTctnrc;
                string codeCommuneTctnrc;
                GetBienCedeDepartementAndCommune(declaration, out codeCommuneTctnrc, out codeDepartementTctnrc);
                xmlWriter.WriteElementString("code-departement-TCTNRC", codeDepartementTctnrc);
                xmlWriter.WriteElementString("code-commune-TCTNRC", codeCommuneTctnrc);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Returns the trimmed department and commune codes of the first cadastral reference in the
        /// first volume of the transferred property. Both outputs start as empty strings. If any
        /// step is missing (form, property, volume, reference), the method returns early with those
        /// blanks, and a code that is itself empty stays blank.
        /// </summary>
        private static void GetBienCedeDepartementAndCommune(DepotPvi declaration, out string codeCommune, out string codeDepartement)
        {
            codeDepartement = string.Empty;
            codeCommune = string.Empty;

            if (declaration == null || declaration.Formulaire2048 == null)
                return;

            if (declaration.Formulaire2048.BienCede == null)
                return;

            if (declaration.Formulaire2048.BienCede.SuperficieCadastre.Volumes.Count == 0)
                return;

            if (declaration.Formulaire2048.BienCede.SuperficieCadastre.Volumes[0].CadastreCollection.Count == 0)
                return;

            var firstCadastre = declaration.Formulaire2048.BienCede.SuperficieCadastre.Volumes[0].CadastreCollection[0];

            if (!string.IsNullOrEmpty(firstCadastre.Code_departement))
                codeDepartement = firstCadastre.Code_departement.Trim();

            if (!string.IsNullOrEmpty(firstCadastre.Code_commune))
                codeCommune = firstCadastre.Code_commune.Trim();
        }

        /// <summary>
        /// commun is always opened, and its content needs a form with both cedant and liquidation.
        /// The act date is the liquidation's signature date. nature-cedant is P when there is at
        /// least one natural-person transferor and M otherwise. One fondement-taxation follows per
        /// taxation basis in ComplementsPvi, which must be non-null.
        /// </summary>
        private static void XmlWriteComplementsCommun2008(DepotPvi declaration, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(null, "commun", "http://teleactes.real.not/v2008l");
            Formulaire2048 form2048 = declaration.Formulaire2048;
            if (form2048 != null && form2048.Cedant != null && form2048.Liquidation != null)
            {
                xmlWriter.WriteElementString("date-acte", XmlConvert.ToString(form2048.Liquidation.DateSignatureDeclarationToSerialize, "yyyy-MM-dd"));
                if (form2048.Cedant.CedantPersonnePhysique != null && form2048.Cedant.CedantPersonnePhysique.Count > 0)
                    xmlWriter.WriteElementString("nature-cedant", NatureCedant.P.GetXmlValue());
                else
                    xmlWriter.WriteElementString("nature-cedant", NatureCedant.M.GetXmlValue());

                foreach (FondementTaxation2008 fondTax in declaration.ComplementsPvi.FondementTaxation2008)
                {
                    XmlWriteFondementTaxation2008(form2048, fondTax, xmlWriter);
                }
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// For a non-null basis, FillAssietteFromFormulaire2048 fills the base and the allowance
        /// from the form through ref parameters that start at zero. The base is written as
        /// ##########0, a whole number, so 1234.4 gives 1234. The allowance is added only when
        /// ShouldUseAbattementLigne63 holds and the allowance is non-zero, and the associated
        /// article follows.
        /// </summary>
        private static void XmlWriteFondementTaxation2008(Formulaire2048 form2048, FondementTaxation2008 fondTax, XmlWriter xmlWriter)
        {
            if (fondTax != null)
            {
                xmlWriter.WriteStartElement(null, "fondement-taxation", "http://teleactes.real.not/v2008l");
                xmlWriter.WriteElementString("type-base-taxation", fondTax.BaseTaxation.GetXmlValue());
                decimal assiette = 0.0m;
                decimal abattement = 0.0m;
                fondTax.FillAssietteFromFormulaire2048(form2048, ref assiette, ref abattement);
                xmlWriter.WriteElementString("base-taxation", assiette.ToString("##########0", Constantes.US_CULTURE));
                if (fondTax.ShouldUseAbattementLigne63)
                {
                    if (abattement != 0.0m) xmlWriter.WriteElementString("abattement-ligne-63", abattement.ToString("##########0", Constantes.US_CULTURE));
                }
                XmlWriteArticleCGIAssocie2008(fondTax.ArticleCGI, xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// For a non-null article, writes article-cgi-associe: trimmed numero and libelle, then
        /// niveau1 to niveau6 when non-empty.
        /// </summary>
        private static void XmlWriteArticleCGIAssocie2008(ArticleCGI2008 artCGI, XmlWriter xmlWriter)
        {
            if (artCGI != null)
            {
                xmlWriter.WriteStartElement(null, "article-cgi-associe", "http://teleactes.real.not/v2008l");
                xmlWriter.WriteElementString("numero", artCGI.Numero.Trim());
                xmlWriter.WriteElementString("libelle", artCGI.Libelle.Trim());
                if (!string.IsNullOrEmpty(artCGI.Niveau1)) xmlWriter.WriteElementString("niveau1", artCGI.Niveau1.Trim());
                if (!string.IsNullOrEmpty(artCGI.Niveau2)) xmlWriter.WriteElementString("niveau2", artCGI.Niveau2.Trim());
                if (!string.IsNullOrEmpty(artCGI.Niveau3)) xmlWriter.WriteElementString("niveau3", artCGI.Niveau3.Trim());
                if (!string.IsNullOrEmpty(artCGI.Niveau4)) xmlWriter.WriteElementString("niveau4", artCGI.Niveau4.Trim());
                if (!string.IsNullOrEmpty(artCGI.Niveau5)) xmlWriter.WriteElementString("niveau5", artCGI.Niveau5.Trim());
                if (!string.IsNullOrEmpty(artCGI.Niveau6)) xmlWriter.WriteElementString("niveau6", artCGI.Niveau6.Trim());
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// attestation-signature is always present: a null or empty value gives an empty element,
        /// otherwise the text is written as stored.
        /// </summary>
        private static void XmlWriteAttestationSignature2008(String attestationSignature, XmlWriter xmlWriter)
        {
            if (string.IsNullOrEmpty(attestationSignature))
                xmlWriter.WriteElementString("attestation-signature", string.Empty);
            else
                xmlWriter.WriteElementString("attestation-signature", attestationSignature);
        }
    }
}

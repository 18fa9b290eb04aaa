/*
 * Writes a servitude filing as 2009-format XML through a caller-supplied XmlWriter.
 * XmlWriteFluxServitude2009 opens the flux element, writes the label, user and any transfers, then
 * calls XmlWriteServitude2009, which emits a depot section and a formalite section. The formalite
 * section in turn calls the redacteur, evaluation and droits helpers and writes parties and
 * properties. Every helper writes into the same writer and closes each element it opens, so
 * nesting depends on call order. Most elements use an explicit namespace, but several use the
 * overloads that take no namespace URI.
 */
namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation {
    using Ralbenex.WinNotaires.Teleactes.Business.Depots;
    using Ralbenex.WinNotaires.Teleactes.Business.Depots.Serialisation;
    using Ralbenex.WinNotaires.Teleactes.Common;
    using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
    using Ralbenex.WinNotaires.Teleactes.Common.Depot;
    using ZalsaRen.Common;
    using ZalsaRen.WinNotaires.Common;
    using ZalsaRen.WinNotaires.Common.Teleactes;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using static ZalsaRen.WinNotaires.Business.Bien;

    public static partial class Serialisation2009 {
        /// <summary>
        /// Writes one droits element per entry. Each holds an article-cgi block with numero and
        /// libelle, followed by department, commune and taxable base. Numero, Libelle,
        /// CodeDepartement and CodeCommune are trimmed without a check, so each must be non-null.
        /// </summary>
        public static void XmlWrite2009Droits(XmlWriter xw, Droits2008Collection droits, string nameSpace) {
            foreach (Droits2008 droit in droits) {
                xw.WriteStartElement("droits", nameSpace);
                xw.WriteStartElement("article-cgi", nameSpace);
                xw.WriteElementString("numero", nameSpace, droit.Articlecgi.Numero.Trim());
                xw.WriteElementString("libelle", nameSpace, droit.Articlecgi.Libelle.Trim());
                // The six niveau levels are optional, and each is written only when it is
                // non-empty, in order 1 to 6. A blank level is skipped without leaving a gap
                // element.
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau1)) {
                    xw.WriteElementString("niveau1", nameSpace, droit.Articlecgi.Niveau1.Trim());
                }
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau2)) {
                    xw.WriteElementString("niveau2", nameSpace, droit.Articlecgi.Niveau2.Trim());
                }
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau3)) {
                    xw.WriteElementString("niveau3", nameSpace, droit.Articlecgi.Niveau3.Trim());
                }
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau4)) {
                    xw.WriteElementString("niveau4", nameSpace, droit.Articlecgi.Niveau4.Trim());
                }
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau5)) {
                    xw.WriteElementString("niveau5", nameSpace, droit.Articlecgi.Niveau5.Trim());
                }
                if (!string.IsNullOrEmpty(droit.Articlecgi.Niveau6)) {
                    xw.WriteElementString("niveau6", nameSpace, droit.Articlecgi.Niveau6.Trim());
                }
                xw.WriteEndElement();
                xw.WriteElementString("code-departement", nameSpace, droit.CodeDepartement.Trim());
                xw.WriteElementString("code-commune", nameSpace, droit.CodeCommune.Trim());
                // The format has no grouping symbol and uses US culture, so the separator is a dot
                // and there are no thousands separators. For example, 1234.5 becomes "1234.50" and
                // 0 becomes "0.00".
                xw.WriteElementString("base-taxable", nameSpace, droit.Basetaxable.ToString("##########0.00", Constantes.US_CULTURE));
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes the drafter's name and place of residence with the overloads that take no
        /// namespace URI, unlike the namespaced elements around it.
        /// </summary>
        private static void XmlWrite2009Redacteur(XmlWriter xw, Redacteur redacteur) {
            xw.WriteStartElement("redacteur");
            xw.WriteElementString("nom", redacteur.Nom);
            xw.WriteElementString("lieu-residence", redacteur.LieuResidence);
            xw.WriteEndElement();
        }

        /// <summary>
        /// The element order is annee, code, sequence, which differs from the parameter order. The
        /// sequence element carries refusNumero.
        /// </summary>
        private static void XmlWriteRefus2009(string refusAnnee, string refusNumero, string refusCode, XmlWriter writer) {
            writer.WriteStartElement("refus", "http://teleactes.real.not/v2009");
            writer.WriteElementString("annee", "http://teleactes.real.not/v2009", refusAnnee);
            writer.WriteElementString("code", "http://teleactes.real.not/v2009", refusCode);
            writer.WriteElementString("sequence", "http://teleactes.real.not/v2009", refusNumero);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Produces the complete flux document. The Id attribute comes from IdFluxOT, and the
        /// transfers block is omitted when the collection is empty. WriteEndDocument closes every
        /// element still open, including flux, so no explicit WriteEndElement is needed here. Flush
        /// then pushes any buffered output to the underlying stream.
        /// </summary>
        public static void XmlWriteFluxServitude2009(FluxServitude flux, XmlWriter xmlWriter, bool fluxComplet) {
            xmlWriter.WriteStartElement("flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
            xmlWriter.WriteAttributeString("Id", IdFluxOT);
            XmlWriteLabel2009(flux.Label, xmlWriter);
            XmlWriteUsager2009(flux.Usager, xmlWriter);
            if (flux.Virements.Count > 0) {
                XmlWriteVirements2009(flux.Virements, xmlWriter);
            }
            // fluxComplet is passed down unchanged. Its only effect is to choose which raw text
            // ends the formalite element.
            XmlWriteServitude2009(flux, xmlWriter, fluxComplet);
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// The depot and formalite helpers take the two deposit objects in opposite argument
        /// orders. Each call matches its own signature.
        /// </summary>
        public static void XmlWriteServitude2009(FluxServitude flux, XmlWriter xmlWriter, bool fluxComplet) {
            xmlWriter.WriteStartElement("Servitude", "http://teleactes.real.not/v2009");
            XmlWriteDepotServitude2009(flux.DepotActeDeVente, flux.DepotActeVente, xmlWriter);
            XmlWriteFormaliteServitude2009(flux.DepotActeVente, flux.DepotActeDeVente, fluxComplet, xmlWriter);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the depot block from two deposit objects. Formality data such as the action,
        /// date, document type, elected domicile and persons come from acteDeVente. The
        /// prior-refusal data comes from depotActeVente.
        /// </summary>
        public static void XmlWriteDepotServitude2009(DepotActeDeVente acteDeVente, DepotActeVente depotActeVente, XmlWriter xw) {
            xw.WriteStartElement("depot", "http://teleactes.real.not/v2009");
            XmlWriteActionCH2009Generique(acteDeVente.Formalite.ActionCH, "http://teleactes.real.not/v2009", "actionCH", xw);
            // The nature of the formality is always the constant "PRDI" for this flux, whatever
            // the inputs.
            xw.WriteElementString("nature-formalite", "http://teleactes.real.not/v2009", "PRDI");
            // The date is formatted as year-month-day, so 5 March 2009 becomes "2009-03-05".
            xw.WriteElementString("date-acte", "http://teleactes.real.not/v2009", XmlConvert.ToString(acteDeVente.Formalite.DateActe, "yyyy-MM-dd"));
            if (!string.IsNullOrEmpty(acteDeVente.Formalite.TypeDocument)) {
                xw.WriteElementString("type-document", "http://teleactes.real.not/v2009", acteDeVente.Formalite.TypeDocument);
            }
            // A refus element is added only for a prior refusal. When IsRefusPrealable is false,
            // no refusal fields are read.
            if (depotActeVente.IsRefusPrealable) {
                XmlWriteRefus2009(depotActeVente.RefusAnnee, depotActeVente.RefusNumero, depotActeVente.RefusCode, xw);
            }
            // This is always the literal "false" and is written without a namespace URI.
            xw.WriteElementString("charges", "false");
            if (!string.IsNullOrEmpty(acteDeVente.Formalite.DomicileElu)) {
                xw.WriteElementString("domicile-elu", "http://teleactes.real.not/v2009", acteDeVente.Formalite.DomicileElu);
            }
            XmlWrite2009Personnes(xw, acteDeVente.Formalite.Personnes);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the formalite block. The order is redacteur, evaluation, droits, then the parties
        /// (all buyers, then all sellers), then one immeuble-servitude per property, and finally a
        /// raw text payload.
        /// </summary>
        public static void XmlWriteFormaliteServitude2009(DepotActeVente acteVente, DepotActeDeVente acteDeVente, bool fluxComplet, XmlWriter xw) {
            xw.WriteStartElement("formalite", "http://teleactes.real.not/v2009");
            XmlWrite2009Redacteur(xw, acteVente.Redacteur);
            XmlWrite2009Evaluation(xw, acteVente, acteDeVente);
            XmlWrite2009Droits(xw, acteVente.Droits2008);
            // Each buyer becomes a parties element with a trimmed identifier and an XML-mapped
            // quality. If both the legal-entity and the natural-person objects are set, both
            // sub-elements are written. If neither is set, only identifiant and qualite appear.
            foreach (PartiesActe acquereur in acteVente.Acquereurs) {
                xw.WriteStartElement("parties", "http://teleactes.real.not/v2009");
                xw.WriteElementString("identifiant", acquereur.Identifiant.Trim());
                xw.WriteElementString("qualite", EnumTools.GetXmlValue(acquereur.Qualite));
                if (acquereur.ClientPersonneMorale != null) {
                    xw.WriteStartElement("personne-morale", "http://teleactes.real.not/v2009");
                    XmlWritePersonneMorale2009(xw, acquereur.ClientPersonneMorale);
                    xw.WriteEndElement();
                }
                if (acquereur.ClientPersonnePhysique != null) {
                    xw.WriteStartElement("personne-physique", "http://teleactes.real.not/v2009");
                    XmlWritePersonnePhysique2009(xw, acquereur.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            foreach (PartiesActe vendeur in acteVente.Vendeurs) {
                xw.WriteStartElement("parties", "http://teleactes.real.not/v2009");
                xw.WriteElementString("identifiant", vendeur.Identifiant.Trim());
                xw.WriteElementString("qualite", EnumTools.GetXmlValue(vendeur.Qualite));
                if (vendeur.ClientPersonneMorale != null) {
                    xw.WriteStartElement("personne-morale", "http://teleactes.real.not/v2009");
                    XmlWritePersonneMorale2009(xw, vendeur.ClientPersonneMorale);
                    xw.WriteEndElement();
                }
                if (vendeur.ClientPersonnePhysique != null) {
                    xw.WriteStartElement("personne-physique", "http://teleactes.real.not/v2009");
                    XmlWritePersonnePhysique2009(xw, vendeur.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            // For a servient property, every seller is listed as an owner of the servient land.
            // For a dominant property, each buyer right is listed with its type. The tax
            // declaration is written between these two parts. A property of any other TypeFond
            // gets neither list.
            foreach (ImmeubleActe acte3 in acteVente.ImmeubleActeCollection) {
                xw.WriteStartElement("immeuble-servitude", "http://teleactes.real.not/v2009");
                XmlWriteImmeuble2009(xw, "http://teleactes.real.not/v2009", "immeuble", acte3.Immeuble, false);
                if (acte3.Immeuble.TypeFond == TypeFondServitude.FondServant) {
                    foreach (PartiesActe acte in acteVente.Vendeurs) {
                        xw.WriteElementString("proprietaire-fonds-servant", acte.Identifiant.Trim());
                    }
                }
                XmlWriteDeclarationFiscale2009(xw, acte3);
                if (acte3.Immeuble.TypeFond == TypeFondServitude.FondDominant) {
                    foreach (DroitAcquereurType type in acte3.DroitAcquereurCollection) {
                        xw.WriteStartElement("droit-proprietaire-fonds-dominant", "http://teleactes.real.not/v2009");
                        xw.WriteElementString("identifiant", type.Acquereur.Identifiant.Trim());
                        xw.WriteElementString("type-droit", EnumTools.GetXmlValue(type.TypeDroit));
                        xw.WriteEndElement();
                    }
                }
                xw.WriteEndElement();
            }
            // WriteRaw inserts the text without escaping, so the chosen text must already be valid
            // XML content at this position. fluxComplet selects the signed deed over the servitude
            // text. A null value concatenates as empty, which leaves just two newlines.
            string str = fluxComplet ? (Environment.NewLine + acteVente.ActeVenteSigne + Environment.NewLine) : (Environment.NewLine + acteVente.TexteServitude + Environment.NewLine);
            xw.WriteRaw(str);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the evaluation block. The transaction price is always written. The augmenting
        /// charge appears only when it is above zero, so 0 and negative values are omitted.
        /// </summary>
        private static void XmlWrite2009Evaluation(XmlWriter xw, DepotActeVente acteVente, DepotActeDeVente acteDeVente) {
            xw.WriteStartElement("evaluation");
            xw.WriteElementString("prix-evaluation", acteVente.PrixVente.PrixTransaction.ToString("##########0.00", Constantes.US_CULTURE));
            if (acteVente.PrixVente.ChargeAugmentative > 0M) {
                xw.WriteElementString("charge-augmentative", acteVente.PrixVente.ChargeAugmentative.ToString("##########0.00", Constantes.US_CULTURE));
            }
            // Without an acteDeVente, the literal "0" is written. Otherwise the flag's text is
            // lowercased, so a Boolean True becomes "true".
            if (acteDeVente == null) {
                xw.WriteElementString("cession-partielle", "0");
            } else {
                xw.WriteElementString("cession-partielle", acteDeVente.Formalite.CessionPartielle.ToString().ToLower());
            }
            xw.WriteElementString("transfert-propriete", acteVente.PrixVente.TransfertPropriete.ToString().ToLower());
            // Writes one modalite-paiement element per payment mode, in collection order. Each
            // value comes from EnumTools.GetXmlValue, and an empty collection writes none.
            foreach (ModalitePaiement paiement in acteVente.PrixVente.ModalitePaiementCollection) {
                xw.WriteElementString("modalite-paiement", "http://teleactes.real.not/v2009", EnumTools.GetXmlValue(paiement));
            }
            xw.WriteEndElement();
        }
    }
}

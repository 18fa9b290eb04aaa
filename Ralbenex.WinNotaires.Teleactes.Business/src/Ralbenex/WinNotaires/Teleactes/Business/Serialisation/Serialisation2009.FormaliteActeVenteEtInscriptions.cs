/*
 * Streams the 2009 XML for a sale deed filing and for a standalone inscription filing into an
 * XmlWriter supplied by the caller, writing elements in the exact order they must appear. For a
 * sale deed, XmlWriteActeVente2009 wraps the deposit block and XmlWriteFormalite2009 in an
 * Acte-vente element, and XmlWriteFormalitesSignees can then append the signed PVI and
 * inscriptions. For an inscription, XmlWriteFluxInscription2009 writes the flux envelope and then
 * XmlWriteInscription2009. Signed or prebuilt XML text (the deed, the inscription text,
 * signatures) is inserted with WriteRaw, so the writer does not escape or check it. The public Doc
 * variants end the document and flush the writer; the others leave it open for the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using ZalsaRen.Common;
using System.Xml;
using DroitAcquereurType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.DroitAcquereurType;

namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation
{
    /// <summary>
    /// Gère la sérialisation des formalités d'actes établies selon les normes 2009
    /// </summary>
    public static partial class Serialisation2009
    {
        /// <summary>
        /// Writes one formalite element whose children come in a fixed order: the drafter, the
        /// rights, the acquirer parties and then the seller parties, the buildings, disposition 1
        /// (the sale) followed by the other dispositions, and finally the raw deed text. When
        /// fluxComplet is true the signed deed is embedded; otherwise the plain deed text is.
        /// acteDeVente may be null, as it is when called from XmlWriteDocFormalite2009.
        /// </summary>
        public static void XmlWriteFormalite2009(DepotActeVente acteVente, DepotActeDeVente acteDeVente, bool fluxComplet, System.Xml.XmlWriter xw)
        {
            xw.WriteStartElement("formalite", "http://teleactes.real.not/v2009");
            XmlWrite2009Redacteur(xw, acteVente.Redacteur);
            XmlWrite2009Droits(xw, acteVente.Droits2008);
            // In each parties element, identifiant (trimmed) and qualite are attributes. Both
            // client elements are written when both are set, and neither is written when both are
            // null.
            foreach (PartiesActe partAcquereur in acteVente.Acquereurs)
            {
                xw.WriteStartElement("parties", "http://teleactes.real.not/v2009");
                xw.WriteAttributeString("identifiant", partAcquereur.Identifiant.Trim());
                xw.WriteAttributeString("qualite", EnumTools.GetXmlValue(partAcquereur.Qualite));
                if (partAcquereur.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("client-personne-morale", "http://teleactes.real.not/v2009");
                    XmlWritePersonneMorale2009(xw, partAcquereur.ClientPersonneMorale);
                    xw.WriteEndElement();
                }
                if (partAcquereur.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("client-personne-physique", "http://teleactes.real.not/v2009");
                    XmlWritePersonnePhysique2009(xw, partAcquereur.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            foreach (PartiesActe partVendeur in acteVente.Vendeurs)
            {
                xw.WriteStartElement("parties", "http://teleactes.real.not/v2009");
                xw.WriteAttributeString("identifiant", partVendeur.Identifiant.Trim());
                xw.WriteAttributeString("qualite", EnumTools.GetXmlValue(partVendeur.Qualite));
                if (partVendeur.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("client-personne-morale", "http://teleactes.real.not/v2009");
                    XmlWritePersonneMorale2009(xw, partVendeur.ClientPersonneMorale);
                    xw.WriteEndElement();
                }
                if (partVendeur.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("client-personne-physique", "http://teleactes.real.not/v2009");
                    XmlWritePersonnePhysique2009(xw, partVendeur.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            // *** immeubles de l'acte
            WriteImmeublesActesCollection(acteVente.ImmeubleActeCollection, xw, "immeuble-acte");
            // Tracks building identifiers that have already been written so that a building is
            // written only once. The list starts with the deed's own buildings and then grows as
            // each Charge disposition is processed.
            List<string> idsAlreadyAdded = acteVente.ImmeubleActeCollection.Select(immActe => immActe.Immeuble.Identifiant).ToList();
            // Only Charge dispositions can add buildings. For example, if the deed lists building
            // A and a Charge disposition covers A and B, only B gets an extra immeuble-acte.
            foreach (Disposition disp in acteVente.Dispositions.Where(d => d.TypeDisposition == TypeDisposition.Charge))
            {
                var immeublesNotInCollection = disp.Immeubles.Where(immDisp => !idsAlreadyAdded.Contains(immDisp.Immeuble.Identifiant)).ToList();
                WriteImmeublesActesCollection(immeublesNotInCollection, xw, "immeuble-acte");
                // Records the buildings just written so that a later Charge disposition covering
                // the same buildings does not write them a second time.
                idsAlreadyAdded.AddRange(disp.Immeubles.Where(immDisp => !idsAlreadyAdded.Contains(immDisp.Immeuble.Identifiant)).Select(immActe => immActe.Immeuble.Identifiant));
            }

            // ***********************************************
            // Dispositions
            // ***********************************************
            XmlWriteDispositionActeVente2009(xw, acteVente, acteDeVente);
            // Disposition 1 must come first because XmlWriteDispositions2009 starts its own
            // numbering at 2.
            XmlWriteDispositions2009(xw, acteVente.Dispositions);

            string s;

            // The signed deed is used only for a complete flux; the unsigned text is used for
            // every other call, including XmlWriteDocFormalite2009.
            if (fluxComplet)
            {
                s = Environment.NewLine + acteVente.ActeVenteSigne + Environment.NewLine;
            }
            else
            {
                s = Environment.NewLine + acteVente.TexteActe + Environment.NewLine;
            }

            // !!! les retours chariot sont OBLIGATOIRES avant et après la structure !!!
            xw.WriteRaw(s);

            // Closes the formalite element opened at the start of the method, after the raw text
            // has been written inside it.
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes one element named nomBalise for each building, holding the building followed by
        /// its tax declarations. An empty sequence writes nothing.
        /// </summary>
        private static void WriteImmeublesActesCollection(IEnumerable<ImmeubleActe> immeubles, XmlWriter xw, string nomBalise)
        {
            foreach (ImmeubleActe immActe in immeubles)
            {
                xw.WriteStartElement(nomBalise, "http://teleactes.real.not/v2009");
                XmlWriteImmeuble2009(xw, "http://teleactes.real.not/v2009", "immeuble", immActe.Immeuble, false);
                XmlWriteDeclarationFiscale2009(xw, immActe);
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Ecriture des dispositions sauf la 1ère qui est la formalité elle-même (Acte de vente)
        /// </summary>
        /// <param name="xw">Context xml</param>
        /// <param name="dispositions">Collection des dispositions à écrire</param>
        private static void XmlWriteDispositions2009(XmlWriter xw, IEnumerable<Disposition> dispositions)
        {
            // Numbering starts at 2 because number 1 is always the main sale disposition. For
            // example, three dispositions are numbered 2, 3 and 4 in the order they are
            // enumerated.
            int numDispo = 2;

            foreach (Disposition disp in dispositions)
            {
                xw.WriteStartElement("disposition", "http://teleactes.real.not/v2009");
                xw.WriteElementString("identifiant-disposition", numDispo.ToString());
                xw.WriteElementString("type-disposition", EnumTools.GetXmlValue(disp.TypeDisposition));
                // Dispositions have no separate charges flag, so the value is derived from the
                // type: true only for TypeDisposition.Charge.
                xw.WriteElementString("charges", (disp.TypeDisposition == TypeDisposition.Charge) ? "true" : "false");
                // The format has no group separators, and with the US culture the decimal point is
                // a dot: 150000.5 gives "150000.50", and 0 gives "0.00".
                xw.WriteElementString("prix-evaluation", disp.PrixVente.PrixTransaction.ToString("##########0.00", Constantes.US_CULTURE));
                // The charge-augmentative element is omitted entirely when the value is zero or
                // negative.
                if (disp.PrixVente.ChargeAugmentative > 0)
                {
                    xw.WriteElementString("charge-augmentative", disp.PrixVente.ChargeAugmentative.ToString("##########0.00", Constantes.US_CULTURE));
                }
                xw.WriteElementString("cession-partielle", "false");
                // For a boolean, ToString gives "True" or "False", and ToLower turns it into the
                // lowercase "true" or "false" form used in XML.
                xw.WriteElementString("transfert-propriete", disp.PrixVente.TransfertPropriete.ToString().ToLower());

                foreach (ModalitePaiement modaliteLoop in disp.PrixVente.ModalitePaiementCollection)
                {
                    xw.WriteElementString("modalite-paiement", "http://teleactes.real.not/v2009", EnumTools.GetXmlValue(modaliteLoop));
                }
                // disp.Immeubles is a sequence of ImmeubleActe, so the next call resolves to the
                // overload that derives the parties from the owners of each building.
                XmlWriteImmDisposition2009(xw, disp.Immeubles);
                XmlWritePartieDisposition2009(xw, disp.Immeubles);
                xw.WriteEndElement();

                numDispo++;
            }
        }

        /// <summary>
        /// Ecriture de la disposition principale de l'acte de vente : prix TTC,
        /// Information/HAO/condition suspensive, acquéreur/vendeur
        /// disposition n° 1
        /// </summary>
        /// <param name="xw">Context xml</param>
        /// <param name="acteVente">InformationsActeVente issu du contenu de l'acte de vente signé</param>
        /// <param name="acteDeVente">Identique à acteVente mais sous forme d'objet Widget. Contient les informations non présentes dans acteVente</param>
        private static void XmlWriteDispositionActeVente2009(XmlWriter xw, DepotActeVente acteVente, DepotActeDeVente acteDeVente)
        {
            //acteDeVente peut être null si on rejoue un json sauvegardé avant la nouvelle version

            xw.WriteStartElement("disposition", "http://teleactes.real.not/v2009");
            // The sale is always given number 1 and type Vente, whatever the contents of
            // acteVente.Dispositions are.
            xw.WriteElementString("identifiant-disposition", "1");
            xw.WriteElementString("type-disposition", EnumTools.GetXmlValue(TypeDisposition.Vente));
            // When acteDeVente is null, the text "0" is written instead of a lowercase boolean.
            xw.WriteElementString("charges", (acteDeVente != null) ? acteDeVente.Formalite.Charges.ToString().ToLower() : "0");
            xw.WriteElementString("prix-evaluation", acteVente.PrixVente.PrixTransaction.ToString("##########0.00", Constantes.US_CULTURE));
            if (acteVente.PrixVente.ChargeAugmentative > 0)
            {
                xw.WriteElementString("charge-augmentative", acteVente.PrixVente.ChargeAugmentative.ToString("##########0.00", Constantes.US_CULTURE));
            }
            // The same null fallback as for charges: "0" when acteDeVente is null.
            if (acteDeVente == null)
                xw.WriteElementString("cession-partielle", "0");
            else
                xw.WriteElementString("cession-partielle", acteDeVente.Formalite.CessionPartielle.ToString().ToLower());
            xw.WriteElementString("transfert-propriete", acteVente.PrixVente.TransfertPropriete.ToString().ToLower());

            foreach (ModalitePaiement modaliteLoop in acteVente.PrixVente.ModalitePaiementCollection)
            {
                xw.WriteElementString("modalite-paiement", "http://teleactes.real.not/v2009", EnumTools.GetXmlValue(modaliteLoop));
            }

            // Unlike the other dispositions, the parties here come straight from the acquirer list
            // and the seller list, not from the owners of the buildings.
            XmlWriteImmDisposition2009(xw, acteVente.ImmeubleActeCollection);
            XmlWritePartieDisposition2009(xw, acteVente.Acquereurs);
            XmlWritePartieDisposition2009(xw, acteVente.Vendeurs);

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes one immeuble-disposition element for each (building, right) pair. For example,
        /// two buildings with two rights each give four elements, and a building with no rights
        /// gives none. A null sequence writes nothing.
        /// </summary>
        private static void XmlWriteImmDisposition2009(XmlWriter xw, IEnumerable<ImmeubleActe> immeubles)
        {
            if (immeubles == null)
            {
                return;
            }

            foreach (ImmeubleActe immActe in immeubles)
            {
                foreach (DroitAcquereurType droitLoop in immActe.DroitAcquereurCollection)
                {
                    xw.WriteStartElement("immeuble-disposition", "http://teleactes.real.not/v2009");
                    // The building is identified here by IdentifiantTa, while the duplicate check
                    // in XmlWriteFormalite2009 compares Identifiant.
                    xw.WriteElementString("identifiant-immeuble", immActe.Immeuble.IdentifiantTa.Trim());
                    xw.WriteElementString("identifiant-personne", droitLoop.Acquereur.Identifiant.Trim());
                    xw.WriteElementString("type-droit", EnumTools.GetXmlValue(droitLoop.TypeDroit));
                    xw.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Gathers the owners of every building into a list of unique parties, in the order they
        /// are first seen, and then writes one partie-disposition element for each.
        /// </summary>
        private static void XmlWritePartieDisposition2009(XmlWriter xw, IEnumerable<ImmeubleActe> immeubles)
        {
            if (immeubles == null)
            {
                return;
            }

            // Si une partie à plusieurs qualités dans une disposition, dans le fichier XML
            // il faut envoyer une seule fois la Partie en marquant la qualité borh ( valeur 5 )
            List<PartiesActe> parties = new List<PartiesActe>();
            foreach (ImmeubleActe immActe in immeubles)
            {
                foreach (PartiesActe partie in immActe.Immeuble.Proprietaires)
                {
                    // Looks up an existing entry by identifier only. A party already recorded with
                    // a different quality has its quality changed to Both. For example, P1 as an
                    // acquirer on building A and as a seller on building B gives one entry for P1
                    // with the quality Both.
                    PartiesActe partieAlreadyAdded = parties.FirstOrDefault(pu => pu.Identifiant == partie.Identifiant);
                    if (partieAlreadyAdded != null && partieAlreadyAdded.Qualite != partie.Qualite)
                    {
                        // The object changed here is the one already stored in the list. If the
                        // same party is met again later with yet another quality, the entry stays
                        // Both.
                        partieAlreadyAdded.Qualite = Enum_Qualite_intervention.Both;
                    }
                    else if (!parties.Any(pu => pu.Identifiant == partie.Identifiant && pu.Qualite == partie.Qualite))
                    {
                        parties.Add(partie);
                    }
                }
            }
            foreach (PartiesActe partie in parties)
            {
                xw.WriteStartElement("partie-disposition", "http://teleactes.real.not/v2009");
                xw.WriteElementString("identifiant-personne", partie.Identifiant.Trim());
                xw.WriteElementString("qualite", EnumTools.GetXmlValue(partie.Qualite));
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes the parties as given, in order, with no merging of duplicates. A null sequence
        /// writes nothing.
        /// </summary>
        private static void XmlWritePartieDisposition2009(XmlWriter xw, IEnumerable<PartiesActe> parties)
        {
            if (parties == null)
            {
                return;
            }

            foreach (PartiesActe partLoop in parties)
            {
                xw.WriteStartElement("partie-disposition", "http://teleactes.real.not/v2009");
                xw.WriteElementString("identifiant-personne", partLoop.Identifiant.Trim());
                xw.WriteElementString("qualite", EnumTools.GetXmlValue(partLoop.Qualite));
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Shortcut that uses the 2009 teleactes namespace.
        /// </summary>
        private static void XmlWriteDeclarationFiscale2009(XmlWriter xw, ImmeubleActe immeubleActe)
        {
            XmlWriteDeclarationFiscale2009(xw, immeubleActe, "http://teleactes.real.not/v2009");
        }

        /// <summary>
        /// Writes one declaration-fiscale element for each tax declaration of the building. The
        /// namespace is a parameter, so the same element layout can be written under a namespace
        /// chosen by the caller. The date is written as yyyy-MM-dd.
        /// </summary>
        public static void XmlWriteDeclarationFiscale2009(XmlWriter xw, ImmeubleActe immeubleActe, string nameSpace)
        {
            foreach (DeclarationFiscale declLoop in immeubleActe.DeclarationFiscaleCollection)
            {
                xw.WriteStartElement("declaration-fiscale", nameSpace);
                xw.WriteElementString("prix-acquisition", nameSpace, declLoop.PrixAcquisitionForSerialisationOnly());
                xw.WriteElementString("date-publication", nameSpace, XmlConvert.ToString(declLoop.DatePublication, "yyyy-MM-dd"));
                xw.WriteElementString("devise", nameSpace, EnumTools.GetXmlValue(declLoop.Devise));
                xw.WriteElementString("prix-partiel", nameSpace, declLoop.PrixPartiel.ToString().ToLower());
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes the formalite as a complete document: acteDeVente is null, so charges and
        /// cession-partielle fall back to "0", and fluxComplet is false, so the unsigned deed text
        /// is used. WriteEndDocument closes any elements still open, and Flush pushes the buffered
        /// output to the writer's destination.
        /// </summary>
        public static void XmlWriteDocFormalite2009(DepotActeVente acteVente, XmlWriter xw)
        {
            XmlWriteFormalite2009(acteVente, null, false, xw);
            xw.WriteEndDocument();
            xw.Flush();
        }

        /// <summary>
        /// The deposit block is written before the formalite, and both are inside Acte-vente. The
        /// Acte-vente element is closed here, but the document is not ended.
        /// </summary>
        public static void XmlWriteActeVente2009(FluxDepot flux, XmlWriter xmlWriter, bool fluxComplet)
        {
            xmlWriter.WriteStartElement("Acte-vente", "http://teleactes.real.not/v2009");
            XmlWriteDepot2009(flux.DepotActeDeVente, flux.DepotActeVente, xmlWriter);
            XmlWriteFormalite2009(flux.DepotActeVente, flux.DepotActeDeVente, fluxComplet, xmlWriter);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Ecriture des données PVI et près-état du dossier A
        /// appelé uniquement si Flux complet
        /// </summary>
        /// <param name="flux">Flux de dépôt contenant le PVI et les inscriptions signées</param>
        /// <param name="fluxComplet">FluxComplet</param>
        /// <param name="xmlWriter">Context xml</param>
        public static void XmlWriteFormalitesSignees(FluxDepot flux, bool fluxComplet, System.Xml.XmlWriter xmlWriter)
        {
            // The PVI summary is written first and the signed inscriptions second, and only for a
            // complete flux. Otherwise nothing is written.
            if (fluxComplet)
            {
                XmlWriteD2048IMMSignees2009(flux.SynthesePVI, flux.DepotActeVente.PviSigne, fluxComplet, xmlWriter);
                XmlWriteInscriptionsSignees2009(flux.DepotActeVente.InscriptionsSigne, fluxComplet, xmlWriter);
            }
        }

        private static void XmlWriteInscriptionsSignees2009(string inscriptionsSignees, bool fluxComplet, System.Xml.XmlWriter xmlWriter)
        {
            if (fluxComplet)
            {
                // Removes the XML declaration so the signed fragment can be embedded inside the
                // current document. Only this exact spelling of the declaration is removed. A null
                // string fails here before the empty check is reached.
                string formalitesSignees = inscriptionsSignees.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                
                // A string that is empty, or that held only the declaration, writes nothing.
                // Otherwise the fragment is surrounded by line breaks, as is done for the deed
                // text.
                if (!string.IsNullOrEmpty(formalitesSignees))
                {
                    formalitesSignees = Environment.NewLine + formalitesSignees + Environment.NewLine;
                    xmlWriter.WriteRaw(formalitesSignees);
                }
            }
        }

        /// <summary>
        /// The root flux element uses its own namespace, which differs from the teleactes namespace
        /// of its children. Its children are written in this order: label, user, transfer,
        /// inscription. The document is then ended and the writer flushed.
        /// </summary>
        public static void XmlWriteFluxInscription2009(FluxInscription flux, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("flux", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
            xmlWriter.WriteAttributeString("Id", IdFluxOT);
            XmlWriteLabel2009(flux.Label, xmlWriter);
            XmlWriteUsager2009(flux.Usager, xmlWriter);
            XmlWriteVirement2009(flux.Virement, xmlWriter, true);
            XmlWriteInscription2009(flux.Inscription, xmlWriter);
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Builds an Inscription element holding a depot block, a formalite block and, when one is
        /// present, the raw signature placed after formalite.
        /// </summary>
        private static void XmlWriteInscription2009(Inscription inscription, XmlWriter xw)
        {
            xw.WriteStartElement("Inscription", "http://teleactes.real.not/v2009");

            xw.WriteStartElement("depot", "http://teleactes.real.not/v2009");
            XmlWriteActionCH2009(inscription, xw);
            xw.WriteElementString("nature-formalite", "http://teleactes.real.not/v2009", EnumTools.GetXmlValue(inscription.Depot.NatureFormalite));
            xw.WriteElementString("date-acte", "http://teleactes.real.not/v2009", XmlConvert.ToString(inscription.Depot.DateActe, "yyyy-MM-dd"));
            xw.WriteElementString("date-effet", "http://teleactes.real.not/v2009", XmlConvert.ToString(inscription.Depot.DateEffet, "yyyy-MM-dd"));
            xw.WriteElementString("charges", "http://teleactes.real.not/v2009", inscription.Depot.Charges.ToString().ToLower());

            // The refusal details are written only for an inscription flagged as a prior refusal,
            // and they come between charges and domicile-elu.
            if (inscription.IsRefusPrealable)
            {
                XmlWriteRefus2009(inscription.RefusAnnee, inscription.RefusNumero, inscription.RefusCode, xw);
            }
            xw.WriteElementString("domicile-elu", "http://teleactes.real.not/v2009", inscription.Depot.DomicileElu);
            XmlWrite2009Personnes(xw, inscription.Depot.Personnes);
            xw.WriteEndElement();

            xw.WriteStartElement("formalite", "http://teleactes.real.not/v2009");
            XmlWrite2009Redacteur(xw, inscription.Formalite.Redacteur);

            foreach (PartiesInscription pInsLoop in inscription.Formalite.Creanciers)
            {
                XmlWritePartiesInscript(xw, pInsLoop, "client-personne-physique", "client-personne-morale");
            }

            // If at least one debtor has the quality DebiteurIdentifiable, only debtors with one
            // of the three listed qualities are written. Otherwise every debtor is written. For
            // example, debtors with the qualities [DebiteurIdentifiable, X] give only the first,
            // while [DebiteurNonIdentifiable, X] give both.
            bool byPassIdentCreanceGarantie = false;
            foreach (PartiesInscription pDeb in inscription.Formalite.Debiteurs)
            {
                if (pDeb.Qualite == QualiteInterventionInscription.DebiteurIdentifiable)
                    byPassIdentCreanceGarantie = true;
            }

            if (byPassIdentCreanceGarantie)
            {
                foreach (PartiesInscription pDeb in inscription.Formalite.Debiteurs)
                {
                    if (pDeb.Qualite == QualiteInterventionInscription.DebiteurIdentifiable
                        || pDeb.Qualite == QualiteInterventionInscription.DebiteurNonIdentifiable
                        || pDeb.Qualite == QualiteInterventionInscription.DebiteurMobilier
                        )
                        XmlWritePartiesInscript(xw, pDeb, "client-personne-physique", "client-personne-morale");
                }
            }
            else
            {
                foreach (PartiesInscription pDeb in inscription.Formalite.Debiteurs)
                {
                    XmlWritePartiesInscript(xw, pDeb, "client-personne-physique", "client-personne-morale");
                }
            }


            // The encumbered buildings are written before the secured claim and the rights, as the
            // order within formalite requires.
            XmlWriteImmeubles2009(xw, "http://teleactes.real.not/v2009", "immeuble-greve", inscription.Formalite.ImmeubleGreveCollection, true);
            XmlWriteInscriptions2009CreanceGarantie(xw, inscription);
            XmlWrite2009Droits(xw, inscription.Formalite.Droits2008);

            // As with the deed, the inscription text is inserted raw between line breaks, so it
            // must already be valid XML.
            var s = Environment.NewLine + inscription.Formalite.TexteInscription + Environment.NewLine;
            xw.WriteRaw(s);
            xw.WriteEndElement();

            // The signature is inserted raw after formalite is closed, but still inside
            // Inscription. A null or empty signature is skipped.
            if (!string.IsNullOrEmpty(inscription.Signature))
            {
                xw.WriteRaw(inscription.Signature);
            }

            xw.WriteEndElement();
        }

        /// <summary>
        /// Unlike the deed parties, which use attributes, identifiant and qualite are written here
        /// as child elements. The pp and pm arguments give the element names for a natural person
        /// and a legal person.
        /// </summary>
        private static void XmlWritePartiesInscript(System.Xml.XmlWriter xw, PartiesInscription pIns, string pp, string pm)
        {
            xw.WriteStartElement("parties", "http://teleactes.real.not/v2009");

            xw.WriteElementString("identifiant", pIns.Identifiant.Trim());
            xw.WriteElementString("qualite", EnumTools.GetXmlValue(pIns.Qualite));

            if (pIns.ClientPersonneMorale != null)
            {
                xw.WriteStartElement(pm, "http://teleactes.real.not/v2009");
                XmlWritePersonneMorale2009(xw, pIns.ClientPersonneMorale);
                xw.WriteEndElement();
            }

            if (pIns.ClientPersonnePhysique != null)
            {
                xw.WriteStartElement(pp, "http://teleactes.real.not/v2009");
                XmlWritePersonnePhysique2009(xw, pIns.ClientPersonnePhysique);
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
        }

        /// <summary>
        /// The amounts are taken from string properties and trimmed. The rate uses four decimals
        /// with a dot, so 1.25 gives "1.2500".
        /// </summary>
        private static void XmlWriteInscriptions2009CreanceGarantie(XmlWriter xw, Inscription inscription)
        {
            xw.WriteStartElement("creance-garantie", "http://teleactes.real.not/v2009");
            xw.WriteElementString("nom-surete", "http://teleactes.real.not/v2009", inscription.Formalite.CreanceGarantie.NomSurete);
            xw.WriteElementString("montant-capital", "http://teleactes.real.not/v2009", inscription.Formalite.CreanceGarantie.MontantPret_ForValidationAndSerializationOnly.Trim());
            xw.WriteElementString("date-exigibilite", "http://teleactes.real.not/v2009", XmlConvert.ToString(inscription.Formalite.CreanceGarantie.DateExigibilite, "yyyy-MM-dd"));
            xw.WriteElementString("taux-interet", "http://teleactes.real.not/v2009", inscription.Formalite.CreanceGarantie.TauxInteret.ToString("#0.0000", Constantes.US_CULTURE));
            xw.WriteElementString("montant-accessoires", "http://teleactes.real.not/v2009", inscription.Formalite.CreanceGarantie.MontantAccessoires_ForValidationAndSerializationOnly.Trim());
            // somme-rechargeable is written only when the amount is above zero.
            if (inscription.Formalite.CreanceGarantie.MontantSommeRechargeable > 0)
            {
                xw.WriteElementString("somme-rechargeable", "http://teleactes.real.not/v2009", inscription.Formalite.CreanceGarantie.MontantSommeRechargeable_ForSerialisationOnly);
            }
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the Inscription element without the flux envelope, then ends the document and
        /// flushes the writer.
        /// </summary>
        public static void XmlWriteInscriptionDoc2009(Inscription inscription, System.Xml.XmlWriter xw)
        {
            XmlWriteInscription2009(inscription, xw);
            xw.WriteEndDocument();
            xw.Flush();
        }
    }
}

/*
 * Writes teleactes business objects as XML through a caller-supplied XmlWriter: requisitions,
 * inscriptions, radiations, sale-deed deposits, PVI deposits and transfer requests. Each public
 * Flux method opens a root "flux" element and writes the label, the usager and one or more
 * virements. It then writes the business part, and any prorogations, before ending the document
 * and flushing. The Doc methods write one business part alone and then end the document the same
 * way. Every part is built from shared private helpers for persons, addresses, immeubles,
 * action-ch blocks and formality references, so one change there affects every document type.
 * There is no mutable static state, but the inscription and sale-deed flux methods save action
 * numbers to the database while they write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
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
using Ralbenex.WinNotaires.Teleactes.Business.Requisition;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.Radiations;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;


namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation
{
    /// <summary>
    /// Every member is static and the only fields are namespace constants. Callers create and own
    /// the XmlWriter, and each method expects the writer to be positioned where its element may
    /// start. The Flux and Doc methods call WriteEndDocument, so nothing can be appended to the
    /// same writer after them.
    /// </summary>
    public static class Serialisation2007
    {
        /// <summary>
        /// Each constant is passed as the namespace argument when elements are written, so editing
        /// a value moves every element written with it. The label, flux, requisition and
        /// prorogation constants hold four different values.
        /// </summary>
        private const string labelTypeNamespace = "http://label.flux.teleactes.copernic.finances.gouv.fr/v2007";
        private const string fluxTypeNamespace = "http://flux.teleactes.copernic.finances.gouv.fr/v2007";
        private const string requisitionTypeNamespace = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2007";
        private const string prorogationTypeNamespace = "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2007";
        /// <summary>
        /// This constant and the six after it hold identical text, so usager, virement,
        /// inscription, radiation, depot, pvi and client elements all share one namespace. Changing
        /// only one of them would split elements that currently match.
        /// </summary>
        private const string usagerTypeNamespace = "http://teleactes.real.not/v2007";
        private const string virementTypeNamespace = "http://teleactes.real.not/v2007";
        private const string inscriptionRealNamespace = "http://teleactes.real.not/v2007";
        private const string radiationRealNamespace = "http://teleactes.real.not/v2007";
        private const string depotTypeNamespace = "http://teleactes.real.not/v2007";
        private const string pviTypeNamespace = "http://teleactes.real.not/v2007";
        private const string clientTypeNamespace = "http://teleactes.real.not/v2007";
        /// <summary>
        /// Holds the same text as the literal that XmlWriteDemandeDeVirement2007 uses for its root
        /// and top-level children, so the destinataire and affaire blocks end up in the same
        /// namespace as the root.
        /// </summary>
        private const string Transfert2007Namespace = "http://interoperabilite.real.not/FR/2007";

        /// <summary>
        /// Sérialisation de l'objet requisition vers un document xml
        /// </summary>
        /// <param name="requisition">L'instance de l'objet requisition</param>
        /// <returns>Le chemin d'accès du document xml</returns>
        public static string serialize2007(RequisitionHF requisition)
        {
            // The file name is fixed, so each call writes over the file left by the previous call
            // in the same temporary directory.
            string path = Path.Combine(ParametresIni.RepertoireTemporaire, "test.xml");
            XmlWriterSettings writterSettings = new XmlWriterSettings();
            // With CheckCharacters on, the writer throws an ArgumentException when a value
            // contains a character that is not allowed in XML, instead of writing it. Document
            // conformance also requires exactly one root element.
            writterSettings.CheckCharacters = true;
            writterSettings.Encoding = Encoding.UTF8;
            writterSettings.Indent = true;
            writterSettings.OmitXmlDeclaration = false;
            writterSettings.ConformanceLevel = ConformanceLevel.Document;
            // The file stays open until Close is called below, so an exception thrown while
            // writing leaves the file open and only partly written.
            XmlWriter xmlWriter = XmlWriter.Create(path, writterSettings);

            if (xmlWriter != null)
            {
                // The requisition becomes the root element on its own, without label, usager or
                // flux wrapper. Passing true for standard leaves out the history elements and
                // writes volumes one per volume.
                XmlWriteRequisition2007(requisition, xmlWriter, true);
                xmlWriter.Flush();
                xmlWriter.Close();
                return path;
            }
            else
                return null;
        }

        /// <summary>
        /// Writes the label block with its children in the order of the calls below. Required
        /// string fields are trimmed, so each of them must be non-null. Optional fields are left
        /// out when empty, null or zero.
        /// </summary>
        private static void XmlWriteLabel2007(LabelType label, XmlWriter writer)
        {

            writer.WriteStartElement("label", labelTypeNamespace);
            // The "F" format writes the enum member name rather than its numeric value, and Trim
            // removes any padding around it.
            writer.WriteElementString("code-systeme-emetteur", labelTypeNamespace, label.Code_systeme_emetteur.ToString("F").Trim());
            writer.WriteElementString("code-type-usager", labelTypeNamespace, label.Code_type_usager.ToString("F").Trim());
            if (!string.IsNullOrEmpty(label.Reference_externe_usager))
                writer.WriteElementString("reference-externe-usager", labelTypeNamespace, label.Reference_externe_usager.PadLeft(6,char.Parse("0")));
            else
                writer.WriteElementString("reference-externe-usager", labelTypeNamespace, label.Reference_externe_usager);
            writer.WriteElementString("code-sages", labelTypeNamespace, label.Code_sages.Trim());
            writer.WriteElementString("reference-externe-dossier", labelTypeNamespace, label.Reference_externe_dossier.Trim());
            writer.WriteElementString("code-type-dossier", labelTypeNamespace, label.Code_type_dossier.ToString("F").Trim());
            writer.WriteElementString("reference-dossier-systeme", labelTypeNamespace, label.Reference_dossier_systeme.Trim());
            if (!string.IsNullOrEmpty(label.Intitule_dossier))
                writer.WriteElementString("intitule-dossier", labelTypeNamespace, label.Intitule_dossier);
            writer.WriteElementString("code-type-flux", labelTypeNamespace, label.Code_type_flux.ToString("F"));
            // Whether reference-dossier appears is decided by the label's own
            // ShouldSerializeReference_dossier method, not by checking the string here.
            if (label.ShouldSerializeReference_dossier())
                writer.WriteElementString("reference-dossier", labelTypeNamespace, label.Reference_dossier);
            // A zero action code counts as "no action", so the element is left out rather than
            // written as a zero-valued member name.
            if (label.Code_type_action != 0)
                writer.WriteElementString("code-type-action", labelTypeNamespace, label.Code_type_action.ToString("F"));
            if (!string.IsNullOrEmpty(label.Numero_action))
                writer.WriteElementString("numero-action", labelTypeNamespace, label.Numero_action.Trim());
            if (!string.IsNullOrEmpty(label.Reference_action))
                writer.WriteElementString("reference-action", labelTypeNamespace, label.Reference_action.Trim());
            // Local mode writes the full timestamp with the machine's current UTC offset appended,
            // so the text depends on the time zone of the machine that serializes.
            writer.WriteElementString("horodatage", labelTypeNamespace, XmlConvert.ToString(label.Horodatage, XmlDateTimeSerializationMode.Local));
           
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the Usager element: identity fields, then adresse-usager carried entirely as
        /// attributes, then rib-usager with child elements. The two end calls at the bottom close
        /// rib-usager and then Usager.
        /// </summary>
        private static void XmlWriteUsager2007(Usager usager, XmlWriter writer)
        {
            writer.WriteStartElement("Usager", usagerTypeNamespace);
            writer.WriteElementString("crpcen", usagerTypeNamespace, usager.Crpcen.Trim());
            writer.WriteElementString("nom", usagerTypeNamespace, usager.Nom);
            writer.WriteElementString("type-usager", usagerTypeNamespace, usager.Type_usager.ToString("F"));
            // Writes the lower-case literals directly, because bool.ToString would produce "True"
            // or "False".
            writer.WriteElementString("perception-frais", usagerTypeNamespace, usager.Perception_frais ? "true" : "false");
            // Every address field is written as an attribute, and XmlWriter only accepts
            // attributes before any child content. All the attribute writes must therefore stay
            // between this start call and its matching end call.
            writer.WriteStartElement("adresse-usager", usagerTypeNamespace);

            if (!string.IsNullOrEmpty(usager.Adresse_usager.ResidenceBatiment))
                writer.WriteAttributeString("residence-batiment", usager.Adresse_usager.ResidenceBatiment);
            if (!string.IsNullOrEmpty(usager.Adresse_usager.NumeroLibelle))
                writer.WriteAttributeString("numero-libelle", usager.Adresse_usager.NumeroLibelle);
            if (!string.IsNullOrEmpty(usager.Adresse_usager.LieuDit))
                writer.WriteAttributeString("lieu-dit", usager.Adresse_usager.LieuDit);

            // Code postal and commune are always written. CodePostal is trimmed, so it must be
            // non-null.
            writer.WriteAttributeString("code-postal", usager.Adresse_usager.CodePostal.Trim());
            writer.WriteAttributeString("commune", usager.Adresse_usager.Commune);

            if (!string.IsNullOrEmpty(usager.Adresse_usager.Lieu_residence))
                writer.WriteAttributeString("lieu-residence", usager.Adresse_usager.Lieu_residence);
            if (!string.IsNullOrEmpty(usager.Adresse_usager.Telephone))
                writer.WriteAttributeString("telephone", ZalsaRen.Common.strings.VerifPhone10(usager.Adresse_usager.Telephone.Trim()));
            if (!string.IsNullOrEmpty(usager.Adresse_usager.Fax))
                writer.WriteAttributeString("fax", ZalsaRen.Common.strings.VerifPhone10(usager.Adresse_usager.Fax.Trim()));
         
            // The info-mel flag is always present as "true" or "false", while mel itself depends
            // on the address's ShouldSerializeMail result.
            writer.WriteAttributeString("info-mel", usager.Adresse_usager.Info_mel ? "true" : "false");

            if (usager.Adresse_usager.ShouldSerializeMail())
                writer.WriteAttributeString("mel", usager.Adresse_usager.Mel);
            // Closes adresse-usager so that rib-usager becomes its sibling inside Usager rather
            // than its child.
            writer.WriteEndElement();

            writer.WriteStartElement("rib-usager", usagerTypeNamespace);
            writer.WriteElementString("code-banque", usagerTypeNamespace, usager.Rib_usager.Code_banque.Trim());
            writer.WriteElementString("code-guichet", usagerTypeNamespace, usager.Rib_usager.Code_guichet.Trim());
            writer.WriteElementString("compte", usagerTypeNamespace, usager.Rib_usager.Compte.Trim());
            if (!string.IsNullOrEmpty(usager.Rib_usager.Domiciliation))
                writer.WriteElementString("domiciliation", usagerTypeNamespace, usager.Rib_usager.Domiciliation);
            writer.WriteEndElement();
            // The first end call closes rib-usager and this one closes Usager. Removing either one
            // would nest the next block, the virement, inside the usager.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one Virement element. Numero and the amount are trimmed, so both must be
        /// non-null; the amount text comes already formatted from Montant_ForSerializationOnly.
        /// </summary>
        private static void XmlWriteVirement2007(VirementCDC virement, XmlWriter writer)
        {
            writer.WriteStartElement("Virement", virementTypeNamespace);
            writer.WriteElementString("numero", virementTypeNamespace, virement.Numero.Trim());
            writer.WriteElementString("montant", virementTypeNamespace, virement.Montant_ForSerializationOnly.Trim());
            writer.WriteElementString("libelle", virementTypeNamespace, virement.Libelle);
            // The "yyyy-MM-dd" pattern keeps only the calendar day and drops the time of day.
            writer.WriteElementString("date", virementTypeNamespace, XmlConvert.ToString(virement.Date, "yyyy-MM-dd"));
            writer.WriteElementString("reference-externe", virementTypeNamespace, virement.Reference_externe);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a complete requisition flux and ends the document. The caller must not have
        /// written anything but, at most, the XML declaration, because "flux" has to be the root.
        /// </summary>
        public static void XmlWriteFluxRequisition2007(FluxRequisition flux, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("flux", fluxTypeNamespace);

            XmlWriteLabel2007(flux.Label, xmlWriter);
            XmlWriteUsager2007(flux.Usager, xmlWriter);
            XmlWriteVirement2007(flux.Virement, xmlWriter);

            // A requisition flagged IsReqHFComplementaireSeule is sent as a prorogation built from
            // flux.Prorogation. Otherwise the full requisition is written, and the two are never
            // both written.
            if (flux.Requisition.IsReqHFComplementaireSeule)
                XmlWriteProrogation2007(flux.Prorogation, xmlWriter);
            else
                XmlWriteRequisition2007(flux.Requisition, xmlWriter, true);
            // WriteEndDocument closes every element still open, including "flux". The writer is
            // only flushed here, so closing it is left to the caller.
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Writes a requisition element. When standard is false, the history-only elements come
        /// first and volumes are written in the grouped form from XmlWriteVolume2007Xslt. Both the
        /// serialize2007 and flux paths pass true.
        /// </summary>
        private static void XmlWriteRequisition2007(RequisitionHF requisition, XmlWriter xw, bool standard)
        {
            xw.WriteStartElement("requisition", requisitionTypeNamespace);
            // History elements are placed before action-ch, so a reader of the history form sees
            // them as the first children of requisition.
            if (!standard)
            {
                XmlWriteDateRequis(requisition, xw);
                XmlWriteDiversRequis(requisition, xw);
            }
            XmlWriteActionCH2007(requisition, xw);

            xw.WriteStartElement("demandeur", requisitionTypeNamespace);
            // The demandeur title comes from the usager's Type_usager, not from the Demandeur
            // object. Plain ToString on an enum also yields the member name.
            xw.WriteElementString("titre", requisitionTypeNamespace, requisition.Usager.Type_usager.ToString());
            xw.WriteElementString("nom", requisitionTypeNamespace, requisition.Demandeur.Nom);
            xw.WriteElementString("commune", requisitionTypeNamespace, requisition.Demandeur.Commune);
            xw.WriteElementString("crpcen", requisitionTypeNamespace, requisition.Demandeur.Crpcen.Trim());
            xw.WriteEndElement();

            xw.WriteStartElement("cout", requisitionTypeNamespace.Trim());
            xw.WriteElementString("total", requisitionTypeNamespace, requisition.Cout.Total_ForValidationAndSerializationOnly.Trim());
            xw.WriteElementString("frais-correspondance", requisitionTypeNamespace, requisition.Cout.Frais_correspondance ? "true" : "false");
            xw.WriteEndElement();

            xw.WriteStartElement("periode-certification", requisitionTypeNamespace);
            // Point-depart is optional and depends on the period's own
            // ShouldSerializePoint_depart, while terme is always written.
            if (requisition.Periode_certification.ShouldSerializePoint_depart())
                xw.WriteElementString("point-depart", requisitionTypeNamespace, XmlConvert.ToString(requisition.Periode_certification.Point_depart, "yyyy-MM-dd"));
            // Terme is a boolean mapped to one letter: true gives "D" and false gives "P".
            xw.WriteElementString("terme", requisitionTypeNamespace, requisition.Terme ? "D" : "P");
            xw.WriteEndElement();

            // Passing isRequis as true makes every immeuble leave out lot surfaces and cadastre
            // contenance attributes. Only the requisition path passes true.
            XmlWriteImmeubles2007(xw, requisitionTypeNamespace, "immeuble", requisition.ImmeubleCollection, standard, true);

            // Persons come last in requisition. An empty PersonneCollection adds nothing, but the
            // collection must be non-null because its Count is read.
            XmlWriteClientsRequisition2007(xw, requisition.PersonneCollection);

            xw.WriteEndElement();
        }
        #region DocsRequis
        /// <summary>
        /// Sérialisation de l'objet requisition vers un document xml
        /// </summary>
        /// <param name="requisition">L'instance de l'objet requisition</param>
        /// <param name="xw">Le writer (format XmlWriter)</param>
        /// <param name="standard">When standard, pas de balises suplémentaires</param>
        public static void XmlWriteRequisitionDoc2007(RequisitionHF requisition, XmlWriter xw, bool standard)
        {
            // Writes the requisition as the root and ends the document. Passing false for standard
            // produces the history form with extra elements and grouped volumes.
            XmlWriteRequisition2007(requisition, xw, standard);
            xw.WriteEndDocument();
            xw.Flush();
        }
        /// <summary>
        /// Sérialisation des balises supplémentaires, présentes dans les historiques (Et pas dans les serialisations standard)
        /// </summary>
        /// <param name="requisition">la requisition en cours d'écriture</param>
        /// <param name="xw">le writer</param>
        private static void XmlWriteDateRequis(RequisitionHF requisition, XmlWriter xw)
        {
            // These history elements are written without a namespace argument. Every date is
            // written even when unset, appearing as the default DateTime's day rather than being
            // omitted.
            xw.WriteElementString("DateDeCréation", XmlConvert.ToString(requisition.DateCreation, "yyyy-MM-dd"));
            xw.WriteElementString("DateDDV", XmlConvert.ToString(requisition.DateDemandeVirement, "yyyy-MM-dd"));
            xw.WriteElementString("DateRéceptionAOP", XmlConvert.ToString(requisition.DateReceptionAOP, "yyyy-MM-dd"));
            xw.WriteElementString("DateSignature", XmlConvert.ToString(requisition.DateSignature, "yyyy-MM-dd"));
            xw.WriteElementString("DateEnvoi", XmlConvert.ToString(requisition.DateEnvoi, "yyyy-MM-dd"));
            xw.WriteElementString("DateIntégrationFIDJI", XmlConvert.ToString(requisition.DateIntegrationFIDJI, "yyyy-MM-dd"));
            xw.WriteElementString("DateAcceptation", XmlConvert.ToString(requisition.DateAcceptation, "yyyy-MM-dd"));
            xw.WriteElementString("DateRenouvellementRéquisition", XmlConvert.ToString(requisition.DateRenouvellementRéquisition, "yyyy-MM-dd"));
        }
        /// <summary>
        /// Sérialisation des balises supplémentaires, présentes dans les historiques (Et pas dans les serialisations standard)
        /// </summary>
        /// <param name="requisition">la requisition en cours d'écriture</param>
        /// <param name="xw">le writer</param>
        private static void XmlWriteDiversRequis(RequisitionHF requisition, XmlWriter xw)
        {
            // Etat uses GetXmlValue, while the counts and costs below use plain ToString of the
            // values returned by the requisition's Get methods.
            xw.WriteElementString("Etat", requisition.Etat.GetXmlValue());
            xw.WriteElementString("RéférenceRéquisition", requisition.ReferenceRequisition);
            xw.WriteElementString("Titre", requisition.Titre);
            xw.WriteElementString("NumeroDeVirement", requisition.VirementCDC.Numero);
            xw.WriteElementString("NumeroCompte", requisition.Usager.Rib_usager.Compte);
            // Combines label and code in one string. For example, LibelleSages "A" and CodeSages
            // "75" give "A (75)".
            xw.WriteElementString("CodeCH", string.Format("{0} ({1})", requisition.LibelleSages, requisition.CodeSages));
            xw.WriteElementString("NbImmeubles", requisition.GetNBBiens().ToString());
            xw.WriteElementString("CoutImmeubles", requisition.GetCoutBiens().ToString());
            xw.WriteElementString("PersonnesSup", requisition.GetNbPersonnesSup().ToString());
            xw.WriteElementString("BienSup", requisition.GetNbImmSup().ToString());
            xw.WriteElementString("CoutPersonnesSup", requisition.GetCoutPers().ToString());
            xw.WriteElementString("CoutBienSup", requisition.GetCoutBiens().ToString());
            xw.WriteElementString("OfficeEmetteur", requisition.OfficeEmetteur);
        }
        #endregion

        #region Inscription
        /// <summary>
        /// Writes a complete inscription flux: label, usager, virement, the inscription, then
        /// possibly one prorogation per entry in flux.Prorogations, and ends the document. It also
        /// updates stored action numbers through Requis while writing.
        /// </summary>
        public static void XmlWriteFluxInscription2007(FluxInscription flux, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("flux", fluxTypeNamespace);

            XmlWriteLabel2007(flux.Label, xmlWriter);
            XmlWriteUsager2007(flux.Usager, xmlWriter);
            XmlWriteVirement2007(flux.Virement, xmlWriter);
            XmlWriteInscription2007(flux.Inscription, xmlWriter);

            // Action numbers for the prorogations start at 1 and increase by one per prorogation
            // in collection order, so three prorogations receive 1, 2 and 3.
            int numeroActionCh = 1;

            // Prorogations are only added when the inscription has no deposit number, that is when
            // NumeroDepot is zero or negative; otherwise the loop is skipped entirely.
            if (flux.Inscription.NumeroDepot <= 0)
            {
                foreach (var inscriptionProrogation in flux.Prorogations)
                {
                    ProrogationType prorogation = null;
                    // A complementary-only requisition builds its prorogation with the
                    // IsProrogationComplementaire subtype, and any other with REQINIT.
                    if (inscriptionProrogation.IsReqHFComplementaireSeule)
                        prorogation = new ProrogationType(inscriptionProrogation, ProrogationType.ParameterSubtype.IsProrogationComplementaire);
                    else
                        prorogation = new ProrogationType(inscriptionProrogation, ProrogationType.ParameterSubtype.REQINIT);

                    // The new action number is saved to the database record for this requisition
                    // before its XML is written. A failure later in serialization therefore still
                    // leaves the updated number stored.
                    inscriptionProrogation.NumeroAction = numeroActionCh++;
                    // Looks the stored record up by the requisition's Numero converted to decimal,
                    // and copies the same action number onto it so the database and the XML agree.
                    var dbProrogation = Requis.GetRequis((decimal)inscriptionProrogation.Numero);
                    dbProrogation.NumAction = inscriptionProrogation.NumeroAction;
                    dbProrogation.Save();
                    prorogation.NumeroAction = inscriptionProrogation.NumeroAction;
                    // Because NumeroAction is now non-zero, the prorogation's action-ch uses this
                    // counter, padded to two digits, instead of the stored Numero_action.
                    XmlWriteProrogation2007(prorogation, xmlWriter);
                }
            }

            // Closes the inscription's enclosing "flux" element along with anything else still
            // open, then flushes without closing the writer.
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Writes an Inscription element: a depot block, then formalite with redacteur, creditors,
        /// debtors, encumbered immeubles, guaranteed claim and raw act text, then an optional raw
        /// signature after formalite.
        /// </summary>
        private static void XmlWriteInscription2007(Common.Inscriptions.Inscription inscription, XmlWriter xw)
        {
            //Inscription
            xw.WriteStartElement("Inscription", inscriptionRealNamespace);
            xw.WriteStartElement("depot", inscriptionRealNamespace);
            XmlWriteActionCH2007(inscription, xw);
            // Nature and dates come from inscription.Depot, so Depot must be non-null. Both dates
            // are written as a day only.
            xw.WriteElementString("nature-formalite", inscriptionRealNamespace, inscription.Depot.NatureFormalite.GetXmlValue());
            xw.WriteElementString("date-acte", inscriptionRealNamespace, XmlConvert.ToString(inscription.Depot.DateActe, "yyyy-MM-dd"));
            xw.WriteElementString("date-effet", inscriptionRealNamespace, XmlConvert.ToString(inscription.Depot.DateEffet, "yyyy-MM-dd"));
            // ToLower turns the text of Charges into lower case, so a boolean is written as "true"
            // or "false".
            xw.WriteElementString("charges", inscriptionRealNamespace, inscription.Depot.Charges.ToString().ToLower());
            xw.WriteEndElement();

            // Formalite stays open until after the raw act text is written. Every party, immeuble
            // and the claim between here and there are children of formalite.
            xw.WriteStartElement("formalite", inscriptionRealNamespace);

            // Redacteur de l'acte
            xw.WriteStartElement("redacteur", inscriptionRealNamespace);
            xw.WriteAttributeString("nom", inscription.Formalite.Redacteur.Nom);
            xw.WriteAttributeString("lieu-residence", inscription.Formalite.Redacteur.LieuResidence);
            xw.WriteEndElement();

            //Créanciers
            foreach (PartiesInscription partieCreancier in inscription.Formalite.Creanciers)
            {
                xw.WriteStartElement("parties", inscriptionRealNamespace);
                // Identifiant is trimmed, so it must be non-null. Morale and physique are checked
                // independently, so a party with both set gets both child elements, and one with
                // neither gets an empty parties element.
                xw.WriteAttributeString("identifiant", partieCreancier.Identifiant.Trim());
                xw.WriteAttributeString("qualite", partieCreancier.Qualite.GetXmlValue());

                //Client Personne Morale
                if (partieCreancier.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("client-personne-morale", inscriptionRealNamespace);
                    XmlWritePersonneMorale2007(xw, partieCreancier.ClientPersonneMorale);
                    xw.WriteEndElement();
                }

                //Client Personne Physique
                if (partieCreancier.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("client-personne-physique", inscriptionRealNamespace);
                    XmlWritePersonnePhysique2007(xw, partieCreancier.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            //Débiteurs
            foreach (PartiesInscription partieDebiteur in inscription.Formalite.Debiteurs)
            {
                // Debtors follow all creditors and use the same parties shape; only the order in
                // the output tells them apart, apart from the qualite attribute.
                xw.WriteStartElement("parties", inscriptionRealNamespace);
                xw.WriteAttributeString("identifiant", partieDebiteur.Identifiant.Trim());
                xw.WriteAttributeString("qualite", partieDebiteur.Qualite.GetXmlValue());

                //Client Personne Morale
                if (partieDebiteur.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("client-personne-morale", inscriptionRealNamespace);
                    XmlWritePersonneMorale2007(xw, partieDebiteur.ClientPersonneMorale);
                    xw.WriteEndElement();
                }

                //Client Personne Physique
                if (partieDebiteur.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("client-personne-physique", inscriptionRealNamespace);
                    XmlWritePersonnePhysique2007(xw, partieDebiteur.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            //Immeubles gréves
            XmlWriteImmeubles2007(xw, inscriptionRealNamespace, "immeuble-greve", inscription.Formalite.ImmeubleGreveCollection, true);

            //Créance garantie
            xw.WriteStartElement("creance-garantie", inscriptionRealNamespace);
            // The amounts and rate come as preformatted strings from the claim's
            // ForValidationAndSerializationOnly properties. Each is trimmed, so each must be
            // non-null.
            xw.WriteElementString("nom-surete", inscriptionRealNamespace, inscription.Formalite.CreanceGarantie.NomSurete);
            xw.WriteElementString("montant-pret", inscriptionRealNamespace, inscription.Formalite.CreanceGarantie.MontantPret_ForValidationAndSerializationOnly.Trim());
            xw.WriteElementString("date-exigibilite", inscriptionRealNamespace, XmlConvert.ToString(inscription.Formalite.CreanceGarantie.DateExigibilite, "yyyy-MM-dd"));
            xw.WriteElementString("taux-interet", inscriptionRealNamespace, inscription.Formalite.CreanceGarantie.TauxInteret_ForValidationAndSerializationOnly.Trim());
            xw.WriteElementString("montant-accessoires", inscriptionRealNamespace, inscription.Formalite.CreanceGarantie.MontantAccessoires_ForValidationAndSerializationOnly.Trim());
            xw.WriteEndElement();

            //Texte acte
            var texte = Environment.NewLine + inscription.Formalite.TexteInscription + Environment.NewLine;
            // WriteRaw inserts the act text without escaping or checking it, so TexteInscription
            // must already be well-formed XML content. The added newlines only separate it
            // visually from the surrounding elements.
            xw.WriteRaw(texte);

            xw.WriteEndElement();

            // The signature is inserted raw after formalite is closed, so it sits inside
            // Inscription as formalite's last sibling. An empty signature adds nothing.
            if (!string.IsNullOrEmpty(inscription.Signature))
                xw.WriteRaw(inscription.Signature);

            // Closes Inscription. The end calls above must stay balanced with the start calls,
            // because raw text is not tracked by the writer.
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the inscription as the document root without flux, label or prorogations, then
        /// ends the document.
        /// </summary>
        public static void XmlWriteInscriptionDoc2007(Common.Inscriptions.Inscription inscription, XmlWriter xw)
        {
            XmlWriteInscription2007(inscription, xw);
            xw.WriteEndDocument();
            xw.Flush();
        }
        #endregion

        #region Depots
        /// <summary>
        /// Writes a sale-deed deposit flux. When fluxComplet is true, the act, PVI and inscriptions
        /// are taken as already signed XML strings and inserted raw. When it is false, the act is
        /// serialized from the ActeVente object and the PVI and inscriptions are left out.
        /// </summary>
        public static void XmlWriteFluxActeVente2007(FluxDepot flux, XmlWriter xmlWriter, bool fluxComplet)
        {
            xmlWriter.WriteStartElement("flux", fluxTypeNamespace);

            XmlWriteLabel2007(flux.Label, xmlWriter);
            XmlWriteUsager2007(flux.Usager, xmlWriter);
            foreach (var virementCourant in flux.Virements)
            {
                // Every virement in flux.Virements gets its own Virement element, in collection
                // order. An empty collection writes none.
                XmlWriteVirement2007(virementCourant, xmlWriter);
            }

            // The deposit header is always serialized from objects, whichever mode is chosen.
            XmlWriteDepotActeDeVente2007(flux.DepotActeDeVente, xmlWriter);
            // In complete mode the signed act string replaces the whole Acte-vente element, so
            // ActeVenteSigne must hold that element as well-formed XML.
            if (fluxComplet)
                xmlWriter.WriteRaw(flux.DepotActeVente.ActeVenteSigne);
            else
                XmlWriteDepotActeVente2007(flux.ActeVente, xmlWriter);
            // The PVI synthesis always follows the act, and in complete mode it precedes the raw
            // PVI and inscriptions.
            XmlWriteSynthesePVI2007(flux.SynthesePVI, xmlWriter);

            if (fluxComplet)
            {
                // Removes this exact declaration text so that the embedded fragment does not carry
                // a second XML declaration in the middle of the document. A declaration with other
                // quoting or letter case would be left in place. PviSigne must be non-null, since
                // Replace is called on it.
                var pvi = flux.DepotActeVente.PviSigne.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                // A signed PVI string that held only the declaration becomes empty after the
                // removal, and nothing is written for it.
                if (!string.IsNullOrEmpty(pvi))
                {
                    pvi = Environment.NewLine + pvi + Environment.NewLine;
                    xmlWriter.WriteRaw(pvi); //On force la sérialisation en brut car VB l'avait sérialisé
                }

                // The signed inscriptions go through the same declaration removal and empty check
                // as the PVI, and come right after it.
                var inscriptions = flux.DepotActeVente.InscriptionsSigne.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                if (!string.IsNullOrEmpty(inscriptions))
                {
                    inscriptions = Environment.NewLine + inscriptions + Environment.NewLine;
                    xmlWriter.WriteRaw(inscriptions);
                }
            }

            // Unlike the inscription flux, prorogations are written here whatever the deposit
            // state. Numbering again starts at 1 per call.
            int numeroActionCh = 1;

            foreach (var courantRequis in flux.Prorogations)
            {
                ProrogationType courantProrogation;
                if (courantRequis.IsReqHFComplementaireSeule)
                    courantProrogation = new ProrogationType(courantRequis, ProrogationType.ParameterSubtype.IsProrogationComplementaire);
                else
                    courantProrogation = new ProrogationType(courantRequis, ProrogationType.ParameterSubtype.REQINIT);

                // Action numbers are saved to the database before each prorogation is written,
                // exactly as in XmlWriteFluxInscription2007.
                courantRequis.NumeroAction = numeroActionCh++;
                var dbProrogation = Requis.GetRequis((decimal)courantRequis.Numero);
                dbProrogation.NumAction = courantRequis.NumeroAction;
                dbProrogation.Save();
                courantProrogation.NumeroAction = courantRequis.NumeroAction;
                XmlWriteProrogation2007(courantProrogation, xmlWriter);
            }

            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Writes Synthese-pvi with one situation-pvi per entry, all data carried as attributes. A
        /// null sequence still produces an empty Synthese-pvi element.
        /// </summary>
        private static void XmlWriteSynthesePVI2007(IEnumerable<SituationPvi> synthesePvi, XmlWriter xw)
        {
            xw.WriteStartElement("Synthese-pvi", depotTypeNamespace);

            if (synthesePvi != null)
            {
                foreach (var pviCourant in synthesePvi)
                {
                    xw.WriteStartElement("situation-pvi", depotTypeNamespace);
                    xw.WriteAttributeString("identifiant-personne", pviCourant.IdentifiantPersonne.Trim());
                    xw.WriteAttributeString("identifiant-immeuble", pviCourant.IdentifiantImmeuble.Trim());
                    // The declaration indicator is written as lower-cased text, so a boolean
                    // becomes "true" or "false".
                    xw.WriteAttributeString("indicateur-declaration", pviCourant.IndicateurDeclarationPVI.ToString().ToLower());

                    if (!string.IsNullOrEmpty(pviCourant.IdentifiantDeclaration))
                        xw.WriteAttributeString("identifiant-declaration-pvi", pviCourant.IdentifiantDeclaration.Trim());

                    xw.WriteEndElement();
                }
            }

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes Depot-Acte-De-Vente: a formalite block, then one extrait-m1 per entry of
        /// ExtraitM1Collection. Its action child is named "actionCH" and sits in the depot
        /// namespace.
        /// </summary>
        public static void XmlWriteDepotActeDeVente2007(DepotActeDeVente acteDeVente, XmlWriter xw)
        {
            //AD de vente
            xw.WriteStartElement("Depot-Acte-De-Vente", depotTypeNamespace);
            xw.WriteStartElement("formalite", depotTypeNamespace);
            // The generic writer puts the action's children in the client namespace. That
            // namespace holds the same value as the depot one, so all the children match here.
            XmlWriteActionCH2007Generique(acteDeVente.Formalite.ActionCH, depotTypeNamespace, "actionCH", xw);
            xw.WriteElementString("nature-formalite", depotTypeNamespace, acteDeVente.Formalite.NatureFormalite.GetXmlValue());
            xw.WriteElementString("date-acte", depotTypeNamespace, XmlConvert.ToString(acteDeVente.Formalite.DateActe, "yyyy-MM-dd"));

            if (!string.IsNullOrEmpty(acteDeVente.Formalite.TypeDocument))
                xw.WriteElementString("type-document", depotTypeNamespace, acteDeVente.Formalite.TypeDocument);

            xw.WriteElementString("charges", depotTypeNamespace, acteDeVente.Formalite.Charges.ToString().ToLower());
            xw.WriteEndElement();

            // Each extract's number is trimmed and must be non-null, and its date is written as a
            // day only.
            foreach (var courantExtraitM1 in acteDeVente.ExtraitM1Collection)
            {
                xw.WriteStartElement("extrait-m1", depotTypeNamespace);
                xw.WriteElementString("numero", depotTypeNamespace, courantExtraitM1.Numero.Trim());
                xw.WriteElementString("date", depotTypeNamespace, XmlConvert.ToString(courantExtraitM1.Date, "yyyy-MM-dd"));
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes Acte-vente: redacteur, prix-vente, droits, acquirers, sellers, then immeuble-acte
        /// blocks, then the raw act text. It is used directly in non-complete flux mode and by
        /// XmlWriteDocActeVente2007.
        /// </summary>
        public static void XmlWriteDepotActeVente2007(ActeVente acteVente, XmlWriter xw)
        {
            //Acte de vente
            xw.WriteStartElement("Acte-vente", depotTypeNamespace);
            // Redacteur de l'acte de vente
            xw.WriteStartElement("redacteur", depotTypeNamespace);
            xw.WriteAttributeString("nom", acteVente.Redacteur.Nom);
            xw.WriteAttributeString("lieu-residence", acteVente.Redacteur.LieuResidence);
            xw.WriteEndElement();

            // PrixVente
            xw.WriteStartElement("prix-vente", depotTypeNamespace);
            // The pattern always gives two decimals, uses a dot through the US culture, and has no
            // thousands separator. For example 1234.5 gives "1234.50" and 0 gives "0.00".
            xw.WriteAttributeString("prix-transaction", acteVente.PrixVente.PrixTransaction.ToString("##########0.00", Constantes.US_CULTURE));
            xw.WriteAttributeString("charge-augmentative", acteVente.PrixVente.ChargeAugmentative.ToString("##########0.00", Constantes.US_CULTURE));
            // The transfer flag is written as lower-cased text, and it must come before the
            // modalite-paiement children because it is an attribute.
            xw.WriteAttributeString("transfert-propriete", acteVente.PrixVente.TransfertPropriete.ToString().ToLower());

            // Modalité de paiements
            foreach (var modalitePaiementCourante in acteVente.PrixVente.ModalitePaiementCollection)
            {
                // Payment methods are child elements of prix-vente, one per entry, each written as
                // its enum's XML value.
                xw.WriteElementString("modalite-paiement", depotTypeNamespace, modalitePaiementCourante.GetXmlValue());
            }
            xw.WriteEndElement();

            //Droits
            foreach (Droits droit in acteVente.DroitCollection)
            {
                // Article, department and commune codes are trimmed and required. Paragraph and
                // alinea are only written when non-empty.
                xw.WriteStartElement("droits", depotTypeNamespace);
                xw.WriteAttributeString("numero-article-cgi", droit.NumeroArticleCgi.Trim());
                if (!string.IsNullOrEmpty(droit.NumeroParagrapheCgi))
                    xw.WriteAttributeString("numero-paragraphe-cgi", droit.NumeroParagrapheCgi.Trim());
                if (!string.IsNullOrEmpty(droit.NumeroAlineaCgi))
                    xw.WriteAttributeString("numero-alinea-cgi", droit.NumeroAlineaCgi.Trim());
                // The base amount uses the same two-decimal US format as the prices, so 100 gives
                // "100.00".
                xw.WriteAttributeString("assiette", droit.Assiette.ToString("##########0.00", Constantes.US_CULTURE));
                xw.WriteAttributeString("code-departement", droit.CodeDepartement.Trim());
                xw.WriteAttributeString("code-commune", droit.CodeCommune.Trim());
                xw.WriteEndElement();
            }

            //Acquereurs
            foreach (var partiesActeCourantes in acteVente.Acquereurs)
            {
                // Acquirers are written before sellers, and both use the same parties layout, so
                // only position and qualite tell them apart.
                xw.WriteStartElement("parties", depotTypeNamespace);
                xw.WriteAttributeString("identifiant", partiesActeCourantes.Identifiant.Trim());
                xw.WriteAttributeString("qualite", partiesActeCourantes.Qualite.GetXmlValue());
                //Client Personne Morale
                if (partiesActeCourantes.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("client-personne-morale", depotTypeNamespace);
                    XmlWritePersonneMorale2007(xw, partiesActeCourantes.ClientPersonneMorale);
                    xw.WriteEndElement();
                }

                //Client Personne Physique
                if (partiesActeCourantes.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("client-personne-physique", depotTypeNamespace);
                    XmlWritePersonnePhysique2007(xw, partiesActeCourantes.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            //Vendeurs
            foreach (var partiesActeCourantes in acteVente.Vendeurs)
            {
                xw.WriteStartElement("parties", depotTypeNamespace);
                xw.WriteAttributeString("identifiant", partiesActeCourantes.Identifiant.Trim());
                xw.WriteAttributeString("qualite", partiesActeCourantes.Qualite.GetXmlValue());

                //Client Personne Morale
                if (partiesActeCourantes.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("client-personne-morale", depotTypeNamespace);
                    XmlWritePersonneMorale2007(xw, partiesActeCourantes.ClientPersonneMorale);
                    xw.WriteEndElement();
                }

                //Client Personne Physique
                if (partiesActeCourantes.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("client-personne-physique", depotTypeNamespace);
                    XmlWritePersonnePhysique2007(xw, partiesActeCourantes.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            //Immeuble Acte
            foreach (ImmeubleActe immCourant in acteVente.ImmeubleActeCollection)
            {
                // Each immeuble-acte wraps an immeuble element, its seller identifiers, its tax
                // declarations and its acquirer rights, in that order.
                xw.WriteStartElement("immeuble-acte", depotTypeNamespace);
                // Uses the five-argument overload, so isRequis is false: lot surfaces and cadastre
                // contenance are included, and volumes are written one per volume because standard
                // is true.
                XmlWriteImmeuble2007(xw, depotTypeNamespace, "immeuble", immCourant.Immeuble, true);
                // Each seller is written as a bare identifier string, not a full party.
                // Identifiers are expected to match the identifiant attributes of the vendor
                // parties above.
                foreach (string identifiantVendeurCourant in immCourant.VendeurCollection)
                {
                    xw.WriteElementString("vendeur", depotTypeNamespace, identifiantVendeurCourant);
                }

                // Tax declarations follow the seller list inside the same immeuble-acte.
                XmlWriteDeclarationFiscale2007(xw, immCourant);

                #region droit acquereur
                foreach (DroitAcquereurType droitAcquereurCourant in immCourant.DroitAcquereurCollection)
                {
                    xw.WriteStartElement("droit-acquereur", depotTypeNamespace);
                    xw.WriteAttributeString("identifiant", droitAcquereurCourant.Identifiant.Trim());
                    xw.WriteAttributeString("type-droit", droitAcquereurCourant.TypeDroit.GetXmlValue());
                    xw.WriteEndElement();
                }
                #endregion

                xw.WriteEndElement();
            }
            // The act text is inserted raw after all immeuble-acte blocks and before Acte-vente is
            // closed, so it must be well-formed XML content.
            var texte = Environment.NewLine + acteVente.TexteActe + Environment.NewLine;
            xw.WriteRaw(texte);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes one declaration-fiscale element per declaration on the immeuble. Nothing is
        /// written for an empty collection.
        /// </summary>
        private static void XmlWriteDeclarationFiscale2007(XmlWriter xw, ImmeubleActe immeubleActe)
        {
            //Declaration fiscale
            foreach (DeclarationFiscale declarationCourante in immeubleActe.DeclarationFiscaleCollection)
            {
                xw.WriteStartElement("declaration-fiscale", depotTypeNamespace);
                // The acquisition price text comes from the declaration's
                // PrixAcquisitionForSerialisationOnly method, and the partial-price flag is
                // lower-cased.
                xw.WriteElementString("prix-acquisition", depotTypeNamespace, declarationCourante.PrixAcquisitionForSerialisationOnly());
                xw.WriteElementString("date-publication", depotTypeNamespace, XmlConvert.ToString(declarationCourante.DatePublication, "yyyy-MM-dd"));
                xw.WriteElementString("devise", depotTypeNamespace, declarationCourante.Devise.GetXmlValue());
                xw.WriteElementString("prix-partiel", depotTypeNamespace, declarationCourante.PrixPartiel.ToString().ToLower());
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes the act as the document root and ends the document, without label, usager or PVI.
        /// </summary>
        public static void XmlWriteDocActeVente2007(ActeVente acteVente, XmlWriter xw)
        {
            XmlWriteDepotActeVente2007(acteVente, xw);
            xw.WriteEndDocument();
            xw.Flush();
        }
        #endregion

        #region Radiations
        /// <summary>
        /// Writes a radiation flux: label, usager, one virement and the radiation. No prorogations
        /// and no database update happen here.
        /// </summary>
        public static void XmlWriteFluxRadiation2007(FluxRadiation flux, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("flux", fluxTypeNamespace);

            XmlWriteLabel2007(flux.Label, xmlWriter);
            XmlWriteUsager2007(flux.Usager, xmlWriter);
            XmlWriteVirement2007(flux.Virement, xmlWriter);
            XmlWriteRadiation2007(flux.Radiation, xmlWriter);


            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Writes a Radiation element: a depot block, then formalite with redacteur, the initial
        /// inscription, renewals, creditors, debtors, encumbered immeubles and raw text.
        /// </summary>
        private static void XmlWriteRadiation2007(Common.Radiations.Radiation radiation, XmlWriter xw)
        {
            //Radiation
            xw.WriteStartElement("Radiation", radiationRealNamespace);
            xw.WriteStartElement("depot", radiationRealNamespace);
            // The radiation's action block is named "actionCH" and comes from
            // radiation.Depot.ActionCH.
            XmlWriteActionCH2007(radiation, xw);
            xw.WriteElementString("nature-formalite", radiationRealNamespace, radiation.Depot.NatureFormalite.GetXmlValue());
            xw.WriteElementString("date-acte", radiationRealNamespace, XmlConvert.ToString(radiation.Depot.DateActe, "yyyy-MM-dd"));
            xw.WriteElementString("date-inscription-initiale", radiationRealNamespace, XmlConvert.ToString(radiation.Depot.DateInscriptionInitiale, "yyyy-MM-dd"));
            xw.WriteElementString("charges", radiationRealNamespace, radiation.Depot.Charges.ToString().ToLower());
            xw.WriteEndElement();

            xw.WriteStartElement("formalite", radiationRealNamespace);

            // Redacteur de l'acte
            xw.WriteStartElement("redacteur", radiationRealNamespace);
            xw.WriteAttributeString("nom", radiation.Formalite.Redacteur.Nom);
            xw.WriteAttributeString("lieu-residence", radiation.Formalite.Redacteur.LieuResidence);
            xw.WriteEndElement();

            //CodeCh
            xw.WriteStartElement("inscription-initiale", radiationRealNamespace);
            // The depot code comes from the initial inscription's CodeSages. Unlike most codes in
            // this file, it is written untrimmed.
            xw.WriteElementString("code-ch-depot", radiationRealNamespace, radiation.Formalite.InscriptionInitiale.CodeSages);
            xw.WriteStartElement("reference-inscription-initiale", radiationRealNamespace);
            // The type1 reference wins when both are set. When neither is set,
            // reference-inscription-initiale is written empty.
            if (radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1 != null)
            {
                WritereferenceFormaliteType1(
                    radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType1, xw);
            }
            else if (radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2 !=
                     null)
            {
                WritereferenceFormaliteType2(
                    radiation.Formalite.InscriptionInitiale.ReferenceInscriptionInitiale.ReferenceFormaliteType2, xw);
            }
            xw.WriteEndElement();
            xw.WriteEndElement();

            //CodeCh
            foreach (RenouvellementInscription renouvellementInscriptionCourant in radiation.Formalite.RenouvellementInscriptionCollection)
            {
                // Each renewal writes its depot code as an attribute and its reference with the
                // same type1-before-type2 rule as the initial inscription.
                xw.WriteStartElement("renouvellement-inscription", radiationRealNamespace);
                xw.WriteAttributeString("code-ch-depot", renouvellementInscriptionCourant.CodeCHDepot);
                xw.WriteStartElement("reference-renouvellement-inscription", radiationRealNamespace);
                if (renouvellementInscriptionCourant.ReferenceRenouvellementInscription.ReferenceFormaliteType1 != null)
                {
                    WritereferenceFormaliteType1(
                        renouvellementInscriptionCourant.ReferenceRenouvellementInscription.ReferenceFormaliteType1, xw);
                }
                else if (renouvellementInscriptionCourant.ReferenceRenouvellementInscription.ReferenceFormaliteType2 !=
                         null)
                {
                    WritereferenceFormaliteType2(
                        renouvellementInscriptionCourant.ReferenceRenouvellementInscription.ReferenceFormaliteType2, xw);
                }
                xw.WriteEndElement();
                xw.WriteEndElement();
            }

            //Créanciers
            foreach (PartiesInscription partieCreancier in radiation.Formalite.Creanciers)
            {
                // Parties here have the same layout and creditor-then-debtor order as in the
                // inscription.
                xw.WriteStartElement("parties", radiationRealNamespace);
                xw.WriteAttributeString("identifiant", partieCreancier.Identifiant.Trim());
                xw.WriteAttributeString("qualite", partieCreancier.Qualite.GetXmlValue());

                //Client Personne Morale
                if (partieCreancier.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("client-personne-morale", radiationRealNamespace);
                    XmlWritePersonneMorale2007(xw, partieCreancier.ClientPersonneMorale);
                    xw.WriteEndElement();
                }

                //Client Personne Physique
                if (partieCreancier.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("client-personne-physique", radiationRealNamespace);
                    XmlWritePersonnePhysique2007(xw, partieCreancier.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            //Débiteurs
            foreach (PartiesInscription partieDebiteur in radiation.Formalite.Debiteurs)
            {
                xw.WriteStartElement("parties", radiationRealNamespace);
                xw.WriteAttributeString("identifiant", partieDebiteur.Identifiant.Trim());
                xw.WriteAttributeString("qualite", partieDebiteur.Qualite.GetXmlValue());

                //Client Personne Morale
                if (partieDebiteur.ClientPersonneMorale != null)
                {
                    xw.WriteStartElement("client-personne-morale", radiationRealNamespace);
                    XmlWritePersonneMorale2007(xw, partieDebiteur.ClientPersonneMorale);
                    xw.WriteEndElement();
                }

                //Client Personne Physique
                if (partieDebiteur.ClientPersonnePhysique != null)
                {
                    xw.WriteStartElement("client-personne-physique", radiationRealNamespace);
                    XmlWritePersonnePhysique2007(xw, partieDebiteur.ClientPersonnePhysique);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            //Immeubles gréves
            XmlWriteImmeubles2007(xw, radiationRealNamespace, "immeuble-greve", radiation.Formalite.ImmeubleGreveCollection, true);

            //Texte acte
            var texte = Environment.NewLine + radiation.Formalite.TexteRadiation + Environment.NewLine;
            // Raw radiation text is inserted inside formalite after the immeubles. The two end
            // calls below close formalite and then Radiation.
            xw.WriteRaw(texte);

            xw.WriteEndElement();
            xw.WriteEndElement();

        }

        /// <summary>
        /// Writes the radiation as the document root and ends the document.
        /// </summary>
        public static void XmlWriteRadiationDoc2007(Common.Radiations.Radiation radiation, XmlWriter xw)
        {
            XmlWriteRadiation2007(radiation, xw);
            xw.WriteEndDocument();
            xw.Flush();
        }
        #endregion

        #region PVI
        /// <summary>
        /// Writes a Depot_Pvi_Type element: formulaire2048 with redacteur, cedant, optional
        /// representative, ceded property, cession, origin, gain details, totals, liquidation,
        /// partners, non-resident tax and attestation, followed by complements-pvi. It neither ends
        /// the document nor flushes; XmlWritePviDoc2007 does both.
        /// </summary>
        public static void XmlWritePvi2007(DepotPvi depotPvi, XmlWriter xw)
        {
            //Pvi
            xw.WriteStartElement("Depot_Pvi_Type", pviTypeNamespace);
            // The deposit identifier is an attribute, so it must be written before any child
            // element.
            xw.WriteAttributeString("id-depot-pvi", depotPvi.IdDepotPvi);
            xw.WriteStartElement("formulaire2048", pviTypeNamespace);

            //Redacteur
            xw.WriteStartElement("redacteur-acte", pviTypeNamespace);
            xw.WriteElementString("nom", pviTypeNamespace, depotPvi.Formulaire2048.RedacteurActe.Nom);
            xw.WriteStartElement("adresse", pviTypeNamespace);

            if (!string.IsNullOrEmpty(depotPvi.Formulaire2048.RedacteurActe.Adresse.ResidenceBatiment))
            {
                xw.WriteAttributeString("residence-batiment", depotPvi.Formulaire2048.RedacteurActe.Adresse.ResidenceBatiment);
            }
            if (!string.IsNullOrEmpty(depotPvi.Formulaire2048.RedacteurActe.Adresse.NumeroLibelle))
            {
                xw.WriteAttributeString("numero-libelle", depotPvi.Formulaire2048.RedacteurActe.Adresse.NumeroLibelle);
            }
            if (!string.IsNullOrEmpty(depotPvi.Formulaire2048.RedacteurActe.Adresse.LieuDit))
            {
                xw.WriteAttributeString("lieu-dit", depotPvi.Formulaire2048.RedacteurActe.Adresse.LieuDit);
            }
            xw.WriteAttributeString("code-postal", depotPvi.Formulaire2048.RedacteurActe.Adresse.CodePostal.Trim());
            xw.WriteAttributeString("commune", depotPvi.Formulaire2048.RedacteurActe.Adresse.Commune);
            xw.WriteEndElement();

            if (!string.IsNullOrEmpty(depotPvi.Formulaire2048.RedacteurActe.Crpcen))
            {
                xw.WriteElementString("crpcen", pviTypeNamespace, depotPvi.Formulaire2048.RedacteurActe.Crpcen.Trim());
            }
            xw.WriteEndElement();

            //Cedant
            xw.WriteStartElement("cedant", pviTypeNamespace);
            // Every natural-person cedant gets its own element, while at most one legal-person
            // cedant can be written, after all natural persons.
            foreach (PersonnePhysiqueType persoPhy in depotPvi.Formulaire2048.Cedant.CedantPersonnePhysique)
            {
                xw.WriteStartElement("cedant-personne-physique", pviTypeNamespace);
                XmlWritePersonnePhysique2007(xw, persoPhy);
                xw.WriteEndElement();
            }
            //Il n'y a pas de liste de pers. Morales au niveau du dépot pvi
            if (depotPvi.Formulaire2048.Cedant.CedantPersonneMorale != null)
            {
                // The cedant's single address and optional siren-ape follow the person elements
                // inside cedant.
                xw.WriteStartElement("cedant-personne-morale", pviTypeNamespace);
                XmlWritePersonneMorale2007(xw, depotPvi.Formulaire2048.Cedant.CedantPersonneMorale);
                xw.WriteEndElement();
            }

            // Cedant.Adresse is passed straight to XmlWriteAdresse2007, which reads
            // Localite.Length, so the address and its Localite must be non-null.
            XmlWriteAdresse2007(depotPvi.Formulaire2048.Cedant.Adresse, xw, "adresse");
            XmlWriteSirenApe2007(depotPvi.Formulaire2048.Cedant.SirenApe, xw, pviTypeNamespace);
            xw.WriteEndElement();

            //RepresentantAccredite
            if (depotPvi.Formulaire2048.Cedant.RepresentantAccredite != null)
            {
                // The representative block is a sibling of cedant inside formulaire2048, because
                // cedant was already closed. It is only written when RepresentantAccredite is set.
                xw.WriteStartElement("representant-accredite", pviTypeNamespace);
                XmlWriteAdresse2007(depotPvi.Formulaire2048.Cedant.RepresentantAccredite.Adresse, xw, "adresse");
                if (depotPvi.Formulaire2048.Cedant.RepresentantAccredite.Representant != null)
                {
                    xw.WriteStartElement("representant", pviTypeNamespace);
                    XmlWritePersonnePhysique2007(xw, depotPvi.Formulaire2048.Cedant.RepresentantAccredite.Representant);
                    xw.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(depotPvi.Formulaire2048.Cedant.RepresentantAccredite.QualiteRepresentant))
                {
                    xw.WriteElementString("qualite-representant", pviTypeNamespace, depotPvi.Formulaire2048.Cedant.RepresentantAccredite.QualiteRepresentant);
                }

                if (depotPvi.Formulaire2048.Cedant.RepresentantAccredite.RepresentantPersonneMorale != null)
                {
                    xw.WriteStartElement("representant-personne-morale", pviTypeNamespace);
                    XmlWritePersonneMorale2007(xw, depotPvi.Formulaire2048.Cedant.RepresentantAccredite.RepresentantPersonneMorale);
                    xw.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(depotPvi.Formulaire2048.Cedant.RepresentantAccredite.LieuSignature))
                {
                    xw.WriteElementString("lieu-signature", pviTypeNamespace, depotPvi.Formulaire2048.Cedant.RepresentantAccredite.LieuSignature);
                }

                // An unset DateSignature, the default DateTime, leaves date-signature out.
                if (depotPvi.Formulaire2048.Cedant.RepresentantAccredite.DateSignature != default(DateTime))
                {
                    xw.WriteElementString("date-signature", pviTypeNamespace, depotPvi.Formulaire2048.Cedant.RepresentantAccredite.DateSignature.
                        ToString("yyyy-MM-dd"));
                }
                xw.WriteEndElement();
            }

            //BienCedé
            xw.WriteStartElement("bien-cede", pviTypeNamespace);

            if (!string.IsNullOrEmpty(depotPvi.Formulaire2048.BienCede.Nature))
            {
                xw.WriteElementString("nature", pviTypeNamespace, depotPvi.Formulaire2048.BienCede.Nature);
            }

            // Superficie-cadastre holds volumes with their cadastre references first, then lots.
            // Both lists may be empty, and the element is still written.
            xw.WriteStartElement("superficie-cadastre", pviTypeNamespace);

            // Within each volume the numero attribute is optional, and each cadastre writes
            // optional quartier, prefixe and contenance attributes only when non-empty.
            foreach (VolumeTeleactesType volume in depotPvi.Formulaire2048.BienCede.SuperficieCadastre.Volumes)
            {
                xw.WriteStartElement("volume", pviTypeNamespace);
                if (!string.IsNullOrEmpty(volume.Numero))
                {
                    xw.WriteAttributeString("numero", volume.Numero.Trim());
                }
                foreach (ReferenceCadastraleTeleactesType refCadVol in volume.CadastreCollection)
                {
                    xw.WriteStartElement("cadastre", pviTypeNamespace);
                    xw.WriteAttributeString("code-departement", refCadVol.Code_departement.Trim());
                    xw.WriteAttributeString("code-commune", refCadVol.Code_commune.Trim());
                    xw.WriteAttributeString("commune", refCadVol.Commune);
                    if (!string.IsNullOrEmpty(refCadVol.Quartier))
                    {
                        xw.WriteAttributeString("quartier", refCadVol.Quartier.Trim());
                    }
                    if (!string.IsNullOrEmpty(refCadVol.Prefixe))
                    {
                        xw.WriteAttributeString("prefixe", refCadVol.Prefixe.Trim());
                    }
                    xw.WriteAttributeString("section", refCadVol.Section.Trim());
                    xw.WriteAttributeString("numero", refCadVol.Numero.Trim());
                    if (!string.IsNullOrEmpty(refCadVol.Contenance_ha))
                    {
                        xw.WriteAttributeString("contenance-ha", refCadVol.Contenance_ha.Trim());
                    }
                    if (!string.IsNullOrEmpty(refCadVol.Contenance_ares))
                    {
                        xw.WriteAttributeString("contenance-ares", refCadVol.Contenance_ares.Trim());
                    }
                    if (!string.IsNullOrEmpty(refCadVol.Contenance_ca))
                    {
                        xw.WriteAttributeString("contenance-ca", refCadVol.Contenance_ca.Trim());
                    }
                    xw.WriteEndElement();
                }

                xw.WriteEndElement();
            }
            // Lot numbers are trimmed, and each surface is written with two decimals and a dot, so
            // 45 gives "45.00".
            foreach (LotCoproprieteType lot in depotPvi.Formulaire2048.BienCede.SuperficieCadastre.Lots)
            {
                xw.WriteStartElement("lot", pviTypeNamespace);
                xw.WriteAttributeString("numero", lot.Numero.Trim());
                // The format allows any number of integer digits, so larger surfaces are not
                // truncated.
                xw.WriteAttributeString("surface", lot.Surface.ToString("####0.00", Constantes.US_CULTURE));
                xw.WriteEndElement();
            }

            xw.WriteEndElement();

            if (!string.IsNullOrEmpty(depotPvi.Formulaire2048.BienCede.HectaresCedes))
            {
                xw.WriteElementString("hectares-cedes", pviTypeNamespace, depotPvi.Formulaire2048.BienCede.HectaresCedes.Trim());
            }

            // The ceded property's address comes after superficie-cadastre and hectares-cedes.
            XmlWriteAdresse2007(depotPvi.Formulaire2048.BienCede.Adresse, xw, "adresse");
            xw.WriteEndElement();

            //Cession
            xw.WriteStartElement("cession", pviTypeNamespace);
            xw.WriteStartElement("transfert-propriete", pviTypeNamespace);

            // Transfert-propriete always has a date; its nature is optional.
            if (!string.IsNullOrEmpty(depotPvi.Formulaire2048.Cession.TransfertPropriete.Nature))
            {
                xw.WriteElementString("nature", pviTypeNamespace, depotPvi.Formulaire2048.Cession.TransfertPropriete.Nature);
            }

            xw.WriteElementString("date", pviTypeNamespace, XmlConvert.ToString(depotPvi.Formulaire2048.Cession.TransfertPropriete.Date, "yyyy-MM-dd"));
            xw.WriteEndElement();

            foreach (PersonnePhysiqueType persoPhy in depotPvi.Formulaire2048.Cession.AcquereurPersonnePhysique)
            {
                xw.WriteStartElement("acquereur-personne-physique", pviTypeNamespace);
                XmlWritePersonnePhysique2007(xw, persoPhy);
                xw.WriteEndElement();
            }

            foreach (PersonneMoraleType persoMoral in depotPvi.Formulaire2048.Cession.AcquereurPersonneMorale)
            {
                xw.WriteStartElement("acquereur-personne-morale", pviTypeNamespace);
                XmlWritePersonneMorale2007(xw, persoMoral);
                xw.WriteEndElement();
            }



            // Acquirer addresses and siren-ape blocks are written as separate lists after all
            // acquirer persons, so they are matched to acquirers only by position.
            foreach (AdresseType adresse in depotPvi.Formulaire2048.Cession.AdressesAcquereur)
            {
                XmlWriteAdresse2007(adresse, xw, "adresse");
            }

            foreach (SirenApe sirenApe in depotPvi.Formulaire2048.Cession.SirenApe)
            {
                XmlWriteSirenApe2007(sirenApe, xw, pviTypeNamespace);
            }
            xw.WriteEndElement();

            //OriginePropriete
            xw.WriteStartElement("origine-propriete", pviTypeNamespace);
            // Every acquisition, works-start and land-acquisition date is written as its own
            // element, in collection order.
            foreach (var dateAcquisitions in depotPvi.Formulaire2048.OriginePropriete.DateAcquisition)
            {
                xw.WriteElementString("date-acquisition", pviTypeNamespace, XmlConvert.ToString(dateAcquisitions, "yyyy-MM-dd"));
            }
            foreach (var dateTravaux in depotPvi.Formulaire2048.OriginePropriete.DateDebutTravaux)
            {
                xw.WriteElementString("date-debut-travaux", pviTypeNamespace, XmlConvert.ToString(dateTravaux, "yyyy-MM-dd"));
            }
            foreach (var dateTerre in depotPvi.Formulaire2048.OriginePropriete.DateAcquisitionTerrain)
            {
                xw.WriteElementString("date-acquisition-terrain", pviTypeNamespace, XmlConvert.ToString(dateTerre, "yyyy-MM-dd"));
            }

            //Modeacquisition
            var mode = depotPvi.Formulaire2048.OriginePropriete.ModeAcquisition;
            // Only the modes set to true are written, each with the text "true". If all three are
            // false, mode-acquisition is written empty.
            xw.WriteStartElement("mode-acquisition", pviTypeNamespace);
            if (mode.TitreOnereux)
                xw.WriteElementString("titre-onereux", pviTypeNamespace, mode.TitreOnereux.ToString().ToLower());
            if (mode.ParSuccession)
                xw.WriteElementString("par-succession", pviTypeNamespace, mode.ParSuccession.ToString().ToLower());
            if (mode.ParDonation)
                xw.WriteElementString("par-donation", pviTypeNamespace, mode.ParDonation.ToString().ToLower());
            xw.WriteEndElement();

            // Both indivision elements appear only when DetenuIndivision is true. The rate uses
            // two decimals, so 50 gives "50.00" and 0.5 gives "0.50".
            if (depotPvi.Formulaire2048.OriginePropriete.DetenuIndivision)
            {
                xw.WriteElementString("detenu-indivision", pviTypeNamespace, depotPvi.Formulaire2048.OriginePropriete.DetenuIndivision.ToString().ToLower());
                xw.WriteElementString("taux-indivision", pviTypeNamespace, depotPvi.Formulaire2048.OriginePropriete.TauxIndivision.ToString("##0.00", Constantes.US_CULTURE));
            }

            xw.WriteEndElement();

            //PlusValueDetails
            foreach (var pvd in depotPvi.Formulaire2048.PlusValueDetail)
            {
                // Fractions reporting default values are skipped. The same HasDefaultValue test
                // drives the nombre-fractions count in XmlWriteComplementsPvi, so the two must
                // stay in step.
                if (!pvd.HasDefaultValue())
                    XmlWritePlusValueDetail(pvd, xw, pviTypeNamespace);
            }

            // The three global totals are always written and trimmed, so each string must be
            // non-null.
            xw.WriteStartElement("plus-value-totale", pviTypeNamespace);
            xw.WriteElementString("plus-value-imposable-globale", pviTypeNamespace, depotPvi.Formulaire2048.PlusValueTotale.PlusValueImposableGlobale.Trim());
            xw.WriteElementString("abattement-fixe", pviTypeNamespace, depotPvi.Formulaire2048.PlusValueTotale.AbattementFixe.Trim());
            xw.WriteElementString("plus-value-nette-imposable", pviTypeNamespace, depotPvi.Formulaire2048.PlusValueTotale.PlusValueNetteImposable.Trim());
            xw.WriteEndElement();

            //Cession par société
            if (depotPvi.Formulaire2048.CessionParSociete != null)
            {
                xw.WriteStartElement("cession-par-societe", pviTypeNamespace);
                if (!string.IsNullOrEmpty(depotPvi.Formulaire2048.CessionParSociete.PlusValueA))
                    xw.WriteElementString("plus-value-A", pviTypeNamespace, depotPvi.Formulaire2048.CessionParSociete.PlusValueA.Trim());
                if (!string.IsNullOrEmpty(depotPvi.Formulaire2048.CessionParSociete.PlusValueB))
                    xw.WriteElementString("plus-value-B", pviTypeNamespace, depotPvi.Formulaire2048.CessionParSociete.PlusValueB.Trim());
                if (!string.IsNullOrEmpty(depotPvi.Formulaire2048.CessionParSociete.PlusValueC))
                    xw.WriteElementString("plus-value-C", pviTypeNamespace, depotPvi.Formulaire2048.CessionParSociete.PlusValueC.Trim());
                xw.WriteEndElement();
            }

            XmlWriteLiquidation(depotPvi.Formulaire2048.Liquidation, xw, pviTypeNamespace);

            // The partners block is left out when AssociesPresents is null or its list is empty.
            if (depotPvi.Formulaire2048.AssociesPresents != null && depotPvi.Formulaire2048.AssociesPresents.Associes.Count > 0)
            {
                xw.WriteStartElement("associes-presents", pviTypeNamespace);

                foreach (var associe in depotPvi.Formulaire2048.AssociesPresents.Associes)
                {
                    xw.WriteStartElement("associes", pviTypeNamespace);
                    if (associe.AssociePersonnePhysique != null)
                    {
                        xw.WriteStartElement("associe-personne-physique", pviTypeNamespace);
                        XmlWritePersonnePhysique2007(xw, associe.AssociePersonnePhysique);
                        xw.WriteEndElement();
                    }
                    if (associe.AssociePersonneMorale != null)
                    {
                        xw.WriteStartElement("associe-personne-morale", pviTypeNamespace);
                        XmlWritePersonneMorale2007(xw, associe.AssociePersonneMorale);
                        xw.WriteEndElement();
                    }
                    // An associe-adresse is only written for a natural-person partner. A
                    // legal-person partner gets no address element here.
                    if (associe.AssociePersonnePhysique != null)
                        XmlWriteAdresse2007(associe.AssocieAdresse, xw, "associe-adresse");
                    if (!string.IsNullOrEmpty(associe.AssocieSiren))
                        xw.WriteElementString("associe-siren", pviTypeNamespace, associe.AssocieSiren.Trim());
                    // All five rates and the four totals use the "##0.00" pattern with US culture,
                    // for example 33.333 gives "33.33".
                    xw.WriteElementString("taux-part-A", pviTypeNamespace, associe.TauxPartA.ToString("##0.00", Constantes.US_CULTURE));
                    xw.WriteElementString("taux-part-B", pviTypeNamespace, associe.TauxPartB.ToString("##0.00", Constantes.US_CULTURE));
                    xw.WriteElementString("taux-part-C", pviTypeNamespace, associe.TauxPartC.ToString("##0.00", Constantes.US_CULTURE));
                    xw.WriteElementString("taux-part-D", pviTypeNamespace, associe.TauxPartD.ToString("##0.00", Constantes.US_CULTURE));
                    xw.WriteElementString("taux-part-PV", pviTypeNamespace, associe.TauxPartPV.ToString("##0.00", Constantes.US_CULTURE));
                    xw.WriteEndElement();
                }

                xw.WriteElementString("total-part-A", pviTypeNamespace, depotPvi.Formulaire2048.AssociesPresents.TotalPartA.ToString("##0.00", Constantes.US_CULTURE));
                xw.WriteElementString("total-part-B", pviTypeNamespace, depotPvi.Formulaire2048.AssociesPresents.TotalPartB.ToString("##0.00", Constantes.US_CULTURE));
                xw.WriteElementString("total-part-C", pviTypeNamespace, depotPvi.Formulaire2048.AssociesPresents.TotalPartC.ToString("##0.00", Constantes.US_CULTURE));
                xw.WriteElementString("total-part-D", pviTypeNamespace, depotPvi.Formulaire2048.AssociesPresents.TotalPartD.ToString("##0.00", Constantes.US_CULTURE));

                // Only a null DroitsSociaux is left out; an empty string still produces an empty
                // element.
                if (depotPvi.Formulaire2048.AssociesPresents.DroitsSociaux != null)
                    xw.WriteElementString("droits-sociaux", pviTypeNamespace, depotPvi.Formulaire2048.AssociesPresents.DroitsSociaux.Trim());

                xw.WriteEndElement();
            }

            // The non-resident tax block is written only when it is set and does not report
            // default values.
            if (depotPvi.Formulaire2048.ImpotSocieteNonResidente != null && !depotPvi.Formulaire2048.ImpotSocieteNonResidente.HasDefaultValues())
            {
                XmlWriteImpotSocieteNonResidente(depotPvi.Formulaire2048.ImpotSocieteNonResidente, xw, pviTypeNamespace);
            }

            // The attestation text is always written, as the last child of formulaire2048.
            xw.WriteElementString("attestation-signature", pviTypeNamespace, depotPvi.Formulaire2048.AttestationSignature);

            xw.WriteEndElement();

            //complément PVI
            XmlWriteComplementsPvi(depotPvi, xw);
            // Closes Depot_Pvi_Type after complements-pvi, which sits beside formulaire2048 rather
            // than inside it.
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes complements-pvi: the declaration date, cedant nature, the number of written
        /// fractions, the country code and the taxation bases. It reads the same formulaire2048
        /// data that XmlWritePvi2007 writes.
        /// </summary>
        public static void XmlWriteComplementsPvi(DepotPvi depotPvi, XmlWriter xw)
        {
            // complements-pvi
            xw.WriteStartElement("complements-pvi", pviTypeNamespace);

            // The act date is taken from the liquidation's declaration date, not from any act
            // object.
            xw.WriteElementString("date-acte", pviTypeNamespace, XmlConvert.ToString(depotPvi.Formulaire2048.Liquidation.DateDeclaration, "yyyy-MM-dd"));

            // Any natural-person cedant gives "P". Otherwise "M" is used, including when there are
            // no cedants at all.
            if (depotPvi.Formulaire2048.Cedant.CedantPersonnePhysique.Count > 0)
                xw.WriteElementString("nature-cedant", pviTypeNamespace, NatureCedant.P.GetXmlValue());
            else
                xw.WriteElementString("nature-cedant", pviTypeNamespace, NatureCedant.M.GetXmlValue());

            // Counts the fractions actually written. For example, three details with one at
            // default values write two plus-value-detail elements and a nombre-fractions of 2. A
            // count of zero leaves the element out.
            int nbrfrac = 0;
            foreach (var pvd in depotPvi.Formulaire2048.PlusValueDetail)
            {
                if (!pvd.HasDefaultValue()) nbrfrac++;
            }

            if (nbrfrac > 0)
                xw.WriteElementString("nombre-fractions", pviTypeNamespace, nbrfrac.ToString());

            // The country code is always written and trimmed, so ComplementsPvi and CodePays must
            // be non-null.
            xw.WriteElementString("code-pays", pviTypeNamespace, depotPvi.ComplementsPvi.CodePays.Trim());

            // Each taxation basis is one element with a required article and optional paragraph
            // and alinea children.
            foreach (FondementTaxation2007 fondementTaxation in depotPvi.ComplementsPvi.FondementTaxation2007)
            {
                xw.WriteStartElement("fondement-taxation", pviTypeNamespace);
                xw.WriteElementString("numero-article-cgi", pviTypeNamespace, fondementTaxation.NumeroArticleCgi.Trim());
                if (!string.IsNullOrEmpty(fondementTaxation.NumeroParagrapheCgi))
                    xw.WriteElementString("numero-paragraphe-cgi", pviTypeNamespace, fondementTaxation.NumeroParagrapheCgi.Trim());
                if (!string.IsNullOrEmpty(fondementTaxation.NumeroAlineaCgi))
                    xw.WriteElementString("numero-alinea-cgi", pviTypeNamespace, fondementTaxation.NumeroAlineaCgi.Trim());
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the PVI deposit as the document root, ends the document and flushes.
        /// </summary>
        public static void XmlWritePviDoc2007(DepotPvi depotPvi, XmlWriter xw)
        {
            XmlWritePvi2007(depotPvi, xw);
            xw.WriteEndDocument();
            xw.Flush();
        }

        /// <summary>
        /// Writes liquidation with optional tax, deduction and social charge elements, the combined
        /// additional contribution, then the required total and declaration date.
        /// </summary>
        private static void XmlWriteLiquidation(LiquidationDroitsType liquidation, XmlWriter xw, string ns)
        {
            xw.WriteStartElement("liquidation", ns);
            // The element names here do not follow the property names: ImpotL61 feeds "impot-16"
            // and ImpotL62_A feeds "impot-33". A rename on either side must keep this mapping.
            if (!string.IsNullOrEmpty(liquidation.ImpotL61))
                xw.WriteElementString("impot-16", ns, liquidation.ImpotL61.Trim());
            if (!string.IsNullOrEmpty(liquidation.ImpotL62_A))
                xw.WriteElementString("impot-33", ns, liquidation.ImpotL62_A.Trim());
            if (!string.IsNullOrEmpty(liquidation.Abattement))
            {
                int intTemp;
                // The deduction is written only when it parses as a non-zero integer. "0" is left
                // out, and so is any value int.TryParse rejects, such as one with a decimal part,
                // because the failed parse leaves 0.
                int.TryParse(liquidation.Abattement, out intTemp);
                if (intTemp != 0)
                    xw.WriteElementString("abattement", ns, liquidation.Abattement.Trim());
            }
            xw.WriteElementString("impot-du", ns, liquidation.ImpotDu.Trim());
            if (!string.IsNullOrEmpty(liquidation.Csg))
                xw.WriteElementString("csg", ns, liquidation.Csg.Trim());
            if (!string.IsNullOrEmpty(liquidation.Crds))
                xw.WriteElementString("crds", ns, liquidation.Crds.Trim());
            if (!string.IsNullOrEmpty(liquidation.PrelevementSocial))
                xw.WriteElementString("prelevement-social", ns, liquidation.PrelevementSocial.Trim());
            // The additional contribution goes between the social charges and total-a-payer, so
            // this call must stay at this point to keep the element order.
            XmlWriteElementsPviContributionAdditionnelle(xw, ns, liquidation);
            xw.WriteElementString("total-a-payer", ns, liquidation.TotalAPayer.Trim());
            xw.WriteElementString("date-declaration", ns, XmlConvert.ToString(liquidation.DateDeclaration, "yyyy-MM-dd"));
            if (!string.IsNullOrEmpty(liquidation.LieuDeclaration))
                xw.WriteElementString("lieu-declaration", ns, liquidation.LieuDeclaration);

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes one contribution-additionnelle element. When ContributionAdditionnelleL74 also
        /// holds a value, the element carries the sum of both. When the main contribution is empty,
        /// nothing is written even if the L74 value is set.
        /// </summary>
        private static void XmlWriteElementsPviContributionAdditionnelle(XmlWriter xw, string ns, LiquidationDroitsType liquidation)
        {
            if (!string.IsNullOrEmpty(liquidation.ContributionAdditionnelle))
            {
                // When the L74 value is null, empty or zero according to IsNullOrEmptyOrZero, the
                // main contribution string is written unchanged.
                if (liquidation.ContributionAdditionnelleL74.IsNullOrEmptyOrZero())
                    xw.WriteElementString("contribution-additionnelle", ns, liquidation.ContributionAdditionnelle.Trim());
                else
                {
                    // Both strings are parsed as long and added. For example, "120" and "30" give
                    // "150". A string that fails to parse counts as 0, so "120" and "x" give
                    // "120".
                    long intContribution;
                    long.TryParse(liquidation.ContributionAdditionnelle, out intContribution);
                    long intContributionL74;
                    long.TryParse(liquidation.ContributionAdditionnelleL74, out intContributionL74);
                    xw.WriteElementString("contribution-additionnelle", ns, (intContribution + intContributionL74).ToString().Trim());
                }
            }
        }

        /// <summary>
        /// Writes impot-societe-non-residente with every amount optional. The correction total
        /// appears both as correction-immeubles-batis and as correction-totale inside the
        /// correction block.
        /// </summary>
        private static void XmlWriteImpotSocieteNonResidente(ImpotSocieteNonResidenteType impotCourant, XmlWriter xw, string ns)
        {
            xw.WriteStartElement("impot-societe-non-residente", ns);
            if (!string.IsNullOrEmpty(impotCourant.PrixCession))
                xw.WriteElementString("prix-cession", ns, impotCourant.PrixCession.Trim());
            if (!string.IsNullOrEmpty(impotCourant.ChargesIndemnites))
                xw.WriteElementString("charges-indemnites", ns, impotCourant.ChargesIndemnites.Trim());
            if (!string.IsNullOrEmpty(impotCourant.FraisTaxes))
                xw.WriteElementString("frais-taxes", ns, impotCourant.FraisTaxes.Trim());
            if (!string.IsNullOrEmpty(impotCourant.PrixCessionCorrige))
                xw.WriteElementString("prix-cession-corrige", ns, impotCourant.PrixCessionCorrige.Trim());
            if (!string.IsNullOrEmpty(impotCourant.ValeurVenale))
                xw.WriteElementString("valeur-venale", ns, impotCourant.ValeurVenale.Trim());
            if (!string.IsNullOrEmpty(impotCourant.FraisAcquisition))
                xw.WriteElementString("frais-acquisition", ns, impotCourant.FraisAcquisition.Trim());
            if (!string.IsNullOrEmpty(impotCourant.DepensesConstruction))
                xw.WriteElementString("depenses-construction", ns, impotCourant.DepensesConstruction.Trim());
            // Correction-immeubles-batis needs both a correction object and a non-empty total.
            if (impotCourant.Correction != null && !string.IsNullOrEmpty(impotCourant.Correction.CorrectionTotale))
                xw.WriteElementString("correction-immeubles-batis", ns, impotCourant.Correction.CorrectionTotale.Trim());
            if (!string.IsNullOrEmpty(impotCourant.ValeurVenaleCorrigee))
                xw.WriteElementString("valeur-venale-corrigee", ns, impotCourant.ValeurVenaleCorrigee.Trim());
            if (!string.IsNullOrEmpty(impotCourant.PlusValueImposable))
                xw.WriteElementString("plus-value-imposable", ns, impotCourant.PlusValueImposable.Trim());
            // A correction object writes the correction element even when it has no details and no
            // total.
            if (impotCourant.Correction != null)
            {
                xw.WriteStartElement("correction", ns);
                foreach (CorrectionType correction in impotCourant.Correction.CorrectionDetail)
                {
                    xw.WriteStartElement("correction-detail", ns);
                    xw.WriteElementString("nature-immeuble-depense", ns, correction.NatureImmeubleDepense.GetXmlValue());
                    if (!string.IsNullOrEmpty(correction.ValeurNette))
                        xw.WriteElementString("valeur-nette", ns, correction.ValeurNette.Trim());
                    if (!string.IsNullOrEmpty(correction.NombreAnnees))
                        xw.WriteElementString("nombre-annees", ns, correction.NombreAnnees.Trim());
                    // Both rates always appear for each detail, formatted like the other rates, so
                    // 2 gives "2.00".
                    xw.WriteElementString("taux-annuel", ns, correction.TauxAnnuel.ToString("##0.00", Constantes.US_CULTURE));
                    xw.WriteElementString("taux-global", ns, correction.TauxGlobal.ToString("##0.00", Constantes.US_CULTURE));
                    if (!string.IsNullOrEmpty(correction.MontantCorrection))
                        xw.WriteElementString("montant-correction", ns, correction.MontantCorrection.Trim());
                    xw.WriteEndElement();
                }
                if (!string.IsNullOrEmpty(impotCourant.Correction.CorrectionTotale))
                    xw.WriteElementString("correction-totale", ns, impotCourant.Correction.CorrectionTotale.Trim());
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes one plus-value-detail with an optional brute block and an optional
        /// nette-imposable block. If both are null, the element is empty.
        /// </summary>
        private static void XmlWritePlusValueDetail(PlusValueFraction pvdCourante, XmlWriter xw, string ns)
        {
            xw.WriteStartElement("plus-value-detail", ns);
            // Every field of the gross block is written only when non-empty, in a fixed order that
            // mirrors the calls below.
            if (pvdCourante.Brute != null)
            {
                xw.WriteStartElement("brute", ns);
                if (!string.IsNullOrEmpty(pvdCourante.Brute.PrixCession))
                    xw.WriteElementString("prix-cession", ns, pvdCourante.Brute.PrixCession.Trim());
                if (!string.IsNullOrEmpty(pvdCourante.Brute.ChargesIndemnites))
                    xw.WriteElementString("charges-indemnites", ns, pvdCourante.Brute.ChargesIndemnites.Trim());
                if (!string.IsNullOrEmpty(pvdCourante.Brute.FraisTaxes))
                    xw.WriteElementString("frais-taxes", ns, pvdCourante.Brute.FraisTaxes.Trim());
                if (!string.IsNullOrEmpty(pvdCourante.Brute.PrixCessionCorrige))
                    xw.WriteElementString("prix-cession-corrige", ns, pvdCourante.Brute.PrixCessionCorrige.Trim());
                if (!string.IsNullOrEmpty(pvdCourante.Brute.ValeurVenale))
                    xw.WriteElementString("valeur-venale", ns, pvdCourante.Brute.ValeurVenale.Trim());
                if (!string.IsNullOrEmpty(pvdCourante.Brute.ChargesIndemnites21))
                    xw.WriteElementString("charges-indemnites-21", ns, pvdCourante.Brute.ChargesIndemnites21.Trim());
                if (!string.IsNullOrEmpty(pvdCourante.Brute.FraisTitreGratuit))
                    xw.WriteElementString("frais-titre-gratuit", ns, pvdCourante.Brute.FraisTitreGratuit.Trim());
                if (!string.IsNullOrEmpty(pvdCourante.Brute.FraisTitreOnereux))
                    xw.WriteElementString("frais-titre-onereux", ns, pvdCourante.Brute.FraisTitreOnereux.Trim());
                if (!string.IsNullOrEmpty(pvdCourante.Brute.DepenseConstruction))
                    xw.WriteElementString("depense-construction", ns, pvdCourante.Brute.DepenseConstruction.Trim());
                if (!string.IsNullOrEmpty(pvdCourante.Brute.FraisVoirie))
                    xw.WriteElementString("frais-voirie", ns, pvdCourante.Brute.FraisVoirie.Trim());
                if (!string.IsNullOrEmpty(pvdCourante.Brute.PrixAcquisitionCorrige))
                    xw.WriteElementString("prix-acquisition-corrige", ns, pvdCourante.Brute.PrixAcquisitionCorrige.Trim());
                if (!string.IsNullOrEmpty(pvdCourante.Brute.Brute))
                    xw.WriteElementString("plus-value-brute", ns, pvdCourante.Brute.Brute.Trim());

                xw.WriteEndElement();
            }
            if (pvdCourante.NetteImposable != null)
            {
                xw.WriteStartElement("nette-imposable", ns);
                if (!string.IsNullOrEmpty(pvdCourante.NetteImposable.NombreAnneeDetention))
                    xw.WriteElementString("nombre-annee-detention", ns, pvdCourante.NetteImposable.NombreAnneeDetention.Trim());
                // The reduction rate is always written inside nette-imposable, with two decimals,
                // so 0 gives "0.00".
                xw.WriteElementString("taux-reduction", ns, pvdCourante.NetteImposable.TauxReduction.ToString("##0.00", Constantes.US_CULTURE));

                if (!string.IsNullOrEmpty(pvdCourante.NetteImposable.MontantReduction))
                    xw.WriteElementString("montant-reduction", ns, pvdCourante.NetteImposable.MontantReduction.Trim());
                if (!string.IsNullOrEmpty(pvdCourante.NetteImposable.PlusValueImposable))
                    xw.WriteElementString("plus-value-imposable", ns, pvdCourante.NetteImposable.PlusValueImposable.Trim());
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes nothing when sirenApe is null or its ShouldSerialized method reports false.
        /// Otherwise both children are optional.
        /// </summary>
        private static void XmlWriteSirenApe2007(SirenApe sirenApe, XmlWriter xw, string ns)
        {
            if (sirenApe != null && sirenApe.ShouldSerialized())
            {
                xw.WriteStartElement("siren-ape", ns);
                if (!string.IsNullOrEmpty(sirenApe.Immatriculation))
                    xw.WriteElementString("immatriculation", ns, sirenApe.Immatriculation.Trim());
                if (!string.IsNullOrEmpty(sirenApe.Ape))
                    xw.WriteElementString("ape", ns, sirenApe.Ape.Trim());
                xw.WriteEndElement();
            }
        }
        #endregion

        #region Commons
        /// <summary>
        /// Writes a natural person into an element the caller has already opened: first optional
        /// attributes on that element, then the etat-civil child, then the addresses. It must run
        /// before the caller writes any other content.
        /// </summary>
        private static void XmlWritePersonnePhysique2007(XmlWriter xw, PersonnePhysiqueType pers)
        {
            #region persphy
            //client-perso-phy
            if (pers.Regime_matrimonial != Enum_Regime_Matrimonial.Autre) xw.WriteAttributeString("regime-matrimonial", pers.Regime_matrimonial.GetXmlValue());
            // A regime of Autre leaves the attribute out, as does an empty spouse name. Both
            // attributes go on the caller's element, not on etat-civil.
            if (!string.IsNullOrEmpty(pers.Nom_conjoint)) xw.WriteAttributeString("nom-conjoint", pers.Nom_conjoint);
            // Etat-civil carries civility, name, birth date and birth place as attributes,
            // followed by one prenom child per first name.
            xw.WriteStartElement("etat-civil", clientTypeNamespace);
            xw.WriteAttributeString("civilite", pers.Etat_civil.Civilite.ToString("F"));
            xw.WriteAttributeString("nom", pers.Etat_civil.Nom);
            // The birth date text comes from Date_naissance_ForSerialisation with the
            // "Ruleset2007" argument.
            xw.WriteAttributeString("date-naissance", pers.Etat_civil.Date_naissance_ForSerialisation("Ruleset2007"));
            
            #region lieu naissance
            // Birth-place attributes are written before any prenom child, because attributes
            // cannot follow child content.
            XmlWriteLieuNaissance2007(xw,pers);
            #endregion

            foreach (var prenomCourant in pers.Etat_civil.PrenomCollection)
            {
                xw.WriteStartElement("prenom", clientTypeNamespace);
                xw.WriteAttributeString("numero", prenomCourant.Numero.ToString());
                xw.WriteAttributeString("prenom", prenomCourant.Prenom);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();

            // Addresses are written only when ShouldSerializeAdresseCollection reports true, each
            // as an adresse element after etat-civil.
            if (pers.ShouldSerializeAdresseCollection())
            {
                //Adresse
                foreach (var adrCourant in pers.AdresseCollection)
                {
                    XmlWriteAdresse2007(adrCourant, xw, "adresse");
                }
            }
            #endregion
        }

        /// <summary>
        /// Chooses the French or foreign birth-place path with an invariant, case-insensitive match
        /// against "FRANCE", so "France" and "france" both take the French path.
        /// </summary>
        private static void XmlWriteLieuNaissance2007(XmlWriter xw, PersonnePhysiqueType pers)
        {
            // The comparison uses the country value before it is trimmed; trimming only happens
            // inside the chosen path.
            if (String.Equals(pers.Etat_civil.Libelle_pays_naissance, "FRANCE",
                              StringComparison.InvariantCultureIgnoreCase))
                XmlWriteLieuNaissanceFrance2007(xw, pers);
            else
                XmlWriteLieuNaissanceEtranger2007(xw, pers);
        }

        private static void XmlWriteLieuNaissanceFrance2007(XmlWriter xw, PersonnePhysiqueType pers)
        {
            string commune = pers.Etat_civil.Commune_naissance;

            var codeCommuneTopad = pers.Etat_civil.Code_commune_naissance_topad;
            if (!string.IsNullOrEmpty(codeCommuneTopad)) codeCommuneTopad = codeCommuneTopad.Trim();

            var departementNaissance = pers.Etat_civil.Departement_naissance;
            if (!string.IsNullOrEmpty(departementNaissance)) departementNaissance = departementNaissance.Trim();

            var paysNaissance = pers.Etat_civil.Libelle_pays_naissance;
            if (!string.IsNullOrEmpty(paysNaissance)) paysNaissance = paysNaissance.Trim();

            // Without a topad code, the department is also dropped: empty strings are passed for
            // both, so neither attribute is written.
            if (string.IsNullOrEmpty(codeCommuneTopad))
            {
                XmlWriteBalisesLieuNaissance2007(xw, commune, "", "", paysNaissance);
            }
            else
            {
                XmlWriteBalisesLieuNaissance2007(xw, commune, codeCommuneTopad, departementNaissance, paysNaissance);
            }
        }

        /// <summary>
        /// The foreign path passes all trimmed values through unchanged. The department may still
        /// be left out by the rules of XmlWriteBalisesLieuNaissance2007.
        /// </summary>
        private static void XmlWriteLieuNaissanceEtranger2007(XmlWriter xw, PersonnePhysiqueType pers)
        {
            string commune = pers.Etat_civil.Commune_naissance;

            var codeCommuneTopad = pers.Etat_civil.Code_commune_naissance_topad;
            if (!string.IsNullOrEmpty(codeCommuneTopad)) codeCommuneTopad = codeCommuneTopad.Trim();

            var departementNaissance = pers.Etat_civil.Departement_naissance;
            if (!string.IsNullOrEmpty(departementNaissance)) departementNaissance = departementNaissance.Trim();

            var paysNaissance = pers.Etat_civil.Libelle_pays_naissance;
            if (!string.IsNullOrEmpty(paysNaissance)) paysNaissance = paysNaissance.Trim();

            XmlWriteBalisesLieuNaissance2007(xw, commune, codeCommuneTopad, departementNaissance, paysNaissance);
        }

        /// <summary>
        /// Writes the birth-place attributes onto the open etat-civil element. The commune must be
        /// non-null because its Length is read.
        /// </summary>
        private static void XmlWriteBalisesLieuNaissance2007(XmlWriter xw, string commune,
            string code, string departement, string pays)
        {
            // Communes longer than 32 characters are cut to their first 32. For example, a
            // 40-character name loses its last 8.
            if (commune.Length > 32)
                xw.WriteAttributeString("commune-naissance", commune.Substring(0, 32));
            else
                xw.WriteAttributeString("commune-naissance", commune);
            if (!string.IsNullOrEmpty(code))
                xw.WriteAttributeString("code-commune-naissance-topad", code);
            // The department is left out when it is empty, "00" or "99".
            if (!string.IsNullOrEmpty(departement) && departement != "00" && departement != "99")
                xw.WriteAttributeString("departement-naissance", departement);

            // The country label is always written, even when empty.
            xw.WriteAttributeString("libelle-pays-naissance", pays);
        }

        /// <summary>
        /// Sérialisation d'une personne morale
        /// </summary>
        /// <param name="xw">Le writer xml</param>
        /// <param name="pers">L'instance de personne morale</param>
        private static void XmlWritePersonneMorale2007(XmlWriter xw, PersonneMoraleType pers)
        {

            //client-perso-morale
            xw.WriteAttributeString("raison-sociale", pers.Raison_sociale);
            // The legal category is always written from CategorieJuridiqueDeuxChiffres, right
            // after the required raison-sociale attribute.
            xw.WriteAttributeString("categorie-juridique", pers.CategorieJuridiqueDeuxChiffres.GetXmlValue());
            if (!string.IsNullOrEmpty(pers.Ville_siege_social)) xw.WriteAttributeString("ville-siege-social", pers.Ville_siege_social);
            // A Situation_rcs of the "_" member means not set, and the attribute is left out.
            if (pers.Situation_rcs != Enum_Situation_RCS._) xw.WriteAttributeString("situation-rcs", pers.Situation_rcs.GetXmlValue());
            if (!string.IsNullOrEmpty(pers.Immatriculation)) xw.WriteAttributeString("immatriculation", pers.Immatriculation.Trim());
            if (!string.IsNullOrEmpty(pers.Sigle)) xw.WriteAttributeString("sigle", pers.Sigle);
            // Both statute-date attributes depend on the object's ShouldSerialize methods and are
            // written as a day only.
            if (pers.ShouldSerializeDate_depot_statuts()) xw.WriteAttributeString("date-depot-statuts", XmlConvert.ToString(pers.Date_depot_statuts, "yyyy-MM-dd"));
            if (!string.IsNullOrEmpty(pers.Lieu_depot_statuts)) xw.WriteAttributeString("lieu-depot-statuts", pers.Lieu_depot_statuts);
            if (pers.ShouldSerializeDate_dissolution()) xw.WriteAttributeString("date-dissolution", XmlConvert.ToString(pers.Date_dissolution, "yyyy-MM-dd"));

            //Adresse
            if (pers.ShouldSerializeAdresse())
            {
                // The address child comes last, after every attribute, and only when
                // ShouldSerializeAdresse reports true.
                XmlWriteAdresse2007(pers.Adresse, xw, "adresse");
            }
        }

        /// <summary>
        /// Writes one personne element per requisition person, with a trimmed identifiant and
        /// either a personne_physique or a personne_morale child.
        /// </summary>
        private static void XmlWriteClientsRequisition2007(XmlWriter xw, ICollection<PersonneType> personneTypeCollection)
        {
            if (personneTypeCollection.Count > 0)
            {
                foreach (var personne in personneTypeCollection)
                {
                    xw.WriteStartElement("personne", requisitionTypeNamespace);
                    xw.WriteAttributeString("identifiant", personne.Identifiant.Trim());

                    // A person that is not physical is always treated as a legal person, so
                    // Personne_morale must be set in that case.
                    if (personne.IsPersonnePhysique())
                    {
                        xw.WriteStartElement("personne_physique", requisitionTypeNamespace);
                        XmlWritePersonnePhysique2007(xw, personne.Personne_physique);
                        xw.WriteEndElement();
                    }
                    else
                    {
                        xw.WriteStartElement("personne_morale", requisitionTypeNamespace);
                        XmlWritePersonneMorale2007(xw, personne.Personne_morale);
                        xw.WriteEndElement();
                    }
                    xw.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Passes isRequis as false, so inscription and radiation immeubles keep lot surfaces and
        /// cadastre contenance.
        /// </summary>
        private static void XmlWriteImmeubles2007(XmlWriter xw, string nameSpace, string nomElement, IEnumerable<ImmeubleType> immeubleTypeCollection, bool standard)
        {
            XmlWriteImmeubles2007(xw, nameSpace, nomElement, immeubleTypeCollection, standard, false);
        }

        /// <summary>
        /// Writes one element per immeuble, in collection order, all named nomElement.
        /// </summary>
        private static void XmlWriteImmeubles2007(XmlWriter xw, string nameSpace, string nomElement, IEnumerable<ImmeubleType> immeubleTypeCollection, bool standard, bool isRequis)
        {
            foreach (ImmeubleType immeuble in immeubleTypeCollection)
            {
                XmlWriteImmeuble2007(xw, nameSpace, nomElement, immeuble, standard, isRequis);
            }
        }

        private static void XmlWriteImmeuble2007(XmlWriter xw, string nameSpace, string nomElement, ImmeubleType im, bool standard)
        {
            XmlWriteImmeuble2007(xw, nameSpace, nomElement, im, standard, false);
        }

        /// <summary>
        /// Writes one immeuble: identifiant and nature as attributes, then description, address,
        /// volumes, lots, other published formalities and effets relatifs. Only the outer element
        /// uses the nameSpace argument; its children use the depot namespace, which differs from
        /// the requisition namespace.
        /// </summary>
        private static void XmlWriteImmeuble2007(XmlWriter xw, string nameSpace, string nomElement, ImmeubleType im, bool standard, bool isRequis)
        {
            xw.WriteStartElement(nomElement, nameSpace);
            xw.WriteAttributeString("identifiant", im.IdentifiantTa.Trim());
            xw.WriteAttributeString("nature-immeuble", im.NatureImmeuble2007.GetXmlValue());
            // The description element is written only when non-empty.
            if (!string.IsNullOrEmpty(im.Description))
                xw.WriteElementString("description", depotTypeNamespace, im.Description);
            // Adresse
            if (im.Adresse != null && !im.Adresse.IsEmpty())
            {
                XmlWriteAdresse2007(im.Adresse, xw, "adresse");
            }

            // Volumes follow the address. Their layout depends on standard: one element per
            // volume, or grouped cadastres for the history form.
            XmlWriteVolumes2007(xw, im, standard, isRequis);

            //Lots
            if (im.ShouldSerializeLotCollection())
            {
                // LotCollection is sorted by Numero right before writing, so lots appear in that
                // order whatever order they were added in.
                im.LotCollection.Sort("Numero");
                foreach (LotCoproprieteType lot in im.LotCollection)
                {
                    xw.WriteStartElement("lot", depotTypeNamespace);
                    xw.WriteAttributeString("numero", lot.Numero);
                    // Requisition immeubles leave the surface out. Otherwise it uses two decimals,
                    // so 12.5 gives "12.50".
                    if (!isRequis)
                        xw.WriteAttributeString("surface", lot.Surface.ToString("####0.00", Constantes.US_CULTURE));
                    xw.WriteEndElement();
                }
            }

            XmlWriteAutreFormalite(xw, im.Autre_formalite_publieeCollection);

            // Each effet-relatif always writes its depot code. The reference child appears only
            // when one of the three reference forms is set.
            foreach (EffetRelatifType effetCourant in im.Effet_relatifCollection)
            {
                xw.WriteStartElement("effet-relatif", depotTypeNamespace);
                xw.WriteAttributeString("code-ch-depot", effetCourant.Code_ch_depot);
                // Type1 wins over type2, which wins over type3, so at most one reference form is
                // written even when several are set.
                if (effetCourant.Reference != null && (effetCourant.Reference.Reference_formalite_type1 != null || effetCourant.Reference.Reference_formalite_type2 != null
                    || !string.IsNullOrEmpty(effetCourant.Reference.Reference_formalite_type3)))
                {
                    // The reference element and the type3 element are written without a namespace
                    // argument, unlike the type1 and type2 helpers, which use the client
                    // namespace.
                    xw.WriteStartElement("reference");
                    if (effetCourant.Reference.Reference_formalite_type1 != null)
                        WritereferenceFormaliteType1(effetCourant.Reference.Reference_formalite_type1, xw);
                    else if (effetCourant.Reference.Reference_formalite_type2 != null)
                        WritereferenceFormaliteType2(effetCourant.Reference.Reference_formalite_type2, xw);
                    else if (!string.IsNullOrEmpty(effetCourant.Reference.Reference_formalite_type3))
                    {
                        xw.WriteElementString("reference-formalite-type3", effetCourant.Reference.Reference_formalite_type3);
                    }
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
        }

        /// <summary>
        /// Other published formalities follow the same code-plus-reference layout and the same
        /// type1, type2, type3 precedence as effets relatifs.
        /// </summary>
        private static void XmlWriteAutreFormalite(XmlWriter xw, AutreFormalitePublieeTypeCollection autresFormalites)
        {
            foreach (AutreFormalitePublieeType autreFormaliteCourante in autresFormalites)
            {
                xw.WriteStartElement("autre-formalite-publiee", depotTypeNamespace);
                xw.WriteAttributeString("code-ch-depot", autreFormaliteCourante.Code_ch_depot);
                if (autreFormaliteCourante.Reference != null
                    && (autreFormaliteCourante.Reference.Reference_formalite_type1 != null
                        || autreFormaliteCourante.Reference.Reference_formalite_type2 != null
                        || !string.IsNullOrEmpty(autreFormaliteCourante.Reference.Reference_formalite_type3)))
                {
                    xw.WriteStartElement("reference");
                    if (autreFormaliteCourante.Reference.Reference_formalite_type1 != null)
                        WritereferenceFormaliteType1(autreFormaliteCourante.Reference.Reference_formalite_type1, xw);
                    else if (autreFormaliteCourante.Reference.Reference_formalite_type2 != null)
                        WritereferenceFormaliteType2(autreFormaliteCourante.Reference.Reference_formalite_type2, xw);
                    else if (!string.IsNullOrEmpty(autreFormaliteCourante.Reference.Reference_formalite_type3))
                        xw.WriteElementString("reference-formalite-type3", autreFormaliteCourante.Reference.Reference_formalite_type3);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Standard output writes one volume element per volume. The history form regroups the
        /// cadastres through TransformImmeubleForXsl.
        /// </summary>
        private static void XmlWriteVolumes2007(XmlWriter xw, ImmeubleType im, bool standard, bool isRequis)
        {
            if (standard)
                XmlWriteVolume2007Standard(xw, im, isRequis);
            else
                XmlWriteVolume2007Xslt(xw, im);
        }

        /// <summary>
        /// Writes one volume per entry, each with its cadastre references as attributes.
        /// Department, commune code and numero are trimmed and must be non-null.
        /// </summary>
        private static void XmlWriteVolume2007Standard(XmlWriter xw, ImmeubleType im, bool isRequis)
        {
            foreach (VolumeTeleactesType volume in im.VolumeCollection)
            {
                xw.WriteStartElement("volume", depotTypeNamespace);
                // The volume number is written only when ShouldSerializeNumero reports true.
                if (volume.ShouldSerializeNumero())
                    xw.WriteAttributeString("numero", volume.Numero.Trim());

                foreach (ReferenceCadastraleTeleactesType refCadastrale in volume.CadastreCollection)
                {
                    xw.WriteStartElement("cadastre", depotTypeNamespace);
                    xw.WriteAttributeString("code-departement", refCadastrale.Code_departement.Trim());
                    xw.WriteAttributeString("code-commune", refCadastrale.Code_commune.Trim());
                    xw.WriteAttributeString("commune", refCadastrale.Commune);
                    if (!string.IsNullOrEmpty(refCadastrale.Quartier))
                        xw.WriteAttributeString("quartier", refCadastrale.Quartier);
                    if (!string.IsNullOrEmpty(refCadastrale.Prefixe))
                        xw.WriteAttributeString("prefixe", refCadastrale.Prefixe);
                    xw.WriteAttributeString("section", refCadastrale.Section);
                    xw.WriteAttributeString("numero", refCadastrale.Numero.Trim());
                    // Contenance attributes are left out for requisitions, and each one is written
                    // only when non-empty.
                    if (!isRequis)
                    {
                        if (!string.IsNullOrEmpty(refCadastrale.Contenance_ha))
                            xw.WriteAttributeString("contenance-ha", refCadastrale.Contenance_ha.Trim());
                        if (!string.IsNullOrEmpty(refCadastrale.Contenance_ares))
                            xw.WriteAttributeString("contenance-ares", refCadastrale.Contenance_ares.Trim());
                        if (!string.IsNullOrEmpty(refCadastrale.Contenance_ca))
                            xw.WriteAttributeString("contenance-ca", refCadastrale.Contenance_ca.Trim());
                    }
                    xw.WriteEndElement();
                }

                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes GroupeCadastre elements: communes with their cadastres first, then the numbers of
        /// the volumes that share them.
        /// </summary>
        private static void XmlWriteVolume2007Xslt(XmlWriter xw, ImmeubleType im)
        {
            // The grouping comes from TransformImmeubleForXsl, which may blank repeated commune
            // fields. Those blanks are written as empty attributes, not left out.
            GroupeCadastreCollection groupeCadastreCollection = TransformImmeubleForXsl(im);

            foreach (var groupeCourant in groupeCadastreCollection)
            {
                xw.WriteStartElement("GroupeCadastre", depotTypeNamespace);
                //Communes
                foreach (var commune in groupeCourant.Communes)
                {
                    xw.WriteStartElement("commune", depotTypeNamespace);
                    xw.WriteAttributeString("code-departement", commune.Code_departement.Trim());
                    xw.WriteAttributeString("code-commune", commune.Code_commune.Trim());
                    xw.WriteAttributeString("commune", commune.LibCommune);

                    foreach (Cadastre cadastre in commune.Cadastres)
                    {
                        xw.WriteStartElement("cadastre", depotTypeNamespace);
                        if (!string.IsNullOrEmpty(cadastre.Quartier))
                            xw.WriteAttributeString("quartier", cadastre.Quartier.Trim());
                        if (!string.IsNullOrEmpty(cadastre.Prefixe))
                            xw.WriteAttributeString("prefixe", cadastre.Prefixe);
                        xw.WriteAttributeString("section", cadastre.Section.Trim());
                        xw.WriteAttributeString("numero", cadastre.Numero.Trim());
                        xw.WriteEndElement();
                    }
                    xw.WriteEndElement();
                }

                //Volumes
                foreach (string volumeCourant in groupeCourant.Volumes)
                {
                    // A volume number is trimmed, so a null entry in Volumes would throw here.
                    xw.WriteStartElement("volume", depotTypeNamespace);
                    xw.WriteAttributeString("numero", volumeCourant.Trim());
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Groups the volumes of an immeuble by matching cadastre lists and turns each group into a
        /// GroupeCadastre. For example, volumes "1" and "2" with matching lists and "3" with a
        /// different list give two groups: one listing 1 and 2, one listing 3.
        /// </summary>
        private static GroupeCadastreCollection TransformImmeubleForXsl(ImmeubleType im)
        {
            ReferenceCadastraleXsltCollection intermediateColl = new ReferenceCadastraleXsltCollection();
            GroupeCadastreCollection result;

            //Transformation en ReferenceCadastraleCollection
            foreach (VolumeTeleactesType volume in im.VolumeCollection)
            {
                // A volume's cadastre list is added only when Contains finds no matching list
                // already collected. Whether two lists match depends on that collection type's
                // Contains and Equals.
                if (!intermediateColl.Contains(volume.CadastreCollection)) intermediateColl.Add(volume.CadastreCollection);
                foreach (ReferenceCadastraleTeleactesTypeCollection refCol in intermediateColl)
                {
                    if (refCol.Equals(volume.CadastreCollection))
                    {
                        // Adds the volume number to every collected list equal to the volume's
                        // list, skipping numbers already present, so a repeated volume number
                        // appears once.
                        if (!refCol.VolumeID.Contains(volume.Numero)) refCol.VolumeID.Add(volume.Numero);
                    }
                }
            }

            //Transofrmation en GroupeCadastreCollection
            result = new GroupeCadastreCollection();
            // Each collected list, with its VolumeID numbers, becomes one GroupeCadastre through
            // TransformRefCadToGrpCad, in first-seen order.
            foreach (ReferenceCadastraleTeleactesTypeCollection refCadCol in intermediateColl)
            {
                result.Add(GroupeCadastre.TransformRefCadToGrpCad(refCadCol));
            }

            //On supprime les redondances dans les communes et cadastre du xslt
            for (int i = 1; i < result.Count; i++)
            {
                // Works only when the first group has exactly one commune. Each later
                // single-commune group with the same commune label gets its commune fields
                // blanked, and the loop stops at the first group that differs. For example,
                // communes X, X, Y, X blank only the second group. If the first group has two
                // communes, nothing is blanked.
                if (result[0].Communes.Count == 1)
                {
                    if (result[i].Communes.Count == 1 && (result[i].Communes[0].LibCommune == result[0].Communes[0].LibCommune))
                    {
                        result[i].Communes[0].LibCommune = string.Empty;
                        result[i].Communes[0].Code_commune = string.Empty;
                        result[i].Communes[0].Code_departement = string.Empty;
                    }
                    else
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Sérialisation d'une adresse
        /// </summary>
        /// <param name="adresse">L'instance à sérialiser</param>
        /// <param name="writer">Le writer Xml</param>
        /// <param name="nomElement">Le nom de l'élément en cours de sérialisation</param>
        private static void XmlWriteAdresse2007(AdresseType adresse, XmlWriter writer, string nomElement)
        {
            // Writes an address element named nomElement with every field as an attribute. Only
            // localite and libelle-pays are always present, and Localite must be non-null because
            // its Length is read.
            writer.WriteStartElement(nomElement, clientTypeNamespace);
            if (!string.IsNullOrEmpty(adresse.Ligne2))
                writer.WriteAttributeString("ligne2", adresse.Ligne2);
            if (!string.IsNullOrEmpty(adresse.Ligne3))
                writer.WriteAttributeString("ligne3", adresse.Ligne3);
            if (!string.IsNullOrEmpty(adresse.Voie_numero))
                writer.WriteAttributeString("voie-numero", adresse.Voie_numero.Trim());
            if (!string.IsNullOrEmpty(adresse.Voie_extension))
                writer.WriteAttributeString("voie-extension", adresse.Voie_extension);
            if (adresse.Voie_type != TypeVoie._) // correspond à la variante non-renseignée
                writer.WriteAttributeString("voie-type",  adresse.Voie_type.GetXmlValue());
            if (!string.IsNullOrEmpty(adresse.Voie))
                writer.WriteAttributeString("voie", adresse.Voie);
            if (!string.IsNullOrEmpty(adresse.Lieu_dit))
                writer.WriteAttributeString("lieu-dit", adresse.Lieu_dit);
            if (!string.IsNullOrEmpty(adresse.Code_postal))
                writer.WriteAttributeString("code-postal", adresse.Code_postal.Trim());
            // Localities longer than 26 characters are cut to their first 26.
            if (adresse.Localite.Length > 26)
                writer.WriteAttributeString("localite", adresse.Localite.Substring(0, 26));
            else
                writer.WriteAttributeString("localite", adresse.Localite);
            // The country label is always written, even when empty.
            writer.WriteAttributeString("libelle-pays", adresse.Libelle_pays);
            writer.WriteEndElement();
        }
        #endregion

        #region HF
        /// <summary>
        /// Requisition action blocks are named "action-ch" in the requisition namespace, while
        /// inscription and radiation use "actionCH" in their own namespaces.
        /// </summary>
        private static void XmlWriteActionCH2007(RequisitionHF requisition, XmlWriter xw)
        {
            XmlWriteActionCH2007Generique(requisition.Action_ch, requisitionTypeNamespace, "action-ch", xw);
        }

        private static void XmlWriteActionCH2007(Common.Inscriptions.Inscription inscription, XmlWriter xw)
        {
            XmlWriteActionCH2007Generique(inscription.Depot.ActionCH, inscriptionRealNamespace, "actionCH", xw);
        }

        private static void XmlWriteActionCH2007(Common.Radiations.Radiation radiation, XmlWriter xw)
        {
            XmlWriteActionCH2007Generique(radiation.Depot.ActionCH, radiationRealNamespace, "actionCH", xw);
        }
        /// <summary>
        /// A prorogation with NumeroAction 0 keeps the stored Numero_action. A non-zero number, set
        /// by the flux loops, replaces it with the padded counter value.
        /// </summary>
        private static void XmlWriteActionCH2007(ProrogationType prorogation, XmlWriter xw)
        {
            //Lors d'une req prog, on doit incrementer le numero d'action puisqu'il s'agit d'une nouvelle action
            if (prorogation.NumeroAction == 0)
                XmlWriteActionCH2007Generique(prorogation.Action_ch, prorogationTypeNamespace, "action-ch", xw);
            else
                XmlWriteActionCH2007WithNumeroAction(prorogation.Action_ch, prorogation.NumeroAction, prorogationTypeNamespace, "action-ch", xw);
        }

        /// <summary>
        /// Writes the action block with its three children in the client namespace, whatever
        /// namespace the outer element uses. Numero_action and Reference_action are trimmed and
        /// must be non-null.
        /// </summary>
        private static void XmlWriteActionCH2007Generique(ActionCHType action_ch, string Namespace, string nomElement, XmlWriter xw)
        {
            xw.WriteStartElement(nomElement, Namespace);
            xw.WriteElementString("type-action", clientTypeNamespace, action_ch.Type_action.GetXmlValue());
            xw.WriteElementString("numero-action", clientTypeNamespace, action_ch.Numero_action.Trim());
            xw.WriteElementString("reference-action", clientTypeNamespace, action_ch.Reference_action.Trim());
            xw.WriteEndElement();
        }

        private static void XmlWriteActionCH2007WithNumeroAction(ActionCHType action_ch, decimal numeroAction, string Namespace, string nomElement, XmlWriter xw)
        {
            xw.WriteStartElement(nomElement, Namespace);
            xw.WriteElementString("type-action", clientTypeNamespace, action_ch.Type_action.GetXmlValue());
            // Pads the number to at least two digits: 3 gives "03", 12 stays "12" and 123 stays
            // "123".
            xw.WriteElementString("numero-action", clientTypeNamespace, numeroAction.ToString().PadLeft(2, '0').Trim());
            xw.WriteElementString("reference-action", clientTypeNamespace, action_ch.Reference_action.Trim());
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the initial requisition's depot code and its year, code and sequence reference,
        /// each trimmed.
        /// </summary>
        private static void XmlWriteRequisitionInitiale2007(ProrogationType prorogation, XmlWriter xw)
        {
            xw.WriteStartElement("requisition-initiale", prorogationTypeNamespace);
            xw.WriteElementString("ch-depot", prorogationTypeNamespace, prorogation.RequisitionInitiale.CH_depot.Trim());
            xw.WriteStartElement("reference-requisition-initiale", prorogationTypeNamespace);
            xw.WriteElementString("annee", prorogationTypeNamespace, prorogation.RequisitionInitiale.ReferenceRequisitionInitiale.Annee.Trim());
            xw.WriteElementString("code", prorogationTypeNamespace, prorogation.RequisitionInitiale.ReferenceRequisitionInitiale.Code.Trim());
            xw.WriteElementString("sequence", prorogationTypeNamespace, prorogation.RequisitionInitiale.ReferenceRequisitionInitiale.Sequence.Trim());
            xw.WriteEndElement();
            xw.WriteEndElement();
        }

        /// <summary>
        /// A prorogation holds the action block followed by the initial requisition, in that order.
        /// </summary>
        private static void XmlWriteProrogation2007(ProrogationType prorogation, XmlWriter xw)
        {
            xw.WriteStartElement("prorogation", prorogationTypeNamespace);
            XmlWriteActionCH2007(prorogation, xw);
            XmlWriteRequisitionInitiale2007(prorogation, xw);
            xw.WriteEndElement();
        }

        #endregion

        #region CDC

        /// <summary>
        /// Writes a transfer request as a Virement element with xsi and xsd prefix declarations.
        /// Amount, label and date are always written and every other field is optional. It flushes
        /// but does not end the document.
        /// </summary>
        public static void XmlWriteDemandeDeVirement2007(DemandeDeVirement ddevir, XmlWriter xw)
        {
            xw.WriteStartElement("Virement", "http://interoperabilite.real.not/FR/2007");
            // These xmlns attributes only declare prefixes, so they must be written before any
            // child element of Virement.
            xw.WriteAttributeString("xmlns", "xsi", "http://www.w3.org/2000/xmlns/", "http://www.w3.org/2001/XMLSchema-instance");
            xw.WriteAttributeString("xmlns", "xsd", "http://www.w3.org/2000/xmlns/", "http://www.w3.org/2001/XMLSchema");
            xw.WriteElementString("montant", "http://interoperabilite.real.not/FR/2007", ddevir.Montant_ForValidationOnly.Trim());
            xw.WriteElementString("libelle", "http://interoperabilite.real.not/FR/2007", ddevir.Libelle);
            xw.WriteElementString("date", "http://interoperabilite.real.not/FR/2007", XmlConvert.ToString(ddevir.Date, "yyyy-MM-dd"));

            if (!string.IsNullOrEmpty(ddevir.Code_Sages))
                xw.WriteElementString("cd_sages", "http://interoperabilite.real.not/FR/2007", ddevir.Code_Sages.Trim());
            if (!string.IsNullOrEmpty(ddevir.Nom_affaire))
                xw.WriteElementString("nom_affaire", "http://interoperabilite.real.not/FR/2007", ddevir.Nom_affaire);
            if (!string.IsNullOrEmpty(ddevir.Numero_compte))
                xw.WriteElementString("numero_compte", "http://interoperabilite.real.not/FR/2007", ddevir.Numero_compte.Trim());
            if (!string.IsNullOrEmpty(ddevir.Responsable))
                xw.WriteElementString("responsable", "http://interoperabilite.real.not/FR/2007", ddevir.Responsable);

            // One destinataire per entry, each with a required transaction type and structure,
            // then an optional identifier, amount, iban and label.
            if (ddevir.DestinataireCollection != null && ddevir.DestinataireCollection.Count > 0)
            {
                foreach (var destinataireCourant in ddevir.DestinataireCollection)
                {
                    xw.WriteStartElement("destinataire", Transfert2007Namespace);
                    xw.WriteElementString("type_transaction", Transfert2007Namespace, destinataireCourant.Type_transaction.GetXmlValue());
                    xw.WriteElementString("structure_destinataire", Transfert2007Namespace, destinataireCourant.Structure_destinataire.GetXmlValue());
                    if (!string.IsNullOrEmpty(destinataireCourant.Identifiant_destinataire))
                        xw.WriteElementString("identifiant_destinataire", Transfert2007Namespace, destinataireCourant.Identifiant_destinataire.Trim());

                    // A zero amount leaves the element out. Otherwise the text comes from
                    // Montant_ForValidationOnly, trimmed.
                    if (destinataireCourant.Montant != 0)
                        xw.WriteElementString("montant", Transfert2007Namespace, destinataireCourant.Montant_ForValidationOnly.Trim());

                    // The iban block is written only when the iban is set and
                    // HasAllPropertiesSetToDefaultValues reports false. Each part inside it is
                    // optional.
                    if (destinataireCourant.Iban != null && !destinataireCourant.Iban.HasAllPropertiesSetToDefaultValues())
                    {
                        xw.WriteStartElement("iban", Transfert2007Namespace);
                        if (!string.IsNullOrEmpty(destinataireCourant.Iban.Code_pays))
                            xw.WriteElementString("code_pays", Transfert2007Namespace, destinataireCourant.Iban.Code_pays.Trim());

                        if (!string.IsNullOrEmpty(destinataireCourant.Iban.Code_controle))
                            xw.WriteElementString("code_controle", Transfert2007Namespace, destinataireCourant.Iban.Code_controle.Trim());

                        if (!string.IsNullOrEmpty(destinataireCourant.Iban.Code_banque))
                            xw.WriteElementString("code_banque", Transfert2007Namespace, destinataireCourant.Iban.Code_banque.Trim());

                        if (!string.IsNullOrEmpty(destinataireCourant.Iban.Code_guichet))
                            xw.WriteElementString("code_guichet", Transfert2007Namespace, destinataireCourant.Iban.Code_guichet.Trim());

                        if (!string.IsNullOrEmpty(destinataireCourant.Iban.Numero_compte))
                            xw.WriteElementString("no_compte", Transfert2007Namespace, destinataireCourant.Iban.Numero_compte.Trim());

                        if (!string.IsNullOrEmpty(destinataireCourant.Iban.Cle_rib))
                            xw.WriteElementString("cle_rib", Transfert2007Namespace, destinataireCourant.Iban.Cle_rib.Trim());

                        if (!string.IsNullOrEmpty(destinataireCourant.Iban.Titulaire))
                            xw.WriteElementString("titulaire", Transfert2007Namespace, destinataireCourant.Iban.Titulaire.Trim());

                        if (!string.IsNullOrEmpty(destinataireCourant.Iban.Banque))
                            xw.WriteElementString("banque", Transfert2007Namespace, destinataireCourant.Iban.Banque.Trim());

                        if (!string.IsNullOrEmpty(destinataireCourant.Iban.Agence))
                            xw.WriteElementString("agence", Transfert2007Namespace, destinataireCourant.Iban.Agence.Trim());
                        xw.WriteEndElement();
                    }

                    if (!string.IsNullOrEmpty(destinataireCourant.Libelle))
                        xw.WriteElementString("libelle", Transfert2007Namespace, destinataireCourant.Libelle);
                    xw.WriteEndElement();
                }
            }

            // The affaire block is skipped when Affaire is null or reports all default values.
            if (ddevir.Affaire != null && !ddevir.Affaire.HasAllPropertiesSetToDefaultValues())
            {
                xw.WriteStartElement("affaire", Transfert2007Namespace);
                // A non-empty natural person takes precedence, and the legal person is considered
                // only when there is no natural person. At most one of them is written.
                if (ddevir.Affaire.Personne_physique != null && !ddevir.Affaire.Personne_physique.IsEmpty())
                {
                    xw.WriteStartElement("personne_physique", Transfert2007Namespace);
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Personne_physique.Civilite))
                        xw.WriteAttributeString("civilite", ddevir.Affaire.Personne_physique.Civilite);

                    xw.WriteAttributeString("nom", ddevir.Affaire.Personne_physique.Nom);

                    foreach (var prenomCourant in ddevir.Affaire.Personne_physique.PrenomCollection)
                    {
                        xw.WriteStartElement("prenom", Transfert2007Namespace);
                        xw.WriteAttributeString("numero", prenomCourant.Numero.ToString().Trim());
                        xw.WriteAttributeString("prenom", prenomCourant.Prenom);
                        xw.WriteEndElement();
                    }
                    xw.WriteEndElement();
                }
                else if (ddevir.Affaire.Personne_morale != null && !ddevir.Affaire.Personne_morale.IsEmpty())
                {
                    xw.WriteStartElement("personne_morale", Transfert2007Namespace);
                    xw.WriteAttributeString("raison_sociale", ddevir.Affaire.Personne_morale.Raison_sociale);

                    // A category of the "_" member means not set, and the attribute is left out.
                    if (ddevir.Affaire.Personne_morale.Categorie_juridique != CategorieJuridiqueDeuxChiffres._)
                        xw.WriteAttributeString("categorie_juridique", ddevir.Affaire.Personne_morale.Categorie_juridique.GetXmlValue());

                    if (!string.IsNullOrEmpty(ddevir.Affaire.Personne_morale.Immatriculation))
                        xw.WriteAttributeString("immatriculation", ddevir.Affaire.Personne_morale.Immatriculation.Trim());

                    xw.WriteEndElement();
                }

                if (ddevir.Affaire.Adresse != null && !ddevir.Affaire.Adresse.IsEmpty())
                {
                    xw.WriteStartElement("adresse", Transfert2007Namespace);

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
                    // An empty or null Localite leaves the attribute out. A longer value is cut to
                    // 26 characters.
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Adresse.Localite))
                    {
                        if (ddevir.Affaire.Adresse.Localite.Length > 26)
                            xw.WriteAttributeString("localite", ddevir.Affaire.Adresse.Localite.Substring(0, 26));
                        else
                            xw.WriteAttributeString("localite", ddevir.Affaire.Adresse.Localite);
                    }
                    if (!string.IsNullOrEmpty(ddevir.Affaire.Adresse.Libelle_pays))
                        xw.WriteAttributeString("libelle_pays", ddevir.Affaire.Adresse.Libelle_pays);

                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            // The memo, when present, is the last child before Virement closes.
            if (!string.IsNullOrEmpty(ddevir.Memo))
                xw.WriteElementString("memo", "http://interoperabilite.real.not/FR/2007", ddevir.Memo);

            // Closes Virement and flushes. The caller ends or closes the writer, and can still
            // write after this call.
            xw.WriteEndElement();
            xw.Flush();
        }
        #endregion

        #region CommonVisibility
        /// <summary>
        /// Writes a type1 reference with its year, bundle letter and bundle number in the client
        /// namespace. Year and number are trimmed and must be non-null.
        /// </summary>
        private static void WritereferenceFormaliteType1(RefType1DateType referenceFormaliteType1, XmlWriter xw)
        {
            xw.WriteStartElement("reference-formalite-type1", clientTypeNamespace);
            xw.WriteElementString("annee", clientTypeNamespace, referenceFormaliteType1.Annee.Trim());
            xw.WriteElementString("lettre-enliassement", clientTypeNamespace, referenceFormaliteType1.Lettre_enliassement.GetXmlValue());
            xw.WriteElementString("numero-enliassement", clientTypeNamespace, referenceFormaliteType1.Numero_enliassement.Trim());
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes a type2 reference with its date as a day only, plus its trimmed volume and
        /// number.
        /// </summary>
        private static void WritereferenceFormaliteType2(RefType2Type referenceFormaliteType2, XmlWriter xw)
        {
            xw.WriteStartElement("reference-formalite-type2", clientTypeNamespace);
            xw.WriteElementString("date", clientTypeNamespace, XmlConvert.ToString(referenceFormaliteType2.Date, "yyyy-MM-dd"));
            xw.WriteElementString("volume", clientTypeNamespace, referenceFormaliteType2.Volume.Trim());
            xw.WriteElementString("numero", clientTypeNamespace, referenceFormaliteType2.Numero.Trim());
            xw.WriteEndElement();
        }
        #endregion
    }
}

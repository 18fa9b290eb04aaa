/*
 * Writes teleactes requisition data as XML through XmlWriter in three shapes: a standalone
 * requisition document saved to a temporary file, a complete flux written to a caller's writer
 * (label, usager, virement, then requisition), and a separate Demande_Virement element. Each
 * private helper writes one element with its children and closes it, except the requisition
 * helper, which leaves its own element open for the caller to finish with WriteEndDocument or
 * Close. Elements appear in the output in exactly the order the helpers are called. Booleans are
 * rendered as "O"/"N", except the terme attribute, which uses "true"/"false".
 */
using System;
using System.Xml;

using ZalsaRen.WinNotaires.Common;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;

namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation
{
    /// <summary>
    /// Holds no fields; the only resource shared between calls is the fixed temporary file path
    /// used by serialize2005.
    /// </summary>
    public static class Serialisation2005
    {        
        /// <summary>
        /// Returns the path of a file whose root element is the requisition. Every call reuses the
        /// same file name in RepertoireTemporaire, so a later call overwrites the file written by
        /// an earlier one. The directory value is joined by plain string concatenation, so it must
        /// already end with a path separator.
        /// </summary>
        public static string serialize2005(RequisitionHF requisition)
        {
            // créer fichier temporaire 
            string cheminFichierTeleacte = ParametresIni.RepertoireTemporaire + "test.xml";

            // Sérialisation          
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            // CheckCharacters makes the writer throw on characters not allowed in XML instead of
            // writing them, so one bad character in any requisition field aborts the whole file.
            xmlWriterSettings.CheckCharacters = true;
            xmlWriterSettings.Encoding = System.Text.Encoding.UTF8;
            xmlWriterSettings.Indent = true;
            xmlWriterSettings.OmitXmlDeclaration = false;
            // Document conformance requires exactly one root element; the requisition element
            // written next fills that role, and the XML declaration is kept at the top.
            xmlWriterSettings.ConformanceLevel = ConformanceLevel.Document;

            var xmlWriter = XmlWriter.Create(cheminFichierTeleacte, xmlWriterSettings);

            // The requisition element is still open when this call returns; Close below writes its
            // end tag.
            Serialisation2005.XmlWriteRequisition2005(requisition, xmlWriter);

            xmlWriter.Flush();
            // Close ends any element still open, which here is the requisition root, and releases
            // the file. It must run before the returned path is read.
            xmlWriter.Close();
            return cheminFichierTeleacte;
        }

        #region XMLSerialisation

        /// <summary>
        /// Writes the label block in its own namespace. No prefix is given, so the writer declares
        /// that namespace as the default on the label element, and each child passes the same URI
        /// so no further declaration is emitted.
        /// </summary>
        private static void XmlWriteLabel2005(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label.LabelType label, XmlWriter writer)
        {
            writer.WriteStartElement("label", "http://label.flux.teleactes.copernic.finances.gouv.fr");
            // PadLeft pads the user reference with '0' to at least six characters: "123" becomes
            // "000123", while a value of six or more characters is written unchanged.
            writer.WriteElementString("reference_externe_usager", "http://label.flux.teleactes.copernic.finances.gouv.fr", label.Reference_externe_usager.PadLeft(6, Char.Parse("0")));
            writer.WriteElementString("reference_externe_dossier", "http://label.flux.teleactes.copernic.finances.gouv.fr", label.Reference_externe_dossier);

            // Enum-typed codes are converted through EnumTools.GetXmlValue rather than ToString,
            // unlike the usager type written further down.
            writer.WriteElementString("cd_type_dossier", "http://label.flux.teleactes.copernic.finances.gouv.fr", ZalsaRen.Common.EnumTools.GetXmlValue(label.Code_type_dossier));

            writer.WriteElementString("cd_systeme_emetteur", "http://label.flux.teleactes.copernic.finances.gouv.fr", ZalsaRen.Common.EnumTools.GetXmlValue(label.Code_systeme_emetteur));

            writer.WriteElementString("cd_type_usager", "http://label.flux.teleactes.copernic.finances.gouv.fr", ZalsaRen.Common.EnumTools.GetXmlValue(label.Code_type_usager));
            writer.WriteElementString("cd_sages", "http://label.flux.teleactes.copernic.finances.gouv.fr", label.Code_sages);
            writer.WriteElementString("reference_dossier_systeme", "http://label.flux.teleactes.copernic.finances.gouv.fr", label.Reference_dossier_systeme);

            writer.WriteElementString("cd_type_action", "http://label.flux.teleactes.copernic.finances.gouv.fr", ZalsaRen.Common.EnumTools.GetXmlValue(label.Code_type_action));

            // numero_action is omitted entirely, not written empty, when the value is null or
            // empty.
            if (!String.IsNullOrEmpty(label.Numero_action))
                writer.WriteElementString("numero_action", "http://label.flux.teleactes.copernic.finances.gouv.fr", label.Numero_action);

            writer.WriteElementString("cd_type_flux", "http://label.flux.teleactes.copernic.finances.gouv.fr", ZalsaRen.Common.EnumTools.GetXmlValue(label.Code_type_flux));

            // Whether reference_dossier appears is decided by the label's own ShouldSerialize
            // rule, not here.
            if (label.ShouldSerializeReference_dossier())
                writer.WriteElementString("reference_dossier", "http://label.flux.teleactes.copernic.finances.gouv.fr", label.Reference_dossier);

            // Local mode treats the timestamp as local time, converting a UTC value first, and
            // writes it with the local UTC offset. The same instant therefore reads differently on
            // machines in different time zones.
            writer.WriteElementString("horodatage", "http://label.flux.teleactes.copernic.finances.gouv.fr", XmlConvert.ToString(label.Horodatage, XmlDateTimeSerializationMode.Local));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the usager block in a different namespace from the label. The booleans become "O"
        /// or "N", and the address and the bank details each become one child element, in that
        /// order.
        /// </summary>
        private static void XmlWriteUsager2005(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager.Usager usager, XmlWriter writer)
        {
            writer.WriteStartElement("Usager", "http://teleactes.real.not");
            writer.WriteElementString("crpcen", "http://teleactes.real.not", usager.Crpcen);
            writer.WriteElementString("nom", "http://teleactes.real.not", usager.Nom);
            // Format "F" writes the enum member name, or comma-joined names for a combined flags
            // value, rather than its number.
            writer.WriteElementString("type-usager", "http://teleactes.real.not", usager.Type_usager.ToString("F"));

            writer.WriteElementString("perception-frais", "http://teleactes.real.not", usager.Perception_frais ? "O" : "N");

            // The whole address is carried as attributes of this one element. With no namespace
            // passed, the attributes are in no namespace.
            writer.WriteStartElement("adresse_usager", "http://teleactes.real.not");
            writer.WriteAttributeString("num-lib", usager.Adresse_usager.NumeroLibelle);
            writer.WriteAttributeString("lieu_dit", usager.Adresse_usager.LieuDit);
            writer.WriteAttributeString("cdpostal", usager.Adresse_usager.CodePostal);
            writer.WriteAttributeString("commune", usager.Adresse_usager.Commune);
            writer.WriteAttributeString("lieu_residence", usager.Adresse_usager.Lieu_residence);
            writer.WriteAttributeString("info-mel", usager.Adresse_usager.Info_mel ? "O" : "N");
            writer.WriteAttributeString("residence-batiment", usager.Adresse_usager.ResidenceBatiment);
            // fax and telephone are emitted only when non-empty and pass through VerifPhone10
            // first, whereas mel follows the address's ShouldSerializeMail rule instead.
            if (!string.IsNullOrEmpty(usager.Adresse_usager.Fax))
                writer.WriteAttributeString("fax", ZalsaRen.Common.strings.VerifPhone10(usager.Adresse_usager.Fax));
            if (usager.Adresse_usager.ShouldSerializeMail())
                writer.WriteAttributeString("mel", usager.Adresse_usager.Mel);
            if (!String.IsNullOrEmpty(usager.Adresse_usager.Telephone))
                writer.WriteAttributeString("telephone", ZalsaRen.Common.strings.VerifPhone10(usager.Adresse_usager.Telephone));
            writer.WriteEndElement();

            // The four bank fields are written unconditionally.
            writer.WriteStartElement("rib-bancaire", "http://teleactes.real.not");
            writer.WriteElementString("cd_banque", "http://teleactes.real.not", usager.Rib_usager.Code_banque);
            writer.WriteElementString("cd_guichet", "http://teleactes.real.not", usager.Rib_usager.Code_guichet);
            writer.WriteElementString("compte", "http://teleactes.real.not", usager.Rib_usager.Compte);
            writer.WriteElementString("domiciliation", "http://teleactes.real.not", usager.Rib_usager.Domiciliation);
            writer.WriteEndElement();

            writer.WriteEndElement();

        }

        /// <summary>
        /// Writes the payment block. montant comes from a string-typed property, and the date keeps
        /// only year, month and day in yyyy-MM-dd form, dropping any time part.
        /// </summary>
        private static void XmlWriteVirement2005(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC.VirementCDC virement, XmlWriter writer)
        {
            writer.WriteStartElement("Virement", "http://teleactes.real.not");
            writer.WriteElementString("numero", "http://teleactes.real.not", virement.Numero);
            writer.WriteElementString("montant", "http://teleactes.real.not", virement.Montant_ForSerializationOnly);
            writer.WriteElementString("libelle", "http://teleactes.real.not", virement.Libelle);
            writer.WriteElementString("date", "http://teleactes.real.not", XmlConvert.ToString(virement.Date, "yyyy-MM-dd"));
            writer.WriteElementString("ref-externe", "http://teleactes.real.not", virement.Reference_externe);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a full flux into a writer owned by the caller: the root flux element, then label,
        /// usager, virement and requisition as its children in that fixed order. The writer must be
        /// at a point where a root element can start.
        /// </summary>
        public static void XmlWriteFluxRequisition2005(Ralbenex.WinNotaires.Teleactes.Business.Requisition.FluxRequisition flux, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("flux", "http://flux.teleactes.copernic.finances.gouv.fr");

            Serialisation2005.XmlWriteLabel2005(flux.Label, xmlWriter);

            Serialisation2005.XmlWriteUsager2005(flux.Usager, xmlWriter);

            Serialisation2005.XmlWriteVirement2005(flux.Virement, xmlWriter);

            Serialisation2005.XmlWriteRequisition2005(flux.Requisition, xmlWriter);

            // WriteEndDocument closes every element still open: first the requisition element left
            // open by its helper, then flux. The writer is flushed but not closed, so disposing it
            // remains the caller's job.
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Writes the requisition element and its children but never writes the requisition end
        /// tag. serialize2005 finishes it through Close and the flux writer through
        /// WriteEndDocument, so any new caller must end it the same way.
        /// </summary>
        private static void XmlWriteRequisition2005(Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHF requisition, XmlWriter xw)
        {
            xw.WriteStartElement("requisition", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");

            xw.WriteStartElement("destinataire", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");
            xw.WriteElementString("cd_sages", "http://requisition.flux.teleactes.copernic.finances.gouv.fr", requisition.CodeSages);
            xw.WriteEndElement();

            xw.WriteStartElement("demandeur", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");
            // titre comes from the requisition's Usager with default ToString, while the other
            // demandeur fields come from Demandeur.
            xw.WriteElementString("titre", "http://requisition.flux.teleactes.copernic.finances.gouv.fr", requisition.Usager.Type_usager.ToString());
            xw.WriteElementString("nom", "http://requisition.flux.teleactes.copernic.finances.gouv.fr", requisition.Demandeur.Nom);
            xw.WriteElementString("commune", "http://requisition.flux.teleactes.copernic.finances.gouv.fr", requisition.Demandeur.Commune);
            xw.WriteElementString("crpcen", "http://requisition.flux.teleactes.copernic.finances.gouv.fr", requisition.Demandeur.Crpcen);
            xw.WriteElementString("reference_usager", "http://requisition.flux.teleactes.copernic.finances.gouv.fr", requisition.ReferenceRequisition);
            xw.WriteEndElement();

            xw.WriteStartElement("cout", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");
            // frais_correspondance is an attribute, so it has to be written before any content of
            // cout.
            if (requisition.Cout.Frais_correspondance)
            {
                xw.WriteAttributeString("frais_correspondance", "O");
            }
            else
            {
                xw.WriteAttributeString("frais_correspondance", "N");
            }
            // total is passed as an already formatted string.
            xw.WriteAttributeString("total", requisition.Cout.Total_ForValidationAndSerializationOnly);
            xw.WriteEndElement();

            // Immeubles come before personnes. Both helpers write nothing for an empty collection,
            // so the requisition can go straight from cout to periode_certification.
            Serialisation2005.XmlWriteImmeubles2005(xw, requisition.ImmeubleCollection);

            Serialisation2005.XmlWriteClients2005(xw, requisition.PersonneCollection);

            xw.WriteStartElement("periode_certification", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");
            // point_depart is added only when ShouldSerializePoint_depart allows it.
            xw.WriteAttributeString("terme", requisition.Terme ? "true" : "false");
            if (requisition.Periode_certification.ShouldSerializePoint_depart())
                xw.WriteAttributeString("point_depart", XmlConvert.ToString(requisition.Periode_certification.Point_depart, "yyyy-MM-dd"));
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the personnes wrapper only when the collection has at least one entry, so an
        /// empty collection produces no element at all. An entry becomes personne_physique when
        /// IsPersonnePhysique is true; otherwise it takes one of three legal-entity shapes, chosen
        /// by its two-digit legal category.
        /// </summary>
        private static void XmlWriteClients2005(XmlWriter xw, Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneTypeCollection personneTypeCollection)
        {
            if (personneTypeCollection.Count > 0)
            {
                xw.WriteStartElement("personnes", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");
                foreach (Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneType pt in personneTypeCollection)
                {
                    if (pt.IsPersonnePhysique())
                    {
                        //CLIENTS PERSONNE PHYSIQUE
                        xw.WriteStartElement("personne_physique", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");

                        // These child calls pass no namespace, so each element takes the default
                        // namespace in scope, which is the requisition namespace declared on the
                        // enclosing element.
                        xw.WriteElementString("nom", pt.Personne_physique.GetNom());

                        // Only indices 0 to 2 are written, numbered prenom_1 to prenom_3 by
                        // position. A null entry is skipped but keeps its slot, so [A, null, C, D]
                        // gives prenom_1=A and prenom_3=C, and D is dropped.
                        for (int i = 0; i < pt.Personne_physique.Etat_civil.PrenomCollection.Count; i++)
                        {
                            if (pt.Personne_physique.Etat_civil.PrenomCollection[i] != null && i < 3)
                                xw.WriteElementString("prenom_" + Convert.ToString(i + 1), pt.Personne_physique.Etat_civil.PrenomCollection[i].Prenom);
                        }

                        // Etat_civil formats the birth date itself under the "Ruleset2005" key, so
                        // it arrives here already as a string.
                        string test = pt.Personne_physique.Etat_civil.Date_naissance_ForSerialisation("Ruleset2005");
                        xw.WriteElementString("dtnaissance", test);
                        xw.WriteElementString("commune-naissance", pt.Personne_physique.Etat_civil.Commune_naissance);
                        // depart-naissance is conditional, and the country of birth is written as
                        // its label.
                        if (pt.Personne_physique.Etat_civil.ShouldSerializeDepartement_naissance())
                            xw.WriteElementString("depart-naissance", pt.Personne_physique.Etat_civil.Departement_naissance);

                        xw.WriteElementString("pays-naissance", pt.Personne_physique.Etat_civil.Libelle_pays_naissance);

                        xw.WriteEndElement();
                    }

                    else
                    //CLIENTS PERSONNE MORALE
                    {
                        // Category _91 becomes syndicat, _92 becomes association, and every other
                        // category falls through to societe_commerciale.
                        switch (pt.Personne_morale.CategorieJuridiqueDeuxChiffres)
                        {
                            //SYNDICAT DES COPROPRIETAIRES
                            case ZalsaRen.WinNotaires.Common.Teleactes.CategorieJuridiqueDeuxChiffres._91:
                                {
                                    // The syndicat shape has no situationRCS and no
                                    // immatriculation.
                                    xw.WriteStartElement("syndicat", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");
                                    xw.WriteElementString("raison-sociale", pt.Personne_morale.Raison_sociale);
                                    xw.WriteElementString("categ-juridique", ZalsaRen.Common.EnumTools.GetXmlValue(pt.Personne_morale.CategorieJuridiqueDeuxChiffres));
                                    xw.WriteElementString("ville_siege_sociale", pt.Personne_morale.Ville_siege_social);
                                    // date-depot-statuts is always present in this shape: in
                                    // yyyy-MM-dd form when ShouldSerializeDate_depot_statuts
                                    // allows it, otherwise as an empty element.
                                    if (pt.Personne_morale.ShouldSerializeDate_depot_statuts())
                                    {
                                        xw.WriteElementString("date-depot-statuts", XmlConvert.ToString(pt.Personne_morale.Date_depot_statuts, "yyyy-MM-dd"));
                                    }
                                    else
                                    {
                                        xw.WriteElementString("date-depot-statuts", "");
                                    }                                        
                                    xw.WriteElementString("lieu-depot-statuts", pt.Personne_morale.Lieu_depot_statuts);
                                    xw.WriteEndElement();
                                    break;
                                }

                            //ASSOCIATION 
                            case ZalsaRen.WinNotaires.Common.Teleactes.CategorieJuridiqueDeuxChiffres._92:
                                {
                                    xw.WriteStartElement("association", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");
                                    xw.WriteElementString("situationRCS", ZalsaRen.Common.EnumTools.GetXmlValue(pt.Personne_morale.Situation_rcs));
                                    // immatriculation appears only when it is non-empty and
                                    // Situation_rcs is I; a filled number with any other situation
                                    // is left out.
                                    if (!string.IsNullOrEmpty(pt.Personne_morale.Immatriculation))
                                    {
                                        if (pt.Personne_morale.Situation_rcs == ZalsaRen.WinNotaires.Common.Teleactes.Enum_Situation_RCS.I)
                                        {
                                            xw.WriteElementString("immatriculation", pt.Personne_morale.Immatriculation);
                                        }
                                    }
                                    xw.WriteElementString("raison-sociale", pt.Personne_morale.Raison_sociale);
                                    xw.WriteElementString("categ-juridique", ZalsaRen.Common.EnumTools.GetXmlValue(pt.Personne_morale.CategorieJuridiqueDeuxChiffres));
                                    xw.WriteElementString("ville_siege_sociale", pt.Personne_morale.Ville_siege_social);

                                    // The statuts date follows the same rule as for syndicat:
                                    // formatted when allowed, empty element otherwise.
                                    if (pt.Personne_morale.ShouldSerializeDate_depot_statuts())
                                    {
                                        xw.WriteElementString("date-depot-statuts", XmlConvert.ToString(pt.Personne_morale.Date_depot_statuts, "yyyy-MM-dd"));
                                    }
                                    else
                                    {
                                        xw.WriteElementString("date-depot-statuts", "");
                                    }
                                    xw.WriteElementString("lieu-depot-statuts", pt.Personne_morale.Lieu_depot_statuts);
                                    xw.WriteEndElement();
                                    break;
                                }

                            //SOCIETE COMMERCIALE
                            default:
                                {
                                    // The default shape handles the RCS situation and
                                    // immatriculation the same way as association, but writes no
                                    // statuts date or place.
                                    xw.WriteStartElement("societe_commerciale", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");
                                    xw.WriteElementString("situationRCS", ZalsaRen.Common.EnumTools.GetXmlValue(pt.Personne_morale.Situation_rcs));
                                    if (!string.IsNullOrEmpty(pt.Personne_morale.Immatriculation))
                                    {
                                        if (pt.Personne_morale.Situation_rcs == ZalsaRen.WinNotaires.Common.Teleactes.Enum_Situation_RCS.I)
                                        {
                                            xw.WriteElementString("immatriculation", pt.Personne_morale.Immatriculation);
                                        }
                                    }
                                    xw.WriteElementString("raison-sociale", pt.Personne_morale.Raison_sociale);
                                    xw.WriteElementString("categ-juridique", ZalsaRen.Common.EnumTools.GetXmlValue(pt.Personne_morale.CategorieJuridiqueDeuxChiffres));
                                    xw.WriteElementString("ville_siege_sociale", pt.Personne_morale.Ville_siege_social);

                                    xw.WriteEndElement();
                                    break;
                                }
                        }
                    }
                }

                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes one immeuble element per entry with no wrapper, so an empty collection writes
        /// nothing. Inside each immeuble, the volumes and their cadastre references come first,
        /// then the lots.
        /// </summary>
        private static void XmlWriteImmeubles2005(XmlWriter xw, Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleTypeCollection immeubleTypeCollection)
        {
            // IMMEUBLES
            foreach (Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleType it in immeubleTypeCollection)
            {
                xw.WriteStartElement("immeuble", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");

                // This attribute must be written before the volume children, because an XmlWriter
                // accepts attributes only until element content starts. The value comes from
                // NatureImmeuble2007.
                xw.WriteAttributeString("nature-immeuble", ZalsaRen.Common.EnumTools.GetXmlValue(it.NatureImmeuble2007));

                foreach (Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VolumeTeleactesType volTel in it.VolumeCollection)
                {
                    xw.WriteStartElement("volume", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");
                    // numero on volume is optional and, like every attribute, must precede the
                    // cadastre children.
                    if (volTel.ShouldSerializeNumero())
                        xw.WriteAttributeString("numero", volTel.Numero);

                    foreach (Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ReferenceCadastraleTeleactesType cad in volTel.CadastreCollection)
                    {
                        xw.WriteStartElement("cadastre", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");
                        xw.WriteAttributeString("cd_departement", cad.Code_departement);
                        xw.WriteAttributeString("cd_commune", cad.Code_commune);
                        xw.WriteAttributeString("numero", cad.Numero);
                        xw.WriteAttributeString("libelle_commune", cad.Commune);
                        // prefixe is the only optional cadastre attribute; the other five are
                        // written unconditionally.
                        if (!String.IsNullOrEmpty(cad.Prefixe))
                            xw.WriteAttributeString("prefixe", cad.Prefixe);
                        xw.WriteAttributeString("section", cad.Section);
                        xw.WriteEndElement();
                    }
                    xw.WriteEndElement();
                }

                // LOTS DE COPROPRIETE
                if (it.ShouldSerializeLotCollection())
                {
                    // Lots are written only when ShouldSerializeLotCollection allows it, each as
                    // an empty lot element carrying its numero.
                    foreach (Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.LotCoproprieteType lotCopro in it.LotCollection)
                    {
                        xw.WriteStartElement("lot", "http://requisition.flux.teleactes.copernic.finances.gouv.fr");
                        xw.WriteAttributeString("numero", lotCopro.Numero);
                        xw.WriteEndElement();
                    }
                }

                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes a standalone Demande_Virement element with no namespace of its own, plus explicit
        /// xsi and xsd prefix declarations; such declarations go through the reserved xmlns
        /// namespace URI, as done here. Optional fields are skipped when null or empty. The element
        /// is closed and the writer flushed, but the document is not ended and the writer is not
        /// closed.
        /// </summary>
        public static void XmlWriteDemandeDeVirement2005(Ralbenex.WinNotaires.Teleactes.Common.Virement.DemandeDeVirement ddevir, XmlWriter xw)
        {
            xw.WriteStartElement("Demande_Virement");
            xw.WriteAttributeString("xmlns", "xsi", "http://www.w3.org/2000/xmlns/", @"http://www.w3.org/2001/XMLSchema-instance");
            xw.WriteAttributeString("xmlns", "xsd", "http://www.w3.org/2000/xmlns/", @"http://www.w3.org/2001/XMLSchema");
            // montant uses the validation string property here, while the Virement block uses its
            // serialization property.
            xw.WriteElementString("montant", ddevir.Montant_ForValidationOnly);
            xw.WriteElementString("libelle", ddevir.Libelle);
            xw.WriteElementString("date", XmlConvert.ToString(ddevir.Date, "yyyy-MM-dd"));
            xw.WriteElementString("cd_sages", ddevir.Code_Sages);

            if (!String.IsNullOrEmpty(ddevir.Nom_affaire))
                xw.WriteElementString("nom_affaire", ddevir.Nom_affaire);

            if (!String.IsNullOrEmpty(ddevir.Numero_compte))
                xw.WriteElementString("numero_compte", ddevir.Numero_compte);

            if (!string.IsNullOrEmpty(ddevir.Responsable))
                xw.WriteElementString("Responsable", ddevir.Responsable);

            xw.WriteEndElement();
            xw.Flush();

        }
        #endregion
    }
}

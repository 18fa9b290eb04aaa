/*
 * Writes the 2009 teleactes XML fragments for legal persons and their representants, requisition
 * clients, immeubles with their volumes, cadastre parcels, lots and formality references,
 * addresses, CH actions and the transfer request (Virement), all into a caller-supplied XmlWriter.
 * Each method writes into whatever element is currently open, so callers must open the parent
 * element first and call these methods in the order the output needs. XmlWriteImmeuble2009 drives
 * most of the file, calling in turn the address, volume, lot, other-formality and effet-relatif
 * writers. The reference writers are shared by effets relatifs and other formalities, and the
 * isRequis flag trims or adds several fields.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ZalsaRen.Common;
using static ZalsaRen.WinNotaires.Business.GapExtensions; // GetXmlValue(Enum)
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using DemandeCopie = Ralbenex.WinNotaires.Teleactes.Common.DdeCopie.DemandeCopie;
using RequisitionHF = Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHF;
using DemandeDeVirement = Ralbenex.WinNotaires.Teleactes.Common.Virement.DemandeDeVirement;
using DestinataireType = Ralbenex.WinNotaires.Teleactes.Common.Virement.DestinataireType;
using ImmeubleType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleType;
using RepresentantPersonneMoraleType = Ralbenex.WinNotaires.Teleactes.Common.Pvi.RepresentantPersonneMoraleType;

namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation
{
    public static partial class Serialisation2009
    {
        /// <summary>
        /// Writes only attributes onto the element the caller has already opened (see
        /// XmlWriteClientsRequisition2009). XmlWriter accepts attributes only before child content,
        /// so the optional adresse child element has to come last, after every attribute.
        /// Raison-sociale and categorie-juridique are always written; the other attributes are
        /// skipped when empty or unset.
        /// </summary>
        public static void XmlWritePersonneMorale2009(XmlWriter xw, PersonneMoraleType pers)
        {
            xw.WriteAttributeString("raison-sociale", pers.Raison_sociale);
            xw.WriteAttributeString("categorie-juridique", pers.CategorieJuridiqueQuatreChiffres.GetXmlValue());

            if (!String.IsNullOrEmpty(pers.Ville_siege_social)) xw.WriteAttributeString("ville-siege-social", pers.Ville_siege_social);
            if (!String.IsNullOrEmpty(pers.VilleDeclarationRCS)) xw.WriteAttributeString("ville-declaration-rcs", pers.VilleDeclarationRCS);
            // The enum member named _ means no situation was chosen, and in that case the
            // attribute is left out.
            if (pers.Situation_rcs != ZalsaRen.WinNotaires.Common.Teleactes.Enum_Situation_RCS._) xw.WriteAttributeString("situation-rcs", pers.Situation_rcs.GetXmlValue());
            if (!String.IsNullOrEmpty(pers.Immatriculation)) xw.WriteAttributeString("immatriculation", pers.Immatriculation.Trim());
            if (!String.IsNullOrEmpty(pers.Sigle)) xw.WriteAttributeString("sigle", pers.Sigle);

            if (pers.ShouldSerializeDate_depot_statuts())
                xw.WriteAttributeString("date-depot-statuts", XmlConvert.ToString(pers.Date_depot_statuts, "yyyy-MM-dd"));
            
            // The Lieu_depot_statuts value is written under the attribute name lieu-existence.
            if (!String.IsNullOrEmpty(pers.Lieu_depot_statuts)) xw.WriteAttributeString("lieu-existence", pers.Lieu_depot_statuts);

            if (pers.ShouldSerializeDate_dissolution())
                xw.WriteAttributeString("date-dissolution", XmlConvert.ToString(pers.Date_dissolution, "yyyy-MM-dd"));

            if (pers.ShouldSerializeAdresse())
                XmlWriteAdresse2009(pers.Adresse, xw, "adresse");
        }

        /// <summary>
        /// Unlike the personne morale writer, this one writes child elements inside the open
        /// element, not attributes. The categorie-juridique element is skipped when the enum holds
        /// its _ member.
        /// </summary>
        public static void XmlWriteRepresentantPersonneMorale2009(XmlWriter xw, RepresentantPersonneMoraleType pers)
        {
            if (!String.IsNullOrEmpty(pers.Raison))
                xw.WriteElementString("raison-sociale", "http://teleactes.real.not/v2009", pers.Raison);

            if (pers.CategorieJuridiqueQuatreChiffres != ZalsaRen.WinNotaires.Common.Teleactes.CategorieJuridiqueQuatreChiffres.@_)
                xw.WriteElementString("categorie-juridique", "http://teleactes.real.not/v2009", pers.CategorieJuridiqueQuatreChiffres.GetXmlValue());

            if (pers.ShouldSerializeAdresse())
                XmlWriteAdresse2009(pers.Adresse, xw, "adresse");
        }

        /// <summary>
        /// Writes one personne element per entry, each holding its trimmed identifiant attribute
        /// and exactly one child. IsPersonnePhysique decides which child: a personne_physique
        /// child, or otherwise a personne_morale child, so every entry that is not physical is
        /// written as a legal person.
        /// </summary>
        static void XmlWriteClientsRequisition2009(XmlWriter xw, ICollection<PersonneType> personneTypeCollection)
        {
            if (personneTypeCollection.Count > 0)
            {
                foreach (var p in personneTypeCollection)
                {
                    xw.WriteStartElement("personne", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009");
                    xw.WriteAttributeString("identifiant", p.Identifiant.Trim());

                    if (p.IsPersonnePhysique())
                    {
                        xw.WriteStartElement("personne_physique", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009");
                        Serialisation2009.XmlWritePersonnePhysique2009(xw, p.Personne_physique);
                        xw.WriteEndElement();
                    }
                    else
                    {
                        xw.WriteStartElement("personne_morale", "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009");
                        XmlWritePersonneMorale2009(xw, p.Personne_morale);
                        xw.WriteEndElement();
                    }

                    xw.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// écriture des informations sur les immeubles
        /// </summary>
        /// <param name="xw"></param>
        /// <param name="nameSpace"></param>
        /// <param name="nomElement"></param>
        /// <param name="immeubleTypeCollection"></param>
        /// <param name="isRequis"></param>
        static void XmlWriteImmeubles2009(XmlWriter xw, string nameSpace, string nomElement, IEnumerable<ImmeubleType> immeubleTypeCollection, bool isRequis)
        {
            foreach (var im in immeubleTypeCollection)
            {
                Serialisation2009.XmlWriteImmeuble2009(xw, nameSpace, nomElement, im, isRequis);
            }
        }


        
        /// <summary>
        /// Opens nomElement in the caller's namespace and writes the identifiant and nature
        /// attributes. It then writes the description, address, volumes, lots, other published
        /// formalities and effets relatifs, in that order, which fixes the order of the child
        /// elements. When isRequis is true, the description, lot surfaces, cadastre quartier and
        /// contenances are left out.
        /// </summary>
        public static void XmlWriteImmeuble2009(XmlWriter xw, string nameSpace, string nomElement, ImmeubleType im, bool isRequis)
        {
            
            xw.WriteStartElement(nomElement, nameSpace);
            xw.WriteAttributeString("identifiant", im.IdentifiantTa.Trim());
            xw.WriteAttributeString("nature-immeuble", im.NatureImmeubleAvecSansEdd.GetXmlValue());

            if (!isRequis && (!String.IsNullOrEmpty(im.Description)))
            {
                xw.WriteElementString("description", "http://teleactes.real.not/v2009", im.Description);
            }

            // The address is written only when present and not reported empty by IsEmpty, so a
            // blank address produces no adresse element.
            if (im.Adresse != null && !im.Adresse.IsEmpty())
                Serialisation2009.XmlWriteAdresse2009(im.Adresse, xw, "adresse");

            XmlWriteVolumes2009(xw, im, isRequis);

            if (im.ShouldSerializeLotCollection())
            {
                // Lots are sorted by Numero before being written, so the output order follows that
                // sort and not the input order.
                im.LotCollection.Sort("Numero");

                foreach (var l in im.LotCollection)
                {
                    xw.WriteStartElement("lot", "http://teleactes.real.not/v2009");
                    xw.WriteAttributeString("numero", l.Numero);
                    if (!isRequis) 
                        xw.WriteAttributeString("surface", l.Surface.ToString("####0.00", ZalsaRen.WinNotaires.Common.Constantes.US_CULTURE));
                    xw.WriteEndElement();
                }
            }

            XmlWriteAutreFormalite(xw, im.Autre_formalite_publieeCollection, nameSpace);

            XmlWriteEffetsRelatifs(xw, im, nameSpace);

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes one effet-relatif element for each entry of the immeuble's
        /// Effet_relatifCollection, in collection order.
        /// </summary>
        private static void XmlWriteEffetsRelatifs(XmlWriter xw, ImmeubleType im, string nameSpace)
        {
            foreach (var e in im.Effet_relatifCollection)
                XmlWriteEffetRelatif(xw, e, nameSpace);
        }

        /// <summary>
        /// The reference child is written only if at least one of the three reference forms is set.
        /// When more than one is set, type1 wins over type2, and type2 wins over type3, so at most
        /// one form is written. The outer element uses the fixed teleactes namespace, while
        /// reference and reference-formalite-type3 use the caller's namespace.
        /// </summary>
        private static void XmlWriteEffetRelatif(XmlWriter xw, EffetRelatifType effet, string nameSpace)
        {
            xw.WriteStartElement("effet-relatif", "http://teleactes.real.not/v2009");
            xw.WriteAttributeString("code-ch-depot", effet.Code_ch_depot);
            if (effet.Reference != null &&
                (!(effet.Reference.Reference_formalite_type1 == null && effet.Reference.Reference_formalite_type2 == null) || !string.IsNullOrEmpty(effet.Reference.Reference_formalite_type3)))
            {
                xw.WriteStartElement("reference", nameSpace);
                if (effet.Reference.Reference_formalite_type1 != null)
                    WritereferenceFormaliteType1(effet.Reference.Reference_formalite_type1, xw);
                else if (effet.Reference.Reference_formalite_type2 != null)
                    WritereferenceFormaliteType2(effet.Reference.Reference_formalite_type2, xw);
                else if (!string.IsNullOrEmpty(effet.Reference.Reference_formalite_type3))
                    xw.WriteElementString("reference-formalite-type3", nameSpace, effet.Reference.Reference_formalite_type3);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        }

        /// <summary>
        /// Uses the same one-of-three reference rule as XmlWriteEffetRelatif, but wraps it in a
        /// reference-autre-formalite element and writes one autre-formalite-publiee element per
        /// entry.
        /// </summary>
        private static void XmlWriteAutreFormalite(XmlWriter xw, IEnumerable<AutreFormalitePublieeType> autresFormalites, string nameSpace)
        {
            foreach (var af in autresFormalites)
            {
                xw.WriteStartElement("autre-formalite-publiee", "http://teleactes.real.not/v2009");
                xw.WriteAttributeString("code-ch-depot", af.Code_ch_depot);
                if (af.Reference != null &&
                    (!(af.Reference.Reference_formalite_type1 == null && af.Reference.Reference_formalite_type2 == null) || !string.IsNullOrEmpty(af.Reference.Reference_formalite_type3)))
                {
                    xw.WriteStartElement("reference-autre-formalite", nameSpace);
                    if (af.Reference.Reference_formalite_type1 != null)
                        WritereferenceFormaliteType1(af.Reference.Reference_formalite_type1, xw);
                    else if (af.Reference.Reference_formalite_type2 != null)
                        WritereferenceFormaliteType2(af.Reference.Reference_formalite_type2, xw);
                    else if (!string.IsNullOrEmpty(af.Reference.Reference_formalite_type3))
                        xw.WriteElementString("reference-formalite-type3", nameSpace, af.Reference.Reference_formalite_type3);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Only forwards to the standard volume writer.
        /// </summary>
        static void XmlWriteVolumes2009(XmlWriter xw, ImmeubleType im, bool isRequis)
        {
            XmlWriteVolume2009Standard(xw, im, isRequis);
        }

        /// <summary>
        /// Writes one volume element per entry, each with an optional trimmed numero and one
        /// cadastre child per parcel. Department code, commune code, commune, section and numero
        /// are always written, and prefixe only when non-empty.
        /// </summary>
        static void XmlWriteVolume2009Standard(XmlWriter xw, ImmeubleType im, bool isRequis)
        {
            foreach (var v in im.VolumeCollection)
            {
                xw.WriteStartElement("volume", "http://teleactes.real.not/v2009");
                if (v.ShouldSerializeNumero())
                    xw.WriteAttributeString("numero", v.Numero.Trim());
                foreach (var c in v.CadastreCollection)
                {
                    xw.WriteStartElement("cadastre", "http://teleactes.real.not/v2009");
                    xw.WriteAttributeString("code-departement", c.Code_departement.Trim());
                    xw.WriteAttributeString("code-commune", c.Code_commune.Trim());
                    xw.WriteAttributeString("commune", c.Commune);
                    if (!isRequis && !String.IsNullOrEmpty(c.Quartier)) xw.WriteAttributeString("quartier", c.Quartier);
                    if (!string.IsNullOrEmpty(c.Prefixe)) xw.WriteAttributeString("prefixe", c.Prefixe);
                    xw.WriteAttributeString("section", c.Section);
                    xw.WriteAttributeString("numero", c.Numero.Trim());

                    // pas de contenance pour les actes de départ
                    if (!isRequis)
                    {
                        if (!string.IsNullOrEmpty(c.Contenance_ha)) xw.WriteAttributeString("contenance-ha", c.Contenance_ha.Trim());
                        if (!String.IsNullOrEmpty(c.Contenance_ares)) xw.WriteAttributeString("contenance-ares", c.Contenance_ares.Trim());
                        if (!String.IsNullOrEmpty(c.Contenance_ca)) xw.WriteAttributeString("contenance-ca", c.Contenance_ca.Trim());
                    }

                    // This element exists only in requisition mode, and only when the parcel is
                    // flagged NonRenoveActif and has text. Unlike its siblings it is written with
                    // no namespace argument.
                    if (isRequis && c.NonRenoveActif && !String.IsNullOrEmpty(c.CadastreNonRenove)) xw.WriteElementString("ref-cadastrale-adresse-cadastre-non-renove", c.CadastreNonRenove);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
        }

        /// <summary>
        /// Attention : L'écriture de l'adresse n'était pas la même si l'on écrivait une formalité ou un acte de départ.
        /// On a décidé de mettre la version "Départ".
        /// </summary>
        /// <param name="adresse"></param>
        /// <param name="writer"></param>
        /// <param name="nomElement"></param>
        private static void XmlWriteAdresse2009(AdresseType adresse, XmlWriter writer, string nomElement)
        {
            writer.WriteStartElement(nomElement, "http://teleactes.real.not/v2009");
            if (!string.IsNullOrEmpty(adresse.Ligne2)) writer.WriteAttributeString("ligne2", adresse.Ligne2);
            if (!String.IsNullOrEmpty(adresse.Ligne3)) writer.WriteAttributeString("ligne3", adresse.Ligne3);
            if (!String.IsNullOrEmpty(adresse.BoitePostal)) writer.WriteAttributeString("bp", adresse.BoitePostal);
            if (!string.IsNullOrEmpty(adresse.Voie_numero)) writer.WriteAttributeString("voie-numero", adresse.Voie_numero.Trim());
            if (!String.IsNullOrEmpty(adresse.Voie_extension)) writer.WriteAttributeString("voie-extension", adresse.Voie_extension);
            if (adresse.Voie_type != ZalsaRen.WinNotaires.Common.TypeVoie._) writer.WriteAttributeString("voie-type", adresse.Voie_type.GetXmlValue());
            if (!String.IsNullOrEmpty(adresse.Voie)) writer.WriteAttributeString("voie", adresse.Voie);
            if (!string.IsNullOrEmpty(adresse.Lieu_dit)) writer.WriteAttributeString("lieu-dit", adresse.Lieu_dit);
            if (!string.IsNullOrEmpty(adresse.Code_postal)) writer.WriteAttributeString("code-postal", adresse.Code_postal.Trim());
            // 26 : dans la spec Téléactes c'est 38 qui est autorisé, mais en mode actes de départ la taille est limitée à 26.
            if (adresse.Localite.Length > 26) writer.WriteAttributeString("localite", adresse.Localite.Substring(0, 26));
            else writer.WriteAttributeString("localite", adresse.Localite);
            writer.WriteAttributeString("libelle-pays", adresse.Libelle_pays);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Requisition variant: the element is named action-ch and uses the requisition flux
        /// namespace.
        /// </summary>
        static void XmlWriteActionCH2009(RequisitionHF requisition, XmlWriter xw)
        {
            Serialisation2009.XmlWriteActionCH2009Generique(requisition.Action_ch, "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009", "action-ch", xw);
        }

        /// <summary>
        /// Copy-request variant: the element is named action-ch and uses the document-request flux
        /// namespace.
        /// </summary>
        static void XmlWriteActionCH2009(DemandeCopie demandeCopie, XmlWriter xw)
        {
            Serialisation2009.XmlWriteActionCH2009Generique(demandeCopie.Action_ch, "http://demandedoc.flux.teleactes.copernic.finances.gouv.fr/v2009", "action-ch", xw);
        }

        /// <summary>
        /// Inscription variant: the element is named actionCH in the teleactes namespace, and its
        /// data is read from Depot.ActionCH.
        /// </summary>
        static void XmlWriteActionCH2009(Ralbenex.WinNotaires.Teleactes.Common.Inscriptions.Inscription inscription, XmlWriter xw)
        {
            Serialisation2009.XmlWriteActionCH2009Generique(inscription.Depot.ActionCH, "http://teleactes.real.not/v2009", "actionCH", xw);
        }

        /// <summary>
        /// Radiation variant, same element name and namespace as the inscription one.
        /// </summary>
        static void XmlWriteActionCH2009(Ralbenex.WinNotaires.Teleactes.Common.Radiations.Radiation radiation, XmlWriter xw)
        {
            Serialisation2009.XmlWriteActionCH2009Generique(radiation.Depot.ActionCH, "http://teleactes.real.not/v2009", "actionCH", xw);
        }

        /// <summary>
        /// Simplified-radiation variant, same element name and namespace as the inscription one.
        /// </summary>
        static void XmlWriteActionCH2009(Ralbenex.WinNotaires.Teleactes.Common.Radiations.RadiationSimplifiee radiation, XmlWriter xw)
        {
            Serialisation2009.XmlWriteActionCH2009Generique(radiation.Depot.ActionCH, "http://teleactes.real.not/v2009", "actionCH", xw);
        }

        /// <summary>
        /// A NumeroAction of 0 means the numero stored inside Action_ch is used. Any other value
        /// replaces it through the WithNumeroAction writer.
        /// </summary>
        static void XmlWriteActionCH2009(ProrogationType prorogation, XmlWriter xw)
        {
            if (prorogation.NumeroAction == 0)
                Serialisation2009.XmlWriteActionCH2009Generique(prorogation.Action_ch, "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009", "action-ch", xw);
            else
                Serialisation2009.XmlWriteActionCH2009WithNumeroAction(prorogation.Action_ch, prorogation.NumeroAction, "http://prorogation.flux.teleactes.copernic.finances.gouv.fr/v2009", "action-ch", xw);
        }

        /// <summary>
        /// The wrapper takes the caller's name and namespace, but its three children always use the
        /// teleactes namespace. The numero and reference are trimmed, and all three children are
        /// always written.
        /// </summary>
        static void XmlWriteActionCH2009Generique(ActionCHType action_ch, string Namespace, string nomElement, XmlWriter xw)
        {
            xw.WriteStartElement(nomElement, Namespace);
            xw.WriteElementString("type-action", "http://teleactes.real.not/v2009", action_ch.Type_action.GetXmlValue());
            xw.WriteElementString("numero-action", "http://teleactes.real.not/v2009", action_ch.Numero_action.Trim());
            xw.WriteElementString("reference-action", "http://teleactes.real.not/v2009", action_ch.Reference_action.Trim());
            xw.WriteEndElement();
        }

        /// <summary>
        /// Same output as the generic writer except that numero-action comes from the decimal
        /// argument, left-padded with zeros to two characters; for example 5 becomes 05 and 12
        /// stays 12.
        /// </summary>
        static void XmlWriteActionCH2009WithNumeroAction(ActionCHType action_ch, decimal numeroAction, string Namespace,
                                                         string nomElement, XmlWriter xw)
        {
            xw.WriteStartElement(nomElement, Namespace);
            xw.WriteElementString("type-action", "http://teleactes.real.not/v2009", action_ch.Type_action.GetXmlValue());
            xw.WriteElementString("numero-action", "http://teleactes.real.not/v2009", numeroAction.ToString().PadLeft(2, '0').Trim());
            xw.WriteElementString("reference-action", "http://teleactes.real.not/v2009", action_ch.Reference_action.Trim());
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes a complete Virement document element in the interoperability namespace, then
        /// flushes the writer. The element order is: version, montant, libelle, date, optional
        /// codes and names, destinataires, affaire, and memo.
        /// </summary>
        public static void XmlWriteDemandeDeVirement2009(DemandeDeVirement ddevir, XmlWriter xw)
        {
            xw.WriteStartElement("Virement", "http://interoperabilite.real.not/FR/V3");
            // Declares the xsi and xsd prefixes on the root by writing attributes in the reserved
            // xmlns namespace.
            xw.WriteAttributeString("xmlns", "xsi", "http://www.w3.org/2000/xmlns/", "http://www.w3.org/2001/XMLSchema-instance");
            xw.WriteAttributeString("xmlns", "xsd", "http://www.w3.org/2000/xmlns/", "http://www.w3.org/2001/XMLSchema");

            // The version number is written as the constant 4.
            xw.WriteElementString("numero_version", "http://interoperabilite.real.not/FR/V3", "4");
            xw.WriteElementString("montant", "http://interoperabilite.real.not/FR/V3", ddevir.Montant_ForValidationOnly.Trim());

            // The label is trimmed, passed through SupprimerAccents and upper-cased before
            // filtering.
            string _Libelle_sansRegEx = ddevir.Libelle.Trim();
            _Libelle_sansRegEx = _Libelle_sansRegEx.SupprimerAccents().ToUpper();
            const string PATTERN = "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}|£§¨°²µéèçàù]*$";
            if (!string.IsNullOrEmpty(PATTERN) && PATTERN.Length > 2)
            {
                // Substring(1, Length - 2) removes the leading ^ and the trailing $ anchors, so
                // only the inner pattern is passed to RegexFilter.
                string pattern = PATTERN.Substring(1, PATTERN.Length - 2);
                _Libelle_sansRegEx = _Libelle_sansRegEx.RegexFilter(pattern);
            }

            // Caps the label at 62 characters; for example an 80-character label keeps its first
            // 62, and a 10-character one stays whole.
            var tailleMax = Math.Min(62, _Libelle_sansRegEx.Length);
            _Libelle_sansRegEx = _Libelle_sansRegEx.Substring(0, tailleMax);
            xw.WriteElementString("libelle", "http://interoperabilite.real.not/FR/V3", _Libelle_sansRegEx);
            xw.WriteElementString("date", "http://interoperabilite.real.not/FR/V3", XmlConvert.ToString(ddevir.Date, "yyyy-MM-dd"));
            if (!String.IsNullOrEmpty(ddevir.Code_Sages)) xw.WriteElementString("cd_sages", "http://interoperabilite.real.not/FR/V3", ddevir.Code_Sages.Trim());
            if (!String.IsNullOrEmpty(ddevir.Nom_affaire)) xw.WriteElementString("nom_affaire", "http://interoperabilite.real.not/FR/V3", ddevir.Nom_affaire);

            if (!String.IsNullOrEmpty(ddevir.Numero_compte)) xw.WriteElementString("numero_compte", "http://interoperabilite.real.not/FR/V3", ddevir.Numero_compte.Trim());
            if (!String.IsNullOrEmpty(ddevir.Responsable)) xw.WriteElementString("responsable", "http://interoperabilite.real.not/FR/V3", ddevir.Responsable);

            // A null or empty destinataire collection produces no destinataire elements.
            if (ddevir.DestinataireCollection != null && ddevir.DestinataireCollection.Count > 0)
            { 
                foreach (DestinataireType d in ddevir.DestinataireCollection)
                {
                    xw.WriteStartElement("destinataire", "http://interoperabilite.real.not/FR/V3");
                    xw.WriteElementString("type_transaction", "http://interoperabilite.real.not/FR/V3", d.Type_transaction.GetXmlValue());
                    xw.WriteElementString("structure_destinataire", "http://interoperabilite.real.not/FR/V3", d.Structure_destinataire.GetXmlValue());
                    if (!String.IsNullOrEmpty(d.Identifiant_destinataire)) xw.WriteElementString("identifiant_destinataire", "http://interoperabilite.real.not/FR/V3", d.Identifiant_destinataire.Trim());

                    // A destinataire amount of zero leaves out its montant element; otherwise the
                    // string from Montant_ForValidationOnly is written trimmed.
                    if (d.Montant != 0)
                        xw.WriteElementString("montant", "http://interoperabilite.real.not/FR/V3", d.Montant_ForValidationOnly.Trim());
                    if (!String.IsNullOrEmpty(d.Libelle)) xw.WriteElementString("libelle", "http://interoperabilite.real.not/FR/V3", d.Libelle);
                    xw.WriteEndElement();
                }
            }

            // Affaire is written only when it exists and has at least one property different from
            // its default. Inside it a natural person takes precedence: a legal person is written
            // only when no non-empty natural person exists. The address is handled on its own,
            // apart from that choice.
            if (ddevir.Affaire != null && !ddevir.Affaire.HasAllPropertiesSetToDefaultValues())
            {
                xw.WriteStartElement("affaire", "http://interoperabilite.real.not/FR/V3");
                
                if (ddevir.Affaire.Personne_physique != null && !ddevir.Affaire.Personne_physique.IsEmpty())
                {
                    xw.WriteStartElement("personne_physique", "http://interoperabilite.real.not/FR/V3");
                    if (!String.IsNullOrEmpty(ddevir.Affaire.Personne_physique.Civilite)) xw.WriteAttributeString("civilite", ddevir.Affaire.Personne_physique.Civilite);
                    xw.WriteAttributeString("nom", ddevir.Affaire.Personne_physique.Nom);

                    // Each first name becomes a prenom element carrying its numero and value as
                    // attributes.
                    foreach (var pr in ddevir.Affaire.Personne_physique.PrenomCollection)
                    {
                        xw.WriteStartElement("prenom", "http://interoperabilite.real.not/FR/V3");
                        xw.WriteAttributeString("numero", pr.Numero.ToString().Trim());
                        xw.WriteAttributeString("prenom", pr.Prenom);
                        xw.WriteEndElement();
                    }

                    xw.WriteEndElement();
                }
                else if (ddevir.Affaire.Personne_morale != null && !ddevir.Affaire.Personne_morale.IsEmpty())
                {
                    xw.WriteStartElement("personne_morale", "http://interoperabilite.real.not/FR/V3");
                    xw.WriteAttributeString("raison_sociale", ddevir.Affaire.Personne_morale.Raison_sociale);
                    if (!String.IsNullOrEmpty(ddevir.Affaire.Personne_morale.Immatriculation)) xw.WriteAttributeString("immatriculation", ddevir.Affaire.Personne_morale.Immatriculation.Trim());
                    xw.WriteEndElement();
                }
                // This address uses underscore attribute names and adds code_iso_pays, unlike
                // XmlWriteAdresse2009. Localite is optional here, but truncated to 26 characters
                // in the same way when present.
                if (ddevir.Affaire.Adresse != null && !ddevir.Affaire.Adresse.IsEmpty())
                {
                    xw.WriteStartElement("adresse", "http://interoperabilite.real.not/FR/V3");
                    if (!String.IsNullOrEmpty(ddevir.Affaire.Adresse.Ligne2)) xw.WriteAttributeString("ligne2", ddevir.Affaire.Adresse.Ligne2);
                    if (!String.IsNullOrEmpty(ddevir.Affaire.Adresse.Ligne3)) xw.WriteAttributeString("ligne3", ddevir.Affaire.Adresse.Ligne3);
                    if (!String.IsNullOrEmpty(ddevir.Affaire.Adresse.Voie_numero)) xw.WriteAttributeString("voie_numero", ddevir.Affaire.Adresse.Voie_numero.Trim());
                    if (!String.IsNullOrEmpty(ddevir.Affaire.Adresse.Voie_extension)) xw.WriteAttributeString("voie_extension", ddevir.Affaire.Adresse.Voie_extension);
                    if (ddevir.Affaire.Adresse.Voie_type != ZalsaRen.WinNotaires.Common.TypeVoie._) xw.WriteAttributeString("voie_type", ddevir.Affaire.Adresse.Voie_type.GetXmlValue());
                    if (!String.IsNullOrEmpty(ddevir.Affaire.Adresse.Voie)) xw.WriteAttributeString("voie", ddevir.Affaire.Adresse.Voie);
                    if (!String.IsNullOrEmpty(ddevir.Affaire.Adresse.Lieu_dit)) xw.WriteAttributeString("lieu_dit", ddevir.Affaire.Adresse.Lieu_dit);
                    if (!String.IsNullOrEmpty(ddevir.Affaire.Adresse.Code_postal)) xw.WriteAttributeString("code_postal", ddevir.Affaire.Adresse.Code_postal.Trim());
                    if (!String.IsNullOrEmpty(ddevir.Affaire.Adresse.Localite))
                    {
                        if (ddevir.Affaire.Adresse.Localite.Length > 26)
                            xw.WriteAttributeString("localite", ddevir.Affaire.Adresse.Localite.Substring(0, 26));
                        else xw.WriteAttributeString("localite", ddevir.Affaire.Adresse.Localite);
                    }

                    if (!String.IsNullOrEmpty(ddevir.Affaire.Adresse.CodeIsoPays)) xw.WriteAttributeString("code_iso_pays", ddevir.Affaire.Adresse.CodeIsoPays);
                    if (!String.IsNullOrEmpty(ddevir.Affaire.Adresse.Libelle_pays)) xw.WriteAttributeString("libelle_pays", ddevir.Affaire.Adresse.Libelle_pays);
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }

            if (!String.IsNullOrEmpty(ddevir.Memo)) xw.WriteElementString("memo", "http://interoperabilite.real.not/FR/V3", ddevir.Memo);

            xw.WriteEndElement();
            // Flush pushes any buffered output to the underlying stream once the root element is
            // closed.
            xw.Flush();
        }

        /// <summary>
        /// Writes the optional trimmed code-sages, then annee, the lettre-enliassement enum value
        /// and the trimmed numero-enliassement, all in the teleactes namespace.
        /// </summary>
        private static void WritereferenceFormaliteType1(RefType1DateType referenceFormaliteType1, XmlWriter xw)
        {
            xw.WriteStartElement("reference-formalite-type1", "http://teleactes.real.not/v2009");
            // Because of the '?.', a null reference yields null here and the test is false.
            // A null CodeSages likewise yields null and the test is false. A null reference
            // would also throw on the Annee line below.
            if (!string.IsNullOrEmpty(referenceFormaliteType1?.CodeSages?.Trim()))
                xw.WriteElementString("code-sages", "http://teleactes.real.not/v2009", referenceFormaliteType1.CodeSages.Trim());
            xw.WriteElementString("annee", "http://teleactes.real.not/v2009", referenceFormaliteType1.Annee.Trim());
            xw.WriteElementString("lettre-enliassement", "http://teleactes.real.not/v2009", referenceFormaliteType1.Lettre_enliassement.GetXmlValue());
            xw.WriteElementString("numero-enliassement", "http://teleactes.real.not/v2009", referenceFormaliteType1.Numero_enliassement.Trim());
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the optional trimmed code-sages, then the date in yyyy-MM-dd form, and the
        /// trimmed volume and numero.
        /// </summary>
        private static void WritereferenceFormaliteType2(RefType2Type referenceFormaliteType2, XmlWriter xw)
        {
            xw.WriteStartElement("reference-formalite-type2", "http://teleactes.real.not/v2009");
            if (!string.IsNullOrEmpty(referenceFormaliteType2?.CodeSages?.Trim()))
                xw.WriteElementString("code-sages", "http://teleactes.real.not/v2009", referenceFormaliteType2.CodeSages.Trim());
            xw.WriteElementString("date", "http://teleactes.real.not/v2009", XmlConvert.ToString(referenceFormaliteType2.Date, "yyyy-MM-dd"));
            xw.WriteElementString("volume", "http://teleactes.real.not/v2009", referenceFormaliteType2.Volume.Trim());
            xw.WriteElementString("numero", "http://teleactes.real.not/v2009", referenceFormaliteType2.Numero.Trim());
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes a personnes element with the disposant and beneficiaire as child elements,
        /// without namespace arguments.
        /// </summary>
        private static void XmlWrite2009Personnes(XmlWriter xw, DisposantBeneficiaireType dbt)
        {
            xw.WriteStartElement("personnes");
            xw.WriteElementString("disposant", dbt.Disposant);
            xw.WriteElementString("beneficiaire", dbt.Beneficiaire);
            xw.WriteEndElement();
        }

        public static void XmlWrite2009Droits(XmlWriter xw, Droits2008Collection droits)
        {
            // The (string)null cast selects the three-argument overload whose third parameter is a
            // string, passing null for it.
            Serialisation2009.XmlWrite2009Droits(xw, droits, (string)null);
        }
    }
}

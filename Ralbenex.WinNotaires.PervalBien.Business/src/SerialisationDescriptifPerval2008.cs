using System;
using System.IO;
using System.Text;
using System.Xml;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using Format = ZalsaRen.WinNotaires.Common.Constantes.Format;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
    /// <summary>Cette classe fournit des méthodes pour sérialiser un descriptif d'immeuble
    /// PERVAL en descriptif PERVAL version 2008</summary>
    public class SerialisationDescriptifPerval2008 : SerialisationPervalBase2008
    {
        #region constructeur
        /// <summary>
        /// The constructor is protected, so instances are created only through the static Serialize
        /// methods or a subclass, each bound to a single writer.
        /// </summary>
        protected SerialisationDescriptifPerval2008(XmlWriter xw)
            : base(xw)
        { }
        #endregion

        /// <summary>
        /// Sérialise un descriptif d'immeuble PERVAL en descriptif PERVAL version 2008 dans un fichier.
        /// </summary>
        public static string Serialize(Descriptif desc)
        {
            // Writes to the temporary folder under the fixed name test.xml, so each call through
            // this overload replaces the file left by the previous one.
            return Serialize(desc, null);
        }

        /// <summary>
        /// Sérialise un descriptif d'immeuble PERVAL en descriptif PERVAL version 2008 dans un fichier.
        /// </summary>
        /// <param name="desc">descriptif à sérialier</param>
        /// <param name="filename">fichier où sérialiser.
        /// Si filename est null, le fichier est créé dans le répertoire temporaire</param>
        /// <returns>nom du fichier généré</returns>
        public static string Serialize(Descriptif desc, string filename)
        {
            // An empty string is handled the same way as null, so both end up in the temporary
            // folder as test.xml.
            if (string.IsNullOrEmpty(filename))
                filename = Path.Combine(ParametresIni.RepertoireTemporaire, "test.xml");
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CheckCharacters = true;
            settings.Encoding = Encoding.UTF8;
            settings.Indent = true;
            settings.OmitXmlDeclaration = false;
            settings.ConformanceLevel = ConformanceLevel.Document;

            XmlWriter xw = XmlWriter.Create(filename, settings);
            if (xw != null)
            {
                // Each call uses a new serializer and a new writer, so no state is shared between
                // two serialisations.
                SerialisationDescriptifPerval2008 s = new SerialisationDescriptifPerval2008(xw);
                // This writes the whole document, from the root element to its end, before the
                // writer is flushed and closed.
                s.XmlWriteDescriptif(desc);
                xw.Flush();
                // Close ends the writer and releases the output file.
                xw.Close();
                return filename;
            }

            // Null is returned only when no writer was obtained; otherwise the path that was used
            // is returned.
            return null;
        }

        /// <summary>
        /// Sérialise un descriptif d'immeuble PERVAL en descriptif PERVAL version 2008 en chaîne de caractères.
        /// </summary>
        /// <param name="desc">descriptif à sérialier</param>
        /// <returns>chaine de caractères sérialisée</returns>
        public static string SerializeToString(Descriptif desc)
        {
            return SerializeToString(desc, false);
        }

        /// <summary>
        /// Passing true drops the XML declaration, which is useful when the result is embedded in
        /// another document; otherwise the output matches what the file overload writes.
        /// </summary>
        public static string SerializeToString(Descriptif desc, bool omitXmlDeclaration)
        {
            // Sérialisation en mémoire
            using (MemoryStream ms = new MemoryStream())
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.CheckCharacters = true;
                settings.Encoding = Encoding.UTF8;
                settings.Indent = true;
                settings.OmitXmlDeclaration = omitXmlDeclaration;
                settings.ConformanceLevel = ConformanceLevel.Document;

                XmlWriter xw = XmlWriter.Create(ms, settings);
                if (xw != null)
                {
                    SerialisationDescriptifPerval2008 s = new SerialisationDescriptifPerval2008(xw);
                    s.XmlWriteDescriptif(desc);
                    // Flush pushes any buffered output into the memory stream before it is read
                    // back.
                    xw.Flush();
                    xw.Close();

                    // Conversion en chaîne de caractères
                    string data;
                    // XmlWriterSettings.CloseOutput defaults to false, so closing the writer above
                    // leaves the memory stream open and readable here.
                    using (StreamReader reader = new StreamReader(ms, Encoding.UTF8))
                    {
                        // The writer leaves the stream positioned at its end, so it must be
                        // rewound before reading or ReadToEnd returns an empty string.
                        ms.Seek(0, SeekOrigin.Begin);
                        // The writer emits a UTF-8 byte order mark, and the StreamReader
                        // recognises and drops it, so the returned string does not start with that
                        // mark.
                        data = reader.ReadToEnd();
                    }
                    return data;
                }
            }
            // Null is returned only when no writer was obtained for the memory stream.
            return null;
        }

        #region Sérialisation des descriptifs

        /// <summary>
        /// Sérialise un descriptif
        /// </summary>
        protected virtual void XmlWriteDescriptif(Descriptif des)
        {
            // The root element is qualified with the pb prefix, and every child below is written
            // in the same namespace through nsPerval.
            xw.WriteStartElement("pb", "descriptif", nsPerval);
            // Espace de noms par défaut
            xw.WriteAttributeString("xmlns", "pb", null, nsPerval);
            // The xsi prefix is declared here because the schemaLocation attribute written just
            // after it uses that prefix.
            xw.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");

            // Informations sur le schéma du fichier serialisé
            xw.WriteAttributeString("xsi", "schemaLocation",
               null,
                          @"http://perval-bien.real.not/v2008 ..\..\..\Schemas\perval2008\real\perval-bien-2008_descriptif.xsd");

            // 1 Identification de l’immeuble
            xw.WriteElementString("identifiant-immeuble", nsPerval, des.IdentifiantImmeuble.Trim());

            // A NonRenseigné value leaves the element out entirely rather than writing an empty
            // value. The same rule applies to every enum checked against NonRenseigné below.
            if (des.EtiquettePerformance != EnumEtiquetteEnergie._)
                xw.WriteElementString("etiquette-energie", nsPerval, des.EtiquettePerformance.GetXmlValue());
            if (des.EtiquetteClimat != EnumEtiquetteClimat._)
                xw.WriteElementString("etiquette-climat", nsPerval, des.EtiquetteClimat.GetXmlValue());

            // 3 Nature de la mutation
            xw.WriteElementString("nat_mut", nsPerval, des.NatureMutation.GetXmlValue());

            // 4 Identification du vendeur 
            // 5 Identification de l’acquéreur 
            foreach (Vendeur v in des.Vendeurs)
            {
                // Each seller produces its own vendeur element. An empty collection writes none.
                XmlWriteVendeur(v);
            }

            // 6 Type d’indivision vendeurs
            if (des.TypeIndivisionVendeurs != EnumTypeIndivision._)
                xw.WriteElementString("v_typ_ind", nsPerval, des.TypeIndivisionVendeurs.GetXmlValue());

            // 7 Nombre de bénéficiaires 
            // 8 Age d’un bénéficiaire 
            if (des.NombreBeneficiaires > 0)
                xw.WriteElementString("nb_benef", nsPerval, des.NombreBeneficiaires.ToString());
            // Ages are written one element per entry, whether or not nb_benef was written. An
            // empty list produces no age_benef element.
            foreach (AgeBeneficiaireType age in des.AgesBeneficiaires)
            {
                xw.WriteElementString("age_benef", nsPerval, age.Age.ToString());
            }

            // Buyers are written only after the beneficiary elements, so the output order follows
            // the order of the statements in this method, not the order of the numbered field
            // comments.
            foreach (Acquereur a in des.Acquereurs)
            {
                XmlWriteAcquereur(a);
            }

            // 9 Type de propriété
            xw.WriteElementString("typ_prop", nsPerval, des.TypePropriete.GetXmlValue());
            // 10 Dénominateur du type de propriété 
            if (!string.IsNullOrEmpty(des.DenominateurTypePropriete))
                xw.WriteElementString("denom_typprop", nsPerval, des.DenominateurTypePropriete.ToString());
            // 11 Numérateur du type de propriété 
            if (!string.IsNullOrEmpty(des.NumerateurTypePropriete))
                xw.WriteElementString("num_typprop", nsPerval, des.NumerateurTypePropriete.ToString());

            // 12 Type de bien
            xw.WriteElementString("typ_bien", nsPerval, des.Selecteur.TypeBien.GetXmlValue());

            // 13 Type de la mutation précédente
            if (des.TypeMutationPrecedente != EnumTypeMutationPrecedente._)
            {
                // The date of the previous transfer is written only inside this branch, so it is
                // never output without typ_mutprec.
                xw.WriteElementString("typ_mutprec", nsPerval, des.TypeMutationPrecedente.GetXmlValue());
                // DateTime.MinValue stands for "no date", so typ_mutprec can be written without
                // dat_mutprec.
                if (des.DateMutationPrecedente != DateTime.MinValue)
                    xw.WriteElementString("dat_mutprec", nsPerval, XmlConvert.ToString(des.DateMutationPrecedente, "yyyy-MM-dd"));
            }

            // 14 Bien en copropriété
            xw.WriteElementString("copropriete", nsPerval, des.IsBienEnCopropriete ? "true" : "false");

            // 15 Condition d’occupation du bien 
            xw.WriteElementString("cod_occup", nsPerval, des.CodeOccupation.GetXmlValue());
            // 16 Occupé par le vendeur 
            if (!string.IsNullOrEmpty(des.OccupeParLeVendeur.ToString()))
                xw.WriteElementString("on_occup_v", nsPerval, des.OccupeParLeVendeur.ToString().ToLower());
            // 17 Occupé par l’acquéreur 
            xw.WriteElementString("on_occup_a", nsPerval, des.OccupeParLAcquereur.ToString().ToLower());

            // 18 Type de bail
            // 19 Date de début de bail 
            // 20 Durée de bail 
            if (des.TypeBail != EnumTypeBail._)
            {
                // The start date and the duration are written only when a lease type is set. A
                // MinValue date or a duration of zero or less is left out.
                xw.WriteElementString("typ_bail", nsPerval, des.TypeBail.GetXmlValue());
                if (des.DateDebutBail != DateTime.MinValue)
                    xw.WriteElementString("dat_deb_bail", nsPerval, XmlConvert.ToString(des.DateDebutBail, "yyyy-MM-dd"));
                // A duration of zero is treated as unknown and is not written.
                if (des.DureeBail > 0)
                    xw.WriteElementString("duree_bail", nsPerval, des.DureeBail.ToString());
            }

            // 21 Montant du loyer
            if (des.MontantLoyer != null)
                xw.WriteElementString("mnt_loyer", nsPerval,
                                                   des.MontantLoyerDecimal
                                                    .ToString(Format.MONETAIRE_10_2, Constantes.US_CULTURE));
            // 22 Type de négociation
            if (des.TypeNegociation != EnumTypeNegociation._)
                xw.WriteElementString("typ_nego", nsPerval, des.TypeNegociation.GetXmlValue());

            // 23 Base TVA
            // 24 Taux de TVA
            xw.WriteElementString("base_tva", nsPerval,
                                              des.BaseTvaDecimal.ToString(Format.MONETAIRE_10_2, Constantes.US_CULTURE));
            // Rates use their own two-decimal format rather than the currency format. For example,
            // a rate of 19.6 is written with a dot separator under the US culture.
            xw.WriteElementString("taux_tva", nsPerval, 
                                              des.TauxTVADecimal.ToString(Format.TAUX_3_2, Constantes.US_CULTURE));

            // 25 Montant des meubles
            xw.WriteElementString("mnt_meubles", nsPerval, 
                                                 des.MontantMeublesDecimal.ToString(Format.MONETAIRE_10_2, Constantes.US_CULTURE));

            // 26 Valeur des meubles inclus
            xw.WriteElementString("on_meubles", nsPerval, des.ValeurMeublesInclus.ToString().ToLower());

            // 27 Valeur de privation de jouissance
            if (des.ValeurPrivationJouissance.HasValue)
                xw.WriteElementString("mnt_privjoui", nsPerval,
                                                      des.ValeurPrivationJouissanceDecimal
                                                          .ToString(Format.MONETAIRE_10_2, Constantes.US_CULTURE));
            // 28 Montant de la commission d’agence
            xw.WriteElementString("mnt_comagence", nsPerval,
                                                   des.MontantCommissionAgenceDecimal
                                                       .ToString(Format.MONETAIRE_10_2, Constantes.US_CULTURE));
			// 29 Commission agence incluse
			xw.WriteElementString("on_comagence", nsPerval,
												  des.CommissionAgenceInclusForSerializationOnly.ToString().ToLower());
			// 30 Présence de viager
            xw.WriteElementString("on_viager", nsPerval, des.PresenceViager.ToString().ToLower());
            // The lump sum and the annuity capital are written only when a life annuity is
            // present, and each only if it has a value.
            if (des.PresenceViager)
            {
                // 31 Montant du bouquet
                if (des.MontantBouquet != null)
                    xw.WriteElementString("mnt_bouquet", nsPerval,
                                                        des.MontantBouquetDecimal
                                                            .ToString(Format.MONETAIRE_10_2, Constantes.US_CULTURE));
                // 32 Montant du capital total des rentes ou versements
                if (des.MontantRente != null)
                    xw.WriteElementString("mnt_rente", nsPerval,
                                                       des.MontantRenteDecimal
                                                           .ToString(Format.MONETAIRE_10_2, Constantes.US_CULTURE));
            }

            // 33 Présence de crédit
            xw.WriteElementString("on_credit", nsPerval, des.PresenceCredit.ToString().ToLower());
            // 34 Montant du crédit
            // 35 Banque
            foreach (Pret pret in des.Prets)
            {
                // One pret element is written per loan, independently of the on_credit flag
                // written just above.
                XmlWritePret(pret);
            }

            // 37 Destination du bien après acquisition
            if (des.DestinationBienApresAcquisition != EnumTypeDestination._)
                xw.WriteElementString("destination_a", nsPerval, des.DestinationBienApresAcquisition.GetXmlValue());

            // 38 Taux de la taxe communale
            if (des.TauxTaxeCommunale != null)
                xw.WriteElementString("taux-com", nsPerval,
                                                 des.TauxTaxeCommunaleDecimal
                                                     .ToString(Format.TAUX_3_3, Constantes.US_CULTURE));
            // 39 Taux de la taxe départementale
            if (des.TauxTaxeDepartementale != null)
                xw.WriteElementString("taux-dep", nsPerval,
                                                 des.TauxTaxeDepartementaleDecimal
                                                     .ToString(Format.TAUX_3_3, Constantes.US_CULTURE));

            // 40 Taux de la taxe nouvelle
            if (des.TauxTaxeNouvelle != null)
                xw.WriteElementString("taux-nouv", nsPerval,
                                                 des.TauxTaxeNouvelleDecimal
                                                     .ToString(Format.TAUX_3_3, Constantes.US_CULTURE));

            // 41 Taux de la taxe de l'État
            if (des.TauxTaxeEtat != null)
                xw.WriteElementString("taux-etat", nsPerval,
                                                  des.TauxTaxeEtatDecimal
                                                      .ToString(Format.TAUX_3_3, Constantes.US_CULTURE));
            // 42 Type d’affectation
            if (des.AffectationVendeur != EnumTypeDestination._)
                xw.WriteElementString("affectation_v", nsPerval, des.AffectationVendeur.GetXmlValue());

            // 43 TPF
            xw.WriteElementString("on_tpf", nsPerval, des.TaxePubliciteFonciere.ToString().ToLower());
            // 44 Commentaire complémentaire
            if (!string.IsNullOrEmpty(des.CommentaireComplementaire))
                xw.WriteElementString("txt_commentaire", nsPerval, des.CommentaireComplementaire);

            // The property detail is written last, after every descriptive field, so it closes the
            // sequence inside the root element.
            XmlWriteDetailBien(des.Selecteur);

            // Closes the root descriptif element. It must match the WriteStartElement at the top
            // of this method.
            xw.WriteEndElement();
        }

        /// <summary>
        /// Sérialise un sélecteur de détails de bien
        /// </summary>
        protected virtual void XmlWriteDetailBien(SelecteurDetailBien db)
        {
            xw.WriteStartElement("detail_bien", nsPerval);
            // Only the first non-null detail, in this order, is written. If several are set, the
            // others are ignored. If none is set, an empty detail_bien element is still written.
            if (db.Appartement != null) XmlWriteAppartement(db.Appartement);
            else if (db.Maison != null) XmlWriteMaison(db.Maison);
            else if (db.TerrainNonAgricole != null) XmlWriteTerrainNonAgricole(db.TerrainNonAgricole);
            else if (db.Local != null) XmlWriteLocal(db.Local);
            else if (db.DiversAnnexes != null) XmlWriteDiversAnnexes(db.DiversAnnexes);
            else if (db.AutreCas != null) XmlWriteAutreCas(db.AutreCas);
            else if (db.Garage != null) XmlWriteGarage(db.Garage);
            else if (db.BienAgricole != null) XmlWriteBienAgricole(db.BienAgricole);
            else if (db.BienViticole != null) XmlWriteBienViticole(db.BienViticole);
            else if (db.Immeuble != null) XmlWriteImmeuble(db.Immeuble);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Sérialise un vendeur
        /// </summary>
        protected virtual void XmlWriteVendeur(Vendeur v)
        {
            // The identifier is written first inside each seller, before the personal-status
            // fields.
            xw.WriteStartElement("vendeur", nsPerval);
            xw.WriteElementString("identifiant", nsPerval, v.Identifiant);
            // 4.2 Qualité
            xw.WriteElementString("v_qual", nsPerval, v.Qualite.GetXmlValue());
            // 4.10 Situation matrimoniale
            // 4.11 Nature de l'activité exercée 
            // 4.12 Activité professionnelle 
            if (v.Qualite == QualitePersonne.Particulier)
            {
                // GetXmlValue may return an empty string for an unset status; in that case the
                // element is skipped instead of being written empty.
                if (!string.IsNullOrEmpty(v.StatutMatrimonial.GetXmlValue()))
                    xw.WriteElementString("v_matri", nsPerval, v.StatutMatrimonial.GetXmlValue());
                // Marital status, occupation and socio-professional category are written only for
                // natural persons, never for legal entities.
                if (!string.IsNullOrEmpty(v.Profession))
                    xw.WriteElementString("v_metier", nsPerval, v.Profession);
                if (!string.IsNullOrEmpty(v.CategorieSocioProfesionnelle.GetXmlValue()))
                    xw.WriteElementString("v_prof", nsPerval, v.CategorieSocioProfesionnelle.GetXmlValue());
            }
            // 4.13 Nationalité
            foreach (string nat in v.Nationalites)
            {
                // Empty or null nationality entries are skipped, so a list holding only blanks
                // writes no v_nat element.
                if (!string.IsNullOrEmpty(nat))
                    xw.WriteElementString("v_nat", nsPerval, nat);
            }

            xw.WriteEndElement();
        }
        /// <summary>
        /// Sérialise un acquéreur
        /// </summary>
        protected virtual void XmlWriteAcquereur(Acquereur a)
        {
            // The buyer mirrors the seller element with a_ prefixed names; keep the two methods in
            // step when a field changes.
            xw.WriteStartElement("acquereur", nsPerval);
            xw.WriteElementString("identifiant", nsPerval, a.Identifiant);
            // 4.2 Qualité
            xw.WriteElementString("a_qual", nsPerval, a.Qualite.GetXmlValue());
            // 4.10 Situation matrimoniale
            // 4.11 Nature de l'activité exercée 
            // 4.12 Activité professionnelle 
            if (a.Qualite == QualitePersonne.Particulier)
            {
                // An empty XML value for the status means it is unset, so nothing is written.
                if (!string.IsNullOrEmpty(a.StatutMatrimonial.GetXmlValue()))
                    xw.WriteElementString("a_matri", nsPerval, a.StatutMatrimonial.GetXmlValue());
                if (!string.IsNullOrEmpty(a.Profession))
                    xw.WriteElementString("a_metier", nsPerval, a.Profession);
                if (!string.IsNullOrEmpty(a.CategorieSocioProfesionnelle.GetXmlValue()))
                    xw.WriteElementString("a_prof", nsPerval, a.CategorieSocioProfesionnelle.GetXmlValue());
            }
            // 4.13 Nationalité
            foreach (string nat in a.Nationalites)
            {
                // Blank nationalities are skipped, as they are for sellers.
                if (!string.IsNullOrEmpty(nat))
                    xw.WriteElementString("a_nat", nsPerval, nat);
            }

            xw.WriteEndElement();
        }
        /// <summary>
        /// Sérialise un prêt
        /// </summary>
        protected virtual void XmlWritePret(Pret p)
        {
            // The amount and the bank name are always both written, even when the bank name is
            // empty.
            xw.WriteStartElement("pret", nsPerval);
            // 34.2 Montant 
            xw.WriteElementString("mnt_credit", nsPerval,
                                               p.MontantCreditDecimal
                                                 .ToString(Format.MONETAIRE_10_2, Constantes.US_CULTURE));
            // 34.3 Banque
            xw.WriteElementString("nom_banque", nsPerval, p.CodeBanque);
            // Closes the pret element, so each loan is self-contained.
            xw.WriteEndElement();
        }

        #endregion

        #region Sérialisation des détails de bien

        /// <summary>
        /// Sérialise le détail de bien Appartement
        /// </summary>
        protected virtual void XmlWriteAppartement(Appartement o)
        {
            // This uses the same numbering scheme as the property form. The write order below is
            // the order of the output elements.
            xw.WriteStartElement("appartement", nsPerval);
            // "15.2 Indicateur état futur achèvement"
            xw.WriteElementString("on_efa", nsPerval, o.EtatFuturAchevement.ToString().ToLower());
            // "15.3 Type de l’état futur achèvement"
            if (o.EtatFuturAchevement && o.EtatFuturAchevement4_1 != EnumTypeEtatFuturAchevement._)
                xw.WriteElementString("typ_efa", nsPerval, o.EtatFuturAchevement4_1.GetXmlLibelle());
            // "15.4 Indicateur primo accédant"
            xw.WriteElementString("on_primoacc", nsPerval, o.PrimoAccedant.ToString().ToLower());
            // "15.5 Type d’appartement"
            xw.WriteElementString("typ_app", nsPerval, o.TypeAppartement.GetXmlValue());
            // "15.6 Nombre de pièces principales"
            xw.WriteElementString("nbr_pieces", nsPerval, o.NombrePiecesPrincipalesInteger.ToString());
            // "15.7 Superficie habitable"
            xw.WriteElementString("srf_hab", nsPerval, o.SurfaceHabitableInteger.ToString());
            // "15.8 Indicateur mesure mètre professionnel"
            xw.WriteElementString("on_metre", nsPerval, o.MetreProfessionnel.ToString().ToLower());
            // "15.9 Nombre de chambres de service"
            xw.WriteElementString("nbr_chambres_service", nsPerval, o.NombreChambreServiceInteger.ToString());
            // "15.10 Nombre de WC"
            if (o.NombreWc != null) xw.WriteElementString("nbr_wc", nsPerval, o.NombreWc.ToString());
            // "15.11 Nombre de salle de bain"
            xw.WriteElementString("nbr_sdb", nsPerval, o.NombreSdbInteger.ToString());
            // "15.12 Indicateur présence d’un chauffage central"
            xw.WriteElementString("on_chauffage_central", nsPerval, o.ChauffageCentral.ToString().ToLower());
            // "15.13 Nombre de parking"
            xw.WriteElementString("nbr_parkings", nsPerval, o.NombreParkingInteger.ToString());
            // "15.14 Nombre de niveaux"
            xw.WriteElementString("nbr_niveau", nsPerval, o.NombreNiveauDecimal.ToString("##0.0", Constantes.US_CULTURE));
            // "15.15 Usage"
            xw.WriteElementString("cod_usage", nsPerval, o.Usage.GetXmlValue());
            // "15.16 Année de construction"
            if (!string.IsNullOrEmpty(o.AnneeConstruction))
                xw.WriteElementString("aa_construction", nsPerval, o.AnneeConstruction.Trim());
            // "15.17 Epoque de construction"
            xw.WriteElementString("cod_const", nsPerval, o.EpoqueConstruction.GetXmlValue());
            // "15.18 Présence d’un ascenceur"
            xw.WriteElementString("oni_ascenseur", nsPerval, o.PresenceAscenseur.GetXmlValue());
            // "15.19 Etat"
            if (o.Etat != EnumEtat._) xw.WriteElementString("cod_etat", nsPerval, o.Etat.GetXmlValue());
            // "15.20 Vue"
            if (o.CodeVue != TypeVue._)
                xw.WriteElementString("cod_vue", nsPerval, o.CodeVue.GetXmlValue());
            // "15.21 Orientation"
            if (o.CodeOrientation != EnumOrientation._)
                xw.WriteElementString("cod_orientation", nsPerval, o.CodeOrientation.GetXmlValue());
            // "15.23 Présence de locaux annexes"
            xw.WriteElementString("on_annexes", nsPerval, o.PresenceLocauxAnnexes.ToString().ToLower());
            // "15.24 Nombre de caves"
            xw.WriteElementString("nbr_cave", nsPerval, o.NombreCavesInteger.ToString());
            // "15.25 Indicateur presence de terrasse"
            xw.WriteElementString("on_terrasse", nsPerval, o.PresenceTerrasse.ToString().ToLower());
            // "15.26 Indicateur présence de balcon"
            xw.WriteElementString("on_balcon", nsPerval, o.PresenceBalcon.ToString().ToLower());
            // "15.27 Indicateur présence de loggia"
            xw.WriteElementString("on_loggia", nsPerval, o.PresenceLoggia.ToString().ToLower());
            // "15.28 Indicateur présence de cellier"
            xw.WriteElementString("on_cellier", nsPerval, o.PresenceCellier.ToString().ToLower());
            // "15.29 Indicateur présence de jardin"
            xw.WriteElementString("on_jardin", nsPerval, o.PresenceJardin.ToString().ToLower());
            // "15.30 Indicateur présence de piscine"
            xw.WriteElementString("on_piscine", nsPerval, o.PresencePiscine.ToString().ToLower());
            // "15.31 Indicateur présence de grenier"
            xw.WriteElementString("on_grenier", nsPerval, o.PresenceGrenier.ToString().ToLower());
            // "15.32 Montant des frais de copropriété"
            if (o.FraisCopro != null) xw.WriteElementString("mnt_fraiscop", nsPerval,
                                                            o.FraisCoproDecimal.ToString(Format.MONETAIRE_10_2, Constantes.US_CULTURE));
            // "15.33 Indicateur première mutation"
            xw.WriteElementString("on_1eremut", nsPerval, o.PremiereMutation.ToString().ToLower());
            // "15.34 Indicateur ayant moins de 5 ans"
            xw.WriteElementString("on_moins5ans", nsPerval, o.MoinsDe5Ans.ToString().ToLower());

            // Closes the appartement element opened at the start of this method.
            xw.WriteEndElement();
        }

        /// <summary>
        /// The house detail; elements are written in the order of the statements below.
        /// </summary>
        protected virtual void XmlWriteMaison(Maison o)
        {
            xw.WriteStartElement("maison", nsPerval);
            // "14.1 Indicateur état futur achèvement"
            xw.WriteElementString("on_efa", nsPerval, o.EtatFuturAchevement.ToString().ToLower());
            // "14.2 Indicateur primo accédant"
            xw.WriteElementString("on_primoacc", nsPerval, o.PrimoAccedant.ToString().ToLower());
            // "14.3 Type de maison"
            xw.WriteElementString("typ_mai", nsPerval, o.TypeMaison.GetXmlValue());
            // "14.4 Nombre de pièces principales"
            xw.WriteElementString("nbr_pieces", nsPerval, o.NombrePiecesPrincipalesInteger.ToString());
            // "14.5 Superficie habitable"
            xw.WriteElementString("srf_hab", nsPerval, o.SurfaceHabitableInteger.ToString());
            // "14.6 Indicateur mesure mètre professionnel"
            xw.WriteElementString("on_metre", nsPerval, o.MetreProfessionnel.ToString().ToLower());
            // "14.7 Nombre de WC"
            if (o.NombreWc != null) xw.WriteElementString("nbr_wc", nsPerval, o.NombreWc.ToString());
            // "14.8 Nombre de salle de bain"
            xw.WriteElementString("nbr_sdb", nsPerval, o.NombreSdbInteger.ToString());
            // 14.9 Nombre de parking
            xw.WriteElementString("nbr_parkings", nsPerval, o.NombreParkingInteger.ToString());
            // "14.10 Indicateur dépendance"
            xw.WriteElementString("on_dependance", nsPerval, o.PresenceDependance.ToString().ToLower());
            // "14.11 Nombre de bâtiments" (si dépendance)
            if (o.PresenceDependance && o.NombreBatiments != null)
                xw.WriteElementString("nbr_bat", nsPerval, o.NombreBatimentsInteger.ToString());
            // "14.12 Indicateur terrain non bati"
            xw.WriteElementString("on_ternonbati", nsPerval, o.TerrainNonBati.ToString().ToLower());
            // "14.13 Nombre de niveaux"
            xw.WriteElementString("nbr_niveau", nsPerval, o.NombreNiveau.ToString());
            // "14.14 Usage"
            xw.WriteElementString("cod_usage", nsPerval, o.Usage.GetXmlValue());
            // "14.15 Année de construction"
            if (!string.IsNullOrEmpty(o.AnneeConstruction))
                xw.WriteElementString("aa_construction", nsPerval, o.AnneeConstruction.Trim());
            // "14.16 Epoque de construction"
            xw.WriteElementString("cod_const", nsPerval, o.EpoqueConstruction.GetXmlValue());
            // "14.17 Etat"
            if (o.Etat != EnumEtat._) xw.WriteElementString("cod_etat", nsPerval, o.Etat.GetXmlValue());
            // "14.18 Situation"
            if (o.Situation != TypeVue._)
                xw.WriteElementString("cod_sit", nsPerval, o.Situation.GetXmlValue());
            // "14.19 Orientation"
            if (o.Orientation != EnumOrientation._)
                xw.WriteElementString("cod_orientation", nsPerval, o.Orientation.GetXmlValue());
            // "14.20 Indicateur présence de sous sol"
            xw.WriteElementString("on_soussol", nsPerval, o.SousSol.ToString().ToLower());
            // "14.21 Indicateur présence de cave"
            xw.WriteElementString("on_cave", nsPerval, o.PresenceCave.ToString().ToLower());
            // "14.22 Indicateur présence de grenier"
            xw.WriteElementString("on_grenier", nsPerval, o.PresenceGrenier.ToString().ToLower());
            // "14.23 Indicateur présence de terrasse"
            xw.WriteElementString("on_terrasse", nsPerval, o.PresenceTerrasse.ToString().ToLower());
            // "14.24 Indicateur présence de balcon"
            xw.WriteElementString("on_balcon", nsPerval, o.PresenceBalcon.ToString().ToLower());
            // "14.25 Indicateur présence de piscine"
            xw.WriteElementString("on_piscine", nsPerval, o.PresencePiscine.ToString().ToLower());
            // "14.26 Superficie de la piscine" (sil y a piscine)
            if (o.PresencePiscine && o.SurfacePiscine != null)
                xw.WriteElementString("srf_piscine", nsPerval, o.SurfacePiscine.ToString());

            // "14.27 Indicateur présence de cellier"
            xw.WriteElementString("on_cellier", nsPerval, o.PresenceCellier.ToString().ToLower());

            // "14.28 Indicateur présence d’anneau"
            xw.WriteElementString("on_anneau", nsPerval, o.PresenceAnneau.ToString().ToLower());
            // "14.29 Indicateur présence d’étang"
            xw.WriteElementString("on_etang", nsPerval, o.PresenceEtang.ToString().ToLower());
            // "14.30 Indicateur présence de tennis"
            xw.WriteElementString("on_tennis", nsPerval, o.PresenceTennis.ToString().ToLower());
            // "14.31 Indicateur première mutation"
            xw.WriteElementString("on_1eremut", nsPerval, o.PremiereMutation.ToString().ToLower());
            // "14.32 Indicateur ayant moins de 5 ans"
            xw.WriteElementString("on_moins5ans", nsPerval, o.MoinsDe5Ans.ToString().ToLower());

            // Closes the maison element.
            xw.WriteEndElement();
        }

        /// <summary>
        /// Sérialise le détail de bien Terrain non agricole
        /// </summary>
        protected virtual void XmlWriteTerrainNonAgricole(TerrainNonAgricole o)
        {
            // Land detail: the zoning and density fields are optional, while the usage, demolition
            // and servicing codes are always written.
            xw.WriteStartElement("terrain_non_agricole", nsPerval);
            // "13.1 Usage"
            xw.WriteElementString("cod_usage", nsPerval, o.UsageTerrain.GetXmlValue());
            // "13.2 Indicateur bâtiment à démolir"
            xw.WriteElementString("oni_encombre", nsPerval, o.BatimentADemolir.GetXmlValue());
            // "13.3 Viabilité"
            xw.WriteElementString("cod_viabilite", nsPerval, o.Viabilite.GetXmlValue());
            // "13.4 Plan d'occupation des sols"
            if (o.PlanOccupationSol != EnumPOS._) xw.WriteElementString("tx_pos", nsPerval, o.PlanOccupationSol.GetXmlValue());
            // "13.5 Taux COS"
            if (o.TauxCOS != null) xw.WriteElementString("tx_cos", nsPerval,
                                                         o.TauxCOSDecimal.ToString(Format.TAUX_3_3, Constantes.US_CULTURE));
            // "13.6 Surface hors oeuvre S.H.O.N"
            if (o.SurfaceHorsOeuvre != null)
                xw.WriteElementString("srf_shon_m2", nsPerval,
                                                     o.SurfaceHorsOeuvreInteger
                                                      .ToString(Format.NUMERIQUE_1_10, Constantes.US_CULTURE));

            // "13.7 Largeur de facade sur la rue principale"
            if (o.LargeurFacade != null)
                xw.WriteElementString("nbr_largeur_m", nsPerval,
                    o.LargeurFacadeInteger.ToString());


            // Closes the terrain_non_agricole element.
            xw.WriteEndElement();
        }

        /// <summary>
        /// Sérialise le détail de bien Local
        /// </summary>
        protected virtual void XmlWriteLocal(Local o)
        {
            // For commercial premises, the surface and floor fields are written only when they are
            // filled in.
            xw.WriteStartElement("local", nsPerval);
            // "27.1 Indicateur état futur d’achèvement"
            xw.WriteElementString("on_efa", nsPerval, o.EtatFuturAchevement.ToString().ToLower());
            // "27.2 Usage du local principal"
            xw.WriteElementString("cod_usage", nsPerval, o.Usage.GetXmlValue());
            // "27.3 Superficie du local principal"
            if (o.SurfaceLocalPrincipal != null)
                xw.WriteElementString("srf_local_princ", nsPerval,
                                                         o.SurfaceLocalPrincipalInteger.ToString(Format.NUMERIQUE_1_5, Constantes.US_CULTURE));
            // "27.4 Indicateur mesure mètre professionnel"
            xw.WriteElementString("on_metre", nsPerval, o.MetreProfessionnel.ToString().ToLower());
            // "27.5 Niveaux du local principal"
            if (o.EtageLocalPrincipal != null) xw.WriteElementString("niv_local_princ", nsPerval,
                                                                    o.EtageLocalPrincipalDecimal
                                                                     .ToString(Format.MONETAIRE_3_1, Constantes.US_CULTURE));
            // "27.6 Indicateur présence d’un ascenceur"
            xw.WriteElementString("on_ascenseur", nsPerval, o.PresenceAscenseur.ToString().ToLower());
            // "27.7 Nombre de parking"
            if (o.NombreParking != null) xw.WriteElementString("nbr_parking", nsPerval, o.NombreParking.ToString());
            // "27.8 Surface de terrain"
            if (o.SurfaceTerrain != null) xw.WriteElementString("srf_ter", nsPerval, o.SurfaceTerrain.ToString());
            // "27.9 Indicateur présence de locaux annexes"
            xw.WriteElementString("on_annexes", nsPerval, o.PresenceLocalAnnexe.ToString().ToLower());
            // "27.10 Surface des annexes" (si annexes)
            if (o.PresenceLocalAnnexe && o.SurfaceLocalAnnexe != null)
                xw.WriteElementString("srf_annexes", nsPerval, o.SurfaceLocalAnnexe.ToString());
            // "27.11 Indicateur présence de réserves"
            xw.WriteElementString("on_reserves", nsPerval, o.PresenceReserve.ToString().ToLower());
            // "27.12 Indicateur présence de cave"
            xw.WriteElementString("on_cave", nsPerval, o.PresenceCave.ToString().ToLower());
            // "27.13 Indicateur présence de cellier"
            xw.WriteElementString("on_cellier", nsPerval, o.PresenceCellier.ToString().ToLower());
            // "27.14 Indicateur aire de stationnement"
            xw.WriteElementString("on_aire_statio", nsPerval, o.AireStationnement.ToString().ToLower());
            // "27.15 Année de construction"
            if (!string.IsNullOrEmpty(o.AnneeConstruction))
                xw.WriteElementString("aa_construction", nsPerval, o.AnneeConstruction.Trim());
            // "27.16 Epoque de construction"
            xw.WriteElementString("cod_const", nsPerval, o.EpoqueConstruction.GetXmlValue());
            // "27.17 Indicateur première mutation"
            xw.WriteElementString("on_1eremut", nsPerval, o.PremiereMutation.ToString().ToLower());
            // "27.18 Indicateur ayant moins de 5 ans"
            xw.WriteElementString("on_moins5ans", nsPerval, o.MoinsDe5Ans.ToString().ToLower());

            // Closes the local element.
            xw.WriteEndElement();
        }

        /// <summary>
        /// Sérialise le détail de bien Diverses annexes
        /// </summary>
        protected virtual void XmlWriteDiversAnnexes(DiversAnnexes o)
        {
            // This detail holds a single field, the annex type.
            xw.WriteStartElement("divers_annexes", nsPerval);
            // The annex type is always written, even when no value was chosen for it.
            xw.WriteElementString("typ_annexe", nsPerval, o.TypeAnnexe.GetXmlValue());
            xw.WriteEndElement();
        }

        /// <summary>
        /// Sérialise le détail de bien Autre cas
        /// </summary>
        protected virtual void XmlWriteAutreCas(AutreCas o)
        {
            // All four counts are always written; this relies on the Integer property for each
            // value.
            xw.WriteStartElement("autre_cas", nsPerval);

            // "12.2 Nombre d’appartements"
            xw.WriteElementString("nbr_ap", nsPerval, o.NombreAppartementsInteger.ToString());
            // "12.3 Nombre de maisons"
            xw.WriteElementString("nbr_ma", nsPerval, o.NombreMaisonInteger.ToString());
            // "12.4 Nombre de garages"
            xw.WriteElementString("nbr_ga", nsPerval, o.NombreGarageInteger.ToString());
            // "12.5 Nombre de locaux à usage d’activités"
            xw.WriteElementString("nbr_la", nsPerval, o.NombreLocauxActiviteInteger.ToString());
            // "12.6 Indicateur de lots de co-propriété"
            xw.WriteElementString("on_copro", nsPerval, o.LotsDeCopro.ToString().ToLower());
            // Closes the autre_cas element.
            xw.WriteEndElement();
        }

        /// <summary>
        /// Sérialise le détail de bien Garage
        /// </summary>
        protected virtual void XmlWriteGarage(Garage o)
        {
            // The garage level uses the same one-decimal format as the apartment level. For
            // example, -1 gives "-1.0".
            xw.WriteStartElement("garage", nsPerval);
            // "21.1 Indicateur état futur d’achèvement"
            xw.WriteElementString("on_efa", nsPerval, o.EtatFuturAchevement.ToString().ToLower());
            // "21.2 Type de garage"
            xw.WriteElementString("typ_gar", nsPerval, o.TypeGarage.GetXmlValue());
            // "21.3 Niveau"
            xw.WriteElementString("num_niveau", nsPerval, o.EtageDecimal.ToString("##0.0", Constantes.US_CULTURE));
            // "21.4 Nombre de places"
            xw.WriteElementString("nbr_parking", nsPerval, o.NombrePlacesInteger.ToString());
            // "21.5 Surface du garage"
            if (o.SurfaceGarage != null)
                xw.WriteElementString("srf_ter", nsPerval, o.SurfaceGarageInteger.ToString());
            // "21.6 Année de construction"
            if (!string.IsNullOrEmpty(o.AnneeConstruction))
                xw.WriteElementString("aa_construction", nsPerval, o.AnneeConstruction);
            // "21.7 Epoque de construction"
            xw.WriteElementString("cod_const", nsPerval, o.EpoqueConstruction.GetXmlValue());
            // "21.8 Indicateur première mutation"
            xw.WriteElementString("on_1eremut", nsPerval, o.PremiereMutation.ToString().ToLower());
            // "21.9 Indicateur ayant moins de 5 ans"
            xw.WriteElementString("on_moins5ans", nsPerval, o.MoinsDe5Ans.ToString().ToLower());

            // Closes the garage element.
            xw.WriteEndElement();
        }

        /// <summary>
        /// Sérialise le détail de bien Bien agricole
        /// </summary>
        protected virtual void XmlWriteBienAgricole(BienAgricole o)
        {
            // Agricultural property; the elements are written in the order of the statements
            // below, not in the order of the field numbers.
            xw.WriteStartElement("bien_agricole", nsPerval);
            // "22.12 Type de bien agricole"
            xw.WriteElementString("typ_agr", nsPerval, o.TypeBienAgricole.GetXmlValue());
            // "22.4 Indicateur bâtiment à usage d’habitation"
            xw.WriteElementString("oni_bat_habit", nsPerval, o.BatimentPourHabitation.GetXmlValue());
            // "22.5 Indicateur bâtiment à usage d’exploitation"
            xw.WriteElementString("oni_bat_exploit", nsPerval, o.BatimentPourExploitation.GetXmlValue());
            // "22.6 Bâtiment spécialisé"
            if (!string.IsNullOrEmpty(o.BatimentSpecialise))
                xw.WriteElementString("bat_spec", nsPerval, o.BatimentSpecialise);
            // "22.8 Superficie des parcelles bâties"
            xw.WriteElementString("srf_batie_m2", nsPerval, o.SurfaceParcellesBatiesInteger.ToString());
            // "22.9 Indicateur présence de terres agricoles"
            xw.WriteElementString("oni_terres_agricoles", nsPerval, o.PresenceTerresAgricoles.GetXmlValue());
            // "22.13 Type des terres"
            foreach (EnumTypeTerres terre in o.TypeTerres)
            {
                // One typ_terres element per land type. An empty list writes none, while the
                // surface is still written.
                xw.WriteElementString("typ_terres", nsPerval, terre.GetXmlValue());
            }
            // "22.16 Surface en hectares"
            xw.WriteElementString("srf_terresagricoles_ca", nsPerval,
                                        o.SurfaceTerresAgricolesInteger.ToString());
            // "22.10 Droit à produire"
            if (o.DroitsAProduire != EnumDroitProduire._)
                xw.WriteElementString("droit_aproduire", nsPerval, o.DroitsAProduire.GetXmlValue());
            // "22.11 Indicateur présence de bois"
            xw.WriteElementString("oni_bois", nsPerval, o.PresenceBois.GetXmlValue());
            // "22.17 Type de bois"
            foreach (EnumTypeBois bois in o.TypeBois)
            {
                // One typ_bois element per wood type. An empty list writes none.
                xw.WriteElementString("typ_bois", nsPerval, bois.GetXmlValue());
            }
            // "22.18 Surface en hectares"
            xw.WriteElementString("srf_terresboisees_ca", nsPerval,
                                        o.SurfaceTotalBoisInteger.ToString());

            // Closes the bien_agricole element.
            xw.WriteEndElement();
        }

        /// <summary>
        /// Sérialise le détail de bien Bien viticole
        /// </summary>
        protected virtual void XmlWriteBienViticole(BienViticole o)
        {
            // Wine-growing property; the elements are written in the order of the statements
            // below, not in the order of the field numbers.
            xw.WriteStartElement("bien_viticole", nsPerval);
            // "23.26 Type de bien viticole"
            xw.WriteElementString("typ_vig", nsPerval, o.TypeBienViticole.GetXmlValue());
            // "23.4 Indicateur bâtiment à usage d’habitation"
            xw.WriteElementString("oni_bat_habit", nsPerval, o.BatimentPourHabitation.GetXmlValue());
            // "23.5 Indicateur bâtiment à usage d’exploitation"
            xw.WriteElementString("oni_bat_exploit", nsPerval, o.BatimentPourExploitation.GetXmlValue());
            // "23.6 Surface bâtie"
            xw.WriteElementString("srf_batie", nsPerval, o.SurfaceParcellesBatiesInteger.ToString());
            // "23.7 Indicateur vignes sur la propriété"
            xw.WriteElementString("oni_vignes", nsPerval, o.VignesOni.GetXmlValue());
            // "23.20 Surface vignes"
            xw.WriteElementString("srf_ter_viticoles", nsPerval, o.SurfaceVignesInteger.ToString());
            // "23.22 Cepages"
            foreach (EnumTypeCepage cepage in o.Cepages)
            {
                // One cod_cepage element per grape variety.
                xw.WriteElementString("cod_cepage", nsPerval, cepage.GetXmlValue());
            }
            // "23.19 Age moyen des vignes"
            if (o.AgeMoyenVignes != null)
                xw.WriteElementString("age_vignes", nsPerval, o.AgeMoyenVignesInteger.ToString());
            // "23.21 Indicateur d’arrachage immminent"
            xw.WriteElementString("on_arrachage", nsPerval, o.ArrachageImminent.ToString().ToLower());
            // "23.8 AOC"
            xw.WriteElementString("oni_aoc", nsPerval, o.AocOni.GetXmlValue());
            // "23.9 VDQS"
            xw.WriteElementString("oni_vdqs", nsPerval, o.VdqsOni.GetXmlValue());
            // "23.10 VQPRD"
            xw.WriteElementString("oni_vqprd", nsPerval, o.VqprdOni.GetXmlValue());
            // "23.11 Appellations"
            foreach (string appellation in o.Appelations)
            {
                // Appellations are written as they are, one element each, with no filtering of
                // empty entries.
                xw.WriteElementString("lib_appellation", nsPerval, appellation);
            }
            // "23.23 marque"
            xw.WriteElementString("oni_marque", nsPerval, o.MarqueOni.GetXmlValue());
            // "23.24 Libellé de la marque vendue"
            if (!string.IsNullOrEmpty(o.LibelleMarqueVendue))
                xw.WriteElementString("lib_marque", nsPerval, o.LibelleMarqueVendue);
            // "23.12 Taux de raisins rouges"
            if (o.TauxRaisinsRouges != null)
                xw.WriteElementString("tx_vinrouge", nsPerval,
                                                     o.TauxRaisinsRougesDecimal.ToString(Format.TAUX_3_2, Constantes.US_CULTURE));
            // "23.13 Taux de raisins blancs"
            if (o.TauxRaisinsBlancs != null)
                xw.WriteElementString("tx_vinblanc", nsPerval,
                                                      o.TauxRaisinsBlancsDecimal.ToString(Format.TAUX_3_2, Constantes.US_CULTURE));
            // "23.25 vignifié sur la propriété"
            xw.WriteElementString("on_alapropriete", nsPerval, o.VignifiePropriete.ToString().ToLower());
            // "23.14 ONI terrains à vignes"
            xw.WriteElementString("oni_ter_vignes", nsPerval, o.TerresAVignesOni.GetXmlValue());
            // "23.15 Zone d’appartenance à l’appelation"
            xw.WriteElementString("oni_zone_appellation", nsPerval, o.TerresZoneAppellationOni.GetXmlValue());
            // "23.17 Surface des terres à vignes"
            xw.WriteElementString("srf_terresvignes", nsPerval, o.SurfaceTerresAVigneInteger.ToString());
            // "23.27 Indicateur présence de terres agricoles"
            xw.WriteElementString("on_ter_agricoles", nsPerval, o.PresenceTerresAgricoles.ToString().ToLower());
            // The agricultural land surface is written whenever it has a value, independently of
            // the presence flag written just above.
            if (o.SurfaceTerresAgricoles != null)
                // "23.28 Surface terrain agricole"
                xw.WriteElementString("srf_ter_agricoles", nsPerval, o.SurfaceTerresAgricolesInteger.ToString());
            // "23.29 Indicateur presence de bois"
            xw.WriteElementString("oni_bois", nsPerval, o.PresenceBois.GetXmlValue());
            // The wood surface is likewise written only when it has a value, whatever the
            // PresenceBois indicator says.
            if (o.SurfaceTotalBois != null)
                // "23.30 Surface totale des bois"
                xw.WriteElementString("srf_ter_boisees", nsPerval, o.SurfaceTotalBoisInteger.ToString());
            // Closes the bien_viticole element.
            xw.WriteEndElement();
        }

        /// <summary>
        /// Sérialise le détail de bien Immeuble
        /// </summary>
        protected virtual void XmlWriteImmeuble(Immeuble o)
        {
            // Whole building; elements are written in the order of the statements below.
            xw.WriteStartElement("immeuble", nsPerval);
            // "16.1 Indicateur état futur achèvement"
            xw.WriteElementString("on_efa", nsPerval, o.EtatFuturAchevement.ToString().ToLower());
            // "16.2 Type d’état futur achèvement"
            if (o.EtatFuturAchevement)
                xw.WriteElementString("typ_efa", nsPerval, o.EtatFuturAchevement4_1.GetXmlLibelle());
            // "16.3 Nombre de bâtiments"
            xw.WriteElementString("nbr_bat", nsPerval, o.NombreBatimentsInteger.ToString());
            // "16.4 Nombre de niveaux supérieurs principaux"
            xw.WriteElementString("nbr_nivsup_bp", nsPerval, o.NombreNiveauxSuppInteger.ToString());
            // "16.5 Nombre de niveaux inférieurs principaux"
            xw.WriteElementString("nbr_nivinf_bp", nsPerval, o.NombreNiveauxInfInteger.ToString());
            // "16.6 Indicateur présence d’un ascenseur"
            xw.WriteElementString("oni_ascenseur", nsPerval, o.PresenceAscenseur.GetXmlValue());
            // "16.7 Nombre de niveaux supérieurs secondaires"
            xw.WriteElementString("nbr_nivsup_bs", nsPerval, o.NombreNiveauxSuppSecondaireInteger.ToString());
            // "16.8 Nombre de niveaux inférieurs secondaires"
            xw.WriteElementString("nbr_nivinf_bs", nsPerval, o.NombreNiveauxInfSecondaireInteger.ToString());
            // "16.9 Nombre de logements"
            xw.WriteElementString("nbr_logements", nsPerval, o.NombreLogementsInteger.ToString());
            // "16.10 Nombre de locaux à usage d’activités"
            xw.WriteElementString("nbr_locauxactivite", nsPerval, o.NombreLocauxActiviteInteger.ToString());
            // "16.11 Surface de plancher HSDOP"
            xw.WriteElementString("srf_sdhop_m2", nsPerval, 
                                  o.SdhopInteger.ToString(Format.NUMERIQUE_1_5, Constantes.US_CULTURE));
            // "16.12 Surface bâtie au sol"
            xw.WriteElementString("srf_batie_m2", nsPerval,
                                  o.SurfaceBatieSolInteger.ToString(Format.NUMERIQUE_1_5, Constantes.US_CULTURE));
            // "16.13 Usage"
            xw.WriteElementString("cod_usage", nsPerval, o.Usage.GetXmlValue());
            // "16.14 Indicateur aire de stationnement"
            xw.WriteElementString("on_aire_statio", nsPerval, o.AireStationnement.ToString().ToLower());
            // "16.15 Nombre de parking"
            xw.WriteElementString("nbr_parking", nsPerval, o.NombreParkingInteger.ToString());
            // "16.16 Indicateur présence de chauffage central"
            xw.WriteElementString("on_chauffage_central", nsPerval, o.ChauffageCentral.ToString().ToLower());
            // "16.17 Année de construction"
            if (!string.IsNullOrEmpty(o.AnneeConstruction)) xw.WriteElementString("aa_construction", nsPerval, o.AnneeConstruction);
            // "16.18 Epoque de construction"
            xw.WriteElementString("cod_const", nsPerval, o.EpoqueConstruction.GetXmlValue());
            // "16.19 Indicateur première mutation"
            xw.WriteElementString("on_1eremut", nsPerval, o.PremiereMutation.ToString().ToLower());
            // "16.20 Indicateur ayant moins de 5 ans"
            xw.WriteElementString("on_moins5ans", nsPerval, o.MoinsDe5Ans.ToString().ToLower());

            // Closes the immeuble element.
            xw.WriteEndElement();
        }
        #endregion
    }
}

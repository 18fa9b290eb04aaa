using System;
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;
using System.Xml;
using Ralbenex.WinNotaires.Teleactes.Common;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation.EtatCivil
{
    /// <summary>
    /// Writes the civil-status request message; every method appends to the writer it is given and
    /// none of them checks the writer's state.
    /// </summary>
    public static class SerialisationEtatCivilV5
    {
        #region Ecriture
        /// <summary>
        /// Single entry point for the whole message; it only forwards to XmlWritMessageDemande.
        /// </summary>
        public static void XmlWriteFlux(FluxEtatCivil flux, XmlWriter xmlWriter)
        {
            XmlWritMessageDemande(flux, xmlWriter);
        }

        /// <summary>
        /// Order of the children matters: header, requester, qualification, then event, then record
        /// holders. WriteEndDocument closes every element still open, including message_demande.
        /// </summary>
        public static void XmlWritMessageDemande(FluxEtatCivil flux, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("message_demande", "http://xml.ants.interieur.gouv.fr/schema");

            // flux.DemandeEtatCivil is dereferenced here before the null check further down, so
            // that check never protects these three calls.
            XmlWritEnTeteDemande(flux.DemandeEtatCivil.Entete, xmlWriter, "");

            XmlWritDemandeur(flux.DemandeEtatCivil.Demandeur, xmlWriter);

            // An empty startElement selects the UTC date format for date_demande, matching the
            // header.
            XmlWritQualificationDemande(flux.DemandeEtatCivil.QualificationDemande, xmlWriter, "");

            //Evenement physiquement après la partie titulaire, il a été remonté
            if (flux.DemandeEtatCivil != null && flux.DemandeEtatCivil.QualificationDemande != null && flux.DemandeEtatCivil.QualificationDemande.TypeActe != TypeActeEC.Undefined)
                XmlWritEvenementDemande(flux.DemandeEtatCivil.Evenement, xmlWriter);

            // The event is written before the holders although it follows them in the source data;
            // its position is moved up to match the order the message expects.
            XmlWritTitulaire(flux.DemandeEtatCivil.TitulaireCollection, xmlWriter);

            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// An empty or null startElement writes "entete_demande" with the date in UTC; any other
        /// name is used as the element name and the date keeps its local offset.
        /// </summary>
        public static void XmlWritEnTeteDemande(EnteteDemande enTete, XmlWriter xmlWriter, string startElement)
        {
            bool withDateSystemLocalTime =false;
            if (string.IsNullOrEmpty(startElement))
            {
                xmlWriter.WriteStartElement("entete_demande");
            }
            else
            {
                xmlWriter.WriteStartElement(startElement);
                withDateSystemLocalTime = true;
            }
            // UTC form example: 14:30 local at UTC+2 becomes "2016-04-08T12:30:00Z". The local
            // form is XmlConvert output with the offset, e.g. "2016-04-08T14:30:00+02:00".
            if (withDateSystemLocalTime)
                xmlWriter.WriteElementString("date_systeme", XmlConvert.ToString(enTete.Horodatage, XmlDateTimeSerializationMode.Local));
            else 
                xmlWriter.WriteElementString("date_systeme", enTete.Horodatage.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));
            // The four identifiers are trimmed and therefore must not be null; an empty string
            // still writes an empty element.
            xmlWriter.WriteElementString("identifiant_systeme", enTete.IdSysteme.Trim());
            xmlWriter.WriteElementString("libelle_systeme", enTete.LibSysteme.Trim());
            xmlWriter.WriteElementString("identifiant_demande", enTete.IdDemande.Trim());
            xmlWriter.WriteElementString("contexte_demande", enTete.ContexteDemande.Trim());
            xmlWriter.WriteElementString("version_format", enTete.VersionFormat.GetDescriptionOfEnum());
            xmlWriter.WriteEndElement();
        }

        public static void XmlWritDemandeur(Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.DemandeurType demandeur, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("demandeur");

            xmlWriter.WriteElementString("identifiant_demandeur", demandeur.Identifiant.Trim());
            xmlWriter.WriteElementString("qualite", demandeur.Qualite.Trim());

            xmlWriter.WriteElementString("nom", demandeur.Nom.Trim());

            if (!string.IsNullOrEmpty(demandeur.Telephone))
                xmlWriter.WriteElementString("telephone", demandeur.Telephone.Trim());
            if (!string.IsNullOrEmpty(demandeur.Mail))
                xmlWriter.WriteElementString("mail", demandeur.Mail.Trim());

            if (demandeur.Adresse != null)
                XmlWritAdresseDemandeur(demandeur.Adresse, xmlWriter);

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Each address field is trimmed before the emptiness test, so a null field throws while a
        /// whitespace-only field is skipped.
        /// </summary>
        public static void XmlWritAdresseDemandeur(DemandeurAdresse adresse, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("adresse");
            if (!string.IsNullOrEmpty(adresse.Destinataire.Trim()))
                xmlWriter.WriteElementString("destinataire", adresse.Destinataire.Trim());
            if (!string.IsNullOrEmpty(adresse.Point_de_remise.Trim()))
                xmlWriter.WriteElementString("point_de_remise", adresse.Point_de_remise.Trim());
            if (!string.IsNullOrEmpty(adresse.Batiment.Trim()))
                xmlWriter.WriteElementString("batiment", adresse.Batiment.Trim());
            if (!string.IsNullOrEmpty(adresse.Voie.Trim()))
                xmlWriter.WriteElementString("voie", adresse.Voie.Trim());
            if (!string.IsNullOrEmpty(adresse.Mention_distribution.Trim()))
                xmlWriter.WriteElementString("mention_distribution", adresse.Mention_distribution.Trim());
            if (!string.IsNullOrEmpty(adresse.Code_postal.Trim()))
                xmlWriter.WriteElementString("code_postal", adresse.Code_postal.Trim());
            if (!string.IsNullOrEmpty(adresse.Commune.Trim()))
                xmlWriter.WriteElementString("commune", adresse.Commune.Trim());
            // The country is the only address field that is upper-cased.
            if (!string.IsNullOrEmpty(adresse.Pays.Trim()))
                xmlWriter.WriteElementString("pays", adresse.Pays.Trim().ToUpper());
            xmlWriter.WriteEndElement();
        }
     
        /// <summary>
        /// Unlike the header, the element name is always "qualification_demande"; startElement only
        /// switches date_demande between local time (non-empty) and UTC (empty).
        /// </summary>
        public static void XmlWritQualificationDemande(QualificationDemandeType qualification, XmlWriter xmlWriter, string startElement)
        {
            bool withDateDemandeLocalTime = false;
            if (!string.IsNullOrEmpty(startElement)) 
                withDateDemandeLocalTime = true;

            xmlWriter.WriteStartElement("qualification_demande");
            xmlWriter.WriteElementString("reference_demande", qualification.RefDemande);
            if (withDateDemandeLocalTime)
                xmlWriter.WriteElementString("date_demande", XmlConvert.ToString(qualification.DateDemande, XmlDateTimeSerializationMode.Local));
            else
                xmlWriter.WriteElementString("date_demande", qualification.DateDemande.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));
            // The same TypeActe supplies both the code and the label.
            xmlWriter.WriteStartElement("type_acte");

            xmlWriter.WriteElementString("code_type", qualification.TypeActe.GetXmlLibelle());
            xmlWriter.WriteElementString("libelle_type", qualification.TypeActe.GetDescriptionOfEnum());
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("motif");
            xmlWriter.WriteElementString("code_motif", qualification.CodeMotif);
            xmlWriter.WriteElementString("libelle_motif", qualification.LibMotif);
            xmlWriter.WriteEndElement();

            if (!string.IsNullOrEmpty(qualification.Complement))
                xmlWriter.WriteElementString("complement", qualification.Complement);

            xmlWriter.WriteEndElement();
        }
      
        public static void XmlWritEvenementDemande(EvenementType Evenement, XmlWriter xmlWriter)
        {
            // The whole event is omitted when it, its place or its date is missing, and no partial
            // element is written.
            if (Evenement != null && Evenement.Lieu != null && Evenement.DateEvenement != null)
            {
                xmlWriter.WriteStartElement("evenement");
                XmlWritEvenementDateEvenement(Evenement.DateEvenement, xmlWriter);
                XmlWritEvenementLieuEvenement(Evenement.Lieu, xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }

        public static void XmlWritEvenementDateEvenement(dateJourMoisHeureNonObligatoiresType date, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("date");
            if (!string.IsNullOrEmpty(date.Jour))
                xmlWriter.WriteElementString("jour", date.Jour);
            if (!string.IsNullOrEmpty(date.Mois))
                xmlWriter.WriteElementString("mois", date.Mois);
            // Annee is trimmed for the test, so it must not be null, but it is written untrimmed.
            if (!string.IsNullOrEmpty(date.Annee.Trim()))
                xmlWriter.WriteElementString("annee", date.Annee);
            if (!string.IsNullOrEmpty(date.Heures))
                xmlWriter.WriteElementString("heures", date.Heures);
            if (!string.IsNullOrEmpty(date.Minutes))
                xmlWriter.WriteElementString("minutes", date.Minutes);
            xmlWriter.WriteEndElement();
        }

        public static void XmlWritEvenementLieuEvenement(LieuObligatoireType lieu, XmlWriter xmlWriter)
        {
            // Libelle_pays and Libelle_commune are trimmed for the test and must not be null; the
            // other place fields may be null.
            xmlWriter.WriteStartElement("adresse");
            if (!string.IsNullOrEmpty(lieu.Numero_voie))
                xmlWriter.WriteElementString("numero_voie", lieu.Numero_voie);
            if (!string.IsNullOrEmpty(lieu.Libelle_voie))
                xmlWriter.WriteElementString("libelle_voie", lieu.Libelle_voie);
            if (!string.IsNullOrEmpty(lieu.Libelle_pays.Trim()))
                xmlWriter.WriteElementString("libelle_pays", lieu.Libelle_pays.ToUpper());
            if (!string.IsNullOrEmpty(lieu.Code_commune))
                xmlWriter.WriteElementString("code_commune", lieu.Code_commune);
            if (!string.IsNullOrEmpty(lieu.Libelle_commune.Trim()))
                xmlWriter.WriteElementString("libelle_commune", lieu.Libelle_commune);
            if (!string.IsNullOrEmpty(lieu.Departement))
                xmlWriter.WriteElementString("departement", lieu.Departement);
            xmlWriter.WriteEndElement();
        }
       
        /// <summary>
        /// Withdrawn holders are skipped without consuming a number, so the "ordre" values stay
        /// consecutive from 1. Example: with holders A, withdrawn B and C, A gets 1 and C gets 2.
        /// </summary>
        public static void XmlWritTitulaire(TitulaireTypeV5Collection titulaireColl, XmlWriter xmlWriter)
        {
            int cptOrdreIdx = 0;
            foreach (Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.TitulaireTypeV5 titulaire in titulaireColl)
            {
                if (titulaire.RetraitTitulaire)
                    continue;

                xmlWriter.WriteStartElement("titulaire");
                cptOrdreIdx++;
                xmlWriter.WriteAttributeString("ordre", cptOrdreIdx.ToString());

                // The name is trimmed for the test and must not be null, but it is written as
                // entered.
                if (!string.IsNullOrEmpty(titulaire.Nom.Trim()))
                    xmlWriter.WriteElementString("nom", titulaire.Nom);


                // First names are numbered from 1 in collection order.
                if (titulaire.Prenoms_Collection != null && titulaire.Prenoms_Collection.Count >= 1)
                {
                    xmlWriter.WriteStartElement("prenoms");
                    int cptOrdre = 0;
                    foreach(prenomType pre in titulaire.Prenoms_Collection)
                    {
                        cptOrdre++;
                        xmlWriter.WriteStartElement("prenom");
                        xmlWriter.WriteAttributeString("ordre", cptOrdre.ToString());
                        xmlWriter.WriteString(pre.Prenom);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }

                //08/04/2016 : interdiction de sexe "non renseigne".
                if (titulaire.Sexe != Sexe.I)
                {
                    xmlWriter.WriteElementString("sexe", titulaire.Sexe.ToString());
                }
                // The "naissance" element opens only if a date part or a place part follows. The
                // same conditions are repeated below to choose which children to write, so both
                // copies must be changed together or the element nesting breaks.
                bool withNaissance = false;
                if (!(string.IsNullOrEmpty(titulaire.JourNaissance) && string.IsNullOrEmpty(titulaire.MoisNaissance)) ||
                    !string.IsNullOrEmpty(titulaire.AnneeNaissance))
                {
                    withNaissance = true;
                }
                if (!((string.IsNullOrEmpty(titulaire.Libelle_paysNaissance) && string.IsNullOrEmpty(titulaire.Code_communeNaissance) && string.IsNullOrEmpty(titulaire.Libelle_communeNaissance))) ||
                  !string.IsNullOrEmpty(titulaire.DepartementNaissance))
                {
                    withNaissance = true;
                }
                if(withNaissance)
                    xmlWriter.WriteStartElement("naissance");

                if (!(string.IsNullOrEmpty(titulaire.JourNaissance) && string.IsNullOrEmpty(titulaire.MoisNaissance)) ||
                    !string.IsNullOrEmpty(titulaire.AnneeNaissance))
                {
                    xmlWriter.WriteStartElement("date");
                    if (!string.IsNullOrEmpty(titulaire.JourNaissance))
                        xmlWriter.WriteElementString("jour", titulaire.JourNaissance);
                    if (!string.IsNullOrEmpty(titulaire.MoisNaissance))
                        xmlWriter.WriteElementString("mois", titulaire.MoisNaissance);
                    if (!string.IsNullOrEmpty(titulaire.AnneeNaissance))
                        xmlWriter.WriteElementString("annee", titulaire.AnneeNaissance);
                    xmlWriter.WriteEndElement();
                }

                if (!((string.IsNullOrEmpty(titulaire.Libelle_paysNaissance) && string.IsNullOrEmpty(titulaire.Code_communeNaissance) && string.IsNullOrEmpty(titulaire.Libelle_communeNaissance))) ||
                    !string.IsNullOrEmpty(titulaire.DepartementNaissance))
                {

                    xmlWriter.WriteStartElement("commune");
                    if (!string.IsNullOrEmpty(titulaire.Libelle_paysNaissance))
                        xmlWriter.WriteElementString("libelle_pays", titulaire.Libelle_paysNaissance.ToUpper());
                    if (!string.IsNullOrEmpty(titulaire.Code_communeNaissance))
                        xmlWriter.WriteElementString("code_commune", titulaire.Code_communeNaissance);
                    if (!string.IsNullOrEmpty(titulaire.Libelle_communeNaissance))
                        xmlWriter.WriteElementString("libelle_commune", titulaire.Libelle_communeNaissance);
                    if (!string.IsNullOrEmpty(titulaire.DepartementNaissance))
                        xmlWriter.WriteElementString("departement", titulaire.DepartementNaissance);
                    xmlWriter.WriteEndElement();
                }
                if(withNaissance)
                    xmlWriter.WriteEndElement();

                // "parents" is always written, even when it is empty, and it closes before the
                // closing "titulaire" element.
                xmlWriter.WriteStartElement("parents");
                if (titulaire.Parents_Collection != null && titulaire.Parents_Collection.Count >= 1)
                {
                    int cptOrdre = 0;
                    foreach (PersonneType parent in titulaire.Parents_Collection)
                    {
                        cptOrdre++;
                        xmlWriter.WriteStartElement("parent");
                        xmlWriter.WriteAttributeString("ordre", cptOrdre.ToString());
                        XmlWritPersonne(parent, xmlWriter);
                        xmlWriter.WriteEndElement();
                    }
                }
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes only the children of a person; the caller opens and closes the surrounding
        /// "parent" element.
        /// </summary>
        public static void XmlWritPersonne(PersonneType personne, XmlWriter xmlWriter)
        {
            xmlWriter.WriteElementString("nom", personne.Nom);

            if (personne.Prenoms_Collection != null && personne.Prenoms_Collection.Count >= 1)
            {
                xmlWriter.WriteStartElement("prenoms");
                int cptOrdre = 0;
                foreach (prenomType pre in personne.Prenoms_Collection)
                {
                    cptOrdre++;
                    xmlWriter.WriteStartElement("prenom");
                    xmlWriter.WriteAttributeString("ordre", cptOrdre.ToString());
                    xmlWriter.WriteString(pre.Prenom);
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }

            //08/04/2016 : interdiction de sexe "non renseigne".
            if (personne.Sexe != Sexe.I)
            {
                xmlWriter.WriteElementString("sexe", personne.Sexe.ToString());
            }
            bool withNaissance = false;
            if (!(string.IsNullOrEmpty(personne.JourNaissance) && string.IsNullOrEmpty(personne.MoisNaissance)) ||
                !string.IsNullOrEmpty(personne.AnneeNaissance))
            {
                withNaissance = true;
            }
            // Unlike the holder, a country of exactly "france" (lowercase) with no commune code or
            // name counts as no place at all, unless a department is given.
            if (!((string.IsNullOrEmpty(personne.Libelle_paysNaissance) || (personne.Libelle_paysNaissance == "france")) && (string.IsNullOrEmpty(personne.Code_communeNaissance) && string.IsNullOrEmpty(personne.Libelle_communeNaissance))) ||
              !string.IsNullOrEmpty(personne.DepartementNaissance))
            {
                withNaissance = true;
            }
            // A known death status also opens "naissance", even when it has no date or place
            // child. The "decede" element itself is written after "naissance" closes.
            if (personne.Decede != YesNoIndetermine.I)
            {
                withNaissance = true;
            }
            if (withNaissance)
                xmlWriter.WriteStartElement("naissance");

            if (!(string.IsNullOrEmpty(personne.JourNaissance) && string.IsNullOrEmpty(personne.MoisNaissance)) ||
                !string.IsNullOrEmpty(personne.AnneeNaissance))
            {
                xmlWriter.WriteStartElement("date");
                if (!string.IsNullOrEmpty(personne.JourNaissance))
                    xmlWriter.WriteElementString("jour", personne.JourNaissance);
                if (!string.IsNullOrEmpty(personne.MoisNaissance))
                    xmlWriter.WriteElementString("mois", personne.MoisNaissance);
                if (!string.IsNullOrEmpty(personne.AnneeNaissance))
                    xmlWriter.WriteElementString("annee", personne.AnneeNaissance);
                xmlWriter.WriteEndElement();
            }

            if (!((string.IsNullOrEmpty(personne.Libelle_paysNaissance) || (personne.Libelle_paysNaissance == "france")) && (string.IsNullOrEmpty(personne.Code_communeNaissance) && string.IsNullOrEmpty(personne.Libelle_communeNaissance))) ||
              !string.IsNullOrEmpty(personne.DepartementNaissance))
            {
                xmlWriter.WriteStartElement("commune");
                if (!string.IsNullOrEmpty(personne.Libelle_paysNaissance))
                    xmlWriter.WriteElementString("libelle_pays", personne.Libelle_paysNaissance.ToUpper());
                if (!string.IsNullOrEmpty(personne.Code_communeNaissance))
                    xmlWriter.WriteElementString("code_commune", personne.Code_communeNaissance);
                if (!string.IsNullOrEmpty(personne.Libelle_communeNaissance))
                    xmlWriter.WriteElementString("libelle_commune", personne.Libelle_communeNaissance);
                if (!string.IsNullOrEmpty(personne.DepartementNaissance))
                    xmlWriter.WriteElementString("departement", personne.DepartementNaissance);
                xmlWriter.WriteEndElement();
            }
            if (withNaissance)
                xmlWriter.WriteEndElement();

            if (personne.Decede != YesNoIndetermine.I)
                xmlWriter.WriteElementString("decede", personne.Decede.ToString());

        }
        #endregion
    }
}

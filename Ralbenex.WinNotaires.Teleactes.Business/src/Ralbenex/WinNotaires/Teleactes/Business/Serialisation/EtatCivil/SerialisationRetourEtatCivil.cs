/*
 * Turns a civil-status request envelope, or a full civil-status request flux, into XML with
 * XmlWriter in one of two layouts, V5 or V4. The extension methods pick the layout from the
 * envelope header's VersionFormat. They then call SerializeToString, which returns the text, or
 * Serialize, which writes a file and returns its path. Both envelope formats write the root in the
 * same schema namespace and borrow the header and qualification writers from
 * SerialisationEtatCivilV5, so only their routing block differs. SerialisationEtatCivilV4 writes a
 * full request with one titulaire, whose parents go through XmlWritPersonneV4.
 */
using System;
using System.IO;
using System.Text;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil;
using ZalsaRen.WinNotaires.Common;
using System.Xml.Serialization;
using System.Xml;

using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;
using System.Xml.Schema;
using EtatCivilEnum = Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;

namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation.EtatCivil
{
    /// <summary>
    /// Entry points that choose the envelope serializer from message.Entete.VersionFormat, so
    /// message and its Entete must not be null.
    /// </summary>
    public static class SerialisationExtensions
    {
        /// <summary>
        /// Returns the path of the written file, which is the default temporary path when filename
        /// is null or empty, or null if no writer was created.
        /// </summary>
        public static string ToXmlFile(this Message_Enveloppe_Demande message, string filename)
        {
            // Aucun (no version set) is written in the V5 format when going to a file.
            // (this build: V5_0 is the V5 envelope A5Enveloppe; Aucun, no version set, the enum's default A5Demande)
            if (message.Entete.VersionFormat == EtatCivilEnum.EnumVersionFormat.A5Enveloppe || message.Entete.VersionFormat == EtatCivilEnum.EnumVersionFormat.A5Demande)
                return SerialisationEnveloppeEtatCivilV5.Serialize(message, filename);

            // Every other VersionFormat value falls back to the V4 routing layout.
            return SerialisationEnveloppeEtatCivilV4.Serialize(message, filename);
        }
        /// <summary>
        /// Unlike ToXmlFile, only A5Enveloppe selects V5 here, and A5Demande takes the V4 layout,
        /// so a message with A5Demande gets libelle_pays as a file but libelle_pays_naissance as a
        /// string.
        /// </summary>
        public static string ToXmlString(this Message_Enveloppe_Demande message)
        {
            if (message.Entete.VersionFormat == EtatCivilEnum.EnumVersionFormat.A5Enveloppe)
                return SerialisationEnveloppeEtatCivilV5.SerializeToString(message);

            return SerialisationEnveloppeEtatCivilV4.SerializeToString(message);
        }

    
    }


    /// <summary>
    /// Writes the V5 envelope (root, header, routing criteria, qualification, in that order),
    /// either to a string or to a file.
    /// </summary>
    public static class SerialisationEnveloppeEtatCivilV5
    {  


        public static void XmlWritEnveloppeMessageDemande(Message_Enveloppe_Demande message, XmlWriter xmlWriter)
        {
            // The child elements below are written with no namespace argument, so they carry no
            // prefix and sit under this root's default namespace declaration.
            xmlWriter.WriteStartElement("message_enveloppe_demande", "http://xml.ants.interieur.gouv.fr/schema");
          
            // The header and qualification writers are shared with the V4 envelope, so changing
            // them changes both formats.
            SerialisationEtatCivilV5.XmlWritEnTeteDemande(message.Entete, xmlWriter, "entete_enveloppe_demande");
            XmlWritCritereRoutageDemande(message.CriteresRoutageDemande, xmlWriter);        
            SerialisationEtatCivilV5.XmlWritQualificationDemande(message.QualificationDemande, xmlWriter, "enveloppe");

            // WriteEndDocument closes message_enveloppe_demande and any element still open, which
            // is why the root has no matching WriteEndElement; the writer must not have written a
            // root before this call.
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }


       /// <summary>
       /// Writes criteres_routage_demande from routage, which must not be null. libelle_pays,
       /// libelle_commune and annee are always written, even when empty; code_commune, departement,
       /// jour and mois are skipped when null or empty. Example: Jour "12" with the other optional
       /// fields empty gives libelle_pays, libelle_commune, jour, annee, in that order.
       /// </summary>
       public static void XmlWritCritereRoutageDemande(CriteresRoutageDemande routage, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("criteres_routage_demande");
            xmlWriter.WriteElementString("libelle_pays", routage.Libelle_Pays);            

            if (!string.IsNullOrEmpty(routage.Code_Commune))
                xmlWriter.WriteElementString("code_commune", routage.Code_Commune);

            xmlWriter.WriteElementString("libelle_commune", routage.Libelle_Commune);

            if (!string.IsNullOrEmpty(routage.Departement))
                xmlWriter.WriteElementString("departement", routage.Departement);

            if (!string.IsNullOrEmpty(routage.Jour))
                xmlWriter.WriteElementString("jour", routage.Jour);

            if (!string.IsNullOrEmpty(routage.Mois))
                xmlWriter.WriteElementString("mois", routage.Mois);

            xmlWriter.WriteElementString("annee", routage.Annee);

            xmlWriter.WriteEndElement();

        }


        /// <summary>
        /// Serializes into a MemoryStream and decodes it back as UTF-8 text, returning null only
        /// when XmlWriter.Create yields no writer.
        /// </summary>
        public static string SerializeToString(Message_Enveloppe_Demande message)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // UTF-8 output, indented, with an XML declaration, a single root element required,
                // and characters that are invalid in XML rejected with an exception while writing.
                var xmlSettings = new XmlWriterSettings();
                xmlSettings.CheckCharacters = true;
                xmlSettings.Encoding = Encoding.UTF8;
                xmlSettings.Indent = true;
                xmlSettings.OmitXmlDeclaration = false;
                xmlSettings.ConformanceLevel = ConformanceLevel.Document;

                XmlWriter xmlWriter = XmlWriter.Create(memoryStream, xmlSettings);

                if (xmlWriter != null)
                {
                    XmlWritEnveloppeMessageDemande(message, xmlWriter);

                    // Close flushes the writer but leaves memoryStream open, because CloseOutput
                    // keeps its default of false, so the stream can still be read below.
                    xmlWriter.Flush();
                    xmlWriter.Close();

                    string xml;
                    using (StreamReader reader = new StreamReader(memoryStream, Encoding.UTF8))
                    {
                        // Writing left the position at the end of the stream, and without this
                        // rewind ReadToEnd would return an empty string; the UTF-8 reader also
                        // drops the byte-order mark that Encoding.UTF8 makes the writer emit.
                        memoryStream.Seek(0, SeekOrigin.Begin);

                        xml = reader.ReadToEnd();
                    }
                    return xml;
                }
            }
            return null;
        }

        /// <summary>
        /// Writes the V5 envelope to filename, replacing any existing file, and returns that path.
        /// A null or empty filename becomes enveloppeDemandeV5.xml in
        /// ParametresIni.RepertoireTemporaire.
        /// </summary>
        public static string Serialize(Message_Enveloppe_Demande message, string filename)
        {
            if (string.IsNullOrEmpty(filename))
                filename = Path.Combine(ParametresIni.RepertoireTemporaire, "enveloppeDemandeV5.xml");

            var xmlSettings = new XmlWriterSettings();
            xmlSettings.CheckCharacters = true;
            xmlSettings.Encoding = Encoding.UTF8;
            xmlSettings.Indent = true;
            xmlSettings.OmitXmlDeclaration = false;
            xmlSettings.ConformanceLevel = ConformanceLevel.Document;

            XmlWriter xmlWriter = XmlWriter.Create(filename, xmlSettings);

            if (xmlWriter != null)
            {

                XmlWritEnveloppeMessageDemande(message, xmlWriter);
                xmlWriter.Flush();
                // A writer created from a file name owns its file stream, so Close releases the
                // file before the path goes back to the caller.
                xmlWriter.Close();
                return filename;
            }            

            return null;
        }  
      

    }

    /// <summary>
    /// Writes the V4 envelope with the same root, header and qualification as V5, but with the
    /// routing block from XmlWritCritereRoutageDemandeV4.
    /// </summary>
    public static class SerialisationEnveloppeEtatCivilV4
    {
        public static void XmlWritEnveloppeMessageDemande(Message_Enveloppe_Demande message, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("message_enveloppe_demande", "http://xml.ants.interieur.gouv.fr/schema");

            SerialisationEtatCivilV5.XmlWritEnTeteDemande(message.Entete, xmlWriter, "entete_enveloppe_demande");
            XmlWritCritereRoutageDemandeV4(message.CriteresRoutageDemande, xmlWriter);
            SerialisationEtatCivilV5.XmlWritQualificationDemande(message.QualificationDemande, xmlWriter, "enveloppe");

            // As in V5, WriteEndDocument closes the root and any element left open.
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }


        /// <summary>
        /// Follows the same presence rules as the V5 routing block, but every element name carries
        /// the _naissance suffix, and there is no day element: routage.Jour is not read here.
        /// Example: Mois empty gives libelle_pays_naissance, libelle_commune_naissance and
        /// annee_naissance, plus code and departement when set.
        /// </summary>
        public static void XmlWritCritereRoutageDemandeV4(CriteresRoutageDemande routage, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("criteres_routage_demande");
            xmlWriter.WriteElementString("libelle_pays_naissance", routage.Libelle_Pays);

            if (!string.IsNullOrEmpty(routage.Code_Commune))
                xmlWriter.WriteElementString("code_commune_naissance", routage.Code_Commune);

            xmlWriter.WriteElementString("libelle_commune_naissance", routage.Libelle_Commune);

            if (!string.IsNullOrEmpty(routage.Departement))
                xmlWriter.WriteElementString("departement_naissance", routage.Departement);

            if (!string.IsNullOrEmpty(routage.Mois))
                xmlWriter.WriteElementString("mois_naissance", routage.Mois);

            xmlWriter.WriteElementString("annee_naissance", routage.Annee);

            xmlWriter.WriteEndElement();

        }



        /// <summary>
        /// Same in-memory steps as the V5 SerializeToString: write, close without closing the
        /// stream, rewind, then read back as UTF-8.
        /// </summary>
        public static string SerializeToString(Message_Enveloppe_Demande message)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                var xmlSettings = new XmlWriterSettings();
                xmlSettings.CheckCharacters = true;
                xmlSettings.Encoding = Encoding.UTF8;
                xmlSettings.Indent = true;
                xmlSettings.OmitXmlDeclaration = false;
                xmlSettings.ConformanceLevel = ConformanceLevel.Document;

                XmlWriter xmlWriter = XmlWriter.Create(memoryStream, xmlSettings);

                if (xmlWriter != null)
                {
                    XmlWritEnveloppeMessageDemande(message, xmlWriter);

                    xmlWriter.Flush();
                    xmlWriter.Close();

                    string xml;
                    using (StreamReader reader = new StreamReader(memoryStream, Encoding.UTF8))
                    {
                        memoryStream.Seek(0, SeekOrigin.Begin);

                        xml = reader.ReadToEnd();
                    }
                    return xml;
                }
            }
            return null;
        }

        /// <summary>
        /// Same file steps as the V5 Serialize, including the default name enveloppeDemandeV5.xml,
        /// so an unnamed V4 write and an unnamed V5 write target the same temporary file.
        /// </summary>
        public static string Serialize(Message_Enveloppe_Demande message, string filename)
        {
            if (string.IsNullOrEmpty(filename))
                filename = Path.Combine(ParametresIni.RepertoireTemporaire, "enveloppeDemandeV5.xml");

            var xmlSettings = new XmlWriterSettings();
            xmlSettings.CheckCharacters = true;
            xmlSettings.Encoding = Encoding.UTF8;
            xmlSettings.Indent = true;
            xmlSettings.OmitXmlDeclaration = false;
            xmlSettings.ConformanceLevel = ConformanceLevel.Document;

            XmlWriter xmlWriter = XmlWriter.Create(filename, xmlSettings);

            if (xmlWriter != null)
            {

                XmlWritEnveloppeMessageDemande(message, xmlWriter);
                xmlWriter.Flush();
                xmlWriter.Close();
                return filename;
            }

            return null;
        }
    }

    /// <summary>
    /// Writes a full civil-status request (message_demande) in the V4 layout from a FluxEtatCivil,
    /// reusing the V5 writers for header, demandeur and qualification.
    /// </summary>
    public static class SerialisationEtatCivilV4
    {

        /// <summary>
        /// Entry point for a whole request; it writes the root and ends the document, so the writer
        /// must be fresh.
        /// </summary>
        public static void XmlWriteFlux(FluxEtatCivil flux, XmlWriter xmlWriter)
        {
            XmlWritMessageDemande(flux, xmlWriter);
        }


        public static void XmlWritMessageDemande(FluxEtatCivil flux, XmlWriter xmlWriter)
        {
            // flux.DemandeEtatCivil must not be null; its header, demandeur, qualification and
            // titulaire are written in this fixed order under the namespaced root.
            xmlWriter.WriteStartElement("message_demande", "http://xml.ants.interieur.gouv.fr/schema");
            SerialisationEtatCivilV5.XmlWritEnTeteDemande(flux.DemandeEtatCivil.Entete, xmlWriter, string.Empty);
            SerialisationEtatCivilV5.XmlWritDemandeur(flux.DemandeEtatCivil.Demandeur, xmlWriter);
            SerialisationEtatCivilV5.XmlWritQualificationDemande(flux.DemandeEtatCivil.QualificationDemande, xmlWriter, string.Empty);
            XmlWritTitulaireV4(flux.DemandeEtatCivil.TitulaireCollection, xmlWriter);

            // WriteEndDocument closes message_demande, so no WriteEndElement is needed for it.
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }


        /// <summary>
        /// Writes at most one titulaire. Entries with RetraitTitulaire set are skipped, and the
        /// break at the end of the loop body stops after the first one written. Example: with
        /// [retired A, B, C], only B appears.
        /// </summary>
        public static void XmlWritTitulaireV4(TitulaireTypeV5Collection titulaireColl, XmlWriter xmlWriter)
        {
            foreach (TitulaireTypeV5 titulaire in titulaireColl)
            {
                if (titulaire.RetraitTitulaire) continue;
                
                xmlWriter.WriteStartElement("titulaire");
                
                // Nom must not be null, since Trim is called on it. A blank or whitespace-only
                // name omits the element; otherwise the untrimmed value is written.
                if (!string.IsNullOrEmpty(titulaire.Nom.Trim()))
                    xmlWriter.WriteElementString("nom", titulaire.Nom);

                       
                // Each prenom gets an ordre attribute counted from 1 in collection order, so Jean
                // then Marie become ordre 1 and ordre 2. A null or empty collection writes no
                // prenoms element.
                if (titulaire.Prenoms_Collection != null && 
					titulaire.Prenoms_Collection.Count >= 1)
                {
                    xmlWriter.WriteStartElement("prenoms");
                    int prenom = 0;

                    foreach (prenomType prenoms in titulaire.Prenoms_Collection)
                    {
                        prenom++;

                        xmlWriter.WriteStartElement("prenom");
                        xmlWriter.WriteAttributeString("ordre", prenom.ToString());
                        xmlWriter.WriteString(prenoms.Prenom);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }

                if (titulaire.Sexe != EtatCivilEnum.Sexe.I)
                {
                    xmlWriter.WriteElementString("sexe", titulaire.Sexe.ToString());
                }

                // NaissanceNode records whether any date or place field is set, so the naissance
                // wrapper is opened only when a child will follow and is closed by the matching
                // check after commune.
                var NaissanceNode = false;

                if (!string.IsNullOrEmpty(titulaire.JourNaissance) ||
				    !string.IsNullOrEmpty(titulaire.MoisNaissance) ||
                    !string.IsNullOrEmpty(titulaire.AnneeNaissance))
                {
                    NaissanceNode = true;
                }

                if (!string.IsNullOrEmpty(titulaire.Libelle_paysNaissance) ||
                    !string.IsNullOrEmpty(titulaire.Code_communeNaissance) ||
                    !string.IsNullOrEmpty(titulaire.Libelle_communeNaissance) ||
					!string.IsNullOrEmpty(titulaire.DepartementNaissance))
                {
                    NaissanceNode = true;
                }

                if (NaissanceNode)
                    xmlWriter.WriteStartElement("naissance");

                // date holds only the non-empty parts, so AnneeNaissance 1950 alone gives a date
                // with a single annee child.
                if (!string.IsNullOrEmpty(titulaire.JourNaissance) ||
                    !string.IsNullOrEmpty(titulaire.MoisNaissance) ||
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

                // commune holds only the non-empty place fields, and the country name is written
                // lowercased, so FRANCE becomes france.
                if (!string.IsNullOrEmpty(titulaire.Libelle_paysNaissance) ||
                    !string.IsNullOrEmpty(titulaire.Code_communeNaissance) ||
                    !string.IsNullOrEmpty(titulaire.Libelle_communeNaissance) ||
                    !string.IsNullOrEmpty(titulaire.DepartementNaissance))
                {
                    xmlWriter.WriteStartElement("commune");

                    if (!string.IsNullOrEmpty(titulaire.Libelle_paysNaissance))
                        xmlWriter.WriteElementString("libelle_pays",titulaire.Libelle_paysNaissance.ToLower());

                    if (!string.IsNullOrEmpty(titulaire.Code_communeNaissance))
                        xmlWriter.WriteElementString("code_commune", titulaire.Code_communeNaissance);

                    if (!string.IsNullOrEmpty(titulaire.Libelle_communeNaissance))
                        xmlWriter.WriteElementString("libelle_commune", titulaire.Libelle_communeNaissance);

                    if (!string.IsNullOrEmpty(titulaire.DepartementNaissance))
                        xmlWriter.WriteElementString("departement", titulaire.DepartementNaissance);
					
                    xmlWriter.WriteEndElement();
                }

                // Closes naissance under the same flag that opened it, keeping start and end
                // elements balanced.
                if (NaissanceNode)
                    xmlWriter.WriteEndElement();
															
				// Looks at no more than the first two parents. The counter rises for every entry
				// whatever its sex, and the loop stops after the second. M writes pere and F
				// writes mere; any other sex writes nothing but still counts. Example: parents [I,
				// M, F] give only a pere element.
				if (titulaire.Parents_Collection != null)
                {
					if (titulaire.Parents_Collection.Count >= 1)
					{
						var parents = 0;
						foreach (PersonneType personne in titulaire.Parents_Collection)
						{
							parents++;
							if (personne.Sexe == EtatCivilEnum.Sexe.M)
							{
								xmlWriter.WriteStartElement("pere");
								XmlWritPersonneV4(personne, xmlWriter);
								
								xmlWriter.WriteEndElement();
							}
							else if (personne.Sexe == EtatCivilEnum.Sexe.F)
							{
								xmlWriter.WriteStartElement("mere");
                                XmlWritPersonneV4(personne, xmlWriter);
								
								xmlWriter.WriteEndElement();                              
							}

							if (parents >= 2)
								break;
						}						
					}
                }  

                // Closes titulaire just before the break leaves the loop.
                xmlWriter.WriteEndElement();

                break;
            }
           
         
        }

        /// <summary>
        /// Writes a parent's content inside the pere or mere element the caller opened and will
        /// close. Unlike the titulaire's, nom here is written unconditionally, even when empty.
        /// </summary>
        public static void XmlWritPersonneV4(PersonneType personne, XmlWriter xmlWriter)
        {
            xmlWriter.WriteElementString("nom", personne.Nom);   
                	
            if (personne.Prenoms_Collection != null && 
               personne.Prenoms_Collection.Count >= 1)
             {                   
                // Prénoms are numbered from 1 in collection order, as for the titulaire.
                xmlWriter.WriteStartElement("prenoms");
                int prenom = 0;

                foreach (prenomType prenoms in personne.Prenoms_Collection)
                {
                    prenom++;

                    xmlWriter.WriteStartElement("prenom");
                    xmlWriter.WriteAttributeString("ordre",prenom.ToString());
                    xmlWriter.WriteString(prenoms.Prenom);
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }
            
			var NaissanceNode = false;
			
			if (!string.IsNullOrEmpty(personne.JourNaissance) ||
				!string.IsNullOrEmpty(personne.MoisNaissance) ||
				!string.IsNullOrEmpty(personne.AnneeNaissance))
			{
				NaissanceNode = true;
			}

			// A country equal to the exact lowercase string france does not by itself open
			// naissance; any other non-empty country does, including a capitalised France.
			// Example: only Libelle_paysNaissance "france" writes no naissance, while "France"
			// writes naissance, commune and libelle_pays france.
			if( (!string.IsNullOrEmpty(personne.Libelle_paysNaissance) && personne.Libelle_paysNaissance != "france") ||
				!string.IsNullOrEmpty(personne.Code_communeNaissance) ||
				!string.IsNullOrEmpty(personne.Libelle_communeNaissance) ||
				!string.IsNullOrEmpty(personne.DepartementNaissance))
			{
				NaissanceNode = true;
			}

			if (NaissanceNode)
				xmlWriter.WriteStartElement("naissance");

			if (!string.IsNullOrEmpty(personne.JourNaissance) ||
				!string.IsNullOrEmpty(personne.MoisNaissance) ||
                !string.IsNullOrEmpty(personne.AnneeNaissance))
            {
                xmlWriter.WriteStartElement("date");
                
                if(!string.IsNullOrEmpty(personne.JourNaissance))
                    xmlWriter.WriteElementString("jour",personne.JourNaissance);
                
                if(!string.IsNullOrEmpty(personne.MoisNaissance))
                   xmlWriter.WriteElementString("mois",personne.MoisNaissance);
                
                if(!string.IsNullOrEmpty(personne.AnneeNaissance))
                    xmlWriter.WriteElementString("annee",personne.AnneeNaissance);   
                
                xmlWriter.WriteEndElement();
            }

			// This test must stay identical to the one above so commune is only written inside an
			// opened naissance. Once another place field is set, libelle_pays is written even when
			// it is france.
			if((!string.IsNullOrEmpty(personne.Libelle_paysNaissance) && personne.Libelle_paysNaissance != "france") ||
                !string.IsNullOrEmpty(personne.Code_communeNaissance) ||
                !string.IsNullOrEmpty(personne.Libelle_communeNaissance) ||
                !string.IsNullOrEmpty(personne.DepartementNaissance))
            {
                xmlWriter.WriteStartElement("commune");

                if(!string.IsNullOrEmpty(personne.Libelle_paysNaissance))
                   xmlWriter.WriteElementString("libelle_pays", personne.Libelle_paysNaissance.ToLower());

                 if(!string.IsNullOrEmpty(personne.Code_communeNaissance))
                   xmlWriter.WriteElementString("code_commune", personne.Code_communeNaissance);

                 if(!string.IsNullOrEmpty(personne.Libelle_communeNaissance))
                   xmlWriter.WriteElementString("libelle_commune", personne.Libelle_communeNaissance);

                 if(!string.IsNullOrEmpty(personne.DepartementNaissance))
                   xmlWriter.WriteElementString("departement", personne.DepartementNaissance);

                 xmlWriter.WriteEndElement();
            }

            // Closes naissance under the same flag that opened it; the caller then closes pere or
            // mere.
            if (NaissanceNode)
                xmlWriter.WriteEndElement();                
        }
    }
}

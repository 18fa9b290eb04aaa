using System;
using System.Xml;
using Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire;


namespace Ralbenex.WinNotaires.Teleactes.Business.Serialisation.CasierJudiciaire
{
    /// <summary>
    /// Writes the criminal-record extract messages in the cjn namespace.
    /// </summary>
    public static class SerialisationCasierJudiciaireV1
    {
        #region Ecriture
        /// <summary>
        /// The message that closes a request: its state is always "CLOTUREE". WriteEndDocument
        /// closes the root element.
        /// </summary>
        public static void XmlWriteFluxMajDemande(XmlWriter xmlWriter)
        {
            // namespace :  xmlns:cjn="http://cjn.real.not/2015/XMLSchema"
            xmlWriter.WriteStartElement("cjn", "Cjn-TechMajEtatDemande", "http://cjn.real.not/2015/XMLSchema");
            xmlWriter.WriteElementString("Etat", "CLOTUREE");
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        public static void XmlWriteFlux(FluxCasierJudiciaire flux, XmlWriter xmlWriter)
        {
            XmlWritMessageDemande(flux, xmlWriter);
        }

        public static void XmlWritMessageDemande(FluxCasierJudiciaire flux, XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("cjn", "Cjn-Demande", "http://cjn.real.not/2015/XMLSchema");
            XmlWritContenu(flux, xmlWriter);

            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        /// <summary>
        /// A birth country code of "250" selects the French layout: first names, department and
        /// commune codes, and a compulsory month and day. Any other code writes foreign first names
        /// and a foreign town, and month and day only when they are present. CodeISOPaysNaissance
        /// is trimmed for the test and must not be null.
        /// </summary>
        public static void XmlWritContenu(FluxCasierJudiciaire demande, XmlWriter xmlWriter)
        {
            xmlWriter.WriteElementString("RefDemandeLigne1", demande.DemandeCasier.RefDemandeLigne1);
            xmlWriter.WriteElementString("Service", demande.DemandeCasier.Service);
            xmlWriter.WriteElementString("MotifDemande", demande.DemandeCasier.MotifDemande);
            xmlWriter.WriteElementString("Nom", demande.DemandeCasier.Nom);

            // #6064 CASIER CODE ISO = FRANCE
            if (demande.DemandeCasier.CodeISOPaysNaissance.Trim() == "250")
            {
                xmlWriter.WriteElementString("Prenoms", demande.DemandeCasier.Prenoms);
                xmlWriter.WriteElementString("CodeDeptCommuneNaissance", demande.DemandeCasier.CodeDeptCommuneNaissance);
                xmlWriter.WriteElementString("CodeCommuneNaissance", demande.DemandeCasier.CodeCommuneNaissance);
            }
            else
            {
                // PrenomsEtranger takes priority; Prenoms is only the fallback, and nothing is
                // written when both are empty.
                if (!string.IsNullOrEmpty(demande.DemandeCasier.PrenomsEtranger))
                    xmlWriter.WriteElementString("PrenomsEtranger", demande.DemandeCasier.PrenomsEtranger);
                else
                    if (!string.IsNullOrEmpty(demande.DemandeCasier.Prenoms))
                        xmlWriter.WriteElementString("PrenomsEtranger", demande.DemandeCasier.Prenoms);
                
                xmlWriter.WriteElementString("LibelleVilleEtrangere", demande.DemandeCasier.LibelleVilleEtrangere);
            }

            if (!string.IsNullOrEmpty(demande.DemandeCasier.NomUsage))
                xmlWriter.WriteElementString("NomUsage", demande.DemandeCasier.NomUsage);

            xmlWriter.WriteElementString("DateNaissanceAnnee", demande.DemandeCasier.DateNaissanceAnnee);
            
            // #6064 CAS PAYS <> FRANCE
            if (demande.DemandeCasier.CodeISOPaysNaissance.Trim() == "250")
            {
                xmlWriter.WriteElementString("DateNaissanceMois", demande.DemandeCasier.DateNaissanceMois);
                xmlWriter.WriteElementString("DateNaissanceJour", demande.DemandeCasier.DateNaissanceJour);
            }
            else
            {
                if (!string.IsNullOrEmpty(demande.DemandeCasier.DateNaissanceMois))
                    xmlWriter.WriteElementString("DateNaissanceMois", demande.DemandeCasier.DateNaissanceMois);
                if (!string.IsNullOrEmpty(demande.DemandeCasier.DateNaissanceJour))
                    xmlWriter.WriteElementString("DateNaissanceJour", demande.DemandeCasier.DateNaissanceJour);
            }
            
            // The country code is written untrimmed, as it was entered.
            xmlWriter.WriteElementString("CodeISOPaysNaissance", demande.DemandeCasier.CodeISOPaysNaissance);
            xmlWriter.WriteElementString("Sexe", demande.DemandeCasier.Sexe.ToString());

            if (!string.IsNullOrEmpty(demande.DemandeCasier.NomPere))
                xmlWriter.WriteElementString("NomPere", demande.DemandeCasier.NomPere);
            if (!string.IsNullOrEmpty(demande.DemandeCasier.PrenomsPere))
                xmlWriter.WriteElementString("PrenomsPere", demande.DemandeCasier.PrenomsPere);

            if (!string.IsNullOrEmpty(demande.DemandeCasier.NomMere))
                xmlWriter.WriteElementString("NomMere", demande.DemandeCasier.NomMere);
            if (!string.IsNullOrEmpty(demande.DemandeCasier.PrenomsMere))
                xmlWriter.WriteElementString("PrenomsMere", demande.DemandeCasier.PrenomsMere);

            xmlWriter.WriteElementString("Crpcen", demande.DemandeCasier.Crpcen);

            // Unlike the civil-status UTC form, this date keeps the local offset.
            xmlWriter.WriteElementString("DateDemande", XmlConvert.ToString(demande.DemandeCasier.DateDemande, XmlDateTimeSerializationMode.Local));


            xmlWriter.WriteElementString("DemandeurIdSacre", demande.DemandeCasier.DemandeurIdSacre);
            xmlWriter.WriteElementString("DemandeurNom", demande.DemandeCasier.DemandeurNom);
            xmlWriter.WriteElementString("DemandeurPrenom", demande.DemandeCasier.DemandeurPrenom);
        }
        #endregion
    }
}

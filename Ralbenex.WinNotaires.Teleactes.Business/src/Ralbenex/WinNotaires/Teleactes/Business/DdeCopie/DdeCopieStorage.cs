/*
 * Moves a copy request (DemandeCopie) between its in-memory form, the DemCopie and DocaAct
 * database records, and an XML snapshot stored as a document of the file. GetDemCopieBDD and
 * GetDocaActBDD return an existing record or a fresh unsaved one. InitializeDemandeCopie copies a
 * record into the request, and SaveDemCopieBDD and SaveDocaAct copy the request back. SaveDemCopie
 * drives a full save: it assigns identifiers to a new request, clears the dirty flags, then writes
 * the XML snapshot, the DemCopie row and the DocaAct row in that order.
 * GetInfoFromWinNotForCreation prepares a new request from a file and a deed before its first
 * save.
 */
using System.Xml.Serialization;
using System.IO;
using System;
using System.Text;
using System.Runtime.Serialization;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Business.Jidwin;
using System.Xml;
using Ralbenex.Common.LogWinnot;
using Ralbenex.WinNotaires.Teleactes.Common.Dasa;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.DdeCopie;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;

namespace Ralbenex.WinNotaires.Teleactes.Business.DdeCopie
{
    public class DdeCopieStorage
    {
        #region Initialisation DemandeCopie
        /// <summary>
        /// Init DemandeCopie from DemCopie BDD
        /// </summary>
        /// <param name="demandeCopie">demande copie</param>
        /// <param name="DemCopBDD">demcopie</param>
        public static void InitializeDemandeCopie(DemandeCopie demandeCopie, DemCopie DemCopBDD)
        {
            // A record with a negative number is skipped, so the request keeps whatever it held. A
            // fresh record built by GetDemCopieBDD from zero still passes this test and is copied.
            if (DemCopBDD.Numero >= 0)
            {
                demandeCopie.ActeSigné = DemCopBDD.Actsig;
                // The SAGES code only overwrites CodeSages when it is non-empty, so a blank code
                // in the database keeps the request's current value.
                if (!string.IsNullOrEmpty(DemCopBDD.Sages))
                {
                    demandeCopie.CodeSages = DemCopBDD.Sages;
                }
                demandeCopie.DateDemandeVirement = DemCopBDD.DateDemandeVirement;
                demandeCopie.DateCreation = DemCopBDD.DateCreation;
                demandeCopie.DateEnvoi = DemCopBDD.DateEnvoiFlux;
                demandeCopie.DateIntegrationFIDJI = DemCopBDD.Datint;
                demandeCopie.DateRenouvellementRéquisition = DemCopBDD.Datrenouv;
                demandeCopie.DateSignature = DemCopBDD.DateSignatureFlux;
                demandeCopie.DateAcceptation = DemCopBDD.DatAccept;
                demandeCopie.Erreur = DemCopBDD.Error;
                demandeCopie.ErreurLong = DemCopBDD.ErrorLong;
                // SaveDemCopieBDD stores Etat as the enum's integer value, and this cast turns it
                // back into EtatDemCopie.
                demandeCopie.Etat = (EtatDemCopie)DemCopBDD.Etat;
                demandeCopie.InitialesUtilisateur = DemCopBDD.Init;
                demandeCopie.IsNew = DemCopBDD.IsNew();
                // The decimal database numbers are narrowed to int by explicit casts, which drop
                // any fractional part.
                demandeCopie.NumeroActe = (int)DemCopBDD.NumeroActe;
                demandeCopie.NumeroDocument = (int)DemCopBDD.NumeroDocument;
                demandeCopie.NumeroDossier = (int)DemCopBDD.NumeroDossier;
                demandeCopie.Numero = (int)DemCopBDD.Numero; // pour flux DDE  
                demandeCopie.NumeroDeDemandeInitiale = (int)DemCopBDD.Numori;
                demandeCopie.NumeroDeDemandeFille = (int)DemCopBDD.Enfnum;
                demandeCopie.NumeroDeVirement = (int)DemCopBDD.Virnum;
                demandeCopie.ReferenceDemandeCopie = DemCopBDD.Ref;
                demandeCopie.Titre = DemCopBDD.Titre == null ? string.Empty : DemCopBDD.Titre;
                demandeCopie.DateReceptionAOP = DemCopBDD.DateAOPositif;
                demandeCopie.NumeroDepot = DemCopBDD.DepNum;
                demandeCopie.NumeroInscription = DemCopBDD.InsNum;

                // Zero means there is no integration reference. Cannee and Cnum are copied as text
                // only when non-zero; otherwise the request's current values stay. SaveDemCopieBDD
                // turns them back into numbers with decimal.Parse.
                if (DemCopBDD.Cannee != 0) demandeCopie.IntegrationAnneeReference = DemCopBDD.Cannee.ToString();
                if (DemCopBDD.Cnum != 0) demandeCopie.IntegrationNumeroReference = DemCopBDD.Cnum.ToString();
                demandeCopie.IntegrationReferenceCode = DemCopBDD.Cref;
                demandeCopie.IntegrationReferenceKey = DemCopBDD.Ckey;

                // SaveDemCopieBDD writes Version as the integer of VersionCH in text form, and
                // Enum.Parse accepts such numeric strings as well as member names. An empty
                // Version leaves VersionCH unchanged.
                if (!string.IsNullOrEmpty(DemCopBDD.Version)) demandeCopie.VersionCH = (VersionProjet)Enum.Parse(typeof(VersionProjet), DemCopBDD.Version);

                demandeCopie.HideInSuivi = DemCopBDD.HideInSuivi;
            }
        }
        #endregion

        #region DemCopie
        /// <summary>
        /// Get DemCopie from DemcopNum
        /// </summary>
        /// <param name="demCopNum"></param>
        /// <returns></returns>
        public static DemCopie GetDemCopieBDD(int demCopNum)
        {
            // Same lookup, without filling any request.
            return GetDemCopieBDD(demCopNum, null);
        }

        /// <summary>
        /// Get DemCopie from DemcopNum
        /// </summary>
        /// <param name="demCopNum"></param>
        /// <returns></returns>
        public static DemCopie GetDemCopieBDD(int demCopNum, DemandeCopie dc)
        {
            DemCopie demCopBDD = null;
            // A number of zero or below is never looked up, so it always yields a new record.
            if (demCopNum > 0) demCopBDD = DemCopie.GetDemCopie(demCopNum);
            if (demCopBDD == null)
            {    //Creation d'une nouvelle DemCopie
                // The new record takes demCopNum as its number, even when that is zero or
                // negative. Its integration reference fields and two dates are set to empty, zero
                // or DateTime.MinValue, and nothing is saved here.
                demCopBDD = new DemCopie();
                demCopBDD.Numero = demCopNum;
                demCopBDD.Cannee = 0;
                demCopBDD.Ckey = "";
                demCopBDD.Cnum = 0;
                demCopBDD.Corder = 0;
                demCopBDD.Cref = "";
                demCopBDD.Datrefus = DateTime.MinValue;
                demCopBDD.Datval = DateTime.MinValue;
                demCopBDD.Enfnum = 0;
            }
            else
            {
                // Only an existing record is copied into dc; a new record leaves dc as it is.
                if (dc != null) InitializeDemandeCopie(dc, demCopBDD);
            }
            return demCopBDD;

        }

        /// <summary>
        /// Met à jour l'enregistrement de la BDD
        /// </summary>
        /// <param name="demandeCopie"></param>
        /// <param name="demcopBDD"></param>
        /// <returns></returns>
        private static bool SaveDemCopieBDD(DemandeCopie demandeCopie, DemCopie demcopBDD)
        {   //Mise a jour de la BDD
            if (demcopBDD == null) demcopBDD = GetDemCopieBDD(demandeCopie.Numero, demandeCopie);

            if (demandeCopie != null)
            {
                // Every field, Numero included, is copied from the request, so the request's
                // values replace the record's.
                demcopBDD.NumeroActe = demandeCopie.NumeroActe;
                demcopBDD.Actsig = demandeCopie.ActeSigné;
                demcopBDD.DateAOPositif = demandeCopie.DateReceptionAOP;
                demcopBDD.DateCreation = demandeCopie.DateCreation;
                demcopBDD.DateDemandeVirement = demandeCopie.DateDemandeVirement;
                demcopBDD.DateEnvoiFlux = demandeCopie.DateEnvoi;
                demcopBDD.Datint = demandeCopie.DateIntegrationFIDJI; ;
                demcopBDD.Datrenouv = demandeCopie.DateRenouvellementRéquisition;
                demcopBDD.DateSignatureFlux = demandeCopie.DateSignature;
                demcopBDD.DatAccept = demandeCopie.DateAcceptation;
                demcopBDD.NumeroDocument = demandeCopie.NumeroDocument;
                demcopBDD.NumeroDossier = demandeCopie.NumeroDossier;
                demcopBDD.Error = demandeCopie.Erreur;
                demcopBDD.ErrorLong = demandeCopie.ErreurLong;
                demcopBDD.Etat = (int)demandeCopie.Etat;
                demcopBDD.Init = demandeCopie.InitialesUtilisateur;
                demcopBDD.Mernum = demandeCopie.NumeroDeDemandeMère;
                demcopBDD.Enfnum = demandeCopie.NumeroDeDemandeFille;
                demcopBDD.Numero = demandeCopie.Numero;
                demcopBDD.Numori = demandeCopie.NumeroDeDemandeInitiale;
                demcopBDD.Ref = demandeCopie.ReferenceDemandeCopie;
                demcopBDD.Sages = demandeCopie.CodeSages;
                demcopBDD.Titre = demandeCopie.Titre;
                demcopBDD.Virnum = (int)demandeCopie.NumeroDeVirement;
                // decimal.Parse throws FormatException on text that is not a number. Empty strings
                // leave Cannee and Cnum as they were.
                if (!string.IsNullOrEmpty(demandeCopie.IntegrationAnneeReference)) demcopBDD.Cannee = decimal.Parse(demandeCopie.IntegrationAnneeReference);
                if (!string.IsNullOrEmpty(demandeCopie.IntegrationNumeroReference)) demcopBDD.Cnum = decimal.Parse(demandeCopie.IntegrationNumeroReference);
                demcopBDD.Cref = demandeCopie.IntegrationReferenceCode;
                demcopBDD.Ckey = demandeCopie.IntegrationReferenceKey;
                // Version is stored as the integer value of VersionCH in text form, not as its
                // name, which is the form InitializeDemandeCopie parses back.
                demcopBDD.Version = ((int)demandeCopie.VersionCH).ToString();

                demcopBDD.DepNum = demandeCopie.NumeroDepot;
                demcopBDD.InsNum = demandeCopie.NumeroInscription;

                demcopBDD.HideInSuivi = demandeCopie.HideInSuivi;
                // Returns what DemCopie.Save reports.
                return demcopBDD.Save();
            }
            return false;
        }

        /// <summary>
        /// Enregistre une demande dans les tables DemCopie et DocaAct
        /// </summary>
        /// <param name="demandeCopie">infos DDE</param>
        /// <param name="demCopBDD">infos BDD</param>
        /// <param name="docaactBDD">infos documents</param>
        /// <returns></returns>
        public static bool SaveDemCopie(DemandeCopie demandeCopie, DemCopie demCopBDD, DocaAct docaactBDD)
        {
            // Without a database record nothing is saved and false is returned.
            if (demCopBDD != null)
            {
                // A new request gets a fresh document number and request number before anything is
                // written, because the XML file name, the DemCopie row and the DocaAct row are all
                // keyed on these numbers.
                if (demandeCopie.IsNew)
                {
                    demandeCopie.NumeroDocument = WinnotTools.GetID(WinnotTools.NomObjet.Document);
                    demandeCopie.Numero = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                }
                // The creation date is set to now for a record not yet saved, or for a request
                // with no date yet; otherwise it is kept.
                if (demCopBDD.IsNew() || demandeCopie.DateCreation == DateTime.MinValue)
                    demandeCopie.DateCreation = DateTime.Now;
                // The initials come from the last connected user only when the record has none.
                if (string.IsNullOrEmpty(demCopBDD.Init))
                    demandeCopie.InitialesUtilisateur = ParametresIni.DernierConnecte;
                // The request, its document and both formality references are marked clean before
                // the saves run. The else branch marks them dirty again when any save returns
                // false.
                demandeCopie.IsDirty = false;
                demandeCopie.Document.MarkClean();
                if (demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType1 != null)
                    demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType1.MarkClean();
                if (demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType2 != null)
                    demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType2.MarkClean();

                // The && chain stops at the first false. A failed XML save skips both rows, but a
                // DocaAct failure leaves the DemCopie row already written. SaveFullXmlToZip
                // reports errors by throwing SerializationException, and that exception passes out
                // of this method.
                if (SaveFullXmlToZip(demandeCopie) && SaveDemCopieBDD(demandeCopie, demCopBDD) && SaveDocaAct(demandeCopie, docaactBDD))
                {
                    return true;
                }
                else
                {
                    demandeCopie.IsDirty = true;
                    demandeCopie.Document.MarkDirty();
                    if (demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType1 != null)
                        demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType1.MarkDirty();
                    if (demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType2 != null)
                        demandeCopie.Document.ReferenceDocument.ReferenceFormaliteType2.MarkDirty();
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Supprime l'enregistrement dans la table DemCopie
        /// </summary>
        /// <param name="_demandeCopieBean"></param>
        /// <returns></returns>
        public static bool DeleteDemCopie(DemandeCopie _demandeCopieBean)
        {
            // The row is looked up by the request's Numero. The method returns false when no row
            // exists, otherwise what Delete reports.
            DemCopie demCopBDD = DemCopie.GetDemCopie(_demandeCopieBean.Numero);
            if (demCopBDD != null) return demCopBDD.Delete();
            return false;
        }
        #endregion

        #region DocaAct
        /// <summary>
        /// Retourne le docaact ou un nouveau DocaAct si le doc du jidcom est à 0, à null ou absent
        /// </summary>
        /// <param name="docnum"></param>
        /// <returns></returns>
        public static DocaAct GetDocaActBDD(int docnum)
        {
            DocaAct docaactBDD = null;
            // A number of zero or below is not looked up and gives a new, unsaved DocaAct carrying
            // that number.
            if (docnum > 0) docaactBDD = DocaAct.GetDocaAct(docnum);
            if (docaactBDD == null)
            {    //creation d'un nouveau DocaAct
                docaactBDD = new DocaAct();
                docaactBDD.Num = docnum;
            }
            return docaactBDD;
        }

        /// <summary>
        /// Met à jour l'enregistrement de la BDD
        /// </summary>
        /// <param name="_demandeCopieBean"></param>
        /// <param name="docaactBDD"></param>
        /// <returns></returns>
        public static bool SaveDocaAct(DemandeCopie _demandeCopieBean, DocaAct docaactBDD)
        {   //Mise a jour de la BDD 
            // With no record given, one is looked up, or created, from the request's document
            // number.
            if (docaactBDD == null) docaactBDD = GetDocaActBDD(_demandeCopieBean.NumeroDocument);

            // Every field is overwritten from the request or reset on each save: notes, text,
            // extension and the secondary dates are cleared, and the alarm is turned off.
            docaactBDD.Num = _demandeCopieBean.NumeroDocument;
            docaactBDD.DosNum = _demandeCopieBean.NumeroDossier;
            docaactBDD.ActNum = _demandeCopieBean.NumeroActe;
            docaactBDD.Titre = _demandeCopieBean.Titre;
            docaactBDD.Date = _demandeCopieBean.DateCreation;
            // The document code is the description of DemandeCopieDocument, which marks this row
            // as a copy request.
            docaactBDD.Code = WinnotTools.CodeDocument.DemandeCopieDocument.GetDescription();
            docaactBDD.Date2 = DateTime.MinValue;
            docaactBDD.Date3 = DateTime.MinValue;
            docaactBDD.Notes = "";
            docaactBDD.Texte = "";
            docaactBDD.DocumentExtension = "";
            docaactBDD.Alarm = false;
            return docaactBDD.Save();
        }

        /// <summary>
        /// Supprime l'enregistrement dans la table DocActt
        /// </summary>
        /// <param name="_requisitionBean"></param>
        /// <returns></returns>
        public static bool DeleteDocaAct(RequisitionHF _requisitionBean)
        {
            // The row is looked up by the requisition's document number. The method returns false
            // when no row exists, otherwise what Delete reports.
            DocaAct docaactBDD = DocaAct.GetDocaAct(_requisitionBean.NumeroDocument);
            if (docaactBDD != null) return docaactBDD.Delete();
            return false;
        }
        #endregion

        #region DemandeCopie en XML
        /// <summary>
        /// Sérialise une demande de copie en XML
        /// </summary>
        /// <param name="ddeCopie">Demande de copie à sérialiser</param>
        /// <returns>Une chaine au format XML</returns>
        private static string SerializeDemandeCopie(DemandeCopie ddeCopie)
        {
            try
            {
                String result;
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // The settings ask for an indented UTF-8 document with an XML declaration.
                    // Because CheckCharacters is on, characters that are not valid in XML make
                    // Serialize throw.
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.CheckCharacters = true;
                    settings.ConformanceLevel = ConformanceLevel.Document;
                    settings.Encoding = Encoding.UTF8;
                    settings.OmitXmlDeclaration = false;
                    settings.Indent = true;
                    // The writer is disposed before reading, so everything it buffered has reached
                    // memoryStream.
                    using (XmlWriter xmlWriter = XmlWriter.Create(memoryStream, settings))
                    {
                        // The serializer is built from the runtime type, so a subclass of
                        // DemandeCopie is written with its own members.
                        XmlSerializer xmlSerializer = new XmlSerializer(ddeCopie.GetType());
                        try
                        {
                            xmlSerializer.Serialize(xmlWriter, ddeCopie);
                        }
                        catch (Exception ex)
                        {
                            // Serializer errors are wrapped here, and the outer catch wraps that
                            // exception again, so callers see two nested SerializationException
                            // layers.
                            throw new SerializationException("Erreur lors de la sérialisation de la demande", ex);
                        }
                    }

                    using (StreamReader sr = new StreamReader(memoryStream, Encoding.UTF8))
                    {
                        // The writer left the stream positioned at its end. Rewinding to the start
                        // is what lets ReadToEnd return the whole document instead of reading
                        // nothing.
                        memoryStream.Seek(0, SeekOrigin.Begin);
                        result = sr.ReadToEnd();
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new SerializationException("Erreur lors de la sérialisation de la demande", ex);
            }
        }

        /// <summary>
        /// Enregistre en base de donnée un fichier XML généré à partir de l'objet DemandeCopie
        /// </summary>
        /// <param name="ddeCopie">DemandeCopie</param>
        /// <returns></returns>
        public static bool SaveFullXmlToZip(DemandeCopie ddeCopie)
        {
            try
            {
                // On sérialise l'objet en XML
                string demandeXml = SerializeDemandeCopie(ddeCopie);

                // On écrit le fichier dans le repertoire temporaire
                string tempDir = ParametresIni.RepertoireTemporaire;
                // The temporary file is named from NumeroDocument, so that number must be set
                // first, as SaveDemCopie does for a new request.
                string fichierDemandeCopieXml = Path.Combine(tempDir, NomFichier.FullXml(ddeCopie.NumeroDocument));
                // File.Delete does not fail when the file is absent. Removing the file first makes
                // AppendAllText write a fresh file rather than add to an older one.
                File.Delete(fichierDemandeCopieXml);
                File.AppendAllText(fichierDemandeCopieXml, demandeXml);

                // Returns what SaveDocumentWinnot reports for the XML prefix, file, document and
                // deed. Any exception thrown along the way is rethrown as SerializationException.
                return WinnotDocumentHelper.SaveDocumentWinnot(NomFichier.PrefixeXml(false), ddeCopie.NumeroDossier, ddeCopie.NumeroDocument, ddeCopie.NumeroActe, "");
            }
            catch (Exception ex)
            {
                throw new SerializationException("Erreur lors de la sauvegarde de la demande", ex);
            }
        }

        /// <summary>
        /// Charge le fichier XML associé à une demande de copie
        /// </summary>
        /// <param name="prefixe">Préfixe du document à extraire</param>
        /// <param name="numDos">Dossier</param>
        /// <param name="numDoc">Document</param>
        /// <param name="numActe">Acte</param>
        /// <returns>La demande de copie</returns>
        public static IDemandeCopie LoadFullXmlFromZip(string prefixe, int numDos, int numDoc, int numActe)
        {
            try
            {
                // ExtractDocument returns a file name, which is then combined with the temporary
                // directory; a null name means nothing was extracted.
                var tempFilename = WinnotDocumentHelper.ExtractDocument(prefixe, numDos, numDoc, numActe, "");
                if ( tempFilename != null)
                {
                    var fichierRequisitionXml = Path.Combine(ParametresIni.RepertoireTemporaire, tempFilename);
                    // The file is deserialized as DemandeCopie and returned through the
                    // IDemandeCopie interface.
                    return XmlSerialization.LoadFromFile<DemandeCopie>(fichierRequisitionXml, true);
                }
                else
                {
                    // This exception is itself caught below and wrapped in a second
                    // SerializationException.
                    throw new SerializationException("Impossible d'extraire le flux de la demande");
                }
            }
            catch (Exception ex)
            {
                throw new SerializationException("Erreur lors du chargement de la demande", ex);
            }
        }
        #endregion

        #region Tools
        /// <summary>
        /// Renseigne les informations nécessaires à la création d'une copie à partir de winnot
        /// </summary>
        /// <param name="ddeCopie">Demande de copie contenant les informations utilisées par DDE Copie pour effectuer la demande</param>
        /// <param name="numeroDossier">Dossier en cours</param>
        /// <param name="numeroActe">Acte en cours</param>
        public static void GetInfoFromWinNotForCreation(DemandeCopie ddeCopie, int numeroDossier, int numeroActe)
        {
            // Resets the request as new and in preparation for the given file and deed, with an
            // empty title until the file supplies one.
            ddeCopie.IsNew = true;
            ddeCopie.Etat = EtatDemCopie.EnCoursDePreparation;
            ddeCopie.NumeroActe = numeroActe;
            ddeCopie.NumeroDossier = numeroDossier;
            ddeCopie.Titre = "";

            // On récupère par défaut les informations du dossier pour le nom du document
            Dossier dossier = Dossier.GetDossier(numeroDossier);
            if (dossier != null)
            {
                if (!string.IsNullOrEmpty(dossier.Nom))
                {
                    // Titles are capped at 33 characters: "DDE COPIE " takes 10 and the name at
                    // most 23. A 30-character name keeps only its first 23 characters, while an
                    // 8-character name is kept whole and gives an 18-character title.
                    if (dossier.Nom.Length < 23)
                        ddeCopie.Titre = "DDE COPIE " + dossier.Nom;
                    else
                        // 10 = "DDE COPIE "
                        ddeCopie.Titre = "DDE COPIE " + dossier.Nom.Substring(0, 23);
                }
            }

            //on récupère par défaut les informations de l'acte pour la copie du nom d'acte gestion des demandes
            if (numeroActe > 0)
            {
                Acte acte = Acte.GetActe(numeroActe);
                // Only characters from the allowed set listed here are kept from the deed's first
                // name, and the result is trimmed. With no deed number, or no deed found, the
                // reference is left as it was.
                if (acte != null)
                    ddeCopie.ReferenceDemandeCopie = acte.Nom1.KeepOnlyAllowedChars("[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]").Trim();
            }


            // The action is numbered "01" and typed D, and takes the trimmed title as its
            // reference. That reference is empty when the file has no name.
            ActionCHType actionCH = new ActionCHType();
            actionCH.Numero_action = "01";
            actionCH.Reference_action = ddeCopie.Titre.Trim();
            actionCH.Type_action = Enum_Action_CH.D;
            ddeCopie.Action_ch = actionCH;
        }
        #endregion
    }
}

using System;
using System.Linq;
using System.Text;
using System.Xml;
using Ralbenex.WinNotaires.Data;
using System.IO;
using Ralbenex.Common.Tools.Xml;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.WinNotaires.Teleactes.Business.Properties;
using System.Xml.Linq;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.Historique
{
    /// <summary>
    /// Wraps one stored history record (Tahist); every property reads and writes straight through
    /// to it, so changes land on the shared record.
    /// </summary>
    public class Historique
    {
        #region Attributs
        ZalsaRen.WinNotaires.Business.Tahist _taHist;
        #endregion Attributs

        #region Accesseurs
        public DateTime Date
        {
            get { return _taHist.Date; }
            set { _taHist.Date = value; }
        }
        public string Type
        {
            get { return _taHist.Fluxid; }
            set { _taHist.Fluxid = value; }
        }
        public string FileName
        {
            get { return _taHist.Filename; }
            set { _taHist.Filename = value; }
        }
        public string DgiNum
        {
            get { return _taHist.Dginum; }
            set { _taHist.Dginum = value; }
        }
        /// <summary>
        /// Read-only here: the document number comes from the record and cannot be set through this
        /// wrapper.
        /// </summary>
        public decimal DocNum
        {
            get { return _taHist.Docnum; }
        }
        public string ConversationId
        {
            get { return _taHist.ConversId; }
            set { _taHist.ConversId = value; }
        }
        #endregion Accesseurs

        #region Constantes
        #endregion Constantes

        #region Constructeurs

        public Historique(ZalsaRen.WinNotaires.Business.Tahist taHist)
        {
            _taHist = taHist;        
        }

        public Historique()
        {
            _taHist = new ZalsaRen.WinNotaires.Business.Tahist();        
        }
        #endregion Constructeurs

        #region Methodes

        /// <summary>
        /// Same as the overload below with numeroDocument 0, so the file name falls back to "0"
        /// when both message and DGI numbers are missing.
        /// </summary>
        public static bool SauvegardeFlux(string fluxPath,
                                          int numeroDossier,
                                          int numeroActe,
                                          string numeroDGI,
                                          int numeroMessage,
                                          TypeFlux TypeFlux,
                                          ref string pathRelative)
        {
            return SauvegardeFlux(fluxPath,
                                          numeroDossier,
                                          numeroActe,
                                          numeroDGI,
                                          numeroMessage,
                                          TypeFlux,
                                          ref pathRelative, 0);
        }

        /// <summary>
        /// Copies a message file into the history folder and returns true on success. fluxPath must
        /// exist or FileNotFoundException is thrown before anything else; other failures are
        /// caught, written to the console and reported as false.
        /// </summary>
        public static bool SauvegardeFlux(string fluxPath, 
                                          int numeroDossier, 
                                          int numeroActe, 
                                          string numeroDGI,
                                          int numeroMessage,
                                          TypeFlux TypeFlux,
                                          ref string pathRelative,
                                          int numeroDocument)
        {
            bool bRet = false;
            if (!File.Exists(fluxPath)) throw new FileNotFoundException("Le flux à sauvegarder est introuvable", fluxPath);
            // An empty or null DGI number is treated as "0", which the naming step below relies
            // on.
            if (string.IsNullOrEmpty(numeroDGI)) numeroDGI = "0";
            // Cleared first so a failed save leaves an empty relative path rather than the
            // caller's old value.
            pathRelative = string.Empty;
            // Distinction des flux selon leur type
            bool isSoap = XmlHelper.IsSoapFile(fluxPath);
            //Patch car certains flux reçus ont le type en dur dans(ceux provenant du menu SMS/SMB teleacte !! ) (on se base uniquement sur la nature du fichier
            if ((Fonctions.InList(TypeFlux,
                                         new object[]
                                             {
                                                 TypeFlux.LM,
                                                 TypeFlux.MiseAjourPJ,
                                                 TypeFlux.ReceptionDPC,
                                                 TypeFlux.ReceptionEDIMeres,
                                                 TypeFlux.ReceptionCopieExecutoir,
                                                 TypeFlux.ReceptionEDIFichier,
                                                 TypeFlux.ReceptionFichierEDIMere
                                             })))
                isSoap = true;
            // Keeps the raw message XML so a copy without the envelope can be written later; stays
            // an empty document when the file is already SOAP or loading fails.
            XmlDocument txmlModifie = new XmlDocument();
            if (!isSoap)
            {
                XmlDocument sourceDoc = new XmlDocument();
                try
                {
                    // The source file is overwritten in place with the SOAP envelope whose content
                    // element holds the UTF-8 bytes of the XML in base64. Any error leaves the
                    // file as it was, because the catch swallows it.
                    sourceDoc.Load(fluxPath);
                    txmlModifie = sourceDoc; 
                    XDocument fluxMasqueSoap = XDocument.Parse(Resources.masqueSOAP);
                    string fluxStr = sourceDoc.InnerXml;
                    sourceDoc = null;
                    byte[] fluxBytes = Encoding.UTF8.GetBytes(fluxStr);
                    string base64Flux = Convert.ToBase64String(fluxBytes);
                    XNamespace nsPlanete = "http://planete.notaires.fr";
                    fluxMasqueSoap.Descendants(nsPlanete + "content").First().Value = base64Flux;
                    fluxMasqueSoap.Save(fluxPath);
                }
                catch { } //on ignore tout souci de transformation , on prend le doc d'origine
            }

            string numM, nom, pathDossier, pathFichier;
            // Calcul du nom du flux
            numM = numeroMessage == 0 ? numeroDGI : numeroMessage.ToString(); 
            // Name number priority: message number, else DGI number, else document number.
            // Example: message 0, DGI "0", document 12 gives "TypeFlux_12.xml".
            if (numeroMessage == 0 && numeroDGI.Equals("0")) numM = numeroDocument.ToString();
            nom = string.Format("{0}_{1}.xml", TypeFlux, numM);
            if (Fonctions.InList(TypeFlux,
                                         new object[]
                                             {
                                                 TypeFlux.LM,
                                                 TypeFlux.MiseAjourPJ,
                                                 TypeFlux.ReceptionDPC,
                                                 TypeFlux.ReceptionEDIMeres,
                                                 TypeFlux.ReceptionCopieExecutoir,
                                                 TypeFlux.ReceptionEDIFichier
                                             })) nom = Path.GetFileName(fluxPath);
            // Rechercher l'emplacement de stockage de l'historique
            pathDossier = GetHistoryDirectory(numeroDossier, numeroActe);
            // Construction du chemin 
            pathFichier = Path.Combine(pathDossier, nom);
            // Tentative d'ajout du flux dans le chemin défini
            try
            {
                // Si les chemins source et cible sont différents (donc pas passage dans le répertoire historique)
                if (!fluxPath.Equals(pathFichier))
                {
                    // Ajout du flux dans l'historique
                    File.Copy(fluxPath, pathFichier, true);
                    //mais il faut aussi faire une copie du message sans le soap au cas ou pour permettre réintégration
                    if (!isSoap)
                    {
                        // Saved after the copy so the enveloped file and its raw counterpart sit
                        // side by side, as "Type_num_nosoap.xml"; a failure here never fails the
                        // save.
                        try
                        {
                            string nomNoSoap = string.Format("{0}_{1}_nosoap.xml", TypeFlux, numM);
                            string pathFichierNoSoap = Path.Combine(pathDossier, nomNoSoap);
                            txmlModifie.Save(pathFichierNoSoap);
                        }
                        catch { } //ne doit pas empecher le bon fonctionnement de suite.
                    }

                }
                // Si chemin modifié, le ressortir
                if (pathFichier.IndexOf(ParametresIni.RepertoireHistoriqueTeleactes) >= 0)
                    pathRelative = pathFichier.Replace(ParametresIni.RepertoireHistoriqueTeleactes, string.Empty);
                else                    
                    pathRelative = pathFichier;
                // Si ce n'est pas un envoi, supprimer le flux source
                // Limite temporaire : éviter la suppression si le flux est déjà dans l'historique
                if (TypeFlux != TypeFlux.Envoi && !fluxPath.Contains(ParametresIni.RepertoireHistoriqueTeleactes)) File.Delete(fluxPath);
                // Reached only after copy and optional delete both succeeded.
                bRet = true;
            }
            catch (Exception oECrit)
            {
                Console.WriteLine(oECrit.Message);
            }
            return bRet;
        }

        /// <summary>
        /// Retourne le répertoire où sera cherchée / stockée l'historique d'un acte
        /// </summary>
        /// <param name="numeroDossier">Numéro de dossier AC (0 si acte libre)</param>
        /// <param name="numeroActe">Numéro d'acte AC (0 si l'historique cherchée ne dépend pas d'un acte AC). Si numeroDossier est 0, ce paramété est ignoré</param>
        /// <returns>Le répertoire ou sera cherchée / stocké l'historique. Une chaine vide si impossbiel de trouver/créer le répertoire</returns>
        public static string GetHistoryDirectory(int numeroDossier, int numeroActe)
        {
            // Layout: root\dossier\acte, root\dossier when there is no acte, or root\month_year
            // (for example "3_2024") when there is no dossier. The month is not zero-padded.
            string pathDir;
            // Le flux appartient à un dossier -> sauvegarde dans le dossier d'historique dans un réperetoire ayant pour identifiant le numéro de dossier
            if (numeroDossier > 0)
            {
                pathDir = Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes, numeroDossier.ToString());
                if (numeroActe > 0)
                    // Le flux appartient un acte -> sauvegarde dans le dossier d'historique de l'acte dans le dossier du dossier
                    pathDir = Path.Combine(pathDir, numeroActe.ToString());
            }
            else
            {
                // Pas de dossier, sauvegarde dans le dossier d'historique dans un réperetoire ayant pour identifiant l'anné et le mois
                pathDir = Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes,
                                                  string.Concat(DateTime.Today.Month, "_",
                                                  DateTime.Today.Year));
            }
            // Si le réperetoire n'existe pas, le créé 
            if (!Directory.Exists(pathDir))
            {
                // An empty string is returned when creation fails, so callers then combine the
                // file name with no folder.
                DirectoryInfo di = Directory.CreateDirectory(pathDir); if (!di.Exists) pathDir = string.Empty;
            }
            // Combining with "" returns pathDir unchanged; no trailing separator is added.
            return Path.Combine(pathDir, "");
        }

        /// <summary>
        /// sauvegarde d'un flux pour les canaux alternatifs aase
        /// </summary>
        public static bool SauvegardeFluxAase(string fluxPath,
                                          int numeroDossier,
                                          int numeroActe,
                                          string numeroDGI,
                                          int numeroMessage,
                                          TypeFlux TypeFlux,
                                          ref string pathRelative)
        {
            return SauvegardeFluxAase(fluxPath,
                                          numeroDossier,
                                          numeroActe,
                                          numeroDGI,
                                          numeroMessage,
                                          TypeFlux,
                                          ref pathRelative, 0);
        }

        /// <summary>
        /// Same as SauvegardeFlux but never checks or adds a SOAP envelope and writes no raw copy;
        /// the file is copied as it is.
        /// </summary>
        public static bool SauvegardeFluxAase(string fluxPath,
                                          int numeroDossier,
                                          int numeroActe,
                                          string numeroDGI,
                                          int numeroMessage,
                                          TypeFlux TypeFlux,
                                          ref string pathRelative,
                                          int numeroDocument)
        {
            bool bRet = false;
            if (!File.Exists(fluxPath)) throw new FileNotFoundException("Le flux à sauvegarder est introuvable", fluxPath);
            if (string.IsNullOrEmpty(numeroDGI)) numeroDGI = "0";
            pathRelative = string.Empty;
            //on ne teste plus si il est soapé sur que que des docs aase soapé j'ai vu dans le jeu de test
            string numM, nom, pathDossier, pathFichier;
            // Calcul du nom du flux
            numM = numeroMessage == 0 ? numeroDGI : numeroMessage.ToString();
            // Same naming priority as SauvegardeFlux: message, then DGI, then document number.
            if (numeroMessage == 0 && numeroDGI.Equals("0")) numM = numeroDocument.ToString();
            nom = string.Format("{0}_{1}.xml", TypeFlux, numM);
            if (Fonctions.InList(TypeFlux,
                                         new object[]
                                             {
                                                 TypeFlux.LM,
                                                 TypeFlux.MiseAjourPJ,
                                                 TypeFlux.ReceptionDPC,
                                                 TypeFlux.ReceptionEDIMeres,
                                                 TypeFlux.ReceptionCopieExecutoir,
                                                 TypeFlux.ReceptionEDIFichier
                                             })) nom = Path.GetFileName(fluxPath);
            // Rechercher l'emplacement de stockage de l'historique
            pathDossier = GetHistoryDirectoryAase(numeroDossier, numeroActe);
            // Construction du chemin 
            pathFichier = Path.Combine(pathDossier, nom);
            // Tentative d'ajout du flux dans le chemin défini
            try
            {
                // Si les chemins source et cible sont différents (donc pas passage dans le répertoire historique)
                if (!fluxPath.Equals(pathFichier))
                {
                    // Ajout du flux dans l'historique
                    File.Copy(fluxPath, pathFichier, true);
                }
                // Si chemin modifié, le ressortir
                if (pathFichier.IndexOf(ParametresIni.RepertoireHistoriqueTeleactes) >= 0)
                    pathRelative = pathFichier.Replace(ParametresIni.RepertoireHistoriqueTeleactes, string.Empty);
                else
                    pathRelative = pathFichier;
                // Si ce n'est pas un envoi, supprimer le flux source
                // Limite temporaire : éviter la suppression si le flux est déjà dans l'historique
                if (TypeFlux != TypeFlux.Envoi && !fluxPath.Contains(ParametresIni.RepertoireHistoriqueTeleactes)) File.Delete(fluxPath);
                // Reached only after copy and optional delete both succeeded.
                bRet = true;
            }
            catch (Exception oECrit)
            {
                Console.WriteLine(oECrit.Message);
            }
            return bRet;
        }

        /// <summary>
        /// Retourne le répertoire où sera cherchée / stockée l'historique d'un acte canaux alternatifs
        /// </summary>
        /// <param name="numeroDossier">Numéro de dossier AC (0 si acte libre)</param>
        /// <param name="numeroActe">Numéro d'acte AC (0 si l'historique cherchée ne dépend pas d'un acte AC). Si numeroDossier est 0, ce paramété est ignoré</param>
        /// <returns>Le répertoire ou sera cherchée / stocké l'historique. Une chaine vide si impossbiel de trouver/créer le répertoire</returns>
        public static string GetHistoryDirectoryAase(int numeroDossier, int numeroActe)
        {
            // Same folder layout as GetHistoryDirectory; kept separate so this channel can change
            // on its own.
            string pathDir;
            // Le flux appartient à un dossier -> sauvegarde dans le dossier d'historique dans un réperetoire ayant pour identifiant le numéro de dossier
            if (numeroDossier > 0)
            {
                pathDir = Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes, numeroDossier.ToString());
                if (numeroActe > 0)
                    // Le flux appartient un acte -> sauvegarde dans le dossier d'historique de l'acte dans le dossier du dossier
                    pathDir = Path.Combine(pathDir, numeroActe.ToString());
            }
            else
            {
                // Pas de dossier, sauvegarde dans le dossier d'historique dans un réperetoire ayant pour identifiant l'anné et le mois
                pathDir = Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes,
                                                  string.Concat(DateTime.Today.Month, "_",
                                                  DateTime.Today.Year));
            }
            // Si le réperetoire n'existe pas, le créé 
            if (!Directory.Exists(pathDir))
            {
                DirectoryInfo di = Directory.CreateDirectory(pathDir); if (!di.Exists) pathDir = string.Empty;
            }
            return Path.Combine(pathDir, "");
        }
        #endregion Methodes
    }
}

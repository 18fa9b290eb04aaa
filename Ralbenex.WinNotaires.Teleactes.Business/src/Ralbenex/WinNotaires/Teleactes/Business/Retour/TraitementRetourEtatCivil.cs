/*
 * Processes the SOAP response files placed in the reception folder for civil-status requests and
 * applies each answer to the matching DemandeEtatCivil. For each *.xml file, ParseFiles reads the
 * flux type from the SOAP header and matches the parts to envelope, reply and signature by their
 * ids. It decodes the envelope to a temporary XML file and the base64 reply to a temporary PDF,
 * then finds the request number inside the envelope. GetInfoFromPart1RetourEtatCivil and
 * TraitementFichierPdfRecu then update and save the request, in that order. Finally the resulting
 * PDF is linked into the GED, a history entry is written and the temporary files are removed.
 */
using Ralbenex.Common.LogWinnot;
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.ExtractionPdf;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf;
using Ralbenex.WinNotaires.Teleactes.Business.Historique;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;
using Ralbenex.WinNotaires.Teleactes.Common.XML;
using System;
using System.IO;
using System.Diagnostics;

using Ralbenex.WinNotaires.Business.Ged;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Ged;
using ZalsaRen.Common;
using System.Xml;
using System.Xml.Linq;

using System.Linq;

using Ralbenex.WinNotaires.Data;

namespace Ralbenex.WinNotaires.Teleactes.Business.Retour
{
    /// <summary>
    /// Holds no fields; all state lives in the files on disk and in the objects each call loads and
    /// saves.
    /// </summary>
    public static class TraitementRetourEtatCivil
    {
        /// <summary>
        /// Traitement des flux soap de retour Etat Civil recus via Teleactes Service
        /// </summary>
        /// <returns></returns>
        public static bool TraitementRetour()
        {
            // Returns false when the reception folder is missing, whereas an existing but empty
            // folder yields true from ParseFiles.
            var retour = false;
            if (!Directory.Exists(Parametres.RepertoireReceptionFlux)) return retour;
            // Only files with the .xml extension at the top level of the folder are processed;
            // subfolders are not searched.
            string[] soapFiles = Directory.GetFiles(Parametres.RepertoireReceptionFlux, "*.xml");
            return ParseFiles(soapFiles);
        }

        /// <summary>
        /// Returns true unless at least one file's GED link gave a non-positive id; parse, decode
        /// and lookup failures are logged or skipped and do not change the result.
        /// </summary>
        private static bool ParseFiles(string[] soapFiles)
        {
            // An empty array means there is nothing to do and counts as success.
            if (soapFiles.Length == 0) return true;

            bool retour = true;
            System.Xml.XmlDocument xdoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // received files.
            xdoc.XmlResolver = null;
            // xdoc2 is never loaded; it only serves to build the namespace manager passed with
            // each XPath query, which has to resolve the soapenv and planete prefixes used in the
            // paths below.
            System.Xml.XmlDocument xdoc2 = new XmlDocument();

            // fluxId in the SOAP header names the kind of return and is turned into a type by
            // GetTypeFlux; conversationId is read further down.
            string refFluxNodeid = string.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:header/planete:fluxId", "soapenv", "soapenv");
            string refConversationIdNodeid = string.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:header/planete:conversationId", "soapenv", "soapenv");
            // The ids of the first three parts are read so their contents can be matched to roles
            // whatever order the parts arrive in; the first path has no position predicate and
            // stands for the first part.
            string refFluxId1 = string.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:part/planete:id", "soapenv", "soapenv");
            string refFluxId2 = string.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:part[2]/planete:id", "soapenv", "soapenv");
            string refFluxId3 = string.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:part[3]/planete:id", "soapenv", "soapenv");

            foreach (string soapFile in soapFiles)
            {
                try
                {
                    // Load errors are swallowed without logging.
                    xdoc.Load(soapFile);
                }
                catch
                {
                }

                var typeFlux = XMLHelper.GetXMLElementValue(xdoc, refFluxNodeid, ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(xdoc2));

                // Unknown or missing fluxId values map to Indetermine, and the file is then passed
                // over without any processing.
                TypeFluxRetourEtatCivil typRetEtatCivil = GetTypeFlux(typeFlux);

                if (typRetEtatCivil == TypeFluxRetourEtatCivil.Indetermine)
                {
                    continue;
                }
                Log.GlobalLogger.Info("TraitementRetourEtatCivil type Flux Retour : " + typRetEtatCivil.ToString());

                // These content paths are positional; the three switches below reassign them so
                // that refContentNodeid ends on the envelope part, refContentNodeid2 on the reply
                // part decoded as PDF, and refContentNodeid3 on the signature part.
                string refContentNodeid = string.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:part/planete:content", "soapenv", "soapenv");
                string refContentNodeid2 = string.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:part[2]/planete:content", "soapenv", "soapenv");
                string refContentNodeid3 = string.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:part[3]/planete:content", "soapenv", "soapenv");

                //Récuperation des 3 flux en orde dynamique
                string refFluxIdX1 = string.Empty;
                string refFluxIdX2 = string.Empty;
                string refFluxIdX3 = string.Empty;
                try
                {
                    refFluxIdX1 = XMLHelper.GetXMLElementValue(xdoc, refFluxId1, ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(xdoc2));
                    refFluxIdX2 = XMLHelper.GetXMLElementValue(xdoc, refFluxId2, ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(xdoc2));
                    refFluxIdX3 = XMLHelper.GetXMLElementValue(xdoc, refFluxId3, ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(xdoc2));
                }
                catch (Exception)
                {
                }

                // Missing ids fall back to the default order of envelope, reply, signature, which
                // leaves the positional paths as they are.
                if (string.IsNullOrEmpty(refFluxIdX1))
                    refFluxIdX1 = "ENVELOPPEREPONSE";

                if (string.IsNullOrEmpty(refFluxIdX2))
                    refFluxIdX2 = "REPONSE";

                if (string.IsNullOrEmpty(refFluxIdX3))
                    refFluxIdX3 = "SIGNATURE";

                // Copies of the positional paths are taken before any reassignment, so a later
                // switch still reads the original position even if an earlier switch has
                // overwritten a variable.
                string refContentNodeidTMPP1 = refContentNodeid;
                string refContentNodeidTMPP2 = refContentNodeid2;
                string refContentNodeidTMPP3 = refContentNodeid3;

                // Example: ids REPONSE, ENVELOPPEREPONSE, SIGNATURE give refContentNodeid2 = first
                // part, refContentNodeid = part[2], refContentNodeid3 = part[3]. Ids are compared
                // trimmed and upper-cased; an unknown id assigns nothing, and if two parts carry
                // the same id the later switch wins.
                switch (refFluxIdX1.Trim().ToUpper())
                {
                    case "ENVELOPPEREPONSE":
                        refContentNodeid = refContentNodeidTMPP1;
                        break;
                    case "REPONSE":
                        refContentNodeid2 = refContentNodeidTMPP1;
                        break;
                    case "SIGNATURE":
                        refContentNodeid3 = refContentNodeidTMPP1;
                        break;
                }

                switch (refFluxIdX2.Trim().ToUpper())
                {
                    case "ENVELOPPEREPONSE":
                        refContentNodeid = refContentNodeidTMPP2;
                        break;
                    case "REPONSE":
                        refContentNodeid2 = refContentNodeidTMPP2;
                        break;
                    case "SIGNATURE":
                        refContentNodeid3 = refContentNodeidTMPP2;
                        break;
                }

                switch (refFluxIdX3.Trim().ToUpper())
                {
                    case "ENVELOPPEREPONSE":
                        refContentNodeid = refContentNodeidTMPP3;
                        break;
                    case "REPONSE":
                        refContentNodeid2 = refContentNodeidTMPP3;
                        break;
                    case "SIGNATURE":
                        refContentNodeid3 = refContentNodeidTMPP3;
                        break;
                }

                // Both values are still encoded at this point: the envelope text is base64-decoded
                // below, and the reply is the base64 form of the PDF.
                string fluxSoap = XMLHelper.GetXMLElementValue(xdoc, refContentNodeid, ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(xdoc2));

                string fluxXmlPdf = XMLHelper.GetXMLElementValue(xdoc, refContentNodeid2, ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(xdoc2));

                //Controle pour SCEC sans enveloppe
                string convId = XMLHelper.GetXMLElementValue(xdoc, refConversationIdNodeid, ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(xdoc2));

                string fichierPDFRecu = string.Empty;
                bool retourFichier = true;

                bool testDecode = true;
                // An empty envelope part covers SCEC returns that have no envelope. In that case
                // the whole loaded SOAP document serves as the envelope, and a file whose loaded
                // document is empty is skipped.
                if (string.Empty == fluxSoap)
                {
                    testDecode = false;
                    Log.GlobalLogger.Info("TraitementRetourEtatCivil fluxSoap = false");
                }


                if (testDecode)
                {
                    fluxSoap = strings.DecodeBase64(fluxSoap);
                    Log.GlobalLogger.Info("TraitementRetourEtatCivil fluxSoap = true");
                }
                else
                {
                    if (string.Empty == xdoc.InnerXml)
                    {
                        continue;
                    }
                    fluxSoap = xdoc.InnerXml;
                }


                // The temporary envelope keeps the received file name in the configured temporary
                // folder and is reloaded from disk below; a write failure is only logged.
                string pathFluxTemp = Path.Combine(ParametresIni.RepertoireTemporaire, Path.GetFileName(soapFile));
                try
                {
                    File.WriteAllText(pathFluxTemp, fluxSoap);
                    Log.GlobalLogger.Info("TraitementRetourEtatCivil enregistrement du flux dans un fichier temporaire :" + pathFluxTemp);
                }
                catch (Exception ex)
                {
                    Log.ExceptionLogger.Info("TraitementRetourEtatCivil enregistrement du flux dans un fichier temporaire :" + pathFluxTemp, ex);
                }

                bool testDecodebase64 = true;
                // An empty reply part means there is no PDF: pathFluxPdf stays empty and decoding
                // is skipped.
                if (string.Empty == fluxXmlPdf)
                {
                    testDecodebase64 = false;
                }

                string pathFluxPdf = string.Empty;
                if (testDecodebase64)
                {
                    try
                    {
                        // Only the two exact declaration forms are removed, then at most one
                        // leading CR followed by at most one leading LF; any other prefix is left
                        // for the base64 decoder.
                        fluxXmlPdf = fluxXmlPdf.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>", string.Empty);
                        fluxXmlPdf = fluxXmlPdf.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty);

                        if (fluxXmlPdf.StartsWith("\r"))
                        {
                            fluxXmlPdf = fluxXmlPdf.Substring(1);
                        }
                        if (fluxXmlPdf.StartsWith("\n"))
                        {
                            fluxXmlPdf = fluxXmlPdf.Substring(1);
                        }
                    }
                    catch
                    {

                    }

                    try
                    {
                        // A decoding failure is logged and leaves pathFluxPdf empty, but
                        // testDecodebase64 stays true, so TraitementFichierPdfRecu is still called
                        // later with that empty path inside its own try block.
                        byte[] base64DecodedBytes = Convert.FromBase64CharArray(fluxXmlPdf.ToCharArray(), 0, fluxXmlPdf.Length);
                        // The PDF takes the received file's base name with a .pdf extension; for
                        // example, retour123.xml gives retour123.pdf in the temporary folder.
                        pathFluxPdf = Path.Combine(ParametresIni.RepertoireTemporaire, Path.GetFileNameWithoutExtension(soapFile) + ".pdf");

                        File.WriteAllBytes(pathFluxPdf, base64DecodedBytes);

                        base64DecodedBytes = null;
                    }
                    catch (Exception ex)
                    {
                        Log.ExceptionLogger.Info("TraitementRetourEtatCivil Impossible de charger la  partie PDF du flux réponse: ", ex);

                    }
                }

                if (typRetEtatCivil != TypeFluxRetourEtatCivil.Indetermine)
                {
                    XDocument xDocEnv = null;

                    try
                    {
                        // The temporary file is reloaded first; if that fails, the decoded string
                        // is parsed after the same declaration and line-break trimming as the
                        // reply part.
                        xDocEnv = XDocument.Load(pathFluxTemp);
                    }
                    catch (Exception)
                    {
                        xDocEnv = null;
                    }

                    if (xDocEnv == null)
                    {
                        try
                        {
                            fluxSoap = fluxSoap.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>", string.Empty);
                            fluxSoap = fluxSoap.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty);

                            if (fluxSoap.StartsWith("\r"))
                            {
                                fluxSoap = fluxSoap.Substring(1);
                            }
                            if (fluxSoap.StartsWith("\n"))
                            {
                                fluxSoap = fluxSoap.Substring(1);
                            }
                            xDocEnv = XDocument.Parse(fluxSoap);
                        }
                        catch (Exception ex)
                        {
                            Log.ExceptionLogger.Info("TraitementRetourEtatCivil Impossible de charger la première partie du flux: ", ex);
                        }
                    }

                    // With no readable envelope the file is skipped, and its temporary files are
                    // left in place.
                    if (xDocEnv == null)
                        continue;

                    // SCEC returns skip contexte_demande and go straight to the identifier lookup;
                    // other types fall back to that lookup when the context gives 0.
                    int numDocuEtatCivil = 0;
                    if (typRetEtatCivil != TypeFluxRetourEtatCivil.ETATCIVIL_REPONSE_SCEC)
                    {
                        numDocuEtatCivil = GetNumeroDocumentBycontexte_demande(xDocEnv);
                    }
                    if (numDocuEtatCivil == 0)
                    {
                        numDocuEtatCivil = GetNumeroDocumentByidentifiantSysteme(xDocEnv);
                    }
                    if (numDocuEtatCivil != 0)
                    {
                        // A load exception is logged and then treated like a missing request.
                        DemandeEtatCivil demandeEtatCivil = null;
                        try
                        {
                            demandeEtatCivil = DemandeEtatCivil.LoadByDocnum(numDocuEtatCivil);
                        }
                        catch
                        {
                            Log.GlobalLogger.Info("TraitementRetourEtatCivil load demande etat civil echec - n° demande :" + numDocuEtatCivil.ToString());
                        }

                        if (demandeEtatCivil != null)
                        {
                            // Updates and saves the request from the envelope; for SCEC it also
                            // returns the path of the PDF embedded in the envelope.
                            fichierPDFRecu = GetInfoFromPart1RetourEtatCivil(xDocEnv, fluxSoap, typRetEtatCivil, demandeEtatCivil);
                            // When a reply part was present, the extraction result replaces
                            // fichierPDFRecu, so the GED link uses the decoded reply PDF; if
                            // extraction throws, the value from the envelope step is kept.
                            if (testDecodebase64)
                            {
                                // TypeFluxRetour is set in memory here and is persisted by the
                                // Save inside TraitementFichierPdfRecu when that call runs.
                                demandeEtatCivil.TypeFluxRetour = typRetEtatCivil;

                                //recuperation des infos dans le PDF Renvoyé                         
                                try
                                {
                                    fichierPDFRecu = TraitementFichierPdfRecu(pathFluxPdf, demandeEtatCivil, typRetEtatCivil);
                                    Log.GlobalLogger.Info("TraitementRetourEtatCivil TraitementFichierPdfRecu etat civil - n° demande :" + numDocuEtatCivil.ToString());
                                }
                                catch (Exception ex)
                                {
                                    Log.ExceptionLogger.Info("TraitementRetourEtatCivil Impossible de faire le Traitement sur le Fichier Pdf Recu : ", ex);
                                }
                            }

                            // Without a PDF path no GED link is attempted and retourFichier stays
                            // true, so the history entry is still written.
                            if (!string.IsNullOrEmpty(fichierPDFRecu))
                            {
                                // A non-positive gedId sets retour to false for the whole run.
                                // That skips the history and the deletion of temporary files for
                                // this file only.
                                int gedId = QuavodexGedXHelper.LierDocumentGed(fichierPDFRecu, "etatcivil", demandeEtatCivil.Titre, (int)demandeEtatCivil.Numero, true);
                                if (gedId > 0)
                                {
                                    // A GED link row is created only when none exists for this
                                    // request number and GED id; an existing row leaves
                                    // CheminDuPdfReponse unchanged.
                                    Docged dg = Docged.FromDocnumGedid(numDocuEtatCivil, gedId);
                                    if (dg == null)
                                    {
                                        dg = new Docged();
                                        dg.Gedid = gedId;
                                        dg.Num = numDocuEtatCivil;
                                        ((Ralbenex.Common.Data.DatabaseItem)dg).Save();

                                        if (testDecodebase64)
                                        {
                                            try
                                            {
                                                Ralbenex.WinNotaires.Business.Ged.QuavodexGedX.GedDocument gdoc = Ralbenex.WinNotaires.Business.Ged.QuavodexGedX.GedDocument.GetGedDocument(gedId);
                                                if (gdoc != null)
                                                {
                                                    demandeEtatCivil.CheminDuPdfReponse = strings.StrTran(gdoc.FullPath, ParametresBDD.RepertoireDesDonnees, "");
                                                    demandeEtatCivil.Save();
                                                }

                                                gdoc = null;
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                                else { retour = false; retourFichier = false; }
                            }
                            //pour SCEC pas de Dav lié et le dav generé a cote ne contient pas le PDF le seul PDF est celui recu
                            if (retourFichier)
                            {
                                // This is reached unless the GED link failed, including when no
                                // PDF was produced; the request state set by the steps above
                                // chooses the history flux type.
                                int numero_document = (int)demandeEtatCivil.NumeroDocument;
                                string strInfoOut = string.Empty;
                                TypeFlux typflux = TypeFlux.DemandeEtatCivilEnvoyeeEnCoursDeTraitement;

                                // States not listed here keep
                                // DemandeEtatCivilEnvoyeeEnCoursDeTraitement as the history type.
                                switch (demandeEtatCivil.Etat)
                                {
                                    case EtatEtatCivil.ReponseRecuePositive:
                                        typflux = TypeFlux.DemandeEtatCivilReponseOk;
                                        break;
                                    case EtatEtatCivil.ReponseRecueVisee:
                                        typflux = TypeFlux.DemandeEtatCivilReponseOk;
                                        break;
                                    case EtatEtatCivil.ReponseRecueNegative:
                                        typflux = TypeFlux.DemandeEtatCivilReponsePasOk;
                                        break;
                                    case EtatEtatCivil.DemandeRejetee:
                                        typflux = TypeFlux.DemandeEtatCivilStatutRejet;
                                        break;
                                    case EtatEtatCivil.DemandePurgee:
                                        typflux = TypeFlux.DemandeEtatCivilStatutPurge;
                                        break;
                                    case EtatEtatCivil.EnErreurEnvoi:
                                        typflux = TypeFlux.DemandeEtatCivilStatutErreur;
                                        break;
                                }

                                // SauvegardeFlux fills strInfoOut by reference, and UpdateTaHIST
                                // then receives it, so the two calls must stay in this order. The
                                // timestamp is 14 digits, running from year to seconds.
                                Historique.Historique.SauvegardeFlux(soapFile, (int)demandeEtatCivil.NumeroDossier, (int)demandeEtatCivil.NumeroActe, "", numero_document, typflux, ref strInfoOut);
                                Tahist.UpdateTaHIST(Ralbenex.WinNotaires.Data.WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), numero_document, numero_document.ToString(), ((int)typflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)demandeEtatCivil.NumeroActe, (int)demandeEtatCivil.NumeroDossier, 0, "", ParametresIni.DernierConnecte, strInfoOut);
                            }
                            demandeEtatCivil = null;
                        }
                        else
                        {
                            // The request is not found, so nothing is updated and the temporary
                            // files are left in place.
                            Log.GlobalLogger.Info("TraitementRetourEtatCivil Fiche non trouvée :" + numDocuEtatCivil.ToString());
                            //aucune fiche relié
                            continue;
                        }
                    }
                    else
                    {
                        // With no request number nothing is updated, yet execution still reaches
                        // the temporary-file deletion below.
                        Log.GlobalLogger.Info("TraitementRetourEtatCivil numero document 0");
                    }
                }
                else
                {
                    Log.GlobalLogger.Info("TraitementRetourEtatCivil flux indeterminé");
                    continue;
                }

                // Temporary files are deleted only when this file's GED link did not fail. The
                // received SOAP file itself is never deleted here.
                if (retourFichier)
                {
                    try
                    {
                        File.Delete(pathFluxTemp);
                        // Only the PDF held in fichierPDFRecu is deleted. For an SCEC return that
                        // also had a reply part, the pdfscec_ file from GetInfoFromRetoursSCEC was
                        // replaced in that variable and stays on disk.
                        if (!string.IsNullOrEmpty(fichierPDFRecu)) File.Delete(fichierPDFRecu);
                    }
                    catch
                    {
                    }
                }
            }
            return retour;
        }



        /// <summary>
        /// True only when the root element's namespace equals the schema namespace literal exactly;
        /// a null document or one without a root element returns false.
        /// </summary>
        public static bool isFluxEtatCivil(XmlDocument xDoc)
        {
            if (xDoc == null || xDoc.DocumentElement == null) return false;

            //verifie le xmlns du fluxxml 
            if (xDoc.DocumentElement.NamespaceURI == "http://xml.ants.interieur.gouv.fr/schema") return true;

            return false;
        }

        /// <summary>
        /// Dispatches on the return type. Each handled branch updates and saves dav, and only the
        /// SCEC branch returns a PDF path; any other type returns an empty string without touching
        /// dav.
        /// </summary>
        public static string GetInfoFromPart1RetourEtatCivil(XDocument xDoc, string fluxXmlEnveloppe, TypeFluxRetourEtatCivil typeFluxRetour, DemandeEtatCivil dav)
        {
            string fichierPDFRecu = string.Empty;
            switch (typeFluxRetour)
            {
                case TypeFluxRetourEtatCivil.ETATCIVIL_REPONSE_VAD_V5:
                case TypeFluxRetourEtatCivil.ETATCIVIL_REPONSE_VAM_V5:
                case TypeFluxRetourEtatCivil.ETATCIVIL_REPONSE_VAN_V5:
                case TypeFluxRetourEtatCivil.ETATCIVIL_REPONSE_V1:
                    fichierPDFRecu = GetInfoFromRetoursAntsEnveloppe(xDoc, fluxXmlEnveloppe, typeFluxRetour, dav);
                    break;
                case TypeFluxRetourEtatCivil.ETATCIVIL_DEMANDE_STATUT:
                    fichierPDFRecu = GetInfoFromRetoursFluxStatut(xDoc, fluxXmlEnveloppe, typeFluxRetour, dav);
                    break;
                case TypeFluxRetourEtatCivil.ETATCIVIL_REPONSE_SCEC:
                    fichierPDFRecu = GetInfoFromRetoursSCEC(xDoc, fluxXmlEnveloppe, typeFluxRetour, dav);
                    break;
            }
            return fichierPDFRecu;
        }

        public static string GetInfoFromRetoursSCEC(XDocument xDoc, string fluxXmlEnveloppe, TypeFluxRetourEtatCivil typeFluxRetour, DemandeEtatCivil dav)
        {
            string fichierPDFRecu = string.Empty;

            // Single throws when an element is absent or repeated, so these five elements and
            // document must each occur exactly once in the root's namespace; such an exception
            // leaves this method before dav is saved.
            string identifiant_reponse = xDoc.Descendants(xDoc.Root.Name.Namespace + "identifiant_reponse").Single().Value;
            string nom = xDoc.Descendants(xDoc.Root.Name.Namespace + "nom_officier_etatcivil").Single().Value;
            string prenom = xDoc.Descendants(xDoc.Root.Name.Namespace + "prenom_officier_etatcivil").Single().Value;
            string code_retour = xDoc.Descendants(xDoc.Root.Name.Namespace + "code_retour").Single().Value;
            string libelle_retour = xDoc.Descendants(xDoc.Root.Name.Namespace + "libelle_retour").Single().Value;

            dav.IdentifiantReponse = identifiant_reponse;
            
            dav.SCEC_NomOfficierEtatCivil = nom;
            dav.SCEC_PrenomOfficierEtatCivil = prenom;

            dav.SCEC_Libelle_retour = libelle_retour;

            string document = xDoc.Descendants(xDoc.Root.Name.Namespace + "document").Single().Value;

            // The embedded document is base64 and is written as pdfscec_ followed by
            // NumeroDocument; for example, request document 42 gives pdfscec_42.pdf in the
            // temporary folder.
            byte[] base64DecodedBytes = Convert.FromBase64CharArray(document.ToCharArray(), 0, document.Length);
            fichierPDFRecu = Path.Combine(ParametresIni.RepertoireTemporaire, "pdfscec_" + dav.NumeroDocument.ToString().Trim() + ".pdf");

            File.WriteAllBytes(fichierPDFRecu, base64DecodedBytes);

            dav.Coderetour = code_retour;

            // Only 00000 counts as a positive reply; any other code, including an empty one, is
            // negative.
            switch (code_retour)
            {
                case "00000":
                    dav.Etat = EtatEtatCivil.ReponseRecuePositive;
                    break;
                default:
                    dav.Etat = EtatEtatCivil.ReponseRecueNegative;
                    break;
            }

            dav.Save();
            return fichierPDFRecu;
        }

        public static string GetInfoFromRetoursAntsEnveloppe(XDocument xDoc, string fluxXmlEnveloppe, TypeFluxRetourEtatCivil typeFluxRetour, DemandeEtatCivil dav)
        {
            string fichierPDFRecu = string.Empty;

            // date_reponse must occur exactly once because of Single; an empty or unparsable value
            // leaves DateRetour at DateTime's default value.
            string date_reponse = xDoc.Descendants(xDoc.Root.Name.Namespace + "date_reponse").Single().Value;

            DateTime dateDossier = new DateTime();
            if (!string.IsNullOrEmpty(date_reponse))
                DateTime.TryParse(date_reponse, out dateDossier);
            dav.DateRetour = dateDossier;

            string referenceEC = xDoc.Descendants(xDoc.Root.Name.Namespace + "reference_reponse").Single().Value;
            dav.ReferenceReponse = referenceEC;

            string code_retour = xDoc.Descendants(xDoc.Root.Name.Namespace + "code_retour").Single().Value;
            dav.Coderetour = code_retour;

            // 00100, 00200 and every other code except 00000 all give a negative reply; only the
            // raw code kept in Coderetour tells them apart.
            switch (code_retour)
            {
                case "00000":
                    dav.Etat = EtatEtatCivil.ReponseRecuePositive;
                    break;
                case "00100":
                    dav.Etat = EtatEtatCivil.ReponseRecueNegative;
                    break;
                case "00200":
                    dav.Etat = EtatEtatCivil.ReponseRecueNegative;
                    break;
                default:
                    dav.Etat = EtatEtatCivil.ReponseRecueNegative;
                    break;
            }

            string complement_statut_reponse = string.Empty;

            try
            {
                // Takes the second complement element (index 1); with fewer than two, the
                // exception is swallowed and the complement is stored as empty.
                complement_statut_reponse = xDoc.Descendants(xDoc.Root.Name.Namespace + "complement").ElementAt(1).Value;
            }
            catch
            {

            }
            dav.ComplementStatutReponse = complement_statut_reponse;
            dav.Save();
            return fichierPDFRecu;
        }

        public static string GetInfoFromRetoursFluxStatut(XDocument xDoc, string fluxXmlEnveloppe, TypeFluxRetourEtatCivil typeFluxRetour, DemandeEtatCivil dav)
        {
            string fichierPDFRecu = string.Empty;

            // DateRetour is set to the processing time and is not read from the flux.
            dav.DateRetour = DateTime.Now;

            string status = xDoc.Descendants(xDoc.Root.Name.Namespace + "Statut").Single().Value;
            // The status is matched trimmed and upper-cased; any other status leaves Etat as it
            // was, though DateRetour and the complement are still updated and saved.
            switch (status.ToUpper().Trim())
            {
                case "PURGEE":
                    dav.Etat = EtatEtatCivil.DemandePurgee;
                    break;
                case "ERREUR":
                    dav.Etat = EtatEtatCivil.EnErreurEnvoi;
                    break;
                case "REJET":
                    dav.Etat = EtatEtatCivil.DemandeRejetee;
                    break;
            }

            string motif = string.Empty;

            try
            {
                // Motif is optional: if it is missing or repeated, Single throws and the
                // complement is stored as empty.
                motif = xDoc.Descendants(xDoc.Root.Name.Namespace + "Motif").Single().Value;
            }
            catch
            {

            }
            dav.ComplementStatutReponse = motif;
            dav.Save();
            return fichierPDFRecu;
        }

        /// <summary>
        /// The fluxId text must match exactly and case-sensitively; null, empty or any other value
        /// gives Indetermine, which makes ParseFiles skip the file.
        /// </summary>
        public static TypeFluxRetourEtatCivil GetTypeFlux(string typeflux)
        {
            TypeFluxRetourEtatCivil rt;
            switch (typeflux)
            {
                case "ETATCIVIL_REPONSE_SCEC":
                    rt = TypeFluxRetourEtatCivil.ETATCIVIL_REPONSE_SCEC;
                    break;
                case "ETATCIVIL_REPONSE_V1":
                    rt = TypeFluxRetourEtatCivil.ETATCIVIL_REPONSE_V1;
                    break;
                case "ETATCIVIL_REPONSE_VAN_V5":
                    rt = TypeFluxRetourEtatCivil.ETATCIVIL_REPONSE_VAN_V5;
                    break;
                case "ETATCIVIL_REPONSE_VAM_V5":
                    rt = TypeFluxRetourEtatCivil.ETATCIVIL_REPONSE_VAM_V5;
                    break;
                case "ETATCIVIL_REPONSE_VAD_V5":
                    rt = TypeFluxRetourEtatCivil.ETATCIVIL_REPONSE_VAD_V5;
                    break;
                case "ETATCIVIL_DEMANDE_STATUT":
                    rt = TypeFluxRetourEtatCivil.ETATCIVIL_DEMANDE_STATUT;
                    break;
                default:
                    rt = TypeFluxRetourEtatCivil.Indetermine;
                    break;

            }
            return rt;
        }

        /// <summary>
        /// Reads the single contexte_demande element and takes the third dash-separated field, so
        /// A-B-1234 gives 1234, as does A-B-1234-C. Returns 0 when the element is missing or
        /// repeated, has fewer than three fields, or that field is not an integer.
        /// </summary>
        private static int GetNumeroDocumentBycontexte_demande(XDocument xDocEnv)
        {
            int numdoc = 0;
            string identifiant_demande = string.Empty;
            //le contexte est specifique au dav vad 
            try
            {
                identifiant_demande = xDocEnv.Descendants(xDocEnv.Root.Name.Namespace + "contexte_demande").Single().Value;
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(identifiant_demande))
            {
                string[] tabIdentifiant = identifiant_demande.Split('-');
                if (tabIdentifiant.Length >= 3)
                {
                    int v;
                    if (int.TryParse(tabIdentifiant[2], out v))
                        numdoc = v;
                }

            }
            return numdoc;
        }


        /// <summary>
        /// Looks for the request identifier in three places in turn: the first identifiant_demande
        /// in the root's namespace, then the first Identifiant in the fixed etatcivil namespace,
        /// then the first Identifiant in the root's namespace. Each step runs only when the
        /// previous one gave an empty value.
        /// </summary>
        private static int GetNumeroDocumentByidentifiantSysteme(XDocument xDocEnv)
        {
            int numdoc = 0;
            string identifiant_demande = string.Empty;
            try
            {
                identifiant_demande = xDocEnv.Descendants(xDocEnv.Root.Name.Namespace + "identifiant_demande").ElementAt(0).Value;
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(identifiant_demande))
            {
                //on prend le premier trouvé il peut y en avoir plusieurs
                try
                {
                    identifiant_demande = xDocEnv.Root.Descendants(XName.Get("Identifiant", "http://appli.real.fr/etatcivil")).ElementAt(0).Value;
                }
                catch
                {
                }
                //peut etre pas de namespace sur certain vad
                if (string.IsNullOrEmpty(identifiant_demande))
                {
                    //parfois le namespace sur le fluxxml nest pas renseigné on ne trouve rien a cause du namespace
                    //il faut trouver sans 
                    try
                    {
                        identifiant_demande = xDocEnv.Root.Descendants(xDocEnv.Root.Name.Namespace + "Identifiant").ElementAt(0).Value;
                    }
                    catch
                    {
                    }
                }

            }

            if (!string.IsNullOrEmpty(identifiant_demande))
            {
                // For 3 to 7 underscore-separated fields the last one is parsed, so X_Y_Z_987
                // gives 987. Fewer than 3 fields, more than 7, or a non-integer last field gives
                // 0.
                string[] tabIdentifiant = identifiant_demande.Split('_');
                if (tabIdentifiant.Length >= 3)
                {
                    if (tabIdentifiant.Length == 3)
                        int.TryParse(tabIdentifiant[2], out numdoc);
                    if (tabIdentifiant.Length == 4)
                        int.TryParse(tabIdentifiant[3], out numdoc);
                    if (tabIdentifiant.Length == 5)
                        int.TryParse(tabIdentifiant[4], out numdoc);
                    if (tabIdentifiant.Length == 6)
                        int.TryParse(tabIdentifiant[5], out numdoc);
                    if (tabIdentifiant.Length == 7)
                        int.TryParse(tabIdentifiant[6], out numdoc);
                }
            }
            return numdoc;
        }


        /// <summary>
        /// Merges what the PDF extractor finds into dav, saves it and returns the input path
        /// unchanged. The reply identifier, act number and year from the PDF overwrite dav, while
        /// complement and reference are filled only when the envelope step left them empty, so the
        /// envelope values win for those two.
        /// </summary>
        public static string TraitementFichierPdfRecu(string fichierRecu, DemandeEtatCivil dav, TypeFluxRetourEtatCivil typ)
        {
            string fichierResultat = string.Empty;

            //enregistre la partie defini dans le flux et la partie du pdf
            ExtractionReponseVA rev = ExtractionPdfControleur.GetResultatExtractionFromFilePdf(fichierRecu);
            if (rev != null)
            {
                // The comparison list is cleared whenever extraction returns a result.
                dav.ListeComparaisonElement = null;
                if (rev.ReferenceReponse != null)
                    dav.IdentifiantReponse = rev.ReferenceReponse; //on renvoi ca si on veux faire une plainte
                if (rev.NumeroActeReponse != null)
                    dav.NumeroActeReponse = rev.NumeroActeReponse;
                if (rev.AnneeActeReponse != null)
                    dav.AnneeActeReponse = rev.AnneeActeReponse;
                if (rev.ComplementReponse != null && string.IsNullOrEmpty(dav.ComplementStatutReponse))
                    dav.ComplementStatutReponse = rev.ComplementReponse;
                if (rev.ReferenceReponse != null && string.IsNullOrEmpty(dav.ReferenceReponse))
                    dav.ReferenceReponse = rev.ReferenceReponse;

            }

            Log.GlobalLogger.Info("TraitementRetourEtatCivil TraitementFichierPdfRecu");
            if (rev != null && rev.XmlPdf != null)
            {
                dav.FluxRetourXmlPdf = rev.XmlPdf;
            }

            // Any mention switches the request to ReponseRecueVisee, overriding the positive or
            // negative state set from the envelope, and replaces the mention collection with a new
            // one copied field by field.
            if (rev.Mentions != null && rev.Mentions.Count > 0)
            {
                //etat statut = en cours dans tous les cas
                dav.Etat = EtatEtatCivil.ReponseRecueVisee;

                dav.CollectionMentions = new MentionsRetourCollection();


                foreach (MentionVA mention in rev.Mentions)
                {
                    MentionRetour nouvellementtionretour = new MentionRetour();
                    nouvellementtionretour.Code = mention.Code;
                    nouvellementtionretour.Date = mention.Date;
                    nouvellementtionretour.Libelle = mention.Libelle;
                    nouvellementtionretour.Texte = mention.Texte;

                    dav.CollectionMentions.Add(nouvellementtionretour);
                }

            }

            // dav is saved even when the extractor returned nothing.
            dav.Save();

            fichierResultat = fichierRecu;
            return fichierResultat;
        }


        /// <summary>
        /// Runs the xmpReader jar on the PDF to produce the PDF path plus .xml, and reports success
        /// only by whether that output file exists afterwards.
        /// </summary>
        public static bool ConversionFichierPdfRecu(string fichierPDFRecu)
        {
            bool test = false;
            string executablejava = string.Empty;

            // JAVA_HOME is the first candidate; a JavaHome value found in the registry under the
            // current Java Runtime Environment version replaces it.
            string JAVA_HOME = System.Environment.GetEnvironmentVariable("JAVA_HOME");
            if (!string.IsNullOrEmpty(JAVA_HOME))
            {
                executablejava = JAVA_HOME;
            }

            try
            {
                //recupération du path java via le registre pour recupérer
                //uniquement le dossier de configuration du serveur
                Microsoft.Win32.RegistryKey javaHome = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\\\JavaSoft\\\\Java Runtime Environment\\\\", false);
                if (javaHome != null)
                {
                    string currentVersion = javaHome.GetValue("CurrentVersion", string.Empty).ToString();

                    using (Microsoft.Win32.RegistryKey key = javaHome.OpenSubKey(currentVersion))
                    {
                        try
                        {
                            // A missing JavaHome value or subkey throws here and the exception is
                            // swallowed, which keeps the earlier candidate.
                            executablejava = key.GetValue("JavaHome").ToString();

                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            bool findexecutablejava = false;
            // When neither source gives a folder, the candidate is the relative path bin\Java.exe,
            // which File.Exists resolves against the current directory.
            executablejava = Path.Combine(executablejava, @"bin\Java.exe");


            if (File.Exists(executablejava))
                findexecutablejava = true;

            string fichierResultat = fichierPDFRecu + ".xml";
            if (findexecutablejava)
            {
                //java nécessaire
                //path de l'executable java -jar
                // path de exe trouve donc path du jar
                string rwinIni = Path.GetDirectoryName(ParametresIni.WinIni);
                // The jar is looked up in the xmpReader-3.4.00 folder next to the WinIni file.
                string pathjar = Path.Combine(rwinIni, @"xmpReader-3.4.00\xmpReader-3.4.00.jar");
                ProcessStartInfo psi = new ProcessStartInfo(executablejava);

                psi.WindowStyle = ProcessWindowStyle.Hidden;

                // The jar, input and output paths are wrapped in double quotes so that spaces in
                // them are preserved; -noihm is passed as is.
                psi.Arguments = "-jar \"" + pathjar + "\" -noihm \"" + fichierPDFRecu + "\" \"" + fichierResultat + "\"";

                Process process = Process.Start(psi);

                // Blocks until the Java process exits, with no timeout.
                process.WaitForExit();
                int exitCode = process.ExitCode;
                process.Close();
            }
            if (File.Exists(fichierResultat))
                test = true;

            return test;
        }

    }
}

/*
 * Processes returned teleactes messages for copy requests: acceptance flows, operation advices on
 * the linked bank transfer, and transfer error messages. Acceptance flows update the copy request
 * found by document number, and may decode an embedded base64 PDF and link it into the GED. Advice
 * and error files are found by scanning configured directories, and the transfer number is taken
 * from each file name. Every handled flow is recorded the same way: Historique.SauvegardeFlux
 * first, then Tahist.UpdateTaHIST with the relative path that the first call filled in. Each call
 * is chained on the previous boolean result, so a false result stops the steps that follow.
 */
using System;
using System.Globalization;
using System.Xml;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common.XML;
using Ralbenex.WinNotaires.Teleactes.Business.Historique;
using Ralbenex.WinNotaires.Teleactes.Business.DdeCopie;
using Ralbenex.WinNotaires.Business;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Business.Retour
{
    /// <summary>
    /// Declares no fields. Each method works only on its arguments, the records it loads by number,
    /// and the directories and temporary folder read from the parameter classes.
    /// </summary>
    public static class TraitementRetourDdeCopie
    {

        /// <summary>
        /// Applies an acceptance flow that may carry a PDF copy to the copy request for docnum. It
        /// returns true without doing anything when docnum is not positive or no request matches. A
        /// request that is already integrated keeps its fields; only the PDF, the history and the
        /// log steps run again.
        /// </summary>
        public static bool TraitementAcceptDdeCopieAvecPDF(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, int numeroAction, VersionProjet version)
        {
            bool bRetour = true;
            string pathRelative = String.Empty;

            // Every XPath here uses the flux, label and requisition_acceptation prefixes, so it
            // resolves only through the TA2009 namespace manager loaded below.
            string tagHorodatage = "//flux:flux/label:label/label:horodatage";
            string tagCodeRequisAnnee = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:annee";
            string tagCodeRequisNumero = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:sequence";
            string tagCodeRequisClef = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:code";
            string tagLibCertification = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-document/requisition_acceptation:lib-certification";

            XmlNamespaceManager ns = ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);

            if (docnum > 0)
            {
                DemCopie copie = DemCopie.GetDemCopieFromDocNum(docnum);

                if (copie != null)
                {
                    // The timestamp is parsed outside the try below, so a value that XmlConvert
                    // cannot read throws to the caller before the request is changed.
                    DateTime dtAccept = XmlConvert.ToDateTime(XMLHelper.GetXMLElementValue(xmlDoc, tagHorodatage, ns), XmlDateTimeSerializationMode.Unspecified);
                    string sCodeRequis = "";
                    int iCodeRequisAnnee = 0;
                    int iCodeRequisNum = 0;
                    string libelleRetourCertif = "";
                    // The fields are read in order and the first failure skips the rest. For
                    // example, if the annee text is not numeric, the code is kept, but year and
                    // sequence stay 0 and the label stays empty.
                    try
                    {
                        sCodeRequis = xmlDoc.SelectSingleNode(tagCodeRequisClef, ns).InnerText;
                        iCodeRequisAnnee = Int32.Parse(xmlDoc.SelectSingleNode(tagCodeRequisAnnee, ns).InnerText);
                        iCodeRequisNum = Int32.Parse(xmlDoc.SelectSingleNode(tagCodeRequisNumero, ns).InnerText);
                        libelleRetourCertif = xmlDoc.SelectSingleNode(tagLibCertification, ns).InnerText;
                    }
                    catch (Exception) { }

                    // This branch leaves the stored request as it is. The log entry uses
                    // REQUISACCEPTATIONPDF rather than the incoming typeflux.
                    if (copie.Etat == (int)EtatDemCopie.Integree)
                    {
                        bRetour = TraitementBalisePDF(typeflux, (int)copie.NumeroDossier, (int)copie.NumeroDocument, xmlDoc, version);
                        if (bRetour) bRetour = Historique.Historique.SauvegardeFlux(path, (int)copie.NumeroDossier, (int)copie.NumeroActe, String.Empty, (int)copie.Numero, typeflux, ref pathRelative);
                        if (bRetour) bRetour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, "", ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.REQUISACCEPTATIONPDF).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)copie.NumeroActe, (int)copie.NumeroDossier, 0, "", ParametresIni.DernierConnecte, pathRelative);
                        return bRetour;
                    }
                    try
                    {
                        copie.Cnum = iCodeRequisNum;
                        copie.Cannee = iCodeRequisAnnee;
                        copie.Cref = sCodeRequis;
                    }
                    catch (Exception)
                    {
                    }
                    copie.DatAccept = dtAccept;
                    // The state is saved as integrated before the PDF step runs. If that step or a
                    // later one fails, delivering the same flow again takes the already-integrated
                    // branch above.
                    copie.Etat = (int)EtatDemCopie.Integree;
                    copie.ErrorLong = libelleRetourCertif;
                    bRetour = ((DatabaseItem)copie).Save();

                    // Traitement de la copie numérisée
                    if (bRetour) bRetour = TraitementBalisePDF(typeflux, (int)copie.NumeroDossier, (int)copie.NumeroDocument, xmlDoc, version);

                    // Each step runs only if the previous one returned true. SauvegardeFlux fills
                    // pathRelative, and UpdateTaHIST then stores that path.
                    if (bRetour) bRetour = Historique.Historique.SauvegardeFlux(path, (int)copie.NumeroDossier, (int)copie.NumeroActe, String.Empty, (int)copie.Numero, typeflux, ref pathRelative);
                    // The timestamp string has fourteen digits, year first down to seconds, in
                    // local time.
                    if (bRetour) bRetour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, "", ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)copie.NumeroActe, (int)copie.NumeroDossier, 0, "", ParametresIni.DernierConnecte, pathRelative);
                }
            }
            return bRetour;
        }

        /// <summary>
        /// Applies an acceptance flow that carries no PDF. Like the PDF variant, it returns true
        /// untouched when docnum is not positive or no request matches. It has no
        /// already-integrated branch, so a repeated flow overwrites the stored fields each time.
        /// </summary>
        public static bool TraitementAcceptDdeCopieSansPDF(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, int numeroAction, VersionProjet version)
        {
            bool bRetour = true;
            string pathRelative = String.Empty;

            string tagHorodatage = "//flux:flux/label:label/label:horodatage";
            string tagCodeRequisAnnee = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:annee";
            string tagCodeRequisNumero = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:sequence";
            string tagCodeRequisClef = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:code";
            string tagLibCertification = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-document/requisition_acceptation:lib-certification";
            // The document-trouve value decides between the two integrated states below.
            string tagODC = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-document/requisition_acceptation:document-trouve";

            XmlNamespaceManager ns = ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);

            if (docnum > 0)
            {
                DemCopie demCopie = DemCopie.GetDemCopieFromDocNum(docnum);

                if (demCopie != null)
                {
                    DateTime dtAccept = XmlConvert.ToDateTime(XMLHelper.GetXMLElementValue(xmlDoc, tagHorodatage, ns), XmlDateTimeSerializationMode.Unspecified);
                    string sCodeRequis = "";
                    int iCodeRequisAnnee = 0;
                    int iCodeRequisNum = 0;
                    string libelleRetourCertif = "";
                    int docODC = 0;
                    try
                    {
                        sCodeRequis = xmlDoc.SelectSingleNode(tagCodeRequisClef, ns).InnerText;
                        iCodeRequisAnnee = Int32.Parse(xmlDoc.SelectSingleNode(tagCodeRequisAnnee, ns).InnerText);
                        iCodeRequisNum = Int32.Parse(xmlDoc.SelectSingleNode(tagCodeRequisNumero, ns).InnerText);
                        libelleRetourCertif = xmlDoc.SelectSingleNode(tagLibCertification, ns).InnerText;
                        // This field is parsed last, so any earlier failure in the try leaves
                        // docODC at 0.
                        docODC = Int32.Parse(xmlDoc.SelectSingleNode(tagODC, ns).InnerText);
                    }
                    catch (Exception) { }
                    try
                    {
                        demCopie.Cnum = iCodeRequisNum;
                        demCopie.Cannee = iCodeRequisAnnee;
                        demCopie.Cref = sCodeRequis;
                    }
                    catch (Exception)
                    {
                    }
                    demCopie.DatAccept = dtAccept;
                    // The value 0, or an unreadable value, gives IntegreeSansPDFTrouve. Any other
                    // integer, for example 1, gives Integree.
                    demCopie.Etat = (docODC == 0 ? (int)EtatDemCopie.IntegreeSansPDFTrouve : (int)EtatDemCopie.Integree);
                    demCopie.ErrorLong = libelleRetourCertif;
                    bRetour = ((DatabaseItem)demCopie).Save();

                    if (bRetour) bRetour = Historique.Historique.SauvegardeFlux(path, (int)demCopie.NumeroDossier, (int)demCopie.NumeroActe, String.Empty, (int)demCopie.Numero, typeflux, ref pathRelative);
                    if (bRetour) bRetour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, "", ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)demCopie.NumeroActe, (int)demCopie.NumeroDossier, 0, "", ParametresIni.DernierConnecte, pathRelative);

                }
            }

            return bRetour;
        }

        /// <summary>
        /// Decodes the document-copie element into a PDF in the temporary folder and links it to
        /// the GED entry of the request found by docnum. It returns false only when the GED link
        /// returns an id of 0 or less. A missing or empty element, a non-positive dosnum or no
        /// matching request all return true.
        /// </summary>
        private static bool TraitementBalisePDF(TypeFlux typeflux, int dosnum, int docnum, XmlDocument xmlDoc, VersionProjet version)
        {
            // The name is appended directly to RepertoireTemporaire with no separator added. For
            // dosnum 42, the result is that folder followed by Copie-acte_42.pdf.
            string targetPath = ParametresIni.RepertoireTemporaire + "Copie-acte_" + dosnum + ".pdf";
            string xmlForIdx = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:document-copie";

            XmlNamespaceManager ns = ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);

            if (dosnum > 0)
            {
                if (xmlDoc.SelectSingleNode(xmlForIdx, ns) != null)
                {
                    string idOT = xmlDoc.SelectSingleNode(xmlForIdx, ns).InnerText;
                    if (!string.IsNullOrEmpty(idOT))
                    {
                        // Text that is not valid base64 throws a FormatException, which this
                        // method does not catch.
                        byte[] binaryPdf = Convert.FromBase64String(idOT);
                        // WriteAllBytes replaces any earlier file for the same dossier.
                        System.IO.File.WriteAllBytes(targetPath, binaryPdf);
                        DemCopie docPdf = DemCopie.GetDemCopieFromDocNum(docnum);

                        if (docPdf != null)
                        {
                            // The GED id is stored through AddToDocGed only when it is positive.
                            int gefID = Ralbenex.WinNotaires.Business.Ged.QuavodexGedXHelper.LierDocumentGed(targetPath, "requis", docPdf.Titre, (int)docPdf.Numero, true);                            
                            if (gefID > 0)
                                AddToDocGed(gefID, docnum);
                            else
                                return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Records the link between a document and a GED id only if Docged.FromDocnumGedid finds
        /// none, so calling it twice with the same pair stores one row.
        /// </summary>
        private static void AddToDocGed(int GEDId, int docnum)
        {
            Docged docged = Docged.FromDocnumGedid(docnum, GEDId);
            if (docged == null)
            {
                docged = new Docged();
                docged.Gedid = GEDId;
                docged.Num = docnum;
                ((DatabaseItem)docged).Save();
            }
        }

        /// <summary>
        /// Scans three directories for XML files. The first and third take the transfer number from
        /// the second-to-last underscore segment of the file name; the second takes it from the
        /// last segment. The result is whatever the last file to set bResult left in it, across all
        /// three directories. A failed file can therefore be followed by a later success that sets
        /// it back to true.
        /// </summary>
        public static bool TraitementRetourAO()
        {
            bool bResult = true;
            string sFile, shortPath;
            int ddeVirnum;
            // Only the first character of this identifier is used, compared with the first
            // character of the file name segment.
            string refNotaire = ZalsaRen.WinNotaires.Business.Parametres.IDWinnot.ToString();
            if (System.IO.Directory.Exists(ZalsaRen.WinNotaires.Business.Parametres.RepertoireDesAO))
            {
                string[] telemessages = System.IO.Directory.GetFiles(ZalsaRen.WinNotaires.Business.Parametres.RepertoireDesAO, "*.xml");
                foreach (string telemessage in telemessages)
                {
                    sFile = System.IO.Path.GetFileNameWithoutExtension(telemessage);

                    // Names that match none of these prefixes are skipped and leave bResult
                    // unchanged.
                    if (sFile.StartsWith(ZalsaRen.WinNotaires.Business.Parametres.MasqueAORequisTA) || sFile.StartsWith("TELEACTES_REQUI_") || sFile.StartsWith("TELEACTES_REQUI_V3_") || sFile.StartsWith("TELEACTES_REQUI_V4_"))
                    {
                        // Example: with refNotaire "5012", the name TELEACTES_REQUI_5123_X splits
                        // into four parts. Index 2, "5123", starts with '5', so transfer 123 is
                        // processed.
                        string[] tab = sFile.Split(new char[] { '_' });
                        try
                        {
                            if (tab.Length > 2)
                            {
                                shortPath = tab[tab.Length - 2];
                                // An empty segment throws at index 0. That is caught below and
                                // counts as a failure, like a mismatch or a non-numeric remainder.
                                if (shortPath[0] == refNotaire[0])
                                {
                                    ddeVirnum = Int32.Parse(shortPath.Substring(1));
                                    bResult = TraitementAO(ddeVirnum, telemessage);
                                }
                                else
                                    bResult = false;
                            }
                            else
                                bResult = false;
                        }
                        catch
                        {
                            bResult = false;
                        }
                    }

                }
            }
            // The prefix is compared case-insensitively here. The last segment must parse as an
            // integer; for a name ending in _77, transfer 77 is processed.
            if (System.IO.Directory.Exists(ZalsaRen.WinNotaires.Business.Parametres.RepertoireReceptionTAV2005))
            {
                string[] telemessages = System.IO.Directory.GetFiles(ZalsaRen.WinNotaires.Business.Parametres.RepertoireReceptionTAV2005, "*.xml");
                foreach (string telemessage in telemessages)
                {
                    sFile = System.IO.Path.GetFileNameWithoutExtension(telemessage);
                    try
                    {
                        if (sFile.ToUpper().StartsWith(ZalsaRen.WinNotaires.Business.Parametres.MasqueAORequisTAV2005.ToUpper()))
                        {
                            string[] tab = sFile.Split(new char[] { '_' });
                            // A name whose last segment does not parse is skipped silently,
                            // without setting bResult to false.
                            if (tab.Length > 2 && int.TryParse(tab[tab.Length - 1], out ddeVirnum)) bResult = TraitementAO(ddeVirnum, telemessage);
                        }
                    }
                    catch
                    {
                        bResult = false;
                    }
                }
            }
            // Error files use the same naming rules as the first directory but go to
            // TraitementAOErr.
            if (System.IO.Directory.Exists(ZalsaRen.WinNotaires.Business.Parametres.RepertoireDesErreursDeVirement))
            {
                string[] telemessages = System.IO.Directory.GetFiles(ZalsaRen.WinNotaires.Business.Parametres.RepertoireDesErreursDeVirement, "*.xml");
                foreach (string telemessage in telemessages)
                {
                    sFile = System.IO.Path.GetFileNameWithoutExtension(telemessage);

                    if (sFile.StartsWith(ZalsaRen.WinNotaires.Business.Parametres.MasqueAORequisTA) || sFile.StartsWith("TELEACTES_REQUI_") || sFile.StartsWith("TELEACTES_REQUI_V3_") || sFile.StartsWith("TELEACTES_REQUI_V4_"))
                    {
                        string[] tab = sFile.Split(new char[] { '_' });
                        try
                        {
                            // Unlike the first loop, a name with two or fewer segments leaves
                            // bResult unchanged here.
                            if (tab.Length > 2)
                            {
                                shortPath = tab[tab.Length - 2];
                                if (shortPath[0] == refNotaire[0])
                                {
                                    ddeVirnum = Int32.Parse(shortPath.Substring(1));
                                    bResult = TraitementAOErr(ddeVirnum, telemessage);
                                }
                                else
                                    bResult = false;
                            }
                        }
                        catch
                        {
                            bResult = false;
                        }
                    }

                }
            }
            return bResult;
        }

        /// <summary>
        /// Marks the virement as in error with the code and label from the message. For a copy
        /// request in one of the listed states, it sets AONONTRAITABLE and logs a treatable
        /// negative advice. Otherwise it only logs a non-treatable one. Returns false when no
        /// virement, or no copy request of that virement, matches.
        /// </summary>
        private static bool TraitementAOErr(int ddeVirnum, string sXmlPath)
        {
            // The method stays false when no transfer or no copy request matches. It becomes true
            // only through the history and log calls.
            bool bRetour = false;
            int icodeErreur;
            string pathRelative = String.Empty;

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, XmlDocument.Load does not fetch external DTDs or entities
            // referenced by the file.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(sXmlPath);


            XmlNamespaceManager ns;
            string codeErreurStr;
            string messageErreurXPath;
            VersionVirement version = TraitementRetourCommon.GetVersionVirement(xmlDoc);

            // All three branches use the same XPaths. Only the namespace manager, and so the URI
            // bound to the intp prefix, depends on the detected version.
            if (version == VersionVirement.Version2008)
            {
                codeErreurStr = "//intp:Erreur/@code";
                messageErreurXPath = "//intp:Erreur";
                ns = ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else if (version == VersionVirement.VersionV4)
            {
                codeErreurStr = "//intp:Erreur/@code";
                messageErreurXPath = "//intp:Erreur";
                ns = ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else // On va dire ancienne version soit TA2005
            {
                codeErreurStr = "//intp:Erreur/@code";
                messageErreurXPath = "//intp:Erreur";
                ns = ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }


            // If no Erreur element exists, InnerText is read on null and throws.
            // TraitementRetourAO catches this and counts it as a failure.
            string codeErreur = xmlDoc.SelectSingleNode(codeErreurStr, ns).InnerText;
            // A non-numeric code leaves icodeErreur at 0. The raw string is still stored on the
            // transfer.
            int.TryParse(codeErreur, out icodeErreur);

            string libelleErreur = xmlDoc.SelectSingleNode(messageErreurXPath, ns).InnerText;

            Ddevir VirInfho = Ddevir.GetDdevir(ddeVirnum);

            if (VirInfho != null)
            {
                VirInfho.Etat = (int)EtatVirement.Erreur;
                VirInfho.Codeerr = codeErreur;
                // Example: "l'acte\r\nrefusé" is stored as "l acterefusé". Apostrophes become
                // spaces and CRLF pairs are removed.
                VirInfho.Liberr = libelleErreur.Replace("'", " ").Replace("\r\n", "");
                ((DatabaseItem)VirInfho).Save();
                DemCopie ddeCopie = DemCopie.GetDemCopieFromVirNum(VirInfho.VirNum);
                // The transfer is marked in error before the request state is checked, so it
                // changes even when the advice turns out to be non-treatable.
                if (ddeCopie != null && (ddeCopie.Etat == (int)EtatDemCopie.PreuveDeVirementAttenteRecue || ddeCopie.Etat == (int)EtatDemCopie.PreuveDeVirementBaseAlerteRecue || ddeCopie.Etat == (int)EtatDemCopie.PreuveDeVirementErreurRecue || ddeCopie.Etat == (int)EtatDemCopie.ReceptionAvisOpererNegatif || ddeCopie.Etat == 2))
                {
                    // This date field is set to now on this error path as well.
                    ddeCopie.DateAOPositif = DateTime.Now;
                    ddeCopie.Etat = (int)EtatDemCopie.PreuveDeVirementErreurRecue;
                    ((DatabaseItem)ddeCopie).Save();
                    bRetour = Historique.Historique.SauvegardeFlux(sXmlPath, (int)ddeCopie.NumeroDossier, (int)ddeCopie.NumeroActe, String.Empty, 0, TypeFlux.AVIS_OPERATION_NEGATIF_TRAITABLE, ref pathRelative);
                    if (bRetour) bRetour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), ddeCopie.NumeroDocument, String.Empty, ((int)TypeFlux.AVIS_OPERATION_NEGATIF_TRAITABLE).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)ddeCopie.NumeroActe, (int)ddeCopie.NumeroDossier, icodeErreur, libelleErreur, ParametresIni.DernierConnecte, pathRelative);
                }
                else if (ddeCopie != null)
                    return AOErreurNonTraitable(ddeCopie, sXmlPath, icodeErreur, libelleErreur, pathRelative);

            }
            return bRetour;
        }

        /// <summary>
        /// Logs an error advice as non-treatable without changing the request. UpdateTaHIST runs
        /// only if SauvegardeFlux succeeded, and it receives the relative path that SauvegardeFlux
        /// filled into the local copy of pathRelative.
        /// </summary>
        private static bool AOErreurNonTraitable(DemCopie ddeCopie, string sXmlPath, int icodeErreur, string libelleErreur, string pathRelative)
        {
            bool sauvegardeFluxOk = Historique.Historique.SauvegardeFlux(sXmlPath, (int)ddeCopie.NumeroDossier, (int)ddeCopie.NumeroActe, String.Empty, 0, TypeFlux.AVIS_OPERATION_NEGATIF_NON_TRAITABLE, ref pathRelative);
            if (sauvegardeFluxOk) sauvegardeFluxOk = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), ddeCopie.NumeroDocument, String.Empty, ((int)TypeFlux.AVIS_OPERATION_NEGATIF_NON_TRAITABLE).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)ddeCopie.NumeroActe, (int)ddeCopie.NumeroDossier, icodeErreur, libelleErreur, ParametresIni.DernierConnecte, pathRelative);
            return sauvegardeFluxOk;
        }

        /// <summary>
        /// Receives the parsed advice amount. Returning false makes TraitementAO stop before any
        /// record is changed.
        /// </summary>
        public delegate bool AOIncompatibleDelegate(decimal montant);
        /// <summary>
        /// Entry point for a caller that already holds the copy request controller. The transfer
        /// number comes from the controller's stored request.
        /// </summary>
        public static bool TraitementAO(Ralbenex.WinNotaires.Teleactes.Business.DdeCopie.DdeCopieControleur demandeCopie, string Path, AOIncompatibleDelegate evt)
        {
            return TraitementAO((int)demandeCopie.DemandeCopieBDD.Virnum, Path, demandeCopie, evt);
        }

        /// <summary>
        /// Used by the directory scan: no controller and no amount check, so the request is found
        /// from the transfer number.
        /// </summary>
        private static bool TraitementAO(int VirNum, string Path)
        {
            return TraitementAO(VirNum, Path, null, null);
        }

        /// <summary>
        /// Applies an operation advice file to the transfer virNum and its copy request. It returns
        /// false for an unknown advice type, an unknown transfer, a missing request or a failed
        /// history or log step.
        /// </summary>
        private static bool TraitementAO(int virNum, string Path, Ralbenex.WinNotaires.Teleactes.Business.DdeCopie.DdeCopieControleur demandeCopie, AOIncompatibleDelegate evt)
        {
            bool bRetour = true;
            EtatDemCopie EtatDdeCop = EtatDemCopie.EnvoyeeEnCoursDeTraitement;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // The TA2007 manager is always used here, whatever the file's version. It is built
            // from the document's name table before Load, so it can resolve the prefixes used by
            // DataAO.GetDataAo.
            XmlNamespaceManager ns = ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            xmlDoc.Load(Path);
            DataAO dataAo = DataAO.GetDataAo(xmlDoc, ns);

            // Dots become the current culture's decimal separator before parsing, so "12.50" is
            // read as 12.50. A veto returns false before any state is changed.
            if (evt != null && !evt(Decimal.Parse(dataAo.Montant.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)))) return false;

            // Each code sets three values together: the request state, the transfer state and the
            // flux type used for history and log. OK gives the AOP values, KO the AON values, AT
            // the waiting values and BA the alert-base values.
            switch (dataAo.TypeAO)
            {
                case "OK":
                    EtatDdeCop = EtatDemCopie.PreuveDeViremenRecue;
                    dataAo.EtatVirement = EtatVirement.AOPRecu;
                    dataAo.TypeFlux = TypeFlux.AOP;
                    break;
                case "KO":
                    EtatDdeCop = EtatDemCopie.ReceptionAvisOpererNegatif;
                    dataAo.EtatVirement = EtatVirement.AONRecu;
                    dataAo.TypeFlux = TypeFlux.AON;
                    break;
                case "AT":
                    EtatDdeCop = EtatDemCopie.PreuveDeVirementAttenteRecue;
                    dataAo.EtatVirement = EtatVirement.AOATRecu;
                    dataAo.TypeFlux = TypeFlux.AOAttente;
                    break;
                case "BA":
                    EtatDdeCop = EtatDemCopie.PreuveDeVirementBaseAlerteRecue;
                    dataAo.EtatVirement = EtatVirement.AOBArecu;
                    dataAo.TypeFlux = TypeFlux.AOBaseAlerte;
                    break;
                // Any other code returns false without loading or saving anything.
                default:
                    bRetour = false;
                    break;
            }
            if (bRetour)
            {
                // Reset to false so that a missing transfer or request gives false.
                bRetour = false;
                Ddevir VirInfho = Ddevir.GetDdevir(virNum);
                if (VirInfho != null)
                {
                    // The transfer state is saved before the request state is checked, so a
                    // non-treatable advice still updates the transfer.
                    VirInfho.Etat = (int)dataAo.EtatVirement;
                    ((DatabaseItem)VirInfho).Save();

                    DemCopie ddeCopie = null;

                    // The request held by the caller's controller is preferred over a fresh lookup
                    // by transfer number.
                    if (demandeCopie != null && demandeCopie.DemandeCopieBDD != null)
                        ddeCopie = demandeCopie.DemandeCopieBDD;
                    if (ddeCopie == null) ddeCopie = DemCopie.GetDemCopieFromVirNum(VirInfho.VirNum);

                    if (ddeCopie != null)
                    {

                        // Only requests in these states, or in raw state 2, take the advice. Any
                        // other state goes to HistoriseAONonTraite and leaves the request
                        // unchanged.
                        if (ddeCopie.Etat == (int)EtatDemCopie.PreuveDeVirementAttenteRecue || ddeCopie.Etat == (int)EtatDemCopie.PreuveDeVirementBaseAlerteRecue || ddeCopie.Etat == (int)EtatDemCopie.PreuveDeVirementErreurRecue || ddeCopie.Etat == (int)EtatDemCopie.ReceptionAvisOpererNegatif || ddeCopie.Etat == 2)
                        {
                            DdeCopieControleur ddeOrigine = demandeCopie;
                            // Without a caller controller, one is built from the request number so
                            // that Demande and DocaactBDD are available for saving.
                            if (ddeOrigine == null) ddeOrigine = new DdeCopieControleur((int)ddeCopie.Numero);

                            // Only OK and KO stamp a reception date; AT and BA leave both dates
                            // unchanged.
                            if (dataAo.TypeAO == "OK") ddeOrigine.Demande.DateReceptionAOP = DateTime.Now;
                            if (dataAo.TypeAO == "KO") ddeOrigine.Demande.DateRéceptionAON = DateTime.Now;

                            ddeOrigine.DemandeCopieBDD.Etat = (int)EtatDdeCop;
                            ddeOrigine.Demande.Etat = EtatDdeCop;
                            ddeOrigine.Demande.Usager.Rib_usager.Code_banque = dataAo.Banque;
                            ddeOrigine.Demande.Usager.Rib_usager.Code_guichet = dataAo.Guichet;
                            ddeOrigine.Demande.Usager.Rib_usager.Compte = dataAo.Compte;
                            ddeOrigine.Demande.Usager.Rib_usager.Domiciliation = dataAo.Domiciliation;

                            ddeOrigine.Demande.VirementCDC.Date = dataAo.DateVirement;
                            ddeOrigine.Demande.VirementCDC.Libelle = dataAo.Libelle;
                            // The dot becomes the current decimal separator before parsing, and
                            // the result is formatted back in the current culture. Under a comma
                            // culture, "12.50" is stored as "12,50". A malformed amount throws.
                            ddeOrigine.Demande.VirementCDC.Montant = Decimal.Parse(dataAo.Montant.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)).ToString();
                            ddeOrigine.Demande.VirementCDC.Numero = dataAo.NumeroAO;
                            ddeOrigine.Demande.VirementCDC.Reference_externe = dataAo.RefExterne;

                            // The request, its controller data and the linked act document are
                            // saved before the history step. A later history failure does not undo
                            // this save.
                            DdeCopieStorage.SaveDemCopie(ddeOrigine.Demande, ddeOrigine.DemandeCopieBDD, ddeOrigine.DocaactBDD);

                            bRetour = Historique.Historique.SauvegardeFlux(Path, (int)ddeCopie.NumeroDossier, (int)ddeCopie.NumeroActe, String.Empty, 0, dataAo.TypeFlux, ref dataAo.PathRelative);
                            if (bRetour)
                            {

                                // This extra entry is written only on the caller path, with the
                                // delegate present. Its result is not checked; only the next call
                                // decides bRetour.
                                if (evt != null)
                                    Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), ddeCopie.NumeroDocument, String.Empty, ((int)TypeFlux.AVIS_OPERATION_RECEPTION).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)ddeCopie.NumeroActe, (int)ddeCopie.NumeroDossier, 0, String.Empty, ParametresIni.DernierConnecte, dataAo.PathRelative);
                                bRetour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), ddeCopie.NumeroDocument, String.Empty, ((int)dataAo.TypeFlux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)ddeCopie.NumeroActe, (int)ddeCopie.NumeroDossier, 0, String.Empty, ParametresIni.DernierConnecte, dataAo.PathRelative);
                            }

                        }
                        else
                            return HistoriseAONonTraite(ddeCopie, Path, dataAo.PathRelative);
                    }
                }

            }
            return bRetour;
        }

        /// <summary>
        /// Logs an advice that the request's state does not accept. The log entry is written even
        /// when SauvegardeFlux fails, and the return value reflects only SauvegardeFlux.
        /// </summary>
        private static bool HistoriseAONonTraite(DemCopie iSimpleTA, string path, string pathRelative)
        {
            bool sauvegardeFluxOk = Historique.Historique.SauvegardeFlux(path, (int)iSimpleTA.NumeroDossier, (int)iSimpleTA.NumeroActe, String.Empty, 0, TypeFlux.AVIS_OPERATION_NEGATIF_NON_TRAITABLE, ref pathRelative);
            Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), iSimpleTA.NumeroDocument, String.Empty, ((int)TypeFlux.AVIS_OPERATION_NEGATIF_NON_TRAITABLE).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)iSimpleTA.NumeroActe, (int)iSimpleTA.NumeroDossier, 0, String.Empty, ParametresIni.DernierConnecte, pathRelative);
            return sauvegardeFluxOk;
        }

        /// <summary>
        /// Maps the flow code and the response type to a TypeFlux. Unknown flow codes, and SI with
        /// an unrecognised response type, give Indetermine.
        /// </summary>
        public static TypeFlux GetTypeFlux(string codeTypeFlux, string typeReponseCH, string codeTypeDossier, VersionProjet version)
        {
            TypeFlux typeflux = TypeFlux.Indetermine;
            switch (codeTypeFlux)
            {
                case ("RI"):
                    typeflux = TypeFlux.REQUISRETOUR;
                    break;
                case ("AR"):
                    typeflux = TypeFlux.REQUISACCEPTATION;
                    break;
                case ("SI"):
                    // For SI, the response type chooses the flux. AR also depends on the version:
                    // Version2007 gives PROPOSITION_DIRECTE, and every other version gives
                    // DEMANDE_COPIE_TA2009. For example, SI with ER gives
                    // DEMANDE_COPIE_AUTHENTIQUE.
                    if (typeReponseCH == "AR")
                    {
                        if (version == VersionProjet.Version2007) // TA2007
                        {
                            typeflux = TypeFlux.PROPOSITION_DIRECTE;
                            break;
                        }
                        else
                        {
                            typeflux = TypeFlux.DEMANDE_COPIE_TA2009;
                            break;
                        }
                    }
                    else if (typeReponseCH == "EI")
                    {
                        typeflux = TypeFlux.PROPOSITION_DIRECTE;
                    }
                    else if (typeReponseCH == "ER")
                    {
                        typeflux = TypeFlux.DEMANDE_COPIE_AUTHENTIQUE;
                    }
                    else if (typeReponseCH == "RR")
                    {
                        typeflux = TypeFlux.DEMANDE_COPIE_EXECUTOIRE;
                    }
                    else if (typeReponseCH == "CA")
                    {
                        typeflux = TypeFlux.REQUIS_CHORUS_AUTHENTIQUE;
                    }
                    else if (typeReponseCH == "CV")
                    {
                        typeflux = TypeFlux.REQUIS_CHORUS_VALANT;
                    }
                    break;
                // Any code other than RI, AR or SI leaves typeflux at Indetermine.
                default:
                    break;
            }
            return typeflux;
        }


    }
}

/*
 * Applies the XML return flows of requisitions and transfer notices to stored records. The four
 * Traitement...Requisition handlers choose XPath expressions and a namespace manager by project
 * version. They find the Requis for the document number, with RI, AR and refusal falling back to a
 * DemCopie, and set its state, dates and messages. They then save the record, archive the flux
 * through Historique.SauvegardeFlux and write a Tahist history entry. TraitementRetourAO scans
 * directories for AO files and hands them to TraitementAO or TraitementAOErr, which update the
 * Ddevir and the linked requisition; TraitementComplementaireAnf promotes waiting records once
 * their formality date has passed.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.IO;

using Ralbenex.WinNotaires.Data;

using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Business.Historique;
using Ralbenex.WinNotaires.Teleactes.Common.XML;
using Ralbenex.WinNotaires.Business.Ged;
using Ralbenex.WinNotaires.Teleactes.Business.Formalites;

namespace Ralbenex.WinNotaires.Teleactes.Business.Retour
{
    /// <summary>
    /// Holds no state of its own: every method works on the XmlDocument, paths and numbers passed
    /// in, or on records it loads by number, so separate calls only meet through the persisted
    /// records.
    /// </summary>
    public static class TraitementRetourRequis
    {
        /// <summary>
        /// Handles an integration acknowledgement (RI). vbRet starts false, so a non-positive
        /// docnum or a document with no matching Requis or DemCopie returns false; otherwise the
        /// result is that of the save, archive and history chain of the record found.
        /// </summary>
        public static bool TraitementRIRequisition(int docnum, string path,
            TypeFlux typeflux, XmlDocument xmlDoc, int numeroAction, ProroFrom proroFrom, VersionProjet version)
        {
            bool vbRet = false;
            string strError = string.Empty;

            // Recherche du nœud
            string sDateIntegrationPath;
            string sRedacteurPath = "//flux:flux/ar_integration:accuse-reception-integration/ar_integration:redacteur";
            string referenceDossierSysPath = string.Empty;
            XmlNamespaceManager myManager;

            // Only the Version2009 branch fills referenceDossierSysPath. For the other versions it
            // stays empty, so the ReferencePlanete lookup below fails inside its empty catch and
            // the stored reference is kept. The date path is the same in all three branches; only
            // the namespace manager differs.
            if (version == VersionProjet.Version2009)
            {
                sDateIntegrationPath = "//flux:flux/ar_integration:accuse-reception-integration/ar_integration:date-integration";
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
                referenceDossierSysPath = "//flux:flux/label:label/label:reference-dossier-systeme";
            }
            else if (version == VersionProjet.Version2008)
            {
                sDateIntegrationPath = "//flux:flux/ar_integration:accuse-reception-integration/ar_integration:date-integration";
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                sDateIntegrationPath = "//flux:flux/ar_integration:accuse-reception-integration/ar_integration:date-integration";
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            if (docnum > 0)
            {
                Requis Requis;
                DemCopie nodeDemCopie = null;

                // The record is chosen by origin: Depot uses GetInscriptFromDepDocNumActionNum and
                // Inscription uses GetInscriptFromInsDocNumActionNum, both keyed by document and
                // action number, while any other origin looks the requisition up by document
                // number alone. The AR and refusal handlers repeat this routing.
                if (proroFrom == ProroFrom.Depot)
                    Requis = Requis.GetInscriptFromDepDocNumActionNum(docnum, numeroAction);
                else if (proroFrom == ProroFrom.Inscription)
                    Requis = Requis.GetInscriptFromInsDocNumActionNum(docnum, numeroAction);
                else
                    Requis = Requis.GetRequisFromDocNum(docnum);

                // A DemCopie is searched only when no Requis matched, so at most one of the two
                // branches below runs in a given call.
                if (Requis == null)
                    nodeDemCopie = DemCopie.GetDemCopieFromDocNum(docnum);

                if (Requis != null || nodeDemCopie != null)
                {
                    // The integration date has no try block: if the node is missing,
                    // SelectSingleNode returns null and reading InnerText throws, so the exception
                    // leaves the method before any record is changed.
                    string sMessageHorodate = xmlDoc.SelectSingleNode(
                        sDateIntegrationPath, myManager).InnerText;
                    // Local mode converts a value carrying an offset to local time, whereas the
                    // AR, acceptance and refusal handlers parse their dates with Unspecified mode.
                    DateTime dHorodate = XmlConvert.ToDateTime(sMessageHorodate, XmlDateTimeSerializationMode.Local);

                    if (Requis != null)
                    {
                        // Reference sys planète
                        try
                        {
                            string sReferencePlanete = xmlDoc.SelectSingleNode(
                                referenceDossierSysPath, myManager).InnerText;
                            Requis.ReferencePlanete = sReferencePlanete;
                        }
                        catch (Exception)
                        {
                        }

                        string sRedacteur = string.Empty;
                        try
                        {
                            // The redacteur text is optional. When the node is missing, sRedacteur
                            // stays empty, RequisCodesRIA leaves MsgRIA empty, and the record
                            // takes the state without the AvecReponseDifferee suffix.
                            sRedacteur = xmlDoc.SelectSingleNode(
                                sRedacteurPath, myManager).InnerText;
                        }
                        catch (Exception)
                        {
                        }

                        EtatRequis etatRequis = (EtatRequis)(int)Requis.Etat;

                        //P01042 : Gérer les retours A+ qui sont envoyés à l'étude après intégration
                        //réussie sur la plateforme notaire
                        RequisCodesRIA requisCodesRIA = new RequisCodesRIA(sRedacteur, dHorodate);
                        string messageCodeRIA = requisCodesRIA.MsgRIA;

                        // An empty MsgRIA means the redacteur text matched no known code.
                        // Otherwise the message becomes Error, DateReponseDifferee is stamped with
                        // the current time and the state ending in AvecReponseDifferee is chosen.
                        if (String.IsNullOrEmpty(messageCodeRIA))
                        {
                            etatRequis = EtatRequis.EnvoyeePriseEnCompteParFIDJI;
                        }
                        else
                        {
                            Requis.Error = messageCodeRIA;
                            Requis.DateReponseDifferee = DateTime.Now;
                            etatRequis = EtatRequis.EnvoyeePriseEnCompteParFIDJIAvecReponseDifferee;

                            // Only an IntegrationRequisition flux is relabelled. The
                            // ReponseRequisitionDifferee type is then what the archive and the
                            // history entry below receive.
                            if (typeflux == TypeFlux.IntegrationRequisition)
                                typeflux = TypeFlux.ReponseRequisitionDifferee;
                        }

                        // Once the record is integrated or refused, its state is kept as it is,
                        // but Datint is still overwritten with the acknowledgement date and the
                        // record is saved.
                        if (!Requis.IsIntegreeSIouRefusee) Requis.Etat = (decimal)etatRequis;
                        Requis.Datint = dHorodate;
                        // Sauvegarde données XML
                        vbRet = Requis.Save();

                        // Each step runs only if the previous one returned true: a failed Save
                        // skips the archive and the history, and a failed archive skips the
                        // history. strError, passed by reference to the archive, is then handed to
                        // the history call.
                        if (vbRet)
                            // Sauvegarde XML
                            vbRet = Historique.Historique.SauvegardeFlux(path, (int)Requis.NumeroDossier, (int)Requis.NumeroActe,
                                string.Empty, (int)Requis.Numero, typeflux, ref strError);
                        // Sauvegarde THist
                        if (vbRet)
                            vbRet = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum,
                            string.Empty, ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"),
                            (int)Requis.NumeroActe, (int)Requis.NumeroDossier, 0, string.Empty,
                            ParametresIni.DernierConnecte, strError);
                    }

                    if (nodeDemCopie != null)
                    {
                        // Sauvegarde données XML
                        nodeDemCopie.Datint = dHorodate;
                        // A DemCopie does not go through RequisCodesRIA. It always takes the state
                        // without the AvecReponseDifferee suffix, whatever the redacteur text
                        // says, and its flux type is never relabelled because that only happens in
                        // the Requis branch.
                        nodeDemCopie.Etat = new decimal((int)EtatRequis.EnvoyeePriseEnCompteParFIDJI);
                        vbRet = nodeDemCopie.Save();

                        if (vbRet)
                            // Sauvegarde XML
                            vbRet = Historique.Historique.SauvegardeFlux(path, (int)nodeDemCopie.NumeroDossier,
                                (int)nodeDemCopie.NumeroActe, string.Empty, (int)nodeDemCopie.Numero, typeflux, ref strError);
                        // Sauvegarde THist
                        if (vbRet)
                            vbRet = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum,
                            string.Empty, ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"),
                            (int)nodeDemCopie.NumeroActe, (int)nodeDemCopie.NumeroDossier, 0, string.Empty,
                            ParametresIni.DernierConnecte, strError);
                    }
                }
            }
            return vbRet;
        }

        /// <summary>
        /// Handles an integration refusal (AR). The record gets the refusal date, the
        /// EnvoyeeRefusee state and the anomaly texts joined together. vbRet starts true, so a
        /// non-positive docnum or a document with no matching record returns true, unlike the RI
        /// handler.
        /// </summary>
        public static bool TraitementARRequisition(int docnum, string path, TypeFlux typeflux,
            XmlDocument xmlDoc, int numeroAction, ProroFrom proroFrom, VersionProjet version)
        {
            bool vbRet = true;
            string strError = string.Empty;

            // Recherche du nœud
            string sDateIntegrationPath;
            string sCodeErreurPath;
            XmlNamespaceManager myManager;
            // The three version branches select the same two XPath expressions; only the namespace
            // manager that resolves the flux, label and ar_inexploit prefixes changes.
            if (version == VersionProjet.Version2009)
            {
                sDateIntegrationPath = "//flux:flux/label:label/label:horodatage";
                sCodeErreurPath = "//ar_inexploit:ano";
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                sDateIntegrationPath = "//flux:flux/label:label/label:horodatage";
                sCodeErreurPath = "//ar_inexploit:ano";
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                sDateIntegrationPath = "//flux:flux/label:label/label:horodatage";
                sCodeErreurPath = "//ar_inexploit:ano";
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }
            string errorMessage = string.Empty;

            if (docnum > 0)
            {
                Requis nodeRequis;
                DemCopie nodeDemCopie = null;

                if (proroFrom == ProroFrom.Depot)
                    nodeRequis = Requis.GetInscriptFromDepDocNumActionNum(docnum, numeroAction);
                else if (proroFrom == ProroFrom.Inscription)
                    nodeRequis = Requis.GetInscriptFromInsDocNumActionNum(docnum, numeroAction);
                else
                    nodeRequis = Requis.GetRequisFromDocNum(docnum);

                if (nodeRequis == null)
                    nodeDemCopie = DemCopie.GetDemCopieFromDocNum(docnum);

                // The horodatage is parsed with Unspecified mode and no try block, so a value
                // XmlConvert cannot parse throws out of the method before any record is changed.
                if (nodeRequis != null || nodeDemCopie != null)
                {
                    // P01262 : XPath qui peut ramener plusieur noeud
                    DateTime dHorodate = XmlConvert.ToDateTime(
                        XMLHelper.GetXMLElementValue(xmlDoc, sDateIntegrationPath, myManager),
                        XmlDateTimeSerializationMode.Unspecified);

                    // Recherche des codes erreurs
                    XmlNodeList nodeCodeErreurs = xmlDoc.SelectNodes(sCodeErreurPath, myManager);
                    if (nodeCodeErreurs != null)
                    {
                        // Every ano node in the document is collected, wherever it sits, because
                        // the path starts with "//". The texts are joined with " - ": nodes "E1"
                        // and "E2" give "E1 - E2", and no node leaves the message empty.
                        foreach (XmlNode nodeCodeErreur in nodeCodeErreurs)
                        {
                            if (errorMessage.Equals(String.Empty))
                                errorMessage += nodeCodeErreur.InnerText;
                            else
                                errorMessage += " - " + nodeCodeErreur.InnerText;
                        }
                    }

                    if (nodeRequis != null)
                    {
                        // Sauvegarde données XML
                        nodeRequis.Datrefus = dHorodate;
                        nodeRequis.Etat = new decimal((int)EtatRequis.EnvoyeeRefusee);
                        // The values set on nodeRequis are not saved from this instance.
                        // MAJRequisitionWithAR reloads the record by its number and saves the same
                        // date, state and message, and its outcome is not checked, so vbRet for a
                        // Requis depends only on the archive and history steps.
                        nodeRequis.Error = errorMessage;

                        // temp update en plus des modifications de la BDD avec webservice
                        MAJRequisitionWithAR(nodeRequis.Numero, dHorodate, errorMessage);

                        // Sauvegarde XML
                        vbRet = Historique.Historique.SauvegardeFlux(path, (int)nodeRequis.NumeroDossier, (int)nodeRequis.NumeroActe,
                            string.Empty, (int)nodeRequis.Numero, typeflux, ref strError);
                        // The history entry carries the joined anomaly message as its text, while
                        // the RI handler passes an empty one.
                        if (vbRet)
                            vbRet = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum,
                            "", ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"),
                            (int)nodeRequis.NumeroActe, (int)nodeRequis.NumeroDossier, 0, errorMessage,
                            ParametresIni.DernierConnecte, strError);
                    }
                    if (nodeDemCopie != null)
                    {
                        // Sauvegarde données XML
                        nodeDemCopie.Datrefus = dHorodate;
                        nodeDemCopie.Etat = new decimal((int)EtatRequis.EnvoyeeRefusee);
                        nodeDemCopie.Error = errorMessage;
                        // For a DemCopie the joined message also fills ErrorLong, which the Requis
                        // branch leaves unchanged.
                        nodeDemCopie.ErrorLong = errorMessage;
                        // The result is false as soon as saving, archiving or the history fails.
                        vbRet = nodeDemCopie.Save();

                        if (vbRet)
                            vbRet = Historique.Historique.SauvegardeFlux(path, (int)nodeDemCopie.NumeroDossier, (int)nodeDemCopie.NumeroActe,
                            string.Empty, (int)nodeDemCopie.Numero, typeflux, ref strError);
                        if (vbRet)
                            vbRet = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum,
                            "", ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"),
                            (int)nodeDemCopie.NumeroActe, (int)nodeDemCopie.NumeroDossier, 0, errorMessage,
                            ParametresIni.DernierConnecte, strError);
                    }
                }
            }
            return vbRet;
        }

        /// <summary>
        /// Reloads the requisition with Requis.GetRequis and writes the refusal date,
        /// EnvoyeeRefusee and the message onto that fresh instance. A number that matches no record
        /// is ignored, and the result of Save is discarded.
        /// </summary>
        private static void MAJRequisitionWithAR(decimal req_Num, DateTime DateRefus, string errorMessage)
        {
            Requis ReqMAJ = Requis.GetRequis(req_Num);

            if (ReqMAJ != null)
            {
                // Sauvegarde données XML
                ReqMAJ.Datrefus = DateRefus;
                ReqMAJ.Etat = new decimal((int)EtatRequis.EnvoyeeRefusee);
                ReqMAJ.Error = errorMessage;
                ReqMAJ.Save();
            }
        }


        /// <summary>
        /// Handles the acceptance of an initial requisition. There is no DemCopie fallback, and the
        /// AttestationImmo origin is routed like Depot. A record already Integree only has its
        /// attachments, archive and history redone. Any other record is completed with references,
        /// dates and the Integree state, after which a linked paper requisition is marked as sent.
        /// </summary>
        public static bool TraitementAcceptationRequisitionInitiale(int docnum, string path, TypeFlux typeflux,
            XmlDocument xmlDoc, int numeroAction, ProroFrom proroFrom, VersionProjet version)
        {
            bool vbRet = true;
            string strError = string.Empty;
            // Recherche du nœud
            string sDateIntegrationPath;
            string sCodeAnacadrePath;
            string sAnneeRequetePath;
            string sSequenceRequetePath;
            string referenceDossierSysPath = string.Empty;
            string date_maj_fichier_path = string.Empty;
            XmlNamespaceManager myManager;
            // Only the Version2009 branch fills date_maj_fichier_path and referenceDossierSysPath.
            // For other versions they stay empty, and the reads below that use them sit in try
            // blocks whose catch keeps the defaults.
            if (version == VersionProjet.Version2008)
            {
                sDateIntegrationPath = "//flux:flux/label:label/label:horodatage";
                sAnneeRequetePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:annee";
                sSequenceRequetePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:sequence";
                sCodeAnacadrePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:code";
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else if (version == VersionProjet.Version2009)
            {
                sDateIntegrationPath = "//flux:flux/label:label/label:horodatage";
                sAnneeRequetePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:annee";
                sSequenceRequetePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:sequence";
                sCodeAnacadrePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:code";
                date_maj_fichier_path = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:date-maj-fichier";
                referenceDossierSysPath = "//flux:flux/label:label/label:reference-dossier-systeme";

                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else
            {
                sDateIntegrationPath = "//flux:flux/label:label/label:horodatage";
                sAnneeRequetePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:annee";
                sSequenceRequetePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:sequence";
                sCodeAnacadrePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:reference-requisition/requisition_acceptation:code";
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            if (docnum > 0)
            {
                Requis nodeRequis;
                if (proroFrom == ProroFrom.Depot || proroFrom == ProroFrom.AttestationImmo)
                    nodeRequis = Requis.GetInscriptFromDepDocNumActionNum(docnum, numeroAction);
                else if (proroFrom == ProroFrom.Inscription)
                    nodeRequis = Requis.GetInscriptFromInsDocNumActionNum(docnum, numeroAction);
                else
                    nodeRequis = Requis.GetRequisFromDocNum(docnum);
                if (nodeRequis != null)
                {
                    // The horodatage has no try block, so a value XmlConvert cannot parse throws
                    // out of the method before any record is changed.
                    DateTime dHorodate = XmlConvert.ToDateTime(
                        XMLHelper.GetXMLElementValue(xmlDoc, sDateIntegrationPath, myManager),
                        XmlDateTimeSerializationMode.Unspecified);


                    #region P01270 - MajFichier
                    // MinValue marks the absence of a file update date. If the read or parse
                    // throws, it stays MinValue and DateMajFichier is left untouched further down.
                    DateTime dMAJFichier = DateTime.MinValue;
                    try
                    {
                        dMAJFichier = XmlConvert.ToDateTime(
                                  XMLHelper.GetXMLElementValue(xmlDoc, date_maj_fichier_path, myManager),
                                 XmlDateTimeSerializationMode.Unspecified);
                    }
                    catch (Exception) { }

                    #endregion

                    // Code ana cadre
                    string sCodeAnacadre = "";
                    int sAnneeRequete = 0;
                    int sSequenceRequete = 0;
                    string sReferencePlanete = "";
                    // The four reads share one try block and stop at the first failure, keeping
                    // the defaults for that field and the ones after it. A non-numeric annee
                    // leaves Cannee and Cnum at 0 and the reference empty, while Cref still gets
                    // the code. Outside Version2009 the first three reads succeed, the empty
                    // reference path fails, and ReferencePlanete is later written as empty.
                    try
                    {
                        sCodeAnacadre = xmlDoc.SelectSingleNode(sCodeAnacadrePath, myManager).InnerText;
                        sAnneeRequete = int.Parse(xmlDoc.SelectSingleNode(sAnneeRequetePath, myManager).InnerText);
                        sSequenceRequete = int.Parse(xmlDoc.SelectSingleNode(sSequenceRequetePath, myManager).InnerText);
                        sReferencePlanete = xmlDoc.SelectSingleNode(referenceDossierSysPath, myManager).InnerText;
                    }
                    catch (Exception)
                    {
                    }
                    #region O01000
                    // When the flag is not true and the reference code is exactly "ANF",
                    // Activer_ANF_Stock is called. This happens before the Integree test, so it
                    // also runs for records that are already integrated.
                    if (ParametresServeurIni.UrlAnfStockVisible != true)
                    {
                        if (sCodeAnacadre == "ANF")
                            ParametresServeurIni.Activer_ANF_Stock();
                    }
                    #endregion
                    // The fields of an already Integree record are not modified. Its attachments
                    // are rebuilt, the flux is archived and the history is written with the
                    // literal code "24" instead of typeflux, then the method returns without
                    // reaching the paper requisition step.
                    if (nodeRequis.Etat == (decimal)EtatRequis.Integree)
                    {
                        // CAS SPECIAL ATTESTATION IMMO
                        vbRet = TraitementBalisePDF(typeflux,
                             (int)nodeRequis.NumeroDossier, (int)nodeRequis.NumeroDocument, xmlDoc, version);
                        // Sauvegarde XML
                        if (vbRet)
                            vbRet = Historique.Historique.SauvegardeFlux(path, (int)nodeRequis.NumeroDossier, (int)nodeRequis.NumeroActe,
                            string.Empty, (int)nodeRequis.Numero, typeflux, ref strError);
                        if (vbRet)
                            vbRet = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum,
                            "", "24", DateTime.Now.ToString("yyyyMMddHHmmss"),
                            (int)nodeRequis.NumeroActe, (int)nodeRequis.NumeroDossier, 0, "",
                            ParametresIni.DernierConnecte, strError);

                        // Past this return, for Depot and Inscription origins, the formalite found
                        // by GetFormaliteForProroLiee is charged with the requisition cost before
                        // the record fields are set. If no formalite is found,
                        // ArgumentNullException leaves this method.
                        return vbRet;
                    }

                    // Sauvegarde Sur-Formalité en distantielle
                    if (proroFrom == ProroFrom.Depot || proroFrom == ProroFrom.Inscription)
                        UpdateFormaliteFromProroLiee(Formalite.GetFormaliteForProroLiee(docnum, proroFrom), nodeRequis);

                    // Sauvegarde données XML
                    try
                    {
                        nodeRequis.Cnum = sSequenceRequete;
                        nodeRequis.Cannee = sAnneeRequete;
                        nodeRequis.Cref = sCodeAnacadre;
                        nodeRequis.ReferencePlanete = sReferencePlanete;
                    }
                    catch (Exception)
                    {
                    }
                    if (dMAJFichier != DateTime.MinValue) nodeRequis.DateMajFichier = dMAJFichier;
                    nodeRequis.DatAccept = dHorodate;
                    nodeRequis.Etat = new decimal((int)EtatRequis.Integree);

                    // The state becomes Integree and is saved before the attachments are
                    // processed, so a later failure of the PDF, archive or history step still
                    // leaves the record stored as Integree once Save has succeeded.
                    vbRet = nodeRequis.Save();

                    // Sauvegarde XML
                    vbRet = TraitementBalisePDF(typeflux,
                       (int)nodeRequis.NumeroDossier, (int)nodeRequis.NumeroDocument, xmlDoc, version);
                    // Sauvegarde XML
                    if (vbRet)
                        vbRet = Historique.Historique.SauvegardeFlux(path, (int)nodeRequis.NumeroDossier, (int)nodeRequis.NumeroActe,
                        string.Empty, (int)nodeRequis.Numero, typeflux, ref strError);
                    // The history entry uses typeflux here, while the already-integrated path uses
                    // the fixed code "24".
                    if (vbRet)
                        vbRet = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum,
                        "", ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"),
                        (int)nodeRequis.NumeroActe, (int)nodeRequis.NumeroDossier, 0, "",
                        ParametresIni.DernierConnecte, strError);

                    // After the PDF, archive and history steps succeed, the requisition whose
                    // document number is this record's Mernum moves to PapierEnvoye with Datrenouv
                    // set to now. It also gets a history entry with the literal code "12" on its
                    // own document. The results of that Save and that history call do not change
                    // vbRet.
                    if (vbRet)
                    {
                        Requis reqPapier = Requis.GetRequisFromDocNum(nodeRequis.Mernum);
                        if (reqPapier != null)
                        {
                            reqPapier.Etat = new decimal((int)EtatRequis.PapierEnvoye);
                            reqPapier.Datrenouv = DateTime.Now;
                            reqPapier.Save();
                            Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (int)reqPapier.NumeroDocument,
                                "", "12", DateTime.Now.ToString("yyyyMMddHHmmss"),
                                (int)reqPapier.NumeroActe, (int)reqPapier.NumeroDossier, 0, string.Empty,
                                ParametresIni.DernierConnecte, strError);
                        }
                    }
                }
            }
            return vbRet;
        }

        /// <summary>
        /// Adds the requisition's total cost, read through a RequisitionControleur built from its
        /// number, to the formalite's Etat and saves it. For example, Etat 120.00 with a total of
        /// 35.50 becomes 155.50. Both arguments must be non-null, otherwise ArgumentNullException
        /// is thrown before anything is loaded.
        /// </summary>
        private static void UpdateFormaliteFromProroLiee(Formalite formalite, Requis requis)
        {
            if (formalite == null) throw new ArgumentNullException("formalite");
            if (requis == null) throw new ArgumentNullException("requis");

            var controleur =
                new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur((int)requis.Numero);

            formalite.Etat = formalite.Etat + (decimal)controleur.Requisition.Cout.Total;
            formalite.Save();
        }

        public static bool TraitementRefusRequisition(int docnum, string path, TypeFlux typeflux,
            XmlDocument xmlDoc, int numeroAction, VersionProjet version)
        {
            // Overload for callers with no origin: the record is looked up as for a Depot origin,
            // by document and action number.
            return TraitementRefusRequisition(docnum, path, typeflux, xmlDoc, numeroAction, ProroFrom.Depot, version);
        }

        /// <summary>
        /// Handles a requisition refusal. The refusal date comes from date-signature, and the
        /// reference year, sequence and code are copied onto the record. The causes are rebuilt
        /// into a short and a long text, and lib-causes-refus decides which one becomes Error.
        /// messageError is the text passed by reference to the archive and then to the history.
        /// </summary>
        public static bool TraitementRefusRequisition(int docnum, string path, TypeFlux typeflux,
            XmlDocument xmlDoc, int numeroAction, ProroFrom proroFrom, VersionProjet version)
        {
            bool vbRet = true;
            // P01273 Causes Long (free text) probleme de regression suite a l'évolution fonctionnelle X3944351
            // initalisation variables
            string strError = string.Empty;
            string causesPlat = string.Empty;
            string causesLong = string.Empty;
            string messageError = string.Empty;

            // Recherche du nœud
            string sAnneeRequetePath;
            string sSequenceRequetePath;
            string sCodeAnacadrePath;
            string sCodeErreurPath;
            string sCodeErreurMemoPath;
            string sDateSignaturePath;
            // P01188 : Ajout de XmlNamespaceManager lors de la lecture 
            // des informations du refus en fonction de la version
            XmlNamespaceManager myManager;
            // The three version branches select identical XPath expressions; only the namespace
            // manager changes, and the Version2009 test further down decides how the causes are
            // read.
            if (version == VersionProjet.Version2009)
            {
                sAnneeRequetePath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:reference-requisition/requisition_refus:annee";
                sSequenceRequetePath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:reference-requisition/requisition_refus:sequence";
                sCodeAnacadrePath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:reference-requisition/requisition_refus:code";
                sCodeErreurPath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:lib-causes-refus";
                sCodeErreurMemoPath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:causes-refus";
                sDateSignaturePath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:date-signature";
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                sAnneeRequetePath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:reference-requisition/requisition_refus:annee";
                sSequenceRequetePath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:reference-requisition/requisition_refus:sequence";
                sCodeAnacadrePath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:reference-requisition/requisition_refus:code";
                sCodeErreurPath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:lib-causes-refus";
                sCodeErreurMemoPath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:causes-refus";
                sDateSignaturePath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:date-signature";
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                sAnneeRequetePath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:reference-requisition/requisition_refus:annee";
                sSequenceRequetePath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:reference-requisition/requisition_refus:sequence";
                sCodeAnacadrePath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:reference-requisition/requisition_refus:code";
                sCodeErreurPath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:lib-causes-refus";
                sCodeErreurMemoPath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:causes-refus";
                sDateSignaturePath = "//flux:flux/requisition_refus:requisition-refus/requisition_refus:date-signature";
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            if (docnum > 0)
            {
                Requis nodeRequis;
                DemCopie nodeDemCopie = null;

                if (proroFrom == ProroFrom.Depot)
                    nodeRequis = Requis.GetInscriptFromDepDocNumActionNum(docnum, numeroAction);
                else if (proroFrom == ProroFrom.Inscription)
                    nodeRequis = Requis.GetInscriptFromInsDocNumActionNum(docnum, numeroAction);
                else
                    nodeRequis = Requis.GetRequisFromDocNum(docnum);

                if (nodeRequis == null)
                    nodeDemCopie = DemCopie.GetDemCopieFromDocNum(docnum);

                if (nodeRequis != null || nodeDemCopie != null)
                {
                    // The current time is the fallback. It is replaced only when date-signature
                    // yields a non-empty string that XmlConvert can parse, and any exception from
                    // the read or the parse is swallowed.
                    DateTime dHorodate = DateTime.Now;

                    // P01188 : Horodate remplacé par Date de signature
                    try
                    {
                        string dHorodateStr = XMLHelper.GetXMLElementValue(
                            xmlDoc, sDateSignaturePath, myManager);
                        if (dHorodateStr != string.Empty)
                            dHorodate =
                                XmlConvert.ToDateTime(dHorodateStr,
                                XmlDateTimeSerializationMode.Unspecified);
                    }
                    catch { }

                    // P01188 : libellé des causes de refus en fonction de version
                    XmlNodeList Noeud = xmlDoc.SelectNodes(sCodeErreurMemoPath, myManager);
                    if (Noeud != null)
                    {
                        // Under Version2009 each causes-refus node holds short and long children.
                        // A causes-court-refus text is appended to causesPlat after a newline and
                        // remembered. The following causes-refus-long appends the remembered short
                        // text, a newline, the long text and two newlines to causesLong, then
                        // clears the short text. Children "A" then "B" give causesPlat = newline +
                        // "A" and causesLong = "A" + newline + "B" + two newlines.
                        foreach (XmlNode nodeCauses in Noeud)
                        {
                            if (version == VersionProjet.Version2009)
                            {
                                string causescourt = string.Empty;
                                foreach (XmlNode nodeCauseCourt in nodeCauses.ChildNodes)
                                {
                                    if (nodeCauseCourt.LocalName.Equals("causes-court-refus"))
                                    {
                                        causescourt = nodeCauseCourt.InnerText;
                                        causesPlat = causesPlat + System.Environment.NewLine + causescourt;
                                    }
                                    if (nodeCauseCourt.LocalName.Equals("causes-refus-long"))
                                    {
                                        causesLong = causesLong + causescourt + System.Environment.NewLine
                                            + nodeCauseCourt.InnerText + System.Environment.NewLine + System.Environment.NewLine;
                                        causescourt = string.Empty;
                                    }
                                }
                            }
                            else
                            {
                                // Other versions join the whole text of each causes-refus node
                                // with " - ", so "C1" and "C2" give "C1 - C2", and causesLong
                                // stays empty.
                                if (causesPlat.Equals(string.Empty)) causesPlat += nodeCauses.InnerText;
                                else causesPlat = causesPlat + " - " + nodeCauses.InnerText;
                            }
                        }
                    }
                    // These four reads are unguarded: a missing node throws out of the method
                    // before either record is touched. A non-numeric annee or sequence makes
                    // int.Parse throw further down, before anything is saved.
                    string sCodeErreur = xmlDoc.SelectSingleNode(sCodeErreurPath, myManager).InnerText;
                    string sAnneeRequete = xmlDoc.SelectSingleNode(sAnneeRequetePath, myManager).InnerText;
                    string sCodeAnacadre = xmlDoc.SelectSingleNode(sCodeAnacadrePath, myManager).InnerText;
                    string sSequenceRequete = xmlDoc.SelectSingleNode(sSequenceRequetePath, myManager).InnerText;

                    if (nodeRequis != null)
                    {
                        // Sauvegarde données XML
                        nodeRequis.Datrefus = dHorodate;
                        nodeRequis.Etat = new decimal((int)EtatRequis.EnvoyeeRefusee);
                        nodeRequis.Cnum = int.Parse(sSequenceRequete);
                        nodeRequis.Cannee = int.Parse(sAnneeRequete);
                        nodeRequis.Cref = sCodeAnacadre;
                        // When the trimmed lib-causes-refus is anything but "-", Error is that
                        // label followed by " - " and the short causes. A bare "-" makes Error the
                        // long causes text instead. ErrorLong always receives the long text, which
                        // is empty outside Version2009.
                        nodeRequis.Error = sCodeErreur.Trim() != "-" ? sCodeErreur + " - " + causesPlat : causesLong;
                        nodeRequis.ErrorLong = causesLong;

                        vbRet = nodeRequis.Save();
                        // Save, archive and history are chained: a false result at any step skips
                        // the steps after it and is what the method returns.
                        if (vbRet) vbRet = Historique.Historique.SauvegardeFlux(path, (int)nodeRequis.NumeroDossier, (int)nodeRequis.NumeroActe,
                            string.Empty, (int)nodeRequis.Numero, typeflux, ref messageError);
                        // Sauvegarde XML
                        if (vbRet) vbRet = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                            docnum, "", ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"),
                            (int)nodeRequis.NumeroActe, (int)nodeRequis.NumeroDossier, 0, "",
                            ParametresIni.DernierConnecte, messageError);
                    }
                    if (nodeDemCopie != null)
                    {
                        // Sauvegarde données XML
                        nodeDemCopie.Datrefus = dHorodate;
                        nodeDemCopie.Etat = new decimal((int)EtatRequis.EnvoyeeRefusee);
                        nodeDemCopie.Cnum = int.Parse(sSequenceRequete);
                        nodeDemCopie.Cannee = int.Parse(sAnneeRequete);
                        nodeDemCopie.Cref = sCodeAnacadre;
                        // A DemCopie gets the same values as a Requis, with the same rule choosing
                        // between the short and long causes for Error.
                        nodeDemCopie.Error = sCodeErreur.Trim() != "-" ? sCodeErreur + " - " + causesPlat : causesLong;
                        nodeDemCopie.ErrorLong = causesLong;

                        vbRet = nodeDemCopie.Save();
                        // Sauvegarde XML
                        if (vbRet) vbRet = Historique.Historique.SauvegardeFlux(path, (int)nodeDemCopie.NumeroDossier, (int)nodeDemCopie.NumeroActe,
                            string.Empty, (int)nodeDemCopie.Numero, typeflux, ref messageError);
                        // Sauvegarde THist
                        if (vbRet) vbRet = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                            docnum, "", ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"),
                            (int)nodeDemCopie.NumeroActe, (int)nodeDemCopie.NumeroDossier, 0, "",
                            ParametresIni.DernierConnecte, messageError);
                    }
                }
            }
            return vbRet;
        }

        /// <summary>
        /// Rebuilds the PDF attachments of an accepted requisition. Every document already linked
        /// to docnum is deleted first. The base64 etat-reponse and annex payloads are then decoded
        /// into temporary files and linked to the requisition. Returns false only when a link
        /// returns an id of 0 or less; a non-positive dosnum returns true without doing anything.
        /// </summary>
        private static bool TraitementBalisePDF(TypeFlux typeflux,
           int dosnum, int docnum, XmlDocument xmlDoc, VersionProjet version)
        {
            // The names are built by plain concatenation, with no separator added after
            // RepertoireTemporaire. With dosnum 42 the file name is the prefix followed by
            // "42.pdf".
            string outputAttEtatReponse = ParametresIni.RepertoireTemporaire + RequisFichiersRetours.EtatReponse.Prefixe +
                                          dosnum + ".pdf";
            string outputAttAnnEtatReponse = ParametresIni.RepertoireTemporaire + RequisFichiersRetours.AnnexeEtatReponse.Prefixe +
                                   dosnum + ".pdf";
            string sEtatReponsePath;
            string sAnnexeEtatReponsePath;
            //EvolX01136
            string sAnnexePath = string.Empty;
            XmlNamespaceManager myManager;
            // For AcceptationRequisInitialeSansER, the etat-reponse path is cleared and the annex
            // path takes the version's own annex element. Version2009 reads annexe-usager,
            // Version2008 reads annexe-notaire, and other versions have no such element.
            if (version == VersionProjet.Version2009)
            {
                sEtatReponsePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:etat-reponse";
                sAnnexeEtatReponsePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:annexe-etat-reponse";
                sAnnexePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:annexe-usager";
                if (typeflux == TypeFlux.AcceptationRequisInitialeSansER)
                {
                    sEtatReponsePath = string.Empty;
                    sAnnexeEtatReponsePath = sAnnexePath;
                }
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                sEtatReponsePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:etat-reponse";
                sAnnexeEtatReponsePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:annexe-etat-reponse";
                sAnnexePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:annexe-notaire";
                if (typeflux == TypeFlux.AcceptationRequisInitialeSansER)
                {
                    sEtatReponsePath = string.Empty;
                    sAnnexeEtatReponsePath = sAnnexePath;
                }
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                sEtatReponsePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:etat-reponse";
                sAnnexeEtatReponsePath = "//flux:flux/requisition_acceptation:requisition-acceptation/requisition_acceptation:annexe-etat-reponse";
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            if (dosnum > 0)
            {
                // evol Cas 17#d'un PdfEtatReponse
                int valRet;
                //RAZ des documents de l'état réponse
                DocgedCollection docged = DocgedCollection.FromDocNum((decimal)docnum);
                // Existing documents are removed before anything new is linked, so a failure
                // further on leaves the requisition with only the documents linked so far.
                if (docged != null)
                {
                    QuavodexGedXTools gedXTools = new QuavodexGedXTools();
                    foreach (Docged d in docged)
                    {
                        gedXTools.DeleteDocument((int)d.Gedid, (decimal)docnum);
                    }
                }

                // The flux type is tested first because for SansER under Version2009 and
                // Version2008 sEtatReponsePath is empty; the short-circuit keeps SelectSingleNode
                // from being called with that empty expression.
                if (typeflux != TypeFlux.AcceptationRequisInitialeSansER && 
                    xmlDoc.SelectSingleNode(sEtatReponsePath, myManager) != null)
                {
                    string sEtatReponse = xmlDoc.SelectSingleNode(sEtatReponsePath, myManager).InnerText;
                    if (!string.IsNullOrEmpty(sEtatReponse))
                    {
                        // The node text is decoded from base64 and written over any existing file
                        // of that name. Text that is not valid base64 makes
                        // Convert.FromBase64String throw FormatException out of this method.
                        File.WriteAllBytes(outputAttEtatReponse, System.Convert.FromBase64String(sEtatReponse));
                        // Sauvegarde dans QUAVODEX
                        Requis nodeRequis = Requis.GetRequisFromDocNum(docnum);
                        // When no requisition matches docnum, the file is still written, but
                        // nothing is linked and processing goes on to the annex.
                        if (nodeRequis != null)
                        {
                            valRet = QuavodexGedXHelper.LierDocumentGed(outputAttEtatReponse, "requis", nodeRequis.Titre, (int)nodeRequis.Numero, true);
                            // A positive id is recorded in Docged for docnum. An id of 0 or less
                            // returns false before the annex is handled.
                            if (valRet > 0) AddToDocGed(valRet, docnum);
                            else return false;
                        }
                    }
                }
                // Annexes are handled only for the three acceptance flux types listed; any other
                // typeflux ends after the etat-reponse.
                switch (typeflux)
                {
                    case TypeFlux.AcceptationRequisInitialeProrogée:
                    case TypeFlux.AcceptationRequisInitiale:
                    case TypeFlux.AcceptationRequisInitialeSansER:
                        if (xmlDoc.SelectSingleNode(sAnnexeEtatReponsePath, myManager) != null 
                            || (!string.IsNullOrEmpty(sAnnexePath) && xmlDoc.SelectSingleNode(sAnnexePath, myManager) != null))
                        {
                            // P01155 : lecture du document de l'état réponse ou
                            //sinon des anuels fournit en PJ.
                            string sAnnexeEtatReponse = string.Empty;
                            // The annexe-etat-reponse text is preferred. The element at
                            // sAnnexePath is read only when that text is empty or absent and the
                            // version has such a path. For SansER both expressions are the same,
                            // so the fallback yields the same text.
                            if (xmlDoc.SelectSingleNode(sAnnexeEtatReponsePath, myManager) != null)
                                sAnnexeEtatReponse = xmlDoc.SelectSingleNode(sAnnexeEtatReponsePath, myManager).InnerText;
                            if (string.IsNullOrEmpty(sAnnexeEtatReponse) && !string.IsNullOrEmpty(sAnnexePath) && xmlDoc.SelectSingleNode(sAnnexePath, myManager) != null)
                                sAnnexeEtatReponse = xmlDoc.SelectSingleNode(sAnnexePath, myManager).InnerText;

                            // Sauvegarde dans QUAVODEX
                            if (!String.IsNullOrEmpty(sAnnexeEtatReponse))
                            {
                                File.WriteAllBytes(
                                     outputAttAnnEtatReponse, System.Convert.FromBase64String(sAnnexeEtatReponse));

                                Requis nodeRequis = Requis.GetRequisFromDocNum(docnum);
                                if (nodeRequis != null)
                                {
                                    valRet = QuavodexGedXHelper.LierDocumentGed(
                                       outputAttAnnEtatReponse, "requis",
                                       nodeRequis.Titre, (int)nodeRequis.Numero, true);

                                    if (valRet > 0) AddToDocGed(valRet, docnum);
                                    else return false;
                                }
                            }
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Links a stored document id to a document number at most once. A Docged row is created
        /// only if FromDocnumGedid finds no existing pair, so repeated calls with the same values
        /// add nothing.
        /// </summary>
        public static void AddToDocGed(int GEDId, int docnum)
        {
            // P0003
            Docged doc = Docged.FromDocnumGedid(docnum, GEDId);
            if (doc == null)
            {
                doc = new Docged();
                doc.Gedid = GEDId;
                doc.Num = docnum;
                doc.Save();
            }
        }

         /// <summary>
         /// Scans three directories for AO files. In the first and third, the transfer number is
         /// the second-to-last underscore segment of the name, whose first character must match
         /// that of Parametres.IDWinnot. In the TAV2005 directory, the number is the last segment.
         /// Each handled file assigns bret, so the result reflects the last file that reached an
         /// assignment, and exceptions are caught per file and turned into false.
         /// </summary>
         public static bool TraitementRetourAO()
         {
             bool bret = true;

             string nomFichier;
             int virnum;
             // Only the first character of this value is used, as the prefix expected on the
             // reference segment.
             string masqueReference = Parametres.IDWinnot.ToString();

             // Remontée AO Requisitions
             if (Directory.Exists(Parametres.RepertoireDesAO))
             {
                 // Only files whose name starts with one of the listed prefixes are considered;
                 // others are skipped without changing bret.
                 foreach (var aopath in Directory.GetFiles(Parametres.RepertoireDesAO, "*.xml"))
                 {
                     nomFichier = Path.GetFileNameWithoutExtension(aopath);
                     // masques des différentes version : 2007,2008,2009,2009A+
                     if (nomFichier.StartsWith(Parametres.MasqueAORequisTA) || nomFichier.StartsWith("TELEACTES_REQUI_") || nomFichier.StartsWith("TELEACTES_REQUI_V3_") || nomFichier.StartsWith("TELEACTES_REQUI_V4_"))
                     {
                         var splitFichier = nomFichier.Split('_');
                         try
                         {
                             if (splitFichier.Length > 2)
                             {
                                 // With IDWinnot starting with "7", the name
                                 // "TELEACTES_REQUI_7045_001" splits into four segments, refPlq is
                                 // "7045" and virnum is 45. Any other first character sets bret to
                                 // false and the file is skipped.
                                 string refPlq = splitFichier[splitFichier.Length - 2];
                                 if (refPlq[0] == masqueReference[0])
                                 {
                                     // A suffix that is not an integer makes int.Parse throw, and
                                     // the catch turns that into bret = false.
                                     virnum = int.Parse(refPlq.Substring(1));

                                     bret = TraitementAO(virnum, aopath);
                                 }
                                 else
                                     bret = false;
                             }
                             else
                                 bret = false;
                         }
                         catch
                         {
                             bret = false;
                         }

                     }
                 }
             }


             // Remontée AO Requisitions TAV2005
             if (Directory.Exists(Parametres.RepertoireReceptionTAV2005))
             {
                 foreach (var aopath in Directory.GetFiles(Parametres.RepertoireReceptionTAV2005, "*.xml"))
                 {
                     nomFichier = Path.GetFileNameWithoutExtension(aopath);
                     try
                     {
                         // Here the prefix test ignores case, because both sides go through
                         // ToUpper, whereas the other two directories call StartsWith on the names
                         // as they are.
                         if (nomFichier.ToUpper().StartsWith(Parametres.MasqueAORequisTAV2005.ToUpper()))
                         {
                             var splitFichier = nomFichier.Split('_');
                             if (splitFichier.Length > 2)
                             {
                                 // The last segment is the transfer number: "X_Y_123" gives 123. A
                                 // segment that is not an integer skips the file without changing
                                 // bret.
                                 string refPlq = splitFichier[splitFichier.Length - 1];
                                 if (int.TryParse(refPlq, out virnum))
                                     bret = TraitementAO(virnum, aopath);
                             }
                         }
                     }
                     catch
                     {
                         bret = false;
                     }
                 }
             }

             // Remontée des AO Erreur Requisitions
             // P01093 : Adaptation de la remontée d'Erreur d'AO à la nouvelle version de TéléActes
             if (Directory.Exists(Parametres.RepertoireDesErreursDeVirement))
             {
                 // Error notices follow the same naming rules as the first directory but go to
                 // TraitementAOErr.
                 foreach (var aopath in Directory.GetFiles(Parametres.RepertoireDesErreursDeVirement, "*.xml"))
                 {
                     nomFichier = Path.GetFileNameWithoutExtension(aopath);
                     // masques des différentes version : 2007,2008,2009,2009A+
                     if (nomFichier.StartsWith(Parametres.MasqueAORequisTA) || nomFichier.StartsWith("TELEACTES_REQUI_") || nomFichier.StartsWith("TELEACTES_REQUI_V3_") || nomFichier.StartsWith("TELEACTES_REQUI_V4_"))
                     {
                         var splitFichier = nomFichier.Split('_');
                         try
                         {
                             // Unlike the first directory, a name with two segments or fewer
                             // leaves bret unchanged here.
                             if (splitFichier.Length > 2)
                             {
                                 string refPlq = splitFichier[splitFichier.Length - 2];
                                 if (refPlq[0] == masqueReference[0])
                                 {
                                     virnum = int.Parse(refPlq.Substring(1));

                                     bret = TraitementAOErr(virnum, aopath);
                                 }
                                 else
                                     bret = false;
                             }
                         }
                         catch
                         {
                             bret = false;
                         }
                     }
                 }
             }

             return bret;
         }

        /// <summary>
        /// Handles a transfer error notice. The code and label are read from the intp:Erreur
        /// element, and the Ddevir is set to Erreur whatever the requisition's state. The
        /// requisition found by transfer number then either moves to PreuveDeVirementErreurRecue
        /// when in one of five listed states, or only has its flux archived as FluxErrAOSH. Returns
        /// false when no Ddevir or no requisition matches.
        /// </summary>
        private static bool TraitementAOErr(int ddeVirnum, string sXmlPath)
        {
            bool bret = false;
            int icodeErreur;
            string pathRelative = string.Empty;

            XmlDocument docXml = new XmlDocument();
            docXml.Load(sXmlPath);
            XmlNamespaceManager myManager;
            // The transfer version picks the namespace manager: Version2008 uses the 2008 manager,
            // VersionV4 the 2009 one, and any other value the 2007 one.
            VersionVirement versionVirement = TraitementRetourCommon.GetVersionVirement(docXml);
            if (versionVirement == VersionVirement.Version2008)
            {
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2008(docXml);
            }
            else if (versionVirement == VersionVirement.VersionV4)
            {
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2009(docXml);
            }
            else
            {
                myManager = NamespaceManager.LoadXmlNamespaceManagerTA2007(docXml);
            }

            // P01007 - Evolution du format
            const string codeErrorPath = "//intp:Erreur/@code";
            const string erreurPath = "//intp:Erreur";
            // The code attribute and the element are required; a missing one makes InnerText
            // throw, which TraitementRetourAO catches. A non-numeric code keeps icodeErreur at 0
            // for the history, while the raw string is still stored in Codeerr.
            string codeErreurStr = docXml.SelectSingleNode(codeErrorPath, myManager).InnerText;
            int.TryParse(codeErreurStr, out icodeErreur);
            string libelleErreur = docXml.SelectSingleNode(erreurPath, myManager).InnerText;

            Ddevir ddevir = Ddevir.GetDdevir(ddeVirnum);
            if (ddevir != null)
            {
                ddevir.Etat = (decimal)EtatVirement.Erreur;
                ddevir.Codeerr = codeErreurStr;
                // Apostrophes become spaces and CRLF pairs are removed, so "a'b\r\nc" is stored as
                // "a bc". The history below still receives the label unchanged.
                ddevir.Liberr = libelleErreur.Replace("'", " ").Replace("\r\n", "");
                ddevir.Save();

                Requis requis = Requis.GetRequisFromVirNum(ddevir.VirNum);

                if (requis != null)
                {
                    // Only from these five states can a notice move the requisition; TraitementAO
                    // uses the same list.
                    if (requis.Etat == (decimal)EtatRequis.PreuveDeVirementAttenteRecue ||
                        requis.Etat == (decimal) EtatRequis.PreuveDeVirementBaseAlerteRecue ||
                        requis.Etat == (decimal) EtatRequis.PreuveDeVirementErreurRecue ||
                        requis.Etat == (decimal)EtatRequis.ReceptionAvisOpererNegatif ||
                        requis.Etat == (decimal)EtatRequis.VirementDemande)
                    {
                        requis.DateAOPositif = DateTime.Now;
                        requis.Etat = (decimal)EtatRequis.PreuveDeVirementErreurRecue;
                        requis.Save();

                        // pathRelative, passed by reference to the archive, is then stored with
                        // the history entry together with the numeric code and the label.
                        bret = Historique.Historique.SauvegardeFlux(sXmlPath, (int)requis.NumeroDossier, (int)requis.NumeroActe, string.Empty, 0,
                                                  TypeFlux.FluxErrAOSC,
                                                  ref pathRelative);
                        if (bret)
                            bret = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                                (int)requis.NumeroDocument, string.Empty,
                                                ((int)TypeFlux.FluxErrAOSC).ToString(),
                                                DateTime.Now.ToString("yyyyMMddHHmmss"), (int)requis.NumeroActe,
                                                (int)requis.NumeroDossier, icodeErreur, libelleErreur,
                                                ParametresIni.DernierConnecte, pathRelative);

                    }
                    else
                        return AOErreurNonTraitable(requis, sXmlPath, icodeErreur, libelleErreur, pathRelative);
                }
            }
            return bret;
        }

        /// <summary>
        /// Records an error notice that cannot change the requisition. The flux is archived as
        /// FluxErrAOSH, and if that succeeds a history entry with the code and label is written;
        /// the requisition itself is left as it is.
        /// </summary>
        private static bool AOErreurNonTraitable(Requis requis, string sXmlPath, int icodeErreur, string libelleErreur, string pathRelative)
        {
            bool bret = Historique.Historique.SauvegardeFlux(sXmlPath, (int)requis.NumeroDossier, (int)requis.NumeroActe, string.Empty, 0,
                                                 TypeFlux.FluxErrAOSH, ref pathRelative);
            if (bret)
                bret = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                    (int)requis.NumeroDocument, string.Empty,
                                    ((int)TypeFlux.FluxErrAOSH).ToString(),
                                    DateTime.Now.ToString("yyyyMMddHHmmss"),
                                    (int)requis.NumeroActe, (int)requis.NumeroDossier, icodeErreur, libelleErreur,
                                    ParametresIni.DernierConnecte, pathRelative);

            return bret;
        }

         /// <summary>
         /// Entry point for a caller holding a RequisitionControleur. The transfer number comes
         /// from its database record, the controller is reused instead of being rebuilt, and evt
         /// can stop the notice based on its amount.
         /// </summary>
         public static bool TraitementAO(Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur requisition, 
             string Path, AOIncompatibleDelegate evt)
         {
             return TraitementAO((int)requisition.RequisitionBDD.Virnum, Path, requisition, evt);
         }
         /// <summary>
         /// Used by the directory scan: with no controller and no delegate, the requisition is
         /// looked up by transfer number.
         /// </summary>
         private static bool TraitementAO(int VirNum, string Path)
         {
             return TraitementAO(VirNum, Path, null, null);
         }

        /// <summary>
        /// Traitement des AO
        /// </summary>
        /// <param name="virNum"></param>
        /// <param name="Path"></param>
        static bool TraitementAO(int virNum, string Path, 
            Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur requisition,
            AOIncompatibleDelegate evt)
        {
            // Main AO handler. DataAO is read from the file and the optional delegate runs; TypeAO
            // then picks the new requisition and transfer states and the Ddevir is saved. An
            // eligible requisition is updated through its controller, saved with
            // RequisitionStorage.SaveRequis, archived and written to history. Returns false for an
            // unknown TypeAO or a missing Ddevir or requisition, and sends an ineligible
            // requisition to HistoriseAONonTraite.
            bool bret = true;
            EtatRequis newEtatRequis = EtatRequis.None;
            XmlDocument docXml = new XmlDocument();
            XmlNamespaceManager myManager = NamespaceManager.LoadXmlNamespaceManagerTA2007(docXml);
            docXml.Load(Path);
            DataAO dataAO = DataAO.GetDataAo(docXml, myManager);

            // The amount is parsed with the current culture after "." is turned into its decimal
            // separator, so "152.40" reads as 152.40. If the delegate
            // returns false, the method leaves with no state or history change.
            if (evt != null && evt(decimal.Parse(dataAO.Montant.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))) == false)
                return false;

            // Each accepted TypeAO sets three values together. OK gives PreuveDeViremenRecue,
            // AOPRecu and AOP; KO gives ReceptionAvisOpererNegatif, AONRecu and AON. AT gives
            // PreuveDeVirementAttenteRecue, AOATRecu and AOAttente; BA gives
            // PreuveDeVirementBaseAlerteRecue, AOBArecu and AOBaseAlerte. The match is
            // case-sensitive, so "ok" falls to the default and nothing is saved.
            switch (dataAO.TypeAO)
            {
                case "OK":
                    newEtatRequis = EtatRequis.PreuveDeViremenRecue;
                    dataAO.EtatVirement = EtatVirement.AOPRecu;
                    dataAO.TypeFlux = TypeFlux.AOP;
                    break;
                case "KO":
                    newEtatRequis = EtatRequis.ReceptionAvisOpererNegatif;
                    dataAO.EtatVirement = EtatVirement.AONRecu;
                    dataAO.TypeFlux = TypeFlux.AON;
                    break;
                case "AT":
                    newEtatRequis = EtatRequis.PreuveDeVirementAttenteRecue;
                    dataAO.EtatVirement = EtatVirement.AOATRecu;
                    dataAO.TypeFlux = TypeFlux.AOAttente;
                    break;
                case "BA":
                    newEtatRequis = EtatRequis.PreuveDeVirementBaseAlerteRecue;
                    dataAO.EtatVirement = EtatVirement.AOBArecu;
                    dataAO.TypeFlux = TypeFlux.AOBaseAlerte;
                    break;
                default:
                    bret = false;
                    break;
            }

            if (bret)
            {
                // bret is reset here so that a missing Ddevir or requisition yields false.
                bret = false;
                Ddevir ddevir = Ddevir.GetDdevir(virNum);
                if (ddevir != null)
                {
                    // The Ddevir takes its new state before the requisition is checked, so it
                    // changes even when the requisition is then left untouched.
                    ddevir.Etat = (decimal)dataAO.EtatVirement;
                    ddevir.Save();

                    Requis requis = null;
                    // The controller's own database record takes precedence; the lookup by
                    // transfer number happens only when none was supplied.
                    if (requisition != null && requisition.RequisitionBDD != null)
                        requis = requisition.RequisitionBDD;

                    if (requis == null)
                        requis = Requis.GetRequisFromVirNum(ddevir.VirNum);

                    if (requis != null)
                    {
                        if (requis.Etat == (decimal)EtatRequis.PreuveDeVirementAttenteRecue ||
                            requis.Etat == (decimal) EtatRequis.PreuveDeVirementBaseAlerteRecue ||
                            requis.Etat == (decimal) EtatRequis.PreuveDeVirementErreurRecue ||
                            requis.Etat == (decimal)EtatRequis.ReceptionAvisOpererNegatif ||
                            requis.Etat == (decimal)EtatRequis.VirementDemande)
                        {
                            // A controller is built from the record's number when none was passed.
                            // Every change after this point goes through that controller's
                            // Requisition and RequisitionBDD rather than through requis.
                            if(requisition == null)
                                requisition = new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur((int)requis.Numero);

                            // Only OK and KO stamp a reception date; AT and BA leave both dates as
                            // they were.
                            if (dataAO.TypeAO == "OK")
                                requisition.Requisition.DateReceptionAOP = DateTime.Now;
                            if (dataAO.TypeAO == "KO")
                                requisition.Requisition.DateRéceptionAON = DateTime.Now;

                            #region N01110
                            // An OK notice on a requisition tied to a deposit or an inscription
                            // can turn into SF6 through GetEtatRequisCompAnf, depending on the
                            // formality date.
                            if (newEtatRequis == EtatRequis.PreuveDeViremenRecue &&
                                (requisition.Requisition.NumeroDepot > 0 || requisition.Requisition.NumeroInscription > 0))
                            {
                                newEtatRequis = GetEtatRequisCompAnf(newEtatRequis, requisition.Requisition);
                            }
                            #endregion

                            // The state is written both to the database record and to the business
                            // object, and both are handed to SaveRequis.
                            requisition.RequisitionBDD.Etat = (decimal)newEtatRequis;
                            requisition.Requisition.Etat = newEtatRequis;

                            // The bank details and transfer data from the notice overwrite the
                            // user's Rib_usager and the VirementCDC block.
                            requisition.Requisition.Usager.Rib_usager.Code_banque = dataAO.Banque;
                            requisition.Requisition.Usager.Rib_usager.Code_guichet = dataAO.Guichet;
                            requisition.Requisition.Usager.Rib_usager.Compte = dataAO.Compte;
                            requisition.Requisition.Usager.Rib_usager.Domiciliation = dataAO.Domiciliation;

                            requisition.Requisition.VirementCDC.Date = dataAO.DateVirement;
                            requisition.Requisition.VirementCDC.Libelle = dataAO.Libelle;
                            // The amount is stored as a string in the current culture, so "152.40"
                            // becomes "152,40" under a culture whose decimal separator is a comma.
                            requisition.Requisition.VirementCDC.Montant = decimal.Parse(dataAO.Montant.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)).ToString();
                            requisition.Requisition.VirementCDC.Numero = dataAO.NumeroAO;
                            requisition.Requisition.VirementCDC.Reference_externe = dataAO.RefExterne;
                            Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionStorage.SaveRequis(
                                requisition.Requisition, requisition.RequisitionBDD, requisition.DocaactBDD);

                            // The archive receives dataAO.PathRelative by reference, and that path
                            // is stored with each history entry below.
                            bret = Historique.Historique.SauvegardeFlux(Path, (int)requis.NumeroDossier, (int)requis.NumeroActe, string.Empty,
                                                             0, dataAO.TypeFlux, ref dataAO.PathRelative);
                            if (bret)
                            {
                                // When a delegate was supplied, an extra FluxAOCComp entry is
                                // written first and its result is ignored; bret then follows the
                                // entry for the notice's own flux type.
                                if (evt != null)
                                    Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (int)requis.NumeroDocument,
                                    string.Empty, ((int)TypeFlux.FluxAOCComp).ToString(),
                                    DateTime.Now.ToString("yyyyMMddHHmmss"), (int)requis.NumeroActe, (int)requis.NumeroDossier, 0, string.Empty,
                                    ParametresIni.DernierConnecte, dataAO.PathRelative);

                                bret = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (int)requis.NumeroDocument,
                                "", ((int)dataAO.TypeFlux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"),
                                (int)requis.NumeroActe, (int)requis.NumeroDossier, 0, string.Empty,
                                ParametresIni.DernierConnecte, dataAO.PathRelative);
                            }
                        }
                        else
                            return HistoriseAONonTraite(requis, Path, dataAO.PathRelative);
                    }
                }
            }
            return bret;
        }

        /// <summary>
        /// N01110
        /// </summary>
        private static EtatRequis GetEtatRequisCompAnf(EtatRequis etatRequis, Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHF requisition)
        {
            // Returns SF6 only when IsSurFormalite is true, the state is PreuveDeViremenRecue, and
            // the deposit (or else the inscription) has an integration date of MinValue or later
            // than today. Any other case, including a deposit or inscription that is not found,
            // returns the state passed in. With DateInt tomorrow the result is SF6; today or
            // earlier keeps PreuveDeViremenRecue.
            if (requisition.IsSurFormalite)
            {
                if (etatRequis == EtatRequis.PreuveDeViremenRecue)
                {
                    DateTime dateFormalite;
                    // The deposit takes precedence: when NumeroDepot is positive, the inscription
                    // is never consulted, even if the deposit is not found.
                    if (requisition.NumeroDepot > 0)
                    {
                        Depot depot = Depot.GetDepotFromDepNum(requisition.NumeroDepot);

                        if (depot == null)
                        {
                            return etatRequis;
                        }

                        dateFormalite = depot.DateInt;
                        if (dateFormalite.Date == DateTime.MinValue || 
                            dateFormalite.Date > DateTime.Now.Date)
                        {
                            return EtatRequis.SF6;
                        }
                    }
                    else if (requisition.NumeroInscription > 0)
                    {
                        Inscript inscript = Inscript.GetInscriptFromInsNum(requisition.NumeroInscription);

                        if (inscript == null)
                        {
                            return etatRequis;
                        }

                        dateFormalite = inscript.DateInt;
                        if (dateFormalite.Date == DateTime.MinValue || 
                            dateFormalite.Date > DateTime.Now.Date)
                        {
                            return EtatRequis.SF6;
                        }
                    }
                }
            }

            return etatRequis;
        }

        #region Historise AO non traite
        /// <summary>
        /// Archives an AO notice that cannot be applied as FluxErrAOSH and writes a history entry
        /// with code 0 and no label. Only the archive result is returned; the history call runs
        /// even when archiving failed, and its own result is discarded.
        /// </summary>
        private static bool HistoriseAONonTraite(Requis iSimpleTA, string path, string pathRelative)
        {
            bool bret = Historique.Historique.SauvegardeFlux(path, (int)iSimpleTA.NumeroDossier, (int)iSimpleTA.NumeroActe, string.Empty, 0,
                                                  TypeFlux.FluxErrAOSH,
                                                  ref pathRelative);
            Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                                (int)iSimpleTA.NumeroDocument, string.Empty,
                                                ((int)TypeFlux.FluxErrAOSH).ToString(),
                                                DateTime.Now.ToString("yyyyMMddHHmmss"), (int)iSimpleTA.NumeroActe,
                                                (int)iSimpleTA.NumeroDossier, 0, string.Empty,
                                                ParametresIni.DernierConnecte, pathRelative);

            return bret;
        }
        #endregion

        /// <summary>
        /// Promotes requisitions waiting in ComplementaireAnf to Integree once the integration date
        /// of their deposit, or else their inscription, is set and strictly before today. Records
        /// whose date is today or later, or whose deposit or inscription is missing, stay waiting
        /// for a later run. Returns true when nothing waits and false on any exception. Otherwise
        /// it returns the result of the last Save, which stays false if no record was promoted.
        /// </summary>
        public static bool TraitementComplementaireAnf()
        {
            bool bret = false;

            try
            {
                RequisCollection requisCollection = RequisCollection.FromEtat(EtatRequis.ComplementaireAnf);

                // Il n'y a aucune requisition complémentaire en attente

                if (requisCollection == null || !requisCollection.Any())
                {
                    return true;
                }

                foreach (var requis in requisCollection)
                {
                    // DepNum takes precedence over InsNum, and a record with neither one positive
                    // is skipped.
                    if (requis.DepNum > 0)
                    {
                        Depot depot = Depot.GetDepotFromDepNum(requis.DepNum);

                        if (depot == null)
                        {
                            continue;
                        }

                        var dateFormalite = depot.DateInt;
                        // The date must be strictly before today, while GetEtatRequisCompAnf
                        // already treats today as reached, so a record dated today is promoted
                        // only by a run made on a later day.
                        if (dateFormalite.Date != DateTime.MinValue && 
                            dateFormalite.Date < DateTime.Now.Date)
                        {
                            requis.Etat = (decimal)EtatRequis.Integree;
                            bret = requis.Save();
                        }
                    }
                    else if (requis.InsNum > 0)
                    {
                        Inscript inscript = Inscript.GetInscriptFromInsNum(requis.InsNum);

                        if (inscript == null)
                        {
                            continue;
                        }

                        var dateFormalite = inscript.DateInt;
                        if (dateFormalite.Date != DateTime.MinValue &&
                            dateFormalite.Date < DateTime.Now.Date)
                        {
                            requis.Etat = (decimal)EtatRequis.Integree;
                            bret = requis.Save();
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return bret;
        }

        /// <summary>
        /// Maps the return flux code and the response type to a TypeFlux. RI gives
        /// IntegrationRequisition, AR gives RefusIntegrationRequis, and SI depends on
        /// typeReponseCH: AR, EI, ER or RR. Any other code, or SI with any other response type,
        /// returns Indetermine.
        /// </summary>
        public static TypeFlux GetTypeFlux(String codeTypeFlux, String typeReponseCH, String codeTypeDossier, 
            VersionProjet version)
        {
            TypeFlux retour = TypeFlux.Indetermine;
            switch (codeTypeFlux)
            {
                case "RI":
                    retour = TypeFlux.IntegrationRequisition;
                    break;
                case "AR":
                    retour = TypeFlux.RefusIntegrationRequis;
                    break;
                case "SI":
                    // An AR response depends on the version. Under Version2007 it gives
                    // AcceptationRequisInitiale; under any other version it gives
                    // AcceptationRequisInitialeSansER, which makes TraitementBalisePDF skip the
                    // etat-reponse and read only the annex.
                    if (typeReponseCH == "AR")
                    {
                        if (version == VersionProjet.Version2007)
                        {
                            retour = TypeFlux.AcceptationRequisInitiale;
                            break;
                        }
                        //P01287 : Distinction doc. ANF sur CR SI à 'AR' : entre 2008/2009 et 2007.
                        else
                            retour = TypeFlux.AcceptationRequisInitialeSansER;
                    }
                    else if (typeReponseCH == "EI")
                        retour = TypeFlux.AcceptationRequisInitiale;
                    else if (typeReponseCH == "ER")
                        retour = TypeFlux.AcceptationRequisInitialeProrogée;
                    else if (typeReponseCH == "RR")
                        retour = TypeFlux.RefusRequis;
                    break;
            }

            return retour;
        }

        /// <summary>
        /// Codes RIA - P01042
        /// </summary>
        public class RequisCodesRIA
        {
            /// <summary>
            /// The TI1 codes are matched anywhere inside the upper-cased, trimmed redacteur text,
            /// and the SF phrases are matched after being upper-cased too.
            /// </summary>
            const string TI1001Str = "TI1-001";
            const string TI1002Str = "TI1-002";
            const string SFenTermeDStr = "Demande SF en Terme D";
            const string SFenTermePStr = "Demande SF en Terme P";

            /// <summary>
            /// CT1011 is read from the resources once, at type initialisation. It is compared for
            /// exact equality with the trimmed, upper-cased code, so it matches only if the
            /// resource text is itself upper case.
            /// </summary>
            public static string CT1011 = WinnotRes.GetWinnotRessource("Code Relevé de décision en cours");
            public static string TI1001 = TI1001Str;
            public static string TI1002 = TI1002Str;
            public static string SFenTermeD = SFenTermeDStr;
            public static string SFenTermeP = SFenTermePStr;

            /// <summary>
            /// Stays empty when the code matches none of the cases in the constructor.
            /// </summary>
            public string MsgRIA = string.Empty;

            /// <summary>
            /// The checks run in order, and a later match overwrites MsgRIA, so a text holding both
            /// a TI1 code and an SF phrase yields the SF message. A null or empty code leaves
            /// MsgRIA empty.
            /// </summary>
            public RequisCodesRIA(string codeMsg, DateTime dateIntegration)
            {
                if (string.IsNullOrEmpty(codeMsg))
                    return;

                if (codeMsg.Trim().ToUpper() == CT1011)
                    MsgRIA = WinnotRes.GetWinnotRessource("Message Relevé de décision en cours");

                // For TI1-001 or TI1-002, the delay is the last space-separated word: "TI1-001
                // 120" gives the first sentence followed by " Elle devrait être disponible sous
                // 120 secondes". If both codes appear, the TI1-002 sentence wins.
                if (codeMsg.Trim().ToUpper().Contains(TI1001) || codeMsg.Trim().ToUpper().Contains(TI1002))
                {
                    if (codeMsg.Trim().ToUpper().Contains(TI1001))
                        MsgRIA = "Le temps de traitement de votre demande dépasse le standard (2mn).";
                    if (codeMsg.Trim().ToUpper().Contains(TI1002))
                        MsgRIA = "Le temps de traitement de votre demande dépasse le délai précédemment annoncé.";

                    MsgRIA += " Elle devrait être disponible sous";
                    string dernierMot = Get_Msg_RI_A_Dernier_Mot(codeMsg);
                    MsgRIA = MsgRIA + " " + dernierMot + " secondes";
                }

                // The message joins the matching sentence, the last word of the original text and
                // the acknowledgement date in the current culture's short date format. If both
                // phrases appear, the Terme P sentence wins.
                if (codeMsg.Trim().ToUpper().Contains(SFenTermeD.ToUpper()) ||
                    codeMsg.Trim().ToUpper().Contains(SFenTermeP.ToUpper()))
                {
                    if (codeMsg.Trim().ToUpper().Contains(SFenTermeD.ToUpper()))
                        MsgRIA = "La date d’enregistrement du fichier immobilier interrogé est actuellement au ";

                    if (codeMsg.Trim().ToUpper().Contains(SFenTermeP.ToUpper()))
                        MsgRIA = " La date-Fichier du fichier immobilier interrogé est actuellement au ";

                    string dernierMot = Get_Msg_RI_A_Dernier_Mot(codeMsg);
                    MsgRIA += dernierMot;
                    MsgRIA += ", la demande Sur-Formalité ne sera traitée que lorsque la date du fichier sera au ";
                    MsgRIA += dateIntegration.ToShortDateString();
                }
            }

            /// <summary>
            /// Split always yields at least one element, so the test holds for any non-null text. A
            /// trailing space makes the last word empty: "X 120 " gives "".
            /// </summary>
            static string Get_Msg_RI_A_Dernier_Mot(string msgRecu)
            {
                string strRetourDernierMot = string.Empty;
                string[] split = msgRecu.Split(' ');
                int splitlength = split.Length;
                if (splitlength > 0)
                    strRetourDernierMot = split[splitlength - 1];

                return strRetourDernierMot;
            }
        }

        /// <summary>
        /// Receives the amount parsed in TraitementAO. Returning false stops the notice before any
        /// Ddevir, requisition or history change.
        /// </summary>
        public delegate bool AOIncompatibleDelegate(decimal montant);
    }
}

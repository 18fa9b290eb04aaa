/*
 * Scans a reception folder for SOAP reply files about criminal-record requests and turns each
 * usable one into a state change on a stored request. TraitementRetour lists the folder's XML
 * files and hands them to ParseFiles. For each file, ParseFiles reads the flow type and
 * conversation id, decodes the XML part and an optional base64 PDF part into the temporary folder,
 * and finds the request by the number in RefDemandeLigne1 or else by conversation id. It then
 * applies the update for that flow type, links any PDF into the GED and to the request, records
 * the flow in history and deletes the temporary copies. GetTypeFlux, GetNumeroDocument_demande and
 * GetEtatRetourReal are the lookups ParseFiles uses to pick the branch, find the request and
 * translate a status message.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;
using Ralbenex.WinNotaires.Teleactes.Common.CasierJudiciaire;
using Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire;
using Ralbenex.WinNotaires.Business.Ged;

using Ralbenex.Common.LogWinnot;
using System.Xml.Linq;
using Ralbenex.WinNotaires.Data;

namespace Ralbenex.WinNotaires.Teleactes.Business.Retour
{
    /// <summary>
    /// Holds no fields; all state lives in the locals of ParseFiles and in the request, GED and
    /// history records it saves.
    /// </summary>
    public static class TraitementRetourCasierJudiciaire
    {
        /// <summary>
        /// méthode du traitement asynchrone des pattes asynchrones d'Quavodex (suppression des fichiers temporaire sans traitement )
        /// </summary>
        public static bool TraitementRetour()
        {
            // A missing reception folder gives false, the same result ParseFiles gives after a GED
            // link failure, so the return value alone does not tell the two apart.
            if (!Directory.Exists(ZalsaRen.WinNotaires.Business.Parametres.RepertoireReceptionFlux))
                return false;



            // Only files with the .xml extension directly in the folder are taken, since this
            // GetFiles overload does not search subfolders; their order is whatever the file
            // system returns.
            return ParseFiles(Directory.GetFiles(ZalsaRen.WinNotaires.Business.Parametres.RepertoireReceptionFlux, "*.xml"));
        }


        /// <summary>
        /// Returns true when there is nothing to do or when every PDF part met was linked into the
        /// GED. Traitement is one flag for the whole batch and is never set back to true, so after
        /// one GED link failure, history recording and temporary-file deletion are skipped for
        /// every later file in the same call.
        /// </summary>
        private static bool ParseFiles(string[] soapFiles)
        {


            // An empty folder counts as success.
            if (soapFiles.Length == 0)
                return true;

            bool Traitement = true;



            // One XmlDocument is reused for every file; with XmlResolver set to null, external
            // resources such as DTDs are not fetched while loading.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // docreceived is never loaded; it is only the argument from which the SOAP namespace
            // manager is built for each XPath query run against doc.
            XmlDocument docreceived = new XmlDocument();
            // All four paths use the soapenv and planete prefixes, which the manager from
            // LoadXmlNamespaceManagerSoap must bind for the queries to match. The second pair
            // picks the second part element with part[2], while the unindexed paths match any
            // part, and which match GetXMLElementValue returns is up to that helper.
            String fluxXpath = String.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:header/planete:fluxId", "soapenv", "soapenv");
            String conversidxpath = String.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:header/planete:conversationId", "soapenv", "soapenv");
            String partcontenttypepath = String.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:part/planete:contentType", "soapenv", "soapenv");
            String partcontenttypepath2 = String.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:part[2]/planete:contentType", "soapenv", "soapenv");



            foreach (string strFilePath in soapFiles)
            {
                // A load failure is swallowed, so processing goes on with whatever doc holds after
                // the failed call instead of skipping the file.
                try
                {
                    doc.Load(strFilePath);
                }
                catch
                {
                }

                // The fluxId header text decides the branch taken below; any value GetTypeFlux
                // does not know yields Indetermine.
                String fluxTyperetour = Ralbenex.WinNotaires.Teleactes.Common.XML.XMLHelper.GetXMLElementValue(doc, fluxXpath, ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(docreceived));
                TypeFluxRetourCasier TyperetourCasier = GetTypeFlux(fluxTyperetour);

                // Unrecognised files are skipped before anything is written, so no temporary copy
                // is made and nothing here removes them from the reception folder.
                if (TyperetourCasier == TypeFluxRetourCasier.Indetermine)
                {
                    continue;
                }
                Log.GlobalLogger.Info("Traitement Retour Casier type Flux Retour : " + TyperetourCasier.ToString());
                // Both content paths are built for each file and then possibly reassigned below,
                // so fluxcontentPath ends up on the part whose type looks like XML and
                // fluxcontentPath2 on the other part.
                String fluxcontentPath = String.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:part/planete:content", "soapenv", "soapenv");
                String fluxcontentPath2 = String.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:part[2]/planete:content", "soapenv", "soapenv");

                // Both start empty, so an exception in the lookups below falls through to the
                // defaults that follow.
                String partcontenttypevalue = String.Empty;
                String partcontenttypevalue2 = String.Empty;
                try
                {
                    partcontenttypevalue = Ralbenex.WinNotaires.Teleactes.Common.XML.XMLHelper.GetXMLElementValue(doc, partcontenttypepath, ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(docreceived));
                    partcontenttypevalue2 = Ralbenex.WinNotaires.Teleactes.Common.XML.XMLHelper.GetXMLElementValue(doc, partcontenttypepath2, ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(docreceived));


                }
                catch (Exception)
                {

                }
                // Defaults for missing content types. A missing first type becomes text/xml, so
                // the first part is taken as the XML part. When the second type is missing, it is
                // the first value that is replaced by PDF, and the second value stays empty.
                if (String.IsNullOrEmpty(partcontenttypevalue))
                    partcontenttypevalue = "test/xml;charset=UTF-8";
                if (String.IsNullOrEmpty(partcontenttypevalue2))
                    partcontenttypevalue = "PDF";

                // temxml and temxml2 keep the original first-part and second-part paths while the
                // two working paths are reassigned.
                string temxml = fluxcontentPath;


                string temxml2 = fluxcontentPath2;
                // IndexOf greater than zero means xml must appear after the first character;
                // text/xml;charset=UTF-8 gives 5 and matches, while a value starting with xml
                // would not. For example, a first type of text/xml and a second of application/pdf
                // leave fluxcontentPath on part one and fluxcontentPath2 on part two. With
                // application/pdf first and text/xml second, fluxcontentPath moves to part two and
                // fluxcontentPath2 to part one.
                if (partcontenttypevalue.Trim().ToLower().IndexOf("xml") > 0)
                {
                    fluxcontentPath = temxml;
                }
                else
                {
                    fluxcontentPath2 = temxml;
                }

                // This test runs after the first one and wins when both types look like XML:
                // fluxcontentPath then points at part two, and fluxcontentPath2 keeps its initial
                // part-two path as well.
                if (partcontenttypevalue2.Trim().ToLower().IndexOf("xml") > 0)
                {
                    fluxcontentPath = temxml2;
                }
                else
                {
                    fluxcontentPath2 = temxml2;
                }


                // flux is the base64 text of the part chosen as XML; the code below treats an
                // empty value as no content.
                String flux = Ralbenex.WinNotaires.Teleactes.Common.XML.XMLHelper.GetXMLElementValue(doc, fluxcontentPath, ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(docreceived));

                // fluxPdf is the base64 text of the other part, handled below as a PDF.
                String fluxPdf = Ralbenex.WinNotaires.Teleactes.Common.XML.XMLHelper.GetXMLElementValue(doc, fluxcontentPath2, ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(docreceived));

                //Recupération ConversationId du flux retour , sera utilisé si vide  dans la demande
                String fluxconversationId = Ralbenex.WinNotaires.Teleactes.Common.XML.XMLHelper.GetXMLElementValue(doc, conversidxpath, ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(docreceived));

                String fileTempPdf = String.Empty;

                // Lecture du XMl contenu dans le XMl SOAP

                bool flageUtilisSoap = true;
                // An empty content element means the file does not carry the reply inside the
                // envelope, so the whole loaded XML is used as the reply document instead.
                if (String.Empty == flux)
                {
                    flageUtilisSoap = false;
                    Log.GlobalLogger.Info("Traitement Retour Casier fluxSoap = false");
                }
                if (flageUtilisSoap)
                {
                    // DecodeBase64 turns the part into the XML text that is parsed further down.
                    flux = ZalsaRen.Common.strings.DecodeBase64(flux);
                    Log.GlobalLogger.Info("Traitement Retour Casier fluxSoap = true");
                }
                else
                {
                    // A file that loaded nothing is skipped here, before any temporary copy is
                    // written.
                    if (String.Empty == doc.InnerXml)
                        continue;
                    flux = doc.InnerXml;
                }


                // The temporary copy keeps the source file name; File.WriteAllText overwrites any
                // earlier file of that name, and the copy is deleted at the end only while
                // Traitement is still true.
                string pathFile = Path.Combine(ParametresIni.RepertoireTemporaire, Path.GetFileName(strFilePath));
                File.WriteAllText(pathFile, flux);

                Log.GlobalLogger.Info("Traitement Retour Casier enregistrement du flux dans un fichier temporaire :" + pathFile);

                // Enregistrement de la Partie PDF , test mime bloc etendu
                bool flagePdf = true;

                // An empty PDF content means there is no PDF part, and the GED step further down
                // is skipped.
                if (string.Empty == fluxPdf)
                {
                    flagePdf = false;
                }


                string pathFiltemporaireencours = string.Empty;
                if (flagePdf)
                {
                    try
                    {
                        // Only the two exact declaration spellings are removed, then one leading
                        // CR and then one leading LF are cut; other spellings or further
                        // whitespace are left as they are.
                        fluxPdf = fluxPdf.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>", string.Empty);
                        fluxPdf = fluxPdf.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty);
                        if (fluxPdf.StartsWith("\r")) fluxPdf = fluxPdf.Substring(1);
                        if (fluxPdf.StartsWith("\n")) fluxPdf = fluxPdf.Substring(1);
                    }
                    catch
                    {

                    }
                    try
                    {
                        // FromBase64CharArray skips whitespace inside the text but throws on any
                        // other non-base64 character or on a bad length. The catch below then
                        // logs, pathFiltemporaireencours stays empty and flagePdf stays true.
                        byte[] byt = Convert.FromBase64CharArray(fluxPdf.ToCharArray(), 0, fluxPdf.Length);


                        // The PDF is named after the source file with a .pdf extension, so
                        // reply01.xml gives reply01.pdf in the temporary folder.
                        pathFiltemporaireencours = Path.Combine(ParametresIni.RepertoireTemporaire, Path.GetFileNameWithoutExtension(strFilePath) + ".pdf");
                        File.WriteAllBytes(pathFiltemporaireencours, byt);
                        byt = null;
                    }
                    catch (Exception pdfe)
                    {
                        // A failed PDF decode or write is logged, and processing continues with
                        // the XML part alone.
                        Log.ExceptionLogger.Info("Traitement Retour Casier Impossible de charger la  partie PDF du flux réponse: ", pdfe);
                    }

                }

                // traitement paquet du flux retour CJN en fonction du type de flux retour

                if (TyperetourCasier != TypeFluxRetourCasier.Indetermine)
                {
                    // The XML part must parse as a document for the reply to be tied to a request;
                    // otherwise the file is skipped after logging, and both temporary files
                    // written so far stay in place.
                    XDocument xdoc = null;
                    try
                    {
                        flux = flux.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>", string.Empty);
                        flux = flux.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty);
                        if (flux.StartsWith("\r")) flux = flux.Substring(1);
                        if (flux.StartsWith("\n")) flux = flux.Substring(1);


                        // Parse works on the already decoded string, so once the declaration is
                        // removed its encoding attribute plays no part.
                        xdoc = XDocument.Parse(flux);


                    }
                    catch (Exception pdfe)
                    {
                        Log.ExceptionLogger.Info("Traitement Retour Casier Impossible de charger la première partie du flux: ", pdfe);
                    }

                    if (xdoc == null)
                        continue;

                    // The request number comes from RefDemandeLigne1; zero means it was missing or
                    // not an integer.
                    int demandenumero = 0;

                    demandenumero = GetNumeroDocument_demande(xdoc);

                    DemandeCasierJudiciaire demande = null;
                    // A LoadByDocnum failure is only logged; demande stays null and the
                    // conversation-id lookup below takes over.
                    if (demandenumero != 0)
                    {
                        try
                        {
                            demande = DemandeCasierJudiciaire.LoadByDocnum(demandenumero);
                        }
                        catch
                        {
                            Log.GlobalLogger.Info("Traitement Retour Casier load demande Casier echec - n° demande :" + demandenumero.ToString());
                        }
                    }

                    // With no usable number, or no request found for it, the reply's conversation
                    // id is tried. Without one, the reply cannot be matched and ends in the
                    // logging branch further down.
                    if (demandenumero == 0 || demande == null)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(fluxconversationId))
                                demande = DemandeCasierJudiciaire.LoadByConversationId(fluxconversationId);
                            else
                                Log.GlobalLogger.Info("Traitement Retour Casier pas de conversationId sur le flux retour ");
                        }
                        catch
                        {
                            Log.GlobalLogger.Info("Traitement Retour Casier load demande Casier echec - n° conversationId demande :" + fluxconversationId);
                        }
                    }
                    if (demande != null)
                    {

                        // From here on demande is non-null, which every branch below relies on.
                        Log.GlobalLogger.Info("Traitement Retour Casier load demande Casier succes :" + demande.NumeroDocument.ToString());

                        ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux typeFluxTele = ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.Indetermine;


                        // A missing conversation id on the request is filled in from the reply. It
                        // reaches storage only through a later Save in the type switch, so the
                        // status-update branches that break before saving leave it unsaved.
                        if (!String.IsNullOrEmpty(fluxconversationId) && string.IsNullOrEmpty(demande.Conversid))
                        {

                            demande.Conversid = fluxconversationId;
                            Log.ExceptionLogger.Info("TraitementRetourCasierJudiciaire " + "ConversationID de la demande est vide ! numero document"
                                              + " : " + "récuperation par flux retour réussie" + demande.NumeroDocument);
                        }



                        // sdateretour starts as DateTime's default value, and TryParse also yields
                        // that value on failure. A reply with no DateReponse, or one the current
                        // culture cannot read, therefore stores the default as DateRetour.
                        string dateretour = string.Empty;
                        DateTime sdateretour;
                        sdateretour = new DateTime();
                        string motifrejet = string.Empty;

                        string refdemandece = string.Empty;
                        ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire maj_etat;
                        // Each branch sets the request state from the flow type, plus typeFluxTele
                        // for the history record; typeFluxTele stays Indetermine when a branch
                        // ends without a change.
                        switch (TyperetourCasier)
                        {
                            case TypeFluxRetourCasier.CJN_REPONSE_B2_AUCUNE_CONDAMNATION:

                                try
                                {
                                    // Element returns null when DateReponse is absent, and reading
                                    // Value then throws; the empty catch turns that into an empty
                                    // date.
                                    dateretour = xdoc.Root.Element("DateReponse").Value;
                                }

                                catch
                                {

                                }


                                if (!string.IsNullOrEmpty(dateretour))
                                    DateTime.TryParse(dateretour, out sdateretour);


                                demande.DateRetour = sdateretour;
                                refdemandece = string.Empty;
                                try
                                {
                                    // SingleOrDefault throws when several RefDemandeLigne2
                                    // elements exist and returns null when there is none. Both
                                    // cases end in the empty catch and leave ReferenceReponse
                                    // unchanged.
                                    refdemandece = xdoc.Root.Descendants("RefDemandeLigne2").SingleOrDefault().Value;
                                    demande.ReferenceReponse = refdemandece;
                                }
                                catch
                                {

                                }

                                // Only this branch and the technical rejection set this flag; the
                                // other branches leave it untouched.
                                demande.TraitementAutomatiqueSendNotificationEtatDemandeAF = true;
                                typeFluxTele = ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.DemandeCasierJudiciaireAucuneCondamnation;
                                demande.Etat = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.ReponseRecueAbsenceCondamnation;
                                // Save persists the state, date, reference and any conversation id
                                // filled in above in a single call.
                                demande.Save();

                                break;
                            // This branch reads the date and reference the same way as the
                            // no-conviction branch, but leaves the notification flag alone.
                            case TypeFluxRetourCasier.CJN_REPONSE_B2_COURRIER_CONDAMNATION:
                                dateretour = string.Empty;
                                try
                                {
                                    dateretour = xdoc.Root.Element("DateReponse").Value;
                                }

                                catch
                                {

                                }


                                if (!string.IsNullOrEmpty(dateretour))
                                    DateTime.TryParse(dateretour, out sdateretour);


                                demande.DateRetour = sdateretour;
                                refdemandece = string.Empty;
                                try
                                {
                                    refdemandece = xdoc.Root.Descendants("RefDemandeLigne2").SingleOrDefault().Value;
                                    demande.ReferenceReponse = refdemandece;
                                }
                                catch
                                {

                                }
                                typeFluxTele = ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.DemandeCasierJudiciaireCondamnation;
                                demande.Etat = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.ReponseRecueCondamnation;
                                demande.Save();
                                break;
                            case TypeFluxRetourCasier.CJN_REJET_B2_FONCTIONNEL:

                                dateretour = string.Empty;
                                try
                                {
                                    dateretour = xdoc.Root.Element("DateReponse").Value;
                                }

                                catch
                                {

                                }


                                if (!string.IsNullOrEmpty(dateretour))
                                    DateTime.TryParse(dateretour, out sdateretour);


                                demande.DateRetour = sdateretour;
                                motifrejet = string.Empty;
                                try
                                {
                                    // The functional rejection keeps only the first MotifRejet
                                    // child of the root, with underscores turned into spaces, so
                                    // A_B becomes A B. An empty or missing reason leaves the
                                    // stored one as it was.
                                    motifrejet = xdoc.Root.Element("MotifRejet").Value;
                                }
                                catch (Exception)
                                {

                                }

                                if (!string.IsNullOrEmpty(motifrejet))
                                    demande.MotifRejet = motifrejet.Replace("_", " ");




                                refdemandece = string.Empty;
                                try
                                {
                                    refdemandece = xdoc.Root.Descendants("RefDemandeLigne2").SingleOrDefault().Value;
                                    demande.ReferenceReponse = refdemandece;
                                }
                                catch
                                {

                                }
                                typeFluxTele = ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.DemandeCasierJudiciaireRejetFonctionnel;
                                demande.Etat = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.ReponseRejetée;
                                demande.Save();
                                Log.GlobalLogger.Info("Traitement Retour Casier  n° demande :" + demande.NumeroDocument.ToString() + " Etat :ReponseRejetée");
                                break;
                            case TypeFluxRetourCasier.CJN_REJET_B2_TECHNIQUE:


                                // No date is read for a technical rejection; the local processing
                                // time is used instead.
                                demande.DateRetour = DateTime.Now;

                                try
                                {
                                    // Collects up to 16 MotifRejet elements from anywhere in the
                                    // tree, joined by semicolons. ElementAt throws once past the
                                    // last one, and the catch ends the loop while keeping what was
                                    // gathered, so three elements A, B and C give A;B;C. Empty
                                    // values at the start are dropped, because while motifrejet is
                                    // still empty the next value replaces it instead of being
                                    // appended.
                                    for (int i = 0; i <= 15; i++)
                                    {
                                        if (!string.IsNullOrEmpty(motifrejet))
                                            motifrejet = motifrejet + ";" + xdoc.Root.Descendants("MotifRejet").ElementAt(i).Value;
                                        else
                                            motifrejet = xdoc.Root.Descendants("MotifRejet").ElementAt(i).Value;

                                    }
                                }
                                catch (Exception)
                                {

                                }



                                refdemandece = string.Empty;
                                try
                                {
                                    refdemandece = xdoc.Root.Descendants("RefDemandeLigne2").SingleOrDefault().Value;
                                }
                                catch
                                {

                                }

                                // Unlike the other branches, MotifRejet and ReferenceReponse are
                                // overwritten here even when the gathered values are empty.
                                demande.MotifRejet = motifrejet;
                                demande.ReferenceReponse = refdemandece;
                                demande.TraitementAutomatiqueSendNotificationEtatDemandeAF = true;
                                typeFluxTele = ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.DemandeCasierJudiciaireRejetTechnique;
                                demande.Etat = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.ReponseRejetéeTechnique;
                                demande.Save();

                                break;
                            case TypeFluxRetourCasier.CJN_TECH_SAT_MAJ_ETAT_DEMANDE:
                                // on test l'état si traité donc on traite sinon on attent receptio  retour sur web service 
                                maj_etat = GetEtatRetourReal(xdoc, demande);

                                // GetEtatRetourReal returns EnvoyeeEnCoursDeTraitement whenever
                                // the status brings no change, and that value means the request is
                                // left unsaved.
                                if (ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.EnvoyeeEnCoursDeTraitement == maj_etat)
                                    break;

                                // A status update never moves a deleted request to another state.
                                if (demande.Etat == ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.DemandeSupprimee)
                                    break;


                                typeFluxTele = ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.DemandeCasierJudiciaireMajEtat;
                                demande.Etat = maj_etat;
                                demande.Save();

                                break;

                            case TypeFluxRetourCasier.CJN_TECH_DEMANDE_B2_SUPPRESSION:
                                // A deletion flow marks the request deleted and stamps DatePurge
                                // with the current local time.
                                typeFluxTele = ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.DemandeCasierJudiciaireSuppression;
                                demande.Etat = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.DemandeSupprimee;
                                demande.DatePurge = DateTime.Now;
                                demande.Save();
                                break;
                            case TypeFluxRetourCasier.Indetermine:
                                break;


                        }


                        // c'est ici que l'on copie la partie PDF dans le ged
                        if (flagePdf)
                        {
                            // fileTempPdf is empty when the PDF could not be decoded, and it is
                            // then passed to LierDocumentGed as it is.
                            fileTempPdf = pathFiltemporaireencours;
                            // on copie dabord dans le GED ( car utiliser par Web service si il est installé
                            int geddoc = QuavodexGedXHelper.LierDocumentGed(fileTempPdf, "casierj", demande.Titre, (int)demande.Numero, true);
                            // A positive GED id counts as success; zero or less clears Traitement
                            // for this file and for every later one.
                            if (geddoc > 0)
                            {
                                // Test si on l'a dejà ajouter 

                                demandenumero = (int)demande.NumeroDocument;
                                // Looks for an existing link between the request's document number
                                // and this GED id, so processing the same reply again with the
                                // same GED id does not add a second Docged row.
                                ZalsaRen.WinNotaires.Business.Docged docged = ZalsaRen.WinNotaires.Business.Docged.FromDocnumGedid(demandenumero, geddoc);
                                if (docged == null)
                                {
                                    docged = new ZalsaRen.WinNotaires.Business.Docged();
                                    docged.Gedid = geddoc;
                                    docged.Num = demandenumero;
                                    docged.Save();

                                    if (flagePdf)
                                    {
                                        try
                                        {
                                            Ralbenex.WinNotaires.Business.Ged.QuavodexGedX.GedDocument dx = Ralbenex.WinNotaires.Business.Ged.QuavodexGedX.GedDocument.GetGedDocument(geddoc);
                                            if (dx != null)
                                            {
                                                // The GED full path is passed through StrTran with
                                                // the data directory and an empty string before
                                                // being stored, and the request is then saved a
                                                // second time. Any failure while reading the GED
                                                // document is ignored.
                                                demande.CheminDuPdfReponse = ZalsaRen.Common.strings.StrTran(dx.FullPath, ParametresBDD.RepertoireDesDonnees, "");
                                                demande.Save();
                                            }
                                            dx = null;

                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                            else
                                Traitement = false;
                        }

                        // History is written only while Traitement holds, including for status
                        // updates that changed nothing, which are recorded with typeFluxTele still
                        // Indetermine.
                        if (Traitement)
                        {
                            //Historisation du flux :



                            int iddossier = 0;
                            // iddossier stays zero and is sent as the string 0 to both history
                            // calls; numero is filled in by SauvegardeFlux through ref and then
                            // passed on to UpdateTaHIST.
                            string numero = string.Empty;



                            // A new id is drawn for each saved flow and passed to both
                            // SauvegardeFlux and UpdateTaHIST, so the two history records share
                            // it.
                            int idhistorique = WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes);
                            Historique.Historique.SauvegardeFlux(
                                strFilePath
                                , (int)demande.NumeroDossier
                                , (int)demande.NumeroActe
                                , iddossier.ToString()
                                , idhistorique, typeFluxTele,
                                    ref numero);

                            // The timestamp uses a 14-digit year-to-second pattern in local time,
                            // and the flow type is stored as its integer value in text form.
                            ZalsaRen.WinNotaires.Business.Tahist.UpdateTaHIST(idhistorique, demande.NumeroDocument, iddossier.ToString(), ((int)typeFluxTele).ToString(),
                                                                  DateTime.Now.ToString("yyyyMMddHHmmss"), (int)demande.NumeroActe, (int)demande.NumeroDossier, 0, "", Ralbenex.WinNotaires.Data.ParametresIni.DernierConnecte, numero);
                        }
                    }
                    else
                    {
                        // on a pas de PV dans le doc xml on est obligé de passer par le connversation id du flux retour 

                        if (!string.IsNullOrEmpty(fluxconversationId))
                            Log.GlobalLogger.Info("Traitement Retour casier numero document 0 - on n'arrive pas a relier le flux retour à une fiche - fluxConversationId du retour : " + fluxconversationId);
                        else
                            Log.GlobalLogger.Info("Traitement Retour casier numero document 0 - on n'arrive pas a relier le flux retour à une fiche ");
                    }

                    //Suppresion de fichier temporaire du pdf




                    if (Traitement)
                    {
                        try
                        {
                            // Deletes the temporary XML copy, and the decoded PDF when one is
                            // known; any error is ignored and the loop moves on.
                            File.Delete(pathFile);
                            // fileTempPdf is set only when a request was found and a PDF part
                            // existed, so an unmatched reply leaves its decoded PDF in the
                            // temporary folder.
                            if (!string.IsNullOrEmpty(fileTempPdf))
                                File.Delete(fileTempPdf);
                        }
                        catch { }
                    }
                }



            }
            // Reflects only GED link failures; parse failures, unknown types and unmatched replies
            // still end in true.
            return Traitement;

        }

        /// <summary>
        /// Requires an exact, case-sensitive match on the fluxId text; null, empty or any other
        /// spelling, such as a lower-case name, gives Indetermine.
        /// </summary>
        public static TypeFluxRetourCasier GetTypeFlux(string typeflux)
        {
            TypeFluxRetourCasier _typeFluxRetourCasier;

            switch (typeflux)
            {
                case "CJN_REJET_B2_FONCTIONNEL":
                    _typeFluxRetourCasier = TypeFluxRetourCasier.CJN_REJET_B2_FONCTIONNEL;
                    break;
                case "CJN_REJET_B2_TECHNIQUE":
                    _typeFluxRetourCasier = TypeFluxRetourCasier.CJN_REJET_B2_TECHNIQUE;
                    break;
                case "CJN_REPONSE_B2_AUCUNE_CONDAMNATION":
                    _typeFluxRetourCasier = TypeFluxRetourCasier.CJN_REPONSE_B2_AUCUNE_CONDAMNATION;
                    break;
                case "CJN_REPONSE_B2_COURRIER_CONDAMNATION":
                    _typeFluxRetourCasier = TypeFluxRetourCasier.CJN_REPONSE_B2_COURRIER_CONDAMNATION;
                    break;
                case "CJN_TECH_DEMANDE_B2_SUPPRESSION":
                    _typeFluxRetourCasier = TypeFluxRetourCasier.CJN_TECH_DEMANDE_B2_SUPPRESSION;
                    break;
                case "CJN_TECH_SAT_MAJ_ETAT_DEMANDE":
                    _typeFluxRetourCasier = TypeFluxRetourCasier.CJN_TECH_SAT_MAJ_ETAT_DEMANDE;
                    break;
                default:
                    _typeFluxRetourCasier = TypeFluxRetourCasier.Indetermine;
                    break;
            }

            return _typeFluxRetourCasier;
        }





        /// <summary>
        /// Reads the first request-reference line as an integer, so 1234 gives 1234. A missing
        /// element, several matching elements or text such as 12A all give 0, which the caller
        /// treats as no number.
        /// </summary>
        private static int GetNumeroDocument_demande(XDocument xDocEnv)
        {
            int numero = 0;



            string numero_ = string.Empty;

            try
            {

                numero_ = xDocEnv.Root.Descendants("RefDemandeLigne1").SingleOrDefault().Value;
            }
            catch
            {

            }





            // TryParse leaves numero at zero on failure, so no separate check is needed.
            int.TryParse(numero_, out numero);


            return numero;
        }


        /// <summary>
        /// Translates the status carried by a status-update reply into a request state, with
        /// EnvoyeeEnCoursDeTraitement as the default that means no change. Only REJETEE, EXPIREE
        /// and CLOTUREE can produce anything else; every other listed status and any unknown one
        /// keep the default. The request is only read here, never changed.
        /// </summary>
        private static ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire GetEtatRetourReal(XDocument xDocEnv, Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.DemandeCasierJudiciaire demande)
        {
            ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire etat_reponse_casier_judiciaire = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.EnvoyeeEnCoursDeTraitement;

            string etat = string.Empty;
            try
            {
                etat = xDocEnv.Root.Element("Etat").Value;
            }
            catch
            {

            }
            if (string.IsNullOrEmpty(etat))
                etat = string.Empty;


            // Logs the raw status with the request's document number before it is mapped.
            Log.GlobalLogger.Info("Traitement Retour Casier maj etat :" + etat + " - " + demande.NumeroDocument.ToString());


            switch (etat)
            {
                case "ENREGISTREE":
                    break;
                case "ENVOYEE":
                    break;
                case "A_PREPARER":
                    break;
                case "PREPAREE":
                    break;
                case "TRAITEE":
                    break;
                case "REJETEE":
                    etat_reponse_casier_judiciaire = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.ReponseRejetée;
                    break;
                case "EXPIREE":
                    // An expiry is not applied to a deleted request; the default is kept, which
                    // the caller treats as no change.
                    if (demande.Etat != ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.DemandeSupprimee)
                        etat_reponse_casier_judiciaire = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.DemandeExpiree;

                    break;
                case "CLOTUREE":
                    // Closing depends on the current state. A request still in progress, valid or
                    // already expired becomes closed-expired, and each received or rejected reply
                    // state moves to its closed counterpart, so ReponseRecueCondamnation becomes
                    // DemandeClotureeRecueCondamnation. Any other current state, such as one that
                    // is already closed, keeps the default and so is left unchanged.
                    switch (demande.Etat)
                    {
                        case ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.EnvoyeeEnCoursDeTraitement:
                            etat_reponse_casier_judiciaire = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.DemandeClotureeExpiree;
                            Log.GlobalLogger.Info("Traitement Retour casier demande cloture sur EnvoyeeEnCoursDeTraitement>DemandeClotureeExpiree " + demande.NumeroDocument.ToString());
                            break;
                        case ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.EnCoursValide:
                            etat_reponse_casier_judiciaire = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.DemandeClotureeExpiree;
                            Log.GlobalLogger.Info("Traitement Retour casier demande cloture sur EnCoursValide>DemandeClotureeExpiree " + demande.NumeroDocument.ToString());
                            break;
                        case ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.DemandeExpiree:
                            etat_reponse_casier_judiciaire = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.DemandeClotureeExpiree;
                            break;
                        case ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.ReponseRecueAbsenceCondamnation:
                            etat_reponse_casier_judiciaire = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.DemandeClotureeRecueAbsenceCondamnation;
                            break;
                        case ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.ReponseRecueCondamnation:
                            etat_reponse_casier_judiciaire = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.DemandeClotureeRecueCondamnation;
                            break;
                        case ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.ReponseRejetée:
                            etat_reponse_casier_judiciaire = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.DemandeClotureeRejetée;
                            break;
                        case ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.ReponseRejetéeTechnique:
                            etat_reponse_casier_judiciaire = ZalsaRen.WinNotaires.Common.CasierJudiciaire.EtatCasierJudiciaire.DemandeClotureeRejetéeTechnique;
                            break;
                    }
                    break;
                // These statuses and the error reports below map to nothing, so the request keeps
                // its current state.
                case "EN_ATTENTE_EDITION":
                    break;
                case "EN_ATTENTE_COURRIER":
                    break;
                case "EN_ERREUR_PLANETE":
                    break;
                case "EN_ERREUR_SATELLITE":
                    break;
                case "EN_ERREUR_CJN":
                    break;
            }


            return etat_reponse_casier_judiciaire;
        }


    }
}

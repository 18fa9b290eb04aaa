/*
 * Processes teleactes return flows. XML files are collected from configured directories, and any
 * SOAP envelope is unwrapped by base64-decoding its content. The schema version comes from the
 * root namespace, and the flux type from the label elements; each flux is then handed to the
 * handler class for its kind (deposits, inscriptions, radiations, requisitions, copy requests,
 * regularisations or invoices). ParseFiles treats ordinary files one at a time, while
 * ParseFluxVolumineux treats large flows delivered as sub-directories with a downloaded.txt
 * manifest whose attachments are renamed and linked into the GED. Errors are added to a
 * caller-supplied list when one is given and rethrown otherwise. Temporary copies and flux
 * directories are deleted only after a successful treatment of a handled flux type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Business.Ged;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Business.Historique;
using Ralbenex.WinNotaires.Teleactes.Business.Formalites;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.XML;
using Ralbenex.WinNotaires.Teleactes.Business.Radiations;

namespace Ralbenex.WinNotaires.Teleactes.Business.Retour
{
    /// <summary>
    /// Holds only constants and static methods, so its methods keep no state between calls apart
    /// from the files, directories and database rows they read and write.
    /// </summary>
    public static class TraitementRetourCommon
    {

        /// <summary>
        /// Result of WhatRegulTypeIsIt for a regularisation dossier (code "G"). INDE means neither
        /// a depot nor an inscription was found for the document number. ACTR is never returned by
        /// the shown code.
        /// </summary>
        private enum TypeRegul
        {
            INDE,
            ATTR,
            BORR,
            ACTR,
        }

        // Nœuds de la balise Avoir proprietaire Origine d'un Virement
        public const string XPathTypeAO = "//ao:AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:ETAT";
        /// <summary>
        /// Each path selects one element of the transfer block under AVOPERE, which must be bound
        /// to the ao prefix. The edity prefix must also be registered in the namespace manager
        /// passed to the query, or the XPath evaluation throws.
        /// </summary>
        public const string XPathNumeroAO = "//ao:AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:CODE/edity:REFCLT";
        public const string XPathMontant = "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:MNTO";
        public const string XPathLibelle = "//ao:AVOPERE/edity:VIREMENT/edity:LIBS/edity:LIB/edity:TXTLIB";
        public const string XPathDateVirement = "//ao:AVOPERE/edity:VIREMENT/edity:DTEFFET";
        public const string XPathRefExterne = "//ao:AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:IDCLT";
        public const string XPathBanque = "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CBQ";
        public const string XPathGuichet = "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CGU";
        public const string XPAthCompte = "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CPT";
        public const string XPathDomiciliation = "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:NomBq";
        public const string XPathCleRIB = "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CLERIB";

        /// <summary>
        /// Selects the code attribute of an intp:Erreur element, while the next constant selects
        /// the element itself, whose value is its text.
        /// </summary>
        public const string XPathCodeErreur = "//intp:Erreur/@code";
        public const string XPathLibelleErreur = "//intp:Erreur";

        /// <summary>
        /// Selects the conversation identifier in the header of a SOAP getResp answer; the soapenv
        /// and planete prefixes must both be resolved by the namespace manager.
        /// </summary>
        public const string XPathConversationID = "//soapenv:Envelope/soapenv:Body/planete:getResp/planete:header/planete:conversationId";


        /// <summary>
        /// Same location as the path that ParseFiles builds inline: the base64 payload of the SOAP
        /// answer, which is decoded into the actual flux XML.
        /// </summary>
        public const string XPathfluxXML = "//soapenv:Envelope/soapenv:Body/planete:getResp/planete:part/planete:content";
        /// <summary>
        /// Both label paths are anchored on flux:flux, so they match only when the label element is
        /// a direct child of a flux root in the flux namespace.
        /// </summary>
        public const string XPathReferenceDossierSysteme = "//flux:flux/label:label/label:reference-dossier-systeme";
        public const string XPathReferenceExterneDossier = "//flux:flux/label:label/label:reference-externe-dossier";

        // Nœuds de la balise Avoir proprietaire Origine d'un Virement du Tracaeur
        public const string XPathTypeAOSansNS = "//AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:ETAT";
        /// <summary>
        /// Unlike the constants above, the AVOPERE step here has no prefix, so it only matches an
        /// AVOPERE element that is in no namespace. The child steps still need edity bound.
        /// </summary>
        public const string XPathNumeroAOSansNS = "//AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:CODE/edity:REFCLT";
        public const string XPathMontantSansNS = "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:MNTO";
        public const string XPathLibelleSansNS = "//AVOPERE/edity:VIREMENT/edity:LIBS/edity:LIB/edity:TXTLIB";
        public const string XPathDateVirementSansNS = "//AVOPERE/edity:VIREMENT/edity:DTEFFET";
        public const string XPathRefExterneSansNS = "//AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:IDCLT";
        public const string XPathBanqueSansNS = "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CBQ";
        public const string XPathGuichetSansNS = "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CGU";
        public const string XPAthCompteSansNS = "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CPT";
        public const string XPathDomiciliationSansNS = "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:NomBq";
        public const string XPathCleRIBSansNS = "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CLERIB";

        // XPATH Version 4
        // Nœuds de la balise Avoir proprietaire Origine d'un Virement
        public const string XPathTypeAOV4 = "//ao:AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:ETAT";
        /// <summary>
        /// The V4 paths are identical, character for character, to the unsuffixed set above, so
        /// choosing one set or the other selects the same nodes.
        /// </summary>
        public const string XPathNumeroAOV4 = "//ao:AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:CODE/edity:REFCLT";
        public const string XPathMontantV4 = "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:MNTO";
        public const string XPathLibelleV4 = "//ao:AVOPERE/edity:VIREMENT/edity:LIBS/edity:LIB/edity:TXTLIB";
        public const string XPathDateVirementV4 = "//ao:AVOPERE/edity:VIREMENT/edity:DTEFFET";
        public const string XPathRefExterneV4 = "//ao:AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:IDCLT";
        public const string XPathBanqueV4 = "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CBQ";
        public const string XPathGuichetV4 = "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CGU";
        public const string XPAthCompteV4 = "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CPT";
        public const string XPathDomiciliationV4 = "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:NomBq";
        public const string XPathCleRIBV4 = "//ao:AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CLERIB";

        // Nœuds de la balise Avoir proprietaire Origine d'un Virement du Tracaeur
        public const string XPathTypeAOSansNSV4 = "//AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:ETAT";
        public const string XPathNumeroAOSansNSV4 = "//AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:CODE/edity:REFCLT";
        public const string XPathMontantSansNSV4 = "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:MNTO";
        public const string XPathLibelleSansNSV4 = "//AVOPERE/edity:VIREMENT/edity:LIBS/edity:LIB/edity:TXTLIB";
        public const string XPathDateVirementSansNSV4 = "//AVOPERE/edity:VIREMENT/edity:DTEFFET";
        public const string XPathRefExterneSansNSV4 = "//AVOPERE/edity:VIREMENT/edity:REFVIRT/edity:IDCLT";
        public const string XPathBanqueSansNSV4 = "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CBQ";
        public const string XPathGuichetSansNSV4 = "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CGU";
        public const string XPAthCompteSansNSV4 = "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CPT";
        public const string XPathDomiciliationSansNSV4 = "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:NomBq";
        public const string XPathCleRIBSansNSV4 = "//AVOPERE/edity:VIREMENT/edity:ORIGINE/edity:CPTO/edity:CLERIB";


        /// <summary>
        /// Uses the non-short-circuit &amp; so every handler's TraitementRetourAO runs even after
        /// one returns false, and the result is true only if all succeed. The requisition and
        /// copy-request pair uses ||, so TraitementRetourDdeCopie runs only when
        /// TraitementRetourRequis returns false. Evaluation is left to right, ending with the ANF
        /// complementary treatment.
        /// </summary>
        public static bool TraitementRetourAO()
        {
            return TraitementRetourDepots.TraitementRetourAO() & TraitementRetourAttr.TraitementRetourAO() & TraitementRetourBORR.TraitementRetourAO() & TraitementRetourInscription.TraitementRetourAO() & TraitementRetourPvi.TraitementRetourAO() & (TraitementRetourRequis.TraitementRetourAO() || TraitementRetourDdeCopie.TraitementRetourAO()) & TraitementRetourRadiation.TraitementRetourAO() & TraitementRetourRequis.TraitementComplementaireAnf();
        }

        /// <summary>
        /// Order matters here. SauvegardeFlux archives the file as an AOErreur flux and fills
        /// dataAo.PathRelative through ref, and that relative path is then written into the TAHIST
        /// row. The timestamp is a 14-digit year-to-second string, and the save result alone is
        /// returned, whatever the history update does.
        /// </summary>
        internal static bool HistoriseAONonTraite(ISimpleTeleactable iSimpleTA, string path, DataAO dataAo)
        {
            bool result = Historique.Historique.SauvegardeFlux(path, (int)iSimpleTA.NumeroDossier, (int)iSimpleTA.NumeroActe, string.Empty, 0, TypeFlux.AOErreur, ref dataAo.PathRelative);
            Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (decimal)(int)iSimpleTA.NumeroDocument, string.Empty, ((int)TypeFlux.AOErreur).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)iSimpleTA.NumeroActe, (int)iSimpleTA.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, dataAo.PathRelative);
            return result;
        }

        /// <summary>
        /// Récupère le type du flux parmi les différentes énumerations
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        private static TypeFlux GetTypeFlux(XmlDocument xmlDoc, int docnum)
        {
            // Stays Indetermine when GetVersion finds no known root namespace, because only the
            // three known versions get a namespace manager and a real lookup.
            TypeFlux typeflux = TypeFlux.Indetermine;
            switch (GetVersion(xmlDoc))
            {
                case VersionProjet.Version2007:
                    typeflux = GetTypeFlux(xmlDoc, NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc), VersionProjet.Version2007, docnum);
                    break;
                case VersionProjet.Version2008:
                    typeflux = GetTypeFlux(xmlDoc, NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc), VersionProjet.Version2008, docnum);
                    break;
                case VersionProjet.Version2009:
                    typeflux = GetTypeFlux(xmlDoc, NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc), VersionProjet.Version2009, docnum);
                    break;
            }
            return typeflux;
        }

        /// <summary>
        /// Reads four label values and routes on code-type-dossier to a per-domain classifier, with
        /// code-type-action as the secondary key. Example: code-type-dossier "T" with action "F"
        /// goes to TraitementRetourRequis, any other action to TeleactesEnumTools. A dossier code
        /// missing from the switch leaves Indetermine. docnum is used only for "G" regularisations.
        /// </summary>
        public static TypeFlux GetTypeFlux(XmlDocument xmlDoc, XmlNamespaceManager nsmgr, VersionProjet version, int docnum)
        {
            TypeFlux typeflux = TypeFlux.Indetermine;

            // Récupération de code-type-flux
            string codeTypeflux = GetCodeTypeFlux(version, xmlDoc, nsmgr);

            // Récupération de type-reponse-ch
            string typeReponseCH = GetTypeReponseCH(version, xmlDoc, nsmgr);

            // Récupération du reference-dossier-systeme
            string referenceDossierSysteme = GetCodeTypeDossier(version, xmlDoc, nsmgr);
            // Empty unless code-type-dossier is P or V (or T for the 2009 version), so the
            // action-based branches below can only fire for those dossier types.
            string codeTypeDossierReference = GetCodeTypeDossierFormalite(version, xmlDoc, nsmgr);

            // Parse en fonction du chemin
            switch (referenceDossierSysteme)
            {
                // Dossier lié à une requisition archive
                case "H":
                    // Archive requisitions and sealed-copy requests share this dossier code. The
                    // copy-request classifier is consulted only when the requisition one returns
                    // Indetermine.
                    typeflux = TraitementRetourRequis.GetTypeFlux(codeTypeflux, typeReponseCH, referenceDossierSysteme, version);
                    if (typeflux == TypeFlux.Indetermine) typeflux = TraitementRetourDdeCopie.GetTypeFlux(codeTypeflux, typeReponseCH, referenceDossierSysteme, version);
                    break;

                // Dossier lié à une requisition vente
                case "P":
                    // "V" routes a vente requisition to the inscription classifier, and "F" to the
                    // requisition classifier. Any other action, including the empty string, falls
                    // back to the generic code and response lookup.
                    if (codeTypeDossierReference == "V")
                        typeflux = TraitementRetourInscription.GetTypeFlux(codeTypeflux, typeReponseCH, referenceDossierSysteme);
                    else if (codeTypeDossierReference == "F")
                        typeflux = TraitementRetourRequis.GetTypeFlux(codeTypeflux, typeReponseCH, referenceDossierSysteme, version);
                    else
                        typeflux = TeleactesEnumTools.GetTypeFlux(codeTypeflux, typeReponseCH);
                    break;
                // Dossier lié à une requisition attestation immobilière
                case "T":
                    // For 2007 and 2008 flows the action code is always empty here, because
                    // GetCodeTypeDossierFormalite reads it only for P and V. Those flows therefore
                    // always take the generic lookup.
                    if (codeTypeDossierReference == "F")
                        typeflux = TraitementRetourRequis.GetTypeFlux(codeTypeflux, typeReponseCH, referenceDossierSysteme, version);
                    else
                        typeflux = TeleactesEnumTools.GetTypeFlux(codeTypeflux, typeReponseCH);
                    break;

                // Dossier d'inscription
                case "V":
                     // An inscription dossier whose action is "F" is a requisition tied to that
                     // inscription, so it is classified as a requisition rather than as an
                     // inscription return.
                     if (codeTypeDossierReference == "F")
                        typeflux = TraitementRetourRequis.GetTypeFlux(codeTypeflux, typeReponseCH, referenceDossierSysteme, version);
                    else
                        typeflux = TraitementRetourInscription.GetTypeFlux(codeTypeflux, typeReponseCH, referenceDossierSysteme);
                    break;

                // Dossier de radiation amiable
                case "W":
                    // Amicable ("W") and judicial ("R") radiations go to the same classifier,
                    // which receives the dossier code to tell them apart.
                    typeflux = TraitementRetourRadiation.GetTypeFlux(codeTypeflux, typeReponseCH, referenceDossierSysteme);
                    break;

                // Dossier de radiation judiciare
                case "R":
                    typeflux = TraitementRetourRadiation.GetTypeFlux(codeTypeflux, typeReponseCH, referenceDossierSysteme);
                    break;

                // Dossier facture dématérialisée
                case "N":
                    typeflux = TraitementRetourFacturesDemat.GetTypeFlux(codeTypeflux, typeReponseCH, referenceDossierSysteme);
                    break;

                // Dossier de régularisation de dépot ou de BORD
                case "G":
                    // The flux itself does not say whether a regularisation concerns a deposit or
                    // a BORR, so the document number is looked up in the database. INDE matches no
                    // case and leaves Indetermine.
                    switch (WhatRegulTypeIsIt(docnum))
                    {
                        case TypeRegul.ATTR:
                            typeflux = TraitementRetourAttr.GetTypeFlux(codeTypeflux, typeReponseCH, referenceDossierSysteme);
                            break;
                        case TypeRegul.BORR:
                            typeflux = TraitementRetourBORR.GetTypeFlux(codeTypeflux, typeReponseCH, referenceDossierSysteme);
                            break;
                    }
                    break;

                // Dossier de copie sous pli cacheté
                case "S":
                    typeflux = TeleactesEnumTools.GetTypeFlux(codeTypeflux, typeReponseCH);
                    break;
            }

            return typeflux;
        }

        /// <summary>
        /// Deposits are checked first, so a document number known both as a depot and as an
        /// inscription is classified ATTR. Each lookup is a database query, run once per "G" flux.
        /// </summary>
        private static TypeRegul WhatRegulTypeIsIt(int docnum)
        {
            Depot depot = Depot.GetDepotFromDocNum(docnum);
            if (depot != null) return TypeRegul.ATTR;

            Inscript inscription = Inscript.GetInscriptFromDocNum(docnum);
            if (inscription != null) return TypeRegul.BORR;

            return TypeRegul.INDE;


        }

        /// <summary>
        /// Tells whether a flux belongs to a formality linked to another dossier, and which kind.
        /// The &gt;= test relies on the VersionProjet enum order. P with action V or F maps to
        /// Depot, T with F to AttestationImmo, and V with F to Inscription; every other combination
        /// stays NonLie.
        /// </summary>
        public static ProroFrom IsFormaliteLie(XmlDocument xmlDoc, XmlNamespaceManager nsmgr, VersionProjet version)
        {
            ProroFrom proroFrom = ProroFrom.NonLie;

            // Si la version est supérieur a la 2007, TA Bidirectionnel
            if (version >= VersionProjet.Version2007)
            {
                // Récupération du reference-dossier-systeme
                string referenceDossierSysteme = GetCodeTypeDossier(version, xmlDoc, nsmgr);
                // For 2007 and 2008 this is empty when the dossier code is T, so the "T" branch
                // below can only yield AttestationImmo for 2009 flows.
                string codeTypeDossierReference = GetCodeTypeDossierFormalite(version, xmlDoc, nsmgr);

                // Parse en fonction du chemin
                switch (referenceDossierSysteme)
                {

                    // Dossier lié à une requisition vente
                    case "P":
                        if (codeTypeDossierReference == "V")
                            proroFrom = ProroFrom.Depot;
                        else if (codeTypeDossierReference == "F")
                            proroFrom = ProroFrom.Depot;
                        break;
                    // Dossier lié à une requisition attestation immobilière
                    case "T":
                        if (codeTypeDossierReference == "F")
                            proroFrom = ProroFrom.AttestationImmo;
                        break;

                    // Dossier d'inscription
                    case "V":
                        if (codeTypeDossierReference == "F")
                            proroFrom = ProroFrom.Inscription;
                        break;
                }
            }

            return proroFrom;
        }

        /// <summary>
        /// Récupère le type de flux TA via un xpath et un document xml
        /// </summary>
        /// <param name="version">Version du flux</param>
        /// <param name="xmlDoc">Document souce</param>
        /// <param name="nsmgr">Namespace Manager</param>
        /// <returns>Code du flux".</returns>
        private static string GetCodeTypeFlux(VersionProjet version, XmlDocument xmlDoc, XmlNamespaceManager nsmgr)
        {
            // All three supported versions use the same path today. The switch exists so that any
            // other version, including Indeterminee, throws NotSupportedException instead of
            // querying with an unsuitable namespace manager.
            string xpath;

            switch (version)
            {
                case VersionProjet.Version2007:
                    xpath = @"//label:label/label:code-type-flux";
                    break;
                case VersionProjet.Version2008:
                    xpath = @"//label:label/label:code-type-flux";
                    break;
                case VersionProjet.Version2009:
                    xpath = @"//label:label/label:code-type-flux";
                    break;
                default:
                    throw new NotSupportedException(string.Format("Version non supportée :  {0}", version));
            }

            return XMLHelper.GetXMLElementValue(xmlDoc, xpath, nsmgr);
        }

        /// <summary>
        /// The path is an attribute search anywhere in the document, so the value returned is that
        /// of whichever type-reponse-ch attribute XMLHelper picks when several exist. No namespace
        /// prefix is needed.
        /// </summary>
        private static string GetTypeReponseCH(VersionProjet version, XmlDocument xmlDoc, XmlNamespaceManager nsmgr)
        {
            string xpath;

            switch (version)
            {
                case VersionProjet.Version2007:
                    xpath = @"//@type-reponse-ch";
                    break;
                case VersionProjet.Version2008:
                    xpath = @"//@type-reponse-ch";
                    break;
                case VersionProjet.Version2009:
                    xpath = @"//@type-reponse-ch";
                    break;
                default:
                    throw new NotSupportedException(string.Format("Version non supportée :  {0}", version));
            }

            return XMLHelper.GetXMLElementValue(xmlDoc, xpath, nsmgr);
        }

        /// <summary>
        /// Returns the label's code-type-dossier (H, P, T, V, W, R, N, G, S in GetTypeFlux), which
        /// is the primary routing key for classification and formality linking.
        /// </summary>
        private static string GetCodeTypeDossier(VersionProjet version, XmlDocument xmlDoc, XmlNamespaceManager nsmgr)
        {
            string xpath;

            switch (version)
            {
                case VersionProjet.Version2007:
                    xpath = @"//label:label/label:code-type-dossier";
                    break;
                case VersionProjet.Version2008:
                    xpath = @"//label:label/label:code-type-dossier";
                    break;
                case VersionProjet.Version2009:
                    xpath = @"//label:label/label:code-type-dossier";
                    break;
                default:
                    throw new NotSupportedException(string.Format("Version non supportée :  {0}", version));
            }

            return XMLHelper.GetXMLElementValue(xmlDoc, xpath, nsmgr);
        }

        private static string GetCodeTypeDossierFormalite(VersionProjet version, XmlDocument xmlDoc, XmlNamespaceManager nsmgr)
        {
            // referenceDossierSystemeAction starts empty, so dossier codes outside the checked set
            // return an empty string rather than null. An unsupported version throws before
            // returning.
            string xpath, xpathAction, codeReferenceDossierSysteme;
            string referenceDossierSystemeAction = string.Empty;

            if (version == VersionProjet.Version2007)
            {
                xpath = @"//label:label/label:code-type-dossier";
                codeReferenceDossierSysteme = XMLHelper.GetXMLElementValue(xmlDoc, xpath, nsmgr);
                if (codeReferenceDossierSysteme.Equals("P") || codeReferenceDossierSysteme.Equals("V"))
                {
                    xpathAction = @"//label:label/label:code-type-action";
                    referenceDossierSystemeAction = XMLHelper.GetXMLElementValue(xmlDoc, xpathAction, nsmgr);
                }
            }
            else if (version == VersionProjet.Version2008)
            {
                xpath = @"//label:label/label:code-type-dossier";
                codeReferenceDossierSysteme = XMLHelper.GetXMLElementValue(xmlDoc, xpath, nsmgr);
                if (codeReferenceDossierSysteme.Equals("P") || codeReferenceDossierSysteme.Equals("V"))
                {
                    xpathAction = @"//label:label/label:code-type-action";
                    referenceDossierSystemeAction = XMLHelper.GetXMLElementValue(xmlDoc, xpathAction, nsmgr);
                }
            }
            else if (version == VersionProjet.Version2009)
            {
                xpath = @"//label:label/label:code-type-dossier";
                codeReferenceDossierSysteme = XMLHelper.GetXMLElementValue(xmlDoc, xpath, nsmgr);
                // Version 2009 also reads the action for T dossiers, which is what lets
                // IsFormaliteLie and GetTypeFlux recognise attestation requisitions with action F.
                if (codeReferenceDossierSysteme.Equals("P") || codeReferenceDossierSysteme.Equals("V") || codeReferenceDossierSysteme.Equals("T"))
                {
                    xpathAction = @"//label:label/label:code-type-action";
                    referenceDossierSystemeAction = XMLHelper.GetXMLElementValue(xmlDoc, xpathAction, nsmgr);
                }
            }
            else
                throw new NotSupportedException(string.Format("Version non supportée :  {0}", version));

            return referenceDossierSystemeAction;
        }

        /// <summary>
        /// Fonction qui retourne la version du repertoire TA fourni en paramètre.
        /// </summary>
        /// <param name="xmlDoc">Le document à tester.</param>
        /// <returns>La version du projet teleactes soit VersionProjet.î2007, VersionProjet.î2008 ou VersionProjet.Indeterminee.</returns>
        public static VersionProjet GetVersion(XmlDocument xmlDoc)
        {
            // A null document or one without a root element throws ArgumentNullException. An empty
            // but loaded document therefore never reaches the namespace comparison.
            if (xmlDoc == null) throw new ArgumentNullException("xmlDoc");
            if (xmlDoc.DocumentElement == null) throw new ArgumentNullException("xmlDoc.DocumentElement");

            // Only the root element's namespace decides the version; the label content is not
            // inspected here.
            string namespaceURIRacine = xmlDoc.DocumentElement.NamespaceURI;

            switch (namespaceURIRacine)
            {
                case "http://flux.teleactes.copernic.finances.gouv.fr/v2007":
                    return VersionProjet.Version2007;
                case "http://flux.teleactes.copernic.finances.gouv.fr/v2008l":
                    return VersionProjet.Version2008;
                case "http://flux.teleactes.copernic.finances.gouv.fr/v2009":
                    return VersionProjet.Version2009;
                default:
                    // Any other namespace, including none, yields Indeterminee. Downstream this
                    // gives the 2007 namespace manager and an Indetermine flux type, so the file
                    // is skipped.
                    return VersionProjet.Indeterminee;
            }
        }

        /// <summary>
        /// Fonction qui retourne la version du repertoire TA fourni en paramètre.
        /// </summary>
        /// <param name="xmlDoc">Le document à tester.</param>
        /// <returns>La version du projet teleactes soit VersionProjet.î2007, VersionProjet.î2008 ou VersionProjet.Indeterminee.</returns>
        public static VersionVirement GetVersionVirement(XmlDocument xmlDoc)
        {
            // Applies the same null and root-element checks as GetVersion before reading the root
            // namespace.
            if (xmlDoc == null) throw new ArgumentNullException("xmlDoc");
            if (xmlDoc.DocumentElement == null) throw new ArgumentNullException("xmlDoc.DocumentElement");

            string namespaceURIRacine = xmlDoc.DocumentElement.NamespaceURI;

            return VersionVirement.Version2007;
        }

        // This function handles volumineux flux
        private static bool ParseFluxVolumineux(List<Exception> exErrorList)
        {
            // Each flux directory must contain this manifest, listing one XML flux file and the
            // attachment file names, before it is processed.
            const string downloadedFile = "downloaded.txt";

            // Large flows are expected under a FluxVol sub-directory of the reception directory.
            // When it is absent, the method returns true without doing anything.
            string repFluxRecuPlanete = Parametres.RepertoireReceptionFlux;
            // Nouveau sous-dossier pour les flux volumineux
            string repFluxRecuPlaneteVolum = Path.Combine(repFluxRecuPlanete, "FluxVol");
            bool result;
            if (!Directory.Exists(repFluxRecuPlaneteVolum))
            {
                result = true;
            }
            else
            {

                string[] fluxVolDirectories = Directory.GetDirectories(repFluxRecuPlaneteVolum);
                if (fluxVolDirectories == null)
                {
                    result = true;
                }
                else
                {
                    // Both flags are declared outside the loop, so the value tested before
                    // deleting a directory, and the value finally returned, reflect the latest
                    // assignment across all directories handled so far.
                    bool bResult = false;
                    bool unsupportedVersion = false;

                    foreach (string dirs in fluxVolDirectories)
                    {
                        // Directory.GetDirectories returns full paths, and Path.Combine returns
                        // its second argument when that argument is rooted, so this is the
                        // sub-directory path itself.
                        string workingFluxVolumDirectory = Path.Combine(repFluxRecuPlaneteVolum, dirs);
                        try
                        {
                            // Check wether there is a downloaded.txt
                            string fichierDownloaded = Path.Combine(workingFluxVolumDirectory, downloadedFile);
                            // A directory without a manifest, with an empty manifest, with no .xml
                            // entry, or whose XML file is missing is skipped and left in place, so
                            // it is retried on the next run.
                            if (!File.Exists(fichierDownloaded))
                            {
                                continue;
                            }

                            List<string> fichierDownloadedList = File.ReadLines(fichierDownloaded).ToList();

                            if (fichierDownloadedList == null || !fichierDownloadedList.Any())
                            {
                                continue;
                            }

                            // Only the first manifest line ending in ".xml" is taken as the flux;
                            // the test is case-sensitive, so ".XML" would not match.
                            string xmlFile = fichierDownloadedList.FirstOrDefault(f => f.EndsWith(".xml"));
                            if (string.IsNullOrEmpty(xmlFile))
                            {
                                continue;
                            }

                            string fichierXmlDepot = Path.Combine(workingFluxVolumDirectory, xmlFile);
                            if (!File.Exists(fichierXmlDepot))
                            {
                                continue;
                            }

                            string fichierXmlName = Path.GetFileName(fichierXmlDepot);
                            // Drops the leading id segment of the name. Example:
                            // "42_flux_retour.xml" splits into 42, flux and retour.xml, and
                            // Skip(1) joined with an empty separator gives "fluxretour.xml", so
                            // the remaining underscores disappear as well.
                            string[] xmlNameArray = fichierXmlName.Split(new[] { '_' });
                            if (xmlNameArray != null && xmlNameArray.Length > 1)
                            {
                                // Remove first occurence of file id.
                                fichierXmlName = string.Join(string.Empty, xmlNameArray.Skip(1));
                            }

                            // Decoupage du nom du flux pour remove l'id du flux
                            // Il faut recupérer toute les occurences de _ sauf la premiere
                            string xmlTmpFileName = Path.Combine(ParametresIni.RepertoireTemporaire, fichierXmlName);
 
                            // Make a local copy for later usage with TA service.
                            try { File.Copy(fichierXmlDepot, xmlTmpFileName, true); }
                            catch (Exception ex)
                            {
                                // A failed copy is logged and the directory skipped without
                                // touching the error list, so it does not turn the overall result
                                // false.
                                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Debug("Erreur lors de la copie du fichier vers " + xmlTmpFileName);
                                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Debug(ex.ToString());
                                continue;
                            }

                            // Parsing flux TA
                            XmlDocument xmlDoc = new XmlDocument();
                            // Setting XmlResolver to null stops the load from fetching external
                            // DTDs or entities referenced by the file.
                            xmlDoc.XmlResolver = null;
                            try
                            {
                                xmlDoc.Load(xmlTmpFileName);
                            }
                            catch (Exception ex)
                            {
                                System.Diagnostics.Debug.WriteLine(ex);
                                continue;
                            }

                            // The same version, namespace and type pipeline as ParseFiles. When
                            // reference-externe-dossier is missing or not numeric, TryParse leaves
                            // the dossier number at 0.
                            VersionProjet versionProjet = GetVersion(xmlDoc);
                            XmlNamespaceManager nsmgr = GetNamespaceManager(versionProjet, xmlDoc);

                            string xpathReferenceExterneDossier = GetXpathReferenceExterneDossier(versionProjet);
                            string xpathNumeroAction = GetXpathNumeroAction(versionProjet);
                            string sReferenceExterneDossier = XMLHelper.GetXMLElementValue(xmlDoc, xpathReferenceExterneDossier, nsmgr);
                            int numActionVol = 0;
                            int numeroDossierVol;
                            int.TryParse(sReferenceExterneDossier, out numeroDossierVol);
                            // Getting update copie certifiee (v2008)
                            TypeFlux typefluxVol = GetTypeFlux(xmlDoc, numeroDossierVol);

                            // Flows of unknown type leave their directory in place for a later
                            // pass.
                            if (typefluxVol == TypeFlux.Indetermine)
                            {
                                continue;
                            }

                            // The action number is read only for linked formalities. Otherwise
                            // numActionVol stays 0 for the requisition lookups below.
                            ProroFrom proFormVol = IsFormaliteLie(xmlDoc, nsmgr, versionProjet);
                            if (proFormVol != ProroFrom.NonLie)
                            {
                                string sNumeroDossierVol = XMLHelper.GetXMLElementValue(xmlDoc, xpathNumeroAction, nsmgr);
                                int.TryParse(sNumeroDossierVol, out numActionVol);
                            }

                            // Extract document
                            List<string> filesPath = fichierDownloadedList.Where(f => !f.EndsWith(".xml")).ToList();

                            // Each attachment is renamed in place inside the flux directory before
                            // being linked, so the GED receives the renamed file path.
                            List<string> piecesJointesPath = new List<string>();
                            foreach (string filePath in filesPath)
                            {
                                string piecesJointesDirectory = Path.Combine(workingFluxVolumDirectory, Path.GetFileName(filePath));
                                string fileName = Path.GetFileName(filePath);
                                string[] fileNameArray = fileName.Split(new[] { '_' });
                                if (fileNameArray != null && fileNameArray.Length > 1)
                                {
                                    // Remove first occurence of file id.
                                    fileName = string.Join(string.Empty, fileNameArray.Skip(1));
                                }
                                // Replace file name id idRequis by baseName_idFlux
                                fileName = fileName.Replace(@"etatReponse", string.Format("{0}{1}", RequisFichiersRetours.EtatReponse.Prefixe, numeroDossierVol));
                                // After the id is removed, the generic state-report and user-annex
                                // names are replaced with each prefix followed by the dossier
                                // number. Example: with dossier 42, "etatReponse.pdf" becomes the
                                // EtatReponse prefix plus "42.pdf".
                                fileName = fileName.Replace(@"annexeUsager", string.Format("{0}{1}", RequisFichiersRetours.AnnexeEtatReponse.Prefixe, numeroDossierVol));
                                
                                string filePathDest = Path.Combine(workingFluxVolumDirectory, fileName);
                                // File.Move throws if the destination already exists. That
                                // exception is caught below, so the whole directory is recorded as
                                // failed.
                                File.Move(piecesJointesDirectory, filePathDest);
                                piecesJointesPath.Add(filePathDest);
                            }
                            // Manage document
                            switch (typefluxVol)
                            {
                                case TypeFlux.AcceptationRequisInitialeProrogée:
                                case TypeFlux.AcceptationRequisInitialeSansER:
                                case TypeFlux.AcceptationRequisInitiale:
                                    Requis reqFromFlux;
                                    // The requisition is found through its parent. Depot-linked
                                    // and attestation flows use the depot document number and
                                    // action, inscription-linked flows use the inscription ones,
                                    // and the remaining case uses the requisition's own document
                                    // number.
                                    if (proFormVol == 0 || proFormVol == ProroFrom.AttestationImmo)
                                        reqFromFlux = Requis.GetInscriptFromDepDocNumActionNum(numeroDossierVol, numActionVol);
                                    else if (proFormVol == ProroFrom.Inscription)
                                        reqFromFlux = Requis.GetInscriptFromInsDocNumActionNum(numeroDossierVol, numActionVol);
                                    else
                                        reqFromFlux = Requis.GetRequisFromDocNum(numeroDossierVol);

                                    if (reqFromFlux != null)
                                    {
                                        // The flux is processed before its attachments are stored.
                                        // The &= keeps a false from either step, and a requisition
                                        // that is not found leaves bResult unchanged.
                                        bResult = TraitementRetourRequis.TraitementAcceptationRequisitionInitiale(numeroDossierVol, fichierXmlDepot, typefluxVol, xmlDoc, numActionVol, proFormVol, versionProjet);
                                        bResult &= SavePiecesJointes(piecesJointesPath, "requis", reqFromFlux.Titre, reqFromFlux.Numero, numeroDossierVol);
                                    }
                                    break;
                                case TypeFlux.AcceptationDdeCopieAvecPDF:
                                    DemCopie dmdCopFromFlux = DemCopie.GetDemCopieFromDocNum(numeroDossierVol);
                                    if (dmdCopFromFlux != null)
                                    {
                                        bResult = TraitementRetourDdeCopie.TraitementAcceptDdeCopieAvecPDF(numeroDossierVol, fichierXmlDepot, typefluxVol, xmlDoc, numActionVol, versionProjet);
                                        bResult &= SavePiecesJointes(piecesJointesPath, "requis", dmdCopFromFlux.Titre, dmdCopFromFlux.Numero, numeroDossierVol);
                                    }
                                    break;
                                default:
                                    // Only requisition acceptances and copy acceptances with PDF
                                    // are handled for large flows. Any other type marks the
                                    // directory unsupported so that it is not deleted.
                                    unsupportedVersion = true;
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // With a caller list, the exception is recorded and the loop moves on
                            // to the next directory; without one, it propagates and stops all
                            // remaining processing.
                            if (exErrorList != null)
                            {
                                exErrorList.Add(ex);
                            }
                            else
                            {
                                throw;
                            }
                        }


                        // The directory and everything in it, manifest and attachments included,
                        // is removed only after a successful, supported treatment.
                        if (bResult && !unsupportedVersion)
                        {
                            Directory.Delete(workingFluxVolumDirectory,true);
                        }
                    }

                    // Any recorded exception, including ones from earlier ParseFiles calls that
                    // share the same list, forces a false result.
                    if (exErrorList != null && exErrorList.Count > 0) bResult = false;
                    result = bResult;
                }
            }
            return result;

        }

        private static bool SavePiecesJointes(List<string> piecesJointesPath, string typeEntite, string titre, decimal numero, decimal docNum)
        {

            // Every GED document already attached to the dossier is deleted first, so
            // re-processing a flux replaces earlier attachments instead of adding duplicates.
            DocgedCollection collDocGedToRemove = DocgedCollection.FromDocNum(docNum);
            if (collDocGedToRemove != null)
            {
                QuavodexGedXTools quavodexGedTools = new QuavodexGedXTools();

                foreach (Docged docgedToRemove in collDocGedToRemove)
                {
                    quavodexGedTools.DeleteDocument((int) docgedToRemove?.Gedid, docNum);
                }
            }

            // Starts true, so an empty attachment list counts as success once the old documents
            // are removed.
            bool result  = true;
            foreach (string pieceJointe in piecesJointesPath)
            {
                // A positive GED id means the file was linked to the entity, and it is then
                // recorded in docged for the dossier. Zero or negative marks failure, but the
                // remaining files are still tried.
                int gedId = QuavodexGedXHelper.LierDocumentGed(pieceJointe, typeEntite, titre, (int)numero, true);
                if (gedId > 0)
                {
                    // Add docGed
                    TraitementRetourRequis.AddToDocGed(gedId, (int)docNum);
                }
                else
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Parse une liste de fichiers
        /// </summary>
        private static bool ParseFiles(string[] soapFiles, List<Exception> exErrorList)
        {
            // An empty directory listing returns true at once without creating any document.
            if (soapFiles.Length == 0) return true;

            // bResult and unsupportedVersion are shared by every file of the loop. Each delete
            // decision, and the return value, therefore depend on the latest assignment across the
            // files handled so far.
            bool bResult = true;
            bool unsupportedVersion = false;
            // Create DOM documents
            XmlDocument xmlSoap = new XmlDocument();
            // Both documents are reused for every file and emptied with RemoveAll after use to
            // limit memory held by large flows, with resolvers disabled so that no external
            // resources are fetched.
            xmlSoap.XmlResolver = null;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            // Xpath du dossier XML
            string xpathXmlFile = string.Format("//{0}:Envelope/{1}:Body/planete:getResp/planete:part/planete:content", "soapenv", "soapenv");

            foreach (string filePath in soapFiles)
            {
                // On decapsule le pli depuis le soap
                // on commence par le charger en memoire

                try { xmlSoap.Load(filePath); }
                catch { }

                // Reads the base64 content of a SOAP getResp answer. A file that is not such an
                // envelope yields an empty string and is handled as a plain flux below.
                string soapDecode = XMLHelper.GetXMLElementValue(xmlSoap, xpathXmlFile, NamespaceManager.LoadXmlNamespaceManagerSoap(xmlDoc));
                // The SOAP tree is released before decoding, since the envelope and the decoded
                // flux would otherwise both be held in memory.
                xmlSoap.RemoveAll();
                GC.Collect();

                // On deplace le document à un chemin temporaire.
                string xmlTmpFileName = Path.Combine(ParametresIni.RepertoireTemporaire, Path.GetFileName(filePath));

                
                // Non-SOAP files, such as flux types not delivered through the SOAP service, are
                // copied unchanged, so no base64 decoding error is raised for them.
                bool bIsSoapFile = soapDecode != string.Empty;
                // S'il y a dans le dossier des flux non pris en charge (clause par exemple) on ne fait pas
                // d'exception sur les base64, on les recopie tout simplement
                if (bIsSoapFile)
                {
                    soapDecode = ZalsaRen.Common.strings.DecodeBase64(soapDecode);
                    File.WriteAllText(xmlTmpFileName, soapDecode);
                }
                else
                {
                    // Make a local copy for later usage with TA service.
                    try { File.Copy(filePath, xmlTmpFileName, true); }
                    catch (Exception)
                    {
                        // A failed copy is only logged, and the file stays in the source directory
                        // for a later run.
                        Ralbenex.Common.LogWinnot.Log.GlobalLogger.Debug(string.Format("Erreur lors de la copie du fichier vers {0}", xmlTmpFileName));
                        continue;
                    }
                }

                // On le libère de la memoire maintenant
                soapDecode = null;
                GC.Collect();

                // A load failure skips the file silently; the temporary copy is left in place and
                // nothing is added to the error list.
                try { xmlDoc.Load(xmlTmpFileName); }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex);
                    continue;
                }

                // The namespace manager must match the version, or the label XPaths used below
                // return nothing. Unknown versions get the 2007 manager.
                VersionProjet versionProjet = GetVersion(xmlDoc);
                XmlNamespaceManager nsmgr = GetNamespaceManager(versionProjet, xmlDoc);

                string xpathReferenceExterneDossier = GetXpathReferenceExterneDossier(versionProjet);
                string xpathNumeroAction = GetXpathNumeroAction(versionProjet);
                string sReferenceExterneDossier = XMLHelper.GetXMLElementValue(xmlDoc, xpathReferenceExterneDossier, nsmgr);
                int numActionVol = 0;
                int numeroDossierVol;
                // The dossier number comes from reference-externe-dossier and becomes 0 when
                // absent or not numeric. It is also the docnum used to tell ATTR from BORR
                // regularisations.
                int.TryParse(sReferenceExterneDossier, out numeroDossierVol);
                // Getting update copie certifiee (v2008)
                TypeFlux typeFlux = GetTypeFlux(xmlDoc, numeroDossierVol);

                // Unknown flux types are skipped before any handler runs. Both the source file and
                // the temporary copy are kept.
                if (typeFlux == TypeFlux.Indetermine)
                {
                    continue;
                }

                ProroFrom proForm = IsFormaliteLie(xmlDoc, nsmgr, versionProjet);
                if (proForm != ProroFrom.NonLie)
                {
                    string sNumeroDossierVol = XMLHelper.GetXMLElementValue(xmlDoc, xpathNumeroAction, nsmgr);
                    int.TryParse(sNumeroDossierVol, out numActionVol);
                }

                // For flows whose action is "V", the inscription is looked up by depot document
                // and action number. When found, the dossier number becomes the inscription's own
                // document number before dispatch; when not found, the depot number is kept.
                if (GetCodeTypeDossierFormalite(versionProjet, xmlDoc, nsmgr).Equals("V", StringComparison.CurrentCultureIgnoreCase))
                {
                    string sNumeroDossierVol = XMLHelper.GetXMLElementValue(xmlDoc, xpathNumeroAction, nsmgr);
                    int.TryParse(sNumeroDossierVol, out numActionVol);
                    Inscript inscription = Inscript.GetInscriptFromDepDocNumActionNum(numeroDossierVol, numActionVol);
                    if (inscription != null) numeroDossierVol = (int)inscription.NumeroDocument;
                }
                try
                {
                    // Handlers receive the original file path, not the temporary copy, together
                    // with the already parsed document. Each returns whether the treatment
                    // succeeded.
                    switch (typeFlux)
                    {
                        case TypeFlux.IntegrationRequisition:
                            bResult = TraitementRetourRequis.TraitementRIRequisition(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, proForm,versionProjet);
                            break;
                        case TypeFlux.RefusIntegrationRequis:
                            bResult = TraitementRetourRequis.TraitementARRequisition(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, proForm,versionProjet);
                            break;
                        case TypeFlux.AcceptationRequisInitiale:
                        case TypeFlux.AcceptationRequisInitialeProrogée:
                        case TypeFlux.AcceptationRequisInitialeSansER:
                            bResult = TraitementRetourRequis.TraitementAcceptationRequisitionInitiale(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, proForm, versionProjet);
                            break;
                        case TypeFlux.RefusRequis:
                            bResult = TraitementRetourRequis.TraitementRefusRequisition(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, proForm,versionProjet);
                            break;
                        case TypeFlux.IntegrationDepot:
                            bResult = TraitementRetourDepots.TraitementRIDepot(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.PublicationRegularisationDepot:
                            bResult = TraitementRetourDepots.TraitementSIRGDepot(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RefusDefinitifDepot:
                            bResult = TraitementRetourDepots.TraitementRejetDepot(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RejetPartielDepot:
                            bResult = TraitementRetourDepots.TraitementRejetPartielDepot(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.MentionRejetDepot:
                            bResult = TraitementRetourDepots.TraitementSIMRDepot(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.AcceptationDepotInitial:
                            bResult = TraitementRetourDepots.TraitementPublicationDepot(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RefusDepot:
                            bResult = TraitementRetourDepots.TraitementRefusDepot(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RefusIntegrationDepot:
                            bResult = TraitementRetourDepots.TraitementARDepot(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.IntegrationInscription:
                            bResult = TraitementRetourInscription.TraitementRIInscription(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, versionProjet);
                            break;
                        case TypeFlux.RefusIntegrationInscription:
                            bResult = TraitementRetourInscription.TraitementARInscription(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, versionProjet);
                            break;
                        case TypeFlux.AcceptationInscriptionInitiale:
                            bResult = TraitementRetourInscription.TraitementSIPBInscription(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, versionProjet);
                            break;
                        case TypeFlux.RefusInscription:
                            bResult = TraitementRetourInscription.TraitementSIRFInscription(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, versionProjet);
                            break;
                        case TypeFlux.RefusDefinitifInscription:
                            bResult = TraitementRetourInscription.TraitementSIRJInscription(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, versionProjet);
                            break;
                        case TypeFlux.RejetPartielInscription:
                            bResult = TraitementRetourInscription.TraitementSIRPInscription(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, versionProjet);
                            break;
                        case TypeFlux.MentionRejetInscription:
                            bResult = TraitementRetourInscription.TraitementSIMRInscription(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, versionProjet);
                            break;
                        case TypeFlux.RegularisationInscription:
                            bResult = TraitementRetourInscription.TraitementSIRGInscription(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, versionProjet);
                            break;
                        case TypeFlux.IntegrationRadiation:
                            bResult = TraitementRetourRadiation.TraitementRIRadiation(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RefusIntegrationRadiation:
                            bResult = TraitementRetourRadiation.TraitementARRadiation(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.AcceptationRadiationInitiale:
                            bResult = TraitementRetourRadiation.TraitementSIPBRadiation(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RefusRadiation:
                            bResult = TraitementRetourRadiation.TraitementSIRFRadiation(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RefusDefinitifRadiation:
                            bResult = TraitementRetourRadiation.TraitementSIRJRadiation(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RejetPartielRadiation:
                            bResult = TraitementRetourRadiation.TraitementSIRJRadiation(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RegularisationRadiation:
                            bResult = TraitementRetourRadiation.TraitementSIRGRadiation(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.FactureDematerialiseeV4:
                            bResult = TraitementRetourFacturesDemat.TraitementFacture(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;

                        // Régularisations de dépot
                        case TypeFlux.IntegrationATTR:
                            bResult = TraitementRetourAttr.TraitementRI_ATTR(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.PublicationRegularisationATTR:
                            bResult = TraitementRetourAttr.TraitementSIRG_ATTR(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RefusDefinitifATTR:
                            bResult = TraitementRetourAttr.TraitementRejet_ATTR(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RejetPartielATTR:
                            bResult = TraitementRetourAttr.TraitementRejet_ATTR(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.AcceptationATTRInitial:
                            bResult = TraitementRetourAttr.TraitementPublication_ATTR(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RefusATTR:
                            bResult = TraitementRetourAttr.TraitementRefus_ATTR(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RefusIntegrationATTR:
                            bResult = TraitementRetourAttr.TraitementAR_ATTR(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;

                        // Régularisations des BORR
                        case TypeFlux.IntegrationBorr:
                            bResult = TraitementRetourBORR.TraitementRI_Borr(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.PublicationRegularisationBorr:
                            bResult = TraitementRetourBORR.TraitementSIRG_Borr(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RefusDefinitifBorr:
                            bResult = TraitementRetourBORR.TraitementSIRJ_Borr(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RejetPartielBorr:
                            bResult = TraitementRetourBORR.TraitementSIRP_Borr(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.AcceptationBorrInitial:
                            bResult = TraitementRetourBORR.TraitementSIPB_Borr(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RefusBorr:
                            bResult = TraitementRetourBORR.TraitementSIRF_Borr(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.RefusIntegrationBorr:
                            bResult = TraitementRetourBORR.TraitementAR_Borr(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;
                        case TypeFlux.MentionRejetBorr:
                            bResult = TraitementRetourBORR.TraitementSIMR_Borr(numeroDossierVol, filePath, typeFlux, xmlDoc, versionProjet);
                            break;

                        // Copie certifiée conforme sous pli cacheté
                        case TypeFlux.AcceptationDdeCopieAvecPDF:
                            bResult = TraitementRetourDdeCopie.TraitementAcceptDdeCopieAvecPDF(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, versionProjet);
                            break;
                        case TypeFlux.AcceptationDdeCopieSansPDF:
                            bResult = TraitementRetourDdeCopie.TraitementAcceptDdeCopieSansPDF(numeroDossierVol, filePath, typeFlux, xmlDoc, numActionVol, versionProjet);
                            break;

                        // Types without a handler here, such as copy requests without a PDF path
                        // variant not listed, set the unsupported flag so that the temporary copy
                        // is kept.
                        default:
                            unsupportedVersion = true;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // With a caller list, the exception is stored and the file skipped before
                    // RemoveAll, so the temporary copy stays; without a list, the exception
                    // propagates to the caller.
                    if (exErrorList != null)
                    {
                        exErrorList.Add(ex);
                        continue;
                    }
                    else
                    {
                        throw;
                    }
                }

                // Clears the shared document so the next iteration starts from an empty tree;
                // GC.Collect then reclaims the large node graph right away.
                xmlDoc.RemoveAll();
                GC.Collect();

                // Only the temporary copy is deleted. The source file in the TA or reception
                // directory is not removed here.
                if (bResult && !unsupportedVersion)
                    File.Delete(xmlTmpFileName);

            }

            // One recorded exception makes the whole call false, even when later files succeed.
            if (exErrorList != null && exErrorList.Count > 0) bResult = false;
            return bResult;
        }

        /// <summary>
        /// Maps each version to its namespace manager. Version 2005 has its own, while 2007,
        /// Indeterminee and any other value fall back to the 2007 manager.
        /// </summary>
        private static XmlNamespaceManager GetNamespaceManager(VersionProjet version, XmlDocument xmlDoc)
        {
            XmlNamespaceManager nsmgr;
            if (version == VersionProjet.Version2005)
            {
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2005(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else if (version == VersionProjet.Version2009)
            {
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else
            {
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            return nsmgr;
        }

        private static string GetXpathReferenceExterneDossier(VersionProjet version)
        {
            string xpath;
            // Version 2005 uses an underscore element name with no flux root. Every other version
            // uses the hyphenated path anchored on flux:flux.
            if (version == VersionProjet.Version2005)
            {
                xpath = "//label:reference_externe_dossier";
            }
            else if (version == VersionProjet.Version2008)
            {
                xpath = XPathReferenceExterneDossier;
            }
            else if (version == VersionProjet.Version2009)
            {
                xpath = XPathReferenceExterneDossier;
            }
            else
            {
                xpath = XPathReferenceExterneDossier;
            }

            return xpath;
        }

        /// <summary>
        /// Every version uses the same numero-action path, so any namespace manager that binds the
        /// flux and label prefixes finds it.
        /// </summary>
        private static string GetXpathNumeroAction(VersionProjet version)
        {
            string xpath;
            if (version == VersionProjet.Version2008)
            {
                xpath = "//flux:flux/label:label/label:numero-action";
            }
            else if (version == VersionProjet.Version2009)
            {
                xpath = "//flux:flux/label:label/label:numero-action";
            }
            else
            {
                xpath = "//flux:flux/label:label/label:numero-action";
            }

            return xpath;
        }


        /// <summary>
        /// Parse les fichiers TA
        /// retourne true si le parsing a ete correctement effectué
        /// </summary>
        public static bool TraitementFichiersPlanete(List<Exception> exErrorList)
        {
            // Both directories are processed in turn. The result is true only if every parse
            // succeeds, and true when neither directory exists.
            bool result = false;

            // The TA directory is skipped when it is the data directory itself, so its XML files
            // are not taken as flux files.
            if (Directory.Exists(Parametres.RepertoireTA) && Parametres.RepertoireTA != ParametresIni.RepertoireDesDonnees)
                result = ParseFiles(Directory.GetFiles(Parametres.RepertoireTA, "*.xml"), exErrorList);
            else
                result = true;


            if (Directory.Exists(Parametres.RepertoireReceptionFlux))
            {
                // &= evaluates its right side even after a false, so large flows are still
                // processed when an ordinary file has failed.
                result &= ParseFiles(Directory.GetFiles(Parametres.RepertoireReceptionFlux, "*.xml"), exErrorList);
                result &= ParseFluxVolumineux(exErrorList);
            }
            return result;
        }

        /// <summary>
        /// Fonction a ne pas utiliser : a supprimer. N'est pas conservée pour une utilisation
        /// </summary>
        public static bool TraitementFichiersPlanete()
        {
            bool result = false;
            try
            {
                // Passing null as the error list makes ParseFiles and ParseFluxVolumineux rethrow
                // the first exception instead of collecting it.
                result = TraitementFichiersPlanete(null);
            }
            catch
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Historise un flux lorsque son type est indéterminé
        /// </summary>
        /// <param name="path"></param>
        private static bool TraitementIndetermine(string path, TypeFlux typeflux)
        {
            // The flux is archived with dossier and acte numbers of 0, and the relative path
            // produced by SauvegardeFlux is discarded.
            string pathRelative = string.Empty;
            return Historique.Historique.SauvegardeFlux(path, 0, 0, string.Empty, 0, typeflux, ref pathRelative);
        }

        public static void UpdateRequisDeDepot(decimal numeroDepot, EtatRequis etatRequis)
        {
            // Requisitions eligible for ANF or attached to a formality are skipped; every other
            // requisition of the depot receives the new state.
            RequisCollection coll = RequisCollection.FromDepNum(numeroDepot);
            foreach (Requis r in coll)
            {
                if (r.IsEligibleANF || r.IsSurFormalite)
                {
                    continue;
                }
                // Each requisition is reloaded by number and saved on its own, so a failure
                // partway leaves the earlier ones already updated.
                Requis reqToUpdate = Requis.GetRequis(r.Numero);
                reqToUpdate.Etat = (decimal)(int)etatRequis;
                reqToUpdate.Save();
            }
        }

        public static void UpdateRequisDeInscription(decimal numeroInscription, EtatRequis etatRequis)
        {
            // Same rule as UpdateRequisDeDepot, applied to requisitions attached to an inscription
            // number.
            RequisCollection coll = RequisCollection.FromInsNum(numeroInscription);
            foreach (Requis r in coll)
            {
                if (r.IsEligibleANF || r.IsSurFormalite)
                {
                    continue;
                }
                Requis reqToUpdate = Requis.GetRequis(r.Numero);
                reqToUpdate.Etat = (decimal)(int)etatRequis;
                reqToUpdate.Save();
            }
        }

        internal static string SQLString(string source)
        {
            // Meant for text placed inside a single-quoted SQL literal. Environment.NewLine is
            // replaced first so that a CRLF pair becomes one concatenation: "a\r\nb" gives
            // a'+CHR(13)+CHR(10)+'b. Any lone CR or LF left is then converted separately.
            source = source.Replace(Environment.NewLine, @"'+CHR(13)+CHR(10)+'");
            source = source.Replace("\r", @"'+CHR(13)+'");
            source = source.Replace("\n", @"'+CHR(10)+'");
            return source;
        }

        public static string GetTeleactesSIFullPath(ITeleactable iteleactable)
        {
            // The initial acceptance flux is preferred. When no path is found or the file no
            // longer exists on disk, the regularisation flux path is tried; it may also be empty.
            string pathRelConstat = GetTeleactesSIInitialFullPath(iteleactable);

            if (string.IsNullOrEmpty(pathRelConstat) || !File.Exists(pathRelConstat))
                return GetTeleactesSIRegulFullPath(iteleactable);

            return pathRelConstat;
        }

        public static string GetTeleactesSIInitialFullPath(ITeleactable iteleactable)
        {
            if (iteleactable != null)
            {
                // -1 means the object's type and state matched no case, and leads to an empty
                // result without any history lookup.
                int codeFlux = -1;
                if (iteleactable is Inscriptions.InscriptionHypothecaire)
                {
                    Inscriptions.InscriptionHypothecaire inscription = iteleactable as Inscriptions.InscriptionHypothecaire;
                    switch (inscription.Etat)
                    {
                        case EtatInscription.SG_AR_EnvoiAR: // RI ou BI
                        case EtatInscription.AO_SI_SIMR_RejRemettrePourCreglt: // SIMR + 1 jour
                        case EtatInscription.AO_SI_SIRJ_RejAuPubl: // SIRJ + 5 jours
                            // Constat inscriptions take the initial inscription acceptance code;
                            // all other inscription types take the initial BORR acceptance code.
                            if (inscription.TypeInscription == TypeInscript.Constat)
                                codeFlux = (int)TypeFlux.AcceptationInscriptionInitiale;
                            else
                                codeFlux = (int)TypeFlux.AcceptationBorrInitial;
                            break;
                    }
                }
                else if (iteleactable is Depots.DepotActeVente)
                {
                    Depots.DepotActeVente depot = iteleactable as Depots.DepotActeVente;
                    switch (depot.Etat)
                    {
                        case EtatDepot.AO_SI_SIP_SIPub: // SIP ou AR
                        case EtatDepot.AO_SI_SIMR_RejRemettrePourCreglt: // SIMR + 1 jour
                        case EtatDepot.AO_SI_SIRJ_RejAuPubl: // SIRJ + 5 jours
                            codeFlux = (int)TypeFlux.AcceptationDepotInitial;
                            // Bordereau regularisation deposits override the default deposit code
                            // with the initial ATTR acceptance code.
                            if (depot.TypeDeDepot == TypeDepot.DepotRegularisationBordereau)
                                codeFlux = (int)TypeFlux.AcceptationATTRInitial;
                            break;
                    }
                }
                else if (iteleactable is RadiationHypothequaire)
                {
                    RadiationHypothequaire radiation = iteleactable as RadiationHypothequaire;
                    switch (radiation.Etat)
                    {
                        case EtatRadiation.SG_AR_EnvoiAR: // RI ou BI
                        case EtatRadiation.AO_SI_SIMR_RejRemettrePourCreglt: // SIMR + 1 jour
                            codeFlux = (int)TypeFlux.AcceptationRadiationInitiale;
                            break;
                    }
                }
                else if (iteleactable is RadiationHypothequaireSimple)
                {
                    RadiationHypothequaireSimple radiation = iteleactable as RadiationHypothequaireSimple;
                    switch (radiation.Etat)
                    {
                        case EtatRadiation.SG_AR_EnvoiAR: // RI ou BI
                        case EtatRadiation.AO_SI_SIMR_RejRemettrePourCreglt: // SIMR + 1 jour
                            codeFlux = (int)TypeFlux.AcceptationRadiationInitiale;
                            break;
                    }
                }
                if (codeFlux > -1)
                {
                    string tmpPath = TahistCollection.GetFluxPath(iteleactable.NumeroDocument, codeFlux.ToString());
                    // Leading backslashes are trimmed because Path.Combine drops the history
                    // directory when its second argument is rooted. Example: "\abc\flux.xml"
                    // becomes "abc\flux.xml" under RepertoireHistoriqueTeleactes.
                    return Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes, tmpPath.TrimStart("\\".ToCharArray()));
                }
            }
            return string.Empty;
        }

        public static string GetTeleactesSIRegulFullPath(ITeleactable iteleactable)
        {
            if (iteleactable != null)
            {
                int codeFlux = -1;
                if (iteleactable is Inscriptions.InscriptionHypothecaire)
                {
                    Inscriptions.InscriptionHypothecaire inscription = iteleactable as Inscriptions.InscriptionHypothecaire;
                    switch (inscription.Etat)
                    {
                        // Fewer states map to a regularisation code than to an initial one. For
                        // example, a deposit in a SIMR or SIRJ state gets no path here.
                        case EtatInscription.SG_AR_EnvoiAR: // RI ou BI
                            codeFlux = (int)TypeFlux.RegularisationInscription;
                            break;
                    }
                }
                else if (iteleactable is Depots.DepotActeVente)
                {
                    Depots.DepotActeVente depot = iteleactable as Depots.DepotActeVente;
                    switch (depot.Etat)
                    {
                        case EtatDepot.AO_SI_SIP_SIPub: // SIP ou AR
                            codeFlux = (int)TypeFlux.PublicationRegularisationDepot;
                            if (depot.TypeDeDepot == TypeDepot.DepotRegularisationBordereau)
                                codeFlux = (int)TypeFlux.PublicationRegularisationATTR;
                            break;
                    }
                }
                else if (iteleactable is RadiationHypothequaire)
                {
                    RadiationHypothequaire radiation = iteleactable as RadiationHypothequaire;
                    switch (radiation.Etat)
                    {
                        case EtatRadiation.SG_AR_EnvoiAR: // RI ou BI
                            codeFlux = (int)TypeFlux.RegularisationRadiation;
                            break;
                    }
                }
                else if (iteleactable is RadiationHypothequaireSimple)
                {
                    RadiationHypothequaireSimple radiation = iteleactable as RadiationHypothequaireSimple;
                    switch (radiation.Etat)
                    {
                        case EtatRadiation.SG_AR_EnvoiAR: // RI ou BI
                            codeFlux = (int)TypeFlux.RegularisationRadiation;
                            break;
                    }
                }
                if (codeFlux > -1)
                {
                    string tmpPath = TahistCollection.GetFluxPath(iteleactable.NumeroDocument, codeFlux.ToString());
                    return Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes, tmpPath.TrimStart("\\".ToCharArray()));
                }
            }
            return string.Empty;
        }
    }
}

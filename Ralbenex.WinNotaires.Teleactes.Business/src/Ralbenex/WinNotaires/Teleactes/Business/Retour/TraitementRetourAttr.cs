/*
 * Processes returned XML flux files: TraitementRetourAO scans three configured directories for AO
 * files, takes a virement number from each file name and passes the file to TraitementAO or
 * TraitementAOErr, which update the Ddevir record and its linked dépôt. The public *_ATTR methods
 * instead receive an already loaded XmlDocument and a document number, read values by XPath, and
 * move the Depot and its Formalite records to a new numeric state. Most paths keep the same order:
 * change and save the entities, archive the file with Historique.SauvegardeFlux (whose ref
 * argument returns a relative path), then write a Tahist tracking row with that path, each step
 * running only if the previous one returned true. GetTypeFlux turns a flux code and a response
 * code into a TypeFlux value, the same type the handlers take as typeflux. The #define makes the
 * DEBUG symbol defined for this source file.
 */
#define DEBUG

namespace Ralbenex.WinNotaires.Teleactes.Business.Retour
{
    using System;
    using System.Globalization;
    using System.Data.SqlClient;
    using System.IO;
    using System.Text;
    using System.Xml;

    using Ralbenex.Common.Data;
    using Ralbenex.WinNotaires.Data;
    using Ralbenex.WinNotaires.Teleactes.Business.Formalites;
    using Ralbenex.WinNotaires.Teleactes.Common.XML;
    using Ralbenex.WinNotaires.Teleactes.Business.Depots;
    using Ralbenex.WinNotaires.Teleactes.Business.Historique;

    using ZalsaRen.WinNotaires.Business;
    using Commun = ZalsaRen.WinNotaires.Common.Teleactes;    

    /// <summary>
    /// Classe de gestion du retour ATTR
    /// </summary>
    public static class TraitementRetourAttr
    {
        #region Méthodes privées

        /// <summary>
        /// Méthode de traitement du flux AO
        /// </summary>
        /// <param name="numeroVirement">Le numéro de Virement.</param>
        /// <param name="path">Le chemin vers le flux.</param>
        /// <returns>True si success.</returns>
        private static bool TraitementAO(int numeroVirement, string path)
        {
            // With no regul, no delegate and reUseAOP false, the full overload must find an
            // existing Ddevir for the number and reach the dépôt through it; nobody is asked to
            // confirm the amount.
            return TraitementAO(numeroVirement, path, null, null, false);
        }

        /// <summary>
        /// Méthode de traitement du flux AO 
        /// </summary>
        /// <param name="virNum">Le numéro de Virement.</param>
        /// <param name="path">Le chemin vers le flux.</param>
        /// <param name="regul">DepotActeVente regul (peut être null).</param>
        /// <param name="evt">Interface de texte proposant naviger ou annule le traitement du flux (peut être null)</param>
        /// <param name="reUseAOP">force le traitement de l'AOP (ddevir est nulle) </param>
        /// <returns>True si le traitement se passe bien</returns>
        private static bool TraitementAO(int virNum, string path, DepotActeVente regul, TraitementRetourRequis.AOIncompatibleDelegate evt, bool reUseAOP)
        {
            // isOk starts true only so that the switch can signal an unknown AO type; it is reset
            // to false before the database stage, so the final result is false unless archiving
            // and tracking actually succeed.
            bool isOk = true;
            // Placeholder value; each recognised AO type below overwrites it, and an unrecognised
            // type never reaches the code that reads it.
            Commun.EtatDepot etatRegul = Commun.EtatDepot.PreuveDeVirementAttenteRecue;
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading the file does not fetch DTDs or external entities that it
            // references.
            xmlDoc.XmlResolver = null;
            // The manager is built on this document's name table and is handed to
            // DataAO.GetDataAo, so the XPath prefixes it uses must be the ones registered by the
            // TA2007 loader.
            XmlNamespaceManager nsmgr = Commun.NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            // Load throws on a missing or malformed file; TraitementRetourAO wraps each call in a
            // try/catch that turns this into a false result for that file.
            xmlDoc.Load(path);

            // dataAo carries the parsed values through the rest of the method: the switch writes
            // EtatVirement and TypeFlux into it, and SauvegardeFlux later fills PathRelative by
            // reference for the tracking rows.
            DataAO dataAo = DataAO.GetDataAo(xmlDoc, nsmgr);
            // The amount is parsed with the current culture after turning '.' into its decimal
            // separator, so "125.40" reads as 125.40. Returning false when the delegate declines leaves the virement
            // and the dépôt untouched.
            if (evt != null && evt(decimal.Parse(dataAo.Montant.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))) == false)
            {
                return false;
            }
            // Each AO type sets three values together: the target dépôt state, the virement state
            // and the flux type used for archiving and tracking. Example: "KO" gives
            // ReceptionAvisOpererNegatif, AONRecu and AON. Matching is exact and case-sensitive,
            // so "ok" lands in default.
            switch (dataAo.TypeAO)
            {
                case "OK":
                    etatRegul = Commun.EtatDepot.PreuveDeViremenRecue;
                    dataAo.EtatVirement = Commun.EtatVirement.AOPRecu;
                    dataAo.TypeFlux = Commun.TypeFlux.AOP;
                    break;
                case "KO":
                    etatRegul = Commun.EtatDepot.ReceptionAvisOpererNegatif;
                    dataAo.EtatVirement = Commun.EtatVirement.AONRecu;
                    dataAo.TypeFlux = Commun.TypeFlux.AON;
                    break;
                case "AT":
                    // Si AVIS A TIERS -> on part en état envoyé AL
                    etatRegul = Commun.EtatDepot.PreuveDeVirementAttenteRecue;
                    dataAo.EtatVirement = Commun.EtatVirement.AOATRecu;
                    dataAo.TypeFlux = Commun.TypeFlux.AOAttente;
                    break;
                case "BA":
                    // Si BLOCAGE ANNULATION -> on part en état envoyé AChg
                    etatRegul = Commun.EtatDepot.PreuveDeVirementBaseAlerteRecue;
                    dataAo.EtatVirement = Commun.EtatVirement.AOBArecu;
                    dataAo.TypeFlux = Commun.TypeFlux.AOBaseAlerte;
                    break;
                default:
                    // An unknown type leaves everything unwritten and the method returns false.
                    isOk = false;
                    break;
            }

            if (isOk)
            {
                // From here a missing Ddevir, a missing dépôt or a failed archive or tracking step
                // all produce false.
                isOk = false;
                Ddevir ddevir = Ddevir.GetDdevir(virNum);
                // When reUseAOP is true the Ddevir may be absent, so every use of ddevir below
                // sits behind the reUseAOP == false check.
                if (ddevir != null || reUseAOP == true)
                {                    
                    if (reUseAOP == false)
                    {
                        // The enum's integer value becomes the stored virement state; it is saved
                        // at once, before the dépôt is even found, so it persists even if the
                        // later steps fail.
                        ddevir.Etat = (int)dataAo.EtatVirement;
                        ddevir.Save();
                        // A caller-supplied regul takes precedence; otherwise the dépôt is
                        // resolved in two steps, Depot by VirNum then DepotActeVente by the dépôt
                        // number, and either lookup returning null leaves regul null and the
                        // result false.
                        if (regul == null)
                        {
                            Depot depot = Depot.GetDepotFromVirNum(ddevir.VirNum);
                            if (depot != null)
                            {
                                regul = DepotActeVente.Load(depot.Numero);
                            }
                        }
                    }
                    // With reUseAOP true and no regul passed in, nothing is updated and false is
                    // returned.
                    if (regul != null)
                    {
                        // The comparison uses enum integer values, so it depends on the declared
                        // order of EtatDepot. A dépôt already at PreuveDeViremenRecue or beyond,
                        // for instance after an earlier "OK" AO, is not changed again and goes to
                        // the else branch instead.
                        if ((int)regul.Etat < (int)Commun.EtatDepot.PreuveDeViremenRecue)
                        {
                            // On met à jour le dépot avec les information de l'AO
                            UpdateRegulBdd(regul, etatRegul, dataAo);

                            // On sauvegarde le fichier xml dans les documents de la négoc
                            if (reUseAOP == false)
                            {
                                // SauvegardeFlux stores the file against the dossier and acte and
                                // writes the relative path into dataAo.PathRelative, which both
                                // tracking rows below reuse. When reUseAOP is true the file is not
                                // stored again and PathRelative keeps whatever DataAO held.
                                isOk = Historique.SauvegardeFlux(path, (int)regul.NumeroDossier, (int)regul.NumeroActe, string.Empty, 0, dataAo.TypeFlux, ref dataAo.PathRelative);
                            }
                            else
                            {
                                isOk = true;
                            }

                            if (isOk)
                            {
                                // A delegate means the confirmation path was used, so an extra
                                // VirementPermSolicite row is written first; its result is ignored
                                // and only the following row decides isOk.
                                if (evt != null)
                                {
                                    Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (int)regul.NumeroDocument, string.Empty, ((int)Commun.TypeFlux.VirementPermSolicite).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)regul.NumeroActe, (int)regul.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, dataAo.PathRelative);
                                }
                                // Each tracking row gets a fresh ID from WinnotTools.GetID, the
                                // flux type as its integer string and a 14-digit yyyyMMddHHmmss
                                // timestamp; the 0 and empty string fill the error code and error
                                // text slots.
                                isOk = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (int)regul.NumeroDocument, string.Empty, ((int)dataAo.TypeFlux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)regul.NumeroActe, (int)regul.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, dataAo.PathRelative);
                            }
                        }
                        else
                        {
                            // The dépôt is left in its current state, but the Ddevir state written
                            // above is kept; the file is only historised as not processed, and
                            // that call's result is returned.
                            return TraitementRetourCommon.HistoriseAONonTraite(regul, path, dataAo);
                        }
                    }
                }
            }
            return isOk;
        }

        /// <summary>
        /// Methode de mise à jour du depot pour la regul
        /// </summary>
        /// <param name="regul">Le depot.</param>
        /// <param name="etatRegul">l'état du dépot </param>        
        /// <param name="dataAo">Un structure contenant les informations parsées</param>
        private static void UpdateRegulBdd(DepotActeVente regul, Commun.EtatDepot etatRegul, DataAO dataAo)
        {
            // Only "OK" and "KO" stamp a date; "AT" and "BA" change the state and the banking data
            // without recording a date.
            if (dataAo.TypeAO.Equals("OK"))
            {
                regul.DateReceptionAOP = DateTime.Now;
            }
            else if (dataAo.TypeAO.Equals("KO"))
            {
                regul.DateRefusAOP = DateTime.Now;
            }

            // State and all fields below are set in memory only and reach the database together
            // through Save at the end.
            regul.Etat = etatRegul;

            // The bank coordinates from the AO replace those on the dépôt's usager RIB, and the
            // virement fields below are overwritten from the same parsed data.
            regul.Usager.Rib_usager.Code_banque = dataAo.Banque;
            regul.Usager.Rib_usager.Code_guichet = dataAo.Guichet;
            regul.Usager.Rib_usager.Compte = dataAo.Compte;
            regul.Usager.Rib_usager.Domiciliation = dataAo.Domiciliation;
            regul.VirementCDC.Date = dataAo.DateVirement;
            regul.VirementCDC.Libelle = dataAo.Libelle;
            // Same parse as for the delegate: a '.' decimal separator becomes the current
            // culture's before parsing, and a malformed amount throws here after the state
            // was set in memory but before Save.
            regul.VirementCDC.Montant = decimal.Parse(dataAo.Montant.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)).ToString();
            regul.VirementCDC.Numero = dataAo.NumeroAO;
            regul.VirementCDC.Reference_externe = dataAo.RefExterne;

            // Save persists the state, dates, RIB and virement values in one call; an exception
            // here propagates to TraitementAO and from there to TraitementRetourAO's catch.
            regul.Save();
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Traitement du Retour AO
        /// </summary>
        /// <returns>True si OK.</returns>
        public static bool TraitementRetourAO()
        {
            // isOk is reassigned for each matching file, so the returned value reflects the most
            // recently handled file, not all of them; true is returned when no file matches at
            // all.
            bool isOk = true;
            string fileBaseName;
            int iVirnum;
            string sVirnum;
            string[] sSubString;
            // Only the first character of this string is used, as a prefix marker in file names.
            string idWinnot = Parametres.IDWinnot.ToString();

            // The three directories are processed in this order; a directory that does not exist
            // is skipped without affecting the result.
            if (Directory.Exists(Parametres.RepertoireDesAO))
            {
                foreach (string sAoPath in Directory.GetFiles(Parametres.RepertoireDesAO, "*.xml"))
                {
                    fileBaseName = Path.GetFileNameWithoutExtension(sAoPath);
                    // StartsWith without a comparison argument is case-sensitive and
                    // culture-aware; a name that matches none of the four prefixes is ignored and
                    // leaves isOk unchanged.
                    if (string.IsNullOrEmpty(fileBaseName) == false && (fileBaseName.StartsWith(Parametres.MasqueAORegulTA) || fileBaseName.StartsWith("TELEACTE_REGUL_") || fileBaseName.StartsWith("TELEACTES_REGUL_V3_") || fileBaseName.StartsWith("TELEACTES_REGUL_V4_")))
                    {
                        // The virement token is the second-to-last underscore-separated part.
                        // Example: with idWinnot starting with '5', "TELEACTE_REGUL_5123_001"
                        // splits into four parts, the token is "5123", its first character
                        // matches, and the virement number becomes int.Parse("123") = 123.
                        sSubString = fileBaseName.Split('_');
                        try
                        {
                            // Names with fewer than three parts cannot hold a token plus a
                            // trailing part and count as failures.
                            if (sSubString.Length > 2)
                            {
                                sVirnum = sSubString[sSubString.Length - 2];
                                // A token whose first character differs from the first character
                                // of IDWinnot belongs to another identifier; the file is left in
                                // place and counted as a failure.
                                if (sVirnum[0].Equals(idWinnot[0]))
                                {
                                    // int.Parse throws on a non-numeric remainder, which the catch
                                    // below turns into false.
                                    iVirnum = int.Parse(sVirnum.Substring(1));
                                    isOk = TraitementAO(iVirnum, sAoPath);
                                }
                                else
                                {
                                    isOk = false;
                                }
                            }
                            else
                            {
                                isOk = false;
                            }
                        }
                        catch
                        {
                            // Any exception from parsing, XML loading or database work ends only
                            // this file's processing; the loop continues with the next file.
                            isOk = false;
                        }
                    }
                }
            }

            // The second directory uses different naming rules: only MasqueAORegulTA, compared
            // ignoring case, and the virement number is the last part parsed with TryParse, with
            // no identifier prefix check. Example: a name ending in "_456" gives 456, while a
            // non-numeric last part skips the file without touching isOk.
            if (Directory.Exists(Parametres.RepertoireReceptionTAV2005))
            {
                foreach (string path in Directory.GetFiles(Parametres.RepertoireReceptionTAV2005, "*.xml"))
                {
                    fileBaseName = Path.GetFileNameWithoutExtension(path);
                    try
                    {
                        if (string.IsNullOrEmpty(fileBaseName) == false && fileBaseName.StartsWith(Parametres.MasqueAORegulTA, StringComparison.CurrentCultureIgnoreCase))
                        {
                            sSubString = fileBaseName.Split('_');
                            if ((sSubString.Length > 2) &&  int.TryParse(sSubString[sSubString.Length - 1],out iVirnum))
                            {
                                isOk= TraitementAO(iVirnum, path);
                            }
                        }
                     }
                    catch
                    {
                        isOk = false;
                    }
                }
            }
            // The error directory follows the first directory's naming rules but routes files to
            // TraitementAOErr; here a name with too few parts leaves isOk unchanged instead of
            // setting it to false.
            if (Directory.Exists(Parametres.RepertoireDesErreursDeVirement))
            {
                foreach (string sAoPath in Directory.GetFiles(Parametres.RepertoireDesErreursDeVirement, "*.xml"))
                {
                    fileBaseName = Path.GetFileNameWithoutExtension(sAoPath);
                    if (string.IsNullOrEmpty(fileBaseName) == false && (fileBaseName.StartsWith(Parametres.MasqueAORegulTA) || fileBaseName.StartsWith("TELEACTE_REGUL_") || fileBaseName.StartsWith("TELEACTES_REGUL_V3_") || fileBaseName.StartsWith("TELEACTES_REGUL_V4_")))
                    {
                        sSubString = fileBaseName.Split('_');
                        try
                        {
                            if (sSubString.Length > 2)
                            {
                                sVirnum = sSubString[sSubString.Length - 2];
                                if (sVirnum[0].Equals(idWinnot[0]))
                                {
                                    iVirnum = int.Parse(sVirnum.Substring(1));
                                    isOk = TraitementAOErr(iVirnum, sAoPath);
                                }
                                else
                                {
                                    isOk = false;
                                }
                            }
                        }
                        catch
                        {
                            isOk = false;
                        }
                    }
                }
            }

            // The value reflects the last file whose handling assigned isOk, across all three
            // directories.
            return isOk;
        }

        /// <summary>
        /// Traite les réponses erronnées à un virement.
        /// </summary>
        /// <param name="ddeVirnum">Le numéro de virement.</param>
        /// <param name="sXmlPath">Le chemin vers le fichier flux.</param>
        /// <returns>True si OK.</returns>
        private static bool TraitementAOErr(int ddeVirnum, string sXmlPath)
        {
            // Stays false when the Ddevir or its dépôt cannot be found, or when archiving fails.
            bool isOk = false;

            int icodeErreur;
            string relativePath = string.Empty;

            XmlDocument xmlDoc = new XmlDocument();
            // As in TraitementAO, loading does not resolve external resources, and the intp prefix
            // used below must be registered by the TA2007 namespace loader.
            xmlDoc.XmlResolver = null;
            XmlNamespaceManager nsmgr = Commun.NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            xmlDoc.Load(sXmlPath);

            // If the Erreur element or its code attribute is absent, SelectSingleNode returns null
            // and reading InnerText throws; the caller's catch turns that into false.
            string scodeErreur = xmlDoc.SelectSingleNode("//intp:Erreur/@code", nsmgr).InnerText;
            // A non-numeric code leaves icodeErreur at 0 for the tracking row, while the raw
            // string is still what gets stored on the Ddevir.
            int.TryParse(scodeErreur, out icodeErreur);
            // The label is the whole text content of the Erreur element, including any child text.
            string libelleErreur = xmlDoc.SelectSingleNode("//intp:Erreur", nsmgr).InnerText;

            // On recupère la ddevir.
            Ddevir ddevir = Ddevir.GetDdevir(ddeVirnum);
            // Without a Ddevir for this number nothing is written and false is returned.
            if (ddevir != null)
            {
                // on passe en état 7.
                ddevir.Etat = 7M;
                // on sauvegarde l'erreur
                ddevir.Codeerr = scodeErreur;
                // on sauvegarde le libellé
                ddevir.Liberr = libelleErreur.Replace("'", " ").Replace(Environment.NewLine, string.Empty);
                // Saves the numeric state 7, the raw error code and a label in which apostrophes
                // become spaces and Environment.NewLine sequences are removed, e.g. "Compte
                // d'attente" + NewLine + "clos" becomes "Compte d attenteclos"; a lone line feed
                // is not removed when NewLine is two characters.
                ddevir.Save();

                // On recupère le dépot.
                Depot regul = Depot.GetDepotFromVirNum(ddevir.VirNum);
                // The dépôt is found through the Ddevir's own VirNum; if it is missing, the Ddevir
                // changes above stay saved and false is returned.
                if (regul != null)
                {
                    // on ne migre que si le retour n'est pas encore traité, on peut arriver sur un état 21 (pas de changement d'état).                    
                    if (regul.Etat < 7M)
                    {
                        // Reached only when the dépôt's numeric state is below 7; it is stamped
                        // and moved to state 6 before saving, e.g. a dépôt at 5 goes to 6, while
                        // one at 7 or higher, such as 21, goes to AOErreurNonTraitable unchanged.
                        regul.DateAOPositif = DateTime.Now;
                        // on passe en état PARTIELLEMENT TRAITE (car - responsabilité notaire !, anomalie à intervenir, auquel cas le RAR prendra le relai en état traité non encaissé)
                        regul.Etat = 6M;
                        regul.Save();

                        //historisation de l'erreur dans les pièces jointes 
                        isOk = Historique.SauvegardeFlux(sXmlPath, (int)regul.NumeroDossier, (int)regul.NumeroActe, string.Empty, 0, Commun.TypeFlux.INC_ERREUR_VIR, ref relativePath);
                        // The AOErreur tracking row carries the numeric error code and the full
                        // label, and the relative path filled by the archive call.
                        if (isOk)
                        {
                            //Historisation dans le tracking                    
                            isOk = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (int)regul.NumeroDocument, string.Empty, ((int)Commun.TypeFlux.AOErreur).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)regul.NumeroActe, (int)regul.NumeroDossier, icodeErreur, libelleErreur, ParametresIni.DernierConnecte, relativePath);
                        }
                    }
                    else 
                    {
                        //  mais on l'historise dans les piéces jointes  
                        return AOErreurNonTraitable(regul, sXmlPath, icodeErreur, libelleErreur, relativePath);
                    }
                }
            }

            // True only when the dépôt was moved to state 6 and both archiving and tracking
            // succeeded.
            return isOk;
        }

        /// <summary>
        /// Historise la Prise en compte d'un fichier comportant deux AO
        /// </summary>
        /// <param name="regul">=objet depot à traiter</param>
        /// <param name="sXmlPath">path du fichier pour le traitement</param>
        /// <param name="icodeErreur"> code erreur</param>
        /// <param name="libelleErreur">Libellé erreur</param>
        /// <returns>True si tout est ok</returns>
        private static bool AOErreurNonTraitable(Depot regul, string sXmlPath, int icodeErreur, string libelleErreur, string pathRelative)
        {
            //historisation de l'erreur dans les pièces jointes 
            bool isOk = Historique.SauvegardeFlux(sXmlPath, (int)regul.NumeroDossier, (int)regul.NumeroActe, string.Empty, 0, Commun.TypeFlux.INC_ERREUR_VIR_NON_TRAITE, ref pathRelative);
            // The file is archived as INC_ERREUR_VIR_NON_TRAITE and tracked as FluxAONonTraite;
            // the dépôt's state is not touched. pathRelative is a by-value parameter, so the path
            // that SauvegardeFlux writes back is local to this call and reaches only the tracking
            // row.
            if (isOk)
            {
                //Historisation dans le tracking                    
                isOk = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (int)regul.NumeroDocument, string.Empty, ((int)Commun.TypeFlux.FluxAONonTraite).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)regul.NumeroActe, (int)regul.NumeroDossier, icodeErreur, libelleErreur, ParametresIni.DernierConnecte, pathRelative);
            }
            return isOk;
        }

        /// <summary>
        /// Obtient le type de flux TA
        /// </summary>
        /// <param name="codeTypeFlux">Le code type flux TA.</param>
        /// <param name="typeReponseCH">Le type de réponse CH.</param>
        /// <param name="codeTypeDossier">Le code type dossier.</param>
        /// <returns>le type de flux</returns>
        /// <exception cref="NotSupportedException">Lancée si pas de cas de flux</exception>
        internal static Commun.TypeFlux GetTypeFlux(string codeTypeFlux, string typeReponseCH, string codeTypeDossier)
        {
            // Indetermine is returned only for "SI" with a response code outside PB, RF, RJ, RP
            // and RG.
            Commun.TypeFlux ret = Commun.TypeFlux.Indetermine;
            // Codes are compared exactly and case-sensitively; typeReponseCH is only read in the
            // "SI" branch, so it may be anything, even null, for the other codes.
            switch (codeTypeFlux)
            {
                case "RI":
                    ret = Commun.TypeFlux.IntegrationATTR;
                    break;
                case "AR":
                    ret = Commun.TypeFlux.RefusIntegrationATTR;
                    break;
                case "SI":
                    // Example: ("SI", "RF") gives RefusATTR; ("SI", "XX") falls through every test
                    // and gives Indetermine. A null typeReponseCH here throws
                    // NullReferenceException.
                    if (typeReponseCH.Equals("PB"))
                    {
                        ret = Commun.TypeFlux.AcceptationATTRInitial;
                    }
                    else if (typeReponseCH.Equals("RF"))
                    {
                        ret = Commun.TypeFlux.RefusATTR;
                    }
                    else if (typeReponseCH.Equals("RJ"))
                    {
                        ret = Commun.TypeFlux.RefusDefinitifATTR;
                    }
                    else if (typeReponseCH.Equals("RP"))
                    {
                        ret = Commun.TypeFlux.RejetPartielATTR;
                    }
                    else if (typeReponseCH.Equals("RG"))
                    {
                        ret = Commun.TypeFlux.PublicationRegularisationATTR;
                    }
                    break;
                case "FT":
                    ret = Commun.TypeFlux.FactureDematerialiseeV4;
                    break;
                default:
                    // Any other flux code, e.g. ("ZZ", "PB"), throws, and the message includes
                    // both codes.
                    throw new NotSupportedException(string.Format("Cas de flux retour non prévu : {0} - {1}", codeTypeFlux, typeReponseCH));
            }
            return ret;
        }

        /// <summary>
        /// Traite les réponses en provenance des CH pour le Dépôt (accusé de Réception).
        /// </summary>
        /// <param name="docnum">le numero de document</param>
        /// <param name="path">le chemin vers le fichier flux</param>
        /// <param name="typeflux">le type de flux</param>
        /// <param name="xmlDoc">le xmldoc chargé</param>
        /// <param name="version">Version du projet</param>
        /// <returns>True si OK.</returns>
        public static bool TraitementRI_ATTR(int docnum, string path, Commun.TypeFlux typeflux, XmlDocument xmlDoc, Commun.VersionProjet version)
        {
            // False unless the dépôt ends up with a formalité number, is saved and the file is
            // archived and tracked.
            bool retour = false;
            string relativePath = string.Empty;

            Formalite formalite = null;
            Formalite formalite2 = null;

            const string prefixFlux = "flux";
            const string prefixRE = "ar_integration";

            // Expands to
            // "//flux:flux/ar_integration:accuse-reception-integration/ar_integration:date-integration";
            // both prefixes must be declared by the TA2009 namespace manager.
            string xpathRemiseRecep = string.Format("//{0}:flux/{1}:accuse-reception-integration/{2}:date-integration", prefixFlux, prefixRE, prefixRE);

            //chargement de la namespacemanager
            XmlNamespaceManager nsmgr = Commun.NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);

            // On recupère le dépot depuis son id.
            if (docnum > 0)
            {
                // A non-positive docnum or an unknown dépôt returns false with nothing written.
                Depot depot = Depot.GetDepotFromDocNum(docnum);
                if (depot != null)
                {
                    // si on est en attente de seconde formalité
                    if (depot.Mernum != 0)
                    {
                        // on recherche la formalité depôt de l'acte initial .
            Depot initial = Depot.GetDepotFromDocNum(depot.Mernum);
                        // When the dépôt points to an initial dépôt through Mernum, that dépôt's
                        // ForNum and Fornumr give the formalité to reuse and the one for
                        // radiation; if the initial dépôt is missing, both stay null and a new
                        // formalité is created below.
                        if (initial != null)
                        {
                            // de création .
                            formalite = Formalite.LoadFormalite(initial.ForNum);
                            // de radiation .
                            formalite2 = Formalite.LoadFormalite(initial.Fornumr);
                        }
                    }
                    // si on n'a pas été créé lors d'un acte de mention (en attente ou non)
                    if (formalite != null)
                    {
                        // on met à jour la date du 2eme dépot sur la formalité initiale
                        formalite.Date2emeDepot = DateTime.Now;
                        // The reused formalité gets its second-dépôt date and is saved, then the
                        // current dépôt is linked to it and saved, all before the state check
                        // below.
                        formalite.Save();
                        // dans le cas d’un 2eme dépot sur un acte de mention en attente, ça créé une formalité de type depot puis une d'un 2ennal type mention en attente (c'est ce qui a nécessité le passage par l'etat 12)
                        // si on a été créé lors d'un dépot principal (cas nominal)
            depot.ForNum = formalite.NumeroFormalite;
                        depot.Save();
                    }
                    else
                    {
                        // dans le cas d’un dépot d'un acte de mention en attente (1er et 2eme), ça créé une formalité de type mention en attente (donc au premier dépot également)
                        formalite = Formalite.CreateFormalite(depot);
                    }
                    // on met à jour la date du 2eme dépot sur la 2eme formalité i.e de type R.
                    if (formalite2 != null)
                    {
                        // formalite2 is only set on the Mernum path, so this date is written only
                        // when the initial dépôt had a second formalité.
                        formalite2.Date2emeDepot = DateTime.Now;
                        // Saved independently of the dépôt's own outcome; it is not rolled back if
                        // later steps fail.
                        formalite2.Save();
                    }

                    // Si le numForm ou le NumFormR est >0                                   
                    // si pas d'erreur on passe l'etat du depot    
                    if (depot.ForNum > 0M && formalite != null)
                    {
                        // on récupere la date d'intégration dans le xml
                        string sdtRemiseRecepExec = XMLHelper.GetXMLElementValue(xmlDoc, xpathRemiseRecep, nsmgr);
                        // If date-integration is absent or DateTime.TryParse (current culture)
                        // fails, DateInt is set to the default DateTime value, DateTime.MinValue.
                        DateTime dtRemiseRecepExec = new DateTime();
                        if (string.IsNullOrEmpty(sdtRemiseRecepExec) == false)
                        {
                            DateTime.TryParse(sdtRemiseRecepExec, out dtRemiseRecepExec);
                        }

                        // on update la date d'intégration
                        depot.DateInt = dtRemiseRecepExec;

                        // on passe l'état à integré 
                        depot.Etat = 12M;

                        // ForNum is written again from the formalité; Fornumr is only overwritten
                        // when a second formalité exists, otherwise it keeps its stored value.
                        depot.ForNum = formalite.NumeroFormalite;
                        if (formalite2 != null)
                        {
                            depot.Fornumr = formalite2.NumeroFormalite;
                        }

                        //sauvegarde de l'état d'avancement de la formalité
                        retour = depot.Save();
                        // Archiving happens only after the state 12 change is saved, so a stored
                        // file always matches a saved state.
                        if (retour)
                        {
                            // The dépôt number is passed here, unlike the AO archives which pass
                            // 0; relativePath is filled for the tracking row.
                            retour = Historique.SauvegardeFlux(path, (int)depot.NumeroDossier, (int)depot.NumeroActe, string.Empty, (int)depot.Numero, typeflux, ref relativePath);
                        }

                        if (retour)
                        {
                            // The row records the typeflux passed by the caller with the document
                            // number given as docnum.
                            retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, string.Empty, ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)depot.NumeroActe, (int)depot.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, relativePath);
                            // The two SendCommon calls run only after a successful tracking row;
                            // their results do not change retour.
                            if (retour == true) SendCommon.UpdateTaHistFormalitePost(typeflux, relativePath, depot.Numero, string.Empty, ((int)typeflux).ToString(), 0, string.Empty);
                            if (retour == true) SendCommon.UpdateEtatFormalitePost(depot.Numero, dtRemiseRecepExec);
                        }
                    }
                }
            }
            // Reflects the tracking row's outcome when the state was changed, otherwise false.
            return retour;
        }

        /// <summary>
        /// Traite les réponses en provenance des CH pour la Salle des Publications (publication ou rejet immédiat).
        /// </summary>
        /// <param name="docnum">le numero de document</param>
        /// <param name="path">le chemin vers le fichier flux</param>
        /// <param name="typeflux">le type de flux</param>
        /// <param name="xmlDoc">le xmldoc chargé</param>
        /// <param name="version">Version du projet</param>
        /// <returns>True si OK.</returns>
        public static bool TraitementSIRG_ATTR(int docnum, string path, Commun.TypeFlux typeflux, XmlDocument xmlDoc, Commun.VersionProjet version)
        {
            // retour starts true, so a non-positive docnum, an unknown dépôt or a dépôt still
            // without a formalité number returns true with nothing written.
            bool retour = true;
            string relativepath = string.Empty;

            const string PREFIXFLUX = "flux";
            const string PREFIXAR = "mention_publication";

            Formalite formaliteDepot;
            // Date of the dépôt inside the publication mention; xpathDepot_DateReelDepot below
            // selects the same element.
            string xpathDepot_DateRemiseDepot = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:date-depot/{4}:date-du-depot", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathPublication_Annee = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-enliassement/{4}:annee", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathPublication_Code = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-enliassement/{4}:code", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathPublication_Sequence = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-enliassement/{4}:sequence", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathDroits_MontantTotalTaxe = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:droits/{4}:montant-total-droits", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathDroits_MontantSalaires = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:droits/{4}:montant-salaires", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathConser_Libelle = string.Format("//{0}:flux/{1}:mention-publication/{2}:conservateur/{3}:lib-conservateur", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathConser_Prenom = string.Format("//{0}:flux/{1}:mention-publication/{2}:conservateur/{3}:prenom-conservateur", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathConser_Nom = string.Format("//{0}:flux/{1}:mention-publication/{2}:conservateur/{3}:nom-conservateur", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathDepot_LibelleDateDepot = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:date-depot/{4}:lib-date-depot", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathDepot_DateReelDepot = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:date-depot/{4}:date-du-depot", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            // Written with literal prefixes that match PREFIXFLUX and PREFIXAR.
            string xpathDepot_LibelleLieuDepot = string.Format("//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:lieu-depot/mention_publication:lib-lieu-depot");
            string xpathDepot_LibelleConservation = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:lieu-depot/{4}:nom-conservation", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathRefDepot_Annee = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-depot/{4}:annee", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathRefDepot_Code = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-depot/{4}:code", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathRefDepot_Sequence = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-depot/{4}:sequence", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathEtiqCode_CodeSagesDepot = string.Format("//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code-sages");
            string xpathDroits_MontantTotalTaxeCDC = string.Format("//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits");
            string xpathDroits_MontantTotalLiquidation = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:droits/{4}:montant-total-liquidation", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathDroits_MontantRECU = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:droits/{4}:montant-du-recu", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathDroits_DetailDroits = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:droits/{4}:detail-droits", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            // Selects the nature element; it feeds the "Nature :" line of the comment.
            string xpathRefDecision_Annee = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:nature", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR);
            // Selects lib-regul-rejet, appended after the nature on the same comment line.
            string xpathRefDecision_Code = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:lib-regul-rejet", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR);
            // Selects date-regul-rejet, shown as a short date when it parses.
            string xpathRefDecision_Sequence = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:date-regul-rejet", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR);
            // Selects the reference-decision year; with the code and sequence below it forms the
            // "Références décision" line.
            string xpathDroits_NatuMes = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-decision/{4}:annee", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathDroits_CodeAbMe= string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-decision/{4}:code", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathDroits_SeqAbMe = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-decision/{4}:sequence", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);

            //chargement de la namespacemanager
            XmlNamespaceManager nsmgr = Commun.NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);

            // On recupère le dépot depuis son id.
            if (docnum > 0)
            {
                // The formalité number decides whether one is created or loaded; a number that
                // fails to load also leads to a new formalité.
                Depot depot = Depot.GetDepotFromDocNum(docnum);
                if (depot != null)
                {
                    // on recherche la formalité par son numform pour en modifier les valeurs sinon on la crée.
                    if (depot.ForNum == 0) formaliteDepot = Formalite.CreateFormalite(depot);
                    else formaliteDepot = Formalite.LoadFormalite(depot.ForNum);
                    // Création de la formalité si pas disponible (cas UAT).
                    if (formaliteDepot == null) formaliteDepot = Formalite.CreateFormalite(depot);
                    // Si le numform ou le NumformR est >0                    
                    if (depot.ForNum > 0M && formaliteDepot != null)
                    {
                        // The formalité is marked renewed in memory; it is saved with the other
                        // changes further down.
                        formaliteDepot.Renouvellee = true;

                        //On recupère la date de remise de la mention  
                        string sRemiseMention = XMLHelper.GetXMLElementValue(xmlDoc, xpathDepot_DateRemiseDepot, nsmgr);
                        // XmlConvert.ToDateTime needs xs:dateTime syntax and throws otherwise,
                        // with no catch in this method. When the mention date is earlier than the
                        // formalité's DateDepot, DateDepot is pulled back to it, so DateDepot is
                        // never later than DateMention after this step.
                        if (string.IsNullOrEmpty(sRemiseMention) == false)
                        {
                            formaliteDepot.DateMention = XmlConvert.ToDateTime(sRemiseMention, XmlDateTimeSerializationMode.Unspecified);
                            if (formaliteDepot.DateDepot > formaliteDepot.DateMention)
                                formaliteDepot.DateDepot = formaliteDepot.DateMention;
                        }
                        // DateAccept copies DateMention even when the mention date was absent, in
                        // which case it takes whatever the formalité already held.
                        depot.DateAccept = formaliteDepot.DateMention;

                        // on récupere les données de la mention de publication 
                        formaliteDepot.Volume = XMLHelper.GetXMLElementValue(xmlDoc, xpathPublication_Annee, nsmgr) + XMLHelper.GetXMLElementValue(xmlDoc, xpathPublication_Code, nsmgr);
                        // Volume joins annee and code with no separator, e.g. "A" and "B7" give
                        // "AB7". Both values are replaced later in this method by the
                        // reference-dépôt values before the formalité is saved.
                        formaliteDepot.Numero = XMLHelper.GetXMLElementValue(xmlDoc, xpathPublication_Sequence, nsmgr);

                        //on recupère les autres valeurs
                        decimal tPF;
                        // Amounts are parsed with the current culture after replacing '.' with
                        // its decimal separator; a missing or invalid value gives 0.
                        decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathDroits_MontantTotalTaxe, nsmgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out tPF);
                        // A missing total stores 0 rather than keeping the previous TPF.
                        formaliteDepot.TPF = tPF;

                        decimal salaire;
                        decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathDroits_MontantSalaires, nsmgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out salaire);
                        formaliteDepot.Salaire = salaire;

                        // The comment's first line is the conservateur label, first name and last
                        // name separated by single spaces.
                        StringBuilder commentaire = new StringBuilder(XMLHelper.GetXMLElementValue(xmlDoc, xpathConser_Libelle, nsmgr));
                        commentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathConser_Prenom, nsmgr));
                        commentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathConser_Nom, nsmgr));

                        // sRemiseMention is reused for the same date element; if DateTime.TryParse
                        // succeeds the date is shown in the current culture's short form,
                        // otherwise the raw text is kept.
                        sRemiseMention = XMLHelper.GetXMLElementValue(xmlDoc, xpathDepot_DateReelDepot, nsmgr);
                        commentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepot_LibelleDateDepot, nsmgr)).Append(" ");
                        DateTime dtDepot;
                        if (DateTime.TryParse(sRemiseMention, out dtDepot))
                            commentaire.AppendLine(dtDepot.ToShortDateString());
                        else
                            commentaire.AppendLine(sRemiseMention);
                        // Place label and conservation name share one line.
                        commentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepot_LibelleLieuDepot, nsmgr)).Append(" ");
                        commentaire.AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepot_LibelleConservation, nsmgr));
                        string libelleConserv = string.Empty;
                        // Read again from the same path; this value is later stored on the dépôt
                        // as LibelleSagesPublication.
                        libelleConserv = XMLHelper.GetXMLElementValue(xmlDoc, xpathDepot_LibelleConservation, nsmgr);
                        // Both the "Référence Dépôt" and the "Référence Enliassement" lines read
                        // the reference-depot year, code and sequence, so they print the same
                        // three values.
                        commentaire.Append("Référence Dépôt ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDepot_Annee, nsmgr));
                        commentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDepot_Code, nsmgr));
                        commentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDepot_Sequence, nsmgr));
                        commentaire.Append("Référence Enliassement ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDepot_Annee, nsmgr));
                        commentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDepot_Code, nsmgr));
                        commentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDepot_Sequence, nsmgr));
                        // The reassigned path is the same montant-salaires element, spelled with
                        // literal prefixes.
                        xpathDroits_MontantSalaires = string.Format("//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires");
                        // Each detail-droits node adds a block of three lines, reading its first
                        // three child nodes by position as base, rate and amount per rate.
                        XmlNodeList detailDroits = xmlDoc.SelectNodes(xpathDroits_DetailDroits, nsmgr);
                        if (detailDroits != null)
                        {
                            foreach (XmlNode node in detailDroits)
                            {
                                commentaire.AppendLine();
                                commentaire.Append("Base Imposition : ").AppendLine(node.ChildNodes[0].InnerText);
                                commentaire.Append("Taux : ").AppendLine(node.ChildNodes[1].InnerText);
                                commentaire.Append("Montant par taux: ").AppendLine(node.ChildNodes[2].InnerText);
                            }
                        }
                        // The amount lines show the raw XML text, unlike TPF and Salaire which
                        // hold the parsed decimals.
                        commentaire.AppendLine();
                        commentaire.Append("Montant Droits : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathDroits_MontantTotalTaxeCDC, nsmgr));
                        commentaire.Append("Montant Contribution de sécurité immobilière : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathDroits_MontantSalaires, nsmgr));
                        commentaire.Append("Montant Total Liquidation : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathDroits_MontantTotalLiquidation, nsmgr));
                        commentaire.Append("Montant du Reçu : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathDroits_MontantRECU, nsmgr));
                        // The trailing space after AppendLine starts the next line, so that line
                        // reads " <lib-regul-rejet> <date>".
                        commentaire.Append("Nature : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecision_Annee, nsmgr)).Append(" ");
                        commentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecision_Code, nsmgr)).Append(" ");
                        // The regularisation or rejection date is shown as a short date when
                        // DateTime.TryParse accepts it, otherwise verbatim.
                        sRemiseMention = XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecision_Sequence, nsmgr);
                        if (DateTime.TryParse(sRemiseMention, out dtDepot))
                            commentaire.AppendLine(dtDepot.ToShortDateString());
                        else
                            commentaire.AppendLine(sRemiseMention);
                        // The decision reference ends the comment without a trailing newline.
                        commentaire.Append("Références décision : ");
                        commentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathDroits_NatuMes, nsmgr)).Append(" ");
                        commentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathDroits_CodeAbMe, nsmgr)).Append(" ");
                        commentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathDroits_SeqAbMe, nsmgr));

                        // on recupère la date de remise de la mention
                        sRemiseMention = XMLHelper.GetXMLElementValue(xmlDoc, xpathDepot_DateRemiseDepot, nsmgr);
                        // DateMention is recomputed from the same date element as before, so it
                        // ends with the same value.
                        if (string.IsNullOrEmpty(sRemiseMention) == false)
                            formaliteDepot.DateMention = XmlConvert.ToDateTime(sRemiseMention, XmlDateTimeSerializationMode.Unspecified);
                        // These overwrite the enliassement-based Volume and Numero set earlier;
                        // the reference-dépôt values are what gets saved.
                        formaliteDepot.Volume = XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDepot_Annee, nsmgr) + XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDepot_Code, nsmgr);
                        formaliteDepot.Numero = XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDepot_Sequence, nsmgr);
                        // The assembled text replaces any earlier comment on the formalité.
                        formaliteDepot.Commentaires = commentaire.ToString();

                        string sintegrationCodeConservation = XMLHelper.GetXMLElementValue(xmlDoc, xpathEtiqCode_CodeSagesDepot, nsmgr);
                        // The code-sages of the reference dépôt sets the formalité's conservation
                        // name through SetNomSpf, with an empty string as the second argument.
                        formaliteDepot.SetNomSpf(sintegrationCodeConservation,"");

                        // Saved before the state check, so the formalité is updated even on the
                        // already-processed branch.
                        formaliteDepot.Save();

                        // Failed integer parses leave the year and sequence at 0 on the dépôt.
                        string sintegrationReferenceCode = XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDepot_Code, nsmgr);
                        int iintegrationAnneeReference;
                        int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDepot_Annee, nsmgr), out iintegrationAnneeReference);
                        int iintegrationNumeroReference;
                        int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDepot_Sequence, nsmgr), out iintegrationNumeroReference);

                        // A dépôt already at 15 keeps its integration fields; the file is still
                        // archived, and tracking records AcceptationATTRInitial instead of the
                        // typeflux passed in, after which the method returns.
                        if (depot.Etat == 15M)
                        {
                            retour = Historique.SauvegardeFlux(path, (int)depot.NumeroDossier, (int)depot.NumeroActe, string.Empty, (int)depot.Numero, typeflux, ref relativepath);
                            if (retour)
                                retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, string.Empty, ((int)Commun.TypeFlux.AcceptationATTRInitial).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)depot.NumeroActe, (int)depot.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, relativepath);
                            return retour;
                        }
                        else
                        {
                            // On first reception the integration references and code-sages are
                            // copied onto the dépôt together with the move to state 15.
                            depot.IntegrationNumeroReference = iintegrationNumeroReference;
                            depot.IntegrationReferenceCode = sintegrationReferenceCode;
                            depot.IntegrationAnneeReference = iintegrationAnneeReference;
                            depot.CodeSagesPublication = sintegrationCodeConservation;
                            // on passe l'état à integré
                            depot.Etat = 15M;
                            // The dépôt is linked to the formalité that was just saved, which may
                            // be newly created.
                            depot.ForNum = formaliteDepot.NumeroFormalite;
                            // The conservation name read from the lieu-depot element goes to
                            // LibelleSagesPublication.
                            depot.LibelleSagesPublication = libelleConserv;
                            //sauvegarde de l'état d'avancement de la formalité
                            retour = depot.Save();
                            // Each step runs only if the previous one returned true: dépôt save,
                            // then archive, then tracking.
                            if (retour)
                                retour = Historique.SauvegardeFlux(path, (int)depot.NumeroDossier, (int)depot.NumeroActe, string.Empty, (int)depot.Numero, typeflux, ref relativepath);
                            if(retour)
                                retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, string.Empty, ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)depot.NumeroActe, (int)depot.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, relativepath);                            
                        }
                    }
                }
            }
            // True also covers the case where the guards skipped all work.
            return retour;
        }

        /// <summary>
        /// Traite les réponses en provenance des CH pour la Salle des Publications (rejet a posteriori).
        /// </summary>
        /// <param name="docnum">le numero de document</param>
        /// <param name="path">le chemin vers le fichier flux</param>
        /// <param name="typeflux">le type de flux</param>
        /// <param name="xmlDoc">le xmldoc chargé</param>
        /// <param name="version">Version du projet</param>
        /// <returns>True si OK.</returns>
        public static bool TraitementRejet_ATTR(int docnum, string path, Commun.TypeFlux typeflux, XmlDocument xmlDoc, Commun.VersionProjet version)
        {
            // retour starts true, so when no dépôt is found or it has no formalité number nothing
            // is written and true is returned.
            bool retour = true;
            string relativePath = string.Empty;

            const string PREFIXFLUX = "flux";
            const string PREFIXAR = "mention_publication";

            // Base path ending in '/', so the composed paths read
            // ".../mention_publication:reference-depot/mention_publication:annee" and so on.
            string xpathMentionPublication_RefDepot = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-depot/", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathMentionPublication_RefDepot_Annee = string.Format("{0}{1}:annee", xpathMentionPublication_RefDepot, PREFIXAR);
            string xpathMentionPublication_RefDepot_Sequence = string.Format("{0}{1}:sequence", xpathMentionPublication_RefDepot, PREFIXAR);
            string xpathMentionPublication_RefDepot_Code = string.Format("{0}{1}:code", xpathMentionPublication_RefDepot, PREFIXAR);
            string xpathMentionPublication_RefDepot_CodeSages = string.Format("{0}{1}:code-sages", xpathMentionPublication_RefDepot, PREFIXAR);
            // Starts the search at any publication element, without requiring the flux root.
            string xpathMentionPublication_LibelleRegulRej = string.Format("//{0}:publication/{1}:lib-regul-rejet", PREFIXAR, PREFIXAR);
            string xpathMentionPublication_DateRegulRej = string.Format("//{0}:publication/{1}:date-regul-rejet", PREFIXAR, PREFIXAR);
            string xpathMentionPublication_RefDecision_Annee = string.Format("//{0}:publication/{1}:reference-decision/{2}:annee", PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathMentionPublication_RefDecision_Code = string.Format("//{0}:publication/{1}:reference-decision/{2}:code", PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathMentionPublication_RefDecision_Sequence = string.Format("//{0}:publication/{1}:reference-decision/{2}:sequence", PREFIXAR, PREFIXAR, PREFIXAR);
            // Base for the causes paths, again ending in '/'.
            string xpathEtiqueteReg = string.Format("//{0}:flux/{1}:mention-publication/{2}:causes/", PREFIXFLUX, PREFIXAR, PREFIXAR);
            string xpathEtiqueteRegLibelleCause = string.Format("{0}{1}:lib-causes", xpathEtiqueteReg, PREFIXAR);
            string xpathEtiqueteRegCauseRefus = string.Format("{0}{1}:causes-refus", xpathEtiqueteReg, PREFIXAR);
            string xpathMentionPublication_Droits_TaxeTaux = string.Format("//{0}:mention-publication/{1}:publication/{2}:droits/{3}:montant-total-droits", PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathMentionPublication_Droits_SalSecTaux = string.Format("//{0}:mention-publication/{1}:publication/{2}:droits/{3}:montant-salaires", PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);

            //chargement de la namespacemanager
            XmlNamespaceManager nsmgr = Commun.NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);

            // On recupère le dépot depuis son id.
            if (docnum > 0)
            {
                // Without a positive docnum or a matching dépôt the method returns true unchanged.
                Depot depot = Depot.GetDepotFromDocNum(docnum);
                if (depot != null)
                {
                    // on recherche la formalité par son numform pour en modifier les valeurs sinon on la crée.
                    Formalite formaliteDepot = null;
                    // A dépôt with no formalité number gets a new one first; the ForNum check just
                    // below then decides whether to continue.
                    if (depot.ForNum == 0) formaliteDepot = Formalite.CreateFormalite(depot);

                    if (depot.ForNum > 0M)
                    {
                        // Load only when nothing was created above, and create if the stored
                        // number no longer loads.
                        if (formaliteDepot == null) formaliteDepot = Formalite.LoadFormalite(depot.ForNum);
                        // Création de la formalité si pas disponible (cas UAT).
                        if (formaliteDepot == null) formaliteDepot = Formalite.CreateFormalite(depot);
                        if (formaliteDepot != null)
                        {
                            // la formalité de dépôt est radiée
                            formaliteDepot.Radiee = true;
                            // The dépôt's formalité is marked radiated and saved at once, on every
                            // path that reaches here.
                            formaliteDepot.Save();

                            string sintegrationCodeConservationRejet = XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RefDepot_CodeSages, nsmgr);
                            // A separate formalité with a new number from the formalités register
                            // records the rejection, copying names, acte data, writer and dépôt
                            // date from the dépôt's formalité.
                            Formalite formaliteRejet = Formalite.CreateFormalite();
                            formaliteRejet.NumeroFormalite = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                            formaliteRejet.Type = "REJ";

                            formaliteRejet.NumeroDocument = depot.NumeroDocument;
                            formaliteRejet.Titre = "REJET";
                            formaliteRejet.Nom1 = formaliteDepot.Nom1;
                            formaliteRejet.Nom2 = formaliteDepot.Nom2;
                            formaliteRejet.NumeroActe = formaliteDepot.NumeroActe;
                            formaliteRejet.DateActe = formaliteDepot.DateActe;
                            formaliteRejet.NomRedacteur = formaliteDepot.NomRedacteur;
                            formaliteRejet.SetNomSpf(sintegrationCodeConservationRejet,"");
                            // If the code-sages gives no conservation name, the dépôt formalité's
                            // name is used instead.
                            if (string.IsNullOrEmpty(formaliteRejet.NomConservation))
                                formaliteRejet.NomConservation = formaliteDepot.NomConservation;
                            formaliteRejet.DateDepot = formaliteDepot.DateDepot;
                            // The rejection formalité is marked final.
                            formaliteRejet.Definitif = true;

                            decimal tPF;
                            // Missing or unparsable amounts give 0 for TPF and Salaire.
                            decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_Droits_TaxeTaux, nsmgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out tPF);
                            formaliteRejet.TPF = tPF;

                            decimal salaire;
                            decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_Droits_SalSecTaux, nsmgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out salaire);
                            formaliteRejet.Salaire = salaire;

                            // on recupère le commentaire.
                            StringBuilder commentaire = new StringBuilder(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_LibelleRegulRej, nsmgr)).Append(" ");
                            // When the rejection date is present it is appended as a short date,
                            // and XmlConvert throws if it is not in xs:dateTime form; when absent,
                            // the label line gets no newline and the next line follows it
                            // directly.
                            string sRejetMention = XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_DateRegulRej, nsmgr);
                            if (string.IsNullOrEmpty(sRejetMention) == false)
                                commentaire.AppendLine(XmlConvert.ToDateTime(sRejetMention, XmlDateTimeSerializationMode.Unspecified).ToShortDateString());
                            // Each decision reference part goes on its own labelled line.
                            commentaire.Append("Référence décision année : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RefDecision_Annee, nsmgr));
                            commentaire.Append("Référence décision code : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RefDecision_Code, nsmgr));
                            commentaire.Append("Référence décision séquence : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RefDecision_Sequence, nsmgr));
                            formaliteRejet.Commentaires = commentaire.ToString();
                            // DateMention is set only when the rejection date is present.
                            if (string.IsNullOrEmpty(sRejetMention) == false)
                                formaliteRejet.DateMention = XmlConvert.ToDateTime(sRejetMention, XmlDateTimeSerializationMode.Unspecified);
                            // Volume and Numero come from the decision reference, not the dépôt
                            // reference.
                            formaliteRejet.Volume = XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RefDecision_Annee, nsmgr) + XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RefDecision_Code, nsmgr);
                            formaliteRejet.Numero = XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RefDecision_Sequence, nsmgr);

                            // The rejection formalité and the dépôt are saved before the state
                            // check, so the rejection formalité is created even when the dépôt is
                            // already at 15.
                            formaliteRejet.Save();
                            depot.Save();

                            StringBuilder causesrejet = new StringBuilder();
                            // Each causes-refus node contributes its full text followed by a
                            // newline.
                            XmlNodeList causesRefus = xmlDoc.SelectNodes(xpathEtiqueteRegCauseRefus, nsmgr);
                            if (causesRefus != null)
                            {
                                foreach (XmlNode node in causesRefus)
                                    causesrejet.Append(node.InnerText).Append(Environment.NewLine);
                            }

                            // The causes label opens the dépôt's error text below.
                            string libelleCodeConservationRejet = XMLHelper.GetXMLElementValue(xmlDoc, xpathEtiqueteRegLibelleCause, nsmgr);                        
                            string sintegrationCodeCauses = XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RefDepot_Code, nsmgr);
                            int numero;
                            // Failed parses leave the year and sequence at 0.
                            int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RefDepot_Annee, nsmgr), out numero);
                            int numeroasageCod;
                            int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RefDepot_Sequence, nsmgr), out numeroasageCod);

                            // A dépôt already at 15 stays there: the file is archived and tracked
                            // as RefusDefinitifATTR, and the method returns without setting state
                            // 13 or the error text.
                            if (depot.Etat == 15M)
                            {
                                retour = Historique.SauvegardeFlux(path, (int)depot.NumeroDossier, (int)depot.NumeroActe, string.Empty, (int)depot.Numero, typeflux, ref relativePath);
                                if (retour)
                                    retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, string.Empty, ((int)Commun.TypeFlux.RefusDefinitifATTR).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)depot.NumeroActe, (int)depot.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, relativePath);
                                return retour;
                            }

                            // The dépôt reference year, code and sequence and the code-sages go
                            // onto the dépôt's integration fields.
                            depot.IntegrationNumeroReference = numeroasageCod;
                            depot.IntegrationReferenceCode = sintegrationCodeCauses;
                            depot.IntegrationAnneeReference = numero;
                            depot.CodeSagesPublication = sintegrationCodeConservationRejet;
                            // Example: label "L" and causes "C1" + NewLine give "L - C1" +
                            // NewLine; only causes gives " - C1" + NewLine; both empty gives the
                            // fixed message about the paper return.
                            if (string.IsNullOrEmpty(libelleCodeConservationRejet) == false || string.IsNullOrEmpty(causesrejet.ToString()) == false)
                                depot.Error = string.Concat(libelleCodeConservationRejet, " - ", causesrejet.ToString());
                            else
                                depot.Error = "Vous trouverez les causes du rejet sur le retour papier";
                            // on passe l'état à Rejet après publication
                            depot.Etat = 13M;
                            // The rejection date is read again and stored in Drej only when
                            // present; XmlConvert throws on a value not in xs:dateTime form.
                            string sDateRejet = XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_DateRegulRej, nsmgr);
                            if (string.IsNullOrEmpty(sDateRejet) == false)
                                depot.Drej = XmlConvert.ToDateTime(sDateRejet, XmlDateTimeSerializationMode.Unspecified);
                            // ForNum points to the radiated dépôt formalité, not to the new
                            // rejection formalité.
                            depot.ForNum = formaliteDepot.NumeroFormalite;

                            //sauvegarde de l'état d'avancement de la formalité
                            retour = depot.Save();
                            // Save, archive and tracking run in sequence, each only after the
                            // previous one succeeded.
                            if (retour)
                                retour = Historique.SauvegardeFlux(path, (int)depot.NumeroDossier, (int)depot.NumeroActe, string.Empty, (int)depot.Numero, typeflux, ref relativePath);
                            // The tracking row uses the typeflux given by the caller.
                            if (retour)
                                retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, string.Empty, ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)depot.NumeroActe, (int)depot.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, relativePath);
                        }
                    }
                }
            }
            // True when the guards skipped all work or when every step succeeded.
            return retour;
        }

        /// <summary>
        /// Traite les réponses en provenance des CH pour un publication (changement)
        /// </summary>
        /// <param name="docnum">le numero de document</param>
        /// <param name="path">le chemin vers le fichier flux</param>
        /// <param name="typeflux">le type de flux</param>
        /// <param name="xmlDoc">le xmldoc chargé</param>
        /// <param name="version">Version du projet</param>
        /// <returns>True si OK.</returns>
        public static bool TraitementPublication_ATTR(int docnum, string path, Commun.TypeFlux typeflux, XmlDocument xmlDoc, Commun.VersionProjet version)
        {
            // False unless the dépôt is found with a formalité number and the later saves, archive
            // and tracking succeed.
            bool retour = false;
            string relativepath = string.Empty;

            const string PREFIXFLUX = "flux";
            const string PREFIXRE = "label";
            const string PREFIXAR = "mention_publication";

            // The label horodatage becomes the dépôt's DateAccept when present.
            string xpathlabel_horodatage = string.Format("//{0}:flux/{1}:label/{2}:horodatage", PREFIXFLUX, PREFIXRE, PREFIXRE);
            string xpathMentionPublication_DateDepot = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:date-depot/{4}:date-du-depot", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);

            string xpathMentionPublication_RenvIndicEnl_Annee = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-enliassement/{4}:annee", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathMentionPublication_RenvIndicEnl_Code = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-enliassement/{4}:code", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathMentionPublication_RenvIndicEnl_Sequence = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-enliassement/{4}:sequence", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathMentionPublication_Droits_TaxeTaux = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:droits/{4}:montant-total-droits", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathMentionPublication_Droits_SalSecTaux = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:droits/{4}:montant-salaires", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            // Code-sages is taken from the enliassement reference here, not from the dépôt
            // reference.
            string xpathetiquecode_code = string.Format("//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:code-sages");
            string xpathetiquecode_lib = string.Format("//flux:flux/mention_publication:mention-publication/mention_publication:conservateur/mention_publication:lib-conservateur");
            string xpathetiquecode_code2 = string.Format("//{0}:flux/{1}:mention-publication/{2}:conservateur/{3}:prenom-conservateur", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpathetiquecode_code3 = string.Format("//{0}:flux/{1}:mention-publication/{2}:conservateur/{3}:nom-conservateur", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpthmentionpublication_daterecup = string.Format("//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-depot/mention_publication:lib-date-depot");
            string xpthmentionpublication_datereel = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:date-depot/{4}:date-du-depot", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpthmentionpublication_libellie = string.Format("//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:lieu-depot/mention_publication:lib-lieu-depot");
            string xpthmentionpublication_conserva = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:lieu-depot/{4}:nom-conservation", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpthrefdepot_annee = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-depot/{4}:annee", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpthrefdepot_code = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-depot/{4}:code", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            string xpthrefdepot_sequence = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:reference-depot/{4}:sequence", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            // Selects the same montant-total-droits element as
            // xpathMentionPublication_Droits_TaxeTaux.
            string xpathMentionPublication_Droits_TaxeTaux2 = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:droits/{4}:montant-total-droits", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            // Selects montant-total-liquidation, shown as "Montant Total Liquidation".
            string xpathMentionPublication_Droits_SalSecTaux2 = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:droits/{4}:montant-total-liquidation", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            // Selects montant-du-recu, shown as "Montant du Reçu".
            string xpathMentionPublication_Droits_SalSecTa3 = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:droits/{4}:montant-du-recu", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);
            // Selects the detail-droits nodes, each giving a base, rate and amount block.
            string xpathRefDecision = string.Format("//{0}:flux/{1}:mention-publication/{2}:publication/{3}:droits/{4}:detail-droits", PREFIXFLUX, PREFIXAR, PREFIXAR, PREFIXAR, PREFIXAR);

            //chargement de la namespacemanager
            XmlNamespaceManager nsmgr = Commun.NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);

            // On recupère le dépot depuis son id.
            if (docnum > 0)
            {
                // A non-positive docnum or unknown dépôt leaves retour false.
                Depot depot = Depot.GetDepotFromDocNum(docnum);
                if (depot != null)
                {
                    if (docnum > 0)
                    {
                        // on recherche la formalité par son numform pour en modifier les valeurs sinon on la crée.
                        Formalite formaliteDepot;
                        // Same create-or-load rule as the other handlers: create when ForNum is 0,
                        // or when loading the stored number returns null.
                        if (depot.ForNum == 0) formaliteDepot = Formalite.CreateFormalite(depot);
                        else formaliteDepot = Formalite.LoadFormalite(depot.ForNum);
                        // Création de la formalité si pas disponible (cas UAT).
                        if (formaliteDepot == null) formaliteDepot = Formalite.CreateFormalite(depot);
                        // Continues only when the dépôt has a positive formalité number and a
                        // formalité object exists.
                        if (depot.ForNum > 0M && formaliteDepot != null)
                        {
                        // sinon on recupère les donnees dur la mention de formalité                           
                        string sPublicationMention = XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_DateDepot, nsmgr);
                        // DateTime.MinValue marks "no date" so the mention fields below are not
                        // overwritten when the element is absent.
                        DateTime dtPublicationMention = DateTime.MinValue;
                        if (string.IsNullOrEmpty(sPublicationMention) == false)
                        {
                            // XmlConvert throws on a value not in xs:dateTime form; a parsed date
                            // earlier than DateDepot pulls DateDepot back to it.
                            dtPublicationMention = XmlConvert.ToDateTime(sPublicationMention, XmlDateTimeSerializationMode.Unspecified);
                            if (formaliteDepot.DateDepot > dtPublicationMention)
                                formaliteDepot.DateDepot = dtPublicationMention;
                        }

                        // Volume joins the enliassement year and code with no separator; the
                        // sequence becomes the number.
                        string volumepublication = XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RenvIndicEnl_Annee, nsmgr) + XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RenvIndicEnl_Code, nsmgr);
                        string numeropublication = XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RenvIndicEnl_Sequence, nsmgr);

                        // An empty Volume marks the first publication, so the values fill
                        // DateMention, Volume and Numero; otherwise they go to the second-mention
                        // fields and the first mention is kept.
                        if (string.IsNullOrEmpty(formaliteDepot.Volume))
                        {
                            if (dtPublicationMention != DateTime.MinValue)
                                formaliteDepot.DateMention = dtPublicationMention;
                            formaliteDepot.Volume = volumepublication;
                            formaliteDepot.Numero = numeropublication;
                        }
                        else
                        {
                            if (dtPublicationMention != DateTime.MinValue)
                                formaliteDepot.Date2emeMention = dtPublicationMention;
                            // The second-mention Volume and Numero are written even when no date
                            // was found.
                            formaliteDepot.Volume2emeMention = volumepublication;
                            formaliteDepot.Numero2emeMention = numeropublication;
                        }

                        //on recupère les autres valeurs
                        decimal tPF;
                        // Missing or unparsable amounts store 0.
                        decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_Droits_TaxeTaux, nsmgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out tPF);
                        formaliteDepot.TPF = tPF;

                        decimal salaire;
                        decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_Droits_SalSecTaux, nsmgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out salaire);
                        formaliteDepot.Salaire = salaire;

                        // First comment line: conservateur label, first name and last name.
                        StringBuilder commentaire = new StringBuilder(XMLHelper.GetXMLElementValue(xmlDoc, xpathetiquecode_lib, nsmgr));
                        commentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathetiquecode_code2, nsmgr));
                        commentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathetiquecode_code3, nsmgr));

                        // The same date element is parsed again with DateTime.TryParse for
                        // display; unparsable text is shown as is.
                        sPublicationMention = XMLHelper.GetXMLElementValue(xmlDoc, xpthmentionpublication_datereel, nsmgr);
                        commentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpthmentionpublication_daterecup, nsmgr)).Append(" ");
                        DateTime dtRecep;
                        if (DateTime.TryParse(sPublicationMention, out dtRecep))
                            commentaire.AppendLine(dtRecep.ToShortDateString());
                        else
                            commentaire.AppendLine(sPublicationMention);
                        commentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpthmentionpublication_libellie, nsmgr)).Append(" ");
                        commentaire.AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpthmentionpublication_conserva, nsmgr));
                        string libelleConserv = string.Empty;
                        // The conservation name is kept for LibelleSagesPublication on the dépôt.
                        libelleConserv = XMLHelper.GetXMLElementValue(xmlDoc, xpthmentionpublication_conserva, nsmgr);
                        // Both reference lines read the reference-depot year, code and sequence.
                        commentaire.Append("Référence Dépôt ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpthrefdepot_annee, nsmgr));
                        commentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpthrefdepot_code, nsmgr));
                        commentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpthrefdepot_sequence, nsmgr));
                        commentaire.Append("Référence Enliassement ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpthrefdepot_annee, nsmgr));
                        commentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpthrefdepot_code, nsmgr));
                        commentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpthrefdepot_sequence, nsmgr));

                        // sans indiquer le namespace les XPath passent à côté des balises sages irch-droits:montant-salaires niveau hiérarchique inférieur des balises plus haut ..Droits_SalSecTaux2 + xpathMentionPublication_Droits_SalSecTa3
                        xpathMentionPublication_Droits_SalSecTaux = string.Format("//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires");
                        //capture des nodes <droits> et <liquidation>
                        XmlNodeList detailDroits = xmlDoc.SelectNodes(xpathRefDecision, nsmgr);
                        // Each detail-droits node adds three lines read from its first three child
                        // nodes by position.
                        if (detailDroits != null)
                        {
                            foreach (XmlNode node in detailDroits)
                            {
                                commentaire.AppendLine();
                                commentaire.Append("Base Imposition : ").AppendLine(node.ChildNodes[0].InnerText);
                                commentaire.Append("Taux : ").AppendLine(node.ChildNodes[1].InnerText);
                                commentaire.Append("Montant par taux: ").AppendLine(node.ChildNodes[2].InnerText);
                            }
                        }
                        commentaire.AppendLine();
                        // Raw XML amounts are shown, including total droits, salaires, liquidation
                        // and reçu.
                        commentaire.Append("Montant Droits : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_Droits_TaxeTaux2, nsmgr));
                        commentaire.Append("Montant Contribution de sécurité immobilière : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_Droits_SalSecTaux, nsmgr));
                        commentaire.Append("Montant Total Liquidation : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_Droits_SalSecTaux2, nsmgr));
                        commentaire.Append("Montant du Reçu : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_Droits_SalSecTa3, nsmgr));

                        // The conservation name is set from the enliassement code-sages, and the
                        // formalité and dépôt are saved before the state check below.
                        string sintegrationCodeConservation = XMLHelper.GetXMLElementValue(xmlDoc, xpathetiquecode_code, nsmgr);
                        formaliteDepot.SetNomSpf(sintegrationCodeConservation,"");
                        formaliteDepot.Commentaires = commentaire.ToString();
                        formaliteDepot.Save();
                        depot.Save();

                        //on recupère la date de record
                        sPublicationMention = XMLHelper.GetXMLElementValue(xmlDoc, xpathlabel_horodatage, nsmgr);
                        // Integration references come from the enliassement reference, unlike
                        // TraitementSIRG_ATTR which uses the dépôt reference; failed parses give
                        // 0.
                        string sintegrationReferenceCode = XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RenvIndicEnl_Code, nsmgr);
                        int iintegrationAnneeReference;
                        int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RenvIndicEnl_Annee, nsmgr), out iintegrationAnneeReference);
                        int iintegrationNumeroReference;
                        int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathMentionPublication_RenvIndicEnl_Sequence, nsmgr), out iintegrationNumeroReference);

                        // A dépôt already at 15 keeps its fields; only archiving and a
                        // PublicationRegularisationATTR tracking row happen, and the method
                        // returns.
                        if (depot.Etat == 15M)
                        {
                            retour = Historique.SauvegardeFlux(path, (int)depot.NumeroDossier, (int)depot.NumeroActe, string.Empty, (int)depot.Numero, typeflux, ref relativepath);
                            if (retour == true)
                                retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, string.Empty, ((int)Commun.TypeFlux.PublicationRegularisationATTR).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)depot.NumeroActe, (int)depot.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, relativepath);
                            return retour;
                        }
                        else
                        {
                            // On first publication the enliassement references and code-sages are
                            // copied onto the dépôt.
                            depot.IntegrationNumeroReference = iintegrationNumeroReference;
                            depot.IntegrationReferenceCode = sintegrationReferenceCode;
                            depot.IntegrationAnneeReference = iintegrationAnneeReference;
                            depot.CodeSagesPublication = sintegrationCodeConservation;
                            // sPublicationMention now holds the label horodatage; XmlConvert
                            // throws when it is present but not in xs:dateTime form.
                            if (string.IsNullOrEmpty(sPublicationMention) == false)
                                depot.DateAccept = XmlConvert.ToDateTime(sPublicationMention, XmlDateTimeSerializationMode.Unspecified);
                            // on passe l'état à integré Mention de publication
                            depot.Etat = 15M;
                            // Dmen copies the formalité's DateMention, which on a second
                            // publication still holds the first mention's date.
                            depot.Dmen = formaliteDepot.DateMention;
                            depot.ForNum = formaliteDepot.NumeroFormalite;
                            depot.LibelleSagesPublication = libelleConserv;

                            //sauvegarde de l'état d'avancement de la formalité
                            retour = depot.Save();
                            // Archive and tracking run only after the dépôt save succeeded, and
                            // the tracking row uses the caller's typeflux.
                            if (retour == true)
                                retour = Historique.SauvegardeFlux(path, (int)depot.NumeroDossier, (int)depot.NumeroActe, string.Empty, (int)depot.Numero, typeflux, ref relativepath);
                            if (retour == true)
                                retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, string.Empty, ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)depot.NumeroActe, (int)depot.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, relativepath);
                        }
                        }
                    }
                }
            }
            // False when the guards skipped all work.
            return retour;
        }

        /// <summary>
        /// Traite les retours en provenance des CH pour un refus.
        /// </summary>
        /// <param name="docnum">le numero de document</param>
        /// <param name="path">le chemin vers le fichier flux</param>
        /// <param name="typeflux">le type de flux</param>
        /// <param name="xmlDoc">le xmldoc chargé</param>
        /// <param name="version">Version du projet</param>
        /// <returns>True si OK.</returns>
        public static bool TraitementRefus_ATTR(int docnum, string path, Commun.TypeFlux typeflux, XmlDocument xmlDoc, Commun.VersionProjet version)
        {
            // retour starts true, so a missing dépôt or formalité number returns true with nothing
            // written.
            bool retour = true;
            string relativePath = string.Empty;

            const string PREFIXFLUX = "flux";
            const string PREFIXAR = "mention_refus";

            // Base path ending in '/', so the composed paths read
            // ".../mention_refus:numero-refus/mention_refus:annee" and so on.
            string xpathRefCode_XLL = string.Format("//{0}:flux/{1}:mention-refus/{2}:numero-refus/", PREFIXFLUX, PREFIXAR, PREFIXAR);
            string xpathRefCode_Annee = string.Format("{0}{1}:annee", xpathRefCode_XLL, PREFIXAR);
            string xpathRefCode_Sequence = string.Format("{0}{1}:sequence", xpathRefCode_XLL, PREFIXAR);
            string xpathRefCode_Code = string.Format("{0}{1}:code", xpathRefCode_XLL, PREFIXAR);
            // The format has two placeholders; the third argument is ignored, giving
            // "//flux:flux/mention_refus:mention-refus/".
            string xpathRefCode_Libelle = string.Format("//{0}:flux/{1}:mention-refus/", PREFIXFLUX, PREFIXAR, PREFIXAR);
            string xpathRefCode_LibelleCauses = string.Format("{0}{1}:lib-causes", xpathRefCode_Libelle, PREFIXAR);
            string xpathRefCode_CausesRefus = string.Format("{0}{1}:causes-refus", xpathRefCode_Libelle, PREFIXAR);
            string xpathRefCode_DateRefus = string.Format("//{0}:flux/{1}:mention-refus/{2}:date-refus", PREFIXFLUX, PREFIXAR, PREFIXAR);
            //Code auto numérique de la conservation de rattachement
            string xpathRefCode_CodeAutoNumeConR = string.Format("//flux:flux/mention_refus:mention-refus/mention_refus:numero-refus/mention_refus:code-sages");            

            //chargement de la namespacemanager
            XmlNamespaceManager nsmgr = Commun.NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);

            // On recupère le dépot depuis son id.
            if (docnum > 0)
            {
                // A non-positive docnum or unknown dépôt leaves retour true.
                Depot depot = Depot.GetDepotFromDocNum(docnum);
                if (depot != null)
                {
                    // on recherche la formalité par son numform pour en modifier les valeurs sinon on la crée.
                    Formalite formaliteDepot;
                    // Same create-or-load rule as the other handlers.
                    if (depot.ForNum == 0) formaliteDepot = Formalite.CreateFormalite(depot);
                    else formaliteDepot = Formalite.LoadFormalite(depot.ForNum);
                    // Création de la formalité si pas disponible (cas UAT).
                    if (formaliteDepot == null) formaliteDepot = Formalite.CreateFormalite(depot);
                    // Si le NumForm ou le NumFormR est >0
                    if (depot.ForNum > 0M && formaliteDepot != null)
                    {
                        // The dépôt formalité is marked renewed and saved immediately, before the
                        // refusal is read.
                        formaliteDepot.Renouvellee = true;
                        formaliteDepot.Save();

                        string sRefuMention_DateRefus = XMLHelper.GetXMLElementValue(xmlDoc, xpathRefCode_DateRefus, nsmgr);
                        // Default DateTime is kept when date-refus is absent; a present value not
                        // in xs:dateTime form makes XmlConvert throw.
                        DateTime dtRefuMention_DateRefus = new DateTime();
                        if (string.IsNullOrEmpty(sRefuMention_DateRefus) == false)
                            dtRefuMention_DateRefus = XmlConvert.ToDateTime(sRefuMention_DateRefus, XmlDateTimeSerializationMode.Unspecified);

                        // on récupère les données de la formalité de refus
                        string sintegrationCodeConservation = XMLHelper.GetXMLElementValue(xmlDoc, xpathRefCode_CodeAutoNumeConR, nsmgr);
                        // A separate formalité of type "REF" with a new register number records
                        // the refusal, copying names, acte data and writer from the dépôt
                        // formalité.
                        Formalite formaliteRefus = Formalite.CreateFormalite();
                        formaliteRefus.NumeroFormalite = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                        formaliteRefus.Type = "REF";

                        formaliteRefus.NumeroDocument = depot.NumeroDocument;
                        formaliteRefus.Titre = "REFUS";
                        formaliteRefus.Nom1 = formaliteDepot.Nom1;
                        formaliteRefus.Nom2 = formaliteDepot.Nom2;
                        formaliteRefus.NumeroActe = formaliteDepot.NumeroActe;
                        formaliteRefus.DateActe = formaliteDepot.DateActe;
                        formaliteRefus.NomRedacteur = formaliteDepot.NomRedacteur;
                        // The conservation name comes from the refusal code-sages, falling back to
                        // the dépôt formalité's name when empty.
                        formaliteRefus.SetNomSpf(sintegrationCodeConservation,"");
                        if (string.IsNullOrEmpty(formaliteRefus.NomConservation))
                            formaliteRefus.NomConservation = formaliteDepot.NomConservation;
                        // The refusal date doubles as this formalité's dépôt date, and is the
                        // default DateTime when absent.
                        formaliteRefus.DateDepot = dtRefuMention_DateRefus;

                        // on recupère le commentaire
                        StringBuilder commentaire = new StringBuilder("Refus : ").AppendLine();
                        // The causes label follows the "Refus :" heading, then the refusal year,
                        // code and sequence each on its own line.
                        commentaire.AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefCode_LibelleCauses, nsmgr));
                        commentaire.Append("Numéro refus année :").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefCode_Annee, nsmgr));
                        commentaire.Append("Numéro refus code :").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefCode_Code, nsmgr));
                        commentaire.Append("Numéro refus séquence :").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefCode_Sequence, nsmgr));                        
                        formaliteRefus.Commentaires = commentaire.ToString();

                        // The refusal formalité is saved before the dépôt changes.
                        formaliteRefus.Save();
                        
                        XmlNodeList causesRefus = xmlDoc.SelectNodes(xpathRefCode_CausesRefus, nsmgr);
                        // commentaire2 collects the short causes for depot.Error and commentaire22
                        // the long ones for depot.ErrorLong.
                        StringBuilder commentaire2 = new StringBuilder();
                        StringBuilder commentaire22 = new StringBuilder();
                        if (causesRefus != null)
                        {
                            foreach (XmlNode node in causesRefus)
                            {
                                // Only Version2009 splits each cause into short and long parts;
                                // other versions append the whole node text to the short causes.
                                if ((int)version == (int)Commun.VersionProjet.Version2009)
                                {
                                    // En 2009, si la cause est longue, la description est contenue
                                    // sur les 2 élements suivants :
                                    //  <causes-court-refus> suivi d'un éventuelle <causes-refus-long>
                                    string lastCause = string.Empty;
                                    // Example: children court "A", long "A-long", court "B" give
                                    // short text NewLine+"A"+NewLine+NewLine+"B"+NewLine and long
                                    // text "A"+NewLine+"A-long"+NewLine+NewLine.
                                    foreach (XmlNode xmlSub in node.ChildNodes)
                                    {
                                        if (xmlSub.LocalName.Equals("causes-court-refus"))
                                        {
                                            lastCause = xmlSub.InnerText;
                                            commentaire2.AppendLine().AppendLine(lastCause);
                                        }
                                        if (xmlSub.LocalName.Equals("causes-refus-long"))
                                        {                                            
                                            commentaire22.AppendLine(lastCause).AppendLine(xmlSub.InnerText).AppendLine();
                                            // Clearing lastCause means a second long element with
                                            // no new short one is headed by an empty line.
                                            lastCause = string.Empty;
                                        }
                                    }
                                }
                                else
                                    commentaire2.Append(node.InnerText).Append(Environment.NewLine);
                            }
                        }

                        // The causes label is read again to open the error text.
                        string libelleConserv = XMLHelper.GetXMLElementValue(xmlDoc, xpathRefCode_LibelleCauses, nsmgr);
                        string sintegrationCodeCauses = XMLHelper.GetXMLElementValue(xmlDoc, xpathRefCode_Code, nsmgr);
                        int numero;
                        // Failed parses leave the year and sequence at 0.
                        int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefCode_Annee, nsmgr), out numero);
                        int numeroasageCod;
                        int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefCode_Sequence, nsmgr), out numeroasageCod);
                        // The refusal date is stored and the state moved to 14 on every pass, with
                        // no already-processed check as in the publication handlers.
                        depot.DateRefus = dtRefuMention_DateRefus;
                        // on passe l'état à Accepté avec retour négatif 
                        depot.Etat = 14M;
                            // The refusal number parts and code-sages replace the dépôt's
                            // integration references.
                            depot.IntegrationNumeroReference = numeroasageCod;
                            depot.IntegrationReferenceCode = sintegrationCodeCauses;
                            depot.IntegrationAnneeReference = numero;
                            depot.CodeSagesPublication = sintegrationCodeConservation;
                        // Error is the causes label, " - ", then the short causes; ErrorLong takes
                        // the long descriptions.
                        depot.Error =string.Concat(libelleConserv,  " - ",  commentaire2.ToString());
                        depot.ErrorLong = commentaire22.ToString();
                        // The dépôt stays linked to its original formalité, not to the refusal
                        // formalité.
                        depot.ForNum = formaliteDepot.NumeroFormalite;

                        // on sauvegarde l'état d'avancement de la formalité
                        retour = depot.Save();
                        // Archive and tracking run only after a successful dépôt save, and
                        // tracking uses the caller's typeflux.
                        if (retour)
                            retour =Historique.SauvegardeFlux(path, (int)depot.NumeroDossier, (int)depot.NumeroActe, string.Empty, (int)depot.Numero, typeflux, ref relativePath);
                        if (retour)
                            retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, string.Empty, ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)depot.NumeroActe, (int)depot.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, relativePath);
                    }
                }
            }
            // True also when the guards skipped all work.
            return retour;
        }

        /// <summary>
        /// Traite les retours en provenance des CH pour un accusé de Réception Inexploitable.
        /// </summary>
        /// <param name="docnum">le numero de document</param>
        /// <param name="path">le chemin vers le fichier flux</param>
        /// <param name="typeflux">le type de flux</param>
        /// <param name="xmlDoc">le xmldoc chargé</param>
        /// <param name="version">Version du projet</param>
        /// <returns>True si OK.</returns>
        public static bool TraitementAR_ATTR(int docnum, string path, Commun.TypeFlux typeflux, XmlDocument xmlDoc, Commun.VersionProjet version)
        {
            // isOk starts true, so a non-positive docnum or unknown dépôt returns true with
            // nothing written.
            bool isOk = true;
            // Stays empty; it fills the error text slot of the tracking row.
            string errorMessage = string.Empty;
            string relativePath = string.Empty;

            const string PREFIXFLUX = "flux";
            const string PREFIXRE = "label";
            const string PREFIXANO = "ar_inexploit";

            string xpathlabel_horodatage = string.Format("//{0}:flux/{1}:label/{2}:horodatage", PREFIXFLUX, PREFIXRE, PREFIXRE);
            // Matches ano elements at any depth, not only under the flux root.
            string xpath_ano = string.Format("//{0}:ano", PREFIXANO);            

            //chargement de la namespacemanager
            XmlNamespaceManager nsmgr = Commun.NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);

            // On recupère le dépot depuis son id.
            if (docnum > 0)
            {
                // Without a dépôt nothing is written and the method returns true.
                Depot depot = Depot.GetDepotFromDocNum(docnum);
                if (depot != null)
                {
                    //On recupère l'element date de remise
                    DateTime remiseRecepExec = new DateTime();
                    // The label horodatage becomes DateRefus; XmlConvert throws when present but
                    // not in xs:dateTime form, and an absent value leaves the default DateTime.
                    string sremiseRecepExec = XMLHelper.GetXMLElementValue(xmlDoc, xpathlabel_horodatage, nsmgr);
                    if (string.IsNullOrEmpty(sremiseRecepExec) == false)
                        remiseRecepExec = XmlConvert.ToDateTime(sremiseRecepExec, XmlDateTimeSerializationMode.Unspecified);

                    // Each anomaly's full text becomes one line of the remark stored as the dépôt
                    // error.
                    XmlNodeList TagAnomalie = xmlDoc.SelectNodes(xpath_ano, nsmgr);
                    StringBuilder Remarque = new StringBuilder();
                    if (TagAnomalie != null)
                    {
                        foreach (XmlNode node in TagAnomalie)
                        {
                            Remarque.Append(node.InnerText).Append(Environment.NewLine);
                        }
                    }

                    //On sauvegarde l'état d'avancement de la formalité                  
                    depot.DateRefus = remiseRecepExec;
                    // The dépôt moves to state 19 on every call that finds it, whatever its
                    // current state.
                    depot.Etat = 19M;
                    // The remark passes through TraitementRetourCommon.SQLString before being
                    // stored on the dépôt.
                    depot.Error = TraitementRetourCommon.SQLString(Remarque.ToString());                    
                    // The outcome is false as soon as saving, archiving or tracking fails.
                    isOk = depot.Save();

                    if (isOk)
                        isOk = Historique.SauvegardeFlux(path, (int)depot.NumeroDossier, (int)depot.NumeroActe, string.Empty, (int)depot.Numero, typeflux, ref relativePath);
                    // The tracking row carries error code 0 and the empty errorMessage; the
                    // anomalies appear only in depot.Error.
                    if (isOk)
                        isOk = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, string.Empty, ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)depot.NumeroActe, (int)depot.NumeroDossier, 0, errorMessage, ParametresIni.DernierConnecte, relativePath);                    
                }
            }

            // False only when one of the save, archive or tracking steps reported failure.
            return isOk;
        }

        #endregion
    }
}

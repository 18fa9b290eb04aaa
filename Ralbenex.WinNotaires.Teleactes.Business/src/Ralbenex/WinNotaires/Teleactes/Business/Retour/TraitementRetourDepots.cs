/*
 * Applies XML return files for deposits to the local records: payment notices and payment errors
 * found by scanning configured folders, and integration receipts, publication mentions,
 * rejections, refusals and non-exploitable receipts passed in as loaded XML documents. Each
 * handler reads values by XPath, with the namespace manager and sometimes the paths chosen by
 * VersionProjet. It then updates the Ddevir payment row, the deposit (Depot or DepotActeVente),
 * its requis rows or its Formalite, and may create a second REJ or REF formalite. After the record
 * is saved, Historique.SauvegardeFlux archives the file and fills a relative path by ref, and that
 * path goes into a Tahist history row. In most handlers archiving runs only when the save
 * succeeded and the history row only when archiving did, so the returned boolean reports whether
 * that chain completed.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml;
using System.IO;

using Ralbenex.WinNotaires.Teleactes.Common.XML;
using Ralbenex.WinNotaires.Teleactes.Business.Formalites;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;

using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Data;

namespace Ralbenex.WinNotaires.Teleactes.Business.Retour
{
    /// <summary>
    /// Static class with no fields. Every method works only from its arguments, the records it
    /// loads and saves, and the static settings read from Parametres and ParametresIni, so calls do
    /// not depend on each other's order.
    /// </summary>
    public static class TraitementRetourDepots
    {
        /// <summary>
        /// Traite le retour d'AO sans vérification du mnt
        /// </summary>
        /// <param name="depot"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool TraitementAO(DepotActeVente depot, string path, TraitementRetourRequis.AOIncompatibleDelegate evt)
        {
            // Uses the deposit's own NumeroVirement, cast to int, as the Ddevir number and passes
            // reUseAOP false, so the Ddevir row is looked up, updated and the file archived. The
            // core method calls evt with the notice amount whenever evt is non-null, and returns
            // false without changing anything when evt answers false; pass null to skip that
            // check.
            return TraitementAO((int)depot.NumeroVirement, path, depot, evt, false);
        }

        /// <summary>
        /// Traite le retour d'AO sans vérification du mnt
        /// </summary>
        /// <param name="depot"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool TraitementAO(int numeroVirement, DepotActeVente depot, string path, TraitementRetourRequis.AOIncompatibleDelegate evt)
        {
            // Same as the overload above, except that the Ddevir number is supplied separately and
            // may differ from depot.NumeroVirement. reUseAOP is false, so a missing Ddevir row
            // makes the call return false and nothing is updated.
            return TraitementAO(numeroVirement, path, depot, evt, false);
        }

        /// <summary>
        ///  Traite le retour d'AO avec vérification du mnt
        /// </summary>
        /// <param name="numeroVirement"></param>
        /// <param name="depot"></param>
        /// <param name="path"></param>
        /// <param name="evt"></param>
        /// <param name="reUseAOP">=true si on utilise un ddevir existant</param>
        /// <returns></returns>
        public static bool TraitementAO(int numeroVirement, DepotActeVente depot, string path, TraitementRetourRequis.AOIncompatibleDelegate evt, bool reUseAOP)
        {
            // Public entry that forwards reUseAOP; putting path before depot in the argument list
            // is what selects the private core overload. With reUseAOP true the Ddevir row is
            // neither required nor modified and the file is not archived. The history rows then
            // receive dataAo.PathRelative as GetDataAo left it.
            return TraitementAO(numeroVirement, path, depot, evt, reUseAOP);
        }

        /// <summary>
        /// Trait 'AOP' ou 'AOPE'
        /// </summary>
        /// <param name="numeroVirement"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private static bool TraitementAO(int numeroVirement, string path)
        {
            // Entry used by the folder scan in TraitementRetourAO. With no deposit and no
            // delegate, the amount check is skipped, the deposit is found from the Ddevir row's
            // VirNum, and no DDEP67 history rows are written.
            return TraitementAO(numeroVirement, path, null, null, false);
        }

        /// <summary>
        /// Traite le retour d'AO
        /// </summary>
        /// <param name="virNum"></param>
        /// <param name="path"></param>
        /// <param name="depot"></param>
        /// <param name="evt"></param>
        /// <returns></returns>
        private static bool TraitementAO(int virNum, string path, DepotActeVente depot, TraitementRetourRequis.AOIncompatibleDelegate evt, bool reUseAOP)
        {
            // Starts true so that only an unknown TypeAO (the switch's default) skips the record
            // updates. It is set back to false before any database work, and the archiving step
            // and the last history write decide its final value.
            bool result = true;
            // Placeholder values. Each recognised TypeAO overwrites both, and an unrecognised one
            // never reaches the code that reads them.
            EtatDepot etatDepot = EtatDepot.ReceptionAvisOpererNegatif;
            EtatRequis etatRequis = EtatRequis.ReceptionAvisOpererNegatif;

            // The namespace manager is built on the still-empty document's name table before
            // loading. The TA2007 set is used for every payment notice, whatever version the other
            // flows use.
            XmlDocument retourXmlDoc = new XmlDocument();
            XmlNamespaceManager xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(retourXmlDoc);

            // Load throws on a missing file or malformed XML. Nothing is caught here, so the
            // exception goes to the caller; the folder scan's catch turns it into a false result.
            retourXmlDoc.Load(path);
            // GetDataAo fills TypeAO, Montant, the bank fields and the transfer fields used below.
            // Montant uses '.' as its decimal mark and is parsed after that mark is replaced by
            // the current culture's separator: "125.50" becomes "125,50" under a comma culture and
            // parses to 125.50. decimal.Parse throws on empty or non-numeric text. When evt
            // answers false, the method returns false before any record or file is touched.
            DataAO dataAo = DataAO.GetDataAo(retourXmlDoc, xmlNsMgr);

            //On Traite pas les AO d'un montant <> du montant saisi 
            if (evt != null && !evt(decimal.Parse(dataAo.Montant.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))))
                return false;

            // Maps the two-letter notice code to four values: the deposit state, the requis state,
            // the payment state stored in Ddevir, and the TypeFlux used for archiving and history.
            // Matching is exact and case-sensitive, so "ok" or a null code falls to default.
            switch (dataAo.TypeAO)
            {
                // Positive notice. UpdateDepotBdd stamps DateReceptionAOP for this code only.
                case "OK":
                    etatDepot = EtatDepot.PreuveDeViremenRecue;
                    etatRequis = EtatRequis.PreuveDeViremenRecue;
                    dataAo.EtatVirement = EtatVirement.AOPRecu;
                    dataAo.TypeFlux = TypeFlux.AOP;
                    break;

                // Negative notice. UpdateDepotBdd stamps DateRefusAOP for this code only.
                case "KO":
                    etatDepot = EtatDepot.ReceptionAvisOpererNegatif;
                    etatRequis = EtatRequis.ReceptionAvisOpererNegatif;
                    dataAo.EtatVirement = EtatVirement.AONRecu;
                    dataAo.TypeFlux = TypeFlux.AON;
                    break;

                // No date field is stamped for AT or BA; only the states and the bank and transfer
                // fields change.
                case "AT":
                    etatDepot = EtatDepot.PreuveDeVirementAttenteRecue;
                    etatRequis = EtatRequis.PreuveDeVirementAttenteRecue;
                    dataAo.EtatVirement = EtatVirement.AOATRecu;
                    dataAo.TypeFlux = TypeFlux.AOAttente;
                    break;

                case "BA":
                    etatDepot = EtatDepot.PreuveDeVirementBaseAlerteRecue;
                    etatRequis = EtatRequis.PreuveDeVirementBaseAlerteRecue;
                    dataAo.EtatVirement = EtatVirement.AOBArecu;
                    dataAo.TypeFlux = TypeFlux.AOBaseAlerte;
                    break;

                // Unknown code: result false skips every update. The Ddevir row, the deposit and
                // the history are left as they were, and the file is not archived.
                default:
                    result = false;
                    break;
            }
            if (result)
            {
                // Reset so that each early exit below (no Ddevir row, no deposit) reports false.
                // The value becomes true again only through the archiving branch and the final
                // history write.
                result = false;
                // The lookup also runs when reUseAOP is true, but its value is then unused,
                // because the condition below lets the reuse path through without a row.
                Ddevir ddeVir = Ddevir.GetDdevir(virNum);
                //Traitement de l'AO RIB 3FI, AOPE ou AOP formule simple
                if ((ddeVir != null) || reUseAOP)
                {
                    // Normal path: the Ddevir row takes the payment state from the switch and is
                    // saved at once, before the deposit is examined. It therefore stays updated
                    // even when no deposit is found or the deposit was already processed.
                    if (!reUseAOP)
                    {
                        ddeVir.Etat = (int)dataAo.EtatVirement;
                        ddeVir.Save();
                        // A null deposit is the folder-scan case. The generic Depot is found by
                        // the Ddevir row's VirNum, then reloaded as a DepotActeVente by its
                        // Numero. If either lookup fails, the deposit stays null and the method
                        // returns false.
                        if (depot == null)
                        {
                            Depot dep = Depot.GetDepotFromVirNum(ddeVir.VirNum);
                            if (dep != null)
                                depot = DepotActeVente.Load(dep.Numero);
                        }
                    }
                    
                    // Deposits already at or past PreuveDeViremenRecue in the enum order are not
                    // modified. For them the else branch passes the file to
                    // TraitementRetourCommon.HistoriseAONonTraite and returns that call's result
                    // instead.
                    if (depot != null)
                    {
                        // controles AO deja traite
                        if (depot.Etat < EtatDepot.PreuveDeViremenRecue)
                        {
                            // The deposit is saved with the notice's state and bank data before
                            // the requis rows are moved, the file is archived or any history is
                            // written. If a later step fails, this save stays in place.
                            UpdateDepotBdd(depot, etatDepot, dataAo);

                            // Requis rows are linked by deposit number. A deposit with Numero 0 or
                            // below therefore skips both the requis state update here and the
                            // per-requis history rows below.
                            if (depot.Numero > 0)
                                TraitementRetourCommon.UpdateRequisDeDepot(depot.Numero, etatRequis);

                            // SauvegardeFlux archives the file under the deposit's dossier and
                            // acte and writes the relative archive path into dataAo.PathRelative
                            // by ref; every history row below uses that path. The reuse path skips
                            // archiving and counts as success.
                            if (!reUseAOP)
                                result = Historique.Historique.SauvegardeFlux(path, (int)depot.NumeroDossier, (int)depot.NumeroActe, string.Empty, 0, dataAo.TypeFlux, ref dataAo.PathRelative);
                            else
                                result = true;
                            
                            if (result)
                            {
                                if (depot.Numero > 0)
                                {
                                    // Each requis of the deposit gets its own history rows: a
                                    // DDEP67 row first when evt was given, then a row with the
                                    // notice's TypeFlux. The return values inside this loop are
                                    // not checked; only the deposit-level row at the end sets the
                                    // result.
                                    RequisCollection requiscoll = RequisCollection.FromDepNum(depot.Numero);
                                    foreach (Requis requis in requiscoll)
                                    {
                                        // Each row uses the timestamp format yyyyMMddHHmmss, error
                                        // code 0 and an empty label, with an id taken from
                                        // WinnotTools.GetID on each call.
                                        if (evt != null)
                                            Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                                (int)requis.NumeroDocument, string.Empty, ((int)TypeFlux.DDEP67).ToString(),
                                                DateTime.Now.ToString("yyyyMMddHHmmss"), (int)requis.NumeroActe, (int)requis.NumeroDossier,
                                                0, string.Empty, ParametresIni.DernierConnecte, dataAo.PathRelative);

                                        // Keyed by the requis document number, acte and dossier,
                                        // so each requis keeps its own trace of the notice.
                                        Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                            (int)requis.NumeroDocument, string.Empty, ((int)dataAo.TypeFlux).ToString(),
                                            DateTime.Now.ToString("yyyyMMddHHmmss"), (int)requis.NumeroActe, (int)requis.NumeroDossier,
                                            0, string.Empty, ParametresIni.DernierConnecte, dataAo.PathRelative);
                                    }
                                }

                                // The same pair of rows is written for the deposit itself, keyed
                                // by its NumeroDocument, with the DDEP67 row again only when evt
                                // was given.
                                if (evt != null)
                                    Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                        (int)depot.NumeroDocument, string.Empty, ((int)TypeFlux.DDEP67).ToString(),
                                        DateTime.Now.ToString("yyyyMMddHHmmss"), (int)depot.NumeroActe, (int)depot.NumeroDossier,
                                        0, string.Empty, ParametresIni.DernierConnecte, dataAo.PathRelative);

                                // On the normal path, this last history write decides what the
                                // method returns.
                                result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                    (int)depot.NumeroDocument, string.Empty, ((int)dataAo.TypeFlux).ToString(),
                                    DateTime.Now.ToString("yyyyMMddHHmmss"), (int)depot.NumeroActe, (int)depot.NumeroDossier,
                                    0, string.Empty, ParametresIni.DernierConnecte, dataAo.PathRelative);
                            }
                        }
                        else
                            return TraitementRetourCommon.HistoriseAONonTraite(depot, path, dataAo);
                    }
                }
            }
            // True only for a known code with a Ddevir row (or the reuse flag), a deposit still
            // below the positive state, successful archiving (or reuse) and a successful final
            // history write. Otherwise the result is false, or the HistoriseAONonTraite result for
            // an already processed deposit.
            return result;
        }

        /// <summary>
        /// Copies the notice into the deposit object and persists it with one Save, whose result is
        /// not passed back. Usager.Rib_usager and VirementCDC are dereferenced without checks, so
        /// the deposit must be loaded with them.
        /// </summary>
        private static void UpdateDepotBdd(DepotActeVente depot, EtatDepot etatDepot, DataAO dataAo)
        {
            // Si reçu positif on met a jour la date de réception 
            if (dataAo.TypeAO.Equals("OK"))
                depot.DateReceptionAOP = DateTime.Now;
            else if (dataAo.TypeAO.Equals("KO"))
                depot.DateRefusAOP = DateTime.Now;

            // The state comes from the caller's switch, not from TypeAO, so the caller must pass
            // the state that matches the notice code.
            depot.Etat = etatDepot;
            // The payer's RIB fields are replaced by the ones reported in the notice, even when
            // they differ from those entered before.
            depot.Usager.Rib_usager.Code_banque = dataAo.Banque;
            depot.Usager.Rib_usager.Code_guichet = dataAo.Guichet;
            depot.Usager.Rib_usager.Compte = dataAo.Compte;
            depot.Usager.Rib_usager.Domiciliation = dataAo.Domiciliation;
            // Transfer date and label are copied as GetDataAo returned them.
            depot.VirementCDC.Date = dataAo.DateVirement;
            depot.VirementCDC.Libelle = dataAo.Libelle;

            // Pour la decimale erreur de conversion dans la bdd on employé replace
            depot.VirementCDC.Montant = decimal.Parse(dataAo.Montant.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)).ToString();
            // The notice number and external reference overwrite any earlier values.
            depot.VirementCDC.Numero = dataAo.NumeroAO;
            depot.VirementCDC.Reference_externe = dataAo.RefExterne;
            // Persists all the assignments above at once.
            depot.Save();
        }

        /// <summary>
        /// Traite le retour d'un Avis de Paiement (AO)
        /// </summary>
        /// <returns></returns>
        public static bool TraitementRetourAO()
        {
            // Starts true, so a run with no folder or no matching file reports true. Each
            // processed file overwrites result, so the returned value reflects the last file
            // handled in the last folder that had one.
            bool result = true;
            String filename;
            int ddeVirnum;
            string numDptId;
            // Only the first character of this identifier is used. It must equal the first
            // character of the number token in a file name for that file to be processed.
            string numDptIdNouv = Parametres.IDWinnot.ToString();
            string[] nameTocken;

            //Traitement des nouveux AO
            if (Directory.Exists(Parametres.RepertoireDesAO))
            {
                // Only *.xml files directly in the folder are examined. GetFiles returns a fixed
                // array, so files that appear during the loop are not picked up.
                foreach (string sXmlPath in Directory.GetFiles(Parametres.RepertoireDesAO, "*.xml"))
                {
                    // File names are compared without their extension.
                    filename = Path.GetFileNameWithoutExtension(sXmlPath);
                    // Case-sensitive prefix test against the three configured masks and the
                    // literal prefixes. Any other file is ignored and leaves result unchanged.
                    if (filename.StartsWith(Parametres.MasqueAODepotTA)
                        || filename.StartsWith(Parametres.MasqueAOAtteTA)
                        || filename.StartsWith(Parametres.MasqueAOServitudeTA)
                        || filename.StartsWith("TELEACTES_PUB_")
                        || filename.StartsWith("TELEACTES_PUB_V3_")
                        || filename.StartsWith("TELEACTES_PUB_V4_"))   
                    {
                        // Example: the name "P_Q_712345_R" splits into four tokens. The token
                        // before the last, "712345", carries the identifier character followed by
                        // the Ddevir number.
                        nameTocken = filename.Split('_');                        
                        try
                        {
                            // At least three tokens are required, so that the token before the
                            // last is never the first one.
                            if (nameTocken.Length > 2)
                            {
                                numDptId = nameTocken[nameTocken.Length - 2];

                                // If the identifier's text is "7", the token "712345" passes
                                // because its first character is '7', and the rest, "12345",
                                // becomes Ddevir number 12345. A token starting with another
                                // character gives false. An empty token throws here, and the catch
                                // below turns that into false.
                                if (numDptId[0].Equals(numDptIdNouv[0]))
                                {
                                    // int.Parse throws on non-digit text, which the catch turns
                                    // into false.
                                    ddeVirnum = int.Parse(numDptId.Substring(1));
                                    // Takes the folder-scan path of TraitementAO: no deposit is
                                    // passed and no amount check runs.
                                    result = TraitementAO(ddeVirnum, sXmlPath);
                                }
                                else
                                    result = false;
                            }
                            else
                                result = false;
                        }
                        catch
                        {
                            // Any exception from parsing the name, loading the XML or the database
                            // work is swallowed, and the scan moves on to the next file.
                            result = false;
                        }
                    }
                }
            }
            //Traitement des anciens AO
            if (Directory.Exists(Parametres.RepertoireReceptionTAV2005))
            {
                // Older files: only the three configured masks count, compared ignoring case under
                // the current culture. The Ddevir number is the last token, read with TryParse and
                // without the identifier-character check: "MASK_X_123" gives 123. Files whose last
                // token is not an integer are skipped without changing result.
                foreach (string sXmlPath in Directory.GetFiles(Parametres.RepertoireReceptionTAV2005, "*.xml"))
                {
                    filename = Path.GetFileNameWithoutExtension(sXmlPath);
                    try
                    {
                        if (filename.StartsWith(Parametres.MasqueAODepotTA, StringComparison.CurrentCultureIgnoreCase)
                            || filename.StartsWith(Parametres.MasqueAOAtteTA, StringComparison.CurrentCultureIgnoreCase)
                            || filename.StartsWith(Parametres.MasqueAOServitudeTA, StringComparison.CurrentCultureIgnoreCase))
                        {
                            nameTocken = filename.Split('_');
                            if (nameTocken.Length > 2 && int.TryParse(nameTocken[nameTocken.Length - 1], out ddeVirnum))
                                result = TraitementAO(ddeVirnum, sXmlPath);
                        }
                    }
                    catch
                    {
                        // Exceptions, including those thrown inside TraitementAO, mark result
                        // false and the scan continues with the next file.
                        result = false;
                    }
                }
            }
            // Traitement des erreurs de virement automatique
            if (Directory.Exists(Parametres.RepertoireDesErreursDeVirement))
            {

                // Payment-error files follow the same naming rules as the first folder but go to
                // TraitementAOErr. A name with two tokens or fewer is skipped without touching
                // result.
                foreach (string sXmlPath in Directory.GetFiles(Parametres.RepertoireDesErreursDeVirement, "*.xml"))
                {
                    filename = Path.GetFileNameWithoutExtension(sXmlPath);
                    if (filename.StartsWith(Parametres.MasqueAODepotTA)
                        || filename.StartsWith(Parametres.MasqueAOAtteTA)
                        || filename.StartsWith(Parametres.MasqueAOServitudeTA)
                        || filename.StartsWith("TELEACTES_PUB_")
                        || filename.StartsWith("TELEACTES_PUB_V3_")
                        || filename.StartsWith("TELEACTES_PUB_V4_"))
                    {

                        nameTocken = filename.Split('_');
                        try
                        {
                            if (nameTocken.Length > 2)
                            {
                                numDptId = nameTocken[nameTocken.Length - 2];

                                if (numDptId[0].Equals(numDptIdNouv[0]))
                                {
                                    ddeVirnum = int.Parse(numDptId.Substring(1));
                                    // The number is parsed from the name exactly as in the first
                                    // folder: the identifier character first, the Ddevir number
                                    // after it.
                                    result = TraitementAOErr(ddeVirnum, sXmlPath);
                                }
                                else
                                    result = false;
                            }
                        }
                        catch
                        {
                            result = false;
                        }
                    }
                }
            }
            // Reflects only the last file processed; earlier failures are overwritten by later
            // successes.
            return result;
        }

        /// <summary>
        /// Handles one payment-error file: reads the error code and text and marks the Ddevir row.
        /// It then either moves the linked deposit on and archives the file as DDEF67, or, for a
        /// deposit already at state 7 or beyond, archives it as DDOF67 through
        /// AOErreurNonTraitable.
        /// </summary>
        private static bool TraitementAOErr(int ddeVirnum, string sXmlPath)
        {
            // Stays false unless a Ddevir row and its deposit are found and the archiving path
            // succeeds.
            bool result = false;
            int codeErreur;
            string pathRelative = string.Empty;

            XmlDocument retourXmlDoc = new XmlDocument();
            // The TA2007 namespaces supply the intp prefix used by both queries below.
            XmlNamespaceManager xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(retourXmlDoc);
            retourXmlDoc.Load(sXmlPath);

            // The code is the code attribute of the first Erreur element in the file. If there is
            // none, SelectSingleNode gives null and reading InnerText throws; the caller's catch
            // reports that as false.
            string codeErr = retourXmlDoc.SelectSingleNode("//intp:Erreur/@code", xmlNsMgr).InnerText;
            // codeErreur stays 0 when the attribute is not an integer, while the raw text is still
            // stored in Ddevir.Codeerr.
            int.TryParse(codeErr, out codeErreur);
            // InnerText gathers the text of the element and all its descendants but not its
            // attributes, so the code is not part of the label.
            string libelleErreur = retourXmlDoc.SelectSingleNode("//intp:Erreur", xmlNsMgr).InnerText;

            Ddevir ddeVir = Ddevir.GetDdevir(ddeVirnum);

            if (ddeVir != null)
            {
                //Traitement de l'AO RIB 3FI, AOPE ou AOP formule simple
                ddeVir.Etat = 7;
                // The Ddevir state has just been set to 7, whatever it was before; the raw code
                // text is stored next to it.
                ddeVir.Codeerr = codeErr;
                // Apostrophes become spaces and Environment.NewLine sequences are removed:
                // "l'ordre", a newline and "refusé" give "l ordrerefusé". The history row below
                // still receives the unmodified label.
                ddeVir.Liberr = libelleErreur.Replace("'", " ").Replace(Environment.NewLine, string.Empty);
                ddeVir.Save();

                // The deposit is found through the Ddevir row's own VirNum, not the number parsed
                // from the file name.
                Depot depot = Depot.GetDepotFromVirNum(ddeVir.VirNum);
                // A null filing skips both branches below, since there is nothing to archive it
                // against.
                if (depot != null && depot.Etat < 7)
                {
                    // A deposit below state 7 is moved to state 6 and DateAOPositif is stamped
                    // with the current time. The Save result is not checked, and archiving runs
                    // regardless.
                    depot.DateAOPositif = DateTime.Now;
                    depot.Etat = 6;
                    depot.Save();

                    // pathRelative starts empty and receives the archive path by ref for the
                    // history row.
                    result = Historique.Historique.SauvegardeFlux(sXmlPath, (int)depot.NumeroDossier, (int)depot.NumeroActe, string.Empty, 0, TypeFlux.DDEF67, ref pathRelative);
                    // The history row carries the numeric code (0 if unparsable) and the original,
                    // uncleaned label.
                    if (result)
                        result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                            (int)depot.NumeroDocument, string.Empty, ((int)TypeFlux.DDEF67).ToString(),
                            DateTime.Now.ToString("yyyyMMddHHmmss"), (int)depot.NumeroActe, (int)depot.NumeroDossier,
                            codeErreur, libelleErreur, ParametresIni.DernierConnecte, pathRelative);
                }
                else if (depot != null)
                    return AOErreurNonTraitable(depot, sXmlPath, codeErreur, libelleErreur, pathRelative);
            }
            // False when no Ddevir row or no deposit is found, or when archiving or the history
            // write fails.
            return result;
        }

        /// <summary>
        /// For an error file whose deposit is already at state 7 or above: the deposit is left
        /// unchanged, and the file is only archived as DDOF67 and traced with its error code and
        /// label. pathRelative is a local copy that SauvegardeFlux fills before the history write.
        /// </summary>
        private static bool AOErreurNonTraitable(Depot depot, string sXmlPath, int icodeErreur, string libelleErreur, string pathRelative)
        {
            bool result = Historique.Historique.SauvegardeFlux(sXmlPath, (int)depot.NumeroDossier, (int)depot.NumeroActe, string.Empty, 0, TypeFlux.DDOF67, ref pathRelative);
            if (result)
                result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                    (int)depot.NumeroDocument, string.Empty, ((int)TypeFlux.DDOF67).ToString(),
                    DateTime.Now.ToString("yyyyMMddHHmmss"), (int)depot.NumeroActe, (int)depot.NumeroDossier,
                    icodeErreur, libelleErreur, ParametresIni.DernierConnecte, pathRelative);

            return result;
        }

        /// <summary>
        /// Integration receipt: stores the integration date, sets the deposit to
        /// EnvoyePrisEnCompteParFIDJI, then archives the file, writes the history row and updates
        /// the posted formalite. All three version branches use the same XPath; only the namespace
        /// manager changes.
        /// </summary>
        public static bool TraitementRIDepot(int docnum,string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            // Starts false, like the publication handler and unlike the SIRG, rejection, refusal
            // and AR handlers. A non-positive docnum, an unknown deposit or a missing formalite
            // therefore all report failure.
            bool result = false;
            string pathRelative = string.Empty;
            string xpathid;
            
            XmlNamespaceManager xmlNsMgr;

            if (version == VersionProjet.Version2009)
            {
                xpathid = "//flux:flux/ar_integration:accuse-reception-integration/ar_integration:date-integration";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                xpathid = "//flux:flux/ar_integration:accuse-reception-integration/ar_integration:date-integration";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                xpathid = "//flux:flux/ar_integration:accuse-reception-integration/ar_integration:date-integration";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            // A docnum of 0 or below matches no deposit, so nothing is loaded or written.
            if (docnum > 0)
            {
                Depot dep = Depot.GetDepotFromDocNum(docnum);
                if (dep != null)
                {
                    Formalite formalite;
                    // Formalite resolution shared with the mention handlers: number 0 creates one
                    // from the deposit, otherwise the stored one is loaded, and a failed load also
                    // creates one.
                    if (dep.ForNum == 0)
                        formalite = Formalite.CreateFormalite(dep);
                    else
                        formalite = Formalite.LoadFormalite(dep.ForNum);

                    if (formalite == null)
                        formalite = Formalite.CreateFormalite(dep);

                    // dep.ForNum is tested after creation. If creating from the deposit leaves
                    // ForNum at 0, nothing further happens and the method returns false.
                    if (dep.ForNum > 0 && formalite != null)
                    {
                        // The date is parsed with DateTime.TryParse under the current culture. An
                        // empty or unparsable value leaves DateTime.MinValue, which is then saved
                        // as the integration date.
                        string date = XMLHelper.GetXMLElementValue(xmlDoc, xpathid, xmlNsMgr);
                        DateTime dateTemp = new DateTime();
                        if (!string.IsNullOrEmpty(date))
                            DateTime.TryParse(date, out dateTemp);

                        dep.DateInt = dateTemp; // Mise à jour de la date d'intégration
                        dep.Etat = (int)EtatDepot.EnvoyePrisEnCompteParFIDJI;
                        // Written back so the deposit points at the formalite actually used,
                        // including a newly created one.
                        dep.ForNum = formalite.NumeroFormalite;

                        // Save, archive and history run in that order, each only when the previous
                        // step returned true.
                        result = dep.Save();

                        if (result)
                            result = Historique.Historique.SauvegardeFlux(path, (int)dep.NumeroDossier, (int)dep.NumeroActe, string.Empty, (int)dep.Numero, typeflux, ref pathRelative);

                        if (result)
                        {
                            result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                docnum, string.Empty, ((int)typeflux).ToString(),
                                DateTime.Now.ToString("yyyyMMddHHmmss"), (int)dep.NumeroActe, (int)dep.NumeroDossier,
                                0, string.Empty, ParametresIni.DernierConnecte, pathRelative);
                            if (result)
                            {
                                // Follow-up updates for the posted formalite. They run only after
                                // the history write succeeds, their results do not change the
                                // returned value, and the state update receives the same
                                // integration date, or MinValue when none was read.
                                SendCommon.UpdateTaHistFormalitePost(typeflux, pathRelative, dep.Numero, string.Empty, ((int)typeflux).ToString(), 0, string.Empty);
                                SendCommon.UpdateEtatFormalitePost(dep.Numero, dateTemp);
                            }
                        }
                    }
                }
            }

            // False unless the save, the archiving and the history write all succeeded.
            return result;
        }

        /// <summary>
        /// Publication mention handled with explicit paths. It updates the formalite (mention date,
        /// volume, number, amounts, a formatted comment, name from code-sages). Then, unless the
        /// deposit is already Integre, it stores the references on the deposit and sets it to
        /// Integre before archiving and history. The version branches differ only in the code-sages
        /// path, which is empty for 2008 and 2007, and in the namespace manager.
        /// </summary>
        public static bool TraitementSIRGDepot(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            // Starts true, so a non-positive docnum, an unknown deposit or an unusable formalite
            // all report success with nothing written.
            bool result = true;
            string pathRelative = string.Empty;
            string xpathnumero, xpathannee, xpathcode, xpathseq;
            string xpathmontant, xpatholdsalaires, xpathconservateur, xpathprenom, xpathnom, xpathlibdate, xpathdatedepot,
                   xpathlieudepot, xpathnomconserv;
            string xpathrefannee, xpathrefcode, xpathrefseq, xpathcodesages;
            string xpathdroits, xpathtotltax, xpathtotrecu, xpathlignedroits, xpathNature, xpathLibRej, xpathDateRej, xpathRefDecAnnee, xpathRefDecCode, xpathRefDecSeq;
            XmlNamespaceManager xmlNsMgr;

            if (version == VersionProjet.Version2009)
            {
                // xpathnumero reads date-du-depot, the same node as xpathdatedepot; it feeds
                // DateMention.
                xpathnumero = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-depot/mention_publication:date-du-depot";
                xpathannee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:annee";
                xpathcode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:code";
                xpathseq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:sequence";
                // Only the 2009 branch has a code-sages path, under reference-depot.
                xpathcodesages = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code-sages";

                xpathmontant = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits";
                xpatholdsalaires = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires";

                xpathconservateur = "//flux:flux/mention_publication:mention-publication/mention_publication:conservateur/mention_publication:lib-conservateur";
                xpathprenom = "//flux:flux/mention_publication:mention-publication/mention_publication:conservateur/mention_publication:prenom-conservateur";
                xpathnom = "//flux:flux/mention_publication:mention-publication/mention_publication:conservateur/mention_publication:nom-conservateur";
                
                xpathlibdate = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-depot/mention_publication:lib-date-depot";
                xpathdatedepot = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-depot/mention_publication:date-du-depot";
                
                xpathlieudepot = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:lieu-depot/mention_publication:lib-lieu-depot";
                xpathnomconserv = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:lieu-depot/mention_publication:nom-conservation";
                
                xpathrefannee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:annee";
                xpathrefcode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code";
                xpathrefseq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:sequence";
                
                // xpathtotltax reads the same node as xpathmontant, xpathtotrecu reads
                // montant-total-liquidation and xpathdroits reads montant-du-recu.
                xpathtotltax = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits";
                xpathtotrecu = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-liquidation";
                xpathdroits = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-du-recu";
                
                xpathlignedroits = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:detail-droits";
                
                xpathNature = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:nature";
                xpathLibRej = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:lib-regul-rejet";
                xpathDateRej = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-regul-rejet";
                xpathRefDecAnnee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-decision/mention_publication:annee";
                xpathRefDecCode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-decision/mention_publication:code";
                xpathRefDecSeq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-decision/mention_publication:sequence";

                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                xpathnumero = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-depot/mention_publication:date-du-depot";
                xpathannee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:annee";
                xpathcode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:code";
                xpathseq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:sequence";
                // There is no code-sages path in 2008. The empty path is still passed to the
                // lookup further down, and SetNomSpf receives whatever that lookup returns.
                xpathcodesages = string.Empty;

                xpathmontant = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits";
                xpatholdsalaires = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires";


                xpathconservateur = "//flux:flux/mention_publication:mention-publication/mention_publication:conservateur/mention_publication:lib-conservateur";
                xpathprenom = "//flux:flux/mention_publication:mention-publication/mention_publication:conservateur/mention_publication:prenom-conservateur";
                xpathnom = "//flux:flux/mention_publication:mention-publication/mention_publication:conservateur/mention_publication:nom-conservateur";

                xpathlibdate = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-depot/mention_publication:lib-date-depot";
                xpathdatedepot = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-depot/mention_publication:date-du-depot";

                xpathlieudepot = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:lieu-depot/mention_publication:lib-lieu-depot";
                xpathnomconserv = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:lieu-depot/mention_publication:nom-conservation";

                xpathrefannee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:annee";
                xpathrefcode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code";
                xpathrefseq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:sequence";

                xpathtotltax = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits";
                xpathtotrecu = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-liquidation";
                xpathdroits = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-du-recu";

                xpathlignedroits = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:detail-droits";
                
                xpathNature = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:nature";
                xpathLibRej = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:lib-regul-rejet";
                xpathDateRej = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-regul-rejet";
                xpathRefDecAnnee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-decision/mention_publication:annee";
                xpathRefDecCode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-decision/mention_publication:code";
                xpathRefDecSeq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-decision/mention_publication:sequence";

                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                xpathnumero = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-depot/mention_publication:date-du-depot";
                xpathannee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:annee";
                xpathcode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:code";
                xpathseq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:sequence";
                xpathcodesages = string.Empty;

                xpathmontant = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits";
                xpatholdsalaires = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires";


                xpathconservateur = "//flux:flux/mention_publication:mention-publication/mention_publication:conservateur/mention_publication:lib-conservateur";
                xpathprenom = "//flux:flux/mention_publication:mention-publication/mention_publication:conservateur/mention_publication:prenom-conservateur";
                xpathnom = "//flux:flux/mention_publication:mention-publication/mention_publication:conservateur/mention_publication:nom-conservateur";

                xpathlibdate = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-depot/mention_publication:lib-date-depot";
                xpathdatedepot = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-depot/mention_publication:date-du-depot";

                xpathlieudepot = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:lieu-depot/mention_publication:lib-lieu-depot";
                xpathnomconserv = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:lieu-depot/mention_publication:nom-conservation";

                xpathrefannee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:annee";
                xpathrefcode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code";
                xpathrefseq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:sequence";

                xpathtotltax = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits";
                xpathtotrecu = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-liquidation";
                xpathdroits = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-du-recu";

                xpathlignedroits = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:detail-droits";

                xpathNature = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:nature";
                xpathLibRej = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:lib-regul-rejet";
                xpathDateRej = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-regul-rejet";
                xpathRefDecAnnee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-decision/mention_publication:annee";
                xpathRefDecCode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-decision/mention_publication:code";
                xpathRefDecSeq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-decision/mention_publication:sequence";

                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            if (docnum > 0)
            {
                Depot dep = Depot.GetDepotFromDocNum(docnum);
                if (dep != null)
                {
                    Formalite formalite;
                    if (dep.ForNum == 0)
                        formalite = Formalite.CreateFormalite(dep);
                    else
                        formalite = Formalite.LoadFormalite(dep.ForNum);

                    if (formalite == null)
                        formalite = Formalite.CreateFormalite(dep);

                    if (dep.ForNum > 0 && formalite != null)//On a ecrit le formalite.akifor dans requis.fornum
                    {
                        // Renouvellee is set in memory here and persisted with the other formalite
                        // fields by the Save further down.
                        formalite.Renouvellee = true;

                        // XmlConvert.ToDateTime needs XML Schema date text and throws on anything
                        // else; nothing catches it here. When the deposit date is later than the
                        // mention date, it is lowered to the mention date, so afterwards DateDepot
                        // is not later than DateMention.
                        var sDateMention = XMLHelper.GetXMLElementValue(xmlDoc, xpathnumero, xmlNsMgr);
                        if (!String.IsNullOrEmpty(sDateMention))
                        {
                            formalite.DateMention = XmlConvert.ToDateTime(sDateMention, XmlDateTimeSerializationMode.Unspecified);
                            if (formalite.DateDepot > formalite.DateMention)
                                formalite.DateDepot = formalite.DateMention;
                        }

                        // Copied even when the element was missing; the deposit then receives the
                        // formalite's earlier DateMention.
                        dep.DateAccept = formalite.DateMention;
                        // Volume is the enliassement year text followed directly by its code, with
                        // no separator: "12" and "P" give "12P". Numero is the enliassement
                        // sequence as text.
                        formalite.Volume = XMLHelper.GetXMLElementValue(xmlDoc, xpathannee, xmlNsMgr) + XMLHelper.GetXMLElementValue(xmlDoc, xpathcode, xmlNsMgr);
                        formalite.Numero = XMLHelper.GetXMLElementValue(xmlDoc, xpathseq, xmlNsMgr);
                        
                        decimal montant;

                        // TryParse leaves 0 when the element is missing or invalid. The replace
                        // turns '.' into the current culture's decimal separator, as in UpdateDepotBdd.
                        decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathmontant, xmlNsMgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out montant);
                        // Total duties, 0 when the element is missing or invalid; for example
                        // "310.20" becomes 310.20 under a comma culture.
                        formalite.TPF = montant;
                        decimal salaires;
                        decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpatholdsalaires, xmlNsMgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out salaires);
                        // montant-salaires is parsed the same way and falls back to 0 on the same
                        // cases.
                        formalite.Salaire = salaires;

                        // The comment text is built in this order: conservateur label and names;
                        // date label with the deposit date; place and conservation name; deposit
                        // reference; enliassement reference; one block per duty line; totals;
                        // nature and rejection label with its date; decision references.
                        StringBuilder sbCommentaire = new StringBuilder(XMLHelper.GetXMLElementValue(xmlDoc, xpathconservateur, xmlNsMgr));
                        sbCommentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathprenom, xmlNsMgr));
                        sbCommentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathnom, xmlNsMgr));
                        sDateMention = XMLHelper.GetXMLElementValue(xmlDoc, xpathdatedepot, xmlNsMgr);
                        sbCommentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathlibdate, xmlNsMgr)).Append(" ");
                        DateTime dateTemp;
                        // A date that parses under the current culture is printed in short date
                        // format; otherwise the raw text is kept as it is.
                        if (DateTime.TryParse(sDateMention, out dateTemp))
                            sbCommentaire.AppendLine(dateTemp.ToShortDateString());
                        else
                            sbCommentaire.AppendLine(sDateMention);

                        sbCommentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathlieudepot, xmlNsMgr)).Append(" ");
                        sbCommentaire.AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathnomconserv, xmlNsMgr));
                        string spfName = string.Empty;
                        // The conservation name is kept apart so it can be stored as the deposit's
                        // LibelleSagesPublication.
                        spfName = XMLHelper.GetXMLElementValue(xmlDoc, xpathnomconserv, xmlNsMgr);

                        sbCommentaire.Append("Référence Dépôt ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefannee, xmlNsMgr));
                        sbCommentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefcode, xmlNsMgr));
                        sbCommentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefseq, xmlNsMgr));

                        // All three reference paths are switched to reference-enliassement, which
                        // is the same for every version. The next lines therefore print the
                        // enliassement reference using the same variables that printed the deposit
                        // reference.
                        if (version == VersionProjet.Version2008)
                        {
                            xpathrefannee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:annee";
                            xpathrefcode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:code";
                            xpathrefseq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:sequence";
                        }
                        else if (version == VersionProjet.Version2009)
                        {
                            xpathrefannee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:annee";
                            xpathrefcode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:code";
                            xpathrefseq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:sequence";
                        }
                        else
                        {
                            xpathrefannee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:annee";
                            xpathrefcode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:code";
                            xpathrefseq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:sequence";
                        }

                        sbCommentaire.Append("Référence Enliassement ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefannee, xmlNsMgr));
                        sbCommentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefcode, xmlNsMgr));
                        sbCommentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefseq, xmlNsMgr));

                        // xpatholdsalaires gets the same montant-salaires path in every branch, so
                        // the amount printed below matches formalite.Salaire.
                        if (version == VersionProjet.Version2008)
                            xpatholdsalaires = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires";
                        else if (version == VersionProjet.Version2009)
                            xpatholdsalaires = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires";
                        else
                            xpatholdsalaires = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires";


                        // Each detail-droits node adds a blank line and three lines. Their values
                        // are its first, second and third child nodes, read by position, not by
                        // name.
                        XmlNodeList xmlNNdeds = xmlDoc.SelectNodes(xpathlignedroits, xmlNsMgr);
                        if (xmlNNdeds != null)
                        {
                            foreach (XmlNode nod in xmlNNdeds)
                            {
                                sbCommentaire.AppendLine();
                                sbCommentaire.Append("Base Imposition : ").AppendLine(nod.ChildNodes[0].InnerText);
                                sbCommentaire.Append("Taux : ").AppendLine(nod.ChildNodes[1].InnerText);
                                sbCommentaire.Append("Montant par taux: ").AppendLine(nod.ChildNodes[2].InnerText);
                            }
                        }
                        sbCommentaire.AppendLine();
                        sbCommentaire.Append("Montant Droits : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathtotltax, xmlNsMgr));
                        sbCommentaire.Append("Montant Contribution de sécurité immobilière : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpatholdsalaires, xmlNsMgr));
                        sbCommentaire.Append("Montant Total Liquidation : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathtotrecu, xmlNsMgr));
                        sbCommentaire.Append("Montant du Reçu : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathdroits, xmlNsMgr));

                        // AppendLine ends the nature line, and the following space starts the next
                        // line, which holds the rejection label and its date.
                        sbCommentaire.Append("Nature : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathNature, xmlNsMgr)).Append(" ");
                        sbCommentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathLibRej, xmlNsMgr)).Append(" ");
                        sDateMention = XMLHelper.GetXMLElementValue(xmlDoc, xpathDateRej, xmlNsMgr);
                        if (DateTime.TryParse(sDateMention, out dateTemp))
                            sbCommentaire.AppendLine(dateTemp.ToShortDateString());
                        else
                            sbCommentaire.AppendLine(sDateMention);

                        // The decision reference ends the text with no final line break.
                        sbCommentaire.Append("Références décision : ");
                        sbCommentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecAnnee, xmlNsMgr)).Append(" ");
                        sbCommentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecCode, xmlNsMgr)).Append(" ");
                        sbCommentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecSeq, xmlNsMgr));

                        sDateMention = XMLHelper.GetXMLElementValue(xmlDoc, xpathnumero, xmlNsMgr);
                        if (!String.IsNullOrEmpty(sDateMention))
                            formalite.DateMention = XmlConvert.ToDateTime(sDateMention, XmlDateTimeSerializationMode.Unspecified);

                        formalite.Volume = XMLHelper.GetXMLElementValue(xmlDoc, xpathannee, xmlNsMgr) + XMLHelper.GetXMLElementValue(xmlDoc, xpathcode, xmlNsMgr);
                        formalite.Numero = XMLHelper.GetXMLElementValue(xmlDoc, xpathseq, xmlNsMgr);
                        formalite.Commentaires = sbCommentaire.ToString();
                        // The enliassement code becomes the deposit's IntegrationReferenceCode.
                        string sNumSagesPub = XMLHelper.GetXMLElementValue(xmlDoc, xpathcode, xmlNsMgr);

                        int iAnneeRef, iNumRef;
                        // Year and sequence of the enliassement reference, 0 when absent or
                        // non-numeric.
                        int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathannee, xmlNsMgr), out iAnneeRef);
                        int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathseq, xmlNsMgr), out iNumRef);

                        string codesages = XMLHelper.GetXMLElementValue(xmlDoc, xpathcodesages, xmlNsMgr);
                        // The office name is resolved from the code-sages read just above; in 2008
                        // and 2007 that lookup used the empty path.
                        formalite.SetNomSpf(codesages, "");
                        // The formalite is saved before the deposit state is checked, so its
                        // updates persist even for a deposit that is already Integre.
                        formalite.Save();

                        // Dépôt déjà publié : on historise seulement le flux
                        if (dep.Etat == (int)EtatDepot.Integre)
                        {
                            // Already integrated deposit: the file is archived and the history row
                            // uses the literal flow code "58" instead of typeflux. The deposit
                            // itself is not changed.
                            result = Historique.Historique.SauvegardeFlux(path, (int)dep.NumeroDossier, (int)dep.NumeroActe, string.Empty, (int)dep.Numero, typeflux, ref pathRelative);

                            if (result)
                                result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                    docnum, string.Empty, "58",
                                    DateTime.Now.ToString("yyyyMMddHHmmss"), (int)dep.NumeroActe, (int)dep.NumeroDossier,
                                    0, string.Empty, ParametresIni.DernierConnecte, pathRelative);
                            return result;
                        }

                        // First integration: the enliassement references, code-sages, state
                        // Integre, formalite number and office name are stored on the deposit.
                        // Save, archive and history then run in turn.
                        dep.IntegrationNumeroReference = iNumRef;
                        dep.IntegrationReferenceCode = sNumSagesPub;
                        dep.IntegrationAnneeReference = iAnneeRef;
                        dep.CodeSagesPublication = codesages;
                        dep.Etat = (int)EtatDepot.Integre;
                        dep.ForNum = formalite.NumeroFormalite;
                        dep.LibelleSagesPublication = spfName;
                        result = dep.Save();

                        if (result)
                            result = Historique.Historique.SauvegardeFlux(path, (int)dep.NumeroDossier, (int)dep.NumeroActe, string.Empty, (int)dep.Numero, typeflux, ref pathRelative);

                        if (result)
                        {
                            result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                docnum, string.Empty, ((int)typeflux).ToString(),
                                DateTime.Now.ToString("yyyyMMddHHmmss"), (int)dep.NumeroActe, (int)dep.NumeroDossier,
                                0, string.Empty, ParametresIni.DernierConnecte, pathRelative);
                        }
                    }
                }
            }

            // True also when nothing matched, since result starts true.
            return result;
        }

        /// <summary>
        /// Rejection mention: the deposit's formalite is flagged Radiee, and a new REJ formalite is
        /// built from it and from the flow. The deposit then gets the rejection causes, references,
        /// date and state EnvoyeRejete before archiving and history. Paths are the same for every
        /// version except code-sages, which exists only in 2009, under reference-depot.
        /// </summary>
        public static bool TraitementRejetDepot(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            // Starts true, so a non-positive docnum or an unknown deposit reports success with
            // nothing changed.
            bool result = true;
            string pathRelative = string.Empty;

            string xpathrefdepot = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/";
            string xpathrefannee = xpathrefdepot + "mention_publication:annee";
            string xpathrefseq = xpathrefdepot + "mention_publication:sequence";
            string xpathcode = xpathrefdepot + "mention_publication:code";
            string xpathcodesages;

            // These paths begin with //mention_publication:publication, so they match that element
            // anywhere in the document, not only under flux.
            string xpathLibRej = "//mention_publication:publication/mention_publication:lib-regul-rejet";
            string xpathDateRej = "//mention_publication:publication/mention_publication:date-regul-rejet";
            string xpathRefDecAnnee = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:annee";
            string xpathRefDecCode = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:code";
            string xpathRefDecSeq = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:sequence";

            // The causes paths serve both the causes label and the list of causes-refus nodes read
            // later.
            string xpathcauses = "//flux:flux/mention_publication:mention-publication/mention_publication:causes/";
            string xpathLibCauses = xpathcauses + "mention_publication:lib-causes";
            string xpathCausesRefus = xpathcauses + "mention_publication:causes-refus";

            string xpathmontant = "//mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits";
            string xpatholdsalaires = "//mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires";
            XmlNamespaceManager xmlNsMgr;

            if (version == VersionProjet.Version2009)
            {
                xpathcodesages = xpathrefdepot + "mention_publication:code-sages";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                xpathcodesages = string.Empty;
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                xpathcodesages = string.Empty;
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            if (docnum > 0)
            {
                Depot dep = Depot.GetDepotFromDocNum(docnum);
                if (dep != null)
                {
                    // A formalite is loaded only when the deposit already has a number. With
                    // number 0 one is created, and the deposit must then carry a positive ForNum
                    // for processing to continue.
                    Formalite formalite = null;
                    if (dep.ForNum == 0)
                        formalite = Formalite.CreateFormalite(dep);

                    if (dep.ForNum > 0)//On a ecrit le formalite.akifor dans requis.fornum
                    {
                        if (formalite == null)
                            formalite = Formalite.LoadFormalite(dep.ForNum);

                        if (formalite == null)
                            formalite = Formalite.CreateFormalite(dep);

                        if (formalite != null)
                        {
                            // The original formalite is flagged and saved before the new one is
                            // built, so the flag stays even if a later step fails.
                            formalite.Radiee = true;
                            formalite.Save();

                            // The REJ formalite takes a new number from WinnotTools.GetID and
                            // copies parties, acte, author and deposit date from the original.
                            Formalite fmlt = Formalite.CreateFormalite();
                            fmlt.NumeroDocument = dep.NumeroDocument;
                            fmlt.NumeroFormalite = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                            fmlt.Type = "REJ";
                            fmlt.Titre = "REJET";
                            fmlt.Nom1 = formalite.Nom1;
                            fmlt.Nom2 = formalite.Nom2;
                            fmlt.NumeroActe = formalite.NumeroActe;
                            fmlt.DateActe = formalite.DateActe;
                            fmlt.NomRedacteur = formalite.NomRedacteur;
                            fmlt.DateDepot = formalite.DateDepot;
                            // True here and in the partial rejection; the instance-of-rejection
                            // handler leaves its REJ formalite non-definitive.
                            fmlt.Definitif = true;

                            decimal montant;
                            // Amounts come from the publication droits block; TryParse leaves 0
                            // when an element is missing or invalid.
                            decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathmontant, xmlNsMgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out montant);
                            fmlt.TPF = montant;
                            decimal salaires;
                            decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpatholdsalaires, xmlNsMgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out salaires);
                            fmlt.Salaire = salaires;

                            // Comment layout: the rejection label with its date, when present, on
                            // the same line, then one line per decision reference. Without a date
                            // no line break follows the label, so the first reference label
                            // continues that line.
                            StringBuilder sbCommentaire = new StringBuilder(XMLHelper.GetXMLElementValue(xmlDoc, xpathLibRej, xmlNsMgr)).Append(" ");
                            string sDateRejet = XMLHelper.GetXMLElementValue(xmlDoc, xpathDateRej, xmlNsMgr);
                            // XmlConvert.ToDateTime throws on text that is not an XML Schema date;
                            // the exception is not caught here.
                            if (!String.IsNullOrEmpty(sDateRejet))
                                sbCommentaire.AppendLine(XmlConvert.ToDateTime(sDateRejet, XmlDateTimeSerializationMode.Unspecified).ToShortDateString());
                            sbCommentaire.Append("Référence décision année : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecAnnee, xmlNsMgr));
                            sbCommentaire.Append("Référence décision code : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecCode, xmlNsMgr));
                            sbCommentaire.Append("Référence décision séquence : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecSeq, xmlNsMgr));
                            fmlt.Commentaires = sbCommentaire.ToString();

                            if (!String.IsNullOrEmpty(sDateRejet))
                                fmlt.DateMention = XmlConvert.ToDateTime(sDateRejet, XmlDateTimeSerializationMode.Unspecified);

                            // Volume is the decision year plus the decision code with no
                            // separator; Numero is the decision sequence.
                            fmlt.Volume = XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecAnnee, xmlNsMgr) + XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecCode, xmlNsMgr);
                            fmlt.Numero = XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecSeq, xmlNsMgr);

                            // This save runs before any deposit field is changed; the deposit is
                            // saved again later with its new state.
                            dep.Save();

                            StringBuilder sbCourt = new StringBuilder();
                            // Each causes-refus node's full text is appended, followed by a line
                            // break.
                            XmlNodeList xmlNNdeds = xmlDoc.SelectNodes(xpathCausesRefus, xmlNsMgr);
                            if (xmlNNdeds != null)
                            {
                                foreach (XmlNode nod in xmlNNdeds)
                                    sbCourt.Append(nod.InnerText).Append(Environment.NewLine);
                            }

                            string libCauses = XMLHelper.GetXMLElementValue(xmlDoc, xpathLibCauses, xmlNsMgr);
                            // numAdichat holds the code from the reference-depot block and is
                            // stored on the deposit as IntegrationReferenceCode.
                            string numAdichat = XMLHelper.GetXMLElementValue(xmlDoc, xpathcode, xmlNsMgr);

                            int iAnneeRef, iNumRef;
                            int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefannee, xmlNsMgr), out iAnneeRef);
                            int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefseq, xmlNsMgr), out iNumRef);

                            string codesages = XMLHelper.GetXMLElementValue(xmlDoc, xpathcodesages, xmlNsMgr);
                            fmlt.SetNomSpf(codesages, "");
                            // When no name comes from code-sages, as may happen in 2008 and 2007,
                            // which have no path for it, the original formalite's NomConservation
                            // is kept.
                            if (string.IsNullOrEmpty(fmlt.NomConservation))
                                fmlt.NomConservation = formalite.NomConservation;
                            // The REJ formalite is saved before the integrated-state check, so it
                            // exists even when the deposit is already integrated.
                            fmlt.Save();

                            // Dépôt déjà publié : on historise seulement le flux
                            if (dep.Etat == (int)EtatDepot.Integre)
                            {
                                // Already integrated deposit: its state and error stay untouched.
                                // The file is archived and the history row uses MRP60 instead of
                                // typeflux.
                                result = Historique.Historique.SauvegardeFlux(path, (int)dep.NumeroDossier, (int)dep.NumeroActe, string.Empty, (int)dep.Numero, typeflux, ref pathRelative);

                                if (result)
                                    result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                        docnum, string.Empty, ((int)TypeFlux.MRP60).ToString(),
                                        DateTime.Now.ToString("yyyyMMddHHmmss"), (int)dep.NumeroActe, (int)dep.NumeroDossier,
                                        0, string.Empty, ParametresIni.DernierConnecte, pathRelative);
                                return result;
                            }

                            dep.IntegrationNumeroReference = iNumRef;
                            dep.IntegrationReferenceCode = numAdichat;
                            dep.IntegrationAnneeReference = iAnneeRef;
                            dep.CodeSagesPublication = codesages;
                            // Error is the causes label, then " - ", then the causes list: "X"
                            // with causes "A" and "B" gives "X - A", a newline, "B", a newline.
                            // When both parts are empty, a fixed message pointing to the paper
                            // return is stored instead.
                            if (!string.IsNullOrEmpty(libCauses) || !string.IsNullOrEmpty(sbCourt.ToString()))
                                dep.Error = libCauses + " - " + sbCourt;
                            else
                                dep.Error = "Vous trouverez les causes du rejet sur le retour papier";

                            dep.Etat = (int)EtatDepot.EnvoyeRejete;

                            // Drej takes the rejection date, read a second time; an empty value
                            // leaves the previous Drej.
                            string rejectdate = XMLHelper.GetXMLElementValue(xmlDoc, xpathDateRej, xmlNsMgr);
                            if (!String.IsNullOrEmpty(rejectdate))
                                dep.Drej = XmlConvert.ToDateTime(rejectdate, XmlDateTimeSerializationMode.Unspecified);

                            // ForNum points at the original formalite, not the new REJ one.
                            dep.ForNum = formalite.NumeroFormalite;
                            // Save, archive and history then run in turn, each only when the
                            // previous step returned true.
                            result = dep.Save();

                            if (result)
                                result = Historique.Historique.SauvegardeFlux(path, (int)dep.NumeroDossier, (int)dep.NumeroActe, string.Empty, (int)dep.Numero, typeflux, ref pathRelative);

                            if (result)
                                result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                    docnum, string.Empty, ((int)typeflux).ToString(),
                                    DateTime.Now.ToString("yyyyMMddHHmmss"), (int)dep.NumeroActe, (int)dep.NumeroDossier,
                                    0, string.Empty, ParametresIni.DernierConnecte, pathRelative);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Partial rejection: the same steps as TraitementRejetDepot, with the version-specific
        /// paths built by concatenation. The deposit ends in EnvoyeRejetePartiel instead of
        /// EnvoyeRejete.
        /// </summary>
        public static bool TraitementRejetPartielDepot(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            // Starts true: a missing deposit or an unusable formalite reports success with nothing
            // written.
            bool result = true;
            string pathRelative = string.Empty;
            string xpathcode, xpathcodesages;
            string xpathmontant, xpatholdsalaires;
            string xpathrefannee, xpathrefseq;
            string xpathLibRej, xpathDateRej, xpathRefDecAnnee, xpathRefDecCode, xpathRefDecSeq, xpathLibCauses, xpathCausesRefus;
            XmlNamespaceManager xmlNsMgr;

            // Only 2009 adds the code-sages path; every other path is the same in all three
            // branches.
            if (version == VersionProjet.Version2009)
            {
                xpathrefannee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/";
                xpathrefannee += "mention_publication:annee";
                xpathrefseq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/";
                xpathrefseq += "mention_publication:sequence";
                xpathcode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/";
                xpathcode += "mention_publication:code";
                xpathcodesages = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/";
                xpathcodesages += "mention_publication:code-sages";

                xpathLibRej = "//mention_publication:publication/mention_publication:lib-regul-rejet";
                xpathDateRej = "//mention_publication:publication/mention_publication:date-regul-rejet";
                xpathRefDecAnnee = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:annee";
                xpathRefDecCode = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:code";
                xpathRefDecSeq = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:sequence";

                xpathLibCauses = "//flux:flux/mention_publication:mention-publication/mention_publication:causes/";
                xpathLibCauses += "mention_publication:lib-causes";
                xpathCausesRefus = "//flux:flux/mention_publication:mention-publication/mention_publication:causes/";
                xpathCausesRefus += "mention_publication:causes-refus";

                xpathmontant = "//mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits";
                xpatholdsalaires = "//mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                xpathrefannee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/";
                xpathrefannee += "mention_publication:annee";
                xpathrefseq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/";
                xpathrefseq += "mention_publication:sequence";
                xpathcode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/";
                xpathcode += "mention_publication:code";
                xpathcodesages = string.Empty;

                xpathLibRej = "//mention_publication:publication/mention_publication:lib-regul-rejet";
                xpathDateRej = "//mention_publication:publication/mention_publication:date-regul-rejet";
                xpathRefDecAnnee = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:annee";
                xpathRefDecCode = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:code";
                xpathRefDecSeq = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:sequence";

                xpathLibCauses = "//flux:flux/mention_publication:mention-publication/mention_publication:causes/";
                xpathLibCauses += "mention_publication:lib-causes";
                xpathCausesRefus = "//flux:flux/mention_publication:mention-publication/mention_publication:causes/";
                xpathCausesRefus += "mention_publication:causes-refus";

                xpathmontant = "//mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits";
                xpatholdsalaires = "//mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                xpathrefannee = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/";
                xpathrefannee += "mention_publication:annee";
                xpathrefseq = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/";
                xpathrefseq += "mention_publication:sequence";
                xpathcode = "//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/";
                xpathcode += "mention_publication:code";
                xpathcodesages = string.Empty;

                xpathLibRej = "//mention_publication:publication/mention_publication:lib-regul-rejet";
                xpathDateRej = "//mention_publication:publication/mention_publication:date-regul-rejet";
                xpathRefDecAnnee = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:annee";
                xpathRefDecCode = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:code";
                xpathRefDecSeq = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:sequence";

                xpathLibCauses = "//flux:flux/mention_publication:mention-publication/mention_publication:causes/";
                xpathLibCauses += "mention_publication:lib-causes";
                xpathCausesRefus = "//flux:flux/mention_publication:mention-publication/mention_publication:causes/";
                xpathCausesRefus += "mention_publication:causes-refus";

                xpathmontant = "//mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits";
                xpatholdsalaires = "//mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            if (docnum > 0)
            {
                Depot dep = Depot.GetDepotFromDocNum(docnum);
                if (dep != null)
                {
                    // Same formalite resolution as the full rejection: create for number 0,
                    // otherwise load and create on failure, then require a positive ForNum.
                    Formalite formalite = null;
                    if (dep.ForNum == 0)
                        formalite = Formalite.CreateFormalite(dep);

                    if (dep.ForNum > 0)//On a ecrit le formalite.akifor dans requis.fornum
                    {
                        if (formalite == null)
                            formalite = Formalite.LoadFormalite(dep.ForNum);

                        if (formalite == null)
                            formalite = Formalite.CreateFormalite(dep);

                        if (formalite != null)
                        {
                            // The Radiee flag is saved first, so it persists even if a later step
                            // fails.
                            formalite.Radiee = true;
                            formalite.Save();

                            // The REJ formalite copies parties, acte, author and deposit date from
                            // the original and takes a new number from WinnotTools.GetID.
                            Formalite fmlt = Formalite.CreateFormalite();
                            fmlt.NumeroDocument = dep.NumeroDocument;
                            fmlt.NumeroFormalite = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                            fmlt.NumeroDocument = dep.NumeroDocument;
                            fmlt.Type = "REJ";
                            fmlt.Titre = "REJET";
                            fmlt.Nom1 = formalite.Nom1;
                            fmlt.Nom2 = formalite.Nom2;
                            fmlt.NumeroActe = formalite.NumeroActe;
                            fmlt.DateActe = formalite.DateActe;
                            fmlt.NomRedacteur = formalite.NomRedacteur;
                            fmlt.DateDepot = formalite.DateDepot;
                            fmlt.Definitif = true;
                            decimal montant;
                            decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathmontant, xmlNsMgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out montant);
                            fmlt.TPF = montant;
                            decimal salaires;
                            decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpatholdsalaires, xmlNsMgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out salaires);
                            fmlt.Salaire = salaires;

                            // Same comment layout as the full rejection: the label with its date,
                            // then the three decision reference lines.
                            StringBuilder sbCommentaire = new StringBuilder(XMLHelper.GetXMLElementValue(xmlDoc, xpathLibRej, xmlNsMgr)).Append(" ");
                            string sDateMention = XMLHelper.GetXMLElementValue(xmlDoc, xpathDateRej, xmlNsMgr);
                            if (!String.IsNullOrEmpty(sDateMention))
                                sbCommentaire.AppendLine(XmlConvert.ToDateTime(sDateMention, XmlDateTimeSerializationMode.Unspecified).ToShortDateString());
                            sbCommentaire.Append("Référence décision année : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecAnnee, xmlNsMgr));
                            sbCommentaire.Append("Référence décision code : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecCode, xmlNsMgr));
                            sbCommentaire.Append("Référence décision séquence : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecSeq, xmlNsMgr));
                            fmlt.Commentaires = sbCommentaire.ToString();

                            if (!String.IsNullOrEmpty(sDateMention))
                                fmlt.DateMention = XmlConvert.ToDateTime(sDateMention, XmlDateTimeSerializationMode.Unspecified);

                            fmlt.Volume = XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecAnnee, xmlNsMgr) + XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecCode, xmlNsMgr);
                            fmlt.Numero = XMLHelper.GetXMLElementValue(xmlDoc, xpathRefDecSeq, xmlNsMgr);

                            // Saved before the rejection fields are set; the final save comes
                            // after them and decides the result.
                            dep.Save();

                            StringBuilder sbCourt = new StringBuilder();
                            XmlNodeList xmlNNdeds = xmlDoc.SelectNodes(xpathCausesRefus, xmlNsMgr);
                            if (xmlNNdeds != null)
                            {
                                foreach (XmlNode nod in xmlNNdeds)
                                {
                                    sbCourt.Append(nod.InnerText).Append(Environment.NewLine);
                                }
                            }
                            string libCauses = XMLHelper.GetXMLElementValue(xmlDoc, xpathLibCauses, xmlNsMgr);
                            string numAdichat = XMLHelper.GetXMLElementValue(xmlDoc, xpathcode, xmlNsMgr);

                            int iAnneeRef, iNumRef;
                            int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefannee, xmlNsMgr), out iAnneeRef);
                            int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefseq, xmlNsMgr), out iNumRef);

                            string codesages = XMLHelper.GetXMLElementValue(xmlDoc, xpathcodesages, xmlNsMgr);
                            fmlt.SetNomSpf(codesages, "");
                            if (string.IsNullOrEmpty(fmlt.NomConservation))
                                fmlt.NomConservation = formalite.NomConservation;
                            fmlt.Save();

                            // Dépôt déjà publié : on historise seulement le flux
                            if (dep.Etat == (int)EtatDepot.Integre)
                            {
                                // An integrated deposit keeps its state; only the archiving and an
                                // MRP60 history row happen.
                                result = Historique.Historique.SauvegardeFlux(path, (int)dep.NumeroDossier, (int)dep.NumeroActe, string.Empty, (int)dep.Numero, typeflux, ref pathRelative);

                                if (result)
                                    result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                        docnum, string.Empty, ((int)TypeFlux.MRP60).ToString(),
                                        DateTime.Now.ToString("yyyyMMddHHmmss"), (int)dep.NumeroActe, (int)dep.NumeroDossier,
                                        0, string.Empty, ParametresIni.DernierConnecte, pathRelative);
                                return result;
                            }

                            dep.IntegrationNumeroReference = iNumRef;
                            dep.IntegrationReferenceCode = numAdichat;
                            dep.IntegrationAnneeReference = iAnneeRef;
                            dep.CodeSagesPublication = codesages;
                            // Same Error layout and fallback message as the full rejection.
                            if (!string.IsNullOrEmpty(libCauses) || !string.IsNullOrEmpty(sbCourt.ToString()))
                                dep.Error = libCauses + " - " + sbCourt;
                            else
                                dep.Error = "Vous trouverez les causes du rejet sur le retour papier";

                            // This state is the only difference in outcome from
                            // TraitementRejetDepot.
                            dep.Etat = (int)EtatDepot.EnvoyeRejetePartiel;

                            string rejectdate = XMLHelper.GetXMLElementValue(xmlDoc, xpathDateRej, xmlNsMgr);
                            if (!String.IsNullOrEmpty(rejectdate))
                                dep.Drej = XmlConvert.ToDateTime(rejectdate, XmlDateTimeSerializationMode.Unspecified);

                            dep.ForNum = formalite.NumeroFormalite;
                            result = dep.Save();

                            if(result)
                                result = Historique.Historique.SauvegardeFlux(path, (int)dep.NumeroDossier, (int)dep.NumeroActe, string.Empty, (int)dep.Numero, typeflux, ref pathRelative);

                            if (result)
                            {
                                result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                    docnum, string.Empty, ((int)typeflux).ToString(),
                                    DateTime.Now.ToString("yyyyMMddHHmmss"), (int)dep.NumeroActe, (int)dep.NumeroDossier,
                                    0, string.Empty, ParametresIni.DernierConnecte, pathRelative);
                            }

                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Traitement des Flux de Rejet et Instance de rejet (Ordre de Rejet) pour SIMR et SIMT1TA
        /// </summary>
        /// <param name="docnum">le numero de document dep</param>
        /// <param name="path"> le chemin complet du flux</param>
        /// <param name="typeflux"> le type du flux exp: TypeFlux.IDEPRE, TypeFlux.IDEP62</param>
        /// <param name="xmlDoc"> le xmlDocument represantant le flux </param>
        /// <param name="version">La version du flux exp: VersionProjet.TeleActe2007</param>
        /// <returns></returns>
        public static bool TraitementSIMRDepot(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            // Starts true, so a non-positive docnum or an unknown deposit reports success with
            // nothing written.
            bool result = true;
            string pathRelative = string.Empty;

            string xpathref, xpathcode, xpathdateenv,
                   xpathcausescourt, xpathindicaterej,
                   xmlCodeSages, xmlCodeRejet;

            string xpathrefannee, xpathrefseq, xpathrefcode, xpathrefyear, xpathrefpubseq, xpathrefabb,
                   xpathNumero;

            XmlNamespaceManager xmlNsMgr;

            if (version == VersionProjet.Version2009)
            {
                xpathrefannee = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:formalite/instance_rejet:reference-depot/";
                xpathrefannee += "instance_rejet:annee";
                xpathrefseq = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:formalite/instance_rejet:reference-depot/";
                xpathrefseq += "instance_rejet:sequence";
                xpathrefcode = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:formalite/instance_rejet:reference-depot/";
                xpathrefcode += "instance_rejet:code-sages";
                xpathcode = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:formalite/instance_rejet:reference-depot/";
                xpathcode += "instance_rejet:code";

                xpathdateenv = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:notification/";
                xpathdateenv += "instance_rejet:date-envoi";
                xpathcausescourt = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:notification/";
                xpathcausescourt += "instance_rejet:causes";
                xpathindicaterej = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:notification/";
                xpathindicaterej += "instance_rejet:indicateur-rejet";
                xpathref = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:formalite/";
                xpathref += "instance_rejet:reference-publication/";
                xpathrefyear = xpathref + "instance_rejet:annee";
                xpathrefpubseq = xpathref + "instance_rejet:sequence";
                xpathrefabb = xpathref + "instance_rejet:lettre-enliassement";
                xpathNumero = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:formalite/";
                xpathNumero += "instance_rejet:date-depot/instance_rejet:date-du-depot";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else
            {
                xpathrefannee = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:formalite/instance_rejet:reference-depot/";
                xpathrefannee += "instance_rejet:annee";
                xpathrefseq = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:formalite/instance_rejet:reference-depot/";
                xpathrefseq += "instance_rejet:sequence";
                xpathrefcode = string.Empty;
                xpathcode = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:formalite/instance_rejet:reference-depot/";
                xpathcode += "instance_rejet:code";

                xpathdateenv = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:notification/";
                xpathdateenv += "instance_rejet:date-envoi";
                xpathcausescourt = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:notification/";
                xpathcausescourt += "instance_rejet:causes";
                xpathindicaterej = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:notification/";
                xpathindicaterej += "instance_rejet:indicateur-rejet";
                xpathref = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:formalite/";
                xpathref += "instance_rejet:reference-publication/";
                xpathrefyear = xpathref + "instance_rejet:annee";
                xpathrefpubseq = xpathref + "instance_rejet:sequence";
                xpathrefabb = xpathref + "instance_rejet:lettre-enliassement";
                xpathNumero = "//flux:flux/instance_rejet:instance-rejet/instance_rejet:formalite/";
                xpathNumero += "instance_rejet:date-depot/instance_rejet:date-du-depot";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }

            if (docnum > 0)
            {
                Depot dep = Depot.GetDepotFromDocNum(docnum);
                if (dep != null)
                {
                    Formalite formalite = null;
                    if (dep.ForNum == 0)
                        formalite = Formalite.CreateFormalite(dep);

                    if (dep.ForNum > 0)//On a ecrit le formalite.akifor dans requis.fornum
                    {
                        if (formalite == null)
                            formalite = Formalite.LoadFormalite(dep.ForNum);

                        if (formalite == null)
                            formalite = Formalite.CreateFormalite(dep);

                        if (formalite != null)
                        {
                            formalite.Radiee = true;
                            formalite.Save();

                            // Read once, then used both to name the REJ formalite's office and as
                            // the deposit's CodeSagesPublication.
                            xmlCodeSages = XMLHelper.GetXMLElementValue(xmlDoc, xpathrefcode, xmlNsMgr);

                            Formalite fmlt = Formalite.CreateFormalite();
                            fmlt.NumeroFormalite = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                            fmlt.NumeroDocument = dep.NumeroDocument;
                            fmlt.Type = "REJ";
                            fmlt.Titre = "REJET";
                            fmlt.Nom1 = formalite.Nom1;
                            fmlt.Nom2 = formalite.Nom2;
                            fmlt.NumeroActe = formalite.NumeroActe;
                            fmlt.DateActe = formalite.DateActe;

                            fmlt.NomRedacteur = formalite.NomRedacteur;
                            // When SetNomSpf yields no name, the original formalite's
                            // NomConservation is copied.
                            fmlt.SetNomSpf(xmlCodeSages, "");
                            if (string.IsNullOrEmpty(fmlt.NomConservation))
                                fmlt.NomConservation = formalite.NomConservation;
                            // DateDepot starts from the original formalite and is replaced by the
                            // notification's date-envoi when present.
                            fmlt.DateDepot = formalite.DateDepot;

                            string dateEnvoi = XMLHelper.GetXMLElementValue(xmlDoc, xpathdateenv, xmlNsMgr);
                            if (!string.IsNullOrEmpty(dateEnvoi))
                                fmlt.DateDepot = XmlConvert.ToDateTime(dateEnvoi, XmlDateTimeSerializationMode.Unspecified);

                            // Left non-definitive, unlike the REJ formalites of the rejection
                            // mention handlers.
                            fmlt.Definitif = false;

                            // The lines labelled as decision references take their values from
                            // reference-publication: year, lettre-enliassement and sequence.
                            StringBuilder sbCommentaire = new StringBuilder("Rejet : ").AppendLine();
                            sbCommentaire.Append("Référence décision année : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefyear, xmlNsMgr));
                            sbCommentaire.Append("Référence décision code : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefabb, xmlNsMgr));
                            sbCommentaire.Append("Référence décision séquence : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefpubseq, xmlNsMgr));
                            fmlt.Commentaires = sbCommentaire.ToString();

                            // date-du-depot sets the REJ formalite's DateMention here and the
                            // deposit's DateAccept further down.
                            string stemp = XMLHelper.GetXMLElementValue(xmlDoc, xpathNumero, xmlNsMgr);
                            if (!string.IsNullOrEmpty(stemp))
                                fmlt.DateMention = XmlConvert.ToDateTime(stemp, XmlDateTimeSerializationMode.Unspecified);

                            // Volume is the publication year followed by the lettre-enliassement;
                            // Numero is the publication sequence.
                            fmlt.Volume = XMLHelper.GetXMLElementValue(xmlDoc, xpathrefyear, xmlNsMgr) + XMLHelper.GetXMLElementValue(xmlDoc, xpathrefabb, xmlNsMgr);
                            fmlt.Numero = XMLHelper.GetXMLElementValue(xmlDoc, xpathrefpubseq, xmlNsMgr);

                            // The REJ formalite and the deposit are saved before the
                            // integrated-state check. The deposit has no changed fields yet at
                            // this point, and the result of its save is ignored.
                            fmlt.Save();

                            dep.Save();

                            // Code, year and sequence come from reference-depot; year and sequence
                            // fall back to 0 when they are not numeric.
                            string codeCourt = XMLHelper.GetXMLElementValue(xmlDoc, xpathcode, xmlNsMgr);
                            int iAnneeErr;
                            int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefannee, xmlNsMgr), out iAnneeErr);
                            int iSeqErr;
                            int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefseq, xmlNsMgr), out iSeqErr);

                            // Dépôt déjà publié : on historise seulement le flux
                            if (dep.Etat == (int)EtatDepot.Integre)
                            {
                                // Already integrated: only archiving and an MRP60 history row. No
                                // references, error, state or dates are written to the deposit.
                                result = Historique.Historique.SauvegardeFlux(path, (int)dep.NumeroDossier, (int)dep.NumeroActe, string.Empty, (int)dep.Numero, typeflux, ref pathRelative);

                                if (result)
                                    result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                        docnum, string.Empty, ((int)TypeFlux.MRP60).ToString(),
                                        DateTime.Now.ToString("yyyyMMddHHmmss"), (int)dep.NumeroActe, (int)dep.NumeroDossier,
                                        0, string.Empty, ParametresIni.DernierConnecte, pathRelative);
                                return result;
                            }

                            // The causes element's text is stored as it is in Error, with no
                            // fallback message.
                            xmlCodeRejet = XMLHelper.GetXMLElementValue(xmlDoc, xpathcausescourt, xmlNsMgr);

                            dep.IntegrationNumeroReference = iSeqErr;
                            dep.IntegrationReferenceCode = codeCourt;
                            dep.IntegrationAnneeReference = iAnneeErr;
                            dep.CodeSagesPublication = xmlCodeSages;
                            dep.Error = xmlCodeRejet;

                            // The indicateur-rejet value decides the final deposit state.
                            string iErreur = XMLHelper.GetXMLElementValue(xmlDoc, xpathindicaterej, xmlNsMgr);

                            // Tache 1837: Gérer la notion d'attente rejet total/partiel pour l'instance de rejet
                            DepotActeVente daditemDA = DepotActeVente.LoadFromDepot(dep);
                            // MentionRejetTotal is chosen only when three things hold: the
                            // indicator equals "T" through EqualsIgnoreCase, the deposit loads as
                            // a DepotActeVente, and its formalite nature is not APostePrealable.
                            // Any other case, including a missing indicator or a failed load,
                            // gives state 23.
                            if (!string.IsNullOrEmpty(iErreur)
                                && iErreur.EqualsIgnoreCase("T")
                                && daditemDA != null
                                && daditemDA.DepotActeDeVente.Formalite.NatureFormalite != NatureFormaliteDepotActe.APostePrealable)
                                dep.Etat = (int)EtatDepot.MentionRejetTotal;
                            else
                                dep.Etat = 23;

                            // The notification's send date also becomes the rejection date Drej.
                            if (!string.IsNullOrEmpty(dateEnvoi))
                                dep.Drej = XmlConvert.ToDateTime(dateEnvoi, XmlDateTimeSerializationMode.Unspecified);

                            // ForNum keeps pointing at the original formalite, while Fornumr links
                            // the new REJ formalite.
                            dep.ForNum = formalite.NumeroFormalite;
                            dep.Fornumr = fmlt.NumeroFormalite;

                            var dateAccept = XMLHelper.GetXMLElementValue(xmlDoc, xpathNumero, xmlNsMgr);
                            if (!string.IsNullOrEmpty(dateAccept))
                                dep.DateAccept = XmlConvert.ToDateTime(dateAccept, XmlDateTimeSerializationMode.Unspecified);

                            // Save, archive and history then run in turn, each only when the
                            // previous step returned true.
                            result = dep.Save();

                            if (result)
                                result = Historique.Historique.SauvegardeFlux(path, (int)dep.NumeroDossier, (int)dep.NumeroActe, string.Empty, (int)dep.Numero, typeflux, ref pathRelative);

                            if (result)
                            {
                                result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                    docnum, string.Empty, ((int)typeflux).ToString(),
                                    DateTime.Now.ToString("yyyyMMddHHmmss"), (int)dep.NumeroActe, (int)dep.NumeroDossier,
                                    0, string.Empty, ParametresIni.DernierConnecte, pathRelative);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Publication mention with paths built from constant prefixes. It updates the formalite
        /// like the SIRG handler but writes a shorter comment. It then sets the deposit to Integre,
        /// with its DateAccept taken from the label horodatage, without checking the previous
        /// state, before archiving and history.
        /// </summary>
        public static bool TraitementPublicationDepot(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            // Starts false, so a missing deposit or formalite reports failure.
            bool result = false;
            string pathRelative = string.Empty;

            // The const prefixes are joined at compile time; for example xpathenliassement ends in
            // mention_publication:publication/mention_publication:reference-enliassement/.
            const string xpathmention = "//flux:flux/mention_publication:mention-publication/";
            const string xpathpublication = xpathmention + "mention_publication:publication/";
            const string xpathenliassement = xpathpublication + "mention_publication:reference-enliassement/";
            const string xpathrefdepot = xpathpublication + "mention_publication:reference-depot/";
            const string xpathdroitsbase = xpathpublication + "mention_publication:droits/";
            const string xpathconservateurbase = xpathmention + "mention_publication:conservateur/";

            // The label horodatage, not the mention date, becomes the deposit's DateAccept.
            string xpathhorodatage = "//flux:flux/label:label/label:horodatage";
            string xpathdatedepot = xpathpublication + "mention_publication:date-depot/mention_publication:date-du-depot";
            string xpathlibdate = xpathpublication + "mention_publication:date-depot/mention_publication:lib-date-depot";
            string xpathannee = xpathenliassement + "mention_publication:annee";
            string xpathcode = xpathenliassement + "mention_publication:code";
            string xpathseq = xpathenliassement + "mention_publication:sequence";
            string xpathcodesages;
            string xpathmontant = xpathdroitsbase + "mention_publication:montant-total-droits";
            string xpathsalaires = xpathdroitsbase + "mention_publication:montant-salaires";
            string xpathtotliquidation = xpathdroitsbase + "mention_publication:montant-total-liquidation";
            string xpathrecu = xpathdroitsbase + "mention_publication:montant-du-recu";
            string xpathlignedroits = xpathdroitsbase + "mention_publication:detail-droits";
            string xpathconservateur = xpathconservateurbase + "mention_publication:lib-conservateur";
            string xpathprenom = xpathconservateurbase + "mention_publication:prenom-conservateur";
            string xpathnom = xpathconservateurbase + "mention_publication:nom-conservateur";
            string xpathlieudepot = xpathpublication + "mention_publication:lieu-depot/mention_publication:lib-lieu-depot";
            string xpathnomconserv = xpathpublication + "mention_publication:lieu-depot/mention_publication:nom-conservation";
            string xpathrefannee = xpathrefdepot + "mention_publication:annee";
            string xpathrefcode = xpathrefdepot + "mention_publication:code";
            string xpathrefseq = xpathrefdepot + "mention_publication:sequence";
            XmlNamespaceManager xmlNsMgr;

            if (version == VersionProjet.Version2009)
            {
                // In 2009 the code-sages is read under reference-enliassement or, as in the
                // rejection handlers, under reference-depot.
                xpathcodesages = xpathenliassement + "mention_publication:code-sages | " + xpathrefdepot + "mention_publication:code-sages";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                // Without a code-sages path in 2008 and 2007, the empty path is passed to the
                // lookup.
                xpathcodesages = string.Empty;
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                xpathcodesages = string.Empty;
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            if (docnum > 0)
            {
                Depot dep = Depot.GetDepotFromDocNum(docnum);
                if (dep != null)
                {
                    Formalite formalite;
                    if (dep.ForNum == 0)
                        formalite = Formalite.CreateFormalite(dep);
                    else
                        formalite = Formalite.LoadFormalite(dep.ForNum);

                    if (formalite == null)
                        formalite = Formalite.CreateFormalite(dep);

                    // Nothing is written unless the deposit ends up with a positive ForNum and a
                    // formalite.
                    if (dep.ForNum > 0 && formalite != null)
                    {
                        // XmlConvert requires a schema-format date and throws otherwise. As in the
                        // SIRG handler, the deposit date is lowered to the mention date when it is
                        // later.
                        string sDate = XMLHelper.GetXMLElementValue(xmlDoc, xpathdatedepot, xmlNsMgr);
                        if (!string.IsNullOrEmpty(sDate))
                        {
                            formalite.DateMention = XmlConvert.ToDateTime(sDate, XmlDateTimeSerializationMode.Unspecified);
                            if (formalite.DateDepot > formalite.DateMention)
                                formalite.DateDepot = formalite.DateMention;
                        }

                        formalite.Volume = XMLHelper.GetXMLElementValue(xmlDoc, xpathannee, xmlNsMgr) + XMLHelper.GetXMLElementValue(xmlDoc, xpathcode, xmlNsMgr);
                        formalite.Numero = XMLHelper.GetXMLElementValue(xmlDoc, xpathseq, xmlNsMgr);

                        decimal montant;
                        decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathmontant, xmlNsMgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out montant);
                        formalite.TPF = montant;
                        decimal salaires;
                        decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathsalaires, xmlNsMgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out salaires);
                        formalite.Salaire = salaires;

                        // The comment layout matches the SIRG handler up to the totals, without
                        // the nature, rejection and decision lines.
                        StringBuilder sbCommentaire = new StringBuilder(XMLHelper.GetXMLElementValue(xmlDoc, xpathconservateur, xmlNsMgr));
                        sbCommentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathprenom, xmlNsMgr));
                        sbCommentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathnom, xmlNsMgr));
                        sDate = XMLHelper.GetXMLElementValue(xmlDoc, xpathdatedepot, xmlNsMgr);
                        sbCommentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathlibdate, xmlNsMgr)).Append(" ");
                        DateTime dateTemp;
                        if (DateTime.TryParse(sDate, out dateTemp))
                            sbCommentaire.AppendLine(dateTemp.ToShortDateString());
                        else
                            sbCommentaire.AppendLine(sDate);

                        sbCommentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathlieudepot, xmlNsMgr)).Append(" ");
                        sbCommentaire.AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathnomconserv, xmlNsMgr));
                        string spfName = XMLHelper.GetXMLElementValue(xmlDoc, xpathnomconserv, xmlNsMgr);

                        sbCommentaire.Append("Référence Dépôt ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefannee, xmlNsMgr));
                        sbCommentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefcode, xmlNsMgr));
                        sbCommentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefseq, xmlNsMgr));

                        // The enliassement reference uses the same paths as Volume and Numero.
                        sbCommentaire.Append("Référence Enliassement ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathannee, xmlNsMgr));
                        sbCommentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathcode, xmlNsMgr));
                        sbCommentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathseq, xmlNsMgr));

                        // Duty detail lines are read by child position: base, then rate, then
                        // amount.
                        XmlNodeList lignesDroits = xmlDoc.SelectNodes(xpathlignedroits, xmlNsMgr);
                        if (lignesDroits != null)
                        {
                            foreach (XmlNode ligne in lignesDroits)
                            {
                                sbCommentaire.AppendLine();
                                sbCommentaire.Append("Base Imposition : ").AppendLine(ligne.ChildNodes[0].InnerText);
                                sbCommentaire.Append("Taux : ").AppendLine(ligne.ChildNodes[1].InnerText);
                                sbCommentaire.Append("Montant par taux: ").AppendLine(ligne.ChildNodes[2].InnerText);
                            }
                        }
                        sbCommentaire.AppendLine();
                        sbCommentaire.Append("Montant Droits : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathmontant, xmlNsMgr));
                        sbCommentaire.Append("Montant Contribution de sécurité immobilière : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathsalaires, xmlNsMgr));
                        sbCommentaire.Append("Montant Total Liquidation : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathtotliquidation, xmlNsMgr));
                        sbCommentaire.Append("Montant du Reçu : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathrecu, xmlNsMgr));
                        formalite.Commentaires = sbCommentaire.ToString();

                        // The horodatage and the enliassement code, year and sequence feed the
                        // deposit; year and sequence are 0 when not numeric.
                        string horodatage = XMLHelper.GetXMLElementValue(xmlDoc, xpathhorodatage, xmlNsMgr);
                        string referenceCode = XMLHelper.GetXMLElementValue(xmlDoc, xpathcode, xmlNsMgr);
                        int iAnneeRef, iNumRef;
                        int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathannee, xmlNsMgr), out iAnneeRef);
                        int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathseq, xmlNsMgr), out iNumRef);
                        string codesages = XMLHelper.GetXMLElementValue(xmlDoc, xpathcodesages, xmlNsMgr);

                        formalite.SetNomSpf(codesages, "");
                        // The formalite is saved before the deposit and whatever the deposit save
                        // returns.
                        formalite.Save();

                        // There is no check for an existing Integre state, so a repeated
                        // publication file overwrites the references and is archived again.
                        dep.IntegrationNumeroReference = iNumRef;
                        dep.IntegrationReferenceCode = referenceCode;
                        dep.IntegrationAnneeReference = iAnneeRef;
                        dep.CodeSagesPublication = codesages;
                        // An empty horodatage keeps the earlier DateAccept.
                        if (!string.IsNullOrEmpty(horodatage))
                            dep.DateAccept = XmlConvert.ToDateTime(horodatage, XmlDateTimeSerializationMode.Unspecified);
                        dep.Etat = (int)EtatDepot.Integre;
                        // Dmen copies the formalite's mention date, which was set above from
                        // date-du-depot when present.
                        dep.Dmen = formalite.DateMention;
                        dep.ForNum = formalite.NumeroFormalite;
                        dep.LibelleSagesPublication = spfName;
                        result = dep.Save();

                        if (result)
                            result = Historique.Historique.SauvegardeFlux(path, (int)dep.NumeroDossier, (int)dep.NumeroActe, string.Empty, (int)dep.Numero, typeflux, ref pathRelative);

                        if (result)
                            result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                docnum, string.Empty, ((int)typeflux).ToString(),
                                DateTime.Now.ToString("yyyyMMddHHmmss"), (int)dep.NumeroActe, (int)dep.NumeroDossier,
                                0, string.Empty, ParametresIni.DernierConnecte, pathRelative);
                    }
                }
            }

            // False unless the save, the archiving and the history write all succeeded.
            return result;
        }

        /// <summary>
        /// Refusal mention: flags the formalite Renouvellee, creates a REF formalite dated on the
        /// refusal and builds short and long cause texts. It then sets the deposit to state 14 with
        /// the causes, references and refusal date before archiving and history. 2009 uses the
        /// mention-refus element, with causes directly under it, and a code-sages path. 2008 and
        /// 2007 use mentions-refus with a causes container.
        /// </summary>
        public static bool TraitementRefusDepot(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            // Starts true: when nothing is found, the call reports success without writing.
            bool result = true;
            string pathRelative = string.Empty;
            string xpathnumerorefus, xpathrefannee, xpathrefseq, xpathcode, xpathcodesages;
            string xpathcauses, xpathLibCauses, xpathCausesRefus, xpathDateRefus;
            XmlNamespaceManager xmlNsMgr;

            if (version == VersionProjet.Version2009)
            {
                xpathnumerorefus = "//flux:flux/mention_refus:mention-refus/mention_refus:numero-refus/";
                xpathcodesages = xpathnumerorefus + "mention_refus:code-sages";
                xpathcauses = "//flux:flux/mention_refus:mention-refus/";
                xpathDateRefus = "//flux:flux/mention_refus:mention-refus/mention_refus:date-refus";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                xpathnumerorefus = "//flux:flux/mention_refus:mentions-refus/mention_refus:numero-refus/";
                xpathcodesages = string.Empty;
                xpathcauses = "//flux:flux/mention_refus:mentions-refus/mention_refus:causes/";
                xpathDateRefus = "//flux:flux/mention_refus:mentions-refus/mention_refus:date-refus";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                xpathnumerorefus = "//flux:flux/mention_refus:mentions-refus/mention_refus:numero-refus/";
                xpathcodesages = string.Empty;
                xpathcauses = "//flux:flux/mention_refus:mentions-refus/mention_refus:causes/";
                xpathDateRefus = "//flux:flux/mention_refus:mentions-refus/mention_refus:date-refus";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            // The suffixes are appended after the version branch; for example 2009 gives
            // //flux:flux/mention_refus:mention-refus/mention_refus:numero-refus/mention_refus:annee.
            xpathrefannee = xpathnumerorefus + "mention_refus:annee";
            xpathrefseq = xpathnumerorefus + "mention_refus:sequence";
            xpathcode = xpathnumerorefus + "mention_refus:code";
            xpathLibCauses = xpathcauses + "mention_refus:lib-causes";
            xpathCausesRefus = xpathcauses + "mention_refus:causes-refus";

            if (docnum > 0)
            {
                Depot dep = Depot.GetDepotFromDocNum(docnum);
                if (dep != null)
                {
                    Formalite formalite;
                    if (dep.ForNum == 0)
                        formalite = Formalite.CreateFormalite(dep);
                    else
                        formalite = Formalite.LoadFormalite(dep.ForNum);

                    if (formalite == null)
                        formalite = Formalite.CreateFormalite(dep);

                    if (dep.ForNum > 0 && formalite != null)
                    {
                        // The flag is saved at once, before the refusal date is parsed, so it
                        // persists even if the parsing throws.
                        formalite.Renouvellee = true;
                        formalite.Save();

                        // An empty date leaves DateTime.MinValue, which then becomes both the REF
                        // formalite's DateDepot and the deposit's DateRefus. Text that is not a
                        // schema date throws.
                        string sDateRefus = XMLHelper.GetXMLElementValue(xmlDoc, xpathDateRefus, xmlNsMgr);
                        DateTime dateRefus = new DateTime();
                        if (!string.IsNullOrEmpty(sDateRefus))
                            dateRefus = XmlConvert.ToDateTime(sDateRefus, XmlDateTimeSerializationMode.Unspecified);

                        // The REF formalite takes a new number from WinnotTools.GetID, copies
                        // parties, acte and author from the original, and uses the refusal date as
                        // its deposit date.
                        Formalite fmlt = Formalite.CreateFormalite();
                        fmlt.NumeroFormalite = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                        fmlt.Type = "REF";
                        fmlt.NumeroDocument = dep.NumeroDocument;
                        fmlt.Titre = "REFUS";
                        fmlt.Nom1 = formalite.Nom1;
                        fmlt.Nom2 = formalite.Nom2;
                        fmlt.NumeroActe = formalite.NumeroActe;
                        fmlt.DateActe = formalite.DateActe;
                        fmlt.NomRedacteur = formalite.NomRedacteur;
                        fmlt.DateDepot = dateRefus;

                        // Comment layout: a header line, the causes label, then the refusal
                        // number's year, code and sequence.
                        StringBuilder sbCommentaire = new StringBuilder("Refus : ").AppendLine();
                        sbCommentaire.AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathLibCauses, xmlNsMgr));
                        sbCommentaire.Append("Numéro refus année :").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefannee, xmlNsMgr));
                        sbCommentaire.Append("Numéro refus code :").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathcode, xmlNsMgr));
                        sbCommentaire.Append("Numéro refus séquence :").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefseq, xmlNsMgr));
                        fmlt.Commentaires = sbCommentaire.ToString();

                        XmlNodeList xmlNNdeds = xmlDoc.SelectNodes(xpathCausesRefus, xmlNsMgr);
                        StringBuilder sbCourt = new StringBuilder();
                        StringBuilder sbLong = new StringBuilder();
                        // In versions other than 2009, each node's full text goes to sbCourt and
                        // sbLong stays empty, so ErrorLong is saved empty.
                        if (xmlNNdeds != null)
                        {
                            foreach (XmlNode nod in xmlNNdeds)
                            {
                                // 2009 pairs each short cause with its long text by walking the
                                // children of each causes-refus node in order. A
                                // causes-court-refus child goes to sbCourt after a blank line and
                                // is remembered. A following causes-refus-long child is written to
                                // sbLong after that remembered label, followed by a blank line,
                                // and clears it. Children "C1" then "L1" give sbCourt newline, C1,
                                // newline, and sbLong C1, newline, L1, two newlines.
                                if (version == VersionProjet.Version2009)
                                {
                                    var shortCauseLabel = string.Empty;
                                    foreach (XmlNode node in nod.ChildNodes)
                                    {
                                        if (node.LocalName.Equals("causes-court-refus"))
                                        {
                                            shortCauseLabel = node.InnerText;
                                            sbCourt.AppendLine().AppendLine(shortCauseLabel);
                                        }

                                        if (node.LocalName.Equals("causes-refus-long"))
                                        {
                                            sbLong.AppendLine(shortCauseLabel).AppendLine(node.InnerText).AppendLine();
                                            shortCauseLabel = string.Empty;
                                        }
                                    }
                                }
                                else
                                    sbCourt.Append(nod.InnerText).Append(Environment.NewLine);
                            }
                        }

                        string libCauses = XMLHelper.GetXMLElementValue(xmlDoc, xpathLibCauses, xmlNsMgr);
                        string numAdichat = XMLHelper.GetXMLElementValue(xmlDoc, xpathcode, xmlNsMgr);

                        int iAnneeRef, iNumRef;
                        int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefannee, xmlNsMgr), out iAnneeRef);
                        int.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathrefseq, xmlNsMgr), out iNumRef);

                        // The code-sages names the REF formalite's office, falling back to the
                        // original's NomConservation when no name results.
                        string codesages = XMLHelper.GetXMLElementValue(xmlDoc, xpathcodesages, xmlNsMgr);
                        fmlt.SetNomSpf(codesages, "");
                        if (string.IsNullOrEmpty(fmlt.NomConservation))
                            fmlt.NomConservation = formalite.NomConservation;
                        fmlt.Save();

                        // The deposit takes the numeric state 14 and the refusal number's code,
                        // year and sequence.
                        dep.DateRefus = dateRefus;
                        dep.Etat = 14;
                        dep.IntegrationNumeroReference = iNumRef;
                        dep.IntegrationReferenceCode = numAdichat;
                        dep.IntegrationAnneeReference = iAnneeRef;
                        dep.CodeSagesPublication = codesages;
                        // There is no fallback text here: with both parts empty, Error is just " -
                        // ".
                        dep.Error = libCauses + " - " + sbCourt;
                        dep.ErrorLong = sbLong.ToString();
                        // ForNum keeps the original formalite; the REF formalite is not linked to
                        // the deposit here.
                        dep.ForNum = formalite.NumeroFormalite;
                        result = dep.Save();

                        if (result)
                            result = Historique.Historique.SauvegardeFlux(path, (int)dep.NumeroDossier, (int)dep.NumeroActe, string.Empty, (int)dep.Numero, typeflux, ref pathRelative);

                        if (result)
                            result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                                docnum, string.Empty, ((int)typeflux).ToString(),
                                DateTime.Now.ToString("yyyyMMddHHmmss"), (int)dep.NumeroActe, (int)dep.NumeroDossier,
                                0, string.Empty, ParametresIni.DernierConnecte, pathRelative);
                    }
                }
            }

            // True also when no deposit matched, since result starts true.
            return result;
        }

        /// <summary>
        /// Non-exploitable receipt: no formalite is touched. The label horodatage becomes
        /// DateRefus, the text of every ar_inexploit:ano node goes into Error, and the deposit is
        /// set to RefusIntegration before archiving and history. Paths are identical for every
        /// version; only the namespace manager differs.
        /// </summary>
        public static bool TraitementARDepot(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            bool result = true;
            string pathRelative = string.Empty;
            // refAdichatAnot is not assigned again, so the history row's label is empty.
            string refAdichatAnot = string.Empty, xpathdate, xpathcausescourt;
            XmlNamespaceManager xmlNsMgr;


            if (version == VersionProjet.Version2009)
            {
                xpathdate = "//flux:flux/label:label/label:horodatage";
                // A descendant path: ano elements are collected wherever they appear in the
                // document.
                xpathcausescourt = "//ar_inexploit:ano";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                xpathdate = "//flux:flux/label:label/label:horodatage";
                xpathcausescourt = "//ar_inexploit:ano";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                xpathdate = "//flux:flux/label:label/label:horodatage";
                xpathcausescourt = "//ar_inexploit:ano";
                xmlNsMgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            if (docnum > 0)
            {
                Depot dep = Depot.GetDepotFromDocNum(docnum);
                if (dep != null)
                {
                    // DateRefus is DateTime.MinValue when the horodatage is empty; text that is
                    // not a schema date throws.
                    DateTime dateMention = new DateTime();
                    string date = XMLHelper.GetXMLElementValue(xmlDoc, xpathdate, xmlNsMgr);
                    if(!string.IsNullOrEmpty(date))
                        dateMention = XmlConvert.ToDateTime(date, XmlDateTimeSerializationMode.Unspecified);

                    XmlNodeList xmlNNdeds = xmlDoc.SelectNodes(xpathcausescourt, xmlNsMgr);
                    StringBuilder sbCourt = new StringBuilder();
                    if (xmlNNdeds != null)
                    {
                        foreach (XmlNode nod in xmlNNdeds)
                            sbCourt.Append(nod.InnerText).Append(Environment.NewLine);
                    }

                    dep.DateRefus = dateMention;
                    dep.Etat = (int)EtatDepot.RefusIntegration;
                    // The collected causes, one per line, pass through
                    // TraitementRetourCommon.SQLString before being stored.
                    dep.Error = TraitementRetourCommon.SQLString(sbCourt.ToString());
                    // The result is false as soon as saving, archiving or the history fails.
                    result = dep.Save();

                    if (result)
                        result = Historique.Historique.SauvegardeFlux(path, (int)dep.NumeroDossier, (int)dep.NumeroActe, string.Empty, (int)dep.Numero, typeflux, ref pathRelative);
                    if (result)
                        result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes),
                            docnum, string.Empty, ((int)typeflux).ToString(),
                            DateTime.Now.ToString("yyyyMMddHHmmss"), (int)dep.NumeroActe, (int)dep.NumeroDossier,
                            0, refAdichatAnot, ParametresIni.DernierConnecte, pathRelative);
                }
            }

            // True when no deposit matched, or when the save, the archiving and the history write
            // all succeeded.
            return result;
        }
    }
}

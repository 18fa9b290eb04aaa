/*
 * Processes return files for mortgage discharge records, and each handled file ends by being
 * passed to Historique.SauvegardeFlux and recorded by a Tahist.UpdateTaHIST history row.
 * TraitementRetourAO scans three configured directories, takes a transfer number from each
 * matching file name and hands it to TraitementAO or TraitementAOErr. TraitementAO finds the
 * Radiat and picks the standard or simplified handler, which reads a DataAO from the XML, maps its
 * TypeAO through GetEtat, updates the Ddevir and the radiation, then calls HistoriseTraitementAo.
 * The other public Traitement methods receive an XmlDocument and a document number, resolve the
 * Radiat by that number, and update its state, filing entries, Radact links or Mention rows. Most
 * of them end with a save, archive and history chain, each step running only when the previous one
 * returned true, so the boolean returned is the result of the last step reached.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using Ralbenex.Common.Data;
using static Ralbenex.Common.LogWinnot.Log;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.Historique;
using Ralbenex.WinNotaires.Teleactes.Business.Radiations;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.XML;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Radact = ZalsaRen.WinNotaires.Business.Radact;

namespace Ralbenex.WinNotaires.Teleactes.Business.Retour
{
    /// <summary>
    /// Classe pour le traitement des flux retour de
    /// radiation simplifiée
    /// </summary>
    public static class TraitementRetourRadiation
    {
        #region AO

        /// <summary>
        /// Traitement du flux Autorisation de prélèvement
        /// </summary>
        /// <param name="radiation">information de radiation</param>
        /// <param name="path">path</param>
        /// <param name="evt">evt</param>
        /// <returns>succès du traitement</returns>
        public static bool TraitementAORadiationsSimple(RadiationHypothequaireSimple radiation, string path, TraitementRetourRequis.AOIncompatibleDelegate evt)
        {
            // The caller already holds the simplified radiation, so it is passed through and the
            // private handler skips its own Radiat lookup. The delegate is kept, so the amount
            // check and the extra VirementPermSolicite history row both apply on this path.
            return TraitementAORadiationsSimple((int)radiation.NumeroVirement, path, radiation, evt);
        }

        /// <summary>
        /// Traitement du flux Autorisation de prélèvement
        /// </summary>
        /// <param name="radiation">information de radiation</param>
        /// <param name="path">path</param>
        /// <param name="evt">evt</param>
        /// <returns>succès du traitement</returns>
        public static bool TraitementAO(Radiations.RadiationHypothequaire radiation, string path, TraitementRetourRequis.AOIncompatibleDelegate evt)
        {
            // This public overload routes a standard radiation straight to TraitementAORadiation.
            // The private TraitementAO(int, string) does the lookup and the simplified or standard
            // choice itself, but this overload bypasses it because the radiation's kind is already
            // known from its type.
            return TraitementAORadiation((int)radiation.NumeroVirement, path, radiation, evt);
        }

        /// <summary>
        /// Traitement du flux Autorisation de prélèvement
        /// </summary>
        /// <param name="numeroVirement">ddevir</param>
        /// <param name="path">path</param>
        /// <returns>succès du traitement</returns>
        static bool TraitementAO(int numeroVirement, string path)
        {
            // The transfer number is first looked up directly. If no radiation matches, it is
            // resolved through its Ddevir and looked up again with the Ddevir's own VirNum.
            Radiat radiat = Radiat.GetRadiatFromVirNum(numeroVirement);

            if (radiat == null)
            {
                // GetDdevir is queried with the same number that failed as a VirNum. The fallback
                // only finds a radiation when that Ddevir's own VirNum differs from the number
                // taken from the file name.
                Ddevir da = Ddevir.GetDdevir(numeroVirement);
                if ((da != null))
                {
                    radiat = Radiat.GetRadiatFromVirNum(da.VirNum);
                }
            }

            // When neither lookup finds a radiation, the method returns false without reading the
            // file, and no Ddevir or history row is touched.
            if (radiat != null)
            {
                // Simplified discharges and standard discharges have separate handlers because
                // they load different radiation classes.
                if (radiat.RadiationSimplifiee)
                {
                    // Both handlers get null for the radiation and the delegate, so they reload
                    // the radiation themselves, skip the amount check and write only one history
                    // row. They receive the number from the file name, not the Ddevir's VirNum
                    // found above.
                    return TraitementAORadiationsSimple(numeroVirement, path, null, null);
                }

                // A Radiat that is not flagged as simplified takes the standard handler, whose
                // state guard keeps a late authorisation from overwriting a radiation that has
                // already moved on.
                return TraitementAORadiation(numeroVirement, path, null, null);
            }
            // False here is also what the directory scan records for this file, so a transfer
            // number with no matching radiation counts as a failure.
            return false;
        }

        /// <summary>
        /// Traitement du flux Autorisation de prélèvement
        /// </summary>
        /// <param name="virNum">ddevir</param>
        /// <param name="path">path</param>
        /// <param name="radiation">radiation</param>
        /// <param name="evt">evt</param>
        /// <returns>succès du traitement</returns>
        static bool TraitementAORadiation(int virNum, string path, RadiationHypothequaire radiation, TraitementRetourRequis.AOIncompatibleDelegate evt)
        {
            // retour starts true so that GetEtat alone can veto the file before any record is
            // touched. An unknown TypeAO turns it false and the whole update block below is
            // skipped.
            bool retour = true;
            // This starting state is only kept when GetEtat takes its default branch. In that case
            // retour is false, so the value is never written to the radiation.
            EtatRadiation etatRadiation = EtatRadiation.AoApicTransmise;

            XmlDocument xd = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the received file are not
            // fetched while it loads.
            xd.XmlResolver = null;
            // The namespace manager is built on the empty document before Load, and the document
            // keeps its name table through the load, so the prefixes still resolve afterwards. The
            // 2007 namespace set is used whatever the file's version.
            XmlNamespaceManager nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xd);

            // A missing file or malformed XML throws here and the exception leaves the method. In
            // the directory scan that exception is caught for each file and recorded as false.
            xd.Load(path);

            // Every value written below comes from this DataAO: TypeAO, Montant, the four bank
            // fields, DateVirement, Libelle, NumeroAO and RefExterne. GetEtat later adds
            // EtatVirement and TypeFlux to the same object, and HistoriseTraitementAo fills its
            // PathRelative.
            DataAO dataAo = DataAO.GetDataAo(xd, nsmgr);

            if (evt != null)
            {
                // The amount is read with its '.' replaced by ',', so it is parsed in the current
                // culture with a comma as the decimal separator. For example, "125.40" becomes
                // "125,40", which is 125.40. If the delegate returns false, the method stops here,
                // before any record is touched.
                if (!evt.Invoke(decimal.Parse(dataAo.Montant.Replace(".", "," ))))
                {
                    return false;
                }
            }

            // GetEtat also sets the transfer state and the flow type on dataAo, and both are used
            // below when saving and archiving. An unknown TypeAO sets retour to false, so nothing
            // is updated.
            GetEtat(ref retour, ref etatRadiation, dataAo);

            if (retour)
            {
                // From here on, true is only produced by a successful archive, so a missing Ddevir
                // or radiation makes the method return false.
                retour = false;

                // The Ddevir is fetched again by the transfer number. Its state is saved before
                // the radiation is examined, so even when no radiation is found, or the radiation
                // is too advanced, the transfer still records the new state.
                Ddevir da = Ddevir.GetDdevir(virNum);
                if ((da != null))
                {
                    // The state comes from GetEtat. For example, TypeAO "KO" gives AONRecu, and
                    // its integer value is what is stored on the Ddevir.
                    da.Etat = (int)dataAo.EtatVirement;
                    da.Save();

                    // Only the public overload supplies a radiation. The directory path passes
                    // null, and the radiation is then reached through the Ddevir's own VirNum.
                    if (radiation == null)
                    {
                        Radiat radiat = Radiat.GetRadiatFromVirNum(da.VirNum);
                        if (radiat != null)
                        {
                            // Load is keyed by the Radiat's Numero, the radiation number, and not
                            // by the transfer number used to find the Radiat.
                            radiation = Radiations.RadiationHypothequaire.Load(radiat.Numero);
                        }
                    }

                    // With no radiation, retour keeps the false set above, so the file is reported
                    // as not processed even though the Ddevir state was already saved.
                    if (radiation != null)
                    {
                        // This relies on the order of the EtatRadiation values. Once the radiation
                        // has reached VirementEffectue or a later state, a late authorisation no
                        // longer changes it and is only archived as not processed.
                        if ((int)radiation.Etat < (int)EtatRadiation.PreuveDeViremenRecue)
                        {
                            // TypeAO cannot be null at this point, because a null value falls into
                            // GetEtat's default branch and stops the method earlier. Only OK and
                            // KO stamp a date, so AT and BA leave both dates as they were.
                            if (dataAo.TypeAO.Equals("OK"))
                                radiation.DateReceptionAOP = DateTime.Now;
                            else if (dataAo.TypeAO.Equals("KO"))
                                radiation.DateRefusAOP = DateTime.Now;

                            // For "OK" the new state is PreuveDeViremenRecue itself. A second OK
                            // file for the same radiation therefore fails the state check above
                            // and goes to HistoriseAONonTraite instead of updating again.
                            radiation.Etat = etatRadiation;

                            // The user's bank details are replaced by those in the file whatever
                            // the outcome code, including a KO refusal.
                            radiation.Usager.Rib_usager.Code_banque = dataAo.Banque;
                            radiation.Usager.Rib_usager.Code_guichet = dataAo.Guichet;
                            radiation.Usager.Rib_usager.Compte = dataAo.Compte;
                            radiation.Usager.Rib_usager.Domiciliation = dataAo.Domiciliation;

                            // The transfer block is overwritten from the file as well. The date is
                            // taken as DataAO holds it, and NumeroAO and RefExterne become the
                            // transfer number and external reference.
                            radiation.VirementCDC.Date = dataAo.DateVirement;
                            radiation.VirementCDC.Libelle = dataAo.Libelle;
                            // The amount is parsed with the current culture's separator and stored
                            // back as text in that culture. For example, "125.40" with a ','
                            // culture becomes "125,40", then 125.40m, then "125,40" again, so the
                            // stored string depends on the culture at run time.
                            radiation.VirementCDC.Montant = decimal.Parse(dataAo.Montant.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)).ToString();
                            radiation.VirementCDC.Numero = dataAo.NumeroAO;
                            radiation.VirementCDC.Reference_externe = dataAo.RefExterne;
                            // The radiation is saved before archiving and the result of Save is
                            // not checked. If SauvegardeFlux then fails, the new state stays while
                            // the method returns false.
                            radiation.Save();

                            // The radiation's document, deed and file numbers key the history
                            // rows. evt is passed on only so that HistoriseTraitementAo can tell
                            // whether to write its extra row.
                            retour = HistoriseTraitementAo(path, radiation.NumeroDocument, radiation.NumeroActe, radiation.NumeroDossier, evt, dataAo);
                        }
                        else
                        {
                            // The late file is still archived through the common helper, but its
                            // result is ignored and retour stays false, so the caller sees a late
                            // authorisation as not processed.
                            TraitementRetourCommon.HistoriseAONonTraite(radiation, path, dataAo);
                        }
                    }
                }
            }

            // True only when HistoriseTraitementAo succeeded. Every other path, including a
            // refused amount, an unknown code or a missing record, returns false.
            return retour;
        }

        /// <summary>
        /// Traitement du flux Autorisation de prélèvement
        /// </summary>
        /// <param name="virNum">ddevir</param>
        /// <param name="path">path</param>
        /// <param name="radiation">radiation</param>
        /// <param name="evt">evt</param>
        /// <returns>succès du traitement</returns>
        static bool TraitementAORadiationsSimple(int virNum, string path, RadiationHypothequaireSimple radiation, TraitementRetourRequis.AOIncompatibleDelegate evt)
        {
            // This follows the same steps as TraitementAORadiation, with two differences. The
            // delegate's amount is parsed with the current culture separator, and there is no
            // state guard, so every authorisation overwrites the simplified radiation whatever
            // state it has reached.
            bool retour = true;
            EtatRadiation etatRadiation = EtatRadiation.AoApicTransmise;

            XmlDocument xd = new XmlDocument();
            // External resources are not fetched while the file loads, as in the standard handler.
            xd.XmlResolver = null;
            // The namespace manager is built before loading, with the 2007 prefixes, as in the
            // standard handler.
            XmlNamespaceManager nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xd);

            // A load failure throws out of the method, and the directory scan turns it into false
            // for this file.
            xd.Load(path);

            // The same DataAO fields feed the simplified radiation below, and GetEtat adds the
            // transfer state and the flow type to this object.
            DataAO dataAo = DataAO.GetDataAo(xd, nsmgr);

            if (evt != null)
            {
                // Same as the standard discharge. If the delegate refuses the amount, the method
                // returns false and nothing is saved or archived.
                if (!evt.Invoke(decimal.Parse(dataAo.Montant.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))))
                {
                    return false;
                }
            }

            // The mapping is shared with the standard handler. An unknown code leaves retour
            // false, so the Ddevir, the radiation and the history are all left untouched.
            GetEtat(ref retour, ref etatRadiation, dataAo);

            if (retour)
            {
                // From here on, only HistoriseTraitementAo can produce true. A missing Ddevir or
                // radiation ends the method with false.
                retour = false;

                // The transfer number given by the caller or parsed from the file name keys this
                // lookup, as in the standard handler.
                Ddevir da = Ddevir.GetDdevir(virNum);
                if ((da != null))
                {
                    // The transfer state is stored before the radiation is looked at, so it
                    // persists even if no radiation is found.
                    da.Etat = (int)dataAo.EtatVirement;
                    da.Save();

                    // Only the directory path arrives without a radiation. It is then reached
                    // through the Ddevir's VirNum.
                    if (radiation == null)
                    {
                        Radiat radiat = Radiat.GetRadiatFromVirNum(da.VirNum);
                        if (radiat != null)
                        {
                            // The simplified class is loaded by the Radiat number. The choice of
                            // class was already made by the caller from RadiationSimplifiee.
                            radiation = Radiations.RadiationHypothequaireSimple.Load(radiat.Numero);
                        }
                    }

                    // There is no state check here, unlike the standard handler. A repeated OK
                    // file resets the reception date and the state each time it is processed.
                    if (radiation != null)
                    {
                        // As in the standard handler, AT and BA change neither date.
                        if (dataAo.TypeAO.Equals("OK"))
                            radiation.DateReceptionAOP = DateTime.Now;
                        else if (dataAo.TypeAO.Equals("KO"))
                            radiation.DateRefusAOP = DateTime.Now;
                        // The state comes straight from GetEtat. For example, AT sets
                        // PreuveDeVirementAttenteRecue.
                        radiation.Etat = etatRadiation;

                        // The bank details are overwritten from the file for every outcome code.
                        radiation.Usager.Rib_usager.Code_banque = dataAo.Banque;
                        radiation.Usager.Rib_usager.Code_guichet = dataAo.Guichet;
                        radiation.Usager.Rib_usager.Compte = dataAo.Compte;
                        radiation.Usager.Rib_usager.Domiciliation = dataAo.Domiciliation;

                        // The transfer details are replaced from the file, with the same fields as
                        // the standard handler.
                        radiation.VirementCDC.Date = dataAo.DateVirement;
                        radiation.VirementCDC.Libelle = dataAo.Libelle;
                        // The amount is re-parsed in the current culture and stored as
                        // culture-formatted text, as in the standard handler.
                        radiation.VirementCDC.Montant = decimal.Parse(dataAo.Montant.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)).ToString(); 
                        radiation.VirementCDC.Numero = dataAo.NumeroAO;
                        radiation.VirementCDC.Reference_externe = dataAo.RefExterne;
                        // The result of Save is ignored, and the outcome depends only on the
                        // archive and history steps that follow.
                        radiation.Save();

                        // The extra VirementPermSolicite row is written only when a delegate came
                        // from the public overload.
                        retour = HistoriseTraitementAo(path, radiation.NumeroDocument, radiation.NumeroActe, radiation.NumeroDossier, evt, dataAo);
                    }
                }
            }

            // False unless the archive, and then the history row, succeeded.
            return retour;
        }

        /// <summary>
        /// TypeAO maps to a radiation state, a transfer state and a flow type. Any value other than
        /// OK, KO, AT or BA sets retour to false and leaves the other values as they were.
        /// </summary>
        static void GetEtat(ref bool retour, ref EtatRadiation etatRadiation, DataAO dataAo)
        {
            //selon le code retour, on recupere l'etat de la radiation
            switch (dataAo.TypeAO)
            {
                // A positive authorisation maps to PreuveDeViremenRecue. That is the threshold the
                // standard handler uses to treat any later authorisation as too late.
                case "OK":

                    etatRadiation = EtatRadiation.PreuveDeViremenRecue;
                    dataAo.EtatVirement = EtatVirement.AOPRecu;
                    dataAo.TypeFlux = TypeFlux.AOP;
                    break;
                // A negative authorisation moves the radiation to ReceptionAvisOpererNegatif, and
                // the handlers stamp DateRefusAOP for this code.
                case "KO":

                    etatRadiation = EtatRadiation.ReceptionAvisOpererNegatif;
                    dataAo.EtatVirement = EtatVirement.AONRecu;
                    dataAo.TypeFlux = TypeFlux.AON;
                    break;
                // A pending authorisation records the waiting states. No date is stamped by the
                // handlers for this code.
                case "AT":

                    etatRadiation = EtatRadiation.PreuveDeVirementAttenteRecue;
                    dataAo.EtatVirement = EtatVirement.AOATRecu;
                    dataAo.TypeFlux = TypeFlux.AOAttente;
                    break;
                // A base-alert authorisation gets its own states and flow type. Like AT, it stamps
                // no date.
                case "BA":

                    etatRadiation = EtatRadiation.PreuveDeVirementBaseAlerteRecue;
                    dataAo.EtatVirement = EtatVirement.AOBArecu;
                    dataAo.TypeFlux = TypeFlux.AOBaseAlerte;
                    break;
                // An empty, null or unknown code lands here. etatRadiation, EtatVirement and
                // TypeFlux keep their previous values, and both callers stop before they are used.
                default:
                    retour = false;
                    break;
            }
        }

        /// <summary>
        /// Shared by both AO handlers. It archives the file with the file and deed numbers cast to
        /// int, while SauvegardeFlux writes the relative path into dataAo.PathRelative through ref.
        /// It returns false when archiving fails or when the final history write fails.
        /// </summary>
        static bool HistoriseTraitementAo(string path, decimal numeroDocument, decimal numeroActe, decimal numeroDossier, TraitementRetourRequis.AOIncompatibleDelegate evt, DataAO dataAo)
        {
            // The file is archived first. The history rows are only written if archiving
            // succeeded, and they reuse the relative path it returned.
            bool retour = Historique.Historique.SauvegardeFlux(path, (int)numeroDossier, (int)numeroActe, string.Empty, 0, dataAo.TypeFlux, ref dataAo.PathRelative);

            // When archiving fails, no history row is written and false goes back to the handler.
            if (retour)
            {
                // When a delegate was supplied, an extra VirementPermSolicite history row is
                // written before the row for the actual flow type. Its result is not checked.
                if (evt != null)
                    Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), numeroDocument, string.Empty, ((int)TypeFlux.VirementPermSolicite).ToString(), System.DateTime.Now.ToString("yyyyMMddHHmmss"), (int)numeroActe, (int)numeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, dataAo.PathRelative);

                // The flow type is recorded as its integer value in text, and the time as a
                // 14-digit local timestamp from year down to seconds. The document number goes in
                // unchanged, while the deed and file numbers are cast to int.
                retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), numeroDocument, string.Empty, ((int)dataAo.TypeFlux).ToString(), System.DateTime.Now.ToString("yyyyMMddHHmmss"), (int)numeroActe, (int)numeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, dataAo.PathRelative);
            }

            // This reflects only the last UpdateTaHIST call. The result of the optional
            // VirementPermSolicite row does not affect it.
            return retour;
        }

        /// <summary>
        /// Traitement du flux AO radiation
        /// </summary>
        /// <returns></returns>
        public static bool TraitementRetourAO()
        {
            // retour starts true, so if none of the three directories exists, or no file matches,
            // the scan reports success.
            bool retour = true;
            string nomFichierAr;

            
            int virnum;
            string sVirnum, testFile;
            // Only the first character of IDWinnot is used below, to match the identifier token in
            // each file name.
            string idbasewinnot = Parametres.IDWinnot.ToString();
            string[] parseFichierRdAr;

            // The directory is only checked, never created, and a missing one is skipped without
            // changing retour.
            if (Directory.Exists(Parametres.RepertoireDesAO))
            {
                // Files are processed in the order GetFiles returns them, and the listing is taken
                // once before the loop starts.
                foreach (string path in Directory.GetFiles(Parametres.RepertoireDesAO, "*.xml"))
                {
                    // The prefix and token checks work on the name without its .xml extension.
                    nomFichierAr = Path.GetFileNameWithoutExtension(path);

                    // StartsWith(string) compares with the current culture and is case-sensitive
                    // here. A file matching none of the prefixes is ignored and leaves retour
                    // unchanged.
                    if (nomFichierAr.StartsWith(Parametres.MasqueAORadiationTA) ||
                        nomFichierAr.StartsWith(Parametres.MasqueAORadiationSimplTA) ||
                        nomFichierAr.StartsWith("TELEACTES_RAD_") ||
                        nomFichierAr.StartsWith("TELEACTES_RAD_V3_") ||
                        nomFichierAr.StartsWith("TELEACTES_RADSIMPL_V3_") ||
                        nomFichierAr.StartsWith("TELEACTES_RAD_V4_") ||
                        nomFichierAr.StartsWith("TELEACTES_RADSIMPL_V4_")
                        )
                    {
                        // Split keeps empty tokens. A name with a double underscore just before
                        // the last token gives an empty second-to-last token, testFile[0] then
                        // throws, and the catch records false.
                        parseFichierRdAr = nomFichierAr.Split('_');
                        try
                        {
                            // A name with fewer than three tokens is marked false without being
                            // read.
                            if (parseFichierRdAr.Length > 2)
                            {
                                testFile = parseFichierRdAr[parseFichierRdAr.Length - 2];
                                // The second-to-last '_' token carries the database identifier
                                // followed by the transfer number. For example, "X_Y_A42_Z" gives
                                // "A42". If IDWinnot starts with 'A', the transfer number is 42.
                                // Any other first character means the file belongs to another
                                // database and is left alone.
                                if (testFile[0].Equals(idbasewinnot[0]))
                                {
                                    // Substring(1) drops the identifier character. For example,
                                    // "A0042" gives "0042", which int.Parse reads as 42.
                                    sVirnum = testFile.Substring(1);
                                    // A non-numeric remainder throws here. The catch below turns
                                    // that into a false result for this file and moves on.
                                    virnum = int.Parse(sVirnum);
                                    // retour is overwritten for every file, so the value returned
                                    // reflects the last file handled, not all of them.
                                    retour = TraitementAO(virnum, path);
                                }
                                else
                                    retour = false;
                            }
                            else
                                retour = false;
                        }
                        catch
                        {
                            // Any exception lands here: a bad number, an XML load error or a
                            // database error inside the handler. This file is marked false and the
                            // loop goes on to the next one.
                            retour = false;
                        }
                    }
                }
            }

            if (Directory.Exists(Parametres.RepertoireReceptionTAV2005))
            {
                // The second directory is scanned with its own naming rule, and its results also
                // overwrite retour.
                foreach (string path in Directory.GetFiles(Parametres.RepertoireReceptionTAV2005, "*.xml"))
                {
                    // As in the first loop, the checks work on the name without its extension.
                    nomFichierAr = Path.GetFileNameWithoutExtension(path);

                    // This try also covers the prefix test, so an exception from StartsWith is
                    // caught as well.
                    try
                    {
                        // Only the standard AO mask is accepted here. TraitementAO still sends the
                        // file to the simplified handler if the radiation it finds is simplified.
                        if (nomFichierAr.StartsWith(Parametres.MasqueAORadiationTA, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // For example, a matching name whose last token is "123" gives
                            // transfer number 123, with no check against the database identifier.
                            // A skipped file leaves retour as the previous file set it.
                            parseFichierRdAr = nomFichierAr.Split('_');

                            // In this directory the transfer number is the last '_' token, and the
                            // prefix is compared without regard to case. A non-numeric token skips
                            // the file silently.
                            if (parseFichierRdAr.Length > 2 && Int32.TryParse(parseFichierRdAr[parseFichierRdAr.Length - 1], out virnum))
                                retour = TraitementAO(virnum, path);
                        }
                    }
                    catch
                    {
                        // Failures from TraitementAO are recorded here for this file, and scanning
                        // continues.
                        retour = false;
                    }
                }
            }

            // Transfer-error files are scanned last, so their outcome is the one returned when
            // this directory holds any matching file.
            if (Directory.Exists(Parametres.RepertoireDesErreursDeVirement))
            {
                // The same xml filter applies as in the authorisation directory.
                foreach (string path in Directory.GetFiles(Parametres.RepertoireDesErreursDeVirement, "*.xml"))
                {
                    // The name is taken without its extension before the prefix test.
                    nomFichierAr = Path.GetFileNameWithoutExtension(path);


                    // The prefix list is identical to the first loop's and uses the same
                    // case-sensitive culture comparison.
                    if (nomFichierAr.StartsWith(Parametres.MasqueAORadiationTA) ||
                        nomFichierAr.StartsWith(Parametres.MasqueAORadiationSimplTA) ||
                        nomFichierAr.StartsWith("TELEACTES_RAD_") ||
                        nomFichierAr.StartsWith("TELEACTES_RAD_V3_") ||
                        nomFichierAr.StartsWith("TELEACTES_RADSIMPL_V3_") ||
                        nomFichierAr.StartsWith("TELEACTES_RAD_V4_") ||
                        nomFichierAr.StartsWith("TELEACTES_RADSIMPL_V4_"))
                    {
                        // The same '_' tokenisation as the first loop applies.
                        parseFichierRdAr = nomFichierAr.Split('_');
                        try
                        {
                            // Unlike the first loop, a name with fewer than three tokens leaves
                            // retour unchanged here instead of setting it to false.
                            if (parseFichierRdAr.Length > 2)
                            {
                                // The second-to-last token again holds the identifier character
                                // followed by the transfer number.
                                testFile = parseFichierRdAr[parseFichierRdAr.Length - 2];
                                // A file carrying another identifier character is marked false and
                                // is not read.
                                if (testFile[0].Equals(idbasewinnot[0]))
                                {
                                    sVirnum = testFile.Substring(1);
                                    // A non-numeric remainder throws and is caught below as false.
                                    virnum = int.Parse(sVirnum);
                                    // Transfer-error files use the same naming rule as
                                    // authorisation files but go through the error handler.
                                    retour = TraitementAOErr(virnum, path);
                                }
                                else
                                    retour = false;
                            }
                        }
                        catch
                        {
                            // This catch also covers exceptions from TraitementAOErr, such as a
                            // missing Erreur node.
                            retour = false;
                        }
                    }

                }
            }
            // The result is that of the last file handled across the three directories, in the
            // order authorisations, reception directory, then errors.
            return retour;
        }

        /// <summary>
        /// Traitement des AO en erreur
        /// </summary>
        /// <param name="ddeVirnum">ddevir</param>
        /// <param name="sXmlPath">path</param>
        /// <returns>succès du traitement</returns>
        static bool TraitementAOErr(int ddeVirnum, string sXmlPath)
        {
            // retour stays false when no Ddevir is found, or when the Ddevir has no radiation.
            bool retour = false;
            int code;
            // This empty path is filled by SauvegardeFlux through ref, then reused for the history
            // row.
            string relativepath = string.Empty;

            XmlDocument xd = new XmlDocument();
            // External references in the error file are not resolved while it loads.
            xd.XmlResolver = null;
            // The 2007 prefixes, including intp, are used for every error file.
            XmlNamespaceManager nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xd);

            // A load failure throws to the scan loop, which records false.
            xd.Load(sXmlPath);

            // The error code is taken from the code attribute of the Erreur element. A non-numeric
            // code leaves code at 0 while the raw string is still stored.
            string strcode = xd.SelectSingleNode("//intp:Erreur/@code", nsmgr).InnerText;

            // The parsed code only feeds the history row. The Ddevir keeps the raw string.
            Int32.TryParse(strcode, out code);

            // If the file has no Erreur element, the attribute lookup just before this has already
            // thrown. InnerText joins all the text inside the element.
            string mes = xd.SelectSingleNode("//intp:Erreur", nsmgr).InnerText;

            // The number parsed from the file name keys this lookup, and there is no fallback
            // through VirNum as in TraitementAO.
            Ddevir da = Ddevir.GetDdevir(ddeVirnum);
            if (da != null)
            {
                // The Ddevir takes state 7 and the error details before the radiation is checked,
                // so the transfer is marked even when the radiation goes to the not-processable
                // archive.
                da.Etat = 7;
                // The code is stored exactly as it appears in the attribute, even when it is not
                // numeric.
                da.Codeerr = strcode;
                // Single quotes and line breaks are removed from the error text before it is
                // stored.
                da.Liberr = mes.Replace("'", " ").Replace(Environment.NewLine, string.Empty);
                // The result of Save is not checked and does not affect the return value.
                da.Save();

                // The radiation is reached through the Ddevir's VirNum, not through the number
                // from the file name.
                Radiat radiat = Radiat.GetRadiatFromVirNum(da.VirNum);
                // Only radiations whose state is below 7 take the error. The others go to the
                // not-processable archive; with no radiation, nothing is archived.
                if ((radiat != null) && radiat.Etat < 7)
                {
                    // DateAOPositif is stamped with the current time on this error path.
                    radiat.DateAOPositif = DateTime.Now;
                    // For example, a radiation in state 5 moves to 6, while one in state 7 or
                    // above goes to AOErreurNonTraitable instead.
                    radiat.Etat = 6;
                    // The radiation is saved before archiving, and the result of Save is ignored.
                    radiat.Save();

                    // The file is archived under TypeFlux.Erreur, and relativepath receives the
                    // stored location.
                    retour = Historique.Historique.SauvegardeFlux(sXmlPath, (int)radiat.NumeroDossier, (int)radiat.NumeroActe, string.Empty, 0, TypeFlux.Erreur, ref relativepath);
                    // The history row records the flow type as the literal "7", together with the
                    // parsed numeric code and the cleaned message.
                    if (retour)
                        retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), radiat.NumeroDocument, "", "7", DateTime.Now.ToString("yyyyMMddHHmmss"), (int)radiat.NumeroActe, (int)radiat.NumeroDossier, code, mes, ParametresIni.DernierConnecte, relativepath);
                }
                else if (radiat != null)
                {
                    // pathRelative is still empty at this point, and the helper lets
                    // SauvegardeFlux fill it.
                    return AOErreurNonTraitable(radiat, sXmlPath, code, mes, relativepath);
                }
            }
            // False when no Ddevir or radiation was found, otherwise the result of the archive and
            // history steps.
            return retour;
        }

        /// <summary>
        /// Historisation d'une erreur AO incompatible
        /// </summary>
        /// <param name="radiat">radiate</param>
        /// <param name="sXmlPath">path</param>
        /// <param name="icodeErreur">code erreur</param>
        /// <param name="libelleErreur">erreur</param>
        /// <param name="pathRelative">path relative</param>
        /// <returns>true si succès</returns>
        static bool AOErreurNonTraitable(Radiat radiat, string sXmlPath, int icodeErreur, string libelleErreur, string pathRelative)
        {
            // The file is archived under AO_NON_TRAITABLE, and pathRelative is filled through ref
            // for the history row.
            bool retour = Historique.Historique.SauvegardeFlux(sXmlPath, (int)radiat.NumeroDossier, (int)radiat.NumeroActe, string.Empty, 0, TypeFlux.AO_NON_TRAITABLE, ref pathRelative);

            // The history row carries that flow type's integer value, along with the numeric error
            // code and text taken from the file.
            if (retour)
                retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), radiat.NumeroDocument, string.Empty, ((int)TypeFlux.AO_NON_TRAITABLE).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)radiat.NumeroActe, (int)radiat.NumeroDossier, icodeErreur, libelleErreur, ParametresIni.DernierConnecte, pathRelative);

            // False if archiving failed, otherwise the result of the history write.
            return retour;
        }
        #endregion AO
        #region Retour acceptation, rejet et refus

        /// <summary>
        /// Traitement du flux Retour integration format v2009
        /// </summary>
        /// <param name="docnum">docnum</param>
        /// <param name="path">path</param>
        /// <param name="typeflux">flux</param>
        /// <param name="xmlDoc">document xml</param>
        /// <param name="version">version TA</param>
        /// <returns>statut du traitement</returns>
        public static bool TraitementRIRadiation(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            // retour starts false, so a document number of 0 or below, or an unknown document,
            // returns false.
            bool retour = false;
            string relativepath = string.Empty;

            string xpathDateIntegration;
            XmlNamespaceManager nsmgr;

            // All three versions use the same XPath expression. Only the namespace manager that
            // resolves its prefixes differs.
            if (version == VersionProjet.Version2009)
            {
                xpathDateIntegration = @"//flux:flux/ar_integration:accuse-reception-integration/ar_integration:date-integration";
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                xpathDateIntegration = @"//flux:flux/ar_integration:accuse-reception-integration/ar_integration:date-integration";
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                xpathDateIntegration = @"//flux:flux/ar_integration:accuse-reception-integration/ar_integration:date-integration";
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }


            // A document number of 0 or below skips all processing.
            if (docnum > 0)
            {
                // The radiation is found by document number, unlike the AO path, which uses the
                // transfer number.
                Radiat radiat = Radiat.GetRadiatFromDocNum(docnum);
                if (radiat == null)
                    return retour;
                // isSalle is true when the filing nature is Mention, and it is handed to
                // CreateFormalite for each Radact.
                bool isSalle;

                if (radiat.RadiationSimplifiee)
                {
                    // The full simplified radiation is loaded only to read its filing nature.
                    RadiationHypothequaireSimple radiation = RadiationHypothequaireSimple.LoadFromRadiat(radiat);
                    isSalle = radiation.Depot.NatureFormalite == NatureFormaliteRadiationSimplifiee.Mention;
                }
                else
                {
                    // The standard radiation is loaded for the same reason, and its own
                    // NatureFormaliteRadiation enum is compared.
                    RadiationHypothequaire radiation = RadiationHypothequaire.LoadFromRadiat(radiat);
                    isSalle = radiation.Depot.NatureFormalite == NatureFormaliteRadiation.Mention;
                }

                if (radiat != null)
                {
                    // Every Radact of the deed is collected through the Radiat's NumeroActe.
                    RadactCollection radactCollection = RadactCollection.FromActNum(radiat.NumeroActe);
                    // Every Radact of the deed gets a new filing entry.
                    foreach (Radact radact in radactCollection)
                    {
                        // A new entry is created even when the Radact already had a ForNum, so
                        // processing the same file again links it to a fresh entry.
                        Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite formalite = Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite.CreateFormalite(radiat, isSalle);
                        // The Radact now points to the new entry's number.
                        radact.ForNum = formalite.NumeroFormalite;
                        // Each Radact is saved inside the loop, so the links persist even if
                        // reading the date below then throws.
                        radact.Save();
                    }

                    // If the date element is missing, SelectSingleNode returns null and InnerText
                    // throws. By then the Radact links above are already saved.
                    string dateIntegration = xmlDoc.SelectSingleNode(xpathDateIntegration, nsmgr).InnerText;
                    // The integration date is read as local time.
                    DateTime dtdateIntegration = XmlConvert.ToDateTime(dateIntegration, XmlDateTimeSerializationMode.Local);

                    // The integration date replaces DateInt on the radiation, read as local time.
                    radiat.DateInt = dtdateIntegration;
                    // The radiation moves to state 11.
                    radiat.Etat = 11;
                    // Archiving and history only follow a successful save, and the result returned
                    // is that of the last step reached.
                    retour = radiat.Save();

                    if (retour)
                        retour = Historique.Historique.SauvegardeFlux(path, (int)radiat.NumeroDossier, (int)radiat.NumeroActe, string.Empty, (int)radiat.Numero, typeflux, ref relativepath);

                    // The history row uses the document number and the integer value of the
                    // incoming typeflux.
                    if (retour)
                        retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (decimal)docnum, string.Empty, ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)radiat.NumeroActe, (int)radiat.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, relativepath);
                }
            }

            // True only if save, archive and history all succeeded.
            return retour;
        }

        /// <summary>
        /// Traitement du flux Accuse réception radiation format libre
        /// </summary>
        /// <param name="docnum">docnum</param>
        /// <param name="path">path</param>
        /// <param name="typeflux">typeflux</param>
        /// <param name="xmlDoc">document xml</param>
        /// <param name="version">version TA</param>
        /// <returns>succès du traitement</returns>
        public static bool TraitementARRadiation(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            // retour starts true, so a document number of 0 or below, or an unknown document,
            // returns true, unlike TraitementRIRadiation.
            bool retour = true;
            string relativepath = string.Empty;

            string xpathHorodatage;
            string xpathCauseRejet;
            string erreur = string.Empty;
            XmlNamespaceManager nsmgr;

            // The expressions are identical for every version. Only the namespace manager changes.
            if (version == VersionProjet.Version2009)
            {
                xpathHorodatage = "//flux:flux/label:label/label:horodatage";
                xpathCauseRejet = @"//ar_inexploit:ano";
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                xpathHorodatage = "//flux:flux/label:label/label:horodatage";
                xpathCauseRejet = @"//ar_inexploit:ano";
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                xpathHorodatage = "//flux:flux/label:label/label:horodatage";
                xpathCauseRejet = @"//ar_inexploit:ano";
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            // Nothing is archived for a document number of 0 or below.
            if (docnum > 0)
            {
                // The radiation is looked up by document number and loaded into a local instance.
                Radiat radiat = Radiat.GetRadiatFromDocNum(docnum);
                if (radiat != null)
                {
                    // The timestamp is read with an unspecified kind. A value that XmlConvert
                    // cannot parse throws before anything is saved.
                    DateTime dt = XmlConvert.ToDateTime(XMLHelper.GetXMLElementValue(xmlDoc, xpathHorodatage, nsmgr), XmlDateTimeSerializationMode.Unspecified);
                    // Each ano element, anywhere in the document, becomes one line of the refusal
                    // message.
                    XmlNodeList erreurs = xmlDoc.SelectNodes(xpathCauseRejet, nsmgr);
                    StringBuilder loggingMessage = new StringBuilder();
                    if (erreurs != null)
                    {
                        // Every cause is followed by a newline, so the message ends with one.
                        foreach (XmlNode elementcauseRejet in erreurs)
                            loggingMessage.Append(elementcauseRejet.InnerText).Append(Environment.NewLine);
                    }

                    radiat.DateRefus = dt;
                    radiat.Etat = 19;
                    radiat.Error = loggingMessage.ToString();
                    // erreur keeps the raw text for the history row, while MAJRadiationWithAR runs
                    // its own copy through SQLString.
                    erreur = loggingMessage.ToString();

                    // This reloads the radiation by number and saves the refused state with the
                    // message passed in. The values assigned just above stay on the local
                    // instance.
                    MAJRadiationWithAR(radiat.Numero, dt, erreur);

                    // The history row is written only if archiving succeeds; otherwise retour
                    // is false.
                    retour = Historique.Historique.SauvegardeFlux(path, (int)radiat.NumeroDossier, (int)radiat.NumeroActe, string.Empty, (int)radiat.Numero, typeflux, ref relativepath);
                    // The message text goes into the history row along with the flow type.
                    if (retour)
                        retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), docnum, "", ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)radiat.NumeroActe, (int)radiat.NumeroDossier, 0, erreur, ParametresIni.DernierConnecte, relativepath);
                }
            }

            // True when there was nothing to process. Otherwise it is the result of the archive
            // and history steps, since the result of MAJRadiationWithAR is not checked.
            return retour;
        }

        /// <summary>
        /// Traitement du flux Signification dépôt radiation simplifiée multi inscription
        /// </summary>
        /// <param name="docnum">docnum</param>
        /// <param name="path">path</param>
        /// <param name="typeflux">flux</param>
        /// <param name="xMain">xMain</param>
        /// <param name="version">version TA</param>
        /// <returns>statut du traitement</returns>
        public static bool TraitementSIPBRadiationMulti(int docnum, string path, TypeFlux typeflux, XDocument xMain, VersionProjet version)
        {
            // retour starts true, so a document number of 0 or below, or an unknown document,
            // returns true without archiving.
            bool retour = true;
            string relativepath = string.Empty;
            // This method is reached from TraitementSIPBRadiation when the document holds more
            // than one mention-publication.
            if (docnum > 0)
            {
                // The radiation is found by document number before any mention is read.
                Radiat radiat = Radiat.GetRadiatFromDocNum(docnum);
                if (radiat == null)
                    return retour;

                // isSalle is passed to CreateFormalite for Radacts that have no entry yet.
                bool isSalle;

                if (radiat.RadiationSimplifiee)
                {
                    // The simplified radiation is loaded only for its filing nature.
                    RadiationHypothequaireSimple rs = RadiationHypothequaireSimple.LoadFromRadiat(radiat);
                    isSalle = rs.Depot.NatureFormalite == NatureFormaliteRadiationSimplifiee.Mention;
                }
                else
                {
                    // The standard radiation is loaded only for its filing nature.
                    RadiationHypothequaire radiation = RadiationHypothequaire.LoadFromRadiat(radiat);
                    isSalle = radiation.Depot.NatureFormalite == NatureFormaliteRadiation.Mention;
                }

                if (radiat != null)
                {
                    if (docnum > 0)
                    {
                        // The match is on local name only, so mention-publication elements in any
                        // namespace and at any depth are taken, in document order.
                        var mentionsPublications = from o in xMain.Descendants() where o.Name.LocalName == "mention-publication" select o;

                        // Each mention updates the Radact it matches. A mention skipped by a
                        // continue leaves no trace in the entries or the Mention rows.
                        foreach (var mentionPublication in mentionsPublications)
                        {
                            // SingleOrDefault throws if a mention holds more than one matching
                            // element. That exception ends up in the caller's catch.
                            var inscriptionInitiale = mentionPublication.Descendants().Where(o => o.Name.LocalName.EndsWith("-inscription-initiale")).SingleOrDefault();

                            // A mention with no initial registration is skipped before any entry
                            // is created or loaded.
                            if (inscriptionInitiale == null)
                                continue;

                            // These three values are searched only inside the initial
                            // registration, so the year of reference-depot elsewhere in the
                            // mention is not picked up.
                            var annee = inscriptionInitiale.Descendants().Where(o => o.Name.LocalName == "annee").SingleOrDefault();
                            var lettre = inscriptionInitiale.Descendants().Where(o => o.Name.LocalName == "lettre-enliassement").SingleOrDefault();
                            var num = inscriptionInitiale.Descendants().Where(o => o.Name.LocalName == "numero-enliassement").SingleOrDefault();

                            // A mention without a complete registration reference (year, letter
                            // and number) cannot be matched to a Radact, so it is skipped.
                            if (annee == null || string.IsNullOrEmpty(annee.Value) || lettre == null || string.IsNullOrEmpty(lettre.Value) || num == null || string.IsNullOrEmpty(num.Value))
                            {
                                continue;
                            }

                            // The Radact is found from the year, letter and number as text,
                            // exactly as they appear in the file.
                            Radact radact = Radact.GetRadactFromAnLetNum(annee.Value, lettre.Value, num.Value);

                            // A mention whose registration has no Radact is skipped.
                            if (radact == null)
                            {
                                continue;
                            }

                            Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite formalite;


                            // A Radact with no filing entry gets a new one. Otherwise its existing
                            // entry is reloaded and updated.
                            if (radact.ForNum == 0)
                            {
                                // A Radact with no entry gets a new one built from the radiation.
                                // Its number is linked to the Radact after the save further down.
                                formalite = Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite.CreateFormalite(radiat, isSalle);
                            }
                            else
                            {
                                // An existing entry is reloaded by its number and updated in
                                // place.
                                formalite = Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite.LoadFormalite(radact.ForNum);
                            }

                            // If the entry cannot be loaded, the mention is skipped and the Radact
                            // keeps its current link.
                            if (formalite == null)
                            {
                                continue;
                            }


                            // An absent or empty date leaves DateMention as it was on the entry.
                            var anneeDepot = mentionPublication.Descendants().Where(o => o.Name.LocalName == "date-du-depot").SingleOrDefault();
                            if (anneeDepot != null && !string.IsNullOrEmpty(anneeDepot.Value))
                                formalite.DateMention = XmlConvert.ToDateTime(anneeDepot.Value, XmlDateTimeSerializationMode.Unspecified);


                            // A mention without reference-depot is skipped after DateMention was
                            // set. The entry is not saved here, so that change is not stored by
                            // this method.
                            var referenceDepot = mentionPublication.Descendants().Where(o => o.Name.LocalName == "reference-depot").SingleOrDefault();
                            if (referenceDepot == null)
                            {
                                continue;
                            }

                            // an and code come from reference-depot and are kept separate from the
                            // registration's annee.
                            var an = referenceDepot.Descendants().Where(o => o.Name.LocalName == "annee").SingleOrDefault();
                            var code = referenceDepot.Descendants().Where(o => o.Name.LocalName == "code").SingleOrDefault();

                            // Volume is the year and the code joined with no separator. For
                            // example, year "7" and code "P" give "7P", and the Volume is left as
                            // it was if either part is missing.
                            if (an != null && !string.IsNullOrEmpty(an.Value) && code != null && !string.IsNullOrEmpty(code.Value))
                                formalite.Volume = an.Value + code.Value;

                            // The reference-depot sequence becomes the entry's Numero, as text.
                            var sequence = referenceDepot.Descendants().Where(o => o.Name.LocalName == "sequence").SingleOrDefault();
                            if (sequence != null && !string.IsNullOrEmpty(sequence.Value))
                                formalite.Numero = sequence.Value;

                            // The amounts and the whole comment block run only when droits exists.
                            // Without it, TPF, Salaire and Commentaires keep their previous
                            // values.
                            var droits = mentionPublication.Descendants().Where(o => o.Name.LocalName == "droits").SingleOrDefault();
                            if (droits != null)
                            {
                                // montant-total-droits is searched anywhere below droits.
                                var montanttotaldroits = droits.Descendants().Where(o => o.Name.LocalName == "montant-total-droits").SingleOrDefault();
                                decimal tpf;
                                // tpf is only applied when TryParse succeeds, so this starting
                                // value is never written.
                                tpf = 0;
                                // The amounts in this format are parsed with en-US rules, so '.'
                                // is the decimal separator. On failure the entry keeps its
                                // previous value.
                                if (montanttotaldroits != null && decimal.TryParse(montanttotaldroits.Value, NumberStyles.Any, new CultureInfo("en-US"), out tpf))
                                {
                                    // For example, "1234.50" parsed with en-US rules gives
                                    // 1234.50.
                                    formalite.TPF = tpf;
                                }

                                // The salary amount follows the same en-US parsing rule as the
                                // duties.
                                var montantsalaires = droits.Descendants().Where(o => o.Name.LocalName == "montant-salaires").SingleOrDefault();
                                decimal salaires;
                                salaires = 0;
                                if (montantsalaires != null && decimal.TryParse(montantsalaires.Value, NumberStyles.Any, new CultureInfo("en-US"), out salaires))
                                {
                                    // A salary that does not parse keeps the entry's previous
                                    // Salaire.
                                    formalite.Salaire = salaires;
                                }

                                // The comment text is rebuilt from scratch each time, so the
                                // entry's previous Commentaires are replaced whenever a
                                // publication element exists.
                                StringBuilder comments = new StringBuilder();

                                // The officer details form the first comment line.
                                var conservateur = mentionPublication.Descendants().Where(o => o.Name.LocalName == "conservateur").SingleOrDefault();
                                if (conservateur != null)
                                {
                                    var libconservateur = conservateur.Descendants().Where(o => o.Name.LocalName == "lib-conservateur").SingleOrDefault();
                                    if (libconservateur != null)
                                    {
                                        // The title comes first, with no leading space.
                                        comments.Append(libconservateur.Value);
                                    }

                                    var prenomconservateur = conservateur.Descendants().Where(o => o.Name.LocalName == "prenom-conservateur").SingleOrDefault();
                                    if (prenomconservateur != null)
                                    {
                                        // The first name is appended after a single space.
                                        comments.Append(" ").Append(prenomconservateur.Value);
                                    }

                                    var nomconservateur = conservateur.Descendants().Where(o => o.Name.LocalName == "nom-conservateur").SingleOrDefault();
                                    if (nomconservateur != null)
                                    {
                                        // Only the last name ends the line, so when it is missing
                                        // the next text continues on the same line.
                                        comments.Append(" ").AppendLine(nomconservateur.Value);
                                    }
                                }

                                // Comments are assigned only when a publication element exists.
                                // Otherwise the officer text built above is discarded.
                                var publication = mentionPublication.Descendants().Where(o => o.Name.LocalName == "publication").SingleOrDefault();
                                if (publication != null)
                                {
                                    // The date label is followed by a space and then the date.
                                    var libdatedepot = publication.Descendants().Where(o => o.Name.LocalName == "lib-date-depot").SingleOrDefault();
                                    if (libdatedepot != null)
                                    {
                                        comments.Append(libdatedepot.Value).Append(" ");
                                    }

                                    // When the mention holds a single date-du-depot under
                                    // publication, this is the same element that set DateMention
                                    // above.
                                    var datedepot = publication.Descendants().Where(o => o.Name.LocalName == "date-du-depot").SingleOrDefault();

                                    if (datedepot != null)
                                    {
                                        // TryParse and ToShortDateString both use the current
                                        // culture.
                                        DateTime tDateDepot;
                                        // If the deposit date cannot be parsed, the raw text goes
                                        // into the comments instead of a short date.
                                        if (DateTime.TryParse(datedepot.Value, out tDateDepot))
                                            comments.AppendLine(tDateDepot.ToShortDateString());
                                        else
                                            comments.AppendLine(datedepot.Value);
                                    }

                                    // The place label is followed by the office name, and they
                                    // share a line.
                                    var libLieuDepot = publication.Descendants().Where(o => o.Name.LocalName == "lib-lieu-depot").SingleOrDefault();
                                    if (libLieuDepot != null)
                                    {
                                        comments.Append(libLieuDepot.Value).Append(" ");
                                    }

                                    // The office name closes the place line.
                                    var nomConservation = publication.Descendants().Where(o => o.Name.LocalName == "nom-conservation").SingleOrDefault();
                                    if (nomConservation != null)
                                    {
                                        comments.AppendLine(nomConservation.Value);
                                    }

                                    // A blank line is added only when the place line was written.
                                    if (libLieuDepot != null || nomConservation != null)
                                    {
                                        comments.AppendLine();
                                    }

                                    // an, code and sequence are the reference-depot values read
                                    // above. Each part appears only when its element exists.
                                    if (an != null)
                                    {
                                        comments.Append("Référence Dépôt ").Append(an.Value);
                                    }

                                    if (code != null)
                                    {
                                        comments.Append(" ").Append(code.Value);
                                    }

                                    if (sequence != null)
                                    {
                                        comments.Append(" ").AppendLine(sequence.Value);
                                    }

                                    // A blank line follows the deposit reference only when one of
                                    // its parts existed.
                                    if (an != null || code != null || sequence != null)
                                    {
                                        comments.AppendLine();
                                    }

                                    if (inscriptionInitiale != null)
                                    {
                                        // annee, lettre and num are all non-empty here, because
                                        // the earlier check skips the mention otherwise, so these
                                        // lines cannot hit null.
                                        comments.Append("Référence Inscription Initiale").AppendLine();

                                        // The registry office line appears only when ch-depot
                                        // exists.
                                        var spf = inscriptionInitiale.Descendants().Where(o => o.Name.LocalName == "ch-depot").SingleOrDefault();
                                        if (spf != null)
                                            comments.Append("S.P.F. : ").AppendLine(spf.Value);

                                        comments.Append("Année : ").AppendLine(annee.Value);

                                        comments.Append("Lettre enliassement : ").AppendLine(lettre.Value);

                                        comments.Append("Numéro enliassement : ").AppendLine(num.Value);
                                    }

                                    // A blank line always separates the amounts from the
                                    // references.
                                    comments.AppendLine();
                                    // The amounts are written as raw text from the file and are
                                    // not parsed.
                                    if (montanttotaldroits != null)
                                    {
                                        comments.Append("Montant Droits : ").AppendLine(montanttotaldroits.Value);
                                    }
                                    if (montantsalaires != null)
                                    {
                                        comments.Append("Montant Contribution de sécurité immobilière : ").AppendLine(montantsalaires.Value);
                                    }
                                    if (droits != null)
                                    {
                                        // The liquidation and receipt amounts appear only in the
                                        // comments and are not stored on the entry as numbers.
                                        var montantliquidation = droits.Descendants().Where(o => o.Name.LocalName == "montant-total-liquidation").SingleOrDefault();
                                        if (montantliquidation != null)
                                        {
                                            comments.Append("Montant Total Liquidation : ").AppendLine(montantliquidation.Value);
                                        }
                                        var montantrecu = droits.Descendants().Where(o => o.Name.LocalName == "montant-du-recu").SingleOrDefault();
                                        if (montantrecu != null)
                                        {
                                            comments.Append("Montant du Reçu : ").AppendLine(montantrecu.Value);
                                        }

                                    }

                                    // The finished text replaces the entry's comments.
                                    formalite.Commentaires = comments.ToString();
                                }
                            }

                            // The entry is saved whether or not droits existed, then the Radact is
                            // linked to its number.
                            formalite.Save();

                            // For an entry that already existed, this writes back the same number.
                            radact.ForNum = formalite.NumeroFormalite;
                            // The Radact is saved for every mention that reached this point.
                            radact.Save();

                            // Only V2009 files record a Mention row for each publication. A
                            // non-numeric value leaves that field unset.
                            if (version == VersionProjet.Version2009)
                            {
                                // A new Mention is built on every run, and nothing here looks for
                                // an existing one.
                                var mention = new Mention();
                                // The Mention is tied to the radiation's file and radiation
                                // numbers.
                                mention.DosNum = radiat.NumeroDossier;
                                mention.RadNum = radiat.Numero;

                                // numsage is only applied when TryParse succeeds.
                                var numsage = 0;
                                if (sequence != null && int.TryParse(sequence.Value, out numsage))
                                {
                                    // RadcNum is the reference-depot sequence.
                                    mention.RadcNum = numsage;
                                }

                                if (code != null)
                                {
                                    // Radcref is the reference-depot code, kept as text.
                                    mention.Radcref = code.Value;
                                }

                                // Radcannee is the reference-depot year, only when it is numeric.
                                var rcannee = 0;
                                if (an != null && int.TryParse(an.Value, out rcannee))
                                {
                                    mention.Radcannee = rcannee;
                                }

                                // Inscannee is the initial registration year, only when it is
                                // numeric.
                                var inannee = 0;
                                if (annee != null && int.TryParse(annee.Value, out inannee))
                                {
                                    mention.Inscannee = inannee;
                                }

                                // InscNum is the registration number, only when it is numeric.
                                var innum = 0;
                                if (num != null && int.TryParse(num.Value, out innum))
                                {
                                    mention.InscNum = innum;
                                }

                                // Inscref is the registration letter, which is non-null here.
                                if (lettre != null)
                                    mention.Inscref = lettre.Value;

                                // The Mention is saved, then added to the radiation's in-memory
                                // list.
                                mention.Save();
                                radiat.Mensions.Add(mention);
                            }
                        }


                        // SingleOrDefault over the whole document throws on two horodatage
                        // elements and leaves DateAccept unchanged when there is none.
                        var horodatage = xMain.Descendants().Where(o => o.Name.LocalName == "horodatage").SingleOrDefault();

                        if (horodatage != null)
                        {
                            // The timestamp is parsed with an unspecified kind, and a bad value
                            // throws before the radiation is saved.
                            DateTime dateIntegration = XmlConvert.ToDateTime(horodatage.Value, XmlDateTimeSerializationMode.Unspecified);
                            radiat.DateAccept = dateIntegration;
                        }

                        // The integration reference is taken from the first reference-depot in the
                        // document, whichever mention it belongs to.
                        var integrationreferenceDepot = xMain.Descendants().Where(o => o.Name.LocalName == "reference-depot").FirstOrDefault();

                        // Without any reference-depot, the integration reference fields keep their
                        // previous values.
                        if (integrationreferenceDepot != null)
                        {
                            // These four values come from that first reference-depot.
                            var an = integrationreferenceDepot.Descendants().Where(o => o.Name.LocalName == "annee").SingleOrDefault();
                            var code = integrationreferenceDepot.Descendants().Where(o => o.Name.LocalName == "code").SingleOrDefault();
                            var sequence = integrationreferenceDepot.Descendants().Where(o => o.Name.LocalName == "sequence").SingleOrDefault();
                            var codesages = integrationreferenceDepot.Descendants().Where(o => o.Name.LocalName == "code-sages").SingleOrDefault();

                            // The sequence is only stored when it is numeric.
                            var seq = 0;
                            if (sequence != null && int.TryParse(sequence.Value, out seq))
                            {
                                radiat.IntegrationNumeroReference = seq;
                            }

                            // The code is stored as text whenever it exists.
                            if (code != null)
                            {
                                radiat.IntegrationReferenceCode = code.Value;
                            }

                            // The year is only stored when it is numeric.
                            var annee = 0;
                            if (an != null && int.TryParse(an.Value, out annee))
                            {
                                radiat.IntegrationAnneeReference = annee;
                            }

                            // code-sages is stored as text whenever it exists.
                            if (codesages != null)
                            {
                                radiat.CodeSagesPublication = codesages.Value;
                            }
                        }

                        // The state is set after every mention has been processed, and history is
                        // written only if this save succeeds.
                        radiat.Etat = 14;
                        // State 14 is saved together with every reference and date set above.
                        retour = radiat.Save();

                        // The file is archived only after a successful save.
                        if (retour)
                            retour = Historique.Historique.SauvegardeFlux(path, (int)radiat.NumeroDossier, (int)radiat.NumeroActe, string.Empty, (int)radiat.Numero, typeflux, ref relativepath);

                        // The history row uses the incoming flow type.
                        if (retour)
                            retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (decimal)docnum, string.Empty, ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)radiat.NumeroActe, (int)radiat.NumeroDossier, 0, "", ParametresIni.DernierConnecte, relativepath);
                    }
                }
            }
            // True when nothing was processed, otherwise the result of the last step reached.
            return retour;
        }
        /// <summary>
        /// Traitement du flux Signification dépôt radiation format v2009
        /// </summary>
        /// <param name="docnum">docnum</param>
        /// <param name="path">path</param>
        /// <param name="typeflux">flux</param>
        /// <param name="xmlDoc">document xml</param>
        /// <param name="version">version TA</param>
        /// <returns>statut du traitement</returns>
        public static bool TraitementSIPBRadiation(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            // retour starts true, so a document number of 0 or below, an unknown document or a
            // radiation without an entry returns true.
            bool retour = true;
            XDocument xMain = null;
            bool multiMentions = false;

            try
            {
                // The same XML is parsed again with LINQ to XML so that the mentions can be
                // counted. A parse failure falls into the catch below.
                xMain = XDocument.Parse(xmlDoc.InnerXml);
                // The count uses local names only, like the multi-mention handler.
                var mentions = from o in xMain.Descendants() where o.Name.LocalName == "mention-publication" select o;

                // A file with more than one mention-publication goes to the multi-registration
                // handler. An exception while reading the mentions is swallowed, and the
                // single-mention path below then runs on the same file.
                if (mentions.Count() > 1)
                {
                    // Exactly one mention, or none, stays on this single-mention path.
                    multiMentions = true;
                }
            }
            catch
            {
                // on ne fait rien, c'est voulu
            }

            // xMain is non-null here, because multiMentions is only set after a successful parse.
            if (multiMentions)
                return TraitementSIPBRadiationMulti(docnum, path, typeflux, xMain, version);

            string relativepath = string.Empty;
            // Each of these XPaths is absolute and read through GetXMLElementValue, so every value
            // comes from the first match in the document.
            string xpathDateDepot, xpathReferenceDepotAn, xpathReferenceDepotCode, xpathReferenceDepotSequence, xpathDepotTPF, xpathDepotSalaire, xpathConservateurLibelle, xpathConservateurPrenom, xpathConservateurNom, xpathDepotDatedepotlybelle, xpathDepotDatedepotdate, xpathDepotLieulib, xpathDepotLieunom;
            string xpathDepotDroits, xpathDepotLiquidation, xpathDepotRecu;
            string xpathFormInscriptionChRepertoire;
            string xpathFormInscriptionAn;
            string xpathFormInscriptionLettre;
            string xpathFormInscriptionNumero;

            string xpathCodesages;        // code-sages *
            string xpathInscriptionAnnee;
            string xpathInscriptionCode;
            string xpathInscriptionSequence;

            // The deposit date sets DateMention and appears again in the comment text.
            xpathDateDepot = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-depot/mention_publication:date-du-depot";
            xpathReferenceDepotAn = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:annee";
            xpathReferenceDepotCode = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code";
            xpathReferenceDepotSequence = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:sequence";
            // The duties amount is parsed into TPF, and the same path is read again as raw text
            // for the comments.
            xpathDepotTPF = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits";
            xpathDepotSalaire = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires";
            xpathConservateurLibelle = @"//flux:flux/mention_publication:mention-publication/mention_publication:conservateur/mention_publication:lib-conservateur";
            xpathConservateurPrenom = @"//flux:flux/mention_publication:mention-publication/mention_publication:conservateur/mention_publication:prenom-conservateur";
            xpathConservateurNom = @"//flux:flux/mention_publication:mention-publication/mention_publication:conservateur/mention_publication:nom-conservateur";
            xpathDepotDatedepotlybelle = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-depot/mention_publication:lib-date-depot";
            // This is the same expression as xpathDateDepot, read a second time for the comment
            // text.
            xpathDepotDatedepotdate = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:date-depot/mention_publication:date-du-depot";
            xpathDepotLieulib = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:lieu-depot/mention_publication:lib-lieu-depot";
            xpathDepotLieunom = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:lieu-depot/mention_publication:nom-conservation";
            // The same path as xpathDepotTPF, used only as raw text in the comments.
            xpathDepotDroits = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits";
            xpathDepotLiquidation = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-liquidation";
            xpathDepotRecu = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-du-recu";

            // The trailing '/' lets each child step below be appended directly.
            string xpathInscriptionChDepot = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:inscription-initiale/";
            xpathFormInscriptionChRepertoire = xpathInscriptionChDepot + @"mention_publication:ch-depot";

            // Files before V2009 name this element ref-inscription-initiale, and the V2009 branch
            // below switches to reference-inscription-initiale.
            xpathFormInscriptionAn = xpathInscriptionChDepot + @"mention_publication:ref-inscription-initiale/reference-formalite-type1:reference-formalite-type1/reference-formalite-type1:annee";
            xpathFormInscriptionLettre = xpathInscriptionChDepot + @"mention_publication:ref-inscription-initiale/reference-formalite-type1:reference-formalite-type1/reference-formalite-type1:lettre-enliassement";
            xpathFormInscriptionNumero = xpathInscriptionChDepot + @"mention_publication:ref-inscription-initiale/reference-formalite-type1:reference-formalite-type1/reference-formalite-type1:numero-enliassement";

            // Only the element name changes for V2009. The reference-formalite-type1 steps stay
            // the same.
            if (version == VersionProjet.Version2009)
            {
                xpathFormInscriptionAn = xpathInscriptionChDepot + @"mention_publication:reference-inscription-initiale/reference-formalite-type1:reference-formalite-type1/reference-formalite-type1:annee";
                xpathFormInscriptionLettre = xpathInscriptionChDepot + @"mention_publication:reference-inscription-initiale/reference-formalite-type1:reference-formalite-type1/reference-formalite-type1:lettre-enliassement";
                xpathFormInscriptionNumero = xpathInscriptionChDepot + @"mention_publication:reference-inscription-initiale/reference-formalite-type1:reference-formalite-type1/reference-formalite-type1:numero-enliassement";
            }

            string xpathHorodatage;
            XmlNamespaceManager nsmgr;
            // The V2009 and V2008 branches differ only in their namespace manager.
            if (version == VersionProjet.Version2009)
            {
                xpathHorodatage = "//flux:flux/label:label/label:horodatage";
                // code-sages sits in reference-depot and becomes CodeSagesPublication.
                xpathCodesages = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code-sages";
                xpathInscriptionAnnee = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:annee";
                xpathInscriptionCode = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code";
                xpathInscriptionSequence = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:sequence";
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                xpathHorodatage = "//flux:flux/label:label/label:horodatage";
                xpathCodesages = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code-sages";
                xpathInscriptionAnnee = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:annee";
                xpathInscriptionCode = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code";
                xpathInscriptionSequence = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:sequence";
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                xpathHorodatage = "//flux:flux/label:label/label:horodatage";
                // This path ends in "reference-depot".
                xpathInscriptionAnnee = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:annee";
                xpathInscriptionCode = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code";
                xpathInscriptionSequence = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:sequence";
                // An empty path makes the code-sages read below return an empty string without a
                // lookup.
                xpathCodesages = string.Empty;
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            // Nothing is processed for a document number of 0 or below.
            if (docnum > 0)
            {
                // The radiation is found by document number, as in the other flow handlers.
                Radiat radiat = Radiat.GetRadiatFromDocNum(docnum);
                if (radiat == null)
                    return retour;

                bool isSalle;

                if (radiat.RadiationSimplifiee)
                {
                    // The simplified radiation is loaded only for its filing nature.
                    RadiationHypothequaireSimple rs = RadiationHypothequaireSimple.LoadFromRadiat(radiat);
                    isSalle = rs.Depot.NatureFormalite == NatureFormaliteRadiationSimplifiee.Mention;
                }
                else
                {
                    // The standard radiation is loaded only for its filing nature.
                    RadiationHypothequaire radiation = RadiationHypothequaire.LoadFromRadiat(radiat);
                    isSalle = radiation.Depot.NatureFormalite == NatureFormaliteRadiation.Mention;
                }

                if (radiat != null)
                {
                    if (docnum > 0)
                    {
                        Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite formalite;
                        // A radiation with no entry gets one from CreateFormalite, otherwise its
                        // entry is reloaded.
                        if (radiat.ForNum == 0)
                            formalite = Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite.CreateFormalite(radiat, isSalle);
                        else
                            formalite = Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite.LoadFormalite(radiat.ForNum);

                        // The block runs only when the radiation already points to a filing entry.
                        // On a first return, with ForNum at 0, an entry is created but nothing
                        // below runs.
                        if (radiat.ForNum > 0 && formalite != null)
                        {
                            // The date text is read once for DateMention.
                            string datedepot = XMLHelper.GetXMLElementValue(xmlDoc, xpathDateDepot, nsmgr);
                            // An empty date leaves DateMention unchanged.
                            if (!string.IsNullOrEmpty(datedepot))
                                formalite.DateMention = XmlConvert.ToDateTime(datedepot, XmlDateTimeSerializationMode.Unspecified);
                            // The Volume is the deposit year followed by the code, for example "7"
                            // and "P" giving "7P".
                            formalite.Volume = XMLHelper.GetXMLElementValue(xmlDoc, xpathReferenceDepotAn, nsmgr) + XMLHelper.GetXMLElementValue(xmlDoc, xpathReferenceDepotCode, nsmgr);
                            // The deposit sequence is stored as text in Numero.
                            formalite.Numero = XMLHelper.GetXMLElementValue(xmlDoc, xpathReferenceDepotSequence, nsmgr);

                            decimal tpf;
                            // Replacing '.' with its decimal separator makes the current culture parse the amount.
                            // If parsing fails, the TPF stays 0.
                            decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepotTPF, nsmgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out tpf);
                            // TPF is overwritten even when parsing failed, in which case it
                            // becomes 0.
                            formalite.TPF = tpf;

                            decimal salaire;
                            // The salary follows the same rule, and an amount that does not parse
                            // is stored as 0.
                            decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepotSalaire, nsmgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out salaire);
                            formalite.Salaire = salaire;

                            // The comment follows a fixed layout: officer, date, place, blank
                            // line, deposit reference, blank line, initial registration, blank
                            // line, amounts. A missing value leaves its label with nothing after
                            // it.
                            StringBuilder commentaire = new StringBuilder(XMLHelper.GetXMLElementValue(xmlDoc, xpathConservateurLibelle, nsmgr));
                            commentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathConservateurPrenom, nsmgr));
                            commentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathConservateurNom, nsmgr));
                            // The same date element is read again for the comment line.
                            datedepot = XMLHelper.GetXMLElementValue(xmlDoc, xpathDepotDatedepotdate, nsmgr);
                            commentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepotDatedepotlybelle, nsmgr)).Append(" ");

                            DateTime tDateDepot;
                            // The date is parsed and then formatted in the current culture. An
                            // unparsable value is copied as it stands.
                            if (DateTime.TryParse(datedepot, out tDateDepot))
                                commentaire.AppendLine(tDateDepot.ToShortDateString());
                            else
                                commentaire.AppendLine(datedepot);

                            // The place label and office name share one line.
                            commentaire.Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepotLieulib, nsmgr)).Append(" ");
                            commentaire.AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepotLieunom, nsmgr));

                            commentaire.AppendLine();
                            // The deposit reference is written as year, code and sequence,
                            // separated by spaces.
                            commentaire.Append("Référence Dépôt ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathInscriptionAnnee, nsmgr));
                            commentaire.Append(" ").Append(XMLHelper.GetXMLElementValue(xmlDoc, xpathInscriptionCode, nsmgr));
                            commentaire.Append(" ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathInscriptionSequence, nsmgr));

                            commentaire.AppendLine();
                            commentaire.Append("Référence Inscription Initiale").AppendLine();
                            // The registry office of the initial registration.
                            commentaire.Append("S.P.F. : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathFormInscriptionChRepertoire, nsmgr));
                            // The year, letter and number come from the version-specific paths
                            // chosen above.
                            commentaire.Append("Année : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathFormInscriptionAn, nsmgr));
                            commentaire.Append("Lettre enliassement : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathFormInscriptionLettre, nsmgr));
                            commentaire.Append("Numéro enliassement : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathFormInscriptionNumero, nsmgr));

                            commentaire.AppendLine();
                            // The amounts are written as raw text, unlike TPF and Salaire, which
                            // are parsed.
                            commentaire.Append("Montant Droits : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepotDroits, nsmgr));
                            commentaire.Append("Montant Contribution de sécurité immobilière : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepotSalaire, nsmgr));
                            commentaire.Append("Montant Total Liquidation : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepotLiquidation, nsmgr));
                            commentaire.Append("Montant du Reçu : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepotRecu, nsmgr));

                            // The previous comments are replaced entirely.
                            formalite.Commentaires = commentaire.ToString();
                            // The entry is saved before the integration values are read, so a
                            // throw below leaves the entry updated but the radiation unchanged.
                            formalite.Save();

                            // A missing or invalid timestamp throws at this point.
                            DateTime dateIntegration = XmlConvert.ToDateTime(XMLHelper.GetXMLElementValue(xmlDoc, xpathHorodatage, nsmgr), XmlDateTimeSerializationMode.Unspecified);
                            // A missing code element makes InnerText throw on null.
                            string code = xmlDoc.SelectSingleNode(xpathInscriptionCode, nsmgr).InnerText;
                            // These registration values are required. A missing node or a
                            // non-numeric value throws here.
                            int annee = int.Parse(xmlDoc.SelectSingleNode(xpathInscriptionAnnee, nsmgr).InnerText);
                            // The sequence must be numeric, otherwise the whole file fails here.
                            int sequence = int.Parse(xmlDoc.SelectSingleNode(xpathInscriptionSequence, nsmgr).InnerText);
                            // With a path set, a missing code-sages throws on null.
                            string referencePublicationCode = string.IsNullOrEmpty(xpathCodesages) ? string.Empty : xmlDoc.SelectSingleNode(xpathCodesages, nsmgr).InnerText;

                            // The four integration values are set together with the acceptance
                            // date.
                            radiat.IntegrationNumeroReference = sequence;
                            radiat.IntegrationReferenceCode = code;
                            radiat.IntegrationAnneeReference = annee;
                            radiat.CodeSagesPublication = referencePublicationCode;
                            radiat.DateAccept = dateIntegration;
                            // The radiation moves to provisional acceptance.
                            radiat.Etat = (int)EtatRadiation.RadiationProvisoirementAcceptee;

                            // retour holds the result of this save, and archiving depends on it.
                            retour = radiat.Save();

                            // V2009 files also record one Mention for each publication node,
                            // gathered from the nested reference elements.
                            if (version == VersionProjet.Version2009)
                            {
                                ///////////////////////
                                //                   //
                                //  Nouveau format   //
                                //      2009         //
                                //  Gestion multi    //
                                //  inscriptions     //
                                //                   //
                                //////////////////////

                                string txtsage = string.Empty;
                                // These working values are filled while each publication node is
                                // walked.
                                string txtfichier = string.Empty;
                                string txtenreg = string.Empty;
                                // The numeric values come from decimal.TryParse, which leaves 0 on
                                // failure.
                                decimal nbtxtsage = 0;
                                decimal nbtxtfichier = 0;
                                string txtsagerf = string.Empty;
                                string txtrefpaper = string.Empty;
                                string txtenregrf = string.Empty;
                                decimal nbtxtsagerf = 0;
                                decimal nbtxtenregrf = 0;
                                // A new Mention is created for each publication node.
                                Mention mention;

                                // Every publication under a mention-publication is matched, in
                                // document order.
                                string xpathReferencePublication = "//flux:flux/mention_publication:mention-publication/mention_publication:publication";
                                // This uses the same namespace manager as the rest of the method.
                                XmlNodeList nodeListAccRef = xmlDoc.SelectNodes(xpathReferencePublication, nsmgr);
                                if (nodeListAccRef != null)
                                {
                                    // Each publication produces exactly one Mention, even when it
                                    // holds none of the expected children.
                                    foreach (XmlNode node in nodeListAccRef)
                                    {
                                        //retour publication
                                        foreach (XmlNode nodeChild in node.ChildNodes)
                                        {
                                            // The registration values come from
                                            // inscription-initiale.
                                            if (nodeChild.LocalName.Equals("inscription-initiale"))
                                            {
                                                foreach (XmlNode nodeGChild in nodeChild)
                                                {
                                                    // Only the reference-inscription-initiale name is
                                                    // matched here, which is the V2009 form.
                                                    if (nodeGChild.LocalName.Equals("reference-inscription-initiale"))
                                                    {
                                                        foreach (
                                                            XmlNode ngnodeChild in nodeGChild)
                                                        {
                                                            // The values sit two levels down, below
                                                            // reference-formalite-type1, matching the XPaths
                                                            // above.
                                                            foreach (XmlNode gnodeChild in ngnodeChild.ChildNodes)
                                                            {
                                                                // The registration year is kept both as text and as
                                                                // a number.
                                                                if (gnodeChild.LocalName.Equals("annee"))
                                                                {
                                                                    txtfichier = gnodeChild.InnerText;
                                                                    decimal.TryParse(txtfichier, out nbtxtfichier);
                                                                }

                                                                // The letter is kept as text only.
                                                                if (gnodeChild.LocalName.Equals("lettre-enliassement"))
                                                                {
                                                                    txtenreg = gnodeChild.InnerText;
                                                                }

                                                                // The registration number is parsed to a decimal,
                                                                // and stays 0 if it is not numeric.
                                                                if (gnodeChild.LocalName.Equals("numero-enliassement"))
                                                                {
                                                                    txtenregrf = gnodeChild.InnerText;
                                                                    decimal.TryParse(txtenregrf, out nbtxtenregrf);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // The deposit reference gives the year, code and
                                            // sequence of this publication.
                                            if (nodeChild.LocalName.Equals("reference-depot"))
                                            {
                                                foreach (XmlNode rdodeChild in nodeChild)
                                                {
                                                    // The deposit year as a number.
                                                    if (rdodeChild.LocalName.Equals("annee"))
                                                    {
                                                        txtsage = rdodeChild.InnerText;
                                                        decimal.TryParse(txtsage, out nbtxtsage);
                                                    }

                                                    if (rdodeChild.LocalName.Equals("code"))
                                                    {
                                                        // The code is kept as text.
                                                        txtrefpaper = rdodeChild.InnerText;
                                                    }

                                                    if (rdodeChild.LocalName.Equals("sequence"))
                                                    {
                                                        // The sequence is parsed to a decimal, and stays 0
                                                        // if it is not numeric.
                                                        txtsagerf = rdodeChild.InnerText;
                                                        decimal.TryParse(txtsagerf, out nbtxtsagerf);
                                                    }
                                                }
                                            }
                                        }

                                        // The Mention's fields follow the same mapping as in the
                                        // multi-mention handler.
                                        mention = new Mention();
                                        mention.DosNum = radiat.NumeroDossier;
                                        mention.RadNum = radiat.Numero;
                                        // RadcNum takes the deposit sequence, and InscNum below
                                        // takes the registration number.
                                        mention.RadcNum = nbtxtsagerf;
                                        mention.Radcref = txtrefpaper;
                                        mention.Radcannee = nbtxtsage;
                                        mention.Inscannee = nbtxtfichier;
                                        mention.InscNum = nbtxtenregrf;
                                        mention.Inscref = txtenreg;
                                        // The working values are cleared after each publication so
                                        // that a field missing from the next one is not taken from
                                        // the previous one.
                                        txtsage = string.Empty;
                                        txtfichier = string.Empty;
                                        txtenreg = string.Empty;
                                        nbtxtsage = 0;
                                        nbtxtfichier = 0;
                                        txtsagerf = string.Empty;
                                        txtrefpaper = string.Empty;
                                        txtenregrf = string.Empty;
                                        nbtxtsagerf = 0;
                                        nbtxtenregrf = 0;
                                        // Each Mention is saved and added to the radiation's list.
                                        mention.Save();
                                        radiat.Mensions.Add(mention);
                                    }
                                }
                                // The result of this second save is not folded into retour.
                                radiat.Save();
                                ///////////////////////

                                ///////////////////////
                                //                   //
                                //  Fin Nouveau      //
                                //  format 2009      //
                                //  Gestion multi    //
                                //  inscriptions     //
                                //                   //
                                //////////////////////
                            }

                            // Archiving depends only on the first save of the radiation.
                            if (retour)
                                retour = Historique.Historique.SauvegardeFlux(path, (int)radiat.NumeroDossier, (int)radiat.NumeroActe, string.Empty, (int)radiat.Numero, typeflux, ref relativepath);

                            // The history row uses the incoming flow type.
                            if (retour)
                                retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (decimal)docnum, string.Empty, ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)radiat.NumeroActe, (int)radiat.NumeroDossier, 0, "", ParametresIni.DernierConnecte, relativepath);
                        }
                    }
                }
            }

            // The result of the last step reached, or true when nothing was processed.
            return retour;
        }

        /// <summary>
        /// Traitement du flux Signification dépôt radiation format V2009 avec rejet
        /// </summary>
        /// <param name="docnum">docnum</param>
        /// <param name="path">path</param>
        /// <param name="typeflux">flux</param>
        /// <param name="xmlDoc">document xml</param>
        /// <param name="version">version TA</param>
        /// <returns>statut du traitement</returns>
        public static bool TraitementSIRJRadiation(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            // retour starts true, so an unknown document, or a radiation without an entry, returns
            // true and nothing is archived.
            bool retour = true;
            string relativepath = string.Empty;

            // These paths start with '//' with no flux step, so they match anywhere in the
            // document, and they are used for every version.
            string xpathCausesRejet = "//mention_publication:publication/mention_publication:lib-regul-rejet";
            string xpathDateCausesRejet = "//mention_publication:publication/mention_publication:date-regul-rejet";
            string xpathDecisionAnnee = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:annee";
            string xpathDecisionCode = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:code";
            string xpathDecisionSequence = "//mention_publication:publication/mention_publication:reference-decision/mention_publication:sequence";

            // The trailing '/' lets the two cause element names be appended.
            string xpathCauseInTaChoix = @"//flux:flux/mention_publication:mention-publication/mention_publication:causes/";
            string xpathCauseInTaChoixCause = xpathCauseInTaChoix + @"mention_publication:lib-causes";
            // Each causes-refus element becomes one line of the error text.
            string xpathCauseInTaChoixSage = xpathCauseInTaChoix + @"mention_publication:causes-refus";

            // The duties and salary amounts are parsed into the REJ entry.
            string xpathDepotTPF = @"//mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-total-droits";
            string xpathDepotSalaire = @"//mention_publication:mention-publication/mention_publication:publication/mention_publication:droits/mention_publication:montant-salaires";

            string xpathReferenceDepotAn;
            string xpathReferenceDepotCode;
            string xpathReferenceDepotSequence;
            string xpathCodesages;

            XmlNamespaceManager nsmgr;

            // A rejection reads its reference from reference-enliassement instead of
            // reference-depot.
            if (version == VersionProjet.Version2009)
            {
                xpathReferenceDepotAn = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:annee";
                xpathReferenceDepotCode = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:code";
                xpathReferenceDepotSequence = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:sequence";
                xpathCodesages = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:code-sages";
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                xpathReferenceDepotAn = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:annee";
                xpathReferenceDepotCode = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:code";
                xpathReferenceDepotSequence = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:sequence";
                xpathCodesages = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:code-sages";
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                xpathReferenceDepotAn = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:annee";
                xpathReferenceDepotCode = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:code";
                xpathReferenceDepotSequence = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-enliassement/mention_publication:sequence";
                // The empty V2007 path sends the code-sages read below into its catch.
                xpathCodesages = string.Empty;
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            // Nothing is processed for a document number of 0 or below.
            if (docnum > 0)
            {
                // The radiation is looked up by document number.
                Radiat radiat = Radiat.GetRadiatFromDocNum(docnum);
                if (radiat == null)
                    return retour;
                bool isSalle;
                if (radiat.RadiationSimplifiee)
                {
                    // The simplified radiation is loaded only for its filing nature.
                    RadiationHypothequaireSimple rs = RadiationHypothequaireSimple.LoadFromRadiat(radiat);
                    isSalle = rs.Depot.NatureFormalite == NatureFormaliteRadiationSimplifiee.Mention;
                }
                else
                {
                    // The standard radiation is loaded only for its filing nature.
                    RadiationHypothequaire radiation = RadiationHypothequaire.LoadFromRadiat(radiat);
                    isSalle = radiation.Depot.NatureFormalite == NatureFormaliteRadiation.Mention;
                }

                if (radiat != null)
                {
                    // A rejection needs the current filing entry. It is marked as cancelled and a
                    // separate REJ entry is created that copies its identity fields.
                    Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite formaliteEnCours = (radiat.ForNum == 0) ? Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite.CreateFormalite(radiat, isSalle) : Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite.LoadFormalite(radiat.ForNum);

                    // Without an existing entry nothing below runs, and retour stays true.
                    if (radiat.ForNum > 0 && formaliteEnCours != null)
                    {
                        // The current entry is marked and saved first, so a later exception leaves
                        // it marked without a REJ entry.
                        formaliteEnCours.Radiee = true;
                        formaliteEnCours.Save();

                        //Creation d'une nouvelle Formalite REJET
                        Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite formalite = Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite.CreateFormalite();
                        // The parameterless factory gets no radiation, so the number is drawn from
                        // the formalities register here.
                        formalite.NumeroFormalite = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                        formalite.NumeroDocument = radiat.NumeroDocument;
                        // The REJ type and REJET title set this entry apart from the original.
                        formalite.Type = "REJ";
                        formalite.Titre = "REJET";
                        // The names, deed, dates and drafter are copied from the current entry.
                        formalite.Nom1 = formaliteEnCours.Nom1;
                        formalite.Nom2 = formaliteEnCours.Nom2;
                        formalite.NumeroActe = formaliteEnCours.NumeroActe;
                        formalite.DateActe = formaliteEnCours.DateActe;
                        formalite.NomRedacteur = formaliteEnCours.NomRedacteur;
                        formalite.DateDepot = formaliteEnCours.DateDepot;
                        // The REJ entry is created as definitive.
                        formalite.Definitif = true;

                        decimal tpf;
                        // The TPF is parsed with the current culture separator and becomes 0 if
                        // parsing fails.
                        decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepotTPF, nsmgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out tpf);
                        formalite.TPF = tpf;

                        decimal salaire;
                        // The salary follows the same rule as TPF.
                        decimal.TryParse(XMLHelper.GetXMLElementValue(xmlDoc, xpathDepotSalaire, nsmgr).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), out salaire);
                        formalite.Salaire = salaire;

                        // The text opens with lib-regul-rejet and a space, and the date closes
                        // that first line.
                        StringBuilder loggingMessage = new StringBuilder(XMLHelper.GetXMLElementValue(xmlDoc, xpathCausesRejet, nsmgr)).Append(" ");
                        string datedepot = XMLHelper.GetXMLElementValue(xmlDoc, xpathDateCausesRejet, nsmgr);
                        // The regularisation date, when present, is shown in the current culture's
                        // short format.
                        if (!string.IsNullOrEmpty(datedepot))
                            loggingMessage.AppendLine(XmlConvert.ToDateTime(datedepot, XmlDateTimeSerializationMode.Unspecified).ToShortDateString());

                        // The decision references are listed one per line after their labels.
                        loggingMessage.Append("Référence décision année : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathDecisionAnnee, nsmgr));
                        loggingMessage.Append("Référence décision code : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathDecisionCode, nsmgr));
                        loggingMessage.Append("Référence décision séquence : ").AppendLine(XMLHelper.GetXMLElementValue(xmlDoc, xpathDecisionSequence, nsmgr));
                        formalite.Commentaires = loggingMessage.ToString();

                        // The same date becomes the REJ entry's DateMention.
                        if (!string.IsNullOrEmpty(datedepot))
                            formalite.DateMention = XmlConvert.ToDateTime(datedepot, XmlDateTimeSerializationMode.Unspecified);

                        // Volume and Numero come from the decision reference, not from the
                        // deposit.
                        formalite.Volume = XMLHelper.GetXMLElementValue(xmlDoc, xpathDecisionAnnee, nsmgr) + XMLHelper.GetXMLElementValue(xmlDoc, xpathDecisionCode, nsmgr);
                        formalite.Numero = XMLHelper.GetXMLElementValue(xmlDoc, xpathDecisionSequence, nsmgr);
                        // The radiation is saved here before any of its fields change, and the
                        // result is ignored.
                        radiat.Save();

                        // cErreur gathers every causes-refus text, one per line.
                        StringBuilder cErreur = new StringBuilder();
                        XmlNodeList erreurs = xmlDoc.SelectNodes(xpathCauseInTaChoixSage, nsmgr);
                        if (erreurs != null)
                        {
                            foreach (XmlNode elementcauseRejet in erreurs)
                                cErreur.Append(elementcauseRejet.InnerText).Append(Environment.NewLine);
                        }

                        // lib-causes gives the short cause kept on the radiation.
                        string causesaretenir = XMLHelper.GetXMLElementValue(xmlDoc, xpathCauseInTaChoixCause, nsmgr);
                        string codessages = string.Empty;
                        try
                        {
                            // A missing code-sages element, and always the V2007 format with its
                            // empty path, is logged and leaves the code empty.
                            codessages = xmlDoc.SelectSingleNode(xpathCodesages, nsmgr).InnerText;
                        }
                        catch (Exception ex)
                        {
                            ExceptionLogger.Info("Radiation rejet - sages reference depot erreur ", ex);
                        }
                        // The office name is looked up from code-sages, with an empty second
                        // argument.
                        formalite.SetNomSpf(codessages, "");
                        // If the code-sages lookup yields no office name, the name of the current
                        // entry is used.
                        if (string.IsNullOrEmpty(formalite.NomConservation))
                            formalite.NomConservation = formaliteEnCours.NomConservation;

                        // The REJ entry is saved before the state check below, so it exists even
                        // when the radiation keeps its state.
                        formalite.Save();

                        // The code stays empty when the node is missing.
                        string code = string.Empty;
                        try
                        {
                            code = xmlDoc.SelectSingleNode(xpathReferenceDepotCode, nsmgr).InnerText;
                        }
                        catch (Exception ex)
                        {
                            ExceptionLogger.Info("Radiation rejet - code reference depot erreur ", ex);
                        }

                        // The year stays 0 when the node is missing or not numeric.
                        int annee = 0;
                        try
                        {
                            annee = int.Parse(xmlDoc.SelectSingleNode(xpathReferenceDepotAn, nsmgr).InnerText);
                        }
                        catch (Exception ex)
                        {
                            ExceptionLogger.Info("Radiation rejet - année reference depot erreur ", ex);
                        }

                        // The sequence stays 0 when the node is missing or not numeric.
                        int sequence = 0;
                        try
                        {
                            sequence = int.Parse(xmlDoc.SelectSingleNode(xpathReferenceDepotSequence, nsmgr).InnerText);
                        }
                        catch (Exception ex)
                        {
                            ExceptionLogger.Info("Radiation rejet - année reference depot erreur ", ex);
                        }

                        // A radiation that is already provisionally accepted keeps its state. The
                        // file is only archived, under the Integration_Dossier history type, and
                        // the method returns before any rejection data is stored.
                        if (radiat.Etat == (int)EtatRadiation.RadiationProvisoirementAcceptee)
                        {
                            // The archive uses the incoming typeflux, while the history row
                            // records TypeFlux.IntegrationRadiation.
                            retour = Historique.Historique.SauvegardeFlux(path, (int)radiat.NumeroDossier, (int)radiat.NumeroActe, string.Empty, (int)radiat.Numero, typeflux, ref relativepath);

                            if (retour)
                                retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (decimal)docnum, "", ((int)TypeFlux.IntegrationRadiation).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)radiat.NumeroActe, (int)radiat.NumeroDossier, 0, "", ParametresIni.DernierConnecte, relativepath);

                            // The method returns before lib-causes or the dates reach the
                            // radiation, but the Radiee mark and the REJ entry stay saved.
                            return retour;
                        }

                        // The rejection reference replaces the radiation's integration reference.
                        radiat.IntegrationNumeroReference = sequence;
                        radiat.IntegrationReferenceCode = code;
                        radiat.IntegrationAnneeReference = annee;
                        radiat.CodeSagesPublication = codessages;

                        // When the file gives no cause, a fixed message points the user to the
                        // paper return.
                        if ((!string.IsNullOrEmpty(causesaretenir)) || (!string.IsNullOrEmpty(cErreur.ToString())))
                            radiat.Error = causesaretenir + " - " + cErreur;
                        else
                            radiat.Error = "Vous trouverez les causes du rejet sur le retour papier";

                        // The same date is read again for DateRejet. An empty value leaves
                        // DateRejet unchanged.
                        string dateCauseRejet = XMLHelper.GetXMLElementValue(xmlDoc, xpathDateCausesRejet, nsmgr);
                        if (!string.IsNullOrEmpty(dateCauseRejet))
                            radiat.DateRejet = XmlConvert.ToDateTime(dateCauseRejet, XmlDateTimeSerializationMode.Unspecified);

                        // The radiation keeps pointing to the original entry, not to the REJ entry
                        // created above.
                        radiat.ForNum = formaliteEnCours.NumeroFormalite;
                        // The radiation moves to provisional rejection.
                        radiat.Etat = (int)EtatRadiation.RadiationProvisoirementRejetee;
                        // Archiving and history follow only a successful save.
                        retour = radiat.Save();

                        // The radiation number and the incoming flow type key the archive.
                        if (retour)
                            retour = Historique.Historique.SauvegardeFlux(path, (int)radiat.NumeroDossier, (int)radiat.NumeroActe, string.Empty, (int)radiat.Numero, typeflux, ref relativepath);

                        // The history row records the incoming flow type.
                        if (retour)
                            retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (decimal)docnum, "", ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)radiat.NumeroActe, (int)radiat.NumeroDossier, 0, "", ParametresIni.DernierConnecte, relativepath);
                    }
                }
            }

            // The result of the last step reached, or true when nothing was processed.
            return retour;
        }

        /// <summary>
        /// Traitement du flux Signification de regularisation
        /// </summary>
        /// <param name="docnum">docnum</param>
        /// <param name="path">path</param>
        /// <param name="typeflux">flux</param>
        /// <param name="xmlDoc">document xml</param>
        /// <param name="version">version TA</param>
        /// <returns>statut du traitement</returns>
        public static bool TraitementSIRGRadiation(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            // retour starts true, so a document number of 0 or below, or an unknown document,
            // returns true.
            bool retour = true;
            string relativepath = string.Empty;

            string xpathInscriptionAnnee;
            string xpathInscriptionCode;
            string xpathInscriptionSequence;
            string xpathCodesages;
            XmlNamespaceManager nsmgr;

            // The V2009 and V2008 paths are identical, and only the namespace manager differs.
            if (version == VersionProjet.Version2009)
            {
                xpathInscriptionAnnee = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:annee";
                xpathInscriptionCode = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code";
                xpathInscriptionSequence = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:sequence";
                xpathCodesages = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code-sages";
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                xpathInscriptionAnnee = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:annee";
                xpathInscriptionCode = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code";
                xpathInscriptionSequence = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:sequence";
                xpathCodesages = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code-sages";
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                xpathInscriptionAnnee = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:annee";
                xpathInscriptionCode = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:code";
                xpathInscriptionSequence = @"//flux:flux/mention_publication:mention-publication/mention_publication:publication/mention_publication:reference-depot/mention_publication:sequence";
                // The empty path keeps referencePublicationCode empty below.
                xpathCodesages = string.Empty;
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            // Nothing is processed for a document number of 0 or below.
            if (docnum > 0)
            {
                // The radiation is found by document number.
                Radiat radiat = Radiat.GetRadiatFromDocNum(docnum);
                if (radiat != null)
                {
                    // All three values are read before any change. A missing node or a non-numeric
                    // year or sequence throws and leaves the radiation untouched.
                    string code = xmlDoc.SelectSingleNode(xpathInscriptionCode, nsmgr).InnerText;
                    int annee = int.Parse(xmlDoc.SelectSingleNode(xpathInscriptionAnnee, nsmgr).InnerText);
                    int sequence = int.Parse(xmlDoc.SelectSingleNode(xpathInscriptionSequence, nsmgr).InnerText);
                    // With the V2007 empty path, the code stays empty.
                    string referencePublicationCode = string.IsNullOrEmpty(xpathCodesages) ? string.Empty : xmlDoc.SelectSingleNode(xpathCodesages, nsmgr).InnerText;

                    // A radiation that is already provisionally accepted is only archived, under
                    // the SRGR_Reject history type, and stays unchanged.
                    if (radiat.Etat == (int)EtatRadiation.RadiationProvisoirementAcceptee)
                    {
                        // The file is archived with the incoming typeflux.
                        retour = Historique.Historique.SauvegardeFlux(path, (int)radiat.NumeroDossier, (int)radiat.NumeroActe, string.Empty, (int)radiat.Numero, typeflux, ref relativepath);

                        // The history row records TypeFlux.RegularisationRadiation and not the
                        // incoming typeflux.
                        if (retour)
                            retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (decimal)docnum, "", ((int)TypeFlux.RegularisationRadiation).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)radiat.NumeroActe, (int)radiat.NumeroDossier, 0, "", ParametresIni.DernierConnecte, relativepath);

                        // The method returns here without saving the radiation.
                        return retour;
                    }

                    // The regularisation's reference replaces the integration reference.
                    radiat.IntegrationNumeroReference = sequence;
                    radiat.IntegrationReferenceCode = code;
                    radiat.IntegrationAnneeReference = annee;
                    radiat.CodeSagesPublication = referencePublicationCode;
                    // The radiation moves to provisional acceptance, so a second regularisation
                    // file takes the branch above.
                    radiat.Etat = (int)EtatRadiation.RadiationProvisoirementAcceptee;

                    // Archiving and history follow only a successful save.
                    retour = radiat.Save();

                    if (retour)
                        retour = Historique.Historique.SauvegardeFlux(path, (int)radiat.NumeroDossier, (int)radiat.NumeroActe, string.Empty, (int)radiat.Numero, typeflux, ref relativepath);

                    if (retour)
                        retour = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (decimal)docnum, "", ((int)typeflux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)radiat.NumeroActe, (int)radiat.NumeroDossier, 0, "", ParametresIni.DernierConnecte, relativepath);
                }
            }

            // The result of the last step reached, or true when nothing was processed.
            return retour;
        }

        /// <summary>
        /// Traitement du flux Signification de refus radiation
        /// </summary>
        /// <param name="docnum">docnum</param>
        /// <param name="path">path</param>
        /// <param name="typeflux">flux</param>
        /// <param name="xmlDoc">document xml</param>
        /// <param name="version">version TA</param>
        /// <returns>statut du traitement</returns>
        public static bool TraitementSIRFRadiation(int docnum, string path, TypeFlux typeflux, XmlDocument xmlDoc, VersionProjet version)
        {
            // retour starts true, so missing input, an unknown document or a radiation without an
            // entry returns true.
            bool retour = true;

            string relativepath = string.Empty;

            string xpathRefus;
            string xpathRefusXXXAn;
            string xpathRefusXXXCode;
            string xpathRefusXXXSequence;
            string xpathRefusCodesages;

            // The relative step to numero-refus, which the version branches either keep relative
            // or turn absolute.
            string refus = "mention_refus:numero-refus/";
            string xpathRefusXXX = refus;

            string xpathCauseCourt;     // 1 par mention refus
            string xpathCauseLong;      // 1 par mention refus

            // These relative names are used as they stand for V2009, and the older branches prefix
            // them with an absolute path.
            string xpathCauseCourtRefus = "mention_refus:lib-causes";
            string xpathCauseLongRefus = "mention_refus:causes-refus";

            // For V2009 the refusal date is read relative to each refusal node.
            string xpathDateRefus = "mention_refus:date-refus";

            XmlNamespaceManager nsmgr;

            // In V2009, every value is read relative to the current mention-refus node, so each
            // refusal uses its own reference and causes.
            if (version == VersionProjet.Version2009)
            {
                xpathRefus = @"//flux:flux/mention_refus:mention-refus";
                xpathRefusXXXAn = refus + "mention_refus:annee";
                xpathRefusXXXCode = refus + "mention_refus:code";
                // xpathRefusXXX still equals refus here, so this path is relative as well.
                xpathRefusXXXSequence = xpathRefusXXX + @"mention_refus:sequence";
                xpathRefusCodesages = xpathRefusXXX + "mention_refus:code-sages";
                xpathCauseCourt = xpathCauseCourtRefus;
                xpathCauseLong = xpathCauseLongRefus;
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2009(xmlDoc);
            }
            else if (version == VersionProjet.Version2008)
            {
                // All mention-refus elements under flux are selected for the loop.
                xpathRefus = @"//flux:flux/mention_refus:mention-refus";
                // For V2008 and earlier, these paths are absolute and go through mention-refus.
                // For V2009 they are relative to each refusal node.
                xpathRefusXXX = xpathRefus + "/" + refus;
                xpathRefusXXXAn = xpathRefusXXX + "mention_refus:annee";
                xpathRefusXXXCode = xpathRefusXXX + "mention_refus:code";
                xpathRefusCodesages = xpathRefusXXX + "mention_refus:code-sages";
                xpathRefusXXXSequence = xpathRefusXXX + @"mention_refus:sequence";
                string xpathCause = @"//flux:flux/mention_refus:mention-refus/mention_refus:causes/";
                xpathCauseCourt = xpathCause + xpathCauseCourtRefus;
                xpathCauseLong = xpathCause + xpathCauseLongRefus;
                // The date path becomes absolute for V2008.
                xpathDateRefus = @"//flux:flux/mention_refus:mention-refus/" + xpathDateRefus;
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2008(xmlDoc);
            }
            else
            {
                // V2007 builds the same absolute paths as V2008 and has no code-sages path.
                xpathRefus = @"//flux:flux/mention_refus:mention-refus";
                xpathRefusXXX = xpathRefus + "/" + refus;
                xpathRefusXXXAn = xpathRefusXXX + "mention_refus:annee";
                xpathRefusXXXSequence = xpathRefusXXX + @"mention_refus:sequence";
                xpathRefusXXXCode = xpathRefusXXX + "mention_refus:code";
                xpathRefusCodesages = string.Empty;
                string xpathCause = @"//flux:flux/mention_refus:mention-refus/mention_refus:causes/";
                xpathCauseCourt = xpathCause + xpathCauseCourtRefus;
                xpathCauseLong = xpathCause + xpathCauseLongRefus;
                xpathDateRefus = @"//flux:flux/mention_refus:mention-refus/" + xpathDateRefus;
                nsmgr = NamespaceManager.LoadXmlNamespaceManagerTA2007(xmlDoc);
            }

            // Nothing is processed for a document number of 0 or below, or a null document.
            if (docnum > 0 && xmlDoc != null)
            {
                Radiat radiat = Radiat.GetRadiatFromDocNum(docnum);
                if (radiat != null)
                {
                    bool isSalle;
                    // radiationObject keeps whichever class was loaded, so that its reference
                    // collection can be updated and saved.
                    ITeleactable radiationObject;
                    if (radiat.RadiationSimplifiee)
                    {
                        RadiationHypothequaireSimple rs = RadiationHypothequaireSimple.LoadFromRadiat(radiat);
                        radiationObject = rs;
                        isSalle = rs.Depot.NatureFormalite == NatureFormaliteRadiationSimplifiee.Mention;
                    }
                    else
                    {
                        RadiationHypothequaire radiation = RadiationHypothequaire.LoadFromRadiat(radiat);
                        radiationObject = radiation;
                        isSalle = radiation.Depot.NatureFormalite == NatureFormaliteRadiation.Mention;
                    }

                    // A radiation with no entry gets one from CreateFormalite, otherwise its entry
                    // is reloaded.
                    Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite formalite = radiat.ForNum == 0 ? Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite.CreateFormalite(radiat, isSalle) : Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite.LoadFormalite(radiat.ForNum);
                    if (radiat.ForNum > 0 && formalite != null)
                    {
                        // Each selected mention-refus node produces one REF entry.
                        XmlNodeList nodeListRefus = xmlDoc.SelectNodes(xpathRefus, nsmgr);
                        // Nothing is archived if the refusal list is null.
                        if (nodeListRefus == null) return false;

                        // The messages build up across all refusals.
                        string errmsg = string.Empty;
                        string errLong = string.Empty;
                        foreach (XmlNode nodeRefus in nodeListRefus)
                        {
                            // For V2008 and V2007 these paths begin with '//', which XPath
                            // evaluates from the document root whatever node is given, so each
                            // refusal reads the first match in the document. A date XmlConvert
                            // cannot parse throws.
                            DateTime daterefus = XmlConvert.ToDateTime(XMLHelper.GetXMLElementValue(nodeRefus, xpathDateRefus, nsmgr), XmlDateTimeSerializationMode.Unspecified);
                            // lib-causes is the short cause of this refusal.
                            string causesaretenir = XMLHelper.GetXMLElementValue(nodeRefus, xpathCauseCourt, nsmgr);
                            // The refusal year and sequence must be numeric, otherwise the whole
                            // processing throws.
                            int numerorefusannee = int.Parse(XMLHelper.GetXMLElementValue(nodeRefus, xpathRefusXXXAn, nsmgr));
                            // The code and code-sages are kept as text.
                            string numerorefuscode = XMLHelper.GetXMLElementValue(nodeRefus, xpathRefusXXXCode, nsmgr);
                            string codesages = XMLHelper.GetXMLElementValue(nodeRefus, xpathRefusCodesages, nsmgr);
                            int numerorefussequence = int.Parse(XMLHelper.GetXMLElementValue(nodeRefus, xpathRefusXXXSequence, nsmgr));

                            // A separate REF entry is created for every refusal.
                            Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite formaliteRejet = Ralbenex.WinNotaires.Teleactes.Business.Formalites.Formalite.CreateFormalite();
                            // The number is drawn from the formalities register.
                            formaliteRejet.NumeroFormalite = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                            formaliteRejet.NumeroDocument = radiat.NumeroDocument;
                            // The REF type and REFUS title mark this entry.
                            formaliteRejet.Type = "REF";
                            formaliteRejet.Titre = "REFUS";
                            // Identity fields are copied from the current entry, including the
                            // office name, which the REJ path looks up instead.
                            formaliteRejet.Nom1 = formalite.Nom1;
                            formaliteRejet.Nom2 = formalite.Nom2;
                            formaliteRejet.NumeroActe = formalite.NumeroActe;
                            formaliteRejet.DateActe = formalite.DateActe;
                            formaliteRejet.NomRedacteur = formalite.NomRedacteur;
                            formaliteRejet.NomConservation = formalite.NomConservation;
                            // DateDepot takes the refusal date, while the REJ entry copies the
                            // original deposit date.
                            formaliteRejet.DateDepot = daterefus;

                            // The long causes are read for this refusal, relative in V2009 and
                            // absolute otherwise.
                            XmlNodeList nodeListCauses = nodeRefus.SelectNodes(xpathCauseLong, nsmgr);

                            // loggingCauses feeds the short message and commentaireCauses feeds
                            // ErrorLong.
                            StringBuilder loggingCauses = new StringBuilder();
                            StringBuilder commentaireCauses = new StringBuilder();

                            if (nodeListCauses != null)
                            {
                                // Each causes-refus node adds to both builders in V2009. Older
                                // versions add its whole text as one line.
                                foreach (XmlNode nodeCauses in nodeListCauses)
                                {
                                    // In V2009, each long cause is paired with the short cause
                                    // just before it. A long cause with no short cause before it
                                    // gets an empty line in its place.
                                    if ((int)version == (int)VersionProjet.Version2009)
                                    {
                                        // causesCourt holds the last short cause until a long
                                        // cause uses it.
                                        string causesCourt = string.Empty;

                                        foreach (XmlNode nodeChild in nodeCauses.ChildNodes)
                                        {
                                            // A short cause goes into the message after a blank
                                            // line.
                                            if (nodeChild.LocalName.Equals("causes-court-refus"))
                                            {
                                                causesCourt = nodeChild.InnerText;
                                                loggingCauses.AppendLine().AppendLine(causesCourt);
                                            }
                                            // For example, children [short A, long X, long Y] give
                                            // "A", "X", a blank line, then an empty line, "Y" and
                                            // a blank line, because the short cause is cleared
                                            // after each use.
                                            if (nodeChild.LocalName.Equals("causes-refus-long"))
                                            {
                                                commentaireCauses.AppendLine(causesCourt).AppendLine(nodeChild.InnerText).AppendLine();
                                                causesCourt = string.Empty;
                                            }
                                        }
                                        
                                    }
                                    else
                                        loggingCauses.Append(nodeCauses.InnerText).Append(Environment.NewLine);
                                }
                            }

                            // The message starts with "Refus : " and then lists the causes, the
                            // short cause and the refusal reference.
                            StringBuilder loggingMessage = new StringBuilder("Refus : ").AppendLine();
                            loggingMessage.AppendLine(loggingCauses.ToString());
                            loggingMessage.AppendLine(causesaretenir);
                            // The year and sequence appear as parsed numbers, so leading zeros are
                            // dropped.
                            loggingMessage.Append("Numéro refus année :").AppendLine(numerorefusannee.ToString());
                            loggingMessage.Append("Numéro refus code :").AppendLine(numerorefuscode);
                            loggingMessage.Append("Numéro refus séquence :").AppendLine(numerorefussequence.ToString());

                            // The message is stored on the REF entry before it is saved.
                            formaliteRejet.Commentaires = loggingMessage.ToString();
                            formaliteRejet.Save();

                            // The refusal reference is added to the simplified radiation's
                            // collection.
                            if (radiationObject is RadiationHypothequaireSimple)
                            {
                                ReferenceIntegration referenceInt =
                                    new ReferenceIntegration { IntegrationNumeroReference = numerorefussequence, IntegrationReferenceCode = numerorefuscode, IntegrationAnneeReference = numerorefusannee };

                                // The reference is only added if the collection does not already
                                // contain it, as ReferenceIntegration's equality decides, so
                                // replaying a file does not duplicate it.
                                if (!((RadiationHypothequaireSimple)radiationObject).ReferencesIntegration.Contains(referenceInt))
                                    ((RadiationHypothequaireSimple)radiationObject).ReferencesIntegration.Add(referenceInt);
                            }

                            // The standard radiation gets the same deduplicated reference.
                            if (radiationObject is RadiationHypothequaire)
                            {
                                ReferenceIntegration referenceInt =
                                    new ReferenceIntegration { IntegrationNumeroReference = numerorefussequence, IntegrationReferenceCode = numerorefuscode, IntegrationAnneeReference = numerorefusannee };

                                if (!((RadiationHypothequaire)radiationObject).ReferencesIntegration.Contains(referenceInt))
                                    ((RadiationHypothequaire)radiationObject).ReferencesIntegration.Add(referenceInt);
                            }

                            // With several refusals, the radiation keeps the reference and the
                            // date of the last one, while the messages build up across all of
                            // them.
                            radiat.IntegrationNumeroReference = numerorefussequence;
                            // These values are overwritten by each refusal, so the last one in
                            // document order wins.
                            radiat.IntegrationReferenceCode = numerorefuscode;
                            radiat.IntegrationAnneeReference = numerorefusannee;
                            radiat.CodeSagesPublication = codesages;
                            // For example, short cause "C" and causes "\nS\n" add "C - \nS\n"
                            // followed by a newline.
                            errmsg += causesaretenir + " - " + loggingCauses + Environment.NewLine;
                            errLong += commentaireCauses + Environment.NewLine;
                            radiat.DateRefus = daterefus;
                        }

                        // The accumulated texts replace any earlier error.
                        radiat.Error = errmsg;
                        radiat.ErrorLong = errLong;
                        // The radiation moves to provisional rejection.
                        radiat.Etat = (int)EtatRadiation.RadiationProvisoirementRejetee;
                        // The radiation stays linked to the original entry, and each REF entry
                        // stands alone.
                        radiat.ForNum = formalite.NumeroFormalite;
                        // retour depends only on this save, and the saves of the loaded object
                        // below are not checked.
                        retour = radiat.Save();

                        // The collection of references is only persisted through the loaded
                        // radiation object.
                        if (radiationObject is RadiationHypothequaireSimple)
                            ((RadiationHypothequaireSimple)radiationObject).Save();

                        if (radiationObject is RadiationHypothequaire)
                            ((RadiationHypothequaire)radiationObject).Save();

                        // Archiving follows only a successful save.
                        if (retour)
                            retour = Historique.Historique.SauvegardeFlux(path, (int)radiat.NumeroDossier, (int)radiat.NumeroActe, string.Empty, (int)radiat.Numero, typeflux, ref relativepath);

                        // The history row records the incoming flow type.
                        if (retour)
                            retour =
                                Tahist.UpdateTaHIST(
                                    WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), (decimal)docnum, "", ((int)typeflux).ToString(),
                                    DateTime.Now.ToString("yyyyMMddHHmmss"), (int)radiat.NumeroActe,
                                    (int)radiat.NumeroDossier, 0, "", ParametresIni.DernierConnecte, relativepath);
                    }
                }
            }
            // The result of the last step reached, or true when nothing was processed.
            return retour;
        }

        /// <summary>
        /// Mise à jour de la radiation avec les infos AR
        /// </summary>
        /// <param name="numeroRadiation">radiatation</param>
        /// <param name="DateRefus">date refus</param>
        /// <param name="errorMessage">erreur renvoyée</param>
        static void MAJRadiationWithAR(decimal numeroRadiation, DateTime DateRefus, string errorMessage)
        {
            // The message is passed through SQLString before it is stored.
            errorMessage = TraitementRetourCommon.SQLString(errorMessage);

            // The radiation is reloaded by its number, and nothing happens if it no longer exists.
            Radiat radiat = Radiat.GetRadiat(numeroRadiation);
            if (radiat != null)
            {
                // The refusal date from the acknowledgement is stored.
                radiat.DateRefus = DateRefus;
                // The state is set to EnvoyeeRefusee.
                radiat.Etat = (int)EtatRadiation.EnvoyeeRefusee;
                // The escaped message replaces the previous error text.
                radiat.Error = errorMessage;

                // The result of Save is not returned, so the caller cannot see a failure.
                radiat.Save();
            }
        }

        /// <summary>
        /// Récupération du type de flux associé
        /// </summary>
        /// <param name="codeTypeFlux">code type de flux</param>
        /// <param name="typeReponseCH">code type reponse CH</param>
        /// <param name="codeTypeDossier">code type dossier</param>
        /// <returns></returns>
        public static TypeFlux GetTypeFlux(string codeTypeFlux, string typeReponseCH, string codeTypeDossier)
        {
            // Indetermine is returned only for an SI code whose reply type matches none of the
            // checks.
            TypeFlux retour = TypeFlux.Indetermine;
            switch (codeTypeFlux)
            {
                // An integration acknowledgement.
                case "RI":
                    retour = TypeFlux.IntegrationRadiation;
                    break;
                // A free-format acknowledgement, mapped to the integration refusal flow.
                case "AR":
                    retour = TypeFlux.RefusIntegrationRadiation;
                    break;
                case "SI":
                    // The SI subtype is chosen from the reply type. An unknown subtype leaves the
                    // value as Unknown. A null reply type throws at the Equals calls below.
                    if (typeReponseCH == "PB")
                        retour = TypeFlux.AcceptationRadiationInitiale;  // flux TeleActes V2007 et V2008
                    // These checks are not chained, but the codes differ, so at most one matches.
                    // For example, "RF" gives RefusRadiation.
                    if (typeReponseCH.Equals("RF"))
                        retour = TypeFlux.RefusRadiation;  // S.I.R.F flux TeleActes V2009
                    if (typeReponseCH.Equals("RJ"))
                        retour = TypeFlux.RefusDefinitifRadiation;
                    // RP gives RejetPartielRadiation.
                    if (typeReponseCH.Equals("RP"))
                        retour = TypeFlux.RejetPartielRadiation;
                    // RG gives RegularisationRadiation.
                    if (typeReponseCH.Equals("RG"))
                        retour = TypeFlux.RegularisationRadiation;
                    break;
                // FT maps to the dematerialised invoice flow and ignores the reply type.
                case "FT":
                    retour = TypeFlux.FactureDematerialiseeV4;
                    break;
                default:
                    // Any other flow code raises NotSupportedException, so callers have to handle
                    // it.
                    throw new NotSupportedException("Cas non prévus !");
            }
            // The TypeFlux chosen above is returned to the caller.
            return retour;
        }

        #endregion
    }
}

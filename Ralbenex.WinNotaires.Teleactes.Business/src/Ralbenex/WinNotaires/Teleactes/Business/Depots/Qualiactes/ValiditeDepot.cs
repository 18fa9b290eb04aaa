/*
 * Checks whether a notarial act can be sent through the Teleactes procedure, and builds the French
 * messages shown to the user when it cannot. Word helpers find the act's open document, copy it
 * into the temporary folder under the name from DocCopyName and close that copy window later.
 * ValidateStructureXmlActe and ValidateDonneesStructurees use these helpers to read the act as
 * Word 2003 XML. ValidateDonneesStructurees refills the caller's list of DepotActeVente, adding
 * one linked depot per secondary CH code, and that list is then what ValidateCoherenceInfo and
 * ValidateFlux take. Most checks report problems as text and return an empty string when they find
 * none. GetActiveDocument sets the static IsWordApplicationCreated flag, and its ref overload
 * reads it back.
 */
using ZalsaRen.Common.Extensions;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.Depots.AttRect;
// (namespace holds nothing; it hid 043 Parametres) using Ralbenex.WinNotaires.Teleactes.Business.Depots.Parametres;
using Ralbenex.WinNotaires.Teleactes.Business.Radiations;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
using ZalsaRen.Common;
using ZalsaRen.Common.Office;
using ZalsaRen.Common.Text;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Signature;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Xml;
using System.Xml.Linq;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots.Qualiactes
{

    /// <summary>
    /// Class definition for Validite d'un depot Delegue D_Qualiactes
    /// </summary>
    public partial class ValiditeDepot
    {
        /// <summary>
        /// One required datamap field, checked by MustHaveElementsMissings: the item table it
        /// belongs to, the field name looked for inside that item, and the label printed in the
        /// missing-fields message.
        /// </summary>
        private class MustHaveField
        {
            public string FieldName { get; set; }

            public string TableName { get; set; }

            public string PrettyFieldName { get; set; }

            /// <summary>
            /// Bible codes for which the field is not required; they are compared with the act's
            /// bible code after it has been upper-cased, so entries here must be upper case.
            /// </summary>
            public List<string> NotInBibles = new List<string>();
        }

        #region Fields

        #region MustHave Fields
        /// <summary>
        /// Entries are matched to a datamap item by table name, ignoring case, so one table can
        /// have several required fields: a client item needs six, and clientpm has its own clinom
        /// entry. Only des_prxv has a bible exclusion, so in a SUC act the sale price is not
        /// required.
        /// </summary>
        private static readonly List<MustHaveField> mustHaveFields = new List<MustHaveField>
        {
            new MustHaveField { FieldName = "dos_not", TableName = "dossiers", PrettyFieldName = "Notaire" },
            new MustHaveField { FieldName = "clidaten", TableName = "client", PrettyFieldName = "Date de naissance" },
            new MustHaveField { FieldName = "clinom", TableName = "client", PrettyFieldName = "Nom" },
            new MustHaveField { FieldName = "clilieun", TableName = "client", PrettyFieldName = "Lieu de naissance" },
            new MustHaveField { FieldName = "clipren1", TableName = "client", PrettyFieldName = "Prénom" },
            new MustHaveField { FieldName = "cliqualite", TableName = "client", PrettyFieldName = "Qualité" },
            new MustHaveField { FieldName = "clinom", TableName = "clientpm", PrettyFieldName = "Dénomination - personne moral" },
            new MustHaveField { FieldName = "libellecom", TableName = "adresse", PrettyFieldName = "Adresse - Ville" },
            new MustHaveField { FieldName = "cda_sec", TableName = "cadaact", PrettyFieldName = "Section - cadastre" },
            new MustHaveField { FieldName = "cda_numr", TableName = "cadaact", PrettyFieldName = "Numéro - cadastre" },
            new MustHaveField { FieldName = "des_prxv", TableName = "designat", PrettyFieldName = "Prix de vente", NotInBibles = { "SUC" } },
            new MustHaveField { FieldName = "idtyga", TableName = "pregar", PrettyFieldName = "Type de garantie - garantie" },
            new MustHaveField { FieldName = "mont_gar", TableName = "pregar", PrettyFieldName = "Montant - garantie" }
        };
        #endregion

        /// <summary>
        /// Every call of the one-argument GetActiveDocument overwrites this flag, and the ref
        /// overload copies it out, so it always holds the result of the latest lookup.
        /// </summary>
        private static bool IsWordApplicationCreated;

        /// <summary>
        /// ValidateDonneesStructurees shows this in a message box and returns it when a deposit
        /// that is not DepotActe finds more than one servitude on the act.
        /// </summary>
        public const string ErrorDepotCSMultiple = "DEPOT TELEACTES IMPOSSIBLE en présence de servitudes mutiples.";
        /// <summary>
        /// Shown and returned by the same method when the first servitude of a non-acte deposit has
        /// a ProprietaireFondDominant greater than zero.
        /// </summary>
        public const string ErrorDepotCSSansFondDominant = "DEPOT TELEACTES IMPOSSIBLE en présence de servitudes sans fond dominant.";

        public const string ErrorDepotQPlus = "DEPOT TELEACTES IMPOSSIBLE via QPlus pour ce type d'acte.";

        #endregion

        #region Public Methods
        /// <summary>
        /// Method to know the acte path
        /// </summary>
        /// <param name="numeroActe"></param>
        /// <returns></returns>
        public static string Actpath(int numeroActe)
        {
            // When Word's active document is this act, the file on disk is copied to the temporary
            // folder and the copy's path is returned; changes not yet saved in Word are therefore
            // not in the copy.
            _Document currenDoc = GetActiveDocument(numeroActe);
            //copie du doc original ouvert
            if (currenDoc != null)
                return CopyDoc(currenDoc.FullName);

            //si le document n'est pas ouvert
            CloseDocumentByActNum(numeroActe);

            // Otherwise any window still bearing the act's name has just been closed without
            // saving, and the XML is extracted from the stored act. An unknown act number gives an
            // empty string, which callers read as "path not found".
            Acte act = Acte.GetActe(numeroActe);
            return act != null ? act.ExtractWord2003XmlDocument() : string.Empty;
        }

        /// <summary>
        /// Retourne le nom qu'aurait le doc sauvegardé dans le rep temp
        /// </summary>
        /// <param name="currentDoc"></param>
        /// <returns></returns>
        public static string GetDocXmlPath(_Document currentDoc, int numeroActe)
        {
            // The copy goes into the temporary folder under DocCopyName, replacing an earlier
            // copy, and the converter then works on that copy instead of on the file Word holds
            // open.
            string mtemppath = CopyDoc(currentDoc.FullName);
            return WinnotDocumentHelper.ConvertedToWord2003XmlDocument(mtemppath);
        }
        /// <summary>
        /// get le doc actif d'un acte
        /// </summary>
        /// <param name="numeroActe"></param>
        /// <returns></returns>
        public static _Document GetActiveDocument(int numeroActe)
        {

            // The Word wrapper is fetched first, and its IsApplicationCreated answer is stored in
            // the static flag before any document is touched.
            WordApplication app = WordApplication.GetApplication();
            IsWordApplicationCreated = app.IsApplicationCreated();
            // The expected window name is built from the prefix "A" and the act number; only a
            // document with exactly this name counts as the act.
            string docName = WinnotDocumentHelper.GetDocumentName("A", numeroActe);

            try
            {
                // When exactly one document is open, the active document is fetched, or a new one
                // is created if there is none. The reference is then dropped, so only that side
                // effect remains. Any exception here is swallowed.
                if (app != null && app.NativeApp != null && app.NativeApp.Documents.Count == 1)
                {
                    WordDocument currentDoc = app.GetActiveDocument();
                    if (currentDoc == null)
                    {
                        currentDoc = app.CreateDocument();
                    }
                    // Only the side effect of the lookup or creation above is kept; the wrapper
                    // reference itself is not used.
                    currentDoc = null;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // Only the active document is compared, and with case-sensitive Equals. An act
                // open in a background window is not found; the method then returns null, as it
                // also does after any exception.
                if (app != null && app.NativeApp != null && app.NativeApp.Documents.Count > 0)
                {
                    string activedoc = ((_Document)app.NativeApp.ActiveDocument).Name;
                    if (activedoc.Equals(docName))
                    {
                        return app.NativeApp.ActiveDocument;
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;

        }

        /// <summary>
        /// get le doc actif d'un acte
        /// </summary>
        /// <param name="numeroActe"></param>
        /// <returns></returns>
        public static _Document GetActiveDocument(int numeroActe, ref bool isWordCreated)
        {
            // Exceptions are swallowed and leave doc null with isWordCreated unchanged. On success
            // isWordCreated takes the flag set by the inner call.
            _Document doc = null;
            try
            {
                doc = GetActiveDocument(numeroActe);
                isWordCreated = IsWordApplicationCreated;

            }
            catch (Exception)
            {
            }
            return doc;
        }

        /// <summary>
        /// copie le document dans le répertoire temporaire
        /// methode rajoutée en 1.37  (RMA 13143)
        /// </summary>
        /// <param name="fullPathName"></param>
        /// <returns></returns>
        public static string CopyDoc(string fullPathName)
        {
            // The copy name comes from DocCopyName, and File.Copy overwrites an existing copy.
            // Exceptions from the copy, such as a missing source file, reach the caller.
            string newpath = Path.Combine(ParametresIni.RepertoireTemporaire, DocCopyName(Path.GetFileName(fullPathName)));

            File.Copy(fullPathName, newpath, true);

            return newpath;
        }


        public static string DeleteCopyDoc(int numeroActe)
        {

            // The Word window of the copy is closed first so that the file can be deleted. The
            // return value is the copy's full path; it is empty only when the name lookup throws
            // before the path is built. A failed delete is swallowed and the path is still
            // returned.
            string fullFileName = string.Empty;

            try
            {
                string docName;
                docName = WinnotDocumentHelper.GetDocumentName("A", numeroActe);
                //fermeture du document eventuellement ouvert
                CloseDocument(DocCopyName(docName));
                fullFileName = Path.Combine(ParametresIni.RepertoireTemporaire, DocCopyName(docName));
                File.Delete(fullFileName);
            }
            catch (Exception)
            {
            }
            return fullFileName;
        }


        /// <summary>
        /// ferme word si il a été créé
        /// </summary>
        public static void MaybeCloseWordApplication(bool isCreated)
        {
            try
            {
                // Quit receives the caller's flag unchanged, and any error from getting or
                // quitting Word is swallowed.
                WordApplication wordApp = WordApplication.GetApplication();
                wordApp.Quit(isCreated);
                wordApp = null;
            }
            catch { }
        }

        public static void CloseCopyDocumentByActNum(int numeroActe)
        {
            string docName;
            // Closes only the window of the temporary copy, whose name comes from DocCopyName, and
            // leaves the act's own window open.
            docName = WinnotDocumentHelper.GetDocumentName("A", numeroActe);
            //fermeture du document eventuellement ouvert
            CloseDocument(DocCopyName(docName));
        }

        /// <summary>Closes without saving the Word document of that name when Word has it open (nothing without Word).</summary>
        private static void CloseDocument(string docName)
        {
            try
            {
                WordApplication app = WordApplication.GetApplication();
                if (app == null || app.NativeApp == null) return;
                // Names are compared ignoring case, and the loop stops at the first match, so only
                // one window is closed.
                foreach (_Document document in app.NativeApp.Documents)
                {
                    if (string.Equals(document.Name, docName, StringComparison.OrdinalIgnoreCase))
                    {
                        object saveChanges = false, missing = Type.Missing;
                        document.Close(ref saveChanges, ref missing, ref missing);
                        return;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public static void CloseDocumentByActNum(int numeroActe)
        {
            string docName;
            // Unlike CloseCopyDocumentByActNum, this closes the act document's own window and not
            // its temporary copy.
            docName = WinnotDocumentHelper.GetDocumentName("A", numeroActe);
            //fermeture du document eventuellement ouvert
            CloseDocument(docName);
        }

        /// <summary>
        /// attribue un nom temporaire a la copie du document courant
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        static string DocCopyName(string filename)
        {

            // Trim strips the given character from both ends of the name. For "A0104178", trimming
            // 'A' gives "0104178", trimming '0' gives "104178", and the result is "V104178". A
            // null or empty name gives the fixed name VWINNOT.tmp.
            if (string.IsNullOrEmpty(filename))
                return "VWINNOT.tmp";

            //ajout de V pour A0104178
            return "V" + filename.Trim('A').Trim('0');
        }



        /// <summary>
        /// Fonction qui verifie si le doc courant a ete modifie depuis son ouverture.
        /// </summary>
        /// <param name="doc">Document word</param>
        /// <param name="canSave">Retourne true si le document peut etre modifie</param>
        /// <returns></returns>
        public static string DocumentSaved(_Document doc, bool canSave)
        {
            // Returns an empty string when Word reports the document as saved. Otherwise it
            // returns the modified-document text, and the save question is added only when canSave
            // is true.
            if (doc.Saved == false)
            {
                if (canSave)
                    return "Votre document a été modifié." + Environment.NewLine + "Pour poursuivre le contrôle le document doit être enregistré." + Environment.NewLine + "Voulez-vous l'enregistrer ?";
                else
                    return "Votre document a été modifié." + Environment.NewLine + "Pour poursuivre le contrôle le document doit être enregistré.";
            }
            return string.Empty;
        }
        /// <summary>
        /// save le doc en argument
        /// </summary>
        public static void SaveDocument(_Document doc)
        {
            // Saves in place through Word; exceptions raised by Word reach the caller.
            doc.Save();
        }

        /// <summary>
        /// Fonction qui teste la coherence des donnees qui vont etre teleactées
        /// </summary>
        public static string ValidateCoherenceInfo(int numeroActe, List<DepotActeVente> depots, string xmlDatamap, TypeDepot typeDepotEncoursTrt)
        {
            // Each failed check adds its message after a new line, so the result is empty only
            // when no depot failed any check.
            string tmpresult = string.Empty;

            foreach (DepotActeVente depot in depots)
            {
                // This check runs for every deposit type; typeDepotEncoursTrt decides which text
                // is searched.
                if (HasPlusPlusInFirstPart(depot, typeDepotEncoursTrt))
                    tmpresult += Environment.NewLine + "- La première partie de votre acte contient des '++++'!";

                if (typeDepotEncoursTrt == TypeDepot.DepotActe)
                {
                    // A non-empty "other operations" section is accepted when the formality is
                    // multidisposition.
                    if (!DepotActeVente.IsValidAutreOperations(depot) && !depot.DepotActeDeVente.Formalite.Multidisposition)
                        tmpresult += Environment.NewLine + "- La balise 'Autres opérations à publier' doit être vide!";

                    // The CIPM and debtor checks depend only on the act number and the datamap,
                    // not on the depot, so they give the same answer for each depot in the list.
                    string tmpReturnmsg = IsValidCIPM(xmlDatamap, numeroActe);
                    if (!string.IsNullOrEmpty(tmpReturnmsg))
                        tmpresult += Environment.NewLine + tmpReturnmsg;

                    //Midial 00193 - on verifie que l'acte a bien au moins un debiteur
                    tmpReturnmsg = ActeHasDebiteur(numeroActe);
                    if (!string.IsNullOrEmpty(tmpReturnmsg))
                        tmpresult += Environment.NewLine + tmpReturnmsg;

                    //Controle coherence entre le prix de vente de la fiche et celui de l'acte
                    tmpReturnmsg = CoherencesWordFiche(depot);
                    if (!string.IsNullOrEmpty(tmpReturnmsg))
                        tmpresult += Environment.NewLine + tmpReturnmsg;
                }
                else if (typeDepotEncoursTrt == TypeDepot.AttestationRectificative)
                {
                    // Gestion de l'attestation de propriété rectificative
                    XDocument xDoc = XDocument.Parse(XmlSerialization.RemoveNamespaces(xmlDatamap));
                    // For the rectifying attestation, the act's parties with the Vendeurs code are
                    // counted as the deceased and compared with the depot's own Vendeurs and
                    // Acquereurs.
                    Acte acte = Acte.GetActe(numeroActe);
                    var clients = acte.GetPartiesActe(CodesVariableActe.Vendeurs);
                    int counDefunts = clients.Count();

                    if (clients != null && counDefunts > 0)
                    {
                        if (depot != null)
                        {
                            int counDefuntCurrentAtte = 0;
                            if (depot.Vendeurs != null)
                                counDefuntCurrentAtte = depot.Vendeurs.Count();

                            // A depot with no Vendeurs reports missing variables for the deceased,
                            // and a depot with no Acquereurs reports a missing beneficiary; both
                            // messages can appear together.
                            if (counDefuntCurrentAtte <= 0)
                            {
                                string tmpResultStr = "- Il n'existe pas de variables pour le défunt dans votre acte." + Environment.NewLine;

                                tmpresult += Environment.NewLine + tmpResultStr;
                            }

                            int counBenefAtte = 0;
                            if (depot.Acquereurs != null)
                                counBenefAtte = depot.Acquereurs.Count();

                            int total = counDefuntCurrentAtte + counBenefAtte;

                            if (counBenefAtte <= 0)
                            {
                                string tmpResultStr = "- Il faut indiquer au moins un bénéficiaire." + Environment.NewLine;

                                tmpresult += Environment.NewLine + tmpResultStr;
                            }
                            if (total != counDefunts)
                            {
                                if (counBenefAtte < 0)
                                {
                                    string tmpResultStr = "- Le nombre de clients liés à votre acte ne correspond pas aux nombres de clients présents dans l'acte " + Environment.NewLine + "(Vérification possible au niveau de l'onglet données sous word )" + Environment.NewLine;

                                    tmpresult += Environment.NewLine + tmpResultStr;
                                }
                            }

                        }
                    }

                }
            }

            return tmpresult;
        }
        /// <summary>
        /// Fonction qui teste la coherence des donnees qui vont etre teleactées pour les mises a jour de documents hypothécaires
        /// </summary>
        public static string ValidateCoherenceInfoMLV(int numeroActe, string xmlDatamap, string xml, List<string> allCH, CodeSages chDepot)
        {

            // Collects every radiation problem into one string. A failed import returns its own
            // message at once and skips the clause-reference check at the end.
            string erreurcoheInfodonnee = string.Empty;

            string namespacexml = string.Empty;

            //on recupere le type du xmldatamap 

            try
            {
                // Parse errors are swallowed and leave the namespace empty.
                var doc = new XmlDocument();
                doc.LoadXml(xmlDatamap);

                if (doc.DocumentElement != null)
                    namespacexml = doc.DocumentElement.NamespaceURI;

            }
            catch { }

            // With no namespace on the root element, the radiation type cannot be chosen. Either
            // of the two simplified mainlevée namespaces leads to the simple radiation, and any
            // other namespace is treated as a complex radiation.
            if (String.IsNullOrEmpty(namespacexml))
                return "Impossible de déterminer le type de radiation !";
            else
            {
                // Radiations simple !

                if (namespacexml.Equals("http://schemas.quavodex.fr/acte-mainlevee-simpl-tv2008") || namespacexml.Equals("http://schemas.quavodex.fr/acte-mainlevee-simpl-tv2009"))
                {
                    // The principal CH passed down is chDepot's Code, or null when chDepot is
                    // null. A null result means the datamap could not be imported.
                    RadiationHypothequaireSimple Rsimple = RadiationHypothequaireSimple.CreateByDataMap(numeroActe, xmlDatamap, xml, chDepot, ChPrincipaleFromActe: chDepot?.Code, updatestate: null);

                    //essaye de créer une radiation simplifiée via datamap, 
                    //Si ça échoue le datamap n'est pas conforme

                    if (Rsimple == null)
                        return "Erreur lors de l'import des données structurées à partir de l'acte.";

                    //midial_00070 : on verifie que la trame ne contient pas de '++++'

                    if (HasPlusPlusInFirstPartMLV(Rsimple.Formalite.TexteRadiation.PartieNormalisee.ToStringWinnot()))
                        erreurcoheInfodonnee += Environment.NewLine + "- Votre acte contient des '++++'!";

                    // Only one message is added, however many sûretés lack a CodeSages on their
                    // initial inscription, because the loop stops at the first one.
                    if (Rsimple.Formalite != null && Rsimple.Formalite.SureteRadiees.Count > 0)
                    {
                        foreach (var suret in Rsimple.Formalite.SureteRadiees)
                        {
                            if (string.IsNullOrEmpty(suret.InscriptionInitiale?.CodeSages))
                            {
                                erreurcoheInfodonnee += Environment.NewLine + " - Vous devez impérativement renseigner le service de la publicité foncière pour toutes les formalités à radier sur les fiches !";
                                break;
                            }
                        }
                    }
                    #region Midial 5796 

                    // Le mainlevées simple n'etaient pas bloquées en cas de probléme de mainlevées 

                    try
                    {
                        // Rule-set errors are appended to the same string through the ref
                        // parameter. An exception during validation adds its message instead of
                        // stopping the method.
                        ValidItem.IsValidObject(Rsimple, "RulesetSimulation2009", ref erreurcoheInfodonnee);
                    }
                    catch (Exception ex)
                    {
                        erreurcoheInfodonnee += Environment.NewLine + ex.Message;

                    }
                    #endregion
                }
                // Radiations super complexes !
                else
                {
                    // Two or more CH codes stop this branch with the multi-SPF message. The
                    // complex radiation is then not built, but the clause-reference check below
                    // still runs.
                    if (allCH.Count >= 2)
                    {
                        erreurcoheInfodonnee += Environment.NewLine + "- Votre radiation est une radiation multi Spf!";
                    }
                    else
                    {
                        // The complex radiation is built from the datamap and the document XML
                        // without a CH. A null result returns the import error at once.
                        RadiationHypothequaire Rsuper = RadiationHypothequaire.CreateByDataMap(numeroActe, xmlDatamap, xml);

                        //essaye de créer une radiation via datamap, 
                        //Si ça échoue le datamap n'est pas conforme

                        if (Rsuper == null)
                            return "Erreur lors de l'import des données structurées à partir de l'acte.";

                        //midial_00070 : on verifie que la trame ne contient pas de '++++'

                        if (HasPlusPlusInFirstPartMLV(Rsuper.Formalite.TexteRadiation.PartieNormalisee.ToStringWinnot()))
                            erreurcoheInfodonnee += Environment.NewLine + "- Votre acte contient des '++++'!";

                        #region Midial 5796 

                        // Le mainlevées n'etaient pas bloquées en cas de probléme de mainlevées 

                        try
                        {
                            ValidItem.IsValidObject(Rsuper, "RulesetSimulation2009", ref erreurcoheInfodonnee);
                        }
                        catch (Exception ex)
                        {
                            erreurcoheInfodonnee += Environment.NewLine + ex.Message;

                        }
                        #endregion


                        // More than one initial inscription linked to the act is refused for this
                        // kind of radiation.
                        int nb_inscinit = Radact.RadactInitialeCountFromActNum(numeroActe);

                        if (nb_inscinit > 1)
                            erreurcoheInfodonnee += Environment.NewLine + "Ce type de radiation ne peut contenir qu'une seule inscription initiale.";
                    }
                }
                // Controle des clauses 0115 et 0210 en commun sur les deux types de radiations 
                erreurcoheInfodonnee += ValidateClauseRefInscript(xmlDatamap);

                // The clause-reference result starts with a new line when it is not empty, so it
                // joins the earlier messages cleanly.
                return erreurcoheInfodonnee;
            }
        }
        /// <summary>
        /// Fonction qui teste la coherence des donnees qui vont etre teleactées
        /// </summary>
        public static string ValidateCoherenceInfoSUC(int numeroActe, string xmlDatamap, string xml)
        {
            // Each deceased party (the Vendeurs parties of the act) whose DateDeces is later than
            // now adds a message; messages are joined with no separator. Any exception is
            // swallowed, and whatever was gathered so far is returned.
            string erreurcoheInfodonnee = string.Empty;

            // SUC : controle si la date de décès est inferieur a la date du jour [date de rédaction] -> 006049 

            try
            {
                Acte acte = Acte.GetActe(numeroActe);
                var clients = acte.GetPartiesActe(CodesVariableActe.Vendeurs);

                foreach (Client client in clients)
                {
                    if (client.DateDeces > DateTime.Now)
                        erreurcoheInfodonnee += $"La date de décès de {client.NomComplet} doit être inférieure à la date du jour"; ;
                }
            }
            catch
            {

            }

            return erreurcoheInfodonnee;
        }

        /// <summary>
        /// Fonction qui verifie la présence des ++++ dans le texteActe
        /// </summary>
        private static bool HasPlusPlusInFirstPart(ActeVente depot, TypeDepot typeDepotEncoursTrt)
        {
            // Rectifying attestations search the normalised part of TexteAtte, servitude chains
            // search the whole TexteServitude, and every other type searches the normalised part
            // of TexteActe. A null text counts as containing no ++++.
            string texteActeNN = string.Empty;

            if (typeDepotEncoursTrt == TypeDepot.AttestationRectificative)
                texteActeNN = depot.TexteAtte.PartieNormalisee.ToStringWinnot();
            else if (typeDepotEncoursTrt == TypeDepot.ChaineServitude)
                texteActeNN = depot.TexteServitude.ToStringWinnot();
            else // type Acte
                texteActeNN = depot.TexteActe.PartieNormalisee.ToStringWinnot();

            // verif
            if (texteActeNN != null && texteActeNN.Contains("++++"))
                return true;

            return false;
        }

        /// <summary>
        /// Methode pour vérifier si la variable CIPM est correctement remplie.
        /// </summary>
        /// <param name="xmldatamap"></param>
        private static string IsValidCIPM(string xmldatamap, int numeroActe)
        {
            // Namespaces are removed so that elements can be matched by local name. items holds
            // every data item whose table attribute is clientpm.
            var xDoc = XDocument.Parse(XmlSerialization.RemoveNamespaces(xmldatamap));
            var role = new string[] { "ECACQ", "ECVND" };
            var items = xDoc.Descendants("data").
                Descendants("item").Attributes().Where(a => a.Name == "table" && a.Value == "clientpm").Select(xElt => xElt.Parent);


            // Keeps the clientpm items whose role attribute is ECACQ or ECVND.
            var pmClients = items.Attributes().Where(a => a.Name == "role" && role.Contains(a.Value)).Select(xElt => xElt.Parent);


            // extraire un client PM dans l'acte
            IEnumerable<XElement> qualCH = null;
            try
            {
                // Legal-entity clients whose quality is not "commune" and whose name is not "etat"
                // require the clause check below.
                qualCH = pmClients.Attributes().Where(a => a.Name == "role" && role.Contains(a.Value)).Select(xElt => xElt.Parent).
                   Where(xClient => !xClient.Descendants("field").Any(xElt => xElt.Attribute("name").Value.EqualsIgnoreCase("cliqualite") && xElt.Attribute("value").Value.EqualsIgnoreCase("commune"))
                      &&
                      !xClient.Descendants("field").Any(xElt => xElt.Attribute("name").Value.EqualsIgnoreCase("clinom") && xElt.Attribute("value").Value.EqualsIgnoreCase("etat"))
                   );
            }
            catch(Exception)
            {
                qualCH = null;
            }
            

            // A clause is required only when at least one such client is neither of quality
            // "commune" nor named "etat", both compared ignoring case. A fiche holding only
            // communes or "etat" passes at once.
            if (qualCH != null && qualCH.Any())
            {
                var CHclients = xDoc.Descendants("data").Descendants("item").Attributes().Where(a => a.Name == "role" && role.Contains(a.Value)).Select(xElt => xElt.Parent);

                // items and CHclients come from the same document, so this intersection is
                // non-empty whenever some clientpm item carries one of the two roles.
                if (items.Intersect(CHclients).Any())
                {
                    // The accepted clause ids depend on the act's bible type: JVE, LIC and VFA
                    // each select their own array, and every other type uses the default array,
                    // which holds the same ids as the LIC one.
                    var defaultCIPM = new string[4] { "4972", "4973", "4974", "4975" };
                    string[] cipmjoail = new string[4] { "0852", "0853", "0854", "0855" };
                    string[] licitation = new string[4] { "4972", "4973", "4974", "4975" };
                    string[] vefa = new string[4] { "2942", "2943", "2944", "2945" };

                    var validClauses = defaultCIPM;
                    string actetype = Acte.TypeBible(numeroActe);

                    if (actetype.EqualsIgnoreCase("JVE"))
                        validClauses = cipmjoail;
                    else if (actetype.EqualsIgnoreCase("LIC"))
                        validClauses = licitation;
                    else if (actetype.EqualsIgnoreCase("VFA"))
                        validClauses = vefa;

                    // Any clause element anywhere in the datamap with an accepted id satisfies the
                    // check; for example, a JVE act with a clause id 0853 returns an empty string.
                    var clausesid = xDoc.Descendants("clause").Attributes().Where(a => a.Name == "id" && validClauses.Contains(a.Value)).Select(xElt => xElt.Parent);
                    if (clausesid.Any())
                        return string.Empty;

                    // Each array holds four ids, and the message names all four.
                    if (validClauses.Length > 3)
                        return string.Format("- L'acte contient un comparant personne morale mais l'une des clauses adéquates ({0}, {1}, {2} ou {3}) est manquante au niveau de certificat d'identité !", validClauses[0], validClauses[1], validClauses[2], validClauses[3]);
                    else
                        return "- L'acte contient un comparant personne morale mais l'une des clauses adéquates est manquante au niveau de certificat d'identité !";
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Null text counts as having no ++++.
        /// </summary>
        private static bool HasPlusPlusInFirstPartMLV(string partieNormalisee)
        {

            // verif
            if (partieNormalisee != null && partieNormalisee.Contains("++++"))
                return true;

            return false;
        }

        //si il y a pas de clause ref inscript 0115|0210 la radiation sera bloquée
        //--> 0030|0035
        private static string ValidateClauseRefInscript(string xmlDatamap)
        {
            string erreurClauseInscript = string.Empty;

            // Counts raw-text matches of the exact form clause id="NNNN" with double quotes,
            // ignoring case, over the four accepted ids. Other spacing or single quotes are not
            // counted.
            int countNbRef = System.Text.RegularExpressions.Regex.Matches(xmlDatamap, "clause id=\"0210\"", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Count +
                             System.Text.RegularExpressions.Regex.Matches(xmlDatamap, "clause id=\"0115\"", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Count +
                             System.Text.RegularExpressions.Regex.Matches(xmlDatamap, "clause id=\"0035\"", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Count +
                             System.Text.RegularExpressions.Regex.Matches(xmlDatamap, "clause id=\"0030\"", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Count;
            // Exactly one reference in total is accepted. For example, one 0210 and one 0030 give
            // a count of 2 and the "only once" message, and none at all gives the insert message.
            if (countNbRef == 0)
                erreurClauseInscript = Environment.NewLine + " - Vous devez insérer la clause référence d'inscription téléacte (0115 ou 0210).";
            else if (countNbRef > 1)
                erreurClauseInscript = Environment.NewLine + " - Vous ne devez insérer qu'une seule fois la clause référence d'inscription téléacte (0115 ou 0210).";

            return erreurClauseInscript;
        }
        /// <summary>
        /// Verification si au moins un debiteur est lié a chaque creance
        /// </summary>
        /// <param name="numeroActe"></param>
        /// <returns></returns>
        static string ActeHasDebiteur(int numeroActe)
        {
            // Returns at the first créance that has no débiteur. An act with no créances, or a
            // null collection, passes.
            Creances creances = Creances.FromActNum(numeroActe);
            if (creances != null && creances.Count > 0)
            {
                foreach (Creance creance in creances)
                {
                    if (creance.Debiteurs == null || creance.Debiteurs.Count == 0)
                        return "- Aucun débiteur n'est lié à votre créance!";
                }

            }
            return string.Empty;


        }

        /// <summary>
        /// Verification de la cohérence des donneés word-fiche
        /// </summary>
        /// <param name="depot"></param>
        /// <returns></returns>
        static string CoherencesWordFiche(DepotActeVente depot)
        {
            // The three results are joined in this order. Each is empty or ends with a new line,
            // and each holds its own message at most once.
            string errorMessage = CoherencesWordFicheEFR(depot);
            errorMessage += CoherencesWordFicheEDD(depot);
            errorMessage += CoherencesWordFicheQuoteParts(depot);
            return errorMessage;
        }

        /// <summary>
        /// Verification de la cohérence des effets relatifs entre word et fiche
        /// </summary>
        /// <param name="depot"></param>
        /// <returns></returns>
        static string CoherencesWordFicheEFR(ActeVente depot)
        {
            // Every mismatch adds the same message through AddErrorMessageIfNotExist, so the
            // result holds it once or is empty.
            string tmpresult = string.Empty;
            string errorMessage = "- Il y a discordance entre l'effet relatif de la fiche et celui de l'acte." + Environment.NewLine + "   Veuillez rerédiger votre clause d'effet relatif." + Environment.NewLine;

            foreach (ImmeubleActe imActe in depot.ImmeubleActeCollection)
            {
                // recupere le bien correspondant a l'immeuble actuel
                decimal gbien_id;

                // A non-numeric identifiant leaves gbien_id at 0 and the lookup runs with 0; a
                // property with no fiche is skipped entirely, including the count comparison.
                decimal.TryParse(imActe.Immeuble.Identifiant, out gbien_id);
                Bien bien = Bien.GetBien(gbien_id);
                if (bien == null)
                    continue;

                // nombre d'EFR different entre l'acte et la fiche ==> Erreur
                if (bien.EffetsRelatifs.Count != imActe.Immeuble.Effet_relatifCollection.Count)
                    AddErrorMessageIfNotExist(ref tmpresult, errorMessage);


                // Besides the count test, each effet relatif in the act is matched by ID to its
                // fiche. Non-numeric IDs are ignored, and an ID with no fiche counts as a
                // mismatch.
                foreach (EffetRelatifType xmlEfr in imActe.Immeuble.Effet_relatifCollection)
                {
                    decimal dEFRId;

                    if (!decimal.TryParse(xmlEfr.ID, out dEFRId))
                        continue;

                    EffetRelatif curEFR = EffetRelatif.GetEffetRelatif(dEFRId);
                    if (curEFR == null)
                    {
                        AddErrorMessageIfNotExist(ref tmpresult, errorMessage);
                        continue;
                    }

                    // The reference kind in the act must fit the fiche's structure type: type 1
                    // with Type1, type 2 with Type2, and type 3 with Type3, EnCoursDePublication,
                    // SaisieLibre or the enum's default value.
                    if ((xmlEfr.Reference.Reference_formalite_type1 != null && curEFR.Type != EffetRelatifStructureType.Type1) ||
                        (xmlEfr.Reference.Reference_formalite_type2 != null && curEFR.Type != EffetRelatifStructureType.Type2) ||
                        (xmlEfr.Reference.Reference_formalite_type3 != null &&
                            (curEFR.Type != EffetRelatifStructureType.Type3 && curEFR.Type != EffetRelatifStructureType.EnCoursDePublication &&
                            curEFR.Type != EffetRelatifStructureType.SaisieLibre && curEFR.Type != default(EffetRelatifStructureType))))
                    {
                        AddErrorMessageIfNotExist(ref tmpresult, errorMessage);
                        continue;
                    }

                    #region VERIFICATION PAR TYPE
                    // Type 1 compares year, enliassement letter and enliassement number as text,
                    // ignoring case; the fiche's values are turned into strings first.
                    if (xmlEfr.Reference.Reference_formalite_type1 != null)
                    {
                        // type 1 : verif année, lettre d'enliassement, numero d'enliassement
                        if (!xmlEfr.Reference.Reference_formalite_type1.Annee.EqualsIgnoreCase(curEFR.Annee.ToString()) ||
                            !xmlEfr.Reference.Reference_formalite_type1.Lettre_enliassement.ToString().EqualsIgnoreCase(curEFR.Lettre) ||
                            !xmlEfr.Reference.Reference_formalite_type1.Numero_enliassement.EqualsIgnoreCase(curEFR.NumeroEnliassement.ToString()))
                        {
                            AddErrorMessageIfNotExist(ref tmpresult, errorMessage);
                            continue;
                        }

                    }
                    else if (xmlEfr.Reference.Reference_formalite_type2 != null)
                    {
                        // type 2 : verif date, numero, volume
                        if (xmlEfr.Reference.Reference_formalite_type2.Date != curEFR.Date ||
                            !xmlEfr.Reference.Reference_formalite_type2.Numero.EqualsIgnoreCase(curEFR.NumeroVolume.ToString()) ||
                            !xmlEfr.Reference.Reference_formalite_type2.Volume.EqualsIgnoreCase(curEFR.Volume.ToString()))
                        {
                            // Reached for type 2 when the dates differ, or when the fiche's number
                            // or volume, turned into text, differs from the act's value ignoring
                            // case.
                            AddErrorMessageIfNotExist(ref tmpresult, errorMessage);
                            continue;
                        }
                    }
                    else if (xmlEfr.Reference.Reference_formalite_type3 != null)
                    {
                        // type 3 et 4 : verif texte - espace en fin de ligne ou pas
                        if (!xmlEfr.Reference.Reference_formalite_type3.EqualsIgnoreCase(RtfTools.Winnot2Txt(curEFR.Texte).Replace(Environment.NewLine, "")))
                        {
                            // Reached when the act's type 3 text differs, ignoring case, from the
                            // fiche text converted by Winnot2Txt with every Environment.NewLine
                            // removed. A fiche text "AB\r\nCD" therefore matches the act text
                            // "abcd".
                            AddErrorMessageIfNotExist(ref tmpresult, errorMessage);
                            continue;
                        }
                    }
                    #endregion
                }

            }
            return tmpresult;
        }

        /// <summary>
        /// Verification de la cohérence entre EDD du bien dans l'acte et en base
        /// </summary>
        /// <param name="depot"></param>
        /// <returns></returns>
        static string CoherencesWordFicheEDD(ActeVente depot)
        {
            // Works like the effet relatif check, except that counts are not compared and line
            // breaks are not removed from the fiche text.
            string tmpresult = string.Empty;
            string errorMessage = "- Il y a discordance entre l'EDD de la fiche et celui de l'acte." + Environment.NewLine + "   Veuillez rerédiger votre clause de désignation du bien." + Environment.NewLine;

            foreach (ImmeubleActe imActe in depot.ImmeubleActeCollection)
            {
                // recupere le bien correspondant a l'immeuble actuel
                decimal gbien_id;

                decimal.TryParse(imActe.Immeuble.Identifiant, out gbien_id);
                Bien bien = Bien.GetBien(gbien_id);
                if (bien == null)
                    continue;

                // Each other published formality of the act must match an EDD fiche by numeric ID.
                // Non-numeric IDs are skipped, and an unknown ID counts as a mismatch.
                foreach (AutreFormalitePublieeType xmlEdd in imActe.Immeuble.Autre_formalite_publieeCollection)
                {
                    decimal dEDDId;
                    if (!decimal.TryParse(xmlEdd.ID, out dEDDId))
                        continue;

                    Edd curEdd = Edd.GetEdd(dEDDId);
                    if (curEdd == null)
                    {
                        AddErrorMessageIfNotExist(ref tmpresult, errorMessage);
                        continue;
                    }
                    // Type 3 references accept fiches of TypeFormalite Type3, SansType or
                    // InconnuValeureConstante; types 1 and 2 must match exactly.
                    if ((xmlEdd.Reference.Reference_formalite_type1 != null && curEdd.TypeFormalite != TypeFormalite.Type1) ||
                        (xmlEdd.Reference.Reference_formalite_type2 != null && curEdd.TypeFormalite != TypeFormalite.Type2) ||
                        (xmlEdd.Reference.Reference_formalite_type3 != null &&
                            (curEdd.TypeFormalite != TypeFormalite.Type3 && curEdd.TypeFormalite != TypeFormalite.SansType && curEdd.TypeFormalite != TypeFormalite.InconnuValeureConstante)))
                    {
                        AddErrorMessageIfNotExist(ref tmpresult, errorMessage);
                        continue;
                    }
                    #region VERIFICATION PAR TYPE
                    if (xmlEdd.Reference.Reference_formalite_type1 != null)
                    {
                        // type 1 : verif année, lettre d'enliassement, numero d'enliassement
                        if (!xmlEdd.Reference.Reference_formalite_type1.Annee.EqualsIgnoreCase(curEdd.AnneeT1.ToString()) ||
                            !xmlEdd.Reference.Reference_formalite_type1.Lettre_enliassement.ToString().EqualsIgnoreCase(curEdd.LettreT1) ||
                            !xmlEdd.Reference.Reference_formalite_type1.Numero_enliassement.EqualsIgnoreCase(curEdd.NumeroEnliassementT1.ToString()))
                        {
                            // Type 1 fields are compared as text, ignoring case, with the fiche's
                            // AnneeT1, LettreT1 and NumeroEnliassementT1.
                            AddErrorMessageIfNotExist(ref tmpresult, errorMessage);
                            continue;
                        }

                    }
                    else if (xmlEdd.Reference.Reference_formalite_type2 != null)
                    {
                        // type 2 : verif date, numero, volume
                        if (xmlEdd.Reference.Reference_formalite_type2.Date != curEdd.DateT2 ||
                            !xmlEdd.Reference.Reference_formalite_type2.Numero.EqualsIgnoreCase(curEdd.NumeroT2.ToString()) ||
                            !xmlEdd.Reference.Reference_formalite_type2.Volume.EqualsIgnoreCase(curEdd.VolumeT2.ToString()))
                        {
                            // Type 2 needs equal dates, and the fiche's NumeroT2 and VolumeT2
                            // turned into text must equal the act's values ignoring case.
                            AddErrorMessageIfNotExist(ref tmpresult, errorMessage);
                            continue;
                        }
                    }
                    else if (xmlEdd.Reference.Reference_formalite_type3 != null)
                    {
                        // type 3 et 4 : verif texte - espace en fin de ligne ou pas
                        if (!xmlEdd.Reference.Reference_formalite_type3.EqualsIgnoreCase(RtfTools.Winnot2Txt(curEdd.Texte)) &&
                            curEdd.TypeFormalite != TypeFormalite.SansType)
                        {
                            // A text difference is tolerated when the fiche is SansType. The fiche
                            // text is converted by Winnot2Txt but keeps its line breaks.
                            AddErrorMessageIfNotExist(ref tmpresult, errorMessage);
                            continue;
                        }
                    }
                    #endregion
                }
            }

            return tmpresult;
        }

        private static void AddErrorMessageIfNotExist(ref string errorMessage, string messageToAdd)
        {
            // A case-insensitive containment test keeps a message from being added twice, so every
            // loop can call this on each mismatch.
            if (!errorMessage.ContainsIgnoreCase(messageToAdd))
                errorMessage += messageToAdd;
        }

        /// <summary>
        /// Verification de la cohérence des quote-parts entre word et fiche
        /// </summary>
        /// <param name="depot"></param>
        /// <returns></returns>
        static string CoherencesWordFicheQuoteParts(DepotActeVente depot)
        {
            // Every acquirer right of every property is checked against the share the fiche
            // records for the same client.
            string tmpresult = string.Empty;
            string errorQuotePart = "- Il y a discordance entre les répartitions des quote-parts de la fiche et celles de l'acte." + Environment.NewLine + "   Veuillez rerédiger votre clause de nature et quotité des droits." + Environment.NewLine;

            foreach (ImmeubleActe imActe in depot.ImmeubleActeCollection)
            {
                decimal gbien_id;
                // gbien_id stays 0 when the identifiant is not numeric.
                decimal.TryParse(imActe.Immeuble.Identifiant, out gbien_id);
                foreach (var droitAcqu in imActe.DroitAcquereurCollection)
                {
                    // The designation row for this property and act is read again for each
                    // acquirer right. Without a row, or without acquirer repartitions, that right
                    // is not checked.
                    Desact Desac = Desact.GetDesact(gbien_id, depot.NumeroActe);
                    if (Desac == null)
                        continue;

                    RepartitionDroits repartitionDroitsMedium = Desac.RepartitionsAcquereur;
                    if (repartitionDroitsMedium == null)
                        continue;

                    SetErrorMessageQuoteParts(repartitionDroitsMedium, droitAcqu, ref tmpresult, errorQuotePart);
                }
            }

            return tmpresult;
        }

        static void SetErrorMessageQuoteParts(IEnumerable<RepartitionDroit> repartDroits, DroitAcquereurType droitAcqu, ref string errorMessage, string errorQuotePart)
        {
            // Only repartitions whose client number equals the right's numeric identifiant are
            // checked; a non-numeric identifiant becomes 0, and repartitions without a client are
            // skipped.
            foreach (RepartitionDroit rep in repartDroits)
            {
                decimal digitId;
                decimal.TryParse(droitAcqu.Identifiant, out digitId);

                if (rep.Client == null)
                    continue;
                if (rep.Client.Num != digitId) continue;

                // The right's type decides which share must be filled in: TP and PI need the full
                // ownership text, NP and NI the bare ownership text, and US and UI the usufruct
                // text. Any other type is not checked.
                switch (droitAcqu.TypeDroit)
                {
                    case Enum_Type_Droit.TP:
                        if (string.IsNullOrEmpty(rep.PleinePropriete.Text))
                            AddErrorMessageIfNotExist(ref errorMessage, errorQuotePart);

                        break;
                    case Enum_Type_Droit.PI:
                        if (string.IsNullOrEmpty(rep.PleinePropriete.Text))
                            AddErrorMessageIfNotExist(ref errorMessage, errorQuotePart);

                        break;
                    case Enum_Type_Droit.NP:
                        if (string.IsNullOrEmpty(rep.NuePropriete.Text))
                            AddErrorMessageIfNotExist(ref errorMessage, errorQuotePart);

                        break;
                    case Enum_Type_Droit.NI:
                        if (string.IsNullOrEmpty(rep.NuePropriete.Text))
                            AddErrorMessageIfNotExist(ref errorMessage, errorQuotePart);

                        break;
                    case Enum_Type_Droit.US:
                        if (string.IsNullOrEmpty(rep.Usufruit.Text))
                            AddErrorMessageIfNotExist(ref errorMessage, errorQuotePart);

                        break;
                    case Enum_Type_Droit.UI:
                        if (string.IsNullOrEmpty(rep.Usufruit.Text))
                            AddErrorMessageIfNotExist(ref errorMessage, errorQuotePart);

                        break;
                }
            }
        }

        /// <summary>
        /// valide la structure du document
        /// cf les fonctions dans le module VRemplissageMenus.bas
        /// </summary>
        /// <returns></returns>
        public static string ValidateStructureXmlActe(int numeroActe, string xmldocPath)
        {

            // isCreated records that the path was built here, from the act itself; only in that
            // case is the act's own window closed before returning.
            bool isCreated = false;
            //si le chemin n'est pas passé en paramètre, alors on prend l'acte word 
            if (string.IsNullOrEmpty(xmldocPath))
            {
                isCreated = true;
                string tmppath = Actpath(numeroActe);
                xmldocPath = WinnotDocumentHelper.ConvertedToWord2003XmlDocument(tmppath);
            }

            // An empty path means Actpath found neither an open document nor a stored act, or the
            // conversion returned nothing.
            if (string.IsNullOrEmpty(xmldocPath))
                return "Le chemin du document Word n'a pas été trouvé";

            bool HasErrors = false;

            // WordXml returns the structural error text and sets HasErrors. The rescue-datamap
            // check below runs only when no structural error was found.
            string errors = WordXml.GetXMLErrors(xmldocPath, false, false, ref HasErrors);

            // Si il n'y a pas d'erreurs
            if (!HasErrors)
            {
                //Mantis midial_00486 - Erreur de téléprocédure - Données structurées non réussies / Code erreur qlp_gen 
                //copie le datamap de secours     

                try
                {
                    decimal dosnum;
                    dosnum = 0;

                    decimal actnum;
                    actnum = 0;

                    string docType = string.Empty;
                    string textWord = string.Empty;
                    // The document number and its type letter are read back from the file name;
                    // textWord is passed on to the rescue-datamap lookup.
                    decimal count = WinnotDocumentHelper.GetNumeroFromDocumentName(xmldocPath, ref docType, ref textWord);

                    if (count > 0)
                    {
                        // For an "A" document, the folder and act numbers come from the act. For
                        // any other type, only the folder number comes from DocaAct and actnum
                        // stays 0. An empty textWord, or a record that is not found, leaves both
                        // at 0.
                        if (docType == "A")
                        {
                            Acte acte = Acte.GetActe(count);
                            if (acte != null && !string.IsNullOrEmpty(textWord))
                            {

                                dosnum = acte.Dosnum;
                                actnum = acte.Num;
                            }
                        }
                        else
                        {
                            DocaAct DocaAct = DocaAct.GetDocaAct(count);
                            if (DocaAct != null && !string.IsNullOrEmpty(textWord))
                            {

                                dosnum = DocaAct.DosNum;
                            }
                        }

                        string datamapsecours = WinnotDocumentHelper.GetDataMapSecoursFromNameOfFile(textWord, dosnum, actnum);

                        // When there is no rescue datamap, the technical message replaces the
                        // whole error text. Any exception in this block is swallowed and keeps the
                        // WordXml result.
                        if (String.IsNullOrEmpty(datamapsecours))
                            errors = "Problème Technique : Il n'y a pas de données structurées intégrées à votre document! (absence datamap)" + Environment.NewLine + "Solution possible : Dévalidez votre acte, rouvrez le, sauvegardez le et réessayez votre Quali@ctes";
                    }
                }
                catch (Exception)
                {

                }

            }
            // The temporary copy's window is closed in every case, whether or not errors were
            // found.
            if (isCreated) CloseDocumentByActNum(numeroActe);
            CloseCopyDocumentByActNum(numeroActe);
            return errors;
        }

        /// <summary>
        /// teste la valididé des données structurées : import, singleton, cadastre...
        /// </summary>
        /// <param name="numeroActe"></param>
        /// <param name="xmldocPath"></param>
        /// <returns></returns>
        public static string ValidateDonneesStructurees(int numeroActe, string xmldocPath, ref List<DepotActeVente> depots, ref XmlActeParser parser, string xmlDatamap, string xml, TypeDepot typeDepot)
        {
            // The caller's list is replaced rather than added to; on an error return it may be
            // left empty or partly filled.
            depots = new List<DepotActeVente>();

            try
            {

                ServactCollection servantC = ServactCollection.FromActNum(numeroActe);

                // Deposits that are not DepotActe are refused before any import when the act has
                // several servitudes, or when its first servitude has a ProprietaireFondDominant
                // above zero. Each case shows a message box and returns the same text.
                if (typeDepot != TypeDepot.DepotActe && servantC != null && servantC.Count > 1)
                {
                    MessageBox.Show(ErrorDepotCSMultiple, "Dépôt");
                    return ErrorDepotCSMultiple;
                }
                if (servantC != null && servantC.Any())
                {
                    Servact servant = servantC.First();
                    if (typeDepot != TypeDepot.DepotActe && servant.ProprietaireFondDominant > 0)
                    {
                        MessageBox.Show(ErrorDepotCSSansFondDominant, "Dépôt");
                        return ErrorDepotCSSansFondDominant;
                    }

                }

                //pour les anciens acte comét en v3, la clause de secours est inexistante
                //donc on doit en créer une à la volée
                if (string.IsNullOrEmpty(xmldocPath))
                {
                    // With no path given, the act is read from Word or from the database and
                    // converted, just as ValidateStructureXmlActe does.
                    string tmppath = Actpath(numeroActe);
                    xmldocPath = WinnotDocumentHelper.ConvertedToWord2003XmlDocument(tmppath);
                }
                if (string.IsNullOrEmpty(xmldocPath))
                    return "Erreur lors du chargement de l'acte.";

                // A datamap made of a single space is treated as absent, so the document route
                // below is taken.
                if (!string.IsNullOrEmpty(xmlDatamap))
                    if (xmlDatamap == " ")
                        xmlDatamap = null;

                CodeSages chPrincipale = null;
                List<string> allCh = null;


                if (typeDepot == TypeDepot.DepotActe)
                {
                    // Only an acte deposit looks up its CH codes. When there are several, the
                    // principal one is read from the act and resolved to a CodeSages, which turns
                    // on the linked depots below. An empty principal code leaves chPrincipale
                    // null, and then only one depot is built.
                    allCh = XmlDataMapImporter.GetAllCHFromActeDatamap(numeroActe, parser);


                    if (allCh.Count > 1)
                    {
                        string chPrincipaleCode = TeleactesCommon.GetChPrincipaleFromActe(numeroActe);
                        if (!string.IsNullOrEmpty(chPrincipaleCode))
                            chPrincipale = CodeSages.GetSages(chPrincipaleCode);
                    }
                }


                var depot = new DepotActeVente();

                // When both the datamap and the document XML are present, the depot is imported
                // from the datamap. Otherwise it is built from the Word XML file, and the caller's
                // parser is filled through ref.
                if (!string.IsNullOrEmpty(xmlDatamap) && !string.IsNullOrEmpty(xml))
                    depot = DepotActeVente.CreateByDataMap(numeroActe, 0, typeDepot, xmlDatamap, xml, null, null, allCh, chPrincipale, 0, parser);
                else
                    depot = DepotActeVente.Create(numeroActe, 0, typeDepot, null, xmldocPath, ref parser, allCH: allCh, chPrincipale: chPrincipale);

                if (depot != null)
                {
                    depots.Add(depot);
                    if (chPrincipale != null)
                    {
                        // One linked depot is built per other CH code, compared ignoring case;
                        // unknown codes are skipped. Each is built with mernum -1, and on the
                        // document route it gets a new parser, so the caller's parser keeps the
                        // main depot's data.
                        foreach (string ch in allCh.Where(c => !c.EqualsIgnoreCase(chPrincipale.Code)))
                        {
                            CodeSages secondaryCH = CodeSages.GetSages(ch);
                            if (secondaryCH == null)
                                continue;

                            decimal curAuxilCH = -1;
                            DepotActeVente auxilDepot = new DepotActeVente();

                            if (!string.IsNullOrEmpty(xmlDatamap) && !string.IsNullOrEmpty(xml))
                                auxilDepot = DepotActeVente.CreateByDataMap(numeroActe, 0, typeDepot, xmlDatamap, xml, null, null, allCh, secondaryCH, curAuxilCH, parser);
                            else
                            {
                                var xmlParser = new XmlActeParser();
                                auxilDepot = DepotActeVente.Create(numeroActe, 0, typeDepot, null, xmldocPath, ref xmlParser, allCH: allCh, chPrincipale: secondaryCH, mernum: curAuxilCH);
                            }

                            if (auxilDepot != null)
                            {
                                // A linked depot is recorded both in the main depot's DepotsLies
                                // and in the returned list, so the later per-depot loops visit it
                                // too.
                                depots[0].DepotsLies.Add(auxilDepot);
                                depots.Add(auxilDepot);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception closes the temporary copy's window and returns the exception
                // message as the error.
                CloseCopyDocumentByActNum(numeroActe);
                return ex.Message;
            }

            if (!depots.Any())
            {
                CloseCopyDocumentByActNum(numeroActe);
                return "Erreur lors de l'import des données structurées à partir de l'acte.";
            }

            // From here, checks stop at the first one that reports anything, in this order: notary
            // name, unknown entities, required fields, then rule sets per depot.
            string result = GetErrorNomNotaire();
            if (!string.IsNullOrEmpty(result))
                return result;


            if (parser != null)
            {
                // When no datamap was given, the one the parser produced during import is used for
                // the remaining checks.
                if (string.IsNullOrEmpty(xmlDatamap))
                    xmlDatamap = parser.XmlDataMap;
            }

            string unkowEntites = GetUnknownEntities(numeroActe, xmlDatamap);
            if (!string.IsNullOrEmpty(unkowEntites))
                return unkowEntites;

            string errorMissingFields = MustHaveElementsMissings(xmlDatamap);
            if (!string.IsNullOrEmpty(errorMissingFields))
                return errorMissingFields;

            foreach (var depot in depots)
            {
                // The production rule sets 2007, 2008 and 2009 are validated with their simulation
                // counterparts; any other name is used unchanged.
                string toValide = depot.Ruleset;
                if (depot.Ruleset.Equals("Ruleset2007"))
                    toValide = "RulesetSimulation2007";
                else if (depot.Ruleset.Equals("Ruleset2008"))
                    toValide = "RulesetSimulation2008";

                else if (depot.Ruleset.Equals("Ruleset2009"))
                    toValide = "RulesetSimulation2009";
                // An empty rule set means the SPF could not be determined. For an acte deposit,
                // the cadastre check supplies a more precise reason when it finds one.
                if (string.IsNullOrEmpty(toValide))
                {
                    CloseCopyDocumentByActNum(numeroActe);
                    string validCMError = string.Empty;
                    if (depot.TypeDeDepot == TypeDepot.DepotActe)
                        validCMError = AuMoinsUnCadastre(depot);

                    if (!string.IsNullOrEmpty(validCMError))
                        return validCMError;

                    return "Le Service de la Publicité Foncière n'a pas pu être déterminé!";
                }
                // Only acte deposits go through ValidItem. Errors collect in errorMissingFields,
                // which is empty at this point, and the first depot that fails ends the loop.
                if (depot.TypeDeDepot == TypeDepot.DepotActe)
                    ValidItem.IsValidObject(depot, toValide, ref errorMissingFields);

                if (!string.IsNullOrEmpty(errorMissingFields))
                    return errorMissingFields;
            }

            // Reached only when every check passed; the temporary copy's window is closed and
            // success is reported as an empty string.
            CloseCopyDocumentByActNum(numeroActe);
            return string.Empty;
        }

        /// <summary>
        /// Verif si des cadastres sont remplis pour déterminé un SPF
        /// </summary>
        /// <param name="depot"></param>
        /// <returns></returns>
        private static string AuMoinsUnCadastre(Ralbenex.WinNotaires.Teleactes.Common.Depot.ActeVente depot)
        {
            // Returns the message as soon as a property has no volume or a volume has no cadastre.
            // With no properties at all, the check passes.
            string result = "Le Service de la Publicité Foncière n'a pas pu être déterminé, " + Environment.NewLine + "car aucun cadastre détecté au sein du texte de de l'acte.";

            foreach (var imAct in depot.ImmeubleActeCollection)
            {
                if (imAct.Immeuble.VolumeCollection.Count == 0) return result;

                foreach (var volTel in imAct.Immeuble.VolumeCollection)
                {
                    if (volTel.CadastreCollection.Count == 0) return result;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Valide les aspects SingleSheet d'un flux
        /// 
        /// </summary>
        /// <param name="numeroActe"></param>
        /// <returns></returns>
        public static string ValidateFlux(int numeroActe, List<DepotActeVente> depots)
        {
            // Each depot is filled with fixed values, turned into an unsigned flux and validated
            // against the schemas; the first depot with a problem ends the loop with its message.
            foreach (var depot in depots)
            {
                string xmldoc = null;
                try
                {
                    // An ApplicationException from filling or serialising becomes the returned
                    // message; other exceptions reach the caller.
                    FillDepotWithDefaultValues(depot);

                    if (depot.TypeDeDepot == TypeDepot.ChaineServitude)
                        xmldoc = ServitudeSend.GetUnsignedFlux(depot, Encoding.UTF8, true, true, false);
                    else
                        xmldoc = DepotSend.GetUnsignedFlux(depot, Encoding.UTF8, true, false);


                }
                catch (ApplicationException ex)
                {
                    return ex.Message;
                }
                // Si il n'ya pas de Xml
                if (string.IsNullOrEmpty(xmldoc))
                    return "Flux vide";

                var rconst = new XmlDocument();
                try
                {
                    // Text that is not well-formed XML returns the parser's message without schema
                    // validation.
                    rconst.LoadXml(xmldoc);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }

                var result = new StringBuilder();

                // The schemas used follow the depot's CH version.
                var eventslist = SignCommon.ValidateWithSchemasList(depot.VersionCH, rconst);

                if (eventslist != null && eventslist.Count > 0)
                {
                    // List.Remove with Find removes only the first event that contains this text,
                    // ignoring case, and does nothing when no event matches. Servitude chains also
                    // drop the first event that mentions virement.
                    eventslist.Remove(eventslist.Find(e => e.ContainsIgnoreCase("synthese-2048-IMM")));

                    if (depot.TypeDeDepot == TypeDepot.ChaineServitude)
                        eventslist.Remove(eventslist.Find(e => e.ContainsIgnoreCase("virement")));

                    foreach (string error in eventslist)
                        result.AppendLine(error);
                }

                // The remaining events are returned one per line; an empty builder means the depot
                // passed.
                if (!String.IsNullOrEmpty(result.ToString()))
                    return result.ToString();
            }
            return string.Empty;
        }

        #endregion

        /// <summary>
        /// Remplie l'Acte-vente avec des valeurs non nulles
        /// </summary>
        /// <param name="depot"></param>
        private static void FillDepotWithDefaultValues(DepotActeVente depot)
        {
            // Valeurs par défaut
            depot.DepotActeDeVente.Formalite.NatureFormalite = NatureFormaliteDepotActe.VENT;

            // The usager RIB fields receive constant values, so the flux is serialised with them
            // filled in.
            depot.Usager.Rib_usager.Code_banque = "12345";
            depot.Usager.Rib_usager.Code_guichet = "13245";
            depot.Usager.Rib_usager.Compte = "1234567890123";


            // For servitude chains, the wrapper tag of the text is removed with or without its Id
            // attribute. A constant XML-DSig Signature element with an empty SignatureValue is
            // then appended, and the whole is wrapped again with Id="texteServitude".
            if (depot.TypeDeDepot == TypeDepot.ChaineServitude)
            {
                depot.TexteServitude.FillImageSceau();
                depot.TexteServitude.FillCertificatConformite();
                string result = depot.TexteServitude.ToString();

                result = result.Replace("<texte-servitude>", string.Empty);
                result = result.Replace("<texte-servitude Id=\"texteServitude\">", string.Empty);
                result = result.Replace("</texte-servitude>", string.Empty);

                // Je rajoute la signature bidon
                result += "<Signature xmlns='http://www.w3.org/2000/09/xmldsig#' xmlns:dsig='http://www.w3.org/2000/09/xmldsig#' Id='sigServitude1'>" +
                "<dsig:SignedInfo Id='sigActevente1-SignedInfo'>" +
                "<dsig:CanonicalizationMethod Algorithm='http://www.w3.org/TR/2001/REC-xml-c14n-20010315' />" +
                "<dsig:SignatureMethod Algorithm='http://www.w3.org/2000/09/xmldsig#rsa-sha1' />" +
                "<dsig:Reference URI=''>" +
                "<dsig:DigestMethod Algorithm='http://www.w3.org/2000/09/xmldsig#sha1' />" +
                "<dsig:DigestValue>ONfgVhBJ66NV9axdwAkZDkQ1QUo=</dsig:DigestValue>" +
                "</dsig:Reference>" +
                "</dsig:SignedInfo>" +
                "<dsig:SignatureValue Id='sigActevente1-Value' /> " +
                "</Signature>";

                result = string.Format("<texte-servitude Id=\"texteServitude\">{0}</texte-servitude>", result);
                // ActeVenteSigne receives the rebuilt text; the flux serialisers called by
                // ValidateFlux take the depot after this.
                depot.ActeVenteSigne = result;
            }
            else
            {
                //CORRECT the sceau and text date cannot be the same	//Midial 1356
                var ExtraitM1 = new ExtraitM1 { Date = System.DateTime.Now, Numero = "SF1234567890" };

                //Mantis 4662
                depot.DepotActeDeVente.ExtraitM1Collection.Clear();
                // The collection is cleared first, so exactly one ExtraitM1, dated now, is
                // present.
                depot.DepotActeDeVente.ExtraitM1Collection.Add(ExtraitM1);

                depot.TexteActe.FillImageSceau();
                depot.TexteActe.FillCertificatConformite();

                // For 2007 projects, the whole ActeVente is serialised with the 2007 serialiser,
                // the XML declaration and the Acte-vente root are stripped, the Signature is
                // appended, and the result is wrapped again in the same root. The Replace strings
                // must match the serialiser's output exactly.
                if (depot.VersionCH == VersionProjet.Version2007)
                {
                    string result = SerialiseActeVente(depot);

                    result = result.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", string.Empty);
                    result = result.Replace("<Acte-vente xmlns=\"http://teleactes.real.not/v2007\">", string.Empty);
                    result = result.Replace("</Acte-vente>", string.Empty);

                    // Je rajoute la signature bidon
                    result += "<Signature xmlns='http://www.w3.org/2000/09/xmldsig#' xmlns:dsig='http://www.w3.org/2000/09/xmldsig#' Id='sigActevente1'>" +
                      "<dsig:SignedInfo Id='sigActevente1-SignedInfo'>" +
                      "<dsig:CanonicalizationMethod Algorithm='http://www.w3.org/TR/2001/REC-xml-c14n-20010315' />" +
                      "<dsig:SignatureMethod Algorithm='http://www.w3.org/2000/09/xmldsig#rsa-sha1' />" +
                      "<dsig:Reference URI=''>" +
                      "<dsig:DigestMethod Algorithm='http://www.w3.org/2000/09/xmldsig#sha1' />" +
                      "<dsig:DigestValue>ONfgVhBJ66NV9axdwAkZDkQ1QUo=</dsig:DigestValue>" +
                      "</dsig:Reference>" +
                      "</dsig:SignedInfo>" +
                      "<dsig:SignatureValue Id='sigActevente1-Value' /> " +
                      "</Signature>";

                    // The rebuilt root carries the same 2007 namespace as the one stripped above.
                    result = string.Format("<Acte-vente xmlns=\"http://teleactes.real.not/v2007\">{0}</Acte-vente>", result);

                    //bug mantis 2834 (Pas d'export NiMaj distincts en télétransmission)
                    depot.ActeVenteSigne = result;
                }
                else
                {

                    // Later versions take only the texte-acte element and handle it like the
                    // servitude text, with the Id "texteActe".
                    string result = depot.TexteActe.ToString();

                    result = result.Replace("<texte-acte>", string.Empty);
                    result = result.Replace("<texte-acte Id=\"texteActe\">", string.Empty);
                    result = result.Replace("</texte-acte>", string.Empty);

                    // Je rajoute la signature bidon
                    result += "<Signature xmlns='http://www.w3.org/2000/09/xmldsig#' xmlns:dsig='http://www.w3.org/2000/09/xmldsig#' Id='sigActevente1'>" +
                      "<dsig:SignedInfo Id='sigActevente1-SignedInfo'>" +
                      "<dsig:CanonicalizationMethod Algorithm='http://www.w3.org/TR/2001/REC-xml-c14n-20010315' />" +
                      "<dsig:SignatureMethod Algorithm='http://www.w3.org/2000/09/xmldsig#rsa-sha1' />" +
                      "<dsig:Reference URI=''>" +
                      "<dsig:DigestMethod Algorithm='http://www.w3.org/2000/09/xmldsig#sha1' />" +
                      "<dsig:DigestValue>ONfgVhBJ66NV9axdwAkZDkQ1QUo=</dsig:DigestValue>" +
                      "</dsig:Reference>" +
                      "</dsig:SignedInfo>" +
                      "<dsig:SignatureValue Id='sigActevente1-Value' /> " +
                      "</Signature>";

                    result = string.Format("<texte-acte Id=\"texteActe\">{0}</texte-acte>", result);
                    depot.ActeVenteSigne = result;
                }
            }
        }

        /// <summary>
        /// Serialises through XmlWriter into memory with UTF-8 and a declaration. WriteEndDocument
        /// closes any open elements and Flush pushes the bytes out before the stream is rewound and
        /// read back. Errors are traced and rethrown.
        /// </summary>
        private static string SerialiseActeVente(ActeVente depot)
        {
            string xmlDepot;
            try
            {
                using (var ms = new MemoryStream())
                {
                    var xws = new XmlWriterSettings
                    {
                        CheckCharacters = true,
                        ConformanceLevel = ConformanceLevel.Document,
                        Encoding = Encoding.UTF8,
                        OmitXmlDeclaration = false,
                        Indent = true
                    };
                    using (XmlWriter xw = XmlWriter.Create(ms, xws))
                    {
                        Serialisation2007.XmlWriteDepotActeVente2007(depot, xw);
                        if (xw != null)
                        {
                            xw.WriteEndDocument();
                            xw.Flush();
                        }
                    }

                    using (var sr = new StreamReader(ms, Encoding.UTF8))
                    {
                        // The stream is rewound after writing. StreamReader skips a UTF-8 byte
                        // order mark, so the string starts with the declaration that
                        // FillDepotWithDefaultValues removes.
                        ms.Seek(0, SeekOrigin.Begin);
                        xmlDepot = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.Message);
                throw;
            }
            return xmlDepot;
        }

        /// <summary>
        /// MAJ de la table actes2 avec le flux de l'acte.
        /// Flux : acte "valide" qui passe à 1 dans la table 
        /// autre : acte valide qui passe à 0 dans la table 
        /// 
        /// cf 1709 
        /// A0105624
        /// Numéro de l'acte
        /// Flux téléacte
        /// Valide Teleactes
        /// </summary>
        /// <param name="numeroActe">Acte</param>
        /// <param name="okTeleactes">flux</param>
        public static void MakeActeValideTeleacte(decimal numeroActe, bool okTeleactes)
        {
            // Non-positive numbers and unknown acts are ignored. The row is saved only when the
            // flag actually changes.
            if (numeroActe <= 0)
                return;

            Actes2 act = Actes2.GetActes2(numeroActe);
            if (act == null)
                return;

            if (act.OkTeleactes != okTeleactes)
            {
                act.OkTeleactes = okTeleactes;
                // Save writes the single changed flag of the actes2 row for this act.
                act.Save();
            }
        }

        /// <summary>
        /// est valide teleactes ? 
        /// </summary>
        /// <param name="numeroActe"></param>
        /// <returns></returns>
        public static Boolean IsActeValideTeleacte(decimal numeroActe)
        {

            // Non-positive numbers and unknown acts read as not valid.
            if (numeroActe <= 0)
                return false;

            Actes2 act = Actes2.GetActes2(numeroActe);
            if (act == null)
                return false;


            return act.OkTeleactes;
        }

        /// <summary>
        /// Vérifie que la date de signature est bien renseignée
        /// </summary>
        /// <param name="numeroActe">Le numéro de l'acte</param>
        /// <returns></returns>
        public static bool IsDateSignatureFill(decimal numeroActe)
        {
            Acte acte = Acte.GetActe(numeroActe);
            // A date equal to default(DateTime) counts as not filled, as does an unknown act.
            if (acte != null && acte.Dats != new DateTime())
                return true;
            else
                return false;
        }

        /// <summary>
        /// Retourne true si la bible de l'acte est une Vente ou une VEFA
        /// </summary>
        /// <param name="numeroActe"></param>
        /// <returns></returns>
        public static bool IsBibleVenteOrVefa(int numeroActe)
        {
            return Acte.IsBibleVenteOrVefa(numeroActe);
        }

        /// <summary>
        /// Retourne true si la bible de l'acte est une MISE A JOUR DE DOCUMENT HYPOTHECAIRE
        /// </summary>
        /// <param name="numeroActe"></param>
        /// <returns></returns>
        public static bool IsBibleMLV(int numeroActe)
        {
            // Delegates to Acte; the same holds for the SUC and SER variants below.
            return Acte.IsBibleMLV(numeroActe);
        }
        /// <summary>
        /// Retourne true si la bible de l'acte est une SUCCESSION
        /// </summary>
        /// <param name="numeroActe"></param>
        /// <returns></returns>
        public static bool IsBibleSUC(int numeroActe)
        {
            return Acte.IsBibleSUC(numeroActe);
        }
        /// <summary>
        /// Retourne true si la bible de l'acte est une SERVITUDE
        /// </summary>
        /// <param name="numeroActe"></param>
        /// <returns></returns>
        public static bool IsBibleSER(int numeroActe)
        {
            return Acte.IsBibleSER(numeroActe);
        }



        private static string MustHaveElementsMissings(string xmldatamap)
        {
            string messageToReturn = string.Empty;
            var xDoc = XDocument.Parse(XmlSerialization.RemoveNamespaces(xmldatamap));
            // The bible code is the upper-cased first attribute of the first acte element that has
            // a bible attribute. First throws when no such element exists.
            string bible = xDoc.Descendants("acte").Attributes().Where(xAttr => xAttr.Name == "bible").Select(xElt => xElt.Parent).First().FirstAttribute.Value.ToUpper();

            // Every data item with a table attribute is considered; its table name is read from
            // its first attribute.
            IEnumerable<XElement> items = xDoc.Descendants("data").Descendants("item")
                .Attributes()
                .Where(xAttr => xAttr.Name == "table")
                .Select(xElt => xElt.Parent);

            foreach (XElement xEltTable in items)
            {
                if (SkipProcess(xEltTable))
                    continue;

                // Takes the required fields for that table, minus those excluded for this bible.
                // For example, a designat item in a SUC act needs nothing, because des_prxv is its
                // only entry.
                IEnumerable<MustHaveField> impactedMustHaveFields = ItemMustHaveFields(xEltTable.FirstAttribute.Value).Where(f => !f.NotInBibles.Contains(bible));
                if (impactedMustHaveFields == null || impactedMustHaveFields.Count() == 0) continue;

                foreach (MustHaveField field in impactedMustHaveFields)
                {
                    IEnumerable<XElement> xElementFieldSought = xEltTable.Descendants("field")
                            .Attributes()
                            .Where(xAttr => xAttr.Name == "name" && xAttr.Value == field.FieldName)
                            .Select(xElt => xElt.Parent);

                    // A missing field is reported once, even when many items lack it, because the
                    // label is first looked for in the message built so far.
                    string messageMissingField = string.Format(" - {0}", field.PrettyFieldName);

                    if (!xElementFieldSought.Any() && !messageToReturn.Contains(messageMissingField))
                    {
                        // For adresse items the decision goes through GetErrorMessageAdresse,
                        // which checks the address that shares this item's link id.
                        if (field.TableName.EqualsIgnoreCase("adresse"))
                            messageToReturn += GetErrorMessageAdresse(xDoc, xEltTable, messageMissingField, field);

                        else
                            messageToReturn += messageMissingField + Environment.NewLine;
                    }
                }
            }

            // The header is added only when at least one field is missing, so an empty result
            // still means success.
            if (!string.IsNullOrEmpty(messageToReturn))
                messageToReturn = "Certains champs obligatoires pour téléactes ont été supprimés : " + Environment.NewLine + messageToReturn;

            return messageToReturn;
        }

        private static string GetErrorMessageAdresse(XContainer xDoc, XElement xEltTable, string fieldMissing, MustHaveField field)
        {
            string messageToReturn = string.Empty;
            string linkId = string.Empty;

            // The link id is read only when the item's last attribute is named linkid1.
            if (xEltTable.LastAttribute != null && xEltTable.LastAttribute.Name.LocalName.EqualsIgnoreCase("linkid1"))
                linkId = xEltTable.LastAttribute.Value;

            if (!string.IsNullOrEmpty(linkId))
            {
                // Finds adresse items whose last attribute is linkid1 with the same value,
                // ignoring case; the first one found decides whether the field is present.
                IEnumerable<XElement> items = xDoc.Descendants("data").Descendants("item")
                .Attributes()
                .Where(xAttr => xAttr.Name == "table" && xAttr.Value.EqualsIgnoreCase("adresse") && xAttr.Parent.LastAttribute.Name.LocalName.EqualsIgnoreCase("linkid1") && xAttr.Parent.LastAttribute.Value.EqualsIgnoreCase(linkId))
                .Select(xElt => xElt.Parent);
                if (items.Any())
                {
                    var xElementFieldSought = items.ElementAt(0).Descendants("field")
                        .Attributes()
                        .Where(xAttr => xAttr.Name == "name" && xAttr.Value == field.FieldName)
                        .Select(xElt => xElt.Parent);

                    // A missing link id or no matching address also counts as missing. The result
                    // is the label followed by a new line, or empty.
                    if (!xElementFieldSought.Any())
                        messageToReturn = messageToReturn + fieldMissing + Environment.NewLine;
                }
                else
                    messageToReturn = messageToReturn + fieldMissing + Environment.NewLine;
            }
            else
                messageToReturn = messageToReturn + fieldMissing + Environment.NewLine;

            return messageToReturn;
        }

        private static bool SkipProcess(XElement xEltTable)
        {
            bool toSkip = false;
            // Client items without a role attribute, and clientpm items whose last attribute is
            // neither ECVND nor ECACQ, are not checked. Items of other tables are never skipped.
            var role = xEltTable.Attribute("role"); // Signataire - banque auditeur - Banque demanderesse
            if (xEltTable.FirstAttribute.Value.EqualsIgnoreCase("client") && role == null)
                toSkip = true;

            if (xEltTable.FirstAttribute.Value.EqualsIgnoreCase("clientpm") && (!xEltTable.LastAttribute.Value.EqualsIgnoreCase("ECVND") && !xEltTable.LastAttribute.Value.EqualsIgnoreCase("ECACQ")))
                toSkip = true;

            return toSkip;
        }

        /// <summary>
        /// Obtien tous les listes de champs obligatoires pour un itme du mussthavefields
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static IEnumerable<MustHaveField> ItemMustHaveFields(string item)
        {
            // Matches entries by table name, ignoring case; several entries can match one table.
            return mustHaveFields.Where(imh => imh.TableName.EqualsIgnoreCase(item));
        }

        /// <summary>
        /// Method qui vérifie la présence d'entitées non présentes en base de donnée.
        /// </summary>
        /// <param name="numeroActe">Le numéro de l'ace</param>
        /// <param name="xmlDatamap">Le datamap de l'acte</param>
        /// <returns>Un string indiquant les entitées inconnues</returns>
        private static string GetUnknownEntities(int numeroActe, string xmlDatamap)
        {
            string messageToReturn = string.Empty;

            XDocument xDoc = XDocument.Parse(XmlSerialization.RemoveNamespaces(xmlDatamap));

            // Only items under entities that have a name attribute are considered; their first
            // attribute holds a table name and an id separated by a dot.
            IEnumerable<XElement> items = xDoc.Descendants("entities").Descendants("item")
                                                .Attributes()
                                                .Where(xAttr => xAttr.Name == "name")
                                                .Select(xElt => xElt.Parent);

            foreach (XElement xEltTable in items)
            {
                string entity_Num_Id = xEltTable.FirstAttribute.Value;

                if (string.IsNullOrEmpty(entity_Num_Id))
                    continue;

                // For example, "client.123" gives table client and id 123. When the id part
                // contains a comma, the second piece is kept, so "lots.4,57" checks id 57. A
                // missing dot, a non-numeric id or a zero id is skipped.
                string[] splitted = entity_Num_Id.Split(new char[] { '.' });

                if (splitted.Length < 2)
                    continue;

                string tableName = splitted[0];
                string tableId = splitted[1];

                if (tableId.Contains(","))
                {
                    string[] idsplit = tableId.Split(',');
                    if (idsplit.Length > 1)
                        tableId = idsplit[1];
                }


                decimal tableIdDec;

                if (!decimal.TryParse(tableId, out tableIdDec) || tableIdDec == 0)
                    continue;

                // Table names are lower-cased. client goes to the client check; desaact, lots, edd
                // and desefr go to the property check, each with its own label. Any other table is
                // ignored.
                switch (tableName.ToLower())
                {
                    case "client":
                        ProcessEntitesClient(numeroActe, ref messageToReturn, "Client", tableIdDec);
                        break;
                    case "desaact":
                        ProcessEntitesBiens(numeroActe, ref messageToReturn, "Bien", tableIdDec);
                        break;
                    case "lots":
                        ProcessEntitesBiens(numeroActe, ref messageToReturn, "Lot", tableIdDec);
                        break;
                    case "edd":
                        ProcessEntitesBiens(numeroActe, ref messageToReturn, "Etat descriptif de division", tableIdDec);
                        break;
                    case "desefr":
                        ProcessEntitesBiens(numeroActe, ref messageToReturn, "Effet relatif", tableIdDec);
                        break;
                }
            }

            // The header is added only when some entity is unknown.
            if (!string.IsNullOrEmpty(messageToReturn))
                messageToReturn = "Des entités inconnues ont été trouvées :" + Environment.NewLine + Environment.NewLine + messageToReturn;

            return messageToReturn;
        }

        private static void ProcessEntitesBiens(int numeroActe, ref string unknownEntities, string tableName, decimal tableIdDec)
        {
            bool tofillEntities = false;
            // The act's properties come from DESGN or, when that gives none, from DESG1 and DESG2
            // together.
            var biens = BiensActe.GetBiensActe(numeroActe, "DESGN");

            if (biens == null || biens.Count == 0)
            {
                biens = BiensActe.GetBiensActe(numeroActe, "DESG1");
                var biens2 = BiensActe.GetBiensActe(numeroActe, "DESG2");
                foreach (Bien bien in biens2)
                {
                    biens.Add(bien);
                }
                biens2 = null;
            }

            Acte acte = Acte.GetActe(numeroActe);
            string sufb = acte?.Sufb ?? string.Empty;

            // For an act with suffix SER and still no property, the fondsServant and fondsDominant
            // properties of the act's servitudes are used instead.
            if (sufb == "SER" && (biens == null || biens.Count == 0))
            {
                ServactCollection Servants = ServactCollection.FromActNum(numeroActe);
                foreach (Servact servant in Servants)
                {
                    ImmeublesServitude fondsServant = ImmeublesServitude.GetImmeublesGreves(servant, 2);
                    ImmeublesServitude fondsDominant = ImmeublesServitude.GetImmeublesGreves(servant, 1);
                    biens = new BiensActe();
                    foreach (Bien fs in fondsServant)
                        biens.Add(fs);
                    foreach (Bien fd in fondsDominant)
                        biens.Add(fd);
                }
            }
            if (biens == null || biens.Count == 0)
            {
                tofillEntities = true;
            }
            else
            {

                // An id is known when it equals a property's NumeroBien or CoproprieteMereNum, or
                // the Id or CoproprieteMereNum of any servitude's servant or dominant property.
                // The servitude lists are read again for every property in the loop.
                bool found = false;
                foreach (Bien bien in biens)
                {
                    if ((bien.NumeroBien == tableIdDec) || (bien.CoproprieteMereNum == tableIdDec))
                        found = true;

                    ServactCollection Servants = ServactCollection.FromActNum(numeroActe);
                    if (Servants.Any())
                    {
                        var FondsServantBiens = Servants.SelectMany(s => s.ImmeublesFondsServants).ToList();
                        if (FondsServantBiens.Any())
                        {
                            List<decimal> tmpBiensIds = FondsServantBiens.Select(f => f.Id).ToList();
                            List<decimal> tmpCopro = FondsServantBiens.Select(f => f.CoproprieteMereNum).ToList();
                            if (tmpBiensIds.Any() && tmpBiensIds.Contains(tableIdDec)) found = true;
                            if (tmpCopro.Any() && tmpCopro.Contains(tableIdDec)) found = true;
                        }

                        var FondsDominantBiens = Servants.SelectMany(s => s.ImmeublesFondsDominants).ToList();
                        if (FondsDominantBiens.Any())
                        {
                            List<decimal> tmpBiensIds = FondsDominantBiens.Select(f => f.Id).ToList();
                            List<decimal> tmpCopro = FondsDominantBiens.Select(f => f.CoproprieteMereNum).ToList();
                            if (tmpBiensIds.Any() && tmpBiensIds.Contains(tableIdDec)) found = true;
                            if (tmpCopro.Any() && tmpCopro.Contains(tableIdDec)) found = true;
                        }
                    }

                }

                if (!found)
                    tofillEntities = true;
            }

            // Appends one line naming the label and the id in quotes; an empty property list also
            // counts as unknown.
            if (tofillEntities)
                unknownEntities = unknownEntities + string.Format(" - l'entité '{0}' identifiant '{1}' est inconnu {2}", tableName, tableIdDec, Environment.NewLine);
        }

        private static void ProcessEntitesClient(int numeroActe, ref string unknownEntities, string tableName, decimal tableIdDec)
        {

            bool tofillEntities = false;
            // A client linked to the act is known. Otherwise the client must exist and have a
            // Conjoint, and when it also has a matrimonial history, some spouse in that history
            // must be linked to the act. A client with a Conjoint and no history counts as known.
            Cliaact cliAct = Cliaact.GetClientFromCliaact(tableIdDec, numeroActe);
            if (cliAct == null)
            {
                Client client = Client.GetClient(tableIdDec);
                if (client == null)
                    tofillEntities = true;
                else
                {
                    if (client.Conjoint != null)
                    {
                        if (client.HistoriqueMatrimonial != null)
                        {
                            bool find = false;

                            foreach (EvenementEtatCivil evenement in client.HistoriqueMatrimonial)
                            {
                                Cliaact cliactC = Cliaact.GetClientFromCliaact(evenement.ClientConjoint.Num, numeroActe);
                                if (cliactC != null)
                                    find = true;
                            }
                            if (!find) tofillEntities = true;
                        }
                    }
                    else
                        tofillEntities = true;
                }
                // The message is built only in the unlinked branch. Unlike the property message,
                // the id is not quoted.
                if (tofillEntities)
                    unknownEntities = unknownEntities + string.Format(" - l'entité '{0}' identifiant {1} est inconnu {2}", tableName, tableIdDec, Environment.NewLine);
            }
        }

        /// <summary>
        /// Verification si la balise <*NOMNO> est bien renseigné dans les parametres
        /// </summary>
        /// <returns></returns>
        static string GetErrorNomNotaire()
        {
            string tmpresult = "Le champ du nom du notaire rédacteur est absent." + Environment.NewLine + "Vérifier dans vos paramétrages/Etude/Intitulé de l'étude que ce champ comporte bien le texte '*NOMNO'," + Environment.NewLine + "puis re-rédiger la clause correspondante.";
            // The test is a case-sensitive search for *NOMNO in the study heading; the message is
            // returned when it is absent.
            if (!ParametresEtude.Current.IntituleEtude.Contains("*NOMNO")) return tmpresult;
            else return string.Empty;
        }
    }
}

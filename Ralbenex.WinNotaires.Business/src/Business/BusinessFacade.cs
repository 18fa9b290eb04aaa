/*
 * Opens, creates and links the documents filed under a dossier and acte, and runs two maintenance
 * jobs. CreateDocument is the shared path. LinkDocument and LinkGenericDocument pick a source
 * file, CreateAndOpenExcelDocument uses a fixed workbook, and each passes that file as the model
 * CreateDocument copies into the acte folder after saving a DocaAct record.
 * TraitementRenumerotationClausesActeForMicen extracts an acte to a file, backs it up with
 * BackupActeFile, updates it in Word under the three MSWAppBar locks and stores it back.
 * BasculerConfigurerFichiersRealEnEvaluation rewrites configuration files by text replacement, and
 * BusinessHelper resolves template files in the data directory.
 */
extern alias wpf;
using ExceptionLogger = Ralbenex.Common.LogWinnot.Log.ExceptionLogger;
using System;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common;
using Microsoft.Win32;
using ZalsaRen.Common.Office;
using Ralbenex.WinNotaires.Business.Fcd2i;


namespace Ralbenex.WinNotaires.Business
{
    public partial class BusinessFacade
    {
        #region Méthodes d'ouverture de document
        /// <summary>
        /// Tries the name built with the given extension first. When that file is absent it falls
        /// back to the name built without an extension, which is opened as PDF. Both names sit in
        /// the dossier/acte folder, which GetPathAndCreateItIfNotExists creates when missing, so
        /// the folder exists afterwards even when the open fails.
        /// </summary>
        public static void OpenDocument(decimal numeroDocument, decimal numeroDossier, decimal numeroActe, string documentExtension)
        {
            // Par défaut on regarde d'abord le fichier 'D'
            string fileName = Path.Combine(DataHelper.GetPathAndCreateItIfNotExists(numeroDossier, numeroActe), WinnotDocumentHelper.GetDocumentName("D", numeroDocument, documentExtension));
            //On vérifie que le fichier existe
            if (!File.Exists(fileName))
            {
                // Sinon on prend le fichier original
                fileName = Path.Combine(DataHelper.GetPathAndCreateItIfNotExists(numeroDossier, numeroActe), WinnotDocumentHelper.GetDocumentName("D", numeroDocument));
                // Et si ce fichier existe, on l'ouvre en PDF
                if (!File.Exists(fileName))
                {
                    // Reached only when neither name exists, so the message shows the fallback
                    // name, which is the last one tried.
                    throw new ApplicationException(String.Format("Impossible d'ouvrir le document {0}. Celui-ci n'existe pas.", fileName));
                }
                // The return keeps the fallback file from being opened a second time with
                // documentExtension.
                Fonctions.OpenDocument(fileName, "pdf");
                return;
            }

            Fonctions.OpenDocument(fileName, documentExtension);
        }
        #endregion

        /// <summary>
        /// Créé le document physique et enregistre le document dans la base
        /// </summary>
        public static void CreateAndOpenExcelDocument(decimal numeroDossier, decimal numeroActe)
        {
            // The blank workbook in the data directory is copied rather than opened, so edits land
            // in the acte's own file and the model stays as it is.
            String modelPath = Path.Combine(ParametresIni.RepertoireDesDonnees, "NouveauClasseur.xlsx");
            string newFileName = BusinessFacade.CreateDocument(numeroDossier, numeroActe, "XLSX", "Nouveau document Excel", modelPath);
            // CreateDocument throws on a missing model or a failed copy, so this check only covers
            // an empty name coming back.
            if (String.IsNullOrEmpty(newFileName))
                throw new ApplicationException(String.Format("Impossible d'ouvrir le document {0}. Celui-ci n'existe pas.", newFileName));
            Fonctions.OpenDocument(newFileName, "XLSX");

        }

        public static void LinkAndOpenExcelDocument(decimal numeroDossier, decimal numeroActe)
        {
            // An empty result means the dialog was not confirmed, and the call ends without
            // opening anything.
            string newFileName = LinkDocument(numeroDossier, numeroActe);
            if (string.IsNullOrEmpty(newFileName))
                return;

            string extension = Path.GetExtension(newFileName);
            if (!string.IsNullOrEmpty(extension))
            {
                // Strips the dot so Fonctions.OpenDocument receives the bare type: "Frais.xlsx"
                // gives ".xlsx", then "xlsx".
                extension = extension.Replace(".", "");
            }
            Fonctions.OpenDocument(newFileName, extension);

        }

        public static string LinkDocument(decimal numeroDossier, decimal numeroActe)
        {
            // The wpf alias selects the WPF OpenFileDialog, whose ShowDialog returns a nullable
            // bool. The dialog allows one file, filters on .xlsx and .xls, and starts in the data
            // directory.
            wpf::Microsoft.Win32.OpenFileDialog dialog = new wpf::Microsoft.Win32.OpenFileDialog();
            dialog.DefaultExt = ".XLSX";
            dialog.Filter = "Fichiers Excel|*.xlsx;*.xls";
            dialog.Multiselect = false;
            dialog.InitialDirectory = ParametresIni.RepertoireDesDonnees;

            bool? result = dialog.ShowDialog();
            // Only true counts as a choice. False and null both return an empty string, which
            // LinkAndOpenExcelDocument treats as a cancel.
            if (result == true)
            {
                string extension = Path.GetExtension(dialog.FileName);
                if (!string.IsNullOrEmpty(extension))
                {
                    extension = extension.Replace(".", "");
                }
                // The chosen file itself is the model CreateDocument copies, and its name without
                // extension becomes the title: "Frais.xls" gives extension "xls" and title
                // "Frais".
                return BusinessFacade.CreateDocument(numeroDossier, numeroActe, extension, Path.GetFileNameWithoutExtension(dialog.FileName), dialog.FileName);
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Saves the record first because its new Num gives the target file name, then copies the
        /// model there. An extension that starts with neither "xls" nor "pdf" leaves Code unset.
        /// The copy does not overwrite, so an existing target file makes it throw, with the copy
        /// error as the inner exception. A missing model or a failed copy deletes the record again.
        /// </summary>
        public static string CreateDocument(decimal numeroDossier, decimal numeroActe, string documentExtension, string documentName, string modelPath)
        {
            DocaAct docAct = new DocaAct();
            docAct.GetNewID();
            docAct.DosNum = numeroDossier;
            docAct.ActNum = numeroActe;
            // The xls test lowercases and the pdf test ignores case, so "XLSX" and "PDF" match as
            // well as "xlsx" and "pdf". Any extension beginning with xls, such as xlsm, also takes
            // the Excel code.
            if (documentExtension.ToLower().StartsWith("xls"))
            {
                docAct.Code = WinnotTools.GetCode(WinnotTools.CodeDocument.DocumentExcel);
            }
            else if (documentExtension.StartsWith("pdf", StringComparison.CurrentCultureIgnoreCase))
            {
                docAct.Code = WinnotTools.GetCode(WinnotTools.CodeDocument.DocumentPDF);
            }
            docAct.DocumentExtension = documentExtension;
            docAct.Titre = documentName;
            docAct.Save();
            // The target name comes from GetDocumentName with the "D" prefix, the saved Num and
            // the extension. OpenDocument reads the same scheme, so the copy can later be reopened
            // by its document number.
            string newFileName = Path.Combine(DataHelper.GetPathAndCreateItIfNotExists(numeroDossier, numeroActe), WinnotDocumentHelper.GetDocumentName("D", docAct.Num, documentExtension));
            if (!File.Exists(modelPath))
            {
                docAct.Delete();
                throw new ApplicationException(String.Format("Le fichier modèle {0} n'existe pas.", modelPath) + Environment.NewLine + "Opération interrompue");
            }

            try
            {
                File.Copy(modelPath, newFileName);
            }
            catch (Exception exception)
            {
                docAct.Delete();
                throw new ApplicationException(String.Format("L'opération de copie du fichier {0} vers {1} a échoué", modelPath, newFileName) + Environment.NewLine + "Opération interrompue", exception);
            }

            return newFileName;
        }
        
        #region Fcd2i


        public static string GetFcd2iUrl(Bien bien)
        {
            // Forwards the same Bien to Fcd2i.GetFcd2iUrl and returns its result unchanged.
            return Fcd2i.Fcd2i.GetFcd2iUrl(bien);
        }

        #endregion
       
        /// <summary>
        /// Créé le document physique et lie le document avec vos informations dans la base
        /// </summary>
        public static string LinkGenericDocument(decimal numeroDossier, decimal numeroActe, string documentName, string documentPath)
        {
            // An empty path or a file that does not exist returns null instead of throwing, unlike
            // a missing model in CreateDocument.
            if (string.IsNullOrEmpty(documentPath))
                return null;

            if (!File.Exists(documentPath))
                return null;

            string extension;
            string newFileName;
            extension = Path.GetExtension(documentPath);
            string filename = Path.GetFileName(documentPath);
            if (!string.IsNullOrEmpty(extension))
            {
                extension = extension.Replace(".", "");
            }
            // The linked file is copied, not moved: documentPath serves as the model and
            // documentName as the title. A file without an extension passes an empty extension,
            // which gets neither the Excel nor the PDF code.
            newFileName = BusinessFacade.CreateDocument(numeroDossier, numeroActe, extension, documentName, documentPath);
            return newFileName;

            
        }

        /// <summary>
        /// Copies an existing file into the dossier folder under a timestamped name. It returns
        /// true only when the copy ran; a missing file returns false, and any exception is logged
        /// and also returns false.
        /// </summary>
        public static bool BackupActeFile(string document, decimal numDos, decimal numSousDos)
        {

            bool saved = false;
            try
            {
                if (File.Exists(document))
                {
                    // The prefix is the local time with hyphens in place of colons, so it is valid
                    // in a file name, followed by a hyphen before the original name.
                    string prefixe = System.DateTime.Now.ToString("yyyy-MM-ddTHH-mm-ss") + "-";
                    string documentbackup = prefixe + Path.GetFileName(document);
                    string pathTarget = Path.Combine(DataHelper.GetPathAndCreateItIfNotExists(numDos, numSousDos), documentbackup);
                    if (Directory.Exists(Path.GetDirectoryName(pathTarget)))
                    {
                        // Overwrite is allowed, so two backups of the same file within one second
                        // leave only the later copy.
                        File.Copy(document, pathTarget, true);
                        saved = true;
                    }

                }
            }
            catch (Exception exp)
            {
                ExceptionLogger.Info("Erreur lors du backup du fichier ", exp);
            }

            return saved;
        }

        public static bool TraitementRenumerotationClausesActeForMicen(decimal numeroActe)
        {
            // Ok becomes true only after the file is stored back and the library version recorded.
            // Every unmet condition and every caught exception returns false.
            bool Ok = false;
            //Ce traitement permet de corriger les numéros de clauses pour la bonne mise au format MICEN côté Notaires :
            ZalsaRen.WinNotaires.Business.Acte acte = ZalsaRen.WinNotaires.Business.Acte.GetActe(numeroActe);
            if (acte != null)
            {
                if (!acte.IsSigne)
                {
                    // Only unsigned actes whose Sufb, trimmed and uppercased, is VTE or VFA are
                    // processed.
                    if ((acte.Sufb.Trim().ToUpper() == "VTE") || (acte.Sufb.Trim().ToUpper() == "VFA"))
                    {

                        // A missing ComplementsInformationsActe counts as version zero, so such an
                        // acte passes the version test whenever VersionBibles is positive.
                        decimal VersionBibliotheque = decimal.Zero;
                        if (acte.ComplementsInformationsActe != null)
                            VersionBibliotheque = acte.ComplementsInformationsActe.VersionBibliotheque;

                        // Recording VersionBibles after a successful save makes this test fail on
                        // later calls, so an acte is processed once per library version.
                        if (ZalsaRen.WinNotaires.Common.Constantes.Redaction.VersionBibles > VersionBibliotheque)
                        {
                            try
                            {
                                WordApplication wApp = ZalsaRen.Common.Office.WordApplication.GetApplication();
                                if (wApp != null)
                                {
                                    string document = null;
                                    WordDocument wordDoc = null;
                                    try
                                    {

                                        document = acte.ExtractDocument();
                                        if (document != null)
                                        {
                                            // The backup is taken before any lock or edit, and its
                                            // result is not checked, so a failed backup does not
                                            // stop the update.
                                            BackupActeFile(document, acte.Dosnum, acte.Num);
                                            //lock winword
                                            WordDocument.MSWAppBarLockRemontee(document);
                                            WordDocument.MSWAppBarLockInitialisation(document);
                                            WordDocument.MSWAppBarLockDatamapBuilding(document);
                                            // The three locks are set before Word opens the file.
                                            // They are released after the file is saved and
                                            // closed, and before SaveDocument reads it back.
                                            wordDoc = wApp.OpenDocument(document, false, false, false);
                                            if (wordDoc != null)
                                            {
                                                // Receives the file path rather than wordDoc,
                                                // together with the old library version, the
                                                // dossier, the acte number and the normalised Sufb.
                                                MajSignetClauseFromWordDocument(document, VersionBibliotheque, acte.Dosnum, acte.Num, acte.Sufb.Trim().ToUpper());

                                                // Clearing Saved makes Word write the file even when
                                                // it reports no pending change.
                                                wordDoc.Saved = false;
                                                wordDoc.Save();
                                                wordDoc.Close();
                                                WordDocument.MSWAppBarUnlockRemontee(document);
                                                WordDocument.MSWAppBarUnlockInitialisation(document);
                                                WordDocument.MSWAppBarUnlockDatamapBuilding(document);


                                                // SaveDocument stores the edited file back into the
                                                // acte, and the new version is recorded only when it
                                                // reports success.
                                                bool saved = acte.SaveDocument(document);
                                                if (saved)
                                                {
                                                    acte.ComplementsInformationsActe.VersionBibliotheque = ZalsaRen.WinNotaires.Common.Constantes.Redaction.VersionBibles;
                                                    acte.ComplementsInformationsActe.Save();
                                                    Ok = true;
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    finally
                                    {
                                        // Also when Word fails to open the document or the update throws:
                                        // the document is closed and the locks are released.
                                        if (wordDoc != null) wordDoc.Close();
                                        WordDocument.MSWAppBarUnlockRemontee(document);
                                        WordDocument.MSWAppBarUnlockInitialisation(document);
                                        WordDocument.MSWAppBarUnlockDatamapBuilding(document);
                                    }
                                    // Word is quit only when IsApplicationCreated returns true.
                                    if (wApp.IsApplicationCreated()) wApp.Quit();
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
            }
            return Ok;
        }



        /// <summary>
        /// Does nothing unless environnement is exactly "Evaluation", compared case-sensitively.
        /// Each target file is processed only when it exists, Ok is reset before each one, and
        /// exceptions escaping the helpers are logged rather than thrown.
        /// </summary>
        public static void BasculerConfigurerFichiersRealEnEvaluation(string environnement)
        {
            if (environnement == "Evaluation")
            {
                bool Ok = false;
                string fichierstraites = "";
                try
                {
                    //fichier RealSsl.Host.exe traitement des applicationSettings 
                    string configFile = "Ralbenex.Notaires.RealSsl.Host.exe.config";
                    
                    // The same host config is handled in two places under CheminExeAppli:
                    // Assemblies\OSF first, then Assemblies.
                    string configPath = Path.Combine(ParametresIni.CheminExeAppli, "Assemblies\\OSF\\"+configFile);
                    if (File.Exists(configPath))
                        Ok = TraitementFichiersRealSslConfigEnEvaluation(configPath, environnement);
                    if(Ok)
                        fichierstraites = fichierstraites+Environment.NewLine+configPath+" traité";

                    Ok = false;
                    configPath = Path.Combine(ParametresIni.CheminExeAppli, "Assemblies\\"+configFile);
                    if (File.Exists(configPath))
                        Ok = TraitementFichiersRealSslConfigEnEvaluation(configPath, environnement);
                    if (Ok)
                        fichierstraites = fichierstraites + Environment.NewLine + configPath + " traité";


                    //fichier winnot.exe.config
                    Ok = false;
                    configPath = Path.Combine(ParametresIni.CheminExeAppli, "winnot.exe.config");
                    if (File.Exists(configPath))
                        Ok = TraitementFichiersWinnotConfigEnEvaluation(configPath, environnement);
                    if (Ok)
                        fichierstraites = fichierstraites + Environment.NewLine + configPath + " traité";


                    // Check if the App is running om Debug mode
                    Ok = false;
                    // With a debugger attached, two more files are handled: the host config next
                    // to the executing assembly and a config at a fixed path. Failures on these
                    // two are ignored by empty catches.
                    bool IsDebugmode = System.Diagnostics.Debugger.IsAttached;
                    if (IsDebugmode)
                    {
                        //fichier RealSsl.Host.exe traitement des applicationSettings 
                        string configPathdebug = string.Empty;
                        try
                        {
                            configPathdebug = System.IO.Directory.GetParent(System.Reflection.Assembly.GetExecutingAssembly().Location).FullName;
                            configPathdebug = Path.Combine(configPathdebug, configFile);
                            if (File.Exists(configPathdebug))
                                Ok = TraitementFichiersRealSslConfigEnEvaluation(configPathdebug, environnement);
                            else
                            {
                                configPathdebug = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), configFile);
                                if (File.Exists(configPathdebug))
                                    Ok = TraitementFichiersRealSslConfigEnEvaluation(configPathdebug, environnement);

                            }

                        }
                        catch {
                        }
                        if (Ok)
                            fichierstraites = fichierstraites + Environment.NewLine + configPathdebug + " traité";
                        //fichier winnot.exe.config
                        Ok = false;
                        configPathdebug = string.Empty;
                        try
                        {
                            configPathdebug = "C:\\Program Files (x86)\\Microsoft Visual FoxPro 9\\vfp9.exe.config";
                            if (System.IO.File.Exists(configPathdebug))
                                Ok = TraitementFichiersWinnotConfigEnEvaluation(configPathdebug, environnement);
                        }
                        catch
                        {
                        }
                        if (Ok)
                            fichierstraites = fichierstraites + Environment.NewLine + configPathdebug + " traité";

                    }


                }
                catch (Exception exp)
                {
                    ExceptionLogger.Info("Evaluation Erreur lors de la bascule des fichiers config", exp);
                }
            }
        }


        /// <summary>
        /// Rewrites one host config and returns true, or returns false after logging when reading,
        /// parsing or saving fails; environnement is not read. The replacements run on the raw text
        /// before parsing, and each one changes every occurrence anywhere in the file, not only
        /// inside settings values.
        /// </summary>
        private static bool TraitementFichiersRealSslConfigEnEvaluation(string path, string environnement)
        {
            bool Ok = true;
            try
            {
                string _config = System.IO.File.ReadAllText(path);

                string ConfigXML = _config.Replace("<value>Production</value>", "<value>Evaluation</value>");
                ConfigXML = ConfigXML.Replace("planeteV2", "planeteV3");
                ConfigXML = ConfigXML.Replace("INFO", "ALL"); //redirection du niveau de log vers l'env d'évaluation




                XElement _element = XElement.Parse(ConfigXML);

                // Descendants searches every depth, so the applicationSettings element and the
                // settings section are found wherever they sit. Inside that section, each element
                // whose name attribute is UseRestProxy gets its first child element set to False.
                // Such an element without a child makes First throw, which is caught and leaves
                // the file unsaved.
                foreach (var el in _element.Descendants())
                    if (el.Name.LocalName.StartsWith("applicationSettings"))
                    {
                        foreach (var childel in el.Descendants())
                            if (childel.Name.LocalName.StartsWith("Ralbenex.Notaires.RealSsl.Host.Properties.Settings"))
                            {
                                foreach (var childel2 in childel.Descendants())
                                {
                                    XAttribute attName = childel2.Attributes("name").FirstOrDefault();
                                    if (attName != null && attName.Value == "UseRestProxy")
                                        childel2.Elements().First().Value = "False";
                                }

                            }
                    }

                // The file is written only after all edits succeed. It is rebuilt from the parsed
                // root element through XDocument.
                XDocument doc = XDocument.Parse(_element.ToString());
                doc.Save(path);

            }
            catch (Exception exp)
            {
                ExceptionLogger.Info("TraitementFichiersRealSslConfigEnEvaluation", exp);
                Ok = false;
            }
            return Ok;
        }


        /// <summary>
        /// Applies four plain text replacements on fixed endpoint and log-level strings, then
        /// writes the whole file back; environnement is not read. A replacement that finds no match
        /// leaves the text as it was, so the call returns true even when nothing changed. It
        /// returns false, after logging, only if reading or writing fails.
        /// </summary>
        private static bool TraitementFichiersWinnotConfigEnEvaluation(string path, string environnement)
        {
            bool Ok = true;
            try
            {
                string _config = System.IO.File.ReadAllText(path);
                string ConfigXML = _config.Replace("http://production.ws-communes.real.notaires.fr", "http://evaluation.ws-communes.real.notaires.fr/");
                ConfigXML = ConfigXML.Replace("http://production.casierjudiciaire.ws-referentiels.real.notaires.fr/download/REF-LRA.tar.gz", "http://evaluation.casierjudiciaire.ws-referentiels.real.notaires.fr/download/REF-LRA.tar.gz");
                ConfigXML = ConfigXML.Replace("http://teleactes.notaires.fr/referentielDGFIP/", "http://teleactes-evaluation.notaires.fr/");
                ConfigXML = ConfigXML.Replace("< level value = \"INFO\" />", "< level value = \"ALL\" />");//redirection du niveau de log vers l'env d'évaluation
                System.IO.File.WriteAllText(path, ConfigXML);
            }
            catch (Exception exp)
            {
                ExceptionLogger.Info("TraitementFichiersWinnotConfigEnEvaluation", exp);
                Ok = false;
            }
            return Ok;
        }

    }

    /// <summary>
    /// classe utilitaire
    /// </summary>
    public static class BusinessHelper
    {
        /// <summary>
        /// Récupère le chemin complet du fichier modèle et verifie son existence
        /// </summary>
        /// <param name="templateName">nom du template</param>
        /// <returns>chemin complet du modèle</returns>
        public static string GetAndCheckTemplate(string templateName)
        {
            // Path.Combine keeps the second path when it is rooted, so a rooted templateName
            // replaces the data directory in the result.
            string completePath = Path.Combine(ParametresIni.RepertoireDesDonnees, templateName);
            // on vérifie que le fichier modèle existe
            if (!File.Exists(completePath))
            {
                throw new ApplicationException(string.Format("Le fichier {0} n'existe pas dans le répertoire {1}.", templateName, ParametresIni.RepertoireDesDonnees));
            }
            return completePath;

        }

        /// <summary>
        /// Renvoie le nom du modèle de questionnaire Perval
        /// </summary>
        /// <param name="po">objet perval</param>
        /// <returns></returns>
        public static string GetQuestPervalTemplate(ZalsaRen.WinNotaires.Business.Perval.IPervalObject po)
        {
            // A null object yields an empty string rather than an exception.
            if (po == null)
                return string.Empty;

            // Returns a bare file name, not a path. Ascenseur, the _ member, LocationAccession and
            // any unlisted value fall through to the empty string.
            switch (po.TypeBienPerval)
            {
                case ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.AppartementIndividuel:
                    return "Fiche-APPARTEMENT_Saisissable.pdf";
                case ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.BienAgricole:
                    return "Fiche-BIEN-AGRICOLE_Saisissable.pdf";
                case ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.BienViticole:
                    return "Fiche-BIEN-VITICOLE_Saisissable.pdf";
                case ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.GarageIndividuel:
                    return "Fiche-GARAGE_Saisissable.pdf";
                case ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.ImmeubleEntier:
                    return "Fiche-IMMEUBLE_Saisissable.pdf";
                case ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.LocalActivite:
                    return "Fiche-LOCAL-ACTIVITES_Saisissable.pdf";
                case ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.MaisonIndividuelle:
                    return "Fiche-MAISON_Saisissable.pdf";
                case ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.TerrainNonAgricole:
                    return "Fiche-TERRAIN_Saisissable.pdf";
                case ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.Ascenseur:
                case ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval._:
                case ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.LocationAccession:
                default:
                    break;
            }

            return string.Empty;
        }



    }
}

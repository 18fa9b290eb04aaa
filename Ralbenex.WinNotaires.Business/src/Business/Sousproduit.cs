/*
 * Produces a derived document from an acte through Word. Redact maps a type code to a subclass,
 * copies the notary and acte fields that subclass uses, and calls Rediger. Rediger extracts the
 * acte to a file, starts Word, locks the file, opens it into the Document property and hands
 * control to the subclass's FillDocument. FillDocument usually calls ActeCleanUp, then copies
 * content into a document built from _model and saves it to _outputFileName. Afterwards Word is
 * closed, the locks are released and the extracted file is deleted, with progress raised through a
 * static event shared by all instances.
 */
using System;
using System.IO;
using Microsoft.Office.Interop.Word;
using ZalsaRen.Common.Office;
using ExceptionLogger = Ralbenex.Common.LogWinnot.Log.ExceptionLogger;

namespace Ralbenex.WinNotaires.Business
{
    public abstract partial class SousProduit
    {
        protected string _model = null;
        protected string _outputFileName = null;
        protected decimal _acteId;

        protected abstract void FillDocument();

        /// <summary>
        /// Codes are compared exactly. EXT and COPM set all five text properties; DHN, DHR, COP1,
        /// COP2, COP3, COPH and COPR set only the notary name and city; COPA sets none. Any other
        /// code produces nothing, and numActe becomes the acte id of the new instance.
        /// </summary>
        public static void Redact(decimal numDossier, decimal numActe, string cheminSortie, string sousproduitType, 
            string modele, String notaireNom, string notaireVille, string acteDateSignature, string acquereurNom, string acteBible)
        {
            if (sousproduitType == "EXT")
            {
                SousProduit sousProduit =  new SousProduitExtrait(numActe, modele, cheminSortie);
                sousProduit.AcquereurNom = acquereurNom;
                sousProduit.ActeBible = acteBible;
                sousProduit.ActeDateSignature = acteDateSignature;
                sousProduit.NotaireNom = notaireNom;
                sousProduit.NotaireVille = notaireVille;
                sousProduit.Rediger();
            }
            else if (sousproduitType == "COPA")
            {
                SousProduit sousProduit = new SousProduitCopieAuth(numActe, modele, cheminSortie);
                sousProduit.Rediger();
            }
            else if (sousproduitType == "DHN" || sousproduitType == "DHR")
            {
                SousProduit sousProduit = new SousProduitDHN(numActe, modele, cheminSortie);
                sousProduit.NotaireNom = notaireNom;
                sousProduit.NotaireVille = notaireVille;
                sousProduit.Rediger();
            }
            else if (sousproduitType == "COP1" || sousproduitType == "COP2" || sousproduitType == "COP3")
            {
                SousProduit sousProduit = new SousProduitCopieEx(numActe, modele, cheminSortie);
                sousProduit.NotaireNom = notaireNom;
                sousProduit.NotaireVille = notaireVille;
                sousProduit.Rediger();
            }
            else if (sousproduitType == "COPH" || sousproduitType == "COPR")
            {
                SousProduit sousProduit = new SousProduitCopieHyp(numActe, modele, cheminSortie);
                sousProduit.NotaireNom = notaireNom;
                sousProduit.NotaireVille = notaireVille;
                sousProduit.Rediger();
            }
            else if (sousproduitType == "COPM")
            {
                SousProduit sousProduit = new SousProduitCopieMP(numActe, modele, cheminSortie);
                sousProduit.AcquereurNom = acquereurNom;
                sousProduit.ActeBible = acteBible;
                sousProduit.ActeDateSignature = acteDateSignature;
                sousProduit.NotaireNom = notaireNom;
                sousProduit.NotaireVille = notaireVille;
                sousProduit.Rediger();
            }
        }

        /// <summary>
        /// Only stores its arguments: model is the template FillDocument creates the new document
        /// from, and outputFileName is the path it saves to.
        /// </summary>
        public SousProduit(decimal acteid, string model, string outputFileName)
        {
            this._acteId = acteid;
            this._model = model;
            this._outputFileName = outputFileName;
        }

        //propriétés commune à tous les sousproduits
        public string NotaireNom { get; set; }
        public string NotaireVille { get; set; }
        public string ActeDateSignature { get; set; }
        public string AcquereurNom { get; set; }
        public string ActeBible { get; set; }

        /// <summary>
        /// Extrait l'acte de la base Winot
        /// </summary>
        /// <returns>renvoie le nom du fichier extrait</returns>
        private string ExtractDocument(decimal numActe)
        {
            // Returns null when no acte matches the number, which Rediger treats like a missing
            // file, skipping Word entirely.
            ZalsaRen.WinNotaires.Business.Acte acte = ZalsaRen.WinNotaires.Business.Acte.GetActe(numActe);
            if (acte != null)
                return acte.ExtractDocument();
            return null;
        }


        // ------------- procédures génériques ----------------

        protected void acteLockMswappBar(string document)
        {
            // Sets the three MSWAppBar locks on the extracted file. Rediger releases them through
            // acteUnLockMswappBar in its finally block, even when FillDocument throws.
            WordDocument.MSWAppBarLockDatamapBuilding(document);
            WordDocument.MSWAppBarLockInitialisation(document);
            WordDocument.MSWAppBarLockRemontee(document);
        }

        protected void acteUnLockMswappBar(string document)
        {
            WordDocument.MSWAppBarUnlockDatamapBuilding(document);
            WordDocument.MSWAppBarUnlockInitialisation(document);
            WordDocument.MSWAppBarUnlockRemontee(document);
        }

        public int ProgressValue { get; protected set; }

        protected void ProgressIncrement() 
        {
            // Adds 5 and caps at 99 so that only Rediger's final step reaches 100: 95 gives 99,
            // and 99 stays 99.
            var nouvelleValeur = ProgressValue + 5;
            if (nouvelleValeur > 99) nouvelleValeur = 99;
            ProgressValue = nouvelleValeur;
        }

        protected void UpdateProgress(string text)
        {
            // The event is static, so each subscriber receives progress from every SousProduit
            // instance, with a null sender. With no subscriber nothing is raised.
            if (OnWriteDocProgressed != null) OnWriteDocProgressed(null, new ProgressionEventArgs { Texte = text, PourcentageProgression = ProgressValue });
        }

        public void Rediger()
        {
            Object missing = System.Reflection.Missing.Value;
            Object trueVal = true;

            // Starts at 5. The increment before opening makes 10, and ActeCleanUp's six increments
            // take it to 40 before the subclass's own steps.
            ProgressValue = 5;

            UpdateProgress("Extraction du document");

            string document = String.Empty;


            try
            {
                document = this.ExtractDocument(this._acteId);
            }
            catch (Exception ex)
            { 
               
                // Extraction errors are logged and rethrown, so no Word instance is started.
                ExceptionLogger.Info("Erreur lors de l'extraction du document - rediger sous produit", ex);
                throw ex;
            }

            // An empty name or a missing file skips Word and goes straight to 100 and "Terminé",
            // leaving no output file.
            if (!String.IsNullOrEmpty(document) && File.Exists(document))
            {
                WordApplication theApp = null;
                WordDocument theDoc = null;
                try
                {
                    theApp = WordApplication.CreateNewApplication();
                    if (theApp != null)
                    {
                        // Application and Document are set before FillDocument runs, because
                        // subclasses read them to copy from the acte and to create the new
                        // document from the model.
                        this.Application = theApp;
                        // lock winword
                        acteLockMswappBar(document);



                        ProgressIncrement();

                        UpdateProgress("Ouverture du document");
                        
                        theDoc = theApp.OpenDocument(document);
                        if (theDoc != null)
                        {
                            this.Document = theDoc;
                            theDoc.Activate();
                            FillDocument();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ExceptionLogger.Info("Erreur RedigerSousproduit", ex);
                    throw ex;
                }
                finally
                {
                    // unlock winword
                    if (theDoc != null)
                    {
                        // Runs whether FillDocument succeeded or threw. The acte document is
                        // closed, Word quits and the locks are released before the extracted file
                        // is deleted.
                        theDoc.Close();
                        theDoc = null;
                    }
                    if (theApp != null)
                    {
                        theApp.Quit();
                        theApp = null;
                    }
                    acteUnLockMswappBar(document);
                }

                // delete the temp file
                try
                {
                    // A failed delete is only logged, and Rediger still finishes with 100 and
                    // "Terminé".
                    if (File.Exists(document)) File.Delete(document);
                }
                catch (Exception ex)
                {
                    ExceptionLogger.Info("Erreur lors de la suppression de l'acte d'origine rediger sous produit", ex);
                }
            }

            ProgressValue = 100;

            UpdateProgress("Terminé");
        }


        protected void UpdateProgress(int parcent)
        {
        }

        /// <summary>
        /// Supprime les blocs contenus dans un actes communs à tous les sousproduits
        /// </summary>
        protected void ActeCleanUp()
        {
            ProgressIncrement();

            UpdateProgress("Gestion de la protection");

            // Unprotect and the schema removal are not guarded, so an error there propagates out
            // of FillDocument to Rediger. Each later step has its own try, so one failure does not
            // stop the rest.
            Document.Unprotect();

            ProgressIncrement();

            UpdateProgress("Traitement des schémas");

            Document.removeXMLSchemaReferences();

            ProgressIncrement();

            UpdateProgress("Traitement des champs");

            // Each form field's shading is reset separately, so a field that fails is logged and
            // the others are still processed.
            foreach (FormField formField in Document.NativeDoc.FormFields)
            {
                try
                {
                    
                    formField.Range.Shading.BackgroundPatternColor = WdColor.wdColorAutomatic;
                    
                }
                catch (Exception ex)
                {
                    ExceptionLogger.Info("Erreur ActeCleanUp Shading.BackgroundPatternColor", ex);
                }
            }
            try
            {
                // Unlink replaces each field with its current result as plain text, so the copied
                // content no longer carries live fields.
                Document.NativeDoc.Fields.Unlink();


            }
            catch (Exception ex)
            {
                ExceptionLogger.Info("Erreur ActeCleanUp Fields.Unlink", ex);
            }

            ProgressIncrement();

            UpdateProgress("Traitement du texte caché");

            try
            {
                Document.removeHiddenText();
            }
            catch (Exception ex)
            {
                ExceptionLogger.Info("Erreur ActeCleanUp remove HiddenText", ex);


            }

            ProgressIncrement();

            UpdateProgress("Traitement des zones éditables");

            try
            {
                Document.DeleteEditableRanges();
            }
            catch (Exception ex)
            {
                ExceptionLogger.Info("Erreur ActeCleanUp Delete EditableRanges", ex);


            }

            ProgressIncrement();

            UpdateProgress("Traitement des signets");

            try
            {
                Document.removeBookmarks();
            }
            catch (Exception ex)
            {
                ExceptionLogger.Info("Erreur ActeCleanUp remove bookmark", ex);


            }
        }


        // evenement de progression
        public static event EventHandler<ProgressionEventArgs> OnWriteDocProgressed;




    }
}

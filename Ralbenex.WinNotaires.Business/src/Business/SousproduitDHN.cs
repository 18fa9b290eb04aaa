/*
 * Builds a document from the acte text running from the first "L'AN" to the end. The text is
 * pasted into a new document from _model in place of its "<TEXTE>" marker, after the *NOMNO and
 * *VILLE placeholders are replaced by the notary name and city. The result is saved to
 * _outputFileName, and the new document is closed even on error.
 */
using System;
using Microsoft.Office.Interop.Word;
using ZalsaRen.Common.Office;
using ZalsaRen.Common;
using OI = Microsoft.Office.Interop;



namespace Ralbenex.WinNotaires.Business
{
    class SousProduitDHN : SousProduit
    {
        public SousProduitDHN(decimal acteId, string model, string outputFileName) : base(acteId, model, outputFileName)
        {
        }

        protected override void FillDocument()
        {
            Object missing = System.Reflection.Missing.Value;

            this.ActeCleanUp();

            ProgressIncrement();

            UpdateProgress("Recherche du début du document");

            // rechercher le pointeur de début
            Range rg = Document.NativeDoc.Range(ref missing, ref missing);
            // Without a match the copy starts at position 1. When Document.Execute reports a
            // match, rg's Start becomes the start.
            Object startmotif = (Object)1;
            Object motifDebut = "L'AN";
            if (Document.Execute(rg, motifDebut)) startmotif = (Object)rg.Start;

            ProgressIncrement();

            UpdateProgress("Recherche la fin du document"); 

            Range rg2 = Document.NativeDoc.Range(ref missing, ref missing);
            // The end is always the end of the whole document, whatever follows the start.
            Object endMotif = (Object)rg2.End;
          
            ProgressIncrement();
            UpdateProgress("Extraction du texte de l'acte"); 
            // copier l'extrait
            Range rg3 = Document.NativeDoc.Range(ref startmotif, ref endMotif);
            rg3.Copy();

            ProgressIncrement();

            UpdateProgress("Création du modèle de document");

            // ouvrir le modèle de sortie et coller
            WordDocument wordNewDoc = null;
            try
            {
                wordNewDoc = new WordDocument(this.Application.AddDocument(this._model));

                ProgressIncrement();

                UpdateProgress("Remplacement des variables");

                // The placeholders are replaced in the model before pasting, so the same marks
                // inside the pasted acte text are left as they are.
                wordNewDoc.FindAndReplace("*NOMNO", NotaireNom);
                wordNewDoc.FindAndReplace("*VILLE", NotaireVille);


                ProgressIncrement();

                UpdateProgress("Remplacement du texte");
                Range rgNew = wordNewDoc.NativeDoc.Range(ref missing, ref missing);

                Object mDebut = "<TEXTE>";
                // If "<TEXTE>" is not found, nothing is pasted, but the document is still saved
                // with only the replaced variables.
                if (wordNewDoc.Execute(rgNew, mDebut))
                    rgNew.Paste();

                ProgressIncrement();

                UpdateProgress("Sauvegarde");
                wordNewDoc.SaveDocumentAs(_outputFileName);

            }
            catch
            {
                throw;
            }
            finally
            {
                if (wordNewDoc != null)
                    wordNewDoc.Close();
            }

        }
    }
}

/*
 * Builds an extract of an acte. After ActeCleanUp, the text from the first start keyword found to
 * the first qualifying end keyword is copied. It is written into a new document from _model under
 * two typed header lines: the notary and city, then ActeBible and the signature date. The result
 * is saved to _outputFileName, and the new document is closed even on error.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using ZalsaRen.Common.Office;
using ZalsaRen.Common;
using OI = Microsoft.Office.Interop;



namespace Ralbenex.WinNotaires.Business
{
    class SousProduitExtrait : SousProduit
    {
        public SousProduitExtrait(decimal acteId, string model, string outputFileName) : base(acteId, model, outputFileName)
        {
        }

        protected override void FillDocument()
        {
            Object missing = System.Reflection.Missing.Value;
            Object trueVal = true;

            this.ActeCleanUp();

            ProgressIncrement();

            UpdateProgress("Recherche du début du document");

            // rechercher le pointeur de début
            Range rngStartmotif = this.Document.NativeDoc.Range(ref missing, ref missing);
            Object startmotif = (Object)1;
            // Keywords are tried in list order, and the first one found sets the start. Without
            // any match the copy starts at position 1.
            List<String> lstStartMotifs = new List<String>() { "CEDANT", "CEDANTS", "VENDEUR"};
            for (var i = 0; i < lstStartMotifs.Count; i++)
            {
                Object motifDebut = lstStartMotifs[i];
                if (Document.Execute(rngStartmotif, motifDebut))
                {
                    startmotif = (Object)rngStartmotif.Start;
                    break;
                }

            }

            ProgressIncrement();

            UpdateProgress("Recherche la fin du document");

            Range rngEndMotif = Document.NativeDoc.Range(ref missing, ref missing);
            // The end defaults to the end of the document and is replaced only by an end keyword
            // found after the start.
            Object endMotif = (Object)rngEndMotif.End;

            List<String> lstEndMotifs = new List<String>() { "FIN DE LA PREMIERE PARTIE", "FIN DE PREMIERE PARTIE", "FIN DE PARTIE NORMALISEE" };
            for (var i = 0; i < lstEndMotifs.Count; i++)
            {
                Object endMotifs = lstEndMotifs[i];
                // The second Find.Execute argument is MatchCase, set to true, so end keywords
                // match only in upper case. A match at or before the start is skipped and the next
                // keyword is tried: with a start at 1200, a match at 800 is rejected.
                if(rngEndMotif.Find.Execute(ref endMotifs, ref trueVal, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing))
                {
                    //Retient la fin seulement si elle se situe après la position de début
                    if(Convert.ToInt32(rngEndMotif.Start) > Convert.ToInt32(startmotif))
                    {
                        endMotif = (Object)rngEndMotif.Start;
                        break;
                    }
                }
            }
            ProgressIncrement();

            UpdateProgress("Copie de l'extrait d'acte");

            // copier l'extrait
            Range rngExtract = Document.NativeDoc.Range(ref startmotif, ref endMotif);
            rngExtract.Copy();

            ProgressIncrement();

            UpdateProgress("Création du modèle de document");
            
            // ouvrir le modèle de sortie et coller
            WordDocument wordNewDoc = null;

           
            try
            {
                wordNewDoc = new WordDocument(this.Application.AddDocument(this._model));

                ProgressIncrement();
                UpdateProgress("insertion des variables");
                                 

                // Text is typed at the new document's selection, so the notary line, a blank line,
                // the acte line and another blank line come before the pasted extract.
                wordNewDoc.Selection.TypeText("Me " + NotaireNom + " Notaire à " + NotaireVille + Environment.NewLine + Environment.NewLine);
                wordNewDoc.Selection.TypeText(ActeBible + " en date du " + ActeDateSignature + Environment.NewLine + Environment.NewLine);

                wordNewDoc.Selection.Paste();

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

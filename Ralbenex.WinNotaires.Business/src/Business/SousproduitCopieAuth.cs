/*
 * Builds a copy of the whole cleaned acte. After ActeCleanUp, the full content is copied to the
 * clipboard, pasted at the selection of a new document based on _model, and saved to
 * _outputFileName. Progress runs from 45 to 60.
 */
using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Word;
using ZalsaRen.Common.Office;
using ZalsaRen.Common;



namespace Ralbenex.WinNotaires.Business
{
    class SousProduitCopieAuth : SousProduit
    {
        public SousProduitCopieAuth(decimal acteId, string model, string outputFileName) : base(acteId, model, outputFileName)
        {
           
        }

        protected override void FillDocument()
        {
            ActeCleanUp();
            
            ProgressIncrement();

            UpdateProgress("Copie du document source");

            // The content passes through the clipboard, so a clipboard change before the paste
            // would alter what is pasted.
            Document.NativeDoc.Content.Copy();

            ProgressIncrement();

            UpdateProgress("Création du modèle de document");

            WordDocument theNewDoc = null;
            try
            {
                theNewDoc = new WordDocument(this.Application.AddDocument(this._model));

                ProgressIncrement();

                UpdateProgress("Remplacement du texte");
                theNewDoc.Selection.Paste();

                ProgressIncrement();
                UpdateProgress("Sauvegarde");
                theNewDoc.SaveDocumentAs(_outputFileName);

            }
            catch
            {
                throw;
            }
            finally
            {
                // Only the new document is closed here; Rediger closes the source.
                if (theNewDoc != null)
                    theNewDoc.Close();
            }

            

        }
    }
}

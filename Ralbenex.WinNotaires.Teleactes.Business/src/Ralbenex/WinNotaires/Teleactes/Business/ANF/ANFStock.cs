/*
 * Moves ANF return PDFs for a requisition from the download directory into the GED, and builds a
 * merged PDF around the initial response state. RefreshDocumentsANFStock renames each matching PDF
 * with the ANF return prefix and hands it to RequiDocsGedAjouteRetour. That method links the file
 * to the GED under table "requis", records a Docged row for the requisition's document when none
 * exists, and deletes the local file. FusionDocumentsANFStock locates the initial response by name
 * prefix and loads each complement as a PdfToMerge. FusionnerPDFANF then appends an insert page
 * and the complement pages, and the result is stored the same way. DocFusionExiste and
 * DocFusionDelete find merged documents by their own prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.WinNotaires.Data;
using System.IO;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Business.Ged;
using Ralbenex.Common.LogWinnot;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.WinNotaires.Business.Ged.QuavodexGedX;
using Aspose.Pdf;
using System.Drawing.Imaging;
using Ralbenex.Common.AsposeTool;
using Aspose.Pdf.Text;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.ANF
{
    public static class ANFStock
    {
        /// <summary>
        /// Holds one complement PDF's pages, plus the index of its last page counted across all
        /// complements.
        /// </summary>
        private class PdfToMerge
        {
            public string Path = string.Empty;
            public string DisplayName = string.Empty;
            public DateTime CreationDate;
            public PageCollection Pages;
            public int NumDernierePage;

            public PdfToMerge(string path, string displayName, int numPremierePage)
            {
                this.Path = path;
                this.DisplayName = displayName;
                // The date comes from the file system's creation time, not from the PDF's own
                // metadata.
                this.CreationDate = File.GetCreationTime(path);
                // The pages of this Document stay referenced through Pages, and FusionnerPDFANF
                // later appends them to the merged document.
                Document doc = new Document(path);
                this.Pages = doc.Pages;
                // With the zero-based running start passed by FusionDocumentsANFStock, a first
                // file of 3 pages ends at 0+3-1 = 2, and a second file of 2 pages starts at 3 and
                // ends at 4.
                this.NumDernierePage = numPremierePage + this.Pages.Count - 1;
            }
        }

        private const string texteRefANF = @"Dossier ANF n° ";
        /// <summary>
        /// Placeholders are the office name, the current short date and the current time, filled in
        /// by PageIntercalaire.
        /// </summary>
        private const string mentionFichesANF1 = @"Fiche(s) hypothécaire(s) issue(s) d’une recherche approfondie de l’office {0} le {1} à {2}";
        /// <summary>
        /// The placeholder receives the total page count, which covers the initial response, the
        /// insert page and every complement.
        /// </summary>
        private const string mentionFichesANF2 = @"Ce complément d’information comporte {0} face(s) de copie(s) de fiche(s)";

        /// <summary>
        /// Recupere le document ANF Stock depuis le repertoire de téléchargement (DownloadANF) et le stocke dans la ged
        /// </summary>
        /// <param name="requis">requisition</param>
        public static bool RefreshDocumentsANFStock(RequisitionHF requis)
        {
            // Returns false without scanning when there is no requisition or no download directory
            // is configured. True only means the scan ran, even if no file matched.
            if (requis == null)
                return false;
            string anfDir = ParametresIni.RepANFStockDownLoad;
            if (string.IsNullOrEmpty(anfDir))
                return false;
            // Errors are gathered per file so that one failing file does not stop the others, then
            // thrown together after the loop. Matching is a case-insensitive prefix test on
            // ReferenceDemandeAnf plus a .PDF extension.
            string err = string.Empty;

            // identifier les fichiers correspondant à ce dossier (préfixe)
            foreach (string file in Directory.EnumerateFiles(anfDir).Where(f => (Path.GetFileName(f).ToUpper().StartsWith(requis.ReferenceDemandeAnf.ToUpper())
                                                                                && Path.GetExtension(f).ToUpper().Equals(".PDF"))))
            {
                try
                {
                    // The new name is the ANF return prefix followed by the original file name, in
                    // the same directory.
                    string newFilePath = Path.Combine(Path.GetDirectoryName(file), RequisFichiersRetours.RetourANFStock.Prefixe + Path.GetFileName(file));
                    // File.Delete does not throw for a missing path, so this clears any earlier
                    // file of that name and File.Move cannot fail on an existing target.
                    File.Delete(newFilePath);
                    File.Move(file, newFilePath);

                    // This call also deletes the renamed file from disk once it has been linked.
                    RequiDocsGedAjouteRetour(newFilePath, requis);
                }
                catch (Exception ex)
                {
                    err += "Erreur pendant la récupération du fichier : " + file + " - détail de l'erreur : " + ex.Message + Environment.NewLine;
                }
            }
            

            // The exception lists each failed file on its own line. Files processed before a
            // failure remain in the GED.
            if (!string.IsNullOrEmpty(err))
                throw new Exception(err);

            return true;
        }

        /// <summary>
        /// Links the file to the GED for the requisition and ties the returned id to the
        /// requisition's document number. The local file is deleted whatever id comes back, but not
        /// if LierDocumentGed throws.
        /// </summary>
        private static void RequiDocsGedAjouteRetour(string fileNameForGed, RequisitionHF requis)
        {
            int gedId = QuavodexGedXHelper.LierDocumentGed(fileNameForGed,                                                             // Chemin nom au format Quavodex
                                                          "requis",                                                                   // Table Ged : "requis"
                                                          requis.Titre,                                                               // Propriétaire
                                                          requis.Numero,                                                              // Numéro de propriétaire (Numéro de requisition)
                                                          true);

            // Only positive ids are treated as a successful link and recorded.
            if (gedId > 0)
            {
                // Looking up the existing pair first avoids saving a second Docged row for the
                // same document and GED id.
                Docged docGed = Docged.FromDocnumGedid(requis.NumeroDocument, gedId);
                if (docGed == null)
                {
                    docGed = new Docged();
                    docGed.Gedid = gedId;
                    docGed.Num = requis.NumeroDocument;
                    ((DatabaseItem)docGed).Save();
                }
            }

            // On supprime le document
            File.Delete(fileNameForGed);
        }


        /// <summary>
        /// Fusion des documents retournés avec la réponse initiale sous format pdf
        /// </summary>
        public static void FusionDocumentsANFStock(RequisitionHF _requisition, DocgedCollection docGedCollection,
            DocgedCollection complementANFDocGeds)
        {
            BrideRen.GedTools lGedTools = new BrideRen.GedTools();
            // The initial response is the first GED document whose name starts with the
            // EtatReponse prefix. Without one, nothing is merged.
            Docged docGedInitial = docGedCollection.Where(docGed => lGedTools.GetDocumentName((int)docGed.Gedid).StartsWith(RequisFichiersRetours.EtatReponse.Prefixe)).FirstOrDefault();
            if (docGedInitial == null)
                throw new Exception("Impossible de retrouver l'état réponse initial");

            GedDocument docInitial = GedDocument.GetGedDocument(docGedInitial.Gedid);
            string fileNameSource = docInitial.FullPath;

            List<PdfToMerge> pdfToMergeList = new List<PdfToMerge>();
            // Running total of complement pages, used as the zero-based start of each PdfToMerge.
            int numPage = 0;
            foreach (Docged docGed in complementANFDocGeds)
            {
                GedDocument doc = GedDocument.GetGedDocument(docGed.Gedid);
                // GED entries that resolve to no document are skipped silently.
                if (doc != null)
                {
                    pdfToMergeList.Add(new PdfToMerge(doc.FullPath, doc.DocumentDisplayName, numPage));
                    numPage += pdfToMergeList.Last().Pages.Count;
                }
            }
            
            // Crée un chemin temporaire des almerges (en PDF)
            string mergefilePath = Path.Combine(ParametresIni.RepertoireTemporaire, RequisFichiersRetours.FusionEtatReponse.Prefixe + _requisition.NumeroDossier + ".pdf");
            // Any failure, in the merge or in storing the result, is rethrown as a new Exception
            // carrying only the original message behind a French prefix.
            try
            {
                FusionnerPDFANF(fileNameSource, pdfToMergeList, mergefilePath, _requisition.ReferenceDemandeAnf);
            
                // Ajoute le document fusionner dans la ged (, src="nom source du document")
                RequiDocsGedAjouteRetour(mergefilePath, _requisition);
            }
            catch (Exception ex)
            {
                throw new Exception("Erreur pendant la fusion des documents : " + ex.Message);
            }
        }

        /// <summary>
        /// Builds a one-page document holding the ANF reference, the office name, the current date
        /// and time, the total page count and the complement file names. It returns page 1, since
        /// Aspose page indexes start at 1.
        /// </summary>
        private static Page PageIntercalaire(List<PdfToMerge> pdfToMergeList, string refANF, int nbPageDocInitial)
        {
            Document doc = new Document();
            doc.Pages.Add();

            string nomFichiers = Environment.NewLine;
            // The count starts at the initial pages plus one for this insert page. For example, an
            // initial response of 2 pages and complements of 3 and 4 pages give 2+1+3+4 = 10.
            int nbFacesCopies = nbPageDocInitial + 1;

            foreach (var pdfToMerge in pdfToMergeList)
            {
                // Each complement is listed by its name with the ANF return prefix removed and
                // ".pdf" appended, one per line.
                nomFichiers += GetDisplayName(pdfToMerge.DisplayName) + ".pdf" + Environment.NewLine;
                nbFacesCopies += pdfToMerge.Pages.Count;
            }

            // The time part is formatted like 14h05mn09s.
            TextFragment page1Text = new TextFragment(texteRefANF + refANF + Environment.NewLine + Environment.NewLine
                + (string.Format(mentionFichesANF1, Parametres.NomEtudePourTeleacte.Trim(), DateTime.Now.ToShortDateString(), string.Format("{0:HH}h{0:mm}mn{0:ss}s", DateTime.Now))) 
                + Environment.NewLine + Environment.NewLine + (string.Format(mentionFichesANF2, nbFacesCopies.ToString())) + Environment.NewLine + nomFichiers);
            PdfTextSetFont(page1Text.TextState, 12);
            doc.Pages[1].Paragraphs.Add(page1Text);

            return doc.Pages[1];
        }

        /// <summary>
        /// Page order in the output is: initial response pages, then the insert page, then each
        /// complement in list order.
        /// </summary>
        private static void FusionnerPDFANF(string pdfERPath, List<PdfToMerge> pdfToMergeList, string fusionFilePath, string refANF)
        {
            Document doc = new Document(pdfERPath);
            // The page count is read before anything is appended, so it covers the initial
            // response only.
            int nbPageDocInitial = doc.Pages.Count;

            AsposeHelper.Instance.PdfAddPages(doc, PageIntercalaire(pdfToMergeList, refANF, nbPageDocInitial));

            foreach (var pdfToMerge in pdfToMergeList)
                AsposeHelper.Instance.PdfAddPages(doc, pdfToMerge.Pages);

            AsposeHelper.Instance.PdfDocSave(doc, fusionFilePath);
        }

        private static void PdfTextSetFont(TextState textState, float sizeFont)
        {
            // Sets the text to regular black Arial at the given size.
            textState.Font = FontRepository.FindFont("Arial");
            textState.FontSize = sizeFont;
            textState.FontStyle = Aspose.Pdf.Text.FontStyles.Regular;
            textState.ForegroundColor = Aspose.Pdf.Color.Black;
        }

        /// <summary>
        /// Regarde si une fusion a deja été crée
        /// </summary>
        public static bool DocFusionExiste(int reqNum, DocgedCollection docGedCollection)
        {
            List<Docged> fusionDocs = GetFusionGedDocs(docGedCollection);

            // True when at least one merged document is present in the collection.
            return fusionDocs != null && fusionDocs.Any();
        }

        public static void DocFusionDelete(int reqNum, DocgedCollection docGedCollection)
        {
            List<Docged> fusionDocs = GetFusionGedDocs(docGedCollection);
            QuavodexGedXTools igxHelper = new QuavodexGedXTools();
            foreach (Docged docged in fusionDocs)
                igxHelper.DeleteDocument((int)docged?.Gedid, reqNum);
       }

        private static List<Docged> GetFusionGedDocs(DocgedCollection docGedCollection)
        {
            BrideRen.GedTools lGedTools = new BrideRen.GedTools();
            // Merged documents are recognised by the FusionEtatReponse prefix, the same prefix
            // FusionDocumentsANFStock uses to name the merged file.
            return docGedCollection.Where(docGed => lGedTools.GetDocumentName((int)docGed.Gedid).StartsWith(RequisFichiersRetours.FusionEtatReponse.Prefixe)).ToList();
        }

        public static string GetDisplayName(string docName)
        {
            string name = docName;
            // Replace removes every occurrence of the prefix, not only a leading one.
            if (name.Contains(RequisFichiersRetours.RetourANFStock.Prefixe))
                name = name.Replace(RequisFichiersRetours.RetourANFStock.Prefixe, string.Empty);
            return name;
        }

        public static void ImportReqConf(string file, RequisitionHF _requisition, string ReqConfPrefixe)
        {
            // The copy sits beside the source and is named prefix + NumeroDossier + ".pdf". The
            // source file is left in place, while the copy is stored in the GED and then deleted.
            string newFilePath = Path.Combine(Path.GetDirectoryName(file), ReqConfPrefixe + _requisition.NumeroDossier + ".pdf");

            File.Delete(newFilePath);
            File.Copy(file, newFilePath);
            // Guards against a copy that silently did not appear, before the GED step.
            if (!File.Exists(newFilePath))
                throw new Exception("Impossible de copier le fichier " + file + Environment.NewLine + "vers" + newFilePath);

            RequiDocsGedAjouteRetour(newFilePath, _requisition);
        }
    }
}

/*
 * Counts, splices, trims, merges, restyles and masks PDF documents with iTextSharp, and turns TIFF
 * images into PDF pages. Most operations follow the same pattern. They open one PdfReader per
 * source and create a Document bound either to a PdfCopy, which copies pages as they are, or to a
 * PdfWriter, which redraws pages as templates on its direct content. They then add pages in order
 * and close the readers and the document. Methods that return bytes write their result to a file
 * from Path.GetTempFileName and read it back, while the others write to a destination path. Pages
 * redrawn through a PdfWriter lose their form fields, so CopyAcroForm rebuilds them page by page,
 * and StylePDF ends with a PdfStamper pass that fills and optionally flattens them.
 */
namespace Ralbenex.Common.FileHandling
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Text.RegularExpressions;
    using System.IO;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using iTextSharp.text.pdf.codec;

    /// <summary>
    /// Static helpers only; the one shared field is tiffExtensions, which the methods only read, so
    /// calls share no mutable state.
    /// </summary>
    public static class PdfUtil
    {
		/// <summary>
		/// Returns the page count of a PDF on disk. The path must exist and its extension must be
		/// .pdf in any letter case; otherwise an exception naming the path is thrown before any
		/// reader is opened.
		/// </summary>
		public static int GetNumberOfPages(string pdfFile)
		{
			if (File.Exists(pdfFile) && Path.GetExtension(pdfFile).ToLower().CompareTo(".pdf") == 0)
			{
				PdfReader pdfPureader = null;
				// The return inside the try still runs the finally, so the reader is closed once
				// the count has been read.
				try
				{
					pdfPureader = new PdfReader(pdfFile);
					int n = pdfPureader.NumberOfPages;

					return n;
				}
				catch (Exception ex)
				{
					throw new Exception("Le lecteur n'a pas pu être créé pour ce fichier.", ex);
				}
				finally
				{
					if (pdfPureader != null)
						pdfPureader.Close();
				}
			}
			else
			{
				throw new Exception(string.Format("Le fichier '{0}' n'existe pas ou n'est pas un fichier PDF.", pdfFile));
			}
		}

        /// <summary>
        /// Récupère le nombre de pages du document pdf passé en paramètre.
        /// </summary>
        /// <returns>Le nombre de pages du document</returns>
        public static int GetNumberOfPages(byte[] pdfstream)
        {
            // Counts pages from bytes already in memory, with no existence or extension check;
            // only a failure to build the reader is wrapped with the French message.
            PdfReader pdfPureader;
            try
            {
                pdfPureader = new PdfReader(pdfstream);
            }
            catch (Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour ce fichier.", ex);
            }
            // Close is reached only when reading the count succeeds.
            int n = pdfPureader.NumberOfPages;
            pdfPureader.Close();
            return n;
        }

        /// <summary>
        /// Insère un pdf dans un autre
        /// </summary>
        /// <param name="originalStream"></param>
        /// <param name="insertedFilename"></param>
        /// <param name="insertAfterPageNumber"></param>
        /// <returns>Un tableau d'octet contenant le document pdf mergé.</returns>
        public static byte[] InsertPDF(byte[] originalStream, string insertedFilename, int insertAfterPageNumber)
        {
            // Builds a new PDF from the pages of originalStream, splices every page of the file
            // insertedFilename in after page insertAfterPageNumber, and returns the result as
            // bytes. A value of 0 puts the inserted pages first.
            Document document;
            PdfCopy pdfWriter;

            PdfReader pdfOriginalReader;
            try
            {
                pdfOriginalReader = new PdfReader(originalStream);
            }
            catch (Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour le document.", ex);
            }

            // The inserted document is read from a path while the original comes from bytes; each
            // reader failure is wrapped with its own message.
            PdfReader pdfInsertReader;
            try
            {
                pdfInsertReader = new PdfReader(insertedFilename);
            }
            catch (Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour le document à insérer.", ex);
            }

            // GetTempFileName creates an empty file under a unique name. That file is deleted
            // here, recreated by the FileStream below, and read back at the end.
            string destinationFile = Path.GetTempFileName();
            if (File.Exists(destinationFile))
            {
                File.Delete(destinationFile);
            }

            // The stream is handed to PdfCopy and closed explicitly after the document has been
            // closed.
            FileStream fileStream = new FileStream(destinationFile, FileMode.Create);
            try
            {
                // The Document's page size is taken from page 1 of the original, rotation
                // included.
                document = new Document(pdfOriginalReader.GetPageSizeWithRotation(1));
                pdfWriter = new PdfCopy(document, fileStream);
                document.Open();
            }
            catch (Exception ex)
            {
                throw new Exception("Le writer n'a pas pu être créé.", ex);
            }

            // Récupération du nombre de page du document original.
            int nOriginalPagesCount = pdfOriginalReader.NumberOfPages;

            // The loop starts at 0 so that an insertion point of 0 is honoured before any original
            // page; index 0 copies nothing from the original. Example: with 3 original pages, 2
            // inserted pages and insertAfterPageNumber 2, the output is 1, 2, I1, I2, 3. A value
            // below 0 or above the page count matches no index, so nothing is inserted.
            for (int page = 0; page <= nOriginalPagesCount; page++)
            {
                if (page > 0)
                {
                    document.NewPage();
                    pdfWriter.AddPage(pdfWriter.GetImportedPage(pdfOriginalReader, page));
                }
                    
                if (page == insertAfterPageNumber)
                {
                    for (int p = 1; p <= pdfInsertReader.NumberOfPages; p++)
                    {
                        document.NewPage();
                        pdfWriter.AddPage(pdfWriter.GetImportedPage(pdfInsertReader, p));
                    }
                }
            }

            // The interactive forms of both sources are copied into the output only after all
            // pages have been added, the original's first.
            if (pdfOriginalReader.AcroForm != null)
            {
                pdfWriter.CopyAcroForm(pdfOriginalReader);
            }

            if (pdfInsertReader.AcroForm != null)
            {
                pdfWriter.CopyAcroForm(pdfInsertReader);
            }

            pdfOriginalReader.Close();
            pdfInsertReader.Close();

            // The document is closed first so that the copier finishes writing the file; the
            // stream is closed before the file is reopened for reading.
            document.Close();
            fileStream.Close();
            pdfWriter.Close();

            // The whole temporary file is read into one array sized from the file's length.
            fileStream = new FileStream(destinationFile, FileMode.Open);
            fileStream.Position = 0;
            byte[] bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, bytes.Length);
            fileStream.Close();

            return bytes;  
        }

        /// <summary>
        /// Supprime les pages de début ou de fin dans un document.
        /// </summary>
        /// <param name="beginPageNumber">
        /// Numéro de la page début à supprimer (-1 si aucune page de début à supprimer)
        /// </param>
        /// <param name="EndPageNumber">
        /// Numéro de la page fin à supprimer (-1 si aucune page de fin à supprimer)
        /// </param>
        public static void DeletePagesInPDF(string pdfFilePath, int beginPageNumber, int EndPageNumber)
        {
            // Forwards with no byte array, so the private range overload reads pdfFilePath and
            // overwrites that same file with the trimmed result.
            PdfUtil.DeletePagesInPDF(null, pdfFilePath, beginPageNumber, EndPageNumber);
        }

        public static byte[] DeletePagesInPDF(byte[] originalStream, int beginPageNumber, int EndPageNumber)
        {
            // Forwards with no path, so the private range overload reads the bytes and returns the
            // trimmed document as a new array.
            return PdfUtil.DeletePagesInPDF(originalStream, null, beginPageNumber, EndPageNumber);
        }

        /// <summary>
        /// Supprime les pages identifiées dans un pdf
        /// </summary>
        /// <param name="originalStream"></param>
        /// <param name="pages"></param>
        /// <returns></returns>
        public static byte[] DeletePagesInPDF(byte[] originalStream, string pages, ref bool docModified)
        {
            // Forwards to the list-parsing overload with no path. The result is a new array when
            // pages were removed, or originalStream itself when nothing was removed.
            return PdfUtil.DeletePagesInPDF(originalStream, null, pages, ref docModified);
        }

        /// <summary>
        /// Supprime les pages identifiées dans un pdf
        /// </summary>
        /// <param name="filePath">Pdf original</param>
        /// <param name="pages">
        /// Pages d'absences
        /// doit contenir un ou des numéros de pages suivis par des ',' ou ';'
        /// les étendues de numéros de pages (implicitement séquentiels) seront ignorées.
        /// </param>
        /// <returns></returns>
        public static byte[] DeletePagesInPDF(string filePath, string pages, ref bool docModified)
        {
            // Forwards with no byte array, so the list-parsing overload reads filePath and
            // overwrites it when pages are removed; the returned value is null in each case.
            return PdfUtil.DeletePagesInPDF(null, filePath, pages, ref docModified);
        }

        /// <summary>
        /// Parses a page list, removes the listed pages from the PDF supplied either as bytes or as
        /// a path, and writes the result back the same way. Example for a 10-page document and the
        /// list "2;4-6": the pages to drop are 2, 4, 5 and 6, and the output keeps 1, 3, 7, 8, 9
        /// and 10.
        /// </summary>
        private static byte[] DeletePagesInPDF(byte[] originalStream, string filePath, string pages, ref bool docModified)
        {
            // Each match is a run of digits with at most one hyphen, and it must end in a digit
            // because the class [^\D] is a digit. So "4-6" is one match, while characters such as
            // ',' or ';' separate matches.
            Regex pagesRegex = new Regex("\\d*-?\\d*[^\\D]");
            MatchCollection matches = pagesRegex.Matches(pages);
            // The page count is read first, from whichever source was supplied, and it bounds
            // every number taken from the list.
            int nNumberOfPages = 0;
            if (originalStream != null)
                nNumberOfPages = PdfUtil.GetNumberOfPages(originalStream);
            else
                nNumberOfPages = PdfUtil.GetNumberOfPages(filePath);
            // A list containing no digits returns the input unchanged: the same array, or null for
            // the path variant.
            if (matches.Count == 0)
            {
                docModified = false;
                return originalStream;
            }

            // Token qui va contenir toutes les pages d'absences nétoyées des étendues de numéros de pages potentiellement dissociées.
            List<int> absentPagesString = new List<int>();
            foreach (Match m in matches)
            {
                string sCurrent = m.Groups[0].Value.Trim();
                // A range "a-b" adds each page from a to b that is at least 1 and not above the
                // page count. A range written backwards, such as "6-4", is skipped entirely.
                if (sCurrent.Contains("-")) // Si l'étendue possède ce caractère
                {
                    string[] strs = sCurrent.Split('-');
                    int n1 = Convert.ToInt32(strs[0]);
                    int n2 = Convert.ToInt32(strs[1]);
                    if (n1 > n2)
                        continue;

                    for (int i = n1; i <= n2; i++)
                    {
                        if (i > 0 && !absentPagesString.Contains(i) && i <= nNumberOfPages)
                            absentPagesString.Add(i);
                    }
                }
                else
                {
                    // suppression des '-' avant le premier numéro de page
                    while (sCurrent.StartsWith("-"))
                        sCurrent = sCurrent.Substring(1);

                    // sCurrent représente donc à ce niveau du code un seul et unique numéro de page.
                    int n = Convert.ToInt32(sCurrent);
                    // A single page is kept only when it is at least 1 and not above the page
                    // count, so "0" or "15" in a 10-page document is dropped without error.
                    if (n > 0 && !absentPagesString.Contains(n))
                    {
                        //Dans le cas où le numéro de page est supérieur au nombre de page du document,
                        //on ajoute pas la page aux pages à supprimer
                        if (n <= nNumberOfPages)
                            absentPagesString.Add(n);
                    }
                }
            }

            // si on doit tout supprimer -> on retourne directement l'original sans passer par toute cette méthode qui risquerait de lever une exception.
            if (absentPagesString.Count == 0 || absentPagesString.Count >= nNumberOfPages)
            {
                // Entries are distinct pages within 1..page count, so a Count reaching the page
                // count means every page was listed. In that case, as with an empty list,
                // docModified becomes false and the input is returned untouched.
                docModified = false;
                return originalStream;
            }
            else
            {
                Document document = null;
                PdfCopy pdfCopyProvider = null;
                PdfReader pdfPureader = null;

                // A unique temporary file receives the copy; it is deleted first so that the
                // FileStream below starts from a new file.
                string destinationFile = Path.GetTempFileName();
                if (File.Exists(destinationFile))
                    File.Delete(destinationFile);

                // The using block owns the output stream. The finally inside also closes it early,
                // so the file can be reopened for reading further down while still inside the
                // using.
                using (FileStream os = new FileStream(destinationFile, FileMode.Create))
                {
                    try
                    {
                        try
                        {
                            // Création de notre l'instance de lecture depuis le stream.
                            if (originalStream != null)
                                pdfPureader = new PdfReader(originalStream);
                            else
                                pdfPureader = new PdfReader(filePath);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Le lecteur n'a pas pu être créé pour le document.", ex);
                        }

                        try
                        {
                            // Page 1's size, rotation included, seeds the Document; the pages
                            // themselves are added by PdfCopy.
                            document = new Document(pdfPureader.GetPageSizeWithRotation(1));
                            pdfCopyProvider = new PdfCopy(document, os);
                            document.Open();
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Le writer n'a pas pu être créé.", ex);
                        }

                        // i is fixed at the page count while page walks 1..i, copying each page
                        // that is not in the delete list, in original order.
                        for (int i = nNumberOfPages, page = 1; page <= i; page++)
                        {
                            if (!absentPagesString.Contains(page))
                            {
                                document.NewPage();
                                pdfCopyProvider.AddPage(pdfCopyProvider.GetImportedPage(pdfPureader, page));
                            }
                        }

                        // A failure while copying the form is swallowed here, so a PDF whose form
                        // cannot be carried over still produces the trimmed pages.
                        if (pdfPureader.AcroForm != null)
                        {
                            try
                            {
                                pdfCopyProvider.CopyAcroForm(pdfPureader);
                            }
                            catch
                            { }
                        }
                    }
                    finally
                    {
                        // Each close is guarded on its own so that one failing close does not stop
                        // the next. The document is closed before the copier, and the stream after
                        // both; only the reader's Close can throw out of this block.
                        try
                        {
                            if (document != null && document.IsOpen())
                                document.Close();
                        }
                        catch
                        { }

                        try
                        {
                            if (pdfCopyProvider != null)
                                pdfCopyProvider.Close();
                        }
                        catch
                        { }

                        try
                        { os.Close(); }
                        catch
                        { }

                        if (pdfPureader != null)
                            pdfPureader.Close();
                    }

                    // Reconstitution de l'objet final
                    if (originalStream != null)
                    {
                        // For byte input, the temporary file is read whole into a new array and
                        // docModified is set to true.
                        using (FileStream fs = new FileStream(destinationFile, FileMode.Open))
                        {
                            fs.Position = 0;
                            byte[] bytes = new byte[fs.Length];
                            fs.Read(bytes, 0, bytes.Length);
                            docModified = true;
                            return bytes;
                        } 
                    } 
                    else 
                    {
                        // For path input, the temporary file replaces the original file in place,
                        // overwrite allowed, and the method returns null.
                        File.Copy(destinationFile, filePath, true);
                        return null;
                    }
                }                                  
            }
        }

        /// <summary>
        /// Fusionne des documents pdf
        /// </summary>
        /// <param name="filenames">Les fichiers à merger</param>
        /// <param name="destinationFile">Le nom de fichier du document destination.</param>
        /// <param name="deleteSourceFiles">Vrai si l'on souhaite supprimer les fichiers sources.</param>
        /// <returns></returns>
        public static bool MergePDFs(string[] filenames, string destinationFile, bool deleteSourceFiles)
        {
            // Appends every page of each existing .pdf in filenames, in array order, to one new
            // file at destinationFile; fewer than two names returns false at once. Names that do
            // not exist or lack the .pdf extension are replaced by an empty string in the caller's
            // array, so the later deletion skips them. The first valid file sets the initial page
            // size and is where the destination is created. If no name is valid, nothing is
            // written and the method still returns true.
            try
            {
                int n = filenames.Length;

                if (n < 2)
                    return false;

                Document document = null;
                PdfCopy writer = null;
                FileStream fs = null;

                for (int f = 0; f < filenames.Length; f++)
                {

                    string file = filenames[f];
                    // On ne choisit que les fichier pdf qui existent
                    if (File.Exists(file) && Path.GetExtension(file).ToLower().CompareTo(".pdf") == 0)
                    {
                        PdfReader r = null;
                        try
                        {
                            // Création de notre l'instance de lecture du nouveau document.
                            r = new PdfReader(file);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Le lecteur n'a pas pu être créé pour ce fichier.", ex);
                        }

                        // Récupération du nombre de page du nouveau document à insérer.
                        int pageCount = r.NumberOfPages;

                        // si le document n'existefait, on le crée.
                        if (document == null)
                        {
                            try
                            {
                                document = new Document(r.GetPageSizeWithRotation(1));
                                // FileMode.Create truncates an existing destination file rather
                                // than failing on it.
                                fs = new FileStream(destinationFile, System.IO.FileMode.Create);
                                writer = new PdfCopy(document, fs);

                                document.Open();
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Le document destination n'a pas pu être créé.", ex);
                            }
                        }

                        try
                        {
                            // Pages run from 1 to pageCount inclusive; a null import is skipped
                            // rather than added.
                            for (int i = 1; i < pageCount + 1; i++)
                            {
                                PdfImportedPage importedPage = writer.GetImportedPage(r, i);
                                if (importedPage != null)
                                {
                                    writer.AddPage(importedPage);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Une erreur est survenue lors de l'insertion d'une page dans le document cible.", ex);
                        }

                        // Copie un PDF à la fois. acroform est un principe qui permet de sauvegarder les champs de formulaire
                        PrAcroForm form = r.AcroForm;
                        // Each source's form is merged right after its own pages and before its
                        // reader is closed.
                        if (form != null)
                        {
                            writer.CopyAcroForm(r);
                        }

                        r.Close();

                    }
                    else
                    {
                        filenames[f] = string.Empty;
                    }
                }
                // The writer, the stream and the document are each closed only if a valid file
                // caused them to be created.
                if (writer != null)
                {
                    writer.Close();
                }

                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }

                if (document != null)
                {
                    document.Close();
                }

                // Sources are deleted only after the merged file has been closed. Blanked entries
                // for invalid names are skipped by the length test. The first failed deletion
                // stops the rest, with a message chosen by the exception type.
                if (deleteSourceFiles)
                {
                    foreach (string filename in filenames)
                    {
                        if (filename.Length > 0)
                        {
                            try
                            {
                                File.Delete(filename);
                            }
                            catch (UnauthorizedAccessException ex)
                            {
                                throw new Exception("Le fichier est protégé ou en lecture seule, il ne sera pas supprimé.", ex);
                            }
                            catch (IOException ex)
                            {
                                throw new Exception("Le fichier en cours d'utilisation, il ne sera pas supprimé.", ex);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Une erreur est survenue lors de la suppression d'un fichier.", ex);
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Each failure, including those already wrapped above, gets one more wrapper
                // naming the inputs and the destination; blanked names appear as empty entries in
                // that list.
                throw new Exception("Erreur lors de la fusion des documents " + string.Join(", ", filenames) + " vers le document " + destinationFile , ex);
            }
        }

        /// <summary>
        /// Ajoute une page blanche à la fin du document
        /// </summary>
        /// <param name="pdfFilePath"></param>
        public static void AddWhitePage(string pdfFilePath)
        {
            // On créé le document de sortie
            Document document = new Document();
            // The file is opened in Append mode, so the bytes of the new one-page document
            // produced by PdfWriter are written after the file's existing content rather than
            // replacing it.
            FileStream fs = new FileStream(pdfFilePath, System.IO.FileMode.Append);
            try
            {
                PdfWriter writer = PdfWriter.GetInstance(document, fs);
                try
                {
                    document.Open();

                    document.NewPage();
                    // A paragraph holding a single space gives the new page some content, so the
                    // document has a page to write when it is closed.
                    document.Add(new Paragraph(" "));

                    document.Close();
                }
                finally
                {
                    // The writer is closed even when the document steps fail, and the stream is
                    // then closed in the outer finally.
                    writer.Close();
                }
            }
            finally
            {
                fs.Close();
                fs.Dispose();
            }
        }

        /// <summary>
        /// Copies each page of originalFile into a new destinationFile, redrawing each page as a
        /// template, and adds page templatePageNumber of templateFile at page targetPageNumber.
        /// When insertOnNewPage is true, the template gets its own page just before the target;
        /// otherwise it is drawn over the target page. Example with 3 pages and target 2: true
        /// gives 1, T, 2, 3, while false gives 1, 2+T, 3. A target outside 1..page count adds the
        /// template nowhere.
        /// </summary>
        public static void OverlayPDFPage(string originalFile, string destinationFile, string templateFile, int templatePageNumber, int targetPageNumber, bool insertOnNewPage)
        {
            if (File.Exists(destinationFile))
            {
                throw new Exception("Le fichier cible \"" + destinationFile + "\"existe déjà.");
            }

            PdfReader pdfOriginalReader;
            try
            {
                pdfOriginalReader = new PdfReader(originalFile);
            }
            catch (Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour le fichier \"" + originalFile + "\".", ex);
            }

            PdfReader pdfInsertReader;
            try
            {
                pdfInsertReader = new PdfReader(templateFile);
            }
            catch (Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour le fichier \"" + templateFile + "\".", ex);
            }

            Document document;
            PdfWriter pdfWriter;
            try
            {
                document = new Document(pdfOriginalReader.GetPageSizeWithRotation(1));
                // The FileStream is referenced only by the writer; closing the document at the end
                // is what completes the destination file.
                pdfWriter = PdfWriter.GetInstance(document, new FileStream(destinationFile, FileMode.Create));
                document.Open();
            }
            catch (Exception ex)
            {
                throw new Exception("Le document destination \"" + destinationFile + "\" n'a pas pu être créé.", ex);
            }

            // A template page beyond the template's page count is rejected after the writer
            // already exists, so both readers and the document are closed before throwing.
            if (templatePageNumber > pdfInsertReader.NumberOfPages)
            {
                pdfOriginalReader.Close();
                pdfInsertReader.Close();
                document.Close();
                throw new Exception("Le numéro de page modèle n'existe pas dans le fichier.");
            }


            // Récupération du nombre de page du document original.
            int nOriginalPagesCount = pdfOriginalReader.NumberOfPages;
            // Récupération d'une instance de copie depuis le document de modèle.
            PdfImportedPage pageToInsert = pdfWriter.GetImportedPage(pdfInsertReader, templatePageNumber);
            // Création d'une instance de magasin pour utiliser les méthodes de magasins comme la méthode AddTemplate.
            PdfContentByte storeContent = pdfWriter.DirectContent;
            // The template page is imported once, and the same PdfImportedPage is drawn wherever
            // it is needed, at the origin and unscaled.
            try
            {
                for(int page = 1; page < nOriginalPagesCount + 1; page++)                
                {
                    // With insertOnNewPage, the template gets a page of its own ahead of the
                    // target page, and the form fields on that template page are rebuilt there.
                    if (page == targetPageNumber)
                    {
                        if (insertOnNewPage)
                        {
                            document.NewPage();
                            // Copie l'instance modèle dans le magasin.
                            storeContent.AddTemplate(pageToInsert, 0, 0);

                            // Copie un PDF à la fois.
                            // acroform est un principe qui permet de sauvegarder les champs de formulaire
                            PrAcroForm InserFormProvider = pdfInsertReader.AcroForm;
                            if (InserFormProvider != null)
                            {
                                CopyAcroForm(pdfWriter, pdfInsertReader, templatePageNumber);
                            }
                        }
                    }

                    // Each original page starts a new page and is drawn at 0,0. The fields on that
                    // page are then rebuilt by CopyAcroForm, since an imported page drawn as a
                    // template brings no form fields.
                    document.NewPage();
                    // Copie l'instance de la page courante dans le magasin.
                    PdfImportedPage page1 = pdfWriter.GetImportedPage(pdfOriginalReader, page);
                    storeContent.AddTemplate(page1, 0, 0);

                    // Copie un PDF à la fois.
                    // acroform est un principe qui permet de sauvegarder les champs de formulaire
                    PrAcroForm formProvider = pdfOriginalReader.AcroForm;
                    if (formProvider != null)
                    {
                        CopyAcroForm(pdfWriter, pdfOriginalReader, page);
                    }

                    // Without insertOnNewPage, the template is drawn after the original page, so
                    // it lies on top of it on the same page.
                    if (page == targetPageNumber)
                    {
                        if (!insertOnNewPage)
                        {
                            storeContent.AddTemplate(pageToInsert, 0, 0);

                            PrAcroForm InserFormProvider = pdfInsertReader.AcroForm;
                            if (InserFormProvider != null)
                            {
                                CopyAcroForm(pdfWriter, pdfInsertReader, templatePageNumber);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Une erreur est survenue lors de l'insertion d'une page dans le document cible.", ex);
            }

            pdfOriginalReader.Close();
            pdfInsertReader.Close();

            document.Close();
        }

        /// <summary>
        /// Reads originalFile fully into memory and passes the bytes, with every other argument
        /// unchanged, to the byte-array overload; only a missing file is wrapped with a message
        /// naming it.
        /// </summary>
        public static void StylePDF(string originalFile, string destinationFile, string templateFirstPageFile, string templateBeginingOverlayPageFile, string templateBackgroundPageFile, string templateLastPageFile, string templateEndingOverlayPageFile, string templateInsertPageFile, int insertPagePosition, bool showTemplateBackgroundOnLeadingPage, bool showTemplateBackgroundOnEndingPage, int signatureHiderSize, Hashtable fieldValues, bool allowFieldEditing)
        {
            byte[] originalStream = null;

            try
            {
                FileStream fs = File.Open(originalFile, FileMode.Open);
                originalStream = new byte[fs.Length];
                // The array is sized from the file length and filled by one Read call.
                fs.Read(originalStream, 0, Convert.ToInt32(fs.Length));
                fs.Close();
            }
            catch (FileNotFoundException ex)
            {
                throw new Exception("Le fichier \"" + originalFile + "\" n'a pas pu être ouvert.", ex);
            }

            if (originalStream != null)
            {
                StylePDF(originalStream, destinationFile, templateFirstPageFile, templateBeginingOverlayPageFile, templateBackgroundPageFile, templateLastPageFile, templateEndingOverlayPageFile, templateInsertPageFile, insertPagePosition, showTemplateBackgroundOnLeadingPage, showTemplateBackgroundOnEndingPage, signatureHiderSize, fieldValues, allowFieldEditing);
            }
        }

        /// <summary>
        /// Builds a styled copy of the PDF in originalStream at destinationFile in two passes. The
        /// first pass redraws every page into a temporary file and wraps the body with optional
        /// templates: leading pages, an insert at a chosen position, header and ending overlays, a
        /// background, trailing pages and an optional white band per page. The second pass opens
        /// that temporary file with a PdfStamper, fills form fields from fieldValues and flattens
        /// them unless allowFieldEditing is true. A template path that does not exist simply turns
        /// that feature off.
        /// </summary>
        public static void StylePDF(byte[] originalStream, string destinationFile, string templateFirstPageFile, string templateBeginingOverlayPageFile, string templateBackgroundPageFile, string templateLastPageFile, string templateEndingOverlayPageFile, string templateInsertPageFile, int insertPagePosition, bool showTemplateBackgroundOnLeadingPage, bool showTemplateBackgroundOnEndingPage, int signatureHiderSize, Hashtable fieldValues, bool allowFieldEditing)
        {
            Document document = null;
            PdfWriter pdfWriter = null;
            PdfReader pdfOriginalReader = null;
            PdfReader pdfTemplateFirstPageReader = null;
            PdfReader pdfTemplateBeginingOverlayPageReader = null;
            PdfReader pdfTemplateBackgroundPageReader = null;
            PdfReader pdfTemplateEndingOverlayPageReader = null;
            PdfReader pdfTemplateLastPageReader = null;
            PdfReader pdfTemplateInsertPageReader = null;
            // Page counts of the optional templates; 0 means the file is absent and the matching
            // feature is skipped. The background has no count because only its page 1 is ever
            // used.
            int pageTemplateFirstPageCount = 0;
            int pageTemplateBeginingOverlayPageCount = 0;
            int pageTemplateLastPageCount = 0;
            int pageTemplateEndingOverlayPageCount = 0;
            int pageTemplateInsertPageCount = 0;

            bool bHasPageTemplateBackgroundPageContent = false;
            // The folder is the full path cut at the length of destinationFile minus its file name
            // and separator. For D:\out\a.pdf (12 characters, name 5 characters) the cut is at
            // index 6, giving D:\out.
            string destinationFolder = System.IO.Path.GetFullPath(destinationFile).Remove(destinationFile.Length - System.IO.Path.GetFileName(destinationFile).Length - 1);

            if (!System.IO.Directory.Exists(destinationFolder))
            {
                System.IO.Directory.CreateDirectory(destinationFolder);
            }

            // The first pass writes only to this temporary file; the destination itself is written
            // by the stamper in the second pass.
            string tempFile = System.IO.Path.GetTempFileName();

            // The destination must not exist yet; this check runs after the folder has been
            // created.
            if (File.Exists(destinationFile))
            {
                throw new Exception("Le fichier cible \"" + destinationFile + "\"existe déjà.");
            }

            try
            {
                pdfOriginalReader = new PdfReader(originalStream);
            }
            catch( Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour le document.", ex);
            }

            // Each template is optional. An existing path opens a reader and records its page
            // count, while a missing path leaves the reader null and the count 0. Only an existing
            // file that cannot be read raises an error, naming that file.
            try
            {
                if (File.Exists(templateFirstPageFile))
                {
                    pdfTemplateFirstPageReader = new PdfReader(templateFirstPageFile);
                    pageTemplateFirstPageCount = pdfTemplateFirstPageReader.NumberOfPages;
                }
                else
                {
                    pdfTemplateFirstPageReader = null;
                    pageTemplateFirstPageCount = 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour le fichier \"" + templateFirstPageFile + "\".", ex);
            }

            try
            {
                if (File.Exists(templateBeginingOverlayPageFile))
                {
                    pdfTemplateBeginingOverlayPageReader = new PdfReader(templateBeginingOverlayPageFile);
                    pageTemplateBeginingOverlayPageCount = pdfTemplateBeginingOverlayPageReader.NumberOfPages;
                }
                else
                {
                    pdfTemplateBeginingOverlayPageReader = null;
                    pageTemplateBeginingOverlayPageCount = 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour le fichier \"" + templateBeginingOverlayPageFile + "\".", ex);
            }

            try
            {
                // For the background only its presence is recorded, in
                // bHasPageTemplateBackgroundPageContent.
                if (File.Exists(templateBackgroundPageFile))
                {
                    pdfTemplateBackgroundPageReader = new PdfReader(templateBackgroundPageFile);
                    bHasPageTemplateBackgroundPageContent = true;
                }
                else
                {
                    pdfTemplateBackgroundPageReader = null;
                    bHasPageTemplateBackgroundPageContent = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour le fichier \"" + templateBackgroundPageFile + "\".", ex);
            }

            try
            {
                if (File.Exists(templateEndingOverlayPageFile))
                {
                    pdfTemplateEndingOverlayPageReader = new PdfReader(templateEndingOverlayPageFile);
                    pageTemplateEndingOverlayPageCount = pdfTemplateEndingOverlayPageReader.NumberOfPages;
                }
                else
                {
                    pdfTemplateEndingOverlayPageReader = null;
                    pageTemplateEndingOverlayPageCount = 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour le fichier \"" + templateEndingOverlayPageFile + "\".", ex);
            }

            try
            {
                if (File.Exists(templateLastPageFile))
                {
                    pdfTemplateLastPageReader = new PdfReader(templateLastPageFile);
                    pageTemplateLastPageCount = pdfTemplateLastPageReader.NumberOfPages;
                }
                else
                {
                    pdfTemplateLastPageReader = null;
                    pageTemplateLastPageCount = 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour le fichier \"" + templateLastPageFile + "\".", ex);
            }

            try
            {
                if (File.Exists(templateInsertPageFile))
                {
                    pdfTemplateInsertPageReader = new PdfReader(templateInsertPageFile);
                    pageTemplateInsertPageCount = pdfTemplateInsertPageReader.NumberOfPages;
                }
                else
                {
                    pdfTemplateInsertPageReader = null;
                    pageTemplateInsertPageCount = 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour le fichier \"" + templateInsertPageFile + "\".", ex);
            }

            try
            {
                // The output's initial page size comes from page 1 of the original, rotation
                // included.
                document = new Document(pdfOriginalReader.GetPageSizeWithRotation(1));
                pdfWriter = PdfWriter.GetInstance(document, new FileStream(tempFile, FileMode.Create));
                document.Open();
            }
            catch (Exception ex)
            {
                throw new Exception("Le document temporaire \"" + tempFile + "\" n'a pas pu être créé.", ex);
            }

            int pageCount = pdfOriginalReader.NumberOfPages;

            try
            {
                // Ajoute la première page
                if (pageTemplateFirstPageCount > 0)
                {
                    // Each page of the first-page template goes on its own page before the body.
                    // Background page 1 is drawn over it when a background exists and
                    // showTemplateBackgroundOnLeadingPage is true.
                    for (int p = 1; p < pageTemplateFirstPageCount + 1; p++)
                    {
                        AjoutePageSuperposée(document, pdfWriter, true, pdfTemplateFirstPageReader, p, (bHasPageTemplateBackgroundPageContent && showTemplateBackgroundOnLeadingPage == true) ? pdfTemplateBackgroundPageReader : null, 1, fieldValues);
                    }
                }

                // Ajoute l'insert à la première page si nécessaire
                if (insertPagePosition == 0 && pageTemplateInsertPageCount > 0)
                {
                    // An insertPagePosition of 0 places the insert pages after the leading pages
                    // and before original page 1. Unlike the leading pages, they take the
                    // background whenever one exists.
                    for (int p = 1; p < pageTemplateInsertPageCount + 1; p++)
                    {
                        AjoutePageSuperposée(document, pdfWriter, true, pdfTemplateInsertPageReader, p, (bHasPageTemplateBackgroundPageContent) ? pdfTemplateBackgroundPageReader : null, 1, fieldValues);
                    }
                }

                // Ajoute les pages standard
                for (int page = 1; page < pageCount + 1; page++)
                {
                    // Ajoute la page Insert suivant les positions dans le document original
                    if (insertPagePosition == page && pageTemplateInsertPageCount > 0)
                    {
                        // A position from 1 to the page count puts the insert pages just before
                        // that original page; any other value inserts nothing. Example: position 3
                        // in a 5-page body gives 1, 2, the insert pages, then 3, 4, 5.
                        for (int p = 1; p < pageTemplateInsertPageCount + 1; p++)
                        {
                            AjoutePageSuperposée(document, pdfWriter, true, pdfTemplateInsertPageReader, p, (bHasPageTemplateBackgroundPageContent) ? pdfTemplateBackgroundPageReader : null, 1, fieldValues);
                        }
                    }

                    // Ajout du contenu de la page courante
                    bool bAjoutedOverlayPage = false;
                    // Each original page starts a new page, and its form fields are rebuilt with
                    // fieldValues applied; no template is drawn with it in this call.
                    AjoutePageSuperposée(document, pdfWriter, true, pdfOriginalReader, page, null, 0, fieldValues);

                    // Ajout du cache-signature sur la page courante
                    if (signatureHiderSize > 0)
                    {
                        // The band is drawn right after the page content, at the bottom edge with
                        // a fixed offset of 10, so overlays added next paint over it. Example: a
                        // size of 50 gives a white strip across the full page width from y=10 to
                        // y=60.
                        AddSignatureHiderToPage(document, pdfWriter, pdfOriginalReader, page, signatureHiderSize, 10, PdfUtil.Position.Bottom);
                    }

                    // Ajout des entêtes sur la page courante
                    if (page <= pageTemplateBeginingOverlayPageCount)
                    {
                        // Header overlays pair original page n with page n of the overlay
                        // template, for n up to that template's page count. The background page is
                        // drawn over them on the same page when leading background is requested.
                        AjoutePageSuperposée(document, pdfWriter, false, pdfTemplateBeginingOverlayPageReader, page, (bHasPageTemplateBackgroundPageContent && showTemplateBackgroundOnLeadingPage == true) ? pdfTemplateBackgroundPageReader : null, 1, fieldValues);
                        bAjoutedOverlayPage = true;
                    }

                    // Ajout des pages de fin superposées sur la page courante
                    if (pageCount - pageTemplateEndingOverlayPageCount >= 0 && page > (pageCount - pageTemplateEndingOverlayPageCount))
                    {
                        // Ending overlays are aligned with the last pages. With 5 original pages
                        // and a 2-page template, pages 4 and 5 get template pages 1 and 2 (4 - 5 +
                        // 2 = 1). A template longer than the body fails the first test and is not
                        // used at all, and a page inside both ranges gets both overlays.
                        AjoutePageSuperposée(document, pdfWriter, false, pdfTemplateEndingOverlayPageReader, page - pageCount + pageTemplateEndingOverlayPageCount, (bHasPageTemplateBackgroundPageContent && showTemplateBackgroundOnEndingPage == true) ? pdfTemplateBackgroundPageReader : null, 1, fieldValues);
                        bAjoutedOverlayPage = true;
                    }

                    // Pages with neither a header nor an ending overlay get background page 1
                    // drawn directly on top, with no further template.
                    if (bAjoutedOverlayPage == false)
                    {
                        if (bHasPageTemplateBackgroundPageContent == true)
                        {
                            AjoutePageSuperposée(document, pdfWriter, false, pdfTemplateBackgroundPageReader, 1, null, 0, fieldValues);
                        }
                    }
                }

                // Ajoute la dernière page
                if (pageTemplateLastPageCount > 0)
                {
                    // Trailing template pages follow the whole body, each on a new page, with the
                    // background drawn over them when showTemplateBackgroundOnEndingPage is true.
                    for (int p = 1; p < pageTemplateLastPageCount + 1; p++)
                    {
                        AjoutePageSuperposée(document, pdfWriter, true, pdfTemplateLastPageReader, p, (bHasPageTemplateBackgroundPageContent && showTemplateBackgroundOnEndingPage == true) ? pdfTemplateBackgroundPageReader : null, 1, fieldValues);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Une erreur est survenue lors de l'insertion d'une page dans le document cible.", ex);
            }

            // Readers are closed before the document; the temporary file is complete only after
            // document.Close, which the second pass depends on.
            pdfOriginalReader.Close();

            if (pdfTemplateFirstPageReader != null)
            {
                pdfTemplateFirstPageReader.Close();
            }

            if (pdfTemplateBeginingOverlayPageReader != null)
            {
                pdfTemplateBeginingOverlayPageReader.Close();
            }

            if (pdfTemplateEndingOverlayPageReader != null)
            {
                pdfTemplateEndingOverlayPageReader.Close();
            }

            if (pdfTemplateLastPageReader != null)
            {
                pdfTemplateLastPageReader.Close();
            }

            if (pdfTemplateBackgroundPageReader != null)
            {
                pdfTemplateBackgroundPageReader.Close();
            }

            if (document != null)
            {
                document.Close();
            }

            // save
            try
            {
                // The variable is reused for a reader on the temporary file, and the stamper
                // writes into destinationFile, so field edits apply to the styled result rather
                // than to the input bytes.
                pdfOriginalReader = new PdfReader(tempFile);
                PdfStamper stamper = new PdfStamper(pdfOriginalReader, new FileStream(destinationFile, FileMode.Create) );

                if (pdfOriginalReader.AcroForm != null)
                {
                    // Field names here are those of the temporary file, which CopyAcroForm built
                    // as a reader hash code, an underscore and the source name.
                    foreach (iTextSharp.text.pdf.PrAcroForm.FieldInformation sourceField in pdfOriginalReader.AcroForm.Fields)
                    {
                        // Without editing, a non-empty value from fieldValues is written;
                        // otherwise a field whose current value is blank is set to a single space.
                        if (allowFieldEditing == false)
                        {
                            if (fieldValues != null && fieldValues.ContainsKey(sourceField.Name) && fieldValues[sourceField.Name] != null && fieldValues[sourceField.Name] as string != "")
                            {
                                stamper.AcroFields.SetField(sourceField.Name, fieldValues[sourceField.Name] as string, fieldValues[sourceField.Name] as string);
                            } 
                            else if (pdfOriginalReader.AcroFields.GetField(sourceField.Name).Trim() == "")
                            {
                                stamper.AcroFields.SetField(sourceField.Name, " ", " ");
                            }
                        }
                        else
                        {
                            // With editing allowed, every key present in fieldValues is written,
                            // even one holding an empty value; fields without a key keep their
                            // current value.
                            if (fieldValues != null && fieldValues.ContainsKey(sourceField.Name))
                            {
                                stamper.AcroFields.SetField(sourceField.Name, fieldValues[sourceField.Name] as string, fieldValues[sourceField.Name] as string);
                            }
                        }
                    }
                }
                // Flattening turns the fields into page content when editing is not allowed and
                // leaves them interactive otherwise.
                stamper.FormFlattening = !allowFieldEditing;


                
                stamper.Close();
                pdfOriginalReader.Close();

                // A failure to remove the temporary file is ignored, so the styled output still
                // counts as a success.
                try
                {
                    File.Delete(tempFile);
                }
                catch
                { }
            }
            catch (Exception ex)
            {
                throw new Exception("Une erreur est survenue lors de l'édition des formulaires du document.", ex);
            }
        }

        /// <summary>
        /// Copies originalFile to a new destinationFile, redrawing every page, and paints a white
        /// band hiderSize points thick along one edge of the chosen pages, offset points in from
        /// that edge. An int.MinValue for hiderSize or offset stands for 60 and 0 respectively. The
        /// destination must not exist yet.
        /// </summary>
        public static void InsertSignatureHider(string originalFile, string destinationFile, int hiderSize, int offset, PdfUtil.Position hiderPosition, int[] pageNumbers)
        {
            if (hiderSize == int.MinValue)
                hiderSize = 60;

            if (offset == int.MinValue)
                offset = 0;

            Document document = null;
            PdfWriter pdfWriter = null;
            PdfReader pdfOriginalReader = null;

            if (File.Exists(destinationFile))
            {
                throw new Exception("Le fichier cible \"" + destinationFile + "\"existe déjà.");
            }

            try
            {
                pdfOriginalReader = new PdfReader(originalFile);
            }
            catch (Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour le fichier \"" + originalFile + "\".", ex);
            }

            try
            {
                document = new Document(pdfOriginalReader.GetPageSizeWithRotation(1));
                pdfWriter = PdfWriter.GetInstance(document, new FileStream(destinationFile, FileMode.Create));
                document.Open();
            }
            catch (Exception ex)
            {
                throw new Exception("Le document destination \"" + destinationFile + "\" n'a pas pu être créé.", ex);
            }

            int pageCount = pdfOriginalReader.NumberOfPages;

            try
            {
                // Ajout des pages standard
                PdfContentByte cb1 = pdfWriter.DirectContent;

                // Each page is imported as a template at the origin and its fields are rebuilt
                // before the band is drawn, so the band paints over the page's drawn content.
                for (int page = 1; page < pageCount + 1; page++)
                {
                    document.NewPage();

                    // Ajout du contenu de la page courante
                    PdfImportedPage page1 = pdfWriter.GetImportedPage(pdfOriginalReader, page);
                    cb1.AddTemplate(page1, 0, 0);

                    // Copie un PDF à la fois.
                    // acroform est un principe qui permet de sauvegarder les champs de formulaire
                    PrAcroForm formProvider = pdfOriginalReader.AcroForm;
                    if (formProvider != null)
                    {
                        CopyAcroForm(pdfWriter, pdfOriginalReader, page);
                    }

                    // Test si cette page doit recevoir un cache en fonction du paramétrage
                    // - si aucun numéro de page n'est fourni, alors on ajoute un cache sur toutes les pages
                    // - sinon on ajoute seulement un cache sur les pages fournies
                    if (pageNumbers == null || Array.IndexOf(pageNumbers, page) > -1)
                    {
                        // Ajout du cache-signature sur la page courante
                        float width = page1.Width;
                        float height = hiderSize;
                        float x = 0;
                        float y = offset;

                        // The starting case is Bottom: a full-width strip hiderSize high, placed
                        // offset above the bottom edge. Left and Right switch to a full-height
                        // strip hiderSize wide.
                        if (hiderPosition == PdfUtil.Position.Left || hiderPosition == PdfUtil.Position.Right)
                        {
                            width = hiderSize;
                            height = page1.Height;
                        }

                        if (hiderPosition == PdfUtil.Position.Left)
                        {
                            x = offset;
                            y = 0;
                        }
                        else if (hiderPosition == PdfUtil.Position.Top)
                        {
                            x = 0;
                            // Top measures from the upper edge. On an 842-point-high page with
                            // size 60 and offset 10, y = 842 - 10 - 60 = 772, so the strip covers
                            // 772 to 832.
                            y = (page1.Height - offset) - hiderSize;
                        }
                        else if (hiderPosition == PdfUtil.Position.Right)
                        {
                            // Right measures from the right edge. On a 595-point-wide page with
                            // size 60 and offset 10, x = 595 - 10 - 60 = 525.
                            x = page1.Width - offset - hiderSize;
                            y = 0;
                        }

                        // The band is a separate template filled white and placed at x, y over the
                        // imported page.
                        PdfTemplate greyBox = cb1.CreateTemplate(width, height);
                        greyBox.SetColorFill(iTextSharp.text.BaseColor.White);
                        greyBox.Rectangle(0, 0, width, height);
                        greyBox.Fill();
                        cb1.AddTemplate(greyBox, x, y);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Une erreur est survenue lors de l'insertion d'un cache-signature dans le document cible.", ex);
            }

            // Closing the document completes the destination file.
            pdfOriginalReader.Close();

            if (document != null)
            {
                document.Close();
            }
        }

        /// <summary>
        /// Counts the pages of a .tif or .tiff file with iTextSharp's TiffImage; a missing file or
        /// any other extension returns 0 instead of throwing. Any error, including the already
        /// wrapped open and close failures, is wrapped once more with a message naming the file.
        /// </summary>
        public static int GetNumberOfPagesInTiff(string TifFile)
		{
			try
			{
				if (!File.Exists(TifFile)
					|| Array.IndexOf<string>(tiffExtensions, Path.GetExtension(TifFile).ToLower()) == -1)
				{
					return 0;
				}

				RandomAccessFileOrArray fileStream = null;
				try
				{
					fileStream = new RandomAccessFileOrArray(TifFile);
				}
				catch (Exception ex)
				{
					throw new Exception("Impossible d'ouvrir le fichier " + TifFile, ex);
				}

				// The count is read from the opened source, which is then closed; a failure to
				// close is reported with its own message.
				int numberOfPages = TiffImage.GetNumberOfPages(fileStream);

				try
				{
					fileStream.Close();
				}
				catch (Exception ex)
				{
					throw new Exception("Erreur pendant la fermeture du fichier " + TifFile, ex);
				}

				return numberOfPages;
			}
			catch (Exception ex)
			{
				throw new Exception("Erreur pendant le comptage des pages de " + TifFile, ex);
			}
		}

        /// <summary>
        /// Converts every page of one TIFF into a new PDF, one A4 page per image, landscape when
        /// the image is wider than tall and portrait otherwise. It returns false without writing
        /// when the source is missing, does not have a TIFF extension, or when destinationFile
        /// already exists. A TIFF with no pages leaves the destination uncreated and still returns
        /// true.
        /// </summary>
        public static bool Tiff2Pdf(string sourceFilename, string destinationFile)
        {
            try 
            {
                if (   ! File.Exists(sourceFilename)
                    || Array.IndexOf<string>(tiffExtensions, Path.GetExtension(sourceFilename).ToLower()) == -1)
                {
                    return false;
                }

                if (File.Exists(destinationFile))
                {
                    return false;
                }

                RandomAccessFileOrArray fileStream = null;
                Document document = null;
                PdfWriter pdfWriter = null;
                try
                {
                    try
                    {
                        fileStream = new RandomAccessFileOrArray(sourceFilename);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Impossible d'ouvrir le fichier " + sourceFilename, ex);
                    }

                    PdfContentByte cb = null;
                    Rectangle rect = null;

                    int numberOfPages = TiffImage.GetNumberOfPages(fileStream);
                    for (int i = 0; i < numberOfPages; i++)
                    {
                        // TiffImage numbers pages from 1, while the loop counts from 0.
                        Image img = TiffImage.GetTiffImage(fileStream, i + 1);
                        rect = (img.Width > img.Height)
                            ? PageSize.A4.Rotate() : PageSize.A4;

                        // The first image sets the Document's page size, and the writer and output
                        // file are created only at this point, so no output exists until a page
                        // has been read.
                        if (i == 0)
                        {
                            document = new Document(rect);
                            try
                            {
                                // The folder is destinationFile with a backslash and the file name
                                // removed, so D:\out\scan.pdf gives D:\out, which is created when
                                // missing.
                                string folder = destinationFile.Replace("\\" + Path.GetFileName(destinationFile), "");
                                if (!Directory.Exists(folder))
                                {
                                    Directory.CreateDirectory(folder);
                                }

                                pdfWriter = PdfWriter.GetInstance(document, new FileStream(destinationFile, FileMode.CreateNew));
                            }
                            catch (DocumentException ex)
                            {
                                throw new Exception("Impossible d'obtenir une instance de PdfWriter", ex);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Impossible de créer le fichier PDF", ex);
                            }

                            document.Open();
                            cb = pdfWriter.DirectContent;
                        }
                        else
                        {
                            // SetPageSize applies to the page started next, so it must come before
                            // NewPage for each later image to get its own orientation.
                            document.SetPageSize(rect);
                            document.NewPage();
                        }

                        // The image is scaled to fit the page while keeping its proportions, then
                        // pinned to the top-left corner. PDF y grows upward, so y is the page
                        // height minus the scaled height.
                        img.ScaleToFit(document.PageSize.Width, document.PageSize.Height);
                        img.SetAbsolutePosition(0, document.PageSize.Height - img.ScaledHeight);
                        cb.AddImage(img);
                    }

                    try
                    {
                        fileStream.Close();
                        fileStream = null;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Erreur pendant la fermeture du fichier " + sourceFilename, ex);
                    }
                    // On success the document is closed and set to null so the finally does not
                    // close it a second time.
                    if (document != null)
                    {
                        try
                        {
                            document.Close();
                            document = null;
                        }
                        catch
                        { }
                    }
                }
                finally
                {
                    // Tentative de fermeture
                    if (fileStream != null)
                    {
                        // After a failure the finally closes whatever is still open: the TIFF
                        // source, the document, then the writer.
                        fileStream.Close();
                    }
                    if (document != null)
                    {
                        document.Close();
                    }
                    if (pdfWriter != null)
                    {
                        pdfWriter.Close();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Erreur pendant la conversion de " + sourceFilename, ex);
            }
        }

        /// <summary>
        /// Tentative de convertir un fichier tiff en pdf, un peu à la manière de Tiff2Pdf, mais en
        /// choisissant la première page et un nombre de pages.
        /// 
        /// Et pas de dossier cible.
        /// </summary>
        /// <param name="sourceFilename"></param>
        /// <param name="destinationFile"></param>
        /// <param name="pageDépart">La première page à convertir (1ère page = 1)</param>
        /// <param name="nombreDePages">
        /// Le nombre de pages à convertir
        /// A partir de pageDépart
        /// -1 pour aller jusqu'à la dernière page du Tiff
        /// </param>
        /// <returns></returns>
        public static bool Tiff2Pdf(string sourceFilename, string destinationFile, int pageDépart, int nombreDePages)
        {
            // Converts only a page range, starting at pageDépart counted from 1. An existing
            // destination never stops it: the name is replaced by FileUtil.IncrementFileName's
            // result until no file of that name exists. Returns false for a missing or non-TIFF
            // source.
            try 
            {
                if (   ! File.Exists(sourceFilename)
                    || Array.IndexOf<string>(tiffExtensions, Path.GetExtension(sourceFilename).ToLower()) == -1)
                {
                    return false;
                }
                while (File.Exists(destinationFile))
                {
                    destinationFile = FileUtil.IncrementFileName(destinationFile);
                }

                RandomAccessFileOrArray fileStream = null;
                Document document = null;
                PdfWriter pdfWriter = null;
                try
                {
                    try
                    {
                        fileStream = new RandomAccessFileOrArray(sourceFilename);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Impossible d'ouvrir le fichier " + sourceFilename, ex);
                    }

                    PdfContentByte cb = null;
                    Rectangle rect = null;

                    int numberOfPages = TiffImage.GetNumberOfPages(fileStream);
                    // A pageDépart beyond the last page closes the source and returns false
                    // without creating the destination.
                    if (pageDépart > numberOfPages)
                    {
                        fileStream.Close();
                        fileStream = null;
                        return false;
                    }
                    // firstPage is used instead of an i == 0 test because i starts at pageDépart -
                    // 1.
                    bool firstPage = true;
                    // The loop bound is the page count when nombreDePages is -1, and otherwise the
                    // smaller of the page count and pageDépart - 1 + nombreDePages. Example: 10
                    // pages, pageDépart 3 and nombreDePages 4 give i = 2..5, which are TIFF pages
                    // 3 to 6. pageDépart 9 with 5 pages requested stops at page 10.
                    for (int i = pageDépart - 1; i < (nombreDePages == -1 ? numberOfPages : Math.Min(numberOfPages, (pageDépart - 1) + nombreDePages)); i++)
                    {
                        Image img = TiffImage.GetTiffImage(fileStream, i + 1);
                        rect = (img.Width > img.Height)
                            ? PageSize.A4.Rotate() : PageSize.A4;

                        if (firstPage)
                        {
                            firstPage = false;
                            document = new Document(rect);
                            try
                            {
                                pdfWriter = PdfWriter.GetInstance(document, new FileStream(destinationFile, FileMode.CreateNew));
                            }
                            catch (DocumentException ex)
                            {
                                throw new Exception("Impossible d'obtenir une instance de PdfWriter", ex);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Impossible de créer le fichier PDF", ex);
                            }

                            document.Open();
                            cb = pdfWriter.DirectContent;
                        }
                        else
                        {
                            document.SetPageSize(rect);
                            document.NewPage();
                        }

                        img.ScaleToFit(document.PageSize.Width, document.PageSize.Height);
                        img.SetAbsolutePosition(0, document.PageSize.Height - img.ScaledHeight);
                        cb.AddImage(img);
                    }

                    // The inner finally closes the PDF even if closing the TIFF fails, and it
                    // nulls both references so the outer finally skips them.
                    try
                    {
                        // Fermeture du fichier Tiff
                        try
                        {
                            fileStream.Close();
                            fileStream = null;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Erreur pendant la fermeture du fichier " + sourceFilename, ex);
                        }
                    }
                    finally
                    {
                        // Fermeture du fichier Pdf
                        document.Close();
                        pdfWriter.Close();
                        document = null;
                        pdfWriter = null;
                    }
                }
                finally
                {
                    // Si problème, tentative de fermeture
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                    if (document != null)
                    {
                        document.Close();
                    }
                    if (pdfWriter != null)
                    {
                        pdfWriter.Close();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Erreur pendant la conversion de " + sourceFilename, ex);
            }
        }

        /// <summary>
        /// Concatenates every page of each existing .tif or .tiff in sourceFilenames, in array
        /// order, into one new PDF, with the same A4 orientation and top-left placement as
        /// Tiff2Pdf. Other names are skipped without error. The destination name is incremented
        /// until free, and the file is created by the first image; with no images at all nothing is
        /// written and true is returned.
        /// </summary>
        public static bool Tiffs2Pdf(string[] sourceFilenames, string destinationFile)
		{
			try
			{
                while (File.Exists(destinationFile))
                {
                    destinationFile = FileUtil.IncrementFileName(destinationFile);
				}

				Document document = null;
				PdfWriter pdfWriter = null;
				PdfContentByte cb = null;
				Rectangle rect = null;

				// firstPage spans all source files, so the document and writer are created once
				// and later files only add pages.
				bool firstPage = true;
				foreach (string sourceFilename in sourceFilenames)
				{
					if (File.Exists(sourceFilename)
						&& Array.IndexOf<string>(tiffExtensions, Path.GetExtension(sourceFilename).ToLower()) != -1)
					{
						RandomAccessFileOrArray fileStream = null;
						try
						{
							fileStream = new RandomAccessFileOrArray(sourceFilename);
						}
						catch (Exception ex)
						{
							throw new Exception("Impossible d'ouvrir le fichier " + sourceFilename, ex);
						}
						int numberOfPages = TiffImage.GetNumberOfPages(fileStream);
						for (int i = 0; i < numberOfPages; i++)
						{
							Image img = TiffImage.GetTiffImage(fileStream, i + 1);
							rect = (img.Width > img.Height)
								? PageSize.A4.Rotate() : PageSize.A4;

							if (firstPage)
							{
								firstPage = false;
								document = new Document(rect);
								try
								{
									pdfWriter = PdfWriter.GetInstance(document, new FileStream(destinationFile, FileMode.CreateNew));
								}
								catch (DocumentException ex)
								{
									throw new Exception("Impossible d'obtenir une instance de PdfWriter", ex);
								}
								catch (Exception ex)
								{
									throw new Exception("Impossible de créer le fichier PDF", ex);
								}

								document.Open();
								cb = pdfWriter.DirectContent;
							}
							else
							{
								document.SetPageSize(rect);
								document.NewPage();
							}
							img.ScaleToFit(document.PageSize.Width, document.PageSize.Height);
							img.SetAbsolutePosition(0, document.PageSize.Height - img.ScaledHeight);
							cb.AddImage(img);
						}
						try
						{
							fileStream.Close();
						}
						catch (Exception ex)
						{
							throw new Exception("Erreur pendant la fermeture du fichier " + sourceFilename, ex);
						}
					}
				}
				// Closing the document writes out the finished PDF.
				if (document != null)
				{
					document.Close();
				}

				return true;
			}
			catch (Exception ex)
			{
				throw new Exception("Erreur pendant la conversion TIF>PDF.", ex);
			}
		}

		/// <summary>
		/// Lower-case extensions accepted as TIFF. Callers lower-case the file's extension before
		/// the lookup, so .TIF also matches.
		/// </summary>
		private static string[] tiffExtensions = { ".tif", ".tiff" };

        /// <summary>
        /// Same as the overload below with no field values, so rebuilt fields keep the values read
        /// from the source.
        /// </summary>
        private static void AjoutePageSuperposée(Document document, PdfWriter writer, bool newPage, PdfReader reader, int pageNumber, PdfReader readerTemplate, int templatePageNumber)
        {
            AjoutePageSuperposée(document, writer, newPage, reader, pageNumber, readerTemplate, templatePageNumber, null);
        }

        /// <summary>
        /// Draws page pageNumber of reader on the writer's direct content, at the origin and
        /// unscaled, optionally on a new page, and rebuilds that page's form fields with
        /// fieldValues. When readerTemplate is given, its page templatePageNumber is then drawn
        /// over it. With newPage false, everything lands on the current page, which is how StylePDF
        /// stacks overlays on a body page.
        /// </summary>
        private static void AjoutePageSuperposée(Document document, PdfWriter writer, bool newPage, PdfReader reader, int pageNumber, PdfReader readerTemplate, int templatePageNumber, Hashtable fieldValues)
        {
            // Récupération d'une instance pour gérer les magasins.
            PdfContentByte storeContent = writer.DirectContent;

            // Nouvelle page de document ?
            if (newPage == true)
            {
                document.NewPage();
            }

            // Copie l'instance de la page dans le magasin.
            PdfImportedPage page = writer.GetImportedPage(reader, pageNumber);
            storeContent.AddTemplate(page, 0, 0);

            // Copie un PDF à la fois. acroform est un principe qui permet de sauvegarder
            // les champs de formulaire
            PrAcroForm formProvider = reader.AcroForm;
            // Fields are rebuilt only for readers that have a form, and only for the fields whose
            // first widget lies on pageNumber.
            if (formProvider != null)
            {
                CopyAcroForm(writer, reader, pageNumber, fieldValues);
            }

            // Ajout du template si défini
            if (readerTemplate != null)
            {
                // Copie l'instance du template dans le magasin.
                page = writer.GetImportedPage(readerTemplate, templatePageNumber);
                storeContent.AddTemplate(page, 0, 0);
            }
        }

        /// <summary>
        /// Paints a white band on the writer's current page using the same size, offset and edge
        /// rules as InsertSignatureHider, with the same int.MinValue defaults of 60 and 0. The page
        /// is imported only to read its width and height and is not drawn here, so the caller must
        /// already have drawn the page for the band to cover it.
        /// </summary>
        private static void AddSignatureHiderToPage(Document document, PdfWriter writer, PdfReader reader, int pageNumber, int hiderSize, int offset, PdfUtil.Position hiderPosition)
        {
            if (hiderSize == int.MinValue)
                hiderSize = 60;

            if (offset == int.MinValue)
                offset = 0;

            try
            {
                // Ajout du cache-signature sur la page courante
                PdfContentByte cb = writer.DirectContent;
                PdfImportedPage page = writer.GetImportedPage(reader, pageNumber);

                float width = page.Width;
                float height = hiderSize;
                float x = 0;
                float y = offset;

                if (hiderPosition == PdfUtil.Position.Left || hiderPosition == PdfUtil.Position.Right)
                {
                    width = hiderSize;
                    height = page.Height;
                }

                if (hiderPosition == PdfUtil.Position.Left)
                {
                    x = offset;
                    y = 0;
                }
                else if (hiderPosition == PdfUtil.Position.Top)
                {
                    x = 0;
                    y = (page.Height - offset) - hiderSize;
                }
                else if (hiderPosition == PdfUtil.Position.Right)
                {
                    x = page.Width - offset - hiderSize;
                    y = 0;
                }

                PdfTemplate greyBox = cb.CreateTemplate(width, height);
                greyBox.SetColorFill(iTextSharp.text.BaseColor.White);
                greyBox.Rectangle(0, 0, width, height);
                greyBox.Fill();
                cb.AddTemplate(greyBox, x, y);
            }
            catch (Exception ex)
            {
                throw new Exception("Une erreur est survenue lors de l'insertion d'un cache-signature dans le document cible.", ex);
            }
        }

        /// <summary>
        /// Rebuilds the fields with the values stored in the source.
        /// </summary>
        private static void CopyAcroForm(PdfWriter writer, PdfReader reader, int pageReader)
        {
            CopyAcroForm(writer, reader, pageReader, null);
        }

        /// <summary>
        /// Recreates in the writer's form every field of reader whose first widget lies on page
        /// pageReader. Each copy is a single-line text field at the source position, named from the
        /// reader's hash code, an underscore and the source name, so the same field name coming
        /// from two readers, such as an original and a template, yields distinct names. A
        /// fieldValues entry keyed by the source name replaces the value, and a non-string entry
        /// becomes null.
        /// </summary>
        private static void CopyAcroForm(PdfWriter writer, PdfReader reader, int pageReader, Hashtable fieldValues)
        {
            // récupération du formulaire en cours
            PdfAcroForm toAcroForm = writer.AcroForm;

            // Helvetica 12 is the font given to each new field; the source's /DA entry is copied
            // over from its widgets below.
            iTextSharp.text.pdf.BaseFont baseFontHelveticaNormal = FontFactory.GetFont("Helvetica", 12, Font.NORMAL).BaseFont;
            const float tailleDeChamIndéfnie = 12;

            foreach (iTextSharp.text.pdf.PrAcroForm.FieldInformation sourceField in reader.AcroForm.Fields)
            {
                // Récupération des informations sur le champ source
                AcroFields.Item item = reader.AcroFields.GetFieldItem(sourceField.Name);
                // Only the first page listed for the field is compared, so a field with widgets on
                // several pages is rebuilt only when pageReader is the page of its first widget.
                int pageNum = (int)item.Page[0];
                if (pageNum == pageReader)
                {
                    // Element 0 of the position array is not used; elements 1 to 4 are used as the
                    // lower-left and upper-right corners, as the Rectangle built further down
                    // shows.
                    float[] positionChamp = reader.AcroFields.GetFieldPositions(sourceField.Name);
                    string valeurChamp = reader.AcroFields.GetField(sourceField.Name);
                    string nomChamp = reader.GetHashCode().ToString() + "_" + sourceField.Name;

                    if (fieldValues != null && fieldValues.ContainsKey(sourceField.Name))
                    {
                        valeurChamp = fieldValues[sourceField.Name] as string;
                    }

                    // Création d'un champ
                    PdfFormField TextBox1 = toAcroForm.AddSingleLineTextField(nomChamp,
                        valeurChamp,
                        baseFontHelveticaNormal,
                        tailleDeChamIndéfnie,
                        positionChamp[1], // Point d'arrivée horizontal du champ
                        positionChamp[2], // Point d'arrivée vertical du champ
                        positionChamp[3], // Point de départ horizontal du champ
                        positionChamp[4]  // Point de départ vertical du champ
                    );

                    // Attribution d'un nom au nouveau champ
                    TextBox1.FieldName = nomChamp;

                    // Copie des attributs spécifiques du champ original
                    foreach (iTextSharp.text.pdf.PdfDictionary widget in item.Widgets)
                    {
                        // For each widget, these keys are read from the source widget and put on
                        // the new field, including /FT and /Ff, which define the field's type and
                        // flags. Each Put replaces any earlier value of the same key, so with
                        // several widgets the last widget's entries remain.
                        PdfName temp;
                        PdfObject tempObj;

                        temp = iTextSharp.text.pdf.PdfName.Da;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);

                        iTextSharp.text.pdf.PdfString da = (PdfString)tempObj;

                        temp = iTextSharp.text.pdf.PdfName.T;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);

                        temp = iTextSharp.text.pdf.PdfName.F;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);

                        temp = iTextSharp.text.pdf.PdfName.Ft;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);

                        temp = iTextSharp.text.pdf.PdfName.Ff;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);

                        temp = iTextSharp.text.pdf.PdfName.Subtype;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);

                        temp = iTextSharp.text.pdf.PdfName.TYPE;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);

                        temp = iTextSharp.text.pdf.PdfName.Border;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);

                        temp = iTextSharp.text.pdf.PdfName.Bs;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);

                        temp = iTextSharp.text.pdf.PdfName.As;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);

                        temp = iTextSharp.text.pdf.PdfName.Contents;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);

                        temp = iTextSharp.text.pdf.PdfName.V;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);

                        temp = iTextSharp.text.pdf.PdfName.Dv;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);

                        temp = iTextSharp.text.pdf.PdfName.Mk;
                        tempObj = widget.Get(temp);
                        TextBox1.Put(temp, tempObj);
                    }

                    // Création du widget contenant l'information du champ
                    iTextSharp.text.Rectangle rec = new iTextSharp.text.Rectangle(positionChamp[1], positionChamp[2], positionChamp[3], positionChamp[4]);
                    // The widget rectangle is set from the same position with no highlighting, and
                    // the value and default value are then written explicitly as valeurChamp.
                    TextBox1.SetWidget(rec, PdfAnnotation.HighlightNone);
                    TextBox1.SetHighlighting(PdfAnnotation.HighlightNone);

                    TextBox1.ValueAsString = valeurChamp;
                    TextBox1.DefaultValueAsString = valeurChamp;
                }
            }
        }

        /// <summary>
        /// Removes every page from beginPageNumber to EndPageNumber inclusive and keeps the others
        /// in order, reading from bytes when originalStream is not null and otherwise from
        /// pdfFilePath. Example with 6 pages and the bounds 2 and 4: pages 1, 5 and 6 remain. When
        /// EndPageNumber is below beginPageNumber, no page lies inside both bounds, so all pages
        /// are kept.
        /// </summary>
        private static byte[] DeletePagesInPDF(byte[] originalStream, string pdfFilePath, int beginPageNumber, int EndPageNumber)
        {
            Document document = null;
            PdfCopy pdfCopyProvider = null;
            PdfReader pdfPureader = null;
            try
            {
                // Création de notre l'instance de lecture depuis le stream.
                if (originalStream != null)
                    pdfPureader = new PdfReader(originalStream);
                else
                    pdfPureader = new PdfReader(pdfFilePath);
            }
            catch (Exception ex)
            {
                throw new Exception("Le lecteur n'a pas pu être créé pour le document.", ex);
            }
            // The temporary file is deleted and then recreated by the FileStream, which the using
            // block closes after the finally has closed the document and the copier.
            string destinationFile = Path.GetTempFileName();
            if (File.Exists(destinationFile))
                File.Delete(destinationFile);

            using (FileStream os = new FileStream(destinationFile, FileMode.Create))
            {
                try
                {
                    try
                    {
                        document = new Document(pdfPureader.GetPageSizeWithRotation(1));
                        pdfCopyProvider = new PdfCopy(document, os);
                        document.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Le writer n'a pas pu être créé.", ex);
                    }
                    int pageCount = pdfPureader.NumberOfPages;
                    for (int page = 1; page <= pageCount; page++)
                    {
                        if (page < beginPageNumber || page > EndPageNumber)
                        {
                            document.NewPage();
                            pdfCopyProvider.AddPage(pdfCopyProvider.GetImportedPage(pdfPureader, page));
                        }
                    }
                    if (pdfPureader.AcroForm != null)
                    {
                        // pour les rapports, l'erreur sur le acroform est un peu récurrent, on fait donc une fausse insertions des valeurs du acroform dans le rapport
                        try
                        {
                            pdfCopyProvider.CopyAcroForm(pdfPureader);
                        }
                        catch
                        { }
                    }
                }
                finally
                {
                    // Si problème, tentative de fermeture
                    try
                    {
                        // Closes are guarded one by one so that a failing document close does not
                        // prevent the copier's; the reader is closed last and unguarded.
                        if (document != null && document.IsOpen())
                            document.Close();
                    }
                    catch
                    { }
                    try
                    {
                        if (pdfCopyProvider != null)
                            pdfCopyProvider.Close();
                    }
                    catch
                    { }
                    pdfPureader.Close();
                }
            }

            // Reconstitution de l'objet final.
            if (originalStream != null)
            {
                // The whole temporary file becomes the returned array; it is read only after the
                // using block has released the stream.
                using (FileStream fs = new FileStream(destinationFile, FileMode.Open))
                {
                    fs.Position = 0;
                    byte[] bytes = new byte[fs.Length];
                    fs.Read(bytes, 0, bytes.Length);
                    return bytes;
                }
            }
            else
            {
                // The original file is overwritten by the trimmed copy, and null is returned.
                File.Copy(destinationFile, pdfFilePath, true);
                return null;
            }
        }

        /// <summary>
        /// Page edge for a signature band. Bottom has no branch of its own in the geometry code: it
        /// is the starting case, a full-width strip placed offset above the bottom edge.
        /// </summary>
        public enum Position
        {
            Top,
            Bottom,
            Left,
            Right
        }
    }
}

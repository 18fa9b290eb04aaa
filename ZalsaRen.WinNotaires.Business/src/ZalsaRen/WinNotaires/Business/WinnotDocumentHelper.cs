/*
 * Locates, extracts, saves, verifies and deletes documents kept inside per-dossier zip archives,
 * and copies or moves whole dossier archives for export and archiving. Most operations derive the
 * archive location from GetDocZipPath, which turns a one-letter prefix plus dossier, document and
 * sub-dossier numbers into a path. Documents pass through ParametresBDD.RepertoireTemporaire:
 * ExtractDocument writes a copy there, and SaveDocumentWinnot puts it back into the zip, checks it
 * by CRC and deletes the copy. A companion "_map.xml" left in that folder is moved by
 * SaveDataMapSecours into a DataHelper folder and read back by GetDataMapSecoursFromNameOfFile.
 * Failures surface as SerializationException, a false or null return, or a MessageBox, depending
 * on the method.
 */
using System;

using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;

using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common.Office;
using ZalsaRen.Common.Zip;

namespace ZalsaRen.WinNotaires.Business
{
    public class WinnotDocumentHelper
    {
        /// <summary>
        /// Prefixes A, D and Z share the dossier-archive logic, B maps to the dossier's "Y" archive
        /// and C to its "C" archive; any other prefix, or B or C with NumDos 0, yields an empty
        /// string. Example: prefix "D", NumDos 12, NumDoc 345, no sub-dossier, no old archive and
        /// NewZip set gives root\12\D0000000.345.
        /// </summary>
        public static string GetDocZipPath(String PrefixeDoc, Int64 NumDos, Int64 NumDoc, Int64 NumSousDos, String RepertoireRacine)
        {
            bool procedureAlone = false;

            // DocDossierDesarchiver passes the archive folder here, so the same layout rules are
            // applied under that root instead.
            if (String.IsNullOrEmpty(RepertoireRacine))
                RepertoireRacine = Path.Combine(ParametresBDD.RepertoireDesDonnees, "Dossiers"); ;

            string docZipPath = "";
            switch (PrefixeDoc)
            {
                case ("A"):
                case ("D"):
                case ("Z"):
                    {
                        // Old layout: one archive per dossier at the root, e.g. root\Z0000000.012
                        // for dossier 12.
                        string cheminZipAncien = Path.Combine(RepertoireRacine, GetDocumentName("Z", NumDos));
                        // New layout: a folder per dossier, an optional sub-folder per
                        // sub-dossier, and a separate archive named after each document; with
                        // NumDoc 0 the path stops at a folder.
                        string cheminZipNew = Path.Combine(RepertoireRacine, NumDos.ToString().Trim());

                        if (NumSousDos != 0)
                            cheminZipNew = Path.Combine(cheminZipNew, NumSousDos.ToString().Trim());

                        if (NumDoc != 0)
                            cheminZipNew = Path.Combine(cheminZipNew, GetDocumentName(PrefixeDoc, NumDoc));

                        // An existing old-style archive is used whatever NewZip says; the nested
                        // path is chosen only when that archive is absent and NewZip is set.
                        if (File.Exists(cheminZipAncien)) procedureAlone = false;
                        else procedureAlone = ParametresIni.NewZip;

                        docZipPath = procedureAlone ? cheminZipNew : cheminZipAncien;
                        break;
                    }
                case("B"):
                    {
                        if(NumDos != 0)
                            docZipPath = Path.Combine(RepertoireRacine, GetDocumentName("Y", NumDos));
                        break;
                    }
                case ("C"):
                    {
                        if (NumDos != 0)
                            docZipPath = Path.Combine(RepertoireRacine, GetDocumentName("C", NumDos));
                        break;
                    }
            }
            return docZipPath;
        }

        /// <summary>
        /// With NumDoc 0 this returns either the old Z archive file or the dossier folder
        /// root\NumDos, which is why the copy and delete helpers accept both files and directories.
        /// </summary>
        private static string GetDocZipPath(String PrefixeDoc, Int64 NumDos)
        {
            return GetDocZipPath(PrefixeDoc, NumDos, 0, 0, "");
        }

        public static bool DocDossierCopie(Int64 nNumDos, string sRepExport)
        {
            string sCheminZip;
            string sRepInZip;
            string sCheminDest;
            int nIndex;
            // Upper-cased so the search for "DOSSIERS\" ignores case; the destination path is
            // upper-case as a result.
            sCheminZip = GetDocZipPath("Z", nNumDos).ToUpper();
            sRepInZip = "DOSSIERS\\";
            sCheminDest = Path.Combine(sRepExport, sRepInZip);
            nIndex = sCheminZip.IndexOf(sRepInZip);
            // A result below 1 covers both a missing "DOSSIERS\" segment (-1) and one at the very
            // start of the path.
            if (nIndex < 1)
            {
                MessageBox.Show("Impossible de construire le répertoire de l'export à partir du dossier à exporter : " + sCheminZip.Trim());
                return false;
            }
            else
            {
                nIndex = nIndex + sRepInZip.Length;
                // Keeps the part after "DOSSIERS\": C:\DATA\DOSSIERS\Z0000000.012 exported to
                // E:\EXP becomes E:\EXP\DOSSIERS\Z0000000.012.
                sCheminDest = Path.Combine(sCheminDest, sCheminZip.Substring(nIndex));
            }
            return DocumentsCopie(sCheminZip, sCheminDest);
        }

        /// <summary>
        /// A file is copied over dest; a directory is mirrored recursively. Returns true whenever
        /// no exception is thrown, including when source exists neither as file nor as directory;
        /// copy errors propagate to the caller.
        /// </summary>
        private static bool DocumentsCopie(string source, string dest)
        {
            if (File.Exists(source))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                File.Copy(source, dest, true);
            }
            else if (Directory.Exists(source))
            {
                //create all of the directories
                Directory.CreateDirectory(dest);
                // Each sub-path is rebuilt by swapping the source prefix for dest, e.g. source
                // C:\D\12 and C:\D\12\3 give dest\3; this relies on source having no trailing
                // separator.
                foreach (string dirPath in Directory.GetDirectories(source, "*", SearchOption.AllDirectories))
                    Directory.CreateDirectory(dest + dirPath.Substring(source.Length));
                
                //copy all the files
                foreach (string newPath in Directory.GetFiles(source, "*.*", SearchOption.AllDirectories))
                    File.Copy(newPath, dest + newPath.Substring(source.Length),true);
            }
            return true;
        }

        /// <summary>
        /// Deletes a file, or otherwise a directory tree; any exception, including a path that
        /// exists as neither, becomes a false return plus a message box.
        /// </summary>
        private static bool DocumentsDelete(string sCheminDocs)
        {
            bool bReussite = true;
            try
            {
                if (File.Exists(sCheminDocs))
                    File.Delete(sCheminDocs);
                else
                    DeleteDirectory(sCheminDocs);
            }
            catch 
            {
                bReussite = false;
            }
            if (bReussite == false)
                MessageBox.Show("Impossible de supprimer " + sCheminDocs);
            return bReussite;
        }

        /// <summary>
        /// Children are removed depth-first before the folder itself; an IOException or
        /// UnauthorizedAccessException gets exactly one retry, and a second failure propagates.
        /// </summary>
        public static void DeleteDirectory(string path)
        {
            foreach (string dir in Directory.GetDirectories(path))
            {
                DeleteDirectory(dir);
            }

            try
            {
                Directory.Delete(path, true);
            }
            catch (IOException)
            {
                Directory.Delete(path, true);
            }
            catch (UnauthorizedAccessException)
            {
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// Copies the dossier's archive file or folder into cheminArchiv under its own last path
        /// component, then deletes the original from the data folder.
        /// </summary>
        public static bool DocDossierArchiver(Int64 nNumdos, String cheminArchiv)
        {
            string cheminZip;
            
            cheminZip = GetDocZipPath("Z", nNumdos);

            if (!DocumentsCopie(cheminZip, Path.Combine(cheminArchiv, Path.GetFileName(cheminZip))))
                return false;
            return DocumentsDelete(cheminZip);
        }

        public static bool DocDossierDesarchiver(Int64 nNumdos, string cheminArchiv)
        {
            string cheminZip;
            
            // The archive folder is the root here, so the old-versus-new layout choice depends on
            // what exists inside the archive folder.
            cheminZip = GetDocZipPath("Z", nNumdos, 0, 0, cheminArchiv);
                             
            // Restored into the standard Dossiers folder under the same name, then removed from
            // the archive location.
            if (!DocumentsCopie(cheminZip, Path.Combine(Path.Combine(ParametresBDD.RepertoireDesDonnees,"Dossiers"), Path.GetFileName(cheminZip))))
                return false;
            return DocumentsDelete(cheminZip);
        }

        /// <summary>
        /// Parses names such as "A0000000.345" and "Z0000000.012": the first character is the
        /// prefix and the rest, minus dots, the number, so this call gives GetDocZipPath("A", 12,
        /// 345, 345, ""). Non-numeric text makes Convert.ToInt64 throw.
        /// </summary>
        private static String GetZipPath(String filename, String zipsource)
        {
            string prefixe = "";
            Int64 zipsourceNumero = 0;
            Int64 filenameNumero = 0;
            Int64 sousDossier = 0;

            prefixe = filename.Substring(0, 1);
            filenameNumero = System.Convert.ToInt64(filename.Substring(1).Replace(".", ""));
            zipsourceNumero = System.Convert.ToInt64(zipsource.Substring(1).Replace(".", ""));

            // For acts the document number also serves as the sub-dossier number.
            if (prefixe == "A")
                sousDossier = filenameNumero;
            return GetDocZipPath(prefixe, zipsourceNumero, filenameNumero, sousDossier, "");
        }

        public static string GetDocumentName(string prefix, decimal num, string documentExtension)
        {
            return GetDocumentName(prefix, num) + "." + documentExtension;
        }

        /// <summary>
        /// Pads the number to ten digits and inserts a dot before the last three: "D" and 345 give
        /// "D0000000.345"; longer numbers are not truncated.
        /// </summary>
        public static string GetDocumentName(string prefix, decimal num)
        {
            string filename = prefix + num.ToString().PadLeft(10, '0');
            filename = filename.Insert(filename.Length - 3, ".");
            return filename;
        }

        /// <summary>
        /// The prefix is "A" when the trimmed file name starts with A in either case, otherwise
        /// "D". Every occurrence of the prefix and every dot is removed before conversion; any
        /// failure returns 0, with the ref values possibly already set. Example:
        /// C:\tmp\D0000000.345 gives 345.
        /// </summary>
        public static decimal GetNumeroFromDocumentName(string nameOfDocument, ref string prefix, ref string nameDocWithoutPath)
        {
            decimal num = 0;
            try
            {
                nameDocWithoutPath = Path.GetFileName(nameOfDocument);
                if (nameDocWithoutPath.ToUpper().Trim().StartsWith("A")) prefix = "A";
                else prefix = "D";

                String numero = nameDocWithoutPath.Replace(prefix, "").Replace(".", "");
                num = Convert.ToDecimal(numero);
            }catch(Exception){}
            return num;
        }

        /// <summary>
        /// Gives only the old-layout archive file name, with no folder and without checking the new
        /// layout.
        /// </summary>
        public static string GetDossierZip(decimal numero_de_dossier)
        {
            return GetDocumentName("Z", numero_de_dossier);
        }

    


        /// <summary>
        /// Only the copy in the temporary folder with the same file name is deleted; the archive is
        /// not touched.
        /// </summary>
        public static void DeleteExtractedDocument(string filename, string zipsource)
        {
            string fileInParameterRepTemporaire = Path.Combine(ParametresBDD.RepertoireTemporaire, Path.GetFileName(filename));
            if (File.Exists(fileInParameterRepTemporaire))
                File.Delete(fileInParameterRepTemporaire);
        }

        /// <summary>The document extracted from the file's archive under the standard root (048's requisition storage).</summary>
        public static string ExtractDocument(String prefixeDoc, Int64 numDos, Int64 numDoc, Int64 numSousDos)
        {
            return ExtractDocument(prefixeDoc, numDos, numDoc, numSousDos, "");
        }

        public static string ExtractDocument(String prefixeDoc, Int64 numDos, Int64 numDoc, Int64 numSousDos, String repertoireRacine)
        {
            // The temporary copy is named exactly like the zip entry, so extraction and saving
            // agree on the file name.
            string filenameInTemp = Path.Combine(ParametresBDD.RepertoireTemporaire, GetDocumentName(prefixeDoc, numDoc));
            string zipPath = GetDocZipPath(prefixeDoc, numDos, numDoc, numSousDos, repertoireRacine);

            try
            {
                // Any earlier copy is removed first so a stale file is never returned if
                // extraction does not write a new one.
                if (File.Exists(filenameInTemp))
                    File.Delete(filenameInTemp);
                // Returns the full path when ZipHelper reports success, null when it reports
                // failure; exceptions are wrapped with the file and archive names.
                if (ZipHelper.ExtractFileFromZip(zipPath, Path.GetDirectoryName(filenameInTemp), Path.GetFileName(filenameInTemp), ""))
                {
                    FileInfo fInfo = new FileInfo(filenameInTemp);
                    return fInfo.FullName;
                }
            }
            catch (Exception ex)
            {
                throw new SerializationException(String.Format("Erreur lors de l'extraction de {0} dans {1}", Path.GetFileName(filenameInTemp), zipPath), ex);
            }
            return null;
        }

        /// <summary>
        /// Adds the given file to the given archive, then finds the dossier through Acte for prefix
        /// A or DocaAct otherwise, so SaveDataMapSecours can move the matching map file. The source
        /// file is deleted after a successful add even when no number could be parsed; on failure
        /// it stays and false is returned.
        /// </summary>
        public static bool SaveDocumentWinnotWithChemin(string filename, string zipsource)
        {
            if (File.Exists(filename) && ZipHelper.AddFilesToZip(zipsource, filename))
            {
                decimal doc_dos_num = 0, doc_act_num = 0, doc_num = 0;
                String prefixeDoc = String.Empty;
                String nameDocWithoutPath = String.Empty;
                doc_num = GetNumeroFromDocumentName(filename, ref prefixeDoc, ref nameDocWithoutPath);
                if (doc_num > 0)
                {
                    if (prefixeDoc == "A")
                    {
                        Acte act = Acte.GetActe(doc_num);
                        if (act != null && !String.IsNullOrEmpty(nameDocWithoutPath))
                        {
                            doc_dos_num = act.Dosnum;
                            doc_act_num = act.Num;                            
                        }
                    }
                    else
                    {
                        DocaAct d = DocaAct.GetDocaAct(doc_num);
                        if (d != null && !String.IsNullOrEmpty(nameDocWithoutPath))
                        {
                            doc_dos_num = d.DosNum;
                        }
                    }
                    // For acts the act number is passed as the sub-dossier argument; for other
                    // documents it stays 0, and the dossier number stays 0 when the lookup finds
                    // nothing.
                    WinnotDocumentHelper.SaveDataMapSecours(prefixeDoc, (Int64)doc_dos_num, (Int64)doc_num, (Int64)doc_act_num);
                }

                File.Delete(filename);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Steps run in order: create the archive folder, add the temporary copy, move its map
        /// file, verify by CRC, then delete the copy. A missing copy or a failed add throws; a CRC
        /// mismatch instead keeps the copy and tells the user where it is.
        /// </summary>
        public static bool SaveDocumentWinnot(String prefixeDoc, Int64 numDos, Int64 numDoc, Int64 numSousDos, String repertoireRacine)
        {
            string filenameInTemp = Path.Combine(ParametresBDD.RepertoireTemporaire, GetDocumentName(prefixeDoc, numDoc));
            string zipPath = GetDocZipPath(prefixeDoc, numDos, numDoc, numSousDos, repertoireRacine);
            string message = "1-début sauvegarde";
            bool sauvegardeOk = false;

            try
            {
                // message is updated before each step so the wrapped exception reports which step
                // failed.
                message = "2-création dossier " + Path.GetDirectoryName(zipPath);
                if (!Directory.Exists(Path.GetDirectoryName(zipPath)))
                    Directory.CreateDirectory(Path.GetDirectoryName(zipPath));

                message = "3-enregistrement de " + filenameInTemp + " dans " + zipPath;
                if (File.Exists(filenameInTemp))
                {
                    if (ZipHelper.AddFilesToZip(zipPath, filenameInTemp))
                    {
                        sauvegardeOk = true;

                        // The map file is moved only after the document itself has been stored.
                        SaveDataMapSecours(prefixeDoc, numDos, numDoc, numSousDos);
                    }
                    else
                        throw new SerializationException("Impossible d'ajouter le fichier " + filenameInTemp + " dans " + zipPath);
                }
                else
                    throw new SerializationException("Le fichier " + filenameInTemp + " n'existe pas.");
            }
            catch (Exception ex)
            {
                throw new SerializationException(message + "\r\nErreur lors de la sauvegarde de " + Path.GetFileName(filenameInTemp) + " dans " + zipPath + "\r\n" + ex.Message, ex);
            }

            if (sauvegardeOk)
            {
                // Verification recomputes the archive path and compares CRCs; its result alone
                // decides whether the temporary copy is deleted.
                sauvegardeOk = VerifieVersionFileInZip(prefixeDoc, numDos, numDoc, numSousDos, repertoireRacine, filenameInTemp);
            }

            if (sauvegardeOk)
            {
                try
                {
                    File.Delete(filenameInTemp);
                }
                catch (Exception ex) 
                {
                    MessageBox.Show("N'a pas pu supprimer le fichier " + filenameInTemp + "\r\n" + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("Le fichier semble ne pas avoir été intégré correctement dans votre logiciel, il est toujours disponible dans votre répertoire de travail " + filenameInTemp);
            } 

            return sauvegardeOk;
        }
        
        /// <summary>
        /// Compares the CRC stored in the zip entry with the CRC of the temporary file. Both start
        /// at 0 and stay 0 when the archive or file is absent or the zip read throws, so the result
        /// is true whenever the two values match, including when neither could be read.
        /// </summary>
        public static bool VerifieVersionFileInZip(String prefixeDoc, Int64 numDos, Int64 numDoc, Int64 numSousDos, String repertoireRacine, String fileTemporaire)
        {
            bool sauvegardeOk = false;
            Int32 crcfile = 0;
            Int32 crcfileInZip = 0;
            
            try
            {
                string filenameInZip = GetDocumentName(prefixeDoc, numDoc);
                string zipPath = GetDocZipPath(prefixeDoc, numDos, numDoc, numSousDos, repertoireRacine);
                if (File.Exists(zipPath))
                {
                    crcfileInZip = ZipHelper.GetCrcfromFileInZip(zipPath, filenameInZip, "");
                }
            }
            catch
            {
            }
            if (File.Exists(fileTemporaire))
                crcfile = ZipHelper.GetCrc32fromFile(fileTemporaire);

            if (crcfile == crcfileInZip)
            {
                sauvegardeOk = true;
            }
            return sauvegardeOk;
        }

        /// <summary>
        /// Removes the document's entry and, when the archive is left with no entries, deletes the
        /// archive file itself. Returns false when the archive does not exist or ZipHelper reports
        /// failure.
        /// </summary>
        public static bool DeleteDocumentWinnot(String prefixeDoc, Int64 numDos, Int64 numDoc, Int64 numSousDos, String repertoireRacine)
        {
            string filenameInZip = GetDocumentName(prefixeDoc, numDoc);
            string zipPath = GetDocZipPath(prefixeDoc, numDos, numDoc, numSousDos, repertoireRacine);
            bool isdeleted = false;
            try
            {
                if (File.Exists(zipPath))
                {
                    isdeleted = ZipHelper.DeleteFileFromZip(zipPath, filenameInZip, "");
                    if(isdeleted)
                        if(ZipHelper.ZipIsEmpty(zipPath))
                            File.Delete(zipPath);
                }
            }
            catch (Exception ex)
            {
                throw new SerializationException("Erreur lors de la suppression de " + Path.GetFileName(filenameInZip) + " dans " + zipPath, ex);
            }
            return isdeleted;
        }


        /// <summary>
        /// True only when the first node read is an XML declaration; parse errors give false. The
        /// FileStream is opened outside the try, so a missing file throws.
        /// </summary>
        private static bool IsXml(string filename)
        {
            bool test = false;
            using(FileStream fs = new FileStream(filename,FileMode.Open))
            {
                try
                {
                    XmlReader reader = XmlReader.Create(fs);
                    if (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.XmlDeclaration)
                            test = true;

                    }				
                }
                catch { }
            }
            return test;
        }

        public static string ConvertedToWord2003XmlDocument(string file)
        {
            return ConvertedToWord2003XmlDocument(file, false);
        }

        /// <summary>
        /// Returns the input path unchanged when it already starts with an XML declaration and
        /// force is false; otherwise asks Word to save a Word 2003 XML copy at file + ".xml" and
        /// returns that path, or null when no valid XML results.
        /// </summary>
        public static string ConvertedToWord2003XmlDocument(string file, Boolean force)
        {
            if (String.IsNullOrEmpty(file))
                return null;
            if (force || !IsXml(file))
            {
                WordApplication application = WordApplication.GetApplication();
                if (application != null)
                {
                    application.Minimize();
                    WordDocument document = application.OpenDocument(file);
                    if (document != null)
                    {
                        // A ".wal" lock file sits beside the document while it is saved; the first
                        // delete clears any leftover lock from an earlier run.
                        string verrouille = file + ".wal";
                        File.Delete(verrouille);
                        File.WriteAllText(verrouille, "Verrou pour eviter la remontée de variables dans MSWAppBar");
                        file += ".xml";
                        if (!document.SaveDocumentAsXml2003(file))
                            file = null;
                        File.Delete(verrouille);
                        document.Close();
                    }
                    application.Quit();
                }				
                // Also covers Word being unavailable: file is then still the original, which fails
                // the XML check unless it was already XML.
                if (String.IsNullOrEmpty(file) || !IsXml(file))
                    return null;
            }
            return file;
        }

        public static string ExtractWord2003XmlDocument(String prefixeDoc, Int64 numDos, Int64 numDoc, Int64 numSousDos)
        {
            // A null result from extraction is passed on and turned into null by the empty-path
            // check.
            return WinnotDocumentHelper.ConvertedToWord2003XmlDocument(WinnotDocumentHelper.ExtractDocument(prefixeDoc, numDos, numDoc, numSousDos, ""));
        }

        public static void SaveDataMapSecours(String prefixeDoc, Int64 numDos, Int64 numDoc, Int64 numSousDos)
        {
            try
            {
                string filenameInTemp = Path.Combine(ParametresBDD.RepertoireTemporaire, GetDocumentName(prefixeDoc, numDoc)) + "_map.xml";

                if (File.Exists(filenameInTemp))
                {
                    string nameOnly = Path.GetFileName(filenameInTemp);
                    string filenameRepSous = Path.Combine(DataHelper.GetPathAndCreateItIfNotExists(numDos, numSousDos), nameOnly);

                    // The copy and the deletion of the temporary map happen only when the folder
                    // returned by DataHelper exists.
                    if (Directory.Exists(Path.GetDirectoryName(filenameRepSous)))
                    {
                        File.Copy(filenameInTemp, filenameRepSous, true);
                        File.Delete(filenameInTemp);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reads back the map saved by SaveDataMapSecours: actnum selects the sub-folder when
        /// positive, otherwise folder 0. Returns an empty string when the name is empty, dosnum is
        /// not positive, the file is absent or any error occurs.
        /// </summary>
        public static string GetDataMapSecoursFromNameOfFile(String nameDocWithoutPath, decimal dosnum, decimal actnum)
        {
            string secoursXmlString = String.Empty;
            try
            {
                if (!String.IsNullOrEmpty(nameDocWithoutPath) && dosnum > 0)
                {
                    string secoursXmlFile = String.Empty;
                    if (actnum > 0)
                    {
                        secoursXmlFile = Path.Combine(DataHelper.GetPathAndCreateItIfNotExists(dosnum, actnum), nameDocWithoutPath + "_map.XML");
                    }
                    else
                    {
                        secoursXmlFile = Path.Combine(DataHelper.GetPathAndCreateItIfNotExists(dosnum, 0), nameDocWithoutPath + "_map.XML");
                    }
                    if (File.Exists(secoursXmlFile))
                    {
                        secoursXmlString = File.ReadAllText(secoursXmlFile);
                    }
                }
            }catch(Exception){}
            return secoursXmlString;
        }
    }
}

/*
 * Manages a GED document store held in the GEDFOLDS, GEDDOCS and GEDLINKS tables plus files under
 * ParametresBDD.GEDDocumentsPath. It finds or creates folders, copies files into numbered
 * subfolders and links them to a folder, and deletes documents together with their links and
 * stored file. AfcNext supplies the random ids for folders, documents and links. It returns one
 * less than a free id, so each caller adds one back. All SQL is built as text, with string values
 * passed through CleanSql and dates through SqlDate.
 */
using Ralbenex.Common.Data;
namespace Ralbenex.WinNotaires.Business.Ged
{
    using System;
    using System.IO;
    using System.Text;
    using Ralbenex.Common;
    using Ralbenex.WinNotaires.Data;

    public class QuavodexGedXTools
    {
        /// <summary>
        /// Deletes the GEDDOCS row first, then its GEDLINKS rows, and removes the stored file only
        /// after both succeed. The docged row on the main connection is removed whenever the
        /// GEDDOCS delete succeeds, even if the links delete fails. A numeroDocument of 0 or less
        /// leaves docged untouched.
        /// </summary>
        public void DeleteDocument(int DocumentID, decimal numeroDocument = 0)
        {
            StringBuilder sbDocID = new StringBuilder();
            sbDocID.AppendFormat("{0}", DocumentID);

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("SELECT DocPath FROM GEDDOCS WHERE DocumentID = {0}", DocumentID);
            // The path is read before the delete because the row holding it is gone afterwards.
            string[][] ged = WinnotDB.GedConnection.QueryValues(sb.ToString());
            string result = string.Empty;

            // Unless exactly one row comes back, result stays empty and no file is deleted.
            if (ged.Length == 1)
            {
                result = ged[0][0];
            }

            StringBuilder sbQuery = new StringBuilder();
            sbQuery.AppendFormat("DELETE FROM GEDDOCS WHERE DocumentID = {0}", DocumentID);
            if (WinnotDB.GedConnection.ExecuteSQL(sbQuery.ToString()))
            {
                StringBuilder sb2 = new StringBuilder();
                sb2.AppendFormat("DELETE FROM GEDLINKS WHERE DocID = {0}", DocumentID);
                if (WinnotDB.GedConnection.ExecuteSQL(sb2.ToString()))
                {
                    if (!string.IsNullOrEmpty(result))
                    {
                        // DocPath is stored relative to the GED root, as AddDocument writes it, so
                        // it is joined to GEDDocumentsPath here.
                        string filePath = Path.Combine(ParametresBDD.GEDDocumentsPath, result);
                        // The count is taken after the links delete above, and the file goes only
                        // when no link for this document is left.
                        decimal cpt = WinnotDB.GedConnection.ExecuteScalarSQL("SELECT COUNT(*) FROM GEDLINKS WHERE DocID = " + DocumentID);
                        if (cpt == 0)
                        {
                            try
                            {
                                File.Delete(filePath);
                            }
                            catch (Exception e)
                            {
                                // A failed file delete is logged and swallowed, so the database
                                // rows stay deleted and no exception reaches the caller.
                                Console.WriteLine(e);
                                Common.Log.Write("Ged: Impossible de supprimer le fichier :" + filePath, e, LogType.error);
                            }
                        }
                    }
                }
                if (numeroDocument > 0)
                {
                    StringBuilder sb3 = new StringBuilder();
                    sb3.AppendFormat("DELETE FROM docged WHERE ged_id = {0} and doc_num = {1}", DocumentID, numeroDocument);
                    WinnotDB._connection.ExecuteSQL(sb3.ToString());
                }
            }
        }

        /// <summary>
        /// Looks up a folder by the non-empty ones of Produit, Table and PublicID, joined with AND.
        /// It inserts a new folder when nothing matches or when all three are empty. Titre is only
        /// written on insert and is never searched. Throws if the insert fails.
        /// </summary>
        public int CreateOrGetFolderID(string Produit, string Table, string Titre, string PublicID)
        {
            StringBuilder sbQuery = new StringBuilder();
            if (!string.IsNullOrEmpty(Produit))
                AjouterRequete(ref sbQuery, "Produit = '" + CleanSql(Produit) + "'");
            if (!string.IsNullOrEmpty(Table))
                AjouterRequete(ref sbQuery, "IDTable = '" + CleanSql(Table) + "'");
            if (!string.IsNullOrEmpty(PublicID))
                AjouterRequete(ref sbQuery, "VAL(PublicID) = VAL('" + CleanSql(PublicID) + "')");
            int ID = 0;
            bool Chercher = false;
            if (!string.IsNullOrEmpty(sbQuery.ToString()))
            {
                string sql = "SELECT FolderID FROM GEDFOLDS WHERE " + sbQuery.ToString();
                ID = (int)WinnotDB.GedConnection.ExecuteScalarSQL(sql);
                // Ids made since 2021 no longer fit a positive int (see AfcNext) and read back
                // negative; only 0 means that no folder was found.
                if (ID != 0)
                    Chercher = true;
            }
            if (!Chercher)
            {
                // AfcNext returns one less than the id it found free, so adding one gives the
                // checked id back.
                int myFolderID = AfcNext("FolderID", "GEDFOLDS") + 1;
                string sInsert = string.Format("INSERT INTO GEDFOLDS (FolderID,DateCreat,DateModif,PublicID,IDTable,Produit,Titre) VALUES ({0},{1},{2},'{3}','{4}','{5}','{6}')",
                myFolderID,
                SqlDate(DateTime.Now),
                SqlDate(DateTime.Now),
                CleanSql(PublicID),CleanSql(Table),CleanSql(Produit),CleanSql(Titre));
                if (WinnotDB.GedConnection.ExecuteSQL(sInsert))
                    ID = myFolderID;
                else
                    throw new Exception("Echec de la requete : \r\n" + sInsert);
                return ID;
            }
            else
                return ID;
        }

        /// <summary>
        /// Copies the file into the GED store, then inserts its GedDocs row and a GedLinks row to
        /// FolderID. Returns the new document id, or 0 if either insert fails.
        /// </summary>
        public int AddDocument(string FilePath, int FolderID)
        {
            int DocumentID = AfcNext("DocumentID", "GedDocs") + 1;
            // The upper bits of the id pick the subfolder and the low 20 bits prefix the file
            // name. With n0 = 2405 the id's upper bits read -1692 after the arithmetic shift, so
            // the folder is named -1691. A random part of 1234 then gives (1234)report.pdf inside
            // it.
            int myLow21 = (DocumentID >> 20) + 1;
            string myDir = myLow21.ToString();
            string nLow20 = ((DocumentID & 0xFFFFF)).ToString();
            string myPath = Path.Combine(ParametresBDD.GEDDocumentsPath, myDir);
            if (!Directory.Exists(myPath))
                Directory.CreateDirectory(myPath);
            string fileTitle = Path.GetFileNameWithoutExtension(FilePath);
            // The extension is stored without its dot and in upper case, so .pdf becomes PDF.
            string ext = Path.GetExtension(FilePath).Replace(".","").ToUpper();
            string myFullName = "(" + nLow20 + ")" + Path.GetFileName(FilePath);
            // The relative path dir\(n)name is what goes into DocPath. The absolute path is used
            // only for the copy.
            myFullName = Path.Combine(myDir, myFullName);
            string mySource = Path.Combine(ParametresBDD.GEDDocumentsPath, myFullName);
            File.Copy(FilePath,mySource);
            string sInsert = string.Format("INSERT INTO GedDocs (DocumentID,DocCreat,DocModif,DocTitre,DocComment,DocPath,DocExt) VALUES ({0},{1},{2},'{3}','{4}','{5}','{6}')",
            DocumentID,
            SqlDate(DateTime.Now),
            SqlDate(DateTime.Now),
            CleanSql(fileTitle),
            CleanSql(fileTitle),
            CleanSql(myFullName),
            CleanSql(ext));
            if (WinnotDB.GedConnection.ExecuteSQL(sInsert))
            {
                int LinkID = AfcNext("LinkID", "GedLinks") + 1;
                sInsert = string.Format("INSERT INTO GedLinks (LinkID,DocID,FolID) VALUES ({0},{1},{2})",
                    LinkID,
                    DocumentID,
                    FolderID);
                if (WinnotDB.GedConnection.ExecuteSQL(sInsert))
                    return DocumentID;
            }
            return 0;
        }

        /// <summary>
        /// Joins conditions with AND and puts none before the first one.
        /// </summary>
        private void AjouterRequete(ref StringBuilder sb, string part)
        {
            if (sb.Length > 0)
                sb.Append(" AND ");
            sb.Append(part);
        }

        /// <summary>
        /// Doubles single quotes and trims. Null or empty input is returned as is, and a null then
        /// formats as nothing between the quotes of the INSERT strings.
        /// </summary>
        private string CleanSql(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                return s.Replace("'", "''").Trim();
            }
            else
                return s;
        }

        private static string SqlDate(DateTime dt)
        {
            // Only the date is written. The time of day is dropped. A MySQL copy of the GED
            // tables takes a quoted ISO date.
            if (WinnotDB.GedConnection.DatabaseLanguage == DatabaseLanguage.MySql)
                return "'" + dt.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "'";
            // Other engines get a DATETIME call with the year, month and day as plain numbers.
            return "DATETIME(" + dt.Year + ","+ dt.Month + "," + dt.Day + ")";
        }

        /// <summary>
        /// Tries random candidates until one is absent from lpszChamp in lpszTable, with one query
        /// per try. n0 is the two-digit year times 100 plus the month.
        /// </summary>
        private static int AfcNext(string lpszChamp, string lpszTable)
        {
            long nNext = 0;
            DateTime dt = DateTime.Now;
            long n0 = ((dt.Year % 100) * 100) + dt.Month;

            while (true)
            {
                Guid g;
                g = Guid.NewGuid();
                byte[] b = g.ToByteArray();
                // Only the first four bytes of the GUID feed the candidate.
                int i1 = BitConverter.ToInt32(b, 0);
                short s1 = BitConverter.ToInt16(b, 4);
                short s2 = BitConverter.ToInt16(b, 6);
                byte[] b2 = new byte[8];
                Buffer.BlockCopy(b, 8, b2, 0, 8);

                nNext = Math.Abs(i1);
                // Keeps the low 20 bits of the random value and puts year-month minus one above
                // them. In May 2024, n0 is 2405, so the id is (2404 << 20) | random, kept to the
                // 32 bits that are stored.
                nNext = unchecked((int)(((n0 - 1) << 20) | (nNext & 1048575)));
                string query = string.Format("{0}", nNext);
                long number = (long)WinnotDB.GedConnection.ExecuteScalarSQL("SELECT " + lpszChamp + " FROM " + lpszTable + " WHERE " + lpszChamp + " = " + query);
                // A result of 0 is taken to mean no row holds this value, so the candidate is
                // free. Otherwise the loop draws again.
                if (number == 0)
                {
                    break;
                }
            }
            // Returns the free id minus one. Callers add one to get it back.
            return ((int)(nNext - 1));
        }
    }
}

/*
 * Reads document records from the notarial SQL Server database for three kinds of container: a
 * sub-folder, whose document tree is walked recursively, a building, or a person, both found
 * through a full-text search on the object name. Each row becomes a DocumentElement whose display
 * name is normalised and whose GetFilePath delegate resolves the physical file only when it is
 * invoked. Path resolution goes through the service API and falls back to a modulo-100 directory
 * layout on the file server. Building documents of type DEED or FSIG also get their attached
 * documents through a second query. In demo mode no connection is opened and the demo helpers
 * answer instead.
 */
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using VelveRel.Inot.BusinessEntities;
using VelveRel.Inot.Services;
using VelveRel.Inot.Tools;

namespace VelveRel.Inot
{
    public partial class dbINOTHelper
    {
        #region méthodes
        
        
        /// <summary>
        /// Récupérer des documents (facture) dans un sous-dossier
        /// </summary>
        /// <param name="subFolderId">Id du sous-dossier</param>
        /// <param name="filter">Filtre de type de document (SQL)</param>
        /// <param name="numf">Numéro du dossier</param>
        public List<DocumentElement> GetDocumentsOfFolderRecursive(uint subFolderId, string filter, uint numf)
        {
            // The service is captured once here so that the path delegate of every row, built
            // later in the mapper, uses this same instance.
            var svc = GetService;

            // In demo mode no connection is opened, and the demo data is returned as it is.
            if (dbINOTHelper.IsDemo)
            {
                return GetDocumentDataDemo("", filter);
            }

            // Connect returns null when the connection string is empty or opening fails, so the
            // method returns null instead of throwing.
            SqlConnection conn = Connect();
            if (conn == null) return null;
            SqlCommand command = conn.CreateCommand();

            // The anchor selects documents linked directly under the sub-folder, and the recursive
            // part walks the children of each found document, skipping titles starting with
            // REPERTOIRE and inheriting classeur from the parent when docDIRC is null. The sort
            // column concatenates the parent's sort with the child's type and id, so a child such
            // as "_123EDOC456" follows its parent "_123" under ORDER BY sort. The filter text is
            // inserted inside IN (...), so it has to be a list of quoted type codes such as
            // 'DEED','EDOC'.
            command.CommandText = @"with tree(id, nom, nomfichier, boid, forcePath, nature, classeur, created, modified, sort)
               as
               (
               select docObjId, case when docNDPA is null then docTITL else docTITL + ' ' + docNDPA end, docFINA, docBOId, docFSTP, docNATU, docDIRC, objDatCreation, objDatModified,
                    convert(nvarchar, case when docBOId in ('DEED','FSIG') then '_' else docBOId end + convert(nvarchar,docObjId))
               from tLink linFold 
			   --inner join tLink linFrot on linFold.linParentObjId = linFrot.linChildObjId and linFrot.linDetailId = 12
			   inner join tDocument on linFold.linChildObjId = docObjId inner join tObject on objId = linFold.linChildObjId
               where 
			   linFold.linParentObjId = @subFolderId -- ID DU SOUS-DOSSIER
			   --or 
			   --linFrot.linParentObjId = 20064307 -- ID DU DOSSIER
               
               UNION ALL
               
               select docObjId, case when docNDPA is null then docTITL else docTITL + ' ' + docNDPA end, docFINA , docBOId, docFSTP, docNATU, isnull(docDIRC, tree.classeur), objDatCreation, objDatModified,
                    convert(nvarchar,tree.sort+docBOId+convert(nvarchar,docObjId))
               from tLink 
			   inner join tree on tree.id = linParentObjId
			   inner join tObject on objId = linChildObjId
			   inner join tDocument on objId = docObjId
               where docTITL not like 'REPERTOIRE%' -- texte brut, on ignore les repertoire
               )

               select tree.*, traValue as typeNom from tree 
               inner join tTranslate on traForeignId = boid and traCulture = 'fr'
               where nomfichier is not null and boid in (" + filter + @")
               order by sort";
            // The uint id is sent as an int parameter.
            command.Parameters.AddWithValue("@subFolderId", (int)subFolderId);

            
            var docs = SafeRead(command, reader =>
            {
                // Upper-casing makes later comparisons with codes such as DEED independent of the
                // stored case.
                var typeFichier = reader["boid"].ToString().ToUpperInvariant();
                // Only the exact text "1" in docFSTP sets force; NULL or any other value leaves it
                // false.
                bool force = reader["forcePath"].ToString() == "1";
                // Nom joins the filename-safe title, which the query already extended with
                // docNDPA, to the extension of the stored file, e.g. title "Vente" and file
                // "A1.PDF" give "Vente.PDF".
                var result = new DocumentElement()
                {
                    DossierID = subFolderId,
                    Dossier = numf.ToString(),
                    OBJID = reader["id"].ToString(),
                    DateCreation = reader["created"] == DBNull.Value ? default(DateTime) : Convert.ToDateTime(reader["created"]),
                    DateModification = reader["modified"] == DBNull.Value ? default(DateTime) : Convert.ToDateTime(reader["modified"]),
                    NatureActe = reader["nature"].ToString(),
                    Nom = FileUtilities.GetSafeFilename(reader["nom"].ToString().Trim()) + Path.GetExtension(Convert.ToString(reader["nomfichier"])),
                    FileName = reader["nomfichier"].ToString(),
                    TypeFichier = typeFichier,
                    TypeName = reader["typeNom"].ToString(),
                    Classeur = reader["classeur"].ToString(),
                };

                var ele = result;
                // The order matters: a doubled extension is removed first, then slashes become
                // dashes, then INOT extensions become .doc, e.g. "PV1.ACT.ACT" gives "PV1.ACT",
                // then "PV1.doc".
                ele.Nom = TrimDoubleExtensions(ele.Nom);
                ele.Nom = ele.Nom.Replace("/", "-");
                ele.Nom = ManageInotExtensions(ele.Nom);
                // The lookup is deferred until the delegate is invoked, and it reads ele.FileName
                // at that moment. "F"/"FOLD" select the folder entity for the API.
                ele.GetFilePath = () => GetFilePath(svc, ele.FileName, "F", "FOLD", subFolderId, typeFichier, numf, force);

                return ele;
            }).ToList();

           
            // ToList above has already read every row, so disposing here does not cut the mapping
            // short.
            conn.Dispose();

            // An empty result is turned into null, so callers get null both on connection failure
            // and when nothing matches.
            if (docs.Any())
            {
                return docs;
            }

            return null;
        }

        /// <summary>
        /// Manage INOT extensions : transform to doc
        /// </summary>
        private string ManageInotExtensions(string nom)
        {
            // Null or empty names are returned untouched.
            if (string.IsNullOrEmpty(nom)) return nom;

            try
            {
                // Récupère l'extension du fichier
                var ext = Path.GetExtension(nom).ToLower().Replace(".", "");
                var basenom = Path.GetFileNameWithoutExtension(nom);

                // Extensions act, cr and any purely numeric one, such as "Note.12", are renamed to
                // .doc; every other extension is kept.
                if (ext == "act")
                    nom = basenom + ".doc";

                if (ext == "cr")
                    nom = basenom + ".doc";

                if (int.TryParse(ext, out var rtype))
                    nom = basenom + ".doc";

            }
            catch (Exception ex)
            {
                // On failure the warning is logged and the name is returned without any change.
                LogMgr.LogWarning(ex, $"ManageInotExtensions fail with nom={nom}");
            }

            return nom;
        }



        /// <summary>
        /// Supprime une extension en double
        /// </summary>
        private static string TrimDoubleExtensions(string nom)
        {
            //Exemple : PV001113.PDF.PDF
            if (nom.Length > 8)
            {
                //gestion double extension : supprimer la derniere : 
                //Exemple : PV001113.PDF.PDF
                var top = nom.Substring(nom.Length - 8);
                // The last 8 characters are split into two 4-character halves; for
                // "PV001113.PDF.PDF" both are ".PDF", so 4 characters are cut. The comparison is
                // case-sensitive, so ".pdf.PDF" is kept.
                if (top.Substring(0, 4) == top.Substring(4, 4))
                    nom = nom.Substring(0, nom.Length - 4);
            }

            //Exemple : PV001113.DOCX.DOCX
            if (nom.Length > 10)
            {
                //gestion double extension : supprimer la derniere : 
                //Exemple : PV001113.DOCX.DOCX
                var top = nom.Substring(nom.Length - 10);
                // The same check with 5-character halves handles ".DOCX.DOCX". It runs on the
                // possibly shortened name, and names of 10 characters or fewer skip it.
                if (top.Substring(0, 5) == top.Substring(5, 5))
                    nom = nom.Substring(0, nom.Length - 5);
            }

            return nom;

        }

        /// <summary>
        /// Connect to DB
        /// </summary>
        private SqlConnection Connect()
        {
            // An empty connection string yields null without any log entry.
            var cs = GetConnectionString();
            if (!string.IsNullOrEmpty(cs))
            {
                try
                {
                    var con = new Microsoft.Data.SqlClient.SqlConnection(cs);
                    // The connection is returned already open, and the caller owns it and disposes
                    // it.
                    con.Open();
                    return con;
                }
                catch (Exception ex)
                {
                    // Open failures are logged and turned into a null return.
                    LogMgr.LogError(ex, "Unable to connect to DB");
                }
            }

            return null;
        }

        /// <summary>
        /// Virtual hook that only logs a warning; derived classes can override it.
        /// </summary>
        protected virtual void CatchSqlException(Exception e)
        {
            LogMgr.LogWarning(e, "inot exception");
        }

        /// <summary>
        /// As an iterator, nothing runs until enumeration starts. The connection is opened at the
        /// first MoveNext and disposed only after the last row has been yielded.
        /// </summary>
        private IEnumerable<DocumentElement> GetDeedAttachedEDoc(iNotServices svc,
            string docType, uint numDossier, long? folderID, string folderName, string deed, string Filter)
        {
            // A zero business number yields an empty sequence without touching the database.
            if (numDossier == 0)//parfois docNUMD est à zero : cas du fichier WEB.LNG situé dans le repertoire PICHIER 
                yield break;

            SqlConnection conn = Connect();
            if (conn == null) yield break;

            // Selects the documents E linked as children of document A, where A has the given type
            // and id, restricted to the types listed in Filter. The left join to tTranslate lets
            // rows without a French label through; their TypeName then reads as an empty string.
            SqlCommand cmd = new SqlCommand(string.Format(@"select E.docObjId as DocID, E.docTITL as Titre,E.docFINA as Fichier,
           E.docBOId as TYPE, DOCBOID.traValue as TypeName,   E.docDDEM as DernierModif, E.docFSTP, doco.objDatCreation, doco.objDatModified 
            from tDocument A inner join tLink on linParentObjId = A.docObjId inner join tDocument E on linChildObjId = E.docObjId 
            INNER JOIN tObject AS doco ON E.docObjId = doco.objId left outer join tTranslate DOCBOID on DOCBOID.traForeignId = E.docBOId and DOCBOID.traCulture = 'fr'
                        where A.docBOId=@DocType  and A.docObjId =@SearchedValue and E.docBOId in ({0}) order by E.docBOId, E.docObjId ", Filter), conn);


            SqlParameter paramSearchValue = new SqlParameter();
            paramSearchValue.ParameterName = "@SearchedValue";
            // The deed id is sent as a string, and SQL Server converts it for the comparison with
            // docObjId.
            paramSearchValue.Value = string.Format("{0}", deed);
            cmd.Parameters.Add(paramSearchValue);

            SqlParameter paramDocType = new SqlParameter();
            paramDocType.ParameterName = "@DocType";
            // A null docType is sent as DBNull so that the parameter is still supplied.
            paramDocType.Value = (object)docType ?? DBNull.Value;
            cmd.Parameters.Add(paramDocType);

            var results = SafeRead(cmd, (reader) =>
            {
                var typeFichier = reader["TYPE"].ToString().ToUpperInvariant();
                bool force = reader["docFSTP"].ToString() == "1";
                var result = new DocumentElement
                {
                    DossierID = folderID,
                    Dossier = folderName,
                    OBJID = reader["DocID"].ToString(),
                    DateCreation = reader["objDatCreation"] == DBNull.Value ? default(DateTime) : Convert.ToDateTime(reader["objDatCreation"]),
                    DateModification = reader["objDatModified"] == DBNull.Value ? default(DateTime) : Convert.ToDateTime(reader["objDatModified"]),
                    NatureActe = string.Empty,
                    Nom = reader["Titre"].ToString(),
                    TypeFichier = typeFichier,
                    TypeName = reader["TypeName"].ToString(),
                    NatureDossier = string.Empty,
                };

                // Init repertoire racine des documents
                var ele = result;
                var fichier = reader["Fichier"].ToString();
                // The delegate uses DossierID.Value, so folderID must be non-null by the time the
                // path is requested.
                ele.GetFilePath = () => GetFilePath(svc, fichier, "F", "FOLD", ele.DossierID.Value, typeFichier,
                    numDossier, force);

                return result;
            });

            // The rows are yielded one by one, and the dispose below is reached only when the
            // caller enumerates to the end.
            foreach (var res in results)
            {
                yield return res;
            }

            conn.Dispose();
        }

        private KeyValuePair<string, bool> GetFilePath(iNotServices svc, string fichier, string entity, string boid, long objid, string documentBoid, uint numDossier, bool force)
        {
            var wassource = force;
            // The API may change force through ref, and it returns both the path and whether the
            // file exists.
            if (svc.API.GetSourcePath(fichier, entity, boid, objid, numDossier, documentBoid,
                ref force, out var docfilepath, out var fileexist))
            {
                return new KeyValuePair<string, bool>(docfilepath, fileexist);
            }
            else // si la methode de l'api ne fonctionne pas pour une raison ou pour une autre (ne devrait plus arriver, mais on sait jamais).
            {
                // The fallback builds the legacy modulo-100 path and checks existence on disk
                // itself.
                var docfilepath2 = GetDocumentFilePath(numDossier, documentBoid, fichier);
                return new KeyValuePair<string, bool>(docfilepath2, File.Exists(docfilepath2));
            }
        }

        /// <summary>
        /// Récupérer une liste de fichier dossier immobilier
        /// </summary>
        private List<DocumentElement> GetDocumentsBuilding(iNotServices svc, string searchValue, string filter)
        {
            // Demo mode returns the empty demo list.
            if (dbINOTHelper.IsDemo)
            {
                return GetDocumentsBuildingDemo(searchValue, filter);
            }

            var conn = Connect();
            if (conn == null) return null;

            int numDossier;
            // A numeric search also matches the building number through the extra OR clause, e.g.
            // "1542" matches immNUMI = 1542 as well as names.
            bool isNumericSearch = int.TryParse(searchValue, out numDossier);
            // The second link l2 joins each parent object of the document, so one document can
            // appear once per parent; parents with objStatus 9 are excluded.
            var cmd = new SqlCommand(@"select immNUMI as NumDossier ,I.immObjId as DossierID, o.objName as Dossier, 
            tDocument.docObjId as DocID,  docNATU as NatureActe,docTITL as Titre,docFINA as Fichier, docBOId as TYPE, 
            DOCBOID.traValue as TypeName, docDDEM as DernierModif ,  
            OBJBOID.traValue as NatureDossier, docFSTP, odoc.objDatCreation, odoc.objDatModified 
            from tDocument 
            inner join tObject odoc on odoc.objId = docObjId 
            inner join tLink on linChildObjId = docObjId 
            inner join tImmeuble as I on linParentObjId = immObjId  
            inner join tLink as l2 on l2.linChildObjId = docObjId 
            inner join tObject as o on l2.linParentObjId = o.objId 
            left outer join tTranslate DOCBOID on DOCBOID.traForeignId = docBOId and DOCBOID.traCulture = 'fr' 
            left outer join tTranslate OBJBOID on OBJBOID.traForeignId = o.objBOId and OBJBOID.traCulture = 'fr' 
            WHERE  o.objStatus <> 9 AND (contains(o.objUppercaseSearchingName, @SearchedValue) " + (isNumericSearch ? " OR immNUMI = @Numero " : " ") + ") order by Dossier, TYPE, DocID", conn);

            var paramSearchValue = new SqlParameter();
            paramSearchValue.ParameterName = "@SearchedValue";
            // The search text is reshaped for the CONTAINS full-text predicate.
            paramSearchValue.Value = ExplodeSearchForFullText(searchValue);
            cmd.Parameters.Add(paramSearchValue);

            paramSearchValue = new SqlParameter();
            paramSearchValue.ParameterName = "@Numero";
            paramSearchValue.Value = searchValue;
            // @Numero is always added, even when the query text does not reference it.
            cmd.Parameters.Add(paramSearchValue);

            var documents = SafeRead(cmd, (reader) =>
            {

                uint immObjID;
                // Rows whose ids don't parse as unsigned integers make the mapper return null
                // instead of an element.
                var gotInt = uint.TryParse(reader["DossierID"].ToString(), out immObjID);
                if (!gotInt) return null;

                uint numeroMetier;
                gotInt = uint.TryParse(reader["NumDossier"].ToString(), out numeroMetier);
                if (!gotInt) return null;

                var typeFichier = reader["TYPE"].ToString().ToUpperInvariant();
                bool force = reader["docFSTP"].ToString() == "1";

                var ele = new DocumentElement
                {
                    DossierID = reader["DossierID"] == DBNull.Value ? (uint?)null : Convert.ToUInt32(reader["DossierID"]),
                    Dossier = reader["Dossier"].ToString(),
                    OBJID = reader["DocID"].ToString(),
                    DateCreation = reader["objDatCreation"] == DBNull.Value ? default(DateTime) : Convert.ToDateTime(reader["objDatCreation"]),
                    DateModification = reader["objDatModified"] == DBNull.Value ? default(DateTime) : Convert.ToDateTime(reader["objDatModified"]),
                    NatureActe = reader["NatureActe"].ToString(),
                    Nom = reader["Titre"].ToString(),
                    TypeFichier = typeFichier,
                    TypeName = reader["TypeName"].ToString(),
                    NatureDossier = reader["NatureDossier"].ToString(),
                };
                
                var filename = reader["Fichier"].ToString();
                // "I"/"IMMO" select the building entity, and the business number, not the object
                // id, is passed as numDossier.
                ele.GetFilePath = () => GetFilePath(svc, filename, "I", "IMMO", ele.DossierID.Value, typeFichier, numeroMetier, force);

                // For deeds and signed files, the attached documents are read at once through
                // ToList, each with its own connection, using the same type filter.
                if (typeFichier == "DEED" || typeFichier == "FSIG")
                    ele.AttachedDocuments = GetDeedAttachedEDoc(svc, typeFichier, numeroMetier, ele.DossierID, ele.Dossier, ele.OBJID, filter).ToList();

                return ele;
            }).ToList();

            conn.Dispose();

            return documents;
        }

        /// <summary>
        /// Récupérer une liste de document dossier personne
        /// </summary>
        private List<DocumentElement> GetDocumentsPersons(iNotServices svc, string searchValue, string filter)
        {
            if (dbINOTHelper.IsDemo)
            {
                // This uses the building demo helper, which returns an empty list.
                return GetDocumentsBuildingDemo(searchValue, filter);
            }

            var conn = Connect();
            if (conn == null) return null;

            // Same shape as the building query, but it joins tPerson and has no numeric-number
            // alternative.
            var cmd = new SqlCommand(@"select perNUMP as NumDossier ,I.perObjId as DossierID, o.objName as Dossier, 
                tDocument.docObjId as DocID,  docNATU as NatureActe,docTITL as Titre,docFINA as Fichier, docBOId as TYPE, 
                DOCBOID.traValue as TypeName, docDDEM as DernierModif ,  
                OBJBOID.traValue as NatureDossier, docFSTP, odoc.objDatCreation, odoc.objDatModified 
                from tDocument 
                inner join tObject odoc on odoc.objId = docObjId 
                inner join tLink on linChildObjId = docObjId 
                inner join tPerson as I on linParentObjId = perObjId  
                inner join tLink as l2 on l2.linChildObjId = docObjId 
                inner join tObject as o on l2.linParentObjId = o.objId 
                left outer join tTranslate DOCBOID on DOCBOID.traForeignId = docBOId and DOCBOID.traCulture = 'fr' 
                left outer join tTranslate OBJBOID on OBJBOID.traForeignId = o.objBOId and OBJBOID.traCulture = 'fr' 
                WHERE  o.objStatus <> 9 AND (contains(o.objUppercaseSearchingName, @SearchedValue)  )
                order by Dossier, TYPE, DocID", conn);

            // Only the full-text parameter is needed here.
            cmd.Parameters.Add(new SqlParameter()
            {
                ParameterName = "@SearchedValue",
                Value = ExplodeSearchForFullText(searchValue)
            });

            // Rows with an unparseable id or business number are mapped to null, as in the
            // building search.
            var documents = SafeRead(cmd, (reader) =>
            {
                uint immObjID;
                var gotInt = uint.TryParse(reader["DossierID"].ToString(), out immObjID);
                if (!gotInt) return null;

                uint numeroMetier;
                gotInt = uint.TryParse(reader["NumDossier"].ToString(), out numeroMetier);
                if (!gotInt) return null;

                var typeFichier = reader["TYPE"].ToString().ToUpperInvariant();
                bool force = reader["docFSTP"].ToString() == "1";

                var ele = new DocumentElement
                {
                    DossierID = reader["DossierID"] == DBNull.Value ? (uint?)null : Convert.ToUInt32(reader["DossierID"]),
                    Dossier = reader["Dossier"].ToString(),
                    OBJID = reader["DocID"].ToString(),
                    DateCreation = reader["objDatCreation"] == DBNull.Value ? default(DateTime) : Convert.ToDateTime(reader["objDatCreation"]),
                    DateModification = reader["objDatModified"] == DBNull.Value ? default(DateTime) : Convert.ToDateTime(reader["objDatModified"]),
                    NatureActe = reader["NatureActe"].ToString(),
                    Nom = reader["Titre"].ToString(),
                    TypeFichier = typeFichier,
                    TypeName = reader["TypeName"].ToString(),
                    NatureDossier = reader["NatureDossier"].ToString(),
                };

                var filename = reader["Fichier"].ToString();
                // "P"/"PERS" select the person entity for the API.
                ele.GetFilePath = () => GetFilePath(svc, filename, "P", "PERS", ele.DossierID.Value, typeFichier, numeroMetier, force);

                return ele;
            }).ToList();

            conn.Dispose();

            return documents;
        }

        /// <summary>
        /// Chemin d'un document sur le serveur de fichiers (répertoire modulo 100)
        /// </summary>
        [Obsolete("Use inotservice.api")]
        private string GetDocumentFilePath(uint numDossier, string typeFichier, string filename)
        {
            string path;
            // Integer division rounds down to the hundred, e.g. 12345 / 100 * 100 = 12300.
            uint modulo = numDossier / 100 * 100;

            // EDOC files are tried in three places in order: the EDOC folder, the standard layout,
            // then the GED layout. If none exists, an error is logged and the last candidate is
            // returned.
            if (typeFichier == "EDOC")
            {
                path = string.Format("{0}\\{1}\\{2}", iNotEdocFolder, modulo, filename);
                if (!File.Exists(path))
                {
                    path = string.Format(documentPathFMT, FileServeur, modulo, filename);
                    if (!File.Exists(path))
                    {
                        path = string.Format(documentGEDPathFMT, FileServeur, modulo, filename);
                        if (!File.Exists(path))
                        {
                            typeFichier = FileNotFound;
                            LogMgr.LogError(string.Format("Fichier {0} introuvable correspond au dossier {1}  Répertoire Modulo 100 {2}", filename, numDossier, modulo));
                        }
                    }
                }
            }
            else
            {
                // For other types the standard layout is returned without checking it, and
                // GetFilePath checks existence afterwards.
                path = string.Format(documentPathFMT, FileServeur, modulo, filename);
            }

            return path;
        }

        private static List<DocumentElement> GetDocumentsBuildingDemo(string searchValue, string Filter)
        {
            // The demo data for both building and person searches is always an empty list.
            return new List<DocumentElement>();
        }

        #endregion
    }
}

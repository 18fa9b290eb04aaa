/*
 * Reads a notarial folder's documents from the tDocument, tLink, tObject and tFolder tables and
 * shapes them into FolderDetail, DocumentDetail and DocumentElement objects. When IsDemo is set,
 * fixed in-memory lists are returned instead. GetSubFolderDetail fills one folder by calling the
 * iterator readers once per enabled category. Each iterator opens its own connection through
 * Connect, yields nothing when that returns null, and reads rows only as the caller enumerates.
 * GetDocumentData runs a full-text search over folder names, then tries persons and then buildings
 * when that search finds nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Extensions.Logging;

using VelveRel.Inot.BusinessEntities;
using VelveRel.Inot.Services;
using System.Data;
using Microsoft.Data.SqlClient;

namespace VelveRel.Inot
{
    public partial class dbINOTHelper
    {
        /// <summary>
        /// Demo replacement for the mail lookup. It builds three fixed MailElement entries and
        /// keeps those whose Nom contains searchValue, ignoring case under the current culture.
        /// </summary>
        private static List<MailElement> GetMailsDataDemo(string searchValue)
        {
            var liste = new List<MailElement>();

            liste.Add(new MailElement()
            {
                Dossier = "20241647",
                Nature = "COURRIER",
                OBJID = "100142504",
                Nom = "COURIER PERCE NEIGE ",
                NomFichierCourt = "100142504.ACT"
            });

            liste.Add(new MailElement()
            {
                Dossier = "20039346",
                Nature = "COURRIER",
                OBJID = "10867209",
                Nom = "courrier MARTIN Claire",
                NomFichierCourt = "10867209.ACT"
            });
            liste.Add(new MailElement()
            {
                Dossier = "20260041",
                Nature = "COURRIER",
                OBJID = "100142508",
                Nom = "CourrierADJUDICATION PERCE NEIGE (SSION BERNARD)",
                NomFichierCourt = "100142508.ACT"
            });

            // A null or empty searchValue keeps all three entries. "perce" keeps the first and
            // third, because the match is a substring match on Nom.
            return liste.Where(d => string.IsNullOrEmpty(searchValue) || d.Nom.IndexOf(searchValue, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
        }

        /// <summary>
        /// Demo replacement for GetDocumentData. The filter argument is not applied, and only
        /// searchValue narrows the fixed list.
        /// </summary>
        private List<DocumentElement> GetDocumentDataDemo(string searchValue, string filter)
        {
            // Every demo Fichier path is built by formatting documentPathFMT with FileServeur,
            // this folder id and a file name.
            uint documentFolderId = 20297900;
            var liste = new List<DocumentElement>();

            liste.Add(new DocumentElement()
            {
                DossierID = 20297961,
                Dossier = "Compromis DURAND/LEROY (73)",
                OBJID = "20297984",
                NatureActe = "COMPROMIS",
                Nom = "COMPROMIS",
                Fichier = string.Format(documentPathFMT, FileServeur, documentFolderId, @"100456501.ACT"),
                TypeFichier = "DEED",
                TypeName = "ACTE",
                NatureDossier = "Dossier"
            });

            liste.Add(new DocumentElement()
            {
                DossierID = 20297961,
                Dossier = "Compromis DURAND/LEROY (73)",
                OBJID = "20323879",
                NatureActe = "ATTESTATION DE PROPRIETE",
                Nom = "ATTESTATION DE PROPRIETE",
                Fichier = string.Format(documentPathFMT, FileServeur, documentFolderId, @"100456502.ACT"),
                TypeFichier = "DEED",
                TypeName = "ACTE",
                NatureDossier = "Dossier"
            });
            liste.Add(new DocumentElement()
            {
                DossierID = 20297961,
                Dossier = "Compromis DURAND/LEROY (73)",
                OBJID = "20323178",
                NatureActe = "",
                Nom = "Etat des risques naturels et technologiques",
                Fichier = string.Format(documentPathFMT, FileServeur, documentFolderId, @"ERNT.pdf"),
                TypeFichier = "EDOC",
                TypeName = "eDocument",
                NatureDossier = "Dossier"
            });

            liste.Add(new DocumentElement()
            {
                DossierID = 20297961,
                Dossier = "Compromis DURAND/LEROY (73)",
                OBJID = "20325053",
                NatureActe = "",
                Nom = "Certificat d'urbanisme",
                Fichier = string.Format(documentPathFMT, FileServeur, documentFolderId, @"Certificat d'urbanisme.pdf"),
                TypeFichier = "EDOC",
                TypeName = "eDocument",
                NatureDossier = "Dossier"
            });

            // This entry takes the FileNotFound value as its TypeFichier instead of a type code.
            liste.Add(new DocumentElement()
            {
                DossierID = 20297961,
                Dossier = "Compromis DURAND/LEROY (73)",
                OBJID = "20298264",
                NatureActe = "",
                Nom = "Compromis DURAND/LEROY (73) (17/07/2013)",
                Fichier = string.Format(documentPathFMT, FileServeur, documentFolderId, @"d34faaa5-7933-4dfd-b385-17cfec288499.msg"),
                TypeFichier = FileNotFound,
                TypeName = "Courriel",
                NatureDossier = "Dossier"
            });
            liste.Add(new DocumentElement()
            {
                DossierID = 20297961,
                Dossier = "Compromis DURAND/LEROY (73)",
                OBJID = "20300301",
                NatureActe = "",
                Nom = "Acte de décès ",
                Fichier = string.Format(documentPathFMT, FileServeur, documentFolderId, @"20300301.CR"),
                TypeFichier = "MAIL",
                TypeName = "Courrier",
                NatureDossier = "Dossier"
            });
            liste.Add(new DocumentElement()
            {
                DossierID = 20297961,
                Dossier = "Compromis DURAND/LEROY (73)",
                OBJID = "20300302",
                NatureActe = "",
                Nom = "Acte de Naissance",
                Fichier = string.Format(documentPathFMT, FileServeur, documentFolderId, @"20300302.CR"),
                TypeFichier = "MAIL",
                TypeName = "Courrier",
                NatureDossier = "Dossier"
            });

            // Same filter as the mail demo: a case-insensitive substring match on Nom, with null
            // or empty keeping every entry.
            return liste.Where(d => string.IsNullOrEmpty(searchValue) || d.Nom.IndexOf(searchValue, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
        }

        #region Full Folder

        public FolderDetail GetSubFolderDetail(uint folObjId, string name, bool acte = true, bool courriels = true, bool edocs = true, bool courriers = true, bool comparants = true, bool immeubles = true)
        {
            var folder = new FolderDetail(folObjId, name);

            if (acte)
                folder.Actes.AddRange(GetSubDocsOfFolder(folObjId, "DEED,FSIG"));

            if (courriels)
                folder.Courriels.AddRange(GetDocsOfFolder(folObjId, "EMAI", false));

            if (edocs)
                folder.Edocuments.AddRange(GetDocsOfFolder(folObjId, "EDOC", false));

            if (courriers)
                folder.Courriers.AddRange(GetSubDocsOfFolder(folObjId, "MAIL"));

            if (comparants)
                folder.Comparants.AddRange(GetComparantsDocsOfFolder(folObjId, "P"));

            if (immeubles)
                folder.Immeubles.AddRange(GetComparantsDocsOfFolder(folObjId, "I"));

            return folder;
        }

        /// <summary>
        /// Yields each document whose docBOId is in the comma-separated boid list and that is
        /// linked directly under folObjId. When root is true, documents whose link has folObjId as
        /// root also match. The title joins docTITL and docNDPA with a space, and a null part
        /// becomes empty.
        /// </summary>
        public IEnumerable<DocumentDetail> GetDocsOfFolder(uint folObjId, string boid, bool root)
        {
            using (var conn = Connect())
            {
                if (conn == null)
                    yield break;

                using (var comm = conn.CreateCommand())
                {
                    // Two spots are filled before execution. {0} receives the optional root clause
                    // now, and the [BOID] token is replaced below once the parameter names exist.
                    comm.CommandText = String.Format(@"select dedoc.docObjId, isnull(docTITL, '') + ' ' + isnull(docNDPA, ''), dedoc.docFINA, dedoc.docBOId
from tDocument dedoc
inner join tLink dd on dd.linChildObjId = dedoc.docObjId
where dedoc.docBOId in( [BOID] ) and (dd.linParentObjId = @id {0})", (root ? "or dd.linRootObjId = @id" : ""));

                    comm.Parameters.AddWithValue("id", (int)folObjId);

                    // The i counter is shared by the lambda so that each code gets a distinct
                    // parameter name.
                    int i = 0;
                    StringBuilder boidREPLACE = new StringBuilder();
                    // Example: "DEED,FSIG" adds boid0=DEED and boid1=FSIG, and [BOID] becomes
                    // "@boid0,@boid1" once Trim removes the trailing comma. The codes are not
                    // trimmed, so spaces around them stay in the values.
                    boid.Split(',').ToList().ForEach(p =>
                    {
                        comm.Parameters.AddWithValue("boid" + i.ToString(), p);
                        boidREPLACE.Append("@boid" + i.ToString() + ",");
                        i++;
                    });
                    comm.CommandText = comm.CommandText.Replace("[BOID]", boidREPLACE.ToString().Trim(','));
                    using (var reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // docBOId of this row decides whether its linked mails are loaded.
                            string thisboid = reader[3].ToString();
                            var item = new DocumentDetail(
                                    Convert.ToInt32(reader[0]),
                                    reader[1].ToString(),
                                    reader[2].ToString(),
                                    thisboid, "D");

                            // For deeds and signature files, this reads their MAIL children with a
                            // nested call, which opens a second connection while this reader is
                            // still open. The recursion stops at one level because MAIL rows never
                            // match this test.
                            if (thisboid == "DEED" || thisboid == "FSIG")
                                item.Edocuments = GetDocsOfFolder(Convert.ToUInt32(reader[0]), "MAIL", false).ToList();

                            yield return item;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Yields documents of one boid anywhere under the root folObjId, matched through
        /// linRootObjId rather than the direct parent. Only rows with docSTAD equal to 30002 are
        /// returned. Every item is built with kind "D".
        /// </summary>
        public IEnumerable<DocumentDetail> GetEcaaseOfFolder(uint folObjId, string boid)
        {
            using (var conn = Connect())
            {
                if (conn == null)
                    yield break;

                using (var comm = conn.CreateCommand())
                {
                    comm.CommandText =
                        "select dedoc.docObjId, isnull(docTITL, '') + ' ' + isnull(docNDPA, ''), dedoc.docFINA, dedoc.docBOId\r\n"
                        + "from tDocument dedoc\r\n"
                        + "inner join tLink dd on dd.linChildObjId = dedoc.docObjId\r\n"
                        + "where dedoc.docBOId = @boid and dd.linRootObjId = @id and dedoc.docSTAD = 30002";


                    // This method uses explicit SqlParameter objects instead of AddWithValue. The
                    // names "id" and "boid" match the @id and @boid markers in the query.
                    var p = new SqlParameter();

                    p.ParameterName = "id";
                    p.Value = (int)folObjId;
                    comm.Parameters.Add(p);

                    p = new SqlParameter();
                    p.ParameterName = "boid";

                    p.Value = boid;
                    comm.Parameters.Add(p);

                    using (var reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            yield return new DocumentDetail(
                               Convert.ToInt32(reader[0]),
                               reader[1].ToString(),
                               reader[2].ToString(),
                               reader[3].ToString(), "D");

                        }
                    }

                }

            }

        }

        /// <summary>
        /// Yields one DocumentDetail per deed-like object of the given boid codes that is linked
        /// under folObjId. The outer joins return one row per linked document, restricted to the
        /// three linDetailId values, and a single row with null document columns when an object has
        /// none. Consecutive rows are folded into one parent.
        /// </summary>
        public IEnumerable<DocumentDetail> GetSubDocsOfFolder(uint folObjId, string boid)
        {
            DocumentDetail current = null;
            using (var conn = Connect())
            {
                if (conn == null)
                    yield break;

                using (var comm = conn.CreateCommand())
                {
                    // The [BOID] token is replaced below with one parameter per comma-separated
                    // code, the same way as in GetDocsOfFolder.
                    comm.CommandText = @"
select  deed.objId, deed.objName, deed.objBOEntId, dedoc.docObjId, dedoc.docTITL, dedoc.docFINA, dedoc.docBOId--, dd.*
from tObject deed
inner join tDocument ddeed on deed.objId = ddeed.docObjId
inner join tLink fd on fd.linChildObjId = deed.objId
left outer join tLink dd on dd.linParentObjId = deed.objId and (dd.linDetailId = 31003 or dd.linDetailId = 31100 or dd.linDetailId = 31005)
left outer join tDocument dedoc on dd.linChildObjId = dedoc.docObjId
where deed.objBOId in( [BOID] ) and fd.linParentObjId = @id";

                    comm.Parameters.AddWithValue("id", (int)folObjId);

                    int i = 0;
                    StringBuilder boidREPLACE = new StringBuilder();
                    boid.Split(',').ToList().ForEach(p =>
                    {
                        comm.Parameters.AddWithValue("boid" + i.ToString(), p);
                        boidREPLACE.Append("@boid" + i.ToString() + ",");
                        i++;
                    });
                    comm.CommandText = comm.CommandText.Replace("[BOID]", boidREPLACE.ToString().Trim(','));


                    using (var reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Parent objects carry a null file name and the whole boid argument
                            // (such as "DEED,FSIG") as their type, not the row's own docBOId.
                            // objBOEntId is passed as the last argument.
                            if (current == null)
                                current = new DocumentDetail(
                                        Convert.ToInt32(reader[0]),
                                        reader[1].ToString(),
                                        null,
                                        boid,
                                        reader[2].ToString());
                            else if (reader[0].ToString() != current.OBJID)
                            {
                                yield return current;
                                current = new DocumentDetail(
                                        Convert.ToInt32(reader[0]),
                                        reader[1].ToString(),
                                        null,
                                        boid,
                                        reader[2].ToString());
                            }

                            // A null docObjId comes from the outer join when the object has no
                            // linked document, so nothing is added. Each child keeps a back
                            // reference to its parent through Parent.
                            if (reader[3] != DBNull.Value)
                                current.Edocuments.Add(new DocumentDetail(
                                        Convert.ToInt32(reader[3]),
                                        reader[4].ToString(),
                                        reader[5].ToString(), boid, "D"
                                    ) { Parent = current });
                                        
                        }

                        // Flushes the last group. With no rows at all, current stays null and
                        // nothing is yielded.
                        if (current != null)
                            yield return current;
                    }

                }

            }
        }

        /// <summary>
        /// Yields the objects of one entity code linked under folObjId, each with the documents
        /// attached through linDetailId 41 or 31002. It uses the same consecutive-row grouping as
        /// GetSubDocsOfFolder. The parent's type here comes from the row's objBOId instead of the
        /// argument.
        /// </summary>
        public IEnumerable<DocumentDetail> GetComparantsDocsOfFolder(uint folObjId, string entity)
        {
            DocumentDetail current = null;
            using (var conn = Connect())
            {
                if (conn == null)
                    yield break;

                using (var comm = conn.CreateCommand())
                {
                    // The literal "null as fina" keeps the document columns at positions 5 to 7,
                    // which the reader uses below.
                    comm.CommandText = @"select comp.objId, comp.objName, comp.objBOEntId, comp.objBOId, null as fina, dedoc.docObjId, dedoc.docTITL, dedoc.docFINA--, dd.*
from tObject comp
inner join tLink fd on fd.linChildObjId = comp.objId
left outer join tLink dd on dd.linParentObjId = comp.objId and (dd.linDetailId = 41 or dd.linDetailId = 31002)
left outer join tDocument dedoc on dd.linChildObjId = dedoc.docObjId
where comp.objBOEntId = @entity and fd.linParentObjId = @id";

                    var p = new SqlParameter();

                    p.ParameterName = "id";
                    p.Value = (int)folObjId;
                    comm.Parameters.Add(p);

                    p = new SqlParameter();
                    p.ParameterName = "entity";
                    p.Value = entity;
                    comm.Parameters.Add(p);

                    using (var reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (current == null)
                                current = new DocumentDetail(
                                        Convert.ToInt32(reader[0]),
                                        reader[1].ToString(),
                                        null,
                                        reader[3].ToString(),
                                        reader[2].ToString());
                            else if (reader[0].ToString() != current.OBJID)
                            {
                                yield return current;
                                current = new DocumentDetail(
                                        Convert.ToInt32(reader[0]),
                                        reader[1].ToString(),
                                        null,
                                        reader[3].ToString(),
                                        reader[2].ToString());
                            }

                            // The child's display name is its title plus the extension of its
                            // stored file. It then goes through TrimDoubleExtensions and
                            // GetSafeFilename, so a title "Acte" with docFINA "x.pdf" starts as
                            // "Acte.pdf". Unlike GetSubDocsOfFolder, Parent is not set on these
                            // children.
                            if (reader[5] != DBNull.Value)
                                current.Edocuments.Add(new DocumentDetail(
                                        Convert.ToInt32(reader[5]),
                                            Tools.FileUtilities.GetSafeFilename(TrimDoubleExtensions(reader[6].ToString() + System.IO.Path.GetExtension(reader[7].ToString()))),
                                        reader[7].ToString(), reader[3].ToString(), "D"
                                    ));
                        }

                        // Emits the last grouped object. An empty result yields nothing.
                        if (current != null)
                            yield return current;
                    }

                }

            }
        }

        #endregion


        /// <summary>
        /// Searches documents of active FROT folders whose uppercase name matches the full-text
        /// query, limited to the docBOId codes in filter. It returns null when Connect fails and
        /// also when every lookup comes back empty, so callers must handle null as well as a list.
        /// </summary>
        public List<DocumentElement> GetDocumentData(string searchValue, string filter)
        {
            if (IsDemo)
                return GetDocumentDataDemo(searchValue, filter);

            SqlConnection connection = Connect();
            if (connection == null)
                return null;

            SqlCommand comm = connection.CreateCommand();

            // Each filter code becomes its own parameter, with spaces and single quotes stripped.
            // "'DEED', 'MAIL'" gives filter0=DEED and filter1=MAIL. A null filter gives a single
            // empty-string parameter, so the IN list can match no code.
            int i = 0;
            StringBuilder filterREPLACE = new StringBuilder();
            (filter ?? string.Empty).Split(',').ToList().ForEach(value =>
            {
                comm.Parameters.AddWithValue("filter" + i.ToString(), value.Trim().Trim('\''));
                filterREPLACE.Append("@filter" + i.ToString() + ",");
                i++;
            });

            // {0} receives the parameter list. Rows must have a docFINA other than the text 'NULL'
            // unless they are FSIG. tTranslate supplies the French type label, and the results are
            // sorted by folder, type and document id.
            comm.CommandText = String.Format(@"SELECT f.folNUMF as NumDossier, o.objId as DossierID, o.objName as Dossier, docBOId as TYPE, 
                tDocument.docObjId as DocID, docNATU as NatureActe, docTITL + ' ' + isnull(docNDPA,'') as Titre, docFINA as Fichier, 
                DOCBOID.traValue as TypeName, docDDEM as DernierModif, docFSTP, doco.objDatCreation, doco.objDatModified,
                docDIRC as CLASSEUR
                FROM tDocument 
                inner join tLink AS l1 ON l1.linChildObjId = docObjId  
                INNER JOIN tObject AS o ON l1.linRootObjId = o.objId and o.objBOId ='FROT' 
                INNER JOIN tObject AS doco ON docObjId = doco.objId
                inner join tFolder as f on f.folObjId = o.objId 
                left outer join tTranslate DOCBOID on DOCBOID.traForeignId = docBOId and DOCBOID.traCulture = 'fr'
                WHERE  o.objStatus <> 9 AND contains(o.objUppercaseSearchingName, @SearchedValue) 
                AND (docFINA <> 'NULL' OR docBOId = 'FSIG') and  docBOId  in ({0}) 
                Order by Dossier, TYPE, DocID", filterREPLACE.ToString().Trim(','));

            // ExplodeSearchForFullText turns the raw search text into the expression passed to
            // CONTAINS.
            SqlParameter p = new SqlParameter();
            p.ParameterName = "@SearchedValue";
            p.Value = ExplodeSearchForFullText(searchValue);
            comm.Parameters.Add(p);

            // The service is captured once so the row mapper and the deferred GetFilePath closures
            // can use it after this point.
            var svc = this.GetService;


            var data = SafeRead<DocumentElement>(comm, reader =>
            {
                uint numeroMetier;
                // Only rows whose folder number parses as an unsigned integer are mapped.
                // "20241647" passes, while an empty or non-numeric value makes the mapper return
                // null.
                bool ok = uint.TryParse(reader["NumDossier"].ToString(), out numeroMetier);
                if (ok)
                {
                    string typeFichier = reader["TYPE"].ToString().ToUpperInvariant();
                    bool force = reader["docFSTP"].ToString() == "1";
                    // Dossier is labelled as number, space, name. Nom is the trimmed title plus
                    // the stored file's extension. A missing creation or modification date becomes
                    // DateTime's default value.
                    DocumentElement ele = new DocumentElement()
                    {
                        DossierID = reader["DossierID"] != DBNull.Value ? (uint?)Convert.ToUInt32(reader["DossierID"]) : null,
                        Dossier = numeroMetier + " " + reader["Dossier"].ToString(),
                        OBJID = reader["DocID"].ToString(),
                        DateCreation = reader["objDatCreation"] != DBNull.Value ? Convert.ToDateTime(reader["objDatCreation"]) : new DateTime(),
                        DateModification = reader["objDatModified"] != DBNull.Value ? Convert.ToDateTime(reader["objDatModified"]) : new DateTime(),
                        NatureActe = reader["NatureActe"].ToString(),
                        Nom = reader["Titre"].ToString().Trim() + System.IO.Path.GetExtension(System.Convert.ToString(reader["Fichier"])),
                        TypeFichier = typeFichier,
                        TypeName = reader["TypeName"].ToString(),
                        Classeur = reader["CLASSEUR"].ToString()
                    };
                    string filename = reader["Fichier"].ToString();
                    // The path is resolved only when GetFilePath is invoked, using the captured
                    // file name and the force flag from docFSTP. DossierID must have a value by
                    // then, or .Value throws.
                    ele.GetFilePath = new Func<KeyValuePair<string, bool>>(() =>
                    GetFilePath(svc, filename, "F", "FOLD", ele.DossierID.Value, typeFichier, numeroMetier, force));

                    // For deeds, signature files and mails, the attached documents are fetched at
                    // once for every row, and ToList forces each lookup during this read.
                    if (typeFichier == "DEED" || typeFichier == "FSIG" || typeFichier == "MAIL")
                        ele.AttachedDocuments = GetDeedAttachedEDoc(svc, typeFichier, numeroMetier, ele.DossierID, ele.Dossier, ele.OBJID, filter).ToList();
                    return ele;
                }
                return null;
            }).ToList();
            bool isMAIL = false;
            // When the document search finds nothing, the connection is released and the
            // person-based and building-based searches are tried in that order with the same
            // search and filter. The first non-empty result is returned.
            if (data.Any())
                return data;
            else
            {
                connection.Dispose();
                if (!isMAIL)
                {
                    data = GetDocumentsPersons(svc, searchValue, filter);
                    if (data.Any())
                        return data;
                }
                if (!isMAIL)
                {
                    data = GetDocumentsBuilding(svc, searchValue, filter);
                    if (data.Any())
                        return data;
                }
                // Reached only when all three searches came back empty.
                return null;
            }
        }


    }
}

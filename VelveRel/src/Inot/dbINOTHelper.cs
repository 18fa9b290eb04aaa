/*
 * Reads folders and deed documents from a SQL Server database and turns each row into a
 * FolderElement or DeedElement. Every public search checks IsDemo first, except the folder-number
 * search; otherwise it opens a connection with Connect, builds a parameterized SqlCommand, and
 * passes it to SafeRead with a lambda that maps one row. In most searches an empty search value
 * means "items in vLogMyItems for the user named by iNotUserInitials over the last three months".
 * A non-empty value means a CONTAINS full-text match on objUppercaseSearchingName, with the text
 * first passed through ExplodeSearchForFullText. The deed searches are iterators, so their queries
 * only run when the caller enumerates.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using static VelveRel.Inot.BusinessEntities.FolderElement;
using VelveRel.Inot.BusinessEntities;
using VelveRel.Inot.BusinessContracts;
using System.Security.Claims;
using System.Web;

namespace VelveRel.Inot
{
    public partial class dbINOTHelper
    {

        /// <summary>
        /// Pages through folders. start and limit go into OFFSET/FETCH, so start=50, limit=50
        /// returns rows 51 to 100 of the ordered result. total is filled by SafeRead's out
        /// parameter.
        /// </summary>
        public List<FolderElement> GetFoldersData(string searchValue, out int total, int start = 0, int limit = 50)
        {
            // In demo mode paging is ignored, and total is the size of the whole demo list.
            if (IsDemo)
            {
                var res = GetFoldersDataDemo(searchValue);
                total = res.Count;
                return res;
            }
            SqlConnection conn = Connect();
            // A failed connection returns null rather than an empty list, so callers must check
            // for null.
            if (conn == null)
            {
                total = 0;
                return null;
            }
            SqlCommand cmd = conn.CreateCommand();
            string val = string.Empty;
            if (string.IsNullOrEmpty(searchValue))
            {
                // With no search text, the recent-items query needs the user's initials to find
                // the user. Without them there is nothing to look up, so it returns null with
                // total 0.
                if (string.IsNullOrEmpty(iNotUserInitials))
                {
                    total = 0;
                    return null;
                }
                // Pairs each folder object with the folder linked to it through tLink detail 12
                // and a 'DIRL' extension row. Joins through vLogMyItems keep only objects logged
                // by the user whose objName equals the initials, newest log first. Only start and
                // limit are written into the text, and both are ints.
                cmd.CommandText = @$"SELECT f1.folNAMF as NAME, f1.folSTRA as NATURE ,f1.folObjId as ID,  f.folNUMF as NUM, PNot.perINIT AS Notaire, PClerc.perINIT As Clerc, clercsec.objName as ClercSecondaire, 
 secretaire.objName as Secretaire, etat.traValue as ETAT, oexValue AS Classeurs, o1.objDatCreation, o1.objDatModified
FROM tObject AS o1 INNER JOIN tLink AS l1 ON l1.linParentObjId = o1.objId AND l1.linDetailId = 12 INNER JOIN tObjectExtension on l1.linChildObjId = oexObjId and oexProId = 'DIRL'
INNER JOIN  tFolder as f1 ON l1.linChildObjId = f1.folObjId INNER JOIN  tFolder AS f ON f.folObjId = o1.objId 
left outer join tTranslate etat on etat.traForeignIntId = f.folSTAF and etat.traCulture = 'fr'
left outer JOIN tPerson AS PNot on PNot.perObjId = f1.folCNOT 
left outer JOIN tPerson AS PClerc on PClerc.perObjId = f1.folCCLE
left outer join tUser clercsec on clercsec.objId = f1.folCCLR
left outer join tUser secretaire on secretaire.objId = f1.folCSEC
INNER JOIN vLogMyItems AS vl ON vl.logObjId = o1.objId
WHERE o1.objBOId='FROT' and (o1.objStatus <> 9) AND f.folBOId='FROT' 
 AND vl.logWhoObjId = (select objId from tUser where objName=@SearchedValue) and vl.logDat >= @minFilterDate 
Order by logDat desc OFFSET {start} ROWS FETCH NEXT {limit} ROWS ONLY";
                val = iNotUserInitials;
                // The cutoff is three months before today's date at midnight, so items logged
                // earlier than that are left out.
                SqlParameter paramMinDate = new SqlParameter { ParameterName = "@minFilterDate", Value = DateTime.Today.AddMonths(-3) };
                cmd.Parameters.Add(paramMinDate);
            }
            else
            {
                // The same projection and joins as the recent-items query, but it is filtered by
                // the full-text match instead of the user log, and ordered by folder number,
                // highest first.
                cmd.CommandText = @$"SELECT f1.folNAMF as NAME, f1.folSTRA as NATURE ,f1.folObjId as ID,  f.folNUMF as NUM, PNot.perINIT AS Notaire, PClerc.perINIT As Clerc, clercsec.objName as ClercSecondaire, 
 secretaire.objName as Secretaire, etat.traValue as ETAT, oexValue AS Classeurs, o1.objDatCreation, o1.objDatModified
FROM tObject AS o1 INNER JOIN tLink AS l1 ON l1.linParentObjId = o1.objId AND l1.linDetailId = 12 INNER JOIN tObjectExtension on l1.linChildObjId = oexObjId and oexProId = 'DIRL'
INNER JOIN  tFolder as f1 ON l1.linChildObjId = f1.folObjId INNER JOIN  tFolder AS f ON f.folObjId = o1.objId 
left outer join tTranslate etat on etat.traForeignIntId = f.folSTAF and etat.traCulture = 'fr'
left  JOIN tPerson AS PNot on PNot.perObjId = f1.folCNOT 
left  JOIN tPerson AS PClerc on PClerc.perObjId = f1.folCCLE
left outer join tUser clercsec on clercsec.objId = f1.folCCLR
left outer join tUser secretaire on secretaire.objId = f1.folCSEC
WHERE o1.objBOId='FROT' and (o1.objStatus <> 9) AND contains(o1.objUppercaseSearchingName, @SearchedValue) 
and f.folBOId='FROT' 
Order by NUM DESC OFFSET {start} ROWS FETCH NEXT {limit} ROWS ONLY";

                // The raw search text is not passed to CONTAINS directly. It is first reshaped by
                // ExplodeSearchForFullText.
                val = ExplodeSearchForFullText(searchValue);
            }

            // Both branches use the same parameter name. It carries the initials in the
            // recent-items query and the full-text expression in the search query.
            SqlParameter param = new SqlParameter { ParameterName = "@SearchedValue", Value = val };
            cmd.Parameters.Add(param);
            // A DBNull creation or modification date becomes DateTime.MinValue. The three loaders
            // are method groups of this class; they are assigned here, not called, so document
            // lookups happen only when an element invokes them. ParseClasseurs gets both the raw
            // Classeurs column and the folder ID.
            var results = this.SafeRead(cmd, reader => new FolderElement
            {
                Nom = reader["NAME"].ToString(),
                DateCreation = reader["objDatCreation"] != DBNull.Value ? Convert.ToDateTime(reader["objDatCreation"]) : DateTime.MinValue,
                DateModification = reader["objDatModified"] != DBNull.Value ? Convert.ToDateTime(reader["objDatModified"]) : DateTime.MinValue,
                Nature = reader["NATURE"].ToString(),
                OBJID = reader["ID"].ToString(),
                Numero = reader["NUM"].ToString(),
                Notaire = reader["Notaire"].ToString(),
                Clerc = reader["Clerc"].ToString(),
                ClercSecondaire = reader["ClercSecondaire"].ToString(),
                Secretaire = reader["Secretaire"].ToString(),
                Etat = reader["Etat"].ToString(),
                Classeurs = ParseClasseurs(reader["Classeurs"], reader["ID"].ToString()),
                DocumentLoader = GetComparantsDocsOfFolder,
                EdocumentLoader = GetDocsOfFolder,
                EcaaseLoader = GetEcaaseOfFolder
            }, out total);
            // The connection is disposed here because SafeRead's result is already a List, so no
            // rows remain to read.
            conn.Dispose();
            return results;
        }


        /// <summary>
        /// Looks up folders by the linked folder's object id (f1.folObjId), with no paging, user
        /// log or date filter. In demo mode the id is ignored and the whole demo list is returned.
        /// </summary>
        public List<FolderElement> GetFoldersData(int objId)
        {
            if (IsDemo)
            {
                return GetFoldersDataDemo("");
            }
            SqlConnection conn = Connect();
            // Returns null when no connection could be made.
            if (conn == null)
                return null;

            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = @"SELECT f1.folNAMF as NAME, f1.folSTRA as NATURE ,f1.folObjId as ID,  f.folNUMF as NUM, PNot.perINIT AS Notaire, PClerc.perINIT As Clerc, clercsec.objName as ClercSecondaire, 
 secretaire.objName as Secretaire, etat.traValue as ETAT, oexValue AS Classeurs, o1.objDatCreation, o1.objDatModified
FROM tObject AS o1 INNER JOIN tLink AS l1 ON l1.linParentObjId = o1.objId AND l1.linDetailId = 12 INNER JOIN tObjectExtension on l1.linChildObjId = oexObjId and oexProId = 'DIRL'
INNER JOIN  tFolder as f1 ON l1.linChildObjId = f1.folObjId INNER JOIN  tFolder AS f ON f.folObjId = o1.objId 
left outer join tTranslate etat on etat.traForeignIntId = f.folSTAF and etat.traCulture = 'fr'
left  JOIN tPerson AS PNot on PNot.perObjId = f1.folCNOT 
left  JOIN tPerson AS PClerc on PClerc.perObjId = f1.folCCLE
left outer join tUser clercsec on clercsec.objId = f1.folCCLR
left outer join tUser secretaire on secretaire.objId = f1.folCSEC
WHERE o1.objBOId='FROT' and (o1.objStatus <> 9) AND f1.folObjId = @SearchedValue 
and f.folBOId='FROT' 
Order by NUM DESC";
            SqlParameter param = new SqlParameter { ParameterName = "@SearchedValue", Value = objId };
            cmd.Parameters.Add(param);
            // ToList reads every row before the connection is disposed below.
            var res = this.SafeRead(cmd, reader => new FolderElement
            {
                Nom = reader["NAME"].ToString(),
                DateCreation = reader["objDatCreation"] != DBNull.Value ? Convert.ToDateTime(reader["objDatCreation"]) : DateTime.MinValue,
                DateModification = reader["objDatModified"] != DBNull.Value ? Convert.ToDateTime(reader["objDatModified"]) : DateTime.MinValue,
                Nature = reader["NATURE"].ToString(),
                OBJID = reader["ID"].ToString(),
                Numero = reader["NUM"].ToString(),
                Notaire = reader["Notaire"].ToString(),
                Clerc = reader["Clerc"].ToString(),
                ClercSecondaire = reader["ClercSecondaire"].ToString(),
                Secretaire = reader["Secretaire"].ToString(),
                Etat = reader["Etat"].ToString(),
                Classeurs = ParseClasseurs(reader["Classeurs"], reader["ID"].ToString()),
                DocumentLoader = GetComparantsDocsOfFolder,
                EdocumentLoader = GetDocsOfFolder,
                EcaaseLoader = GetEcaaseOfFolder
            }).ToList();
            conn.Dispose();
            return res;
        }

        /// <summary>
        /// Builds the connection string from DbServeur, Identifiant and InotDbPassword for the
        /// fixed db_INOT database, with a 5-second connection timeout. Because it is protected
        /// virtual, a derived class can supply a different string.
        /// </summary>
        protected virtual string GetConnectionString()
        {
            return $"Server={DbServeur};DataBase=db_INOT;User Id={Identifiant};Password={InotDbPassword};Connection Timeout=5;TrustServerCertificate=true";
        }

        /// <summary>
        /// This is an iterator, so nothing runs until the caller enumerates. The connection is
        /// disposed once enumeration ends or the caller stops early.
        /// Unlike the other searches, there is no demo branch here.
        /// </summary>
        public IEnumerable<FolderElement> GetFoldersDataByNum(string numf, int objid = 0)
        {

            // The using block disposes the connection even if the caller stops enumerating early.
            using (SqlConnection conn = Connect())
            {
            if (conn == null)
                yield break;


            // The WHERE clause is assembled at run time. A non-empty numf adds a substring match
            // on folNUMF, and a non-zero objid adds a folder id filter written in as a number. For
            // example, numf "12" with objid 0 adds only folNUMF like '%12%'. With both empty,
            // every row with objStatus other than 9 is returned, ordered by name.
            SqlCommand cmd = new SqlCommand("SELECT o1.objName as NAME , o.objName as NATURE,o.objId as ID,folNUMF as NUM , PNot.perINIT AS Notaire, PClerc.perINIT As Clerc, o1.objDatCreation, o1.objDatModified " +
                                           "FROM tObject AS o " +
                                           "INNER JOIN tLink AS l1 ON l1.linChildObjId = o.objId AND l1.linDetailId = 12 " +
                                           "INNER JOIN tObject AS o1 ON l1.linRootObjId = o1.objId " +
                                           "INNER JOIN tFolder AS f ON f.folObjId = o1.objId " +
                                           "left  JOIN tPerson AS PNot on PNot.perObjId = f.folCNOT left  " +
                                           "JOIN tPerson AS PClerc on PClerc.perObjId = f.folCCLE " +
                                           "WHERE (o1.objStatus <> 9) " + (!string.IsNullOrEmpty(numf) ? "AND f.folNUMF like '%' + @SearchedValue + '%' " : string.Empty) + (objid != 0 ? $"AND f.folObjId = {objid} " : string.Empty) +
                                           "Order by NAME", conn);
            // The parameter is added only when the LIKE clause that refers to it was added to the
            // text.
            if (!string.IsNullOrEmpty(numf))
            {

                SqlParameter param = new SqlParameter { ParameterName = "@SearchedValue", Value = numf };
                cmd.Parameters.Add(param);
            }
            // These elements get only basic fields. No Classeurs, staff names beyond Notaire and
            // Clerc, or loaders are set, unlike GetFoldersData.
            var results = this.SafeRead(cmd, reader => new FolderElement
            {
                Nom = reader["NAME"].ToString(),
                DateCreation = reader["objDatCreation"] != DBNull.Value ? Convert.ToDateTime(reader["objDatCreation"]) : DateTime.MinValue,
                DateModification = reader["objDatModified"] != DBNull.Value ? Convert.ToDateTime(reader["objDatModified"]) : DateTime.MinValue,
                Nature = reader["NATURE"].ToString(),
                OBJID = reader["ID"].ToString(),
                Numero = reader["NUM"].ToString(),
                Notaire = reader["Notaire"].ToString(),
                Clerc = reader["Clerc"].ToString()
            });
            // Yielding inside the using keeps the connection open until enumeration finishes.
            foreach (FolderElement res in results)
            {
                yield return res;
            }
            }
            yield break;
        }

        /// <summary>
        /// An iterator: nothing here runs, not even the IsDemo check, until the caller starts
        /// enumerating. The demo branch passes false to GetDeedsDataDemo, while GetEcaaseData
        /// passes true.
        /// </summary>
        public IEnumerable<DeedElement> GetDeedsData(string searchValue)
        {
            if (IsDemo)
            {
                foreach (var deed in GetDeedsDataDemo(searchValue, false))
                    yield return deed;
                yield break;
            }
            SqlConnection conn = Connect();
            if (conn == null)
                yield break;

            SqlCommand cmd = conn.CreateCommand();
            string val;
            // Uses the same two modes as GetFoldersData, but without paging or a total, so every
            // matching deed is returned.
            if (string.IsNullOrEmpty(searchValue))
            {
                if (string.IsNullOrEmpty(iNotUserInitials))
                    yield break;

                // Deeds are tObject rows whose objBOId is 'DEED' or 'FSIG', joined to their
                // tDocument row. Here they are restricted to the user's log entries from the last
                // three months, newest first.
                cmd.CommandText = @"SELECT objId as OBJID ,docNATU as NATURE, docNUMA as NUMERO, objName As NOM, docFINA as FIC, 
                    PNot.perINIT AS Notaire, PClerc.perINIT As Clerc, d.docDIRC as CLASSEUR, objDatCreation, objDatModified
                    FROM tObject 
                    INNER JOIN tDocument AS d ON d.docObjId= objId 
                    left  JOIN tPerson AS PNot on PNot.perObjId = d.docDNOT 
                    left  JOIN tPerson AS PClerc on PClerc.perObjId = d.docDCLE 
                    INNER JOIN vLogMyItems AS vl ON vl.logObjId = objId 
                    WHERE (objBOId = 'DEED' OR objBOId = 'FSIG') AND (objStatus <> 9)
                    AND vl.logWhoObjId = (select objId from tUser where objName=@SearchedValue) and vl.logDat >= @minFilterDate 
                    Order by logDat desc";
                val = iNotUserInitials;
                SqlParameter paramMinDate = new SqlParameter { ParameterName = "@minFilterDate", Value = DateTime.Today.AddMonths(-3) };
                cmd.Parameters.Add(paramMinDate);
            }
            else
            {
                // Search mode orders by nature, then by name, instead of by log date.
                cmd.CommandText = @"SELECT objId as OBJID ,docNATU as NATURE, docNUMA as NUMERO, objName As NOM, docFINA as FIC, 
                    PNot.perINIT AS Notaire, PClerc.perINIT As Clerc, d.docDIRC as CLASSEUR, objDatCreation, objDatModified
                    FROM tObject 
                    INNER JOIN tDocument AS d ON d.docObjId= objId 
                    left  JOIN tPerson AS PNot on PNot.perObjId = d.docDNOT 
                    left  JOIN tPerson AS PClerc on PClerc.perObjId = d.docDCLE 
                    WHERE (objBOId = 'DEED' OR objBOId = 'FSIG') AND (objStatus <> 9) AND contains(objUppercaseSearchingName, @SearchedValue) 
                    Order by docNATU,objName";
                val = ExplodeSearchForFullText(searchValue);
            }
            SqlParameter param = new SqlParameter { ParameterName = "@SearchedValue", Value = val };
            cmd.Parameters.Add(param);
            // Each row becomes a DeedElement of type Deed. The CLASSEUR column is mapped to
            // IdClasseur.
            var results = this.SafeRead(cmd, reader => new DeedElement(DeedType.Deed)
            {
                Nature = reader["NATURE"].ToString(),
                Numero = reader["NUMERO"].ToString(),
                Nom = reader["NOM"].ToString(),
                OBJID = reader["OBJID"].ToString(),
                DateCreation = reader["objDatCreation"] != DBNull.Value ? Convert.ToDateTime(reader["objDatCreation"]) : DateTime.MinValue,
                DateModification = reader["objDatModified"] != DBNull.Value ? Convert.ToDateTime(reader["objDatModified"]) : DateTime.MinValue,
                Notaire = reader["Notaire"].ToString(),
                Clerc = reader["Clerc"].ToString(),
                IdClasseur = reader["CLASSEUR"].ToString()
            });
            // Disposing in finally covers both a complete enumeration and a caller that stops
            // early, because disposing the iterator runs this finally block.
            try
            {
            foreach (DeedElement res in results)
            {
                yield return res;
            }
            }
            finally
            {
            conn.Dispose();
            }

            yield break;
        }

        /// <summary>
        /// Returns documents linked to a deed through tLink detail 66 whose docSTAD is in the
        /// listed set and that have a French tTranslate label. The demo branch asks
        /// GetDeedsDataDemo for this kind with true.
        /// </summary>
        public IEnumerable<DeedElement> GetEcaaseData(string searchValue)
        {
            if (IsDemo)
            {
                foreach (var deed in GetDeedsDataDemo(searchValue, true))
                    yield return deed;
                yield break;
            }
            SqlConnection conn = Connect();
            if (conn == null)
                yield break;

            SqlCommand cmd = conn.CreateCommand();
            string val = string.Empty;
            // Even with no search text, nothing is returned when the initials are empty, although
            // this query does not use them. It then returns every matching linked document, newest
            // deed first, with no user or date filter.
            if (string.IsNullOrEmpty(searchValue))
            {
                if (string.IsNullOrEmpty(iNotUserInitials))
                    yield break;

                cmd.CommandText = @"SELECT aae.docObjId as OBJID , d.docNATU as NATURE, d.docNUMA as NUMERO, objName As NOM, d.docFINA as FIC 
, PNot.perINIT AS Notaire, PClerc.perINIT As Clerc, traValue as AAE, aae.docSTAD as STAD, objDatCreation, objDatModified
FROM tObject 
INNER JOIN tDocument AS d ON d.docObjId= objId 
INNER JOIN tLink on linParentObjId = objId and linDetailId = 66
inner join tDocument aae on aae.docObjId = linChildObjId and aae.docSTAD in(30002) -- Généré (ajoutez ici les cas manquants)
inner join tTranslate on traForeignIntId = aae.docSTAD and traCulture = 'fr'
left  JOIN tPerson AS PNot on PNot.perObjId = d.docDNOT 
left  JOIN tPerson AS PClerc on PClerc.perObjId = d.docDCLE 
WHERE (objBOId = 'DEED' OR objBOId = 'FSIG') AND (objStatus <> 9) 
Order by objDatCreation desc";
            }
            else
            {
                cmd.CommandText = @"SELECT aae.docObjId as OBJID , d.docNATU as NATURE, d.docNUMA as NUMERO, objName As NOM, d.docFINA as FIC, 
PNot.perINIT AS Notaire, PClerc.perINIT As Clerc, traValue as AAE, aae.docSTAD as STAD, objDatCreation, objDatModified
FROM tObject 
INNER JOIN tDocument AS d ON d.docObjId= objId 
INNER JOIN tLink on linParentObjId = objId and linDetailId = 66
inner join tDocument aae on aae.docObjId = linChildObjId and aae.docSTAD in(30002) -- Généré (ajoutez ici les cas manquants)
inner join tTranslate on traForeignIntId = aae.docSTAD and traCulture = 'fr'
left  JOIN tPerson AS PNot on PNot.perObjId = d.docDNOT 
left  JOIN tPerson AS PClerc on PClerc.perObjId = d.docDCLE 
WHERE (objBOId = 'DEED' OR objBOId = 'FSIG') AND (objStatus <> 9)  AND contains(objUppercaseSearchingName, @SearchedValue) 
Order by objDatCreation desc";
                // Only the search query refers to @SearchedValue, so the parameter is added in
                // this branch alone.
                val = ExplodeSearchForFullText(searchValue);
                SqlParameter param = new SqlParameter { ParameterName = "@SearchedValue", Value = val };
                cmd.Parameters.Add(param);
            }


            // OBJID is the linked child document's id, while the name, numbers and dates come from
            // the parent deed. Each element is typed Ecaa, gets "Projet AAE : " before its name,
            // has UseDirectoryWatcher turned on, and is given the fixed IdClasseur "9999".
            var results = this.SafeRead(cmd, reader => new DeedElement(DeedType.Ecaa)
            {
                Nature = reader["NATURE"].ToString(),
                Numero = reader["NUMERO"].ToString(),
                Nom = "Projet AAE : " + reader["NOM"].ToString(),
                OBJID = reader["OBJID"].ToString(),
                DateCreation = reader["objDatCreation"] != DBNull.Value ? Convert.ToDateTime(reader["objDatCreation"]) : DateTime.MinValue,
                DateModification = reader["objDatModified"] != DBNull.Value ? Convert.ToDateTime(reader["objDatModified"]) : DateTime.MinValue,
                Notaire = reader["Notaire"].ToString(),
                Clerc = reader["Clerc"].ToString(),
                UseDirectoryWatcher = true,
                IdClasseur = "9999"
            });
            // As in GetDeedsData, the finally block disposes the connection whether enumeration
            // completes or is cut short.
            try
            {
            foreach (DeedElement res in results)
            {
                yield return res;
            }
            }
            finally
            {
            conn.Dispose();
            }

            yield break;
        }
    }
}

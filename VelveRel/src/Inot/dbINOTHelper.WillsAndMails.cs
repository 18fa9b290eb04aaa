/*
 * Reads documents whose object business type is 'TETA' or 'MAIL' from the SQL Server database into
 * DeedElement and MailElement objects, or returns fixed sample lists when IsDemo is set.
 * GetTestamentsData and GetMailsData are lazy iterators. Each opens a connection through Connect,
 * builds a query with an optional CONTAINS filter prepared by ExplodeSearchForFullText, and passes
 * the command and a row-mapping lambda to SafeRead. SafeRead streams rows, logs and skips failures
 * instead of throwing, and closes its reader when the caller finishes or abandons enumeration. The
 * connection stays open for as long as that enumeration runs. A second SafeRead overload fills a
 * list and also returns a row count from a rewritten copy of the query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.IO.Compression;
using VelveRel.Inot.BusinessEntities;
using Microsoft.Data.SqlClient;
using Microsoft.Data.SqlClient.Server;
using Microsoft.Extensions.Logging;

#pragma warning disable 168,162,219



namespace VelveRel.Inot
{
	/// <summary>
	/// Define what is needed to interact with INOT database
	/// </summary>
	public partial class dbINOTHelper
	{
        #region Deeds

		/// <summary>
		/// Extract all Deeds from the knowledge database as INOT base
		/// </summary>
		/// <param name="searchValue">Search value</param>
		/// <returns></returns>
		public IEnumerable<DeedElement> GetTestamentsData( string searchValue)
		{
            // Because this is an iterator, this check and everything below run only when the
            // caller starts enumerating, not when the method is called.
            if (dbINOTHelper.IsDemo)
            {
                // Demo mode never touches the database: the sample list is filtered on Nom and,
                // through the true argument, flagged with UseDirectoryWatcher.
                foreach (DeedElement deed in GetTestamentsDataDemo(searchValue, true))
                    yield return deed;
                yield break;
            }

            // The connection is disposed once enumeration ends or the caller stops early.
            using (SqlConnection conn = this.Connect())
            {
            // A null connection ends the sequence empty rather than raising an error.
            if (conn == null)
                yield break;

			SqlCommand cmd = conn.CreateCommand();

			// With no search text the query returns every TETA object whose status is not 9,
			// newest creation first.
			if( string.IsNullOrEmpty(searchValue))
			{
				cmd.CommandText = @"SELECT d.docObjId as OBJID, d.docTDAT as NATURE, 
d.docNUMT as NUMERO, objName As NOM, d.docFINA as FIC 
, PNot.perINIT AS Notaire, PClerc.perINIT As Clerc, objDatCreation, objDatModified
FROM tObject 
INNER JOIN tDocument AS d ON d.docObjId= objId 
left  JOIN tPerson AS PNot on PNot.perObjId = d.docDNOT 
left  JOIN tPerson AS PClerc on PClerc.perObjId = d.docDCLE 
WHERE (objBOId = 'TETA') AND (objStatus <> 9) 
Order by objDatCreation desc";
			}
			else
			{
                // The same query gains a CONTAINS predicate on the uppercase search column, so it
                // relies on a full-text index there. The exploded search text is bound as a
                // parameter rather than concatenated into the SQL.
                cmd.CommandText = @"SELECT d.docObjId as OBJID, d.docTDAT as NATURE, 
d.docNUMT as NUMERO, objName As NOM, d.docFINA as FIC 
, PNot.perINIT AS Notaire, PClerc.perINIT As Clerc, objDatCreation, objDatModified
FROM tObject 
INNER JOIN tDocument AS d ON d.docObjId= objId 
left  JOIN tPerson AS PNot on PNot.perObjId = d.docDNOT 
left  JOIN tPerson AS PClerc on PClerc.perObjId = d.docDCLE 
WHERE (objBOId = 'TETA') AND (objStatus <> 9) 
AND contains(objUppercaseSearchingName, @SearchedValue) 
Order by objDatCreation desc";

                // manage search value - explode
                String val = ExplodeSearchForFullText(searchValue);

                // No SqlDbType is set, so the parameter type is inferred from the string value.
                SqlParameter param = new SqlParameter();
                param.ParameterName = "@SearchedValue";
                param.Value =  val;
                cmd.Parameters.Add(param);
                
			}

            // The lambda runs once per row inside SafeRead. Any exception it throws, for example a
            // NATURE value that Convert.ToDateTime cannot parse, drops only that row after it is
            // logged.
            IEnumerable<DeedElement> results = this.SafeRead<DeedElement>(cmd, reader =>
            {
                DeedElement deed = new DeedElement(DeedType.Teta);
                // For these rows NATURE holds docTDAT, a date, rendered with the current culture's
                // short date pattern; NULL becomes an empty string.
                deed.Nature = reader["NATURE"] == DBNull.Value ? "" : Convert.ToDateTime(reader["NATURE"]).ToShortDateString();
                deed.Numero = reader["NUMERO"].ToString();
                deed.Nom = reader["NOM"].ToString();
                deed.OBJID = reader["OBJID"].ToString();
                // NULL dates become default(DateTime), so callers see DateTime.MinValue rather
                // than an exception or null.
                deed.DateCreation = reader["objDatCreation"] != DBNull.Value ? Convert.ToDateTime(reader["objDatCreation"]) : new DateTime();
                deed.DateModification = reader["objDatModified"] != DBNull.Value ? Convert.ToDateTime(reader["objDatModified"]) : new DateTime();
                deed.Notaire = reader["Notaire"].ToString();
                deed.Clerc = reader["Clerc"].ToString();
                return deed;
            });

            // Re-yielding keeps execution inside the using block, so the connection stays open
            // while SafeRead's reader is live and is disposed when enumeration ends or is
            // abandoned.
            foreach (DeedElement res in results)
            {
                yield return res;
            }
            }
        }

        /// <summary>
        /// Streams mapped rows lazily from cmd without letting database or mapping errors escape to
        /// the caller. The command needs an open connection, and the reader is only executed on the
        /// first MoveNext.
        /// </summary>
        public IEnumerable<T> SafeRead<T>(SqlCommand cmd, Func<SqlDataReader, T> handler) where T : class
        {
            SqlDataReader reader;
            try
            {
                // If execution fails, the error is logged with the SQL text and the sequence ends
                // empty, so the caller sees the same result as a query that found no rows.
                reader = cmd.ExecuteReader();

            }
            catch (Exception exc)
            {
                LogMgr.LogError(exc, "SqlException during cmd.ExecuteReader for query " + cmd.CommandText);
                yield break;
            }
            try
            {
                while (true)
                {
                    bool status;
                    try
                    {
                        // A read error is handled like the end of the data: it is logged, the loop
                        // stops, and rows already yielded stay with the caller.
                        status = reader.Read();
                    }
                    catch (Exception exc)
                    {
                        LogMgr.LogError(exc, "SqlException during reader.read for query " + cmd.CommandText);
                        status = false;
                    }

                    if (!status)
                        break;

                    // Because T is constrained to class, default(T) is null, so a failing handler
                    // leaves result null and the row is not yielded.
                    var result = default(T);
                    try
                    {
                        result = handler(reader);
                    }
                    catch (Exception exc)
                    {
                        // Logs every column of the failing row as name=value lines; the reader is
                        // still positioned on that row at this point.
                        StringBuilder builder = new StringBuilder();
                        for (int i = 0; i < reader.FieldCount; ++i)
                            builder.AppendLine(reader.GetName(i) + '=' + reader[i].ToString());
                        LogMgr.LogError(exc, "SafeRead.handler a levé une exception, la ligne sera ignorée : " + builder.ToString());
                    }

                    // A handler can also return null on purpose to leave a row out.
                    if ( result != null )
                        yield return result;
                }
            }
            finally
            {
            // This cleanup runs when the sequence ends or the caller disposes the enumerator.
            if (reader != null)
            {
                // The reader is closed if still open, then disposed. This runs both after a normal
                // end and when the consumer disposes the enumerator early.
                if (!reader.IsClosed)
 					reader.Close();
             	reader.Dispose();
            }
            }
        }

        /// <summary>
        /// Eager variant: returns all mapped rows as a list and, through total, the row count of
        /// the same query without its ORDER BY. Unlike the reader, the count query runs outside any
        /// try block, so its exceptions reach the caller.
        /// </summary>
        public List<T> SafeRead<T>(SqlCommand cmd, Func<SqlDataReader, T> handler, out int total ) where T : class
        {
            // The clone carries cmd's parameters, so placeholders such as @SearchedValue still
            // resolve in the count query.
            SqlCommand cmdCount = cmd.Clone();
            // Keeps the text up to the first case-insensitive "order". For example, "SELECT a FROM
            // t WHERE x ORDER BY a" becomes "SELECT a FROM t WHERE x ".
            cmdCount.CommandText = cmdCount.CommandText.Substring(0, cmdCount.CommandText.ToLower().IndexOf("order"));
            // Then replaces everything before the first "from" with "select count(*) ", giving
            // "select count(*) FROM t WHERE x ".
            cmdCount.CommandText = "select count(*) " + cmdCount.CommandText.Substring(cmdCount.CommandText.ToLower().IndexOf("from"));
            // ExecuteScalar returns the single COUNT(*) value, which SQL Server types as int,
            // hence the direct cast.
            total = (int)cmdCount.ExecuteScalar();


            List<T> list = new List<T>();
            SqlDataReader reader;
            try
            {
                // If execution fails, an empty list is returned while total keeps the count
                // already computed.
                reader = cmd.ExecuteReader();

            }
            catch (Exception exc)
            {
                LogMgr.LogError(exc, "SqlException during cmd.ExecuteReader for query " + cmd.CommandText);
                return list;
            }
                while (true)
                {
                    bool status;
                    try
                    {
                        status = reader.Read();
                    }
                    catch (Exception exc)
                    {
                        LogMgr.LogError(exc, "SqlException during reader.read for query " + cmd.CommandText);
                        // A read error leaves the loop, and the rows gathered so far are still
                        // returned.
                        break;
                    }

                    if (!status)
                        break;

                    var result = default(T);
                    try
                    {
                        result = handler(reader);
                    }
                    catch (Exception exc)
                    {
                        StringBuilder builder = new StringBuilder();
                        for (int i = 0; i < reader.FieldCount; ++i)
                            builder.AppendLine(reader.GetName(i) + '=' + reader[i].ToString());
                        LogMgr.LogError(exc, "SafeRead.handler a levé une exception, la ligne sera ignorée : " + builder.ToString());
                    }

                    if (result != null)
                        list.Add(result);
                }


            // The reader is closed and disposed after the loop; the connection is left open for
            // the caller to manage.
            if (reader != null)
            {
                if (!reader.IsClosed)
                    reader.Close();
                reader.Dispose();
            }

            return list;
        }

        /// <summary>
        /// Builds twenty fixed DeedType.Deed samples for demo mode, each carrying the given
        /// withDwatcher value.
        /// </summary>
        private static List<DeedElement> GetDeedsDataDemo(string searchValue, bool withDwatcher = false)
        {
            List<DeedElement> deedslist = new List<DeedElement>();
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20241647", Nature = "ABSENCE SURENCHERE", OBJID = "100142504", Nom = "ABSENCE SURENCHERE PERCE NEIGE ", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20039346", Nature = "ACTE", OBJID = "10867209", Nom = "ACTE PUY Nicolle", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20260041", Nature = "ADJUDICATION", OBJID = "100142508", Nom = "ADJUDICATION PERCE NEIGE (SSION DUPUY)", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20259982", Nature = "ADJUDICATION", OBJID = "100142507", Nom = "ADJUDICATION PERCE NEIGE (SSION DUPUY)", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20042563", Nature = "AFFECTATION HYPOTHECAIRE", OBJID = "100020601", Nom = "AFFECTATION HYPOTHECAIRE Banque  - SCI CORTA\t", Notaire = "DP", Clerc = "EA" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20382641", Nature = "AFFECTATION HYPOTHECAIRE", OBJID = "100043703", Nom = "AFFECTATION HYPOTHECAIRE HOLDING UMTEL ", Notaire = "HC", Clerc = "SJ" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "11108852", Nature = "ATTESTATION DE PROPRIETE", OBJID = "10980607", Nom = "ATTESTATION DE PROPRIETE DUBO Henri", Notaire = "HC", Clerc = "HC" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20265867", Nature = "ATTESTATION DE PROPRIETE", OBJID = "100358741", Nom = "ATTESTATION DE PROPRIETE LE ROUDUPEY Francine\t", Notaire = "PB", Clerc = "VEH" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20365345", Nature = "BAIL COMMERCIAL", OBJID = "100530203", Nom = "BAIL COMMERCIAL SCI GALOSA / BANQUE DUPEPARSE\t", Notaire = "DP", Clerc = "MAB" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "11092170", Nature = "Bail commercial", OBJID = "650803", Nom = "Bail commercial SCI CREGERE / BANQUE ARSEVAL\t", Notaire = "PE", Clerc = "ISA" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "11100179", Nature = "COMPROMIS", OBJID = "10452801", Nom = "COMPROMIS PONTANOS/GUEY", Notaire = "JC", Clerc = "VEH" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20097753", Nature = "COMPROMIS", OBJID = "100174601", Nom = "COMPROMIS DUPRE/SAUZET (p)", Notaire = "HC", Clerc = "SJ" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "11105357", Nature = "COMPROMIS", OBJID = "10772801", Nom = "COMPROMIS CIARDI / LE ROUX-DUPEYRON ", Notaire = "DP", Clerc = "MH" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20287714", Nature = "COMPROMIS", OBJID = "100442701", Nom = "COMPROMIS STANE (DUPOUY-GRETEAU)/MONTANARI ", Notaire = "HC", Clerc = "SJ" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "11083141", Nature = "CONTRAT DE MARIAGE", OBJID = "95101", Nom = "CONTRAT DE MARIAGE DUPUY LURINI ", Notaire = "", Clerc = "COM" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20036308", Nature = "DECLARATION SUCCESSION", OBJID = "10980611", Nom = "DECLARATION SUCCESSION DUPRE Henri ", Notaire = "HC", Clerc = "CHB" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20291546", Nature = "DECLARATION SUCCESSION", OBJID = "100448109", Nom = "DECLARATION SUCCESSION PERV", Notaire = "IP", Clerc = "EG" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "11097326", Nature = "DELIBERATION", OBJID = "10267302", Nom = "DELIBERATION POIG/SCI BOUFIGUE", Notaire = "DP", Clerc = "SJ" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20333645", Nature = "DELIBERATION", OBJID = "100474903", Nom = "DELIBERATION SOCIETE POUR CAUTION HYPOTHECAIRE ", Notaire = "IP", Clerc = "EG" });
            deedslist.Add(new DeedElement(DeedType.Deed) { UseDirectoryWatcher = withDwatcher, Numero = "20278658", Nature = "DELIVRANCE LEGS", OBJID = "100358743", Nom = "DELIVRANCE LEGS LEDUPEY Frangine", Notaire = "PB", Clerc = "VEH" });

            // A null or empty search keeps every sample. Otherwise Nom must contain the search
            // text, compared case-insensitively with the current culture; for example "compromis"
            // keeps the four COMPROMIS entries.
            return deedslist.Where(d => string.IsNullOrEmpty(searchValue) || d.Nom.IndexOf(searchValue, StringComparison.CurrentCultureIgnoreCase ) >= 0).ToList();
        }

        /// <summary>
        /// Builds twelve fixed DeedType.Teta samples whose Nature holds a date string, matching the
        /// shape the database path produces.
        /// </summary>
        private static List<DeedElement> GetTestamentsDataDemo(string searchValue, bool withDwatcher = false)
        {
            List<DeedElement> deedslist = new List<DeedElement>();
            deedslist.Add(new DeedElement(DeedType.Teta) { UseDirectoryWatcher = withDwatcher, Numero = "200001901", Nature = "03/01/2017", OBJID = "100142504", Nom = "Dépôt PORTE Didier Pierre", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Teta) { UseDirectoryWatcher = withDwatcher, Numero = "200001899", Nature = "12/10/2016", OBJID = "10867209", Nom = "Dépôt DUPOND Jean Luc", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Teta) { UseDirectoryWatcher = withDwatcher, Numero = "200001898", Nature = "23/8/2016", OBJID = "10867209", Nom = "Dépôt DURAND Pierre Martin", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Teta) { UseDirectoryWatcher = withDwatcher, Numero = "200001897", Nature = "22/3/2016", OBJID = "10867209", Nom = "Dépôt LAGRANGE Romain Pierre", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Teta) { UseDirectoryWatcher = withDwatcher, Numero = "200001896", Nature = "20/11/2015", OBJID = "10867209", Nom = "Dépôt LEGRAND Marie", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Teta) { UseDirectoryWatcher = withDwatcher, Numero = "200001895", Nature = "30/5/2015", OBJID = "10867209", Nom = "Dépôt ROSSET Aurélien", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Teta) { UseDirectoryWatcher = withDwatcher, Numero = "200001895", Nature = "30/1/2015", OBJID = "10867209", Nom = "Dépôt LACROIX Elsa", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Teta) { UseDirectoryWatcher = withDwatcher, Numero = "200001894", Nature = "6/1/2015", OBJID = "10867209", Nom = "Dépôt RIO Jean", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Teta) { UseDirectoryWatcher = withDwatcher, Numero = "200001893", Nature = "30/9/2014", OBJID = "10867209", Nom = "Dépôt BORDIER Luc", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Teta) { UseDirectoryWatcher = withDwatcher, Numero = "200001892", Nature = "28/2/2014", OBJID = "10867209", Nom = "Dépôt GIRALT David", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Teta) { UseDirectoryWatcher = withDwatcher, Numero = "200001891", Nature = "16/6/2014", OBJID = "10867209", Nom = "Dépôt BOUSQUET Blandine", Notaire = "PB", Clerc = "IC" });
            deedslist.Add(new DeedElement(DeedType.Teta) { UseDirectoryWatcher = withDwatcher, Numero = "200001890", Nature = "8/10/2013", OBJID = "10867209", Nom = "Dépôt DUGARRY Romain", Notaire = "PB", Clerc = "IC" });

            // Same filter as the deed samples: "dépôt" keeps all twelve because each Nom starts
            // with "Dépôt", while "lacroix" keeps one.
            return deedslist.Where(d => string.IsNullOrEmpty(searchValue) || d.Nom.IndexOf(searchValue, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
        }

        #endregion

        /// <summary>
        /// Lazily yields mail documents. With search text, it runs a full-text search over all
        /// mails, ordered by nature then name. Without it, it lists mails in vLogMyItems for the
        /// user whose objName equals iNotUserInitials, logged in the last three months, most recent
        /// log entry first.
        /// </summary>
        public IEnumerable<MailElement> GetMailsData(string searchValue)
        {
            if (dbINOTHelper.IsDemo)
            {
                foreach (MailElement deed in GetMailsDataDemo(searchValue))
                    yield return deed;
                yield break;
            }

            // This connection is not in a using block; it is disposed by the finally around the
            // final loop.
            SqlConnection conn = this.Connect();
            if (conn == null)
                yield break;

            SqlCommand cmd = conn.CreateCommand();

            string val;
            if (string.IsNullOrEmpty(searchValue))
            {
                // Without search text the query filters on iNotUserInitials, so an empty value
                // ends the sequence with no rows.
                if (string.IsNullOrEmpty(iNotUserInitials))
                    yield break;
                
                // DOSSIER is the name of the object reached from the root object through a link
                // with detail id 12, falling back to the root object's own name when no such link
                // exists.
                cmd.CommandText = @"SELECT o.objId as OBJID, docNATU as NATURE, docNUMA as NUMERO, o.objName As NOM, docFINA as FIC 
                    , PNot.perINIT AS Notaire, PClerc.perINIT As Clerc 
                    , isnull(r.objName, f.objName) as DOSSIER, o.objDatCreation, o.objDatModified
                    FROM tObject o 
                    INNER JOIN tLink AS l1 ON l1.linChildObjId = o.objId and linDetailId in( 32000, 20)
                    LEFT OUTER JOIN tObject as f on l1.linRootObjId = f.objId 
                    LEFT OUTER JOIN tLink AS l2 ON l2.linChildObjId = f.objId  and l2.linDetailId = 12
                    LEFT OUTER JOIN tObject as r on l2.linParentObjId = r.objId 
                    INNER JOIN tDocument AS d ON d.docObjId= o.objId 
                    left  JOIN tPerson AS PNot on PNot.perObjId = d.docDNOT 
                    left  JOIN tPerson AS PClerc on PClerc.perObjId = d.docDCLE 
                    INNER JOIN vLogMyItems AS vl ON vl.logObjId = o.objId 
                    WHERE (o.objBOId = 'MAIL') AND (o.objStatus <> 9) 
                    AND vl.logWhoObjId = (select objId from tUser where objName=@SearchedValue) and vl.logDat >= @minFilterDate 
                    Order by logDat desc";

                // In this branch @SearchedValue is matched with equality against tUser.objName
                // rather than through full-text, so it is bound without being exploded.
                val = iNotUserInitials;

                SqlParameter paramMinDate = new SqlParameter();
                paramMinDate.ParameterName = "@minFilterDate";
                // The cut-off is midnight today minus three months; AddMonths clamps to the last
                // day of a shorter month, so the 31st maps to the 30th where needed.
                paramMinDate.Value = System.DateTime.Today.AddMonths(-3);
                cmd.Parameters.Add(paramMinDate);
            }
            else
            {
                cmd.CommandText = @"SELECT o.objId as OBJID, docNATU as NATURE, docNUMA as NUMERO, o.objName As NOM, docFINA as FIC 
                    , PNot.perINIT AS Notaire, PClerc.perINIT As Clerc 
                    , isnull(r.objName, f.objName) as DOSSIER, o.objDatCreation, o.objDatModified
                    FROM tObject o
                    INNER JOIN tLink AS l1 ON l1.linChildObjId = o.objId and linDetailId in( 32000, 20)
                    LEFT OUTER JOIN tObject as f on l1.linRootObjId = f.objId 
                    LEFT OUTER JOIN tLink AS l2 ON l2.linChildObjId = f.objId  and l2.linDetailId = 12
                    LEFT OUTER JOIN tObject as r on l2.linParentObjId = r.objId 
                    INNER JOIN tDocument AS d ON d.docObjId= o.objId 
                    left  JOIN tPerson AS PNot on PNot.perObjId = d.docDNOT 
                    left  JOIN tPerson AS PClerc on PClerc.perObjId = d.docDCLE 
                    WHERE (o.objBOId = 'MAIL') AND (o.objStatus <> 9) AND contains(o.objUppercaseSearchingName, @SearchedValue)
                    Order by docNATU, o.objName";

                // manage search value - explode
                val = ExplodeSearchForFullText(searchValue);
            }

            // Both branches bind @SearchedValue; only the no-search branch also binds
            // @minFilterDate.
            SqlParameter param = new SqlParameter();
            param.ParameterName = "@SearchedValue";
            param.Value = val;
            cmd.Parameters.Add(param);

            IEnumerable<MailElement> results = this.SafeRead<MailElement>(cmd, reader =>
            {
                // NATURE is kept as raw text here, unlike the TETA mapping, which formats it as a
                // date; FIC goes to NomFichierCourt.
                MailElement deed = new MailElement()
                {
                    Nature = reader["NATURE"].ToString(),
                    Dossier = reader["DOSSIER"].ToString(),
                    Nom = reader["NOM"].ToString(),
                    OBJID = reader["OBJID"].ToString()
                };
                deed.DateCreation = reader["objDatCreation"] != DBNull.Value ? Convert.ToDateTime(reader["objDatCreation"]) : new DateTime();
                deed.DateModification = reader["objDatModified"] != DBNull.Value ? Convert.ToDateTime(reader["objDatModified"]) : new DateTime();
                deed.NomFichierCourt = reader["FIC"].ToString();
                deed.Notaire = reader["Notaire"].ToString();
                deed.Clerc = reader["Clerc"].ToString();
                return deed;
            });

            // The finally disposes the connection once the loop completes, or when the caller
            // disposes the enumerator early, for example by breaking out of a foreach.
            try
            {
            foreach (MailElement res in results)
            {
                yield return res;
            }
            }
            finally
            {
            // As for wills, disposal happens when enumeration ends or the caller stops early.
            conn.Dispose();
            }
        }


    }
}

/*
 * Runs lookups for folders, deeds, clients, properties and the parties, properties and contacts
 * linked to a folder by building SQL text and passing it to SqlHelper with the shared
 * configuration. The paged searches build an ORDER BY … OFFSET … FETCH clause from start and limit
 * and pass it apart from the query, and the row count comes back through total. The free-text
 * searches for persons and addresses sort words by letter case to choose the columns each word
 * must match. Folder genre labels come from a static dictionary that all instances share.
 */
using Dapper;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using VelveRel.Obnodex.Models;

namespace VelveRel.Obnodex
{
    public class ObnodexSearchHelper
    {
        /// <summary>
        /// This is static, so the GENRDOS code-to-label map is shared by all instances. After a
        /// successful load it is never reloaded. A failed load leaves it null.
        /// </summary>
        private static Dictionary<string, string> _cacheGenreDossier;
        private readonly ILogger logger;
        private ObnodexConfig Configuration { get; }

        public ObnodexSearchHelper(ObnodexConfig configuration, ILogger logger)
        {
            Configuration = configuration;
            this.logger = logger;
        }      

        public IEnumerable<DOSSIER> SearchFolders(string criteria, out int total, int start = 0, int limit = 50)
        {
            // With start 100 and limit 50 this gives " order by CDDOSS desc OFFSET 100 ROWS FETCH
            // NEXT 50 ROWS ONLY".
            string OffsetClause = string.Format(" order by CDDOSS desc OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", start, limit);

            // A null or empty criteria lists every folder, one page at a time.
            if (string.IsNullOrEmpty(criteria))
            {
                const string SelectAllSql = "select * from DOSSIERPF";
                return SqlHelper.ExecuteReader<DOSSIER>(Configuration, SelectAllSql, OffsetClause, null, out total);
            }
            else
            {
                // A row matches if its folder number equals the whole criteria, bound as @p1, or
                // if its label matches the condition that ExplodeLike builds.
                string Sql = "select * from DOSSIERPF where DNUMERO = @p1 OR " + SqlHelper.ExplodeLike("DLIBEL", criteria);
                return SqlHelper.ExecuteReader<DOSSIER>(Configuration, Sql, OffsetClause, new { p1 = criteria }, out total);
            }
        }

        /// <summary>
        /// Returns the label for a genre code. It returns null for an empty code, for a code not in
        /// the table, or when the table could not be loaded.
        /// </summary>
        public string GenreDossier(string genrdo)
        {
            if (string.IsNullOrEmpty(genrdo))
                return null;

            if (_cacheGenreDossier == null)
            {
                const string Sql = "select GDCOD, GDLIB from GENRDOS";

                try
                {
                    var records = SqlHelper.ExecuteReader<VelveRel.Obnodex.Models.GENRDO>(Configuration, Sql, null);
                    // ToDictionary throws on a duplicate or null GDCOD. The catch below then
                    // handles it and the cache stays null.
                    _cacheGenreDossier = records.ToDictionary(c => c.GDCOD, c => c.GDLIB);
                }
                catch(Exception ex)
                {
                    // The error is logged and not rethrown, so this call returns null and the next
                    // call tries the load again.
                    logger.LogError(ex, "cache load GENRDOS fail");
                }

            }

            if(_cacheGenreDossier != null)
            {
                if (_cacheGenreDossier.TryGetValue(genrdo, out var libelle))
                    return libelle;
            }

            return null;
        }

        /// <summary>
        /// Uses the same paging scheme as SearchFolders, ordered by COACT descending. A non-empty
        /// criteria matches COACTMANU exactly or LIBACT through ExplodeLike.
        /// </summary>
        public IEnumerable<ACTE> SearchDeeds(string criteria, out int total, int start = 0, int limit = 50)
        {
            string offsetClause = string.Format(" order by COACT desc OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", start, limit);

            if (string.IsNullOrEmpty(criteria))
            {
                const string SelectAllSql = "select * from ACTES";
                return SqlHelper.ExecuteReader<ACTE>(Configuration, SelectAllSql, offsetClause, null, out total);
            }
            else
            {
                string Sql = "select * from ACTES where COACTMANU = @p1 OR " + SqlHelper.ExplodeLike("LIBACT", criteria);
                return SqlHelper.ExecuteReader<ACTE>(Configuration, Sql, offsetClause, new { p1 = criteria }, out total);
            }
        }


        public IEnumerable<CLIENT> SearchPersonsByPhoneNumber(string intlPhoneNumber, out int total, int start = 0, int limit = 50)
        {
            const string Sql = @"select * from CMPCLIPF 
where CNTEL = @phone or CNFAX = @phone or CNTL4 = @phone  or CNTL6 = @phone
or CNTEL = @intlPhone or CNFAX = @intlPhone or CNTL4 = @intlPhone  or CNTL6 = @intlPhone ";

            // Replace turns "+33612345678" into "0612345678", and the query tries both forms
            // against all four phone columns. A number without "+33" is bound unchanged to both
            // parameters. A null number throws here.
            string cadre = intlPhoneNumber.Replace("+33","0");
            string offsetClause = string.Format(" order by CDCLI desc OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", start, limit);

            return SqlHelper.ExecuteReader<CLIENT>(Configuration, Sql, offsetClause, new { phone = cadre, intlPhone=intlPhoneNumber }, out total);

        }

        public IEnumerable<CLIENT> SearchPersons(string criteria, out int total, int start = 0, int limit = 50)
        {
            if (string.IsNullOrEmpty(criteria))
            {
                const string SelectAllSql = "select * from CMPCLIPF";
                string offsetClause = string.Format(" order by CDCLI desc OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY;", start, limit);

                return SqlHelper.ExecuteReader<CLIENT>(Configuration, SelectAllSql, offsetClause, null, out total);
            }
            else
            {
                // A word equal to its own ToUpper() counts as a surname, and any other word counts
                // as a first name. For example, "DUPONT Jean" gives cmots [DUPONT] and prenoms
                // [Jean]. Digits, and the empty words that come from double spaces, also go into
                // cmots.
                List<string> cmots = criteria.Split(' ').Where(str => str == str.ToUpper()).ToList();
                List<string> prenoms = criteria.Split(' ').Where(str => str != str.ToUpper()).ToList();

                var parameters = new DynamicParameters();
                string whereClause = string.Empty;

                // Each surname becomes a parameter @n0, @n1 and so on, which must appear inside
                // CNOM1 or C_NOMUSUEL, and all of these tests are ANDed. parameters.Add runs
                // inside Select, so the parameters are only added when string.Join enumerates it.
                if (cmots.Any())
                    whereClause = string.Join(" AND ", cmots.Select((s, i) => { parameters.Add("n" + i, s); return "(CNOM1 like '%'+@n" + i + "+'%' OR C_NOMUSUEL like '%'+@n" + i + "+'%')"; }));

                if (prenoms.Any() && cmots.Any())
                    whereClause += " AND ";

                // First names become @f0, @f1 and so on, matched as substrings of CPRE1. Their
                // indexes also start at 0, but the f prefix keeps them apart from the surname
                // parameters.
                if (prenoms.Any())
                    whereClause += string.Join(" AND ", prenoms.Select((s, i) => { parameters.Add("f" + i, s); return "CPRE1 like '%'+@f" + i + "+'%' "; }));

                string Sql = "select * from CMPCLIPF where " + whereClause;


                // This name-ordered paging clause is reused unchanged by both fallback queries
                // below.
                string offsetClause = string.Format(" order By CNOM1, CPRE1 asc OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", start, limit);

                var records = SqlHelper.ExecuteReader<CLIENT>(Configuration, Sql, offsetClause, parameters, out total);

                // si pas de résultat et aucun mot en majuscules, le premier mot est pris comme nom
                if(!records.Any() && !cmots.Any() && prenoms.Any())
                {
                    cmots = new List<string> { prenoms.First() };
                    prenoms = prenoms.Skip(1).ToList();

                    parameters = new DynamicParameters();

                    // cmots holds exactly one word here, so this branch always runs.
                    if (cmots.Any())
                        whereClause = string.Join(" AND ", cmots.Select((s, i) => { parameters.Add("n" + i, s); return "(CNOM1 like '%'+@n" + i + "+'%' OR C_NOMUSUEL like '%'+@n" + i + "+'%')"; }));

                    if (prenoms.Any() && cmots.Any())
                        whereClause += " AND ";

                    if (prenoms.Any())
                        whereClause += string.Join(" AND ", prenoms.Select((s, i) => { parameters.Add("f" + i, s); return "CPRE1 like '%'+@f" + i + "+'%' "; }));


                    Sql = "select * from CMPCLIPF where " + whereClause;

                    records = SqlHelper.ExecuteReader<CLIENT>(Configuration, Sql, offsetClause, parameters, out total);
                }

                // Last resort: the whole criteria string, spaces included, must appear somewhere
                // in CNOM1.
                if (!records.Any())
                {
                    whereClause = $"CNOM1 like '%'+@p1+'%' ";
                    Sql = "select * from CMPCLIPF where " + whereClause;

                    records = SqlHelper.ExecuteReader<CLIENT>(Configuration, Sql, offsetClause, new { p1 = criteria }, out total);
                }
                

                return records;

            }
        }

        /// <summary>
        /// Returns every folder the client takes part in through PARTICIPE, newest folder code
        /// first, without paging.
        /// </summary>
        public IEnumerable<DOSSIER> SearchPersonsFolders(string idclient)
        {
            const string Sql = @"select DOSSIERPF.* from PARTICIPE
inner join DOSSIERPF on PARTICIPE.CDDOSS = DOSSIERPF.CDDOSS
where CDCLI = @id
ORDER BY CDDOSS DESC";

            return SqlHelper.ExecuteReader<DOSSIER>(Configuration, Sql, new { id = idclient });
        }

        public IEnumerable<BIEN> SearchBiens(string adresse, out int total, int start = 0, int limit = 50)
        {
            if (string.IsNullOrEmpty(adresse))
            {
                const string SelectAllSql = "select * from BIENIMM";
                string offsetClause = string.Format(" order by BIMCOD desc OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", start, limit);
                return SqlHelper.ExecuteReader<BIEN>(Configuration, SelectAllSql, offsetClause, null, out total);
            }
            else
            {
                // Words are sorted the opposite way from persons: mixed-case or lowercase words
                // are street parts, and uppercase words that contain a letter are communes. For
                // example, "12 rue Victor Hugo PARIS" gives streets [rue, Victor, Hugo] and
                // commune [PARIS]. "12" is dropped because it has no letter.
                var rues = adresse.Split(' ').Where(str => str != str.ToUpper());

                var communes = adresse.Split(' ').Where(str => str == str.ToUpper() && str.Any(char.IsLetter)); ;

                var parameters = new DynamicParameters();
                var whereClause = string.Empty;
                if(rues.Any())
                    whereClause = string.Join(" AND ", rues.Select((s, i) => { parameters.Add("p1" + i, s); return "BIMADR like '%'+@p1" + i + "+'%' "; }));

                if (communes.Any() && rues.Any())
                    whereClause += " AND ";

                // Only the first commune word is used, through @p2. Any other uppercase words are
                // ignored.
                if(communes.Any())
                    whereClause += $"BIMCMN like '%'+@p2+'%' ";


                string Sql = "select * from BIENIMM where " + whereClause;

                string offsetClause = string.Format(" order By BIMCMN, BIMADR asc OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", start, limit);

                // @p2 is always added. When there is no commune it is null and does not appear in
                // the query.
                parameters.Add("p2", communes.FirstOrDefault());
                return SqlHelper.ExecuteReader<BIEN>(Configuration, Sql, offsetClause, parameters, out total);
            }
        }


        /// <summary>
        /// These single-row fetches by id are handed to SqlHelper.Get with the shared
        /// configuration.
        /// </summary>
        public DOSSIER GetDossier(string id)
        {
            return SqlHelper.Get<DOSSIER>(Configuration, id);
        }

        public ACTE GetActe(string id)
        {
            return SqlHelper.Get<ACTE>(Configuration, id);
        }

        public CLIENT GetClient(string id)
        {
            return SqlHelper.Get<CLIENT>(Configuration, id);
        }

        public IEnumerable<PARTICIPE_BIEN> BiensDossier(string iddossier)
        {
            // The inner join to LOTIMM adds the lot number and nature and leaves out links whose
            // lot has no LOTIMM row. Rows are ordered by lot code.
            const string Sql = @"SELECT 
	BIENDOSS.LOTCOD, 
	BIENDOSS.PCODE, 
	BIENDOSS.BDCDDOSS, 
	BIENDOSS.BDBIMCOD,
	ORDRE_RATTACHEMENT,
    LOTNUM, LOTNAT
  FROM BIENDOSS
  inner join LOTIMM on LOTIMM.LOTCOD = [BIENDOSS].LOTCOD
  where BDCDDOSS = @id
  order by BIENDOSS.LOTCOD";
            return SqlHelper.ExecuteReader<PARTICIPE_BIEN>(Configuration, Sql, new { id = iddossier });
        }

        public IEnumerable<PARTICIPE> PersonnesDossier(string iddossier)
        {
            // PERS_LABEL joins the title and surname with no separator, then a space and the first
            // name, which is replaced by '' when null. The PERS_ aliases keep the client's dates
            // apart from the PARTICIPE columns.
            const string Sql = @"select PARTICIPE.*, CTITA+CNOM1+' '+isnull(CPRE1,'') as PERS_LABEL, DateCreation as PERS_DateCreation, DateDerniereModif as PERS_DateDerniereModif
from PARTICIPE 
inner join CMPCLIPF on CMPCLIPF.CDCLI = PARTICIPE.CDCLI
where PARTICIPE.CDDOSS = @id
order by PNO_ORD";

            return SqlHelper.ExecuteReader<PARTICIPE>(Configuration, Sql, new { id = iddossier });
        }

        public IEnumerable<PARTICIPE_ENTITES> ContactsDossier(string iddossier)
        {
            // The left join keeps linked entities that have no contact, with their contact columns
            // null. Rows are ordered by the link's own code.
            const string Sql = @"select sv.ENT_CODE, sv.ENT_DENOMINATION, sv.DateDerniereModif, sv.ENT_CREE_LE, sv.ENT_ADR1, sv.ENT_ADR2, sv.ENT_CP, sv.ENT_VILLE,
ct.CNT_CODE, CNT_CIVILITE, CNT_NOM, CNT_PRENOM, CNT_EMAIL, ct.CNT_MODIFIE_LE
from ENTITES_DOSSIER 
inner join ENTITES sv on sv.ENT_CODE = ENTITES_DOSSIER.ENT_CODE
left outer join CONTACTS ct on ct.CNT_CODE = ENTITES_DOSSIER.CNT_CODE
where CDDOSS = @id
order by ENTITES_DOSSIER.CODE_ENTITES_DOSSIER";

            return SqlHelper.ExecuteReader<PARTICIPE_ENTITES>(Configuration, Sql, new { id = iddossier });

        }
    }


}

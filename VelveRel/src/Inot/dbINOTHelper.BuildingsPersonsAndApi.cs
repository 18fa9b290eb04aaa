/*
 * Searches buildings, persons and case folders in the INOT SQL database and wraps the INOT service
 * API for reading, creating, updating and linking entities. The three SQL searches are lazy
 * iterators built on Connect and SafeRead, while GetPersonData is paged and returns a materialized
 * list with a total count. When IsDemo is set, the building and person searches return fixed
 * in-memory samples instead of querying the database, and the phone lookup returns nothing. The
 * search methods share iNotUserInitials and use the user's recent items when no search text is
 * given. InitializeMapper must run before CreateEntity, CreateLinkEntity or UpdateEntity, because
 * it sets the currentUser those methods require.
 */
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelveRel.Inot.BusinessEntities;
using VelveRel.Inot.Domain.Files.Immeubles;
using VelveRel.Inot.Domain.InotSystem;
using VelveRel.Inot.Domain.Person;
using VelveRel.Inot.Factory;
using VelveRel.Inot.Linq;
using VelveRel.Inot.Queries;
using VelveRel.Inot.Services;

namespace VelveRel.Inot
{
    public partial class dbINOTHelper
    {
        /// <summary>
        /// Lazy iterator: no connection is opened and no query runs until the caller starts
        /// enumerating. The search text picks one of three queries: recent items of the current
        /// user, a building-number prefix, or a full-text name search.
        /// </summary>
        public IEnumerable<BuildingElement> GetBuildingsData(string searchValue)
        {
            // Demo mode returns the fixed sample list whatever the search text is, since
            // GetBuildingDataDemo does not filter.
            if (IsDemo)
            {
                foreach (var fold in GetBuildingDataDemo(searchValue))
                    yield return fold;
            }
            else
            {
                // The using spans the whole enumeration, so the connection stays open while the
                // caller consumes rows.
                using (var conn = Connect())
                {
                // A failed connection gives an empty sequence rather than an exception.
                if (conn == null) yield break;

                var cmd = conn.CreateCommand();
                string val = string.Empty;

                // With no search text, the query lists the buildings the current user recently
                // worked on, instead of matching a value.
                if (string.IsNullOrEmpty(searchValue))
                {
                    // Without user initials there is no user to look up in tUser, so the sequence
                    // is empty.
                    if (string.IsNullOrEmpty(iNotUserInitials)) yield break;

                    // Keeps buildings with a log entry by the user whose objName equals the
                    // initials, within the date window, newest first; objects with objStatus 9 are
                    // excluded here as in every query of this file. A building logged several
                    // times can appear once per log row.
                    cmd.CommandText = @"select o.objName as NAME, 'Immeuble' as NATURE ,o.objId as ID,immNUMI as NUM, objDatCreation, objDatModified 
                from tImmeuble 
                inner join tObject as o on immObjId = o.objId 
                INNER JOIN vLogMyItems AS vl ON vl.logObjId = o.objId 
                WHERE  o.objStatus <> 9 
                AND vl.logWhoObjId = (select objId from tUser where objName=@SearchedValue) and vl.logDat >= @minFilterDate 
                Order by logDat desc";

                    // In this branch @SearchedValue carries the user's initials for the tUser
                    // subquery, not a search term.
                    val = iNotUserInitials;

                    SqlParameter paramMinDate = new SqlParameter();
                    paramMinDate.ParameterName = "@minFilterDate";
                    // The window starts at midnight three months before today, because
                    // DateTime.Today has no time part.
                    paramMinDate.Value = DateTime.Today.AddMonths(-3);
                    cmd.Parameters.Add(paramMinDate);
                }
                else
                {
                    // Parsing only decides the branch: the original string is what gets bound, so
                    // a leading zero is kept. For example, "1122" becomes the pattern "1122%" and
                    // matches NUM "11228480".
                    if (int.TryParse(searchValue, out int numero))
                    {
                        cmd.CommandText = @"select o.objName as NAME, 'Immeuble' as NATURE ,o.objId as ID,immNUMI as NUM, objDatCreation, objDatModified 
                    from tImmeuble 
                    inner join tObject as o on immObjId = o.objId 
                    WHERE  o.objStatus <> 9 AND immNUMI like @SearchedValue+'%' ";
                    val = searchValue;
                }
                    else
                    {
                        // Anything that is not an integer goes through the full-text index on the
                        // uppercase search name. The CONTAINS predicate needs a well-formed search
                        // condition, which is why the raw text is rewritten by
                        // ExplodeSearchForFullText first.
                        cmd.CommandText = @"select o.objName as NAME, 'Immeuble' as NATURE ,o.objId as ID,immNUMI as NUM, objDatCreation, objDatModified 
                    from tImmeuble 
                    inner join tObject as o on immObjId = o.objId 
                    WHERE  o.objStatus <> 9 AND contains(o.objUppercaseSearchingName, @SearchedValue)";
                        val = ExplodeSearchForFullText(searchValue);
                    }
                }

                // All three query texts use @SearchedValue, so this single parameter serves
                // whichever branch was taken.
                SqlParameter paramSearchValue = new SqlParameter();
                paramSearchValue.ParameterName = "@SearchedValue";
                paramSearchValue.Value = val;
                cmd.Parameters.Add(paramSearchValue);

                // The connection is disposed once enumeration ends, whether it completes, stops
                // early or fails.
                IEnumerable<BuildingElement> results = SafeRead(cmd,
                    (reader) =>
                    {
                        // Null creation or modification dates become default(DateTime), which is
                        // DateTime.MinValue, instead of throwing.
                        var e = new BuildingElement
                        {
                            Nom = reader["NAME"].ToString(),
                            Nature = reader["NATURE"].ToString(),
                            OBJID = reader["ID"].ToString(),

                            DateCreation = reader["objDatCreation"] != DBNull.Value
                                ? Convert.ToDateTime(reader["objDatCreation"])
                                : default,
                            DateModification = reader["objDatModified"] != DBNull.Value
                                ? Convert.ToDateTime(reader["objDatModified"])
                                : default
                        };

                        e.Numero = reader["NUM"].ToString();
                        return e;
                    });
                // Yielding from inside the using keeps the reader's connection alive until
                // enumeration ends.
                foreach (var res in results)
                {
                    yield return res;
                }

                }
            }
        }

        /// <summary>
        /// Eight fixed buildings used in demo mode; searchValue is not applied, so every call
        /// returns all of them.
        /// </summary>
        private static List<BuildingElement> GetBuildingDataDemo(string searchValue)
        {
            var matches = new List<BuildingElement>();
            matches.Add(new BuildingElement { Nom = "Lieudit \"Le Village\" 34150 SAINT-SATURNIN  34002 MONTPELLIER 2ÈME BUREAU", Nature = "Immeuble", Numero = "11228480", OBJID = "100013" });
            matches.Add(new BuildingElement { Nom = "5, rue des Exemples 34000 MONTPELLIER  34001 MONTPELLIER 1ER BUREAU", Nature = "Immeuble", Numero = "11228481", OBJID = "100014" });
            matches.Add(new BuildingElement { Nom = "34000 MONTPELLIER  34001 MONTPELLIER 1ER BUREAU", Nature = "Immeuble", Numero = "11228482", OBJID = "100015" });
            matches.Add(new BuildingElement { Nom = "14 route de l'Exemple 34520 LA VACQUERIE-ET-SAINT-MARTIN-DE-CASTRIES  34002 MONTPELLIER 2EME BUREAU", Nature = "Immeuble", Numero = "11228483", OBJID = "100016" });
            matches.Add(new BuildingElement { Nom = "résidence le Prieuré II 34000 MONTPELLIER  34001 MONTPELLIER 1ER BUREAU", Nature = "Immeuble", Numero = "11228484", OBJID = "100017" });
            matches.Add(new BuildingElement { Nom = "lieudit \"LA MOUGERE\" ZAC LE MAS DE FIGUIERES 34130 MAUGUIO  34001 MONTPELLIER 1ER BUREAU", Nature = "Immeuble", Numero = "11228485", OBJID = "100018" });
            matches.Add(new BuildingElement { Nom = "7, rue Imaginaire 34000 MONTPELLIER  34001 MONTPELLIER 1ER BUREAU", Nature = "Immeuble", Numero = "11228486", OBJID = "100019" });
            matches.Add(new BuildingElement { Nom = "Le Village 34520 LA VACQUERIE-ET-SAINT-MARTIN-D  34002 MONTPELLIER 2ÈME BUREAU", Nature = "Immeuble", Numero = "11228487", OBJID = "100020" });
            return matches;
	}

        /// <summary>
        /// retourne les personnes contenant le quotes contenu dans le @searchValue passé en paramètre<br />
        /// si la valeur du @searchValue est null ou vide, et que l'INI du l'utilisateur est renseignée, <br />
        /// alors retourne les 50 dernières personnes ajoutés à INOT par l'utilisateur
        /// </summary>
        /// <param name="id">utilisé pour retourner un TIER grâce à son Id INOT</param>
        /// <param name="searchValue">le quotes de la recherche</param>
        /// <param name="filter">la liste de documents recherchés venant du client (avec des virgules pour délimitées les valeurs)</param>
        /// <param name="total">le total des résultats possibles</param>
        /// <param name="start">le début des résultats</param>
        /// <param name="limit">le nombre de résultats à retourner</param>
        /// <returns>une liste d'entités qui match les models du client</returns>
        public List<PersonElement> GetPersonData(string id, string searchValue, string filter, out int total, int start = 0, int limit = 50)
        {
            // In demo mode start and limit are ignored, and total is the number of demo persons
            // after the name filter.
            if (IsDemo)
            {
                var matches = GetPersonDemo(searchValue, filter);
                total = matches.Count;
                return matches;
            }
            else
            {
                // total is set before any early return so that the out parameter is always
                // assigned, with 0 for a failed connection.
                var results = new List<PersonElement>();
                total = 0;
                var conn = Connect();
                if (conn == null) return results;

                var cmd = conn.CreateCommand();
                string val = string.Empty;

                // An id takes priority over searchValue and filter: only the object with that id
                // is fetched, with no type filter.
                if (!string.IsNullOrEmpty(id))
                {
                    // start and limit are formatted into the SQL text as integers, and only the
                    // search value is a parameter. OFFSET/FETCH needs the ORDER BY in front of it.
                    cmd.CommandText = string.Format(@"select p.perBOId as Type,p.perNAMP as Nom, p.perFNAM as Prenom, p.perNAIS as DateNaissance,p.perNECI as NomNaissance, p.perFECI as Prenoms, p.perNUMP as Numero,  p.perObjId as OBJID, objDatCreation, objDatModified   
                from tPerson as p 
                inner join tObject as o on o.objId = p.perObjId 
                WHERE (o.objStatus <> 9)  
                AND o.objId  = @SearchedValue 
                order by o.objName OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY",
                        start,
                        limit);
                    val = id;
                }
                else if (string.IsNullOrEmpty(searchValue))
                {
                    // Like the building search, the recent-items mode needs the user's initials,
                    // otherwise the list is empty.
                    if (string.IsNullOrEmpty(iNotUserInitials)) return results;

                    // AddFilterParameters adds @filter0, @filter1, … to this same command and
                    // returns their names for the IN list. The query restricts results to the
                    // person types sent by the client and to the user's items logged in the last
                    // three months, newest first, then pages them.
                    cmd.CommandText = string.Format(@"select p.perBOId as Type,p.perNAMP as Nom, p.perFNAM as Prenom, p.perNAIS as DateNaissance,p.perNECI as NomNaissance, p.perFECI as Prenoms, p.perNUMP as Numero,  p.perObjId as OBJID, objDatCreation, objDatModified   
                from tPerson as p 
                inner join tObject as o on o.objId = p.perObjId 
                INNER JOIN vLogMyItems AS vl ON vl.logObjId = o.objId 
                WHERE (o.objStatus <> 9) 
                AND o.objBOId in ({0})
                AND vl.logWhoObjId = (select objId from tUser where objName=@SearchedValue) 
                AND vl.logDat >= @minFilterDate 
                order by logDat desc OFFSET {1} ROWS FETCH NEXT {2} ROWS ONLY",
                        AddFilterParameters(cmd, filter),
                        start,
                        limit);

                    // @SearchedValue carries the initials for the tUser subquery here, not a
                    // search term.
                    val = iNotUserInitials;

                    SqlParameter paramMinDate = new SqlParameter();
                    paramMinDate.ParameterName = "@minFilterDate";
                    paramMinDate.Value = DateTime.Today.AddMonths(-3);
                    cmd.Parameters.Add(paramMinDate);
                }
                else
                {
                    // full text search
                    cmd.CommandText = string.Format(@"select p.perBOId as Type, p.perNAMP as Nom, p.perFNAM as Prenom, p.perNAIS as DateNaissance, p.perNECI as NomNaissance, p.perFECI as Prenoms, p.perNUMP as Numero,  p.perObjId as OBJID, objDatCreation, objDatModified   
                from tPerson as p 
                inner join tObject as o on o.objId = p.perObjId 
                WHERE (o.objStatus <> 9)  
                AND (o.objBOId in ({0} )) 
                AND contains(o.objUppercaseSearchingName, @SearchedValue) 
                order by o.objName OFFSET {1} ROWS FETCH NEXT {2} ROWS ONLY",
                        AddFilterParameters(cmd, filter),
                        start,
                        limit);
                    // Same full-text rewrite as the building search. Results are also limited to
                    // the filtered person types, sorted by name and paged.
                    val = ExplodeSearchForFullText(searchValue);
                }

                SqlParameter paramSearchValue = new SqlParameter();
                paramSearchValue.ParameterName = "@SearchedValue";
                paramSearchValue.Value = val;
                cmd.Parameters.Add(paramSearchValue);

                // This SafeRead overload also reports total through its out parameter, which
                // becomes this method's total.
                IEnumerable<PersonElement> reslt = SafeRead(cmd,
                    (reader) => {
                        // Birth dates are read as text in yyyyMMdd form. When they parse, they are
                        // re-rendered with ToShortDateString, which uses the current culture
                        // rather than fr-FR. For example, "19641119" becomes "19/11/1964" under a
                        // French current culture; text that does not parse, such as an empty
                        // value, is passed through unchanged.
                        string rd = reader["DateNaissance"].ToString();
                        DateTime result;
                        string[] format = {"yyyyMMdd"};

                        bool validDate = DateTime.TryParseExact (rd, format, new CultureInfo("fr-FR"), DateTimeStyles.None, out result);

                        if (validDate) rd = result.ToShortDateString ();
                        PersonElement e = new PersonElement
                        {
                            Nom = reader["Nom"].ToString(),
                            FirstName = reader["Prenom"].ToString(),
                            Birthday = rd,
                            BirthName = reader["NomNaissance"].ToString(),
                            FullFirstNames = reader["Prenoms"].ToString(),
                            Nature = reader["Type"].ToString(),
                            Numero = reader["Numero"].ToString(),
                            OBJID = reader["OBJID"].ToString(),

                            DateCreation = reader["objDatCreation"] != DBNull.Value
                                ? Convert.ToDateTime(reader["objDatCreation"])
                                : default,
                            DateModification = reader["objDatModified"] != DBNull.Value
                                ? Convert.ToDateTime(reader["objDatModified"])
                                : default
                        };
        return e;
                    }, out total);
                // The rows are copied into a list before the connection is disposed on the next
                // line.
                results = reslt.ToList();
                conn.Dispose();
                return results;
            }
        }

        /// <summary>
        /// ajoute un paramètre par valeur du filtre et renvoie la liste des noms de paramètres
        /// </summary>
        /// <param name="cmd">la commande à compléter</param>
        /// <param name="filter">les valeurs délimitées par des virgules</param>
        /// <returns>les noms des paramètres séparés par des virgules</returns>
        private static string AddFilterParameters(SqlCommand cmd, string filter)
        {
            // An empty or null filter adds no parameters and yields an empty name list.
            if (string.IsNullOrEmpty(filter)) return string.Empty;

            var names = new List<string>();
            // For example, "'MR', 'MME'" adds @filter0 = MR and @filter1 = MME, after spaces and
            // single quotes are trimmed from each part, and returns "@filter0, @filter1". The
            // names are numbered by how many have been added so far, so they are unique within one
            // call.
            foreach (var part in filter.Split(','))
            {
                var name = "@filter" + names.Count;
                cmd.Parameters.AddWithValue(name, part.Trim().Trim('\''));
                names.Add(name);
            }
            return string.Join(", ", names);
        }

        /// <summary>
        /// retourne les personnes dont un numéro de téléphone ou de fax correspond au numéro passé en paramètre
        /// </summary>
        /// <param name="phone">numéro de téléphone d'une personne</param>
        /// <param name="intlPhone">le format international du numéro de téléphone</param>
        /// <returns>une liste de personne</returns>
        public IEnumerable<PersonElement> GetPersonForCti(string phone, string intlPhone)
        {
            // Demo mode has no phone data, so the lookup returns nothing.
            if (IsDemo)
            {
                yield break;
            }
            else
            {
                var conn = Connect();
                if (conn == null) yield break;

                var cmd = conn.CreateCommand();
                // Without a phone number no query runs and the sequence is empty.
                if (!string.IsNullOrEmpty(phone))
                {
                    // Either the local or the international form may match any of the three phone
                    // and two fax columns, so the same person is found whichever way the number
                    // was stored.
                    cmd.CommandText = @"select p.perBOId as Type, p.perNAMP as Nom, p.perFNAM as Prenom, p.perNAIS as DateNaissance, p.perNECI as NomNaissance, p.perFECI as Prenoms, p.perNUMP as Numero,  p.perObjId as OBJID, objDatCreation, objDatModified from tPerson p inner join tObject as o on o.objId = p.perObjId where o.objStatus <> 9 and (perTEL = @phone or perTEL1 = @phone or perTEL2 = @phone or perFAX = @phone or perFAX1 = @phone or perTEL = @intlPhone or perTEL1 = @intlPhone or perTEL2 = @intlPhone or perFAX = @intlPhone or perFAX1 = @intlPhone)";
                    cmd.Parameters.AddWithValue("@phone", phone);
                    cmd.Parameters.AddWithValue("@intlPhone", intlPhone);

                    var results = SafeRead(cmd,
                    (reader) => {
                        // Same birth-date handling as GetPersonData: yyyyMMdd text is re-rendered
                        // as a current-culture short date, and anything else is kept as read.
                        string rd = reader["DateNaissance"].ToString();
                        DateTime result;
                        string[] format = { "yyyyMMdd" };

                        bool validDate = DateTime.TryParseExact(rd, format, new CultureInfo("fr-FR"), DateTimeStyles.None, out result);

                        if (validDate) rd = result.ToShortDateString();
                        var e = new PersonElement
                        {
                            Nom = reader["Nom"].ToString(),
                            FirstName = reader["Prenom"].ToString(),
                            Birthday = rd,
                            BirthName = reader["NomNaissance"].ToString(),
                            FullFirstNames = reader["Prenoms"].ToString(),
                            Nature = reader["Type"].ToString(),
                            Numero = reader["Numero"].ToString(),
                            OBJID = reader["OBJID"].ToString(),

                            DateCreation = reader["objDatCreation"] != DBNull.Value
                                ? Convert.ToDateTime(reader["objDatCreation"])
                                : default,
                            DateModification = reader["objDatModified"] != DBNull.Value
                                ? Convert.ToDateTime(reader["objDatModified"])
                                : default
                        };
                        return e;
                    });
                    // The finally block disposes the connection when enumeration completes,
                    // throws, or the caller disposes the enumerator early.
                    try
                    {
                    foreach (var res in results)
                    {
                        yield return res;
                    }
                    }
                    finally
                    {
                        conn.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// retourne les dossiers attachées à la personne ou non retrouvés
        /// </summary>
        /// <param name="personId">l'id Inot de la personne</param>
        /// <returns>une liste de dossier</returns>
        public IEnumerable<FolderElement> GetPersonFolders(string personId)
        {
            // Each link row whose child or spouse is the person gives one folder. The parent
            // folder supplies the name and nature, and the root folder supplies the number and
            // state. Roles and states are translated from tTranslate in culture 'fr'. The staff
            // names use left joins, so a missing notary, clerk or secretary becomes an empty
            // string rather than dropping the row.
            string query = @"select fold.folObjId as ID, fold.folSTRA as NATURE, fold.folNAMF as NAME, frot.folNUMF as NUM,
objDatCreation, objDatModified,
role.traValue as ROLE, 
notaire.objName as Notaire,
clerc.objName as Clerc,
clercsec.objName as ClercSecondaire,  
secretaire.objName as Secretaire,
etat.traValue as ETAT
from tLink
inner join tLinkDetail on linDetailId = lkdId
inner join tTranslate role on role.traForeignIntId = lkdDirectValId and role.traCulture = 'fr'
inner join tFolder fold on fold.folObjId = linParentObjId
inner join tObject on objId = linParentObjId
inner join tFolder frot on frot.folObjId = linRootObjId
left outer join tTranslate etat on etat.traForeignIntId = frot.folSTAF and etat.traCulture = 'fr'
left outer join tUser notaire on notaire.objId = fold.folCNOT
left outer join tUser clerc on clerc.objId = fold.folCCLE
left outer join tUser clercsec on clercsec.objId = fold.folCCLR
left outer join tUser secretaire on secretaire.objId = fold.folCSEC
where linChildObjId = @id or linConjointId = @id
and linRootObjId is not null";

            // The connection lives for the whole enumeration and is disposed when it ends.
            using (var conn = Connect())
            {
            if (conn == null)
                yield break;

            var cmd = new SqlCommand(query, conn);
            cmd.Parameters.AddWithValue("@id", personId);



            // Nom joins the folder name and the translated role with no space, for example
            // "Vente(Acquéreur)". The lookup reader["Etat"] reaches the ETAT column because
            // SqlDataReader falls back to a case-insensitive name match.
            var results = SafeRead(cmd,
                (reader) => new FolderElement
                {
                    Nom = reader["NAME"].ToString() + "(" + reader["ROLE"].ToString() + ")",
                    Nature = reader["NATURE"].ToString(),
                    OBJID = reader["ID"].ToString(),

                    DateCreation = reader["objDatCreation"] != DBNull.Value
                        ? Convert.ToDateTime(reader["objDatCreation"])
                        : default,
                    DateModification = reader["objDatModified"] != DBNull.Value
                        ? Convert.ToDateTime(reader["objDatModified"])
                        : default,
                    Numero = reader["NUM"].ToString(),
                    Notaire = reader["Notaire"].ToString(),
                    Clerc = reader["Clerc"].ToString(),
                    ClercSecondaire = reader["ClercSecondaire"].ToString(),
                    Secretaire = reader["Secretaire"].ToString(),
                    Etat = reader["Etat"].ToString()
                }
            );
            foreach (var res in results)
            {
                yield return res;
            }
            }
        }

        #region Api service

        /// <summary>
        /// renvoi une personne à partir des informations données par INOT
        /// </summary>
        /// <param name="objid">l'id INOT</param>
        /// <returns>la personne correspondant à l'id</returns>
        public PersonBase GetPerson(long objid)
        {
            // The null check returns the same value either way, so a missing person reaches the
            // caller as null.
            var p = GetService.API.GetPerson(objid);
            if (p == null)
                return null;
            return p;
        }

        /// <summary>
        /// renvoi un immeuble dans INOT à partir d'un id
        /// </summary>
        /// <param name="objid">l'id INOT</param>
        /// <returns>l'immeuble correspondant à l'id</returns>
        public Domain.Immeubles.Immeuble GetBuilding(long objid)
        {
            // A missing building reaches the caller as null, as in GetPerson.
            var p = GetService.API.GetBuilding(objid);
            if (p == null)
                return null;
            return p;
        }

        /// <summary>
        /// permet d'initialiser le mapper. 
        /// Utilisé pour récupérer certain valeur dans INOT comme les valeur des listes déroulantes
        /// </summary>
        /// <param name="userInitiales">les initiales de la personne</param>
        public void InitializeMapper(string userInitiales)
        {
            // The service may return several users for the initials, and only an exact,
            // case-sensitive ShortName match is accepted. Otherwise UnauthorizedAccessException is
            // thrown and currentUser is left unchanged.
            var users = GetService.API.GetUsersByShortName(userInitiales);
            var u = users.FirstOrDefault(_ => _.ShortName == userInitiales);
            if (u == null) throw new UnauthorizedAccessException("L'utilisateur fourni " + userInitiales + " n'existe pas");
            // The stored user is the identity that CreateEntity, CreateLinkEntity and UpdateEntity
            // pass to the API.
            currentUser = u;
        }

        /// <summary>
        /// récupére une entité en fonction de son id
        /// </summary>
        /// <typeparam name="T">le type de l'entité (ex: dossier, personne)</typeparam>
        /// <param name="objid">l'id de l'entité</param>
        /// <returns>l'entité correspondante</returns>
        public T GetEntity<T>(long objid, bool withExtensions = true) where T : InotConfiguration.BaseBo, new()
        {
            // withExtensions is passed through unchanged, while the third argument is always true
            // here.
            return GetService.API.GetEntity<T>(objid, withExtensions, true);
        }

        /// <summary>
        /// création d'une entité dans INOT
        /// </summary>
        /// <typeparam name="T">le type de l'entité (ex: dossier, personne)</typeparam>
        /// <param name="entity">l'entité à enregistrer</param>
        /// <returns>l'entité avec son id</returns>
        public long CreateEntity<T>(T entity) where T : InotConfiguration.BaseBo, new()
        {
            // Creation is refused until InitializeMapper has set a current user.
            if (currentUser == null)
                throw new ArgumentException("Le mapper n'est pas correctement initialisé (pas d'utilisateur courant)");

            return GetService.API.CreateEntity(entity, currentUser);
        }

        /// <summary>
        /// création d'un lien entre deux entités
        /// </summary>
        /// <typeparam name="T">le type de l'entité (ex: dossier, personne)</typeparam>
        /// <param name="entity">l'entité à enregistrer et à lier</param>
        /// <returns>l'id de l'entité, 0 en cas d'erreur</returns>
        public long CreateLinkEntity<T>(InotConfiguration.LinkExtendedBo<T> entity) where T : InotConfiguration.BaseExtendedLink, new()
        {
            // Same precondition as CreateEntity: InitializeMapper must have run first.
            if (currentUser == null)
                throw new ArgumentException("Le mapper n'est pas correctement initialisé (pas d'utilisateur courant)");

            return GetService.API.CreateLinkEntity(entity, currentUser);
        }

        /// <summary>
        /// mis à jour d'une entité
        /// </summary>
        /// <typeparam name="T">le type de l'entité (ex: dossier, personne)</typeparam>
        /// <param name="entity">l'entité à mettre à jour</param>
        /// <returns>l'entité mise à jour</returns>
        public T UpdateEntity<T>(T entity) where T : InotConfiguration.BaseBo, new()
        {
            if (currentUser == null)
                throw new ArgumentException("Le mapper n'est pas correctement initialisé (pas d'utilisateur courant)");

            // The id of the entity to update comes from the entity's own ObjectId, so it must
            // already be set, for example from GetEntity.
            return GetService.API.UpdateEntity(entity.ObjectId, entity, currentUser, true);
        }

        /// <summary>
        /// création d'un lien entre deux entités
        /// </summary>
        /// <param name="parent">l'id du parent</param>
        /// <param name="child">l'id du l'enfant</param>
        /// <param name="linId">le type du lien</param>
        /// <returns>le nouveau lien créé</returns>
        public long LinkEntities(long? root, long parent, long child, uint linId, long? conjoint = null, long? propObjId = null)
        {
            // Unlike the create and update methods, linking does not check currentUser and can run
            // before InitializeMapper.
            return GetService.API.Lier(root, parent, child, linId, conjoint, propObjId);
        }

        /// <summary>
        /// récupére des entités en fonction de leurs ids
        /// </summary>
        /// <typeparam name="T">le type de l'entité (ex: dossier, personne)</typeparam>
        /// <param name="objid">une liste d'ids d'entités</param>
        /// <returns>la liste des entité correspondante</returns>
        public IDictionary<long, T> GetEntities<T>(long[] objid, bool withExtensions = true) where T : InotConfiguration.BaseBo, new()
        {
            // Results are keyed by object id; withExtensions is passed through with the same fixed
            // third argument as GetEntity.
            return GetService.API.GetEntities<T>(objid, withExtensions, true);
        }

        /// <summary>
        /// récupère l'entité de base d'un tier
        /// </summary>
        /// <param name="objid">l'id d'un tier</param>
        /// <returns>le tier</returns>
        public InotConfiguration.BaseBo GetEntityBase(long objid)
        {
            // Both flags are false here, unlike GetEntity, so only the base entity is requested.
            return GetService.API.GetEntity<InotConfiguration.BaseBo>(objid, false, false);
        }


        #endregion Api service

        /// <summary>
        /// récupère un immeuble
        /// </summary>
        /// <param name="numero">le numéro de l'immeuble</param>
        /// <returns>l'immeuble</returns>
        public Immeuble GetBuildingFile(int numero)
        {
            // A new ImmeubleFileService is built on every call, using the alias currently
            // configured for "Immeubles" as its prefix.
            var service = GetService;

            //next we check what will be the prefix
            var prefix = service.API.AliasService.GetAlias("Immeubles");

            ImmeubleFileService iService = new ImmeubleFileService(LoggerFactory, prefix);

            return iService.GetImmeubleFromfile(numero);
        }

        #region demo

        /// <summary>
        /// Seven fixed persons used in demo mode. filterType is not applied, so every type is
        /// returned.
        /// </summary>
        private static List<PersonElement> GetPersonDemo(string searchValue, string filterType)
        {
            List<PersonElement> matches = new List<PersonElement>();
            matches.Add(new PersonElement {Nature = "MR", Nom = "DIRAC", Birthday = "01/05/1902", BirthName = "DIRAC", FullFirstNames = "PAUL ", FirstName="Paul", Numero = "13590", OBJID = "1660513041130" });
            matches.Add(new PersonElement {Nature = "MME", Nom = "LEPERS", Birthday = "19/11/1964", BirthName = "BOHR", FullFirstNames = "Marie Elisabeth", FirstName="Marie", Numero = "20250", OBJID = "1641120041130" });
            matches.Add(new PersonElement {Nature = "MME", Nom = "DURAND", Birthday = "10/02/1986", BirthName = "DE BROGLIE", FullFirstNames = "Valérie Emilie Corinne", FirstName="Valérie", Numero = "590", OBJID = "1660513041178" });
            matches.Add(new PersonElement {Nature = "MME", Nom = "DUPONT", Birthday = "25/18/1957", BirthName = "PLANK", FullFirstNames = "Isabelle Berthe", FirstName="Isabelle", Numero = "202507531", OBJID = "4582640041130" });
            matches.Add(new PersonElement { Nature = "SOC", Nom = "Cabinet Exemple ", Birthday = "", BirthName = "", FullFirstNames = "", FirstName = "", Numero = "130074360", OBJID = "78454612" });
            matches.Add(new PersonElement { Nature = "BANK", Nom = "Société Marseillaise de Crédit", Birthday = "", BirthName = "", FullFirstNames = "", FirstName = "", Numero = "1300590", OBJID = "7845632" });
            matches.Add(new PersonElement { Nature = "COPT", Nom = "EXEMPLE DEV", Birthday = "", BirthName = "", FullFirstNames = "", FirstName = "", Numero = "34040074360", OBJID = "784547892" });

            // A case-insensitive substring match on Nom, where an empty search returns all seven.
            // For example, "du" keeps DURAND and DUPONT.
            return matches
                .Where(d => string.IsNullOrEmpty(searchValue) || d.Nom.IndexOf(searchValue, StringComparison.CurrentCultureIgnoreCase) >= 0)
                .ToList();
        }

        #endregion demo
    }
}

/*
 * Extension methods on ObnodexConfig open a new SqlConnection per call: ConnectionString for the
 * main database, GedConnectionString for the Ged methods. Each runs a Dapper query or a
 * Dapper.Contrib Get, GetAll or Insert and disposes the connection on return. Queries use Dapper's
 * default buffering, so rows are read before the connection closes.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Linq;

using Dapper;
using Dapper.Contrib.Extensions;

namespace VelveRel.Obnodex
{
    public static class SqlHelper
    {
        /// <summary>
        /// Splits on spaces and requires every word. For example, field NOM with "du pont" gives
        /// (NOM like '%du%' AND NOM like '%pont%'). Quotes in words are doubled, % and _ in words
        /// still act as wildcards, and blank input gives 1 = 0, which matches no row. The field
        /// name is inserted as given.
        /// </summary>
        public static string ExplodeLike(string field, string like)
        {
            var values = like.Split(new[]{' '}, StringSplitOptions.RemoveEmptyEntries);
            if(values.Length == 0)
                return "1 = 0";
            return "(" + String.Join(" AND ", values.Select(str =>
                field + " like '%" + str.Replace("'", "''") + "%'")) + ")";
        }

        public static IEnumerable<T> ExecuteReader<T>(this ObnodexConfig config, string query, object param = null)
        {
            using (var connection = new SqlConnection(config.ConnectionString))
            {
                return connection.Query<T>(query, param);
            }
        }

        public static IEnumerable<T> ExecuteReader<T>(this ObnodexConfig config, string query, string order, object param, out int total)
        {
            using (var connection = new SqlConnection(config.ConnectionString))
            {
                #region total

                string qt = null;
                // The count keeps everything from the first "from" in the query, matched
                // case-insensitively. Examples: "select * from X" gives "select count(*) from X",
                // "select A, B FROM T where C=1" gives "select count(*) FROM T where C=1".
                int fromIndex = query.ToLower().IndexOf("from");
                qt = "select count(*) "+query.Substring(fromIndex);
                // The count runs first with the same parameters; the row query then gets order
                // appended after a single space, so order must be plain SQL such as an ORDER BY
                // clause.
                total = connection.ExecuteScalar<int>(qt, param);
                return connection.Query<T>(query + " " + order, param, buffered:true);
                #endregion
            }
        }

        #region insert item
        public static long Insert<T>(this ObnodexConfig config, T obj) where T : class
        {
            using (var connection = new SqlConnection(config.ConnectionString))
            {
                // Contrib's Insert returns the new identity value; a Key property is left out of
                // the INSERT, while ExplicitKey properties are written.
                return connection.Insert(obj);
            }
        }

        public static long InsertGed<T>(this ObnodexConfig config, T obj) where T : class
        {
            using (var connection = new SqlConnection(config.GedConnectionString))
            {
                return connection.Insert(obj);
            }
        }
        #endregion

        #region get single item
        public static T Get<T>(this ObnodexConfig config, string id) where T : class
        {
            using (var connection = new SqlConnection(config.ConnectionString))
            {
                // The id is passed as a string even for classes with an int key; Contrib returns
                // null when no row matches.
                return connection.Get<T>(id);
            }
        }
        #endregion

        #region get all
        public static IEnumerable<T> GetAll<T>(this ObnodexConfig config) where T : class
        {
            using (var connection = new SqlConnection(config.ConnectionString))
            {
                return connection.GetAll<T>();
            }
        }
        #endregion


        #region ged
        public static IEnumerable<T> ExecuteGedReader<T>(this ObnodexConfig config, string query, object param = null)
        {
            using (var connection = new SqlConnection(config.GedConnectionString))
            {
                return connection.Query<T>(query, param);
            }
        }

        public static IEnumerable<T> ExecuteGedAll<T>(this ObnodexConfig config) where T : class
        {
            using (var connection = new SqlConnection(config.GedConnectionString))
            {
                return connection.GetAll<T>();
            }
        }

        public static T GetGed<T>(this ObnodexConfig config, string id) where T : class
        {
            using (var connection = new SqlConnection(config.GedConnectionString))
            {
                return connection.Get<T>(id);
            }
        }
        #endregion

        public static string TrimIfNotNull(this string value)
        {
            return value == null ? null : value.Trim();
        }
    }
}

/*
 * Parses a simple INSERT, UPDATE, DELETE or SELECT statement by plain string searching and replays
 * it against an in-memory DataTable. The constructor uppercases the whole text and detects the
 * statement kind from its prefix. It then extracts the table, the ORDER BY and WHERE tails and the
 * column/value pairs into Fields. UpdateDataTable and FillDataTable use Where as a
 * DataTable.Select filter to delete, insert, update or copy rows. Because of the uppercasing,
 * table, column, filter and value texts all come out in capitals.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Analyse une requête SQL avec le langage cible
    /// effectue l'extraction des éléments d'une requête de type SQL
    /// </summary>
    public class SQLQueryAnalyzer
    {
        /// <summary>
        /// Select is the default when no INSERT, UPDATE or DELETE prefix matches.
        /// </summary>
        public enum SQLQueryType { Select=0, Insert, Update, Delete };

        private string _sqlQuery;

        private string _sort;
        private string _where;
        private string _table;
        private SQLQueryType _type;

        /// <summary>
        /// Column/value pairs read from INSERT ... VALUES or UPDATE ... SET; the values are strings
        /// or null.
        /// </summary>
        private List<KeyValuePair<string, Object>> dbfields = new List<KeyValuePair<string, Object>>();

        public SQLQueryAnalyzer(string sql)
        {
            // Everything, quoted values included, is uppercased before parsing, so 'abc' is stored
            // as ABC.
            sql = sql.ToUpper();
            _sqlQuery = sql;

            _type = SQLQueryType.Select;

            // RECONNAISSANCE DU TYPE DE REQUETE
            if (sql.IndexOf("INSERT INTO ") == 0)
            {
                // Traite le champ de table
                sql = sql.Substring("INSERT INTO ".Length);
                // Example: "INSERT INTO T (A,B) VALUES ('x',1)" leaves "T (A,B) VALUES ('x',1)";
                // the table is T and the rest is parsed below.
                int pos = sql.IndexOf(" ");
                if (pos >= 0)
                {
                    _table = sql.Substring(0, pos);
                    sql = sql.Substring(pos + 1);
                }

                // Virer les parenthèses ouvrantes et fermantes
                if (sql[0] == '(') sql = sql.Substring(1);
                // Dropping the outer parentheses leaves "A,B) VALUES ('x',1", which the split
                // below cuts into "A,B" and "'x',1".
                if (sql[sql.Length-1] == ')') sql = sql.Substring(0, sql.Length-1);

                // sépare en fonction de la séparation de la séparation entre le listing des noms de colonnes et les valeurs
                string[] fields = sql.Split(new string[] { ") VALUES (" }, StringSplitOptions.None);
                // Pairs are recorded only when exactly one ") VALUES (" separator is found and the
                // column and value counts match; otherwise Fields stays empty.
                if (fields.Length == 2)
                {
                    // enumère les noms de colonnes
                    string[] colnames = fields[0].Split(',');                    
                    // Enumère les valeurs
                    string[] colvalues = fields[1].Split(',');

                    if (colnames.Length == colvalues.Length)
                    {
                        for (int i = 0; i < colvalues.Length; i++)
                        {
                            // One leading and one trailing quote are removed, so 'x' is stored as
                            // X and 1 as "1".
                            string value = colvalues[i];
                            // virer le premier quote s'il existe
                            if (value.Length>0 && value[0] == '\'')
                                value = value.Substring(1, value.Length-1);
                            // virer le dernier quote s'il existe
                            if (value.Length>0 && value.Length > 0 && value[value.Length-1] == '\'')
                                value = value.Substring(0, value.Length-1);

                            dbfields.Add(new KeyValuePair<string, Object>(colnames[i], value));
                        }
                    }
                }

                _type = SQLQueryType.Insert;
            }
            // After UPDATE only the table name is read; sql still holds "T SET ..." for the WHERE
            // and SET steps below.
            if (sql.IndexOf("UPDATE ") == 0)
            {
                // Traite le champ de table
                sql = sql.Substring("UPDATE ".Length);
                int pos = sql.IndexOf(" ");
                if (pos >= 0)
                {
                    _table = sql.Substring(0, pos);
                }
                
                _type = SQLQueryType.Update;
            }
            // DELETE keeps "T WHERE ...", so of the later steps only the WHERE extraction applies.
            if (sql.IndexOf("DELETE FROM ") == 0)
            {
                // Traite le champ de table
                sql = sql.Substring("DELETE FROM ".Length);
                int pos = sql.IndexOf(" ");
                if (pos >= 0)
                {
                    _table = sql.Substring(0, pos);
                }

                _type = SQLQueryType.Delete;

            }
            
            // For a SELECT, everything up to and including "FROM " is dropped and the table is the
            // next word: "SELECT * FROM T WHERE A=1 ORDER BY B" leaves "T WHERE A=1 ORDER BY B".
            if (sql.IndexOf("FROM ") >= 0)
            {
                sql = sql.Substring(sql.IndexOf("FROM ") + "FROM ".Length);
                int pos = sql.IndexOf(" ");
                if (pos >= 0) _table = sql.Substring(0, pos);
                else _table = sql;
            }

            // TRAITEMENT DES CLAUSES
            
            if (sql.IndexOf(" ORDER BY ") >= 0)
            {
                // ORDER BY is cut first so the WHERE text taken next does not include it: the
                // example gives Sort "B", then Where "A=1".
                _sort = sql.Substring(sql.IndexOf(" ORDER BY ") + " ORDER BY ".Length);
                sql = sql.Substring(0, sql.IndexOf(" ORDER BY "));
            }
            if (sql.IndexOf(" WHERE ") >= 0)
            {
                _where = sql.Substring(sql.IndexOf(" WHERE ") + " WHERE ".Length);
                sql = sql.Substring(0, sql.IndexOf(" WHERE "));
            }

            // TRAITEMENT DES SET

            if (sql.IndexOf("SET ") >= 0)
            {
                // The table was read after UPDATE: only the pairs follow SET.
                sql = sql.Substring(sql.IndexOf("SET ") + "SET ".Length);
                // Pairs are split on ',' then on their first '='. A value starting with a quote
                // loses its first and last character. A pair without '=' is stored with a null value.
                _type = SQLQueryType.Update;

                // enumère les couples clé=valeurs
                string[] fields = sql.Split(',');
                // Enumère les valeurs
                foreach(string field in fields)
                {
                    string[] value = field.Split(new char[] { '=' }, 2);
                    if (value.Length == 2)
                    {
                        string v = value[1];
                        if (v[0] == '\'') v = v.Substring(1, v.Length-2);
                        dbfields.Add(new KeyValuePair<string, Object>(value[0].Trim(), v));
                    }
                    else
                        dbfields.Add(new KeyValuePair<string, object>(value[0].Trim(), null));
                }


            }




        }
        public string Sort
        {
            get { return _sort; }
            set { _sort = value; }

        }
        public string Where
        {
            get { return _where; }
            set { _where = value; }

        }
        public string Table
        {
            get { return _table; }
            set { _table = value; }
        }

        public SQLQueryType Type
        {
            get { return _type; }
            set { _type = value; }

        }



        /// <summary>
        /// Returns the live list, so changes made through it are seen by UpdateDataTable.
        /// </summary>
        public List<KeyValuePair<string, Object>> Fields
        {
            get { return dbfields; }
        }

        /// <summary>
        /// Applies the parsed statement to dt and returns the number of rows affected. Delete
        /// removes every row matching Where, and Insert adds one row built from Fields. Any other
        /// type is treated as an update of the rows matching Where.
        /// </summary>
        public int UpdateDataTable(DataTable dt)
        {
            if (Type == SQLQueryType.Delete)
            {
                DataRow[] rs = dt.Select(Where);
                foreach (DataRow r in rs)
                    dt.Rows.Remove(r);
                return rs.Length;
            }
            else if (Type == SQLQueryType.Insert)
            {
                // Each stored value is assigned straight to the column named by its key.
                DataRow r = dt.NewRow();
                foreach (KeyValuePair<string, object> pair in Fields)
                    r[pair.Key] = pair.Value;

                dt.Rows.Add(r);
                return 1;
            }
            else
            {
                DataRow[] rs = dt.Select(Where);
                if (rs.Length >= 0)
                {
                    for (int i = 0; i < rs.Length; i++)
                    {
                        DataRow r = rs[i];
                        r.BeginEdit();
                        foreach (KeyValuePair<string, object> pair in Fields)
                        {
                            // Values are cast to string, the type the constructor stores.
                            string value = (string)pair.Value;
                            if (!string.IsNullOrEmpty(value) &&
                                value[0] == '#' &&
                                value[value.Length - 1] == '#')
                            {
                                // date Access
                                value = value.Substring(1, value.Length-2);
                                // The text between the # signs is read as MM/DD/YYYY, the Access
                                // form SqlDate writes: month from characters 0–1, day from 3–4,
                                // year from 6 on.
                                int yyyy, mm, dd;
                                int.TryParse(value.Substring(6), out yyyy);
                                int.TryParse(value.Substring(0, 2), out mm);
                                int.TryParse(value.Substring(3, 2), out dd);
                                DateTime dt2 = new DateTime(yyyy, mm, dd);
                                r[pair.Key] = dt2;
                            }
                            else if (string.IsNullOrEmpty(value) &&
                                dt.Columns[pair.Key].DataType == typeof(DateTime))
                            {
                                // An empty value on a DateTime column is stored as
                                // DateTime.MinValue, the value SqlDate treats as no date.
                                r[pair.Key] = DateTime.MinValue;
                            }
                            else r[pair.Key] = value;
                        }

                        r.EndEdit();

                        // AcceptChanges runs on the whole table after each row, so updated rows
                        // end in the Unchanged state and keep no original version.
                        dt.AcceptChanges();


                    }

                }

                return rs.Length;
            }

        }
        /// <summary>
        /// Returns a new table with dt's column names and types, without keys or constraints,
        /// holding copies of the rows matching Where. A null dt gives an empty table with no
        /// columns.
        /// </summary>
        public DataTable FillDataTable(DataTable dt)
        {
            DataTable r = new DataTable();
            if (dt != null)
            {
                foreach (DataColumn dc in dt.Columns)
                    r.Columns.Add(dc.ColumnName, dc.DataType);


                DataRow[] rs = dt.Select(Where);
                foreach (DataRow rrr in rs) r.ImportRow(rrr);

                // The sort is set on DefaultView only, with " asc" appended; the row order of the
                // table itself does not change.
                if (!string.IsNullOrEmpty(Sort)) r.DefaultView.Sort = Sort + " asc";
            }
            return r;
        
        }
    }

}

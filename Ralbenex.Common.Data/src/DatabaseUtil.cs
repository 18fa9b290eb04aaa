/*
 * Static helpers for SQL Server administration over ADO.NET: registering an ODBC data source,
 * checking for or restoring a database, running a script file batch by batch, and reading file
 * sizes, the version, the instance directory and the server date. Most methods open their own
 * SqlConnection and wrap an open failure of type SqlException in a generic Exception, keeping the
 * cause as the inner exception. They close the connection in a finally block, so it is closed on
 * return and on exception alike. Only the major version number is cached, per connection string,
 * in a static dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.IO;
using System.Text;
using Ralbenex.Common.Windows;

namespace Ralbenex.Common.Data
{
    public static class DatabaseUtil
    {
        /// <summary>
        /// Maps a connection string, compared as exact text, to the server's major version; it is
        /// filled by GetSQLServerVersionNumber and never cleared, so two strings that differ only
        /// in spacing are queried and stored separately.
        /// </summary>
        static Dictionary<string, int> _sqlServerVersionNumbers = new Dictionary<string, int>();

        /// <summary>
        /// Takes the first subkey returned for "SQL Server" under ODBCINST.INI as the driver name,
        /// copies that driver's Driver value into a new DSN key under ODBC.INI and lists the DSN as
        /// a data source. It returns false, writing nothing, when no such subkey is found.
        /// </summary>
        public static bool CreateDSN_SQLServer(string DSNname, string DSNDescription, string DBserverName, string DBdatabaseName)
        {
            String[] sousCléSQLServer = RegistryUtil.FindSubKeysContaining(RegistryUtil.BaseKeys.LocalMachine, @"SOFTWARE\ODBC\ODBCINST.INI", "SQL Server");

            if (sousCléSQLServer.Length >= 1)
            {
                ///Nom du driver SQLServer
                string driverSQLServer = sousCléSQLServer[0];

                string driver = (string)RegistryUtil.GetRegistryValue(RegistryUtil.BaseKeys.LocalMachine, @"SOFTWARE\ODBC\ODBCINST.INI\" + driverSQLServer, "Driver");

                RegistryUtil.SetRegistryValue(RegistryUtil.BaseKeys.LocalMachine, @"SOFTWARE\ODBC\ODBC.INI\" + DSNname, "Database", DBdatabaseName);
                RegistryUtil.SetRegistryValue(RegistryUtil.BaseKeys.LocalMachine, @"SOFTWARE\ODBC\ODBC.INI\" + DSNname, "Description", DSNDescription);
                RegistryUtil.SetRegistryValue(RegistryUtil.BaseKeys.LocalMachine, @"SOFTWARE\ODBC\ODBC.INI\" + DSNname, "Driver", driver);
                RegistryUtil.SetRegistryValue(RegistryUtil.BaseKeys.LocalMachine, @"SOFTWARE\ODBC\ODBC.INI\" + DSNname, "LastUser", "Administrateur");
                RegistryUtil.SetRegistryValue(RegistryUtil.BaseKeys.LocalMachine, @"SOFTWARE\ODBC\ODBC.INI\" + DSNname, "Server", DBserverName);
                // Trusted_Connection set to Yes makes connections through this DSN use Windows
                // authentication instead of a SQL login.
                RegistryUtil.SetRegistryValue(RegistryUtil.BaseKeys.LocalMachine, @"SOFTWARE\ODBC\ODBC.INI\" + DSNname, "Trusted_Connection", "Yes");
                // This entry, whose value is the driver name, is what puts the DSN in the
                // machine's list of ODBC data sources alongside the key written above.
                RegistryUtil.SetRegistryValue(RegistryUtil.BaseKeys.LocalMachine, @"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources", DSNname, driverSQLServer);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when master.dbo.sysdatabases holds a row with exactly this name; the name
        /// travels as a parameter, and a null name is sent as DBNull.
        /// </summary>
        public static bool CheckIfDataBaseExists(string connectString, string databasename)
        {
            SqlConnection sqlcon = new SqlConnection(connectString);
            try
            {
                sqlcon.Open();
            }
            catch (SqlException msgerr)
            {
                throw new Exception("Erreur lors de l'ouverture de la connexion à la base SQL.", msgerr);
            }
            try
            {
                if (sqlcon.State == ConnectionState.Open)
                {
                    SqlCommand sqlcmd = new SqlCommand("SELECT name FROM master.dbo.sysdatabases WHERE name = @name", sqlcon);
                    sqlcmd.Parameters.AddWithValue("@name", (object)databasename ?? DBNull.Value);
                    SqlDataAdapter sqlda = new SqlDataAdapter(sqlcmd);
                    DataSet ds = new DataSet();
                    sqlda.Fill(ds);
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Restores DBname from backupFile only when no database of that name exists yet; if one
        /// exists it returns false without touching it. The restore runs as one command bounded by
        /// DataManager.CommandTimeout, so large backups need that value to be long enough.
        /// </summary>
        public static bool RestoreDBfromFile(string connectionString, string DBname, string backupFile)
        {
            SqlConnection sqlcon = new SqlConnection(connectionString);
            try
            {
                sqlcon.Open();
            }
            catch (SqlException msgerr)
            {
                throw new Exception("Erreur lors de l'ouverture de la connexion à la base SQL.", msgerr);
            }

            try
            {
                if (sqlcon.State == ConnectionState.Open)
                {
                    SqlCommand sqlselect = new SqlCommand("SELECT name FROM master.dbo.sysdatabases WHERE name = @name", sqlcon);
                    sqlselect.Parameters.AddWithValue("@name", (object)DBname ?? DBNull.Value);
                    SqlDataAdapter sqlda = new SqlDataAdapter(sqlselect);
                    DataSet ds = new DataSet();
                    sqlda.Fill(ds);
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        return false;

                    // RESTORE accepts variables for both the database name and the backup path,
                    // which lets them be bound as parameters; WITH RECOVERY leaves the restored
                    // database online and usable.
                    string strSQL = "RESTORE DATABASE @dbName FROM DISK = @backupFile WITH RECOVERY";
                    SqlCommand sqlcmd = new SqlCommand(strSQL, sqlcon);
                    sqlcmd.CommandTimeout = DataManager.CommandTimeout;
                    sqlcmd.Parameters.AddWithValue("@dbName", (object)DBname ?? DBNull.Value);
                    sqlcmd.Parameters.AddWithValue("@backupFile", (object)backupFile ?? DBNull.Value);
                    int result = sqlcmd.ExecuteNonQuery();

                    // A restore reports no row count; a failure raises an exception, so reaching
                    // this point means the restore ran.
                    return true;
                }
                else
                    return false;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Execute un script SQL référencé par son chemin.
        /// </summary>
        /// <param name="sqlFile">
        /// Chemin et nom du fichier du script SQL.
        /// </param>
        public static bool ExecSQLScriptFromFile(string connectionString, string sqlFile, bool haltOnError, Encoding encoding, params string[] sqlScriptParameters)
        {
            // Variant without server messages; every overload ends in the six-argument one.
            return ExecSQLScriptFromFile(connectionString, sqlFile, haltOnError, false, encoding, sqlScriptParameters);
        }
        public static bool ExecSQLScriptFromFile(string connectionString, string sqlFile, bool haltOnError, params string[] sqlScriptParameters)
        {
            // Goes through the showMessages overload, which supplies Encoding.Default for reading
            // the file.
            return ExecSQLScriptFromFile(connectionString, sqlFile, haltOnError, false, sqlScriptParameters);
        }
        public static bool ExecSQLScriptFromFile(string connectionString, string sqlFile, bool haltOnError, bool showMessages, params string[] sqlScriptParameters)
        {
            return DatabaseUtil.ExecSQLScriptFromFile(connectionString, sqlFile, haltOnError, showMessages, Encoding.Default, sqlScriptParameters);
        }
        /// <summary>
        /// Reads the whole file, fills positional placeholders when parameters are given, splits
        /// the text on GO lines and runs each non-empty batch on one connection. It returns false
        /// for a blank file; otherwise it returns true only when every batch ran without an
        /// exception. With haltOnError the first failing batch stops the script and its exception
        /// propagates; without it the failure is recorded and the next batch runs.
        /// </summary>
        public static bool ExecSQLScriptFromFile(string connectionString, string sqlFile, bool haltOnError, bool showMessages, Encoding encoding, params string[] sqlScriptParameters)
        {
            string execSqlFile = String.Empty;
            try
            {
                execSqlFile = File.ReadAllText(sqlFile, encoding);
            }
            catch (Exception ex)
            {
                // Any read failure, such as a missing file or a denied access, surfaces as this
                // wrapped exception, before any connection is opened.
                throw new Exception("Impossible d'ouvrir le script SQL de paramètrage métier.", ex);
            }


            // A file of only whitespace returns false without connecting to the server.
            if (execSqlFile.Trim().Length == 0)
                return false;

            // Formats only when parameters are given, because String.Format treats braces as
            // placeholders: a script holding a literal "{" or "}" runs untouched when no
            // parameters are passed, but with parameters its braces must be doubled or Format
            // throws FormatException.
            if (sqlScriptParameters != null && sqlScriptParameters.Length > 0)
                execSqlFile = String.Format(execSqlFile, sqlScriptParameters);

            //based on GO delimiter
            string pattern = @"^[ \t]*GO";

            // Multiline makes ^ match at every line start and IgnoreCase accepts "go" or "Go";
            // leading spaces or tabs are allowed. The separator itself is removed by Split,
            // because GO is a client-side batch separator that the server does not accept as
            // T-SQL. For example "CREATE TABLE T(a int)\nGO\nINSERT INTO T VALUES (1)" gives two
            // batches.
            Regex regSQL = new Regex(pattern, RegexOptions.Multiline | RegexOptions.IgnoreCase);

            //splitting the query to execute it batch by batch
            string[] querySQL = regSQL.Split(execSqlFile.Trim());

            SqlConnection sqlcon = new SqlConnection(connectionString);

            // InfoMessage receives PRINT output and low-severity server messages, which the
            // handler echoes to the console.
            if (showMessages)
                sqlcon.InfoMessage += new SqlInfoMessageEventHandler(sqlCon_InfoMessage);

            try
            {
                sqlcon.Open();
            }
            catch (SqlException sex)
            {
                throw new Exception("Erreur lors de l'ouverture de la connexion à la base SQL.", sex);
            }

            try
            {
                if (sqlcon.State == ConnectionState.Open)
                {
                    bool scriptOK = true;
                    foreach (String line in querySQL)
                    {
                        // Splitting leaves empty or whitespace-only pieces, for example between
                        // two consecutive GO lines; these are skipped rather than sent as empty
                        // commands.
                        if (line.Trim().Length > 0)
                        {
                            try
                            {
                                SqlCommand sqlcmd = new SqlCommand(line, sqlcon);
                                // Each batch gets 600 seconds, independent of
                                // DataManager.CommandTimeout.
                                sqlcmd.CommandTimeout = 600;
                                sqlcmd.CommandType = CommandType.Text;

                                // A batch counts as OK when it runs without error, whatever row
                                // count it reports; a failing batch makes the result false while
                                // the rest still runs.
                                sqlcmd.ExecuteNonQuery();

                                sqlcmd.Dispose();
                            }
                            #region Exception handling
                            catch (Exception ex)
                            {
                                // One failing batch marks the whole script as failed, even when
                                // every later batch succeeds.
                                scriptOK = false;
                                // When continuing, the connection is reopened if the error closed
                                // it, since high-severity server errors can close a SqlConnection,
                                // and the remaining batches need it open.
                                if (haltOnError)
                                {
                                    // The finally block below still closes the connection while
                                    // this exception leaves the method.
                                    throw ex;
                                }
                                else
                                    if (sqlcon.State != System.Data.ConnectionState.Open)
                                        sqlcon.Open();
                            }
                            #endregion
                        }
                    }
                    return scriptOK;
                }
                else
                    return false;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        private static void sqlCon_InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            // The console output encoding is reset to Encoding.Default on every message before its
            // text is written.
            Console.OutputEncoding = System.Text.Encoding.Default;
            Console.WriteLine(e.Message);
        }

        /// <summary>
        /// Lists every file of the connection's current database with its size in bytes. sysfiles
        /// reports SIZE in 8 KB pages, hence the product with 8192, which is cast to bigint because
        /// the product overflows int from 262,144 pages (2 GB) up; 1,000,000 pages give
        /// 8,192,000,000 bytes. The three parts select the lowest fileid, those strictly between,
        /// and the highest.
        /// </summary>
        public static System.Data.DataTable GetFilesSizeForDatabase(string connectionString)
        {
            SqlConnection sqlcon = new SqlConnection(connectionString);
            try
            {
                sqlcon.Open();
            }
            catch (SqlException sex)
            {
                throw new Exception("Erreur lors de l'ouverture de la connexion à la base SQL.", sex);
            }
            try
            {
                DataTable dt = new DataTable();
                if (sqlcon.State == ConnectionState.Open)
                {
                    SqlCommand sqlcmd = new SqlCommand(@"SELECT  RTRIM(filename) AS FILENAME ,(SIZE*cast(8192 as bigint)) AS SIZE
FROM sysfiles
WHERE fileid = (SELECT MIN(fileid) FROM sysfiles)
UNION ALL
SELECT  RTRIM(filename) AS FILENAME ,(SIZE*cast(8192 as bigint)) AS SIZE
FROM sysfiles
WHERE fileid > (SELECT MIN(fileid) FROM sysfiles) AND
 fileid < (SELECT MAX(fileid) FROM sysfiles)
UNION ALL
SELECT RTRIM(filename) AS FILENAME ,(SIZE*cast(8192 as bigint)) AS SIZE
FROM sysfiles
WHERE fileid = (SELECT MAX(fileid) FROM sysfiles)
", sqlcon);
                    sqlcmd.CommandTimeout = DataManager.CommandTimeout;
                    SqlDataAdapter sqlda = new SqlDataAdapter(sqlcmd);
                    sqlda.Fill(dt);
                }

                // When the connection is not open, the returned table is empty and has no columns.
                return dt;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Returns the integer before the first dot of SERVERPROPERTY('productversion'), so a value
        /// of the form major.minor.build gives major. The server is queried only on the first call
        /// for a given connection string; later calls read the dictionary without connecting.
        /// </summary>
        public static int GetSQLServerVersionNumber(string connectionString)
        {
            ///on cherche en mapping dans le dico
            if (!_sqlServerVersionNumbers.ContainsKey(connectionString))
            {
                SqlConnection sqlcon = new SqlConnection(connectionString);
                try
                {
                    sqlcon.Open();
                }
                catch (SqlException sex)
                {
                    throw new Exception("Erreur lors de l'ouverture de la connexion à la base SQL.", sex);
                }
                try
                {

                    if (sqlcon.State == ConnectionState.Open)
                    {
                        SqlCommand sqlcmd = new SqlCommand("SELECT SERVERPROPERTY('productversion')", sqlcon);
                        sqlcmd.CommandTimeout = DataManager.CommandTimeout;
                        string sqlVersion = (string)sqlcmd.ExecuteScalar();

                        if (!string.IsNullOrEmpty(sqlVersion))
                            _sqlServerVersionNumbers.Add(connectionString, int.Parse(sqlVersion.Split(new char[] { '.' })[0]));
                        else
                            _sqlServerVersionNumbers.Add(connectionString, 0);
                    }
                    else
                        _sqlServerVersionNumbers.Add(connectionString, 0);

                }
                finally
                {
                    sqlcon.Close();
                }
            }

            // Serves both the value already cached and the one just added above.
            return _sqlServerVersionNumbers[connectionString];
        }


        public static string GetSQLServerVersion(string connectionString)
        {
            SqlConnection sqlcon = new SqlConnection(connectionString);
            try
            {
                sqlcon.Open();
            }
            catch (SqlException sex)
            {
                throw new Exception("Erreur lors de l'ouverture de la connexion à la base SQL.", sex);
            }
            try
            {
                if (sqlcon.State == ConnectionState.Open)
                {
                    SqlCommand sqlcmd = new SqlCommand("SELECT  @@version", sqlcon);
                    sqlcmd.CommandTimeout = DataManager.CommandTimeout;
                    SqlDataAdapter sqlda = new SqlDataAdapter(sqlcmd);
                    DataSet ds = new DataSet();
                    sqlda.Fill(ds);
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        return ds.Tables[0].Rows[0][0].ToString();
                }

                return String.Empty;

            }
            finally
            {
                sqlcon.Close();
            }
        }

        public static string GetSQLServerInstanceDirectory(string connectionString)
        {
            SqlConnection sqlcon = new SqlConnection(connectionString);
            try
            {
                sqlcon.Open();
            }
            catch (SqlException sex)
            {
                throw new Exception("Erreur lors de l'ouverture de la connexion à la base SQL.", sex);
            }
            try
            {
                if (sqlcon.State == ConnectionState.Open)
                {
                    SqlCommand sqlcmd = new SqlCommand("[dbo].[sp_MSget_setup_paths]", sqlcon);
                    sqlcmd.CommandTimeout = DataManager.CommandTimeout;
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    // A variable-length output parameter needs a declared Size, and the text read
                    // back is limited to that length.
                    SqlParameter sqlpar_instance_directory = new SqlParameter("@sql_path", SqlDbType.NVarChar, 260, ParameterDirection.Output, true, 0, 0, "", DataRowVersion.Current, null);
                    sqlcmd.Parameters.Add(sqlpar_instance_directory);
                    SqlParameter sqlpar_data_directory = new SqlParameter("@data_path", SqlDbType.NVarChar, 260, ParameterDirection.Output, true, 0, 0, "", DataRowVersion.Current, null);
                    sqlcmd.Parameters.Add(sqlpar_data_directory);

                    sqlcmd.ExecuteNonQuery();

                    return Convert.ToString(sqlpar_instance_directory.Value);
                }

                return String.Empty;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Retourne la date courante du serveur utilisant la chaine de connexion classique.
        /// </summary>
        public static DateTime GetServerDate()
        {
            // Uses DataManager.ApplicationDbConnectionString, the application's default connection
            // settings.
            return GetServerDate(DataManager.ApplicationDbConnectionString);
        }

        /// <summary>
        /// Retourne la date courante du serveur utilisant la chaine de connexion fournie.
        /// </summary>
        public static DateTime GetServerDate(System.Configuration.ConnectionStringSettings connectionString)
        {
            try
            {
                // The date comes from SELECT getdate(), so it is the server's local clock, not the
                // client's; SQLUtil.FromSqlToDotNetValue converts the raw value before the cast to
                // DateTime.
                return (DateTime)SQLUtil.FromSqlToDotNetValue(typeof(DateTime), DataManager.LoadSingleValue("SELECT getdate()", false, null, null, connectionString));
            }
            catch (Exception exception)
            {
                // The message names the connection setting rather than its connection string; a
                // null setting leaves the name empty, since concatenating null adds nothing.
                throw new Exception("Erreur lors de la récupération de la date serveur avec la chaine de connexion : \"" + (connectionString != null ? connectionString.Name : null) + "\"", exception);
            }
        }
    }
}

/*
 * Maps classes derived from StoredObjectBase to SQL Server tables and runs the ADO.NET commands
 * that load, count, delete and modify their rows. GetStorageInfo reads each type's storage
 * metadata once, by reflection over StorageInfoAttribute and PropertyStorageInfoAttribute: table,
 * id column, column lists, StoredObject-valued properties and their load sources. That metadata is
 * cached in static dictionaries and served by the Get... accessors under a shared lock. The typed
 * loaders build SELECT text from this metadata and pass it to LoadCollectionOrSingleObject, which
 * reads rows through a SqlDataReader (or a DataTable when paging) and hands each row to the
 * object's LoadFromDataReader or LoadFromDataRow. Each command method either opens and closes its
 * own connection or, when given a DataTransaction, borrows that transaction's connection and
 * leaves it open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using PropertyStorageInfoAttribute = Ralbenex.Common.PropertyStorageInfoAttribute;

namespace Ralbenex.Common.Data
{
	/// <summary>
	/// Class that connects the StoredObject with the database
	/// it is the only one using MS SQL to manipulate it's data
	/// To work with another type of database it should be necessary
	/// to mimic this class.
	/// </summary>
    public class DataManager
    {
        /// <summary>
        /// Cache for the application-wide connection settings. Null means "not read yet", so the
        /// getter reloads it on the next access; ViderCollections relies on this by resetting the
        /// field to null.
        /// </summary>
        private static ConnectionStringSettings applicationDbConnectionString;

        public static ConnectionStringSettings ApplicationDbConnectionString
        {
            get
            {
                // Read lazily on first access and kept afterwards. The setter can override the
                // value or, with null, force a reload. The LoadData and ExecuteCommand overloads
                // that take no connection settings run against this value.
                if (applicationDbConnectionString == null)
                {
                    applicationDbConnectionString = RalbenexConfManager.GetConnectionString("Ralbenex.Common.Data", true);
                }
                return applicationDbConnectionString;
            }
            set { applicationDbConnectionString = value; }
        }
        /// <summary>
        /// Each thread has its own copy of this field. A field initializer would only take effect
        /// on the first thread, so the nullable starts unset and the getter turns "no value" into
        /// true. A value set here affects only the calling thread.
        /// </summary>
        [ThreadStatic]
        private static bool? _affecteParentPourCollection;
        /// <summary>
        /// Process-wide flag set by OptimizeMultithreading, so the thread-pool minimum is raised at
        /// most once however many background-loaded properties GetStorageInfo meets.
        /// </summary>
        static bool _multithreadingOptimized = false;
        /// <summary>
        /// Indique si le parent passé en paramètre à une collection doit être affecté automatiquement
        /// aux éléments de la collection si ils sont de type StoredObject.
        /// ATTENTION : cela peut engendrer d'important problèmes de performances
        /// </summary>
        public static bool AffecteParentPourCollection
        {
            get
            {
                // The first read on a thread stores the default true. Later reads on that thread
                // return whatever was stored, including a value assigned through the setter.
                if (!(_affecteParentPourCollection.HasValue))
                    _affecteParentPourCollection = true;
                return _affecteParentPourCollection.Value;
            }
            set { _affecteParentPourCollection = value; }
        }

        /// <summary>
        /// Caches whether the current process name contains "devenv". It is computed on the first
        /// call to LoadCollectionOrSingleObject or to the parameter-list LoadCollection. While it
        /// is true, both return an empty list without opening any connection.
        /// </summary>
        static bool? _isDevenvProcess = null;
        /// <summary>
        /// Lock used only by EnsureSqlDataType for its check-then-create of SQL table types. It is
        /// kept separate from _lockStorageInfoObject, so metadata lookups never wait on a database
        /// round trip.
        /// </summary>
        static readonly object SyncRoot = new object();
        /// <summary>
        /// Holds each (type, connection string) pair whose dbo.Liste table type has already been
        /// ensured. Equality comes from TypeConnectionStringComparer, so the same pair triggers the
        /// CREATE TYPE check once per process.
        /// </summary>
        static readonly HashSet<TypeConnectionWrapper> SqlDataTypeChecked = new HashSet<TypeConnectionWrapper>(Ralbenex.Common.Data.TypeConnectionWrapper.TypeConnectionStringComparer);

        /// <summary>
        /// Timeout en secondes pour les commandes SQL (30 secondes par défaut)
        /// </summary>
        public static int CommandTimeout = 30; // secondes

        /// <summary>
        /// Guards GetStorageInfo. Every caller invokes it while holding this lock:
        /// GetConnectionString and the second lookup of each Get... accessor. This way one thread
        /// at a time writes the metadata dictionaries.
        /// </summary>
        private static readonly object _lockStorageInfoObject = new object();

		#region Files
        /// <summary>
        /// Per-type metadata caches, keyed by the StoredObject type and written by GetStorageInfo.
        /// Each column-name array lines up index by index with its property list, and each source
        /// array lines up with the property list it describes.
        /// </summary>
        private static readonly Dictionary<Type, ConnectionStringSettings> AllConnectionStrings = new Dictionary<Type, ConnectionStringSettings>();
        private static readonly Dictionary<Type, string> AllTableNames = new Dictionary<Type, string>();
        private static readonly Dictionary<Type, List<PropertyInfo>> AllPropertiesLoadedOnObjectInstanciation = new Dictionary<Type, List<PropertyInfo>>();
        /// <summary>
        /// Subset of the instantiation properties whose StorageInfoAttribute has Save set. Its
        /// column names sit at the same indexes in
        /// AllColNamesForPropertiesLoadedOnObjectInstanciationForSave.
        /// </summary>
        private static readonly Dictionary<Type, List<PropertyInfo>> AllPropertiesLoadedOnObjectInstanciationForSave = new Dictionary<Type, List<PropertyInfo>>();
        private static readonly Dictionary<Type, List<PropertyInfo>> AllPropertiesLoadedOnFirstAccess = new Dictionary<Type, List<PropertyInfo>>();
        private static readonly Dictionary<Type, List<PropertyInfo>> AllSavedStoredObjectListProperties = new Dictionary<Type, List<PropertyInfo>>();
        private static readonly Dictionary<Type, List<PropertyInfo>> AllStoredObjectListProperties = new Dictionary<Type, List<PropertyInfo>>();
        /// <summary>
        /// One load source per entry of AllSavedStoredObjectListProperties[type], in the same
        /// order.
        /// </summary>
        private static readonly Dictionary<Type, string[]> SourcesForSavedStoredObjectListProperties = new Dictionary<Type, string[]>();
        private static readonly Dictionary<Type, List<PropertyInfo>> AllStoredObjectProperties = new Dictionary<Type, List<PropertyInfo>>();
        /// <summary>
        /// One entry per property in AllStoredObjectProperties[type]. The entry is null where the
        /// property has no PropertyStorageInfoAttribute, which keeps the indexes aligned.
        /// </summary>
        private static readonly Dictionary<Type, string[]> AllSourcesForStoredObjectProperties = new Dictionary<Type, string[]>();
        private static readonly Dictionary<Type, List<PropertyInfo>> SavedStoredObjectProperties = new Dictionary<Type, List<PropertyInfo>>();
        private static readonly Dictionary<Type, string[]> SourcesForSavedStoredObjectProperties = new Dictionary<Type, string[]>();
        private static readonly Dictionary<Type, List<PropertyInfo>> LoadedInBackgroundStoredObjectProperties = new Dictionary<Type, List<PropertyInfo>>();
        /// <summary>
        /// Column names in the same order as AllPropertiesLoadedOnObjectInstanciation[type]. Index
        /// i of this array names the column for property i of that list.
        /// </summary>
        private static readonly Dictionary<Type, string[]> AllColNamesForPropertiesLoadedOnObjectInstanciation = new Dictionary<Type, string[]>();
        private static readonly Dictionary<Type, string[]> AllColNamesForPropertiesLoadedOnObjectInstanciationForSave = new Dictionary<Type, string[]>();
        private static readonly Dictionary<Type, string[]> AllColNamesForPropertiesLoadedOnFirstAccess = new Dictionary<Type, string[]>();
        private static readonly Dictionary<Type, string> AllIdColNames = new Dictionary<Type, string>();
        /// <summary>
        /// Declared type of each type's Id property. It is filled only when a property named Id
        /// exists with a type other than object. LoadAllByIds reads it to name and shape the SQL
        /// table type it uses.
        /// </summary>
        private static readonly Dictionary<Type, Type> AllIdColTypes = new Dictionary<Type, Type>();
        private static readonly Dictionary<Type, string> AllDateCreationColNames = new Dictionary<Type, string>();
        private static readonly Dictionary<Type, string> AllDateDerniereModifColNames = new Dictionary<Type, string>();
        #endregion

        /// <summary>
        /// Détermine si les événements weak seront utilisés
        /// </summary>
        public static bool UtiliserWeakEvents { get; set; }

		/// <summary>
		/// Runs any query and store the results in a DataTable
		/// specified query can be stored procedures
		/// </summary>
		/// <param name="SQLQuery">Requête à exécuter</param>
		/// <param name="storedProcedure">Indique si la requête est une stored procedure</param>
		/// <param name="paramNames">Indique les noms des paramètres DANS la procédure (null si aucun paramètre)</param>
		/// <param name="paramValues">Indique les valeurs des paramètres DANS la procédure (null si aucun paramètre)</param>
		/// <param name="startIndex">Indique l'index de départ (paging : inclus)</param>
		/// <param name="pageSize">Indique le nombre de ligne à retourner (paging)</param>
		/// <param name="totalNbOfResults">indique le nombre total de lignes pour la requête sans prendre en compte le paging</param>
		/// <param name="connectionString">Indique la chaine de connexion</param>
		/// <param name="tableNameForDataToLoad">Donne le nom de la table</param>
		/// <returns>Le DataTable contenant les données récupérées</returns>
        public static DataTable LoadData(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, ConnectionStringSettings connectionString, Int32 startIndex, Int32 pageSize, ref Int32 totalNbOfResults, string tableNameForDataToLoad)
        {
            // Same call with no transaction, so LoadData opens a connection of its own and closes
            // it when done.
            return LoadData(SQLQuery, storedProcedure, paramNames, paramValues, connectionString, startIndex, pageSize, ref totalNbOfResults, tableNameForDataToLoad, null);
        }

        /// <summary>
        /// Runs the query on a connection of its own, which the using blocks close even when Fill
        /// throws. Returns null, without touching the database, when the settings or their
        /// connection string are missing. The SqlParameter objects are attached exactly as given,
        /// so callers set their names, types and values.
        /// </summary>
        public static DataTable LoadData(string sqlQuery, bool storedProcedure, ConnectionStringSettings connectionString, string tableNameForDataToLoad, List<SqlParameter> parameters)
        {
            if (connectionString == null || string.IsNullOrEmpty(connectionString.ConnectionString))
                return null;

            using (SqlConnection con = new SqlConnection(connectionString.ConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sqlQuery, con))
                {
                    cmd.CommandTimeout = CommandTimeout;
                    if (storedProcedure)
                        cmd.CommandType = CommandType.StoredProcedure;
                    // The connection is opened before Fill, so the adapter uses it as it is and
                    // leaves it open; the enclosing using block closes it afterwards.
                    con.Open();
                    // ajout des parametres
                    if (parameters != null)
                        foreach (SqlParameter parameter in parameters)
                            cmd.Parameters.Add(parameter);
                    try
                    {
                        // creation des datatable et datadapter vide
                        DataTable table = new DataTable();
                        table.TableName = tableNameForDataToLoad;
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        // récupération des données dans le datatable
                        adapter.Fill(table);
                        // retour du datatable
                        return table;
                    }
                    catch (Exception ex)
                    {
                        // Every failure during Fill is rethrown with the query text in the
                        // message; the original exception is kept as InnerException.
                        throw new Exception(string.Format("Erreur dans LoadData(), lors de la récupération de données avec la requête {0}", sqlQuery), ex);
                    }
                }
            }
        }
        public static DataTable LoadData(string sqlQuery, bool storedProcedure, string tableNameForDataToLoad, List<SqlParameter> parameters)
        {
            // Same as the overload above, against ApplicationDbConnectionString.
            return LoadData(sqlQuery, storedProcedure, ApplicationDbConnectionString, tableNameForDataToLoad, parameters);
        }
        public static DataTable LoadData(string sqlQuery, bool storedProcedure, List<SqlParameter> parameters)
        {
            // No table name: the DataTable keeps the name the adapter or DataTable default gives
            // it.
            return LoadData(sqlQuery, storedProcedure, ApplicationDbConnectionString, null, parameters);
        }
        public static DataTable LoadData(string sqlQuery, bool storedProcedure, string tableNameForDataToLoad)
        {
            return LoadData(sqlQuery, storedProcedure, ApplicationDbConnectionString, tableNameForDataToLoad, null);
        }
        public static DataTable LoadData(string sqlQuery, bool storedProcedure)
        {
            // The (string)null cast selects the overload whose third parameter is the table name.
            // A bare null would fit both that overload and the List<SqlParameter> one.
            return LoadData(sqlQuery, storedProcedure, (string)null);
        }
        /// <summary>
        /// Fills a DataTable with the whole result and, when paging is requested, trims it in
        /// memory, so the server still sends every row. An Int32.MinValue startIndex means no
        /// paging and leaves totalNbOfResults untouched. Returns null without querying when the
        /// settings or their connection string are missing.
        /// </summary>
        public static DataTable LoadData(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, ConnectionStringSettings connectionString, Int32 startIndex, Int32 pageSize, ref Int32 totalNbOfResults, string tableNameForDataToLoad, DataTransaction transaction)
        {
            if (connectionString == null || string.IsNullOrEmpty(connectionString.ConnectionString))
                return null;

            DataTable table = null;
            // Manage The Connection
            SqlCommand cmd = null;
            // Without a transaction, a new connection is created here and closed in the finally
            // block. With one, the command uses the connection and SqlTransaction that the
            // DataTransaction returns for this connection string, and that connection stays open
            // for the transaction's later commands.
            if (transaction == null)
                cmd = new SqlCommand(SQLQuery, new SqlConnection(connectionString.ConnectionString));
            else
            {
                cmd = new SqlCommand(SQLQuery);
                SqlTransaction sqlTransaction = transaction.ObtenirSqlTransactionPourConnectionString(connectionString.ConnectionString);
                cmd.Connection = sqlTransaction.Connection;
                cmd.Transaction = sqlTransaction;
            }

            cmd.CommandTimeout = CommandTimeout;
            if (storedProcedure)
                cmd.CommandType = CommandType.StoredProcedure;
            // Add the parameters
            if (paramNames != null)
            {
                // paramValues must have at least as many entries as paramNames; values are paired
                // by index. Every parameter is input-only, and values are passed as given, without
                // null-to-DBNull conversion.
                for (int i = 0; i < paramNames.Length; i++)
                {
                    SqlParameter param = new SqlParameter(paramNames[i], paramValues[i]);
                    param.Direction = ParameterDirection.Input;
                    cmd.Parameters.Add(param);
                }
            }
            // Only a closed connection is opened, so a transaction's connection that is already
            // open is reused as is.
            if (cmd.Connection != null && cmd.Connection.State == ConnectionState.Closed)
                cmd.Connection.Open();
            try
            {
                // Create the table and adapter
                table = new DataTable();
                table.TableName = tableNameForDataToLoad;
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                // Fill the table
                adapter.Fill(table);
                // calcul du paging si besoin
                if (startIndex != Int32.MinValue)
                {
                    // The total is the row count before trimming, so the caller can compute page
                    // counts from it.
                    totalNbOfResults = table.Rows.Count;

                    #region Calcul des index de début et de fin
                    // Example: with 23 rows, startIndex 10 and pageSize 5 give endIndex 15, which
                    // keeps rows 10 to 14. With startIndex 20, endIndex 25 is capped to 23, which
                    // keeps rows 20 to 22.
                    int endIndex = startIndex + pageSize;
                    if (endIndex > totalNbOfResults)
                        endIndex = totalNbOfResults;
                    #endregion

                    #region Supression des enregistrements inutiles
                    // The loop walks backwards so that RemoveAt never shifts a row that has not
                    // been visited yet. A startIndex at or past the row count removes every row.
                    for (int i = totalNbOfResults - 1; i >= 0; i--)
                    {
                        if (i >= endIndex || i < startIndex)
                            table.Rows.RemoveAt(i);
                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                throw new Exception("Erreur dans LoadData(), lors de la récupération de données avec la requête " + SQLQuery, ex);
            }
            finally
            {
                // Closes only a connection this method created. A transaction's connection must
                // stay open until the DataTransaction ends.
                if (transaction == null && cmd.Connection != null && cmd.Connection.State != ConnectionState.Closed)
                    cmd.Connection.Close();
            }
            return table;
        }

		/// <summary>
		/// Runs any query and store the results in a DataTable
		/// specified query can be stored procedures
		/// </summary>
		/// <param name="SQLQuery">Requête à exécuter</param>
		/// <param name="storedProcedure">Indique si la requête est une stored procedure</param>
		/// <param name="paramNames">Indique les noms des paramètres DANS la procédure (null si aucun paramètre)</param>
		/// <param name="paramValues">Indique les valeurs des paramètres DANS la procédure (null si aucun paramètre)</param>
		/// <param name="connectionString">Indique la chaine de connexion</param>
		/// <param name="tableNameForDataToLoad">Donne le nom de la table</param>
		/// <returns>Le DataTable contenant les données récupérées</returns>
        public static DataTable LoadData(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, ConnectionStringSettings connectionString, string tableNameForDataToLoad)
        {
            // Same call with no transaction.
            return LoadData(SQLQuery, storedProcedure, paramNames, paramValues, connectionString, tableNameForDataToLoad, null);
        }

        public static DataTable LoadData(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, string tableNameForDataToLoad)
        {
            // Typed local so that the null binds to the overload whose last parameter is a
            // DataTransaction.
            DataTransaction transaction = null;
            return LoadData(SQLQuery, storedProcedure, paramNames, paramValues, tableNameForDataToLoad, transaction);
        }

        public static DataTable LoadData(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, string tableNameForDataToLoad, DataTransaction transaction)
        {
            // Uses ApplicationDbConnectionString with the caller's transaction, which may be null.
            return LoadData(SQLQuery, storedProcedure, paramNames, paramValues, ApplicationDbConnectionString, tableNameForDataToLoad, transaction);
        }

        /// <summary>
        /// Runs any query and store the results in a DataTable
        /// specified query can be stored procedures
        /// </summary>
        /// <param name="SQLQuery">Requête à exécuter</param>
        /// <param name="storedProcedure">Indique si la requête est une stored procedure</param>
        /// <param name="paramNames">Indique les noms des paramètres DANS la procédure (null si aucun paramètre)</param>
        /// <param name="paramValues">Indique les valeurs des paramètres DANS la procédure (null si aucun paramètre)</param>
        /// <param name="connectionString">Indique la chaine de connexion</param>
        /// <param name="tableNameForDataToLoad">Donne le nom de la table</param>
        /// <param name="transaction">Pour profiter d'une transaction sur une connexion</param>
        /// <returns>Le DataTable contenant les données récupérées</returns>
        private static DataTable LoadData(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, ConnectionStringSettings connectionString, string tableNameForDataToLoad, DataTransaction transaction)
        {
            // Int32.MinValue as startIndex turns paging off. The local only satisfies the ref
            // parameter, and LoadData does not write to it.
            Int32 emptyTotalNbOfResults = Int32.MinValue;
            return LoadData(SQLQuery, storedProcedure, paramNames, paramValues, connectionString, Int32.MinValue, Int32.MinValue, ref emptyTotalNbOfResults, tableNameForDataToLoad, transaction);
        }

        public static object LoadSingleValue(string selectQuery, bool storedProcedure, string[] paramNames, object[] paramValues, ConnectionStringSettings connectionString)
        {
            // Same call with no transaction.
            return LoadSingleValue(selectQuery, storedProcedure, paramNames, paramValues, connectionString, null);
        }
        [Obsolete("Ne plus utiliser les paramètres remoteAccess et putInCache")]
        public static object LoadSingleValue(string selectQuery, bool storedProcedure, string[] paramNames, object[] paramValues, ConnectionStringSettings connectionString, bool remoteAccess, bool putInCache)
        {
            // The remoteAccess and putInCache arguments are ignored; the call behaves like the
            // overload without them.
            return LoadSingleValue(selectQuery, storedProcedure, paramNames, paramValues, connectionString, null);
        }
        /// <summary>
        /// Returns ExecuteScalar's result: the first column of the first row, null when the query
        /// returns no row, and DBNull.Value when that cell is NULL. Returns null without querying
        /// when the settings or their connection string are missing. Connection handling follows
        /// LoadData: it uses its own connection or the DataTransaction's for this connection
        /// string.
        /// </summary>
        public static object LoadSingleValue(string selectQuery, bool storedProcedure, string[] paramNames, object[] paramValues, ConnectionStringSettings connectionString, DataTransaction transaction)
        {
            if (connectionString == null || string.IsNullOrEmpty(connectionString.ConnectionString))
                return null;
            object returnedValue = null;
            SqlCommand cmd = new SqlCommand();
            if (transaction == null)
                cmd.Connection = new SqlConnection(connectionString.ConnectionString);
            else
            {

                SqlTransaction transac = transaction.ObtenirSqlTransactionPourConnectionString(connectionString.ConnectionString);
                cmd.Connection = transac.Connection;
                cmd.Transaction = transac;
            }
            cmd.CommandTimeout = CommandTimeout;
            cmd.CommandText = selectQuery;
            if (storedProcedure) cmd.CommandType = CommandType.StoredProcedure;
            // Add the parameters
            if (paramNames != null)
            {
                // Values are paired with names by index and sent as given; null values are not
                // converted to DBNull here.
                for (int i = 0; i < paramNames.Length; i++)
                {
                    SqlParameter param = new SqlParameter(paramNames[i], paramValues[i]);
                    param.Direction = ParameterDirection.Input;
                    cmd.Parameters.Add(param);
                }
            }
            if (cmd.Connection != null && cmd.Connection.State == ConnectionState.Closed)
                cmd.Connection.Open();
            try
            {
                returnedValue = cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                // The failure is rethrown with the query text; the original error stays as
                // InnerException.
                throw new Exception("Erreur lors de l'exécution de la requête " + selectQuery, ex);
            }
            finally
            {
                // Closes only a connection this method created.
                if (transaction == null && cmd.Connection != null && cmd.Connection.State != ConnectionState.Closed)
                    cmd.Connection.Close();
            }
            return returnedValue;
        }

		/// <summary>
		/// Runs a non-query SQL statement and returns the number of rows affected
		/// </summary>
		/// <param name="sqlCommand">La commande SQL à exécuter</param>
		/// <param name="storedProcedure">indique si la commande est une stored procedure</param>
		/// <param name="paramNames">Indique les noms des paramètres DANS la procédure (null si aucun paramètre)</param>
		/// <param name="paramValues">Indique les valeurs des paramètres DANS la procédure (null si aucun paramètre)</param>
		/// <param name="outParamName">Le nom du paramètre à retourner</param>
		/// <param name="outParamType">Le type du paramètre à retourner</param>
		/// <param name="connectionString">Indique la chaine de connexion</param>
		/// <returns>Pour les procédures les paramètres à retourner, pour les autres Int le nombre de lignes touchées par la commande</returns>
        public static object ExecuteCommand(string sqlCommand, bool storedProcedure, string[] paramNames, IList paramValues, List<Type> paramDotNetTypes, string outParamName, SqlDbType outParamType, ConnectionStringSettings connectionString)
        {
            // Same call with no transaction; returns the value of outParamName, or the
            // affected-row count when no output name is given.
            return ExecuteCommand(sqlCommand, storedProcedure, paramNames, paramValues, paramDotNetTypes, outParamName, outParamType, connectionString, null);
        }

        public static object[] ExecuteCommand(string sqlCommand, bool storedProcedure, string[] paramNames, IList paramValues, List<Type> paramDotNetTypes, string[] outParamNames, SqlDbType[] outParamTypes, ConnectionStringSettings connectionString)
        {
            // Same call with no transaction; returns one value per output name, or a one-element
            // array holding the affected-row count.
            return ExecuteCommand(sqlCommand, storedProcedure, paramNames, paramValues, paramDotNetTypes, outParamNames, outParamTypes, connectionString, null);
        }

        public static object ExecuteCommand(string sqlCommand, bool storedProcedure, string[] paramNames, IList paramValues, List<Type> paramDotNetTypes, string outParamName, SqlDbType outParamType, ConnectionStringSettings connectionString, DataTransaction transaction)
        {
            object[] retour = null;
            // An empty name means no output parameter, so the array overload returns the
            // affected-row count as its only element. Either way, element 0 is returned. Null
            // comes back when the array call returns null, which happens when the settings are
            // null.
            if (string.IsNullOrEmpty(outParamName))
                retour = ExecuteCommand(sqlCommand, storedProcedure, paramNames, paramValues, paramDotNetTypes, null, null, connectionString, transaction);
            else
                retour = ExecuteCommand(sqlCommand, storedProcedure, paramNames, paramValues, paramDotNetTypes, new string[] { outParamName }, new SqlDbType[] { outParamType }, connectionString, transaction);
            if (retour != null && retour.Length > 0)
                return retour[0];
            return null;
        }

        /// <summary>
        /// Returns 0 without querying when the settings are null. Otherwise it runs on its own
        /// connection, closed by the using blocks, and returns ExecuteNonQuery's count, which is -1
        /// for statements that report no row count.
        /// </summary>
        public static int ExecuteCommand(string sqlCommand, bool storedProcedure, ConnectionStringSettings connectionStringSettings, List<SqlParameter> parameters)
        {
            if (connectionStringSettings == null)
                return 0;
            using (SqlConnection connection = new SqlConnection(connectionStringSettings.ConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand(sqlCommand, connection))
                {
                    connection.Open();
                    cmd.CommandTimeout = CommandTimeout;
                    if (storedProcedure) cmd.CommandType = CommandType.StoredProcedure;
                    if (parameters != null)
                        foreach (SqlParameter param in parameters)
                            cmd.Parameters.Add(param);
                    return cmd.ExecuteNonQuery();
                }
            }
        }
        public static int ExecuteCommand(string sqlCommand, bool storedProcedure, List<SqlParameter> parameters)
        {
            // Parameter-list variant against ApplicationDbConnectionString.
            return ExecuteCommand(sqlCommand, storedProcedure, ApplicationDbConnectionString, parameters);
        }
        public static int ExecuteCommand(string sqlCommand, bool storedProcedure)
        {
            // No parameters, against ApplicationDbConnectionString.
            return ExecuteCommand(sqlCommand, storedProcedure, ApplicationDbConnectionString, null);
        }

        /// <summary>
        /// Runs a non-query SQL statement and returns the number of rows affected
        /// </summary>
        /// <param name="sqlCommand">La commande SQL à exécuter</param>
        /// <param name="storedProcedure">indique si la commande est une stored procedure</param>
        /// <param name="paramNames">Indique les noms des paramètres DANS la procédure (null si aucun paramètre)</param>
        /// <param name="paramValues">Indique les valeurs des paramètres DANS la procédure (null si aucun paramètre)</param>
        /// <param name="transaction">Pour proiter d'une transaction sur la connection</param>
        /// <param name="outParamName">Le nom du paramètre à retourner</param>
        /// <param name="outParamType">Le type du paramètre à retourner</param>
        /// <returns>Pour les procédures les paramètres à retourner, pour les autres Int le nombre de lignes touchées par la commande</returns>
        public static object[] ExecuteCommand(string sqlCommand, bool storedProcedure, string[] paramNames, IList paramValues, List<Type> paramDotNetTypes, string[] outParamNames, SqlDbType[] outParamTypes, ConnectionStringSettings connectionString, DataTransaction transaction)
        {
            // Returns null without touching the database when the settings are null.
            if (connectionString == null)
                return null;
            // Nulls are replaced by DBNull.Value in the caller's own list, because a SqlParameter
            // whose Value is null is not sent to the server. The list must therefore be writable,
            // and the caller sees the replaced values afterwards.
            if (paramValues != null)
            {
                for (int i = 0; i < paramValues.Count; i++)
                {
                    if (paramValues[i] == null)
                        paramValues[i] = DBNull.Value;
                }
            }
            object[] returnVal = null;
            SqlCommand cmd = new SqlCommand();
            if (transaction == null)
                cmd.Connection = new SqlConnection(connectionString.ConnectionString);
            else
            {
                SqlTransaction sqlTransaction = transaction.ObtenirSqlTransactionPourConnectionString(connectionString.ConnectionString);
                cmd.Connection = sqlTransaction.Connection;
                cmd.Transaction = sqlTransaction;
            }
            cmd.CommandTimeout = CommandTimeout;
            cmd.CommandText = sqlCommand;
            if (storedProcedure) cmd.CommandType = CommandType.StoredProcedure;
            // add params
            if (paramNames != null)
            {
                // paramValues (and paramDotNetTypes, when given) must have at least as many
                // entries as paramNames; all three are read by the same index.
                for (int i = 0; i < paramNames.Length; i++)
                {
                    SqlParameter param = new SqlParameter(paramNames[i], paramValues[i]);
                    // A DBNull value carries no type for the parameter to infer, so the .NET type
                    // declared at the same index in paramDotNetTypes can set the parameter's
                    // DbType.
                    if (paramValues[i] == DBNull.Value || paramValues[i] == null)
                    {
                        if (paramDotNetTypes != null)
                        {
                            if (paramDotNetTypes[i] == typeof(byte[]) || paramDotNetTypes[i] == typeof(decimal?) || paramDotNetTypes[i] == typeof(decimal))
                            {
                                param.DbType = DbType.Binary;
                            }
                        }
                    }
                    param.Direction = ParameterDirection.Input;
                    cmd.Parameters.Add(param);
                }
            }
            // Out Params
            if (outParamNames != null && outParamNames.Length > 0)
            {
                // Output parameters get only a name and a SqlDbType, with no size. An empty name
                // is skipped but keeps its slot, so outParamTypes is read at the same index as
                // outParamNames.
                for (int i = 0; i < outParamNames.Length; i++)
                {
                    string paramName = outParamNames[i];
                    if (!string.IsNullOrEmpty(paramName))
                    {
                        SqlParameter outputParam = new SqlParameter(paramName, outParamTypes[i]);
                        outputParam.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(outputParam);
                    }
                }
            }
            if (cmd.Connection != null && cmd.Connection.State == ConnectionState.Closed)
            {
                cmd.Connection.Open();
            }
            try
            {
                // run the query
                int nbLignes = cmd.ExecuteNonQuery();
                // When output names are given, the result holds their values in name order.
                // Otherwise it is a single element holding ExecuteNonQuery's affected-row count.
                if (outParamNames != null && outParamNames.Length > 0)
                    returnVal = LireParametresSortie(cmd, outParamNames);
                else
                    returnVal = new object[] { nbLignes };
            }
            catch (Exception ex)
            {
                // SQL Server error 2627 is a PRIMARY KEY or UNIQUE constraint violation. It
                // becomes RecordAlreadyExistsException so callers can tell a duplicate insert from
                // other failures.
                if (ex is SqlException && ((SqlException)ex).Number == 2627)
                    throw new RecordAlreadyExistsException(ex);
                throw new Exception("Erreur lors de l'exécution de la requête " + sqlCommand, ex);
            }
            finally
            {
                // Closes only a connection this method created; a transaction's connection stays
                // open.
                if (transaction == null && cmd.Connection != null && cmd.Connection.State != ConnectionState.Closed)
                    cmd.Connection.Close();
            }
            return returnVal;
        }

        /// <summary>
        /// Valeurs des paramètres de sortie de la commande exécutée, dans l'ordre des noms (null pour un nom vide ou absent).
        /// </summary>
        private static object[] LireParametresSortie(SqlCommand cmd, string[] outParamNames)
        {
            // The result has the same length and order as outParamNames. Example: names {"@id",
            // "", "@code"} give {value of @id, null, value of @code}. The values are read after
            // ExecuteNonQuery has completed.
            object[] valeurs = new object[outParamNames.Length];
            for (int i = 0; i < outParamNames.Length; i++)
            {
                if (!string.IsNullOrEmpty(outParamNames[i]) && cmd.Parameters[outParamNames[i]] != null)
                    valeurs[i] = cmd.Parameters[outParamNames[i]].Value;
                else
                    valeurs[i] = null;
            }
            return valeurs;
        }

        /// <summary>
        /// Runs a non-query SQL statement and returns the number of rows affected
        /// </summary>
        /// <param name="sqlCommand">La commande SQL à exécuter</param>
        /// <param name="storedProcedure">indique si la commande est une stored procedure</param>
        /// <param name="paramNames">Indique les noms des paramètres DANS la procédure (null si aucun paramètre)</param>
        /// <param name="paramValues">Indique les valeurs des paramètres DANS la procédure (null si aucun paramètre)</param>
        /// <param name="connectionString">La chaîne de connexion</param>
        public static object ExecuteCommand(string sqlCommand, bool storedProcedure, string[] paramNames, IList paramValues, List<Type> paramDotNetTypes, ConnectionStringSettings connectionString)
        {
            // Same call with no transaction.
            return ExecuteCommand(sqlCommand, storedProcedure, paramNames, paramValues, paramDotNetTypes, connectionString, null);
        }
        public static object ExecuteCommand(string sqlCommand, bool storedProcedure, string[] paramNames, IList paramValues, List<Type> paramDotNetTypes, ConnectionStringSettings connectionString, DataTransaction transaction)
        {
            // With a null output name the BigInt type goes unused, so the boxed affected-row count
            // is returned.
            return ExecuteCommand(sqlCommand, storedProcedure, paramNames, paramValues, paramDotNetTypes, null, SqlDbType.BigInt, connectionString, transaction);
        }
        [Obsolete("Ne plus utiliser le paramètre remoteAccess ")]
        public static object[] ExecuteCommand(string sqlCommand, bool storedProcedure, string[] paramNames, IList paramValues, List<Type> paramDotNetTypes, string[] outParamNames, SqlDbType[] outParamTypes, ConnectionStringSettings connectionString, bool remoteAccess)
        {
            // remoteAccess is ignored; the call behaves like the overload without it.
            return ExecuteCommand(sqlCommand, storedProcedure, paramNames, paramValues, paramDotNetTypes, outParamNames, outParamTypes, connectionString);
        }

        /// <summary>
        /// A single non-empty extra-info column name becomes a one-element array; null or empty
        /// means no extra column.
        /// </summary>
        public static StoredObjectList<T> LoadCollectionOrSingleObject<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, Int32 startIndex, Int32 pageSize, ref Int32 totalNbOfResults, string infosComplementairesColName, bool singleRow, StoredObjectBase objectToLoad) where T : StoredObjectBase, new()
        {
            string[] tempArray = null;
            if (!string.IsNullOrEmpty(infosComplementairesColName))
                tempArray = new string[] { infosComplementairesColName };
            return LoadCollectionOrSingleObject<T>(SQLQuery, storedProcedure, paramNames, paramValues, startIndex, pageSize, ref totalNbOfResults, tempArray, singleRow, objectToLoad, null, null);
        }
        public static StoredObjectList<T> LoadCollectionOrSingleObject<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, Int32 startIndex, Int32 pageSize, ref Int32 totalNbOfResults, IList<string> infosComplementairesColName, bool singleRow, StoredObjectBase objectToLoad) where T : StoredObjectBase, new()
        {
            // Same call with no transaction and no parent property.
            return LoadCollectionOrSingleObject<T>(SQLQuery, storedProcedure, paramNames, paramValues, startIndex, pageSize, ref totalNbOfResults, infosComplementairesColName, singleRow, objectToLoad, null, null);
        }
        public static StoredObjectList<T> LoadCollectionOrSingleObject<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, Int32 startIndex, Int32 pageSize, ref Int32 totalNbOfResults, string infosComplementairesColName, bool singleRow, StoredObjectBase objectToLoad, DataTransaction transaction, PropertyInfo parent) where T : StoredObjectBase, new()
        {
            // Same single-name wrapping as above, keeping the transaction and parent.
            string[] tempArray = null;
            if (!string.IsNullOrEmpty(infosComplementairesColName))
                tempArray = new string[] { infosComplementairesColName };
            return LoadCollectionOrSingleObject<T>(SQLQuery, storedProcedure, paramNames, paramValues, startIndex, pageSize, ref totalNbOfResults, tempArray, singleRow, objectToLoad, transaction, parent);
        }
        public static StoredObjectList<T> LoadCollectionOrSingleObject<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, Int32 startIndex, Int32 pageSize, ref Int32 totalNbOfResults, IList<string> infosComplementairesColName, bool singleRow, StoredObjectBase objectToLoad, DataTransaction transaction, PropertyInfo parent) where T : StoredObjectBase, new()
        {
            object[] outValues;
            // Null output names and sizes mean no output parameters; outValues is discarded.
            return LoadCollectionOrSingleObject<T>(SQLQuery, storedProcedure, paramNames, paramValues, null, null, out outValues, startIndex, pageSize, ref totalNbOfResults, infosComplementairesColName, singleRow, objectToLoad, transaction, parent);
        }
        /// <summary>
        /// Central loader. It either fills objectToLoad from the first row and returns null, or
        /// returns a StoredObjectList&lt;T&gt; built from all rows. Without paging, it streams rows
        /// through a SqlDataReader, supports output parameters and runs inside the
        /// DataTransaction's SqlTransaction for T. With paging, it goes through LoadData and a
        /// DataTable. Connection settings and table name always come from T's storage metadata.
        /// </summary>
        public static StoredObjectList<T> LoadCollectionOrSingleObject<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, string[] outParamNames, int[] outParamSizes, out object[] outParamValues, Int32 startIndex, Int32 pageSize, ref Int32 totalNbOfResults, IList<string> infosComplementairesColName, bool singleRow, StoredObjectBase objectToLoad, DataTransaction transaction, PropertyInfo parent) where T : StoredObjectBase, new()
        {
            outParamValues = null;
            // The process-name check runs once and is cached. When it matches, an empty list is
            // returned and outParamValues stays null.
            if (_isDevenvProcess == null)
            {
                _isDevenvProcess = Process.GetCurrentProcess().ProcessName.Contains("devenv");
            }
            if (_isDevenvProcess == true)
            {
                return new StoredObjectList<T>();
            }
            else
            {
                StoredObjectList<T> collection = null;

                // si on utilise le "paging" on passe en full table load (en pouvant utiliser la transaction)
                if (startIndex != Int32.MinValue)
                {
                    // si l'objet à charger est spécifié
                    if (objectToLoad != null)
                    {
                        // Loads objectToLoad from the first row of an unpaged LoadData result, so
                        // the query must return at least one row. No collection is built on this
                        // path, and the method returns null.
                        using (DataTable table = LoadData(SQLQuery, storedProcedure, paramNames, paramValues, DataManager.GetConnectionString(typeof(T)), DataManager.GetTableName(typeof(T)), transaction))
                        {
                            objectToLoad.LoadFromDataRow(table.Rows[0], infosComplementairesColName, parent);
                        }
                    }
                    // creation d'une collection d'objets
                    else if (startIndex == Int32.MinValue)
                    {
                        using (DataTable table = LoadData(SQLQuery, storedProcedure, paramNames, paramValues, DataManager.GetConnectionString(typeof(T)), DataManager.GetTableName(typeof(T)), transaction))
                        {
                            collection = LoadCollectionFromDataTable<T>(table, infosComplementairesColName, parent);
                        }
                    }
                    else
                    {
                        // Paged path: LoadData keeps only rows startIndex to startIndex + pageSize
                        // - 1 and sets totalNbOfResults. LoadCollectionFromIdDataTable then takes
                        // the first column of each kept row as an id and loads each object
                        // separately, so a paged query is expected to return ids in its first
                        // column.
                        using (DataTable table = LoadData(SQLQuery, storedProcedure, paramNames, paramValues, DataManager.GetConnectionString(typeof(T)), startIndex, pageSize,
                                                    ref totalNbOfResults, null, transaction))
                        {
                            collection = LoadCollectionFromIdDataTable<T>(table, transaction);
                        }
                    }

                }
                else
                {
                    // The transaction here is looked up by T's type, not by connection string. It
                    // is null when no DataTransaction is given, which makes the command open and
                    // close its own connection.
                    SqlTransaction transac = transaction == null ? null : transaction.ObtenirSqlTransactionPourType(typeof(T));
                    // Loading a given object only needs one row, so the reader is told to return a
                    // single row.
                    if (objectToLoad != null)
                        singleRow = true;

                    SqlCommand cmd = null;
                    if (transac == null)
                    {
                        // GetConnectionString throws when the settings for T cannot be found; a
                        // null connection string inside found settings makes the method return
                        // null instead.
                        string cnString = DataManager.GetConnectionString(typeof(T)).ConnectionString;
                        if (cnString == null) return null;
                        cmd = new SqlCommand(SQLQuery, new SqlConnection(cnString));
                    }
                    else
                        cmd = new SqlCommand(SQLQuery) { Connection = transac.Connection, Transaction = transac };
                    cmd.CommandTimeout = CommandTimeout;
                    if (storedProcedure) cmd.CommandType = CommandType.StoredProcedure;
                    // Add the parameters
                    {
                        SqlParameter param;
                        List<string> outParams = null;
                        // Output names that also appear in paramNames become InputOutput, so their
                        // input value is still sent. The remaining output names are added
                        // afterwards as pure Output parameters.
                        if (outParamNames != null)
                            outParams = new List<string>(outParamNames);
                        if (paramNames != null)
                        {
                            for (int i = 0; i < paramNames.Length; i++)
                            {
                                // Nulls are replaced by DBNull.Value in the caller's array,
                                // because a null-valued SqlParameter is not sent to the server.
                                if (paramValues[i] == null)
                                    paramValues[i] = DBNull.Value;

                                param = new SqlParameter(paramNames[i], paramValues[i])
                                {
                                    Direction = outParams != null && outParams.Contains(paramNames[i]) ? ParameterDirection.InputOutput : ParameterDirection.Input
                                };
                                cmd.Parameters.Add(param);
                            }
                        }

                        if (outParams != null)
                        {
                            // outParamSizes is indexed like outParamNames and must be supplied
                            // whenever outParamNames is. A size is needed for variable-length
                            // outputs such as strings.
                            for (int i = 0; i < outParams.Count; i++)
                            {
                                if (cmd.Parameters.Contains(outParams[i]))
                                    continue;
                                param = new SqlParameter(outParams[i], null)
                                {
                                    Direction = ParameterDirection.Output,
                                    Size = outParamSizes[i]
                                };
                                cmd.Parameters.Add(param);
                            }
                        }

                        if (cmd.Connection != null && cmd.Connection.State == ConnectionState.Closed)
                            cmd.Connection.Open();
                        try
                        {
                            // SingleResult reads only the first result set. CloseConnection is
                            // added when there is no transaction, so disposing the reader also
                            // closes the connection opened above. SingleRow is a hint that only
                            // one row will be read.
                            CommandBehavior commandBehavior = CommandBehavior.SingleResult;
                            if (transaction == null)
                                commandBehavior = commandBehavior | CommandBehavior.CloseConnection;
                            if (singleRow)
                                commandBehavior = commandBehavior | CommandBehavior.SingleRow;
                            using (SqlDataReader dataReader = cmd.ExecuteReader(commandBehavior))
                            {
                                // si l'objet à charger est spécifié,on le charge
                                if (objectToLoad != null)
                                {
                                    // Only the first row is read. An empty result throws, and that
                                    // exception is rewrapped below with the table name and query.
                                    if (dataReader.Read())
                                        objectToLoad.LoadFromDataReader(dataReader, infosComplementairesColName, parent);
                                    else
                                        throw new Exception(string.Format("La requête {0} devrait renvoyer un résultat. Elle n'en renvoie aucun. On ne peut donc pas charger l'objet.", SQLQuery));
                                }
                                    // creation d'une collection d'objets
                                else
                                {
                                    // Every row becomes one T, built through
                                    // LoadCollectionFromDataReader with the same extra-info
                                    // columns and parent property.
                                    collection = LoadCollectionFromDataReader<T>(dataReader, infosComplementairesColName, parent);
                                }
                            }
                            // Output values are read only after the reader has been disposed,
                            // because SQL Server output parameters receive their values once the
                            // reader is closed.
                            if (outParamNames != null && outParamNames.Length > 0)
                                outParamValues = LireParametresSortie(cmd, outParamNames);
                        }
                        catch (Exception ex)
                        {
                            // All failures in this block, including the empty-result one above,
                            // are rethrown with T's table name and the query text.
                            throw new Exception(String.Format("Erreur lors de la récupération de la collection de {0} avec la requête {1}", DataManager.GetTableName(typeof(T)), SQLQuery), ex);
                        }
                        finally
                        {
                            // Closes only a connection opened here, in case CloseConnection did
                            // not already close it.
                            if (transaction == null && cmd.Connection != null && cmd.Connection.State != ConnectionState.Closed)
                                cmd.Connection.Close();
                        }
                    }
                }
                // renvoi du résultat si ce n'est pas un objet seul
                return collection;
            }
        }

        public static StoredObjectList<T> LoadAllByIds<T>(IEnumerable<object> ids) where T : StoredObjectBase, new()
        {
            // GetIdColType needs an Id property whose type is not object. The (type, connection
            // string) pair decides whether the CREATE TYPE check has already run.
            EnsureSqlDataType<T>(new TypeConnectionWrapper(GetIdColType(typeof(T)), GetConnectionString(typeof(T)).ConnectionString));
            string sqlQuery = "SELECT {0} FROM {1}";
            sqlQuery = String.Format(sqlQuery, GetIdColName(typeof(T)) + ", [" + string.Join("], [", GetColNamesForPropertiesLoadedOnObjectInstanciation(typeof(T))) + "]", GetTableName(typeof(T)));
            sqlQuery += String.Format("\r\n INNER JOIN @ListeIds L ON L.Id = {0}", GetIdColName(typeof(T)));
            List<SqlParameter> parameters = new List<SqlParameter>();
            // SqlDbType.Structured makes this a table-valued parameter. Its TypeName must match
            // the type created by EnsureSqlDataType, which is "Liste" followed by the .NET type
            // name, for example ListeInt32 or ListeGuid.
            SqlParameter param = new SqlParameter("ListeIds", SqlDbType.Structured);
            param.TypeName = "Liste" + GetIdColType(typeof(T)).Name;
            parameters.Add(param);

            // LoadCollection returns a fully built list, so the DataTable is no longer needed once
            // the using block disposes it.
            using (DataTable dataTable = CreateDataTable(Distinct(ids)))
            {
                param.Value = dataTable;
                return LoadCollection<T>(sqlQuery, false, parameters);
            }
        }

        /// <summary>
        /// Keeps one copy of each item by the type's equality, using a Dictionary as a set; without
        /// this, a repeated id would yield repeated rows from the join. A null item makes
        /// Dictionary.ContainsKey throw ArgumentNullException.
        /// </summary>
        static IEnumerable<T> Distinct<T>(IEnumerable<T> items)
        {
            Dictionary<T, bool> d = new Dictionary<T, bool>();
            foreach (var i in items)
            {
                if (!d.ContainsKey(i))
                { d.Add(i, true); }
            }
            return d.Keys;
        }

        /// <summary>
        /// Builds a one-column table whose column name, Id, matches the column of the Liste table
        /// types. The column is added with no explicit DataType, which DataTable treats as string.
        /// </summary>
        static DataTable CreateDataTable(IEnumerable<object> ids)
        {
            var dataTable = new DataTable();
            dataTable.Columns.Add("Id");

            foreach (var i in ids)
            {
                dataTable.Rows.Add(i);
            }

            return dataTable;
        }

        /// <summary>
        /// Parameter-list loader with no transaction and no paging. It has the same devenv
        /// shortcut, uses a connection closed by the using blocks, and turns every row into a T
        /// through LoadCollectionFromDataReader, with at most one extra-info column. Returns null
        /// when T's connection string is null.
        /// </summary>
        public static StoredObjectList<T> LoadCollection<T>(String query, bool storedProcedure, string infoComplementaires, List<SqlParameter> parameters) where T : StoredObjectBase, new()
        {
            if (_isDevenvProcess == null)
            {
                _isDevenvProcess = Process.GetCurrentProcess().ProcessName.Contains("devenv");
            }
            if (_isDevenvProcess == true)
            {
                return new StoredObjectList<T>();
            }
            else
            {
                string cnString = DataManager.GetConnectionString(typeof(T)).ConnectionString;
                if (cnString == null) return null;
                using (SqlConnection con = new SqlConnection(cnString))
                {

                    using (SqlCommand cmd = new SqlCommand(query, con) { CommandTimeout = CommandTimeout })
                    {
                        con.Open();
                        if (storedProcedure) cmd.CommandType = CommandType.StoredProcedure;
                        if (parameters != null)
                            foreach (SqlParameter parameter in parameters)
                                cmd.Parameters.Add(parameter);
                        try
                        {
                            // The reader is disposed before the connection's using block closes
                            // the connection, and the list is complete before either happens.
                            using (SqlDataReader reader = cmd.ExecuteReader())
                                return LoadCollectionFromDataReader<T>(reader, infoComplementaires, null);
                        }
                        catch (Exception ex)
                        {
                            // Failures are rethrown with T's table name and the query text.
                            throw new Exception(String.Format("Erreur lors de la récupération de la collection de {0} avec la requête {1}", DataManager.GetTableName(typeof(T)), query), ex);
                        }
                    }
                }
            }
        }

        public static StoredObjectList<T> LoadCollection<T>(string query, bool storedProcedure, List<SqlParameter> parameters) where T : StoredObjectBase, new()
        {
            // Same call with no extra-info column.
            return LoadCollection<T>(query, storedProcedure, null, parameters);
        }


        /// <summary>
        /// Runs any query and store the results in a collection
        /// </summary>
        /// <param name="SQLQuery">Requête à exécuter</param>
        /// <param name="storedProcedure">Indique si la requête est une stored procedure</param>
        /// <param name="paramNames">Indique les noms des paramètres DANS la procédure (null si aucun paramètre)</param>
        /// <param name="paramValues">Indique les valeurs des paramètres DANS la procédure (null si aucun paramètre)</param>
        /// <param name="startIndex">Indique l'index de départ (paging : inclus)</param>
        /// <param name="pageSize">Indique le nombre de ligne à retourner (paging)</param>
        /// <param name="totalNbOfResults">indique le nombre total de lignes pour la requête sans prendre en compte le paging</param>
        /// <param name="infosComplementairesColName">indique le nom de la Col pour les infos complémentaires</param>
        /// <param name="singleRow">Indique si la requête ne devra retourner qu'une seule ligne (plus rapide)</param>
        /// <param name="objectToLoad">Indique l'objet qui devra être chargé</param>
        /// <returns>Un objet StoredObjectList de type T</returns>
        public static StoredObjectList<T> LoadCollectionOrSingleObject<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, Int32 startIndex, Int32 pageSize, ref Int32 totalNbOfResults, IList<string> infosComplementairesColName, bool singleRow, StoredObjectBase objectToLoad, DataTransaction transaction) where T : StoredObjectBase, new()
        {
            // Same call with no parent property.
            return LoadCollectionOrSingleObject<T>(SQLQuery, storedProcedure, paramNames, paramValues, startIndex, pageSize, ref totalNbOfResults, infosComplementairesColName, singleRow, objectToLoad, transaction, null);
        }
        public static StoredObjectList<T> LoadCollectionOrSingleObject<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, Int32 startIndex, Int32 pageSize, ref Int32 totalNbOfResults, string infosComplementairesColName, bool singleRow, StoredObjectBase objectToLoad, DataTransaction transaction) where T : StoredObjectBase, new()
        {
            // Same call with no parent property; the single extra-info name is wrapped into an
            // array further down.
            return LoadCollectionOrSingleObject<T>(SQLQuery, storedProcedure, paramNames, paramValues, startIndex, pageSize, ref totalNbOfResults, infosComplementairesColName, singleRow, objectToLoad, transaction, null);
        }


        /// <summary>
        /// Renvoi un objet charger à partir de la chaîne de connexion et de la requête passées en paramaètre.
        /// </summary>
        /// <typeparam name="T">Le type de l'objet a charger</typeparam>
        /// <param name="SQLQuery">Requête de sélection SQL</param>
        /// <param name="storedProcedure">Indique si la requête passée en paramètre est une stored procedure</param>
        /// <param name="paramNames">Indique les noms des paramètres DANS la procédure (null si aucun paramètre)</param>
        /// <param name="paramValues">Indique les valeurs des paramètres DANS la procédure (null si aucun paramètre)</param>
        /// <returns>Une instance de type T</returns>
        public static T Load<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues) where T : StoredObjectBase, new()
        {
            // Same call with no transaction.
            return Load<T>(SQLQuery, storedProcedure, paramNames, paramValues, null);
        }
        public static T Load<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, DataTransaction transaction) where T : StoredObjectBase, new()
        {
            Int32 emptyInt32 = Int32.MinValue;
            IList<string> infosComplementair = null;
            // singleRow is true and startIndex is Int32.MinValue, so this takes the reader path
            // and reads at most one row. The first element is returned, or null when the query
            // found nothing.
            StoredObjectList<T> list = LoadCollectionOrSingleObject<T>(SQLQuery, storedProcedure, paramNames, paramValues,
                                                                 Int32.MinValue, Int32.MinValue, ref emptyInt32,
                                                                 infosComplementair, true, null,
                                                                 transaction);
            T returnValue = list.Count > 0 ? list[0] : null;
            // Clearing the temporary list drops its reference to the returned object, which the
            // caller keeps.
            list.Clear();
            return returnValue;
        }

        /// <summary>
        /// Renvoi une série de données (collection) chargées à partir de la chaîne de connexion et de la requête passées en paramaètre.
        /// </summary>
        /// <typeparam name="T">Le type des données a charger</typeparam>
        /// <returns>Une collection de type StoredObjectList</returns>
        public static StoredObjectList<T> LoadAll<T>() where T : StoredObjectBase, new()
        {
            // No filter, no sort and no transaction.
            return LoadAll<T>(null, null);
        }
        /// <summary>
        /// Tous les objets actuellement en base de données
        /// </summary>
        public static StoredObjectList<T> LoadAll<T>(DataTransaction transaction) where T : StoredObjectBase, new()
        {
            // No filter and no sort, inside the given transaction.
            return LoadAll<T>(null, null, transaction);
        }
        public static StoredObjectList<T> LoadAll<T>(DataTransaction transaction, bool useCache) where T : StoredObjectBase, new()
        {
            // The cache is used only when the caller asks for it and CacheManager neither ignores
            // caching nor excludes T. Otherwise the rows are read from the database.
            if (useCache && !CacheManager.IgnoreCache && CacheManager.UseCacheForClass<T>())
            {
                return CacheManager.GetAllFromCache<T>(transaction);
            }

            return LoadAll<T>(null, null, transaction);
        }
        public static StoredObjectList<T> LoadAll<T>(string where, string orderBy) where T : StoredObjectBase, new()
        {
            return LoadAll<T>(where, orderBy, null);
        }
        /// <summary>
        /// Builds the SELECT from T's metadata: the id column first, then the bracketed
        /// instantiation columns. Example: with where "Prix &gt; 10" and orderBy "Nom", table
        /// Produit, id column ProduitId and columns Nom and Prix give "SELECT ProduitId, [Nom],
        /// [Prix] FROM Produit WHERE Prix &gt; 10 ORDER BY Nom". The where and orderBy strings are
        /// appended verbatim as SQL text.
        /// </summary>
        public static StoredObjectList<T> LoadAll<T>(string where, string orderBy, DataTransaction transaction) where T : StoredObjectBase, new()
        {
            string selectQuery = "SELECT {0} FROM {1}";
            selectQuery = String.Format(selectQuery, GetIdColName(typeof(T)) + ", [" + string.Join("], [", GetColNamesForPropertiesLoadedOnObjectInstanciation(typeof(T))) + "]", GetTableName(typeof(T)));
            if (!string.IsNullOrEmpty(where))
                selectQuery += " WHERE " + where;
            if (!string.IsNullOrEmpty(orderBy))
                selectQuery += " ORDER BY " + orderBy;

            IList<string> infosComplemetaires = null;
            // A plain text query with no parameters and no extra-info column.
            return LoadCollection<T>(selectQuery, false, null, null, infosComplemetaires, transaction);
        }

        public static Int32 Count<T>(string whereFilter) where T : StoredObjectBase, new()
        {
            // Same count with no transaction.
            return Count<T>(whereFilter, null);
        }
        /// <summary>
        /// Counts T's rows through LoadSingleValue. Example: whereFilter "Prix &gt; 10" on table
        /// Produit runs "SELECT COUNT (*) FROM Produit WHERE Prix &gt; 10". A null or empty filter
        /// counts the whole table, and the filter is appended verbatim as SQL text.
        /// </summary>
        public static Int32 Count<T>(string whereFilter, DataTransaction transaction) where T : StoredObjectBase, new()
        {
            Int32 count = 0;

            string selectQuery = "SELECT COUNT (*) FROM {0}";
            selectQuery = String.Format(selectQuery, GetTableName(typeof(T)));
            if (whereFilter != null && whereFilter != String.Empty)
                selectQuery += " WHERE " + whereFilter;

            try
            {
                // COUNT returns an SQL int, which ExecuteScalar boxes as Int32; that is what makes
                // the unboxing cast valid.
                count = (Int32)DataManager.LoadSingleValue(selectQuery, false, null, null, GetConnectionString(typeof(T)), transaction);
            }
            catch (Exception ex)
            {
                throw new Exception("Erreur lors du comptage du nombre d'enregistrements dans " + GetTableName(typeof(T)) + " avec la requête " + selectQuery, ex);
            }

            return count;
        }
        public static Int32 CountAll<T>() where T : StoredObjectBase, new()
        {
            // Counts the whole table with no transaction.
            return Count<T>(null);
        }
        public static Int32 CountAll<T>(DataTransaction transaction) where T : StoredObjectBase, new()
        {
            // Counts the whole table inside the given transaction.
            return Count<T>(null, transaction);
        }

        /// <summary>
        /// Renvoi une série de données (hashtable) chargées à partir de la chaîne de connexion et de la requête passées en paramaètre.
        /// </summary>
        /// <typeparam name="T">Le type des données a charger</typeparam>
        /// <param name="SQLQuery">Requête de sélection SQL</param>
        /// <param name="storedProcedure">Indique si la requête passée en paramètre est une stored procedure</param>
        /// <param name="paramNames">Indique les noms des paramètres DANS la procédure (null si aucun paramètre)</param>
        /// <param name="paramValues">Indique les valeurs des paramètres DANS la procédure (null si aucun paramètre)</param>
        /// <param name="indexColName">Indique le nom de la colonne de la table qui servira d'index pour la hashtable</param>
        /// <returns>Une hashtable de type StoredObjectList</returns>
        public static Hashtable LoadHashtableCollection<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, string indexColName) where T : StoredObjectBase, new()
        {
            // Same call with no transaction.
            return LoadHashtableCollection<T>(SQLQuery, storedProcedure, paramNames, paramValues, indexColName, null);
        }
        /// <summary>
        /// indexColName is passed as the extra-info column, and each loaded item is keyed by its
        /// InfosComplementaires. A duplicate or null key makes Hashtable.Add throw; that error,
        /// like a load failure, is rethrown with the table name and query.
        /// </summary>
        public static Hashtable LoadHashtableCollection<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, string indexColName, DataTransaction transaction) where T : StoredObjectBase, new()
        {
            Hashtable hash = new Hashtable();
            try
            {
                StoredObjectList<T> items = LoadCollection<T>(SQLQuery, storedProcedure, paramNames, paramValues, indexColName, transaction);
                foreach (T item in items)
                {
                    hash.Add(item.InfosComplementaires, item);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Erreur lors de la récupération de la collection de " + GetTableName(typeof(T)) + " avec la requête " + SQLQuery, ex);
            }
            return hash;
        }

        public static StoredObjectList<T> LoadCollection<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, string infosComplementairesColName) where T : StoredObjectBase, new()
        {
            // Same call with no transaction.
            return LoadCollection<T>(SQLQuery, storedProcedure, paramNames, paramValues, infosComplementairesColName, null);
        }
        public static StoredObjectList<T> LoadCollection<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, IList<string> infosComplementairesColName, DataTransaction transaction) where T : StoredObjectBase, new()
        {
            // Unpaged collection load that can carry several extra-info columns.
            Int32 emptyInt32 = Int32.MinValue;
            return LoadCollectionOrSingleObject<T>(SQLQuery, storedProcedure, paramNames, paramValues,
                                                    Int32.MinValue, Int32.MinValue, ref emptyInt32,
                                                    infosComplementairesColName, false, null,
                                                    transaction);
        }
        public static StoredObjectList<T> LoadCollection<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, string infosComplementairesColName, DataTransaction transaction) where T : StoredObjectBase, new()
        {
            // Unpaged collection load with a single extra-info column name, wrapped into an array
            // downstream.
            Int32 emptyInt32 = Int32.MinValue;
            return LoadCollectionOrSingleObject<T>(SQLQuery, storedProcedure, paramNames, paramValues,
                                                    Int32.MinValue, Int32.MinValue, ref emptyInt32,
                                                    infosComplementairesColName, false, null,
                                                    transaction);
        }


        internal static StoredObjectList<T> LoadCollection<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, IList<string> infosComplementairesColName, DataTransaction transaction, PropertyInfo parent) where T : StoredObjectBase, new()
        {
            // Internal variant that also passes the parent property on to each item's load.
            Int32 emptyInt32 = Int32.MinValue;
            return LoadCollectionOrSingleObject<T>(SQLQuery, storedProcedure, paramNames, paramValues,
                                                    Int32.MinValue, Int32.MinValue, ref emptyInt32,
                                                    infosComplementairesColName, false, null,
                                                    transaction, parent);
        }
        internal static StoredObjectList<T> LoadCollection<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, string infosComplementairesColName, DataTransaction transaction, PropertyInfo parent) where T : StoredObjectBase, new()
        {
            // Internal single-column variant that also passes the parent property on.
            Int32 emptyInt32 = Int32.MinValue;
            return LoadCollectionOrSingleObject<T>(SQLQuery, storedProcedure, paramNames, paramValues,
                                                    Int32.MinValue, Int32.MinValue, ref emptyInt32,
                                                    infosComplementairesColName, false, null,
                                                    transaction, parent);
        }

        public static StoredObjectList<T> LoadCollection<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, Int32 startIndex, Int32 pageSize, ref Int32 totalNbOfResults) where T : StoredObjectBase, new()
        {
            IList<string> tempRef = null;
            // Paged collection load: a startIndex other than Int32.MinValue routes through the
            // DataTable path, and totalNbOfResults receives the unpaged row count.
            return LoadCollectionOrSingleObject<T>(SQLQuery, storedProcedure, paramNames, paramValues, startIndex, pageSize, ref totalNbOfResults, tempRef, false, null);
        }
        public static StoredObjectList<T> LoadCollection<T>(string SQLQuery, bool storedProcedure, string[] paramNames, object[] paramValues, Int32 startIndex, Int32 pageSize, ref Int32 totalNbOfResults, DataTransaction transaction) where T : StoredObjectBase, new()
        {
            IList<string> tempRef = null;
            // Same paged load inside the given transaction.
            return LoadCollectionOrSingleObject<T>(SQLQuery, storedProcedure, paramNames, paramValues, startIndex, pageSize, ref totalNbOfResults, tempRef, false, null, transaction);
        }

        // Prend auto la ConnexionString
        public static void Delete<T>(Object idOfObjectToDelete)
        {
            // Same delete with no transaction.
            Delete<T>(idOfObjectToDelete, null);
        }
        public static void Delete<T>(Object idOfObjectToDelete, DataTransaction transaction)
        {
            // The table and id column names come from T's metadata and are formatted into the
            // text; only the id itself is sent as the @id parameter. Example: table Produit with
            // id column ProduitId gives "DELETE FROM Produit WHERE [ProduitId] = @id".
            string query = "DELETE FROM {0} WHERE [{1}] = @id";
            query = String.Format(query, GetTableName(typeof(T)), GetIdColName(typeof(T)));

            string[] paramNames = new string[1];
            paramNames[0] = "@id";

            ArrayList paramValues = new ArrayList();

            paramValues.Add(idOfObjectToDelete);

            try
            {
                // The (List<Type>)null cast selects the overload that takes connection settings
                // and a transaction. The affected-row count is discarded, so deleting an id that
                // matches no row is not an error.
                ExecuteCommand(query, false, paramNames, paramValues, (List<Type>)null, GetConnectionString(typeof(T)), transaction);
            }
            catch (Exception ex)
            {
                // The failure is rethrown with the table, id column and id value in the message.
                throw new Exception(String.Format("Erreur lors de la suppression DB de {0} ayant pour {1} : {2}", GetTableName(typeof(T)), GetIdColName(typeof(T)), idOfObjectToDelete), ex);
            }
        }

        #region Configuration
        /// <summary>
        /// Renvoi la CN String pour le type donné dans le web.config
        /// </summary>
        /// <param name="type">Le type en question (un StoredObject)</param>
        /// <returns>La String de connexion à la base SQL configurée au début de l'appli</returns>
        public static ConnectionStringSettings GetConnectionString(Type type)
        {
            // The whole lookup runs under the storage lock, and the type's metadata is built on
            // first request. The method throws when the type's StorageInfoAttribute provides null
            // connection settings.
            lock (_lockStorageInfoObject)
            {
                if (!AllConnectionStrings.ContainsKey(type))
                    GetStorageInfo(type);

                if (AllConnectionStrings[type] != null)
                    return AllConnectionStrings[type];
                throw new Exception("La chaine de connexion pour le type \"" + type.Name + "\" n'a pas été trouvée");
            }
        }
        #endregion

        /// <summary>
        /// Empties the metadata caches and the application connection setting, so the next accessor
        /// call rebuilds them by reflection and configuration reading.
        /// </summary>
        public static void ViderCollections()
        {
            AllTableNames.Clear();
            AllIdColNames.Clear();
            AllDateDerniereModifColNames.Clear();
            AllDateCreationColNames.Clear();
            AllConnectionStrings.Clear();
            AllPropertiesLoadedOnObjectInstanciation.Clear();
            AllPropertiesLoadedOnFirstAccess.Clear();
            AllSavedStoredObjectListProperties.Clear();
            AllStoredObjectListProperties.Clear();
            AllStoredObjectProperties.Clear();
            SavedStoredObjectProperties.Clear();
            LoadedInBackgroundStoredObjectProperties.Clear();
            AllColNamesForPropertiesLoadedOnObjectInstanciation.Clear();
            AllColNamesForPropertiesLoadedOnFirstAccess.Clear();
            AllSourcesForStoredObjectProperties.Clear();
            SourcesForSavedStoredObjectListProperties.Clear();
            SourcesForSavedStoredObjectProperties.Clear();
            applicationDbConnectionString = null;
        }

        /// <summary>
        /// Récupère les informations de stockage pour le type spécifié via Reflection
        /// </summary>
        /// <param name="typeToInspect">Le type a inspecter</param>
        private static void GetStorageInfo(Type typeToInspect)
        {
            // Stores table, id column, connection settings and optional date columns first. It
            // then classifies the type's public and non-public instance properties into lists that
            // are built locally and stored together after the loop. Callers hold
            // _lockStorageInfoObject while this runs.
            try
            {
                StorageInfoAttribute storageInfoAttribute = GetStorageInfoAttribute(typeToInspect);


                AllTableNames[typeToInspect] = storageInfoAttribute.Name;
                AllIdColNames[typeToInspect] = storageInfoAttribute.IdColName;
                AllConnectionStrings[typeToInspect] = storageInfoAttribute.ConnectionString;
                // A date column that the class does not use is stored as null, so
                // GetDateCreationColName and GetDateDerniereModifColName return null rather than
                // fail.
                if (storageInfoAttribute.UseColDateCreation)
                    AllDateCreationColNames[typeToInspect] = storageInfoAttribute.NomColDateCreation;
                else
                    AllDateCreationColNames[typeToInspect] = null;

                if (storageInfoAttribute.UseColDateDerniereModif)
                    AllDateDerniereModifColNames[typeToInspect] = storageInfoAttribute.NomColDateDerniereModif;
                else
                    AllDateDerniereModifColNames[typeToInspect] = null;


                PropertyInfo[] typeProperties = typeToInspect.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                List<PropertyInfo> loadOnInstanciation = new List<PropertyInfo>();
                List<PropertyInfo> loadOnInstanciationThatShouldNotBeSaved = new List<PropertyInfo>();
                List<PropertyInfo> loadOnFirstAccess = new List<PropertyInfo>();
                List<PropertyInfo> savedStoredObjectListProperties = new List<PropertyInfo>();
                List<PropertyInfo> storedObjectListProperties = new List<PropertyInfo>();
                List<PropertyInfo> savedStoredObjectProperties = new List<PropertyInfo>();
                List<PropertyInfo> storedObjectProperties = new List<PropertyInfo>();
                List<PropertyInfo> loadedInBackgroundStoredObjectProperties = new List<PropertyInfo>();
                List<string> colNamesForPropertiesLoadedOnObjectInstanciation = new List<string>();
                List<string> colNamesToSaveForPropertiesLoadedOnObjectInstanciation = new List<string>();
                List<string> colNamesForPropertiesLoadedOnFirstAccess = new List<string>();
                List<string> sourcesForStoredObjectProperties = new List<string>();
                List<string> sourcesForSavedStoredObjectListProperties = new List<string>();
                List<string> sourcesForSavedStoredObjectProperties = new List<string>();

                StorageInfoAttribute[] storageInfos;
                Ralbenex.Common.PropertyStorageInfoAttribute[] propertyStorageInfos;

                foreach (PropertyInfo typeProperty in typeProperties)
                {
                    // An Id property only records its type. It never enters the column lists,
                    // because queries add the id column separately through GetIdColName.
                    if (typeProperty.Name == "Id" && typeProperty.PropertyType != typeof(object))
                        AllIdColTypes[typeToInspect] = typeProperty.PropertyType;

                    else if (typeProperty.Name == "DateCreation" && storageInfoAttribute.UseColDateCreation)
                    {

                        // DateCreation is loaded at instantiation from the column named in the
                        // class attribute, but it is not added to the ForSave lists.
                        colNamesForPropertiesLoadedOnObjectInstanciation.Add(storageInfoAttribute.NomColDateCreation);
                        loadOnInstanciation.Add(typeProperty);
                    }
                    else if (typeProperty.Name == "DateDerniereModif" && storageInfoAttribute.UseColDateDerniereModif)
                    {

                        // DateDerniereModif is handled like DateCreation: loaded at instantiation
                        // from the class attribute's column and left out of the ForSave lists.
                        colNamesForPropertiesLoadedOnObjectInstanciation.Add(storageInfoAttribute.NomColDateDerniereModif);
                        loadOnInstanciation.Add(typeProperty);
                    }
                    else
                    {
                        // Attribute lookups include inherited attributes, and only the first
                        // attribute of each kind is used below.
                        storageInfos = (StorageInfoAttribute[])Attribute.GetCustomAttributes((typeProperty), typeof(StorageInfoAttribute), true);
                        propertyStorageInfos = (Ralbenex.Common.PropertyStorageInfoAttribute[])Attribute.GetCustomAttributes((typeProperty), typeof(PropertyStorageInfoAttribute), true);
                        if (propertyStorageInfos.Length == 0)
                            propertyStorageInfos = (Ralbenex.Common.PropertyStorageInfoAttribute[])Attribute.GetCustomAttributes((typeProperty), typeof(Ralbenex.Common.PropertyStorageInfoAttribute), true);

                        if (storageInfos.Length > 0)
                        {
                            // Each column name is added together with its property, so indexes
                            // stay aligned across the paired lists. A LoadType other than the two
                            // cases adds nothing here.
                            switch (storageInfos[0].LoadType)
                            {
                                case PROPERTY_LOAD_TYPE.ON_OBJECT_INSTANCIATION:
                                    colNamesForPropertiesLoadedOnObjectInstanciation.Add(storageInfos[0].Name);
                                    loadOnInstanciation.Add(typeProperty);
                                    // Properties whose attribute has Save set also go into the
                                    // ForSave property and column lists, again added in pairs.
                                    if (storageInfos[0].Save)
                                    {
                                        loadOnInstanciationThatShouldNotBeSaved.Add(typeProperty);
                                        colNamesToSaveForPropertiesLoadedOnObjectInstanciation.Add(storageInfos[0].Name);
                                    }

                                    break;
                                // These columns are listed for loading on first access rather than
                                // at object creation.
                                case PROPERTY_LOAD_TYPE.ON_PROPERTY_ACCESS:
                                    colNamesForPropertiesLoadedOnFirstAccess.Add(storageInfos[0].Name);
                                    loadOnFirstAccess.Add(typeProperty);
                                    break;
                            }
                        }

                        // A property loaded in the background with its parent raises the
                        // thread-pool minimum once, then is recorded for background loading.
                        if (propertyStorageInfos.Length > 0 && propertyStorageInfos[0].LoadInBackgroundWithParent)
                        {
                            OptimizeMultithreading();
                            loadedInBackgroundStoredObjectProperties.Add(typeProperty);
                        }

                        // Collection test: the property is generic and its first type argument
                        // derives from StoredObjectBase. The inner test then requires that
                        // StoredObjectList of that argument can be assigned to the property's
                        // type, which is true, for example, of a property declared as
                        // StoredObjectList<X> itself.
                        if
                        (
                            typeProperty.PropertyType.IsGenericType &&
                            typeProperty.PropertyType.GetGenericArguments().GetLength(0) > 0 &&
                            typeProperty.PropertyType.GetGenericArguments()[0].IsSubclassOf(typeof(StoredObjectBase))
                        )
                        {
                            if
                            (
                                typeProperty.PropertyType.IsAssignableFrom(typeof(StoredObjectList<>).MakeGenericType(typeProperty.PropertyType.GetGenericArguments()[0]))
                            )
                            {
                                // Only collections marked SaveWithParent are saved with the
                                // parent, and their load source is added at the same index.
                                if (propertyStorageInfos.Length > 0 && propertyStorageInfos[0].SaveWithParent)
                                {
                                    savedStoredObjectListProperties.Add(typeProperty);
                                    sourcesForSavedStoredObjectListProperties.Add(propertyStorageInfos[0].LoadSource);
                                }
                                storedObjectListProperties.Add(typeProperty);
                                // continue keeps a collection property out of the single-object
                                // test below.
                                continue;
                            }
                        }
                        // Single StoredObject properties. A source is pushed for each one, null
                        // when there is no PropertyStorageInfoAttribute, so sources and properties
                        // stay aligned.
                        if (typeProperty.PropertyType.IsSubclassOf(typeof(StoredObjectBase)))
                        {
                            storedObjectProperties.Add(typeProperty);
                            if (propertyStorageInfos.Length > 0)
                                sourcesForStoredObjectProperties.Add(propertyStorageInfos[0].LoadSource);
                            else
                                sourcesForStoredObjectProperties.Add(null);
                            // Saved single properties get their own aligned source list.
                            if (propertyStorageInfos.Length > 0 && propertyStorageInfos[0].SaveWithParent)
                            {
                                savedStoredObjectProperties.Add(typeProperty);
                                sourcesForSavedStoredObjectProperties.Add(propertyStorageInfos[0].LoadSource);
                            }
                        }
                    }
                }

                // The lists are published only after the whole loop has succeeded.
                AllPropertiesLoadedOnObjectInstanciation[typeToInspect] = loadOnInstanciation;
                AllPropertiesLoadedOnObjectInstanciationForSave[typeToInspect] = loadOnInstanciationThatShouldNotBeSaved;
                AllPropertiesLoadedOnFirstAccess[typeToInspect] = loadOnFirstAccess;
                AllSavedStoredObjectListProperties[typeToInspect] = savedStoredObjectListProperties;
                AllStoredObjectListProperties[typeToInspect] = storedObjectListProperties;
                AllStoredObjectProperties[typeToInspect] = storedObjectProperties;
                SavedStoredObjectProperties[typeToInspect] = savedStoredObjectProperties;
                LoadedInBackgroundStoredObjectProperties[typeToInspect] = loadedInBackgroundStoredObjectProperties;
                AllColNamesForPropertiesLoadedOnObjectInstanciation[typeToInspect] = colNamesForPropertiesLoadedOnObjectInstanciation.ToArray();
                AllColNamesForPropertiesLoadedOnObjectInstanciationForSave[typeToInspect] = colNamesToSaveForPropertiesLoadedOnObjectInstanciation.ToArray();
                AllColNamesForPropertiesLoadedOnFirstAccess[typeToInspect] = colNamesForPropertiesLoadedOnFirstAccess.ToArray();
                AllSourcesForStoredObjectProperties[typeToInspect] = sourcesForStoredObjectProperties.ToArray();
                SourcesForSavedStoredObjectListProperties[typeToInspect] = sourcesForSavedStoredObjectListProperties.ToArray();
                SourcesForSavedStoredObjectProperties[typeToInspect] = sourcesForSavedStoredObjectProperties.ToArray();

            }
            catch (Exception ex)
            {
                // Rethrows with context; this also covers a type that has no StorageInfoAttribute.
                throw new Exception("Erreur dans la récupération des informations de stockage avec GetStorageInfo()", ex);
            }
        }

        /// <summary>
        /// Inherited class attributes count. A type with no StorageInfoAttribute makes
        /// attributes[0] throw, and GetStorageInfo wraps that error.
        /// </summary>
        private static StorageInfoAttribute GetStorageInfoAttribute(Type type)
        {
            // load the attribute from the class
            object[] attributes = Attribute.GetCustomAttributes((type), typeof(StorageInfoAttribute), true);

            return (StorageInfoAttribute)attributes[0];
        }

        /// <summary>
        /// Tries a lock-free TryGetValue first, for the common cached case. On a miss, it repeats
        /// the lookup under _lockStorageInfoObject, so a type another thread has just built is not
        /// rebuilt, and only then calls GetStorageInfo. The other Get... accessors below follow the
        /// same two-step pattern over their own dictionary.
        /// </summary>
        public static string GetTableName(Type type)
        {
            string tableName;
            if (AllTableNames.TryGetValue(type, out tableName))
            {
                return tableName;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllTableNames.TryGetValue(type, out tableName))
                {
                    GetStorageInfo(type);
                    tableName = AllTableNames[type];
                }

            return tableName;

        }
        /// <summary>
        /// Properties filled when an object is created, in the same order as
        /// GetColNamesForPropertiesLoadedOnObjectInstanciation.
        /// </summary>
        public static List<PropertyInfo> GetPropertiesLoadedOnObjectInstanciation(Type type)
        {
            List<PropertyInfo> result;
            if (AllPropertiesLoadedOnObjectInstanciation.TryGetValue(type, out result))
            {
                return result;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllPropertiesLoadedOnObjectInstanciation.TryGetValue(type, out result))
                {
                    GetStorageInfo(type);
                    result = AllPropertiesLoadedOnObjectInstanciation[type];
                }

            return result;
        }
        /// <summary>
        /// The Save-marked subset of the instantiation properties, aligned with
        /// GetColNamesForPropertiesLoadedOnObjectInstanciationForSave.
        /// </summary>
        public static List<PropertyInfo> GetPropertiesLoadedOnObjectInstanciationForSave(Type type)
        {
            List<PropertyInfo> result;
            if (AllPropertiesLoadedOnObjectInstanciationForSave.TryGetValue(type, out result))
            {
                return result;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllPropertiesLoadedOnObjectInstanciationForSave.TryGetValue(type, out result))
                {
                    GetStorageInfo(type);
                    result = AllPropertiesLoadedOnObjectInstanciationForSave[type];
                }

            return result;
        }
        /// <summary>
        /// Properties loaded on first access, aligned with
        /// GetColNamesForPropertiesLoadedOnFirstAccess.
        /// </summary>
        public static List<PropertyInfo> GetPropertiesLoadedOnFirstAccess(Type type)
        {
            List<PropertyInfo> result;
            if (AllPropertiesLoadedOnFirstAccess.TryGetValue(type, out result))
            {
                return result;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllPropertiesLoadedOnFirstAccess.TryGetValue(type, out result))
                {
                    GetStorageInfo(type);
                    result = AllPropertiesLoadedOnFirstAccess[type];
                }

            return result;
        }

        /// <summary>
        /// Collection properties marked SaveWithParent, aligned with
        /// GetSourcesForSavedStoredObjectListProperties.
        /// </summary>
        public static List<PropertyInfo> GetSavedStoredObjectListProperties(Type type)
        {
            List<PropertyInfo> list;
            if (AllSavedStoredObjectListProperties.TryGetValue(type, out list))
            {
                return list;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllSavedStoredObjectListProperties.TryGetValue(type, out list))
                {
                    GetStorageInfo(type);
                    list = AllSavedStoredObjectListProperties[type];
                }
            return list;
        }
        /// <summary>
        /// Every StoredObjectList-typed property found by GetStorageInfo, whether or not it is
        /// saved with the parent.
        /// </summary>
        public static List<PropertyInfo> GetStoredObjectListProperties(Type type)
        {
            List<PropertyInfo> list;
            if (AllStoredObjectListProperties.TryGetValue(type, out list))
            {
                return list;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllStoredObjectListProperties.TryGetValue(type, out list))
                {
                    GetStorageInfo(type);
                    list = AllStoredObjectListProperties[type];
                }

            return list;
        }

        /// <summary>
        /// Load sources, one per entry of GetSavedStoredObjectListProperties.
        /// </summary>
        public static string[] GetSourcesForSavedStoredObjectListProperties(Type type)
        {
            string[] list;
            if (SourcesForSavedStoredObjectListProperties.TryGetValue(type, out list))
            {
                return list;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!SourcesForSavedStoredObjectListProperties.TryGetValue(type, out list))
                {
                    GetStorageInfo(type);
                    list = SourcesForSavedStoredObjectListProperties[type];
                }

            return list;
        }

        /// <summary>
        /// Single StoredObject-typed properties, excluding collections.
        /// </summary>
        public static List<PropertyInfo> GetStoredObjectProperties(Type type)
        {
            List<PropertyInfo> list;
            if (AllStoredObjectProperties.TryGetValue(type, out list))
            {
                return list;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllStoredObjectProperties.TryGetValue(type, out list))
                {
                    GetStorageInfo(type);
                    list = AllStoredObjectProperties[type];
                }

            return list;
        }

        /// <summary>
        /// One source per entry of GetStoredObjectProperties, null where the property has no
        /// PropertyStorageInfoAttribute.
        /// </summary>
        public static string[] GetSourcesForStoredObjectProperties(Type type)
        {
            string[] list;
            if (AllSourcesForStoredObjectProperties.TryGetValue(type, out list))
            {
                return list;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllSourcesForStoredObjectProperties.TryGetValue(type, out list))
                {
                    GetStorageInfo(type);
                    list = AllSourcesForStoredObjectProperties[type];
                }

            return list;
        }

        /// <summary>
        /// Single StoredObject properties marked SaveWithParent.
        /// </summary>
        public static List<PropertyInfo> GetSavedStoredObjectProperties(Type type)
        {
            List<PropertyInfo> list;
            if (SavedStoredObjectProperties.TryGetValue(type, out list))
            {
                return list;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!SavedStoredObjectProperties.TryGetValue(type, out list))
                {
                    GetStorageInfo(type);
                    list = SavedStoredObjectProperties[type];
                }

            return list;
        }

        /// <summary>
        /// Load sources aligned with GetSavedStoredObjectProperties.
        /// </summary>
        public static string[] GetSourcesForSavedStoredObjectProperties(Type type)
        {
            string[] list;
            if (SourcesForSavedStoredObjectProperties.TryGetValue(type, out list))
            {
                return list;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!SourcesForSavedStoredObjectProperties.TryGetValue(type, out list))
                {
                    GetStorageInfo(type);
                    list = SourcesForSavedStoredObjectProperties[type];
                }

            return list;
        }

        /// <summary>
        /// Properties whose PropertyStorageInfoAttribute asks for loading in the background with
        /// the parent.
        /// </summary>
        public static List<PropertyInfo> GetLoadedInBackgroundStoredObjectProperties(Type type)
        {
            List<PropertyInfo> list;
            if (LoadedInBackgroundStoredObjectProperties.TryGetValue(type, out list))
            {
                return list;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!LoadedInBackgroundStoredObjectProperties.TryGetValue(type, out list))
                {
                    GetStorageInfo(type);
                    list = LoadedInBackgroundStoredObjectProperties[type];
                }
            return list;
        }

        /// <summary>
        /// Unbracketed column names; LoadAll and LoadAllByIds add the brackets when they build
        /// their SELECT.
        /// </summary>
        public static string[] GetColNamesForPropertiesLoadedOnObjectInstanciation(Type type)
        {
            string[] result;
            if (AllColNamesForPropertiesLoadedOnObjectInstanciation.TryGetValue(type, out result))
            {
                return result;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllColNamesForPropertiesLoadedOnObjectInstanciation.TryGetValue(type, out result))
                {
                    GetStorageInfo(type);
                    result = AllColNamesForPropertiesLoadedOnObjectInstanciation[type];
                }

            return result;
        }
        /// <summary>
        /// Column names of the Save-marked instantiation properties.
        /// </summary>
        public static string[] GetColNamesForPropertiesLoadedOnObjectInstanciationForSave(Type type)
        {
            string[] result;
            if (AllColNamesForPropertiesLoadedOnObjectInstanciationForSave.TryGetValue(type, out result))
            {
                return result;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllColNamesForPropertiesLoadedOnObjectInstanciationForSave.TryGetValue(type, out result))
                {
                    GetStorageInfo(type);
                    result = AllColNamesForPropertiesLoadedOnObjectInstanciationForSave[type];
                }

            return result;
        }
        /// <summary>
        /// Column names for the properties loaded on first access.
        /// </summary>
        public static string[] GetColNamesForPropertiesLoadedOnFirstAccess(Type type)
        {
            string[] result;
            if (AllColNamesForPropertiesLoadedOnFirstAccess.TryGetValue(type, out result))
            {
                return result;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllColNamesForPropertiesLoadedOnFirstAccess.TryGetValue(type, out result))
                {
                    GetStorageInfo(type);
                    result = AllColNamesForPropertiesLoadedOnFirstAccess[type];
                }

            return result;
        }
        /// <summary>
        /// Id column name from the class attribute; queries add it separately from the
        /// instantiation columns.
        /// </summary>
        public static string GetIdColName(Type type)
        {
            string name;
            if (AllIdColNames.TryGetValue(type, out name))
            {
                return name;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllIdColNames.TryGetValue(type, out name))
                {
                    GetStorageInfo(type);
                    name = AllIdColNames[type];
                }

            return name;
        }

        /// <summary>
        /// The indexer lookup throws KeyNotFoundException when the type has no Id property of a
        /// type other than object, because GetStorageInfo then never stores an entry.
        /// </summary>
        public static Type GetIdColType(Type type)
        {
            Type value;
            if (AllIdColTypes.TryGetValue(type, out value))
            {
                return value;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllIdColTypes.TryGetValue(type, out value))
                {
                    GetStorageInfo(type);
                    value = AllIdColTypes[type];
                }

            return value;
        }
        /// <summary>
        /// Null when the class attribute does not enable the creation-date column.
        /// </summary>
        public static string GetDateCreationColName(Type type)
        {
            string name;
            if (AllDateCreationColNames.TryGetValue(type, out name))
            {
                return name;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllDateCreationColNames.TryGetValue(type, out name))
                {
                    GetStorageInfo(type);
                    name = AllDateCreationColNames[type];
                }

            return name;
        }
        /// <summary>
        /// Null when the class attribute does not enable the last-modification column.
        /// </summary>
        public static string GetDateDerniereModifColName(Type type)
        {
            string name;
            if (AllDateDerniereModifColNames.TryGetValue(type, out name))
            {
                return name;
            }

            lock (_lockStorageInfoObject)
                // si l'objet n'existe pas, on le
                // charge via GetStorageInfo
                if (!AllDateDerniereModifColNames.TryGetValue(type, out name))
                {
                    GetStorageInfo(type);
                    name = AllDateDerniereModifColNames[type];
                }

            return name;
        }

        /// <summary>
        /// Wraps a single non-empty extra-info column name into an array; null or empty passes
        /// null.
        /// </summary>
        private static StoredObjectList<T> LoadCollectionFromDataReader<T>(SqlDataReader reader, string infosComplementairesColName, PropertyInfo parent) where T : StoredObjectBase, new()
        {
            string[] infosCompl = null;
            if (!string.IsNullOrEmpty(infosComplementairesColName))
                infosCompl = new string[] { infosComplementairesColName };

            return LoadCollectionFromDataReader<T>(reader, infosCompl, parent);
        }
        /// <summary>
        /// Reads until the reader is exhausted, creating one T per row; an empty result gives an
        /// empty list.
        /// </summary>
        private static StoredObjectList<T> LoadCollectionFromDataReader<T>(SqlDataReader reader, IList<string> infosComplementairesColName, PropertyInfo parent) where T : StoredObjectBase, new()
        {
            StoredObjectList<T> collection = new StoredObjectList<T>();

            while (reader.Read())
            {
                // When StoredObject<T> is assignable to T, the item is built with its one-argument
                // constructor passing false; otherwise the parameterless constructor is used.
                T item = typeof(T).IsAssignableFrom(typeof(StoredObject<T>)) ? (T)Activator.CreateInstance(typeof(T), new object[] { false }) : (T)Activator.CreateInstance(typeof(T));
                item.LoadFromDataReader(reader, infosComplementairesColName, parent);
                collection.AddInternal(item);
            }

            return collection;
        }
        /// <summary>
        /// DataTable counterpart of the single-name reader wrapper.
        /// </summary>
        private static StoredObjectList<T> LoadCollectionFromDataTable<T>(DataTable table, string infosComplementairesColName, PropertyInfo parent) where T : StoredObjectBase, new()
        {
            string[] infosCompl = null;
            if (!string.IsNullOrEmpty(infosComplementairesColName))
                infosCompl = new string[] { infosComplementairesColName };

            return LoadCollectionFromDataTable<T>(table, infosCompl, parent);
        }
        /// <summary>
        /// Each row is loaded into a T built with the parameterless constructor, in table order.
        /// </summary>
        private static StoredObjectList<T> LoadCollectionFromDataTable<T>(DataTable table, IList<string> infosComplementairesColName, PropertyInfo parent) where T : StoredObjectBase, new()
        {
            StoredObjectList<T> collection = new StoredObjectList<T>();

            foreach (DataRow row in table.Rows)
            {
                T item = (T)Activator.CreateInstance(typeof(T));
                item.LoadFromDataRow(row, infosComplementairesColName, parent);
                collection.AddInternal(item);
            }
            return collection;
        }
        private static StoredObjectList<T> LoadCollectionFromIdDataTable<T>(DataTable table) where T : StoredObjectBase, new()
        {
            // Same load with no transaction.
            return LoadCollectionFromIdDataTable<T>(table, null);
        }
        /// <summary>
        /// Treats the first column of each row as an id and loads each T separately inside the
        /// given transaction, so a page of n rows costs n lookups. A null table gives an empty
        /// list.
        /// </summary>
        private static StoredObjectList<T> LoadCollectionFromIdDataTable<T>(DataTable table, DataTransaction transaction) where T : StoredObjectBase, new()
        {
            StoredObjectList<T> collection = new StoredObjectList<T>();
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    T item = StoredObject<T>.LoadInstanceFromId(row[0], transaction);
                    collection.AddInternal(item);
                }
            }
            return collection;
        }
        /// <summary>
        /// Walks the current call stack and returns true if any frame's method is named
        /// Deserialize, whatever type declares it. The cost grows with stack depth on every call.
        /// </summary>
        public static bool IsDeserializing()
        {
            StackTrace st = new StackTrace();
            for (int i = 0; i < st.FrameCount; i++)
            {
                MethodBase method = st.GetFrame(i).GetMethod();
                if (method.Name == "Deserialize")
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Raises the thread pool's minimum worker threads to 10, keeping the current minimum for
        /// I/O threads. The flag makes later calls return without touching the pool.
        /// </summary>
        static void OptimizeMultithreading()
        {
            if (!_multithreadingOptimized)
            {
                int min;
                int iMinIOThreads;
                ThreadPool.GetMinThreads(out min, out iMinIOThreads);

                ThreadPool.SetMinThreads(10, iMinIOThreads);
                _multithreadingOptimized = true;
            }
        }

        /// <summary>
        /// Maps a .NET type to the SQL column type used for the Id column of a Liste table type.
        /// For example, Int32 gives INT, Int64 gives BIGINT, Guid gives UNIQUEIDENTIFIER and string
        /// gives VARCHAR (255). Any type not in the switch throws ArgumentOutOfRangeException.
        /// </summary>
        private static string RetrieveColumnType(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Double:
                    return "FLOAT";
                case TypeCode.SByte:
                case TypeCode.Boolean:
                case TypeCode.Byte:
                    return "BIT";
                case TypeCode.Object:
                    if (type == typeof(Guid))
                        return "UNIQUEIDENTIFIER";
                    throw new ArgumentOutOfRangeException("type", "Ce type de champ n'a pas été prévu");
                case TypeCode.String:
                    return "VARCHAR (255)";
                case TypeCode.Int16:
                    return "smallint";
                case TypeCode.Int32:
                    return "INT";
                case TypeCode.Int64:
                    return "BIGINT";
                default:
                    throw new ArgumentOutOfRangeException("type", "Ce type de champ n'a pas été prévu");
            }
        }

        /// <summary>
        /// Makes sure the table type dbo.Liste&lt;TypeName&gt; exists in the database behind the
        /// wrapper's connection string. A pair already recorded returns before locking; the set is
        /// checked again under SyncRoot, so concurrent callers run the statement once. Example: an
        /// Int32 id type yields "CREATE TYPE dbo.ListeInt32 AS TABLE(Id INT)" when sys.types has no
        /// such type under schema dbo.
        /// </summary>
        public static void EnsureSqlDataType<T>(TypeConnectionWrapper wrapper)
        {
            if (SqlDataTypeChecked.Contains(wrapper))
                return;
            lock (DataManager.SyncRoot)
            {
                if (SqlDataTypeChecked.Contains(wrapper))
                    return;
                SqlDataTypeChecked.Add(wrapper);
                string sqlVersion =
                    string.Format(@"
				IF  NOT EXISTS (SELECT * FROM sys.types st JOIN sys.schemas ss ON st.schema_id = ss.schema_id WHERE st.name = N'Liste{0}' AND ss.name = N'dbo')
				BEGIN
					CREATE TYPE dbo.Liste{0} AS TABLE(Id {1})
				END", wrapper.Type.Name, RetrieveColumnType(wrapper.Type));

                // The statement runs on its own short-lived connection, separate from any
                // DataTransaction.
                using (var conn = new SqlConnection(wrapper.ConnectionString))
                using (var cmd = new SqlCommand(sqlVersion, conn))
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}

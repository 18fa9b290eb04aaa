/*
 * Builds ADO.NET connections from a connection string plus a provider and SQL dialect, and runs ad
 * hoc SQL through them. GetDBConnection returns the SingletonDbConnection registered for the
 * calling thread if there is one, and otherwise a new connection from CreateDbConnection. That
 * wrapper opens its inner connection once and ignores Close and Dispose, so the using blocks and
 * Close calls in the execute methods leave it open until UnregisterThreadedConnection flushes it.
 * ExecuteSQL and QueryValues use the connection of the ambient DatabaseItem.Transaction when it is
 * set, and dispose only connections they obtained outside a transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;

namespace Ralbenex.Common.Data
{
    #region Class DatabaseConnection
    public class DatabaseConnection
    {
        /// <summary>
        /// Infers the provider from the string with DetermineDatabaseProvider and always assumes
        /// the SqlServer dialect; connectionString must not be null because IndexOf is called on
        /// it.
        /// </summary>
        public DatabaseConnection(string connectionString)
            : this(
                DetermineDatabaseProvider(connectionString),
                DatabaseLanguage.SqlServer,
                connectionString) { }
        /// <summary>
        /// The dialect defaults to SqlServer, which matters only for OleDb: there, FoxPro and
        /// Access change how CreateDbConnection builds the connection.
        /// </summary>
        public DatabaseConnection(
            DatabaseProvider provider,
            string connectionString)
            : this(
                provider,
                DatabaseLanguage.SqlServer,
                connectionString) { }

        /// <summary>
        /// Per-instance map from managed thread id to the SingletonDbConnection registered for that
        /// thread; every read and write locks on the dictionary itself.
        /// </summary>
        private Dictionary<int, IDbConnection> _threadConnection = new Dictionary<int, IDbConnection>();
        public DatabaseTransaction CreateTransaction()
        {
            // Calls CreateDbConnection directly, so the transaction always gets its own new
            // connection even when the calling thread has a registered one.
            return new DatabaseTransaction(CreateDbConnection());
        }
        public DatabaseTransaction ActiveTransaction
        {
            // This is the same DatabaseItem.Transaction value that ExecuteSQL and QueryValues
            // check when choosing a connection.
            get { return DatabaseItem.Transaction; }
            set { DatabaseItem.Transaction = value; }
        }
        public DatabaseConnection(OdbcDSN dsn)
        {
            // Always ODBC; both the connection string and the dialect come from the DSN object.
            _databaseProvider = DatabaseProvider.Odbc;
            _connectionString = dsn.ConnectionString;
            _databaseLanguage = dsn.Language;
        }
        public DatabaseConnection(
            DatabaseProvider provider,
            DatabaseLanguage databaseLanguage,
            string connectionString)
        {
            _databaseProvider = provider;
            _connectionString = connectionString;
            _databaseLanguage = databaseLanguage;
        }
        /// <summary>
        /// Get/Set the database language ( DatabaseLanguage.FoxPro or DatabaseLanguage.SqlServer )
        /// </summary>
        public DatabaseLanguage DatabaseLanguage
        {
            get { return _databaseLanguage; }
            protected set { _databaseLanguage = value; }
        }
        /// <summary>
        /// Get the connection string
        /// </summary>
        public string ConnectionString
        {
            get { return _connectionString; }
        }
        /// <summary>
        /// Get/Set the database provider ( DatabaseProvider.OleDb, DatabaseProvider.Odbc or DatabaseProvider.SqlClient )
        /// </summary>
        public DatabaseProvider DatabaseProvider
        { 
            get { return _databaseProvider; }
            protected set { _databaseProvider = value; }
        }
        /// <summary>
        /// Specifies whether the connection pool will be used by the OleDb connections
        /// </summary>
        public static bool EnablePooling
        {
            get { return _enablePooling; }
            set { _enablePooling = value; }
        }
        public bool IsThreadedConnectionRegistered(Thread thread)
        {
            // A null thread means the calling thread; Register and Unregister have no such
            // fallback and need a non-null thread.
            Thread t = thread ?? Thread.CurrentThread;
            lock (_threadConnection)
                return _threadConnection.ContainsKey(t.ManagedThreadId);
        }
        public void RegisterThreadedConnection(Thread thread)
        {
            lock (_threadConnection)
            {
                // Registering a thread a second time keeps the first wrapper.
                if (!_threadConnection.ContainsKey(thread.ManagedThreadId))
                {
                    // The wrapper's constructor calls GetDBConnection while this lock is held; the
                    // lock is reentrant for the same thread, so it does not block. The inner
                    // connection is whatever that call returns for the calling thread, not for the
                    // thread argument.
                    SingletonDbConnection dbc = new SingletonDbConnection(this);
                    _threadConnection[thread.ManagedThreadId] = dbc;
                }
            }
        }
        public void UnregisterThreadedConnection(Thread thread)
        {
            lock (_threadConnection)
            {
                if (_threadConnection.ContainsKey(thread.ManagedThreadId))
                {
                    SingletonDbConnection dbc = _threadConnection[thread.ManagedThreadId] as SingletonDbConnection;
                    _threadConnection.Remove(thread.ManagedThreadId);

                    // Flush closes and disposes the real connection, after which the wrapper's
                    // IsValid is false.
                    if (dbc != null)
                        dbc.Flush();
                }
            }
        }
        /// <summary>
        /// Get the connection registered for the current thread, or create a new connection
        /// based on the provider and language settings of this object.
        /// </summary>
        /// <returns>IDbConnection implementation specified by the DatabaseProvider property </returns>
        public virtual IDbConnection GetDBConnection()
        {
            lock (_threadConnection)
            {
                // A registered wrapper can be closed or disposed freely by the caller because both
                // are no-ops on it.
                if (_threadConnection.ContainsKey(Thread.CurrentThread.ManagedThreadId))
                {
                    IDbConnection i = _threadConnection[Thread.CurrentThread.ManagedThreadId];
                    if (i != null)
                        return i;
                }
            }

            // Reached when nothing is registered for this thread; the caller gets a new, unopened
            // connection that it owns and must dispose.
            return CreateDbConnection();
        }
        internal IDbConnection CreateDbConnection()
        {
            // OleDb with FoxPro gives VfpDbConnection and other OleDb gives OleDbConnection; Odbc
            // gives OdbcConnection, and any other provider value, SqlClient included, gives
            // SqlConnection.
            if (_databaseProvider == DatabaseProvider.OleDb)
            {
                if (DatabaseLanguage == DatabaseLanguage.FoxPro)
                    return new VfpDbConnection(ConnectionString);
                else
                {
                    string cs = _connectionString;
                    // Only Access strings that do not already name OLE DB Services get one
                    // appended, so an explicit setting in the string always wins.
                    if (DatabaseLanguage == DatabaseLanguage.Access && cs.IndexOf("OLE DB Services", StringComparison.InvariantCultureIgnoreCase) < 0)
                    {
                        const int ValueToEnable = 1;
                        const int ValueToDisable = -1;

                        OleDbConnectionStringBuilder ocs = new OleDbConnectionStringBuilder();
                        // With pooling on the value is -1; with pooling off it is -1 & ~1, which
                        // is -2, clearing the bit OLE DB uses for resource pooling while keeping
                        // the other services. Example: "Provider=...;Data Source=a.mdb" with
                        // EnablePooling false becomes "Provider=...;Data Source=a.mdb;OLE DB
                        // Services=-2".
                        if (EnablePooling)
                            ocs.OleDbServices = ValueToDisable;
                        else
                            ocs.OleDbServices = ValueToDisable & ~ValueToEnable;

                        if (!String.IsNullOrEmpty(ocs.ConnectionString))
                            cs = cs + ";" + ocs.ConnectionString;
                    }

                    return new OleDbConnection(cs);
                }
            }
            else if (_databaseProvider == DatabaseProvider.Odbc)
                return new OdbcConnection(_connectionString);
            else
                return new SqlConnection(_connectionString);
        }
        public virtual bool HandleException(Exception ex)
        {
            // The base version returns false for every exception.
            return false;
        }

        /// <summary>
        /// Execute the passed in SQL statement which is to return a decimal value
        /// </summary>
        /// <param name="sql">SQL to be executed</param>
        public decimal ExecuteScalarSQL(string sql)
        {
            // Returns 0 for a null result, for a DBNull result (Convert.ToDecimal throws and the
            // catch turns that into 0) and for any other failure, so callers cannot tell a real
            // zero from an error.
            decimal d = 0;
            try
            {
                // Ignores DatabaseItem.Transaction. The using disposes a new connection but does
                // nothing to a registered thread wrapper, whose Open also runs only once.
                using (IDbConnection dbc = this.GetDBConnection())
                {
                    dbc.Open();

                    using (IDbCommand command = dbc.CreateCommand())
                    {
                        command.CommandText = sql;
                        Debug.WriteLine(command.CommandText);

                        object o = command.ExecuteScalar();
                        if (o != null)
                            d = Convert.ToDecimal(o);
                    }
                }
            }
            catch
            {
                d = 0;
            }
            return d;
        }
        public bool ExecuteSQL(string sql)
        {
            bool b = true;
            IDbConnection dbc = null;
            try
            {
                // Inside an ambient transaction the statement runs on that transaction's
                // connection, which this method never disposes.
                if (DatabaseItem.Transaction != null)
                    dbc = DatabaseItem.Transaction.Connection;
                else
                    dbc = this.GetDBConnection();

                // Closes only a connection this method opened, so an already open transaction or
                // thread connection stays open.
                bool opened = false;
                if (dbc.State != ConnectionState.Open)
                {
                    dbc.Open();
                    opened = true;
                }

                using (IDbCommand command = dbc.CreateCommand())
                {
                    command.CommandText = sql;
                    Debug.WriteLine(sql);

                    command.ExecuteNonQuery();
                }

                if (opened)
                    dbc.Close();

                // Transaction is read again here; Dispose releases a new connection but does
                // nothing to a registered thread wrapper.
                if (DatabaseItem.Transaction == null)
                {
                    dbc.Dispose();
                    dbc = null;
                }
            }
            catch
            {
                // Every failure is swallowed and reported as false.
                if (dbc != null && DatabaseItem.Transaction == null)
                    dbc.Dispose();
                b = false;
            }
            return b;
        }
        public string[][] QueryValues(string sql)
        {
            List<string[]> values = new List<string[]>();
            IDbConnection dbc = null;
            try
            {
                // Connection selection and cleanup follow the same rules as ExecuteSQL.
                if (DatabaseItem.Transaction != null)
                    dbc = DatabaseItem.Transaction.Connection;
                else
                    dbc = this.GetDBConnection();

                bool opened = false;
                if (dbc.State != ConnectionState.Open)
                {
                    dbc.Open();
                    opened = true;
                }

                using (IDbCommand command = dbc.CreateCommand())
                {
                    command.CommandText = sql;
                    Debug.WriteLine(sql);

                    using (IDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            List<string> p = new List<string>();
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                // GetValue returns DBNull.Value for SQL NULL, and its ToString
                                // gives an empty string, so NULLs come out as "" just as in the
                                // null branch. Other values use ToString under the current
                                // culture. Example: the row (5, NULL, 'a') becomes ["5", "", "a"].
                                object o = dr.GetValue(i);
                                if (o != null)
                                    p.Add(o.ToString());
                                else
                                    p.Add("");
                            }
                            values.Add(p.ToArray());
                        }
                    }
                }

                if (opened)
                    dbc.Close();

                if (DatabaseItem.Transaction == null)
                {
                    dbc.Dispose();
                    dbc = null;
                }
            }
            catch
            {
                // Unlike ExecuteSQL, the error is rethrown after any new connection is disposed.
                if (dbc != null && DatabaseItem.Transaction == null)
                    dbc.Dispose();
                throw;
            }
            return values.ToArray();
        }
        private static DatabaseProvider DetermineDatabaseProvider(string connectionString)
        {
            // Checks run in order and ignore case: "=MSDASQL" means ODBC, then "=SQLOLEDB" means
            // SqlClient, and anything else means OleDb. Example: "Provider=sqloledb;Data Source=x"
            // gives SqlClient, and the string itself is passed on unchanged.
            if (connectionString.IndexOf("=MSDASQL", StringComparison.InvariantCultureIgnoreCase) >= 0)
                return DatabaseProvider.Odbc;
            else if (connectionString.IndexOf("=SQLOLEDB", StringComparison.InvariantCultureIgnoreCase) >= 0)
                return DatabaseProvider.SqlClient;
            else
                return DatabaseProvider.OleDb;
        }

        /// <summary>
        /// Backs EnablePooling. Because it is static, one setting covers every instance; it starts
        /// false, so pooling is off for Access connections built by CreateDbConnection.
        /// </summary>
        private static bool _enablePooling = false;
        #region Private Member Variables
        private string _connectionString;
        private DatabaseLanguage _databaseLanguage;
        private DatabaseProvider _databaseProvider;
        #endregion
    }
    #endregion

    /// <summary>
    /// Wraps one real connection for a registered thread, obtained once at construction; commands,
    /// State and the other members forward to it.
    /// </summary>
    internal  class SingletonDbConnection : IDbConnection
    {
        public SingletonDbConnection(DatabaseConnection root)
        {
            _dbConnection = root.GetDBConnection();
        }
        /// <summary>
        /// Both overloads return a SingletonTransaction that starts nothing on the database, and
        /// the isolation level is ignored.
        /// </summary>
        public IDbTransaction BeginTransaction(IsolationLevel il)
        {
            return new SingletonTransaction(_dbConnection);
        }
        public IDbTransaction BeginTransaction()
        {
            return new SingletonTransaction(_dbConnection);
        }
        public void ChangeDatabase(string databaseName)
        {
            _dbConnection.ChangeDatabase(databaseName);
        }
        public string ConnectionString
        {
            get
            {
                return _dbConnection.ConnectionString;
            }
            set
            {
                _dbConnection.ConnectionString = value;
            }
        }
        public int ConnectionTimeout
        {
            get
            {
                return _dbConnection.ConnectionTimeout;
            }
        }
        public IDbCommand CreateCommand()
        {
            return _dbConnection.CreateCommand();
        }
        public string Database
        {
            get
            {
                return _dbConnection.Database;
            }
        }
        public void Open()
        {
            // _isOpen makes Open reach the inner connection at most once per wrapper, even if that
            // connection's State changes later.
            if (!_isOpen)
            {
                _dbConnection.Open();
                _isOpen = true;
            }
        }
        /// <summary>
        /// Close and Dispose are empty, so callers' using blocks and Close calls keep the shared
        /// connection alive; only Flush ends it.
        /// </summary>
        public void Close()
        {
        }
        public ConnectionState State
        {
            get
            {
                return _dbConnection.State;
            }
        }
        public void Dispose()
        {
        }
        public bool IsValid
        {
            get
            {
                return (_dbConnection != null);
            }
        }

        public void Flush()
        {
            // After Flush the inner reference is null, IsValid is false, and forwarding members
            // such as CreateCommand throw NullReferenceException. A second Flush does nothing.
            if (_dbConnection != null)
            {
                _dbConnection.Close();
                _dbConnection.Dispose();
                _dbConnection = null;
            }
        }

        IDbConnection _dbConnection = null;
        private bool _isOpen = false;

        /// <summary>
        /// Commit and Rollback are empty and IsolationLevel is always Unspecified; Dispose only
        /// drops the reference and leaves the connection open.
        /// </summary>
        class SingletonTransaction : IDbTransaction
        {
            public SingletonTransaction(IDbConnection dbc)
            {
                _dbc = dbc;
            }
            public IDbConnection Connection
            {
                get { return _dbc; }
            }
            public void Commit()
            {

            }
            public IsolationLevel IsolationLevel
            {
                get { return System.Data.IsolationLevel.Unspecified; }
            }
            public void Rollback()
            {

            }
            public void Dispose()
            {
                _dbc = null;
            }

            private IDbConnection _dbc = null;

        }

    }
}

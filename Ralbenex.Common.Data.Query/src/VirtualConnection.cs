/*
 * Provides an IDbConnection with no real server: subclasses answer queries by implementing
 * FillQueryTable and ExecuteQuery. CreateCommand hands out a DbCommandMock bound to the
 * connection. That command's Execute methods call back into the two abstract methods with the
 * command text. Open and Close only flip a state flag, and transactions, database changes and
 * parameters are not supported.
 */
using System;
using System.Data;

namespace Ralbenex.Common.Data
{
    public abstract class VirtualConnection:System.Data.IDbConnection
    {
        /// <summary>
        /// Stored for subclasses; nothing in this base class reads it.
        /// </summary>
        internal DatabaseConnection _dc;
        string _connectionString;

        public VirtualConnection(DatabaseConnection dc)
        {
            _dc = dc;
        }
        
        /// <summary>
        /// Starts Closed; Open and Close only set this flag and never touch a data source.
        /// </summary>
        System.Data.ConnectionState _state = System.Data.ConnectionState.Closed;

        public System.Data.IDbTransaction BeginTransaction(System.Data.IsolationLevel il)
        {
            throw new NotSupportedException();
        }

        public System.Data.IDbTransaction BeginTransaction()
        {
            throw new NotSupportedException();
        }

        public void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public void Close()
        {
            _state = ConnectionState.Closed;
        }

        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
            set
            {
                _connectionString = value;
            }
        }

        public int ConnectionTimeout
        {
            get { return 0; }
        }

        public System.Data.IDbCommand CreateCommand()
        {
            return new DbCommandMock(this);
        }

        /// <summary>
        /// Database reports the connection string itself.
        /// </summary>
        public string Database
        {
            get { return _connectionString; }
        }

        public void Open()
        {
            _state = ConnectionState.Open;
        }

        public System.Data.ConnectionState State
        {
            get { return _state; }
        }

        /// <summary>
        /// There is nothing to release, so Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Subclass hook behind ExecuteReader: returns the rows for the command text.
        /// </summary>
        public abstract DataTable FillQueryTable(string command);

        /// <summary>
        /// Subclass hook behind ExecuteNonQuery: returns the affected row count.
        /// </summary>
        public abstract int ExecuteQuery(string command);
    }

    /// <summary>
    /// Command object for VirtualConnection. It stores text, timeout and type and forwards
    /// execution to the connection's abstract methods; CommandTimeout and CommandType are kept but
    /// not used when executing.
    /// </summary>
    internal class DbCommandMock : System.Data.IDbCommand
    {
        // attributs
        private IDbConnection _connection;
        private string _commandText;
        private int _commandTimeout = 100;
        private CommandType _type = CommandType.Text;


        public DbCommandMock(VirtualConnection connexion)
        {
            _connection = connexion;
        }

        #region IDbCommand Membres

        public void Cancel()
        {
            throw new NotSupportedException();
        }

        public string CommandText
        {
            get
            {
                return _commandText;
            }
            set
            {
                _commandText = value;
            }
        }

        public int CommandTimeout
        {
            get
            {
                return _commandTimeout;
            }
            set
            {
                _commandTimeout = value;
            }
        }

        public CommandType CommandType
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public IDbConnection Connection
        {
            get
            {
                return _connection;
            }
            set
            {
                _connection = value;
            }
        }

        public IDbDataParameter CreateParameter()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns null rather than an empty collection, and CreateParameter throws, so these
        /// commands cannot carry parameters.
        /// </summary>
        public IDataParameterCollection Parameters
        {
            get
            {
                return null;
            }
        }

        public void Prepare()
        {
        }

        public IDbTransaction Transaction
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public UpdateRowSource UpdatedRowSource
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        #endregion

        #region IDisposable Membres

        public void Dispose()
        {
        }

        #endregion

        #region IDbCommand Membres

        /// <summary>
        /// Connection must still be a VirtualConnection: the as cast gives null for any other
        /// object, and the call then fails.
        /// </summary>
        public int ExecuteNonQuery()
        {
            VirtualConnection c = _connection as VirtualConnection;

            return c.ExecuteQuery(_commandText);
        }
        
        /// <summary>
        /// behavior is ignored; the whole DataTable from FillQueryTable is wrapped in a
        /// DataTableReader.
        /// </summary>
        public IDataReader ExecuteReader(CommandBehavior behavior)
        {
            VirtualConnection c = _connection as VirtualConnection;
            return new System.Data.DataTableReader(c.FillQueryTable(_commandText));
        }
        private string JustFieldName(string fieldname)
        {
            // enlève le préfixe
            int info = fieldname.ToUpper().IndexOf(".");
            if (info >= 0) fieldname = fieldname.Substring(info + 1);
            // enlève l'alias
            info = fieldname.ToUpper().IndexOf(" AS ");
            if (info >= 0) return fieldname.Substring(0, info);
            return fieldname.Trim();
        }
        public IDataReader ExecuteReader()
        {
            VirtualConnection c = _connection as VirtualConnection;
            return new System.Data.DataTableReader(c.FillQueryTable(_commandText));
        }

        /// <summary>
        /// Always returns null without running the command.
        /// </summary>
        public object ExecuteScalar()
        {
            return null;
        }

        #endregion
    }
}

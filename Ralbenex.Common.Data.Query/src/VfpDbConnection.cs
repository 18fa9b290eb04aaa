/*
 * Wraps an OleDbConnection for a Visual FoxPro provider behind IDbConnection. Almost every member
 * forwards to the wrapped connection. The one added behaviour is that Open runs each script
 * command in _vfpScript on the newly opened connection. Commands and transactions come straight
 * from the wrapped connection, so they are OleDb objects bound to it.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;

namespace Ralbenex.Common.Data
{
    internal class VfpDbConnection:IDbConnection
    {
        IDbConnection _base;
        /// <summary>
        /// Commands sent after each successful Open, in list order; both constructors add the same
        /// one entry.
        /// </summary>
        List<string> _vfpScript;

        /// <summary>
        /// The parameterless constructor skips the connection-string checks, and a string set later
        /// through ConnectionString is not checked either.
        /// </summary>
        public VfpDbConnection()
        {
            _vfpScript = new List<string>();
            _vfpScript.Add("EXECSCRIPT([SYS(3055,640)])"); // Configuration du serveur VFP pour LOCK NO
            _base = new OleDbConnection();
        }

        public VfpDbConnection(string connectionString)
        {
            _vfpScript = new List<string>();
            _vfpScript.Add("EXECSCRIPT([SYS(3055,640)])"); // Configuration du serveur VFP pour LOCK NO
            // The string must be non-empty and contain "vfp" in any case; otherwise
            // ArgumentException is thrown before any OleDbConnection is created.
            if (string.IsNullOrEmpty(connectionString))
                throw new ArgumentException("La chaine de connection doit être spécifiée.", "connectionString");

            if (connectionString.IndexOf("vfp", StringComparison.InvariantCultureIgnoreCase) == -1)
                throw new ArgumentException("Le driver VFP n'a pas été reconnu.", "connectionString");

            _base = new OleDbConnection(connectionString);

        }

        #region IDbConnection Membres

        /// <summary>
        /// Members are implemented explicitly, so they are reachable only through an IDbConnection
        /// reference.
        /// </summary>
        string IDbConnection.ConnectionString
        {
            get
            {
                return _base.ConnectionString;
            }
            set
            {
                _base.ConnectionString = value;
            }
        }

        int IDbConnection.ConnectionTimeout
        {
            get { return _base.ConnectionTimeout; }
        }

        string IDbConnection.Database
        {
            get { return _base.Database; }
        }

        ConnectionState IDbConnection.State
        {
            get { return _base.State; }
        }

        IDbTransaction IDbConnection.BeginTransaction()
        {
             return _base.BeginTransaction();
        }

        IDbTransaction IDbConnection.BeginTransaction(IsolationLevel il)
        {
             return _base.BeginTransaction(il);
        }

        void IDbConnection.Close()
        {
            _base.Close();
        }

        void IDbConnection.ChangeDatabase(string databaseName)
        {
            _base.ChangeDatabase(databaseName);
        }

        IDbCommand IDbConnection.CreateCommand()
        {
            return _base.CreateCommand();
        }

        void IDbConnection.Open()
        {
            _base.Open();

            // passe les commandes systeme dans la connection
            if ( _base.State != ConnectionState.Open) return;

            // Script commands run only when Open left the connection open.
            _vfpScript.ForEach(ExecuteVfpCommand);

        }

        #endregion

        /// <summary>
        /// Dispose is public rather than explicit and disposes the wrapped connection.
        /// </summary>
        public void Dispose()
        {
            _base.Dispose();
        }

        private void ExecuteVfpCommand(string vfpCommand)
        {
            using (IDbCommand cmd = _base.CreateCommand())
            {
                cmd.CommandText = vfpCommand;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (OleDbException ex)
                {
                    // An OleDbException from a script command is only traced, so Open still
                    // succeeds; other exceptions reach the caller of Open.
                    System.Diagnostics.Trace.WriteLine(ex.StackTrace);
                }
            }
        }
    }
}

using System;
using Ralbenex.Common.Data;
using static Ralbenex.Common.Log;
using Ralbenex.Common.Tools;

namespace Ralbenex.WinNotaires.Data
{
    /// <summary>
    /// Point d'accès aux bases de données
    /// </summary>
    public static class WinnotDB
    {
        /// <summary>
        /// Created lazily by Connection and then reused for every later call.
        /// </summary>
        internal static WinnotDatabaseConnection _connection;

        #region properties
        /// <summary>
        /// Chaine de connexion à la base de données utilisateurs
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                return ParametresBDD.ConnectionString;
            }
        }

        /// <summary>
        /// Connexion a la base utilisateurs
        /// </summary>
        public static WinnotDatabaseConnection Connection
        {
            get
            {
                // Lazy creation without a lock, so two threads arriving at once may each build a
                // connection.
                if (_connection == null)
                    _connection = new WinnotDatabaseConnection(ConnectionString);
                return _connection;
            }
        }

        /// <summary>
        /// Connexion à la base ged
        /// </summary>
        public static WinnotDatabaseConnection GedConnection
        {
            get
            {
                // Unlike Connection, this property and the ones below build a new connection on
                // every read, and the caller owns it.
                return new WinnotDatabaseConnection(ParametresBDD.ConnectionGedString);
            }
        }

        /// <summary>
        /// Chaine de connexion à la base ged
        /// </summary>
        public static string GedConnectionString
        {
            get
            {
                return ParametresBDD.ConnectionGedString;
            }
        }

        /// <summary>
        /// Connexion à la base agenda
        /// </summary>
        public static WinnotDatabaseConnection AgendaConnection
        {
            get
            {
                return new WinnotDatabaseConnection(ParametresBDD.AgendaConnectionString);
            }
        }

        /// <summary>
        /// Chaine de connexion à la base utlisateurs (lue par ODBC)
        /// </summary>
        public static string TemporaireConnectionString
        {
            get
            {
                return ParametresBDD.TemporaireConnectionString;
            }
        }

        /// <summary>
        /// Connexion à la base utilisateurs lue par ODBC
        /// </summary>
        public static WinnotDatabaseConnection WinnotRepertoireTemporaireDatabaseConnection
        {
            get
            {
                return new WinnotDatabaseConnection(ParametresBDD.TemporaireConnectionString);
            }
        }

    /// <summary>
    /// Connexion au référentiel
    /// </summary>
    public class WinnotDatabaseConnection : DatabaseConnection
    {
        /// <summary>
        /// The FoxPro tables are read through ODBC when the ODBC setting is on and through OLE DB
        /// otherwise; a MySQL copy of the office database (ParametresBDD.IsMySql) through ODBC.
        /// </summary>
        public WinnotDatabaseConnection(string connectionstring)
            : base((ParametresBDD.ODBC || ParametresBDD.IsMySql ? DatabaseProvider.Odbc : DatabaseProvider.OleDb),
                  ParametresBDD.IsMySql ? DatabaseLanguage.MySql : DatabaseLanguage.FoxPro, connectionstring)
        {
        }
        
        public delegate void DatabaseExceptionDelegate(Exception ex);
        public static event DatabaseExceptionDelegate DatabaseException;

        /// <summary>
        /// Returning false tells the base class that the exception was not handled here.
        /// </summary>
        public override bool HandleException(Exception ex)
        {
            return false;
        }
    }
    #endregion
}
}

/*
 * Builds the connection strings and folder paths the data layer opens, mostly from ParametresIni
 * values. A non-empty BaseMySql INI key switches both the main and GED connection strings to that
 * MySQL string. Otherwise they point the Visual FoxPro OLE DB provider at folders under the data
 * directory. Only the main FoxPro string is cached, in a static field that ResetCache clears; the
 * other properties rebuild from the INI values on each read.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Win32;

namespace Ralbenex.WinNotaires.Data
{
    public static class ParametresBDD
    {
        #region VARIABLES

        private static string _RepertoireTemporaire;
        private static string _connectionString;
        private static string _currentUser;

        #endregion

        #region PROPRIETES

        /// <summary>
        /// For a data folder X the source becomes X\QuavodexGedX wrapped in quotes, so a path
        /// containing spaces or semicolons stays one value in the connection string.
        /// </summary>
        public static string ConnectionGedString
        {
            get
            {
                // A MySQL copy of the office database holds the GED tables too.
                if (IsMySql)
                    return MySqlConnectionString;
                StringBuilder dbString = new StringBuilder("Provider=VFPOLEDB.1;Data Source=\"");

                dbString.Append(System.IO.Path.Combine(RepertoireDesDonnees, "QuavodexGedX"));
                dbString.Append("\";Mode=Share Deny None;Collating Sequence=MACHINE;DSN=\"\"");

                return dbString.ToString();
            }
        }

        /// <summary>
        /// A null or empty agenda folder falls back to the data folder, so both branches end in a
        /// folder named agdb.
        /// </summary>
        public static string AgendaDBPath
        {
            get
            {
                // Version courte
                if (!string.IsNullOrEmpty(RepertoireTablesAgenda))
                {
                    return System.IO.Path.Combine(RepertoireTablesAgenda, "agdb");
                }
                // version longue, par défaut
                else
                {
                    return System.IO.Path.Combine(RepertoireDesDonnees, "agdb");
                }
            }
        }

        /// <summary>
        /// Unlike the main and GED strings, this one and the temporary one have no MySQL branch and
        /// always target the FoxPro provider.
        /// </summary>
        public static string AgendaConnectionString
        {
            get
            {
                StringBuilder dbString = new StringBuilder("Provider=VFPOLEDB.1;Data Source=\"");
                dbString.Append(AgendaDBPath);
                dbString.Append("\";Mode=Share Deny None;Collating Sequence=MACHINE;DSN=\"\"");

                return dbString.ToString();
            }
        }

        public static string TemporaireConnectionString
        {
            get
            {
                StringBuilder dbString = new StringBuilder("Provider=VFPOLEDB.1;Data Source=\"");

                dbString.Append(RepertoireTemporaire);
                dbString.Append("\";Mode=Share Deny None;Collating Sequence=MACHINE;DSN=\"\"");

                return dbString.ToString();
            }
        }

        /// <summary>
        /// Documents stay under the data folder's QuavodexGedX even when the GED connection string
        /// points to MySQL.
        /// </summary>
        public static string GEDDocumentsPath
        {
            get { return System.IO.Path.Combine(System.IO.Path.Combine(RepertoireDesDonnees, "QuavodexGedX"), "Documents"); }
        }

        /// <summary>
        /// The MySQL check runs before the cache, so a BaseMySql change takes effect on the next
        /// read. The FoxPro string built from RepertoireConnexion stays in _connectionString until
        /// ResetCache, so a change of nomade mode or data folder goes unseen until then.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                System.Diagnostics.Debug.WriteLine("ParametresBdd ConnectionString");

                if (IsMySql)
                    return MySqlConnectionString;
                if (ODBC)
                {
                    // ODBC Connection string
                    return (@"Provider=MSDASQL;DSN=" + DSN +
                            ";sourcedb=" + RepertoireConnexion);
                }
                else
                {
                    // .dbc Connection string
                    if (string.IsNullOrEmpty(_connectionString))
                    {
                        StringBuilder dbString = new StringBuilder("Provider=vfpoledb.1;Data Source=");
                        dbString.Append(RepertoireConnexion);
                        _connectionString = dbString.ToString();
                    }
                    return _connectionString;
                }
            }
        }

        public static string RepertoireDesDonnees
        {
            get
            {
                return ParametresIni.RepertoireDesDonnees;
            }
        }

        public static string RepertoireTablesAgenda
        {
            get
            {
                return ParametresIni.RepertoireTablesAgenda;
            }
        }

        public static string RepertoireLocal
        {
            get
            {
                System.Diagnostics.Debug.WriteLine("RepertoireLocal");
                return ParametresIni.RepertoireLocal;
            }
        }

        public static bool IsNomade
        {
            get
            {
                return ParametresIni.IsNomade;
            }
        }

        public static bool IsAlfiDemo
        {
            get
            {
                return ParametresIni.IsAlfiDemo;
            }
        }

        public static string RepertoireConnexion
        {
            get
            {
                System.Diagnostics.Debug.WriteLine("RepertoireConnexion");

                // Nomade mode connects to the local folder instead of the shared data folder.
                if (IsNomade)
                    return RepertoireLocal;
                return RepertoireDesDonnees;
            }
        }

        public static string RepertoireTemporaire
        {
            get
            {
                return ParametresIni.RepertoireTemporaire;
            }
        }

        public static string DernierConnecte
        {
            get { return ParametresIni.DernierConnecte; }
        }

        public static string DernierConnecteNotCached
        {
            get { return ParametresIni.DernierConnecteNotCached; }
        }

        /// <summary>
        /// ODBC connection string of a MySQL or MariaDB copy of the office database, from the
        /// [QUAVODEX] BaseMySql key of the INI file; empty for the FoxPro tables.
        /// </summary>
        public static string MySqlConnectionString
        {
            // Read from the INI on every access; IsMySql, ConnectionString and ConnectionGedString
            // each cause this read.
            get { return ParametresIni.ReadWinIniValue("BaseMySql"); }
        }

        public static bool IsMySql
        {
            // Any non-empty value counts as MySQL, including one made only of spaces.
            get { return !string.IsNullOrEmpty(MySqlConnectionString); }
        }

        public static bool ODBC
        {
            get { return false; }
        }

        #endregion

        #region FONCTIONS

        private static string GetOdbcSourceDB()
        {
            RegistryKey key;
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI\" + DSN, false);
            if (key == null)
                key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI\" + DSN, false);
            if (key != null)
            {
                object keyValue = key.GetValue("SourceDB");
                key.Close();
                if (keyValue != null)
                    return keyValue.ToString();
            }

            return null;
        }

        private static string DSN
        {
            get { return "Winnot"; }
        }

        #endregion

        #region METHODES

        public static void ResetUser()
        {
            _currentUser = null;
        }

        /// <summary>
        /// Clears the cached strings so the next ConnectionString read rebuilds from current INI
        /// values; call it after the folders or nomade mode change.
        /// </summary>
        public static void ResetCache()
        {
            ResetUser();
            _connectionString = null;
            _RepertoireTemporaire = null;
        }

        #endregion
    }
}

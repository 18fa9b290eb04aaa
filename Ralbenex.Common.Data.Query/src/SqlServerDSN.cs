/*
 * Describes an ODBC data source that uses the "SQL Server" driver, keeping its server, database
 * and user name in the DSN's registry key. It reads and writes these values after the base
 * registry handling.
 */
using Microsoft.Win32;

namespace Ralbenex.Common.Data
{
    public class SqlServerDSN : OdbcDSN
    {
        public SqlServerDSN(string dsn)
            : base(dsn)
        {
        }

        public override string Driver
        {
            get
            {
                return "SQL Server";
            }
        }
        /// <summary>
        /// Database Server to connect to
        /// </summary>
        public string Server
        {
            get;
            set;
        }
        /// <summary>
        /// Database to connect to
        /// </summary>
        public string Database
        {
            get;
            set;
        }
        /// <summary>
        /// The data source's user name, stored in the registry under the value name "LastUser".
        /// </summary>
        public string UID
        {
            get;
            set;
        }

        protected override void ReadParameters(RegistryKey dsnKey)
        {
            base.ReadParameters(dsnKey);
            // A value missing from the key leaves the matching property unchanged.
            if (dsnKey.GetValue("Database") != null)
            {
                Database = dsnKey.GetValue("Database").ToString();

            }
            if (dsnKey.GetValue("Server") != null)
            {
                Server = dsnKey.GetValue("Server").ToString();
            }
            if (dsnKey.GetValue("LastUser") != null)
            {
                UID = dsnKey.GetValue("LastUser").ToString();
            }
        }
        protected override void WriteParameters(RegistryKey dsnKey)
        {
            base.WriteParameters(dsnKey);
            // Nulls are written as empty strings.
            dsnKey.SetValue("Database", Database ?? string.Empty);
            dsnKey.SetValue("Server", Server ?? string.Empty);
            dsnKey.SetValue("LastUser", UID ?? string.Empty);
        }
    }
}

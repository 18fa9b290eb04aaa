/*
 * Describes an ODBC data source that uses the MySQL 3.51 driver and keeps its database, server,
 * user and password in the DSN's registry key. When the DSN is not registered, these values are
 * appended to the base connection string instead. ReadParameters and WriteParameters add the four
 * values to the base registry handling.
 */
using System;
using System.Text;
using Microsoft.Win32;

namespace Ralbenex.Common.Data
{
    public class MySql351DSN : OdbcDSN
    {
        public MySql351DSN(string dsn)
            : base(dsn)
        {
        }

        public override DatabaseLanguage Language
        {
            get
            {
                return DatabaseLanguage.MySql;
            }
        }

        public override string Driver
        {
            get
            {
                return "MySQL ODBC 3.51 Driver";
            }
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
        /// Database Server to connect to
        /// </summary>
        public string Server
        {
            get;
            set;
        }
        /// <summary>
        /// User ID to connect to database
        /// </summary>
        public string UID
        {
            get;
            set;
        }
        /// <summary>
        /// User ID's password
        /// </summary>
        public string PWD
        {
            get;
            set;
        }

        /// <summary>
        /// Builds a valid connection string using fields
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(base.ConnectionString);
                // Each value is appended only when Exists is false and the value is non-empty. For
                // example, with Server "db1" and Database "shop", the result is the base string
                // followed by ";Server=db1;Database=shop".
                if (!Exists && !String.IsNullOrEmpty(Server)) { builder.Append(";Server="); builder.Append(Server); }
                if (!Exists && !String.IsNullOrEmpty(Database)) { builder.Append(";Database="); builder.Append(Database); }
                if (!Exists && !String.IsNullOrEmpty(UID)) { builder.Append(";UID="); builder.Append(UID); }
                if (!Exists && !String.IsNullOrEmpty(PWD)) { builder.Append(";PWD="); builder.Append(PWD); }

                return builder.ToString();
            }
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
            if (dsnKey.GetValue("UID") != null)
            {
                UID = dsnKey.GetValue("UID").ToString();
            }
            if (dsnKey.GetValue("PWD") != null)
            {
                PWD = dsnKey.GetValue("PWD").ToString();
            }
        }
        protected override void WriteParameters(RegistryKey dsnKey)
        {
            base.WriteParameters(dsnKey);
            // Null values are written as empty strings, so these three entries are always present
            // after a write.
            dsnKey.SetValue("Database", Database ?? String.Empty);
            dsnKey.SetValue("Server", Server ?? String.Empty);
            dsnKey.SetValue("UID", UID ?? String.Empty);
            // An empty password writes nothing, so any PWD value already in the key stays as it
            // was.
            if (!String.IsNullOrEmpty(PWD))
                dsnKey.SetValue("PWD", PWD);
        }
    }
}

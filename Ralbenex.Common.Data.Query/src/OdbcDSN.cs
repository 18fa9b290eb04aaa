/*
 * Represents one ODBC data source and its driver, backed by the Windows registry. The constructor
 * finds the DSN's root through OdbcDSNManager. If the DSN's ODBC.INI key exists, it loads settings
 * through the overridable ReadParameters. Save goes through OdbcDSNManager.CreateDSN, and Write
 * stores WriteParameters' values into a given key and marks the DSN as existing. Subclasses supply
 * the driver name and may extend the parameters or the database language.
 */
using System;

namespace Ralbenex.Common.Data
{
    public abstract class OdbcDSN
    {
        #region Instance creation
        public OdbcDSN(string dsn)
        {
            DSN = dsn;
            Exists = false;

            Microsoft.Win32.RegistryKey root = OdbcDSNManager.GetDSNRoot(dsn);
            if (root != null)
            {
                // The local-machine hive means a system DSN; any other root leaves IsSystemDSN
                // false.
                IsSystemDSN = (root == Microsoft.Win32.Registry.LocalMachine);
                Microsoft.Win32.RegistryKey key = root.OpenSubKey(@"Software\ODBC\ODBC.INI\" + DSN, false);
                if (key != null)
                {
                    // ReadParameters is virtual and runs inside the base constructor, so an
                    // override executes before the derived class's constructor body.
                    ReadParameters(key);
                    key.Close();
                    Exists = true;
                }
            }
        }

        public virtual DatabaseLanguage Language
        {
            get { return DatabaseLanguage.SqlServer; }
        }
        #endregion

        #region Instance configuration
        public bool Save()
        {
            // Exists can only turn true here; if it was already true, Save returns true even when
            // CreateDSN fails.
            if (OdbcDSNManager.CreateDSN(this, IsSystemDSN))
                Exists = true;
            return Exists;
        }

        public static implicit operator string(OdbcDSN f)
        {
            return f.ConnectionString;
        }

        public static implicit operator DatabaseConnection(OdbcDSN f)
        {
            return new DatabaseConnection(f);
        }
        #endregion

        #region Instance Properties
        public virtual string ConnectionString
        {
            get
            {
                // An existing DSN is referenced by name, otherwise by driver, e.g. DSN Sales gives
                // Provider=MSDASQL.1;Dsn=Sales.
                if (Exists) return "Provider=MSDASQL.1;Dsn=" + DSN;
                else return "Provider=MSDASQL.1;DRIVER=" + Driver;
            }
        }

        public bool IsDriverInstalled
        {
            // True when the driver's registry entry yields a non-empty DLL path.
            get { return !(String.IsNullOrEmpty(DriverDll)); }
        }

        public bool IsSystemDSN { get; set; }

        public bool Exists { get; private set; }

        public string DSN { get; private set; }

        public string Description { get; set; }
        #endregion

        #region Standard methods
        public override string ToString()
        {
            if (!String.IsNullOrEmpty(Driver)) return this.DSN + " - " + Driver;
            else return this.DSN;
        }
        #endregion

        #region Instance + Abstract Properties

        public abstract string Driver { get; }

        public string DriverDll
        {
            get
            {
                string dll = String.Empty;
                if (!String.IsNullOrEmpty(Driver))
                {
                    // Drivers are looked up only in the local-machine hive, whatever IsSystemDSN
                    // says.
                    Microsoft.Win32.RegistryKey root = Microsoft.Win32.Registry.LocalMachine;
                    Microsoft.Win32.RegistryKey driverKey = root.OpenSubKey(@"Software\ODBC\ODBCINST.INI\" + Driver, false);
                    if (driverKey != null)
                    {
                        // Convert.ToString turns a missing Driver value into an empty string.
                        dll = Convert.ToString(driverKey.GetValue("Driver"));
                        driverKey.Close();
                    }
                }
                return dll;
            }
        }

        protected virtual void ReadParameters(Microsoft.Win32.RegistryKey dsnKey)
        {
            if (dsnKey.GetValue("Description") != null)
                Description = dsnKey.GetValue("Description").ToString();
        }

        protected virtual void WriteParameters(Microsoft.Win32.RegistryKey dsnKey)
        {
            // The driver DLL path, not the driver name, is stored as Driver; it is empty when the
            // driver's registry entry is missing.
            dsnKey.SetValue("Driver", DriverDll);
            if (!String.IsNullOrEmpty(Description))
                dsnKey.SetValue("Description", Description);
        }
        #endregion

        #region Instance + Friend methods
        internal void Write(Microsoft.Win32.RegistryKey dsnKey)
        {
            WriteParameters(dsnKey);
            Exists = true;
        }
        #endregion



    }
}

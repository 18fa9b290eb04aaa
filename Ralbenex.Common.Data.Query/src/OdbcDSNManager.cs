/*
 * Lists, locates, checks and creates ODBC data sources through the Windows registry, under the
 * ODBC.INI key of the current-user and local-machine hives. DSN names come from the "ODBC Data
 * Sources" subkey, whose values map each name to a driver name. GetDSNList uses that driver name
 * to turn each entry into a typed OdbcDSN. CreateDSN writes the DSN's own key through
 * OdbcDSN.Write and then registers the name in that list. DriverExists checks a driver's
 * ODBCINST.INI entry and its file on disk.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Ralbenex.Common.Data
{
    public static class OdbcDSNManager {
        /// <summary>
        /// A null or empty name gives false; the name comparison ignores case.
        /// </summary>
        public static bool DSNExists(string dsn) {
            if (String.IsNullOrEmpty(dsn))
                return false;
            foreach(var d in EnumDSN())
                if (dsn.Equals(d, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            return false;
        }

        /// <summary>
        /// Current-user names come before local-machine ones, and a name defined in both hives
        /// appears twice.
        /// </summary>
        public static List<string> EnumDSN() {
            List<string> dsns = new List<string>();
            dsns.AddRange(EnumDSN(Registry.CurrentUser));
            dsns.AddRange(EnumDSN(Registry.LocalMachine));
            return dsns;
        }

        public static RegistryKey GetDSNRoot(string dsn)  {
            // Unlike EnumDSN, this checks the local-machine hive first, so a name in both hives
            // resolves there; null means the name is in neither hive.
            foreach (var d in EnumDSN(Registry.LocalMachine))
                if (dsn.Equals(d, StringComparison.InvariantCultureIgnoreCase))
                    return Registry.LocalMachine;
            foreach(var d in EnumDSN(Registry.CurrentUser))
                if (dsn.Equals(d, StringComparison.InvariantCultureIgnoreCase))
                    return Registry.CurrentUser;
            return null;
        }

        private static IEnumerable<string> EnumDSN(RegistryKey rootKey) {
            // A missing key yields no names rather than an error.
            RegistryKey dsnKey = rootKey.OpenSubKey("Software\\ODBC\\ODBC.INI\\ODBC Data Sources");
            if (dsnKey != null) {
                string[] valueList = dsnKey.GetValueNames();
                foreach (String dsnName in valueList) {
                    yield return dsnName;
                }
            }
        }
        public static bool DriverExists(string driverName)
        {
            string driver = string.Empty;
            var root = Registry.LocalMachine;
            var key = root.OpenSubKey(String.Format("Software\\ODBC\\ODBCINST.INI\\{0}", driverName), false);
            if (key != null)
            {
                // The Driver value holds the path of the driver file; the result is true only when
                // that path is non-empty and the file exists.
                driver = Convert.ToString(key.GetValue("Driver"));

                key.Close();
            }
            return !String.IsNullOrEmpty(driver) && File.Exists(driver);
        }
        public static bool CreateDSN(OdbcDSN dsn, bool systemDataSource) {
            RegistryKey odbcKey;
            // A DSN without a name, a driver name or a driver file is rejected before any registry
            // write.
            if (String.IsNullOrEmpty(dsn.DSN))
                return false;
            if (String.IsNullOrEmpty(dsn.Driver))
                return false;
            if (String.IsNullOrEmpty(dsn.DriverDll))
                return false;
            // With systemDataSource true the DSN goes to the machine hive, otherwise to the
            // current user.
            RegistryKey rootKey = Registry.LocalMachine;
            if (!systemDataSource)
                rootKey = Registry.CurrentUser;

            odbcKey = rootKey.OpenSubKey("Software\\ODBC\\ODBC.INI", true);
            if (odbcKey != null) {
                RegistryKey dsnKey = odbcKey.OpenSubKey(dsn.DSN, true);
                // An existing DSN key is reused and overwritten by Write, so creating a DSN that
                // already exists updates it.
                if (dsnKey == null) 
                    dsnKey = odbcKey.CreateSubKey(dsn.DSN);
                if (dsnKey != null) {
                    dsn.Write(dsnKey);
                    dsnKey.Close();
                }
                odbcKey.Close();
                // The name must also appear under "ODBC Data Sources" with its driver name; true
                // is returned only once that value has been set.
                odbcKey = rootKey.OpenSubKey("Software\\ODBC\\ODBC.INI\\ODBC Data Sources", true);
                if (odbcKey != null) {
                    odbcKey.SetValue(dsn.DSN, dsn.Driver);
                    odbcKey.Close();
                    return true;
                }
            }
            return false;
        }

        private static IEnumerable<OdbcDSN> GetDSNList(RegistryKey rootKey) {
            OdbcDSN dsn = null;
            RegistryKey dsnKey = rootKey.OpenSubKey("Software\\ODBC\\ODBC.INI\\ODBC Data Sources");
            if (dsnKey != null)
            {
                string[] valueList = dsnKey.GetValueNames();
                foreach (String dsnName in valueList)
                {
                    dsn = null;
                    // A missing value gives an empty driver name, which falls through to the
                    // default case.
                    string dsnType = dsnKey.GetValue(dsnName, "").ToString();
                    switch (dsnType)
                    {
                        case "MySQL ODBC 3.51 Driver":
                            dsn = new MySql351DSN(dsnName);
                            break;
                        case "Microsoft Visual FoxPro Driver":
                            dsn = new FoxProDSN(dsnName);
                            break;
                        case @"Microsoft Access Driver (*.mdb)":
                        case @"Microsoft Access Driver (*.mdb, *.accdb)":
                            dsn = new MSAccessDSN(dsnName);
                            break;
                        case @"SQL Server":
                            dsn = new SqlServerDSN(dsnName);
                            break;
                        default:
                            // An unrecognised driver keeps its driver name in an UnknownOdbcDSN.
                            dsn = new UnknownOdbcDSN(dsnName, dsnType);
                            break;
                    }
                    yield return dsn;
                }
            }
        }
        public static List<OdbcDSN> GetDSNList() {
            List<OdbcDSN> dsns = new List<OdbcDSN>();
            // Uses the same hive order as EnumDSN.
            dsns.AddRange(GetDSNList(Registry.CurrentUser));
            dsns.AddRange(GetDSNList(Registry.LocalMachine));
            return dsns;
        }
    }
}

/*
 * Shows a typed query builder, with a job chosen by the first argument. Contact and Commande take
 * their connection from the static Sample.Db when they are constructed, so every job sets it
 * before building any record. MemoryDatabase acts as a database: each statement it receives is
 * logged and handed to SQLQueryAnalyzer, which reads it against DataTables or applies it to them.
 * The "sql" job runs the shared queries against an empty MemoryDatabase for each dialect and
 * prints the statements. The "run" job runs them on MariaDB through ODBC, and "map" seeds the
 * memory tables and saves one change. "analyse" prints how a statement is read, and "dsn" lists or
 * creates ODBC data sources in the registry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Ralbenex.Common.Data;

namespace Examples
{
    // Part 020 (query builder of Ralbenex.Common.Data). Jobs:
    //   sql                 a typed query (Where, OrderBy, Join, Select) as each dialect writes it
    //   run [odbc string]   the same queries, and a save/delete, on MariaDB through ODBC (MySql dialect)
    //   map                 rows of an in-memory table mapped to objects and back (FieldExchange)
    //   analyse "<sql>"     what the SQL analyser reads from a statement
    //   dsn list | dsn create <name>   ODBC data sources in the (emulated) registry
    public static class Part020
    {
        /// <summary>
        /// This string is used only when neither an argument nor RALBENEX_MARIADB_ODBC gives a
        /// connection.
        /// </summary>
        public const string DefaultOdbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "sql": return Sql();
                // The precedence is the command-line argument, then the environment variable, then
                // DefaultOdbc.
                case "run": return RunMariaDb(args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc);
                case "map": return Map();
                // Without a statement, the analyser reads a default UPDATE that sets two fields
                // with a WHERE on CT_ID.
                case "analyse": return Analyse(args.Length > 1 ? args[1] : "UPDATE CONTACT SET CT_NOM='DURAND',CT_ACTIF=TRUE WHERE CT_ID=1");
                // The remaining arguments are passed on. An empty array only lists the data
                // sources.
                case "dsn": return Dsn(args.Skip(1).ToArray());
                default:
                    Console.WriteLine("usage: 020 sql | run [odbc connection string] | map | analyse \"<sql>\" | dsn list | dsn create <name>");
                    return 2;
            }
        }

        // The three queries the jobs run: a filtered and ordered list, a join and a projection.
        public static List<string> Queries(DatabaseConnection db)
        {
            // The records built while these queries run take their connection from Sample.Db, so
            // it is set first.
            Sample.Db = db;
            var lines = new List<string>();
            // Both filters apply: active contacts whose name starts with "D", ordered by name. On
            // the seeded rows this gives contact 2, then contact 1.
            IList<Contact> list = new Query<Contact>()
                .AddFilter(c => c.Actif, true)
                .AddFilter(c => c.Nom, "D", CompareMode.StartsWith)
                .OrderBy(c => c.Nom).ToList();
            lines.AddRange(list.Select(c => "contact " + c.Id + " " + c.Nom));

            // The filter is strictly greater than 100. Of the seeded orders it keeps 10 (250) and
            // 12 (120.5), but not 11 (80).
            var orders = new Query<Commande>().Where(o => o.Montant, 100m, CompareMode.Greater);
            // Contacts and orders are paired where Contact.Id equals Commande.ContactId. The
            // amount is formatted invariant with "0.00", so 120.5 is written "120.50" in any
            // culture. In memory a join yields no rows.
            var joined = new Query<Contact>().Join(orders, c => c.Id, o => o.ContactId, (c, o) => c.Nom + " " + o.Montant.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            lines.AddRange(joined.ToList().Select(s => "join " + s));

            // This projection reads only the Nom column.
            lines.AddRange(new Query<Contact>().Select(c => c.Nom).ToList().Select(n => "select " + n));

            // A predicate read back from its IL.
            decimal max = 5m;
            // The captured local max, ==, || and ! all enter the filter. On the seeded rows,
            // contact 4 matches through !Actif. Whether the lowercase "martin" matches depends on
            // how the database compares strings.
            lines.AddRange(new Query<Contact>().Where(c => c.Id < max && (c.Nom == "martin" || !c.Actif)).ToList().Select(c => "where " + c.Id + " " + c.Nom));
            return lines;
        }

        private static int Sql()
        {
            // A new MemoryDatabase for each dialect keeps each dialect's statements apart. Its
            // tables are never seeded, so the queries return nothing and only their text matters.
            foreach (DatabaseLanguage lang in Enum.GetValues(typeof(DatabaseLanguage)))
            {
                var db = new MemoryDatabase(lang);
                Queries(db);
                Console.WriteLine("-- " + lang);
                foreach (string s in db.Statements)
                    Console.WriteLine(s);
            }
            return 0;
        }

        private static int RunMariaDb(string odbc)
        {
            var db = new DatabaseConnection(DatabaseProvider.Odbc, DatabaseLanguage.MySql, odbc);
            // CreateSchema drops and recreates both tables, and throws if either CREATE fails. A
            // run therefore always starts from the seed.
            Sample.CreateSchema(db);
            Sample.Db = db;
            Sample.Seed();
            // Logging is turned off only after the seed, so the seed's statements still go through
            // the logger.
            SQLQueryLogger.IsLoggingEnabled = false;
            foreach (string line in Queries(db))
                Console.WriteLine(line);

            // A change and a deletion in one transaction, then the count.
            using (DatabaseTransaction t = db.CreateTransaction())
            {
                // The key is passed as a decimal literal, 1m, to match the decimal Id.
                Contact durand = new Query<Contact>().Where(c => c.Id, 1m).First();
                durand.Nom = "DURAND-MARTIN";
                // Both the change and the deletion go through t, and SaveChanges is called before
                // the using block disposes it.
                t.SaveObject(durand);
                t.DeleteObject(new Query<Contact>().Where(c => c.Id, 3m).First());
                t.SaveChanges();
            }
            // After the transaction, the list reads 1 with its new name, then 2 and 4. Contact 3
            // is gone.
            Console.WriteLine("after save: " + string.Join(", ", new Query<Contact>().OrderBy(c => c.Id).ToList().Select(c => c.Id + " " + c.Nom).ToArray()));
            // The four seeded contacts minus the deleted one give a count of 3.
            Console.WriteLine("count: " + new Query<Contact>().Count());
            return 0;
        }

        private static int Map()
        {
            // The Access dialect writes dates as #...#, which ExecuteQuery below turns back into
            // DateTime. The seed fills the tables with 4 contacts and 3 orders.
            var db = new MemoryDatabase(DatabaseLanguage.Access);
            Sample.Db = db;
            Sample.Seed();
            // Three seeded contacts are active. list[0] is the first row the filter returns.
            DatabaseCollection<Contact> list = new Query<Contact>().Where(c => c.Actif, true).ToList();
            foreach (Contact c in list)
                Console.WriteLine("loaded " + c.Id + " " + c.Nom + " actif=" + c.Actif + " dirty=" + c.IsDirty());
            list[0].Nom = "DUPONT-DURAND";
            Console.WriteLine("changed " + list[0].Id + " dirty=" + list[0].IsDirty());
            // Only the last statement is printed, the one this Save wrote. Skip(Count - 1) keeps
            // just that one.
            list.Save();
            foreach (string s in db.Statements.Skip(db.Statements.Count - 1))
                Console.WriteLine(s);
            // The rows show whether the UPDATE reached the DataTable, not only the SQL text.
            foreach (DataRow r in db.Tables["CONTACT"].Rows)
                Console.WriteLine("row " + r["CT_ID"] + " " + r["CT_NOM"] + " " + r["CT_ACTIF"]);
            return 0;
        }

        private static int Analyse(string sql)
        {
            // The analyser only reads the statement. Fields is printed as key/value pairs, one per
            // line.
            var a = new SQLQueryAnalyzer(sql);
            Console.WriteLine("type: " + a.Type);
            Console.WriteLine("table: " + a.Table);
            Console.WriteLine("where: " + a.Where);
            Console.WriteLine("sort: " + a.Sort);
            foreach (var f in a.Fields)
                Console.WriteLine("field: " + f.Key + " = " + f.Value);
            return 0;
        }

        // What the ODBC installer does on Windows: the key of the data sources and of the driver.
        private static void EnsureOdbcRegistry(RegistryKey root)
        {
            // The data-source key is created under either hive, and the key returned is closed at
            // once.
            root.CreateSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources").Close();
            // This is a reference comparison with the static Registry.LocalMachine key. Only that
            // hive gets the driver key.
            if (root == Registry.LocalMachine)
            {
                // A MySql351DSN with an empty name is built only to read its Driver name.
                string driverKey = @"Software\ODBC\ODBCINST.INI\" + new MySql351DSN("").Driver;
                // The driver key is opened or created. Because OpenSubKey with only a name opens
                // read-only, a second, writable key sets the Driver value, and only when it is
                // absent.
                using (RegistryKey k = root.OpenSubKey(driverKey) ?? root.CreateSubKey(driverKey))
                    if (k.GetValue("Driver") == null)
                        using (RegistryKey w = root.CreateSubKey(driverKey))
                            w.SetValue("Driver", OdbcDriverLibrary());
            }
        }

        // The MariaDB driver that unixODBC lists in /etc/odbcinst.ini.
        private static string OdbcDriverLibrary()
        {
            // The first trimmed line starting exactly "Driver=" wins, and Substring(7) drops those
            // 7 characters. For example, "Driver=libmaodbc.so" gives "libmaodbc.so".
            string lib = File.Exists("/etc/odbcinst.ini")
                ? File.ReadAllLines("/etc/odbcinst.ini").Select(l => l.Trim()).Where(l => l.StartsWith("Driver=")).Select(l => l.Substring(7)).FirstOrDefault()
                : null;
            if (lib != null && !Path.IsPathRooted(lib))
                lib = Directory.GetDirectories("/usr/lib", "*-linux-gnu").Select(d => Path.Combine(d, "odbc", lib)).FirstOrDefault(File.Exists) ?? lib;
            // With no /etc/odbcinst.ini or no Driver= line, the library name defaults to
            // libmaodbc.so.
            return lib ?? "libmaodbc.so";
        }

        private static int Dsn(string[] args)
        {
            // A data source is created only for "create" followed by a name. Any other arguments
            // just list the sources.
            if (args.Length >= 2 && args[0] == "create")
            {
                // Both hives are prepared before the data source is saved.
                EnsureOdbcRegistry(Registry.LocalMachine);
                EnsureOdbcRegistry(Registry.CurrentUser);
                var dsn = new MySql351DSN(args[1]) { Server = "127.0.0.1", Database = "ralbenex_test", UID = "ralbenex", Description = "Ralbenex" };
                Console.WriteLine("driver: " + dsn.Driver + " (" + dsn.DriverDll + ")");
                // Save reports its outcome as a bool, which picks the message.
                Console.WriteLine(dsn.Save() ? "created " + dsn.DSN : "not created " + dsn.DSN);
            }
            // The listing is always printed, after a create or on its own.
            foreach (OdbcDSN d in OdbcDSNManager.GetDSNList())
                Console.WriteLine((d.IsSystemDSN ? "system " : "user ") + d.ToString() + " [" + d.Language + "] " + d.ConnectionString);
            return 0;
        }

        // The records of the example: contacts and their orders.
        public class Contact : DatabaseItem
        {
            private decimal _ct_id;
            private string _ct_nom;
            private bool _ct_actif;
            private DateTime _ct_creation;

            /// <summary>
            /// Each record takes whatever connection Sample.Db holds when the record is
            /// constructed.
            /// </summary>
            public Contact() : base(Sample.Db) { }

            protected override void DBExchange(FieldExchange fex)
            {
                // CT_ID is named as the key and is also exchanged as a decimal field.
                DB_PrimaryKey(fex, "CT_ID");
                DB_Decimal(fex, "CT_ID", ref _ct_id);
                // The 40 matches the VARCHAR(40) of CT_NOM in CreateSchema.
                DB_String(fex, "CT_NOM", ref _ct_nom, 40, true);
                DB_Boolean(fex, "CT_ACTIF", ref _ct_actif);
                DB_DateTime(fex, "CT_CREATION", ref _ct_creation);
            }

            /// <summary>
            /// The table name is the same for every criteria.
            /// </summary>
            protected override string DBTable(DatabaseCriteria criteria)
            {
                return "CONTACT";
            }

            public decimal Id { get { return _ct_id; } set { _ct_id = value; } }
            public string Nom { get { return _ct_nom; } set { _ct_nom = value; } }
            public bool Actif { get { return _ct_actif; } set { _ct_actif = value; } }
            public DateTime Creation { get { return _ct_creation; } set { _ct_creation = value; } }
        }

        public class Commande : DatabaseItem
        {
            private decimal _cm_id;
            private decimal _ct_id;
            private decimal _cm_montant;

            public Commande() : base(Sample.Db) { }

            protected override void DBExchange(FieldExchange fex)
            {
                DB_PrimaryKey(fex, "CM_ID");
                DB_Decimal(fex, "CM_ID", ref _cm_id);
                DB_Decimal(fex, "CT_ID", ref _ct_id);
                DB_Decimal(fex, "CM_MONTANT", ref _cm_montant);
            }

            protected override string DBTable(DatabaseCriteria criteria)
            {
                return "COMMANDE";
            }

            public decimal Id { get { return _cm_id; } set { _cm_id = value; } }
            public decimal ContactId { get { return _ct_id; } set { _ct_id = value; } }
            public decimal Montant { get { return _cm_montant; } set { _cm_montant = value; } }
        }

        public static class Sample
        {
            /// <summary>
            /// This one static connection is shared by every job and by every record constructor.
            /// </summary>
            public static DatabaseConnection Db;

            public static void CreateSchema(DatabaseConnection db)
            {
                // The results of the drops are ignored; only the two CREATE statements are
                // checked.
                db.ExecuteSQL("DROP TABLE IF EXISTS COMMANDE");
                db.ExecuteSQL("DROP TABLE IF EXISTS CONTACT");
                // The || short-circuits, so COMMANDE is not attempted once CONTACT fails.
                if (!db.ExecuteSQL("CREATE TABLE CONTACT (CT_ID DECIMAL(10) PRIMARY KEY, CT_NOM VARCHAR(40), CT_ACTIF BIT, CT_CREATION DATETIME NULL)")
                    || !db.ExecuteSQL("CREATE TABLE COMMANDE (CM_ID DECIMAL(10) PRIMARY KEY, CT_ID DECIMAL(10), CM_MONTANT DECIMAL(12,2))"))
                    throw new InvalidOperationException("schema not created: is MariaDB started and the user ralbenex granted?");
            }

            // Rows written through the records' own Save.
            public static void Seed()
            {
                // Only contact 1 gets a Creation date; the others keep the default DateTime.
                // Contact 4 is the only inactive one.
                var contacts = new[] { new Contact { Id = 1, Nom = "DURAND", Actif = true, Creation = new DateTime(2020, 1, 2) },
                    new Contact { Id = 2, Nom = "DUPONT", Actif = true }, new Contact { Id = 3, Nom = "MARTIN", Actif = true },
                    new Contact { Id = 4, Nom = "DUBOIS", Actif = false } };
                foreach (Contact c in contacts)
                    c.Save();
                // Orders 10, 11 and 12 belong to contacts 1, 2 and 3, with amounts 250, 80 and
                // 120.5.
                new Commande { Id = 10, ContactId = 1, Montant = 250m }.Save();
                new Commande { Id = 11, ContactId = 2, Montant = 80m }.Save();
                new Commande { Id = 12, ContactId = 3, Montant = 120.5m }.Save();
            }
        }

        // A database held in DataTables: the SQL analyser applies each statement to its table.
        public class MemoryDatabase : DatabaseConnection
        {
            /// <summary>
            /// Every command is logged, reads and writes alike, in the order it arrives.
            /// </summary>
            public readonly List<string> Statements = new List<string>();
            /// <summary>
            /// The dictionary's default comparer is case-sensitive, so only "CONTACT" and
            /// "COMMANDE" exactly as written find a table.
            /// </summary>
            public readonly Dictionary<string, DataTable> Tables = new Dictionary<string, DataTable>();

            /// <summary>
            /// GetDBConnection is overridden, so the connections come from MemoryConnection over
            /// these tables.
            /// </summary>
            public MemoryDatabase(DatabaseLanguage lang) : base(DatabaseProvider.OleDb, lang, "memory")
            {
                // The SQL text's values are written invariant: the tables read them so.
                DataTable contact = new DataTable("CONTACT") { Locale = System.Globalization.CultureInfo.InvariantCulture };
                contact.Columns.Add("CT_ID", typeof(decimal));
                contact.Columns.Add("CT_NOM", typeof(string));
                contact.Columns.Add("CT_ACTIF", typeof(bool));
                contact.Columns.Add("CT_CREATION", typeof(DateTime));
                Tables["CONTACT"] = contact;
                DataTable commande = new DataTable("COMMANDE") { Locale = System.Globalization.CultureInfo.InvariantCulture };
                commande.Columns.Add("CM_ID", typeof(decimal));
                commande.Columns.Add("CT_ID", typeof(decimal));
                commande.Columns.Add("CM_MONTANT", typeof(decimal));
                Tables["COMMANDE"] = commande;
            }

            /// <summary>
            /// Each call returns a new MemoryConnection over the same shared tables.
            /// </summary>
            public override IDbConnection GetDBConnection()
            {
                return new MemoryConnection(this);
            }

            private class MemoryConnection : VirtualConnection
            {
                private readonly MemoryDatabase _db;

                public MemoryConnection(MemoryDatabase db) : base(db)
                {
                    _db = db;
                }

                private DataTable Table(SQLQueryAnalyzer a)
                {
                    DataTable t;
                    // A null table name becomes "", which matches no key. Statements on unknown
                    // tables therefore get a null table.
                    return _db.Tables.TryGetValue(a.Table ?? "", out t) ? t : null;
                }

                public override DataTable FillQueryTable(string command)
                {
                    // The command is logged before it is analysed, so statements the analyser
                    // cannot apply still appear in Statements.
                    _db.Statements.Add(command);
                    var a = new SQLQueryAnalyzer(command);
                    // A join or a dialect the table filter can't read gives no rows.
                    try { return a.FillDataTable(Table(a)); }
                    catch (Exception) { return new DataTable(); }
                }

                /// <summary>
                /// The count returned is 0 for an unknown table, the analyser's count for updates
                /// and deletes, and 1 for an insert.
                /// </summary>
                public override int ExecuteQuery(string command)
                {
                    _db.Statements.Add(command);
                    var a = new SQLQueryAnalyzer(command);
                    DataTable t = Table(a);
                    if (t == null)
                        return 0;
                    if (a.Type != SQLQueryAnalyzer.SQLQueryType.Insert)
                        return a.UpdateDataTable(t);
                    // An insert is typed here: NULL and Access dates (#MM/dd/yyyy#) are not text.
                    DataRow r = t.NewRow();
                    foreach (var f in a.Fields)
                    {
                        // Each field value is cast to string.
                        string v = (string)f.Value;
                        // The literal NULL becomes DBNull. "#01/02/2020#" loses its # signs and is
                        // parsed invariant, month first, as 2 January 2020. Other values go in as
                        // text for the column to convert.
                        if (v == "NULL")
                            r[f.Key] = DBNull.Value;
                        else if (v.StartsWith("#"))
                            r[f.Key] = DateTime.Parse(v.Trim('#'), System.Globalization.CultureInfo.InvariantCulture);
                        else
                            r[f.Key] = v;
                    }
                    // The row is added only after every field is set.
                    t.Rows.Add(r);
                    return 1;
                }
            }
        }
    }
}

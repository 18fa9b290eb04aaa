/*
 * Shows a SQL Server object store from the command line. The "sql" job prints the select, insert
 * and update text built for an order and for a line. The "run" job recreates two tables and saves
 * an order with two lines in a transaction that commits. It then shows a change undone by a
 * rollback, reads the cache, loads the orders page by page on a background load, and deletes. Both
 * jobs first pass their connection to Configure, because every store call reads the
 * "Ralbenex.Common.Data" connection string. The nested classes map properties to columns through
 * StorageInfo attributes, and each setter calls NotifyChange.
 */
using System;
using System.Threading;
using Ralbenex.Common.Data;

namespace Examples
{
    // Part 019 (object store of Ralbenex.Common.Data, SQL Server only). Jobs:
    //   sql                         the SQL the store writes for an order and its lines
    //   run [SQL Server connection] load, save and delete an order and its lines in a transaction that
    //                               commits and one that rolls back, the cache, the paged asynchronous load
    // The connection comes from the argument, RALBENEX_SQLSERVER, or the "Ralbenex.Common.Data"
    // connection string of the program's config.
    public static class Part019
    {
        public static int Run(string[] args)
        {
            // A missing first argument falls to the default branch. The exit codes are 0 for
            // success, 1 when the run job fails and 2 for usage.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "sql": return Sql();
                // The command-line argument takes precedence over RALBENEX_SQLSERVER. When both
                // are absent, null reaches Configure, which then changes nothing.
                case "run": return RunServer(args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("RALBENEX_SQLSERVER"));
                default:
                    Console.WriteLine("usage: 019 sql | run [SQL Server connection string]");
                    return 2;
            }
        }

        /// <summary>
        /// A null or empty connection leaves the connection string already configured in force.
        /// </summary>
        private static void Configure(string connection)
        {
            // As the program's config would, without writing it.
            if (!string.IsNullOrEmpty(connection))
                Ralbenex.Common.RalbenexConfManager.SetConnectionString("Ralbenex.Common.Data", connection, false);
        }

        private static int Sql()
        {
            // This connection string names no server. This job only reads command text and prints
            // it.
            Configure("Data Source=(none)");
            var order = new Commande { Client = "DURAND", Montant = 120m };
            // The first query is filtered on the @id parameter with the single flag set. The
            // second has no filter and is ordered by CLIENT with the flag cleared.
            Console.WriteLine(Commande.SelectSql("[ID_COMMANDE] = @id", null, true));
            Console.WriteLine(Commande.SelectSql(null, "CLIENT", false));
            Console.WriteLine(order.InsertSql());
            // The order gets a key value before its update text is built.
            order.Id = 1;
            Console.WriteLine(order.UpdateSql());
            // A fresh Ligne shows how the insert text looks for a table whose attribute passes the
            // two false flags.
            Console.WriteLine(new Ligne { Article = "Acte" }.InsertSql());
            return 0;
        }

        private static int RunServer(string connection)
        {
            Configure(connection);
            try
            {
                // LIGNE and COMMANDE are dropped when present, so each run starts from empty
                // tables. ID_COMMANDE is an IDENTITY column, so the server numbers the orders.
                // ID_LIGNE is a UNIQUEIDENTIFIER, matching the Guid key of Ligne.
                DataManager.ExecuteCommand("IF OBJECT_ID('dbo.LIGNE') IS NOT NULL DROP TABLE dbo.LIGNE; IF OBJECT_ID('dbo.COMMANDE') IS NOT NULL DROP TABLE dbo.COMMANDE;"
                    + " CREATE TABLE dbo.COMMANDE (ID_COMMANDE INT IDENTITY PRIMARY KEY, CLIENT VARCHAR(40), MONTANT DECIMAL(12,2) NULL, DateCreation DATETIME, DateDerniereModif DATETIME);"
                    + " CREATE TABLE dbo.LIGNE (ID_LIGNE UNIQUEIDENTIFIER PRIMARY KEY, ID_COMMANDE INT, ARTICLE VARCHAR(40))", false);

                // Saved with its lines in a transaction that commits.
                var order = new Commande { Client = "DURAND", Montant = 120m };
                // On an order not yet in the database, the first read of Lignes creates an empty
                // collection tied to ID_COMMANDE rather than querying.
                order.Lignes.Add(new Ligne { Article = "Acte" });
                order.Lignes.Add(new Ligne { Article = "Copie" });
                var t = new DataTransaction();
                t.BeginTransaction();
                // order.Id is read right after the commit to load the order back.
                order.Save(t);
                t.CommitTransaction();
                Commande loaded = Commande.LoadInstanceFromId(order.Id);
                // The line count goes through Lignes, which loads by ID_COMMANDE when the loaded
                // object is marked as created in the database.
                Console.WriteLine("saved " + loaded.Id + " " + loaded.Client + " lines=" + loaded.Lignes.Count);

                // A change in a transaction that rolls back.
                t = new DataTransaction();
                t.BeginTransaction();
                loaded.Client = "MARTIN";
                loaded.Save(t);
                // The reload below reads the stored client. The object loaded keeps the changed
                // name in memory until it is deleted further down.
                t.RollbackTransaction();
                Console.WriteLine("after rollback: " + Commande.LoadInstanceFromId(order.Id).Client);

                // The cache, then the paged asynchronous load.
                Console.WriteLine("cache: " + CacheManager.GetObjectFromCache<Commande>(order.Id).Client);
                // All three handlers are attached before LoadCollectionAsync starts, so no event
                // is raised before its handler exists.
                var loader = new AsyncStoredObjectLoader<Commande>();
                var done = new ManualResetEvent(false);
                loader.StoredObjectPageLoaded += (s, e) => Console.WriteLine("page of " + e.LoadedStoredObjectList.Count + " / " + e.TotalResultNumber);
                // Both a stop and an exception release the wait below.
                loader.StoredObjectLoadStopped += (s, e) => done.Set();
                loader.StoredObjectLoadException += (s, e) => { Console.WriteLine(e.Exception.Message); done.Set(); };
                loader.LoadCollectionAsync(null, "CLIENT", null, null, null, 1, 10);
                // The wait lasts at most 30000 ms, which is 30 seconds. Its result is ignored, so
                // a load that never signals only ends the wait.
                done.WaitOne(30000);

                // Only the order row is deleted here. CountAll then counts the orders left in
                // COMMANDE.
                loaded.Delete();
                Console.WriteLine("deleted, count = " + StoredObject<Commande>.CountAll());
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception between table creation and the delete lands here. The message of
                // the first inner exception is printed too, and the exit code is 1.
                Console.WriteLine("SQL Server unreachable or refused the store: " + ex.Message + (ex.InnerException != null ? " / " + ex.InnerException.Message : ""));
                return 1;
            }
        }

        /// <summary>
        /// The table name and its key column are given at class level.
        /// </summary>
        [StorageInfo("dbo.COMMANDE", "ID_COMMANDE")]
        public class Commande : StoredObject<Commande, int>
        {
            private string _client;
            private decimal? _montant;
            /// <summary>
            /// This field stays null until Lignes is first read.
            /// </summary>
            private StoredObjectList<Ligne> _lignes;

            [StorageInfo("CLIENT")]
            public string Client { get { return _client; } set { _client = value; NotifyChange("Client"); } }

            [StorageInfo("MONTANT")]
            public decimal? Montant { get { return _montant; } set { _montant = value; NotifyChange("Montant"); } }

            [PropertyStorageInfo(true)]
            public StoredObjectList<Ligne> Lignes
            {
                // On the first read, the collection is either loaded from the database or created
                // empty, depending on CreatedInDb. It is then kept in _lignes, so later reads
                // reuse the same list.
                get { return _lignes ?? (_lignes = CreatedInDb ? LoadCollection<Ligne>("ID_COMMANDE") : CreateCollection<Ligne>("ID_COMMANDE")); }
                // The setter replaces the list without calling NotifyChange, unlike the column
                // properties.
                set { _lignes = value; }
            }

            /// <summary>
            /// These three members expose as text the commands and the query that the store builds.
            /// </summary>
            public string InsertSql() { return GetInsertCommand().CommandText; }
            public string UpdateSql() { return GetUpdateCommand().CommandText; }
            public static string SelectSql(string where, string orderBy, bool single) { return GetSelectQuery(where, orderBy, single); }
        }

        [StorageInfo("dbo.LIGNE", "ID_LIGNE", false, false)]
        public class Ligne : StoredObject<Ligne, Guid>
        {
            private int _idCommande;
            private string _article;

            [StorageInfo("ID_COMMANDE")]
            public int IdCommande { get { return _idCommande; } set { _idCommande = value; NotifyChange("IdCommande"); } }

            [StorageInfo("ARTICLE")]
            public string Article { get { return _article; } set { _article = value; NotifyChange("Article"); } }

            public string InsertSql() { return GetInsertCommand().CommandText; }
        }
    }
}

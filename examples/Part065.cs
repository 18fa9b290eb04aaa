using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.norm02;
using BRINETRO.Interop.WinnotConnector;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;

namespace Examples
{
    // 065: the WinNotaires connector, created as the interop host does (its configuration, a logger
    // factory and the host's INSEE table) over the office database of part 043 (a MariaDB copy named
    // by Winnot.ini, BaseMySql; RALBENEX_MARIADB_ODBC or the local one; schema: `043 schema`).
    // Usage: 065 USER PASSWORD JOB [ARGS]; every job opens the session first.
    //   session | dossiers TEXT | personnes TEXT | dossier ID | personne ID | telecharger DOSSIER DOCUMENT FILE
    public static class Part065
    {
        public const string DefaultOdbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

        public static int Run(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: 065 USER PASSWORD session|dossiers|personnes|dossier|personne|telecharger [ARGS]");
                return 2;
            }
            Setup(Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc);
            return RunAsync(args).GetAwaiter().GetResult();
        }

        /// <summary>
        /// The office program's part: a Winnot.ini (database, data and temporary folders) named in the
        /// registry key that the WinNotaires layer reads. An office already set up on this machine (the registry
        /// names a folder holding a Winnot.ini, e.g. by `042 pieces`) is used as it is, with its archived documents.
        /// </summary>
        private static void Setup(string odbc)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\RALBENEX\WinNot"))
                if (key?.GetValue("WinnotClient") is string office && File.Exists(Path.Combine(office, "Winnot.ini")))
                    odbc = null;
            string dir = Path.Combine(Path.GetTempPath(), "winnot065");
            if (odbc != null)
            {
                Directory.CreateDirectory(Path.Combine(dir, "donnees"));
                Directory.CreateDirectory(Path.Combine(dir, "temp"));
                File.WriteAllText(Path.Combine(dir, "Winnot.ini"),
                    "[QUAVODEX]\r\nBaseMySql=" + odbc + "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") +
                    "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\n");
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
                    key.SetValue("WinnotClient", dir);
            }
            // The office user the README's commands log in as (JD, password SECRET), added when missing.
            if (ZalsaRen.WinNotaires.Business.Utilisateur.GetUtilisateur("JD") == null)
                new ZalsaRen.WinNotaires.Business.Utilisateur { Initiales = "JD", Nom = "DUPONT", Prenom = "Jean", MotDePasse = "SECRET" }.Save();
        }

        private static async Task<int> RunAsync(string[] args)
        {
            using (var factory = LoggerFactory.Create(b => b.AddProvider(new ConsoleLog())))
            {
                var config = new LocalConfiguration { LraUrl = "localhost", LraUserName = args[0], LraPassword = args[1] };
                var app = new ApplicationConfiguration { Config = Path.GetTempPath(), Temp = Path.GetTempPath(), Stats = Path.GetTempPath() };
                var connector = new WinnotConnector(app, config, factory, new Insee());
                if (!await connector.OpenSession())
                {
                    Console.WriteLine("session refused");
                    return 1;
                }
                var page = new RequetePaginee { NumeroPage = 1, TaillePage = 30 };
                switch (args[2])
                {
                    case "session":
                        Console.WriteLine("session open, office " + await connector.SessionInfo());
                        break;
                    case "dossiers":
                        Print(await connector.ChercherDossiers(args[3], page));
                        break;
                    case "personnes":
                        Print(await connector.ChercherPersonnes(args[3], page));
                        break;
                    case "dossier":
                        Xml(await connector.LireDossier(args[3], true, true, false));
                        break;
                    case "personne":
                        Xml(await connector.LirePersonne(args[3], true));
                        break;
                    case "telecharger":
                        using (var stream = await connector.TelechargerDossierDocument(args[3], args[4]))
                        using (var file = File.Create(args[5]))
                            stream.CopyTo(file);
                        Console.WriteLine($"{new FileInfo(args[5]).Length} bytes written to {args[5]}");
                        break;
                    default:
                        Console.WriteLine("unknown job " + args[2]);
                        return 2;
                }
                return 0;
            }
        }

        private static void Print(ListePaginee<FicheType> list)
        {
            Console.WriteLine($"{list.Pagination.NombreTotal} found");
            foreach (var f in list.Resultats)
                Console.WriteLine($"  {f.id}\t{f.identifiantMetier}\t{f.intitule}");
        }

        private static void Xml<T>(T fiche)
        {
            if (fiche == null)
            {
                Console.WriteLine("not found");
                return;
            }
            new XmlSerializer(typeof(T)).Serialize(Console.Out, fiche);
            Console.WriteLine();
        }

        // The host's INSEE table (COG), reduced to the communes and countries of the examples.
        private sealed class Insee : IInseeProvider
        {
            private static readonly string[][] Communes = { new[] { "69382", "69002", "Lyon 2e Arrondissement", "LYON" }, new[] { "75056", "75001", "Paris", "PARIS" } };
            private static string[] Find(string nom, string cp) => Communes.FirstOrDefault(c => c[1] == cp && string.Equals(c[3], nom, StringComparison.OrdinalIgnoreCase));
            public string CommuneCodeInsee(string nom, string codePostal) => Find(nom, codePostal)?[0];
            public string CommuneNomOfficiel(string nom, string codePostal) => Find(nom, codePostal)?[2] ?? nom;
            public string CodePostalFromCodeInsee(string codeInsee) => Communes.FirstOrDefault(c => c[0] == codeInsee)?[1];
            public IInseeCommune CommuneFromCode(string codeInsee) => null;
            public string PaysCodeInseeFromName(string nom) => string.Equals(nom, "FRANCE", StringComparison.OrdinalIgnoreCase) ? "99100" : null;
            public string PaysFromCodeInsee(string codeInsee) => codeInsee == "99100" ? "FRANCE" : null;
        }

        private sealed class ConsoleLog : ILoggerProvider, ILogger
        {
            public ILogger CreateLogger(string categoryName) => this;
            public IDisposable BeginScope<TState>(TState state) => null;
            public bool IsEnabled(LogLevel logLevel) => logLevel >= LogLevel.Information;
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
                => Console.Error.WriteLine($"{logLevel}: {formatter(state, exception)} {exception?.Message}");
            public void Dispose() { }
        }
    }
}

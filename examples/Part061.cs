/*
 * Runs one command-line job against an InotConnector. The connector's LocalConfiguration is loaded
 * from a settings file by HostSettings and then overwritten from the arguments: server or demo,
 * user, password, and the BELRIREN sign-in server. Searches, oauth, initialiser and session run
 * without first opening a session. Every other job opens one and stops with 1 if it is refused.
 * HostSettings is also the connector's IApplication, so SaveLocalConfig writes that same Config
 * back to the file. Insee gives the connector a small commune and country table, and ConsoleLog
 * gives it a warnings-only logger.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Serialization;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.norm02;
using BRINETRO.Interop.InotConnector;
using Microsoft.Extensions.Logging;
using VelveRel.Inot;

namespace Examples
{
    // 061: the iNot connector, created as the interop host does: its settings (kept by the host in
    // <ApplicationData>/Interop/inot-settings.xml, which SaveLocalConfig rewrites), a logger factory, the
    // host's INSEE table and the host's own address. Its back end is the office's SQL Server (db_INOT) on
    // DBSERVER, "demo" standing for the host's demo setting (the searches answer from iNot's samples); the
    // iNot cloud sign-in is at BELRIREN (the stand-in: http://127.0.0.1:18097). Usage:
    // 061 DBSERVER USER PASSWORD BELRIREN JOB [ARGS]
    //   oauth                      sign in on the cloud: the host's /Home/oauth page gets the tokens (SaveOauth)
    //   session | initialiser      open the session (database, else cloud) | find the office's server
    //   dossiers|personnes|biens|actes TEXT [PAGE SIZE] | cti NUMBER | dossiers-cti PERSON
    //   dossier ID | personne ID | bien ID | telecharger DOSSIER DOCUMENT FILE | charger DOSSIER FILE
    //   creer-dossier INTITULE | lier DOSSIER PERSON
    public static class Part061
    {
        /// <summary>
        /// One path shared by HostSettings loading and SaveLocalConfig, under the user's roaming
        /// application data folder.
        /// </summary>
        private static readonly string Settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Interop", "inot-settings.xml");
        /// <summary>
        /// The same Uri is given to the connector and used as the base of SignIn's listener.
        /// </summary>
        private static readonly Uri Host = new Uri("http://127.0.0.1:18098/");

        public static int Run(string[] args)
        {
            // Five arguments are the minimum (DBSERVER, USER, PASSWORD, BELRIREN, JOB); each job
            // reads its own further arguments by index.
            if (args.Length < 5)
            {
                Console.WriteLine("usage: 061 DBSERVER|demo USER PASSWORD BELRIREN oauth|session|initialiser|dossiers|personnes|biens|actes|cti|dossiers-cti|dossier|personne|bien|telecharger|charger|creer-dossier|lier [ARGS]");
                return 2;
            }
            return RunAsync(args).GetAwaiter().GetResult();
        }

        private static async Task<int> RunAsync(string[] args)
        {
            var host = new HostSettings();
            var config = host.Config;
            // The demo flag is a static on dbINOTHelper set before the connector is made. Demo
            // also clears LraUrl, so no server address loaded from the settings file is kept.
            dbINOTHelper.IsDemo = args[0] == "demo";
            config.LraUrl = args[0] == "demo" ? null : args[0];
            // A dash keeps the user or password loaded from the settings file. LraPassword itself
            // is never read from the file (see Serializer).
            if (args[1] != "-") config.LraUserName = args[1];
            if (args[2] != "-") config.LraPassword = args[2];
            config.Licence = new Licence { BelrirenServer = args[3].TrimEnd('/') };
            // Warning is the minimum both here and in ConsoleLog.IsEnabled, so lower levels never
            // reach the console.
            using (var factory = LoggerFactory.Create(b => b.SetMinimumLevel(LogLevel.Warning).AddProvider(new ConsoleLog())))
            {
                var connector = new InotConnector(host, config, factory, new Insee(), Host);
                var job = args[4];
                // Paging applies only to the four text searches, and only when both PAGE and SIZE
                // follow (args.Length > 7). Example: personnes Martin 3 20 asks for page 3 of 20.
                // cti and dossiers-cti always use page 1 of 30.
                var paged = args.Length > 7 && new[] { "dossiers", "personnes", "biens", "actes" }.Contains(job);
                var page = new RequetePaginee { NumeroPage = paged ? int.Parse(args[6]) : 1, TaillePage = paged ? int.Parse(args[7]) : 30 };
                // Each job handled in this switch returns from it; any other job falls through to
                // OpenSession and the second switch.
                switch (job)
                {
                    case "oauth":
                        Console.WriteLine(await SignIn(connector) ? $"signed in as {config.LraUserName}, token valid until {config.OauthExpire:HH:mm}" : "sign-in refused");
                        return 0;
                    case "initialiser":
                        // ForceInitialize is synchronous. On success the message shows LraUrl and
                        // LraUserName from the same config object the connector was given.
                        Console.WriteLine(connector.ForceInitialize() ? $"office server {config.LraUrl}, user {config.LraUserName}" : "no iNot server found");
                        return 0;
                    case "session":
                        // Only reports the outcome; this job stops here even when the session
                        // opens.
                        Console.WriteLine(await connector.OpenSession() ? "session open" : "session refused");
                        return 0;
                    case "dossiers":
                        Print(await connector.ChercherDossiers(args[5], page));
                        return 0;
                    case "personnes":
                        Print(await connector.ChercherPersonnes(args[5], page));
                        return 0;
                    case "biens":
                        Print(await connector.ChercherBiens(args[5], page));
                        return 0;
                    case "actes":
                        Print(await connector.ChercherActes(args[5], page));
                        return 0;
                    case "cti":
                        Print(await connector.ChercherPersonnesCti(args[5], page));
                        return 0;
                    case "dossiers-cti":
                        Print(await connector.ChercherPersonnesDossiersCti(args[5], page));
                        return 0;
                }
                // reading and writing need the session (and so the office's database)
                if (!await connector.OpenSession())
                {
                    Console.WriteLine("session refused");
                    return 1;
                }
                // Reached only with an open session; an unknown job also gets here, after the
                // session has opened.
                switch (job)
                {
                    case "dossier":
                        Xml(await connector.LireDossier(args[5], true, true, false));
                        break;
                    case "personne":
                        Xml(await connector.LirePersonne(args[5]));
                        break;
                    case "bien":
                        Xml(await connector.LireBien(args[5]));
                        break;
                    case "telecharger":
                        using (var stream = await connector.TelechargerDossierDocument(args[5], args[6]))
                        {
                            // A null stream means the document was not found. The check comes
                            // before File.Create, so no empty FILE is left behind.
                            if (stream == null) { Console.WriteLine("document " + args[6] + " not found"); return 1; }
                            using (var file = File.Create(args[7]))
                                stream.CopyTo(file);
                        }
                        // Read after the file is closed, so the length is what was actually
                        // written.
                        Console.WriteLine($"{new FileInfo(args[7]).Length} bytes written to {args[7]}");
                        break;
                    case "charger":
                        using (var file = File.OpenRead(args[6]))
                            Console.WriteLine("document " + await connector.ChargerDossierDocument(args[5], new FichierType { nomFichier = Path.GetFileName(args[6]) }, file));
                        break;
                    case "creer-dossier":
                        // A new dossier gets only INTITULE, a single type Vente, and the current
                        // local time as its creation date.
                        Console.WriteLine("dossier " + await connector.CreerDossier(new DossierType { intitule = args[5], type = new System.Collections.Generic.List<EnumTypeDossier> { EnumTypeDossier.Vente }, dateCreation = DateTime.Now }));
                        break;
                    case "lier":
                        // Links the person with a fixed party role of VENDEUR and prints the
                        // connector's answer as returned.
                        Console.WriteLine(await connector.LierPersonneAuDossier(args[5], args[6], new PartieType { type = EnumTypePartie.VENDEUR }));
                        break;
                    default:
                        Console.WriteLine("unknown job " + job);
                        return 2;
                }
                return 0;
            }
        }

        // The host's web part: its /Home/oauth page receives the tokens that the sign-in page sends back,
        // and hands them to the connector. The user's browser opens OauthUrl.
        private static async Task<bool> SignIn(InotConnector connector)
        {
            // The listener takes one request under Host plus Home/oauth/; the prefix ends with a
            // slash, as HttpListener requires.
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(new Uri(Host, "Home/oauth/").ToString());
                listener.Start();
                var url = connector.OauthUrl;
                // Only the part before ? is printed here. The full address with its query is
                // printed only when the browser cannot be started.
                Console.WriteLine("sign-in page: " + url.Split('?')[0]);
                try
                {
                    // xdg-open is started directly rather than through a shell, with the address
                    // quoted so it stays a single argument. Any failure to start it falls back to
                    // printing the address.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
                }
                catch (Exception)
                {
                    Console.WriteLine("open this address in a browser: " + url);
                }
                var wait = listener.GetContextAsync();
                // Waits at most two minutes for the first request. On timeout it returns false
                // without calling SaveOauth, and leaving the using stops the listener.
                if (await Task.WhenAny(wait, Task.Delay(TimeSpan.FromMinutes(2))) != wait)
                    return false;
                var context = wait.Result;
                var q = context.Request.QueryString;
                // A missing or non-numeric expires_in is passed as 0. An absent token is passed as
                // null, since the QueryString indexer returns null for a missing key.
                connector.SaveOauth(q["access_token"], q["refresh_token"], int.TryParse(q["expires_in"], out var s) ? s : 0);
                context.Response.StatusCode = 200;
                // The browser gets an empty 200 reply; closing the response ends the request.
                context.Response.Close();
                // Success needs a non-empty access token that also appears in a HostSettings
                // freshly read from the settings file, so a token kept only in memory does not
                // count.
                return !string.IsNullOrEmpty(q["access_token"]) && q["access_token"] == new HostSettings().Config.OauthAccessToken;
            }
        }

        private static void Print(ListePaginee<FicheType> list)
        {
            // A null list is reported rather than dereferenced; the message names the CTI case.
            if (list == null)
            {
                Console.WriteLine("no search (a CTI number starts with +)");
                return;
            }
            // One header line from Pagination, then one tab-separated line per result with id,
            // identifiantMetier and intitule.
            Console.WriteLine($"page {list.Pagination.NumeroPage} ({list.Pagination.TaillePage} per page), {list.Pagination.NombreTotal} found");
            foreach (var f in list.Resultats)
                Console.WriteLine($"  {f.id}\t{f.identifiantMetier}\t{f.intitule}");
        }

        private static void Xml(FicheType fiche)
        {
            // A missing record prints not found instead of serializing null.
            if (fiche == null)
            {
                Console.WriteLine("not found");
                return;
            }
            // Serialize ends without a newline, hence the WriteLine after it.
            new XmlSerializer(typeof(FicheType)).Serialize(Console.Out, fiche);
            Console.WriteLine();
        }

        // The host's settings store: the connector's LocalConfiguration kept in a file.
        private sealed class HostSettings : IApplication
        {
            /// <summary>
            /// This one Config instance is also handed to the connector in RunAsync, so changes
            /// made through either are seen by both.
            /// </summary>
            public LocalConfiguration Config { get; }

            public HostSettings()
            {
                // An existing file is read with the same overrides used for saving; otherwise a
                // default LocalConfiguration is used.
                if (File.Exists(Settings))
                    using (var file = File.OpenRead(Settings))
                        Config = (LocalConfiguration)Serializer().Deserialize(file);
                else
                    Config = new LocalConfiguration();
            }

            // the password is kept encrypted only (LraEncryptedPassword), never in clear
            private static XmlSerializer Serializer()
            {
                // The override applies to both reading and writing: with XmlIgnore, LraPassword is
                // neither written to the file nor filled from it.
                var overrides = new XmlAttributeOverrides();
                overrides.Add(typeof(LocalConfiguration), nameof(LocalConfiguration.LraPassword), new XmlAttributes { XmlIgnore = true });
                return new XmlSerializer(typeof(LocalConfiguration), overrides);
            }

            public void SaveLocalConfig(bool restart)
            {
                // restart is not used. The folder is created if missing, then File.Create
                // truncates the old file and the whole Config is written again.
                Directory.CreateDirectory(Path.GetDirectoryName(Settings));
                using (var file = File.Create(Settings))
                    Serializer().Serialize(file, Config);
            }
        }

        // The host's INSEE table (COG), reduced to a few communes and countries.
        private sealed class Insee : IInseeProvider
        {
            /// <summary>
            /// Going by how the methods index them, a commune row is code, postal code, official
            /// name and capitalised name, and a country row is code then name.
            /// </summary>
            private static readonly string[][] Communes = { new[] { "34172", "34000", "Montpellier", "MONTPELLIER" }, new[] { "69382", "69002", "Lyon 2e Arrondissement", "LYON" } };
            private static readonly string[][] Pays = { new[] { "99100", "FRANCE" } };
            /// <summary>
            /// Returns the first row whose postal code equals cp or whose capitalised name equals
            /// nom, ignoring case; either match is enough. Example: Find("lyon", null) and
            /// Find(null, "69002") both give the Lyon row.
            /// </summary>
            private static string[] Find(string nom, string cp) => Communes.FirstOrDefault(c => c[1] == cp || string.Equals(c[3], nom, StringComparison.OrdinalIgnoreCase));
            public string CommuneCodeInsee(string nom, string codePostal) => Find(nom, codePostal)?[0];
            /// <summary>
            /// With no match the given name is returned unchanged. Example: ("Sète", "34200") gives
            /// Sète.
            /// </summary>
            public string CommuneNomOfficiel(string nom, string codePostal) => Find(nom, codePostal)?[2] ?? nom;
            public string CodePostalFromCodeInsee(string codeInsee) => Communes.FirstOrDefault(c => c[0] == codeInsee)?[1];
            /// <summary>
            /// No commune object is ever built; callers always get null.
            /// </summary>
            public IInseeCommune CommuneFromCode(string codeInsee) => null;
            public string PaysCodeInseeFromName(string nom) => Pays.FirstOrDefault(p => string.Equals(p[1], nom, StringComparison.OrdinalIgnoreCase))?[0];
            public string PaysFromCodeInsee(string codeInsee) => Pays.FirstOrDefault(p => p[0] == codeInsee)?[1];
        }

        /// <summary>
        /// One object serves as the provider and as the logger for every category. Scopes are not
        /// kept, since BeginScope returns null.
        /// </summary>
        private sealed class ConsoleLog : ILoggerProvider, ILogger
        {
            public ILogger CreateLogger(string categoryName) => this;
            public IDisposable BeginScope<TState>(TState state) => null;
            public bool IsEnabled(LogLevel logLevel) => logLevel >= LogLevel.Warning;
            /// <summary>
            /// Writes to standard error, adding the exception's message after the formatted text
            /// when there is an exception.
            /// </summary>
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
                => Console.Error.WriteLine($"{logLevel}: {formatter(state, exception)} {exception?.Message}");
            public void Dispose() { }
        }
    }
}

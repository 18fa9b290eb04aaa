/*
 * Signs in to the iNot cloud, reports who is signed in, and then runs one job against the actes
 * REST client. The token obtained first is used twice: it is decoded for the tenant and initials,
 * and it is handed with the tenant to WSiNotBelriren. The signin and refresh jobs stop before that
 * client is built; every other job goes through it, with its address taken from the user setting
 * or derived from SERVER. Warnings and errors from both clients go to standard error through
 * ConsoleLog, which keeps standard output for the results.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using VelveRel.Inot.Belriren;

namespace Examples
{
    // 069: the iNot cloud client. It signs in through the Belriren sign-in service (the user's browser
    // follows the sign-in page back to a local address; stubs/BelrirenServer/browser/xdg-open stands in for
    // it), reads the tenant and initials from the token, then calls the cloud "actes" REST API. Usage:
    // 069 SERVER JOB [ARGS], SERVER being where the sign-in service and the API are (the stand-in:
    // http://127.0.0.1:18097); the API address is the user's BaseUrlInotActe setting (HKCU\Software\GenApi),
    // else SERVER/actes/api/v1/.
    //   signin | refresh | sousdossiers [TEXT] | sousdossier ID | classeurs ID | comparants ID | immeubles ID
    //   partenaires ID | documents TYPE ID | telecharger DOCUMENT FILE | charger TYPE ID CLASSEUR FILE
    //   clients [TEXT] | client-physique ID | client-moral ID | immeuble ID | partenaire ID
    public static class Part069
    {
        /// <summary>
        /// Exit codes are 2 for a usage error or an unknown job and 0 otherwise; sign-in and API
        /// failures surface as exceptions.
        /// </summary>
        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: 069 SERVER signin|refresh|sousdossiers|sousdossier|classeurs|comparants|immeubles|partenaires|documents|telecharger|charger|clients|client-physique|client-moral|immeuble|partenaire [ARGS]");
                return 2;
            }
            return RunAsync(args).GetAwaiter().GetResult();
        }

        private static async Task<int> RunAsync(string[] args)
        {
            var server = args[0].TrimEnd('/');
            using (var factory = LoggerFactory.Create(b => b.AddProvider(new ConsoleLog())))
            {
                var auth = new iNotCloudRestApi(factory, server + "/Auth/", "PROD");
                // Sign-in comes before the job is looked at, so even an unknown job name goes
                // through the browser sign-in first.
                var token = await auth.NewTokenFromMicroService();
                var tenant = auth.TenantFromToken(token);
                Console.WriteLine($"signed in: tenant {tenant}, initials {auth.InitialesFromToken(token)}");
                if (args[1] == "signin")
                    return 0;
                if (args[1] == "refresh")
                {
                    // Refresh is asked of the same auth object that has just signed in. A null
                    // result is reported as refused, and otherwise the new access token is decoded
                    // for its tenant.
                    var pair = await auth.RefreshTokenFromMicroservice();
                    Console.WriteLine(pair == null ? "refused" : $"new token pair, valid {pair.expires_in} s, tenant {auth.TenantFromToken(pair.access_token)}");
                    return 0;
                }
                var baseUrl = WSiNotBelriren.BaseUrlInotActe();
                var ws = new WSiNotBelriren(factory, tenant, token, string.IsNullOrEmpty(baseUrl) ? server + "/actes/api/v1/" : baseUrl);
                // Jobs without an argument get an empty string, which lets "clients" list every
                // client and lets "sousdossiers" search with empty text.
                var arg = args.Length > 2 ? args[2] : "";
                switch (args[1])
                {
                    case "sousdossiers":
                        var found = await ws.RechercheSousDossier(arg);
                        // A null search result prints "no sub-file", and the null-conditional
                        // access with the empty fallback then skips the loop instead of throwing.
                        Console.WriteLine(found == null ? "no sub-file" : $"{found.count}/{found.total} sub-files");
                        foreach (var sd in found?.items ?? Enumerable.Empty<Org.OpenAPITools.Model.DossierQueriesSousDossierHeaderDto>())
                            Console.WriteLine($"  {sd.Id} {sd.Numero} {sd.Intitule} ({sd.Nature}) notaire {sd.Notaire?.Nom}");
                        break;
                    case "sousdossier":
                        var one = await ws.SousDossier(arg);
                        // The result is not null-checked here, unlike the single-item jobs further
                        // down.
                        Console.WriteLine($"{one.Id} {one.Numero} {one.Intitule} ouvert le {one.DateOuvertureDossier:yyyy-MM-dd}");
                        break;
                    case "classeurs":
                        foreach (var c in await ws.SousDossierClasseurs(arg))
                            Console.WriteLine($"  classeur {c.Id} {c.Intitule}");
                        break;
                    case "comparants":
                        foreach (var c in await ws.SousDossierComparants(arg))
                            Console.WriteLine($"  {c.Denomination} (client {c.IdClient}) {c.Qualite?.Libelle}");
                        break;
                    case "immeubles":
                        foreach (var i in await ws.SousDossierImmeubles(arg))
                            Console.WriteLine($"  immeuble {i.Id} {i.Intitule}, {i.Adresse?.NumeroVoie} {i.Adresse?.Voie} {i.Adresse?.Commune?.CodePostal} {i.Adresse?.Commune?.Nom}");
                        break;
                    case "partenaires":
                        foreach (var p in await ws.SousDossierPartenaires(arg))
                            Console.WriteLine($"  partenaire {p.Id} {p.Denomination} ({p.TypePartenaire?.Libelle})");
                        break;
                    case "documents":
                        // TYPE must spell a WSiNotBelriren.ItemType member exactly, because
                        // Enum.Parse is case-sensitive and throws ArgumentException for any other
                        // name. The item ID is read from args[3].
                        foreach (var d in await ws.GetAllDocumentsOf((WSiNotBelriren.ItemType)Enum.Parse(typeof(WSiNotBelriren.ItemType), arg), args[3]))
                            Console.WriteLine($"  document {d.Id} {d.Intitule} {d.NomFichier}");
                        break;
                    case "telecharger":
                        // The target file is created, or emptied, before the download starts, so a
                        // failed download can leave an empty file behind.
                        using (var file = File.Create(args[3]))
                            Console.WriteLine($"{(await ws.DownloadElement(arg, file)).Length} bytes written to {args[3]}");
                        break;
                    case "charger":
                        var path = args[5];
                        string md5;
                        // The hash is formatted as lowercase hex without separators; BitConverter
                        // gives "9E-10-7D-…", which becomes "9e107d…", 32 characters for MD5's 16
                        // bytes.
                        using (var hasher = MD5.Create())
                        using (var read = File.OpenRead(path))
                            md5 = BitConverter.ToString(hasher.ComputeHash(read)).Replace("-", "").ToLowerInvariant();
                        // The metadata is created first, from TYPE, ID, CLASSEUR, the bare file
                        // name and the hash, because the upload below needs the Id it returns.
                        var created = await ws.CreateDocumentMetadata((WSiNotBelriren.ItemType)Enum.Parse(typeof(WSiNotBelriren.ItemType), arg), args[3], args[4], Path.GetFileName(path), md5);
                        // The file is opened a second time because hashing has already read the
                        // first stream to its end. The same hash is sent with the content.
                        using (var read = File.OpenRead(path))
                            Console.WriteLine($"document {created.Id} created, upload {(await ws.CreateDocumentFile(created.Id, read, md5, Path.GetFileName(path)) ? "done" : "refused")}");
                        break;
                    case "clients":
                        // An empty TEXT lists all clients, and any other text searches for them.
                        var clients = string.IsNullOrEmpty(arg) ? await ws.ListeClients() : await ws.RechercheClients(arg);
                        foreach (var c in clients.items)
                            Console.WriteLine($"  client {c.Id} {c.Numero} {c.Denomination} ({c.TypeClient})");
                        break;
                    case "client-physique":
                        var pp = await ws.ClientPhysique(arg);
                        Console.WriteLine(pp == null ? "not found" : $"{pp.NomEtatCivil} {pp.Prenoms}, {pp.Profession}, {pp.Email}");
                        break;
                    case "client-moral":
                        var pm = await ws.ClientMoral(arg);
                        Console.WriteLine(pm == null ? "not found" : $"{pm.RaisonSociale} SIREN {pm.Siretsiren}");
                        break;
                    case "immeuble":
                        var im = await ws.Immeuble(arg);
                        Console.WriteLine(im == null ? "not found" : $"{im.Intitule} ({im.Nature}), SPF {im.ServicePubliciteFonciere?.Nom}");
                        break;
                    case "partenaire":
                        var pa = await ws.Partenaire(arg);
                        Console.WriteLine(pa == null ? "not found" : $"{pa.Denomination} {pa.Email} {pa.Telephone}");
                        break;
                    default:
                        Console.WriteLine("unknown job " + args[1]);
                        return 2;
                }
                return 0;
            }
        }

        /// <summary>
        /// A single object serves as both provider and logger, so every category writes the same
        /// way. Only Warning and above pass IsEnabled, scopes are not supported (BeginScope returns
        /// null), and Dispose has nothing to release.
        /// </summary>
        private sealed class ConsoleLog : ILoggerProvider, ILogger
        {
            public ILogger CreateLogger(string categoryName) => this;
            public IDisposable BeginScope<TState>(TState state) => null;
            public bool IsEnabled(LogLevel logLevel) => logLevel >= LogLevel.Warning;
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
                => Console.Error.WriteLine($"{logLevel}: {formatter(state, exception)} {exception?.Message}");
            public void Dispose() { }
        }
    }
}

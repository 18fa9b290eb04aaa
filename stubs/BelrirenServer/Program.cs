// A stand-in for two outside services that can't be had here, on one port:
// - the Belriren sign-in service (<prefix>Auth/): the sign-in page signs the seed's user in at once and
//   redirects to the caller's redirect_uri with a token pair (access_token, refresh_token, expires_in, state);
//   Auth/RefreshToken trades a refresh token for a new pair; Auth/Authorize + Auth/Token are the OAuth code,
//   refresh and client-credentials grants for the seed's clients (HTTP basic). Tokens are JWTs whose "aud" is
//   the user's tenant and "INOTACTE" his initials.
// - the iNot cloud "actes" REST server (<prefix>actes/api/v1/): sub-files, files, binders, parties, properties,
//   partners, clients and documents from seed.json, plus the documents it is sent. Every call needs a bearer
//   token that the sign-in service gave, and a tenantId header that matches it.
// Usage: BelrirenServer.exe [prefix, default http://127.0.0.1:18097/] [seed.json]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelrirenServer
{
    /// <summary>
    /// Serves the sign-in and actes routes from one HttpListener loop, one request at a time under
    /// a lock, so the JSON seed store, the token and code tables and the random signing key live
    /// only in memory for this run. Handle strips the prefix path and passes the rest to HandleAuth
    /// or HandleApi, and an exception becomes a 500 reply with its message. The API accepts only
    /// access tokens that NewPair issued, and refresh tokens and codes are dropped once used. A
    /// document is created by an Edocument POST, taking the highest id plus one (8001 when none
    /// exist); its Data POST then stores a multipart file whose MD5 matches HashMd5.
    /// </summary>
    public static class Program
    {
        private const string Api = "actes/api/v1/";
        private static JObject _store;
        private static readonly Dictionary<string, JObject> AccessTokens = new Dictionary<string, JObject>();
        private static readonly Dictionary<string, JObject> RefreshTokens = new Dictionary<string, JObject>();
        private static readonly Dictionary<string, JObject> Codes = new Dictionary<string, JObject>();
        private static readonly byte[] Key = Guid.NewGuid().ToByteArray();
        private static readonly object Lock = new object();

        public static int Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:18097/";
            var seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            _store = JObject.Parse(File.ReadAllText(seed));
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Belriren stand-in listening on " + prefix);
            var root = new Uri(prefix).AbsolutePath;
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    lock (Lock)
                        Handle(context, root);
                }
                catch (Exception exc)
                {
                    Reply(context, 500, new JValue(exc.Message));
                }
            }
        }

        private static JArray Table(string name) => (JArray)(_store[name] ?? (_store[name] = new JArray()));

        private static void Handle(HttpListenerContext context, string root)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.Substring(root.Length).Trim('/');
            Console.WriteLine(request.HttpMethod + " " + path + request.Url.Query);
            if (path.StartsWith("Auth", StringComparison.OrdinalIgnoreCase))
                HandleAuth(context, path.Substring(4).Trim('/'));
            else if (path.StartsWith(Api.TrimEnd('/'), StringComparison.OrdinalIgnoreCase))
                HandleApi(context, path.Substring(Api.Length - 1).Trim('/'));
            else
                Reply(context, 404, new JValue("unknown address"));
        }

        // ---- sign-in service ----

        private static JObject User(string tenant = null) => (JObject)Table("users").First(u => tenant == null || (string)u["tenant"] == tenant);

        private static string Jwt(JObject user)
        {
            string B64(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            var header = B64(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
            var exp = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds();
            var payload = B64(Encoding.UTF8.GetBytes(new JObject { ["sub"] = user["login"], ["aud"] = user["tenant"], ["INOTACTE"] = user["initiales"], ["exp"] = exp, ["jti"] = Guid.NewGuid().ToString("N") }.ToString(Formatting.None)));
            using (var hmac = new HMACSHA256(Key))
                return header + "." + payload + "." + B64(hmac.ComputeHash(Encoding.ASCII.GetBytes(header + "." + payload)));
        }

        private static JObject NewPair(JObject user)
        {
            var access = Jwt(user);
            var refresh = Guid.NewGuid().ToString("N");
            AccessTokens[access] = user;
            RefreshTokens[refresh] = user;
            return new JObject { ["access_token"] = access, ["refresh_token"] = refresh, ["expires_in"] = 3600, ["token_type"] = "Bearer", ["scope"] = "actes" };
        }

        private static bool ClientOk(HttpListenerRequest request)
        {
            var auth = request.Headers["Authorization"];
            if (auth == null || !auth.StartsWith("Basic ")) return false;
            var pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))).Split(new[] { ':' }, 2);
            return Table("clients").Any(c => (string)c["id"] == pair[0] && (string)c["secret"] == pair[1]);
        }

        private static void HandleAuth(HttpListenerContext context, string path)
        {
            var request = context.Request;
            var query = request.QueryString;
            if (path == "" && request.HttpMethod == "GET")
            {
                // the sign-in page of the microservice: the user is signed in and sent back with a token pair
                var redirect = query["redirect_uri"];
                if (string.IsNullOrEmpty(redirect) || string.IsNullOrEmpty(query["state"]))
                {
                    Reply(context, 400, new JValue("redirect_uri and state are required"));
                    return;
                }
                var pair = NewPair(User());
                Redirect(context, redirect + (redirect.Contains("?") ? "&" : "?") + string.Join("&", new[] { "access_token", "refresh_token", "expires_in" }.Select(k => k + "=" + Uri.EscapeDataString((string)pair[k]))) + "&state=" + Uri.EscapeDataString(query["state"]));
            }
            else if (path.Equals("RefreshToken", StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "GET")
            {
                var token = query["refresh_token"];
                if (token == null || !RefreshTokens.TryGetValue(token, out var user))
                {
                    Reply(context, 401, new JValue("unknown refresh token"));
                    return;
                }
                RefreshTokens.Remove(token);
                Reply(context, 200, NewPair(user));
            }
            else if (path.Equals("Authorize", StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "GET")
            {
                if (!Table("clients").Any(c => (string)c["id"] == query["client_id"]) || query["response_type"] != "code")
                {
                    Reply(context, 400, new JValue("unknown client"));
                    return;
                }
                var code = Guid.NewGuid().ToString("N");
                Codes[code] = User();
                Redirect(context, query["redirect_uri"] + "?code=" + code + "&state=" + Uri.EscapeDataString(query["state"] ?? ""));
            }
            else if (path.Equals("Token", StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "POST")
            {
                var form = System.Web.HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
                if (!ClientOk(request))
                {
                    Reply(context, 401, new JValue("invalid client"));
                    return;
                }
                JObject user;
                switch (form["grant_type"])
                {
                    case "authorization_code" when form["code"] != null && Codes.TryGetValue(form["code"], out user):
                        Codes.Remove(form["code"]);
                        break;
                    case "refresh_token" when form["refresh_token"] != null && RefreshTokens.TryGetValue(form["refresh_token"], out user):
                        RefreshTokens.Remove(form["refresh_token"]);
                        break;
                    case "client_credentials" when request.Headers["tenantid"] != null:
                        user = Table("users").OfType<JObject>().FirstOrDefault(u => (string)u["tenant"] == request.Headers["tenantid"]);
                        break;
                    default:
                        user = null;
                        break;
                }
                if (user == null)
                    Reply(context, 400, new JObject { ["error"] = "invalid_grant" });
                else
                    Reply(context, 200, NewPair(user));
            }
            else
                Reply(context, 404, new JValue("unknown address"));
        }

        // ---- cloud REST server ----

        private static void HandleApi(HttpListenerContext context, string path)
        {
            var request = context.Request;
            var auth = request.Headers["Authorization"];
            if (auth == null || !auth.StartsWith("Bearer ") || !AccessTokens.TryGetValue(auth.Substring(7), out var user))
            {
                Reply(context, 401, new JValue("a valid bearer token is required"));
                return;
            }
            if (request.Headers["tenantId"] != null && request.Headers["tenantId"] != (string)user["tenant"])
            {
                Reply(context, 403, new JValue("tenant mismatch"));
                return;
            }
            var query = request.QueryString;
            var start = int.TryParse(query["start"], out var s) ? s : 0;
            var length = int.TryParse(query["length"], out var l) ? l : 50;
            var search = query["search"];
            var parts = path.Split('/');
            var get = request.HttpMethod == "GET";

            if (get && parts.Length == 1 && Lists.TryGetValue(parts[0], out var all))
                Page(context, all(), start, length);
            else if (get && parts.Length == 2 && parts[1].Equals("Search", StringComparison.OrdinalIgnoreCase) && Lists.TryGetValue(parts[0], out all))
                Page(context, all().Where(t => Matches(t, search)), start, length);
            else if (get && parts.Length == 2 && parts[0] == "Dossiers")
            {
                var dossier = (JObject)Table("dossiers").FirstOrDefault(t => (string)t["id"] == parts[1])?.DeepClone();
                if (dossier != null)
                    dossier["sousDossiers"] = new JArray(SousDossiersOf("Dossiers", parts[1]));
                One(context, dossier);
            }
            else if (get && parts.Length == 2 && Lists.TryGetValue(parts[0], out all))
                One(context, all().FirstOrDefault(t => (string)t["id"] == parts[1]));
            else if (get && parts.Length == 3 && parts[0] == "Clients" && (parts[1] == "ClientsMoraux" || parts[1] == "ClientsPhysiques"))
                One(context, Table(parts[1] == "ClientsMoraux" ? "clientsMoraux" : "clientsPhysiques").FirstOrDefault(t => (string)t["id"] == parts[2]));
            else if (get && parts.Length == 3 && parts[0] == "SousDossiers" && Children.TryGetValue(parts[2], out var children))
                Page(context, children(parts[1]), start, length);
            else if (get && parts.Length == 3 && parts[2] == "documents")
                Page(context, Table("documents").Where(d => (string)d["owner"] == parts[0] + "/" + parts[1]).Select(Metadata), start, length);
            else if (get && parts.Length == 3 && parts[2] == "sousdossiers")
                Page(context, SousDossiersOf(parts[0], parts[1]), start, length);
            else if (!get && parts.Length == 3 && parts[2].Equals("Edocument", StringComparison.OrdinalIgnoreCase))
                CreateDocument(context, parts[0] + "/" + parts[1]);
            else if (parts.Length == 3 && parts[0] == "Documents" && parts[2] == "Data")
            {
                var document = Table("documents").FirstOrDefault(d => (string)d["id"] == parts[1]);
                if (document == null)
                    Reply(context, 404, new JValue("no document " + parts[1]));
                else if (get)
                    Bytes(context, Convert.FromBase64String((string)document["content"] ?? ""));
                else
                    Upload(context, (JObject)document);
            }
            else
                Reply(context, 404, new JValue("unknown address " + path));
        }

        private static readonly Dictionary<string, Func<IEnumerable<JToken>>> Lists = new Dictionary<string, Func<IEnumerable<JToken>>>
        {
            ["SousDossiers"] = () => Table("sousDossiers"),
            ["Dossiers"] = () => Table("dossiers"),
            ["Immeubles"] = () => Table("immeubles"),
            ["Partenaires"] = () => Table("partenaires"),
            ["Clients"] = () => Table("clientsPhysiques").Concat(Table("clientsMoraux")),
        };

        private static readonly Dictionary<string, Func<string, IEnumerable<JToken>>> Children = new Dictionary<string, Func<string, IEnumerable<JToken>>>
        {
            ["classeurs"] = id => Table("classeurs").Where(c => (string)c["idParent"] == id),
            ["comparants"] = id => Table("comparants").Where(c => (string)c["sousDossierId"] == id),
            ["immeubles"] = id => Table("immeubles").Where(c => (string)c["sousDossierId"] == id),
            ["partenaires"] = id => Table("partenaires").Where(c => (string)c["sousDossierId"] == id),
        };

        private static IEnumerable<JToken> SousDossiersOf(string type, string id)
        {
            switch (type)
            {
                case "Dossiers":
                    var dossier = Table("dossiers").FirstOrDefault(d => (string)d["id"] == id);
                    return dossier == null ? Enumerable.Empty<JToken>() : Table("sousDossiers").Where(sd => dossier["sousDossierIds"].Any(i => (string)i == (string)sd["id"]));
                case "Clients":
                    var files = Table("comparants").Where(c => (string)c["idClient"] == id).Select(c => (string)c["sousDossierId"]).ToList();
                    return Table("sousDossiers").Where(sd => files.Contains((string)sd["id"]));
                default:
                    var owners = Table(type == "Immeubles" ? "immeubles" : "partenaires").Where(c => (string)c["id"] == id).Select(c => (string)c["sousDossierId"]).ToList();
                    return Table("sousDossiers").Where(sd => owners.Contains((string)sd["id"]));
            }
        }

        private static bool Matches(JToken item, string search) =>
            string.IsNullOrEmpty(search) || item.ToString(Formatting.None).IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;

        private static JToken Metadata(JToken document)
        {
            var copy = (JObject)document.DeepClone();
            copy.Remove("content");
            copy.Remove("owner");
            return copy;
        }

        private static void CreateDocument(HttpListenerContext context, string owner)
        {
            var body = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
            var id = Table("documents").Select(d => (int)d["id"]).DefaultIfEmpty(8000).Max() + 1;
            var document = new JObject
            {
                ["id"] = id, ["owner"] = owner, ["intitule"] = body["Intitule"], ["nomFichier"] = body["NomFichier"],
                ["idClasseurParent"] = body["IdClasseurParent"], ["hashFichierUpload"] = body["HashFichierUpload"],
                ["dateReception"] = body["DateReception"], ["etatEDocument"] = body["EtatEDocument"], ["uploadTermine"] = false,
            };
            Table("documents").Add(document);
            Reply(context, 200, Metadata(document));
        }

        // a multipart upload: the "file" part is the content, the "HashMd5" field must be its MD5
        private static void Upload(HttpListenerContext context, JObject document)
        {
            var request = context.Request;
            var boundary = "--" + request.ContentType.Split(';').Select(p => p.Trim()).First(p => p.StartsWith("boundary=")).Substring(9).Trim('"');
            byte[] body;
            using (var memory = new MemoryStream())
            {
                request.InputStream.CopyTo(memory);
                body = memory.ToArray();
            }
            var fields = new Dictionary<string, byte[]>();
            var latin = Encoding.GetEncoding("ISO-8859-1");
            var text = latin.GetString(body);
            foreach (var section in text.Split(new[] { boundary }, StringSplitOptions.None).Skip(1))
            {
                var headerEnd = section.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (headerEnd < 0) continue;
                var headers = section.Substring(0, headerEnd);
                var nameAt = headers.IndexOf("name=", StringComparison.Ordinal);
                if (nameAt < 0) continue;
                var name = headers.Substring(nameAt + 5).Split(';', '\r')[0].Trim('"');
                var content = section.Substring(headerEnd + 4);
                if (content.EndsWith("\r\n")) content = content.Substring(0, content.Length - 2);
                fields[name] = latin.GetBytes(content);
            }
            if (!fields.TryGetValue("file", out var file))
            {
                Reply(context, 400, new JValue("no file part"));
                return;
            }
            string md5;
            using (var hasher = MD5.Create())
                md5 = BitConverter.ToString(hasher.ComputeHash(file)).Replace("-", "").ToLowerInvariant();
            var sent = fields.TryGetValue("HashMd5", out var h) ? Encoding.UTF8.GetString(h).ToLowerInvariant() : null;
            if (sent != md5)
            {
                Reply(context, 422, new JValue("HashMd5 does not match the file"));
                return;
            }
            document["content"] = Convert.ToBase64String(file);
            document["hashFichier"] = md5;
            document["uploadTermine"] = true;
            Reply(context, 200, Metadata(document));
        }

        private static void One(HttpListenerContext context, JToken item)
        {
            if (item == null)
                Reply(context, 404, new JValue("not found"));
            else
                Reply(context, 200, item);
        }

        private static void Page(HttpListenerContext context, IEnumerable<JToken> all, int start, int length)
        {
            var list = all.ToList();
            var items = new JArray(list.Skip(start).Take(length));
            Reply(context, 200, new JObject { ["start"] = start, ["count"] = items.Count, ["total"] = list.Count, ["items"] = items });
        }

        private static void Redirect(HttpListenerContext context, string url)
        {
            context.Response.StatusCode = 302;
            context.Response.RedirectLocation = url;
            context.Response.Close();
        }

        private static void Bytes(HttpListenerContext context, byte[] data)
        {
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        private static void Reply(HttpListenerContext context, int status, JToken body)
        {
            var data = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }
}

// A stand-in for the "Signature par Ralbenex" REST API, which can't be had here. It answers the
// calls of VelveRel.Signature.WSSignature on http://127.0.0.1:18095/rest/ (or the prefix given as
// first argument) from an in-memory store: seed.json (users, case files, clients and their civil
// status, properties, acts, documents, reference tables) plus what it is sent (clients created,
// documents uploaded, whose MD5 it checks). Every call must carry an application key (X-Api-Key)
// and the Basic credentials of a known user.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SignatureServer
{
    public static class Program
    {
        private static JObject _store;

        public static int Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:18095/rest/";
            var seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            _store = JObject.Parse(File.ReadAllText(seed));
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Signature stand-in listening on " + prefix);
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Handle(context, new Uri(prefix).AbsolutePath);
                }
                catch (Exception exc)
                {
                    Reply(context, 500, new JValue(exc.Message));
                }
            }
        }

        private static JArray Table(string name) => (JArray)(_store[name] ?? (_store[name] = new JArray()));

        private static JToken ById(string table, string id) => Table(table).FirstOrDefault(t => (string)t["id"] == id);

        private static long Now => DateTimeOffset.Now.ToUnixTimeMilliseconds();

        private static bool Matches(JToken item, string text, params string[] fields) => fields.Any(f => ((string)item[f] ?? "").ToUpperInvariant().Contains(text.ToUpperInvariant()));

        private static void Handle(HttpListenerContext context, string root)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.Substring(root.Length).Trim('/');
            var query = request.QueryString;
            Console.WriteLine(request.HttpMethod + " " + path + request.Url.Query);

            var credentials = (request.Headers["Authorization"] ?? "").StartsWith("Basic ")
                ? Encoding.UTF8.GetString(Convert.FromBase64String(request.Headers["Authorization"].Substring(6))).Split(new[] { ':' }, 2) : new string[0];
            if (string.IsNullOrEmpty(request.Headers["X-Api-Key"]) || credentials.Length != 2 || credentials[0] != request.Headers["X-User-Id"]
                || !Table("utilisateurs").Any(u => (string)u["login"] == credentials[0] && (string)u["password"] == credentials[1]))
            {
                Reply(context, 401, new JValue("Clé d'application ou identifiants refusés"));
                return;
            }

            Match m;
            var recherche = query["recherche"] ?? "";
            if (path == "dossiers")
                Reply(context, 200, new JArray(Table("dossiers").Where(d => Matches(d, recherche, "nom", "numero"))));
            else if (path == "actes")
                Reply(context, 200, new JArray(Table("dossiers").SelectMany(d => d["actes"] ?? new JArray()).Where(a => Matches(a, recherche, "nom", "numero", "nature"))));
            else if (path == "personnes")
                Reply(context, 200, new JArray(Table("personnes").Where(p => Matches(p, recherche, "nom", "numero"))));
            else if (path == "immeubles")
                Reply(context, 200, new JArray(Table("immeubles").Where(i => Matches(i, recherche, "nom", "numero", "ville"))));
            else if (Is(path, @"^dossiers/(\d+)$", out m))
                ReplyOrNotFound(context, ById("dossiers", m.Groups[1].Value));
            else if (Is(path, @"^actes/(\d+)$", out m))
                ReplyOrNotFound(context, Table("dossiers").SelectMany(d => d["actes"] ?? new JArray()).FirstOrDefault(a => (string)a["id"] == m.Groups[1].Value));
            else if (Is(path, @"^personnes/(\d+)$", out m))
                ReplyOrNotFound(context, ById("personnes", m.Groups[1].Value));
            else if (Is(path, @"^immeubles/(\d+)$", out m))
            {
                var immeuble = ById("immeubles", m.Groups[1].Value);
                if (immeuble == null) Reply(context, 404, new JValue("Introuvable")); else Reply(context, 200, new JArray(immeuble));
            }
            else if (Is(path, @"^(dossiers|actes|personnes|immeubles)/(\d+)/edocuments$", out m) && request.HttpMethod == "GET")
                Reply(context, 200, new JArray(Table("edocuments").Where(e => (string)e["proprietaire"] == m.Groups[1].Value + "/" + m.Groups[2].Value)));
            else if (Is(path, @"^(dossiers|actes|personnes|immeubles)/(\d+)/edocuments$", out m) && request.HttpMethod == "POST")
                Upload(context, m.Groups[1].Value + "/" + m.Groups[2].Value);
            else if (Is(path, @"^actes/(\d+)/document$", out m))
                ReplyContent(context, Table("dossiers").SelectMany(d => d["actes"] ?? new JArray()).FirstOrDefault(a => (string)a["id"] == m.Groups[1].Value));
            else if (Is(path, @"^edocuments/(\d+)/contenu$", out m))
                ReplyContent(context, ById("edocuments", m.Groups[1].Value));
            else if (Is(path, @"^pieces/(\d+)/contenu$", out m))
                ReplyContent(context, Table("dossiers").SelectMany(d => d["pieces"] ?? new JArray()).FirstOrDefault(p => (string)p["id"] == m.Groups[1].Value));
            else if (Is(path, @"^courriers/(\d+)/contenu$", out m))
                ReplyContent(context, Table("dossiers").SelectMany(d => d["courriers"] ?? new JArray()).FirstOrDefault(c => (string)c["id"] == m.Groups[1].Value));
            else if (Is(path, @"^mobile/personnesPhysiques/(\d+)$", out m))
                ReplyOrNotFound(context, ById("mobilePersonnesPhysiques", m.Groups[1].Value));
            else if (Is(path, @"^mobile/personnesMorales/(\d+)$", out m))
                ReplyOrNotFound(context, ById("mobilePersonnesMorales", m.Groups[1].Value));
            else if (path == "mobile/personnesPhysiques" && request.HttpMethod == "POST")
            {
                var mobile = JObject.Parse(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd());
                var id = Table("personnes").Select(p => (long)p["id"]).DefaultIfEmpty(0).Max() + 1;
                mobile["id"] = id;
                Table("mobilePersonnesPhysiques").Add(mobile);
                Table("personnes").Add(new JObject { ["id"] = id, ["numero"] = "C" + id, ["nom"] = ((string)mobile["nom"] + " " + (string)mobile["prenom"]).Trim(), ["nature"] = "ClientPhysique", ["ville"] = mobile.SelectToken("adressePrincipale.topad.nomVille") });
                Reply(context, 200, mobile);
            }
            else if (path == "referentiel/typesVoie")
                ReplyOrNotFound(context, Table("typesVoie").FirstOrDefault(t => string.Equals((string)t["libelle"], query["libelle"], StringComparison.OrdinalIgnoreCase)));
            else if (Is(path, @"^referentiel/pays/(\d+)$", out m))
                ReplyOrNotFound(context, Table("pays").FirstOrDefault(p => (string)p["code"] == m.Groups[1].Value));
            else if (Is(path, @"^referentiel/topad/(\d+)$", out m))
                Reply(context, 200, new JArray(Table("topad").Where(t => ((string)t["codePostal"]).StartsWith(m.Groups[1].Value.PadLeft(2, '0')))));
            else if (path == "interop/dossiers")
                ReplyFlux(context, query["client"]);
            else
                Reply(context, 404, new JValue("Inconnu : " + path));
        }

        private static bool Is(string path, string pattern, out Match match)
        {
            match = Regex.Match(path, pattern);
            return match.Success;
        }

        /// <summary>Keeps the file of a multipart upload as a new document of its owner, once its MD5 is checked.</summary>
        private static void Upload(HttpListenerContext context, string owner)
        {
            byte[] body;
            using (var copy = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(copy);
                body = copy.ToArray();
            }
            var latin = Encoding.GetEncoding("ISO-8859-1");
            var boundary = "--" + context.Request.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1].Trim('"');
            var fields = new Dictionary<string, string>();
            string fileName = null;
            byte[] content = null;
            foreach (var part in latin.GetString(body).Split(new[] { boundary }, StringSplitOptions.RemoveEmptyEntries))
            {
                var split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (split < 0)
                    continue;
                var headers = part.Substring(0, split);
                var value = part.Substring(split + 4);
                if (value.EndsWith("\r\n"))
                    value = value.Substring(0, value.Length - 2);
                var name = Regex.Match(headers, "name=\"?([^\";]+)\"?").Groups[1].Value;
                if (name == "file")
                {
                    fileName = Regex.Match(headers, "filename=\"?([^\";\r\n]+)\"?").Groups[1].Value;
                    content = latin.GetBytes(value);
                }
                else
                    fields[name] = Encoding.UTF8.GetString(latin.GetBytes(value));
            }
            string md5;
            using (var hash = MD5.Create())
                md5 = content == null ? null : string.Concat(hash.ComputeHash(content).Select(b => b.ToString("x2")));
            if (content == null || !fields.ContainsKey("md5") || fields["md5"] != md5)
            {
                Reply(context, 400, new JValue("Fichier absent ou MD5 différent du contenu reçu"));
                return;
            }
            var id = Table("edocuments").Select(e => (long)e["id"]).DefaultIfEmpty(1000).Max() + 1;
            var nom = fields.ContainsKey("nom") ? fields["nom"] : fileName;
            Table("edocuments").Add(new JObject { ["id"] = id, ["numero"] = "E" + id, ["nom"] = nom, ["nature"] = Path.GetExtension(fileName).TrimStart('.'),
                ["dateCreation"] = Now, ["proprietaire"] = owner, ["contenu"] = Convert.ToBase64String(content) });
            Reply(context, 201, new JObject { ["id"] = id });
        }

        /// <summary>The case files where the client is a party, as a norm02 flux.</summary>
        private static void ReplyFlux(HttpListenerContext context, string client)
        {
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><flux xmlns=\"http://notaires.fr/interoperabilite/1.0\" version=\"1.0\">");
            foreach (var d in Table("dossiers").Where(d => (d["personnes"] ?? new JArray()).Any(p => (string)p["id"] == client)))
                xml.Append($"<dossier id=\"{d["id"]}\"><identifiantMetier>{SecurityElement.Escape((string)d["numero"])}</identifiantMetier><intitule>{SecurityElement.Escape((string)d["nom"])}</intitule>")
                   .Append($"<commentaires>{SecurityElement.Escape((string)d["nature"])}</commentaires>")
                   .Append($"<donneeComplementaire nom=\"CodeNotaire\">{SecurityElement.Escape((string)d["notaire"]?["numero"])}</donneeComplementaire>")
                   .Append($"<donneeComplementaire nom=\"CodeClerc\">{SecurityElement.Escape((string)d["clerc"]?["numero"])}</donneeComplementaire></dossier>");
            xml.Append("</flux>");
            var bytes = Encoding.UTF8.GetBytes(xml.ToString());
            context.Response.ContentType = "application/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static void ReplyContent(HttpListenerContext context, JToken item)
        {
            if (item?["contenu"] == null)
            {
                Reply(context, 404, new JValue("Pas de contenu"));
                return;
            }
            var bytes = Convert.FromBase64String((string)item["contenu"]);
            context.Response.ContentType = "application/octet-stream";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static void ReplyOrNotFound(HttpListenerContext context, JToken item)
        {
            if (item == null)
                Reply(context, 404, new JValue("Introuvable"));
            else
                Reply(context, 200, item);
        }

        /// <summary>Answers JSON, without the stored file contents.</summary>
        private static void Reply(HttpListenerContext context, int status, JToken body)
        {
            body = body.DeepClone();
            foreach (var item in (body as JContainer)?.DescendantsAndSelf().OfType<JObject>().ToList() ?? new List<JObject>())
                item.Remove("contenu");
            var bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}

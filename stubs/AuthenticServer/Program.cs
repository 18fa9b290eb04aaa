// A stand-in for the Authentic case-management REST server, which can't be had here. It answers
// the calls of VelveRel.Authentic.WSAuthentic on http://127.0.0.1:18094/api/ (or the prefix given
// as first argument) from an in-memory store: seed.json (users, case files, sub-files, persons,
// properties, acts, elements) plus what it is sent (persons created, files uploaded). A login
// gives a web token that every other call must carry as a bearer token.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AuthenticServer
{
    public static class Program
    {
        private static JObject _store;
        private static readonly HashSet<string> Tokens = new HashSet<string>();
        private static readonly object Lock = new object();

        public static int Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:18094/api/";
            var seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            _store = JObject.Parse(File.ReadAllText(seed));
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Authentic stand-in listening on " + prefix);
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    lock (Lock)
                        Handle(context, new Uri(prefix).AbsolutePath);
                }
                catch (Exception exc)
                {
                    Reply(context, 500, new JValue(exc.Message));
                }
            }
        }

        private static JArray Table(string name) => (JArray)(_store[name] ?? (_store[name] = new JArray()));

        private static JToken ById(string table, string key, string id) => Table(table).FirstOrDefault(t => (string)t[key] == id);

        private static void Handle(HttpListenerContext context, string root)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.Substring(root.Length).Trim('/');
            var query = request.QueryString;
            Console.WriteLine(request.HttpMethod + " " + path + request.Url.Query);

            if (request.HttpMethod == "POST" && path == "utilisateur/connexion")
            {
                var login = JObject.Parse(new StreamReader(request.InputStream).ReadToEnd());
                var user = Table("utilisateurs").FirstOrDefault(u => (string)u["login"] == (string)login["login"] && (string)u["motDePasse"] == (string)login["motDePasse"]);
                if (user == null)
                {
                    Reply(context, 401, new JValue("Identifiant ou mot de passe incorrect"));
                    return;
                }
                var connected = (JObject)user.DeepClone();
                connected.Remove("motDePasse");
                connected["webToken"] = Guid.NewGuid().ToString("N");
                Tokens.Add((string)connected["webToken"]);
                Reply(context, 200, connected);
                return;
            }
            var auth = request.Headers["Authorization"];
            if (auth == null || !auth.StartsWith("Bearer ") || !Tokens.Contains(auth.Substring(7)))
            {
                Reply(context, 401, new JValue("Jeton absent ou invalide"));
                return;
            }

            Match m;
            if (Is(path, @"^dossier/recherche$", out m))
            {
                var critere = (query["critere"] ?? "").ToUpperInvariant();
                Reply(context, 200, new JArray(Table("dossiers").Where(d => ((string)d["libelle"] ?? "").ToUpperInvariant().Contains(critere) || (string)d["numero"] == critere)));
            }
            else if (Is(path, @"^dossier/(\d+)$", out m))
                ReplyOrNotFound(context, ById("dossiers", "dossierId", m.Groups[1].Value));
            else if (Is(path, @"^dossier/(\d+)/sousdossier$", out m))
                Reply(context, 200, new JArray(Table("sousDossiers").Where(s => (string)s["dossierId"] == m.Groups[1].Value)));
            else if (Is(path, @"^dossier/(\d+)/sousdossier/(\d+)/(immeuble|intervenant|element|acte|micenaase)$", out m))
            {
                var table = new Dictionary<string, string> { { "immeuble", "sousDossierImmeubles" }, { "intervenant", "intervenants" }, { "element", "elements" }, { "acte", "actes" }, { "micenaase", "micenAases" } }[m.Groups[3].Value];
                var sdKey = m.Groups[3].Value == "immeuble" ? "sousDossierId" : "sousDossierNumero";
                Reply(context, 200, new JArray(Table(table).Where(t => (string)t["dossierId"] == m.Groups[1].Value && ((string)t[sdKey] == m.Groups[2].Value || t[sdKey] == null))));
            }
            else if (request.HttpMethod == "POST" && Is(path, @"^dossier/(\d+)/sousdossier/(\d+)/piecejointe$", out m))
                Reply(context, 200, Upload(request, new JObject { ["dossierId"] = int.Parse(m.Groups[1].Value), ["sousDossierNumero"] = int.Parse(m.Groups[2].Value) }));
            else if (request.HttpMethod == "POST" && Is(path, @"^(personnephysique|immeuble)/(\d+)/piecejointe$", out m))
                Reply(context, 200, Upload(request, new JObject { [m.Groups[1].Value == "immeuble" ? "immeubleId" : "personnePhysiqueId"] = int.Parse(m.Groups[2].Value) }));
            else if (Is(path, @"^personne/recherche$", out m))
            {
                var critere = (query["critere"] ?? "").ToUpperInvariant();
                var physiques = Table("personnesPhysiques").Where(p => ((string)p["nom"] + " " + (string)p["prenom"]).ToUpperInvariant().Contains(critere))
                    .Select(p => new JObject { ["id"] = p["personnePhysiqueId"], ["libelle"] = (string)p["nom"] + " " + (string)p["prenom"], ["isPersonnePhysique"] = true, ["nom"] = p["nom"], ["prenom"] = p["prenom"], ["naissanceDate"] = p["naissanceDate"], ["adresseVille"] = p["adresse"]?["ville"] });
                var morales = Table("personnesMorales").Where(p => ((string)p["denominationSociale"] ?? "").ToUpperInvariant().Contains(critere))
                    .Select(p => new JObject { ["id"] = p["personneMoraleId"], ["libelle"] = p["denominationSociale"], ["isPersonnePhysique"] = false, ["adresseVille"] = p["adresse"]?["ville"] });
                Reply(context, 200, new JArray(physiques.Concat(morales)));
            }
            else if (Is(path, @"^personnephysique/recherche$", out m))
            {
                var numero = (query["telephone"] ?? "").Replace(" ", "");
                Reply(context, 200, new JArray(Table("personnesPhysiques").Where(p => new[] { "telephoneFixe", "telephonePortable", "telephoneFixe2", "telephonePortable2" }
                    .Any(k => ((string)p["adresse"]?[k] ?? "").Replace(" ", "") == numero && numero.Length > 0))));
            }
            else if (request.HttpMethod == "POST" && path == "personnephysique")
            {
                var personne = JObject.Parse(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd());
                personne["personnePhysiqueId"] = NextId("personnesPhysiques", "personnePhysiqueId");
                personne["creationDate"] = DateTime.Today.ToString("yyyy-MM-dd");
                Table("personnesPhysiques").Add(personne);
                Reply(context, 200, personne);
            }
            else if (Is(path, @"^personnephysique/(\d+)/intervenant$", out m))
                Reply(context, 200, new JArray(Table("intervenants").Where(i => (string)i["personnePhysiquePrincipale"]?["personnePhysiqueId"] == m.Groups[1].Value || (string)i["personnePhysiqueConjoint"]?["personnePhysiqueId"] == m.Groups[1].Value)));
            else if (Is(path, @"^personnephysique/(\d+)$", out m))
                ReplyOrNotFound(context, ById("personnesPhysiques", "personnePhysiqueId", m.Groups[1].Value));
            else if (Is(path, @"^personnemorale/(\d+)$", out m))
                ReplyOrNotFound(context, ById("personnesMorales", "personneMoraleId", m.Groups[1].Value));
            else if (Is(path, @"^relationmat/(\d+)$", out m))
                ReplyOrNotFound(context, ById("relationsMat", "relationMatId", m.Groups[1].Value));
            else if (Is(path, @"^immeuble/(\d+)$", out m))
                ReplyOrNotFound(context, ById("immeubles", "immeubleId", m.Groups[1].Value));
            else if (Is(path, @"^acte/(\d+)$", out m))
                ReplyOrNotFound(context, ById("actes", "acteId", m.Groups[1].Value));
            else if (Is(path, @"^acte/(\d+)/word$", out m))
                ReplyContent(context, ById("actes", "acteId", m.Groups[1].Value));
            else if (Is(path, @"^element/(\d+)$", out m))
                ReplyOrNotFound(context, ById("elements", "elementId", m.Groups[1].Value));
            else if (Is(path, @"^element/(\d+)/content$", out m))
                ReplyContent(context, ById("elements", "elementId", m.Groups[1].Value));
            else if (Is(path, @"^micenaase/\w+/(\d+)/content$", out m))
                ReplyContent(context, ById("micenAases", "micenAaseId", m.Groups[1].Value));
            else
                Reply(context, 404, new JValue("Inconnu : " + path));
        }

        private static bool Is(string path, string pattern, out Match match)
        {
            match = Regex.Match(path, pattern);
            return match.Success;
        }

        private static int NextId(string table, string key) => Table(table).Select(t => (int?)t[key] ?? 0).DefaultIfEmpty(0).Max() + 1;

        /// <summary>Keeps the file of a multipart upload as a new element (with its content) and answers the attachment.</summary>
        private static JObject Upload(HttpListenerRequest request, JObject owner)
        {
            byte[] body;
            using (var copy = new MemoryStream())
            {
                request.InputStream.CopyTo(copy);
                body = copy.ToArray();
            }
            var boundary = "--" + request.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1].Trim('"');
            var text = Encoding.GetEncoding("ISO-8859-1").GetString(body);
            string fileName = null, libelle = null;
            byte[] content = null;
            foreach (var part in text.Split(new[] { boundary }, StringSplitOptions.RemoveEmptyEntries))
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
                    content = Encoding.GetEncoding("ISO-8859-1").GetBytes(value);
                }
                else if (name == "libelle")
                    libelle = Encoding.UTF8.GetString(Encoding.GetEncoding("ISO-8859-1").GetBytes(value));
            }
            if (content == null)
                throw new InvalidDataException("Aucun fichier dans l'envoi");
            var id = NextId("elements", "elementId");
            var element = new JObject(owner) { ["elementId"] = id, ["nom"] = Path.GetFileNameWithoutExtension(fileName), ["elementType"] = "PIECEJOINTE",
                ["fichierType"] = Path.GetExtension(fileName).TrimStart('.').ToUpperInvariant(), ["fichierExtension"] = Path.GetExtension(fileName).TrimStart('.'),
                ["actif"] = true, ["fichierExiste"] = true, ["creationDate"] = DateTime.Today.ToString("yyyy-MM-dd"), ["contenu"] = Convert.ToBase64String(content) };
            Table("elements").Add(element);
            return new JObject(owner) { ["elementId"] = id, ["nomFichier"] = fileName, ["libelle"] = libelle ?? fileName, ["date"] = DateTime.Today.ToString("yyyy-MM-dd") };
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
            {
                var copy = item.DeepClone();
                (copy as JObject)?.Remove("contenu");
                Reply(context, 200, copy);
            }
        }

        private static void Reply(HttpListenerContext context, int status, JToken body)
        {
            if (body is JArray list)
            {
                body = list.DeepClone();
                foreach (var item in body.OfType<JObject>())
                    item.Remove("contenu");
            }
            var bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}

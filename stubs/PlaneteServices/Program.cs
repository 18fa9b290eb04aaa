// Stand-in for the Planète web services of the notaries' network (message, anonymous message and user services)
// and for the COMEDEC communes service, which can't be had (SOAP 1.1, document/literal).
// Messages are kept in memory: send puts a message in the box of its recipient, get hands the user (the office of
// --crpcen) the oldest message not yet committed of the fluxes and conversations asked for, commit removes it,
// getNumber counts an office's messages. getId and getRole describe the user; liste_communes reads the communes
// from a file (insee;departement;nom[;service...] a line, a service such as NOT:VAN).
//   mono PlaneteServices.exe [--url http://127.0.0.1:8098/] [--crpcen 12345] [--role notaire|collaborateur] [--communes file]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace PlaneteServices
{
    public static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace P = "http://planete.notaires.fr";
        static readonly XNamespace Communes = "http://communes.ws.pfr.comedec.atos.net/";
        static readonly List<XElement> _boite = new List<XElement>();
        static int _compteur;
        static string _crpcen = "12345", _role = "notaire", _communes;

        public static int Main(string[] args)
        {
            string url = Option(args, "--url") ?? "http://127.0.0.1:8098/";
            _crpcen = Option(args, "--crpcen") ?? _crpcen;
            _role = Option(args, "--role") ?? _role;
            _communes = Option(args, "--communes");
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Console.WriteLine("Services Planète (stand-in) sur " + url + " pour l'office " + _crpcen);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    XElement operation = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                    XElement reponse;
                    lock (_boite) reponse = Handle(operation);
                    Reply(context, 200, reponse);
                }
                catch (PlaneteFault fault)
                {
                    Reply(context, 500, new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", fault.Message),
                        new XElement("detail", new XElement(P + "errorMessage", new XElement(P + "code", fault.Code), new XElement(P + "label", fault.Message)))));
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    Reply(context, 500, new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message)));
                }
            }
        }

        static string Option(string[] args, string name)
        {
            int i = Array.IndexOf(args, name);
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
        }

        static XElement Handle(XElement operation)
        {
            switch (operation.Name.LocalName)
            {
                case "sendReq": return new XElement(P + "sendResp", Send(operation));
                case "getReq": return Get(operation);
                case "commitReq":
                    string id = (string)operation.Element(P + "messageId");
                    int removed = _boite.RemoveAll(m => (string)m.Element(P + "header").Element(P + "id") == id);
                    return new XElement(P + "commitResp", new XElement(P + "messageId", removed > 0 ? id : ""));
                case "getNewConversationIdReq":
                    return new XElement(P + "getNewConversationIdResp", new XElement(P + "conversationId", Guid.NewGuid().ToString("N")));
                case "getNumberReq":
                    string crpcen = ((string)operation.Element(P + "crpcen") ?? "").Trim();
                    return new XElement(P + "getNumberResp", new XElement(P + "number", Boite(operation, crpcen).Count()));
                case "getIdReq": return new XElement(P + "getIdResp", _crpcen);
                case "getRoleReq": return new XElement(P + "getRoleResp", _role == "notaire" ? "1" : "0");
                case "requete_liste_communes_abonnees": return ListeCommunes();
                default: throw new PlaneteFault("210", "Opération inconnue : " + operation.Name.LocalName);
            }
        }

        static string Send(XElement requete)
        {
            XElement header = requete.Element(P + "header");
            string to = (string)header?.Element(P + "to"), flux = (string)header?.Element(P + "fluxId");
            if (string.IsNullOrEmpty(to) || string.IsNullOrEmpty(flux) || !requete.Elements(P + "part").Any())
                throw new PlaneteFault("210", "Le message transmis est mal formé.");
            string id = (string)header.Element(P + "id");
            if (string.IsNullOrEmpty(id)) id = "MSG" + (++_compteur).ToString("D6");
            else if (_boite.Any(m => (string)m.Element(P + "header").Element(P + "id") == id))
                throw new PlaneteFault("240", "Un message avec le même identifiant a déjà été envoyé.");
            _boite.Add(new XElement(P + "message",
                new XElement(P + "header", new XElement(P + "id", id), new XElement(P + "from", _crpcen), new XElement(P + "to", to.Trim()),
                    new XElement(P + "fluxId", flux), new XElement(P + "conversationId", (string)header.Element(P + "conversationId") ?? ""),
                    new XElement(P + "timestamp", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"))),
                requete.Elements(P + "part")));
            return id;
        }

        /// <summary>The messages of an office, oldest first, of the fluxes and conversations of the request (all when none are given).</summary>
        static IEnumerable<XElement> Boite(XElement requete, string crpcen)
        {
            string[] flux = requete.Elements(P + "fluxId").Select(e => e.Value).ToArray();
            string[] conversations = requete.Elements(P + "conversationId").Select(e => e.Value).ToArray();
            return _boite.Where(m =>
            {
                XElement h = m.Element(P + "header");
                return (string)h.Element(P + "to") == crpcen
                    && (flux.Length == 0 || flux.Contains((string)h.Element(P + "fluxId")))
                    && (conversations.Length == 0 || conversations.Contains((string)h.Element(P + "conversationId")));
            });
        }

        static XElement Get(XElement requete)
        {
            XElement message = Boite(requete, _crpcen).FirstOrDefault();
            return new XElement(P + "getResp", message == null ? null : message.Elements());
        }

        static XElement ListeCommunes()
        {
            var communes = new List<XElement>();
            if (_communes != null)
                foreach (string ligne in File.ReadAllLines(_communes, Encoding.UTF8).Where(l => l.Trim().Length > 0))
                {
                    string[] champs = ligne.Split(';');
                    communes.Add(new XElement("commune", new XElement("nom_commune_enrichi", champs.Length > 2 ? champs[2] : ""),
                        new XElement("insee", champs[0]), new XElement("departement", champs.Length > 1 ? champs[1] : ""),
                        new XElement("services", champs.Skip(3).Select(s => new XElement("service", s)))));
                }
            return new XElement(Communes + "reponse_liste_communes_abonnees",
                new XElement("code_retour", communes.Count > 0 ? "2" : "1"),
                new XElement("date_heure", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")),
                new XElement("taille_liste", communes.Count),
                new XElement("communes", communes));
        }

        static void Reply(HttpListenerContext context, int status, XElement reponse)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", reponse)).ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        class PlaneteFault : Exception
        {
            public readonly string Code;

            public PlaneteFault(string code, string message) : base(message)
            {
                Code = code;
            }
        }
    }
}

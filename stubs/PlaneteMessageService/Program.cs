// Stand-in for the Planète message web service of the notaries' network (SOAP 1.1), which can't be had.
// It keeps the messages in memory: send puts a message in the box, get hands out the oldest message not yet
// committed of the fluxes (and conversations) asked for, commit removes it, getNewConversationId makes an id.
// The messages' types are those of the service reference (Ralbenex.Notaires.RealSsl.PlaneteService); it answers
// in the namespace the request came in.
//   mono PlaneteMessageService.exe [--url http://127.0.0.1:8096/planete/message/]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Ralbenex.Notaires.RealSsl.PlaneteService;

namespace PlaneteMessageService
{
    public static class Program
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly List<GetMessageType> _boite = new List<GetMessageType>();
        static int _compteur;

        public static int Main(string[] args)
        {
            int i = Array.IndexOf(args, "--url");
            string url = i >= 0 && i + 1 < args.Length ? args[i + 1] : "http://127.0.0.1:8096/planete/message/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Console.WriteLine("Service de messagerie Planète (stand-in) sur " + url);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try { Handle(context); }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    Reply(context, 500, "<s:Fault xmlns:s=\"" + Soap + "\"><faultcode>s:Server</faultcode><faultstring>" + System.Security.SecurityElement.Escape(ex.Message) + "</faultstring></s:Fault>");
                }
            }
        }

        static void Handle(HttpListenerContext context)
        {
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlElement body = (XmlElement)request.GetElementsByTagName("Body", Soap)[0];
            XmlElement operation = body.ChildNodes.OfType<XmlElement>().First();
            string ns = operation.NamespaceURI;
            string reponse;
            int status = 200;
            lock (_boite)
            {
                switch (operation.LocalName)
                {
                    case "sendReq":
                        reponse = Write("sendResp", ns, Send(Read<SendMessageType>(operation)));
                        break;
                    case "getReq":
                        reponse = Write("getResp", ns, Get(Read<GetReqType>(operation)));
                        break;
                    case "commitReq":
                        reponse = Write("commitResp", ns, Commit(Read<CommitReqType>(operation)));
                        break;
                    case "getNewConversationIdReq":
                        reponse = Write("getNewConversationIdResp", ns, new GetNewConversationIdRespType { conversationId = Guid.NewGuid().ToString("N") });
                        break;
                    default:
                        status = 500;
                        reponse = "<s:Fault xmlns:s=\"" + Soap + "\"><faultcode>s:Client</faultcode><faultstring>Opération inconnue : " + operation.LocalName + "</faultstring></s:Fault>";
                        break;
                }
            }
            Reply(context, status, reponse);
        }

        static void Reply(HttpListenerContext context, int status, string reponse)
        {
            byte[] bytes = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"" + Soap + "\"><s:Body>" + reponse + "</s:Body></s:Envelope>");
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static string Send(SendMessageType message)
        {
            if (message.header == null || string.IsNullOrEmpty(message.header.to) || string.IsNullOrEmpty(message.header.fluxId))
                throw new InvalidOperationException("Message sans destinataire ou sans flux");
            HeaderType header = message.header;
            header.id = string.IsNullOrEmpty(header.id) ? "MSG" + (++_compteur).ToString("D6") : header.id;
            header.timeStamp = DateTime.Now;
            _boite.Add(new GetMessageType { header = header, part = message.part ?? new PartType[0] });
            return header.id;
        }

        static GetMessageType Get(GetReqType requete)
        {
            string[] flux = requete.fluxId ?? new string[0];
            string[] conversations = requete.conversationId ?? new string[0];
            return _boite.FirstOrDefault(m => (flux.Length == 0 || flux.Contains(m.header.fluxId))
                && (conversations.Length == 0 || conversations.Contains(m.header.conversationId))) ?? new GetMessageType();
        }

        static CommitRespType Commit(CommitReqType requete)
        {
            return new CommitRespType { ok = _boite.RemoveAll(m => m.header.id == requete.id) > 0 };
        }

        static T Read<T>(XmlElement element)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(element.LocalName) { Namespace = element.NamespaceURI });
            using (XmlNodeReader reader = new XmlNodeReader(element)) return (T)serializer.Deserialize(reader);
        }

        static string Write(string element, string ns, object value)
        {
            if (value is string)
                return "<" + element + " xmlns=\"" + ns + "\">" + System.Security.SecurityElement.Escape((string)value) + "</" + element + ">";
            XmlSerializer serializer = new XmlSerializer(value.GetType(), new XmlRootAttribute(element) { Namespace = ns });
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                serializer.Serialize(writer, value);
            return text.ToString();
        }
    }
}

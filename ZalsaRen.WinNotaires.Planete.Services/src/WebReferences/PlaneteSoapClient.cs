/*
 * Wraps a request, serialized with XmlSerializer into the Planète namespace, in a SOAP 1.1
 * envelope, posts it over HTTP and parses the reply. Invoke is the single path: derived clients
 * pass the request and response element names and get back the deserialized first child of Body,
 * or its inner text when the type is string. Each reply that parses as XML replaces
 * ResponseSoapContext, so it holds only the latest such reply. A fault in the body, even one sent
 * with HTTP 500, becomes a SoapException.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Planete.Services
{
    /// <summary>
    /// The SOAP 1.1 client under the Planète web references: posts one document/literal request, keeps the response
    /// envelope (ResponseSoapContext) and turns a SOAP fault into a SoapException carrying its detail.
    /// </summary>
    public abstract class PlaneteSoapClient : IDisposable
    {
        public const string PlaneteNamespace = "http://planete.notaires.fr";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        protected PlaneteSoapClient(string url)
        {
            Url = url;
            // Passed to HttpWebRequest.Timeout, so it is in milliseconds: 100000 is 100 seconds.
            Timeout = 100000;
        }

        public string Url { get; set; }
        public IWebProxy Proxy { get; set; }
        public bool AllowAutoRedirect { get; set; }
        public string UserAgent { get; set; }
        public int Timeout { get; set; }

        /// <summary>The envelope of the last response.</summary>
        public SoapContext ResponseSoapContext { get; private set; }

        protected TResponse Invoke<TResponse>(string requestElement, object request, string responseElement)
        {
            var envelope = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(envelope, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                // A null request still sends an empty element named requestElement in the Planète
                // namespace, so operations without parameters have a body child.
                if (request == null)
                    writer.WriteElementString(requestElement, PlaneteNamespace, "");
                else
                    Serializer(request.GetType(), requestElement).Serialize(writer, request);
                // These close Body, then Envelope; the writer is disposed at the end of the using
                // block, which flushes it into the StringBuilder before envelope.ToString() reads
                // it.
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            var http = (HttpWebRequest)WebRequest.Create(Url);
            http.Method = "POST";
            http.ContentType = "text/xml; charset=utf-8";
            // The SOAPAction header is sent as an empty quoted string.
            http.Headers.Add("SOAPAction", "\"\"");
            http.Timeout = Timeout;
            http.AllowAutoRedirect = AllowAutoRedirect;
            if (Proxy != null) http.Proxy = Proxy;
            if (!string.IsNullOrEmpty(UserAgent)) http.UserAgent = UserAgent;
            byte[] body = Encoding.UTF8.GetBytes(envelope.ToString());
            using (Stream stream = http.GetRequestStream()) stream.Write(body, 0, body.Length);

            string text;
            try
            {
                using (var response = (HttpWebResponse)http.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    text = reader.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.InternalServerError)
            {
                // An HTTP 500 reply still has a body: it is read here and handled as a fault below
                // if it contains "Fault". Otherwise the original WebException is rethrown, and
                // other WebExceptions are not caught at all.
                using (var reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    text = reader.ReadToEnd();
                ex.Response.Close();
                if (!text.Contains("Fault")) throw;
            }

            var document = new XmlDocument();
            document.LoadXml(text);
            ResponseSoapContext = new SoapContext(document);
            var ns = new XmlNamespaceManager(document.NameTable);
            ns.AddNamespace("soap", SoapNamespace);
            // Fault is looked up in the SOAP 1.1 namespace, but faultstring, faultcode and detail
            // are unqualified children. Missing ones fall back to "SOAP fault" and "Server", and a
            // missing detail passes null.
            XmlNode fault = document.SelectSingleNode("/soap:Envelope/soap:Body/soap:Fault", ns);
            if (fault != null)
                throw new SoapException(fault.SelectSingleNode("faultstring")?.InnerText ?? "SOAP fault",
                    new XmlQualifiedName(fault.SelectSingleNode("faultcode")?.InnerText ?? "Server"), Url, fault.SelectSingleNode("detail"));

            XmlNode result = document.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
            // Only the local name of the first Body child is checked against responseElement. An
            // empty Body reports "vide".
            if (result == null || result.LocalName != responseElement)
                throw new InvalidOperationException("Réponse inattendue du service " + Url + " : " + (result == null ? "vide" : result.LocalName));
            if (typeof(TResponse) == typeof(string))
                return (TResponse)(object)result.InnerText;
            using (var reader = new XmlNodeReader(result))
                return (TResponse)Serializer(typeof(TResponse), responseElement).Deserialize(reader);
        }

        private static XmlSerializer Serializer(Type type, string element)
        {
            // A new serializer is built on each call, with a root override so the same type can be
            // written or read under whatever element name the caller gives.
            return new XmlSerializer(type, new XmlRootAttribute(element) { Namespace = PlaneteNamespace });
        }

        /// <summary>
        /// Nothing is held between calls, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>The SOAP message of a call, as received.</summary>
    public class SoapContext
    {
        public SoapContext(XmlDocument envelope)
        {
            Envelope = envelope;
        }

        public XmlDocument Envelope { get; private set; }
    }
}

/*
 * Routes the message-network, ANF and SPF calls through a RealSsl host service. The extension
 * members added to PlaneteHelper each pass one host operation to Host, which opens a fresh WCF
 * channel to the configured address, makes the call and tears the channel down. OidHelper reads
 * the holder's role from the user web reference, and RealSslHelper copies a message part into the
 * RealSsl type. SoapEnvGetResp writes a message received through RealSsl as the XML envelope of
 * the get response.
 */
using System;
using System.ServiceModel;
using System.Text;
using System.Xml;
using Ralbenex.Notaires.RealSsl;
using Ralbenex.Notaires.RealSsl.Host.HostService;
using Ralbenex.Notaires.RealSsl.WebServices;

namespace ZalsaRen.WinNotaires.Planete.Services
{
    /// <summary>
    /// The Planète, ANF and SPF calls that go through the RealSsl host service (IRealSslService) when RealSsl is
    /// active: each opens a channel to the host at the address of the settings (RealSslServiceAddress).
    /// </summary>
    public static class RealSslServices
    {
        /// <summary>
        /// In this C# extension block the members read as instance members of PlaneteHelper, but
        /// none of them uses the helper; each only forwards its arguments to the host.
        /// </summary>
        extension(PlaneteHelper helper)
        {
            public Ralbenex.Notaires.RealSsl.AnonymousMessageService.GetNumberRespType GetNumber(Ralbenex.Notaires.RealSsl.AnonymousMessageService.GetNumberReqType request) =>
                Host(s => s.Planete_GetNumber(request));

            public string GetId() => Host(s => s.Planete_GetId());

            // The host operation returns nothing, so the lambda returns 0 to fit Host's Func, and
            // the value is dropped.
            public void DownloadFluxVolumineux(string copyFolder, string serverTempFolder, string crpcen, string manufacturerId) =>
                Host(s => { s.Planete_DownloadFluxVolumineux(copyFolder, serverTempFolder, crpcen, manufacturerId); return 0; });

            public Ralbenex.Notaires.RealSsl.AnfService.eligibleResponse Anf_getEligibleANF(string request, string manufacturerId) =>
                Host(s => s.Anf_getEligibleANF(request, manufacturerId));

            public EnvelopRetourRest GetInformationSpf() => Host(s => s.GetInformationSpf());

            public EnvelopRetourRest GetDemandePersonnesPhysiques(Ralbenex.Notaires.RealSsl.Models.PersonnesPhysiques.DemandePersonnesPhysiquesRequest request) =>
                Host(s => s.GetDemandePersonnesPhysiques(request));

            public EnvelopRetourRest GetDemandePersonnesMorales(Ralbenex.Notaires.RealSsl.Models.PersonnesMorales.DemandePersonnesMoralesRequest request) =>
                Host(s => s.GetDemandePersonnesMorales(request));
        }

        extension(WebServicesManager manager)
        {
            // Each read of this property returns a new OidHelper.
            public OidHelper OidHelper => new OidHelper();
        }

        internal static T Host<T>(Func<IRealSslService, T> call)
        {
            // A new factory and channel are built per call, so nothing is shared between calls.
            // The receive limit is raised from the binding's 65536-byte default to int.MaxValue so
            // that large answers are not refused.
            var factory = new ChannelFactory<IRealSslService>(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue },
                new EndpointAddress(Properties.Settings.Default.RealSslServiceAddress));
            IRealSslService service = factory.CreateChannel();
            // The finally block aborts the channel and then the factory rather than closing them.
            // Abort ends them at once, without a closing exchange, and does not throw on a faulted
            // channel, so the call's own exception is the one that reaches the caller.
            try
            {
                return call(service);
            }
            finally
            {
                ((ICommunicationObject)service).Abort();
                factory.Abort();
            }
        }
    }

    /// <summary>The holder's role as the network knows it ("notaire" or "collaborateur"), from the Planète user service.</summary>
    public class OidHelper
    {
        public string GetRole()
        {
            // Any answer other than "1", null included, gives "collaborateur"; the using block
            // disposes the web reference after the call.
            using (var service = new userService.userService())
                return service.getRole() == "1" ? "notaire" : "collaborateur";
        }
    }

    /// <summary>Conversions between the Planète messages of the web references and those of RealSsl.</summary>
    public static class RealSslHelper
    {
        public static Ralbenex.Notaires.RealSsl.PlaneteService.PartType ConvertPartTypeWinNotToRealSsl(MessageService.PartType part)
        {
            // A null part maps to null; otherwise the fields are copied, and the content array is
            // shared rather than duplicated.
            if (part == null) return null;
            return new Ralbenex.Notaires.RealSsl.PlaneteService.PartType { id = part.id, contentType = part.contentType, content = part.content };
        }
    }

    /// <summary>
    /// A message received through RealSsl written as the SOAP envelope of the Planète get response, as the web
    /// reference receives it, so that the reply processing reads both the same way.
    /// </summary>
    public class SoapEnvGetResp
    {
        public SoapEnvGetResp()
        {
            Body = new SoapBody();
        }

        public SoapBody Body { get; private set; }

        public class SoapBody
        {
            public Ralbenex.Notaires.RealSsl.PlaneteService.GetMessageType GetResp { get; set; }
        }

        public string Serialize()
        {
            // getResp is written with no prefix, so it declares the namespace as its default, and
            // the unprefixed child elements inherit it.
            const string planete = PlaneteSoapClient.PlaneteNamespace;
            var text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("soapenv", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                writer.WriteStartElement("soapenv", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                writer.WriteStartElement("getResp", planete);
                var message = Body.GetResp;
                // Header elements are written only when both the message and its header exist;
                // Element skips each null field, so absent values leave no empty element.
                if (message?.header != null)
                {
                    writer.WriteStartElement("header", planete);
                    Element(writer, "id", message.header.id);
                    Element(writer, "from", message.header.from);
                    Element(writer, "to", message.header.to);
                    Element(writer, "fluxId", message.header.fluxId);
                    Element(writer, "conversationId", message.header.conversationId);
                    // RoundtripKind keeps the DateTime's Kind: a UTC time ends in Z, a local one
                    // carries its offset, and an unspecified one carries no zone.
                    Element(writer, "timestamp", XmlConvert.ToString(message.header.timeStamp, XmlDateTimeSerializationMode.RoundtripKind));
                    writer.WriteEndElement();
                }
                // A null message or a null part array writes no part element.
                foreach (var part in message?.part ?? new Ralbenex.Notaires.RealSsl.PlaneteService.PartType[0])
                {
                    writer.WriteStartElement("part", planete);
                    Element(writer, "id", part.id);
                    Element(writer, "contentType", part.contentType);
                    // The bytes become Base64 text; null content leaves the element out.
                    Element(writer, "content", part.content == null ? null : Convert.ToBase64String(part.content));
                    writer.WriteEndElement();
                }
                // WriteEndDocument closes getResp, Body and Envelope. The writer is disposed,
                // which flushes it, before the builder is read.
                writer.WriteEndDocument();
            }
            return text.ToString();
        }

        private static void Element(XmlWriter writer, string name, string value)
        {
            if (value != null) writer.WriteElementString(name, PlaneteSoapClient.PlaneteNamespace, value);
        }
    }
}

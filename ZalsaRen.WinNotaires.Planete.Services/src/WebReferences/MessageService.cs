/*
 * SOAP clients for the message, anonymous message and user services. Each one takes its address
 * from the settings through its constructor and hands every operation to PlaneteSoapClient.Invoke
 * with the request element name, the request body and the response element name. The classes below
 * are the bodies those operations exchange, serialized by XmlSerializer in the shared namespace: a
 * send carries a SendHeaderType and parts, and a get answers with a HeaderType and parts.
 * manufacturerId appears in the send header and in the get, commit, getNumber and new-conversation
 * requests.
 */
using System;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Planete.Services.MessageService
{
    /// <summary>
    /// Web reference of the Planète message service (send, get, commit, new conversation id), at the address of the
    /// settings.
    /// </summary>
    public class MessageService : PlaneteSoapClient
    {
        /// <summary>
        /// The address is read from Settings.Default each time an instance is built.
        /// </summary>
        public MessageService() : base(Properties.Settings.Default.ZalsaRen_WinNotaires_Planete_Services_MessageService_MessageService)
        {
        }

        /// <summary>Sends a message; returns the id Planète gives it.</summary>
        public string send(SendMessageType sendReq) => Invoke<string>("sendReq", sendReq, "sendResp");

        /// <summary>The oldest message not yet committed of the fluxes and conversations asked for (no header when none).</summary>
        public GetMessageType get(GetReqType getReq) => Invoke<GetMessageType>("getReq", getReq, "getResp");

        /// <summary>Acknowledges a received message, which leaves the box.</summary>
        public CommitRespType commit(CommitReqType commitReq) => Invoke<CommitRespType>("commitReq", commitReq, "commitResp");

        /// <summary>
        /// Asks for a conversation id; the answer carries it in conversationId.
        /// </summary>
        public GetNewConversationIdRespType getNewConversationId(GetNewConversationIdReqType getNewConversationIdReq) =>
            Invoke<GetNewConversationIdRespType>("getNewConversationIdReq", getNewConversationIdReq, "getNewConversationIdResp");
    }

    [XmlType(Namespace = PlaneteSoapClient.PlaneteNamespace)]
    public class SendHeaderType
    {
        /// <summary>
        /// The outgoing header has manufacturerId and test, where the received HeaderType has from
        /// instead; there is no from field to fill when sending.
        /// </summary>
        public string id;
        public string to;
        public string fluxId;
        public string conversationId;
        public string manufacturerId;
        public DateTime timestamp;
        public bool test;
    }

    [XmlType(Namespace = PlaneteSoapClient.PlaneteNamespace)]
    public class HeaderType
    {
        public string id;
        public string from;
        public string to;
        public string fluxId;
        public string conversationId;
        public DateTime timestamp;
    }

    [XmlType(Namespace = PlaneteSoapClient.PlaneteNamespace)]
    public class PartType
    {
        public string id;
        public string contentType;
        /// <summary>
        /// base64Binary makes XmlSerializer write the bytes as Base64 text and read them back into
        /// a byte array.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] content;
    }

    [XmlType(Namespace = PlaneteSoapClient.PlaneteNamespace)]
    public class SendMessageType
    {
        public SendHeaderType header;
        /// <summary>
        /// XmlElement on an array writes each part as its own part element directly inside the
        /// message, with no wrapping element; a null array writes none.
        /// </summary>
        [XmlElement("part")]
        public PartType[] part;
    }

    [XmlType(Namespace = PlaneteSoapClient.PlaneteNamespace)]
    public class GetReqType
    {
        /// <summary>
        /// Each id becomes a repeated conversationId element, as each fluxId below does; a null or
        /// empty array writes no element.
        /// </summary>
        [XmlElement("conversationId")]
        public string[] conversationId;
        [XmlElement("fluxId")]
        public string[] fluxId;
        public string manufacturerId;
        public bool test;
    }

    [XmlType(Namespace = PlaneteSoapClient.PlaneteNamespace)]
    public class GetMessageType
    {
        public HeaderType header;
        [XmlElement("part")]
        public PartType[] part;
    }

    [XmlType(Namespace = PlaneteSoapClient.PlaneteNamespace)]
    public class CommitReqType
    {
        public string manufacturerId;
        public string messageId;
    }

    [XmlType(Namespace = PlaneteSoapClient.PlaneteNamespace)]
    public class CommitRespType
    {
        public string messageId;
    }

    [XmlType(Namespace = PlaneteSoapClient.PlaneteNamespace)]
    public class GetNewConversationIdReqType
    {
        public string manufacturerId;
    }

    [XmlType(Namespace = PlaneteSoapClient.PlaneteNamespace)]
    public class GetNewConversationIdRespType
    {
        public string conversationId;
    }
}

namespace ZalsaRen.WinNotaires.Planete.Services.AnonymousMessageService
{
    /// <summary>Web reference of the Planète anonymous message service: the number of messages waiting for an office.</summary>
    public class AnonymousMessageService : PlaneteSoapClient
    {
        public AnonymousMessageService() : base(Properties.Settings.Default.ZalsaRen_WinNotaires_Planete_Services_AnonymousMessageService_AnonymousMessageService)
        {
        }

        public GetNumberRespType getNumber(GetNumberReqType getNumberReq) => Invoke<GetNumberRespType>("getNumberReq", getNumberReq, "getNumberResp");
    }

    [XmlType(Namespace = PlaneteSoapClient.PlaneteNamespace)]
    public class GetNumberReqType
    {
        /// <summary>
        /// XmlSerializer writes the fields in declaration order: conversationId, crpcen, fluxId,
        /// manufacturerId, test.
        /// </summary>
        [XmlElement("conversationId")]
        public string[] conversationId;
        public string crpcen;
        [XmlElement("fluxId")]
        public string[] fluxId;
        public string manufacturerId;
        public bool test;
    }

    [XmlType(Namespace = PlaneteSoapClient.PlaneteNamespace)]
    public class GetNumberRespType
    {
        /// <summary>
        /// The count comes back as text and is not parsed here.
        /// </summary>
        public string number;
    }
}

namespace ZalsaRen.WinNotaires.Planete.Services.userService
{
    /// <summary>Web reference of the Planète user service: who the connected card holder is.</summary>
    public class userService : PlaneteSoapClient
    {
        /// <summary>
        /// Both operations of this service send a null body and return the answer's text.
        /// </summary>
        public userService() : base(Properties.Settings.Default.ZalsaRen_WinNotaires_Planete_Services_userService_userService)
        {
        }

        /// <summary>The holder's id (the office CRPCEN).</summary>
        public string getId() => Invoke<string>("getIdReq", null, "getIdResp");

        /// <summary>"1" for a notary.</summary>
        public string getRole() => Invoke<string>("getRoleReq", null, "getRoleResp");
    }
}

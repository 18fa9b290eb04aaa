// Types of the generated service references that the first commit lacks, written from their users
// (the generated clients and contracts of this part).
namespace Ralbenex.Notaires.RealSsl.PlaneteService {
    [System.SerializableAttribute()]
    public partial class CommitReqType {
        public string id;
        public string manufacturerId;
    }

    [System.SerializableAttribute()]
    public partial class CommitRespType {
        public bool ok;
    }

    [System.SerializableAttribute()]
    public partial class ErrorMessageType {
        public string code;
        public string message;
    }

    [System.SerializableAttribute()]
    public partial class GetMessageType {
        public HeaderType header;
        [System.Xml.Serialization.XmlElementAttribute("part")]
        public PartType[] part;
    }

    [System.SerializableAttribute()]
    public partial class GetNewConversationIdReqType {
        public string manufacturerId;
    }

    [System.SerializableAttribute()]
    public partial class GetNewConversationIdRespType {
        public string conversationId;
    }

    [System.SerializableAttribute()]
    public partial class GetReqType {
        [System.Xml.Serialization.XmlElementAttribute("conversationId")]
        public string[] conversationId;
        [System.Xml.Serialization.XmlElementAttribute("fluxId")]
        public string[] fluxId;
        public string manufacturerId;
        public bool test;
    }

    [System.SerializableAttribute()]
    public partial class SendMessageType {
        public HeaderType header;
        [System.Xml.Serialization.XmlElementAttribute("part")]
        public PartType[] part;
        public string manufacturerId;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class commitRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.planete.notaires.fr", Order=0)]
        public Ralbenex.Notaires.RealSsl.PlaneteService.CommitReqType commitReq;
        public commitRequest() {
        }

        public commitRequest(Ralbenex.Notaires.RealSsl.PlaneteService.CommitReqType commitReq) {
            this.commitReq = commitReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class commitResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.planete.notaires.fr", Order=0)]
        public Ralbenex.Notaires.RealSsl.PlaneteService.CommitRespType commitResp;
        public commitResponse() {
        }

        public commitResponse(Ralbenex.Notaires.RealSsl.PlaneteService.CommitRespType commitResp) {
            this.commitResp = commitResp;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNewConversationIdRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.planete.notaires.fr", Order=0)]
        public Ralbenex.Notaires.RealSsl.PlaneteService.GetNewConversationIdReqType getNewConversationIdReq;
        public getNewConversationIdRequest() {
        }

        public getNewConversationIdRequest(Ralbenex.Notaires.RealSsl.PlaneteService.GetNewConversationIdReqType getNewConversationIdReq) {
            this.getNewConversationIdReq = getNewConversationIdReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNewConversationIdResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.planete.notaires.fr", Order=0)]
        public Ralbenex.Notaires.RealSsl.PlaneteService.GetNewConversationIdRespType getNewConversationIdResp;
        public getNewConversationIdResponse() {
        }

        public getNewConversationIdResponse(Ralbenex.Notaires.RealSsl.PlaneteService.GetNewConversationIdRespType getNewConversationIdResp) {
            this.getNewConversationIdResp = getNewConversationIdResp;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.planete.notaires.fr", Order=0)]
        public Ralbenex.Notaires.RealSsl.PlaneteService.GetReqType getReq;
        public getRequest() {
        }

        public getRequest(Ralbenex.Notaires.RealSsl.PlaneteService.GetReqType getReq) {
            this.getReq = getReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.planete.notaires.fr", Order=0)]
        public Ralbenex.Notaires.RealSsl.PlaneteService.GetMessageType getResp;
        public getResponse() {
        }

        public getResponse(Ralbenex.Notaires.RealSsl.PlaneteService.GetMessageType getResp) {
            this.getResp = getResp;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.planete.notaires.fr", Order=0)]
        public Ralbenex.Notaires.RealSsl.PlaneteService.SendMessageType sendReq;
        public sendRequest() {
        }

        public sendRequest(Ralbenex.Notaires.RealSsl.PlaneteService.SendMessageType sendReq) {
            this.sendReq = sendReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sendResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.planete.notaires.fr", Order=0)]
        public string sendResp;
        public sendResponse() {
        }

        public sendResponse(string sendResp) {
            this.sendResp = sendResp;
        }
    }

    [System.SerializableAttribute()]
    public partial class PartType {
        public string id;
        public string contentType;
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] content;
    }

    [System.SerializableAttribute()]
    public partial class HeaderType {
        public string id;
        public string from;
        public string to;
        public string fluxId;
        public string conversationId;
        public System.DateTime timeStamp;
    }
}

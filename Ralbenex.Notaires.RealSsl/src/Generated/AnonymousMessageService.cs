// Types of the generated service references that the first commit lacks, written from their users
// (the generated clients and contracts of this part).
namespace Ralbenex.Notaires.RealSsl.AnonymousMessageService {

    [System.SerializableAttribute()]
    public partial class GetNumberReqType {
        [System.Xml.Serialization.XmlElementAttribute("conversationId")]
        public string[] conversationId;
        public string crpcen;
        [System.Xml.Serialization.XmlElementAttribute("fluxId")]
        public string[] fluxId;
        public string manufacturerId;
    }

    [System.SerializableAttribute()]
    public partial class GetNumberRespType {
        public string number;
    }
}

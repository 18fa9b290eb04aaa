// Types of the generated service references that the first commit lacks, written from their users
// (the generated clients and contracts of this part).
namespace Ralbenex.Notaires.RealSsl.MicenRmnService {
    [System.SerializableAttribute()]
    public partial class AddressType {
    }

    [System.SerializableAttribute()]
    public partial class CollaboratorCriteriaType {
    }

    [System.SerializableAttribute()]
    public partial class ErrorMessageType {
    }

    [System.SerializableAttribute()]
    public partial class IdUsersCriteriaType {
    }

    [System.SerializableAttribute()]
    public partial class NotaryCriteriaType {
    }

    [System.SerializableAttribute()]
    public partial class NotaryDesc {
    }

    [System.SerializableAttribute()]
    public partial class SacreUserType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getCollaborateursRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.services-adsn.fr/rmn-micen/v1.0", Order=0)]
        public CollaboratorCriteriaType getCollaborateursRequest1;
        public getCollaborateursRequest() {
        }

        public getCollaborateursRequest(CollaboratorCriteriaType getCollaborateursRequest1) {
            this.getCollaborateursRequest1 = getCollaborateursRequest1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getCollaborateursResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.services-adsn.fr/rmn-micen/v1.0", Order=0)]
        public SacreUserType[] getCollaborateursResponse1;
        public getCollaborateursResponse() {
        }

        public getCollaborateursResponse(SacreUserType[] getCollaborateursResponse1) {
            this.getCollaborateursResponse1 = getCollaborateursResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNotairesRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.services-adsn.fr/rmn-micen/v1.0", Order=0)]
        public NotaryCriteriaType getNotairesRequest1;
        public getNotairesRequest() {
        }

        public getNotairesRequest(NotaryCriteriaType getNotairesRequest1) {
            this.getNotairesRequest1 = getNotairesRequest1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getNotairesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.services-adsn.fr/rmn-micen/v1.0", Order=0)]
        public NotaryDesc[] getNotairesResponse1;
        public getNotairesResponse() {
        }

        public getNotairesResponse(NotaryDesc[] getNotairesResponse1) {
            this.getNotairesResponse1 = getNotairesResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getUsersByIdRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.services-adsn.fr/rmn-micen/v1.0", Order=0)]
        public IdUsersCriteriaType getUsersByIdRequest1;
        public getUsersByIdRequest() {
        }

        public getUsersByIdRequest(IdUsersCriteriaType getUsersByIdRequest1) {
            this.getUsersByIdRequest1 = getUsersByIdRequest1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getUsersByIdResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.services-adsn.fr/rmn-micen/v1.0", Order=0)]
        public SacreUserType[] getUsersByIdResponse1;
        public getUsersByIdResponse() {
        }

        public getUsersByIdResponse(SacreUserType[] getUsersByIdResponse1) {
            this.getUsersByIdResponse1 = getUsersByIdResponse1;
        }
    }
}

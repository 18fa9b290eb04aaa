// Types of the generated service references that the first commit lacks, written from their users
// (the generated clients and contracts of this part).
namespace Ralbenex.Notaires.RealSsl.DapService {
    [System.SerializableAttribute()]
    public partial class CodesOffice {
    }

    [System.SerializableAttribute()]
    public partial class CodesOfficeRequest {
    }

    [System.SerializableAttribute()]
    public partial class OfficeInfo {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getOfficeCodesCSNRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public CodesOfficeRequest CodesOfficeRequest;
        public getOfficeCodesCSNRequest() {
        }

        public getOfficeCodesCSNRequest(CodesOfficeRequest CodesOfficeRequest) {
            this.CodesOfficeRequest = CodesOfficeRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getOfficeCodesCSNResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public CodesOffice CodesOfficeResponse;
        public getOfficeCodesCSNResponse() {
        }

        public getOfficeCodesCSNResponse(CodesOffice CodesOfficeResponse) {
            this.CodesOfficeResponse = CodesOfficeResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getOfficeInfoRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string OfficeInfoRequest;
        public getOfficeInfoRequest() {
        }

        public getOfficeInfoRequest(string OfficeInfoRequest) {
            this.OfficeInfoRequest = OfficeInfoRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getOfficeInfoResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public OfficeInfo OfficeInfoResponse;
        public getOfficeInfoResponse() {
        }

        public getOfficeInfoResponse(OfficeInfo OfficeInfoResponse) {
            this.OfficeInfoResponse = OfficeInfoResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DapService.officeEndPoint")]
    public interface officeEndPoint {

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getOfficeCodesCSNResponse getOfficeCodesCSN(getOfficeCodesCSNRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getOfficeInfoResponse getOfficeInfo(getOfficeInfoRequest request);
    }
}

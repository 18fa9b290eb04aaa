// Types of the generated service references that the first commit lacks, written from their users
// (the generated clients and contracts of this part).
namespace Ralbenex.Notaires.RealSsl.OidService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckSignatureCertificateResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://wsoid.real.fr/", Order=0)]
        public Ralbenex.Notaires.RealSsl.OidService.checkSignatureCertificateResult CheckSignatureCertificateResult;
        public CheckSignatureCertificateResponse() {
        }

        public CheckSignatureCertificateResponse(Ralbenex.Notaires.RealSsl.OidService.checkSignatureCertificateResult CheckSignatureCertificateResult) {
            this.CheckSignatureCertificateResult = CheckSignatureCertificateResult;
        }
    }

    [System.SerializableAttribute()]
    public partial class checkSignatureCertificateResult {
    }
}

// Types of the generated service references that the first commit lacks, written from their users
// (the generated clients and contracts of this part).
namespace Ralbenex.Notaires.RealSsl.AnfService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EligibleRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.anfi.real.not", Order=0)]
        public eligibleRequest eligibleRequest;
        public EligibleRequest1() {
        }

        public EligibleRequest1(eligibleRequest eligibleRequest) {
            this.eligibleRequest = eligibleRequest;
        }
    }

    [System.SerializableAttribute()]
    public partial class eligibleRequest {
    }

    [System.SerializableAttribute()]
    public partial class eligibleRequestWithTypeFlux {
    }

    [System.SerializableAttribute()]
    public partial class eligibleResponse {
        public string spfCsi;
        public bool eligible;
    }
}

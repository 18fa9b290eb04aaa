#pragma warning disable 1591

namespace Ralbenex.Notaires.RealSsl.MetierService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class EcaaseToolsPortTypeClient : System.ServiceModel.ClientBase<EcaaseToolsPortType>, EcaaseToolsPortType {

        public EcaaseToolsPortTypeClient() {
        }

        public EcaaseToolsPortTypeClient(string endpointConfigurationName) :
            base(endpointConfigurationName) {
        }

        public EcaaseToolsPortTypeClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public EcaaseToolsPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public EcaaseToolsPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDateResponse EcaaseToolsPortType.GetDate(GetDateRequest request) {
            return base.Channel.GetDate(request);
        }

        public System.DateTime GetDate(ParametreSecuriseType GetDateRequest1) {
            GetDateRequest inValue = new GetDateRequest();
            inValue.GetDateRequest1 = GetDateRequest1;
            GetDateResponse retVal = ((EcaaseToolsPortType)(this)).GetDate(inValue);
            return retVal.GetDateResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveEtatTypeResponse EcaaseToolsPortType.SaveEtatType(SaveEtatTypeRequest request) {
            return base.Channel.SaveEtatType(request);
        }

        public EtatType SaveEtatType(SaveEtatRequest SaveEtatRequest) {
            SaveEtatTypeRequest inValue = new SaveEtatTypeRequest();
            inValue.SaveEtatRequest = SaveEtatRequest;
            SaveEtatTypeResponse retVal = ((EcaaseToolsPortType)(this)).SaveEtatType(inValue);
            return retVal.SaveEtatResponse;
        }
    }
}
#pragma warning restore 1591

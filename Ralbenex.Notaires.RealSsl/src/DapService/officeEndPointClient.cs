#pragma warning disable 1591

namespace Ralbenex.Notaires.RealSsl.DapService {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class officeEndPointClient : System.ServiceModel.ClientBase<officeEndPoint>, officeEndPoint {
        
        public officeEndPointClient() {
        }
        
        public officeEndPointClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public officeEndPointClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public officeEndPointClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public officeEndPointClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOfficeCodesCSNResponse officeEndPoint.getOfficeCodesCSN(getOfficeCodesCSNRequest request) {
            return base.Channel.getOfficeCodesCSN(request);
        }
        
        public CodesOffice getOfficeCodesCSN(CodesOfficeRequest CodesOfficeRequest) {
            getOfficeCodesCSNRequest inValue = new getOfficeCodesCSNRequest();
            inValue.CodesOfficeRequest = CodesOfficeRequest;
            getOfficeCodesCSNResponse retVal = ((officeEndPoint)(this)).getOfficeCodesCSN(inValue);
            return retVal.CodesOfficeResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOfficeInfoResponse officeEndPoint.getOfficeInfo(getOfficeInfoRequest request) {
            return base.Channel.getOfficeInfo(request);
        }
        
        public OfficeInfo getOfficeInfo(string OfficeInfoRequest) {
            getOfficeInfoRequest inValue = new getOfficeInfoRequest();
            inValue.OfficeInfoRequest = OfficeInfoRequest;
            getOfficeInfoResponse retVal = ((officeEndPoint)(this)).getOfficeInfo(inValue);
            return retVal.OfficeInfoResponse;
        }
    }
}
#pragma warning restore 1591

namespace Ralbenex.Notaires.RealSsl.MicenRmnService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MicenRmnPortTypeClient : System.ServiceModel.ClientBase<MicenRmnPortType>, MicenRmnPortType {
        
        public MicenRmnPortTypeClient() {
        }
        
        public MicenRmnPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MicenRmnPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MicenRmnPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MicenRmnPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getNotairesResponse MicenRmnPortType.getNotaires(getNotairesRequest request) {
            return base.Channel.getNotaires(request);
        }
        
        public NotaryDesc[] getNotaires(NotaryCriteriaType getNotairesRequest1) {
            getNotairesRequest inValue = new getNotairesRequest();
            inValue.getNotairesRequest1 = getNotairesRequest1;
            getNotairesResponse retVal = ((MicenRmnPortType)(this)).getNotaires(inValue);
            return retVal.getNotairesResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getCollaborateursResponse MicenRmnPortType.getCollaborateurs(getCollaborateursRequest request) {
            return base.Channel.getCollaborateurs(request);
        }
        
        public SacreUserType[] getCollaborateurs(CollaboratorCriteriaType getCollaborateursRequest1) {
            getCollaborateursRequest inValue = new getCollaborateursRequest();
            inValue.getCollaborateursRequest1 = getCollaborateursRequest1;
            getCollaborateursResponse retVal = ((MicenRmnPortType)(this)).getCollaborateurs(inValue);
            return retVal.getCollaborateursResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getUsersByIdResponse MicenRmnPortType.getUsersById(getUsersByIdRequest request) {
            return base.Channel.getUsersById(request);
        }
        
        public SacreUserType[] getUsersById(IdUsersCriteriaType getUsersByIdRequest1) {
            getUsersByIdRequest inValue = new getUsersByIdRequest();
            inValue.getUsersByIdRequest1 = getUsersByIdRequest1;
            getUsersByIdResponse retVal = ((MicenRmnPortType)(this)).getUsersById(inValue);
            return retVal.getUsersByIdResponse1;
        }
    }
}

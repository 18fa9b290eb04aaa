#pragma warning disable 1591

namespace Ralbenex.Notaires.RealSsl.MetierService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class EcaaseMinutierPortTypeClient : System.ServiceModel.ClientBase<EcaaseMinutierPortType>, EcaaseMinutierPortType {

        public EcaaseMinutierPortTypeClient() {
        }

        public EcaaseMinutierPortTypeClient(string endpointConfigurationName) :
            base(endpointConfigurationName) {
        }

        public EcaaseMinutierPortTypeClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public EcaaseMinutierPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public EcaaseMinutierPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PutActeResponse EcaaseMinutierPortType.PutActe(PutActeRequest1 request) {
            return base.Channel.PutActe(request);
        }

        public string PutActe(PutActeRequest PutActeRequest) {
            PutActeRequest1 inValue = new PutActeRequest1();
            inValue.PutActeRequest = PutActeRequest;
            PutActeResponse retVal = ((EcaaseMinutierPortType)(this)).PutActe(inValue);
            return retVal.PutActeResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetActeResponse1 EcaaseMinutierPortType.GetActe(GetActeRequest1 request) {
            return base.Channel.GetActe(request);
        }

        public GetActeResponse GetActe(GetActeRequest GetActeRequest) {
            GetActeRequest1 inValue = new GetActeRequest1();
            inValue.GetActeRequest = GetActeRequest;
            GetActeResponse1 retVal = ((EcaaseMinutierPortType)(this)).GetActe(inValue);
            return retVal.GetActeResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveActeResponse EcaaseMinutierPortType.MoveActe(MoveActeRequest1 request) {
            return base.Channel.MoveActe(request);
        }

        public bool MoveActe(MoveActeRequest MoveActeRequest) {
            MoveActeRequest1 inValue = new MoveActeRequest1();
            inValue.MoveActeRequest = MoveActeRequest;
            MoveActeResponse retVal = ((EcaaseMinutierPortType)(this)).MoveActe(inValue);
            return retVal.MoveActeResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SearchActeResponse1 EcaaseMinutierPortType.SearchActe(SearchActeRequest1 request) {
            return base.Channel.SearchActe(request);
        }

        public SearchActeResponse SearchActe(SearchActeRequest SearchActeRequest) {
            SearchActeRequest1 inValue = new SearchActeRequest1();
            inValue.SearchActeRequest = SearchActeRequest;
            SearchActeResponse1 retVal = ((EcaaseMinutierPortType)(this)).SearchActe(inValue);
            return retVal.SearchActeResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PutMentionResponse EcaaseMinutierPortType.PutMention(PutMentionRequest1 request) {
            return base.Channel.PutMention(request);
        }

        public string PutMention(PutMentionRequest PutMentionRequest) {
            PutMentionRequest1 inValue = new PutMentionRequest1();
            inValue.PutMentionRequest = PutMentionRequest;
            PutMentionResponse retVal = ((EcaaseMinutierPortType)(this)).PutMention(inValue);
            return retVal.PutMentionResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPreuveDepotResponse EcaaseMinutierPortType.GetPreuveDepot(GetPreuveDepotRequest1 request) {
            return base.Channel.GetPreuveDepot(request);
        }

        public string GetPreuveDepot(GetPreuveDepotRequest GetPreuveDepotRequest) {
            GetPreuveDepotRequest1 inValue = new GetPreuveDepotRequest1();
            inValue.GetPreuveDepotRequest = GetPreuveDepotRequest;
            GetPreuveDepotResponse retVal = ((EcaaseMinutierPortType)(this)).GetPreuveDepot(inValue);
            return retVal.GetPreuveDepotResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPreuveSignatureResponse EcaaseMinutierPortType.GetPreuveSignature(GetPreuveSignatureRequest1 request) {
            return base.Channel.GetPreuveSignature(request);
        }

        public string GetPreuveSignature(GetPreuveSignatureRequest GetPreuveSignatureRequest) {
            GetPreuveSignatureRequest1 inValue = new GetPreuveSignatureRequest1();
            inValue.GetPreuveSignatureRequest = GetPreuveSignatureRequest;
            GetPreuveSignatureResponse retVal = ((EcaaseMinutierPortType)(this)).GetPreuveSignature(inValue);
            return retVal.GetPreuveSignatureResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IsChronoOfficeUtiliseResponse EcaaseMinutierPortType.IsChronoOfficeUtilise(IsChronoOfficeUtiliseRequest1 request) {
            return base.Channel.IsChronoOfficeUtilise(request);
        }

        public bool IsChronoOfficeUtilise(IsChronoOfficeUtiliseRequest IsChronoOfficeUtiliseRequest) {
            IsChronoOfficeUtiliseRequest1 inValue = new IsChronoOfficeUtiliseRequest1();
            inValue.IsChronoOfficeUtiliseRequest = IsChronoOfficeUtiliseRequest;
            IsChronoOfficeUtiliseResponse retVal = ((EcaaseMinutierPortType)(this)).IsChronoOfficeUtilise(inValue);
            return retVal.IsChronoOfficeUtiliseResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckPutMentionResponse EcaaseMinutierPortType.CheckPutMention(CheckPutMentionRequest1 request) {
            return base.Channel.CheckPutMention(request);
        }

        public CheckPutMentionResponseType CheckPutMention(CheckPutMentionRequest CheckPutMentionRequest) {
            CheckPutMentionRequest1 inValue = new CheckPutMentionRequest1();
            inValue.CheckPutMentionRequest = CheckPutMentionRequest;
            CheckPutMentionResponse retVal = ((EcaaseMinutierPortType)(this)).CheckPutMention(inValue);
            return retVal.CheckPutMentionResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPoidsMaxActeMentionMoResponse EcaaseMinutierPortType.GetPoidsMaxActeMentionMo(GetPoidsMaxActeMentionMoRequest request) {
            return base.Channel.GetPoidsMaxActeMentionMo(request);
        }

        public int GetPoidsMaxActeMentionMo() {
            GetPoidsMaxActeMentionMoRequest inValue = new GetPoidsMaxActeMentionMoRequest();
            GetPoidsMaxActeMentionMoResponse retVal = ((EcaaseMinutierPortType)(this)).GetPoidsMaxActeMentionMo(inValue);
            return retVal.GetPoidsMaxActeMentionMoResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEtatBlocageResponse EcaaseMinutierPortType.GetEtatBlocage(GetEtatBlocageRequest1 request) {
            return base.Channel.GetEtatBlocage(request);
        }

        public EtatBlocageType GetEtatBlocage(GetEtatBlocageRequest GetEtatBlocageRequest) {
            GetEtatBlocageRequest1 inValue = new GetEtatBlocageRequest1();
            inValue.GetEtatBlocageRequest = GetEtatBlocageRequest;
            GetEtatBlocageResponse retVal = ((EcaaseMinutierPortType)(this)).GetEtatBlocage(inValue);
            return retVal.GetEtatBlocageResponse1;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllActIdsResponse1 EcaaseMinutierPortType.GetAllActIds(GetAllActIdsRequest1 request) {
            return base.Channel.GetAllActIds(request);
        }

        public GetAllActIdsResponse GetAllActIds(GetAllActIdsRequest GetAllActIdsRequest) {
            GetAllActIdsRequest1 inValue = new GetAllActIdsRequest1();
            inValue.GetAllActIdsRequest = GetAllActIdsRequest;
            GetAllActIdsResponse1 retVal = ((EcaaseMinutierPortType)(this)).GetAllActIds(inValue);
            return retVal.GetAllActIdsResponse;
        }
    }
}
#pragma warning restore 1591

namespace Ralbenex.Notaires.RealSsl.IbanRmnService
{
    using System;
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.adsn.fr/notariat/v1.0")]
    public enum AccountEnumType
    {

        office,

        client,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://www.services-adsn.fr/rmn-iban/v1.0", ConfigurationName = "IbanRmnService.IbanRmnPortType")]
    public interface IbanRmnPortType
    {

        [System.ServiceModel.OperationContractAttribute(Action = "urn://#getIban", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        [ServiceKnownType(typeof(AddressType))]
        [FaultContractAttribute(typeof(ErrorMessageType), Action = "urn://#getIban", Name = "errorMessage", Namespace = "http://www.adsn.fr/rmn-iban/v1.0")]
        getIbanResponse1 getIban(getIbanRequest request);
    }
}

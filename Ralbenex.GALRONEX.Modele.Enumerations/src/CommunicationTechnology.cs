using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Members are exchanged by name. Http is 0, the default value.
    /// </summary>
    [DataContract]
    public enum CommunicationTechnology
    {
        [EnumMember] Http,
        [EnumMember] Tcp,
        /// <summary>No channel chosen: WCFConnecteur posts JSON to the contract's routes (HttpPostJson), as REST does.</summary>
        [EnumMember] Auto,
        /// <summary>JSON over HTTP to the contract's WebInvoke routes (WebRequestHelper), under the names the connecteur's files give it; the value of Auto.</summary>
        [EnumMember] REST = Auto,
        Rest = REST, REST_json = REST, WEB = REST, WebRequest = REST, ForcageSerialisation = REST, WCFStandard = REST,
        /// <summary>SOAP through the generated SignatureContractClient, under the names the connecteur's files give it.</summary>
        [EnumMember] WCF,
        Wcf = WCF, SOAP = WCF, LANWCFCustomData = WCF, Microsoft = WCF
    }
}

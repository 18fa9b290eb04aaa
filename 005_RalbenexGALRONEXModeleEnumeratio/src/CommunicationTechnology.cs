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
        [EnumMember] Tcp
    }
}

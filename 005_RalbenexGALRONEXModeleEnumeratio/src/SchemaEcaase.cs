using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Implicit values: EcaaseV4 is 0 and thus the default; EcaaseV1 is 1.
    /// </summary>
    [DataContract()]
    public enum SchemaEcaase
    {
        [EnumMember()]
        EcaaseV4,
        [EnumMember()]
        EcaaseV1
    }
}

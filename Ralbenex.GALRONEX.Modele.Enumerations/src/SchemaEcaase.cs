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
        EcaaseV1,
        // The recueil of a participant notary in the format after V4, which the flux facades (003)
        // accept and leave unread.
        [EnumMember()]
        EcaaseV500 = 4,
        // The names the flux facades (003) use for the two format versions.
        XmlMinuteV4 = EcaaseV4,
        XmlMinuteV1 = EcaaseV1,
        ActEnEntreprise = EcaaseV4,
        Ea2014 = EcaaseV1,
        EcaaseV400 = EcaaseV4,
        // Used by the business core (001): a flux read with no schema.
        [EnumMember] Ignoré = 5
    }
}

/*
 * Kinds of local base folder, numbered 1 to 6. No member is 0, so a field left at its default
 * matches no name, and the data contract serializer rejects that value.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract()]
    public enum RepertoireBaseLocaleType
    {
        [EnumMember()]
        Micen = 1,
        [EnumMember()]
        SSP = 2,
        [EnumMember()]
        LiasseActeSSP = 3,
        [EnumMember()]
        ActeSSP = 4,
        [EnumMember()]
        AnnexeSSP = 5,
        [EnumMember()]
        MentionManuscriteSSP = 6,
    }
}

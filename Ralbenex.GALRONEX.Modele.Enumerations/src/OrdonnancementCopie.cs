using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Numbering starts at 4, so the default value 0 of this type matches no member.
    /// </summary>
    [DataContract()]
    public enum OrdonnancementCopie
    {
        [EnumMember()]
        ActeAnnexesMentionsMentionConformiteNotes = 4,
        [EnumMember()]
        ActeMentionsAnnexesMentionConformiteNotes = 5,
        [EnumMember()]
        ActeMentionsMentionConformiteAnnexesNotes = 6,
        // The short names the copy builder (009) uses for the same orders.
        MABNAA = ActeAnnexesMentionsMentionConformiteNotes,
        MAANBN = ActeMentionsAnnexesMentionConformiteNotes,
        MABCAN = ActeMentionsMentionConformiteAnnexesNotes,
        // The simple copy's order (ProjetSignature, 001).
        [EnumMember()] CopieSimple = 7
    }
}

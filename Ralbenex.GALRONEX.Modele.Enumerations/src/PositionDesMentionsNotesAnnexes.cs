using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract()]
    public enum PositionDesMentionsNotesAnnexes
    {
        /// <summary>
        /// Implicit values: MentionsAnnexesNotes is 0, AnnexesMentionsNotes is 1.
        /// </summary>
        [EnumMember()]
        MentionsAnnexesNotes,
        [EnumMember()]
        AnnexesMentionsNotes,
        // The names the copy builder (009) uses for the same positions.
        AVANTLESANNEXES = MentionsAnnexesNotes,
        APRESLESANNEXES = AnnexesMentionsNotes,
        // Name ProjetSignature (001) uses.
        EnAnnexe = AnnexesMentionsNotes
    }
}

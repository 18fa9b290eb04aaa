/*
 * Order in which an SSP copy assembles its parts. The two values differ only in whether the
 * recueil follows the deed directly or starts a new page after the handwritten mentions.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract()]
    public enum OrdreElementsCopiesSSP
    {
        [Description("Acte + Recueil + Mentions manuscrites + Annexes (recueil à la suite de l'acte)"), EnumMember]
        ActeRecueilMentionsAnnexes = 0,
        [Description("Acte + Mentions manuscrites + Recueil + Annexes (recueil nouvelle page)"), EnumMember]
        ActeMentionsRecueilAnnexes = 1,
    }
}

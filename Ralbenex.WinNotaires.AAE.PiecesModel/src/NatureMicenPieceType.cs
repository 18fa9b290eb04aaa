/*
 * Kinds of Micen piece, numbered from 1, so a default zero value matches no member.
 */
using System.ComponentModel;

namespace Ralbenex.WinNotaires.AAE.PiecesModel
{
    public enum NatureMicenPieceType
    {
        [Description("Copie simple avec annexes")]
        CopieSimpleAvecAnnexes = 1,
        [Description("Copie simple sans annexe")]
        CopieSimpleSansAnnexe = 2,
        [Description("Annexe Micen")]
        AnnexeMicen = 3

    }
}

/*
 * List of MicenPiece with no members beyond those of List.
 */
using System.Collections.Generic;

namespace Ralbenex.WinNotaires.AAE.PiecesModel
{
    public class MicenPieces : List<MicenPiece>
    {
        public MicenPieces()
        { }
    }
}

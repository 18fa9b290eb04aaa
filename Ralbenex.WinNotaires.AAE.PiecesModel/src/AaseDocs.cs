/*
 * List of AaseDoc with no members beyond those of List.
 */
using System.Collections.Generic;

namespace Ralbenex.WinNotaires.AAE.PiecesModel
{
    public class AaseDocs : List<AaseDoc>
    {
        public AaseDocs()
        { }
    }
}

/*
 * Extends a dossier so it can list its pieces. It passes the three optional filters on to
 * Pieces.FromDossier and yields the results lazily, so nothing is fetched until the caller
 * enumerates.
 */
using System.Collections.Generic;
using ZalsaRen.WinNotaires.Business;
using static Ralbenex.WinNotaires.Data.WinnotTools;

namespace Ralbenex.WinNotaires.Business.Pieces
{
    public static class DossierExtension
    {
        public static IEnumerable<Piece> GetPieces(this Dossier dossier, List<EnumPieceType> pieceTypes = null, List<WinnotDocumentType> winnotDocumentTypes = null, List<CodeDocument> docaActsAExclure = null)
        {
            foreach (var piece in  Pieces.FromDossier(dossier, pieceTypes,winnotDocumentTypes,docaActsAExclure))
                yield return piece;
        }
    }
}

/*
 * Turns a set of AASE documents into Pieces by taking every Micen piece of every document. Each
 * piece is tagged as a Micen document from file activity and carries its parent's title. Pieces
 * that convert to null are skipped. The iterator is lazy, so the conversion runs again on each
 * enumeration.
 */
using System.Collections.Generic;
using Ralbenex.WinNotaires.AAE.PiecesModel;

namespace Ralbenex.WinNotaires.Business.Pieces
{
    public static class AaseDocsExtension
    {
        public static IEnumerable<Piece> ToPieces(this AaseDocs aaseDocs)
        {
            foreach (var aaseDoc in aaseDocs)
            {
                foreach (var micenPiece in aaseDoc.MicenPieces)
                {
                    var piece = micenPiece.ToPiece(EnumPieceType.DocumentMicen, EnumPieceSource.ActiviteDossier, aaseDoc.Titre);
                    if (piece != null)
                        yield return piece;
                }
            }
        }
    }
}

/*
 * Turns the GED entries of a collection into pieces: each entry's GED id is resolved to a GED
 * document, which is wrapped as a Piece with the GED source, and entries whose document cannot be
 * found are skipped.
 */
using System.Collections.Generic;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.WinNotaires.Business.Ged;
using ZalsaRen.WinNotaires.Common.Tables.Idem;
using Ralbenex.WinNotaires.Business.Ged.QuavodexGedX;
using ZalsaRen.WinNotaires.Common.Tables;

namespace Ralbenex.WinNotaires.Business.Pieces
{
    public static class DocGedCollectionExtension
    {
        public static IEnumerable<Piece> ToPieces(this DocgedCollection docGedCollection, EnumPieceType? pieceType, string informations = null)
        {
            foreach (Docged docged in docGedCollection)
            {
                // ToPiece is an extension method, so a null from GetGedDocument still reaches it
                // and comes back as null, which the check below drops.
                Piece piece = GedDocument.GetGedDocument(docged.Gedid).ToPiece(pieceType, informations);
                if (piece != null)
                {
                    yield return piece;
                }
            }
        }

        private static Piece ToPiece(this GedDocument gedDocument, EnumPieceType? pieceType, string informations = null)
        {
            if (gedDocument == null)
                return null; 

            // Callers must pass a non-null pieceType, since its Value is read here.
            return new Piece(gedDocument, pieceType.Value, EnumPieceSource.Ged, informations);
        }
    }
}

/*
 * Turns message attachments into Pieces of type MailPJ from file activity. Attachments that
 * convert to null are skipped. Enumeration is lazy and repeats the conversion on each pass.
 */
using System.Collections.Generic;
using Ralbenex.WinNotaires.Mail.Data;

namespace Ralbenex.WinNotaires.Business.Pieces
{
    public static class MessagePieceExtension
    {
        public static IEnumerable<Piece> ToPieces(this List<MessagePiece> messagePieces)
        {
            foreach (var messagePiece in messagePieces)
            {
                var piece = messagePiece.ToPiece(EnumPieceType.MailPJ, EnumPieceSource.ActiviteDossier);
                if (piece != null)
                    yield return piece;
            }
        }
    }
}

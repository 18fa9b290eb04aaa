/*
 * Builds a Piece from any document container: the piece type is either given by the caller or
 * inferred from the container's runtime type, and containers that are null or end up with no type
 * are skipped. The overloads chain down to the four-argument ToPiece, and the collection version
 * calls it once per item.
 */
using System.Collections.Generic;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.WinNotaires.Teleactes.Business;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Business.Ged.QuavodexGedX;
using Ralbenex.WinNotaires.AAE.PiecesModel;
using Ralbenex.WinNotaires.Business.Ged;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using Ralbenex.WinNotaires.Mail.Data;

namespace Ralbenex.WinNotaires.Business.Pieces
{
    public static class iWinnotDocumentContainerExtension
    {
        /// <summary>
        /// A null list yields nothing, and containers that give no piece are left out rather than
        /// returned as null; items are converted only as the caller enumerates.
        /// </summary>
        public static IEnumerable<Piece> ToPieces(this IEnumerable<IWinnotDocumentContainer> winnotDocList, EnumPieceSource piecesSource)
        {
            if (winnotDocList != null)
            {
                foreach (IWinnotDocumentContainer winnotDoc in winnotDocList)
                {
                    Piece piece = winnotDoc.ToPiece(piecesSource);
                    if (piece != null)
                    {
                        yield return piece;
                    }
                }
            }
        }

        public static Piece ToPiece(this IWinnotDocumentContainer winnotDoc, EnumPieceSource piecesSource)
        {
            return winnotDoc.ToPiece(null, piecesSource);
        }

        public static Piece ToPiece(this IWinnotDocumentContainer winnotDoc, EnumPieceType? typePiece, EnumPieceSource piecesSource)
        {
            return winnotDoc.ToPiece(typePiece, piecesSource, null);
        }

        public static Piece ToPiece(this IWinnotDocumentContainer winnotDoc, EnumPieceType? typePiece, EnumPieceSource piecesSource, string informations)
        {
            if (winnotDoc == null)
                return null;

            // A type given by the caller wins; only when none is given is it inferred, so a caller
            // can set any type on any container.
            if (typePiece == null)
                typePiece = winnotDoc.GetTypePiece();

            if (typePiece == null)
                return null;

            return new Piece(winnotDoc, typePiece.Value, piecesSource, informations);
        }

        /// <summary>
        /// Checks run in order and the first match wins; a DocaAct takes its type from its document
        /// code, and anything not recognised becomes Autre rather than null.
        /// </summary>
        public static EnumPieceType? GetTypePiece(this IWinnotDocumentContainer winnotDoc)
        {
            if (winnotDoc is Acte)
                return EnumPieceType.Acte;

            if (winnotDoc is DocaAct)
                return (winnotDoc as DocaAct).GetPieceType();

            if (winnotDoc is GedDocument || winnotDoc is GedOnlineDocumentWrapper)
                return EnumPieceType.Ged;

            if (winnotDoc is MessagePiece)
                return EnumPieceType.MailPJ;

            if (winnotDoc is MicenPiece)
                return EnumPieceType.DocumentMicen;

            return EnumPieceType.Autre;
        }
    }
}

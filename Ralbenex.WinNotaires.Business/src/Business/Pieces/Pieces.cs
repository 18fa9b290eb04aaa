/*
 * Builds Piece objects from the stores linked to a dossier, acte, bien or client. FromDossier is a
 * lazy iterator that walks five sources in a fixed order: actes, docaActs, GED documents, mail
 * attachments, then Micen documents. Each source is queried only when enumeration reaches it, so a
 * caller that stops early never touches the later sources. A null filter list means no filtering
 * on that criterion. The acte, bien and client methods read only GED documents and drop null
 * conversions.
 */
using Ralbenex.WinNotaires.AAE.PiecesController;
using Ralbenex.WinNotaires.AAE.PiecesModel;
using static Ralbenex.WinNotaires.Data.WinnotTools;
using Ralbenex.WinNotaires.Mail.Data;
using ZalsaRen.WinNotaires.Business;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Ralbenex.WinNotaires.Business.Pieces
{
    /// <summary>
    /// Factory d'accès aux pièces liées aux dossiers, actes, AAE, clients...
    /// </summary>
    public class Pieces
    {
        /// <summary>
        /// Results come out grouped by source, in the order of the regions below. For example,
        /// pieceTypes [Ged] with null winnotDocumentTypes yields GED pieces plus whatever docaActs
        /// ToPieces keeps for that list, and no actes, attachments or Micen documents.
        /// </summary>
        public static IEnumerable<Piece> FromDossier(Dossier dossier, List<EnumPieceType> pieceTypes = null, List<WinnotDocumentType> winnotDocumentTypes = null, List<CodeDocument> docaActsAExclure = null)
        {
            #region Récupération des actes

            if (pieceTypes == null || pieceTypes.Contains(EnumPieceType.Acte))
            {
                // Actes whose Desc is empty or only whitespace are skipped; the rest are wrapped
                // as document containers with ActiviteDossier as their source.
                foreach (var acte in dossier.Actes.Where(a => a.Desc.Trim() != String.Empty).Cast<IWinnotDocumentContainer>())
                {
                    var piece = new Piece(acte, EnumPieceType.Acte, EnumPieceSource.ActiviteDossier, null);
                    if (winnotDocumentTypes == null || winnotDocumentTypes.Contains(piece.DocumentType))
                    {
                       yield return piece;
                    }
                }
            }

            #endregion

            #region Récupération des docaActs

            // Unlike the other regions, this one makes no pieceTypes check itself: the list and
            // the exclusion codes go to ToPieces, which decides which docaActs become pieces.
            foreach (var piece in DocaActCollection.GetFromDossier(dossier.Num).ToPieces(pieceTypes, docaActsAExclure))
            {
                // Conversions can yield null, so this region and the ones after it skip nulls
                // before applying the document-type filter.
                if (piece == null) continue;
                if (winnotDocumentTypes == null || winnotDocumentTypes.Contains(piece.DocumentType))
                {
                    yield return piece;
                }
            }

            #endregion

            #region Récupération des GEDDocument du dossier

            if (pieceTypes == null || pieceTypes.Contains(EnumPieceType.Ged))
            {
                foreach (var piece in Piece.GetGedDocumentsFromDossier(dossier.Num).ToPieces(EnumPieceSource.Ged))
                {
                    if (piece == null) continue;
                    if (winnotDocumentTypes == null || winnotDocumentTypes.Contains(piece.DocumentType))
                    {
                        yield return piece;
                    }
                }

            }

            #endregion

            #region Récupération des pièces jointes

            if (pieceTypes == null || pieceTypes.Contains(EnumPieceType.MailPJ))
            {
                // The attachments of every message in the dossier are flattened into one list,
                // keeping only MessagePiece entries, before they are converted.
                var messagePieces = MessageCollection.GetListeDesMessageFromNumeroDossier(dossier.Num)
                                                        .SelectMany(o => o.MessagesPieces.OfType<MessagePiece>())
                                                        .ToList();

                foreach (var piece in messagePieces.ToPieces())
                {
                    if (piece == null) continue;
                    if (winnotDocumentTypes == null || winnotDocumentTypes.Contains(piece.DocumentType))
                    {
                        yield return piece;
                    }
                }
            }

            #endregion

            #region Documents Micen

            if (pieceTypes == null || pieceTypes.Contains(EnumPieceType.DocumentMicen))
            {
                var docs = AaseDocsFactory.GetFromDossier(dossier.Num);

                foreach (var piece in docs.ToPieces())
                {
                    if (piece == null) continue;
                    if (winnotDocumentTypes == null || winnotDocumentTypes.Contains(piece.DocumentType))
                    {
                        yield return piece;
                    }
                }
            }

            #endregion

        }

        public static IEnumerable<Piece> FromActe(Acte acte)
        {
            // Takes the GED documents linked to the acte number; unlike FromDossier, this method
            // accepts no type filters.
            foreach (var piece in Piece.GetGedDocumentsFromActe(acte.Num).ToPieces(EnumPieceSource.Ged))
            {
                if (piece == null) continue;
                yield return piece;
            }
        }
        
        public static IEnumerable<Piece> FromBien(decimal numeroBien)
        {
            foreach (var piece in Piece.GetGedDocumentsFromBien(numeroBien).ToPieces(EnumPieceSource.Ged))
            {
                if (piece == null) continue;
                yield return piece;
            }
        }

        public static IEnumerable<Piece> FromClient(decimal numeroClient)
        {
            foreach (var piece in Piece.GetGedDocumentsFromClient(numeroClient).ToPieces(EnumPieceSource.Ged))
            {
                if (piece == null) continue;
                yield return piece;
            }
        }

        public void FromAge()
        {
        }
    }
}

/*
 * Wraps a WINnotaires piece as the connector's generic document. The factory reads three things
 * from the piece: its unique id, its display name and its piece type. It maps the type onto
 * TypeDocument and keeps the given parent as is. The only constructor is private and every setter
 * is private, so each instance is fixed once built.
 */
using Ralbenex.Connecteur.Plugin.Core;
using Ralbenex.WinNotaires.Business.Pieces;

namespace Ralbenex.Connecteur.WinNotaires.Plugin.Business
{
    /// <summary>
    /// Implémentation de IGenericDocument : une pièce WINnotaires, son identifiant unique
    /// (Piece.GetUniqueId, relu par Piece.GetPieceFromUniqueId) comme Identifiant.
    /// </summary>
    public class Document : IBaseObject, IGenericDocument
    {
        public string Identifiant { get; private set; }

        public string Intitule { get; private set; }

        public TypeDocument TypeDocument { get; private set; }

        public IParent Parent { get; private set; }

        private Document(string identifiant, string intitule, TypeDocument typeDocument, IParent parent)
        {
            Identifiant = identifiant;
            Intitule = intitule;
            TypeDocument = typeDocument;
            Parent = parent;
        }

        public override string ToString()
        {
            // Id and title are joined by one space, and a null part formats as empty; for example,
            // a null title gives the id followed by a trailing space.
            return string.Format("{0} {1}", Identifiant, Intitule);
        }

        public static IGenericDocument GetDocumentFromDocumentWinnot(Piece piece, IParent parent)
        {
            // The parent is stored exactly as passed, with no null check.
            return new Document(piece.GetUniqueId(), piece.DocumentDisplayName, GetTypeDocument(piece.PieceType), parent);
        }

        private static TypeDocument GetTypeDocument(EnumPieceType pieceType)
        {
            switch (pieceType)
            {
                case EnumPieceType.Acte:
                    return TypeDocument.Acte;
                case EnumPieceType.Courrier:
                    return TypeDocument.Courrier;
                case EnumPieceType.Formulaire:
                // Both form kinds collapse into the single Formulaire value.
                case EnumPieceType.Formulaire2048:
                    return TypeDocument.Formulaire;
                case EnumPieceType.DocumentMicen:
                    return TypeDocument.Micen;
                case EnumPieceType.ImportSrc:
                    return TypeDocument.ImportSrc;
                // Any piece type not listed above maps to Autre instead of failing.
                default:
                    return TypeDocument.Autre;
            }
        }
    }
}

// TEMPORARY (not part of the build): placeholders to reveal body errors.
namespace Ralbenex.WinNotaires.Business.Pieces {
  public class Piece { public static Piece GetPieceFromUniqueId(string s)=>null; public static System.Collections.Generic.IEnumerable<IWinnotDocumentContainer> GetGedDocumentsFromDossier(decimal d)=>null; public decimal? WinnotDocNum; public EnumPieceType PieceType; public string DocumentType, DocumentDisplayName; public Piece ToPiece(EnumPieceType t)=>null; }
  public interface IWinnotDocumentContainer { string DocumentType {get;} string DocumentDisplayName {get;} }
  public static class X { public static Piece ToPiece(this IWinnotDocumentContainer c)=>null; }
  public static class Pieces { public static System.Collections.Generic.List<Piece> FromDossier(object o)=>null; public static System.Collections.Generic.List<Piece> FromBien(decimal o)=>null; public static System.Collections.Generic.List<Piece> FromActe(object o)=>null; public static System.Collections.Generic.List<Piece> FromClient(decimal o)=>null; }
  public enum EnumPieceType { Acte, Courrier, Formulaire, Formulaire2048, DocumentMicen, ImportSrc, MailDossier }
}
namespace Ralbenex.WinNotaires.Business.Ged.QuavodexGedX { public class Q{} }
namespace ZalsaRen.WinNotaires.Business { public class DocaActCollection : System.Collections.Generic.List<DocaAct> {} }

/*
 * Stores the attachments of mail messages as rows of MESPIECE and presents each one as an office
 * document. A row holds the message number, the shown name and the full path of the stored file,
 * while the document members read dates and content from that file on disk. A new attachment takes
 * its number from the NUMERO counter in its constructor. Rows read back use the parameterless
 * constructor, and Open then fills the fields through DBExchange. MessagePieceCollection loads the
 * attachments of one message by filtering on MES_NUM.
 */
namespace Ralbenex.WinNotaires.Mail.Data
{
  using Ralbenex.Common.Data;
  using Ralbenex.WinNotaires.Data;
  using WinnotTools = Ralbenex.WinNotaires.Data.WinnotTools;

  /// <summary>
  /// Pièce jointe d'un message: table MESPIECE (nom affiché et chemin du fichier extrait).
  /// </summary>
  public class MessagePiece : DatabaseItem, ZalsaRen.WinNotaires.Business.IWinnotDocumentContainer
  {
    private decimal _mpi_num;
    private decimal _mes_num;
    private string _mpi_nom;
    private string _mpi_rep;
    private string _mpi_idsrc;

    /// <summary>Used when rows are read.</summary>
    public MessagePiece()
      : base(WinnotDB.Connection)
    {
    }

    /// <summary>New attachment of the message numbered <paramref name="numeroMessage"/>; its number is taken at once.</summary>
    public MessagePiece(decimal numeroMessage)
      : base(WinnotDB.Connection)
    {
      this._mes_num = numeroMessage;
      // The number is taken at construction, so each new MessagePiece(n) uses up one counter value
      // even when the row is never saved.
      this._mpi_num = WinnotTools.GetID(WinnotTools.NomObjet.MessagePiece);
    }

    protected override void DBExchange(FieldExchange fex)
    {
      // MPI_NUM is the key that Open(numero) in GetMessagePiece looks up.
      this.DB_PrimaryKey(fex, "MPI_NUM");
      this.DB_Decimal(fex, "MPI_NUM", ref this._mpi_num);
      this.DB_Decimal(fex, "MES_NUM", ref this._mes_num);
      this.DB_String(fex, "MPI_NOM", ref this._mpi_nom, 254, true);
      // The path column is TEXT in the MySQL schema of MailTables, unlike the 254-character name.
      this.DB_String(fex, "MPI_REP", ref this._mpi_rep, -1, true);
      this.DB_String(fex, "MPI_IDSRC", ref this._mpi_idsrc, 254, true);
    }

    protected override string DBTable(DatabaseCriteria criteria)
    {
      return "MESPIECE";
    }

    public decimal Numero { get { return this._mpi_num; } }

    public decimal NumeroMessage
    {
      get { return this._mes_num; }
      set { this._mes_num = value; this.NotifyPropertyChanged("NumeroMessage"); }
    }

    public string Nom
    {
      get { return this._mpi_nom; }
      set { this._mpi_nom = value; this.NotifyPropertyChanged("Nom"); }
    }

    /// <summary>Full path of the stored file.</summary>
    public string Repertoire
    {
      get { return this._mpi_rep; }
      set { this._mpi_rep = value; this.NotifyPropertyChanged("Repertoire"); }
    }

    /// <summary>The attachment's identifier in the source software it came from (SRC exchange).</summary>
    public string IdSrc
    {
      get { return this._mpi_idsrc; }
      set { this._mpi_idsrc = value; this.NotifyPropertyChanged("IdSrc"); }
    }

    /// <summary>The attachment numbered <paramref name="numero"/>, or null.</summary>
    public static MessagePiece GetMessagePiece(decimal numero)
    {
      var piece = new MessagePiece();
      return piece.Open(numero) ? piece : null;
    }

    /// <summary>Last change of the stored file (its write time).</summary>
    public System.DateTime DateModification
    {
      // Gives MinValue when the path is null or the file no longer exists; the setter then does
      // nothing.
      get { return System.IO.File.Exists(this._mpi_rep) ? System.IO.File.GetLastWriteTime(this._mpi_rep) : System.DateTime.MinValue; }
      set { if (System.IO.File.Exists(this._mpi_rep)) System.IO.File.SetLastWriteTime(this._mpi_rep, value); }
    }

    public string DocumentFilename { get { return System.IO.Path.GetFileName(this._mpi_rep ?? string.Empty); } }
    public string DocumentDisplayName { get { return this._mpi_nom; } }
    public string DocumentCategory { get { return "Pièces jointes"; } }
    public ZalsaRen.WinNotaires.Business.WinnotDocumentType DocumentType
    {
      get
      {
        // The type comes from the extension of the shown name, not of the stored path: "acte.PDF"
        // gives ".pdf" and so PdfDocument, and a name with no extension gives
        // DiversDocumentExternes.
        switch (System.IO.Path.GetExtension(this._mpi_nom ?? string.Empty).ToLowerInvariant())
        {
          case ".doc": case ".docx": case ".rtf": return ZalsaRen.WinNotaires.Business.WinnotDocumentType.WordDocument;
          case ".pdf": return ZalsaRen.WinNotaires.Business.WinnotDocumentType.PdfDocument;
          case ".xls": case ".xlsx": return ZalsaRen.WinNotaires.Business.WinnotDocumentType.ExcelDocument;
          case ".xml": return ZalsaRen.WinNotaires.Business.WinnotDocumentType.XmlDocument;
          default: return ZalsaRen.WinNotaires.Business.WinnotDocumentType.DiversDocumentExternes;
        }
      }
    }
    public System.DateTime DateCreation { get { return System.IO.File.Exists(this._mpi_rep) ? System.IO.File.GetCreationTime(this._mpi_rep) : System.DateTime.MinValue; } }
    public string LibelleEtat { get { return string.Empty; } }
    public int ImageIndex { get { return 50; } }

    /// <summary>Copies the stored file into the temporary folder under its shown name; null when it is missing.</summary>
    public string ExtractDocument()
    {
      if (!System.IO.File.Exists(this._mpi_rep))
        return null;
      // The copy is named after the shown name, and after the stored file's name only when the
      // shown name is null. An existing file of that name in the temporary folder is overwritten.
      string copie = System.IO.Path.Combine(ParametresIni.RepertoireTemporaire, this._mpi_nom ?? this.DocumentFilename);
      System.IO.File.Copy(this._mpi_rep, copie, true);
      return copie;
    }

    public bool SaveDocument(string filename)
    {
      // Nothing is copied when the source file is missing or no stored path is set. Otherwise the
      // stored file is overwritten in place, and the row itself is left unchanged.
      if (string.IsNullOrEmpty(filename) || !System.IO.File.Exists(filename) || string.IsNullOrEmpty(this._mpi_rep))
        return false;
      System.IO.File.Copy(filename, this._mpi_rep, true);
      return true;
    }
  }

  /// <summary>Pièces jointes d'un message.</summary>
  public class MessagePieceCollection : DatabaseCollection<MessagePiece>
  {
    /// <summary>The attachments stored for the message (empty for a message not yet numbered).</summary>
    public static MessagePieceCollection FromMessage(Message message)
    {
      var collection = new MessagePieceCollection();
      // A null message, or one not yet numbered, gets an empty collection without a database
      // query.
      if (message == null || message.Numero <= 0)
      {
        return collection;
      }

      var critere = new DatabaseCriteria(CriteriaOptimizeMode.MultipleResults);
      critere.AddFilter("MES_NUM", message.Numero);
      // When the open fails, a fresh empty collection is returned instead of the one the failed
      // open may have partly filled.
      return collection.Open(critere) ? collection : new MessagePieceCollection();
    }
  }
}

namespace Ralbenex.WinNotaires.Mail.Data
{
  using Ralbenex.Common.Data;
  using Ralbenex.WinNotaires.Data;
  using WinnotTools = Ralbenex.WinNotaires.Data.WinnotTools;

  /// <summary>
  /// Pièce jointe d'un message: table MESPIECE (nom affiché et chemin du fichier extrait).
  /// </summary>
  public class MessagePiece : DatabaseItem
  {
    private decimal _mpi_num;
    private decimal _mes_num;
    private string _mpi_nom;
    private string _mpi_rep;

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
      this._mpi_num = WinnotTools.GetID(WinnotTools.NomObjet.MessagePiece);
    }

    protected override void DBExchange(FieldExchange fex)
    {
      this.DB_PrimaryKey(fex, "MPI_NUM");
      this.DB_Decimal(fex, "MPI_NUM", ref this._mpi_num);
      this.DB_Decimal(fex, "MES_NUM", ref this._mes_num);
      this.DB_String(fex, "MPI_NOM", ref this._mpi_nom, 254, true);
      this.DB_String(fex, "MPI_REP", ref this._mpi_rep, -1, true);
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
  }

  /// <summary>Pièces jointes d'un message.</summary>
  public class MessagePieceCollection : DatabaseCollection<MessagePiece>
  {
    /// <summary>The attachments stored for the message (empty for a message not yet numbered).</summary>
    public static MessagePieceCollection FromMessage(Message message)
    {
      var collection = new MessagePieceCollection();
      if (message == null || message.Numero <= 0)
      {
        return collection;
      }

      var critere = new DatabaseCriteria(CriteriaOptimizeMode.MultipleResults);
      critere.AddFilter("MES_NUM", message.Numero);
      return collection.Open(critere) ? collection : new MessagePieceCollection();
    }
  }
}

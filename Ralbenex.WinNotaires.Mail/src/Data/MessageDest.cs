/*
 * Maps one row of the MESDEST table, the sender or a recipient of a stored message, linked to that
 * message by MES_NUM and sorted by MDE_CAT. DBExchange binds each field to its column for both
 * reading and writing. MessageDestCollection loads every row of one message.
 */
namespace Ralbenex.WinNotaires.Mail.Data
{
  using Ralbenex.Common.Data;
  using Ralbenex.WinNotaires.Data;
  using WinnotTools = Ralbenex.WinNotaires.Data.WinnotTools;

  /// <summary>
  /// Destinataire (ou expéditeur) d'un message: table MESDEST. Catégorie 0 expéditeur, 1 à, 2 cc, 3 cci.
  /// </summary>
  public class MessageDest : DatabaseItem
  {
    private decimal _mde_num;
    private decimal _mes_num;
    private string _mde_email;
    private string _mde_nom;
    private decimal _mde_cat;

    /// <summary>Used when rows are read.</summary>
    public MessageDest()
      : base(WinnotDB.Connection)
    {
    }

    /// <summary>New recipient of the message numbered <paramref name="numeroMessage"/>; its number is taken at once.</summary>
    public MessageDest(decimal numeroMessage)
      : base(WinnotDB.Connection)
    {
      this._mes_num = numeroMessage;
      // Takes the next identifier at construction, so each new instance uses a number even if it
      // is never saved.
      this._mde_num = WinnotTools.GetID(WinnotTools.NomObjet.MessageDest);
    }

    protected override void DBExchange(FieldExchange fex)
    {
      // MDE_NUM is the key used to find and update the row.
      this.DB_PrimaryKey(fex, "MDE_NUM");
      this.DB_Decimal(fex, "MDE_NUM", ref this._mde_num);
      this.DB_Decimal(fex, "MES_NUM", ref this._mes_num);
      // Address and name are bound with a 254-character width.
      this.DB_String(fex, "MDE_EMAIL", ref this._mde_email, 254, true);
      this.DB_String(fex, "MDE_NOM", ref this._mde_nom, 254, true);
      this.DB_Decimal(fex, "MDE_CAT", ref this._mde_cat);
    }

    protected override string DBTable(DatabaseCriteria criteria)
    {
      return "MESDEST";
    }

    public decimal Numero { get { return this._mde_num; } }

    public decimal NumeroMessage
    {
      get { return this._mes_num; }
      set { this._mes_num = value; this.NotifyPropertyChanged("NumeroMessage"); }
    }

    public string EMail
    {
      get { return this._mde_email; }
      set { this._mde_email = value; this.NotifyPropertyChanged("EMail"); }
    }

    public string Nom
    {
      get { return this._mde_nom; }
      set { this._mde_nom = value; this.NotifyPropertyChanged("Nom"); }
    }

    public decimal Categorie
    {
      get { return this._mde_cat; }
      set { this._mde_cat = value; this.NotifyPropertyChanged("Categorie"); }
    }
  }

  /// <summary>Destinataires d'un message.</summary>
  public class MessageDestCollection : DatabaseCollection<MessageDest>
  {
    /// <summary>The recipients stored for the message (empty for a message not yet numbered).</summary>
    public static MessageDestCollection FromMessage(Message message)
    {
      var collection = new MessageDestCollection();
      // A null message or one without a positive number has no rows yet, so no query is run.
      if (message == null || message.Numero <= 0)
      {
        return collection;
      }

      var critere = new DatabaseCriteria(CriteriaOptimizeMode.MultipleResults);
      critere.AddFilter("MES_NUM", message.Numero);
      // A failed load returns a fresh empty collection rather than one that may be partly filled.
      return collection.Open(critere) ? collection : new MessageDestCollection();
    }
  }
}

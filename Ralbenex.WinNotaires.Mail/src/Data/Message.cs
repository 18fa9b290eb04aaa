namespace Ralbenex.WinNotaires.Mail.Data
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Text;
  using System.Text.RegularExpressions;

  using Ralbenex.Common.Data;
  using Ralbenex.Common.DataAccess;
  using Ralbenex.WinNotaires.Data;
  using ZalsaRen.Common;
  using ZalsaRen.Common.Extensions;
  using ZalsaRen.Common.Mapi;
  using Ralbenex.WinNotaires.Mail.Helpers;
  using WinnotTools = Ralbenex.WinNotaires.Data.WinnotTools;
  using ParametresEtude = Ralbenex.WinNotaires.Data.ParametresEtude;

  /// <summary>
  /// Gestion d'un objet message
  /// </summary>
  public class Message : DatabaseItem
  {
    /// <summary>
    /// Numéro du message
    /// </summary>
    private decimal _mes_num;

    /// <summary>
    /// Corps du message
    /// </summary>
    [Obsolete("Ne plus utiliser, maintenat le corps est stocké dans un fichier txt")]
    private string _mes_corpsObsolete = string.Empty;

    /// <summary>
    /// Sujet du message
    /// </summary>
    private string _mes_sujet;

    /// <summary>
    /// Date
    /// </summary>
    private DateTime _mes_date;

    /// <summary>
    /// Numéro de registre mapi
    /// </summary>
    private string _msg_syncId;

    /// <summary>
    /// Heure
    /// </summary>
    private string _mes_heure;

    /// <summary>
    /// Priorité
    /// </summary>
    private decimal _mes_priori;

    /// <summary>
    /// Accuse de réception
    /// </summary>
    private decimal _mes_accuse;

    /// <summary>
    /// Categorie
    /// </summary>
    private decimal _mes_cat;

    /// <summary>
    /// Parent
    /// </summary>
    private decimal _mes_parent;

    /// <summary>
    /// Message encodé en base 64
    /// </summary>
    private bool _mes_base64;

    /// <summary>
    /// Numero du dossier
    /// </summary>
    private decimal _dos_num;

    #region Ralbenex.Common.Data.DatabaseItem members

    /// <summary>
    /// Mapper le business object sur la base de données
    /// </summary>
    /// <param name="fex">Field Exchange encapsule les opérations de lecture/écriture/alimentation</param>
    protected override void DBExchange(FieldExchange fex)
    {
      // The primary key must be declared before the fields are exchanged.
      this.DB_PrimaryKey(fex, "MES_NUM");
      this.DB_Decimal(fex, "MES_NUM", ref this._mes_num);
      this.DB_DateTime(fex, "MES_DATE", ref this._mes_date);
      // The time is stored as text of at most 5 characters, such as "14:05". HeureHeure and
      // HeureMinute parse it back.
      this.DB_String(fex, "MES_HEURE", ref this._mes_heure, 5, false);
      this.DB_String(fex, "MES_SUJET", ref this._mes_sujet, -1, false);
      // The legacy column is still mapped, so Corps can fall back to it when no body text file
      // exists.
      this.DB_String(fex, "MES_CORPS", ref this._mes_corpsObsolete, -1, false);
      this.DB_Decimal(fex, "MES_PRIORI", ref this._mes_priori);
      this.DB_Decimal(fex, "MES_ACCUSE", ref _mes_accuse);
      this.DB_Decimal(fex, "MES_CAT", ref this._mes_cat);
      this.DB_Decimal(fex, "MES_PARENT", ref this._mes_parent);
      this.DB_Boolean(fex, "MES_BASE64", ref this._mes_base64);
      this.DB_Decimal(fex, "DOS_NUM", ref this._dos_num);

      // The sync column is optional in the schema. It is read or written only when the table has
      // it.
      if (this.FieldExists("MES_SYNCID"))
      {
        this.DB_String(fex, "MES_SYNCID", ref this._msg_syncId);
      }
    }

    /// <summary>
    /// Retourne la table sur laquelle la persistance est destinée
    /// </summary>
    /// <param name="criteria">criteria</param>
    /// <returns>nom de la table</returns>
    protected override string DBTable(DatabaseCriteria criteria)
    {
      return "MESSAGE";
    }

    #endregion
    #region Constructeurs

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="Message"/>
    /// </summary>
    public Message()
      : base(WinnotDB.Connection)
    {
    }

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="Message"/>
    /// </summary>
    /// <param name="numeroDossier">numéro du dossier</param>
    public Message(decimal numeroDossier)
      : base(WinnotDB.Connection)
    {
      this._dos_num = numeroDossier;
    }

    /// <summary>
    /// Retourner le message dont le numéro est passé en paramètre
    /// </summary>
    /// <param name="num">numéro du message</param>
    /// <returns>message</returns>
    public static Message GetMessage(decimal num)
    {
      // Returns null, rather than an empty object, when no row has this number.
      var msg = new Message();
      return msg.Open(num) ? msg : null;
    }

    /// <summary>
    /// Sauvegarder le message
    /// </summary>
    /// <returns>True si la sauvegarde a réussi</returns>
    public override bool Save()
    {
      // The number must be allocated before the base save, because it is the primary key and it
      // names the body and attachment paths.
      this.GetNewPK();

      if (base.Save())
      {
        // An empty property name signals that every bound property may have changed.
        this.NotifyPropertyChanged(String.Empty);
        return true;
      }

      return false;
    }

    /// <summary>
    /// Gets the new PK.
    /// </summary>
    internal void GetNewPK()
    {
      // A number is allocated only for a row not yet stored that has no number, so saving twice
      // keeps the same number.
      if (this.IsNew() && this._mes_num <= 0)
      {
        this._mes_num = WinnotTools.GetID(WinnotTools.NomObjet.Message);
      }
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Numéro du message
    /// </summary>
    public decimal Numero
    {
      get { return this._mes_num; }
      set
      {
        if (this._mes_num != value)
        {
          this._mes_num = value;
          this.NotifyPropertyChanged("Numero");
        }
      }
    }


    /// <summary>
    /// Sujet du message
    /// </summary>
    public string Sujet
    {
      get { return this._mes_sujet; }
      set
      {
        if (this._mes_sujet != value)
        {
          this._mes_sujet = value;
          this.NotifyPropertyChanged("Sujet");
        }
      }
    }

    /// <summary>
    /// Corps du message
    /// </summary>
    public string Corps
    {
      get
      {
        // The body lives in a text file keyed by case number and message number. The legacy column
        // is used only when that file is absent.
        var txtCorps = DirectoryHelper.GetMessageCorpsTxtPath(this.NumeroDossier, this.Numero);

        if (string.IsNullOrEmpty(txtCorps) || !File.Exists(txtCorps))
        {
          return this._mes_corpsObsolete;
        }

        return File.ReadAllText(txtCorps);
      }

      set
      {
        // The file is written straight away, without a save. Its path depends on Numero, so a
        // message with no number yet writes under the path for that value.
        var txtCorps = DirectoryHelper.GetMessageCorpsTxtPath(this.NumeroDossier, this.Numero);
        File.WriteAllText(txtCorps, value);
      }
    }


    /// <summary>
    /// Date du message
    /// </summary>
    public DateTime Date
    {
      get
      {
        // A stored date at midnight is shifted by the parsed Heure. For example, a stored date at midnight
        // with Heure "14:05" gives 14:05 that day.
        var date = this._mes_date;
        if (date.TimeOfDay == TimeSpan.Zero)
        {
          date = date.AddHours(this.HeureHeure);
          date = date.AddMinutes(this.HeureMinute);
        }
        return date;
      }

      set
      {
        if (this._mes_date != value)
        {
          this._mes_date = value;
          // Heure is kept in step with the date, in the short time format of the current culture.
          this.Heure = this._mes_date.ToShortTimeString();
          this.NotifyPropertyChanged("Date");
        }
      }
    }

    /// <summary>
    /// Numéro de registre mapi
    /// </summary>
    public string SyncID
    {
      get { return this._msg_syncId; }
      set
      {
        if (this._msg_syncId != value)
        {
          this._msg_syncId = value;
          this.NotifyPropertyChanged("SyncID");
        }
      }
    }

    /// <summary>
    /// Heure du message
    /// </summary>
    public string Heure
    {
      get { return this._mes_heure; }
      set
      {
        if (this._mes_heure != value)
        {
          this._mes_heure = value;
          this.NotifyPropertyChanged("Heure");
        }
      }
    }

    /// <summary>
    /// Récupérer l'heure
    /// </summary>
    private int HeureHeure
    {
      get
      {
        // An empty Heure, or one with no colon, counts as hour 0. Text that does not parse also
        // gives 0.
        if (string.IsNullOrEmpty(this.Heure))
        {
          return 0;
        }

        var dataHeure = this.Heure.Split(':');
        if (dataHeure.Length > 1)
        {
          int heure;
          int.TryParse(dataHeure[0], out heure);
          return heure;
        }

        return 0;
      }
    }

    /// <summary>
    /// Récupérer les minutes
    /// </summary>
    private int HeureMinute
    {
      get
      {
        if (string.IsNullOrEmpty(this.Heure))
        {
          return 0;
        }

        var dataHeure = this.Heure.Split(':');
        if (dataHeure.Length > 1)
        {
          int minute;
          int.TryParse(dataHeure[1], out minute);
          return minute;
        }

        return 0;
      }
    }

    /// <summary>
    /// Priorité
    /// </summary>
    public decimal Priorite
    {
      get { return this._mes_priori; }
      set
      {
        if (this._mes_priori != value)
        {
          this._mes_priori = value;
          this.NotifyPropertyChanged("Priorite");
        }
      }
    }

    /// <summary>
    /// Accuse de réception
    /// </summary>
    public decimal Accuse
    {
      get { return this._mes_accuse; }
      set
      {
        if (this._mes_accuse != value)
        {
          this._mes_accuse = value;
          this.NotifyPropertyChanged("Accuse");
        }
      }
    }

    /// <summary>
    /// Categorie du message 1: envoyé boite envoi 2: envoyé postè vers boite réceptio 3: saisi à la main 4: envoyé direct depuis un formulaire
    /// </summary>
    public decimal Categorie
    {
      get { return this._mes_cat; }
      set
      {
        if (this._mes_cat != value)
        {
          this._mes_cat = value;
          this.NotifyPropertyChanged("Categorie");
        }
      }
    }

    /// <summary>
    /// Identfiant du message parent en cas de réponse
    /// </summary>
    public decimal Parent
    {
      get { return this._mes_parent; }
      set
      {
        if (this._mes_parent != value)
        {
          this._mes_parent = value;
          this.NotifyPropertyChanged("Parent");
        }
      }
    }

    /// <summary>
    /// Message encodé en base 64
    /// </summary>
    public bool Base64
    {
      get { return this._mes_base64; }
      set
      {
        if (this._mes_base64 != value)
        {
          this._mes_base64 = value;
          this.NotifyPropertyChanged("Base64");
        }
      }
    }

    /// <summary>
    /// Numero du dossier
    /// </summary>
    public decimal NumeroDossier
    {
      get { return this._dos_num; }
      set
      {
        if (this._dos_num != value)
        {
          this._dos_num = value;
          this.NotifyPropertyChanged("NumeroDossier");
        }
      }
    }

    /// <summary>
    /// Définit si c'est un envoi ou une réception
    /// </summary>
    public bool IsEnvoi
    {
      // Categories 2 and 4 count as sent. Every other category counts as received.
      get { return this.Categorie == 2 || this.Categorie == 4; }
    }

    /// <summary>
    /// Retourne la date d'envoi
    /// </summary>
    public DateTime? DateEnvoi
    {
      get { return this.IsEnvoi ? this.Date : (DateTime?)null; }
    }

    /// <summary>
    /// Retourne la date de reception
    /// </summary>
    public DateTime? DateReception
    {
      get { return !this.IsEnvoi ? this.Date : (DateTime?)null; }
    }

    /// <summary>
    /// Retourne le titre du message
    /// </summary>
    public string Titre
    {
      // Sent messages show the first "To" recipient. Received messages show the sender.
      get { return this.IsEnvoi ? string.Format("A: <{0}>", this.ToEMail) : string.Format("De: <{0}>", this.FromEMail); }
    }

    /// <summary>
    /// Retourne l'adresse e-mail de dstination
    /// </summary>
    public string ToEMail
    {
      get
      {
        // Recipient category 1 is "To". If there is none, an empty string is returned.
        var messageDestinataire = this.MessagesDestinataires.Where(md => md.Categorie == 1).FirstOrDefault();
        return messageDestinataire != null ? messageDestinataire.EMail : string.Empty;
      }
    }

    /// <summary>
    /// Retourne l'adresse mail d'envoi
    /// </summary>
    public string FromEMail
    {
      get
      {
        // Recipient category 0 is the sender, as added in SaveMessageBdd.
        var listMessageDestinataires = this.MessagesDestinataires.Where(md => md.Categorie == 0).ToList();
        return listMessageDestinataires.Count > 0 ? listMessageDestinataires[0].EMail : string.Empty;
      }
    }
    #endregion

    /// <summary>
    /// Charger les messages pièces
    /// </summary>
    public MessagePieceCollection MessagesPieces
    {
      get
      {
        // The collection is loaded once, on first access, and registered as a child so that it
        // takes part in change tracking.
        if (this._messagesPieces == null)
        {
          this._messagesPieces = MessagePieceCollection.FromMessage(this);
          if (this._messagesPieces != null)
          {
            this.RegisterChild(this._messagesPieces, this.GetPropertyName(b => b.MessagesPieces));
          }
        }

        return this._messagesPieces;
      }
    }

    /// <summary>
    /// Message pièce
    /// </summary>
    private MessagePieceCollection _messagesPieces;

    /// <summary>
    /// Charger les messages destinataires
    /// </summary>
    public MessageDestCollection MessagesDestinataires
    {
      get
      {
        if (this._messagesDestinataires == null)
        {
          this._messagesDestinataires = MessageDestCollection.FromMessage(this);
          if (this._messagesDestinataires != null)
          {
            this.RegisterChild(this._messagesDestinataires, this.GetPropertyName(b => b.MessagesDestinataires));
          }
        }

        return this._messagesDestinataires;
      }
    }

    /// <summary>
    /// Message destinataire
    /// </summary>
    private MessageDestCollection _messagesDestinataires;

    /// <summary>
    /// Supprimer une entité
    /// </summary>
    /// <returns>True si la suppression a réussi</returns>
    public override bool Delete()
    {
      // Files and child rows are removed only after the message row itself has been deleted. If
      // the row deletion fails, nothing else is touched.
      if (base.Delete())
      {
        // Each attachment file is deleted before its row, while the stored path is still
        // available.
        foreach (MessagePiece leMessagePiece in this.MessagesPieces)
        {
          // Supprimer le fichier des pieces jointe
          if (File.Exists(leMessagePiece.Repertoire))
          {
            File.Delete(leMessagePiece.Repertoire);
          }

          leMessagePiece.Delete();
        }

        foreach (MessageDest getMessDest in this.MessagesDestinataires)
        {
          getMessDest.Delete();
        }

        // A failure to delete a file is ignored, so the deletion still reports success.
        try
        {
          var originalMsgPath = DirectoryHelper.GetMessageOriginalMsgPath(NumeroDossier, Numero);
          if (File.Exists(originalMsgPath))
          {
            File.Delete(originalMsgPath);
          }

          var mailBodyTxtPath = DirectoryHelper.GetMessageCorpsTxtPath(NumeroDossier, Numero);
          if (File.Exists(mailBodyTxtPath))
          {
            File.Delete(mailBodyTxtPath);
          }
        }

        catch (Exception) { }

        // Essayer de supprimer le dossier
        var mailsDirectory = Path.Combine(WinnotDB.RepertoireDesDonnees
                              , string.Format(@"Mails\{1}\{2}\", WinnotDB.RepertoireDesDonnees, NumeroDossier, Numero));

        // Directory.Delete without recursion only succeeds on an empty folder. Any failure is
        // ignored.
        try
        {
          Directory.Delete(mailsDirectory);
        }
        catch (Exception) { }

        return true;
      }

      return false;
    }

    /// <summary>
    /// Sauvegarder en base le message
    /// </summary>
    /// <param name="mapiMessage"> Un message mapi </param>
    /// <param name="numeroDossier">numéro du dossier</param>
    /// <param name="idParent"> Identifiant du message parent</param>
    /// <param name="leMessage">Le message.</param>
    /// <param name="typeMessage">Le type du message</param>
    /// <returns>Le numéro du message</returns>
    public static decimal SaveMessageBdd(IMapiMessage mapiMessage, decimal numeroDossier
                        , decimal idParent, Message leMessage
                        , TTypeMessageEnum typeMessage)
    {
      // Returns -1 for a null message or a case number below 1, without touching the database.
      if (mapiMessage == null || numeroDossier < 1)
      {
        return -1;
      }

      string idStockagePj = null;
      try
      {

        // An existing message is reloaded from the database, so the update starts from stored
        // values. An unknown number leads to a new message.
        if (leMessage != null && leMessage.Numero > 0)
        {
          leMessage = Message.GetMessage(leMessage.Numero);
        }
        if (leMessage == null || leMessage.Numero < 1)
        {
          // nouveau message
          leMessage = new Message(numeroDossier);
        }

      
        leMessage.Categorie = (decimal)typeMessage;
        leMessage.Date = DateTime.Now;

        // A missing MAPI date (the default value) leaves the current time in place.
        if (mapiMessage.Date != default(DateTime))
        {
          leMessage.Date = mapiMessage.Date;
        }

        // The subject and body are stored as Base64 of the system default encoding, which is why
        // Base64 is set to true. ExistMessage decodes the body the same way.
        leMessage.Sujet = string.IsNullOrEmpty(mapiMessage.Subject) ? null : Convert.ToBase64String(Encoding.Default.GetBytes(mapiMessage.Subject));

   
        leMessage.Corps = Convert.ToBase64String(mapiMessage.IsHtml ? Encoding.Default.GetBytes(mapiMessage.HTMLBody) : Encoding.Default.GetBytes(mapiMessage.Text));

        if (idParent > 0)
        {
          leMessage.Parent = idParent;
        }

        leMessage.Base64 = true;

        leMessage.Save();
        // The body is written again after Save, because Save may just have allocated the number
        // that names the body file.
        leMessage.Corps = Convert.ToBase64String(mapiMessage.IsHtml ? Encoding.Default.GetBytes(mapiMessage.HTMLBody) : Encoding.Default.GetBytes(mapiMessage.Text));
 
        // On recupere le numéro du message
        var numeroMessage = leMessage.Numero;

        #region Traite des destinataires

        // The sender is stored as recipient category 0. To, CC and BCC are stored as 1, 2 and 3.
        var recipient = mapiMessage.From;
        if (recipient != null)
        {
          // Ajout de l'expediteur
          var getMessDest = new MessageDest(leMessage.Numero) { EMail = recipient.Address, Nom = recipient.Name, Categorie = 0 };
          leMessage.MessagesDestinataires.Add(getMessDest);
        }

        // Recevoir des messages envoyer directement au notaire
        foreach (IMapiRecip recipient1 in mapiMessage.To)
        {
          // Ajouter les interlocuteurs trouvés
          AddDestinataire(leMessage, recipient1, 1);
        }

        foreach (IMapiRecip recipient1 in mapiMessage.CC)
        {
          // Ajouter les interlocuteurs trouvés
          AddDestinataire(leMessage, recipient1, 2);
        }

        foreach (IMapiRecip recipient1 in mapiMessage.BCC)
        {
          // Ajouter les interlocuteurs trouvés
          AddDestinataire(leMessage, recipient1, 3);
        }

        // Recipient rows are saved only after the message has its number, which each row carries.
        if (leMessage.MessagesDestinataires.Count > 0)
        {
          leMessage.MessagesDestinataires.Save();
        }

        #endregion

        #region PJ

        // Attachments are extracted as PJ1, PJ2 and so on, into a folder per case and message. One
        // attachment that fails is skipped and does not stop the others.
        if (mapiMessage.Attachments.Count > 0)
        {
          // Generer un chemin pour sauvegarder les piece jointes 
          idStockagePj = DirectoryHelper.GetRepertoireStokagePieceJointe(numeroDossier, numeroMessage);
          var cntPj = 0;
          // Sauvegarder les pieces jointes
          foreach (IMapiAttachement lattachement in mapiMessage.Attachments)
          {
            // sauvegarder la piece jointe physiquement
            try
            {
              cntPj++;
              lattachement.ExtractTo(idStockagePj, "PJ" + cntPj);

              var getMessageAttach = new MessagePiece(leMessage.Numero) { Nom = lattachement.Name, Repertoire = lattachement.Path };
              leMessage.MessagesPieces.Add(getMessageAttach);
            }
            catch { }
          }

          if (leMessage.MessagesPieces.Count > 0)
          {
            leMessage.MessagesPieces.Save();
          }
        }

        #endregion

        // Any exception removes the attachment folder already created, then goes back to the
        // caller. The message and recipient rows already saved are kept.
        return numeroMessage;
      }
      catch (Exception exp)
      {
        if (!string.IsNullOrEmpty(idStockagePj))
        {
          // Problème sauvegarde, on supprime les fichier joint
          DirectoryHelper.SupprimerRepertoireStokagePieceJointe(idStockagePj);
        }

        throw exp;
      }
    }

    /// <summary>
    /// Ajouter un destinataire
    /// </summary>
    /// <param name="leMessage">l'object Message</param>
    /// <param name="recipient">Le recipient du serveur de mail.</param>
    /// <param name="categorie">1 si to, 2 si cc, 3 si bcc</param>
    private static void AddDestinataire(Message leMessage, IMapiRecip recipient, int categorie)
    {
      var getMessDest = new MessageDest(leMessage.Numero)
      {
        EMail = recipient.Address,
        Nom = recipient.Name,
        Categorie = categorie
      };

      leMessage.MessagesDestinataires.Add(getMessDest);
    }

    /// <summary>
    /// Parcourir messages mapi pour retrouver unevenutelle référence au dossier et au message
    /// </summary>
    /// <returns> Le nombre des messages sauvegardés</returns>
    public static int SynchronizeMails()
    {
      // Recuperation des mails
      var mapi = new MapiProvider(ParametresIni.IsSimpleMapi);

      if (!mapi.Logon())
      {
        return 0;
      }

      // The window covers the last 7 days up to the end of today, since the upper bound is
      // tomorrow.
      var dateMin = DateTime.Today.AddDays(-7);
      var dateMax = DateTime.Today;
      var restriction = "@SQL=(\"urn:schemas:httpmail:date\" >= '" + dateMin.ToString("g") + "' AND \"urn:schemas:httpmail:date\" <= '" + dateMax.AddDays(1).ToString("g") + "')";
      var listMsg = mapi.ReadInbox(false, restriction);
      if (listMsg == null)
      {
        return 0;
      }

      var nbrMessageSaved = 0;
      foreach (var leMsg in listMsg)
      {
        try
        {
          // Only mails whose plain text contains "WE-" are looked at. The references are then
          // looked for in the text first, and in the HTML only when the text has none.
          if (!leMsg.Text.Contains("WE-"))
          {
            continue;
          }

          // On recupere les numero
          var dataNumeroNotaire = Regex.Matches(leMsg.Text, @"(?<=\bWE-)\w+\b", RegexOptions.IgnoreCase);
          if (dataNumeroNotaire.Count == 0 && !string.IsNullOrEmpty(leMsg.HTMLBody))
          {
            dataNumeroNotaire = Regex.Matches(leMsg.HTMLBody, @"(?<=\bWE-)\w+\b", RegexOptions.IgnoreCase);
          }
          var dataNumeroDossier = Regex.Matches(leMsg.Text, @"\b\w+(?=-D\b)", RegexOptions.IgnoreCase);
          if (dataNumeroDossier.Count == 0 && !string.IsNullOrEmpty(leMsg.HTMLBody))
          {
            dataNumeroDossier = Regex.Matches(leMsg.HTMLBody, @"\b\w+(?=-D\b)", RegexOptions.IgnoreCase);
          }
          var dataCrpcenDossier = Regex.Matches(leMsg.Text, @"(?<=\bCR-)\w+\b", RegexOptions.IgnoreCase);
          if (dataCrpcenDossier.Count == 0 && !string.IsNullOrEmpty(leMsg.HTMLBody))
          {
            dataCrpcenDossier = Regex.Matches(leMsg.HTMLBody, @"(?<=\bCR-)\w+\b", RegexOptions.IgnoreCase);
          }

          if (dataNumeroNotaire.Count > 0 && dataNumeroDossier.Count > 0)
          {
            var dataNumeroNotaire1 = dataNumeroNotaire[dataNumeroNotaire.Count - 1];
            var dataNumeroDossier1 = dataNumeroDossier[dataNumeroDossier.Count - 1];
            // When there is no "CR-" match, this indexing throws. The catch below then skips the
            // mail.
            var dataCrpcenDossier1 = dataCrpcenDossier[dataCrpcenDossier.Count - 1];

            if (string.IsNullOrEmpty(dataNumeroNotaire1.Value) || string.IsNullOrEmpty(dataNumeroDossier1.Value)
              || string.IsNullOrEmpty(dataCrpcenDossier1.Value))
            {
              continue;
            }

            int leNumeroOffice;
            int.TryParse(dataNumeroNotaire1.Value, out leNumeroOffice);
            int leNumero;
            int.TryParse(dataNumeroDossier1.Value, out leNumero);

            // Only mails whose "CR-" value equals the current office code are imported.
            var crpcenOk = dataCrpcenDossier1.Value == ParametresEtude.Current.Crpcen;

            // Verifier si le dossier existe et l'office associé
            if (crpcenOk && leNumeroOffice > 0 && leNumero > 0 && !ExistMessage(leMsg, leNumeroOffice))
            {
              // HTML is taken as the body whenever the mail has an HTML part.
              leMsg.IsHtml = !string.IsNullOrEmpty(leMsg.HTMLBody);
              var leNewMessage = SaveMessageBdd(leMsg, leNumeroOffice, leNumero, null
              , TTypeMessageEnum.tmMailImporteBoiteReception);
              // The original mail is saved under the number just returned, next to the body file.
              leMsg.PathToSave = DirectoryHelper.GetMessageOriginalMsgPath(leNumeroOffice, leNewMessage);
              leMsg.Save();
              nbrMessageSaved++;
            }
          }
        }
        catch
        {
        }
      }

      // Each mail that fails is skipped silently. The count covers only the mails that were
      // imported.
      return nbrMessageSaved;
    }

    /// <summary>
    /// Verifier si le mail n'existe pas deja
    /// </summary>
    /// <param name="mapiMessage">le message mapi</param>
    /// <param name="numeroDossier">numéro du dossier</param>
    /// <returns>true si existe sinon false</returns>
    private static bool ExistMessage(IMapiMessage mapiMessage, int numeroDossier)
    {
      // A mail counts as a duplicate when its body matches a stored body, ignoring case, either as
      // text or as HTML once the charset meta tag is removed from both sides.
      var msgList = MessageCollection.GetListeDesMessageFromNumeroDossier(numeroDossier);

      foreach (var msg in msgList)
      {
        if (null == msg.Corps)
        {
          continue;
        }

        var messageBody = msg.Base64 ? System.Text.Encoding.Default.GetString(System.Convert.FromBase64String(msg.Corps)) : msg.Corps;
        if (messageBody.EqualsIgnoreCase(mapiMessage.Text))
        {
          return true;
        }

        // Html
        if (null != mapiMessage.HTMLBody && messageBody.Replace(@"<meta http-equiv=Content-Type content=""text/html; charset=iso-8859-1"">", string.Empty).EqualsIgnoreCase(mapiMessage.HTMLBody.Replace(@"<meta http-equiv=Content-Type content=""text/html; charset=iso-8859-1"">", string.Empty)))
        {
          return true;
        }
      }

      return false;
    }
  }
}

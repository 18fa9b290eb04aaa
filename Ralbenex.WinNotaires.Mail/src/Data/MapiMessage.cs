/*
 * Wraps a stored Message as an IMapiMessage for the mail viewer and replies. The constructor
 * decodes the subject and body once, decides whether the body is HTML, sorts the stored recipients
 * into sender, To, CC and BCC by their category, and wraps each stored piece as an attachment.
 * Subject, body and recipient lists are kept as copies made at that moment. Date and Delete still
 * go to the wrapped Message. Send does nothing, and Save and attachment extraction work directly
 * on files.
 */
namespace Ralbenex.WinNotaires.Mail.Data
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Text;
  using ZalsaRen.Common.Mapi;

  /// <summary>
  /// A mail stored in the office database (<see cref="Message"/>) seen through 024's IMapiMessage,
  /// for the mail viewer and replies. Subject and body are decoded when stored as Base64.
  /// </summary>
  public class MapiMessage : IMapiMessage
  {
    private readonly Message _message;
    /// <summary>
    /// The three recipient lists are created empty with their type and filled only by the
    /// constructor's category switch.
    /// </summary>
    private readonly MailRecips _to = new MailRecips(MapiRecipType.To);
    private readonly MailRecips _cc = new MailRecips(MapiRecipType.CC);
    private readonly MailRecips _bcc = new MailRecips(MapiRecipType.BCC);
    private readonly MailAttachments _attachments = new MailAttachments();
    /// <summary>
    /// Stays null when no recipient has category 0; SenderDisplayName then returns an empty string.
    /// </summary>
    private IMapiRecip _from;

    public MapiMessage(Message message)
    {
      if (message == null)
      {
        throw new ArgumentNullException("message");
      }

      this._message = message;
      this.Subject = Decode(message.Sujet, message.Base64);
      string corps = Decode(message.Corps, message.Base64) ?? string.Empty;
      // The body counts as HTML when it contains "<html" or "<body" in any letter case, e.g.
      // "<BODY>hi</BODY>" is HTML while "hi" is plain text.
      this.IsHtml = corps.IndexOf("<html", StringComparison.OrdinalIgnoreCase) >= 0 || corps.IndexOf("<body", StringComparison.OrdinalIgnoreCase) >= 0;
      if (this.IsHtml)
      {
        this.HTMLBody = corps;
        // For a plain-text body HTMLBody is never set and stays null, so callers must check IsHtml
        // before reading either body.
        this.Text = string.Empty;
      }
      else
      {
        this.Text = corps;
      }

      foreach (MessageDest dest in message.MessagesDestinataires)
      {
        var recip = new Recip { Name = dest.Nom, Address = dest.EMail };
        // Categories other than 0 to 3 fall through the switch and are dropped; if several rows
        // have category 0, the last one read becomes the sender.
        switch ((int)dest.Categorie)
        {
          case 0: recip.Type = MapiRecipType.From; this._from = recip; break;
          case 1: recip.Type = MapiRecipType.To; this._to.Add(recip); break;
          case 2: recip.Type = MapiRecipType.CC; this._cc.Add(recip); break;
          case 3: recip.Type = MapiRecipType.BCC; this._bcc.Add(recip); break;
        }
      }

      foreach (MessagePiece piece in message.MessagesPieces)
      {
        // Path holds the stored file's location, which ExtractTo copies from.
        this._attachments.Add(new Attachement { Name = piece.Nom, Path = piece.Repertoire });
      }
    }

    /// <summary>The stored message.</summary>
    public Message Message { get { return this._message; } }

    public string Summary { get { return this.Subject; } }

    public DateTime Date { get { return this._message.Date; } }

    public string Subject { get; set; }

    /// <summary>
    /// Stored mails are always reported as read.
    /// </summary>
    public bool UnRead { get { return false; } }

    public string Text { get; set; }

    public string HTMLBody { get; set; }

    public bool IsHtml { get; set; }

    public bool HasAttachments { get { return this._attachments.Count > 0; } }

    public string SenderDisplayName
    {
      // Shows the sender's name, or its address when the name is empty.
      get { return this._from == null ? string.Empty : (string.IsNullOrEmpty(this._from.Name) ? this._from.Address : this._from.Name); }
    }

    public IMapiRecip From { get { return this._from; } }

    public MailAttachments Attachments { get { return this._attachments; } }

    public MailRecips To { get { return this._to; } }

    public MailRecips CC { get { return this._cc; } }

    public MailRecips BCC { get { return this._bcc; } }

    /// <summary>A stored mail is not sent again from here.</summary>
    public bool Send(bool showMapiDialog)
    {
      return false;
    }

    public bool Delete()
    {
      return this._message.Delete();
    }

    public string PathToSave { get; set; }

    /// <summary>Writes the body (HTML or text) to PathToSave.</summary>
    public bool Save()
    {
      if (string.IsNullOrEmpty(this.PathToSave))
      {
        return false;
      }

      // Writes with the system's default ANSI code page, not UTF-8, so characters outside that
      // page may be lost.
      File.WriteAllText(this.PathToSave, this.IsHtml ? this.HTMLBody : this.Text, Encoding.Default);
      return true;
    }

    /// <summary>
    /// Returns the value unchanged when it is null, empty or not flagged as Base64; otherwise the
    /// decoded bytes are read with the default code page.
    /// </summary>
    private static string Decode(string value, bool base64)
    {
      if (string.IsNullOrEmpty(value) || !base64)
      {
        return value;
      }

      try
      {
        return Encoding.Default.GetString(Convert.FromBase64String(value));
      }
      catch (FormatException)
      {
        // Text flagged as Base64 that does not parse is shown as it is stored instead of failing
        // the whole message.
        return value;
      }
    }

    private class Recip : IMapiRecip
    {
      public string Name { get; set; }

      public string Address { get; set; }

      public MapiRecipType Type { get; set; }

      public override string ToString()
      {
        // Falls back to the address when the name is empty.
        return string.IsNullOrEmpty(this.Name) ? this.Address : this.Name;
      }
    }

    private class Attachement : IMapiAttachement
    {
      public string Name { get; set; }

      public string Path { get; set; }

      public void Prepare()
      {
      }

      /// <summary>The stored file is already in place: true when it exists.</summary>
      public bool ExtractTo(string path, string prefixeFileName)
      {
        // With no target folder, nothing is copied; the result only reports whether the stored
        // file exists.
        if (string.IsNullOrEmpty(path))
        {
          return File.Exists(this.Path);
        }

        Directory.CreateDirectory(path);
        // With prefix "12" and a stored path ending in "acte.pdf", the target is "12_acte.pdf" in
        // the given folder. Copy overwrites an existing file of that name.
        string target = System.IO.Path.Combine(path, (string.IsNullOrEmpty(prefixeFileName) ? string.Empty : prefixeFileName + "_") + System.IO.Path.GetFileName(this.Path));
        File.Copy(this.Path, target, true);
        return true;
      }
    }
  }
}

/*
 * Displays one stored e-mail in a window. On load, the form reads the database record for the
 * message number, takes the record's dossier number when none was given, and looks for the saved
 * .msg copy. It then wraps the record in a MAPI message, and the property setter uses that message
 * to fill the header, body and attachment list. A body with no closing html or body tag is escaped
 * into a pre block. Any other body has its image sources pointed at attachment paths, has active
 * content removed, and is written to the temporary folder for the browser to open. Reply and
 * forward buttons appear only if a Reply handler is attached before the form loads.
 */
#region Imports
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Drawing;

using ZalsaRen.Common.Controls;
using ZalsaRen.Common.IO;
using ZalsaRen.Common.Mapi;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using System.Web;


using Ralbenex.Common.Tools;
using Ralbenex.WinNotaires.Mail.Data;
using Message = Ralbenex.WinNotaires.Mail.Data.Message;
#endregion

namespace Ralbenex.WinNotaires.Mail
{
    public class MailViewerForm : WinnotForm
    {
        #region MapiMessage
        /// <summary>
        /// The setter does nothing when given the same reference. A new value redraws every header
        /// field, the body and the attachment list through UpdateMessage, and null shows "Aucun
        /// message".
        /// </summary>
        protected IMapiMessage MapiMessage
        {
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    this.SuspendLayout();
                    UpdateMessage();
                    this.ResumeLayout();
                    this.Refresh();
                }
            }
        }
        #endregion

        #region Private declarations
        /// <summary>
        /// Not readonly because OnLoad replaces a value below 1 with the record's dossier number.
        /// The second constructor leaves it at 0, so the number always comes from the record in
        /// that case.
        /// </summary>
        private decimal _numeroDossier;
        private readonly bool _canReply;
        private readonly decimal _numeroMessage;
        /// <summary>
        /// Set in OnLoad from the attachment folder; for example, dossier 12 and message 345 give
        /// WE-12-345-D.msg. It stays null if the record lookup fails.
        /// </summary>
        private string _fileMsgPath;

        /// <summary>
        /// Database record behind the display. If the lookup in OnLoad returns null, the form keeps
        /// the designer's placeholder text and _message stays null.
        /// </summary>
        private Message _messageBdd;
        private IMapiMessage _message;
        #endregion

        #region Public events
        /// <summary>
        /// Whether this event has handlers when the form loads decides if the reply-all and forward
        /// buttons are shown.
        /// </summary>
        public event EventHandler<MapiMessageReplyEventArgs> Reply;
        #endregion

        #region Contrustors
        public MailViewerForm(decimal numeroDossier, decimal numeroMessage)
        {
            this.InitializeComponent();
            this._numeroDossier = numeroDossier;
            this._numeroMessage = numeroMessage;
        }

        public MailViewerForm(decimal numeroMessage, bool canReply)
        {
            this.InitializeComponent();
            this._numeroMessage = numeroMessage;
            this._canReply = canReply;
        }

        #endregion

        #region Methods
        #region InitUI
        private void InitUI()
        {
            uiListPJ.SmallImageList = SystemImageList.SmallImageList;
            uiListPJ.View = View.Tile;
            uiListPJ.AutoArrange = true;
            uiListPJ.OwnerDraw = true;

            // Read only once, at load, so subscribing later leaves these buttons hidden. The
            // single-reply button is not toggled here.
            uiMenuRepondre.Visible = Reply != null;
            uiMenuTransfert.Visible = Reply != null;
            toolStripSeparator1.Visible = Reply != null;


            // Without this font, the subject keeps the designer's bold 12-point font.
            if (ControlTools.FontExists("Segoe UI Semilight", System.Drawing.FontStyle.Regular))
                uiObjet.Font = new System.Drawing.Font("Segoe UI Semilight", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            uiFrom.Font = new System.Drawing.Font(System.Drawing.SystemFonts.MessageBoxFont.FontFamily.Name, 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            // Appends the number to the title, for example "Lecture d'E-Mail - 345".
            if (_numeroMessage != 0)
                this.Text += " - " + _numeroMessage;
                        
        }
        #endregion
        #endregion

        #region Event handling
        #region OnLoad
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.DesignMode)
                return;

            InitUI();
            
            _messageBdd = Message.GetMessage(_numeroMessage);
            // Stops before the path and message are set, so the .msg menu stays hidden and nothing
            // is displayed.
            if (_messageBdd == null)
                return;
            if (_numeroDossier < 1)
                _numeroDossier = _messageBdd.NumeroDossier;

            var dir = Helpers.DirectoryHelper.GetRepertoireStokagePieceJointe(_numeroDossier, _numeroMessage);
            _fileMsgPath = Path.Combine(dir, String.Format("WE-{0}-{1}-D.msg", _numeroDossier, _numeroMessage));
            // Must come after _fileMsgPath is built, because it reads that path.
            InitMailOriginal();

            // Goes through the property setter, which calls UpdateMessage. _messageBdd must
            // already be set at this point, because UpdateMessage reads its sender address.
            MapiMessage = new MapiMessage(_messageBdd);            
        }
        #endregion

        private void DisplayBody()
        {
            // Clears earlier .html and .mht files so each display leaves only the current body in
            // the temporary folder.
            Files.DeleteFilesInDirectory(WinnotDB.RepertoireTemporaire, "*.html");
            Files.DeleteFilesInDirectory(WinnotDB.RepertoireTemporaire, "*.mht");
            String content = _message.Text;
            if (!string.IsNullOrEmpty(_message.HTMLBody))
                content = _message.HTMLBody;
            
            // Plain text such as "a < b" becomes "a &lt; b" inside a pre block. It is shown
            // through DocumentText, with no temporary file.
            if (!content.ContainsIgnoreCase("</html>") && !content.ContainsIgnoreCase("</body>"))
            {
                content = String.Format("<html><body><pre>{0}</pre></body></html>", HttpUtility.HtmlEncode(content));
                uiBodyMailHtml.DocumentText = content;
                return;
            }

            // Image paths are rewritten before stripping, then the cleaned HTML is saved to disk.
            content = CorrigerCheminImage(content);
            content = SupprimerContenuActif(content);

            // Content starting with "MIME" (any case) is saved as an .mht archive, otherwise as
            // plain HTML. The returned file name is what the browser opens.
            string fileName = content.StartsWith("MIME", true, CultureInfo.CurrentCulture) ?
                        Files.SaveFluxHtmlAsMhtDefaultEncoding(content, WinnotDB.RepertoireTemporaire)
                        : Files.SaveFluxHtmlDefaultEncoding(content, WinnotDB.RepertoireTemporaire);
            uiBodyMailHtml.Navigate(fileName);
        }
        #region UpdateMessage
        private void UpdateMessage()
        {
            this.SuspendLayout();

            if (_message != null)
            {
                // Uses current-culture formats: the long date followed by the short time.
                uiDateEnvoi.Text = _message.Date.ToLongDateString() + " " + _message.Date.ToShortTimeString();
                uiTo.Text = _message.To.ToString();

                uiCc.Text = _message.CC.ToString();

                uiFrom.Text = _message.SenderDisplayName;
                // Adds the stored address after the display name, giving a result like "Name
                // <address>".
                if (_messageBdd != null && !string.IsNullOrEmpty(_messageBdd.FromEMail))
                    uiFrom.Text += String.Format(" <{0}>", _messageBdd.FromEMail);


                uiObjet.Text = _message.Subject;

                DisplayBody();

                // The list is rebuilt in Details view so that column 0 can take the measured
                // width, then switched back to Tile.
                if (_message.Attachments != null && _message.Attachments.Count > 0)
                {
                    int maxWidth = 0;
                    uiListPJ.BeginUpdate();
                    uiListPJ.AutoArrange = false;
                    uiListPJ.AutoSizeColumns = false;
                    uiListPJ.SmallImageList = SystemImageList.SmallImageList;
                    uiListPJ.View = View.Details;
                    uiListPJ.Items.Clear();
                    foreach (IMapiAttachement piece in _message.Attachments)
                    {
                        // The icon key is "a" plus the file extension, for example "a.pdf".
                        string _icone = "a" + Path.GetExtension(piece.Path);
                        ListViewItemEx lvi = new ListViewItemEx(piece.Name, IconIndexHelper.GetIconIndex(_icone, true)) {Tag = piece};
                        uiListPJ.Items.Add(lvi);
                        // The width kept is the widest attachment name plus 32 pixels, scaled for
                        // DPI.
                        maxWidth = Math.Max(TextRenderer.MeasureText(piece.Name, Font).Width + ControlTools.DpiAdjustSize(32), maxWidth);
                    }
                    if (uiListPJ.Columns.Count > 0)
                        uiListPJ.Columns[0].Width = maxWidth;

                    uiListPJ.View = View.Tile;
                    uiListPJ.EndUpdate();
                }


                // Visibility follows HasAttachments, not the item count used above.
                uiListPJ.Visible = _message.HasAttachments;
                horizontalLine1.Visible = _message.HasAttachments;

                uiPanelCC.Visible = !string.IsNullOrEmpty(uiCc.Text);
            }
            else
            {
                uiDateEnvoi.Text = "";
                uiTo.Text = "";
                uiCc.Text = "";
                uiFrom.Text = "";
                uiObjet.Text = "Aucun message";
                uiBodyMailHtml.Navigate("about:blank");
                uiListPJ.Visible = false;
                uiListPJ.Items.Clear();
                horizontalLine1.Visible = false;
                uiPanelCC.Visible=false;
            }
            this.ResumeLayout();

        }
        #endregion

        private static string SupprimerContenuActif(string html)
        {
            // Removes each paired element together with its content, stopping lazily at the first
            // matching closing tag.
            html = Regex.Replace(html, @"<(script|iframe|frame|object|embed|applet)\b[\s\S]*?</\1\s*>", "", RegexOptions.IgnoreCase);
            // Removes any opening or closing tags of these kinds that remain without a pair,
            // including frameset.
            html = Regex.Replace(html, @"</?(script|iframe|frame|frameset|object|embed|applet)\b[^>]*>", "", RegexOptions.IgnoreCase);
            // Event attributes and script URLs are removed inside tags only, so the mail's text stays as written.
            return Regex.Replace(html, @"<[a-z](?:[^>""']|""[^""]*""|'[^']*')*>", balise =>
                Regex.Replace(Regex.Replace(balise.Value, @"\s+on[a-z]+\s*=\s*(""[^""]*""|'[^']*'|[^\s>]+)", " ", RegexOptions.IgnoreCase),
                    @"(java|vb)script\s*:", "", RegexOptions.IgnoreCase), RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// For each img tag whose src contains an attachment name, every occurrence of that src
        /// text in the whole document is replaced with the attachment's path. The pattern's dots do
        /// not match line breaks, so an img tag split across lines is left unchanged.
        /// </summary>
        private string CorrigerCheminImage(string text)
        {
            if (_message.Attachments == null)
                return text;

            var reg = new Regex("<img.+?src=[\"'](.+?)[\"'].+?>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            foreach (Match m in reg.Matches(text))
            {
                var imgSrc = m.Groups[1].Value;
                foreach (IMapiAttachement piece in _message.Attachments)
                    if (imgSrc.Contains(piece.Name))
                        text = text.Replace(imgSrc, piece.Path);
            }
            return text;

        }
        #region Event hanling for UI
        // event hanling for Menu
        private void uiMenuClose_Click(object sender, EventArgs e)
        {
            // The subject box can be edited. If its trimmed text differs from the message subject,
            // it is saved to the record. _messageBdd is non-null here, since OnLoad only sets
            // _message after the record is found.
            if (_message != null && !string.IsNullOrEmpty(uiObjet.Text) && uiObjet.Text.Trim() != _message.Subject.Trim())
            {
                _messageBdd.Sujet = uiObjet.Text;
                _messageBdd.Save();
            }

            this.Close();

        }

        private void uiMenuPrint_Click(object sender, EventArgs e)
        {
            uiBodyMailHtml.ShowPrintPreviewDialog();
        }

        private void uiListPJ_DoubleClick(object sender, EventArgs e)
        {
            // The attachment is opened only if ExtractTo succeeds.
            IMapiAttachement att = uiListPJ.GetSelectedObject() as IMapiAttachement;
            if (att != null && att.ExtractTo(null, null))
            {
                string path = att.Path;
                // If the file is missing, the path is rebuilt under the data directory from the
                // part after \Mails\; for example, X:\old\Mails\12\a.pdf becomes <data
                // dir>\Mails\12\a.pdf.
                if (!File.Exists(path))
                {
                    var split = path.Split(new[] { @"\Mails\" }, StringSplitOptions.RemoveEmptyEntries);
                    if (split.Length > 1) path = Path.Combine(WinnotDB.RepertoireDesDonnees, @"Mails\" + split[1]);
                }
                // With shell execute, the file opens in the application associated with its type.
                var si = new ProcessStartInfo(path) { UseShellExecute = true };
                Process.Start(si);
            }
        }

        /// <summary>
        /// Uses the same \Mails\ fallback. The menu item and separator are only ever made visible
        /// here and are hidden by default in the designer.
        /// </summary>
        private void InitMailOriginal()
        {
            string path = _fileMsgPath;
            if (!File.Exists(path))
            {
                var split = path.Split(new[] { @"\Mails\" }, StringSplitOptions.RemoveEmptyEntries);
                if (split.Length > 1) path = Path.Combine(WinnotDB.RepertoireDesDonnees, @"Mails\" + split[1]);
            }

            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                uiMenuMailOriginal.Visible = true;
                uiMailOriginalSeparator.Visible = true;
            }
        }

        private void uiMenuMailOriginal_Click(object sender, EventArgs e)
        {
            // Repeats the lookup done in InitMailOriginal, so a file removed after load is no
            // longer opened.
            string path = _fileMsgPath;
            if (!File.Exists(path))
            {
                var split = path.Split(new[] { @"\Mails\" }, StringSplitOptions.RemoveEmptyEntries);
                if (split.Length > 1) path = Path.Combine(WinnotDB.RepertoireDesDonnees, @"Mails\" + split[1]);
            }

            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                var si = new ProcessStartInfo(path) { UseShellExecute = true };
                Process.Start(si);
            }
        }

        #region Reply & Forward Mails
        /// <summary>
        /// Passes the reply type, the displayed message, and the dossier and message numbers.
        /// Without subscribers, nothing happens.
        /// </summary>
        protected virtual void OnReply(MapiMessageReplyType type)
        {
            if (Reply != null)
                Reply(this, new MapiMessageReplyEventArgs(type, _message, _numeroDossier, _numeroMessage));
        }

        private void uiMenuRepondre_Click(object sender, EventArgs e)
        {
            // "Répondre à tous" maps to ReplyAll, and the single-reply button maps to Reply.
            OnReply(MapiMessageReplyType.ReplyAll);
        }

        private void uiMenuTransfert_Click(object sender, EventArgs e)
        {
            OnReply(MapiMessageReplyType.Forward);
        }

        private void uiMenuRepondreSolo_Click(object sender, EventArgs e)
        {
            OnReply(MapiMessageReplyType.Reply);
        }
        #endregion
        #endregion
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Releases the designer container that holds the form's components.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailViewerForm));
            this.uiBodyMailHtml = new System.Windows.Forms.WebBrowser();
            this.horizontalLine1 = new ZalsaRen.Common.Controls.HorizontalLine();
            this.uiListPJ = new ZalsaRen.Common.Controls.ListViewEx();
            this.columnHeaderEx5 = new ZalsaRen.Common.Controls.ListViewExColumnHeader();
            this.horizontalLine2 = new ZalsaRen.Common.Controls.HorizontalLine();
            this.uiDateEnvoi = new System.Windows.Forms.Label();
            this.uiDateLabel = new System.Windows.Forms.Label();
            this.uiTo = new System.Windows.Forms.Label();
            this.uiToLabel = new System.Windows.Forms.Label();
            this.uiPanelCC = new System.Windows.Forms.Panel();
            this.uiCc = new System.Windows.Forms.Label();
            this.uiCcLabel = new System.Windows.Forms.Label();
            this.uiFrom = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.uiMenuRepondreSolo = new ZalsaRen.Common.Controls.ToolStripIconButton();
            this.uiMenuRepondre = new ZalsaRen.Common.Controls.ToolStripIconButton();
            this.uiMenuTransfert = new ZalsaRen.Common.Controls.ToolStripIconButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uiMenuMailOriginal = new ZalsaRen.Common.Controls.ToolStripIconButton();
            this.uiMailOriginalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.uiMenuPrint = new ZalsaRen.Common.Controls.ToolStripIconButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uiMenuClose = new ZalsaRen.Common.Controls.ToolStripIconButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uiObjet = new ZalsaRen.Common.Controls.TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.uiListPJ)).BeginInit();
            this.uiPanelCC.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiBodyMailHtml
            // 
            this.uiBodyMailHtml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiBodyMailHtml.Location = new System.Drawing.Point(0, 197);
            this.uiBodyMailHtml.MinimumSize = new System.Drawing.Size(20, 20);
            this.uiBodyMailHtml.Name = "uiBodyMailHtml";
            this.uiBodyMailHtml.Size = new System.Drawing.Size(742, 336);
            this.uiBodyMailHtml.TabIndex = 0x2;
            // 
            // horizontalLine1
            // 
            this.horizontalLine1.BackColor = System.Drawing.Color.Transparent;
            this.horizontalLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.horizontalLine1.Location = new System.Drawing.Point(0, 155);
            this.horizontalLine1.Name = "horizontalLine1";
            this.horizontalLine1.Size = new System.Drawing.Size(742, 2);
            this.horizontalLine1.TabIndex = 0x1d;
            // 
            // uiListPJ
            // 
            this.uiListPJ.AutoArrange = false;
            this.uiListPJ.AutoSizeColumns = false;
            this.uiListPJ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uiListPJ.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderEx5});
            this.uiListPJ.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.uiListPJ.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiListPJ.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.uiListPJ.Location = new System.Drawing.Point(0, 157);
            this.uiListPJ.Name = "uiListPJ";
            this.uiListPJ.Size = new System.Drawing.Size(742, 38);
            this.uiListPJ.TabIndex = 0x1b;
            this.uiListPJ.UseCompatibleStateImageBehavior = false;
            this.uiListPJ.View = System.Windows.Forms.View.SmallIcon;
            this.uiListPJ.DoubleClick += new System.EventHandler(this.uiListPJ_DoubleClick);
            // 
            // columnHeaderEx5
            // 
            this.columnHeaderEx5.Width = 589;
            // 
            // horizontalLine2
            // 
            this.horizontalLine2.BackColor = System.Drawing.Color.Transparent;
            this.horizontalLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.horizontalLine2.Location = new System.Drawing.Point(0, 195);
            this.horizontalLine2.Name = "horizontalLine2";
            this.horizontalLine2.Size = new System.Drawing.Size(742, 2);
            this.horizontalLine2.TabIndex = 0x1c;
            // 
            // uiDateEnvoi
            // 
            this.uiDateEnvoi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiDateEnvoi.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.uiDateEnvoi.Location = new System.Drawing.Point(59, 65);
            this.uiDateEnvoi.Name = "uiDateEnvoi";
            this.uiDateEnvoi.Size = new System.Drawing.Size(673, 13);
            this.uiDateEnvoi.TabIndex = 0x1a;
            this.uiDateEnvoi.Text = "date";
            // 
            // uiDateLabel
            // 
            this.uiDateLabel.AutoSize = true;
            this.uiDateLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uiDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.uiDateLabel.Location = new System.Drawing.Point(9, 65);
            this.uiDateLabel.Name = "uiDateLabel";
            this.uiDateLabel.Size = new System.Drawing.Size(49, 13);
            this.uiDateLabel.TabIndex = 0x19;
            this.uiDateLabel.Text = "Envoyé :";
            // 
            // uiTo
            // 
            this.uiTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.uiTo.Location = new System.Drawing.Point(59, 87);
            this.uiTo.Name = "uiTo";
            this.uiTo.Size = new System.Drawing.Size(673, 13);
            this.uiTo.TabIndex = 0x1c;
            this.uiTo.Text = "to";
            // 
            // uiToLabel
            // 
            this.uiToLabel.AutoSize = true;
            this.uiToLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uiToLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.uiToLabel.Location = new System.Drawing.Point(9, 87);
            this.uiToLabel.Name = "uiToLabel";
            this.uiToLabel.Size = new System.Drawing.Size(20, 13);
            this.uiToLabel.TabIndex = 0x1b;
            this.uiToLabel.Text = "À :";
            // 
            // uiPanelCC
            // 
            this.uiPanelCC.Controls.Add(this.uiCc);
            this.uiPanelCC.Controls.Add(this.uiCcLabel);
            this.uiPanelCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanelCC.Location = new System.Drawing.Point(0, 131);
            this.uiPanelCC.Name = "uiPanelCC";
            this.uiPanelCC.Size = new System.Drawing.Size(742, 24);
            this.uiPanelCC.TabIndex = 29;
            // 
            // uiCc
            // 
            this.uiCc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiCc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.uiCc.Location = new System.Drawing.Point(59, 3);
            this.uiCc.Name = "uiCc";
            this.uiCc.Size = new System.Drawing.Size(677, 13);
            this.uiCc.TabIndex = 30;
            this.uiCc.Text = "Cc";
            // 
            // uiCcLabel
            // 
            this.uiCcLabel.AutoSize = true;
            this.uiCcLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uiCcLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.uiCcLabel.Location = new System.Drawing.Point(9, 3);
            this.uiCcLabel.Name = "uiCcLabel";
            this.uiCcLabel.Size = new System.Drawing.Size(26, 13);
            this.uiCcLabel.TabIndex = 29;
            this.uiCcLabel.Text = "Cc :";
            // 
            // uiFrom
            // 
            this.uiFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiFrom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.uiFrom.Location = new System.Drawing.Point(8, 38);
            this.uiFrom.Name = "uiFrom";
            this.uiFrom.Size = new System.Drawing.Size(718, 18);
            this.uiFrom.TabIndex = 0x17;
            this.uiFrom.Text = "expéditeur";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uiMenuRepondreSolo,
            this.uiMenuRepondre,
            this.uiMenuTransfert,
            this.toolStripSeparator1,
            this.uiMenuMailOriginal,
            this.uiMailOriginalSeparator,
            this.uiMenuPrint,
            this.toolStripSeparator2,
            this.uiMenuClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(742, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "tsMail";
            // 
            // uiMenuRepondreSolo
            // 
            this.uiMenuRepondreSolo.ImageIndex = 172;
            this.uiMenuRepondreSolo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uiMenuRepondreSolo.Name = "uiMenuRepondreSolo";
            this.uiMenuRepondreSolo.Size = new System.Drawing.Size(86, 22);
            this.uiMenuRepondreSolo.Text = "Répondre...";
            this.uiMenuRepondreSolo.Click += new System.EventHandler(this.uiMenuRepondreSolo_Click);
            // 
            // uiMenuRepondre
            // 
            this.uiMenuRepondre.ImageIndex = 231;
            this.uiMenuRepondre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uiMenuRepondre.Name = "uiMenuRepondre";
            this.uiMenuRepondre.Size = new System.Drawing.Size(119, 22);
            this.uiMenuRepondre.Text = "Répondre à tous...";
            this.uiMenuRepondre.Click += new System.EventHandler(this.uiMenuRepondre_Click);
            // 
            // uiMenuTransfert
            // 
            this.uiMenuTransfert.ImageIndex = 173;
            this.uiMenuTransfert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uiMenuTransfert.Name = "uiMenuTransfert";
            this.uiMenuTransfert.Size = new System.Drawing.Size(90, 22);
            this.uiMenuTransfert.Text = "Transférer...";
            this.uiMenuTransfert.Click += new System.EventHandler(this.uiMenuTransfert_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // uiMenuMailOriginal
            // 
            this.uiMenuMailOriginal.ImageIndex = 53;
            this.uiMenuMailOriginal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uiMenuMailOriginal.Name = "uiMenuMailOriginal";
            this.uiMenuMailOriginal.Size = new System.Drawing.Size(156, 22);
            this.uiMenuMailOriginal.Text = "Voir le message original (.msg)";
            this.uiMenuMailOriginal.Visible = false;
            this.uiMenuMailOriginal.Click += new System.EventHandler(this.uiMenuMailOriginal_Click);
            // 
            // uiMailOriginalSeparator
            // 
            this.uiMailOriginalSeparator.Name = "uiMailOriginalSeparator";
            this.uiMailOriginalSeparator.Size = new System.Drawing.Size(6, 25);
            this.uiMailOriginalSeparator.Visible = false;
            // 
            // uiMenuPrint
            // 
            this.uiMenuPrint.ImageIndex = 3;
            this.uiMenuPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uiMenuPrint.Name = "uiMenuPrint";
            this.uiMenuPrint.Size = new System.Drawing.Size(81, 22);
            this.uiMenuPrint.Text = "Imprimer...";
            this.uiMenuPrint.Click += new System.EventHandler(this.uiMenuPrint_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator2.Visible = false;
            // 
            // uiMenuClose
            // 
            this.uiMenuClose.ImageIndex = 2;
            this.uiMenuClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uiMenuClose.Name = "uiMenuClose";
            this.uiMenuClose.Size = new System.Drawing.Size(61, 22);
            this.uiMenuClose.Text = "Fermer";
            this.uiMenuClose.Click += new System.EventHandler(this.uiMenuClose_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uiObjet);
            this.panel1.Controls.Add(this.uiFrom);
            this.panel1.Controls.Add(this.uiDateLabel);
            this.panel1.Controls.Add(this.uiTo);
            this.panel1.Controls.Add(this.uiDateEnvoi);
            this.panel1.Controls.Add(this.uiToLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(742, 106);
            this.panel1.TabIndex = 31;
            // 
            // uiObjet
            // 
            this.uiObjet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiObjet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiObjet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uiObjet.CausesValidation = false;
            this.uiObjet.CueText = null;
            this.uiObjet.CustomBorderColor = System.Drawing.Color.Transparent;
            this.uiObjet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiObjet.Location = new System.Drawing.Point(12, 12);
            this.uiObjet.Name = "uiObjet";
            this.uiObjet.Size = new System.Drawing.Size(720, 19);
            this.uiObjet.TabIndex = 0x1d;
            this.uiObjet.Text = "Objet";
            // 
            // MailViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(742, 533);
            this.Controls.Add(this.uiBodyMailHtml);
            this.Controls.Add(this.horizontalLine2);
            this.Controls.Add(this.uiListPJ);
            this.Controls.Add(this.horizontalLine1);
            this.Controls.Add(this.uiPanelCC);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.Name = "MailViewerForm";
            this.Text = "Lecture d\'E-Mail";
            ((System.ComponentModel.ISupportInitialize)(this.uiListPJ)).EndInit();
            this.uiPanelCC.ResumeLayout(false);
            this.uiPanelCC.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }	
        #endregion
        #endregion
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripIconButton uiMenuClose;
        private ToolStripIconButton uiMenuRepondreSolo;
        private ToolStripIconButton uiMenuRepondre;
        private WebBrowser uiBodyMailHtml;
        private Label uiDateEnvoi;
        private Label uiDateLabel;
        private Label uiTo;
        private Label uiToLabel;
        private Panel uiPanelCC;
        private Label uiCc;
        private Label uiCcLabel;
        private TextBoxEx uiObjet;
        private ListViewEx uiListPJ;
        private ListViewExColumnHeader columnHeaderEx5;
        private HorizontalLine horizontalLine1;
        private HorizontalLine horizontalLine2;
        private Label uiFrom;
        private ToolStripIconButton uiMenuPrint;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripIconButton uiMenuTransfert;
        private ToolStripSeparator toolStripSeparator2;
        private Panel panel1;
        private ToolStripIconButton uiMenuMailOriginal;
        private ToolStripSeparator uiMailOriginalSeparator;

    }
}

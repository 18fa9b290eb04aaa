/*
 * Implements the mail provider on top of the Outlook object model, using MapiHelper to read raw
 * MAPI properties, recipients and the address book. Logon starts Outlook, opens its MAPI namespace
 * and stores the helper in a static field shared by every message, attachment and the static
 * MapiHelper property. Logon must therefore run before messages are created or read, and Logoff
 * clears that shared state for all instances. ReadInbox wraps mail items into OutlookMessage
 * objects, which cache subject, bodies, sender, recipients and attachments lazily. Send pushes the
 * caller's attachments and recipients onto the underlying item once each, then sends or displays
 * it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ZalsaRen.Common.Mapi.ExtendedMapi;
using WpfMessageBox = System.Windows.MessageBox;
using Microsoft.Office.Interop.Outlook;
using Ralbenex.Common.Tools.Mapi;
using ZalsaRen.Common.Extensions;

namespace ZalsaRen.Common.Mapi
{
    internal partial class OutlookProvider : IMapiProvider
    {
        #region MapiProperty

        /// <summary>
        /// Property tags passed to MapiHelper.GetProperty, so values are read straight from the
        /// item's MAPI properties rather than through the Outlook object model.
        /// </summary>
        private enum MapiProperty
        {
            PR_SENDER_EMAIL_ADDRESS = 0x0C1F001E,
            PR_SENDER_NAME = 0x0C1A001E,
            PR_DISPLAY_NAME = 0x3001001E,
            PR_EMAIL_ADDRESS = 0x3003001E,
            PR_DISPLAY_TO = 0x0E04001E,
            PR_DISPLAY_CC = 0x0E03001E,
            PR_DISPLAY_BCC = 0x0E02001E,
            PR_ADDRTYPE = 0x3002001E,
            PR_BODY = 0x1000001E,
            PR_HTML = 0x10130102,
            PR_BODY_HTML = 0x1013001E,
            PR_RTF_COMPRESSED = 0x10090102,
            PR_SUBJECT = 0x0037001E,
            PR_ATTACH_FILENAME = 0x3704001E,
            PR_ATTACH_LONG_FILENAME = 0x3707001E,
            PR_ATTACH_PATHNAME = 0x3708001E,
            PR_ATTACH_LONG_PATHNAME = 0x370D001E,
            PR_RECIPIENT_TYPE = 0x0C150003,
            PR_SMTP_ADDRESS = 0x39FE001E,
            PR_MESSAGE_RECIPIENTS = 0x0E12000D,
            PR_MESSAGE_ATTACHMENTS = 0x0E13000D,
            PR_MESSAGE_DELIVERY_TIME = 0x0E060040
        }

        #endregion

        #region Fields

        NameSpace _ns = null;
        Application _app = null;
        /// <summary>
        /// Static and shared by every OutlookProvider. Each Logon replaces it and any Logoff
        /// disposes and clears it, so one instance logging off leaves the others without a helper.
        /// </summary>
        static MapiHelper _helper;
        static OutlookProvider _instance;

        #endregion

        #region Public

        /// <summary>
        /// Builds the recipient through a From-typed MailRecips, so it is created by CreateRecip
        /// and gets Type From. Returns null when the namespace has no current user. Needs a prior
        /// Logon, because _ns is only set there.
        /// </summary>
        public IMapiRecip GetDefaultAccount()
        {
            var account = _ns.CurrentUser;
            if (account == null)
                return null;

            var recips = new MailRecips(this, MapiRecipType.From)
                             {
                                 { account.Name, account.Address }
                             };
            if (recips.Count > 0)
                return recips[0];
            
            return null;
        }

        #endregion

        #region Internal

        /// <summary>
        /// Passed to MapiHelper.AddRecipient when recipients are written onto an item.
        /// </summary>
        internal NameSpace MapiNamespace
        {
            get { return _ns; }
        }

        internal static MapiHelper MapiHelper
        {
            get { return _helper; }
        }

        #endregion

        #region Dispose

        ~OutlookProvider()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Explicit disposal and finalization both end in Logoff, which releases the shared helper;
        /// the disposing flag changes nothing here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Logoff();
        }
        #endregion

        #region IMapiProvider Members

        // Ouvre une session
        public bool Logon()
        {
            // Any failure while creating the helper, starting Outlook or getting the namespace is
            // swallowed and reported as false. Fields assigned before the failure keep their new
            // values.
            try
            {
                _helper = new MapiHelper();
                _app = new ApplicationClass();
                _ns = _app.GetNamespace("MAPI");
                _instance = this;
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Performs the same steps as the parameterless Logon and likewise returns false on any
        /// failure.
        /// </summary>
        public bool Logon(IntPtr hwnd)
        {
            try
            {
                _helper = new MapiHelper();
                _app = new ApplicationClass();
                _ns = _app.GetNamespace("MAPI");
                _instance = this;
                return true;
            }
            catch
            {
            }
            return false;
        }

        // Ferme la session
        public void Logoff()
        {
            // The helper is disposed only when an Outlook application was opened, and disposal
            // errors are ignored. The static fields are cleared either way.
            if (_app != null)
            {
                try
                {
                    if (_helper != null)
                        _helper.Dispose();
                }
                catch { }
            }
            _helper = null;
            _instance = null;
            _app = null;
        }


        #region public methods
        /// <summary>
        /// Returns null when the address-book dialog yields no recipient. Otherwise it copies the
        /// display name and address into a new OutlookRecipient whose Type stays at its default.
        /// </summary>
        public IMapiRecip BrowseAddressBook(string label)
        {   
            NativeMapiRecipient r = OutlookProvider.MapiHelper.BrowseAddressBook(_ns, "Titre");
            if (r != null)
            {
                OutlookRecipient recip = new OutlookRecipient
                                             {
                                                 Name = r.DisplayName, 
                                                 Address = r.Address
                                             };
                return recip;
            }
            return null;
        }


        /// <summary>
        /// With defaultFolder, only the default Inbox is read. Otherwise the method reads every
        /// subfolder one level under each top-level folder whose name contains "Mailbox" or "Boîte
        /// de", and ignores errors during that scan. If nothing was collected, it falls back to the
        /// default Inbox. The result is ordered newest first by Date.
        /// </summary>
        public List<IMapiMessage> ReadInbox(bool defaultFolder, string filter)
        {
            List<IMapiMessage> messages = new List<IMapiMessage>();

            if (defaultFolder)
                AddDefaultFolderMessages(messages, filter);
            else
            {
                try
                {
                    foreach (MAPIFolder accountFolder in _ns.Folders)
                    {
                        foreach (MAPIFolder folder in accountFolder.Folders)
                            if (folder.Name.ContainsIgnoreCase("Mailbox") || folder.Name.ContainsIgnoreCase("Boîte de"))
                                AddFolderMessages(messages, folder, filter);
                    }
                }
                catch
                {
                }
                // on a peut etre rien trouvé => on cherche dans le dossier defaut
                if (messages.Count == 0)
                    AddDefaultFolderMessages(messages, filter);
            }


            // Messages whose received time can't be read have Date equal to DateTime.MinValue, so
            // they end up last.
            return messages.OrderByDescending<IMapiMessage, DateTime>(m => m.Date).ToList<IMapiMessage>();
        }

        private void AddDefaultFolderMessages(ICollection<IMapiMessage> messages, string filter)
        {
            MAPIFolder folder = _ns.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            AddFolderMessages(messages, folder, filter);
        }

        /// <summary>
        /// An empty filter reads all items. Otherwise the string goes to Outlook's Items.Restrict,
        /// so it must use Outlook's restriction syntax. Items that aren't mail items are skipped.
        /// </summary>
        private void AddFolderMessages(ICollection<IMapiMessage> messages, MAPIFolder folder, string filter)
        {
            Items items;

            if (string.IsNullOrEmpty(filter))
                items = folder.Items;
            else
                items = folder.Items.Restrict(filter);

            foreach (object item in items)
            {
                _MailItem message = item as _MailItem;
                if (message != null)
                    messages.Add(new OutlookMessage(message, this));
            }
        }


        /// <summary>
        /// Returns null if Outlook hands back something other than a mail item. Requires Logon,
        /// because _app is created there.
        /// </summary>
        public IMapiMessage CreateMessage()
        {
            _MailItem mailItem = _app.CreateItem(OlItemType.olMailItem) as _MailItem;
            if (mailItem != null)
                return new OutlookMessage(mailItem, this);
            return null;
        }

        /// <summary>
        /// Returns an empty recipient; callers such as MailRecips.Add fill in the name and address.
        /// </summary>
        public IMapiRecip CreateRecip()
        {
            return new OutlookRecipient();
        }

        public IMapiAttachement CreateAttachement()
        {
            return new OutlookAttachement();
        }
        #endregion
        #endregion

        #region Class

        private partial class OutlookMessage : IMapiMessage
        {
            #region Fields

            /// <summary>
            /// The wrapped Outlook mail item; each property here either reads from it or writes
            /// through to it.
            /// </summary>
            private readonly _MailItem _item;
            private readonly OutlookProvider _provider;
            private readonly ItemEvents_Event _itemEvents;

            /// <summary>
            /// Returned, negated, by Send when the item is displayed for the user. The send handler
            /// resets it to false.
            /// </summary>
            private bool _isCanceled;

            /// <summary>
            /// Set only while the send handler runs, so that Attachments rebuilds its list from the
            /// item even when the list is already loaded.
            /// </summary>
            private bool _forceAttachments;
            private string _subject;
            private bool _isHtml;
            private string _text;
            private string _htmlBody;
            private int attachCount;
            private OutlookRecipient _from;
            private MailAttachments _attachements;
            private MailRecips _to, _cc, _bcc;

            /// <summary>
            /// Recipients already written onto _item by AddMapiRecipCore. They are compared by
            /// reference, so each object is added only once across repeated Send calls.
            /// </summary>
            private System.Collections.ArrayList _preparedRecips;
            /// <summary>
            /// Attachments already present on _item, whether loaded from it or added by Send, so
            /// that Send doesn't attach them a second time.
            /// </summary>
            private System.Collections.ArrayList _preparedAttachements;

            #endregion

            #region Private event

            /// <summary>
            /// Runs when Outlook sends the item. After saving the item, it reloads subject, body
            /// and recipients from the item's MAPI properties so this wrapper matches what was
            /// sent. It also rebuilds the attachment list and writes a .msg copy when PathToSave is
            /// set. Errors are swallowed and both flags are reset in finally. It returns at once if
            /// Cancel is already set.
            /// </summary>
            private void _itemEvents_Send(ref bool Cancel)
            {
                if (Cancel) return;
                _item.Save();

                try
                {
                    _forceAttachments = true;
                    // Plain or unspecified formats refresh Text, and all other formats refresh
                    // HTMLBody. The MAPI property is preferred; the object-model body is used only
                    // when the property is null.
                    if (_item.BodyFormat == OlBodyFormat.olFormatPlain || _item.BodyFormat == OlBodyFormat.olFormatUnspecified)
                        Text = OutlookProvider.MapiHelper.GetProperty(_item, (int)MapiProperty.PR_BODY) != null ? OutlookProvider.MapiHelper.GetProperty(_item, (int)MapiProperty.PR_BODY).ToString() : _item.Body;
                    else
                    {
                        string HTML = OutlookProvider.MapiHelper.GetProperty(_item, (int)MapiProperty.PR_BODY_HTML) != null ? OutlookProvider.MapiHelper.GetProperty(_item, (int)MapiProperty.PR_BODY_HTML).ToString() : _item.HTMLBody;
                        // When the property text contains this character sequence, the object
                        // model's HTMLBody is used instead of the property value.
                        if (!string.IsNullOrEmpty(HTML) && HTML.ContainsIgnoreCase("â‚¬"))
                            HTML = _item.HTMLBody;
                        HTMLBody = HTML;
                    }

                    if (OutlookProvider.MapiHelper.GetProperty(_item, (int)MapiProperty.PR_SUBJECT) != null)
                        Subject = OutlookProvider.MapiHelper.GetProperty(_item, (int)MapiProperty.PR_SUBJECT).ToString();

                    LoadRecips(true);
                    // Attachments rebuilds here because _forceAttachments is true.
                    _attachements = Attachments;

                    if (!string.IsNullOrEmpty(PathToSave))
                        _item.SaveAs(PathToSave, OlSaveAsType.olMSG);
                }
                catch { }
                finally
                {
                    _forceAttachments = false;
                    _isCanceled = false;
                }
            }


            #endregion

            #region Properties

            /// <summary>
            /// Lazily copied from the item and never null. The setter writes to the item only when
            /// the value differs from the cached one, so a subject changed directly in Outlook
            /// after the first read is not seen here.
            /// </summary>
            public string Subject
            {
                get
                {
                    if (_subject == null)
                        _subject = _item.Subject;
                    return _subject ?? (_subject = string.Empty);
                }
                set
                {
                    if (_subject != value)
                    {
                        _subject = value;
                        _item.Subject = _subject;
                    }
                }
            }

            /// <summary>
            /// The getter reports only what was last set through this property, not the item's
            /// current format.
            /// </summary>
            public bool IsHtml
            {
                get { return _isHtml; }
                set
                {
                    _isHtml = value;
                    _item.BodyFormat = value ? OlBodyFormat.olFormatHTML : OlBodyFormat.olFormatPlain;
                }
            }

            public override string ToString()
            {
                return Subject;
            }

            public string PathToSave { get; set; }

            public string Summary
            {
                get
                {
                    // Built as "sender date subject", with the date in the current culture's
                    // default format.
                    return SenderDisplayName + " " + Date + " " + Subject;
                }
            }

            /// <summary>
            /// Falls back to DateTime.MinValue whenever reading ReceivedTime throws.
            /// </summary>
            public DateTime Date
            {
                get {
                    try
                    {
                        return (DateTime)_item.ReceivedTime;              
                    }
                    catch
                    {
                        return new DateTime();
                    }
                }
            }

            public bool UnRead
            {
                get { return _item.UnRead; }
                set { _item.UnRead = value; }
            }

            /// <summary>
            /// For a sent item, the body is read once, from the PR_BODY property or else from the
            /// object-model Body. For an unsent item nothing is read, so the value is whatever was
            /// last set, or an empty string. The setter writes to the item only when the value
            /// changes.
            /// </summary>
            public string Text
            {
                get
                {
                    if (_text == null && _item.Sent)
                    {
                        object prop = OutlookProvider.MapiHelper.GetProperty(_item, (int)MapiProperty.PR_BODY);
                        _text = prop != null ? prop.ToString() : _item.Body;
                    }
                    return _text ?? (_text = "");
                }
                set
                {
                    if (_text != value)
                    {
                        _text = value;
                        _item.Body = value;
                    }
                }
            }

            /// <summary>
            /// Follows the same caching rules as Text, using PR_BODY_HTML and the item's HTMLBody.
            /// </summary>
            public string HTMLBody
            {
                get
                {
                    if (_htmlBody == null && _item.Sent)
                    {
                        object prop = OutlookProvider.MapiHelper.GetProperty(_item, (int)MapiProperty.PR_BODY_HTML);
                        _htmlBody = prop != null ? prop.ToString() : _item.HTMLBody;
                    }
                    return _htmlBody ?? (_htmlBody = "");
                }
                set
                {
                    if (_htmlBody != value)
                    {
                        _htmlBody = value;
                        _item.HTMLBody = _htmlBody;
                    }
                }
            }

            /// <summary>
            /// Once Attachments has been loaded, its count decides. Before that, attachCount is
            /// used, so the attachment collection isn't built just to answer this.
            /// </summary>
            public bool HasAttachments
            {
                get
                {
                    if (_attachements != null)
                        return (_attachements.Count > 0);
                    if (attachCount < 0)
                        attachCount = _item.Attachments.Count;
                    return (attachCount > 0);
                }
            }

            public string SenderDisplayName
            {
                get { return From.Name; }
            }

            /// <summary>
            /// Built once. The sender address and name are read from MAPI properties only if the
            /// item is saved. Otherwise, or if a property is missing and ToString throws, an empty
            /// recipient is cached and kept even after the item is later saved.
            /// </summary>
            public IMapiRecip From
            {
                get
                {
                    if (_from == null)
                    {
                        _from = new OutlookRecipient();
                        try
                        {
                            if (_item.Saved)
                            {
                                _from.Type = MapiRecipType.From;
                                _from.Address = OutlookProvider.MapiHelper.GetProperty(_item, (int)MapiProperty.PR_SENDER_EMAIL_ADDRESS).ToString();
                                _from.Name = OutlookProvider.MapiHelper.GetProperty(_item, (int)MapiProperty.PR_SENDER_NAME).ToString();
                            }
                        }
                        catch { }
                    }
                    return _from;
                }
                private set
                {
                    _from = value as OutlookRecipient;
                }
            }

            /// <summary>
            /// Rebuilt when not yet loaded or while the send handler runs. Only attachments with
            /// both a name and a file path are kept, and each one kept is also recorded as prepared
            /// so Send won't attach it again. When the item has no attachments, the new empty
            /// collection is returned early. An error keeps whatever was collected so far.
            /// </summary>
            public MailAttachments Attachments
            {
                get
                {
                    if (_attachements == null || _forceAttachments)
                    {
                        if (_preparedAttachements == null || _forceAttachments)
                            _preparedAttachements = new System.Collections.ArrayList();
                        _attachements = new MailAttachments(_provider);
                        try
                        {
                            if (_item.Attachments == null || _item.Attachments.Count == 0)
                                return _attachements;
                            foreach (Attachment a in _item.Attachments)
                            {
                                OutlookAttachement att = new OutlookAttachement(a);
                                if (!string.IsNullOrEmpty(att.Name) && !string.IsNullOrEmpty(att.Path))
                                {
                                    _attachements.Add(att);
                                    _preparedAttachements.Add(att);
                                }
                            }
                        }
                        catch { }
                    }
                    return _attachements;
                }
                private set
                {
                    _attachements = value;
                }
            }

            #region Recips

            private void LoadRecips()
            {
                LoadRecips(false);
            }

            /// <summary>
            /// Without force, the lists are created only once, and an unsent item then gets three
            /// empty lists for the caller to fill. With force, or for a sent item, the recipients
            /// come from MapiHelper and are sorted by their native type, and any type other than
            /// To, CC or BCC is dropped. A forced reload replaces the lists, so objects added
            /// earlier are no longer reachable through To, CC or BCC.
            /// </summary>
            private void LoadRecips(bool force)
            {
                if (!force && _to != null)
                    return;
                _to = new MailRecips(_provider, MapiRecipType.To);
                _cc = new MailRecips(_provider, MapiRecipType.CC);
                _bcc = new MailRecips(_provider, MapiRecipType.BCC);

                if (!force && !_item.Sent)
                    return;

                IList<NativeMapiRecipient> nr = OutlookProvider.MapiHelper.GetRecipients(_item);
                foreach (NativeMapiRecipient recip in nr)
                {
                    OutlookRecipient r = new OutlookRecipient
                                             {
                                                 Name = recip.DisplayName, 
                                                 Address = recip.Address
                                             };
                    // Relies on MapiRecipType's integer values for To, CC and BCC matching the
                    // native recipient type codes.
                    switch (recip.RecipientType)
                    {
                        case (int)MapiRecipType.To:
                            _to.Add(r);
                            break;
                        case (int)MapiRecipType.CC:
                            _cc.Add(r);
                            break;
                        case (int)MapiRecipType.BCC:
                            _bcc.Add(r);
                            break;
                    }
                }
            }

            public MailRecips To
            {
                get
                {
                    LoadRecips();
                    return _to;
                }
            }

            public MailRecips CC
            {
                get
                {
                    LoadRecips();
                    return _cc;
                }
                // Only takes effect once the lists are loaded. While _to is still null, the next
                // read of To, CC or BCC runs LoadRecips and replaces this value.
                set { _cc = value; }
            }

            public MailRecips BCC
            {
                get
                {
                    LoadRecips();
                    return _bcc;
                }
                set { _bcc = value; }
            }

            /// <summary>
            /// Each recipient is written onto the item once, by address and the given type.
            /// Duplicates are detected by reference through _preparedRecips, so two objects with
            /// the same address are both added. The shared helper is recreated if a Logoff cleared
            /// it.
            /// </summary>
            private void AddMapiRecipCore(IEnumerable<IMapiRecip> items, MapiRecipType type)
            {
                if (_preparedRecips == null)
                    _preparedRecips = new System.Collections.ArrayList();

                foreach (IMapiRecip recip in items)
                {
                    if (!_preparedRecips.Contains(recip))
                    {
                        if(_helper==null)
                            _helper = new MapiHelper();
                        OutlookProvider.MapiHelper.AddRecipient(_item, _provider.MapiNamespace, recip.Address, (int)type);
                        _preparedRecips.Add(recip);
                    }
                }
            }
            #endregion

            #endregion

            #region Methods

            /// <summary>
            /// Returns false when PathToSave is empty. Otherwise it saves the item as a .msg file
            /// and reports whether the file exists afterwards; SaveAs errors propagate.
            /// </summary>
            public bool Save()
            {
                if (string.IsNullOrEmpty(PathToSave))
                    return false;

                _item.SaveAs(PathToSave, OlSaveAsType.olMSG);
                if (File.Exists(PathToSave))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Attaches first, then adds recipients, then sends or displays the item. It reads _to,
            /// _cc and _bcc directly, so the recipient lists must have been loaded through To, CC
            /// or BCC beforehand.
            /// </summary>
            public bool Send(bool showMapiDialog)
            {
                if (_preparedAttachements == null)
                    _preparedAttachements = new System.Collections.ArrayList();

                foreach (IMapiAttachement att in Attachments)
                {
                    // Attachments already on the item are skipped. New ones are prepared and added
                    // by value, with their Name as the display name. A failure is shown in a
                    // message box and leaves the attachment unprepared, so the next Send tries it
                    // again.
                    if (!_preparedAttachements.Contains(att))
                    {
                        att.Prepare();
                        if (!string.IsNullOrEmpty(att.Path))
                        {
                            try
                            {
                                _item.Attachments.Add(att.Path,
                                   OlAttachmentType.olByValue,
                                   1, att.Name);
                                _preparedAttachements.Add(att);

                            }
                            catch (System.Exception exp)
                            {
                                WpfMessageBox.Show(exp.Message, "Pièce jointe- Erreur");
                            }
                        }
                    }
                }
                AddMapiRecipCore(_to, MapiRecipType.To);
                AddMapiRecipCore(_cc, MapiRecipType.CC);
                AddMapiRecipCore(_bcc, MapiRecipType.BCC);
                
                // With the dialog, Outlook is brought to the front and the item is shown modally;
                // the return value is the negation of _isCanceled.
                if (showMapiDialog)
                {
                    SetOutlookForeground();
                    object use = true;
                    _item.Display(use);

                    return !_isCanceled;
                }
                else
                {
                    // Any send failure becomes false.
                    try
                    {
                        _item.Send();
                    }
                    catch
                    {
                        return false;
                    }
                    return true;
                }
            }

            /// <summary>
            /// Failures are swallowed and reported as false.
            /// </summary>
            public bool Delete()
            {
                try
                {
                    _item.Delete();
                    return true;
                }
                catch { }
                return false;
            }

            /// <summary>
            /// Takes the first process named OUTLOOK, if any, and passes its id to
            /// win32api.ShowPID.
            /// </summary>
            private static void SetOutlookForeground()
            {
                System.Diagnostics.Process process = null;
                
                if(Process.GetProcessesByName("OUTLOOK").Any())
                    process = System.Diagnostics.Process.GetProcessesByName("OUTLOOK")[0];

                if (process != null)
                    win32api.ShowPID(process.Id);
            }

            #endregion
        }

        /// <summary>
        /// An attachment that is either created empty by CreateAttachement and filled in by the
        /// caller, or wrapped around an attachment read from an Outlook item.
        /// </summary>
        private class OutlookAttachement : IMapiAttachement
        {
            private readonly Attachment _attach;

            #region Constructeurs
            internal OutlookAttachement()
            {
            }

            /// <summary>
            /// Name comes from the short file name property. Path is the long file name when that
            /// names an existing file. Otherwise the attachment is saved into the temp folder under
            /// the file-name part of the long name, or of Name, and Path is set if the file then
            /// exists; a long name "report.pdf" gives "%TEMP%\report.pdf". Errors leave Path null.
            /// </summary>
            internal OutlookAttachement(Attachment attach)
            {
                _attach = attach;
                object prop1 = OutlookProvider.MapiHelper.GetProperty(attach, (int)MapiProperty.PR_ATTACH_FILENAME);
                object prop2 = OutlookProvider.MapiHelper.GetProperty(attach, (int)MapiProperty.PR_ATTACH_LONG_FILENAME);

                if (prop1 != null)
                    Name = prop1.ToString();

                if (prop2 != null && File.Exists(prop2.ToString()))
                {
                    Path = prop2.ToString();
                }
                else
                {
                    try
                    {
                        string attFileName = Name;
                        if (prop2 != null)
                            attFileName = prop2.ToString();
                        attFileName = System.IO.Path.GetFileName(attFileName);

                        string filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), attFileName);
                        attach.SaveAsFile(filePath);
                        if (File.Exists(filePath)) Path = filePath;
                    }
                    catch { }
                }
            }
            #endregion

            public override string ToString()
            {
                return Path;
            }

            public string Name { get; set; }

            public string Path { get; set; }

            /// <summary>
            /// Nothing is done for Outlook attachments; Send still calls it before attaching.
            /// </summary>
            public void Prepare()
            {
                
            }

            /// <summary>
            /// Copies the attachment into path, or into the temp folder when path is empty, and
            /// creates the folder if needed. The file name is the file-name part of Name, with
            /// prefixeFileName and "_" in front. If that name has no extension, the old Path's
            /// extension is added: path "C:\out", prefix "42", Name "invoice" and Path
            /// "C:\tmp\invoice.pdf" give "C:\out\42_invoice.pdf". Path is updated before writing
            /// and stays updated even when writing fails and false is returned.
            /// </summary>
            public bool ExtractTo(string path, string prefixeFileName)
            {
                if (string.IsNullOrEmpty(path))
                    path = System.IO.Path.GetTempPath();

                try
                {
                    string filPath = Path;
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);

                    string fileName = System.IO.Path.GetFileName(Name);
                    this.Path = !string.IsNullOrEmpty(prefixeFileName) ? 
                                    System.IO.Path.Combine(path, prefixeFileName + "_" + fileName)
                                    : System.IO.Path.Combine(path, fileName);                

                    string ext = System.IO.Path.GetExtension(this.Path);
                    string filExt = System.IO.Path.GetExtension(filPath);
                    if (string.IsNullOrEmpty(ext) && !string.IsNullOrEmpty(filExt)) this.Path += filExt;
                    // A wrapped Outlook attachment is written by Outlook. A caller-created one is
                    // copied from its old file, and File.Copy fails if the target already exists.
                    if (_attach != null)
                        _attach.SaveAsFile(Path);
                    else
                        File.Copy(filPath, Path);

                    return true;
                }
                catch { }
                return false;
            }
        }

        /// <summary>
        /// Plain data holder; its Type is set by the MailRecips it is added to through Add.
        /// </summary>
        private class OutlookRecipient : IMapiRecip
        {
            public override string ToString()
            {
                return Name;
            }

       
            public string Name { get; set; }

            public string Address { get; set; }

            public MapiRecipType Type { get; set; }
        }

        #endregion
    }
}

/*
 * Sends and reads mail through the Simple MAPI functions of MAPI32.DLL behind IMapiProvider. Logon
 * stores a session handle and a parent window that later calls reuse. ReadInbox and
 * BrowseAddressBook return nothing until a session exists, and Logoff or Dispose clears it.
 * Reading walks message IDs with MAPIFindNext, copies each native MapiMessage into a
 * SimpleMapiMessage and frees the MAPI buffer. Sending goes the other way: it packs a message's
 * recipients and attachments into unmanaged arrays for MAPISendMail and frees them afterwards.
 * Messages from CreateMessage keep a reference to the provider and send through its private
 * SendMail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZalsaRen.Common.Mapi
{
    /// <summary>
    /// Mail through Simple MAPI (MAPI32.DLL): logon, sending, reading the inbox and the address
    /// book. Where MAPI32 is absent, Logon reports false.
    /// </summary>
    internal class SimpleMapiProvider : IMapiProvider
    {
        private const int SUCCESS_SUCCESS = 0;
        private const int MAPI_USER_ABORT = 1;
        private const int MAPI_LOGON_UI = 0x1;
        private const int MAPI_DIALOG = 0x8;
        private const int MAPI_UNREAD = 0x1;
        /// <summary>
        /// With MAPI_PEEK, MAPIReadMail leaves the read state of a message unchanged, so listing
        /// the inbox doesn't mark mail as read.
        /// </summary>
        private const int MAPI_PEEK = 0x80;
        private const int MAPI_UNREAD_ONLY = 0x20;
        /// <summary>
        /// MAPI_LONG_MSGID allows message IDs of up to 512 characters, which is why ReadInbox gives
        /// MAPIFindNext a 600-character buffer.
        /// </summary>
        private const int MAPI_LONG_MSGID = 0x4000;
        private const int MAPI_ORIG = 0;

        /// <summary>
        /// Zero means no session; Logon sets it and Logoff resets it.
        /// </summary>
        private IntPtr _session = IntPtr.Zero;
        /// <summary>
        /// The parent window for MAPI dialogs, kept from the last Logon.
        /// </summary>
        private IntPtr _hwnd = IntPtr.Zero;

        #region Native

        /// <summary>
        /// These native layouts must keep the field order of the Simple MAPI structures. They are
        /// classes, so a MapiMessage passes to MAPISendMail as a pointer, and their strings marshal
        /// as ANSI.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int Reserved;
            public string Subject;
            public string NoteText;
            public string MessageType;
            public string DateReceived;
            public string ConversationID;
            public int Flags;
            public IntPtr Originator;
            public int RecipCount;
            public IntPtr Recips;
            public int FileCount;
            public IntPtr Files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiRecipDesc
        {
            public int Reserved;
            public int RecipClass;
            public string Name;
            public string Address;
            public int EIDSize;
            public IntPtr EntryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiFileDesc
        {
            public int Reserved;
            public int Flags;
            /// <summary>
            /// SendMail sets -1, which tells MAPI the attachment has no place in the body text.
            /// </summary>
            public int Position;
            public string PathName;
            public string FileName;
            public IntPtr FileType;
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPILogon(IntPtr hwnd, string profileName, string password, int flags, int reserved, out IntPtr session);

        [DllImport("MAPI32.DLL")]
        private static extern int MAPILogoff(IntPtr session, IntPtr hwnd, int flags, int reserved);

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPIFindNext(IntPtr session, IntPtr hwnd, string messageType, string seedMessageID, int flags, int reserved, System.Text.StringBuilder messageID);

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPIReadMail(IntPtr session, IntPtr hwnd, string messageID, int flags, int reserved, out IntPtr message);

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPIAddress(IntPtr session, IntPtr hwnd, string caption, int editFields, string labels, int recipCount, IntPtr recips, int flags, int reserved, out int newRecipCount, out IntPtr newRecips);

        [DllImport("MAPI32.DLL")]
        private static extern int MAPIFreeBuffer(IntPtr buffer);

        #endregion

        #region IMapiProvider Members

        public bool Logon()
        {
            return Logon(IntPtr.Zero);
        }

        public bool Logon(IntPtr hwnd)
        {
            _hwnd = hwnd;
            try
            {
                // MAPI_LOGON_UI lets MAPI show a logon dialog; a null profile and password leave
                // the profile choice to MAPI or the user.
                return MAPILogon(hwnd, null, null, MAPI_LOGON_UI, 0, out _session) == SUCCESS_SUCCESS;
            }
            catch (Exception)
            {
                // MAPI32.DLL absent (no mail client installed, or not Windows).
                _session = IntPtr.Zero;
                return false;
            }
        }

        public void Logoff()
        {
            if (_session == IntPtr.Zero)
                return;
            try
            {
                MAPILogoff(_session, _hwnd, 0, 0);
            }
            catch (Exception)
            {
            }
            // Cleared even when MAPILogoff throws, so a second Logoff or Dispose returns at once.
            _session = IntPtr.Zero;
        }

        public void Dispose()
        {
            Logoff();
        }

        /// <summary>
        /// Reads the messages of the inbox, newest first. Simple MAPI has no restriction
        /// language, so the filter is ignored; defaultFolder too, since it only sees the inbox.
        /// </summary>
        public List<IMapiMessage> ReadInbox(bool defaultFolder, string filter)
        {
            var messages = new List<IMapiMessage>();
            if (_session == IntPtr.Zero)
                return messages;
            // Each found ID becomes the seed of the next call. A null seed starts at the first
            // message, and a null message type asks for ordinary interpersonal mail.
            var id = new System.Text.StringBuilder(600);
            string seed = null;
            // The loop ends on the first non-zero return, including the code MAPI gives when no
            // message is left.
            while (MAPIFindNext(_session, _hwnd, null, seed, MAPI_LONG_MSGID, 0, id) == SUCCESS_SUCCESS)
            {
                seed = id.ToString();
                IntPtr ptr;
                // The seed has already advanced, so an unreadable message is skipped rather than
                // looped on.
                if (MAPIReadMail(_session, _hwnd, seed, MAPI_PEEK, 0, out ptr) != SUCCESS_SUCCESS)
                    continue;
                try
                {
                    var native = (MapiMessage)Marshal.PtrToStructure(ptr, typeof(MapiMessage));
                    // FromNative must run before the buffer is freed, because it follows the
                    // originator, recipient and file pointers that live in the same MAPI block.
                    messages.Add(SimpleMapiMessage.FromNative(this, native));
                }
                finally
                {
                    MAPIFreeBuffer(ptr);
                }
            }
            // Messages whose date failed to parse keep DateTime.MinValue and sort last.
            return messages.OrderByDescending(m => m.Date).ToList();
        }

        public IMapiRecip BrowseAddressBook(string label)
        {
            if (_session == IntPtr.Zero)
                return null;
            int count;
            IntPtr recips;
            // The dialog gets one edit field and no starting recipients. A cancelled dialog
            // returns a non-zero code and an empty pick gives a count of 0; both return null.
            if (MAPIAddress(_session, _hwnd, label, 1, null, 0, IntPtr.Zero, 0, 0, out count, out recips) != SUCCESS_SUCCESS || count == 0)
                return null;
            try
            {
                // Only the first picked recipient is read, and one MAPIFreeBuffer releases the
                // whole array.
                var desc = (MapiRecipDesc)Marshal.PtrToStructure(recips, typeof(MapiRecipDesc));
                return new SimpleMapiRecip { Name = desc.Name, Address = desc.Address, Type = (MapiRecipType)desc.RecipClass };
            }
            finally
            {
                MAPIFreeBuffer(recips);
            }
        }

        public IMapiMessage CreateMessage()
        {
            return new SimpleMapiMessage(this);
        }

        public IMapiRecip CreateRecip()
        {
            return new SimpleMapiRecip();
        }

        public IMapiAttachement CreateAttachement()
        {
            return new SimpleMapiAttachement();
        }

        #endregion

        /// <summary>
        /// Sends the message through MAPISendMail; with showDialog the mail client's form opens
        /// and the user sends it. Returns false when sending fails or is cancelled.
        /// </summary>
        private bool SendMail(SimpleMapiMessage message, bool showDialog)
        {
            // Every unmanaged block from ToArray is recorded here, so the finally frees it whether
            // MAPISendMail returns, fails or throws.
            var allocated = new List<IntPtr>();
            try
            {
                // Each recipient's MapiRecipType number is passed as is as the MAPI class. A
                // missing name falls back to the address, and an address gets the SMTP type
                // prefix: Name '' with Address 'x@y' goes out as name 'x@y' and address
                // 'SMTP:x@y'.
                var recips = message.To.Concat(message.CC).Concat(message.BCC)
                    .Select(r => new MapiRecipDesc { RecipClass = (int)r.Type, Name = string.IsNullOrEmpty(r.Name) ? r.Address : r.Name, Address = string.IsNullOrEmpty(r.Address) ? null : "SMTP:" + r.Address })
                    .ToList();
                // Attachments without a path are dropped, since MAPI attaches files by path.
                var files = message.Attachments.Where(a => !string.IsNullOrEmpty(a.Path))
                    .Select(a => new MapiFileDesc { Position = -1, PathName = a.Path, FileName = a.Name })
                    .ToList();
                var native = new MapiMessage
                {
                    Subject = message.Subject,
                    NoteText = message.Text,
                    RecipCount = recips.Count,
                    Recips = ToArray(recips, allocated),
                    FileCount = files.Count,
                    Files = ToArray(files, allocated)
                };
                // With showDialog the client's compose form opens and may prompt a logon; with
                // flags 0 no MAPI dialog is requested.
                int flags = showDialog ? MAPI_DIALOG | MAPI_LOGON_UI : 0;
                // Any non-zero result, such as the user closing the form without sending, reports
                // false.
                return MAPISendMail(_session, _hwnd, native, flags, 0) == SUCCESS_SUCCESS;
            }
            catch (Exception)
            {
                // Exceptions, for example from a missing MAPI32.DLL, also report false.
                return false;
            }
            finally
            {
                foreach (IntPtr p in allocated)
                    Marshal.FreeHGlobal(p);
            }
        }

        private static IntPtr ToArray<T>(IList<T> items, List<IntPtr> allocated)
        {
            // An empty list gives a null pointer, matching a count of zero in the message.
            if (items.Count == 0)
                return IntPtr.Zero;
            int size = Marshal.SizeOf(typeof(T));
            // One contiguous block holds all the items at a stride of the marshalled size. Three
            // MapiRecipDesc items take three times SizeOf, and the second starts at buffer + size.
            IntPtr buffer = Marshal.AllocHGlobal(size * items.Count);
            // Recorded before filling, so the block is freed even if marshalling an item throws.
            allocated.Add(buffer);
            for (int i = 0; i < items.Count; i++)
                Marshal.StructureToPtr(items[i], new IntPtr(buffer.ToInt64() + i * size), false);
            return buffer;
        }

        private class SimpleMapiRecip : IMapiRecip
        {
            public string Name { get; set; }
            public string Address { get; set; }
            public MapiRecipType Type { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }

        private class SimpleMapiAttachement : IMapiAttachement
        {
            public string Name { get; set; }
            public string Path { get; set; }

            /// <summary>
            /// Nothing to do here, since a Simple MAPI attachment is a file at Path.
            /// </summary>
            public void Prepare()
            {
            }

            /// <summary>
            /// Copies the file to path (the temp folder when empty) as prefix_name.
            /// </summary>
            public bool ExtractTo(string path, string prefixeFileName)
            {
                if (string.IsNullOrEmpty(path))
                    path = System.IO.Path.GetTempPath();
                try
                {
                    Directory.CreateDirectory(path);
                    // The copy is named after Name, or after the file name of Path when Name is
                    // empty. With prefix '7', Name 'report' and a Path ending in '.pdf', the
                    // target is '7_report'. Because that has no extension, '.pdf' is appended.
                    string fileName = System.IO.Path.GetFileName(string.IsNullOrEmpty(Name) ? Path : Name);
                    string target = System.IO.Path.Combine(path, string.IsNullOrEmpty(prefixeFileName) ? fileName : prefixeFileName + "_" + fileName);
                    if (string.IsNullOrEmpty(System.IO.Path.GetExtension(target)))
                        target += System.IO.Path.GetExtension(Path);
                    // File.Copy doesn't overwrite, so an existing target throws and the method
                    // returns false.
                    File.Copy(Path, target);
                    // Path now points to the copy, so later uses read the extracted file.
                    Path = target;
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            public override string ToString()
            {
                return Path;
            }
        }

        /// <summary>
        /// A message built for sending by CreateMessage or filled from a native MapiMessage by
        /// FromNative. Both share the recipient and attachment lists made in the constructor.
        /// </summary>
        private class SimpleMapiMessage : IMapiMessage
        {
            private readonly SimpleMapiProvider _provider;
            private bool _unRead;
            private DateTime _date;
            private IMapiRecip _from;

            internal SimpleMapiMessage(SimpleMapiProvider provider)
            {
                _provider = provider;
                Attachments = new MailAttachments(provider);
                To = new MailRecips(provider, MapiRecipType.To);
                CC = new MailRecips(provider, MapiRecipType.CC);
                BCC = new MailRecips(provider, MapiRecipType.BCC);
                // A blank originator keeps From and SenderDisplayName from failing on messages
                // that have none.
                _from = new SimpleMapiRecip { Type = MapiRecipType.From };
            }

            internal static SimpleMapiMessage FromNative(SimpleMapiProvider provider, MapiMessage native)
            {
                var message = new SimpleMapiMessage(provider)
                {
                    Subject = native.Subject,
                    Text = native.NoteText,
                    _unRead = (native.Flags & MAPI_UNREAD) != 0
                };
                // A date that doesn't parse with the current culture leaves DateTime.MinValue.
                DateTime.TryParse(native.DateReceived, out message._date);
                if (native.Originator != IntPtr.Zero)
                {
                    var orig = (MapiRecipDesc)Marshal.PtrToStructure(native.Originator, typeof(MapiRecipDesc));
                    message._from = new SimpleMapiRecip { Name = orig.Name, Address = orig.Address, Type = MapiRecipType.From };
                }
                int size = Marshal.SizeOf(typeof(MapiRecipDesc));
                // Recipients sit in one array at a stride of SizeOf(MapiRecipDesc). CC and BCC
                // classes go to their own lists, and any other class, the originator's included,
                // goes to To.
                for (int i = 0; i < native.RecipCount; i++)
                {
                    var desc = (MapiRecipDesc)Marshal.PtrToStructure(new IntPtr(native.Recips.ToInt64() + i * size), typeof(MapiRecipDesc));
                    var recip = new SimpleMapiRecip { Name = desc.Name, Address = desc.Address };
                    if (desc.RecipClass == (int)MapiRecipType.CC) message.CC.Add(recip);
                    else if (desc.RecipClass == (int)MapiRecipType.BCC) message.BCC.Add(recip);
                    else message.To.Add(recip);
                }
                size = Marshal.SizeOf(typeof(MapiFileDesc));
                for (int i = 0; i < native.FileCount; i++)
                {
                    var file = (MapiFileDesc)Marshal.PtrToStructure(new IntPtr(native.Files.ToInt64() + i * size), typeof(MapiFileDesc));
                    message.Attachments.Add(new SimpleMapiAttachement { Name = file.FileName, Path = file.PathName });
                }
                return message;
            }

            /// <summary>
            /// Joins the sender name, the date formatted in the current culture and the subject,
            /// separated by spaces.
            /// </summary>
            public string Summary { get { return SenderDisplayName + " " + Date + " " + Subject; } }
            public DateTime Date { get { return _date; } }
            public string Subject { get; set; }
            public bool UnRead { get { return _unRead; } }
            public string Text { get; set; }
            public string HTMLBody { get; set; }
            public bool IsHtml { get; set; }
            public bool HasAttachments { get { return Attachments.Count > 0; } }
            public string SenderDisplayName { get { return _from.Name; } }
            public IMapiRecip From { get { return _from; } }
            public MailAttachments Attachments { get; private set; }
            public MailRecips To { get; private set; }
            public MailRecips CC { get; private set; }
            public MailRecips BCC { get; private set; }
            public string PathToSave { get; set; }

            public bool Send(bool showMapiDialog)
            {
                // A nested class can reach the provider's private SendMail, and the send uses the
                // provider's current session.
                return _provider.SendMail(this, showMapiDialog);
            }

            /// <summary>
            /// Simple MAPI can't delete a message.
            /// </summary>
            public bool Delete()
            {
                return false;
            }

            /// <summary>
            /// Simple MAPI can't write a .msg file.
            /// </summary>
            public bool Save()
            {
                return false;
            }

            public override string ToString()
            {
                return Subject;
            }
        }
    }
}

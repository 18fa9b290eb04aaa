// A stand-in for the Outlook automation (interop) types that the parts call. Outlook is a host program and is not
// rebuilt: ApplicationClass fails the way COM does when Outlook is not installed, so a logon reports false.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public interface _Application
    {
        NameSpace GetNamespace(string Type);
        object CreateItem(OlItemType ItemType);
        string Version { get; }
        Inspector ActiveInspector();
    }

    public interface Inspector
    {
        void Activate();
    }

    public interface Application : _Application { }

    /// <summary>Creating it fails as on a machine without Outlook (class not registered).</summary>
    public class ApplicationClass : Application
    {
        /// <summary>
        /// Constructing always throws a COMException here, unlike the Outlook interop class, which
        /// starts or attaches to Outlook when it is installed, so a caller that creates the
        /// application always takes its "no Outlook" path.
        /// </summary>
        public ApplicationClass()
        {
            throw new COMException("Outlook.Application n'est pas inscrit sur ce poste", unchecked((int)0x80040154));
        }

        /// <summary>
        /// Each member throws as well, unlike Outlook, where these return the namespace, a new
        /// item, the version string or the active inspector.
        /// </summary>
        public NameSpace GetNamespace(string Type) { throw NoOutlook(); }
        public object CreateItem(OlItemType ItemType) { throw NoOutlook(); }
        public string Version { get { throw NoOutlook(); } }
        public Inspector ActiveInspector() { throw NoOutlook(); }

        private static System.Exception NoOutlook() { return new COMException("Outlook n'est pas disponible", unchecked((int)0x80040154)); }
    }

    public interface NameSpace
    {
        Recipient CurrentUser { get; }
        Folders Folders { get; }
        MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType);
        SelectNamesDialog GetSelectNamesDialog();
    }

    public interface SelectNamesDialog
    {
        string Caption { get; set; }
        bool Display();
        Recipients Recipients { get; }
    }

    public interface Folders : IEnumerable { }

    public interface MAPIFolder
    {
        string Name { get; }
        Folders Folders { get; }
        Items Items { get; }
    }

    public interface Items : IEnumerable
    {
        Items Restrict(string Filter);
        object Add(object Type);
    }

    public interface Recipients : IEnumerable
    {
        int Count { get; }
        Recipient Add(string Name);
        bool ResolveAll();
    }

    public interface Recipient
    {
        string Name { get; }
        string Address { get; }
        int Type { get; set; }
        bool Resolve();
    }

    public interface PropertyAccessor
    {
        object GetProperty(string SchemaName);
    }

    public delegate void ItemEvents_SendEventHandler(ref bool Cancel);

    public interface ItemEvents_Event
    {
        event ItemEvents_SendEventHandler Send;
    }

    public interface _MailItem
    {
        string Subject { get; set; }
        string Body { get; set; }
        string HTMLBody { get; set; }
        OlBodyFormat BodyFormat { get; set; }
        DateTime ReceivedTime { get; }
        bool UnRead { get; set; }
        bool Sent { get; }
        bool Saved { get; }
        Attachments Attachments { get; }
        Recipients Recipients { get; }
        PropertyAccessor PropertyAccessor { get; }
        Inspector GetInspector { get; }
        void Save();
        void SaveAs(string Path, object Type);
        void Display(object Modal = null);
        void Send();
        void Delete();
    }

    public interface MailItem : _MailItem, ItemEvents_Event { }

    public interface Attachments : IEnumerable
    {
        int Count { get; }
        Attachment Add(object Source, object Type, object Position, object DisplayName);
    }

    public interface Attachment
    {
        string FileName { get; }
        PropertyAccessor PropertyAccessor { get; }
        void SaveAsFile(string Path);
    }

    /// <summary>
    /// Only the inbox member is declared, with the same value as in Outlook, whose enumeration
    /// lists many more default folders.
    /// </summary>
    public enum OlDefaultFolders { olFolderInbox = 6 }

    public enum OlItemType { olMailItem = 0 }

    public enum OlBodyFormat { olFormatUnspecified = 0, olFormatPlain = 1, olFormatHTML = 2, olFormatRichText = 3 }

    public enum OlSaveAsType { olMSG = 3 }

    public enum OlAttachmentType { olByValue = 1 }

    public enum OlMailRecipientType { olOriginator = 0, olTo = 1, olCC = 2, olBCC = 3 }
}

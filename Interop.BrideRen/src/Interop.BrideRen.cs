/*
 * Declares managed counterparts for a COM component. Its sink helpers implement COM event
 * interfaces and forward each incoming event to a delegate field, and its ComImport classes route
 * calls to a COM object. Each sink keeps a public connection cookie and, where its interface has
 * events, one delegate per event. Both start empty and are filled by code outside these classes.
 * Because the sink constructors are internal, only this assembly can create them. Each coclass is
 * bound by its Guid, and its extern InternalCall methods have no managed body, so the runtime
 * dispatches them to the COM object.
 */
namespace BrideRen
{
    // With ClassInterfaceType.None, COM sees only the event interface this sink implements and no
    // generated class interface. FHidden keeps the type out of type-library browsers.
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]

    #pragma warning disable 1591

    public sealed class _DGedConnectorEvents_SinkHelper : BrideRen._DGedConnectorEvents
    {
        /// <summary>
        /// The connection cookie starts at 0 and identifies this sink's connection to the source
        /// object. Disconnecting the sink needs the same value.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The constructor is internal, so sinks can only be created inside this assembly. Without
        /// a stored cookie the sink is not yet connected.
        /// </summary>
        internal _DGedConnectorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Receives the tree control's two events and passes the folder id and the two strings
    /// unchanged to the matching delegate field.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]

    public sealed class _DGedTreeEvents_SinkHelper : BrideRen._DGedTreeEvents
    {
        /// <summary>
        /// Each field holds at most one delegate, so whatever builds on this sink decides how
        /// several subscribers are combined.
        /// </summary>
        public _DGedTreeEvents_TreeItemChangedEventHandler m_TreeItemChangedDelegate;

        /// <summary>
        /// TreeItemDoubleClicked invokes this with the same three arguments that TreeItemChanged
        /// uses; a null value drops double clicks.
        /// </summary>
        public _DGedTreeEvents_TreeItemDoubleClickedEventHandler m_TreeItemDoubleClickedDelegate;

        /// <summary>
        /// The connection cookie starts at 0 and identifies this sink's connection to the source
        /// object. Disconnecting the sink needs the same value.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The source calls this as a method of the event interface; an exception thrown by the
        /// handler is not caught here and leaves through this call.
        /// </summary>
        public void TreeItemChanged(int FolderID, string Produit, string Table)
        {
            // When no handler is attached the event is dropped without error. The component
            // receives no indication that nobody listened.
            if (m_TreeItemChangedDelegate != null)
            {
                m_TreeItemChangedDelegate(FolderID, Produit, Table);
                return;
            }
        }

        /// <summary>
        /// Follows the same rule as TreeItemChanged, with its own field, so either event can be
        /// handled without the other.
        /// </summary>
        public void TreeItemDoubleClicked(int FolderID, string Produit, string Table)
        {
            if (m_TreeItemDoubleClickedDelegate != null)
            {
                m_TreeItemDoubleClickedDelegate(FolderID, Produit, Table);
                return;
            }
        }

        /// <summary>
        /// Both delegates start as null, so events are ignored until a handler is assigned.
        /// </summary>
        internal _DGedTreeEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_TreeItemChangedDelegate = null;
            this.m_TreeItemDoubleClickedDelegate = null;
        }
    }

    /// <summary>
    /// The C# language requires every interface member to be implemented, so the scan event
    /// interface has no members and this sink keeps only a cookie.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]

    public sealed class _DGedDocScanEvents_SinkHelper : BrideRen._DGedDocScanEvents
    {
        /// <summary>
        /// Starts at 0, and disconnecting this sink needs the same stored value.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The constructor is internal, so only this assembly creates scan sinks.
        /// </summary>
        internal _DGedDocScanEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Receives the document list's three events, each carrying one int, and forwards each one to
    /// its own delegate field.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]

    public sealed class _DGedDocListEvents_SinkHelper : BrideRen._DGedDocListEvents
    {
        /// <summary>
        /// ItemChanged invokes this with the document id; null drops the event.
        /// </summary>
        public _DGedDocListEvents_ItemChangedEventHandler m_ItemChangedDelegate;

        /// <summary>
        /// DoubleClicked invokes this with the document id; null drops the event.
        /// </summary>
        public _DGedDocListEvents_DoubleClickedEventHandler m_DoubleClickedDelegate;

        /// <summary>
        /// ContentChanged invokes this with its single int argument.
        /// </summary>
        public _DGedDocListEvents_ContentChangedEventHandler m_ContentChangedDelegate;

        /// <summary>
        /// The connection cookie starts at 0 and identifies this sink's connection to the source
        /// object. Disconnecting the sink needs the same value.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The document id reaches the handler as received; the sink does not check its value.
        /// </summary>
        public void ItemChanged(int DocID)
        {
            // When no handler is attached the event is dropped without error. Each of the three
            // list events is checked on its own, so one can be handled while the others are
            // ignored.
            if (m_ItemChangedDelegate != null)
            {
                m_ItemChangedDelegate(DocID);
                return;
            }
        }

        /// <summary>
        /// The null check works like the one in ItemChanged, but for double clicks.
        /// </summary>
        public void DoubleClicked(int DocID)
        {
            if (m_DoubleClickedDelegate != null)
            {
                m_DoubleClickedDelegate(DocID);
                return;
            }
        }

        /// <summary>
        /// The sink never reads its argument itself; it only hands the argument to the handler.
        /// </summary>
        public void ContentChanged(int unused)
        {
            if (m_ContentChangedDelegate != null)
            {
                m_ContentChangedDelegate(unused);
                return;
            }
        }

        /// <summary>
        /// All three delegates start as null, so events are ignored until a handler is assigned.
        /// </summary>
        internal _DGedDocListEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ItemChangedDelegate = null;
            this.m_DoubleClickedDelegate = null;
            this.m_ContentChangedDelegate = null;
        }
    }

    /// <summary>
    /// As with the scan sink, the viewer event interface must be empty, so only the cookie is kept.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]

    public sealed class _DGedDocViewerEvents_SinkHelper : BrideRen._DGedDocViewerEvents
    {
        /// <summary>
        /// Starts at 0, and disconnecting this sink needs the same stored value.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The constructor is internal, so only this assembly creates viewer sinks.
        /// </summary>
        internal _DGedDocViewerEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Creating an instance with new makes the runtime create the COM object registered under this
    /// Guid. ComSourceInterfaces names the single event interface, in a list ended by two null
    /// characters, that the runtime uses when handlers are attached.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FControl | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("BrideRen._DGedConnectorEvents\0\0")]
    [System.Runtime.InteropServices.Guid("729E9248-067F-4004-A42A-418AD4E021D9")]

    public class GedConnectorClass : BrideRen._DGedConnector, BrideRen.GedConnector, BrideRen._DGedConnectorEvents_Event
    {
        /// <summary>
        /// With PreserveSig, the int is returned exactly as the component produces it and is not
        /// turned into an exception; the string is marshalled as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern int BindToConnectionString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ConnectionString);

        /// <summary>
        /// Both strings in this class are passed as BSTRs; this call gives only the documents path.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void SetDocumentsPath([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DocumentsPath);

        /// <summary>
        /// Receives the connection string and the documents path together in one call; nothing
        /// shown here says whether that matches calling the two separate methods.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void ConnectTo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ConnectionString, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DocumentsPath);
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FControl | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("BrideRen._DGedDocListEvents\0\0")]
    [System.Runtime.InteropServices.Guid("E65156E2-9399-4EA8-9538-EF7E8D65F75E")]

    public partial class GedDocListClass : BrideRen._DGedDocList, BrideRen.GedDocList, BrideRen._DGedDocListEvents_Event
    {
        /// <summary>
        /// The DispId is the member number used for dispatch calls, so it must match the
        /// component's own numbering.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void ShowFolder(int FolderID);

        /// <summary>
        /// Both arguments are optional VARIANTs (UnmanagedType.Struct on object). When the caller
        /// omits them, C# passes Type.Missing, not null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void ShowFolders([System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Produit, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Table);

        /// <summary>
        /// Four BSTR strings go in and an int folder id comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern int CreateOrGetFolderID([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Produit, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Table, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Titre, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PublicID);

        /// <summary>
        /// Returns an int produced by the component; its meaning is not defined here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern int AddDocument();

        /// <summary>
        /// Returns the component's int for the current selection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern int GetSelectedDocumentID();

        /// <summary>
        /// Takes a document id and returns the component's boolean answer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool IsDocumentCompatible(int DocumentID);

        /// <summary>
        /// Acts on the current selection rather than on an id, and the returned bool is the
        /// component's result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool DeleteSelectedDocument();

        /// <summary>
        /// Like DeleteSelectedDocument, this acts on the current selection and takes no id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void RenameSelectedDocument();

        /// <summary>
        /// Takes a document id and returns nothing, so any outcome is visible only through the
        /// component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void ExecuteDocument(int DocumentID);

        /// <summary>
        /// Returns a bool about the list as the component holds it at the time of the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool IsListEmpty();

        /// <summary>
        /// KeyWords is required. The other three are optional VARIANTs, so FolderID can be any
        /// value type the component accepts, or missing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void ShowFindKeyWord([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string KeyWords, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Produit, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Table, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FolderID);

        /// <summary>
        /// The three strings are passed by reference as BSTRs, so the component can replace them
        /// and the caller reads the new values after the call. The bool is the component's result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool GetDocumentIDInfo(int DocumentID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Produit, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Titre, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string PublicID);

        /// <summary>
        /// Returns the count as an int straight from the component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern int GetDocumentCount();
    }

    /// <summary>
    /// Bound to its own Guid and raising only the viewer event interface, the same way as the
    /// connector class.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FControl | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("BrideRen._DGedDocViewerEvents\0\0")]
    [System.Runtime.InteropServices.Guid("D96B5668-99D2-4B33-876F-CD70AF41ADC1")]
    public class GedDocViewerClass : BrideRen._DGedDocViewer, BrideRen.GedDocViewer, BrideRen._DGedDocViewerEvents_Event
    {
        /// <summary>
        /// Loads by document id and returns the component's bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool Load(int DocumentID);

        /// <summary>
        /// The BSTR result is marshalled back into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetDocName();

        /// <summary>
        /// Loads from a file name passed as a BSTR instead of a document id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern bool LoadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
    }
}

/*
 * Gives .NET code typed access to an external COM component's connection, document list, document
 * viewer, folder tree and tool operations. The interfaces are IDispatch-based, so each call goes
 * through IDispatch::Invoke and is matched on the DispId attached to the member, not on where the
 * member sits in the declaration. Strings cross as BSTRs, and optional object parameters cross as
 * VARIANTs. GedToolsClass and GedTreeClass are imported coclasses: constructing one creates the
 * COM object from its class GUID. Their extern members carry the same DispIds as the interface
 * members they implement. The event interfaces are called by the component, and the
 * ComVisible(false) delegates repeat their signatures as managed handler types.
 */
#pragma warning disable 1591

namespace BrideRen
{
    /// <summary>
    /// The values are written out, so each member keeps its number if members are inserted or
    /// reordered. Because BordNone is 0, default(enumBorderStyles) and an uninitialised field of
    /// this type both read as BordNone.
    /// </summary>
    public enum enumBorderStyles
    {
        BordNone = 0,
        BordSimple = 1,
        Bord3D = 2,
    }

    /// <summary>
    /// Interface _DGedConnector
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Runtime.InteropServices.GuidAttribute("B8D5D6AC-1424-42E7-8A62-8B57280206BF")]
    public interface _DGedConnector
    {
        /// <summary>
        /// Calls on this hidden dispinterface are routed by number, so DISPID 1 here must match the
        /// component's own numbering; renumbering sends the call to a different member or to none.
        /// The int result is handed back as the component reports it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BindToConnectionString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ConnectionString);
        /// <summary>
        /// The managed string is marshalled to a BSTR for the call, and a null string crosses as a
        /// null BSTR. No value comes back, so the caller gets no result from the component here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDocumentsPath([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DocumentsPath);
        /// <summary>
        /// Takes the same two BSTR values that the two calls above take separately, in one dispatch
        /// call under DISPID 3. It returns void, unlike IGedTools.ConnectTo, which has the same
        /// parameters but returns an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ConnectTo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ConnectionString, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DocumentsPath);
    }

    /// <summary>
    /// Interface _DGedDocList
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Runtime.InteropServices.GuidAttribute("1B0A8E8F-4957-47A1-8636-367E858601D4")]
    public interface _DGedDocList
    {
        /// <summary>
        /// The DispIds on this interface run from 3 to 15. Gaps are harmless, because every call
        /// names its DispId, but each number must stay paired with its method. FHidden only hides
        /// the interface from type browsers; it does not limit calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ShowFolder(int FolderID);
        /// <summary>
        /// UnmanagedType.Struct on an object parameter means it is sent as a VARIANT. A C# caller
        /// may omit both arguments; the compiler then passes Type.Missing, which goes across as the
        /// standard "parameter not found" VARIANT, while an explicit null goes across as an empty
        /// VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ShowFolders([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Produit, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Table);
        /// <summary>
        /// Takes four BSTRs and returns an int. IGedTools declares a member with the same name and
        /// parameter list under DISPID 2, while this one is DISPID 5; each number is resolved only
        /// against the object it is called on.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CreateOrGetFolderID([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Produit, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Table, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Titre, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PublicID);
        /// <summary>
        /// Takes no arguments, unlike IGedTools.AddDocument (DISPID 3), which takes a file path and
        /// a folder int. Whatever it adds and returns is decided entirely by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddDocument();
        /// <summary>
        /// Takes no ID, so the result depends on the selection state held inside the COM object at
        /// the time of the call. The same holds for DeleteSelectedDocument and
        /// RenameSelectedDocument below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetSelectedDocumentID();
        /// <summary>
        /// bool crosses COM as VARIANT_BOOL, where true is -1, and the marshaller converts it to a
        /// managed bool, so callers just test the returned value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsDocumentCompatible(int DocumentID);
        /// <summary>
        /// Acts on the current selection and returns a bool, unlike IGedTools.DeleteDocument, which
        /// takes an explicit document ID and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool DeleteSelectedDocument();
        /// <summary>
        /// Takes no new name and returns nothing, so any name entry happens inside the component.
        /// IGedTools.RenameDocument instead takes both the ID and the new name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RenameSelectedDocument();
        /// <summary>
        /// The int ID is passed by value as a 4-byte integer in the dispatch call; nothing is
        /// returned to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ExecuteDocument(int DocumentID);
        /// <summary>
        /// Answers from the list's current content. Its bool arrives as VARIANT_BOOL and is
        /// converted like the one from IsDocumentCompatible.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsListEmpty();
        /// <summary>
        /// KeyWords is required and always sent as a BSTR. The other three are optional VARIANTs.
        /// FolderID is typed object here rather than int, so a caller can pass a boxed int or leave
        /// it out entirely.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ShowFindKeyWord([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string KeyWords, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Produit, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Table, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object FolderID);
        /// <summary>
        /// The three ref strings are sent in as BSTRs and copied back after the call, so the
        /// caller's variables hold whatever the component wrote. C# requires each to be assigned
        /// first. Example: with string p = null, t = null, id = null, GetDocumentIDInfo(7, ref p,
        /// ref t, ref id) returns the bool and leaves the component's values in p, t and id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool GetDocumentIDInfo(int DocumentID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Produit, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Titre, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string PublicID);
        /// <summary>
        /// Returns the count as a plain int under DISPID 15, the highest number on this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetDocumentCount();
    }

    /// <summary>
    /// Interface _DGedDocListEvents
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("DC2260D0-6992-4C47-A64F-CF79CAA303C0")]
    public interface _DGedDocListEvents
    {
        /// <summary>
        /// This outgoing interface is implemented by a sink and called by the component, so these
        /// DispIds must match the numbers the component fires. Unlike the interfaces above, it is
        /// not flagged hidden.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ItemChanged(int DocID);
        /// <summary>
        /// Carries one int, like ItemChanged. Only the DispId tells the two apart when the
        /// component raises them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DoubleClicked(int DocID);
        /// <summary>
        /// Carries one int argument, declared under the name unused, in DISPID 3.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ContentChanged(int unused);
    }

    /// <summary>
    /// ComVisible(false) keeps these handler delegates out of any exported type library. Each one
    /// repeats the parameter list of one event method above, so a handler written against it gets
    /// the same arguments the component sends.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DGedDocListEvents_ContentChangedEventHandler(int unused);
    /// <summary>
    /// Matches DoubleClicked(int DocID) parameter for parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DGedDocListEvents_DoubleClickedEventHandler(int DocID);
    /// <summary>
    /// Matches ItemChanged(int DocID). The delegates are declared in a different order from the
    /// event methods, which has no effect because dispatch uses DispIds.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DGedDocListEvents_ItemChangedEventHandler(int DocID);
    /// <summary>
    /// Interface _DGedDocViewer
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Runtime.InteropServices.GuidAttribute("4FF73F8C-E90C-4BDC-827F-D1D62A8DC7B6")]
    public interface _DGedDocViewer
    {
        /// <summary>
        /// The DispIds on this hidden viewer interface start at 3. Load takes an int ID and reports
        /// success or failure as a VARIANT_BOOL, converted to bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Load(int DocumentID);
        /// <summary>
        /// The returned BSTR is copied into a managed string and then freed by the marshaller, so
        /// the caller owns an ordinary string. A null BSTR comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetDocName();
        /// <summary>
        /// Takes a path as a BSTR instead of an ID. Like Load, it returns a bool that the caller
        /// must check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool LoadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
    }

    /// <summary>
    /// Interface _DGedTree
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [System.Runtime.InteropServices.GuidAttribute("DF579DC0-2F71-44CE-AB2B-C697F418D059")]
    public interface _DGedTree
    {
        /// <summary>
        /// Both arguments are optional VARIANTs, with the same omission rules as ShowFolders.
        /// GedTreeClass.Load below uses the same DISPID 3, so a call through either type reaches
        /// the same member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Load([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Produit, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Table);
    }

    /// <summary>
    /// Interface _DGedTreeEvents
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("6E14D177-E79D-43C5-BD1C-F8B6FD34CF80")]
    public interface _DGedTreeEvents
    {
        /// <summary>
        /// The component calls this with an int and two BSTRs. A managed sink receives them as
        /// ordinary strings, which may be null if the component sends null BSTRs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TreeItemChanged(int FolderID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Produit, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Table);
        /// <summary>
        /// Has the same three arguments as TreeItemChanged and is told apart from it only by DISPID
        /// 2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TreeItemDoubleClicked(int FolderID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Produit, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Table);
    }

    /// <summary>
    /// The MarshalAs BStr attributes repeat those on the event method, so the strings keep the same
    /// marshalling when they reach a handler of this type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DGedTreeEvents_TreeItemChangedEventHandler(int FolderID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Produit, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Table);
    /// <summary>
    /// Matches TreeItemDoubleClicked exactly. Changing either parameter list without the other
    /// would break the pairing.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DGedTreeEvents_TreeItemDoubleClickedEventHandler(int FolderID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Produit, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Table);
    /// <summary>
    /// Interface IGedTools
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("6B9DBC9B-F562-4BFD-A56E-83E9D4BB7268")]
    public interface IGedTools
    {
        /// <summary>
        /// Unlike the hidden interfaces above, IGedTools is visible, and its DispIds run from 1 to
        /// 6 with no gaps. Every member passes document IDs explicitly instead of relying on a
        /// selection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteDocument(int DocumentID);
        /// <summary>
        /// Has the same parameters as _DGedDocList.CreateOrGetFolderID, but sits under DISPID 2 on
        /// this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CreateOrGetFolderID([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Produit, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Table, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Titre, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PublicID);
        /// <summary>
        /// The int result and the FolderID argument are plain 4-byte integers, and FilePath crosses
        /// as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddDocument([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FilePath, int FolderID);
        /// <summary>
        /// Returns an int, whereas the ConnectTo on _DGedConnector with the same two BSTR
        /// parameters returns void.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ConnectTo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ConnectionString, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DocumentsPath);
        /// <summary>
        /// Both the ID and the new name are supplied by the caller, and nothing is returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RenameDocument(int DocumentID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newName);
        /// <summary>
        /// The return-value attribute is listed first here and last on other members; attribute
        /// order has no effect, and the BSTR result is converted and freed as for GetDocName.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetDocumentName(int DocumentID);
    }

    /// <summary>
    /// ComImport on a class makes new GedToolsClass() create the COM object via CoCreateInstance
    /// with this class GUID. If that class is not registered, construction throws a COMException.
    /// ClassInterfaceType.None means callers reach its members only through the interfaces it
    /// implements.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("2D31F621-6599-4B09-AA12-31A34B7180FC")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GedToolsClass : IGedTools, GedTools
    {
        /// <summary>
        /// virtual extern with InternalCall means the runtime supplies the body and forwards the
        /// call to the COM object. The DispIds below must stay equal to those on IGedTools.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteDocument(int DocumentID);
        
        /// <summary>
        /// Forwards to DISPID 2, matching IGedTools.CreateOrGetFolderID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int CreateOrGetFolderID([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Produit, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Table, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Titre, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PublicID);
        
        /// <summary>
        /// Forwards to DISPID 3 with the same BStr marshalling as the interface declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddDocument([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FilePath, int FolderID);
        
        /// <summary>
        /// Forwards to DISPID 4 and returns the component's int unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int ConnectTo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ConnectionString, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DocumentsPath);
        
        /// <summary>
        /// Forwards to DISPID 5.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RenameDocument(int DocumentID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newName);
        
        /// <summary>
        /// Forwards to DISPID 6. The BSTR result becomes a managed string as described for
        /// GetDocName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetDocumentName(int DocumentID);
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FControl | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("BrideRen._DGedTreeEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("511E0215-4AD7-4E41-9E49-80BC8DAA2168")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class GedTreeClass : _DGedTree, GedTree, _DGedTreeEvents_Event
    {
        /// <summary>
        /// GedTreeClass is flagged as a creatable control. Its ComSourceInterfaces string is a
        /// null-separated list ending in a double null, and it names _DGedTreeEvents as the
        /// outgoing interface whose calls the runtime turns into events. Load forwards to DISPID 3,
        /// the same number as _DGedTree.Load.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Produit, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Table);
    }
}

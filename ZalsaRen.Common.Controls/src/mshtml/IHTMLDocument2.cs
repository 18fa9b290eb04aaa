/*
 * COM view of an HTML document that exposes its body, design mode, selection, ready state and
 * command queries. TypeIdentifier lets this interface be matched by GUID with other embedded
 * copies of the same interface. Strings cross as BSTRs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [Guid("332C4425-26CB-11D0-B483-00C04FD90119")]
    [ComImport]
    [TypeIdentifier]
    public interface IHTMLDocument2 : IHTMLDocument
    {
        [DispId(1004)]
        IHTMLElement body
        {
            [DispId(1004)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Setting "On" or "Off" turns editing of the document on or off.
        /// </summary>
        [DispId(1014)]
        string designMode
        {
            [DispId(1014)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1014)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1017)]
        IHTMLSelectionObject selection
        {
            [DispId(1017)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Reports loading progress as a string, which reads "complete" once the document has
        /// loaded.
        /// </summary>
        [DispId(1018)]
        string readyState
        {
            [DispId(1018)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Takes a command name such as "Bold" and tells whether that command can run on the
        /// current selection.
        /// </summary>
        [DispId(1060)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool queryCommandEnabled([In] [MarshalAs(UnmanagedType.BStr)]
                                 string cmdID);

        /// <summary>
        /// Tells whether the command is active; for example, it is true for "Bold" inside bold
        /// text.
        /// </summary>
        [DispId(1061)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool queryCommandState([In] [MarshalAs(UnmanagedType.BStr)]
                               string cmdID);

        /// <summary>
        /// The VARIANT comes back as an object, so its type depends on the command.
        /// </summary>
        [DispId(1064)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object queryCommandValue([In] [MarshalAs(UnmanagedType.BStr)]
                                 string cmdID);
    }
}

/*
 * COM view of a document selection: type names what is selected, and createRange returns a range
 * over it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [Guid("3050F25A-98B5-11CF-BB82-00AA00BDCE0B")]
    [ComImport]
    [TypeIdentifier]
    public interface IHTMLSelectionObject
    {
        /// <summary>
        /// Returned late-bound as IDispatch; cast it to the range interface you need.
        /// </summary>
        [DispId(1001)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object createRange();

        [DispId(1004)]
        string type
        {
            [DispId(1004)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}

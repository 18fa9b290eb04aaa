/*
 * COM view of the HTML body element that exposes only createTextRange, called through dispatch ID
 * 2013.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [Guid("3050F1D8-98B5-11CF-BB82-00AA00BDCE0B")]
    [ComImport]
    [TypeIdentifier]
    public interface IHTMLBodyElement
    {
        [DispId(2013)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IHTMLTxtRange createTextRange();
    }
}

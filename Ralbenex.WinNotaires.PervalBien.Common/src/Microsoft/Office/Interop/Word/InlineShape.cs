/*
 * Exposes a Word inline shape through COM, limited to deleting it and reading its shape type.
 */
namespace Microsoft.Office.Interop.Word
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The matching Guid and TypeIdentifier let the runtime treat this interface as equivalent to
    /// Word's own.
    /// </summary>
    [Guid("000209A8-0000-0000-C000-000000000046"), TypeIdentifier]
    [ComImport]
    public interface InlineShape
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(102)]
        void Delete();

        [DispId(6)]
        WdInlineShapeType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(6)]
            get;
        }
    }
}

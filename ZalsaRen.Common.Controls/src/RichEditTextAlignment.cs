/*
 * Alignment choices visible to COM, numbered from Left (0) to Justified (3).
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Common.Controls
{
    [ComVisible(true)]
    public enum RichEditTextAlignment
    {
        Left,
        Right,
        Center,
        Justified
    }
}

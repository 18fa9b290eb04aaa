/*
 * Draw-state bits combined with OR; ILS_NORMAL is 0 and sets no bit.
 */
using System;

namespace ZalsaRen.Common.Controls
{
    [Flags]
    public enum ImageListDrawStateConstants
    {
        ILS_NORMAL = 0x0,
        ILS_GLOW = 0x1,
        ILS_SHADOW = 0x2,
        ILS_SATURATE = 0x4,
        ILS_ALPHA = 0x8
    }
}

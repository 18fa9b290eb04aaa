/*
 * Combinable drawing options; for example, Bold | LineUnder = 0x3, while Normal (0) sets none.
 */
using System;

namespace ZalsaRen.Common.Controls
{
    [Flags]
    public enum ListViewItemExDrawMode
    {
        Normal = 0x0,
        Bold = 0x1,
        LineUnder = 0x2,
        TitleGradient = 0x4
    }
}

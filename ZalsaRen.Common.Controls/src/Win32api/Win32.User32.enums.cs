/*
 * Constants for drawing standard frame controls and for choosing a scroll bar.
 * DrawFrameControlState mixes a caption button number (0 to 3) in the low bits with state bits
 * such as DFCS_PUSHED.
 */
using System;

namespace ZalsaRen.Common.Controls.Win32api
{
    [Flags]
    public enum DrawFrameControlState
    {
        DFCS_CAPTIONCLOSE = 0x0,
        DFCS_CAPTIONMIN = 0x1,
        DFCS_CAPTIONMAX = 0x2,
        DFCS_CAPTIONRESTORE = 0x3,
        DFCS_INACTIVE = 0x100,
        DFCS_PUSHED = 0x200,
        DFCS_CHECKED = 0x400
    }

    public enum DrawFrameControlType
    {
        DFC_CAPTION = 1,
        DFC_MENU = 2,
        DFC_SCROLL = 3,
        DFC_BUTTON = 4
    }

    public enum ScrollBarSource
    {
        SB_HORZ = 0,
        SB_VERT = 1
    }
}

using System;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// The individual style for an item.
    /// </summary>
    [Flags]
    public enum HtmlListBoxItemStyle
    {
        /// <summary>
        /// Plain regular text
        /// </summary>
        Regular = 0x00000000,
        /// <summary>
        /// Regular bold text style.
        /// </summary>
        Bold = 0x00000001,
        /// <summary>
        /// Italic text style.
        /// </summary>
        Italic = 0x00000002,
        /// <summary>
        /// Underlined text.
        /// </summary>
        Underline = 0x00000004,
        /// <summary>
        /// This is a special one solely for the SearchListBox. Items with this property will
        /// display a vertical line on the left hand side. Used to indicate pages with high-lighters.
        /// </summary>
        VerticalLine = 0x00000008,
    }
}

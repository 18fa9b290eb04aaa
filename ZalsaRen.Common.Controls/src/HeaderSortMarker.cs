using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Valid settings for a HeaderControl column's Sorting property
    /// </summary>
    public enum HeaderSortMarker
    {
        /// <summary>No sorting</summary>
        None = 0x00000000,

        /// <summary>Marks column for Up sorting</summary>
        Up = 0x00000400,

        /// <summary>Marks the column for Down sorting</summary>
        Down = 0x00000200
    }
}

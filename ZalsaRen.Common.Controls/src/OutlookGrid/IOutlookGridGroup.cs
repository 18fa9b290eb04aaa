/*
 * Describes one grid group by its Text, Value, Column, collapse state, item count and height; a
 * group can be compared and cloned.
 */
using System;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls.OutlookGrid
{
    public interface IOutlookGridGroup : IComparable, ICloneable
    {
        string Text { get; set; }

        object Value { get; set; }

        bool Collapsed { get; set; }

        DataGridViewColumn Column { get; set; }

        int ItemCount { get; set; }

        int Height { get; set; }
    }
}

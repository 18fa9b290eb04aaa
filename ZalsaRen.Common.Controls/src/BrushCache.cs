using System;
using System.Collections.Generic;
using ZalsaRen.Common.Controls.Win32api;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// GDI brushes kept per control state (the combo box's edit background), deleted when
    /// replaced or cleared.
    /// </summary>
    public class BrushCache
    {
        private readonly Dictionary<ControlState, IntPtr> _brushes = new Dictionary<ControlState, IntPtr>();

        /// <summary>The brush of the state, IntPtr.Zero when none is cached.</summary>
        public IntPtr GetBrush(ControlState state)
        {
            IntPtr brush;
            return _brushes.TryGetValue(state, out brush) ? brush : IntPtr.Zero;
        }

        public void SetBrush(ControlState state, IntPtr brush)
        {
            IntPtr old;
            if (_brushes.TryGetValue(state, out old) && old != IntPtr.Zero && old != brush)
                NativeMethods.DeleteObject(old);
            _brushes[state] = brush;
        }

        public void Clear()
        {
            foreach (IntPtr brush in _brushes.Values)
                if (brush != IntPtr.Zero)
                    NativeMethods.DeleteObject(brush);
            _brushes.Clear();
        }
    }
}

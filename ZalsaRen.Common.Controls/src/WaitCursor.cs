using System;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>Shows the wait cursor until disposed, then puts back the previous one.</summary>
    public sealed class WaitCursor : IDisposable
    {
        private readonly Cursor _previous;

        public WaitCursor()
        {
            _previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = _previous;
        }
    }

    /// <summary>
    /// Suspends the layout and the drawing of a control until disposed, then redraws it once,
    /// so a page swap does not flicker.
    /// </summary>
    public sealed class FlickerFree : IDisposable
    {
        private readonly Control _control;

        /// <summary>WM_SETREDRAW is a Windows message; elsewhere only the layout is suspended.</summary>
        private static bool Windows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        public FlickerFree(Control control)
        {
            _control = control;
            _control.SuspendLayout();
            if (_control.IsHandleCreated && Windows)
                Win32api.NativeMethods.SetRedraw(_control.Handle, false);
        }

        public void Dispose()
        {
            _control.ResumeLayout(true);
            if (_control.IsHandleCreated && Windows)
                Win32api.NativeMethods.SetRedraw(_control.Handle, true);
            _control.Refresh();
        }
    }
}

/*
 * Widens the autocomplete drop-down of this text box to a minimum width. Each paint message
 * triggers a scan of top-level windows of the drop-down class. A visible one owned by this process
 * that is narrower than AutoCompleteMinWidth is resized in place, keeping its position and Z
 * order. Key presses invalidate the parent or the box itself, so a repaint, and with it a new
 * scan, follows each handled key.
 */
using System;
using System.Runtime.InteropServices;
using Ralbenex.Common.WinUI.Interop;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// A TextBox that resizes its AutoSuggest display to be wider if needed.
    /// </summary>
    public class AutoSuggestTextBox : System.Windows.Forms.TextBox
    {
        [DllImport("user32.dll", EntryPoint = "FindWindowEx")]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);
        
        /// <summary>
        /// Zero or negative means the drop-down is never resized; UpdateAutoSuggest returns at
        /// once.
        /// </summary>
        private int _autoCompleteMinWidth;

        private System.ComponentModel.IContainer components;

        public AutoSuggestTextBox()
        {
            InitializeComponent();
        }

        public AutoSuggestTextBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }


        [System.ComponentModel.DefaultValue(0)]
        public int AutoCompleteMinWidth
        {
            get { return _autoCompleteMinWidth; }
            set { _autoCompleteMinWidth = value; }
        }

        private void UpdateAutoSuggest()
        {
            if(_autoCompleteMinWidth <= 0)
                return;

            // Passing the previous match as hwndChildAfter walks every top-level window of this
            // class in turn; the loop stops when FindWindowEx returns zero.
            for (IntPtr w = FindWindowEx(IntPtr.Zero, IntPtr.Zero, "Auto-Suggest Dropdown", null); w != IntPtr.Zero; w = FindWindowEx(IntPtr.Zero, w, "Auto-Suggest Dropdown", null))
            {
                uint dropDownProcessId;
                GetWindowThreadProcessId(w, out dropDownProcessId);
                uint processId;
                GetWindowThreadProcessId(this.Handle, out processId);
                
                // Only visible drop-downs in the same process as this control are considered.
                if (processId == dropDownProcessId && (USER32.GetWindowStyle(w) & WindowStyle.WS_VISIBLE) == WindowStyle.WS_VISIBLE)
                {
                    RECT rc = new RECT();
                    USER32.GetWindowRect(w, ref rc);
                    // Only the width grows. For example, a 120-pixel list with a minimum of 200
                    // becomes 200 wide at its old height, while a 250-pixel list is left as it is
                    // and the scan continues.
                    if (rc.Width < _autoCompleteMinWidth)
                    {
                        USER32.SetWindowPos(w, System.IntPtr.Zero, 0, 0, _autoCompleteMinWidth, rc.Height, WindowPosFlags.SWP_NOMOVE | WindowPosFlags.SWP_NOZORDER | WindowPosFlags.SWP_NOACTIVATE);
                        // The first resized drop-down ends the scan.
                        break;
                    }
                }
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x000F) //WM_PAINT
            {
                UpdateAutoSuggest();
            }
            if (m.Msg == 0x0100) //WM_KEYDOWN
            {
                // Base processing runs before the invalidate, so the repaint that calls
                // UpdateAutoSuggest comes after the key has been handled.
                base.WndProc(ref m);

                if (Parent != null)
                    Parent.Invalidate(true);
                else
                    Invalidate();
            }
            else
                base.WndProc(ref m);
        }

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}

/*
 * Drives a native edit control by its window handle, sending edit messages through user32
 * SendMessage for undo, clipboard, selection and text replacement. The handle comes from a raw
 * value, an IWin32Window or a TextBox. For a TextBox, the handle is tracked through HandleCreated
 * and HandleDestroyed, so it follows recreation and becomes zero after destruction. Most members
 * test IsHandleCreated and do nothing, or return false, 0 or an empty string, when the handle is
 * zero. Replacing the selection lifts the text limit for the duration of the call and then puts
 * back the previous limit.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using ZalsaRen.Common.Controls.Win32api;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Wrapper d'un TextBox
    /// </summary>
    public class TextBoxWrapper : IWin32Window
    {
        private const int EM_GETSEL = 0xB0;
        private const int EM_SETMODIFY = 0xB9;
        private const int EM_REPLACESEL = 0xC2;
        private const int EM_LIMITTEXT = 0xC5;
        private const int EM_CANUNDO = 0xC6;
        private const int EM_UNDO = 0xC7;
        private const int EM_EMPTYUNDOBUFFER = 0xCD;
        private const int EM_GETLIMITTEXT = 0xD5;

        /// <summary>
        /// These three overloads share one user32 entry point. One takes plain integers, one takes
        /// a string lParam for EM_REPLACESEL, and one takes two by-reference integers that receive
        /// the EM_GETSEL positions.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, string lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, ref int wParam, ref int lParam);

        /// <summary>
        /// Zero means there is no native window. IsHandleCreated, and through it the guarded calls,
        /// test against this value.
        /// </summary>
        private IntPtr _handle = IntPtr.Zero;


        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="handle"></param>
        public TextBoxWrapper(IntPtr handle)
        {
            _handle = handle;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="win32Window"></param>
        public TextBoxWrapper(IWin32Window win32Window)
        {
            // The handle is read once here. Unlike the TextBox constructor, this one subscribes to
            // no creation or destruction events.
            _handle = win32Window.Handle;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="tb"></param>
        public TextBoxWrapper(TextBox tb)
        {
            // A TextBox may not have a handle yet. In that case _handle stays zero until
            // HandleCreated fires.
            if (tb.IsHandleCreated)
                _handle = tb.Handle;
            tb.HandleCreated += new EventHandler(tb_HandleCreated);
            tb.HandleDestroyed += new EventHandler(tb_HandleDestroyed);
        }

        private void tb_HandleDestroyed(object sender, EventArgs e)
        {
            _handle = IntPtr.Zero;
        }

        private void tb_HandleCreated(object sender, EventArgs e)
        {
            // The handle is read again on every creation, so a recreated TextBox window is
            // followed by the wrapper.
            _handle = (sender as TextBox).Handle;
        }

        /// <summary>
        /// Handle of the TextBox
        /// </summary>
        public IntPtr Handle
        {
            get { return _handle; }
        }

        /// <summary>
        /// Check if handle is created
        /// </summary>
        public bool IsHandleCreated
        {
            get
            {
                return Handle != IntPtr.Zero;
            }
        }

        /// <summary>
        /// Check if Undo is possible
        /// </summary>
        public bool CanUndo
        {
            get
            {
                // EM_CANUNDO returns nonzero when the control has something to undo. With no
                // handle, the result is false and no message is sent.
                return (IsHandleCreated && SendMessage(Handle, EM_CANUNDO, 0, 0) != 0);
            }
        }

        /// <summary>
        /// Selection Length
        /// </summary>
        public virtual int SelectionLength
        {
            get
            {
                if (!IsHandleCreated)
                    return 0;

                int start, length;
                GetSelectionStartAndLength(out start, out length);
                return length;
            }
        }

        /// <summary>
        /// Retrieve Text
        /// </summary>
        public string Text
        {
            get
            {
                if (IsHandleCreated)
                    return NativeMethods.GetWindowText(Handle);
                else
                    return "";
            }
        }

        private void GetSelectionStartAndLength(out int start, out int length)
        {
            int stop;
            start = 0;
            stop = 0;
            // EM_GETSEL writes the start and end character positions of the selection into the two
            // referenced integers.
            SendMessage(Handle, EM_GETSEL, ref start, ref stop);

            // Negative positions are clamped to zero before the length is derived. For example,
            // start 3 and end 8 give a length of 5, and a caret with no selection gives 0.
            start = Math.Max(0, start);
            stop = Math.Max(0, stop);
            length = stop - start;
        }

        /// <summary>
        /// Focus Control
        /// </summary>
        public void Focus()
        {
            if (IsHandleCreated)
                NativeMethods.SetFocus(Handle);
        }

        /// <summary>
        /// Undo
        /// </summary>
        public void Undo()
        {
            if (IsHandleCreated)
                SendMessage(Handle, EM_UNDO, 0, 0);
        }

        /// <summary>
        /// Copy
        /// </summary>
        [UIPermission(SecurityAction.Demand, Clipboard = UIPermissionClipboard.OwnClipboard)]
        public void Copy()
        {
            if (IsHandleCreated)
                SendMessage(Handle, 0x0301, 0, 0);
        }

        /// <summary>
        /// Cut
        /// </summary>
        public void Cut()
        {
            if (IsHandleCreated)
                SendMessage(Handle, 0x0300, 0, 0);
        }

        /// <summary>
        /// Paste
        /// </summary>
        [UIPermission(SecurityAction.Demand, Clipboard = UIPermissionClipboard.OwnClipboard)]
        public void Paste()
        {
            if (IsHandleCreated)
                SendMessage(Handle, 0x0302, 0, 0);
        }

        /// <summary>
        /// SelectAll
        /// </summary>
        public void SelectAll()
        {

            if (IsHandleCreated)
                SendMessage(Handle, 0xb1, 0, -1);
        }

        /// <summary>
        /// get /Set Selected text
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SelectedText
        {
            get
            {
                int start, length;
                GetSelectionStartAndLength(out start, out length);
                // The start and length index into the string returned by GetWindowText, which is
                // the text the control displays.
                return Text.Substring(start, length);
            }
            set
            {
                SetSelectedTextInternal(value, true);
            }
        }

        private void SetSelectedTextInternal(string text, bool clearUndo)
        {
            if (!IsHandleCreated)
                return;

            // A null value is treated as empty, which simply removes the selected text.
            if (text == null)
                text = "";

            // The current limit is saved so it can be restored once the replacement is done.
            int previousLimit = SendMessage(Handle, EM_GETLIMITTEXT, 0, 0);
            // Passing 0 as the limit raises it to the control's maximum, so the inserted text is
            // not truncated by a smaller limit.
            SendMessage(Handle, EM_LIMITTEXT, 0, 0);
            if (clearUndo)
            {
                // wParam 0 marks the replacement as not undoable. The modify flag is then cleared
                // and the undo buffer emptied, so CanUndo is false after this branch.
                SendMessage(Handle, EM_REPLACESEL, 0, text);
                SendMessage(Handle, EM_SETMODIFY, 0, 0);
                SendMessage(Handle, EM_EMPTYUNDOBUFFER, 0, 0);
            }
            else
            {
                // A nonzero wParam makes this replacement undoable, and the modify flag and undo
                // buffer are left as they are.
                SendMessage(Handle, EM_REPLACESEL, -1, text);
            }

            // The limit is then set back to the limit the control had before.
            int endSelect = previousLimit;
            // The limit saved before the replacement is set back on the control.
            SendMessage(Handle, EM_LIMITTEXT, endSelect, 0);
        }
      
    }
}

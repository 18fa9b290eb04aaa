/*
 * Hooks the native windows of container controls so that an edit-control colour request sent to a
 * parent is passed on to the child window that raised it. Create skips the listed control types,
 * keeps one reflector per control in a shared table and reaches child controls as handles are
 * created or children are added. Disposal removes the entry and unhooks everything.
 */
using System.Windows.Forms;
using System.Collections;
using System;

namespace ZalsaRen.Common.Controls.Win32api {
  internal class WmControlColorReflector : NativeWindow {
    private Control control;

    public static void Create(Control c) {
      if (c is ZalsaRen.Common.Controls.Welcome.WelcomeItemBase || c is AnimatedThrobber)
        return;
      if (((c is ToolStrip) || (c is MenuStrip) || (c is DataGridView)
         || (c is VScrollBar) || (c is HScrollBar) || (c is StatusStrip)
         || (c is ComboBox) || (c is TextBox) || (c is Button) || (c is RadioButton)
         || (c is CheckBox) || (c is ListView) || (c is ListBox))
         || (c is Label))
         return;

      // already done? return
      if (_reflectors[c] == null) {
        WmControlColorReflector nc = new WmControlColorReflector(c);
        _reflectors[c] = nc;
      }
    }

    private WmControlColorReflector(Control wnd) {
      this.control = wnd;
      wnd.HandleCreated += new EventHandler(wnd_HandleCreated);
      wnd.Disposed += new EventHandler(wnd_Disposed);
      wnd.ControlAdded += new ControlEventHandler(wnd_ControlAdded);

      // If the handle already exists, the control is hooked now; otherwise wnd_HandleCreated does
      // it later.
      if (this.control.IsHandleCreated) {
        AssignHandle(this.control.Handle);

        foreach (Control c in this.control.Controls)
          Create(c);
      }
    }

    private void wnd_HandleCreated(object sender, EventArgs e) {
      AssignHandle(this.control.Handle);
      foreach (Control c in this.control.Controls)
        Create(c);
    }

    private void wnd_ControlAdded(object sender, ControlEventArgs e) {
      Create(e.Control);
      foreach (Control c in e.Control.Controls)
        Create(c);
    }

    private void Release() {
      control.HandleCreated -= new EventHandler(wnd_HandleCreated);
      control.Disposed -= new EventHandler(wnd_Disposed);
      control.ControlAdded -= new ControlEventHandler(wnd_ControlAdded);
      ReleaseHandle();
    }

    public static void Remove(Control control) {
      WmControlColorReflector nw = _reflectors[control] as WmControlColorReflector;
      if (nw != null) {
        _reflectors.Remove(control);
        nw.Release();
      }
    }

    private static Hashtable _reflectors = new Hashtable();

    /// <summary>
    /// Disposal drops the control from the shared table and detaches all three handlers.
    /// </summary>
    private void wnd_Disposed(object sender, EventArgs e) {
      Remove(control);
    }

    protected override void WndProc(ref Message m) {
      // Exceptions are swallowed, so a failure here never reaches the message loop.
      try {
        if (!(control is NumericUpDown)) {
          if (m.Msg == 0x0133) { // ctlcoloredit
            if (m.LParam != Handle) {
              Control c = Control.FromHandle(m.LParam);
              // The request is resent to the child as 0x0133 plus 0x2000, with WParam passed on
              // unchanged. A nonzero reply becomes the result and skips the parent's own handling,
              // while zero falls through to base.WndProc.
              int color = NativeMethods.SendMessage(m.LParam, 0x2133, (int) m.WParam, (int) m.LParam);
              if (color != 0) {
                m.Result = (IntPtr)color;
                return;
              }
            }
          }
        }
        base.WndProc(ref m);
      } 
      catch {}
    }
  }
}

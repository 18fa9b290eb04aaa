/*
 * Attaches a single shared FormCaptionHook to the top-level ancestor of a given window handle and
 * always paints its caption as active. It also provides a deferred way to unlock window updates
 * and raises SizeChanged when the window's size changes.
 */
using System;
using ZalsaRen.Common.Controls.Win32api;
using ZalsaRen.Common.Controls;
using ZalsaRen.Common.Controls.Win32api.Messages;

namespace Ralbenex.WinNotaires.ExtendedControls
{
  public class FoxProMainWindow : FormCaptionHook
  {
    private static FoxProMainWindow _vfpMainWnd;
    private System.Windows.Forms.Timer _timer;
    public event EventHandler SizeChanged;

    public static FoxProMainWindow Instance
    {
      get { return _vfpMainWnd; }
    }

    /// <summary>
    /// Always releases any current instance first, so every call builds a new hook. It then follows
    /// GetParent up to the root. For example, from a child handle A whose parent is B, and B has no
    /// parent, the hook attaches to B.
    /// </summary>
    public static FoxProMainWindow EnsureCreated(Int32 handle)
    {
      ReleaseInstance();
      if (_vfpMainWnd == null)
      {
        IntPtr hParentWnd = new IntPtr(handle);
        IntPtr hVFPMainWnd = IntPtr.Zero;
        do
        {
          hVFPMainWnd = hParentWnd;
          hParentWnd = NativeMethods.GetParent(hVFPMainWnd);
        }
        while (hParentWnd != IntPtr.Zero);
        if (hVFPMainWnd != IntPtr.Zero) 
          _vfpMainWnd = new FoxProMainWindow(hVFPMainWnd);
      }
      return _vfpMainWnd;
    }

    public static void ReleaseInstance()
    {
      if (_vfpMainWnd != null)
      {
        _vfpMainWnd.RestoreComposition();
        _vfpMainWnd.ReleaseHandle();
        _vfpMainWnd = null;
      }
    }

    private FoxProMainWindow(IntPtr hWndVfp)
      : base(hWndVfp)
    {
      // The base constructor has already painted, so the always-active look is applied with a
      // second Redraw.
      _isAlwaysActive = true;
      Redraw();
      
    }

    public void LockWindowUpdate()
    {
      if (ControlTools.IsCompositionEnabled)
        NativeMethods.LockWindowUpdate(this.Handle);
    }

    /// <summary>
    /// Unlocking is delayed 150 ms by a one-shot timer. Calls made while the timer is pending add
    /// no second timer.
    /// </summary>
    public void UnlockWindowUpdate()
    {
      if (ControlTools.IsCompositionEnabled)
      {
        if (_timer == null)
        {
          _timer = new System.Windows.Forms.Timer();
          _timer.Interval = 150;
          _timer.Tick += new EventHandler(OnUnlockWindowUpdate);
          _timer.Start();
        }
      }
    }

    private void OnUnlockWindowUpdate(object sender, EventArgs e)
    {
      if (_timer != null)
      {
        _timer.Dispose();
        _timer = null;
      }
      // Unlocks updates, then forces an immediate repaint of the frame and all child windows.
      NativeMethods.LockWindowUpdate(IntPtr.Zero);
      NativeMethods.RedrawWindow(Handle, 0, IntPtr.Zero, RedrawWindowFlags.Invalidate | RedrawWindowFlags.UpdateNow |
        RedrawWindowFlags.Erase | RedrawWindowFlags.FrameChanged | RedrawWindowFlags.AllChildren);
    }

    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
      // Exceptions from the base painting are swallowed. SizeChanged fires after
      // WM_WINDOWPOSCHANGED only when SWP_NOSIZE is clear, meaning the size changed and not just
      // the position.
      try
      {
        base.WndProc(ref m);
      }
      catch { }
      if (m.Msg == Constants.WM_WINDOWPOSCHANGED)
      {
        if (SizeChanged != null)
        {
          // on vérifie que l'on n'a pas juste un changement de position de la fenêtre
          WINDOWPOS wp = (WINDOWPOS)m.GetLParam(typeof(WINDOWPOS));
          if ((wp.flags & WindowPosFlags.SWP_NOSIZE) == 0) // si changement de taille
            SizeChanged(this, EventArgs.Empty);
        }
      }
    }
  }
}

/*
 * Takes over the painting of a window's non-client area by subclassing an existing handle through
 * NativeWindow, but only while a visual theme is active. It draws the caption bar, the borders,
 * the title text and its own close, maximize and minimize buttons, using colors from the UIOptions
 * skin. Two fields carry the mouse state between messages: the last hit-test code and the button
 * that was pressed. WndProc updates them on WM_NCHITTEST, WM_NCLBUTTONDOWN and WM_NCMOUSELEAVE,
 * then calls Redraw, which sends WM_NCPAINT. The WM_NCPAINT branch paints into a buffer and calls
 * DrawFrameControls, and a button-up becomes a WM_SYSCOMMAND. The constructor turns off DWM
 * non-client rendering for top-level windows, and RestoreComposition turns it back on.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ZalsaRen.Common.Controls;
using ZalsaRen.Common.Controls.Win32api;
using ZalsaRen.Common.Controls.Win32api.Messages;

namespace Ralbenex.WinNotaires.ExtendedControls
{
  public class FormCaptionHook : System.Windows.Forms.NativeWindow
  {
    #region PrivateDllImports

    /// <summary>
    /// User function: A window is maximized if it is visible and it is 
    /// the zoomed (maximized) window.
    /// </summary>
    /// <param name="hWnd">Window handle</param>
    [DllImport("user32.dll", ExactSpelling=true, CharSet=System.Runtime.InteropServices.CharSet.Auto)] 
    
 public static extern bool IsZoomed(IntPtr hWnd); 
        
    [DllImport("user32.dll")]
    private static extern IntPtr GetActiveWindow();

    #endregion

    #region PrivateFields

    #endregion

    // undocumented messages sent by the theme engine to paint the caption and the frame
    private const int WM_NCUAHDRAWCAPTION = 0xAE;
    private const int WM_NCUAHDRAWFRAME = 0xAF;

    // HitTest value of last WM_NCHITTEST
    private IntPtr m_nLastNcHitTestValue = IntPtr.Zero;
        
    // HitTest that received WM_NCLBUTTONDOWN and WM_NCLBUTTONUP
    private IntPtr m_nLastPressedNcHitTestValue = IntPtr.Zero;
    /// <summary>
    /// When true, the caption uses the skin's top color and never turns grey on deactivation, and
    /// the inner border is not drawn. Derived classes set it.
    /// </summary>
    protected bool _isAlwaysActive = false;

    // Whether the parent window is active or not
    private bool m_isActiveWindow = true;

    // whether NULL region was set to window or not
    private bool m_bIsNullRegionSet = false;

    #region Constructor
    /// <summary>
    /// Attaches only when theming is active and the handle is non-zero. Otherwise the instance
    /// stays unattached and its WndProc never sees messages. The Redraw at the end paints the
    /// custom frame at once, without waiting for the next WM_NCPAINT.
    /// </summary>
    public FormCaptionHook(IntPtr formHandle) : base()
    {
      // Handle visual style changed only if theming is active
      if (ControlTools.IsThemeActive && formHandle != IntPtr.Zero)
      {
        // From here on, every message sent to the window passes through WndProc before default
        // handling.
        this.AssignHandle(formHandle);
        // Any exception from the style or DWM calls is swallowed, so the hook is still attached
        // and still paints even if the policy could not be changed.
        try
        {
          if (ControlTools.IsCompositionEnabled)
          {
            // mis pour résoudre problème d'affichage dans FP
            bool isChildWindow = (NativeMethods.GetWindowStyle(formHandle) & WindowStyle.WS_CHILD) == WindowStyle.WS_CHILD;
            // The DWM non-client policy is only changed for top-level windows. With the policy
            // disabled, the frame is painted by the window's own WM_NCPAINT handling, which this
            // class replaces.
            if (!isChildWindow)
              NativeMethods.DwmSetNCRenderingPolicy(formHandle, DwmNCRenderingPolicy.Disabled);
          }
        }
        catch
        {
        }
        Redraw();
      }
    }

    /// <summary>
    /// Reverses the constructor's DWM change for a top-level window. It is meant to be called
    /// before the handle is released, as FoxProMainWindow.ReleaseInstance does. Errors are
    /// swallowed in the same way.
    /// </summary>
    public void RestoreComposition()
    {
      try
      {
        if (ControlTools.IsCompositionEnabled)
        {
          // mis pour résoudre problème d'affichage dans FP
          bool isChildWindow = (NativeMethods.GetWindowStyle(Handle) & WindowStyle.WS_CHILD) == WindowStyle.WS_CHILD;
          if (!isChildWindow)
            NativeMethods.DwmSetNCRenderingPolicy(Handle, DwmNCRenderingPolicy.Enabled);
        }
      }
      catch
      {
      }
    }
    #endregion
    
    #region PrivateMethods

    /// <summary>
    /// SendMessage is synchronous, so the WM_NCPAINT branch of WndProc has repainted the frame by
    /// the time Redraw returns. The IsWindow check skips destroyed or never-assigned handles.
    /// </summary>
    protected void Redraw()
    {
      if (NativeMethods.IsWindow(Handle))
        NativeMethods.SendMessage(Handle,ZalsaRen.Common.Controls.Win32api.Constants.WM_NCPAINT, 0, 0);
    }
    
    /// <summary>
    /// Draws the caption buttons from right to left. The close button sits at the right edge of
    /// rcTitre. Maximize and minimize each sit one caption-button width further left. Tool windows
    /// only get close.
    /// </summary>
    private void DrawFrameControls(Graphics dc, bool bVista, CRect rcTitre)
    {
      bool bIsToolWindow = false;
      Size szCaptionButton = SystemInformation.CaptionButtonSize;

    
      
      // Tool windows use the smaller tool-window button size for both the button width and the
      // offsets.
      if ((NativeMethods.GetWindowStyleEx(Handle) & WindowStyleEx.WS_EX_TOOLWINDOW) == WindowStyleEx.WS_EX_TOOLWINDOW)
      {
        bIsToolWindow = true;
        szCaptionButton = SystemInformation.ToolWindowCaptionButtonSize;
      }
      
      uint fixed_width = (uint)szCaptionButton.Width;

      // The button is anchored to the right end of the title rect. For example, with a right edge
      // of 808 and a button 36 wide, the rect is shifted to 806 and its left becomes 806 - (36 -
      // 2) = 772.
      CRect rcButtonRect = rcTitre;
      rcButtonRect.OffsetRect(-2, 0);
      rcButtonRect.bottom = rcTitre.top + szCaptionButton.Height;
      rcButtonRect.DeflateRect(0, 2);

      rcButtonRect.left = rcButtonRect.right - (int)(fixed_width - 2);
      
      int m = 0;

      // A button looks pressed only when both the hover code and the pressed code equal its
      // hit-test value. It looks hovered when only the hover code matches. The close button always
      // gets a fill, even when idle, with a separate color for each of the three states.
      if (m_nLastNcHitTestValue == (IntPtr)ZalsaRen.Common.Controls.Win32api.Constants.HTCLOSE &&
          m_nLastPressedNcHitTestValue == (IntPtr)ZalsaRen.Common.Controls.Win32api.Constants.HTCLOSE)
      {
        using(SolidBrush brush = new SolidBrush(System.Drawing.Color.FromArgb(201, 84, 85)))
        {
          dc.FillRectangle(brush, rcButtonRect);
        }
      }
      else if (m_nLastNcHitTestValue == (IntPtr)ZalsaRen.Common.Controls.Win32api.Constants.HTCLOSE)
      {
        using(SolidBrush brush = new SolidBrush(System.Drawing.Color.FromArgb(251, 144, 145)))
        {
          dc.FillRectangle(brush, rcButtonRect);
        }
      }
      else
      {
        using(SolidBrush brush = new SolidBrush(System.Drawing.Color.FromArgb(221, 104, 105)))
        {
          dc.FillRectangle(brush, rcButtonRect);
        }
      }
        
      // Small one-pixel adjustments for tool windows and unthemed drawing, applied before the
      // glyph is centered. The unthemed right-edge change is undone right after the X is drawn.
      if (bIsToolWindow)
        rcButtonRect.OffsetRect(-1, 0);
      else
      {
        if (!ControlTools.IsThemeActive)
          rcButtonRect.right--;
      }
      
      // in close button
      m = ControlTools.DpiAdjustSize(3);
      if (m == 4)
        m = 5;

      // Each diagonal of the X is drawn twice, the second copy shifted one pixel to the right,
      // which gives a stroke two pixels wide.
      dc.DrawLine(Pens.White, 
        rcButtonRect.left + rcButtonRect.Width()/2 - m, 
        rcButtonRect.top + rcButtonRect.Height()/2 - m, 
        rcButtonRect.left + rcButtonRect.Width()/2 + m, 
        rcButtonRect.top + rcButtonRect.Height()/2 + m);
      dc.DrawLine(Pens.White, 
        rcButtonRect.left + rcButtonRect.Width()/2 - (m - 1), 
        rcButtonRect.top + rcButtonRect.Height()/2 - m, 
        rcButtonRect.left + rcButtonRect.Width()/2 + (m + 1), 
        rcButtonRect.top + rcButtonRect.Height()/2 + m);
      dc.DrawLine(Pens.White, 
        rcButtonRect.left + rcButtonRect.Width()/2 - m, 
        rcButtonRect.top + rcButtonRect.Height()/2 + m, 
        rcButtonRect.left + rcButtonRect.Width()/2 + m, 
        rcButtonRect.top + rcButtonRect.Height()/2 - m);
      dc.DrawLine(Pens.White, 
        rcButtonRect.left + rcButtonRect.Width()/2 - (m - 1), 
        rcButtonRect.top + rcButtonRect.Height()/2 + m, 
        rcButtonRect.left + rcButtonRect.Width()/2 + (m + 1), 
        rcButtonRect.top + rcButtonRect.Height()/2 - m);
      // end in close button

      if (!ControlTools.IsThemeActive)
        rcButtonRect.right++;
      
      // Tool windows have only a close button, so drawing stops here.
      if (bIsToolWindow)
        return;

      // Three tints come from ShadePixels applied to the skin text and bottom colors. The 25 tint
      // fills a hovered maximize or minimize button, the 50 tint fills a pressed one, and the 66
      // tint draws their glyphs.
      Color clrConterOutL1 = ControlTools.ShadePixels(UIOptions.Skin.MainToolStripTextColor, UIOptions.Skin.MainToolStripBottomColor, 25);
      Color clrConterCenter = ControlTools.ShadePixels(UIOptions.Skin.MainToolStripTextColor, UIOptions.Skin.MainToolStripBottomColor, 50);
      Color clrConterOutL2 = ControlTools.ShadePixels(UIOptions.Skin.MainToolStripTextColor, UIOptions.Skin.MainToolStripBottomColor, 66);

      //
      // Maximize
      //
      rcButtonRect.OffsetRect(-szCaptionButton.Width, 0);
      // The rect has already been moved one slot left before this style check, so the minimize
      // button keeps the same position whether or not a maximize button is drawn. Unlike close, an
      // idle maximize button gets no fill.
      if ((NativeMethods.GetWindowStyle(this) & ZalsaRen.Common.Controls.Win32api.WindowStyle.WS_MAXIMIZEBOX) == ZalsaRen.Common.Controls.Win32api.WindowStyle.WS_MAXIMIZEBOX)
      {
        if (m_nLastNcHitTestValue == (IntPtr)ZalsaRen.Common.Controls.Win32api.Constants.HTMAXBUTTON &&
            m_nLastPressedNcHitTestValue == (IntPtr)ZalsaRen.Common.Controls.Win32api.Constants.HTMAXBUTTON)
        {
          using(SolidBrush brush = new SolidBrush(clrConterCenter))
          {
            dc.FillRectangle(brush, rcButtonRect);
          }
        }
        else if (m_nLastNcHitTestValue == (IntPtr)ZalsaRen.Common.Controls.Win32api.Constants.HTMAXBUTTON)
        {
          using(SolidBrush brush = new SolidBrush(clrConterOutL1))
          {
            dc.FillRectangle(brush, rcButtonRect);
          }
        }
        
        int xCenter = rcButtonRect.left + rcButtonRect.Width()/2;
        int yCenter = rcButtonRect.top + rcButtonRect.Height()/2;

        using(Pen ps = new Pen(clrConterOutL2))
        {  
          // A maximized window shows the restore glyph: two overlapping boxes, each with an extra
          // line on top. Otherwise it shows one box made of two nested outlines, giving a border
          // two pixels thick.
          if (IsZoomed(Handle))
          {
            dc.DrawLine(ps, xCenter - 5, yCenter - 1, xCenter + 1, yCenter - 1);

            dc.DrawLines(ps, new Point[] {
              new Point(xCenter-5, yCenter-0),
              new Point(xCenter-0, yCenter-0), 
              new Point(xCenter-0,yCenter+4), 
              new Point(xCenter-5,yCenter+4), 
              new Point(xCenter-5,yCenter-0)});
  
            dc.DrawLine(ps, xCenter - 1, yCenter - 3, xCenter + 5, yCenter - 3);

            dc.DrawLines(ps, new Point[] {
              new Point(xCenter-1,yCenter-3),
              new Point(xCenter+4,yCenter-3),
              new Point(xCenter+4,yCenter+1),
              new Point(xCenter-1,yCenter+1),
              new Point(xCenter-1,yCenter-3)});
          }
          else
          {
            dc.DrawLines(ps, new Point[] {
              new Point(xCenter-4, yCenter-3),
              new Point(xCenter+4, yCenter-3), 
              new Point(xCenter+4,yCenter+3), 
              new Point(xCenter-4,yCenter+3), 
              new Point(xCenter-4,yCenter-3)});
  
            dc.DrawLines(ps, new Point[] {
              new Point(xCenter-3,yCenter-2),
              new Point(xCenter+3,yCenter-2), 
              new Point(xCenter+3,yCenter+2), 
              new Point(xCenter-3,yCenter+2), 
              new Point(xCenter-3,yCenter-2)});
          } 
        }
      }

      //
      // Minimize
      //
      rcButtonRect.OffsetRect(-szCaptionButton.Width, 0);
      // Minimize follows the same rules as maximize: it needs the style bit, and only hover and
      // press get a fill.
      if ((NativeMethods.GetWindowStyle(this) & ZalsaRen.Common.Controls.Win32api.WindowStyle.WS_MINIMIZEBOX) == ZalsaRen.Common.Controls.Win32api.WindowStyle.WS_MINIMIZEBOX)
      {
        if (m_nLastNcHitTestValue == (IntPtr)ZalsaRen.Common.Controls.Win32api.Constants.HTMINBUTTON &&
            m_nLastPressedNcHitTestValue == (IntPtr)ZalsaRen.Common.Controls.Win32api.Constants.HTMINBUTTON)
        {
          using(SolidBrush brush = new SolidBrush(clrConterCenter))
          {
            dc.FillRectangle(brush, rcButtonRect);
          }
        }
        else if (m_nLastNcHitTestValue == (IntPtr)ZalsaRen.Common.Controls.Win32api.Constants.HTMINBUTTON)
        {
          using(SolidBrush brush = new SolidBrush(clrConterOutL1))
          {
            dc.FillRectangle(brush, rcButtonRect);
          }
        }
        
        int xCenter = rcButtonRect.left + rcButtonRect.Width()/2;
        int yCenter = rcButtonRect.top + rcButtonRect.Height()/2;

        using(Pen ps = new Pen(clrConterOutL2))
        {
          // Three stacked lines below the center make a bar three pixels thick. The +1 extends
          // each line by one pixel on the right.
          dc.DrawLine(ps, xCenter - 4, yCenter + 3, xCenter + 4 + 1, yCenter + 3); 
          dc.DrawLine(ps, xCenter - 4, yCenter + 2, xCenter + 4 + 1, yCenter + 2); 
          dc.DrawLine(ps, xCenter - 4, yCenter + 1, xCenter + 4 + 1, yCenter + 1); 
        }
      }
    }
        
    #endregion
    
    #region OverridedMethods
    /// <summary>
    /// The order of checks matters. WM_DESTROY is handled first, then windows without a caption,
    /// then mouse tracking and clicks, then the branches that repaint. Any message that no branch
    /// consumes reaches base.WndProc in the final else.
    /// </summary>
    protected override void WndProc(ref System.Windows.Forms.Message m) 
    {
      // Releasing on WM_DESTROY stops this hook from holding a destroyed handle. The message then
      // goes on through the checks below.
      if (m.Msg == Constants.WM_DESTROY)
      {
        // auto release
        this.ReleaseHandle();
      }
      
      
      // ignore all 
      if ((NativeMethods.GetWindowStyle(this) & WindowStyle.WS_CAPTION) == 0)
      {
        // Windows without a caption get plain default handling, with no custom painting and no
        // button tracking.
        base.WndProc(ref m);
        return;
      }
      
      if (m.Msg == Constants.WM_NCMOUSEMOVE)
      {
        // first give a chance to Form
        base.WndProc(ref m);
        
        // Register TME_LEAVE because we want in any case a message(WM_NCMOUSELEAVE)
        // when WM_NCMOUSEMOVE has not been received for 30 millisec even if all 
        // pixels between previous WM_NCMOUSEMOVE position and the current one were not
        // painted by Windows yet
        TRACKMOUSEEVENT tme = new TRACKMOUSEEVENT();
        // TME_NONCLIENT asks Windows to send WM_NCMOUSELEAVE, not the client-area leave message.
        // Without that message, the hover highlight would stay after the mouse leaves the frame.
        tme.dwFlags = (int)(TMEFlags.TME_LEAVE | TMEFlags.TME_NONCLIENT);
        tme.hwndTrack = Handle;
        NativeMethods._TrackMouseEvent(tme);
        return;
      }

      // Clears the hover and pressed state and repaints, so highlights go away when the mouse
      // leaves. The message then still reaches base.WndProc through the final else.
      if (m.Msg == Constants.WM_NCMOUSELEAVE)
      {
        // sometimes win xp feels awkward here 
        // but giving a chance to form won't do any harm
        
        if (m_nLastNcHitTestValue != IntPtr.Zero)
        { 
          m_nLastNcHitTestValue = IntPtr.Zero;
          m_nLastPressedNcHitTestValue = IntPtr.Zero;
        
          // sending WM_NCPAINT is enough, there is no need to
          // update the whole client area
        
          Redraw();
        }
        
        // This is only reached when the hover code was already zero but a pressed code was left
        // over.
        if (m_nLastPressedNcHitTestValue != IntPtr.Zero)
        {
          m_nLastPressedNcHitTestValue = IntPtr.Zero;
          Redraw();
        }
      }

      // A press on one of the three custom buttons is recorded and then consumed: returning here
      // skips default handling, so Windows does not run its own caption-button tracking. Presses
      // anywhere else, such as a caption drag or a border resize, fall through to the default
      // handling.
      if (m.Msg == Constants.WM_NCLBUTTONDOWN)
      {
        // simply see in which button mouse was pressed and
        // give a chance to form with message WM_NCLBUTTONDOWN
        // and return. Start of dragging can be removed here!
        
        if ((m_nLastNcHitTestValue == (IntPtr)Constants.HTCLOSE ||
             m_nLastNcHitTestValue == (IntPtr)Constants.HTMINBUTTON ||
             m_nLastNcHitTestValue == (IntPtr)ZalsaRen.Common.Controls.Win32api.Constants.HTMAXBUTTON))
        {
          // Repaints only when the pressed button actually changes.
          if (m_nLastPressedNcHitTestValue != m_nLastNcHitTestValue)
          {
            m_nLastPressedNcHitTestValue = m_nLastNcHitTestValue;
            Redraw();
          }
          
          // It prevents windows making call DefWndProc() behind
          return;
        }
      }

      // The action is chosen from the last hit-test code alone. Close always sends SC_CLOSE.
      // Minimize and maximize need their style bit, and maximize toggles between SC_RESTORE and
      // SC_MAXIMIZE based on IsZoomed. If nothing matches, the message goes to default handling.
      if (m.Msg == Constants.WM_NCLBUTTONUP)
      {
        // Send syscommands because windows won't 
        // -> no WM_MDIACTIVATE, WM_MDIRESTORE, WM_MDIMAXIMIZE etc.
        if (m_nLastNcHitTestValue == (IntPtr)Constants.HTCLOSE)
        {
          NativeMethods.SendMessage(m.HWnd, Constants.WM_SYSCOMMAND, Constants.SC_CLOSE, 0);
          return;
        }
        else if ((NativeMethods.GetWindowStyle(this) & WindowStyle.WS_MINIMIZEBOX) == WindowStyle.WS_MINIMIZEBOX)
        {
          if (m_nLastNcHitTestValue == (IntPtr)Constants.HTMINBUTTON)
          {
            NativeMethods.SendMessage(m.HWnd, Constants.WM_SYSCOMMAND, Constants.SC_MINIMIZE, 0);
            return;
          }
        }

        if ((NativeMethods.GetWindowStyle(this) & WindowStyle.WS_MAXIMIZEBOX) == WindowStyle.WS_MAXIMIZEBOX)
        {
          if (m_nLastNcHitTestValue == (IntPtr)Constants.HTMAXBUTTON)
          {
            if (IsZoomed(Handle))
              NativeMethods.SendMessage(m.HWnd, Constants.WM_SYSCOMMAND, Constants.SC_RESTORE, 0);
            else
              NativeMethods.SendMessage(m.HWnd, Constants.WM_SYSCOMMAND, Constants.SC_MAXIMIZE, 0);
            return;
          }
        }
      }

      // Default handling runs first, then the active flag is stored, and the repaint uses the new
      // state.
      if (m.Msg == Constants.WM_ACTIVATE)
      {
       base.WndProc(ref m);
       
        // determin activation or not
        m_isActiveWindow = (m.WParam != IntPtr.Zero);
        Redraw();
      }
      else if (m.Msg == WM_NCUAHDRAWCAPTION ||
        m.Msg == WM_NCUAHDRAWFRAME ||
        m.Msg == Constants.WM_SETTEXT ||
        m.Msg == Constants.WM_MOUSEACTIVATE
        ||
        m.Msg == Constants.WM_NCACTIVATE)
      { 
        // Default handling of these messages can draw the standard caption. Repainting right after
        // it puts the custom frame back on top.
        base.WndProc(ref m);
        Redraw();
      }
      else if (m.Msg == ZalsaRen.Common.Controls.Win32api.Constants.WM_NCHITTEST)
      {
        // The hit-test result computed by default handling is returned unchanged and only cached.
        // The repaint happens only when the code changes, so the hover highlight follows the mouse
        // without a repaint on every move.
        base.WndProc(ref m); 

        if (m_nLastNcHitTestValue != m.Result)
        {
          m_nLastNcHitTestValue = m.Result;
          Redraw();
        }
      }
      else if (m.Msg == ZalsaRen.Common.Controls.Win32api.Constants.WM_NCPAINT)
      {
        // Set to null region once
        if (!m_bIsNullRegionSet)
        {
          // SetWindowRgn with a zero region removes any window region. The flag limits this to the
          // first WM_NCPAINT.
          m_bIsNullRegionSet = true;          
          NativeMethods.SetWindowRgn(Handle, IntPtr.Zero, false);
        }
    
        // clrCaption starts as a mix of the skin's top and bottom colors. _isAlwaysActive replaces
        // it with the top color, and an inactive window turns it grey and then lightens it toward
        // white.
        Color clrTrim = UIOptions.Skin.MainToolStripBottomColor;
        
        Color clrMiddleFormBar = ControlTools.ShadePixels(UIOptions.Skin.MainToolStripTopColor, UIOptions.Skin.MainToolStripBottomColor, 50);
        
        Color clrCaptionText = UIOptions.Skin.MainToolStripTextColor;
        
        Color clrCaption = ControlTools.ShadePixels(UIOptions.Skin.MainToolStripTopColor, UIOptions.Skin.MainToolStripBottomColor, 50);

        Color clrBorderForm = UIOptions.Skin.ControlBorderColor;
        
        // caption is visible if it is in ActiveMode
        if (_isAlwaysActive)
          clrCaption = UIOptions.Skin.MainToolStripTopColor;

        // caption color in passive mode 
        if (!this.m_isActiveWindow && !_isAlwaysActive)
        {
          clrCaption = ControlTools.MakeGrayScale(clrCaption);
          clrCaption = ControlTools.ShadePixels(clrCaption, Color.White, 85);
        }

        // All drawing goes into an off-screen buffer, which is copied to the window once at the
        // end.
        using(NativeGraphics ngrCaptionRc = new NativeGraphics(this))
        {
          Graphics gr = ngrCaptionRc.CreateBufferedGraphics();
          // Two copies of the window rect are kept. rcAreaCpation is shrunk to the client area
          // below the caption, while rcTmpCpation stays the full window rect used for the outer
          // border and as the render target.
          CRect rcAreaCpation = (CRect)ngrCaptionRc.WindowRect;
          CRect rcTmpCpation = (CRect)ngrCaptionRc.WindowRect;
          
          // get whole window rect
          if ((NativeMethods.GetWindowStyle(this) & WindowStyle.WS_THICKFRAME) != 0)
          {
            rcAreaCpation.top += SystemInformation.FrameBorderSize.Height;
            rcAreaCpation.bottom -= SystemInformation.FrameBorderSize.Height;
            rcAreaCpation.left += SystemInformation.FrameBorderSize.Width;
            rcAreaCpation.right -= SystemInformation.FrameBorderSize.Width;
          }
          else
          {
            rcAreaCpation.top += SystemInformation.FixedFrameBorderSize.Height;
            rcAreaCpation.bottom -= SystemInformation.FixedFrameBorderSize.Height;
            rcAreaCpation.left += SystemInformation.FixedFrameBorderSize.Width;
            rcAreaCpation.right -= SystemInformation.FixedFrameBorderSize.Width;
          }

          // as used later in caption rectangle, consider caption Height
          if ((NativeMethods.GetWindowStyleEx(Handle) & WindowStyleEx.WS_EX_TOOLWINDOW) == WindowStyleEx.WS_EX_TOOLWINDOW)
            rcAreaCpation.top += SystemInformation.ToolWindowCaptionHeight;
          else
            rcAreaCpation.top += SystemInformation.CaptionHeight;

          // With the client area clipped out, only the frame and the caption are painted,
          // including by the full-rect fill below.
          gr.ExcludeClip(rcAreaCpation);
        
          // Draw caption
          using(SolidBrush sb = new SolidBrush(clrCaption))
          {
            gr.FillRectangle(sb, ngrCaptionRc.WindowRect);
          }

          //
          // draw 3d borders
          //
          Color clr3dOut = Color.FromArgb(130, 130, 130);;

          // Average brightness of the trim color. For example, a trim of (40, 60, 80) averages 60,
          // which is under 100, so the border is lightened toward white. Brighter trims darken it
          // toward black.
          int T_C = (clrTrim.R + clrTrim.G + clrTrim.B)/3;

          if (T_C < 100)
            clr3dOut = ControlTools.ShadePixels(clrMiddleFormBar, Color.White, 66);
          else
            clr3dOut = ControlTools.ShadePixels(clrMiddleFormBar, Color.Black, 66);

          //outer
          ControlTools.Draw3dRect(gr, rcTmpCpation, clr3dOut, clr3dOut);  
          // When the Aero theme is active, arcs with an 11-pixel diameter are drawn at both top
          // corners.
          if (ControlTools.IsAeroThemeActive)
          {
            using(Pen pen = new Pen(clr3dOut))
            {
              int ofs = 11;
              // top left
              gr.DrawArc(pen, rcTmpCpation.left, rcTmpCpation.top, ofs, ofs, 180, 90);
              // top rigth
              gr.DrawArc(pen, rcTmpCpation.right - ofs - 1, rcTmpCpation.top, ofs, ofs, 270, 90);
            }
          }

          // inner
          if (!_isAlwaysActive && 
            (NativeMethods.GetWindowStyle(this) & WindowStyle.WS_THICKFRAME) != 0)
          {
            // The inner border is drawn one pixel outside the client rect. It is skipped for
            // always-active windows and for windows without a sizable frame. The rect is shrunk
            // back afterwards because it is also passed to RenderBufferedGraphics.
            rcAreaCpation.InflateRect(1, 1);
            
            int T_NC = (clrTrim.R + clrTrim.G + clrTrim.B)/3;

            if (T_NC >= 0x7f)
              ControlTools.Draw3dRect(gr, rcAreaCpation, clrBorderForm, clrBorderForm);
            else
              ControlTools.Draw3dRect(gr, rcAreaCpation, clrTrim, clrTrim);
            rcAreaCpation.InflateRect(-1, -1);
          }

          // Draw caption title in highlight color
          CRect rcAreaCaptionTitle = rcTmpCpation;

          // get whole window rect
          if ((NativeMethods.GetWindowStyle(this) & WindowStyle.WS_THICKFRAME) != 0)
          {
            // The title rect starts at the inner edge of the frame on the top, left and right, and
            // spans one caption height minus one pixel.
            rcAreaCaptionTitle.top += SystemInformation.FrameBorderSize.Height;
            rcAreaCaptionTitle.left += SystemInformation.FrameBorderSize.Width;
            rcAreaCaptionTitle.right -= SystemInformation.FrameBorderSize.Width;
          }
          else
          {
            rcAreaCaptionTitle.top += SystemInformation.FixedFrameBorderSize.Height;
            rcAreaCaptionTitle.left += SystemInformation.FixedFrameBorderSize.Width;
            rcAreaCaptionTitle.right -= SystemInformation.FixedFrameBorderSize.Width;
          }

          // Remove the one additional pixel that we use as highlight 
          // at top of caption
          if ((NativeMethods.GetWindowStyleEx(Handle) & WindowStyleEx.WS_EX_TOOLWINDOW) == WindowStyleEx.WS_EX_TOOLWINDOW)
            rcAreaCaptionTitle.bottom = rcAreaCaptionTitle.top + SystemInformation.ToolWindowCaptionHeight - 1;
          else
            rcAreaCaptionTitle.bottom = rcAreaCaptionTitle.top + SystemInformation.CaptionHeight - 1;
          
          // draw titre
          rcAreaCaptionTitle.top--;
          
          // Both branches currently draw the title in the same way: a 10-point regular
          // caption-font family, on one line, centered vertically.
          if (_isAlwaysActive)
          {
            using(Font catFont = new Font(SystemFonts.CaptionFont.FontFamily, (float)(10f), FontStyle.Regular))
            {
              TextRenderer.DrawText(gr, ZalsaRen.Common.Controls.Win32api.NativeMethods.GetWindowText(Handle), catFont, rcAreaCaptionTitle, clrCaptionText, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
            }
          }
          else
          {
            using(Font catFont = new Font(SystemFonts.CaptionFont.FontFamily, (float)(10f), FontStyle.Regular)) 
            {
              TextRenderer.DrawText(gr, ZalsaRen.Common.Controls.Win32api.NativeMethods.GetWindowText(Handle), catFont, rcAreaCaptionTitle, clrCaptionText, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
            }
          }

          // top is restored after the one-pixel lift used for the text. The left edge moves 3
          // pixels before the rect is handed to DrawFrameControls, which places the buttons from
          // its right edge.
          rcAreaCaptionTitle.top++;
          rcAreaCaptionTitle.left -= 3;

          // The buttons are drawn last, into the same buffer, on top of the caption fill and the
          // title.
          DrawFrameControls(gr, true, rcAreaCaptionTitle);
                    
          // draw to window
          ngrCaptionRc.RenderBufferedGraphics(rcTmpCpation, rcAreaCpation);
        } 

        // Returning 1 without calling base.WndProc means default non-client painting never runs
        // for this message.
        m.Result = (IntPtr)1; 
      }
      else base.WndProc(ref m);
    }
    #endregion
  }
}

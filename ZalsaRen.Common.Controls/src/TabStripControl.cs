namespace ZalsaRen.Common.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Ralbenex.Common.Controls;
using System.Runtime.Versioning;
///<summary>
///<para>The TabStripControl allows you to group logically related UI elements together in a tabbed display similar to the tabless notebooks view in Microsoft Office 2000, which is then used in MS Office XP and 2003 programs</para>
///<para>This type of tab control in MS programs should not be confused with the system TabControl which displays a traditional tabbed type of control very similar to a file cabinet.</para>
///</summary>
[ToolboxBitmap(typeof(TabControl))]
public class TabStripControl:ContainerControl,ISkinable
{
  /// <summary>
  /// An empty string means no style class is applied; changing the value repaints so any skin that
  /// reads it can restyle the control.
  /// </summary>
  private string _cssClass=string.Empty; //No style
  [DefaultValue("")]
  public string CssClass
  {
    get
    {
      return _cssClass;
    }
    set
    {
      if (_cssClass!=value)
      {
        _cssClass=value;
        Invalidate();
      }
    }
  }

  private SystemSkinRenderer _renderer=null;
  ///<summary>
  ///Causes the control to use a custom system skin renderer instead of the default or parent provided renderer
  ///</summary>
  [Category("Appearance")]
  public  SystemSkinRenderer SkinRenderer
  {
    get
    {
      if (_renderer==null)
      {
        // With no renderer of its own, the control takes the renderer found through the hosting
        // form and falls back to the global skin renderer, so the getter never returns null while
        // the field is null.
        SystemSkinRenderer r=WinnotForm.FindControlRenderer(this);
        if (r!=null)
          return r;
        else
          return SkinManager.Renderer;
      }
      return _renderer;
    }
    set
    {
      if (_renderer!=value)
      {
        _renderer=value;
        Invalidate();
      }
    }
  }
  ///<summary>serialization bookkeepping</summary>
  private bool ShouldSerializeSkinRenderer()
  {
    // The renderer is serialized only when it differs from the one the form would supply, so
    // inherited renderers are not written into designer code.
    return _renderer!=null && _renderer!=WinnotForm.FindControlRenderer(this);
  }
  ///<summary>serialization bookkeepping</summary>
  private void ResetSkinRenderer()
  {
    // Setting null restores the lookup through the form and the global skin manager.
    SkinRenderer=null;
  }
  //Visual stuff
  private int _tabHeight=18;
  /// <summary>
  /// A negative spacing makes neighbouring tabs overlap, which is why OnPaint draws them back to
  /// front and draws the active tab last.
  /// </summary>
  private int _tabSpacing=-10;
  private bool _redBorder=false;
  /// <summary>
  /// A value of -1 means no tab is under the mouse.
  /// </summary>
  private int _trackedPageIndex=-1;
  private int _activePageIndex=0;
  private bool _useInclin=true;
  private BorderStyle _borderstyle=BorderStyle.Fixed3D;
  ToolStripProfessionalRenderer rd=new ToolStripProfessionalRenderer();
  ///<summary>
  ///Fires when this page is Activated
  ///</summary>
  public event System.EventHandler ActivePageIndexChanged;
  ///<summary>
  ///Collection of all the Pages within the control
  ///</summary>
  private BindingList<TabStripPage> _pages=new BindingList<TabStripPage>();
  ///<summary>
  ///Constructor
  ///</summary>
  public TabStripControl():base ()
  {
    // Optimized double-buffering and redraw
    SetStyle(ControlStyles.UserPaint |
      ControlStyles.SupportsTransparentBackColor|
      ControlStyles.AllPaintingInWmPaint |
      ControlStyles.DoubleBuffer, true);
    // The control hosts child controls in the area above the tabs, and must be selectable to take
    // focus.
    SetStyle(ControlStyles.ContainerControl, true);
    SetStyle(ControlStyles.Selectable, true);
    SetStyle(ControlStyles.ResizeRedraw, true);

    // The bottom margin is added to the tab height when the padding is computed, so it starts at
    // zero before UpdateLayout runs.
    base.Margin=new Padding(0, 0 , 0, 0);
    // Since no pages are created to start with then we can simply
    // setup a top level padding for the control
    UpdateLayout();
    // Establish a listener for any Page collection changes
    _pages.ListChanged+=new ListChangedEventHandler(OnPagesListChanged);
  }

  /// <summary>
  /// Overrides the setting/getting of the BackColor property
  /// </summary>
  /// <value>the new back color value to set</value>
  [DefaultValue(typeof(Color),   "Control")]
  [Category("Appearance")]
  public override Color BackColor
  {
    get
    {   //If backgroundcolor is not set, and we are running vista and aero is enabled, we additionally allow
      //the control to work with black glass backgrounds
      if (base.BackColor!=System.Drawing.Color.Black && SkinRenderer.SupportsFormBackgroundPainting())
        return System.Drawing.Color.Transparent;
      return base.BackColor;
    }
    set
    {
      base.BackColor=value;
    }
  }
  ///<summary>
  ///Called when any page properties are modified, adjusts the display accordingly
  ///</summary>
  private void OnPagesListChanged(object sender,ListChangedEventArgs e)
  {
    // Any add, remove or item change in the page list causes a repaint, but the layout padding is
    // not recomputed.
    Invalidate();
  }
  ///<summary>
  ///Gets or sets the height of the tab headings in pixels
  ///</summary>
  [DefaultValue(18)]
  [Category("Appearance")]
  public int TabsHeight
  {
    get
    {
      return _tabHeight;
    }
    set
    {
      if (_tabHeight!=value)
      {
        // Changing the height changes the bottom padding, so the layout is updated before the
        // repaint.
        _tabHeight=value;
        // Update layout to allow space for new tab headings
        UpdateLayout();
        Invalidate();
      }
    }
  }
  ///<summary>
  ///The spacing in pixels between consecutive tabpages, can be negative or have a value from -10 to 10
  ///</summary>
  [DefaultValue(-10),
  Category("Appearance")]
  public int TabsSpacing
  {
    get
    {
      return _tabSpacing;
    }
    set
    {
      if (_tabSpacing!=value)
      {
        _tabSpacing=value;
        Invalidate();
      }
    }
  }
  ///<summary>
  ///Changes the control border and tab color of the control to red
  ///</summary>
  [DefaultValue(false)]
  [Category("Appearance")]
  public bool RedBorders
  {
    get
    {
      return _redBorder;
    }
    set
    {
      if (_redBorder!=value)
      {
        _redBorder=value;
        Invalidate();
      }
    }
  }
  protected int TrackedPageIndex
  {
    get
    {
      return _trackedPageIndex;
    }
    set
    {
      // A repaint happens only on a real change, so mouse moves over the same tab do not cause
      // extra redraws.
      if (_trackedPageIndex!=value)
      {
        _trackedPageIndex=value;
        Invalidate();
      }
    }
  }
  ///<summary>
  ///Gets or sets the page selected
  ///</summary>
  [DefaultValue(0)]
  [Category("Behavior")]
  public int  ActivePageIndex
  {
    get
    {
      return _activePageIndex;
    }
    set
    {
      if (_activePageIndex !=value)
      {
        // Values at or past the page count wrap to 0 instead of being rejected; negative values
        // are stored as given.
        if (value >= Pages.Count)
          _activePageIndex=0;
        else
          _activePageIndex = value;
        Invalidate();
      }
    }
  }
  ///<summary>
  ///Gets or sets the internal padding between the edges and children of the control, Should not use this in the TabStrip
  ///</summary>
  [Browsable(false)]
  public new Padding Padding
  {
    get
    {
      return base.Padding;
    }
    // The setter discards the value, because the padding is always computed by UpdateLayout from
    // the border style and tab height.
    set
    {
    }
  }
  ///<summary>serialization bookkeepping</summary>
  private bool ShouldSerializePadding()
  {
    // The computed padding is never written into designer code.
    return false;
  }

  ///<summary>
  ///Gets or sets the padding between the client area and the tabs drawn at the bottom
  ///</summary>
  public new Padding Margin
  {
    get
    {
      return base.Margin;
    }

    set
    {
      // The bottom margin adds space between the client area and the tabs, so the padding is
      // recomputed.
      base.Margin=value;
      UpdateLayout();
      Invalidate();
    }
  }
  ///<summary>serialization bookkeepping</summary>
  private bool ShouldSerializeMargin()
  {
    // The margin is serialized only when any side is nonzero.
    if (Margin.Top!=0 || Margin.Bottom!=0 || Margin.Left!=0 || Margin.Right!=0)
      return true;
    else
      return false;
  }

  public int GetRealTabHeight()
  {
    // This value does not apply DPI scaling, whereas GetPageRect scales the tab height.
    return _tabHeight+base.Margin.Bottom;
  }
  ///<summary>
  ///Updates the internal padding of this control which determines how much inner display space there is inside of control
  ///</summary>
  protected void UpdateLayout()
  {
    // Set the internal padding of this control so that there is
    // room for our tab headings and depending on the border style
    // then we just need a space between the control clientarea and
    // the tabs at the bottom
    if (_borderstyle==BorderStyle.None)
      base.Padding = new Padding(0, 0 , 0, _tabHeight+Margin.Bottom);
    else
    //Set borders based upon theme status
    if (ControlTools.IsThemeActive)
      base.Padding = new Padding(1,1,1, _tabHeight+Margin.Bottom);
    else
      base.Padding = new Padding(2,2,2, _tabHeight+Margin.Bottom);
  }

  ///<summary>
  ///Get the border color to use based upon the visual styles
  ///</summary>
  ///<returns>the color to use</returns>
  private System.Drawing.Color GetSystemBorderColor()
  {
    // SystemColors.ControlDark is used when no theme is active and the skin gives no border color.
    System.Drawing.Color borderColor=System.Drawing.SystemColors.ControlDark;
    //if themes are enabled, we need to take them into account
    if (SkinRenderer.ControlBorderColor!=System.Drawing.Color.Empty)
      borderColor=SkinRenderer.ControlBorderColor;
    else
    {
      if (ControlTools.IsThemeActive)
      {
        //Aero has a different border color than the rest of Winxp and Vista
        if (ControlTools.IsAeroThemeActive && ControlTools.IsWindowsVista)
          borderColor=System.Drawing.Color.FromArgb(130,135,144);
        else
        {
          //We use the textbox.textedit.normal border color from theme as the general control border color in normal colorization
          System.Windows.Forms.VisualStyles.VisualStyleRenderer vs=new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.TextBox.TextEdit.Normal);
          // Themed, non-Aero borders take their color from the visual style's text box border, so
          // the tab strip matches text boxes.
          borderColor=vs.GetColor(System.Windows.Forms.VisualStyles.ColorProperty.BorderColor);
        }

      }
    }
    return borderColor;
  }
  ///<summary>
  ///Get the border color to use based upon the color and theme styles
  ///</summary>
  ///<returns>the color to use</returns>
  private System.Drawing.Color GetBorderColor()
  {
    // RedBorders takes priority over every theme and skin color.
    if (_redBorder)
      return System.Drawing.Color.Red;
    else
      return GetSystemBorderColor();
  }
  ///<summary>
  ///Determines if tabs will be drawn slanted inward at the top or if they will be drawn with square tabs with a space in between each
  ///</summary>
  [DefaultValue(true)]
  [Category("Appearance")]
  public bool RoundedTabs
  {
    get
    {
      return _useInclin;
    }
    set
    {
      if (_useInclin !=value)
      {
        _useInclin =value;
        Invalidate();
      }
    }
  }
  ///<summary>
  ///Gets or sets the style of the border around the tab strip
  ///</summary>
  [DefaultValue(BorderStyle.Fixed3D)]
  [Category("Appearance")]
  public BorderStyle BorderStyle
  {
    get
    {
      return _borderstyle;
    }
    set
    {
      if (_borderstyle !=value)
      {
        _borderstyle =value;
        Invalidate();
      }
    }
  }
  ///<summary>
  ///Performs the painting of the tabstrip
  ///</summary>
  protected override void OnPaint(PaintEventArgs e)
  {
    base.OnPaint(e);
    System.Drawing.Rectangle r=ClientRectangle;
    // The size is reduced by one because GDI+ outlines draw one pixel past the rectangle's right
    // and bottom edges.
    r.Width--;
    r.Height--;

    //Adjust for margin
    r.Height=r.Height-Margin.Bottom;
    // With no border style, only the separator line above the tabs is drawn.
    if (_borderstyle==BorderStyle.None)
    {
      using (System.Drawing.Pen bPen=new System.Drawing.Pen(GetBorderColor()))
      {
        e.Graphics.DrawLine(bPen, ClientRectangle.Left, DisplayRectangle.Bottom,
          ClientRectangle.Right-1, DisplayRectangle.Bottom);
      }
    }
    else
    {
      // A flat one-pixel border is drawn when a theme or skin border color exists; otherwise a
      // classic sunken 3D border is drawn.
      if (ControlTools.IsThemeActive || SkinRenderer.ControlBorderColor!=System.Drawing.Color.Empty)
      {
        using (System.Drawing.Pen bPen=new System.Drawing.Pen(GetBorderColor()))
        {
          e.Graphics.DrawLine(bPen, ClientRectangle.Left, DisplayRectangle.Bottom,
            ClientRectangle.Right-1, DisplayRectangle.Bottom);

          // Draw a border on all sides
          // Left border
          e.Graphics.DrawLine(bPen, ClientRectangle.Left, ClientRectangle.Top, ClientRectangle.Left, DisplayRectangle.Bottom);
          // Right border
          e.Graphics.DrawLine(bPen, ClientRectangle.Right-1, ClientRectangle.Top, ClientRectangle.Right-1, DisplayRectangle.Bottom);
          // Top border
          e.Graphics.DrawLine(bPen, ClientRectangle.Left, ClientRectangle.Top, ClientRectangle.Right-1, ClientRectangle.Top);
        }
      }
      else
      {
        // Draw a thin border around the entire tab heighthighlight
        r=new Rectangle(r.Left, DisplayRectangle.Top-2,
          r.Width+1, DisplayRectangle.Height+4);


        if (_redBorder)
        {
          // The rectangle shrinks by one so both red outlines stay inside the client area, giving
          // a two-pixel red frame.
          r.Height--;
          r.Width--;


          e.Graphics.DrawRectangle(System.Drawing.Pens.Red, r);
          r.Inflate(-1, -1);
          e.Graphics.DrawRectangle(System.Drawing.Pens.Red, r);

        }
        else
          ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Sunken);
      }
    }

    // Draw the tab headings
    if ( TabsHeight > 0)
    {
      // Draw each PAGE HEADING

      // Have to draw the pages in reverse order so that the far right page
      // is drawn first against the end perimeter of the control
      // and the far left page is drawn last on top of the others
      // in case the tabs overlap each other
      // Skip the page marked as active so that it can be drawn last
      for (int i=_pages.Count-1; i>=0; i--)
      {
        // The active tab is skipped here and painted afterwards, so it overlaps its neighbours.
        if (i != ActivePageIndex)
        {
          // Only draw the pages that are visible
          // if they are designer visible or
          // we are in runtime and they return true as the value
          if (GetPageRect(i).Width > 0)
            OnDrawPage(e.Graphics,i);
        }
      }

      // Draw the current active tab last
      if (ActivePageIndex >= 0 && ActivePageIndex < Pages.Count)
      {
        // Only draw the pages that are visible
        // if they are designer visible or
        // we are in runtime and they return true as the value
        if (GetPageRect(ActivePageIndex).Width > 0)
        {
          OnDrawPage(e.Graphics,ActivePageIndex);
        }
      }
    }
  }
  ///<summary>
  ///Calculates the index of the tab the mouse pointer is currently hovering over
  ///</summary>
  protected int HitTest(Point pt)
  {
    // Test all pages
    for (int i=_pages.Count-1; i>=0; i--)
    {
      // The search runs from the last page down so it matches the draw order. For overlapping tabs
      // this picks the later page, although the active tab is drawn on top.
      if (GetPageRect(i).Contains(pt))
        return i;
    }
    // If we have not hit anything then
    // return -1 to indicate no hit
    return -1;
  }
  ///<summary>
  ///Invalidates the tracked tab item when the mouse is no longer hovering over it
  ///</summary>
  protected override void OnMouseLeave(EventArgs e)
  {
    base.OnMouseLeave(e);
    // In low-resource mode hover tracking is turned off completely, so the tracked index never
    // changes.
    if (!ControlTools.LowResources)
      TrackedPageIndex=-1;
  }
  ///<summary>
  ///Updates the hovering tracking item on mouse movement and redraws if necessary
  ///</summary>
  protected override void OnMouseMove(MouseEventArgs e)
  {
    base.OnMouseMove(e);
    // Check which tab is under the mouse cursor
    if (!ControlTools.LowResources)
    {
      int index=HitTest(e.Location);
      // Make sure we are not attempting to update with the same
      // value as last time as it will unnecessarily cause a repaint
      if (index != TrackedPageIndex)
        TrackedPageIndex=index;
    }
  }
  ///<summary>
  ///Performs the internal logic for switching to a different tab when the user clicks on it
  ///</summary>
  protected override void OnMouseDown(MouseEventArgs e)
  {
    base.OnMouseDown(e);
    // Only the left button switches tabs.
    if ((e.Button & MouseButtons.Left)==MouseButtons.Left)
    {
      // Check if we have clicked on a tab and if so then activate
      int index=HitTest(e.Location);
      if (index>=0)
      {
        if (index != ActivePageIndex)
        {
          // The event fires only for user clicks; setting ActivePageIndex from code does not raise
          // it.
          ActivePageIndex = index;
          // Allow any  subscribers to respond to the new page selected
          if(ActivePageIndexChanged!=null)
            ActivePageIndexChanged(this,new System.EventArgs());
        }
      }
    }
  }

  ///<summary>
  ///called to paint each tab item
  ///</summary>
  protected virtual void OnDrawPage(Graphics g, int pageIndex)
  {
    // For a slant, the bottom right corner of the tab is moved left by nearly the tab height; with
    // a height of 18 the slant is 16 pixels.
    TabStripPage page=this._pages[pageIndex];
    System.Drawing.Rectangle pageRect=GetPageRect(pageIndex);
    // Calculate the Slant value and subtract 1 as often
    // the heights are not even so a slant looks unnatural
    int slant=0;
    if (_useInclin == true)
      slant=this._tabHeight-2;
    using (System.Drawing.Drawing2D.GraphicsPath oPath=new System.Drawing.Drawing2D.GraphicsPath())
    {
      oPath.AddLine(pageRect.Left, pageRect.Top, pageRect.Right, pageRect.Top);
      // The outer path is the tab outline: a straight top, a slanted right side and a straight
      // left side, with the bottom corners cut by one pixel.
      oPath.AddLine(pageRect.Right, pageRect.Top, pageRect.Right-slant, pageRect.Bottom-1);
      oPath.AddLine(pageRect.Right-slant-1, pageRect.Bottom, pageRect.Left+1, pageRect.Bottom);
      oPath.AddLine(pageRect.Left, pageRect.Bottom-1, pageRect.Left, pageRect.Top);
      oPath.CloseFigure();
      System.Drawing.Rectangle buttonRect=pageRect;
      // The inner path is inset one pixel and holds the fill that sits inside the outline.
      buttonRect.Inflate(-1, -1);
      using (System.Drawing.Drawing2D.GraphicsPath iPath=new System.Drawing.Drawing2D.GraphicsPath())
      {
        iPath.AddLine(buttonRect.Left+ 1, buttonRect.Top, buttonRect.Right, buttonRect.Top);
        iPath.AddLine(buttonRect.Right, buttonRect.Top, buttonRect.Right-slant, buttonRect.Bottom-1);
        iPath.AddLine(buttonRect.Right-slant-1, buttonRect.Bottom, buttonRect.Left+2, buttonRect.Bottom);
        iPath.AddLine(buttonRect.Left+1, buttonRect.Bottom-1, buttonRect.Left+1, buttonRect.Top);
        iPath.CloseFigure();
        // Colorize the tab differently based upon the active index and the tracked index
        //6/30/2009: Added support for aero glass here
        if (_activePageIndex==pageIndex)
        {
          using (System.Drawing.SolidBrush windowBrushActive=new System.Drawing.SolidBrush(SkinRenderer.ControlWindowColor))
            g.FillPath(windowBrushActive,oPath);
        }
        else
        {
          if (!ControlTools.LowResources && TrackedPageIndex==pageIndex)
          {
            System.Drawing.Color bTop=SkinRenderer.ControlWindowColor;
            // The hover fill is a blend between the window color and the control color, with a
            // shading weight of 70.
            bTop=ControlTools.ShadePixels(SkinRenderer.ControlWindowColor, SkinRenderer.ControlColor, 70);
            using (System.Drawing.SolidBrush windowBrush=new System.Drawing.SolidBrush(bTop))
              g.FillPath(windowBrush,oPath);

            using (System.Drawing.Drawing2D.GraphicsPath ePath=new System.Drawing.Drawing2D.GraphicsPath())
            {
              // Only the lower half of the inner tab gets the highlight gradient, following the
              // same slant.
              int ePointMiddle=buttonRect.Top+buttonRect.Height/2;
              int slant2=slant/2;
              ePath.AddLine(buttonRect.Left+ 1, ePointMiddle, buttonRect.Right-slant2, ePointMiddle);
              ePath.AddLine(buttonRect.Right-slant2, ePointMiddle, buttonRect.Right-slant, buttonRect.Bottom);
              ePath.AddLine(buttonRect.Right-slant, buttonRect.Bottom, buttonRect.Left+2, buttonRect.Bottom);
              ePath.AddLine(buttonRect.Left+1, buttonRect.Bottom-1, buttonRect.Left+1, ePointMiddle);
              ePath.CloseFigure();
              // The gradient rectangle is made a little taller than the filled half so the
              // gradient ends past the edge and leaves no visible band.
              buttonRect.Height=buttonRect.Height/2+2;
              System.Drawing.Rectangle hiRect=buttonRect;
              hiRect.Y=ePointMiddle-1;
              //4/27/2010: Abstract the highlightcolor in a third party renderer
              if (SkinRenderer.SupportsCustomBorders())
              {
                using (System.Drawing.Drawing2D.LinearGradientBrush lgBrushHi=new System.Drawing.Drawing2D.LinearGradientBrush(
                  hiRect, bTop, SkinRenderer.HighlightColor, LinearGradientMode.Vertical))
                  g.FillPath(lgBrushHi,ePath);
              }
              else
              {
                //4/26/2010: Case 111332: We want the tracked item to use the middle selected gradient color from
                //the current color table
                using (System.Drawing.Drawing2D.LinearGradientBrush lgBrushHi=new System.Drawing.Drawing2D.LinearGradientBrush(
                  hiRect,SystemColors.Window,rd.ColorTable.ButtonSelectedGradientMiddle,LinearGradientMode.Vertical))
                  g.FillPath(lgBrushHi,ePath);
              }

            }

          }
          else
          {
            if (ControlTools.IsThemeActive)
            {
              // On black glass the tab is filled with partly transparent window color, at alpha
              // 192.
              if (BackColor==Color.Black && ControlTools.IsCompositionEnabled)
              {
                //Black glass background
                using (System.Drawing.SolidBrush windowBrushActive=new System.Drawing.SolidBrush(
                  System.Drawing.Color.FromArgb(192,SkinRenderer.ControlWindowColor)))
                  g.FillPath(windowBrushActive,oPath);
              }
              else
              {
                //Normal color
                using (System.Drawing.SolidBrush windowBrushActive=new System.Drawing.SolidBrush(SkinRenderer.ControlWindowColor))
                  g.FillPath(windowBrushActive,oPath);
                using (System.Drawing.Brush btnBrush=new System.Drawing.SolidBrush(SkinRenderer.ControlColor))
                  g.FillPath(btnBrush,iPath);
              }
            }
            else
            {
              if (ControlTools.LowResources)
                g.FillPath(System.Drawing.SystemBrushes.Control, oPath);
              else
              {
                using (System.Drawing.SolidBrush windowBrush=new System.Drawing.SolidBrush(ControlTools.ColorMixBtnFace))
                  g.FillPath(windowBrush,oPath);
                using (System.Drawing.Drawing2D.LinearGradientBrush lgBrush=new System.Drawing.Drawing2D.LinearGradientBrush(
                  buttonRect,SkinRenderer.ControlColor,ControlTools.ColorMixBtnFace,LinearGradientMode.Vertical))
                  g.FillPath(lgBrush,iPath);
              }
            }

          }
        }
        // Draw the tab border

        if (_redBorder==true && _activePageIndex==pageIndex)
          g.DrawPath(System.Drawing.Pens.Red,oPath);
        else
        {
          // The border outline always uses the system color, except the active tab when RedBorders
          // is on.
          using (System.Drawing.Pen p=new System.Drawing.Pen(GetSystemBorderColor()))
            g.DrawPath(p,oPath);
        }
      }
    }
    // highlight/hide border of active tab, this is drawn above, but there is a line drawn across the top of the
    // tab area location to indicate if its attached to that area

    if (_activePageIndex==pageIndex)
    {
      // For the active tab, the top line is painted over in the window color so the tab looks
      // joined to the area above it.
      using (System.Drawing.Pen pColor=new System.Drawing.Pen(SkinRenderer.ControlWindowColor))
        g.DrawLine(pColor,pageRect.Left+1, pageRect.Top,pageRect.Right-1, pageRect.Top);
    }
    else
    {
      if (ControlTools.IsThemeActive)
      {
        using (System.Drawing.Pen pColor=new System.Drawing.Pen(GetBorderColor()))
          g.DrawLine(pColor, pageRect.Left+1, pageRect.Top, pageRect.Right-1, pageRect.Top);
      }
      else
      {
        if (_redBorder)
        {
          g.DrawLine(System.Drawing.Pens.Red,pageRect.Left+1, pageRect.Top,pageRect.Right, pageRect.Top);
          g.DrawLine(System.Drawing.Pens.Red, new Point(pageRect.Left+1, pageRect.Top+1),
            new Point(pageRect.Right-1, pageRect.Top+1));
        }
        else
        {
          using (System.Drawing.Pen winpen=new System.Drawing.Pen(SkinRenderer.ControlColor))
          {
            // winpen is not used; the line is drawn with SystemPens.Control.
            g.DrawLine(System.Drawing.SystemPens.Control, pageRect.Left+1, pageRect.Top, pageRect.Right, pageRect.Top);
          }
          using (System.Drawing.Pen btnPen2=new System.Drawing.Pen(SkinRenderer.ControlWindowColor))
            g.DrawLine(btnPen2, new Point(pageRect.Left+1, pageRect.Top+1),
              new Point(pageRect.Right-1, pageRect.Top+1));
        }
      }
    }
    // Draw the text and image
    pageRect.Width -= (slant/2) + 2 ;
    Font boldFont=null;
    Font fontUse=this.Font;

    if (_activePageIndex==pageIndex)
    {
      // The bold font is created for each paint and disposed at the end of the method.
      boldFont=new Font(this.Font, FontStyle.Bold);
      fontUse=boldFont;
    }

    if (page.ImageIndex >=0)
    {
      Bitmap bmp;
      // When a shadowed bitmap exists and resources allow, it is drawn; otherwise the plain image
      // from the shared list is drawn.
      bmp=SharedImageList.GetShadowedImage(page.ImageIndex);

      if (bmp!=null && !ControlTools.LowResources)
        g.DrawImageUnscaled(bmp, new Point(pageRect.X + 3,
          pageRect.Y + pageRect.Height / 2 - bmp.Height / 2 ));
      else
        SharedImageList.ImageList.Draw(g,new Point(pageRect.X + 3,
          pageRect.Y + pageRect.Height / 2 - SharedImageList.ImageList.ImageSize.Height / 2),page.ImageIndex);
      // The icon space is 18 pixels scaled for DPI, the same amount OnGetPageWidth adds for tabs
      // with an image.
      pageRect.X += ControlTools.DpiAdjustSize(18);
      pageRect.Width -= ControlTools.DpiAdjustSize(18);
    }
    //Added anti aliased version if glass is active
    if (this.BackColor==Color.Black)
    {
      using (StringFormat sf=new StringFormat())
      {
        sf.LineAlignment = StringAlignment.Center;
        sf.Alignment = StringAlignment.Center;
        // With glass composition, text is drawn by the glass renderer, because plain GDI text
        // would not show correctly on a glass surface.
        if (ControlTools.IsCompositionEnabled)
          GlassTextRenderer.DrawText(g, page.Text, fontUse, pageRect, 0);
        else
          g.DrawString(page.Text, fontUse,System.Drawing.SystemBrushes.WindowText, pageRect, sf);
      }
    }
    else
    {
      // Draw text in a gdi text manner instead for color/view/skin support
      Color textColor=page.TextColor;
      // The default ControlText color is replaced by the skin's text color; a custom text color is
      // kept as set.
      if (textColor.Equals(SystemColors.ControlText))
        textColor=SkinRenderer.GetWindowTextColor(this);

      TextRenderer.DrawText(g,page.Text,fontUse,
        pageRect,textColor, Color.Transparent,
        TextFormatFlags.HorizontalCenter|TextFormatFlags.VerticalCenter);

    }

    if (boldFont!=null)
      boldFont.Dispose();
  }
  ///<summary>
  ///Gets the physical location and dimensions of the specified tab
  ///</summary>
  ///<returns>the rectangle representing this tab item</returns>
  ///<param name="index">Index of the tab requested</param>
  private System.Drawing.Rectangle GetPageRect(int index)
  {
    // Calculate all the values we need to position the
    // tab pages in one area starting from the right edge
    System.Drawing.Rectangle rectArea=this.ClientRectangle;

    //Adjust for margin
    rectArea.Y=rectArea.Y-Margin.Bottom;
    // Tabs are laid out from the left edge plus the left margin, not from the client X.
    rectArea.X=0;
    rectArea.X += Margin.Left;

    //The tab height is scaled to the dpi
    int _tabHeightDpi=ControlTools.DpiAdjustSize(_tabHeight);

    // The tab row sits at the bottom of the client area, one pixel shorter than the scaled tab
    // height.
    rectArea.Y=rectArea.Bottom-_tabHeightDpi;
    rectArea.Height=_tabHeightDpi-1;
    rectArea.Width=0;

    // Widths are measured with the bold font so a tab does not change width when it becomes
    // active.
    using (System.Drawing.Font boldFont=new System.Drawing.Font(this.Font, FontStyle.Bold))
    {

      // Loop all page until we get to the page required
      for(int iLoop=0; iLoop<_pages.Count; iLoop++)
      {
        // Get the page to test
        TabStripPage p=(TabStripPage)_pages[iLoop];

        // Get the next page width using the active font
        int pWidth=0;
        // A hidden page gets a width of 0 at runtime, takes up no space, and is not drawn or hit.
        if(this.DesignMode || (!this.DesignMode && p.Visible))
          // Only calculate the page width if we are in design mode or
          // the page is marked as visible at runtime
          pWidth=OnGetPageWidth(p, boldFont);

        // Update the rectArea to include the width for width
        // property as we need it now
        rectArea.Width=pWidth;

        if (iLoop == index)
          // This is the tab we require information about so
          // exit the calculations now before making the next adjustment
          return rectArea;
        // Spacing is added only after pages that have a width, so hidden pages leave no gaps.
        if (pWidth>0)
          // Adjust rect to allow for the height and space offset for
          // the next page to be calculated
          rectArea.X+=pWidth+_tabSpacing;
      }

    }
    // If the page does not exist then return and empty RECT
    return new System.Drawing.Rectangle(0, 0, 0, 0);
  }

  protected virtual int OnGetPageWidth(TabStripPage p, Font fntBold)
  {
    // Example at 96 DPI: text 30 pixels wide plus 10 gives 40, which is already the minimum;
    // adding 18 for an icon gives 58, or 8 without one gives 48.
    int pWidth=TextRenderer.MeasureText(p.Text, fntBold).Width + ControlTools.DpiAdjustSize(10);
    // Override super small tabs
    pWidth=Math.Max(pWidth, ControlTools.DpiAdjustSize(40));
    // If the page has an icon then we need to make room
    // for it by adding on the width of the image plus spare pixel
    if (p.ImageIndex >=0)
      pWidth += ControlTools.DpiAdjustSize(18);
    else
      pWidth+=ControlTools.DpiAdjustSize(8);

    return pWidth;
  }

  ///<summary>
  ///Collection of all the pages contained within the tabstrip
  ///</summary>

  [Category("Behavior"),
  EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
  [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
  public BindingList<TabStripPage> Pages
  {
    get
    {
      return _pages;
    }
  }

  ///<summary>
  ///Returns the currently selected page, or null if no page exists
  ///</summary>
  public TabStripPage SelectedPage
  {
    get
    {
      // The active index can be past the end after pages are removed, since removing pages does
      // not reset it.
      if (_activePageIndex >= 0 && _activePageIndex < _pages.Count)
        return _pages[_activePageIndex];
      else
        return null; //This is to fix cases where SelectedPage is accessed but the control has no pages yet
    }
  }

}

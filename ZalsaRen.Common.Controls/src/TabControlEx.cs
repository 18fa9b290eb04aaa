/*
 * Extends the WinForms TabControl into an owner-drawn, skinnable tab strip that lays tabs out
 * either horizontally or as a vertical navigation bar. WndProc answers TCM_GETITEMRECT from
 * CalcItemRect, so the native control uses the custom item geometry, and WndProc also handles
 * clicks and selection messages itself. Every tab, title, command and counter is painted through
 * the SkinRenderer; when the renderer leaves a paint argument unhandled, the code falls back to
 * visual-style or classic drawing. Per-page color, counter, visibility and enabled state are kept
 * in tables keyed by TabPage, and painting, hit testing and selection all read them. In vertical
 * mode an optional InformationPanel and a list of VerticalTabCommand entries are drawn onto the
 * control's own surface.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;
using ZalsaRen.Common.Tools;
using ZalsaRen.Common.Controls.Win32api;

namespace ZalsaRen.Common.Controls
{
 #region TabControlEx

 /// <summary>
 /// Owner-drawn tab control: UserPaint is on, so OnPaint draws all tabs, titles and commands over
 /// whatever base.OnPaint produces.
 /// </summary>
 [ToolboxBitmap(typeof(TabControl))]
 
 public class TabControlEx : TabControl, ISkinable
 {
   #region class VerticalTabCommandCollection
   /// <summary>
   /// List of commands painted at the bottom of the vertical tab strip. It wraps a BindingList so
   /// that every add, remove, set or clear raises ListChanged, which the owning control uses to
   /// repaint.
   /// </summary>
   public class VerticalTabCommandCollection : IList<VerticalTabCommand>, IList
   {
 	  /// <summary>
 	  /// Backing store; every member of both the generic and non-generic interfaces forwards here,
 	  /// so changes through either view reach the same list and raise the same notifications.
 	  /// </summary>
 	  BindingList<VerticalTabCommand > _innerList = new BindingList<VerticalTabCommand>() ;
 	  public VerticalTabCommandCollection()
 	  {
 		  // Relays the inner list's notifications; the sender passed on is the BindingList, not
 		  // this collection.
 		  _innerList.ListChanged +=new ListChangedEventHandler(_innerList_ListChanged);
 	  }

 	  /// <summary>
 	  /// Raised for each change to the inner list; TabControlEx subscribes in its constructor.
 	  /// </summary>
 	  public event ListChangedEventHandler  ListChanged ;
 	  void _innerList_ListChanged(object sender, ListChangedEventArgs e)
 	  {
 		  if (ListChanged != null)
 			  ListChanged(sender, e);
 	  }
 	 #region IList<VerticalTabCommand> Members

 	  public int IndexOf(VerticalTabCommand item)
 	  {
 		  return _innerList.IndexOf(item);
 	  }

 	  public void Insert(int index, VerticalTabCommand item)
 	  {
 		  _innerList.Insert(index, item);
 	  }

 	  public void RemoveAt(int index)
 	  {
 		  _innerList.RemoveAt(index);
 	  }

 	  /// <summary>
 	  /// Replacing an element goes through the BindingList, which reports it as an ItemChanged
 	  /// notification.
 	  /// </summary>
 	  public VerticalTabCommand this[int index]
 	  {
 		  get
 		  {
 			  return _innerList[index];
 		  }
 		  set
 		  {
 			  _innerList[index] = value;
 		  }
 	  }

 	 #endregion

 	 #region ICollection<VerticalTabCommand> Members

 	  public void Add(VerticalTabCommand item)
 	  {
 		  _innerList.Add(item);
 	  }

 	  public void Clear()
 	  {
 		  _innerList.Clear();
 	  }

 	  public bool Contains(VerticalTabCommand item)
 	  {
 		  return _innerList.Contains(item);
 	  }

 	  public void CopyTo(VerticalTabCommand[] array, int arrayIndex)
 	  {
 		  _innerList.CopyTo(array, arrayIndex);
 	  }

 	  public int Count
 	  {
 		  get { return _innerList.Count; }
 	  }

 	  /// <summary>
 	  /// Always writable, matching the CollectionEditor attribute on VerticalTabCommands that lets
 	  /// entries be added and removed at design time.
 	  /// </summary>
 	  public bool IsReadOnly
 	  {
 		  get { return false; }
 	  }

 	  public bool Remove(VerticalTabCommand item)
 	  {
 		  return _innerList.Remove(item);
 	  }

 	 #endregion

 	 #region IEnumerable<VerticalTabCommand> Members

 	  public IEnumerator<VerticalTabCommand> GetEnumerator()
 	  {
 		  return _innerList.GetEnumerator();
 	  }

 	 #endregion

 	 #region IEnumerable Members

 	  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
 	  {
 		  return _innerList.GetEnumerator();
 	  }

 	 #endregion

 	 #region IList Members

 	  /// <summary>
 	  /// The non-generic members cast the BindingList to IList or ICollection; an object that is
 	  /// not a VerticalTabCommand is rejected by the list's own type check.
 	  /// </summary>
 	  int IList.Add(object value)
 	  {
 		  return ((IList )_innerList).Add(value);
 	  }

 	  void IList.Clear()
 	  {
 		  _innerList.Clear();
 	  }

 	  bool IList.Contains(object value)
 	  {
 		  return ((IList)_innerList).Contains(value);
 	  }

 	  int IList.IndexOf(object value)
 	  {
 		  return ((IList)_innerList).IndexOf(value);
 	  }

 	  void IList.Insert(int index, object value)
 	  {
 		  ((IList)_innerList).Insert(index, value);
 	  }

 	  bool IList.IsFixedSize
 	  {
 		  get { return false; }
 	  }

 	  bool IList.IsReadOnly
 	  {
 		  get { return false; }
 	  }

 	  void IList.Remove(object value)
 	  {
 		  ((IList)_innerList).Remove(value);
 	  }

 	  void IList.RemoveAt(int index)
 	  {
 		  ((IList)_innerList).RemoveAt(index);
 	  }

 	  object IList.this[int index]
 	  {
 		  get
 		  {
 			  return ((IList)_innerList)[index];
 		  }
 		  set
 		  {
 			  ((IList)_innerList)[index] = value;
 		  }
 	  }

 	 #endregion

 	 #region ICollection Members

 	  void ICollection.CopyTo(Array array, int index)
 	  {
 		  ((ICollection)_innerList).CopyTo(array, index);
 	  }

 	  int ICollection.Count
 	  {
 		  get { return _innerList.Count; }
 	  }

 	  bool ICollection.IsSynchronized
 	  {
 		  get { return ((ICollection)_innerList).IsSynchronized; }
 	  }

 	  object ICollection.SyncRoot
 	  {
 		  get { return ((ICollection)_innerList).SyncRoot; }
 	  }

 	 #endregion
   }
   #endregion

   #region delegate VerticalTabCommandEventHandler
   /// <summary>
   /// Signature of VerticalTabCommandClicked; the second argument is the command whose rectangle
   /// was clicked.
   /// </summary>
   public delegate void VerticalTabCommandEventHandler(object sender, VerticalTabCommand tag);
   #endregion
	  /// <summary>
	  /// Panel shown above the page area in vertical mode. It stays hidden as a child control and
	  /// OnPaint draws it through its Render method.
	  /// </summary>
	  InformationPanel _informationPanel = null;
 	  VerticalTabCommandCollection commands = new VerticalTabCommandCollection();
 	  /// <summary>
 	  /// Index into commands of the enabled command under the mouse, or -1;
 	  /// PaintVerticalTabCommands draws that entry hot.
 	  /// </summary>
 	  int _trackedCommand = -1;
 	  /// <summary>
 	  /// Whether the information panel is shown; DisplayRectangle, OnPaint and the mouse handlers
 	  /// all test it together with _informationPanel.
 	  /// </summary>
 	  bool _informationPanelVisible = false;
   bool _showVerticalTitle = false;
 	  int _verticalTabBarIconIndex = -1;
 	  string _verticalTitleText;
 	  string _verticalTabBarTitleText;
 	  string _cssClass = string.Empty;
 	  SystemSkinRenderer _renderer = null;
 	  /// <summary>
 	  /// Last item width computed by AdjustWidth. ItemSize is reassigned only when the new width
 	  /// differs, and the initial -1 makes sure the first pass always applies.
 	  /// </summary>
 	  int _itemwidth = -1;
 	  /// <summary>
 	  /// Reflection handles for the protected TabPage.GetStyle and SetStyle. They are shared by all
 	  /// instances and looked up lazily on the first paint.
 	  /// </summary>
 	  static MethodInfo miGetStyle;
 	  static MethodInfo miSetStyle;
 	  const int TAB_WIDTH_BETWEEN = 0;  // Espace entre deux onglets en mode d'affichage vertical

 	  #region Constructor
 	  /// <summary>
 	  /// Default Constructor
 	  /// </summary>
 	  public TabControlEx()
 	  {
     // Full owner drawing with double buffering. The transparent back color set below lets the
     // parent show through wherever nothing is drawn.
     this.SetStyle(ControlStyles.UserPaint, true);
     this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
     this.SetStyle(ControlStyles.DoubleBuffer, true);
     this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

     base.BackColor = Color.Transparent;

     // Same value the Padding property below always reports; that property ignores assignments, so
     // this is the only place the value is set.
     base.Padding = new Point(1, 2);
     // Uses the shared image list by default; DrawTabItem and PaintVerticalTabCommands draw
     // through SharedImageList.Draw while this list is in place.
     ImageList = SharedImageList.ImageList;
 		  // Repaints when the command list changes; see OnCommandListChanged.
 		  commands.ListChanged +=new ListChangedEventHandler(OnCommandListChanged);
 	  }

 	  void OnCommandListChanged(object sender, ListChangedEventArgs e)
 	  {
 		  // Commands are only painted in Left or Right alignment, so horizontal layouts skip the
 		  // repaint.
 		  if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
     this.Invalidate();
 	  }
 	  /// <summary>
 	  /// Exposed to the designer's collection editor. Content serialization writes the commands
 	  /// themselves, and ShouldSerializeVerticalTabCommands leaves them out when the list is empty.
 	  /// </summary>
 	  [Editor(typeof (System.ComponentModel.Design.CollectionEditor), typeof (UITypeEditor))]
 	  [Category("Behavior")]
 	  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
 	  public VerticalTabCommandCollection VerticalTabCommands
 	  {
 		  get
 		  {
 			  return commands;
 		  }
 	  }

 	  private bool ShouldSerializeVerticalTabCommands()
 	  {
 		  return commands.Count > 0;
 	  }

 	  /// <summary>
 	  /// Hit-tests the mouse against the rectangles PaintVerticalTabCommands stored on each
 	  /// command. The loop does not stop at the first match, so when rectangles overlap the last
 	  /// enabled one wins. Hidden commands carry a (-1,-1,-1,-1) rectangle and never match. The
 	  /// whole control is invalidated only when the tracked index changes.
 	  /// </summary>
 	  private void OnCommandMouseMove(MouseEventArgs e)
 	  {
 		  int idx = -1;
 		  for (int i = 0; i < commands.Count; i++)
 		  {
 			  VerticalTabCommand cmd = commands[i];
 			  if (cmd.Enabled && cmd.Rect.Contains(e.Location))
 				  idx = i;
 		  }
 		  if (_trackedCommand != idx)
 		  {
 			  _trackedCommand = idx;
 			  this.Invalidate();
 		  }
 	  }

 	  /// <summary>
 	  /// Clears the hot command when the mouse leaves the control, so the next paint draws it
 	  /// normally.
 	  /// </summary>
 	  private void OnCommandMouseLeave(EventArgs e)
 	  {
 		  if (_trackedCommand >= 0)
 		  {
 			  _trackedCommand = -1;
 			  this.Invalidate();
 		  }
 	  }

 	  /// <summary>
 	  /// Called from WndProc for a left click that did not change the selected tab. Each enabled
 	  /// command under the point gets OnClicked, and the loop ends as soon as
 	  /// VerticalTabCommandClicked has been raised.
 	  /// </summary>
 	  private void OnWmLButtonDown(Point location)
 	  {
 		  for (int i = 0; i < commands.Count; i++)
 		  {
 			  VerticalTabCommand cmd = commands[i];
 			  if (cmd.Enabled && cmd.Rect.Contains(location))
 			  {
 				  cmd.OnClicked();
 				  if (VerticalTabCommandClicked != null)
 				  {
 					  VerticalTabCommandClicked(this, cmd);
 					  return;
 				  }
 			  }
 		  }
 	  }
 	  #endregion

 	  public event VerticalTabCommandEventHandler VerticalTabCommandClicked ;

 	  public void AddInformationPanel(InformationPanel panel)
 	  {
 		  AddInformationPanel(panel, true);
 	  }

 	  /// <summary>
 	  /// Takes effect only when Alignment is Left or Right and the panel differs from the current
 	  /// one. The panel's own Visible is forced to false because the control paints it itself; its
 	  /// visibility requests go to _informationPanel_VisibleCoreChanging instead. PerformLayout
 	  /// recomputes the page area from the DisplayRectangle override, which subtracts the panel
 	  /// height.
 	  /// </summary>
 	  public void AddInformationPanel(InformationPanel panel, bool initiallyVisible)
 	  {
 		  if (this.Alignment == TabAlignment.Left || this.Alignment == TabAlignment.Right)
 		  {
 			  if (_informationPanel != panel)
 			  {
 				  _informationPanel = panel;
 				  if (_informationPanel != null)
 				  {
 					  _informationPanelVisible = initiallyVisible;
 					  _informationPanel.Visible = false;
 					  _informationPanel.ContentChanged += new EventHandler(_informationPanel_ContentChanged);
 					  _informationPanel.VisibleCoreChanging += new CancelEventHandler(_informationPanel_VisibleCoreChanging);
 				  }
 				  PerformLayout();
 				  Invalidate();
 			  }
 		  }
 	  }

 	  /// <summary>
 	  /// Repaints only the panel band when its content changes, using the same rectangle OnPaint
 	  /// renders into.
 	  /// </summary>
 	  void _informationPanel_ContentChanged(object sender, EventArgs e)
 	  {
 		  if (_informationPanel != null && _informationPanelVisible)
 			  this.Invalidate(GetInformationPanelRectangle());
 	  }

 	  /// <summary>
 	  /// Intercepts the panel's attempts to change its own visibility. The handler copies e.Cancel
 	  /// into _informationPanelVisible and always resets e.Cancel to false. When the stored state
 	  /// changes, the width nudge raises OnSizeChanged and so AdjustWidth. PerformLayout and
 	  /// Invalidate then apply the new DisplayRectangle, which grows or shrinks by the panel height
 	  /// plus 4.
 	  /// </summary>
 	  void _informationPanel_VisibleCoreChanging(object sender, CancelEventArgs e)
 	  {
 		  if (_informationPanel != null && _informationPanelVisible != e.Cancel)
 		  {
 			  _informationPanelVisible = e.Cancel;
 			  // force redraw of borders
 			  this.Width++;
 			  this.Width--;
 			  this.PerformLayout();
 			  this.Invalidate();
 		  }
 		  e.Cancel = false;
 	  }

   [Category("Appearance")]
   [DefaultValue(150)]
 	  public int VerticalTabWidth
 	  {
 		  // Width in pixels of the vertical strip; layout, painting and invalidation add 4 to 6
 		  // pixels of border around it.
 		  get { return VERTICAL_TAB_WIDTH; }
 		  set
 		  {
 			  // AdjustWidth recomputes ItemSize from the new width before the repaint.
 			  if (VERTICAL_TAB_WIDTH != value)
 			  {
 				  VERTICAL_TAB_WIDTH = value;
 				  AdjustWidth();
 				  Invalidate();
 			  }
 		  }
 	  }

   [Category("Appearance")]
   [DefaultValue(false)]
   public bool ShowVerticalTitle
   {
     get
     {
 			  // A renderer that reports a title height of 0 has no title band, so the property
 			  // reads false whatever the stored flag says. DisplayRectangle and OnPaint both
 			  // depend on this.
 			  if (SkinRenderer.GetVerticalTabTitleHeight() == 0)
 				  return false;
 			  return _showVerticalTitle;
     }
     set
     {
       _showVerticalTitle = value;
       Invalidate();
     }
   }

 	  [Category("Appearance")]
 	  [DefaultValue("")]
 	  public string VerticalTitleText
 	  {
 		  get
 		  {
 			  // Null is reported as an empty string, so callers and painting never see null.
 			  if (string.IsNullOrEmpty(_verticalTitleText))
 				  return string.Empty;
 			  return _verticalTitleText;
 		  }
 		  set
 		  {
 			  if (_verticalTitleText != value)
 			  {
 				  _verticalTitleText = value;
 				  this.Invalidate();
 			  }
 		  }
 	  }

   [Category("Appearance")]
   [DefaultValue("")]
   public string VerticalTabBarTitle
   {
     get
     {
 			  if (string.IsNullOrEmpty(_verticalTabBarTitleText))
 				  return string.Empty;
 			  return _verticalTabBarTitleText;
     }
     set
     {
 			  if (_verticalTabBarTitleText != value)
 			  {
 				  _verticalTabBarTitleText = value;
 				  this.Invalidate();
 			  }
     }
   }

   [Category("Appearance")]
   [DefaultValue(-1)]
   public int VerticalTabBarIconIndex
   {
     get
     {
       return _verticalTabBarIconIndex;
     }
     set
     {
       if (_verticalTabBarIconIndex != value)
       {
         _verticalTabBarIconIndex = value;
         this.Invalidate();
       }
     }
   }

 	  [DefaultValue("")]
 	  public string CssClass
 	  {
 		  get
 		  {
 			  return _cssClass;
 		  }
 		  set
 		  {
 			  if (_cssClass != value)
 			  {
 				  _cssClass = value;
 				  this.Invalidate();
 			  }
 		  }
 	  }

 	  [Category("Appearance")]
 	  public SystemSkinRenderer SkinRenderer
 	  {
 		  // Resolution order: an explicitly set renderer, then the one
 		  // WinnotForm.FindControlRenderer finds for this control, then the global
 		  // SkinManager.Renderer. Only the explicit renderer is stored, so the fallback lookup is
 		  // repeated on every access.
 		  get
 		  {
 			  if (_renderer == null)
 			  {
 				  SystemSkinRenderer ssr = WinnotForm.FindControlRenderer(this);
 				  if (ssr != null)
 					  return ssr;
 				  return SkinManager.Renderer;
 			  }
 			  return _renderer;
 		  }
 		  set
 		  {
 			  // Refresh repaints synchronously, because tab sizes and colors come from the
 			  // renderer.
 			  if (_renderer != value)
 			  {
 				  _renderer = value;
 				  this.Refresh();
 			  }
 		  }
 	  }

 	  private bool ShouldSerializeSkinRenderer()
 	  {
 		  // Serialized only when it was set explicitly to something other than what the form
 		  // lookup would supply anyway.
 		  return _renderer != null && _renderer != WinnotForm.FindControlRenderer(this);
 	  }

 	  private void ResetSkinRenderer()
 	  {
 		  // Assigning null makes the getter fall back to the form or global renderer again.
 		  SkinRenderer = null;
 	  }

 	  /// <summary>
 	  /// Backing field of VerticalTabWidth; AdjustWidth also uses it to size ItemSize in vertical
 	  /// mode.
 	  /// </summary>
 	  private int VERTICAL_TAB_WIDTH = 150;
 	  /// <summary>
 	  /// Sets the native ItemSize so the base control's own layout agrees with the custom geometry.
 	  /// In design mode only vertical layouts are processed, and nothing happens when there are no
 	  /// pages.
 	  /// </summary>
 	  private void AdjustWidth()
 	  {
 		  bool process = !DesignMode;
 		  if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
 			  process = true;
 		  if (process && TabPages.Count > 0)
 		  {
 			  int maxWidth = 0;
 			  for (int i = 0; i < TabPages.Count; i++)
 				  maxWidth = Math.Max(maxWidth, CalcItemRect(i).Right);

 			  // Horizontal case: maxWidth is the largest right edge from CalcItemRect, averaged
 			  // over the pages plus 4. For example, a right edge of 300 with 3 pages gives 104.
 			  int neededWidth = maxWidth / TabPages.Count + 4;
 			  if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
 				  neededWidth = ClientRectangle.Height / TabPages.Count - 4;
 			  if (_itemwidth != neededWidth)
 			  {
 				  _itemwidth = neededWidth;
 				  // In Normal size mode the native control would size items from their text; Fixed
 				  // makes it honour ItemSize.
 				  if (base.SizeMode == TabSizeMode.Normal)
 					  base.SizeMode = TabSizeMode.Fixed;
 				  // Tab height comes from the renderer, or 19 when the renderer reports none, and
 				  // is then DPI-scaled.
 				  int height = SkinRenderer.TabHeight;
 				  if (height <= 0)
 					  height = 19;
 				  height = ControlTools.DpiAdjustSize(height);
 				  if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
 				  {
 					  // In design mode a fixed 25 by VERTICAL_TAB_WIDTH size is used instead of
 					  // the height-based one.
 					  if (this.DesignMode)
 						  base.ItemSize = new Size(25, VERTICAL_TAB_WIDTH);
 					  else
 					  {
             #region Navigation Pane
             // Continuing the 400-pixel, 4-page example: 400/4 - 8 = 92 by 150 + 12 = 162 with the
             // default width. Only positive sizes are applied, so a very short control with many
             // pages keeps its previous ItemSize.
             Size newSize = new Size(ClientRectangle.Height / TabPages.Count - 8, VERTICAL_TAB_WIDTH + 4 + 8);
             #endregion Navigation Pane

 						  if (newSize.Width > 0 && newSize.Height > 0)
 							  base.ItemSize = newSize;
 					  }
 				  }
 				  else
 					  base.ItemSize = new Size(maxWidth / TabPages.Count + 4, height);
 			  }
 		  }
 	  }

 	  /// <summary>
 	  /// Hidden from the property grid and never serialized, because AdjustWidth overwrites it on
 	  /// resize and on every paint.
 	  /// </summary>
 	  [Browsable(false)]
 	  public new TabSizeMode SizeMode
 	  {
 		  get
 		  {
 			  return base.SizeMode;
 		  }
 		  set
 		  {
 			  base.SizeMode = value;
 		  }
 	  }

 	  private bool ShouldSerializeSizeMode()
 	  {
 		  return false;
 	  }

 	  /// <summary>
 	  /// Hidden and never serialized for the same reason as SizeMode: AdjustWidth owns this value.
 	  /// </summary>
 	  [Browsable(false)]
 	  public new Size ItemSize
 	  {
 		  get
 		  {
 			  return base.ItemSize;
 		  }
 		  set
 		  {
 			  base.ItemSize = value;
 		  }
 	  }

 	  private bool ShouldSerializeItemSize()
 	  {
 		  return false;
 	  }

 	  protected override void OnSizeChanged(EventArgs e)
 	  {
 		  base.OnSizeChanged(e);
 		  // In vertical mode item sizes depend on the client height, so every resize recomputes
 		  // them.
 		  AdjustWidth();
 	  }

 	  /// <summary>
 	  /// Dispose resources
 	  /// </summary>
 	  /// <param name="disposing">Does the resources will be disposed?</param>
 	  /// <remarks>
 	  /// Used by <see cref="TabControlEx"/>
 	  /// </remarks>
 	  protected override void Dispose(bool disposing)
 	  {
 		  if (disposing)
 		  {
 			  // Drops the reference to the image list, which by default is the shared one, before
 			  // the base control is disposed.
 			  ImageList = null;
 		  }
 		  base.Dispose(disposing);
 	  }

 	  #region Tabs' imagelist property
 	  /// <summary>
 	  /// Get or set the imagelist associated with the control
 	  /// </summary>
 	  /// <returns>The imagelist</returns>
 	  /// <remarks>
 	  /// Used by <see cref="TabControlEx"/>
 	  /// </remarks>
 	  [Browsable(false)]
 	  public new ImageList ImageList
 	  {
 		  get { return base.ImageList; }
 		  set { base.ImageList = value; }
 	  }
 	  #endregion

 	  #region Visual styles drawing methods

 	  /// <summary>
 	  /// Draws a raised tab outline for the classic look: light left and top edges joined by
 	  /// 2-pixel diagonal corners, plus a dark right edge. The bottom edge is left open so the tab
 	  /// merges with the page.
 	  /// </summary>
 	  private void DrawButton(Graphics g, Rectangle rect)
 	  {
 		  g.DrawLine(SystemPens.ControlLightLight, rect.Left, rect.Bottom, rect.Left, rect.Top + 2);
 		  g.DrawLine(SystemPens.ControlLightLight, rect.Left, rect.Top + 2, rect.Left + 2, rect.Top);
 		  g.DrawLine(SystemPens.ControlLightLight, rect.Left + 2, rect.Top, rect.Right - 3, rect.Top);
 		  g.DrawLine(SystemPens.ControlLightLight, rect.Right - 3, rect.Top, rect.Right - 1, rect.Top + 2);
 		  g.DrawLine(SystemPens.ControlDark, rect.Right - 1, rect.Top + 2, rect.Right - 1, rect.Bottom - 1);
 	  }

 	  /// <summary>
 	  /// Paints a soft shadow along the right and bottom of r using two 2-pixel strips in one path,
 	  /// and is skipped when ControlTools.LowResources is set. The blend runs from transparent at
 	  /// position 0, which a PathGradientBrush places on the path boundary, through alpha 180 at
 	  /// 0.1 to alpha 240 at the centre.
 	  /// </summary>
 	  private void DrawShadow(Graphics g, Rectangle r)
 	  {
 		  if (ControlTools.LowResources)
 			  return;

 		  using (GraphicsPath path = new GraphicsPath())
 		  {
 			  path.AddRectangle(new Rectangle(r.Right - 2, r.Top + 2, 2, r.Bottom));
 			  path.AddRectangle(new Rectangle(r.Left + 3, r.Bottom - 2, r.Width - 4, 2));

 			  using (PathGradientBrush brush = new PathGradientBrush(path))
 			  {
 				  brush.WrapMode = WrapMode.Clamp;
 				  ColorBlend blend = new ColorBlend(3);
 				  blend.Colors = new Color[] { Color.Transparent, Color.FromArgb(180, SystemColors.ControlDarkDark), Color.FromArgb(240, SystemColors.ControlDarkDark) };
 				  blend.Positions = new float[] { 0f, 0.1f, 1f };
 				  brush.InterpolationColors = blend;
 				  g.FillPath(brush, path);
 			  }
 		  }
 	  }

 	  // Fills the background of the control with the current visual style background image
 	  private void DrawVisualStyle(Graphics g, Rectangle rect, VisualStyleElement element)
 	  {
 		  // With a theme active, the element is drawn by the visual style. Otherwise each known
 		  // element gets a hand-drawn equivalent, and any other element draws nothing.
 		  if (ControlTools.IsThemeActive)
 			  ControlTools.DrawVisualStyleElement(g, rect, element, this);
 		  else
 		  {
 			  if (element == VisualStyleElement.Tab.Pane.Normal)
 			  {
 				  Rectangle rect2 = rect;
 				  // The raised border is drawn 2 pixels smaller so the shadow strips fit inside
 				  // rect.
 				  rect2.Width -= 2;
 				  rect2.Height -= 2;
 				  ControlPaint.DrawBorder3D(g, rect2, Border3DStyle.RaisedInner);
 				  DrawShadow(g, Rectangle.Inflate(rect, 0, 0));
 			  }
 			  if (element == VisualStyleElement.Tab.TabItem.Normal)
 			  {
 				  if (ControlTools.LowResources)
 					  g.FillRectangle(SystemBrushes.Control, Rectangle.Inflate(rect, -1, -1));
 				  else
 				  {
 					  // Normal tabs shade at angle 270 while pressed and hot tabs use 90, so their
 					  // gradients run in opposite directions. Low-resource mode uses a flat fill
 					  // instead.
 					  using (LinearGradientBrush br = new LinearGradientBrush(rect, ControlTools.ColorMixBtnFace, SystemColors.Control, 270.0f))
 					  {
 						  g.FillRectangle(br, Rectangle.Inflate(rect, -1, -1));
 					  }
 				  }
 				  DrawButton(g, rect);
 			  }
 			  if (element == VisualStyleElement.Tab.TabItem.Pressed)
 			  {
 				  if (ControlTools.LowResources)
 					  g.FillRectangle(SystemBrushes.Control, Rectangle.Inflate(rect, -1, -1));
 				  else
 				  {
 					  using (LinearGradientBrush br = new LinearGradientBrush(rect, ControlTools.ColorMixBtnFace, SystemColors.Control, 90.0f))
 					  {
 						  g.FillRectangle(br, Rectangle.Inflate(rect, -1, -1));
 					  }
 				  }
 				  DrawButton(g, rect);
 			  }
 			  if (element == VisualStyleElement.Tab.TabItem.Hot)
 			  {
 				  if (ControlTools.LowResources)
 					  g.FillRectangle(SystemBrushes.Control, Rectangle.Inflate(rect, -1, -1));
 				  else
 				  {
 					  using (LinearGradientBrush br = new LinearGradientBrush(rect, ControlTools.ColorMixBtnFace, SystemColors.Control, 90.0f))
 					  {
 						  g.FillRectangle(br, Rectangle.Inflate(rect, -1, -1));
 					  }
 				  }
 				  DrawButton(g, rect);
 			  }
 		  }
 	  }

 	  #endregion

 	  /// <summary>
 	  /// Empty means no explicit color has been set; OnPaint applies its transparent page styling
 	  /// only in that case.
 	  /// </summary>
 	  private Color _backColor = Color.Empty;

 	  [Browsable(false)]
 	  public override Color BackColor
 	  {
 		  get
 		  {
 			  if (_backColor != Color.Empty)
 				  return _backColor;
 			  return base.BackColor;
 		  }
 		  // Setting a color turns off visual-style back colors on every current page, so the pages
 		  // show the new color.
 		  set
 		  {
 			  if (_backColor != value)
 			  {
 				  foreach (TabPage page in this.TabPages)
 					  page.UseVisualStyleBackColor = false;
 				  _backColor = value;
 				  base.BackColor = value;
 			  }
 		  }
 	  }

 	#region Appearance property
 	/// <summary>
 	/// Get the Tabcontrol appearance
 	/// </summary>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	[Browsable(false)]
 	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
 	public new TabAppearance Appearance
 	{
 		get
 		{
 			return base.Appearance;
 		}
 		set
 		{
 			base.Appearance = value;
 		}
 	}
 	#endregion

 	/// <summary>
 	/// Paint handler that OnPaint attaches to each page. The renderer paints the page's client area
 	/// as its background, which transparent child controls then show through.
 	/// </summary>
 	private void page_Paint(object sender, PaintEventArgs e)
 	{
 		PaintTabArgs ta = new PaintTabArgs(e.Graphics, (sender as Control).ClientRectangle, false, Alignment);
 		SkinRenderer.PaintTabPageBackground(this, ta);
 	}

 	#region Painting methods
 	#region OnPaint

 	/// <summary>
 	/// Index of the tab under the mouse, or -1; OnPaint draws that tab hot when it is enabled and
 	/// not selected.
 	/// </summary>
 	private int trackedTab = -1;
 	/// <summary>
 	/// Overriden painting method
 	/// </summary>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	protected override void OnPaint(PaintEventArgs e)
 	{
 		// Paints in layers: page styling, base painting, the vertical title and information panel
 		// or the parent background, the strip background, the tab bar title, the unselected tabs,
 		// the selected tab, and finally the vertical commands. Later layers overlap earlier ones,
 		// which is why the selected tab comes after the others.
 		Graphics g = e.Graphics;

 		{
 			// When docked to fill a Panel whose left and top padding are at least 2, that padding
 			// is cleared so the control covers the whole panel.
 			Panel pan = this.Parent as Panel;
 			if (pan != null && this.Dock == DockStyle.Fill && pan.Padding.Left >= 2 && pan.Padding.Top >= 2)
 				pan.Padding = new Padding(0);
 		}

 		// GetStyle and SetStyle are protected on Control, so they are reached through reflection,
 		// and the lookups are cached in the static fields.
 		if (miGetStyle == null)
 			miGetStyle = typeof(TabPage).GetMethod("GetStyle", BindingFlags.NonPublic | BindingFlags.Instance);
 		if (miSetStyle == null)
 			miSetStyle = typeof(TabPage).GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance);

 		// Runs only when no explicit BackColor was set. Pages whose AllPaintingInWmPaint style is
 		// still off are switched to user painting, with page_Paint drawing the skin background.
 		// Once the style is on, a page is not processed again, and the handler is removed before
 		// being added so it is never attached twice.
 		if (_backColor == Color.Empty)
 		{
 			bool notSupportingPaint = !SkinRenderer.SupportsTabControlBackgroundPainting();
 			foreach (TabPage page in TabPages)
 			{
 				if (!(bool)miGetStyle.Invoke(page, new object[] { ControlStyles.AllPaintingInWmPaint }) && !notSupportingPaint)
 				{
 					miSetStyle.Invoke(page, new object[] { ControlStyles.AllPaintingInWmPaint, true });
 					miSetStyle.Invoke(page, new object[] { ControlStyles.OptimizedDoubleBuffer, true });
 					miSetStyle.Invoke(page, new object[] { ControlStyles.UserPaint, true });
 					page.Paint -= new PaintEventHandler(page_Paint);
 					page.Paint += new PaintEventHandler(page_Paint);

 					if (!notSupportingPaint)
 					{
 						foreach (Control ctrl in page.Controls)
 						{
 							// Simple controls become transparent so the skinned page background
 							// shows through. A control that rejects a transparent back color
 							// throws, and the empty catch ignores it.
 							if (ctrl is Label || ctrl is Button || ctrl is GroupBox || ctrl is RadioButton || ctrl is CheckBox)
 							{
 								try
 								{
 									ctrl.BackColor = Color.Transparent;
 								}
 								catch { }
 							}
 							// Containers keep their own color unless it matches the page's;
 							// matching ones are made transparent. Transparency needs the container
 							// to paint itself, so the same styles are set on it by reflection, and
 							// also on both SplitterPanels of a SplitContainer.
 							if ((ctrl is SplitContainer || ctrl is UserControl || ctrl is MultiPagePanel || ctrl is Panel) && ctrl.BackColor == page.BackColor)
 							{
 								// for SplitContainer and Panel, we MUST manually override SetStyle method
 								if (ctrl is SplitContainer || ctrl is UserControl || ctrl is MultiPagePanel)
 								{
 									// SetStyle is inherited from Control, so the method found
 									// through UserControl can be invoked on any of these control
 									// types.
 									MethodInfo mi = typeof(UserControl).GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance);
 									mi.Invoke(ctrl, new object[] { ControlStyles.AllPaintingInWmPaint, true });
 									mi.Invoke(ctrl, new object[] { ControlStyles.OptimizedDoubleBuffer, true });
 									mi.Invoke(ctrl, new object[] { ControlStyles.UserPaint, true });
 								}
 								if (ctrl is SplitContainer)
 								{
 									SplitContainer p = ctrl as SplitContainer;
 									MethodInfo mi = typeof(SplitterPanel).GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance);
 									mi.Invoke(p.Panel1, new object[] { ControlStyles.AllPaintingInWmPaint, true });
 									mi.Invoke(p.Panel1, new object[] { ControlStyles.OptimizedDoubleBuffer, true });
 									mi.Invoke(p.Panel1, new object[] { ControlStyles.UserPaint, true });
 									mi.Invoke(p.Panel2, new object[] { ControlStyles.AllPaintingInWmPaint, true });
 									mi.Invoke(p.Panel2, new object[] { ControlStyles.OptimizedDoubleBuffer, true });
 									mi.Invoke(p.Panel2, new object[] { ControlStyles.UserPaint, true });
 								}
 								ctrl.BackColor = Color.Transparent;
 							}
 						}
 					}
 				}
 			}
 		}

 		// Call the base paint method
 		base.OnPaint(e);

 		// In vertical mode the renderer first paints the page background over the whole client
 		// area; if it does not handle that, the parent's background is drawn instead.
 		if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
 		{
 			PaintTabArgs ta1 = new PaintTabArgs(e.Graphics, ClientRectangle, false, Alignment);
 			SkinRenderer.PaintTabPageBackground(this, ta1);
 			if (!ta1.Handled)
 				ButtonRenderer.DrawParentBackground(e.Graphics, e.ClipRectangle, this);

 			// The title band sits to the right of the strip, VERTICAL_TAB_WIDTH + 4 pixels in, and
 			// is as tall as the renderer's DPI-scaled title height. DisplayRectangle reserves the
 			// same band.
 			if (ShowVerticalTitle)
 			{
 				int titleHeight = ControlTools.DpiAdjustSize(SkinRenderer.GetVerticalTabTitleHeight());
 				if (titleHeight > 0)
 				{
 					Rectangle rect = this.ClientRectangle;
 					rect.X += VERTICAL_TAB_WIDTH + 4;
 					rect.Width -= VERTICAL_TAB_WIDTH + 4;
 					rect.Height = titleHeight;
 					// When the renderer does not paint the header, a gradient is drawn and then a
 					// border rectangle around it. The gradient uses caption colors when a theme is
 					// active and the renderer has no custom borders. Otherwise it uses two shades,
 					// mixed 66 and 33, between the dark button face and border colors.
 					if (!SkinRenderer.PaintNavigationHeaderBackground(g, rect, true))
 					{
 						Color color1 = ControlTools.ShadePixels(ControlTools.ColorDarkMixBtnFace, ControlTools.ColorControlBorder, 66);
 						Color color2 = ControlTools.ShadePixels(ControlTools.ColorDarkMixBtnFace, ControlTools.ColorControlBorder, 33);
 						if (!SkinRenderer.SupportsCustomBorders() && ControlTools.IsThemeActive)
 						{
 							using (LinearGradientBrush lgb = new LinearGradientBrush(rect, SystemColors.GradientActiveCaption, SystemColors.ActiveCaption, 90.0f))
 							{
 								lgb.Blend = ControlTools.GetBlend(50, 15);
 								g.FillRectangle(lgb, rect);
 							}
 						}
 						else
 						{
 							using (LinearGradientBrush lgb = new LinearGradientBrush(rect, color1, color2, 90.0f))
 							{
 								lgb.Blend = ControlTools.GetBlend(50, 15);
 								g.FillRectangle(lgb, rect);
 							}
 						}
 						using (Pen pen = new Pen(ControlTools.ColorControlBorder))
 						{
 							g.DrawRectangle(pen, rect);
 						}
 					}
 					if (VerticalTabBarIconIndex >= 0 && SkinRenderer.GetVerticalTabTitleHeight() > 0)
 					{
 						// A 16 by 16 icon, 8 pixels from the left and vertically centred, or 24
 						// from the right edge when the renderer aligns it right. The renderer
 						// draws the icon first; if it does not, the shared list's shadowed image
 						// is used.
 						Rectangle rectIcon = new Rectangle(rect.X + 8, rect.Y + rect.Height / 2 - 8, 16, 16);
 						if (SkinRenderer.NavigationHeaderIconAlignRight)
 							rectIcon = new Rectangle(rect.Right - 24, rect.Y + rect.Height / 2 - 8, 16, 16);
 						// [Skins] add support for navigation header icon
 						if (!SkinRenderer.PaintNavigationHeaderImage(g, rectIcon, VerticalTabBarIconIndex))
 						{
 							Image img = SharedImageList.GetShadowedImage(VerticalTabBarIconIndex);
 							if (img != null)
 								g.DrawImage(img, rectIcon);
 						}

 						// An icon on the left pushes the title text 20 pixels to the right.
 						if (!SkinRenderer.NavigationHeaderIconAlignRight)
 						{
 							rect.X += 20;
 							rect.Width -= 20;
 						}
 					}
 					if (!string.IsNullOrEmpty(VerticalTitleText))
 					{
 						// The renderer gets the first chance to draw the text, using the control
 						// font. The fallback glow text uses a 12-point bold font of the same
 						// family. When the renderer sets a header fore color, the glow uses that
 						// color and the text uses the grayscale of its complement.
 						using (Font titleFont = new Font(this.Font.FontFamily.Name, 12, FontStyle.Bold))
 						{
 							Color windowColor = SystemColors.Window;
 							Color windowTextColor = SystemColors.WindowText;
 							// [Skins] support for custom header background
 							if (SkinRenderer.NavigationHeaderForeColor != Color.Empty)
 							{
 								windowColor = SkinRenderer.NavigationHeaderForeColor;
 								windowTextColor = ControlTools.MakeGrayScale(ControlTools.GetComplementaryColor(windowColor));
 							}
 							PaintTextArgs pta = new PaintTextArgs(g, VerticalTitleText, this.Font, rect, windowColor, TextFormatFlags.VerticalCenter);
 							SkinRenderer.PaintNavigationHeaderText(this, pta);
 							if (!pta.Handled)
 								ControlTools.DrawGlowText(g, VerticalTitleText, titleFont, rect, windowColor, windowTextColor, 4, TextFormatFlags.VerticalCenter);
 						}
 					}
 				}
 			}
 			// Drawn after the title, at the rectangle GetInformationPanelRectangle computes below
 			// the title band.
 			if (_informationPanel != null && _informationPanelVisible)
 				_informationPanel.Render(g, GetInformationPanelRectangle());
 		}
 		else
 		{
 			// In horizontal mode a themed control shows the parent background. Otherwise, with the
 			// default Control back color and a renderer that paints tab control backgrounds, the
 			// form background is painted into this control. RectangleToClient of the parent's
 			// screen client area offsets the drawing so the pattern lines up with the form around
 			// the control.
 			if (ControlTools.IsThemeActive)
 				ButtonRenderer.DrawParentBackground(e.Graphics, e.ClipRectangle, this);
 			else
 			{
 				if (SkinRenderer.SupportsTabControlBackgroundPainting() && this.BackColor == SystemColors.Control)
 				{
 					if (this.Parent is Form)
 						SkinRenderer.PaintFormBackground(this, new PaintRectArgs(e.Graphics, RectangleToClient(Parent.RectangleToScreen(Parent.ClientRectangle))));
 					else if (this.Parent is Panel && ((Panel)this.Parent).Parent is Form)
 						SkinRenderer.PaintFormBackground(this, new PaintRectArgs(e.Graphics, RectangleToClient(Parent.Parent.RectangleToScreen(Parent.Parent.ClientRectangle))));
 				}
 			}
 		}
 		// Runs on every paint, so ItemSize follows changes in page count and text.
 		AdjustWidth();

 		// Draw the background area around/behind the tabs & page
 		Rectangle rect2 = new Rectangle(ClientRectangle.X, DisplayRectangle.Y - 2, ClientRectangle.Width - 1, ClientRectangle.Height - DisplayRectangle.Y + 2);
 		if (Alignment == TabAlignment.Right || Alignment == TabAlignment.Left)
 		{
 			// Vertical mode replaces it with the strip column, full height and VERTICAL_TAB_WIDTH
 			// + 4 wide.
 			rect2.Width = VERTICAL_TAB_WIDTH + 4;
 			rect2.Y = 0;
 			rect2.Height = ClientRectangle.Height;
 			PaintTabArgs ta1 = new PaintTabArgs(g, rect2, true, Alignment);
 			SkinRenderer.PaintTabPageBackground(this, ta1);
 			if (!ta1.Handled)
 				DrawVisualStyle(g, rect2, VisualStyleElement.Tab.Pane.Normal);
 		}
 		else
 		{
 			PaintTabArgs ta1 = new PaintTabArgs(g, rect2, true, Alignment);
 			SkinRenderer.PaintTabPageBackground(this, ta1);
 			if (!ta1.Handled)
 				DrawVisualStyle(g, rect2, VisualStyleElement.Tab.Pane.Normal);
 		}

 		// The tab bar title is inset 8 DPI-scaled pixels inside the pane or strip and is as tall
 		// as the renderer's title height. CalcItemRect pushes the first vertical tab down by that
 		// height plus 5 to make room for it.
 		if (!string.IsNullOrEmpty(VerticalTabBarTitle) && SkinRenderer.GetVerticalTabTitleHeight() > 0)
 		{
 			Rectangle rect = rect2;
 			rect.Inflate(-ControlTools.DpiAdjustSize(8), -ControlTools.DpiAdjustSize(8));
 			rect.Height = ControlTools.DpiAdjustSize(SkinRenderer.GetVerticalTabTitleHeight());
 			SkinRenderer.PaintTabBarTitle(g, rect, this.Font, VerticalTabBarTitle);
 		}

 		// Draw the labels
 		for (int i = TabCount - 1; i >= 0; i--)
 		{
 			// GetTabRect sends TCM_GETITEMRECT, so this is the CalcItemRect rectangle that WndProc
 			// returns. Hidden tabs and the selected tab are skipped in this pass.
 			Rectangle rect = GetTabRect(i);
 			if (!IsTabVisible(i))
 				continue;

 			if (i != SelectedIndex)
 			{
 				// A tab is drawn hot only when it is enabled and is the one OnMouseMove tracked.
 				if (IsTabEnabled(i) && trackedTab == i)
 				{
 					PaintTabItemArgs ta = new PaintTabItemArgs(g, rect, DrawItemState.HotLight, Alignment, IsTabColored(i) ? GetTabColor(i) : Color.Empty);
 					SkinRenderer.PaintTabItemBackground(this, ta);
 					if (!ta.Handled)
 						DrawVisualStyle(g, rect, VisualStyleElement.Tab.TabItem.Hot);
 					DrawTabItem(g, i, rect, DrawItemState.HotLight);
 				}
 				else
 				{
 					PaintTabItemArgs ta = new PaintTabItemArgs(g, rect, DrawItemState.None, Alignment, IsTabColored(i) ? GetTabColor(i) : Color.Empty);
 					SkinRenderer.PaintTabItemBackground(this, ta);
 					if (!ta.Handled)
 						DrawVisualStyle(g, rect, VisualStyleElement.Tab.TabItem.Normal);
 					DrawTabItem(g, i, rect, DrawItemState.Default);
 				}
 			}
 		}
 		// The selected tab is drawn last and 2 pixels larger on each side, so it overlaps its
 		// neighbours. The clip keeps its background within that enlarged rectangle.
 		if (SelectedIndex >= 0)
 		{
 			Rectangle rect = Rectangle.Inflate(GetTabRect(SelectedIndex), 2, 2);

 			Rectangle rect2b = rect;
 			g.SetClip(rect2b);
 			rect2b.Height--;
 			PaintTabItemArgs ta = new PaintTabItemArgs(g, rect, DrawItemState.Selected, Alignment, IsTabColored(SelectedIndex) ? GetTabColor(SelectedIndex) : Color.Empty);
 			SkinRenderer.PaintTabItemBackground(this, ta);
 			if (!ta.Handled)
 				DrawVisualStyle(g, rect, VisualStyleElement.Tab.TabItem.Pressed);
 			// Vertical text uses the unenlarged rectangle; horizontal text uses the enlarged one,
 			// shrunk by 2 in width and height.
 			if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
 			{
 				rect = GetTabRect(SelectedIndex);
 				DrawTabItem(g, SelectedIndex, rect, DrawItemState.Selected);
 			}
 			else
 			{
 				rect.Height -= 2;
 				rect.Width -= 2;
 				DrawTabItem(g, SelectedIndex, rect, DrawItemState.Selected);
 			}
 		}

 		// Commands are clipped to the strip column, which for Right alignment starts
 		// VERTICAL_TAB_WIDTH + 4 pixels from the right edge.
 		if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
 		{
 			Rectangle clientRect = this.ClientRectangle;
 			if (Alignment == TabAlignment.Right)
 				clientRect.X = clientRect.Right - VERTICAL_TAB_WIDTH - 4;
 			clientRect.Width = VERTICAL_TAB_WIDTH + 4;
 			e.Graphics.SetClip(clientRect);
 			PaintVerticalTabCommands(e.Graphics, clientRect);
 			e.Graphics.ResetClip();
 		}
 	}

 	/// <summary>
 	/// Paint the commands for the vertical mode
 	/// </summary>
 	/// <param name="g">the painted graphics object</param>
 	/// <param name="rcClient">the client rectangle area</param>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	private void PaintVerticalTabCommands(Graphics g, Rectangle rcClient)
 	{
 		// Nothing is drawn when there are no commands or no visible non-separator commands.
 		// Nothing is drawn either when PaintTabBarTitle, called with null arguments and an empty
 		// rectangle, returns false.
 		if (VerticalTabCommands.Count == 0)
 			return;
 		if (!SkinRenderer.PaintTabBarTitle(null, Rectangle.Empty, null, null))
 			return;

 		int visibleCmd = 0, visibleSeparators = 0;
 		foreach (VerticalTabCommand cmd in commands)
 			if (cmd.Visible && cmd.IsSeparator)
 				++visibleSeparators;
 			else if (cmd.Visible)
 				++visibleCmd;
 		if (visibleCmd == 0)
 			return;

 		// A leading separator becomes the section title below, so it is not counted as a 36-pixel
 		// separator slot.
 		if (commands.Count > 0 && commands[0].IsSeparator && visibleSeparators > 0)
 			--visibleSeparators;
 		Rectangle rcCmd = rcClient;
 		rcCmd.Height = ControlTools.DpiAdjustSize(28);
 		Rectangle rcTitle = rcClient;
 		// The block is anchored to the bottom: 54 pixels for the title and margins, 28 per visible
 		// command and 36 per separator. For example, with DpiAdjustSize leaving values unchanged,
 		// a bottom of 500, three commands and one separator give Y = 500 - 54 - 84 - 36 = 326. The
 		// inflate then moves Y to 334 with height 20, so the first command starts at 354 + 8 =
 		// 362.
 		rcTitle.Y = rcClient.Bottom - ControlTools.DpiAdjustSize(54) - rcCmd.Height * visibleCmd - ControlTools.DpiAdjustSize(36) * visibleSeparators;
 		rcTitle.Inflate(-8, -8);
 		rcTitle.Height = ControlTools.DpiAdjustSize(20);
 		int iStart = 0;
 		// Default title, used when the first command is not a separator with text. A titled
 		// leading separator replaces it and is skipped by the loop.
 		string text = "Outils";
 		if (commands.Count > 0 && commands[0].IsSeparator && !string.IsNullOrEmpty(commands[0].Text))
 		{
 			iStart = 1;
 			text = commands[0].Text;
 		}
 		SkinRenderer.PaintTabBarTitle(g, rcTitle, this.Font, text);

 		rcCmd.Y = rcTitle.Bottom + ControlTools.DpiAdjustSize(8);
 		for (int i = iStart; i < commands.Count; ++i)
 		{
 			VerticalTabCommand cmd = commands[i];
 			if (!cmd.Visible)
 			{
 				// Hidden commands get a rectangle of negative size, so Contains never matches them
 				// in OnCommandMouseMove or OnWmLButtonDown.
 				cmd.Rect = new Rectangle(-1, -1, -1, -1);
 				continue;
 			}
 			if (cmd.IsSeparator)
 			{
 				// A separator draws its text as a title across the full strip width, inset by 8,
 				// then advances 36 pixels. The rectangle stored on it is the slot after that
 				// advance.
 				Rectangle rc = rcClient;
 				rc.Y = rcCmd.Y;
 				rc.Inflate(-8, -8);
 				rc.Height = ControlTools.DpiAdjustSize(20);
 				SkinRenderer.PaintTabBarTitle(g, rc, this.Font, cmd.Text);
 				rcCmd.Offset(0, ControlTools.DpiAdjustSize(36));
 				cmd.Rect = rcCmd;
 				continue;
 			}
 			// Mouse hit tests use this stored rectangle until the next paint.
 			cmd.Rect = rcCmd;

 			Color textColor = SkinRenderer.GetControlTextColor(this);

 			TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;

 			DrawItemState state = DrawItemState.None;
 			// Disabled commands are drawn in the Disabled state and never hot. The hot background
 			// is drawn only for the tracked, enabled command.
 			if (!cmd.Enabled)
 				state = DrawItemState.Disabled;
 			else if (_trackedCommand == i)
 			{
 				PaintTabItemArgs ta = new PaintTabItemArgs(g, rcCmd, DrawItemState.HotLight, Alignment, Color.Empty);
 				SkinRenderer.PaintTabItemBackground(this, ta);
 				
        if (!ta.Handled)
 				  DrawVisualStyle(g, rcCmd, VisualStyleElement.Tab.TabItem.Hot);
 				
        state = DrawItemState.HotLight;
 			}

 			// Renderers without vertical icon support hide command icons, and the text is then not
 			// shifted for them.
 			bool paintIcons = true;
 			if ((Alignment == TabAlignment.Left || Alignment == TabAlignment.Right) && !SkinRenderer.SupportsVerticalTabIcons())
 				paintIcons = false;

 			Rectangle textRect = rcCmd;
 			textRect.X += 2;
 			textRect.Inflate(-ControlTools.DpiAdjustSize(6), 0);

 			// Icons sit 6 pixels into the text rectangle, raised 7 pixels from its vertical
 			// centre, and the text then moves 25 pixels to the right.
 			if (paintIcons && ImageList != null && cmd.ImageIndex >= 0)
 			{
 				if (!cmd.Enabled)
 					ControlPaint.DrawImageDisabled(g, ImageList.Images[cmd.ImageIndex], textRect.X + 6, textRect.Y + textRect.Height / 2 - 7, SystemColors.Control);
 				else
 				{
 					// SharedImageList.Draw is used for the shared list, and ImageList.Draw for any
 					// other list assigned to the control.
 					if (ImageList == SharedImageList.ImageList)
 					{
 						SharedImageList.Draw(g, new Point(textRect.X + ControlTools.DpiAdjustSize(6), textRect.Y + textRect.Height / 2 - ControlTools.DpiAdjustSize(7)), cmd.ImageIndex);
 					}
 					else
 						ImageList.Draw(g, new Point(textRect.X + ControlTools.DpiAdjustSize(6), textRect.Y + textRect.Height / 2 - ControlTools.DpiAdjustSize(7)), cmd.ImageIndex);
 				}
 				textRect.X += ControlTools.DpiAdjustSize(24);
 				textRect.Width -= ControlTools.DpiAdjustSize(24);
 				textRect.X += 1;
 			}

 			PaintTabTextArgs pta = new PaintTabTextArgs(g, cmd.Text, this.Font, textRect, textColor, flags, state, Alignment, false);
 			SkinRenderer.PaintTabItemText(this, pta);

 			// Each command takes one 28-pixel row before DPI scaling.
 			rcCmd.Offset(0, rcCmd.Height);
 		}
 	}
 	#endregion

 	/// <summary>
 	/// Band to the right of the strip and below the vertical title. It starts at X =
 	/// VERTICAL_TAB_WIDTH + 4, at Y = title height plus 1 when the title is shown, and is as tall
 	/// as the panel. OnPaint, the content-changed handler and both mouse paths use it.
 	/// </summary>
 	private Rectangle GetInformationPanelRectangle()
 	{
 		if (_informationPanel == null && _informationPanelVisible)
 			return Rectangle.Empty;

 		int titleHeight = 0;
 		if (ShowVerticalTitle)
 			titleHeight = ControlTools.DpiAdjustSize(SkinRenderer.GetVerticalTabTitleHeight()) + 1;
 		Rectangle rect = this.ClientRectangle;
 		rect.X += VERTICAL_TAB_WIDTH + 4;
 		rect.Width -= VERTICAL_TAB_WIDTH + 4;
 		rect.Y += titleHeight;
 		rect.Height = _informationPanel.Height;
 		return rect;
 	}

 	/// <summary>
 	/// Paint helper method to draw a Tab label
 	/// </summary>
 	/// <param name="tabIndex">the tab index</param>
 	/// <param name="rcItem">the tab rectangle area</param>
 	/// <param name="state">the tab item state</param>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	protected void DrawTabItem(Graphics g, int tabIndex, Rectangle rcItem, DrawItemState state)
 	{
 		// Out-of-range indexes draw nothing.
 		if (tabIndex < 0 || tabIndex >= TabPages.Count)
 			return;

 		Rectangle contentRect = rcItem;
 		// The counter is read once, and it is painted last over contentRect, the original
 		// rectangle, after rcItem has been shifted.
 		int counter = GetTabCounter(TabPages[tabIndex]);
 		int iconWidth = 0;

 		// Handle red tabs
 		if (IsTabEnabled(tabIndex))
 		{
 			// Vertical colored tabs without a counter show an image at the right edge: ImageList
 			// entry 61 when the color equals Color.Red, otherwise entry 63. iconWidth then takes
 			// 30 pixels off the text rectangle so the text does not run under that image.
 			if (IsTabColored(tabIndex))
 			{
 				using (Brush b = new SolidBrush(Color.FromArgb(10, GetTabColor(tabIndex))))
 				{
 					if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
 					{
 						int tabCounter = GetTabCounter(TabPages[tabIndex]) ;
 						if (tabCounter == 0 && ImageList != null)
 						{
 							if (GetTabColor(tabIndex) == Color.Red)
 								ImageList.Draw(g, new Point(rcItem.Right - ControlTools.DpiAdjustSize(26), rcItem.Y + rcItem.Height / 2 - ControlTools.DpiAdjustSize(7)), 61);
 							else
 								ImageList.Draw(g, new Point(rcItem.Right - ControlTools.DpiAdjustSize(26), rcItem.Y + rcItem.Height / 2 - ControlTools.DpiAdjustSize(7)), 63);
 							iconWidth = ControlTools.DpiAdjustSize(30) ;
 						}
 					}
 				}
 			}
 		}
 		using (StringFormat stringFormat = new StringFormat())
 		{
 			stringFormat.Alignment = StringAlignment.Center;
 			stringFormat.LineAlignment = StringAlignment.Center;
 			// Text and icon offsets build up on rcItem in this order: 2 pixels; then either 4 when
 			// the renderer hides vertical icons or 25 for an icon slot; then 6 more in vertical
 			// mode.
 			rcItem.X += 2;

 			bool paintIcons = true;
 			if ((Alignment == TabAlignment.Left || Alignment==TabAlignment.Right) && !SkinRenderer.SupportsVerticalTabIcons())
 			{
 				paintIcons = false;
 				rcItem.X += ControlTools.DpiAdjustSize(4);
 				rcItem.Width -= ControlTools.DpiAdjustSize(4);
 			}

 			if (paintIcons && ImageList != null && TabPages[tabIndex].ImageIndex >= 0)
 			{
 				// Disabled tabs draw the image grayed through ControlPaint at fixed offsets;
 				// enabled tabs draw it at DPI-scaled offsets.
 				if (!IsTabEnabled(tabIndex))
 					ControlPaint.DrawImageDisabled(g, ImageList.Images[TabPages[tabIndex].ImageIndex], rcItem.X + 6, rcItem.Y + rcItem.Height / 2 - 7, SystemColors.Control);
 				else
 				{
 					if (ImageList == SharedImageList.ImageList)
 					{
 						SharedImageList.Draw(g, new Point(rcItem.X + ControlTools.DpiAdjustSize(6), rcItem.Y + rcItem.Height / 2 - ControlTools.DpiAdjustSize(7)), TabPages[tabIndex].ImageIndex);
 					}
 					else
 						ImageList.Draw(g, new Point(rcItem.X + ControlTools.DpiAdjustSize(6), rcItem.Y + rcItem.Height / 2 - ControlTools.DpiAdjustSize(7)), TabPages[tabIndex].ImageIndex);
 				}
 				rcItem.X += ControlTools.DpiAdjustSize(24);
 				rcItem.Width -= ControlTools.DpiAdjustSize(24);
 				rcItem.X += 1;
 			}
 			else if (paintIcons && (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right))
 			{
 				rcItem.X += ControlTools.DpiAdjustSize(24);
 				rcItem.Width -= ControlTools.DpiAdjustSize(24);
 				rcItem.X += 1;
 			}

 			// Horizontal text rectangles are adjusted by the renderer instead.
 			if (Alignment != TabAlignment.Left && Alignment != TabAlignment.Right)
 				SkinRenderer.AdjustTabItemTextRect(ref rcItem);

 			// Chooses the text color and state passed to the renderer. Disabled takes precedence
 			// over colored, and colored tabs are flagged through coloredState.
 			DrawItemState st = state;
 			bool coloredState = false;
 			Color color1 = SkinRenderer.GetControlTextColor(this);
 			if (!IsTabEnabled(tabIndex))
 			{
 				st = DrawItemState.Disabled;
 				color1 = SystemColors.GrayText;
 			}
 			else if (IsTabColored(tabIndex))
 			{
 				color1 = GetTabColor(tabIndex);
 				coloredState = true;
 			}

 			// Horizontal text is centred. Vertical text is left-aligned with an ellipsis and loses
 			// the width of the right-side image.
 			TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
 			if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
 			{
 				rcItem.X += ControlTools.DpiAdjustSize(6);
 				rcItem.Width -= ControlTools.DpiAdjustSize(6);
 				flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
 				rcItem.Width -= iconWidth;
 			}
 			PaintTabTextArgs pta = new PaintTabTextArgs(g, TabPages[tabIndex].Text, this.Font, rcItem, color1, flags, st, Alignment, coloredState);
 			SkinRenderer.PaintTabItemText(this, pta);
 			// Fallback drawing when the renderer leaves the text unhandled. Disabled tabs use gray
 			// and colored tabs use their tab color. Hot or selected tabs use a 50 percent mix of
 			// the renderer's highlight and ForeColor; all other tabs use the renderer's text
 			// color.
 			if (!pta.Handled)
 			{
 				if (!IsTabEnabled(tabIndex))
 					GdiTextRenderer.DrawText (g, TabPages[tabIndex].Text, this.Font, rcItem, SystemColors.GrayText, flags);
 				else
 				{
 					if (IsTabColored(tabIndex))
 						GdiTextRenderer.DrawText (g, TabPages[tabIndex].Text, this.Font, rcItem, GetTabColor(tabIndex), flags);
 					else
 					{
 						Color highlight = ControlTools.ShadePixels(SkinRenderer.HighlightColor, ForeColor, 50);
 						if (SkinRenderer is ExpressionSkinRendererBase)	//Issue #39213 avec la Classe WhiteSkinRenderer White.HighlightColor <> White
 							highlight = Color.White;
 						if ((state & DrawItemState.HotLight) == DrawItemState.HotLight)
 							GdiTextRenderer.DrawText (g, TabPages[tabIndex].Text, this.Font, rcItem, highlight, flags);
 						else if ((state & DrawItemState.Selected) == DrawItemState.Selected)
 						{
 							// [Skins] avoid bold for other fonts
 							if (ControlTools.IsAeroThemeActive && this.Font.Name == "Segoe UI")
 							{
 								// Selected text is bold only with an active Aero theme and the
 								// Segoe UI font; the temporary bold font is disposed right after
 								// drawing.
 								using (Font f = new Font(this.Font, FontStyle.Bold))
 									GdiTextRenderer.DrawText (g, TabPages[tabIndex].Text, f, rcItem, highlight, flags);
 							}
 							else
 								GdiTextRenderer.DrawText (g, TabPages[tabIndex].Text, this.Font, rcItem, highlight, flags);
 						}
 						else
 							GdiTextRenderer.DrawText (g, TabPages[tabIndex].Text, this.Font, rcItem, SkinRenderer.GetControlTextColor(this), flags);
 					}
 				}
 				// Disabled tabs get a faint wash over the text, alpha 40 of the light shadow
 				// color.
 				if (!IsTabEnabled(tabIndex))
 				{
 					using (Brush b = new SolidBrush(Color.FromArgb(40, ControlTools.ColorLightShadow)))
 					{
 						g.FillRectangle(b, Rectangle.Inflate(rcItem, -1, -1));
 					}
 				}
 			}
 		}
 		if (counter > 0)
 		{
 			PaintCounter(g, contentRect, counter);
 		}
 	}

 	/// <summary>
 	/// Invalidates only the header area. For Left alignment that is the strip plus 6 pixels; for
 	/// Right alignment a band near the right edge; for horizontal tabs everything above
 	/// DisplayRectangle.
 	/// </summary>
 	private void InvalidateTabs()
 	{
 		Rectangle rect = this.ClientRectangle;
 		if (Alignment == TabAlignment.Left)
 		{
 			rect.Width = VERTICAL_TAB_WIDTH + 6;
 			this.Invalidate(rect);
 		}
 		else if (Alignment == TabAlignment.Right)
 		{
 			rect.X = rect.Right - VERTICAL_TAB_WIDTH + 6;
 			rect.Width = VERTICAL_TAB_WIDTH + 6;
 			this.Invalidate(rect);
 		}
 		else
 		{
 			Rectangle displayRect = DisplayRectangle;
 			rect.Height = DisplayRectangle.Top - rect.Top;
 			this.Invalidate(rect);
 		}
 	}

 	#endregion

 	#region Mouse event overrides
 	private void InvalidateTab(int index)
 	{
 		// Negative indexes, such as -1 for no tracked tab, are ignored.
 		if (index < 0)
 			return;

 		Invalidate(GetTabRect(index));
 	}

 	/// <summary>
 	/// Mouse drag-over detection
 	/// </summary>
 	/// <param name="e"></param>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	protected override void OnMouseMove(MouseEventArgs e)
 	{
 		base.OnMouseMove(e);
 		// Command hover tracking runs on every move, even in low-resource mode.
 		OnCommandMouseMove(e);
        
 		if (_informationPanel != null && _informationPanelVisible)
 		{
 			// Over the panel, both the point and the rectangle are moved to panel-local
 			// coordinates before asking whether the point is over the panel's right zone; if it
 			// is, a hand cursor is shown. Anywhere else, the arrow is restored while the panel is
 			// visible.
 			Point pt = e.Location;
 			Rectangle rcPanel = GetInformationPanelRectangle();
 			if (rcPanel.Contains(pt))
 			{
 				pt.Offset(-rcPanel.Left, -rcPanel.Top);
 				rcPanel.Offset(-rcPanel.Left, -rcPanel.Top);
 				if (_informationPanel.IsPointOverRightZone(pt, rcPanel))
 					this.Cursor = Cursors.Hand;
 				else
 					this.Cursor = Cursors.Arrow;
 			}
 			else
 				this.Cursor = Cursors.Arrow;
 		}
 		// Tab hot tracking is skipped in low-resource mode. The first visible, enabled tab
 		// containing the point becomes trackedTab. The header area is invalidated only when the
 		// tracked tab changes or the mouse leaves all tabs.
 		if (!ControlTools.LowResources)
 		{
 			bool found = false;
 			for (int i = 0; i < TabCount; ++i)
 			{
 				if (IsTabVisible(i) && IsTabEnabled(i))
 				{
 					Rectangle rect = GetTabRect(i);
 					if (rect.Contains(e.Location))
 					{
 						found = true;
 						if (i != trackedTab)
 						{
 							trackedTab = i;
 							InvalidateTabs();
 						}
 						break;
 					}
 				}
 			}
 			if (!found && trackedTab >= 0)
 			{
 				trackedTab = -1;
 				InvalidateTabs();
 			}
 		}
 	}

 	/// <summary>
 	/// Mouse leave tracking
 	/// </summary>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	protected override void OnMouseLeave(EventArgs e)
 	{
 		// Clears both tab and command hover state, so neither stays highlighted after the mouse
 		// leaves.
 		if (!ControlTools.LowResources)
 		{
 			if (trackedTab >= 0)
 			{
 				trackedTab = -1;
 				InvalidateTabs();
 			}
 		}
 		base.OnMouseLeave(e);
 		OnCommandMouseLeave(e);
 	}

 	#endregion

 	#region TabPage helper methods
 	/// <summary>
 	/// Get the TabPage index in Tabs collection
 	/// </summary>
 	/// <param name="page">the TabPage object</param>
 	/// <returns>The page position into Tabs collection</returns>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public int GetPageIndex(TabPage page)
 	{
 		// Linear search by reference; returns -1 when the page is not in TabPages.
 		int i = 0;
 		foreach (TabPage p in TabPages)
 		{
 			if (p == page)
 				return i;
 			i += 1;
 		}
 		return -1;
 	}
 	#endregion

 	#region Tabs' colors methods

 	/// <summary>
 	/// Text colors keyed by TabPage rather than by index, so a color stays with its page when pages
 	/// are reordered or earlier pages are removed. A null value means no color.
 	/// </summary>
 	private Hashtable redTabs = new Hashtable();

 	/// <summary>
 	/// Remove any specific color on a tab 
 	/// </summary>
 	/// <param name="tabPage">the associated TabPage</param>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public void ResetTabColor(TabPage tabPage)
 	{
 		ResetTabColor(GetPageIndex(tabPage));
 	}

 	/// <summary>
 	/// Remove any specific color on a tab 
 	/// </summary>
 	/// <param name="nTabIndex">The tab index</param>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public void ResetTabColor(int nTabIndex)
 	{
 		if (IsTabColored(nTabIndex))
 		{
 			// Storing null keeps the key but makes IsTabColored return false.
 			redTabs[TabPages[nTabIndex]] = null;
 			this.Invalidate();
 		}
 	}

 	/// <summary>
 	/// Set the tab specific color (black by default)
 	/// </summary>
 	/// <param name="tabPage">the associated TabPage</param>
 	/// <param name="clr">the color used to draw the text</param>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public void SetTabColor(TabPage tabPage, Color clr)
 	{
 		SetTabColor(GetPageIndex(tabPage), clr);
 	}

 	/// <summary>
 	/// Set the tab specific color (black by default)
 	/// </summary>
 	/// <param name="nTabIndex">The tab index</param>
 	/// <param name="clr">the color used to draw the text</param>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public void SetTabColor(int nTabIndex, Color clr)
 	{
 		// Comparing against GetTabColor means that setting SystemColors.ControlText on an
 		// uncolored tab does nothing, because that is the value already reported for uncolored
 		// tabs.
 		if (GetTabColor(nTabIndex) != clr)
 		{
 			redTabs[TabPages[nTabIndex]] = clr;
 			this.Invalidate();
 		}
 	}

 	/// <summary>
 	/// Get the tab specific color
 	/// </summary>
 	/// <param name="nTabIndex">The tab index</param>
 	/// <returns>the tab color, or the control text color when none is set</returns>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public Color GetTabColor(int nTabIndex)
 	{
 		// Uncolored tabs report SystemColors.ControlText.
 		if (IsTabColored(nTabIndex))
 			return (Color)redTabs[TabPages[nTabIndex]];
 		return SystemColors.ControlText;
 	}

 	/// <summary>
 	/// Tell is a tab have a specific color
 	/// </summary>
 	/// <param name="nTabIndex">the tab index</param>
 	/// <returns>specify if a tab have a specific color</returns>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public bool IsTabColored(int nTabIndex)
 	{
 		// Only a stored Color counts; a missing key or a null value means uncolored.
 		object o = redTabs[TabPages[nTabIndex]];
 		if (o == null)
 			return false;
 		else if (o is Color)
 			return true;
 		return false;
 	}
 	#endregion

 	#region Tabs' counter methods
 	/// <summary>
 	/// Counters keyed by TabPage; a zero counter is represented by a missing entry.
 	/// </summary>
 	private Dictionary<TabPage, int> _tabCounter = new Dictionary<TabPage, int>();

 	/// <summary>
 	/// Remove the counter of a tab
 	/// </summary>
 	/// <param name="page">The associated tabpage object</param>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public void ResetTabCounter(TabPage page)
 	{
 		// Removes the entry without repainting; SetTabCounter repaints when it goes through here.
 		if (_tabCounter.ContainsKey(page))
 			_tabCounter.Remove(page);
 	}

 	/// <summary>
 	/// Get tabcount value for a TabPage 
 	/// </summary>
 	/// <param name="page">the TabPage object</param>
 	/// <returns>the counter value, 0 when none is set</returns>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public int GetTabCounter(TabPage page)
 	{
 		if (_tabCounter.ContainsKey(page))
 			return _tabCounter[page];
 		else
 			return 0;
 	}

 	/// <summary>
 	/// Set tabcount value for a TabPage
 	/// </summary>
 	/// <param name="page">the TabPage object</param>
 	/// <param name="value">the value of the tab count value</param>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public void SetTabCounter(TabPage page, int value)
 	{
 		// Repaints only when the value changes. Setting 0 removes the entry, so GetTabCounter
 		// keeps reporting 0. DrawTabItem paints only counters above zero.
 		if (GetTabCounter(page) != value)
 		{
 			if (value == 0)
 				ResetTabCounter(page);
 			else
 				_tabCounter[page] = value;
 			Invalidate();
 		}
 	}

 	/// <summary>
 	/// Do notification painting
 	/// </summary>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	private void PaintCounter(Graphics g, Rectangle rect, int itemCount)
 	{
 		// The renderer draws the count within the full tab rectangle it is given.
 		SkinRenderer.DrawCounter(g, rect, itemCount);
 	}
 	#endregion

 	#region Tab visibility methods
 	/// <summary>
 	/// Visibility overrides keyed by TabPage; a page with no entry is visible.
 	/// </summary>
 	private Hashtable visibleTabs = new Hashtable();

 	/// <summary>
 	/// Set specific visiblity on an existing tab controls
 	/// </summary>
 	/// <param name="tabPage">the TabPage associated</param>
 	/// <param name="visible">True to make the TabPage visible, false otherwise</param>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public void SetTabVisible(TabPage tabPage, bool visible)
 	{
 		SetTabVisible(GetPageIndex(tabPage), visible);
 	}

 	/// <summary>
 	/// Set specific visiblity on an existing tab controls
 	/// </summary>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public void SetTabVisible(int nTabIndex, bool visible)
 	{
 		if (IsTabVisible(nTabIndex) != visible)
 		{
 			// A hidden tab keeps its page but gets a zero-size rectangle from CalcItemRect.
 			// Painting and hit testing skip it, and TCM_SETCURSEL passes over it.
 			visibleTabs[TabPages[nTabIndex]] = visible;
 			this.Invalidate();
 		}
 	}

 	/// <summary>
 	/// Get specific visiblity on an existing tab controls
 	/// </summary>
 	/// <param name="nTabIndex">the tab Index</param>
 	/// <returns>Is the TabPage visible (default value : true)</returns>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public bool IsTabVisible(int nTabIndex)
 	{
 		// An out-of-range index counts as visible, like a page with no entry; a stored value that
 		// is not a bool counts as hidden.
 		if (nTabIndex < 0 || nTabIndex >= TabPages.Count)
 			return true;

 		object o = visibleTabs[TabPages[nTabIndex]];
 		if (o == null)
 			return true;
 		else if (o is bool)
 			return (bool)o;
 		return false;
 	}
 	#endregion

 	#region Tab enablation methods
 	/// <summary>
 	/// Enabled overrides keyed by TabPage; a page with no entry is enabled.
 	/// </summary>
 	private Hashtable enabledTabs = new Hashtable();

 	/// <summary>
 	/// Enable or disable a tab
 	/// </summary>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public void EnableTab(int nTabIndex, bool enable)
 	{
 		if (IsTabEnabled(nTabIndex) != enable)
 		{
 			// Disabled tabs are drawn grayed, cannot be hot or clicked, and are skipped by
 			// TCM_SETCURSEL.
 			enabledTabs[TabPages[nTabIndex]] = enable;
 			this.Invalidate();
 		}
 	}

 	/// <summary>
 	/// Is the tab enabled?
 	/// </summary>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	public bool IsTabEnabled(int nTabIndex)
 	{
 		// Same defaults as IsTabVisible: an out-of-range index or a page with no entry counts as
 		// enabled.
 		if (nTabIndex < 0 || nTabIndex >= TabPages.Count)
 			return true;
 		object o = enabledTabs[TabPages[nTabIndex]];
 		if (o == null)
 			return true;
 		else if (o is bool)
 			return (bool)o;
 		return false;
 	}
 	#endregion

 	#region Overriden methods from base class

 	/// <summary>
 	/// The page area is pushed down by the vertical title height plus 4 and by the visible
 	/// information panel's height plus 4. For example, a base Y of 30, a 24-pixel title and a
 	/// 40-pixel panel give Y = 30 + 28 + 44 = 102, with the height reduced by 72. WM_NCHITTEST also
 	/// relies on this rectangle.
 	/// </summary>
 	public override Rectangle DisplayRectangle
 	{
 		get
 		{
 			Rectangle rect = base.DisplayRectangle;
 			if (ShowVerticalTitle)
 			{
 				int titleHeight = ControlTools.DpiAdjustSize(SkinRenderer.GetVerticalTabTitleHeight());
 				if (titleHeight > 0)
 				{
 					rect.Y += titleHeight + 4;
 					rect.Height -= titleHeight + 4;
 				}
 			}
 			if (_informationPanel != null && _informationPanelVisible)
 			{
 				int pnlHeight = _informationPanel.Height;
 				if (pnlHeight > 0)
 				{
 					rect.Y += pnlHeight + 4;
 					rect.Height -= pnlHeight + 4;
 				}
 			}
 			return rect;
 		}
 	}
 	#endregion

 	#region base class hidden properties

 	/// <summary>
 	/// Fixed padding of the tabs
 	/// </summary>
 	/// <remarks>
 	/// Used by <see cref="TabControlEx"/>
 	/// </remarks>
 	[Browsable(false)]
 	new public Point Padding
 	{
 		// Always (1,2), matching the constructor; assignments are ignored, so the tab padding
 		// cannot be changed from outside.
 		get
 		{
 			return new Point(1,2);
 		}
 		set
 		{
 		}
 	}

 	#endregion

 	private int CalcItemSize(int iItem) 
 	{
 		// Ampersands are doubled so TextRenderer measures them as literal characters, which
 		// matches the NoPrefix flag used when the text is drawn. An image adds 18, padding adds 6,
 		// and the renderer may then adjust the total.
 		string s = TabPages[iItem].Text.Replace("&", "&&");
 		int val = TextRenderer.MeasureText(s, this.Font).Width;
 		if (TabPages[iItem].ImageIndex >= 0 && ImageList != null)
 			val += 18;
 		val += 6;
 		val = SkinRenderer.CalcTabItemSize(val);
 		return val;
 	}

 	/// <summary>
 	/// Computes the rectangle of tab iItem by laying out every tab in order. Vertical tabs stack
 	/// from Y = 4, each VERTICAL_TAB_WIDTH wide and item height + 10 tall, starting 2 pixels below
 	/// the previous visible tab; with an item height of 20, tab 0 spans 4 to 34 and tab 1 starts at
 	/// 36. Horizontal tabs run from the renderer's start offset, each CalcItemSize wide and
 	/// separated by TabSpacing. An index outside the tabs gives an empty rectangle.
 	/// </summary>
 	private Rectangle CalcItemRect(int iItem) 
 	{
 		int itemHeight = ControlTools.DpiAdjustSize(20);
 		bool vertical = (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right);
 		Rectangle rect = ClientRectangle;
 		rect.Width -= 1;
 		rect.Height -= 1;
 		
    Rectangle itemRect;
 		int itemStart = 2;
 
    // Renderer start offset for horizontal tabs; vertical layouts override it with 4 below.
    itemStart = SkinRenderer.CalcTabItemDecal(itemStart);

 		int rectHeight = SkinRenderer.TabHeight;
 		if (rectHeight <= 0)
 			rectHeight = itemHeight;
 		rectHeight = ControlTools.DpiAdjustSize(rectHeight);
 		if (vertical)
 			itemStart = 4;

 		// navpane
 		if (vertical && SkinRenderer.GetVerticalTabTitleHeight() > 0 && !string.IsNullOrEmpty(VerticalTabBarTitle))
 			itemStart += ControlTools.DpiAdjustSize(SkinRenderer.GetVerticalTabTitleHeight() + 5);

 		for (int i = 0; i < TabCount; ++i)
 		{
 			bool visible = IsTabVisible(i);
 			if (visible)
 			{
 				if (vertical)
 					itemRect = new Rectangle(rect.Left + 2, itemStart, VERTICAL_TAB_WIDTH, itemHeight + 10);
 				else
 					itemRect = new Rectangle(itemStart, rect.Top + 2, CalcItemSize(i), rectHeight);
 				if (i == iItem)
 					return itemRect;
 			}
 			else
 			{
 				// Hidden tabs get a zero-size rectangle at the current position and do not move
 				// the position forward.
 				if (vertical)
 					itemRect = new Rectangle(rect.Left + 2, itemStart, VERTICAL_TAB_WIDTH, 0);
 				else
 					itemRect = new Rectangle(itemStart, rect.Top + 2, 0, rectHeight);
 				if (i == iItem)
 					return itemRect;
 			}
 			if (vertical)
 			{
 				if (visible)
 					itemStart = itemRect.Bottom + 1 /* border */ + 1;
 			}
 			else
 			{
 				// Correctif Vista/Win7
 				if (visible && ControlTools.IsAeroThemeActive)
 					itemStart = itemRect.Right + 1 /* border */ ;
 				else
 					itemStart = itemRect.Right;
 			}

 			if (!vertical && visible)
 				itemStart += ControlTools.DpiAdjustSize(SkinRenderer.TabSpacing);
 		}
 		
    return new Rectangle(0, 0, 0, 0);
 	}

 	/// <summary>
 	/// Returns the first visible, enabled tab whose computed rectangle contains pt, or -1. WndProc
 	/// uses this instead of the native hit test.
 	/// </summary>
 	private int HitTest(Point pt) 
 	{
 		Rectangle rect = this.ClientRectangle;
 		rect.Width -= 1;
 		rect.Height -= 1;

 		for (int i = 0; i < TabCount; ++i) 
 		{
 			if (IsTabVisible(i) && IsTabEnabled(i))
 			{
 				if (CalcItemRect(i).Contains(pt))
 					return i;
 			}
 		}
 		
    return -1;
 	}

 	[System.Diagnostics.DebuggerStepThrough]
 	[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.UnmanagedCode)]
 	protected override void WndProc(ref Message m) 
 	{
 		// In design mode every message goes to the base control unchanged, so design-time
 		// selection behaves natively.
 		if (this.DesignMode) 
 		{
 			base.WndProc (ref m);
 			return;
 		}
 		switch (m.Msg) 
 		{
 			// When the base reports HTTRANSPARENT for a point outside DisplayRectangle, the result
 			// becomes HTCLIENT so the control itself receives mouse messages over the strip and
 			// titles. The point is taken from the screen coordinates in the low and high words of
 			// LParam.
 			case Win32Msg.WM_NCHITTEST:
 				base.WndProc(ref m);

 				int hitTest = m.Result.ToInt32();
 				if (hitTest == -1) // HTTRANSPARENT
 				{
 					Point pt = this.PointToClient(new Point(m.LParam.ToInt32() & 0xFFFF, m.LParam.ToInt32() >> 16));
 					if (!DisplayRectangle.Contains(pt)) 
 						m.Result = (IntPtr) Win32Msg.HTCLIENT;
 				}
 				return;

 			case Win32Msg.WM_LBUTTONDOWN:
 			{
 				// Left clicks are handled entirely here and never reach the base control. A click
 				// on another visible, enabled tab selects it through SelectTab; any other click
 				// goes to the vertical commands.
 				int x = Win32Msg.GET_X_LPARAM(m.LParam);
 				int y = Win32Msg.GET_Y_LPARAM(m.LParam);
 				int tabindex = HitTest(new Point(x, y));
 				if (tabindex >= 0 && tabindex != SelectedIndex)
 				{
 					SelectTab(tabindex);
 				}
 				else
 					OnWmLButtonDown(new Point(x, y));

 				if (_informationPanel != null && _informationPanelVisible)
 				{
 					// The panel test uses the client coordinates in LParam and, like OnMouseMove,
 					// converts them to panel-local ones before checking the right zone.
 					Point pt = new Point(m.LParam.ToInt32() & 0xFFFF, m.LParam.ToInt32() >> 16);
 					Rectangle rcPanel = GetInformationPanelRectangle();
 					if (rcPanel.Contains(pt))
 					{
 						pt.Offset(-rcPanel.Left, -rcPanel.Top);
 						rcPanel.Offset(-rcPanel.Left, -rcPanel.Top);
 						if (_informationPanel.IsPointOverRightZone(pt, rcPanel))
 							_informationPanel.OnShowPopupErrorMessage();
 					}
 				}
 				return;
 			}

          case 0x130A: // TCM_GETITEMRECT
            {
 				// The base fills the RECT first, then its edges are replaced from CalcItemRect so
 				// that GetTabRect and the native control both use the custom layout. Vertical mode
 				// replaces all four edges; horizontal mode keeps the native top and bottom. A
 				// result of 1 reports success.
 				base.WndProc (ref m);

 				RECT rc = (RECT) Marshal.PtrToStructure(m.LParam, typeof(RECT));	//l'objet que l'on manipule depuis .NET
 				Rectangle rc2 = CalcItemRect((int) m.WParam);
 				if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
 				{
 					rc.bottom = rc2.Bottom - 1;
 					rc.top = rc2.Top;
 					rc.left = rc2.Left;
 					rc.right = rc2.Right;
 				}
 				else
 				{
 					// titre du page décalage en mode Horizontal
 					rc.left = rc2.Left;
 					rc.right = rc2.Right;
 				}
 				// Button appearance pins the top edge at 2 and moves the bottom edge down by 2.
 				if (Appearance == TabAppearance.Buttons)
 				{
 					rc.top = 2;
 					rc.bottom = rc.bottom + 2;
 				}
 				Marshal.StructureToPtr(rc, m.LParam, false);
 				m.Result = (IntPtr)1;
 				return;
 			}

 			case 0x130C: // TCM_SETCURSEL
 			{
 				// Redirects a selection request to the nearest visible, enabled tab, searching
 				// from the requested index in the direction away from the current selection and
 				// wrapping at either end. For example, with tabs 0 to 3, tab 0 selected and tab 2
 				// disabled, a request for 2 searches upward and selects 3. If the search comes
 				// back to the requested index, the result is -1 and the base never changes the
 				// selection.
 				int target = (int) m.WParam;
 				int oldSel = (int) m.WParam;
 				int currSel = SelectedIndex;
 				int dir = 1;
 				if (target < currSel)
 					dir = -1;
 				bool go = false;
 				do
 				{
 					if (IsTabEnabled(target) && IsTabVisible(target)) 
 						go = true;
 					else
 					{
 						target += dir;
 						if (target >= TabCount) 
 							target = 0;
 						if (target < 0)
 							target = TabCount - 1;
 					}
 				} while (!go && oldSel != target);
 				if (!go)
 				{
 					m.Result = (IntPtr) (-1);
 					return;
 				}
 				// The rewritten index reaches the base through the break, and the header area
 				// repaints for the new selection.
 				m.WParam = (IntPtr) target;
 				InvalidateTabs();

 				break;
 			}
 		}
 		base.WndProc (ref m);
 	}
  }
 #endregion
}

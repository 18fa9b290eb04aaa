/*
 * Wraps the native Windows header control (SysHeader32) as a WinForms control. CreateParams sets
 * the window class and the style bits kept in _style. The nested HeaderColumns list holds the
 * HeaderColumn objects and copies them into the native control with HDM_ messages whenever a
 * handle exists, reinserting them all in OnHandleCreated. WndProc tracks the hovered and pressed
 * columns from mouse messages and, when the skin renderer supports custom headers, paints every
 * column itself into a buffer. It turns reflected header notifications into Click, DoubleClick,
 * DividerDoubleClick, ColumnWidthChanged, EndTrack and DisplayIndexChanged events, detecting a
 * drag's order change by comparing a column's display order at HDN_BEGINDRAG with its order after
 * the drag has been applied.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.VisualStyles;
using System.Collections;
using System.Collections.Generic;
using ZalsaRen.Common.Controls.Win32api;

namespace ZalsaRen.Common.Controls {

	#region public class HeaderControl
	/// <summary>
	/// Skinnable header strip whose managed Columns list holds the column data; the native window
	/// only mirrors that data while a handle exists.
	/// </summary>
	public class HeaderControl : Control, ISkinable {

		/// <summary>
		/// Explicitly assigned renderer; while null, SkinRenderer resolves one from the form or
		/// SkinManager instead.
		/// </summary>
		private SystemSkinRenderer _renderer;
		private HeaderColumns _columns = null;
		private string _cssClass = string.Empty;
		/// <summary>
		/// Native header style bits that this control owns. CreateParams applies them when the
		/// window is created and SetWin32Style applies them to a live window. HDS_HORZ is 0, so it
		/// adds no bit.
		/// </summary>
		private int _style = (int)(
			Win32.HDS_BUTTONS | Win32.HDS_FULLDRAG | Win32.HDS_HORZ | 
			Win32.HDS_DRAGDROP
			);
		private ImageList _imageList;
		private bool _isDesigning;
		private bool _isMouseDown = false;
		private bool _isMouseOver = false;
		/// <summary>
		/// Index of the column under the mouse from the last HitTest, or -1 when the mouse is over
		/// no column or has left the control.
		/// </summary>
		private int _currentTrackedColumn = -1;
		/// <summary>
		/// Column that received the left-button press, or -1; painting shows it as Selected only
		/// while the left button is still held.
		/// </summary>
		private int _currentPressedColumn = -1;
		/// <summary>
		/// Item index of the column from the last HDN_ENDDRAG, read by the posted
		/// CheckOrderChanged; -1 means no check is pending.
		/// </summary>
		private int _lastIndex = -1;
		/// <summary>
		/// Display order of the dragged column captured at HDN_BEGINDRAG, used as the "before"
		/// value in CheckOrderChanged.
		/// </summary>
		private int _lastDisplayIndex = -1;

		#region Construction
		public HeaderControl() {
			TabStop = false;
			// UserPaint is off so the native header keeps handling messages; custom drawing
			// happens inside WndProc on WM_PAINT instead of OnPaint.
			SetStyle(ControlStyles.UserPaint, false);
		}
		#endregion
		#region ISkinable support
		[DefaultValue("")]
		public string CssClass {
			get {
				return _cssClass;
			}
			set 
			{
				// Invalidates only on a real change, so assigning the same class name causes no
				// repaint.
				if(_cssClass!=value) 
				{
					_cssClass=value; 
					Invalidate();
				}
			}
		}

		[Category("Appearance")]public SystemSkinRenderer SkinRenderer {
			get {
				// Resolution order is the explicit renderer, then the renderer found for this
				// control by WinnotForm.FindControlRenderer, then the global SkinManager.Renderer;
				// assigning null therefore reverts to the inherited renderer.
				if(_renderer==null) 
				{
					SystemSkinRenderer ssr = WinnotForm.FindControlRenderer(this);
					return ssr ?? SkinManager.Renderer;
				}
				else
					return _renderer;
			}
			set {
				if(_renderer!=value) 
				{
					_renderer = value; 
					Invalidate();
				}
			}
		}
		#endregion
		#region Serialization
		/// <summary>
		/// Designer hook: the renderer is written to code only when one was assigned and it differs
		/// from the renderer the control would inherit anyway.
		/// </summary>
		private bool ShouldSerializeSkinRenderer() {
			return (_renderer!=null && _renderer!= WinnotForm.FindControlRenderer(this));
		}

		private void ResetSkinRenderer() {
			SkinRenderer = null;
		}

		/// <summary>
		/// A newly created native window starts with no items and no image list, so both are pushed
		/// again from the managed state every time a handle is created, including after handle
		/// recreation.
		/// </summary>
		protected override void OnHandleCreated(System.EventArgs e){
			base.OnHandleCreated(e);
			UpdateImageList();
			Columns.RebuildColumns();
		}

		//Serialize this as content of our control
		[Editor(typeof(CollectionEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Category("Behavior"),
		MergableProperty(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public HeaderColumns Columns {
			// Created on first access and bound to this control, so every caller sees the same
			// list.
			get { return _columns ?? (_columns = new HeaderColumns(this)); }
		}
		#endregion
		#region event OnClick
		/// <summary>
		/// Header-specific Click with column arguments, hiding the inherited Control.Click; raised
		/// from HDN_ITEMCLICK in WndProc.
		/// </summary>
		public event HeaderControlEventHandler Click = null;
		protected virtual void OnClick(HeaderControlEventArgs e) {
			if(Click != null) Click(this, e);
		}
		#endregion
		#region event OnDoubleClick
		public event HeaderControlEventHandler DoubleClick = null;
		protected virtual void OnDoubleClick(HeaderControlEventArgs e) {
			if(DoubleClick != null) DoubleClick(this, e);
		}
		#endregion
		#region event OnDividerDoubleClick
		public event HeaderControlEventHandler DividerDoubleClick = null;
		protected virtual void OnDividerDoubleClick(HeaderControlEventArgs e) {
			if(DividerDoubleClick != null) DividerDoubleClick(this, e);
		}
		#endregion
		#region event DisplayIndexChanged
		public event HeaderControlEventHandler DisplayIndexChanged = null;
		protected virtual void OnDisplayIndexChanged(HeaderControlEventArgs e) {
			if(DisplayIndexChanged != null) DisplayIndexChanged(this, e);
		}
		#endregion
		#region event ColumnWidthChanged
		public event HeaderControlEventHandler ColumnWidthChanged = null;
		protected virtual void OnColumnWidthChanged(HeaderControlEventArgs e) {
			if(ColumnWidthChanged != null) ColumnWidthChanged(this, e);
		}
		#endregion
		#region event EndTrack
		/// <summary>
		/// Raised after the native control has processed HDN_ENDTRACK, when the user finishes
		/// dragging a column divider.
		/// </summary>
		public event System.EventHandler EndTrack = null;
		protected virtual void OnEndTrack(EventArgs e) {
			if(EndTrack != null) EndTrack(this, e);
		}
		#endregion

		/// <summary>
		/// Hidden from the property grid and designer serialization; the constructor forces TabStop
		/// to false.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool TabStop {
			get { return base.TabStop; }
			set { base.TabStop = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int TabIndex {
			get { return base.TabIndex; }
			set { base.TabIndex = value; }
		}

		#region public properties
		[Category("Behavior"), DefaultValue(true)]
		public bool Clickable {
			// Maps directly to the HDS_BUTTONS bit in _style; HotTrack, HeaderDragDrop and
			// FullDrag below do the same with their own bits.
			get { return GetWin32Style(Win32.HDS_BUTTONS); }
			set { SetWin32Style(Win32.HDS_BUTTONS, value); }
		}

		[Category("Behavior"), DefaultValue(false)]
		public bool HotTrack {
			get { return GetWin32Style(Win32.HDS_HOTTRACK); }
			set { SetWin32Style(Win32.HDS_HOTTRACK, value); }
		}

		[Category("Behavior"), DefaultValue(true)]
		public bool HeaderDragDrop {
			get { return GetWin32Style(Win32.HDS_DRAGDROP); }
			set { SetWin32Style(Win32.HDS_DRAGDROP, value); }
		}

		[Category("Behavior"), DefaultValue(true)]
		public bool FullDrag {
			get { return GetWin32Style(Win32.HDS_FULLDRAG); }
			set { SetWin32Style(Win32.HDS_FULLDRAG, value); }
		}

		[Category("Appearance"), DefaultValue(null)]
		public ImageList ImageList {
			get { return _imageList; }
			set {
				if(_imageList!=value) 
				{
					_imageList = value;
					UpdateImageList();
				}
			}
		}

		/// <summary>
		/// Sends the same image list to both the normal slot (0) and the state slot (1); a null
		/// list sends 0, which clears both. Without a handle nothing is sent, and OnHandleCreated
		/// calls this again once the window exists.
		/// </summary>
		private void UpdateImageList() {
			if(IsHandleCreated) 
			{
				int IL_Normal = 0;
				Win32.SendMessage(Handle, Win32.HDM_SETIMAGELIST, IL_Normal, _imageList!=null ? _imageList.Handle.ToInt32() : 0);
				int IL_State = 1;
				Win32.SendMessage(Handle, Win32.HDM_SETIMAGELIST, IL_State, _imageList!=null ? _imageList.Handle.ToInt32() : 0);
			}
		}
		#endregion
		#region Internal WinAPI Related
		private bool GetWin32Style(int mask) {
			return (_style & mask)!=0;
		}

		/// <summary>
		/// Updates _style and, on a live window, rewrites GWL_STYLE. The top 16 bits of the current
		/// style (general window styles such as WS_CHILD and WS_VISIBLE) are kept and the low word
		/// is replaced by _style. Example: turning HotTrack off with _style 0x00C6 gives 0x00C2, so
		/// the window's low word becomes 0x00C2 while its high word stays unchanged.
		/// </summary>
		private void SetWin32Style(int mask, bool state) {
			if(GetWin32Style(mask)!=state) 
			{
				if(state) _style |= mask;
				else _style &= ~mask;
				if(IsHandleCreated) 
				{
					int oldStyle = Win32.GetWindowLong(Handle, Win32.GWL_STYLE) & (unchecked((int)0xFFFF0000));
					oldStyle |= _style;
					// While designing under an active theme, the live window never carries
					// HDS_BUTTONS, although _style keeps the bit, so Clickable still reads true.
					if(IsDesigning && ControlTools.IsThemeActive) oldStyle &= ~Win32.HDS_BUTTONS;
					Win32.SetWindowLong(Handle, Win32.GWL_STYLE, oldStyle);
				}
			}
		}

		protected override System.Windows.Forms.CreateParams CreateParams {
			get {
				CreateParams p = base.CreateParams;
				// The control is created as the native SysHeader32 class, so the native control
				// draws and behaves by default and WndProc overrides it.
				p.ClassName = Win32.WC_HEADER;
				p.Style |= _style;
				if(IsDesigning && ControlTools.IsThemeActive) p.Style &= ~Win32.HDS_BUTTONS;
				return p;
			}
		}

		internal bool IsDesigning {
			get { return _isDesigning; }
			// UpdateStyles re-reads CreateParams, which applies or lifts the design-time
			// HDS_BUTTONS removal.
			set { _isDesigning = value; UpdateStyles(); }
		}


		/// <summary>
		/// Returns -1 without a handle; otherwise returns the result of HDM_INSERTITEM. Inserting
		/// at position 0 pushes the image list again first. The sort marker's enum value is ORed
		/// straight into fmt, so its values act as HDF format bits here.
		/// </summary>
		internal int InsertColumn(int index, string text, HorizontalAlignment align, int width, int imageIndex, HeaderSortMarker sortMarker) {
			if(!IsHandleCreated) return -1;
			if(index == 0) UpdateImageList();
			Win32.HDITEM hdi = new Win32.HDITEM();
			// The mask tells the native control which HDITEM fields to read; fields left out of
			// the mask are ignored.
			hdi.mask |= Win32.HDI_TEXT;
			hdi.pszText = text;
			hdi.mask |= Win32.HDI_WIDTH;
			hdi.cxy = width;
			if(imageIndex>=0) 
			{
				hdi.mask |= Win32.HDI_IMAGE;
				hdi.iImage = imageIndex;
			}

			hdi.mask |= Win32.HDI_FORMAT;
			switch (align) 
			{
				case HorizontalAlignment.Left: hdi.fmt |= Win32.HDF_LEFT; break;
				case HorizontalAlignment.Right: hdi.fmt |= Win32.HDF_RIGHT; break;
				case HorizontalAlignment.Center: hdi.fmt |= Win32.HDF_CENTER; break;
			}

			hdi.fmt |= (int)Win32.HDF_STRING;
			hdi.fmt |= (int)sortMarker;

			return Win32.SendMessage(Handle, Win32.HDM_INSERTITEM, index, ref hdi);
		}

		/// <summary>
		/// Read-modify-write of the format word, so string, image and sort bits survive. Bits 1 and
		/// 2 are the HDF_RIGHT and HDF_CENTER values. Left clears both bits, Right sets 1 and
		/// clears 2, and Center sets 2 and clears 1.
		/// </summary>
		internal int SetItemAlignment(int index, HorizontalAlignment align) {
			if(!IsHandleCreated) return -1;
			Win32.HDITEM hdi = new Win32.HDITEM();
			hdi.mask |= Win32.HDI_FORMAT;
			hdi.fmt = 0;
			Win32.SendMessage(Handle, Win32.HDM_GETITEM, index, ref hdi);
			switch (align) 
			{
				case HorizontalAlignment.Left:
					hdi.fmt &= ~1;
					hdi.fmt &= ~2;
					hdi.fmt |= 0;
					break;
				case HorizontalAlignment.Right:
					hdi.fmt &= ~0;
					hdi.fmt &= ~2;
					hdi.fmt |= 1;
					break;
				case HorizontalAlignment.Center:
					hdi.fmt &= ~1;
					hdi.fmt &= ~0;
					hdi.fmt |= 2;
					break;
			}

			return Win32.SendMessage(Handle, Win32.HDM_SETITEM, index, ref hdi);
		}

		/// <summary>
		/// Also read-modify-write: only the HDF_SORTUP and HDF_SORTDOWN bits are cleared before the
		/// new marker bits are ORed in; every other format bit is kept.
		/// </summary>
		internal int SetItemSortMarker(int index, HeaderSortMarker sortMarker) {
			if(!IsHandleCreated) return -1;
			Win32.HDITEM hdi = new Win32.HDITEM();
			hdi.mask |= Win32.HDI_FORMAT;
			hdi.fmt = 0;
			Win32.SendMessage(Handle, Win32.HDM_GETITEM, index, ref hdi);
			hdi.fmt &= ~(Win32.HDF_SORTUP | Win32.HDF_SORTDOWN);
			hdi.fmt |= (int)sortMarker;

			return Win32.SendMessage(Handle, Win32.HDM_SETITEM, index, ref hdi);
		}

		internal int SetItemText(int index, string text) {
			if(!IsHandleCreated) return -1;
			Win32.HDITEM hdi = new Win32.HDITEM();
			// Only HDI_TEXT is in the mask, so width, format and image stay as they are.
			hdi.mask |= Win32.HDI_TEXT;
			hdi.pszText = text;

			return Win32.SendMessage(Handle, Win32.HDM_SETITEM, index, ref hdi);
		}

		internal int SetItemWidth(int index, int width) {
			if(!IsHandleCreated) return -1;
			Win32.HDITEM hdi = new Win32.HDITEM();
			hdi.mask |= Win32.HDI_WIDTH;
			hdi.cxy = width;

			return Win32.SendMessage(Handle, Win32.HDM_SETITEM, index, ref hdi);
		}

		/// <summary>
		/// A non-negative index sets iImage only. A negative index reads the format word and
		/// removes HDF_IMAGE, so the column shows no image while its other format bits are kept.
		/// </summary>
		internal int SetItemImage(int index, int imageIndex) {
			if(!IsHandleCreated) return -1;
			Win32.HDITEM hdi = new Win32.HDITEM();
			if(imageIndex>=0) 
			{
				hdi.mask |= Win32.HDI_IMAGE;
				hdi.iImage = imageIndex;
			}
			else 
			{
				hdi.mask |= Win32.HDI_FORMAT;
				hdi.fmt = 0;
				Win32.SendMessage(Handle, Win32.HDM_GETITEM, index, ref hdi);
				hdi.mask |= Win32.HDI_FORMAT;
				hdi.fmt &= ~Win32.HDF_IMAGE;
			}
			return Win32.SendMessage(Handle, Win32.HDM_SETITEM, index, ref hdi);
		}

		/// <summary>
		/// Without a handle this reports Left. Bit 1 (HDF_RIGHT) is tested before bit 2
		/// (HDF_CENTER), so a format carrying both reads as Right.
		/// </summary>
		internal HorizontalAlignment GetItemAlign(int index) {
			if(!IsHandleCreated) return HorizontalAlignment.Left;
			Win32.HDITEM hdi = new Win32.HDITEM();
			hdi.mask |= Win32.HDI_FORMAT;
			hdi.fmt = 0;
			Win32.SendMessage(Handle, Win32.HDM_GETITEM, index, ref hdi);
			if((hdi.fmt & 1) == 1) return HorizontalAlignment.Right;
			if((hdi.fmt & 2) == 2) return HorizontalAlignment.Center;
			return HorizontalAlignment.Left;
		}

		internal int GetItemWidth(int index) {
			if(!IsHandleCreated) return -1;
			Win32.HDITEM hdi = new Win32.HDITEM();
			hdi.mask |= Win32.HDI_WIDTH;
			hdi.cxy = 0;
			Win32.SendMessage(Handle, Win32.HDM_GETITEM, index, ref hdi);
			return hdi.cxy;
		}

		/// <summary>
		/// Returns the item's current display position (iOrder) among the columns, not its
		/// insertion index; -1 without a handle. The drag notifications compare these values.
		/// </summary>
		internal int GetItemOrder(int index) {
			if(!IsHandleCreated) return -1;
			Win32.HDITEM hdi = new Win32.HDITEM();
			hdi.mask |= Win32.HDI_ORDER;
			hdi.iOrder = index;
			Win32.SendMessage(Handle, Win32.HDM_GETITEM, index, ref hdi);
			return hdi.iOrder;
		}

		/// <summary>
		/// Reads the NMHEADER structure the notification's lParam points to. iButton 0, 1 and 2
		/// become Left, Right and Middle; any other value becomes None. iItem indexes Columns
		/// directly, so an item index outside the managed list throws.
		/// </summary>
		private HeaderControlEventArgs MakeArgs(ref Message m) {
			Win32.NMHEADER nm = (Win32.NMHEADER) m.GetLParam(typeof(Win32.NMHEADER));
			MouseButtons button = MouseButtons.None;
			switch (nm.iButton) 
			{
				case 0: button = MouseButtons.Left; break;
				case 1: button = MouseButtons.Right; break;
				case 2: button = MouseButtons.Middle; break;
			}
			return new HeaderControlEventArgs(nm.iItem, Columns[nm.iItem], button);
		}

		private int GetMessageItemIndex(Message m) {
			Win32.NMHEADER nm = (Win32.NMHEADER) m.GetLParam(typeof(Win32.NMHEADER));
			return nm.iItem;
		}

		/// <summary>
		/// Asks the native control, via HDM_HITTEST, which item lies under a point in client
		/// coordinates; iItem starts at -1 and is returned as left after the call.
		/// </summary>
		public int HitTest(Point pt) 
		{
			Win32api.HDHITTESTINFO info = new Win32api.HDHITTESTINFO();
			info.iItem = -1;
			info.pt_x = pt.X;
			info.pt_y = pt.Y;
			NativeMethods.HitTest(this.Handle, (int)HDMessages.HDM_HITTEST, 0, info);
			return info.iItem;
		}

		public bool HitTestDivider(Point pt) 
		{
			Win32api.HDHITTESTINFO info = new Win32api.HDHITTESTINFO();
			info.iItem = -1;
			info.pt_x = pt.X;
			info.pt_y = pt.Y;
			NativeMethods.HitTest(this.Handle, (int)HDMessages.HDM_HITTEST, 0, info);
			// True only when the flags equal HHT_ONDIVIDER exactly, not when that flag is combined
			// with others.
			return info.flags == (int)HDHHitTestInfoValues.HHT_ONDIVIDER;
		}

		public bool IsMouseOver {
			get { return _isMouseOver; }
		}

		public int HotColumIndex {
			get { return _currentTrackedColumn; }
		}

		/// <summary>
		/// Lays the columns out in display order and accumulates their widths until the requested
		/// column is reached; the height is the full client height. Example: B has width 50 and
		/// display index 0, and A has width 80 and display index 1. For A, pass 0 places B at X=0
		/// and advances to 50, then pass 1 places A at X=50, Width=80 and stops. If col is never
		/// matched, the rectangle of the last placed column is returned.
		/// </summary>
		public Rectangle GetColumnRect(HeaderColumn col)
		{
			RECT rect = new RECT();
			NativeMethods.GetClientRect(this.Handle, ref rect);
			Rectangle result = new Rectangle(0, 0, rect.right-rect.left, rect.bottom-rect.top);
			int offsetX = 0;
			
			for (int i = 0; i < this.Columns.Count; i++)
			{
				foreach (HeaderColumn header in Columns) 
				{
					
					int width = header.Width;
					if (header.DisplayIndex == i)
					{
						result.X = offsetX;
						result.Width = width;
						offsetX += width;
						if (header == col) // found the column, stop counting
						{
							// Pushing i to Count ends the outer loop as soon as the inner break
							// leaves the foreach.
							i = Columns.Count;
							break;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Draws one column's background, image, sort arrow and text. Hot takes precedence over
		/// Selected when choosing the element. When the skin renderer does not paint the item and
		/// no theme is active, the cell is filled with the control colour. Text is inset by 4
		/// pixels on each side, and further adjusted to the themed content rectangle when a theme
		/// is active.
		/// </summary>
		protected virtual void OnDrawColumnHeader(Graphics g, Rectangle bounds, int columnIndex, HeaderColumn header, ListViewItemStates state) 
		{
			VisualStyleElement backElement = VisualStyleElement.Header.Item.Normal;
			
			if ((state & ListViewItemStates.Hot) == ListViewItemStates.Hot) 
			{
				backElement = VisualStyleElement.Header.Item.Hot;
			}
			else if ((state & ListViewItemStates.Selected) == ListViewItemStates.Selected) 
			{
				backElement = VisualStyleElement.Header.Item.Pressed;
			}
			
			if (!SkinRenderer.PaintListViewHeaderItem(g, bounds, backElement)) 
			{
				Rectangle AllButtonRect = bounds;
				AllButtonRect.Width = AllButtonRect.Width - 1;
				if ( !ControlTools.IsThemeActive ) 
					g.FillRectangle(SystemBrushes.Control, AllButtonRect);
			}

			Rectangle textBounds = bounds;
			textBounds.X += 4;
			textBounds.Width -= 8;

			if (ControlTools.IsThemeActive) {
				VisualStyleRenderer r = new VisualStyleRenderer(backElement);
				textBounds = r.GetBackgroundContentRectangle(g, textBounds);
				textBounds.X = textBounds.X - 1;
				textBounds.Width -= 1;
				textBounds.Height -= 1;
			}

			if (ImageList!=null && header.ImageIndex >= 0) 
			{
				// The image is centred vertically, one pixel lower: y = 1 + top + height/2 -
				// imageHeight/2. The text then moves right by the image width plus 8.
				ImageList.Draw(g, textBounds.Left + 4, 1 + textBounds.Top + textBounds.Height / 2 - ImageList.ImageSize.Height / 2, header.ImageIndex);
				textBounds.X = textBounds.X + 8 + ImageList.ImageSize.Width;
				textBounds.Width = textBounds.Width - 8 - ImageList.ImageSize.Width;
			}

			if (header.SortMarker != HeaderSortMarker.None) 
			{
				SizeF size = g.MeasureString(header.Text, Font);
				// The arrow sits 4 pixels after the measured text, but it is pulled back to 20
				// pixels before the text's right edge if it would overrun the column. Example
				// without a theme: for a column spanning 0 to 80, the text area runs from 4 to 76;
				// 60-pixel text gives pos 68, 68+20 > 80, so pos becomes 56.
				int pos = textBounds.Left + (int) size.Width + 4;
				if (pos + 20 > bounds.Right) pos = textBounds.Right - 20;
				
				if (ControlTools.IsAeroThemeActive) 
				{
					// Under Aero, the themed arrow is drawn centred at the top of the column and
					// the text keeps its full width. Otherwise, the arrow is drawn beside the text
					// and the text area loses 20 pixels.
					VisualStyleRenderer r = new VisualStyleRenderer(header.SortMarker == HeaderSortMarker.Up ? VisualStyleElement.Header.SortArrow.SortedUp : VisualStyleElement.Header.SortArrow.SortedDown);
					Rectangle rect = r.GetBackgroundContentRectangle(g, bounds);
					Size sz = r.GetPartSize(g, ThemeSizeType.True);
					rect.X = rect.X + rect.Width / 2 - sz.Width / 2;
					rect.Width = sz.Width;
					rect.Y = 0;
					rect.Height = sz.Height;
					r.DrawBackground(g, rect);
				} 
				else 
				{
					ControlTools.DrawHeaderArrow(g, new Rectangle(pos, textBounds.Top, 20, textBounds.Height), header.SortMarker == HeaderSortMarker.Up ? SortOrder.Ascending : SortOrder.Descending, SystemPens.ControlDark, 5, true);
					textBounds.Width -= 20;
				}
			}
                    
			// Text that does not fit is cut with an ellipsis and is always vertically centred;
			// horizontal placement follows the column's alignment.
			TextFormatFlags format = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
			if (header.Alignement == HorizontalAlignment.Right) format |= TextFormatFlags.Right;
			if (header.Alignement == HorizontalAlignment.Center) format |= TextFormatFlags.HorizontalCenter;
			TextRenderer.DrawText(g, header.Text, Font, textBounds, SkinRenderer.GetControlTextColor(this), format);
		}

		#endregion

		#region WndProc
		protected override void WndProc(ref Message m) 
		{
			// Cursor selection bypasses base.WndProc and goes straight to the native header
			// procedure.
			if(m.Msg == 0x20) // WM_SETCURSOR
			{
				DefWndProc(ref m);
				return;
			}
			else if (m.Msg == Win32api.Win32Msg.WM_MOUSEMOVE) // we need this for HOT!!
			{
				_isMouseOver = true;
				Point pt = new Point(Win32api.Win32Msg.GET_X_LPARAM(m.LParam), Win32api.Win32Msg.GET_Y_LPARAM(m.LParam));
				int newHot = HitTest(pt);
				// Work happens only when the hovered column changes. Leave tracking is requested
				// again each time, because Windows stops delivering WM_MOUSELEAVE after sending it
				// once.
				if (newHot != _currentTrackedColumn ) 
				{
					TRACKMOUSEEVENT tme = new TRACKMOUSEEVENT();
					tme.dwFlags = Win32api.Win32Msg.TME_LEAVE | Win32api.Win32Msg.TME_HOVER;
					tme.hwndTrack = Handle;
					NativeMethods._TrackMouseEvent(tme);
					_currentTrackedColumn = newHot;
					this.Invalidate();	//Update the nasty hot!!
				}
			}
			else if( m.Msg == Win32api.Win32Msg.WM_MOUSELEAVE) 
			{
				_isMouseOver = false;
				if (_currentTrackedColumn > -1)
				{
					_currentTrackedColumn = -1;
					this.Invalidate();	//Update the nasty hot!!
				}
			}

			if (m.Msg == Win32api.Win32Msg.WM_LBUTTONDOWN)
			{
				Point pt = new Point(Win32api.Win32Msg.GET_X_LPARAM(m.LParam), Win32api.Win32Msg.GET_Y_LPARAM(m.LParam));
				// A press on a divider leaves the pressed column unchanged, so resizing does not
				// draw a column as pressed; otherwise the column hovered at the last mouse move
				// becomes the pressed one.
				if(!HitTestDivider(pt))_currentPressedColumn = _currentTrackedColumn;
				_isMouseDown = true;
				this.Invalidate();	//Update the nasty hot!!
			}
			else if( m.Msg == Win32api.Win32Msg.WM_LBUTTONUP) 
			{
				_currentPressedColumn = -1;
				_isMouseDown = false;
				this.Invalidate();	//Update the hot!!
			}
			#region strip flicker hack City
			//Reacquire and nasty flicker strippin hack
			if (m.Msg == (int)WinMsg.WM_ERASEBKGND) 
			{
				// Returning nonzero without calling base reports the background as erased, so
				// nothing is drawn before the buffered WM_PAINT pass.
				m.Result = (System.IntPtr)1;
			} 
			else if (m.Msg == (int)WinMsg.WM_PAINT) 
			{
				// When the skin cannot draw custom headers, painting is left entirely to the
				// native control.
				if (!SkinRenderer.SupportsCustomListViewHeaders()) 
				{
					base.WndProc(ref m);
					return;
				}

				// Sum of all column widths, used to locate the empty strip right of the last
				// column.
				int width = 0;
// Creates a context (gfx) and buffer the grap for you
// all drawing to gr after this call is handled automatically
				using (NativeGraphics gr = new NativeGraphics(this, NativeGraphicsStyle.WmPaint)) 
				{
					Rectangle rect = gr.ClientRect; //Get the size of the parent call area
					Rectangle paintRect = gr.WindowRect; //Immagine of a borderless paint area
					Graphics gfx = gr.CreateBufferedGraphics();

					foreach (HeaderColumn header in Columns) 
					{
						ListViewItemStates state = ListViewItemStates.Default;
						// At design time every column is drawn in the Default state.
						if(!IsDesigning) 
						{
							// Uses the live mouse button state: Hot only when no button is held,
							// and Selected, which overrides Hot, only while the left button holds
							// the pressed column.
							if (IsMouseOver && HotColumIndex == header.Index && MouseButtons == MouseButtons.None) state = ListViewItemStates.Hot;
							if (IsMouseOver && _currentPressedColumn == header.Index && MouseButtons == MouseButtons.Left) state = ListViewItemStates.Selected;
						} 
						OnDrawColumnHeader(gfx, GetColumnRect(header), header.Index, header, state);
						width += header.Width;
					}

					// The area right of the columns is painted as a Normal header item. Example: a
					// 300-pixel window with 190 pixels of columns leaves 110 pixels starting at
					// x+190. The renderer gets that area one pixel wider, and the extra pixel is
					// removed again before the fallback fill.
					paintRect.X = paintRect.X + width;
					paintRect.Width = paintRect.Width - width;

					if (paintRect.Width > 0 && paintRect.Height > 0) 
					{
						paintRect.Width = paintRect.Width + 1;
						if ( !SkinRenderer.PaintListViewHeaderItem(gfx, paintRect, VisualStyleElement.Header.Item.Normal) ) 
						{
							paintRect.Width = paintRect.Width - 1;
							if ( !ControlTools.IsThemeActive ) gfx.FillRectangle(SystemBrushes.Control, paintRect);
						}
					}
					// Copies the buffered drawing to the window in one step.
					gr.RenderBufferedGraphics();
				}
			}
			#endregion
			else 
			{
				// OCM_NOTIFY is the parent's WM_NOTIFY reflected back to this control. The click,
				// double-click and divider double-click cases return without calling base, so the
				// native default handling is not run for them.
				if (m.Msg == Win32.OCM_NOTIFY) 
				{
					Win32.NMHDR hdr = (Win32.NMHDR)m.GetLParam(typeof(Win32.NMHDR));
					switch (hdr.code) 
					{
						case Win32.HDN_ITEMDBLCLICK:
							OnDoubleClick(MakeArgs(ref m));
							return;
						case Win32.HDN_BEGINDRAG:
							// Captured before the native control moves the item, so it holds the
							// display order from before the drag.
							_lastDisplayIndex = GetItemOrder(GetMessageItemIndex(m));
							base.WndProc(ref m);
							return;
						case Win32.HDN_ENDDRAG:
							base.WndProc(ref m);
							_lastIndex = GetMessageItemIndex(m);
							// The native control applies the new order only after this
							// notification has been handled, so the comparison is posted to run
							// after the message returns.
							BeginInvoke(new MethodInvoker(CheckOrderChanged));
							return;
						case Win32.HDN_ITEMCHANGING:
							base.WndProc(ref m);
							// Raised for both HDN_ITEMCHANGING and HDN_ITEMCHANGED, after the
							// native processing, so one resize can raise ColumnWidthChanged more
							// than once.
							OnColumnWidthChanged(MakeArgs(ref m));
							return;
						case Win32.HDN_ITEMCHANGED:
							base.WndProc(ref m);
							OnColumnWidthChanged(MakeArgs(ref m));
							return;
						case Win32.HDN_ENDTRACK:
							base.WndProc(ref m);
							OnEndTrack(EventArgs.Empty);
							return;
						case Win32.HDN_ITEMCLICK:
							OnClick(MakeArgs(ref m));
							return;
						case Win32.HDN_DIVIDERDBLCLICK:
							OnDividerDoubleClick(MakeArgs(ref m));
							return;
						case Win32.HDN_GETDISPINFO:
							base.WndProc(ref m);
							return;
					}
				}
				base.WndProc(ref m);
			}
		}
		#endregion

		#region Private/protected
		/// <summary>
		/// Runs after a drag, through BeginInvoke. It raises DisplayIndexChanged only when the
		/// dragged column's display order differs from the one recorded at HDN_BEGINDRAG, then
		/// resets both fields to -1. Example: a column dragged from order 2 to order 0 compares 0
		/// with 2 and raises the event.
		/// </summary>
		private void CheckOrderChanged() {
			if(_lastIndex<0) return;
			int newDisplayIndex = GetItemOrder(_lastIndex);
			if(newDisplayIndex != _lastDisplayIndex) 
				OnDisplayIndexChanged(new HeaderControlEventArgs(_lastIndex, Columns[_lastIndex], MouseButtons.None));
			_lastIndex = -1;
			_lastDisplayIndex = -1;
		}
		#endregion
		#region class HeaderColumns
		/// <summary>
		/// List of columns that is the source of truth. Every mutator changes innerlist first and
		/// sends the matching native message only while the control has a handle; RebuildColumns
		/// reconciles the native items after handle creation.
		/// </summary>
		public class HeaderColumns : IList<HeaderColumn>, IList {

			/// <summary>
			/// Recomputed on each read as the sum of the columns' Width values.
			/// </summary>
			public int Width 
			{
				get {
					int result = 0;
					foreach (HeaderColumn hc in this) result += hc.Width;
					return result;
				}
			}

			private List<HeaderColumn> innerlist = new List<HeaderColumn>();
			private HeaderControl header;
			public HeaderColumns(HeaderControl control) { header = control; }
                    
			/// <summary>
			/// Deletes native items from the last to the first, so each index stays valid while
			/// deleting, then reinserts every column in list order using its Index and innerWidth.
			/// </summary>
			internal void RebuildColumns() 
			{
				if(!header.IsHandleCreated) return;
				for(int i=Win32.SendMessage(header.Handle, Win32.HDM_GETITEMCOUNT, 0, 0)-1;i>=0;i--) 
					Win32.SendMessage(header.Handle, Win32.HDM_DELETEITEM, i, 0);
                        
				foreach (HeaderColumn col in innerlist)
					header.InsertColumn(col.Index, col.Text, col.Alignement, col.innerWidth, col.ImageIndex, col.SortMarker);
			}

			public int IndexOf(HeaderColumn item) {
				return innerlist.IndexOf(item);
			}

			public void Insert(int index, HeaderColumn item) {
				innerlist.Insert(index, item);
				// The back-reference is set before the native insert; the native position comes
				// from item.Index rather than from the index argument.
				item.header = header;
				if(header.IsHandleCreated) 
					header.InsertColumn(item.Index, item.Text, item.Alignement, item.innerWidth, item.ImageIndex, item.SortMarker);
			}

			public void RemoveAt(int index) {
				// The column's Index is read before removal, and that value is the native item
				// that gets deleted.
				int newIndex = this[index].Index;
				innerlist.RemoveAt(index);
				if(header.IsHandleCreated)
					Win32.SendMessage(header.Handle, Win32.HDM_DELETEITEM, newIndex, 0);
			}

			public HeaderColumn this[int index] {
				get { return innerlist[index]; }
				// The setter replaces only the managed entry; no native message is sent and no
				// back-reference is set.
				set { innerlist[index] = value; }
			}

			public void Add(HeaderColumn item) {
				innerlist.Add(item);
				item.header = header;
                
				if(header.IsHandleCreated) 
					header.InsertColumn(item.Index, item.Text, item.Alignement, item.innerWidth, item.ImageIndex, item.SortMarker);
			}

			public void Clear() {
				innerlist.Clear();
				if(header.IsHandleCreated) 
					for(int i=Win32.SendMessage(header.Handle, Win32.HDM_GETITEMCOUNT, 0, 0)-1;i>=0;i--) 
						Win32.SendMessage(header.Handle, Win32.HDM_DELETEITEM, i, 0);
			}

			public bool Contains(HeaderColumn item) {
				return innerlist.Contains(item);
			}

			public void CopyTo(HeaderColumn[] array, int arrayIndex) {
				innerlist.CopyTo(array, arrayIndex);
			}

			public int Count {
				get { return innerlist.Count; }
			}

			public bool IsReadOnly {
				get { return false; }
			}

			public bool Remove(HeaderColumn item) {
				// Index is captured before the list drops the item; the native delete happens only
				// if the item was actually in the list.
				int index = item.Index;
				if(innerlist.Remove(item)) 
				{
					if(header.IsHandleCreated)
						Win32.SendMessage(header.Handle, Win32.HDM_DELETEITEM, index, 0);
					return true;
				}
				return false;
			}

			public IEnumerator<HeaderColumn> GetEnumerator() {
				return innerlist.GetEnumerator();
			}

			#region IEnumerable Members
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return innerlist.GetEnumerator();
			}
			#endregion
			#region IList Members
			int IList.Add(object value) {
				Add(value as HeaderColumn);
				// Reports Count - 1 as the new position, which matches Add appending at the end.
				return Count - 1;
			}
			void IList.Clear() {
				Clear();
			}
			bool IList.Contains(object value) {
				return Contains(value as HeaderColumn);
			}
			int IList.IndexOf(object value) {
				return innerlist.IndexOf(value as HeaderColumn);
			}
			void IList.Insert(int index, object value) {
				Insert(index, value as HeaderColumn);
			}
			bool IList.IsFixedSize {
				get { return false; }
			}
			bool IList.IsReadOnly {
				get { return false; }
			}
			void IList.Remove(object value) {
				Remove(value as HeaderColumn);
			}
			void IList.RemoveAt(int index) {
				RemoveAt(index);
			}
			object IList.this[int index] {
				get {
					return innerlist[index];
				}
				set {
					innerlist[index] = value as HeaderColumn;
				}
			}
			#endregion
			#region ICollection Members
			void ICollection.CopyTo(Array array, int index) {
				((ICollection)innerlist).CopyTo(array, index);
			}
			int ICollection.Count {
				get { return innerlist.Count; }
			}
			bool ICollection.IsSynchronized {
				get { return ((ICollection)innerlist).IsSynchronized; }
			}
			object ICollection.SyncRoot {
				get { return ((ICollection)innerlist).SyncRoot; }
			}
			#endregion

		}
		#endregion

		#region class Win32
		/// <summary>
		/// Constants and P/Invoke signatures for the header control. Notification codes are
		/// negative offsets from HDN_FIRST (-300); message codes are positive offsets from
		/// HDM_FIRST.
		/// </summary>
		public class Win32 {
			public const int WM_NOTIFY = 0x4E;
			public const int WM_USER = 0x400;
			public const int OCM__BASE = 0x2000;
			/// <summary>
			/// 0x2000 + 0x4E = 0x204E, the reflected form of WM_NOTIFY that WndProc receives.
			/// </summary>
			public const int OCM_NOTIFY = OCM__BASE + WM_NOTIFY;
			public const int WS_CHILD = 0x40000000;
			public const int WS_VISIBLE = 0x10000000;
			public const int GWL_WNDPROC = (-4);
			public const int GWL_HINSTANCE = (-6);
			public const int GWL_HWNDPARENT = (-8);
			public const int GWL_STYLE = (-16);
			public const int GWL_EXSTYLE = (-20);
			public const int GWL_USERDATA = (-21);
			public const int GWL_ID = (-12);
			public const string WC_HEADER = "SysHeader32";
			public const int HDM_FIRST = 0x1200;
			public const int HDM_INSERTITEM = HDM_FIRST + 10;
			public const int HDM_DELETEITEM = HDM_FIRST + 2;
			public const int HDM_GETITEMCOUNT = HDM_FIRST + 0;
			public const int HDM_SETITEM = HDM_FIRST + 12;
			public const int HDM_GETITEM = HDM_FIRST + 11;
			public const int HDM_SETIMAGELIST = HDM_FIRST + 8;
			public const int HDI_WIDTH = 0x0001;
			/// <summary>
			/// Same bit as HDI_WIDTH, because cxy holds either width or height.
			/// </summary>
			public const int HDI_HEIGHT = HDI_WIDTH;
			public const int HDI_TEXT = 0x0002;
			public const int HDI_FORMAT = 0x0004;
			public const int HDI_LPARAM = 0x0008;
			public const int HDI_BITMAP = 0x0010;
			public const int HDI_IMAGE = 0x0020;
			public const int HDI_DI_SETITEM = 0x0040;
			public const int HDI_ORDER = 0x0080;
			public const int HDI_FILTER = 0x0100;
			public const int HDF_LEFT = 0x0000;
			public const int HDF_RIGHT = 0x0001;
			public const int HDF_CENTER = 0x0002;
			public const int HDF_JUSTIFYMASK = 0x0003;
			public const int HDF_RTLREADING = 0x0004;
			public const int HDF_OWNERDRAW = 0x8000;
			public const int HDF_STRING = 0x4000;
			public const int HDF_BITMAP = 0x2000;
			public const int HDF_BITMAP_ON_RIGHT = 0x1000;
			public const int HDF_IMAGE = 0x0800;
			public const int HDF_SORTUP = 0x0400;
			public const int HDF_SORTDOWN = 0x0200;
			public const int HDS_HORZ = 0x0000;
			public const int HDS_BUTTONS = 0x0002;
			public const int HDS_HOTTRACK = 0x0004;
			public const int HDS_HIDDEN = 0x0008;
			public const int HDS_DRAGDROP = 0x0040;
			public const int HDS_FULLDRAG = 0x0080;
			public const int HDS_FILTERBAR = 0x0100;
			public const int HDS_FLAT = 0x0200;
			public const int HDN_FIRST = -300;
			public const int HDN_ITEMCHANGING = HDN_FIRST-20;
			public const int HDN_ITEMCHANGED = HDN_FIRST-21;
			public const int HDN_ITEMCLICK = HDN_FIRST-22;
			public const int HDN_ITEMDBLCLICK = HDN_FIRST-23;
			public const int HDN_DIVIDERDBLCLICK = HDN_FIRST-25;
			public const int HDN_BEGINTRACK = HDN_FIRST-26;
			public const int HDN_ENDTRACK = HDN_FIRST-27;
			public const int HDN_TRACK = HDN_FIRST-28;
			public const int HDN_GETDISPINFO = HDN_FIRST-29;
			public const int HDN_BEGINDRAG = HDN_FIRST-10;
			public const int HDN_ENDDRAG = HDN_FIRST-11;
			public const int HDN_FILTERCHANGE = HDN_FIRST-12;
			public const int HDN_FILTERBTNCLICK = HDN_FIRST-13;
			#region unsafe public struct NMHDR
			public struct NMHDR 
			{
				public System.IntPtr hwndFrom;
				public System.IntPtr idFrom;
				public int code;
			}
			#endregion
			#region unsafe public struct NMHEADER
			/// <summary>
			/// NMHEADER must keep the native field order, because MakeArgs reads it straight from
			/// lParam.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
			public struct NMHEADER 
			{
				public NMHDR hdr;
				public int iItem;
				public int iButton;
				public System.IntPtr pitem;
			}
			#endregion
			[DllImport("user32.dll", EntryPoint = "SendMessage")]
			public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam); 
			[DllImport("user32.dll", EntryPoint = "GetWindowLong")]
			public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
			[DllImport("user32.dll", EntryPoint = "SetWindowLong")]
			public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong) ;
			/// <summary>
			/// The ref HDITEM overload lets HDM_GETITEM fill the structure in place, which the
			/// read-modify-write helpers rely on.
			/// </summary>
			[DllImport("user32.dll", EntryPoint = "SendMessage")]
			public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref HDITEM hdi); 

			#region unsafe public struct HDITEM
			/// <summary>
			/// Sequential layout with CharSet.Auto must match the native HDITEM field order,
			/// because the whole structure is marshalled by reference in SendMessage.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
			public struct HDITEM
			{
				public int mask; //uint 
				public int cxy;
				[MarshalAs(UnmanagedType.LPTStr)] public string pszText;
				public System.IntPtr hbm;
				public int cchTextMax;
				public int fmt; //uint
				public int lParam;
				public int iImage;
				public int iOrder;
				//Available only for targeted platforms that are Windows XP and later versions of Windows.
				public int type; //UINT
				public System.IntPtr pvFilter;
			}
			#endregion

			public Win32() 
			{
			}
		}
		#endregion
	}
	#endregion
}

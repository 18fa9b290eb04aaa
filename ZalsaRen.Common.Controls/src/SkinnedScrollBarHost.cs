/*
 * Draws skinned vertical and horizontal scroll bars in the nonclient area of a registered
 * control's window and turns mouse input on them into scroll messages. Register hooks the
 * control's handle events. Each new handle gets a host, kept in a static table, that subclasses
 * the window through NativeWindow and owns one SkinScrollBar per direction. WndProc runs the
 * default window procedure, often inside a RgnFree guard that hides or clips the window, and then
 * repaints the bars itself so they are drawn last. SkinScrollBar recomputes all geometry from
 * window styles, rectangles and SCROLLINFO on every call, and keeps only hover, pressed-part and
 * thumb-drag state between messages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Security.Permissions;

using ZalsaRen.Common.Controls.Win32api;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// There is one instance per live handle of a registered control. While the renderer reports no
	/// support for custom borders, every message goes straight to the default procedure and nothing
	/// is skinned.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
	internal class SkinnedScrollBarHost : NativeWindow, ISkinable, IWin32Window
	{
		private const int HDN_FIRST = -300;
		private const int HDN_ITEMCHANGINGW = -320;
		private const int HDN_ITEMCHANGEDW = -321;
		private const int HDN_ITEMCLICKW = -322;
		private const int WM_ERASEBKGND = 0x0014;
		private const int WM_SHOWWINDOW = 0x0018;
		private const int WM_NCACTIVATE = 0x0086;
		private const int WM_NCLBUTTONDBLCLK = 0x00A3;
		private const int WM_CHAR = 0x0102;
		private const int WM_TIMER = 0x0113;
		private const int WM_MOUSEWHEEL = 0x020A;
		private const int WM_CAPTURECHANGED = 0x0215;
		private const int LVM_GETHEADER = 0x101F;
		private const int LVM_SETCOLUMNW = 0x1060;
		private const int SB_THUMBPOSITION = 4;
		private const int TME_LEAVE = 0x0002;
		private const int TME_NONCLIENT = 0x0010;

		private string _cssClass = string.Empty;
		/// <summary>
		/// Maps each registered control to the host on its current handle. OnHandleCreated adds or
		/// replaces the entry and OnHandleDestroyed releases and removes it, so a recreated handle
		/// gets a fresh host.
		/// </summary>
		private static System.Collections.Hashtable _hosts = new System.Collections.Hashtable();
		/// <summary>
		/// Only hooks the handle events, so no host exists until the control's next HandleCreated;
		/// a control whose handle already exists gets nothing until that handle is recreated. A
		/// control that is not ISkinable triggers a debug assertion and is otherwise ignored.
		/// </summary>
		public static void Register(Control control)
		{
			ISkinable skinnable = (control as ISkinable);
			if(skinnable != null)
			{
				control.HandleCreated += new EventHandler(OnHandleCreated);
				control.HandleDestroyed += new EventHandler(OnHandleDestroyed);
			}
			else
				Debug.Assert(false, "Registered control should implement ISkinable");
		}

		private static void OnHandleDestroyed(object sender, EventArgs e)
		{
			Control c = sender as Control;
			if(c != null)
			{
				SkinnedScrollBarHost host = _hosts[c] as SkinnedScrollBarHost;
				if(host != null)
				{
					host.ReleaseHandle();
					_hosts.Remove(c);
				}
			}
		}

		/// <summary>
		/// The control serves both as the window and as the skin, so both bars read their renderer
		/// from the control itself.
		/// </summary>
		private static void OnHandleCreated(object sender, EventArgs e)
		{
			Control c = sender as Control;
			ISkinable skinnable = sender as ISkinable;
			if(c != null && skinnable != null)
			{
				SkinnedScrollBarHost host = new SkinnedScrollBarHost(c, skinnable);
				_hosts[c] = host;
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
				}
			}
		}
		/// <summary>
		/// Both the host and each bar delegate to the same skinnable control, so all three share
		/// one renderer.
		/// </summary>
		public SystemSkinRenderer SkinRenderer
		{
			get { return skin.SkinRenderer; }
			set { skin.SkinRenderer = value; }
		}

		/// <summary>
		/// Only the first WM_PAINT also repaints the bars; later WM_PAINT messages fall through to
		/// the default procedure.
		/// </summary>
		private bool _isFirstPaint = true;
		private bool _inWindowPosChanged = false; // fix some problems with flicking
		private bool _inSetColumn = false;
		public enum ScrollBarHitTest
		{
			None
			, TopButton
			, BottomButton
			, Thumb
			, PageUp
			, PageDown
		}

		private System.Windows.Forms.IWin32Window c;
		private ISkinable skin;
		private SkinScrollBar vScroll;
		private SkinScrollBar hScroll;

		private class SkinScrollBar : ISkinable, IWin32Window
		{
			private ISkinable skin;
			private System.Windows.Forms.IWin32Window control;
			private ScrollBarSource sbs;
			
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
					}
				}
			}
			public SystemSkinRenderer SkinRenderer
			{
				get { return skin.SkinRenderer; }
				set { skin.SkinRenderer = value; }
			}
			public void ReleaseHandle()
			{
				if (timer != null)
				{
					timer.Dispose();
					timer = null;
				}
			}

			private string _cssClass = string.Empty;
			/// <summary>
			/// Drives auto-repeat while a button or the track is held: 300 ms before the first
			/// repeat, then 50 ms between repeats.
			/// </summary>
			private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			/// <summary>
			/// Holds the offset from the thumb's top-left corner to the grab point, so the thumb
			/// keeps that point under the pointer while dragging.
			/// </summary>
			private System.Drawing.Point ptDif = new System.Drawing.Point(0,0);
			private bool _captureScroll = false;
			private bool _fillerHot = false;
			private bool _topHot = false;
			private bool _bottomHot = false;
			private bool _mouseOver = false;
			private int _minHeight = 15;
			/// <summary>
			/// Holds the part pressed by the left button. It is never Thumb, because thumb drags
			/// use _captureScroll instead.
			/// </summary>
			private ScrollBarHitTest _state = SkinnedScrollBarHost.ScrollBarHitTest.None;
			public SkinScrollBar(ScrollBarSource source, System.Windows.Forms.IWin32Window control, ISkinable skin)
			{
				timer.Stop();
				timer.Interval = 300;
				timer.Tick += new EventHandler(OnTimerTick);

				this.skin = skin;
				this.control = control;
				sbs = source;
			}
			/// <summary>
			/// Clears every hover flag and reports whether any was set, so a nonclient leave
			/// repaints only when the look changes.
			/// </summary>
			public bool ResetHotState()
			{
				bool b = (_fillerHot || _topHot || _bottomHot || _mouseOver);
				_fillerHot = false;
				_topHot = false;
				_bottomHot = false;
				_mouseOver = false;
				return b;
			}
			/// <summary>
			/// The thumb's would-be leading edge (pointer minus grab offset) is measured from the
			/// start of the track and scaled by the largest position over the free track length.
			/// Example: a 200 px track, a 40 px thumb, nMax 99 and nPage 20 give range 80; an edge
			/// 80 px down gives round(80*80/160) = 40. With byPixelOffset, the change from nPos is
			/// turned into pixels instead: with nPos 30 that is (40-30)*200/20 = 100.
			/// </summary>
			public int TrackScroll(Point pt, bool byPixelOffset)
			{
				// Without a drag, ListView hosts get 0 and other controls get -1. In Scroll, 0 is
				// no offset on the ListViewEx path and a negative value is skipped on the position
				// path.
				if(!IsCapturingScroll && control is ListView)
					return 0;

				if(!IsCapturingScroll)
					return -1;

				Rectangle content = ContentBounds;
				if(content.Width == 0 || content.Height == 0)
					return 0;
				pt.X = pt.X - ptDif.X;
				pt.Y = pt.Y - ptDif.Y;
				SCROLLINFO si = GetScrollInfo();
				// On the vertical bar, an edge still at the thumb top means no movement: 0 as an
				// offset, or the current position.
				if(sbs ==  ScrollBarSource.SB_VERT && pt.Y ==  ThumbBounds.Top )
				{
					if(byPixelOffset)
						return 0;
					else
						return si.nPos;
				}
				int cSize = ContentBounds.Height;
				if(sbs ==  ScrollBarSource.SB_HORZ )
					cSize = ContentBounds.Width;
				int thumbSize = ThumbBounds.Height;
				if(sbs ==  ScrollBarSource.SB_HORZ )
					thumbSize = ThumbBounds.Width;
				
				int iLength = pt.Y - content.Top;
				if(sbs ==  ScrollBarSource.SB_HORZ )
					iLength = pt.X - content.Left;
				

				int iPos = (int)Math.Round((float)(iLength * (si.nMax -  si.nPage + 1)) / (float)(cSize - thumbSize));

				int sizeSB = ContentBounds.Height;
				if(sbs ==  ScrollBarSource.SB_HORZ )
					sizeSB = ContentBounds.Width;

				// Only the absolute result is capped at the largest position; a pixel offset is
				// not capped.
				if(iPos < si.nMin)
					iPos = si.nMin;
				if(!byPixelOffset)
				{
					if(iPos > (si.nMax - si.nPage + 1))
						return (si.nMax - si.nPage + 1);
					else
						return iPos;
				}
				else
				{
					iPos = iPos - si.nPos;
					if(si.nPage > 0)
					{
						iPos = (int)Math.Round((float)(iPos * (sizeSB)) / (float)si.nPage);
					}
					return iPos;
				}
			}
			public bool IsCapturingScroll
			{
				get { return _captureScroll; }
			}
			/// <summary>
			/// Example: a press at (90, 75) on a thumb whose top-left is (81, 60) stores an offset
			/// of (9, 15).
			/// </summary>
			public void CaptureScroll(Point pt)
			{
				_captureScroll = true;
				Point ptMouse = this.ThumbBounds.Location;
				ptDif = new Point(pt.X - ptMouse.X, pt.Y - ptMouse.Y);
			}
			public void ReleaseCapture()
			{
				_captureScroll = false;
			}

			public bool IsPagerHot
			{
				get { return _fillerHot; }
				set { _fillerHot = value; }
			}
			public bool IsTopButtonHot
			{
				get { return _topHot; }
				set { _topHot = value; }
			}
			public bool IsBottomButtonHot
			{
				get { return _bottomHot; }
				set { _bottomHot = value; }
			}
			public bool IsMouseOver
			{
				get { return _mouseOver; }
				set { _mouseOver = value; }
			}
			/// <summary>
			/// Returns true only when the pointer enters or leaves this bar, so the caller repaints
			/// once per change. A hidden bar never counts as containing the pointer.
			/// </summary>
			public bool ProcessNcMouseMove(Point pt)
			{
				if(this.Visible && this.Bounds.Contains(pt))
				{
					if(!IsMouseOver)
					{
						IsMouseOver = true;
						return true;
					}
				}
				else if(IsMouseOver)
				{
					IsMouseOver = false;
					return true;
				}
				return false;
			}
			/// <summary>
			/// Returns whether any hover flag flipped. While any part is held, the thumb is never
			/// hot, and while one button is held, the other cannot become hot.
			/// </summary>
			public bool ProcessMouseMove(Point pt)
			{
                
				bool uiUpdate = false;
				bool visible = this.Visible;
				bool isHot = (_state == ScrollBarHitTest.None && visible && this.ThumbBounds.Contains(pt));
				if (IsPagerHot != isHot)
				{
					IsPagerHot = isHot;
					uiUpdate = true;
				}
				isHot = (_state != ScrollBarHitTest.BottomButton && visible && this.TopButtonBounds.Contains(pt));
				if (IsTopButtonHot != isHot)
				{
					IsTopButtonHot = isHot;
					uiUpdate = true;
				}

				isHot = (_state != ScrollBarHitTest.TopButton && visible && this.BottomButtonBounds.Contains(pt));
				if (IsBottomButtonHot != isHot)
				{
					IsBottomButtonHot = isHot;
					uiUpdate = true;
				}
                return uiUpdate;
			}
			public bool Visible
			{
				get
				{
					WindowStyle ws = NativeMethods.GetWindowStyle(this);
					if(sbs == ScrollBarSource.SB_HORZ)
						return (ws & WindowStyle.WS_HSCROLL) == WindowStyle.WS_HSCROLL;
					else
						return (ws & WindowStyle.WS_VSCROLL) == WindowStyle.WS_VSCROLL;
				}
			}
			/// <summary>
			/// A client edge wins over a plain border. Bounds turns these into a 2 px inset for
			/// Fixed3D and 1 px for FixedSingle.
			/// </summary>
			private BorderStyle BorderStyle
			{
				get
				{
					Win32api.WindowStyleEx exStyle = NativeMethods.GetWindowStyleEx(this);
					if((exStyle & WindowStyleEx.WS_EX_CLIENTEDGE) == WindowStyleEx.WS_EX_CLIENTEDGE)
						return BorderStyle.Fixed3D;
					Win32api.WindowStyle style = NativeMethods.GetWindowStyle(this);
					if((style & WindowStyle.WS_BORDER) == WindowStyle.WS_BORDER)
						return BorderStyle.FixedSingle;
					return BorderStyle.None;
				}
			}
			/// <summary>
			/// Starts from a window-sized rectangle, inset by the border, and keeps only the strip
			/// beyond the client area. Example: a 100 x 80 window with a 3D border and a 79 x 76
			/// client area gives a vertical bar from x 81 to 98 and y 2 to 78. Neither bar's strip
			/// covers the corner square.
			/// </summary>
			public Rectangle Bounds
			{
				get
				{
					int bv = 0;
					Rectangle rcClient = NativeMethods.GetWindowRect(this);
					CRect rcallBounds = (CRect)new Rectangle(0, 0, rcClient.Width, rcClient.Height);
					if(this.BorderStyle == BorderStyle.Fixed3D)
						bv = 2;
					else if(this.BorderStyle == BorderStyle.FixedSingle)
						bv = 1;
					if(bv!=0)
						rcallBounds.InflateRect(-bv, -bv);
					Rectangle rc = NativeMethods.GetClientRect(this);
					if(sbs ==  ScrollBarSource.SB_VERT)
					{
						rcallBounds.left = rc.Right + bv;
						rcallBounds.bottom = rc.Bottom + bv ;
					}
					else
					{					
						rcallBounds.top = rc.Bottom + bv;
						rcallBounds.right = rc.Right + bv;
					}

					return (Rectangle)rcallBounds;
				}
			}
			public Rectangle TopButtonBounds
			{
				get
				{
					CRect rcRet = (CRect)Bounds;
					if(sbs ==  ScrollBarSource.SB_VERT)
						rcRet.bottom = rcRet.top + SystemInformation.VerticalScrollBarWidth;
					else
						rcRet.right = rcRet.left + SystemInformation.VerticalScrollBarWidth;
					return (Rectangle)rcRet;
				}
			}
			public Rectangle BottomButtonBounds
			{
				get
				{
					CRect rcRet = (CRect)Bounds;
					if(sbs == ScrollBarSource.SB_VERT)
						rcRet.top = rcRet.bottom - SystemInformation.VerticalScrollBarWidth;
					else
						rcRet.left = rcRet.right - SystemInformation.VerticalScrollBarWidth;
					return (Rectangle)rcRet;
				}
			}
			public Rectangle ContentBounds
			{
				get
				{
					CRect rcRet = (CRect)Bounds;
					CRect topRc = (CRect)TopButtonBounds;
					CRect bottomRc = (CRect)BottomButtonBounds;
					if(sbs ==  ScrollBarSource.SB_VERT)
					{
						rcRet.top = topRc.bottom;
						rcRet.bottom = bottomRc.top;
					}
					else
					{
						rcRet.left = topRc.right;
						rcRet.right = bottomRc.left;
					}
					return (Rectangle)rcRet;
				}
			}
			/// <summary>
			/// Example: with nMax 99, a page of 100 disables hit testing and stops thumb and button
			/// painting.
			/// </summary>
			public bool Enabled
			{
				get
				{
					SCROLLINFO si = GetScrollInfo();
					return (si.nPage <= si.nMax);
				}
			}
			public SCROLLINFO GetScrollInfo()
			{
				SCROLLINFO si = new Win32api.SCROLLINFO();
				si.cbSize = Marshal.SizeOf(si);
				si.fMask = SCROLLINFO.SIF_ALL;
                NativeMethods.GetScrollInfo(control.Handle, this.sbs, ref si);
				return si;
			}
			public bool WmButtonUp()
			{
				if(_state != SkinnedScrollBarHost.ScrollBarHitTest.None)
				{
					timer.Stop();
					this._state = SkinnedScrollBarHost.ScrollBarHitTest.None;
					return true;
				}
				return false;
			}
			public bool IsCapturingButtons
			{
				get
				{
					return _state != SkinnedScrollBarHost.ScrollBarHitTest.None;
				}
			}
			/// <summary>
			/// Called on each move while a part is held. Auto-repeat pauses while the pointer is
			/// off the held part and resumes when it returns. The return value tells the host
			/// whether to repaint.
			/// </summary>
			public bool UpdateButtonCapture()
			{
				timer.Stop();

				Point pt = Control.MousePosition;
				pt = NativeMethods.ScreenToClient(this, pt);
				SkinnedScrollBarHost.ScrollBarHitTest state = this.HitTest(pt);
				if(state == _state)
				{
					timer.Start();
					return true;
				}
				return false;
			}
			/// <summary>
			/// Each tick runs the action again only if the pointer is still over the held part.
			/// ExecuteButtonHit restarts the timer, so repeating stops once the pointer moves off.
			/// </summary>
			private void OnTimerTick(object sender, EventArgs e)
			{
				timer.Stop();
				this.timer.Interval = 50;
				Point pt = Control.MousePosition;
				pt = NativeMethods.ScreenToClient(this, pt);
				SkinnedScrollBarHost.ScrollBarHitTest curState = this.HitTest(pt);
				if (curState == _state)
					this.ExecuteButtonHit(curState);
			}
			/// <summary>
			/// Any earlier drag is dropped first. A thumb press starts a drag; a button or track
			/// press scrolls once and arms the 300 ms repeat delay. Returning true makes the host
			/// capture the mouse.
			/// </summary>
			public bool WmButtonClick(Point pt)
			{
				ReleaseCapture();
				SkinnedScrollBarHost.ScrollBarHitTest state = this.HitTest(pt);
				if(state == SkinnedScrollBarHost.ScrollBarHitTest.Thumb)
				{
					CaptureScroll(pt);
					return true;
				}
				this.timer.Interval = 300;
				ScrollBarHitTest curState = ExecuteButtonHit(state);
				if(curState != ScrollBarHitTest.None)
					_state = curState;
				return curState != ScrollBarHitTest.None;
			}
			/// <summary>
			/// Sends the control one scroll message whose low word is 0 to 3, one value per button
			/// and page region, then restarts the timer. At their limits the buttons send nothing,
			/// yet they still return their part, so the press stays recorded.
			/// </summary>
			private ScrollBarHitTest ExecuteButtonHit(ScrollBarHitTest ht)
			{
				timer.Stop();
				int msg = (int)WindowsMessages.WM_VSCROLL;
				if(this.sbs == ScrollBarSource.SB_HORZ)
					msg = (int)WindowsMessages.WM_HSCROLL;
				SCROLLINFO si = GetScrollInfo();
				switch(ht)
				{
					case SkinnedScrollBarHost.ScrollBarHitTest.TopButton:
					{
						if(si.nPos > 0)
						{
							NativeMethods.SendMessage(Handle, msg, SkinnedScrollBarHost.MakeLong(0, 0), 0);
							timer.Start();
						}
						return ht;
					}
					case SkinnedScrollBarHost.ScrollBarHitTest.BottomButton:
					{
						// Example: with nMax 99 and nPage 20, the bottom button stops once nPos
						// reaches 80.
						if(si.nPos + si.nPage <= si.nMax)
						{
							NativeMethods.SendMessage(Handle, msg, SkinnedScrollBarHost.MakeLong(1, 0), 0);
							timer.Start();
						}
						return ht;
					}
					case SkinnedScrollBarHost.ScrollBarHitTest.PageUp:
					{
						NativeMethods.SendMessage(Handle, msg, SkinnedScrollBarHost.MakeLong(2, 0), 0);
						timer.Start();
						return ht;
					}
					case SkinnedScrollBarHost.ScrollBarHitTest.PageDown:
					{
						NativeMethods.SendMessage(Handle, msg, SkinnedScrollBarHost.MakeLong(3, 0), 0);
						timer.Start();
						return ht;
					}
				}
				return SkinnedScrollBarHost.ScrollBarHitTest.None;
			}
			/// <summary>
			/// Tests in a fixed order: disabled, hidden or outside gives None, then the two
			/// buttons, then the thumb, and last the track before or after the thumb's edges.
			/// </summary>
			public SkinnedScrollBarHost.ScrollBarHitTest HitTest(Point pt)
			{
				if(!Enabled || !Visible)
					return SkinnedScrollBarHost.ScrollBarHitTest.None;
				if(!Bounds.Contains(pt))
					return SkinnedScrollBarHost.ScrollBarHitTest.None;
				if(this.TopButtonBounds.Contains(pt))
					return SkinnedScrollBarHost.ScrollBarHitTest.TopButton;
				if(this.BottomButtonBounds.Contains(pt))
					return SkinnedScrollBarHost.ScrollBarHitTest.BottomButton;
				if(this.ThumbBounds.Contains(pt))
					return SkinnedScrollBarHost.ScrollBarHitTest.Thumb;
				if(sbs == ScrollBarSource.SB_VERT)
				{
					if(pt.Y <= this.ThumbBounds.Top)
						return SkinnedScrollBarHost.ScrollBarHitTest.PageUp;
					if(pt.Y >= this.ThumbBounds.Bottom)
						return SkinnedScrollBarHost.ScrollBarHitTest.PageDown;
				}
				else
				{
					if(pt.X <= this.ThumbBounds.Left)
						return SkinnedScrollBarHost.ScrollBarHitTest.PageUp;
					if(pt.X >= this.ThumbBounds.Right)
						return SkinnedScrollBarHost.ScrollBarHitTest.PageDown;
				}
				return SkinnedScrollBarHost.ScrollBarHitTest.None;
			}
			/// <summary>
			/// Thumb length is the track length times nPage over nMax + 1, with _minHeight as the
			/// floor. Its offset is the free length times nPos over the largest position. Example:
			/// a 200 px track with nMax 99, nPage 20 and nPos 40 gives size 40 and offset
			/// (200-40)*40/80 = 80. When nMax is 0 or less, the whole track is returned.
			/// </summary>
			public Rectangle ThumbBounds
			{
				get
				{
					CRect rcRet = (CRect)ContentBounds;
					SCROLLINFO si = GetScrollInfo();
					if(si.nMax > 0)
					{
						int iHeight = rcRet.Height();
						if(sbs == ScrollBarSource.SB_HORZ)
							iHeight = rcRet.Width();
						int size = (iHeight * si.nPage ) / (si.nMax + 1);
						if(size < _minHeight)
							size = _minHeight;

						int ox = 0;
						if(si.nMax - si.nPage + 1 > 0)
							ox = ((iHeight - size) * si.nPos) / (si.nMax - si.nPage + 1);
						if(sbs == ScrollBarSource.SB_VERT)
						{
							rcRet.top = rcRet.top + ox;
							rcRet.bottom = rcRet.top + size;
							if(rcRet.bottom > this.BottomButtonBounds.Top)
								rcRet.bottom = BottomButtonBounds.Top;
						}
						else
						{
							rcRet.left = rcRet.left + ox;
							rcRet.right = rcRet.left + size;
							if(rcRet.right > this.BottomButtonBounds.Left)
								rcRet.right = BottomButtonBounds.Left;
						}
					}
					return (Rectangle)rcRet;
				}
			}
			/// <summary>
			/// The thumb is Selected during a drag and HotLight when hovered. A button is Selected
			/// when it is both held and hovered, HotLight when either, None while the pointer is
			/// over the bar or a drag runs, and Inactive otherwise.
			/// </summary>
			public void Paint(System.Drawing.Graphics g)
			{
				if(!Visible)
					return;
				Rectangle bounds = Bounds;
				this.SkinRenderer.PaintScollBar(skin, new PaintScrollBarArgs(g, bounds, sbs == ScrollBarSource.SB_HORZ, ScrollBarPart.Background, System.Windows.Forms.DrawItemState.None));
				SCROLLINFO si = GetScrollInfo();
				if(!(si.nPage > si.nMax))
				{
					Rectangle thumb = ThumbBounds;
					Rectangle topBtn = TopButtonBounds;
					Rectangle bottomBtn = BottomButtonBounds;
					if(si.nMax > 0)
					{
						SkinRenderer.PaintScollBar(skin, new PaintScrollBarArgs(g, thumb, sbs == ScrollBarSource.SB_HORZ, ScrollBarPart.Thumb, (_captureScroll ? System.Windows.Forms.DrawItemState.Selected : (_fillerHot ? System.Windows.Forms.DrawItemState.HotLight : System.Windows.Forms.DrawItemState.None))));
					}

					SkinRenderer.PaintScollBar(skin, new PaintScrollBarArgs(g, topBtn, sbs == ScrollBarSource.SB_HORZ, ScrollBarPart.TopButton, ((IsTopButtonHot && _state == SkinnedScrollBarHost.ScrollBarHitTest.TopButton) ? System.Windows.Forms.DrawItemState.Selected : (IsTopButtonHot || _state == SkinnedScrollBarHost.ScrollBarHitTest.TopButton)? System.Windows.Forms.DrawItemState.HotLight : ((IsMouseOver || _captureScroll)? System.Windows.Forms.DrawItemState.None : System.Windows.Forms.DrawItemState.Inactive))));
					SkinRenderer.PaintScollBar(skin, new PaintScrollBarArgs(g, bottomBtn, sbs == ScrollBarSource.SB_HORZ, ScrollBarPart.BottomButton, ((IsBottomButtonHot && _state == SkinnedScrollBarHost.ScrollBarHitTest.BottomButton) ? System.Windows.Forms.DrawItemState.Selected : (IsBottomButtonHot || _state == SkinnedScrollBarHost.ScrollBarHitTest.BottomButton)? System.Windows.Forms.DrawItemState.HotLight : ((IsMouseOver || _captureScroll)? System.Windows.Forms.DrawItemState.None : System.Windows.Forms.DrawItemState.Inactive))));
				}
			}
			public IntPtr Handle
			{
				get { return control.Handle; }
			}
		}

		public override void ReleaseHandle()
		{
			base.ReleaseHandle();
			if(vScroll != null)
				vScroll.ReleaseCapture();
			if(hScroll != null)
				hScroll.ReleaseCapture();
			this.vScroll = null;
			this.hScroll = null;
		}
		private void SetRedraw(bool bSet)
		{
			Win32api.NativeMethods.SendMessage(Handle, 0x000B, bSet ? 0x0001:0x0000, 0x0000);
		}
		/// <summary>
		/// A guard for using blocks around the default procedure. In the default mode it clears
		/// WS_VISIBLE, then restores it on dispose and redraws the window and its children if
		/// AutoInvalidate is set. In region mode it sets a window region that cuts out a strip
		/// beside the client area and removes that region on dispose.
		/// </summary>
		private class RgnFree : IDisposable
		{
			public RgnFree(IWin32Window c):this(c, false)
			{
			}
			private IntPtr hWindowRgn;
			private IWin32Window ctl;
			private bool byRegion = false;
			private bool restoreVisible = false;
			private bool _autoInvalidate = true;
			public bool AutoInvalidate
			{
				get { return _autoInvalidate; }
				set { _autoInvalidate = value; }
			}
			private BorderStyle BorderStyle
			{
				get
				{
					WindowStyleEx exStyle = NativeMethods.GetWindowStyleEx(ctl);
					if((exStyle & WindowStyleEx.WS_EX_CLIENTEDGE) == WindowStyleEx.WS_EX_CLIENTEDGE)
						return BorderStyle.Fixed3D;
					WindowStyle style = NativeMethods.GetWindowStyle(ctl);
					if((style & WindowStyle.WS_BORDER) == WindowStyle.WS_BORDER)
						return BorderStyle.FixedSingle;
					return BorderStyle.None;
				}
			}
			/// <summary>
			/// In region mode, the cut-out runs from the client's right edge plus the border to the
			/// inner right edge, ending at the client bottom minus the border. The temporary offset
			/// region is deleted once it has been combined.
			/// </summary>
			public RgnFree(IWin32Window c, bool byRegion)
			{
				ctl = c;
				this.byRegion = byRegion;
				if(byRegion)
				{
					using (NativeGraphics gWindow = new NativeGraphics(ctl, NativeGraphicsStyle.WindowDC))
					{
						CRect wRect = (CRect)gWindow.WindowRect;
						CRect bRect = wRect;
						int bv = 0;
						if(this.BorderStyle == BorderStyle.Fixed3D)
							bv = 2;
						else if(this.BorderStyle == BorderStyle.FixedSingle)
							bv = 1;
						bRect.InflateRect(-bv, -bv);
						bRect.left = gWindow.ClientRect.Right + bv;
						bRect.bottom = gWindow.ClientRect.Bottom - bv;
						this.hWindowRgn = Win32api.NativeMethods.CreateRectRgn(wRect.left, wRect.top, wRect.right, wRect.bottom);
						IntPtr hOffsetRgn = Win32api.NativeMethods.CreateRectRgn(bRect.left, bRect.top, bRect.right, bRect.bottom);
						Win32api.NativeMethods.CombineRgn(hWindowRgn, hWindowRgn, hOffsetRgn, NativeMethods.CombineRgnMode.RGN_DIFF);
						Win32api.NativeMethods.DeleteObject(hOffsetRgn);
						Win32api.NativeMethods.SetWindowRgn(ctl.Handle, hWindowRgn, false);
					}
				}
				else
				{
					WindowStyle style = NativeMethods.GetWindowStyle(ctl.Handle);
					if((style & WindowStyle.WS_VISIBLE) == WindowStyle.WS_VISIBLE)
					{
						NativeMethods.SetWindowStyle(ctl.Handle, style & ~WindowStyle.WS_VISIBLE);
						restoreVisible = true;
					}
				}
			}
			#region IDisposable Members

			public void Dispose()
			{
				if(byRegion)
				{
					if(hWindowRgn != IntPtr.Zero)
					{
						// Detaching the window region lets the system free the handle, which it owns.
						Win32api.NativeMethods.SetWindowRgn(ctl.Handle, IntPtr.Zero, false);
						hWindowRgn = IntPtr.Zero;
					}
				}
				else if(restoreVisible)
				{
					WindowStyle style = NativeMethods.GetWindowStyle(ctl.Handle);
					NativeMethods.SetWindowStyle(ctl.Handle, style | WindowStyle.WS_VISIBLE);
					if(this._autoInvalidate)
					{
						NativeMethods.RedrawWindow(ctl.Handle, 0, IntPtr.Zero, (RedrawWindowFlags.RDW_INVALIDATE | RedrawWindowFlags.RDW_INTERNALPAINT | RedrawWindowFlags.RDW_ERASE | RedrawWindowFlags.RDW_ALLCHILDREN));
					}
				}
			}

			#endregion
		}
		public SkinnedScrollBarHost(System.Windows.Forms.IWin32Window control, ISkinable skinnable)
		{
			c = control;
			skin = skinnable;
			AssignHandle(control.Handle);
			vScroll = new SkinScrollBar(ScrollBarSource.SB_VERT, c, skinnable);
			hScroll = new SkinScrollBar(ScrollBarSource.SB_HORZ, c, skinnable);
			if (ControlTools.IsThemeActive && IsComboBoxHost)
				NativeMethods.SetWindowTheme(c.Handle, "", "");
		}
		/// <summary>
		/// For combo box hosts, SetCapture and ReleaseCapture do nothing, and BorderStyle always
		/// reports FixedSingle.
		/// </summary>
		private bool IsComboBoxHost
		{
			get { return skin is ComboBox; }
		}
		/// <summary>
		/// Example: MakeLong(4, 120) = 120 &lt;&lt; 16 | 4 = 7864324. Only the low word is masked,
		/// so -1 there becomes 0xFFFF.
		/// </summary>
		private static int MakeLong(int LoWord, int HiWord)
		{
			return (HiWord << 16) | (LoWord & 0xFFFF);
		}
		/// <summary>
		/// For ListViewEx, x and y are pixel offsets and 0 means no move. For other controls they
		/// are absolute positions, and a negative value leaves that axis alone. Returns whether
		/// anything scrolled.
		/// </summary>
		private bool Scroll(int x, int y)
		{
			if(c is ListViewEx)
			{
				if(x !=0 || y != 0)
				{
					ListViewEx lv = (c as ListViewEx);
					// The position is read before and after, so the partial repaint uses the
					// distance actually scrolled rather than the requested one.
					SCROLLINFO siOld = vScroll.GetScrollInfo();
					using (SkinnedScrollBarHost.RgnFree f = new SkinnedScrollBarHost.RgnFree(c))
					{
						f.AutoInvalidate = false;
						lv.Scroll(x, y);
					}
					SCROLLINFO siNew = vScroll.GetScrollInfo();

					// A full repaint is used when the renderer paints text-box backgrounds, when
					// BackColor is anything but Transparent, or near the top of a grouped list.
					if(lv.SkinRenderer.SupportsTextBoxBackgroundPainting()
						|| !lv.BackColor.Equals(Color.Transparent)
						|| (siNew.nPos < 30 && lv.Groups.Count > 0)
						)
						lv.Invalidate(true);
					else
					{
						// A vertical move in Details view shifts the pixels with ScrollWindow and
						// invalidates only the uncovered strip. Example: 17 px rows and a position
						// change from 10 to 13 give y = 51, so the 51 px strip above the client
						// bottom is repainted. With groups, the position change itself is used as
						// the pixel count.
						if(lv.View == System.Windows.Forms.View.Details && x == 0 && lv.Items.Count > 0)
						{
							CRect rc = (CRect)(lv).ClientRectangle;
							if(lv.Groups.Count == 0)
							{
								int h = lv.Items[0].Bounds.Height; 
								y = (siNew.nPos - siOld.nPos) * h;
							}
							else
								y = (siNew.nPos - siOld.nPos) * 1;
							Win32api.RECT rv = (Win32api.RECT)rc;
							NativeMethods.ScrollWindow(Handle, 0, -y, ref rv, ref rv);

							// The invalidated area starts one pixel below the header, so the
							// header is not repainted.
							IntPtr hWnd = (IntPtr)Win32api.NativeMethods.SendMessage(lv.Handle, LVM_GETHEADER, 0, 0);
							if(hWnd != IntPtr.Zero)
							{
								Win32api.RECT rcHeader = new Win32api.RECT();
								Win32api.NativeMethods.GetClientRect(hWnd, ref rcHeader);
								rc.top = rcHeader.bottom + 1;
							}

							CRect invalid = rc;
							if(y < 0)
								invalid.bottom = invalid.top - y;
							else if(y > 0)
								invalid.top = invalid.bottom - y;
							lv.Invalidate((Rectangle)invalid, false);
							ControlTools.DispatchPaintMessages();
						}
						else if(x != 0)
							lv.Invalidate(true);
						else
							lv.Invalidate(false);
					}
					return true;
				}
				else
					return false;
			}
			else
			{
				int hp = Win32api.NativeMethods.GetScrollPos(Handle, ScrollBarSource.SB_HORZ);
				int vp = Win32api.NativeMethods.GetScrollPos(Handle, ScrollBarSource.SB_VERT);
				
				if((y >= 0 && y != vp) || (x >= 0 && x != hp))
				{
					// These two control types scroll with automatic redraw off and are refreshed
					// once after both axes are set; other controls are redrawn by RgnFree's
					// dispose.
					if((c is UserControlEx) || (c is VerticalStackPanel))
					{
						using (SkinnedScrollBarHost.RgnFree f = new SkinnedScrollBarHost.RgnFree(c))
						{
							f.AutoInvalidate = false;
							if(y >= 0 && y != vp)
							{
								NativeMethods.SetScrollPos(Handle, ScrollBarSource.SB_VERT, y, false);							
								NativeMethods.SendMessage(Handle, (int)WindowsMessages.WM_VSCROLL, SkinnedScrollBarHost.MakeLong(SB_THUMBPOSITION, y), 0);
							}
							if(x >= 0 && x != hp)
							{
								NativeMethods.SetScrollPos(Handle, ScrollBarSource.SB_HORZ, x, false);
								NativeMethods.SendMessage(Handle, (int)WindowsMessages.WM_HSCROLL, SkinnedScrollBarHost.MakeLong(SB_THUMBPOSITION, x), 0);
							}
						}
						(c as Control).Refresh();
					}
					else
					{
						using (SkinnedScrollBarHost.RgnFree f = new SkinnedScrollBarHost.RgnFree(c))
						{
							if(y >= 0 && y != vp)
							{
								NativeMethods.SetScrollPos(Handle, ScrollBarSource.SB_VERT, y, false);							
								NativeMethods.SendMessage(Handle, (int)WindowsMessages.WM_VSCROLL, SkinnedScrollBarHost.MakeLong(SB_THUMBPOSITION, y), 0);
							}
							if(x >= 0 && x != hp)
							{
								NativeMethods.SetScrollPos(Handle, ScrollBarSource.SB_HORZ, x, false);
								NativeMethods.SendMessage(Handle, (int)WindowsMessages.WM_HSCROLL, SkinnedScrollBarHost.MakeLong(SB_THUMBPOSITION, x), 0);
							}
						}
					}					
					return true;
				}
				else
					return false;
			}
		}
		private System.Windows.Forms.BorderStyle BorderStyle
		{
			get
			{
                if(skin is ComboBox)
                    return BorderStyle.FixedSingle;
				Win32api.WindowStyleEx exStyle = NativeMethods.GetWindowStyleEx(this);
				if((exStyle & WindowStyleEx.WS_EX_CLIENTEDGE) == WindowStyleEx.WS_EX_CLIENTEDGE)
					return System.Windows.Forms.BorderStyle.Fixed3D;
				Win32api.WindowStyle style = NativeMethods.GetWindowStyle(this);
				if((style & WindowStyle.WS_BORDER) == WindowStyle.WS_BORDER)
					return BorderStyle.FixedSingle;
				return BorderStyle.None;
			}
		}
		private bool Visible
		{
			get
			{
				if(c is System.Windows.Forms.Control)
					return (c as Control).Visible;
				return (NativeMethods.GetWindowStyle(Handle) & WindowStyle.WS_VISIBLE) == WindowStyle.WS_VISIBLE;
			}
		}

		/// <summary>
		/// Each visible bar is painted through its own BufferedGraphics into the window DC, so
		/// clearing and skin drawing reach the screen in one blit. When both bars show, the corner
		/// square that neither bar's Bounds covers is filled with the renderer's ControlColor.
		/// </summary>
		private void PaintScrollBars()
		{
			if(!Visible)
				return;
            if (vScroll.Visible || hScroll.Visible)
            {
                IntPtr hdc = NativeMethods.GetWindowDC(Handle);
                if (vScroll.Visible && vScroll.Bounds.Width > 0)
                {
                    using (BufferedGraphics vBuffer = BufferedGraphicsManager.Current.Allocate(hdc, vScroll.Bounds))
                    {
                        vBuffer.Graphics.Clear(SystemColors.Window);
                        vScroll.Paint(vBuffer.Graphics);
                        vBuffer.Render();
                    }
                }
                if (hScroll.Visible && hScroll.Bounds.Height > 0)
                {
                    using (BufferedGraphics hBuffer = BufferedGraphicsManager.Current.Allocate(hdc, hScroll.Bounds))
                    {
                        hBuffer.Graphics.Clear(SystemColors.Window);
                        hScroll.Paint(hBuffer.Graphics);
                        hBuffer.Render();
                    }
                }
                if (hScroll.Visible && vScroll.Visible && hScroll.Bounds.Height > 0 && vScroll.Bounds.Width > 0)
                {
                    // The corner runs from the horizontal bar's right edge to the vertical bar's
                    // right edge, and from the vertical bar's bottom to the horizontal bar's
                    // bottom.
                    CRect rc = (CRect)hScroll.Bounds;
                    CRect rcv = (CRect)vScroll.Bounds;
                    CRect rcc = rcv;
                    rcc.right = rcv.right;
                    rcc.bottom = rc.bottom;
                    rcc.left = rc.right;
                    rcc.top = rcv.bottom;
                    using (Graphics g = Graphics.FromHdc(hdc))
                    {
                        Color bkg = this.SkinRenderer.ControlColor;
                        using (SolidBrush brush = new SolidBrush(bkg))
                        {
                            g.FillRectangle(brush, (Rectangle)rcc);
                        }
                    }
                }
                NativeMethods.ReleaseDC(Handle, hdc);
			}
		}
		private void ReleaseCapture()
		{
			if(!IsComboBoxHost)
			{
				NativeMethods.ReleaseCapture();
			}
		}
		private void SetCapture()
		{
			if (!IsComboBoxHost)
			{
				NativeMethods.SetCapture(Handle);
			}
		}
		/// <summary>
		/// Most branches run the default procedure first and repaint the bars afterwards, so the
		/// bars are drawn over anything default processing painted. Drags and button presses are
		/// handled before the generic cases.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if(!this.SkinRenderer.SupportsCustomBorders())
			{
				base.WndProc(ref m);
				return;
			}
			if(m.Msg == (int)WindowsMessages.WM_PAINT)
			{
				if(_isFirstPaint)
				{
					_isFirstPaint = false;
					base.WndProc(ref m);
					PaintScrollBars();
					return;
				}
			}
			if(m.Msg == (int)WindowsMessages.WM_NCMOUSELEAVE)
			{
				bool bChanged = false;
				if(vScroll.ResetHotState())
					bChanged = true;
				if(hScroll.ResetHotState())
					bChanged = true;
				if(bChanged)
					PaintScrollBars();
			}
			//Custom hit test
			if(m.Msg == (int)WindowsMessages.WM_MOUSEMOVE || m.Msg == (int)WindowsMessages.WM_NCMOUSEMOVE)
			{
				bool bChanged = false;
				// WM_NCMOUSEMOVE carries screen coordinates, so they are converted here; every bar
				// test uses client points.
				System.Drawing.Point ptMousePos = new System.Drawing.Point(Win32Msg.GET_X_LPARAM(m.LParam), Win32Msg.GET_Y_LPARAM(m.LParam));
				if(m.Msg == (int)WindowsMessages.WM_NCMOUSEMOVE)
					ptMousePos = NativeMethods.ScreenToClient(this, ptMousePos);

				// While a button or track press is held, a move only updates hover and repeat, and
				// it is not passed on.
				if(vScroll.IsCapturingButtons)
				{
					vScroll.ProcessMouseMove(ptMousePos);
					if(vScroll.UpdateButtonCapture())
						PaintScrollBars();
					return;
				}
				if(hScroll.IsCapturingButtons)
				{
					hScroll.ProcessMouseMove(ptMousePos);
					if(hScroll.UpdateButtonCapture())
						PaintScrollBars();
					return;
				}
				if(m.Msg == (int)WindowsMessages.WM_NCMOUSEMOVE)
				{
                    if (vScroll.ProcessNcMouseMove(ptMousePos))
                        bChanged = true;
                    if (hScroll.ProcessNcMouseMove(ptMousePos))
                        bChanged = true;
					// Nonclient leave tracking is requested on every nonclient move, because the
					// system ends it after posting WM_NCMOUSELEAVE.
					Win32api.TRACKMOUSEEVENT tme = new Win32api.TRACKMOUSEEVENT();
					tme.dwFlags = TME_LEAVE | TME_NONCLIENT;
					tme.hwndTrack = Handle;
					NativeMethods._TrackMouseEvent(tme);
				}
				// During a thumb drag, each move goes to Scroll with both bars' TrackScroll
				// results and is not passed on.
				if (hScroll.IsCapturingScroll || vScroll.IsCapturingScroll)
				{
					Scroll(hScroll.TrackScroll(ptMousePos, (c is ListViewEx)), vScroll.TrackScroll(ptMousePos, (c is ListViewEx)));
					return;
				}
				if(vScroll.ProcessMouseMove(ptMousePos))
					bChanged = true;
				if(hScroll.ProcessMouseMove(ptMousePos))
					bChanged = true;
				if(bChanged)
					PaintScrollBars();
				if(m.Msg == (int)WindowsMessages.WM_NCMOUSEMOVE)
				{
					m.Result = (IntPtr)1;
					return;
				}
			}
			if(m.Msg == WM_NCLBUTTONDBLCLK)
			{
				m.Result = (IntPtr)1;
				return;
			}

			// Releasing the button ends a held press or a thumb drag and frees capture. A capture
			// change ends only a drag. Both messages still reach the default procedure.
			if(m.Msg == (int)WindowsMessages.WM_LBUTTONUP || m.Msg == (int)WindowsMessages.WM_NCLBUTTONUP || m.Msg == WM_CAPTURECHANGED)
			{
				if(m.Msg != WM_CAPTURECHANGED)
				{
					if(vScroll.WmButtonUp() || hScroll.WmButtonUp())
					{
						ReleaseCapture();
						this.PaintScrollBars();
					}
				}
				if (vScroll.IsCapturingScroll || hScroll.IsCapturingScroll)
				{
					vScroll.ReleaseCapture();
					hScroll.ReleaseCapture();
					ReleaseCapture();
					this.PaintScrollBars();
				}
			}
			// The vertical bar gets the first chance at the press. When a bar takes it, the window
			// captures the mouse so the following moves arrive as client messages. The press never
			// reaches the default procedure, even outside the bars.
			if(m.Msg == (int)WindowsMessages.WM_NCLBUTTONDOWN)
			{
				// Check scroll bar
				System.Drawing.Point pt = new System.Drawing.Point(Win32Msg.GET_X_LPARAM(m.LParam), Win32Msg.GET_Y_LPARAM(m.LParam));
				pt = NativeMethods.ScreenToClient(this, pt);
				if(vScroll.WmButtonClick(pt) || hScroll.WmButtonClick(pt))
					SetCapture();
				this.PaintScrollBars();
				return;
			}
			switch(m.Msg)
			{
				// These run with _inWindowPosChanged set, and WM_NCPAINT is sent afterwards so the
				// frame and bars are redrawn once.
				case WM_SHOWWINDOW:
				case (int)WindowsMessages.WM_WINDOWPOSCHANGING:
				{
					_inWindowPosChanged = true;
					base.WndProc(ref m);
					_inWindowPosChanged = false;
                    NativeMethods.SendMessage(Handle, (int)WindowsMessages.WM_NCPAINT, 0, 0);                     
					return;
				}
				case (int)WindowsMessages.WM_WINDOWPOSCHANGED:
				{
					_inWindowPosChanged = true;
					base.WndProc(ref m);
					_inWindowPosChanged = false;
					this.PaintScrollBars();
					return;
				}
				// XOR of the old and new styles isolates the changed bits. The bars are repainted
				// only when WS_HSCROLL or WS_VSCROLL flipped.
				case (int)WindowsMessages.WM_STYLECHANGED:
				{
					base.WndProc(ref m);
					if(m.WParam == (IntPtr)WindowsConstants.GWL_STYLE)
					{
						Win32api.STYLESTRUCT st = (Win32api.STYLESTRUCT)(Marshal.PtrToStructure(m.LParam, typeof(Win32api.STYLESTRUCT)));
						int dif = st.styleNew ^ st.styleOld;
						if((dif & (int)WindowStyle.WS_HSCROLL) != 0 || (dif & (int)WindowStyle.WS_VSCROLL) != 0)
						{
							if(!_inWindowPosChanged)
								this.PaintScrollBars();
						}
					}
					return;
				}
				case WM_ERASEBKGND:
				case WM_TIMER:
				{
					base.WndProc(ref m);
					if(!_inWindowPosChanged)
						this.PaintScrollBars();
					return;
				}
				// Key input runs under the region guard, which keeps painting away from the strip
				// beside the client area; the bars are redrawn afterwards.
				case WM_CHAR:
				{
					using(new RgnFree(c, true))
					{
						base.WndProc(ref m);
					}
					PaintScrollBars();
					return;
				}
				// These run with the window hidden. The client is then invalidated and
				// ControlTools.DispatchPaintMessages is called before the bars are drawn, so the
				// bars end up on top.
				case WM_NCACTIVATE:
				case (int)WindowsMessages.WM_HSCROLL:
				case (int)WindowsMessages.WM_VSCROLL:
				case WM_MOUSEWHEEL:
				{
					using(new RgnFree(c))
					{
						base.WndProc(ref m);
					}
					NativeMethods.InvalidateRect(Handle, 0, true);
					ControlTools.DispatchPaintMessages();
					PaintScrollBars();
					return;
				}
				case LVM_SETCOLUMNW:
				{
					_inSetColumn = true;
					base.WndProc(ref m);
					_inSetColumn = false;
					return;
				}
				// Header item-changed and item-click notifications to a ListView run with the
				// window hidden, outside position changes. Other notifications reach the default
				// procedure below.
				case (int)WindowsMessages.WM_NOTIFY:
				{
					Win32api.NMHDR nmHdr = (NMHDR)Marshal.PtrToStructure(m.LParam, typeof(Win32api.NMHDR));
					if(!_inWindowPosChanged && 
						(nmHdr.code == HDN_ITEMCHANGEDW
						|| nmHdr.code == HDN_ITEMCLICKW)
						)
						if(c is ListView)
						{
							using(new RgnFree(c))
							{
								base.WndProc(ref m);
							}
							return;
						}
					break;
				}				
			}
			// For bordered windows, the region passed to the default procedure is the window
			// rectangle minus an inset-sized rectangle at the client origin, both in screen
			// coordinates. This confines default nonclient painting to the border. Both regions
			// are deleted after the call.
			if (m.Msg == (int)WindowsMessages.WM_NCPAINT)
			{
                if (this.BorderStyle != System.Windows.Forms.BorderStyle.None)
				{
					Win32api.RECT rect = new Win32api.RECT();
					NativeMethods.GetWindowRect(m.HWnd, ref rect);
					NativeMethods.ScreenToClient(m.HWnd, ref rect);
					CRect bRect = (CRect)rect;
					
					if(this.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
						bRect.InflateRect(-2, -2);
					else if(this.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
						bRect.InflateRect(-1, -1);
					Win32api.RECT rcb = (Win32api.RECT)bRect;
					// The two offsets move the inset rectangle to 0,0 while keeping its size, so
					// the screen conversion then places it at the client origin.
					NativeMethods.OffsetRect(ref rcb, -rect.left, -rect.top);
					NativeMethods.OffsetRect(ref rcb, -rcb.left, -rcb.top);
					NativeMethods.ClientToScreen(m.HWnd, ref rect);
					NativeMethods.ClientToScreen(m.HWnd, ref rcb);
					
					IntPtr wndR = NativeMethods.CreateRectRgn(rect.left, rect.top, rect.right, rect.bottom);
					IntPtr hRectClient = NativeMethods.CreateRectRgn(rcb.left, rcb.top, rcb.right, rcb.bottom);
					NativeMethods.CombineRgn(wndR, wndR, hRectClient, NativeMethods.CombineRgnMode.RGN_DIFF);

					m.WParam = wndR;
					base.WndProc(ref m);
					Win32api.NativeMethods.DeleteObject(wndR);
					NativeMethods.DeleteObject(hRectClient);
				}
				else
					base.WndProc(ref m);
				if(!_inWindowPosChanged)
					this.PaintScrollBars();
			}
			else
				base.WndProc(ref m);
		}
	}
}

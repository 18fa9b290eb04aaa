/*
 * A tool strip button that cross-fades from its highlighted look to its plain look when the
 * pointer leaves, and draws a count badge over itself. A 20 ms timer steps _opacity by _direction
 * and invalidates the button on each tick. While a fade runs, OnPaint renders the button twice
 * into bitmaps, once with Selected forced off and once forced on, and blends the second over the
 * first at that opacity. When _opacity is -1, painting uses the base look.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalsaRen.Common.Controls;
using Ralbenex.WinNotaires.Data;

namespace Ralbenex.WinNotaires.ExtendedControls
{
	[ToolboxBitmap(typeof(ToolStripButton))]
	public class ClassicToolStripButton : ToolStripButton
	{
		#region Private Members

		/// <summary>
		/// When set, overrides Selected so CreateBitmap can render either look on demand; OnPaint
		/// resets it to null after drawing.
		/// </summary>
		private bool? _forcedSelectedState = null;

		private Timer _timer = new Timer();
		/// <summary>
		/// Alpha of the highlighted image, from 0 to 255; -1 means no fade is running.
		/// </summary>
		private int _opacity = -1;
		private int _direction = -1;
		private bool isMouseInside = false;
		private int _itemCount = 0;
		private int _imageIndex = -1;

		#endregion

		#region Constructors
		public ClassicToolStripButton()
		{
			_timer = new Timer();
			_timer.Interval = 20;
			_timer.Tick += new EventHandler(OnTimer);
			_timer.Enabled = false;
		}

		#endregion

		#region Methods

		internal ToolStripRenderer Renderer
		{
			get
			{
				if (Owner != null)
					return Owner.Renderer;
				else if (Parent != null)
					return Parent.Renderer;
				else
					return null;
			}
		}

		public override bool Selected
		{
			get
			{
				if (_forcedSelectedState != null && _forcedSelectedState.HasValue)
					return _forcedSelectedState.Value;
				else
					return base.Selected;
			}
		}

		private Bitmap CreateBitmap()
		{
			Rectangle r = new Rectangle(0, 0, Width, Height);
			Bitmap b = new Bitmap(Width, Height);
			using (Graphics g = Graphics.FromImage(b))
			{
				using (BufferedGraphics bg = BufferedGraphicsManager.Current.Allocate(g, r))
				{
					Graphics graphics = bg.Graphics;
					// Shifts by the item's bounds so the owner's background lines up under this
					// item, then shifts back so the item paints at its own origin.
					graphics.TranslateTransform(-Bounds.Left, -Bounds.Top);
					Renderer.DrawToolStripBackground(new ToolStripRenderEventArgs(graphics, Owner));
					graphics.TranslateTransform(Bounds.Left, Bounds.Top);
					base.OnPaint(new PaintEventArgs(graphics, r));
					bg.Render();
				}
			}
			return b;
		}

		protected override void Dispose(bool disposing)
		{
			if (_timer != null)
				_timer.Dispose();
			_timer = null;
			base.Dispose(disposing);
		}

		#region Event Handlers

		private void OnTimer(object sender, EventArgs e)
		{
			if (_opacity >= 0)
			{
				_opacity += _direction;
				// Ends the fade once the value leaves 1..254. For example, FadeOut at -45 gives
				// 210, 165, 120, 75, 30, then -15 stops after about 100 ms.
				if (_opacity <= 0 || _opacity >= 0xff)
				{
					_opacity = -1;
					_timer.Enabled = false;
				}
				Invalidate();
				ControlTools.DispatchPaintMessages();
			}
		}

		#endregion

		private void FadeOut()
		{
			// Uses -115 when the pointer is over any item of the owner, for a faster fade. If a
			// fade is already running, it keeps its current opacity and only the direction
			// changes.
			int speed = 0 - 45;
			Point mouse = Owner.PointToClient(Cursor.Position);
			foreach (ToolStripItem i in Owner.Items)
			{
				if (i.Bounds.Contains(mouse))
					speed = 0 - 115;
			}
			if (ToolStripDropDownMenuEx.IsAnimationEnabled)
			{
				if (_opacity < 0)
					_opacity = 0xff + speed;
				_direction = speed;
				_timer.Enabled = true;
			}
		}

		private void FadeIn()
		{
			if (ToolStripDropDownMenuEx.IsAnimationEnabled)
			{
				if (_opacity < 0)
					_opacity = 0;
				// Starting at 0, the opacity steps to 105 and 210, then 315 stops the fade.
				_direction = 105;
				_timer.Enabled = true;
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			isMouseInside = false;
			if (!Selected)
				FadeOut();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			isMouseInside = true;
			base.OnMouseEnter(e);
		}

		#region Paint

		protected override void OnPaint(PaintEventArgs e)
		{
			if (Owner == null)
				return;
			// Pressed buttons skip the blend and paint normally.
			if (!Pressed && _opacity >= 0 && _opacity <= 255)
			{
				_forcedSelectedState = false;
				using(Bitmap off = CreateBitmap())
				{
					e.Graphics.DrawImageUnscaled(off, new Point(0, 0));
				}
				_forcedSelectedState = true;
				using(Bitmap on = CreateBitmap())
				{
					ControlTools.DrawImageAlpha(e.Graphics, on, new Rectangle(0, 0, Width, Height), _opacity);
				}
				_forcedSelectedState = null;
			}
			else 
				base.OnPaint(e);
			// Only positive counts draw a badge; zero and negative counts draw none.
			if (ItemCount != 0)
			{
				if (ItemCount > 0)
				{
					Graphics g = e.Graphics;
					SkinManager.Renderer.DrawCounter(g, new Rectangle(0, 0, Width, Height), ItemCount);
				}
			}
		}

		#endregion

		#endregion

		#region Properties

		[DefaultValue(0)]
		public int ItemCount
		{
			get
			{
				return _itemCount;
			}
			set
			{
				if (_itemCount != value)
				{
					_itemCount = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Image to be displayed.
		/// </summary>
		public override Image Image
		{
			get
			{
				return base.Image;
			}
			set
			{
				base.Image = value;
			}
		}

		public int ImageIndex
		{
			get
			{
				return _imageIndex;
			}
			set
			{
				if (_imageIndex != value)
				{
					// The index is stored and the image reloaded from ImageProvider only when the
					// value changes, using the skin's full-colour ribbon icon setting.
					_imageIndex = value;
					
					base.ImageIndex = value;
					base.Image = ImageProvider.GetImage(ImageIndex, UIOptions.Skin.RibbonBarColorFullIcons);
				}
			}
		}
		#endregion
	}
}

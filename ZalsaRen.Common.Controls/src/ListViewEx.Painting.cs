/*
 * Paints this list view's column headers and items so that they follow the active skin or visual
 * style, falling back to the default rendering where a renderer declines. OnDrawColumnHeader tries
 * up to two routes in turn: a hand-drawn gradient header when no theme or skin header support is
 * present, and then, while DrawDefault is still true, a themed route with a per-column dropdown
 * strip or a skin-painted header item. OnDrawItem only acts during WM_PAINT and routes details
 * rows, the first paint and icon or tile views to OnDrawSubItem or default handling. Shared fields
 * such as lastSortColumnIndex, lastSortOrder, trackedItemIndex and _editingLabel are read here to
 * decide the sort arrow, the hot row and the label-edit state.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Security;
using System.ComponentModel;
using ZalsaRen.Common.Controls.Win32api;
using System.Windows.Forms.VisualStyles;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// ListView derived class used for SkinningSupport
	/// </summary>
	public partial class ListViewEx : System.Windows.Forms.ListView, ISkinable, IWin32Window, IComparer, ISupportInitialize
	{
		#region Painting

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			// The hand-drawn route runs only when the skin has no custom header support, no theme
			// is active and low-resource mode is off; in every other case DrawDefault becomes true
			// so the second route below can act.
			if (!SkinRenderer.SupportsCustomListViewHeaders() && !ControlTools.IsThemeActive && !ControlTools.LowResources)
			{
				// Draw header using visual styles (Vista and XP Luna)
				Graphics g = e.Graphics;
				Rectangle r = e.Bounds;

				// Draw background
				if ((e.State & ListViewItemStates.Selected) == ListViewItemStates.Selected)
				{
					g.FillRectangle(SystemBrushes.Highlight, r);
				}
				else
				{
					Color light = ControlTools.ColorMixBtnFace;
					Color dark = SystemColors.Control;
					using (LinearGradientBrush brush = new LinearGradientBrush(r, light, dark, 90.0F))
					{
						g.FillRectangle(brush, r);
					}
				}

				// A ColumnHeaderEx overrides the control-wide setting with its own grouping mode,
				// so grouping can turn this on even when _headerMenus is false; the next test
				// re-checks _headerMenus and VirtualMode for that reason.
				bool sortItems = _headerMenus && !VirtualMode;
				ColumnHeaderEx column = Columns[e.ColumnIndex] as ColumnHeaderEx;
				if (column != null)
					sortItems = column.AutoGroupMode != ColumnHeaderGroupingMode.NoGrouping;

				if (_headerMenus && !VirtualMode && sortItems && _header != null)
					r.Width -= PRF_CHILDREN;

				// Draw column text
				Rectangle bounds = r;
				// Insets the text by 4 pixels on each side, so a 100-pixel header gets a 92-pixel
				// text box starting at X+4.
				bounds.X += 4;
				bounds.Width -= 8;
				using (StringFormat format = new StringFormat())
				{
					format.LineAlignment = StringAlignment.Center;
					format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;
					format.Trimming = StringTrimming.EllipsisCharacter;

					if (e.ColumnIndex == lastSortColumnIndex)
					{
						SizeF textSize = g.MeasureString(e.Header.Text, e.Font);
						// Places the 20-pixel arrow box 4 pixels after the measured text, clamped
						// so it stays inside the header: with Left 0, Right 100 and text 90 wide,
						// arrowLeft is 94, and since 114 > 100 it becomes 80.
						int arrowLeft = e.Bounds.Left + ((int)textSize.Width) + 4;
						if (arrowLeft + 20 > e.Bounds.Right)
							arrowLeft = e.Bounds.Right - 20;

						//Draw arrow
						DrawHeaderArrow(g, new Rectangle(arrowLeft, r.Top, 20, r.Height), lastSortOrder, SystemPens.ControlDark, 5);

						// Shrinks the text box by the arrow's width so ellipsis trimming stops
						// before the arrow.
						bounds.Width -= 20;
					}

					if ((e.State & ListViewItemStates.Selected) == ListViewItemStates.Selected)
						g.DrawString(e.Header.Text, e.Font, SystemBrushes.HighlightText, bounds, format);
					else
						g.DrawString(e.Header.Text, e.Font, SystemBrushes.ControlText, bounds, format);

					// Draw border
					if (_headerMenus && !VirtualMode && sortItems && _header != null)
					{
						g.DrawLine(SystemPens.ControlLightLight, r.Right, r.Top + 3, r.Right, r.Bottom - 5);
						g.DrawLine(SystemPens.ControlDark, r.Right - 1, r.Top + 3, r.Right - 1, r.Bottom - 5);

						DrawHeaderArrow(g, new Rectangle(r.Right, r.Top, 14, r.Height - 2), SortOrder.Descending, SystemPens.ControlDarkDark, 4);

						// The raised border uses the full e.Bounds here so it also encloses the
						// dropdown strip cut off from r.
						ControlPaint.DrawBorder3D(g, e.Bounds, Border3DStyle.RaisedInner);
					}
					else
						ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedInner);
				}

				e.DrawDefault = false;
			}
			else
			{
				e.DrawDefault = true;
			}

			// Recomputes the same grouping rule for the themed route; headerEx is also used later
			// for text alignment.
			bool sort = _headerMenus && !VirtualMode;
			ColumnHeaderEx headerEx = Columns[e.ColumnIndex] as ColumnHeaderEx;
			if (headerEx != null)
				sort = headerEx.AutoGroupMode != ColumnHeaderGroupingMode.NoGrouping;

			// This route only runs when the first one did not draw, because that route clears
			// DrawDefault.
			if (_headerMenus && !VirtualMode && sort && e.DrawDefault && _header != null)
			{
				// Get mouse state
				Point pt = PointToClient(Control.MousePosition);

				int hitTest = _header.HitTest(pt);

				// The column is drawn hot when its popup is open, or when the mouse is over this
				// column with no button held.
				if (_header.IsPopupOpen(e.ColumnIndex) || (_header.IsMouseOver && hitTest == e.ColumnIndex && Control.MouseButtons == System.Windows.Forms.MouseButtons.None))
				{
					/* Hot item */
					const int PRF_CHILDREN = 0x00000010; // Draw the windows of child window.

					bool shouldHaveFocus = false;
					Rectangle r = e.Bounds;
					// Uses the local 16-pixel constant: for a header with X 0 and width 100, r
					// becomes 84 wide and r2 starts at 83 and is 17 wide, forming the dropdown
					// strip.
					r.Width -= PRF_CHILDREN;

					Rectangle r2 = e.Bounds;
					r2.X = r.Right - 1;
					r2.Width = e.Bounds.Right - r2.X;

					Graphics g = e.Graphics;
					if ((e.State & ListViewItemStates.Selected) == ListViewItemStates.Selected)
						ControlTools.DrawVisualStyleElement(g, r, VisualStyleElement.Header.Item.Pressed, this);
					else
					{
						if (_header.IsMouseOver && hitTest == e.ColumnIndex && Control.MouseButtons == System.Windows.Forms.MouseButtons.None)
						{
							// The pointer is over the dropdown strip (or past its right edge), so
							// the column body stays Normal (Hot on Aero) and the strip is
							// highlighted later instead.
							if (pt.X >= r2.Right || r2.Contains(pt))
							{
								if (ControlTools.IsAeroThemeActive)
									ControlTools.DrawVisualStyleElement(g, r, VisualStyleElement.Header.Item.Hot, this);
								else
									ControlTools.DrawVisualStyleElement(g, r, VisualStyleElement.Header.Item.Normal, this);

								shouldHaveFocus = true;
							}
							else
							{
								// The pointer is over the column body, so the body is drawn hot;
								// shouldHaveFocus also makes the strip hot below.
								ControlTools.DrawVisualStyleElement(g, r, VisualStyleElement.Header.Item.Hot, this);
								shouldHaveFocus = true;
							}
						}
						else
						{
							if (ControlTools.IsAeroThemeActive)
								ControlTools.DrawVisualStyleElement(g, r, VisualStyleElement.Header.Item.Hot, this);
							else
								ControlTools.DrawVisualStyleElement(g, r, VisualStyleElement.Header.Item.Normal, this);
						}
					}

					// Moves the strip one pixel right so it does not overlap the body's right
					// edge.
					r2.X++;
					r2.Width--;
					if (_header.IsPopupOpen(e.ColumnIndex))
					{
						// With the popup open the strip is widened and made one pixel taller so it
						// looks attached to the popup, and is filled with the window color and a
						// border.
						r2.X -= 2;
						r2.Width += 1;
						r2.Height++;

						if (SkinRenderer.SupportsCustomBorders())
						{
							using (Brush b = new SolidBrush(SkinRenderer.ControlWindowColor))
								g.FillRectangle(b, r2);

							using (Pen p = new Pen(SkinRenderer.ControlBorderColor))
								g.DrawRectangle(p, r2);
						}
						else
						{
							g.FillRectangle(SystemBrushes.Window, r2);
							g.DrawRectangle(SystemPens.ControlDark, r2);
						}
					}
					else if (shouldHaveFocus)
					{
						if (pt.X >= r2.Right || r2.Contains(pt))
						{
							if (ControlTools.IsAeroThemeActive)
							{
								// On Aero the strip is first drawn hot, then the pressed element
								// is drawn inflated by one pixel but clipped to the strip inset by
								// one pixel, so only the pressed interior shows inside the hot
								// edges.
								r2.X--;
								r2.Width++;
								ControlTools.DrawVisualStyleElement(g, r2, VisualStyleElement.Header.Item.Hot, this);
								Rectangle r3 = r2;
								r3.Inflate(-1, 0);
								r3.Height--;
								g.IntersectClip(r3);
								Rectangle r4 = r2;
								r4.Inflate(1, 1);
								ControlTools.DrawVisualStyleElement(g, r4, VisualStyleElement.Header.Item.Pressed, this);
								// The clip must be reset or every later drawing in this header
								// would be limited to the strip.
								g.ResetClip();
							}
							else
								ControlTools.DrawVisualStyleElement(g, r2, VisualStyleElement.Header.Item.Hot, this);
						}
						else
						{
							if (ControlTools.IsAeroThemeActive)
							{
								r2.X--;
								r2.Width++;
							}
							ControlTools.DrawVisualStyleElement(g, r2, VisualStyleElement.Header.Item.Hot, this);
						}
					}
					else
						ControlTools.DrawVisualStyleElement(g, r2, VisualStyleElement.Header.Item.Normal, this);

					// Draws the dropdown arrow in the strip using the skin's text color.
					using (Pen p = new Pen(SkinRenderer.GetControlTextColor(this)))
						DrawHeaderArrow(g, new Rectangle(r.Right, r.Top, 13, r.Height - 2), SortOrder.Descending, p, 4);

					// Draw text
					Rectangle bounds = r;

					bounds.X += 4;
					bounds.Width -= 8;
					using (StringFormat format = new StringFormat())
					{
						format.LineAlignment = StringAlignment.Center;
						format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;
						format.Trimming = StringTrimming.EllipsisCharacter;

						if (e.ColumnIndex == lastSortColumnIndex)
						{
							SizeF textSize = g.MeasureString(e.Header.Text, e.Font);
							int arrowLeft = r.Left + ((int)textSize.Width) + 4;
							if (arrowLeft + 20 > r.Right)
								arrowLeft = r.Right - 20;

							// Second, draw the sort arrow
							if (ControlTools.IsAeroThemeActive)
							{
								// On Aero the themed sort arrow is used, centered horizontally
								// over the header content area and pinned to the top edge (Y 0) at
								// its true part size.
								VisualStyleRenderer vsr = new VisualStyleRenderer(lastSortOrder == SortOrder.Ascending ?
									VisualStyleElement.Header.SortArrow.SortedUp :
									VisualStyleElement.Header.SortArrow.SortedDown);

								Rectangle sortBounds = vsr.GetBackgroundContentRectangle(g, e.Bounds);
								Size size = vsr.GetPartSize(g, ThemeSizeType.True);

								sortBounds.X = sortBounds.X + (sortBounds.Width / 2) - (size.Width / 2);
								sortBounds.Width = size.Width;
								sortBounds.Y = 0;
								sortBounds.Height = size.Height;
								vsr.DrawBackground(g, sortBounds);
							}
							else
							{
								//Draw arrow
								DrawHeaderArrow(g, new Rectangle(arrowLeft, r.Top, 20, r.Height), lastSortOrder, SystemPens.ControlDark, 5);
							}
							// Reserves 20 pixels for the sort arrow whichever way it was drawn, so
							// the text never runs under it.
							bounds.Width -= 20;
						}

						if (ControlTools.IsThemeActive)
						{
							// Need to modify the text rectangle slightly to get a pixel-perfect match with the column header text
							VisualStyleRenderer vsr = new VisualStyleRenderer(VisualStyleElement.Header.Item.Normal);
							// The theme's content rectangle plus a one-pixel nudge left and up
							// lines this text up with text drawn by the native header.
							bounds = vsr.GetBackgroundContentRectangle(g, bounds);
							bounds.X--;
							bounds.Width--;
							bounds.Height--;
						}

						GdiTextRenderer.DrawText(g, e.Header.Text, e.Font,
							bounds, SkinRenderer.GetControlTextColor(this),
							TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter);
					}

					// The hot path is fully drawn by hand, so the default drawing is suppressed.
					e.DrawDefault = false;
				}
				else
				{
					// Default column rendering
					VisualStyleElement element = VisualStyleElement.Header.Item.Normal;
					if ((e.State & ListViewItemStates.Selected) == ListViewItemStates.Selected)
						element = VisualStyleElement.Header.Item.Pressed;

					// PaintListViewHeaderItem returns true only when the skin painted the
					// background; otherwise DrawDefault stays true and the default header is
					// drawn.
					if (SkinRenderer.PaintListViewHeaderItem(e.Graphics, e.Bounds, element))
					{
						// simulate theme header dimensions
						Rectangle bounds = e.Bounds;
						// Same 4-pixel inset and theme nudge as above, so skin-painted text sits
						// where the themed text would.
						bounds.X += 4;
						bounds.Width -= 8;
						if (ControlTools.IsThemeActive)
						{
							// Need to modify the text rectangle slightly to get a pixel-perfect match with the column header text
							bounds.X--;
							bounds.Width--;
							bounds.Height--;
						}

						Color txtColor = SkinRenderer.GetControlTextColor(this);
						GdiTextRenderer.DrawText(e.Graphics, e.Header.Text, e.Font, bounds, txtColor,
							TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter);

						// Draw sort arrow if any
						DrawSortArrow(e);

						// Suppresses default drawing only after the skin painted the background,
						// text and arrow.
						e.DrawDefault = false;
					}
				}
			}
			else if (_header != null)
			{
				// get current element state
				VisualStyleElement element = VisualStyleElement.Header.Item.Normal;
				// Chooses the element state: selected columns look Pressed, the column under the
				// mouse with no button held looks Hot, and a pushed column under the mouse with
				// the left button held looks Pressed.
				if ((e.State & ListViewItemStates.Selected) == ListViewItemStates.Selected)
					element = VisualStyleElement.Header.Item.Pressed;
				else
				{
					int hot = _header.HotColumIndex;
					if (_header.IsMouseOver && hot == e.ColumnIndex && Control.MouseButtons == MouseButtons.None)
						element = VisualStyleElement.Header.Item.Hot;

					if (_header.IsMouseOver && hot == e.ColumnIndex && _header.PushedColumnIndex == e.ColumnIndex && Control.MouseButtons == MouseButtons.Left)
						element = VisualStyleElement.Header.Item.Pressed;
				}

				// check that we have custom rendering supported
				if (SkinRenderer.PaintListViewHeaderItem(e.Graphics, e.Bounds, element))
				{
					// simulate theme header dimensions
					Rectangle bounds = e.Bounds;
					bounds.X += 4;
					bounds.Width -= 8;
					if (ControlTools.IsThemeActive)
					{
						// Need to modify the text rectangle slightly to get a pixel-perfect match with the column header text
						bounds.X--;
						bounds.Width--;
						bounds.Height--;
					}

					TextFormatFlags txtAlign = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter;
					// Only a ColumnHeaderEx with Right alignment is drawn right-aligned; any other
					// alignment is drawn left-aligned.
					if (headerEx != null && headerEx.TextAlign == HorizontalAlignment.Right)
						txtAlign = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.Right | TextFormatFlags.VerticalCenter;

					// paint header text
					Color txtColor = SkinRenderer.GetControlTextColor(this);
					GdiTextRenderer.DrawText(e.Graphics, e.Header.Text, e.Font, bounds, txtColor, txtAlign);

					// Draw default column sorting arrow
					DrawSortArrow(e);

					// notify for already drawn item
					e.DrawDefault = false;
				}
			}

			// Always called last so DrawColumnHeader handlers still run and see the DrawDefault
			// value chosen above.
			base.OnDrawColumnHeader(e);
		}

		/// <summary>
		/// Draws the sort arrow of the sorted column header.
		/// </summary>
		/// <param name="e"></param>
		private void DrawSortArrow(DrawListViewColumnHeaderEventArgs e)
		{
			// With Aero the themed arrow is centered at the top of the header; without it a drawn
			// arrow follows the text, as in OnDrawColumnHeader. Columns other than the sorted one
			// get nothing.
			if (ControlTools.IsAeroThemeActive && e.ColumnIndex == lastSortColumnIndex)
			{
				// draw the sort arrow
				VisualStyleRenderer vsr = new VisualStyleRenderer(lastSortOrder == SortOrder.Ascending ?
					VisualStyleElement.Header.SortArrow.SortedUp :
					VisualStyleElement.Header.SortArrow.SortedDown);

				Rectangle bounds = vsr.GetBackgroundContentRectangle(e.Graphics, e.Bounds);
				Size size = vsr.GetPartSize(e.Graphics, ThemeSizeType.True);
				bounds.X = bounds.X + (bounds.Width / 2) - (size.Width / 2);
				bounds.Width = size.Width;
				bounds.Y = 0;
				bounds.Height = size.Height;
				vsr.DrawBackground(e.Graphics, bounds);
			}
			else if (!ControlTools.IsAeroThemeActive && e.ColumnIndex == lastSortColumnIndex)
			{
				// draw the sort arrow
				Rectangle bounds = e.Bounds;

				// The available width excludes the PRF_CHILDREN strip, so the clamped arrow never
				// covers the dropdown area.
				bounds.Width -= PRF_CHILDREN;
				SizeF textSize = e.Graphics.MeasureString(e.Header.Text, e.Font);
				int arrowLeft = bounds.Left + ((int)textSize.Width) + 4;
				if (arrowLeft + 20 > bounds.Right)
					arrowLeft = bounds.Right - 20;

				//Draw arrow
				DrawHeaderArrow(e.Graphics, new Rectangle(arrowLeft, bounds.Top, 20, bounds.Height), lastSortOrder, SystemPens.ControlDark, 5);
			}
		}

		/// <summary>
		/// Returns the item's bounds from the native control, or Rectangle.Empty when the index is
		/// out of range, when a details view has no columns, or when the message fails.
		/// </summary>
		private Rectangle GetItemRectOrEmpty(int index)
		{
			if (index < 0 || index >= Items.Count)
			{
				return Rectangle.Empty;
			}
			else if (View == View.Details && Columns.Count == 0)
			{
				return Rectangle.Empty;
			}
			else
			{
				Win32api.RECT rectangle = new Win32api.RECT();
				// LVM_GETITEMRECT reads left on input to pick the part to measure; 0 (LVIR_BOUNDS)
				// asks for the whole item, icon and label.
				rectangle.left = 0;
				// LVM_GETITEMRECT
				if (Win32api.NativeMethods.SendMessage(Handle, 0x1000 + 14, index, ref rectangle) == 0)
				{
					return Rectangle.Empty;
				}
				else
					return Rectangle.FromLTRB(rectangle.left, rectangle.top, rectangle.right, rectangle.bottom);
			}
		}

		/// <summary>
		/// Paint requests outside WM_PAINT are ignored, leaving DrawDefault at its incoming value.
		/// </summary>
		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			// ignore all painting requests that are not allowed
			if (!_inWmPaint)
				return;

			// detect internal painting requests
			if (View != View.Tile && (Win32api.NativeMethods.GetWindowStyle(this) & Win32api.WindowStyle.LVS_OWNERDRAWFIXED) == Win32api.WindowStyle.LVS_OWNERDRAWFIXED)
			{
				// Columns are walked in display order, which can differ from their index order
				// once the user drags headers.
				int[] order = GetColumnOrder();
				Graphics g = e.Graphics;
				ListViewItem item = e.Item;

				// after fighting with owner draw while trying to use autosize of columns
				// was decide to avoid using any autosize stuff, even moving handling of 
				// columns autosize into different drawing routine

				Rectangle bounds = e.Bounds;
				int right = bounds.Left; // use actual col1 width
				for (int i = 0; i < order.Length; i++)
				{
					int index = order[i];
					// Columns with no matching subitem are skipped, so a row with fewer subitems
					// than columns draws only the ones it has.
					if (index > item.SubItems.Count - 1)
						continue;

					// get column
					ColumnHeader column = Columns[index];
					int width = column.Width;

					// dimensions
					bounds.X = right;
					bounds.Width = width;

					// notify subitem painted event
					DrawListViewSubItemEventArgs subItemArgs = new DrawListViewSubItemEventArgs(g, bounds, item, item.SubItems[index], e.ItemIndex, index, column, e.State);

					// Each cell is painted through OnDrawSubItem with a bounds box running from
					// the row's left edge, advanced by each column's width.
					OnDrawSubItem(subItemArgs);

					// get right border
					right += width;
				}

				// base code...
				e.DrawDefault = false;
			}
			else if (_firstDraw)
			{
				// On the first paint the height is nudged up and back to force a relayout, then
				// the control is repainted, because otherwise details-view items can appear
				// missing; controls hosted in a Popup skip the nudge.
				_firstDraw = false;
				if (!(Parent is Popup))
				{
					SuspendLayout();
					Height++;
					Height--;
					ResumeLayout();
				}
				// Items not drawn when in detail view, causes the list to look empty
				// Normally we don't want the default, but this keeps the
				// list looking correct whether the user is running themes or not
				e.DrawDefault = false;

				Invalidate();
			}
			else if (OwnerDraw && ((View == View.LargeIcon || View == View.SmallIcon) || View == View.List || View == View.Tile))
			{
				// Icon, list and tile views let base raise DrawItem for the background, then paint
				// the foreground through the first subitem.
				e.DrawDefault = false;

				base.OnDrawItem(e);

				// Now that the background has been drawn, we can add the foreground, using any style.
				ColumnHeader column0 = Columns.Count > 0 ? Columns[0] : null;

				try
				{
					// check selected item(s)
					ListViewItemStates newState = e.State;
					// An item with no state that matches trackedItemIndex is drawn Hot, giving a
					// hover highlight.
					if (e.ItemIndex == trackedItemIndex && newState == 0)
						newState = ListViewItemStates.Hot;

					// OnDrawSubItem
					// only the first column is highlighted
					DrawListViewSubItemEventArgs args = new DrawListViewSubItemEventArgs(e.Graphics, e.Bounds, e.Item, e.Item.SubItems[0], e.ItemIndex, 0, column0, newState);
					OnDrawSubItem(args);
				}
				catch { }

				if (View == View.LargeIcon)
				{
					if (SelectedItem >= 0)
					{
						ListViewItem item = Items[SelectedItem];

						ListViewItemStates newState = ListViewItemStates.Selected;

						DrawListViewSubItemEventArgs args = new DrawListViewSubItemEventArgs(e.Graphics, item.Bounds, item, item.SubItems[0], item.Index, 0, column0, newState);
					}
				}
			}
			else
			{
				// All other requests draw nothing by default.
				e.DrawDefault = false;
			}
		}

		/// <summary>
		/// Internal method used by DataGridViewEx
		/// </summary>
		/// <param name="g"></param>
		/// <param name="lvi"></param>
		public void InternalDrawSubItem(Graphics g, ListViewItem lvi)
		{
			// Does nothing for a list with no columns or an item with no subitems.
			if (Columns.Count > 0 && lvi.SubItems.Count > 0)
			{
				// rectangle
				Rectangle r = lvi.Bounds;
				// Moves the item's bounds to origin (0,0) so the caller's Graphics draws the item
				// at its own top-left.
				r.Offset(-r.Left, -r.Top);

				// args
				DrawListViewSubItemEventArgs newArgs = new DrawListViewSubItemEventArgs(g, r, lvi, lvi.SubItems[0], lvi.Index, 0, Columns[0], ListViewItemStates.Default);

				// notify...
				int oldTrackedItemIndex = trackedItemIndex;
				// trackedItemIndex is cleared during the call so the item is never drawn hot, then
				// restored so hover tracking in the list is unaffected.
				trackedItemIndex = -1;
				OnDrawSubItem(newArgs);
				trackedItemIndex = oldTrackedItemIndex;
			}
		}

		public event DrawListViewSubItemEventHandler PostDrawSubItem;
		protected virtual void OnPostDrawSubItem(System.Windows.Forms.DrawListViewSubItemEventArgs e)
		{
			// DrawDefault is set true before handlers run, so a handler must clear it to take over
			// drawing.
			e.DrawDefault = true;
			if (PostDrawSubItem != null)
				PostDrawSubItem(this, e);
		}

		#endregion

		#region Backcolor management

		/// <summary>
		/// Brush used for background drawings
		/// </summary>
		private Brush BackColorBrush
		{
			get
			{
				// The brush is created lazily from the current BackColor and reused until the
				// color changes.
				if (_backColorBrush == null)
					_backColorBrush = new SolidBrush(this.BackColor);
				return _backColorBrush;
			}
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged (e);
			// Clearing the cache makes the next BackColorBrush read build a brush with the new
			// color.
			_backColorBrush = null;
		}
		#endregion

		#region Tooltip & label edit

		protected override void OnBeforeLabelEdit(LabelEditEventArgs e)
		{
			base.OnBeforeLabelEdit (e);
			// _editingLabel holds the index of the item being edited, or -1 when no edit is in
			// progress or the edit was cancelled.
			if (e.CancelEdit)
				_editingLabel = -1;
			else
				_editingLabel = e.Item;
		}

		protected override void OnAfterLabelEdit(LabelEditEventArgs e)
		{
			base.OnAfterLabelEdit(e);
			// Ends the edit state and repaints so the item is drawn again without the edit box.
			_editingLabel = -1;
			Invalidate();
		}

		#endregion
	}
}

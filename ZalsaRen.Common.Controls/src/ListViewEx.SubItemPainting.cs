/*
 * Owner-draws each list view cell and handles the mouse input that goes with that drawing. For
 * every sub-item, OnDrawSubItem works out the cell rectangle and raises the display-info events.
 * It then draws, in order, tree indentation lines and expand glyphs, the background for the item's
 * state and theme, the checkbox, the images, the text, the add-on text and a grid line, and
 * finally marks the cell as drawn so no default painting follows. The painting and mouse code
 * share trackedItemIndex, lastSortColumnIndex, columnRightEdge and the 18-pixel tree slot
 * arithmetic. OnMouseLeave clears the hot-tracked item. OnMouseDown toggles collapsed groups
 * through native messages, selects items in owner-drawn non-Details views, and expands or
 * collapses a tree node when the click lands in its glyph slot.
 */
using ZalsaRen.Common.Controls.Internal;
using ZalsaRen.Common.Controls.Win32api;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;


namespace ZalsaRen.Common.Controls
{
    public partial class ListViewEx : ListView, ISkinable
    {
        /// <summary>
        /// Paints one cell of one row. It returns early in design mode and when a DrawSubItem
        /// handler has drawn the cell itself. Otherwise it narrows two rectangles as it goes: rect
        /// is the cell area, shifted for tree indentation and the checkbox, and er is the content
        /// area, shifted further past images and padding. The text is drawn into er.
        /// </summary>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            if(DesignMode)
            {
                // At design time the list view does its own native drawing and none of the custom
                // painting below runs.
                e.DrawDefault = true;
                return;
            }
            // DrawDefault is set to true before the base call raises DrawSubItem. If a handler
            // clears it, the handler has painted the cell and this method stops at the next check.
            e.DrawDefault = true;
            base.OnDrawSubItem(e);
            if(!e.DrawDefault) return;
            System.Drawing.Graphics g = e.Graphics;

            // If column 0 has been moved to another display position, its left edge is taken from
            // the right edge recorded for the column displayed just before it. Every other cell
            // records its own right edge. For example, with columns displayed as [1, 0], column 1
            // stores Right = 120 at slot 0, and column 0 then starts at X = 120. This depends on
            // the earlier-displayed column having been painted first in the same row.
            System.Drawing.Rectangle rect = e.Bounds;
            if (e.ColumnIndex == 0 && e.Header.DisplayIndex != 0)
                rect.X = columnRightEdge[e.Header.DisplayIndex-1];
            else
                columnRightEdge[e.Header.DisplayIndex] = e.Bounds.Right;

            // oldRect keeps the cell rectangle from before any indentation or checkbox shift; the
            // add-on text code lays itself out against it.
            System.Drawing.Rectangle oldRect = rect;

            // Item-level display info is requested once per row, on the column 0 cell, before any
            // sub-item event, so that item colors and fonts are ready for every cell.
            if (e.ColumnIndex == 0 && e.Item is ListViewItemEx) OnGetItemDispInfo(e.Item as ListViewItemEx);

            // Raise the subitem event
            // first, so that colors and fonts may be predefined.

            if (SubItemDispInfo != null)
                if((e.SubItem != null) &&
                   (e.SubItem is ListViewItemEx.ListViewSubItemEx) &&
                   (e.Item is ListViewItemEx))
                    SubItemDispInfo(this, new SubItemEventArgs((ColumnHeader)Columns[e.Header.Index], (e.Item as ListViewItemEx), (ListViewItemEx.ListViewSubItemEx)e.SubItem));

            // indentx stays 0 for every column other than the first displayed one and for plain
            // ListViewItem rows, so no tree space is reserved for them.
            int indentx = 0;

            // Handle tree view display
            if (e.Item is ListViewItemEx && e.Header.DisplayIndex == 0)
            {
                ListViewItemEx item = (ListViewItemEx)e.Item;
                // Each level takes an 18-pixel slot, and _treeLinesAtRoot adds one more slot for
                // root lines. For example, level 2 with root lines gives indentx = 54, and this
                // node's glyph slot runs from X+36 to X+54.
                indentx = item._indentlevel * 18; // this is the width of the tree nodes indentation.
                if(_treeLinesAtRoot) indentx += 18;
                // draw the tree node
                if (indentx > 0)
                {
                    // The node slot is the last 18 pixels of the indentation, the same slot
                    // OnMouseDown tests for clicks.
                    Rectangle noderect = rect;
                    noderect.X += indentx - 18;
                    noderect.Width = 18;
                    using (Pen linepen = new Pen(System.Drawing.SystemBrushes.ControlDark, 1))
                    {
                        linepen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        // A last sibling's vertical line stops at mid-height, forming an elbow;
                        // other siblings draw it down to the bottom so it joins the next sibling's
                        // row.
                        bool lastsibling = item.IsLastSibling();
                        if (lastsibling)
                            g.DrawLine(linepen, noderect.X + noderect.Width / 2, noderect.Top, noderect.X + noderect.Width / 2, noderect.Top + noderect.Height / 2);
                        else
                            g.DrawLine(linepen, noderect.X + noderect.Width / 2, noderect.Top, noderect.X + noderect.Width / 2, noderect.Bottom);
                        // The horizontal connector runs from the slot's center to its right edge,
                        // toward the item content.
                        g.DrawLine(linepen, noderect.X + noderect.Width / 2, noderect.Top + noderect.Height / 2, noderect.Right, noderect.Top + noderect.Height / 2);
                        // Walks up every ancestor and draws a full-height continuation line in
                        // that ancestor's slot when the ancestor has later siblings. Without
                        // _treeLinesAtRoot, level-0 ancestors own no slot and get no line.
                        if (item._parent != null)
                        {
                            ListViewItemEx parent = item._parent;
                            int parentlevel = parent._indentlevel;
                            while (parent != null)
                            {
                                parentlevel = parent._indentlevel;
                                if (!parent.IsLastSibling() && (_treeLinesAtRoot || (!_treeLinesAtRoot && parentlevel > 0)))
                                {
                                    int pindent = parentlevel * 18;
                                    if(_treeLinesAtRoot) pindent += 18;
                                    // The ancestor's slot is placed with the same formula as this
                                    // row's node slot, so the lines of consecutive rows stay in
                                    // the same columns.
                                    Rectangle rpos = rect;
                                    rpos.X += pindent - 18;
                                    rpos.Width -= pindent - 18;
                                    rpos.Width = 18;
                                    g.DrawLine(linepen, rpos.X + rpos.Width / 2, rpos.Top, rpos.X + rpos.Width / 2, rpos.Bottom);
                                }
                                parent = parent._parent;
                            }
                        }
                        // An expand glyph is drawn only for items that have children.
                        if ((item._childs != null) && (item._childs.Count > 0))
                        {
                            // Shrinking the 18-pixel slot by 5 on each side and 4 top and bottom
                            // leaves an 8-pixel-wide box centered in it.
                            noderect.Inflate(-5, -4);
                            if (ControlTools.IsThemeActive)
                            {
                                // With themes active the box is grown by one pixel up, one right
                                // and two in height before the theme's opened or closed glyph is
                                // drawn.
                                noderect.Y--;
                                noderect.Width++;
                                noderect.Height = noderect.Height + 2;
                                if (item.IsExpanded())
                                    ControlTools.DrawVisualStyleElement(g, noderect,
                                        System.Windows.Forms.VisualStyles.VisualStyleElement.TreeView.Glyph.Opened, this);
                                else
                                    ControlTools.DrawVisualStyleElement(g, noderect,
                                        System.Windows.Forms.VisualStyles.VisualStyleElement.TreeView.Glyph.Closed, this);
                            }
                            else
                            {
                                // Without themes the glyph is a plain white box with a dark
                                // border.
                                g.FillRectangle(System.Drawing.Brushes.White, noderect);
                                g.DrawRectangle(System.Drawing.SystemPens.ControlDark, noderect);
                            }
                        }
                    }
                    // The indentation is removed from rect, so the background, checkbox and
                    // content all start right of the tree lines.
                    rect.X += indentx;
                    rect.Width -= indentx;
                }
            }

            // er adds 3 pixels of left padding, and right-aligned headers lose 4 more pixels on
            // the right.
            Rectangle er = rect;
            er.X += 3;
            er.Width -= 3;
            if (e.Header.TextAlign == HorizontalAlignment.Right)
                er.Width -= 4;

            

            #region Draw Backcolor
            //BEGIN I-56980992
            if (e.ColumnIndex == lastSortColumnIndex && (Groups == null || Groups.Count == 0))
            {
                // When the list has no groups, the sorted column gets a background scaled from
                // BackColor by 0.98 through MultiplyColor.
                Color c = ControlTools.MultiplyColor(BackColor, 0.98F);
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(c))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            //END I-56980992

            // Draw Selection Background
            if (Activation == System.Windows.Forms.ItemActivation.OneClick)
            {
                if (ControlTools.IsAeroThemeActive) rect.Width -= 2;
                if (ControlTools.IsAeroThemeActive) rect.Width += 2;
                // By De Morgan this condition is true when the item is hot or selected, or when it
                // is focused. The same test appears in the non-OneClick branch and for the text
                // background.
                if (!((e.ItemState & ListViewItemStates.Hot) != ListViewItemStates.Hot &&
                    (e.ItemState & ListViewItemStates.Selected) != ListViewItemStates.Selected)
                    || (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
                {
                    // In OneClick mode the highlight is drawn only under an active theme. It is
                    // passed first/last flags: a cell counts as last when it is in the last column
                    // or holds the item's last sub-item, so the highlight's ends line up across
                    // the row.
                    if (ControlTools.IsThemeActive)
                        ControlTools.DrawListItemBackground(
                            g, rect, false, e.Item.Index == trackedItemIndex, false, Focused,
                            e.Header.DisplayIndex == 0, e.Header.DisplayIndex == Columns.Count - 1 || e.Header.DisplayIndex == e.Item.SubItems.Count - 1, this);
                }
            }

            else
            {
                if (_visualizationOnly)
                {
                    // With _visualizationOnly the cell is filled with the back color and shows no
                    // selection or hover state.
                    g.FillRectangle(BackColorBrush, rect);
                }
                else
                {
                    // Tiles with small images at least 18 pixels high get a rounded frame. The
                    // vertical white-to-shaded gradient is added only when the skin supplies a
                    // ControlColor.
                    if (View == System.Windows.Forms.View.Tile && SmallImageList != null && SmallImageList.ImageSize.Height >= 18)
                    {
                        System.Drawing.Rectangle rf = rect;
                        rf.Width--;
                        rf.Height--;
                        System.Drawing.Color fc = SystemColors.Control;
                        if (SkinRenderer.ControlColor != System.Drawing.Color.Empty)
                        {
                            fc = SkinRenderer.ControlColor;
                            using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rf,
                                System.Drawing.Color.White, ControlTools.ShadePixels(System.Drawing.Color.White, SkinRenderer.ControlColor, 75),
                                System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                            {
                                g.FillRectangle(brush, rf);
                            }
                        }
                        ControlTools.DrawRoundedRect(g, rf, fc);
                    }

                    if (!((e.ItemState & ListViewItemStates.Hot) != ListViewItemStates.Hot &&
                        (e.ItemState & ListViewItemStates.Selected) != ListViewItemStates.Selected)
                        || (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
                    {
                        // In Details view each cell tells the renderer whether it is the row's
                        // first or last piece. Other views pass true for both, so each cell is
                        // drawn as a whole item.
                        if (View == System.Windows.Forms.View.Details)
                            ControlTools.DrawListItemBackground(g, rect,
                                e.Item.Selected, e.Item.Index == trackedItemIndex, e.Item.Focused, Focused,
                                e.Header.DisplayIndex == 0,
                                (e.Header.DisplayIndex == Columns.Count - 1 || e.Header.DisplayIndex == e.Item.SubItems.Count - 1),
                                this);
                        else
                            ControlTools.DrawListItemBackground(g, rect,
                                e.Item.Selected, e.Item.Index == trackedItemIndex, e.Item.Focused, Focused,
                                true, true, this);
                    }

                    else if (View == View.LargeIcon && LargeImageList != null)
                        g.FillRectangle(BackColorBrush, rect);

                    else if (BackColor != Color.Transparent)
                        if (View == View.Details)
                            ControlTools.DrawListItemBackground(g, rect,
                                false, false, false, false, e.Header.DisplayIndex == 0,
                                (e.Header.DisplayIndex == Columns.Count - 1 || e.Header.DisplayIndex == e.Item.SubItems.Count - 1), this);
                        else
                            ControlTools.DrawListItemBackground(g, rect,
                                false, false, false, false, true, true, this);
                }
            }

            // Try to fill the item with a picture.
            if (BackgroundImage != null && !e.Item.Selected && !(e.Item.Index==trackedItemIndex))
            {
                // The background image is rendered by the base class into a bitmap the size of the
                // control and then drawn at 0,0 clipped to this cell, so the image lines up with
                // the control. Selected and hot-tracked items are skipped so their highlight stays
                // visible.
                using (Bitmap map = new Bitmap(Width, Height))
                {
                    using (Graphics mgr = Graphics.FromImage(map))
                    {
                        using (PaintEventArgs p = new PaintEventArgs(mgr, rect))
                        {
                            base.OnPaintBackground(p);
                        }
                    }
                    g.SetClip(rect);
                    g.DrawImage(map, 0, 0);
                }
            }

            // Under the Aero explorer theme in Details view, idle cells get a one-pixel vertical
            // separator at their right edge. The last column, the item's last sub-item and grouped
            // lists are excluded. Its color depends on whether the small images are at most
            // PRF_CHILDREN high.
            if (ControlTools.IsAeroThemeActive && View == View.Details && SkinRenderer.SupportsListViewExplorerTheme())
            {
                if (((e.ItemState & ListViewItemStates.Hot) == 0) && ((e.ItemState & ListViewItemStates.Selected) == 0) && ((e.ItemState & ListViewItemStates.Focused) == 0))
                {
                    //BEGIN I-56980992
                    if (e.Header.DisplayIndex != Columns.Count - 1 && e.Header.DisplayIndex != e.Item.SubItems.Count - 1 && (Groups == null || Groups.Count == 0))
                    //END I-56980992
                    {
                        if (SmallImageList != null && SmallImageList.ImageSize.Height <= PRF_CHILDREN)
                            g.DrawLine(System.Drawing.SystemPens.Control, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom);
                        else
                        {
                            using (Pen p = new Pen(BackColor))
                            {
                                g.DrawLine(p, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom);
                            }
                        }
                    }
                }
            }

            // Draw the checkbox on the item when needed.
            if (e.ColumnIndex == 0 && CheckBoxes)
            {
                // The 14×14 box sits 3 pixels in from the left and at top + height/2 − 6. For a
                // 20-pixel row that is 4 pixels below the top.
                Rectangle cboxr = new System.Drawing.Rectangle(rect.Left + 3, rect.Top + rect.Height / 2 - 8 + 2, 14, 14);
                PaintCheckBoxArgs args = new PaintCheckBoxArgs(g, cboxr, (e.Item.Checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal));
                // The skin renderer gets the first chance to paint the checkbox. The themed or
                // classic fallback runs only when it leaves args.Handled false.
                SkinRenderer.PaintCheckBox(this, args);
                if (!args.Handled)
                {
                    if (ControlTools.IsThemeActive)
                    {
                        if (e.Item.Checked)
                            ControlTools.DrawVisualStyleElement(g, cboxr, System.Windows.Forms.VisualStyles.VisualStyleElement.Button.CheckBox.CheckedNormal, this);
                        else
                            ControlTools.DrawVisualStyleElement(g, cboxr, System.Windows.Forms.VisualStyles.VisualStyleElement.Button.CheckBox.UncheckedNormal, this);
                    }
                    else
                        ControlPaint.DrawCheckBox(g, cboxr, (e.Item.Checked ? ButtonState.Checked : ButtonState.Normal));
                }
                // After the checkbox, both rect and er move 18 pixels right so the image and text
                // start after it.
                rect.X += 18;
                rect.Width -= 18;
                er.X += 18;
                er.Width -= 18;
            }
            #endregion

            // In LargeIcon view the image is centered horizontally 2 pixels below the top, and er
            // is pushed down by the image height plus 4 so the label goes under it. For example, a
            // 100-wide cell and a 32-wide image put the image at left + 34.
            if (View == System.Windows.Forms.View.LargeIcon && LargeImageList != null && e.Item.ImageIndex >= 0 && e.Item.ImageIndex < LargeImageList.Images.Count)
            {
                Point p = new Point(rect.Left + (rect.Width - LargeImageList.ImageSize.Width) / 2, rect.Top + 2);
                LargeImageList.Draw(g, p, e.Item.ImageIndex);
                er.Y += LargeImageList.ImageSize.Height + 4;
                er.Height -= LargeImageList.ImageSize.Height + 4;
            }
            else if (e.ColumnIndex == 0 && e.Item.ImageIndex >= 0 && SmallImageList != null && e.Item.ImageIndex < SmallImageList.Images.Count)
            {
                System.Drawing.Bitmap teamimg = null;

                // Rows at least 24 pixels tall draw the image at the top-left corner (offset 2,2)
                // instead of centering it vertically. In Tile view this applies only when the
                // small images are at least 18 pixels high.
                if (er.Height >= 24 && (View != System.Windows.Forms.View.Tile || (View == System.Windows.Forms.View.Tile && (SmallImageList != null && SmallImageList.ImageSize.Height >= 18))))
                {
                    if (teamimg != null)
                        g.DrawImage(teamimg, rect.X + 2, rect.Y + 2);
                    else if (SmallImageList.ImageSize.Width > rect.Width + rect.Left + 2)
                    {
                        g.SetClip(rect);
                        g.DrawImageUnscaled(SmallImageList.Images[e.Item.ImageIndex], rect.Left + 2, rect.Top + 2);
                        g.ResetClip();
                    }
                    else
                    {
                        ListViewItemEx lvi = (e.Item as ListViewItemEx);
                        // Shadowing applies when ImageDropShadows is on and the item either is a
                        // plain ListViewItem or allows it. The shadow and the 3D frame follow the
                        // image's non-transparent bounds rather than the full image size.
                        if (ImageDropShadows && (lvi == null || (lvi != null && lvi.EnableImageShadowing)))
                        {
                            Image activeImg = SmallImageList.Images[e.Item.ImageIndex];
                            Rectangle rimg = ControlTools.GetTransparentBounds(activeImg, System.Drawing.Color.Transparent);
                            rimg.Offset(rect.Left + 2, rect.Top + 2);
                            ControlTools.DrawShadows(g, rimg, 3);
                            SmallImageList.Draw(g, new Point(rect.Left + 2, rect.Top + 2), e.Item.ImageIndex);
                            ControlTools.Draw3dRect(g, rimg, SkinRenderer.ControlBorderColor, System.Drawing.Color.FromArgb(90, System.Drawing.Color.Black));
                        }
                        else
                        {
                            // When the small list is the shared image list, drawing goes through
                            // SharedImageList.Draw instead of the ImageList itself.
                            if (SmallImageList == SharedImageList.ImageList)
                                SharedImageList.Draw(g, new Point(rect.Left + 2, rect.Top + 2), e.Item.ImageIndex);
                            else
                                SmallImageList.Draw(g, new Point(rect.Left + 2, rect.Top + 2), e.Item.ImageIndex);
                        }

                    }
                }
                else
                {
                    if (teamimg != null)
                    {
                        // The fill under the image is skipped for selected, tracked or focused
                        // items and for the sorted column without groups, so the background drawn
                        // earlier stays visible there.
                        g.SetClip(new Rectangle(rect.Left, rect.Top, teamimg.Width, rect.Height));
                        // BEGIN: I-56980992
                        if (!e.Item.Selected && e.Item.Index != trackedItemIndex && !e.Item.Focused)
                        {
                            if (e.ColumnIndex != lastSortColumnIndex || (Groups != null && Groups.Count > 0))
                            {
                                g.FillRectangle(BackColorBrush, new Rectangle(rect.Left, rect.Top, teamimg.Width, rect.Height));
                            }
                        }
                        // END: I-56980992
                        g.DrawImage(teamimg, rect.Left + 4, rect.Top + rect.Height / 2 - 8);
                        g.ResetClip();
                    }
                    else
                    {
                        // Items colored exactly Color.Gray get their image drawn in the disabled
                        // style. Any other color, or no color, draws it normally.
                        bool handled = false;
                        if (e.Item is ListViewItemEx)
                        {
                            ListViewItemEx item = (ListViewItemEx)e.Item;
                            if (item.IsColored)
                            {
                                if (item.Color == Color.Gray)
                                    handled = true;
                            }
                        }
                        if (!handled)
                            SmallImageList.Draw(g, new Point(rect.Left + 2, rect.Top + rect.Height / 2 - 8), e.Item.ImageIndex);
                        else
                            ControlPaint.DrawImageDisabled(g, SmallImageList.Images[e.Item.ImageIndex],
                              rect.Left + 2, rect.Top + rect.Height / 2 - 8, System.Drawing.Color.Transparent);
                    }
                }

                // er moves past the item image: by image width plus 4 for images wider than
                // PRF_CHILDREN, otherwise by PRF_CHILDREN.
                if (SmallImageList != null && SmallImageList.ImageSize.Width > PRF_CHILDREN)
                {
                    er.X += SmallImageList.ImageSize.Width + 4;
                    er.Width -= SmallImageList.ImageSize.Width + 4;
                }
                else
                {
                    //BEGIN I-56980992
                    er.X += PRF_CHILDREN;
                    //END I-56980992
                    er.Width -= PRF_CHILDREN;
                }
            }

            // Sub-item images are drawn at er's current left edge. In column 0 that is already
            // past the item image, so both images sit side by side.
            if (e.SubItem is ListViewItemEx.ListViewSubItemEx)
            {
                ListViewItemEx.ListViewSubItemEx subitem = e.SubItem as ListViewItemEx.ListViewSubItemEx;
                if (subitem.ImageIndex >= 0 && SmallImageList != null && subitem.ImageIndex < SmallImageList.Images.Count)
                {
                    System.Drawing.Bitmap item = null;
                    if (er.Height >= 24)
                    {
                        if (item != null)
                            g.DrawImage(item, er.X + 2, rect.Y + 2);
                        else
                            SmallImageList.Draw(g, new Point(er.Left + 2, rect.Top + 2), subitem.ImageIndex);
                    }
                    else
                    {
                        // Center the image vertically.
                        if (item != null)
                            g.DrawImage(item, er.Left + 2, rect.Top + rect.Height / 2 - 8);
                        else
                            SmallImageList.Draw(g, new Point(er.Left + 2, rect.Top + rect.Height / 2 - 8), subitem.ImageIndex);
                    }

                    // The advance past a sub-item image uses >= PRF_CHILDREN and falls back to a
                    // fixed 18 pixels, unlike the item image branch above.
                    if (SmallImageList != null && SmallImageList.ImageSize.Width >= PRF_CHILDREN)
                    {
                        er.X += SmallImageList.ImageSize.Width + 4;
                        er.Width -= SmallImageList.ImageSize.Width + 4;
                    }
                    else
                    {
                        er.X += 18;
                        er.Width -= 18;
                    }
                }
            }

            // The text color is resolved in order: the control's ForeColor; the sub-item's color
            // when ForceSubItemColorAndFont is set, otherwise HighlightText for selected items in
            // low-resource mode; the item's own color when IsColored is set. The hot item in
            // OneClick mode overrides all of these with blue further down.
            Color fore = ForeColor;

            if (e.Item is ListViewItemEx && (e.Item as ListViewItemEx).ForceSubItemColorAndFont)
                fore = e.SubItem.ForeColor;
            else
            {
                if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected && ControlTools.LowResources)
                    fore = System.Drawing.SystemColors.HighlightText;
            }

            if (e.Item is ListViewItemEx)
            {
                ListViewItemEx lvi = (ListViewItemEx)e.Item;
                if (lvi.IsColored)
                    fore = lvi.Color;
            }

            // The LineUnder mode draws a highlight line along the bottom of er, stopping 4 pixels
            // short of its right edge, and only in the column whose display index equals
            // IndexDrawMode.
            if (e.Item is ListViewItemEx && ((e.Item as ListViewItemEx).DrawMode & ListViewItemExDrawMode.LineUnder) == ListViewItemExDrawMode.LineUnder)
                if (e.Header.DisplayIndex == (e.Item as ListViewItemEx).IndexDrawMode)
                {
                    g.DrawLine(System.Drawing.SystemPens.Highlight, er.Left, er.Bottom - 1, er.Right - 4, er.Bottom - 1);
                }

            // tr keeps er's full height before the next step clamps it. The add-on text block
            // tests tr.Height.
            Rectangle tr = er;

            // Tall rows restrict the text to the top DPI-scaled 18 pixels, leaving the rest of the
            // cell for the add-on text.
            if ((er.Height >= ControlTools.DpiAdjustSize(24)) && (View != System.Windows.Forms.View.Tile || (View == System.Windows.Forms.View.Tile && (SmallImageList != null && SmallImageList.ImageSize.Height >= 18))))
            {
                er.Height = ControlTools.DpiAdjustSize(18);
            }

            // newfont is the only font this method creates and must dispose. itemfont may instead
            // point at the control's or the sub-item's font, which are not disposed here.
            Font newfont = null;
            Font itemfont = Font;

            if (e.Item is ListViewItemEx && (e.Item as ListViewItemEx).ForceSubItemColorAndFont)
                itemfont = e.SubItem.Font;


            if (e.Item is ListViewItemEx && ((e.Item as ListViewItemEx).DrawMode & ListViewItemExDrawMode.Bold) == ListViewItemExDrawMode.Bold)
            {
                newfont = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
                itemfont = newfont;
            }

            // The hot item in OneClick mode is underlined when no theme is active, and
            // bold-plus-underline if it was already bold. The old bold font is disposed before it
            // is replaced.
            if ((Activation == System.Windows.Forms.ItemActivation.OneClick) && (e.Item.Index == trackedItemIndex))
            {
                if (!ControlTools.IsThemeActive)
                {
                    if (newfont != null)
                    {
                        newfont.Dispose();
                        newfont = new Font(Font, FontStyle.Bold | FontStyle.Underline);
                    }
                    else
                        newfont = new Font(Font, FontStyle.Underline);
                    itemfont = newfont;
                }
                fore = System.Drawing.Color.Blue;
            }

            string itemtext = e.SubItem.Text;

            if (!String.IsNullOrEmpty(itemtext))
            {
                // Trailing whitespace is trimmed so end ellipsis applies to visible characters.
                itemtext = itemtext.TrimEnd();
                // Glass rendering is used only with desktop composition, left alignment, a black
                // background and the default window text color. er is nudged for the glow and
                // restored afterwards so later code sees the same rectangle.
                if (ControlTools.IsCompositionEnabled && e.Header.TextAlign == HorizontalAlignment.Left && BackColor == Color.Black && ForeColor.Equals(SystemColors.WindowText))
                {
                    er.Y++;
                    er.X += 2;
                    er.Width -= 2;
                    if (SmallImageList != null && SmallImageList.ImageSize.Width == PRF_CHILDREN)
                        er.X += 2;
                    GlassTextRenderer.DrawText(g, itemtext, itemfont, er, 8, fore, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter);
                    if (SmallImageList != null && SmallImageList.ImageSize.Width == PRF_CHILDREN)
                        er.X -= 2;
                    er.Y--;
                    er.X -= 2;
                    er.Width += 2;
                }
                else
                {
                    // The text background becomes transparent for hot, selected or focused items,
                    // for the sorted column without groups, for a disabled control, and when the
                    // skin paints the background. That keeps the backgrounds drawn earlier from
                    // being covered by a solid rectangle.
                    Color back = BackColor;
                    if (!((e.ItemState & ListViewItemStates.Hot) != ListViewItemStates.Hot &&
                        (e.ItemState & ListViewItemStates.Selected) != ListViewItemStates.Selected)
                        || (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
                        back = Color.Transparent;
                    else if (e.ColumnIndex == lastSortColumnIndex && (Groups == null || Groups.Count == 0))
                        back = Color.Transparent;
                    
                    else if (!Enabled)
                        back = Color.Transparent;

                    if (_manageBackColor && SkinRenderer.SupportsTextBoxBackgroundPainting())
                        back = Color.Transparent;

                    TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter;
                    if (e.Header.TextAlign == HorizontalAlignment.Center)
                        flags |= TextFormatFlags.HorizontalCenter;
                    else if (e.Header.TextAlign == HorizontalAlignment.Right)
                        flags |= TextFormatFlags.Right;

                    // Simplified, this is false only for column 0 of the item whose label is being
                    // edited, so the edit box is not drawn over by the label text.
                    if (!(_editingLabel != e.ItemIndex || e.ColumnIndex == 0) || !(_editingLabel == e.ItemIndex))
                    {
                        if (View == System.Windows.Forms.View.LargeIcon && LargeImageList != null)
                        {
                            // Large-icon labels take the height left under the image. They are
                            // top-aligned, wrapped, centered and clipped so long labels break over
                            // lines inside the cell.
                            er.Height = e.Bounds.Height - LargeImageList.ImageSize.Height - 4;
                            flags = flags & ~TextFormatFlags.VerticalCenter;
                            flags = flags & ~TextFormatFlags.NoClipping;
                            flags = flags | TextFormatFlags.WordBreak;
                            flags = flags | TextFormatFlags.TextBoxControl;
                            flags = flags | TextFormatFlags.HorizontalCenter;
                            flags = flags | TextFormatFlags.NoPadding;
                            TextRenderer.DrawText(g, itemtext, itemfont, er, fore, System.Drawing.Color.Transparent, flags);
                        }
                        else
                        {
                            // Tiles with small images under 18 pixels high wrap their text and
                            // clip it to er.
                            if (View == View.Tile && SmallImageList != null && SmallImageList.ImageSize.Height < 18)
                            {
                                flags = flags & ~TextFormatFlags.NoClipping;
                                flags = flags | TextFormatFlags.WordBreak;

                                TextRenderer.DrawText(g, itemtext, itemfont, er, fore, System.Drawing.Color.Transparent, flags);
                            }
                            else
                                GdiTextRenderer.DrawText(g, itemtext, itemfont, er, fore, back, flags);
                        }
                    }
                }
            }

            // The created font is released after all text drawing; it cannot be used by the add-on
            // code below.
            if (newfont != null) newfont.Dispose();

            // text addon
            if (tr.Height >= 24 && e.Item is ListViewItemEx)
            {
                ListViewItemEx item = (ListViewItemEx)e.Item;
                Rectangle ar = new Rectangle();

                if (!String.IsNullOrEmpty(item.AddOnText))
                {
                    int vh = TextRenderer.MeasureText("W", Font).Height;
                    ar.Y = tr.Y + ControlTools.DpiAdjustSize(20);
                    ar.Height = _addonLines * vh;
                    if(ar.Height==0 && vh>0)
                        ar.Height = vh * ((rect.Height - 20) / vh) + vh;

                    // The add-on area starts DPI-scaled 20 pixels below the content top and
                    // extends to the bottom of the unshifted cell.
                    ar.Height = oldRect.Height - ControlTools.DpiAdjustSize(20);

                    // The width of the image.
                    if (View == System.Windows.Forms.View.Details)
                    {
                        if (SmallImageList != null && SmallImageList.ImageSize.Width > PRF_CHILDREN)
                            ar.X += SmallImageList.ImageSize.Width + 8;
                        else if (item.ImageIndex >= 0)
                            ar.X = 20;
                        else
                            ar.X = 4;
                    }
                    else
                    {
                        if (SmallImageList != null && SmallImageList != SharedImageList.ImageList)
                            ar.X = oldRect.Left + SmallImageList.ImageSize.Width + 4;
                        else
                            ar.X = oldRect.Left + 18;
                    }

                    if (View == View.Tile)
                    {
                        ar.X += 4;
                        // In Tile view the width is the tile width minus the image width minus 14.
                        // Without SmallImageList the 18-pixel slot stands in for the image width.
                        ar.Width = TileSize.Width - (SmallImageList != null ? SmallImageList.ImageSize.Width : 18) - 14;
                    }
                    else
                    {
                        // Outside Tile view the width comes from the item bounds minus 4 minus
                        // ar.X. The area is then shifted left by the horizontal scroll position so
                        // it moves with scrolled content.
                        ar.Width = ClientRectangle.Width - ar.X - 2;
                        ar.Width = e.Item.Bounds.Width - 4 - ar.X;
                        ar.X -= Win32api.NativeMethods.GetScrollPos(Handle, ScrollBarSource.SB_HORZ);
                    }

                    Color addoncolor = SystemColors.Highlight;
                    addoncolor = ControlTools.ShadePixels(SystemColors.WindowText, ControlTools.ColorControlBorder, 50);
                    addoncolor = ControlTools.ShadePixels(SkinManager.Renderer.GetWindowTextColor(this), ControlTools.ColorControlBorder, 50);
                    // The final color shades the skin's window text color toward the control
                    // border color by 50, or by 75 when BackColor differs from the system window
                    // color.
                    if (BackColor.ToArgb() != SystemColors.Window.ToArgb())
                        addoncolor = ControlTools.ShadePixels(SkinManager.Renderer.GetWindowTextColor(this), ControlTools.ColorControlBorder, 75);

                    Rectangle rnlip = rect;
                    // Drawing is clipped to the indented cell so the add-on text cannot spill into
                    // the neighboring cells; the clip is reset after drawing.
                    g.SetClip(rnlip);

                    using (System.Drawing.StringFormat sfnlip = new System.Drawing.StringFormat())
                    {
                        string text = item.AddOnText;

                        // Blank lines are collapsed so the limited add-on area shows more content.
                        text = text.Replace("\r\n\r\n", "\r\n");
                        // LineLimit draws only lines that fit completely, and the ellipsis marks
                        // text that was cut off.
                        sfnlip.FormatFlags = System.Drawing.StringFormatFlags.FitBlackBox | System.Drawing.StringFormatFlags.LineLimit;
                        sfnlip.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                        using (System.Drawing.SolidBrush gbnlip = new System.Drawing.SolidBrush(addoncolor))
                        {
                            g.DrawString(text, Font, gbnlip, ar, sfnlip);
                        }
                        g.ResetClip();
                    }
                }

                // Draw the border.
                if (Activation == System.Windows.Forms.ItemActivation.OneClick
                    && Groups.Count == 0 && Items.Count > 1 && e.Item.Index != trackedItemIndex && View == System.Windows.Forms.View.Details)
                {
                    System.Drawing.Color bb = ControlTools.ColorBtnFace;
                    // A lighter grid line against custom backgrounds.
                    if (BackColor.A < 255)
                        bb = System.Drawing.Color.FromArgb(160, ControlTools.ColorBtnFace);
                    using (System.Drawing.Pen pen = new System.Drawing.Pen(bb))
                    {
                        g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                    }
                }
                else if (Groups.Count == 0 && Items.Count > 1 && !e.Item.Selected && e.Item.Index != trackedItemIndex && !e.Item.Focused
                    && View == System.Windows.Forms.View.Details)
                {
                    using (System.Drawing.Pen pen = new System.Drawing.Pen(ControlTools.ColorBtnFace))
                    {
                        g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                    }
                }

                // The post-draw hook gets fresh arguments with the original cell bounds, not the
                // indented rect, so it can draw over the finished cell.
                DrawListViewSubItemEventArgs nargs = new DrawListViewSubItemEventArgs(g, e.Bounds, e.Item, e.SubItem, e.ItemIndex, e.ColumnIndex, e.Header, e.ItemState);
                OnPostDrawSubItem(nargs);
            }
            // Clearing DrawDefault stops the native list view from painting over the custom
            // drawing.
            e.DrawDefault = false;
        }

        /// <summary>
        /// Clears hover state and repaints what depended on it. If the tooltip logic handles the
        /// leave, the rest is skipped.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            _isMouseOver = false;

            base.OnMouseLeave(e);

            if (TipMouseLeave(e)) return;

            // The hot-tracked item is reset when themes are active, in OneClick mode, or when the
            // skin draws custom headers, which is when painting uses trackedItemIndex.
            if (!(!ControlTools.IsThemeActive && Activation != System.Windows.Forms.ItemActivation.OneClick) || SkinRenderer.SupportsCustomListViewHeaders())
            {
                int oldHovered = -1;
                if (trackedItemIndex != oldHovered)
                {
                    // The old index is saved before trackedItemIndex is reset to -1, so the
                    // previously hot item can be invalidated and repainted without its hover look.
                    int index = trackedItemIndex;
                    trackedItemIndex = oldHovered;
                    if (index >= 0 && index < Items.Count)
                        Invalidate(Items[index].Bounds);
                    if (trackedItemIndex >= 0 && trackedItemIndex < Items.Count)
                        Invalidate(Items[trackedItemIndex].Bounds);
                }
            }
            // A skin-managed background and custom non-client borders depend on hover state, so
            // they are repainted too; the borders through WM_NCPAINT.
            if (_manageBackColor && SkinRenderer.SupportsTextBoxBackgroundPainting())
                Invalidate();
            if (SkinRenderer.SupportsCustomBorders())
                SendMessage(Handle, Win32Msg.WM_NCPAINT, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Sets state bits on one native list view group. Only the bits in dwMask are changed, to
        /// the values in dwState, because the mask limits the update to the group state.
        /// </summary>
        private void ListView_SetGroupState(int dwGroupId, int dwMask, int dwState)
        {
            LVGROUP lvg = new LVGROUP();
            // The native control needs cbSize to match the marshaled structure size.
            lvg.cbSize = (uint)Marshal.SizeOf(typeof(LVGROUP));
            lvg.mask = 0x4; // LVGF_STATE
            lvg.stateMask = (uint)dwMask;
            lvg.state = (uint)dwState;

            NativeMethods.SendMessage(Handle, 0x1093 /* LVM_SETGROUPINFO */, dwGroupId, lvg);
        }

        /// <summary>
        /// Returns the state bits of a group, limited to those in dwMask, directly from the native
        /// control.
        /// </summary>
        private int ListView_GetGroupState(int dwGroupId, int dwMask)
        {
            return NativeMethods.SendMessage(Handle, 0x105C /* LVM_GETGROUPSTATE */, dwGroupId, dwMask);
        }

        /// <summary>
        /// Handles group collapsing, owner-draw selection and tree toggling. In visualization-only
        /// mode every click is ignored, including the base handling.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (_visualizationOnly) return;

            // Handle Vista's group collapsing logic.
            if (ControlTools.IsWindowsVista)
            {
                // The hit test is sent with the group-collapse flag set on input. A non-negative
                // result whose output flags still carry that flag is used as the id of the group
                // whose collapse button was clicked.
                LVHITTESTINFO hit = new LVHITTESTINFO();
                hit.pt_x = e.X;
                hit.pt_y = e.Y;
                hit.iItem = 0;
                hit.iSubItem = 0;
                hit.flags = LVHT_EX_GROUP_COLLAPSE;
                int n = SendMessage(Handle, ListViewEx.LVM_HITTEST, -1, hit);

                if (n >= 0 && (hit.flags & LVHT_EX_GROUP_COLLAPSE) == LVHT_EX_GROUP_COLLAPSE)
                {
                    // 1 == LVGS_COLLAPSED
                    int s = ListView_GetGroupState(n, 1);
                    // Toggles the collapsed bit: a group with state 0 is collapsed, any other
                    // state is expanded.
                    if (s == 0)
                        ListView_SetGroupState(n, 1, 1);
                    else
                        ListView_SetGroupState(n, 1, 0);
                }
            }

            ListViewHitTestInfo hitTestInfo = HitTest(e.X, e.Y);

            // In owner-drawn views other than Details, clicking an item replaces the selection
            // with that item and returns. Base mouse handling, tooltips and tree toggling are
            // skipped in that case.
            if (View != View.Details && OwnerDraw)
            {
                if (hitTestInfo.Item != null)
                {
                    SelectedIndices.Clear();
                    SetSelectedItem(hitTestInfo.Item);
                    return;
                }
            }

            base.OnMouseDown(e);

            TipMouseDown(e);


            // Handle expanding or collapsing the tree node.
            if (hitTestInfo != null && hitTestInfo.Item != null && hitTestInfo.SubItem != null)
                if (hitTestInfo.Item is ListViewItemEx)
                {
                    ListViewItemEx item = (ListViewItemEx)hitTestInfo.Item;
                    if ((item._childs != null) && (item._childs.Count > 0))
                    {
                        int indentx = item._indentlevel * 18;
                        if (_treeLinesAtRoot) indentx += 18;
                        if (indentx > 0)
                        {
                            Rectangle noderect = item.Bounds;
                            noderect.X += indentx - 18;
                            noderect.Width = 18;
                            if (noderect.Contains(new Point(e.X, e.Y)))
                            {
                                if (item.IsExpanded())
                                    CollapseItem(item);
                                else
                                    ExpandItem(item);
                            }
                        }
                    }
                }
        }

    }
}

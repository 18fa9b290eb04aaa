/*
 * Extends the WinForms ListView by intercepting window messages to take over painting, group
 * drawing, hit testing and selection notifications. WndProc is the hub: it routes owner-draw and
 * group custom-draw messages into OnDrawItem and OnDrawGroup, turns focus changes from
 * LVN_ITEMCHANGING into a cancellable SelectedIndexChanging event, and rewrites group settings so
 * groups become collapsible. WM_PAINT is replaced by a buffered pass: it paints the background,
 * lets the native control draw over it, adds WmPaint's extra drawing, then positions embedded
 * controls. Non-client painting goes through WmNcPaint, and shrinking resizes resize the columns
 * and call CheckHorizontalScrollbar. The fields lockSizeChange, _inWmPaint, trackedItemIndex and
 * lastSortColumnIndex gate or steer these paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using ZalsaRen.Common.Controls.Win32api;

namespace ZalsaRen.Common.Controls
{
    public partial class ListViewEx : ListView, ISkinable, IComparer, ISupportInitialize
    {
        /// <summary>
        /// Each branch is a chain of message tests checked in order: a branch either handles the
        /// message fully and returns, or forwards it to base.WndProc. The DesignMode test comes
        /// first so that no custom branch runs in the designer.
        /// </summary>
        [System.Security.SuppressUnmanagedCodeSecurity(), System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // In design mode every message goes straight to the base class, so the designer sees
            // the plain ListView behaviour.
            if (DesignMode)
            {
                base.WndProc(ref m);
            }
            else if (m.Msg == Win32Msg.WM_WINDOWPOSCHANGING)
            {
                // The default handling runs first; the WINDOWPOS struct is then read only to react
                // to the requested size.
                base.WndProc(ref m);
                var spos = (Win32api.WINDOWPOS)m.GetLParam(typeof(Win32api.WINDOWPOS));
                // Columns are resized only when the size really changes (SWP_NOSIZE clear) and
                // only when the new width is smaller than the current Width.
                if ((spos.flags & Win32api.WindowPosFlags.SWP_NOSIZE) == 0)
                {
                    if (spos.cx < Width)
                    {
                        // Subtracts the frame difference between Width and ClientRectangle.Width
                        // from the new outer width. For example, Width 300, client width 283 and
                        // new cx 250 give col 233, so DoAutoColumnsSizing receives 232.
                        int col = spos.cx + ClientRectangle.Width - Width;
                        DoAutoColumnsSizing(col - 1);
                        CheckHorizontalScrollbar();
                    }
                }
            }
            else if (m.Msg == 0x202B)
            {
                // While lockSizeChange is set, the message is dropped: no item is drawn, no result
                // is set and base is not called.
                if (lockSizeChange)
                {
                    return;
                }

                // LParam is read as a DRAWITEMSTRUCT; a negative itemID means there is no item, so
                // nothing is drawn, but the message is still answered with 1.
                var di = (Win32api.DRAWITEMSTRUCT)Marshal.PtrToStructure(m.LParam, typeof(Win32api.DRAWITEMSTRUCT));
                if (di.itemID >= 0)
                {
                    var item = this.Items[di.itemID];
                    var state = (ListViewItemStates)di.itemState;
                    // Only a state of exactly Selected gains Focused, and the tracked item becomes
                    // Hot only when it has no state bits at all.
                    if (state == ListViewItemStates.Selected)
                        state |= ListViewItemStates.Focused;
                    if (di.itemID == trackedItemIndex && state == 0)
                        state = ListViewItemStates.Hot;

                    // The Graphics wraps the item's device context, and the item rectangle is
                    // converted through CRect.
                    DrawListViewItemEventArgs e = new DrawListViewItemEventArgs(
                        Graphics.FromHdcInternal(di.hDC),
                        this.Items[di.itemID],
                        (Rectangle)new CRect((CRect)di.rcItem),
                        di.itemID,
                        state);


                    this.OnDrawItem(e);
                }
                // Returns 1 without calling base, so the native control does no default drawing
                // for this message.
                m.Result = new IntPtr(1);
            }
            else if (m.Msg == 0x202C) // Suppression du mesureItem pour éviter signe MouseDown
            {
                // Swallowed without a result and without base handling.
                return;
            }
            else if (m.Msg == Win32Msg.WM_SETCURSOR)
            {
                // Calls the default window procedure directly instead of base.WndProc, then
                // returns 1 to report that the message was handled.
                DefWndProc(ref m);
                m.Result = new IntPtr(1);
            }
            else if (m.Msg == Win32Msg.WM_LBUTTONDOWN)
            {
                // The click point comes from LParam in client coordinates. It is packed into an
                // LVHITTESTINFO whose flags start as LVHT_EX_GROUP_COLLAPSE, and SendMessage fills
                // in iItem and flags.
                Point p = new Point(Win32Msg.GET_X_LPARAM(m.LParam), Win32Msg.GET_Y_LPARAM(m.LParam));
                LVHITTESTINFO hit = new LVHITTESTINFO();
                hit.pt_x = p.X;
                hit.pt_y = p.Y;
                hit.iItem = 0;
                hit.iSubItem = 0;
                hit.iGroup = 0;
                hit.flags = LVHT_EX_GROUP_COLLAPSE;
                SendMessage(Handle, LVM_HITTEST, -1, hit);

                if (ControlTools.IsWindowsVista)
                {
                    // When any of the tested flag bits is set, hit.iItem is treated as a group ID
                    // and its state value 1 is toggled: 1 becomes 0, and any other value becomes
                    // 1. The click is then consumed without reaching base.
                    if ((hit.flags & 0x52000000) != 0)
                    {
                        var oldstate = ListView_GetGroupState(hit.iItem, 1);
                        int newstate = oldstate == 1 ? 0 : 1;
                        ListView_SetGroupState(hit.iItem, 1, newstate);
                        m.Result = new IntPtr(1);
                        return;
                    }
                }

                // When the hit-test flags lack this bit, the managed HitTest decides. In
                // single-select mode a click on empty space only focuses the control, and the
                // native control never receives the click.
                if ((hit.flags & 0x10000000) == 0)
                {
                    var i = this.HitTest(p.X, p.Y);

                    if (!this.MultiSelect && i.Item == null)
                    {
                        // Cancel mouse down message
                        this.Focus();
                        m.Result = new IntPtr(1);
                        return;
                    }
                }
                // Every click not consumed above reaches the native control.
                base.WndProc(ref m);
            }
            else if (m.Msg == Win32Msg.WM_NOTIFY || m.Msg == 0x204E /* WM_REFLECT + WM_NOTIFY */)
            {
                // Events handled by Container ListView

                NMHDR hdr = (NMHDR)Marshal.PtrToStructure(m.LParam, typeof(NMHDR));
                // Only item changes whose uChanged includes state bits and that flip the
                // LVIS_FOCUSED bit raise SelectedIndexChanging. Other LVN_ITEMCHANGING
                // notifications fall through to base.
                if (hdr.code == -100) // LVN_ITEMCHANGING
                {
                    uint LVIF_STATE = 0x00000008;
                    uint LVIS_FOCUSED = 0x0001;
                    NMLISTVIEW lv = (NMLISTVIEW)Marshal.PtrToStructure(m.LParam, typeof(NMLISTVIEW));
                    if ((lv.uChanged & LVIF_STATE) != 0)
                    {
                        bool oldSelected = (lv.uOldState & LVIS_FOCUSED) == LVIS_FOCUSED;
                        bool newSelected = (lv.uNewState & LVIS_FOCUSED) == LVIS_FOCUSED;
                        if (oldSelected != newSelected)
                        {
                            // The event's new and old flags both come from the LVIS_FOCUSED bit;
                            // the Tag is null when iItem is negative, since there is no item to
                            // read.
                            SelectedIndexChangingEventArgs e =
                                new SelectedIndexChangingEventArgs(lv.iItem,
                                (lv.iItem < 0) ? null : Items[lv.iItem].Tag,
                                newSelected,
                                oldSelected);
                            OnSelectedIndexChanging(e);
                            // A nonzero result to LVN_ITEMCHANGING blocks the change, so
                            // cancelling the event keeps the current item. The return skips base
                            // for this notification either way.
                            m.Result = (e.Cancel) ? new IntPtr(1) : IntPtr.Zero;
                            return;
                        }
                    }
                }
                else if (ControlTools.IsThemeActive && hdr.code == -12) // NM_CUSTOMDRAW
                {
                    // Custom draw is inspected only when a visual theme is active; otherwise the
                    // notification goes straight to base.
                    NMLVCUSTOMDRAW nmcd =
                        (NMLVCUSTOMDRAW)Marshal.PtrToStructure(m.LParam, typeof(NMLVCUSTOMDRAW));
                    if (nmcd.dwItemType == 1) // LVCDI_GROUP
                    {
                        ListViewGroup grp = null;
                        // Finds the WinForms group through its private "id" field, read by
                        // reflection and compared with dwItemSpec. If the field is missing or no
                        // group matches, grp stays null and nothing is drawn.
                        FieldInfo fieldInfo = typeof(ListViewGroup).GetField(
                            "id", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (fieldInfo != null)
                        {
                            foreach (ListViewGroup group in this.Groups)
                            {
                                if ((int)fieldInfo.GetValue(group) == nmcd.nmcd.dwItemSpec.ToInt32())
                                {
                                    grp = group;
                                    break;
                                }
                            }
                        }
                        if (grp != null)
                        {
                            using (Graphics g = Graphics.FromHdcInternal(nmcd.nmcd.hdc))
                            {
                                // State value 1 is always queried; the three further queries run
                                // only on Vista, so elsewhere those flags stay 0.
                                int state = ListView_GetGroupState(nmcd.nmcd.dwItemSpec.ToInt32(), 1);
                                int selected = 0;
                                int focused = 0;
                                int hot = 0;
                                if (ControlTools.IsWindowsVista)
                                {
                                    selected = ListView_GetGroupState(nmcd.nmcd.dwItemSpec.ToInt32(), 8);
                                    focused = ListView_GetGroupState(nmcd.nmcd.dwItemSpec.ToInt32(), 16);
                                    hot = ListView_GetGroupState(nmcd.nmcd.dwItemSpec.ToInt32(), 32);
                                }
                                Rectangle r = new Rectangle(nmcd.rcText.left, nmcd.rcText.top,
                                    nmcd.rcText.right - nmcd.rcText.left,
                                    nmcd.rcText.bottom - nmcd.rcText.top);
                                // The last argument reports whether the mouse is currently inside
                                // the group's text rectangle, after converting the screen position
                                // to client coordinates.
                                DrawListViewGroupEventArgs e = new DrawListViewGroupEventArgs(g,
                                    grp, r, (selected != 0), (state != 0), (focused != 0), (hot != 0),
                                    r.Contains(this.PointToClient(Control.MousePosition)));
                                this.OnDrawGroup(e);
                                // CDRF_SKIPDEFAULT is returned only when a handler set Handled;
                                // otherwise Result keeps its incoming value and the native group
                                // header is drawn.
                                if (e.Handled)
                                    m.Result = new IntPtr(4); // CDRF_SKIPDEFAULT
                            }
                        }
                        // Group custom draw always returns here without base, even when no
                        // matching group was found.
                        return;
                    }
                    // In Details view, non-group custom-draw notifications also skip base; in
                    // other views they fall through.
                    if (View == View.Details) return;
                }
                base.WndProc(ref m);
            }
            else if (ControlTools.IsWindowsVista && m.Msg == 0x1091) // LVM_SETGROUPW
            {
                // The group struct is rewritten in place at LParam before the native control sees
                // it, so every group set through this message gets the collapsible state added.
                LVGROUP lvGroup = (LVGROUP)Marshal.PtrToStructure(m.LParam, typeof(LVGROUP));
                lvGroup.mask |= 4; // LVGF_STATE;
                lvGroup.state |= 8; // LVGS_COLLAPSIBLE;
                lvGroup.stateMask |= 8; // LVGS_COLLAPSIBLE;
                if (ControlTools.IsThemeActive)
                {
                    // When adding the subtitle, cbSize is reset to the full managed LVGROUP size;
                    // the subtitle is a single space.
                    lvGroup.cbSize =
                        (uint)Marshal.SizeOf(typeof(LVGROUP));
                    lvGroup.mask |= 0x100; // LVGF_SUBTITLE

                    lvGroup.pszSubtitle = Marshal.StringToHGlobalUni(" ");
                }
                // fDeleteOld is false, so the old contents at LParam are overwritten without being
                // freed first.
                Marshal.StructureToPtr(lvGroup, m.LParam, false);
                base.WndProc(ref m);
            }
            else if (m.Msg == Win32Msg.WM_NCPAINT)
            {
                // on ignore ce message si il survient alors qu'on est dans un lockSizeChange
                if (lockSizeChange)
                {
                    // Same lockSizeChange rule as WM_PAINT: the frame is left unpainted.
                    return;
                }
                // WmNcPaint returns true only when it painted the frame itself; otherwise default
                // frame painting runs.
                if (WmNcPaint(ref m)) return;
                base.WndProc(ref m);
            }
            else if (m.Msg == Win32Msg.WM_ERASEBKGND)
            {
                // Background erasing is suppressed by answering 1; the WM_PAINT branch paints the
                // background into its buffer instead.
                m.Result = new IntPtr(1);
            }
            else if (m.Msg == WM_PAINT)
            {
                // on ignore ce message si on a requis un locksizechange, le surclassage via ownerdraw
                // provoque un refresh de l'écran
                if (lockSizeChange)
                {
                    // While lockSizeChange is set, the paint is skipped entirely.
                    return;
                }

                // avec une listview en .net 2.0 on peut avoir
                // des evenements recursifs
                if (_inWmPaint)
                {
                    // Reentrancy guard: the flag is set before painting and cleared only after the
                    // embedded controls are positioned, so a nested WM_PAINT in between is
                    // ignored.
                    return;
                }
                _inWmPaint = true;
                using (NativeGraphics ngr = new NativeGraphics(this, NativeGraphicsStyle.WmPaint))
                {
                    // Order matters here: the buffer is clipped to the paint rectangle, then the
                    // background is painted, then the native control paints over it. The clip is
                    // then reset so WmPaint can draw anywhere, and the buffer is copied to the
                    // paint rectangle last.
                    var g = ngr.CreateBufferedGraphics();
                    g.SetClip(ngr.PaintRectangle);

                    if (this.BackColor == Color.Transparent)
                        ngr.PaintTransparentBackground();
                    else
                    {
                        if (_manageBackColor && SkinRenderer.SupportsTextBoxBackgroundPainting())
                        {
                            // The skinned background leaves out the header, minus one overlapping
                            // pixel. For example, a 25 px header moves Y from 0 to 24 and shrinks
                            // a height of 200 to 176.
                            Rectangle r = DisplayRectangle;
                            if (_header != null)
                            {
                                Rectangle rh = NativeMethods.GetWindowRect(_header);
                                r.Height -= rh.Height - 1;
                                r.Y += rh.Height - 1;
                            }


                            // Falls back to a plain BackColor clear when the skin renderer reports
                            // that it did not paint.
                            if (!SkinRenderer.PaintTextBoxBackground(this,
                                ngr.Graphics, r,
                                GetState()))
                                g.Clear(this.BackColor);
                        }
                        else
                            g.Clear(this.BackColor);
                    }
                    ngr.PaintNativeControl(ngr.PaintRectangle);
                    g.ResetClip();
                    this.WmPaint(g);
                    ngr.RenderBufferedGraphics(ngr.PaintRectangle);
                }

                // dessiner les mini controles 
                this.PaintEmbeddedControls();
                _inWmPaint = false;
            }
            else
                base.WndProc(ref m);
        }

        /// <summary>
        /// Raised from the LVN_ITEMCHANGING branch of WndProc; a handler can set Cancel to veto the
        /// focus change.
        /// </summary>
        public event SelectedIndexChangingEventHandler SelectedIndexChanging;
        protected virtual void OnSelectedIndexChanging(SelectedIndexChangingEventArgs e)
        {
            // Nothing happens when no handler is attached.
            if (SelectedIndexChanging != null)
                SelectedIndexChanging(this, e);
        }

        /// <summary>
        /// Draws the visible rows through OnDrawItem using the vertical scroll position. It returns
        /// false when groups exist, so the caller must paint another way, and returns true at once
        /// for an empty list.
        /// </summary>
        [Obsolete]
        public bool DoPaint(Graphics g)
        {
            if (this.Groups.Count > 0)
                return false;

            if (this.Items.Count == 0)
                return true;

            SCROLLINFO structure = new SCROLLINFO();
            structure.cbSize = Marshal.SizeOf(structure);
            structure.fMask = 23; // SIF_ALL
            NativeMethods.GetScrollInfo(Handle, ScrollBarSource.SB_VERT, ref structure);
            int nPos = structure.nPos;
            // One row past the page is included so that a partly visible last row is drawn. For
            // example, nPos 10 and nPage 20 visit rows 10 to 30, and the i < Items.Count test
            // skips rows past the end.
            int count = ((structure.nPos + structure.nPage) + 1);
            Rectangle bounds = Items[nPos].Bounds;
            for (int i = nPos; i < count; i++)
            {
                if (g.IsVisible(bounds) && i < Items.Count)
                {
                    ListViewItem item = Items[i];
                    ListViewItemStates state = 0;
                    if (state ==
                        ListViewItemStates.Selected)
                    {
                        state |= ListViewItemStates.Focused;
                    }
                    if ((i == trackedItemIndex) && (state == 0))
                    {
                        state = ListViewItemStates.Hot;
                    }

                    DrawListViewItemEventArgs args =
                        new DrawListViewItemEventArgs(g, item, bounds, i, state);

                    OnDrawItem(args);
                }
                // Each next row's rectangle is the previous one shifted down by its height, so all
                // rows are taken as the same height as row nPos.
                bounds.Offset(0, bounds.Height);
            }
            return true;
        }



        /// <summary>
        /// Returns the Bottom of the item that ItemIndexFromPosition gives for the last index, or
        /// -1 when the list is empty.
        /// </summary>
        public int GetContentsHeight()
        {
            int count = this.Items.Count - 1;
            if (count >= 0)
            {
                ListViewItem item = this.Items[this.ItemIndexFromPosition(count)];
                return item.Bounds.Bottom;
            }
            else
                return -1;
        }

        /// <summary>
        /// Extra drawing on top of the native paint. An empty list gets the no-item text, and
        /// virtual mode gets nothing. In a non-grouped list, the sorted column's strip is continued
        /// below the last row, along with the explorer-style column separators.
        /// </summary>
        private void WmPaint(Graphics g)
        {
            if (Items.Count == 0)
                DrawNoItemText(g);
            else
            {
                if (VirtualMode == false)
                {
                    ListViewItem lvItem = Items[Items.Count - 1];
                    Rectangle liBounds;
                    if (Groups != null && Groups.Count > 0)
                    {
                        if (lvItem != null)
                        {
                            ListViewItem item = lvItem;
                            // Looks through the last group for the item with the lowest bottom
                            // edge. Only items with a positive Y on both sides are compared, and
                            // exceptions from Bounds are ignored.
                            foreach (ListViewItem itemTmp in Groups[Groups.Count - 1].Items)
                            {
                                if (itemTmp != null)
                                {
                                    if (itemTmp.Position.Y > 0 && item.Position.Y > 0)
                                    {
                                        try
                                        {
                                            if (itemTmp.Bounds.Bottom > item.Bounds.Bottom)
                                                item = itemTmp;
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                            lvItem = item;
                        }
                        // Grouped lists return here without any further drawing.
                        return;
                    }


                    // A last item at Y 0 is treated as not laid out yet, so nothing is drawn.
                    if (lvItem == null || (lvItem != null && lvItem.Position.Y == 0))
                        return;
                    liBounds = lvItem.Bounds;


                    // Drawing happens only when the last row ends inside the client area, so there
                    // is empty space below it.
                    if (liBounds.Bottom > 0 && liBounds.Bottom < this.ClientRectangle.Bottom)
                    {
                        Rectangle cbBounds = liBounds;
                        Rectangle sItemRect;

                        // When the sort column is past the item's subitems, cbBounds stays the
                        // whole row. For column 0, SubItems[0].Bounds spans the whole row, so the
                        // left edge is rebuilt as the rightmost edge of the columns displayed
                        // before it.
                        if (lastSortColumnIndex < lvItem.SubItems.Count)
                        {
                            if (lastSortColumnIndex > 0)
                                cbBounds = lvItem.SubItems[lastSortColumnIndex].Bounds;

                            if (lastSortColumnIndex == 0)
                            {
                                // Le columnIndex vaux 0 on tente de rattrappper la premiere coordonnee de bounds
                                int right = 0;
                                int liBound = Columns[lastSortColumnIndex].DisplayIndex;
                                foreach (ColumnHeader ch in Columns)
                                {
                                    if (ch.DisplayIndex < liBound && ch.Index < lvItem.SubItems.Count)
                                        // 2008-05-12 Correction d'un bug du recolorage du fond de la
                                        // 2008-05-12 derniere cellule corrispondante a la derniere 
                                        // 2008-05-12 ligne
                                        right = Math.Max(lvItem.SubItems[ch.Index].Bounds.Right, right);
                                }
                                // For example, if column 0 is displayed third after columns 100
                                // and 80 px wide, starting at X 0, the strip starts at X 180 and
                                // takes column 0's width.
                                cbBounds.X = right;
                                cbBounds.Width = Columns[lastSortColumnIndex].Width;
                            }
                        }
                        // The strip runs from the last row's bottom to the client bottom, with the
                        // horizontal span of the sort column.
                        sItemRect = ClientRectangle;
                        sItemRect.Y = liBounds.Bottom;
                        sItemRect.Height = this.ClientRectangle.Bottom - sItemRect.Y;
                        sItemRect.X = cbBounds.X;
                        sItemRect.Width = cbBounds.Width; // De la derniere sous cellule

                        // Filled only when a sort column is set (index 0 or more), using BackColor
                        // scaled by 0.98 to match the tinted sort column.
                        if (lastSortColumnIndex >= 0 && Items.Count > 0)
                        {
                            Color bc;
                            bc = ControlTools.MultiplyColor(BackColor, 0.98f);
                            using (SolidBrush sb = new SolidBrush(bc))
                            {
                                g.FillRectangle(sb, sItemRect);
                            }
                        }

                        // With the explorer theme, a separator line is drawn one pixel left of
                        // each column's left edge through the empty strip. A column at X 0 gets no
                        // line, and column 0's edge is rebuilt as above.
                        if (ControlTools.IsThemeActive && SkinRenderer.SupportsListViewExplorerTheme())
                        {
                            // Dessiner les bordures de colonnes restantes
                            foreach (ColumnHeader col in Columns)
                            {
                                if (col.Index < lvItem.SubItems.Count)
                                {
                                    Rectangle rc = lvItem.SubItems[col.Index].Bounds;

                                    if (col.Index == 0)
                                    {
                                        int right = 0;
                                        int liBound = col.DisplayIndex;
                                        foreach (ColumnHeader ch in Columns)
                                        {
                                            if (ch.DisplayIndex < liBound)
                                            {
                                                if (ch.Index < lvItem.SubItems.Count)
                                                    right = Math.Max(lvItem.SubItems[ch.Index].Bounds.Right,
                                                        right);
                                            }
                                        }
                                        rc.X = right;
                                    }

                                    if (rc.Left > 0)
                                    {
                                        g.DrawLine(SystemPens.Control, rc.Left - 1, sItemRect.Top, rc.Left - 1,
                                                   sItemRect.Bottom);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only Details view hosts embedded controls. Each control is fitted into its subitem cell
        /// according to its Dock value, and any exception stops the loop silently, leaving the
        /// remaining controls where they were.
        /// </summary>
        private void PaintEmbeddedControls()
        {
            if (View != View.Details)
                return;

            try
            {
                foreach (EmbeddedControl emCtrl in _embeddedControls)
                {
                    Rectangle bounds = GetSubItemBounds(emCtrl.Item, emCtrl.Column);

                    // With a visible header, a cell whose top is above one font height is taken to
                    // be under the header, and its control is hidden.
                    if (HeaderStyle != ColumnHeaderStyle.None && bounds.Top < Font.Height)
                    {
                        emCtrl.Control.Visible = false;
                    }
                    else
                    {
                        emCtrl.Control.Visible = true;

                        // Fill keeps the whole cell, and Top and Left keep the cell origin. Bottom
                        // and Right shift to the far edge: a 100 px cell with a 30 px control
                        // docked Right starts 70 px in and is 30 px wide. None keeps the control's
                        // own size at the cell origin.
                        switch (emCtrl.Dock)
                        {
                            case DockStyle.Fill:
                                break;
                            case DockStyle.Top:
                                bounds.Height = emCtrl.Control.Height;
                                break;
                            case DockStyle.Left:
                                bounds.Width = emCtrl.Control.Width;
                                break;
                            case DockStyle.Bottom:
                                bounds.Offset(0, bounds.Height - emCtrl.Control.Height);
                                bounds.Height = emCtrl.Control.Height;
                                break;
                            case DockStyle.Right:
                                bounds.Offset(bounds.Width - emCtrl.Control.Width, 0);
                                bounds.Width = emCtrl.Control.Width;
                                break;
                            case DockStyle.None:
                                bounds.Size = emCtrl.Control.Size;
                                break;

                        }
                        emCtrl.Control.Bounds = bounds;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Draws one centred, unwrapped line with an ellipsis in a 30 px (DPI-adjusted) band that
        /// starts 20 px below the client top.
        /// </summary>
        private void DrawNoItemText(Graphics g)
        {
            Rectangle Emptyrect = this.ClientRectangle;
            Emptyrect.Y += ControlTools.DpiAdjustSize(20);
            Emptyrect.Height = ControlTools.DpiAdjustSize(30);
            using (StringFormat s = new StringFormat())
            {
                s.LineAlignment = StringAlignment.Center;
                s.Alignment = StringAlignment.Center;
                s.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;
                s.Trimming = StringTrimming.EllipsisCharacter;
                // When _drawRedBorderError is set, the error message is drawn in red; otherwise
                // the neutral message is drawn in ControlDark.
                if (_drawRedBorderError)
                    g.DrawString("Vous devez saisir au moins un élément",
                        this.Font, Brushes.Red, Emptyrect, s);
                else
                    g.DrawString("Aucun élément à afficher",
                        this.Font, SystemBrushes.ControlDark, Emptyrect, s);
            }
        }

        /// <summary>
        /// Acts only when autoSizeColumns is set and the window has WS_HSCROLL. If the column
        /// widths add up to no more than the client width (120 + 150 = 270 fits in 283), the style
        /// is removed. SetWindowPos with FRAMECHANGED, without moving or resizing, then makes the
        /// frame be recalculated.
        /// </summary>
        private void CheckHorizontalScrollbar()
        {
            if (autoSizeColumns)
            {
                WindowStyle style = NativeMethods.GetWindowStyle(this);
                if ((style &
                    WindowStyle.WS_HSCROLL) ==
                    WindowStyle.WS_HSCROLL) // On a une barre horizontale
                {
                    // on calcule la somme des colonnes
                    int cols = 0;
                    foreach (ColumnHeader ch in Columns)
                        cols += ch.Width;
                    if (cols <= ClientRectangle.Width) // si cols fit alors on cache
                    {
                        NativeMethods.SetWindowStyle(this, style &
                            ~WindowStyle.WS_HSCROLL);
                        NativeMethods.SetWindowPos(Handle, IntPtr.Zero, 0, 0, 0, 0,
                           WindowPosFlags.SWP_NOSIZE |
                            WindowPosFlags.SWP_NOMOVE |
                            WindowPosFlags.SWP_NOZORDER |
                            WindowPosFlags.SWP_FRAMECHANGED);
                    }
                }
            }
        }

        // renvoi false sur un appel de base si le control n'est pas handlé
        private bool WmNcPaint(ref Message m)
        {
            // Runs on every non-client paint, before the border style is chosen.
            CheckHorizontalScrollbar();
            // Three cases are tried in order: a partly transparent BackColor, the red error
            // border, and a skinned Fixed3D border. The first match paints and returns true.
            if (this.BackColor.A > 0 && this.BackColor.A < 255)
            {
                // The default frame is drawn first, then a one-pixel outline in 50 % black. Width
                // and Height are reduced by one so the right and bottom edges land inside the
                // window.
                this.DefWndProc(ref m);
                m.Result = new IntPtr(1);

                using (NativeGraphics ngr = new NativeGraphics(this, NativeGraphicsStyle.WindowDC))
                {
                    Graphics g = ngr.Graphics;
                    Rectangle windowBounds = ngr.WindowRect;
                    windowBounds.Width--;
                    windowBounds.Height--;
                    using (Pen pen = new Pen(Color.FromArgb(128, Color.Black)))
                    {
                        g.DrawRectangle(pen, windowBounds);
                    }
                }
                return true;
            }
            else if (_drawRedBorderError && BorderStyle != BorderStyle.None)
            {
                this.DefWndProc(ref m);
                m.Result = new IntPtr(1);
                RECT lprc = new RECT();

                NativeMethods.GetWindowRect(m.HWnd, ref lprc);
                // The window rectangle is rebased to 0,0 in window-DC coordinates, one pixel
                // smaller so the right and bottom lines stay visible.
                Rectangle winRect = new Rectangle(0, 0, lprc.right - lprc.left - 1,
                    lprc.bottom - lprc.top - 1);
                IntPtr hDc = NativeMethods.GetWindowDC(m.HWnd);
                using (Graphics g = Graphics.FromHdc(hDc))
                {
                    g.DrawRectangle(Pens.Red, winRect);
                  // A second, inset red rectangle is drawn only for an unthemed Fixed3D border.
                  if (this.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D && !ControlTools.IsThemeActive)
                    {
                        winRect.Inflate(-1, -1);
                        g.DrawRectangle(Pens.Red, winRect);
                    }
                }
                // The window DC is released after the Graphics wrapping it has been disposed.
                NativeMethods.ReleaseDC(m.HWnd, hDc);
                return true;
            }
            else if (this.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D && SkinRenderer.SupportsCustomBorders())
            {
                // In this case the default frame is not drawn first; the skin renderer paints the
                // whole border.
                using (NativeGraphics ngr = new NativeGraphics(this, NativeGraphicsStyle.WindowDC))
                {
                    // Windows 1 px or smaller in either direction are skipped, though true is
                    // still returned.
                    if (ngr.WindowRect.Height > 1 && ngr.WindowRect.Width > 1)
                    {
                        Graphics bg = null;
                        // For rounded borders, painting goes through a buffer over a transparent
                        // background, so the corners outside the rounded shape show what lies
                        // behind the control.
                        if (SkinRenderer.SupportsCustomBorders() && SkinRenderer.SupportsRoundBordersTextBox())
                        {
                            bg = ngr.CreateBufferedGraphics();
                            bg.PageUnit = GraphicsUnit.Pixel;
                            ngr.PaintTransparentBackground();
                        }
                        Graphics g = bg == null ? ngr.Graphics : bg;

                        Rectangle borderRect = ngr.WindowRect;

                        Rectangle centerRect = borderRect;
                        // The centre, inset by 2 px, is excluded from the clip, so only the 2 px
                        // ring matching the border width passed below is painted.
                        centerRect.Inflate(-2, -2);

                        g.ExcludeClip(centerRect);
                        SkinRenderer.PaintControlBorder(this, g, borderRect, GetState(), 2);

                        // Only the ring between borderRect and centerRect is copied from the
                        // buffer.
                        if (bg != null)
                            ngr.RenderBufferedGraphics(borderRect, centerRect);

                        g.ResetClip();
                    }
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Draws a filled sort triangle as stacked horizontal lines around a point 1 px right of
        /// and 3 px below the centre. Row i spans startX-i to startX+i-1, so row 0 is empty and
        /// skipped. With width 4 the rows are 2, 4 and 6 px long.
        /// </summary>
        private void DrawHeaderArrow(Graphics g, Rectangle rect, SortOrder order, Pen pen, int width)
        {
            const int heightOffset = 0;
            int startX = rect.Left + rect.Width / 2 + 1;
            int startY = rect.Top + rect.Height / 2 + 3;
            // Descending rows climb upward from startY while widening, giving a downward-pointing
            // triangle.
            if (order == SortOrder.Descending)
            {
                // part horizontale haute
                for (int i = 0; i < width; i++)
                {
                    if (startX + i - 1 >= startX - i)
                        g.DrawLine(pen,
                        startX - i, startY - i,
                        startX + i - 1 + heightOffset, startY - i);
                }
            }

            // Ascending rows descend from startY-5 while widening, giving an upward-pointing
            // triangle.
            if (order == SortOrder.Ascending)
            {
                // part horizontale basse
                for (int i = 0; i < width; i++)
                {
                    if (startX + i - 1 >= startX - i)
                        g.DrawLine(pen,
                        startX - i, startY + i - 5,
                        startX + i - 1 + heightOffset, startY + i - 5);
                }
            }
        }
    }
}

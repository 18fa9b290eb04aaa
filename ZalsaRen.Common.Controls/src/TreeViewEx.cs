using ZalsaRen.Common.Controls.Win32api;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Design;
using System.ComponentModel;


//---------------------------------------------------------------
//
// CLASS:       ZalsaRen.Common.Controls.TreeViewEx
//
// USE:         A themed Treeview that bases it's colors on
//              the system colors settings. 
//
//---------------------------------------------------------------
namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Define a themed treeview that bases it's color information 
    /// based on the current system colors 
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.TreeView))]
    public class TreeViewEx : TreeView, ISkinable {

        /// <summary>
        /// Stays null until set explicitly. The SkinRenderer getter then falls back to the form's
        /// renderer, and after that to SkinManager.Renderer.
        /// </summary>
        private SystemSkinRenderer _renderer;
        private string _cssClass = string.Empty;

        private const int NM_CUSTOMDRAW = -12;
        private const int CDDS_PREPAINT = 1;
        private const int CDDS_POSTPAINT = 2;
        private const int CDDS_PREERASE = 3;
        private const int CDDS_POSTERASE = 4;
        private const int CDDS_ITEM = 65536;
        private const int CDDS_ITEMPREPAINT = 65537;
        private const int CDDS_ITEMPOSTPAINT = 65538;
        private const int CDDS_ITEMPREERASE = 65539;
        private const int CDDS_ITEMPOSTERASE = 65540;
        private const int CDDS_SUBITEM = 131072;
        private const int CDRF_DODEFAULT = 0;
        private const int CDRF_NEWFONT = 2;
        private const int CDRF_SKIPDEFAULT = 4;
        private const int CDRF_NOTIFYPOSTPAINT = 16;
        private const int CDRF_NOTIFYITEMDRAW = 32;
        private const int CDRF_NOTIFYSUBITEMDRAW = 32;
        private const int CDRF_NOTIFYPOSTERASE = 64;


 #region Skin Support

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

        /// <summary>
        /// Gets/Sets the SkinRenderer object to use to draw the element (NOTE: only if the SkinManager is enabled).
        /// </summary>    
        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer {
            get {
                if (_renderer == null)
                {
                    SystemSkinRenderer renderer = WinnotForm.FindControlRenderer(this);
                    if (renderer != null)
                        return renderer;
                    else
                        return SkinManager.Renderer;
                }
                else
                    return _renderer;
            }
            set
            {
                if (_renderer != value)
                {
                    _renderer = value;
                    this.Invalidate();
                }
            }
        }

        private bool ShouldSerializeSkinRenderer()
        {
            return (_renderer != null) && (_renderer != WinnotForm.FindControlRenderer(this));
        }

        private void ResetSkinRenderer()
        {
            this.SkinRenderer = null;
        }


 #endregion


        /// <summary>
        /// TreeviewEx constructor
        /// </summary>
        public TreeViewEx() {
            // With both styles, painting happens only in WM_PAINT and goes through a back buffer,
            // which cuts flicker while the tree is redrawn in full.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Every instance shares one image list. The ImageList property below ignores
            // assignments, so this list cannot be replaced.
            base.ImageList = SharedImageList.ImageList;
            this.HideSelection = false;
            
            // BackColor is assigned only when the skin's window color differs from the system
            // window color. With a matching skin the property keeps its default.
            if (this.SkinRenderer.ControlWindowColor.ToArgb() != SystemColors.Window.ToArgb())
                this.BackColor = this.SkinRenderer.ControlWindowColor;            
        }

        /// <summary>
        /// Reset the node height when something changes the font.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e){
            base.OnFontChanged(e);
            // Item height is fixed at 20 whatever the font. This matches the 20-pixel step per
            // level that OnDrawNode uses for indents.
            this.ItemHeight = 20;
        }

        /// <summary>
        /// Make this property visible
        /// </summary>
        [DefaultValue(false)]
        public new bool HideSelection {
        	get { return base.HideSelection; }
        	set { base.HideSelection = value; }
        }
        
        /// <summary>
        /// Hide the default ShowLines property
        /// </summary>
        [Browsable(false)]
        public new bool ShowLines {
        	get { return base.ShowLines; }
        	// Assignments are ignored. OnDrawNode draws its own connector lines instead.
        	set { /* Do nothing */ }
        }
        
        
        private bool ShouldSerializeShowLines() {
        	// Always return false, so we do not store anything into the .Designer
        	// file. This allows to keep the .Designer file free of any presentation 
        	// logic.
        	return false;
        }
        
        /// <summary>
        /// Hide the default HotTracking property
        /// </summary>
        [Browsable(false)]
        public new bool HotTracking {
        	get { return base.HotTracking; }
        	// Assignments are ignored. Only OnHandleCreated turns hot tracking on, and it does so
        	// through base.
        	set { /* Do nothing */ }
        }
        
        
        private bool ShouldSerializeHotTracking() {
        	// Always return false, so we do not store anything into the .Designer
        	// file. This allows to keep the .Designer file free of any presentation 
        	// logic.
        	return false;
        }        
        
        /// <summary>
        /// Adjust the TreeView control on Vista OS if an Aero theme is active
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Hot tracking is enabled only under Vista with Aero. Elsewhere it stays at the base
            // default.
            if (ControlTools.IsWindowsVista && ControlTools.IsAeroThemeActive)
            {
                // Messages:
                const int TVM_GETEXTENDEDSTYLE = 0x1100 + 45;

                int exStyles = NativeMethods.SendMessage(this.Handle, TVM_GETEXTENDEDSTYLE, 0, 0);

                // Turning on HotTracking turns on the Vista HotItem tracking.
                // That will provide the standard triangle selection indicator.
                base.HotTracking = true;
            }
        }

        /// <summary>
        /// Hide the default image list property
        /// </summary>
        [Browsable(false)]
        public new ImageList ImageList {
            get { return SharedImageList.ImageList; }
            set { /* do nothing, always use the shared image list */ }
        }

        /// <summary>
        /// Ensure that the style we need are set appropriately
        /// </summary>
        private void InitializeComponent() {
            SuspendLayout();
            this.HideSelection = false;
            ResumeLayout(false);
        }

        /// <summary>
        /// Provide the appropriate color setting on receiving a WM_PAINT message
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m) {

            // Process events
            if (m.Msg == 0x0014) { // WM_ERASEBKGND

                // Tell the windows just return and ignore the message!
                m.Result = (IntPtr)1;
                // Returning 1 reports the background as erased. WM_PAINT below clears or paints it
                // into the buffer instead.
                return;
            }
            else if (m.Msg == (int)Win32Msg.WM_NOTIFY  || m.Msg == 0x204E) // WM_NOTIFY OR reflected WM_NOTIFY
            {
                // Get the details of the notification message
                NMHDR nmhdr = (NMHDR)Marshal.PtrToStructure(m.LParam, typeof(NMHDR));
                if (nmhdr.code == NM_CUSTOMDRAW)
                {
                    // Custom draw is intercepted only when the back color is not fully opaque.
                    // Opaque trees keep the normal notification path.
                    if (this.BackColor.A != 255) { // Turns off native painting

                        // Provide the custom draw operation based on the cm_cmd
                        NMTVCUSTOMDRAW nmtvcd = (NMTVCUSTOMDRAW)Marshal.PtrToStructure(m.LParam, typeof(NMTVCUSTOMDRAW));
                        // At the prepaint stage, and only while clrTextBk is still 0, the
                        // structure is written back and CDRF_NOTIFYITEMDRAW is returned so the
                        // control sends per-item notifications.
                        if (nmtvcd.nmcd.dwDrawStage == CDDS_PREPAINT) {
                            if (nmtvcd.clrTextBk == 0) {
                                nmtvcd.clrTextBk = uint.MaxValue;
                                nmtvcd.clrText = (uint)this.ClientRectangle.Width; 

                                // Needs to be stored or the first item is not drawn properly.
                                Marshal.StructureToPtr(nmtvcd, m.LParam, false);
                                m.Result = (IntPtr)CDRF_NOTIFYITEMDRAW;
                                return;
                            }
                        }
                    }
                }
            }


            // The whole paint goes into a buffer in this order: background first (the parent's
            // when transparent, BackColor otherwise), then native drawing over it, then one copy
            // to the screen.
            if (m.Msg == (int)Win32Msg.WM_PAINT) {
                using (NativeGraphics nativeGraphics = new NativeGraphics(this, NativeGraphicsStyle.WmPaint)) {
                    // Do NOT use 'using' here, we will not use PaintGraphics for rendering to
                    // screen; as we want double-buffered graphics.
                    Graphics paintGraphics = nativeGraphics.CreateBufferedGraphics();
                    // Clipping to the update rectangle keeps the clear away from pixels that are
                    // not being repainted.
                    paintGraphics.SetClip(nativeGraphics.PaintRectangle);

                    if (this.BackColor.A != 0xFF)
                        nativeGraphics.PaintTransparentBackground();
                    else
                        paintGraphics.Clear(this.BackColor);

                    nativeGraphics.PaintNativeControl(nativeGraphics.PaintRectangle);

                    // The clip is reset before the buffer is copied out.
                    paintGraphics.ResetClip();
                    nativeGraphics.RenderBufferedGraphics(nativeGraphics.PaintRectangle);
                }
            }
            // pass certain messages to base.wndproc
            else if (m.Msg == 0x0115 || m.Msg == 0x0114) { // WM_VSCROLL OR WM_HSCROLL
                // still need the base to process the scrolling
                base.WndProc(ref m);

                // Base runs first, so the scroll position has already moved by the time the tree
                // is invalidated.
                m.Result = (IntPtr)1;
                // Repaint the items at their new scroll position
                this.Invalidate();
            }
            else if (m.Msg == (int)Win32Msg.WM_NCPAINT && this.BorderStyle == BorderStyle.Fixed3D &&
          this.SkinRenderer.SupportsCustomBorders()) {

                // Just call base, let the default windows painting occurr
                base.WndProc(ref m);

                // Base paints the default frame first, then the skin draws its border over it.
                // This path is taken only for Fixed3D borders with a renderer that supports custom
                // borders.
                this.SkinRenderer.WmNcPaintControlBorders(this);

                m.Result = (IntPtr)1;
            }
            else
                base.WndProc(ref m);
        }

        /// <summary>
        /// get the indent level for the node
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        int GetIndentLevel(TreeNode node)
        {
            // A null node and a root node both give level 0. Each ancestor adds 1, so a grandchild
            // of a root is level 2.
            if (node == null)
                return(0);

            int iLevel = 0;
            for (TreeNode tnParent = node.Parent; tnParent != null;
            tnParent = tnParent.Parent)
            {
                iLevel++;
            }
            return(iLevel);
        }

        /// <summary>
        /// Invalidate before drawing since we do not native draw on the node, 
        /// this will ensure that we just paint it in full on this event firing.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCollapse(e);
            this.Invalidate();
        }

        /// <summary>
        /// Invalidate before drawing since we do not native draw on the node, 
        /// this will ensure that we just paint it in full on this event firing.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            this.Invalidate();
        }

        /// <summary>
        /// Invalidate after expand/collapse to ensure that lines display properly
        /// given the new state
        /// </summary>
        /// <param name="e"></param>
        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            this.Invalidate();
        }

        /// <summary>
        /// Invalidate after expand/collapse to ensure that lines display properly
        /// given the new state
        /// </summary>
        /// <param name="e"></param>
        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            this.Invalidate();
        }

        /// <summary>
        /// Custom method to draw the tree lines associated
        /// with a given node since we do not native draw them anymore
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rcTree"></param>
        /// <param name="dwFormat"></param>
        /// <param name="nMixPercent"></param>
        private void DrawTreeLine(Graphics g, Rectangle rcTree, AnchorStyles dwFormat, int nMixPercent) {
            // Empty rectangles draw nothing.
            if (rcTree.Width == 0 || rcTree.Height == 0)
                return;
            // nMixPercent sets the alpha: 100 gives 255 and 50 gives 127. A value of 0 draws
            // nothing.
            Color lineColor = Color.FromArgb((0xFF * nMixPercent / 100), SystemColors.ControlDark);
            if (nMixPercent == 0)
                return;
            // Lines meet at the rectangle centre, shifted 1 pixel up and left. For horizontal
            // segments the meeting point sits 9 pixels below the top, so a 14-wide rectangle at X
            // 40 meets at (46, Top+9).
            Point midPoint = new Point((rcTree.Left + rcTree.Width / 2 - 1), rcTree.Top + rcTree.Height / 2 - 1);
            if ((dwFormat & AnchorStyles.Left) != 0 || (dwFormat & AnchorStyles.Right) != 0)
                midPoint = new Point(rcTree.Left + rcTree.Width / 2 - 1, rcTree.Top + 9);

            using (Pen pen = new Pen(lineColor)) {
                // All four segments use one dotted pen and run from the meeting point to the
                // chosen edges.
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; 
                if ((dwFormat & AnchorStyles.Left) != 0)
                    g.DrawLine(pen, midPoint.X, midPoint.Y, rcTree.Left, midPoint.Y);
                if ((dwFormat & AnchorStyles.Right) != 0)
                    g.DrawLine(pen, midPoint.X, midPoint.Y, rcTree.Right, midPoint.Y);
                if ((dwFormat & AnchorStyles.Top) != 0)
                    g.DrawLine(pen, midPoint.X, midPoint.Y, midPoint.X, rcTree.Top);
                if ((dwFormat & AnchorStyles.Bottom) != 0)
                    g.DrawLine(pen, midPoint.X, midPoint.Y, midPoint.X, rcTree.Bottom);
            }
        }

        /// <summary>
        /// Draw the node the way we want to.  This allows us to do row level 
        /// selection and also the custom plus/minus buttons.  Also draws tree 
        /// lines
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // Do not draw defaults
            e.DrawDefault = false;
            // DrawDefault is cleared before the event is raised. The rest of this method paints
            // the node no matter what handlers set.
            base.OnDrawNode(e);

            // See custom draw document
            // http://msdn.microsoft.com/library/default.asp?url=/
            // library/en-us/winui/winui/windowsuserinterface/
            // windowing/treeviews/treeviewreference/treeviewstructures/
            // nmtvcustomdraw.asp
            int nRetFlags = 0;
            // nRetFlags is used below as a pixel offset: 16 when root lines are shown, otherwise
            // 0.
            if (ShowRootLines)
                nRetFlags = CDRF_NOTIFYPOSTPAINT;

            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;
            TreeNode node = e.Node;

            // Control may be transparent, call the native paint mechanism now.
            if (this.BackColor.A != 255) { // i.e. Color.Transparent
                // For a transparent tree, the parent background is painted under this node only,
                // clipped to its bounds.
                g.SetClip(e.Bounds);
                this.OnPaintBackground(new PaintEventArgs(g, r));
                g.ResetClip();
            }

            // Store the node bounds for the plus/minus
            Rectangle rectPlusMinus = r;
            // Width becomes 16, the value of CDRF_NOTIFYPOSTPAINT.
            rectPlusMinus.Width = CDRF_NOTIFYPOSTPAINT;

            // Store the more maximized selection square since we do
            // full row by default
            Rectangle rectFullRow = r;

            // Do not full row select nodes, just select the text
            // of the node.
            if (!this.FullRowSelect) {
                // Example with root lines on, level 2 and text 60 wide: X moves by 16 + 40 = 56
                // and the text box is 84 wide. The highlight is 60 wide, or 78 when the control's
                // ImageIndex is 0 or more.
                r.X += nRetFlags + GetIndentLevel(node) * 20;
                r.Width = 24 + TextRenderer.MeasureText(node.Text, this.Font).Width;

                // The background rectangle just indents from the on screen region beyond
                // the image.
                rectFullRow = r;
                rectFullRow.Width = TextRenderer.MeasureText(node.Text, this.Font).Width;
                if (this.ImageIndex >= 0)
                    rectFullRow.Width += 18;
            }
            else {
                // Highlight full row only
                rectFullRow.X += nRetFlags + GetIndentLevel(node) * 20;
                // In full-row mode the highlight still starts after the indent and runs to the
                // right edge.
                rectFullRow.Width -= nRetFlags + GetIndentLevel(node) * 20;
            }

            // Display the selection appropriately
            if (((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected) ||
               ((e.State & TreeNodeStates.Hot) == TreeNodeStates.Hot) ||
               ((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused)) {
                // A background is drawn only for selected, hot or focused nodes.
                ControlTools.DrawListItemBackground(g, rectFullRow,
                   ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected),
                   ((e.State & TreeNodeStates.Hot) == TreeNodeStates.Hot),
                   ((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused), true, true, true, this);
            }

            // To display the node lines we need to pick up the parent to child
            // 
            if (ShowLines) {
                // The walk runs from the node up through each ancestor and draws that ancestor's
                // connector column in this row.
                for (TreeNode parent = node; parent != null; parent = parent.Parent) {
                    if ((!ShowPlusMinus || ShowPlusMinus && parent.Nodes.Count == 0) || parent.Nodes.Count > 0) {
                        Rectangle rect = e.Bounds;
                        // Each column sits 16 pixels left of its level's indent: level 1 at X+4,
                        // level 2 at X+24. A root gives -16 and is skipped by the X check.
                        rect.X += GetIndentLevel(parent) * 20 - CDRF_NOTIFYPOSTPAINT;
                        rect.Width = 14;
                        if (rect.X > 0) {
                            if (parent == node || parent.NextNode != null)
                                DrawTreeLine(g, rect, AnchorStyles.Top, 100);
                            if (parent == node)
                                DrawTreeLine(g, rect, AnchorStyles.Right, 100);
                            // The vertical line continues downward only while this ancestor has a
                            // sibling below it.
                            if (parent.NextNode != null)
                                DrawTreeLine(g, rect, AnchorStyles.Bottom, 100);
                        }
                    }
                }
            }

            // Adjust the rectangle coordinates of the bitmap
            if (this.FullRowSelect) {
                // In full-row mode the icon and text rectangle shift by the same indent as the
                // highlight.
                int offset = nRetFlags + GetIndentLevel(node) * 20;
                r.X += offset;
                r.Width -= offset;
            }

            // Draw this node's plus/minus button.
            if (ShowPlusMinus) {
                // Do we need to draw one?
                if (node.Nodes.Count > 0) {

                    // Adjust the position for the plus indicator.
                    rectPlusMinus.Offset((nRetFlags + 5) + ((GetIndentLevel(node)) - 1) * 20, 0);

                    // Draw a triangle pointing down for expanded nodes, or pointing
                    // right for collapsed ones
                    if (node.IsExpanded) {
                        // Each arrow is drawn twice: first a larger one in the window color, then
                        // a smaller one in the text color on top of it.
                        rectPlusMinus.Offset(-1, 0);
                        ControlTools.DrawHeaderArrow(g, rectPlusMinus, SortOrder.Descending,
                        SystemPens.Window, 6, false);
                        rectPlusMinus.Offset(-1, 0);
                        ControlTools.DrawHeaderArrow(g, rectPlusMinus, SortOrder.Descending,
                        SystemPens.WindowText, 4, false);
                    }
                    else {
                        rectPlusMinus.Offset(1, 0);
                        ControlTools.DrawHeaderArrow(g, rectPlusMinus, SortOrder.Descending,
                        SystemPens.Window, 7, true);

                        rectPlusMinus.Offset(-1, 0);
                        ControlTools.DrawHeaderArrow(g, rectPlusMinus, SortOrder.Descending,
                        SystemPens.WindowText, 5, true);
                    }
                }
            }

            // Ensure that an image shows even if not currently set to one.
			// Added for new Solutions Icons support
            if (node.ImageIndex < 0)
				node.ImageIndex = 0x1E;
            
			// Draw the icon of the node.
            if (node.ImageIndex > 0) {
                // Nodes with a negative ImageIndex had it overwritten on the node itself just
                // above, so they also reach here. Index 0 draws no icon. The image top sits 8
                // pixels above the row's middle.
                this.ImageList.Draw(g, (r.X + 2), r.Y + r.Height / 2 - 8, node.ImageIndex);

                // Adjust this to display text at the end of the icon
                r.X += 18;
                // Text starts 18 pixels after the icon, while the width shrinks by 20.
                r.Width -= 20;
            }

            // Set the text color (also rectangle color) here
            Color color = node.ForeColor;

            // Focused nodes always use the window text color instead of the node's ForeColor.
            if ((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused)
                color = System.Drawing.SystemColors.WindowText; 

            // Draw the Node
            if (node.Text.ToUpper().StartsWith("<B>")) {
				// A "<B>" prefix, in any case, draws the rest of the text in bold with the prefix
				// removed. The bold font is disposed after each draw.
				using (System.Drawing.Font boldFont = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold)) 
				    TextRenderer.DrawText(g, node.Text.Substring(3), boldFont, r, color, Color.Transparent, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
			}
			else
				TextRenderer.DrawText(g, node.Text, this.Font, r, color, Color.Transparent, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
            
        }
    }
}

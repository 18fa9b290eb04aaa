/*
 * Lists the MDI child forms of the form that hosts this strip as buttons and lets the user switch
 * between them. Update clears and rebuilds the items from the host form's MdiChildren, tags each
 * item with its form and bolds the active one. i_Click reads the tag back and activates that form.
 * Nothing here calls Update, so the list changes only when a caller runs it. The nested renderer
 * draws the bold item with a light fill and a three-sided border, and draws the strip with a
 * vertical gradient.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    public class MdiChildListCtrl : ToolStrip
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;


        public MdiChildListCtrl()
        {
            InitializeComponent();
            this.Renderer = new MdiChildListRenderer();
            this.ImageScalingSize = new Size(16, 16);
        }

        public void Update()
        {
            // Without a host form the method does nothing, and the existing items stay.
            Form frm = this.FindForm();

            if (frm != null)
            {
                // Clearing first keeps repeated calls from adding duplicate entries.
                this.Items.Clear();
                foreach (Form childForm in frm.MdiChildren)
                {
                    ToolStripItem item = this.Items.Add(childForm.Text);

                    item.Tag = childForm;

                    // The bold font is the only mark of the active child, and the renderer tests
                    // for it.
                    if (frm.ActiveMdiChild == childForm)
                        item.Font = new Font(item.Font, FontStyle.Bold);

                    item.Click += new EventHandler(this.i_Click);
                }
            }
        }

        private void i_Click(object sender, EventArgs e)
        {
            // Tag holds the child form set in Update; items with any other tag are ignored.
            ToolStripItem item = sender as ToolStripItem;

            if (sender != null && item.Tag is Form)
            {
                (item.Tag as Form).Activate();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        public class MdiChildListRenderer : ChildToolStripRenderer
        {
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                Rectangle bounds = e.Item.Bounds;

                // Moves the rectangle to 0,0 with the same size, so drawing uses the item's own
                // coordinates: bounds (40,2,80,22) becomes (0,0,80,22).
                bounds.Offset(-bounds.Left, -bounds.Top);

                // Matches only a style of exactly Bold, as Update sets it for the active child;
                // other items get the base background.
                if (e.Item.Font.Style == FontStyle.Bold)
                {
                    // With a height of 22 the fill covers rows 0 to 20, leaving row 21 for the
                    // bottom border line.
                    bounds.Height--;
                    using (Brush b = new SolidBrush(Color.FromArgb(245, 245, 245)))
                    {
                        e.Graphics.FillRectangle(b, bounds);
                    }

                    bounds.Height++;
                    using (Pen p = new Pen(Color.FromArgb(140, 140, 140)))
                    {
                        // Draws the left, bottom and right edges and leaves the top open.
                        e.Graphics.DrawLine(p, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom - 2);
                        e.Graphics.DrawLine(p, bounds.Left + 1, bounds.Bottom - 1,
                            bounds.Right - 2, bounds.Bottom - 1);
                        e.Graphics.DrawLine(p, bounds.Right - 1, bounds.Top, bounds.Right - 1,
                            bounds.Bottom - 2);
                    }
                }
                else
                    base.OnRenderButtonBackground(e);
            }

            protected override void OnRenderItemBackground(ToolStripItemRenderEventArgs e)
            {
                base.OnRenderItemBackground(e);
            }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                Rectangle bounds = e.ToolStrip.Bounds;

                bounds.Offset(-bounds.Left, -bounds.Top);

                // An angle of 90 degrees runs the gradient from top to bottom.
                using (LinearGradientBrush b = new LinearGradientBrush(bounds,
                    Color.FromArgb(219, 219, 224), Color.FromArgb(191, 196, 201), 90f))
                {
                    e.Graphics.FillRectangle(b, bounds);
                }

                using (Pen p = new Pen(Color.FromArgb(140, 140, 140)))
                {
                    // Draws a one-pixel line on row 1 across the full width.
                    e.Graphics.DrawLine(p, bounds.Left, bounds.Top + 1,
                        bounds.Right, bounds.Top + 1);
                }
            }
        }
    }
}

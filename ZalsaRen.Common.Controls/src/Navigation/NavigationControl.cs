/*
 * A base user control that gives its direct tool strips a custom renderer when it loads and tracks
 * a control that supplies commands. It also raises a URL notification event and lets subclasses
 * navigate through the nearest Navigator ancestor. The nested renderer hides the strip grip and
 * draws only the top, left and right border edges, in the skin's border color or ControlDark.
 */
namespace ZalsaRen.Common.Controls.Navigation
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;

    public class NavigationControl : UserControlEx
    {
        /// <summary>
        /// Provides the accessor for the <see cref="Commands" /> property.
        /// </summary>
        private Control _commands;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of NavigationControl.
        /// </summary>
        public NavigationControl()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Only direct children are checked. Menu strips and strips with any render mode other
            // than ManagerRenderMode keep their renderer. Strips added after load are not touched.
            foreach (Control control in Controls)
            {
                ToolStrip toolStrip = control as ToolStrip;

                if (toolStrip != null &&
                    !(toolStrip is MenuStrip) &&
                    toolStrip.RenderMode == ToolStripRenderMode.ManagerRenderMode)
                    toolStrip.Renderer = new NavigationControl.NavigationToolStripRenderer();
            }
        }

        /// <summary>
        /// <para>Gets or sets a value that defines a control that provides 
        /// commands. This will override any specified 
        /// <see cref="NavigationCommands" />.</para>
        /// </summary>
        /// <value>
        /// <para>A reference to a control that provides the 
        /// commands for this.  The default is <see langword="null" />.</para>
        /// </value>
        [DefaultValue(null)]
        public Control Commands
        {
            get
            {
                return _commands;
            }

            set
            {
                // Reassigning the same control does nothing. Replacing or clearing Commands does
                // not make a previously hidden NavigationCommands visible again.
                if (_commands != value)
                {
                    _commands = value;

                    if (_commands != null)
                    {
                        if (_commands is NavigationCommands)
                            _commands.Visible = false;
                    }
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            // In the designer, or once Commands is already set, added NavigationCommands controls
            // are ignored. Otherwise the first one added becomes Commands and the setter hides it.
            if (!DesignMode && Commands == null && e.Control is NavigationCommands)
                Commands = e.Control;
        }

        public event ZalsaRen.Common.Controls.Welcome.WelcomeScreenBase.NotifyUrlHandler NotifyUrl;

        /// <summary>
        /// Raises NotifyUrl with the given string only when a handler is attached, and otherwise
        /// does nothing.
        /// </summary>
        protected void FireNotify(string transimUrl)
        {
            if (NotifyUrl != null)
                NotifyUrl(transimUrl);
        }

        protected NavigationControl NavigateTo(Type type)
        {
            Navigator navigator = null;

            // Walks up the parent chain and stops at the nearest Navigator. Without one, for
            // example before the control is parented, the method returns null.
            for (Control parent = Parent; parent != null; parent = parent.Parent)
            {
                if (parent is Navigator)
                {
                    navigator = parent as Navigator;
                    break;
                }
            }

            if (navigator != null)
                return navigator.NavigateTo(type);
            else
                return null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // BrowserBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BrowserBase";
            this.Size = new System.Drawing.Size(558, 356);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Renderer assigned by OnLoad to qualifying tool strips.
        /// </summary>
        protected class NavigationToolStripRenderer : ToolStripRendererEx
        {
            protected override void Initialize(ToolStrip toolStrip)
            {
                base.Initialize (toolStrip);

                toolStrip.GripStyle = ToolStripGripStyle.Hidden;
                toolStrip.Padding = new Padding(3, 1, 3, -1);
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
                System.Drawing.Color borderColor = System.Drawing.SystemColors.ControlDark;

                // Color.Empty from the skin counts as unset, so ControlDark is kept.
                if (SkinManager.Renderer.ControlBorderColor != System.Drawing.Color.Empty)
                    borderColor = SkinManager.Renderer.ControlBorderColor;

                System.Drawing.Rectangle rect = e.ToolStrip.Bounds;
                // Bounds are in parent coordinates, so the rectangle is shifted to the origin to
                // match the strip's own Graphics.
                rect.Offset(-rect.Left, -rect.Top);

                // Shrinking by one puts the right and bottom edges on the last visible pixel; a
                // 100-pixel-wide strip gets its right line at x = 99.
                rect.Width--;
                rect.Height--;

                System.Drawing.Graphics graphics = e.Graphics;

                using (System.Drawing.Pen pen = new System.Drawing.Pen(borderColor))
                {
                    // No bottom line is drawn.
                    graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);
                    graphics.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom);
                    graphics.DrawLine(pen, rect.Right, rect.Top, rect.Right, rect.Bottom);
                }
            }
        }
    }
}

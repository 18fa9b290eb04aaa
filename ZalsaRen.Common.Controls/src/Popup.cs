using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// A drop-down window holding one control (a text box's calendar or editor), closed when
    /// the user clicks elsewhere. The hosted control's Parent is the popup.
    /// </summary>
    public class Popup : ToolStripDropDown
    {
        private readonly ToolStripControlHost _host;

        public Popup(Control content)
        {
            Content = content;
            AutoSize = false;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            _host = new ToolStripControlHost(content);
            _host.Padding = Padding.Empty;
            _host.Margin = Padding.Empty;
            _host.AutoSize = false;
            content.Location = Point.Empty;
            Items.Add(_host);
            Size = content.Size;
        }

        public Control Content { get; private set; }

        /// <summary>Opens under the control, width wide (the content's width when 0 or less).</summary>
        public void Show(Control owner, int width)
        {
            Size size = new Size(width > 0 ? width : Content.Width, Content.Height);
            Content.Size = size;
            _host.Size = size;
            Size = size;
            Show(owner, new Point(0, owner.Height));
        }
    }
}

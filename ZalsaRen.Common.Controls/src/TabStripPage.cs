/*
 * A tab page's display data: text, colour, icon and visibility. The constructor sets the same
 * defaults that the DefaultValue attributes declare.
 */
using System.ComponentModel;
using System.Drawing;

namespace ZalsaRen.Common.Controls
{
    /// <summary>A page of a TabStripControl: text, icon in SharedImageList, colour and visibility.</summary>
    public class TabStripPage
    {
        public TabStripPage()
        {
            // -1 means no icon.
            ImageIndex = -1;
            Visible = true;
            TextColor = SystemColors.ControlText;
        }

        public string Text { get; set; }

        [DefaultValue(-1)]
        public int ImageIndex { get; set; }

        public Color TextColor { get; set; }

        [DefaultValue(true)]
        public bool Visible { get; set; }

        [Browsable(false)]
        public object Tag { get; set; }

        public override string ToString()
        {
            // With no Text set, the list shows the type name.
            return Text ?? base.ToString();
        }
    }
}

/*
 * A picture box with a hand cursor that shows HoverImage while the pointer is over it and puts
 * back the earlier image when the pointer leaves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI.Licences
{
    public class HoverPictureBox : PictureBox
    {
        public HoverPictureBox()
        {
            Cursor = Cursors.Hand;
        }

        #region Proprietes

        private Image _tempImage { get; set; }
        public Image HoverImage { get; set; }

        #endregion Proprietes

        #region Events

        protected override void OnMouseEnter(EventArgs e)
        {
            // The current image is saved so leave can restore it; a null HoverImage leaves the box
            // empty while hovered.
            _tempImage = this.Image;
            this.Image = HoverImage;

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.Image = _tempImage;

            base.OnMouseLeave(e);
        }

        #endregion Events
    }
}

/*
 * Holds the images a picture button shows in its normal, hover, pressed and hover-while-pressed
 * states, plus a flag for making those images transparent, and has no logic of its own.
 * ExpandableObjectConverter lets a property grid show an instance as an expandable node. Because
 * each image property has a null DefaultValue, the designer writes out only the images that have
 * been set.
 */
using System.ComponentModel;
using System.Drawing;

namespace Ralbenex.Common.WinUI
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexPictureButtonStyle
    {
        private Image _hoverImage;
        private Image _hoverPressedImage;
        private Image _image;
        /// <summary>
        /// Starts true to match the DefaultValue(true) on MakeImagesTransparent; if the two differ,
        /// the designer skips or writes out the flag wrongly.
        /// </summary>
        private bool _makeImagesTransparent = true;
        private Image _pressedImage;

        [DefaultValue((string) null)]
        public Image HoverImage
        {
            get
            {
                return _hoverImage;
            }
            set
            {
                _hoverImage = value;
            }
        }

        [DefaultValue((string) null)]
        public Image HoverPressedImage
        {
            get
            {
                return _hoverPressedImage;
            }
            set
            {
                _hoverPressedImage = value;
            }
        }

        [DefaultValue((string) null)]
        public Image Image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
            }
        }

        [DefaultValue(true)]
        public bool MakeImagesTransparent
        {
            get
            {
                return _makeImagesTransparent;
            }
            set
            {
                _makeImagesTransparent = value;
            }
        }

        [DefaultValue((string) null)]
        public Image PressedImage
        {
            get
            {
                return _pressedImage;
            }
            set
            {
                _pressedImage = value;
            }
        }
    }
}

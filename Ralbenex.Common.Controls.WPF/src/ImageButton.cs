/*
 * Button whose content is a private Image showing the icon for its current state. Every icon
 * property change, and each mouse enter, leave, down or up, reruns UpdateIcon, which sets the
 * image's source from CurrentIcon. The image becomes the button's content only when no content is
 * set and there is an icon to show. Content set by the caller is therefore kept, and the icon is
 * then not displayed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Ralbenex.Common.Controls.WPF
{
    /// <summary>
    /// Button showing an icon. With SupportsStateIcon the hovered, pressed and drop-down icons
    /// replace Icon in those states (CurrentIcon gives the one to show).
    /// </summary>
    public class ImageButton : Button
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(ImageSource), typeof(ImageButton), new PropertyMetadata(null, OnIconChanged));
        public static readonly DependencyProperty HoveredIconProperty = DependencyProperty.Register("HoveredIcon", typeof(ImageSource), typeof(ImageButton), new PropertyMetadata(null, OnIconChanged));
        public static readonly DependencyProperty PressedIconProperty = DependencyProperty.Register("PressedIcon", typeof(ImageSource), typeof(ImageButton), new PropertyMetadata(null, OnIconChanged));
        public static readonly DependencyProperty DropDownIconProperty = DependencyProperty.Register("DropDownIcon", typeof(ImageSource), typeof(ImageButton), new PropertyMetadata(null, OnIconChanged));
        /// <summary>
        /// A change of SupportsStateIcon also goes through OnIconChanged, so the shown icon
        /// switches at once.
        /// </summary>
        public static readonly DependencyProperty SupportsStateIconProperty = DependencyProperty.Register("SupportsStateIcon", typeof(bool), typeof(ImageButton), new PropertyMetadata(false, OnIconChanged));

        /// <summary>
        /// Stretch.None draws the icon at its own pixel size and does not scale it to the button.
        /// </summary>
        private readonly Image _image = new Image { Stretch = Stretch.None };

        public ImageButton()
        {
            MouseEnter += (s, e) => UpdateIcon();
            MouseLeave += (s, e) => UpdateIcon();
            // Preview events are used because Button marks its own mouse-button events as handled.
            PreviewMouseDown += (s, e) => UpdateIcon();
            PreviewMouseUp += (s, e) => UpdateIcon();
        }

        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public ImageSource HoveredIcon
        {
            get { return (ImageSource)GetValue(HoveredIconProperty); }
            set { SetValue(HoveredIconProperty, value); }
        }

        public ImageSource PressedIcon
        {
            get { return (ImageSource)GetValue(PressedIconProperty); }
            set { SetValue(PressedIconProperty, value); }
        }

        public ImageSource DropDownIcon
        {
            get { return (ImageSource)GetValue(DropDownIconProperty); }
            set { SetValue(DropDownIconProperty, value); }
        }

        public bool SupportsStateIcon
        {
            get { return (bool)GetValue(SupportsStateIconProperty); }
            set { SetValue(SupportsStateIconProperty, value); }
        }

        /// <summary>The icon for the present state: pressed, then hovered, else Icon.</summary>
        public ImageSource CurrentIcon
        {
            get
            {
                // Without SupportsStateIcon, Icon is shown in every state.
                if (SupportsStateIcon)
                {
                    // Pressed wins over hovered. When both icons are set and the button is pressed
                    // under the mouse, PressedIcon is shown. When PressedIcon is null, HoveredIcon
                    // is shown instead, and Icon when that is null too.
                    if (IsPressed && PressedIcon != null) return PressedIcon;
                    if (IsMouseOver && HoveredIcon != null) return HoveredIcon;
                }
                return Icon;
            }
        }

        /// <summary>
        /// The cast holds because all five properties are registered with ImageButton as owner.
        /// </summary>
        private static void OnIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ImageButton)d).UpdateIcon();
        }

        private void UpdateIcon()
        {
            _image.Source = CurrentIcon;
            // Once the image is the content, later calls only swap its Source; with no icon at
            // all, the content stays null.
            if (Content == null && _image.Source != null)
                Content = _image;
        }
    }
}

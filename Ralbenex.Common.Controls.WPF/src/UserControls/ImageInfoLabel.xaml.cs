/*
 * A label control that pairs a text, an indexed icon and a hyperlink from its markup, and relays
 * hyperlink clicks to callers as a parameterless event.
 */
using Ralbenex.Common.Controls.WPF.Utils;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;

namespace Ralbenex.Common.Controls.WPF.UserControls
{
    /// <summary>
    /// Logique d'interaction pour ImageInfoLabel.xaml
    /// </summary>
    public partial class ImageInfoLabel : UserControl
    {
        public ImageInfoLabel()
        {
            InitializeComponent();
        }

        public string Text
        {
            // Returns the label content as a string, whatever value was last stored.
            get { return uiTextInfo.Content.ToString(); }
            set { uiTextInfo.Content = value; }
        }

        public int ImageIndex
        {
            get { return uiIconeInfo.ImageIndex; }
            set { uiIconeInfo.ImageIndex = value; }
        }

        public Hyperlink HyperLinkInfo { get { return uiLinkInfo; } set { uiLinkInfo = value; } }

        public event UIHelper.EmptyEventHandler OnLinkClicked;

        /// <summary>
        /// Turns the hyperlink's routed click into OnLinkClicked, dropping the sender and event
        /// arguments.
        /// </summary>
        private void uiLinkInfo_Click(object sender, RoutedEventArgs e)
        {
            // With no subscribers the event is null, so the click is ignored.
            if (OnLinkClicked != null)
                OnLinkClicked();
        }
    }
}

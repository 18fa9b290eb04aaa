using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Diagnostics;

namespace Ralbenex.Common.Controls.WPF.UserControls
{
    /// <summary>
    /// Interaction logic for EmailBox.xaml
    /// </summary>
    public partial class EmailBox : UserControl
    {

        public static DependencyProperty EmailProperty = 
            DependencyProperty.Register( "Email", typeof(string), typeof(EmailBox), new FrameworkPropertyMetadata{
                DefaultValue = null, PropertyChangedCallback = OnSourceChanged 
            });

        public string Email  {
            get { return GetValue(EmailProperty) as string; }
            set { SetValue(EmailProperty, value); }
        }

        public EmailBox()
        {
            InitializeComponent();
        }

        private void img_Click(object sender, RoutedEventArgs e)
        {
            // The address is appended as is, and the shell opens the user's default mail handler.
            if (!string.IsNullOrEmpty(this.Email))
                Process.Start("mailto:" + this.Email);
        }

        protected virtual void OnSourceChanged( DependencyPropertyChangedEventArgs e)
        {
            string email = (e.NewValue as string);
            // Null and empty text both disable the button. This runs only on a change, so until
            // the first change the button's state comes from the markup.
            img.IsEnabled = !string.IsNullOrEmpty(email);
            // tbx.Text must carry a binding. Without one the expression is null and UpdateSource
            // throws.
            BindingExpression be = this.tbx.GetBindingExpression(TextBox.TextProperty);
            be.UpdateSource();
        }
        /// <summary>
        /// Handles a change to the underlying <see cref="EmailProperty"/> dependency property by
        /// invoking the OnSourceChanged method on the EmailBox instance.
        /// </summary>
        /// <param name="d">The dependency object containing the dependency property.</param>
        /// <param name="e">Provides information about the updated dependency property value.</param>
        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EmailBox)d).OnSourceChanged( e);
        }

    }
}

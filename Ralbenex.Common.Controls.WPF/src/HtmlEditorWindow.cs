/*
 * A WPF window that displays a caller-supplied HTML string in a hosted WinForms browser and can
 * open its print preview. The constructor stores the HTML and waits for the window's Loaded event.
 * The browser then loads a blank page, and the HTML is written into that page once it has finished
 * loading.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Web;
using ZalsaRen.Common.Controls;
using ZalsaRen.Common;

namespace Ralbenex.Common.Controls.WPF
{
    /// <summary>
    /// Logique d'interaction pour HtmlEditorWindow.xaml
    /// </summary>
    public partial class HtmlEditorWindow : Window
    {
        string _html;
        public HtmlEditorWindow(string html)
        {
            InitializeComponent();
            _html = html;
            // Navigation is deferred until the window has loaded; until then the HTML only sits in
            // _html.
            Loaded += HtmlEditorWindow_Loaded;
        }

        void HtmlEditorWindow_Loaded(object sender, RoutedEventArgs e)
        {
            InitNavigatePub();
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnPrintClick(object sender, RoutedEventArgs e)
        {
            PrintEditionXslt();
        }

        private void PrintEditionXslt()
        {
            try
            {
                uiBrowser.ShowPrintPreviewDialog();
            }
            catch (System.Security.SecurityException ex)
            {
                // Only security exceptions are wrapped, keeping the original as the inner
                // exception; any other exception propagates unchanged.
                throw new System.Security.SecurityException("Une erreur est survenue lors de l'impression", ex);
            }
        }

        private void InitNavigatePub()
        {
            uiBrowser.DocumentCompleted += OnBlankDocumentCompleted;
            // The blank page supplies a Document to write into; writing before its
            // DocumentCompleted fires would have no document to target.
            uiBrowser.Navigate("about:blank");
        }

        private void OnBlankDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The handler removes itself first, so later page loads in the browser do not write
            // the HTML again.
            uiBrowser.DocumentCompleted -= OnBlankDocumentCompleted;
            // A null HTML string leaves the blank page shown.
            if (uiBrowser.Document != null && _html != null)
                uiBrowser.Document.Write(_html);
        }
    }
}

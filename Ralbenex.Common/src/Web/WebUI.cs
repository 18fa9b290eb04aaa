using System;
using System.Web.UI;
using System.IO;

namespace Ralbenex.Common.Web
{
    /// <summary>
    /// WebUI webControl root class
    /// </summary>
    /// <remarks>
    /// HTMLControlRenderer is a helpclass for rendering embedded serverside web
    /// controls that can be used in other parts of an .NET
    /// application than in aspx pages. You can for instance use server side
    /// controls to render the HTML used for form mails etc.
    /// the RendernHTMLControl can be used on all .ascx (web user control)
    /// files.
    /// Example:
    /// Rendering a ascx web user control with constructors where the constructor takes
    /// three parameters.
    /// String html =
    /// HTMLControlRenderer.RenderHTMLControl("SurveyExternalUserControl.ascx",new Object[3]{UserID, ThemeID,SurveyID});
    /// </remarks>
    public static class WebUI
    {
        /// <summary>
        /// HtmlEncode c# style string.
        /// </summary>
        /// <param name="stringToEncode">The string to encode.</param>
        /// <returns>A simple encoded HTML string.</returns>
        public static string SimpleHtmlEncode(string stringToEncode)
        {
            // Ampersands and '>' pass through unchanged, so existing entities are not encoded
            // twice. A null input throws.
            return stringToEncode.Replace("<", "&lt;").Replace("\"", "&quot;");
        }

        /// <summary>
        /// Converts a normal text string to a string that can be displayed
        /// in a HTML page. Special issues are taken into account. Special
        /// characters are converted and line breaks are added.
        /// </summary>
        /// <param name="stringToEncode">The string text to convert.</param>
        /// <returns>A string ready to be displayed in a HTML page.</returns>
        public static string ConvertTextToHTML(string stringToEncode)
        {
            // Each pair of spaces becomes a space plus &nbsp; so that browsers keep the width.
            // Four spaces give " &nbsp; &nbsp;" and three give " &nbsp; ".
            stringToEncode = stringToEncode.Replace("  ", " &nbsp;");  //deal with tabbed spaces
            // Only CRLF becomes a line break; a lone "\n" stays as is.
            return stringToEncode.Replace("\r\n", "<br />");
        }

        /// <summary>
        /// Method for rendering Web User Controls (.ascx) to a HTML string.
        /// </summary>
        /// <param name="ctrlPath">User Control path (example: MyControl.ascx).</param>
        /// <param name="param">Parameters passed to the User Control.</param>
        /// <returns>A raw HTML string.</returns>
        public static string RenderHTMLControl(string ctrlPath, object[] param)
        {
            // A bare UserControl is used only to call LoadControl on ctrlPath.
            UserControl uc = new UserControl();
            // The loaded control must implement IDynamicallyRenderedControl, or the cast throws
            // InvalidCastException.
            IDynamicallyRenderedControl ctrl = (IDynamicallyRenderedControl)uc.LoadControl(ctrlPath);
            // Parameters are passed in before rendering so the control can use them in its output.
            ctrl.SetInfos(param);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            TextWriter tw = new StringWriter(sb);
            // The control renders straight into this writer. RenderControl only writes markup and
            // does not run a page's Init or Load events.
            HtmlTextWriter htw = new HtmlTextWriter(tw);
            (ctrl as Control).RenderControl(htw);
            // Closing the writers flushes them into sb before it is read.
            htw.Close();
            tw.Close();
            return sb.ToString();
        }
    }
}

/*
 * An internal designer that adds nothing to ScrollableControlDesigner's design-time behaviour.
 */
using System.Windows.Forms.Design;
namespace ZalsaRen.Common.Controls
{
    internal class MultiPanePageDesigner : ScrollableControlDesigner
    {
    }
}

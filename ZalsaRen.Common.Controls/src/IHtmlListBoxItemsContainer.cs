/*
 * Gives read access to an HtmlListBoxItems collection held by the implementer.
 */
namespace ZalsaRen.Common.Controls
{
    public interface IHtmlListBoxItemsContainer
    {
        HtmlListBoxItems Items { get; }
    }
}

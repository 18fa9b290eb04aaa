using System.ComponentModel;

namespace Ralbenex.Common.WinUI
{
    /// <summary>Style of the rich text boxes (Style.RalbenexRichTextBox); it holds no value of its own yet.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexRichTextBoxStyle
    {
    }
}

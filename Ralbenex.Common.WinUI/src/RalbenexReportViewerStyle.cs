using System.ComponentModel;

namespace Ralbenex.Common.WinUI
{
    /// <summary>Style of the report viewers (Style.RalbenexReportViewer), tied to its base style.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexReportViewerStyle
    {
        private readonly Style _baseStyle;

        public RalbenexReportViewerStyle(Style baseStyle)
        {
            _baseStyle = baseStyle;
        }
    }
}

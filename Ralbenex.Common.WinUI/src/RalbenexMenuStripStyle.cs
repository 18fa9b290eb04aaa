using System.ComponentModel;
using System.Drawing;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Style settings for RalbenexMenuStrip, shown as an expandable group in the property grid.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RalbenexMenuStripStyle
    {
        #region Private members

        private Color _borderColor = Color.Black;

        #endregion
        #region Public members

        #region BorderColor

        /// <summary>
        /// Matches the field's initial value, so Black is not serialized.
        /// </summary>
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        #endregion

        #endregion

    }
}

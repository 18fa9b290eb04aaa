using System.Drawing;
using System.ComponentModel;
using Janus.Windows.UI.Dock;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Classe de gestion du style do l'UIPanelManager.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RalbenexPanelManagerStyle
    {
        #region Variables
        /// <summary>
        /// Defaults here must match the DefaultValue attributes, or the designer writes or drops
        /// the wrong values.
        /// </summary>
        private int _all = 0;
        private Color _backColorAutoHideStrip = SystemColors.Control;
        private Color _backColorSplitter = Color.White;
        /// <summary>
        /// Matches the 3 forced by RalbenexPanelManager on auto-hide changes.
        /// </summary>
        private int _splitterSize = 3;
        private bool _useCompatibleTextRendering = true;
        private PanelVisualStyle _visualStyle = PanelVisualStyle.Standard;
        #endregion

        #region Propriétés
        /// <summary>
        /// Obtient ou définit la largeur des marges pour tous les panels et les contrôles contenus.
        /// </summary>
        [DefaultValue(0)]
        public int All
        {
            get
            {
                return _all;
            }
            set
            {
                _all = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la couleur de fond du bandeau.
        /// </summary>
        [DefaultValue(typeof(Color), "Control")]
        public Color BackColorAutoHideStrip
        {
            get
            {
                return _backColorAutoHideStrip;
            }
            set
            {
                _backColorAutoHideStrip = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la couleur de fond du splitter.
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        public Color BackColorSplitter
        {
            get
            {
                return _backColorSplitter;
            }
            set
            {
                _backColorSplitter = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la taille du splitter.
        /// </summary>
        [DefaultValue(3)]
        public int SplitterSize
        {
            get
            {
                return _splitterSize;
            }
            set
            {
                _splitterSize = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété UseCompatibleTextRendering.
        /// </summary>
        [DefaultValue(true)]
        public bool UseCompatibleTextRendering
        {
            get
            {
                return _useCompatibleTextRendering;
            }
            set
            {
                _useCompatibleTextRendering = value;
            }
        }

        /// <summary>
        /// Obtient ou définit le style visuel.
        /// </summary>
        [DefaultValue(typeof(PanelVisualStyle), "Standard")]
        public PanelVisualStyle VisualStyle
        {
            get
            {
                return _visualStyle;
            }
            set
            {
                _visualStyle = value;
            }
        }
        #endregion
    }
}

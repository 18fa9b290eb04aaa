/*
 * Holds the display options of an icon strip: a border color, switches for showing the favorites
 * and each toolbar button, a large-icon switch and a history limit, each a plain field behind a
 * get/set property with no checks. The ExpandableObjectConverter lets a property grid show an
 * instance as an expandable node. Each DefaultValue matches its field initializer, so the designer
 * only writes values that were changed.
 */
namespace Ralbenex.Common.SecuNav.WinUI
{
    using System.ComponentModel;
    using System.Drawing;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UCSecuNavIconStripStyle
    {
        private Color _borderColor = System.Drawing.Color.Black;
        private bool _displayFavoris = true;
        private bool _displayFullScreenButton = true;
        private bool _displayPrintButton = true;
        private bool _displayRefreshButton = true;
        private bool _displaySaveCancelButton = true;
        private bool _displayCancelButton = true;
        private bool _displaySearchButton = true;
        private bool _largeIcons = false;
        /// <summary>
        /// Starts at 15, matching DefaultValue(15); the setter stores any int as given, zero and
        /// negative values included.
        /// </summary>
        private int _nombreMaxHistorique = 15;

        #region constructeurs

        public UCSecuNavIconStripStyle() { }

        #endregion

        #region Properties

        /// <summary>
        /// ColorConverter turns the name "Black" into the same color as the field initializer; if
        /// the two drifted apart, the designer would treat the untouched color as a change and
        /// write it out.
        /// </summary>
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderColor
        {
            get { return this._borderColor; }
            set { this._borderColor = value; }
        }

        [DefaultValue(true)]
        public bool DisplayFavoris
        {
            get { return this._displayFavoris; }
            set { this._displayFavoris = value; }
        }

        [DefaultValue(true)]
        public bool DisplayFullScreenButton
        {
            get { return this._displayFullScreenButton; }
            set { this._displayFullScreenButton = value; }
        }

        [DefaultValue(true)]
        public bool DisplayPrintButton
        {
            get { return this._displayPrintButton; }
            set { this._displayPrintButton = value; }
        }

        [DefaultValue(true)]
        public bool DisplayRefreshButton
        {
            get { return this._displayRefreshButton; }
            set { this._displayRefreshButton = value; }
        }

        [DefaultValue(true)]
        public bool DisplaySaveCancelButton
        {
            get { return this._displaySaveCancelButton; }
            set { this._displaySaveCancelButton = value; }
        }

        [DefaultValue(true)]
        public bool DisplayCancelButton
        {
            get { return this._displayCancelButton; }
            set { this._displayCancelButton = value; }
        }

        [DefaultValue(true)]
        public bool DisplaySearchButton
        {
            get { return this._displaySearchButton; }
            set { this._displaySearchButton = value; }
        }

        [DefaultValue(false), Description("Indique si l'on veut afficher des icônes larges.")]
        public bool LargeIcons
        {
            get { return this._largeIcons; }
            set { this._largeIcons = value; }
        }

        [DefaultValue(15)]
        public int NombreMaxHistorique
        {
            get { return this._nombreMaxHistorique; }
            set { this._nombreMaxHistorique = value; }
        }


        #endregion
    }
}

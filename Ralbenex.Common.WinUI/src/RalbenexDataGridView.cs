/*
 * Makes a DataGridView that can size its own height to fit its rows. The defaults for
 * VerticalAutoSize and VerticalAutoSizeOffset come from the style returned by
 * StyleManager.Style.DataGridView, and each property's ShouldSerialize/Reset pair compares against
 * that style. While VerticalAutoSize is true, leaving a row or changing the data source calls
 * RedimensionnerHauteurGrille, which adds up row heights, the header height and the offset.
 * _previousStyle holds the style last applied, so ApplyCurrentStyle can tell which properties
 * still hold a style default.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Wrapper au DataGridView du framework .NET 2 pour lui donner le comportement aux autres contrôles Ralbenex.
    /// </summary>
    public class RalbenexDataGridView : DataGridView
    {
        #region Variables
        /// <summary>
        /// Style snapshot taken in InitializeDefaultValues and renewed by ApplyCurrentStyle; a
        /// property equal to its value here counts as not customised.
        /// </summary>
        private RalbenexDataGridViewStyle _previousStyle;
        private Boolean _verticalAutoSize;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This 3 is overwritten in the constructor by ResetVerticalAutoSizeOffset with the style's
        /// value.
        /// </summary>
        private Int32 _verticalAutoSizeOffset = 3;
        #endregion

        #region Cstr
        /// <summary>
        /// Cstr.
        /// </summary>
        public RalbenexDataGridView()
        {
            this.InitializeComponent();
            InitializeDefaultValues();
        }
        #endregion

        #region Propriétés
        protected virtual RalbenexDataGridViewStyle Style
        {
            // Read fresh on every access, so the defaults follow whatever StyleManager returns at
            // that moment.
            get { return StyleManager.Style.DataGridView; }
        }

        /// <summary>
        /// Indique que la hauteur de la grille est recalculée.
        /// </summary>
        [System.ComponentModel.Category("Ralbenex")]
        [System.ComponentModel.Description("Indique que la hauteur de la grille est recalculée.")]
        public Boolean VerticalAutoSize
        {
            get { return _verticalAutoSize; }
            set
            {
                _verticalAutoSize = value;
                // Invalidate only repaints; the height changes only on the next OnRowLeave,
                // OnDataSourceChanged or a direct RedimensionnerHauteurGrille call.
                this.Invalidate();
            }
        }
        private Boolean ShouldSerializeVerticalAutoSize()
        {
            // The designer writes the value only when it differs from the style, e.g. true against
            // a style default of false.
            return (this.VerticalAutoSize != this.Style.VerticalAutoSize);
        }
        public void ResetVerticalAutoSize()
        {
            this.VerticalAutoSize = Style.VerticalAutoSize;
        }

        /// <summary>
        /// Hauteur pixel ajoutée au calcul de l'AutoSize.
        /// </summary>
        [System.ComponentModel.Description("Hauteur ajoutée au calcul de l'AutoSize.")]
        [System.ComponentModel.Category("Ralbenex")]
        public Int32 VerticalAutoSizeOffset
        {
            get { return _verticalAutoSizeOffset; }
            set
            {
                _verticalAutoSizeOffset = value;
            }
        }
        private Boolean ShouldSerializeVerticalAutoSizeOffset()
        {
            return (this.VerticalAutoSizeOffset != this.Style.VerticalAutoSizeOffset);
        }
        public void ResetVerticalAutoSizeOffset()
        {
            this.VerticalAutoSizeOffset = Style.VerticalAutoSizeOffset;
        }
        #endregion

        #region Méthodes Protégées
        /// <summary>
        /// Déclenché lors de l'appel du code de dessin.
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Déclenché au moment ou la sélection sort de la ligne.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnRowLeave(DataGridViewCellEventArgs e)
        {
            base.OnRowLeave(e);

            // vertical autosize
            if (this.VerticalAutoSize) { this.RedimensionnerHauteurGrille(); }
        }

        /// <param name="e"></param>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);

            // vertical autosize
            if (this.VerticalAutoSize) { this.RedimensionnerHauteurGrille(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Méthodes Privées
        protected virtual void InitializeDefaultValues()
        {
            _previousStyle = Style;
            ResetVerticalAutoSize();
            ResetVerticalAutoSizeOffset();
        }

        protected virtual void ApplyCurrentStyle()
        {
            // Only values still equal to the old style's default follow the new one: with an old
            // offset of 3 and a new one of 5, an offset left at 3 becomes 5, while an offset set
            // to 8 stays 8.
            if (this.VerticalAutoSize == _previousStyle.VerticalAutoSize) { ResetVerticalAutoSize(); }
            if (this.VerticalAutoSizeOffset == _previousStyle.VerticalAutoSizeOffset) { ResetVerticalAutoSizeOffset(); }
            _previousStyle = Style;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        #region Méthodes Publiques
        public void RedimensionnerHauteurGrille()
        {
            Int32 totalHeight = 0;

            // Sets the scroll bars to vertical only, so no horizontal scroll bar is shown.
            this.ScrollBars = ScrollBars.Vertical;

            foreach (DataGridViewRow row in this.Rows)
            {
                // Any exception for a row is swallowed, and that row's height is simply left out
                // of the total.
                try
                {
                    // Scrolls each row into view because GetRowDisplayRectangle returns an empty
                    // rectangle for a row that is not displayed; the grid ends up scrolled to the
                    // last row.
                    this.FirstDisplayedScrollingRowIndex = row.Index;
                    Rectangle rowRectangle = this.GetRowDisplayRectangle(row.Index, false);
                    totalHeight += rowRectangle.Height;
                }
                catch { }
            }
            if (this.ColumnHeadersVisible) { totalHeight += this.ColumnHeadersHeight; }
            // With 4 rows of 22 pixels, a 23-pixel header and offset 3, the height is 88 + 23 + 3
            // = 114.
            this.Height = (totalHeight + this.VerticalAutoSizeOffset);
        }
        #endregion
    }
}

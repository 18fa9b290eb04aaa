namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Button renderer interface.
    /// </summary>
    public interface IButtonRenderer
    {
        /// <summary>
        /// Paints the button background.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The instance containing the event data.</param>
        void PaintButtonBackground(ISkinable sender, PaintStateArgs e);

        /// <summary>
        /// Paints the button text.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The instance containing the event data.</param>
        void PaintButtonText(ISkinable sender, PaintStateTextArgs e);

        /// <summary>
        /// Paints the hyperlink text.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The instance containing the event data.</param>
        void PaintHyperLinkText(ISkinable sender, PaintStateTextArgs e);
    }
}

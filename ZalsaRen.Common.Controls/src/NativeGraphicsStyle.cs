namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Implicit values 0 to 3. Inserting members mid-list shifts every stored value.
    /// </summary>
    public enum NativeGraphicsStyle
    {
        WindowDC,
        ClientDC,
        WmPaint,
        WmEraseBkgnd,
        /// <summary>Draws straight onto the whole window, like WindowDC.</summary>
        BlitOnWindow
    }
}

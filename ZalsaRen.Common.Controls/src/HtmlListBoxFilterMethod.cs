namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// USed to determine how to choose to filter the list.
    /// Text is case-insensitive contains. 
    /// LeftText is case-insensitive StartsWith.
    /// Contents is text contains case-insensitive, but where the search is done on content, not text. 
    /// ContentsWithHighlight is exactly the same as Contents, only where the matching text is highlighted. 
    /// </summary>
    public enum HtmlListBoxFilterMethod
    {
        /// <summary>
        /// Case-insensitive contains
        /// </summary>
        Text,
        /// <summary>
        /// Case-insensitive StartsWith
        /// </summary>
        LeftText,
        /// <summary>
        /// Text contains case-insensitive, but where the search is done on content, not text.
        /// </summary>
        Contents,
        /// <summary>
        /// Exactly the same as Contents, only where the matching text is highlighted
        /// </summary>
        ContentsWithHighlight = 4
    }
}

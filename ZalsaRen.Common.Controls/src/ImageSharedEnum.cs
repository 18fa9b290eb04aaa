namespace ZalsaRen.Common.Controls.UI
{
    /// <summary>Named icons of the shared image strip (the value is the icon's index in SharedImageList).</summary>
    public enum ImageSharedEnum
    {
        Error = 61,
        BookmarkSelected = 90
    }
}

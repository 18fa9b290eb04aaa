/*
 * Size choices for a system image list, with LargeIcons as 0.
 */
namespace ZalsaRen.Common.Controls
{
    public enum SystemImageListSize
    {
        LargeIcons,
        SmallIcons,
        ExtraLargeIcons
    }
}

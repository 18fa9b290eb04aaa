/*
 * Names four scroll bar parts: the background, two buttons and the thumb.
 */
namespace ZalsaRen.Common.Controls
{
    public enum ScrollBarPart
    {
        Background,
        TopButton,
        BottomButton,
        Thumb
    }
}

/*
 * Two tick styles: Smooth (0) or Normal (1).
 */
namespace ZalsaRen.Common.Controls
{
    public enum TickStyle
    {
        Smooth,
        Normal
    }
}

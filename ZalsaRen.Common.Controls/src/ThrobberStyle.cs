/*
 * Throbber looks: either Custom or one of three named styles.
 */
namespace ZalsaRen.Common.Controls
{
    public enum ThrobberStyle
    {
        Custom,
        MacOSX,
        Firefox,
        IE7
    }
}

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Base of the dark "Expression" skins: an Office 2007 renderer whose colours all derive from
    /// one base colour. Controls test for it to draw highlighted text in white.
    /// </summary>
    public abstract class ExpressionSkinRendererBase : Office2007BlueSkinRenderer
    {
    }
}

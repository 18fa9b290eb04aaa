/*
 * Attribute carrying a display label as text; the enumerations here put it on their members.
 */
namespace Ralbenex.GALRONEX.Modele.Enumerations.Attributes
{
    public class DescriptionAttribute : System.Attribute
    {
        public string Text;
        public DescriptionAttribute(string text)
        {
            Text = text;
        }
    }
}

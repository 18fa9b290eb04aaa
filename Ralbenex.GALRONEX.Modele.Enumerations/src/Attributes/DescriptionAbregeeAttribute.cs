/*
 * Attribute carrying the short form of a label as text, set once through its constructor.
 */
namespace Ralbenex.GALRONEX.Modele.Enumerations.Attributes
{
    public class DescriptionAbregeeAttribute : System.Attribute
    {
        public string Text;
        public DescriptionAbregeeAttribute(string text)
        {
            Text = text;
        }
    }
}

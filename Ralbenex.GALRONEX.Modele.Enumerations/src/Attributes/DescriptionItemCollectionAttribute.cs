/*
 * Attribute carrying a second text label; Environnement members carry it with values prefixed by
 * Plateforme:.
 */
namespace Ralbenex.GALRONEX.Modele.Enumerations.Attributes
{
    public class DescriptionItemCollectionAttribute : System.Attribute
    {
        public string Text;
        public DescriptionItemCollectionAttribute(string text)
        {
            Text = text;
        }
    }
}

/*
 * Attribute holding a text value exactly as its constructor receives it, with no checks.
 */
namespace Ralbenex.GALRONEX.Modele.Enumerations.Attributes
{
    public class NomFichierSignatureSSPAttribute : System.Attribute
    {
        public string Text;
        public NomFichierSignatureSSPAttribute(string text)
        {
            Text = text;
        }
    }
}

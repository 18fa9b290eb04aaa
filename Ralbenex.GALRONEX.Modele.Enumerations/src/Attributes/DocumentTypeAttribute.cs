/*
 * Attribute tying its target to one DocumentType value, kept in a public field set by the
 * constructor; with no AttributeUsage declared, it defaults to any target, once each.
 */
namespace Ralbenex.GALRONEX.Modele.Enumerations.Attributes
{
    public class DocumentTypeAttribute : System.Attribute
    {
        public Enumerations.DocumentType DocumentType;
        public DocumentTypeAttribute(Enumerations.DocumentType documentType)
        {
            DocumentType = documentType;
        }
    }
}

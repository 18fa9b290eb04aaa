/*
 * What a signature applies to: nothing (0), the deed (1), the recueil (2) or a party's consent
 * (3). There is no data contract, so only the names and numbers matter.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum TypeDocumentSignable 
    {
        [Description("")]
        Aucun,
        [Description("Acte")]
        Acte,
        [Description("Recueil")]
        Recueil,
        // A party's consent within a signature collection (Modele.Evenements.OSFEventArgs).
        [Description("Consentement")]
        Consentement,
    }
}

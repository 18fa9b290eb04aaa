/*
 * Chooses between a handwritten signature (0) and an electronic one (1).
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum SignatureMode
    {
        SignatureManuelle,
        SignatureElectronique,
    }
}

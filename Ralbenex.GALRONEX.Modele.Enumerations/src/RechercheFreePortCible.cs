/*
 * Target of a FreePort search, LRA (0) or OSF (1).
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum RechercheFreePortCible
    {
        LRA,
        OSF,
    }
}

/*
 * Lists subscription states; values start at zero, so default(EtatAbonnement) is Abonne.
 */
namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum EtatAbonnement
    {
        Abonne,
        NonAbonne,
        Desabonne
    }
}

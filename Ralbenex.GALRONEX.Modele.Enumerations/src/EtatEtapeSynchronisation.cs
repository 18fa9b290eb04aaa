/*
 * Names the four states of a synchronisation step, each with a French Description; EnAttente is 0,
 * so an unset step reads as waiting.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum EtatEtapeSynchronisation
    {
        [Description("L'étape est en attente")]
        EnAttente,

        [Description("L'étape est en cours de réalisation")]
        EnCours,

        [Description("L'étape est terminée avec succès")]
        Terminee,

        [Description("Erreur lors de l'étape")]
        Erreur
    }
}

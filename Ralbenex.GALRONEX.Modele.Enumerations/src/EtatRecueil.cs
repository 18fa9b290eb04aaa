/*
 * Lists recueil states with explicit values, each labelled by a French Description. The values
 * jump from 1 to 10, so 2 to 9 name no state. Indetermine is an alias equal to Inconnu (1).
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum EtatRecueil {
        [Description("Aucun état de recueil")]
        Aucun = 0,

        [Description("Etat du recueil inconnu")]
        Inconnu = 1,

        [Description("Le recueil est préparé")]
        Prepare = 10,

        [Description("Le recueil est actif")]
        Actif = 11, 

        [Description("Le recueil est complet")]
        Complet = 12,
        [Description("En attente des signatures")]
        MapWaitingSignatures = 13,
        [Description("Toutes les signatures sont recueillies")]
        MapCompleted = 14,

        [Description("Le recueil n'existe pas")]
        Inexistant = 15,

        [Description("L'état du recueil n'a pu être lu")]
        Erreur = 16,
        // Used by the business core (001).
        Indetermine = Inconnu,
        /// <summary>
        /// Continues the numbering after Erreur (16) and carries no Description.
        /// </summary>
        RecueilDeposeParNotairesParticipants = 17
    }
}

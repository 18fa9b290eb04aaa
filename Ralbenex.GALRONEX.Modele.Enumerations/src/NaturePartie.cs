/*
 * Role a party plays in a deed, from witness and notaries to natural and legal persons. There is
 * no data contract, so only the names and numbers matter.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum NaturePartie
    {
        [Description("")]
        Aucun,
        [Description("PartieTemoin")]
        PartieTemoin,
        [Description("Notaire Instrumentaire")]
        NotaireInstrumentaire,
        [Description("Clerc habilité")]
        Clerc,
        [Description("Notaire Participant")]
        NotaireParticipant,
        [Description("Notaire Rédacteur")]
        NotaireRedacteur,
        [Description("Notaire Associé")]
        NotaireAssocie,
        [Description("Personne physique")]
        PersonnePhysique,
        PartiePhysique = PersonnePhysique,
        // The signing window's name for the notary who signs the deed (Business.ViewModel).
        Notaire = NotaireInstrumentaire,
        // Used by the business core (001).
        NonRenseignee = Aucun,
        /// <summary>
        /// PersonnePhysique is implicitly 7, and the explicit 8 follows it. A member inserted above
        /// PersonnePhysique would push it to 8, and it would become the same value as
        /// PersonneMoraleRepresentant.
        /// </summary>
        PersonneMoraleRepresentant = 8,
        PersonneMoraleMandataire = 9,
        [Description("Personne morale")]
        PersonneMorale = 10
    }
}

/*
 * Civil status type for a natural-person party, with the same members as EtatCivil.
 */
namespace Ralbenex.GALRONEX.PDF.RecueilsModel {
    public class EtatCivilPartieTemoinPersonnePhysique : EtatCivil {
    }
}

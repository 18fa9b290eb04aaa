/*
 * Civil status type for a representative, with the same members as EtatCivil.
 */
namespace Ralbenex.GALRONEX.PDF.RecueilsModel {
    public class EtatCivilPartieTemoinRepresentant : EtatCivil {
    }
}

/*
 * Empty marker interface, with no members, implemented by Annuaire.
 */
namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    public interface IAnnuaire
    {
    }
}

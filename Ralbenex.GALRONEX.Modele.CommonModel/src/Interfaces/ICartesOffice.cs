/*
 * Empty marker interface, with no members, implemented by CartesOffices.
 */
namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    public interface ICartesOffice
    {
    }
}

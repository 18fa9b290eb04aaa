/*
 * Empty marker interface, with no members, implemented by NotairesDescription.
 */
namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    public interface INotairesDescription
    {
    }
}

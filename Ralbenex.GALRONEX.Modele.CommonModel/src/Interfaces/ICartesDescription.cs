/*
 * Empty marker interface, with no members, implemented by CartesDescription.
 */
namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    public interface ICartesDescription
    {
    }
}

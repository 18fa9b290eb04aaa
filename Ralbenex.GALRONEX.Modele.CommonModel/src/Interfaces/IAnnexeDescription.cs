/*
 * Empty marker interface, with no members, implemented by AnnexeDescription.
 */
namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    public interface IAnnexeDescription
    {
    }
}

/*
 * Empty marker interface, with no members, implemented by AnnexesDescription.
 */
namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    public interface IAnnexesDescription
    {
    }
}

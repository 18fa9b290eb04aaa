/*
 * Empty marker interface, with no members, implemented by NotaireDescription.
 */
namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    public interface INotaireDescription
    {
    }
}

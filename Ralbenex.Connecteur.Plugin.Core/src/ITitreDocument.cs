/*
 * Item type of GetTitresDocument results, carrying one Titre string besides Identifiant.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public interface ITitreDocument : IBaseObject
    {
        string Titre { get; }
    }
}

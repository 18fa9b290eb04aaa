/*
 * Read-only dossier view exposing Intitule and Reference, the keys of the IPlugin dossier
 * searches.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public interface IDossier : IBaseObject
    {
        string Intitule { get; }
        string Reference { get; }
    }
}

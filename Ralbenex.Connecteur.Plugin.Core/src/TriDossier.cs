/*
 * Two values, ParIntitule (0) and ParReference (1), named after the two IDossier fields.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public enum TriDossier
    {
        ParIntitule,
        ParReference
    }
}

/*
 * Values ParNom (0) and ParDateDeNaissance (1), named after IClient's Nom and DateDeNaissance.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public enum TriPersonne
    {
        ParNom,
        ParDateDeNaissance
    }
}

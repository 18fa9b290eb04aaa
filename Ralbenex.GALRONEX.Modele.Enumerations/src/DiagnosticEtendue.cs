/*
 * Enumeration of two diagnostic scopes, 0 for Simplifie and 1 for Complet, with French labels and
 * no data contract.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum DiagnosticEtendue
    {
        [Description("Simplifié")] Simplifie,
        [Description("Complet")] Complet,
        // Autres noms des deux étendues
        Leger = Simplifie,
        Rapide = Simplifie,
        Profond = Complet,
        Simple = Simplifie
    }
}

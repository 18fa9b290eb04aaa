using System;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{

    /// <summary>
    /// Méthodes d'arrondi des montants associés au déclarations PVI.
    /// </summary>
    public class ArrondiPVI
{
    /// <summary>
    /// Effectue une arrondi selon les spécifications, cad sans propagation d'erreur : on doit d'abord arrondir au centime d'euro, puis à l'euro le plus proche du montant obtenu.
    /// </summary>
    /// <param name="valeur">Valeur numérique à arrondir</param>
    /// <returns>Valeur arrondie (cf spéc)</returns>
    public static decimal Round(decimal valeur)
    {
        // The inner Round uses the default to-even mode, and only the second step rounds away from
        // zero. For example, 12.495 becomes 12.50 and then 13, whereas rounding straight to the
        // euro would give 12.
        return System.Math.Round(System.Math.Round(valeur, 2), 0, MidpointRounding.AwayFromZero);
    }

}
}

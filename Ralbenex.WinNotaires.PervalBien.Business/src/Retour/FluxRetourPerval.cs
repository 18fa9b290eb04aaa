/*
 * Classifies a return into four kinds; Indetermine, being zero, is the default value.
 */
namespace Ralbenex.WinNotaires.PervalBien.Business.Retour
{
    internal enum FluxRetourPerval
    {
        Indetermine,
        DemandeDeRenseignementsComplementaires,
        Negatif,
        Integration
    }
}

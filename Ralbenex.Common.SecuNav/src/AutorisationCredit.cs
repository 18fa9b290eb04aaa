namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Résultat de la vérification d'un crédit avant son utilisation.
    /// </summary>
    public enum AutorisationCredit
    {
        CreditValide = 0,
        AucuneLicence,
        AucunCredit,
        CreditEpuise,
        CreditAltere,
        SynchroNecessaire
    }
}

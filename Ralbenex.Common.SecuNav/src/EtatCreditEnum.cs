namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Identifiants des états de crédit (secunav.ETAT_CREDIT).
    /// </summary>
    public enum EtatCreditEnum : byte
    {
        Actif = 1,
        Epuise = 2,
        Expire = 3,
        Supprime = 4
    }
}

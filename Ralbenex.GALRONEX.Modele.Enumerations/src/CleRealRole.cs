namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Aucun is 0, so a field that was never set reads as Aucun.
    /// </summary>
    public enum CleRealRole
    {
        Aucun,
        Notaire,
        Collaborateur,
        // Name used by the business core (001).
        NOTAIRE = Notaire
    }
}

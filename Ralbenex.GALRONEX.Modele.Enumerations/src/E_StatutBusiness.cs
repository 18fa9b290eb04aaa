namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// What the OSF's business core is doing. Ping: free, it answers the drafting software's calls.
    /// </summary>
    public enum E_StatutBusiness
    {
        Ping,
    }
}

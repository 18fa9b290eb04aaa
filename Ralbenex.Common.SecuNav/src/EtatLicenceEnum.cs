namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Identifiants des états de licence (secunav.ETAT_LICENCE).
    /// </summary>
    public enum EtatLicenceEnum : byte
    {
        Valide = 1,
        Supprimee = 2
    }
}

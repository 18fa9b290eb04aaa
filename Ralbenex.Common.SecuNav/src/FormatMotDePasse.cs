namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Forme sous laquelle le mot de passe d'un utilisateur est stocké.
    /// </summary>
    public enum FormatMotDePasse
    {
        Clair = 0,
        Crypte = 1,
        Hashe = 2
    }
}

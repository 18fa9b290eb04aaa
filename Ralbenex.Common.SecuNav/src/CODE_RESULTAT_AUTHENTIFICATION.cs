namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Résultat d'une authentification (ResultatAuthentification.Code).
    /// </summary>
    public enum CODE_RESULTAT_AUTHENTIFICATION
    {
        VALIDE = 0,
        INVALIDE,
        COMPTE_DESACTIVE,
        COMPTE_VERROUILLE
    }
}

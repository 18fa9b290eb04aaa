namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Résultat d'une vérification d'autorisation (VerificationAutorisation.Code).
    /// ACCEPTEE_POUR_PERIMETRES_SPECIFIES : le droit n'est accordé que pour les périmètres de CodesPerimetres.
    /// </summary>
    public enum CODE_VERIFICATION_AUTORISATION
    {
        ACCEPTEE = 0,
        REFUSEE,
        ACCEPTEE_POUR_PERIMETRES_SPECIFIES,
        AUTORISE = ACCEPTEE,
        Autorise = ACCEPTEE,
        Perimetre = ACCEPTEE_POUR_PERIMETRES_SPECIFIES,
        DROIT_OBTENU = ACCEPTEE,
        PERIMETRE_OBTENU = ACCEPTEE_POUR_PERIMETRES_SPECIFIES
    }
}

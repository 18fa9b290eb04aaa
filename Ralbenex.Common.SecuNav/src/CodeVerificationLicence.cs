namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Résultat de la vérification d'une licence (VerificationLicence.Code).
    /// </summary>
    public enum CodeVerificationLicence
    {
        Valide = 0,
        Absente,
        Alteree,
        Expiree,
        Demo,
        Invalide,
        DejaUtilisee,
        NiveauInsuffisant,
        AucunCodeClientRenseigne,
        VerifEchouee,
        LicenceConforme = Valide,
        OK = Valide
    }
}

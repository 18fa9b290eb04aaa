namespace ZalsaRen.Common.Suivi
{
    /// <summary>
    ///     Colonnes du suivi
    /// </summary>
    public enum ColonneSuiviType
    {
        /// <summary>
        /// Numbering starts at 1, so default(ColonneSuiviType), which is zero, names no column.
        /// </summary>
        Dossier = 1,
        Titre = 2,
        Conservation = 3,
        DateCreation = 4,
        DateDemandeVirement = 5,
        DateAOPositif = 6,
        DateSignatureFlux = 7,
        DateSignatureActe = 8,
        DateEnvoiFlux = 9,
        DateAcceptation = 10,
        Notaire = 11,
        DocNum = 12,
    }
}

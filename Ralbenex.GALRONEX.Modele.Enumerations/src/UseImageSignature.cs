namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Mode d'utilisation de l'image de signature
    /// </summary>
    public enum UseImageSignature
    {
        /// <summary>
        /// L'image de la signature ne doit pas être utilisé
        /// </summary>
        Jamais,

        /// <summary>
        /// L'image de la signature peut être utilisé
        /// </summary>
        SiPossible,

        /// <summary>
        /// L'image de la signature doit être utilisé
        /// </summary>
        Toujours,
        // How a party of a signature collection signs (009): Default with a smart key, Yes with a REAL key,
        // Chiffre with the REAL key's encryption certificate.
        Default,
        Yes,
        Chiffre,
        // With a REAL key, the handwritten image of its holder used also for the parties he signs for (Business.ViewModel).
        YesAndDelegate,
        // The names the key re-reading window (Business.ViewModel.RelireCleAttendueViewModel) uses for the same values.
        Implicite = Default,
        Oui = Yes,
        Speciale = YesAndDelegate
    }
}

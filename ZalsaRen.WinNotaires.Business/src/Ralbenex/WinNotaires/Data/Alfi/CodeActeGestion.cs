namespace Ralbenex.WinNotaires.Data.Alfi
{

    /// <summary>
    /// Correspondant au dictionnaire de la table "Alfi_Bibge"/"Requis"
    /// </summary>
    internal enum CodeActeGestion
    {
        /// <summary>
        /// These values are stored in ALFI_BIBGE.REQUIS, so their numbers must not change.
        /// </summary>
        Obligatoire = 0,
        Factultatif = 1,
        Impossible = 2
    }
}

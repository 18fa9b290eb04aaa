namespace Ralbenex.WinNotaires.Teleactes.Business.Formalites
{
    /// <summary>
    /// résultat de formalité
    /// </summary>
    public enum FormaliteType
    {
        /// <summary>
        /// Explicit values keep each result code fixed.
        /// </summary>
        Integration = 0,
        Refus = 1,
        Publication = 2,
        RejetDefinitif = 3
    }
}

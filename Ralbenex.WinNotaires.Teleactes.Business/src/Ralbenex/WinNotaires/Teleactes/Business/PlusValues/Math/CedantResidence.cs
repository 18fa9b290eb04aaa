namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Argument Résidence du cédant
    /// </summary>
    public enum CedantResidence
    {
        /// <summary>
        /// The numeric values stay fixed, so the residence classes keep their codes.
        /// </summary>
        France = 0,
        CEelargie = 1,
        Autre = 2,
    }
}

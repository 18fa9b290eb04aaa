namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Argument Constituant du cédant
    /// </summary>
    public enum CedantPPConstituant
    {
        /// <summary>
        /// A single transferor is 0 and a couple is 1; the explicit values keep that mapping.
        /// </summary>
        CedantSeul = 0,
        CoupleCedant = 1,
    }
}

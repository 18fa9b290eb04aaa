namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Argument Nature du cédant
    /// </summary>
    public enum CedantNature
    {
        /// <summary>
        /// A person is 0 and a company is 1; the explicit values keep that mapping.
        /// </summary>
        PersonnePhysique = 0,
        Societe = 1,
    }
}

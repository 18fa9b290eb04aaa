namespace Ralbenex.WinNotaires.PervalBien.Common.Interfaces
{
    /// <summary>
    /// Objet dont la validation peut être désactivée
    /// </summary>
    public interface IPervalValidable
    {
        /// <summary>
        /// Checks if the validation is disabled
        /// </summary>
        /// <returns></returns>
        bool IsValidationDisabled();
    }
}

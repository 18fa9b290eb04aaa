namespace Ralbenex.WinNotaires.Business.Adc
{
    /// <summary>
    /// Base commune à tous les DTO
    /// </summary>
    public abstract class BaseDTO
    {
        /// <summary>
        /// Nom
        /// </summary>
        public string Nom { get; set; }
    }
}

namespace Ralbenex.Notaires.RealSsl.WebServices
{
    /// <summary>
    /// Micen (electronic minute-book) service settings.
    /// </summary>
    public class MicenHelper
    {
        /// <summary>Environment of the Micen services that the calls reach.</summary>
        public enum Environnement
        {
            Production,
            Evaluation
        }
    }
}

using ZalsaRen.WinNotaires.Common.Teleactes;

namespace ZalsaRen.WinNotaires.Planete.Services
{
    /// <summary>
    /// What the Planète calls need that does not depend on the smart-card service.
    /// </summary>
    public static class HelperSansServiceCarteAPuce
    {
        /// <summary>
        /// The manufacturer id a message carries: the software and the version of the project it belongs to
        /// (for example "WINNOT_2009"), the software alone when the version is not known.
        /// </summary>
        public static string GetManufacturerID(VersionProjet version)
        {
            return version == VersionProjet.Indeterminee ? "WINNOT" : "WINNOT_" + version.ToString().ToUpperInvariant();
        }
    }
}

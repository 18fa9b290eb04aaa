namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    public static class VersionProjetExtensions
    {
        /// <summary>True for the 2008 schema of the registry (CH) and later ones.</summary>
        public static bool VersionCHEqualOrIsGreaterThan2008(this VersionProjet version)
        {
            return version >= VersionProjet.Version2008;
        }
    }
}

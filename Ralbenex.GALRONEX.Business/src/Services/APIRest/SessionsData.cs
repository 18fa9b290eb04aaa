using System.IO;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.APIRest
{
    /// <summary>
    /// The data kept locally for a user's MICEN sessions, one folder per environment and user.
    /// </summary>
    public static class SessionsData
    {
        private static string Dossier(Environnement environnement, string matricule)
            => System.IO.Path.Combine(RalbenexPath.CommonApplicationDataMicenServicesPath, "Sessions", environnement.ToString(), matricule ?? string.Empty);

        /// <summary>Removes the user's session data of the environment, if any.</summary>
        public static void Delete(Environnement environnement, string matricule)
        {
            if (string.IsNullOrWhiteSpace(matricule)) return;
            string path = Dossier(environnement, matricule);
            if (Directory.Exists(path)) Directory.Delete(path, true);
        }
    }
}

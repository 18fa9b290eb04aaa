/*
 * Deletes the local history of what was published to the MICEN, one folder per environment. Every
 * caller shares one lazily created instance.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.APIRest
{
    /// <summary>
    /// The history of what was published to the MICEN, kept locally per environment.
    /// </summary>
    public class PublicationService
    {
        /// <summary>
        /// Lazy's default thread-safe mode builds exactly one instance, on the first read of
        /// Instance, even when threads race.
        /// </summary>
        private static readonly Lazy<PublicationService> _instance = new Lazy<PublicationService>(() => new PublicationService());
        public static PublicationService Instance => _instance.Value;

        /// <summary>
        /// The private constructor leaves Instance as the only way to get an instance.
        /// </summary>
        private PublicationService() { }

        /// <summary>
        /// The path is CommonApplicationDataMicenServicesPath/Historique/&lt;environment name&gt;.
        /// </summary>
        private string HistoriquePath(Environnement environnement)
            => Path.Combine(RalbenexPath.CommonApplicationDataMicenServicesPath, "Historique", environnement.ToString());

        /// <summary>Empties the environment's history.</summary>
        public Task ClearHistoriqueAsync(Environnement environnement) => Task.Run(() =>
        {
            string path = HistoriquePath(environnement);
            // The recursive delete removes every file and subfolder. The Exists check makes
            // clearing an absent history do nothing, and any I/O error surfaces through the
            // returned task.
            if (Directory.Exists(path)) Directory.Delete(path, true);
        });
    }
}

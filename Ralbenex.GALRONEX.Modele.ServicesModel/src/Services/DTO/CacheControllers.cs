/*
 * Keeps local copies of Minutier responses as XML files under a Cache folder in the Micen services
 * temp path, with one subfolder and file name for each kind of data and key. Each subclass pairs a
 * constructor that finds the file with a static SetNewCache that stamps a fresh lifetime through
 * Nouveau: seven days for minutes and note copies, one day for directory lookups, twelve hours for
 * office metadata and rights, and thirty minutes for diagnostics. Opening an existing file through
 * a constructor sets DateCreation from the file's write time but leaves DateExpiration at
 * DateTime.MinValue, so IsValide stays false until an expiry is set.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DTO.CacheControllers
{
    /// <summary>
    /// Cache local d'une réponse du Minutier : un fichier (la réponse sérialisée) et sa période de validité.
    /// Enregistré avec la réponse ; relu par LoadFromCache.
    /// </summary>
    public abstract class CacheControllerBase
    {
        /// <summary>
        /// Computed on every read, so it follows any change to LocalTempMicenServicesPath.
        /// </summary>
        public static string DefaultCacheDirectory => Path.Combine(RalbenexPath.LocalTempMicenServicesPath, "Cache");

        /// <summary>
        /// This leaves FilePath null, and File.Exists(null) is false, so Exist returns false and
        /// Data returns null until FilePath is set.
        /// </summary>
        protected CacheControllerBase() { }

        protected CacheControllerBase(string dossier, string fichier)
        {
            // For example, MinuteCacheController(env, "123") gives <DefaultCacheDirectory>/<env
            // name>_123/Minute.xml, because an enum joined to a string uses its name.
            FilePath = Path.Combine(DefaultCacheDirectory, dossier, fichier + ".xml");
            // Runs on every construction, before anything reads or writes FilePath.
            FileUtil.TryToCreateFileDirectory(FilePath);
            // When the file is missing, DateCreation is MinValue, so IsAnterieure returns true for
            // any later date, for instance DateTime.Now.
            DateCreation = File.Exists(FilePath) ? File.GetLastWriteTime(FilePath) : DateTime.MinValue;
        }

        public string FilePath { get; set; }
        public DateTime DateCreation { get; set; }
        public DateTime DateExpiration { get; set; }

        /// <summary>
        /// Uses the local clock and a strict comparison, so the cache stops being valid at the
        /// exact expiry instant.
        /// </summary>
        [XmlIgnore]
        public bool IsValide => DateTime.Now < DateExpiration;

        /// <summary>Contenu du fichier de cache, null s'il n'existe pas.</summary>
        [XmlIgnore]
        public string Data => File.Exists(FilePath) ? File.ReadAllText(FilePath) : null;

        public bool Exist() => File.Exists(FilePath);

        /// <summary>Vrai si le cache a été fait avant la date donnée.</summary>
        public bool IsAnterieure(DateTime date) => DateCreation < date;

        /// <summary>
        /// Replaces any file-based DateCreation with the current time and does not write the file.
        /// A call at 10:00 with 30 minutes gives an expiry of 10:30. It returns the same instance
        /// typed as the subclass.
        /// </summary>
        protected static T Nouveau<T>(T cache, TimeSpan duree) where T : CacheControllerBase
        {
            cache.DateCreation = DateTime.Now;
            cache.DateExpiration = cache.DateCreation + duree;
            return cache;
        }
    }

    public class MinuteCacheController : CacheControllerBase
    {
        public MinuteCacheController() { }
        public MinuteCacheController(Environnement environnement, string chronoMicen) : base(environnement + "_" + chronoMicen, "Minute") { }
        public static MinuteCacheController SetNewCache(Environnement environnement, string chronoMicen)
            => Nouveau(new MinuteCacheController(environnement, chronoMicen), TimeSpan.FromDays(7));
    }

    public class CopieNoteCacheController : CacheControllerBase
    {
        public CopieNoteCacheController() { }
        /// <summary>
        /// A null index still builds a name, Note_.xml, because null joins as an empty string.
        /// </summary>
        public CopieNoteCacheController(Environnement environnement, string chronoMicen, string index) : base(environnement + "_" + chronoMicen, "Note_" + index) { }
        public static CopieNoteCacheController SetNewCache(Environnement environnement, string chronoMicen, string index)
            => Nouveau(new CopieNoteCacheController(environnement, chronoMicen, index), TimeSpan.FromDays(7));
    }

    public class AnnuaireOfficesCacheController : CacheControllerBase
    {
        public AnnuaireOfficesCacheController() { }
        /// <summary>
        /// Shares the Annuaire folder with AnnuaireOfficeInfosCacheController. Only the Offices_
        /// and OfficeInfos_ prefixes keep their files apart.
        /// </summary>
        public AnnuaireOfficesCacheController(string codePostalOuDepartement) : base("Annuaire", "Offices_" + codePostalOuDepartement) { }
        public static AnnuaireOfficesCacheController SetNewCache(string codePostalOuDepartement)
            => Nouveau(new AnnuaireOfficesCacheController(codePostalOuDepartement), TimeSpan.FromDays(1));
    }

    public class AnnuaireOfficeInfosCacheController : CacheControllerBase
    {
        public AnnuaireOfficeInfosCacheController() { }
        public AnnuaireOfficeInfosCacheController(string codePostalOuDepartement) : base("Annuaire", "OfficeInfos_" + codePostalOuDepartement) { }
        public static AnnuaireOfficeInfosCacheController SetNewCache(string codePostalOuDepartement)
            => Nouveau(new AnnuaireOfficeInfosCacheController(codePostalOuDepartement), TimeSpan.FromDays(1));
    }

    public class MetadonneesOfficeCacheController : CacheControllerBase
    {
        public MetadonneesOfficeCacheController() { }
        /// <summary>
        /// The environment is part of the file name inside a fixed folder here, while minute and
        /// note caches put it in the folder name.
        /// </summary>
        public MetadonneesOfficeCacheController(Environnement environnement, string crpcen) : base("Offices", environnement + "_" + crpcen) { }
        public static MetadonneesOfficeCacheController SetNewCache(Environnement environnement, string crpcen)
            => Nouveau(new MetadonneesOfficeCacheController(environnement, crpcen), TimeSpan.FromHours(12));
    }

    public class DroitsMicenCacheController : CacheControllerBase
    {
        public DroitsMicenCacheController() { }
        public DroitsMicenCacheController(Environnement environnement, string numeroDetenteur) : base("Droits", environnement + "_" + numeroDetenteur) { }
        public static DroitsMicenCacheController SetNewCache(Environnement environnement, string numeroDetenteur)
            => Nouveau(new DroitsMicenCacheController(environnement, numeroDetenteur), TimeSpan.FromHours(12));
    }

    public class DiagnostiqueCacheController : CacheControllerBase
    {
        public DiagnostiqueCacheController() { }
        /// <summary>
        /// Each environment and DiagnosticEtendue pair has its own file, which is the
        /// shortest-lived cache here.
        /// </summary>
        public DiagnostiqueCacheController(Environnement environnement, DiagnosticEtendue etendue) : base("Diagnostic", environnement + "_" + etendue) { }
        public static DiagnostiqueCacheController SetNewCache(Environnement environnement, DiagnosticEtendue etendue)
            => Nouveau(new DiagnostiqueCacheController(environnement, etendue), TimeSpan.FromMinutes(30));
    }
}

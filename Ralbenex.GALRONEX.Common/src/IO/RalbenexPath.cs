/*
 * Builds folder and file paths for the application's data, under the user's temp folder and under
 * the machine-wide CommonApplicationData folder. The temp paths all nest under LocalTempPath. The
 * MicenServices paths nest under CommonApplicationDataMicenServicesPath, and the support-box paths
 * nest further under its LocalDatabase folder. Properties are recomputed on each access. The
 * mock-server helpers go through CommonApplicationDataMockMicenServeur, so each call to them also
 * creates the per-chrono folder.
 */
using System;
using System.IO;

namespace Ralbenex.GALRONEX.Common.IO
{
    /// <summary>
    /// Paths under the user temp folder and under the machine-wide CommonApplicationData folder.
    /// The properties only build paths and do not create directories.
    /// </summary>
    public static class RalbenexPath
    {
        #region Dictionnaire des Traces

        public const string TracesDirName = "Traces";
        public const string WebRequestSerializerDirName = "WebRequestContent";

        #endregion

        #region Directories names
        private const string RalbenexInformatiqueDirName = "RALBENEX Informatique";
        private const string OsfDirName = "OSF";
        private const string NetshDirName = "Netsh.logs";
        private const string STUDirName = "STU";
        private const string ValidationLRADirName = "ValidationLRA";

        private static string RmnServicesDirName = "RmnServices";
        private static string MicenServicesDirName = "MicenServices";
        private static string OSFServicesDirName = "OSFServices";
        #endregion

        public static string LocalTempSTUPath => Path.Combine(LocalTempPath, STUDirName);
        public static string LocalTempNetshPath => Path.Combine(LocalTempPath, NetshDirName);
        public static string LocalTempOSFPath => Path.Combine(LocalTempPath, OsfDirName);
        /// <summary>
        /// Path.GetTempPath() is read on every access, so this follows the current process's temp
        /// folder.
        /// </summary>
        public static string LocalTempPath => Path.Combine(Path.GetTempPath(), RalbenexInformatiqueDirName);
        public static string LocalTempOSFServicesPath => Path.Combine(LocalTempPath, OSFServicesDirName);
        /// <summary>
        /// Nested one level deeper than the other temp folders: temp\RALBENEX
        /// Informatique\OSFServices\WebRequestContent.
        /// </summary>
        public static string LocalTempWebRequestSerializerPath => Path.Combine(LocalTempOSFServicesPath, WebRequestSerializerDirName);
        public static string LocalTempMicenServicesPath => Path.Combine(LocalTempPath, MicenServicesDirName);

        /// <summary>
        /// The inner Combine yields "RALBENEX Informatique\MicenServices", which is then placed
        /// under the machine-wide data folder.
        /// </summary>
        public static string CommonApplicationDataMicenServicesPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Path.Combine(RalbenexInformatiqueDirName, MicenServicesDirName));

        /// <summary>
        /// Unlike the properties, this creates the per-chrono folder on each call.
        /// </summary>
        public static string CommonApplicationDataMockMicenServeur(string chronoMicen)
        {
            var baseDir = Path.Combine(CommonApplicationDataMicenServicesPath, "MockMicenServeur");

            // If chronoMicen is a rooted path, Path.Combine drops baseDir and returns chronoMicen
            // as the folder.
            var path = Path.Combine(baseDir, chronoMicen);
            // The folder is created before the path is returned, so callers can write straight
            // into it.
            FileUtil.TryToCreateDirectory(path);
            return path;
        }

        public static string DemoMinute(string chronoMicen)
        {
            // Calling any of these Demo* helpers creates the chrono folder, even when the caller
            // only reads the file.
            var path = CommonApplicationDataMockMicenServeur(chronoMicen);
            return System.IO.Path.Combine(path, "Minute.b64");
        }

        public static string DemoAttestationSignature(string chronoMicen)
        {
            var path = CommonApplicationDataMockMicenServeur(chronoMicen);
            return System.IO.Path.Combine( path, "AttestationSignature.b64");
        }

        public static string DemoPreuveDepot(string chronoMicen)
        {
            var path = CommonApplicationDataMockMicenServeur(chronoMicen);
            return System.IO.Path.Combine(path, "PreuveDepot.b64");
        }

         public static string CommonApplicationDataLocalDatabasePath => Path.Combine(CommonApplicationDataMicenServicesPath, "LocalDatabase");

        // The support box: the chronos a user of an office keeps for the signing tool, one file each, and per
        // business code (CodeMetier) an index of them. logicielRang is the drafting software's rank ("03"...).
        public static string ChronosSupportBoxOsfBasePath(string logicielRang, string matricule, string office)
            => Path.Combine(CommonApplicationDataLocalDatabasePath, "SupportBox", logicielRang + "_" + matricule + "_" + office);
        /// <summary>
        /// For example, with logicielRang "03", matricule "M1" and office "O1", this gives
        /// LocalDatabase\SupportBox\03_M1_O1\Index.
        /// </summary>
        public static string ChronosSupportBoxOsfPath(string logicielRang, string matricule, string office)
            => Path.Combine(ChronosSupportBoxOsfBasePath(logicielRang, matricule, office), "Index");
        /// <summary>
        /// There is one index file per business code inside the Index folder, for example
        /// Chronos_&lt;codeMetier&gt;.json.
        /// </summary>
        public static string ChronosSupportBoxJSON(string logicielRang, string matricule, string office, string codeMetier)
            => Path.Combine(ChronosSupportBoxOsfPath(logicielRang, matricule, office), "Chronos_" + codeMetier + ".json");
        /// <summary>
        /// Each per-chrono file sits in the base folder beside Index, not inside it.
        /// </summary>
        public static string DummyChronoSupportBoxJSON(string logicielRang, string matricule, string office, string chrono)
            => Path.Combine(ChronosSupportBoxOsfBasePath(logicielRang, matricule, office), chrono + ".json");

        /// <summary>
        /// Unlike MicenServices, RmnServices sits directly under CommonApplicationData, without the
        /// "RALBENEX Informatique" level.
        /// </summary>
        public static string CommonApplicationDataRmnServicesPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), RmnServicesDirName);

    }

}

/*
 * Counts service calls per month in JSON files kept in a configured stats folder. The constructor
 * creates that folder, and SetServiceContext should be called before PingStat because the service
 * name is part of each file name. Each PingStat reads the current month's file, adds one to a
 * single counter and writes the whole file back, all under a lock that belongs to this instance.
 * If the write fails, it runs icacls on the folder and then retries the write once.
 */
using Microsoft.Extensions.Logging;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.LraInterfaces;
using System;
using System.Diagnostics;
using System.IO;
using System.Text.Json;

namespace BRINETRO.Interop.Stats
{
    public class StatsManager
    {
        private ILogger<StatsManager> _logger;
        private string _directory;
        private string _service;
        private JsonSerializerOptions _options = new JsonSerializerOptions() { WriteIndented = true };
        private object lockStat = new object();

        public StatsManager(ILoggerFactory factory, ApplicationConfiguration config)
        {
            _logger = factory.CreateLogger<StatsManager>();
            _directory = config.Stats;

            try
            {
                // A failure here is only logged, so construction still succeeds and the problem
                // shows up later as failed writes in PingStat.
                if (!Directory.Exists(_directory))
                    Directory.CreateDirectory(_directory);
            }
            catch(Exception ex)
            {
                _logger.LogError(ex, "Impossible de créer le dossier " + _directory);
            }
        }

        public void SetServiceContext(string svc)
        {
            // If this is never set, the file name begins with the underscore and new entries carry
            // a null Service.
            _service = svc;
        }

        public void PingStat(StatNature nature)
        {
            // DateTime.Today is the local date, reduced to the first of the month, so pings on the
            // 1st and the 17th land in the same yyyy-MM file.
            var now = DateTime.Today;
            var yearMonth = new DateTime(now.Year, now.Month, 1);
            var file = Path.Combine(_directory, _service + "_" + yearMonth.ToString("yyyy-MM") + ".json");

            lock (lockStat)
            {
                StatEntry stat = null;

                try
                {
                    // The length check keeps an empty file from reaching Deserialize, which would
                    // throw and make this ping be skipped instead of starting at zero.
                    if (File.Exists(file) && new FileInfo(file).Length > 0)
                        stat = JsonSerializer.Deserialize<StatEntry>(FileHelper.ReadAllText(file));
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Erreur à la lecture du fichier " + file);
                    return;
                }

                // A missing or empty file restarts the month at zero; an unreadable file skips
                // this ping so that month's counts are kept.
                if (stat == null)
                    stat = new StatEntry() { YearMonth = yearMonth, Service = _service };

                // A nature with no case here changes no counter, but the file is still rewritten.
                switch (nature)
                {
                    case StatNature.Create:
                        stat.CreateCalls++;
                        break;
                    case StatNature.Search:
                        stat.SearchCalls++;
                        break;
                    case StatNature.Download:
                        stat.DownloadCalls++;
                        break;
                    case StatNature.Upload:
                        stat.UploadCalls++;
                        break;
                    case StatNature.Details:
                        stat.DetailsCalls++;
                        break;
                    case StatNature.Edit:
                        stat.EditCalls++;
                        break;
                }

                try
                {
                    // The file is overwritten as indented JSON rather than appended to.
                    File.WriteAllText(file, JsonSerializer.Serialize(stat, _options));
                }
                catch (Exception) // peut être fonctionner après icacls
                {
                    // lance la commande icacls pour donner les droits de modification aux "Utilisateurs" du poste sur le dossier des statistiques
                    try
                    {
                        // Trailing separators are trimmed so a path such as a drive root does not
                        // end in a backslash before the closing quote, where Windows argument
                        // parsing would read it as an escaped quote.
                        var statsDirectory = Path.GetDirectoryName(Path.GetFullPath(file)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                        // Grants the local Users group (S-1-5-32-545) modify rights on the stats folder, inherited
                        // by files (OI) and subfolders (CI); the retry below depends on this
                        // finishing first.
                        using (var icacls = Process.Start("icacls", "\"" + statsDirectory + "\" /grant *S-1-5-32-545:(OI)(CI)M"))
                        {
                            // Process.Start may return null, so waiting only happens when a
                            // process object came back.
                            icacls?.WaitForExit();
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.LogWarning(e, "Erreur a l'exécution d'icacls");
                    }

                    try
                    {
                        // If the retry fails too, the error is only logged and this ping's
                        // increment is lost.
                        File.WriteAllText(file, JsonSerializer.Serialize(stat, _options));
                    }
                    catch (Exception exc)
                    {
                        _logger.LogError(exc, "Impossible d'écrire le fichier " + file);
                    }
                }
            }
        }
    }

    /// <summary>
    /// JSON shape of one month's file; properties are serialized under these exact names.
    /// </summary>
    public class StatEntry
    {
        public DateTime YearMonth { get; set; }
        public string Service { get; set; }
        public long SearchCalls { get; set; }
        public long DownloadCalls { get; set; }
        public long UploadCalls { get; set; }
        public long DetailsCalls { get; set; }
        public long CreateCalls { get; set; }
        public long EditCalls { get; set; }
    }

    public enum StatNature
    {
        Search,
        Download,
        Upload,
        Details,
        Create,
        Edit
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Trace = Ralbenex.GALRONEX.Modele.Evenements.Log.Trace;

namespace Ralbenex.GALRONEX.Business
{
    /// <summary>How a notified error ended the action: done, cancelled, or a warning.</summary>
    public enum FormLevels { Ok, Canceled, Warning }

    public enum MessagesNiveaux { Information, Alert, Erreur }

    /// <summary>
    /// The signing tool's context: its session journal (a text file in the local temp folder, deleted once the
    /// dossier is closed in the back office) and the errors notified during the session.
    /// </summary>
    public class Context
    {
        public const int LoggingLevelPublication = 1;

        public static Context Current { get; } = new Context();

        private readonly object _verrou = new object();

        public string FichierJournal { get; set; } = Path.Combine(RalbenexPath.LocalTempOSFPath, "Journal.txt");

        public MicensContext Micens { get; } = new MicensContext();

        public void OutputData(int niveau, string message)
        {
            lock (_verrou)
            {
                FileUtil.CreateDirectoryIfNotExist(Path.GetDirectoryName(FichierJournal));
                File.AppendAllText(FichierJournal, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{niveau}] {message}{Environment.NewLine}");
            }
        }

        public void SupprimeJournal()
        {
            lock (_verrou)
                FileUtil.DeleteFileIfExist(FichierJournal);
        }

        /// <summary>Records an error of the session (ERRORService), writes it in the journal and the trace.</summary>
        public void Notify(Exception exception, string message, Evenements evenement, FormLevels niveauFormulaire, MessagesNiveaux niveau, Erreurs erreur)
        {
            ERRORService.Instance.Add(OSFErreurArgs.OSFError(null, null, evenement, erreur, message, niveau != MessagesNiveaux.Information, exception));
            OutputData(LoggingLevelPublication, $"{niveau} {evenement} {erreur} ({niveauFormulaire}) : {message} {exception?.Message}");
            Trace.TraceException(exception, message);
        }
    }

    /// <summary>The errors met since the dossier was opened.</summary>
    public class ERRORService
    {
        public static ERRORService Instance { get; } = new ERRORService();

        private readonly List<OSFErreurArgs> _erreurs = new List<OSFErreurArgs>();

        public IReadOnlyList<OSFErreurArgs> Erreurs { get { lock (_erreurs) return _erreurs.ToList(); } }

        public void Add(OSFErreurArgs erreur) { lock (_erreurs) _erreurs.Add(erreur); }

        public void Clear() { lock (_erreurs) _erreurs.Clear(); }
    }

    /// <summary>Set while a dossier is being reloaded from the back office.</summary>
    public static class LogHelper
    {
        public static bool IsReload { get; set; }
    }

    /// <summary>
    /// A MICEN chrono "office chrono-deed number": ChronoOffice is the part before the last '-', and
    /// ChronoMicenTruncated the deed number without its leading zeros. A chrono without '-' is the office chrono alone.
    /// </summary>
    public class CleDossier
    {
        public CleDossier(string chronoMicen)
        {
            chronoMicen = chronoMicen ?? string.Empty;
            int i = chronoMicen.LastIndexOf('-');
            ChronoOffice = i < 0 ? chronoMicen : chronoMicen.Substring(0, i);
            string numero = i < 0 ? string.Empty : chronoMicen.Substring(i + 1).TrimStart('0');
            ChronoMicenTruncated = i < 0 ? chronoMicen : numero.Length == 0 ? "0" : numero;
        }

        public string ChronoOffice { get; }
        public string ChronoMicenTruncated { get; }
    }

    /// <summary>How the deed is signed: on paper or with the REAL key.</summary>
    public enum MethodeSignature { Aucune, Physique, Electronique }


    /// <summary>What the signed minute's archive holds.</summary>
    public enum EnumTypeActeZipFile { AUCUN, ZIP_MINUTE_SIGNE, ZIP_MINUTE_NON_SIGNE }

    /// <summary>A difference between the signed minute and the deed to sign (document, what differs).</summary>
    public class DiffInformation
    {
        public string Document { get; set; }
        public string Difference { get; set; }
    }

    public static class DiskHelper
    {
        /// <summary>Free bytes on the drive that holds the path.</summary>
        public static long GetAvailableSpace(string path)
            => new DriveInfo(Path.GetPathRoot(Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path))).AvailableFreeSpace;
    }
}

namespace Ralbenex.GALRONEX.Business
{
    using Newtonsoft.Json;
    using Ralbenex.GALRONEX.Services.APIRest.Service;
    using Ralbenex.GALRONEX.Services.DataContracts.Internal;

    /// <summary>Which back-office dossier to read.</summary>
    public class ObtenirDossierParametreCriteria
    {
        public ObtenirDossierParametreCriteria(ReferenceExterne reference) { Reference = reference; }

        public ReferenceExterne Reference { get; }
    }

    /// <summary>A back-office dossier: the simple copies its holder may get.</summary>
    public class DossierDTO
    {
        public string Reference { get; set; }
        public int CopiesSimples { get; set; }
    }

    /// <summary>The rights the back office keeps for the office's dossiers.</summary>
    public class MicensContext
    {
        public int GetDroitsCopiesSimples(DossierDTO dossier) => dossier?.CopiesSimples ?? 0;
    }

    /// <summary>The dossier's parameters kept in the back office (GET dossiers/{reference}).</summary>
    public partial class SaveListParameters
    {
        public const int NbCopiesSimplesParDefaut = 1;

        public async System.Threading.Tasks.Task<DossierDTO> ObtenirDossierDTO(ObtenirDossierParametreCriteria criteria)
        {
            using (var client = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                client.Headers["Accept"] = "application/json";
                string json = await client.DownloadStringTaskAsync(ParametresServeur.AdresseBase + "dossiers/" + Uri.EscapeDataString(criteria.Reference?.Reference ?? string.Empty));
                return JsonConvert.DeserializeObject<DossierDTO>(json);
            }
        }

        public int GetValeurDefautNbCopiesSimples() => NbCopiesSimplesParDefaut;
    }
}

namespace Ralbenex.GALRONEX.Business
{
    using Ralbenex.GALRONEX.Common.Extensions;

    public static class ContexteExtensions
    {
        /// <summary>Whole days from date to this one (0 the same day).</summary>
        public static int DifferenceJours(this DateTime jour, DateTime date) => (int)(jour.Date - date.Date).TotalDays;

        /// <summary>The event's title, as the dialogs show it (its description).</summary>
        public static string ToTitle(this Evenements evenement) => evenement.GetDescription();

        /// <summary>
        /// An error the tool can't go on after: it is traced and the action stops (the exception reaches the host,
        /// which closes the tool).
        /// </summary>
        public static void DisplayErrorAndQuit(this Erreurs erreur)
        {
            Trace.TraceError(erreur + " : " + erreur.GetDescription());
            throw new InvalidOperationException(erreur.GetDescription());
        }
    }
}

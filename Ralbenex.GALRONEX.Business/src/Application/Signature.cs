/*
 * Gathers helpers around signing a deed, most of them feeding the back office or the session
 * journal. LRA custom data is built from the user's parameters and then, optionally, from the copy
 * options. A signing session is posted as JSON to the back office under the dossier's office
 * chrono. The dossier URL is kept in a static property that the whole process shares. Usage
 * measures go through Context.Current's journal, and the history record goes into a local database
 * transaction that the caller supplies. Other parts check a REAL key against expected values,
 * classify document natures, parse habilitation codes and read the primary screen size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.LocalDatabase.Data;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.APIRest.Service;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.OpenTrust;

namespace Ralbenex.GALRONEX.Business
{
    /// <summary>The custom data sent with a document to the drafting software (LRA): the user's, then the copy's.</summary>
    public static class LRAHelper
    {
        public static CustomDataLRACollection CreateCustomDataLRA(UserParametres userParametres)
        {
            // A null userParametres or empty values add nothing, so the collection can come back
            // empty.
            var customData = new CustomDataLRACollection();
            if (!string.IsNullOrEmpty(userParametres?.Matricule)) customData.Add(new CustomDataLRA("Matricule", userParametres.Matricule));
            if (!string.IsNullOrEmpty(userParametres?.Office)) customData.Add(new CustomDataLRA("Office", userParametres.Office));
            return customData;
        }

        /// <summary>The user's data with the copy's options (nature, counts, recipient); custom tells whether there is any.</summary>
        public static CustomDataLRACollection ApplyChanges(UserParametres userParametres, out bool custom, OptionsGenerationCopie options = null)
        {
            // The user's entries come first, so Matricule and Office (when present) precede the
            // copy options.
            var customData = CreateCustomDataLRA(userParametres);
            if (options != null)
            {
                // Once options exist, all four fields are added even when a count is 0, so custom
                // is then true.
                customData.Add(new CustomDataLRA("NatureDocument", options.NatureDocument.ToString()));
                customData.Add(new CustomDataLRA("NbCopiesSimple", options.NbCopiesSimple.ToString()));
                customData.Add(new CustomDataLRA("NbCopiesAuthentique", options.NbCopiesAuthentique.ToString()));
                customData.Add(new CustomDataLRA("NbCopiesExecutoire", options.NbCopiesExecutoire.ToString()));
                // The recipient is the only optional option; it is skipped when null or empty.
                if (!string.IsNullOrEmpty(options.DestinataireCopieExecutoire))
                    customData.Add(new CustomDataLRA("DestinataireCopieExecutoire", options.DestinataireCopieExecutoire));
            }
            // With no Matricule, no Office and no options, nothing is added and custom is false.
            custom = customData.Items.Count > 0;
            return customData;
        }
    }

    /// <summary>The back office's address of the dossier the deed belongs to.</summary>
    public static class MicenHelper
    {
        /// <summary>
        /// Stays null until SetMicenUrl runs; its value is shared by every caller in the process.
        /// </summary>
        public static string MicenUrl { get; private set; }

        /// <summary>
        /// The reference is percent-escaped, so a reference containing '/' becomes one path segment
        /// with %2F; a null referente yields the base address plus "dossiers/" alone.
        /// </summary>
        public static void SetMicenUrl(Referente referente)
            => MicenUrl = ParametresServeur.AdresseBase + "dossiers/" + Uri.EscapeDataString(referente?.ReferenceExterne?.Reference ?? string.Empty);
    }

    /// <summary>The usage measures (copies produced) written to the session journal.</summary>
    public class MesureManager
    {
        /// <summary>
        /// One shared instance; measures carry no state of their own.
        /// </summary>
        public static MesureManager Instance { get; } = new MesureManager();

        public Task SendCopieSimple(OSFModel osfModel)
        {
            // A null model or missing options still write a line, with blank chronos and a count
            // of 0.
            Context.Current.OutputData(Context.LoggingLevelPublication,
                $"Mesure : copie simple, dossier {osfModel?.ChronoOffice} / {osfModel?.ChronoMicen}, {osfModel?.DossierMicen?.GenerationCopieArgs?.OptionsGenerationCopie?.NbCopiesSimple ?? 0} copie(s)");
            // The write is synchronous; the returned task is already complete.
            return Task.CompletedTask;
        }
    }

    /// <summary>A dossier's status in the drafting software.</summary>
    public enum DossierMicenEnum
    {
        /// <summary>
        /// The attribute strings are the values the drafting software uses; GetString reads them
        /// back.
        /// </summary>
        [DossierMicenAssigned("ASIGNER")] ASigner,
        [DossierMicenAssigned("DETRUIT")] Detruit
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class DossierMicenAssignedAttribute : Attribute
    {
        public DossierMicenAssignedAttribute(string valeur) { Valeur = valeur; }

        public string Valeur { get; }

        /// <summary>
        /// Finds the enum field by name, then reads its attribute; both current members carry one,
        /// so ASigner gives "ASIGNER".
        /// </summary>
        public static string GetString(DossierMicenEnum statut)
            => typeof(DossierMicenEnum).GetField(statut.ToString()).GetCustomAttribute<DossierMicenAssignedAttribute>().Valeur;
    }

    /// <summary>The history of a dossier kept in the local database when it is closed.</summary>
    public class HistoriqueManager
    {
        private readonly OSFModel _osfModel;

        /// <summary>
        /// Keeps the model itself, so Save reflects its state at the time Save is called.
        /// </summary>
        public HistoriqueManager(OSFModel osfModel) { _osfModel = osfModel; }

        public void Save(LocalDatabaseTransaction context)
        {
            // A dossier without a MICEN part still saves, with TypeProjet null.
            var dossier = _osfModel.DossierMicen;
            // Records are keyed by office chrono, or "sans-chrono" when it is missing; the closing
            // date is local time at save.
            context.Enregistrer("Historique", _osfModel.ChronoOffice ?? "sans-chrono", new
            {
                ChronoOffice = _osfModel.ChronoOffice,
                ChronoMicen = _osfModel.ChronoMicen,
                TypeProjet = dossier?.TypeProjet.ToString(),
                SeanceLectureTerminee = _osfModel.SeanceLectureTerminee,
                DateFermeture = DateTime.Now
            });
        }
    }

    /// <summary>The reading of the REAL key with what a step expects of it (RelireCleAttendueViewModel).</summary>
    public static class CleRealManagerExtensions
    {
        public static bool LireCleReal(this CleRealManager cle, bool forceRelecture, string crpcenAttendu, string numeroCleAttendue, string denominationAttendue,
                                       UseImageSignature partieSigneAvecCleReal, bool verifieCertificat, bool cleNotaireExpected, out string descriptionEchec)
        {
            // The key is read only when a reread is forced or no key is present; the signature
            // image is requested unless the policy is Jamais.
            if (forceRelecture || !cle.CleRealPresente)
                cle.LireCleReal(partieSigneAvecCleReal != UseImageSignature.Jamais, verifieCertificat);
            // Checks run in order and the first failure sets the message; an empty expected value
            // skips its check. CRPCEN and key number must match exactly, while the name ignores
            // case.
            descriptionEchec = null;
            if (!cle.CleRealPresente)
                descriptionEchec = "La clé REAL n'a pas pu être lue. " + cle.LastErreur;
            else if (!string.IsNullOrEmpty(crpcenAttendu) && cle.Crpcen != crpcenAttendu)
                descriptionEchec = $"La clé REAL lue est celle de l'office {cle.Crpcen} ; celle de l'office {crpcenAttendu} est attendue.";
            else if (!string.IsNullOrEmpty(numeroCleAttendue) && cle.NumeroDetenteur != numeroCleAttendue)
                descriptionEchec = $"La clé REAL n° {numeroCleAttendue} est attendue.";
            else if (!string.IsNullOrEmpty(denominationAttendue) && !string.Equals(cle.NomDetenteur, denominationAttendue, StringComparison.OrdinalIgnoreCase))
                descriptionEchec = $"La clé REAL de {denominationAttendue} est attendue.";
            else if (cleNotaireExpected && cle.RoleDetenteur != CleRealRole.Notaire)
                descriptionEchec = "La clé REAL d'un notaire est attendue.";
            // True only when every applied check passed, in which case descriptionEchec stays
            // null.
            return descriptionEchec == null;
        }
    }

    public static class NatureDocumentExtensions
    {
        /// <summary>
        /// Six natures count as simple copies, including both scanned-annex kinds.
        /// </summary>
        public static bool IsCopieSimple(this NatureDocument nature)
            => nature == NatureDocument.CopieSimplePersonnalisee || nature == NatureDocument.CopieSimpleIntegraleComplete || nature == NatureDocument.CopieSimpleIntegraleSansAnnexe
               || nature == NatureDocument.CopieSimpleAvantDepotMicen || nature == NatureDocument.AvecAnnexeScannee || nature == NatureDocument.SansAnnexeScannee;

        /// <summary>
        /// Paper and dematerialised authentic copies both count; only the paper enforceable copy
        /// counts as executory.
        /// </summary>
        public static bool IsCopieAuthentique(this NatureDocument nature)
            => nature == NatureDocument.CopieAuthentiquePapier || nature == NatureDocument.CopieAuthentiqueDematerialisee;

        public static bool IsCopieExecutoire(this NatureDocument nature) => nature == NatureDocument.CopieExecutoirePapier;
    }

    public enum SignatureModes { LecteurElectornique }

    public enum SignatureAction { ActeModifie }

    /// <summary>A signing session with the REAL key as the back office records it for a dossier: the copies it gives.</summary>
    public class SignatureSeanceRealDTO
    {
        public SignatureSeanceRealDTO() { }

        /// <summary>
        /// Fills only method, mode, key and action; references stay null and copy counts 0 until
        /// set.
        /// </summary>
        public SignatureSeanceRealDTO(string methode, SignatureModes mode, string cle, SignatureAction action)
        {
            Methode = methode;
            Mode = mode;
            Cle = cle;
            Action = action;
        }

        public string Methode { get; set; }
        public SignatureModes Mode { get; set; }
        public string Cle { get; set; }
        public SignatureAction Action { get; set; }
        public string ReferenceActe { get; set; }
        public string ReferenceCopie { get; set; }
        public int CopiesSimple { get; set; }
        public int CopiesAuthentiques { get; set; }
        public int CopiesExecutoires { get; set; }
        public string DestinataireExecutoire { get; set; }
    }

    public class SignatureSeanceRealCriteria
    {
        public SignatureSeanceRealCriteria(DossierMicenKeyParametres key, SignatureSeanceRealDTO seance)
        {
            Key = key;
            Seance = seance;
        }

        public DossierMicenKeyParametres Key { get; }
        public SignatureSeanceRealDTO Seance { get; }
    }

    public partial class SaveListParameters
    {
        /// <summary>Records the deed to sign's change and the copies it gives in the back office's dossier.</summary>
        public async Task DeposerDossierMicen(DossierMicenKeyParametres key, SignatureSeanceRealDTO seance, ProgressionViewModel progression)
        {
            // Progression is optional; a null one skips the message.
            progression?.Notify("Enregistrement de la modification de l'acte à signer...");
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // The body is the session serialised by Newtonsoft with default settings, so Mode
                // and Action are sent as numbers.
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                try
                {
                    // UploadStringTaskAsync sends a POST by default, to dossiers/{escaped office
                    // chrono}/seances-real; a null chrono posts to "dossiers//seances-real".
                    await client.UploadStringTaskAsync(ParametresServeur.AdresseBase + "dossiers/" + Uri.EscapeDataString(key.ChronoOffice ?? string.Empty) + "/seances-real",
                                                       JsonConvert.SerializeObject(seance));
                }
                catch (WebException ex) when (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.NameResolutionFailure)
                {
                    // Only connection and name-resolution failures become the no-internet
                    // exception; HTTP error replies and other WebExceptions propagate as they are.
                    throw new Services.ViewModel.OsfWebServiceNoInternetException(ex.Message);
                }
            }
        }
    }

    /// <summary>The collaborators of the office on the dossier; the notaries get the habilitation of the remote session.</summary>
    public class CollaborateursModel
    {
        /// <summary>
        /// The list starts empty and cannot be replaced, only filled.
        /// </summary>
        public List<CollaborateurModel> CollaborateurNotaire { get; } = new List<CollaborateurModel>();
    }

    public class CollaborateurModel
    {
        public CollaborateurCivil CivilBoth { get; } = new CollaborateurCivil();
    }

    public class CollaborateurCivil
    {
        public MinutierInformation MinutierInformation { get; } = new MinutierInformation();
    }

    public class MinutierInformation
    {
        public TypeHabilitation Habilitation { get; set; }
    }

    /// <summary>
    /// Aucune is the default value, 0, of a fresh MinutierInformation.
    /// </summary>
    public enum TypeHabilitation { Aucune, Notaire, Clerc }

    /// <summary>
    /// Parsing ignores case and surrounding spaces, so " Notaire " gives Notaire and null gives
    /// Aucune; numeric text also parses, e.g. "2" gives Clerc.
    /// </summary>
    public static class CollaborateurExtension
    {
        /// <summary>The habilitation a remote session's metadata names ("notaire", "clerc"); Aucune for any other code.</summary>
        public static TypeHabilitation GetEnumHabilitation(string code)
            => Enum.TryParse(code?.Trim(), true, out TypeHabilitation habilitation) ? habilitation : TypeHabilitation.Aucune;
    }
}

namespace System.Windows
{
    /// <summary>
    /// Stand-in for WPF's SystemParameters (PresentationFramework, absent under Mono): the primary screen's size,
    /// which the back office's requests carry.
    /// </summary>
    internal static class SystemParameters
    {
        /// <summary>
        /// Sizes are the primary screen's bounds in pixels; both read 0 when no screen is found.
        /// </summary>
        public static double PrimaryScreenWidth => Ecran().Width;
        public static double PrimaryScreenHeight => Ecran().Height;

        private static System.Drawing.Rectangle Ecran()
        {
            // Any exception, such as having no display, yields an empty rectangle instead of
            // failing the caller.
            try { return System.Windows.Forms.Screen.PrimaryScreen?.Bounds ?? System.Drawing.Rectangle.Empty; }
            catch (Exception) { return System.Drawing.Rectangle.Empty; }
        }
    }
}

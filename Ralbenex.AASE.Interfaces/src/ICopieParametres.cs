/*
 * Declares the settable properties a copy-parameters object exposes: where the minute comes from
 * and is stored, the target environment, and a string path for each PDF and XML output, with no
 * behavior of its own.
 */
namespace Ralbenex.AASE.Interfaces
{
    /// <summary>
    /// Contient les chemins du répertoire des éléments utiles au protocole de signature.
    /// </summary>
    public interface ICopieParametres
    {
        string LocalNotesPath { get; set; }
        Enumerations.SourceMinute SourceMinute { get; set; }
        Enumerations.LieuStockage LieuStockageMinute { get; set; }
        string ChronoMicen { get; set; }
        string MinutePdfSaveAsPath { get; set; }
        string FluxMinuteSaveAsPath { get; set; }
        /// <summary>
        /// Kept apart from FluxMinuteSaveAsPath, so an implementation can carry a local path and a
        /// save-as path for the same flow.
        /// </summary>
        string FluxMinuteLocalPath { get; set; }
        string CopieAuthentiquePdfSaveAsPath { get; set; }
        string CopieExecutoirePdfSaveAsPath { get; set; }
        string FluxMentionAuthentiqueXmlSaveAsPath { get; set; }
        string FluxMentionExecutoireXmlSaveAsPath { get; set; }
        string MentionConformiteExecutoireXmlSaveAsPath { get; set; }
        string Footer { get; set; }
        Enumerations.Environnement Environnement { get; set; }
    }
}

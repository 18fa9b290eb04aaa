/*
 * Names the subfolders used under the local work and temporary folders: LocalPathes joins Flux,
 * Divers, Traces and the two extraction names to its TempPath, and UserPathes joins Outputs to its
 * own folder.
 */
namespace Ralbenex.GALRONEX.Modele.CommonModel.Dossiers
{
    public class DirectoryNames
    {
        public const string WCFReponses = "WCFReponses";
        public const string WCFParameters = "WCFParameters";
        public const string UpdatesFromLRA = "UpdatesFromLRA";
        public const string Outputs = "Outputs";
        public const string ExtractionDocumentsOriginaux = "DocumentsOriginaux";
        public const string ExtractionDocumentsDraft = "DocumentsDrafts";
        public const string Flux = "Flux";
        public const string Divers = "Divers";
        public const string Traces = "Traces";

    }
}

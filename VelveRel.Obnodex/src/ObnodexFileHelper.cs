/*
 * Builds file system paths for case documents from two configured roots, PathCourriers and
 * PathActes, with one subfolder per case id; no method here checks or creates anything on disk.
 */
using System.IO;

namespace VelveRel.Obnodex
{
    public class ObnodexFileHelper
    {
        ObnodexConfig Configuration { get; }

        public ObnodexFileHelper(ObnodexConfig configuration)
        {
            Configuration = configuration;
        }

        private string FolderPathCourrier(int iddossier)
        {
            return Path.Combine(Configuration.PathCourriers, iddossier.ToString());
        }
        private string FolderPathActe(int iddossier)
        {
            return Path.Combine(Configuration.PathActes, iddossier.ToString());
        }

        public string DocumentPath(int iddossier, string nomFichier)
        {
            return Path.Combine(FolderPathCourrier(iddossier), nomFichier);
        }

        public string CourrierPath(int iddossier, int? idclient, string nomFichier)
        {
            // A missing client id gives a folder literally named "null", e.g. case 12 and file
            // "a.pdf" give PathCourriers/12/null/a.pdf.
            return Path.Combine(FolderPathCourrier(iddossier), (idclient.HasValue ? idclient.Value.ToString() : "null"), nomFichier);
        }
        public string CourrierPath(int iddossier, string nomFichier)
        {
            return Path.Combine(FolderPathCourrier(iddossier), nomFichier);
        }

        public string PieceJointePath(int iddossier, int idMessage)
        {
            return Path.Combine(FolderPathActe(iddossier), idMessage.ToString());
        }

        public string SousProduitPath(int iddossier, int idActe, string spansp)
        {
            // The sous-produit file always gets a ".doc" extension appended to spansp.
            return Path.Combine(FolderPathActe(iddossier), idActe.ToString(), spansp + ".doc");
        }

        public string JustificatifsLRE(int iddossier)
        {
            return Path.Combine(FolderPathActe(iddossier), "TeleActe", "JustificatifsLRE");
        }

        public string AnnexesAAE()
        {
            // Points to a folder beside the PathActes root; the ".." segment is kept in the
            // returned string, not resolved.
            return Path.Combine(Configuration.PathActes, "..", "DocAnnexes_Aase");
        }

        public string Annexes()
        {
            return Path.Combine(Configuration.PathActes, "..", "annexes");
        }
    }
}

using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Interfaces.Flux;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Flux.Modele
{
    public class DocumentFlux
    {
        /// <summary>
        /// Kept private so every instance is built with all of its fields set.
        /// </summary>
        private DocumentFlux() { }

        public DocumentFlux(string keyDocument, DocumentType documentType, string cheminFichier, MetadonneesDocument metadonnees, IDonneesTechniquesBase donneesTechniques)
        {
            DocumentType = documentType;
            CheminFichier = cheminFichier;
            Metadonnees = metadonnees;
            KeyDocument = keyDocument;
            DonneesTechniques = donneesTechniques;
        }

        /// <summary>
        /// Backs up any file already at the target path, decodes the bytes there, then hands both
        /// paths to the clean-up step, which removes backups and temporary files.
        /// </summary>
        public static void Extraire(byte[] byteArrayValue, string fileOriginalPath)
        {
            // sauvegarde de l'éventuel fichier du même nom ?
            string backupFilePath = FileUtil.BackupFile(fileOriginalPath);
            // écriture du fichier
            Base64Helper.DecodeCorpsDocument(byteArrayValue, fileOriginalPath);
            // on supprime le cas échéant les fichiers de backup précédent, et on efface le fichier de backup si c'est une reprise
            // on supprime aussi les fichiers temporaires créés en cas de soucis d'écriture du fichier de sortie
            FileUtil.OptimiserDiskSpace(fileOriginalPath, backupFilePath);
        }

        /// <summary>
        /// Same backup, write and clean-up sequence as Extraire, but it decodes from a base64 file
        /// and reports progress.
        /// </summary>
        public static void ExtraireAnnexeActe(string inFileb64, string fileOriginalPath, ProgressionViewModel progression)
        {
            // sauvegarde de l'éventuel fichier du même nom ?
            string backupFilePath = FileUtil.BackupFile(fileOriginalPath);
            // écriture du fichier
            Base64Helper.DecodeFromFile(inFileb64, fileOriginalPath, progression);
            // on supprime le cas échéant les fichiers de backup précédent, et on efface le fichier de backup si c'est une reprise
            // on supprime aussi les fichiers temporaires créés en cas de soucis d'écriture du fichier de sortie
            FileUtil.OptimiserDiskSpace(fileOriginalPath, backupFilePath);
        }

        public string KeyDocument { get; private set; }
        /// <summary>
        /// Read-only after construction; unlike the other properties, it has no private setter.
        /// </summary>
        public IDonneesTechniquesBase DonneesTechniques { get; }
        public DocumentType DocumentType { get; private set; }
        public string CheminFichier { get; private set; }
        public MetadonneesDocument Metadonnees { get; private set; }

    }
}

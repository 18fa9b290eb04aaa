namespace VelveRel.Inot.InotConfiguration
{
/// <summary>
    /// cette classe permet de gérer les différentes clés de l'application
    /// </summary>
    public class AliasKey
    {
        /// <summary>
        /// The key is readonly and only the private constructor assigns it, so an instance's Key
        /// never changes after it is built. The constants below are compile-time constants, so
        /// their values are copied into every assembly that uses them. Changing a value changes the
        /// key that lookups use, and assemblies built against the old value keep the old string
        /// until they are recompiled. The values must stay distinct from one another, because each
        /// one names a separate folder or executable. DS, DP and DIV name executables rather than
        /// directories.
        /// </summary>
        private readonly string key;

        #region Constantes relatives aux répertoires de l'application

        /// <summary>
        /// valeur de la clé du répertoire CyteNor
        /// </summary>
        public const string CytenorDirectoryPath = "Cytenor";

        /// <summary>
        /// valeur de la clé du répertoire Gupta
        /// </summary>
        public const string GuptaDirectoryPath = "Gupta";

        /// <summary>
        /// valeur de la clé du répertoire VB32
        /// </summary>
        public const string Vb32DirectoryPath = "Vb32";
        /// <summary>
        /// valeur de la clé du répertoire Immeubles
        /// </summary>
        public const string ImmeublesDirectoryPath = "Immeubles";

        /// <summary>
        /// valeur de la clé du répertoire Bible
        /// </summary>
        public const string BibleDirectoryPath = "Bible";

        /// <summary>
        /// valeur de la clé du répertoire Utilisat
        /// </summary>
        public const string UtilisatDirectoryPath = "Utilisat";

        /// <summary>
        /// valeur de la clé du répertoire Models
        /// </summary>
        public const string ModelsDirectoryPath = "Models";

        /// <summary>
        /// valeur de la clé du répertoire Gupdate
        /// </summary>
        public const string GupdateDirectoryPath = "Gupdate";

        /// <summary>
        /// Key of the Imprime path
        /// </summary>
        public const string ImprimesDirectoryPath = "Imprimes";

        /// <summary>
        /// Key of the Successor Declaration path
        /// </summary>
        public const string DeclarationSuccessionExecutablePath = "DS";

        /// <summary>
        /// Key of the Shared Donation path
        /// </summary>
        public const string DonationPartageExecutablePath = "DP";

        /// <summary>
        /// Key of the Divorce path
        /// </summary>
        public const string DivorceExecutablePath = "DIV";

        /// <summary>
        /// Key of the FolderDeedBackupCopyDirectoryPath path
        /// </summary>
        public const string FolderDeedBackupCopyDirectoryPath = "FolderDeedBackupCopy";

        /// <summary>
        /// Key of the Mentions path
        /// </summary>
        public const string MentionsDirectoryPath = "Mentions";

        /// <summary>
        /// Key of the DeedBackupCopyDirectoryPath path
        /// </summary>
        public const string DeedBackupCopyDirectoryPath = "DeedBackupCopy";

        /// <summary>
        /// Key of the Documents path
        /// </summary>
        public const string DocumentsDirectoryPath = "Documents";

        /// <summary>
        /// Key of the Matrix path
        /// </summary>
        public const string MatricesDirectoryPath = "Matrices";

        /// <summary>
        /// Key of the Fax path
        /// </summary>
        public const string Fax = "Fax";

        /// <summary>
        /// Key of the Scan path
        /// </summary>
        public const string ScanDirectoryPath = "Scan";

        /// <summary>
        /// Key of the ScanArchivage path
        /// </summary>
        public const string ScanArchivageDirectoryPath = "ScanArchivage";

        /// <summary>
        /// Key of the ScanClient path
        /// </summary>
        public const string ScanClientDirectoryPath = "ScanClient";

        /// <summary>
        /// Key of the ScanTestament path
        /// </summary>
        public const string ScanTestamentDirectoryPath = "ScanTestament";

        /// <summary>
        /// Key of the GEDFolderAttachments path
        /// </summary>
        public const string GEDFolderAttachmentsDirectoryPath = "GEDFolderAttachments";

        /// <summary>
        /// Key of the GEDCustomerAttachments path
        /// </summary>
        public const string GEDCustomerAttachmentsDirectoryPath = "GEDCustomerAttachments";

        /// <summary>
        /// Key of the GEDBuildingAttachments path
        /// </summary>
        public const string GEDBuildingAttachmentsDirectoryPath = "GEDBuildingAttachments";

        /// <summary>
        /// Key of the GEDWillAttachments path
        /// </summary>
        public const string GEDWillAttachmentsDirectoryPath = "GEDWillAttachments";

        #endregion Constantes relatives aux répertoires de l'application

        #region Gestion des clés

        /// <summary>
        /// permet d'accéder à la clé de l'application
        /// </summary>
        public string Key { get { return this.key; } }

        /// <summary>
        /// constructeur de la classe AliasKey
        /// </summary>
        private AliasKey(string key)
        {
            // The constructor is private, so an AliasKey can only be created from inside this
            // class. The value is stored without any check, so a null or empty string is kept as
            // it is and Key returns it unchanged.
            this.key = key;
        }
        #endregion Gestion des clés
    }
}

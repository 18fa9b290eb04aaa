/*
 * Defines the on-disk folder layout of the AASE editor and creates it. The static constructor
 * fixes the base paths: a server folder under ParametresIni.RepertoireDesDonnees, a workstation
 * folder next to the ini file, and the paths of the signature executables. The nested structs
 * Projet, DepotActeMicen and SignActeMicen derive their stage folders from those bases in their
 * own static constructors, which run the first time one of their fields is read.
 * CreatePathEditeurIfNotExist makes the folders, and CleanDirectory empties a tree and then calls
 * it to rebuild whatever was removed.
 */
using System;
using System.IO;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.AAE.Services;
using static Ralbenex.AASE.Interfaces.Enumerations;

namespace Ralbenex.WinNotaires.AASE.Common
{
    public class PathEditeurAase
    {
        /// <summary>
        /// Shared base on the data folder. DeposActe, data\projet, Documents, NotesMicen and
        /// ScannedDocuments all hang under it.
        /// </summary>
        public static readonly string PathEditeurServeur;
        /// <summary>
        /// Workstation base; of the nested structs, only SignActeMicen builds on it.
        /// </summary>
        public static readonly string PathEditeurPoste;

        public static readonly string PathWinNotDocuments;
        public static readonly string PathNotesMicen;
        public static readonly string PathScannedDocuments;

        public static readonly string FileNameHistorique;
        public static readonly string FileNameFluxMinuteOsf;

        public static readonly string PathOSFExeV3;
        public static readonly string PathOSFExeV4;

        static PathEditeurAase()
        {
            PathEditeurServeur = Path.Combine(ParametresIni.RepertoireDesDonnees, "EditeurAASE");
            // This value is overwritten by the later assignment from the ini folder, so that one
            // is in effect. This line still needs the current directory to have a parent, because
            // GetParent returns null at a drive root.
            PathEditeurPoste = Path.Combine(Directory.GetParent(Environment.CurrentDirectory).FullName, "EditeurAASE");
            PathWinNotDocuments = Path.Combine(PathEditeurServeur, "Documents");
            PathNotesMicen = Path.Combine(PathEditeurServeur, "NotesMicen");
            PathScannedDocuments = Path.Combine(PathEditeurServeur, "ScannedDocuments");

            FileNameHistorique = "Event.xml";
            FileNameFluxMinuteOsf = "Flux.xml";

            // The workstation folder and both Assemblies\OSF executables are resolved relative to
            // the folder that contains the ini file.
            var xWinIniPath = Path.GetDirectoryName(ParametresIni.WinIni);
            PathEditeurPoste = Path.Combine(xWinIniPath, "EditeurAASE");
            // One signature UI executable per OSF version. Nothing here checks that either file
            // exists.
            PathOSFExeV3 = Path.Combine(xWinIniPath, @"Assemblies\OSF\Ralbenex.AASE.SignatureUI.exe");
            PathOSFExeV4 = Path.Combine(xWinIniPath, @"Assemblies\OSF\Ralbenex.GALRONEX.SignatureUI.exe");
        }

        /// <summary>
        /// Creates each editor folder in the order listed. Reading the struct fields triggers their
        /// static constructors, including the OSF mode check in DepotActeMicen.
        /// </summary>
        public static void CreatePathEditeurIfNotExist()
        {
            Util.CreateDirectoryIfNotExist(PathEditeurServeur);
            Util.CreateDirectoryIfNotExist(PathEditeurPoste);

            if (Utils.ModeCommunicationOSF() == ModeCommunicationOSF.TSE)
            {
                // Checked first so that TSE mode without this ini setting stops with a readable
                // message before the folder is created.
                if (string.IsNullOrEmpty(ParametresIni.LinkOSF_SitesAnnexes_Recupere))
                    throw new ApplicationException("Le paramètre LinkOSF_SitesAnnexes_Recupere n'est pas défini dans le fichier .ini");

                Util.CreateDirectoryIfNotExist(ParametresIni.LinkOSF_SitesAnnexes_Recupere);
            }
            
            // For Projet, only data and projet\acte are made here. This method does not create
            // projet\mention, NotesMicen, 9_Signature_OK_Preuves, the TSE error folders or the
            // annexe folders.
            Util.CreateDirectoryIfNotExist(Projet.PathData);
            Util.CreateDirectoryIfNotExist(Projet.PathProjetActe);

            // The SignActe stages go under the workstation base, while the DeposActe stages below
            // go under the server base.
            Util.CreateDirectoryIfNotExist(SignActeMicen.PathASigner);
            Util.CreateDirectoryIfNotExist(SignActeMicen.PathErreurConformite);
            Util.CreateDirectoryIfNotExist(SignActeMicen.PathErreurSignature);
            Util.CreateDirectoryIfNotExist(SignActeMicen.PathPrevalidation);
            Util.CreateDirectoryIfNotExist(SignActeMicen.PathOKPrevalider);
            Util.CreateDirectoryIfNotExist(SignActeMicen.PathMiseEnCacheIn);

            Util.CreateDirectoryIfNotExist(DepotActeMicen.PathSignerADeposer);
            Util.CreateDirectoryIfNotExist(DepotActeMicen.PathErreurDepot);
            Util.CreateDirectoryIfNotExist(DepotActeMicen.PathDepotOkPreuve);
            Util.CreateDirectoryIfNotExist(DepotActeMicen.PathOkCopie);
            Util.CreateDirectoryIfNotExist(DepotActeMicen.PathRetention);

            Util.CreateDirectoryIfNotExist(PathWinNotDocuments);
            Util.CreateDirectoryIfNotExist(PathScannedDocuments);

            // The indentation does not mirror the tree: Partage sits directly under Micen, and
            // SelecteurDeDocuments sits under Interne. Each parent is still created before its
            // children.
            Util.CreateDirectoryIfNotExist(Constantes.MicenTempPath);
                Util.CreateDirectoryIfNotExist(Constantes.InternalMicenTempPath);
                    Util.CreateDirectoryIfNotExist(Constantes.PartageMicenTempPath);
                        Util.CreateDirectoryIfNotExist(Constantes.SelecteurDeDocuments);
                    Util.CreateDirectoryIfNotExist(Constantes.AnnexesTempPath);
                    Util.CreateDirectoryIfNotExist(Constantes.PDFNetTempPath);
                    Util.CreateDirectoryIfNotExist(Constantes.ActeTempPath);
                    Util.CreateDirectoryIfNotExist(Constantes.CopieSimpleTempPath);
                    Util.CreateDirectoryIfNotExist(Constantes.ValidationTempPath);
                    Util.CreateDirectoryIfNotExist(Constantes.ViewerW8TempPath);
                    Util.CreateDirectoryIfNotExist(Constantes.ReponseMicenTempPath);
                    Util.CreateDirectoryIfNotExist(Constantes.AsposeTempPath);
                    Util.CreateDirectoryIfNotExist(Constantes.GedTempPath);
                    // In TSE mode this is the ini folder already created above. Otherwise it is
                    // Micen\Partage\TransfertOSF.
                    Util.CreateDirectoryIfNotExist(Constantes.TransfertOSFPath);
                    Util.CreateDirectoryIfNotExist(Constantes.TransfertOSFPreuveDepotNotePath);
                    Util.CreateDirectoryIfNotExist(Constantes.TransfertOSFPreuveDepotPath);
                    Util.CreateDirectoryIfNotExist(Constantes.TransfertOSFPreuveSignatureNotePath);
                    Util.CreateDirectoryIfNotExist(Constantes.TransfertOSFPreuveSignaturePath);
                    Util.CreateDirectoryIfNotExist(Constantes.TransfertOSFSearchActePath);                
        }

        /// <summary>
        /// Empties root recursively and then recreates the whole editor tree, so folders that were
        /// under root come back empty. Root itself is never deleted, and it must exist, because the
        /// first Directory.GetDirectories call is not guarded.
        /// </summary>
        public static void CleanDirectory(string root)
        {
            CleanFolder(root);
            CreatePathEditeurIfNotExist();
        }

        /// <summary>
        /// Works depth-first: each subfolder is emptied before Directory.Delete is tried, because
        /// that overload removes only empty folders. Failures are swallowed, so a locked file stays
        /// in place, keeps its parent folders, and no error is reported.
        /// </summary>
        private static void CleanFolder(string folder)
        {
            foreach (string subDir in Directory.GetDirectories(folder))
            {
                CleanFolder(subDir);
                try
                {
                    Directory.Delete(subDir);
                }
                catch { }
            }

            // Files in this folder are removed after its subfolders. Any file that cannot be
            // deleted is skipped silently.
            foreach (string file in Directory.GetFiles(folder))
            {
                try
                {
                    File.Delete(file);
                }
                catch { }
            }
        }

        /// <summary>
        /// Static-only struct used to group paths. Its static constructor first reads
        /// PathEditeurServeur, which triggers PathEditeurAase's own initialization beforehand.
        /// </summary>
        public struct Projet
        {
            public static readonly string PathData;
            public static readonly string PathProjet;
            public static readonly string PathProjetActe;
            public static readonly string PathProjetMention;

            static Projet()
            {
                PathData = Path.Combine(PathEditeurAase.PathEditeurServeur, "data");
                PathProjet = Path.Combine(Projet.PathData, "projet");
                Projet.PathProjetActe = Path.Combine(Projet.PathProjet, "acte");
                Projet.PathProjetMention = Path.Combine(Projet.PathProjet, "mention");
            }
        }

        /// <summary>
        /// Deposit stage folders under the server base. The fields with the Annexe suffix are set
        /// only in TSE mode and stay null otherwise, so combining them in Normal mode makes
        /// Path.Combine throw.
        /// </summary>
        public struct DepotActeMicen
        {
            public static readonly string PathDepotActe;
            public static readonly string PathSignerADeposer;
            public static readonly string PathErreurDepot;
            public static readonly string PathDepotOkPreuve;
            public static readonly string PathOkCopie;
            public static readonly string PathRetention;

            // Pour les sites annexes
            public static readonly string PathSignatureOkPreuves;
            public static readonly string PathErreurConformiteTSE;
            public static readonly string PathErreurSignatureTSE;
            // recupérer
            public static readonly string Path1ASignerAnnexe;
            public static readonly string PathOkCopieAnnexe;
            public static readonly string PathErreurDepotAnnexe;
            public static readonly string PathDepotOkPreuveAnnexe;
            public static readonly string PathSignatureOkPreuvesAnnexe;
            public static readonly string PathErreurConformiteAnnexe;
            public static readonly string PathErreurSignatureAnnexe;

            /// <summary>
            /// The OSF mode is read once, when this struct is first touched. Changing the ini
            /// setting later neither fills nor clears the annexe fields.
            /// </summary>
            static DepotActeMicen()
            {
                PathDepotActe = Path.Combine(PathEditeurAase.PathEditeurServeur, "DeposActe");
                PathSignerADeposer = Path.Combine(DepotActeMicen.PathDepotActe, "4_Signes_A_deposer");
                PathErreurDepot = Path.Combine(DepotActeMicen.PathDepotActe, "5_Erreur_de_depot");
                PathDepotOkPreuve = Path.Combine(DepotActeMicen.PathDepotActe, "6_Depot_OK_Preuves");
                PathOkCopie = Path.Combine(DepotActeMicen.PathDepotActe, "7_OK_Copies");
                PathRetention = Path.Combine(DepotActeMicen.PathDepotActe, "8_Retention");

                // sites annexes
                
                PathSignatureOkPreuves = Path.Combine(DepotActeMicen.PathDepotActe, "9_Signature_OK_Preuves");
                
                // The two TSE error folders share the DeposActe root with the 4 to 9 folders and
                // are set in both modes.
                PathErreurConformiteTSE = Path.Combine(DepotActeMicen.PathDepotActe, "2_Erreur_de_conformite");
                PathErreurSignatureTSE = Path.Combine(DepotActeMicen.PathDepotActe, "3_Erreur_de_signature");

                if (Utils.ModeCommunicationOSF() == ModeCommunicationOSF.TSE)
                {
                    // Mirrors the local layout under ClientMICEN inside
                    // LinkOSF_SitesAnnexes_ARecuperer, which is a different setting from the
                    // Recupere one used for TransfertOSFPath.
                    var xPathAnnexe = Path.Combine(ParametresIni.LinkOSF_SitesAnnexes_ARecuperer, "ClientMICEN");
                    var xPathAnnexeDepotActe = Path.Combine(xPathAnnexe, "DeposActe");
                    var xPathAnnexeSignActe = Path.Combine(xPathAnnexe, "SignActe");

                    PathOkCopieAnnexe = Path.Combine(xPathAnnexeDepotActe, "7_OK_Copies");
                    PathErreurDepotAnnexe = Path.Combine(xPathAnnexeDepotActe, "5_Erreur_de_depot");
                    PathDepotOkPreuveAnnexe = Path.Combine(xPathAnnexeDepotActe, "6_Depot_OK_Preuves");
                    PathSignatureOkPreuvesAnnexe = Path.Combine(xPathAnnexeDepotActe, "9_Signature_OK_Preuves");

                    Path1ASignerAnnexe = Path.Combine(xPathAnnexeSignActe, "1_A_Signer");
                    PathErreurConformiteAnnexe = Path.Combine(xPathAnnexeSignActe, "2_Erreur_de_conformite");
                    PathErreurSignatureAnnexe = Path.Combine(xPathAnnexeSignActe, "3_Erreur_de_signature");
                }
            }
        }

        /// <summary>
        /// Signing stage folders, built on the workstation base PathEditeurPoste rather than on the
        /// server base.
        /// </summary>
        public struct SignActeMicen
        {
            public static readonly string PathSignActe;
            public static readonly string PathASigner;
            public static readonly string PathErreurConformite;
            public static readonly string PathErreurSignature;

            public static readonly string PathPrevalidation;
            public static readonly string PathOKPrevalider;
            public static readonly string PathMiseEnCacheIn;

            static SignActeMicen()
            {
                PathSignActe = Path.Combine(PathEditeurAase.PathEditeurPoste, "SignActe");
                PathASigner = Path.Combine(SignActeMicen.PathSignActe, "1_A_Signer");
                PathErreurConformite = Path.Combine(SignActeMicen.PathSignActe, "2_Erreur_de_conformite");
                PathErreurSignature = Path.Combine(SignActeMicen.PathSignActe, "3_Erreur_de_signature");
                PathPrevalidation = Path.Combine(SignActeMicen.PathSignActe, "4_A_PREVALIDER");
                PathOKPrevalider = Path.Combine(SignActeMicen.PathSignActe, "5_OK_PREVALIDER");
                // Nested two levels deep as SignActe\8_mise_en_cache\in.
                // CreatePathEditeurIfNotExist creates only this in path.
                PathMiseEnCacheIn = Path.Combine(Path.Combine(PathSignActe, @"8_mise_en_cache"), "in");
            }
        }
    }
}

/*
 * Holds the user-facing messages, file names and temporary folder paths used by the AAE-Micen
 * features. The path fields form a tree: Micen sits under the temporary folder configured in
 * ParametresIni, Interne and Partage sit under Micen, and the working folders sit under Interne.
 * The static initializer fixes all of these values the first time the class is touched. That
 * includes TransfertOSFPath, which reads the OSF communication mode once through Utils.
 * PathEditeurAase.CreatePathEditeurIfNotExist creates these folders on disk.
 */
using System.Text;

namespace Ralbenex.WinNotaires.AASE.Common
{
    public class Constantes
    {
        public const string ConversionPDF = "Conversion de la sélection en PDF...";

        // Pour les actes de la GED (les ID contenu dans le propXml de l'acte)
        public const string IdDontAase = "DONT_AASE";

        public const string AaseNoValid = "L'AAE comporte des informations non valides.";

        // pout les message box
        public const string TitreMessage = "AAE-Micen";

        public const string ExportModifToWinNot = "Voulez-vous répercuter vos modifications dans la base de données WinNot ?";

        public const string TitreWindowTSE = "AAE Micen – Site annexe : ";

        public const string ObsoleteCeCa = "Cette copie authentique ou exécutoire, établie préalablement au dépôt d’une mention postérieure sur le serveur MICEN, n’est plus accessible du fait de son obsolescence.";

        /// <summary>
        /// Encoding.UTF8 returns a byte order mark from GetPreamble, so writers that emit a
        /// preamble will start their output with one.
        /// </summary>
        public readonly static Encoding EncodingUtf8 = Encoding.UTF8;

        public static string FluxASignerPourOSF = "FluxASignerPourOSF.xml";

        public static string CopieExecutoirePapierPDF = "CopieExecutoirePapier";

        public static string FluxMentionExecutoirePapierPDF = "FluxMentionExecutoirePapier";

        /// <summary>
        /// Root of the temporary tree. ParametresIni.RepertoireTemporaire is read once, during type
        /// initialization, so changing that setting later does not move any of these folders.
        /// </summary>
        public static string MicenTempPath = System.IO.Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireTemporaire, "Micen");

        /// <summary>
        /// Static field initializers run in textual order, so each path must be declared after the
        /// field it combines. If it were moved above its parent, it would read null and
        /// Path.Combine would throw during type initialization.
        /// </summary>
        public static string InternalMicenTempPath = System.IO.Path.Combine(Constantes.MicenTempPath, "Interne");

        /// <summary>
        /// Partage sits directly under Micen, beside Interne rather than inside it. In Normal mode
        /// TransfertOSF is placed here.
        /// </summary>
        public static string PartageMicenTempPath = System.IO.Path.Combine(Constantes.MicenTempPath, "Partage");

        public static string AnnexesTempPath = System.IO.Path.Combine(Constantes.InternalMicenTempPath, "Annexes");

        public static string PDFNetTempPath = System.IO.Path.Combine(Constantes.InternalMicenTempPath, "PDFNet2");

        public static string ActeTempPath = System.IO.Path.Combine(Constantes.InternalMicenTempPath, "Acte");

        public static string CopieSimpleTempPath = System.IO.Path.Combine(Constantes.InternalMicenTempPath, "CopieSimple");

        public static string ValidationTempPath = System.IO.Path.Combine(Constantes.InternalMicenTempPath, "Validation");

        public static string ViewerW8TempPath = System.IO.Path.Combine(Constantes.InternalMicenTempPath, "ViewerW8");

        public static string ReponseMicenTempPath = System.IO.Path.Combine(Constantes.InternalMicenTempPath, "Reponse");

        public static string AsposeTempPath = System.IO.Path.Combine(Constantes.InternalMicenTempPath, "Aspose");

        public static string GedTempPath = System.IO.Path.Combine(Constantes.InternalMicenTempPath, "Ged");

        public static string SelecteurDeDocuments = System.IO.Path.Combine(Constantes.InternalMicenTempPath, "SelecteurDeDocuments");

        /// <summary>
        /// Equivalent à ParametresIni.LinkOSF_SitesAnnexes_Recupere pour le mode OSF.
        /// </summary>
        public static string TransfertOSFPath = Ralbenex.WinNotaires.AASE.Common.Utils.ModeCommunicationOSF() == Ralbenex.AASE.Interfaces.Enumerations.ModeCommunicationOSF.TSE
            ? Ralbenex.WinNotaires.Data.ParametresIni.LinkOSF_SitesAnnexes_Recupere
            : System.IO.Path.Combine(Constantes.PartageMicenTempPath, "TransfertOSF");
        /// <summary>
        /// The five TransfertOSF subfolders follow whichever root was chosen above. In TSE mode
        /// they go inside the ini folder LinkOSF_SitesAnnexes_Recupere; otherwise they go in
        /// Micen\Partage\TransfertOSF.
        /// </summary>
        public static string TransfertOSFSearchActePath = System.IO.Path.Combine(Constantes.TransfertOSFPath, "SearchActe");
        public static string TransfertOSFPreuveSignatureNotePath = System.IO.Path.Combine(Constantes.TransfertOSFPath, "PreuveSignatureNote");
        public static string TransfertOSFPreuveSignaturePath = System.IO.Path.Combine(Constantes.TransfertOSFPath, "PreuveSignature");
        public static string TransfertOSFPreuveDepotNotePath = System.IO.Path.Combine(Constantes.TransfertOSFPath, "PreuveDepotNote");
        public static string TransfertOSFPreuveDepotPath = System.IO.Path.Combine(Constantes.TransfertOSFPath, "PreuveDepot");

        public const string DocActeWordOriginal = "ActeOriginal.doc";

        public const string DocActeWordElectronique = "ActeElectronique.doc";

        public const string DocActePdfElectronique = "ActeElectronique.pdf";

        public const string DocSimulation = "Simulation.pdf";

        public const string DocCopieSimpleAvantDepotMicen = "CopieSimpleAvantDepotMicen.pdf";


    }
}

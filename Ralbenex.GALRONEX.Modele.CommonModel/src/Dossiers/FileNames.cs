/*
 * Fixed file names for the local folders: the Flux group's DossierParametres files sit directly in
 * UserPathes' folder, the PDFs and the properties file in its Outputs folder, and the other XML
 * files in the Flux temp folder of LocalPathes.
 */
namespace Ralbenex.GALRONEX.Modele.CommonModel.Dossiers
{
    public static class FileNames
    {
        #region Flux
        /// <summary>
        /// The two variants differ only by a dotted infix before .xml, so all three files can sit
        /// side by side in one folder.
        /// </summary>
        public const string DossierParametres = "DossierParametres.xml";
        public const string DossierParametresAvantSignatureNotaire = "DossierParametres.AvantSignatureNotaire.xml";
        public const string DossierParametresAvantSignatureClerc = "DossierParametres.AvantSignatureClerc.xml";
        #endregion
        #region output
        public const string PDFDocumentsProperties = "PDFDocuments.properties";
        public const string FluxSeanceActeImparfait = "FluxSeanceActeImparfait.xml";
        public const string FluxSeanceActeImparfaitModifie = "FluxSeanceActeImparfaitModifie.xml";
        public const string MinuteSentToSAServeur = "Minute sent to SAServeur sans annexe.xml";
        public const string MinuteSansDocuments = "MinuteSansDocuments.xml";
        public const string FluxMinute = "FluxMinute.xml";
        public const string FluxNote = "FluxNote.xml";
        public const string FluxMinuteSimulation = "FluxMinuteSimulation.xml";

        /// <summary>
        /// The index goes between the prefix and the extension as given: "2" gives
        /// CopieExecutoire2.pdf and an empty index gives CopieExecutoire.pdf.
        /// </summary>
        public static string CopieExecutoirePdf(string indexMention) => $"CopieExecutoire{indexMention}.pdf";
        public const string CopieSimpleAvantDepotMicen = "CopieSimpleAvantDepotMicen.pdf";
        public const string CopieSimpleIntegraleAvecAnnexes = "CopieSimpleIntegraleAvecAnnexes.pdf";
        public const string CopieSimpleIntegraleSansAnnexe = "CopieSimpleIntegraleSansAnnexe.pdf";
        public const string CopieSimplePersonnalisee = "CopieSimplePersonnalisee.pdf";
        public const string CopieAuthentiquePapier = "CopieAuthentiquePapier.pdf";
        #endregion
    }
}

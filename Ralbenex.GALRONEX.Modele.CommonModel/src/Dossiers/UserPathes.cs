/*
 * Works out where one office file lives in the local work folder and maps the document files to
 * it. Initialise sets DossierLocalPath from the preference work folder, builds a LocalPathes for
 * the temp folders and creates the Annexes folder; in validation mode it then moves both the file
 * folder and the temp folder to a .Validate copy under the shared temp area and empties the file
 * folder. The temp-file properties forward to LocalTempPath, and the output properties build on
 * OutputsLocalPath, which creates its folder on each read.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Preferences;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Dossiers
{
    [Serializable]
    [DataContract]
    [ComDefaultInterface(typeof(IUserPathes))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D9011934-362D-4063-9D0D-68BDE7A6A8FF")]
    [ComVisible(true)]
    public class UserPathes : IUserPathes
    {
        #region "Constructeurs"
        /// <summary>
        /// Leaves all paths null; Initialise must run before any property that passes
        /// DossierLocalPath to Path.Combine, which throws on null.
        /// </summary>
        public UserPathes()
        {
        }

        public UserPathes(string chronoOffice, bool forValidation = false)
        {
            Initialise(chronoOffice, forValidation);
        }

        public void Initialise(string chronoOffice, bool forValidation = false)
        {
            string localWorkDirectory = Preferences.Preferences.Instance.RepertoireDeTravailLocal;

            DossierLocalPath = Path.Combine(localWorkDirectory, $"OSF{chronoOffice}");
            LocalTempPath = new LocalPathes(chronoOffice);

            // Set before the validation branch, so the annexes folder stays under the work folder
            // even when validation mode moves the rest.
            AnnexesExternesLocalPath = Path.Combine(DossierLocalPath, "Annexes");
            // Force creation directory
            FileUtil.TryToCreateDirectory(AnnexesExternesLocalPath);

            if (forValidation)
            {
                // For chrono 123 this gives OSF123.Validate, used both for the file folder and,
                // through LocalPathes, for the temp folder.
                var chronoOfficeVerif = chronoOffice + ".Validate";
                DossierLocalPath = Path.Combine(RalbenexPath.LocalTempOSFPath, $"OSF{chronoOfficeVerif}");
                LocalTempPath = new LocalPathes(chronoOfficeVerif);
                // The validation folder is emptied each time validation mode is initialised.
                FileUtil.EmptyDirectory(DossierLocalPath, false);
            }
        }

        #endregion

        [DataMember]
        public string DossierLocalPath { get; set; }

        /// <summary>
        /// Not a data member and with a private setter, so a deserialized instance has it null
        /// until Initialise runs again.
        /// </summary>
        public string AnnexesExternesLocalPath { get; private set; }

        [DataMember]
        public LocalPathes LocalTempPath { get; set; }
        /// <summary>
        /// Each forwarder yields null when LocalTempPath is null instead of throwing.
        /// </summary>
        public string DiversTempPath => LocalTempPath?.DiversTempPath;
        public string ExtractionDocumentsOriginauxTempPath => LocalTempPath?.ExtractionDocumentsOriginauxTempPath;
        public string ExtractionDocumentsDraftTempPath => LocalTempPath?.ExtractionDocumentsDraftTempPath;
        public string MinuteSansDocumentsFilePath => LocalTempPath?.MinuteSansDocumentsFilePath;
        public string MinuteSentToSAServeurFilePath => LocalTempPath?.MinuteSentToSAServeurFilePath;
        public string FluxSeanceActeImparfaitFilePath => LocalTempPath?.FluxSeanceActeImparfaitFilePath;
        public string FluxNoteFilePath => LocalTempPath?.FluxNoteFilePath;
        public string FluxMentionFilePath(string identifiantMention) => LocalTempPath?.FluxMentionFilePath(identifiantMention);

        /// <summary>
        /// ScriptIgnore keeps these computed paths out of JavaScriptSerializer output, so
        /// serializing does not read them and create folders.
        /// </summary>
        [ScriptIgnore]
        public string OutputsLocalPath
        {
            get
            {
                string dossierLocaloutputs = Path.Combine(DossierLocalPath, DirectoryNames.Outputs);
                // Force creation directory
                FileUtil.TryToCreateDirectory(dossierLocaloutputs);
                return dossierLocaloutputs;
            }
        }

        #region "Chemins de la tablette Local"

        [ScriptIgnore]
        public string DossierParametresLocalPath => Path.Combine(DossierLocalPath, FileNames.DossierParametres);
        [ScriptIgnore]
        public string DossierParametresAvantSignatureNotaireLocalPath => Path.Combine(DossierLocalPath, FileNames.DossierParametresAvantSignatureNotaire);
        [ScriptIgnore]
        public string DossierParametresAvantSignatureClercLocalPath => Path.Combine(DossierLocalPath, FileNames.DossierParametresAvantSignatureClerc);

        [ScriptIgnore]
        public string PDFDocumentsPropertiesLocalPath => Path.Combine(OutputsLocalPath, FileNames.PDFDocumentsProperties);
        [ScriptIgnore]
        public string CopieSimpleAvantDepotMicenLocalPath => Path.Combine(OutputsLocalPath, FileNames.CopieSimpleAvantDepotMicen);

        /// <summary>
        /// Only the three simple-copy natures map to a file; any other NatureDocument throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string CopieSimpleLocalPath(NatureDocument natureDocument)
        {
            switch (natureDocument)
            {
                case NatureDocument.CopieSimpleIntegraleAvecAnnexe:
                    return Path.Combine(OutputsLocalPath, FileNames.CopieSimpleIntegraleAvecAnnexes);
                case NatureDocument.CopieSimpleIntegraleSansAnnexe:
                    return Path.Combine(OutputsLocalPath, FileNames.CopieSimpleIntegraleSansAnnexe);
                case NatureDocument.CopieSimplePersonnalise:
                    return Path.Combine(OutputsLocalPath, FileNames.CopieSimplePersonnalisee);
                default:
                    throw new ArgumentOutOfRangeException(nameof(natureDocument));
            }
        }

        [ScriptIgnore]
        public string CopieAuthentiquePapierLocalPath => Path.Combine(OutputsLocalPath, FileNames.CopieAuthentiquePapier);
        /// <summary>
        /// Index 1 gives CopieExecutoire1.pdf in the Outputs folder.
        /// </summary>
        public string CopieExecutoireAvantDepotMicenLocalPath(string indexMentionExecutoire) => Path.Combine(OutputsLocalPath, FileNames.CopieExecutoirePdf(indexMentionExecutoire));
        #endregion
    }
}

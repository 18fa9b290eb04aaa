/*
 * Works out the temporary folder of one office file and the folders and files below it. The
 * constructor sets TempPath once from the chrono; each folder property joins a DirectoryNames
 * entry to it and calls FileUtil.TryToCreateDirectory on every read. Each file path property goes
 * through one of those folder properties, so reading a file path also requests its folder. Only
 * TempPath is a data member, so a deserialized instance recomputes every path from it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Dossiers
{
    [Serializable]
    [DataContract]
    [ComDefaultInterface(typeof(ILocalPathes))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2FDEF340-4738-4069-BDE4-E42207C4EF03")]
    [ComVisible(true)]
    public class LocalPathes : ILocalPathes
    {
        /// <summary>
        /// Leaves TempPath null; every path property then throws in Path.Combine until TempPath is
        /// set.
        /// </summary>
        private LocalPathes()
        { }

        public LocalPathes(string chronoOffice)
        {
            // For chrono 123 this gives the shared OSF temp folder joined with OSF123; a null
            // chrono gives just OSF, since null concatenates as empty.
            TempPath = Path.Combine(RalbenexPath.LocalTempOSFPath, "OSF" + chronoOffice);
        }

        [DataMember]
        public string TempPath { get; set; }

        public string ExtractionDocumentsOriginauxTempPath
        {
            get
            {
                string dossierLocalDocumentsOriginaux = Path.Combine(TempPath, DirectoryNames.ExtractionDocumentsOriginaux);
                // Force creation directory
                FileUtil.TryToCreateDirectory(dossierLocalDocumentsOriginaux);
                return dossierLocalDocumentsOriginaux;
            }
        }

        public string ExtractionDocumentsDraftTempPath
        {
            get
            {
                string dossierLocalDocumentsDraft = Path.Combine(TempPath, DirectoryNames.ExtractionDocumentsDraft);
                // Force creation directory
                FileUtil.TryToCreateDirectory(dossierLocalDocumentsDraft);
                return dossierLocalDocumentsDraft;
            }
        }

        public string FluxTempPath
        {
            get
            {
                string dossierLocalFlux = Path.Combine(TempPath, DirectoryNames.Flux);
                // Force creation directory
                FileUtil.TryToCreateDirectory(dossierLocalFlux);
                return dossierLocalFlux;
            }
        }

        public string TracesTempPath
        {
            get
            {
                string dossierLocalTraces = Path.Combine(TempPath, DirectoryNames.Traces);
                // Force creation directory
                FileUtil.TryToCreateDirectory(dossierLocalTraces);
                return dossierLocalTraces;

            }
        }

        public string DiversTempPath
        {
            get
            {
                string dossierLocalDivers = Path.Combine(TempPath, DirectoryNames.Divers);
                // Force creation directory
                FileUtil.TryToCreateDirectory(dossierLocalDivers);
                return dossierLocalDivers;
            }
        }

        public string FluxSeanceActeImparfaitFilePath => Path.Combine(FluxTempPath, FileNames.FluxSeanceActeImparfait);
        public string FluxSeanceActeImparfaitModifieFilePath => Path.Combine(FluxTempPath, FileNames.FluxSeanceActeImparfaitModifie);
        public string MinuteSentToSAServeurFilePath => Path.Combine(FluxTempPath, FileNames.MinuteSentToSAServeur);
        public string MinuteSansDocumentsFilePath => Path.Combine(FluxTempPath, FileNames.MinuteSansDocuments);
        public string FluxMinuteFilePath => Path.Combine(FluxTempPath, FileNames.FluxMinute);
        public string FluxNoteFilePath => Path.Combine(FluxTempPath, FileNames.FluxNote);
        /// <summary>
        /// An id of 7 gives FluxMention_7.xml in the Flux folder; the id is inserted as is, so it
        /// must be valid in a file name.
        /// </summary>
        public string FluxMentionFilePath(string identifiantMention) => Path.Combine(FluxTempPath, $"FluxMention_{identifiantMention}.xml");
        /// <summary>
        /// The two ids are joined with dots: A and B give FluxRecueilSignature.A.B.xml.
        /// </summary>
        public string RecueilNPFilePath(string crpcen, string recueilId) => Path.Combine(FluxTempPath, $"FluxRecueilSignature.{crpcen}.{recueilId}.xml");


        /// <summary>
        /// Naming is left to FileUtil with the Divers folder, which the read of DiversTempPath
        /// requests first; NewPdfRandomFileName passes the extension as pdf, with no dot.
        /// </summary>
        public string NewRandomFileName(string extension) => FileUtil.NewRandomFileName(DiversTempPath, extension);
        public string NewRandomFileName() => FileUtil.NewRandomFileName(DiversTempPath);
        public string NewPdfRandomFileName() => FileUtil.NewRandomFileName(DiversTempPath, "pdf");
    }
}

/*
 * Wraps one document file and raises property-change notifications for its display and state
 * properties. It tracks three paths: the protected first version, the latest version and a working
 * copy in WorkingFolder. The constructor checks the file exists, records it as the protected path
 * and passes it to SetCheminDerniereVersion, which copies the protected file rather than adopting
 * it. Each new latest version then gets a fresh working copy, which also clears the cached
 * web-mode path. Editing methods hand the latest path to PDFHelper and store the returned file as
 * the new latest version, while display properties switch on DocumentType, with annexes shown
 * under a fixed label.
 */
using System;
using System.ComponentModel;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using System.Xml.Serialization;
using Ralbenex.GALRONEX.PDF.PDFNet;
using System.Diagnostics;
using System.IO;
using Ralbenex.GALRONEX.Interfaces.Flux;

namespace Ralbenex.GALRONEX.PDF
{
    public class Document : INotifyPropertyChanged, IDisposable
    {
        public const string AnnexeRecapitulativeIntitule = "Annexe récapitulative";

        private bool _isSelected;
        private BitmapOSF _bitmapLastPage;

        private string _documentModeWebPath;

        public event PropertyChangedEventHandler PropertyChanged;

        #region Proprietes principales
        private bool _lu;
        
        /// <summary>
        /// Null means not yet checked; only true counts as an error in HasError and Infobulle.
        /// </summary>
        private bool? _doublon;
        public bool? Doublon
        {
            get { return _doublon; }
            // HasError is computed from this flag, so it is notified too, keeping bound error
            // indicators in step.
            set { _doublon = value; NotifyPropertyChanged("Doublon"); NotifyPropertyChanged("HasError"); }
        }
        
        private bool? _conformitePdfa;
        public bool? ConformitePdfa
        {
            get { return _conformitePdfa; }
            set { _conformitePdfa = value; NotifyPropertyChanged("ConformitePdfa"); NotifyPropertyChanged("HasError"); }
        }

        /// <summary>
        /// Le chemin du document dans sa version la plus récente
        /// </summary>
        [XmlIgnore]
        public string CheminDerniereVersion { get; private set; } = string.Empty;

        /// <summary>The document's reference: the name of its file without the extension.</summary>
        [XmlIgnore]
        public string Chrono => System.IO.Path.GetFileNameWithoutExtension(CheminDerniereVersion);

        [XmlIgnore]
        public IDonneesTechniquesBase DonneesTechniques { get; set; }

        public DocumentType DocumentType { get; set; }

        /// <summary>
        /// Reads the latest version, not the working copy.
        /// </summary>
        public byte[] ToByteArray()
        {
            return FileUtil.FileToByteArray(CheminDerniereVersion);
        }

        public int NombreDePages
        {
            // Computed by reading the file on each access, not cached.
            get { return PDFHelper.GetPageCount(CheminDerniereVersion); }
        }

        [XmlIgnore]
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (value != _isSelected)
                {
                    _isSelected = value;
                    NotifyPropertyChanged("IsSelected");
                }
            }
        }

        public string Texte { get; set; }

        public string Titre { get; set; }

        public string Intitule
        {
            get
            {
                // Example: Descriptif "Acte" and Titre "N1" give "Acte (N1)"; a null Descriptif
                // gives " (N1)".
                if (DocumentType == DocumentType.Annexe)
                    return AnnexeRecapitulativeIntitule;
                else
                    return string.Format("{0} ({1})", Descriptif, Titre);
            }
        }
        public string TitreToDisplay
        {
            get
            {
                if (DocumentType == DocumentType.Annexe)
                    return AnnexeRecapitulativeIntitule;
                else
                    return Titre;
            }
        }

        public string TitreToDisplayUppercase
        {
            get
            {
                if (DocumentType == DocumentType.Annexe)
                    return AnnexeRecapitulativeIntitule.ToUpper();
                else
                    return Titre?.ToUpper();
            }
        }

        public string MentionLU
        {
            get { return "Visé".ToUpper(); }
        }

        public string Infobulle
        {
            get
            {
                string s;
                if (DocumentType == DocumentType.Annexe)
                    s = AnnexeRecapitulativeIntitule;
                else if (DocumentType == DocumentType.Metadonnee)
                {
                    // Metadata documents prefer a non-blank Descriptif, then a non-blank Titre,
                    // else an empty string; other non-annex types use Descriptif as is, which may
                    // be null.
                    if (Descriptif != null && !string.IsNullOrEmpty(Descriptif.Trim()))
                        s = Descriptif;
                    else if (Titre != null && !string.IsNullOrEmpty(Titre.Trim()))
                        s = Titre;
                    else
                        s = string.Empty;
                }
                else
                    s = Descriptif;

                // Warnings are appended each on a new line, so a non-conforming duplicate shows
                // both messages.
                if (ConformitePdfa.HasValue && !ConformitePdfa.Value)
                    s = s + Environment.NewLine + "Ce document ne respecte pas la norme PDF/A.";
                if (Doublon.HasValue && Doublon.Value)
                    s = s + Environment.NewLine + "Ce document est présent plusieurs fois.";

                return s;
            }
        }

        public string Descriptif { get; set; }

        public string DescriptifUppercase
        {
            get
            {
                if (Descriptif != null)
                    return Descriptif.ToUpper();
                else
                    return string.Empty;
            }
        }

        public string DocumentModeWebPath
        {
            get
            {
                // Generated lazily on first access; the CheminDeTravail setter empties the cache
                // so the next read rebuilds it from the new working file.
                if (string.IsNullOrEmpty(_documentModeWebPath))
                    GenererDocumentModeWeb();
                return _documentModeWebPath;
            }
        }

        private string _originalFilePath = string.Empty;

        private string _cheminDeTravail = string.Empty;

        /// <summary>
        /// Le chemin du document utilisé temporairement lors de la manipulation du document sans être sauvegardé en BD
        /// </summary>
        [XmlIgnore]
        public string CheminDeTravail
        {
            get { return _cheminDeTravail; }
            set
            {
                // Only a real change invalidates the web-mode file and notifies.
                if (_cheminDeTravail != value)
                {
                    _cheminDeTravail = value;
                    _documentModeWebPath = string.Empty;
                    NotifyPropertyChanged("CheminDeTravail");
                }
            }
        }

        /// <summary>
        /// Le chemin du document protégé où se trouve uniquement le document dans sa première version
        /// </summary>
        [XmlIgnore]
        private string DocumentProtegePath { get; set; }

        /// <summary>
        /// Indique le chemin vers le nouveau document qui contient les dernières modifications apportées
        /// </summary>
        public void SetCheminDerniereVersion(string value)
        {
            // When asked to use the protected path, a copy is made under a random name in
            // WorkingFolder and that copy becomes the latest version, so the protected file is not
            // set as the latest version.
            if (value == DocumentProtegePath)
            {
                value = FileUtil.NewRandomFileName(WorkingFolder);
                File.Copy(DocumentProtegePath, value);
            }

            CheminDerniereVersion = value;

            Debug.WriteLine("Document " + DocumentProtegePath + " => " + CheminDerniereVersion);
            // Every new latest version gets its own working copy, replacing any earlier working
            // changes.
            ResetCheminDeTravail();

            NotifyPropertyChanged("CheminDerniereVersion");
        }

        /// <summary>
        /// Le dossier de travail où le fichier peut-être manipulé sans être protégé
        /// </summary>
        public string WorkingFolder { get; set; }

        public string IdentifiantFlux { get; set; }

        public LieuStockage LieuStockage { get; set; }

        public string ChronoMicenDocument { get; set; }

        public bool Lu
        {
            // Annexes always read as read, whatever value was stored.
            get { return (DocumentType == DocumentType.Annexe ? true : _lu); }
            set
            {
                if (_lu != value)
                {
                    _lu = value;
                    NotifyPropertyChanged("Lu");
                }
            }
        }

        public bool HasError
        {
            get
            {
                if (ConformitePdfa.HasValue && !ConformitePdfa.Value)
                    return true;
                else if (Doublon.HasValue && Doublon.Value)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Permet d'identifier le document en cache
        /// </summary>
        public string KeyDocument { get; set; }

        #endregion

        private bool disposed = false;

        /// <summary>
        /// Leaves CheminDerniereVersion empty and DocumentProtegePath null, with no file check.
        /// </summary>
        internal Document() { }

        public Document(string keyDocument, string workingFolder, DocumentType documentType, string cheminFichier, IDonneesTechniquesBase donneesTechniques)
        {
            // Null, empty or missing paths all end in FileNotFoundException before any state is
            // set.
            if (string.IsNullOrEmpty(cheminFichier) || !File.Exists(cheminFichier))
                throw new FileNotFoundException(string.Format("Le fichier {0} est introuvable", cheminFichier));

            // WorkingFolder must be set first because SetCheminDerniereVersion and
            // ResetCheminDeTravail create their copies in it.
            WorkingFolder = workingFolder;
            DocumentType = documentType;
            // Set before SetCheminDerniereVersion so the comparison there matches and the initial
            // file is copied rather than used directly.
            DocumentProtegePath = cheminFichier;
            SetCheminDerniereVersion(cheminFichier);
            KeyDocument = keyDocument;
            DonneesTechniques = donneesTechniques;
        }

        public bool Existe()
        {
            // An empty path also gives false here, since File.Exists returns false for it.
            return CheminDerniereVersion != null && File.Exists(CheminDerniereVersion);
        }

        public void ResetCheminDeTravail()
        {
            // Pied documents get a png extension, all others pdf; overwrite is allowed on the
            // copy.
            string pathTemp = FileUtil.NewRandomFileName(WorkingFolder, FileExtension(this.DocumentType));
            File.Copy(CheminDerniereVersion, pathTemp, true);
            CheminDeTravail = pathTemp;
        }

        private string FileExtension(DocumentType documentType)
        {
            switch (documentType)
            {
                case DocumentType.Pied: return "png";
            }

            return "pdf";
        }

        private void GenererDocumentModeWeb()
        {
            // Serialises generation on this instance; the emptiness check in DocumentModeWebPath
            // happens before the lock.
            lock (this)
            {
                string documentModeWeb = PDFHelper.CreerDocumentModeWeb(WorkingFolder, CheminDeTravail);
                _documentModeWebPath = documentModeWeb;
            }
        }

        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        /// <summary>
        /// Matches on type and IdentifiantFlux only, so two documents of the same type with null
        /// IdentifiantFlux count as the same.
        /// </summary>
        public bool SameDocumentId(Document cacheDocument)
        {
            return DocumentType == cacheDocument.DocumentType
                && IdentifiantFlux == cacheDocument.IdentifiantFlux;
        }

        internal void AjouterUneNouvellePage()
        {
            // PDFHelper returns a new file, which becomes the latest version and triggers a new
            // working copy.
            SetCheminDerniereVersion(PDFHelper.AddPagePushBack(WorkingFolder, CheminDerniereVersion));
        }

        internal void InsererImage(PDFNet.PdfImage image, double calibrageX, double calibrageY)
        {
            SetCheminDerniereVersion(PDFHelper.InsererImageLastPage(WorkingFolder, CheminDerniereVersion, image, calibrageX, calibrageY));
        }

        public void UseOriginalDocument()
        {
            // Goes through the copy branch in SetCheminDerniereVersion, so the first version is
            // restored as a fresh copy.
            SetCheminDerniereVersion(DocumentProtegePath);
        }

        public string MergeDocument(Document documentToMerge)
        {
            // Returns the path given by PDFHelper.Merge; this method itself does not change
            // CheminDerniereVersion.
            return PDFHelper.Merge(WorkingFolder, this, documentToMerge, null, null);
        }

        public bool IsMentionPublication
        {
            get
            {
                // True only when both the type is MentionPosterieure and the instance is that
                // subclass; otherwise false.
                if (DocumentType != DocumentType.MentionPosterieure)
                    return false;
                MentionPosterieure m = this as MentionPosterieure;
                if (m == null)
                    return false;
                return m.Nature == NatureMention.ArreteInterministeriel
                || m.Nature == NatureMention.ArreteMinisteriel
                || m.Nature == NatureMention.PublicationJoafe;
            }
        }

        public bool IsMentionLegaleMarginale
        {
            get
            {
                if (DocumentType != DocumentType.MentionPosterieure)
                    return false;
                MentionPosterieure m = this as MentionPosterieure;
                if (m == null)
                    return false;
                // The exact complement of IsMentionPublication for mention instances, both being
                // false for any other document.
                return m.Nature != NatureMention.ArreteInterministeriel
                && m.Nature != NatureMention.ArreteMinisteriel
                && m.Nature != NatureMention.PublicationJoafe;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // Only sets a flag; later calls return at once, and no files are deleted here.
            if (disposed) return;
            if (disposing)
            {
            }
            disposed = true;
        }
    }
}

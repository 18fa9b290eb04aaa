/*
 * Copies scanned files into a per-acte folder under PathEditeurAase.PathScannedDocuments and keeps
 * an XML index, ScannedDocuments.xml, in that folder. Each Document entry records the stored file
 * name, a title, the time it was added and a Vu flag. Load reads the index, adds entries for files
 * found on disk but not indexed, and builds Liste. Copy stores a file and appends its entry, and
 * SetAllAsVu rewrites every flag. The loaded XDocument is held by the instance, so SetAllAsVu
 * needs Load or Copy to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Linq.Expressions;
using System.Xml.Linq;
using Ralbenex.WinNotaires.AASE.Common;

namespace Ralbenex.WinNotaires.AASE.Common
{
    public static class ScannerHelper
    {
        /// <summary>
        /// Creates a new instance on each call, so the acte number is validated and the index is
        /// reloaded from disk every time.
        /// </summary>
        public static void CopierMicenDocumentsFromScanner(string acteNum, string scannerFileTitle, string scannerFilePath)
        {
            var scannedDocuments = new ScannedDocuments(acteNum);
            scannedDocuments.Copy(scannerFileTitle, scannerFilePath);
        }
    }

    public class ScannedDocuments
    {
        private const string NameElementRoot = "Documents";
        private const string NameElementDocument = "Document";
        private const string NameElementName = "Name";
        private const string NameElementTitle = "Title";
        private const string NameElementDateAjout = "DateAjout";
        private const string NameElementFlagVu = "Vu";

        /// <summary>
        /// In-memory index. It is null until LoadXml runs and is shared by every method that reads
        /// or writes entries.
        /// </summary>
        private XDocument _xDocument;

        private readonly string _acteNum = string.Empty;

        private ScannedDocuments() { }

        /// <summary>
        /// Rejects null, empty and whitespace-only values such as "  " with a
        /// NullReferenceException. A valid value is kept as given, without trimming.
        /// </summary>
        public ScannedDocuments(string acteNum)
        {
            if (String.IsNullOrEmpty(acteNum) || String.IsNullOrEmpty(acteNum.Trim()))
                throw new NullReferenceException("Paramètre acteNum vide ou null");

            _acteNum = acteNum;
        }

        /// <summary>
        /// Tests only whether the acte folder exists, not the index file. A blank acteNum throws
        /// through the constructor.
        /// </summary>
        public static bool Exist(string acteNum)
        {
            var scannedDocuments = new ScannedDocuments(acteNum);

            return Directory.Exists(scannedDocuments.Folder);
        }

        private string XmlPath
        {
            get { return Path.Combine(Folder, "ScannedDocuments.xml"); }
        }

        /// <summary>
        /// Writes an empty Documents root to disk at once, so the acte folder must already exist or
        /// Save throws.
        /// </summary>
        private void CreateXml()
        {
            _xDocument = new XDocument();

            _xDocument.Add(new XElement(NameElementRoot));

            SaveXml();
        }

        /// <summary>
        /// After CreateXml, the file is loaded back from disk and replaces the in-memory copy.
        /// </summary>
        private void LoadXml()
        {
            if (!File.Exists(XmlPath))
                CreateXml();

            _xDocument = XDocument.Load(XmlPath);
        }

        /// <summary>
        /// Adds an entry for each file in the folder that the index does not mention. Entries whose
        /// files are gone are kept. Directory.GetFiles throws if the folder is missing.
        /// </summary>
        private void CorrigerXml()
        {
            if (_xDocument == null)
                LoadXml();

            bool xChangedy = false;

            foreach (var scannedDocumentPath in Directory.GetFiles(Folder))
            {
                if (scannedDocumentPath != XmlPath)
                {
                    var scannedDocumentName = Path.GetFileName(scannedDocumentPath);

                    if (_xDocument != null && _xDocument.Root != null)
                    {
                        // DescendantsAndSelf tests the text of every element, including the root
                        // and Title, ignoring case. For example, a file named SCAN.PDF counts as
                        // present when any element's text is scan.pdf.
                        var isPresent = _xDocument.Root.DescendantsAndSelf().Any(e => e != null && e.Value.Equals(scannedDocumentName, StringComparison.OrdinalIgnoreCase));

                        if (!isPresent)
                        {
                            // Recovered files get an empty title, the current time and Vu set to
                            // false.
                            AddXml(String.Empty, scannedDocumentName);
                            xChangedy = true;
                        }
                    }
                }
            }

            // The index is saved only when an entry was added, so a Load with nothing new leaves
            // the file untouched.
            if(xChangedy)
                SaveXml();
        }

        /// <summary>
        /// Appends to the in-memory index only, so the caller must call SaveXml. _xDocument must
        /// already be loaded, or this throws on null.
        /// </summary>
        private void AddXml(string scannerDocumentTitle, string documentName)
        {
            if (_xDocument.Root != null)
            {
                var xElementDocument = new XElement(NameElementDocument);
                xElementDocument.Add(new XElement(NameElementName, documentName));
                xElementDocument.Add(new XElement(NameElementTitle, scannerDocumentTitle));
                // Stored in a sortable pattern that DateTime.TryParse in Load reads back.
                xElementDocument.Add(new XElement(NameElementDateAjout, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                // XElement writes the bool as "false", which Boolean.TryParse in Load accepts.
                xElementDocument.Add(new XElement(NameElementFlagVu, false));

                _xDocument.Root.Add(xElementDocument);
            }
        }

        /// <summary>
        /// Sets every Vu element to true and saves, so _xDocument must already be loaded. Liste is
        /// not updated, so ListeNonVus keeps its old content until the next Load.
        /// </summary>
        public void SetAllAsVu()
        {
            if (_xDocument.Root != null)
            {
                var xFlags = _xDocument.Root.Descendants(NameElementFlagVu);

                foreach (XElement xe in xFlags)
                {
                    xe.Value = "true";
                }

                SaveXml();
            }
        }

        private void SaveXml()
        {
            _xDocument.Save(XmlPath);
        }

        public string ActeNum
        {
            get { return _acteNum; }
        }

        public List<ScannedDocument> Liste { get; set; }

        /// <summary>
        /// Filtered from Liste, which is null until Load runs; before that, Where throws
        /// ArgumentNullException.
        /// </summary>
        public List<ScannedDocument> ListeNonVus
        {
            get { return Liste.Where(p => p.Vu == false).ToList(); }
        }

        public string Folder
        {
            get { return Path.Combine(PathEditeurAase.PathScannedDocuments, ActeNum); }
        }

        /// <summary>
        /// The order matters: LoadXml makes sure an index exists, CorrigerXml brings it in line
        /// with the folder, and only then are entries read. As a result, files placed in the folder
        /// by other means still appear in Liste.
        /// </summary>
        public void Load()
        {
            LoadXml();

            CorrigerXml();

            Liste = new List<ScannedDocument>();

            if (_xDocument.Root != null)
            {
                foreach (var xeDocument in _xDocument.Root.Elements(NameElementDocument))
                {
                    var xeName = xeDocument.Element(NameElementName);
                    var xeTitle = xeDocument.Element(NameElementTitle);
                    var xeDateAjout = xeDocument.Element(NameElementDateAjout);
                    var xeFlagVu = xeDocument.Element(NameElementFlagVu);

                    // Entries without a Name element are skipped, and a missing Title becomes an
                    // empty string.
                    if (xeName != null)
                    {
                        var name = xeName.Value;
                        var title = xeTitle == null ? string.Empty : xeTitle.Value;
                        var dateAjout = DateTime.MinValue;

                        // A missing or unparseable date stays DateTime.MinValue, because TryParse
                        // sets its out value to MinValue on failure.
                        if (xeDateAjout != null)
                            DateTime.TryParse(xeDateAjout.Value, out dateAjout);

                        var flagVu = false;

                        // A missing or unparseable flag counts as not seen.
                        if (xeFlagVu != null)
                            Boolean.TryParse(xeFlagVu.Value, out flagVu);

                        Liste.Add(new ScannedDocument(name, title, dateAjout, flagVu));
                    }
                }
            }
        }

        /// <summary>
        /// Copier le document à la racine du dossier ScannedDocuments
        /// </summary>
        /// <param name="scannerFileTitle"></param>
        /// <param name="scannerFilePath"></param>
        public void Copy(string scannerFileTitle, string scannerFilePath)
        {
            // A null or empty path throws NullReferenceException, and a path to a missing file
            // throws FileNotFoundException.
            if (string.IsNullOrEmpty(scannerFilePath))
                throw new NullReferenceException(scannerFilePath);

            if (!File.Exists(scannerFilePath))
                throw new FileNotFoundException("Document scanné non trouvé", scannerFilePath);

            var scannerFileName = Path.GetFileName(scannerFilePath);

            if (string.IsNullOrEmpty(scannerFileTitle) || string.IsNullOrEmpty(scannerFileTitle.Trim()))
                scannerFileTitle = string.Empty;

            var fileName = scannerFileName;
            var filePath = Path.Combine(Folder, fileName);

            // On a name clash, the timestamp is appended after the full name, so scan.pdf becomes
            // scan.pdf followed by a dot and a yyyy-MM-ddTHH-mm-ss stamp, and the extension is no
            // longer last. Only one attempt is made, and File.Copy with overwrite replaces any
            // file that already has the stamped name.
            if (File.Exists(filePath))
            {
                fileName = string.Format("{0}.{1}", scannerFileName, DateTime.Now.ToString("yyyy-MM-ddTHH-mm-ss"));
                filePath = Path.Combine(Folder, fileName);
            }

            // The folder is created before the copy and before LoadXml, which writes a new index
            // into it when none exists.
            if (!Directory.Exists(Folder))
                Directory.CreateDirectory(Folder);

            File.Copy(scannerFilePath, filePath, true);

            // Only LoadXml runs here, not CorrigerXml, so other unindexed files in the folder are
            // not added by this call.
            LoadXml();
            AddXml(scannerFileTitle, fileName);
            SaveXml();
        }
    }
}

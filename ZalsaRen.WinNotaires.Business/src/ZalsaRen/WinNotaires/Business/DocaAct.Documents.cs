/*
 * Adds the document side of DOCAACT to the partial class DocaAct and implements
 * IWinnotDocumentContainer on it. The letter code is mapped to WinnotTools.CodeDocument, and that
 * code decides DocumentType: filing and request codes are fixed as Document, and every other code
 * is typed by its extension. DocumentType in turn feeds ImageIndex through the IconIndexAttribute
 * on the enum member. The file name is built from the document number and extension, and it is
 * joined to the folder DataHelper gives for the file and deed into CheminFichier. ExtractDocument
 * copies from that path and SaveDocument copies to it. DocaActCollection, Docged and
 * DocgedCollection query DOCAACT and the DOCGED link table by file, code, document or GED id.
 */
using System;
using System.IO;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// The document side of a file's document (DOCAACT): its code (DOC_CODE, one letter of
    /// WinnotTools.CodeDocument), its extension and date, and its file.
    /// </summary>
    public partial class DocaAct : IWinnotDocumentContainer
    {
        /// <summary>
        /// These fields are not exchanged in this part of the class.
        /// </summary>
        private string _doc_code;
        private string _doc_ext;
        private DateTime _doc_date;

        /// <summary>One-letter code of the kind of document (Description of WinnotTools.CodeDocument).</summary>
        public string Code { get { return _doc_code; } set { _doc_code = value; NotifyPropertyChanged("Code"); } }

        public string DocumentExtension { get { return _doc_ext; } set { _doc_ext = value; NotifyPropertyChanged("DocumentExtension"); } }

        public DateTime Date { get { return _doc_date; } set { _doc_date = value; NotifyPropertyChanged("Date"); } }

        /// <summary>Takes the next document number.</summary>
        public void GetNewID()
        {
            // The new number goes straight into _doc_num, with no change notification, and
            // replaces any number already held.
            _doc_num = WinnotTools.GetID(WinnotTools.NomObjet.Document);
        }

        /// <summary>The code as its enum member; 0 (no member) for an empty or unknown letter.</summary>
        public WinnotTools.CodeDocument CodeDocument
        {
            get
            {
                // This is a linear scan of every enum member that compares each member's letter
                // with DOC_CODE, and the first match wins. An empty code skips the scan and yields
                // 0.
                if (!string.IsNullOrEmpty(_doc_code))
                    foreach (WinnotTools.CodeDocument code in Enum.GetValues(typeof(WinnotTools.CodeDocument)))
                        if (WinnotTools.GetCode(code) == _doc_code)
                            return code;
                return 0;
            }
        }

        /// <summary>
        /// E-filings and requests (their files are in the GED, linked through DOCGED) are of type
        /// Document; the others are files of the file's folder, typed by their extension.
        /// </summary>
        public WinnotDocumentType DocumentType
        {
            get
            {
                // A code in this list returns Document whatever the extension. Any other code, 0
                // included, falls through to the extension switch.
                switch (CodeDocument)
                {
                    case WinnotTools.CodeDocument.Depots:
                    case WinnotTools.CodeDocument.Inscriptions:
                    case WinnotTools.CodeDocument.DemandeInternetSPDC:
                    case WinnotTools.CodeDocument.Radiations:
                    case WinnotTools.CodeDocument.DepotsPerval:
                    case WinnotTools.CodeDocument.Requisitions:
                    case WinnotTools.CodeDocument.PlusValues:
                    case WinnotTools.CodeDocument.AaseMicenActe:
                    case WinnotTools.CodeDocument.AaseMicenMention:
                    case WinnotTools.CodeDocument.AaseMicenCopie:
                    case WinnotTools.CodeDocument.MicenAaseSsp:
                    case WinnotTools.CodeDocument.AvantContrat:
                    case WinnotTools.CodeDocument.Erin:
                    case WinnotTools.CodeDocument.DemandeEtatCivil:
                    case WinnotTools.CodeDocument.DemandeCopieDocument:
                    case WinnotTools.CodeDocument.DemandeCasierJudiciaire:
                    case WinnotTools.CodeDocument.DemandeLre:
                    case WinnotTools.CodeDocument.PiecesLre:
                    case WinnotTools.CodeDocument.ImportsSrc:
                    case WinnotTools.CodeDocument.PanierAlfi:
                        return WinnotDocumentType.Document;
                }
                // A null extension is treated as empty, and the comparison ignores case, so "PDF"
                // gives PdfDocument and "Docx" gives WordDocument.
                switch ((_doc_ext ?? string.Empty).ToLowerInvariant())
                {
                    case "xls":
                    case "xlsx":
                        return WinnotDocumentType.ExcelDocument;
                    case "pdf":
                        return WinnotDocumentType.PdfDocument;
                    case "xml":
                        return WinnotDocumentType.XmlDocument;
                    // An empty extension counts as Word, which agrees with DocumentFilename using
                    // "doc" when the extension is empty.
                    case "":
                    case "doc":
                    case "docx":
                    case "rtf":
                        return WinnotDocumentType.WordDocument;
                    default:
                        return WinnotDocumentType.DiversDocumentExternes;
                }
            }
        }

        public string DocumentFilename
        {
            // The name takes the prefix "D", the document number and the extension, with "doc"
            // used when the extension is empty.
            get { return WinnotDocumentHelper.GetDocumentName("D", Num, string.IsNullOrEmpty(_doc_ext) ? "doc" : _doc_ext); }
        }

        public string DocumentDisplayName { get { return Titre; } }

        public string DocumentCategory { get { return "Documents"; } }

        /// <summary>
        /// This is the same value as Date.
        /// </summary>
        public DateTime DateCreation { get { return _doc_date; } }

        public string LibelleEtat { get { return string.Empty; } }

        public int ImageIndex
        {
            get
            {
                // DocumentType is resolved through its member name to the enum field and its
                // IconIndexAttribute. A member without the attribute gives icon 0.
                IconIndexAttribute icon = typeof(WinnotDocumentType).GetField(DocumentType.ToString())
                    .GetCustomAttributes(typeof(IconIndexAttribute), false).OfType<IconIndexAttribute>().FirstOrDefault();
                return icon == null ? 0 : icon.IconIndex;
            }
        }

        /// <summary>Path of the document's file in the file's folder (as CreateDocument writes it).</summary>
        public string CheminFichier
        {
            // The folder comes from the file and deed numbers, so a change to DosNum or ActNum
            // moves the path the document is read from and written to.
            get { return Path.Combine(DataHelper.GetPathAndCreateItIfNotExists(DosNum, ActNum), DocumentFilename); }
        }

        /// <summary>The document as Word 2003 XML (as Acte.ExtractWord2003XmlDocument does for a deed); null when it has none.</summary>
        public string ExtractWord2003XmlDocument()
        {
            // ExtractDocument's result, which may be null, is passed straight to the converter.
            return WinnotDocumentHelper.ConvertedToWord2003XmlDocument(ExtractDocument());
        }

        /// <summary>Copies the document's file into the temporary folder; null when it has none.</summary>
        public string ExtractDocument()
        {
            // When no file exists at CheminFichier, nothing is copied and null is returned.
            if (!File.Exists(CheminFichier))
                return null;
            string copie = Path.Combine(ParametresBDD.RepertoireTemporaire, DocumentFilename);
            // The copy overwrites any file of the same name already in the temporary folder.
            File.Copy(CheminFichier, copie, true);
            return copie;
        }

        public bool SaveDocument(string filename)
        {
            // An empty name or a missing source file returns false without touching CheminFichier.
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                return false;
            // The copy overwrites the document's existing file, and exceptions from File.Copy
            // propagate to the caller.
            File.Copy(filename, CheminFichier, true);
            return true;
        }
    }

    /// <summary>The documents of a file (DOCAACT).</summary>
    public class DocaActCollection : DatabaseCollection<DocaAct>
    {
        /// <summary>
        /// This returns every document of the file, whatever its code.
        /// </summary>
        public static DocaActCollection GetFromDossier(decimal numeroDossier)
        {
            DocaActCollection coll = new DocaActCollection();
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.MultipleResults);
            criteria.AddFilter("DOS_NUM", numeroDossier);
            coll.Open(criteria);
            return coll;
        }

        public static DocaActCollection GetFromDossier(decimal numeroDossier, WinnotTools.CodeDocument code)
        {
            DocaActCollection coll = new DocaActCollection();
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.MultipleResults);
            criteria.AddFilter("DOS_NUM", numeroDossier);
            // The enum member is turned into its one-letter code, which is then matched against
            // DOC_CODE.
            criteria.AddFilter("DOC_CODE", WinnotTools.GetCode(code));
            coll.Open(criteria);
            return coll;
        }
    }

    /// <summary>A link of a file's document to a document of the local GED (DOCGED).</summary>
    public class Docged : DatabaseItem
    {
        private int _ged_id;
        private decimal _doc_num;

        public Docged() : base(WinnotDB.Connection) { }

        protected override void DBExchange(FieldExchange fex)
        {
            // The key is composite, so one document can be linked to several GED ids and one GED
            // id to several documents.
            DB_PrimaryKey(fex, "GED_ID,DOC_NUM");
            DB_Int(fex, "GED_ID", ref _ged_id);
            DB_Decimal(fex, "DOC_NUM", ref _doc_num);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "DOCGED";
        }

        /// <summary>
        /// The id is stored as an int. The setter casts the decimal, dropping any fraction (12.7
        /// becomes 12), and a value outside the int range throws OverflowException.
        /// </summary>
        public decimal Gedid { get { return _ged_id; } set { _ged_id = (int)value; NotifyPropertyChanged("Gedid"); } }

        /// <summary>Number of the file's document (DOCAACT.DOC_NUM).</summary>
        public decimal Num { get { return _doc_num; } set { _doc_num = value; NotifyPropertyChanged("Num"); } }

        /// <summary>
        /// This filters on both key columns, so it finds the single link between the two, or
        /// returns null.
        /// </summary>
        public static Docged FromDocnumGedid(decimal docNum, decimal gedId)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("DOC_NUM", docNum);
            criteria.AddFilter("GED_ID", (int)gedId);
            Docged docged = new Docged();
            return docged.Open(criteria) ? docged : null;
        }

        /// <summary>
        /// Unlike FromDocnumGedid, this filters on GED_ID alone and returns null when no link
        /// exists.
        /// </summary>
        public static Docged GetDocgedFromGedId(decimal gedId)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("GED_ID", (int)gedId);
            Docged docged = new Docged();
            return docged.Open(criteria) ? docged : null;
        }
    }

    public class DocgedCollection : DatabaseCollection<Docged>
    {
        /// <summary>The GED links of a file's document (empty when it has none).</summary>
        public static DocgedCollection FromDocNum(decimal docNum)
        {
            // The result is opened even when nothing matches, so callers get an empty collection
            // rather than null.
            DocgedCollection coll = new DocgedCollection();
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.MultipleResults);
            criteria.AddFilter("DOC_NUM", docNum);
            coll.Open(criteria);
            return coll;
        }
    }
}

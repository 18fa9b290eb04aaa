/*
 * Maps the three tables of the local GED (documents, folders and the links between them) as rows
 * read over the GED connection, and files new documents into them. GedFolder.FromEntite finds
 * every folder whose table name and number match, returns the one with the lowest id, and fills
 * its Documents from the links of all matching folders, loading each document by id and skipping
 * duplicates. GedDocument reaches its stored file through the GED documents folder: extraction
 * copies the file out, and saving overwrites it and then writes the row. LierDocumentGed checks
 * the file, reuses the entity's folder or gets an id from QuavodexGedXTools, and then adds the
 * document there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Business.Ged.QuavodexGedX
{
    /// <summary>
    /// A document of the office's local GED (GEDDOCS, in the GED base): its file is stored under
    /// ParametresBDD.GEDDocumentsPath at DocPath.
    /// </summary>
    public class GedDocument : DatabaseItem, IWinnotDocumentContainer
    {
        /// <summary>
        /// Stored as int, although Id exposes it as decimal and GetGedDocument takes a decimal that
        /// it casts back to int.
        /// </summary>
        private int _documentid;
        private DateTime _doccreat;
        private DateTime _docmodif;
        private string _doctitre;
        private string _doccomment;
        private string _docpath;
        private string _docext;

        /// <summary>
        /// Every GED class here reads and writes through WinnotDB.GedConnection, not the main
        /// connection.
        /// </summary>
        public GedDocument() : base(WinnotDB.GedConnection) { }

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "DOCUMENTID");
            DB_Int(fex, "DOCUMENTID", ref _documentid);
            DB_DateTime(fex, "DOCCREAT", ref _doccreat);
            DB_DateTime(fex, "DOCMODIF", ref _docmodif);
            DB_String(fex, "DOCTITRE", ref _doctitre, 100, true);
            DB_String(fex, "DOCCOMMENT", ref _doccomment, 254, true);
            DB_String(fex, "DOCPATH", ref _docpath, 254, true);
            DB_String(fex, "DOCEXT", ref _docext, 10, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "GEDDOCS";
        }

        /// <summary>The document, or null when no row has this id.</summary>
        public static GedDocument GetGedDocument(decimal id)
        {
            GedDocument document = new GedDocument();
            // The decimal-to-int cast drops any fraction (12.7 opens 12) and throws
            // OverflowException beyond the int range.
            return document.Open((int)id) ? document : null;
        }

        public decimal Id { get { return _documentid; } }
        public string Titre { get { return _doctitre; } set { _doctitre = value; NotifyPropertyChanged("Titre"); } }
        public string Commentaires { get { return _doccomment; } set { _doccomment = value; NotifyPropertyChanged("Commentaires"); } }
        public string Extension { get { return _docext; } }
        public DateTime DateModification { get { return _docmodif; } set { _docmodif = value; NotifyPropertyChanged("DateModification"); } }

        /// <summary>Path of the file relative to the GED documents folder.</summary>
        public string RelativePath { get { return _docpath; } }

        /// <summary>
        /// With a null path this gives the documents folder itself; Path.Combine returns _docpath
        /// unchanged when it is rooted.
        /// </summary>
        public string FullPath { get { return Path.Combine(ParametresBDD.GEDDocumentsPath, _docpath ?? string.Empty); } }

        #region IWinnotDocumentContainer

        /// <summary>
        /// Only the last segment is kept, so "Ventes\acte.pdf" gives "acte.pdf".
        /// </summary>
        public string DocumentFilename { get { return Path.GetFileName(_docpath ?? string.Empty); } }
        public string DocumentDisplayName { get { return _doctitre; } }
        public string DocumentCategory { get { return "GED"; } }

        public WinnotDocumentType DocumentType
        {
            get
            {
                // Compared in upper case, so "pdf" and "PDF" match; the cases have no leading dot,
                // so a stored ".pdf" falls to the default.
                switch ((_docext ?? string.Empty).ToUpperInvariant())
                {
                    case "DOC":
                    case "DOCX":
                    case "RTF":
                        return WinnotDocumentType.WordDocument;
                    case "XLS":
                    case "XLSX":
                        return WinnotDocumentType.ExcelDocument;
                    case "PDF":
                        return WinnotDocumentType.PdfDocument;
                    case "XML":
                        return WinnotDocumentType.XmlDocument;
                    default:
                        // Null, empty and unlisted extensions all end up here.
                        return WinnotDocumentType.DiversDocumentExternes;
                }
            }
        }

        public DateTime DateCreation { get { return _doccreat; } }
        public string LibelleEtat { get { return string.Empty; } }
        public int ImageIndex { get { return 50; } }

        /// <summary>Copies the stored file into the temporary folder and gives the copy's path.</summary>
        public string ExtractDocument()
        {
            // Null tells the caller there is no file to open; nothing is copied.
            if (!File.Exists(FullPath))
                return null;
            // The copy is named by file name only and overwritten, so two documents with the same
            // name share one temporary copy.
            string copie = Path.Combine(ParametresBDD.RepertoireTemporaire, DocumentFilename);
            File.Copy(FullPath, copie, true);
            return copie;
        }

        /// <summary>Replaces the stored file by <paramref name="filename"/>.</summary>
        public bool SaveDocument(string filename)
        {
            // Returns false without touching the file when the source is missing or the row has no
            // stored path.
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename) || string.IsNullOrEmpty(_docpath))
                return false;
            // The stored file is replaced before the row is saved, so the return value reflects
            // Save only.
            File.Copy(filename, FullPath, true);
            // Set on the field, so no change notification is raised for DateModification.
            _docmodif = DateTime.Now;
            return Save();
        }

        #endregion
    }

    /// <summary>A folder of the local GED (GEDFOLDS): the documents filed for one entity (file, deed, property, client).</summary>
    public class GedFolder : DatabaseItem
    {
        /// <summary>
        /// FromEntite matches _publicid against the entity number as text and _idtable against one
        /// of the helper's table names.
        /// </summary>
        private int _folderid;
        private string _publicid;
        private string _idtable;
        private string _produit;
        private string _titre;

        public GedFolder() : base(WinnotDB.GedConnection) { }

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "FOLDERID");
            DB_Int(fex, "FOLDERID", ref _folderid);
            DB_String(fex, "PUBLICID", ref _publicid, 30, true);
            DB_String(fex, "IDTABLE", ref _idtable, 30, true);
            DB_String(fex, "PRODUIT", ref _produit, 30, true);
            DB_String(fex, "TITRE", ref _titre, 100, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "GEDFOLDS";
        }

        public int Id { get { return _folderid; } }
        public string Titre { get { return _titre; } }

        /// <summary>Documents linked (GEDLINKS) to this folder and to the other folders of the same entity.</summary>
        public List<GedDocument> Documents { get; private set; }

        /// <summary>
        /// These four shortcuts pass the helper's table-name constants, which are the same values
        /// LierDocumentGed stores through typeEntite.
        /// </summary>
        public static GedFolder FromDossier(decimal numero) { return FromEntite(QuavodexGedXHelper.TableDossier, numero); }
        public static GedFolder FromActe(decimal numero) { return FromEntite(QuavodexGedXHelper.TableActe, numero); }
        public static GedFolder FromBien(decimal numero) { return FromEntite(QuavodexGedXHelper.TableBien, numero); }
        public static GedFolder FromClient(decimal numero) { return FromEntite(QuavodexGedXHelper.TableClient, numero); }

        /// <summary>The entity's folder with its documents, or null when none was made for it.</summary>
        public static GedFolder FromEntite(string table, decimal numero)
        {
            // Several folders can exist for one entity, hence the multiple-results mode.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.MultipleResults);
            criteria.AddFilter("IDTABLE", table);
            // Written with no decimal part (1234m gives "1234") to match the text column.
            criteria.AddFilter("PUBLICID", numero.ToString("0"));
            DatabaseCollection<GedFolder> folders = new DatabaseCollection<GedFolder>();
            // Null both when the query fails and when no folder matches.
            if (!folders.Open(criteria) || folders.Count == 0)
                return null;

            // The lowest id is the folder returned; the other matching folders only contribute
            // documents.
            GedFolder folder = folders.OrderBy(f => f.Id).First();
            folder.Documents = new List<GedDocument>();
            foreach (GedFolder f in folders)
            {
                DatabaseCriteria links = new DatabaseCriteria(CriteriaOptimizeMode.MultipleResults);
                links.AddFilter("FOLID", f.Id);
                DatabaseCollection<GedLink> liens = new DatabaseCollection<GedLink>();
                // A failed link query skips that folder's documents without error.
                if (!liens.Open(links))
                    continue;
                foreach (GedLink lien in liens)
                {
                    GedDocument document = GedDocument.GetGedDocument(lien.DocumentId);
                    // Missing document rows are skipped, and a document linked from several
                    // folders is added once, by Id.
                    if (document != null && !folder.Documents.Any(d => d.Id == document.Id))
                        folder.Documents.Add(document);
                }
            }
            return folder;
        }
    }

    /// <summary>A link of a GED document to a folder (GEDLINKS).</summary>
    public class GedLink : DatabaseItem
    {
        private int _linkid;
        private int _docid;
        private int _folid;

        public GedLink() : base(WinnotDB.GedConnection) { }

        protected override void DBExchange(FieldExchange fex)
        {
            // LINKID is the key; DOCID and FOLID are what FromEntite uses.
            DB_PrimaryKey(fex, "LINKID");
            DB_Int(fex, "LINKID", ref _linkid);
            DB_Int(fex, "DOCID", ref _docid);
            DB_Int(fex, "FOLID", ref _folid);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "GEDLINKS";
        }

        /// <summary>
        /// FromEntite passes this int to GetGedDocument, which takes a decimal and casts it back.
        /// </summary>
        public int DocumentId { get { return _docid; } }
        public int FolderId { get { return _folid; } }
    }
}

namespace Ralbenex.WinNotaires.Business.Ged
{
    using System;
    using System.IO;

    /// <summary>
    /// Files a document into the local GED, in the folder of its entity (made when missing).
    /// </summary>
    public static class QuavodexGedXHelper
    {
        /// <summary>
        /// Produit is sent only when a folder has to be created; the table names are what
        /// FromEntite filters IDTABLE on.
        /// </summary>
        public const string Produit = "WINNOT";
        public const string TableDossier = "Dossier";
        public const string TableActe = "Acte";
        public const string TableBien = "Bien";
        public const string TableClient = "Client";

        /// <summary>
        /// Copies <paramref name="cheminFichier"/> into the GED folder of the entity
        /// (<paramref name="typeEntite"/>, <paramref name="numero"/>) and gives the new document's id.
        /// With <paramref name="silencieux"/>, a failure gives 0 instead of an exception.
        /// </summary>
        public static int LierDocumentGed(string cheminFichier, string typeEntite, string titre, int numero, bool silencieux)
        {
            try
            {
                // Thrown inside the try, so with silencieux a missing file also gives 0.
                if (!File.Exists(cheminFichier))
                    throw new FileNotFoundException("Fichier à classer introuvable", cheminFichier);
                QuavodexGedX.GedFolder folder = QuavodexGedX.GedFolder.FromEntite(typeEntite, numero);
                QuavodexGedXTools tools = new QuavodexGedXTools();
                // For an int, numero.ToString() gives the same text as FromEntite's "0" format (57
                // gives "57").
                int folderId = folder != null ? folder.Id : tools.CreateOrGetFolderID(Produit, typeEntite, titre, numero.ToString());
                int documentId = tools.AddDocument(cheminFichier, folderId);
                // A zero id counts as a failure, so 0 is returned only through the silent path.
                if (documentId == 0)
                    throw new InvalidOperationException("Le document n'a pas pu être classé dans la GED : " + cheminFichier);
                return documentId;
            }
            catch (Exception)
            {
                // Every exception is caught, including those from the folder lookup and the copy.
                if (silencieux)
                    return 0;
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Ralbenex.GED.Metier;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Business.Ged
{
    /// <summary>
    /// A document of the GED Online (part 029's Document, SQL Server base GEDONLINE) seen as a
    /// document of the office: the documents of an entity are those whose index field for the
    /// entity's id holds its number.
    /// </summary>
    public class GedOnlineDocumentWrapper : IWinnotDocumentContainer
    {
        private readonly Document _document;

        public GedOnlineDocumentWrapper(Document document)
        {
            _document = document;
            DateModification = document.DateIndexation;
        }

        /// <summary>Code of the index field that holds the entity's id.</summary>
        public static string CodeIndex(GedOnlineTypeIndex typeIndex)
        {
            switch (typeIndex)
            {
                case GedOnlineTypeIndex.Client: return "IDClient";
                case GedOnlineTypeIndex.Acte: return "IDActe";
                case GedOnlineTypeIndex.Bien: return "IDImmeuble";
                case GedOnlineTypeIndex.Lot: return "IDLot";
                default: return "IDDossier";
            }
        }

        /// <summary>
        /// Points the data layer at the GED Online instance of the server named in Winnot.ini
        /// (ServeurGedOnline); false when the office has no GED Online.
        /// </summary>
        public static bool InitGedConnection()
        {
            if (!ParametresIni.HasGedOnline)
                return false;
            string serverName = ParametresIni.ServeurGedOnline;
            if (string.IsNullOrEmpty(serverName))
                return false;
            serverName = serverName.Split(':', '/', '\\')[0];
            Ralbenex.Common.Data.DataManager.CommandTimeout = 300;
            Ralbenex.Common.Data.DataManager.ApplicationDbConnectionString = new ConnectionStringSettings("Ralbenex.GED",
                "Data Source=" + serverName + @"\GEDONLINE;Initial Catalog=GEDONLINE;Integrated security=True");
            return true;
        }

        public static IEnumerable<GedOnlineDocumentWrapper> GetDocuments(GedOnlineTypeIndex typeIndex, string valeur)
        {
            const string query = "SELECT DOCUMENT.* FROM DOCUMENT WHERE DOCUMENT.ID_DOCUMENT IN "
                + "(SELECT DOC_INDEX.ID_DOCUMENT FROM DOC_INDEX INNER JOIN CHAMP ON DOC_INDEX.ID_CHAMP = CHAMP.ID_CHAMP "
                + "WHERE CHAMP.CODE = @code AND DOC_INDEX.VALEUR_TEXTE = @valeur) ORDER BY DOCUMENT.NOM";
            return Document.LoadCollection(query, false, new[] { "@code", "@valeur" }, new object[] { CodeIndex(typeIndex), valeur }, (string)null)
                .Select(d => new GedOnlineDocumentWrapper(d)).ToList();
        }

        public static GedOnlineDocumentWrapper GetDocument(long id)
        {
            Document document = Document.LoadInstanceFromId(id);
            return document == null ? null : new GedOnlineDocumentWrapper(document);
        }

        public long ID { get { return _document.Id; } }

        /// <summary>Kept on the wrapper only (the GED Online dates its documents by indexation).</summary>
        public DateTime DateModification { get; set; }

        public string DocumentFilename { get { return _document.Nom; } }
        public string DocumentDisplayName { get { return string.IsNullOrEmpty(_document.Titre) ? _document.Nom : _document.Titre; } }
        public string DocumentCategory { get { return "GED Online"; } }

        public WinnotDocumentType DocumentType
        {
            get
            {
                switch (Path.GetExtension(_document.Nom ?? string.Empty).ToLowerInvariant())
                {
                    case ".doc":
                    case ".docx":
                    case ".rtf":
                        return WinnotDocumentType.WordDocument;
                    case ".pdf":
                        return WinnotDocumentType.PdfDocument;
                    case ".xls":
                    case ".xlsx":
                        return WinnotDocumentType.ExcelDocument;
                    case ".xml":
                        return WinnotDocumentType.XmlDocument;
                    default:
                        return WinnotDocumentType.DiversDocumentExternes;
                }
            }
        }

        public DateTime DateCreation { get { return _document.DateIndexation; } }
        public string LibelleEtat { get { return string.Empty; } }
        public int ImageIndex { get { return 50; } }

        /// <summary>Writes the document's content into the temporary folder and gives the file's path.</summary>
        public string ExtractDocument()
        {
            string chemin = Path.Combine(ParametresIni.RepertoireTemporaire, Path.GetFileName(_document.Nom));
            File.WriteAllBytes(chemin, _document.Contenu);
            return chemin;
        }

        public bool SaveDocument(string filename)
        {
            return _document.MettreAJourContenu(filename);
        }
    }
}

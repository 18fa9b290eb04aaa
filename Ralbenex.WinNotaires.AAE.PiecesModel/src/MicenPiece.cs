/*
 * Describes one Micen piece: its number, title, description, nature and file path, all set once
 * through the constructor. The document-container members are derived from these values: the file
 * name comes from the path, the category from the nature, and the document type is fixed.
 * ExtractDocument copies the file into a PiecesMicen subfolder of the configured temporary
 * directory.
 */
using System;
using System.IO;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.AAE.PiecesModel
{
    public class MicenPiece : IWinnotDocumentContainer
    {
        public decimal Numero { get; private set; }

        public string DocumentPath { get; private set; }

        public NatureMicenPieceType NatureMicenPiece { get; private set; }

        public string TitreDocument { get; private set; }

        public string DescriptionDocument { get; private set; }

        private MicenPiece()
        { }
        public MicenPiece(decimal numero, string titreDocument, string descriptionDocument, string documentPath, NatureMicenPieceType natureMicenPiece, DateTime dateCreation)
        {
            this.Numero = numero;
            this.DocumentPath = documentPath;
            this.NatureMicenPiece = natureMicenPiece;
            this.DateCreation = dateCreation;
            this.TitreDocument = titreDocument;
            this.DescriptionDocument = descriptionDocument;
        }

        public string DocumentFilename => Path.GetFileName(DocumentPath);

        public string DocumentDisplayName => DescriptionDocument;

        /// <summary>
        /// LibelleEtat returns this same nature-derived value, so category and state label cannot
        /// differ.
        /// </summary>
        public string DocumentCategory => NatureMicenPiece.GetDescription();

        public ZalsaRen.WinNotaires.Business.WinnotDocumentType DocumentType => WinnotDocumentType.AutresPiecesMicen;

        public DateTime DateCreation { get; private set; }

        public string LibelleEtat => DocumentCategory;

        public int ImageIndex => DocumentType.GetIconIndex();

        public string RepertoireTemporaire
        {
            get
            {
                var directory = ParametresIni.RepertoireTemporaire;
                var subDirectory = Path.Combine(directory, "PiecesMicen");
                // The folder is created on each read if missing, so the returned folder exists
                // before anything is copied into it.
                if (!Directory.Exists(subDirectory)) Directory.CreateDirectory(subDirectory);
                return subDirectory;
            }
        }

        public string ExtractDocument()
        {
            // A missing source file yields an empty string rather than an exception, so callers
            // must test the result before opening it.
            if (File.Exists(DocumentPath))
            {
                string destFile = Path.Combine(RepertoireTemporaire, this.DocumentFilename);
                // This overwrites any earlier copy with the same name; for example,
                // C:\Actes\acte.pdf ends up as <temp>\PiecesMicen\acte.pdf.
                File.Copy(DocumentPath, destFile, true);
                return destFile;
            }
            else
            {
                return string.Empty;
            }
        }

        public bool SaveDocument(string filename)
        {
            return false;
        }
    }
}

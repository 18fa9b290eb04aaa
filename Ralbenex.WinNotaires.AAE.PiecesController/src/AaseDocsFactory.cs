/*
 * Builds, for a dossier, the list of AASE formalities with their attached pieces, and rebuilds a
 * single piece from its numeric identifier. GetFromDossier and GetPiece both call FillMicenPieces.
 * FillMicenPieces reads the XML extracted from the stored record and adds annexes from a selector
 * container or, failing that, from annexe metadata. It then appends the personalised and integral
 * minute PDFs found in the formality's documents folder. Piece identifiers are the formality
 * number followed by a three-digit position. GetPiece splits them back and indexes a freshly
 * rebuilt list, so it relies on both callers filling pieces in the same order from the same files.
 */
using ZalsaRen.WinNotaires.Business;
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Exception = System.Exception;
using Ralbenex.WinNotaires.AAE.PiecesModel;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;
using Ralbenex.GALRONEX.Modele.Evenements;
using Log = Ralbenex.GALRONEX.Modele.Evenements.Log;

namespace Ralbenex.WinNotaires.AAE.PiecesController
{
    /// <summary>
    /// Factory usine
    /// </summary>
    public static class AaseDocsFactory
    {
        /// <summary>
        /// Creation de la liste des Aase d'un dossier avec la liste des pieces jointes
        /// </summary>
        public static AaseDocs GetFromDossier(decimal numeroDossier)
        {
            var aaseDocs = new AaseDocs();
            var list = AaseBaseCollection.FromDosNum(numeroDossier);
            // A null or empty record list yields an empty AaseDocs rather than null.
            if (list == null || !list.Any())
                return aaseDocs;

            foreach (var aaseBase in list)
            {
                var aaseDoc = new AaseDoc(aaseBase.Titre, aaseBase.Numero);
                FillMicenPieces(aaseDoc, aaseBase);
                aaseDocs.Add(aaseDoc);
            }

            return aaseDocs;
        }


        /// <summary>
        /// Ajoute les pieces jointes de telle formalité
        /// </summary>
        static void FillMicenPieces(AaseDoc aaseDoc, AaseBase aaseBdd)
        {
            if (aaseBdd == null)
                return;

            var aaseNum = aaseBdd.Numero;

            try
            {
                var xml = XmlHelper.ExtraireAaseObjectXml(aaseBdd);
                // XDocument.Load given a string reads from a file path or URI, so the extracted
                // value is used as a location, not as XML text.
                var xdoc = XDocument.Load(xml);

                // Ne pas modifier l'ordre !!!
                if (!FillAnnexesFromSelecteurDocuments(xdoc, aaseDoc))
                    FillAnnexesFromDossierDocuments(xdoc, aaseDoc, aaseBdd);  
                 
                // Minute identifiers are computed from the current piece count, so annexes must be
                // added first. The personalised minute goes before the integral one, which fixes
                // the positions GetPiece relies on.
                FillMinute(aaseDoc, aaseBdd, false);
                FillMinute(aaseDoc, aaseBdd, true);
            }
            catch (Exception ex)
            {
                // A failure is only logged: the formality keeps whichever pieces were added before
                // it, possibly none, and the caller gets no error.
                Log.Trace.TraceException(ex, $"Echec FillMicenPieces pour AASE n° {aaseNum}");
            }
        }


        static void FillMinute(AaseDoc aaseDoc, AaseBase aaseBdd, bool isIntegrale)
        {
            string pathDocuments = GetDocumentsFolder(aaseBdd);

            string minute = GetMinutePdfPath(pathDocuments, isIntegrale);
            // Nothing is added when the PDF does not exist in the documents folder.
            if (!string.IsNullOrWhiteSpace(minute) && File.Exists(minute))
            {
                NatureMicenPieceType nature = isIntegrale ? NatureMicenPieceType.CopieSimpleAvecAnnexes : NatureMicenPieceType.CopieSimpleSansAnnexe;
                string typeDocumentTxt = nature.GetDescription();
                FileInfo miniteInfo = new FileInfo(minute);

                // The source label carries the file's last write date and time, formatted with the
                // current culture's short patterns.
                var source = isIntegrale ? "Copie simple intégrale créée le " + miniteInfo.LastWriteTime.ToShortDateString() + " " + miniteInfo.LastWriteTime.ToShortTimeString() :
                    "Copie simple personnalisée créée le " + miniteInfo.LastWriteTime.ToShortDateString() + " " + miniteInfo.LastWriteTime.ToShortTimeString();

                var nb = aaseDoc.MicenPieces.Count();

                // Obtention d'un identifiant de pièce jointe.....
                decimal pieceId = $"{aaseDoc.Numero}000".ToDecimal() + nb + 1;
                var piece = new MicenPiece(pieceId, typeDocumentTxt, source, minute,  nature, DateTime.MinValue);
                aaseDoc.AjouterMicenPiece(piece);
            }
        }


        public static string GetMinutePdfPath(string pathDocuments, bool isIntegrale)
        {
            // Fixed file names: MinuteDoc.Pdf for the integral copy and MinutePersonnalisee.Pdf
            // for the personalised one.
            return isIntegrale ? Path.Combine(pathDocuments, "MinuteDoc.Pdf") : Path.Combine(pathDocuments, "MinutePersonnalisee.Pdf");
        }

        static void FillAnnexesFromDossierDocuments(XDocument xdoc, AaseDoc aaseDoc, AaseBase aaseBdd)
        {
            var metadonnees = xdoc.GetDescendantsList("AnnexeMetadonnees");
            // Unless there are both metadata elements and annexe elements, no annexe is added.
            if (metadonnees == null || !metadonnees.Any())
                return;

            var annexes = xdoc.GetDescendantsList("Annexe");
            if (annexes == null || !annexes.Any())
                return;

            // Numbering starts at suffix 001 and advances only when a piece is actually added,
            // keeping identifiers equal to list positions.
            decimal pieceId = $"{aaseDoc.Numero}001".ToDecimal();

            foreach (var annexe in annexes)
            {
                var id = annexe.GetAttributeValue("Id");
                string fileName = annexe.GetElementValue("FileName");

                // A stored path that does not exist is retried under the same file name in the
                // formality's documents folder; if that file is missing too, the annexe is skipped
                // below.
                if (!string.IsNullOrWhiteSpace(fileName) && !File.Exists(fileName))
                {
                    var possibleFileName = Path.Combine(GetDocumentsFolder(aaseBdd), Path.GetFileName(fileName));
                    if (File.Exists(possibleFileName))
                        fileName = possibleFileName;
                }
                    
                if (string.IsNullOrWhiteSpace(id) || string.IsNullOrWhiteSpace(fileName))
                    continue;

                if (!File.Exists(fileName))
                    continue;

                // The annexe is paired with the first metadata element whose Id matches exactly,
                // case-sensitively. An annexe with no matching metadata is dropped without
                // consuming an identifier.
                foreach (var metaXElement in metadonnees)
                {
                    var metaId = metaXElement.GetAttributeValue("Id");
                    if (string.IsNullOrWhiteSpace(metaId))
                        continue;

                    if (!metaId.Equals(id))
                        continue;

                    string typeDocument = metaXElement.GetElementValue("Titre");
                    string source = metaXElement.GetElementValue("Descriptif");

                    var piece = new MicenPiece(
                        pieceId++,
                        typeDocument,
                        source,
                        fileName,
                        NatureMicenPieceType.AnnexeMicen,
                        DateTime.MinValue);

                    aaseDoc.AjouterMicenPiece(piece);
                    break;
                }
            }
        }

        static string GetDocumentsFolder(AaseBase aaseBdd)
        {
            var datadir = ParametresIni.RepertoireDesDonnees;
            string appFolder = Path.Combine(datadir, "EditeurAASE");
            string parentFolder = Path.Combine(appFolder, "Documents");
            // Example: data directory D, CRPCEN 12345, dossier 7, acte 3 gives
            // D\EditeurAASE\Documents\12345 7 3.
            return Path.Combine(parentFolder, $"{Parametres.CrpcenEtudePourTeleacte} {aaseBdd.NumeroDossier} {aaseBdd.NumeroActe}");
        }


        /// <summary>
        /// Decodage du numPiece
        /// </summary>
        public static MicenPiece GetPiece(decimal numPiece)
        {
            // The last three digits are the piece position, and the remaining leading digits are
            // the formality number.
            const int pieceNumberLength = 3;

            string numPieceTxt = numPiece.ToString().Trim();
            // Example: 42003 splits into formality 42 and position 3. A value of three digits or
            // fewer, or one ending in 000, returns null.
            if (numPieceTxt.Length <= pieceNumberLength)
                return null;

            int subNumero = numPieceTxt.Length - pieceNumberLength;
            decimal aaseNum = numPieceTxt.Substring(0, subNumero).ToDecimal();
            int pieceNum = numPieceTxt.Substring(subNumero).ToInteger();
            if (pieceNum < 1)
                return null;

            // An unknown formality number returns null.
            var aaseBdd = AaseBase.GetAase(aaseNum);
            if (aaseBdd == null)
                return null;

            var aaseDoc = new AaseDoc(aaseBdd.Titre, aaseBdd.Numero);

            // The whole piece list is rebuilt from the files on disk, so the result depends on
            // those files still being present and unchanged since the identifier was issued.
            FillMicenPieces(aaseDoc, aaseBdd);

            // A position beyond the rebuilt list returns null; otherwise the 1-based position
            // indexes the list.
            if (pieceNum > aaseDoc.MicenPieces.Count())
                return null;

            return aaseDoc.MicenPieces[pieceNum - 1];
        }



         static bool FillAnnexesFromSelecteurDocuments(XDocument xdoc, AaseDoc aaseDoc)
         {
            var annexesMicenContainers = xdoc.GetDescendantsList("AnnexesMicenContainer");
            // Only the first container in the document is read.
            var annexesMicenContainer = annexesMicenContainers?.FirstOrDefault();
            if (annexesMicenContainer == null)
                return false;

            var selecteurId = annexesMicenContainer.GetElementValue("SelecteurId");
            // Returning false lets the caller fall back to the annexe metadata.
            if(string.IsNullOrWhiteSpace(selecteurId))
                return false;

            var selecteurMicenFiles = annexesMicenContainer.GetDescendantsList("SelecteurMicenFile");
            decimal pieceId = $"{aaseDoc.Numero}001".ToDecimal();

            foreach(var selecteurMicenFile in selecteurMicenFiles)
            {
                string fileName = selecteurMicenFile.GetElementValue("FilePath");
                string source = selecteurMicenFile.GetElementValue("Descriptif");
                string typeDocument = selecteurMicenFile.GetElementValue("Titre");

                // Entries without a path, or whose file is missing, are skipped without consuming
                // an identifier.
                if (string.IsNullOrWhiteSpace(fileName) || !File.Exists(fileName))
                    continue;


                var piece = new MicenPiece(
                        pieceId++,
                        typeDocument,
                        source,
                        fileName,
                        NatureMicenPieceType.AnnexeMicen,
                        DateTime.MinValue);

                aaseDoc.AjouterMicenPiece(piece);
            }

            // True is returned once a container with a selector id exists, even if no file was
            // added, so the metadata fallback is not attempted in that case.
            return true;
           
        }


    }
}

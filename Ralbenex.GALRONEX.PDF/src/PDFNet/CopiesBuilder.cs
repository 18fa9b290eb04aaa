/*
 * Builds PDF copies of an acte by copying its latest version into a new file in the working
 * folder, merging other documents into it in an order chosen by the options, then paginating and
 * saving it. Each public Build method that produces a copy follows the same sequence: copy the
 * file, open it, call InitSecurityHandler, merge, paginate, SaveAndClose, then try a PDF/A
 * conversion of the saved file and fall back to the saved file if that throws. The private Merge
 * helpers skip null or empty lists and items of the wrong type. After each mention or note, they
 * merge that item's own annexes. The executory copy also stamps a rendered header image on page 1
 * and reports a page number for the mention to deposit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Log = Ralbenex.GALRONEX.Modele.Evenements.Log;
using pdftron.Common;
using pdftron.PDF;
using static Ralbenex.GALRONEX.PDF.PDFNet.PDFHelper;
using System.Diagnostics;

namespace Ralbenex.GALRONEX.PDF.PDFNet
{
	public static class CopiesBuilder
	{
		#region Construction document (mention postérieure ou note d'info

		/// <summary>
		/// Sets mp.DocumentAndAnnexes. Without annexes it is the unchanged latest version.
		/// Otherwise it is a new file holding that version followed by its annexes. Any exception
		/// is logged and the latest version's path is used instead, so callers always get a usable
		/// path.
		/// </summary>
		public static void BuildMentionPosterieureAndAnnexes(string workingFolder, MentionPosterieure mp)
		{
			var docPath = NewPdfFileName(workingFolder);

			var pdfFilePath = mp.CheminDerniereVersion;

			if (!mp.HasAnnexes)
				mp.DocumentAndAnnexes = pdfFilePath;
			else
			{
				try
				{
					// Work happens on a copy so the source PDF is never modified. The overwrite
					// flag lets a reused file name be replaced.
					File.Copy(pdfFilePath, docPath, true);

					using (var pdfDoc = new pdftron.PDF.PDFDoc(docPath))
					{
						// Initialization required to perform any operation!
						pdfDoc.InitSecurityHandler();

						MergeAnnexes(pdfDoc, mp.Annexes);

						mp.DocumentAndAnnexes = SaveAndClose(pdfDoc, workingFolder);
					}
				}
				catch (Exception ex)
				{
					Log.Trace.TraceException(ex, "Erreur pendant la construction du document incluant la mention postérieure et ses annexes", Erreurs.GenerationOSFImpossible);

					mp.DocumentAndAnnexes = pdfFilePath;
				}
			}
		}

		/// <summary>
		/// Same sequence and fallback as BuildMentionPosterieureAndAnnexes, applied to a Note.
		/// </summary>
		public static void BuildNoteAndAnnexes(string workingFolder, Note note)
		{
			var docPath = NewPdfFileName(workingFolder);
			var pdfFilePath = note.CheminDerniereVersion;
			if (!note.HasAnnexes)
				note.DocumentAndAnnexes = pdfFilePath;
			else
			{
				try
				{
					File.Copy(pdfFilePath, docPath, true);

					using (var pdfDoc = new pdftron.PDF.PDFDoc(docPath))
					{
						// Initialization required to perform any operation!
						pdfDoc.InitSecurityHandler();

						MergeAnnexes(pdfDoc, note.Annexes);

						note.DocumentAndAnnexes = SaveAndClose(pdfDoc, workingFolder);
					}
				}
				catch (Exception ex)
				{
					Log.Trace.TraceException(ex, "Erreur pendant la construction du document incluant la note d'information et ses annexes", Erreurs.GenerationOSFImpossible);
					note.DocumentAndAnnexes = pdfFilePath;
				}
			}
		}
		#endregion

		#region Copie Autentique

		/// <summary>
		/// Returns the path of the finished copy: the PDF/A file if conversion succeeds, otherwise
		/// the plain saved PDF. Unlike the note and mention builders, exceptions thrown before the
		/// PDF/A step are not caught here.
		/// </summary>
		public static string BuildCopieAuthentique(string workingFolder, Document acte, List<Document> selectedAnnexes, List<Document> selectedMentionsLegales, List<Document> selectedNotes, MentionCopieAuthentique mentionConformite, OptionsGenerationCopie optionsCopie)
		{
			var docPath = NewPdfFileName(workingFolder);
			var lastVersionPath = acte.CheminDerniereVersion;
			var date = FindDateActe(lastVersionPath);

			File.Copy(lastVersionPath, docPath, true);

			string output;

			using (var pdfDoc = new pdftron.PDF.PDFDoc(docPath))
			{
				pdfDoc.InitSecurityHandler();
				pdftron.PDF.Font font = CreatePDFNetFont(pdfDoc);

				// The case sets the merge order. The conformity mention always follows the later
				// mentions. With MABCAN it comes before the annexes; otherwise it comes after
				// both. Notes always come last. Any other enum value throws.
				switch (optionsCopie.CopieOrdonnancement)
				{
					case OrdonnancementCopie.MABNAA:
						MergeAnnexes(pdfDoc, selectedAnnexes);
						MergeMentionsPosterieures(pdfDoc, selectedMentionsLegales);
						Merge(pdfDoc, mentionConformite.CheminDerniereVersion);
						MergeNotes(pdfDoc, selectedNotes);
						break;
					case OrdonnancementCopie.MAANBN:
						MergeMentionsPosterieures(pdfDoc, selectedMentionsLegales);
						MergeAnnexes(pdfDoc, selectedAnnexes);
						Merge(pdfDoc, mentionConformite.CheminDerniereVersion);
						MergeNotes(pdfDoc, selectedNotes);
						break;
					case OrdonnancementCopie.MABCAN:
						MergeMentionsPosterieures(pdfDoc, selectedMentionsLegales);
						Merge(pdfDoc, mentionConformite.CheminDerniereVersion);
						MergeAnnexes(pdfDoc, selectedAnnexes);
						MergeNotes(pdfDoc, selectedNotes);
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}

				// With IsNumeroterPage1 false, numbering starts at 2, so the first page carries no
				// number. The numbers go in the header here, while the executory copy puts them in
				// the footer.
				int pageNum = optionsCopie.IsNumeroterPage1 ? 1 : 2;
				Paginer(pdfDoc, pageNum, optionsCopie.TexteDePiedDePage, font, FontSize, PaginationPosition.entete);

				output = SaveAndClose(pdfDoc, workingFolder);
			}

			// Conversion runs after the using block, so the saved file is closed. Any failure is
			// swallowed and the non-PDF/A output is returned.
			try
			{
				// On tente de convertir le PDF au format PDF/A
				return SaveAsPdfA(workingFolder, output);
			}
			catch
			{
				return output;
			}
		}
		#endregion

		#region Copie Exécutoire

		public static string BuildCopieExecutoire(string workingFolder, Document acte, List<Document> selectedAnnexes, List<Document> selectedMentionsLegales, List<Document> selectedNotes, MentionCopieExecutoire mentionExecutoire, MentionPosterieure mentionADeposer, OptionsGenerationCopie optionsCopie,
			out int numPageCartoucheMention)
		{
			var docPath = NewPdfFileName(workingFolder);
			var lastVersionPath = acte.CheminDerniereVersion;
			var date = FindDateActe(lastVersionPath);

			File.Copy(lastVersionPath, docPath, true);

			string output;

			using (var pdfDoc = new pdftron.PDF.PDFDoc(docPath))
			{
				pdfDoc.InitSecurityHandler();
				pdftron.PDF.Font font = CreatePDFNetFont(pdfDoc);

				// The header is stamped before anything is merged, so it lands on the acte's own
				// first page.
				ApposerCopieExecutoireEntete(workingFolder, pdfDoc, mentionExecutoire.MentionEntete.CheminDerniereVersion);

				// Same orderings as the authentic copy, except that notes are not merged here.
				// They are added after the mention to deposit.
				switch (optionsCopie.CopieOrdonnancement)
				{
					case OrdonnancementCopie.MABNAA:
						MergeAnnexes(pdfDoc, selectedAnnexes);
						MergeMentionsPosterieures(pdfDoc, selectedMentionsLegales);
						Merge(pdfDoc, mentionExecutoire.CheminDerniereVersion);
						break;
					case OrdonnancementCopie.MAANBN:
						MergeMentionsPosterieures(pdfDoc, selectedMentionsLegales);
						MergeAnnexes(pdfDoc, selectedAnnexes);
						Merge(pdfDoc, mentionExecutoire.CheminDerniereVersion);
						break;
					case OrdonnancementCopie.MABCAN:
						MergeMentionsPosterieures(pdfDoc, selectedMentionsLegales);
						Merge(pdfDoc, mentionExecutoire.CheminDerniereVersion);
						MergeAnnexes(pdfDoc, selectedAnnexes);
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}

				// One past the page count just before the mention to deposit is merged. For
				// example, 12 pages so far gives 13, the number of the next page added.
				numPageCartoucheMention = pdfDoc.GetPageCount() + 1;
				AddMentionPosterieureAndAnnexes(pdfDoc, mentionADeposer);

				// Notes come after the deposited mention and its annexes, so they do not shift
				// numPageCartoucheMention.
				MergeNotes(pdfDoc, selectedNotes);

				int pageNum = optionsCopie.IsNumeroterPage1 ? 1 : 2;
				Paginer(pdfDoc, pageNum, optionsCopie.TexteDePiedDePage, font, FontSize, PaginationPosition.pied_de_page);

				output = SaveAndClose(pdfDoc, workingFolder);
			}

			try
			{
				// On tente de convertir le PDF au format PDF/A
				return SaveAsPdfA(workingFolder, output);
			}
			catch
			{
				return output;
			}
		}

		/// <summary>
		/// Crops the first page of the header PDF to the zone computed by CalculerZoneUtile, then
		/// renders it to an image with PDFNetUtils.GeneratePreview. That image is drawn on page 1
		/// of docToModify.
		/// </summary>
		private static void ApposerCopieExecutoireEntete(string workingFolder, PDFDoc docToModify, string pdfEntetePath)
		{
			using (var docEntete = new pdftron.PDF.PDFDoc(pdfEntetePath))
			{
				docEntete.InitSecurityHandler();

				var page = docEntete.GetPage(1);
				var utileRect = CalculerZoneUtile(page);
				page.SetCropBox(utileRect);

				var image = PDFNetUtils.GeneratePreview(workingFolder, page, Page.Box.e_crop, 288);

				var targetPage = docToModify.GetPage(1);
				var height = targetPage.GetPageHeight();
				var width = targetPage.GetPageWidth();
				var entetePageWidth = utileRect.x2 - utileRect.x1;
				// The height is y1 minus y2, matching the vertical orientation of the rectangle
				// returned by CalculerZoneUtile.
				var entetePageHeight = utileRect.y1 - utileRect.y2;
				var margeTop = 42.51968503937008;
				var translationY = height - margeTop;
				// Centres the image horizontally. For example, a page width of 595 and a header
				// width of 400 give (595 − 400) / 2 = 97.5.
				var translationX = (width - entetePageWidth) / 2;
				// Scales the image to the cropped header's width and height and moves its origin
				// to margeTop below the page top.
				var matrixImage = new Matrix2D(entetePageWidth, 0, 0, entetePageHeight, translationX, translationY);
				InsererImage(docToModify, targetPage, image, matrixImage);

				docEntete.Close();
			}
		}


		#endregion

		#region Copie Simple

		/// <summary>
		/// Returns null for a null acte. docPath is generated before that check.
		/// </summary>
		public static string BuildCopieSimple(string workingFolder, Document acte, List<Document> annexesActe, List<Document> mentionsLegales, List<Document> notes, OptionsGenerationCopie optionsCopie)
		{
			var docPath = NewPdfFileName(workingFolder);

			if (acte == null)
				return null;

			var lastVersionPath = acte.CheminDerniereVersion;
			var date = FindDateActe(lastVersionPath);

			File.Copy(lastVersionPath, docPath, true);

			string output;

			using (var pdfDoc = new pdftron.PDF.PDFDoc(docPath))
			{
				pdfDoc.InitSecurityHandler();
				pdftron.PDF.Font timesNewRomanFont = CreatePDFNetFont(pdfDoc);

				// This copy uses PositionMentionsNotesAnnexes rather than CopieOrdonnancement.
				// Notes are always merged last.
				switch (optionsCopie.PositionMentionsNotesAnnexes)
				{
					case PositionDesMentionsNotesAnnexes.AVANTLESANNEXES:
						MergeMentionsPosterieures(pdfDoc, mentionsLegales);
						// ExcludeAnnexes drops only the acte's own annexes. Annexes attached to
						// mentions or notes are still merged through
						// AddMentionPosterieureAndAnnexes and AddNoteAndAnnexe.
						if (!optionsCopie.ExcludeAnnexes)
							MergeAnnexes(pdfDoc, annexesActe);
						MergeNotes(pdfDoc, notes);
						break;
					case PositionDesMentionsNotesAnnexes.APRESLESANNEXES:
						if (!optionsCopie.ExcludeAnnexes)
							MergeAnnexes(pdfDoc, annexesActe);
						MergeMentionsPosterieures(pdfDoc, mentionsLegales);
						MergeNotes(pdfDoc, notes);
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}

				int pageNum = optionsCopie.IsNumeroterPage1 ? 1 : 2;
				Paginer(pdfDoc, pageNum, optionsCopie.TexteDePiedDePage, timesNewRomanFont, FontSize, PaginationPosition.entete);

				output = SaveAndClose(pdfDoc, workingFolder);
			}

			try
			{
				// On tente de convertir le PDF au format PDF/A
				return SaveAsPdfA(workingFolder, output);
			}
			catch
			{
				return output;
			}
		}
		#endregion

		#region Mention postérieures

		/// <summary>
		/// Items that are not MentionPosterieure are skipped without notice. A null or empty
		/// collection does nothing.
		/// </summary>
		private static void MergeMentionsPosterieures(PDFDoc pdfDoc, ICollection<Document> mentionsEtannexes)
		{
			if (mentionsEtannexes != null && mentionsEtannexes.Count > 0)
			{
				foreach (var mention in mentionsEtannexes)
				{
					if (mention is MentionPosterieure)
						AddMentionPosterieureAndAnnexes(pdfDoc, mention as MentionPosterieure);
				}
			}
		}
		#endregion

		#region Note

		/// <summary>
		/// Items that are not Note are skipped without notice. A null or empty collection does
		/// nothing.
		/// </summary>
		private static void MergeNotes(PDFDoc pdfDoc, ICollection<Document> notesEtannexes)
		{
			if (notesEtannexes != null && notesEtannexes.Count > 0)
			{
				foreach (var note in notesEtannexes)
				{
					if (note is Note)
						AddNoteAndAnnexe(pdfDoc, note as Note);
				}
			}
		}
		#endregion

		#region MergeMentionPosterieureAndAnnexes/Note

		/// <summary>
		/// Merges the mention, then its annexes, so each mention's annexes sit directly after it.
		/// </summary>
		private static void AddMentionPosterieureAndAnnexes(PDFDoc pdfDoc, MentionPosterieure mp)
		{
			Merge(pdfDoc, mp.CheminDerniereVersion);
			MergeAnnexes(pdfDoc, mp.Annexes);
		}

		private static void AddNoteAndAnnexe(PDFDoc pdfDoc, Note note)
		{
			Merge(pdfDoc, note.CheminDerniereVersion);
			MergeAnnexes(pdfDoc, note.Annexes);
		}

		#endregion

		#region Annexes
		/// <summary>
		/// Merges each annex's latest version in collection order and skips null entries.
		/// </summary>
		private static void MergeAnnexes(PDFDoc pdfDoc, ICollection<Document> annexes)
		{
			if (annexes != null && annexes.Count > 0)
			{
				foreach (var annexe in annexes)
				{
					if (annexe != null)
						Merge(pdfDoc, annexe.CheminDerniereVersion);
				}
			}
		}
		#endregion
	}
}

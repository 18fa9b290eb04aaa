/*
 * Runs one job picked by the first argument, in a working folder given as the second argument or a
 * part009 folder under the temp path. Most jobs first call Samples, which writes a set of small
 * sample PDFs into that folder and returns their paths by key. The jobs then pass those paths to
 * PDFHelper, PDFNetUtils, CopiesBuilder or the document and signature-collection models. Show
 * prints each PDF a job produces with its page count. The folder is state shared between runs:
 * Samples skips any file that already exists, so a sample is rewritten only after it is deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.PDF.PDFNet;
using Ralbenex.GALRONEX.PDF.RecueilsModel;

namespace Examples
{
    // The PDF part (009): copies, signature frames, previews, PDF/A and printing, on PDF files this example makes.
    public static class Part009
    {
        /// <summary>
        /// Returns 0 when a job runs to its end and 1 for an unknown job; an empty or missing first
        /// argument lands in the default branch. Exceptions from the jobs are not caught.
        /// </summary>
        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            string folder = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "part009");
            // Created before the switch because every job, including the default one, may write
            // into it; the call does nothing if the folder already exists.
            Directory.CreateDirectory(folder);
            switch (job)
            {
                case "exemples": // exemples <dossier>: writes the sample deed, annexes, mentions and notes
                {
                    foreach (var f in Samples(folder))
                        Console.WriteLine(f.Key + " : " + f.Value + (f.Value.EndsWith(".pdf") ? " (" + PDFHelper.GetPageCount(f.Value) + " pages)" : ""));
                    return 0;
                }
                case "copies": // copies <dossier>: the five assemblies of CopiesBuilder
                {
                    var s = Samples(folder);
                    // Each Document gets an identifier, the working folder, its type and the
                    // sample path taken from the dictionary by key.
                    var acte = new Document("acte", folder, DocumentType.Acte, s["acte"], null);
                    var annexes = new List<Document> { new Document("a1", folder, DocumentType.Annexe, s["annexe1"], null), new Document("a2", folder, DocumentType.Annexe, s["annexe2"], null) };
                    // The mention and the note carry their own annex lists, which the
                    // mention-and-annexes and note-and-annexes builds at the end of this job join
                    // to them.
                    var mention = new MentionPosterieure("m1", s["mention"], DocumentType.MentionPosterieure, folder, null) { Annexes = new List<Document> { new Document("ma", folder, DocumentType.AnnexeMentionPosterieure, s["annexeMention"], null) } };
                    var note = new Note("n1", s["note"], DocumentType.Note, folder, null) { Annexes = new List<Document> { new Document("na", folder, DocumentType.AnnexeNote, s["annexeNote"], null) } };
                    var conformite = new MentionCopieAuthentique("mc", s["conformite"], folder, null);
                    var executoire = new MentionCopieExecutoire("me", s["executoire"], folder, null) { MentionEntete = new Document("ee", folder, DocumentType.MentionEntete, s["entete"], null) };
                    // Reuses the mention sample file but as a MentionASigner document; it is
                    // passed only to the enforceable copy build.
                    var mentionADeposer = new MentionPosterieure("md", s["mention"], DocumentType.MentionASigner, folder, null);
                    // One options object serves all three copy builds, so the change made to it
                    // after the enforceable copy applies only to the simple copy.
                    var options = new OptionsGenerationCopie { CopieOrdonnancement = OrdonnancementCopie.MABNAA, TexteDePiedDePage = "Copie authentique - Office notarial de Saint-Jean", IsNumeroterPage1 = false };
                    var mentions = new List<Document> { mention };
                    var notes = new List<Document> { note };

                    Show("Copie authentique", CopiesBuilder.BuildCopieAuthentique(folder, acte, annexes, mentions, notes, conformite, options));
                    // The out value is the page where the mention to deposit starts, as the next
                    // output line reports it.
                    string ce = CopiesBuilder.BuildCopieExecutoire(folder, acte, annexes, mentions, notes, executoire, mentionADeposer, options, out int pageCartouche);
                    Show("Copie executoire", ce);
                    Console.WriteLine("  la mention a deposer commence page " + pageCartouche);
                    options.PositionMentionsNotesAnnexes = PositionDesMentionsNotesAnnexes.APRESLESANNEXES;
                    Show("Copie simple", CopiesBuilder.BuildCopieSimple(folder, acte, annexes, mentions, notes, options));
                    // Must run before Show reads note.DocumentAndAnnexes; the same order holds for
                    // the mention two lines below.
                    CopiesBuilder.BuildNoteAndAnnexes(folder, note);
                    Show("Note et annexes", note.DocumentAndAnnexes);
                    CopiesBuilder.BuildMentionPosterieureAndAnnexes(folder, mention);
                    Show("Mention et annexes", mention.DocumentAndAnnexes);
                    return 0;
                }
                case "cadre": // cadre <dossier> [nom] [lieu] [mention manuscrite]: frame, signature image and PDF/A
                {
                    var s = Samples(folder);
                    // Optional arguments 2 to 4 override the name, the place and the handwritten
                    // mention; with no fourth extra argument the handwritten mention stays null.
                    var contenu = new CadreSignatureContent(FormatDateSignature.EnToutesLettresAvecMille)
                    {
                        PoliceName = "Arial",
                        PoliceSize = 10,
                        FullName = args.Length > 2 ? args[2] : "Maître Jean DUPONT",
                        LieuSignature = args.Length > 3 ? args[3] : "A Saint-Jean-de-la-Ruelle",
                        MentionManuscrite = args.Length > 4 ? args[4] : null,
                        DateSignature = DateTime.Today,
                    };
                    // The image is the PNG that Samples renders from the signaturePdf sample.
                    byte[] image = File.ReadAllBytes(s["signature"]);
                    // These four locals are passed by ref and read after the stamping call: the
                    // box, space and preview are dereferenced without a null check, so the call
                    // has to fill them.
                    double hauteur = 0;
                    Ralbenex.GALRONEX.Common.Image.ImageFromFile apercu = null;
                    PdfBox cadre = null, espace = null;
                    string signe = PDFHelper.StampCadreSignature(folder, s["recueil"], contenu, image, true, true, 96, ref hauteur, ref apercu, ref cadre, ref espace);
                    Show("Recueil signe (PDF/A)", signe);
                    Console.WriteLine("  cadre  : haut {0:0.#} gauche {1:0.#} {2:0.#} x {3:0.#} pt", cadre.Top, cadre.Left, cadre.Size.Width, cadre.Size.Height);
                    Console.WriteLine("  espace : haut {0:0.#} gauche {1:0.#} {2:0.#} x {3:0.#} pt", espace.Top, espace.Left, espace.Size.Width, espace.Size.Height);
                    Console.WriteLine("  apercu de la derniere page : " + apercu.Chemin);
                    Console.WriteLine("  texte : " + PDFHelper.GetAsTxt(signe));
                    var signatureImage = PDFNetUtils.GeneratePreviewLastPage(folder, s["signaturePdf"], 72);
                    // The box's first value is the height filled in by the stamping call minus the
                    // space's top; for example a height of 842 and a top of 200 give 642. Left and
                    // size are copied from the space unchanged.
                    string appose = PDFHelper.InsertSignatureApposee(folder, signe, new PdfImage(signatureImage, new PdfBox(hauteur - espace.Top, espace.Left, espace.Size)));
                    Show("Signature apposee (PDF/A)", appose);
                    return 0;
                }
                case "pdfa": // pdfa <dossier> <pdf>: converts a PDF to PDF/A
                {
                    // The PDF path is required here; without a third argument args[2] throws
                    // IndexOutOfRangeException.
                    Show("PDF/A", PDFHelper.SaveAsPdfA(folder, args[2]));
                    return 0;
                }
                case "apercu": // apercu <dossier> [pdf] [dpi]: previews of the first and last pages
                {
                    string pdf = args.Length > 2 ? args[2] : Samples(folder)["acte"];
                    // Parsed with double.Parse under the current culture; with no fourth argument
                    // the preview uses 72.
                    double dpi = args.Length > 3 ? double.Parse(args[3]) : 72;
                    // PDFDoc pages are numbered from 1, so GetPage(1) is the first page; the using
                    // block disposes the document before the last-page preview opens the file
                    // again by path.
                    using (var doc = new pdftron.PDF.PDFDoc(pdf))
                    {
                        var premiere = PDFNetUtils.GeneratePreview(folder, doc.GetPage(1), pdftron.PDF.Page.Box.e_crop, dpi);
                        Console.WriteLine("Premiere page : {0} ({1} x {2} px)", premiere.Chemin, premiere.Largeur, premiere.Hauteur);
                    }
                    var derniere = PDFNetUtils.GeneratePreviewLastPage(folder, pdf, dpi);
                    Console.WriteLine("Derniere page : {0} ({1} x {2} px)", derniere.Chemin, derniere.Largeur, derniere.Hauteur);
                    return 0;
                }
                case "imprimer": // imprimer <dossier> [pdf]: prints on the default printer
                {
                    string pdf = args.Length > 2 ? args[2] : Samples(folder)["acte"];
                    // Only the printer count and the first installed printer's name are printed;
                    // printers[0] is simply the first entry of the installed list.
                    var printers = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
                    Console.WriteLine("Imprimantes : " + printers.Count + (printers.Count > 0 ? " (" + printers[0] + ")" : ""));
                    PrintHelper.Print(pdf);
                    Console.WriteLine("Impression de " + pdf + " envoyee.");
                    return 0;
                }
                case "modeles": // modeles <dossier>: the document and signature-collection models
                {
                    var s = Samples(folder);
                    // A collection initializer; the properties read next, such as Acte, Annexes,
                    // NoteASigner and MentionsPublication, pick their members out of this one
                    // list.
                    var docs = new Documents
                    {
                        new Document("acte", folder, DocumentType.Acte, s["acte"], null) { Titre = "Vente", Descriptif = "Acte de vente" },
                        new Document("a1", folder, DocumentType.Annexe, s["annexe1"], null) { IdentifiantFlux = "A1" },
                        new Note("n1", s["note"], DocumentType.NoteASigner, folder, null),
                        new MentionPosterieure("m1", s["mention"], DocumentType.MentionPosterieure, folder, null) { Nature = NatureMention.PublicationJoafe },
                    };
                    Console.WriteLine("Acte : " + docs.Acte.Intitule + ", " + docs.Acte.NombreDePages + " pages");
                    Console.WriteLine("Annexes lues : " + docs.AreAllAnnexesRead + "; note a signer : " + (docs.NoteASigner != null) + "; mentions de publication : " + docs.MentionsPublication.Count);
                    string cache = Path.Combine(folder, "documents.xml");
                    // Marks the first annex read, saves the cache, clears every read flag, then
                    // restores the flags from the cache, so the last line shows whether the read
                    // flag survived that round trip.
                    docs.Annexes[0].Lu = true;
                    docs.SaveCache(cache);
                    docs.MarkAllAsUnread();
                    docs.UpdatePropertyAnnexeLu(null, cache);
                    Console.WriteLine("Annexes lues apres relecture du cache : " + docs.AreAllAnnexesRead);

                    var recueils = new Recueils();
                    // One recueil for office 75001, whose notary is then looked up by that same
                    // code.
                    var recueil = new Recueil { CrpcenRecueil = "75001", NotaireRecueil = new NotaireRecueil { RoleNotaire = RoleNotaire.Instrumentaire, Identifiant = "75001A", EtatCivil = new EtatCivilNotaire { Nom = "DUPONT", Prenoms = new List<string> { "JEAN" } } } };
                    recueils.Add(recueil);
                    Console.WriteLine("Notaire du 75001 : " + recueils.GetNotaireByCrpcen("75001").CiviliteNomPrenomsRaisonSociale + "; seance terminee : " + recueils.IsSeanceSignatureTerminee());
                    // The signature date is set and the state changed before the session is
                    // checked again, so the second output line reflects both.
                    recueil.NotaireRecueil.SignatureRecueil = new SignatureRecueil { DateSignature = DateTime.Today };
                    recueils.SetEtatRecueilByCrpcen("75001", EtatRecueil.MapCompleted);
                    Console.WriteLine("Apres signature : seance terminee " + recueils.IsSeanceSignatureTerminee() + ", recueils complets " + recueils.Complets() + " (" + recueil.UIEtatRecueil + ")");
                    return 0;
                }
                default:
                    Console.Error.WriteLine("Jobs: exemples|copies|cadre|pdfa|apercu|imprimer|modeles <dossier> ...");
                    return 1;
            }
        }

        /// <summary>
        /// Opens the PDF again on each call just to count its pages.
        /// </summary>
        private static void Show(string what, string pdf)
            => Console.WriteLine("{0} : {1} ({2} pages)", what, pdf, PDFHelper.GetPageCount(pdf));

        /// <summary>Writes the sample PDFs (once) into the folder and returns their paths.</summary>
        public static Dictionary<string, string> Samples(string folder)
        {
            // A new dictionary is returned on each call; paths are recorded even for files that
            // already exist, so callers get every key either way.
            var files = new Dictionary<string, string>();
            // Make passes a null size, which selects an A4 page in MakeSized; each string array
            // given is one page and each string is one line of text.
            void Make(string name, params string[][] pages) => MakeSized(name, null, pages);
            void MakeSized(string name, pdftron.PDF.Rect size, params string[][] pages)
            {
                string path = Path.Combine(folder, name + ".pdf");
                files[name] = path;
                // An existing file is left as it is, so changing the text of a sample has no
                // effect until its file is deleted.
                if (File.Exists(path)) return;
                using (var doc = new pdftron.PDF.PDFDoc())
                {
                    foreach (var lines in pages)
                    {
                        // A null size gives an A4 page from PDFHelper; otherwise the page has
                        // exactly the rectangle given.
                        var page = size == null ? PDFHelper.CreatePageA4(doc) : doc.PageCreate(size);
                        using (var builder = new pdftron.PDF.ElementBuilder())
                        using (var writer = new pdftron.PDF.ElementWriter())
                        {
                            writer.Begin(page);
                            // The font is created from the SDF document for each page and used at
                            // size 12 by the text objects below.
                            var font = pdftron.PDF.Font.CreateTrueTypeFont(doc.GetSDFDoc(), new System.Drawing.Font("Times New Roman", 1f), true, true);
                            // On A4 the first line is placed at y 780 and x 72; on a custom page
                            // it sits at half the page height and x 10, for example y 30 on the
                            // 160 by 60 signature page.
                            double y = size == null ? 780 : size.y2 / 2;
                            foreach (var line in lines)
                            {
                                double x = size == null ? 72 : 10;
                                // Each line is written as its own text object (begin, run, end)
                                // with an absolute text matrix, so lines do not depend on one
                                // another's position.
                                var text = builder.CreateTextBegin(font, 12);
                                writer.WriteElement(text);
                                var run = builder.CreateTextRun(line);
                                run.SetTextMatrix(1, 0, 0, 1, x, y);
                                writer.WriteElement(run);
                                writer.WriteElement(builder.CreateTextEnd());
                                // Each line sits 18 points below the previous one, so five lines
                                // on an A4 page start at 780, 762, 744, 726 and 708.
                                y -= 18;
                            }
                            writer.End();
                        }
                        // The page is added only after the writer has ended on it.
                        doc.PagePushBack(page);
                    }
                    doc.Save(path, pdftron.SDF.SDFDoc.SaveOptions.e_remove_unused);
                }
            }
            // Three arrays give the deed three pages; the other samples have one page except
            // annexe2, which has two.
            Make("acte", new[] { "VENTE", "L'AN DEUX MILLE VINGT-SIX", "LE TREIZE DECEMBRE", "Maitre Jean DUPONT, notaire a Saint-Jean-de-la-Ruelle,", "A RECU le present acte de vente." },
                new[] { "DESIGNATION", "Une maison d'habitation situee 3 rue des Lilas." }, new[] { "DONT ACTE sur trois pages." });
            Make("annexe1", new[] { "ANNEXE 1 - Plan cadastral" });
            Make("annexe2", new[] { "ANNEXE 2 - Diagnostics techniques" }, new[] { "Suite des diagnostics" });
            Make("mention", new[] { "MENTION POSTERIEURE", "Publication au service de la publicite fonciere." });
            Make("annexeMention", new[] { "Annexe de la mention : etat hypothecaire" });
            Make("note", new[] { "NOTE D'INFORMATION", "Rectification d'une erreur materielle." });
            Make("annexeNote", new[] { "Annexe de la note : courrier" });
            Make("conformite", new[] { "Collationnee et certifiee conforme a la minute." });
            Make("executoire", new[] { "Copie executoire delivree a Monsieur MARTIN." });
            Make("entete", new[] { "REPUBLIQUE FRANCAISE", "AU NOM DU PEUPLE FRANCAIS" });
            Make("recueil", new[] { "RECUEIL DES SIGNATURES", "Les parties ont signe le present acte." });
            // A small 160 by 60 point page with one line, used as the source of the signature
            // image.
            MakeSized("signaturePdf", new pdftron.PDF.Rect(0, 0, 160, 60), new[] { "J. Dupont" });
            // The PNG is made by rendering the last page of signaturePdf at 144 and copying the
            // rendered file, so it depends on signaturePdf existing, which the line above ensures.
            files["signature"] = Path.Combine(folder, "signature.png");
            if (!File.Exists(files["signature"]))
            {
                var png = PDFNetUtils.GeneratePreviewLastPage(folder, files["signaturePdf"], 144);
                File.Copy(png.Chemin, files["signature"]);
            }
            return files;
        }
    }
}

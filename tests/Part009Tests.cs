/*
 * Tests for the copy builders, the PDF helper, the preview and print utilities, and the document
 * and sheet models. Each test works inside a temporary folder that the constructor creates and
 * Dispose deletes. Source PDFs are generated on the fly by Pdf, which writes one page per string
 * array and one text run per line. The results are read back with PdfPig to compare page text,
 * count images or look for the PDF/A identification marker. Tests that need a font or a printer
 * adapt to what the machine has.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.PDF.PDFNet;
using Ralbenex.GALRONEX.PDF.RecueilsModel;
using Xunit;

public class Part009Tests : IDisposable
{
    /// <summary>
    /// A new GUID per instance gives every test its own folder, because xUnit builds a fresh class
    /// instance for each test.
    /// </summary>
    private readonly string dossier = Path.Combine(Path.GetTempPath(), "Part009Tests-" + Guid.NewGuid().ToString("N"));

    public Part009Tests()
    {
        Directory.CreateDirectory(dossier);
        // The test runner shadow-copies the assemblies: the handwritten-style font goes beside the copy too.
        string font = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "segoesc.ttf");
        // File.Copy without overwrite throws when the target exists, so the copy runs only when
        // the font is absent beside the assemblies and present in the base directory.
        if (!File.Exists(PDFHelper.FontScriptPath) && File.Exists(font))
            File.Copy(font, PDFHelper.FontScriptPath);
    }

    /// <summary>
    /// Recursive delete, so every generated PDF, image and cache file goes with the folder.
    /// </summary>
    public void Dispose() => Directory.Delete(dossier, true);

    /// <summary>A PDF of one page per entry, each page holding its lines of text.</summary>
    private string Pdf(string name, params string[][] pages)
    {
        // The name becomes the file name, so two calls with the same name in one test overwrite
        // the earlier file.
        string path = Path.Combine(dossier, name + ".pdf");
        using (var doc = new pdftron.PDF.PDFDoc())
        {
            foreach (var lines in pages)
            {
                // Pages come from PDFHelper's A4 factory, so the geometry checks below (841.89
                // high, 842 pixels at 72 dpi) hold for every generated page.
                var page = PDFHelper.CreatePageA4(doc);
                using (var builder = new pdftron.PDF.ElementBuilder())
                using (var writer = new pdftron.PDF.ElementWriter())
                {
                    writer.Begin(page);
                    // The point size given here is ignored; the run's size is set to 12 by
                    // CreateTextBegin.
                    var font = pdftron.PDF.Font.CreateTrueTypeFont(doc.GetSDFDoc(), new System.Drawing.Font("Arial", 1f), true, true);
                    // Lines start at y = 780 and go down 18 points each, so the third line of a
                    // page sits at 744 with its left edge at x = 72.
                    double y = 780;
                    foreach (var line in lines)
                    {
                        writer.WriteElement(builder.CreateTextBegin(font, 12));
                        var run = builder.CreateTextRun(line);
                        run.SetTextMatrix(1, 0, 0, 1, 72, y);
                        writer.WriteElement(run);
                        writer.WriteElement(builder.CreateTextEnd());
                        y -= 18;
                    }
                    writer.End();
                }
                // The page is appended only after writer.End, once its content stream is complete.
                doc.PagePushBack(page);
            }
            doc.Save(path, pdftron.SDF.SDFDoc.SaveOptions.e_remove_unused);
        }
        return path;
    }

    /// <summary>
    /// Gives a one-page PDF whose file name and only line are the same text.
    /// </summary>
    private string Pdf(string text) => Pdf(text, new[] { text });

    /// <summary>
    /// Wraps a generated one-page PDF in a Document keyed by its text, typed Annexe unless told
    /// otherwise.
    /// </summary>
    private Document Doc(string text, DocumentType type = DocumentType.Annexe) => new Document(text, dossier, type, Pdf(text), null);

    private static string[] Pages(string pdf)
    {
        // PdfPig words are joined with single spaces, giving one string per page in page order.
        using (var doc = UglyToad.PdfPig.PdfDocument.Open(pdf))
            return doc.GetPages().Select(p => string.Join(" ", p.GetWords().Select(w => w.Text))).ToArray();
    }

    /// <summary>
    /// Looks for the pdfaid:part property of the PDF/A identification metadata in the raw bytes;
    /// the bytes are not parsed as PDF.
    /// </summary>
    private static bool IsPdfA(string pdf) => Encoding.ASCII.GetString(File.ReadAllBytes(pdf)).Contains("pdfaid:part");

    #region CopiesBuilder

    [Fact]
    public void CopieAuthentique_assembles_in_the_chosen_order_numbers_from_page_2_and_is_PDF_A()
    {
        // A two-page deed, so the numbering checks can look at page 2.
        var acte = new Document("acte", dossier, DocumentType.Acte, Pdf("acte", new[] { "ACTE1" }, new[] { "ACTE2" }), null);
        var mention = new MentionPosterieure("m", Pdf("MENTION"), DocumentType.MentionPosterieure, dossier, null) { Annexes = new List<Document> { Doc("ANNEXEMENTION") } };
        var note = new Note("n", Pdf("NOTE"), DocumentType.Note, dossier, null);
        var conformite = new MentionCopieAuthentique("c", Pdf("CONFORMITE"), dossier, null);
        var options = new OptionsGenerationCopie { CopieOrdonnancement = OrdonnancementCopie.MABCAN, IsNumeroterPage1 = false, TexteDePiedDePage = "Copie" };

        // The mention list also holds a plain Document; it does not appear in the expected pages,
        // so only MentionPosterieure entries are placed.
        string copie = CopiesBuilder.BuildCopieAuthentique(dossier, acte, new List<Document> { Doc("ANNEXE") }, new List<Document> { mention, Doc("IGNOREE") }, new List<Document> { note }, conformite, options);

        string[] pages = Pages(copie);
        // This is the page order the chosen ordering must produce: each mention followed by its
        // own annexes, then the conformity mention, the annexes and the notes.
        string[] attendu = { "ACTE1", "ACTE2", "MENTION", "ANNEXEMENTION", "CONFORMITE", "ANNEXE", "NOTE" };
        Assert.Equal(attendu.Length, pages.Length);
        for (int i = 0; i < attendu.Length; i++)
            Assert.Contains(attendu[i] + " ", pages[i] + " ");
        // With IsNumeroterPage1 false, page 1 carries no number, while page 2 carries both its
        // number and the footer text.
        Assert.DoesNotContain("Page 1", pages[0]);
        Assert.Contains("Page 2", pages[1]);
        Assert.Contains("Copie", pages[1]);
        Assert.True(IsPdfA(copie));
    }

    [Fact]
    public void CopieExecutoire_stamps_the_header_and_gives_the_page_of_the_mention_to_file()
    {
        var acte = new Document("acte", dossier, DocumentType.Acte, Pdf("acte", new[] { "ACTE1" }, new[] { "ACTE2" }), null);
        // The executoire mention carries a header document, which must come out as an image on the
        // first page.
        var executoire = new MentionCopieExecutoire("e", Pdf("EXECUTOIRE"), dossier, null) { MentionEntete = Doc("ENTETE", DocumentType.MentionEntete) };
        var aDeposer = new MentionPosterieure("d", Pdf("ADEPOSER"), DocumentType.MentionASigner, dossier, null);
        var options = new OptionsGenerationCopie { CopieOrdonnancement = OrdonnancementCopie.MABNAA, IsNumeroterPage1 = true };

        // The out value is the 1-based page of the mention to file; the test reads it as
        // pages[page - 1].
        string copie = CopiesBuilder.BuildCopieExecutoire(dossier, acte, new List<Document> { Doc("ANNEXE") }, null, new List<Document> { Doc("NOTE", DocumentType.Note) }, executoire, aDeposer, options, out int page);

        string[] pages = Pages(copie);
        // Two deed pages plus the annex, the executoire mention and the mention to file make five
        // pages, and the mention to file lands on the last one.
        Assert.Equal(5, page);
        Assert.Contains("ADEPOSER", pages[page - 1]);
        Assert.Equal(5, pages.Length);                       // the plain Document typed Note is not a Note: left out
        using (var doc = UglyToad.PdfPig.PdfDocument.Open(copie))
            Assert.NotEmpty(doc.GetPage(1).GetImages());     // the header, rendered from its useful area
        // IsNumeroterPage1 is true here, so the first page shows its number too.
        Assert.Contains("Page 1", pages[0]);
    }

    [Fact]
    public void CopieSimple_leaves_out_excluded_annexes_and_a_missing_deed_gives_null()
    {
        // With annexes excluded and mentions placed before the annexes, the result holds only the
        // deed and the mention.
        var options = new OptionsGenerationCopie { PositionMentionsNotesAnnexes = PositionDesMentionsNotesAnnexes.AVANTLESANNEXES, ExcludeAnnexes = true };
        var mention = new MentionPosterieure("m", Pdf("MENTION"), DocumentType.MentionPosterieure, dossier, null);

        string copie = CopiesBuilder.BuildCopieSimple(dossier, Doc("ACTE", DocumentType.Acte), new List<Document> { Doc("ANNEXE") }, new List<Document> { mention }, null, options);

        string[] pages = Pages(copie);
        Assert.Equal(2, pages.Length);
        Assert.Contains("MENTION", pages[1]);
        // A null deed returns null rather than throwing, even with every other list null.
        Assert.Null(CopiesBuilder.BuildCopieSimple(dossier, null, null, null, null, options));
    }

    [Fact]
    public void Note_and_mention_with_their_annexes_and_the_fallbacks()
    {
        // The null entry in the annexes is skipped, so the result has exactly three pages.
        var note = new Note("n", Pdf("NOTE"), DocumentType.Note, dossier, null) { Annexes = new List<Document> { Doc("A1"), null, Doc("A2") } };
        CopiesBuilder.BuildNoteAndAnnexes(dossier, note);
        Assert.Equal(new[] { "NOTE", "A1", "A2" }, Pages(note.DocumentAndAnnexes));

        var seule = new Note("s", Pdf("SEULE"), DocumentType.Note, dossier, null);
        CopiesBuilder.BuildNoteAndAnnexes(dossier, seule);
        // A note without annexes gets no merged file: DocumentAndAnnexes is simply its own latest
        // version.
        Assert.Equal(seule.CheminDerniereVersion, seule.DocumentAndAnnexes);

        var annexe = Doc("ABSENTE");
        var mention = new MentionPosterieure("m", Pdf("MENTION"), DocumentType.MentionPosterieure, dossier, null) { Annexes = new List<Document> { annexe } };
        // The annex's working copy is overwritten after construction, because the constructor
        // itself rejects a missing file.
        File.WriteAllText(annexe.CheminDerniereVersion, "pas un pdf");
        CopiesBuilder.BuildMentionPosterieureAndAnnexes(dossier, mention);
        Assert.Equal(mention.CheminDerniereVersion, mention.DocumentAndAnnexes);   // a broken annex: the mention alone
    }

    #endregion

    #region PDFHelper

    /// <summary>
    /// Frame content with a fixed date, so that the year "2026" can be looked for in the extracted
    /// text; the handwritten mention is optional.
    /// </summary>
    private static CadreSignatureContent Contenu(string mention = null) => new CadreSignatureContent(FormatDateSignature.EnChiffres)
    {
        PoliceName = "Arial", PoliceSize = 10, FullName = "Maître Jean DUPONT", LieuSignature = "A Orléans",
        DateSignature = new DateTime(2026, 12, 13), MentionManuscrite = mention,
    };

    /// <summary>
    /// Draws a 120 by 60 white PNG with a blue diagonal to use as the signature image.
    /// </summary>
    private string Signature()
    {
        string png = Path.Combine(dossier, "signature.png");
        using (var bmp = new System.Drawing.Bitmap(120, 60))
        using (var g = System.Drawing.Graphics.FromImage(bmp))
        {
            g.Clear(System.Drawing.Color.White);
            g.DrawLine(System.Drawing.Pens.Blue, 5, 50, 115, 10);
            bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
        }
        return png;
    }

    [Fact]
    public void StampCadreSignature_writes_the_frame_with_its_texts_and_image_as_PDF_A()
    {
        double hauteur = 0;
        Ralbenex.GALRONEX.Common.Image.ImageFromFile apercu = null;
        PdfBox cadre = null, espace = null;

        // Besides the new PDF path, the ref arguments return the page height, a preview bitmap,
        // the frame box and the inner space box.
        string pdf = PDFHelper.StampCadreSignature(dossier, Pdf("RECUEIL"), Contenu("Bon pour accord"), File.ReadAllBytes(Signature()), true, true, 72, ref hauteur, ref apercu, ref cadre, ref espace);

        string texte = PDFHelper.GetAsTxt(pdf);
        foreach (var attendu in new[] { "Mention manuscrite", "Bon pour accord", "Maître Jean DUPONT", "A Orléans", "2026" })
            Assert.Contains(attendu, texte);
        Assert.True(IsPdfA(pdf));
        // 841.89 points is the height of an A4 page.
        Assert.Equal(841.89, hauteur, 1);
        Assert.Equal(311.8, cadre.Size.Width, 1);
        // The space box must start to the right of the frame's left edge and be at least 113.38
        // points high.
        Assert.True(espace.Left > cadre.Left && espace.Size.Height >= 113.38);
        Assert.Equal(842, apercu.Bitmap.Height);   // A4 at 72 dpi
        using (var doc = UglyToad.PdfPig.PdfDocument.Open(pdf))
            Assert.Single(doc.GetPage(1).GetImages());
    }

    [Fact]
    public void Frames_stack_down_the_page_then_go_on_a_new_page()
    {
        double hauteur = 0;
        Ralbenex.GALRONEX.Common.Image.ImageFromFile apercu = null;
        PdfBox cadre = null, espace = null;
        string pdf = Pdf("RECUEIL");
        var hauts = new List<double>();
        // Frames are stamped one after another, each on the previous output, until the file grows
        // to a second page; no image is passed.
        while (PDFHelper.GetPageCount(pdf) == 1)
        {
            pdf = PDFHelper.StampCadreSignature(dossier, pdf, Contenu(), null, false, true, 20, ref hauteur, ref apercu, ref cadre, ref espace);
            hauts.Add(cadre.Top);
            // This guard stops the loop after ten frames if the overflow never happens.
            Assert.True(hauts.Count < 10);
        }
        Assert.True(hauts.Count >= 3);
        // The loop stops before the last frame, which is checked separately because it sits on the
        // new page.
        for (int i = 1; i < hauts.Count - 1; i++)
            Assert.True(hauts[i] < hauts[i - 1]);              // each frame below the previous one
        // The last frame starts near the top of page 2, so its Top is higher than the one stamped
        // just before it.
        Assert.True(hauts.Last() > hauts[hauts.Count - 2]);   // the frame that did not fit starts the new page
    }

    // SaveAsPdfA gives a new file of the working folder, that 001's own PDF/A check (the annexes' rule) takes as PDF/A and
    // not its source, left as it was; a conversion that fails throws its own message with the conversion's errors joined in
    // the inner exception.
    [Fact]
    public void SaveAsPdfA_gives_a_new_file_or_throws_with_the_conversion_errors()
    {
        string pdf = Pdf("DOCUMENT");
        byte[] source = File.ReadAllBytes(pdf);
        string pdfa = PDFHelper.SaveAsPdfA(dossier, pdf);
        Assert.NotEqual(pdf, pdfa);
        Assert.Equal(dossier, Path.GetDirectoryName(pdfa));
        Assert.Equal(source, File.ReadAllBytes(pdf));
        Assert.Equal("DOCUMENT", PDFHelper.GetAsTxt(pdfa).Trim());
        Document avant = new Document("source", dossier, DocumentType.Annexe, pdf, null), apres = new Document("pdfa", dossier, DocumentType.Annexe, pdfa, null);
        // The rule fails because one of the two documents is not PDF/A, and checking it sets
        // ConformitePdfa on each document.
        Assert.False(new Ralbenex.GALRONEX.Business.Rules.AnnexesPdfAValidator(new List<Document> { avant, apres }).ValidateRule());
        Assert.False(avant.ConformitePdfa);
        Assert.True(apres.ConformitePdfa);

        File.WriteAllText(pdf, "pas un pdf");
        // xUnit's Assert.Throws requires the exact type, so the thrown exception must be Exception
        // itself and not a subclass.
        var ex = Assert.Throws<Exception>(() => PDFHelper.SaveAsPdfA(dossier, pdf));
        Assert.Equal("L'enregistrement du document au format PDF/A a échoué.", ex.Message);
        Assert.NotEmpty(ex.InnerException.Message);
    }

    [Fact]
    public void SetChampValue_replaces_the_bracketed_field_and_checks_the_result()
    {
        string pdf = Pdf("champ", new[] { "Fait a [LIEU] le jour dit" });
        // The field is looked for on page 1 with its brackets included; the out argument receives
        // the rewritten file.
        Assert.True(PDFHelper.SetChampValue(dossier, pdf, 1, "[LIEU]", "Orléans", false, out string nouveau));
        string texte = PDFHelper.GetAsTxt(nouveau);
        Assert.Contains("Orléans", texte);
        Assert.DoesNotContain("[LIEU]", texte);
        // A field that is not on the page gives false instead of throwing.
        Assert.False(PDFHelper.SetChampValue(dossier, pdf, 1, "[ABSENT]", "x", false, out _));
        // A field name without brackets is refused with an ApplicationException.
        Assert.Throws<ApplicationException>(() => PDFHelper.SetChampValue(dossier, pdf, 1, "LIEU", "x", false, out _));
    }

    [Fact]
    public void The_two_date_lines_of_the_deed_are_rewritten()
    {
        // The two date lines are "L'AN ..." followed at once by "LE ..."; the notary's line must
        // survive the rewrite.
        string acte = Pdf("acte", new[] { "VENTE", "L'AN DEUX MILLE VINGT-SIX", "LE TREIZE DECEMBRE", "Maitre DUPONT" });
        Assert.True(PDFHelper.FindDateActe(acte));
        string texte = PDFHelper.GetAsTxt(PDFHelper.RemplacerChampsDateSignature(dossier, acte, "L'AN DEUX MILLE VINGT-SEPT", "LE PREMIER JANVIER", false));
        Assert.Contains("L'AN DEUX MILLE VINGT-SEPT", texte);
        Assert.Contains("LE PREMIER JANVIER", texte);
        Assert.DoesNotContain("TREIZE", texte);
        Assert.Contains("Maitre DUPONT", texte);
        Assert.False(PDFHelper.FindDateActe(Pdf("sans", new[] { "L'AN DEUX MILLE", "Maitre DUPONT" })));   // LE must follow at once
    }

    [Fact]
    public void Page_count_words_end_with_E_after_UN()
    {
        var genapi = new Logiciel { LRA = LRA.Genapi };
        // With 21 pages, XX becomes "VINGT ET UNE": after UN the word takes a final E. xdelivreA
        // becomes the recipient.
        Assert.Equal("ETABLIE SUR VINGT ET UNE PAGES POUR M. X", PDFHelper.ReplaceNbPagesEtDestinataire(genapi, "ETABLIE SUR XX PAGES POUR xdelivreA", 21, "M. X"));
        // XX becomes TROIS and xnumeroPage becomes the number, while XXXXX is left as it is.
        Assert.Equal("TROIS PAGES XXXXX 3", PDFHelper.ReplaceNbPagesEtDestinataire(genapi, "XX PAGES XXXXX xnumeroPage", 3, "M. X"));
    }

    #endregion

    #region PDFNetUtils, PrintHelper

    [Fact]
    public void Preview_of_the_last_page_at_the_resolution_asked_or_null()
    {
        string pdf = Pdf("deux", new[] { "UN" }, new[] { "DEUX" });
        // At 36 dpi an A4 page of 595.28 by 841.89 points gives 297.6 by 420.9 pixels, which round
        // to 298 by 421.
        var bitmap = PDFNetUtils.GeneratePreviewLastPage(dossier, pdf, 36);
        Assert.Equal(298, bitmap.Largeur);
        Assert.Equal(421, bitmap.Hauteur);
        Assert.True(File.Exists(bitmap.Chemin));
        // A missing file gives null instead of an exception.
        Assert.Null(PDFNetUtils.GeneratePreviewLastPage(dossier, Path.Combine(dossier, "absent.pdf"), 36));
    }

    [Fact]
    public void Print_sends_every_page_to_the_default_printer()
    {
        // A missing file is a no-op: the call must return without throwing.
        PrintHelper.Print(Path.Combine(dossier, "absent.pdf"));   // no file, nothing printed
        // CUPS's PDF printer (cups-pdf) writes each job into ~/PDF; without a printer the call returns quietly.
        string sortie = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        var avant = Directory.Exists(sortie) ? Directory.GetFiles(sortie) : new string[0];
        PrintHelper.Print(new List<string> { Pdf("imprime", new[] { "UN" }, new[] { "DEUX" }, new[] { "TROIS" }) });
        // The output is only checked when the default printer is named "PDF"; on any other machine
        // the test only requires that Print did not throw.
        if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0 || new System.Drawing.Printing.PrinterSettings().PrinterName != "PDF")
            return;
        string imprime = null;
        // Polls up to 60 times at 500 ms, about 30 seconds, for a file that was not in the folder
        // before printing.
        for (int i = 0; i < 60 && imprime == null; i++)
        {
            System.Threading.Thread.Sleep(500);
            imprime = Directory.Exists(sortie) ? Directory.GetFiles(sortie).Except(avant).FirstOrDefault() : null;
        }
        Assert.NotNull(imprime);
        // A further pause, since the printed file may still be being written when it first
        // appears.
        System.Threading.Thread.Sleep(1000);
        Assert.Equal(3, PDFHelper.GetPageCount(imprime));
    }

    #endregion

    #region models

    [Fact]
    public void Documents_sort_by_type_and_keep_the_read_flags_in_their_cache()
    {
        // The collection sorts its entries by their type: one deed, two mentions of different
        // kinds and a note already marked read.
        var docs = new Documents
        {
            Doc("ACTE", DocumentType.Acte),
            new MentionPosterieure("m", Pdf("JOAFE"), DocumentType.MentionPosterieure, dossier, null) { Nature = NatureMention.PublicationJoafe },
            new MentionPosterieure("s", Pdf("ASIGNER"), DocumentType.MentionASigner, dossier, null),
            new Note("n", Pdf("NOTE"), DocumentType.Note, dossier, null) { IdentifiantFlux = "N1", Lu = true },
        };
        Assert.Equal("ACTE", docs.Acte.KeyDocument);
        Assert.Equal(2, docs.MentionsPosterieures.Count);
        // Both mentions count as mentions, but only the one typed MentionPosterieure counts as
        // filed; the one typed MentionASigner is the mention to sign.
        Assert.Single(docs.MentionsPosterieuresDeposees);
        Assert.Single(docs.MentionsPublication);
        Assert.Equal("s", docs.MentionPosterieureASigner.KeyDocument);
        // The only note is typed Note, so no note to sign is found.
        Assert.Null(docs.NoteASigner);

        string cache = Path.Combine(dossier, "cache.xml");
        docs.SaveCache(cache);
        // The reread note has the same stream identifier but no read flag, so its flag can only
        // come from the cache.
        var relu = new Documents { new Note("n", Pdf("NOTE"), DocumentType.Note, dossier, null) { IdentifiantFlux = "N1" } };
        relu.UpdatePropertyAnnexeLu(null, cache);
        // A readable cache is kept after it is applied.
        Assert.True(File.Exists(cache));
        File.WriteAllText(cache, "<pas du xml");
        relu.UpdatePropertyAnnexeLu(null, cache);
        Assert.False(File.Exists(cache));   // a broken cache is deleted
    }

    [Fact]
    public void A_document_never_changes_its_protected_file()
    {
        // The Document works on its own copy, so its path differs from the source file.
        string pdf = Pdf("PROTEGE");
        var doc = new Document("d", dossier, DocumentType.Acte, pdf, null);
        Assert.NotEqual(pdf, doc.CheminDerniereVersion);
        doc.MergeDocument(Doc("AJOUT"));
        doc.UseOriginalDocument();
        Assert.NotEqual(pdf, doc.CheminDerniereVersion);
        // After a merge, UseOriginalDocument gives back a new file whose bytes equal the untouched
        // source.
        Assert.Equal(File.ReadAllBytes(pdf), File.ReadAllBytes(doc.CheminDerniereVersion));
        Assert.Throws<FileNotFoundException>(() => new Document("x", dossier, DocumentType.Acte, Path.Combine(dossier, "absent.pdf"), null));
    }

    [Fact]
    public void Recueils_find_sheets_by_office_and_end_when_the_instrumenting_notary_signed()
    {
        // The sheets belong to two offices; only the instrumenting notary has a civil status.
        var instrumentaire = new Recueil { CrpcenRecueil = "45001", NotaireRecueil = new NotaireRecueil { RoleNotaire = RoleNotaire.Instrumentaire, Identifiant = "45001A", EtatCivil = new EtatCivilNotaire { Nom = "DUPONT", Prenoms = new List<string> { "JEAN" } } } };
        var participant = new Recueil { CrpcenRecueil = "75002", NotaireRecueil = new NotaireRecueil { RoleNotaire = RoleNotaire.Participant, Identifiant = "75002B" } };
        var recueils = new Recueils { instrumentaire, participant };

        // The lookup by office code returns the notary object itself, not a copy.
        Assert.Same(participant.NotaireRecueil, recueils.GetNotaireByCrpcen("75002"));
        // The description lists the office code of the participant who has not signed.
        Assert.Equal("75002", recueils.UnsignedRecueilNotaireParticipantDescription());
        Assert.True(recueils.ExistsUnsignedRecueilNotaireParticipant());
        // The session stays open until the instrumenting notary has a signature.
        Assert.False(recueils.IsSeanceSignatureTerminee());
        // A participating notary reads as an associated notary, and with no civil status its name
        // shows as "-".
        Assert.Equal(NaturePartie.NotaireAssocie, participant.NotaireRecueil.NaturePartie);
        Assert.Equal("-", participant.NotaireRecueil.CiviliteNomRaisonSociale);

        instrumentaire.NotaireRecueil.SignatureRecueil = new SignatureRecueil { DateSignature = new DateTime(2026, 12, 13, 10, 5, 0) };
        Assert.True(recueils.IsSeanceSignatureTerminee());
        var cadre = instrumentaire.NotaireRecueil.GetCadreSignatureContentFromSignatureRecueil();
        // The expected name has two spaces between the surname and the first names.
        Assert.Equal("Maître DUPONT  JEAN", cadre.FullName);
        Assert.Equal("Le 13/12/2026 à 10:05", cadre.DateSignatureFormattee);

        recueils.SetEtatRecueilByCrpcen("45001", EtatRecueil.MapCompleted);
        // The collection is complete only once every sheet is in the MapCompleted state, not just
        // one.
        Assert.False(recueils.Complets());
        recueils.SetEtatRecueilByCrpcen("75002", EtatRecueil.MapCompleted);
        Assert.True(recueils.Complets());
    }

    // Two collections at once (the office's sheets and the one a remote notary sees): moving to the next sheet in one
    // leaves the other's current sheet.
    [Fact]
    public void Recueils_each_keep_their_current_sheet()
    {
        var premier = new Recueil { CrpcenRecueil = "45001" };
        var office = new Recueils { premier, new Recueil { CrpcenRecueil = "75002" } };
        var distant = new Recueils { new Recueil { CrpcenRecueil = "69003" }, new Recueil { CrpcenRecueil = "13004" } };
        // A new collection starts on its first sheet.
        Assert.Same(premier, office.CurrentRecueil);
        distant.NextRecueil();
        Assert.Equal("13004", distant.CurrentRecueil.CrpcenRecueil);
        Assert.Same(premier, office.CurrentRecueil);
    }

    [Fact]
    public void Parties_read_in_their_gender()
    {
        var madame = new ClercRecueil(true) { EtatCivil = new EtatCivilPartieTemoinPersonnePhysique { Civilite = Civilite.Mme, Nom = "MARTIN", Prenoms = new List<string> { "ANNE" }, DateNaissance = new DateTime(1980, 5, 2) } };
        // For Mme, TexteAdapte keeps the feminine form of "né(e)", and the birth date is added in
        // dd/MM/yyyy format.
        Assert.Equal("née", madame.TexteAdapte("né(e)"));
        Assert.Equal("Mme MARTIN  ANNE (née le 02/05/1980)", madame.CiviliteNomPrenomsRaisonSocialeDateNaissance);
        // A clerk built with true signs with the image, and the button text reads "Code Pin".
        Assert.Equal(UseImageSignature.Yes, madame.SigneAvecCleReal);
        Assert.Equal("Code Pin", madame.UIButtonTerminerContent);
        var inconnu = new ClercRecueil(false);
        // Without a civility the masculine form is used and the civility is NonSpecifie.
        Assert.Equal("né", inconnu.TexteAdapte("né(e)"));
        Assert.Equal(Civilite.NonSpecifie, inconnu.Civilite);
        Assert.Equal(UseImageSignature.Default, inconnu.SigneAvecCleReal);
    }

    #endregion
}

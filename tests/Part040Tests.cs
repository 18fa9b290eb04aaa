/*
 * Tests the editor folder tree, scanned-document handling and temp file names. The constructor
 * writes a Winnot.ini that names a data folder and a temp folder, and points ParametresIni.WinIni
 * at it; Dispose restores the earlier path. The layout test creates the folders, drops a stray
 * file in one of them, cleans the server root, and expects the file gone but the folder still
 * there. The scan test copies one scan twice under one deed number and adds a loose file. It then
 * checks the listing, the renaming of the clash and the seen marks.
 */
using System;
using System.IO;
using System.Linq;
using Ralbenex.WinNotaires.AASE.Common;
using Ralbenex.WinNotaires.Data;
using Xunit;

public class Part040Tests : IDisposable
{
    private readonly string _ini = ParametresIni.WinIni;

    public void Dispose() => ParametresIni.WinIni = _ini;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from this freshly written
    /// ini.
    /// </summary>
    public Part040Tests()
    {
        string dir = Path.Combine(Path.GetTempPath(), "winnot040-tests");
        Directory.CreateDirectory(Path.Combine(dir, "donnees"));
        Directory.CreateDirectory(Path.Combine(dir, "temp"));
        File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") +
            "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\n");
        ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
    }

    [Fact]
    public void EditorLayout_IsCreated_ThenCleanedAndCreatedAgain()
    {
        // Creation comes first; the asserts below only check that the folders exist once it
        // returns, and that the communication mode is Normal.
        PathEditeurAase.CreatePathEditeurIfNotExist();
        Assert.True(Directory.Exists(PathEditeurAase.DepotActeMicen.PathRetention));
        Assert.True(Directory.Exists(PathEditeurAase.SignActeMicen.PathMiseEnCacheIn));
        Assert.True(Directory.Exists(Constantes.TransfertOSFSearchActePath));
        Assert.Equal(ModeCommunicationOSFNormal(), Utils.ModeCommunicationOSF());

        string stray = Path.Combine(PathEditeurAase.DepotActeMicen.PathRetention, "ancien.xml");
        File.WriteAllText(stray, "<flux/>");
        // Cleaning the root removes files beneath it, yet PathRetention must still exist
        // afterwards: files go, folders stay or are made again.
        PathEditeurAase.CleanDirectory(PathEditeurAase.PathEditeurServeur);
        Assert.False(File.Exists(stray));
        Assert.True(Directory.Exists(PathEditeurAase.DepotActeMicen.PathRetention));
    }

    private static Ralbenex.AASE.Interfaces.Enumerations.ModeCommunicationOSF ModeCommunicationOSFNormal()
        => Ralbenex.AASE.Interfaces.Enumerations.ModeCommunicationOSF.Normal;

    [Fact]
    public void ScannedDocuments_AreListed_ClashesRenamed_StrayFilesAdded_AndMarkedSeen()
    {
        // A random deed number keeps scans from earlier runs out of the folder, so the count of 3
        // holds on reruns.
        string acte = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
        string scan = Path.Combine(Path.GetTempPath(), "winnot040-tests", "scan.pdf");
        File.WriteAllText(scan, "scan");
        ScannerHelper.CopierMicenDocumentsFromScanner(acte, "Plan", scan);
        // The same scan copied again with a blank title clashes with scan.pdf; it is expected
        // under a name starting with "scan.pdf." and with an empty title.
        ScannerHelper.CopierMicenDocumentsFromScanner(acte, " ", scan);
        var docs = new ScannedDocuments(acte);
        // A file placed in the folder directly, without going through the scanner helper, must
        // still appear after Load.
        File.WriteAllText(Path.Combine(docs.Folder, "depose.pdf"), "x");
        docs.Load();
        Assert.Equal(3, docs.Liste.Count);
        Assert.Contains(docs.Liste, d => d.Name == "scan.pdf" && d.Title == "Plan");
        Assert.Contains(docs.Liste, d => d.Name.StartsWith("scan.pdf.") && d.Title == "");
        Assert.Contains(docs.Liste, d => d.Name == "depose.pdf");
        // All three start unseen; reloading after SetAllAsVu shows the marks were stored, not just
        // held on the loaded list.
        Assert.Equal(3, docs.ListeNonVus.Count);
        docs.SetAllAsVu();
        docs.Load();
        Assert.Empty(docs.ListeNonVus);
        Assert.True(ScannedDocuments.Exist(acte));
    }

    [Fact]
    public void ScannedDocuments_RefuseABlankDeedNumber_AndAMissingScan()
    {
        // A blank deed number is expected to fail with NullReferenceException, and a missing scan
        // file with FileNotFoundException.
        Assert.Throws<NullReferenceException>(() => new ScannedDocuments("  "));
        Assert.Throws<FileNotFoundException>(() => ScannerHelper.CopierMicenDocumentsFromScanner("42", "", "/nonexistent/scan.pdf"));
    }

    [Fact]
    public void GedTempFilePath_PutsTheIdentifierFirstAndKeepsTheExtension()
    {
        // The identifier goes in parentheses before the original name: 42 and "acte.docx" give
        // "(42) acte.docx". An annex name gets an upper-case ".PDF" extension.
        Assert.Equal("(42) acte.docx", Path.GetFileName(Utils.GetGEDTempFilePath("acte.docx", 42)));
        Assert.Equal("ANX1.PDF", Path.GetFileName(Utils.GetAnnexeFileNameTemp("ANX1")));
    }
}

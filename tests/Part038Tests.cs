/*
 * Tests MicenPiece extraction. Each test writes a temporary Winnot.ini that names only a temp
 * folder, and points the shared ParametresIni.WinIni at it; Dispose puts the earlier path back.
 * One test copies an existing piece, then checks the copy's folder name, its content, its category
 * and its document type. The other gives a source file that does not exist.
 */
using System;
using System.IO;
using Ralbenex.WinNotaires.AAE.PiecesModel;
using Ralbenex.WinNotaires.Data;
using Xunit;

public class Part038Tests : IDisposable
{
    /// <summary>
    /// Read once at construction, before Temp overwrites it, so Dispose can restore the ini the
    /// rest of the run expects.
    /// </summary>
    private readonly string _ini = ParametresIni.WinIni;

    public void Dispose() => ParametresIni.WinIni = _ini;

    private static string Temp()
    {
        string dir = Path.Combine(Path.GetTempPath(), "winnot038-tests");
        Directory.CreateDirectory(Path.Combine(dir, "temp"));
        File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\n");
        ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
        return dir;
    }

    [Fact]
    public void ExtractDocument_CopiesThePieceIntoPiecesMicen()
    {
        string dir = Temp();
        string source = Path.Combine(dir, "annexe.pdf");
        File.WriteAllText(source, "annexe");
        // The source text "annexe" is what the copy must contain; only the name of the parent
        // folder is checked, not where that folder sits.
        var piece = new MicenPiece(42001, "Plan", "Plan cadastral", source, NatureMicenPieceType.AnnexeMicen, DateTime.Now);
        string copie = piece.ExtractDocument();
        Assert.Equal("PiecesMicen", Path.GetFileName(Path.GetDirectoryName(copie)));
        Assert.Equal("annexe", File.ReadAllText(copie));
        Assert.Equal("Annexe Micen", piece.DocumentCategory);
        Assert.Equal(ZalsaRen.WinNotaires.Business.WinnotDocumentType.AutresPiecesMicen, piece.DocumentType);
    }

    [Fact]
    public void ExtractDocument_MissingFileGivesEmptyPath()
    {
        string dir = Temp();
        // The source path is never created, so ExtractDocument has nothing to copy.
        var piece = new MicenPiece(42002, "Minute", "", Path.Combine(dir, "absent.pdf"), NatureMicenPieceType.CopieSimpleAvecAnnexes, DateTime.Now);
        Assert.Equal(string.Empty, piece.ExtractDocument());
        // With no extracted copy, a save is expected to be refused.
        Assert.False(piece.SaveDocument("x"));
    }
}

using System;
using System.IO;
using Microsoft.Extensions.Logging.Abstractions;
using VelveRel.Obnodex;
using VelveRel.Obnodex.GedModels;
using VelveRel.Obnodex.Models;
using Xunit;

// The Obnodex database is SQL Server, which can't run here: these tests cover the rules that the
// searches and the documents rest on without it.
public class Part067Tests
{
    // A search text becomes one LIKE a word, all required, quotes doubled; a blank one matches nothing.
    [Fact]
    public void ExplodeLike_OneLikeAWord()
    {
        Assert.Equal("(DLIBEL like '%VENTE%' AND DLIBEL like '%D''ARC%')", SqlHelper.ExplodeLike("DLIBEL", " VENTE  D'ARC "));
        Assert.Equal("1 = 0", SqlHelper.ExplodeLike("DLIBEL", "   "));
    }

    // The files of a case file sit under the office's folders, one per case, letters per client.
    [Fact]
    public void FilePaths_FollowTheOfficeFolders()
    {
        var root = Path.Combine(Path.GetTempPath(), "p067_" + Guid.NewGuid().ToString("N"));
        var config = new ObnodexConfig { PathActes = Path.Combine(root, "actes"), PathCourriers = Path.Combine(root, "courriers") };
        var files = new ObnodexFileHelper(config);
        Assert.Equal(Path.Combine(root, "courriers", "12", "null", "l.doc"), files.CourrierPath(12, null, "l.doc"));
        Assert.Equal(Path.Combine(root, "actes", "12", "5", "SP1.doc"), files.SousProduitPath(12, 5, "SP1"));

        // A piece is found by its type's naming rule; a mail's piece by its message folder first.
        var piece = new PiecesDossier { EHCODE = 42, CDDOSS = 12, PITYPE = "S " };
        Assert.Equal(Path.Combine(root, "courriers", "12", "P42P1.doc"), piece.GetFilePath(config, true));
        Assert.Null(piece.GetFilePath(config));
        var mail = new PiecesDossier { EHCODE = 43, CDDOSS = 12, MES_CD = 7, PIELIB = "pj.pdf", PITYPE = "DOCPJ" };
        Assert.Equal(Path.Combine(root, "actes", "12", "Mails", "7", "pj.pdf"), mail.GetFilePath(config, true));

        // A letter is looked for in its client's folder, then in the case's.
        var letter = Path.Combine(root, "courriers", "12", "L1.doc");
        Directory.CreateDirectory(Path.GetDirectoryName(letter));
        File.WriteAllText(letter, "x");
        Assert.Equal(letter, new COURRIER { CDDOSS = 12, CDCLI = 3, FICREF = "L1.doc " }.GetFilePath(config));
        Assert.Null(new COURRIER { CDDOSS = 12, FICREF = null }.GetFilePath(config));

        // A name already taken gets " (fichier 2)", then 3...
        Assert.Equal(Path.Combine(root, "courriers", "12", "L1 (fichier 2).doc"), ObnodexDocumentHelper.GestionCollisionNomDeFichier(letter));
        Directory.Delete(root, true);
    }

    // A piece stored from a long path keeps its bare file name (cut only past 145 characters).
    [Fact]
    public void PieceCreate_LongPathKeepsTheFileName()
    {
        var folder = Path.Combine(Path.GetTempPath(), new string('d', 150));
        var piece = PiecesDossier.Create(12, Path.Combine(folder, "acte.pdf"), new CATEGORIE_PIECE { IDPCOD = 3, PITYPE = "DOCEX" });
        Assert.Equal("acte.pdf", piece.PIELIB);
        Assert.Equal(new string('x', 145) + ".pdf", PiecesDossier.Create(12, new string('x', 160) + ".pdf", new CATEGORIE_PIECE()).PIELIB);
    }

    // The GED documents of an owner are read from the GED's SQL Server: one that can't be reached is logged and gives
    // no document, the call does not fail.
    [Fact]
    public void GedDocumentsOf_NoneWhenTheGedCantBeReached()
    {
        var documents = new ObnodexDocumentHelper(new ObnodexConfig { GedServerName = "127.0.0.1,1", IsGedOnline = true }, NullLoggerFactory.Instance);
        Assert.Empty(documents.GetGedDocumentsOf(GedOnlineIndexesHelper.BiblioTypes.Personne, "123"));
    }
}

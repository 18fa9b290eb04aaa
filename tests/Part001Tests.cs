using System;
using System.Collections.Generic;
using System.IO;
using Ralbenex.GALRONEX.Business.Rules;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.PDF;
using Xunit;

public class Part001Tests : IDisposable
{
    private readonly string dossier = Path.Combine(Path.GetTempPath(), "Part001Tests-" + Guid.NewGuid().ToString("N"));

    public Part001Tests() { Directory.CreateDirectory(dossier); }

    public void Dispose() => Directory.Delete(dossier, true);

    private string Fichier(string nom, string contenu)
    {
        string chemin = Path.Combine(dossier, nom);
        File.WriteAllText(chemin, contenu);
        return chemin;
    }

    private MentionPosterieure Mention(string index) =>
        new MentionPosterieure("M" + index, Fichier("mention" + Guid.NewGuid().ToString("N") + ".pdf", index), DocumentType.MentionPosterieure, dossier, null) { IndexMention = index };

    // Checking a deed before signing: the rules run as the OSF runs them, one passes, one fails.
    [Fact]
    public void ControleAvantSignature_UneRegleEchoue()
    {
        var notes = new List<Document> { new Note("N1", Fichier("n1.pdf", "a"), DocumentType.Note, dossier, null) { Titre = "Note de frais" } };
        Assert.True(new LibelleNoteUniqueValidator("Note d'honoraires", notes).ValidateRule());

        var regle = new LibelleNoteUniqueValidator("Note de frais", notes);
        Assert.False(regle.ValidateRule());
        Assert.Equal(Erreurs.ILExisteDejaUneNoteDuMemeLibelle, regle.ValidationResult.CodeErreur);
    }

    [Theory]
    [InlineData("x", Erreurs.IndexNouvelleMentionInvalide)]
    [InlineData("4", Erreurs.IndexNouvelleMentionIncorrect)]
    [InlineData("2", Erreurs.IndexNouvelleMentionIncorrect)]
    public void IndexNouvelleMention_Refuse(string index, Erreurs attendu)
    {
        var regle = new IndexNewMentionValidator(index, new List<Document> { Mention("1"), Mention("2") });
        Assert.False(regle.ValidateRule());
        Assert.Equal(attendu, regle.ValidationResult.CodeErreur);
    }

    [Fact]
    public void IndexNouvelleMention_SuitLaDerniere_EtPremiereVautUn()
    {
        Assert.True(new IndexNewMentionValidator("3", new List<Document> { Mention("1"), Mention("2") }).ValidateRule());
        Assert.True(new IndexNewMentionValidator("1", new List<Document>()).ValidateRule());
        var premiere = new IndexNewMentionValidator("2", null);
        Assert.False(premiere.ValidateRule());
        Assert.Equal(Erreurs.IndexPremiereMentionDoitEtreUn, premiere.ValidationResult.CodeErreur);
    }

    [Fact]
    public void AnnexesEnDouble_Signalees()
    {
        var a = new Document("A1", dossier, DocumentType.Annexe, Fichier("a1.pdf", "même contenu"), null);
        var b = new Document("A2", dossier, DocumentType.Annexe, Fichier("a2.pdf", "même contenu"), null);
        var c = new Document("A3", dossier, DocumentType.Annexe, Fichier("a3.pdf", "autre"), null);
        var regle = new NotDoublonsAnnexesValidator(new List<Document> { a, b, c });
        Assert.False(regle.ValidateRule());
        Assert.Equal(Erreurs.DoublonsPieceAnnexes, regle.ValidationResult.CodeErreur);
        Assert.False(a.Doublon);
        Assert.True(b.Doublon);
        Assert.False(c.Doublon);
    }
}

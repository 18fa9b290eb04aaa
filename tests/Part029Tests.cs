/*
 * Checks the GED document model on objects built in memory. It covers index values typed by their
 * field, document naming and copying, library right codes and refusals, and the export folder and
 * disk-space checks. A small helper builds an index for each field type. The static constructor
 * points the data layer at port 1 of the local host, with a one-second timeout, before any test
 * touches the model.
 */
using System;
using System.Configuration;
using System.IO;
using Ralbenex.Common;
using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav;
using Ralbenex.GED.Metier;
using Xunit;

// Part 029: the GED model. Its store is SQL Server (dbo.DOCUMENT, DOC_INDEX, BIBLIOTHEQUE...), which can't be had
// here: what goes through the base (index values stored, minutes by signature date, libraries loaded) has no test;
// the typing of index values, the copies and the export checks run on objects built in memory.
public class Part029Tests
{
    static Part029Tests()
    {
        DataManager.ApplicationDbConnectionString = new ConnectionStringSettings("Ralbenex.GED", "Data Source=127.0.0.1,1;Initial Catalog=none;Connect Timeout=1");
    }

    /// <summary>
    /// Sets the field before the text, because the tests below show the text is parsed according to
    /// the field's type: a date string fills ValeurDate, and "douze" in an integer field throws.
    /// </summary>
    private static DocIndex Index(TYPE_CHAMP type, string valeur)
    {
        DocIndex index = new DocIndex();
        index.Champ = new Champ { Code = "C", IdTypeChamp = (short)type };
        index.ValeurAsString = valeur;
        return index;
    }

    [Fact]
    public void IndexValues_AreTypedByTheirField()
    {
        // The date is written in the current culture's short format, so parsing it back gives 7
        // March 2011 whatever culture runs the test.
        DocIndex date = Index(TYPE_CHAMP.DATE, new DateTime(2011, 3, 7).ToShortDateString());
        Assert.Equal(new DateTime(2011, 3, 7), date.ValeurDate);
        Assert.Equal("=", date.OperateurDeRecherche);

        DocIndex nombre = Index(TYPE_CHAMP.ENTIER, "42");
        // An integer field holds its value as a boxed long: "42" gives 42L, not an int.
        Assert.Equal(42L, nombre.ValeurAsObject);
        Assert.Equal("42", nombre.ValeurAsString);

        Assert.Equal("oui", Index(TYPE_CHAMP.LOGIQUE, "true").ValeurAsString);
        Assert.Equal("LIKE", Index(TYPE_CHAMP.TEXTE, "Dupont").OperateurDeRecherche);
        Assert.Equal("Dupont", Index(TYPE_CHAMP.TEXTE, "Dupont").ValeurTexte);
    }

    [Fact]
    public void YesNoIndex_TakesBackTheTextItShows()
    {
        // Round trip: the displayed text ("oui" for true) must parse back to the same boolean.
        Assert.True(Index(TYPE_CHAMP.LOGIQUE, Index(TYPE_CHAMP.LOGIQUE, "true").ValeurAsString).ValeurBool);
        Assert.False(Index(TYPE_CHAMP.LOGIQUE, Index(TYPE_CHAMP.LOGIQUE, "false").ValeurAsString).ValeurBool);
    }

    [Fact]
    public void NumberIndex_TakesBackTheValueItGives()
    {
        DocIndex nombre = Index(TYPE_CHAMP.ENTIER, "42");
        // Feeding the boxed long back through the setter must be accepted and keep 42.
        nombre.ValeurAsObject = nombre.ValeurAsObject;
        Assert.Equal(42L, nombre.ValeurEntier);
    }

    [Fact]
    public void IndexValues_EmptyOrInvalid()
    {
        Assert.True(Index(TYPE_CHAMP.ENTIER, "").IsNullOrEmpty);
        Assert.Equal(string.Empty, Index(TYPE_CHAMP.DATE, "").ValeurAsString);
        // Text that is no identifier is kept as Guid.Empty.
        Assert.True(Index(TYPE_CHAMP.GUID, "pas-un-guid").IsNullOrEmpty);
        // Unlike the identifier field, an integer field has no fallback value, so bad text throws.
        Assert.Throws<FormatException>(() => Index(TYPE_CHAMP.ENTIER, "douze"));
    }

    [Fact]
    public void Document_SavedAsCopy_AndNamedForWebDav()
    {
        Document doc = new Document { Nom = "acte.pdf", Contenu = new byte[] { 1, 2, 3 } };
        doc.Id = 12;
        Assert.Equal("pdf", doc.Type);
        // The id goes in brackets before the extension: "acte" + "[12]" + ".pdf".
        Assert.Equal("acte[12].pdf", doc.ObtenirNomWebDav());

        // This fresh directory does not exist yet, so the copy has to create it before writing the
        // bytes.
        string copie = Path.Combine(Path.GetTempPath(), "ged-" + Guid.NewGuid(), "copie.pdf");
        doc.EnregistrerCopieSous(copie);
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(copie));
        Directory.Delete(Path.GetDirectoryName(copie), true);
    }

    [Fact]
    public void Library_RightCodes_AndRefusals()
    {
        Assert.Equal("ECRITURE_SUR_PERIMETRE_BIBLI_42", Bibliotheque.ObtenirCodeDroitEcritureSurPerimetre(42));
        Assert.Equal("LECTURE_SUR_PERIMETRE_BIBLI_42", Bibliotheque.ObtenirCodeDroitLectureSurPerimetre(42));
        // A null user is refused without throwing. So is an empty user for an id no library would
        // have, and a null user gets no scopes.
        Assert.False(Bibliotheque.VerifierPossessionDroitEcriture(42, null));
        Assert.False(Bibliotheque.VerifierPossessionDroitEcriture(long.MinValue, new Utilisateur()));
        Assert.Empty(new Bibliotheque().ObtenirPerimetresAccessibles(null, false));
    }

    [Fact]
    public void ExportChecks_PathAndDiskSpace()
    {
        string dossier = Path.GetTempPath();
        Assert.True(ExportManager.VerifierCheminRepertoire(dossier));
        Assert.Equal(Ralbenex.GED.Metier.Messages.CheminRepertoireNonValide, Assert.Throws<ExceptionMetier>(() => ExportManager.VerifierCheminRepertoire(Path.Combine(dossier, Guid.NewGuid().ToString()))).Message);

        Assert.True(ExportManager.VerifierEspaceDisqueDisponible(dossier, 1024));
        // Half of long.MaxValue exceeds any disk's free space, so the check throws with the
        // low-space message instead of returning false.
        Assert.Equal(Ralbenex.GED.Metier.Messages.EspaceDisqueFaible, Assert.Throws<ExceptionMetier>(() => ExportManager.VerifierEspaceDisqueDisponible(dossier, long.MaxValue / 2)).Message);
    }
}

/*
 * Checks how UserPathes builds a per-dossier folder under the working directory set on the shared
 * Preferences instance, including its subfolders, output file names and the validation-mode
 * variant that is emptied on each construction. It also checks that Logiciel validation reports
 * missing codes.
 */
using System;
using System.IO;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Xunit;

public class Part004Tests
{
    [Fact]
    public void UserPathes_OfficeWorkingFolders()
    {
        // A fresh folder under the system temp path keeps runs apart, and it is set on Preferences
        // before UserPathes is built because every expected path is derived from it.
        string travail = Path.Combine(Path.GetTempPath(), "Part004Tests", Guid.NewGuid().ToString("N"));
        Ralbenex.GALRONEX.Preferences.Preferences.Instance.RepertoireDeTravailLocal = travail;
        // Six hex characters of a GUID give a chrono that is unlikely to match an earlier run's
        // folder.
        string chrono = Guid.NewGuid().ToString("N").Substring(0, 6);

        var pathes = new UserPathes(chrono);
        string dossier = Path.Combine(travail, "OSF" + chrono);
        Assert.Equal(dossier, pathes.DossierLocalPath);
        // Building UserPathes already creates the Annexes subfolder, with no further call needed.
        Assert.True(Directory.Exists(Path.Combine(dossier, "Annexes")));
        Assert.Equal(Path.Combine(dossier, "Outputs", "CopieSimpleIntegraleAvecAnnexes.pdf"),
            pathes.CopieSimpleLocalPath(NatureDocument.CopieSimpleIntegraleAvecAnnexe));
        Assert.Equal(Path.Combine(dossier, "Outputs", "CopieSimplePersonnalisee.pdf"),
            pathes.CopieSimpleLocalPath(NatureDocument.CopieSimplePersonnalise));
        // Only the two simple-copy natures have a file name here; any other nature, such as
        // AutrePDF, throws ArgumentOutOfRangeException.
        Assert.Throws<ArgumentOutOfRangeException>(() => pathes.CopieSimpleLocalPath(NatureDocument.AutrePDF));

        string flux = pathes.FluxMentionFilePath("A1");
        Assert.EndsWith(Path.Combine("OSF" + chrono, "Flux", "FluxMention_A1.xml"), flux);
        // FluxMentionFilePath creates the Flux folder as well as returning the name.
        Assert.True(Directory.Exists(Path.GetDirectoryName(flux)));
        // Random PDF names go to Divers under the temp path, and two calls give different names.
        string pdf = pathes.LocalTempPath.NewPdfRandomFileName();
        Assert.Equal(Path.Combine(pathes.LocalTempPath.TempPath, "Divers"), Path.GetDirectoryName(pdf));
        Assert.EndsWith(".pdf", pdf);
        Assert.NotEqual(pdf, pathes.LocalTempPath.NewPdfRandomFileName());
    }

    [Fact]
    public void UserPathes_ValidationModeUsesAnEmptiedTempFolder()
    {
        string travail = Path.Combine(Path.GetTempPath(), "Part004Tests", Guid.NewGuid().ToString("N"));
        Ralbenex.GALRONEX.Preferences.Preferences.Instance.RepertoireDeTravailLocal = travail;
        string chrono = Guid.NewGuid().ToString("N").Substring(0, 6);

        // In validation mode the dossier folder gets a ".Validate" suffix, yet annexes are still
        // read from the normal folder without the suffix.
        var premiere = new UserPathes(chrono, true);
        Assert.EndsWith("OSF" + chrono + ".Validate", premiere.DossierLocalPath);
        Assert.Equal(Path.Combine(travail, "OSF" + chrono, "Annexes"), premiere.AnnexesExternesLocalPath);
        // The file is placed in the folder just above Outputs.
        string ancien = Path.Combine(premiere.OutputsLocalPath, "..", "ancien.xml");
        File.WriteAllText(ancien, "x");

        // A second construction in validation mode deletes that earlier content.
        new UserPathes(chrono, true);
        Assert.False(File.Exists(ancien));
    }

    [Fact]
    public void Logiciel_Validate_RequiresTheThreeCodes()
    {
        var logiciel = new Logiciel(LRA.WinNot, "SSII", "WN", "1.0", null, null, true);
        // With the SSII, code and version all given, Validate sets RulesValidated, and these
        // arguments leave IsNotifiableParCallback false.
        logiciel.Validate();
        Assert.True(logiciel.RulesValidated);
        Assert.False(logiciel.IsNotifiableParCallback);

        // A code made only of spaces fails like a null version, and the synthesis names both, code
        // first.
        logiciel.CodeLRA = " ";
        logiciel.VersionLRA = null;
        logiciel.Validate();
        Assert.False(logiciel.RulesValidated);
        Assert.Contains("Objet(s) concerné(s) : Code LRA, Version LRA", logiciel.InvalidRulesSynthese);
        Assert.Contains("LRA:WinNot, CodeSSII:SSII", logiciel.ToString());
    }
}

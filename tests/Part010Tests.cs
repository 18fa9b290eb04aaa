/*
 * Tests the data contracts used to open a dossier. The parameter built by Parametre must survive a
 * JSON round trip and an XML data-contract round trip with its values intact. Its parts keep their
 * own checks and defaults: user settings, deposit arguments, the saved envelope, responses and WCF
 * dates. Parametre is the shared fixture, and the tests vary only the chrono and the LRA base
 * address.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using Ralbenex.GALRONEX.Common.WebRequest;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Extensions;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Xunit;

public class Part010Tests
{
    /// <summary>
    /// Builds a full OuvrirDossierContractParameter. Passing null for baseAddressLRA gives user
    /// settings that fail the default Check but pass Check(false).
    /// </summary>
    private static OuvrirDossierContractParameter Parametre(string chronoMicen, string baseAddressLRA)
    {
        var logiciel = new Logiciel(LRA.WinNot, "SSII", "WN", "8.2", baseAddressLRA, "http://127.0.0.1:9002/", true);
        var key = new DossierMicenKeyParametres();
        // Sets the project type and the office chrono on the key. The round trips read these back
        // as TypeProjet and ChronoOffice.
        key.InitialiseAutresProjets(TypeProjetSignature.CopieSimple, "0123456");
        var dossier = new DossierMicenParametres { Key = key, Environnement = Environnement.Test, ActeDeposeArgs = new ArgumentsActeDepose { ChronoMicen = chronoMicen } };
        return new OuvrirDossierContractParameter(key, dossier, new UserParametres(logiciel, new DateTime(2026, 1, 2, 3, 4, 5)), true);
    }

    [Fact]
    public void OuvrirDossier_ParameterTravelsAsJsonAndAsDataContract()
    {
        var parameter = Parametre("M-1", "http://127.0.0.1:9010/");
        parameter.DossierMicenParametres.ActeDeposeArgs.Validate();
        Assert.True(parameter.DossierMicenParametres.ActeDeposeArgs.RulesValidated);
        Assert.Null(parameter.UserParametres.Check());
        // MachineName is filled without being passed in, and the loop below checks that it
        // survives both serializations.
        Assert.False(string.IsNullOrEmpty(parameter.MachineName));

        // The JSON is written by the helper but read by DataContractJsonSerializer, so the two
        // must agree on member names and value formats.
        string json = JavaScriptSerializerHelper.Serialize(parameter);
        var viaJson = (OuvrirDossierContractParameter)new DataContractJsonSerializer(typeof(OuvrirDossierContractParameter))
            .ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json)));

        var dcs = new DataContractSerializer(typeof(OuvrirDossierContractParameter));
        var xml = new MemoryStream();
        dcs.WriteObject(xml, parameter);
        // The stream is rewound first, otherwise ReadObject would start at the end of what was
        // just written.
        xml.Position = 0;
        var viaXml = (OuvrirDossierContractParameter)dcs.ReadObject(xml);

        // Both copies must carry the same values, including the chronos exposed through
        // DossierMicenParametres and the user date.
        foreach (var recu in new[] { viaJson, viaXml })
        {
            Assert.Equal("0123456", recu.ChronoOffice);
            Assert.Equal("M-1", recu.DossierMicenParametres.ChronoMicen);
            Assert.Equal(TypeProjetSignature.CopieSimple, recu.DossierMicenParametres.TypeProjet);
            Assert.Equal("WN", recu.UserParametres.Logiciel.CodeLRA);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), recu.UserParametres.DateDerniereMAJDroitsMicen.Date);
            Assert.True(recu.OSFHorsConnexion);
            Assert.Equal(parameter.MachineName, recu.MachineName);
        }
    }

    [Fact]
    public void UserParametresCheck_ReportsFirstMissingPiece()
    {
        // Check runs on a null reference without throwing, so it is an extension method. It
        // returns a message instead of raising an error.
        Assert.Equal("Les propriétés du LRA ne sont pas définies.", ((UserParametres)null).Check());
        // With false, an empty UserParametres still reports that Logiciel is missing.
        Assert.Contains("(Logiciel)", new UserParametres().Check(false));
        // Without an LRA base address the default Check complains about the LRA side, while
        // Check(false) returns null, so the argument turns that address check off.
        var sansAdresse = Parametre("M-1", null).UserParametres;
        Assert.Contains("côté LRA", sansAdresse.Check());
        Assert.Null(sansAdresse.Check(false));
        // A null date gives a null DateDerniereMAJDroitsMicen rather than an empty wrapper.
        Assert.Null(new UserParametres(new Logiciel(), null).DateDerniereMAJDroitsMicen);
    }

    [Fact]
    public void ArgumentsActeDepose_WithoutChronoMicenIsInvalid()
    {
        // A blank ChronoMicen counts as missing, and the trace names the property.
        var args = new ArgumentsActeDepose { ChronoMicen = " " };
        args.Validate();
        Assert.False(args.RulesValidated);
        Assert.Contains("ChronoMicen", args.ToTrace().ToString());
    }

    [Fact]
    public void DossierMicenParametres_EnvelopeSavedAndReadBack()
    {
        // The unique subfolder is never created here, so SaveAs must create the missing folders
        // for this to pass.
        string path = Path.Combine(Path.GetTempPath(), "Part010Tests", Guid.NewGuid().ToString("N"), "dossier.xml");
        var dossier = Parametre("M-9", null).DossierMicenParametres;
        // The key date starts null and is set after the save and reload.
        Assert.Null(dossier.Key.DateDerniereModificationActeASigner.Date);
        dossier.SaveAs(path);
        var relu = DossierMicenParametres.GetEnveloppe(path);
        Assert.Equal("M-9", relu.ChronoMicen);
        Assert.Equal("0123456", relu.ChronoOffice);
        Assert.NotNull(relu.Key.DateDerniereModificationActeASigner.Date);
        // ChargementNotesUtile reads back as true even though the fixture never sets it.
        Assert.True(relu.ChargementNotesUtile);
        // A missing file gives null rather than an exception.
        Assert.Null(DossierMicenParametres.GetEnveloppe(path + ".absent"));
    }

    [Fact]
    public void ContractReponse_ErrorsCarryTheOperationFriendlyMessage()
    {
        var reponse = new SignerADistanceNotaireParticipantContractReponse();
        // SetError keeps the technical text and sets a friendly message specific to this response
        // type.
        reponse.SetError("technique");
        Assert.False(reponse.Success);
        Assert.Equal("Le lancement de la séance de signature à distance a échoué.", reponse.FriendlyErreurMessage);
        // A connector exception replaces the error message with the exception's message and the
        // friendly message with a communication-error text.
        reponse.SetConnecteurException(new InvalidOperationException("coupure"));
        Assert.Equal("coupure", reponse.ErreurMessage);
        Assert.Contains("erreur de communication", reponse.FriendlyErreurMessage);
        // SetSuccess sets Success back to true after the earlier errors.
        reponse.SetSuccess();
        Assert.True(reponse.Success);
    }

    [Fact]
    public void WCFDateTime_ComparesOnlyKnownDates()
    {
        // Superieur compares the wrapped dates, and a wrapper with a null date is never greater.
        var avant = new WCFDateTime(new DateTime(2026, 1, 1));
        var apres = new WCFDateTime(new DateTime(2026, 1, 2));
        Assert.True(apres.Superieur(avant));
        Assert.False(avant.Superieur(apres));
        Assert.False(new WCFDateTime(null).Superieur(avant));
        // Equals against a null reference returns true, while two wrappers with null dates are not
        // equal.
        Assert.True(avant.Equals((WCFDateTime)null));
        Assert.False(new WCFDateTime(null).Equals(new WCFDateTime(null)));
    }
}

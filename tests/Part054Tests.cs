using System;
using System.IO;
using System.Text;
using Ralbenex.WinNotaires.Data;
using Tests.Support;
using Xunit;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Planete.Services;

/// <summary>
/// The Planète web references against the services' stand-in (stubs/PlaneteServices, built beforehand) on
/// 127.0.0.1:8098, for the office 54321; RealSsl and the OpenTrust card off in a Winnot.ini of the test. In the
/// collection of the other tests that change the ini.
/// </summary>
[Collection("CarteDeSignature")]
public class Part054Tests : IClassFixture<Part054Tests.Services>, IDisposable
{
    public sealed class Services : IDisposable
    {
        readonly StubServerProcess _serveur;

        public Services()
        {
            _serveur = new StubServerProcess("PlaneteServices", 8098, "--crpcen", "54321", "--role", "collaborateur");
        }

        public void Dispose() { _serveur.Dispose(); }
    }

    readonly string _ini = ParametresIni.WinIni;

    public Part054Tests()
    {
        string ini = Path.Combine(Path.GetTempPath(), "winnot054-" + Guid.NewGuid().ToString("N") + ".ini");
        File.WriteAllText(ini, "[QUAVODEX]\r\nREALSSLACTIF=NON\r\nOTACTIF=NON\r\nPROXY_PLANETE=127.0.0.1:8098\r\n");
        ParametresIni.WinIni = ini;
    }

    public void Dispose() { ParametresIni.WinIni = _ini; }

    [Fact]
    public void MessageSentToTheOfficeIsCountedForItsFluxOnly()
    {
        var helper = new Helper();
        string flux = "teleactes_2009_RI";
        int avant = helper.GetNumber("54321", new string[0], VersionProjet.Version2009, TypeProjet.Teleactes);
        DateTime horodatage;
        string id = helper.send("<flux/>", "", "54321", flux, "flux", out horodatage, VersionProjet.Version2009);

        Assert.StartsWith("MSG", id);
        Assert.Equal(avant + 1, helper.GetNumber("54321", new string[0], VersionProjet.Version2009, TypeProjet.Teleactes));
        // Civil-status fluxes are other fluxes; a CRPCEN of six characters loses its first one.
        Assert.Equal(0, helper.GetNumber("54321", new string[0], VersionProjet.Version2009, TypeProjet.EtatCivil));
        Assert.Equal(avant + 1, helper.GetNumber("054321", new string[0], VersionProjet.Version2009, TypeProjet.Teleactes));
    }

    [Fact]
    public void RefusedMessageBecomesAPlaneteExceptionWithItsCode()
    {
        DateTime horodatage;
        var ex = Assert.Throws<Helper.PlaneteException>(() =>
            new Helper().send("<flux/>", "", "", "teleactes_2009_RI", "flux", out horodatage, VersionProjet.Version2009));
        Assert.Equal("210", ex.PlaneteErrorCode);
        Assert.StartsWith("(210)", ex.InnerException.Message);
    }

    [Fact]
    public void UserIsTheCardHolderOfThePlaneteUserService()
    {
        Assert.Equal("54321", Helper.getUserID());
        Assert.True(Helper.CanGetUserID());
        Assert.Equal(Helper.userRoleEnum.collaborateur, new Helper().getUserRole());
    }

    [Fact]
    public void WithRealSslTheUserIsAskedOfTheRealSslHostService()
    {
        // RealSsl on: the call goes to the RealSsl host service (IRealSslService), which is not part of the program.
        File.WriteAllText(ParametresIni.WinIni, "[QUAVODEX]\r\nREALSSLACTIF=OUI\r\nOTACTIF=NON\r\nPROXY_PLANETE=127.0.0.1:8098\r\n");
        // Helper takes its RealSsl manager once, at its first use: another test may have used it with RealSsl off.
        var manager = typeof(Helper).GetField("_realSslManager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        if (manager.GetValue(null) == null)
            manager.SetValue(null, Ralbenex.Notaires.RealSsl.RealSslManager.GetManager());
        Exception ex = Assert.ThrowsAny<Exception>(() => Helper.getUserID());
        Assert.Equal("System.ServiceModel", ex.GetType().Namespace);
    }
}

using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Ralbenex.WinNotaires.Data;
using Tests.Support;
using Xunit;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Planete.Services;
using ZalsaRen.WinNotaires.Planete.Services.CommuneComedecService;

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
        // The COMEDEC communes the stand-in lists (insee;departement;nom;services).
        public readonly string Communes = Path.Combine(Path.GetTempPath(), "communes054-" + Guid.NewGuid().ToString("N") + ".csv");

        public Services()
        {
            File.WriteAllLines(Communes, new[] { "45234;45;Orléans;NOT:VAN;NOT:DEC", "42218;42;Saint-Étienne;NOT:MAR" }, new UTF8Encoding(false));
            _serveur = new StubServerProcess("PlaneteServices", 8098, "--crpcen", "54321", "--role", "collaborateur", "--communes", Communes);
        }

        public void Dispose() { _serveur.Dispose(); File.Delete(Communes); }
    }

    readonly string _ini = ParametresIni.WinIni;
    readonly Services _services;

    public Part054Tests(Services services)
    {
        _services = services;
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

    // Receiving downloads each message waiting for the office (its CRPCEN is the card holder's) into its
    // reception folder, one file a message named after it and its flux, and acknowledges it.
    [Fact]
    public void OfficeMessagesAreReceivedIntoItsFolderAndAcknowledged()
    {
        var helper = new Helper();
        DateTime horodatage;
        string id = helper.send("<flux>retour</flux>", "", "54321", "teleactes_2009_AR", "flux", out horodatage, VersionProjet.Version2009);
        string reception = Path.Combine(Path.GetTempPath(), "reception054-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(reception);
        // The office settings (PARAM) of the office database, as the program has them loaded.
        File.AppendAllText(ParametresIni.WinIni, "BaseMySql=" + (Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC")
            ?? "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;") + "\r\n");
        var connexion = typeof(WinnotDB).GetField("_connection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        object avant = connexion.GetValue(null);
        connexion.SetValue(null, null);
        ParametresEtude.ResetCache();
        try
        {
            ParametresEtude.Current.Crpcen = "54321";
            ParametresEtude.Current.RepertoireReceptionTAV2005 = reception;
            helper.DownloadAllMessages(VersionProjet.Version2009, new string[0], TypeProjet.Teleactes);

            // The message is kept as it came, its part in base 64.
            string recu = File.ReadAllText(Path.Combine(reception, id + "_teleactes_2009_AR.xml"));
            Assert.Contains("<id>" + id + "</id>", recu);
            Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("<flux>retour</flux>")), recu);
            Assert.Equal(0, helper.GetNumber("54321", new string[0], VersionProjet.Version2009, TypeProjet.Teleactes));
        }
        finally
        {
            ParametresEtude.ResetCache();
            connexion.SetValue(null, avant);
        }
    }

    // The COMEDEC communes come from the service that the host's CommuneService setting names (tests/App.config: the
    // stand-in), through the Planète proxy of the ini: each commune as the service lists it.
    [Fact]
    public void CommunesAreListedAsTheCommunesServiceGivesThem()
    {
        // The code reads the setting once its SOAP client exists (under Mono through System.Web): it must be the stand-in's,
        // or the code would call its default, the real service.
        using (new communes()) { }
        Assert.Equal("http://127.0.0.1:8098/communes", ConfigurationManager.AppSettings["CommuneService"]);
        ICertificatePolicy politique = ServicePointManager.CertificatePolicy;
        type_commune[] liste;
        try
        {
            Assert.True(Helper.RecupererListeCommuneComedec(out liste));
        }
        finally
        {
            ServicePointManager.CertificatePolicy = politique;
        }
        Assert.Equal(File.ReadAllLines(_services.Communes, Encoding.UTF8),
            liste.Select(c => c.insee + ";" + c.departement + ";" + c.nom_commune_enrichi + ";" + string.Join(";", c.services)));
    }
}

using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.norm02;
using BRINETRO.Interop.InotConnector;
using Microsoft.Extensions.Logging.Abstractions;
using Tests.Support;
using VelveRel.Inot;
using Xunit;

// The office database (SQL Server, db_INOT) can't run here: the searches run on iNot's demo samples
// (dbINOTHelper.IsDemo, the host's demo setting), the cloud sign-in against stubs/BelrirenServer on
// 127.0.0.1:18199. Reading and writing entities need the database and are not run.
public class Part061Server : IDisposable
{
    public const string Url = "http://127.0.0.1:18199";
    private readonly StubServerProcess _server = new StubServerProcess("BelrirenServer", 18199, Url + "/");
    private readonly string _path = Environment.GetEnvironmentVariable("PATH");

    // the user's browser for the sign-in page: stubs/BelrirenServer/browser/xdg-open (on the PATH while the tests run)
    public Part061Server()
    {
        var dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!System.IO.Directory.Exists(System.IO.Path.Combine(dir, "stubs", "BelrirenServer")))
            dir = System.IO.Path.GetDirectoryName(dir.TrimEnd(System.IO.Path.DirectorySeparatorChar));
        var browser = System.IO.Path.Combine(dir, "stubs", "BelrirenServer", "browser");
        if (!Environment.GetEnvironmentVariable("PATH").StartsWith(browser))
            Environment.SetEnvironmentVariable("PATH", browser + ":" + Environment.GetEnvironmentVariable("PATH"));
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("PATH", _path);
        _server.Dispose();
    }
}

[Collection("dbINOTHelper demo mode")]
public class Part061Tests : IClassFixture<Part061Server>, IDisposable
{
    private sealed class Saver : IApplication
    {
        public int Saves;
        public void SaveLocalConfig(bool restart) => Saves++;
    }

    private sealed class Insee : IInseeProvider
    {
        public string CommuneCodeInsee(string nom, string codePostal) => null;
        public string CommuneNomOfficiel(string nom, string codePostal) => nom;
        public string CodePostalFromCodeInsee(string codeInsee) => null;
        public IInseeCommune CommuneFromCode(string codeInsee) => null;
        public string PaysCodeInseeFromName(string nom) => null;
        public string PaysFromCodeInsee(string codeInsee) => null;
    }

    private readonly Saver _saver = new Saver();
    private readonly LocalConfiguration _config = new LocalConfiguration { Licence = new Licence { BelrirenServer = Part061Server.Url } };

    public Part061Tests() => dbINOTHelper.IsDemo = true;

    public void Dispose() => dbINOTHelper.IsDemo = false;

    private InotConnector Connector() => new InotConnector(_saver, _config, NullLoggerFactory.Instance, new Insee(), new Uri("http://127.0.0.1:5000/app"));

    private static string Token(string initials)
    {
        string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        return B64("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + B64("{\"aud\":\"1234\",\"INOTACTE\":\"" + initials + "\"}") + ".";
    }

    // The job: files, persons, properties and acts searched, one page at a time.
    [Fact]
    public async Task Searches_PageByPage()
    {
        var connector = Connector();
        var dossiers = await connector.ChercherDossiers("vente", new RequetePaginee { NumeroPage = 1, TaillePage = 10 });
        Assert.Equal("VENTE PERCE NEIGE / DUPUY", dossiers.Resultats.Single().intitule);
        Assert.Equal("20241647", dossiers.Resultats.Single().identifiantMetier);
        Assert.Contains("DUPONT", (await connector.ChercherPersonnes("DUP", new RequetePaginee { NumeroPage = 1, TaillePage = 10 })).Resultats.Single().intitule);
        Assert.All((await connector.ChercherActes("COMPROMIS", new RequetePaginee { NumeroPage = 1, TaillePage = 10 })).Resultats, a => Assert.StartsWith("COMPROMIS", a.intitule));

        var page2 = await connector.ChercherBiens("", new RequetePaginee { NumeroPage = 2, TaillePage = 3 });
        Assert.Equal(8, page2.Pagination.NombreTotal);
        Assert.Equal(new[] { "11228483", "11228484", "11228485" }, page2.Resultats.Select(b => b.identifiantMetier));
    }

    // A document that the office doesn't know downloads as nothing.
    [Fact]
    public async Task Telecharger_UnknownDocumentGivesNull()
    {
        var connector = Connector();
        Assert.Null(await connector.TelechargerBienDocument("1", "424242"));
        Assert.Null(await connector.TelechargerDossierDocument("1", "424242"));
    }

    // A CTI number must be international; a known one finds nobody in the samples.
    [Fact]
    public async Task Cti_InternationalNumbersOnly()
    {
        var connector = Connector();
        Assert.Null(await connector.ChercherPersonnesCti("0601020304", new RequetePaginee { NumeroPage = 1, TaillePage = 10 }));
        Assert.Null(await connector.ChercherPersonnesCti("", new RequetePaginee { NumeroPage = 1, TaillePage = 10 }));
        Assert.Equal(0, (await connector.ChercherPersonnesCti("+33601020304", new RequetePaginee { NumeroPage = 1, TaillePage = 10 })).Pagination.NombreTotal);
    }

    // The sign-in address sends the user back to the host's /Home/oauth page, PREPROD for the test offices.
    [Fact]
    public void OauthUrl_RedirectsToTheHost()
    {
        var url = Connector().OauthUrl;
        Assert.StartsWith(Part061Server.Url + "/Auth/?context=PROD&state=", url);
        Assert.EndsWith("&redirect_uri=http://127.0.0.1:5000/Home/oauth", url);
        _config.LraUrl = "70";
        Assert.Contains("context=PREPROD", Connector().OauthUrl);
    }

    // The tokens the host receives are kept when their initials are an office user's, and saved.
    [Fact]
    public void SaveOauth_KeepsTheTokensOfAnOfficeUser()
    {
        var connector = Connector();
        connector.SaveOauth(Token("ZZ"), "r0", 3600);
        Assert.Null(_config.OauthRefreshToken);
        Assert.Equal(0, _saver.Saves);

        DateTime avant = DateTime.Now;
        connector.SaveOauth(Token("PB"), "r1", 3600);
        Assert.Equal("PB", _config.LraUserName);
        Assert.Equal("r1", _config.OauthRefreshToken);
        Assert.InRange(_config.OauthExpire.Value, avant.AddSeconds(3600), DateTime.Now.AddSeconds(3600));
        Assert.Equal(1, _saver.Saves);
    }

    // Without the database the session opens through the cloud: an expired token is refreshed
    // against the sign-in service and the new pair saved; the session then stops at the database.
    [Fact]
    public async Task OpenSession_CloudRefreshesTheToken_ThenNeedsTheDatabase()
    {
        var auth = new VelveRel.Inot.Belriren.iNotCloudRestApi(NullLoggerFactory.Instance, Part061Server.Url + "/Auth/");
        await auth.NewTokenFromMicroService();
        var login = auth.OAuthRefreshToken;
        _config.OauthRefreshToken = login;
        _config.OauthExpire = DateTime.Now.AddMinutes(-1);

        Assert.False(await Connector().OpenSession());
        Assert.NotEqual(login, _config.OauthRefreshToken);
        Assert.Equal("PB", _config.LraUserName);
        Assert.Equal(1, _saver.Saves);

        // a refresh token serves once: the second try is refused before the database
        _config.OauthRefreshToken = login;
        _config.OauthExpire = DateTime.Now.AddMinutes(-1);
        Assert.False(await Connector().OpenSession());
        Assert.Equal(login, _config.OauthRefreshToken);
        Assert.Equal(1, _saver.Saves);
    }

    // Without a known server the office can't be found and the settings stay as they were.
    [Fact]
    public void ForceInitialize_NoServer_SettingsUnchanged()
    {
        _config.LraUserName = "PB";
        Assert.False(Connector().ForceInitialize());
        Assert.Null(_config.LraUrl);
        Assert.Equal("PB", _config.LraUserName);
    }
}

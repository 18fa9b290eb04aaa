using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Win32;
using Tests.Support;
using VelveRel.Inot.Belriren;
using Xunit;

// Runs against stubs/BelrirenServer (the sign-in service and the cloud API) on 127.0.0.1:18197; the user's
// browser is stubs/BelrirenServer/browser/xdg-open, put first on PATH.
public class Part069Server : IDisposable
{
    public const string Url = "http://127.0.0.1:18197/";
    private readonly StubServerProcess _server = new StubServerProcess("BelrirenServer", 18197, Url);

    public Part069Server()
    {
        var dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs", "BelrirenServer")))
            dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
        var browser = Path.Combine(dir, "stubs", "BelrirenServer", "browser");
        if (!Environment.GetEnvironmentVariable("PATH").StartsWith(browser))
            Environment.SetEnvironmentVariable("PATH", browser + ":" + Environment.GetEnvironmentVariable("PATH"));
    }

    public void Dispose() => _server.Dispose();
}

public class Part069Tests : IClassFixture<Part069Server>
{
    private static async Task<(iNotCloudRestApi auth, string token)> SignIn()
    {
        var auth = new iNotCloudRestApi(NullLoggerFactory.Instance, Part069Server.Url + "Auth/", "PROD");
        var token = await auth.NewTokenFromMicroService();
        return (auth, token);
    }

    private static WSiNotBelriren Client(string tenant, string token) =>
        new WSiNotBelriren(NullLoggerFactory.Instance, tenant, token, Part069Server.Url + "actes/api/v1/");

    // The job: sign in through the browser, read tenant and initials from the token, call the API.
    [Fact]
    public async Task SignIn_ThenSubFilesOfTheTenant()
    {
        var (auth, token) = await SignIn();
        Assert.True(auth.IsOk());
        Assert.Equal("1234", auth.TenantFromToken(token));
        Assert.Equal("PB", auth.InitialesFromToken(token));
        Assert.Equal(token, await auth.EnsureRefreshToken());

        var ws = Client(auth.TenantFromToken(token), token);
        var page = await ws.ListSousDossiers();
        Assert.Equal(2, page.total);
        Assert.Equal("VENTE MARTIN / DURAND", page.items[0].Intitule);
        Assert.Equal(new[] { "Vendeur", "Acquéreur" }, (await ws.SousDossierComparants("1001")).Select(c => c.Qualite.Libelle));

        var pair = await auth.RefreshTokenFromMicroservice();
        Assert.Equal("1234", auth.TenantFromToken(pair.access_token));
        // a refresh token serves once
        await Assert.ThrowsAsync<InvalidOperationException>(() => auth.RefreshTokenFromMicroservice());
    }

    // A token that can't be read gives no tenant and the initials' fallback; a token without its claim gives null.
    [Fact]
    public void TokenClaims_Fallbacks()
    {
        var auth = new iNotCloudRestApi(NullLoggerFactory.Instance);
        Assert.Null(auth.TenantFromToken("not a token"));
        Assert.Equal("INS", auth.InitialesFromToken("not a token"));
        string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s)).TrimEnd('=');
        var noClaims = B64("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + B64("{\"sub\":\"x\"}") + ".";
        Assert.Null(auth.TenantFromToken(noClaims));
        Assert.Null(auth.InitialesFromToken(noClaims));
    }

    // A number searches the parent files and gives the sub-files of the one found; text searches sub-files.
    [Fact]
    public async Task RechercheSousDossier_NumberOrText()
    {
        var (auth, token) = await SignIn();
        var ws = Client("1234", token);
        var byNumber = await ws.RechercheSousDossier("2024001");
        Assert.Equal(1, byNumber.total);
        Assert.Equal(1001, byNumber.items.Single().Id);
        Assert.Null(await ws.RechercheSousDossier("999999"));
        Assert.Equal(1002, (await ws.RechercheSousDossier("LEROY")).items.Single().Id);
    }

    // A document is created, its file uploaded with its MD5 and read back; a wrong MD5 is refused.
    [Fact]
    public async Task Documents_UploadDownload_Md5Checked()
    {
        var (auth, token) = await SignIn();
        var ws = Client("1234", token);
        var content = Encoding.UTF8.GetBytes("%PDF-1.4 contrat");
        string md5;
        using (var hasher = MD5.Create())
            md5 = BitConverter.ToString(hasher.ComputeHash(content)).Replace("-", "").ToLowerInvariant();

        var created = await ws.CreateDocumentMetadata(WSiNotBelriren.ItemType.SousDossiers, "1002", "501", "contrat", md5);
        Assert.Equal("contrat", created.Intitule);
        Assert.False(await ws.CreateDocumentFile(created.Id, new MemoryStream(content), "0123", "contrat.pdf"));
        Assert.True(await ws.CreateDocumentFile(created.Id, new MemoryStream(content), md5, "contrat.pdf"));
        var target = new MemoryStream();
        Assert.Equal(content, await ws.DownloadElement(created.Id.ToString(), target));
        Assert.Equal(content, target.ToArray());
        Assert.Contains(await ws.GetAllDocumentsOf(WSiNotBelriren.ItemType.SousDossiers, "1002"), d => d.Id == created.Id && d.NomFichier == "contrat.pdf");
    }

    // Unknown ids read as null; a call without a valid token is refused.
    [Fact]
    public async Task NotFoundIsNull_NoTokenRefused()
    {
        var (auth, token) = await SignIn();
        var ws = Client("1234", token);
        Assert.Null(await ws.Immeuble("9"));
        Assert.Null(await ws.ClientPhysique("9"));
        Assert.Equal("SCI DES LILAS", (await ws.ClientMoral("7003")).RaisonSociale);
        await Assert.ThrowsAsync<InvalidOperationException>(() => Client("1234", "forged").ListeClients());
        await Assert.ThrowsAsync<InvalidOperationException>(() => Client("9999", token).ListeClients());
    }

    // The SSO code grant: the authorization page gives a code that is traded for a token pair.
    [Fact]
    public async Task AuthorizationCode_TradedForTokens()
    {
        var auth = new iNotCloudRestApi(NullLoggerFactory.Instance, new List<InotCloudConfiguration>
        {
            new InotCloudConfiguration { Context = "PROD", ClientId = "sso-client", ClientSecret = "sso-secret", SsoUrl = Part069Server.Url + "Auth/" },
        }, "PROD");
        const string redirect = "http://127.0.0.1:1/back";
        var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(auth.GetRedirectUrlForGrant("s1", redirect));
        request.AllowAutoRedirect = false;
        string location;
        using (var response = (System.Net.HttpWebResponse)await request.GetResponseAsync())
            location = response.Headers["Location"];
        var code = new Uri(location).Query.TrimStart('?').Split('&').Single(p => p.StartsWith("code=")).Substring(5);

        var pair = await auth.GetAccessTokenFromAuthorizationCode(code, redirect);
        Assert.Equal("1234", auth.TenantFromToken(pair.access_token));
        Assert.True(auth.IsOk());
        // a code serves once
        await Assert.ThrowsAsync<InvalidOperationException>(() => auth.GetAccessTokenFromAuthorizationCode(code, redirect));
    }

    // A refresh through the SSO server keeps the new pair: the token is valid and the next refresh uses the new refresh token.
    [Fact]
    public async Task RefreshFromSso_KeepsTheNewPair()
    {
        var (signedIn, _) = await SignIn();
        var auth = new iNotCloudRestApi(NullLoggerFactory.Instance, new List<InotCloudConfiguration>
        {
            new InotCloudConfiguration { Context = "PROD", ClientId = "sso-client", ClientSecret = "sso-secret", SsoUrl = Part069Server.Url + "Auth/" },
        }, "PROD") { OAuthRefreshToken = signedIn.OAuthRefreshToken };
        await auth.RefreshTokenFromBelriren();
        Assert.True(auth.IsOk());
        Assert.Equal("1234", auth.TenantFromToken((await auth.RefreshTokenFromBelriren()).access_token));
    }

    // The tenant is the number that starts the host of the user's BaseUrlInotActe setting.
    [Fact]
    public void Tenant_FromTheBaseUrlSetting()
    {
        using (var key = Registry.CurrentUser.CreateSubKey(@"Software\GenApi"))
        {
            var before = key.GetValue("BaseUrlInotActe");
            try
            {
                key.SetValue("BaseUrlInotActe", "https://4321-actes.example.org/actes/api/v1/");
                Assert.Equal("4321", WSiNotBelriren.Tenant());
                key.SetValue("BaseUrlInotActe", "https://actes.example.org/");
                Assert.Equal("", WSiNotBelriren.Tenant());
                key.SetValue("BaseUrlInotActe", "not an url");
                Assert.Equal("", WSiNotBelriren.Tenant());
            }
            finally
            {
                if (before == null) key.DeleteValue("BaseUrlInotActe", false); else key.SetValue("BaseUrlInotActe", before);
            }
        }
    }
}

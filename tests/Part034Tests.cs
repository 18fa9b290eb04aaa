/*
 * Unit tests that call update-client helpers directly, in the test process. They cover zip
 * extraction into a folder, installation checks by registry value or by file path, a reversible
 * text encryption and the decoding of server messages, proxy creation from settings, reading BITS
 * job names, and version ordering. Each test builds its own inputs: a fresh temp folder, a
 * registry key unique to the run, or real BITS jobs. Registry keys and BITS jobs are removed in
 * finally blocks, so a failed assert leaves none behind. Temp folders are deleted only in the
 * cancel test.
 */
using System;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Net;
using Microsoft.Win32;
using Ralbenex.Common.Web;
using Ralbenex.Update.Client.Metier;
using Ralbenex.Update.Client.Metier.Helpers;
using Ralbenex.Update.Client.Metier.Managers;
using Ralbenex.Update.Common.FileHandling.Zip;
using SharpBits.Base;
using Xunit;

public class Part034Tests
{
    /// <summary>
    /// Returns a new empty folder under the temp path. The GUID in "N" format (32 hex digits, no
    /// dashes) keeps repeated or parallel runs from sharing files.
    /// </summary>
    private static string NouveauDossier()
    {
        string dossier = Path.Combine(Path.GetTempPath(), "p034_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dossier);
        return dossier;
    }

    /// <summary>Writes a zip holding one text entry (through reflection: the tests do not reference System.IO.Compression).</summary>
    internal static void CreerZip(string chemin, string entree, string contenu)
    {
        // ZipFile.Open has several overloads; the first with exactly two parameters is taken. Its
        // second parameter's type is the mode enum, so "Create" is parsed against that type rather
        // than named at compile time.
        MethodInfo ouvrir = typeof(ZipFile).GetMethods().First(m => m.Name == "Open" && m.GetParameters().Length == 2);
        Type mode = ouvrir.GetParameters()[1].ParameterType;
        IDisposable archive = (IDisposable)ouvrir.Invoke(null, new object[] { chemin, Enum.Parse(mode, "Create") });
        using (archive)
        {
            // CreateEntry(string) adds an empty entry. The text is written to its Open() stream,
            // and the StreamWriter is disposed before the archive so the content is flushed first.
            object element = archive.GetType().GetMethod("CreateEntry", new[] { typeof(string) }).Invoke(archive, new object[] { entree });
            using (StreamWriter w = new StreamWriter((Stream)element.GetType().GetMethod("Open").Invoke(element, null))) w.Write(contenu);
        }
    }

    [Fact]
    public void Unzip_ExtractsAndRefusesEntriesOutsideTheFolder()
    {
        string dossier = NouveauDossier();
        string zip = Path.Combine(dossier, "a.zip");
        // The entry name has a subfolder, so extraction has to create dest/sous before it writes
        // setup.txt.
        CreerZip(zip, "sous/setup.txt", "ok");
        ZipHelper.Unzip(zip, Path.Combine(dossier, "dest"));
        Assert.Equal("ok", File.ReadAllText(Path.Combine(dossier, "dest", "sous", "setup.txt")));

        string piege = Path.Combine(dossier, "piege.zip");
        // "../dehors.txt" would resolve to dossier itself, one level above dest2. Unzip must throw
        // InvalidOperationException and write nothing there.
        CreerZip(piege, "../dehors.txt", "x");
        Assert.Throws<InvalidOperationException>(() => ZipHelper.Unzip(piege, Path.Combine(dossier, "dest2")));
        Assert.False(File.Exists(Path.Combine(dossier, "dehors.txt")));
    }

    [Fact]
    public void VerifierInstallation_ChecksRegistryValueKeyAndFile()
    {
        // A new key under HKEY_CURRENT_USER for each run, so no admin rights are needed and runs
        // never collide. The finally block deletes the whole tree.
        string chemin = @"SOFTWARE\RalbenexTests\P034_" + Guid.NewGuid().ToString("N");
        using (RegistryKey cle = Registry.CurrentUser.CreateSubKey(chemin))
        {
            cle.SetValue("Version", "2.1.0.5");
        }
        try
        {
            SoftwareHelper helper = new SoftwareHelper();
            string racine = @"HKEY_CURRENT_USER\" + chemin;
            Assert.True(helper.VerifierInstallationRegistre(racine + @"\Version=2.1.0.5"));
            Assert.False(helper.VerifierInstallationRegistre(racine + @"\Version=2.1.0.6"));
            Assert.True(helper.VerifierInstallationRegistre(racine));
            Assert.True(helper.VerifierInstallationRegistre(racine + @"\Version"));
            Assert.False(helper.VerifierInstallationRegistre(racine + @"\Absente"));
            Assert.False(helper.VerifierInstallationRegistre(@"HKEY_CURRENT_USER\SOFTWARE\RalbenexTests\Inexistante\Version=1"));

            string dossier = NouveauDossier();
            // A path ending in a separator is checked as a folder, which exists here. An absent
            // file path gives false.
            Assert.True(helper.VerifierInstallationFichier(dossier + Path.DirectorySeparatorChar));
            Assert.False(helper.VerifierInstallationFichier(Path.Combine(dossier, "absent.exe")));
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(chemin);
        }
    }

    [Fact]
    public void CryptoHelper_DecryptsWhatItEncrypts()
    {
        // The encrypted text must contain the § separator, must not be just "§§", and must decrypt
        // back to the same GUID text.
        string crypte = CryptoHelper.Crypter("3f2504e0-4f89-11d3-9a0c-0305e82c3301");
        Assert.Contains("§", crypte);
        Assert.NotEqual("§§", crypte);
        Assert.Equal("3f2504e0-4f89-11d3-9a0c-0305e82c3301", CryptoHelper.Decrypter(crypte));
        // Server messages: "?" marks an encrypted text, anything else is plain.
        Assert.Equal("clair", CryptoHelper.DecrypterMessageServeur("clair"));
        // Builds a message the way the server sends one: "?" followed by symmetric ciphertext made
        // with the exchange key, which is held as Base64.
        string message = "?" + Ralbenex.Common.Text.CryptoUtil.CrypteSymetrique("secret", Convert.FromBase64String(CryptoHelper.CleChiffrementEchange));
        Assert.Equal("secret", CryptoHelper.DecrypterMessageServeur(message));
    }

    [Fact]
    public void CreerProxy_DirectUnlessAnAddressIsGiven()
    {
        WebConnectionHelper helper = new WebConnectionHelper();
        Uri cible = new Uri("http://127.0.0.1:1/");
        // With no address and no default proxy, requests go direct, so any URI is bypassed, here
        // an unreachable loopback port.
        Assert.True(helper.CreerProxy(new ParametrageProxy { HttpProxyAddress = "", UseDefaultHttpProxy = false }).IsBypassed(cible));

        // An address without a scheme becomes an http URI with a trailing slash, and
        // Login/Password become a NetworkCredential. UseDefaultHttpProxy set to true does not
        // replace an address that is given.
        WebProxy proxy = (WebProxy)helper.CreerProxy(new ParametrageProxy { HttpProxyAddress = "proxy.local:3128", UseDefaultHttpProxy = true, Login = "u", Password = "p" });
        Assert.Equal(new Uri("http://proxy.local:3128/"), proxy.Address);
        Assert.Equal("u", ((NetworkCredential)proxy.Credentials).UserName);
        // NoProxy wins over both the address and the default proxy: the host is bypassed.
        Assert.True(helper.CreerProxy(new ParametrageProxy { HttpProxyAddress = "proxy.local:3128", UseDefaultHttpProxy = true, NoProxy = true }).IsBypassed(new Uri("http://serveur.test/")));
    }

    [Fact]
    public void RalbenexUpdateJob_ReadsCategoryAndIdFromTheJobName()
    {
        BitsManager bits = new BitsManager();
        Guid id = Guid.NewGuid();
        // Real BITS jobs are created, so the BITS service must be available, and each job is
        // cancelled in finally. The three names cover the current format, the older "FU <id>"
        // form, and a name with extra words.
        BitsJob job = bits.CreateJob(RalbenexUpdateJob.ConstruireDisplayName("Envoi", id), JobType.Upload);
        BitsJob ancien = bits.CreateJob("FU " + id, JobType.Download);
        BitsJob mauvais = bits.CreateJob("FU Envoi en trop " + id, JobType.Download);
        try
        {
            RalbenexUpdateJob lu = new RalbenexUpdateJob(job);
            Assert.Equal("Envoi", lu.Categorie);
            Assert.Equal(id.ToString(), lu.Id);
            Assert.True(lu.Actif);
            // The older name has no category and reads as "Deploiement". Extra words between the
            // prefix and the id make the constructor throw a plain Exception whose message says
            // the format is wrong.
            Assert.Equal("Deploiement", new RalbenexUpdateJob(ancien).Categorie);
            Assert.Contains("format incorrect", Assert.Throws<Exception>(() => new RalbenexUpdateJob(mauvais)).Message);
        }
        finally
        {
            job.Cancel();
            ancien.Cancel();
            mauvais.Cancel();
        }
    }

    [Fact]
    public void RalbenexUpdateJob_CancellingASendKeepsTheFilesToSend()
    {
        string dossier = NouveauDossier();
        string fichier = Path.Combine(dossier, "a.txt");
        File.WriteAllText(fichier, "a");
        File.WriteAllText(Path.Combine(dossier, "b.txt"), "b");
        // An upload job holding only a.txt. b.txt, which is not in the job, must still exist after
        // Annuler.
        BitsJob job = new BitsManager().CreateJob(RalbenexUpdateJob.ConstruireDisplayName("Envoi", Guid.NewGuid()), JobType.Upload);
        job.AddFile("http://127.0.0.1:1/envois/a.txt", fichier);
        try
        {
            new RalbenexUpdateJob(job).Annuler();
            // A second wrapper reads the same job after cancellation and must report it inactive.
            Assert.False(new RalbenexUpdateJob(job).Actif);
            Assert.True(File.Exists(Path.Combine(dossier, "b.txt")));
        }
        finally
        {
            if (Directory.Exists(dossier)) Directory.Delete(dossier, true);
        }
    }

    [Fact]
    public void RalbenexVersion_ComparesNumbersThenPilot()
    {
        // Parts compare as numbers, not text: 2 < 10 in the second position even though "2" sorts
        // after "1" as a string. A trailing "p" sorts before the same numbers without it and is
        // kept by ToString. A two-part version throws ArgumentException.
        Assert.True(new RalbenexVersion("1.2.3.4") < new RalbenexVersion("1.10.0.0"));
        Assert.True(new RalbenexVersion("1.2.3.4p") < new RalbenexVersion("1.2.3.4"));
        Assert.Equal("1.2.3.4p", new RalbenexVersion("1.2.3.4p").ToString());
        Assert.Throws<ArgumentException>(() => new RalbenexVersion("1.2"));
    }
}

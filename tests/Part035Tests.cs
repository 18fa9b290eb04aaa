/*
 * End-to-end tests that run the client service as a separate mono process in console mode against
 * an in-process deployment server, plus direct tests of the Quartz planning manager. The
 * ServiceLance fixture is shared by every test through IClassFixture. It writes the deployment
 * folders and XML, compiles a tiny setup program, copies the service with a generated app.config,
 * and starts it once. The Console_* tests then only poll the server's recorded calls, states and
 * files under its lock, with long timeouts, so they can run in any order against the same running
 * service. Each PlanificationManager test uses its own uniquely named scheduler and shuts it down
 * in finally.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;
using Ralbenex.Update.Client.Metier.DeploiementService;
using Ralbenex.Update.Client.Metier.Helpers;
using Ralbenex.Update.Client.Service.Jobs;
using Ralbenex.Update.Server.Stub;
using Xunit;

public class Part035Tests : IClassFixture<Part035Tests.ServiceLance>
{
    /// <summary>
    /// The service started as a user starts it (mono RalbenexUpdate.Client.Service.exe -console, ModeTest=1) against the
    /// stand-in server, with three deployments (BITS download, planned installation of a zip, manual installation),
    /// a no-download window that ends within two minutes, and a file to send.
    /// </summary>
    public class ServiceLance : IDisposable
    {
        /// <summary>
        /// Everything the fixture creates lives under this root, so Dispose can remove it all with
        /// one recursive delete.
        /// </summary>
        public readonly string Racine = Path.Combine(Path.GetTempPath(), "p035_" + Guid.NewGuid().ToString("N"));
        public readonly ServeurDeploiement Serveur;
        public readonly Process Processus;
        public readonly string Config, Bureau, Telechargements, Marqueur;
        /// <summary>
        /// FinFenetre is the end of the no-download window and DateInstallation is the planned
        /// install time. Tests compare server-side timestamps and the setup's output against them.
        /// </summary>
        public readonly DateTime FinFenetre, DateInstallation;

        /// <summary>
        /// Order matters: the server is started and every deployment file exists before the service
        /// is launched, last, so its first poll already finds everything.
        /// </summary>
        public ServiceLance()
        {
            string deploiements = Dossier("deploiements");
            Bureau = Dossier("bureau");
            Telechargements = Dossier("telechargements");
            Marqueur = Path.Combine(Racine, "installe.txt");
            // The deployments written below, one per subfolder, are served from this folder on a
            // free loopback port.
            Serveur = new ServeurDeploiement(deploiements, PortLibre());
            Serveur.Demarrer();

            // The window and the planned time must fall on the same day.
            if (DateTime.Now.AddMinutes(3).Date != DateTime.Today)
                Thread.Sleep(DateTime.Today.AddDays(1).AddSeconds(5) - DateTime.Now);
            // One reading of the clock drives every time below, so they stay consistent with each
            // other.
            DateTime maintenant = DateTime.Now;
            // Example: at 14:37:50, FinFenetre is 14:39:00 (the minute truncated, plus two), so
            // the window closes one to two minutes after start; DateInstallation is 14:38:30.
            FinFenetre = maintenant.Date.AddHours(maintenant.Hour).AddMinutes(maintenant.Minute + 2);
            DateInstallation = maintenant.AddSeconds(40);
            // Global settings: polling frequency 1, automatic installation, and one no-download
            // window from midnight to FinFenetre, so the window is already open when the service
            // starts. XmlSerializer writes an optional value only when its *Specified flag is
            // true.
            Ecrire(Path.Combine(deploiements, "update.xml"), new UpdateInfo
            {
                FrequenceInterrogation = 1, FrequenceInterrogationSpecified = true,
                InstallationAuto = true, InstallationAutoSpecified = true,
                PlagesNonTelechargement = new[] { new PlageHoraire { HeureDebut = maintenant.Date, HeureDebutSpecified = true, HeureFin = FinFenetre, HeureFinSpecified = true } }
            });

            // Donnees is a plain download, neither direct nor installed after download, so the
            // window holds it back.
            Directory.CreateDirectory(Path.Combine(deploiements, "Donnees"));
            // Exactly 5000 characters, so the size check after download is exact.
            File.WriteAllText(Path.Combine(deploiements, "Donnees", "donnees.txt"), new string('d', 5000));
            Ecrire(Path.Combine(deploiements, "Donnees", "deploiement.xml"), new ElementDeploiement { AInstallerApresTelechargement = false, AInstallerApresTelechargementSpecified = true });

            string planifiee = Path.Combine(deploiements, "Planifiee");
            Directory.CreateDirectory(planifiee);
            string setup = Path.Combine(Dossier("setup"), "setup.exe");
            // The setup program writes the current time in round-trip "o" format to the path in
            // its first argument and returns 0. The install test parses that file to check it ran
            // no earlier than the planned time.
            CompilerResults compile = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = setup },
                "class Setup { static int Main(string[] a) { System.IO.File.WriteAllText(a[0], System.DateTime.Now.ToString(\"o\")); return 0; } }");
            Assert.False(compile.Errors.HasErrors);
            // The entry is named setup.exe to match NomExeALancer. The install test expects it
            // extracted under a setup folder.
            CreerZip(Path.Combine(planifiee, "setup.zip"), "setup.exe", setup);
            // Direct download, forced automatic install at DateInstallation, and an install check
            // of type 2 on the marker path. The setup creates that marker, since the quoted marker
            // path is its argument.
            Ecrire(Path.Combine(planifiee, "deploiement.xml"), new ElementDeploiement
            {
                AInstallerApresTelechargement = true, AInstallerApresTelechargementSpecified = true,
                ForcerInstallationAuto = true, ForcerInstallationAutoSpecified = true,
                TelechargementDirect = true, TelechargementDirectSpecified = true,
                DateInstallation = DateInstallation, DateInstallationSpecified = true,
                CheminVerifInstallation = Marqueur, IdTypeVerifInstallation = 2, IdTypeVerifInstallationSpecified = true,
                FichiersInstallation = new[] { new FichierInstallation { Url = "setup.zip", NomExeALancer = "setup.exe", ChaineParametresExe = "\"" + Marqueur + "\"" } }
            });

            // Manuelle is a direct download forced to manual installation, which the install test
            // expects to become a desktop shortcut.
            Directory.CreateDirectory(Path.Combine(deploiements, "Manuelle"));
            File.WriteAllText(Path.Combine(deploiements, "Manuelle", "outil.exe"), "outil");
            Ecrire(Path.Combine(deploiements, "Manuelle", "deploiement.xml"), new ElementDeploiement
            {
                AInstallerApresTelechargement = true, AInstallerApresTelechargementSpecified = true,
                ForcerInstallationManuelle = true, ForcerInstallationManuelleSpecified = true,
                TelechargementDirect = true, TelechargementDirectSpecified = true
            });

            // The Envoi folder under the desktop folder holds a file the service must send. Lancer
            // redirects the desktop here through XDG_DESKTOP_DIR.
            string envoi = Path.Combine(Bureau, "RALBENEX Update", "Envoi");
            Directory.CreateDirectory(envoi);
            File.WriteAllText(Path.Combine(envoi, "rapport.txt"), "rapport du poste");

            // The config sets ModeTest=1. The service's stdout and stderr are appended to
            // service.log under the root.
            Config = PreparerService(Dossier("service"), Serveur.UrlService, Telechargements, 1);
            Processus = Lancer(Config, "-console", Bureau, Path.Combine(Racine, "service.log"));
        }

        public string Dossier(string nom)
        {
            string dossier = Path.Combine(Racine, nom);
            Directory.CreateDirectory(dossier);
            return dossier;
        }

        public void Dispose()
        {
            // The process is killed only if still running. Errors are swallowed so cleanup still
            // reaches the server and the folder.
            try { if (!Processus.HasExited) Processus.Kill(); Processus.WaitForExit(10000); } catch { }
            Serveur.Dispose();
            try { Directory.Delete(Racine, true); } catch { }
        }
    }

    private readonly ServiceLance service;

    public Part035Tests(ServiceLance service)
    {
        this.service = service;
    }

    #region Outils

    /// <summary>
    /// Binding to port 0 lets the OS choose a free port, which is read back and released for the
    /// server to use.
    /// </summary>
    private static int PortLibre()
    {
        TcpListener ecoute = new TcpListener(IPAddress.Loopback, 0);
        ecoute.Start();
        int port = ((IPEndPoint)ecoute.LocalEndpoint).Port;
        ecoute.Stop();
        return port;
    }

    /// <summary>
    /// Serialises the value with XmlSerializer into a new file, replacing any existing one.
    /// </summary>
    private static void Ecrire<T>(string chemin, T valeur)
    {
        using (FileStream fichier = File.Create(chemin))
            new XmlSerializer(typeof(T)).Serialize(fichier, valeur);
    }

    /// <summary>Writes a zip holding one file (through reflection: the tests do not reference System.IO.Compression).</summary>
    private static void CreerZip(string chemin, string entree, string fichier)
    {
        // Unlike the Part034 helper, the entry's content is copied from a file on disk, so a
        // binary executable can be packed.
        MethodInfo ouvrir = typeof(ZipFile).GetMethods().First(m => m.Name == "Open" && m.GetParameters().Length == 2);
        using (IDisposable archive = (IDisposable)ouvrir.Invoke(null, new object[] { chemin, Enum.Parse(ouvrir.GetParameters()[1].ParameterType, "Create") }))
        {
            object element = archive.GetType().GetMethod("CreateEntry", new[] { typeof(string) }).Invoke(archive, new object[] { entree });
            using (Stream flux = (Stream)element.GetType().GetMethod("Open").Invoke(element, null))
            using (FileStream source = File.OpenRead(fichier))
                source.CopyTo(flux);
        }
    }

    /// <summary>Copies the service and its libraries into the folder, with an app.config pointing at the server; returns the config path.</summary>
    private static string PreparerService(string dossier, string urlService, string telechargements, int modeTest)
    {
        // CodeBase: the build folder, even when the test runner shadow-copies the assemblies
        string exe = new Uri(typeof(PlanificationManager).Assembly.CodeBase).LocalPath;
        // Every DLL beside the service exe, plus the exe itself, is copied over any older copies,
        // so the service runs from its own folder with its own config.
        foreach (string fichier in Directory.GetFiles(Path.GetDirectoryName(exe), "*.dll").Concat(new[] { exe }))
            File.Copy(fichier, Path.Combine(dossier, Path.GetFileName(fichier)), true);
        // Naming the config after the exe plus .config makes .NET load it as the app's
        // configuration. Lancer gets the exe path back by removing that suffix.
        string config = Path.Combine(dossier, "RalbenexUpdate.Client.Service.exe.config");
        // IdServeur and DossierInstallation start empty; the pairing test checks that the service
        // writes them back into this file. The web-service URL setting points the service at the
        // server.
        File.WriteAllText(config, @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <sectionGroup name=""applicationSettings"" type=""System.Configuration.ApplicationSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"">
      <section name=""Ralbenex.Update.Client.Metier.Properties.Settings"" type=""System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"" />
    </sectionGroup>
  </configSections>
  <appSettings>
    <add key=""IdServeur"" value="""" />
    <add key=""ModeTest"" value=""" + modeTest + @""" />
    <add key=""LogVerboseLevel"" value=""1"" />
    <add key=""DossierInstallation"" value="""" />
    <add key=""DossierTelechargement"" value=""" + telechargements + @""" />
    <add key=""ProxyAddress"" value="""" />
  </appSettings>
  <applicationSettings>
    <Ralbenex.Update.Client.Metier.Properties.Settings>
      <setting name=""Ralbenex_Update_Client_Metier_DeploiementService_DeploiementService"" serializeAs=""String"">
        <value>" + urlService + @"</value>
      </setting>
    </Ralbenex.Update.Client.Metier.Properties.Settings>
  </applicationSettings>
</configuration>");
        return config;
    }

    private static Process Lancer(string config, string option, string bureau, string journal)
    {
        // "X.exe.config" minus the 7 characters of ".config" gives "X.exe".
        string exe = config.Substring(0, config.Length - ".config".Length);
        ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + option)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            WorkingDirectory = Path.GetDirectoryName(exe)
        };
        // XDG_DESKTOP_DIR moves the desktop folder Mono resolves, so shortcuts and the send folder
        // stay under the test root. MONO_EVENTLOG_TYPE with the "local:" prefix stores event-log
        // entries as files in the journaux folder.
        info.EnvironmentVariables["XDG_DESKTOP_DIR"] = bureau;
        info.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + Path.Combine(Path.GetDirectoryName(exe), "journaux");
        Process processus = Process.Start(info);
        // Output lines arrive on pool threads. Both handlers lock on the same captured journal
        // string, so their appends never interleave.
        processus.OutputDataReceived += (s, e) => { if (e.Data != null) lock (journal) File.AppendAllText(journal, e.Data + "\n"); };
        processus.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (journal) File.AppendAllText(journal, e.Data + "\n"); };
        processus.BeginOutputReadLine();
        processus.BeginErrorReadLine();
        return processus;
    }

    /// <summary>
    /// Reloads the file on each call, so values the service has rewritten are seen. Returns null
    /// when the key is absent.
    /// </summary>
    private static string AppSetting(string config, string cle)
    {
        XmlDocument document = new XmlDocument();
        document.Load(config);
        XmlElement element = (XmlElement)document.SelectSingleNode("/configuration/appSettings/add[@key='" + cle + "']");
        return element == null ? null : element.GetAttribute("value");
    }

    /// <summary>Waits until the condition, read under the server's lock, holds; false after the delay.</summary>
    private bool Attendre(Func<bool> condition, int secondes)
    {
        // Checks every 500 ms; for example, 90 seconds allows about 180 checks before returning
        // false.
        DateTime limite = DateTime.Now.AddSeconds(secondes);
        while (DateTime.Now < limite)
        {
            lock (service.Serveur.Verrou)
                if (condition())
                    return true;
            Thread.Sleep(500);
        }
        return false;
    }

    /// <summary>
    /// Must match the id the server gives a deployment: the MD5 of "etape:" plus the name, whose 16
    /// bytes are read as a Guid. Downloads are stored under a folder with this id.
    /// </summary>
    private string Etape(string deploiement)
    {
        using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            return new Guid(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes("etape:" + deploiement))).ToString();
    }

    /// <summary>
    /// The deployment's last reported progress state, or 0 when it has reported none. Tests wait on
    /// specific values.
    /// </summary>
    private short Etat(string deploiement)
    {
        DeploiementInfo info;
        return service.Serveur.Etats.TryGetValue(Etape(deploiement), out info) ? info.IdEtatAvancement : (short)0;
    }

    /// <summary>
    /// A unique instance name makes StdSchedulerFactory build a separate scheduler rather than
    /// return one already registered, so tests never share jobs. It is never started, so planned
    /// jobs are stored but do not fire.
    /// </summary>
    private static IScheduler Planificateur()
    {
        return new StdSchedulerFactory(new NameValueCollection { { "quartz.scheduler.instanceName", "p035_" + Guid.NewGuid().ToString("N") } }).GetScheduler().GetAwaiter().GetResult();
    }

    #endregion

    [Fact]
    public void UnknownOption_QuitsWithoutStarting()
    {
        // A separate empty server on its own port, so calls from this run cannot mix with the
        // shared fixture's service.
        ServeurDeploiement serveur = new ServeurDeploiement(service.Dossier("vide"), PortLibre());
        serveur.Demarrer();
        using (serveur)
        {
            string config = PreparerService(service.Dossier("inconnu"), serveur.UrlService, service.Dossier("inconnu-telechargements"), 1);
            Process processus = Lancer(config, "-inconnue", service.Dossier("inconnu-bureau"), Path.Combine(service.Racine, "inconnu.log"));
            // An unknown option must make the process exit with code 0 within a minute. The pause
            // gives any late call time to arrive before the asserts that the server saw none and
            // the config was left untouched.
            Assert.True(processus.WaitForExit(60000));
            Assert.Equal(0, processus.ExitCode);
            Thread.Sleep(2000);
            Assert.Empty(serveur.Appels);
            Assert.Equal("", AppSetting(config, "DossierInstallation"));
        }
    }

    [Fact]
    public void ReplanifierInstallations_DeletesTheInstallationsNoLongerListed()
    {
        IScheduler planificateur = Planificateur();
        try
        {
            PlanificationManager planification = new PlanificationManager(planificateur);
            // "ancien" is not in the new list, so replanning must delete its job and leave only
            // d2's, named InstallationJob_<id> in group FU_Installation.
            planification.PlanifierInstallation(new ElementDeploiement { IdDeploiement = "ancien", DateInstallation = DateTime.Now.AddHours(2) });
            planification.ReplanifierInstallations(new List<ElementDeploiement> { new ElementDeploiement { IdDeploiement = "d2", DateInstallation = DateTime.Now.AddHours(3) } });

            Assert.Equal(new[] { "InstallationJob_d2" }, planificateur.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("FU_Installation")).GetAwaiter().GetResult().Select(k => k.Name));
        }
        finally
        {
            planificateur.Shutdown().GetAwaiter().GetResult();
        }
    }

    [Fact]
    public void Console_StartsAndPairsTheMachine()
    {
        // Pairing ends with the label-update call. The single registered machine must carry the
        // local unique number, the exchange key as its serial, and the machine name.
        Assert.True(Attendre(() => service.Serveur.Appels.Any(a => a.StartsWith("MettreAJourLibelleServeur")), 90));
        ServeurEnregistre machine;
        lock (service.Serveur.Verrou)
            machine = service.Serveur.Serveurs.Values.Single();
        Assert.Equal(SerialNumberHelper.GetNumeroUnique(), machine.Matricule);
        Assert.Equal(CryptoHelper.CleChiffrementEchange, machine.NumeroDeSerie);
        Assert.Equal(Environment.MachineName, machine.Libelle);

        // The id the server gave is kept encrypted in the service's app.config, beside its installation folder.
        string idStocke = AppSetting(service.Config, "IdServeur");
        // The stored form is "?" followed by ciphertext; removing the mark and decrypting gives
        // back the id the server assigned.
        Assert.StartsWith("?", idStocke);
        Assert.Equal(machine.Id, CryptoHelper.Decrypter(idStocke.Substring(1)));
        Assert.Equal(Path.GetDirectoryName(service.Config), AppSetting(service.Config, "DossierInstallation"));
    }

    [Fact]
    public void Console_PollsAndDownloadsOnceTheNoDownloadWindowEnds()
    {
        // Direct download: not held by the window.
        Assert.True(Attendre(() => Etat("Manuelle") >= 3, 90));
        // BITS download: reported started, then held until the end of the window.
        Assert.True(Attendre(() => service.Serveur.Appels.Any(a => a.Contains(Etape("Donnees")) && a.Contains("état 2")), 90));
        // The window closes within two minutes of start, so up to 240 s are allowed. The joined
        // call log becomes the failure message.
        Assert.True(Attendre(() => Etat("Donnees") == 3, 240), string.Join("\n", service.Serveur.Appels));
        // The server's first fetch of the file must not come before the window's end, which shows
        // the download was held until then. All 5000 bytes must land in the folder named by the
        // deployment id.
        Assert.True(service.Serveur.PremiersTelechargements["Donnees/donnees.txt"] >= service.FinFenetre);
        Assert.Equal(5000, new FileInfo(Path.Combine(service.Telechargements, Etape("Donnees"), "donnees.txt")).Length);
    }

    [Fact]
    public void Console_InstallsAtThePlannedTimeAndMakesShortcuts()
    {
        // Planifiee is expected to reach state 5 after the planned time, about 40 s after start.
        Assert.True(Attendre(() => Etat("Planifiee") == 5, 150), string.Join("\n", service.Serveur.Appels));
        // The setup's own timestamp must be no more than one second before the planned time.
        Assert.True(DateTime.Parse(File.ReadAllText(service.Marqueur)) >= service.DateInstallation.AddSeconds(-1));
        // The zip is extracted into a setup folder inside the deployment's download folder, and
        // state 4 must have been reported on the way.
        Assert.True(File.Exists(Path.Combine(service.Telechargements, Etape("Planifiee"), "setup", "setup.exe")));
        Assert.Contains(service.Serveur.Appels, a => a.Contains(Etape("Planifiee")) && a.Contains("état 4"));

        // Manual installation: a shortcut to the downloaded file on the desktop folder.
        string lien = Path.Combine(service.Bureau, "RALBENEX Update", "Manuelle.lnk");
        // The .lnk file is read as text lines, so it must hold a TargetPath= line pointing at the
        // downloaded outil.exe.
        Assert.True(Attendre(() => File.Exists(lien), 60));
        Assert.Contains("TargetPath=" + Path.Combine(service.Telechargements, Etape("Manuelle"), "outil.exe"), File.ReadAllLines(lien));
    }

    [Fact]
    public void Console_SendsFilesLogsAndProgress()
    {
        string recu = null;
        // A progress call ending in "Termine" marks the finished send. The server then holds the
        // received copy under the machine's id.
        Assert.True(Attendre(() => service.Serveur.Appels.Any(a => a.StartsWith("MettreAJourProgressionEnvoi") && a.EndsWith("Termine")), 120), string.Join("\n", service.Serveur.Appels));
        lock (service.Serveur.Verrou)
            recu = service.Serveur.CheminRecu(service.Serveur.Serveurs.Keys.Single(), "rapport.txt");
        Assert.Equal("rapport du poste", File.ReadAllText(recu));

        // At least one event must reach the server.
        Assert.True(Attendre(() => service.Serveur.Evenements.Count > 0, 60));
        // Download progress of the BITS job held by the window.
        Assert.True(Attendre(() => service.Serveur.Appels.Any(a => a.Contains(Etape("Donnees")) && a.Contains(" octets")), 120));
    }

    [Fact]
    public void PlanifierInstallation_PlansOneJobAndMovesItToANewDate()
    {
        IScheduler planificateur = Planificateur();
        try
        {
            PlanificationManager planification = new PlanificationManager(planificateur);
            ElementDeploiement element = new ElementDeploiement { IdDeploiement = "d1", DateInstallation = DateTime.Now.AddHours(2) };
            // Planning the same id twice keeps one job and moves its trigger to the later date; an
            // element with no date plans nothing.
            planification.PlanifierInstallation(element);
            element = new ElementDeploiement { IdDeploiement = "d1", DateInstallation = DateTime.Now.AddHours(5) };
            planification.PlanifierInstallation(element);
            planification.PlanifierInstallation(new ElementDeploiement { IdDeploiement = "sansDate" });

            // Single() fails if the dateless element or the first plan left an extra job.
            JobKey job = planificateur.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("FU_Installation")).GetAwaiter().GetResult().Single();
            Assert.Equal("InstallationJob_d1", job.Name);
            ITrigger trigger = planificateur.GetTriggersOfJob(job).GetAwaiter().GetResult().Single();
            Assert.Equal("InstallationTrigger_d1", trigger.Key.Name);
            // Trigger times are UTC, so the local install time is converted before the comparison,
            // with one second of tolerance.
            Assert.Equal(element.DateInstallation.ToUniversalTime(), trigger.StartTimeUtc.UtcDateTime, TimeSpan.FromSeconds(1));
            // The element reaches the job through its JobDataMap under the key ElementDeploiement.
            Assert.NotNull(planificateur.GetJobDetail(job).GetAwaiter().GetResult().JobDataMap["ElementDeploiement"]);
        }
        finally
        {
            planificateur.Shutdown().GetAwaiter().GetResult();
        }
    }

    [Fact]
    public void PlagesNonTelechargement_PlanDailySuspendAndResumeReplacingTheOldOnes()
    {
        IScheduler planificateur = Planificateur();
        try
        {
            PlanificationManager planification = new PlanificationManager(planificateur);
            DateTime jour = DateTime.Today;
            // The second call must replace the first call's jobs. 8:30–12:00 gives a suspend job
            // named 8_30 and a resume job named 12_0 (hour_minute, minutes unpadded); 20:00 with
            // no end gives none, and the 1:00–2:00 jobs are gone.
            planification.GererPlagesNonTelechargement(new[] { new PlageHoraire { HeureDebut = jour.AddHours(1), HeureFin = jour.AddHours(2) } });
            planification.GererPlagesNonTelechargement(new[]
            {
                new PlageHoraire { HeureDebut = jour.AddHours(8).AddMinutes(30), HeureFin = jour.AddHours(12) },
                new PlageHoraire { HeureDebut = jour.AddHours(20) }
            });

            string[] jobs = planificateur.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("FU_SuspensionArret")).GetAwaiter().GetResult().Select(k => k.Name).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "RepriseBitsJob_12_0", "SuspensionBitsJob_8_30" }, jobs);
            ISimpleTrigger suspension = (ISimpleTrigger)planificateur.GetTrigger(new TriggerKey("SuspensionBitsJobTrigger_8_30")).GetAwaiter().GetResult();
            // The job plans from the day it runs: the day the test began, or the next one across midnight.
            DateTime debut = suspension.StartTimeUtc.LocalDateTime;
            Assert.Equal(new TimeSpan(8, 30, 0), debut.TimeOfDay);
            Assert.InRange(debut.Date, jour, DateTime.Today);
            // Repeats daily without end: a one-day interval with RepeatCount -1, Quartz's value
            // for repeating indefinitely.
            Assert.Equal(TimeSpan.FromDays(1), suspension.RepeatInterval);
            Assert.Equal(-1, suspension.RepeatCount);
        }
        finally
        {
            planificateur.Shutdown().GetAwaiter().GetResult();
        }
    }
}

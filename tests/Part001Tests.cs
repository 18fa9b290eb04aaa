/*
 * Tests business rules, view models and back-office requests in three groups. Part001Tests checks
 * the checks run before signing (unique note label, index of a new mention, duplicate annexes),
 * the office directory filter and the card-reading command, with files in a temporary folder for
 * each test. Part001DroitsTests serves rights from an HttpListener on a free port, switching the
 * process-wide server address to it and back. Part001DossierTests opens a deed dossier from a
 * support XML through the ProjetSignature singleton, then validates, signs, deposits and builds
 * copies against the fixture's server. Every dossier test closes and resets the singleton in a
 * finally block, since all of them share it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections.ObjectModel;
using System.Linq;
using Ralbenex.GALRONEX.Business.Commands;
using Ralbenex.GALRONEX.Business.Rules;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Tests.Support;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using Ralbenex.GALRONEX.Services.OpenTrust;
using Xunit;

/// <summary>
/// The tests of this collection run one at a time, since the card and PIN environment variables
/// they set are process-wide.
/// </summary>
[Collection("CarteDeSignature")]
public class Part001Tests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own folder, which Dispose
    /// deletes with everything in it.
    /// </summary>
    private readonly string dossier = Path.Combine(Path.GetTempPath(), "Part001Tests-" + Guid.NewGuid().ToString("N"));

    public Part001Tests() { Directory.CreateDirectory(dossier); }

    public void Dispose() => Directory.Delete(dossier, true);

    private string Fichier(string nom, string contenu)
    {
        string chemin = Path.Combine(dossier, nom);
        File.WriteAllText(chemin, contenu);
        return chemin;
    }

    /// <summary>
    /// Each mention gets a unique file name and has its index as file content, so two mentions
    /// never share a path and their files differ.
    /// </summary>
    private MentionPosterieure Mention(string index) =>
        new MentionPosterieure("M" + index, Fichier("mention" + Guid.NewGuid().ToString("N") + ".pdf", index), DocumentType.MentionPosterieure, dossier, null) { IndexMention = index };

    // Checking a deed before signing: the rules run as the OSF runs them, one passes, one fails.
    [Fact]
    public void ControleAvantSignature_UneRegleEchoue()
    {
        // One existing note, whose title is the label tried below.
        var notes = new List<Document> { new Note("N1", Fichier("n1.pdf", "a"), DocumentType.Note, dossier, null) { Titre = "Note de frais" } };
        Assert.True(new LibelleNoteUniqueValidator("Note d'honoraires", notes).ValidateRule());

        // The same label as the existing note is refused with the duplicate-label code.
        var regle = new LibelleNoteUniqueValidator("Note de frais", notes);
        Assert.False(regle.ValidateRule());
        Assert.Equal(Erreurs.ILExisteDejaUneNoteDuMemeLibelle, regle.ValidationResult.CodeErreur);
    }

    /// <summary>
    /// "x" is not a number and gets the invalid code. "4" is a number but does not follow mentions
    /// 1 and 2, and gets the incorrect code.
    /// </summary>
    [Theory]
    [InlineData("x", Erreurs.IndexNouvelleMentionInvalide)]
    [InlineData("4", Erreurs.IndexNouvelleMentionIncorrect)]
    public void IndexNouvelleMention_Refuse(string index, Erreurs attendu)
    {
        var regle = new IndexNewMentionValidator(index, new List<Document> { Mention("1"), Mention("2") });
        Assert.False(regle.ValidateRule());
        Assert.Equal(attendu, regle.ValidationResult.CodeErreur);
    }

    [Fact]
    public void IndexNouvelleMention_SuitLaDerniere_EtPremiereVautUn()
    {
        // After mentions 1 and 2 the only accepted index is 3. With no mention yet, index 1 is
        // accepted.
        Assert.True(new IndexNewMentionValidator("3", new List<Document> { Mention("1"), Mention("2") }).ValidateRule());
        Assert.True(new IndexNewMentionValidator("1", new List<Document>()).ValidateRule());
        // A null list counts as no mention, so index 2 is refused because the first mention must
        // be 1.
        var premiere = new IndexNewMentionValidator("2", null);
        Assert.False(premiere.ValidateRule());
        Assert.Equal(Erreurs.IndexPremiereMentionDoitEtreUn, premiere.ValidationResult.CodeErreur);
    }

    [Fact]
    public void AnnexesEnDouble_Signalees()
    {
        // A1 and A2 have different names but the same file content; A3 differs.
        var a = new Document("A1", dossier, DocumentType.Annexe, Fichier("a1.pdf", "même contenu"), null);
        var b = new Document("A2", dossier, DocumentType.Annexe, Fichier("a2.pdf", "même contenu"), null);
        var c = new Document("A3", dossier, DocumentType.Annexe, Fichier("a3.pdf", "autre"), null);
        var regle = new NotDoublonsAnnexesValidator(new List<Document> { a, b, c });
        Assert.False(regle.ValidateRule());
        Assert.Equal(Erreurs.DoublonsPieceAnnexes, regle.ValidationResult.CodeErreur);
        // Of the two identical annexes, only the later one is flagged, while the first and the
        // distinct one stay unflagged.
        Assert.False(a.Doublon);
        Assert.True(b.Doublon);
        Assert.False(c.Doublon);
    }

    /// <summary>
    /// Builds a directory card with its holder and its office; a null idSacre makes a card with no
    /// holder number.
    /// </summary>
    private static CarteOffice Carte(string nom, string prenom, bool notaire, string idSacre, string crpcen, string office, string ville) =>
        new CarteOffice
        {
            CarteDescription = new CarteDescription { Nom = nom, Prenom = prenom, IsCarteNotaire = notaire, IdSacre = idSacre },
            OfficeDescription = new OfficeDescription { Crpcen = crpcen, Nom = office, Ville = ville },
        };

    // The office directory picker: the cards listed, sorted by name, narrowed by each criterion of the filter.
    [Fact]
    public void AnnuaireOffices_FiltreLesCartes()
    {
        // The department "75" given here is what the title shows.
        var vm = new SelectMembreOfficeViewModel(null, null, null, null, "75", null, false, true);
        vm.CartesOffices = new CartesOffices
        {
            Liste = new ObservableCollection<CarteOffice>
            {
                Carte("Martin", "Claire", true, "12345670123", "12345", "Office du Louvre", "Paris"),
                Carte("Clerc", "Paul", false, "12345671456", "12345", "Office du Louvre", "Paris"),
                Carte("Étienne", "Luc", true, null, "69001", "Étude des Terreaux", "Lyon"),
            }
        };
        // By default only the cards whose holder number is known are listed.
        Assert.Equal(new[] { "Clerc", "Martin" }, vm.DataSourceFiltree.Select(c => c.CarteDescription.Nom));
        // The title is upper case with the department in brackets.
        Assert.Equal("ANNUAIRE DES NOTAIRES (75)", vm.TitreView);
        vm.FiltreCartes.NumeroSacreConnu = false;
        // With the holder-number criterion off, all three cards are selected.
        Assert.Equal(3, vm.NbSelection);

        // The name criterion ignores case and accents: "etienne" finds "Étienne".
        vm.FiltreCartes.Nom = "etienne";
        Assert.Equal("Étienne", vm.DataSourceFiltree.Single().CarteDescription.Nom);
        vm.FiltreCartes.Nom = null;
        // The coordinator type keeps only the card that is not a notary's; the notary type keeps
        // the two notary cards.
        vm.FiltreCartes.MembreOfficeType = MembreOfficeType.CoordinateurOffice;
        Assert.Equal("Clerc", vm.DataSourceFiltree.Single().CarteDescription.Nom);
        vm.FiltreCartes.MembreOfficeType = MembreOfficeType.NotaireOffice;
        Assert.Equal(2, vm.NbSelection);
        // The total counts every card listed, whatever the filter.
        Assert.Equal(3, vm.NbCartesTotales);
        // The commune criterion also ignores case. The Lyon card left is the one with no holder
        // number, which stays listed because that criterion is still off.
        vm.FiltreCartes.Commune = "lyon";
        Assert.Equal(1, vm.NbSelection);
        Assert.Null(vm.DataSourceFiltree.Single().CarteDescription.IdSacre);
    }

    /// <summary>
    /// "234" lies inside 12345, so both cards of that office match. "A12345" loses its first
    /// character and "12345" ends the office code, which matches the same two cards. "A69001" gives
    /// 69001, but that card has no holder number.
    /// </summary>
    [Theory]
    [InlineData("234", 2)]      // a partial code matches anywhere
    [InlineData("A12345", 2)]   // a longer code: its first character is dropped, the rest ends the office code
    [InlineData("A69001", 0)]   // the card of that office has no holder number: left out by default
    public void AnnuaireOffices_FiltreParCrpcen(string crpcen, int attendu)
    {
        var vm = new SelectMembreOfficeViewModel(null, crpcen, null, null, "75", null, true, false);
        vm.CartesOffices = new CartesOffices
        {
            Liste = new ObservableCollection<CarteOffice>
            {
                Carte("Martin", "Claire", true, "12345670123", "12345", "Office du Louvre", "Paris"),
                Carte("Clerc", "Paul", false, "12345671456", "12345", "Office du Louvre", "Paris"),
                Carte("Étienne", "Luc", true, null, "69001", "Étude des Terreaux", "Lyon"),
            }
        };
        Assert.Equal(attendu, vm.NbSelection);
        // Whatever the code matches, the title ends with the code as it was typed.
        Assert.EndsWith("CRPCEN " + crpcen, vm.TitreView);
    }

    // The connected key: read from the card in the reader (the OpenTrust stand-in), then a wrong PIN and no reader.
    [Fact]
    public void CleConnectee_LueDepuisLeLecteur()
    {
        // TestCard.Make builds the card from a subject. The read gives the common name as holder,
        // the serialNumber as IdSacre, and its first five digits, 12345, as office code.
        string carte = TestCard.Make("/CN=Claire Martin/OU=Notaire/serialNumber=12345670123");
        try
        {
            var vm = new GetCleRealConnecteeViewModel(Environnement.Production);
            new LireCleConnecteeCommand().Execute(vm);
            Assert.True(vm.Success);
            Assert.Equal("Claire Martin", vm.NomDetenteur);
            Assert.Equal("12345670123", vm.IdSacre);
            Assert.Equal("12345", vm.Crpcen);
            Assert.Equal(CleRealRole.Notaire, vm.Role);

            // A wrong PIN makes the read fail with this message, and the view model keeps the
            // IdSacre of the previous read.
            Environment.SetEnvironmentVariable("OPENTRUST_PIN", "0000");
            new LireCleConnecteeCommand().Execute(vm);
            Assert.False(vm.Success);
            Assert.Equal("Code PIN incorrect", vm.ErreurMessage);
            Assert.Equal("12345670123", vm.IdSacre);

            // With no card the read goes through the view model itself, which offers a retry and
            // reports that there is no reader.
            Environment.SetEnvironmentVariable("OPENTRUST_CARD", null);
            vm.LireCleConnectee();
            Assert.False(vm.Success);
            Assert.True(vm.ShowRetryButtons);
            Assert.Equal("Aucun lecteur de carte n'est disponible", vm.ProgressMessage);
        }
        finally
        {
            // Both variables are cleared even when an assertion failed, so later tests read no
            // card and use no forced PIN.
            Environment.SetEnvironmentVariable("OPENTRUST_CARD", null);
            Environment.SetEnvironmentVariable("OPENTRUST_PIN", null);
        }
    }
}

/// <summary>
/// Shares one Part001Minutier between the classes of this collection: it is created before their
/// first test and disposed after their last. DisableParallelization keeps other collections from
/// running at the same time, since the fixture changes the server address, the culture and the
/// singleton.
/// </summary>
[CollectionDefinition("Part001ServeurMinutier", DisableParallelization = true)]
public class Part001ServeurMinutier : ICollectionFixture<Part001Minutier> { }

// The rights administration against a back office that keeps the rights it is sent (a listener of the test); it runs
// alone, since the back office's address is one setting for the whole process.
[Collection("Part001ServeurMinutier")]
public class Part001DroitsTests
{
    [Fact]
    public void DroitsMicen_LusModifiesEtRelus()
    {
        // A random eleven-digit holder number, so the view model never starts from rights cached
        // under a previous run's number.
        string id = "1234567" + new Random().Next(1000, 9999);
        string adresse = Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase;
        int port;
        // Port 0 yields a free loopback port, which is released at once so the HttpListener can
        // take it.
        var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start(); port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port; l.Stop();
        var listener = new System.Net.HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/minutier/");
        listener.Start();
        var requetes = new List<string>();
        // The rights held by the listener: at first only the Archive-level right to get a deed,
        // which the view model shows as the archive-retrieval right and no vault-signing right.
        var droits = new Newtonsoft.Json.Linq.JArray(new Newtonsoft.Json.Linq.JObject { ["Fonction"] = "RecupererMinute", ["Niveau"] = "Archive" });
        // Answers exactly three requests and then ends, so the wait below proves that three
        // requests arrived.
        var serveur = System.Threading.Tasks.Task.Run(() =>
        {
            for (int i = 0; i < 3; i++)
            {
                var contexte = listener.GetContext();
                // The list is filled on the listener's thread and read by the test thread, hence
                // the lock.
                lock (requetes) requetes.Add(contexte.Request.HttpMethod + " " + contexte.Request.Url.AbsolutePath);
                if (contexte.Request.HttpMethod == "PUT")
                {
                    string corps = new StreamReader(contexte.Request.InputStream).ReadToEnd();
                    // A PUT replaces the stored rights with those sent with Autorisation true, so
                    // the next GET returns what was saved.
                    droits = new Newtonsoft.Json.Linq.JArray(((Newtonsoft.Json.Linq.JArray)Newtonsoft.Json.Linq.JObject.Parse(corps)["Droits"]).Where(d => (bool)d["Autorisation"]));
                }
                // Every reply, whatever the method, carries the holder number and the rights
                // currently held.
                byte[] reponse = System.Text.Encoding.UTF8.GetBytes(new Newtonsoft.Json.Linq.JObject { ["IdCollaborateur"] = id, ["Droits"] = droits }.ToString());
                contexte.Response.StatusCode = 200;
                contexte.Response.OutputStream.Write(reponse, 0, reponse.Length);
                contexte.Response.Close();
            }
        });
        try
        {
            // The address is set without a trailing slash; the requests still arrive under
            // /minutier/droits/ followed by the holder number.
            Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase = $"http://127.0.0.1:{port}/minutier";
            var logiciel = new Ralbenex.GALRONEX.Modele.CommonModel.Logiciel(LRA.WinNot, "SSII01", "WN", "8.2", null, null, true);
            var cartes = new CartesLRA();
            cartes.Ajouter(new CarteLRA { IdSacre = id });
            var vm = new AdministrerDroitsMicenViewModel(cartes, new Ralbenex.GALRONEX.Services.DataContracts.Internal.UserParametres(logiciel, null), Environnement.Test);
            var commande = new ModifierDroitsMicenCommand();
            // With no card selected the command cannot run.
            Assert.False(commande.CanExecute(vm));

            // Selecting the card sends the first GET, and its answer sets the rights flags.
            vm.SetSelectedCarteLRA(cartes.Liste[0]);
            Assert.True(vm.DroitsVisible);
            Assert.True(vm.DroitRecuperationsArchive);
            Assert.False(vm.DroitRecueilSignaturesCoffre);

            // Changing both rights makes the command runnable. Executing it sends the PUT and then
            // the GET that the listener counts.
            vm.DroitRecuperationsArchive = false;
            vm.DroitRecueilSignaturesCoffre = true;
            Assert.True(commande.CanExecute(vm));
            DateTime avant = DateTime.Now;
            commande.Execute(vm);
            Assert.True(serveur.Wait(10000));
            // Saved, then read again from the back office (the cached rights are older than the change).
            Assert.Equal(new[] { "GET /minutier/droits/" + id, "PUT /minutier/droits/" + id, "GET /minutier/droits/" + id }, requetes);
            Assert.False(vm.DroitRecuperationsArchive);
            Assert.True(vm.DroitRecueilSignaturesCoffre);
            // The rights-update date is set during Execute, between the time read before it and
            // now.
            Assert.InRange(vm.UserParametres.DateDerniereMAJDroitsMicen.Date.Value, avant, DateTime.Now);
        }
        finally
        {
            // Stopping the listener and restoring the address let the other tests of the
            // collection reach the fixture's server again.
            listener.Stop();
            Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase = adresse;
        }
    }

    // An authorised clerk: the deeds signed in person need his signing right at the deed's storage place, which the
    // back office (a listener of the test) gives; the other project types are not checked.
    [Fact]
    public void ClercHabilite_SelonSonDroitAuLieuDeStockage()
    {
        // Two random holder numbers: the listener gives a vault-level signing right to the first
        // and an archive-level one to the second.
        string coffre = "1234567" + new Random().Next(1000, 9999), archives = "7654321" + new Random().Next(1000, 9999);
        // Builds a collection of recueils whose only recueil has an authorised clerk with the
        // given number.
        Func<string, Ralbenex.GALRONEX.PDF.RecueilsModel.Recueils> recueils = id => new Ralbenex.GALRONEX.PDF.RecueilsModel.Recueils
        {
            new Ralbenex.GALRONEX.PDF.RecueilsModel.Recueil { ClercRecueil = new Ralbenex.GALRONEX.PDF.RecueilsModel.ClercRecueil(true) { Identifiant = id } }
        };
        var logiciel = new Ralbenex.GALRONEX.Modele.CommonModel.Logiciel(LRA.WinNot, "SSII01", "WN", "8.2", null, null, true);

        // Checked before the listener exists and with the address unchanged, so a remote deed
        // passes without any rights query.
        var distance = new DeclarationClercHabiliteSignataireValidator(recueils(archives), TypeProjetSignature.ERS, LieuStockage.Coffre, logiciel, Environnement.Test, null);
        Assert.True(distance.ValidateRule());   // remote deeds are not among the project types the rule checks

        string adresse = Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase;
        var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start(); int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port; l.Stop();
        var listener = new System.Net.HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/minutier/");
        listener.Start();
        // Serves requests until Stop makes GetContext throw, which ends the task.
        System.Threading.Tasks.Task.Run(() =>
        {
            while (listener.IsListening)
            {
                System.Net.HttpListenerContext contexte;
                try { contexte = listener.GetContext(); } catch (Exception) { return; }
                // The holder number is the last segment of the request path.
                string id = contexte.Request.Url.AbsolutePath.Split('/').Last();
                var droit = new Newtonsoft.Json.Linq.JObject { ["Fonction"] = "RecueilsignatureActe", ["Niveau"] = id == coffre ? "Coffre" : "Archive" };
                byte[] reponse = System.Text.Encoding.UTF8.GetBytes(new Newtonsoft.Json.Linq.JObject { ["IdCollaborateur"] = id, ["Droits"] = new Newtonsoft.Json.Linq.JArray(droit) }.ToString());
                contexte.Response.StatusCode = 200;
                contexte.Response.OutputStream.Write(reponse, 0, reponse.Length);
                contexte.Response.Close();
            }
        });
        try
        {
            Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase = $"http://127.0.0.1:{port}/minutier";
            // A clerk with a vault-level right may sign a deed stored in the vault.
            Assert.True(new DeclarationClercHabiliteSignataireValidator(recueils(coffre), TypeProjetSignature.CompromisASigner, LieuStockage.Coffre, logiciel, Environnement.Test, null).ValidateRule());
            // A clerk with only an archive-level right is refused for a vault deed; the remark
            // ends by naming the vault.
            var local = new DeclarationClercHabiliteSignataireValidator(recueils(archives), TypeProjetSignature.CompromisASigner, LieuStockage.Coffre, logiciel, Environnement.Test, null);
            Assert.False(local.ValidateRule());
            Assert.Equal(Erreurs.ClercNonHabilite, local.ValidationResult.CodeErreur);
            Assert.EndsWith("destiné au coffre.", local.ValidationResult.Remark);
        }
        finally
        {
            listener.Stop();
            Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase = adresse;
        }
    }

    // The authorised clerk signs in the second collection, the first has no clerk: his right is read all the same.
    [Fact]
    public void ClercHabilite_DansUnRecueilSuivant()
    {
        string id = "1234567" + new Random().Next(1000, 9999);
        // The first recueil has no clerk. Passing shows that the rule still reads the right of the
        // clerk in the second one.
        var recueils = new Ralbenex.GALRONEX.PDF.RecueilsModel.Recueils
        {
            new Ralbenex.GALRONEX.PDF.RecueilsModel.Recueil(),
            new Ralbenex.GALRONEX.PDF.RecueilsModel.Recueil { ClercRecueil = new Ralbenex.GALRONEX.PDF.RecueilsModel.ClercRecueil(true) { Identifiant = id } }
        };
        var logiciel = new Ralbenex.GALRONEX.Modele.CommonModel.Logiciel(LRA.WinNot, "SSII01", "WN", "8.2", null, null, true);
        string adresse = Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase;
        var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start(); int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port; l.Stop();
        var listener = new System.Net.HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/minutier/");
        listener.Start();
        System.Threading.Tasks.Task.Run(() =>
        {
            // Answers a single request with a vault-level signing right for this holder number.
            var contexte = listener.GetContext();
            var droit = new Newtonsoft.Json.Linq.JObject { ["Fonction"] = "RecueilsignatureActe", ["Niveau"] = "Coffre" };
            byte[] reponse = System.Text.Encoding.UTF8.GetBytes(new Newtonsoft.Json.Linq.JObject { ["IdCollaborateur"] = id, ["Droits"] = new Newtonsoft.Json.Linq.JArray(droit) }.ToString());
            contexte.Response.StatusCode = 200;
            contexte.Response.OutputStream.Write(reponse, 0, reponse.Length);
            contexte.Response.Close();
        });
        try
        {
            Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase = $"http://127.0.0.1:{port}/minutier";
            Assert.True(new DeclarationClercHabiliteSignataireValidator(recueils, TypeProjetSignature.CompromisASigner, LieuStockage.Coffre, logiciel, Environnement.Test, null).ValidateRule());
        }
        finally
        {
            listener.Stop();
            Ralbenex.GALRONEX.Services.APIRest.Service.ParametresServeur.AdresseBase = adresse;
        }
    }
}

/// <summary>
/// The business core's jobs on a dossier, as the OSF drives ProjetSignature with the back office's stand-in
/// (fixture Part001Minutier): open, validate and sign, deposit, copies. The deed is Support/Part001Minute.xml
/// (the flux of `Examples.exe 003 exemples`, one recueil of office 99001, no signature yet).
/// </summary>
[Collection("Part001ServeurMinutier")]
public class Part001DossierTests
{
    private readonly Part001Minutier m;
    private static readonly Ralbenex.GALRONEX.Modele.CommonModel.Logiciel Logiciel =
        new Ralbenex.GALRONEX.Modele.CommonModel.Logiciel(LRA.WinNot, "SSII01", "WN", "8.2", null, null, true);
    private static readonly Ralbenex.GALRONEX.Services.DataContracts.Internal.UserParametres Utilisateur =
        new Ralbenex.GALRONEX.Services.DataContracts.Internal.UserParametres(Logiciel, null);

    /// <summary>
    /// One progress model shared by all dossier tests; two tests subscribe to its Message changes
    /// to capture what a copy reported.
    /// </summary>
    private static readonly Ralbenex.GALRONEX.Common.Models.ProgressionViewModel P = new Ralbenex.GALRONEX.Common.Models.ProgressionViewModel();

    public Part001DossierTests(Part001Minutier minutier) { m = minutier; }

    /// <summary>
    /// Walks up from the test binaries' folder to the first parent that holds the support XML, and
    /// throws if no folder up to the root has it.
    /// </summary>
    private static string Minute()
    {
        for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, "Support", "Part001Minute.xml"))) return Path.Combine(d.FullName, "Support", "Part001Minute.xml");
        throw new FileNotFoundException("Support/Part001Minute.xml");
    }

    // A one-page PDF showing the text (the flux's PDFs are placeholders "%PDF-1.4 <texte>").
    private static byte[] Pdf(string texte)
    {
        // The content stream draws the text in font F1 at 18 points, starting at (72, 760) on an
        // A4 page.
        string contenu = "BT /F1 18 Tf 72 760 Td (" + texte + ") Tj ET";
        // Five objects numbered 1 to 5 in array order: catalog, page tree, page, font and content
        // stream. The stream's Length is the character count of the content, which equals its byte
        // count for ASCII text.
        var objets = new[] { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>", "<< /Length " + contenu.Length + " >>\nstream\n" + contenu + "\nendstream" };
        // The header is 9 characters long, so object 1 starts at offset 9 and its xref entry reads
        // 0000000009.
        var pdf = new System.Text.StringBuilder("%PDF-1.4\n");
        var positions = new List<int>();
        // Each offset is recorded before its object is appended, so the xref table gives the byte
        // position of each "n 0 obj" line.
        for (int i = 0; i < objets.Length; i++) { positions.Add(pdf.Length); pdf.Append(i + 1).Append(" 0 obj\n").Append(objets[i]).Append("\nendobj\n"); }
        int xref = pdf.Length;
        // Six entries: the free entry 0 followed by one entry for each of the five objects, every
        // offset padded to ten digits.
        pdf.Append("xref\n0 6\n0000000000 65535 f \n");
        foreach (int p in positions) pdf.Append(p.ToString("D10")).Append(" 00000 n \n");
        pdf.Append("trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
        // ASCII bytes keep the recorded offsets exact, one byte per character.
        return System.Text.Encoding.ASCII.GetBytes(pdf.ToString());
    }

    // The dossier the drafting software hands over (its annexes kept apart), opened by the OSF.
    internal static Ralbenex.GALRONEX.Business.ProjetSignature Ouvrir(TypeProjetSignature type, string chronoMicen = null, Action<Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicenParametres> copie = null)
    {
        var ps = Ralbenex.GALRONEX.Business.ProjetSignature.Instance;
        var xml = new System.Xml.XmlDocument();
        xml.Load(Minute());
        // Leaf elements whose text starts with the tested prefix are replaced by a real one-page
        // PDF. The page text is their decoded ASCII text without its first nine characters.
        foreach (System.Xml.XmlElement e in xml.SelectNodes("//*[not(*)]"))
            if (e.InnerText.StartsWith("JVBERi0xLjQg")) e.InnerText = Convert.ToBase64String(Pdf(System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(e.InnerText)).Substring(9)));
        string flux;
        using (var facade = new Ralbenex.GALRONEX.Flux.Modele.FluxMinuteFacade(SchemaEcaase.EcaaseV4))
        {
            facade.FillFromBase64Value(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xml.OuterXml)));
            // The external annexes folder of office chrono T001 is emptied and created again, so
            // no file from a previous test remains in it.
            string annexes = new Ralbenex.GALRONEX.Modele.CommonModel.Dossiers.UserPathes("T001").AnnexesExternesLocalPath;
            if (Directory.Exists(annexes)) Directory.Delete(annexes, true);
            Directory.CreateDirectory(annexes);
            // Those of a deposited deed are taken out by the OSF when it downloads the deed.
            if (chronoMicen == null) facade.ExtraireAnnexes(annexes);
            // Read after the extraction, so the flux given to the dossier is the one without the
            // annexes taken out.
            flux = facade.MinuteBase64NonZippeValue();
        }
        var key = new Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.DossierMicenKeyParametres
            { ChronoOffice = "T001", TypeProjet = type, DateDerniereModificationActeASigner = new Ralbenex.GALRONEX.Services.DataContracts.Types.WCFDateTime(DateTime.Now) };
        var dossier = new Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicenParametres
        {
            Key = key, Environnement = Environnement.Test, LieuStockage = LieuStockage.Archive, RoleUtilisateur = RoleNotaire.NotaireInstrumentaire, CrpcenUtilisateur = "99001",
            ActeDeposeArgs = new Ralbenex.GALRONEX.Services.DataContracts.Internal.ArgumentsActeDepose { ChronoMicen = chronoMicen, SchemaEcaase = SchemaEcaase.EcaaseV4, ChargementNotesInutile = true },
            GenerationCopieArgs = new Ralbenex.GALRONEX.Services.DataContracts.Internal.ArgumentsGenerationCopie { OptionsGenerationCopie = new Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel.OptionsGenerationCopie
                { NbCopiesSimple = 1, CopieOrdonnancement = OrdonnancementCopie.ActeAnnexesMentionsMentionConformiteNotes } },
        };
        if (chronoMicen == null)
            dossier.ActeASignerArgs = new Ralbenex.GALRONEX.Services.DataContracts.Internal.ArgumentsActeASigner { ActeImparfait = flux, SchemaEcaase = SchemaEcaase.EcaaseV4 };
        else
            dossier.CopieSimplePapierArgs = new Ralbenex.GALRONEX.Services.DataContracts.Internal.ArgumentsCopieSimplePapier { SchemaEcaase = SchemaEcaase.EcaaseV4 };
        // The callback can also replace ActeASignerArgs or add copy, session or mention
        // parameters.
        copie?.Invoke(dossier);
        // Opens synchronously; the assertion makes every test fail here if the dossier model was
        // not built.
        ps.OuvrirDossierOSFAsync(key, dossier, Utilisateur, false, null, P).GetAwaiter().GetResult();
        Assert.NotNull(ps.OSFModel);
        return ps;
    }

    /// <summary>
    /// Every dossier test calls this in finally: it closes any open dossier, resets the shared
    /// singleton and clears the card.
    /// </summary>
    internal static void Fermer(Ralbenex.GALRONEX.Business.ProjetSignature ps)
    {
        if (ps.OSFModel != null) ps.FermerDossier(P, false).GetAwaiter().GetResult();
        ps.Reset();
        Environment.SetEnvironmentVariable("OPENTRUST_CARD", null);
    }

    /// <summary>
    /// Reads the dossier parameters back from the open dossier's user paths, so values the business
    /// core wrote, such as the new chrono, are visible.
    /// </summary>
    private static Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicenParametres Enveloppe(Ralbenex.GALRONEX.Business.ProjetSignature ps)
        => Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicenParametres.GetEnveloppe(ps.OSFModel.UserPathes);

    // Opening a dossier: the model holds the deed, its annexe and recueil; the deed fails the checks before signing.
    [Fact]
    public void OuvrirDossier_TientEtatEtControle()
    {
        var ps = Ouvrir(TypeProjetSignature.DR);
        try
        {
            var model = ps.OSFModel;
            Assert.True(ps.ProjectOpened);
            Assert.Equal("Vente d'une maison", model.Acte.Titre);
            Assert.Equal(new[] { "Plan cadastral" }, model.AnnexesAll.Where(a => a.DocumentType == DocumentType.Annexe).Select(a => a.Titre));
            Assert.Equal("99001", Assert.Single(model.Recueils).CrpcenRecueil);
            Assert.False(model.SeanceLectureTerminee);
            // The deed is not valid because its recueils' notaries are not identified, as the next
            // assertion shows.
            Assert.False(model.IsValide());
            Assert.Contains(model.Validators, v => v is NotairesRecueilsIdentifiesValidator && !v.ValidationResult.IsValid);
        }
        finally { Fermer(ps); }
    }

    // Validating then signing: the back office's validation reports the failed rules; the notary's key of the office
    // passes the key checks, and the office's subscription (none is known) stops the signature.
    [Fact]
    public void ValiderEtSigner_ReglesPuisAbonnement()
    {
        var ps = Ouvrir(TypeProjetSignature.DR);
        try
        {
            var vm = new ValiderActeASignerViewModel(null, Enveloppe(ps), Utilisateur, null);
            ps.ValiderActeASigner(P, vm).GetAwaiter().GetResult();
            Assert.False(vm.Success);
            Assert.Contains("Des notaires des recueils ne sont pas identifiés", vm.ErreurDetails);

            // The reading is ended first. With no card read for office 99001 yet, the signature
            // stops on the office code.
            ps.TerminerSeanceLecture(true, P).GetAwaiter().GetResult();
            var recueil = ps.OSFModel.Recueils.Single();
            Assert.Equal(Erreurs.BadCrpcen, ps.LancerSignature(recueil, recueil.NotaireRecueil).GetAwaiter().GetResult().CodeErreur);

            // serialNumber 99001670123 gives office 99001, the recueil's office, so the key checks
            // pass and the subscription check refuses.
            TestCard.Make("/CN=Claire Martin/OU=Notaire/serialNumber=99001670123");
            CleRealManager.Instance.LireCleReal();
            var refus = ps.LancerSignature(recueil, recueil.NotaireRecueil).GetAwaiter().GetResult();
            Assert.Equal(Erreurs.DroitsMicenNotOK, refus.CodeErreur);
            Assert.Equal("L'office n'est pas abonnée.", refus.MessageErreur);
        }
        finally { Fermer(ps); }
    }

    // Depositing the deed gives its MICEN chrono, kept in the dossier's envelope with the signing session ended (a deed
    // to sign has no copy mentions: no copy is made before the deposit); the simple and the full copies are then made
    // from the deposited deed.
    [Fact]
    public void Deposer_PuisCopiesSimpleEtIntegrale()
    {
        var ps = Ouvrir(TypeProjetSignature.DR);
        string chrono;
        try
        {
            var model = ps.OSFModel;
            // The deed to sign, its office chrono, the annexes folder and the archive storage are
            // passed as a signed deed to deposit.
            var depot = new DeposerActeRequestViewModel(0, Enveloppe(ps).ActeASignerArgs.ActeImparfait, model.ChronoOffice, null, LieuStockage.Archive, Logiciel, Environnement.Test,
                                                        DateTime.Now, model.UserPathes.AnnexesExternesLocalPath, true, SchemaEcaase.EcaaseV4);
            ps.DepotActeSigneAsync(P, depot).GetAwaiter().GetResult();
            Assert.True(depot.Success, depot.ServiceMessageErreurTrace);
            chrono = depot.ChronoMicen;
            Assert.False(string.IsNullOrEmpty(chrono));
            var enveloppe = Enveloppe(ps).ActeASignerArgs;
            // The envelope keeps the new chrono and marks the signing session as ended.
            Assert.Equal(chrono, enveloppe.NewChronoMicen);
            Assert.True(enveloppe.SeanceSignatureTerminee);
        }
        finally { Fermer(ps); }

        // Reopened by chrono as a copy dossier: the deed is now read from the back office.
        ps = Ouvrir(TypeProjetSignature.CopiesSimplesPapier, chrono);
        try
        {
            Assert.Equal("Vente d'une maison", ps.OSFModel.Acte.Titre);
            // The deposit put the annex back in the flux; the download took it out again, where the copies read it.
            Assert.True(File.Exists(Path.Combine(ps.OSFModel.UserPathes.AnnexesExternesLocalPath, "Annexe.ImageCorps.ANX1")));
            Assert.True(ps.OSFModel.MinuteDeposeeLength > 0);
            var fenetre = ps.OSFModel.GenerateCopieWindowViewModel;
            // Answers the copy window as a user would: generate, with every annex and every
            // deposited mention selected.
            EventHandler<Ralbenex.GALRONEX.Modele.Evenements.OSFEventArgs> choix = (s, e) =>
            {
                var w = (GenerateCopieWindowViewModel)s;
                w.ExecuteGeneration = true;
                w.AnnexesSelectionnees = ps.OSFModel.AnnexesAll;
                w.MentionsSelectionnees = ps.OSFModel.MentionsPosterieuresDeposees;
            };
            ps.OnShowGenerateCopieWindow += choix;
            // Unsubscribed in finally, since the singleton outlives the test.
            try { ps.GenerateCopieAuthentiquePapier(P).GetAwaiter().GetResult(); }
            finally { ps.OnShowGenerateCopieWindow -= choix; }
            // Counts the pages of the full prepared copy, read back as a document.
            Assert.Equal(3, new Document("c", Path.GetTempPath(), DocumentType.Acte, fenetre.CopiePrepareeCompletePath, null).NombreDePages);
        }
        finally { Fermer(ps); }

        ps = Ouvrir(TypeProjetSignature.CopiesSimplesPapier, chrono);
        try
        {
            var pathes = ps.OSFModel.UserPathes;
            string integrale = pathes.CopieSimpleLocalPath(NatureDocument.CopieSimpleIntegraleAvecAnnexe);
            // Any file left by a previous run is deleted, so the assertion shows that this call
            // made the copy.
            if (File.Exists(integrale)) File.Delete(integrale);
            // A notary's key may always get the deed for its full copy.
            TestCard.Make("/CN=Claire Martin/OU=Notaire/serialNumber=99001670123");
            CleRealManager.Instance.LireCleReal();
            var messages = new List<string>();
            // Records each progress message, so a failed assertion shows what the copy reported.
            System.ComponentModel.PropertyChangedEventHandler suivi = (s, e) => { if (e.PropertyName == "Message") messages.Add(P.Message); };
            P.PropertyChanged += suivi;
            ps.GetCopieSimpleIntegrale(P, new GetCopieSimpleIntegraleViewModel(Enveloppe(ps), Utilisateur, null)).GetAwaiter().GetResult();
            P.PropertyChanged -= suivi;
            Assert.True(File.Exists(integrale), string.Join(" | ", messages));
        }
        finally { Fermer(ps); }
    }
    // A full copy asked with the parameters of a dossier that is no copy (no copy window): the copy's failure is reported.
    [Fact]
    public void CopieIntegrale_SansFenetreDeCopie_EchecSignale()
    {
        // A deed-to-sign dossier: its parameters have no copy window, so the full copy must fail
        // and report it.
        var ps = Ouvrir(TypeProjetSignature.DR);
        try
        {
            TestCard.Make("/CN=Claire Martin/OU=Notaire/serialNumber=99001670123");
            CleRealManager.Instance.LireCleReal();
            var messages = new List<string>();
            System.ComponentModel.PropertyChangedEventHandler suivi = (s, e) => { if (e.PropertyName == "Message") messages.Add(P.Message); };
            P.PropertyChanged += suivi;
            ps.GetCopieSimpleIntegrale(P, new GetCopieSimpleIntegraleViewModel(Enveloppe(ps), Utilisateur, null)).GetAwaiter().GetResult();
            P.PropertyChanged -= suivi;
            // Both the general failure message and the one starting with the PDF build error code
            // must be among those reported.
            Assert.Contains("Echec génération de la copie simple.", messages);
            Assert.Contains(messages, x => x != null && x.StartsWith("La copie simple n'est pas générée. CopieAuthentique_PDFBuildError"));
        }
        finally { Fermer(ps); }
    }

    // The office's mentions are PDF/A: a page whose text, in an embedded font, gives the text area the copies fill in.
    private static string PdfA(string texte)
    {
        // Builds a one-page A4 document in a random temporary file, then converts it to PDF/A and
        // returns the converted bytes as base64.
        string chemin = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
        using (var doc = new pdftron.PDF.PDFDoc())
        {
            var page = Ralbenex.GALRONEX.PDF.PDFNet.PDFHelper.CreatePageA4(doc);
            using (var builder = new pdftron.PDF.ElementBuilder())
            using (var writer = new pdftron.PDF.ElementWriter())
            {
                writer.Begin(page);
                // The TrueType font is embedded in the document; the size given to the Windows
                // font only selects it, and the text is set at 12 points.
                writer.WriteElement(builder.CreateTextBegin(pdftron.PDF.Font.CreateTrueTypeFont(doc.GetSDFDoc(), new System.Drawing.Font("Times New Roman", 1f), true, true), 12));
                var ligne = builder.CreateTextRun(texte);
                // Places the line at (72, 780) on the page, with no scaling.
                ligne.SetTextMatrix(1, 0, 0, 1, 72, 780);
                writer.WriteElement(ligne);
                writer.WriteElement(builder.CreateTextEnd());
                writer.End();
            }
            doc.PagePushBack(page);
            // Saved without its unused objects, before the PDF/A conversion reads the file.
            doc.Save(chemin, pdftron.SDF.SDFDoc.SaveOptions.e_remove_unused);
        }
        return Convert.ToBase64String(File.ReadAllBytes(Ralbenex.GALRONEX.PDF.PDFNet.PDFHelper.SaveAsPdfA(Path.GetTempPath(), chemin)));
    }

    // The certified paper copy ends with the office's filled mention of conformity; the enforceable copy carries the
    // header, the delivery mention and the mention to deposit, filled with its page count and recipient.
    [Fact]
    public void CopiesAuthentiqueEtExecutoire_MentionsRemplies()
    {
        var ps = Ouvrir(TypeProjetSignature.DR);
        string chrono;
        try
        {
            var depot = new DeposerActeRequestViewModel(0, Enveloppe(ps).ActeASignerArgs.ActeImparfait, ps.OSFModel.ChronoOffice, null, LieuStockage.Archive, Logiciel, Environnement.Test,
                                                        DateTime.Now, ps.OSFModel.UserPathes.AnnexesExternesLocalPath, true, SchemaEcaase.EcaaseV4);
            ps.DepotActeSigneAsync(P, depot).GetAwaiter().GetResult();
            Assert.True(depot.Success, depot.ServiceMessageErreurTrace);
            chrono = depot.ChronoMicen;
        }
        finally { Fermer(ps); }
        // A mention to deposit, MEN2, whose text holds the "XX" marks that the executory copy
        // fills in and whose image is a PDF/A page.
        string mention = "<MentionDepot xmlns=\"http://ecaase.real.not/2016/04\"><DonneesTechniquesMention /><MentionPosterieure id=\"MEN2\"><DonneesSignees><MentionMetadonnees>"
            + "<DateEtablissement>0001-01-01T00:00:00</DateEtablissement><Nature>Publicité foncière</Nature><Libelle>Publicité foncière</Libelle></MentionMetadonnees><CorpsMention>"
            + "<TexteCorps>Copie exécutoire en XX PAGES délivrée à XXXXX.</TexteCorps><ImageCorps>" + PdfA("Mention de delivrance") + "</ImageCorps></CorpsMention></DonneesSignees></MentionPosterieure></MentionDepot>";
        var pages = new List<int>();
        // The same deposited deed is opened once as an authentic copy and once as an executory
        // copy, and the page counts are kept in that order.
        foreach (var type in new[] { TypeProjetSignature.CopiesAuthentiquesPapier, TypeProjetSignature.CopiesExecutoiresPapier })
        {
            ps = Ouvrir(type, chrono, d =>
            {
                // Both kinds of copy arguments are given each time; the dossier type decides which
                // one applies. Only the executory copy gets the mention to deposit.
                d.CopieAuthentiquePapierArgs = new Ralbenex.GALRONEX.Services.DataContracts.Internal.ArgumentsCopieAuthentiquePapier
                    { SchemaEcaase = SchemaEcaase.EcaaseV4, MentionConformiteTexte = "Copie conforme.", MentionConformiteDocument = Convert.FromBase64String(PdfA("Copie certifiee conforme")) };
                d.CopieExecutoirePapierArgs = new Ralbenex.GALRONEX.Services.DataContracts.Internal.ArgumentsCopieExecutoirePapier
                    { SchemaEcaase = SchemaEcaase.EcaaseV4, Destinataire = "Maître Durand", MentionDelivranceTexte = "Délivrée en XX PAGES.", MentionDelivranceDocument = Convert.FromBase64String(PdfA("Mention de delivrance")),
                      EnteteTexte = "République française", EnteteDocument = Convert.FromBase64String(PdfA("Republique francaise")) };
                d.MentionDepotArgs = type == TypeProjetSignature.CopiesExecutoiresPapier
                    ? new Ralbenex.GALRONEX.Services.DataContracts.Internal.ArgumentsMentionDepot { SchemaEcaase = SchemaEcaase.EcaaseV4, MentionDepotBase64 = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(mention)) } : null;
            });
            try
            {
                var fenetre = ps.OSFModel.GenerateCopieWindowViewModel;
                EventHandler<Ralbenex.GALRONEX.Modele.Evenements.OSFEventArgs> choix = (s, e) =>
                {
                    var w = (GenerateCopieWindowViewModel)s;
                    w.ExecuteGeneration = true;
                    w.Logiciel = Logiciel;
                    w.AnnexesSelectionnees = ps.OSFModel.AnnexesAll;
                    w.MentionsSelectionnees = ps.OSFModel.MentionsPosterieuresDeposees;
                };
                ps.OnShowGenerateCopieWindow += choix;
                try { ps.GenerateCopieAuthentiquePapier(P).GetAwaiter().GetResult(); }
                finally { ps.OnShowGenerateCopieWindow -= choix; }
                // Falls back to the copy prepared before the stamp when no complete copy path is
                // set.
                pages.Add(new Document("c", Path.GetTempPath(), DocumentType.Acte, fenetre.CopiePrepareeCompletePath ?? fenetre.CopiePrepareeAvantCartouchePath, null).NombreDePages);
            }
            finally { Fermer(ps); }
        }
        // The executory copy has one page more than the authentic copy of the same deed.
        Assert.Equal(new[] { 4, 5 }, pages);
    }
}

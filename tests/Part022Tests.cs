/*
 * Checks SecuNav's licence, client-code, credit, password, rights and navigation rules without a
 * database. A static constructor sets the data layer's connection string and installs one shared
 * in-memory plug-in. Each test's constructor then empties that plug-in before the test runs.
 * Licence chains are built as text by Chaine, turned into Licence objects and saved, which puts
 * them in the plug-in's Licences dictionary; the Module, Credit and CodeClient checks read them
 * back through the same plug-in. The tests share static state (the plug-in, the connection string,
 * the thread principal), so they sit in one xUnit collection, whose tests xUnit runs one at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.SecuNav.Plugins;
using Xunit;

// Part 022: SecuNav keeps users, groups, rights and screens in a SQL Server base (secunav.*), which can't be had
// here: those jobs (authentication, web sessions, rights read from the base) have no test; their rules are checked
// on objects built in memory. Licences,
// client codes and credits go through the host's storage plug-in (here in memory), as a host hands it in.
// No test holds a valid licence: the signature check against the embedded public key refuses every chain here.
[Collection("SecuNav")]
public class Part022Tests
{
    /// <summary>
    /// One instance serves the whole class, because the static constructor hands it to
    /// SecuNavPluginHelper.SecuNavPlugin only once; tests read or fill its lists directly to check
    /// or plant what SecuNav stores.
    /// </summary>
    private static readonly Part022MemoryPlugin Plugin = new Part022MemoryPlugin();

    /// <summary>
    /// Runs once, before the first test of the class; the connection string names loopback port 1
    /// with a one-second connect timeout, so an attempt to open it does not wait long.
    /// </summary>
    static Part022Tests()
    {
        DataManager.ApplicationDbConnectionString = new ConnectionStringSettings("Ralbenex.Common.SecuNav", "Data Source=127.0.0.1,1;Initial Catalog=none;Connect Timeout=1");
        // Installed before any test runs; every SecuNav call below that needs storage goes to this
        // in-memory plug-in.
        SecuNavPluginHelper.SecuNavPlugin = Plugin;
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every test: it empties the
    /// shared licence, client-code and credit lists and calls Licence.ClearCacheLicences, so what
    /// one test saves is not seen by the next.
    /// </summary>
    public Part022Tests()
    {
        Plugin.Licences.Clear();
        Plugin.CodesClients.Clear();
        Plugin.Credits.Clear();
        Licence.ClearCacheLicences();
    }

    // <1§id§client§module§3§fonction§expiration§0§0§personnel§sous-modules§postes§credits§debut§resiliation§signature>
    private static string Chaine(Guid id, string module, string expiration, string client = "", string credits = "")
    {
        // Builds sixteen §-separated fields inside angle brackets: fonction, personnel,
        // sous-modules, debut and resiliation stay empty, the two fields after the expiration are
        // 0, postes is 5, and the signature field is 128 bytes in Base64, the same in every chain.
        // For example Chaine(id, "TST", "31/12/2099") gives
        // <1§id§§TST§3§§31/12/2099§0§0§§§5§§§§signature>.
        return "<1§" + id + "§" + client + "§" + module + "§3§§" + expiration + "§0§0§§§5§" + credits + "§§§" + Convert.ToBase64String(new byte[128]) + ">";
    }

    private static void Enregistrer(string chaine)
    {
        // Parses the chain and saves it; the save goes through the plug-in, which keys the chain
        // by the licence id, as the next test checks.
        new Licence(chaine, false).Save();
    }

    [Fact]
    public void Licence_RefusedWhenTheSignatureFails()
    {
        Guid id = Guid.NewGuid();
        // The chain is stored even though its signature fails: saving does not reject it, while
        // VerifierLicence answers Alteree, and LoadInstance still finds the licence by its id.
        Enregistrer(Chaine(id, "TST", "31/12/2099"));

        Assert.True(Plugin.Licences.ContainsKey(id.ToString()));
        VerificationLicence verif = Module.VerifierLicence("TST");
        Assert.Equal(CodeVerificationLicence.Alteree, verif.Code);
        Assert.Contains("altérées", verif.Message);
        Assert.Equal(id, Licence.LoadInstance(id).Id);
    }

    [Fact]
    public void Licence_RefusedWhenExpired_OrAbsent()
    {
        // The expiration 01/01/2000 is read day first, and the licence runs to the last second of
        // that day, 23:59:59; a module with no stored chain at all is Absente rather than Expiree.
        Enregistrer(Chaine(Guid.NewGuid(), "EXP", "01/01/2000"));

        VerificationLicence verif = Module.VerifierLicence("EXP");
        Assert.Equal(CodeVerificationLicence.Expiree, verif.Code);
        Assert.Equal(new DateTime(2000, 1, 1, 23, 59, 59), verif.DateExpiration);
        Assert.Equal(CodeVerificationLicence.Absente, Module.VerifierLicence("AUTRE").Code);
    }

    [Fact]
    public void Licence_ClientCode_UnknownIsInvalid_AlteredIsRefused()
    {
        // The chain carries client code C1, but no CodeClient is registered in the plug-in yet, so
        // the licence is Invalide, not Absente.
        Enregistrer(Chaine(Guid.NewGuid(), "CLI", "31/12/2099", "C1"));
        Assert.Equal(CodeVerificationLicence.Invalide, Module.VerifierLicence("CLI").Code);

        // Only a licence of the given client code is looked at.
        Assert.Equal(CodeVerificationLicence.Absente, Module.VerifierLicence("CLI", "C2").Code);

        // Registers C1 as the main client code, which the plug-in keeps in CodesClients; Verifier
        // checks the stored code against its seal and accepts it as saved.
        CodeClient.ChangerCodeClientPrincipal("C1", false);
        Assert.Equal("C1", CodeClient.CodePrincipal.Code);
        Assert.True(CodeClient.LoadFromCode("C1").Verifier());
        // Changed behind SecuNav's back: its seal no longer matches.
        CodeClient.LoadFromCode("C1").Principal = false;
        Assert.False(CodeClient.LoadFromCode("C1").Verifier());
        // Cleared before checking again, so the answer comes from the altered client code rather
        // than from the earlier check.
        Licence.ClearCacheLicences();
        Assert.Equal(CodeVerificationLicence.Alteree, Module.VerifierLicence("CLI").Code);
    }

    // A module row whose licence type is Aucune is data like any other: without a licence it has none in force.
    [Fact]
    public void Licence_ModuleOfTypeAucune_WithoutLicenceIsNotValid()
    {
        // Only the licence type of the module row is set; no chain for AUC is saved.
        Module.LoadInstance("AUC").TypeLicence = TypeLicenceEnum.Aucune;

        Assert.Equal(CodeVerificationLicence.Absente, Module.VerifierLicence("AUC").Code);
    }

    [Fact]
    public void Licence_MalformedChainIsRejected()
    {
        // A chain of only four fields, with no expiration and no signature, makes the constructor
        // throw instead of building a licence.
        Assert.Throws<SecuNavException>(() => new Licence("<1§" + Guid.NewGuid() + "§C1§TST>", false));
    }

    [Fact]
    public void Credit_NoneOrAlteredIsRefused()
    {
        // With no credit in the store the check answers AucunCredit, and counting a use of CRD
        // throws.
        Assert.Equal(AutorisationCredit.AucunCredit, Credit.VerifierAutorisationCredit("CRD").Autorisation);
        Assert.Throws<SecuNavException>(() => Credit.DecompterUtilisation("CRD", "acte"));

        // The credits field CRD|FL1=10 parses into exactly one Credit holding ten credits (Single
        // throws otherwise); the licence is built but not saved.
        Licence licence = new Licence(Chaine(Guid.NewGuid(), "CRD", "31/12/2099", "", "CRD|FL1=10"), false);
        Credit credit = licence.CreditsParses.Single();
        Assert.Equal(10, credit.NbreCredits);
        // Ten credits raised to a thousand in the store: the seal of the credit refuses it.
        credit.NbreCredits = 1000;
        // Put straight into the plug-in's list, bypassing EnregistrerCredit, as if the store had
        // been changed directly.
        Plugin.Credits.Add(credit);
        VerificationCredit verif = Credit.VerifierAutorisationCredit("CRD");
        Assert.Equal(AutorisationCredit.CreditAltere, verif.Autorisation);
    }

    [Fact]
    public void PostPaidCredit_RefusedBehindTheLicenceCheck()
    {
        // Even with C1 as the main client code and a C1 licence saved, that licence fails its
        // signature, so the post-paid check stops at AucuneLicence; the plug-in has no post-paid
        // credit to give either, since ObtenirCreditPostPayeParModule returns null.
        CodeClient.ChangerCodeClientPrincipal("C1", false);
        Enregistrer(Chaine(Guid.NewGuid(), "PP", "31/12/2099", "C1"));

        Assert.Equal(AutorisationCredit.AucuneLicence, CreditPostPaye.VerifierAutorisationCredit("PP").Autorisation);
    }

    [Fact]
    public void LicenceUpdate_RefusedWhenTheServiceFails()
    {
        Guid id = Guid.NewGuid();
        Enregistrer(Chaine(id, "TST", "31/12/2099"));
        // Set to AccesValide first, so the assertion below shows that the call changed it.
        AccesWebService acces = AccesWebService.AccesValide;

        // With no service details the update returns null and reports AutreErreur through the ref
        // argument; the stored TST licence is left as it was, still the only entry. A null module
        // code is refused with ArgumentException.
        Assert.Null(Licence.MettreAJourLesLicences("C1", null, null, "TST", ref acces, null, null, null));
        Assert.Equal(AccesWebService.AutreErreur, acces);
        Assert.Single(Plugin.Licences);
        Assert.Throws<ArgumentException>(() => Licence.MettreAJourLesLicences("C1", null, null, null, ref acces, null, null, null));
    }

    [Theory]
    [InlineData(FormatMotDePasse.Clair)]
    [InlineData(FormatMotDePasse.Crypte)]
    [InlineData(FormatMotDePasse.Hashe)]
    public void Password_RightOneAccepted_WrongOneRefused(FormatMotDePasse format)
    {
        // Runs once per password format; in each the check is case-sensitive, since the wrong
        // password differs only in the case of its first letter.
        Utilisateur u = new Utilisateur { Login = "jdupont", FormatMotDePasse = format };
        u.Id = Guid.NewGuid();
        u.ChangerMotDePasse("S3cret!");

        Assert.True(u.VerifierMotDePasse("S3cret!"));
        Assert.False(u.VerifierMotDePasse("s3cret!"));
    }

    [Fact]
    public void BusinessUser_IsTheConnectedUsersOwn()
    {
        // Two users connected one after the other (the thread's principal) each get their own business user.
        Utilisateur durand = new Utilisateur { Login = "adurand" };
        durand.Id = Guid.NewGuid();
        Utilisateur martin = new Utilisateur { Login = "cmartin" };
        martin.Id = Guid.NewGuid();
        // Utilisateur is passed as the principal's identity, which GenericPrincipal takes as an
        // IIdentity; the thread principal is restored in finally, so later tests on this thread
        // keep the principal they had before.
        IPrincipal principal = Thread.CurrentPrincipal;
        try
        {
            // ObtenirUtilisateurConnecte follows the current principal on each call, so switching
            // the principal from one user to the other switches the business user returned.
            Thread.CurrentPrincipal = new GenericPrincipal(durand, null);
            Assert.Equal(durand.Id, UtilisateurMetier.ObtenirUtilisateurConnecte<UtilisateurMetier>().Id);
            Thread.CurrentPrincipal = new GenericPrincipal(martin, null);
            Assert.Equal(martin.Id, UtilisateurMetier.ObtenirUtilisateurConnecte<UtilisateurMetier>().Id);
        }
        finally
        {
            Thread.CurrentPrincipal = principal;
        }
    }

    [Fact]
    public void User_RefusedSave_IsRefusedAgainOnTheNextSave()
    {
        // A save refused (here for want of a login) leaves the user savable: the next save is refused again, not skipped.
        Utilisateur u = new Utilisateur { NomAffiche = "Jean Dupont" };

        Assert.Throws<SecuNavException>(() => u.Save());
        Assert.Throws<SecuNavException>(() => u.Save());
    }

    [Fact]
    public void Screen_OpenToEveryone_IsAccepted()
    {
        Utilisateur u = new Utilisateur { Login = "jdupont" };
        Ecran ecran = new Ecran { Code = "ACCUEIL", ToutLeMonde = true };

        // The user has no id and no rights set; a screen marked ToutLeMonde is accepted all the
        // same.
        Assert.Equal(CODE_VERIFICATION_AUTORISATION.ACCEPTEE, u.VerifierAutorisation("TST", ecran).Code);
    }

    [Fact]
    public void Navigation_ChildrenAreNumberedAndFound()
    {
        ElementNavigation racine = new ElementNavigation { Code = "DOSSIERS" };
        racine.ElementsNavigation.Add(new ElementNavigation { Code = "OUVRIR" });
        racine.ElementsNavigation.Add(new ElementNavigation { Code = "ARCHIVER" });
        // Only the root goes in the list; its children are reached through its ElementsNavigation.
        StoredObjectList<ElementNavigation> arbre = new StoredObjectList<ElementNavigation>();
        arbre.Add(racine);

        // Trouver searches below the root: ARCHIVER, the second child added, has Ordre 1, its
        // position counted from 0, and a code found nowhere gives null.
        Assert.Equal(1, ElementNavigation.Trouver("ARCHIVER", arbre).Ordre);
        Assert.Null(ElementNavigation.Trouver("INCONNU", arbre));
    }
}

// The host's storage of SecuNav, kept in memory: what the program that loads SecuNav hands in
// (SecuNavPluginHelper.SecuNavPlugin) in place of the secunav database.
public class Part022MemoryPlugin : ISecuNavPlugin
{
    /// <summary>
    /// Chains keyed by licence id as text; saving again under the same id overwrites the chain.
    /// </summary>
    public readonly Dictionary<string, string> Licences = new Dictionary<string, string>();
    public readonly List<CodeClient> CodesClients = new List<CodeClient>();
    public readonly List<Credit> Credits = new List<Credit>();
    public readonly List<Consommation> Consommations = new List<Consommation>();
    /// <summary>
    /// Sync dates keyed by the client code and the module code joined with a slash, e.g. C1 and TST
    /// give C1/TST.
    /// </summary>
    public readonly Dictionary<string, DateTime> Synchros = new Dictionary<string, DateTime>();
    public string[] Proxy;
    public string[] Site;
    public List<string[]> CodesPersonnels = new List<string[]>();
    /// <summary>
    /// Drawn once per plug-in; since Part022Tests holds a single static plug-in,
    /// ObtenirIdentifiantBase gives the same value in every one of its tests.
    /// </summary>
    public Guid IdBase = Guid.NewGuid();

    public string[] ObtenirChainesLicence() { return Licences.Values.ToArray(); }
    public void EnregistrerChaineLicence(string idLicence, string chaineLicence) { Licences[idLicence] = chaineLicence; }
    public void SupprimerChaineLicence(string idLicence) { Licences.Remove(idLicence); }
    public DateTime? ObtenirDateSynchroLicence(string codeClient, string codeModule)
    {
        DateTime d;
        return Synchros.TryGetValue(codeClient + "/" + codeModule, out d) ? d : (DateTime?)null;
    }
    public void EnregistrerDateSynchroLicence(string codeClient, string codeModule, DateTime date) { Synchros[codeClient + "/" + codeModule] = date; }
    public CodeClient[] ObtenirCodesClients() { return CodesClients.ToArray(); }
    /// <summary>
    /// Replaces by id: any entry with the same Id is removed and the new one appended, so a saved
    /// client appears once and moves to the end.
    /// </summary>
    public void EnregistrerCodeClient(CodeClient client) { CodesClients.RemoveAll(c => c.Id == client.Id); CodesClients.Add(client); }
    public void SupprimerCodeClient(string idCodeClient) { CodesClients.RemoveAll(c => c.Id.ToString() == idCodeClient); }
    public string[,] ObtenirCodesPersonnels()
    {
        // Copies the pairs into an n-by-2 array, id in column 0 and encrypted code in column 1;
        // two stored pairs give a 2×2 array, none a 0×2 array.
        var res = new string[CodesPersonnels.Count, 2];
        for (int i = 0; i < CodesPersonnels.Count; i++) { res[i, 0] = CodesPersonnels[i][0]; res[i, 1] = CodesPersonnels[i][1]; }
        return res;
    }
    public void AjouterCodePersonnel(string idCodePersonnel, string codePersonnelCrypte) { CodesPersonnels.Add(new[] { idCodePersonnel, codePersonnelCrypte }); }
    public void SupprimerCodePersonnel(string idCodePersonnel) { CodesPersonnels.RemoveAll(c => c[0] == idCodePersonnel); }
    public string[] ObtenirIdentifiantsProxy() { return Proxy; }
    public void AjouterIdentifiantsProxy(string proxyLogin, string proxyPwd) { Proxy = new[] { proxyLogin, proxyPwd }; }
    public Credit[] ObtenirCreditsActifsParModule(string idModule) { return Credits.Where(c => c.IdModule == idModule && (c.IdEtatCredit == 1 || c.IdEtatCredit == 2)).ToArray(); }
    public Credit[] ObtenirCreditsParLicence(string idLicence) { return Credits.Where(c => c.IdLicence.ToString() == idLicence).ToArray(); }
    /// <summary>
    /// Removes an entry equal to the credit, if any, then appends it, so saving the same credit
    /// twice leaves one entry.
    /// </summary>
    public void EnregistrerCredit(Credit credit) { Credits.Remove(credit); Credits.Add(credit); }
    public void AjouterConsommation(Consommation consommation) { Consommations.Add(consommation); }
    /// <summary>
    /// Strictly before the limit, newest first.
    /// </summary>
    public Consommation[] ObtenirConsommationsAvantDate(DateTime dateLimite) { return Consommations.Where(c => c.DateConsommation < dateLimite).OrderByDescending(c => c.DateConsommation).ToArray(); }
    /// <summary>
    /// The post-paid members keep nothing: lookups give null, lists are empty and counts are 0, so
    /// no post-paid credit ever exists here.
    /// </summary>
    public CreditPostPaye ObtenirCreditPostPayeParModule(string idModule, string codeClient) { return null; }
    public CreditPostPaye ObtenirCreditPostPayeParId(Guid idCreditPostpaye) { return null; }
    public void EnregistrerCreditPostPaye(CreditPostPaye credit) { }
    public void MettreAJourDateSynchroCreditPostPaye(Guid idCredit, DateTime dateSynchro) { }
    public ConsommationPostPayee[] ObtenirConsommationsPostPayeesEntreDates(Guid idCredit, DateTime? dateDebut, DateTime? dateFin, bool dateDebutStrict) { return new ConsommationPostPayee[0]; }
    public ConsommationPostPayee ObtenirConsommationPostPayeParId(Guid idConsoPostPayee) { return null; }
    public int CompterNombreDeConsommationsPostPayees(Guid idCredit) { return 0; }
    public void EnregistrerConsommationPostPayee(ConsommationPostPayee consommation) { }
    public string[] ObtenirSite() { return Site; }
    public void EnregistrerSite(string idSite, string adresse) { Site = new[] { idSite, adresse }; }
    public IList<SessionLogiciel> ObtenirSessionsLogiciel(string idModule, string codeClient) { return new List<SessionLogiciel>(); }
    public void EnregistrerSessionLogiciel(SessionLogiciel session) { }
    public void SupprimerSessionLogiciel(SessionLogiciel session) { }
    /// <summary>
    /// Local time of this machine.
    /// </summary>
    public DateTime ObtenirDateHeureActuelle() { return DateTime.Now; }
    public Guid ObtenirIdentifiantBase() { return IdBase; }
}

/*
 * Integration tests that run the office program's data, business and drafting code against a live
 * MariaDB database reached through ODBC. Part043Database is the xUnit class fixture. It writes a
 * Winnot.ini in a temporary folder, points the registry's WinnotClient value at that folder,
 * clears WinnotDB's cached connection, then replays the embedded schema script, dropping each
 * object before creating it. Both test classes take this fixture, so each class works on a freshly
 * built schema. Their constructors set the last connected user back to ADM before every test.
 * Tests save objects, read them back by number and assert; tables the script lacks are created in
 * try blocks and dropped in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Business.Ged;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.CasierJudiciaire;
using Ralbenex.WinNotaires.Data.Servitudes;
using Ralbenex.WinNotaires.TransimExchange;
using Xunit;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Business.Recherches;
using ZalsaRen.WinNotaires.Business.Servitudes;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Redaction.Biens;

/// <summary>
/// The office database of part 043 on MariaDB (ODBC, MySql dialect): its schema is created once,
/// and Winnot.ini is found as the program finds it (registry key WinnotClient).
/// </summary>
public class Part043Database : IDisposable
{
    /// <summary>
    /// Fallback connection string, used only when the environment variable RALBENEX_MARIADB_ODBC is
    /// unset.
    /// </summary>
    public const string Odbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";
    private readonly string _ini = ParametresIni.WinIni;
    /// <summary>
    /// Null when either the key or its value is absent; Dispose then deletes the value instead of
    /// writing it back.
    /// </summary>
    private readonly object _client = Registry.CurrentUser.OpenSubKey(@"Software\RALBENEX\WinNot")?.GetValue("WinnotClient");
    /// <summary>
    /// A fixed folder name under the user's temp path, so every run and every fixture instance
    /// reuses the same folder and the same ini file.
    /// </summary>
    public readonly string Dir;

    public Part043Database()
    {
        Dir = Path.Combine(Path.GetTempPath(), "winnot043-tests");
        Directory.CreateDirectory(Path.Combine(Dir, "donnees"));
        Directory.CreateDirectory(Path.Combine(Dir, "temp"));
        // The ini has one section; lines are joined with CRLF. It names the database, the folder
        // for office files, the temporary folder and the last connected user (ADM).
        File.WriteAllText(Path.Combine(Dir, "Winnot.ini"),
            "[QUAVODEX]\r\nBaseMySql=" + (Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? Odbc) +
            "\r\nrepertoiredossiers=" + Path.Combine(Dir, "donnees") + "\r\nRepertoireTempo=" + Path.Combine(Dir, "temp") +
            "\r\nDernierConnecte=ADM\r\n");
        // CreateSubKey opens the key when it exists and creates it otherwise.
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            key.SetValue("WinnotClient", Dir);
        ParametresIni.WinIni = Path.Combine(Dir, "Winnot.ini");
        // A connection made earlier under another test's Winnot.ini (WinnotDB keeps the first one) is dropped.
        typeof(Ralbenex.WinNotaires.Data.WinnotDB).GetField("_connection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);

        string sql;
        // The schema comes from a resource embedded in WinnotDB's assembly. Whole lines whose
        // trimmed text starts with "--" are dropped before splitting, so SQL comment lines never
        // become part of a statement.
        using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
        using (StreamReader r = new StreamReader(s))
            sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
        // Statements are cut at each ';'. Pieces that are empty after trimming, such as the one
        // after the last ';', are skipped.
        foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
        {
            string[] words = statement.Split(new[] { ' ', '\n', '\r', '(' }, StringSplitOptions.RemoveEmptyEntries);
            // The drop runs first so a rerun against a database left by an earlier run starts from
            // empty tables. Neither this result nor the create's result is checked.
            WinnotDB.Connection.ExecuteSQL("DROP " + words[1] + " IF EXISTS " + words[2]);
            WinnotDB.Connection.ExecuteSQL(statement);
        }
        // The only check that the schema was built and the server answers: a query on the NUMERO
        // table must succeed.
        Assert.True(WinnotDB.Connection.ExecuteSQL("SELECT 1 FROM NUMERO"), "MariaDB not reachable");
    }

    // The ini and the registry's WinnotClient go back as they were.
    public void Dispose()
    {
        // Tables, rows and the temporary folder are left in place; only the ini path and the
        // registry value are restored.
        ParametresIni.WinIni = _ini;
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            if (_client == null) key.DeleteValue("WinnotClient", false); else key.SetValue("WinnotClient", _client);
    }
}

/// <summary>Family links read from either client's side, and the exchange export of a co-ownership property.</summary>
public class Part043LiensEtTransimTests : IClassFixture<Part043Database>
{
    /// <summary>
    /// xUnit builds a new instance of the class for every test, so this resets the last connected
    /// user before each one. Taking the fixture makes xUnit build the database first.
    /// </summary>
    public Part043LiensEtTransimTests(Part043Database db)
    {
        ParametresIni.WriteWinIniValue("DernierConnecte", "ADM");
    }

    [Fact]
    public void Famlien_ParentLinkStoredFromTheParentsSideReadsAsParent()
    {
        // The two clients are saved first so that both have numbers for the link.
        Client enfant = new Client { Nom = "ROUX", Prenom = "Jules" }, pere = new Client { Nom = "ROUX", Prenom = "Henri" };
        Assert.True(enfant.Save() && pere.Save());
        // Stored from the father's side: Jules is Henri's child.
        Assert.True(new Famlien { Clinum1 = pere.Num, Clinum2 = enfant.Num, Typelien = (decimal)enumTypeFamLien.Enfant }.Save());

        // The link was stored with the father in Clinum1. Asked for from the child's side, it
        // comes back with the numbers swapped and the type turned from Enfant into Parent.
        Famlien lien = Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens.LienExistantEntreDeuxClients(enfant.Num, pere.Num).Single();
        Assert.Equal((enfant.Num, pere.Num, (decimal)enumTypeFamLien.Parent), (lien.Clinum1, lien.Clinum2, lien.Typelien));
        Assert.Equal((decimal)enumTypeFamLien.Parent, Ralbenex.WinNotaires.Data.DatabaseItemObjects.Client.Famliens.GetParentsFromClient(enfant.Num).Single().Typelien);
    }

    [Fact]
    public void Transim_CoproChildTakesItsLotDetailsWithTheir41FieldsFolded()
    {
        // The parent co-ownership property is saved with an address before its lot, which is
        // created on it.
        Bien mere = new Bien(TypeBien.CoproMere) { Texte = "Immeuble" };
        mere.Adresses.ImportAdresse("8 rue Neuve", "", "75011", "PARIS");
        Assert.True(mere.Save());
        Lot lot = new Lot(mere) { Numero = "4", Nature = "Appartement" };
        // Only the lot's flat details answer the central heating question (Oui).
        lot.DetailsPerval = new SelecteurDetailBien { Appartement = new Appartement { PresenceChauffageCentral = EnumOni.Oui } };
        Assert.True(lot.Save());
        Bien fille = new Bien(Bien.GetBien(mere.Id)) { Genre = "Appartement" };
        fille.DetailsPerval = new SelecteurDetailBien { Appartement = new Appartement() };
        fille.Lots.Add(Lot.GetLot(lot.Id));
        Assert.True(fille.Save());

        string xml = EchangeTransim.ExporterBien(fille.Id, "", "");
        Assert.Contains("<on_chauffage_central>true</on_chauffage_central>", xml);
    }

    [Fact]
    public void Transim_PropertyWithoutPervalTypeIsExported()
    {
        // No Perval details are set on this property; the export still writes its Genre as the
        // Nature element.
        Bien bien = new Bien(TypeBien.Standard) { Genre = "Maison" };
        bien.Adresses.ImportAdresse("1 place du Marché", "", "33000", "BORDEAUX");
        Assert.True(bien.Save());
        Assert.Contains("<Nature>Maison</Nature>", EchangeTransim.ExporterBien(bien.Id, "", ""));
    }
}

public class Part043Tests : IClassFixture<Part043Database>
{
    private readonly Part043Database _db;

    /// <summary>
    /// As in the other class, each test starts as user ADM. This matters after
    /// Verrou_RefusedToOthersUntilItsLeaseRunsOut, which switches the user to SEC.
    /// </summary>
    public Part043Tests(Part043Database db)
    {
        _db = db;
        ParametresIni.WriteWinIniValue("DernierConnecte", "ADM");
    }

    /// <summary>
    /// Builds and saves a co-ownership parent in the given town with one parcel (AB 123, 4 a 50 ca)
    /// and two lots, 12 (flat on the second floor) and 31 (cellar). The lots are saved after the
    /// parent. The returned object is read back from the database, so its lots, parcels and address
    /// are the stored ones; several tests rely on the lot order 12 then 31.
    /// </summary>
    private static Bien Copropriete(string ville)
    {
        Bien copro = new Bien(TypeBien.CoproMere) { Texte = "Immeuble" };
        copro.Adresses.ImportAdresse("12 rue des Lilas", "", "75011", ville);
        copro.Cadastres.Add(new Cadastre(copro) { Section = "AB", Numero = "123", Ares = 4, Centiares = 50 });
        Assert.True(copro.Save());
        Assert.True(new Lot(copro) { Numero = "12", Nature = "Appartement", Etage = "2" }.Save());
        Assert.True(new Lot(copro) { Numero = "31", Nature = "Cave" }.Save());
        return Bien.GetBien(copro.Id);
    }

    /// <summary>
    /// Creates a deed with suffix SER and an ECULLY house as its servient land, owned by the given
    /// clients, and returns the deed number so tests reload the servitude by it.
    /// </summary>
    private static decimal ActeDeServitude(string rue, string titre, List<Client> proprietaires)
    {
        Acte acte = new Acte { Sufb = "SER" };
        Assert.True(acte.Save());
        Bien maison = new Bien(TypeBien.Standard) { Genre = "Une maison" };
        maison.Adresses.ImportAdresse(rue, "", "69130", "ECULLY");
        Assert.True(maison.Save());
        // The servitude is saved once with its title before the land is added, and the land is
        // made with ServactBDD.Numero read after that save.
        Servitude servitude = Servitude.LoadOrCreateFromActNum(acte.Num);
        servitude.Titre = titre;
        Assert.True(servitude.Save());
        servitude.ServactBDD.ImmeublesFondsServants.Add(FondServitude.CreateFondServitude(maison, new List<Cadastre>(), new List<EffetRelatif>(),
            Bien.TypeFondServitude.FondServant, proprietaires, servitude.ServactBDD.Numero));
        Assert.True(servitude.Save());
        return acte.Num;
    }

    private static Maison MaisonPerval(string annee)
    {
        return new Maison
        {
            AnneeConstruction = annee, NombrePiecesPrincipales = 5, SurfaceHabitable = 120, NombreSdb = 1, NombreWc = 2, NombreNiveau = 2,
            Usage = ZalsaRen.WinNotaires.Common.Perval.EnumUsageLogement.Habitation, EpoqueConstruction = EnumEpoqueConstruction._1970_1980,
        };
    }

    /// <summary>
    /// Each kind of record is saved, read back by its number and then deleted, children before
    /// parents: filing, building, statement, property, deed, client, folder.
    /// </summary>
    [Fact]
    public void Entites_SavedReadBackAndDeleted()
    {
        Dossier dossier = new Dossier { Nom = "VENTE DURAND" };
        Assert.True(dossier.Save());
        Client client = new Client { Nom = "DURAND", Prenom = "Paul", Adresse1 = "3 rue Haute", Ville = "LYON" };
        Assert.True(client.Save());
        Acte acte = new Acte { Dosnum = dossier.Num };
        Assert.True(acte.Save());
        Bien bien = Copropriete("PARIS");
        Edd edd = new Edd(bien, TypeEdd.EddRcp) { DateSignature = new DateTime(1990, 3, 1) };
        Assert.True(edd.Save());
        Batiment batiment = new Batiment(edd) { Denomination = "A" };
        Assert.True(batiment.Save());
        DocaAct document = new DocaAct { DosNum = dossier.Num };
        Assert.True(document.Save());
        Depot depot = new Depot { NumeroDocument = document.Num, NumeroDossier = dossier.Num, Titre = "Dépôt" };
        Assert.True(depot.Save());

        Assert.NotEqual(0m, dossier.Num);
        Assert.Equal("VENTE DURAND", Dossier.GetDossier(dossier.Num).Nom);
        Assert.Equal("3 rue Haute", Client.GetClient(client.Num).Adresse1);
        Assert.Equal(dossier.Num, Acte.GetActe(acte.Num).Dosnum);
        Bien relu = Bien.GetBien(bien.Id);
        Assert.Equal("PARIS", relu.Adresses.GetAdressePrincipale().LibelleCommune);
        Assert.Equal(new[] { "AB 123" }, relu.Cadastres.Select(c => c.Section + " " + c.Numero));
        Assert.Equal(new[] { "12", "31" }, relu.Lots.Select(l => l.Numero));
        Assert.Equal("A", relu.Copropriete.EddConstitutifs.Single().Batiments.Single().Denomination);
        Assert.Equal("Dépôt", Depot.GetDepot(document.Num).Titre);

        // The && chain stops at the first Delete that returns false, so later records are then
        // left in the database.
        Assert.True(depot.Delete() && batiment.Delete() && edd.Delete() && relu.Delete() && acte.Delete() && client.Delete() && dossier.Delete());
        Assert.Null(Bien.GetBien(bien.Id));
        Assert.Null(Client.GetClient(client.Num));
        Assert.Null(Depot.GetDepot(document.Num));
        // Read with the in-memory copy of the deleted property: none of its lots remain.
        Assert.Empty(LotsCollection.FromDesaact(relu));
    }

    [Fact]
    public void Transac_LastModificationIsTheLatestByDateThenSeconds()
    {
        // The table exists only for this test. A failed CREATE (for example a table left behind)
        // fails the assertion, and the finally block drops the table either way.
        Assert.True(WinnotDB.Connection.ExecuteSQL("CREATE TABLE TRANSAC (TR_FICHIER VARCHAR(8), TR_NUMERO DECIMAL(12,0), TR_NUMERO2 DECIMAL(12,0), TR_NUMERO3 DECIMAL(12,0), " +
            "TR_CODE VARCHAR(5), TR_DATE DATETIME, TR_SECONDE DECIMAL(5,0), TR_INIT VARCHAR(5), TR_TYPE VARCHAR(1), TR_TITRE VARCHAR(80), TR_LOCAL DECIMAL(3,0), TR_MAJ VARCHAR(1))"));
        try
        {
            // Saved in this order: the day before, then the same day at 100 s and at 200 s.
            foreach (var (code, jour, seconde) in new[] { ("A", 1, 500m), ("B", 2, 100m), ("C", 2, 200m) })
                Assert.True(new Transac { Trfichier = "ACTES2", Trnumero = 7, Trnumero2 = 3, Trcode = code, Trdate = new DateTime(2024, 3, jour), Trseconde = seconde, Trtype = "M" }.Save());
            // Date is compared first and the seconds only break ties. A has the most seconds (500)
            // but the earliest day; B and C share 2 March, and C's 200 s beats B's 100 s.
            Assert.Equal("C", Transac.GetLastModification("ACTES2", 7, 3).Trcode);
        }
        finally { WinnotDB.Connection.ExecuteSQL("DROP TABLE TRANSAC"); }
    }

    [Fact]
    public void AaseMention_NextIdFollowsTheHighestNumberAfterADeletion()
    {
        // Both tables are created for this test and dropped in the finally block, including when
        // an assertion fails.
        foreach (string table in new[] { "AASEMENT_I", "AASEMENT" })
            Assert.True(WinnotDB.Connection.ExecuteSQL("CREATE TABLE " + table + " (ASM_NUM DECIMAL(12,0), ASM_TITRE VARCHAR(240), ASM_TEXTE VARCHAR(240))"));
        try
        {
            for (int i = 1; i <= 3; i++)
                Assert.True(new AaseMentionManuscriteRalbenex { Numero = i, Titre = "Mention " + i, Texte = "Lu et approuvé" }.Save()
                    && new AaseMentionManuscriteEtude { Numero = i, Titre = "Mention " + i, Texte = "Bon pour accord" }.Save());
            Assert.True(AaseMentionManuscriteRalbenex.GetAaseMentionManuscrite(2).Delete() && AaseMentionManuscriteEtude.GetAaseMentionManuscrite(2).Delete());
            // With 1 and 3 left after deleting 2, the next number is the highest plus one (4), not
            // the row count plus one (3).
            Assert.Equal(4, AaseMentionManuscriteRalbenexCollection.GetNextId());
            Assert.Equal(4, AaseMentionManuscriteEtudeCollection.GetNextId());
        }
        finally { WinnotDB.Connection.ExecuteSQL("DROP TABLE AASEMENT_I"); WinnotDB.Connection.ExecuteSQL("DROP TABLE AASEMENT"); }
    }

    [Fact]
    public void ImmeublesClient_ClientOrPropertyNotYetSavedHasNoLinks()
    {
        Bien bien = new Bien(TypeBien.Standard) { Genre = "Maison" };
        Assert.True(bien.Save());
        Client client = new Client { Nom = "LEROY" };
        Assert.True(client.Save());
        // The property is linked to the client through the client's property collection; the
        // second argument is passed as 0 here.
        ImmeublesClient liens = ImmeublesClient.FromClient(client, 0);
        liens.Add(bien);
        Assert.True(liens.Save());
        Assert.Equal(client.Num, Bien.GetBien(bien.Id).Proprietaires.Single().Num);

        // A client that was never saved (number -1) gives an empty collection, and so does an
        // unsaved property's owner list.
        Assert.Empty(ImmeublesClient.FromClient(new Client { Num = -1 }, 0));
        Assert.Empty(new Bien(TypeBien.Standard).Proprietaires);
    }

    // Deed parties, parcels and lots, buildings, filings, town names and counters.
    [Fact]
    public void Redaction_PacsCoupleLivingTogetherIsWrittenWithTheirCommonAddress()
    {
        // Both partners are saved in PACS at the same address; the drafted text names that address
        // once for the two of them.
        Client client = new Client { Nom = "DURAND", Prenom = "Paul", Adresse1 = "3 rue Haute", CodePostal = "69001", Ville = "LYON", Situation = SituationMatrimonialeClient.PACS };
        Client conjoint = new Client { Nom = "MOREAU", Prenom = "Julie", Adresse1 = "3 rue Haute", CodePostal = "69001", Ville = "LYON", Situation = SituationMatrimonialeClient.PACS };
        Assert.True(client.Save() && conjoint.Save());

        // Drafted text carries field values as value='...' attributes, which the assertions below
        // search for.
        string texte = Ralbenex.WinNotaires.Data.Client.Redaction.RedactionClient.RedigerSituationAdressePP(client, conjoint, true);
        Assert.Contains("demeurant ensemble à", texte);
        Assert.Contains("value='3 rue Haute'", texte);
    }

    [Fact]
    public void ClientsActe_PartyAddedToADeedIsLinkedToItWithItsRole()
    {
        Acte acte = new Acte();
        Assert.True(acte.Save());
        Client acquereur = new Client { Nom = "PETIT", Prenom = "Anne" };
        Assert.True(acquereur.Save());

        // The party list is loaded for the saved deed; the client is added and then given its role
        // on the link record before Save.
        ClientsActe parties = ClientsActe.GetClientsActe(acte.Num);
        parties.Add(acquereur);
        parties.GetCliaact(acquereur).Code = "ACQ";
        Assert.True(parties.Save());

        // Filtering the deed's parties by role ACQ returns exactly the one client added.
        Assert.Equal(new[] { acquereur.Num }, ClientsActe.GetClientsActe(acte.Num, "ACQ").Select(c => c.Num));
    }

    [Fact]
    public void Duplicate_ParcelAndLotReadFromTheDatabase()
    {
        Bien bien = Copropriete("LILLE");
        // The parcel is read from the database by property id and parcel id before being copied.
        Cadastre parcelle = Cadastre.GetCadaact(bien.Id, bien.Cadastres.Single().Id);
        Cadastre copieParcelle = parcelle.Duplicate();
        Assert.Equal(bien.Id, copieParcelle.BienId);
        Assert.Equal("123", copieParcelle.Numero);

        // The lot is found by its property id and number; the copy keeps the property id and the
        // lot's fields.
        Lot copieLot = Lot.GetLot(bien.Id, "12").Duplicate(null, false);
        Assert.Equal(bien.Id, copieLot.BienId);
        Assert.Equal("Appartement", copieLot.Nature);
    }

    [Fact]
    public void Batiment_MadeBeforeItsStatementIsSavedIsKeptUnderIt()
    {
        Bien bien = Copropriete("NANTES");
        // The building is built on the statement before the statement is saved, so it has no
        // statement number yet.
        Edd edd = new Edd(bien, TypeEdd.EddRcp) { DateSignature = new DateTime(1995, 6, 1) };
        Batiment batiment = new Batiment(edd) { Denomination = "B" };
        Assert.True(edd.Save());
        Assert.True(batiment.Save());

        // After both saves the building holds the statement's number, picked up at its own save
        // rather than at construction.
        Assert.Equal(edd.Id, batiment.EddNum);
        Assert.Equal("B", Bien.GetBien(bien.Id).Copropriete.EddConstitutifs.Single().Batiments.Single().Denomination);
    }

    [Fact]
    public void Depot_CopyKeepsItsReceptionAndSignatureDates()
    {
        // No database is used: CopyFrom alone must carry both dates across.
        Depot depot = new Depot { Titre = "Vente", DateRenouv = new DateTime(2026, 3, 2), DateSignatureFlux = new DateTime(2026, 2, 20) };
        Depot copie = new Depot();
        copie.CopyFrom(depot);
        Assert.Equal(new DateTime(2026, 3, 2), copie.DateRenouv);
        Assert.Equal(new DateTime(2026, 2, 20), copie.DateSignatureFlux);
    }

    [Fact]
    public void CPost_TopadTownWithItsArticleIsAlsoTriedWithTheArticleFirst()
    {
        // The town comes in the form with its article in parentheses after the name; the result
        // includes the form with the article first.
        Assert.Contains("LA ROCHELLE", CPost.ConvertFromTopad("ROCHELLE-(LA-)"));
    }

    [Fact]
    public void Suivi_FilingsOfAStateAreCountedAsTheyAreListed()
    {
        Dossier dossier = new Dossier { Nom = "SUIVI" };
        Assert.True(dossier.Save());
        foreach (string titre in new[] { "Vente A", "Vente B" })
        {
            DocaAct document = new DocaAct { DosNum = dossier.Num };
            Assert.True(document.Save());
            Assert.True(new Depot { NumeroDocument = document.Num, NumeroDossier = dossier.Num, Titre = titre, Version = "2009",
                Etat = (decimal)ZalsaRen.WinNotaires.Common.Teleactes.EtatDepot.EnCoursDePreparation, TypeDeDepot = ZalsaRen.WinNotaires.Common.Teleactes.TypeDepot.DepotActe }.Save());
        }
        // DEP_TYPE is exchanged only with the full fetch; the office program writes it.
        Assert.True(WinnotDB.Connection.ExecuteSQL("UPDATE DEPOT SET DEP_TYPE = 0, DEP_HIDE = 0 WHERE DOS_NUM = " + dossier.Num));

        // Filters keep v4 filings, turn off the half-year limit and do not hide any.
        var filtres = new ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi { TeleacteV4 = true, Semestre = false, Masquer = false };
        int listes = DepotsCollection.SuiviFromEtat(ZalsaRen.WinNotaires.Common.Teleactes.EtatDepot.EnCoursDePreparation, ZalsaRen.WinNotaires.Common.Teleactes.TypeDepot.DepotActe, filtres).Count;
        // At least two rather than exactly two, since the database is shared by every test of the
        // class and never emptied between them.
        Assert.True(listes >= 2);
        Assert.Equal(listes, DepotsCollection.CountSuiviFromEtat(ZalsaRen.WinNotaires.Common.Teleactes.EtatDepot.EnCoursDePreparation, ZalsaRen.WinNotaires.Common.Teleactes.TypeDepot.DepotActe, filtres));
    }

    [Fact]
    public void Suivi_ErinFavouriteIsItsOwnAndLeavesThePreContractOne()
    {
        // Setting the Erin favourite afterwards must leave the TAC favourite at the value it was
        // given.
        var filtres = new ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi { FavorisEtatTAC = 0 };
        filtres.FavorisEtatErin = 2;
        Assert.Equal(0, filtres.FavorisEtatTAC);
        Assert.Equal(2, filtres.FavorisEtatErin);
    }

    [Fact]
    public void Numeros_ANewCounterStartsAMillionAboveTheClientNumbers()
    {
        // The first number drawn for a folder is above one million.
        Assert.True(WinnotTools.GetID(WinnotTools.NomObjet.Dossier) > 1000000);
    }

    [Fact]
    public void Numeros_EachKindCountsOnFromItsOwnCounter()
    {
        // Two draws in a row for clients give consecutive numbers. The lot draw, from a counter of
        // its own, gives a non-zero number.
        int client1 = WinnotTools.GetID(WinnotTools.NomObjet.Client);
        int client2 = WinnotTools.GetID(WinnotTools.NomObjet.Client);
        int lot = WinnotTools.GetID(WinnotTools.NomObjet.Lot);
        Assert.Equal(client1 + 1, client2);
        Assert.NotEqual(0, lot);
    }

    [Fact]
    public void Perval_MaisonValidPassesAndShortYearFails()
    {
        // The validator is built from the attributes on Maison for the rule set named Perval2008.
        Validator validator = ValidationFactory.CreateValidatorFromAttributes(typeof(Maison), "Perval2008");
        Assert.True(validator.Validate(MaisonPerval("1975")).IsValid);

        ValidationResults invalide = validator.Validate(MaisonPerval("75"));
        Assert.False(invalide.IsValid);
        Assert.Contains(invalide, r => r.Key == "AnneeConstruction" && r.Message == Ralbenex.WinNotaires.Data.Properties.Resource.pervalValError4charMini);
        // The same short year passes the Perval2008Warning rule set, so the four-character rule
        // belongs only to the error set.
        Assert.True(ValidationFactory.CreateValidatorFromAttributes(typeof(Maison), "Perval2008Warning").Validate(MaisonPerval("75")).IsValid);
    }

    [Fact]
    public void Recherche_FindsByTownAndKeepsTheSavedSearch()
    {
        Bien bien = Copropriete("MONTPELLIER");
        // Passes when the save succeeds or when a current user already exists, as on a rerun
        // against the same database.
        Assert.True(new Utilisateur { Initiales = "ADM" }.Save() || Utilisateur.Current != null);
        var controller = new BiensSearchController();
        // Field and comparator are found by their exact French labels; First throws if a label
        // changes.
        SearchField ville = controller.Fields.First(f => f.Libelle == "Adr.: Libellé commune");
        ville.UpdateComparateurs();
        var recherche = new SearchParameters { Libelle = "Montpellier" };
        recherche.Add(ville, ville.LstComparateurs.First(c => c.Libelle == "Commence par"), "MONTP");
        controller.Recherche(recherche);

        Assert.Contains(controller.SearchResultCollection, b => b.Id == bien.Id);
        // The search was stored under its Libelle. A new controller reads it back by that name
        // with its single criterion and value.
        SearchParameters relue = new BiensSearchController().GetSavedSearch("Montpellier");
        Assert.NotNull(relue);
        Assert.Equal("MONTP", relue.Single().Value);
    }

    [Fact]
    public void Redaction_TablesOfLotsCadastreRightsAndTheParty()
    {
        Bien bien = Copropriete("PARIS");
        // The recap table of lots is RTF; \row is the RTF control word ending a table row.
        string lots = RedactionLot.ModeleRCPTableauRecapitulatifLots(bien.Lots);
        Assert.Contains("Appartement", lots);
        Assert.Contains("\\row", lots);
        Assert.Contains("AB", TableauCadastral.Rediger(bien, bien.Cadastres));

        // The tax amounts are supplied, not computed here: 3.8 % of 10 000 is 380, and 2.37 % of
        // 380 is about 9.
        string droits = TableauDroit.Rediger(new[]
        {
            new TaxeDroi { TypTax = (int)TaxeType.TaxeDepartementale, Assiette = 10000, Taux = 3.8m, Taxe = 380 },
            new TaxeDroi { TypTax = (int)TaxeType.FraisAssiette, Assiette = 380, Taux = 2.37m, Taxe = 9 },
        });
        Assert.Contains("Taxe Départementale", droits);
        Assert.Contains("380 €", droits);

        Client client = new Client { Nom = "DURAND", Prenom = "Paul", Adresse1 = "3 rue Haute", CodePostal = "69001", Ville = "LYON", Pays = "FRANCE" };
        Assert.True(client.Save());
        string comparution = Ralbenex.WinNotaires.Data.Client.Redaction.RedactionClient.RedigerComparution(Client.GetClient(client.Num));
        Assert.Contains("value='DURAND'", comparution);
        Assert.Contains("value='3 rue Haute'", comparution);
    }

    [Fact]
    public void QuotePart_EmptyShareAddedLeavesTheShareHeld()
    {
        QuotePart part = new QuotePart("1/2");
        part.Add(new QuotePart(""));
        Assert.Equal("1/2", part.Value);
    }

    [Fact]
    public void Verrou_RefusedToOthersUntilItsLeaseRunsOut()
    {
        const string fiche = "DOSSIER_T1";
        // Taken as ADM, the user the constructor set.
        Assert.True(LockManager.Instance.AcquireLock(fiche));
        // Changing the last connected user makes LockManager act as another user (SEC), who can
        // neither take nor release ADM's lock.
        ParametresIni.WriteWinIniValue("DernierConnecte", "SEC");
        Assert.False(LockManager.Instance.AcquireLock(fiche));
        Assert.False(LockManager.Instance.ReleaseLock(fiche));

        DbLock verrou = DbLock.GetLock(fiche);
        Assert.Equal("ADM", verrou.UtilVerouillant);
        // Moving the lock time back three minutes makes it old enough to count as run out, so SEC
        // can take it over and then release it, which deletes the row.
        verrou.DtVerouillage = verrou.DtVerouillage.AddMinutes(-3);
        Assert.True(verrou.Save());
        Assert.True(LockManager.Instance.AcquireLock(fiche));
        Assert.Equal("SEC", DbLock.GetLock(fiche).UtilVerouillant);
        Assert.True(LockManager.Instance.ReleaseLock(fiche));
        Assert.Null(DbLock.GetLock(fiche));
    }

    [Fact]
    public void Verrou_ManagerDisposedReleasesItsLocksAndLeavesOthersLocking()
    {
        // Disposing the manager at the end of the using block releases what it locked.
        using (DbLockManager verrous = new DbLockManager())
            Assert.True(verrous.Lock("DOSSIER_T2", "ACTE"));
        // The lock is looked up under the two names joined by an underscore; after disposal it is
        // gone.
        Assert.Null(DbLock.GetLock("DOSSIER_T2_ACTE"));
        Assert.True(LockManager.Instance.AcquireLock("DOSSIER_T3"));
        Assert.True(LockManager.Instance.ReleaseLock("DOSSIER_T3"));
    }

    [Fact]
    public void Documents_KeptInTheFileArchiveAndInTheGed()
    {
        // The working copy lives in the temporary folder under the name built for document D 7.
        // The same five arguments identify the archive entry in every later call.
        string fichier = Path.Combine(ParametresBDD.RepertoireTemporaire, WinnotDocumentHelper.GetDocumentName("D", 7));
        File.WriteAllText(fichier, "projet");
        Assert.True(WinnotDocumentHelper.SaveDocumentWinnot("D", 43, 7, 0, ""));
        // The working copy goes once the archived one is checked against it.
        Assert.False(File.Exists(fichier));
        File.WriteAllText(fichier, "projet");
        // The check compares the file with the archived version: the same text passes, changed
        // text fails.
        Assert.True(WinnotDocumentHelper.VerifieVersionFileInZip("D", 43, 7, 0, "", fichier));
        File.WriteAllText(fichier, "projet modifié");
        Assert.False(WinnotDocumentHelper.VerifieVersionFileInZip("D", 43, 7, 0, "", fichier));
        File.Delete(fichier);
        // Extraction writes the archived copy back out and returns its path; its content is the
        // original text.
        Assert.Equal("projet", File.ReadAllText(WinnotDocumentHelper.ExtractDocument("D", 43, 7, 0, "")));
        Assert.True(WinnotDocumentHelper.DeleteDocumentWinnot("D", 43, 7, 0, ""));
        Assert.False(File.Exists(WinnotDocumentHelper.GetDocZipPath("D", 43, 7, 0, "")));

        var ged = new QuavodexGedXTools();
        int dossier = ged.CreateOrGetFolderID("WINNOT", "DOSSIERS", "Dossier 43", "");
        // A second request for the same folder path with a different title returns the same folder
        // id, so the title plays no part in finding it.
        Assert.Equal(dossier, ged.CreateOrGetFolderID("WINNOT", "DOSSIERS", "autre titre", ""));
        File.WriteAllText(fichier, "piece");
        int document = ged.AddDocument(fichier, dossier);
        // The GED database stores the document's path relative to GEDDocumentsPath.
        string chemin = WinnotDB.GedConnection.QueryValues("SELECT DocPath FROM GEDDOCS WHERE DocumentID = " + document)[0][0];
        Assert.True(File.Exists(Path.Combine(ParametresBDD.GEDDocumentsPath, chemin)));
        ged.DeleteDocument(document);
        // Deleting the document removes its links and its stored file.
        Assert.Equal(0m, WinnotDB.GedConnection.ExecuteScalarSQL("SELECT COUNT(*) FROM GEDLINKS WHERE DocID = " + document));
        Assert.False(File.Exists(Path.Combine(ParametresBDD.GEDDocumentsPath, chemin)));
    }

    [Fact]
    public void Transim_ExportedPropertyImportedBack()
    {
        Bien bien = new Bien(TypeBien.Standard) { Genre = "Maison" };
        bien.Adresses.ImportAdresse("5 chemin des Vignes", "", "33000", "BORDEAUX");
        bien.DetailsPerval = new SelecteurDetailBien { TypeBien = ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.MaisonIndividuelle, Maison = MaisonPerval("1975") };
        Assert.True(bien.Save());
        Client vendeur = new Client { Nom = "MARTIN", Qualite = "Madame" }, couple = new Client { Nom = "LEROY", Qualite = "Monsieur et Madame" };
        Assert.True(vendeur.Save() && couple.Save());

        // Two client numbers are passed, joined by ';'.
        string xml = EchangeTransim.ExporterBien(bien.Id, vendeur.Num + ";" + couple.Num, "");
        // The text after the XML declaration starts with the VFPData root element.
        Assert.StartsWith("<VFPData", xml.Substring(xml.IndexOf("?>") + 2).Trim());
        Assert.Contains("<copro>non</copro>", xml);
        string fichier = Path.Combine(ParametresBDD.RepertoireTemporaire, "transim-test.xml");
        // The town is changed in the exported file so the import can be seen to have taken effect.
        File.WriteAllText(fichier, xml.Replace("<Ville>BORDEAUX</Ville>", "<Ville>TALENCE</Ville>"));
        Dossier dossier = new Dossier { Nom = "TRANSIM" };
        Assert.True(dossier.Save());

        // Imported into a saved folder, the file updates the same property: reading it back by its
        // original id shows the new town and the Perval type.
        Assert.True(EchangeTransim.ImporterBien(fichier, 0, dossier.Num, null));
        Bien importe = Bien.GetBien(bien.Id);
        Assert.Equal("TALENCE", importe.Ville);
        Assert.Equal(ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.MaisonIndividuelle, importe.DetailsPerval.TypeBien);
        // The client whose title is "Monsieur et Madame" comes back from the import as married.
        Assert.Equal(SituationMatrimonialeClient.Marie, Client.GetClient(couple.Num).Situation);
        // With folder number 0 the import is refused.
        Assert.False(EchangeTransim.ImporterBien(fichier, 0, 0, null));
    }

    [Fact]
    public void Transim_AgriculturalLandTypeExportedUnderItsCode()
    {
        var agricole = new BienAgricole();
        // The older land-type list holds étang before conversion.
        agricole.TypeTerres.Add(ZalsaRen.WinNotaires.Common.Perval.EnumTypeTerres.etang);
        // As the 4.1 screen does: the land types become its checklist (Etang ticked), the older list is emptied.
        agricole.Maj4_1();
        Bien bien = new Bien(TypeBien.Standard) { Genre = "Terre" };
        bien.Adresses.ImportAdresse("", "", "33000", "BORDEAUX");
        bien.DetailsPerval = new SelecteurDetailBien { TypeBien = ZalsaRen.WinNotaires.Common.Perval.EnumTypeBienPerval.BienAgricole, BienAgricole = agricole };
        Assert.True(bien.Save());

        string xml = EchangeTransim.ExporterBien(bien.Id, "", "");
        Assert.Contains(">étang<", xml);
        // The land type is written under its code, and the unknown value does not appear.
        Assert.DoesNotContain("NONCONNU", xml);
    }

    [Fact]
    public void Licence_PluginStoresWhatTheLicensingModuleHandsIt()
    {
        // The plugin is created by type name; the true argument makes Type.GetType throw if the
        // type cannot be found.
        var plugin = (Ralbenex.Common.SecuNav.Plugins.ISecuNavPlugin)Activator.CreateInstance(
            Type.GetType("ZalsaRen.WinNotaires.Business.SecuNavPlugin, ZalsaRen.WinNotaires.Business", true));
        plugin.EnregistrerChaineLicence("LIC-T", "v1");
        // A second value saved under the same key replaces the first.
        plugin.EnregistrerChaineLicence("LIC-T", "v2");
        Assert.Contains("v2", plugin.ObtenirChainesLicence());
        Assert.DoesNotContain("v1", plugin.ObtenirChainesLicence());

        var credit = new Ralbenex.Common.SecuNav.CreditPostPaye { Id = Guid.NewGuid(), CodeClient = "CLI-T", IdModule = "MOD-T", Consomme = 1, CreditVerif = new byte[] { 1 } };
        plugin.EnregistrerCreditPostPaye(credit);
        foreach (int jour in new[] { 1, 2, 3 })
            plugin.EnregistrerConsommationPostPayee(new Ralbenex.Common.SecuNav.ConsommationPostPayee
                { Id = Guid.NewGuid(), IdCredit = credit.Id, Quantite = 1, DateConsommation = new DateTime(2026, 11, jour, 9, 0, 0), ConsommationVerif = new byte[] { 2 } });
        Assert.Equal(credit.Id, plugin.ObtenirCreditPostPayeParModule("MOD-T", "CLI-T").Id);
        Assert.Equal(3, plugin.CompterNombreDeConsommationsPostPayees(credit.Id));
        // Three uses were recorded on 1, 2 and 3 November at 9:00. From 2 November on, the start
        // day is included, giving days 2 and 3.
        Assert.Equal(new[] { 2, 3 }, plugin.ObtenirConsommationsPostPayeesEntreDates(credit.Id, new DateTime(2026, 11, 2), null, false).Select(c => c.DateConsommation.Day).OrderBy(d => d));
        // The bounds are taken by day: the end day itself is left out.
        Assert.Equal(new[] { 1, 2 }, plugin.ObtenirConsommationsPostPayeesEntreDates(credit.Id, null, new DateTime(2026, 11, 3, 18, 0, 0), false).Select(c => c.DateConsommation.Day).OrderBy(d => d));

        plugin.SupprimerChaineLicence("LIC-T");
        Assert.DoesNotContain("v2", plugin.ObtenirChainesLicence());
        // An unknown module gives no synchronisation date.
        Assert.Null(plugin.ObtenirDateSynchroLicence("CLI-T", "AUCUN"));
    }

    // PARAM has no key: its row is written once, then updated; the rows it held go back afterwards.
    [Fact]
    public void Parametres_SavedChangedSavedAgainAndReadBack()
    {
        // PARAM's rows are copied into PARAM043 so they can be put back in the finally block; any
        // copy left by an earlier run is dropped first.
        WinnotDB.Connection.ExecuteSQL("DROP TABLE IF EXISTS PARAM043");
        Assert.True(WinnotDB.Connection.ExecuteSQL("CREATE TABLE PARAM043 AS SELECT * FROM PARAM"));
        try
        {
            // Emptying the table and resetting the cache makes Current start with no row, so the
            // first Save has to insert it.
            WinnotDB.Connection.ExecuteSQL("DELETE FROM PARAM");
            ParametresEtude.ResetCache();
            ParametresEtude etude = ParametresEtude.Current;
            etude.Crpcen = "75001";
            Assert.True(etude.Save());
            etude.Crpcen = "69002";
            etude.IntituleEtude = "Office LEROY";
            Assert.True(etude.Save());
            ParametresEtude.ResetCache();
            Assert.Equal("69002", ParametresEtude.Current.Crpcen);
            Assert.Equal("Office LEROY", ParametresEtude.Current.IntituleEtude);
            // One row after two saves shows the second save updated the row instead of adding
            // another.
            Assert.Equal(1m, WinnotDB.Connection.ExecuteScalarSQL("SELECT COUNT(*) FROM PARAM"));
        }
        finally
        {
            // The original rows are restored and the cache reset so later tests read the office
            // parameters they had before.
            WinnotDB.Connection.ExecuteSQL("DELETE FROM PARAM");
            WinnotDB.Connection.ExecuteSQL("INSERT INTO PARAM SELECT * FROM PARAM043");
            WinnotDB.Connection.ExecuteSQL("DROP TABLE PARAM043");
            ParametresEtude.ResetCache();
        }
    }

    [Fact]
    public void AutreOperationPublie_SavedWithItsDeedAndRefusedWithoutOne()
    {
        Acte acte = new Acte();
        Assert.True(acte.Save());
        var aop = Ralbenex.WinNotaires.Data.AutresOperationsPublies.AutreOperationPublie.LoadOrCreateFromActNum(acte.Num);
        // No record exists yet for this deed, so the loaded object is new.
        Assert.True(aop.IsNew);
        aop.BaseTaxable = 15000;
        aop.Texte = "Constitution de droit";
        Assert.True(aop.IsDirty);
        Assert.True(aop.Save());
        Assert.False(aop.IsDirty);

        var relue = Ralbenex.WinNotaires.Data.AutresOperationsPublies.AutreOperationPublie.LoadOrCreateFromActNum(acte.Num);
        Assert.False(relue.IsNew);
        Assert.Equal(15000m, relue.BaseTaxable);
        Assert.Equal("Constitution de droit", relue.Texte);
        // Deed number 0 is refused with an ApplicationException.
        Assert.Throws<ApplicationException>(() => Ralbenex.WinNotaires.Data.AutresOperationsPublies.AutreOperationPublie.LoadOrCreateFromActNum(0));
    }
    [Fact]
    public void Servitude_DeedTextNamesTheServientLandItsOwnerAndTheLibraryClause()
    {
        Client proprietaire = new Client { Nom = "MARTIN", Prenom = "Claire", Ville = "ECULLY" };
        Assert.True(proprietaire.Save());
        Acte acte = new Acte { Sufb = "SER" };
        Assert.True(acte.Save());
        // The owner is linked to the deed with role ECVND before drafting.
        Assert.True(new Cliaact { Num = proprietaire.Num, ActeNum = acte.Num, Code = "ECVND" }.Save());
        Bien maison = new Bien(TypeBien.Standard) { Genre = "Une maison" };
        maison.Adresses.ImportAdresse("8 chemin des Prés", "", "69130", "ECULLY");
        maison.Cadastres.Add(new Cadastre(maison) { Section = "BC", Numero = "45", Ares = 6 });
        Assert.True(maison.Save());

        Servitude servitude = Servitude.LoadOrCreateFromActNum(acte.Num);
        servitude.Titre = "Servitude de passage";
        servitude.Montant = 1500;
        Assert.Contains(servitude.Validate(), m => m.Message == "Vous devez ajouter au moins un fonds servant");
        Assert.True(servitude.Save());
        Bien fonds = FondServitude.CreateFondServitude(maison, maison.Cadastres.ToList(), new List<EffetRelatif>(),
            Bien.TypeFondServitude.FondServant, new List<Client> { proprietaire }, servitude.ServactBDD.Numero);
        servitude.ServactBDD.ImmeublesFondsServants.Add(fonds);
        Assert.True(servitude.Save());

        Servitude relue = Servitude.LoadOrCreateFromActNum(acte.Num);
        Assert.Empty(relue.Validate());
        // UpdateRedaction fills Texte from the re-read servitude, its land and its owner.
        relue.UpdateRedaction();
        Assert.Contains("value='Servitude de passage'", relue.Texte);
        Assert.Contains("value='MARTIN'", relue.Texte);
        Assert.Contains("sise à ECULLY (69130)", relue.Texte);
        Assert.Contains("value='BC'", relue.Texte);
        // The condition comes from the clause library of constitution deeds, "++++" while it has none.
        WinnotDB.Connection.ExecuteSQL("DELETE FROM CLAUSE WHERE CL_BIBLE = 'SER'");
        Assert.Equal("++++", relue.GetTexteConditionServitude());
        WinnotDB.Connection.ExecuteSQL("INSERT INTO CLAUSE (CL_BIBLE, CL_NUM, CL_TEXTE) VALUES ('SER', '0300', 'Passage à pied.')");
        Assert.Equal("Passage à pied.", relue.GetTexteConditionServitude());
        // As with other operations, deed number 0 is refused.
        Assert.Throws<ApplicationException>(() => Servitude.LoadOrCreateFromActNum(0));
    }

    [Fact]
    public void Servitude_SecurityContributionIsATenthOfAPercentWithAFloorOf15()
    {
        bool minimum;
        string detail;
        // 0.10 % of 20 000 is 20, above the floor of 15, so the minimum is not applied.
        Assert.Equal(20m, Servitude.CalculerCsiAop(20000, out minimum, out detail));
        Assert.False(minimum);
        // 0.10 % of 12 500 is 12.50; the detail shows it rounded to 13.00, and the floor of 15 is
        // returned with the minimum flag set.
        Assert.Equal(15m, Servitude.CalculerCsiAop(12500, out minimum, out detail));
        Assert.True(minimum);
        // The expected text is formatted with the current culture, matching the method's output
        // under that same culture.
        Assert.Equal($"{12500m:0.00} x 0.10 % = {13m:0.00} €", detail);
        // For a servitude the contribution is 0, even on a large amount.
        Assert.Equal(0m, Servitude.CalculerCsiServitude(999999, out minimum, out detail));
    }

    [Fact]
    public void Servitude_SavedAgainWithoutReadingItsLandsKeepsThem()
    {
        decimal numeroActe = ActeDeServitude("2 rue du Four", "Servitude de vue", new List<Client>());

        // The servitude is reloaded and saved again without its land list being touched.
        Servitude relue = Servitude.LoadOrCreateFromActNum(numeroActe);
        relue.Titre = "Servitude de vue et de jour";
        Assert.True(relue.Save());
        // The land saved by the helper is still the only one.
        Assert.Single(Servitude.LoadOrCreateFromActNum(numeroActe).ServactBDD.ImmeublesFondsServants);
    }

    [Fact]
    public void Servitude_DraftedWhenTheLandOwnerIsNoPartyToTheDeed()
    {
        Client voisin = new Client { Nom = "ROUX", Prenom = "Luc", Ville = "ECULLY" };
        Assert.True(voisin.Save());
        // The neighbour is only the owner of the land and is not linked to the deed as a party.
        decimal numeroActe = ActeDeServitude("4 rue du Four", "Servitude de passage", new List<Client> { voisin });

        Servitude relue = Servitude.LoadOrCreateFromActNum(numeroActe);
        relue.UpdateRedaction();
        Assert.Contains("value='ROUX'", relue.Texte);
    }

    [Fact]
    public void Redaction_FormalityHeadingNamesVolumesAsVolumesAndLotsAsLots()
    {
        Bien copro = Copropriete("NANTES");
        EffetRelatif efr = new EffetRelatif(copro) { Texte = "Vente du 2 mai 1990" };
        foreach (Lot lot in copro.Lots)
        {
            // The same relative-effect record is attached to both lots; drafting works on the
            // objects in memory without saving them.
            lot.IsVolume = true;
            lot.EffetsRelatifs.Add(efr);
        }
        // Lots marked as volumes are named "volumes" in the heading, and lots otherwise.
        Assert.Contains("Concernant les volumes 12 et 31", RedactionEffetRelatif.RedigerEffetRelatif(copro));
        foreach (Lot lot in copro.Lots)
            lot.IsVolume = false;
        Assert.Contains("Concernant les lots 12 et 31", RedactionEffetRelatif.RedigerEffetRelatif(copro));
    }

    [Fact]
    public void Teleactes_FluxAlreadyInItsArchivePlaceStaysThere()
    {
        // The flux file is written straight into the history folder that SauvegardeFlux uses for
        // these numbers.
        string flux = Path.Combine(Tahist.GetHistoryDirectory(43, 9), "retour-ild.xml");
        File.WriteAllText(flux, "<retour/>");
        string relatif = null;
        // Saving a flux that is already in its archive place succeeds and leaves the file and its
        // content as they were.
        Assert.True(Tahist.SauvegardeFlux(flux, 43, 9, 0, "", 0, ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.RetourILD, ref relatif));
        Assert.Equal("<retour/>", File.ReadAllText(flux));
        File.Delete(flux);
    }

    [Fact]
    public void Perval_OlderRecordsConvertWholeAndRaiseNoFalseErrors()
    {
        Maison jardin = MaisonPerval("1975");
        jardin.PresenceJardin = true;
        // The old garden flag is carried over to the 4.1 answer as Oui.
        jardin.Maj4_1();
        Assert.Equal(EnumOni.Oui, jardin.PresenceJardin4_1);

        var agricole = new BienAgricole();
        agricole.TypeTerres.Add(ZalsaRen.WinNotaires.Common.Perval.EnumTypeTerres.etang);
        // The same land type is added twice; after conversion it appears once in the checklist.
        agricole.TypeTerres.Add(ZalsaRen.WinNotaires.Common.Perval.EnumTypeTerres.etang);
        agricole.Maj4_1();
        Assert.Single(agricole.TypeTerresUi, t => t.EnumMember == ZalsaRen.WinNotaires.Common.Perval.EnumTypeTerres4_1.Etang);

        // 2008 has no presence answer for vine land: its area alone is valid.
        var vignes = new BienViticole { SurfaceTerresAVigne = 5000 };
        // Only the vine-land area is filled in; Perval2008 raises no error on it.
        Assert.DoesNotContain(ValidationFactory.CreateValidatorFromAttributes(typeof(BienViticole), "Perval2008").Validate(vignes), r => r.Key == "SurfaceTerresAVigne");

        // Built five years ago: either answer to "less than five years" stands.
        foreach (bool moinsDe5Ans in new[] { true, false })
        {
            // A house built exactly five years ago, by the current year, raises no warning
            // whichever answer is given.
            Maison maison = MaisonPerval((DateTime.Now.Year - 5).ToString());
            maison.MoinsDe5Ans = moinsDe5Ans;
            Assert.DoesNotContain(ValidationFactory.CreateValidatorFromAttributes(typeof(Maison), "Perval2008Warning").Validate(maison), r => r.Key == "MoinsDe5Ans");
        }
    }

    [Fact]
    public void Perval_OlderLessThanFiveYearsAnswerIsCarriedOverAsYes()
    {
        // The old true answer becomes Oui in the 4.1 field.
        Maison maison = MaisonPerval("2024");
        maison.MoinsDe5Ans = true;
        maison.Maj4_1();
        Assert.Equal(EnumOni.Oui, maison.MoinsDe5Ans4_1);
    }

    [Fact]
    public void Facturation_OnlyUncountedAnsweredRequestsAndInitialV4PervalDeposits()
    {
        // Only row 1 has both a document and state 110 with no licence date. Row 2 lacks a
        // document, row 3 has another state, and row 4 has another state and a licence date.
        Assert.True(new Casierjudiciaire { Numero = 1, NumeroDocument = 5, Etat = 110 }.Save());
        Assert.True(new Casierjudiciaire { Numero = 2, NumeroDocument = 0, Etat = 110 }.Save());
        Assert.True(new Casierjudiciaire { Numero = 3, NumeroDocument = 6, Etat = 40 }.Save());
        Assert.True(new Casierjudiciaire { Numero = 4, NumeroDocument = 7, Etat = 170, DateRalbenexLicence = DateTime.Today }.Save());
        // The exact list proves only row 1 is picked out for billing.
        Assert.Equal(new[] { 1m }, CasierjudiciairesCollection.GetCasierjudiciairesAFacturer().Cast<Casierjudiciaire>().Select(c => c.Numero));

        var transmis = ZalsaRen.WinNotaires.Common.Perval.EtatDepotPerval.Transmis;
        Assert.True(new PervalInfo { Numero = 1, Version = "4.2", Etat = transmis }.Save());
        // Deposit 2 follows deposit 1 through NumeroDepotInitial; only the initial v4 deposit in
        // transmitted state is billed, not deposit 2, the version 3.1 one or the one still in
        // preparation.
        Assert.True(new PervalInfo { Numero = 2, NumeroDepotInitial = 1, Version = "4.2", Etat = transmis }.Save());
        Assert.True(new PervalInfo { Numero = 3, Version = "3.1", Etat = transmis }.Save());
        Assert.True(new PervalInfo { Numero = 4, Version = "4.2", Etat = ZalsaRen.WinNotaires.Common.Perval.EtatDepotPerval.EnCoursDePreparation }.Save());
        Assert.Equal(new[] { 1m }, PervalInfoCollection.GetPervalAFacturer().Cast<PervalInfo>().Select(p => p.Numero));
        // The hierarchy from deposit 1 holds the initial deposit and its follow-up.
        Assert.Equal(new[] { 1m, 2m }, PervalInfoCollection.GetHierarchyFromDepotInitial(1).Select(p => p.Numero).OrderBy(n => n));
    }

    // Releases and remote signing sessions.
    [Fact]
    public void Radiat_ChosenSlipIsSavedAndLoadedBack()
    {
        // The slip document is saved first so the release can refer to its number.
        DocaAct bordereau = new DocaAct { DosNum = 48 };
        Assert.True(bordereau.Save());
        // The release number is drawn from the formalities register counter.
        Radiat radiation = new Radiat { Numero = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites), Titre = "RADIATION 48", Bordereau = bordereau };
        Assert.True(radiation.Save());
        // The ?. turns a missing slip into a null that fails the comparison instead of throwing.
        Assert.Equal(bordereau.Num, Radiat.GetRadiat(radiation.Numero).Bordereau?.Num);
    }

    [Fact]
    public void SeanceAd_UncheckedEnvironmentIsNeitherListedNorCounted()
    {
        // The table exists only for this test and is dropped in the finally block.
        Assert.True(WinnotDB.Connection.ExecuteSQL("CREATE TABLE SEANCESAD (seanceId VARCHAR(40), dt_maj VARCHAR(30), etat DECIMAL(4,0), crpcenNI VARCHAR(10), officeNI VARCHAR(10), " +
            "objet VARCHAR(80), dt_init VARCHAR(30), dt_cloture VARCHAR(30), dt_purge VARCHAR(30), dt_demarra VARCHAR(30), env DECIMAL(2,0))"));
        try
        {
            var etat = ZalsaRen.WinNotaires.Common.AaseMicen.EtatAaseDistance.AttenteExecutantPouvoirParapheur;
            // Two sessions in the same state, one in the v4 production environment and one in v4
            // test; the enum values are written as integers.
            foreach (var (id, env) in new[] { ("S-PROD", Ralbenex.WinNotaires.AAE.Enumerations.EnvironnementType.V4Production), ("S-TEST", Ralbenex.WinNotaires.AAE.Enumerations.EnvironnementType.V4Test) })
                Assert.True(WinnotDB.Connection.ExecuteSQL("INSERT INTO SEANCESAD (seanceId, etat, env) VALUES ('" + id + "', " + (int)etat + ", " + (int)env + ")"));
            var filtres = new ZalsaRen.WinNotaires.Business.Suivi.FiltreSuivi { AaseProdV4 = true, AaseTestV4 = false };
            // With only production selected, the test-environment session is left out of both the
            // list and the count.
            Assert.Equal(new[] { "S-PROD" }, SeanceAdCollection.SuiviFromEtat(etat, filtres).Select(s => s.AADSeanceId));
            Assert.Equal(1, SeanceAdCollection.CountSuiviFromEtat(etat, filtres));
        }
        finally { WinnotDB.Connection.ExecuteSQL("DROP TABLE SEANCESAD"); }
    }
}

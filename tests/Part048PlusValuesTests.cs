/*
 * Exercises several teleactes areas. These are the criminal-record request's XML flux and its
 * validation, the deed parser that turns the bookmarks of a WordprocessingML deed into merge
 * fields, and the CJN town and country lists loaded from JSON, stored as XML in the data directory
 * and searched. They also cover the mapping of office clients and properties to filing objects and
 * back, and the 2048-IMM capital-gains computation. Several classes point the static
 * ParametresIni.WinIni at an ini written in a temp folder, whose repertoiredossiers decides where
 * the lists are stored, and put the previous value back in Dispose. Lists must be written with
 * ListToXml before they can be searched.
 */
using System;
using Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire;
using Ralbenex.WinNotaires.Teleactes.Common.CasierJudiciaire;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using System.Linq;
using Xunit;

/// <summary>
/// Part 048, the half of the civil-status, criminal-record, capital-gains and WinNot-exchange files.
/// </summary>
public class Part048PlusValuesTests
{
    /// <summary>
    /// Builds a complete request for a person born in France. The birth date comes in as separate
    /// day, month and year strings so tests can pass out-of-range or future values.
    /// </summary>
    private static DemandeCasierJudiciaire Demande(string jour, string mois, string annee)
    {
        var d = new DemandeCasierJudiciaire();
        d.RefDemandeLigne1 = "1";
        d.Titre = "CJN DUPONT";
        d.Service = "B2";
        d.MotifDemande = "ASPRO";
        d.Nom = "DUPONT";
        d.Prenoms = "Jean Paul";
        d.DateNaissanceJour = jour;
        d.DateNaissanceMois = mois;
        d.DateNaissanceAnnee = annee;
        // 250 is the three-digit code that the country list below also gives FRANCE; the
        // foreign-birth test changes only this code and the country label.
        d.CodeISOPaysNaissance = "250";
        d.PaysNaissance = "FRANCE";
        d.LibelleVille = "PARIS";
        d.LibelleVilleEtrangere = "PARIS";
        d.CodeDeptCommuneNaissance = "75";
        d.CodeCommuneNaissance = "056";
        d.Sexe = typeCjnSexe.M;
        d.Crpcen = "012345";
        d.DateDemande = new DateTime(2024, 5, 2, 10, 0, 0);
        d.DemandeurIdSacre = "0123450001";
        d.DemandeurNom = "NOTAIRE";
        d.DemandeurPrenom = "Jean";
        return d;
    }

    [Fact]
    public void CriminalRecordRequestIsWrittenAsItsCjnFluxAndValidated()
    {
        DemandeCasierJudiciaire demande = Demande("12", "03", "1970");
        // GetUnsignedFlux returns the request as an XML string; the checks look for the namespaced
        // cjn root and for the commune code exactly as given.
        string flux = DemandeCasierJudiciaireSend.GetUnsignedFlux(demande);
        Assert.Contains("<cjn:Cjn-Demande xmlns:cjn=\"http://cjn.real.not/2015/XMLSchema\">", flux);
        Assert.Contains("<CodeCommuneNaissance>056</CodeCommuneNaissance>", flux);
        string erreurs;
        // erreurs is passed as the assertion message, so a refusal shows its reasons.
        Assert.True(DemandeCasierJudiciaire.IsDemandeValide(demande, out erreurs), erreurs);
    }

    [Fact]
    public void BirthDateNotBeforeTodayOrImpossibleDayIsRefused()
    {
        string erreurs;
        // A birth year one ahead of the current one is after today whatever the day and month.
        // erreurs is replaced by each call, so each Contains checks only that call's messages.
        Assert.False(DemandeCasierJudiciaire.IsDemandeValide(Demande("12", "03", (DateTime.Today.Year + 1).ToString()), out erreurs));
        Assert.Contains("antérieure à la date du jour", erreurs);
        // Day 32 is refused even though the month and year are valid.
        Assert.False(DemandeCasierJudiciaire.IsDemandeValide(Demande("32", "03", "1970"), out erreurs));
        Assert.Contains("entre 1 et 31", erreurs);
    }

    [Fact]
    public void ForeignBirthWritesTheForeignTownAndFirstNamesInsteadOfTheInseeCodes()
    {
        DemandeCasierJudiciaire demande = Demande("12", "03", "1970");
        // CodeCommuneNaissance keeps its value here, yet the flux must leave it out, so the birth
        // country alone switches to the foreign layout.
        demande.CodeISOPaysNaissance = "056";
        demande.PaysNaissance = "BELGIQUE";
        demande.LibelleVilleEtrangere = "BRUXELLES";
        string flux = DemandeCasierJudiciaireSend.GetUnsignedFlux(demande);
        // In the foreign layout the given names go under PrenomsEtranger and the town under
        // LibelleVilleEtrangere.
        Assert.Contains("<PrenomsEtranger>Jean Paul</PrenomsEtranger>", flux);
        Assert.Contains("<LibelleVilleEtrangere>BRUXELLES</LibelleVilleEtrangere>", flux);
        Assert.DoesNotContain("CodeCommuneNaissance", flux);
        string erreurs;
        Assert.True(DemandeCasierJudiciaire.IsDemandeValide(demande, out erreurs), erreurs);
    }
}

/// <summary>
/// The deed parser (WinnotExchange.XmlActeParser) reading the merge-field bookmarks of a deed saved as Word 2003 XML.
/// </summary>
public class Part048PlusValuesDeedBookmarksTests
{
    /// <summary>
    /// Wraps a fragment in an acte element of the deed namespace and in a paragraph, the shape of a
    /// saved deed's content.
    /// </summary>
    private static Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange.XmlActeParser Parse(string body)
    {
        return ParseBody("<ns0:acte xmlns:ns0=\"http://schemas.quavodex.fr/acte-vente-simple\"><w:p>" + body + "</w:p></ns0:acte>");
    }

    /// <summary>
    /// Writes the body into a temporary WordprocessingML document that declares the w and aml
    /// prefixes the fragments use, then parses it with a new parser. The finally block deletes the
    /// file even when parsing throws.
    /// </summary>
    private static Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange.XmlActeParser ParseBody(string body)
    {
        string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "p048b-" + Guid.NewGuid().ToString("N") + ".xml");
        System.IO.File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
            + "<w:wordDocument xmlns:w=\"http://schemas.microsoft.com/office/word/2003/wordml\" xmlns:aml=\"http://schemas.microsoft.com/aml/2001/core\">"
            + "<w:body>" + body + "</w:body></w:wordDocument>");
        try { return new Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange.XmlActeParser().ParseFile(file); }
        finally { System.IO.File.Delete(file); }
    }

    /// <summary>
    /// Returns one bookmark: a start annotation carrying the name, a run holding the text, and an
    /// end annotation. The start and end are paired by sharing the same id.
    /// </summary>
    private static string Signet(string id, string name, string text)
    {
        return "<aml:annotation aml:id=\"" + id + "\" w:type=\"Word.Bookmark.Start\" w:name=\"" + name + "\"/><w:r><w:t>" + text
            + "</w:t></w:r><aml:annotation aml:id=\"" + id + "\" w:type=\"Word.Bookmark.End\"/>";
    }

    [Fact]
    public void MergeFieldBookmarkOfADeedIsExtractedWithItsText()
    {
        // The name is split on ç into table, field, three indexes and a role, so RMTCLI, CLI_NOM,
        // 1, 2, 3 and VENDEUR fill CodeTable, FieldName, the indexes and Role.
        var parser = Parse("<w:r><w:t>VENDEUR : </w:t></w:r>" + Signet("1", "RMTCLIçCLI_NOMç1ç2ç3çVENDEUR", "DUPONT"));
        var signet = Assert.Single(parser.BkmExtracted);
        Assert.Equal("RMTCLI", signet.CodeTable);
        Assert.Equal("CLI_NOM", signet.FieldName);
        Assert.Equal("2", signet.Index2);
        Assert.Equal("VENDEUR", signet.Role);
        // Only the bookmarked run ends up in the bookmark's text, as a par element; the plain text
        // before the bookmark stays out of it.
        Assert.Contains(">DUPONT</par>", signet.Texte);
        Assert.DoesNotContain("VENDEUR : ", signet.Texte);
        // The parser's whole output opens with the texte-acte and presentation wrappers.
        Assert.StartsWith("<texte-acte><presentation>", parser.Xml);
    }

    [Fact]
    public void LessThanAndAmpersandInTheDeedTextAreEscapedOnce()
    {
        // Reading the XML turns the entities back into < and &, so the output must escape them
        // exactly once again; a double escape would show up as &amp;lt;.
        var parser = Parse("<w:r><w:t>prix &lt; 100 &amp; frais</w:t></w:r>");
        Assert.Contains("prix &lt; 100 &amp; frais", parser.Xml);
    }

    [Fact]
    public void DeedWhoseFirstElementIsAChapterIsParsedToItsEnd()
    {
        // With a chapter as the first element of the body, the output must both open and close
        // with chapitre, so parsing goes on to the end of the chapter.
        string xml = ParseBody("<ns0:chapitre xmlns:ns0=\"http://schemas.quavodex.fr/acte-vente-simple\"><w:p><w:r><w:t>VENTE</w:t></w:r></w:p></ns0:chapitre>").Xml;
        Assert.StartsWith("<chapitre>", xml);
        Assert.EndsWith("</chapitre>", xml);
    }

    [Fact]
    public void OnlyMergeFieldsAreKeptAndModNumOnlyForItsThreeIndexes()
    {
        // Four bookmarks with ids 1 to 4: a field of an unknown table XYZ, two MOD_NUM fields with
        // indexes 1234 and 4970, and an AUTDOS field.
        var parser = Parse(Signet("1", "XYZçCHAMPç1", "a") + Signet("2", "MODACTçMOD_NUMç1234", "b")
            + Signet("3", "MODACTçMOD_NUMç4970", "c") + Signet("4", "AUTDOSçDOS_NOMç1", "d"));
        // Only ids 3 and 4 are extracted, in document order. The XYZ bookmark is dropped, and of
        // the two MOD_NUM bookmarks only the one with index 4970 is kept.
        Assert.Equal(new[] { "3", "4" }, parser.BkmExtracted.ConvertAll(s => s.BookMarkID).ToArray());
    }
}

/// <summary>
/// The CJN reference lists (towns and countries of birth) read from the referential's JSON and searched.
/// </summary>
public class Part048PlusValuesReferentielCasierTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test and disposes it afterwards, so the ini path
    /// captured here is put back after every test.
    /// </summary>
    private readonly string _ini = Ralbenex.WinNotaires.Data.ParametresIni.WinIni;

    public void Dispose() => Ralbenex.WinNotaires.Data.ParametresIni.WinIni = _ini;

    [Fact]
    public void TownsAndCountriesAreKeptAsXmlListsAndFoundWithoutAccentsOrCase()
    {
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "p048b-cjn-" + Guid.NewGuid().ToString("N"));
        System.IO.Directory.CreateDirectory(dir);
        // repertoiredossiers points at the temp folder itself, which is where ListToXml writes the
        // lists and where the searches read them.
        System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nrepertoiredossiers=" + dir + "\r\n");
        Ralbenex.WinNotaires.Data.ParametresIni.WinIni = System.IO.Path.Combine(dir, "Winnot.ini");
        string communes = System.IO.Path.Combine(dir, "c.json"), pays = System.IO.Path.Combine(dir, "p.json");
        // Three towns: one with an accented name, and two with an article in parentheses, one of
        // them ending in an apostrophe.
        System.IO.File.WriteAllText(communes, "[{\"rcCodeReg\":\"24\",\"rcCodeDep\":\"45\",\"rcCodeCom\":\"234\",\"rcNom\":\"ORLÉANS\"},"
            + "{\"rcCodeReg\":\"52\",\"rcCodeDep\":\"72\",\"rcCodeCom\":\"181\",\"rcArticle\":\"(LE)\",\"rcNom\":\"MANS\"},"
            + "{\"rcCodeReg\":\"84\",\"rcCodeDep\":\"84\",\"rcCodeCom\":\"054\",\"rcArticle\":\"(L')\",\"rcNom\":\"ISLE-SUR-LA-SORGUE\"}]");
        System.IO.File.WriteAllText(pays, "[{\"rpCode\":\"99404\",\"rpLibCOG\":\"ÉTATS-UNIS\",\"rpCodeNum3\":\"840\"},{\"rpCode\":\"99100\",\"rpLibCOG\":\"FRANCE\",\"rpCodeNum3\":\"250\"}]");

        // ListToXml returns true once the list is written, and every search below depends on that
        // stored list.
        Assert.True(CollectionCommuneCasier.ListToXml(CollectionCommuneCasier.LoadFromJSonFile(communes)));
        Assert.True(CollectionPaysCasier.ListToXml(CollectionPaysCasier.LoadFromJSonFile(pays)));

        // orle finds ORLÉANS, so the search ignores both accents and case.
        var orleans = Assert.Single(CollectionCommuneCasier.GetCommuneSearched("orle"));
        // The department and commune codes concatenate: 45 + 234 gives 45234.
        Assert.Equal("45234", orleans.rcCodeDep + orleans.rcCodeCom);
        // ArticleAndNom drops the parentheses and joins the article to the name with a hyphen,
        // giving LE-MANS. After an apostrophe there is no hyphen, giving L'ISLE-SUR-LA-SORGUE. The
        // searches le-m and l'isle match these joined forms.
        Assert.Equal("LE-MANS", Assert.Single(CollectionCommuneCasier.GetCommuneSearched("le-m")).ArticleAndNom);
        Assert.Equal("L'ISLE-SUR-LA-SORGUE", Assert.Single(CollectionCommuneCasier.GetCommuneSearched("l'isle")).ArticleAndNom);
        // mans finds nothing, so the bare name behind an article is not matched on its own.
        Assert.Empty(CollectionCommuneCasier.GetCommuneSearched("mans"));
        // etats reaches ÉTATS-UNIS regardless of accent and case, and the found entry's rpCodeNum3
        // is 840.
        Assert.Equal("840", Assert.Single(CollectionPaysCasier.GetPaysFromLibelle("etats")).rpCodeNum3);
    }

    [Fact]
    public void ListsAreNotReportedSavedToAMissingDataDirectoryAndNoCountryIsFoundThere()
    {
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "p048f-cjn-" + Guid.NewGuid().ToString("N"));
        System.IO.Directory.CreateDirectory(dir);
        // repertoiredossiers points at a subfolder that is never created.
        System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nrepertoiredossiers=" + System.IO.Path.Combine(dir, "absent") + "\r\n");
        Ralbenex.WinNotaires.Data.ParametresIni.WinIni = System.IO.Path.Combine(dir, "Winnot.ini");

        // Writing either list into the missing folder must return false rather than throw.
        Assert.False(CollectionCommuneCasier.ListToXml(new System.Collections.Generic.List<CommuneCasier> { new CommuneCasier { rcCodeDep = "45", rcCodeCom = "234", rcNom = "ORLÉANS" } }));
        Assert.False(CollectionPaysCasier.ListToXml(new System.Collections.Generic.List<PaysCasier> { new PaysCasier { rpCode = "99100", rpLibCOG = "FRANCE", rpCodeNum3 = "250" } }));
        // With no country list in this data folder, the lookup returns null rather than an empty
        // list.
        Assert.Null(CollectionPaysCasier.GetPaysFromLibelle("FRANCE"));
    }

    [Fact]
    public void BirthTownWrittenWithAccentsAndLowercaseIsFoundAmongSeveralTownsOfItsDepartment()
    {
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "p048e-cjn-" + Guid.NewGuid().ToString("N"));
        System.IO.Directory.CreateDirectory(dir);
        System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nrepertoiredossiers=" + dir + "\r\n");
        Ralbenex.WinNotaires.Data.ParametresIni.WinIni = System.IO.Path.Combine(dir, "Winnot.ini");
        string communes = System.IO.Path.Combine(dir, "c.json");
        // Two towns of department 42 both begin with SAINT-ÉTIENNE, and Paris appears both as the
        // plain town and as its 8th arrondissement.
        System.IO.File.WriteAllText(communes, "[{\"rcCodeDep\":\"42\",\"rcCodeCom\":\"218\",\"rcNom\":\"SAINT-ÉTIENNE\"},"
            + "{\"rcCodeDep\":\"42\",\"rcCodeCom\":\"225\",\"rcNom\":\"SAINT-ÉTIENNE-LE-MOLARD\"},"
            + "{\"rcCodeDep\":\"75\",\"rcCodeCom\":\"056\",\"rcNom\":\"PARIS\"},"
            + "{\"rcCodeDep\":\"75\",\"rcCodeCom\":\"108\",\"rcNom\":\"PARIS 8E ARRONDISSEMENT\"}]");
        Assert.True(CollectionCommuneCasier.ListToXml(CollectionCommuneCasier.LoadFromJSonFile(communes)));

        // FromCpostToCasJud takes a postal code and a town name written in any case or accent.
        // 42000 with Saint-Étienne must give only 218, not the longer SAINT-ÉTIENNE-LE-MOLARD.
        Assert.Equal("218", Assert.Single(CollectionCommuneCasier.FromCpostToCasJud("42000", "Saint-Étienne")).rcCodeCom);
        // For 75008 with Paris, the expected row is 108, the 8th arrondissement, not 056, the
        // plain PARIS row.
        Assert.Equal("108", Assert.Single(CollectionCommuneCasier.FromCpostToCasJud("75008", "Paris")).rcCodeCom);
        // The static list is cleared so later tests do not reuse this data; this line is not
        // reached if an assertion above fails.
        CollectionCommuneCasier.ListCommunesCasier = null;
    }
}

/// <summary>
/// The WinNot exchange (WinnotExchange.WinnotDataImporter/Exporter) on the office database of part 043 (MariaDB, schema
/// loaded by CI): a client and a property turned into the filing's person and building, changed, and written back.
/// </summary>
public class Part048PlusValuesWinnotExchangeTests : IDisposable
{
    private readonly string _ini = Ralbenex.WinNotaires.Data.ParametresIni.WinIni;
    /// <summary>
    /// Read at construction, null when the key or the value is absent, so that Dispose can restore
    /// the value or remove it.
    /// </summary>
    private readonly object _client = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\RALBENEX\WinNot")?.GetValue("WinnotClient");

    // The ini and the registry's WinnotClient go back as they were.
    public void Dispose()
    {
        Ralbenex.WinNotaires.Data.ParametresIni.WinIni = _ini;
        using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            if (_client == null) key.DeleteValue("WinnotClient", false); else key.SetValue("WinnotClient", _client);
    }

    /// <summary>
    /// Points the application at the office database. The ini, in a fixed temp folder, holds the
    /// ODBC string taken from an environment variable (or a local default), the data folder and the
    /// last connected user ADM. The registry's WinnotClient value names that same folder.
    /// </summary>
    private static void OfficeDatabase()
    {
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "winnot048b-tests");
        System.IO.Directory.CreateDirectory(dir);
        System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql="
            + (Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;")
            + "\r\nrepertoiredossiers=" + dir + "\r\nDernierConnecte=ADM\r\n");
        using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            key.SetValue("WinnotClient", dir);
        Ralbenex.WinNotaires.Data.ParametresIni.WinIni = System.IO.Path.Combine(dir, "Winnot.ini");
    }

    [Fact]
    public void ReferencesOfAPropertySpreadOverTwoVolumesAreAllKeptWhenWrittenBack()
    {
        OfficeDatabase();
        // A plot with two cadastre references, saved so it gets an Id in the database.
        var bien = new ZalsaRen.WinNotaires.Business.Bien(ZalsaRen.WinNotaires.Common.TypeBien.BienClassique) { Genre = "Terrain" };
        bien.Cadastres.Add(new ZalsaRen.WinNotaires.Business.Cadastre(bien) { Section = "ZB", Numero = "1" });
        bien.Cadastres.Add(new ZalsaRen.WinNotaires.Business.Cadastre(bien) { Section = "ZB", Numero = "2" });
        Assert.True(bien.Save());
        try
        {
            // The import gives a single building whose first volume holds both references; the
            // second reference is then moved into a new volume.
            var immeuble = Assert.Single(WinnotDataImporter.BienToImmeubles(bien, WinnotDataImporter.ImportType.Depot));
            var volume = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VolumeTeleactesType();
            volume.CadastreCollection.Add(immeuble.VolumeCollection[0].CadastreCollection[1]);
            immeuble.VolumeCollection[0].CadastreCollection.RemoveAt(1);
            immeuble.VolumeCollection.Add(volume);
            // Writing back must keep the references of every volume, so reading the property again
            // still gives both, compared after sorting.
            Assert.True(WinnotDataExporter.SaveBienToWinnot(immeuble));
            Assert.Equal(new[] { "ZB 1", "ZB 2" }, ZalsaRen.WinNotaires.Business.Bien.GetBien(bien.Id).Cadastres.Select(c => c.Section + " " + c.Numero).OrderBy(c => c).ToArray());
        }
        finally
        {
            // The null-conditional skips Delete when GetBien finds nothing.
            ZalsaRen.WinNotaires.Business.Bien.GetBien(bien.Id)?.Delete();
        }
    }

    [Fact]
    public void ClientAndPropertyAreMappedToTheFilingAndTheChangesWrittenBack()
    {
        OfficeDatabase();
        var client = new ZalsaRen.WinNotaires.Business.Client { Qualite = "Madame", Nom = "MARTIN", Prenom = "Anne", Prenoms2 = "Marie", PaysNaissance = "FRANCE" };
        Assert.True(client.Save());
        var bien = new ZalsaRen.WinNotaires.Business.Bien(ZalsaRen.WinNotaires.Common.TypeBien.BienClassique) { Genre = "Terrain" };
        bien.Cadastres.Add(new ZalsaRen.WinNotaires.Business.Cadastre(bien) { Section = "ZA", Numero = "7" });
        bien.Cadastres.Add(new ZalsaRen.WinNotaires.Business.Cadastre(bien) { Section = "ZA", Numero = "8" });
        Assert.True(bien.Save());
        try
        {
            // The imported person takes the client number as Identifiant and joins the first given
            // name and the further ones with a comma and a space.
            var personne = WinnotDataImporter.Client2PersonnePhysique(client);
            Assert.Equal(client.Num.ToString(), personne.Identifiant);
            Assert.Equal("MARTIN", personne.Etat_civil.Nom);
            Assert.Equal("Anne, Marie", personne.Etat_civil.Prenoms);
            var immeuble = Assert.Single(WinnotDataImporter.BienToImmeubles(bien, WinnotDataImporter.ImportType.Depot));
            Assert.Equal(new[] { "ZA 7", "ZA 8" }, immeuble.VolumeCollection.SelectMany(v => v.CadastreCollection).Select(c => c.Section + " " + c.Numero).ToArray());

            // Changes are made on the filing side: a third given name is added, a description is
            // set, and the first reference is removed.
            personne.Etat_civil.Prenoms = "Anne, Marie, Claire";
            immeuble.Description = "Terrain à bâtir";
            immeuble.VolumeCollection[0].CadastreCollection.RemoveAt(0);
            Assert.True(WinnotDataExporter.SaveClientPersonnePhysiqueToWinnot(personne));
            Assert.True(WinnotDataExporter.SaveBienToWinnot(immeuble));
            // On writing back, the first given name stays in Prenom and the rest become Prenoms2;
            // the description becomes the property's Genre and the removed reference is gone.
            Assert.Equal("Marie, Claire", ZalsaRen.WinNotaires.Business.Client.GetClient(client.Num).Prenoms2);
            var relu = ZalsaRen.WinNotaires.Business.Bien.GetBien(bien.Id);
            Assert.Equal("Terrain à bâtir", relu.Genre);
            Assert.Equal("ZA 8", Assert.Single(relu.Cadastres.Select(c => c.Section + " " + c.Numero)));

            // Only persons and buildings that come from the office's records are written back.
            personne.IsClientPersonnePhysiqueDeWinNot = false;
            // With the flag cleared, each save must return false.
            Assert.False(WinnotDataExporter.SaveClientPersonnePhysiqueToWinnot(personne));
            immeuble.IsBienDeWinNot = false;
            Assert.False(WinnotDataExporter.SaveBienToWinnot(immeuble));
        }
        finally
        {
            ZalsaRen.WinNotaires.Business.Bien.GetBien(bien.Id)?.Delete();
            client.Delete();
        }
    }

    [Fact]
    public void CompanyWhoseRegistrationHoldsItsSiretIsFiledWithItsSiren()
    {
        var client = new ZalsaRen.WinNotaires.Business.Client { Qualite = "SCI", Nom = "MARTIN", Prenom = "", NationaliteOuNumeroSIREN = "123 456 789 00012" };
        // Spaces are stripped and only the first nine digits are kept, so 123 456 789 00012
        // becomes 123456789. This test does not touch the database.
        Assert.Equal("123456789", WinnotDataImporter.Client2PersonneMorale(client, "1").Immatriculation);
    }
}

/// <summary>
/// Part 048: the capital-gains form 2048-IMM computed through PlusValuesImmo and its PlusValueNette engine (which reads the
/// office settings: the office database of the tests).
/// </summary>
[Collection("WinnotDatabase")]
public class Part048PlusValuesCalculTests : IClassFixture<Part048Database>
{
    public Part048PlusValuesCalculTests(Part048Database db) { }

    /// <summary>
    /// Fills a 2009, 2048-IMM declaration with both prices and one detail row. The holding years go
    /// into both the income-tax and the social-levy parts, and that row is returned.
    /// </summary>
    private static Ralbenex.WinNotaires.Teleactes.Common.Pvi.PlusValueFraction Calculer(decimal prixVente, decimal prixAcquisition, string annees)
    {
        var pvi = new Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo();
        pvi.VersionCH = ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet.Version2009;
        pvi.VersionSchemaImm2048_Saved = Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo.SchemaVersionsPVI.Loi201603a;
        pvi.Cerfa2048_IMM_SD = true;
        pvi.PrixDeVente = prixVente;
        pvi.PrixAcquisition = prixAcquisition;
        pvi.Formulaire2048.PlusValueDetail.AddNew();
        pvi.Formulaire2048.PlusValueDetail[0].NetteImposable.NombreAnneeDetention = annees;
        pvi.Formulaire2048.PlusValueDetail[0].NetteImposablePS.NombreAnneeDetention = annees;
        // Constructing PlusValueNette writes its results into the form of pvi; the engine instance
        // itself is not kept.
        new Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValueNette(pvi);
        var f = pvi.Formulaire2048.PlusValueDetail[0];
        return f;
    }

    [Fact]
    public void SalePriceOfTheDeedGivesTheGrossGainOfTheFirstRow()
    {
        // 200000 minus 100000 gives a gross gain of 100000, and the acquisition price shows as
        // ValeurVenale.
        var f = Calculer(200000m, 100000m, "0");
        Assert.Equal("200000", f.Brute.PrixCession);
        Assert.Equal("100000", f.Brute.ValeurVenale);
        Assert.Equal("100000", f.Brute.Brute);
    }

    // The row counts the years held beyond the 5th. 2048-IMM since 2014: the income-tax base loses 6 % a year from the 6th
    // year (exempt after 22 years), the social-levy base 1.65 % a year from the 6th, then 9 % a year from the 23rd (exempt
    // after 30): 15 years held give 60 % and 16.5 %, 27 years 100 % and 73 %.
    [Theory]
    [InlineData("10", "40000", "83500")]
    [InlineData("22", "0", "27000")]
    [InlineData("30", "0", "0")]
    public void HoldingYearsAbateTheIncomeTaxAndTheSocialLevyBases(string annees, string netIR, string netPS)
    {
        // 10 means 15 years held: 100000 × (1 − 60 %) = 40000 for income tax and 100000 × (1 −
        // 16.5 %) = 83500 for the social levy. 22 means 27 years held: 0 and 100000 × (1 − 73 %) =
        // 27000. 30 means 35 years held: both bases are exempt, giving 0 and 0.
        var f = Calculer(200000m, 100000m, annees);
        Assert.Equal("100000", f.Brute.Brute);
        Assert.Equal(netIR, f.NetteImposable.NetImposable);
        Assert.Equal(netPS, f.NetteImposablePS.NetImposable);
    }

    // Switching the form from 2048-IMM to 2048-TAB rebuilds the display tables: the non-resident company set is emptied, its
    // child rows (which hang on its mother rows through the tables' relation) first.
    [Fact]
    public void SwitchingTheFormRebuildsTheNonResidentTablesThatHoldChildRows()
    {
        var pvi = new Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo();
        pvi.VersionCH = ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet.Version2009;
        pvi.VersionSchemaImm2048_Saved = Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo.SchemaVersionsPVI.Loi201603a;
        pvi.Cerfa2048_IMM_SD = true;
        // Building the display tables fills the non-resident mother table, which the child row
        // below refers to.
        var tables = new Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValueImmoToDataSetPvi(pvi);
        System.Data.DataTable mere = tables.DataSourceNonResidente.Tables["tableMere"], fille = tables.DataSourceNonResidente.Tables["tableFille"];
        // Every value of the new child row is a NewRow default except the first two, which take
        // IdMere of the first mother row so the relation accepts the row; this needs at least one
        // mother row.
        fille.Rows.Add(fille.NewRow().ItemArray.Select((v, i) => i < 2 ? mere.Rows[0]["IdMere"] : v).ToArray());
        // Setting the TAB flag rebuilds the tables: the child rows are removed and the mother rows
        // stay.
        pvi.Cerfa2048_TAB_SD = true;
        Assert.Empty(fille.Rows);
        Assert.NotEmpty(mere.Rows);
    }

    // A declaration of spring 2012 takes the February 2012 rates (allowance over 30 years, social levy 3.4), the July set
    // (social levy 5.4) only from July 2012.
    [Fact]
    public void ADeclarationOfMarch2012TakesTheFebruary2012RatesAndOneOfJulyTheJulyRates()
    {
        var pvi = new Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo();
        // Only the declaration date picks the constants: a date in March gives
        // Constantes2012_Fevrier, and a date in July gives Constantes2012_Juillet.
        pvi.Formulaire2048.Liquidation.DateDeclaration = new DateTime(2012, 3, 15);
        Assert.IsType<Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Constantes2012_Fevrier>(pvi.Constantes2048);
        pvi.Formulaire2048.Liquidation.DateDeclaration = new DateTime(2012, 7, 15);
        Assert.IsType<Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Constantes2012_Juillet>(pvi.Constantes2048);
    }

    // Line 50 of a seller established in a non-cooperative state (ETNC), outside the EU, takes the non-EU article (*2).
    [Fact]
    public void Line50OfASellerEstablishedInANonCooperativeStateTakesTheNonEuArticle()
    {
        var ligne = new Ralbenex.WinNotaires.Teleactes.Common.Pvi.FondementTaxation2009
            { BaseTaxation = Ralbenex.WinNotaires.Teleactes.Common.Pvi.FondementTaxation2009.FondementTaxationBase2009.Ligne50 };
        // Only the first flag is set; the default article must come out with *2 as its fifth
        // level.
        Ralbenex.WinNotaires.Teleactes.Business.PlusValues.FondementTaxationUtils.SetDefaultArticleCGI(ligne,
            new Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo(), true, false, false, false);
        Assert.Equal("*2", ligne.ArticleCGI.Niveau5);
    }

    // Lines 50, 100 IMM, 51 and 101 IMM of a French seller whose global exemption (lines 45 and 95) is left empty: no
    // exemption, so the standard article 150 U.
    [Fact]
    public void LinesOfAFrenchSellerWhoseGlobalExemptionIsLeftEmptyTakeTheStandardArticle()
    {
        foreach (var b in new[] { Ralbenex.WinNotaires.Teleactes.Common.Pvi.FondementTaxation2009.FondementTaxationBase2009.Ligne50,
            Ralbenex.WinNotaires.Teleactes.Common.Pvi.FondementTaxation2009.FondementTaxationBase2009.Ligne100IMM,
            Ralbenex.WinNotaires.Teleactes.Common.Pvi.FondementTaxation2009.FondementTaxationBase2009.Ligne51,
            Ralbenex.WinNotaires.Teleactes.Common.Pvi.FondementTaxation2009.FondementTaxationBase2009.Ligne101IMM })
        {
            var ligne = new Ralbenex.WinNotaires.Teleactes.Common.Pvi.FondementTaxation2009 { BaseTaxation = b };
            // Only the last flag is set. For each of the four lines, Numero followed by the first
            // two levels must read 150 U.
            Ralbenex.WinNotaires.Teleactes.Business.PlusValues.FondementTaxationUtils.SetDefaultArticleCGI(ligne,
                new Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo(), false, false, false, true);
            Assert.Equal("150 U", ligne.ArticleCGI.Numero + " " + ligne.ArticleCGI.Niveau1 + ligne.ArticleCGI.Niveau2);
        }
    }
}

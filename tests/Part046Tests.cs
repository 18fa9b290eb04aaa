/*
 * Tests for the property-sale declaration code. They cover rule-set validation, copying and
 * sorting of parties, XML serialization of a Descriptif, questionnaire templates, building a
 * deposit from a deed stored in the database, and processing reception files that update stored
 * DepotPerval rows. Part046Database prepares a temporary Winnot.ini, the registry's WinnotClient
 * value and the shared database, then empties PERVAL. Tests that read the reception folder first
 * call Reception, which empties the folder and rewrites the PARAM row that holds its path. Envoye
 * stores a deposit awaiting a reply, and Message wraps a reply body the way the reception files
 * carry it. The class is in the WinnotDatabase collection, so xUnit does not run it in parallel
 * with other classes of that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.PervalBien.Business;
using Ralbenex.WinNotaires.PervalBien.Business.Redaction;
using Ralbenex.WinNotaires.PervalBien.Business.Retour;
using Xunit;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.Common.Teleactes;

/// <summary>
/// The office database of part 043 on MariaDB (ralbenex_test, as part 043's tests: one connection a process), and
/// the office's reception folder.
/// </summary>
public class Part046Database : IDisposable
{
    public const string Odbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";
    private readonly string _ini = ParametresIni.WinIni;
    private readonly object _client = Registry.CurrentUser.OpenSubKey(@"Software\RALBENEX\WinNot")?.GetValue("WinnotClient");
    /// <summary>
    /// The working folder is shared by the fixture and by Reception. It also serves as the ini's
    /// folder for files.
    /// </summary>
    public static readonly string Dir = Path.Combine(Path.GetTempPath(), "winnot046-tests");

    public Part046Database()
    {
        // CreateDirectory also creates Dir itself, the parent of temp.
        Directory.CreateDirectory(Path.Combine(Dir, "temp"));
        // The connection string here is always Odbc; no environment variable is read.
        File.WriteAllText(Path.Combine(Dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + Odbc + "\r\nrepertoiredossiers=" + Dir +
            "\r\nRepertoireTempo=" + Path.Combine(Dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            key.SetValue("WinnotClient", Dir);
        ParametresIni.WinIni = Path.Combine(Dir, "Winnot.ini");
        // A connection made earlier under another test's Winnot.ini (WinnotDB keeps the first one) is dropped.
        typeof(Ralbenex.WinNotaires.Data.WinnotDB).GetField("_connection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        string sql;
        using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
        using (StreamReader r = new StreamReader(s))
            sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
        // Only what is missing is created: the other parts' tests share the database and the connection.
        foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
            WinnotDB.Connection.ExecuteSQL(statement.Replace("CREATE TABLE ", "CREATE TABLE IF NOT EXISTS ")
                .Replace("CREATE VIEW ", "CREATE OR REPLACE VIEW ").Replace("CREATE FUNCTION ", "CREATE FUNCTION IF NOT EXISTS "));
        // ExecuteSQL returns false when the statement fails, so this checks both that the server
        // answers and that PERVAL has its PER_XML column.
        Assert.True(WinnotDB.Connection.ExecuteSQL("SELECT PER_XML FROM PERVAL"), "MariaDB not reachable");
        // The deposits' numbers come from NUMERO, which other parts' tests may have made anew.
        WinnotDB.Connection.ExecuteSQL("DELETE FROM PERVAL");
    }

    /// <summary>The office's reception folder, emptied (PARAM has no key: its row is written anew).</summary>
    public static string Reception(string nom)
    {
        string reception = Path.Combine(Dir, nom);
        // "absent" is the one name left uncreated, so its path can be stored as a reception folder
        // that does not exist.
        if (nom != "absent")
        {
            Directory.CreateDirectory(reception);
            // Only files are deleted, not subfolders. Earlier tests' files would otherwise be
            // processed again.
            foreach (string fichier in Directory.GetFiles(reception)) File.Delete(fichier);
        }
        // Emptying PARAM before saving leaves a single row, since the table has no key to update
        // by.
        WinnotDB.Connection.ExecuteSQL("DELETE FROM PARAM");
        // The cache is reset before Current so it reads the emptied table. It is reset again after
        // Save so the code under test rereads the new folder.
        ParametresEtude.ResetCache();
        ParametresEtude office = ParametresEtude.Current;
        office.RepertoireReceptionTAV2005 = reception;
        Assert.True(office.Save());
        ParametresEtude.ResetCache();
        return reception;
    }

    // The ini and the registry's WinnotClient go back as they were.
    public void Dispose()
    {
        ParametresIni.WinIni = _ini;
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
            if (_client == null) key.DeleteValue("WinnotClient", false); else key.SetValue("WinnotClient", _client);
    }
}

[Collection("WinnotDatabase")]
public class Part046Tests : IClassFixture<Part046Database>
{
    /// <summary>
    /// Taking the fixture makes xUnit prepare the database and ini before the first test.
    /// </summary>
    public Part046Tests(Part046Database db) { }

    /// <summary>A house sold by a private seller to a private buyer, free of occupation.</summary>
    private static Descriptif Maison()
    {
        // The house is built to pass the Perval2008 rule set with no failing key, as the
        // validation test checks. Other tests change one field of a fresh copy to bring up one
        // failure.
        var d = new Descriptif { IdentifiantImmeuble = "B4500112", PrixTransaction = 250000, TauxTVA = 0 };
        d.NatureMutation = EnumNatureMutation.VenteDeGreAGre;
        d.TypePropriete = EnumTypePropriete.Pleine_propriete;
        d.CodeOccupation = EnumOccupation.Libre;
        d.TypeNegociation = EnumTypeNegociation.Particulier;
        d.EtiquettePerformance = EnumEtiquetteEnergie.D;
        d.Vendeurs.Add(new Vendeur { Identifiant = "V1", Qualite = QualitePersonne.Particulier, StatutMatrimonial = EnumSituationMatrimoniale.Marie });
        // A five-digit code, the form the rule set accepts. A two-letter value fails under
        // Nationalites.
        d.Vendeurs[0].Nationalites.Add("99100");
        d.Acquereurs.Add(new Acquereur { Identifiant = "A1", Qualite = QualitePersonne.Particulier });
        d.Acquereurs[0].Nationalites.Add("99100");
        d.Selecteur.TypeBien = EnumTypeBienPerval.MaisonIndividuelle;
        d.Selecteur.Maison.TypeMaison = EnumTypeMaison.MaisonDeVille;
        d.Selecteur.Maison.SurfaceHabitable = 120;
        d.Selecteur.Maison.UsageMaison = EnumUsageLogement.Habitation;
        d.Selecteur.Maison.EpoqueConstruction = EnumEpoqueConstruction._1970_1980;
        return d;
    }

    /// <summary>
    /// Builds the validator from the attributes on Descriptif for the given rule set and returns
    /// the distinct keys of its results. An empty array means the declaration passed.
    /// </summary>
    private static string[] Cles(Descriptif d, string ruleset)
    {
        return ValidationFactory.CreateValidatorFromAttributes(typeof(Descriptif), ruleset).Validate(d).Select(r => r.Key).Distinct().ToArray();
    }

    [Fact]
    public void DeclarationValideeParRuleset()
    {
        // An empty declaration fails at least on its sellers, its buyers and its kind of transfer.
        string[] cles = Cles(new Descriptif(), "Perval2008");
        Assert.Contains("Vendeurs", cles);
        Assert.Contains("Acquereurs", cles);
        Assert.Contains("NatureMutation", cles);
        Assert.Empty(Cles(Maison(), "Perval2008"));

        // A VAT rate calls for a VAT base.
        Descriptif tva = Maison();
        tva.TauxTVA = 20;
        Assert.Contains("BaseTVA", Cles(tva, "Perval2008"));
        tva.BaseTVA = 200000;
        Assert.DoesNotContain("BaseTVA", Cles(tva, "Perval2008"));

        // A party's nationality is a five-digit country code.
        Descriptif nationalite = Maison();
        nationalite.Vendeurs[0].Nationalites[0] = "FR";
        Assert.Contains("Nationalites", Cles(nationalite, "Perval2008"));
    }

    [Fact]
    public void AcquereurCopieGardeSaProfessionEtSaCategorie()
    {
        var source = new Acquereur { Identifiant = "A1", Qualite = QualitePersonne.Particulier, IsPersonnePhysique = true, Profession = "Médecin",
            CategorieSocioProfesionnelle = EnumProfession2008.Cadre_et_profession_liberale };
        // The copy constructor must carry over the profession and the socio-professional category.
        var copie = new Acquereur(source);
        Assert.Equal("Médecin", copie.Profession);
        Assert.Equal(EnumProfession2008.Cadre_et_profession_liberale, copie.CategorieSocioProfesionnelle);
    }

    [Fact]
    public void AcquereursTriesParLibelle()
    {
        // The comparer is loaded by its full name through reflection. If that name changes,
        // GetType returns null and CreateInstance throws.
        var comparer = (System.Collections.IComparer)Activator.CreateInstance(typeof(Descriptif).Assembly.GetType("Ralbenex.WinNotaires.PervalBien.Business.PartiesPretsComparer"));
        var parties = new System.Collections.ArrayList();
        // The parties are added in reverse alphabetical order of profession, so the sort has to
        // swap them.
        foreach (string profession in new[] { "Notaire", "Médecin" })
            parties.Add(new PersonnePhysiquePerval { TypePartie = EnumTypePartie.BeneficiaireAcquereur, Qualite = EnumQualitePartiePhysique.Particulier, Profession = profession });
        parties.Sort(comparer);
        Assert.Equal(new[] { "Médecin", "Notaire" }, parties.Cast<PersonnePhysiquePerval>().Select(p => p.Profession));
    }

    [Fact]
    public void BienPrincipalTrieEnPremier()
    {
        var comparer = (System.Collections.IComparer)Activator.CreateInstance(typeof(Descriptif).Assembly.GetType("Ralbenex.WinNotaires.PervalBien.Business.PartiesPretsComparer"));
        // The principal property is second and its locality sorts after AMIENS. Only the
        // IsBienPrincipal flag can therefore bring it to the front.
        var biens = new System.Collections.ArrayList { new BienPerval(), new BienPerval { IsBienPrincipal = true } };
        ((BienPerval)biens[0]).Adresse.Localite = "AMIENS";
        ((BienPerval)biens[1]).Adresse.Localite = "ORLEANS";
        biens.Sort(comparer);
        Assert.True(((BienPerval)biens[0]).IsBienPrincipal);
    }

    [Fact]
    public void FichierRecuTronqueNArretePasLesAutres()
    {
        string reception = Part046Database.Reception("reception");
        // Deposit 4604 is stored as awaiting a reply, so the acknowledgment written next has a row
        // to update.
        Envoye(4604, 37);
        // A file whose copy stopped half-way is not well-formed XML.
        File.WriteAllText(Path.Combine(reception, "tronque.xml"), "<Envelope><Body><message xmlns='http://planete.notaires.fr'><content>");
        File.WriteAllText(Path.Combine(reception, "ar.xml"), Message(4604, "<accuse_reception_integration><identifiant_message_aller>{id}</identifiant_message_aller>" +
            "<date_integration>2026-12-02</date_integration></accuse_reception_integration>"));

        // Processing still reports success with a truncated file in the folder, and the
        // acknowledgment beside it must still be applied.
        Assert.True(TraitementRetourPerval.TraitementRetour());

        Assert.Equal(EtatDepotPerval.Integre, DepotPerval.Load(4604).Etat);
    }

    [Fact]
    public void DeclarationSerialiseeEnXml2008()
    {
        // SerializeToString returns the whole document as a string, parsed here to check element
        // names in the declaration's namespace. Each enum value set by Maison must come out as the
        // short code asserted below.
        XDocument xml = XDocument.Parse(SerialisationDescriptifPerval2008.SerializeToString(Maison()));
        XNamespace pb = "http://perval-bien.real.not/v2008";
        Assert.Equal(pb + "descriptif", xml.Root.Name);
        Assert.Equal("B4500112", xml.Root.Element(pb + "identifiant-immeuble").Value);
        Assert.Equal("VG", xml.Root.Element(pb + "nat_mut").Value);
        Assert.Equal("PA", xml.Descendants(pb + "vendeur").Single().Element(pb + "v_qual").Value);
        Assert.Equal("M", xml.Descendants(pb + "vendeur").Single().Element(pb + "v_matri").Value);
        Assert.Equal("MA", xml.Root.Element(pb + "typ_bien").Value);
        Assert.Equal("MV", xml.Descendants(pb + "maison").Single().Element(pb + "typ_mai").Value);
        Assert.Equal("D", xml.Root.Element(pb + "etiquette-energie").Value);

        // An unset label is left out.
        Descriptif sansEtiquette = Maison();
        // The "_" member means no label, and no element is written for it.
        sansEtiquette.EtiquettePerformance = EnumEtiquetteEnergie._;
        Assert.Empty(XDocument.Parse(SerialisationDescriptifPerval2008.SerializeToString(sansEtiquette)).Descendants(pb + "etiquette-energie"));
    }

    [Fact]
    public void Questionnaire_RefuseSansObjetEtModeleSelonLeType()
    {
        // A null object is refused with ApplicationException, not ignored.
        Assert.Throws<ApplicationException>(() => RedactionQuestionnaire.WriteQuestionnaire((IPervalObject)null));
        // A template path is chosen by property type or by questionnaire kind. A type with no
        // template, such as Annexes, gives null.
        Assert.Equal("FormMaison.rtf", Path.GetFileName(RedactionQuestionnaire.GetQuestionnairePath(EnumTypeBienPerval.MaisonIndividuelle)));
        Assert.Equal("FormAcquereur.rtf", Path.GetFileName(RedactionQuestionnaire.GetQuestionnairePath(NatureQuestionnairePerval.Acquereur)));
        Assert.Null(RedactionQuestionnaire.GetQuestionnairePath(EnumTypeBienPerval.Annexes));
    }

    [Fact]
    public void DeclarationConstruiteDepuisLActe()
    {
        // The deed is saved first, because the links below need its number.
        var acte = new Acte { Dosnum = 46, Sufb = "VTE", Nom1 = "Vente", Dats = new DateTime(2026, 11, 20) };
        Assert.True(acte.Save());
        // VAR_IVTE is emptied, so only the three codes inserted here decide which deed links are
        // read as persons and which as property. The two person codes match the Cliaact rows, and
        // DESGN matches the DES_ACT row.
        WinnotDB.Connection.ExecuteSQL("DELETE FROM VAR_IVTE");
        foreach (string code in new[] { "ECVND", "ECACQ", "DESGN" })
            WinnotDB.Connection.ExecuteSQL("INSERT INTO VAR_IVTE (VAR_CODE, VAR_TYPE) VALUES ('" + code + "', " +
                (code == "DESGN" ? (int)TypeVariableBible.Biens : (int)TypeVariableBible.Personnes) + ")");
        var vendeur = new Client { Nom = "MARTIN", Situation = SituationMatrimonialeClient.Marie };
        var acquereur = new Client { Nom = "DURAND", Profession = "Ingénieur" };
        Assert.True(vendeur.Save() && acquereur.Save());
        // Each Cliaact row links a saved client to the deed under one of the person codes.
        Assert.True(new Cliaact { Num = vendeur.Num, ActeNum = acte.Num, Code = "ECVND" }.Save());
        Assert.True(new Cliaact { Num = acquereur.Num, ActeNum = acte.Num, Code = "ECACQ" }.Save());
        var maison = new Bien(TypeBien.BienClassique) { TypeBienPerval = EnumTypeBienPerval.MaisonIndividuelle };
        maison.Adresses.ImportAdresse("4 rue Jeanne d'Arc", "", "45000", "ORLEANS");
        Assert.True(maison.Save());
        // DES_ACT links the saved house, by its Id, to the deed under DESGN.
        WinnotDB.Connection.ExecuteSQL("INSERT INTO DES_ACT (DA_CODE, DA_NUM, ACT_NUM) VALUES ('DESGN', " + maison.Id + ", " + acte.Num + ")");
        // The amounts split 250000 into 246000 and 4000. The asserts below expect Prxim as the
        // declared price and Prxm as MontantMeubles.
        Assert.True(new DesignationActe { ActNum = acte.Num, Code = "DESGN", PrixVente = 250000, Prxm = 4000, Prxim = 246000 }.Save());
        // A loan without interest is a free loan.
        Assert.True(new Creance { ActNum = acte.Num, Montant = 150000, Etablissement = "BANQUE DU CENTRE" }.Save());

        // The deed is reloaded from the database by number, so the import reads only what was
        // saved.
        Descriptif d = ImportFromWinnot.ImporterDepotPervalFromActeDb(Acte.GetActe(acte.Num)).Descriptif;

        Assert.Equal(new DateTime(2026, 11, 20), d.DateSignature);
        // The building identifier is taken from the property's Id, written as a string.
        Assert.Equal(maison.Id.ToString(), d.IdentifiantImmeuble);
        Assert.Equal(EnumTypeBienPerval.MaisonIndividuelle, d.Selecteur.TypeBien);
        // With furniture, the price declared is the property's alone.
        Assert.Equal(246000m, d.PrixTransaction);
        Assert.Equal(4000m, d.MontantMeubles);
        Assert.Equal(EnumSituationMatrimoniale.Marie, d.Vendeurs.Single().StatutMatrimonial);
        Assert.Equal("Ingénieur", d.Acquereurs.Single().Profession);
        Assert.Equal(EnumTypePret.PRET_GRATUIT, d.Prets.Single().TypePret);
        Assert.Equal("BANQUE DU CENTRE", d.Prets.Single().CodeBanque);
        // The kind of transfer is not set by the import, so the built declaration still fails on
        // NatureMutation while serializing normally.
        Assert.Contains("NatureMutation", Cles(d, "Perval2008"));
        XNamespace pb = "http://perval-bien.real.not/v2008";
        Assert.Equal("MA", XDocument.Parse(SerialisationDescriptifPerval2008.SerializeToString(d)).Root.Element(pb + "typ_bien").Value);
    }

    [Fact]
    public void DeclarationDepuisLActeRepritLAvantContratDuBien()
    {
        // A separate file number keeps this deed's links apart from those of the previous test.
        var acte = new Acte { Dosnum = 47, Sufb = "VTE", Nom1 = "Vente", Dats = new DateTime(2026, 11, 20) };
        Assert.True(acte.Save());
        WinnotDB.Connection.ExecuteSQL("DELETE FROM VAR_IVTE");
        WinnotDB.Connection.ExecuteSQL("INSERT INTO VAR_IVTE (VAR_CODE, VAR_TYPE) VALUES ('DESGN', " + (int)TypeVariableBible.Biens + ")");
        var maison = new Bien(TypeBien.BienClassique) { TypeBienPerval = EnumTypeBienPerval.MaisonIndividuelle };
        maison.Adresses.ImportAdresse("4 rue Jeanne d'Arc", "", "45000", "ORLEANS");
        Assert.True(maison.Save());
        WinnotDB.Connection.ExecuteSQL("INSERT INTO DES_ACT (DA_CODE, DA_NUM, ACT_NUM) VALUES ('DESGN', " + maison.Id + ", " + acte.Num + ")");
        Assert.True(new DesignationActe { ActNum = acte.Num, Code = "DESGN", PrixVente = 250000 }.Save());
        // The preliminary contract of the file and the house, with the agency's commission.
        WinnotDB.Connection.ExecuteSQL("DELETE FROM TAC WHERE DOC_NUM = 4610");
        var tac = new Ralbenex.WinNotaires.AvantContrat.Business.AvantContratController { NumeroDocument = 4610, NumeroDossier = 47, NumeroBien = maison.Id };
        // The commission amount is set together with its presence flag, and the import must take
        // the 8000 into MontantCommissionAgence.
        tac.AvantContratBusiness.Finance.CommissionAgence.PresenceMontantAnnexe = true;
        tac.AvantContratBusiness.Finance.CommissionAgence.Montant = 8000;
        Assert.True(tac.Save());

        DepotPerval dp = ImportFromWinnot.ImporterDepotPervalFromActeDb(Acte.GetActe(acte.Num));

        Assert.Equal(8000m, dp.Descriptif.MontantCommissionAgence);
    }

    /// <summary>
    /// Removes any row with the same document number, then saves a deposit in the state that awaits
    /// a reply. File 12 and the given deed number are used by the processing to build the history
    /// path; for example, Envoye(4601, 34) leads to folder 12/34.
    /// </summary>
    private static DepotPerval Envoye(decimal numeroDocument, decimal numeroActe)
    {
        WinnotDB.Connection.ExecuteSQL("DELETE FROM PERVAL WHERE DOC_NUM = " + numeroDocument);
        var dp = new DepotPerval { NumeroDocument = numeroDocument, NumeroDossier = 12, NumeroActe = numeroActe, Descriptif = Maison() };
        dp.Etat = EtatDepotPerval.EnvoyeEnCoursDeTraitement;
        dp.Version = VersionPerval.Version4_2;
        Assert.True(dp.Save());
        return dp;
    }

    /// <summary>A message of Perval about the document's deposit, wrapped by Planète (content in base64).</summary>
    private static string Message(decimal numeroDocument, string corps)
    {
        // The body goes into a return element in the declaration namespace, with {id} replaced by
        // the deposit's outgoing identifier. For document 4601 this gives PERVAL_4601_ADM. The
        // UTF-8 bytes are then base64-encoded into the envelope's content element.
        string xml = "<retour xmlns='http://perval-bien.real.not/v2008'>" + corps.Replace("{id}", "PERVAL_" + numeroDocument + "_ADM") + "</retour>";
        return "<Envelope><Body><message xmlns='http://planete.notaires.fr'><content>" + Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)) +
            "</content></message></Body></Envelope>";
    }

    [Fact]
    public void FluxRetourTraitesMettentAJourLesDepots()
    {
        string reception = Part046Database.Reception("reception");
        // Three deposits are stored, one for each reply kind: an acknowledgment, a negative notice
        // and a request for more information.
        DepotPerval integre = Envoye(4601, 34);
        Envoye(4602, 35);
        Envoye(4603, 36);
        File.WriteAllText(Path.Combine(reception, "ar.xml"), Message(4601, "<accuse_reception_integration><identifiant_message_aller>{id}</identifiant_message_aller>" +
            "<date_integration>2026-12-01</date_integration></accuse_reception_integration>"));
        File.WriteAllText(Path.Combine(reception, "atn.xml"), Message(4602, "<avis_traitement_negatif><identifiant_message_aller>{id}</identifiant_message_aller>" +
            "<erreur><champ>prix</champ><commentaire>Prix incohérent</commentaire></erreur></avis_traitement_negatif>"));
        // A message that is not wrapped is read as it stands.
        File.WriteAllText(Path.Combine(reception, "drc.xml"), "<retour xmlns='http://perval-bien.real.not/v2008'><demande_renseignements_complementaires>" +
            "<identifiant_message_aller>PERVAL_4603_ADM</identifiant_message_aller><demande_renseignements><champ>surface</champ>" +
            "<commentaire>Surface ?</commentaire></demande_renseignements></demande_renseignements_complementaires></retour>");
        // Unknown flows, malformed contents and unknown deposits are passed over.
        File.WriteAllText(Path.Combine(reception, "autre.xml"), Message(4601, "<autre/>"));
        // The wrapper's root is not Envelope, and its content decodes to "<a>", which is not
        // well-formed XML.
        File.WriteAllText(Path.Combine(reception, "mal.xml"), "<m xmlns='http://planete.notaires.fr'><content>" + Convert.ToBase64String(Encoding.UTF8.GetBytes("<a>")) + "</content></m>");
        // No deposit has document 9999, so this acknowledgment has nothing to update and must not
        // create one.
        File.WriteAllText(Path.Combine(reception, "inconnu.xml"), Message(9999, "<accuse_reception_integration><identifiant_message_aller>{id}</identifiant_message_aller>" +
            "<date_integration>2026-12-01</date_integration></accuse_reception_integration>"));

        // Processing still reports success with unknown, malformed and unmatched files in the
        // folder.
        Assert.True(TraitementRetourPerval.TraitementRetour());

        DepotPerval relu = DepotPerval.Load(4601);
        Assert.Equal(EtatDepotPerval.Integre, relu.Etat);
        Assert.Equal(new DateTime(2026, 12, 1), relu.DateIntegration);
        // The declaration is kept with the deposit.
        Assert.Equal(250000m, relu.Descriptif.PrixTransaction);
        Assert.Equal(EnumTypeBienPerval.MaisonIndividuelle, relu.Descriptif.Selecteur.TypeBien);
        Assert.Equal(VersionPerval.Version4_2, relu.Version);
        relu = DepotPerval.Load(4602);
        Assert.Equal(EtatDepotPerval.Negatif, relu.Etat);
        // Each error is written as "field : comment".
        Assert.Equal("prix : Prix incohérent", relu.Erreurs);
        relu = DepotPerval.Load(4603);
        // A request for more information moves the deposit to AttendreRetourVersementPerval and
        // stores its questions in Erreurs in the same format.
        Assert.Equal(EtatDepotPerval.AttendreRetourVersementPerval, relu.Etat);
        Assert.Equal("surface : Surface ?", relu.Erreurs);
        Assert.Null(DepotPerval.Load(9999));
        // The received file is kept in the e-filing history of the deed.
        Assert.True(File.Exists(Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes, "12", "34", TypeFlux.AcceptationPervalAR + "_" + integre.Numero + ".xml")));
    }

    [Fact]
    public void SansDossierDeReceptionRienNEstTraite()
    {
        Part046Database.Reception("absent");
        // With no reception folder, processing reports false and reads nothing.
        Assert.False(TraitementRetourPerval.TraitementRetour());
    }
}

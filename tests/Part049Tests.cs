/*
 * Tests for the deed-exchange common library. Most tests build a model, pass it through RoundTrip,
 * which serializes it with XmlSerializer and reads it back, and then check its fields or the
 * messages Valider returns for a named ruleset of attribute-declared rules. Other tests cover key
 * computation, schema validation and XSLT rendering, tax-article lookup, table splitting, change
 * notification and value equality. The constructor saves the static ini path and Dispose puts it
 * back; xUnit creates one instance per test, so the test that points it at a temporary file hands
 * the next test the path it found.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CasierJudiciaire;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.Virement;
using Ralbenex.WinNotaires.Teleactes.Common.XML;
using ZalsaRen.Common.Validation;
using Xunit;
using AdresseType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType;
using PersonneType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneType;
using PersonnePhysiqueType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonnePhysiqueType;

public class Part049Tests : IDisposable
{
    /// <summary>
    /// Read when the instance is built, before the test body runs, so it holds the ini path that
    /// was in force before this test.
    /// </summary>
    private readonly string _ini = Ralbenex.WinNotaires.Data.ParametresIni.WinIni;

    /// <summary>
    /// Runs after every test of this instance, undoing the WinIni change made by the Formulaire2048
    /// test.
    /// </summary>
    public void Dispose() => Ralbenex.WinNotaires.Data.ParametresIni.WinIni = _ini;

    /// <summary>
    /// A minimal deed: a date-and-drafter paragraph on page 1 with an inline br inside it, and a
    /// second-part paragraph on page 2. It is shared by the read/write test and the schema/HTML
    /// test.
    /// </summary>
    private const string Acte =
        "<texte-acte Id=\"texteActe\"><partie-normalisee><date-redacteur><par page=\"1\">L'AN DEUX MILLE NEUF,<br/>Maître DUPONT</par></date-redacteur>" +
        "</partie-normalisee><deuxieme-partie><par page=\"2\">Prix payé comptant.</par></deuxieme-partie></texte-acte>";

    private static ValidationResults Valider(object model, string ruleset)
    {
        // The validator is built for the runtime type and not for object, so attributes declared
        // on the concrete class and its bases apply; each result exposes the Key of the failing
        // member and a Message.
        return ValidationFactory.CreateValidatorFromAttributes(model.GetType(), ruleset).Validate(model);
    }

    /// <summary>
    /// Tests see only what survives the XML form, including any value that a property setter
    /// recomputes while being deserialized. For an enum argument T is the enum type itself.
    /// </summary>
    private static T RoundTrip<T>(T value)
    {
        var serializer = new XmlSerializer(typeof(T));
        using (var writer = new StringWriter())
        {
            serializer.Serialize(writer, value);
            // The reader is built from the complete written text, so deserialization starts from a
            // finished document.
            using (var reader = new StringReader(writer.ToString()))
                return (T)serializer.Deserialize(reader);
        }
    }

    [Fact]
    public void TexteActe_ReadAndWrittenBack_KeepsParagraphsAndLineBreaks()
    {
        var texte = TexteActe.FromString(Acte);
        // MixedValue returns the paragraph's inner content as text with the markup left in, so the
        // br tag appears literally between the two lines.
        Assert.Equal("L'AN DEUX MILLE NEUF,<br/>Maître DUPONT", texte.PartieNormalisee.DateRedacteur[0].MixedValue);

        // Parsing the output of ToString again checks that the writer reproduces the mixed content
        // and the page attribute.
        var relu = TexteActe.FromString(texte.ToString());
        Assert.Equal(texte.PartieNormalisee.DateRedacteur[0].MixedValue, relu.PartieNormalisee.DateRedacteur[0].MixedValue);
        Assert.Equal("2", relu.DeuxiemePartie[0].Page);
        Assert.True(Valider(relu, "Ruleset2009").IsValid);
    }

    [Fact]
    public void TexteActe_MalformedXml_IsRejected()
    {
        // Assert.Throws requires exactly System.Exception, not a subclass. The unclosed
        // partie-normalisee makes the parse fail, and the message must carry the deed prefix.
        var e = Assert.Throws<Exception>(() => TexteActe.FromString("<texte-acte><partie-normalisee></texte-acte>"));
        Assert.StartsWith("Texte acte Xml : ", e.Message);
    }

    [Fact]
    public void TexteInscription_ReadsADeedRootAsARegistration()
    {
        // The input has a texte-acte root, and TexteInscription accepts it, mapping creancier onto
        // Creancier2008.
        var texte = TexteInscription.FromString(
            "<texte-acte><partie-normalisee><creancier><par page=\"1\">BANQUE</par></creancier></partie-normalisee></texte-acte>");
        Assert.Equal("BANQUE", texte.PartieNormalisee.Creancier2008[0].MixedValue);
        // ToString writes the creditor back under its plain element name.
        Assert.Contains("<creancier>", texte.ToString());
    }

    [Fact]
    public void FormaliteRadiation_WithoutCreditorNorOwner_FailsRuleset2009()
    {
        // An empty formality is round-tripped first, so the rules run against the deserialized
        // form.
        var formalite = RoundTrip(new FormaliteRadiation());
        var messages = Valider(formalite, "Ruleset2009").Select(r => r.Message).ToList();
        // Messages are matched by substring, so rewording the rest of a message does not break
        // this test.
        Assert.Contains(messages, m => m.Contains("au moins un créancier"));
        Assert.Contains(messages, m => m.Contains("au moins un propriétaire grevé"));
    }

    [Fact]
    public void Requisitions_RoundTripAndRules()
    {
        // "7504P01" passes the CodeSages rule and "75P" fails it below. One person and no property
        // is enough to avoid an ImmeubleCollection error.
        var requisition = new RequisitionHF(12, 345) { CodeSages = "7504P01" };
        requisition.Demandeur.Nom = "Maître DUPONT";
        requisition.Demandeur.Commune = "PARIS";
        requisition.Demandeur.Crpcen = "75001";
        requisition.PersonneCollection.Add(new PersonneType { Personne_physique = new PersonnePhysiqueType { Identifiant = "1" } });
        var liste = new RequisitionHFCollection { requisition };

        var relue = RoundTrip(liste);
        // Equals on the collection must compare content, because the round-tripped list is a
        // different set of objects.
        Assert.True(liste.Equals(relue));
        Assert.DoesNotContain(Valider(relue[0], "Ruleset2009"), r => r.Key == "CodeSages" || r.Key == "ImmeubleCollection");

        // Shortening the code and clearing the persons leaves a requisition with neither property
        // nor person, so both keys are then reported.
        relue[0].CodeSages = "75P";
        relue[0].PersonneCollection.Clear();
        var cles = Valider(relue[0], "Ruleset2009").Select(r => r.Key).ToList();
        Assert.Contains("CodeSages", cles);
        Assert.Contains("ImmeubleCollection", cles);
        // A supplementary requisition sent alone names no property nor person.
        Assert.DoesNotContain(Valider(new RequisitionHFComplementaire(1, 2), "Ruleset2009"), r => r.Key == "ImmeubleCollection");
    }

    [Fact]
    public void Formulaire2048_TaxOnBuildableLand_DefaultsAndReset()
    {
        // The office's parameters come from the office database: 043's schema on MariaDB, as .ci/run loads it.
        string dir = Path.Combine(Path.GetTempPath(), "winnot049-tests");
        // The temporary folder is reused across runs; CreateDirectory does nothing if it already
        // exists.
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=Driver={MariaDB Unicode};Server=127.0.0.1;" +
            "Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;\r\n");
        // Office parameters are read through this static path, which Dispose restores.
        Ralbenex.WinNotaires.Data.ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
        // Clears the private static _connection of WinnotDB, so a connection held from an earlier
        // ini is not reused with the new one.
        typeof(Ralbenex.WinNotaires.Data.WinnotDB).GetField("_connection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        // With an office town, the drafting office's address is checked against 051's postcode list, absent here.
        Ralbenex.WinNotaires.Data.ParametresEtude.Current.VilleEtude = null;
        var formulaire = RoundTrip(new Formulaire2048());
        // A freshly deserialized form counts as untouched. Setting any land price clears
        // HasDefaultValues, and Reset brings it back.
        Assert.True(formulaire.TFCTC.HasDefaultValues);
        formulaire.TFCTC.BaseTaxable.PrixCessionTerrain = "150000";
        Assert.False(formulaire.TFCTC.HasDefaultValues);
        // The price is kept as a string and comes back unchanged after the form is serialized.
        Assert.Equal("150000", RoundTrip(formulaire).TFCTC.BaseTaxable.PrixCessionTerrain);
        formulaire.TFCTC.Reset();
        Assert.True(formulaire.TFCTC.HasDefaultValues);
    }

    // The exceptional allowance rate is also written as text in the current culture ("25 ٪" under Mono's fr-FR), which
    // sets it again when read: it stays 25 over two round trips.
    [Fact]
    public void LiquidationDroits_ExceptionalAllowanceRateKeptUnderTheFrenchCulture()
    {
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        // CurrentCulture is per-thread state that other tests running on this thread also see, so
        // it is restored in the finally block even if the assertion fails.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
        try
        {
            // Two round trips check that the rate written as culture-formatted text and read back
            // does not drift from 25.
            Assert.Equal(25m, RoundTrip(RoundTrip(new LiquidationDroitsType { TauxAbattementExceptionnel = 25 })).TauxAbattementExceptionnel);
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void DemandeDeVirement_ZeroAmountAndNoRecipient_FailRuleset2007()
    {
        var demande = RoundTrip(new DemandeDeVirement());
        // A default transfer request fails Ruleset2007 on a zero amount
        // (Montant_ForValidationOnly) and on a missing Code_Sages.
        var cles = Valider(demande, "Ruleset2007").Select(r => r.Key).ToList();
        Assert.Contains("Montant_ForValidationOnly", cles);
        Assert.Contains("Code_Sages", cles);

        // Only DEVISE is set; the test checks which namespace the serializer gives the root
        // element.
        var message = new Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.VIREMENT { DEVISE = "EUR" };
        var doc = new XmlDocument();
        using (var writer = new StringWriter())
        {
            new XmlSerializer(message.GetType()).Serialize(writer, message);
            doc.LoadXml(writer.ToString());
        }
        Assert.Equal("elements.schema.notaire.edi.icdc.fr", doc.DocumentElement.NamespaceURI);
    }

    /// <summary>
    /// An empty subclass. Valider builds its validator for this runtime type, so the Crpcen rule
    /// checked below is the one inherited from CjnDemande.
    /// </summary>
    private class DemandeCasier : CjnDemande { }

    [Fact]
    public void EtatCivilAndCasier_Requests()
    {
        var titulaire = new TitulaireTypeV5 { Nom = "MARTIN" };
        titulaire.Prenoms_Collection.Add(new prenomType { Numero = 2, Prenom = "Marie" });
        // The given names are added out of order (2, then 1). Prenoms joins them by Numero, giving
        // "Anne Marie", and keeps that order after a round trip.
        titulaire.Prenoms_Collection.Add(new prenomType { Numero = 1, Prenom = "Anne" });
        Assert.Equal("Anne Marie", RoundTrip(titulaire).Prenoms);

        var demande = new DemandeCasier { Crpcen = "75001" };
        // A five-character CRPCEN fails rule set V1; the six-character one passes.
        Assert.Contains(Valider(demande, "V1"), r => r.Key == "Crpcen");
        demande.Crpcen = "750012";
        Assert.DoesNotContain(Valider(demande, "V1"), r => r.Key == "Crpcen");
    }

    [Fact]
    public void RejetTechniqueCasier_Code41_ReadBackFromXmlAs41()
    {
        // Each enum member must come back as itself after XML serialization.
        Assert.Equal(ListeRejetTechniqueCasier.format_date_de_naissance1, RoundTrip(ListeRejetTechniqueCasier.format_date_de_naissance1));
        Assert.Equal(ListeRejetTechniqueCasier.format_date_de_naissance, RoundTrip(ListeRejetTechniqueCasier.format_date_de_naissance));
    }

    [Fact]
    public void NormalizeAdresse_SplitsTheStreetLine()
    {
        var adresse = new AdresseType();
        // From "12 BIS RUE DE LA PAIX" the number 12 goes to Voie_numero, and the street name
        // becomes "de la Paix" without its type. With an empty country argument, the country label
        // becomes FRANCE.
        AdresseType.NormalizeAdresse(adresse, "12 BIS RUE DE LA PAIX", "Batiment B", "", "");
        Assert.Equal("12", adresse.Voie_numero);
        Assert.Equal("de la Paix", adresse.Voie);
        Assert.Equal("FRANCE", adresse.Libelle_pays);
    }

    [Theory]
    [InlineData("B", "2009", "123", "01")]
    [InlineData("A", "20X9", "1", "00")]
    public void CalculateKey_Mod97(string lettre, string annee, string numero, string cle)
    {
        // The key is always two digits. The non-numeric year "20X9" gives "00" instead of
        // throwing.
        Assert.Equal(cle, TeleactesCommon.CalculateKey(lettre, annee, numero));
    }

    [Fact]
    public void ValidKey_PadsTheGivenKeyAndRejectsAnEmptyOne()
    {
        // The given key is padded before comparison, so " 1" matches the computed "01". An empty
        // key is refused.
        Assert.True(TeleactesCommon.ValidKey("B", "2009", "123", " 1"));
        Assert.False(TeleactesCommon.ValidKey("B", "2009", "123", "02"));
        Assert.False(TeleactesCommon.ValidKey("B", "2009", "123", ""));
    }

    [Fact]
    public void Flux2009_SchemaAndHtml()
    {
        // The default namespace is added to the root so that the 2009 schema applies to the
        // serialized deed, which must then give no errors.
        string xml = TexteActe.FromString(Acte).ToString().Replace("<texte-acte ", "<texte-acte xmlns=\"http://teleactes.real.not/v2009\" ");
        var doc = new XmlDocument();
        doc.LoadXml(xml);
        Assert.Empty(XMLHelper.ValidateWithSchema2009(doc));

        doc.LoadXml("<texte-acte xmlns=\"http://teleactes.real.not/v2009\"><partie-normalisee /></texte-acte>");
        // An empty partie-normalisee yields exactly one schema error.
        Assert.Single(XMLHelper.ValidateWithSchema2009(doc));

        string xslt;
        // The stylesheet is an embedded resource of the library's assembly. Rendering must keep
        // the text and turn the br tag into an HTML break.
        using (var stream = typeof(TexteActe).Assembly.GetManifestResourceStream("Ralbenex.WinNotaires.Teleactes.Common.Data.texte-acte.xslt"))
        using (var reader = new StreamReader(stream))
            xslt = reader.ReadToEnd();
        string html = XsltTransform.TransformXmlWithXslt(xml, xslt);
        Assert.Contains("Maître DUPONT", html);
        Assert.Contains("<br>", html);
    }

    [Fact]
    public void ArticlesCGI_LookupByNumberAndLevels()
    {
        // Article 680 at level "*1", with every further level empty, matches exactly one entry;
        // asking also for level "X" matches none.
        var articles = ArticleCGI2008Collection.GetArtCGI("680", "*1", "", "", "", "", "");
        Assert.Single(articles);
        Assert.Empty(ArticleCGI2008Collection.GetArtCGI("680", "*1", "X", "", "", "", ""));
        // The right built from ["680", "*1"] compares equal to the looked-up article on level and
        // number only, and its label reads "Article 680 du CGI".
        var droit = new Droits2008(new[] { "680", "*1" }, "libellé");
        Assert.True(droit.Articlecgi.EqualsNiveauAndNumOnly(articles[0]));
        Assert.Equal("Article 680 du CGI", ArticleCGI2008Collection.LibArtCgi(droit.Articlecgi, DateTime.Today));
    }

    [Fact]
    public void Paragraphes_OptimizeSplitsMergedTableRows()
    {
        // Column widths are 10 and 20. The first row has one cell spanning both columns; the
        // second row has two cells.
        var table = new Table();
        table.TableColumnCollection.Add(new TableColumn { ColumnWidth = "10" });
        table.TableColumnCollection.Add(new TableColumn { ColumnWidth = "20" });
        var fusion = new TableRow();
        fusion.TableCellCollection.Add(new TableCell { NumberColumnsSpanned = "2" });
        var simple = new TableRow();
        simple.TableCellCollection.Add(new TableCell());
        simple.TableCellCollection.Add(new TableCell());
        table.TableBody.TableRowCollection.Add(fusion);
        table.TableBody.TableRowCollection.Add(simple);
        var paragraphes = new Paragraphes { new Paragraphe { Items = new object[] { table } } };

        // Optimize splits the table where the column layout changes. The merged row becomes a
        // one-column table of width 30 (10 + 20), and the plain row keeps both columns.
        paragraphes.Optimize();

        var tables = paragraphes[0].Tables.ToList();
        Assert.Equal(2, tables.Count);
        Assert.Equal("30", tables[0].TableColumnCollection.Single().ColumnWidth);
        Assert.Equal(2, tables[1].TableColumnCollection.Count);
    }

    // Shared flux objects (character checks, place of birth, equality, address events).

    [Fact]
    public void Ruleset2007_CharacterCheckCoversTheWholeValue()
    {
        // The tilde sits in the middle of the value and is still caught, so the Ruleset2007
        // character check covers every character. Without it, no error is reported.
        var action = new ActionCHType { Numero_action = "07", Reference_action = "Vente ~ lot 3" };
        Assert.Contains(Valider(action, "Ruleset2007"), r => r.Key == "Reference_action");
        action.Reference_action = "Vente lot 3";
        Assert.DoesNotContain(Valider(action, "Ruleset2007"), r => r.Key == "Reference_action");
    }

    [Fact]
    public void EtatCivil_FranceInAnyCase_AndARawDateWithoutMonth()
    {
        var personne = new EtatCivilType { Nom = "MARTIN", Departement_naissance = "45", Commune_naissance = "ORLEANS", Code_commune_naissance_topad = "234" };
        // "France" in mixed case still counts as France. Setting it keeps the commune code, and
        // the department and commune code then pass Ruleset2007.
        personne.Libelle_pays_naissance = "France";
        Assert.Equal("234", personne.Code_commune_naissance_topad);
        var cles = Valider(personne, "Ruleset2007").Select(r => r.Key).ToList();
        Assert.DoesNotContain("Departement_naissance", cles);
        Assert.DoesNotContain("Code_commune_naissance_topad", cles);

        // A raw date with month 00, set through the serialization setter, is reported under
        // Date_naissance by Ruleset2009.
        personne.Date_naissance_FromSerialisation("1985-00-15");
        Assert.Contains(Valider(personne, "Ruleset2009"), r => r.Key == "Date_naissance");
    }

    [Fact]
    public void EqualReferencesAndLots_MatchInHashSets_OtherTypesAreUnequal()
    {
        // Separately built instances with the same values are found in a HashSet, so both Equals
        // and GetHashCode compare values. A reference never equals a lot.
        var lots = new System.Collections.Generic.HashSet<LotCoproprieteType> { new LotCoproprieteType("12") { Surface = 40.5m } };
        Assert.Contains(new LotCoproprieteType("12") { Surface = 40.5m }, lots);
        var references = new System.Collections.Generic.HashSet<RefType1DateType> { new RefType1DateType(true) { Annee = "2009", Numero_enliassement = "123" } };
        Assert.Contains(new RefType1DateType(true) { Annee = "2009", Numero_enliassement = "123" }, references);
        Assert.False(references.First().Equals(lots.First()));
    }

    [Fact]
    public void PersonneMorale_EditsOfAReplacedOrCopiedAddress_AreRelayed()
    {
        var societe = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneMoraleType { Raison_sociale = "SCI DU PARC", Adresse = new AdresseType() };
        // The address is replaced after construction, and edits to the new address must still be
        // relayed to the owner as an Adresse change.
        societe.Adresse = new AdresseType();
        var noms = new System.Collections.Generic.List<string>();
        societe.PropertyChanged += (s, e) => noms.Add(e.PropertyName);
        societe.Adresse.Localite = "ORLEANS";
        Assert.Contains("Adresse", noms);

        // The copy constructor must wire the copy's address to the copy, so the edit is raised on
        // the copy's own event.
        var copie = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneMoraleType(societe);
        noms.Clear();
        copie.PropertyChanged += (s, e) => noms.Add(e.PropertyName);
        copie.Adresse.Localite = "TOURS";
        Assert.Contains("Adresse", noms);
    }

    // The allowance of a 2009 taxation basis (PVI) and the accounting-exchange (AO) types of a transfer.
    [Fact]
    public void FondementTaxation2009_AllowanceOnlyForTheBasesThatUseIt()
    {
        var formulaire = new Formulaire2048();
        // A 500 allowance and a 12000 net gain are set on the form, and the basis type decides
        // which of them are carried over.
        formulaire.Liquidation.Abattement = "500";
        formulaire.PlusValueTotale.PlusValueNetteImposable = "12000";
        decimal baseTaxation = 0, abattement = -1, baseTaxation2 = 0;
        new FondementTaxation2009 { BaseTaxation = FondementTaxation2009.FondementTaxationBase2009.Indeterminee }
            .FillAssietteFromFormulaire2048(formulaire, ref baseTaxation, ref abattement, ref baseTaxation2);
        Assert.Equal(0m, abattement);
        var ire = new FondementTaxation2009 { BaseTaxation = FondementTaxation2009.FondementTaxationBase2009.Base_IRE };
        // The Base_IRE basis takes 12000 as its taxation base and 500 as its allowance, and
        // reports that it uses the line-63 allowance.
        ire.FillAssietteFromFormulaire2048(formulaire, ref baseTaxation, ref abattement, ref baseTaxation2);
        Assert.True(ire.ShouldUseAbattementLigne63);
        Assert.Equal(12000m, baseTaxation);
        Assert.Equal(500m, abattement);
    }

    [Fact]
    public void VirementAO_KeysEnumeratedAndEachDestinationWrittenOnce()
    {
        var refext = new Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types.REFEXT();
        refext.Add(new Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types.CLEEXT { NOMCLEEXT = "DOSSIER", VCLEEXT = "2009-123" });
        var cles = new System.Collections.Generic.List<string>();
        // REFEXT is enumerable, yielding each added CLEEXT once.
        foreach (var cle in refext)
            cles.Add(cle.VCLEEXT);
        Assert.Equal(new[] { "2009-123" }, cles);

        var lidest = new Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types.LIDEST();
        lidest.Add(new Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types.DEST { MNTDEST = 1250.10m });
        var doc = new XmlDocument();
        using (var writer = new StringWriter())
        {
            new XmlSerializer(lidest.GetType()).Serialize(writer, lidest);
            doc.LoadXml(writer.ToString());
        }
        // One destination must produce exactly one MNTDEST element in the types namespace.
        Assert.Equal(1, doc.GetElementsByTagName("MNTDEST", "types.schema.notaire.edi.icdc.fr").Count);
    }
}

/*
 * Checks the norm02 domain types and a few helpers without any server. The tests cover XML round
 * trips through RoundTrip, data-annotation validation under fr-FR, password encryption in
 * LocalConfiguration, and FileHelper's name cleaning and shared reading. RoundTrip serializes with
 * an XmlSerializer for the static type T and reads the same text back. It hands out the XML, so
 * tests can check element names as well as values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.Configuration;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.norm02;
using Xunit;

public class Part059Tests
{
    // A norm02 case file and a person go to XML and back with their parties, marital events and address choice.
    [Fact]
    public void Norm02_XmlRoundTrip()
    {
        var dossier = new DossierType
        {
            id = "D1", intitule = "VENTE", type = new List<EnumTypeDossier> { EnumTypeDossier.VEFA },
            parties = new List<PartieType> { new PartieType { type = EnumTypePartie.ACQUEREUR, personne = new ElementReferenceType { @ref = "P1" } } },
        };
        var personne = new PersonnePhysiqueType
        {
            id = "P1",
            etatCivil = new PersonnePhysiqueTypeEtatCivil { civilite = EnumCivilite.MME, nom = "DURAND" },
            situationsMatrimoniales = new PersonnePhysiqueTypeSituationsMatrimoniales
            {
                Items = new List<SituationMatrimonialeType>
                {
                    new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie { type = EnumSituationMatrimoniale.Marie, contratMariage = EnumOuiNon.Oui, localiteMariage = "LYON", regimeMatrimonial = EnumRegimeMatrimonial.LEGAL },
                    new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorce { type = EnumSituationMatrimoniale.Divorce, lieuDivorce = new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorceLieuDivorce { type = EnumLieuDivorce.Consentement } },
                }
            },
            contact = new List<ContactType> { new ContactType { nom = "DURAND", adresse = new List<AdresseType> { new AdresseType { Items = new[] { "FRANCE", "99100" }, ItemsElementName = new[] { ItemsChoiceType.nom, ItemsChoiceType.codePays } } } } },
        };

        var d2 = RoundTrip(dossier, out var xml);
        // VEFA is written as MutationVefa in the XML and read back as VEFA.
        Assert.Contains("MutationVefa", xml);
        Assert.Equal(EnumTypeDossier.VEFA, d2.type.Single());
        Assert.Equal(EnumTypePartie.ACQUEREUR, d2.parties.Single().type);
        Assert.Equal("P1", d2.parties.Single().personne.@ref);

        var p2 = RoundTrip(personne, out xml);
        Assert.Contains("<mariage", xml);
        Assert.Contains("<pays>FRANCE</pays>", xml);
        // MME is read back as Madame, so the title's written and restored enum names differ.
        Assert.Equal(EnumCivilite.Madame, p2.etatCivil.civilite);
        var marie = Assert.IsType<PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie>(p2.situationsMatrimoniales.Items[0]);
        Assert.Equal(EnumOuiNon.Oui, marie.contratMariage);
        Assert.Equal(EnumRegimeMatrimonial.LEGAL, marie.regimeMatrimonial);
        Assert.Equal(EnumLieuDivorce.Consentement, Assert.IsType<PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorce>(p2.situationsMatrimoniales.Items[1]).lieuDivorce.type);
        // The address item set as nom comes back tagged pays, matching the pays element seen in
        // the XML; codePays is unchanged.
        Assert.Equal(new[] { ItemsChoiceType.pays, ItemsChoiceType.codePays }, p2.contact[0].adresse[0].ItemsElementName);

        // A fiche read as its base type keeps its xsi:type.
        var fiches = RoundTrip(new List<FicheType> { dossier, personne }, out xml);
        Assert.IsType<DossierType>(fiches[0]);
        Assert.IsType<PersonnePhysiqueType>(fiches[1]);
    }

    // The schema's hints validate the items of a list and a rate as the user's culture writes it, whatever its decimals.
    [Fact]
    public void Validation_ListItemsAndRates()
    {
        // The true argument validates all properties, not just required ones; only the pass or
        // fail result is kept.
        bool Valid(object o) => System.ComponentModel.DataAnnotations.Validator.TryValidateObject(o, new System.ComponentModel.DataAnnotations.ValidationContext(o), null, true);
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        try
        {
            // fr-FR writes decimals with a comma, so the rate checks run under that culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
            Assert.True(Valid(new FicheType { idPartenaire = new List<string> { "P1", "P2" } }));
            // A list holding one empty string fails, so each item of the list is validated.
            Assert.False(Valid(new FicheType { idPartenaire = new List<string> { "" } }));
            // A rate with two decimals, 20.00, and one with one decimal, 5.5, both pass.
            Assert.True(Valid(new DetailsVEFAType { tauxTVA = 20.00m }));
            Assert.True(Valid(new DetailsVEFAType { tauxTVA = 5.5m }));
        }
        finally
        {
            // Restores the thread's culture even if an assertion failed, for later tests on the
            // same thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    // The password is kept encrypted and read back in clear; an empty one stays empty.
    [Fact]
    public void LocalConfiguration_PasswordIsEncrypted()
    {
        var config = new LocalConfiguration { LraPassword = "secret" };
        // The stored form differs from the clear text, and a new configuration given only that
        // form returns the clear password.
        Assert.NotEqual("secret", config.LraEncryptedPassword);
        Assert.Equal("secret", new LocalConfiguration { LraEncryptedPassword = config.LraEncryptedPassword }.GetLraPassword());
        // With no password set, GetLraPassword returns null.
        Assert.Null(new LocalConfiguration().GetLraPassword());
    }

    [Fact]
    public void FileHelper_SafeFilenameAndSharedRead()
    {
        // Each of / : ? becomes an underscore and the extension is kept; null gives null.
        Assert.Equal("a_b_c_.pdf", FileHelper.GetSafeFilename("a/b:c?.pdf"));
        Assert.Null(FileHelper.GetSafeFilename(null));
        var file = Path.GetTempFileName();
        // The writer stays open with write access while FileHelper reads. Opening the file with
        // FileShare.Read alone would conflict with it.
        using (var writer = new FileStream(file, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
        {
            writer.Write(new byte[] { 0x6f, 0x6b }, 0, 2);
            writer.Flush();
            Assert.Equal("ok", FileHelper.ReadAllText(file));
        }
        File.Delete(file);
    }

    private static T RoundTrip<T>(T value, out string xml)
    {
        var serializer = new XmlSerializer(typeof(T));
        var writer = new StringWriter();
        serializer.Serialize(writer, value);
        xml = writer.ToString();
        // Reads from the string just written, so the result is a new object built from the XML.
        return (T)serializer.Deserialize(new StringReader(xml));
    }
}

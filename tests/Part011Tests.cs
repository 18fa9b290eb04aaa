/*
 * Tests the XML model of the two schema versions aliased as V1 and V4. The tests cover the
 * extension methods that map schema enums to internal enums, the text XmlSerializer writes for
 * alias enum names, and schema validation of a serialized minute. Serialize and Deserialize wrap
 * XmlSerializer. Minute builds a small V4 minute and loads it into an XmlDocument for
 * ValidateWithSchema.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DOM.Extensions;
using Ralbenex.GALRONEX.Services.DOM.XSD;
using Xunit;
using V1 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1;
using V4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

public class Part011Tests
{
    /// <summary>
    /// The serializer writes into a StringWriter, whose encoding is UTF-16, so the declaration says
    /// utf-16. LoadXml accepts that because it reads from a string.
    /// </summary>
    private static string Serialize<T>(T value)
    {
        var writer = new StringWriter();
        new XmlSerializer(typeof(T)).Serialize(writer, value);
        return writer.ToString();
    }

    private static T Deserialize<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));

    // Job: schema values mapped to the internal enums, both format versions.
    [Fact]
    public void Mappings_SchemaValuesToInternalEnums()
    {
        Assert.Equal(NatureActe.DroitFamille, V4.NatureActeType.Droitdelafamille.ToNatureActe());
        Assert.Equal(NatureActe.DroitCollectivitesLocales, V1.NatureActeType.Droitdescollectivitéslocales.ToNatureActe());
        // An undefined numeric value falls back to Autre instead of throwing.
        Assert.Equal(NatureActe.Autre, ((V4.NatureActeType)42).ToNatureActe());
        Assert.Equal(NatureMention.V4_PubliciteFonciere, V4.NatureMentionType.Publicitéfoncière.ToNatureMention());
        // V1 natures stay in their own group, unknown ones included.
        Assert.Equal(NatureMention.V1_EXECUTOIRE, V1.NatureMentionType.EXECUTOIRE.ToNatureMention());
        Assert.Equal(NatureMention.V1_LEGALE_AUTRE, ((V1.NatureMentionType)42).ToNatureMention());
    }

    [Fact]
    public void NotaireType_RoundTripAndUnknownRoleThrows()
    {
        Assert.Equal(RoleNotaire.NotaireParticipant, V4.NotaireType.NotaireParticipant.ToRoleNotaire());
        Assert.Equal(V4.NotaireType.NotaireInstrumentaire, RoleNotaire.NotaireInstrumentaire.ToNotaireType());
        // The reverse mapping has no schema value for Autre or Aucun and throws
        // ArgumentOutOfRangeException for both.
        Assert.Throws<System.ArgumentOutOfRangeException>(() => RoleNotaire.Autre.ToNotaireType());
        Assert.Throws<System.ArgumentOutOfRangeException>(() => RoleNotaire.Aucun.ToNotaireType());
    }

    // The other names (AU, Droit_famille...) are the same values and are written under the schema's name.
    [Fact]
    public void Serializer_WritesSchemaNamesForOtherNames()
    {
        // AU and NotaireInstrumentaire share one value and so compare equal. That makes the
        // Contains check on the written text the real proof of which name is emitted.
        var recueil = new V4.RecueilType { id = "R1", NotaireType = V4.NotaireType.AU, CrpcenOffice = "99001" };
        string xml = Serialize(recueil);
        Assert.Contains(">Notaire Instrumentaire<", xml);
        Assert.Equal(V4.NotaireType.NotaireInstrumentaire, Deserialize<V4.RecueilType>(xml).NotaireType);
        var acte = new V4.MetaDonneesActeType { Nature = V4.NatureActeType.Droit_famille };
        Assert.Contains(">Droit de la famille<", Serialize(acte));
    }

    private static XmlDocument Minute(string index)
    {
        // Only the mention Index varies between calls. The annexe metadata and the annexe body
        // share the id A1, so the IDREF check passes.
        var minute = new V4.MinuteType
        {
            DonneesTechniquesActe = new V4.DonneesTechniquesActeType { CrpcenOffice = "99001", NotaireRef = "N1" },
            DonneesTechniquesMentions = new[] { new V4.MentionDonneesTechniquesType { CrpcenOffice = "99001", Index = index } },
            Acte = new V4.ActeType
            {
                DonneesSigneesCommunes = new V4.DonneesSigneesCommunesType
                {
                    MetaDonneesActe = new V4.MetaDonneesActeType { Objet = "Vente", NumeroChronoOffice = "1" },
                    AnnexesMetaDonnees = new[] { new V4.AnnexeMetaDonneesType { id = "A1", Titre = "Plan" } },
                    AnnexesActe = new[] { new V4.AnnexesTypeAnnexe { id = "A1", Value = new byte[] { 1, 2 } } },
                },
            },
        };
        // Loaded into an XmlDocument because ValidateWithSchema extends XmlDocument and returns
        // the problems it found, empty when the document is valid.
        var doc = new XmlDocument();
        doc.LoadXml(Serialize(minute));
        return doc;
    }

    [Fact]
    public void ValidateWithSchema_AcceptsASerializedMinuteAndReportsBadValues()
    {
        // The schema accepts 2 as the mention Index but rejects the word deux.
        Assert.Empty(Minute("2").ValidateWithSchema(true));
        Assert.NotEmpty(Minute("deux").ValidateWithSchema(true));
    }

    // An annexe body must point at the metadata of an annexe (IDREF to ID).
    [Fact]
    public void ValidateWithSchema_ReportsAnnexeWithoutMetadata()
    {
        XmlDocument doc = Minute("2");
        // Binds the prefix e to the V4 namespace so that XPath can select the serialized elements.
        var ns = new XmlNamespaceManager(doc.NameTable);
        ns.AddNamespace("e", "http://ecaase.real.not/2016/04");
        ((XmlElement)doc.SelectSingleNode("//e:AnnexesActe/e:Annexe", ns)).SetAttribute("id", "A9");
        // Changing the body's id to A9 leaves it pointing at no annexe metadata, so validation
        // reports a problem.
        Assert.NotEmpty(doc.ValidateWithSchema(false));
    }
}

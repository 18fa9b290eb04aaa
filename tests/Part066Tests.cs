using System.Collections.Generic;
using IO.Swagger.Model;
using Newtonsoft.Json;
using Xunit;

public class Part066Tests
{
    // The REST models read a known enum value by its JSON name, and an unknown one as the fallback
    // that the model names (INCONNU) or as the enum's default, instead of failing.
    [Fact]
    public void TolerantEnumConverter_ReadsKnownAndFallsBack()
    {
        Assert.Equal(JsonFonction.NOTAIRE, JsonConvert.DeserializeObject<JsonContact>("{\"fonction\":\"notaire\"}").Fonction);
        Assert.Equal(JsonFonction.INCONNU, JsonConvert.DeserializeObject<JsonContact>("{\"fonction\":\"CLERC\"}").Fonction);
        Assert.Equal(JsonEtatCivil.CELIBATAIRE, JsonConvert.DeserializeObject<JsonPersonnePhysique>("{\"etatCivil\":\"CELIBATAIRE\"}").EtatCivil);
        Assert.Equal(default(JsonEtatCivil), JsonConvert.DeserializeObject<JsonPersonnePhysique>("{\"etatCivil\":\"???\"}").EtatCivil);
        Assert.Contains("\"fonction\": \"NOTAIRE\"", new JsonContact(fonction: JsonFonction.NOTAIRE).ToJson());
        // A name of the earlier API reads as its value and goes out under the current name.
        var personne = JsonConvert.DeserializeObject<JsonPersonnePhysique>("{\"etatCivil\":\"Marie\",\"titre\":\"Mme\"}");
        Assert.Equal(JsonEtatCivil.MARIE, personne.EtatCivil);
        Assert.Contains("\"titre\": \"MADAME\"", personne.ToJson());
    }

    // JsonEtude compares and hashes the office members that its other parts declare nowhere.
    [Fact]
    public void JsonEtude_ComparesOfficeMembers()
    {
        var a = JsonConvert.DeserializeObject<JsonEtude>("{\"crpcen\":\"99006\",\"lettreBureau\":\"A\"}");
        var b = JsonConvert.DeserializeObject<JsonEtude>("{\"crpcen\":\"99006\",\"lettreBureau\":\"A\"}");
        Assert.Equal("99006", a.Crpcen);
        Assert.True(a.Equals(b));
        Assert.Equal(a.GetHashCode(), b.GetHashCode());
        b.Crpcen = "99007";
        Assert.False(a.Equals(b));
    }

    // Issue 48 (models before JsonInfosGenerationPvi): what is read from the API stays in the model.
    // A model with one constructor is built through it, so an argument that the constructor drops
    // is lost from what was read.
    [Fact]
    public void ReadModels_KeepEveryField()
    {
        var document = JsonConvert.DeserializeObject<JsonDocumentActeType>("{\"nature\":[\"CNT\"],\"idPartenaire\":\"P-12\",\"intitule\":\"Vente\"}");
        Assert.Equal("P-12", document.IdPartenaire);
        Assert.Equal("Vente", document.Intitule);
        var pvi = JsonConvert.DeserializeObject<JsonDonneePvi012018>("{\"NOMBREARTICLESCGI\":2}");
        Assert.Equal(2, pvi.NOMBREARTICLESCGI);
        var element = JsonConvert.DeserializeObject<JsonElement>("{\"elementId\":7,\"dernierAccesUtilisateurId\":3}");
        Assert.Contains("\"dernierAccesUtilisateurId\": 3", element.ToJson());
    }

    // Two copies of the same data are equal and hash alike, so a set keeps one of them.
    [Fact]
    public void EqualModels_HashAlike()
    {
        const string dossier = "{\"dossierId\":1,\"partenairesId\":[\"A\",\"B\"]}";
        Assert.Single(new HashSet<JsonDossier> { JsonConvert.DeserializeObject<JsonDossier>(dossier), JsonConvert.DeserializeObject<JsonDossier>(dossier) });
        const string depot = "{\"depotD2048IMMMap\":{\"1\":{},\"2\":{}}}";
        Assert.Single(new HashSet<JsonDepotD2048IMMWrapper> { JsonConvert.DeserializeObject<JsonDepotD2048IMMWrapper>(depot), JsonConvert.DeserializeObject<JsonDepotD2048IMMWrapper>(depot) });
        const string formalites = "{\"entete\":\"Vente\",\"acteRegistreFormaliteEdition\":{}}";
        Assert.True(JsonConvert.DeserializeObject<JsonFormalitesActe>(formalites).Equals(JsonConvert.DeserializeObject<JsonFormalitesActe>(formalites)));
    }
}

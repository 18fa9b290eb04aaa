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
}

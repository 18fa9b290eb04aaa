using System;
using System.Collections.Generic;
using IO.Swagger.Model;
using Newtonsoft.Json;
using VelveRel.Authentic;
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

    // What is read from the API stays in the model.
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

    // Equal models, read from the same JSON, are one
    // key of a hashed set; the interop persons keep the fiche members that their JSON gives; an
    // unreadable date from the service is no date.
    [Fact]
    public void EqualModels_AreOneHashKey()
    {
        var set = new HashSet<object>();
        foreach (var json in new[] { "{\"elementIdList\":[1,2]}", "{\"elementIdList\":[1,2]}" })
            set.Add(JsonConvert.DeserializeObject<JsonMailFilter>(json));
        foreach (var json in new[] { "{\"documentConditionClasseSelectionMap\":{\"A\":true}}", "{\"documentConditionClasseSelectionMap\":{\"A\":true}}" })
            set.Add(JsonConvert.DeserializeObject<JsonTypeProduit>(json));
        set.Add(new JsonSaferReferentiel());
        set.Add(new JsonSaferReferentiel());
        // Two persons are equal when all their fields are, not when their identifiers alone are.
        foreach (var json in new[] { "{\"personnePhysiqueId\":5,\"nom\":\"Durand\",\"partenairesId\":[\"P1\"]}", "{\"personnePhysiqueId\":5,\"nom\":\"Durand\",\"partenairesId\":[\"P1\"]}", "{\"personnePhysiqueId\":5,\"nom\":\"Martin\",\"partenairesId\":[\"P1\"]}" })
            set.Add(JsonConvert.DeserializeObject<JsonPersonnePhysique>(json));
        Assert.Equal(5, set.Count);
    }

    [Fact]
    public void InteropPersons_KeepFicheMembersFromJson()
    {
        const string json = "{\"idPartenaire\":\"P1\",\"intitule\":\"Durand\",\"dateCreation\":20240102,\"id\":\"7\"}";
        JsonFicheType physique = JsonConvert.DeserializeObject<JsonPersonnePhysiqueTypeInteroperabilite>(json);
        JsonFicheType morale = JsonConvert.DeserializeObject<JsonPersonneMoraleTypeInteroperabilite>(json);
        foreach (var fiche in new[] { physique, morale })
        {
            Assert.Equal("P1", fiche.IdPartenaire);
            Assert.Equal("Durand", fiche.Intitule);
            Assert.Equal(20240102m, fiche.DateCreation);
            Assert.Equal("7", fiche.Id);
        }
    }

    // A lot, a building or a product type built or read without an optional enum value leaves it
    // unset, so its JSON names no value that the source never gave.
    [Fact]
    public void OmittedEnumValues_StayOutOfJson()
    {
        foreach (var json in new[] { new JsonLot(numero: "12").ToJson(), JsonConvert.DeserializeObject<JsonLot>("{\"numero\":\"12\"}").ToJson(),
            new JsonImmeuble(nom: "Villa").ToJson(), new JsonTypeProduit(libelle: "Vente").ToJson(), JsonConvert.DeserializeObject<JsonTypeProduit>("{\"libelle\":\"Vente\"}").ToJson() })
            Assert.DoesNotContain(": 0", json);
        Assert.Contains("\"appartementCave\": \"OUI\"", new JsonLot(appartementCave: JsonPseudoBoolean.OUI).ToJson());
    }

    [Fact]
    public void FromAuthenticDtNull_UnreadableTextIsNoDate()
    {
        Assert.Equal(new DateTime(2017, 11, 6), "2017-11-06".FromAuthenticDtNull());
        Assert.Null("".FromAuthenticDtNull());
        Assert.Null("06/11/2017 bis".FromAuthenticDtNull());
    }
}

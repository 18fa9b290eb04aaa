using System;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;
using Xunit;
using ZalsaRen.WinNotaires.Business;

// Part 048's civil-status (COMEDEC) requests: made by DemandeEtatCivil.Create for a client of a file of the office database,
// checked against their schemas and V5 rules, written as the unsigned request flux and its routing envelope.
[Collection("WinnotDatabase")]
public class Part048EtatCivilTests : IClassFixture<Part048Database>, IDisposable
{
    private readonly bool _parametres;
    private readonly string _crpcen;
    private readonly Utilisateur _utilisateur;

    public Part048EtatCivilTests(Part048Database db)
    {
        // What the office enters once: its CRPCEN (request identifier), its civil-status motive (rule RGD512), its user (a
        // notary, the requester's name), and Paris in the town reference table (the birth place's INSEE code, rule RGD509).
        ParametresEtude.ResetCache();
        _parametres = WinnotDB.Connection.ExecuteScalarSQL("SELECT COUNT(*) FROM PARAM") > 0;
        _crpcen = ParametresEtude.Current.Crpcen;
        ParametresEtude.Current.Crpcen = "75001";
        Assert.True(ParametresEtude.Current.Save());
        WinnotDB.Connection.ExecuteSQL("INSERT INTO ETATCIVP (MOTIFSCEC) SELECT 'VENTE' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ETATCIVP)");
        Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatcivilParam.ResetCache();
        // The user, as another test may have made it, is made the notary LEROY for the test.
        _utilisateur = Utilisateur.GetUtilisateur(ParametresIni.DernierConnecte);
        Utilisateur notaire = Utilisateur.GetUtilisateur(ParametresIni.DernierConnecte) ?? new Utilisateur { Initiales = ParametresIni.DernierConnecte };
        notaire.Nom = "LEROY";
        notaire.Categorie = TypeUtilisateur.Notaire;
        Assert.True(notaire.Save());
        Part048Database.Executer("INSERT INTO TOPAD (CODE_DEP, CODE_COM, LIB_COM) SELECT ?, ?, ? FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM TOPAD WHERE LIB_COM = ?)",
            "75", "056", "PARIS", "PARIS");
        ToPadCollection.ResetCache();
    }

    // The office's CRPCEN and its user go back as they were (a settings row or a user made here is deleted).
    public void Dispose()
    {
        ParametresEtude.ResetCache();
        ParametresEtude.Current.Crpcen = _crpcen;
        Assert.True(_parametres ? ParametresEtude.Current.Save() : WinnotDB.Connection.ExecuteSQL("DELETE FROM PARAM"));
        ParametresEtude.ResetCache();
        Utilisateur notaire = Utilisateur.GetUtilisateur(ParametresIni.DernierConnecte);
        if (_utilisateur == null)
            Assert.True(notaire.Delete());
        else
        {
            notaire.Nom = _utilisateur.Nom;
            notaire.Categorie = _utilisateur.Categorie;
            Assert.True(notaire.Save());
        }
    }

    /// <summary>A birth check (VAN) for a new client of a new file, born on that day in that town of France.</summary>
    private static DemandeEtatCivil Demande(DateTime naissance, string commune)
    {
        var dossier = new Dossier { Nom = "ETAT CIVIL MARTIN" };
        Assert.True(dossier.Save());
        var client = new Client { Nom = "MARTIN", Prenom = "Paul", Qualite = "Monsieur", Type = ZalsaRen.WinNotaires.Common.TypeClientWinnot.PersonnePhysique,
            DateNaissance = naissance, LieuNaissance = commune, PaysNaissance = "FRANCE" };
        Assert.True(client.Save());
        return DemandeEtatCivil.Create(dossier.Num, 0, client.Num, TypeActeEC.VAN, null, false);
    }

    [Fact]
    public void ABirthCheckRequestIsValidAndWrittenAsItsFluxAndEnvelope()
    {
        DemandeEtatCivil d = Demande(new DateTime(1980, 7, 14), "Paris");
        string erreurs;
        Assert.True(DemandeEtatCivil.IsDemandeValide(d, out erreurs), erreurs);
        Assert.Equal(ZalsaRen.WinNotaires.Common.Teleactes.EtatEtatCivil.EnCoursValide, d.Etat);
        string flux = DemandeEtatCivilSend.GetUnsignedFlux(d), enveloppe = d.Message_Enveloppe_Demande.ToXmlString();
        Assert.Contains("<code_type>VAN</code_type>", flux);
        Assert.Contains("<version_format>D.0.5an</version_format>", flux);
        Assert.Contains("<nom>LEROY-</nom>", flux);
        // Part 030 reads the request back with its own 0.5 model (as it does beside a returned PDF).
        Ralbenex.Notaires.EtatCivil.ExtractionPdf.Demande05.message_demande lu;
        Assert.True(Ralbenex.Notaires.EtatCivil.ExtractionPdf.Demande05.message_demande.Deserialize(flux, out lu));
        Assert.Equal("MARTIN", lu.titulaire[0].nom);
        Assert.Equal("75056", lu.evenement.adresse.code_commune);
        Assert.Contains("_75001_75056_" + d.NumeroDocument + "</identifiant_demande>", flux);
        Assert.Contains("<version_format>ED.0.5a</version_format>", enveloppe);
        Assert.Contains("<complement>VENTE</complement>", enveloppe);
    }

    [Fact]
    public void AMarriageCheckForAWidowedClientWithoutItsMarriageDateOrPlaceKeepsTheClientAsItsHolder()
    {
        var dossier = new Dossier { Nom = "ETAT CIVIL MARTIN" };
        Assert.True(dossier.Save());
        var client = new Client { Nom = "MARTIN", Prenom = "Paul", Qualite = "Monsieur", Type = ZalsaRen.WinNotaires.Common.TypeClientWinnot.PersonnePhysique,
            DateNaissance = new DateTime(1950, 7, 14), LieuNaissance = "Paris", PaysNaissance = "FRANCE", Situation = ZalsaRen.WinNotaires.Common.SituationMatrimonialeClient.Veuf };
        Assert.True(client.Save());
        DemandeEtatCivil d = DemandeEtatCivil.Create(dossier.Num, 0, client.Num, TypeActeEC.VAM, null, false);
        Assert.Equal("MARTIN", Assert.Single(d.TitulaireCollection).Nom);
    }

    [Fact]
    public void ABirthTownMissingFromTheReferenceTableLeavesTheRequestWithoutItsInseeCode()
    {
        DemandeEtatCivil d = Demande(new DateTime(1980, 7, 14), "VILLE SANS REFERENCE");
        string erreurs;
        Assert.False(DemandeEtatCivil.IsDemandeValide(d, out erreurs));
        Assert.Contains("RGD509", erreurs);
        Assert.Equal(ZalsaRen.WinNotaires.Common.Teleactes.EtatEtatCivil.EnCoursDePreparation, d.Etat);
    }

    [Fact]
    public void AYearToComeBreaksTheYearRule()
    {
        string erreurs;
        Assert.False(DemandeEtatCivil.IsDemandeValide(Demande(new DateTime(2990, 7, 14), "Paris"), out erreurs));
        Assert.StartsWith("Erreur validation : ", erreurs);
        Assert.Contains("La valeur année doit etre comprise entre 1000 et l'année en cours", erreurs);
    }
}

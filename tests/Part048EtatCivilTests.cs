using System;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;
using Xunit;

// Part 048's civil-status (COMEDEC) requests: built as DemandeEtatCivil.Create fills them, checked against their schemas and V5 rules,
// written as the unsigned request flux and its routing envelope.
[Collection("WinnotDatabase")]
public class Part048EtatCivilTests : IClassFixture<Part048Database>
{
    public Part048EtatCivilTests(Part048Database db)
    {
        // The office's settings: its CRPCEN (request identifier) and its civil-status motive (rule RGD512).
        var etude = ParametresEtude.Current;
        if (string.IsNullOrEmpty(etude.Crpcen))
        {
            // PARAM has no key: its row is written anew.
            WinnotDB.Connection.ExecuteSQL("DELETE FROM PARAM");
            ParametresEtude.ResetCache();
            etude = ParametresEtude.Current;
            etude.Crpcen = "75001";
            etude.Save();
        }
        WinnotDB.Connection.ExecuteSQL("INSERT INTO ETATCIVP (MOTIFSCEC, STATUTCGU) SELECT 'VENTE', 2 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ETATCIVP)");
        Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil.EtatcivilParam.ResetCache();
    }

    private static DemandeEtatCivil Demande(string annee)
    {
        var d = new DemandeEtatCivil(125, 3) { NumeroDocument = 1, Version = EnumVersionFormat.A5Demande.ToString(), Ruleset = "V5" };
        d.Entete = new EnteteDemande { Horodatage = DateTime.Now, VersionFormat = EnumVersionFormat.A5Demande, ContexteDemande = "125-3-1-0" };
        d.Demandeur = new DemandeurType { Qualite = "Maître", Nom = "DURAND-", Adresse = new DemandeurAdresse { Commune = "PARIS", Pays = "France" } };
        d.QualificationDemande.TypeActe = TypeActeEC.VAN;
        d.QualificationDemande.RefDemande = d.Entete.ContexteDemande;
        var t = new TitulaireTypeV5 { Nom = "MARTIN", Sexe = Sexe.M, Ordre = 1, JourNaissance = "14", MoisNaissance = "07", AnneeNaissance = annee,
            Libelle_paysNaissance = "FRANCE", Code_communeNaissance = "75056", Libelle_communeNaissance = "PARIS", DepartementNaissance = "75" };
        t.Prenoms_Collection.Add(new prenomType { Numero = 1, Prenom = "Paul" });
        d.TitulaireCollection.Add(t);
        d.Evenement.DateEvenement = new dateJourMoisHeureNonObligatoiresType { Jour = "14", Mois = "07", Annee = annee };
        d.Evenement.Lieu = new LieuObligatoireType { Libelle_pays = "FRANCE", Code_commune = "75056", Libelle_commune = "PARIS", Departement = "75" };
        d.QualificationDemande.Complement = DemandeEtatCivil.GetMotifDemandeEtatCivilFromType(125, 3, ZalsaRen.WinNotaires.Common.Constantes.EnumDestinataireEtatCivil.ANTS);
        d.Message_Enveloppe_Demande.QualificationDemande.Complement = d.QualificationDemande.Complement;
        d.Entete.IdDemande = DemandeEtatCivilSend.SetIdentifiantSysteme(d);
        d.Message_Enveloppe_Demande = DemandeEtatCivilSend.SetMessage_Enveloppe_Demande(d);
        return d;
    }

    [Fact]
    public void ABirthCheckRequestIsValidAndWrittenAsItsFluxAndEnvelope()
    {
        DemandeEtatCivil d = Demande("1980");
        string erreurs;
        Assert.True(DemandeEtatCivil.IsDemandeValide(d, out erreurs), erreurs);
        string flux = DemandeEtatCivilSend.GetUnsignedFlux(d), enveloppe = d.Message_Enveloppe_Demande.ToXmlString();
        Assert.Contains("<code_type>VAN</code_type>", flux);
        Assert.Contains("<version_format>D.0.5an</version_format>", flux);
        // Part 030 reads the request back with its own 0.5 model (as it does beside a returned PDF).
        Ralbenex.Notaires.EtatCivil.ExtractionPdf.Demande05.message_demande lu;
        Assert.True(Ralbenex.Notaires.EtatCivil.ExtractionPdf.Demande05.message_demande.Deserialize(flux, out lu));
        Assert.Equal("MARTIN", lu.titulaire[0].nom);
        Assert.Equal("75056", lu.evenement.adresse.code_commune);
        Assert.Contains("_75001_75056_1</identifiant_demande>", flux);
        Assert.Contains("<version_format>ED.0.5a</version_format>", enveloppe);
        Assert.Contains("<complement>VENTE</complement>", enveloppe);
    }

    [Fact]
    public void AYearAfterTheCurrentOneBreaksTheYearRule()
    {
        string erreurs;
        Assert.False(DemandeEtatCivil.IsDemandeValide(Demande((DateTime.Now.Year + 1).ToString()), out erreurs));
        Assert.StartsWith("Erreur validation : ", erreurs);
        Assert.Contains("La valeur année doit etre comprise entre 1000 et l'année en cours", erreurs);
    }
}

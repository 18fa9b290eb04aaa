/*
 * Drives the mortgage-registration reply handling against a test database. An INSCRIPT row is
 * saved in a sent state, a copy of the shared support reply XML is handed to one of the
 * TraitementRetourInscription methods, and then the row, the history folder and TAHIST are read
 * back. Other tests check how label pairs choose a flux kind in both routers, how
 * SendCommon.UpdateEtatFormalitePost advances the inscriptions of one deposit, and a save, reload,
 * validation and flux-writing round trip for the creation objects. The WinnotDatabase collection
 * and the Part048Database fixture make these tests run one at a time on the same database.
 */
using System;
using System.IO;
using System.Xml;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business;
using Ralbenex.WinNotaires.Teleactes.Business.Retour;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Xunit;

// Part 048's replies to mortgage registrations: routed by their labels, then the INSCRIPT row, the history and TAHIST updated.
[Collection("WinnotDatabase")]
public class Part048FormalitesTests : IClassFixture<Part048Database>
{
    /// <summary>
    /// The fixture is requested only so that it is built first; the constructor keeps nothing from
    /// it.
    /// </summary>
    public Part048FormalitesTests(Part048Database db) { }

    /// <summary>
    /// Saves a fresh INSCRIPT row for dossier 48, with new register and document numbers from GetID
    /// so tests never share keys. A depNum of 0 leaves it outside any deposit, and the default
    /// state is the sent state the reply treatments start from.
    /// </summary>
    private static Inscript Sent(decimal depNum = 0, EtatInscription etat = EtatInscription.EnvoyeeEnCoursDeTraitement)
    {
        var inscript = new Inscript
        {
            Numero = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites),
            NumeroDocument = WinnotTools.GetID(WinnotTools.NomObjet.Document),
            NumeroDossier = 48, DepNum = depNum, Titre = "INSCRIPTION 48", Etat = (int)etat
        };
        Assert.True(inscript.Save());
        return inscript;
    }

    /// <summary>
    /// Each call returns a private copy of the support reply, because a successful treatment moves
    /// the file it is given away from its path.
    /// </summary>
    private static string Reply()
    {
        string path = Path.Combine(Path.GetTempPath(), "p048f_" + Guid.NewGuid().ToString("N") + ".xml");
        // Walks up from the test binaries until a Support folder holding the reply is found; if
        // none exists, d ends up null and the test stops with an exception.
        var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!File.Exists(Path.Combine(d.FullName, "Support", "Part048RetourInscription.xml"))) d = d.Parent;
        File.Copy(Path.Combine(d.FullName, "Support", "Part048RetourInscription.xml"), path);
        return path;
    }

    private static XmlDocument Load(string path)
    {
        // With XmlResolver set to null, Load fetches no external DTD or entity referenced by the
        // file.
        var xml = new XmlDocument { XmlResolver = null };
        xml.Load(path);
        return xml;
    }

    [Fact]
    public void IntegrationReplyMovesTheInscriptionOnFilesTheFluxAndWritesItsHistoryRow()
    {
        Inscript inscript = Sent();
        string path = Reply();
        // RI with an empty answer label maps to the integration flux, and its int value is what
        // TAHIST.FLUXID is compared with below.
        TypeFlux type = TraitementRetourInscription.GetTypeFlux("RI", string.Empty, "V");

        Assert.True(TraitementRetourInscription.TraitementRIInscription((int)inscript.NumeroDocument, path, type, Load(path), 0, VersionProjet.Version2009));

        Inscript relue = Inscript.GetInscript(inscript.Numero);
        Assert.Equal((int)EtatInscription.EnvoyeePriseEnCompteParFIDJI, (int)relue.Etat);
        // The integration time is read from the reply file, not from the clock, so the expected
        // value is fixed.
        Assert.Equal(new DateTime(2026, 3, 2, 10, 14, 0), relue.DateInt);
        Assert.False(File.Exists(path)); // filed in the history of dossier 48
        // The history copy is named after the flux and the register number, inside one folder per
        // dossier under RepertoireHistoriqueTeleactes.
        Assert.True(File.Exists(Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes, "48", "IntegrationInscription_" + (int)inscript.Numero + ".xml")));
        Assert.True(WinnotDB.Connection.ExecuteSQL("SELECT 1 FROM TAHIST WHERE DOC_NUM = " + inscript.NumeroDocument + " AND FLUXID = '" + (int)type + "'"));
    }

    [Fact]
    public void PublicationKeepsTheRegistryReferenceAndRefusalKeepsItsReasons()
    {
        // Both rows are treated with copies of the same support file, so that file carries the
        // publication reference as well as the refusal reason and date.
        Inscript publiee = Sent(), refusee = Sent();
        string p1 = Reply(), p2 = Reply();

        Assert.True(TraitementRetourInscription.TraitementSIPBInscription((int)publiee.NumeroDocument, p1, TypeFlux.AcceptationInscriptionInitiale, Load(p1), 0, VersionProjet.Version2009));
        Assert.True(TraitementRetourInscription.TraitementARInscription((int)refusee.NumeroDocument, p2, TypeFlux.RefusIntegrationInscription, Load(p2), 0, VersionProjet.Version2009));

        Inscript a = Inscript.GetInscript(publiee.Numero), r = Inscript.GetInscript(refusee.Numero);
        Assert.Equal((int)EtatInscription.Integree, (int)a.Etat);
        Assert.Equal(2026, (int)a.IntegrationAnneeReference);
        Assert.Equal("V", a.IntegrationReferenceCode);
        Assert.Equal(1234, (int)a.IntegrationNumeroReference);
        Assert.Equal("7504P01", a.CodeSagesPublication);
        Assert.Equal((int)EtatInscription.RefusIntegration, (int)r.Etat);
        // Trim makes the check ignore blanks around the stored reason.
        Assert.Equal("Bordereau illisible", r.Error.Trim());
        Assert.Equal(new DateTime(2026, 3, 2, 10, 15, 0), r.DateRefus);
    }

    [Fact]
    public void ReplyToAnUnknownDocumentChangesNothing()
    {
        string path = Reply();
        // 999999 names no saved document and 0 names none at all. Both treatments must return
        // false, and the file then stays where it was, unlike after a successful run.
        Assert.False(TraitementRetourInscription.TraitementSIRJInscription(999999, path, TypeFlux.RefusDefinitifInscription, Load(path), 0, VersionProjet.Version2009));
        Assert.False(TraitementRetourInscription.TraitementRIInscription(0, path, TypeFlux.IntegrationInscription, Load(path), 0, VersionProjet.Version2009));
        Assert.True(File.Exists(path));
    }

    [Theory]
    [InlineData("RI", "", TypeFlux.IntegrationInscription, TypeFlux.IntegrationBorr)]
    [InlineData("AR", "", TypeFlux.RefusIntegrationInscription, TypeFlux.RefusIntegrationBorr)]
    [InlineData("SI", "PB", TypeFlux.AcceptationInscriptionInitiale, TypeFlux.AcceptationBorrInitial)]
    [InlineData("SI", "RF", TypeFlux.RefusInscription, TypeFlux.RefusBorr)]
    [InlineData("SI", "RJ", TypeFlux.RefusDefinitifInscription, TypeFlux.RefusDefinitifBorr)]
    [InlineData("SI", "RP", TypeFlux.RejetPartielInscription, TypeFlux.RejetPartielBorr)]
    [InlineData("SI", "MR", TypeFlux.MentionRejetInscription, TypeFlux.MentionRejetBorr)]
    [InlineData("SI", "XX", TypeFlux.Indetermine, TypeFlux.Indetermine)]
    [InlineData("FT", "", TypeFlux.Indetermine, TypeFlux.Indetermine)]
    public void ReplyKindComesFromItsLabelsForInscriptionsAndRectifyingSlips(string code, string reponse, TypeFlux inscription, TypeFlux borr)
    {
        // Each router keeps its own fixed third argument here (V and G). An unknown answer under
        // SI, or an unknown code such as FT, gives Indetermine.
        Assert.Equal(inscription, TraitementRetourInscription.GetTypeFlux(code, reponse, "V"));
        Assert.Equal(borr, TraitementRetourBORR.GetTypeFlux(code, reponse, "G"));
    }

    [Fact]
    public void DepositTakenInCarriesOnlyItsInscriptionsNotYetThere()
    {
        // A fresh register number serves as the deposit number, so two of the three rows share the
        // deposit and the third, with depNum 0, does not.
        decimal depNum = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
        Inscript envoyee = Sent(depNum), publiee = Sent(depNum, EtatInscription.Integree), autre = Sent();
        var date = new DateTime(2026, 3, 5);

        // Only this deposit's rows still in the sent state move to taken-in, with the given date
        // as DateInt. The integrated row keeps its state, and the row outside the deposit is left
        // untouched.
        Assert.True(SendCommon.UpdateEtatFormalitePost(depNum, date));

        Assert.Equal((int)EtatInscription.EnvoyeePriseEnCompteParFIDJI, (int)Inscript.GetInscript(envoyee.Numero).Etat);
        Assert.Equal(date, Inscript.GetInscript(envoyee.Numero).DateInt);
        Assert.Equal((int)EtatInscription.Integree, (int)Inscript.GetInscript(publiee.Numero).Etat);
        Assert.Equal((int)EtatInscription.EnvoyeeEnCoursDeTraitement, (int)Inscript.GetInscript(autre.Numero).Etat);
    }

    [Fact]
    public void PostFormalitiesOfAFilingWaitUntilEachOfItsDeclarationsIsValidated()
    {
        // Builds a sale filing in the EnvoiBo state with no inscriptions and two capital-gains
        // declarations. The first is validated and the second is in the given state; the lambda
        // returns whether the post formalities can be signed.
        Func<EtatPvi, bool> signable = seconde =>
        {
            var depot = new Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotActeVente
                { Etat = EtatDepot.EnvoiBo, Inscriptions = new Ralbenex.WinNotaires.Teleactes.Business.Inscriptions.InscriptionHypothecaireCollection() };
            foreach (EtatPvi etat in new[] { EtatPvi.PVIValidee, seconde })
                depot.PlusValues.Add(new Ralbenex.WinNotaires.Teleactes.Business.PlusValues.PlusValuesImmo { Etat = etat });
            return depot.CanSignFormalitePost;
        };
        // A single declaration still in preparation blocks signing; once both are validated,
        // signing is allowed.
        Assert.False(signable(EtatPvi.EnCoursDePreparation));
        Assert.True(signable(EtatPvi.PVIValidee));
    }

    // A registration and a release (full and simplified), as the creation screens make them (version from the SPF code):
    // saved (INSCRIPT/RADIAT, DOCAACT, XML in the archive), read back, checked against the 2009 rules, written as flux.
    [Fact]
    public void RegistrationAndReleasesAreSavedReadBackCheckedAndWritten()
    {
        var etude = ParametresEtude.Current;
        if (string.IsNullOrEmpty(etude.NomEtude)) // the transfer label ends with the office name
        {
            // PARAM is emptied and the cache reset so that Current reads the table again before
            // the office details are set and saved.
            WinnotDB.Connection.ExecuteSQL("DELETE FROM PARAM");
            ParametresEtude.ResetCache();
            etude = ParametresEtude.Current;
            etude.NomEtude = "OFFICE NOTARIAL"; etude.TypeScpNotaire = "NOT"; etude.VilleEtude = "PARIS"; etude.Crpcen = "75001";
            etude.Save();
        }
        var inscription = new Ralbenex.WinNotaires.Teleactes.Business.Inscriptions.InscriptionHypothecaire
            { VersionCH = VersionProjet.Version2009, NumeroDossier = 48, Titre = "INSCRIPTION 48", CodeSages = "7504P01" };
        var radiation = new Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaire { VersionCH = VersionProjet.Version2009, NumeroDossier = 48, CodeSages = "7504P01" };
        var simple = new Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaireSimple { VersionCH = VersionProjet.Version2009, NumeroDossier = 48, CodeSages = "7504P01" };
        Assert.True(inscription.Save());
        Assert.True(radiation.Save());
        Assert.True(simple.Save());

        var i = Ralbenex.WinNotaires.Teleactes.Business.Inscriptions.InscriptionHypothecaire.Load(inscription.Numero);
        var r = Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaire.Load(radiation.Numero);
        var s = Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaireSimple.Load(simple.Numero);
        // Loading restores the title and picks the 2009 rule set from VersionCH.
        Assert.Equal(("INSCRIPTION 48", "Ruleset2009"), (i.Titre, i.Ruleset));
        Assert.Equal(VersionProjet.Version2009, r.VersionCH);
        Assert.True(Inscript.GetInscript(inscription.Numero) != null && Radiat.GetRadiat(simple.Numero) != null);
        string erreurs = string.Empty;
        Assert.False(ZalsaRen.Common.Validation.ValidItem.IsValidObject(i, i.Ruleset, ref erreurs)); // no creditor, no debtor
        Assert.Contains("créancier", erreurs);
        // The simplified release needs no parties, so it passes its own rule set.
        Assert.True(ZalsaRen.Common.Validation.ValidItem.IsValidObject(s, s.Ruleset));
        foreach (string flux in new[] { Ralbenex.WinNotaires.Teleactes.Business.Inscriptions.InscriptionHypothecaire.GetUnsignedFlux(i, true),
            Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaire.GetUnsignedFlux(r, false),
            Ralbenex.WinNotaires.Teleactes.Business.Radiations.RadiationHypothequaireSimple.GetUnsignedFlux(s, true) })
        {
            // Each written flux must parse as XML, with no external references resolved, and have
            // flux as the local name of its root.
            var xml = new XmlDocument { XmlResolver = null };
            xml.LoadXml(flux);
            Assert.Equal("flux", xml.DocumentElement.LocalName);
        }
    }
}

/*
 * Exercises the minute, note deposit, mention deposit and recueil flux classes, along with the
 * certificate helper, all end to end. Each test builds a schema object in memory, serializes it to
 * XML in a temporary folder for that test instance, loads it through a facade or flux class, and
 * asserts on the extracted data, documents, certificates and validation results. The constructor
 * points the shared preferences' local working directory at that folder, and Dispose restores the
 * previous value and deletes the folder. The builders produce a V4 minute with two signed
 * recueils, so each test only changes the piece it examines.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Flux.Core;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Flux.Helpers;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Flux.ValidationRules;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Flux;
using Xunit;
using DTO = Ralbenex.GALRONEX.Flux.DTO;
using V1 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1;
using V4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

/// <summary>
/// xUnit creates a new instance for each test, so each test gets its own folder and its own save
/// and restore of the working directory.
/// </summary>
public class Part003Tests : IDisposable
{
    /// <summary>
    /// The GUID in "N" format (32 hex digits, no dashes) keeps the folder name distinct across
    /// instances and repeated runs.
    /// </summary>
    private readonly string dossier = Path.Combine(Path.GetTempPath(), "Part003Tests-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Field initializers run before the constructor body, so this holds the directory that was set
    /// before this test redirected it. Dispose writes it back.
    /// </summary>
    private readonly string repertoire = Ralbenex.GALRONEX.Preferences.Preferences.Instance.RepertoireDeTravailLocal;

    public Part003Tests()
    {
        // The folder is created before the preferences point at it, so later extraction and save
        // calls find an existing directory.
        Directory.CreateDirectory(dossier);
        // The preferences object is a process-wide singleton, so this redirection is shared state
        // until Dispose undoes it.
        Ralbenex.GALRONEX.Preferences.Preferences.Instance.RepertoireDeTravailLocal = dossier;
    }

    public void Dispose()
    {
        // The setting is restored before the delete, so the preferences do not keep pointing at a
        // folder that is being removed.
        Ralbenex.GALRONEX.Preferences.Preferences.Instance.RepertoireDeTravailLocal = repertoire;
        // The recursive flag also removes any subfolders that extraction or saving created under
        // the temporary folder.
        Directory.Delete(dossier, true);
    }

    #region flux built with the schema classes

    /// <summary>
    /// Serves as both the deed's establishment date and each recueil's witness signature date, so
    /// tests compare against one known value.
    /// </summary>
    private static readonly DateTime DateActe = new DateTime(2024, 3, 15, 10, 30, 0);

    // A self-signed test certificate (CN=Me Jeanne Martin, O=Office Test).
    private const string Certificat =
        "MIICWDCCAcGgAwIBAgIUYz1pLxELgQqQofCyuNjIUGSF/bMwDQYJKoZIhvcNAQELBQAwPjELMAkGA1UEBhMCRlIxFDASBgNVBAoMC09mZmljZSBUZXN0MRkwFwYDVQQDDBBNZSBKZWFubmUgTWFydGluMB4XDTI2MTIxMzEwMjExN1oXDTM2MTIxMDEwMjExN1owPjELMAkGA1UEBhMCRlIxFDASBgNVBAoMC09mZmljZSBUZXN0MRkwFwYDVQQDDBBNZSBKZWFubmUgTWFydGluMIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQC6jGNvq90MSKgoCEGO832wJkgOOggTOnfXbESWKKX7OfR64KK1oBtDUkZoYfmPJZ7hYPDxbwffTHe7g21kNwix9wVfwwidePLYrlbG14+DlMFUaeNXzhFrzB5FNoF/+eLJuYCBBCKJqyIaQ0VXGw3EXTBZW0twdo73JLX1YL6M5wIDAQABo1MwUTAdBgNVHQ4EFgQU6akMH9DktR65/5y+PWH36I9145EwHwYDVR0jBBgwFoAU6akMH9DktR65/5y+PWH36I9145EwDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAAOBgQBy8sSkvG88RUdE1Vj+OFYzaTFa1/jRwtoJPwf6vAWCdmU61reGkF4YWRr91YqPUZiEVD8g5o8H+fkjaai9Gsse/yneLoPVOEzX77vYoUYNmwaRUPP53sPF7wcGPz8TVHPV1Z3f3sl0k8vpQHH70kx60KSd+7vQrD3w3XQ47AMo9g==";

    /// <summary>
    /// Produces fake PDF bytes, a header plus a tag, so each document's content differs and can be
    /// matched byte for byte after extraction. For example, Pdf("acte") gives the text "%PDF-1.4
    /// acte". ASCII encoding turns the é of "corps signé" into "?", but both sides of each
    /// comparison go through this same call.
    /// </summary>
    private static byte[] Pdf(string texte) => Encoding.ASCII.GetBytes("%PDF-1.4 " + texte);

    /// <summary>
    /// Builds an XML-DSig signature whose KeyInfo holds one X509Data entry with the certificate
    /// bytes. The parallel ItemsElementName arrays name each item's element. Object carries a
    /// xades:SigningTime in the given namespace, so both XAdES versions can be tested. With
    /// avecCertificat false, KeyInfo is null.
    /// </summary>
    private static V4.SignatureType Signature(string signingTimeNamespace, bool avecCertificat = true)
    {
        var doc = new XmlDocument();
        // The element is created by its owner document but not appended to it. XmlSerializer
        // writes it where it sits in Any.
        XmlElement temps = doc.CreateElement("xades", "SigningTime", signingTimeNamespace);
        // The time has no offset. Tests expect SignatureDateTime to come back as exactly this
        // value.
        temps.InnerText = "2024-03-15T10:35:00";
        return new V4.SignatureType
        {
            KeyInfo = avecCertificat ? new V4.KeyInfoType
            {
                Items = new object[] { new V4.X509DataType { Items = new object[] { Convert.FromBase64String(Certificat) }, ItemsElementName = new[] { V4.ItemsChoiceType.X509Certificate } } },
                ItemsElementName = new[] { V4.ItemsChoiceType2.X509Data },
            } : null,
            Object = new[] { new V4.ObjectType { Any = new XmlNode[] { temps } } },
        };
    }

    /// <summary>
    /// Builds a recueil for one office. CrpcenOffice is "9900" plus the id's last character, so
    /// REC2 gives 99002. It has one natural-person party, whose id is reused for the single witness
    /// signature, plus a recueil body PDF and a signature in the 1.3.2 namespace. id.Last() throws
    /// on an empty id.
    /// </summary>
    private static V4.RecueilType Recueil(string id, V4.NotaireType notaireType, string idPartie)
    {
        return new V4.RecueilType
        {
            id = id,
            CrpcenOffice = "9900" + id.Last(),
            NotaireType = notaireType,
            EtablissementOffice = new V4.EtablissementType { RaisonSociale = "Office " + id, Adresse = new V4.AdresseType { Localite = "Paris" } },
            PartiesTemoins = new V4.PartiesTemoinsType
            {
                ClientPersonnePhysique = new[]
                {
                    new V4.PersonnePhysiqueType
                    {
                        // XmlSerializer omits an optional enum unless its Specified flag is true.
                        // The mapping test expects this value back as Ctélégale.
                        id = idPartie, Qualite = "Vendeur", RegimeMatrimonial = V4.RegimeMatrimonialType.CtéLégale, RegimeMatrimonialSpecified = true,
                        EtatCivil = new V4.EtatCivilPersonnePhysiqueType { Civilite = V4.CiviliteType.madame, Nom = "Durand", DateNaissance = new DateTime(1970, 1, 2), Prenoms = new[] { new V4.PrenomsTypePrenom { id = "1", Libelle = "Claire" } } },
                    },
                },
            },
            CorpsRecueil = new V4.CorpsRecueilType { ImageCorps = Pdf("recueil") },
            SignaturePartiesTemoins = new[] { new V4.SignaturePartieTemoinType { id = idPartie, DateRecueil = DateActe, DateRecueilSpecified = true, LieuRecueil = "Paris", ImageSignature = new V4.SignaturePartieTemoinTypeImageSignature { Value = new byte[] { 1, 2 } } } },
            Signature = Signature("http://uri.etsi.org/01903/v1.3.2#"),
        };
    }

    /// <summary>
    /// Annex metadata always declares ANX1, while the annex body uses idAnnexeCorps, so any other
    /// id makes the two disagree. With no recueils passed, it uses REC1 as AU and REC2 as
    /// participant. The first test expects REC1 back as the instrumentary notary's recueil.
    /// </summary>
    private static V4.MinuteType Minute(string idAnnexeCorps = "ANX1", params V4.RecueilType[] recueils)
    {
        return new V4.MinuteType
        {
            DonneesTechniquesActe = new V4.DonneesTechniquesActeType { CrpcenOffice = "99001", NotaireRef = "NOT01", ChronoMicenActe = "2024-000123" },
            Acte = new V4.ActeType
            {
                DonneesSigneesCommunes = new V4.DonneesSigneesCommunesType
                {
                    MetaDonneesActe = new V4.MetaDonneesActeType { DateEtablissement = DateActe, NumeroChronoOffice = "2024-15", Nature = V4.NatureActeType.Droitimmobilier, Objet = "Vente" },
                    AnnexesMetaDonnees = new[] { new V4.AnnexeMetaDonneesType { id = "ANX1", Titre = "Plan", Format = V4.FormatAnnexeType.PDF } },
                    CorpsActe = new V4.CorpsType { TexteCorps = "Texte de l'acte.", ImageCorps = new V4.CorpsTypeImageCorps { Value = Pdf("acte") } },
                    AnnexesActe = new[] { new V4.AnnexesTypeAnnexe { id = idAnnexeCorps, Value = Pdf("plan") } },
                },
                DonneesSigneesNI = new V4.DonneesSigneesNIType
                {
                    RecueilsActe = new V4.RecueilsActeType { Recueil = recueils.Length > 0 ? recueils : new[] { Recueil("REC1", V4.NotaireType.AU, "PP1"), Recueil("REC2", V4.NotaireType.NotaireParticipant, "PP2") } },
                },
            },
        };
    }

    /// <summary>
    /// Serializes any schema object to a file in the temporary folder and returns its full path.
    /// The using block closes and flushes the writer before the path reaches a reader.
    /// </summary>
    private string Ecrire<T>(T flux, string nom)
    {
        string fichier = Path.Combine(dossier, nom);
        using (var writer = XmlWriter.Create(fichier))
            new XmlSerializer(typeof(T)).Serialize(writer, flux);
        return fichier;
    }

    #endregion

    // Job: a minute read from Base64, its technical data, annexes, certificates and documents, saved back.
    [Fact]
    public void MinuteV4_ReadFromBase64_ListedAndSavedBack()
    {
        // Writing to disk and reading back gives the XML text as XmlSerializer produced it. That
        // text is then Base64-encoded so the facade's Base64 entry path is exercised.
        string xml = File.ReadAllText(Ecrire(Minute(), "minute.xml"));
        using (var facade = new FluxMinuteFacade(SchemaEcaase.XmlMinuteV4))
        {
            facade.FillFromBase64Value(Base64Helper.EncodeString(xml, null));

            DonneesTechniquesMinute dt = facade.GetDonneesTechniquesMinute();
            // Expects AU to map to NotaireInstrumentaire and Droitimmobilier to DroitImmobilier.
            // The tuple checks all five fields in one assertion.
            Assert.Equal(("99001", RoleNotaire.NotaireInstrumentaire, "2024-000123", NatureActe.DroitImmobilier, "2024-15"),
                (dt.CrpcenOffice, dt.RoleNotaire, dt.NumeroChronoMicen, dt.Nature, dt.NumeroChronoOffice));
            Assert.Equal("ANX1", facade.GetAnnexesActe().Single().id);
            Assert.Equal("REC1", facade.GetRecueilNotaireInstrumentaire().id);
            Assert.Equal("REC2", facade.GetRecueilsNotairesParticipants().Single().id);

            // ExtraireCertificats runs before GetCertificats. The test expects one certificate per
            // signed recueil, in document order.
            facade.ExtraireCertificats();
            Assert.Equal(new[] { "REC1", "REC2" }, facade.GetCertificats().Select(c => c.IdParent));
            Assert.Contains("CN=Me Jeanne Martin", facade.GetCertificats()[0].SignatureDN);

            Assert.True(facade.IsValide());

            // Built from the office chrono number, it supplies the local folders that annexes and
            // documents are written to.
            var pathes = new UserPathes("2024-15");
            // Annexes are extracted before documents. The documents list is then expected to hold
            // the deed, the annex and one signature image per recueil.
            facade.ExtraireAnnexes(pathes.AnnexesExternesLocalPath);
            facade.ExtraireDocuments(pathes, new ProgressionViewModel());
            DocumentFlux acte = facade.GetDocuments().Single(d => d.DocumentType == DocumentType.Acte);
            Assert.Equal(Pdf("acte"), File.ReadAllBytes(acte.CheminFichier));
            Assert.Equal(Pdf("plan"), File.ReadAllBytes(facade.GetDocuments().Single(d => d.DocumentType == DocumentType.Annexe).CheminFichier));
            // Two recueils with one witness signature each give two signature documents.
            Assert.Equal(2, facade.GetDocuments().Count(d => d.DocumentType == DocumentType.SignaturePartieDansRecueil));

            string copie = Path.Combine(dossier, "copie.xml");
            // The saved copy is reloaded with the V4 class's static file loader to check what was
            // written.
            facade.SaveMinuteToFile(copie, false);
            var relue = FluxMinuteV4.CreateFromFile(copie);
            Assert.Equal("Vente", relue.Objet);
            Assert.Null(relue.CorpsAAE); // the documents were taken out of the flux
        }
    }

    [Fact]
    public void MinuteV1_ReadFromFile()
    {
        // V1 uses other type and property names (CRPCEN, NoChrono, ActeMetadonneesType1). This
        // minute has no NI section, and the test expects GetRecueils to return null.
        var minute = new V1.MinuteType
        {
            DonneesTechniquesActe = new V1.DonneesTechniquesActeType { CRPCEN = "99001", IdNotaire = "NOT01", NoChrono = "2015-000042" },
            Acte = new V1.ActeType
            {
                DonneesSigneesCommunes = new V1.DonneesSigneesCommuneType
                {
                    ActeMetadonnees = new V1.ActeMetadonneesType1 { DateEtablissement = new DateTime(2015, 6, 1), NoChronoOffice = "2015-7", Nature = V1.NatureActeType.Droitdelafamille, Objet = "Donation", AnnexeMetadonnees = new[] { new V1.AnnexeMetadonneesType { id = "A1", Titre = "Procuration" } } },
                    CorpsActe = new V1.DocumentFormatableRestitueType { Texte = new V1.DocumentFormatableRestitueTypeTexte { DonneesTexte = "Texte" }, ImageCorps = new V1.DocumentFormatableRestitueTypeImageCorps { Value = Pdf("acte") } },
                    Annexes = new[] { new V1.AnnexesAnnexe { id = "A1", Value = Pdf("procuration") } },
                },
            },
        };
        using (var facade = new FluxMinuteFacade(SchemaEcaase.XmlMinuteV1))
        {
            // This V1 case loads from a file rather than from Base64, which covers the other entry
            // path.
            facade.FillFromFile(Ecrire(minute, "minute-v1.xml"));
            DonneesTechniquesMinute dt = facade.GetDonneesTechniquesMinute();
            // Expects Droitdelafamille to map to NatureActe.DroitFamille.
            Assert.Equal(("2015-000042", NatureActe.DroitFamille, "Donation"), (dt.NumeroChronoMicen, dt.Nature, dt.Objet));
            Assert.Equal("A1", facade.GetAnnexesActe().Single().id);
            Assert.Null(facade.GetRecueils());
            Assert.True(facade.IsValide());
        }
    }

    [Fact]
    public void Minute_WithoutAnnexes_ExtractsNothing()
    {
        // Both versions get a minute with no annex body. Since the folder starts empty, any file
        // written by either ExtraireAnnexes fails the final assertion.
        V4.MinuteType minuteV4 = Minute();
        minuteV4.Acte.DonneesSigneesCommunes.AnnexesActe = null;
        new FluxMinuteV4(minuteV4).ExtraireAnnexes(dossier);

        // DonneesSigneesCommunes exists, but its Annexes array is left null.
        var minuteV1 = new V1.MinuteType { Acte = new V1.ActeType { DonneesSigneesCommunes = new V1.DonneesSigneesCommuneType() } };
        new FluxMinuteV1(minuteV1).ExtraireAnnexes(dossier);

        Assert.Empty(Directory.GetFiles(dossier));
    }

    // Job: validation of a flux, one that the schema refuses and the count of the instrumentary recueils.
    [Fact]
    public void Validation_SchemaAndRecueilsOfTheInstrumentaryNotary()
    {
        // ANX9 in the annex body no longer matches the ANX1 metadata id. Both IsValide and the
        // schema rule are expected to fail, and the remark should name ANX9.
        var invalide = new FluxMinuteV4(Minute("ANX9"));
        Assert.False(invalide.IsValide());
        var schema = new SchemaV4Validator(invalide);
        Assert.False(schema.ValidateRule());
        Assert.Equal(Erreurs.FLUX_ECHEC_VALIDATION_AAE, schema.ValidationResult.CodeErreur);
        Assert.Contains("ANX9", schema.ValidationResult.Remark);

        // This flux has one NotaireInstrumentaire recueil and one AU recueil. The rule is expected
        // to fail with PlusieursRecueils, so both kinds count as the instrumentary notary.
        var deuxNI = new FluxMinuteV4(Minute("ANX1", Recueil("REC1", V4.NotaireType.NotaireInstrumentaire, "PP1"), Recueil("REC2", V4.NotaireType.AU, "PP2")));
        var regle = new NbNotairesInstrumentairesValidator(deuxNI);
        Assert.False(regle.ValidateRule());
        Assert.Equal(Erreurs.PlusieursRecueilsPourLeNotaireInstrumentaire, regle.ValidationResult.CodeErreur);

        // With only a participant recueil, CheckMinute reports AucunRecueilNotaireInstrumentaire
        // and the index lookup gives null.
        var sansNI = new FluxMinuteV4(Minute("ANX1", Recueil("REC2", V4.NotaireType.NotaireParticipant, "PP2")));
        Assert.Equal(Erreurs.AucunRecueilNotaireInstrumentaire, sansNI.CheckMinute().CodeErreur);
        Assert.Null(sansNI.GetIndexRecueilNotaireInstrumentaire());
    }

    // Job: a note deposit flux created, filled, modified, saved and read back, in both versions.
    [Theory]
    [InlineData("V4")]
    [InlineData("V1")]
    public void NoteDepot_CreatedFilledModifiedSaved(string version)
    {
        // V4 note deposits are read with ActEnEntreprise, and V1 ones with Ea2014.
        SchemaEcaase schema = version == "V4" ? SchemaEcaase.ActEnEntreprise : SchemaEcaase.Ea2014;
        // A skeleton flux with empty metadata and an empty ImageCorps gives Initialiser and
        // ModifierDocument objects to fill in.
        string modele = version == "V4"
            ? Ecrire(new V4.NoteDepotType { DonneesTechniquesNote = new V4.NoteDonneesTechniquesType(), Note = new V4.NoteSigneeType { DonneesSignees = new V4.DonneesSigneesNoteType { NoteMetadonnees = new V4.NoteMetadonneesType1(), CorpsNote = new V4.CorpsType { ImageCorps = new V4.CorpsTypeImageCorps() } } } }, "note.xml")
            : Ecrire(new V1.NoteDepotType { DonneesTechniquesNote = new V1.DonneesTechniquesDepotType(), Note = new V1.NoteSigneeType { DonneesSignees = new V1.DonneesSigneesNoteType { NoteMetadonnees = new V1.NoteMetadonneesType(), CorpsNote = new V1.DocumentRestitueType { ImageCorps = new V1.DocumentRestitueTypeImageCorps() } } } }, "note.xml");
        // The key differs per version, so the two theory cases get separate paths.
        var pathes = new UserPathes("NOTE" + version);
        using (var facade = new FluxNoteDepotFacade(schema))
        {
            facade.FillFromFile(modele);
            // The "2" passed here reappears as the index in the document key
            // Note.2024-000123.2.ImageCorps checked below.
            facade.Initialiser("99001", "2", "NOT01", "2024-000123", "Note de renvoi", new DateTime(2024, 4, 2));
            facade.ModifierDocument("Texte", Pdf("note"));
            facade.Validate();
            // GetTraces is the assertion message, so a failed validation shows its traces.
            Assert.True(facade.Validated(), facade.GetTraces());
            facade.SaveNoteDepotToFile(pathes);
        }
        // A fresh facade shows that the values come from the file saved at FluxNoteFilePath, not
        // from memory.
        using (var relue = new FluxNoteDepotFacade(schema))
        {
            relue.FillFromFile(pathes.FluxNoteFilePath);
            Assert.Equal("Note de renvoi", relue.GetLibelleNote());
            relue.ExtraireDocuments(true, dossier);
            DocumentFlux note = relue.GetDocuments().Single();
            // The key is expected to be built as Note, chrono, index and ImageCorps, joined by
            // dots, from the values given to Initialiser.
            Assert.Equal(("Note.2024-000123.2.ImageCorps", DocumentType.NoteASigner), (note.KeyDocument, note.DocumentType));
            Assert.Equal(Pdf("note"), File.ReadAllBytes(note.CheminFichier));
        }
    }

    // Job: a mention deposit flux filled, modified, saved under its identifier and read back.
    [Fact]
    public void MentionDepotV4_FilledModifiedSaved()
    {
        // The mention id MEN2 is what the saved file name FluxMention_MEN2.xml is expected to
        // carry.
        string modele = Ecrire(new V4.MentionDepotType
        {
            DonneesTechniquesMention = new V4.MentionDonneesTechniquesType(),
            MentionPosterieure = new V4.MentionPosterieureSigneeType { id = "MEN2", DonneesSignees = new V4.DonneesSigneesMentionType { MentionMetadonnees = new V4.MentionMetadonneesType1 { Nature = V4.NatureMentionType.Jugementdhomologation, Libelle = "Homologation" }, CorpsMention = new V4.CorpsType { ImageCorps = new V4.CorpsTypeImageCorps() } } },
        }, "mention.xml");
        var pathes = new UserPathes("MENTION");
        // Declared outside the using block so the returned path is still available after the
        // facade is disposed.
        string enregistree;
        using (var facade = new FluxMentionDepotFacade(SchemaEcaase.ActEnEntreprise))
        {
            facade.FillFromFile(modele);
            facade.Initialiser("99001", "1", "NOT01", "2024-000123", new DateTime(2024, 5, 6));
            facade.ModifierDocument("Mention", Pdf("mention"));
            enregistree = facade.SaveMentionDepotToFile(pathes);
        }
        Assert.EndsWith("FluxMention_MEN2.xml", enregistree);
        var relue = FluxMentionDepotFacadeRelue(enregistree);
        DocumentFlux mention = relue.GetDocuments().Single();
        Assert.Equal(DocumentType.MentionPosterieureASigner, mention.DocumentType);
        var dt = (DonneesTechniquesMention)mention.DonneesTechniques;
        // Index "1" from Initialiser comes back as IndexMention, and Jugementdhomologation is
        // expected to map to V4_JugementHomologation.
        Assert.Equal((NatureMention.V4_JugementHomologation, "2024-000123", "1"), (dt.Nature, dt.NumeroChronoMicenActe, dt.IndexMention));
    }

    /// <summary>
    /// Loads a saved mention deposit into a new facade and extracts its documents into the
    /// temporary folder. The facade is returned undisposed so the caller can read its documents.
    /// </summary>
    private FluxMentionDepotFacade FluxMentionDepotFacadeRelue(string fichier)
    {
        var relue = new FluxMentionDepotFacade(SchemaEcaase.ActEnEntreprise);
        relue.FillFromFile(fichier);
        relue.ExtraireDocuments(dossier);
        return relue;
    }

    // Job: the participant notary's recueil, mapped to the program's types, with its signer's certificate.
    [Fact]
    public void RecueilNotaireParticipant_ReadAndMapped()
    {
        // Wraps the REC2 participant recueil in a RecueilSignatureType root, which the EcaaseV400
        // facade reads.
        string fichier = Ecrire(new V4.RecueilSignatureType { Recueil = Recueil("REC2", V4.NotaireType.NotaireParticipant, "PP2") }, "recueil.xml");
        using (var facade = new FluxRecueilSignatureNotaireParticipantFacade(SchemaEcaase.EcaaseV400))
        {
            facade.FillFromFile(fichier);
            DTO.RecueilType recueil = facade.GetRecueilSignature();
            Assert.Equal((DTO.NotaireType.NotaireParticipant, RoleNotaire.NotaireParticipant), (recueil.NotaireType, recueil.NotaireType.ToRoleNotaire()));
            DTO.PersonnePhysiqueType partie = recueil.PartiesTemoins.ClientPersonnePhysique.Single();
            Assert.Equal((DTO.CiviliteType.madame, "Durand", "Claire", DTO.RegimeMatrimonialType.Ctélégale),
                (partie.EtatCivil.Civilite, partie.EtatCivil.Nom, partie.EtatCivil.Prenoms.Single().Libelle, partie.RegimeMatrimonial));
            Assert.Equal("PP2", recueil.SignaturePartiesTemoins.Single().id);
            // The expected time is the xades:SigningTime text set in Signature.
            Assert.Equal(new DateTime(2024, 3, 15, 10, 35, 0), facade.GetCertificat().SignatureDateTime);
            facade.Validate();
            Assert.True(facade.Validated());
        }
        // Neither facade is filled: EcaaseV500 is expected to give null, and EcaaseV1 to throw
        // ArgumentOutOfRangeException.
        var vide = new FluxRecueilSignatureNotaireParticipantFacade(SchemaEcaase.EcaaseV500);
        Assert.Null(vide.GetRecueilSignature());
        Assert.Throws<ArgumentOutOfRangeException>(() => new FluxRecueilSignatureNotaireParticipantFacade(SchemaEcaase.EcaaseV1).GetRecueilSignature());
    }

    // The program's copy of a recueil goes back to the schema unchanged, signature included.
    [Fact]
    public void RecueilType_RoundTripThroughTheProgramTypes()
    {
        V4.RecueilType origine = Recueil("REC1", V4.NotaireType.NotaireInstrumentaire, "PP1");
        V4.RecueilType retour = origine.ToRalbenexType().ToEcaaseV4();
        // Comparing serialized XML covers every serialized member, including the Any nodes and
        // Specified flags, in one equality check.
        Assert.Equal(Xml(origine), Xml(retour));
        // The value cast from 7 is expected to make the conversion throw
        // ArgumentOutOfRangeException.
        Assert.Throws<ArgumentOutOfRangeException>(() => ((DTO.NotaireType)7).ToEcaaseV4());
    }

    /// <summary>
    /// Serializes to a string through a StringWriter, so the XML declaration names UTF-16. The
    /// result serves for equality checks and as input to XDocument.Parse.
    /// </summary>
    private static string Xml<T>(T valeur)
    {
        var writer = new StringWriter();
        new XmlSerializer(typeof(T)).Serialize(writer, valeur);
        return writer.ToString();
    }

    // A signature without certificate is skipped; the signing time is read in XAdES 1.3.2 or else 1.2.2.
    [Fact]
    public void X509CertificatHelper_SkipsSignaturesWithoutCertificate()
    {
        // REC2 gets a signing time in the 1.2.2 namespace and REC3 gets no certificate. Only REC1
        // and REC2 are expected back, both with the same time, which shows the 1.2.2 fallback.
        var recueils = new[] { Recueil("REC1", V4.NotaireType.AU, "PP1"), Recueil("REC2", V4.NotaireType.NotaireParticipant, "PP2"), Recueil("REC3", V4.NotaireType.NotaireParticipant, "PP3") };
        recueils[1].Signature = Signature("http://uri.etsi.org/01903/v1.2.2#");
        recueils[2].Signature = Signature("http://uri.etsi.org/01903/v1.3.2#", avecCertificat: false);
        var certificats = X509CertificatHelper.GetCertificats(XDocument.Parse(Xml(Minute("ANX1", recueils))));
        Assert.Equal(new[] { "REC1", "REC2" }, certificats.Select(c => c.IdParent));
        Assert.All(certificats, c => Assert.Equal(new DateTime(2024, 3, 15, 10, 35, 0), c.SignatureDateTime));
    }

    // A signature whose key info carries its chain gives the signer's certificate, the first one.
    [Fact]
    public void X509CertificatHelper_TakesTheSignerOfAChain()
    {
        V4.RecueilType recueil = Recueil("REC1", V4.NotaireType.AU, "PP1");
        var x509 = (V4.X509DataType)recueil.Signature.KeyInfo.Items[0];
        // The same certificate twice imitates a chain. One certificate is expected back for the
        // signature, the first.
        x509.Items = new object[] { Convert.FromBase64String(Certificat), Convert.FromBase64String(Certificat) };
        // Kept the same length as Items, since each name tells the serializer which element its
        // item is written as.
        x509.ItemsElementName = new[] { V4.ItemsChoiceType.X509Certificate, V4.ItemsChoiceType.X509Certificate };
        var certificats = X509CertificatHelper.GetCertificats(XDocument.Parse(Xml(Minute("ANX1", recueil))));
        Assert.Contains("CN=Me Jeanne Martin", certificats.Single().SignatureDN);
    }

    // A witness signature added to the recueil of a participant notary; the place keeps 32 characters.
    [Fact]
    public void ModifierFluxADeposer_AddsTheWitnessSignature()
    {
        string fichier = Ecrire(new V4.RecueilSignatureType { Recueil = Recueil("REC2", V4.NotaireType.NotaireParticipant, "PP2") }, "recueil.xml");
        var facade = new FluxRecueilSignatureNotaireParticipantFacade(SchemaEcaase.EcaaseV400);
        facade.FillFromFile(fichier);
        // A 40-character place shows the truncation to 32.
        var cadre = new CadreSignatureContent(FormatDateSignature.EnChiffres) { DateSignature = new DateTime(2024, 6, 1), LieuSignature = new string('L', 40) };
        // PP9 is a new party, so its witness signature is added beside PP2's, which gives two.
        facade.ModifierFluxADeposer("PP9", NaturePartie.PartieTemoin, new byte[] { 7 }, Pdf("corps signé"), cadre);
        DTO.RecueilType recueil = facade.GetRecueilSignature();
        DTO.SignaturePartieTemoinType ajoutee = recueil.SignaturePartiesTemoins.Single(s => s.id == "PP9");
        // Forty Ls come back as 32, so LieuRecueil is cut to its first 32 characters.
        Assert.Equal((new string('L', 32), new DateTime(2024, 6, 1)), (ajoutee.LieuRecueil, ajoutee.DateRecueil));
        Assert.Equal(2, recueil.SignaturePartiesTemoins.Length);
        Assert.Equal(Pdf("corps signé"), recueil.CorpsRecueil.ImageCorps);
    }

    // The instrumentary notary's signature dates the deed and writes the signature box into its text.
    [Fact]
    public void MinuteV4_ModifierFluxADeposerByTheInstrumentaryNotary()
    {
        var flux = new FluxMinuteV4(Minute());
        var cadre = new CadreSignatureContent(FormatDateSignature.EnChiffres) { DateSignature = new DateTime(2024, 6, 1), LieuSignature = "A l'Office", FullName = "Me Martin" };
        // REC1 is the builder's AU recueil. The call is expected to replace the deed image, take
        // the establishment date from the signature box and write FullName into the deed text.
        flux.ModifierFluxADeposer("REC1", "NOT01", NaturePartie.NotaireInstrumentaire, new byte[] { 7 }, Pdf("recueil signé"), Pdf("acte signé"), cadre);
        Assert.Equal(Pdf("acte signé"), flux.CorpsAAE);
        Assert.Equal(new DateTime(2024, 6, 1), flux.GetDonneesTechniquesMinute().DateEtablissement);
        Assert.Contains("Me Martin", flux.GetMetadonneesActe().TexteCorps);
        // The unknown recueil id REC9 is expected to raise ApplicationException.
        Assert.Throws<ApplicationException>(() => flux.SetSignaturesRecueil("REC9", "PP1", NaturePartie.PartieTemoin, null, null, cadre));
    }
}

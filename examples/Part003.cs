/*
 * Writes sample ECAASE flux files and reads flux files back through the flux facades. Exemples
 * builds minute, note, mention and recueil objects in memory and serializes them with Ecrire. The
 * other verbs load a file into the matching facade, print its contents, validate it, extract its
 * documents into a working folder and save it. Pathes sets the global working-folder preference
 * before building a UserPathes, and every job that extracts or saves calls it first. The note and
 * mention jobs save, reopen the saved file in a second facade, and succeed only if that facade
 * yields at least one document.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Flux.DTO;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Flux;
using Ralbenex.GALRONEX.Services.DOM.Extensions;
using V1 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1;
using V4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

namespace Examples
{
    // The ECAASE flux (003 with the schema classes of 011): `exemples` writes sample flux files, the
    // other jobs read, fill, validate and save them through the facades, as the OSF does.
    public static class Part003
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "exemples": // exemples <dossier>
                    Exemples(args[1]);
                    return 0;
                case "minute": // minute <fichier .xml ou .b64> <V4|V1> <dossierTravail>
                    // Any version other than "V1", compared case-insensitively, selects the V4
                    // schema.
                    return Minute(args[1], Schema(args[2], SchemaEcaase.XmlMinuteV4, SchemaEcaase.XmlMinuteV1), args[3]);
                case "note": // note <fichier> <V4|V1> <dossierTravail>
                    // Notes and mentions use the ActEnEntreprise and Ea2014 pair instead of the
                    // minute schemas.
                    return Note(args[1], Schema(args[2], SchemaEcaase.ActEnEntreprise, SchemaEcaase.Ea2014), args[3]);
                case "mention": // mention <fichier> <V4|V1> <dossierTravail>
                    return Mention(args[1], Schema(args[2], SchemaEcaase.ActEnEntreprise, SchemaEcaase.Ea2014), args[3]);
                case "recueil": // recueil <fichier>
                    return Recueil(args[1]);
                default:
                    Console.WriteLine("jobs: exemples <dossier> | minute <fichier> <V4|V1> <dossierTravail> | note <fichier> <V4|V1> <dossierTravail>"
                        + " | mention <fichier> <V4|V1> <dossierTravail> | recueil <fichier>");
                    return 2;
            }
        }

        /// <summary>
        /// For example, "v1" picks the second choice, while "V4", "v4" or any other text picks the
        /// first.
        /// </summary>
        private static SchemaEcaase Schema(string version, SchemaEcaase v4, SchemaEcaase v1)
            => version.Equals("V1", StringComparison.OrdinalIgnoreCase) ? v1 : v4;

        // The facades name the two versions of their schema differently; the V1 one is EcaaseV1.
        private static string Version(SchemaEcaase schema) => schema == SchemaEcaase.EcaaseV1 ? "V1" : "V4";

        private static UserPathes Pathes(string dossierTravail, string chronoOffice)
        {
            // Sets a process-wide preference and resolves a relative folder against the current
            // directory before any path is built.
            Ralbenex.GALRONEX.Preferences.Preferences.Instance.RepertoireDeTravailLocal = Path.GetFullPath(dossierTravail);
            return new UserPathes(chronoOffice);
        }

        private static void Lister(DocumentsFlux documents)
        {
            // A null collection is replaced by an empty one, so nothing is printed.
            foreach (DocumentFlux document in documents ?? new DocumentsFlux())
                Console.WriteLine("  document {0} ({1}) : {2}, {3}", document.KeyDocument, document.DocumentType,
                    File.Exists(document.CheminFichier) ? new FileInfo(document.CheminFichier).Length + " octets" : "pas de fichier", document.Metadonnees?.Titre);
        }

        private static int Minute(string fichier, SchemaEcaase schema, string dossierTravail)
        {
            using (var facade = new FluxMinuteFacade(schema))
            {
                // A ".b64" file, of any case, is read as Base64 text; anything else is loaded as a
                // flux file.
                if (fichier.EndsWith(".b64", StringComparison.OrdinalIgnoreCase))
                    facade.FillFromBase64Value(File.ReadAllText(fichier));
                else
                    facade.FillFromFile(fichier);

                DonneesTechniquesMinute dt = facade.GetDonneesTechniquesMinute();
                Console.WriteLine("Minute {0} : office {1}, notaire {2} ({3}), chrono office {4}, chrono MICEN {5}, {6} du {7:dd/MM/yyyy} : {8}",
                    Version(schema), dt.CrpcenOffice, dt.NotaireRef, dt.RoleNotaire, dt.NumeroChronoOffice, dt.NumeroChronoMicen, dt.Nature, dt.DateEtablissement, dt.Objet);
                // A null annex array prints no lines.
                foreach (AnnexesTypeAnnexe annexe in facade.GetAnnexesActe() ?? new AnnexesTypeAnnexe[0])
                    Console.WriteLine("  annexe {0} : {1} octets", annexe.id, annexe.Value?.Length ?? 0);
                Console.WriteLine("  mentions postérieures : {0}", facade.CompterMentionsPosterieures());

                facade.ExtraireCertificats();
                foreach (var certificat in facade.GetCertificats())
                    Console.WriteLine("  certificat de {0} : {1}, signé le {2}", certificat.IdParent, certificat.SignatureDN, certificat.SignatureDateTime);
                foreach (RecueilType recueil in facade.GetRecueils() ?? new RecueilType[0])
                    Console.WriteLine("  recueil {0} : office {1}, {2}, {3} signature(s) de parties", recueil.id, recueil.CrpcenOffice,
                        recueil.NotaireType.ToRoleNotaire(), recueil.SignaturePartiesTemoins?.Length ?? 0);

                // IsValide and GetTraces are read after Validate; the traces are printed only when
                // validation failed.
                facade.Validate();
                Console.WriteLine("  valide : {0}", facade.IsValide());
                if (!facade.IsValide())
                    Console.WriteLine(facade.GetTraces());

                // Falls back to "0" as the chrono folder when the minute has no office chrono.
                UserPathes pathes = Pathes(dossierTravail, dt.NumeroChronoOffice ?? "0");
                facade.ExtraireAnnexes(pathes.AnnexesExternesLocalPath);
                // The progression view model has no listener, so extraction prints no progress.
                facade.ExtraireDocuments(pathes, new ProgressionViewModel());
                Lister(facade.GetDocuments());

                string copie = Path.Combine(pathes.DossierLocalPath, "Minute.xml");
                facade.SaveMinuteToFile(copie, true);
                Console.WriteLine("  enregistrée sans ses documents : {0} ({1} octets)", copie, new FileInfo(copie).Length);
                // Extraction and saving run even when the minute is invalid; only the exit code
                // reflects validity.
                return facade.IsValide() ? 0 : 1;
            }
        }

        private static int Note(string fichier, SchemaEcaase schema, string dossierTravail)
        {
            // "NOTE" serves as the chrono folder for this job's paths.
            UserPathes pathes = Pathes(dossierTravail, "NOTE");
            using (var facade = new FluxNoteDepotFacade(schema))
            {
                facade.FillFromFile(fichier);
                // Initialiser receives fixed sample identifiers and a fixed date whatever the
                // loaded file holds.
                facade.Initialiser("99001", "2", "NOT01", "2024-000123", "Note de renvoi", new DateTime(2024, 4, 2));
                // The document bytes are a short ASCII text that starts with a PDF header.
                facade.ModifierDocument("Texte de la note de renvoi.", Encoding.ASCII.GetBytes("%PDF-1.4 note de renvoi"));
                facade.Validate();
                Console.WriteLine("Note {0} « {1} » valide : {2}", Version(schema), facade.GetLibelleNote(), facade.Validated());
                if (!facade.Validated())
                    Console.WriteLine(facade.GetTraces());
                facade.SaveNoteDepotToFile(pathes);
                Console.WriteLine("  enregistrée : {0}", pathes.FluxNoteFilePath);
            }
            // The first facade is disposed before this one reloads the saved file from
            // pathes.FluxNoteFilePath.
            using (var relue = new FluxNoteDepotFacade(schema))
            {
                relue.FillFromFile(pathes.FluxNoteFilePath);
                relue.ExtraireDocuments(true, pathes.ExtractionDocumentsOriginauxTempPath);
                Lister(relue.GetDocuments());
                // Returns 0 only when the reopened note yields at least one document.
                return relue.GetDocuments().Count > 0 ? 0 : 1;
            }
        }

        private static int Mention(string fichier, SchemaEcaase schema, string dossierTravail)
        {
            UserPathes pathes = Pathes(dossierTravail, "MENTION");
            string enregistree;
            using (var facade = new FluxMentionDepotFacade(schema))
            {
                facade.FillFromFile(fichier);
                facade.Initialiser("99001", "1", "NOT01", "2024-000123", new DateTime(2024, 5, 6));
                facade.ModifierDocument("Mention de publicité foncière.", Encoding.ASCII.GetBytes("%PDF-1.4 mention"));
                facade.Validate();
                Console.WriteLine("Mention {0} valide : {1}", Version(schema), facade.Validated());
                if (!facade.Validated())
                    Console.WriteLine(facade.GetTraces());
                // The mention facade returns the saved path, which the second facade reopens.
                enregistree = facade.SaveMentionDepotToFile(pathes);
                Console.WriteLine("  enregistrée : {0}", enregistree);
            }
            using (var relue = new FluxMentionDepotFacade(schema))
            {
                relue.FillFromFile(enregistree);
                relue.ExtraireDocuments(pathes.ExtractionDocumentsOriginauxTempPath);
                Lister(relue.GetDocuments());
                return relue.GetDocuments().Count > 0 ? 0 : 1;
            }
        }

        private static int Recueil(string fichier)
        {
            // Always uses EcaaseV400, whatever the file's own version.
            using (var facade = new FluxRecueilSignatureNotaireParticipantFacade(SchemaEcaase.EcaaseV400))
            {
                facade.FillFromFile(fichier);
                RecueilType recueil = facade.GetRecueilSignature();
                Console.WriteLine("Recueil {0} de l'office {1} ({2}, {3})", facade.GetRecueilId(), facade.GetCrpcen(),
                    recueil.NotaireType.ToRoleNotaire(), recueil.EtablissementOffice?.RaisonSociale);
                // Null collections, including a null first-name list, become empty arrays so the
                // loops simply print nothing.
                foreach (PersonnePhysiqueType pp in recueil.PartiesTemoins?.ClientPersonnePhysique ?? new PersonnePhysiqueType[0])
                    Console.WriteLine("  partie {0} : {1} {2} {3}, {4}", pp.id, pp.EtatCivil.Civilite, pp.EtatCivil.Nom,
                        string.Join(" ", (pp.EtatCivil.Prenoms ?? new PrenomsTypePrenom[0]).Select(p => p.Libelle)), pp.Qualite);
                foreach (SignaturePartieTemoinType signature in recueil.SignaturePartiesTemoins ?? new SignaturePartieTemoinType[0])
                    Console.WriteLine("  signature de {0} à {1} le {2:dd/MM/yyyy HH:mm}", signature.id, signature.LieuRecueil, signature.DateRecueil);
                var certificat = facade.GetCertificat();
                // Prints "aucun" when the recueil has no notary certificate.
                Console.WriteLine("  certificat du notaire : {0}", certificat == null ? "aucun" : certificat.SignatureDN + ", signé le " + certificat.SignatureDateTime);
                facade.Validate();
                Console.WriteLine("  valide : {0}", facade.Validated());
                return facade.Validated() ? 0 : 1;
            }
        }

        #region Sample flux files

        /// <summary>
        /// The common timestamp of the samples; signature times are set 5 minutes after it and the
        /// sample mention 20 days after it.
        /// </summary>
        private static readonly DateTime DateActe = new DateTime(2024, 3, 15, 10, 30, 0);

        // A self-signed test certificate (CN=Me Jeanne Martin, O=Office Test), as the XML signatures carry it.
        private const string Certificat =
            "MIICWDCCAcGgAwIBAgIUYz1pLxELgQqQofCyuNjIUGSF/bMwDQYJKoZIhvcNAQELBQAwPjELMAkGA1UEBhMCRlIxFDASBgNVBAoMC09mZmljZSBUZXN0MRkwFwYDVQQDDBBNZSBKZWFubmUgTWFydGluMB4XDTI2MTIxMzEwMjExN1oXDTM2MTIxMDEwMjExN1owPjELMAkGA1UEBhMCRlIxFDASBgNVBAoMC09mZmljZSBUZXN0MRkwFwYDVQQDDBBNZSBKZWFubmUgTWFydGluMIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQC6jGNvq90MSKgoCEGO832wJkgOOggTOnfXbESWKKX7OfR64KK1oBtDUkZoYfmPJZ7hYPDxbwffTHe7g21kNwix9wVfwwidePLYrlbG14+DlMFUaeNXzhFrzB5FNoF/+eLJuYCBBCKJqyIaQ0VXGw3EXTBZW0twdo73JLX1YL6M5wIDAQABo1MwUTAdBgNVHQ4EFgQU6akMH9DktR65/5y+PWH36I9145EwHwYDVR0jBBgwFoAU6akMH9DktR65/5y+PWH36I9145EwDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAAOBgQBy8sSkvG88RUdE1Vj+OFYzaTFa1/jRwtoJPwf6vAWCdmU61reGkF4YWRr91YqPUZiEVD8g5o8H+fkjaai9Gsse/yneLoPVOEzX77vYoUYNmwaRUPP53sPF7wcGPz8TVHPV1Z3f3sl0k8vpQHH70kx60KSd+7vQrD3w3XQ47AMo9g==";

        /// <summary>
        /// Declares the two prefixes so the output uses them instead of generated ones.
        /// UTF8Encoding(false) writes no byte-order mark, and the output is indented.
        /// </summary>
        private static void Ecrire<T>(T flux, string fichier)
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("eca-commun", "http://ecaase.real.not/commun/2016/04");
            ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
            using (var writer = XmlWriter.Create(fichier, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
                new XmlSerializer(typeof(T)).Serialize(writer, flux, ns);
            Console.WriteLine("  {0}", fichier);
        }

        /// <summary>
        /// Prefixes the text with a PDF header and encodes it as ASCII, so any non-ASCII character
        /// becomes "?".
        /// </summary>
        private static byte[] Pdf(string texte) => Encoding.ASCII.GetBytes("%PDF-1.4 " + texte);

        // An XML signature holding the signer's certificate and its XAdES signing time.
        private static V4.SignatureType Signature(string id, DateTime signingTime)
        {
            // Builds the XAdES QualifyingProperties, SignedProperties, SignedSignatureProperties
            // and SigningTime chain, then carries it in the signature's Object element.
            var doc = new XmlDocument();
            const string xades = "http://uri.etsi.org/01903/v1.3.2#";
            XmlElement qualifying = doc.CreateElement("xades", "QualifyingProperties", xades);
            XmlElement signed = (XmlElement)qualifying.AppendChild(doc.CreateElement("xades", "SignedProperties", xades));
            XmlElement properties = (XmlElement)signed.AppendChild(doc.CreateElement("xades", "SignedSignatureProperties", xades));
            // The signing time is written in XML date format with the local offset.
            properties.AppendChild(doc.CreateElement("xades", "SigningTime", xades)).InnerText = XmlConvert.ToString(signingTime, XmlDateTimeSerializationMode.Local);
            // The certificate is decoded from Base64 into KeyInfo. Each ItemsElementName array
            // runs parallel to its Items array and tells XmlSerializer which choice element each
            // item becomes.
            return new V4.SignatureType
            {
                Id = id,
                SignedInfo = new V4.SignedInfoType
                {
                    CanonicalizationMethod = new V4.CanonicalizationMethodType { Algorithm = "http://www.w3.org/2001/10/xml-exc-c14n#" },
                    SignatureMethod = new V4.SignatureMethodType { Algorithm = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256" },
                    Reference = new[] { new V4.ReferenceType { URI = "", DigestMethod = new V4.DigestMethodType { Algorithm = "http://www.w3.org/2001/04/xmlenc#sha256" }, DigestValue = new byte[32] } },
                },
                SignatureValue = new V4.SignatureValueType { Value = new byte[128] },
                KeyInfo = new V4.KeyInfoType
                {
                    Items = new object[] { new V4.X509DataType { Items = new object[] { Convert.FromBase64String(Certificat) }, ItemsElementName = new[] { V4.ItemsChoiceType.X509Certificate } } },
                    ItemsElementName = new[] { V4.ItemsChoiceType2.X509Data },
                },
                Object = new[] { new V4.ObjectType { Any = new XmlNode[] { qualifying } } },
            };
        }

        /// <summary>
        /// Builds a recueil with one party whose id also names its signature entry. For example,
        /// crpcen "99001" gives NotaireOfficeRef "NOT-99001", and id "REC1" gives signature
        /// "Signature-REC1".
        /// </summary>
        private static V4.RecueilType RecueilV4(string id, string crpcen, V4.NotaireType notaireType, string idPartie, string nom)
        {
            return new V4.RecueilType
            {
                id = id,
                CrpcenOffice = crpcen,
                NotaireOfficeRef = "NOT-" + crpcen,
                NotaireType = notaireType,
                EtablissementOffice = new V4.EtablissementType { RaisonSociale = "Office notarial " + crpcen, Adresse = new V4.AdresseType { Voie = "rue de la Paix", CodePostal = "75002", Localite = "Paris" } },
                PartiesTemoins = new V4.PartiesTemoinsType
                {
                    ClientPersonnePhysique = new[]
                    {
                        new V4.PersonnePhysiqueType
                        {
                            // This id must match the SignaturePartieTemoin id below, which is how
                            // the signature refers to its party.
                            id = idPartie, Qualite = "Vendeur", Profession = "Ingénieur",
                            EtatCivil = new V4.EtatCivilPersonnePhysiqueType
                            {
                                Civilite = V4.CiviliteType.madame, Nom = nom, DateNaissance = new DateTime(1970, 1, 2), CommuneNaissance = "Lyon",
                                Prenoms = new[] { new V4.PrenomsTypePrenom { id = "1", Libelle = "Claire" }, new V4.PrenomsTypePrenom { id = "2", Libelle = "Anne" } },
                            },
                        },
                    },
                },
                CorpsRecueil = new V4.CorpsRecueilType { ImageCorps = Pdf("recueil " + id) },
                SignaturePartiesTemoins = new[]
                {
                    new V4.SignaturePartieTemoinType { id = idPartie, DateRecueil = DateActe, DateRecueilSpecified = true, LieuRecueil = "Paris", ImageSignature = new V4.SignaturePartieTemoinTypeImageSignature { Value = new byte[] { 137, 80, 78, 71 } } },
                },
                Signature = Signature("Signature-" + id, DateActe.AddMinutes(5)),
            };
        }

        /// <summary>
        /// The annex body id defaults to "ANX1", matching the only annex metadata. The minute holds
        /// two recueils, one from office 99001 and one from participant office 99002, plus one
        /// posterior mention.
        /// </summary>
        private static V4.MinuteType MinuteV4(string idAnnexeCorps = "ANX1")
        {
            return new V4.MinuteType
            {
                DonneesTechniquesActe = new V4.DonneesTechniquesActeType { CrpcenOffice = "99001", NotaireRef = "NOT01", ClercRef = "CLE01", ChronoMicenActe = "2024-000123" },
                Acte = new V4.ActeType
                {
                    DonneesSigneesCommunes = new V4.DonneesSigneesCommunesType
                    {
                        MetaDonneesActe = new V4.MetaDonneesActeType { DateEtablissement = DateActe, NumeroChronoOffice = "2024-15", Nature = V4.NatureActeType.Droitimmobilier, Objet = "Vente d'une maison" },
                        AnnexesMetaDonnees = new[] { new V4.AnnexeMetaDonneesType { id = "ANX1", Titre = "Plan cadastral", Descriptif = "Plan du terrain", Format = V4.FormatAnnexeType.PDF } },
                        CorpsActe = new V4.CorpsType { TexteCorps = "L'an deux mille vingt-quatre, le quinze mars.", ImageCorps = new V4.CorpsTypeImageCorps { Value = Pdf("acte") } },
                        AnnexesActe = new[] { new V4.AnnexesTypeAnnexe { id = idAnnexeCorps, Value = Pdf("plan cadastral") } },
                    },
                    DonneesSigneesNI = new V4.DonneesSigneesNIType
                    {
                        RecueilsActe = new V4.RecueilsActeType
                        {
                            Recueil = new[]
                            {
                                RecueilV4("REC1", "99001", V4.NotaireType.AU, "PP1", "Durand"),
                                RecueilV4("REC2", "99002", V4.NotaireType.NotaireParticipant, "PP2", "Petit"),
                            },
                        },
                    },
                },
                MentionPosterieure = new V4.MentionPosterieureSigneeType
                {
                    id = "MEN1",
                    DonneesSignees = new V4.DonneesSigneesMentionType
                    {
                        MentionMetadonnees = new V4.MentionMetadonneesType1 { NoChronoMicenActe = "2024-000123", Index = "1", DateEtablissement = DateActe.AddDays(20), Nature = V4.NatureMentionType.Publicitéfoncière, Libelle = "Publicité foncière" },
                        CorpsMention = new V4.CorpsType { TexteCorps = "Publié au service de la publicité foncière.", ImageCorps = new V4.CorpsTypeImageCorps { Value = Pdf("mention") } },
                    },
                },
                digestControl = new byte[] { 1, 2, 3, 4 },
            };
        }

        /// <summary>
        /// A V1 minute with one annex whose body id "A1" matches its metadata, and no recueils or
        /// mentions.
        /// </summary>
        private static V1.MinuteType MinuteV1()
        {
            return new V1.MinuteType
            {
                DonneesTechniquesActe = new V1.DonneesTechniquesActeType { CRPCEN = "99001", IdNotaire = "NOT01", NoChrono = "2015-000042" },
                Acte = new V1.ActeType
                {
                    DonneesSigneesCommunes = new V1.DonneesSigneesCommuneType
                    {
                        ActeMetadonnees = new V1.ActeMetadonneesType1
                        {
                            DateEtablissement = new DateTime(2015, 6, 1), NoChronoOffice = "2015-7", Nature = V1.NatureActeType.Droitdelafamille, Objet = "Donation entre époux",
                            AnnexeMetadonnees = new[] { new V1.AnnexeMetadonneesType { id = "A1", Titre = "Procuration", Descriptif = "Procuration du donateur", Numerise = true, Format = V1.FormatAnnexeType.PDF } },
                        },
                        CorpsActe = new V1.DocumentFormatableRestitueType
                        {
                            Texte = new V1.DocumentFormatableRestitueTypeTexte { DonneesTexte = "L'an deux mille quinze, le premier juin." },
                            ImageCorps = new V1.DocumentFormatableRestitueTypeImageCorps { Value = Pdf("acte v1") },
                        },
                        Annexes = new[] { new V1.AnnexesAnnexe { id = "A1", Value = Pdf("procuration") } },
                    },
                },
            };
        }

        /// <summary>
        /// The Base64 variant reads minute-v4.xml back, so it must be written after that file. This
        /// gives the minute job both input forms of the same content.
        /// </summary>
        private static void Exemples(string dossier)
        {
            Directory.CreateDirectory(dossier);
            Console.WriteLine("Flux écrits :");
            Ecrire(MinuteV4(), Path.Combine(dossier, "minute-v4.xml"));
            string b64 = Path.Combine(dossier, "minute-v4.b64");
            File.WriteAllText(b64, Base64Helper.EncodeString(File.ReadAllText(Path.Combine(dossier, "minute-v4.xml")), null));
            Console.WriteLine("  {0}", b64);
            // The body of annexe ANX9 has no metadata: the schema refuses it.
            Ecrire(MinuteV4("ANX9"), Path.Combine(dossier, "minute-v4-invalide.xml"));
            Ecrire(MinuteV1(), Path.Combine(dossier, "minute-v1.xml"));
            // The note job fills identifiers and the document body through Initialiser and
            // ModifierDocument, so these note skeletons carry empty technical data, metadata and
            // image.
            Ecrire(new V4.NoteDepotType
            {
                DonneesTechniquesNote = new V4.NoteDonneesTechniquesType(),
                Note = new V4.NoteSigneeType { id = "NOTE1", DonneesSignees = new V4.DonneesSigneesNoteType { NoteMetadonnees = new V4.NoteMetadonneesType1(), CorpsNote = new V4.CorpsType { ImageCorps = new V4.CorpsTypeImageCorps() } } },
            }, Path.Combine(dossier, "note-v4.xml"));
            Ecrire(new V1.NoteDepotType
            {
                DonneesTechniquesNote = new V1.DonneesTechniquesDepotType(),
                Note = new V1.NoteSigneeType { id = "NOTE1", DonneesSignees = new V1.DonneesSigneesNoteType { NoteMetadonnees = new V1.NoteMetadonneesType(), CorpsNote = new V1.DocumentRestitueType { ImageCorps = new V1.DocumentRestitueTypeImageCorps() } } },
            }, Path.Combine(dossier, "note-v1.xml"));
            // The V4 mention carries one annex whose id equals the mention id; the V1 mention
            // carries none.
            Ecrire(new V4.MentionDepotType
            {
                DonneesTechniquesMention = new V4.MentionDonneesTechniquesType(),
                MentionPosterieure = new V4.MentionPosterieureSigneeType
                {
                    id = "MEN2",
                    DonneesSignees = new V4.DonneesSigneesMentionType
                    {
                        MentionMetadonnees = new V4.MentionMetadonneesType1 { Nature = V4.NatureMentionType.Publicitéfoncière, Libelle = "Publicité foncière" },
                        CorpsMention = new V4.CorpsType { ImageCorps = new V4.CorpsTypeImageCorps() },
                        Annexes = new[] { new V4.AnnexesTypeAnnexe { id = "MEN2", Value = Pdf("bordereau") } },
                    },
                },
            }, Path.Combine(dossier, "mention-v4.xml"));
            Ecrire(new V1.MentionDepotType
            {
                DonneesTechniquesMention = new V1.DonneesTechniquesDepotType(),
                MentionPosterieure = new V1.MentionPosterieureSigneeType
                {
                    id = "MEN2",
                    DonneesSignees = new V1.DonneesSigneesMentionType
                    {
                        MentionMetadonnees = new V1.MentionMetadonneesType { Nature = V1.NatureMentionType.PUBLICATION, Libelle = "Publication" },
                        CorpsMention = new V1.DocumentRestitueType { ImageCorps = new V1.DocumentRestitueTypeImageCorps() },
                    },
                },
            }, Path.Combine(dossier, "mention-v1.xml"));
            // Wraps the same participant recueil REC2 that the V4 minute contains. The recueil job
            // reads this file with EcaaseV400.
            Ecrire(new V4.RecueilSignatureType { Recueil = RecueilV4("REC2", "99002", V4.NotaireType.NotaireParticipant, "PP2", "Petit"), digestControl = new byte[] { 9, 9 } },
                Path.Combine(dossier, "recueil-np.xml"));
        }

        #endregion
    }
}

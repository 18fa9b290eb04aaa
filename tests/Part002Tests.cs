using System;
using System.IO;
using System.Linq;
using System.Text;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Cryptography;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.FluxOptimizer;
using Ralbenex.GALRONEX.Common.Redaction;
using Ralbenex.GALRONEX.Common.TaskResults;
using Ralbenex.GALRONEX.Common.WebRequest;
using Ralbenex.GALRONEX.Common.Zip;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Xunit;

public class Part002Tests
{
    /// <summary>
    /// This enum has no description attribute, so GetDescription falls back to the member name.
    /// </summary>
    public enum SansDescription { Valeur }

    public class Fiche
    {
        public string Nom { get; set; }
        public int Numero { get; set; }
    }

    private static string NewTempDir()
    {
        // Every call gets a fresh folder, so tests never share files.
        string dir = Path.Combine(Path.GetTempPath(), "Part002Tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// The motMille argument is trimmed and lowercased, so " MIL " gives "mil". An empty argument
    /// still allows "millions".
    /// </summary>
    [Theory]
    [InlineData(1980, "mille", "mille neuf cent quatre-vingts")]
    [InlineData(71, "mille", "soixante et onze")]
    [InlineData(81, "mille", "quatre-vingt-un")]
    [InlineData(200, "mille", "deux cents")]
    [InlineData(201, "mille", "deux cent un")]
    [InlineData(80000, "mille", "quatre-vingt mille")]
    [InlineData(2014, " MIL ", "deux mil quatorze")]
    [InlineData(2000000, "", "deux millions")]
    public void NombreToLettres_WritesFrenchWords(int nombre, string motMille, string attendu)
    {
        Assert.Equal(attendu, new NombreToLettres(motMille).Convert(nombre));
    }

    [Fact]
    public void GetDescription_ReadsAttributeOrFallsBackToName()
    {
        Assert.Equal("Dossier introuvable.", Erreurs.DOSSIER_INTROUVABLE.GetDescription());
        Assert.Equal("Valeur", SansDescription.Valeur.GetDescription());
    }

    [Fact]
    public void OSFString_WritesDateInWordsWithPremier()
    {
        DateTime? date = new DateTime(2014, 3, 1);
        string texte = date.OSFString(FormatDateSignature.ArreteMilJJMMMM);
        // The first of the month is written "premier", and the year and day lines are joined by
        // Environment.NewLine.
        Assert.Equal("L'AN DEUX MIL QUATORZE" + Environment.NewLine + "LE PREMIER MARS", texte);
        Assert.Equal("LE PREMIER MARS", date.OSFJour(FormatDateSignature.ArreteMilleJJMMMM));
        // A null date yields a placeholder instead of throwing.
        Assert.Equal("Le ../../....", ((DateTime?)null).OSFString(FormatDateSignature.ArreteJJProjetsDematerialises));
        Assert.Equal("Eleve a Noel", "Élève à Noël".RemoveDiacritics());
    }

    [Fact]
    public void TypeProjet_RemoteAndLocalSigning()
    {
        Assert.True(TypeProjetSignature.ERiS.IsActeASignerADistance());
        Assert.True(TypeProjetSignature.DR.IsActeASigner());
        Assert.True(TypeProjetSignature.DR.IsActeASignerLocal());
        Assert.False(TypeProjetSignature.CopieSimple.IsActeASigner());
    }

    [Fact]
    public void XmlAndJson_RoundTrip()
    {
        // The "sous" folder does not exist, so serialising must create it.
        string path = Path.Combine(NewTempDir(), "sous", "fiche.xml");
        new Fiche { Nom = "Vente", Numero = 7 }.SerialiserToFile(path);
        Fiche lu = path.DeserialiserFile<Fiche>();
        Assert.Equal("Vente", lu.Nom);
        Assert.Equal(7, lu.Numero);

        string json = JavaScriptSerializerHelper.Serialize(new Fiche { Nom = "Donation", Numero = 3 });
        Fiche luJson = JsonHelper.DeserializeString<Fiche>(json);
        Assert.Equal("Donation", luJson.Nom);
        Assert.Throws<ApplicationException>(() => JavaScriptSerializerHelper.Serialize(null));
    }

    [Fact]
    public void Base64AndBZip2_StreamedRoundTrip()
    {
        string dir = NewTempDir();
        // 150001 is 3 × 50000 + 1, so the base64 ends in "==" padding. The fixed seed keeps the
        // content reproducible.
        var bytes = new byte[150001];
        new Random(1).NextBytes(bytes);
        string input = Path.Combine(dir, "in.bin");
        File.WriteAllBytes(input, bytes);

        // Above 100000 bytes the file is encoded through a temporary file, in chunks.
        Assert.Equal(Convert.ToBase64String(bytes), Base64Helper.ConvertFileToBase64String(input, null));
        Base64Helper.EncodeToFile(input, Path.Combine(dir, "in.b64"), null);
        Base64Helper.DecodeFromFile(Path.Combine(dir, "in.b64"), Path.Combine(dir, "out.bin"), null);
        Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(dir, "out.bin")));
        // Assert.Throws needs the exact type, here a plain Exception.
        Assert.Throws<Exception>(() => Base64Helper.DecodeFromFile("", "x", null));

        string texte = string.Concat(Enumerable.Repeat("Maître Dupont, étude n°12. ", 200));
        Assert.Equal(texte, BZip2Helper.DecompressBase64String(BZip2Helper.CompressAndEncodeBase64String(texte, null)));
    }

    [Fact]
    public void BZip2_DecompressedFileReplacesALongerOne()
    {
        string dir = NewTempDir();
        string entree = Path.Combine(dir, "flux.b64"), sortie = Path.Combine(dir, "flux.xml");
        File.WriteAllText(entree, BZip2Helper.CompressAndEncodeBase64String("<acte/>", null));
        // The existing file is 100 characters long, much longer than the output, so the
        // exact-content check fails if the file is overwritten in place without truncation.
        File.WriteAllText(sortie, new string('x', 100));
        BZip2Helper.DecodeBase64AndDecompressFile(entree, sortie, null);
        Assert.Equal("<acte/>", File.ReadAllText(sortie));
    }

    [Fact]
    public void MD5_OfFileAndString()
    {
        string path = Path.Combine(NewTempDir(), "abc.txt");
        File.WriteAllText(path, "abc");
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5.HashFile(path));
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MD5.CalculateMD5Hash("abc"));
    }

    /// <summary>
    /// Minimal response envelope whose flux is the base64 of the UTF-8 XML. The trailing "n" field
    /// makes sure readers stop at the closing quote of flux.
    /// </summary>
    private static string Json(string xml) =>
        "{\"statut\":\"OK\",\"flux\":\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)) + "\",\"n\":1}";

    /// <summary>
    /// Takes the text between "flux":" and the next quote, then decodes it from base64 as UTF-8.
    /// This works because base64 never contains a quote and the helper above writes no escapes.
    /// </summary>
    private static string Flux(string path) =>
        Encoding.UTF8.GetString(Convert.FromBase64String(File.ReadAllText(path).Split(new[] { "\"flux\":\"" }, StringSplitOptions.None)[1].Split('"')[0]));

    [Fact]
    public void AnnexesActe_ExtractedThenInsertedBack()
    {
        string dir = NewTempDir();
        string annexes = Path.Combine(dir, "annexes");
        Directory.CreateDirectory(annexes);
        var pdf = new byte[3000];
        new Random(2).NextBytes(pdf);
        string xml = "<?xml version=\"1.0\"?><acte><corps>x</corps><annexes><annexe id=\"A1\">" + Convert.ToBase64String(pdf)
                     + "</annexe></annexes><fin/></acte>";
        string reponsePath = Path.Combine(dir, "reponse.json");
        File.WriteAllText(reponsePath, Json(xml));

        var reponse = new ReadResponseAsyncTaskResult(reponsePath);
        long? tailleOrigine;
        new AnnexesActeController(SchemaEcaase.EcaaseV1, null).ExtraireDocuments(reponse, annexes, false, out tailleOrigine);

        // The original size is the UTF-8 byte count of the decoded flux, not of the JSON file.
        Assert.Equal(Encoding.UTF8.GetByteCount(xml), tailleOrigine);
        // The extracted response is written to a new file, and ContentPath is moved to it.
        Assert.NotEqual(reponsePath, reponse.ContentPath);
        Assert.Contains("<annexe id=\"A1\">RXh0ZXJuZQ==</annexe>", Flux(reponse.ContentPath));
        // Each annexe is saved as "Annexe.ImageCorps." followed by its id, holding the decoded
        // bytes.
        Assert.Equal(pdf, File.ReadAllBytes(Path.Combine(annexes, "Annexe.ImageCorps.A1")));

        string requete;
        new AnnexesActeController(SchemaEcaase.EcaaseV1, null).InsererDocuments(reponse.ContentPath, annexes, out requete);
        // Reinsertion must give back the XML byte for byte, declaration included.
        Assert.Equal(xml, Flux(requete));
    }

    [Fact]
    public void AnnexesActe_IdLeavingTheFolderIsNotWritten()
    {
        string dir = NewTempDir();
        string annexes = Path.Combine(dir, "annexes");
        Directory.CreateDirectory(annexes);
        // The id holds parent-directory segments. No file whose name contains "evasion" may appear
        // anywhere under the test folder, yet the annexe is still replaced in the flux.
        string xml = "<annexesacte><annexe id=\"/../../evasion\">QUJD</annexe></annexesacte>";
        string reponsePath = Path.Combine(dir, "reponse.json");
        File.WriteAllText(reponsePath, Json(xml));

        var reponse = new ReadResponseAsyncTaskResult(reponsePath);
        long? tailleOrigine;
        new AnnexesActeController(SchemaEcaase.EcaaseV4, null).ExtraireDocuments(reponse, annexes, false, out tailleOrigine);

        Assert.Empty(Directory.GetFiles(dir, "*evasion*", SearchOption.AllDirectories));
        Assert.Contains("RXh0ZXJuZQ==", Flux(reponse.ContentPath));
    }

    [Fact]
    public void Tag_ReadsEveryAttributeAndAPrefixedName()
    {
        // An empty attribute value still counts as found and yields an empty string.
        var tag = new Tag { TagValue = Encoding.UTF8.GetBytes("<annexe id=\"A1\" titre=\"\" format=\"PDF\">") };
        string id, titre, format;
        Assert.True(tag.GetAttributeValue(Encoding.UTF8.GetBytes("id"), out id));
        Assert.True(tag.GetAttributeValue(Encoding.UTF8.GetBytes("titre"), out titre));
        Assert.True(tag.GetAttributeValue(Encoding.UTF8.GetBytes("format"), out format));
        Assert.Equal(("A1", "", "PDF"), (id, titre, format));

        // The namespace prefix is dropped, so names are matched on the local part only.
        var prefixe = new Tag { TagValue = Encoding.UTF8.GetBytes("<ns:annexe id=\"A1\">") };
        Assert.Equal("annexe", Encoding.UTF8.GetString(prefixe.TagName));
        Assert.True(prefixe.MatchTagName(Encoding.UTF8.GetBytes("annexe")));
    }

    [Fact]
    public void AnnexesActe_NoFluxLeavesResponseAlone()
    {
        string dir = NewTempDir();
        string reponsePath = Path.Combine(dir, "reponse.json");
        // Without a flux, the size stays null and ContentPath is not changed.
        File.WriteAllText(reponsePath, "{\"statut\":\"KO\"}");
        var reponse = new ReadResponseAsyncTaskResult(reponsePath);
        long? tailleOrigine;
        new AnnexesActeController(SchemaEcaase.EcaaseV1, null).ExtraireDocuments(reponse, dir, false, out tailleOrigine);
        Assert.Null(tailleOrigine);
        Assert.Equal(reponsePath, reponse.ContentPath);
    }
}

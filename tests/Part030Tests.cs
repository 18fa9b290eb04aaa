/*
 * Tests the civil-status extraction. ExtractionReponseVA reads a reply either from a PDF's XMP
 * metadata or from XML text. A request arrives as base64 XML in a DemandeVA and is loaded into a
 * PersonneVA. EstIdentique then compares the requested person with the reply's holder and returns
 * the names of the differing fields as dictionary keys. The helpers build every XML fragment by
 * plain string concatenation, so their values go in unescaped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf;
using Xunit;

public class Part030Tests
{
    /// <summary>
    /// Request and reply roots both declare this as the default namespace, so every element the
    /// helpers add falls into it.
    /// </summary>
    private const string Ns = "http://xml.ants.interieur.gouv.fr/schema";

    private static string Naissance(string jour, string mois, string annee, string commune, string dep) =>
        "<naissance><date><jour>" + jour + "</jour><mois>" + mois + "</mois><annee>" + annee + "</annee></date><commune><libelle_pays>FRANCE</libelle_pays>"
        + "<libelle_commune>" + commune + "</libelle_commune><departement>" + dep + "</departement></commune></naissance>";

    /// <summary>
    /// Holder block used with IdSchema 2. The birth date is fixed at 12/05 of the given year in
    /// department 42, with one male parent MARTIN Paul inside parents/parent.
    /// </summary>
    private static string Titulaire05(string nom, string prenoms, string sexe, string annee, string commune) =>
        "<titulaire><nom>" + nom + "</nom><prenoms>" + Prenoms(prenoms) + "</prenoms><sexe>" + sexe + "</sexe>" + Naissance("12", "05", annee, commune, "42")
        + "<parents><parent><nom>MARTIN</nom><prenoms><prenom>Paul</prenom></prenoms><sexe>M</sexe></parent></parents></titulaire>";

    private static string Prenoms(string prenoms)
    {
        var sb = new StringBuilder();
        foreach (var p in prenoms.Split(' ')) sb.Append("<prenom>" + p + "</prenom>");
        return sb.ToString();
    }

    /// <summary>
    /// The fixed envelope values (REP-7, "Acte trouvé", act number 421) are the ones the first test
    /// reads back.
    /// </summary>
    private static string Reponse(string contenu) =>
        "<extraction_message_reponse_positive xmlns=\"" + Ns + "\"><entete_reponse><identifiant_reponse>REP-7</identifiant_reponse></entete_reponse>"
        + "<statut_reponse><complement>Acte trouvé</complement></statut_reponse><contenu_reponse><qualification_reponse><numero_acte>421</numero_acte>"
        + "<annee_acte>1980</annee_acte><type_acte><code_type>VAN</code_type></type_acte></qualification_reponse>" + contenu
        + "</contenu_reponse></extraction_message_reponse_positive>";

    /// <summary>
    /// Writes a one-paragraph PDF to a new temp file. A null argument leaves it without XMP
    /// metadata, which the refusal test relies on.
    /// </summary>
    private static string Pdf(string xmp)
    {
        string chemin = Path.Combine(Path.GetTempPath(), "part030-" + Guid.NewGuid().ToString("N") + ".pdf");
        using (var fichier = new FileStream(chemin, FileMode.Create))
        {
            var document = new iTextSharp.text.Document();
            var writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, fichier);
            if (xmp != null) writer.XmpMetadata = Encoding.UTF8.GetBytes(xmp);
            document.Open();
            document.Add(new iTextSharp.text.Paragraph("Réponse"));
            document.Close();
        }
        return chemin;
    }

    /// <summary>
    /// The request XML is UTF-8 encoded, then base64 encoded. The tests pair IdSchema 1 with pere
    /// and mere under the holder, and IdSchema 2 with the parents/parent layout of Titulaire05.
    /// </summary>
    private static DemandeVA Demande(string xml, int schema, string type) =>
        new DemandeVA { FluxXml = Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)), IdSchema = schema, TypeDemande = type };

    [Fact]
    public void ReplyPdfIsReadAndComparedWithTheRequest()
    {
        string pdf = Pdf("<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\"><rdf:Description>"
            + Reponse(Titulaire05("MARTIN", "Lucie", "F", "1981", "ST ETIENNE")
                + "<mentions><mention><code_mention>3</code_mention><libelle_mention>Mariage</libelle_mention><date><jour>02</jour><mois>06</mois><annee>2005</annee></date><texte_mention>Mariée</texte_mention></mention></mentions>")
            + "</rdf:Description></rdf:RDF></x:xmpmeta>");
        var reponse = new ExtractionReponseVA(pdf);
        var personne = new PersonneVA();
        // The request differs from the reply in name case, commune spelling and birth year (1980
        // against 1981). False loads the first holder block.
        personne.ChargementPersonneDepuisXMLDemande(Demande("<message_demande xmlns=\"" + Ns + "\">" + Titulaire05("Martin", "Lucie", "F", "1980", "Saint-Étienne") + "</message_demande>", 2, "VA"), false);

        Assert.Equal("REP-7", reponse.ReferenceReponse);
        Assert.Equal("421", reponse.NumeroActeReponse);
        Assert.Equal("Acte trouvé", reponse.ComplementReponse);
        Assert.Equal(new DateTime(2005, 6, 2), Assert.Single(reponse.Mentions).Date);
        Dictionary<string, string> differences;
        Assert.False(personne.EstIdentique(reponse.Titulaire, out differences, true));
        // Only the year is reported, so the comparison ignores case and compares commune names
        // after normalisation.
        Assert.Equal(new[] { "AnneeNaissance" }, differences.Keys);
    }

    [Fact]
    public void DeathRequestWithOnlyAYear_TakesTheFirstOfJanuary()
    {
        string xml = "<message_demande xmlns=\"" + Ns + "\"><evenement><date><jour></jour><mois></mois><annee>2015</annee></date>"
            + "<adresse><libelle_pays>FRANCE</libelle_pays><libelle_commune>Lyon</libelle_commune><departement>69</departement></adresse></evenement>"
            + Titulaire05("MARTIN", "Paul", "M", "1940", "Lyon") + "</message_demande>";
        var personne = new PersonneVA();
        personne.ChargementPersonneDepuisXMLDemande(Demande(xml, 2, "VAD"), false);

        // With the day and month of the event date empty, both default to 1: year 2015 gives 1
        // January 2015.
        Assert.Equal(new DateTime(2015, 1, 1), personne.DateDeces);
    }

    [Fact]
    public void Schema04RequestTakesFatherAndMotherAndCommaSeparatedFirstNames()
    {
        // Layout 1 puts pere and mere directly under the holder, each with a birth block whose day
        // and month are empty.
        string xml = "<message_demande xmlns=\"" + Ns + "\"><titulaire><nom>DURAND</nom><prenoms><prenom>Jean</prenom><prenom>Marc</prenom></prenoms><sexe>M</sexe>"
            + Naissance("01", "02", "1950", "Lyon", "69") + "<pere><nom>DURAND</nom><prenoms><prenom>Louis</prenom></prenoms>" + Naissance("", "", "1920", "Lyon", "69") + "</pere>"
            + "<mere><nom>PETIT</nom><prenoms><prenom>Anne</prenom></prenoms>" + Naissance("", "", "1925", "Paris", "75") + "</mere></titulaire></message_demande>";
        var personne = new PersonneVA();
        personne.ChargementPersonneDepuisXMLDemande(Demande(xml, 1, "VA"), false);

        // First names are joined with a comma and no space. The place reads department, commune,
        // then country in brackets.
        Assert.Equal("Jean,Marc", personne.Prenoms);
        Assert.Equal("69 Lyon (FRANCE)", personne.LieuNaissance);
        // The XML gives no sex for the parents; it comes from the element, M for pere and F for
        // mere.
        Assert.Equal("M", personne.PremierParent.Sexe);
        Assert.Equal("F", personne.SecondParent.Sexe);

        // This overload takes the reply XML itself. The reply's parents have no birth blocks, and
        // the mother is MARTIN instead of PETIT.
        var reponse = new ExtractionReponseVA(Reponse("<titulaire><nom>DURAND</nom><prenoms><prenom>Jean</prenom><prenom>Marc</prenom></prenoms><sexe>M</sexe>"
            + Naissance("01", "02", "1950", "Lyon", "69") + "<pere><nom>DURAND</nom><prenoms><prenom>Louis</prenom></prenoms></pere>"
            + "<mere><nom>MARTIN</nom><prenoms><prenom>Anne</prenom></prenoms></mere></titulaire>"), "");
        Dictionary<string, string> differences;
        Assert.False(personne.EstIdentique(reponse.Titulaire, out differences, true));
        // Only the mother's name is reported, so the parents' missing birth data in the reply
        // raises no difference.
        Assert.Equal(new[] { "Parent2_Nom" }, differences.Keys);
    }

    [Fact]
    public void MarriageRequestLoadsTheSpouseAndTheMarriageEvent()
    {
        string xml = "<message_demande xmlns=\"" + Ns + "\"><evenement><date><jour>20</jour><mois>06</mois><annee>2010</annee></date>"
            + "<adresse><libelle_pays>FRANCE</libelle_pays><libelle_commune>Lyon</libelle_commune><departement>69</departement></adresse></evenement>"
            + Titulaire05("MARTIN", "Lucie", "F", "1980", "Lyon") + Titulaire05("DUPONT", "Marc", "M", "1978", "Paris") + "</message_demande>";
        var conjoint = new PersonneVA();
        // The culture is saved and restored in finally, so a failing load cannot leave fr-FR set
        // for later tests on this thread.
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR"); // the program's culture: day/month/year
        // True loads the second holder block, DUPONT Marc, as the spouse. The marriage date and
        // place come from the event.
        try { conjoint.ChargementPersonneDepuisXMLDemande(Demande(xml, 2, "VAM"), true); }
        finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }

        Assert.Equal("Monsieur DUPONT Marc", conjoint.Identite);
        Assert.Equal(new DateTime(2010, 6, 20), conjoint.DateMariage);
        Assert.Equal("69 Lyon (FRANCE)", conjoint.LieuMariage);
    }

    [Theory]
    [InlineData("Saint-Étienne", "ST ETIENNE")]
    [InlineData("Lyon (Rhône)", "LYON")]
    [InlineData("L'Haÿ-les-Roses", "L HAY LES ROSES")]
    public void CommuneNamesAreComparedWithoutAccentsPunctuationOrSaintSpelling(string demande, string reponse)
    {
        // Only equality of the two normalised forms is checked. Case, accents, apostrophes,
        // hyphens, a bracketed suffix and Saint against ST must not matter.
        Assert.Equal(Helper.GetNomCommunePourComparaison(demande), Helper.GetNomCommunePourComparaison(reponse));
    }

    [Fact]
    public void PdfWithoutReplyMetadataIsRefused()
    {
        // A PDF without XMP and an XML text whose root is not a positive reply are both refused
        // with InvalidDataException.
        Assert.Throws<InvalidDataException>(() => new ExtractionReponseVA(Pdf(null)));
        Assert.Throws<InvalidDataException>(() => new ExtractionReponseVA("<autre/>", ""));
    }
}

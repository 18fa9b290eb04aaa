/*
 * Writes and checks civil-status verification replies. "exemple" writes a request XML and two
 * reply PDFs whose XMP metadata carry the reply message. "lire" extracts a reply PDF and prints
 * its outcome, deed, people and mentions. "comparer" loads the requested person from a request
 * file and compares it with the reply's holder, returning 0 when identical and 1 otherwise.
 * Titulaire builds the person XML that Demande and Reponse both embed, and EcrirePdf wraps a
 * message in an XMP packet inside a one-page PDF written with iTextSharp.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf;

namespace Examples
{
    /// <summary>
    /// Civil-status reply check: reads the reply PDF returned by the civil-status service (its XMP metadata carry the
    /// reply message), loads the person of the request (schema 04 or 05) and compares both.
    /// </summary>
    public static class Part030
    {
        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            switch (job)
            {
                case "exemple":
                {
                    // args[1]: a folder; writes a request (schema 05) and two replies, one matching and one that differs.
                    Directory.CreateDirectory(args[1]);
                    File.WriteAllText(Path.Combine(args[1], "demande.xml"), Demande("MARTIN", "Lucie", "12", "05", "1980", "Saint-Étienne", "42"));
                    // The reply meant to match spells the birth town "ST ETIENNE" where the
                    // request has "Saint-Étienne"; every other identity value is the same.
                    EcrirePdf(Path.Combine(args[1], "reponse.pdf"), Reponse("MARTIN", "Lucie", "12", "05", "1980", "ST ETIENNE", "42", ""));
                    // This reply has two given names (prenom ordre 1 "Lucie", ordre 2 "Anne") and
                    // birth year 1981, which also becomes its deed year. It names the town Roanne
                    // and adds one marriage mention after the holder inside contenu_reponse.
                    EcrirePdf(Path.Combine(args[1], "reponse-differente.pdf"), Reponse("MARTIN", "Lucie Anne", "12", "05", "1981", "Roanne", "42",
                        "<mentions><mention><code_mention>3</code_mention><libelle_mention>Mariage</libelle_mention><date><jour>02</jour><mois>06</mois><annee>2005</annee></date><texte_mention>Mariée à Lyon</texte_mention></mention></mentions>"));
                    Console.WriteLine("demande.xml, reponse.pdf, reponse-differente.pdf écrits dans " + args[1]);
                    return 0;
                }
                case "lire":
                {
                    // args[1]: a reply PDF.
                    var reponse = new ExtractionReponseVA(args[1]);
                    Console.WriteLine("Réponse " + (reponse.EstPositive ? "positive" : "négative") + " " + reponse.ReferenceReponse
                        + ", acte " + reponse.TypeActe + " n° " + reponse.NumeroActeReponse + "/" + reponse.AnneeActeReponse);
                    // Holder and spouse are printed only when the extraction found them.
                    if (reponse.Titulaire != null) Afficher("Titulaire", reponse.Titulaire);
                    if (reponse.Conjoint != null) Afficher("Conjoint", reponse.Conjoint);
                    // Each mention date is printed as day/month/year, for example 02/06/2005 for
                    // the sample marriage mention.
                    foreach (MentionVA mention in reponse.Mentions)
                        Console.WriteLine("Mention " + mention.Code + " " + mention.Libelle + " du " + mention.Date.ToString("dd/MM/yyyy") + " : " + mention.Texte);
                    return 0;
                }
                case "comparer":
                {
                    // args: request.xml schema(1 = 04, 2 = 05) type(VA, VAM, VAD…) reply.pdf [conjoint]
                    var demande = new DemandeVA
                    {
                        FluxXml = Convert.ToBase64String(File.ReadAllBytes(args[1])),
                        IdSchema = int.Parse(args[2]),
                        TypeDemande = args[3]
                    };
                    // The request file reaches DemandeVA Base64-encoded in FluxXml, with the
                    // schema number and request type from the arguments. The flag passed with it
                    // is true only when a sixth argument is exactly "conjoint".
                    var personne = new PersonneVA();
                    personne.ChargementPersonneDepuisXMLDemande(demande, args.Length > 5 && args[5] == "conjoint");
                    var reponse = new ExtractionReponseVA(args[4]);
                    Afficher("Demande", personne);
                    Afficher("Réponse", reponse.Titulaire);
                    Dictionary<string, string> differences;
                    // The exit code follows the returned boolean; the differences dictionary,
                    // filled through the out parameter, is only printed.
                    bool identique = personne.EstIdentique(reponse.Titulaire, out differences, true);
                    foreach (var difference in differences)
                        Console.WriteLine("  différence " + difference.Key + " : " + difference.Value);
                    // Mentions are shown for information and do not change the result.
                    foreach (MentionVA mention in reponse.Mentions)
                        Console.WriteLine("  mention " + mention.Libelle + " : " + mention.Texte);
                    Console.WriteLine(identique ? "Réponse identique à la demande" : "Réponse différente de la demande");
                    return identique ? 0 : 1;
                }
                default:
                    Console.WriteLine("jobs: exemple <dossier> | lire <reponse.pdf> | comparer <demande.xml> <1|2> <VA|VAM|VAD> <reponse.pdf> [conjoint]");
                    return 2;
            }
        }

        /// <summary>
        /// Prints one person's identity, birth date and birth place, then each parent that is
        /// present.
        /// </summary>
        private static void Afficher(string titre, PersonneVA personne)
        {
            Console.WriteLine(titre + " : " + personne.Identite + ", né(e) le " + personne.DateNaissance + " à " + personne.LieuNaissance);
            if (personne.PremierParent != null) Console.WriteLine("  parent : " + personne.PremierParent.Identite);
            if (personne.SecondParent != null) Console.WriteLine("  parent : " + personne.SecondParent.Identite);
        }

        /// <summary>
        /// Builds a holder element with ordre="1" whose sex is F, whose country is FRANCE and whose
        /// single parent is always MARTIN Paul. Values are concatenated as raw text, so they must
        /// not contain XML markup characters.
        /// </summary>
        private static string Titulaire(string nom, string prenoms, string jour, string mois, string annee, string commune, string departement)
        {
            var sb = new StringBuilder("<titulaire ordre=\"1\"><nom>" + nom + "</nom><prenoms>");
            int ordre = 0;
            // Given names are split on single spaces, and the pre-increment numbers them from 1:
            // "Lucie Anne" gives ordre 1 "Lucie" and ordre 2 "Anne". Two spaces in a row would add
            // an empty prenom.
            foreach (string prenom in prenoms.Split(' '))
                sb.Append("<prenom ordre=\"" + (++ordre) + "\">" + prenom + "</prenom>");
            sb.Append("</prenoms><sexe>F</sexe><naissance><date><jour>" + jour + "</jour><mois>" + mois + "</mois><annee>" + annee + "</annee></date>"
                + "<commune><libelle_pays>FRANCE</libelle_pays><libelle_commune>" + commune + "</libelle_commune><departement>" + departement + "</departement></commune></naissance>"
                + "<parents><parent ordre=\"1\"><nom>MARTIN</nom><prenoms><prenom ordre=\"1\">Paul</prenom></prenoms><sexe>M</sexe></parent></parents></titulaire>");
            return sb.ToString();
        }

        /// <summary>
        /// A request message with the fixed reference DEM-0001 and type code VAN around the holder,
        /// in the same namespace that Reponse uses.
        /// </summary>
        private static string Demande(string nom, string prenoms, string jour, string mois, string annee, string commune, string departement)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><message_demande xmlns=\"http://xml.ants.interieur.gouv.fr/schema\">"
                + "<qualification_demande><reference_demande>DEM-0001</reference_demande><type_acte><code_type>VAN</code_type></type_acte></qualification_demande>"
                + Titulaire(nom, prenoms, jour, mois, annee, commune, departement) + "</message_demande>";
        }

        /// <summary>
        /// A positive reply with the fixed reply identifier REP-0001 and deed number 421. Its deed
        /// year is the birth year passed in, and the mentions XML is inserted raw after the holder;
        /// an empty string means no mentions.
        /// </summary>
        private static string Reponse(string nom, string prenoms, string jour, string mois, string annee, string commune, string departement, string mentions)
        {
            return "<extraction_message_reponse_positive xmlns=\"http://xml.ants.interieur.gouv.fr/schema\">"
                + "<entete_reponse><identifiant_systeme>COMEDEC</identifiant_systeme><identifiant_reponse>REP-0001</identifiant_reponse><version_format>05.01</version_format></entete_reponse>"
                + "<statut_reponse><complement>Acte trouvé</complement></statut_reponse><contenu_reponse>"
                + "<qualification_reponse><numero_acte>421</numero_acte><annee_acte>" + annee + "</annee_acte><type_acte><code_type>VAN</code_type></type_acte></qualification_reponse>"
                + Titulaire(nom, prenoms, jour, mois, annee, commune, departement) + mentions + "</contenu_reponse></extraction_message_reponse_positive>";
        }

        /// <summary>A one-page PDF whose XMP metadata carry the reply message, as the service sends it.</summary>
        private static void EcrirePdf(string chemin, string message)
        {
            // The message sits inside an rdf:Description of an XMP packet, the place the
            // extraction reads it from.
            string xmp = "<?xpacket begin=\"\uFEFF\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?><x:xmpmeta xmlns:x=\"adobe:ns:meta/\">"
                + "<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\"><rdf:Description rdf:about=\"\">" + message
                + "</rdf:Description></rdf:RDF></x:xmpmeta><?xpacket end=\"w\"?>";
            using (var fichier = new FileStream(chemin, FileMode.Create))
            {
                var document = new iTextSharp.text.Document();
                var writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, fichier);
                // The packet goes to the writer as UTF-8 bytes before the document is opened; the
                // paragraph only gives the page some content.
                writer.XmpMetadata = Encoding.UTF8.GetBytes(xmp);
                document.Open();
                document.Add(new iTextSharp.text.Paragraph("Vérification d'acte de l'état civil - réponse"));
                // Closing the document finishes the PDF before the using block disposes the file
                // stream.
                document.Close();
            }
        }
    }
}

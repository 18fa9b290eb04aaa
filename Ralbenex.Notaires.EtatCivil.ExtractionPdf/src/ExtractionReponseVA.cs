/*
 * Reads a civil-registry reply into typed properties, either from the XMP metadata of a received
 * PDF or from text already extracted. Both constructors end in Charger, which parses the XML
 * starting at its first '<' and finds the reply message by local name, so namespace prefixes don't
 * matter. It then fills the reference, act, holders, event, mentions and marriage contract. The
 * lookup helpers Enfant, Descendants and Texte accept a null parent and return null or an empty
 * sequence, so a missing element leaves a property null instead of throwing. Date falls back to
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using iTextSharp.text.pdf;

namespace Ralbenex.Notaires.EtatCivil.ExtractionPdf
{
    /// <summary>
    /// Le résultat de l'extraction d'une réponse de l'état civil (COMEDEC) : le PDF reçu porte dans ses métadonnées XMP
    /// le message de réponse de l'ANTS (extraction_message_reponse_positive ou _negative), d'où sont lus la référence,
    /// l'acte, les titulaires avec leurs parents, l'évènement, les mentions et le contrat de mariage.
    /// </summary>
    public class ExtractionReponseVA
    {
        /// <summary>
        /// Act codes that send the event's date and place to the holders' marriage fields.
        /// ActesDeces sends them to the death fields, and any other code leaves the holders' event
        /// fields unset.
        /// </summary>
        private static readonly string[] ActesMariage = { "VAM", "CAM", "EMN", "EMF" };
        private static readonly string[] ActesDeces = { "VAD", "CAD" };

        /// <summary>
        /// Lit la réponse portée par un PDF reçu.
        /// </summary>
        /// <param name="nomFichierPdf">Le chemin du PDF</param>
        public ExtractionReponseVA(string nomFichierPdf)
        {
            NomFichierPdf = nomFichierPdf;
            byte[] xmp;
            // The metadata bytes are read before the reader is closed in the finally block, so the
            // file is released even when reading the metadata throws.
            var reader = new PdfReader(nomFichierPdf);
            try
            {
                xmp = reader.Metadata;
            }
            finally
            {
                reader.Close();
            }
            // A PDF without an XMP stream is rejected here, before any decoding.
            if (xmp == null || xmp.Length == 0)
                throw new InvalidDataException("Le PDF " + Path.GetFileName(nomFichierPdf) + " ne porte pas de métadonnées XMP.");
            // The bytes are decoded as UTF-8, and Charger skips anything before the first '<',
            // such as a byte-order mark.
            Charger(Encoding.UTF8.GetString(xmp));
        }

        /// <summary>
        /// Lit la réponse depuis le texte (XMP ou message XML) déjà extrait d'un PDF.
        /// </summary>
        /// <param name="chaineATraiter">Le texte à traiter</param>
        /// <param name="nomFichierPdf">Le nom du PDF d'origine (peut être vide)</param>
        public ExtractionReponseVA(string chaineATraiter, string nomFichierPdf)
        {
            NomFichierPdf = nomFichierPdf;
            // No PDF is opened here, and NomFichierPdf is only stored as given.
            Charger(chaineATraiter);
        }

        public string NomFichierPdf { get; private set; }

        /// <summary>Le message de réponse, en XML</summary>
        public string XmlPdf { get; private set; }

        /// <summary>True pour une réponse positive (l'acte a été trouvé)</summary>
        public bool EstPositive { get; private set; }

        public string ReferenceReponse { get; private set; }
        public string NumeroActeReponse { get; private set; }
        public string AnneeActeReponse { get; private set; }
        public string ComplementReponse { get; private set; }

        /// <summary>Le code du type d'acte de la réponse (VAN, VAM, VAD…)</summary>
        public string TypeActe { get; private set; }

        public PersonneVA Titulaire { get; private set; }

        /// <summary>Le second titulaire (acte de mariage), null sinon</summary>
        public PersonneVA Conjoint { get; private set; }

        public List<MentionVA> Mentions { get; private set; }

        public InformationsContratMariageVA InformationsContratMariage { get; private set; }

        private void Charger(string texte)
        {
            if (string.IsNullOrEmpty(texte))
                throw new InvalidDataException("La réponse est vide.");
            int debut = texte.IndexOf('<');
            // Text before the first '<' is dropped only when debut is above zero. With no '<' at
            // all (-1), the whole text is parsed, so XDocument.Parse throws on text that is not
            // XML.
            XDocument document = XDocument.Parse(debut > 0 ? texte.Substring(debut) : texte);
            // The first element in document order whose local name starts with
            // extraction_message_reponse wins. Only when none exists is an element starting with
            // message_reponse tried.
            XElement message = document.Descendants().FirstOrDefault(e => e.Name.LocalName.StartsWith("extraction_message_reponse"))
                ?? document.Descendants().FirstOrDefault(e => e.Name.LocalName.StartsWith("message_reponse"));
            if (message == null)
                throw new InvalidDataException("La réponse ne contient pas de message de réponse de l'état civil.");

            XmlPdf = message.ToString();
            // The result depends only on the name suffix: extraction_message_reponse_positive
            // gives true, and _negative or any other ending gives false.
            EstPositive = message.Name.LocalName.EndsWith("positive");
            ReferenceReponse = Texte(message, "entete_reponse", "identifiant_reponse");
            ComplementReponse = Texte(message, "statut_reponse", "complement");

            // When there is no contenu_reponse wrapper, the act, holders and mentions are looked
            // up directly under the message.
            XElement contenu = Enfant(message, "contenu_reponse") ?? message;
            NumeroActeReponse = Texte(contenu, "qualification_reponse", "numero_acte");
            AnneeActeReponse = Texte(contenu, "qualification_reponse", "annee_acte");
            XElement typeActe = Enfant(Enfant(contenu, "qualification_reponse"), "type_acte");
            // The value comes from code_type when that child exists. Otherwise it is the trimmed
            // text of type_acte, but only when that element has no children. For example,
            // <type_acte>VAM</type_acte> gives "VAM", while a type_acte with other children and no
            // code_type gives null.
            TypeActe = typeActe == null ? null : (Texte(typeActe, "code_type") ?? (typeActe.HasElements ? null : typeActe.Value.Trim()));

            // Only direct children named titulaire count. The first becomes Titulaire, the second
            // Conjoint, and any further ones are ignored.
            List<XElement> titulaires = contenu.Elements().Where(e => e.Name.LocalName == "titulaire").ToList();
            if (titulaires.Count > 0) Titulaire = Personne(titulaires[0]);
            if (titulaires.Count > 1) Conjoint = Personne(titulaires[1]);
            // This call must stay after Titulaire and TypeActe are set, because ChargerEvenement
            // returns without doing anything while either is null.
            ChargerEvenement(Enfant(contenu, "evenement") ?? Enfant(message, "evenement"));

            // Mentions is always a list, empty when no mention element is found.
            Mentions = new List<MentionVA>();
            foreach (XElement mention in Descendants(Enfant(contenu, "mentions"), "mention"))
            {
                int code;
                // A missing or non-numeric code leaves code at 0, since TryParse sets its out
                // value to 0 on failure.
                int.TryParse(Texte(mention, "code_mention"), out code);
                Mentions.Add(new MentionVA
                {
                    Code = code,
                    Libelle = Texte(mention, "libelle_mention"),
                    Date = Date(Enfant(mention, "date")),
                    Texte = Texte(mention, "texte_mention")
                });
            }

            // The contract is searched at any depth under the content, and the first match is
            // used.
            XElement contrat = contenu.Descendants().FirstOrDefault(e => e.Name.LocalName == "contrat_mariage");
            if (contrat != null)
                InformationsContratMariage = new InformationsContratMariageVA
                {
                    Date = Date(Enfant(contrat, "date")),
                    NomNotaire = Texte(contrat, "nom_notaire"),
                    LibelleCommune = Texte(contrat, "commune", "libelle_commune") ?? Texte(contrat, "commune"),
                    Pays = Texte(contrat, "commune", "libelle_pays") ?? Texte(contrat, "pays"),
                    Loi = Texte(contrat, "loi")
                };
        }

        /// <summary>La date et le lieu de l'évènement vont aux infos de mariage ou de décès des titulaires selon l'acte.</summary>
        private void ChargerEvenement(XElement evenement)
        {
            // A reply without an event, a holder or an act type leaves the persons' event fields
            // unset.
            if (evenement == null || Titulaire == null || TypeActe == null) return;
            // The place comes from adresse, else from commune. If both are missing, lieu is null
            // and the three place fields below become null.
            XElement lieu = Enfant(evenement, "adresse") ?? Enfant(evenement, "commune");
            DateTime date = Date(Enfant(evenement, "date"));
            // Both holders receive the same date and place. Conjoint is skipped when it is null.
            foreach (PersonneVA personne in new[] { Titulaire, Conjoint }.Where(p => p != null))
            {
                // Contains compares exactly and is case-sensitive, so "vam" matches neither list.
                if (ActesMariage.Contains(TypeActe))
                {
                    personne.EstMarie = true;
                    personne.DateMariage = date;
                    personne.CodeDepartementMariage = Texte(lieu, "departement");
                    personne.LibelleCommuneMariage = Texte(lieu, "libelle_commune");
                    personne.PaysMariage = Texte(lieu, "libelle_pays");
                }
                else if (ActesDeces.Contains(TypeActe))
                {
                    personne.EstDecede = true;
                    personne.DateDeces = date;
                    personne.CodeDepartementDeces = Texte(lieu, "departement");
                    personne.LibelleCommuneDeces = Texte(lieu, "libelle_commune");
                    personne.PaysDeces = Texte(lieu, "libelle_pays");
                }
            }
        }

        /// <summary>Le titulaire avec ses parents (pere et mere au schéma 04, parents/parent au schéma 05).</summary>
        private static PersonneVA Personne(XElement titulaire)
        {
            XElement pere = Enfant(titulaire, "pere"), mere = Enfant(titulaire, "mere");
            // The presence of pere or mere marks the schema 04 layout.
            if (pere != null || mere != null)
            {
                // Comme à la lecture d'une demande au schéma 04 : le père en premier parent, la mère en second.
                var personne04 = new PersonneVA(Informations(titulaire), pere == null ? null : Informations(pere), mere == null ? null : Informations(mere));
                // Each parent's sex is set from the element it came from, overriding any sexe that
                // was read.
                if (pere != null) personne04.PremierParent.Sexe = "M";
                if (mere != null) personne04.SecondParent.Sexe = "F";
                return personne04;
            }
            // In the schema 05 layout the parents are taken in document order, and only the first
            // two are kept.
            List<XElement> parents = Descendants(Enfant(titulaire, "parents"), "parent").ToList();
            return new PersonneVA(Informations(titulaire), parents.Count > 0 ? Informations(parents[0]) : null, parents.Count > 1 ? Informations(parents[1]) : null);
        }

        private static InformationsPersonneExtractionReponseVA Informations(XElement personne)
        {
            XElement naissance = Enfant(personne, "naissance");
            return new InformationsPersonneExtractionReponseVA
            {
                Sexe = Texte(personne, "sexe"),
                Nom = Texte(personne, "nom"),
                Prenoms = string.Join(" ", Descendants(Enfant(personne, "prenoms"), "prenom").Select(p => p.Value.Trim())),
                JourNaissance = Texte(naissance, "date", "jour"),
                MoisNaissance = Texte(naissance, "date", "mois"),
                AnneeNaissance = Texte(naissance, "date", "annee"),
                CommuneNaissance = Texte(naissance, "commune", "libelle_commune"),
                DepartementNaissance = Texte(naissance, "commune", "departement"),
                PaysNaissance = Texte(naissance, "commune", "libelle_pays")
            };
        }

        /// <summary>Une date jour/mois/année ; DateTime.MinValue quand elle manque ou n'est pas une date.</summary>
        private static DateTime Date(XElement date)
        {
            int jour, mois, annee;
            // The year is required. A missing or non-numeric month or day defaults to 1, so a date
            // with only annee 1950 gives 1 January 1950.
            if (date == null || !int.TryParse(Texte(date, "annee"), out annee)) return DateTime.MinValue;
            if (!int.TryParse(Texte(date, "mois"), out mois)) mois = 1;
            if (!int.TryParse(Texte(date, "jour"), out jour)) jour = 1;
            try
            {
                // An impossible date such as 31/02/1990 or year 0 throws
                // ArgumentOutOfRangeException, which is turned into MinValue below.
                return new DateTime(annee, mois, jour);
            }
            catch (ArgumentOutOfRangeException)
            {
                return DateTime.MinValue;
            }
        }

        private static XElement Enfant(XElement parent, string nom)
        {
            // Returns the first direct child by local name. A null parent gives null, so calls can
            // be nested without checks.
            return parent == null ? null : parent.Elements().FirstOrDefault(e => e.Name.LocalName == nom);
        }

        private static IEnumerable<XElement> Descendants(XElement parent, string nom)
        {
            // Despite its name, this looks only at direct children, not deeper descendants.
            return parent == null ? Enumerable.Empty<XElement>() : parent.Elements().Where(e => e.Name.LocalName == nom);
        }

        /// <summary>Le texte du chemin d'éléments donné, null s'il manque.</summary>
        private static string Texte(XElement parent, params string[] chemin)
        {
            // Each name in the path steps one child level down, and a null at any step stays null.
            // For example, Texte(naissance, "date", "jour") reads naissance/date/jour.
            XElement element = parent;
            foreach (string nom in chemin)
                element = Enfant(element, nom);
            return element == null ? null : element.Value.Trim();
        }
    }
}

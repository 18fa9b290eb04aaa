/*
 * Maps the format 05 ANTS message_demande for XmlSerializer: one evenement with a date and
 * adresse, and any number of titulaire elements, each a listeParentsParent with its own list of
 * parents. The types repeat the shapes of the Demande04 namespace in a separate namespace, and
 * this date also carries heures and minutes. Deserialize is the only entry point and returns false
 * for XML that does not map. Constructors build every child object and list up front, so absent
 * elements read as empty objects or empty lists, never null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Ralbenex.Notaires.EtatCivil.ExtractionPdf.Demande05
{
    /// <summary>
    /// Demande de vérification d'acte au format 05 (message_demande de l'ANTS) : les titulaires (avec leurs parents)
    /// et l'évènement (date et lieu du mariage ou du décès) ; les autres éléments sont ignorés à la lecture.
    /// </summary>
    [XmlRoot("message_demande", Namespace = "http://xml.ants.interieur.gouv.fr/schema", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public class message_demande
    {
        public message_demande()
        {
            // XmlSerializer appends to this existing list, so a document with no titulaire yields
            // an empty list, not null.
            titulaire = new List<message_demandeTitulaire>();
            evenement = new evenement();
        }

        public evenement evenement { get; set; }

        /// <summary>
        /// XmlElement makes titulaire elements repeat directly under message_demande, with no
        /// wrapping element; two titulaire elements give a list of two.
        /// </summary>
        [XmlElement("titulaire")]
        public List<message_demandeTitulaire> titulaire { get; set; }

        /// <summary>Lit une demande depuis son texte XML ; false (et null) si le texte n'est pas une demande lisible.</summary>
        public static bool Deserialize(string input, out message_demande obj)
        {
            obj = null;
            try
            {
                // Only InvalidOperationException, which XmlSerializer uses for malformed or
                // unmatched XML, is turned into false; a null input throws ArgumentNullException
                // from StringReader, which is not caught. The serializer is rebuilt on each call.
                using (var reader = new StringReader(input))
                    obj = (message_demande)new XmlSerializer(typeof(message_demande)).Deserialize(reader);
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
    }

    [XmlType(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public class evenement
    {
        public evenement()
        {
            date = new date();
            adresse = new adresse();
        }

        public date date { get; set; }

        public adresse adresse { get; set; }
    }

    [XmlType(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public class adresse
    {
        public string numero_voie { get; set; }
        public string libelle_voie { get; set; }
        public string libelle_pays { get; set; }
        public string code_commune { get; set; }
        public string libelle_commune { get; set; }
        public string departement { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public class listeParentsParent
    {
        public listeParentsParent()
        {
            prenoms = new List<listePrenomsPrenom>();
            naissance = new naissance();
        }

        /// <summary>
        /// ordre is read as an attribute of the parent or titulaire element and kept as text.
        /// </summary>
        [XmlAttribute(DataType = "positiveInteger")]
        public string ordre { get; set; }

        public string nom { get; set; }

        /// <summary>
        /// prenoms is a wrapping element whose prenom children fill the list in document order.
        /// </summary>
        [XmlArrayItem("prenom", IsNullable = false)]
        public List<listePrenomsPrenom> prenoms { get; set; }

        /// <summary>
        /// A missing sexe leaves M, the enum's value zero.
        /// </summary>
        public sexe sexe { get; set; }

        public naissance naissance { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public class message_demandeTitulaire : listeParentsParent
    {
        public message_demandeTitulaire()
        {
            parents = new List<listeParentsParent>();
        }

        /// <summary>
        /// parents is a wrapped list of parent elements; the titulaire also inherits ordre, nom,
        /// prenoms, sexe and naissance from listeParentsParent.
        /// </summary>
        [XmlArrayItem("parent", IsNullable = false)]
        public List<listeParentsParent> parents { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public class listePrenomsPrenom
    {
        [XmlAttribute(DataType = "positiveInteger")]
        public string ordre { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public class naissance
    {
        public naissance()
        {
            date = new date();
            commune = new commune();
        }

        public date date { get; set; }

        public commune commune { get; set; }
    }

    [XmlType(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public class date
    {
        public string jour { get; set; }
        public string mois { get; set; }
        public string annee { get; set; }
        /// <summary>
        /// heures and minutes are kept as text like jour, mois and annee, and stay null when the
        /// element is absent.
        /// </summary>
        public string heures { get; set; }
        public string minutes { get; set; }
    }

    [XmlType(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public class commune
    {
        public string libelle_pays { get; set; }
        public string code_commune { get; set; }
        public string libelle_commune { get; set; }
        public string departement { get; set; }
    }

    [XmlType(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public enum sexe
    {
        M,
        F,
        I,
    }
}

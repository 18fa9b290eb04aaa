/*
 * Maps an ANTS message_demande XML document onto classes for XmlSerializer: message_demande holds
 * a titulaire, who is a personne with a sexe and a pere and mere, each a personne; every personne
 * has a nom, ordered prenoms and a naissance with date and commune. Deserialize is the single
 * entry point and turns XML that does not fit into false. Constructors pre-create child objects,
 * so a missing element leaves an empty object rather than null, except pere and mere, which stay
 * null when absent.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Ralbenex.Notaires.EtatCivil.ExtractionPdf.Demande04
{
    /// <summary>
    /// Demande de vérification d'acte au format 04 (message_demande de l'ANTS) : seul le titulaire et ses parents
    /// sont lus, les autres éléments de la demande sont ignorés à la lecture.
    /// </summary>
    [XmlRoot("message_demande", Namespace = "http://xml.ants.interieur.gouv.fr/schema", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public class message_demande
    {
        public message_demande()
        {
            titulaire = new titulaire();
        }

        public titulaire titulaire { get; set; }

        /// <summary>Lit une demande depuis son texte XML ; false (et null) si le texte n'est pas une demande lisible.</summary>
        public static bool Deserialize(string input, out message_demande obj)
        {
            obj = null;
            try
            {
                // XmlSerializer wraps parse and mapping errors in InvalidOperationException, the
                // only exception caught; a null input makes StringReader throw
                // ArgumentNullException, which escapes. A new serializer is built on each call.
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
    public class personne
    {
        public personne()
        {
            // An empty array rather than null, so readers can loop over prenoms when the element
            // is absent.
            prenoms = new listePrenomsPrenom[0];
            naissance = new naissance();
        }

        public string nom { get; set; }

        /// <summary>
        /// Each prenom child of the prenoms element becomes one entry, in document order.
        /// </summary>
        [XmlArrayItem("prenom", IsNullable = false)]
        public listePrenomsPrenom[] prenoms { get; set; }

        public naissance naissance { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public class titulaire : personne
    {
        /// <summary>
        /// sexe is a value type: when the element is missing it keeps M, the enum's value zero.
        /// </summary>
        public sexe sexe { get; set; }

        public personne pere { get; set; }

        public personne mere { get; set; }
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

/*
 * Holds the sections of a normalised inscription part, each a Paragraphes collection written to
 * XML as a named array of "par" elements. Every property getter creates an empty collection the
 * first time it reads a null field, so callers can add paragraphs without null checks. Because of
 * this, reading any property for serialization also stores a collection in its field. Setters
 * replace the collection outright, and a null assigned there is turned back into an empty
 * collection on the next read.
 */
using System;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;

namespace Ralbenex.WinNotaires.Teleactes.Common.Inscriptions
{
    /// <summary>
    /// The Serializable attribute lets runtime formatters save the private fields as well; the
    /// XmlType name fixes the element type name the XmlSerializer uses.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Partie_Normalisee_Inscription")]
    public class PartieNormaliseeInscription
    {
        private Paragraphes _objetInscription;
        /// <summary>
        /// Fields marked OptionalField may be absent from streams written before that version;
        /// formatters then leave them null, and the lazy getters cover that case.
        /// </summary>
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2008)]
        private Paragraphes _domicileElu;
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2008)]
        private Paragraphes _titreCreancier;
        private Paragraphes _creancier;
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2008)]
        private Paragraphes _creancier2008;
        private Paragraphes _proprietaireGreve;
        private Paragraphes _immeubleGreve;
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2008)]
        private Paragraphes _effetRelatif;
        private Paragraphes _creanceGarantie;
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2008)]
        private Paragraphes _dispositions;
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2008)]
        private Paragraphes _certifications;

        [XmlArray("objet-inscription")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes ObjetInscription
        {
            get
            {
                // Lazy creation lets the XmlSerializer and callers add items directly, and empty
                // sections are still emitted as empty array elements rather than omitted.
                if (_objetInscription == null) _objetInscription = new Paragraphes();
                return _objetInscription;
            }
            set { _objetInscription = value; }
        }


        [XmlArray("domicile-elu")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes DomicileElu
        {
            get
            {
                if (_domicileElu == null) _domicileElu = new Paragraphes();
                return _domicileElu;
            }
            set { _domicileElu = value; }
        }

        [XmlArray("titre-creancier")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes TitreCreancier
        {
            get
            {
                if (_titreCreancier == null) _titreCreancier = new Paragraphes();
                return _titreCreancier;
            }
            set { _titreCreancier = value; }
        }

        /// <summary>
        /// This property and Creancier2008 use different element names ("creantier" and
        /// "creancier"), so a document can carry both and each is read back into its own field.
        /// Renaming either changes which field the XML maps to.
        /// </summary>
        [XmlArray("creantier")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Creancier
        {
            get
            {
                if (_creancier == null) _creancier = new Paragraphes();
                return _creancier;
            }
            set { _creancier = value; }
        }

        /// <summary>
        /// Pairs with the field marked OptionalField, so streams lacking it still deserialize into
        /// an empty collection here.
        /// </summary>
        [XmlArray("creancier")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Creancier2008
        {
            get
            {
                if (_creancier2008 == null) _creancier2008 = new Paragraphes();
                return _creancier2008;
            }
            set { _creancier2008 = value; }
        }

        [XmlArray("proprietaire-greve")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes ProprietaireGreve
        {
            get
            {
                if (_proprietaireGreve == null) _proprietaireGreve = new Paragraphes();
                return _proprietaireGreve;
            }
            set { _proprietaireGreve = value; }
        }

        [XmlArray("immeuble-greve")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes ImmeubleGreve
        {
            get
            {
                if (_immeubleGreve == null) _immeubleGreve = new Paragraphes();
                return _immeubleGreve;
            }
            set { _immeubleGreve = value; }
        }

        [XmlArray("effet-relatif")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes EffetRelatif
        {
            get
            {
                if (_effetRelatif == null) _effetRelatif = new Paragraphes();
                return _effetRelatif;
            }
            set { _effetRelatif = value; }
        }

        [XmlArray("creance-garantie")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes CreanceGarantie
        {
            get
            {
                if (_creanceGarantie == null) _creanceGarantie = new Paragraphes();
                return _creanceGarantie;
            }
            set { _creanceGarantie = value; }
        }

        /// <summary>
        /// The element name is longer than the property name; readers of the XML must match
        /// "dispositions-particulieres-renvois" exactly.
        /// </summary>
        [XmlArray("dispositions-particulieres-renvois")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Dispositions
        {
            get
            {
                if (_dispositions == null) _dispositions = new Paragraphes();
                return _dispositions;
            }
            set { _dispositions = value; }
        }

        /// <summary>
        /// Like the other sections, certification paragraphs are written in collection order, one
        /// "par" element per Paragraphe.
        /// </summary>
        [XmlArray("certifications")]
        [XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Certifications
        {
            get
            {
                if (_certifications == null) _certifications = new Paragraphes();
                return _certifications;
            }
            // Assigning a shared Paragraphes instance links both owners, because the reference is
            // stored as given.
            set { _certifications = value; }
        }

    }
}

/*
 * Holds the standard sections of a renewal text as eight lists of Paragraphe items, each
 * serialized as a wrapper element holding repeated par children. TexteRenouvellement exposes it as
 * Partienormalisee. Every list is created empty on first read, so a new instance serializes with
 * all eight wrapper elements present, empty ones as self-closing tags. Code that fills a section
 * never has to create the list first.
 */
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Common.Renouvellement
{
    /// <summary>
    /// XmlType uses the class name itself as the type name, and XmlRoot without a name also uses
    /// the class name when this object is the root of a document.
    /// </summary>
    [XmlRoot, XmlType(TypeName = "PartieNormaliseeRenouvellement")]
    public class PartieNormaliseeRenouvellement : ComparableType<PartieNormaliseeRenouvellement>, INotifyPropertyChanged
    {
        /// <summary>
        /// Each field is named with a Collection suffix but holds one Paragraphes object. The
        /// serialized name comes from XmlArray, not from the field.
        /// </summary>
        private  Paragraphes _naturedateeffetdateecheanceCollection;

        private  Paragraphes _inscriptioninitialeCollection;

        private  Paragraphes _proprietairegreveCollection;

        private  Paragraphes _creancierCollection;

        private  Paragraphes _immeublegreveCollection;

        private  Paragraphes _creancegarantieCollection;

        private  Paragraphes _dispositionsparticulieresrenvoisCollection;

        private  Paragraphes _certificationsCollection;

        /// <summary>
        /// XmlArray names the wrapper and XmlArrayItem names each entry. Two paragraphs in this
        /// list produce
        /// &lt;Naturedateeffetdateecheance&gt;&lt;par&gt;…&lt;/par&gt;&lt;par&gt;…&lt;/par&gt;&lt;/Naturedateeffetdateecheance&gt;.
        /// </summary>
        [XmlArray("Naturedateeffetdateecheance"), XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Naturedateeffetdateecheance
        {
            get
            {
                // The null check makes the getter undo a null assigned through the setter: the
                // next read stores and returns a fresh empty Paragraphes.
                if (this._naturedateeffetdateecheanceCollection == null) this._naturedateeffetdateecheanceCollection = new Paragraphes();
                return this._naturedateeffetdateecheanceCollection;
            }
            set { this._naturedateeffetdateecheanceCollection = value; }
        }

        [XmlArray("Inscriptioninitiale"), XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Inscriptioninitiale
        {
            get
            {
                if (this._inscriptioninitialeCollection == null) this._inscriptioninitialeCollection = new Paragraphes();
                return this._inscriptioninitialeCollection;
            }
            set { this._inscriptioninitialeCollection = value; }
        }

        [XmlArray("Proprietairegreve"), XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Proprietairegreve
        {
            get
            {
                if (this._proprietairegreveCollection == null) this._proprietairegreveCollection = new Paragraphes();
                return this._proprietairegreveCollection;
            }
            set { this._proprietairegreveCollection = value; }
        }

        [XmlArray("Creancier"), XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Creancier
        {
            get
            {
                if (this._creancierCollection == null) this._creancierCollection = new Paragraphes();
                return this._creancierCollection;
            }
            set { this._creancierCollection = value; }
        }

        [XmlArray("Immeublegreve"), XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Immeublegreve
        {
            get
            {
                if (this._immeublegreveCollection == null) this._immeublegreveCollection = new Paragraphes();
                return this._immeublegreveCollection;
            }
            set { this._immeublegreveCollection = value; }
        }

        /// <summary>
        /// Here Creancegarantie is a list of text paragraphs, unlike
        /// FormaliteRenouvellement.Creancegarantie, which holds the structured amounts. The two
        /// share an element name under different parent types.
        /// </summary>
        [XmlArray("Creancegarantie"), XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Creancegarantie
        {
            get
            {
                if (this._creancegarantieCollection == null) this._creancegarantieCollection = new Paragraphes();
                return this._creancegarantieCollection;
            }
            set { this._creancegarantieCollection = value; }
        }

        [XmlArray("Dispositionsparticulieresrenvois"), XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Dispositionsparticulieresrenvois
        {
            get
            {
                if (this._dispositionsparticulieresrenvoisCollection == null) this._dispositionsparticulieresrenvoisCollection = new Paragraphes();
                return this._dispositionsparticulieresrenvoisCollection;
            }
            set { this._dispositionsparticulieresrenvoisCollection = value; }
        }

        [XmlArray("Certifications"), XmlArrayItem("par", typeof(Paragraphe))]
        public Paragraphes Certifications
        {
            get
            {
                // Same create-on-read pattern, so an empty Certifications list is still written,
                // as <Certifications />.
                if (this._certificationsCollection == null) this._certificationsCollection = new Paragraphes();
                return this._certificationsCollection;
            }
            set { this._certificationsCollection = value; }
        }

        public PartieNormaliseeRenouvellement()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; with none, the null delegate is
        /// not invoked.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

/*
 * Describes the formality section of a renewal as eight unqualified child elements, some single
 * objects and some collection types, all of them reference types. Every property builds its object
 * on first read, so a freshly constructed instance can be walked to any depth without null checks.
 * XmlSerializer reads through these getters, so all eight elements are written whether or not they
 * were filled. Texterenouvellement leads on to TexteRenouvellement and from there to
 * PartieNormaliseeRenouvellement, so the renewal text hangs below this object.
 */
using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Common.Renouvellement
{
    /// <summary>
    /// No constructor is declared, so the compiler supplies the public parameterless one that
    /// XmlSerializer needs to create instances.
    /// </summary>
    [XmlRoot, XmlType(TypeName = "Formalite_Renouvellement_Type"), Serializable()]
    public class FormaliteRenouvellement : ComparableType<FormaliteRenouvellement>, INotifyPropertyChanged
    {

        private Redacteur _redacteur;

        private InscriptionInitiale _inscriptioninitiale;

        /// <summary>
        /// The collection-typed fields stay null until their getter runs. Their field names end in
        /// Collection, but the serialized names come from ElementName (Renouvellementinscription,
        /// Parties, Immeublegreve).
        /// </summary>
        private RenouvellementInscriptionCollection _renouvellementinscriptionCollection;

        private PartiesInscriptionCollection _partiesCollection;

        private ImmeubleTypeCollection _immeublegreveCollection;

        private FormaliteRenouvellementCreanceGarantie _creancegarantie;

        private Droits2008Collection _droits2008;

        private TexteRenouvellement _texteRenouvellement;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Redacteur")]
        public Redacteur Redacteur
        {
            get
            {
                // The null check runs on every read. Replacing the object through the setter and
                // reading again returns the new object, while assigning null produces a fresh
                // empty Redacteur on the next get.
                if ((this._redacteur == null))
                {
                    this._redacteur = new Redacteur();
                }
                return this._redacteur;
            }
            set { this._redacteur = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Inscriptioninitiale")]
        public InscriptionInitiale Inscriptioninitiale
        {
            get
            {
                if (this._inscriptioninitiale == null) this._inscriptioninitiale = new InscriptionInitiale();
                return this._inscriptioninitiale;
            }
            set { this._inscriptioninitiale = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Renouvellementinscription")]
        public RenouvellementInscriptionCollection Renouvellementinscription
        {
            get
            {
                // A collection set to null comes back as a new empty collection on the next read,
                // so callers never have to create it before use.
                if (this._renouvellementinscriptionCollection == null) this._renouvellementinscriptionCollection = new RenouvellementInscriptionCollection();
                return this._renouvellementinscriptionCollection;
            }
            set { this._renouvellementinscriptionCollection = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Parties")]
        public PartiesInscriptionCollection Parties
        {
            get
            {
                if (this._partiesCollection == null) this._partiesCollection = new PartiesInscriptionCollection();
                return this._partiesCollection;
            }
            set { this._partiesCollection = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Immeublegreve")]
        public ImmeubleTypeCollection Immeublegreve
        {
            get
            {
                if (this._immeublegreveCollection == null) this._immeublegreveCollection = new ImmeubleTypeCollection();
                return this._immeublegreveCollection;
            }
            set { this._immeublegreveCollection = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Creancegarantie")]
        public FormaliteRenouvellementCreanceGarantie Creancegarantie
        {
            get
            {
                if ((this._creancegarantie == null))
                {
                    // This is the structured claim type FormaliteRenouvellementCreanceGarantie,
                    // not the paragraph list of the same element name in
                    // PartieNormaliseeRenouvellement.
                    this._creancegarantie = new FormaliteRenouvellementCreanceGarantie();
                }
                return this._creancegarantie;
            }
            set { this._creancegarantie = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Droits2008")]
        public Droits2008Collection Droits2008
        {
            get
            {
                // The field is named _droits2008 without the Collection suffix but holds a
                // Droits2008Collection. It follows the same create-on-read rule.
                if (this._droits2008 == null) this._droits2008 = new Droits2008Collection();
                return this._droits2008;
            }
            set { this._droits2008 = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Texterenouvellement")]
        public TexteRenouvellement Texterenouvellement
        {
            get
            {
                // Reading Texterenouvellement builds a TexteRenouvellement, whose own getters
                // build their children in turn. A single chain such as
                // Texterenouvellement.Partienormalisee.Creancier therefore creates three objects
                // at once.
                if ((this._texteRenouvellement == null))
                {
                    this._texteRenouvellement = new TexteRenouvellement();
                }
                return this._texteRenouvellement;
            }
            set { this._texteRenouvellement = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when at least one handler is subscribed; otherwise the null
        /// delegate is skipped.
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

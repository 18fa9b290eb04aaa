/*
 * Abstract base model for a signing party, with an optional signature record attached later. It
 * raises property-change notifications so bound views can refresh. Concrete subclasses supply the
 * name texts, gender, nature and civility. XmlIgnore keeps computed and display-only members out
 * of XML serialization. An applied signature can be turned into signature-frame content.
 */
using Ralbenex.GALRONEX.Interfaces;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ralbenex.GALRONEX.PDF.RecueilsModel
{
    public abstract class PartieTemoin : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is subscribed.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

        #region Private Member
        /// <summary>
        /// Because this field is public, XmlSerializer would write it alongside the
        /// SignatureRecueil property; XmlIgnore leaves the property as its only serialized form.
        /// </summary>
        [XmlIgnore]
        public SignatureRecueil _signatureRecueil = null;
        #endregion

        public PartieTemoin()
        {
            this.SigneAvecCleReal = UseImageSignature.Default;
        }

        #region Public Property
        [XmlIgnore]
        public virtual UseImageSignature SigneAvecCleReal { get; set; }
        public string Identifiant { get; set; }
        public string Qualite { get; set; }

        public virtual SignatureRecueil SignatureRecueil
        {
            get { return _signatureRecueil; }
            set
            {
                // IsSignatureApposee is computed from this field and has no setter, so both names
                // are notified to keep bindings on the flag current.
                _signatureRecueil = value;
                NotifyPropertyChanged("SignatureRecueil");
                NotifyPropertyChanged("IsSignatureApposee");
            }
        }
        public virtual bool IsSignatureApposee
        {
            get
            {
                // Reads the field rather than the virtual property, so an override of the
                // SignatureRecueil getter does not change this result.
                return this._signatureRecueil != null;
            }
        }
        public virtual bool IsRepresenteDesPersonnesMoralesOuPhysiques
        {
            get { return false; }
        }

        [XmlIgnore]
        public abstract string CiviliteNomRaisonSociale { get; }
        [XmlIgnore]
        public abstract string CiviliteNomPrenomsRaisonSociale { get; }
        [XmlIgnore]
        public abstract string CiviliteNomPrenomsRaisonSocialeDateNaissance { get; }
        [XmlIgnore]
        public abstract string Denomination { get; }
        /// <summary>
        /// Sort key defaults to Denomination unless a subclass overrides it.
        /// </summary>
        [XmlIgnore]
        public virtual string GetOrderKey { get { return this.Denomination; } }
        [XmlIgnore]
        public abstract NaturePartie NaturePartie { get; }
        #endregion

        #region Public Methods
        public abstract bool IsFeminin();

        /// <summary>
        /// Only the literal "(e)" is rewritten: "né(e)" gives "née" for a feminine party and "né"
        /// otherwise.
        /// </summary>
        public string TexteAdapte(string texte)
        {
            string texteToreturn = texte;
            if (this.IsFeminin())
                texteToreturn = texteToreturn.Replace("(e)", "e");
            else
                texteToreturn = texteToreturn.Replace("(e)", string.Empty);

            return texteToreturn;
        }

        [XmlIgnore]
        public string UIButtonTerminerContent
        {
            get
            {
                // Notary and clerk parties confirm with a PIN code; every other subclass gets the
                // plain finish label.
                if (this is NotaireRecueil || this is ClercRecueil)
                    return "Code Pin";
                else
                    return "Terminer";
            }
        }
        [XmlIgnore]
        public string UIButtonTerminerToolTip
        {
            get { return "Cliquer sur [" + this.UIButtonTerminerContent + "] pour valider votre signature."; }
        }
        #endregion

        #region Signature
        public abstract Civilite Civilite { get; }
        public CadreSignatureContent GetCadreSignatureContentFromSignatureRecueil()
        {
            // Returns null when no signature is attached, so callers must check before building a
            // frame.
            if (IsSignatureApposee == false)
                return null;
            return new CadreSignatureContent(FormatDateSignature.DateEtHeure)
            {
                DateSignature = this.SignatureRecueil.DateSignature,
                LieuSignature = this.SignatureRecueil.LieuSignature,
                FullName = this.CiviliteNomPrenomsRaisonSociale,
            };
        }
        #endregion
    }
}

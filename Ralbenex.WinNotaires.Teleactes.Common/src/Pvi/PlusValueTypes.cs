/*
 * Represents a list of fractions as XML-serializable, change-notifying objects: PlusValueBrute
 * keeps twelve amounts as digit strings checked by regular-expression rules per ruleset,
 * PlusValueFraction groups one PlusValueBrute with a PlusValueNetteImposable and a
 * PlusValueNetteImposablePS, and PlusValueFractionCollection is a BindingList of fractions.
 * Property setters of the fraction and amount types raise PropertyChanged only when the value
 * differs, and a fraction creates its parts on first read. HasDefaultValue and ResetArguments run
 * down the same chain, from collection to fraction to each part, so callers can tell whether any
 * fraction holds data and cut the list back to one reset fraction.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi {
    /// <remarks />
    [Serializable]
    public class PlusValueBrute : ComparableType<PlusValueBrute>, INotifyPropertyChanged
    {
        /// <summary>
        /// Every amount starts as the string "0", not empty, while the attributes declare "" as
        /// default; XmlSerializer skips only members equal to their DefaultValue, so these initial
        /// zeros are still written out.
        /// </summary>
        private string _prixcession = "0";
        private string _chargesIndemnites = "0";
        private string _fraisTaxes = "0";
        /// <summary>
        /// PrixCessionCorrige, PrixAcquisitionCorrige and Brute are the only amounts with
        /// Ruleset2008 and Ruleset2009 patterns, which accept an optional sign: "-1500" passes
        /// those but fails the unsigned Ruleset2007 pattern, and an eleven-digit value such as
        /// "12345678901" fails all three.
        /// </summary>
        private string _prixCessionCorrige = "0";
        private string _valeurVenale = "0";
        private string _chargesIndemnites21 = "0";
        private string _fraisTitreGratuit = "0";
        private string _fraisTitreOnereux = "0";
        private string _depenseConstruction = "0";
        private string _fraisVoirieField = "0";
        private string _prixAcquisitionCorrige = "0";

	    /// <summary>
	    /// Backs the Brute property; under Ruleset2007 a value that is not one to ten plain digits,
	    /// such as a negative result, is reported with its own message instead of the digit-count
	    /// message the other amounts use.
	    /// </summary>
	    private string plusvaluebruteField = "0";
        
        /// <remarks />
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres"), 
        DefaultValue(""), XmlElement("prix-cession", 
        DataType = "nonNegativeInteger"), Libelle("Prix de cession")]
        public string PrixCession {
            get {
                return this._prixcession;
            }
            set {
                // String != compares text, so assigning an equal string, even a different
                // instance, raises no event; the same holds for every amount setter in this class.
                if ((this._prixcession != value)) {
                    this._prixcession = value;
                    this.NotifyPropertyChanged("PrixCession");
                }
            }
        }
        
        /// <remarks />
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres"), 
        DefaultValue(""), XmlElement("charges-indemnites", 
        DataType = "nonNegativeInteger"), Libelle("Charges et indemnités supportées par le vendeur")]
        public string ChargesIndemnites {
            get {
                return this._chargesIndemnites;
            }
            set {
                if ((this._chargesIndemnites != value)) {
                    this._chargesIndemnites = value;
                    this.NotifyPropertyChanged("ChargesIndemnites");
                }
            }
        }
        
        /// <remarks />
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres"), 
        DefaultValue(""), XmlElement("frais-taxes", 
        DataType = "nonNegativeInteger"), Libelle("Frais et taxes supportés par le vendeur")]
        public string FraisTaxes {
            get {
                return this._fraisTaxes;
            }
            set {
                if ((this._fraisTaxes != value)) {
                    this._fraisTaxes = value;
                    this.NotifyPropertyChanged("FraisTaxes");
                }
            }
        }
        
        /// <remarks />
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres"), 
        RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible"),
        RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible"), 
        DefaultValue(""), XmlElement("prix-cession-corrige"), Libelle("Prix de cession corrigé")]
        public string PrixCessionCorrige {
            get {
                return this._prixCessionCorrige;
            }
            set {
                if ((this._prixCessionCorrige != value)) {
                    this._prixCessionCorrige = value;
                    this.NotifyPropertyChanged("PrixCessionCorrige");
                }
            }
        }
        
        /// <remarks />
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres"), 
        DefaultValue(""), XmlElement("valeur-venale", DataType = "nonNegativeInteger"), 
        Libelle("Prix d'acquisition ou valeur vénale")]
        public string ValeurVenale {
            get {
                return this._valeurVenale;
            }
            set {
                if ((this._valeurVenale != value)) {
                    this._valeurVenale = value;
                    this.NotifyPropertyChanged("ValeurVenale");
                }
            }
        }
        
        /// <remarks />
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", 
        MessageTemplate = "Un à dix chiffres"), DefaultValue(""), 
        XmlElement("charges-indemnites-21", DataType = "nonNegativeInteger"), 
        Libelle("Charges et indemnités (montant réel)")]
        public string ChargesIndemnites21 {
            get {
                return this._chargesIndemnites21;
            }
            set {
                if ((this._chargesIndemnites21 != value)) {
                    this._chargesIndemnites21 = value;
                    this.NotifyPropertyChanged("ChargesIndemnites21");
                }
            }
        }
        
        /// <remarks />
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", 
        MessageTemplate = "Un à dix chiffres"), DefaultValue(""), XmlElement("frais-titre-gratuit", 
        DataType = "nonNegativeInteger"), Libelle("Fraix d'acquisition à titre gratuits")]
        public string FraisTitreGratuit {
            get {
                return this._fraisTitreGratuit;
            }
            set {
                if ((this._fraisTitreGratuit != value)) {
                    this._fraisTitreGratuit = value;
                    this.NotifyPropertyChanged("FraisTitreGratuit");
                }
            }
        }
        
        /// <remarks />
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", 
        MessageTemplate = "Un à dix chiffres"), DefaultValue(""), 
        XmlElement("frais-titre-onereux", DataType = "nonNegativeInteger"), 
        Libelle("Frais d'acquisition à titre onereux")]
        public string FraisTitreOnereux {
            get {
                return this._fraisTitreOnereux;
            }
            set {
                if ((this._fraisTitreOnereux != value)) {
                    this._fraisTitreOnereux = value;
                    this.NotifyPropertyChanged("FraisTitreOnereux");
                }
            }
        }
        
        /// <remarks />
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", 
        MessageTemplate = "Un à dix chiffres"), DefaultValue(""), 
        XmlElement("depense-construction", DataType = "nonNegativeInteger"), 
        Libelle("Dépenses en construction")]
        public string DepenseConstruction {
            get {
                return this._depenseConstruction;
            }
            set {
                if ((this._depenseConstruction != value)) {
                    this._depenseConstruction = value;
                    this.NotifyPropertyChanged("DepenseConstruction");
                }
            }
        }
        
        /// <remarks />
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", 
        MessageTemplate = "Un à dix chiffres"), DefaultValue(""), 
        XmlElement("frais-voirie", DataType = "nonNegativeInteger"), 
        Libelle("Frais de voirie, réseaux et distribution")]
        public string FraisVoirie {
            get {
                return this._fraisVoirieField;
            }
            set {
                if ((this._fraisVoirieField != value)) {
                    this._fraisVoirieField = value;
                    this.NotifyPropertyChanged("FraisVoirie");
                }
            }
        }
        
        /// <remarks />
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", 
        MessageTemplate = "Un à dix chiffres"), 
		RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible"), 
		RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible"), 
        DefaultValue(""), XmlElement("prix-acquisition-corrige"), Libelle("Prix d'acquisition corrigé")]
        public string PrixAcquisitionCorrige {
            get {
                return this._prixAcquisitionCorrige;
            }
            set {
                if ((this._prixAcquisitionCorrige != value)) {
                    this._prixAcquisitionCorrige = value;
                    this.NotifyPropertyChanged("PrixAcquisitionCorrige");
                }
            }
        }
        
        /// <remarks />
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", 
        MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des fractions dégageant une moins-value"), 
		RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible"), 
		RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible"), 
        DefaultValue(""), XmlElement("plus-value-brute"), Libelle("Plus-value")]
        public string Brute {
            get {
                return this.plusvaluebruteField;
            }
            set {
                if ((this.plusvaluebruteField != value)) {
                    this.plusvaluebruteField = value;
                    this.NotifyPropertyChanged("Brute");
                }
            }
        }
        #region INotifyPropertyChanged implementation
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Called by each setter after the field is updated, so handlers read the new value; with
        /// no subscriber nothing happens.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        public bool HasDefaultValue()
        {
            // Compares against a new instance whose twelve amounts are all "0", using the Equals
            // inherited from ComparableType<PlusValueBrute>.
            return Equals(new PlusValueBrute());
        }

        public void ResetArguments()
        {
            // Each assignment goes through the setter, so only amounts that were not already "0"
            // raise PropertyChanged. PrixCessionCorrige, PrixAcquisitionCorrige and Brute are left
            // as they are, so HasDefaultValue can still return false after this call.
            PrixCession = "0";
            ChargesIndemnites = "0";
            FraisTaxes = "0";
            ValeurVenale = "0";
            ChargesIndemnites21 = "0";
            FraisTitreGratuit = "0";
            FraisTitreOnereux = "0";
            DepenseConstruction = "0";
            FraisVoirie = "0";

        }
    }
    
    /// <remarks />
    [Serializable]
    public class PlusValueFractionCollection : BindingList<PlusValueFraction>
    {
        /// <summary>
        /// Redeclares the indexer with the same get and set behaviour as the BindingList one, so
        /// element replacement still goes through BindingList.
        /// </summary>
        public new PlusValueFraction this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }
        
        #region Object overrides

        public override bool Equals(object obj)
        {
            // The same instance is equal at once; any object that is not a
            // PlusValueFractionCollection or a subclass of it, null included, is unequal.
            if (ReferenceEquals(this, obj))
                return true;
            var other = obj as PlusValueFractionCollection;
            if (other == null)
                return false;
            // Lists of different length are unequal without comparing elements.
            if (Count != other.Count)
                return false;
            // Order counts: elements are compared pairwise by position with each fraction's
            // Equals, so [A, B] and [B, A] differ unless A equals B.
            for (int i = 0; i < Count; i++)
                if (!this[i].Equals(other[i]))
                    return false;
            return true;
        }

        // on peut utiliser l'implémentation par défaut
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        public bool HasOnlyDefaultValues() {

            // An empty collection returns true, since the loop has nothing to reject; the first
            // fraction holding a non-default value stops the scan and returns false.
            foreach (PlusValueFraction fraction in this)
                if (!fraction.HasDefaultValue())
                    return false;
            return true;
        }

        public void KeepJustOneFractionAndRAZ()
        {
            // Trimming first and then resetting leaves any non-empty list with exactly one
            // fraction whose resettable amounts are "0"; an empty list stays empty because the
            // Count test skips the reset.
            KeepJustOneFraction();
            if ( Count == 1 )
                this[0].ResetArguments();
        }

        private void KeepJustOneFraction()
        {
            // Removes from the front, so the last fraction survives: with [A, B, C], A goes, then
            // B, and C is kept. Each Remove raises a BindingList ListChanged notification, so
            // bound views see every removal.
            while (Count > 1)
                Remove(this[0]);
        }
    }

    /// <remarks />
    [Serializable]
    public class PlusValueFraction : ComparableType<PlusValueFraction>, INotifyPropertyChanged
    {
        /// <summary>
        /// These three parts stay null until first read through their getters, which then create
        /// default objects; a part set to null is likewise recreated on the next read.
        /// </summary>
        private PlusValueBrute _brute;
        private PlusValueNetteImposable _netteImposable;
        private PlusValueNetteImposablePS _netteImposablePS;
        /// <remarks />
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007"), 
        ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008"), 
		ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009"), 
		XmlElement("brute")]
        public PlusValueBrute Brute
        {
            get
            {
                if (_brute == null) _brute = new PlusValueBrute();
                return _brute;
            }
            set {
                // Replacing the part raises "Brute" on the fraction; changes made inside the
                // PlusValueBrute raise only that object's own event, since no handler is attached
                // to it here.
                if ((this._brute != value)) {
                    this._brute = value;
                    this.NotifyPropertyChanged("Brute");
                }
            }
        }
        
        /// <remarks />
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007"), 
        ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008"), 
		ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009"), 
        XmlElement("nette-imposable")]
        public PlusValueNetteImposable NetteImposable {
            get {
                if (_netteImposable == null)
                {
                    _netteImposable = new PlusValueNetteImposable();
                }
                return this._netteImposable;
            }
            set {
                if ((this._netteImposable != value)) {
                    this._netteImposable = value;
                    NotifyPropertyChanged("NetteImposable");
                }
            }
        }
        
        /// <remarks />
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007"), 
        ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008"), 
		ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009"), 
        XmlElement("nette-imposable-PS")]
        public PlusValueNetteImposablePS NetteImposablePS {
            get {
                if (_netteImposablePS == null)
                {
                    _netteImposablePS = new PlusValueNetteImposablePS();
                }
                return this._netteImposablePS;
            }
            set {
                if ((this._netteImposablePS != value)) {
                    this._netteImposablePS = value;
                    this.NotifyPropertyChanged("NetteImposablePS");
                }
            }
        }
        
        #region INotifyPropertyChanged implementation
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void NotifyPropertyChanged(string propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        public bool HasDefaultValue()
        {
            // Each getter used here creates its part if missing, so this check can create parts as
            // a side effect; && stops at the first part that is not at its defaults.
            return Brute.HasDefaultValue()
                   && NetteImposable.HasDefaultValue()
                   && NetteImposablePS.HasDefaultValue();
        }

        public void ResetArguments()
        {
            // Reads through the getters, so missing parts are created before being reset; the
            // PlusValueBrute part keeps its three corrected and result amounts, as its own
            // ResetArguments leaves them.
            Brute.ResetArguments();
            NetteImposable.ResetArguments();
            NetteImposablePS.ResetArguments();
        }
    }
}

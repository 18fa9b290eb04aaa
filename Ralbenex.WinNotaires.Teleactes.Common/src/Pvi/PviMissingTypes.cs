/*
 * Models the amount blocks and related parts of the 2048 form. Amount blocks derive from
 * MontantsPvi, which keeps every amount as text in a dictionary keyed by property name, reads "0"
 * for a name never set and raises PropertyChanged only when a value actually changes. TFCTC holds
 * a base block and a liquidation block and delegates HasDefaultValues and Reset to both. The
 * transfer of ownership and the seller's representatives keep plain fields that notify on change,
 * and the representatives create their address on first read and write it only when filled in. The
 * date list compares by content.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    /// <summary>
    /// A block of amounts of the 2048 form. Each amount is text holding a number, "0" by default.
    /// </summary>
    [Serializable]
    public abstract class MontantsPvi : INotifyPropertyChanged
    {
        /// <summary>
        /// Keyed by property name. A name appears only after a value differing from its current one
        /// has been set, so HasDefaultValues and Reset see only those names.
        /// </summary>
        private readonly Dictionary<string, string> _valeurs = new Dictionary<string, string>();

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of binary serialization of the
        /// block.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected string Get(string name)
        {
            string value;
            // A name never set reads as "0", so a new block shows all zeros without any entry
            // stored.
            return _valeurs.TryGetValue(name, out value) ? value : "0";
        }

        protected void Set(string name, string value)
        {
            // Comparing with Get makes setting "0" on an unset name a no-op: nothing is stored and
            // no event fires. Any differing value, null included, is stored and announced.
            if (Get(name) == value) return;
            _valeurs[name] = value;
            // The local copy guards against the last subscriber detaching between the null test
            // and the call.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>True when every amount is still zero or empty.</summary>
        [XmlIgnore]
        public bool HasDefaultValues
        {
            // An empty dictionary gives true, so a block never written is at its defaults; each
            // stored text is judged by the IsNullOrEmptyOrZero helper.
            get { return _valeurs.Values.All(v => v.IsNullOrEmptyOrZero()); }
        }

        /// <summary>Puts every amount back to "0".</summary>
        public void Reset()
        {
            // The keys are copied first because Set writes into the dictionary during the loop. A
            // value already "0" raises nothing, and names never set stay absent.
            foreach (var name in _valeurs.Keys.ToList())
                Set(name, "0");
        }
    }

    /// <summary>Taxable base of the tax on the sale of land made buildable (TFCTC).</summary>
    [Serializable]
    public class TFCTCBaseTaxable : MontantsPvi
    {
        /// <summary>
        /// Each property passes its own name as the key, which is also the name raised in
        /// PropertyChanged; two properties sharing a key would share one value.
        /// </summary>
        [XmlElement("prix-cession-terrain")]
        public string PrixCessionTerrain { get { return Get("PrixCessionTerrain"); } set { Set("PrixCessionTerrain", value); } }

        [XmlElement("frais-taxes-vendeur")]
        public string FraisTaxesVendeur { get { return Get("FraisTaxesVendeur"); } set { Set("FraisTaxesVendeur", value); } }

        [XmlElement("charges-indemnites-acquereur")]
        public string ChargesIndemnitesAcquereur { get { return Get("ChargesIndemnitesAcquereur"); } set { Set("ChargesIndemnitesAcquereur", value); } }

        [XmlElement("prix-cession-corrige")]
        public string PrixCessionCorrige { get { return Get("PrixCessionCorrige"); } set { Set("PrixCessionCorrige", value); } }

        [XmlElement("prix-acquisition-terrain")]
        public string PrixAcquisitionTerrain { get { return Get("PrixAcquisitionTerrain"); } set { Set("PrixAcquisitionTerrain", value); } }

        [XmlElement("prix-acquisition-terrain-actualise")]
        public string PrixAcquisitionTerrainActualise { get { return Get("PrixAcquisitionTerrainActualise"); } set { Set("PrixAcquisitionTerrainActualise", value); } }

        [XmlElement("base-imposable-sur-prix-acquisition")]
        public string BaseImposableSurPrixAcquisition { get { return Get("BaseImposableSurPrixAcquisition"); } set { Set("BaseImposableSurPrixAcquisition", value); } }

        [XmlElement("base-imposable-sur-prix-acquisition-actualise")]
        public string BaseImposableSurPrixAcquisitionActualise { get { return Get("BaseImposableSurPrixAcquisitionActualise"); } set { Set("BaseImposableSurPrixAcquisitionActualise", value); } }

        [XmlElement("montant-exo-partielle")]
        public string MontantExoPartielle { get { return Get("MontantExoPartielle"); } set { Set("MontantExoPartielle", value); } }

        [XmlElement("base-imposable")]
        public string BaseImposable { get { return Get("BaseImposable"); } set { Set("BaseImposable", value); } }
    }

    /// <summary>Amount of the TFCTC.</summary>
    [Serializable]
    public class TFCTCLiquidation : MontantsPvi
    {
        [XmlElement("montant-taxe")]
        public string MontantTaxe { get { return Get("MontantTaxe"); } set { Set("MontantTaxe", value); } }
    }

    /// <summary>
    /// The tax on the sale of land made buildable (TFCTC): its base and its amount.
    /// </summary>
    [Serializable]
    public class TFCTC : ComparableType<TFCTC>, INotifyPropertyChanged
    {
        /// <summary>
        /// Both blocks start non-null. HasDefaultValues and Reset read through them, so they need a
        /// block rather than null after any assignment.
        /// </summary>
        private TFCTCBaseTaxable _baseTaxable = new TFCTCBaseTaxable();
        private TFCTCLiquidation _liquidation = new TFCTCLiquidation();

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
        }

        [XmlElement("base-taxable-TFCTC")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public TFCTCBaseTaxable BaseTaxable
        {
            get { return _baseTaxable; }
            // The comparison is by reference. Assigning another block raises BaseTaxable, while
            // amounts changed inside a block raise only that block's own event.
            set { if (_baseTaxable != value) { _baseTaxable = value; NotifyPropertyChanged("BaseTaxable"); } }
        }

        [XmlElement("liquidation-TFCTC")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public TFCTCLiquidation Liquidation
        {
            get { return _liquidation; }
            set { if (_liquidation != value) { _liquidation = value; NotifyPropertyChanged("Liquidation"); } }
        }

        /// <summary>
        /// True only while both the base and the liquidation hold default amounts.
        /// </summary>
        [XmlIgnore]
        public bool HasDefaultValues { get { return BaseTaxable.HasDefaultValues && Liquidation.HasDefaultValues; } }

        /// <summary>The declaration keeps the 2008 layout of the TFCTC block (six lines) whatever its year.</summary>
        [XmlElement("presentation-2008")]
        public bool Presentation2008 { get; set; }
        /// <summary>
        /// XmlSerializer calls this ShouldSerialize method, so presentation-2008 is written only
        /// when true and a false value leaves the element out.
        /// </summary>
        public bool ShouldSerializePresentation2008() { return Presentation2008; }

        /// <summary>
        /// The blocks are reset in place, so subscribers to their events see each amount go back to
        /// "0", and TFCTC itself raises nothing.
        /// </summary>
        public void Reset()
        {
            BaseTaxable.Reset();
            Liquidation.Reset();
        }
    }

    /// <summary>Taxable base of the tax on capital gains of non-residents (TCTNRC).</summary>
    [Serializable]
    public class TCTNRCBaseTaxable : MontantsPvi
    {
        [XmlElement("prix-cession-terrain")]
        public string PrixCessionTerrain { get { return Get("PrixCessionTerrain"); } set { Set("PrixCessionTerrain", value); } }

        [XmlElement("frais-taxes-vendeur")]
        public string FraisTaxesVendeur { get { return Get("FraisTaxesVendeur"); } set { Set("FraisTaxesVendeur", value); } }

        [XmlElement("charges-indemnites-acquereur")]
        public string ChargesIndemnitesAcquereur { get { return Get("ChargesIndemnitesAcquereur"); } set { Set("ChargesIndemnitesAcquereur", value); } }

        [XmlElement("prix-cession-corrige")]
        public string PrixCessionCorrige { get { return Get("PrixCessionCorrige"); } set { Set("PrixCessionCorrige", value); } }

        [XmlElement("prix-acquisition-terrain")]
        public string PrixAcquisitionTerrain { get { return Get("PrixAcquisitionTerrain"); } set { Set("PrixAcquisitionTerrain", value); } }

        [XmlElement("prix-acquisition-terrain-actualise")]
        public string PrixAcquisitionTerrainActualise { get { return Get("PrixAcquisitionTerrainActualise"); } set { Set("PrixAcquisitionTerrainActualise", value); } }

        [XmlElement("base-taxable-brute")]
        public string BaseTaxableBrute { get { return Get("BaseTaxableBrute"); } set { Set("BaseTaxableBrute", value); } }

        [XmlElement("nombre-annees-ecoulees")]
        public string NombreAnneesEcoulees { get { return Get("NombreAnneesEcoulees"); } set { Set("NombreAnneesEcoulees", value); } }

        [XmlElement("taux-reduction")]
        public string TauxReduction { get { return Get("TauxReduction"); } set { Set("TauxReduction", value); } }
        /// <summary>The reduction rate with two decimals and a dot, as the flux writes it (the text as is when it is no number).</summary>
        public string TauxReductionFormat2Dec
        {
            get
            {
                decimal taux;
                // Commas become dots before an invariant-culture parse, so "12,5" gives "12.50"
                // and "3.456" rounds to "3.46". Text that does not parse, such as "abc", comes
                // back unchanged, and null stays null. Being get-only, this property is not
                // written by XmlSerializer.
                return decimal.TryParse((TauxReduction ?? string.Empty).Replace(',', '.'), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out taux)
                    ? taux.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) : TauxReduction;
            }
        }

        [XmlElement("montant-reduction")]
        public string MontantReduction { get { return Get("MontantReduction"); } set { Set("MontantReduction", value); } }

        [XmlElement("base-imposable-nette")]
        public string BaseImposableNette { get { return Get("BaseImposableNette"); } set { Set("BaseImposableNette", value); } }
    }

    /// <summary>Amount of the TCTNRC, at the two rates.</summary>
    [Serializable]
    public class TCTNRCLiquidation : MontantsPvi
    {
        [XmlElement("base-imposable-taux-a")]
        public string BaseImposableTauxA { get { return Get("BaseImposableTauxA"); } set { Set("BaseImposableTauxA", value); } }

        [XmlElement("taxe-taux-a")]
        public string TaxeTauxA { get { return Get("TaxeTauxA"); } set { Set("TaxeTauxA", value); } }

        [XmlElement("base-imposable-taux-b")]
        public string BaseImposableTauxB { get { return Get("BaseImposableTauxB"); } set { Set("BaseImposableTauxB", value); } }

        [XmlElement("taxe-taux-b")]
        public string TaxeTauxB { get { return Get("TaxeTauxB"); } set { Set("TaxeTauxB", value); } }

        [XmlElement("montant-taxe")]
        public string MontantTaxe { get { return Get("MontantTaxe"); } set { Set("MontantTaxe", value); } }
    }

    /// <summary>The transfer of ownership of the sale: its nature and its date.</summary>
    [Serializable]
    public class TransfertPropriete : ComparableType<TransfertPropriete>, INotifyPropertyChanged
    {
        /// <summary>
        /// The nature starts empty and the date at default(DateTime), which ToString reads as no
        /// date.
        /// </summary>
        private string _nature = string.Empty;
        private DateTime _date;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
        }

        [XmlElement("nature")]
        public string Nature
        {
            get { return _nature; }
            // String equality compares by value, so assigning the same text raises no event.
            set { if (_nature != value) { _nature = value; NotifyPropertyChanged("Nature"); } }
        }

        [XmlElement("date", DataType = "date")]
        public DateTime Date
        {
            get { return _date; }
            set { if (_date != value) { _date = value; NotifyPropertyChanged("Date"); } }
        }

        public override string ToString()
        {
            // A default date is dropped and Trim removes the spare space, so a nature alone gives
            // just the nature and a date alone just the date. The / in the format becomes the
            // current culture's date separator.
            return (Nature + " " + (Date == default(DateTime) ? string.Empty : Date.ToString("dd/MM/yyyy"))).Trim();
        }
    }

    /// <summary>Dates of a property's origin (acquisition, start of works...).</summary>
    [Serializable]
    public class DateCollection : BindingList<DateTime>, ICloneable
    {
        public object Clone()
        {
            // Copies the dates into a new list. DateTime is a value type, so the copy shares
            // nothing, and handlers attached to the original are not carried over.
            var clone = new DateCollection();
            foreach (var d in this) clone.Add(d);
            return clone;
        }

        public override bool Equals(object obj)
        {
            var other = obj as DateCollection;
            // SequenceEqual requires the same count and the same dates in the same order; two
            // lists holding the same dates in another order differ.
            return other != null && this.SequenceEqual(other);
        }

        public override int GetHashCode()
        {
            // Equal lists always have equal counts, so the hash agrees with Equals; it changes
            // whenever dates are added or removed.
            return Count;
        }
    }

    /// <summary>The natural person representing the seller (2009 form): first names and address.</summary>
    [Serializable]
    public class RepresentantPersonnePhysiqueType : ComparableType<RepresentantPersonnePhysiqueType>, INotifyPropertyChanged
    {
        /// <summary>
        /// Nom and Prenoms start empty; the address stays null until first read or set.
        /// </summary>
        private string _nom = string.Empty;
        private string _prenoms = string.Empty;
        private Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType _adresse;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
        }

        [XmlElement("nom")]
        [StringLengthValidator(1, 60, Ruleset = "Ruleset2009")]
        public string Nom
        {
            get { return _nom; }
            set { if (_nom != value) { _nom = value; NotifyPropertyChanged("Nom"); } }
        }

        [XmlElement("prenoms")]
        [StringLengthValidator(1, 60, Ruleset = "Ruleset2009")]
        public string Prenoms
        {
            get { return _prenoms; }
            set { if (_prenoms != value) { _prenoms = value; NotifyPropertyChanged("Prenoms"); } }
        }

        /// <summary>The first names one by one (numero, prenom) as the 2009 flux writes them: those of Prenoms, split on commas or spaces.</summary>
        [XmlIgnore]
        public IEnumerable<Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PrenomEtatCivilType> PrenomCollection
        {
            get
            {
                // The counter is captured by the lambda, and ToList runs it once per read, so
                // numbering restarts at 1 each time. "Jean, Pierre  Marie" gives Jean 1, Pierre 2,
                // Marie 3, since the empty pieces between separators are dropped, and null Prenoms
                // gives an empty list.
                int numero = 0;
                return (_prenoms ?? string.Empty).Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(p => new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PrenomEtatCivilType { Numero = ++numero, Prenom = p })
                    .ToList();
            }
        }

        [XmlElement("adresse")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType Adresse
        {
            // Reading Adresse creates an empty address without raising an event, so the getter
            // never returns null; ShouldSerializeAdresse then depends on IsEmpty for that address.
            get { return _adresse ?? (_adresse = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType()); }
            // Only a different instance raises Adresse; changes inside the address raise nothing
            // here.
            set { if (_adresse != value) { _adresse = value; NotifyPropertyChanged("Adresse"); } }
        }

        /// <summary>The address is written when it is filled in.</summary>
        public bool ShouldSerializeAdresse() { return _adresse != null && !_adresse.IsEmpty(); }
    }

    /// <summary>The legal entity representing the seller (2009 form): its name and address.</summary>
    [Serializable]
    public class RepresentantPersonneMoraleType : ComparableType<RepresentantPersonneMoraleType>, INotifyPropertyChanged
    {
        /// <summary>
        /// The name starts empty and the address, as in the natural-person type, is created on
        /// first read.
        /// </summary>
        private string _raison = string.Empty;
        private Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType _adresse;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
        }

        [XmlElement("raison-sociale")]
        [StringLengthValidator(1, 100, Ruleset = "Ruleset2009")]
        public string Raison
        {
            get { return _raison; }
            set { if (_raison != value) { _raison = value; NotifyPropertyChanged("Raison"); } }
        }

        /// <summary>The legal category (4 digits) of the representing entity.</summary>
        [XmlElement("categorie-juridique")]
        public ZalsaRen.WinNotaires.Common.Teleactes.CategorieJuridiqueQuatreChiffres CategorieJuridiqueQuatreChiffres { get; set; }

        [XmlElement("adresse")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType Adresse
        {
            get { return _adresse ?? (_adresse = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType()); }
            set { if (_adresse != value) { _adresse = value; NotifyPropertyChanged("Adresse"); } }
        }

        /// <summary>The address is written when it is filled in.</summary>
        public bool ShouldSerializeAdresse() { return _adresse != null && !_adresse.IsEmpty(); }
    }
}

/*
 * Describes the correction data for one building in the sale: its nature, net value, number of
 * years, annual and global rates, correction amount and depreciation. Whole amounts are digit
 * strings checked by regex validators under "Ruleset2007", while the two rates are decimals with
 * no regex check. Every setter raises PropertyChanged only when the new value differs from the
 * stored one. Instances are validated as items of the CorrectionDetail collection of
 * CorrectionApplicableImmeublesType, and HasDefaultValue compares one against a fresh instance.
 */
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Common.Teleactes;
using System.ComponentModel;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    /// <summary>
    /// Contient les donnees de correction concernant un immeuble participant a la vente.
    /// </summary>
    [System.SerializableAttribute()]
    public class CorrectionType : ZalsaRen.Common.ComparableType<CorrectionType>, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts at the default of NatureImmeubleDepense, and is validated with its own rules
        /// under each of the three rulesets.
        /// </summary>
        private NatureImmeubleDepense _natureImmeubleDepense = default(NatureImmeubleDepense);
        /// <summary>
        /// String amounts start at "0" rather than null, so a new instance serializes a value for
        /// each of these elements.
        /// </summary>
        private string _valeurNette = "0";
        private string _nombreAnnees = "0";
        /// <summary>
        /// The rates have no initializer and start at 0.
        /// </summary>
        private decimal _tauxAnnuel;
        private decimal _tauxGlobal;
        private string _montantCorrection = "0";
        private string _amortissement = "0";

        /// <summary>
        /// Nature de l'immeuble ou nature de la depense
        /// </summary>
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("nature-immeuble-depense")]
        public NatureImmeubleDepense NatureImmeubleDepense
        {
            get { return _natureImmeubleDepense; }
            set
            {
                // The change check uses the != operator of NatureImmeubleDepense, so whether a
                // different object with the same content counts as a change depends on that type.
                if (_natureImmeubleDepense != value)
                {
                    _natureImmeubleDepense = value;
                    NotifyPropertyChanged("NatureImmeubleDepense");
                }
            }
        }

        /// <summary>
        /// Valeur nette des immeubles ou montant a amortir
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007",
            MessageTemplate = "Un à dix chiffres")]
        [XmlElement("valeur-nette", DataType = "nonNegativeInteger")]
        [Libelle("Valeur nette")]
        public string ValeurNette
        {
            get { return _valeurNette; }
            set
            {
                if (_valeurNette != value)
                {
                    _valeurNette = value;
                    NotifyPropertyChanged("ValeurNette");
                }
            }
        }

        /// <summary>
        /// Nombre d'années. (15 ans si immeuble neuf par exemple)
        /// </summary>
        /// <remarks>(négatif ou nul si condition des 15 ans d'amortissement remplies)</remarks>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,3}$", Ruleset = "Ruleset2007",
            MessageTemplate = "Un à trois chiffres")]
        [XmlElement("nombre-annees", DataType = "nonNegativeInteger")]
        [Libelle("Nombre d'années")]
        public string NombreAnnees
        {
            get { return _nombreAnnees; }
            set
            {
                if (_nombreAnnees != value)
                {
                    _nombreAnnees = value;
                    NotifyPropertyChanged("NombreAnnees");
                }
            }
        }

        /// <summary>
        /// Taux annuel. (6 % si immeuble neuf par exemple)
        /// </summary>
        [XmlElement("taux-annuel")]
        [DefaultValue(0)]
        [Libelle("Taux annuel")]
        public decimal TauxAnnuel
        {
            get { return _tauxAnnuel; }
            set
            {
                // Decimal comparison is by value, so setting 6 and then 6.0 raises no second
                // event.
                if (_tauxAnnuel != value)
                {
                    _tauxAnnuel = value;
                    NotifyPropertyChanged("TauxAnnuel");
                }
            }
        }

        /// <summary>
        /// Taux global. (depuis la construction ou depuis la dépense en %)
        /// </summary>
        [XmlElement("taux-global")]
        [DefaultValue(0)]
        [Libelle("Taux global")]
        public decimal TauxGlobal
        {
            get { return _tauxGlobal; }
            set
            {
                if (_tauxGlobal != value)
                {
                    _tauxGlobal = value;
                    NotifyPropertyChanged("TauxGlobal");
                }
            }
        }

        /// <summary>
        /// Montant de la correction avant régularisation en cas de mutations à vil prix
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007",
            MessageTemplate = "Un à dix chiffres")]
        [XmlElement("montant-correction", DataType = "nonNegativeInteger")]
        [Libelle("Montant de la correction")]
        public string MontantCorrection
        {
            // The same one-to-ten-digit rule as ValeurNette applies here; a value such as
            // "12345678901" fails.
            get { return _montantCorrection; }
            set
            {
                if (_montantCorrection != value)
                {
                    _montantCorrection = value;
                    NotifyPropertyChanged("MontantCorrection");
                }
            }
        }

        /// <summary>
        /// Amortissement en francs des immeubles soumis au droit fixe pour tenir compte du prix de revient.
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007",
            MessageTemplate = "Un à dix chiffres")]
        [XmlElement("amortissement", DataType = "nonNegativeInteger")]
        [Libelle("Amortissement")]
        public string Amortissement
        {
            get { return _amortissement; }
            set
            {
                if (_amortissement != value)
                {
                    _amortissement = value;
                    NotifyPropertyChanged("Amortissement");
                }
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string propertyName)
        {
            // The event is checked for subscribers first; with no handler attached, a change
            // updates the field silently.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public bool HasDefaultValue()
        {
            // Equality comes from the inherited ComparableType, so what counts as default depends
            // on how that Equals compares the two objects.
            return Equals(new CorrectionType());
        }
    }
}

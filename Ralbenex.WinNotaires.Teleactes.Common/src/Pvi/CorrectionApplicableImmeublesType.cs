/*
 * Holds the corrections applied to the buildings in a sale as an XML-serializable object: a
 * collection of per-building CorrectionType entries plus two whole-number amounts stored as digit
 * strings. Each setter raises PropertyChanged only when the value actually changes. CorrectionL230
 * derives their sum on every read, and HasDefaultValues tests the object against a freshly built
 * instance.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    /// <summary>
    /// Contient les corrections applicables aux immeubles participant a la vente.
    /// </summary>
    [System.SerializableAttribute()]
    public class CorrectionApplicableImmeublesType : ZalsaRen.Common.ComparableType<CorrectionApplicableImmeublesType>, INotifyPropertyChanged
    {
        /// <summary>
        /// Created lazily by the CorrectionDetail getter, so it is null until first read or until a
        /// null is assigned.
        /// </summary>
        private CorrectionCollection _correctionDetail;
        /// <summary>
        /// Amounts are kept as strings defaulting to "0"; the validators accept one to ten digits.
        /// </summary>
        private string _correctionTotale = "0";
        private string _totalAmortissements = "0";

        /// <summary>
        /// Detail des corrections
        /// </summary>
        [ObjectCollectionValidator(typeof(CorrectionType), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(CorrectionType), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(CorrectionType), "Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("correction-detail")]
        public CorrectionCollection CorrectionDetail
        {
            get
            {
                // A null field, from a fresh object or an explicit null assignment, is replaced by
                // an empty collection without raising PropertyChanged.
                if (_correctionDetail == null)
                    _correctionDetail = new CorrectionCollection();
                return _correctionDetail;
            }
            set
            {
                // Reference comparison: assigning the same collection instance again raises no
                // event, and changes made inside the collection are not reported here.
                if (!ReferenceEquals(_correctionDetail, value))
                {
                    _correctionDetail = value;
                    NotifyPropertyChanged("CorrectionDetail");
                }
            }
        }

        /// <summary>
        /// Correction totale
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007",
            MessageTemplate = "Un à dix chiffres")]
        [XmlElement("correction-totale", DataType = "nonNegativeInteger")]
        [Libelle("Correction totale")]
        public string CorrectionTotale
        {
            get { return _correctionTotale; }
            set
            {
                if (_correctionTotale != value)
                {
                    _correctionTotale = value;
                    NotifyPropertyChanged("CorrectionTotale");
                }
            }
        }

        /// <summary>
        /// Total des amortissements
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007",
            MessageTemplate = "Un à dix chiffres")]
        [XmlElement("total-amortissements", DataType = "nonNegativeInteger")]
        [Libelle("Total amortissements")]
        public string TotalAmortissements
        {
            get { return _totalAmortissements; }
            set
            {
                if (_totalAmortissements != value)
                {
                    _totalAmortissements = value;
                    NotifyPropertyChanged("TotalAmortissements");
                }
            }
        }

        /// <summary>
        /// Somme de la correction totale et du total des amortissements
        /// </summary>
        public string CorrectionL230
        {
            get
            {
                decimal total = 0;

                // Values for which IsNullOrEmptyOrZero returns true add nothing to the total.
                if (!StringExtensions.IsNullOrEmptyOrZero(CorrectionTotale))
                {
                    decimal correction;
                    // The result of TryParse is ignored; text that does not parse leaves
                    // correction at 0, so it adds nothing. Parsing uses the current culture.
                    decimal.TryParse(CorrectionTotale, out correction);
                    total += correction;
                }

                if (!StringExtensions.IsNullOrEmptyOrZero(TotalAmortissements))
                {
                    decimal amortissements;
                    decimal.TryParse(TotalAmortissements, out amortissements);
                    total += amortissements;
                }

                // Example: CorrectionTotale "1200" and TotalAmortissements "350" give "1550"; both
                // at "0" give "0".
                return total.ToString();
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public bool HasDefaultValues()
        {
            // Equality comes from the inherited ComparableType, so what counts as default depends
            // on how that Equals compares the two objects.
            return Equals(new CorrectionApplicableImmeublesType());
        }
    }
}

/*
 * Holds ten plus-value amounts as strings, in two parallel sets of five: A, B, C, CA and a total,
 * with the same five repeated under a _PS suffix. Every property follows one pattern: an
 * empty-string default, an XML element name, a display label, regex validators per rule set, and a
 * setter that raises PropertyChanged only on change. No arithmetic is done here. The totals are
 * stored as entered, like the other values, and are not computed from them.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using ZalsaRen.Common;
    using ZalsaRen.Common.Validation;
    using ZalsaRen.Common.Validation.Validators;
    using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

    [Serializable]
    public class CessionParSocieteType : ComparableType<CessionParSocieteType>, INotifyPropertyChanged
    {
        /// <summary>
        /// Every field starts as an empty string rather than null; together with DefaultValue("")
        /// on each property, XmlSerializer leaves out any element whose value is still empty.
        /// </summary>
        private string _plusvalueA = string.Empty;
        private string _plusValueB = string.Empty;
        private string _plusValueC = string.Empty;
        private string _plusValueCA = string.Empty;
        private string _plusValueTotale = string.Empty;
        private string _plusvalueA_PS = string.Empty;
        private string _plusValueB_PS = string.Empty;
        private string _plusValueC_PS = string.Empty;
        private string _plusValueCA_PS = string.Empty;
        private string _plusValueTotale_PS = string.Empty;

        /// <summary>
        /// Only calls the base constructor; all initial state comes from the field initialisers.
        /// </summary>
        public CessionParSocieteType()
            : base()
        {
        }

        /// <summary>
        /// Under Ruleset2007 only 1 to 10 unsigned digits pass, so "-5" is rejected with the
        /// message about negative values. Ruleset2008 and Ruleset2009 accept an optional + or -
        /// sign, so "-5" and "+0012" pass there. An 11-digit value such as "12345678901" fails
        /// under every rule set.
        /// </summary>
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("plus-value-A")]
        [DefaultValue("")]
        [Libelle("Plus-value")]
        public string PlusValueA
        {
            get
            {
                return _plusvalueA;
            }
            set
            {
                // Plain string inequality, so assigning an equal string raises no event; the name
                // passed must match the property name for bound listeners to react.
                if (_plusvalueA != value)
                {
                    _plusvalueA = value;
                    NotifyPropertyChanged("PlusValueA");
                }
            }
        }

        /// <summary>
        /// Same three validators as PlusValueA. The label "Plus-value" is shared by A, B, C, CA and
        /// the total, so the label alone does not tell them apart.
        /// </summary>
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("plus-value-B")]
        [DefaultValue("")]
        [Libelle("Plus-value")]
        public string PlusValueB
        {
            get
            {
                return _plusValueB;
            }
            set
            {
                if (_plusValueB != value)
                {
                    _plusValueB = value;
                    NotifyPropertyChanged("PlusValueB");
                }
            }
        }

        /// <summary>
        /// Same rules and label as A and B; only the backing field and the XML element name differ.
        /// </summary>
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("plus-value-C")]
        [DefaultValue("")]
        [Libelle("Plus-value")]
        public string PlusValueC
        {
            get
            {
                return _plusValueC;
            }
            set
            {
                if (_plusValueC != value)
                {
                    _plusValueC = value;
                    NotifyPropertyChanged("PlusValueC");
                }
            }
        }

        /// <summary>
        /// The element is declared with the schema data type nonNegativeInteger, as are both totals
        /// and CA_PS, while the property itself remains a string checked by the same patterns as A,
        /// B and C.
        /// </summary>
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("plus-value-CA", DataType = "nonNegativeInteger")]
        [DefaultValue("")]
        [Libelle("Plus-value")]
        public string PlusValueCA
        {
            get
            {
                return _plusValueCA;
            }
            set
            {
                if (_plusValueCA != value)
                {
                    _plusValueCA = value;
                    NotifyPropertyChanged("PlusValueCA");
                }
            }
        }

        /// <summary>
        /// Validated only under Ruleset2009; under Ruleset2007 and Ruleset2008 no rule applies to
        /// it, so any string is accepted there.
        /// </summary>
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("total-plus-value-ligne-55", DataType = "nonNegativeInteger")]
        [DefaultValue("")]
        [Libelle("Plus-value")]
        public string PlusValueTotale
        {
            get
            {
                return _plusValueTotale;
            }
            set
            {
                if (_plusValueTotale != value)
                {
                    _plusValueTotale = value;
                    NotifyPropertyChanged("PlusValueTotale");
                }
            }
        }

        /// <summary>
        /// Each of the five _PS properties is validated only under Ruleset2009, with the signed 1
        /// to 10 digit pattern, and carries the label "Plus-value-PS" instead of "Plus-value".
        /// </summary>
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("plus-value-A-PS")]
        [DefaultValue("")]
        [Libelle("Plus-value-PS")]
        public string PlusValueA_PS
        {
            get
            {
                return _plusvalueA_PS;
            }
            set
            {
                if (_plusvalueA_PS != value)
                {
                    _plusvalueA_PS = value;
                    NotifyPropertyChanged("PlusValueA_PS");
                }
            }
        }

        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("plus-value-B-PS")]
        [DefaultValue("")]
        [Libelle("Plus-value-PS")]
        public string PlusValueB_PS
        {
            get
            {
                return _plusValueB_PS;
            }
            set
            {
                if (_plusValueB_PS != value)
                {
                    _plusValueB_PS = value;
                    NotifyPropertyChanged("PlusValueB_PS");
                }
            }
        }

        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("plus-value-C-PS")]
        [DefaultValue("")]
        [Libelle("Plus-value-PS")]
        public string PlusValueC_PS
        {
            get
            {
                return _plusValueC_PS;
            }
            set
            {
                if (_plusValueC_PS != value)
                {
                    _plusValueC_PS = value;
                    NotifyPropertyChanged("PlusValueC_PS");
                }
            }
        }

        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("plus-value-CA-PS", DataType = "nonNegativeInteger")]
        [DefaultValue("")]
        [Libelle("Plus-value-PS")]
        public string PlusValueCA_PS
        {
            get
            {
                return _plusValueCA_PS;
            }
            set
            {
                if (_plusValueCA_PS != value)
                {
                    _plusValueCA_PS = value;
                    NotifyPropertyChanged("PlusValueCA_PS");
                }
            }
        }

        /// <summary>
        /// Counterpart of PlusValueTotale for the _PS set, written as total-plus-value-ligne-105;
        /// like it, this total is stored as entered and not derived from the other _PS values.
        /// </summary>
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("total-plus-value-ligne-105", DataType = "nonNegativeInteger")]
        [DefaultValue("")]
        [Libelle("Plus-value-PS")]
        public string PlusValueTotale_PS
        {
            get
            {
                return _plusValueTotale_PS;
            }
            set
            {
                if (_plusValueTotale_PS != value)
                {
                    _plusValueTotale_PS = value;
                    NotifyPropertyChanged("PlusValueTotale_PS");
                }
            }
        }

        #region Implementation de INotifyPropertyChanged

        /// <summary>
        /// Each setter raises this event with its own property name through NotifyPropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected, so only this class and derived classes can raise the event; the null check
        /// skips the call when no handler is attached.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}

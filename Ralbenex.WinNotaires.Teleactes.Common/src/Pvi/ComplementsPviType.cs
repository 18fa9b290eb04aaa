/*
 * Holds a country code and three fondement-taxation collections, one per rule set year. Each
 * collection is validated only under its own rule set and written to its own XML element. The
 * collections are created on first read and never returned as null. Setters raise PropertyChanged
 * only when the value changes.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using ZalsaRen.Common;
    using ZalsaRen.Common.Validation;
    using ZalsaRen.Common.Validation.Validators;

    [Serializable]
    public class ComplementsPviType : ComparableType<ComplementsPviType>, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as null, unlike the collections, which their getters create on first read.
        /// </summary>
        private string _codePays;
        private FondementTaxationCollection2007 _fondementTaxation;
        /// <summary>
        /// OptionalField lets binary deserialization accept data written before these fields
        /// existed; they are then left null, and the lazy getters create empty collections on first
        /// read.
        /// </summary>
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2008)]
        private FondementTaxationCollection2008 _fondementTaxation2008;
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2009)]
        private FondementTaxationCollection2009 _fondementTaxation2009;

        /// <summary>
        /// Ruleset2007 requires 1 to 5 characters from a whitelist of letters, digits, accented
        /// letters and punctuation, with at most one leading space before the first non-space
        /// character. Ruleset2008 applies the whitelist without the length limit. Ruleset2009
        /// accepts only 1 to 5 digits, so "12345" passes while "FR" or "123456" fails.
        /// </summary>
        [StringLengthValidator(1, 5, Ruleset = "Ruleset2007")]
        [RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegexValidator("^[0-9]{1,5}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à cinq chiffres")]
        [XmlElement("code-pays")]
        public string CodePays
        {
            get
            {
                return _codePays;
            }
            set
            {
                // Raises the event only when the string actually changes; reassigning the same
                // code is silent.
                if (this._codePays != value)
                {
                    _codePays = value;
                    NotifyPropertyChanged("CodePays");
                }
            }
        }

        /// <summary>
        /// Checked only under Ruleset2007, where the collection must be non-null and each
        /// FondementTaxation2007 item is validated with that rule set; it is written as
        /// fondement-taxation, without a year suffix.
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [XmlElement("fondement-taxation")]
        [ZalsaRen.Common.Validation.Validators.ObjectCollectionValidatorAttribute(
            typeof(FondementTaxation2007), "Ruleset2007", Ruleset = "Ruleset2007")]
        [Libelle("Fondement Taxation")]
        public FondementTaxationCollection2007 FondementTaxation2007
        {
            get
            {
                // Lazy creation means reads never see null; after an explicit null assignment, the
                // next read replaces it with a new empty collection.
                if (_fondementTaxation == null) _fondementTaxation = new FondementTaxationCollection2007();
                return _fondementTaxation;
            }
            set
            {
                if (_fondementTaxation != value)
                {
                    _fondementTaxation = value;
                    NotifyPropertyChanged("FondementTaxation2007");
                }
            }
        }

        /// <summary>
        /// Same pattern for Ruleset2008 and the fondement-taxation-2008 element. The three
        /// collections are separate objects, so filling one leaves the others as they are.
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2008")]
        [XmlElement("fondement-taxation-2008")]
        [ZalsaRen.Common.Validation.Validators.ObjectCollectionValidatorAttribute(
            typeof(FondementTaxation2008), "Ruleset2008", Ruleset = "Ruleset2008")]
        [Libelle("Fondement Taxation")]
        public FondementTaxationCollection2008 FondementTaxation2008
        {
            get
            {
                if (this._fondementTaxation2008 == null) _fondementTaxation2008 = new FondementTaxationCollection2008();
                return _fondementTaxation2008;
            }
            set
            {
                if (this._fondementTaxation2008 != value)
                {
                    this._fondementTaxation2008 = value;
                    NotifyPropertyChanged("FondementTaxation2008");
                }
            }
        }

        [NotNullValidator(Ruleset = "Ruleset2009")]
        [XmlElement("fondement-taxation-2009")]
        [ZalsaRen.Common.Validation.Validators.ObjectCollectionValidatorAttribute(
            typeof(FondementTaxation2009), "Ruleset2009", Ruleset = "Ruleset2009")]
        [Libelle("Fondement Taxation")]
        public FondementTaxationCollection2009 FondementTaxation2009
        {
            get
            {
                if (_fondementTaxation2009 == null) _fondementTaxation2009 = new FondementTaxationCollection2009();
                return _fondementTaxation2009;
            }
            set
            {
                if (_fondementTaxation2009 != value)
                {
                    _fondementTaxation2009 = value;
                    NotifyPropertyChanged("FondementTaxation2009");
                }
            }
        }

        #region Implementation de INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name when at least one handler is attached, and
        /// does nothing otherwise.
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

using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
	/// <summary>
	/// Décompte de plus-value nette imposable
	/// </summary>
	[System.Serializable]
	public class PlusValueTotale : ComparableType<PlusValueTotale>, INotifyPropertyChanged
	{
        /// <summary>
        /// Every field starts empty, which matches DefaultValue(""). XmlSerializer therefore leaves
        /// out any element that was never set, while a property set to "0" is written.
        /// </summary>
        private string _plusValueImposableGlobale = string.Empty;
        private string _plusValueImposableGlobalePS = string.Empty;
        private string _abattementFixe = string.Empty;
        private string _plusValueNetteImposable = string.Empty;
        private string _plusValueNetteImposablePS = string.Empty;
        private string _exonerationPlusValueL45Globale = string.Empty;
        private string _plusValueNetteImposableGlobale = string.Empty;
        private string _abattementExceptionnelSurPlusValueNetteImposableGlobale = string.Empty;
        private string _netteImposableApresAbattementExceptionnelGlobal = string.Empty;

        // 2009
        private string _exonerationPlusValueL49Globale = string.Empty;
        /// <summary>
        /// Like the L49 field above, the fields from here on are checked only under Ruleset2009.
        /// Under Ruleset2007 and Ruleset2008 they carry no rule at all.
        /// </summary>
        private string _exonerationPlusValueL95GlobalePS = string.Empty;
        private string _plusValueNetteImposableGlobalePS = string.Empty;
        private string _abattementExceptionnelSurPlusValueNetteImposableGlobalePS = string.Empty;
        private string _netteImposableApresAbattementExceptionnelGlobalPS = string.Empty;
        private string _exonerationPlusValueL99GlobalePS = string.Empty;

		/// <summary>
		/// Obtient ou définit le montant de la plus value imposable globale comprise entre 1 et 10 chiffres
		/// </summary>
		[StringLengthIgnoreEmptyStringValidator(1, 10, Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres")]
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
		[XmlElement("plus-value-imposable-globale")]
		[DefaultValue("")]
        [Libelle("Plus-value")]
		public string PlusValueImposableGlobale
		{
			// Under Ruleset2007 both the length rule and the digits-only pattern apply, so "-500"
			// fails there. Ruleset2008 and Ruleset2009 accept a leading sign, so "+1234567890"
			// passes at 11 characters.
			get { return _plusValueImposableGlobale; }
			set
			{
				// As in every setter here, assigning an identical string raises no
				// PropertyChanged. "0" and "" count as different values, so changing one to the
				// other notifies.
				if (_plusValueImposableGlobale != value)
				{
					// The field is written before the notification, so handlers that read the
					// property already see the new value.
					_plusValueImposableGlobale = value;
					NotifyPropertyChanged("PlusValueImposableGlobale");
				}
			}
		}

        /// <summary>
        /// Obtient ou définit le montant de la plus value imposable globale comprise entre 1 et 10 chiffres
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 10, Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres")]
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("plus-value-imposable-globale-PS")]
        [DefaultValue("")]
        [Libelle("Plus-value")]
        public string PlusValueImposableGlobalePS
        {
            // The rules are the same as for PlusValueImposableGlobale, but the two amounts are
            // validated independently. One can pass while the other fails.
            get { return _plusValueImposableGlobalePS; }
            set
            {
                if (_plusValueImposableGlobalePS != value)
                {
                    _plusValueImposableGlobalePS = value;
                    NotifyPropertyChanged("PlusValueImposableGlobalePS");
                }
            }
        }

		/// <summary>
		/// Obtient ou définit le montant de l'abattement total applicable comprise entre 1 et 10 chiffres pour le calcul de la plus value imposable globale
		/// </summary>
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement("abattement-fixe", DataType = "nonNegativeInteger")]
        [Libelle("Plus-value")]
		public string AbattementFixe
		{
			// Only Ruleset2007 checks this amount, with digits only. Under Ruleset2008 and
			// Ruleset2009 no rule in this class applies, so a signed value is not caught here,
			// even though the XML type is nonNegativeInteger.
			get { return _abattementFixe; }
			set
			{
				if (_abattementFixe != value)
				{
					_abattementFixe = value;
					NotifyPropertyChanged("AbattementFixe");
				}
			}
		}

        /// <summary>
        /// Obtient ou définit le montant de la plus-value nette imposable comprise entre 1 et 10 chiffres montant devant donner le total en ligne MPV des liasses plus-value
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("plus-value-nette-imposable")]
        [DefaultValue("")]
        [Libelle("Plus-value")]
        public string PlusValueNetteImposable
		{
            // Ruleset2007 has no separate length rule here. Its digits-only pattern already caps
            // the amount at ten digits, so "12345678901" fails.
            get { return _plusValueNetteImposable; }
			set
			{
                if (_plusValueNetteImposable != value)
				{
                    _plusValueNetteImposable = value;
                    NotifyPropertyChanged("PlusValueNetteImposable");
				}
			}
		}

        /// <summary>
        /// Obtient ou définit le montant de la plus-value nette imposable comprise entre 1 et 10 chiffres montant devant donner le total en ligne MPV des liasses plus-value
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("plus-value-nette-imposable-PS")]
        [DefaultValue("")]
        [Libelle("Plus-value")]
        public string PlusValueNetteImposablePS
        {
            // The rules are the same as for PlusValueNetteImposable, checked independently of it.
            get { return _plusValueNetteImposablePS; }
            set
            {
                if (_plusValueNetteImposablePS != value)
                {
                    _plusValueNetteImposablePS = value;
                    NotifyPropertyChanged("PlusValueNetteImposablePS");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le montant de exonération globale comprise entre 1 et 10  chiffres ,
        /// montant représentant la somme de lignes cases 700, 801, 803 et 90X + modification du montant de l'exonération après modification du montant exigible
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [DefaultValue("")]
        [XmlElement("ExonerationPlusValueL45Globale")]
        [Libelle("ExonerationPlusValueL45Globale")]
        public string ExonerationPlusValueL45Globale
        {
            // Only Ruleset2009 checks this amount, and a sign is allowed. No code in this class
            // checks that it equals the sum of the listed lines.
            get { return _exonerationPlusValueL45Globale; }
            set
            {
                if (_exonerationPlusValueL45Globale != value)
                {
                    _exonerationPlusValueL45Globale = value;
                    NotifyPropertyChanged("ExonerationPlusValueL45Globale");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le montant de la plus-value nette imposable globale comprise entre 1 et 10 
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("PlusValueNetteImposableGlobale")]
        [DefaultValue("")]
        [Libelle("PlusValueNetteImposableGlobale")]
        public string PlusValueNetteImposableGlobale
        {
            // From here on the XML element names are PascalCase rather than hyphenated. The
            // XmlElement text, not the property name, fixes the output: renaming the property
            // leaves the XML as it is, but editing that text changes it.
            get { return _plusValueNetteImposableGlobale; }
            set
            {
                if (_plusValueNetteImposableGlobale != value)
                {
                    _plusValueNetteImposableGlobale = value;
                    NotifyPropertyChanged("PlusValueNetteImposableGlobale");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le montant de l'abattement exceptionnel global comprise entre 1 et 10 le montant des abattements exceptionnels pour sinistre esr égal au montant des travaux exécutés à la suite du sinistre limité à  20%  de la valeur du bien apprécié à la date du sinistre 
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("AbattementExceptionnelSurPlusValueNetteImposableGlobale")]
        [DefaultValue("")]
        [Libelle("AbattementExceptionnelSurPlusValueNetteImposableGlobale")]
        public string AbattementExceptionnelSurPlusValueNetteImposableGlobale
        {
            // Only Ruleset2009 checks this amount, and only its format. The 20% cap described
            // above is not computed or checked in this class.
            get { return _abattementExceptionnelSurPlusValueNetteImposableGlobale; }
            set
            {
                if (_abattementExceptionnelSurPlusValueNetteImposableGlobale != value)
                {
                    _abattementExceptionnelSurPlusValueNetteImposableGlobale = value;
                    NotifyPropertyChanged("AbattementExceptionnelSurPlusValueNetteImposableGlobale");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le montant net après l'abattement exceptionnel initial  comprise entre 1 et 10 chiffres 
        /// </summary>
        /// <remarks>
        /// Montant devant obligatoirement correspondre zu montant de la plus-value nette imposable globale diminué  du montant de l'abattement exceptionnel, sauf cas de transfert  partiel de déficit par ligne 90X. 
        /// </remarks>
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("NetteImposableApresAbattementExceptionnelGlobal")]
        [DefaultValue("")]
        [Libelle("NetteImposableApresAbattementExceptionnelGlobal")]
        public string NetteImposableApresAbattementExceptionnelGlobal
        {
            // No code in this class ties this value to the two amounts above. Under the remark's
            // rule, a global net of 50000 with an exceptional allowance of 8000 gives 42000,
            // unless a partial deficit transfer applies.
            get { return _netteImposableApresAbattementExceptionnelGlobal; }
            set
            {
                if (_netteImposableApresAbattementExceptionnelGlobal != value)
                {
                    _netteImposableApresAbattementExceptionnelGlobal = value;
                    NotifyPropertyChanged("NetteImposableApresAbattementExceptionnelGlobal");
                }
            }
        }

        // 2009

        /// <summary>
        /// Obtient ou définit le montant exonération L49 globale comprise entre 1 et 10  chiffres ,
        /// montant représentant la somme de lignes cases 70X, 804, 806 et 91X 
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("ExonerationPlusValueL49Globale")]
        [DefaultValue("")]
        [Libelle("ExonerationPlusValueL49Globale")]
        public string ExonerationPlusValueL49Globale
        {
            // Only Ruleset2009 checks this amount, with an optional sign. Under earlier rule sets
            // any text is accepted.
            get { return _exonerationPlusValueL49Globale; }
            set
            {
                if (_exonerationPlusValueL49Globale != value)
                {
                    _exonerationPlusValueL49Globale = value;
                    NotifyPropertyChanged("ExonerationPlusValueL49Globale");
                }
            }
        }

        #region Pour verion 5 et sup

        /// <summary>
        /// Obtient ou définit le montant exonération L95 globale comprise entre 1 et 10  chiffres ,
        /// montant représentant la somme de lignes cases 70X, 804, 806 et 91X 
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("ExonerationPlusValueL95GlobalePS")]
        [DefaultValue("")]
        [Libelle("ExonerationPlusValueL95GlobalePS")]
        public string ExonerationPlusValueL95GlobalePS
        {
            // The PS amounts below follow the same Ruleset2009-only pattern as their non-PS
            // counterparts. Each is validated on its own.
            get { return _exonerationPlusValueL95GlobalePS; }
            set
            {
                if (_exonerationPlusValueL95GlobalePS != value)
                {
                    _exonerationPlusValueL95GlobalePS = value;
                    NotifyPropertyChanged("ExonerationPlusValueL95GlobalePS");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le montant de la plus-value nette imposable globale comprise entre 1 et 10 
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("PlusValueNetteImposableGlobalePS")]
        [DefaultValue("")]
        [Libelle("PlusValueNetteImposableGlobalePS")]
        public string PlusValueNetteImposableGlobalePS
        {
            // This amount is independent of PlusValueNetteImposableGlobale. Setting one never
            // updates or notifies for the other.
            get { return _plusValueNetteImposableGlobalePS; }
            set
            {
                if (_plusValueNetteImposableGlobalePS != value)
                {
                    _plusValueNetteImposableGlobalePS = value;
                    NotifyPropertyChanged("PlusValueNetteImposableGlobalePS");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le montant de l'abattement exceptionnel global comprise entre 1 et 10 le montant des abattements exceptionnels pour sinistre esr égal au montant des travaux exécutés à la suite du sinistre limité à  20%  de la valeur du bien apprécié à la date du sinistre 
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("AbattementExceptionnelSurPlusValueNetteImposableGlobalePS")]
        [DefaultValue("")]
        [Libelle("AbattementExceptionnelSurPlusValueNetteImposableGlobalePS")]
        public string AbattementExceptionnelSurPlusValueNetteImposableGlobalePS
        {
            get { return _abattementExceptionnelSurPlusValueNetteImposableGlobalePS; }
            set
            {
                if (_abattementExceptionnelSurPlusValueNetteImposableGlobalePS != value)
                {
                    _abattementExceptionnelSurPlusValueNetteImposableGlobalePS = value;
                    NotifyPropertyChanged("AbattementExceptionnelSurPlusValueNetteImposableGlobalePS");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le montant net après l'abattement exceptionnel initial  comprise entre 1 et 10 chiffres 
        /// </summary>
        /// <remarks>
        /// Montant devant obligatoirement correspondre zu montant de la plus-value nette imposable globale diminué  du montant de l'abattement exceptionnel, sauf cas de transfert  partiel de déficit par ligne 90X. 
        /// </remarks>
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("NetteImposableApresAbattementExceptionnelGlobalPS")]
        [DefaultValue("")]
        [Libelle("NetteImposableApresAbattementExceptionnelGlobalPS")]
        public string NetteImposableApresAbattementExceptionnelGlobalPS
        {
            // The remark's rule is the same as for
            // NetteImposableApresAbattementExceptionnelGlobal, applied to the PS amounts. For
            // example, 30000 minus an allowance of 5000 gives 25000, and nothing here enforces it.
            get { return _netteImposableApresAbattementExceptionnelGlobalPS; }
            set
            {
                if (_netteImposableApresAbattementExceptionnelGlobalPS != value)
                {
                    _netteImposableApresAbattementExceptionnelGlobalPS = value;
                    NotifyPropertyChanged("NetteImposableApresAbattementExceptionnelGlobalPS");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le montant de exonération globale comprise entre 1 et 10  chiffres ,
        /// montant représentant la somme de lignes cases 700, 801, 803 et 90X + modification du montant de l'exonération après modification du montant exigible
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [XmlElement("ExonerationPlusValueL99GlobalePS")]
        [DefaultValue("")]
        [Libelle("ExonerationPlusValueL99GlobalePS")]
        public string ExonerationPlusValueL99GlobalePS
        {
            // Only Ruleset2009 checks this amount, and a sign is allowed.
            get { return _exonerationPlusValueL99GlobalePS; }
            set
            {
                if (_exonerationPlusValueL99GlobalePS != value)
                {
                    _exonerationPlusValueL99GlobalePS = value;
                    NotifyPropertyChanged("ExonerationPlusValueL99GlobalePS");
                }
            }
        }
        #endregion

        #region INotifyPropertyChanged (NotifyPropertyChanged)
        /// <summary>
        /// Evenements
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            // test if handler is empty
            PropertyChangedEventHandler handler = PropertyChanged;
            // The handler was copied to a local first. A subscriber removed on another thread
            // between this test and the call therefore cannot cause a NullReferenceException.
            if (handler != null)
            {
                // Handlers run synchronously on the thread that called the setter, after the field
                // has been updated.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        public void ResetArguments()
        {
            // Only AbattementFixe is reset. Because "0" differs from both the initial "" and the
            // DefaultValue, the element is written to the XML after a reset. PropertyChanged fires
            // unless the property already held "0".
            AbattementFixe = "0";
        }
	}
}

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
    public class PlusValueNetteImposable : ComparableType<PlusValueNetteImposable>, INotifyPropertyChanged
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild the record from XML.
        /// Keep it if other constructors are added.
        /// </summary>
        public PlusValueNetteImposable()
        {
        }

        #endregion

        #region Fields

        /// <summary>
        /// The strings start at "0", but the properties declare DefaultValue(""). XmlSerializer
        /// therefore writes these elements for a fresh record, and it leaves an element out only
        /// when its value is "".
        /// </summary>
        private string _nombreAnneeDetention = "0";
        /// <summary>
        /// The rate is the only amount held as a number. No rule set in this class checks it.
        /// </summary>
        private decimal _tauxReduction;
        private string _montantReduction = "0";
        private string _plusValueImposable = "0";
        private string _exonerationPlusValue ="0";
        private string _netImposable = "0";
        private string _abattementExceptionnelSurNetImposable = "0";
        private string _netImposableApresAbattementExceptionnel = "0";

        #endregion

        #region Properties

        /// <summary>
        /// Obtient ou définit le nombre d'années de détention de l'immeuble (années pleines)
        /// comprise entre 0 à 999 retcification le 04.10.2005 n°compet 296135
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 3, Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,3}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à trois chiffres")]
        [XmlElement("nombre-annee-detention", DataType = "nonNegativeInteger")]
        [DefaultValue("")]
        [Libelle("Nombre d'années de détention au dela de la 5ème année")]
        public string NombreAnneeDetention
        {
            // Only Ruleset2007 checks this: one to three digits with no sign. "999" passes, while
            // "1000" and "-1" fail. Ruleset2008 and Ruleset2009 put no rule on it here.
            get { return _nombreAnneeDetention; }
            set
            {
                // The comparison is ordinal on the text. Replacing "5" with "05" counts as a
                // change and raises the event, while assigning the same text raises nothing.
                if (_nombreAnneeDetention != value)
                {
                    // The field is written before the notification, so handlers that read the
                    // property see the new value.
                    _nombreAnneeDetention = value;
                    NotifyPropertyChanged("NombreAnneeDetention");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le taux de réduction applicable pour le calcul de la plus value en percent incrément de 1% 
        /// à 6% début de 6ème année plus 16% soit 100% début 22 ème année
        /// </summary>
        [XmlElement("taux-reduction", DataType = "decimal")]
        [DefaultValue(0)]
        [Libelle("Taux de la réduction")]
        public decimal TauxReduction
        {
            get { return _tauxReduction; }
            set
            {
                if (_tauxReduction != value)
                {
                    _tauxReduction = value;
                    NotifyPropertyChanged("TauxReduction");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le montant de la plus value retirant les 100% de la durée de détention pour le calcul complet de la plus value comprise entre 1 et 10 chiffres
        /// </summary>
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres")]
        [DefaultValue("")]
        [XmlElement("montant-reduction", DataType = "nonNegativeInteger")]
        [Libelle("Montant de la réduction")]
        public string MontantReduction
        {
            // The pattern allows a sign, so "-1234567890" passes at 11 characters.
            get { return _montantReduction; }
            set
            {
                if (_montantReduction != value)
                {
                    _montantReduction = value;
                    NotifyPropertyChanged("MontantReduction");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit la plus value imposable comprise entre 1 et 10 chiffres
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des fractions dégageant une moins-value")]
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [DefaultValue("")]
        [XmlElement("plus-value-imposable")]
        [Libelle("Plus-value")]
        public string PlusValueImposable
        {
            // Ruleset2007 rejects a sign, so a loss such as "-1500" fails validation there.
            // Ruleset2008 and Ruleset2009 accept it.
            get { return _plusValueImposable; }
            set
            {
                if (_plusValueImposable != value)
                {
                    _plusValueImposable = value;
                    NotifyPropertyChanged("PlusValueImposable");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le montant de l'exonération de la plus value imposable comprise entre 1 et 10 chiffres correspond à la réduction accordée (ligne 801) sous déduction de l'abattement fixe (ligne 700) qui est une réduction concommitante 
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à dix chiffres")]
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à dix chiffres")]
        [DefaultValue("")]
        [XmlElement("ExonerationPlusValue")]
        [Libelle("Exoneration Plus-value")]
        public string ExonerationPlusValue
        {
            // Ruleset2007 does not check this amount. The rule sets that do check it refuse any
            // sign, so "-1" fails.
            get { return _exonerationPlusValue; }
            set
            {
                if (_exonerationPlusValue != value)
                {
                    _exonerationPlusValue = value;
                    NotifyPropertyChanged("ExonerationPlusValue");
                }
            }
        }

        /// <summary>
        /// obtient ou définit le montant de l'exonération de la plua value net imposable comprise entre 1 et 10 chiffres correspond à la réduction accordée (ligne 801) sous déduction de l'abattement fixe (ligne 700) qui est une réduction concommitante 
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [DefaultValue("")]
        [XmlElement("Net-Imposable")]
        [Libelle("Net imposable")]
        public string NetImposable
        {
            // Only Ruleset2008 and Ruleset2009 check this amount, and both accept an optional
            // sign.
            get { return _netImposable; }
            set
            {
                if (_netImposable != value)
                {
                    _netImposable = value;
                    NotifyPropertyChanged("NetImposable");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le montant de l'abattement exceptionnel sur la plus value net imposable comprise entre 1 et 10 chiffres correspond à la somme des abattements 
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [DefaultValue("")]
        [XmlElement("abattement-exceptionnel")]
        [Libelle("Abattement exceptionnel")]
        public string AbattementExceptionnelSurNetImposable
        {
            // Only Ruleset2009 checks this amount. Earlier rule sets accept any text.
            get { return _abattementExceptionnelSurNetImposable; }
            set
            {
                if (_abattementExceptionnelSurNetImposable != value)
                {
                    _abattementExceptionnelSurNetImposable = value;
                    NotifyPropertyChanged("AbattementExceptionnelSurNetImposable");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le montant correspondant à la somme de la ligne 810 moins ligne 83X - LE MONTANT SOLDE ENTRE 1 et 10 chiffres
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [DefaultValue("")]
        [XmlElement("nette-imposable-apres-abattement")]
        [Libelle("Nette imposable apres abattement")]
        public string NetImposableApresAbattementExceptionnel
        {
            get { return _netImposableApresAbattementExceptionnel; }
            set
            {
                if (_netImposableApresAbattementExceptionnel != value)
                {
                    _netImposableApresAbattementExceptionnel = value;
                    NotifyPropertyChanged("NetImposableApresAbattementExceptionnel");
                }
            }
        }

        #endregion
      
        #region IsModified()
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
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        public bool HasDefaultValue()
        {
            // A fresh instance holds "0" in every string and 0 as the rate. This compares against
            // those constructor values, not against the DefaultValue attributes. What counts as
            // equal is decided by ComparableType.
            PlusValueNetteImposable defaultPvniValue = new PlusValueNetteImposable();
            return Equals(defaultPvniValue);
        }

        public void ResetArguments()
        {
            // Only these two properties go back to "0", and the other amounts keep their values,
            // so HasDefaultValue can still return false afterwards. Each assignment that changes a
            // value raises PropertyChanged.
            NombreAnneeDetention = "0";
            ExonerationPlusValue = "0";            
        }
    }
}

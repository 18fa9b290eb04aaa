/*
 * Holds the amounts of a capital-gain computation for a non-resident company as decimal strings,
 * each starting at "0", with a nested Correction object for buildings. Every amount setter raises
 * PropertyChanged only on change. Validation rules differ by ruleset year, and the corrected
 * price, corrected market value and taxable gain may carry a sign from Ruleset2008 onward. Reset
 * zeroes the amounts and the nested correction totals through the same setters, so listeners are
 * notified. HasDefaultValues checks the same amounts against the literal "0", together with the
 * building correction read through Correction.
 */
using System;
using System.Xml.Serialization;
using ZalsaRen.Common;
using System.ComponentModel;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
	[Serializable]
	public class ImpotSocieteNonResidenteType : ComparableType<ImpotSocieteNonResidenteType>, INotifyPropertyChanged
	{
        /// <summary>
        /// Null until a Correction is assigned; while null, CorrectionImmeublesBatis reports "0"
        /// and Reset leaves the correction part alone.
        /// </summary>
        private CorrectionApplicableImmeublesType _correction = null;
        			
		/// <summary>
		/// Amounts are strings holding whole numbers; "0" is the starting value that Reset restores
		/// and HasDefaultValues tests for.
		/// </summary>
		private string _prixCession = "0";

		private string _chargesIndemnites = "0";

		private string _fraisTaxes = "0";
		
		private string _prixCessionCorrige = "0";
		
		private string _valeurVenale = "0";
		
		private string _fraisAcquisition = "0";
		
		private string _depensesConstruction = "0";

        private string _valeurVenaleCorrigee = "0";
		
		private string _plusValueImposable = "0";

        #region Propriétés

        /// <summary>
        /// Ruleset2007 accepts only 1 to 10 unsigned digits, so "-5" or "12345678901" fail, and the
        /// message template text is what the user sees.
        /// </summary>
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres")]
        [System.ComponentModel.DefaultValue("")]
        [XmlElement("prix-cession", DataType = "nonNegativeInteger")]
        [ZalsaRen.Common.Validation.Libelle("Plus-value (Sociétés non résidentes)")]
        public string PrixCession
        {
            get
            {
                return this._prixCession;
            }
            set
            {
                if ((this._prixCession != value))
                {
                    this._prixCession = value;
                    NotifyPropertyChanged("PrixCession");
                }
            }
        }

        [XmlElement("charges-indemnites", DataType = "nonNegativeInteger")]
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres")]
        [System.ComponentModel.DefaultValue("")]
        [ZalsaRen.Common.Validation.Libelle("Plus-value (Sociétés non résidentes)")]
        public string ChargesIndemnites
        {
            get
            {
                return this._chargesIndemnites;
            }
            set
            {
                if ((this._chargesIndemnites != value))
                {
                    this._chargesIndemnites = value;
                    NotifyPropertyChanged("ChargesIndemnites");
                }
            }
        }

        [XmlElement("frais-taxes", DataType = "nonNegativeInteger")]
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres")]
        [System.ComponentModel.DefaultValue("")]
        [ZalsaRen.Common.Validation.Libelle("Plus-value (Sociétés non résidentes)")]
        public string FraisTaxes
        {
            get
            {
                return this._fraisTaxes;
            }
            set
            {
                if ((this._fraisTaxes != value))
                {
                    this._fraisTaxes = value;
                    NotifyPropertyChanged("FraisTaxes");
                }
            }
        }

        /// <summary>
        /// Unlike the unsigned amounts, this element has no nonNegativeInteger data type, and
        /// Ruleset2008 and Ruleset2009 accept an optional + or - sign, so "-1200" passes there but
        /// fails Ruleset2007.
        /// </summary>
        [XmlElement("prix-cession-corrige")]
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [System.ComponentModel.DefaultValue("")]
        [ZalsaRen.Common.Validation.Libelle("Plus-value (Sociétés non résidentes)")]
        public string PrixCessionCorrige
        {
            get
            {
                return this._prixCessionCorrige;
            }
            set
            {
                if ((this._prixCessionCorrige != value))
                {
                    this._prixCessionCorrige = value;
                    NotifyPropertyChanged("PrixCessionCorrige");
                }
            }
        }

        [XmlElement("valeur-venale", DataType = "nonNegativeInteger")]
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres")]
        [System.ComponentModel.DefaultValue("")]
        [ZalsaRen.Common.Validation.Libelle("Plus-value (Sociétés non résidentes)")]
        public string ValeurVenale
        {
            get
            {
                return this._valeurVenale;
            }
            set
            {
                if ((this._valeurVenale != value))
                {
                    this._valeurVenale = value;
                    NotifyPropertyChanged("ValeurVenale");
                }
            }
        }

        [XmlElement("frais-acquisition", DataType = "nonNegativeInteger")]
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres")]
        [System.ComponentModel.DefaultValue("")]
        [ZalsaRen.Common.Validation.Libelle("Plus-value (Sociétés non résidentes)")]
        public string FraisAcquisition
        {
            get
            {
                return this._fraisAcquisition;
            }
            set
            {
                if ((this._fraisAcquisition != value))
                {
                    this._fraisAcquisition = value;
                    NotifyPropertyChanged("FraisAcquisition");
                }
            }
        }

        [XmlElement("depenses-construction", DataType = "nonNegativeInteger")]
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres")]
        [System.ComponentModel.DefaultValue("")]
        [ZalsaRen.Common.Validation.Libelle("Plus-value (Sociétés non résidentes)")]
        public string DepensesConstruction
        {
            get
            {
                return this._depensesConstruction;
            }
            set
            {
                if ((this._depensesConstruction != value))
                {
                    this._depensesConstruction = value;
                    NotifyPropertyChanged("DepensesConstruction");
                }
            }
        }

        /// <summary>
        /// Correction
        /// </summary>
        [Obsolete("Utiliser Correction.CorrectionL230")]
        [XmlElement("correction-immeubles-batis", DataType = "nonNegativeInteger")]
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres")]
        [System.ComponentModel.DefaultValue("")]
        [ZalsaRen.Common.Validation.Libelle("Correction immeubles bâtis")]
        public string CorrectionImmeublesBatis
        {
            // Read-only mirror of Correction.CorrectionL230 with "0" as the value when no
            // correction exists; HasDefaultValues relies on this fallback.
            get
            {
                if (_correction != null)
                    return this._correction.CorrectionL230;
                else
                    return "0";
            }
        }

        /// <summary>
        /// Under Ruleset2007 a negative value fails with a message saying the declaration cannot be
        /// filed electronically; later rulesets accept a sign.
        /// </summary>
        [XmlElement("valeur-venale-corrigee")]
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [System.ComponentModel.DefaultValue("")]
        [ZalsaRen.Common.Validation.Libelle("Plus-value (Sociétés non résidentes)")]
        public string ValeurVenaleCorrigee
        {
            get
            {
                return this._valeurVenaleCorrigee;
            }
            set
            {
                if ((this._valeurVenaleCorrigee != value))
                {
                    this._valeurVenaleCorrigee = value;
                    NotifyPropertyChanged("ValeurVenaleCorrigee");
                }
            }
        }

        /// <summary>
        /// Same sign rules as ValeurVenaleCorrigee; the serialized element name is
        /// plus-value-imposable.
        /// </summary>
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [System.ComponentModel.DefaultValue("")]
        [XmlElement("plus-value-imposable")]
        [ZalsaRen.Common.Validation.Libelle("Plus-value (Sociétés non résidentes)")]
        public string PlusValueImposable
        {
            get
            {
                return this._plusValueImposable;
            }
            set
            {
                if ((this._plusValueImposable != value))
                {
                    this._plusValueImposable = value;
                    NotifyPropertyChanged("PlusValueImposable");
                }
            }
        }

        /// <summary>
        /// The nested correction object is validated with the rules of the matching ruleset name.
        /// </summary>
        [XmlElement("correction")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public CorrectionApplicableImmeublesType Correction
        {
            get
            {
                return _correction;
            }
            set
            {
                // Compared with !=, so assigning the same instance raises no event.
                if (_correction != value)
                {
                    _correction = value;
                    NotifyPropertyChanged("Correction");
                }
            }
        }

        #endregion

        #region INotifyPropertyChanged Implementation + methode Reset

        /// <summary>
        /// Sets every amount back to "0" and empties the nested correction detail and totals.
        /// </summary>
        public void Reset()
        {
            // The nested correction is cleared only when both the object and its detail list
            // exist; with a null detail, CorrectionTotale and TotalAmortissements keep their
            // values, and CorrectionL230 is never reset here.
            if(_correction != null && _correction.CorrectionDetail != null)
            {
                _correction.CorrectionDetail.Clear();
                _correction.CorrectionTotale = "0";
                _correction.TotalAmortissements = "0";
            }
            // Assigning through the properties rather than the fields raises PropertyChanged for
            // each amount that was not already "0".
            ChargesIndemnites = "0";
            DepensesConstruction = "0";
            FraisAcquisition = "0";
            FraisTaxes = "0";
            PlusValueImposable = "0";
            PrixCession = "0";
            PrixCessionCorrige = "0";
            ValeurVenale = "0";
            ValeurVenaleCorrigee = "0";
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(String propertyName)
        {
            // Copying the delegate into a local means the null test and the call use the same
            // handler list.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// True only when all nine amounts equal the exact string "0" and the building correction
        /// also reads "0".
        /// </summary>
        public bool HasDefaultValues()
        {
            // Fields are compared as strings, so "" or "00" count as non-default. Because Reset
            // leaves CorrectionL230 unchanged, this can still return false right after Reset when
            // that correction is non-zero.
            return _chargesIndemnites == "0"
                && _depensesConstruction == "0"
                && _fraisAcquisition == "0"
                && _fraisTaxes == "0"
                && _plusValueImposable == "0"
                && _prixCession == "0"
                && _prixCessionCorrige == "0"
                && _valeurVenale == "0"
                && _valeurVenaleCorrigee == "0"
                && CorrectionImmeublesBatis == "0";
        }
	}
}

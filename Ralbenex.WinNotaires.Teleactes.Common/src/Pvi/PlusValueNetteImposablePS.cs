/*
 * Holds the PS amounts of a declaration as bindable properties. Every setter stores the value and
 * raises PropertyChanged only when it really differs, so a bound form refreshes once per real
 * edit. Amounts are kept as strings so that regex validators can check their format; each
 * validator belongs to a named ruleset (Ruleset2007, Ruleset2008, Ruleset2009) and skips empty
 * strings. The set of rulesets that checks each property differs from one property to the next, so
 * a value can pass under one ruleset and fail under another. HasDefaultValue compares the object
 * with a fresh instance, and ResetArguments puts two of its fields back to "0".
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using ZalsaRen.Common;
using ZalsaRen.Common.Xml;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using System.Xml.Schema;
using ZalsaRen.WinNotaires.Common.Data;
using ZalsaRen.WinNotaires.Common.Tools.PdfConverter;
using ZalsaRen.WinNotaires.Common.Desktop.Tools;
using ZalsaRen.WinNotaires.Common.Framework.DAO.Base;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Common.Teleactes.Xml;
using ZalsaRen.WinNotaires.Common.Teleactes.Data;
using ZalsaRen.WinNotaires.Common.Teleactes.Objects;
using ZalsaRen.WinNotaires.Common.Teleactes.Data.BaseNotairesLinker;
using ZalsaRen.WinNotaires.Common.Teleactes.Data.Comparator;
namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
	[Serializable]
	public class PlusValueNetteImposablePS : ComparableType<PlusValueNetteImposablePS>, INotifyPropertyChanged
	{
		#region ----- Fields -----

		#endregion ----- Fields -----
		#region ----- Properties -----

		/// <summary>
		/// Starts at "0", not at the DefaultValue of "", so XmlSerializer writes the element by
		/// default and omits it only when the value is an empty string. Under Ruleset2007 the
		/// length check and the regex both require one to three digits: "12" passes, "1000" and
		/// "-1" fail, and "" is skipped.
		/// </summary>
		private string _nombreAnneeDetention = "0";

		/// <summary>
		/// Nombre annees de detention PS.
		///	</summary>
	 	[StringLengthIgnoreEmptyStringValidator(1, 3, Ruleset = "Ruleset2007")]
		[RegExIgnoreEmptyStringValidator("^[0-9]{1,3}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à trois chiffres")]
		[XmlElement("nombre-annee-detention-PS", DataType="nonNegativeInteger")]
		[System.ComponentModel.DefaultValue("")]
		[Libelle("Nombre d'années de détention au dela de la 5ème année PS")]
		public string NombreAnneeDetention
		{
			get { return _nombreAnneeDetention; }
			set
			{
				// Strings compare by value here, so assigning an equal string raises no
				// PropertyChanged; every setter in this class uses the same guard.
				if (_nombreAnneeDetention != value)
				{
					_nombreAnneeDetention = value; 
					NotifyPropertyChanged("NombreAnneeDetention");
				}
			}
		}
		/// <summary>
		/// No validator is attached, so any decimal is accepted; it is written with the xsd decimal
		/// type.
		/// </summary>
		private decimal _tauxReduction = 0;

		/// <summary>
		/// Taux reduction PS.
		///	</summary>
	 	[XmlElement("taux-reduction-PS", DataType="decimal")]
		[System.ComponentModel.DefaultValue(0)]
		[Libelle("Taux de la réduction PS")]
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
		/// The regex accepts an optional sign followed by one to ten digits, and it applies only
		/// under Ruleset2007: "-1250" passes, while "12345678901", with eleven digits, fails.
		/// </summary>
		private string _montantReduction = "0";

		/// <summary>
		/// Montant reduction PS (valeur entiere).
		///	</summary>
	 	[RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à dix chiffres")]
		[System.ComponentModel.DefaultValue("")]
		[XmlElement("montant-reduction-PS", DataType="nonNegativeInteger")]
		[Libelle("Montant de la réduction PS")]
		public string MontantReduction
		{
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
        /// Under Ruleset2007 no sign is allowed, so a negative value such as "-500" fails with the
        /// message about a loss; Ruleset2008 and Ruleset2009 accept the same "-500".
        /// </summary>
        private string _plusValueImposable = "0";

		/// <summary>
		/// Plus value imposable PS.
		///	</summary>
	 	[RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des fractions dégageant une moins-value")]
		[RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
		[RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
		[System.ComponentModel.DefaultValue("")]
		[XmlElement("plus-value-imposable-PS")]
		[Libelle("Plus-value PS")]
		public string PlusValueImposable
		{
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
        /// Only Ruleset2008 and Ruleset2009 check this value, and both require it unsigned, so
        /// "+10" fails there; Ruleset2007 applies no check to it.
        /// </summary>
        private string _exonerationPlusValue = "0";

        /// <summary>
        /// Exoneration Plus value
        /// 
        /// Obsolete es 3.4
        /// Support : 2007,2008, 2009
        ///	</summary>
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à dix chiffres")]
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à dix chiffres")]
        [System.ComponentModel.DefaultValue("")]
        [XmlElement("ExonerationPlusValue-PS")]
        [Libelle("Exoneration Plus-value PS")]
        public string ExonerationPlusValue
        {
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
        /// Ruleset2008 and Ruleset2009 accept one to ten digits with an optional sign; Ruleset2007
        /// applies no check.
        /// </summary>
        private string _netImposable = "0";

        /// <summary>
        /// Net imposable PS
        /// 
        /// Support : 2007,2008, 2009
        ///	</summary>
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [System.ComponentModel.DefaultValue("")]
        [XmlElement("Net-Imposable-PS")]
        [Libelle("Net imposable PS")]
        public string NetImposable
        {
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
        /// Only Ruleset2009 validates this value; the earlier rulesets leave it unchecked.
        /// </summary>
        private string _abattementExceptionnelSurNetImposable = "0";

        /// <summary>
        /// Abattement exceptionnel sur net imposable PS
        ///	</summary>
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [System.ComponentModel.DefaultValue("")]
        [XmlElement("abattement-exceptionnel-PS")]
        [Libelle("Abattement exceptionnel PS")]
        public string AbattementExceptionnelSurNetImposable
        {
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
        /// Like AbattementExceptionnelSurNetImposable, it is validated only under Ruleset2009, with
        /// an optional sign.
        /// </summary>
        private string _netImposableApresAbattementExceptionnel = "0";

        /// <summary>
        /// Net imposable après abattement exçeptionnel sur net imposable PS
        ///	</summary>
        [RegExIgnoreEmptyStringValidator("^(-|\\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
        [System.ComponentModel.DefaultValue("")]
        [XmlElement("nette-imposable-apres-abattement-PS")]
        [Libelle("Nette imposable apres abattement PS")]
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
		#endregion ----- Properties -----
		#region ----- Base Methods -----

		#region PropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Protected so that derived classes can raise the event too. The name passed must match
		/// the property name exactly, or bindings will not pick up the change. Nothing happens when
		/// no handler is attached.
		/// </summary>
		protected void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion PropertyChanged

		/// <summary>
		/// Builds a fresh instance, whose fields hold their initial values such as "0", and lets
		/// the Equals of the ComparableType base compare this object with it. The answer therefore
		/// depends entirely on what that base comparison covers.
		/// </summary>
		public bool HasDefaultValue()
		{
            return base.Equals(new PlusValueNetteImposablePS());
		}

        /// <summary>
        /// Charger les valeurs par défaut des champs obligatoires ou facultatifs
        /// Ne reset pas les forçage eventuels
        /// </summary>
        public void ResetArguments()
        {
            // Only these two properties go back to "0"; the other six keep their values. Each
            // assignment goes through the setter, so PropertyChanged fires only for a property
            // that was not already "0".
            this.NombreAnneeDetention = "0";
            this.ExonerationPlusValue = "0";
        }
		#endregion ----- Base Methods -----
	}
}

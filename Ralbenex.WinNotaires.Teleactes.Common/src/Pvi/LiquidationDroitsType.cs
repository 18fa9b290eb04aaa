/*
 * Holds the tax-settlement figures of a declaration as strings, along with a few flags, a
 * percentage rate, two dates and a place. A UI can bind to them, and XmlSerializer writes them
 * under the element names given in the attributes. Every setter stores a value only when it
 * differs from the current one and then raises PropertyChanged through NotifyPropertyChanged, so
 * bound views refresh once per real change. Validation is declared through attributes tagged
 * Ruleset2007, Ruleset2008 or Ruleset2009, and a property is checked under a ruleset only if it
 * carries a validator for that ruleset. ResetArguments seeds three inputs with "0".
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
	/// <summary>
	/// A new instance starts with every amount empty, every flag false, the rate at zero, both
	/// dates at default(DateTime) and the force option at None.
	/// </summary>
	[Serializable]
	public class LiquidationDroitsType : ComparableType<LiquidationDroitsType>, INotifyPropertyChanged
	{
		/// <summary>
		/// Chooses which of the L61 or L62 lines is forced for a natural person; None is the zero
		/// value, so it is also what a new instance holds.
		/// </summary>
		public enum ForcePersonnePhysiqueL61L62
		{
			None = 0,
			L61,
			L62A,
			L62C,
		}

		/// <summary>
		/// Amount fields start as empty strings, which equal the DefaultValue("") on their
		/// properties, so XmlSerializer leaves an amount out of the output until it is given
		/// another value.
		/// </summary>
		private string _impotL61Field = string.Empty;
		private string _impotL62_A = string.Empty;
		private string _impotL62_B = string.Empty;
		private string _impotL62_C = string.Empty;
		private string _abattement = string.Empty;
		private string _impotDu = string.Empty;
		private string _csg = string.Empty;
		private string _crds = string.Empty;
		private string _prelevementSocial = string.Empty;
		private string _contributionAdditionnelle = string.Empty;
		private string _contributionAdditionnelleL74 = string.Empty;
		private bool _exonerationCSG_CRDS;
		private bool _cessionParDesConjoints;
		private string _surtaxeL116Epoux1 = string.Empty;
		private string _surtaxeL117Epoux2 = string.Empty;
		private string _surtaxeL80BaseCalcul1 = string.Empty;
		private string _surtaxeL80BaseCalcul2 = string.Empty;
		private string _surtaxeL80 = string.Empty;
		private bool _surtaxeL80Exoneree;
		private bool _abattementExceptionnelSurPlusValueNetteImposableInactif;
		/// <summary>
		/// Stored as a percentage number, not a fraction: 25 means 25 %.
		/// TauxAbattementExceptionnelForBind divides it by 100 for display.
		/// </summary>
		private decimal _tauxAbattementExceptionnel;
		private string _creditImpot = string.Empty;
		private string _totalAPayer = string.Empty;
		private DateTime _dateDeclaration;
		private DateTime _dateSignatureDeclaration;
		/// <summary>
		/// This initializer runs at each construction, so a new instance takes whatever
		/// Parametres.AdresseResidence returns at that moment; later changes there do not reach
		/// existing instances.
		/// </summary>
		private string _lieuDeclaration = ZalsaRen.WinNotaires.Business.Parametres.AdresseResidence;
		private ForcePersonnePhysiqueL61L62 _personnePhysique_ForceL61L62 = ForcePersonnePhysiqueL61L62.None;

		/// <summary>
		/// The pattern accepts one to ten ASCII digits with no sign, so an amount such as "-300"
		/// fails with the message about negative values. This amount is checked only under
		/// Ruleset2007.
		/// </summary>
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement("impot-16", DataType = "nonNegativeInteger")]
		[Libelle("Plus-value")]
		public string ImpotL61
		{
			get { return _impotL61Field; }
			set
			{
				// The comparison is ordinal and case-sensitive, and it keeps a repeated assignment
				// of the same text from raising PropertyChanged.
				if (_impotL61Field != value)
				{
					_impotL61Field = value;
					NotifyPropertyChanged("ImpotL61");
				}
			}
		}

		/// <summary>
		/// This amount is checked by the same pattern under all three rulesets, whereas ImpotL61 is
		/// checked only under Ruleset2007.
		/// </summary>
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement("impot-33", DataType = "nonNegativeInteger")]
		[Libelle("Plus-value")]
		public string ImpotL62_A
		{
			get { return _impotL62_A; }
			set
			{
				if (_impotL62_A != value)
				{
					_impotL62_A = value;
					NotifyPropertyChanged("ImpotL62_A");
				}
			}
		}

		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement("impot-L62-B", DataType = "nonNegativeInteger")]
		[Libelle("Plus-value")]
		public string ImpotL62_B
		{
			get { return _impotL62_B; }
			set
			{
				if (_impotL62_B != value)
				{
					_impotL62_B = value;
					NotifyPropertyChanged("ImpotL62_B");
				}
			}
		}

		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement("impot-L62-C", DataType = "nonNegativeInteger")]
		[Libelle("Plus-value")]
		public string ImpotL62_C
		{
			get { return _impotL62_C; }
			set
			{
				if (_impotL62_C != value)
				{
					_impotL62_C = value;
					NotifyPropertyChanged("ImpotL62_C");
				}
			}
		}

		/// <summary>
		/// No element name is given, so XmlSerializer uses the property name itself. Csg, Crds and
		/// CreditImpot are written the same way.
		/// </summary>
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement(DataType = "nonNegativeInteger")]
		[Libelle("Plus-value")]
		public string Abattement
		{
			get { return _abattement; }
			set
			{
				if (_abattement != value)
				{
					_abattement = value;
					NotifyPropertyChanged("Abattement");
				}
			}
		}

		/// <summary>
		/// This uses RegexValidator rather than the ignore-empty variant used by most amounts, and
		/// its pattern needs at least one digit, so an empty string does not match it.
		/// </summary>
		[RegexValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement("impot-du", DataType = "nonNegativeInteger")]
		[Libelle("Plus-value")]
		public string ImpotDu
		{
			get { return _impotDu; }
			set
			{
				if (_impotDu != value)
				{
					_impotDu = value;
					NotifyPropertyChanged("ImpotDu");
				}
			}
		}

		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement(DataType = "nonNegativeInteger")]
		[Libelle("Plus-value")]
		public string Csg
		{
			get { return _csg; }
			set
			{
				if (_csg != value)
				{
					_csg = value;
					NotifyPropertyChanged("Csg");
				}
			}
		}

		/// <summary>
		/// This flag carries no validator and no XmlElement name; it only holds the value and
		/// notifies.
		/// </summary>
		[Libelle("ExonerationCSG_CRDS")]
		public bool ExonerationCSG_CRDS
		{
			get { return _exonerationCSG_CRDS; }
			set
			{
				if (_exonerationCSG_CRDS != value)
				{
					_exonerationCSG_CRDS = value;
					NotifyPropertyChanged("ExonerationCSG_CRDS");
				}
			}
		}

		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement(DataType = "nonNegativeInteger")]
		[Libelle("Plus-value")]
		public string Crds
		{
			get { return _crds; }
			set
			{
				if (_crds != value)
				{
					_crds = value;
					NotifyPropertyChanged("Crds");
				}
			}
		}

		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement("prelevement-social", DataType = "nonNegativeInteger")]
		[Libelle("Plus-value")]
		public string PrelevementSocial
		{
			get { return _prelevementSocial; }
			set
			{
				if (_prelevementSocial != value)
				{
					_prelevementSocial = value;
					NotifyPropertyChanged("PrelevementSocial");
				}
			}
		}

		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement("contribution-additionnelle", DataType = "nonNegativeInteger")]
		[Libelle("Plus-value")]
		public string ContributionAdditionnelle
		{
			get { return _contributionAdditionnelle; }
			set
			{
				if (_contributionAdditionnelle != value)
				{
					_contributionAdditionnelle = value;
					NotifyPropertyChanged("ContributionAdditionnelle");
				}
			}
		}

		/// <summary>
		/// Like the L62 amounts, this one is checked under all three rulesets with the same
		/// unsigned-digit pattern.
		/// </summary>
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement("contribution-additionnelle-L74", DataType = "nonNegativeInteger")]
		[Libelle("Plus-value")]
		public string ContributionAdditionnelleL74
		{
			get { return _contributionAdditionnelleL74; }
			set
			{
				if (_contributionAdditionnelleL74 != value)
				{
					_contributionAdditionnelleL74 = value;
					NotifyPropertyChanged("ContributionAdditionnelleL74");
				}
			}
		}

		[Libelle("CessionParDesConjoints")]
		public bool CessionParDesConjoints
		{
			get { return _cessionParDesConjoints; }
			set
			{
				if (_cessionParDesConjoints != value)
				{
					_cessionParDesConjoints = value;
					NotifyPropertyChanged("CessionParDesConjoints");
				}
			}
		}

		/// <summary>
		/// This is checked only under Ruleset2009, so validation under the 2007 or 2008 rules never
		/// tests this value. The same holds for SurtaxeL117Epoux2 and SurtaxeL80.
		/// </summary>
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement("taxe-plus-value-ligne-116", DataType = "nonNegativeInteger")]
		[Libelle("SurtaxeL116Epoux1")]
		public string SurtaxeL116Epoux1
		{
			get { return _surtaxeL116Epoux1; }
			set
			{
				if (_surtaxeL116Epoux1 != value)
				{
					_surtaxeL116Epoux1 = value;
					NotifyPropertyChanged("SurtaxeL116Epoux1");
				}
			}
		}

		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement("taxe-plus-value-ligne-117", DataType = "nonNegativeInteger")]
		[Libelle("SurtaxeL117Epoux2")]
		public string SurtaxeL117Epoux2
		{
			get { return _surtaxeL117Epoux2; }
			set
			{
				if (_surtaxeL117Epoux2 != value)
				{
					_surtaxeL117Epoux2 = value;
					NotifyPropertyChanged("SurtaxeL117Epoux2");
				}
			}
		}

		/// <summary>
		/// Under Ruleset2007 only unsigned digits pass, while Ruleset2008 and Ruleset2009 allow one
		/// leading - or +, so "-1500" fails the first and passes the other two. Its XmlElement sets
		/// no nonNegativeInteger DataType.
		/// </summary>
		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
		[RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
		[DefaultValue("")]
		[XmlElement("SurtaxeL80BaseCalcul1")]
		[Libelle("SurtaxeL80BaseCalcul1")]
		public string SurtaxeL80BaseCalcul1
		{
			get { return _surtaxeL80BaseCalcul1; }
			set
			{
				if (_surtaxeL80BaseCalcul1 != value)
				{
					_surtaxeL80BaseCalcul1 = value;
					NotifyPropertyChanged("SurtaxeL80BaseCalcul1");
				}
			}
		}

		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2008", MessageTemplate = "Un à 10 chiffres, négatif possible")]
		[RegExIgnoreEmptyStringValidator(@"^(-|\+)?[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 10 chiffres, négatif possible")]
		[DefaultValue("")]
		[XmlElement("SurtaxeL80BaseCalcul2")]
		[Libelle("SurtaxeL80BaseCalcul2")]
		public string SurtaxeL80BaseCalcul2
		{
			get { return _surtaxeL80BaseCalcul2; }
			set
			{
				if (_surtaxeL80BaseCalcul2 != value)
				{
					_surtaxeL80BaseCalcul2 = value;
					NotifyPropertyChanged("SurtaxeL80BaseCalcul2");
				}
			}
		}

		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2009", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement("taxe-plus-value-ligne-80", DataType = "nonNegativeInteger")]
		[Libelle("SurtaxeL80")]
		public string SurtaxeL80
		{
			get { return _surtaxeL80; }
			set
			{
				if (_surtaxeL80 != value)
				{
					_surtaxeL80 = value;
					NotifyPropertyChanged("SurtaxeL80");
				}
			}
		}

		[Libelle("SurtaxeL80Exoneree")]
		public bool SurtaxeL80Exoneree
		{
			get { return _surtaxeL80Exoneree; }
			set
			{
				if (_surtaxeL80Exoneree != value)
				{
					_surtaxeL80Exoneree = value;
					NotifyPropertyChanged("SurtaxeL80Exoneree");
				}
			}
		}

		[Libelle("AbattementExceptionnelSurPlusValueNetteImposableInactif")]
		public bool AbattementExceptionnelSurPlusValueNetteImposableInactif
		{
			get { return _abattementExceptionnelSurPlusValueNetteImposableInactif; }
			set
			{
				if (_abattementExceptionnelSurPlusValueNetteImposableInactif != value)
				{
					_abattementExceptionnelSurPlusValueNetteImposableInactif = value;
					NotifyPropertyChanged("AbattementExceptionnelSurPlusValueNetteImposableInactif");
				}
			}
		}

		/// <summary>
		/// This holds the raw rate; the formatted text lives in TauxAbattementExceptionnelForBind.
		/// </summary>
		[Libelle("TauxAbattementExceptionnel")]
		public decimal TauxAbattementExceptionnel
		{
			get { return _tauxAbattementExceptionnel; }
			set
			{
				if (_tauxAbattementExceptionnel != value)
				{
					_tauxAbattementExceptionnel = value;
					NotifyPropertyChanged("TauxAbattementExceptionnel");
					// TauxAbattementExceptionnelForBind has no field of its own, so its change has
					// to be announced here, or a view bound to the text would keep showing the old
					// rate.
					NotifyPropertyChanged("TauxAbattementExceptionnelForBind");
				}
			}
		}

		/// <summary>
		/// Text form of TauxAbattementExceptionnel for data binding; it keeps no state and reads
		/// and writes only through that property.
		/// </summary>
		public string TauxAbattementExceptionnelForBind
		{
			// The value is divided by 100 because the P format multiplies by 100: a stored 25
			// becomes 0.25 and prints as 25 with the current culture's percent layout. P0 shows no
			// decimals, so a stored 12.4 displays as 12 % while 12.4 stays stored.
			get { return String.Format("{0:P0}", TauxAbattementExceptionnel/100); }
			set
			{
				// Blank or whitespace-only input sets the rate to zero without any parsing.
				if (String.IsNullOrWhiteSpace(value))
					TauxAbattementExceptionnel = decimal.Zero;
				else
				{
					// "%", the culture's own percent sign (Mono's fr-FR writes U+066A) and surrounding
					// whitespace are removed before parsing, so "25 %" and "25" both store 25, not 0.25.
					var stringValue = value.Replace("%", String.Empty).Replace(System.Globalization.NumberFormatInfo.CurrentInfo.PercentSymbol, String.Empty).Trim();
					decimal decValue;
					// The result of TryParse is not checked, so when parsing fails decValue stays
					// zero and text such as "abc" stores 0. Parsing uses the current culture, so
					// under fr-FR "12,5" gives 12.5.
					decimal.TryParse(stringValue, out decValue);
					// Assigning through the property rather than the field raises both rate
					// notifications, and it raises nothing if the rate is unchanged.
					TauxAbattementExceptionnel = decValue;
				}
            }
        }

		[RegExIgnoreEmptyStringValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValue("")]
		[XmlElement(DataType = "nonNegativeInteger")]
		[Libelle("Credit-Impot")]
		public string CreditImpot
		{
			get { return _creditImpot; }
			set
			{
				if (_creditImpot != value)
				{
					_creditImpot = value;
					NotifyPropertyChanged("CreditImpot");
				}
			}
		}

		[RegexValidator(@"^[0-9]{1,10}$", Ruleset = "Ruleset2007", MessageTemplate = "Cette déclaration n'est pas téléactable car elle contient des valeurs négatives")]
		[DefaultValueAttribute("")]
		[XmlElement("total-a-payer", DataType = "nonNegativeInteger")]
		[Libelle("Plus-value")]
		public string TotalAPayer
		{
			get { return _totalAPayer; }
			set
			{
				if (_totalAPayer != value)
				{
					_totalAPayer = value;
					NotifyPropertyChanged("TotalAPayer");
				}
			}
		}

		/// <summary>
		/// Only Ruleset2007 applies the date range check.
		/// </summary>
		[RangeValidatorDateTime(Ruleset = "Ruleset2007")]
		[XmlElement("date-declaration", DataType = "date")]
		[Libelle("Date de déclaration")]
		public DateTime DateDeclaration
		{
			get { return _dateDeclaration; }
			set
			{
				if (_dateDeclaration != value)
				{
					_dateDeclaration = value;
					NotifyPropertyChanged("DateDeclaration");
				}
			}
		}

		public DateTime DateDeclarationDefaultNow
		{
			// An unset date is recognised as default(DateTime). In that case the current local
			// time is returned without being stored, so each read can give a different time until
			// DateDeclaration is set.
			get { return (DateDeclaration == default(DateTime)) ? DateTime.Now : DateDeclaration; }
		}

		[XmlElement("date-signature-declaration", DataType = "date")]
		[Libelle("Date de signature de la déclaration")]
		public DateTime DateSignatureDeclaration
		{
			get { return _dateSignatureDeclaration; }
			set
			{
				if (_dateSignatureDeclaration != value)
				{
					_dateSignatureDeclaration = value;
					NotifyPropertyChanged("DateSignatureDeclaration");
				}
			}
		}

		public DateTime DateSignatureDeclarationToSerialize
		{
			// Falls back to DateDeclaration when no signature date was set; if both are unset the
			// result is still default(DateTime). It never writes either date.
			get { return (DateSignatureDeclaration == default(DateTime)) ? DateDeclaration : DateSignatureDeclaration; }
		}

		/// <summary>
		/// Only Ruleset2007 checks the length of one to fifty characters, and Ruleset2009 checks
		/// nothing here. Both regexes allow one optional leading space, then need one allowed
		/// non-space character, then any allowed characters or spaces. The Ruleset2008 list leaves
		/// out ÿ and Ÿ.
		/// </summary>
		[StringLengthValidator(1, 50, Ruleset = "Ruleset2007")]
		[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[DefaultValue("")]
		[XmlElement("lieu-declaration")]
		[Libelle("Lieu de déclaration")]
		public string LieuDeclaration
		{
			get { return _lieuDeclaration; }
			set
			{
				if (_lieuDeclaration != value)
				{
					_lieuDeclaration = value;
					NotifyPropertyChanged("LieuDeclaration");
				}
			}
		}

		/// <summary>
		/// It carries no XmlElement or Libelle attribute and keeps None until it is set.
		/// </summary>
		public ForcePersonnePhysiqueL61L62 PersonnePhysique_ForceL61L62
		{
			get { return _personnePhysique_ForceL61L62; }
			set
			{
				if (_personnePhysique_ForceL61L62 != value)
				{
					_personnePhysique_ForceL61L62 = value;
					NotifyPropertyChanged("PersonnePhysique_ForceL61L62");
				}
			}
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing when no handler is subscribed. The property name is passed as a literal
		/// string, so renaming a property means updating its string as well.
		/// </summary>
		protected void NotifyPropertyChanged(string propertyName)
		{
			if (null != PropertyChanged)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		/// <summary>
		/// Sets three inputs to "0" rather than empty. "0" matches the digit patterns and differs
		/// from the DefaultValue of "", so XmlSerializer writes these elements. Each assignment
		/// goes through its setter and raises PropertyChanged only where the value was not already
		/// "0"; every other amount is left as it is.
		/// </summary>
		public void ResetArguments()
		{
			Abattement = "0";
			SurtaxeL80BaseCalcul1 = "0";
			SurtaxeL80BaseCalcul2 = "0";
		}
	}
}

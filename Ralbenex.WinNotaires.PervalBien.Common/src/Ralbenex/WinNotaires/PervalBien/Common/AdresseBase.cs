/*
 * Abstract base holding the address fields (commune and département codes, locality, postal code,
 * country name and code) that derived types share. Each setter stores a value only when it differs
 * from the current one and then raises the inherited NotifyPropertyChanged with the property's
 * name. Validation is split between attributes tied to the "Perval4_1" and "AvantContrat2010"
 * rulesets and two protected methods, ValidateCodeDepartement and ValidateCodeCommune, which
 * derived classes call with a ValidationResults collection to append messages. Copyfrom copies all
 * six backing fields from another instance.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.PervalBien.Common
{
	#region AdresseBase

	/// <summary>
	/// Adresse
	/// </summary>
	public abstract class AdresseBase : StateBase
	{
		protected AdresseBase()
		{
		}

		#region Code Commune

		/// <summary>
		/// Protected so derived types can assign it directly, which skips the change check and the
		/// notification in the setter.
		/// </summary>
		protected string _codeCommune;

		/// <summary>
		/// Code Commune
		/// </summary>
		[Libelle("code commune INSEE de la commune")]
		[StringLengthValidator(2, 3, Ruleset = "AvantContrat2010")]
		[RegExIgnoreEmptyStringValidator("^[ A-Za-z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!\\?\"\\[#\\\\\\$\\]'\\^\\(_\\)\\{\\*\\|,\\}\\-£\\.§/¨:°;²<µ=~>\\+%€]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', 'a'-'z', '0'-'9', blanc, accolade ouvrante ou fermante,  ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!?\"[#\\$]'^(_)*|,-£.§/¨:°;²<µ=~>+%€]*$", Ruleset = "AvantContrat2010")]
		public string CodeCommune
		{
			get { return _codeCommune; }
			set
			{
				// String == compares by value and ordinally, so assigning "75" when "75" is
				// already stored raises no notification, while "2a" replacing "2A" does.
				if (_codeCommune == value)
					return;

				_codeCommune = value;
				NotifyPropertyChanged(this.GetPropertyName(o => o.CodeCommune));
			}
		}
		#endregion

		#region Code Département

		protected string _codeDepartement;

		/// <summary>
		/// Code Département
		/// </summary>
		[Libelle("Code département INSEE de la commune")]
		[StringLengthValidator(2, 3, Ruleset = "AvantContrat2010")]
		[RegExIgnoreEmptyStringValidator("^[ A-Za-z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!\\?\"\\[#\\\\\\$\\]'\\^\\(_\\)\\{\\*\\|,\\}\\-£\\.§/¨:°;²<µ=~>\\+%€]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', 'a'-'z', '0'-'9', blanc, accolade ouvrante ou fermante,  ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!?\"[#\\$]'^(_)*|,-£.§/¨:°;²<µ=~>+%€]*$", Ruleset = "AvantContrat2010")]
		public string CodeDepartement
		{
			get { return _codeDepartement; }
			set
			{
				if (_codeDepartement == value)
					return; 

				_codeDepartement = value;
				NotifyPropertyChanged(this.GetPropertyName(o => o.CodeDepartement));
			}
		}

		protected void ValidateCodeDepartement(ValidationResults results)
		{
			// Null and empty both yield the single "Doit être renseigné" message and skip the
			// remaining checks.
			if (string.IsNullOrEmpty(CodeDepartement))
				results.AddResult(new ValidationResult("Doit être renseigné", this, "CodeDepartement", null, ValidationCategory.Unset, null));
			else
			{
				// The length and character checks run independently, so one value can add two
				// results; "7501" fails only the length check.
				if (CodeDepartement.Length != 2 && CodeDepartement.Length != 3) // chaine de 2 à 3 caractères
					results.AddResult(new ValidationResult("Chaîne alphanumérique contenant entre 2 et 3 caractères.", this, "CodeDepartement", null, ValidationCategory.Unset, null));

				// The pattern is anchored at both ends and repeated with *, so every character
				// must belong to the class; an empty string would match, but empty values never
				// reach this point.
				if (!Regex.IsMatch(CodeDepartement, "^[ A-Za-z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!\\?\"\\[#\\\\\\$\\]'\\^\\(_\\)\\{\\*\\|,\\}\\-£\\.§/¨:°;²<µ=~>\\+%€]*$"))
					results.AddResult(new ValidationResult("Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', 'a'-'z', '0'-'9', blanc, accolade ouvrante ou fermante,  ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!?\"[#\\$]'^(_)*|,-£.§/¨:°;²<µ=~>+%€]*$", this, "CodeDepartement", null, ValidationCategory.Unset, null));
			}
		}
		#endregion

		#region Collectivité

		protected void ValidateCodeCommune(ValidationResults results)
		{
			if (String.IsNullOrEmpty(CodeCommune))
				results.AddResult(new ValidationResult("Doit être renseigné", this, "CodeCommune", null, ValidationCategory.Unset, null));
			else
			{
				// char.IsDigit accepts any Unicode decimal digit, not only '0'-'9'; "2A" adds this
				// message but passes the length and character checks, giving one result.
				if (CodeCommune.Any(c => !char.IsDigit(c)))// ne doit contenir que des chiffres
						results.AddResult(new ValidationResult("Ne doit contenir que des caractères numériques", this, "CodeCommune", null, ValidationCategory.Unset, null));
				// A value such as "7" passes the digit check but adds this length message; "1234"
				// does the same.
				if (CodeCommune.Length != 3 && CodeCommune.Length != 2) // chaine de 2 à 3 caractères
					results.AddResult(new ValidationResult("Chaîne alphanumérique contenant entre 2 et 3 caractères.", this, "CodeCommune", null, ValidationCategory.Unset, null));

				// ASCII digits always satisfy this pattern, so after the digit check it only adds
				// a result for non-ASCII digits, which IsDigit accepts but the character class
				// does not.
				if (!Regex.IsMatch(CodeCommune, "^[ A-Za-z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!\\?\"\\[#\\\\\\$\\]'\\^\\(_\\)\\{\\*\\|,\\}\\-£\\.§/¨:°;²<µ=~>\\+%€]*$"))
          results.AddResult(new ValidationResult("Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', 'a'-'z', '0'-'9', blanc, accolade ouvrante ou fermante,  ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!?\"[#\\$]'^(_)*|,-£.§/¨:°;²<µ=~>+%€]*$", this, "CodeCommune", null, ValidationCategory.Unset, null));
			}
		}
		#endregion

		/// <summary>
		/// Locality is checked only through attributes, not by a Validate method like the two codes
		/// above.
		/// </summary>
		protected string _localite;

		/// <summary>
		/// Both rulesets require 1 to 200 characters and the same allowed character set; with no
		/// ruleset selected, none of these attributes apply.
		/// </summary>
		[Libelle("Libellé INSEE ou postal de la localité.")]
		[StringLengthValidator(1, 200, Ruleset = "Perval4_1")]
		[StringLengthValidator(1, 200, Ruleset = "AvantContrat2010")]
		[RegExIgnoreEmptyStringValidator("^[ A-Za-z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!\\?\"\\[#\\\\\\$\\]'\\^\\(_\\)\\{\\*\\|,\\}\\-£\\.§/¨:°;²<µ=~>\\+%€]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', 'a'-'z', '0'-'9', blanc, accolade ouvrante ou fermante,  ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!?\"[#\\$]'^(_)*|,-£.§/¨:°;²<µ=~>+%€]*$", Ruleset = "Perval4_1")]
		[RegExIgnoreEmptyStringValidator("^[ A-Za-z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!\\?\"\\[#\\\\\\$\\]'\\^\\(_\\)\\{\\*\\|,\\}\\-£\\.§/¨:°;²<µ=~>\\+%€]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', 'a'-'z', '0'-'9', blanc, accolade ouvrante ou fermante,  ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ!?\"[#\\$]'^(_)*|,-£.§/¨:°;²<µ=~>+%€]*$", Ruleset = "AvantContrat2010")]
		public string Localite
		{
			get { return _localite; }
			set
			{
				if (_localite == value)
					return;
				_localite = value;
				NotifyPropertyChanged(this.GetPropertyName(o => o.Localite));
			}
		}

		/// <summary>
		/// No validation attribute is attached, so any string, including null, is accepted.
		/// </summary>
		protected string _codePostal;

		[Libelle("Code Postal")]
		public string CodePostal
		{
			get { return _codePostal; }
			set
			{
				if (_codePostal == value)
					return;
				_codePostal = value;
				NotifyPropertyChanged(this.GetPropertyName(o => o.CodePostal));
			}
		}

		protected string _pays;

		[Libelle("Pays")]
		public string Pays
		{
			get { return _pays; }
			set
			{
				if (_pays == value)
					return;
				_pays = value;
				NotifyPropertyChanged(this.GetPropertyName(o => o.Pays));
			}
		}

		protected string _codePays;

		/// <summary>
		/// NotNullValidator rejects only null, so an empty string passes both rulesets.
		/// </summary>
		[NotNullValidator(MessageTemplate = "Doit être renseigné", Ruleset = "Perval4_1")]
		[NotNullValidator(MessageTemplate = "Doit être renseigné", Ruleset = "AvantContrat2010")]
		[Libelle("Pays")]
		public string CodePays
		{
			get { return _codePays; }
			set {
				if (_codePays == value)
					return;
				_codePays = value;
				NotifyPropertyChanged(this.GetPropertyName(o => o.CodePays));
			}
		}

		/// <summary>
		/// Assigns the backing fields directly, so no property-change notification is raised and
		/// State is not copied; a null src throws NullReferenceException on the first line.
		/// </summary>
		public void Copyfrom(AdresseBase src)
		{
			_codeCommune=src._codeCommune ;
			_codeDepartement=src._codeDepartement;
			_localite=src._localite;
			_codePostal=src._codePostal;
			_pays=src._pays;
			_codePays=src._codePays;
		}
	}
	#endregion
}

/*
 * Holds the data of one criminal record request, with the record holder's identity and birth
 * details, the parents' names and the requesting office and person. Each value is a string, enum
 * or DateTime field behind a property whose setter stores a changed value and then raises
 * PropertyChanged with the property's name. Length and character rules are attached as attributes
 * under ruleset "V1". The class also carries a self-validation hook for that ruleset. Derived
 * request types build on this through the protected constructor, and they can override Clone and
 * ValidateV1.
 */
using System;
using System.ComponentModel;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Data.Server.Common;

namespace Ralbenex.WinNotaires.Teleactes.Common.CasierJudiciaire
{
	/// <summary>
	/// Classe abstraite de base d'une demande du casier judiciaire
	/// </summary>
	[HasSelfValidation]
	public abstract class CjnDemande : INotifyPropertyChanged
	{
		/// <summary>
		/// Most string fields start as empty strings rather than null, so each setter's first
		/// assignment goes through the Equals comparison; a field only becomes null if null is
		/// assigned to it.
		/// </summary>
		private string _refDemandeLigne1 = string.Empty;
		private string _service = string.Empty;
		private string _motifDemande = string.Empty;
		private string _nom = string.Empty;
		private string _prenoms = string.Empty;
		private string _prenomsEtranger = string.Empty;
		private string _nomUsage = string.Empty;
		private string _dateNaissanceAnnee = string.Empty;
		private string _dateNaissanceMois = string.Empty;
		private string _dateNaissanceJour = string.Empty;
		private string _libelleVille = string.Empty;
		private string _libelleVilleEtrangere = string.Empty;
		/// <summary>
		/// Both birthplace codes start as "0", a single digit that fits the 1-to-3 length bound and
		/// the character rule of each property, so a new request passes those two V1 checks before
		/// any code is entered.
		/// </summary>
		private string _codeDeptCommuneNaissance = "0";
		private string _codeCommuneNaissance = "0";
		private string _paysNaissance = string.Empty;
		/// <summary>
		/// Starts empty although its V1 rule asks for 1 to 3 characters, so V1 validation reports
		/// it until a value is assigned.
		/// </summary>
		private string _codeISOPaysNaissance = string.Empty;
		/// <summary>
		/// A new request is for sex M until Sexe is set.
		/// </summary>
		private typeCjnSexe _sexe = typeCjnSexe.M;
		private string _nomPere = string.Empty;
		private string _prenomsPere = string.Empty;
		private string _nomMere = string.Empty;
		private string _prenomsMere = string.Empty;
		private string _crpcen = string.Empty;
		/// <summary>
		/// Never initialised here, so DateDemande reads as DateTime.MinValue until it is assigned.
		/// </summary>
		private DateTime _dateDemande;
		private string _demandeurIdSacre = string.Empty;
		private string _demandeurNom = string.Empty;
		private string _demandeurPrenom = string.Empty;

		/// <summary>
		/// Référence de la demande
		/// </summary>
		[Libelle("Référence de la demande")]
		[StringLengthValidator(0, 24, Ruleset = "V1")]
		[RegexValidator("[a-zA-Z0-9 '!#$«»%&()?@*=,+./:;<>]*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', '0' à '9', l'espace et les 22 caractères suivants  : ' ! # $ « » % & ( )  = , + . / : < ; > ? @", Ruleset = "V1")]
		public string RefDemandeLigne1
		{
			get { return _refDemandeLigne1; }
			set
			{
				// When the stored value is non-null, string.Equals decides whether anything
				// changes: assigning "ABC" over "ABC" does nothing and raises no event, while
				// "ABC" over "ABD" stores the new value and raises "RefDemandeLigne1". Assigning
				// null over a non-null value also counts as a change, because Equals(null) is
				// false. Every string property below follows the same pattern.
				if (_refDemandeLigne1 != null)
				{
					if (!_refDemandeLigne1.Equals(value))
					{
						_refDemandeLigne1 = value;
						// The event carries the property name as a literal string, so renaming the
						// property means editing this string as well, or listeners will get a name
						// that matches no property.
						OnPropertyChanged("RefDemandeLigne1");
					}
				}
				else
				{
					// The stored value is null, so Equals cannot be called on it; the new value is
					// stored and the event is raised unconditionally, even when null is assigned
					// again.
					_refDemandeLigne1 = value;
					OnPropertyChanged("RefDemandeLigne1");
				}
			}
		}

		/// <summary>
		/// Service du demandeur
		/// </summary>
		[Libelle("Service du demandeur de la demande")]
		[StringLengthValidator(1, 32, Ruleset = "V1")]
		[RegexValidator("[a-zA-Z0-9 '!#$«»%&()?@*=,+./:;<>]*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', '0' à '9', l'espace et les 22 caractères suivants  : ' ! # $ « » % & ( )  = , + . / : < ; > ? @", Ruleset = "V1")]
		public string Service
		{
			// The V1 minimum length is 1, so the empty default is reported until a service of at
			// most 32 characters is set.
			get { return _service; }
			set
			{
				if (_service != null)
				{
					if (!_service.Equals(value))
					{
						_service = value;
						OnPropertyChanged("Service");
					}
				}
				else
				{
					_service = value;
					OnPropertyChanged("Service");
				}
			}
		}

		/// <summary>
		/// Motif de la demande
		/// </summary>
		[Libelle("Motif de la demande")]
		[StringLengthValidator(1, 5, Ruleset = "V1")]
		[RegexValidator("[a-zA-Z0-9]*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères alphanumériques", Ruleset = "V1")]
		public string MotifDemande
		{
			// V1 expects 1 to 5 characters, taken from ASCII letters and digits.
			get { return _motifDemande; }
			set
			{
				if (_motifDemande != null)
				{
					if (!_motifDemande.Equals(value))
					{
						_motifDemande = value;
						OnPropertyChanged("MotifDemande");
					}
				}
				else
				{
					_motifDemande = value;
					OnPropertyChanged("MotifDemande");
				}
			}
		}

		/// <summary>
		/// Nom du titulaire du casier judiciaire
		/// </summary>
		[Libelle("Nom du titulaire de la demande")]
		[StringLengthValidator(0, 30, Ruleset = "V1")]
		[RegexValidator("[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\\s\\-'][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', les caractères accentués (de &#x00C0; à &#x00FF;) et les séparateurs non consécutifs : tiret, apostrophe et espace", Ruleset = "V1")]
		public string Nom
		{
			// The pattern reads as letter runs joined by single separators (space, hyphen or
			// apostrophe). For example, "Le Goff" is the run "Le", one space, then the run "Goff".
			// The length is bounded at 30.
			get { return _nom; }
			set
			{
				if (_nom != null)
				{
					if (!_nom.Equals(value))
					{
						_nom = value;
						OnPropertyChanged("Nom");
					}
				}
				else
				{
					_nom = value;
					OnPropertyChanged("Nom");
				}
			}
		}

		/// <summary>
		/// Prénoms du titulaire du casier judiciaire
		/// </summary>
		[Libelle("Prénoms du titulaire de la demande")]
		[StringLengthValidator(0, 62, Ruleset = "V1")]
		[RegExIgnoreEmptyStringValidator("[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\\-',][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', les caractères accentués (de &#x00C0; à &#x00FF;) et les séparateurs non consécutifs : tiret, apostrophe et virgule", Ruleset = "V1")]
		public string Prenoms
		{
			// Separators here are hyphen, apostrophe and comma, with no space. "Marie,Anne" is the
			// run "Marie", a comma, then "Anne". Up to 62 characters are allowed, and the
			// validator type is RegExIgnoreEmptyStringValidator rather than RegexValidator.
			get { return _prenoms; }
			set
			{
				if (_prenoms != null)
				{
					if (!_prenoms.Equals(value))
					{
						_prenoms = value;
						OnPropertyChanged("Prenoms");
					}
				}
				else
				{
					_prenoms = value;
					OnPropertyChanged("Prenoms");
				}
			}
		}

		/// <summary>
		/// Prénoms en cas d'étranger du titulaire du casier judiciaire
		/// </summary>
		[Libelle("Prénoms du titulaire de la demande")]
		[StringLengthValidator(0, 62, Ruleset = "V1")]
		[RegExIgnoreEmptyStringValidator("[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\\-',][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', les caractères accentués (de &#x00C0; à &#x00FF;) et les séparateurs non consécutifs : tiret, apostrophe et virgule", Ruleset = "V1")]
		public string PrenomsEtranger
		{
			// Carries the same label, length bound and pattern as Prenoms, so both fields are
			// checked identically under V1.
			get { return _prenomsEtranger; }
			set
			{
				if (_prenomsEtranger != null)
				{
					if (!_prenomsEtranger.Equals(value))
					{
						_prenomsEtranger = value;
						OnPropertyChanged("PrenomsEtranger");
					}
				}
				else
				{
					_prenomsEtranger = value;
					OnPropertyChanged("PrenomsEtranger");
				}
			}
		}

		/// <summary>
		/// Nom d'usage du titulaire du casier judiciaire
		/// </summary>
		[Libelle("Nom d'usage du titulaire de la demande")]
		[StringLengthValidator(0, 30, Ruleset = "V1")]
		[RegExIgnoreEmptyStringValidator("[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\\s\\-'][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', les caractères accentués (de &#x00C0; à &#x00FF;) et les séparateurs non consécutifs : tiret, apostrophe et espace", Ruleset = "V1")]
		public string NomUsage
		{
			// Same separator set as Nom (space, hyphen, apostrophe) and same 30-character bound,
			// but it uses RegExIgnoreEmptyStringValidator.
			get { return _nomUsage; }
			set
			{
				if (_nomUsage != null)
				{
					if (!_nomUsage.Equals(value))
					{
						_nomUsage = value;
						OnPropertyChanged("NomUsage");
					}
				}
				else
				{
					_nomUsage = value;
					OnPropertyChanged("NomUsage");
				}
			}
		}

		/// <summary>
		/// Année de naissance du titulaire du casier judiciaire
		/// </summary>
		[Libelle("Année de naissance du titulaire de la demande")]
		[StringLengthValidator(4, 4, MessageTemplate = "4 caractères", Ruleset = "V1")]
		public string DateNaissanceAnnee
		{
			// The birth date is kept as three separate strings that are never combined into a date
			// here. The year must be exactly 4 characters under V1, but no attribute restricts
			// which characters they are.
			get { return _dateNaissanceAnnee; }
			set
			{
				if (_dateNaissanceAnnee != null)
				{
					if (!_dateNaissanceAnnee.Equals(value))
					{
						_dateNaissanceAnnee = value;
						OnPropertyChanged("DateNaissanceAnnee");
					}
				}
				else
				{
					_dateNaissanceAnnee = value;
					OnPropertyChanged("DateNaissanceAnnee");
				}
			}
		}

		/// <summary>
		/// Mois de naissance du titulaire du casier judiciaire
		/// </summary>
		[Libelle("Mois de naissance du titulaire de la demande")]
		[StringLengthValidator(0, 2, MessageTemplate = "2 caractères", Ruleset = "V1")]
		public string DateNaissanceMois
		{
			// Only the length is bounded, from 0 to 2, so the month may be empty while the year is
			// required. Nothing here checks that the month falls in the range 1 to 12.
			get { return _dateNaissanceMois; }
			set
			{
				if (_dateNaissanceMois != null)
				{
					if (!_dateNaissanceMois.Equals(value))
					{
						_dateNaissanceMois = value;
						OnPropertyChanged("DateNaissanceMois");
					}
				}
				else
				{
					_dateNaissanceMois = value;
					OnPropertyChanged("DateNaissanceMois");
				}
			}
		}

		/// <summary>
		/// Jour de naissance du titulaire du casier judiciaire
		/// </summary>
		[Libelle("Jour de naissance du titulaire de la demande")]
		[StringLengthValidator(0, 2, MessageTemplate = "2 caractères", Ruleset = "V1")]
		public string DateNaissanceJour
		{
			// Like the month, the day is only bounded to 0 to 2 characters, with no range check
			// against the month or year.
			get { return _dateNaissanceJour; }
			set
			{
				if (_dateNaissanceJour != null)
				{
					if (!_dateNaissanceJour.Equals(value))
					{
						_dateNaissanceJour = value;
						OnPropertyChanged("DateNaissanceJour");
					}
				}
				else
				{
					_dateNaissanceJour = value;
					OnPropertyChanged("DateNaissanceJour");
				}
			}
		}

		/// <summary>
		/// Libelle de la ville de naissance du titulaire du casier judiciaire
		/// </summary>
		public string LibelleVille
		{
			// Has no validation attributes, so no V1 rule applies to this value.
			get { return _libelleVille; }
			set
			{
				if (_libelleVille != null)
				{
					if (!_libelleVille.Equals(value))
					{
						_libelleVille = value;
						OnPropertyChanged("LibelleVille");
					}
				}
				else
				{
					_libelleVille = value;
					OnPropertyChanged("LibelleVille");
				}

			}
		}

		/// <summary>
		/// Nom de la ville de naissance du titulaire du casier judiciaire
		/// </summary>
		[Libelle("Ville de naissance du titulaire de la demande")]
		[StringLengthValidator(0, 45, Ruleset = "V1")]
		[RegexValidator("[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\\s\\-'][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', les caractères accentués (de &#x00C0; à &#x00FF;) et les séparateurs non consécutifs : tiret, apostrophe et espace", Ruleset = "V1")]
		public string LibelleVilleEtrangere
		{
			// Bounded to 45 characters, with the same letter-run pattern as Nom, but applied
			// through RegexValidator rather than RegExIgnoreEmptyStringValidator.
			get { return _libelleVilleEtrangere; }
			set
			{
				if (_libelleVilleEtrangere != null)
				{
					if (!_libelleVilleEtrangere.Equals(value))
					{
						_libelleVilleEtrangere = value;
						OnPropertyChanged("LibelleVilleEtrangere");
					}
				}
				else
				{
					_libelleVilleEtrangere = value;
					OnPropertyChanged("LibelleVilleEtrangere");
				}
			}
		}

		/// <summary>
		/// Code insee du departement de la commune de naissance du titulaire du casier judiciaire
		/// </summary>
		[Libelle("Code du département de naissance du titulaire de la demande")]
		[StringLengthValidator(1, 3, Ruleset = "V1")]
		[RegexValidator("[a-zA-Z0-9]*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères alphanumériques", Ruleset = "V1")]
		public string CodeDeptCommuneNaissance
		{
			// Accepts 1 to 3 ASCII letters or digits under V1, so letters are allowed in the
			// department code but not in the commune code.
			get { return _codeDeptCommuneNaissance; }
			set
			{
				if (_codeDeptCommuneNaissance != null)
				{
					if (!_codeDeptCommuneNaissance.Equals(value))
					{
						_codeDeptCommuneNaissance = value;
						OnPropertyChanged("CodeDeptCommuneNaissance");
					}
				}
				else
				{
					_codeDeptCommuneNaissance = value;
					OnPropertyChanged("CodeDeptCommuneNaissance");
				}
			}
		}

		/// <summary>
		/// Code INSEE de la commune de naissance du titulaire du casier judiciaire
		/// </summary>
		[Libelle("Code Commune de naissance du titulaire de la demande")]
		[StringLengthValidator(1, 3, Ruleset = "V1")]
		[RegexValidator("\\d+", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères numériques", Ruleset = "V1")]
		public string CodeCommuneNaissance
		{
			// V1 expects 1 to 3 characters, all digits.
			get { return _codeCommuneNaissance; }
			set
			{
				if (_codeCommuneNaissance != null)
				{
					if (!_codeCommuneNaissance.Equals(value))
					{
						_codeCommuneNaissance = value;
						OnPropertyChanged("CodeCommuneNaissance");
					}
				}
				else
				{
					_codeCommuneNaissance = value;
					OnPropertyChanged("CodeCommuneNaissance");
				}
			}
		}

		/// <summary>
		/// Libelle du Pays de naissance du titulaire du casier judiciaire
		/// </summary>
		public string PaysNaissance
		{
			// Has no validation attributes, so this label is not checked under V1.
			get { return _paysNaissance; }
			set
			{
				if (_paysNaissance != null)
				{
					if (!_paysNaissance.Equals(value))
					{
						_paysNaissance = value;
					}
				}
				else
				{
					_paysNaissance = value;
				}
			}
		}

		/// <summary>
		/// Code INSEE du Pays de naissance du titulaire du casier judiciaire
		/// </summary>
		[Libelle("Code INSEE du pays de naissance du titulaire de la demande")]
		[StringLengthValidator(1, 3, Ruleset = "V1")]
		[RegexValidator("\\d+", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères numériques", Ruleset = "V1")]
		public string CodeISOPaysNaissance
		{
			// Whatever the name suggests, the V1 rules check this value as 1 to 3 digits.
			get { return _codeISOPaysNaissance; }
			set
			{
				if (_codeISOPaysNaissance != null)
				{
					if (!_codeISOPaysNaissance.Equals(value))
					{
						_codeISOPaysNaissance = value;
						OnPropertyChanged("CodeISOPaysNaissance");
					}
				}
				else
				{
					_codeISOPaysNaissance = value;
					OnPropertyChanged("CodeISOPaysNaissance");
				}
			}
		}

		/// <summary>
		/// Le sexe de la personne
		/// </summary>
		public typeCjnSexe Sexe
		{
			get { return _sexe; }
			set
			{
				// typeCjnSexe is a value type, so there is no null branch; an equal value leaves
				// the field untouched and raises no event.
				if (!_sexe.Equals(value))
				{
					_sexe = value;
					OnPropertyChanged("Sexe");
				}
			}
		}

		/// <summary>
		/// Le nom du pere de la personne concernée
		/// </summary>
		[StringLengthValidator(0, 30, Ruleset = "V1")]
		[RegExIgnoreEmptyStringValidator("[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\\s\\-'][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', les caractères accentués (de &#x00C0; à &#x00FF;) et les séparateurs non consécutifs : tiret, apostrophe et espace", Ruleset = "V1")]
		[Libelle("Nom du père du titulaire de la demande")]
		public string NomPere
		{
			// The minimum length is 0 and the validator type is RegExIgnoreEmptyStringValidator,
			// with the same separators and 30-character bound as the holder's Nom.
			get { return _nomPere; }
			set
			{
				if (_nomPere != null)
				{
					if (!_nomPere.Equals(value))
					{
						_nomPere = value;
						OnPropertyChanged("NomPere");
					}
				}
				else
				{
					_nomPere = value;
					OnPropertyChanged("NomPere");
				}
			}
		}

		/// <summary>
		/// Les prénoms du pere de la personne concernée
		/// </summary>
		[StringLengthValidator(0, 25, Ruleset = "V1")]
		[RegExIgnoreEmptyStringValidator("[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\\-',][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', les caractères accentués (de &#x00C0; à &#x00FF;) et les séparateurs non consécutifs : tiret, apostrophe et virgule", Ruleset = "V1")]
		[Libelle("Prénoms du père du titulaire de la demande")]
		public string PrenomsPere
		{
			// Same comma-based pattern as the holder's Prenoms, but capped at 25 characters
			// instead of 62.
			get { return _prenomsPere; }
			set
			{
				if (_prenomsPere != null)
				{
					if (!_prenomsPere.Equals(value))
					{
						_prenomsPere = value;
						OnPropertyChanged("PrenomsPere");
					}
				}
				else
				{
					_prenomsPere = value;
					OnPropertyChanged("PrenomsPere");
				}
			}
		}

		/// <summary>
		/// Le nom de la mère de la personne concernée
		/// </summary>
		[StringLengthValidator(0, 30, Ruleset = "V1")]
		[RegExIgnoreEmptyStringValidator("[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\\s\\-'][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', les caractères accentués (de &#x00C0; à &#x00FF;) et les séparateurs non consécutifs : tiret, apostrophe et espace", Ruleset = "V1")]
		[Libelle("Nom de la mère du titulaire de la demande")]
		public string NomMere
		{
			// Rules identical to NomPere: up to 30 characters, letter runs joined by space, hyphen
			// or apostrophe.
			get { return _nomMere; }
			set
			{
				if (_nomMere != null)
				{
					if (!_nomMere.Equals(value))
					{
						_nomMere = value;
						OnPropertyChanged("NomMere");
					}
				}
				else
				{
					_nomMere = value;
					OnPropertyChanged("NomMere");
				}
			}
		}

		/// <summary>
		/// Les prénoms de la mère de la personne concernée
		/// </summary>
		[StringLengthValidator(0, 25, Ruleset = "V1")]
		[RegExIgnoreEmptyStringValidator("[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\\-',][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', les caractères accentués (de &#x00C0; à &#x00FF;) et les séparateurs non consécutifs : tiret, apostrophe et virgule", Ruleset = "V1")]
		[Libelle("Prénoms de la mère du titulaire de la demande")]
		public string PrenomsMere
		{
			// Rules identical to PrenomsPere: up to 25 characters, letter runs joined by hyphen,
			// apostrophe or comma.
			get { return _prenomsMere; }
			set
			{
				if (_prenomsMere != null)
				{
					if (!_prenomsMere.Equals(value))
					{
						_prenomsMere = value;
						OnPropertyChanged("PrenomsMere");
					}
				}
				else
				{
					_prenomsMere = value;
					OnPropertyChanged("PrenomsMere");
				}
			}
		}

		/// <summary>
		/// Numéro CRPCEN de l'office
		/// </summary>
		[Libelle("CRPCEN de l'étude")]
		[StringLengthValidator(6, 6, Ruleset = "V1")]
		[RegexValidator("\\d+", MessageTemplate = "Valeur incorrecte - N° CRPCEN d'un office", Ruleset = "V1")]
		public string Crpcen
		{
			// V1 expects exactly 6 characters, all digits, so the empty default is reported until
			// the office number is set.
			get { return _crpcen; }
			set
			{
				if (_crpcen != null)
				{
					if (!_crpcen.Equals(value))
					{
						_crpcen = value;
						OnPropertyChanged("Crpcen");
					}
				}
				else
				{
					_crpcen = value;
					OnPropertyChanged("Crpcen");
				}
			}
		}

		/// <summary>
		/// Date de la demande
		/// </summary>
		public DateTime DateDemande
		{
			get { return _dateDemande; }
			set
			{
				// DateTime.Equals compares the full value, including the time of day, so a
				// different time on the same day still counts as a change and raises the event.
				if (!_dateDemande.Equals(value))
				{
					_dateDemande = value;
					OnPropertyChanged("DateDemande");
				}
			}
		}

		/// <summary>
		/// Identifiant Sacre du demandeur
		/// </summary>
		[Libelle("Identifiant Sacre du demandeur")]
		[StringLengthValidator(10, 10, Ruleset = "V1")]
		[RegexValidator("\\d+", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères numériques", Ruleset = "V1")]
		public string DemandeurIdSacre
		{
			// V1 expects exactly 10 characters, all digits; the empty default fails this check.
			get { return _demandeurIdSacre; }
			set
			{
				if (_demandeurIdSacre != null)
				{
					if (!_demandeurIdSacre.Equals(value))
					{
						_demandeurIdSacre = value;
						OnPropertyChanged("DemandeurIdSacre");
					}
				}
				else
				{
					_demandeurIdSacre = value;
					OnPropertyChanged("DemandeurIdSacre");
				}
			}
		}

		/// <summary>
		/// Nom du demandeur
		/// </summary>
		[Libelle("Nom du demandeur de la demande")]
		[StringLengthValidator(1, 255, Ruleset = "V1")]
		[RegexValidator("[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\\s\\-'][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', les caractères accentués (de &#x00C0; à &#x00FF;) et les séparateurs non consécutifs : tiret, apostrophe et espace", Ruleset = "V1")]
		public string DemandeurNom
		{
			// V1 allows 1 to 255 characters, made of letter runs joined by space, hyphen or
			// apostrophe.
			get { return _demandeurNom; }
			set
			{
				if (_demandeurNom != null)
				{
					if (!_demandeurNom.Equals(value))
					{
						_demandeurNom = value;
						OnPropertyChanged("DemandeurNom");
					}
				}
				else
				{
					_demandeurNom = value;
					OnPropertyChanged("DemandeurNom");
				}
			}
		}

		/// <summary>
		/// Prénom du demandeur
		/// </summary>
		[Libelle("Prénom du demandeur de la demande")]
		[StringLengthValidator(1, 255, Ruleset = "V1")]
		[RegexValidator("[a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+([\\s\\-'][a-zA-ZàáâãäåæçèéêëìíîïñòóôõöùúûüýÿœÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖÙÚÛÜÝŸŒ]+)*", MessageTemplate = "Valeur incorrecte - Caractères autorisés : Caractères 'a' à 'z', 'A' à 'Z', les caractères accentués (de &#x00C0; à &#x00FF;) et les séparateurs non consécutifs : tiret, apostrophe et espace", Ruleset = "V1")]
		public string DemandeurPrenom
		{
			// Unlike the holder's Prenoms, which uses a comma separator, the requester's first
			// name allows space, hyphen and apostrophe, and must be 1 to 255 characters long.
			get { return _demandeurPrenom; }
			set
			{
				if (_demandeurPrenom != null)
				{
					if (!_demandeurPrenom.Equals(value))
					{
						_demandeurPrenom = value;
						OnPropertyChanged("DemandeurPrenom");
					}
				}
				else
				{
					_demandeurPrenom = value;
					OnPropertyChanged("DemandeurPrenom");
				}
			}
		}

		/// <summary>
		/// constructeur protégé
		/// </summary>
		protected CjnDemande()
		{
		}

		/// <summary>
		/// Evénement déclenché lorsqu'une propriété est modifiée
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Méthode déclenchant la levée d'un évènement
		/// </summary>
		/// <param name="propertyName">nom de la propriété</param>
		public virtual void OnPropertyChanged(string propertyName)
		{
			// The delegate is copied to a local first, so if the last subscriber unsubscribes on
			// another thread between the null check and the call, the local copy is still non-null
			// and the call cannot throw a NullReferenceException.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				// Handlers run synchronously on the calling thread. Every setter stores the new
				// value before calling this, so a handler that reads the property sees the updated
				// value.
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region Methodes de duplication d'un objet

		/// <summary>
		/// clone de l'objet
		/// </summary>
		/// <returns>nouvelle instance (ne pas oublier de taper le return type avec celui de la classe courante)</returns>
		public virtual CjnDemande Clone()
		{
			//nouvelle instance
			CjnDemande newobj = (CjnDemande)this.MemberwiseClone();

			// MemberwiseClone makes a shallow copy of every field, and these fields are strings,
			// an enum and a DateTime. The delegate behind PropertyChanged is a field too, so the
			// clone starts with the same subscribers as the original, and a change on either
			// object notifies them.
			return newobj;
		}

		#endregion


		/// <summary>
		/// The attribute ties this method to ruleset "V1", the same ruleset used by every property
		/// validator above, so it takes part in a V1 validation run on this class.
		/// </summary>
		[SelfValidation(Ruleset = "V1")]
		public virtual void ValidateV1(ValidationResults results)
		{
			// Overrides in derived request types must call the base method for this shared step to
			// keep running.
			this.ValidateCommon(results);
		}

		/// <summary>
		/// Validation commune
		/// </summary>
		/// <param name="results"></param>
		private void ValidateCommon(ValidationResults results)
		{
		}

		private bool TestValidation()
		{
			return true;
		}
	}
}

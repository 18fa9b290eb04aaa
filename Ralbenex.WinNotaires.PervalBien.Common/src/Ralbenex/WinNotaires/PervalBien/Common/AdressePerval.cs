/*
 * Defines a postal address for Perval forms. Each field has a change-notifying property,
 * validation attributes for the "Perval4_1" ruleset, and a French display label. The copy
 * constructor and Clone both go through CopyFrom, which assigns the backing fields directly. A
 * self-validation method adds the cross-field checks that single-property attributes cannot
 * express: street or lieu-dit, department, commune and country.
 */
using System;
using ZalsaRen.Common.Extensions;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.PervalBien.Common
{
    /// <summary>
    /// Marks the class so the validation framework also runs the private method tagged
    /// SelfValidationAttribute, on top of the per-property attributes.
    /// </summary>
    [HasSelfValidationAttribute]
    public class AdressePerval : AdresseBase, ICloneable
    {
        /// <summary>
        /// Backing fields are protected so that CopyFrom and subclasses can set them without
        /// raising PropertyChanged.
        /// </summary>
        protected string _complement1;
        /// <summary>
        /// Complement 1 : Complément de remise (étage, ...)
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 200, MessageTemplate = "Jusqu'à 200 caractères", Ruleset = "Perval4_1")]
        [Libelle("Complément de remise (étage, ...)")]
        public string Complement1
        {
            get { return _complement1; }
            set
            {
                // The setter notifies only on a real change, so assigning the same string again
                // raises no event.
                if (_complement1 != value)
                {
                    _complement1 = value;
                    // The name comes from a lambda here, while later setters pass string literals;
                    // a rename must update those literals by hand.
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Complement1));
                }
            }
        }

        protected string _complement2;
        /// <summary>
        /// Complement 2 : complément de distribution (bâtiment, résidence,...)
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 200, MessageTemplate = "Jusqu'à 200 caractères", Ruleset = "Perval4_1")]
        [Libelle("complément de distribution (bâtiment, résidence,...)")]
        public string Complement2
        {
            get { return _complement2; }
            set
            {
                if (_complement2 != value)
                {
                    _complement2 = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Complement2));
                }
            }
        }

        protected string _numeroVoie;
        /// <summary>
        /// Both validators skip empty strings. Otherwise the regex allows 1 to 4 digits and the
        /// range check requires a value above zero. So "12" passes, "0000" passes the regex but
        /// fails the range, and "12345" fails the regex.
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{1,4}$", MessageTemplate = "Un à quatre chiffres", Ruleset = "Perval4_1")]
		[RangeValidatorNumericalStringIgnoreEmptyString(1, true, MessageTemplate = "Valeur numérique positive, différente de zéro", Ruleset = "Perval4_1")]
		[Libelle("Numéro dans la voie")]
        public string NumeroVoie
        {
            get { return _numeroVoie; }
            set
            {
                if (_numeroVoie != value)
                {
                    _numeroVoie = value;
                    NotifyPropertyChanged("NumeroVoie");
                }
            }
        }

        protected EnumComplementNumeroVoie _extensionNumero;
        [Libelle("Extension du numéro de voie (bis, ter, ..)")]
        public EnumComplementNumeroVoie ExtensionNumero
        {
            get { return _extensionNumero; }
            set
            {
                if (_extensionNumero != value)
                {
                    _extensionNumero = value;
                    NotifyPropertyChanged("ExtensionNumero");
                }
            }
        }

        protected EnumTypeVoie _typeVoie;
        [Libelle("Type de voie (Avenue, boulevard...)")]
        public EnumTypeVoie TypeVoie
        {
            get { return _typeVoie; }
            set
            {
                if (_typeVoie != value)
                {
                    _typeVoie = value;
                    NotifyPropertyChanged("TypeVoie");
                }
            }
        }
        
        protected string _voie;
        [StringLengthIgnoreEmptyStringValidator(1, 200, MessageTemplate = "Jusqu'à 200 caractères", Ruleset = "Perval4_1")]
        [Libelle("Nom de la voie")]
        public string Voie
        {
            get { return _voie; }
            set
            {
                if (_voie != value)
                {
                    _voie = value;
                    NotifyPropertyChanged("Voie");
                }
            }
        }

        protected string _lieu_dit;
        /// <summary>
        /// Lieu_dit (obligatoire si le type de voie ou la voie ne sont pas saisis)
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 200, MessageTemplate = "Jusqu'à 200 caractères", Ruleset = "Perval4_1")]
        [Libelle("Lieu dit ou service de distribution")]
        public string Lieu_dit {
            get {
                return _lieu_dit;
            }
            set {
                if (_lieu_dit != value)
                {
                    _lieu_dit = value;
                    NotifyPropertyChanged("Lieu_dit");
                }
            }
        }

        public AdressePerval() { }

        public AdressePerval(AdressePerval src) {
            // src must not be null, since CopyFrom reads its fields.
            CopyFrom(src);
        }

        public void CopyFrom(AdressePerval src) {
            // Copyfrom, with a lowercase f, is a separate member and not a recursive call; the
            // lines after it copy only the fields declared in this class.
            Copyfrom(src);
            // Strings are immutable and the enums are value types, so the copy shares no mutable
            // state with src.
            _complement1 = src._complement1;
            _complement2 = src._complement2;
            _numeroVoie = src._numeroVoie;
            _extensionNumero = src._extensionNumero;
            _typeVoie = src._typeVoie;
            _voie = src._voie;
            _lieu_dit = src._lieu_dit;
        }

        public object Clone()
        {
            // Returns a new instance built by the copy constructor, typed as object as ICloneable
            // requires.
            return new AdressePerval(this);
        }

        #region Validation

        /// <summary>
        /// Runs only when the "Perval4_1" ruleset is validated; each check appends to the same
        /// results object.
        /// </summary>
        [SelfValidationAttribute(Ruleset = "Perval4_1")]
		private void Validate4_1(ValidationResults results)
		{
			VoieOuLieutDitObligatoire(results);
			this.ValidateCodeDepartement(results);
			this.ValidateCodeCommune(results);
			ValidatePays(results);
		}

        private void VoieOuLieutDitObligatoire(ValidationResults results)
        {
            // EnumTypeVoie._ counts as "no street type". Example: Lieu_dit empty, TypeVoie set,
            // Voie empty gives errors on both TypeVoie and Voie.
            if (string.IsNullOrEmpty(Lieu_dit) && (TypeVoie == EnumTypeVoie._ || string.IsNullOrEmpty(Voie)))
            {
                string msg = "Si le lieu-dit n'est pas renseigné, le type de voie ainsi que la voie doivent l'être.";
                results.AddResult(new ValidationResult(msg, this, "TypeVoie", null, default(ValidationCategory), null));
                results.AddResult(new ValidationResult(msg, this, "Voie", null, default(ValidationCategory), null));
            }
            // Fires only when all three are empty, and then the first check has already fired. A
            // fully empty address therefore yields three results: TypeVoie, Voie and Lieu_dit.
            if (TypeVoie == EnumTypeVoie._ && string.IsNullOrEmpty(Voie) && string.IsNullOrEmpty(Lieu_dit))
            {
                string msg = "Si le type de voie et le nom de la voie ne sont pas renseignés, le lieu-dit doit l'être.";
                results.AddResult(new ValidationResult(msg, this, "Lieu_dit", null, default(ValidationCategory), null));
            }
        }


        private void ValidatePays(ValidationResults results)
		{
			// A null or empty code also differs from "99100", so it produces two results on
			// CodePays.
			if (string.IsNullOrEmpty(this.CodePays))
			{
				results.AddResult(new ValidationResult("Doit être renseigné", this, "CodePays", null, default(ValidationCategory), null));
			}

			// Only the exact string "99100" is accepted as the country code.
			if (this.CodePays != "99100")
			{
				results.AddResult(new ValidationResult("Le pays doit être FRANCE", this, "CodePays", null, default(ValidationCategory), null));
			}
		}

        #endregion
    }
}

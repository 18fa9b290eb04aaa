/*
 * Holds a postal address for a property as ten string or enum fields that XmlSerializer reads and
 * writes under the element names in the XmlElement attributes, with the root and type both named
 * AdresseType. Each setter stores the value and calls the base class's NotifyPropertyChanged only
 * when the new value differs from the current one. Field rules are declared as validator
 * attributes tagged with the _2010 ruleset. The two SelfValidation methods add checks that
 * attributes cannot express: a numeric range on Numero under _2010, and an empty-address check
 * under _2010Warning. Both methods only append to the ValidationResults they receive and change no
 * state.
 */
using System;
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.Common;
using System.ComponentModel;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Extensions;


namespace Ralbenex.WinNotaires.AvantContrat.Business
{
#pragma warning disable 1591 // ne genere pas : Entites deja documentee
    /// <summary>
    /// L’élément adresse, défini les coordonnées d’un bien sous la forme d’une adresse complète. Toutes les propriétés de l’adresse doivent être renseignées
    /// </summary>
    [Serializable, XmlRoot(ElementName = "AdresseType", IsNullable = false), XmlType(TypeName = "AdresseType"), HasSelfValidation]
    public class Adresse : DirtyNotifyPropertyChangeBase
    {
        /// <summary>
        /// Protected backing fields: a derived class that writes them directly skips the change
        /// check and the NotifyPropertyChanged call that the public setters perform.
        /// </summary>
        protected string _numero;
        protected string _extensionNumero;
        protected EnumTypeVoie _typeVoie;
        protected string _voie;
        protected string _lieu_dit;
        protected string _codePostal;
        protected string _codeInsee;
        protected string _localite;
        protected string _complementAdresse1;
        protected string _complementAdresse2;

        ///<summary>Numéro de voie, optionnel.</summary>
        [XmlElement("numero")]
        [Libelle("Numéro dans la voie")]
        [Category(CategoryNames.Informations_generales)]
        [RangeValidatorNumericalStringIgnoreEmptyString(0, false, Ruleset = RulesetNames._2010, MessageTemplate = "Valeur numérique positive, différente de zéro")]
        public string Numero
        {
            get
            {
                return _numero;
            }
            set
            {
                // The != test is ordinal string equality, so assigning the same text again raises
                // no notification. Null and the empty string count as different values, so
                // switching between them does notify. Every other setter in this class follows the
                // same pattern.
                if (_numero != value)
                {
                    _numero = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Numero));
                }
            }
        }

        ///<summary>Numéro de voie en entier, 0 si non numérique.</summary>
        [XmlIgnore]
        public int NumeroInt
        {
            // Not serialized; it derives an int from Numero on every read, and ValidateNumero
            // relies on it.
            get
            {
                int result;
                // The TryParse return value is discarded, so a null, non-numeric or
                // out-of-int-range Numero leaves result at 0: "12" gives 12, "12b" gives 0 and
                // "99999999999" gives 0. The default integer style accepts surrounding spaces and
                // a leading sign, so " -3 " gives -3.
                int.TryParse(Numero, out result);
                return result;
            }
        }

        ///<summary>Extension du numéro de voie, optionnel, le valeurs sont Bis,Ter,Quater</summary>
        [XmlElement("extensionNumero")]
        [Libelle("Extension du numéro de voie (bis, ter, ..)")]
        [Category(CategoryNames.Informations_generales)]
        public string ExtensionNumero
        {
            get
            {
                return _extensionNumero;
            }
            set
            {
                if (_extensionNumero != value)
                {
                    _extensionNumero = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.ExtensionNumero));
                }
            }
        }

        ///<summary>Type de voie : El_EnumTypeVoie</summary>
        [XmlElement("typeVoie")]
        [Libelle("Type de voie (Avenue, boulevard...)")]
        [Category(CategoryNames.Informations_generales)]
        public EnumTypeVoie TypeVoie
        {
            get
            {
                return _typeVoie;
            }
            set
            {
                // Plain enum comparison; the `_` member is the value that ValidateAdresse treats
                // as no street type chosen.
                if (_typeVoie != value)
                {
                    _typeVoie = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.TypeVoie));
                }
            }
        }

        ///<summary>Libellé de la voie : 200c max</summary>
        [XmlElement("voie")]
        [Libelle("Nom de la voie")]
        [Category(CategoryNames.Informations_generales)]
        [StringLengthIgnoreEmptyStringValidator(1, 200, Ruleset = RulesetNames._2010, MessageTemplate = "Jusqu'à 200 caractères")]
        public string Voie
        {
            get
            {
                return _voie;
            }
            set
            {
                if (_voie != value)
                {
                    _voie = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Voie));
                }
            }
        }

        ///<summary>Libellé du Lieu-dit : 200c max</summary>
        [XmlElement("lieu-dit")]
        [Libelle("Lieu dit ou service de distribution")]
        [Category(CategoryNames.Informations_generales)]
        [StringLengthIgnoreEmptyStringValidator(1, 200, Ruleset = RulesetNames._2010, MessageTemplate = "Jusqu'à 200 caractères")]
        public string Lieu_dit
        {
            get
            {
                return _lieu_dit;
            }
            set
            {
                if (_lieu_dit != value)
                {
                    _lieu_dit = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Lieu_dit));
                }
            }
        }

        /// <summary>Code Postal : 5 numériques</summary>
        [XmlElement("codePostal")]
        [Libelle("Code Postal")]
        [Category(CategoryNames.Informations_generales)]
        [RegexValidator(@"^[0-9]{5}$", Ruleset = RulesetNames._2010, MessageTemplate = "Cinq chiffres")]
        public string CodePostal
        {
            get
            {
                return _codePostal;
            }
            set
            {
                // The regex validator on this property requires exactly five ASCII digits under
                // _2010, so "7500" and "75 001" both fail; CodeInsee carries the same rule.
                if (_codePostal != value)
                {
                    _codePostal = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.CodePostal));
                }
            }
        }

        /// <summary> Code insee de la commune de l’adresse : 5 numériques</summary>
        [XmlElement("codeInsee")]
        [Libelle("Code Insee de la commune du bien")]
        [Category(CategoryNames.Informations_generales)]
        [RegexValidator(@"^[0-9]{5}$", Ruleset = RulesetNames._2010, MessageTemplate = "Cinq chiffres")]
        public string CodeInsee
        {
            get
            {
                return _codeInsee;
            }
            set
            {
                if (_codeInsee != value)
                {
                    _codeInsee = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.CodeInsee));
                }
            }
        }

        /// <summary>  libellé localite (inseee ou postal)</summary>
        [XmlElement("localite")]
        [Libelle("Libellé inseee ou postal de la commune (Cedex inclus)")]
        [Category(CategoryNames.Informations_generales)]
        [StringLengthValidator(1, 200, Ruleset = RulesetNames._2010, MessageTemplate = "Entre 1 et 200 caractères")]
        public string Localite
        {
            get
            {
                return _localite;
            }
            set
            {
                // Localite is declared with StringLengthValidator rather than the
                // IgnoreEmptyString variant used on Voie, Lieu_dit and the two complements, so
                // under _2010 its 1 to 200 length bound has no exemption for an empty value.
                if (_localite != value)
                {
                    _localite = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Localite));
                }
            }
        }

        /// <summary>Libellé du complément de l’adresse</summary>
        [XmlElement("complementAdresse1")]
        [Libelle("Complément de remise (étage, ...)")]
        [Category(CategoryNames.Informations_generales)]
        [StringLengthIgnoreEmptyStringValidator(1, 200, Ruleset = RulesetNames._2010, MessageTemplate = "Jusqu'à 200 caractères")]
        public string ComplementAdresse1
        {
            get
            {
                return _complementAdresse1;
            }
            set
            {
                if (_complementAdresse1 != value)
                {
                    _complementAdresse1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.ComplementAdresse1));
                }
            }
        }

        /// <summary>Libellé du complément de distribution</summary>
        [XmlElement("complementAdresse2")]
        [Libelle("complément de distribution (bâtiment, résidence,...)")]
        [Category(CategoryNames.Informations_generales)]
        [StringLengthIgnoreEmptyStringValidator(1, 200, Ruleset = RulesetNames._2010, MessageTemplate = "Jusqu'à 200 caractères")]
        public string ComplementAdresse2
        {
            get
            {
                return _complementAdresse2;
            }
            set
            {
                if (_complementAdresse2 != value)
                {
                    _complementAdresse2 = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.ComplementAdresse2));
                }
            }
        }

        #region Validations

        /// <summary>
        /// Self-validation entry for the _2010 ruleset; it runs alongside the attribute validators
        /// of the same ruleset and delegates to ValidateNumero.
        /// </summary>
        [SelfValidation(Ruleset = RulesetNames._2010)]
        void Validate2010(ValidationResults results)
        {
            ValidateNumero(results);
        }

        /// <summary>
        /// Adds one error on Numero when Numero is non-empty and NumeroInt falls outside 1 to 9999.
        /// Because NumeroInt is 0 for text that does not parse, "abc" and " " fail here just as "0"
        /// and "10000" do, while "9999" and " 12 " pass.
        /// </summary>
        void ValidateNumero(ValidationResults results)
        {
            // A null or empty Numero is allowed because the street number is optional, so the
            // range check runs only on text that was actually supplied.
            if (!string.IsNullOrEmpty(Numero))
                if (NumeroInt <= 0 || NumeroInt > 9999)
                    results.AddResult(new ValidationResult("Entre 1 et 9999.",
                        this, this.GetPropertyName(o => o.Numero), null, null));
        }

        /// <summary>
        /// Self-validation entry for the _2010Warning ruleset, so its results belong to that
        /// ruleset rather than to the _2010 errors.
        /// </summary>
        [SelfValidation(Ruleset = RulesetNames._2010Warning)]
        void Validate2010Warning(ValidationResults results)
        {
            ValidateAdresse(results);
        }

        /// <summary>
        /// Reports that no address was entered when the three free-text lines are all empty and the
        /// street is incomplete, meaning Voie is empty or TypeVoie is still `_`. A street counts
        /// only when both its name and its type are set: Voie "des Lilas" with TypeVoie `_` and
        /// nothing else filled still triggers the warning.
        /// </summary>
        void ValidateAdresse(ValidationResults results)
        {
            if (string.IsNullOrEmpty(ComplementAdresse1) &&
                string.IsNullOrEmpty(ComplementAdresse2) &&
                string.IsNullOrEmpty(Lieu_dit) &&
                (string.IsNullOrEmpty(Voie) || TypeVoie == EnumTypeVoie._))
            {
                // The same message is attached to every field that could satisfy the rule, so each
                // one carries the problem; these three fields are always empty whenever this
                // branch runs.
                results.AddResult(new ValidationResult("Aucune adresse n'a été saisie pour le BIEN", this, this.GetPropertyName(o => o.ComplementAdresse1), null, null));
                results.AddResult(new ValidationResult("Aucune adresse n'a été saisie pour le BIEN", this, this.GetPropertyName(o => o.ComplementAdresse2), null, null));
                results.AddResult(new ValidationResult("Aucune adresse n'a été saisie pour le BIEN", this, this.GetPropertyName(o => o.Lieu_dit), null, null));


                // Voie and TypeVoie get a result only when they are missing themselves. With Voie
                // "des Lilas" and TypeVoie `_`, the branch yields four results (the three lines
                // above plus TypeVoie); with both missing, it yields five.
                if (string.IsNullOrEmpty(Voie))
                {
                    results.AddResult(new ValidationResult("Aucune adresse n'a été saisie pour le BIEN", this, this.GetPropertyName(o => o.Voie), null, null));
                }
                if (TypeVoie == EnumTypeVoie._)
                {
                    results.AddResult(new ValidationResult("Aucune adresse n'a été saisie pour le BIEN", this, this.GetPropertyName(o => o.TypeVoie), null, null));
                }
            }
        }
        #endregion
    }
}

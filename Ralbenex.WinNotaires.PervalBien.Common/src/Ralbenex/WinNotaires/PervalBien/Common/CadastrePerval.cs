/*
 * Holds a cadastral parcel reference (volume, quarter, prefix, section, number and section area)
 * on top of the address data inherited from AdresseBase, for use under the Perval4_1 and
 * AvantContrat2010 validation rulesets. Each setter raises a change notification only when the
 * value actually changes, and the overridden NotifyPropertyChanged chains a second notification
 * for the computed Libelle so bound displays refresh it. Attribute validators check format and
 * length, while a self-validation method adds the cross-checks for Perval4_1. CopyFrom, the copy
 * constructor and Clone share one copying path.
 */
using System;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.PervalBien.Common
{
    /// <summary>
    /// HasSelfValidation lets the SelfValidation-marked method below run alongside the attribute
    /// validators.
    /// </summary>
    [HasSelfValidation]
    public class CadastrePerval : AdresseBase
    {
        #region Fields
        /// <summary>
        /// Protected backing fields; CopyFrom writes them directly, so copying raises no change
        /// notifications.
        /// </summary>
        protected string _numeroVolume;
        protected string _quartier;
        protected string _prefixe;
        protected string _section;
        protected string _numero;
        protected int? _surfaceSection;
        #endregion

        /// <summary>
        /// Kept explicitly because declaring the copy constructor removes the implicit
        /// parameterless one, which XmlSerializer requires.
        /// </summary>
        public CadastrePerval()
        {
        }

        #region Properties

        [RegExIgnoreEmptyStringValidator(@"^[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "La chaine n'a pas été saisie correctement. "
                + "Chaine de caractères Téléactes sans espaces, caractères autorisés: "
                + @"caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Perval4_1")]
        [StringLengthIgnoreEmptyStringValidator(1, 7,Ruleset = "Perval4_1")]
        [Libelle("Numéro de volume")]
        public string NumeroVolume
        {
            get { return _numeroVolume; }
            set
            {
                // Comparing before assigning avoids raising PropertyChanged, and the chained
                // Libelle notification, when the same value is set again.
                if (_numeroVolume != value)
                {
                    _numeroVolume = value;
                    NotifyPropertyChanged("NumeroVolume");
                }
            }
        }

        [StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset = "Perval4_1")]
        [Libelle("Quartier")]
        public string Quartier
        {
            get { return _quartier; }
            set
            {
                if (_quartier != value)
                {
                    _quartier = value;
                    NotifyPropertyChanged("Quartier");
                }
            }
        }

        /// <summary>
        /// Only an empty value or exactly three digits, such as "012", passes under Perval4_1.
        /// </summary>
        [RegExIgnoreEmptyStringValidator(@"^[0-9]{3}$", MessageTemplate = "Trois chiffres", Ruleset = "Perval4_1")]
        [Libelle("Préfixe de section, dans le cas d'une fusion de communes ou quartiers cadastraux")]
        public string Prefixe
        {
            get { return _prefixe; }
            set
            {
                if (_prefixe != value)
                {
                    _prefixe = value;
                    NotifyPropertyChanged("Prefixe");
                }
            }
        }

        [RegExIgnoreEmptyStringValidator(@"^[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "La chaine n'a pas été saisie correctement. "
                + "Chaine de caractères Téléactes sans espaces, caractères autorisés: "
                + @"caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Perval4_1")]
        [StringLengthValidator(1, 2, Ruleset = "Perval4_1", MessageTemplate = "Un à deux caractères.")]
        [RegExIgnoreEmptyStringValidator(@"^[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "La chaine n'a pas été saisie correctement. "
                + "Chaine de caractères Téléactes sans espaces, caractères autorisés: "
                + @"caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "AvantContrat2010")]
        [StringLengthValidator(1, 2, Ruleset = "AvantContrat2010", MessageTemplate = "Un à deux caractères.")]
        [Libelle("Section cadastrale")]
        public string Section
        {
            get { return _section; }
            set
            {
                if (_section != value)
                {
                    _section = value;
                    NotifyPropertyChanged("Section");
                }
            }
        }

        /// <summary>
        /// Section and Numero carry length rules under both the Perval4_1 and AvantContrat2010
        /// rulesets, while the other properties are constrained only under Perval4_1.
        /// </summary>
        [StringLengthValidator(1, 4, Ruleset = "Perval4_1", MessageTemplate = "Entre 1 et 4 caractères numériques.")]
        [StringLengthValidator(1, 4, Ruleset = "AvantContrat2010", MessageTemplate = "Entre 1 et 4 caractères numériques.")]
        [Libelle("Numéro")]
        public string Numero
        {
            get { return _numero; }
            set
            {
                if (_numero != value)
                {
                    _numero = value;
                    NotifyPropertyChanged("Numero");
                }
            }
        }

        [Libelle("Surface de la section en m²")]
        public int? SurfaceSection
        {
            get { return _surfaceSection; }
            set
            {
                if (_surfaceSection != value)
                {
                    _surfaceSection = value;
                    NotifyPropertyChanged("SurfaceSection");
                }
            }
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeSurfaceSection by naming convention, so a null area
        /// is left out of the XML instead of being written as an empty element.
        /// </summary>
        public bool ShouldSerializeSurfaceSection()
        {
            return SurfaceSection.HasValue;
        }

        /// <summary>
        /// Gives consumers that need a plain int a value in which a missing area reads as 0.
        /// </summary>
        public int SurfaceSectionInteger
        {
            get { return SurfaceSection.HasValue ? SurfaceSection.Value : 0; }
        }
        
        /// <summary>
        /// Builds a display label from whichever parts are filled in; for example Prefixe "012",
        /// Section "AB", Numero "45", Localite "Ville", CodeDepartement "75" and Quartier "Q" give
        /// "Réf. 012-AB-45 - Ville (75) Q". Numero and the " - " separator are always appended, and
        /// concatenating a null Numero adds nothing, so it yields "Réf. AB- - " when only Section
        /// "AB" is set.
        /// </summary>
        public string Libelle
        {
            get
            {
                string retour = "Réf. ";
                if (!String.IsNullOrEmpty(Prefixe))
                {
                    retour += Prefixe;
                    retour += "-";
                }
                if (!String.IsNullOrEmpty(Section))
                {
                    retour += Section;
                    retour += "-";
                }
                retour += Numero;
                retour += " - ";
                if (!String.IsNullOrEmpty(Localite))
                {
                    retour += Localite;
                    retour += " ";
                }
                if (!String.IsNullOrEmpty(CodeDepartement))
                {
                    retour += "(";
                    retour += CodeDepartement;
                    retour += ")";
                }

                if (!String.IsNullOrEmpty(Quartier))
                {
                    retour += " ";
                    retour += Quartier;
                }
                return retour;
            }
        }
        #endregion

        #region Constructor
        public CadastrePerval(CadastrePerval src)
        {
            // src must not be null, since its fields are read directly.
            this.CopyFrom(src);
        }
        #endregion

        #region Methodes
        public void CopyFrom(CadastrePerval src)
        {
            // Runs first so the inherited address part is handled before this class's own fields
            // are copied.
            this.Copyfrom(src);
            _numeroVolume = src._numeroVolume;
            _quartier = src._quartier;
            _prefixe = src._prefixe;
            _section = src._section;
            _numero = src._numero;
            _surfaceSection = src._surfaceSection;
        }

        public object Clone()
        {
            // Returns a new instance built through the copy constructor, so it follows the same
            // copying rules as CopyFrom.
            return new CadastrePerval(this);
        }
        #endregion

        /// <summary>
        /// Appelée lorsqu'une propriété a changé de valeur
        /// </summary>
        /// <param name="propertyName">nom de la propriété modifiée</param>
        protected override void NotifyPropertyChanged(string propertyName)
        {
            base.NotifyPropertyChanged(propertyName);
            // Every property change also announces Libelle because the label is derived from those
            // properties; the guard stops the nested call for Libelle from recursing forever.
            if (propertyName != this.GetPropertyName(o => o.Libelle))
            {
                NotifyPropertyChanged(this.GetPropertyName(o => o.Libelle));
            }
        }

        #region APrivate

        /// <summary>
        /// Executed only when the object is validated with the Perval4_1 ruleset, adding the
        /// department, commune and area checks to the attribute rules.
        /// </summary>
        [SelfValidation(Ruleset = "Perval4_1")]
        private void Validate4_1(ValidationResults results)
        {
            ValidateCodeDepartement(results);
            ValidateCodeCommune(results);

            ValidateSurfaceSection(results);
        }

        private void ValidateSurfaceSection(ValidationResults results)
        {
            // Lifted comparisons with a null SurfaceSection are false, so a missing area produces
            // no error; for example 0 or a negative value gets the non-zero message, and 10000000
            // gets the range message.
            if (SurfaceSection < 1)
            {
                results.AddResult(new ValidationResult("Doit être différent de zéro", this, "SurfaceSection", null, ValidationCategory.Unspecified, null));
            }
            else if (SurfaceSection > 9999999)
            {
                results.AddResult(new ValidationResult("Valeur comprise entre 1 et 9999999.", this, "SurfaceSection", null, ValidationCategory.Unspecified, null));
            }
        }

        private void LocaliteObligatoire(ValidationResults results)
        {
            if (String.IsNullOrEmpty(Localite) || Localite.Length > 200)
            {
                results.AddResult(new ValidationResult("Entre 1 et 200 caractères.", this, "Localite", null, ValidationCategory.Unspecified, null));
            }
        }
        #endregion
    }
}

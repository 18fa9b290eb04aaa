/*
 * Holds a property type and a share, kept as numerator and denominator strings, with integer views
 * of the share used by the cross-field check. Choosing the _100PctPleinePropriete type sets both
 * share strings to "1". Under the AvantContrat2010 ruleset, attributes check the type and each
 * share string, and the self-validation flags the AutresQuotitesEnPleinePropriete type when its
 * share divides to exactly 1 by integer division.
 */
using System;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.PervalBien.Common.Interfaces;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using System.ComponentModel;
using System.Linq.Expressions;
namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    [Serializable, XmlRoot("propriete")]
    [HasSelfValidationAttribute]
    public class Propriete : DirtyNotifyPropertyChangeBase, IPropriete
    {
        protected EnumTypePropriete4_1 _type;
        protected string _denominateur;
        protected string _numerateur;

        /// <summary>
        /// This is a negated domain check, so validation fails while the type is still the
        /// EnumTypePropriete4_1._ member.
        /// </summary>
        [XmlElement("type"),
        Libelle("Type de propriété"),
        DomainValidator(EnumTypePropriete4_1._, Negated = true, Ruleset = "AvantContrat2010", MessageTemplate = "Doit être renseigné")]
        public EnumTypePropriete4_1 TypePropriete4_1
        {
            get { return _type; }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    // Only this type rewrites the share. It does so through the public setters, so
                    // each share string raises its own notification before the type's
                    // notification. Other types leave the share as it was, even when it is 1/1.
                    if (_type == EnumTypePropriete4_1._100PctPleinePropriete)
                    {
                        DenominateurTypePropriete = "1";
                        NumerateurTypePropriete = "1";
                    }
                    NotifyPropertyChanged(this.GetPropertyName(o => o.TypePropriete4_1));
                }
            }
        }

        [XmlElement("denominateur"),
        Libelle("Dénominateur du type de propriété"),
        Category("Informations générales"),
        RangeValidatorNumericalStringAttribute(0, false, Ruleset = "AvantContrat2010", MessageTemplate = "Valeur numérique positive, différente de zéro")]
        public string DenominateurTypePropriete
        {
            get
            {
                return _denominateur;
            }
            set
            {
                if (_denominateur != value)
                {
                    _denominateur = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.DenominateurTypePropriete));
                }
            }
        }

        [XmlIgnore]
        public int DenominateurInt
        {
            // TryParse leaves 0 for null, empty, non-numeric or out-of-range text, so "abc" and
            // "0" both read as 0. The validation below treats 0 as having no usable denominator.
            get
            {
                Int32 valeurInt;
                Int32.TryParse(_denominateur, out valeurInt); 
                return valeurInt;
            }
        }

        [XmlElement("numerateur"),
        Libelle("Numérateur du type de propriété"),
        Category("Informations générales"),
        RangeValidatorNumericalStringAttribute(0, false, Ruleset = "AvantContrat2010", MessageTemplate = "Valeur numérique positive, différente de zéro")]
        public string NumerateurTypePropriete
        {
            get
            {
                return _numerateur;
            }
            set
            {
                if (_numerateur != value)
                {
                    _numerateur = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.NumerateurTypePropriete));
                }
            }
        }

        [XmlIgnore]
        public int NumerateurInt
        {
            get
            {
                // This parses the same way as DenominateurInt, so any unparsable numerator reads
                // as 0.
                Int32 valeurInt;
                Int32.TryParse(_numerateur, out valeurInt);
                return valeurInt;
            }
        }

        #region Validation AvantContrat

        [SelfValidation(Ruleset = "AvantContrat2010")]
        void Validate2010(ValidationResults results)
        {
            // This is the only cross-field check. The range checks on each share string run from
            // the attributes.
            ValidateDenominateurEtNumerateur(results);
        }

        [SelfValidation(Ruleset = "AvantContrat2010Warning")]
        void Validate2010Warning(ValidationResults results)
        {
        }

        private void ValidateDenominateurEtNumerateur(ValidationResults results)
        {
            // Only the AutresQuotitesEnPleinePropriete type is checked. For
            // _100PctPleinePropriete, the type setter has already forced the share to 1/1.
            if (TypePropriete4_1 == EnumTypePropriete4_1.AutresQuotitesEnPleinePropriete)
            {
                // The zero test guards the division. Integer division gives 1 for any numerator
                // from the denominator up to just under twice it: 2/2 and 3/2 both give 1, while
                // 1/2 gives 0 and 4/2 gives 2, so those two pass.
                if (DenominateurInt != 0 && NumerateurInt/DenominateurInt == 1)
                {
                    // The same message is attached to the type and to both share fields, so each
                    // field shows the error.
                    results.AddResult(new ValidationResult("Incohérence entre Propriété et quotité",
                                                           this,
                                                           this.GetPropertyName(o => o.TypePropriete4_1),
                                                           null,
                                                           null));
                    results.AddResult(new ValidationResult("Incohérence entre Propriété et quotité",
                                                           this,
                                                           this.GetPropertyName(o => o.DenominateurTypePropriete),
                                                           null,
                                                           null));
                    results.AddResult(new ValidationResult("Incohérence entre Propriété et quotité",
                                                           this,
                                                           this.GetPropertyName(o => o.NumerateurTypePropriete),
                                                           null,
                                                           null));
                }
            }
        }

        #endregion  //  Fin Validation AvantContrat
    }
}

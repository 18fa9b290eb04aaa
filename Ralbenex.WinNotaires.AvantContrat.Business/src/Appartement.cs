/*
 * Describes an apartment: its type, floor, lift, balcony, terrace and cellar count, plus a nested
 * Logement object, serialized by XmlSerializer with root AppartementType. Setters notify only on a
 * real change, and the Logement getter creates an instance on first read. IsDirty and MarkClean
 * extend the base behaviour to cover Logement, and ObjectValidator attributes validate it under
 * both rulesets. The floor is stored once as a decimal but exposed twice: as Etage for XML, and as
 * EtageForUIAndSerializationOnly, a US-culture string that XmlSerializer ignores and that carries
 * the regex rule. Warning checks flag a floor below -1 and a studio whose Logement does not have
 * exactly one room.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.Common.Extensions;
using System.ComponentModel;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    /// <summary>
    /// L’élément Appartement, permet d’indiquer les caractéristiques d’un appartement au sein d’un immeuble
    /// </summary>
    [Serializable, XmlRoot(ElementName = "AppartementType", IsNullable = false), HasSelfValidation]
    public class Appartement : BienAvantContratBase
    {
        protected Logement _logement;
        protected EnumTypeAppartement _typeAppartement;
        /// <summary>
        /// The three yes/no fields start at `_`, which the Negated DomainValidator on each property
        /// rejects under _2010, so a new apartment fails validation until each one is answered
        /// explicitly.
        /// </summary>
        protected EnumOni _ascenceur = EnumOni._;
        protected EnumOni _balcon = EnumOni._;
        protected EnumOni _terrasse = EnumOni._;
        protected int _nombreCaves;
        /// <summary>
        /// Caractéristiques du logement : L’élément logement, définit les caractéristiques d’un appartement au sein d’un immeuble
        /// </summary>

        [XmlElement("logement")]
        [Libelle("Caractéristiques du logement")]
        [Category(CategoryNames.Informations_generales)]
        [ObjectValidator("AvantContrat2010", Ruleset = RulesetNames._2010)]
        [ObjectValidator("AvantContrat2010Warning", Ruleset = RulesetNames._2010Warning)]
        public Logement Logement
        {
            get
            {
                // Lazy creation means that reading Logement, including from IsDirty, MarkClean and
                // ValidateNombrePiecesWarning, never yields null. Assigning null through the
                // setter is accepted, and the next read replaces it with a new Logement without
                // raising a notification.
                if (_logement == null)
                    _logement = new Logement();

                return _logement;
            }
            set
            {
                if (_logement != value)
                {
                    _logement = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Logement));
                }
            }
        }

        ///<summary>Type d’appartement</summary>
        [XmlElement("type")]
        [Libelle("Type d’appartement")]
        [Category(CategoryNames.Informations_generales)]
        [DomainValidator(EnumTypeAppartement._, Ruleset = RulesetNames._2010, MessageTemplate = "Doit être renseigné", Negated = true)]
        public EnumTypeAppartement TypeAppartement
        {
            get
            {
                return _typeAppartement;
            }
            set
            {
                if (_typeAppartement != value)
                {
                    _typeAppartement = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.TypeAppartement));
                }
            }
        }

        /// <summary>
        /// Read-only display text for TypeAppartement, looked up from the enum's Libelle attribute;
        /// XmlIgnore keeps it out of the XML.
        /// </summary>
        [XmlIgnore]
        public string CommentaireTypeAppartement
        {
            get { return LibelleAttribute.GetLibelleOfEnum(this.TypeAppartement); }
        }

        /// <summary>
        /// No XmlElement or XmlIgnore attribute is applied to this property, so XmlSerializer
        /// writes it under its own name, IsEtageInconnu.
        /// </summary>
        private bool _isEtageInconnu = false;

        /// <summary>
        /// Etage inconnu
        /// </summary>
        public bool IsEtageInconnu
        {
            get
            {
                return this._isEtageInconnu;
            }
            set
            {
                if (this._isEtageInconnu != value)
                {
                    this._isEtageInconnu = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(o => o.IsEtageInconnu));
                }
            }
        }

        ///<summary>Etage de l’appartement</summary>
        protected decimal _etage;

        ///<summary>Etage de l’appartement</summary>
        [XmlElement("etage")]
        [Libelle("Etage de l’appartement")]
        [Category(CategoryNames.Informations_generales)]
        public decimal Etage
        {
            get
            {
                return _etage;
            }
            set
            {
                // Notifies only under the name Etage; EtageForUIAndSerializationOnly reads the
                // same field, but no notification is raised for it here, and its own setter
                // likewise notifies only its own name.
                if (_etage != value)
                {
                    _etage = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Etage));
                }
            }
        }

        ///<summary>Etage de l’appartement</summary>
        [XmlIgnore]
        [Libelle("Etage de l’appartement")]
        [RegexValidator(@"^-?[0-9]{1,3}\.[0-9]{0,1}$", Ruleset = RulesetNames._2010, MessageTemplate = "numérique positif ou négatif avec au plus 3 entiers, et de 0 à une décimale.")]
        public string EtageForUIAndSerializationOnly
        {
            get
            {
                // Formats the stored decimal with Constantes.Format.MONETAIRE_3_1 under US
                // culture, whose decimal separator is a dot. The regex on this property checks
                // this formatted text and requires one to three integer digits, a dot and at most
                // one decimal, for example "-1.5" or "12.".
                return _etage.ToString(Constantes.Format.MONETAIRE_3_1, Constantes.US_CULTURE);
            }
            set
            {
                decimal tmpdecimal;
                // Tries US culture first and then the current culture. "2.5" parses as 2.5 on the
                // first call. "2,5" fails the first call, because NumberStyles.Float allows no
                // group separator, and falls through to the second: under a comma-decimal culture
                // it gives 2.5, and under a comma-grouping culture it gives 25. If both calls
                // fail, the input is ignored silently and the floor is unchanged.
                if (decimal.TryParse(value, NumberStyles.Float, Constantes.US_CULTURE, out tmpdecimal) || decimal.TryParse(value, out tmpdecimal))
                {
                    // Compares the parsed decimal rather than the text, so "2.5" followed by
                    // "2.50" is the same value and the second assignment raises no notification.
                    if (_etage != tmpdecimal)
                    {
                        _etage = tmpdecimal;
                        NotifyPropertyChanged(this.GetPropertyName(a => a.EtageForUIAndSerializationOnly));
                    }
                }
            }
        }

        ///<summary>Présence d’un ascenseur dans l'immeuble</summary>
        [XmlElement("ascenceur")]
        [Libelle("Présence d’un ascenseur dans l'immeuble")]
        [Category(CategoryNames.Informations_generales)]
        [DomainValidator(EnumOni._, Ruleset = RulesetNames._2010, MessageTemplate = "Doit être renseigné", Negated = true)]
        public EnumOni Ascenceur
        {
            get
            {
                return _ascenceur;
            }
            set
            {
                if (_ascenceur != value)
                {
                    _ascenceur = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Ascenceur));
                }
            }
        }

        ///<summary>Nombre de caves</summary>
        [XmlElement("nombreCaves")]
        [Libelle("Nombre de caves")]
        [Category(CategoryNames.Informations_generales)]
        [RangeValidator(0, RangeBoundaryType.Inclusive, 99, RangeBoundaryType.Inclusive, Ruleset = RulesetNames._2010, MessageTemplate = "Entre 0 et 99")]
        public int NombreCaves
        {
            get
            {
                return _nombreCaves;
            }
            set
            {
                if (_nombreCaves != value)
                {
                    _nombreCaves = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.NombreCaves));
                }
            }
        }

        ///<summary>Présence d’un balcon</summary>
        [XmlElement("balcon")]
        [Libelle("Présence d’un balcon")]
        [Category(CategoryNames.Informations_generales)]
        [DomainValidator(EnumOni._, Ruleset = RulesetNames._2010, MessageTemplate = "Doit être renseigné", Negated = true)]
        public EnumOni Balcon
        {
            get
            {
                return _balcon;
            }
            set
            {
                if (_balcon != value)
                {
                    _balcon = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Balcon));
                }
            }
        }

        ///<summary>Présence d’une terrasse</summary>
        [XmlElement("terrasse")]
        [Libelle("Présence d’une terrasse")]
        [Category(CategoryNames.Informations_generales)]
        [DomainValidator(EnumOni._, Ruleset = RulesetNames._2010, MessageTemplate = "Doit être renseigné", Negated = true)]
        public EnumOni Terrasse
        {
            get
            {
                return _terrasse;
            }
            set
            {
                if (_terrasse != value)
                {
                    _terrasse = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Terrasse));
                }
            }

        }

        public override bool IsDirty()
        {
            // Reports dirty whenever the nested Logement is dirty, even if this object's own
            // fields are not; reading Logement here creates one if it was null.
            if (this.Logement.IsDirty())
                return true;

            return base.IsDirty();
        }

        /// <summary>
        /// Mirrors IsDirty: because IsDirty consults Logement, the nested object must be marked
        /// clean as well, otherwise a dirty Logement would keep this apartment reporting dirty.
        /// </summary>
        public override void MarkClean()
        {
            base.MarkClean();

            this.Logement.MarkClean();
        }

        #region Validations

        [SelfValidation(Ruleset = RulesetNames._2010)]
        void Validate2010(ValidationResults results)
        {
        }

        /// <summary>
        /// Warning-only checks for the _2010Warning ruleset; each helper appends at most one
        /// result.
        /// </summary>
        [SelfValidation(Ruleset = RulesetNames._2010Warning)]
        void Validate2010Warning(ValidationResults results)
        {
            ValidateEtageWarning(results);

            ValidateNombrePiecesWarning(results);
        }

        void ValidateEtageWarning(ValidationResults results)
        {
            // The test is strictly below -1: -1 is accepted, while -1.5 and -2 produce a warning.
            // The result is attached to EtageForUIAndSerializationOnly rather than Etage, since
            // that string property carries the floor's regex rule.
            if (Etage < -1)
            {
                results.AddResult(new ValidationResult("Attention, l'étage est inférieur à -1.", this, this.GetPropertyName(o => o.EtageForUIAndSerializationOnly), null, null));
            }
        }

        void ValidateNombrePiecesWarning(ValidationResults results)
        {
            // A studio (TypeAppartement ST) must have exactly one main room: NombrePieces 0 or 2
            // gives a warning on TypeAppartement, and other apartment types are not checked. If
            // Logement was null, reading it here creates one, and the check then uses that fresh
            // instance's NombrePieces.
            if (TypeAppartement == EnumTypeAppartement.ST
                && Logement.NombrePieces != 1)
            {
                results.AddResult(new ValidationResult("Attention, le type d'appartement est : 'Studio', et le nombre de pièces principales est différent de 1.", this, this.GetPropertyName(o => o.TypeAppartement), null, null));
            }
        }
        #endregion
    }
}

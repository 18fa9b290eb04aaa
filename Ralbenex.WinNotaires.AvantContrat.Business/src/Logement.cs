/*
 * Describes one dwelling (rooms, living area, bathroom and parking counts, use, condition, energy
 * and climate labels) for XML exchange and data binding. Every setter stores a value only when it
 * differs from the current one, then passes the property name to NotifyPropertyChanged from
 * DirtyNotifyPropertyChangeBase. Bathroom and parking counts are held as text with integer views,
 * and each has an "unknown" flag that switches its checks off. Validation runs in two named
 * rulesets: AvantContrat2010 for errors, from the attribute validators plus Validate2010, and
 * AvantContrat2010Warning for plausibility warnings from Validate2010Warning.
 */
using System;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.AvantContrat;
using ZalsaRen.WinNotaires.Common.Perval;
using EnumUsageLogement = ZalsaRen.WinNotaires.Common.AvantContrat.EnumUsageLogement;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    /// <summary>
    /// Serialized under the root and type name LogementType, and marked with HasSelfValidation to
    /// go with the private SelfValidation methods at the end of the class.
    /// </summary>
    [HasSelfValidation, XmlRoot(ElementName = "LogementType", IsNullable = false), XmlType("LogementType")]
    [Serializable]
    public class Logement : DirtyNotifyPropertyChangeBase
    {
        #region Fields

        /// <summary>
        /// The fields are protected, so a derived type can write them directly without the change
        /// notification that the property setters raise.
        /// </summary>
        protected int _nombrePieces;
        protected int _surfaceHabitable;
        /// <summary>
        /// When true, the bathroom count is treated as unknown, and both bathroom checks below
        /// return before adding any result.
        /// </summary>
        private bool _isNbSalleDeBainInconnu;
        /// <summary>
        /// Held as text so that validation can report an empty value separately from an
        /// out-of-range one, which a plain int could not express.
        /// </summary>
        protected string _nombreSalleDeBains;
        private bool _isNbParkingsInconnu;
        protected string _nombreParkings;
        protected EnumUsageLogement _usage;
        protected EnumEtat _etat;
        protected EnumEtiquetteEnergie _etiquetteEnergie;
        protected EnumEtiquetteClimat _etiquetteClimat;

        #endregion

        #region Constructors

        public Logement() { }
        
        #endregion

        #region Properties

        #region NombrePieces

        /// <summary>
        /// The 0–99 range is checked only in the AvantContrat2010 ruleset; values above 10, except
        /// 99, also raise a warning in ValidateNombrePiecesWarning.
        /// </summary>
        [XmlElement("nombrePieces")]
        [Libelle("Nombre de pièces principales")]
        [System.ComponentModel.Category("Informations générales")]
        [RangeValidator(0, RangeBoundaryType.Inclusive, 99, RangeBoundaryType.Inclusive, Ruleset = "AvantContrat2010", MessageTemplate = "Entre 0 et 99")]
        public int NombrePieces
        {
            get { return _nombrePieces; }
            set
            {
                // The setter notifies only on an actual change, so assigning the same value again
                // raises nothing; every property in this class follows this pattern.
                if (_nombrePieces != value)
                {
                    _nombrePieces = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(c => c.NombrePieces));
                }
            }
        }

        #endregion

        #region SurfaceHabitable

        /// <summary>
        /// Values outside 1–9999 m² are errors; the ratio of surface to NombrePieces is checked
        /// separately as a warning in ValidateSurfaceHabitableWarning.
        /// </summary>
        [XmlElement("surfaceHabitable")]
        [Libelle("Surface habitable du logement en m²")]
        [System.ComponentModel.Category("Informations générales")]
        [RangeValidator(1, RangeBoundaryType.Inclusive, 9999, RangeBoundaryType.Inclusive, Ruleset = "AvantContrat2010", MessageTemplate = "Entre 1 et 9999")]
        public int SurfaceHabitable
        {
            get { return _surfaceHabitable; }
            set
            {
                if (_surfaceHabitable != value)
                {
                    _surfaceHabitable = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(c => c.SurfaceHabitable));
                }
            }
        }

        #endregion

        #region NombreSalleDeBains

        public bool IsNbSalleDeBainInconnu
        {
            get { return _isNbSalleDeBainInconnu; }
            set
            {
                if (_isNbSalleDeBainInconnu != value)
                {
                    _isNbSalleDeBainInconnu = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(c => c.IsNbSalleDeBainInconnu));
                }
            }
        }

        [XmlElement("nombreSalleDeBains")]
        [Libelle("Nombre de salles de bain")]
        [System.ComponentModel.Category("Informations générales")]
        public string NombreSalleDeBains
        {
            get
            {
                return _nombreSalleDeBains;
            }
            set
            {
                if (_nombreSalleDeBains!=value)
                {
                    _nombreSalleDeBains = value;
                    NotifyPropertyChanged(this.GetPropertyName(c => c.NombreSalleDeBains));
                }
            }
        }

        /// <summary>
        /// Integer view of the text, excluded from XML. TryParse writes 0 whenever parsing fails,
        /// so null, "" and "x" all read as 0, while "3" reads as 3.
        /// </summary>
        [XmlIgnore]
        public int NombreSalleDeBainsInt
        {
            get
            {
                int toReturn;
                int.TryParse(this.NombreSalleDeBains, out toReturn);
                return toReturn;
            }
        }

        #endregion

        #region NombreParkings

        public bool IsNbParkingsInconnu
        {
            get { return _isNbParkingsInconnu; }
            set
            {
                if (_isNbParkingsInconnu != value)
                {
                    _isNbParkingsInconnu = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(c => c.IsNbParkingsInconnu));
                }
            }
        }

        [XmlElement("nombreParkings")]
        [Libelle("Nombre de garages ou de parkings")]
        [System.ComponentModel.Category("Informations générales")]
        public string NombreParkings
        {
            get { return _nombreParkings; }
            set
            {
                if (_nombreParkings!=value)
                {
                     _nombreParkings = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(c => c.NombreParkings));
                }
            }
        }

        /// <summary>
        /// Parsed the same way as NombreSalleDeBainsInt, so unparsable or empty text reads as 0.
        /// </summary>
        [XmlIgnore]
        public int NombreParkingsInt 
        {
            get
            {
                int toReturn;
                int.TryParse(this.NombreParkings, out toReturn);
                return toReturn;
            }
        }

        #endregion

        #region Usage

        /// <summary>
        /// Negated domain check: the placeholder EnumUsageLogement._ is the one rejected value,
        /// reported as a field that must be filled in.
        /// </summary>
        [XmlElement("usage")]
        [Libelle("Usage du logement")]
        [System.ComponentModel.Category("Informations générales")]
        [DomainValidator(EnumUsageLogement._, Negated = true, Ruleset = "AvantContrat2010", MessageTemplate = "Doit être renseigné")]
        public EnumUsageLogement Usage
        {
            get { return _usage; }
            set
            {
                if (_usage != value)
                {
                    _usage = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(c => c.Usage));
                }
            }
        }



        #endregion

        #region Etat

        /// <summary>
        /// Etat, EtiquetteEnergie and EtiquetteClimat carry no validation rule in this class; only
        /// change notification applies to them.
        /// </summary>
        [XmlElement(ElementName = "etat")]
        [Libelle("Etat du bien")]
        [System.ComponentModel.Category("Informations générales")]
        public EnumEtat Etat
        {
            get { return _etat; }
            set
            {
                if (_etat != value)
                {
                    _etat = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(m => m.Etat));
                }
            }
        } 

        #endregion

        #region EtiquetteEnergie

        [XmlElement("etiquetteEnergie")]
        [Libelle("Etiquette du diagnostic de performance énergétique concernant la performance énergétique du logement")]
        [System.ComponentModel.Category("Informations générales")]
        public EnumEtiquetteEnergie EtiquetteEnergie
        {
            get { return _etiquetteEnergie; }
            set
            {
                if (_etiquetteEnergie != value)
                {
                    _etiquetteEnergie = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.EtiquetteEnergie)); 
                }
            }
        }

        #endregion

        #region EtiquetteClimat

        [XmlElement("etiquetteClimat")]
        [Libelle("Etiquette du diagnostic de performance énergétique concernant l'émission de gaz à effet de serre du logement")]
        [System.ComponentModel.Category("Informations générales")]
        public EnumEtiquetteClimat EtiquetteClimat
        {
            get { return _etiquetteClimat; }
            set
            {
                if (_etiquetteClimat != value)
                {
                    _etiquetteClimat = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.EtiquetteClimat));
                }
            }
        }

        #endregion

        #endregion

        #region RegleGestion

        /// <summary>
        /// Valide le nombre de parkings et le nombre de salles de bain
        /// </summary>
        [SelfValidation(Ruleset = "AvantContrat2010")]
        private void Validate2010(ValidationResults results)
        {
            // Errors for the two counts held as text, which the attribute validators on this class
            // do not cover.
            ValidateNombreParkings(results);
            ValidateNombreSalleDeBain(results);
        }

        [SelfValidation(Ruleset = "AvantContrat2010Warning")]
        private void Validate2010Warning(ValidationResults results)
        {
            // Four independent warning checks; each may add its own result, so one Logement can
            // produce several warnings in one pass.
            ValidateNombreParkingsWarning(results);
            ValidateNombrePiecesWarning(results);
            ValidateNombreSalleDeBainWarning(results);
            ValidateSurfaceHabitableWarning(results);
        }

        private void ValidateNombreParkings(ValidationResults results)
        {
            // An unknown count skips both the emptiness check and the range check.
            if (IsNbParkingsInconnu)
                return;

            if (string.IsNullOrEmpty(NombreParkings))
                results.AddResult(new ValidationResult("Ne peut être vide.", this, this.GetPropertyName(o => o.NombreParkings), null, null));
            else if (NombreParkingsInt < 0 || NombreParkingsInt > 99)
                results.AddResult(new ValidationResult("Entre 0 et 99.", this, this.GetPropertyName(o => o.NombreParkings), null, null));

        }
        private void ValidateNombreParkingsWarning(ValidationResults results)
        {
            if (IsNbParkingsInconnu)
                return;

            // Empty text reads as 0 here, so this warning never fires for a missing count.
            if (NombreParkingsInt > 4)
                results.AddResult(new ValidationResult("Attention, le nombre de parkings est supérieur à 4.", this, this.GetPropertyName(o => o.NombreParkings), null, null));

        }
        private void ValidateNombrePiecesWarning(ValidationResults results)
        {
            // The value 99 is exempt from the over-10 warning, and the surface ratio check below
            // excludes it as well.
            if (NombrePieces == 99)
                return;

            if (NombrePieces > 10)
                results.AddResult(new ValidationResult("Attention, le nombre de pièces est supérieur à 10.", this, this.GetPropertyName(o => o.NombrePieces), null, null));

        }

        private void ValidateNombreSalleDeBain(ValidationResults results)
        {
            if (IsNbSalleDeBainInconnu)
                return;

            if (string.IsNullOrEmpty(NombreSalleDeBains))
                results.AddResult(new ValidationResult("Ne peut être vide", this, this.GetPropertyName(o => o.NombreSalleDeBains), null, null));
            else if (NombreSalleDeBainsInt < 0 || NombreSalleDeBainsInt > 99)
                results.AddResult(new ValidationResult("Entre 0 et 99.", this, this.GetPropertyName(o => o.NombreSalleDeBains), null, null));

        }
        private void ValidateNombreSalleDeBainWarning(ValidationResults results)
        {
            if (IsNbSalleDeBainInconnu)
                return;

            if (NombreSalleDeBainsInt > 5)
                results.AddResult(new ValidationResult("Attention, le nombre de salles de bain est supérieur à 5.", this, this.GetPropertyName(o => o.NombreSalleDeBains), null, null));

            // Compares against NombrePieces: 3 bathrooms with 2 rooms warns, 2 with 2 does not.
            // With NombrePieces at 0, any positive bathroom count warns.
            if (NombreSalleDeBainsInt > NombrePieces)
                results.AddResult(new ValidationResult("Attention, le nombre de salles de bain est supérieur au nombre de pièces.", this, this.GetPropertyName(o => o.NombreSalleDeBains), null, null));
        }

        private void ValidateSurfaceHabitableWarning(ValidationResults results)
        {
            // Zero rooms would make the ratio a division by zero, and zero surface is already an
            // error under its range validator; 99 rooms is exempt as in
            // ValidateNombrePiecesWarning.
            if ((NombrePieces != 0) && (NombrePieces != 99) && (this.SurfaceHabitable != 0))
            {
                // Example: 45 m² over 3 rooms gives 15, so no warning; 20 m² over 3 gives about
                // 6.7, below 8; 200 m² over 3 gives about 66.7, above 60. The double cast matters:
                // 181 over 3 gives 60.33, which warns, whereas integer division would give 60,
                // which would not.
                double surfaceParPiece = ((double)this.SurfaceHabitable / (double)this.NombrePieces);

                if (surfaceParPiece < 8)
                    results.AddResult(new ValidationResult("Attention, la surface habitable est inférieure à 8 m2 par pièce.", this, this.GetPropertyName(o => o.SurfaceHabitable), null, null));

                if (surfaceParPiece > 60)
                    results.AddResult(new ValidationResult("Attention, la surface habitable est supérieure à 60 m2 par pièce.", this, this.GetPropertyName(o => o.SurfaceHabitable), null, null));
            }
        }

        #endregion
    }
}

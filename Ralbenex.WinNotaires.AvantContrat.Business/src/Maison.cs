/*
 * Models a house in the pre-contract file: its type, land surface, basement and co-ownership
 * choices, number of levels, and a nested Logement with the dwelling details. Dirty tracking and
 * cleaning cover both the house and its Logement, which the getter creates on demand. Attribute
 * validators and the two SelfValidation methods feed the same rulesets as Logement:
 * AvantContrat2010 for errors and AvantContrat2010Warning for warnings. The Logement property
 * passes both rulesets down to the nested object.
 */
using System;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    /// <summary>
    /// Root element MaisonType; HasSelfValidation goes with the SelfValidation methods at the end
    /// of the class.
    /// </summary>
    [HasSelfValidation, XmlRoot(ElementName = "MaisonType", IsNullable = false)]
    [Serializable]
    public class Maison : BienAvantContratBase
    {
        #region Fields

        /// <summary>
        /// Backing field for the nested dwelling; it may stay null until the Logement getter first
        /// runs.
        /// </summary>
        protected Logement _logement;
        protected EnumTypeMaison _typeMaison;
        /// <summary>
        /// Both start at the empty marker EnumOni._, which the negated DomainValidators on SousSol
        /// and Copropriete reject, so a new Maison fails AvantContrat2010 until both are chosen.
        /// </summary>
        protected EnumOni _sousSol = EnumOni._;
        protected EnumOni _copropriete = EnumOni._;
        protected int _surfaceTerrain;
        protected int _nombreNiveau;

        #endregion

        #region Constructors

        public Maison() { }

        #endregion

        #region Methods

        /// <summary>
        /// Goes through the Logement getter, which creates an empty Logement if none exists, so
        /// this never dereferences null; a change inside the dwelling makes the house count as
        /// dirty.
        /// </summary>
        public override bool IsDirty()
        {
            return (Logement.IsDirty() || base.IsDirty());
        }

        /// <summary>
        /// Cleans the base state and then the nested dwelling, mirroring IsDirty; without the
        /// second call, IsDirty would still report true after MarkClean.
        /// </summary>
        public override void MarkClean()
        {
            base.MarkClean();
            this.Logement.MarkClean();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Two ObjectValidators pass each ruleset name on to the nested Logement, so its errors and
        /// warnings are checked along with the house.
        /// </summary>
        [XmlElement("logement")]
        [Libelle("Caractéristiques du logement")]
        [System.ComponentModel.Category("Informations générales")]
        [ObjectValidator("AvantContrat2010", Ruleset = "AvantContrat2010"), ObjectValidator("AvantContrat2010Warning", Ruleset = "AvantContrat2010Warning")]
        public Logement Logement
        {
            get
            {
                // Lazy creation: the getter never returns null, even after null has been assigned
                // through the setter.
                if (_logement == null)
                    _logement = new Logement();

                return _logement;
            }
            set
            {
                if (_logement!=value)
                {
                    _logement = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Logement));
                }
            }
        }

        #region TypeMaison

        [XmlElement("type")]
        [Libelle("Type de maison")]
        [System.ComponentModel.Category("Informations générales")]
        [DomainValidator(EnumTypeMaison._, Negated = true, Ruleset = "AvantContrat2010", MessageTemplate = "Doit être renseigné")]
        public EnumTypeMaison TypeMaison
        {
            get
            {
                return _typeMaison;
            }
            set
            {
                if (_typeMaison != value)
                {
                    _typeMaison = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(o => o.TypeMaison));
                    // CommentaireTypeMaison is computed from TypeMaison, so its listeners are told
                    // to read it again as well.
                    this.NotifyPropertyChanged(this.GetPropertyName(o => o.CommentaireTypeMaison));
                }
            }
        }

        [XmlIgnore]
        public string CommentaireTypeMaison
        {
            get
            {
                // Label looked up for the current TypeMaison through
                // LibelleAttribute.GetLibelleOfEnum; excluded from XML since it follows from
                // TypeMaison.
                return LibelleAttribute.GetLibelleOfEnum(TypeMaison);
            }
        }

        #endregion

        [XmlElement("surfaceTerrain")]
        [Libelle("Surface du terrain de la maison")]
        [System.ComponentModel.Category("Informations générales")]
        [RangeValidator(1, RangeBoundaryType.Inclusive, 9999999, RangeBoundaryType.Inclusive, Ruleset = "AvantContrat2010", MessageTemplate = "Entre 1 et 9999999")]
        public int SurfaceTerrain
        {
            get { return _surfaceTerrain; }
            set
            {
                if (_surfaceTerrain != value)
                {
                    _surfaceTerrain = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.SurfaceTerrain)); 
                }
            }
        }

        [XmlElement("sousSol")]
        [Libelle("Présence d'un sous-sol")]
        [System.ComponentModel.Category("Informations générales")]
        [DomainValidator(EnumOni._, Negated = true, Ruleset = "AvantContrat2010", MessageTemplate = "Doit être renseigné")]
        public EnumOni SousSol
        {
            get { return _sousSol; }
            set
            {
                if (_sousSol != value)
                {
                    _sousSol = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.SousSol));  
                }
            }
        }

        [XmlElement("copropriete")]
        [Libelle("Copropriété")]
        [System.ComponentModel.Category("Informations générales")]
        [DomainValidator(EnumOni._, Negated = true, Ruleset = "AvantContrat2010", MessageTemplate = "Doit être renseigné")]
        public EnumOni Copropriete
        {
            get { return _copropriete; }
            set
            {
                if (_copropriete != value)
                {
                    _copropriete = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Copropriete));  
                }
            }
        }

        /// <summary>
        /// The attribute allows 0–99, but ValidateNiveauxError also rejects 0, so the accepted
        /// range is 1–99 in AvantContrat2010.
        /// </summary>
        [XmlElement("nombreNiveau")]
        [Libelle("Nombre de niveaux de la maison")]
        [System.ComponentModel.Category("Informations générales")]
        [RangeValidator(0, RangeBoundaryType.Inclusive, 99, RangeBoundaryType.Inclusive, Ruleset = "AvantContrat2010", MessageTemplate = "Entre 0 et 99")]
        public int NombreNiveau
        {
            get { return _nombreNiveau; }
            set
            {
                if (_nombreNiveau != value)
                {
                    _nombreNiveau = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.NombreNiveau)); 
                }
            }
        } 

        #endregion

        #region RegleGestion

        [SelfValidation(Ruleset = "AvantContrat2010")]
        private void Validate2010(ValidationResults results)
        {
            ValidateNiveauxError(results);
        }

        [SelfValidation(Ruleset = "AvantContrat2010Warning")]
        private void Validate2010Warning(ValidationResults results)
        {
            ValidateNiveauxWarning(results);
        }

        private void ValidateNiveauxError(ValidationResults results)
        {
            if (NombreNiveau == 0)
                results.AddResult(new ValidationResult("Doit être différent de 0.", this, this.GetPropertyName(o => o.NombreNiveau), null, null));

        }

        private void ValidateNiveauxWarning(ValidationResults results)
        {
            // Warning only, strictly above 4: 5 levels warns, 4 does not.
            if (NombreNiveau > 4)
                results.AddResult(new ValidationResult("Attention, le nombre de niveaux est supérieur à 4.", this, this.GetPropertyName(o => o.NombreNiveau), null, null));

        }

        #endregion  
    }
}

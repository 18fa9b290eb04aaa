/*
 * Holds the house-specific part of a property record, with change-notifying properties that also
 * carry XML element names, form field paths and validation attributes for the "Perval2008",
 * "Perval2008Warning" and "Perval4_1" rulesets. Many features exist twice: a bool flag for the
 * older format and an EnumOni value for 4_1. Maj4_1 moves set bool flags and the old level count
 * into their 4_1 counterparts, then clears the old values. The private methods marked
 * SelfValidation run their ruleset's checks against the current property values. Those checks add
 * errors or warnings to the shared ValidationResults instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using Ralbenex.Common;
using static Ralbenex.Common.Log;
using Ralbenex.WinNotaires.Data.Properties;
using ZalsaRen.Common.Adresse;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Messages;
using ZalsaRen.Common.Validation.Validators;
using static ZalsaRen.WinNotaires.Business.Client;
using ZalsaRen.WinNotaires.Business.Perval.Gtk;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    /// <summary>
    /// Marks the class so that the methods tagged SelfValidation below take part in validation for
    /// the ruleset each one names.
    /// </summary>
    [HasSelfValidation]
    public class Maison : DetailBienAbstractLogement, IPerval4_1
    {
        #region Membres

        /// <summary>
        /// The four fields below back the 2008-format properties of the same names and are written
        /// as XML elements.
        /// </summary>
        protected EnumTypeMaison _typeMaison;
        protected EnumOrientation _orientation;
        protected TypeVue _situation;
        protected int _nombreNiveau;

        /// <summary>
        /// 4_1 level count; null means not entered, so it can be told apart from an entered zero.
        /// </summary>
        protected decimal? _nombreNiveau4_1;
        protected int? _nombreBatiments;
        /// <summary>
        /// Legacy flag with no 4_1 twin here: Maj4_1 folds it into _presenceJardin4_1 instead.
        /// </summary>
        protected bool _terrainNonBati;
        /// <summary>
        /// From here to _presenceTennis4_1, each bool is the 2008 flag and the EnumOni that follows
        /// is its 4_1 replacement; Maj4_1 copies a true flag across as Oui.
        /// </summary>
        protected bool _presenceDependance;
        protected EnumOni _presenceDependance4_1;
        protected bool _sousSol;
        protected EnumOni _presenceSousSol4_1;
        protected bool _presenceCave;
        protected EnumOni _presenceCave4_1;
        protected bool _presenceAnneau;
        protected EnumOni _presenceAnneau4_1;
        protected bool _presenceEtang;
        protected EnumOni _presenceEtang4_1;
        protected bool _presenceTennis;
        protected EnumOni _presenceTennis4_1;
        /// <summary>
        /// Only exists in EnumOni form, so Maj4_1 never touches it.
        /// </summary>
        protected EnumOni _presenceCombles;
        /// <summary>
        /// Nullable so that "not entered" stays out of the XML (see ShouldSerializeSurfacePiscine).
        /// </summary>
        protected int? _surfacePiscine;
        protected EnumPOS _planOccupationSol;
        protected string _chaine;

        #endregion

        #region Propriétés
        /// <summary>
        /// Wraps _usage, which is not declared in this class. The negated DomainValidator rejects
        /// the placeholder value EnumUsageLogement._ under Perval4_1, so the usage must be picked.
        /// </summary>
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].usage[0]")]
        [Libelle("Usage")]
        [DomainValidator(EnumUsageLogement._, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public EnumUsageLogement UsageMaison
        {
            get { return _usage; }
            set
            {
                // Setting the same value again raises no notification; every setter in this class
                // follows this pattern.
                if (_usage != value)
                {
                    _usage = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.UsageMaison));
                }
            }
        }

        /// <summary>
        /// The type de maison.
        /// </summary>
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].type[0]")]
        [XmlElement(ElementName = "typ_mai")]
        [Libelle("Type de maison")]
        [DomainValidator(EnumTypeMaison.Origine, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
        public EnumTypeMaison TypeMaison
        {
            get { return _typeMaison; }
            set
            {
                if (_typeMaison != value)
                {
                    _typeMaison = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.TypeMaison));
                }
            }
        }

        /// <summary>
        /// The orientation.
        /// </summary>
        [XmlElement(ElementName = "cod_orientation")]
        [Libelle("Orientation")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].orientationPiecePrincipale[0]")]
        public EnumOrientation Orientation
        {
            get { return _orientation; }
            set
            {
                if (_orientation != value)
                {
                    _orientation = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.Orientation));
                }
            }
        }

        /// <summary>
        /// The type de vue.
        /// </summary>
        [XmlElement(ElementName = "cod_sit")]
        [Libelle("Vue")]
        public TypeVue Situation
        {
            get { return _situation; }
            set
            {
                if (_situation != value)
                {
                    _situation = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.Situation));
                }
            }
        }

        /// <summary>
        /// 0 to 99 passes this range check, but RGnbr_niveau2008Warning still warns on 0 and on
        /// anything above 4.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 99, RangeBoundaryType.Inclusive, MessageTemplate = "Un à deux chiffres", Ruleset = "Perval2008")]
        [XmlElement(ElementName = "nbr_niveau")]
        [Libelle("Niveaux")]
        public int NombreNiveau
        {
            get { return _nombreNiveau; }
            set
            {
                if (_nombreNiveau != value)
                {
                    _nombreNiveau = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.NombreNiveau));
                }
            }
        }

        /// <summary>
        /// NotNullValidator only rejects null; an entered zero is caught separately by
        /// ValidateNombreNiveau4_1, which together give the "non-zero" rule in the message.
        /// </summary>
        [NotNullValidator(MessageTemplate = "Doit être renseigné et différent de zéro", Ruleset = "Perval4_1")]
        [Libelle("Niveaux")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].nb-etage[0]")]
        public decimal? NombreNiveau4_1
        {
            get
            {
                return _nombreNiveau4_1;
            }
            set
            {
                if (_nombreNiveau4_1 != value)
                {
                    _nombreNiveau4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.NombreNiveau4_1));
                }
            }
        }
        /// <summary>
        /// XmlSerializer calls ShouldSerialize followed by the property name to decide whether to
        /// write the property, so a null level count is left out of the XML instead of being
        /// written as an empty element.
        /// </summary>
        public bool ShouldSerializeNombreNiveau4_1()
        {
            return NombreNiveau4_1.HasValue;
        }

        /// <summary>
        /// Null-to-zero view used by the numeric checks: null gives 0, 2.5 gives 2.5. It has no
        /// setter, so XmlSerializer does not write it.
        /// </summary>
        public decimal NombreNiveau4_1Decimal
        {
            get
            {
                return NombreNiveau4_1.HasValue ? NombreNiveau4_1.Value : 0;
            }
        }

        /// <summary>
        /// Written as nbr_bat only when it has a value (see ShouldSerializeNombreBatiments).
        /// </summary>
        [XmlElement(ElementName = "nbr_bat")]
        [Libelle("Nombre de batiments")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].nb-batiments[0]")]
        public int? NombreBatiments
        {
            get
            {
                return _nombreBatiments;
            }
            set
            {
                if (_nombreBatiments != value)
                {
                    _nombreBatiments = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.NombreBatiments));
                }
            }
        }
        public bool ShouldSerializeNombreBatiments()
        {
            return NombreBatiments.HasValue;
        }
        /// <summary>
        /// Null-to-zero view of NombreBatiments: null gives 0, 3 gives 3.
        /// </summary>
        public int NombreBatimentsInteger
        {
            get
            {
                return NombreBatiments.HasValue ? NombreBatiments.Value : 0;
            }
        }

        /// <summary>
        /// 2008 flag only; after Maj4_1 its meaning lives in the garden 4_1 value.
        /// </summary>
        [XmlElement("on_ternonbati")]
        [Libelle("Terrain bon bâti")]
        public bool TerrainNonBati
        {
            get { return _terrainNonBati; }
            set
            {
                if (_terrainNonBati != value)
                {
                    _terrainNonBati = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.TerrainNonBati));
                }
            }
        }

        [XmlElement("on_dependance")]
        [Libelle("Dépendances")]
        public bool PresenceDependance
        {
            get { return _presenceDependance; }
            set
            {
                if (_presenceDependance != value)
                {
                    _presenceDependance = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceDependance));
                }
            }
        }

        /// <summary>
        /// Must be chosen under Perval4_1. When it is Oui, RGDependanceNbBatimentsMandatory also
        /// requires a building count above 1.
        /// </summary>
        [Libelle("Dépendances")]
        [DomainValidator(EnumOni._, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].dependances[0]")]
        public EnumOni PresenceDependance4_1
        {
            get { return _presenceDependance4_1; }
            set
            {
                if (_presenceDependance4_1 != value)
                {
                    _presenceDependance4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceDependance4_1));
                }
            }
        }

        [XmlElement("on_soussol")]
        [Libelle("Sous-sol")]
        public bool SousSol
        {
            get { return _sousSol; }
            set
            {
                if (_sousSol != value)
                {
                    _sousSol = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.SousSol));
                }
            }
        }

        /// <summary>
        /// Must be chosen under Perval4_1; Maj4_1 sets it to Oui when the old SousSol flag was
        /// true.
        /// </summary>
        [Libelle("Sous-sol")]
        [DomainValidator(EnumOni._, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].sousSol[0]")]
        public EnumOni PresenceSousSol4_1
        {
            get { return _presenceSousSol4_1; }
            set
            {
                if (_presenceSousSol4_1 != value)
                {
                    _presenceSousSol4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceSousSol4_1));
                }
            }
        }

        [XmlElement("on_cave")]
        [Libelle("Cave")]
        public bool PresenceCave
        {
            get { return _presenceCave; }
            set
            {
                if (_presenceCave != value)
                {
                    _presenceCave = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceCave));
                }
            }
        }

        /// <summary>
        /// Must be chosen under Perval4_1; Maj4_1 sets it to Oui when the old cave flag was true.
        /// </summary>
        [Libelle("Cave")]
        [DomainValidator(EnumOni._, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].cave[0]")]
        public EnumOni PresenceCave4_1
        {
            get { return _presenceCave4_1; }
            set
            {
                if (_presenceCave4_1 != value)
                {
                    _presenceCave4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceCave4_1));
                }
            }
        }

        [XmlElement("on_anneau")]
        [Libelle("Anneau d'amarrage")]
        public bool PresenceAnneau
        {
            get { return _presenceAnneau; }
            set
            {
                if (_presenceAnneau != value)
                {
                    _presenceAnneau = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceAnneau));
                }
            }
        }

        /// <summary>
        /// Unlike dependance, sous-sol and cave, this value and the étang and tennis values have no
        /// DomainValidator, so leaving them unset passes Perval4_1.
        /// </summary>
        [Libelle("Anneau d'amarrage")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].anneauAmarrage[0]")]
        public EnumOni PresenceAnneau4_1
        {
            get { return _presenceAnneau4_1; }
            set
            {
                if (_presenceAnneau4_1 != value)
                {
                    _presenceAnneau4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceAnneau4_1));
                }
            }
        }

        [XmlElement("on_etang")]
        [Libelle("Etang")]
        public bool PresenceEtang
        {
            get { return _presenceEtang; }
            set
            {
                if (_presenceEtang != value)
                {
                    _presenceEtang = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceEtang));
                }
            }
        }

        [Libelle("Etang")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].etang[0]")]
        public EnumOni PresenceEtang4_1
        {
            get { return _presenceEtang4_1; }
            set
            {
                if (_presenceEtang4_1 != value)
                {
                    _presenceEtang4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceEtang4_1));
                }
            }
        }

        [XmlElement("on_tennis")]
        [Libelle("Tennis")]
        public bool PresenceTennis
        {
            get { return _presenceTennis; }
            set
            {
                if (_presenceTennis != value)
                {
                    _presenceTennis = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceTennis));
                }
            }
        }

        [Libelle("Tennis")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].tennis[0]")]
        public EnumOni PresenceTennis4_1
        {
            get { return _presenceTennis4_1; }
            set
            {
                if (_presenceTennis4_1 != value)
                {
                    _presenceTennis4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceTennis4_1));
                }
            }
        }

        /// <summary>
        /// Has no validator and no XML element name; it is only linked to the "comble" form field.
        /// </summary>
        [Libelle("Présence de combles")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].comble[0]")]
        public EnumOni PresenceCombles
        {
            get { return _presenceCombles; }
            set
            {
                if (_presenceCombles != value)
                {
                    _presenceCombles = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceCombles));
                }
            }
        }

        [XmlElement(ElementName = "srf_piscine")]
        [Libelle("Surface piscine")]
        public int? SurfacePiscine
        {
            get { return _surfacePiscine; }
            set
            {
                if (_surfacePiscine != value)
                {
                    _surfacePiscine = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.SurfacePiscine));
                }
            }
        }
        /// <summary>
        /// Leaves srf_piscine out of the XML when no pool surface was entered.
        /// </summary>
        public bool ShouldSerializeSurfacePiscine()
        {
            return SurfacePiscine.HasValue;
        }
        /// <summary>
        /// Null-to-zero view of SurfacePiscine: null gives 0, 40 gives 40.
        /// </summary>
        public int SurfacePiscineInteger
        {
            get
            {
                return SurfacePiscine.HasValue ? SurfacePiscine.Value : 0;
            }
        }

        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].zonePlanOccupationSol[0]")]
        [Description("Plan d'occupation des sols")]
        [Libelle("P.O.S")]
        [XmlElement(ElementName = "tx_pos")]
        public EnumPOS PlanOccupationSol
        {
            get { return _planOccupationSol; }
            set
            {
                if (_planOccupationSol != value)
                {
                    _planOccupationSol = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PlanOccupationSol));
                }
            }
        }

        /// <summary>
        /// Under Perval4_1 a non-empty value must be 1 to 10 characters long, e.g. an 11-character
        /// string fails.
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 10, Ruleset = "Perval4_1", MessageTemplate = "Chaîne alphanumérique contenant entre 1 et 10 caractères.")]
        public string Chaine
        {
            get { return _chaine; }
            set
            {
                if (_chaine != value)
                {
                    _chaine = value;
                    NotifyPropertyChanged(this.GetPropertyName(t => t.Chaine));
                }
            }
        }
        #endregion

        /// <summary>
        /// Moves the 2008 values into the 4_1 fields after the base Maj4_1 has run. Each old flag
        /// that is true becomes Oui on its 4_1 twin and is then reset to false. A false flag leaves
        /// the 4_1 value as it was; it does not become Non. Fields are written directly, so no
        /// PropertyChanged events fire. Because the old values are cleared, a second call changes
        /// nothing.
        /// </summary>
        public void Maj4_1()
        {
            base.Maj4_1();
            // TerrainNonBati has no 4_1 twin of its own and is carried over as a garden being
            // present.
            if (_terrainNonBati)
            {
                _presenceJardin4_1 = EnumOni.Oui;
                _terrainNonBati = false;
            }
            if (_presenceDependance)
            {
                _presenceDependance4_1 = EnumOni.Oui;
                _presenceDependance = false;
            }
            if(_sousSol)
            {
                _presenceSousSol4_1 = EnumOni.Oui;
                _sousSol = false;
            }
            if(_presenceCave)
            {
                _presenceCave4_1 = EnumOni.Oui;
                _presenceCave = false;
            }
            if(_presenceAnneau)
            {
                _presenceAnneau4_1 = EnumOni.Oui;
                _presenceAnneau = false;
            }
            if(_presenceEtang)
            {
                _presenceEtang4_1 = EnumOni.Oui;
                _presenceEtang = false;
            }
            if (_presenceTennis)
            {
                _presenceTennis4_1 = EnumOni.Oui;
                _presenceTennis = false;
            }
            // Example: _nombreNiveau 3 sets _nombreNiveau4_1 to 3 and resets _nombreNiveau to 0.
            // When it is 0, the 4_1 value stays as it was, possibly null.
            if (_nombreNiveau != 0)
            {
                _nombreNiveau4_1 = _nombreNiveau;
                _nombreNiveau = 0;
            }
        }

        /// <summary>
        /// Errors that block a Perval2008 record: construction year format, the under-five-years
        /// rule, main room count and living area.
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008")]
        void Validate2008Mandatory(ValidationResults results)
        {
            RGDateConstructionMandatory(results);
            this.ValidateMoinsDe5AnsEfa2008Mandatory(results);

            ValidateNbPiecesPrincipales(results);
            RGSurfHabitableMandatory(results);
        }
        /// <summary>
        /// The Perval4_1 ruleset runs the 2008 mandatory checks plus the 4_1 checks. It mixes
        /// errors and warnings in one ruleset, since each added result carries its own category.
        /// </summary>
        [SelfValidation(Ruleset = "Perval4_1")]
        void Validate4_1Mandatory(ValidationResults results)
        {
            RGDateConstructionMandatory(results);
            this.ValidateMoinsDe5AnsEfa4_1Mandatory(results);

            ValidateNbPiecesPrincipales(results);
            RGSurfHabitableMandatory(results);
            RGDependanceNbBatimentsMandatory(results);
            ValidateNombreNiveau4_1(results);
            ValidateNombreParking4_1(results);
            RGNbSdB4_1Warning(results);
            Rgnbr_wcWarning(results);
            this.ValidateEfaEpoqueConstruction4_1(results);
            this.ValidateMoinsAnsEpoqueConstruction(results);

            this.ValidateMoinsDe5AnsAnneeConstruction4_1Warning(results);

            this.ValidateAnneeConstructionWarning(results, 1700);
        }

        /// <summary>
        /// Runs only when dependances are Oui. A null count gives one "Doit être renseigné" error,
        /// and the second test is false because a lifted comparison with null fails. A count of 1
        /// gives the "strictly greater than 1" error, since the count includes the main house. A
        /// count of 2 passes.
        /// </summary>
        void RGDependanceNbBatimentsMandatory(ValidationResults results)
        {
            if (PresenceDependance4_1 != EnumOni.Oui) return;

            if (!NombreBatiments.HasValue)
            {
                results.AddResult(new ValidationResult("Doit être renseigné", this, this.GetPropertyName(t => t.NombreBatiments), null, ValidationCategory.Error));
            }
            if (NombreBatiments <= 1)
            {
                results.AddResult(new ValidationResult("Si présence de dépendances, le nombre de bâtiments doit être strictement supérieur à 1, car il s'agit de déterminer le nombre de bâtiments (maison principale comprise).", this, this.GetPropertyName(t => t.NombreBatiments), null, ValidationCategory.Error));
            }
        }

        /// <summary>
        /// Separate ruleset for the 2008 warnings, so they can be run apart from the Perval2008
        /// errors.
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008Warning")]
        void Validate2008Warning(ValidationResults results)
        {
            RGnbr_niveau2008Warning(results);
            RGNbParking2008Warning(results);
            RGNbSdB2008Warning(results);
            Rgnbr_wcWarning(results);
            this.ValidateEfaAnneeConstruction2008Warning(results);
            this.ValidateEfaEpoqueConstruction2008(results);

            this.ValidateMoinsDe5AnsAnneeConstruction(results);
        }
        /// <summary>
        /// AnneeConstruction is a string. "85" fails because it is non-empty, shorter than 4
        /// characters and not "0". "1985", "0" and an empty or null value pass.
        /// </summary>
        void RGDateConstructionMandatory(ValidationResults results)
        {
            if (!String.IsNullOrEmpty(this.AnneeConstruction) && this.AnneeConstruction.Length < 4 && !this.AnneeConstruction.Equals("0"))
            {
                results.AddResult(new ValidationResult(Resource.pervalValError4charMini, this, this.GetPropertyName(t => t.AnneeConstruction), null, ValidationCategory.Error));
            }
        }
        bool NbNiveauNul()
        {
            return NombreNiveau == 0;
        }
        /// <summary>
        /// Warns only for years from 1000 to 1699: 1650 warns, while 999, 0 and 1700 do not.
        /// </summary>
        void RGaa_construction(ValidationResults results)
        {
            if (this.AnneeConstructionInteger < 1700 && this.AnneeConstructionInteger > 999)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningAvant1700, this, this.GetPropertyName(t => t.AnneeConstruction)));
            }
        }

        /// <summary>
        /// The two tests cannot both fire. 5 warns "supérieur à 4", 0 warns "not filled in", and 1
        /// to 4 passes.
        /// </summary>
        void RGnbr_niveau2008Warning(ValidationResults results)
        {
            if (NombreNiveau > 4)
            {
                results.AddResult(new ValidationResult("Attention, supérieur à 4", this, this.GetPropertyName(t => t.NombreNiveau), null, ValidationCategory.Warning));
            }
            if (NombreNiveau == 0)
            {
                results.AddResult(new ValidationResult("Attention, n'est pas renseigné", this, this.GetPropertyName(t => t.NombreNiveau), null, ValidationCategory.Warning));
            }
        }
        /// <summary>
        /// A null count gives 0 here but is skipped by the HasValue test, so only the
        /// NotNullValidator reports it. An entered 0 is an Error, and 4.5 or 5 gives a warning.
        /// </summary>
        void ValidateNombreNiveau4_1(ValidationResults results)
        {
            if (NombreNiveau4_1Decimal > 4)
            {
                results.AddResult(new ValidationResult("Attention, supérieur à 4", this, this.GetPropertyName(t => t.NombreNiveau4_1), null, ValidationCategory.Warning));
            }
            if (NombreNiveau4_1.HasValue && NombreNiveau4_1Decimal == 0)
            {
                results.AddResult(new ValidationResult("Doit être différent de zéro", this, this.GetPropertyName(t => t.NombreNiveau4_1), null, ValidationCategory.Error));
            }
        }

        /// <summary>
        /// The 2008 parking warning fires for values 6 to 98; 99 is exempt, and 5 and below pass.
        /// </summary>
        void RGNbParking2008Warning(ValidationResults results)
        {
            if (NombreParkingInteger > 5 && NombreParkingInteger != 99)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningSuperieur5, this, this.GetPropertyName(t => t.NombreParking), null, ValidationCategory.Warning));
            }
        }
        /// <summary>
        /// The whole check is skipped when the parking count is flagged unknown. Otherwise a
        /// missing count is an Error, and more than 4 (a lower limit than the 2008 rule) is a
        /// warning.
        /// </summary>
        void ValidateNombreParking4_1(ValidationResults results)
        {
            if (!IsNombreParkingInconnu)
            {
                if (!NombreParking.HasValue)
                {
                    results.AddResult(new ValidationResult("Doit être renseigné", this, this.GetPropertyName(t => t.NombreParking), null, ValidationCategory.Error));
                }

                if (NombreParkingInteger > 4)
                {
                    results.AddResult(new ValidationResult("Attention, supérieur à 4", this, this.GetPropertyName(t => t.NombreParking), null, ValidationCategory.Warning));
                }
            }
        }
        /// <summary>
        /// With 3 main rooms, 4 bathrooms warns, while 99 is exempt from the comparison. Zero
        /// bathrooms always warns, with no exemption.
        /// </summary>
        void RGNbSdB2008Warning(ValidationResults results)
        {
            if (NombreSdbInteger > NombrePiecesPrincipalesInteger && NombreSdbInteger != 99)
            {
                results.AddResult(new ValidationResult(Resource.pervalValMaisonWarningSupNbPieces, this, this.GetPropertyName(t => t.NombreSdb), null, ValidationCategory.Warning));
            }
            if (NombreSdbInteger == 0)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningEqualsZero, this, this.GetPropertyName(t => t.NombreSdb), null, ValidationCategory.Warning));
            }
        }
        /// <summary>
        /// Skipped entirely when the bathroom count is flagged unknown. Unlike the 2008 rule, 99
        /// gets no exemption. Example: 6 bathrooms and 4 main rooms gives two warnings, and a
        /// missing count is an Error.
        /// </summary>
        void RGNbSdB4_1Warning(ValidationResults results)
        {
            if (IsNombreSdbInconnu) return;

            if (NombreSdbInteger > 5)
            {
                results.AddResult(new ValidationResult("Attention, supérieur à 5", this, this.GetPropertyName(t => t.NombreSdb), null, ValidationCategory.Warning));
            }
            if (NombreSdbInteger > NombrePiecesPrincipalesInteger)
            {
                results.AddResult(new ValidationResult("Attention, supérieur au nombre de pièces principales", this, this.GetPropertyName(t => t.NombreSdb), null, ValidationCategory.Warning));
            }
            if (!NombreSdb.HasValue)
            {
                results.AddResult(new ValidationResult("Doit être renseigné", this, this.GetPropertyName(t => t.NombreSdb), null, ValidationCategory.Error));
            }
        }

        /// <summary>
        /// Shared by the Perval2008Warning and Perval4_1 rulesets; it warns for WC counts 6 to 98,
        /// and 99 is exempt.
        /// </summary>
        void Rgnbr_wcWarning(ValidationResults results)
        {
            if (NombreWcInteger > 5 && NombreWcInteger != 99)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningSuperieur5, this, this.GetPropertyName(t => t.NombreWc), null, ValidationCategory.Warning));
            }
        }
        /// <summary>
        /// A zero living area is reported with Error category, so it blocks validation in both the
        /// 2008 and 4_1 rulesets.
        /// </summary>
        void RGSurfHabitableMandatory(ValidationResults results)
        {
            if (this.SurfaceHabitableInteger == 0)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningEqualsZero, this, this.GetPropertyName(t => t.SurfaceHabitable), null, ValidationCategory.Error));
            }
        }

        /// <summary>
        /// A missing count is not checked here. An entered 0 is an Error, 11 or more gives a
        /// warning, and 1 to 10 passes.
        /// </summary>
        void ValidateNbPiecesPrincipales(ValidationResults results)
        {
            if (!NombrePiecesPrincipales.HasValue) return;

            if (NombrePiecesPrincipalesInteger == 0)
            {
                results.AddResult(new ValidationResult("Doit être différent de zéro", this, this.GetPropertyName(t => t.NombrePiecesPrincipales), null, ValidationCategory.Error));
            }
            if (NombrePiecesPrincipalesInteger > 10)
            {
                results.AddResult(new ValidationResult("Attention, supérieur à 10.", this, this.GetPropertyName(t => t.NombrePiecesPrincipales), null, ValidationCategory.Warning));
            }
        }
    }
}

/*
 * Holds the building-level details of a property record: its usage, counts of buildings, levels,
 * dwellings, business premises and parking, built surfaces, and lift, parking-area and
 * central-heating flags. Each property setter stores a new value and raises a change notification
 * only when the value actually differs. Each nullable count is written to XML only when it has a
 * value, and has an `...Integer` twin that reads null as 0 for range checks. Validation combines
 * attributes on the properties with private self-validation methods, one per ruleset, that append
 * errors and warnings to a shared `ValidationResults`. `Maj4_1` moves the older boolean flags into
 * their three-state `EnumOni` counterparts.
 */
using System.Xml.Serialization;
using Ralbenex.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using Ralbenex.WinNotaires.Data.Properties;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    /// <summary>
    /// Goes with the private methods below marked `SelfValidation`; each of them runs only under
    /// the ruleset named on its own attribute.
    /// </summary>
    [HasSelfValidation]
    public class Immeuble : DetailBienAbstractComplex, IPerval4_1
    {
        #region ATTRIBUTS

        /// <summary>
        /// Backing field for `Usage`; several warning rules below change their checks depending on
        /// its value.
        /// </summary>
        protected EnumUsageImmeuble _usage;
        protected int? _nombreBatiments;
        protected int? _nombreNiveauxSupp;
        /// <summary>
        /// When true, `ValidateNbNivSupBp` skips every check on `NombreNiveauxSupp`, including the
        /// not-empty error.
        /// </summary>
        protected bool _isNbrNiveauxSupInconnu;
        protected int? _nombreNiveauxInf;
        /// <summary>
        /// When true, `ValidateNbNivBpSousSol` skips every check on `NombreNiveauxInf`, including
        /// the not-empty error.
        /// </summary>
        protected bool _isNbrNiveauxInfInconnu;
        /// <summary>
        /// The secondary-building level counts have no "unknown" flag; their rules only warn on
        /// high values and never require a value.
        /// </summary>
        protected int? _nombreNiveauxSuppSecondaire;
        protected int? _nombreNiveauxInfSecondaire;
        protected int? _nombreLogements;
        protected int? _nombreLocauxActivite;
        protected int? _nombreParking;
        protected int? _sdhop;
        protected int? _surfaceBatieSol;
        protected EnumOni _presenceAscenseur;

        /// <summary>
        /// The boolean and `EnumOni` fields come in pairs for the parking area and central heating;
        /// `Maj4_1` copies a true boolean into the matching `EnumOni` field as `Oui`.
        /// </summary>
        protected bool _aireStationnement;
        protected EnumOni _aireStationnement4_1;
        protected bool _chauffageCentral;
        protected EnumOni _chauffageCentral4_1;

        #endregion


        #region PROPRIETES
       
        /// <summary>
        /// The negated domain validator rejects only the blank `EnumUsageImmeuble._` value, and
        /// only under the "Perval2008" ruleset.
        /// </summary>
        [LibelleAttribute("Usage")]        
        [XmlElement("cod_usage")]
        [DomainValidator(new object[]{EnumUsageImmeuble._}, Negated = true, Ruleset = "Perval2008", MessageTemplate="Doit être renseigné")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].usage[0]")]
        public EnumUsageImmeuble Usage
        {
            get { return _usage; }
            set
            {
                // Same guard in every setter below: assigning an equal value changes nothing and
                // raises no notification.
                if (_usage != value)
                {
                    _usage = value;
                    // The name comes from a lambda, so renaming the property keeps the
                    // notification in step; `NombreBatiments` below passes a string literal
                    // instead.
                    NotifyPropertyChanged(this.GetPropertyName(i => i.Usage));
                }
            }
        }

        /// <summary>
        /// Null is reported as an error by the attribute, under "Perval4_1" only;
        /// `ValidateNombreBatiments` returns early on null and only adds range warnings.
        /// </summary>
        [XmlElement(ElementName = "nbr_bat")]
        [LibelleAttribute("Nombre de bâtiments")]
        [NotNullValidator(Ruleset = "Perval4_1", MessageTemplate = "L'élément ne doit pas être vide")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].nb-batiments[0]")]
        public int? NombreBatiments
        {
            get { return _nombreBatiments; }
            set
            {
                if (_nombreBatiments != value)
                {
                    _nombreBatiments = value;
                    NotifyPropertyChanged("NombreBatiments");
                }
            }
        }

        /// <summary>
        /// Follows the `XmlSerializer` `ShouldSerialize{Property}` convention, so `nbr_bat` is left
        /// out of the XML when the count is null rather than written empty. The other nullable
        /// counts below do the same.
        /// </summary>
        public bool ShouldSerializeNombreBatiments()
        {
            return NombreBatiments.HasValue;
        }

        public int NombreBatimentsInteger
        {
            // Reads null as 0, so a rule that uses this twin cannot tell a missing count from a
            // zero one. The rules below compare the nullable property itself wherever that
            // difference matters.
            get { return NombreBatiments.HasValue ? NombreBatiments.Value : 0; }
        }

        [XmlElement(ElementName="nbr_nivsup_bp")]
        [LibelleAttribute("Niveaux en élévation")]
        [System.ComponentModel.Description("Nombre de niveaux en élévation du bâtiment principal")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].BP-nb-niv-enElevation[0]")]
        public int? NombreNiveauxSupp
        {
            get { return _nombreNiveauxSupp; }
            set
            {
                if (_nombreNiveauxSupp != value)
                {
                    _nombreNiveauxSupp = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.NombreNiveauxSupp)); 
                }
            }
        }

        public bool ShouldSerializeNombreNiveauxSupp()
        {
            return NombreNiveauxSupp.HasValue;
        }

        public int NombreNiveauxSuppInteger
        {
            get { return NombreNiveauxSupp.HasValue ? NombreNiveauxSupp.Value : 0; }
        }

        /// <summary>
        /// Setting this makes `ValidateNbNivSupBp` accept a missing above-ground level count for
        /// the main building.
        /// </summary>
        public bool IsNbrNiveauxSupInconnu
        {
            get { return _isNbrNiveauxSupInconnu; }
            set
            {
                if (_isNbrNiveauxSupInconnu != value)
                {
                    _isNbrNiveauxSupInconnu = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.IsNbrNiveauxSupInconnu));   
                }
            }
        }

        [XmlElement(ElementName="nbr_nivinf_bp")]
        [LibelleAttribute("Niveaux sous-sol")]
        [System.ComponentModel.Description("Nombre de niveaux en sous sol du bât. principal")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].BP-nb-niv-enSousSol[0]")]
        public int? NombreNiveauxInf
        {
            get { return _nombreNiveauxInf; }
            set
            {
                if (_nombreNiveauxInf != value)
                {
                    _nombreNiveauxInf = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.NombreNiveauxInf)); 
                }
            }
        }

        public bool ShouldSerializeNombreNiveauxInf()
        {
            return NombreNiveauxInf.HasValue;
        }

        public int NombreNiveauxInfInteger
        {
            get { return NombreNiveauxInf.HasValue ? NombreNiveauxInf.Value : 0; }
        }

        /// <summary>
        /// Setting this makes `ValidateNbNivBpSousSol` accept a missing below-ground level count
        /// for the main building.
        /// </summary>
        public bool IsNbrNiveauxInfInconnu
        {
            get { return _isNbrNiveauxInfInconnu; }
            set
            {
                if (_isNbrNiveauxInfInconnu != value)
                {
                    _isNbrNiveauxInfInconnu = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.IsNbrNiveauxInfInconnu));   
                }
            }
        }

        [XmlElement(ElementName="nbr_nivsup_bs")]
        [LibelleAttribute("Niveaux en élévation")]        
        [System.ComponentModel.Description("Nombre de niveaux en élévation du bât. secondaire")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].BS-nb-niv-enElevation[0]")]
        public int? NombreNiveauxSuppSecondaire
        {
            get { return _nombreNiveauxSuppSecondaire; }
            set
            {
                if (_nombreNiveauxSuppSecondaire != value)
                {
                    _nombreNiveauxSuppSecondaire = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.NombreNiveauxSuppSecondaire)); 
                }
            }
        }

        public bool ShouldSerializeNombreNiveauxSuppSecondaire()
        {
            return NombreNiveauxSuppSecondaire.HasValue;
        }

        public int NombreNiveauxSuppSecondaireInteger
        {
            get { return NombreNiveauxSuppSecondaire.HasValue ? NombreNiveauxSuppSecondaire.Value : 0; }
        }

        [XmlElement(ElementName="nbr_nivinf_bs")]
        [LibelleAttribute("Niveaux sous-sol")]        
        [System.ComponentModel.Description("Nombre de niveaux en sous sol du bât. secondaire")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].BS-nb-niv-enSousSol[0]")]
        public int? NombreNiveauxInfSecondaire
        {
            get { return _nombreNiveauxInfSecondaire; }
            set
            {
                if (_nombreNiveauxInfSecondaire != value)
                {
                    _nombreNiveauxInfSecondaire = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.NombreNiveauxInfSecondaire)); 
                }
            }
        }

        public bool ShouldSerializeNombreNiveauxInfSecondaire()
        {
            return NombreNiveauxInfSecondaire.HasValue;
        }

        public int NombreNiveauxInfSecondaireInteger
        {
            get { return NombreNiveauxInfSecondaire.HasValue ? NombreNiveauxInfSecondaire.Value : 0; }
        }

        /// <summary>
        /// Required under "Perval4_1"; `RGnbr_logementsWarning` adds warnings when the count is
        /// above 100, or when it is zero and the usage includes housing.
        /// </summary>
        [NotNullValidator(Ruleset = "Perval4_1", MessageTemplate = "L'élément ne doit pas être vide")]
        [XmlElement(ElementName="nbr_logements")]
        [LibelleAttribute("Nombre de logements")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].nb-logements[0]")]
        public int? NombreLogements
        {
            get { return _nombreLogements; }
            set
            {
                if (_nombreLogements != value)
                {
                    _nombreLogements = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.NombreLogements));   
                }
            }
        }

        public bool ShouldSerializeNombreLogements()
        {
            return NombreLogements.HasValue;
        }

        public int NombreLogementsInteger
        {
            get { return NombreLogements.HasValue ? NombreLogements.Value : 0; }
        }

        /// <summary>
        /// Required under "Perval4_1"; `RGnbr_locauxactiviteWarning` adds warnings when the count
        /// is above 50, or when it is zero or missing and the usage implies business premises.
        /// </summary>
        [NotNullValidator(Ruleset = "Perval4_1", MessageTemplate = "L'élément ne doit pas être vide")]
        [XmlElement(ElementName="nbr_locauxactivite")]
        [LibelleAttribute("Nb. de locaux d'activité")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].nb-locauxActivite[0]")]
        public int? NombreLocauxActivite
        {
            get { return _nombreLocauxActivite; }
            set
            {
                if (_nombreLocauxActivite != value)
                {
                    _nombreLocauxActivite = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.NombreLocauxActivite)); 
                }
            }
        }

        public bool ShouldSerializeNombreLocauxActivite()
        {
            return NombreLocauxActivite.HasValue;
        }

        public int NombreLocauxActiviteInteger
        {
            get { return NombreLocauxActivite.HasValue ? NombreLocauxActivite.Value : 0; }
        }

        /// <summary>
        /// No not-null rule here; `RGnbr_parkingWarning` only warns, and a null count triggers
        /// neither of its checks.
        /// </summary>
        [XmlElement(ElementName="nbr_parking")]
        [LibelleAttribute("Nombre de parkings")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].nb-parkings[0]")]
        public int? NombreParking
        {
            get { return _nombreParking; }
            set
            {
                if (_nombreParking != value)
                {
                    _nombreParking = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.NombreParking)); 
                }
            }
        }

        public bool ShouldSerializeNombreParking()
        {
            return NombreParking.HasValue;
        }

        public int NombreParkingInteger
        {
            get { return NombreParking.HasValue ? NombreParking.Value : 0; }
        }

        [XmlElement(ElementName="srf_sdhop_m2")]
        [LibelleAttribute("S.D.H.O.P")]
        [System.ComponentModel.Description("Surface totale des bâtiments en m²")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].surfaceTotale[0]")]
        public int? Sdhop
        {
            get { return _sdhop; }
            set
            {
                if (_sdhop != value)
                {
                    _sdhop = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.Sdhop));  
                }
            }
        }

        public bool ShouldSerializeSdhop()
        {
            return Sdhop.HasValue;
        }

        public int SdhopInteger
        {
            get { return Sdhop.HasValue ? Sdhop.Value : 0; }
        }

        /// <summary>
        /// `RGsrf_batie_m2Mandatory` checks this value against the parcel's
        /// `SurfaceCadastraleTotale` under both the 2008 and 4_1 rulesets.
        /// </summary>
        [XmlElement(ElementName="srf_batie_m2")]
        [LibelleAttribute("Surface au sol")]
        [System.ComponentModel.Description("Somme en m² des surfaces bâties au sol de l'ensemble des bâtiments")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].surfaceBaties[0]")]
        public int? SurfaceBatieSol
        {
            get { return _surfaceBatieSol; }
            set
            {
                if (_surfaceBatieSol != value)
                {
                    _surfaceBatieSol = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.SurfaceBatieSol));  
                }
            }
        }

        public bool ShouldSerializeSurfaceBatieSol()
        {
            return SurfaceBatieSol.HasValue;
        }

        public int SurfaceBatieSolInteger
        {
            get { return SurfaceBatieSol.HasValue ? SurfaceBatieSol.Value : 0; }
        }
                
        /// <summary>
        /// Rejects the blank `EnumOni._` under "Perval4_1" only, so the lift answer must be filled
        /// in for that ruleset.
        /// </summary>
        [XmlElement(ElementName="oni_ascenseur")]
        [LibelleAttribute("Ascenseur")]
        [DomainValidator(new object[]{EnumOni._}, Negated = true, Ruleset = "Perval4_1", MessageTemplate="Doit être renseigné")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].ascenseur[0]")]
        public EnumOni PresenceAscenseur
        {
            get { return _presenceAscenseur; }
            set
            {
                if (_presenceAscenseur != value)
                {
                    _presenceAscenseur = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.PresenceAscenseur));  
                }
            }
        }

        /// <summary>
        /// Older boolean form of the parking-area flag; `Maj4_1` turns true into
        /// `AireStationnement4_1 = Oui` and then clears this flag.
        /// </summary>
        [XmlElement(ElementName="on_aire_statio")]
        [LibelleAttribute("Présence d'une aire de stationnement")]
        public bool AireStationnement
        {
            get { return _aireStationnement; }
            set
            {
                if (_aireStationnement != value)
                {
                    _aireStationnement = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.AireStationnement));  
                }
            }
        }

        /// <summary>
        /// Three-state form that `RGnbr_parkingWarning` reads; a zero parking count with `Oui` here
        /// raises a warning.
        /// </summary>
        [LibelleAttribute("Présence d'une aire de stationnement")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].aireStationnement[0]")]
        public EnumOni AireStationnement4_1
        {
            get { return _aireStationnement4_1; }
            set
            {
                if (_aireStationnement4_1 != value)
                {
                    _aireStationnement4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.AireStationnement4_1));  
                }
            }
        }

        /// <summary>
        /// Older boolean form of the central-heating flag; `Maj4_1` moves a true value into
        /// `ChauffageCentral4_1`.
        /// </summary>
        [XmlElement(ElementName = "on_chauffage_central")]
        [LibelleAttribute("Présence d'un chauffage central")]
        public bool ChauffageCentral
        {
            get { return _chauffageCentral; }
            set
            {
                if (_chauffageCentral != value)
                {
                    _chauffageCentral = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.ChauffageCentral));   
                }
            }
        }

        [LibelleAttribute("Présence d'un chauffage central")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].chauffageCentral[0]")]
        public EnumOni ChauffageCentral4_1
        {
            get { return _chauffageCentral4_1; }
            set
            {
                if (_chauffageCentral4_1 != value)
                {
                    _chauffageCentral4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(i => i.ChauffageCentral4_1));   
                }
            }
        }

        #endregion

        #region METHODES

        /// <summary>
        /// Méthode de Mise à Jour pour le 4_1
        /// </summary>
        public void Maj4_1()
        {
            // Appel la méthode de base
            base.Maj4_1();

            // Reprise des valeurs booléennes pour Oui/Non/Inconnu
            if (_chauffageCentral)
            {
                // Only a true boolean is carried over. A false one leaves the three-state value as
                // it was rather than forcing `Non`. Writing the fields directly raises no
                // property-change notification.
                _chauffageCentral4_1 = EnumOni.Oui;
                // Clearing the boolean makes the method safe to call again. For example, heating
                // true and `_` in the three-state field gives `Oui` and false; a second call then
                // finds false and leaves any later edit to `ChauffageCentral4_1` alone.
                _chauffageCentral = false;
            }

            // Same one-way carry-over for the parking-area flag, with the same reset so a repeated
            // call changes nothing.
            if (_aireStationnement)
            {
                _aireStationnement4_1 = EnumOni.Oui;
                _aireStationnement = false;
            }
        }


        /// <summary>
        /// The 2008 mandatory set only checks the built surface against the cadastral total, plus
        /// the under-5-years rule run on this object.
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008")]
        private void Validate2008(ValidationResults results)
        {
            RGsrf_batie_m2Mandatory(results);
            this.ValidateMoinsDe5AnsEfa2008Mandatory(results);
        }

        /// <summary>
        /// Under "Perval4_1", mandatory errors and range warnings run in a single pass. The
        /// main-building basement count goes through `ValidateNbNivBpSousSol`, which honours the
        /// "unknown" flag, instead of `RGnbr_nivinf_bpWarning`.
        /// </summary>
        [SelfValidation(Ruleset = "Perval4_1")]
        private void Validate4_1Mandatory(ValidationResults results)
        {
            RGsrf_batie_m2Mandatory(results);
            this.ValidateMoinsDe5AnsEfa4_1Mandatory(results);

            ValidateNombreBatiments(results);
            RGnbr_locauxactiviteWarning(results);
            RGnbr_logementsWarning(results);
            ValidateNbNivBpSousSol(results); 
            RGnbr_nivinf_bsWarning(results);
            ValidateNbNivSupBp(results);            
            RGnbr_nivsup_bsInvalideWarning(results);
            RGnbr_parkingWarning(results);
            this.ValidateEfaEpoqueConstruction4_1(results);
            this.ValidateMoinsAnsEpoqueConstruction(results);

            this.ValidateMoinsDe5AnsAnneeConstruction4_1Warning(results);
            // 1800 is passed as the year threshold for the construction-year warning.
            this.ValidateAnneeConstructionWarning(results, 1800);
        }

        /// <summary>
        /// Warnings for the 2008 format, kept in a ruleset of their own apart from "Perval2008".
        /// The basement count here uses `RGnbr_nivinf_bpWarning`, which ignores the "unknown" flag.
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008Warning")]
        private void Validate2008Warning(ValidationResults results)
        {
            ValidateNombreBatiments(results);
            RGnbr_locauxactiviteWarning(results);
            RGnbr_logementsWarning(results);
            RGnbr_nivinf_bpWarning(results);
            RGnbr_nivinf_bsWarning(results);
            ValidateNbNivSupBp(results);            
            RGnbr_nivsup_bsInvalideWarning(results);
            RGnbr_parkingWarning(results); 
            this.ValidateEfaAnneeConstruction2008Warning(results);
            this.ValidateEfaEpoqueConstruction2008(results);

            this.ValidateMoinsDe5AnsAnneeConstruction(results);
        }

        /// <summary>
        /// Checks run in turn and can each add a result, except that null and zero stay apart. Null
        /// gives only the error: its `Integer` twin is 0, which is not above 5, and `null == 0` is
        /// false. 0 gives only the zero warning. 7 gives only the above-5 warning.
        /// </summary>
        private void ValidateNbNivBpSousSol(ValidationResults results)
        {
            if (IsNbrNiveauxInfInconnu)
                return;

            if (NombreNiveauxInf == null)
                results.AddResult(new ValidationResult("L'élément ne doit pas être vide",
                                                          this, "NombreNiveauxInf", null, ValidationCategory.Perval_Erreur, null));

            if (NombreNiveauxInfInteger > 5)
                results.AddResult(new ValidationResult("Attention, supérieur à 5.",
                                                    this, "NombreNiveauxInf", null,
                                                    ValidationCategory.Perval_Warning, null));
            if (NombreNiveauxInf == 0)
                results.AddResult(new ValidationResult("Attention, égal à zéro.",
                                                   this, "NombreNiveauxInf", null,
                                                   ValidationCategory.Perval_Warning, null));
        }

        /// <summary>
        /// The nullable int becomes a nullable decimal so it can be compared with
        /// `SurfaceCadastraleTotale`. A lifted comparison with null on either side is false, so a
        /// missing value adds no error. Example: 300 against a total of 250 reports an error that
        /// quotes 250.
        /// </summary>
        private void RGsrf_batie_m2Mandatory(ValidationResults results)
        {
            decimal? decSurfaceBatieBp = SurfaceBatieSol;

            if (decSurfaceBatieBp > SurfaceCadastraleTotale)
                results.AddResult(new ValidationResult("Ne peut être supérieur à la surface cadastrale totale du bien (" + SurfaceCadastraleTotale + ").",
                                                          this, "SurfaceBatieSol", null, ValidationCategory.Perval_Erreur, null));
        }

        /// <summary>
        /// A year of 0 (or null, through the `Integer` twin) counts as not entered. Only years from
        /// 1 to 1799 add the resource-text warning.
        /// </summary>
        private void RGaa_constructionWarning(ValidationResults results)
        {
            if (AnneeConstructionInteger != 0 && AnneeConstructionInteger < 1800)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningAvant1800,
                                                    this, "AnneeConstruction", null,
                                                    ValidationCategory.Perval_Warning, null));
            }
        }

        private void RGnbr_parkingWarning(ValidationResults results)
        {
            // Compares the nullable count, so a missing parking count does not trigger this
            // warning even when the parking-area answer is `Oui`.
            if (NombreParking == 0 && AireStationnement4_1 == EnumOni.Oui)
            {
                results.AddResult(new ValidationResult("Si présence d'une aire de stationnement, doit être différent de 0.",
                                                       this, "NombreParking", null,
                                                       ValidationCategory.Perval_Warning, null));
            }
            // Independent of the check above. A lifted comparison with null is false, so only a
            // set value of 501 or more warns.
            if (NombreParking > 500)
            {
                results.AddResult(new ValidationResult("Attention, supérieur à 500.",
                                                       this, "NombreParking", null,
                                                       ValidationCategory.Perval_Warning, null)); 
            }
        }

        private void RGnbr_nivsup_bsInvalideWarning(ValidationResults results)
        {
            // A null count reads as 0 through the `Integer` twin and adds no warning; 21 or more
            // does.
            if (NombreNiveauxSuppSecondaireInteger > 20)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningSuperieur20,
                                                    this, "NombreNiveauxSuppSecondaire", null,
                                                    ValidationCategory.Perval_Warning, null));
            }
        }

        /// <summary>
        /// Works like the basement check: skipped when marked unknown, error on null, then a range
        /// warning above 20. There is no zero warning for above-ground levels.
        /// </summary>
        private void ValidateNbNivSupBp(ValidationResults results)
        {
            if (IsNbrNiveauxSupInconnu)
                return;

            if (NombreNiveauxSupp == null)
                results.AddResult(new ValidationResult("L'élément ne doit pas être vide",
                                                         this, "NombreNiveauxSupp", null, ValidationCategory.Perval_Erreur, null));

            // Null was already reported above and reads as 0 here, so it never also adds this
            // warning.
            if (NombreNiveauxSuppInteger > 20)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningSuperieur20,
                                                       this, "NombreNiveauxSupp", null,
                                                       ValidationCategory.Perval_Warning, null));
            }
        }

        private void RGnbr_nivinf_bsWarning(ValidationResults results)
        {
            if (NombreNiveauxInfSecondaireInteger > 5)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningSuperieur5,
                                                       this, "NombreNiveauxInfSecondaire", null,
                                                       ValidationCategory.Perval_Warning, null));
            }
        }

        private void RGnbr_nivinf_bpWarning(ValidationResults results)
        {
            // Warns on 0 or on anything above 5, except exactly 99. Since null reads as 0 here, a
            // missing count warns too. Examples: 99 and 3 pass, 6 warns, null warns.
            if (NombreNiveauxInfInteger == 0 || (NombreNiveauxInfInteger > 5 && NombreNiveauxInfInteger != 99))
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningEntreZeroEt4,
                                                       this, "NombreNiveauxInf", null,
                                                       ValidationCategory.Perval_Warning, null));
            }
        }

        private void RGnbr_logementsWarning(ValidationResults results)
        {
            // The two checks cannot both fire. The zero check compares the nullable value, so a
            // missing count is not warned about here, whatever the usage.
            if (NombreLogementsInteger > 100)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningSuperieur100,
                                                    this, "NombreLogements", null,
                                                    ValidationCategory.Perval_Warning, null));
            }
            else if (NombreLogements == 0 && (Usage == EnumUsageImmeuble.MixteProfessionnel_Habitation || Usage == EnumUsageImmeuble.Habitation))
            {
                // Raised only for the two usages that include housing, where zero dwellings warns;
                // other usages accept 0.
                results.AddResult(new ValidationResult("Attention, le nombre de logement devrait être différent de zéro dans les cas Mixte professionnel / habitation et Habitation.",
                                                    this, "NombreLogements", null,
                                                    ValidationCategory.Perval_Warning, null));
            }
        }

        private void RGnbr_locauxactiviteWarning(ValidationResults results)
        {
            // Above 50 warns whatever the usage. Otherwise the zero check uses the `Integer` twin,
            // so a missing count also warns. Example: null with `Commercial` warns, while null
            // with `Habitation` does not.
            if (NombreLocauxActiviteInteger > 50)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningSuperieur50,
                                                    this, "NombreLocauxActivite", null,
                                                    ValidationCategory.Perval_Warning, null));
            }
            else if (NombreLocauxActiviteInteger == 0 && (
                        Usage == EnumUsageImmeuble.Commercial || Usage == EnumUsageImmeuble.Entrepot || Usage == EnumUsageImmeuble.Industriel 
                        || Usage == EnumUsageImmeuble.MixteProfessionnel_Habitation || Usage == EnumUsageImmeuble.Mixte_professionnelUniquement || Usage == EnumUsageImmeuble.ProfessionnelLiberal
                        || Usage == EnumUsageImmeuble.ExploitationAgricole || Usage == EnumUsageImmeuble._))
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningEqualsZero,
                                                    this, "NombreLocauxActivite", null,
                                                    ValidationCategory.Perval_Warning, null));
            }
        }

        /// <summary>
        /// A missing count returns at once and is reported as an error only by the not-null
        /// attribute under "Perval4_1". A set value is then checked at both ends: 0 warns, 11
        /// warns, and 1 to 10 pass.
        /// </summary>
        private void ValidateNombreBatiments(ValidationResults results)
        {
            if (NombreBatiments == null)
                return;

            // After the null return above, the `Integer` twin holds the real value, so 0 here
            // means an explicit zero.
            if (NombreBatimentsInteger == 0)
            {
                results.AddResult(new ValidationResult("Attention, égal à 0",
                                                       this, "NombreBatiments", null,
                                                       ValidationCategory.Perval_Warning, null));
            }

            if (NombreBatimentsInteger > 10)
            {
                results.AddResult(new ValidationResult("Attention, supérieur à 10",
                                                     this, "NombreBatiments", null,
                                                    ValidationCategory.Perval_Warning, null));
            }
        }

        #endregion
    }
}

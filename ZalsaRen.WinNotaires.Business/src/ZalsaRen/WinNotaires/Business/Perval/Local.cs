/*
 * Holds the details of a premises within a property record: its usage, surfaces, floor, parking
 * count, land surface, presence flags and energy and climate labels. Each property setter stores a
 * new value and raises a change notification only when the value differs. Most presence flags
 * exist twice, as a bool mapped to an XML element and as an EnumOni "4_1" counterpart bound to a
 * form field, and Maj4_1 copies true bools into their counterparts. Three self-validation methods,
 * one per ruleset name, run shared rule helpers that append errors and warnings to a
 * ValidationResults. Nullable numbers have ShouldSerialize methods and zero-defaulting accessors
 * that the rules read.
 */
#region Using Directives

using System.Xml;
using System.Xml.Serialization;

using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;

using ZalsaRen.Common.Extensions;

using Ralbenex.WinNotaires.Data.Properties;
using Ralbenex.Common;

#endregion

namespace ZalsaRen.WinNotaires.Business.Perval
{
    /// <summary>
    /// The private methods marked SelfValidation at the end carry the cross-field rules, grouped by
    /// the ruleset names Perval2008, Perval4_1 and Perval2008Warning.
    /// </summary>
    [HasSelfValidation]
    public class Local : DetailBienAbstractComplex, IPerval4_1
    {
        #region Protected Fields
        protected EnumUsageLocal _usage;
        protected int? _surfaceLocalPrincipal;
        /// <summary>
        /// Bool flag mapped to "on_metre"; its EnumOni counterpart below receives Oui from it
        /// during Maj4_1.
        /// </summary>
        protected bool _metreProfessionnel;
        protected EnumOni _metreProfessionnel4_1;
        protected decimal? _etageLocalPrincipal;
        protected int? _nombreParking;
        protected int? _surfaceTerrain;
        protected bool _presenceLocalAnnexe;
        protected EnumOni _presenceLocalAnnexe4_1;
        protected int? _surfaceLocalAnnexe;
        protected bool _presenceAscenseur;
        protected EnumOni _presenceAscenseur4_1;
        protected bool _presenceReserve;
        protected EnumOni _presenceReserve4_1;
        protected bool _presenceCave;
        protected EnumOni _presenceCave4_1;
        protected bool _presenceCellier;
        protected EnumOni _presenceCellier4_1;
        /// <summary>
        /// Bool counterpart of _presenceAireStationnement; the names differ, but Maj4_1 pairs them
        /// like the other flags.
        /// </summary>
        protected bool _aireStationnement;
        protected EnumOni _presenceAireStationnement;
        protected EnumEtiquetteEnergieLocalActivite _etiquetteEnergie;
        protected EnumEtiquetteClimatLocalActivite _etiquetteClimat;

        /// <summary>
        /// Starts true and is read or written only by ShowSurfaceTerrain; no validation rule in
        /// this class consults it.
        /// </summary>
        private bool _showSurfaceTerrain = true;
        #endregion

        #region Public Interface
        #region General
        /// <summary>
        /// The negated domain validator flags the placeholder value EnumUsageLocal._ as not filled,
        /// under the Perval2008 ruleset only. Usage also decides whether RGSurfaceTerrainWarning
        /// warns about a missing land surface.
        /// </summary>
        [XmlElement("cod_usage")]
        [Libelle("Usage")]
        [DomainValidator(EnumUsageLocal._, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].usage[0]")]
        public EnumUsageLocal Usage
        {
            get { return _usage; }
            set
            {
                // The equality guard keeps the setter from raising a notification when the same
                // value is assigned again; every setter in this class follows this pattern.
                if (_usage != value)
                {
                    _usage = value;
                    // The name is taken from a lambda rather than a literal, so it follows a
                    // rename of the property.
                    NotifyPropertyChanged(this.GetPropertyName(o => o.Usage));
                }
            }
        }

        /// <summary>
        /// Null fails only the Perval4_1 ruleset; under Perval2008 an empty surface passes the
        /// attribute check, and ValidateSurfaceLocalPrincipal skips it.
        /// </summary>
        [XmlElement(ElementName = "srf_local_princ")]
        [Libelle("Surface du local principal")]
        [NotNullValidator(MessageTemplate = "Doit être renseigné", Ruleset = "Perval4_1")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].surface-tot-batiment[0]")]
        public int? SurfaceLocalPrincipal
        {
            get { return _surfaceLocalPrincipal; }
            set
            {
                if (_surfaceLocalPrincipal != value)
                {
                    _surfaceLocalPrincipal = value;
                    NotifyPropertyChanged(this.GetPropertyName(l => l.SurfaceLocalPrincipal));
                }
            }
        }

        /// <summary>
        /// Returns false while the value is null, so the serializer leaves out the srf_local_princ
        /// element instead of writing an empty one.
        /// </summary>
        public bool ShouldSerializeSurfaceLocalPrincipal()
        {
            return SurfaceLocalPrincipal.HasValue;
        }
        
        /// <summary>
        /// Reads null as 0 so the rules can compare with plain integers; as a result, null and an
        /// explicit 0 look the same to every rule that uses this accessor.
        /// </summary>
        public int SurfaceLocalPrincipalInteger
        {
            get { return (SurfaceLocalPrincipal.HasValue ? SurfaceLocalPrincipal.Value : 0); }
        }

        [XmlElement("on_metre")]
        [Libelle("Métré par un professionnel")]
        public bool MetreProfessionnel
        {
            get { return _metreProfessionnel; }
            set
            {
                if (_metreProfessionnel != value)
                {
                    _metreProfessionnel = value;
                    NotifyPropertyChanged(this.GetPropertyName(l => l.MetreProfessionnel));
                }
            }
        }

        /// <summary>
        /// Has no XmlElement mapping, unlike the bool above; it is the field bound to the form.
        /// </summary>
        [Libelle("Métré par un professionnel")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].metreParProfessionnel[0]")]
        public EnumOni MetreProfessionnel4_1
        {
            get { return _metreProfessionnel4_1; }
            set
            {
                if (_metreProfessionnel4_1 != value)
                {
                    _metreProfessionnel4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(l => l.MetreProfessionnel4_1));
                }
            }
        }

        /// <summary>
        /// Decimal, so a floor such as 2.5 can be stored; the rules compare it with -5 and 10
        /// through EtageLocalPrincipalDecimal.
        /// </summary>
        [XmlElement(ElementName = "niv_local_princ")]
        [Libelle("Etage du local principal")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].etage[0]")]
        public decimal? EtageLocalPrincipal
        {
            get { return _etageLocalPrincipal; }
            set
            {
                if (_etageLocalPrincipal != value)
                {
                    _etageLocalPrincipal = value;
                    NotifyPropertyChanged(this.GetPropertyName(l => l.EtageLocalPrincipal));
                }
            }
        }

        public bool ShouldSerializeEtageLocalPrincipal()
        {
            return EtageLocalPrincipal.HasValue;
        }

        public decimal EtageLocalPrincipalDecimal
        {
            // A null floor becomes 0, which is inside the range that RGEtageWarning accepts, so an
            // empty floor never produces a floor warning.
            get { return (EtageLocalPrincipal.HasValue ? EtageLocalPrincipal.Value : 0); }
        }

        /// <summary>
        /// The AireStationnement setter resets this to null when it is switched off, and that reset
        /// raises this property's own notification.
        /// </summary>
        [XmlElement(ElementName = "nbr_parking")]
        [Libelle("Nombre de parkings")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].nb-parkings[0]")]
        public int? NombreParking
        {
            get { return _nombreParking; }
            set
            {
                if (_nombreParking != value)
                {
                    _nombreParking = value;
                    NotifyPropertyChanged(this.GetPropertyName(l => l.NombreParking));
                }
            }
        }

        public bool ShouldSerializeNombreParking()
        {
            return NombreParking.HasValue;
        }
        
        public int NombreParkingInteger
        {
            // Null counts as zero parkings, so both parking rules treat an empty count the same as
            // 0.
            get { return (NombreParking.HasValue ? NombreParking.Value : 0); }
        }

        [XmlElement(ElementName = "srf_ter")]
        [Libelle("Surface du terrain")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].surfaceTerrain[0]")]
        public int? SurfaceTerrain
        {
            get { return _surfaceTerrain; }
            set
            {
                if (_surfaceTerrain != value)
                {
                    _surfaceTerrain = value;
                    NotifyPropertyChanged(this.GetPropertyName(l => l.SurfaceTerrain));
                }
            }
        }

        public bool ShouldSerializeSurfaceTerrain()
        {
            return SurfaceTerrain.HasValue;
        }

        public int SurfaceTerrainInteger
        {
            get { return (SurfaceTerrain.HasValue ? SurfaceTerrain.Value : 0); }
        }

        /// <summary>
        /// This is the only setter here that names itself with a string literal instead of
        /// GetPropertyName.
        /// </summary>
        public bool ShowSurfaceTerrain
        {
            get { return _showSurfaceTerrain; }
            set 
            {
                if (_showSurfaceTerrain != value)
                {
                    _showSurfaceTerrain = value;
                    NotifyPropertyChanged("ShowSurfaceTerrain");
                }
            }
        }

        [XmlElement("on_annexes")]
        [Libelle("Présence d'un local annexe")]
        public bool PresenceLocalAnnexe
        {
            get { return _presenceLocalAnnexe; }
            set
            {
                if (_presenceLocalAnnexe != value)
                {
                    _presenceLocalAnnexe = value;
                    NotifyPropertyChanged(this.GetPropertyName(l => l.PresenceLocalAnnexe));
                }
            }
        }

        /// <summary>
        /// Set from the form; Maj4_1 writes Oui here when the legacy bool is true, and
        /// RGsrf_annexesWarning reads this value rather than the bool.
        /// </summary>
        [Libelle("Présence d'un local annexe")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].localAnnexe[0]")]
        public EnumOni PresenceLocalAnnexe4_1
        {
            get { return _presenceLocalAnnexe4_1; }
            set
            {
                if (_presenceLocalAnnexe4_1 != value)
                {
                    _presenceLocalAnnexe4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(l => l.PresenceLocalAnnexe4_1));
                }
            }
        }

        /// <summary>
        /// Checked by RGsrf_annexesWarning against the annexe flag and against the 5 and 2000
        /// bounds.
        /// </summary>
        [XmlElement(ElementName="srf_annexes")]
        [Libelle("Surface du local annexe")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].surfaceLocalAnnexe[0]")]
        public int? SurfaceLocalAnnexe
        {
            get { return _surfaceLocalAnnexe; }
            set
            {
                if (_surfaceLocalAnnexe != value)
                {
                    _surfaceLocalAnnexe = value;
                    NotifyPropertyChanged(this.GetPropertyName(l => l.SurfaceLocalAnnexe));
                }
            }
        }

        public bool ShouldSerializeSurfaceLocalAnnexe()
        {
            return SurfaceLocalAnnexe.HasValue;
        }

        public int SurfaceLocalAnnexeInteger
        {
            get { return (SurfaceLocalAnnexe.HasValue ? SurfaceLocalAnnexe.Value : 0); }
        }

        [XmlElement("on_ascenseur")]
        [Libelle("Présence d'un ascenseur")]
        public bool PresenceAscenseur
        {
            get { return _presenceAscenseur; }
            set
            {
                if (_presenceAscenseur != value)
                {
                    _presenceAscenseur = value;
                    NotifyPropertyChanged(this.GetPropertyName(l => l.PresenceAscenseur));
                }
            }
        }

        [Libelle("Présence d'un ascenseur")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].ascenseur[0]")]
        public EnumOni PresenceAscenseur4_1
        {
            get { return _presenceAscenseur4_1; }
            set
            {
                if (_presenceAscenseur4_1 != value)
                {
                    _presenceAscenseur4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(a => a.PresenceAscenseur4_1));
                }
            }
        }

        [XmlElement("on_reserves")]
        [Libelle("Présence d'une réserve")]
        public bool PresenceReserve
        {
            get { return _presenceReserve; }
            set
            {
                if (_presenceReserve != value)
                {
                    _presenceReserve = value;
                    NotifyPropertyChanged(this.GetPropertyName(l => l.PresenceReserve));
                }
            }
        }

        /// <summary>
        /// Unlike most EnumOni counterparts, this one carries no form field attribute; the same
        /// holds for PresenceCave4_1.
        /// </summary>
        [Libelle("Présence d'une réserve")]
        public EnumOni PresenceReserve4_1
        {
            get { return _presenceReserve4_1; }
            set
            {
                if (_presenceReserve4_1 != value)
                {
                    _presenceReserve4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(l => l.PresenceReserve4_1));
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

        [Libelle("Cave")]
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

        [XmlElement("on_cellier")]
        [Libelle("Cellier")]
        public bool PresenceCellier
        {
            get { return _presenceCellier; }
            set
            {
                if (_presenceCellier != value)
                {
                    _presenceCellier = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceCellier));
                }
            }
        }

        [Libelle("Cellier")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].cellier[0]")]
        public EnumOni PresenceCellier4_1
        {
            get { return _presenceCellier4_1; }
            set
            {
                if (_presenceCellier4_1 != value)
                {
                    _presenceCellier4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceCellier4_1));
                }
            }
        }

        /// <summary>
        /// The legacy parking flag; the Perval2008 rules compare it with NombreParking.
        /// </summary>
        [XmlElement("on_aire_statio")]
        [Libelle("Présence d'une aire de stationnement")]
        public bool AireStationnement
        {
            get { return _aireStationnement; }
            set
            {
                if (_aireStationnement != value)
                {
                    _aireStationnement = value;
                    NotifyPropertyChanged(this.GetPropertyName(l => l.AireStationnement));
                    // Switching the area off also clears the parking count, so a count cannot
                    // remain without an area. Switching it on leaves the count unchanged, and the
                    // EnumOni PresenceAireStationnement setter clears nothing.
                    if (!_aireStationnement)
                        NombreParking = null;
                }
            }
        }

        /// <summary>
        /// The EnumOni counterpart of AireStationnement, despite having no 4_1 suffix;
        /// RGnbr_parking4_1Mandatory reads this one.
        /// </summary>
        [Libelle("Présence d'une aire de stationnement")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].aireStationnement[0]")]
        public EnumOni PresenceAireStationnement
        {
            get { return _presenceAireStationnement; }
            set
            {
                if (_presenceAireStationnement != value)
                {
                    _presenceAireStationnement = value;
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceAireStationnement));
                }
            }
        }
        
        /// <summary>
        /// Under Perval4_1, the placeholder EnumEtiquetteEnergieLocalActivite._ is reported as not
        /// filled; EtiquetteClimat below follows the same rule with its own enum.
        /// </summary>
        [Libelle("Etiquette du diagnostic de performance énergétique concernant la performance énergétique du logement")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].etiquetteEnergie[0]")]
        [DomainValidator(EnumEtiquetteEnergieLocalActivite._,  Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public EnumEtiquetteEnergieLocalActivite EtiquetteEnergie 
        {
            get { return this._etiquetteEnergie; }
            set
            { 
                if (this._etiquetteEnergie != value)
                {
                    this._etiquetteEnergie = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(o => o.EtiquetteEnergie));
                }
            }
        }

        [Libelle("Etiquette du diagnostic de performance énergétique concernant l'émission de gaz à effet de serre du logement")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].etiquetteClimat[0]")]
        [DomainValidator(EnumEtiquetteClimatLocalActivite._, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public EnumEtiquetteClimatLocalActivite EtiquetteClimat 
        {
            get { return this._etiquetteClimat; }
            set
            {
                if (this._etiquetteClimat != value)
                {
                    this._etiquetteClimat = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(o => o.EtiquetteClimat));
                }
            }
        }
        #endregion
        #endregion

        #region Protected Interface
        /// <summary>
        /// Declared with new, so a call through a reference of the base type runs only the base
        /// version. The base update runs first, then each bool flag that is true becomes Oui on its
        /// EnumOni counterpart and is reset to false. Fields are written directly, so no change
        /// notifications are raised. A false bool leaves the counterpart as it was, and does not
        /// set it to another value. A second call changes nothing more, because the bools are
        /// already false.
        /// </summary>
        public new void Maj4_1()
        {
            base.Maj4_1();

            if (_metreProfessionnel)
            {
                _metreProfessionnel4_1 = EnumOni.Oui;
                // Resetting the bool after the copy keeps a later call from copying it again.
                _metreProfessionnel = false;
            }

            if (_presenceLocalAnnexe)
            {
                _presenceLocalAnnexe4_1 = EnumOni.Oui;
                _presenceLocalAnnexe = false;
            }

            if (_presenceAscenseur)
            {
                _presenceAscenseur4_1 = EnumOni.Oui;
                _presenceAscenseur = false;
            }

            if (this._presenceReserve)
            {
                this._presenceReserve4_1 = EnumOni.Oui;
                this._presenceReserve = false;
            }

            if (this._presenceCave)
            {
                this._presenceCave4_1 = EnumOni.Oui;
                this._presenceCave = false;
            }

            if (this._presenceCellier)
            {
                this._presenceCellier4_1 = EnumOni.Oui;
                this._presenceCellier = false;
            }

            if (_aireStationnement)
            {
                // The bool AireStationnement is cleared through its field, not its setter, so
                // NombreParking is kept rather than reset to null.
                _presenceAireStationnement = EnumOni.Oui;
                _aireStationnement = false;
            }
        }
        #endregion

        #region Private Interface
        #region Validation
        #region Perval 2008
        /// <summary>
        /// Runs only the Perval2008 mandatory rules, which read the legacy bool AireStationnement.
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008")]
        private void Validate2008Mandatory(ValidationResults results)
        {
            // This rule and the next test the same condition but attach different messages to
            // different members. For example, NombreParking 3 with AireStationnement false yields
            // two errors: one on AireStationnement and one on NombreParking.
            this.RGon_aire_statioMandatory(results);
            this.RGnbr_parking2008Mandatory(results);
            this.ValidateMoinsDe5AnsEfa2008Mandatory(results);
        }

        /// <summary>
        /// The Perval4_1 ruleset mixes mandatory errors with the warnings that Perval2008 keeps in
        /// a separate ruleset. Five of the helpers are shared with Validate2008Warning.
        /// </summary>
        [SelfValidation(Ruleset = "Perval4_1")]
        private void Validate4_1Mandatory(ValidationResults results)
        {
            this.RGnbr_parking4_1Mandatory(results);
            this.ValidateMoinsDe5AnsEfa4_1Mandatory(results);
            this.ValidateSurfaceLocalPrincipal(results);
            this.RGEtageWarning(results);
            this.RGnbr_parkingWarning(results);
            this.RGsrf_annexesWarning(results);
            this.RGSurfaceTerrainWarning(results);
            this.ValidateEfaEpoqueConstruction4_1(results);
            this.ValidateMoinsAnsEpoqueConstruction(results);
            this.ValidateMoinsDe5AnsAnneeConstruction4_1Warning(results); 
        }

        /// <summary>
        /// Reuses the surface, floor, parking, annexe and land rules of Perval4_1, then applies the
        /// construction checks for 2008, passing 1900 to ValidateAnneeConstructionWarning.
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008Warning")]
        private void Validate2008Warning(ValidationResults results)
        {
            this.ValidateSurfaceLocalPrincipal(results);
            this.RGEtageWarning(results);
            this.RGnbr_parkingWarning(results);
            this.RGsrf_annexesWarning(results);
            this.RGSurfaceTerrainWarning(results);
            this.ValidateEfaAnneeConstruction2008Warning(results);
            this.ValidateEfaEpoqueConstruction2008(results);
            this.ValidateMoinsDe5AnsAnneeConstruction(results);
            this.ValidateAnneeConstructionWarning(results, 1900);
        }

        /// <summary>
        /// Requires the legacy bool: any positive parking count without the stationing area flag is
        /// an error on NombreParking.
        /// </summary>
        private void RGnbr_parking2008Mandatory(ValidationResults results)
        {
            if (this.NombreParkingInteger > 0 && !this.AireStationnement)
            {
                results.AddResult(new ValidationResult(Resource.pervalValErrorLocalAireParking, this, "NombreParking", null, ValidationCategory.Error, null));
            }
        }

        /// <summary>
        /// Works in the opposite direction from the 2008 rule: an area marked Oui with a null or
        /// zero count flags both members. For example, Oui with NombreParking null yields two
        /// errors, while a count of 4 with the area not Oui passes this rule.
        /// </summary>
        private void RGnbr_parking4_1Mandatory(ValidationResults results)
        {
            if (this.PresenceAireStationnement == EnumOni.Oui && this.NombreParkingInteger == 0)
            {
                results.AddResult(new ValidationResult(Resource.pervalValErrorLocalAireParking, this, "NombreParking", null, ValidationCategory.Error, null));
                results.AddResult(new ValidationResult(Resource.pervalValErrorLocalAireParking, this, "PresenceAireStationnement", null, ValidationCategory.Error, null));
            }
        }

        /// <summary>
        /// Same test as RGnbr_parking2008Mandatory, but the nbParkings message is attached to
        /// AireStationnement.
        /// </summary>
        private void RGon_aire_statioMandatory(ValidationResults results)
        {
            if (this.NombreParkingInteger > 0 && !this.AireStationnement)
            {
                results.AddResult(new ValidationResult(Resource.pervalValErrorLocalNbParkings, this, "AireStationnement", null, ValidationCategory.Error, null));
            }
        }

        /// <summary>
        /// A null or zero land surface triggers a warning only for the usages H, LORA and LOYE;
        /// other usages and ShowSurfaceTerrain have no effect here.
        /// </summary>
        private void RGSurfaceTerrainWarning(ValidationResults results)
        {
            if (this.SurfaceTerrainInteger == 0 && (this.Usage == EnumUsageLocal.H || this.Usage == EnumUsageLocal.LORA || this.Usage == EnumUsageLocal.LOYE))
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningSurfTerrainNulle, this, "SurfaceTerrain", null, ValidationCategory.Warning, null));
            }
        }

        /// <summary>
        /// A null surface returns early and 0 passes silently. The other ranges are: 1–9 gives a
        /// warning, 10–2000 gives nothing, 2001–99999 gives a warning, and above 99999 gives an
        /// error. For example, 5 yields a warning and 150000 yields only the error. Negative values
        /// produce no message.
        /// </summary>
        private void ValidateSurfaceLocalPrincipal(ValidationResults results)
        {
            if (!this.SurfaceLocalPrincipal.HasValue)
                return;

            if (this.SurfaceLocalPrincipalInteger > 0 && this.SurfaceLocalPrincipalInteger < 10)
            {
                results.AddResult(new ValidationResult(Resource.pervalValErrorLocalMd10m, this, "SurfaceLocalPrincipal", null, ValidationCategory.Warning, null));
            }

            if (this.SurfaceLocalPrincipalInteger > 2000 && this.SurfaceLocalPrincipalInteger <= 99999)
            {
                results.AddResult(new ValidationResult(Resource.pervalValErrorLocalPd2000m, this, "SurfaceLocalPrincipal", null, ValidationCategory.Warning, null));
            }

            if (this.SurfaceLocalPrincipalInteger > 99999)
            {
                results.AddResult(new ValidationResult("Un à cinq chiffres", this, "SurfaceLocalPrincipal", null, ValidationCategory.Error, null));
            }
        }

        /// <summary>
        /// The bounds are exclusive: -5 and 10 pass, while -6 or 10.5 each produce a warning. A
        /// null floor is read as 0 and passes.
        /// </summary>
        private void RGEtageWarning(ValidationResults results)
        {
            if (this.EtageLocalPrincipalDecimal < -5)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningLocalEtageMdm5, this, "EtageLocalPrincipal", null, ValidationCategory.Warning, null));
            }
            if (this.EtageLocalPrincipalDecimal > 10)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningLocalEtagePd10, this, "EtageLocalPrincipal", null, ValidationCategory.Warning, null));
            }
        }

        /// <summary>
        /// Warns only above 100, so exactly 100 parkings passes.
        /// </summary>
        private void RGnbr_parkingWarning(ValidationResults results)
        {
            if (this.NombreParkingInteger > 100)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningNbParkingPd100, this, "NombreParking", null, ValidationCategory.Warning, null));
            }
        }

        /// <summary>
        /// This rule reads the EnumOni flag even under the Perval2008Warning ruleset. Oui with a
        /// null or 0 surface yields a warning, 1–4 yields a warning, and 2001–99999 yields a
        /// warning. Surfaces above 99999 get no annexe message here.
        /// </summary>
        private void RGsrf_annexesWarning(ValidationResults results)
        {
            if (this.SurfaceLocalAnnexeInteger == 0 && this.PresenceLocalAnnexe4_1 == EnumOni.Oui)
            {
                results.AddResult(new ValidationResult("Si présence d'un local annexe, doit être différent de 0.", this, "SurfaceLocalAnnexe", null, ValidationCategory.Warning, null));
            }

            if (this.SurfaceLocalAnnexeInteger > 0 && this.SurfaceLocalAnnexeInteger < 5)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningLocal2Md5m, this, "SurfaceLocalAnnexe", null, ValidationCategory.Warning, null));
            }

            if (this.SurfaceLocalAnnexeInteger > 2000 && this.SurfaceLocalAnnexeInteger <= 99999)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningLocal2Pd2000m, this, "SurfaceLocalAnnexe", null, ValidationCategory.Warning, null));
            }
        }

        #endregion
        #endregion
        #endregion
    }
}

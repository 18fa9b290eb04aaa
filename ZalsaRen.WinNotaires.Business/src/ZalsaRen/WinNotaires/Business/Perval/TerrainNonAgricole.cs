using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    #region Namespaces

    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ralbenex.Common;

    #endregion
    /// <summary>
    /// Terrain non agricole
    /// </summary>
    [HasSelfValidation]
    public class TerrainNonAgricole : DetailBienAbstractLots, IPerval4_1
    {
        #region Properties

        protected EnumUsageTerrain _usageTerrain;
        protected EnumOni _batimentADemolir;
        protected EnumViabilite _viabilite;
        protected EnumPOS _planOccupationSol;
        protected string _chaine;
        protected decimal? _tauxCOS;
        protected int? _surfaceHorsOeuvre;
        protected int? _largeurFacade;



        /// <summary>
        /// Complément à l'état descriptif : Usage Terrain
        /// </summary>
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].usage[0]")]
        [XmlElement("cod_usage")]
        [Description("Usage")]
        [Libelle("Usage Terrain")]
        [DomainValidator(EnumUsageTerrain._, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
        public EnumUsageTerrain UsageTerrain
        {
            get { return _usageTerrain; }
            set
            {
                // Notifying only on a real change avoids redundant change events. The same guard
                // is used in every setter of this class.
                if (_usageTerrain != value)
                {
                    _usageTerrain = value;
                    NotifyPropertyChanged(this.GetPropertyName(t => t.UsageTerrain));
                }
            }
        }

        /// <summary>
        /// Complément à l'état descriptif : Bâtiment à démolir
        /// </summary>

        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].aDemolir[0]")]
        [XmlElement("oni_encombre")]
        [Libelle("Bâtiment à démolir")]
        [DomainValidator(EnumOni._, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
        public EnumOni BatimentADemolir
        {
            get { return _batimentADemolir; }
            set
            {
                if (_batimentADemolir != value)
                {
                    _batimentADemolir = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.BatimentADemolir));
                }
            }
        }

        /// <summary>
        /// Complément à l'état descriptif : Viabilité
        /// </summary>
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].viabilite[0]")]
        [XmlElement("cod_viabilite")]
        [Description("Viabilité")]
        [Libelle("Viabilité")]
        [DomainValidator(EnumViabilite._, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
        public EnumViabilite Viabilite
        {
            get { return _viabilite; }
            set
            {
                if (_viabilite != value)
                {
                    _viabilite = value;
                    NotifyPropertyChanged(this.GetPropertyName(t => t.Viabilite));
                }
            }
        }

        /// <summary>
        /// Complément à l'état descriptif : Plan d'occupation des sols
        /// </summary>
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
                    NotifyPropertyChanged(this.GetPropertyName(t => t.PlanOccupationSol));
                }
            }
        }

        /// <summary>
        /// Chaine alpha numérique BD 4.2
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 10, Ruleset = "Perval4_1", MessageTemplate = "Chaîne alphanumérique contenant entre 1 et 10 caractères.")]
        public string Chaine
        {
            get
            {
                return _chaine;
            }
            set
            {
                if (_chaine != value)
                {
                    _chaine = value;
                    NotifyPropertyChanged(this.GetPropertyName(t => t.Chaine));
                }
            }
        }

        /// <summary>
        /// Complément à l'état descriptif : Coefficient d'occupation des sols
        /// </summary>
        [XmlElement(ElementName = "tx_cos")]
        [Libelle("C.O.S.")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].CoefficientOccupationSols[0]")]
        public decimal? TauxCOS
        {
            get { return _tauxCOS; }
            set
            {
                if (_tauxCOS != value)
                {
                    _tauxCOS = value;
                    NotifyPropertyChanged(this.GetPropertyName(t => t.TauxCOS));
                }
            }
        }

        /// <summary>
        /// Détermine si le taux COS doit être encodé dans le document XML
        /// </summary>
        public bool ShouldSerializeTauxCOS()
        {
            // XmlSerializer calls ShouldSerializeX by name convention. Returning false omits
            // tx_cos from the XML instead of writing an empty or nil element.
            return TauxCOS != null;
        }

        /// <summary>
        /// Taux COS sous forme de décimal
        /// </summary>
        public decimal TauxCOSDecimal
        {
            // Null reads as 0, so range checks on this value cannot tell "not entered" from zero.
            get { return TauxCOS ?? 0; }
        }

        /// <summary>
        /// Surface hors oeuvre
        /// </summary>
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].surfaceHorsOeuvreNette[0]")]
        [NotNullValidator(MessageTemplate = "Doit être renseigné", Ruleset = "Perval4_1")]
        [XmlElement(ElementName = "srf_shon_m2")]
        [Description("Surface Hors oeuvre nette")]
        [Libelle("Surface plancher constructible (m²) – (S.H.O.N)")]
        public int? SurfaceHorsOeuvre
        {
            get { return _surfaceHorsOeuvre; }
            set
            {
                if (_surfaceHorsOeuvre != value)
                {
                    _surfaceHorsOeuvre = value;
                    // This raises the name as a literal string, not through GetPropertyName, so
                    // renaming the property needs this string updated too.
                    NotifyPropertyChanged("SurfaceHorsOeuvre");
                }
            }
        }

        /// <summary>
        /// Détermine si la surface hors oeuvre doit être encodée dans le document XML
        /// </summary>
        public bool ShouldSerializeSurfaceHorsOeuvre()
        {
            return SurfaceHorsOeuvre != null;
        }

        /// <summary>
        /// Surface hors oeuvre avec une valeur non nulle.
        /// </summary>
        public int SurfaceHorsOeuvreInteger
        {
            get { return SurfaceHorsOeuvre ?? 0; }
        }

        /// <summary>
        /// Largeur de la facade
        /// </summary>
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].largeurFacadeMetres[0]")]
        [XmlElement(ElementName = "nbr_largeur_m")]
        [Description("Largeur de la façade")]
        [Libelle("Largeur de la façade")]
        public int? LargeurFacade
        {
            get { return _largeurFacade; }
            set
            {
                if (_largeurFacade != value)
                {
                    _largeurFacade = value;
                    // This is a literal property name as well, and must follow any rename.
                    NotifyPropertyChanged("LargeurFacade");
                }
            }
        }

        /// <summary>
        /// Détermine si la largeur de la façade doit être encodée dans le document XML
        /// </summary>
        public bool ShouldSerializeLargeurFacade()
        {
            return LargeurFacade != null;
        }

        /// <summary>
        /// Largeur de la façade sous forme d'entier
        /// </summary>
        public int LargeurFacadeInteger
        {
            get { return LargeurFacade ?? 0; }
        }

        #endregion
       

        #region IPerval Members

        /// <summary>
        /// Met à jour le detail du bien lors de la migration vers le format OpWin 4.1
        /// </summary>
        public void Maj4_1()
        {
        }

        #endregion

        #region HasSelfValidation pour le format 2008 obligatoire

        /// <summary>
        /// Validation d'un objet terrain non agricole
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008")]
        private void Validate2008Mandatory(ValidationResults results)
        {
            RGBatDemolirUsageMandatory(results);
            RGtx_cosMandatory(results);
            RGsrf_shon_m2Mandatory(results);
            RGtx_posMandatory(results);
        }

        /// <summary>
        /// Validation d'un objet Terrain non Agricole pour la Bd 4.1 (Création d'un format de publication)
        /// </summary>
        [SelfValidation(Ruleset = "Perval4_1")]
        private void Validate4_1Mandatory(ValidationResults results)
        {
            // Unlike the 2008 ruleset, the P.O.S. rule is not applied here. The S.H.O.N./C.O.S.
            // consistency check runs as part of this ruleset instead of a separate warning
            // ruleset.
            RGBatDemolirUsageMandatory(results);
            RGtx_cosMandatory(results);
            RGsrf_shon_m2Mandatory(results);
            RG181Shon(results);
            ValidateShon(results);
        }

        #endregion

        #region HasSelfValidation pour le format 2008 non obligatoire

        /// <summary>
        /// Validation d'un objet terrain non agricole
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008Warning")]
        private void Validate2008Warning(ValidationResults results)
        {
            // In 2008 the S.H.O.N./C.O.S. mismatch is only reported through this warning ruleset,
            // so it never blocks the mandatory 2008 validation.
            ValidateShon(results);
        }

        #endregion


        #region Methodes RG

        /// <summary>
        /// Si le terrain est un terrain à bâtir le champ POS doit être renseigné
        /// </summary>
        private void RGtx_posMandatory(ValidationResults results)
        {
            if (PlanOccupationSol == EnumPOS._ && IsTerrainABatir)
            {
                results.AddResult(new ValidationResult("Doit être renseigné",
                                                        this, "PlanOccupationSol", null, ValidationCategory.Mandatory));
            }
        }

        /// <summary>
        /// Le SHON doit être non nul.
        /// </summary>
        private void RGsrf_shon_m2Mandatory(ValidationResults results)
        {
            // A null S.H.O.N. reads as 0 through SurfaceHorsOeuvreInteger, so missing and zero
            // values are rejected alike.
            if (SurfaceHorsOeuvreInteger == 0 && IsTerrainABatir)
                results.AddResult(new ValidationResult("Doit être différent de zéro pour un terrain à bâtir.",
                                        this, "SurfaceHorsOeuvre", null, ValidationCategory.Mandatory));
        }

        /// <summary>
        /// Validation du Shon pour les Terrains Non Agricoles v2008
        /// </summary>
        private bool ShonInvalide()
        {
            // This is not called by any of the rulesets in this class. It treats zero S.H.O.N. as
            // invalid for every use except gardens, empty and unbuilt public use.
            return (SurfaceHorsOeuvreInteger == 0 &&
                    UsageTerrain != EnumUsageTerrain.CoursJardinsAgrements &&
                    UsageTerrain != EnumUsageTerrain._ &&
                    UsageTerrain != EnumUsageTerrain.UsagePublicNonBatiUsCulturelsSportifs);
        }

        /// <summary>
        /// Il faut renseigner le COS si le terrain a bâtir
        /// </summary>
        private void RGtx_cosMandatory(ValidationResults results)
        {
            // A null C.O.S. reads as 0 through TauxCOSDecimal, so missing and zero values are
            // rejected alike on building land.
            if (TauxCOSDecimal == 0 && IsTerrainABatir)
            {
                results.AddResult(new ValidationResult("Doit être différent de zéro pour un terrain à bâtir",
                                                        this, "TauxCOS", null, ValidationCategory.Mandatory));
            }
            // The null case falls back to 0 here, so only an entered value above 100 fails.
            // Exactly 100 is accepted, despite the message wording.
            if (TauxCOSDecimal > 100)
                results.AddResult(new ValidationResult("Doit être inférieur à 100.00.",
                                                        this, "TauxCOS", null, ValidationCategory.Mandatory));
        }

        /// <summary>
        /// Détermine si le terrain est un terrain à bâtir
        /// </summary>
        private bool IsTerrainABatir
        {
            get
            {
                return (!((UsageTerrain != EnumUsageTerrain.BatiIndustriel) &&
                    (UsageTerrain != EnumUsageTerrain.BatiLogementCollectif) &&
                    (UsageTerrain != EnumUsageTerrain.Commercial) &&
                    (UsageTerrain != EnumUsageTerrain.Individuel)) ||
                    (UsageTerrain == EnumUsageTerrain.Divers));
            }
        }

        /// <summary>
        /// Si le bâtiment est à démolir, l'usage du terrain ne doit pas être cours, jardins, agréments ou usage public non bâti
        /// </summary>
        private void RGBatDemolirUsageMandatory(ValidationResults results)
        {
            // Only an explicit OUI counts, so NON, Vide and any other value never raise this.
            if (BatimentADemolir == EnumOni.Oui &&
                (UsageTerrain == EnumUsageTerrain.CoursJardinsAgrements ||
                 UsageTerrain == EnumUsageTerrain.UsagePublicNonBatiUsCulturelsSportifs))
            {
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.pervalTerrainValWarningBatiment, this, "BatimentADemolir", null, ValidationCategory.Mandatory));
            }
        }

        private void RGcod_viabilite(ValidationResults results)
        {
        }

        /// <summary>
        /// Validation de la surface du SHON par rapport au COS
        /// </summary>
        private void ValidateShon(ValidationResults results)
        {
            // With no C.O.S. entered there is nothing to compare against, so the S.H.O.N. check is
            // skipped entirely rather than compared with zero.
            if (!TauxCOS.HasValue)
                return;

            // Truncation drops the fraction of a square metre. For example, a total of 1234 m² at
            // a C.O.S. of 45.5 gives 561.47, which becomes 561. The declared S.H.O.N. must equal
            // this exactly, or an optional warning is raised.
            int shon = (int)(Math.Truncate(SurfaceCadastraleTotale * TauxCOSDecimal / 100));

            if (SurfaceHorsOeuvreInteger != shon)
            {
                results.AddResult(new ValidationResult(
                    string.Format("Attention, différent de {0} m² = surface totale ({1} m²) x taux C.O.S. ({2} %).", shon,
                                  SurfaceCadastraleTotale, TauxCOS),
                    this,
                    "SurfaceHorsOeuvre",
                    null, ValidationCategory.Optionnal));
            }
        }

        /// <summary>
        /// Le SHON doit être non nul si le terrain est un terrain à bâtir quel que soit le UsageTerrain.
        /// </summary>
        protected void RG181Shon(ValidationResults results)
        {
            // This repeats the mandatory S.H.O.N. rule, but files the result as Optionnal. So in
            // the Perval4_1 ruleset, zero S.H.O.N. on building land produces both a mandatory and
            // an optional result.
            if (IsTerrainABatir && SurfaceHorsOeuvreInteger == 0)
            {
                results.AddResult(new ValidationResult("Si le terrain est un terrain à bâtir, le S.H.O.N doit être non nul.", this, "SurfaceHorsOeuvre", null,
                                                        ValidationCategory.Optionnal));
            }
        }

        #endregion

    }
}

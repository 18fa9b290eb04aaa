/*
 * Holds the garage part of a property record for Perval: its type, floor, number of places and
 * surface. Each setter raises a change notification only when the value really changes. The
 * nullable values are written to XML only when set, and their integer or decimal views turn an
 * empty value into zero so the rules can compare without null checks. Maj4_1 moves old data to 4.1
 * by turning floor 99 into the unknown-floor flag. The validation methods, picked by ruleset name,
 * combine the private rules below with inherited ones and add Save or Warning results.
 */
using System;
using System.Xml.Serialization;
using Ralbenex.Common;
using Ralbenex.WinNotaires.Data.Properties;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common.Perval;
namespace ZalsaRen.WinNotaires.Business.Perval
{
	/// <summary>
	/// Garage.
	/// </summary>
    [HasSelfValidationAttribute()]
    public class Garage : DetailBienAbstractComplex, IPerval4_1
    {
        #region Champs

        /// <summary>
        /// The value _ counts as not filled in: the negated DomainValidator on TypeGarage rejects
        /// it, but only in the Perval2008 ruleset.
        /// </summary>
        protected EnumTypeGarage _typeGarage;

        /// <summary>
        /// Null means no floor was entered; 0 is the ground floor and 99 is the old marker for a
        /// fully unknown floor, which Maj4_1 converts.
        /// </summary>
        protected decimal? _etage;

        protected bool _isEtageInconnu;

        protected int? _nombrePlaces;

        protected int? _surfaceGarage;

        #endregion

        #region Propriétés métier

        ///<summary>
        /// Le type du garage.
        /// </summary>
        [XmlElement("typ_gar")]
        [Libelle("Type de garage")]
        [DomainValidator(new object[] { EnumTypeGarage._ }, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].type[0]")]
        public EnumTypeGarage TypeGarage
        {
            get { return this._typeGarage; }
            set
            {
                // Comparing first keeps repeated assignments of the same value from raising a
                // notification.
                if (this._typeGarage != value)
                {
                    this._typeGarage = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(o => o.TypeGarage));
                }
            }
        }

        /// <summary>
        /// Le niveau ou était situé le bien ou 0 si c'est RDC (XML 4.1).
        /// </summary>
        [XmlElement(ElementName = "num_niveau")]
        [Libelle("Etage")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].num-etage[0]")]
        public decimal? Etage
        {
            get { return this._etage; }
            set
            {
                if (this._etage != value)
                {
                    this._etage = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(o => o.Etage));
                }
            }
        }

        /// <summary>
        /// XmlSerializer calls the ShouldSerializeXxx method for each property, so num_niveau is
        /// left out of the XML when Etage is null.
        /// </summary>
        public bool ShouldSerializeEtage()
        {
            return this.Etage.HasValue;
        }

        /// <summary>
        /// Treats a missing floor as 0, so the range checks see an empty floor as ground floor and
        /// add no warning for it.
        /// </summary>
        public decimal EtageDecimal
        {
            get
            {
                return this.Etage.HasValue ? this.Etage.Value : decimal.Zero;
            }
        }

        /// <summary>
        /// Serialized under its property name, so the detail stored as XML keeps it when read back;
        /// the Perval flux leaves it out. When true, the floor check in ValidateEtage is skipped.
        /// </summary>
        public bool IsEtageInconnu
        {
            get { return this._isEtageInconnu; }
            set
            {
                if (this._isEtageInconnu != value)
                {
                    this._isEtageInconnu = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(o => o.IsEtageInconnu));
                }
            }
        }


        /// <summary>
        /// The NotNullValidator applies only in Perval4_1; ValidateNbrParking warns on both null
        /// and 0 in the rulesets that call it.
        /// </summary>
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].nb-parkings[0]")]
        [XmlElement(ElementName = "nbr_parking")]
        [NotNullValidator(MessageTemplate = "L'élément ne doit pas être vide", Ruleset = "Perval4_1")]
        [Libelle("Nombre de places")]
        public int? NombrePlaces
        {
            get { return this._nombrePlaces; }
            set 
            {
                if (this._nombrePlaces != value)
                {
                    this._nombrePlaces = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(o => o.NombrePlaces));
                }
            }
        }

        public bool ShouldSerializeNombrePlaces()
        {
            return this.NombrePlaces.HasValue;
        }

        /// <summary>
        /// Null becomes 0, so the threshold rules below treat an empty count as zero places.
        /// </summary>
        public int NombrePlacesInteger
        {
            get
            {
                return this.NombrePlaces.HasValue ? this.NombrePlaces.Value : 0;
            }
        }


        /// <summary>
        /// Surface du garage.
        /// </summary>
        [XmlElement(ElementName = "srf_ter")]
        [Libelle("Surface")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].surfaceTerrain[0]")]
        public int? SurfaceGarage
        {
            get { return this._surfaceGarage; }
            set
            {
                if (this._surfaceGarage != value)
                {
                    this._surfaceGarage = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(o => o.SurfaceGarage));
                }
            }
        }

        public bool ShouldSerializeSurfaceGarage()
        {
            return this.SurfaceGarage.HasValue;
        }

        /// <summary>
        /// Null becomes 0, so an empty surface never passes the 500 m² limit in
        /// RGSurfaceGarageMandatory.
        /// </summary>
        public int SurfaceGarageInteger
        {
            get
            {
                return this.SurfaceGarage.HasValue ? this.SurfaceGarage.Value : 0;
            }
        }



        #endregion

        #region Construction

        /// <summary>
        /// Initialise une nouvelle instance de <see cref="Garage"/>.
        /// </summary>
        public Garage() 
        {
        }

        #endregion

        #region IPerval4_1 Members

        /// <summary>
        /// Runs the base upgrade first, then converts the 99 marker by writing the fields directly,
        /// so neither IsEtageInconnu nor Etage raises a change notification here. Example: Etage 99
        /// becomes IsEtageInconnu true and Etage null, and ValidateEtage then skips the floor.
        /// </summary>
        public void Maj4_1()
        {
            base.Maj4_1();
            int isTotalementInconnu = 99;
            // The comparison is lifted on decimal?, so a null Etage never matches 99.
            if(Etage == isTotalementInconnu)
            {
                _isEtageInconnu = true;
                _etage = null;
            }
        }

        #endregion

        #region Méthodes de validation

        /// <summary>
        /// Used for the 2008 format: both Save-level surface and count rules, followed by the
        /// inherited check.
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008")]
        private void Validate2008Mandatory(ValidationResults results)
        {
            RGNombreDePlacesMandatory(results);
            RGSurfaceGarageMandatory(results);
            this.ValidateMoinsDe5AnsEfa2008Mandatory(results);
        }

        /// <summary>
        /// Used for the 4.1 format: the same two rules, then the construction-year, parking and
        /// floor checks, with 1900 as the year bound passed to the inherited warning.
        /// </summary>
        [SelfValidation(Ruleset = "Perval4_1")]
        private void Validate4_1Mandatory(ValidationResults results)
        {
            RGNombreDePlacesMandatory(results);
            RGSurfaceGarageMandatory(results);
            this.ValidateMoinsDe5AnsEfa4_1Mandatory(results);
            RGaa_constructionWarning(results);
            ValidateNbrParking(results);
            ValidateEtage(results);
            this.ValidateEfaEpoqueConstruction4_1(results);
            this.ValidateMoinsAnsEpoqueConstruction(results);
            this.ValidateMoinsDe5AnsAnneeConstruction4_1Warning(results);
            this.ValidateAnneeConstructionWarning(results, 1900);
        }

        /// <summary>
        /// Warnings for the 2008 format; here the floor goes through RGnum_niveau2008Warning, which
        /// still knows the 99 marker, instead of ValidateEtage.
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008Warning")]
        private void Validate2008Warning(ValidationResults results)
        {
            RGaa_constructionWarning(results);
            ValidateNbrParking(results);
            RGnum_niveau2008Warning(results);
            this.ValidateEfaAnneeConstruction2008Warning(results);
            this.ValidateEfaEpoqueConstruction2008(results);
            this.ValidateMoinsDe5AnsAnneeConstruction(results);
        }

        void RGSurfaceGarageMandatory(ValidationResults results)
        {
            // Only a Box is limited. Example: a Box of 600 m² gets a Save result; another type
            // with 600 m², or a Box of exactly 500 m², gets nothing.
            if (this.TypeGarage == EnumTypeGarage.Box && this.SurfaceGarageInteger > 500)
            {
                results.AddResult(new ValidationResult("La surface ne peut être supérieure à 500 m². Si cette surface est vraiment supérieure à 500 m², il faut utiliser un bien de type 'Terrain'.", this, "SurfaceGarage", null, ValidationCategory.Save, null));
            }
        }

        void RGNombreDePlacesMandatory(ValidationResults results)
        {
            // Adds only a Warning: 11 places warns, 10 does not.
            if (NombrePlacesInteger > 10)
            {
                results.AddResult(new ValidationResult("Attention, supérieur à 10.", this, "NombrePlaces", null, ValidationCategory.Warning, null));
            }
        }

        void RGnum_niveau2008Warning(ValidationResults results)
        {
            int isTotalementInconnu = 99;
            // Floor 99 skips both checks. A null floor is not equal to 99, so it reaches the
            // checks as 0 and gets no warning.
            if (Etage != isTotalementInconnu)
            {
                // Bounds are exclusive and decimal: -6 and 10.5 warn, while -5 and 10 pass.
                if (EtageDecimal < -5)
                {
                    results.AddResult(new ValidationResult(Resource.pervalValWarningMoinsDeM5, this, "Etage", null, ValidationCategory.Warning, null));
                }
                else if (EtageDecimal > 10)
                {
                    results.AddResult(new ValidationResult(Resource.pervalValWarningSuperieur10, this, "Etage", null, ValidationCategory.Warning, null));
                }
                else
                {
                    // aucune erreur
                }
            }
        }

        void ValidateEtage(ValidationResults results)
        {
            // A floor flagged as unknown gets no check at all, whatever Etage holds.
            if (IsEtageInconnu) return;

            // No return follows, so a missing floor gets this Save result, and the range checks
            // then see 0 and add nothing more.
            if (!Etage.HasValue)
            {
                results.AddResult(new ValidationResult("Doit être renseigné", this, "Etage", null, ValidationCategory.Save, null));                
            }
            if (EtageDecimal < -5)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningMoinsDeM5, this, "Etage", null, ValidationCategory.Warning, null));
            }
            else if (EtageDecimal > 10)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningSuperieur10, this, "Etage", null, ValidationCategory.Warning, null));
            }
            else
            {
                // aucune erreur
            }
        }

        void ValidateNbrParking(ValidationResults results)
        {
            // Null and 0 both give this warning, since NombrePlacesInteger maps null to 0.
            if(this.NombrePlacesInteger == 0)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningNonRenseigne, this, "NombrePlaces", null, ValidationCategory.Warning, null));
            }
        }

        void RGaa_constructionWarning(ValidationResults results)
        {
            // Warns only for years 1000 through 1899; values with three digits or fewer are not
            // reported here.
            if (AnneeConstructionInteger < 1900 && AnneeConstructionInteger >999)
            {
                results.AddResult(new ValidationResult(Resource.pervalValWarningAvant1900, this, "AnneeConstruction", null, ValidationCategory.Warning, null));
            }
        }

        #endregion

    }
}

/*
 * Holds counts of apartments, houses, garages, business premises and land plots for a property
 * detail, along with two joint-ownership flags. Each nullable count has a setter that raises a
 * notification only on a real change. Each count also has a ShouldSerialize method that leaves
 * null counts out of the XML, and an Integer view that reads null as 0. Under the Perval4_1
 * ruleset, NotNullValidator flags counts that are still null. The Perval2008Warning method runs
 * seven rules over the Integer views, and each rule appends its own warnings to the shared
 * results.
 */
using System;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Extensions;
using ZalsaRen.WinNotaires.Common;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    [HasSelfValidation]
    public class AutreCas : DetailBienAbstract, IPerval4_1
    {

        #region Fields

        /// <summary>
        /// Null means the count has not been entered; the matching Integer properties read null as
        /// 0, so the warning rules treat an empty field and a zero the same way.
        /// </summary>
        protected Int32? _nombreApp = null;
        protected Int32? _nombreMaison = null;
        protected Int32? _nombreGarage = null;
        protected Int32? _nombreLocauxActivite = null;
        protected Int32? _nombreTerrains = null;

        /// <summary>
        /// A plain Boolean always has a value, unlike the counts above, so it has no
        /// ShouldSerialize companion.
        /// </summary>
        protected Boolean _lotsDeCopro;
        protected EnumOuiNonVide _isEnCopropriete;

        #endregion

        #region Properties

        /// <summary>
        /// The NotNullValidator only acts when the Perval4_1 ruleset is validated; the
        /// Perval2008Warning rules never see null because they read NombreAppartementsInteger
        /// instead.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "nbr_ap"), Libelle("Nombre d'appartements"), NotNullValidator(Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public Int32? NombreAppartements
        {
            get { return this._nombreApp; }
            // Nullable inequality compares both HasValue and the value, so assigning null over
            // null, or 3 over 3, raises no notification; GetPropertyName turns the lambda into the
            // name "NombreAppartements".
            set { if (this._nombreApp != value) { this._nombreApp = value; this.NotifyPropertyChanged(this.GetPropertyName(c => c.NombreAppartements)); } }
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerialize&lt;Property&gt; and omits the nbr_ap element when it
        /// returns false, so an unset count is left out rather than written empty.
        /// </summary>
        public Boolean ShouldSerializeNombreAppartements()
        {
            return NombreAppartements.HasValue;
        }

        /// <summary>
        /// Maps null to 0 and passes other values through, for example null gives 0 and 4 gives 4;
        /// every warning rule below compares these views, never the nullable properties.
        /// </summary>
        public Int32 NombreAppartementsInteger
        {
            get
            {
                return NombreAppartements.HasValue ? NombreAppartements.Value : 0;
            }
        }

        [System.Xml.Serialization.XmlElement(ElementName = "nbr_ma"), Libelle("Nombre de maisons"), NotNullValidator(Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public Int32? NombreMaison
        {
            get { return this._nombreMaison; }
            set { if (this._nombreMaison != value) { this._nombreMaison = value; this.NotifyPropertyChanged(this.GetPropertyName(c => c.NombreMaison)); } }
        }

        public Boolean ShouldSerializeNombreMaison()
        {
            return NombreMaison.HasValue;
        }

        public Int32 NombreMaisonInteger
        {
            get
            {
                return NombreMaison.HasValue ? NombreMaison.Value : 0;
            }
        }

        [System.Xml.Serialization.XmlElement(ElementName = "nbr_ga"), Libelle("Nombre de garages"), NotNullValidator(Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public Int32? NombreGarage
        {
            get { return this._nombreGarage; }
            set { if (this._nombreGarage != value) { this._nombreGarage = value; this.NotifyPropertyChanged(this.GetPropertyName(c => c.NombreGarage)); } }
        }

        public Boolean ShouldSerializeNombreGarage()
        {
            return NombreGarage.HasValue;
        }

        public Int32 NombreGarageInteger
        {
            get
            {
                return NombreGarage.HasValue ? NombreGarage.Value : 0;
            }
        }

        [System.Xml.Serialization.XmlElement(ElementName = "nbr_la"), Libelle("Nombre de locaux"), NotNullValidator(Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public Int32? NombreLocauxActivite
        {
            get { return this._nombreLocauxActivite; }
            set { if (this._nombreLocauxActivite != value) { this._nombreLocauxActivite = value; this.NotifyPropertyChanged(this.GetPropertyName(c => c.NombreLocauxActivite)); } }
        }

        public Boolean ShouldSerializeNombreLocauxActivite()
        {
            return NombreLocauxActivite.HasValue;
        }

        public Int32 NombreLocauxActiviteInteger
        {
            get
            {
                return NombreLocauxActivite.HasValue ? NombreLocauxActivite.Value : 0;
            }
        }

        /// <summary>
        /// Without an XmlElement attribute, XmlSerializer names this element after the property; no
        /// warning rule reads the land-plot count.
        /// </summary>
        [Libelle("Nombre de terrains"), NotNullValidator(Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public Int32? NombreTerrains
        {
            get { return this._nombreTerrains; }
            set { if (this._nombreTerrains != value) { this._nombreTerrains = value; this.NotifyPropertyChanged(this.GetPropertyName(c => c.NombreTerrains)); } }
        }
        
        public Boolean ShouldSerializeNombreTerrains()
        {
            return NombreTerrains.HasValue;
        }

        public Int32 NombreTerrainsInteger
        {
            get
            {
                return NombreTerrains.HasValue ? NombreTerrains.Value : 0;
            }
        }

        /// <summary>
        /// Always written as on_copro, because a Boolean is never null and there is no
        /// ShouldSerialize method for it.
        /// </summary>
        [System.Xml.Serialization.XmlElement("on_copro"), Libelle("Lots de copropriété")]
        public Boolean LotsDeCopro
        {
            get { return this._lotsDeCopro; }
            set { if (this._lotsDeCopro != value) { this._lotsDeCopro = value; this.NotifyPropertyChanged(this.GetPropertyName(c => c.LotsDeCopro)); } }
        }

        public EnumOuiNonVide IsEnCopropriete
        {
            get { return this._isEnCopropriete; }
            set { if (this._isEnCopropriete != value) { this._isEnCopropriete = value; this.NotifyPropertyChanged(this.GetPropertyName(c => c.IsEnCopropriete)); } }
        }

        #endregion

        #region Constructor

        public AutreCas()
        {
             
        }

        #endregion

        #region Methods

        #region Migration

        public void Maj4_1()
        {
           
        }

        #endregion

        #region Validation

        [SelfValidation(Ruleset = "Perval2008")]
        private void Validate2008(ValidationResults results)
        {

        }

        /// <summary>
        /// Rules run in a fixed order and do not stop one another, so one state can raise several
        /// warnings; for example, garages 1 with everything else 0 triggers both
        /// RGNombreGarageWarning and RGAuMoinsUnGarageEtLeResteVideWarning on NombreGarage.
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008Warning")]
        private void Validate2008RG(ValidationResults results)
        {
            this.RGNombreAppartementsWarning(results);
            this.RGNombreMaisonWarning(results);
            this.RGNombreLocauxActiviteWarning(results);
            this.RGNombreGarageWarning(results);
            this.RG1appartement1garageWarning(results);
            this.RG1maison1garageWarning(results);
            this.RGAuMoinsUnGarageEtLeResteVideWarning(results);
        }

        /// <summary>
        /// Fires only when there is exactly one business premise and no apartments, houses or
        /// garages; land plots are ignored, and two premises raise nothing here.
        /// </summary>
        private void RGNombreLocauxActiviteWarning(ValidationResults results)
        {
            if (this.NombreAppartementsInteger == 0 && this.NombreMaisonInteger == 0 && this.NombreLocauxActiviteInteger == 1 && this.NombreGarageInteger == 0)
            {
                // The property name string attaches the warning to that field, so it must be
                // changed if the property is renamed; the four single-item rules share the same
                // message resource.
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.pervalValWarningAutresNombresIncorrect, this, "NombreLocauxActivite", null, ValidationCategory.Other, null));
            }
        }

        /// <summary>
        /// Same single-item check as the premises rule, for exactly one house and nothing else.
        /// </summary>
        private void RGNombreMaisonWarning(ValidationResults results)
        {
            if (this.NombreAppartementsInteger == 0 && this.NombreMaisonInteger == 1 && this.NombreLocauxActiviteInteger == 0 && this.NombreGarageInteger == 0)
            {
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.pervalValWarningAutresNombresIncorrect, this, "NombreMaison", null, ValidationCategory.Other, null));
            }
        }

        /// <summary>
        /// Exactly one garage and nothing else; the garage-only rule at the end also fires in this
        /// state.
        /// </summary>
        private void RGNombreGarageWarning(ValidationResults results)
        {
            if (this.NombreAppartementsInteger == 0 && this.NombreMaisonInteger == 0 && this.NombreLocauxActiviteInteger == 0 && this.NombreGarageInteger == 1)
            {
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.pervalValWarningAutresNombresIncorrect, this, "NombreGarage", null, ValidationCategory.Other, null));
            }
        }

        /// <summary>
        /// Exactly one apartment with no houses, premises or garages.
        /// </summary>
        private void RGNombreAppartementsWarning(ValidationResults results)
        {
            if (this.NombreAppartementsInteger == 1 && this.NombreMaisonInteger == 0 && this.NombreLocauxActiviteInteger == 0 && this.NombreGarageInteger == 0)
            {
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.pervalValWarningAutresNombresIncorrect, this, "NombreAppartements", null, ValidationCategory.Other, null));
            }
        }

        /// <summary>
        /// Fires for one apartment plus one garage when houses plus premises add up to 0; the same
        /// message is added once per property so both fields show it.
        /// </summary>
        private void RG1appartement1garageWarning(ValidationResults results)
        {
            if (this.NombreAppartementsInteger == 1 && this.NombreGarageInteger == 1 && (this.NombreLocauxActiviteInteger + this.NombreMaisonInteger == 0))
            {
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.pervalValWarningAutreAppt, this, "NombreAppartements", null, ValidationCategory.Other, null));
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.pervalValWarningAutreAppt, this, "NombreGarage", null, ValidationCategory.Other, null));
            }
        }

        /// <summary>
        /// Mirror of the apartment-and-garage rule for one house plus one garage, with the
        /// apartment and premises counts summed to 0.
        /// </summary>
        private void RG1maison1garageWarning(ValidationResults results)
        {
            if (this.NombreMaisonInteger == 1 && this.NombreGarageInteger == 1 && (this.NombreLocauxActiviteInteger + this.NombreAppartementsInteger == 0))
            {
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.pervalValWarningAutreMaison, this, "NombreMaison", null, ValidationCategory.Other, null));
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.pervalValWarningAutreMaison, this, "NombreGarage", null, ValidationCategory.Other, null));
            }
        }

        /// <summary>
        /// Any positive garage count with a zero sum of houses, apartments and premises; for
        /// example, garages 3 fires only this rule, while garages 1 also triggers
        /// RGNombreGarageWarning.
        /// </summary>
        private void RGAuMoinsUnGarageEtLeResteVideWarning(ValidationResults results)
        {
            if (this.NombreGarageInteger > 0 && (this.NombreMaisonInteger+this.NombreAppartementsInteger+this.NombreLocauxActiviteInteger==0))
            {
                // Only NombreGarage receives this warning, even though the rule depends on all
                // four counts.
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.pervalValWarningAutreGarageAutreCas, this, "NombreGarage", null, ValidationCategory.Other, null));
            }
        }

        #endregion

        #endregion

    }
}

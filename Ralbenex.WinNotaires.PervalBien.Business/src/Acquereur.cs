using System;
using System.Linq;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using Ralbenex.Common;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common.Perval;
using System.ComponentModel;
using System.Text.RegularExpressions;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
	/// <summary>
    /// Partie Acquereurs
	/// </summary>
    [ZalsaRen.Common.Validation.Validators.HasSelfValidation] 
	public class Acquereur: NotifyPropertyChangeBase, IPersonnePerval, ICloneable, ILibelle
	{
        /// <summary>
        /// Holds the value written to the "identifiant" element. The Perval2008 ruleset requires 1
        /// to 100 characters.
        /// </summary>
        protected string _identifiantacquereurs;
        protected QualitePersonne _qualiteacquereurs;
        protected EnumSituationMatrimoniale _statutMatrimonialacquereurs;
        protected EnumProfession2008 _catSocioProfacquereurs;
        protected string _professionacquereurs = string.Empty;

        /// <summary>
        /// Indique s'il s'agit d'une personne physique
        /// </summary>
        public bool IsPersonnePhysique { get; set; }

		/// <summary>
		/// Identifiant « des acquéreurs »
		/// type : string
		/// taille : non documenté
		/// </summary>
		[XmlElement(ElementName="identifiant", IsNullable=false
			, Form=System.Xml.Schema.XmlSchemaForm.Qualified
			, DataType="string"
		)]
        [StringLengthValidatorAttribute(1, 100, Ruleset = "Perval2008")]
        [System.ComponentModel.Browsable(false)]
        [Libelle("Identifiant des acquéreurs")]    
		public string Identifiant
		{
			get
			{ return this._identifiantacquereurs; }
			set
			{
				// Notifies only on a real change, so assigning the same value again raises no
				// event.
				if(this._identifiantacquereurs != value) 
                {
				    this._identifiantacquereurs = value;
				    this.NotifyPropertyChanged(this.GetPropertyName(a => a.Identifiant));
                    }
			}
		}

		/// <summary>
		/// Qualité « des acquéreurs »
		/// fac simile : a_qual.cbo
		/// taille : non documenté
		/// </summary>
		[XmlElement(ElementName="a_qual")]
		[Libelle("Qualité des acquéreurs")]
        [DomainValidator(new object[] { QualitePersonne._ }, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
        public QualitePersonne Qualite
		{
			get
			{ return this._qualiteacquereurs; }
			set
			{
                if (_qualiteacquereurs != value)
                {
                    // The reset depends on the qualité being left, not the one being set. Leaving
                    // any qualité other than these two clears the matrimonial status, the category
                    // and the profession.
                    if ((this._qualiteacquereurs != QualitePersonne.Particulier)
                       && (this._qualiteacquereurs != QualitePersonne.Particulier))
                    {
                        // Ne mettre à blanc que si la qualité est changée
                        StatutMatrimonial = EnumSituationMatrimoniale._;
                        // Each reset goes through its setter, so listeners get these notifications
                        // before "Qualite" changes.
                        CategorieSocioProfesionnelle = EnumProfession2008._;
                        Profession = string.Empty;
                    }  
      
				    // The field is written only after the reset. If the order is swapped, the test
				    // above would look at the new qualité.
				    this._qualiteacquereurs = value;
                    NotifyPropertyChanged("Qualite");
                }
			}
		}

		/// <summary>
		/// A Matri « des acquéreurs »
		/// fac simile : a_matri.cbo
		/// taille : non documenté
		/// </summary>
		[XmlElement(IsNullable=false, ElementName="a_matri", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[Libelle("Statut matrimonial des acquéreurs")]
        [DefaultValue(EnumSituationMatrimoniale._)]
		public EnumSituationMatrimoniale StatutMatrimonial
		{
			get
			{ return this._statutMatrimonialacquereurs; }
			set
			{
                if (_statutMatrimonialacquereurs != value)
                {
				    this._statutMatrimonialacquereurs = value;
                    this.NotifyPropertyChanged("StatutMatrimonial");
                }
			}
		}

		/// <summary>
		/// Métier « des acquéreurs »
		/// type : string
		/// taille : non documenté
		/// </summary>
        [StringLengthIgnoreEmptyStringValidatorAttribute(1, 50, Ruleset = "Perval2008")]
        [XmlElement(ElementName="a_metier", IsNullable=false
			, Form=System.Xml.Schema.XmlSchemaForm.Qualified
			, DataType="string"
		)]
		[Libelle("Profession des acquéreurs")]
        [DefaultValue("")]
		public string Profession
		{
			get
			{ return this._professionacquereurs; }
			set
			{
				if(this._professionacquereurs != value)
               {
				    this._professionacquereurs = value;
                    NotifyPropertyChanged("Profession");
                }
			}
		}

		/// <summary>
		/// Professio « des acquéreurs »
		/// fac simile : a_prof.cbo
		/// taille : non documenté
		/// </summary>
		[XmlElement(ElementName="a_prof")]
		[Libelle("Catégorie socio-professionnelle des acquéreurs")]
		public EnumProfession2008 CategorieSocioProfesionnelle
		{
			get
			{ return this._catSocioProfacquereurs; }
			set
			{
                if (_catSocioProfacquereurs != value)
                {
				    this._catSocioProfacquereurs = value;
                    NotifyPropertyChanged("CategorieSocioProfesionnelle");
                }
			}
		}

		/// <summary>
		/// Nat « des acquéreurs »
		/// taille : non documenté
		/// </summary>
		private BindingList<string> _nationalites;

		/// <summary>
		/// Nat « des acquéreurs »
		/// taille : non documenté
		/// </summary>
		[XmlElement(ElementName="a_nat")]
		[Libelle("Nationalités des acquéreurs")]
		public BindingList<string> Nationalites
		{
			// The list is created on first read and has no setter. XmlSerializer therefore fills
			// this same instance when reading "a_nat" elements.
			get
			{
			    if (_nationalites == null)
			        _nationalites = new BindingList<string>();
			    // Removing the handler before adding it keeps exactly one subscription, however
			    // often the getter is read.
			    _nationalites.ListChanged -= _nationalites_ListChanged;
                _nationalites.ListChanged += _nationalites_ListChanged;
                return this._nationalites;
			}
		}
		
		/// <summary>
		/// Event from Nationalites which raise event from this
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void _nationalites_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Any add, remove or change in the list is reported as a change of the Nationalites
            // property itself.
            NotifyPropertyChanged(this.GetPropertyName(a => a.Nationalites));
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public Acquereur()
        {
        }

        /// <summary>
        /// Builds an instance of Acquereur from a source instance.
        /// </summary>
        /// <param name="source"></param>
        public Acquereur(IPersonnePerval source)
        {
            CopyFrom(source);
        }

        /// <summary>
        /// Copies data from a source instance.
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(IPersonnePerval source)
        {
            // Scalar values are assigned through the setters, so each real change raises its
            // notification. The qualité goes first, as its setter may clear the others.
            Qualite = source.Qualite;
            CategorieSocioProfesionnelle = source.CategorieSocioProfesionnelle;
            Identifiant = source.Identifiant;
            Profession = source.Profession;
            StatutMatrimonial = source.StatutMatrimonial;
            IsPersonnePhysique = source.IsPersonnePhysique;

            // The existing list is emptied and refilled rather than replaced. It keeps its
            // ListChanged subscription, and each Add raises a Nationalites notification.
            Nationalites.Clear();
            foreach (string val in source.Nationalites)
                Nationalites.Add(val);
        }

        #region ICloneable Members
        /// <summary>
        /// Creates a copy of this instance
        /// </summary>
        /// <returns>a copy of this instance</returns>
        public object Clone()
		{
            // Deep clone
            return ZalsaRen.Common.CloneTools.CreateClone(this);
		}
        #endregion ICloneable Members

        #region ILibelle Members

        public string Libelle
        {
            get
            {
                // The profession is appended only for a physical person. For example, qualité
                // description "Acquéreur" with profession "Médecin" gives "Acquéreur - Médecin".
                return this.Qualite.GetDescriptionOfEnum() + (this.IsPersonnePhysique ? " - " + Profession : string.Empty);
            }
        }

        #endregion
        #region Validation

        /// <summary>
        /// Runs when the object is validated with the "Perval2008" ruleset.
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008")]
        private void Validate2008(ValidationResults results)
        {
            RGa_natMandatory(results);
        }

        /// <summary>
        /// Règle :   A_nat   
        /// </summary>
        /// <seealso cref="Nationalites"/>
        /// <param name="results"></param>
        public void RGa_natMandatory(ValidationResults results)
        {
            // An empty list is an error. At least one nationality is required.
            if (this.Nationalites == null || this.Nationalites.Count == 0)
            {
                results.AddResult(new ValidationResult("Doit être renseigné.", this, this.GetPropertyName(a => a.Nationalites), null, ValidationCategory.Error, null));
            }
            else if (Nationalites != null)
            {
                foreach (string validate in this.Nationalites)
                {
                    // Null or empty entries are not checked. Any other entry must be exactly five
                    // digits, so "12345" passes while "1234" or "12a45" fail.
                    if (validate != null && (!String.IsNullOrEmpty(validate) && Regex.IsMatch(validate, @"^[0-9]{5}$") == false))
                    {
                        results.AddResult(new ValidationResult("Cinq chiffres", this, this.GetPropertyName(a => a.Nationalites), null, ValidationCategory.Error, null));
                        // Only one "Cinq chiffres" error is reported, however many entries are
                        // malformed.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// These rules add warnings only, under the separate "Perval2008Warning" ruleset.
        /// </summary>
        [SelfValidation(Ruleset = "Perval2008Warning")]
        private void Validate2008Warning(ValidationResults results)
        {
            RGa_metierWarning(results);
            RGa_profWarning(results);
        }

        /// <summary>
        /// Règle :   A_metier
        /// </summary>
        /// <seealso cref="Profession"/>
        /// <param name="results"></param>
        public void RGa_metierWarning(ValidationResults results)
        {
            // The warning applies only to Personnephysiquepermorale; other qualités may leave the
            // profession empty.
            if (this.Qualite == QualitePersonne.Particulier && string.IsNullOrEmpty(Profession))
            {
                results.AddResult(new ValidationResult("Attention, n'est pas renseigné.", this, this.GetPropertyName(a => a.Profession), null, ValidationCategory.Warning, null));
            }
        }

        /// <summary>
        /// Règle :   A_prof
        /// </summary>
        /// <seealso cref="CategorieSocioProfesionnelle"/>
        /// <param name="results"></param>
        public void RGa_profWarning(ValidationResults results)
        {
            // The category is checked under the same condition as the profession warning above.
            if (this.Qualite == QualitePersonne.Particulier && this.CategorieSocioProfesionnelle == EnumProfession2008._)
            {
                results.AddResult(new ValidationResult("Attention, n'est pas renseigné.", this, this.GetPropertyName(a => a.CategorieSocioProfesionnelle), null, ValidationCategory.Warning, null));
            }
        }
        #endregion
    }
}

/*
 * Holds one partner's data for a company declaration: the partner is either a natural person or a
 * legal person, plus a main-residence exemption flag and up to eight share-rate amounts.
 * AssocieAdresse, AssocieSiren and Taux are computed on each read from those stored values rather
 * than set directly. Every setter raises PropertyChanged only when the value actually changes, so
 * bound views refresh without redundant events. Rulesets named by year select which validation
 * attributes apply, and the XmlElement attributes fix the serialized element names.
 */
using System;
using System.Xml.Serialization;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using System.ComponentModel;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
	/// <summary>
	/// Compared and cloned through the shared base and CloneTools, and observable through
	/// INotifyPropertyChanged, so it can be edited in bound forms and copied before editing.
	/// </summary>
	[Serializable]
	public class IdentificationAssociesSociete : ComparableType<IdentificationAssociesSociete>, ICloneable<IdentificationAssociesSociete>, INotifyPropertyChanged
	{
	
		/// <summary>
		/// Natural-person side of the partner; when set it makes IsPersonnePhysique true, and it is
		/// only used for the address if the legal-person side is null.
		/// </summary>
		private PersonnePhysiqueType _associePersonnePhysique;
	
		/// <summary>
		/// Legal-person side of the partner; when set it takes precedence over the natural person
		/// for both the address and the SIREN.
		/// </summary>
		private PersonneMoraleType _associePersonneMorale;
	
		private bool _exonerationResidencePrincipale;

        /// <summary>
        /// Each ruleset validates the nested person object with the rules of the same ruleset name,
        /// so switching the declaration year changes which nested rules run.
        /// </summary>
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("associe-personne-physique")]
		public PersonnePhysiqueType AssociePersonnePhysique
		{
			get
			{
				return this._associePersonnePhysique;
			}
			set
			{
				// Comparison uses the != operator, so assigning the same instance again raises no
				// event.
				if ((this._associePersonnePhysique != value))
				{
					this._associePersonnePhysique = value;
                    NotifyPropertyChanged("AssociePersonnePhysique");
				}
			}
		}

        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("associe-personne-morale")]
        public PersonneMoraleType AssociePersonneMorale
		{
			get
			{
				return this._associePersonneMorale;
			}
			set
			{
				if ((this._associePersonneMorale != value))
				{
					this._associePersonneMorale = value;
                    NotifyPropertyChanged("AssociePersonneMorale");
                }
			}
		}
		
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("associe-adresse")]
        public AdresseType AssocieAdresse
		{
			get
			{
                // The legal person wins when both sides are set; a natural person must have at
                // least one address in AdresseCollection, and with neither side set a fresh empty
                // AdresseType is returned on each read, not a stored one.
                if (AssociePersonneMorale != null)
					return AssociePersonneMorale.Adresse;
                else if (AssociePersonnePhysique != null)
                    return AssociePersonnePhysique.AdresseCollection[0];
                else
                    return new AdresseType();
			}
		}

        /// <summary>
        /// Ruleset2007 limits the value to 1 to 9 characters and both rulesets require at least one
        /// non-space allowed character, allowing one optional leading space; the two character
        /// patterns differ only in also accepting ÿ and Ÿ under Ruleset2007.
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 9, Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [XmlElement("associe-siren")]
		[System.ComponentModel.DefaultValueAttribute("")]
		public string AssocieSiren
		{
			get
			{
                // Reading copies the legal person's Immatriculation into _associeSiren, so after
                // the legal person is cleared the last value read is still returned; with no legal
                // person ever read, the result is the empty string from the field initializer.
                if (AssociePersonneMorale != null)
                {
                    _associeSiren = AssociePersonneMorale.Immatriculation;
                }

                return _associeSiren;
			}
		}

        [XmlElement("exoneration-residence-principale")]
        public bool ExonerationResidencePrincipale
		{
			get
			{
				return this._exonerationResidencePrincipale;
			}
			set
			{
                if ((this._exonerationResidencePrincipale != value))
				{
					this._exonerationResidencePrincipale = value;
                    NotifyPropertyChanged("ExonerationResidencePrincipale");
				}
            }
        }
        /// <summary>
        /// Returns the first strictly positive rate in the fixed order A, B, C, CA, D, DA, E, and
        /// falls back to PV whatever its value. For example, A = 0, B = 0, C = 12.5 and PV = 40
        /// gives 12.5, and all rates zero gives PV, so 0.
        /// </summary>
        public decimal Taux
        {
            get
            {
                if (_tauxPartA > 0)
                    return _tauxPartA;
                else if (_tauxPartB > 0)
                    return _tauxPartB;
                else if (_tauxPartC > 0)
                    return _tauxPartC;
                else if (_tauxPartCA > 0)
                    return _tauxPartCA;
                else if (_tauxPartD > 0)
                    return _tauxPartD;
                else if (_tauxPartDA > 0)
                    return _tauxPartDA;
                else if (_tauxPartE > 0)
                    return _tauxPartE;
                else
                    return _tauxPartPV;
            }
        }

        /// <summary>
        /// Backing value for AssocieSiren, written only by that getter.
        /// </summary>
        private string _associeSiren = string.Empty;
    
        private decimal _tauxPartA;

        /// <summary>
        /// Each rate uses its own element name, so the XML carries all eight rates separately even
        /// though Taux exposes just one of them.
        /// </summary>
        [XmlElement("taux-part-A")]
        public decimal TauxPartA
        {
            get
            {
                return this._tauxPartA;
            }
            set
            {
                if ((this._tauxPartA != value))
                {
                    this._tauxPartA = value;
                    NotifyPropertyChanged("TauxPartA");
                }
            }
        }
    
        private decimal _tauxPartB;

        [XmlElement("taux-part-B")]
        public decimal TauxPartB
        {
            get
            {
                return this._tauxPartB;
            }
            set
            {
                if ((this._tauxPartB != value))
                {
                    this._tauxPartB = value;
                    NotifyPropertyChanged("TauxPartB");
                }
            }
        }

        private decimal _tauxPartC;

        [XmlElement("taux-part-C")]
        public decimal TauxPartC
        {
            get
            {
                return this._tauxPartC;
            }
            set
            {
                if ((this._tauxPartC != value))
                {
                    this._tauxPartC = value;
                    NotifyPropertyChanged("TauxPartC");
                }
            }
        }

        private decimal _tauxPartCA;

        [XmlElement("taux-part-CA")]
        public decimal TauxPartCA
        {
            get
            {
                return this._tauxPartCA;
            }
            set
            {
                if ((this._tauxPartCA != value))
                {
                    this._tauxPartCA = value;
                    NotifyPropertyChanged("TauxPartCA");
                }
            }
        }

        private decimal _tauxPartD;

        [XmlElement("taux-part-D")]
        public decimal TauxPartD
        {
            get
            {
                return this._tauxPartD;
            }
            set
            {
                if ((this._tauxPartD != value))
                {
                    this._tauxPartD = value;
                    NotifyPropertyChanged("TauxPartD");
                }
            }
        }

        private decimal _tauxPartDA;

        [XmlElement("taux-part-DA")]
        public decimal TauxPartDA
        {
            get
            {
                return this._tauxPartDA;
            }
            set
            {
                if ((this._tauxPartDA != value))
                {
                    this._tauxPartDA = value;
                    NotifyPropertyChanged("TauxPartDA");
                }
            }
        }

        private decimal _tauxPartE;
        
		[XmlElement("taux-part-E")]
		public decimal TauxPartE
		{
			get
			{
				return this._tauxPartE;
			}
			set
			{
				if ((this._tauxPartE != value))
				{
					this._tauxPartE = value;
                    NotifyPropertyChanged("TauxPartE");
				}
			}
		}

        private decimal _tauxPartPV;

        [XmlElement("taux-part-PV")]
        public decimal TauxPartPV
        {
            get
            {
                return this._tauxPartPV;
            }
            set
            {
                if ((this._tauxPartPV != value))
                {
                    this._tauxPartPV = value;
                    NotifyPropertyChanged("TauxPartPV");
                }
            }
        }

        /// <summary>
        /// True whenever a natural person is set, even if a legal person is also set;
        /// AssocieAdresse and AssocieSiren still favour the legal person in that case.
        /// </summary>
        public bool IsPersonnePhysique
        {
            get
            {
                return this._associePersonnePhysique != null;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by every setter after the field is assigned, so handlers read the new value.
        /// </summary>
        protected void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Delegates the copy to CloneTools.CreateClone and casts the result back to this type.
        /// </summary>
        public IdentificationAssociesSociete Clone()
        {
            return (IdentificationAssociesSociete)CloneTools.CreateClone(this);
        }
    }
}

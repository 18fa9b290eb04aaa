/*
 * Adds general and construction details to a lots-based property detail. Each value is kept in a
 * protected backing field, and its setter raises a change notification only when the value really
 * changes. Attributes tie each property to an XML element, a form field, a label and, for some, a
 * validation ruleset (Perval2008 or Perval4_1). Older boolean flags sit beside their 4_1
 * replacements, and Maj4_1 moves a set flag into the newer field. The year of construction is
 * stored as text, and an integer view is derived from it on read.
 */
using System;
using System.Linq.Expressions;
using Ralbenex.Common;
using ZalsaRen.Common.Validation;
using Ralbenex.Common;

using System.ComponentModel;

using ZalsaRen.WinNotaires.Common;

using ZalsaRen.Common.Extensions;
using System.Xml.Serialization;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common.Perval;


namespace ZalsaRen.WinNotaires.Business.Perval
{
    /// <summary>
    /// Derived types get the fields below as protected members, so they can read or set them
    /// without raising notifications.
    /// </summary>
    public abstract class DetailBienAbstractComplex : DetailBienAbstractLots,IEfa, IConstruction, IPerval4_1
    {
        #region Propriétés
        protected bool _premiereMutation;
        /// <summary>
        /// Première mutation.
        /// </summary>
        [XmlElement("on_1eremut")]
        [Libelle("Première mutation")]
        public bool PremiereMutation
        {
            get { return _premiereMutation; }
            set
            {
                if (_premiereMutation != value)
                {
                    _premiereMutation = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.PremiereMutation));
                }
            }
        }

        protected bool _moinsDe5Ans;
        /// <summary>
        /// Moins de 5 ans
        /// </summary>
        [XmlElement("on_moins5ans")]
        [Libelle("Moins de 5 ans")]
        [Category("Informations générales")]
        public bool MoinsDe5Ans
        {
            get { return _moinsDe5Ans; }
            set
            {
                if (_moinsDe5Ans != value)
                {
                    _moinsDe5Ans = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.MoinsDe5Ans));
                }
            }
        }

        /// <summary>
        /// 4_1 replacement for the MoinsDe5Ans flag. It has no XmlElement attribute, and its
        /// validator is declared negated on the zero enum member under the Perval4_1 ruleset, so
        /// that member fails with "Doit être renseigné".
        /// </summary>
        protected EnumOni _moinsDe5Ans4_1;
        [Libelle("Moins de 5 ans")]
        [DomainValidator((EnumOni)0, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].aMoinsde5ans[0]")]
        public EnumOni MoinsDe5Ans4_1
        {
            get
            {
                return _moinsDe5Ans4_1;
            }
            set
            {
                if (_moinsDe5Ans4_1 != value)
                {
                    _moinsDe5Ans4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.MoinsDe5Ans4_1));
                }
            }
        }


        protected bool _etatFuturAchevement;
        /// <summary>
        /// Etat futur d'achèvement
        /// </summary>
        [XmlElement("on_efa")]
        [Libelle("Etat futur d'achèvement")]
        [Category("Informations générales")]
        public bool EtatFuturAchevement
        {
            get { return _etatFuturAchevement; }
            set
            {
                if (_etatFuturAchevement != value)
                {
                    _etatFuturAchevement = value;
                    NotifyPropertyChanged(this.GetPropertyName(g => g.EtatFuturAchevement));
                }
            }
        }
        
        /// <summary>
        /// 4_1 counterpart of EtatFuturAchevement, which holds a type instead of a yes/no flag;
        /// Maj4_1 sets it to Vente when the old flag is set.
        /// </summary>
        protected EnumTypeEtatFuturAchevement _etatFuturAchevement4_1;
        [Libelle("Etat futur d'achèvement")]
        public EnumTypeEtatFuturAchevement EtatFuturAchevement4_1
        {
            get
            {
                return _etatFuturAchevement4_1;
            }
            set
            {
                if (_etatFuturAchevement4_1 != value)
                {
                    _etatFuturAchevement4_1 = value;
                    NotifyPropertyChanged(this.GetPropertyName(g => g.EtatFuturAchevement4_1));
                }
            }
        }

        /// <summary>
        /// Plain flag with no serialization or form attribute; ValidateEnergies reads it to decide
        /// whether Z energy and climate labels are accepted.
        /// </summary>
        protected bool _showTypeEtatFuturAchevement;
        public bool ShowTypeEtatFuturAchevement
        {
            get
            {
                return _showTypeEtatFuturAchevement;
            }
            set
            {
                if (_showTypeEtatFuturAchevement != value)
                {
                    _showTypeEtatFuturAchevement = value;
                    NotifyPropertyChanged("ShowTypeEtatFuturAchevement");
                }

            }
        }

        /// <summary>
        /// The negated domain check on the zero member applies only under the Perval2008 ruleset.
        /// </summary>
        protected EnumEpoqueConstruction _epoqueConstruction;
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].epoque[0]")]
        [XmlElement("cod_const")]
        [Libelle("Epoque de construction")]
        [DomainValidator((EnumEpoqueConstruction)0, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
        public EnumEpoqueConstruction EpoqueConstruction
        {
            get
            {
                return _epoqueConstruction;
            }
            set
            {
                if (_epoqueConstruction != value)
                {
                    _epoqueConstruction = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.EpoqueConstruction));
                }
            }
        }

        protected string _anneeConstruction;
        /// <summary>
        /// The pattern requires exactly four digits, so "1985" passes and "85" or "19a5" fail.
        /// </summary>
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].annee[0]")]
        [RegExIgnoreEmptyStringValidator("^[0-9]{4}$", MessageTemplate = "Année: quatre caractères numériques exactement", Ruleset = "Perval2008")]
        [XmlElement(ElementName = "aa_construction")]
        [Libelle("Année de construction")]
        [Category("Informations générales")]
        public string AnneeConstruction
        {
            get
            {
                return _anneeConstruction;
            }
            set
            {
                if (_anneeConstruction != value)
                {
                    _anneeConstruction = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.AnneeConstruction));
                    // AnneeConstructionInteger is derived from this text, so listeners are told
                    // that it changed too, even though it has no setter.
                    NotifyPropertyChanged(this.GetPropertyName(o => o.AnneeConstructionInteger));
                }
            }
        }


        /// <summary>
        /// Cache for the parsed year, refreshed only when AnneeConstructionInteger is read.
        /// </summary>
        protected int _anneeConstructionInteger = 0;
        [Libelle("Année de construction")]
        [XmlIgnore]
        public int AnneeConstructionInteger
        {
            get
            {
                // The cache is reused only while its text form equals the stored string. After one
                // parse, "1985" matches "1985" and parsing is skipped, but null, "19a5" or "0085"
                // never match and are parsed again on every read.
                if (_anneeConstruction != _anneeConstructionInteger.ToString())
                {
                    Int32 i;
                    // Text that does not parse, including null, gives 0, while "0085" parses to
                    // 85.
                    if (Int32.TryParse(_anneeConstruction, out i))
                        _anneeConstructionInteger = i;
                    else
                        _anneeConstructionInteger = 0; 
                }
                return _anneeConstructionInteger;
            }
        }

        #endregion
        #region Méthodes

        /// <summary>
        /// Moves values from the old boolean flags into their 4_1 fields and clears the old flags.
        /// It writes backing fields directly, so no change notification is raised. A false flag
        /// leaves its 4_1 field as it was, and a second call changes nothing because the flags are
        /// already cleared.
        /// </summary>
        public void Maj4_1()
        {
            if (_moinsDe5Ans)
            {
                // A true MoinsDe5Ans becomes Oui, as every old flag does in the 4_1 fields.
                _moinsDe5Ans4_1 = EnumOni.Oui;
                _moinsDe5Ans = false;
            }
            // A set EtatFuturAchevement becomes the Vente type and is then cleared.
            if (_etatFuturAchevement)
            {
                _etatFuturAchevement4_1 = EnumTypeEtatFuturAchevement.Vente;
                _etatFuturAchevement = false;
            }
        }
        #endregion
    }
}

/*
 * Holds one seller, or a group of sellers, as a set of properties that are bound to the UI through
 * change notifications and serialized to XML elements such as v_qual, v_matri and v_nat.
 * Validation works in two ways: attribute validators on the properties, and self-validation
 * methods grouped into the "Perval2008" ruleset for errors and the "Perval2008Warning" ruleset for
 * warnings. Each setter raises a notification only when the value actually changes, and edits to
 * the nationality list are reported as a change of Nationalites. CopyFrom fills the object from
 * any IPersonnePerval through those same setters, and Libelle builds a display label from the
 * quality and profession.
 */
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common.Perval;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
    /// <summary>
    /// Définit un vendeur (ou une indivision). 
    /// </summary>
    [HasSelfValidation]
    public class Vendeur : NotifyPropertyChangeBase, IPersonnePerval, ICloneable, Ralbenex.Common.ILibelle
    {
        #region 2008 Personne Physique et 2017 Indéfinie
        protected string _identifiantVendeurs;
        protected QualitePersonne _qualiteVendeurs;
        protected EnumSituationMatrimoniale _statutMatrimonialVendeurs;
        protected string _professionVendeurs;
        protected EnumProfession2008 _catSocioProfVendeurs;
        private BindingList<string> _nationalites;

        /// <summary>
        /// Validations pour la personne physique : v3.5.2 : suppression RGa_rgmatri 
        /// </summary>
        /// <param name="results"></param>
        [SelfValidation(Ruleset = "Perval2008")]
        private void Validate2008(ValidationResults results)
        {
            // Only the nationality rule runs here; the length and domain attributes that also name
            // the Perval2008 ruleset check Identifiant, Qualite and Profession.
            RGa_nat(results);
        }

        /// <summary>
        /// fiche § 8.1.3
        /// Vérifie que au moins une nationalité est renseignée et qu'elle est conforme (5 chiffres). 
        /// </summary>
        public void RGa_nat(ValidationResults results)
        {
            // The Nationalites getter creates the list on first access, so in practice this branch
            // is taken when the list is empty.
            if (this.Nationalites == null || this.Nationalites.Count == 0)
            {
                results.AddResult(new ValidationResult("Doit être renseigné.", this, this.GetPropertyName(a => a.Nationalites), null, ValidationCategory.None, null));
            }
            else if (this.Nationalites != null)
            {
                // The error is added at most once, whatever the number of bad entries. For
                // ["12345", "", "1234"], the empty entry is skipped and "1234" adds one "Cinq
                // chiffres" result, which ends the loop.
                foreach (var item in this.Nationalites)
                {
                    // Null or empty entries are ignored, so a list that holds only "" passes both
                    // this check and the presence check.
                    if (!string.IsNullOrEmpty(item) && !Regex.IsMatch(item, "^[0-9]{5}$"))
                    {
                        results.AddResult(new ValidationResult("Cinq chiffres", this, this.GetPropertyName(a => a.Nationalites), null, ValidationCategory.None, null));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Validations pour la personne physique : v6.03.0 : ajout RGa_metier et RGa_prof 
        /// </summary>
        /// <param name="results"></param>
        [SelfValidation(Ruleset = "Perval2008Warning")]
        private void Validate2008Warning(ValidationResults results)
        {
            // Both rules only warn, and only when Qualite is Particulier; any other quality
            // produces no result from them.
            RGa_metier(results);
            RGa_prof(results);
        }

        /// <summary>
        /// v6.03.0 : fiche § 8.1.3
        /// contrôle de la profession
        /// </summary>
        public void RGa_metier(ValidationResults results)
        {
            // A null or empty Profession counts as missing. Whitespace counts as filled in.
            if ((this.Qualite == QualitePersonne.Particulier) && string.IsNullOrEmpty(this.Profession))
            {
                results.AddResult(new ValidationResult("Attention, n'est pas renseigné.", this, "Profession", null, null));
            }
        }

        /// <summary>
        /// v6.03.0 : fiche § 8.1.3
        /// contrôle de la CSP
        /// </summary>
        public void RGa_prof(ValidationResults results)
        {
            // The "_" member is taken as the "not chosen" value of the category.
            if ((this.Qualite == QualitePersonne.Particulier) && (this.CategorieSocioProfesionnelle == EnumProfession2008._))
            {
                results.AddResult(new ValidationResult("Attention, n'est pas renseigné.", this, "CategorieSocioProfesionnelle", null, null));
            }
        }

        /// <summary>
        /// Indique si le vendeur est une personne physique.
        /// </summary>
        public bool IsPersonnePhysique { get; set; }

        /// <summary>
        /// Identifiant d'un vendeur, avec une longueur minimale de 1 caractère.
        /// </summary>
        [StringLengthValidator(1, 10, Ruleset = "Perval2008")]    // longueur obligatoire
        [XmlElement("identifiant", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.Browsable(false)]
        [Libelle("Identifiant des vendeurs")]
        public string Identifiant
        {
            get
            {
                // Under Perval2008 the identifier must be 1 to 10 characters long.
                return _identifiantVendeurs;
            }
            set
            {
                // The string comparison is by value, so assigning an equal string raises no
                // notification. The other setters follow the same pattern.
                if (_identifiantVendeurs != value)
                {
                    _identifiantVendeurs = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(v => v.Identifiant));
                }
            }
        }

        /// <summary>
        /// Qualité des vendeurs.
        /// </summary>
        [XmlElement(IsNullable = false, ElementName = "v_qual", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [Libelle("Qualité des vendeurs")]
        [DomainValidator( new object[] { QualitePersonne._ }, Negated=true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
        [System.ComponentModel.DefaultValue(QualitePersonne._)]
        public QualitePersonne Qualite
        {
            // The negated domain validator rejects QualitePersonne._, which is also the declared
            // default, so a Vendeur left with the default quality fails Perval2008 with "Doit être
            // renseigné".
            get
            {
                return _qualiteVendeurs;
            }
            set
            {
                if (_qualiteVendeurs != value)
                {
                    _qualiteVendeurs = value;
                    this.NotifyPropertyChanged(this.GetPropertyName(v => v.Qualite));
                }
            }
        }

        /// <summary>
        /// Propriété permettant de récupérer L'option sélectionné --- situation matrimoniale des vendeurs.
        /// </summary>
        [XmlElement("v_matri")]
        [System.ComponentModel.DefaultValue(EnumSituationMatrimoniale._)]
        [Libelle("Statut matrimonial des vendeurs")]
        public EnumSituationMatrimoniale StatutMatrimonial
        {
            get
            {
                return _statutMatrimonialVendeurs;
            }
            set
            {
                if (_statutMatrimonialVendeurs != value)
                {
                    _statutMatrimonialVendeurs = value;
                    NotifyPropertyChanged(this.GetPropertyName(v => v.StatutMatrimonial));
                }
            }
        }

        /// <summary>
        /// Profession d'un vendeur.
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 50, Ruleset = "Perval2008")]
        [XmlElement(ElementName = "v_metier", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified,  DataType = "string")]
        [Libelle("Profession des vendeurs")]
        public string Profession
        {
            get
            {
                // The length validator allows up to 50 characters. Null or empty values are left
                // to RGa_metier, which only warns about them.
                return _professionVendeurs;
            }
            set
            {
                if (_professionVendeurs != value)
                {
                    _professionVendeurs = value;
                    NotifyPropertyChanged(this.GetPropertyName(v => v.Profession));
                }
            }
        }

        /// <summary>
        /// Propriété permettant de récupérer L'option sélectionné --- catégorie socioprofessionnel des vendeur.
        /// </summary>
        [XmlElement(ElementName = "v_prof")]
        [Libelle("Catégorie socio-professionnelle des vendeurs")]
        public EnumProfession2008 CategorieSocioProfesionnelle
        {
            get
            {
                return _catSocioProfVendeurs;
            }
            set
            {
                if (_catSocioProfVendeurs != value)
                {
                    _catSocioProfVendeurs = value;
                    NotifyPropertyChanged(this.GetPropertyName(v => v.CategorieSocioProfesionnelle));
                }
            }
        }

        /// <summary>
        /// Liste des nationalités des vendeurs
        /// </summary>
        [XmlElement("v_nat")]
        [Libelle("Nationalités des vendeurs")]
        public BindingList<string> Nationalites
        {
            get
            {
                // The list is created lazily, so this getter never returns null.
                if (this._nationalites == null)
                    this._nationalites = new BindingList<string>();
                // Removing the handler before adding it keeps exactly one subscription on the
                // list, however often the getter is called. Without the removal, each read would
                // add one more handler, and every change would be notified several times.
                this._nationalites.ListChanged -= new ListChangedEventHandler(_nationalites_ListChanged);
                this._nationalites.ListChanged += new ListChangedEventHandler(_nationalites_ListChanged);
                // The property has no setter, so callers and the XML serializer fill this existing
                // instance instead of replacing it.
                return this._nationalites;
            }
        }

        /// <summary>
        /// Any add, removal, reset or item change inside the list is reported as a change of the
        /// Nationalites property itself.
        /// </summary>
        private void _nationalites_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.NotifyPropertyChanged(this.GetPropertyName(v => v.Nationalites));
        }


        #endregion

        public Vendeur()
        {
        }

        public Vendeur(IPersonnePerval source)
        {
            // The assert only acts in debug builds. In release builds a null source fails in
            // CopyFrom on its first member access.
            System.Diagnostics.Debug.Assert(source != null);

            this.CopyFrom(source);
        }

        /// <summary>
        /// Each value goes through its setter, so only the properties that really change raise
        /// notifications. IsPersonnePhysique is an auto-property and raises none.
        /// </summary>
        public void CopyFrom(IPersonnePerval source)
        {
            this.CategorieSocioProfesionnelle = source.CategorieSocioProfesionnelle;
            this.Identifiant = source.Identifiant;
            this.Profession = source.Profession;
            this.Qualite = source.Qualite;
            this.StatutMatrimonial = source.StatutMatrimonial;
            this.IsPersonnePhysique = source.IsPersonnePhysique;
            // Clearing first makes the list an exact copy of the source's nationalities rather
            // than a merge. Each Clear and Add raises ListChanged, which is forwarded as a
            // Nationalites change.
            this.Nationalites.Clear();
            foreach (string source_Nationalite in source.Nationalites)
            {
                this.Nationalites.Add(source_Nationalite);
            }
        }

        public object Clone()
        {
            // Cloning is delegated to CloneTools.CreateClone, and the result is returned typed as
            // object.
            return CloneTools.CreateClone(this);
        }

        #region ILibelle Members

        public string Libelle
        {
            get
            {
                // The profession part is added only for a natural person. For example, if the
                // quality's description is "Particulier" and Profession is "Agriculteur", a
                // natural person gives "Particulier - Agriculteur". With IsPersonnePhysique false
                // the label is just "Particulier". A null Profession gives "Particulier - ".
                return this.Qualite.GetDescriptionOfEnum() + (this.IsPersonnePhysique ? " - " + this.Profession : string.Empty);
            }
        }

        #endregion
    }
}

/*
 * Defines three bindable data objects for teleactes documents: a reference that stands for either
 * an EFR or an EDD, a co-ownership lot, and a person. Attributes map each property to an XML
 * element or attribute, to validators grouped by ruleset, and to data-map fields. For the
 * reference, the data-map conditions call IsEDD or IsEFR, so a flag fixed at construction decides
 * which column each property maps to. Setters raise PropertyChanged only when the value actually
 * changes. In RefType1DateType that notification also marks the object dirty, so callers tracking
 * saves must call MarkClean once they have persisted it.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Text;
using ZalsaRen.Common.Interfaces;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    /// <summary>
    /// Le type XSD ref_type1_date représente à la fois une Référence EFR ou une Référence EDD<br />
    /// Attribut le type variable en focntion de si c'est une EFR ou une EDD, et projette une interface unique
    /// </summary>
    [Serializable]
    [XmlType("Ref_Type1_Date_Type")]
    [DataMapTable("edd", "IsEDD")]
    [DataMapTable("desefr", "IsEFR")]
    public class RefType1DateType : INotifyPropertyChanged, ICloneable, IDirtyStateObject, ICodeSagesContainer
    {
        /// <summary>
        /// Chooses between EDD (true) and EFR (false). It is set only by the bool constructor or by
        /// CopyFrom. The parameterless constructor, which is the one XML deserialization uses,
        /// therefore yields an EFR.
        /// </summary>
        private bool _isEdd = false;
        /// <summary>
        /// Set to true by every effective property change through NotifyPropertyChanged. CopyFrom
        /// does not copy it, so a copy or clone starts clean.
        /// </summary>
        private bool _isDirty;

        private string _id = string.Empty;
        private string _bienID = string.Empty;
        /// <summary>
        /// These two methods are named in the DataMapTable and DataMapField Condition attributes
        /// and are exact complements, so exactly one mapping applies to each conditional field.
        /// </summary>
        public bool IsEDD() { return _isEdd; }
        public bool IsEFR() { return !_isEdd; }

        /// <summary>
        /// ID and BienID are XmlIgnore, so they never appear in the XML. They travel only through
        /// data mapping and CopyFrom, and their setters neither notify nor mark the object dirty.
        /// </summary>
        [XmlIgnore]
        [DataMapNum("efr_num")]
        internal string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [XmlIgnore]
        [DataMapLinkID]
        internal string BienID
        {
            get { return _bienID; }
            set { _bienID = value; }
        }


        string _CodeSages = string.Empty;
        /// <summary>
        /// Code sages
        /// </summary>
        [StringLengthValidator(7, 7, Ruleset = "Ruleset2009")]
        [XmlElement(ElementName = "code-sages", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
        [ZalsaRen.Common.Validation.Libelle("Référence Type 1 : code sages")]
        [DataMapField("SAGES")]
        public String CodeSages
        {
            get { return _CodeSages; }
            // The setter uses ordinal string comparison, so assigning the current value neither
            // raises an event nor marks the object dirty.
            set { if (_CodeSages != value) { _CodeSages = value; NotifyPropertyChanged("CodeSages"); } }
        }

        /// <summary>
        /// Libellé code sages
        /// </summary>
        public String LibelleSages
        {
            get {
                // The label is looked up again on every read from the current CodeSages, including
                // inactive codes. When the lookup returns null it falls back to an empty string.
                var af = ZalsaRen.WinNotaires.Business.CodeSages.GetSagesMemeInactif(CodeSages);
                if (af != null)
                    return af.Nom;
                else return "";
            }
            // Assignments are discarded; the value always comes from the lookup on CodeSages.
            set { }
        }

        /// <summary>
        /// Version de code sages
        /// </summary>
        public ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet VersionCH
        {
            // Read-only and recomputed from CodeSages on each access, so it follows any change to
            // the code without needing its own notification.
            get
            { return ZalsaRen.WinNotaires.Business.CodeSages.GetVersionTa(CodeSages); }
        }

        string _Annee = string.Empty;
        /// <summary>
        /// Année
        /// </summary>
        [XmlElement(ElementName = "annee", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "gYear")]
        [YearValidator(MessageTemplate = "Date invalide", Ruleset = "Ruleset2007")]
        [YearValidator(MessageTemplate = "Date invalide", Ruleset = "Ruleset2008")]
        [NotPlusPlusValidator(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [YearValidator(MessageTemplate = "Date invalide", Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [DataMapField("efr_annee", Condition="IsEFR")]
        [DataMapField("annee_t1", "*ANNEE_T1", "N", Condition="IsEDD")]
        [ZalsaRen.Common.Validation.Libelle("Année")] 
        public String Annee
        {
            get { return _Annee; }
            // The year is stored as text and serialized as gYear. The year validators apply only
            // within the listed rulesets, so any string can be assigned here.
            set { if (_Annee != value) {_Annee=value; NotifyPropertyChanged("Annee");} }
        }

        /// <summary>
        /// Defaults to L, so a new reference already has a letter even if none is ever assigned.
        /// </summary>
        private Enum_Lettre_Enliassement _Lettre_enliassement = Enum_Lettre_Enliassement.L;
        /// <summary>
        /// Lettre d'enliassement
        /// </summary>
        [XmlElement(ElementName = "lettre-enliassement", Form = XmlSchemaForm.Qualified, IsNullable = false)]
        [DataMapField("efr_lettr", Condition="IsEFR")]
        [DataMapField("lettre_t1", Condition="IsEDD")]
        [ZalsaRen.Common.Validation.Libelle("Lettre d'enliassement")]
        public Enum_Lettre_Enliassement Lettre_enliassement
        {
            get { return _Lettre_enliassement; }
            set { if (_Lettre_enliassement != value) { _Lettre_enliassement = value; NotifyPropertyChanged("Lettre_enliassement"); } }
        }

        /// <summary>
        /// Stored as text but serialized as nonNegativeInteger. In the rulesets that use the regex,
        /// "0042" passes, while "" or "12a" fail the one-to-ten-digit pattern.
        /// </summary>
        private string _Numero_enliassement = string.Empty;
        /// <summary>
        /// Numéro d'enliassement
        /// </summary>
        [RegexValidator("^[0-9]{1,10}$", MessageTemplate = "Un à dix chiffres", Ruleset = "Ruleset2007")]
        [RegexValidator("^[0-9]{1,10}$", MessageTemplate = "Un à dix chiffres", Ruleset = "Ruleset2008")]
        [NotPlusPlusValidator(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [RegexValidator("^[0-9]{1,10}$", MessageTemplate = "Un à dix chiffres", Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [DataMapField("efr_numenl", Condition = "IsEFR")]
        [DataMapField("numero_t1", Condition = "IsEDD")]
        [XmlElement(ElementName = "numero-enliassement", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "nonNegativeInteger")]
        [ZalsaRen.Common.Validation.Libelle("Numéro d'enliassement")]
        public String Numero_enliassement
        {
            get { return _Numero_enliassement; }
            set { if (_Numero_enliassement != value) { _Numero_enliassement = value; NotifyPropertyChanged("Numero_enliassement"); } }
        }

        /// <summary>
        /// DateTime.MinValue is the value until a real date is assigned.
        /// </summary>
        private DateTime _Date = DateTime.MinValue;
        /// <summary>
        /// Date
        /// </summary>
        [NotNullDateValidator(MessageTemplate = "Date invalide", Ruleset = "Ruleset2007")]
        [RangeValidatorDateTime(Ruleset = "Ruleset2007")]
        [NotNullDateValidator(MessageTemplate = "Date invalide", Ruleset = "Ruleset2008")]
        [RangeValidatorDateTime(Ruleset = "Ruleset2008")]
        [NotNullDateValidator(MessageTemplate = "Date invalide", Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [DataMapField("efr_date", Condition = "IsEFR")]
        [DataMapField("date_t2", Condition = "IsEDD")]
        [XmlElement(ElementName = "date", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "date")]
        public DateTime Date
        {
            get { return _Date; }
            set { if (_Date != value) { _Date = value; NotifyPropertyChanged("Date"); } }
        }

        #region Constructor

        public RefType1DateType()
        {
        }

        /// <summary>
        /// This is the only constructor that can make an EDD; the kind cannot be changed afterwards
        /// except through CopyFrom.
        /// </summary>
        public RefType1DateType(bool isEdd)
        {
            _isEdd = isEdd;
        }

        public RefType1DateType(RefType1DateType source)
        {
            // Copies the backing fields directly, so the new instance raises no events and is not
            // dirty.
            this.CopyFrom(source);
        }

        #endregion

        #region INotifyPropertyChanged Membres

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            // Marking dirty before raising the event means handlers already see IsDirty() as true.
            MarkDirty();
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Methodes publiques

        /// <summary>
        /// Copies the kind, both identifiers and every data field, but not the dirty flag or event
        /// subscribers. No PropertyChanged is raised, so bound views are not refreshed. A null
        /// source throws NullReferenceException.
        /// </summary>
        public void CopyFrom(RefType1DateType source)
        {
            _bienID = source._bienID;
            _id = source._id;
            _isEdd = source._isEdd;
            _CodeSages = source._CodeSages;
            _Annee = source._Annee;
            _Lettre_enliassement = source._Lettre_enliassement;
            _Numero_enliassement = source._Numero_enliassement;
            _Date = source._Date;
        }

        public object Clone()
        {
            // The result shares no state with this instance except immutable strings and value
            // fields.
            return new RefType1DateType(this);
        }

        #endregion

        #region IDirtyStateObject

        public bool IsDirty()
        {
            return _isDirty;
        }

        public void MarkDirty()
        {
            _isDirty = true;
        }

        /// <summary>
        /// Only callers reset the flag; nothing in the class clears it on its own.
        /// </summary>
        public void MarkClean()
        {
            _isDirty = false;
        }

        #endregion

        #region Equals & GetHashCode

        /// <summary>
        /// Equality looks only at Annee, Lettre_enliassement and Numero_enliassement. CodeSages,
        /// Date, the EFR/EDD kind and the identifiers are ignored, so an EFR and an EDD sharing
        /// those three values compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            RefType1DateType other = obj as RefType1DateType;
            if (other == null) return false;

            if (this.Annee != other.Annee) return false;
            if (this.Lettre_enliassement != other.Lettre_enliassement) return false;
            if (this.Numero_enliassement != other.Numero_enliassement) return false;

            return true;
        }

        public override int GetHashCode()
        {
            // The hash combines the same three fields used by Equals, which keeps the two
            // consistent. Each step is hash*31 plus the field hash, with null strings contributing
            // 0 and arithmetic wrapping on overflow.
            int hash = 17;
            hash = hash * 31 + (Annee == null ? 0 : Annee.GetHashCode());
            hash = hash * 31 + Lettre_enliassement.GetHashCode();
            hash = hash * 31 + (Numero_enliassement == null ? 0 : Numero_enliassement.GetHashCode());
            return hash;
        }

        #endregion
    }

    /// <summary>
    /// Le type XSD lot_copropriete_type représente soit un lot de co-propriété, soit un rattachement à un lot privatif
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Lot_Copropriete_Type")]
    public class LotCoproprieteType : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Under Ruleset2009 the pattern allows at most one leading space followed by at least one
        /// listed non-space character. Under Ruleset2007 the length must be 1 to 7 and an all-zero
        /// value is rejected, so "000" fails while "0010" passes.
        /// </summary>
        private string _Numero = string.Empty;
        [RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
             MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€",
             Ruleset="Ruleset2009")]
        [StringLengthValidator(1, 7, Ruleset = "Ruleset2007")]
        [DomainValidator(new object[] { "0", "00", "000", "0000", "00000", "000000", "0000000" }, MessageTemplate = "Doit être différent de zéro", Ruleset = "Ruleset2007", Negated = true)]
        [XmlAttribute(AttributeName = "numero", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public String Numero
        {
            get { return _Numero; }
            set { if (_Numero != value) { _Numero = value; NotifyPropertyChanged("Numero"); } }
        }

        /// <summary>
        /// Zero is both the initial value and the declared default for the surface attribute.
        /// </summary>
        private decimal _Surface = 0;
        [XmlAttribute(AttributeName = "surface", Form = XmlSchemaForm.Unqualified, DataType = "decimal")]
        [DefaultValue(0)]
        public decimal Surface
        {
            get { return _Surface; }
            set { if (_Surface != value) { _Surface = value; NotifyPropertyChanged("Surface"); } }
        }

        #region Constructor

        public LotCoproprieteType()
        {
        }

        /// <summary>
        /// Sets the field directly, so constructing with a lot number raises no PropertyChanged.
        /// </summary>
        public LotCoproprieteType(string numeroLot)
        {
            _Numero = numeroLot;
        }

        /// <summary>
        /// Attributes a clone of the object
        /// </summary>
        /// <param name="source">Objet à cloner</param>
        public LotCoproprieteType(LotCoproprieteType source)
        {
            this.CopyFrom(source);
        }
        #endregion

        #region INotifyPropertyChanged Membres

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Unlike RefType1DateType, this class keeps no dirty state; changes are only reported
        /// through the event.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Methodes publiques
        ///<summary>
        /// Attribute a copy of the source object
        ///</summary>
        public void CopyFrom(LotCoproprieteType source)
        {
            // Copies both fields without notifying, and a null source throws
            // NullReferenceException.
            _Numero = source._Numero;
            _Surface = source._Surface;
        }

        /// <summary>
        /// Gives a clone of the current object.
        /// </summary>
        public object Clone()
        {
            return new LotCoproprieteType(this);
        }

        #endregion

        #region Equals & GetHashCode

        public override bool Equals(object obj)
        {
            // Compares number and surface. Decimal equality is numeric, so surfaces 1.0 and 1.00
            // are equal and also hash the same.
            LotCoproprieteType other = obj as LotCoproprieteType;
            if (other == null) return false;
            if (this.Numero != other.Numero) return false;
            if (this.Surface != other.Surface) return false;
            return true;
        }

        public override int GetHashCode()
        {
            // Uses the same 17/31 combination as the reference type, here over the number and the
            // surface.
            int hash = 17;
            hash = hash * 31 + (Numero == null ? 0 : Numero.GetHashCode());
            hash = hash * 31 + Surface.GetHashCode();
            return hash;
        }

        #endregion

    }

    public class Personne:INotifyPropertyChanged
    {
        /// <summary>
        /// Every field starts as an empty string, but the setters accept null.
        /// </summary>
        private string _id = string.Empty;
        private string _qualite = string.Empty;
        private string _nom = string.Empty;
        private string _prenom = string.Empty;

        public Personne()
        {
        }

        public string Identifiant
        {
            get { return _id; }
            set { if(_id!=value){_id = value; NotifyPropertyChanged("Identifiant");} }
        }

        public string Qualite
        {
            get { return _qualite; }
            set { if (_qualite != value) { _qualite = value; NotifyPropertyChanged("Qualite"); } }
        }

        public string Nom
        {
            get { return _nom; }
            set { if (_nom != value) { _nom = value; NotifyPropertyChanged("Nom"); } }
        }

        public string Prenom
        {
            get { return _prenom; }
            set { if (_prenom != value) { _prenom = value; NotifyPropertyChanged("Prenom"); } }
        }

        public string NomPrenom
        {
            get
            {
                // Joins quality, name and first name with single spaces, keeping gaps for empty
                // parts: Qualite "" with Nom "X" and Prenom "Y" gives " X Y". Changing a part
                // raises no notification for NomPrenom itself.
                return String.Format("{0} {1} {2}", _qualite, _nom, _prenom);
            }
        }


        #region INotifyPropertyChanged Membres

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public Personne Clone()
        {
            // The copy is produced by CloneTools.CreateClone and cast back to Personne.
            return (Personne)ZalsaRen.Common.CloneTools.CreateClone(this);
        }

        public override bool Equals(object obj)
        {
            // Reference identity returns true at once, before any field is read.
            if (this == obj) return true;

            Personne other = obj as Personne;

            if (other == null) return false;

            // Each field is compared by calling Equals on this instance's value. A null stored
            // here through a setter therefore throws, while a null in the other instance only
            // yields false.
            if (!this._id.Equals(other._id)) return false;
            if (!this._nom.Equals(other._nom)) return false;
            if (!this._prenom.Equals(other._prenom)) return false;
            if (!this._qualite.Equals(other._qualite)) return false;

            return true;
        }

    }
}

using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    /// <summary>
    /// Reference of a publication of kind 2: date, volume and number.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Ref_Type2_Type")]
    public class RefType2Type : ICloneable
    {
        private bool _isEdd;

        public RefType2Type() { }

        /// <summary>With isEdd, the reference is that of a co-ownership rule (EDD) rather than of a title deed.</summary>
        public RefType2Type(bool isEdd) { _isEdd = isEdd; }

        public bool IsEDD() { return _isEdd; }

        /// <summary>Unsaved changes of the reference (a copy request marks it clean once saved).</summary>
        [XmlIgnore] public bool IsDirty { get; private set; }
        public void MarkClean() { IsDirty = false; }
        public void MarkDirty() { IsDirty = true; }

        /// <summary>SPF office (code SAGES) where the formality was published.</summary>
        [XmlElement(ElementName = "code-sages", Form = XmlSchemaForm.Qualified)]
        public string CodeSages { get; set; }

        [XmlElement(ElementName = "date", Form = XmlSchemaForm.Qualified, DataType = "date")]
        public DateTime Date { get; set; }

        [XmlElement(ElementName = "volume", Form = XmlSchemaForm.Qualified)]
        [StringLengthValidator(1, 10, Ruleset = "Ruleset2007")]
        [StringLengthValidator(1, 10, Ruleset = "Ruleset2008")]
        [StringLengthValidator(1, 10, Ruleset = "Ruleset2009")]
        public string Volume { get; set; }

        [XmlElement(ElementName = "numero", Form = XmlSchemaForm.Qualified)]
        [StringLengthValidator(1, 10, Ruleset = "Ruleset2007")]
        [StringLengthValidator(1, 10, Ruleset = "Ruleset2008")]
        [StringLengthValidator(1, 10, Ruleset = "Ruleset2009")]
        public string Numero { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            var other = obj as RefType2Type;
            return other != null && other.Date == Date && other.Volume == Volume && other.Numero == Numero;
        }

        public override int GetHashCode()
        {
            return Date.GetHashCode();
        }
    }

    /// <summary>
    /// Reference of a previous publication: of kind 1 (year, letter and number of bundle), of
    /// kind 2 (date, volume, number) or of kind 3 (free text). One kind is set.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Reference_Formalite_Type")]
    public class ReferenceFormaliteType : INotifyPropertyChanged, ICloneable
    {
        private RefType1DateType _type1;
        private RefType2Type _type2;
        private string _type3;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public ReferenceFormaliteType()
        {
        }

        /// <summary>With createType1, the reference starts as an empty reference of kind 1.</summary>
        public ReferenceFormaliteType(bool createType1)
        {
            if (createType1)
                _type1 = new RefType1DateType();
        }

        private void NotifyPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
        }

        [XmlIgnore]
        internal string ID
        {
            get { return _type1 == null ? null : _type1.ID; }
            set { if (_type1 != null) _type1.ID = value; }
        }

        [XmlIgnore]
        internal string BienID
        {
            get { return _type1 == null ? null : _type1.BienID; }
            set { if (_type1 != null) _type1.BienID = value; }
        }

        [XmlElement(ElementName = "reference-formalite-type1", Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public RefType1DateType Reference_formalite_type1
        {
            get { return _type1; }
            set { _type1 = value; NotifyPropertyChanged("Reference_formalite_type1"); }
        }

        [XmlElement(ElementName = "reference-formalite-type2", Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public RefType2Type Reference_formalite_type2
        {
            get { return _type2; }
            set { _type2 = value; NotifyPropertyChanged("Reference_formalite_type2"); }
        }

        [XmlElement(ElementName = "reference-formalite-type3", Form = XmlSchemaForm.Qualified)]
        public string Reference_formalite_type3
        {
            get { return _type3; }
            set { _type3 = value; NotifyPropertyChanged("Reference_formalite_type3"); }
        }

        /// <summary>True when no kind of reference is set.</summary>
        public bool ShouldNotSerialize()
        {
            return _type1 == null && _type2 == null && string.IsNullOrEmpty(_type3);
        }

        public object Clone()
        {
            var clone = (ReferenceFormaliteType)MemberwiseClone();
            clone._type1 = _type1 == null ? null : (RefType1DateType)_type1.Clone();
            clone._type2 = _type2 == null ? null : (RefType2Type)_type2.Clone();
            return clone;
        }

        public override bool Equals(object obj)
        {
            var other = obj as ReferenceFormaliteType;
            return other != null && Equals(_type1, other._type1) && Equals(_type2, other._type2) && _type3 == other._type3;
        }

        public override int GetHashCode()
        {
            return 1;
        }
    }

    /// <summary>The reference of an attached document: its kind and its number.</summary>
    [Serializable]
    [XmlType(TypeName = "Reference_Document_Type")]
    public class ReferenceDocumentType
    {
        [XmlAttribute(AttributeName = "type", Form = XmlSchemaForm.Unqualified)]
        public string Type { get; set; }

        [XmlText]
        [StringLengthValidator(1, 100, Ruleset = "Ruleset2007")]
        [StringLengthValidator(1, 100, Ruleset = "Ruleset2008")]
        [StringLengthValidator(1, 100, Ruleset = "Ruleset2009")]
        public string Reference { get; set; }

        /// <summary>The published formality the document is (a copy request names it by a type 1 or type 2 reference).</summary>
        [XmlElement("reference-formalite-type1")]
        public RefType1DateType ReferenceFormaliteType1 { get; set; }

        [XmlElement("reference-formalite-type2")]
        public RefType2Type ReferenceFormaliteType2 { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as ReferenceDocumentType;
            return other != null && other.Type == Type && other.Reference == Reference;
        }

        public override int GetHashCode()
        {
            return (Reference ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>The names of the disposing and of the beneficiary parties of a filing.</summary>
    [Serializable]
    [XmlType(TypeName = "Disposant_Beneficiaire_Type")]
    public class DisposantBeneficiaireType : ICloneable
    {
        [XmlElement(ElementName = "disposant", Form = XmlSchemaForm.Qualified)]
        [StringLengthValidator(1, 200, Ruleset = "Ruleset2009")]
        public string Disposant { get; set; }

        [XmlElement(ElementName = "beneficiaire", Form = XmlSchemaForm.Qualified)]
        [StringLengthValidator(1, 200, Ruleset = "Ruleset2009")]
        public string Beneficiaire { get; set; }

        /// <summary>An empty side (no party found) is written "NEANT", the element being required.</summary>
        public void FillDefaultValues()
        {
            if (string.IsNullOrWhiteSpace(Disposant)) Disposant = "NEANT";
            if (string.IsNullOrWhiteSpace(Beneficiaire)) Beneficiaire = "NEANT";
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            var other = obj as DisposantBeneficiaireType;
            return other != null && other.Disposant == Disposant && other.Beneficiaire == Beneficiaire;
        }

        public override int GetHashCode()
        {
            return (Disposant ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>A land-registry extract (model 1) of a property: its date and its number.</summary>
    [Serializable]
    [XmlType(TypeName = "Extrait_M1_Type")]
    public class ExtraitM1
    {
        [XmlElement(ElementName = "date", DataType = "date")]
        public DateTime Date { get; set; }

        [XmlElement(ElementName = "numero")]
        public string Numero { get; set; }

        /// <summary>
        /// The extract is still valid: dated within the last six months (the same limit as the filing's
        /// RGExtraitM1DateValide: a date exactly six months old has expired).
        /// </summary>
        public bool RGModele1NonExpire()
        {
            return Date >= DateTime.Today.AddMonths(-6).AddDays(1);
        }

        /// <summary>The extract is dated today (a filing is not sent with a model 1 of the day).</summary>
        public bool RGModele1EgaleDateDuJour()
        {
            return Date.Date == DateTime.Today;
        }

        /// <summary>The extract is still valid but expires within the next 15 days.</summary>
        public bool EtraitM1ExpireDans15Jours()
        {
            return RGModele1NonExpire() && Date.AddMonths(6) <= DateTime.Today.AddDays(15);
        }

        public override bool Equals(object obj)
        {
            var other = obj as ExtraitM1;
            return other != null && other.Date == Date && other.Numero == Numero;
        }

        public override int GetHashCode()
        {
            return Date.GetHashCode();
        }
    }

    [Serializable]
    public class ExtraitM1Collection : ModelCollection<ExtraitM1> { }
}

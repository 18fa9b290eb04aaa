using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    /// <summary>
    /// A natural person of a flux: identifier, civil status, addresses and spouse.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Personne_Physique_Type")]
    public class PersonnePhysiqueType : ComparableType<PersonnePhysiqueType>, INotifyPropertyChanged, ICloneable, IPersonne
    {
        private string _identifiant = string.Empty;
        private EtatCivilType _etatCivil;
        private AdresseTypeCollection _adresseCollection;
        private string _nomConjoint = string.Empty;
        private Enum_Regime_Matrimonial_2008 _regimeMatrimonial2008;
        private string _mel;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(name));
        }

        [XmlAttribute(AttributeName = "identifiant", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Identifiant
        {
            get { return _identifiant; }
            set { if (_identifiant != value) { _identifiant = value; NotifyPropertyChanged("Identifiant"); } }
        }

        [XmlElement(Type = typeof(EtatCivilType), ElementName = "etat-civil", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public EtatCivilType Etat_civil
        {
            get { return _etatCivil ?? (_etatCivil = new EtatCivilType()); }
            set { _etatCivil = value; NotifyPropertyChanged("Etat_civil"); }
        }

        [XmlElement(Type = typeof(AdresseType), ElementName = "adresse", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(AdresseType), "Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectCollectionValidator(typeof(AdresseType), "Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectCollectionValidator(typeof(AdresseType), "Ruleset2009", Ruleset = "Ruleset2009")]
        public AdresseTypeCollection AdresseCollection
        {
            get { return _adresseCollection ?? (_adresseCollection = new AdresseTypeCollection()); }
            set { _adresseCollection = value; NotifyPropertyChanged("AdresseCollection"); }
        }

        /// <summary>The addresses are written when at least one of them is filled in.</summary>
        public bool ShouldSerializeAdresseCollection()
        {
            return _adresseCollection != null && System.Linq.Enumerable.Any(_adresseCollection, a => a != null && !a.IsEmpty());
        }

        /// <summary>The first address, created when there is none.</summary>
        [XmlIgnore]
        public AdresseType Adresse
        {
            get
            {
                if (AdresseCollection.Count == 0) AdresseCollection.Add(new AdresseType());
                return AdresseCollection[0];
            }
        }

        [XmlAttribute(AttributeName = "nom-conjoint", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Nom_conjoint
        {
            get { return _nomConjoint ?? string.Empty; }
            set { if (_nomConjoint != value) { _nomConjoint = value; NotifyPropertyChanged("Nom_conjoint"); } }
        }

        [XmlIgnore]
        public bool HasConjoint
        {
            get { return !string.IsNullOrEmpty(Nom_conjoint.Trim()); }
        }

        [XmlAttribute(AttributeName = "regime-matrimonial", Form = XmlSchemaForm.Unqualified)]
        public Enum_Regime_Matrimonial_2008 Regime_matrimonial_2008
        {
            get { return _regimeMatrimonial2008; }
            set { if (_regimeMatrimonial2008 != value) { _regimeMatrimonial2008 = value; NotifyPropertyChanged("Regime_matrimonial_2008"); } }
        }

        [XmlIgnore]
        public bool Regime_matrimonial_2008Specified { get { return _regimeMatrimonial2008 != default(Enum_Regime_Matrimonial_2008); } set { } }

        /// <summary>The regime in the list of the 2007 schemas (the 2008 and later ones take Regime_matrimonial_2008).</summary>
        [XmlIgnore]
        public Enum_Regime_Matrimonial Regime_matrimonial { get; set; }

        /// <summary>The person's profession, as the office's record holds it.</summary>
        [XmlIgnore]
        public string Profession { get; set; }

        /// <summary>The date of death; default(DateTime) when the person is alive.</summary>
        [XmlIgnore]
        public DateTime DateDeces { get; set; }

        [XmlIgnore]
        public bool Decede { get; set; }

        /// <summary>
        /// The office's client number that Identifiant holds; 0 when it holds none.
        /// </summary>
        public decimal GetIdWinnot()
        {
            decimal id;
            return decimal.TryParse(Identifiant, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out id) ? id : 0m;
        }

        [XmlElement(ElementName = "mel", Form = XmlSchemaForm.Qualified)]
        public string Mel
        {
            get { return _mel; }
            set { if (_mel != value) { _mel = value; NotifyPropertyChanged("Mel"); } }
        }

        [XmlIgnore]
        public bool IsClientPersonnePhysiqueDeWinNot { get; set; }

        public object Clone()
        {
            return CloneTools.CreateClone(this);
        }

        #region IPersonne
        public string GetNom()
        {
            return Etat_civil.Nom;
        }

        public string GetPrenom()
        {
            return Etat_civil.Prenom;
        }

        public string GetQualite()
        {
            return GetQualite(string.Empty);
        }

        public string GetQualite(string ruleset)
        {
            return Etat_civil.Civilite.GetDescriptionOfEnum();
        }

        public bool IsPersonnePhysique()
        {
            return true;
        }
        #endregion

        public override string ToString()
        {
            return (GetNom() + " " + GetPrenom()).Trim();
        }
    }

    [Serializable]
    public class Personne_Physique_TypeCollection : ModelCollection<PersonnePhysiqueType> { }

    [Serializable]
    public class Personne_Morale_TypeCollection : ModelCollection<PersonneMoraleType> { }

    [Serializable]
    public class AdresseTypeCollection : ModelCollection<AdresseType> { }

    [Serializable]
    public partial class ImmeubleTypeCollection : ModelCollection<ImmeubleType> { }

    [Serializable]
    public class LotCoproprieteTypeCollection : ModelCollection<LotCoproprieteType> { }

    [Serializable]
    public class AutreFormalitePublieeTypeCollection : ModelCollection<AutreFormalitePublieeType> { }

    /// <summary>A first name of a civil status, numbered from 1 in its list.</summary>
    [Serializable]
    [XmlType(TypeName = "Prenom_Etat_Civil")]
    public class PrenomEtatCivilType : Virement.PrenomEtatCivilType, ICloneable
    {
        public PrenomEtatCivilType() { }

        /// <summary>A first name and its rank (CyteTra import).</summary>
        public PrenomEtatCivilType(int numero, string prenom)
        {
            Numero = numero;
            Prenom = prenom;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    [Serializable]
    public class PrenomEtatCivilTypeCollection : ModelCollection<PrenomEtatCivilType>
    {
        /// <summary>A copy of the list and of its first names.</summary>
        public object CloneWithNotifyPropertyChanged()
        {
            return Clone();
        }

        /// <summary>Adds the first name with the next number.</summary>
        public new PrenomEtatCivilType Add(PrenomEtatCivilType prenom)
        {
            prenom.Numero = Count + 1;
            base.Add(prenom);
            return prenom;
        }
    }

    /// <summary>
    /// A cadastral reference of a property: department, commune, section and plot, its area, and
    /// the land-registry office (code sages) that holds it.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Reference_Cadastrale_Teleactes_Type")]
    public class ReferenceCadastraleTeleactesType : ICloneable
    {
        /// <summary>Office record (CADAACT number) and property (DA_NUM) of the parcel; not sent.</summary>
        [XmlIgnore] public string Identifiant { get; set; }
        [XmlIgnore] public string BienID { get; set; }

        [XmlAttribute("code-departement")]
        [StringLengthValidator(2, 3, Ruleset = "Ruleset2009")]
        public string Code_departement { get; set; } = string.Empty;

        [XmlAttribute("code-commune")]
        [StringLengthValidator(3, 3, Ruleset = "Ruleset2009")]
        public string Code_commune { get; set; } = string.Empty;

        [XmlAttribute("commune")]
        public string Commune { get; set; } = string.Empty;

        [XmlAttribute("quartier")]
        public string Quartier { get; set; }

        [XmlAttribute("prefixe")]
        public string Prefixe { get; set; }

        [XmlAttribute("section")]
        [StringLengthValidator(1, 2, Ruleset = "Ruleset2009")]
        public string Section { get; set; } = string.Empty;

        [XmlAttribute("numero")]
        [StringLengthValidator(1, 4, Ruleset = "Ruleset2009")]
        public string Numero { get; set; } = string.Empty;

        [XmlAttribute("contenance-ha")]
        public string Contenance_ha { get; set; }

        [XmlAttribute("contenance-ares")]
        public string Contenance_ares { get; set; }

        [XmlAttribute("contenance-ca")]
        public string Contenance_ca { get; set; }

        [XmlAttribute("code-sages")]
        public string CodeSages { get; set; }

        /// <summary>The address reference of a parcel in a non-renovated cadastre, and whether the parcel is in enjoyment (from a CyteTra flux).</summary>
        [XmlElement("ref-cadastrale-adresse-cadastre-non-renove")]
        public string CadastreNonRenove { get; set; }
        /// <summary>The non-renovated cadastre reference is in use for this parcel (the requisition flux then carries it).</summary>
        [XmlIgnore]
        public bool NonRenoveActif { get; set; }
        [XmlIgnore]
        public bool Jouissance { get; set; }

        /// <summary>The volume the parcel belongs to (the office's own number; not in the flow).</summary>
        [XmlIgnore]
        public string VolumeID { get; set; }

        /// <summary>The area in square metres: hectares, ares and centiares added up (a missing part counts 0).</summary>
        [XmlIgnore]
        public int SurfaceTotale
        {
            get { return Contenance(Contenance_ha) * 10000 + Contenance(Contenance_ares) * 100 + Contenance(Contenance_ca); }
        }

        private static int Contenance(string valeur)
        {
            int n;
            return int.TryParse(valeur, out n) ? n : 0;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            var other = obj as ReferenceCadastraleTeleactesType;
            return other != null && other.Code_departement == Code_departement && other.Code_commune == Code_commune
                && other.Commune == Commune && other.Quartier == Quartier && other.Prefixe == Prefixe && other.Section == Section
                && other.Numero == Numero && other.Contenance_ha == Contenance_ha && other.Contenance_ares == Contenance_ares
                && other.Contenance_ca == Contenance_ca && other.CodeSages == CodeSages;
        }

        public override int GetHashCode()
        {
            return (Section + Numero).GetHashCode();
        }
    }

    [Serializable]
    public class ReferenceCadastraleTeleactesTypeCollection : ModelCollection<ReferenceCadastraleTeleactesType>
    {
        /// <summary>Numbers of the volumes that share these parcels (filled when volumes are grouped for the 2007 stylesheet).</summary>
        [XmlIgnore] public System.Collections.Generic.List<string> VolumeID { get; } = new System.Collections.Generic.List<string>();
    }

    /// <summary>A volume of a property: its number (when it has one) and its cadastral references.</summary>
    [Serializable]
    [XmlType(TypeName = "Volume_Teleactes_Type")]
    public class VolumeTeleactesType : ICloneable
    {
        private ReferenceCadastraleTeleactesTypeCollection _cadastres;

        [XmlAttribute(AttributeName = "numero", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [StringLengthValidator(0, 10, Ruleset = "Ruleset2007")]
        [StringLengthValidator(0, 10, Ruleset = "Ruleset2008")]
        [StringLengthValidator(0, 10, Ruleset = "Ruleset2009")]
        public string Numero { get; set; }

        public bool ShouldSerializeNumero()
        {
            return !string.IsNullOrEmpty(Numero);
        }

        [XmlElement(Type = typeof(ReferenceCadastraleTeleactesType), ElementName = "cadastre", Form = XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(ReferenceCadastraleTeleactesType), "Ruleset2009", Ruleset = "Ruleset2009")]
        public ReferenceCadastraleTeleactesTypeCollection CadastreCollection
        {
            get { return _cadastres ?? (_cadastres = new ReferenceCadastraleTeleactesTypeCollection()); }
            set { _cadastres = value; }
        }

        public object Clone()
        {
            var clone = (VolumeTeleactesType)MemberwiseClone();
            clone._cadastres = (ReferenceCadastraleTeleactesTypeCollection)CadastreCollection.Clone();
            return clone;
        }

        public override bool Equals(object obj)
        {
            var other = obj as VolumeTeleactesType;
            return other != null && other.Numero == Numero && other.CadastreCollection.Equals(CadastreCollection);
        }

        /// <summary>Equal to the other volume, the texts compared without case.</summary>
        public bool EqualsIgnoreCase(VolumeTeleactesType other)
        {
            if (other == null || !string.Equals(Numero, other.Numero, StringComparison.OrdinalIgnoreCase)
                || other.CadastreCollection.Count != CadastreCollection.Count)
                return false;
            for (int i = 0; i < CadastreCollection.Count; i++)
            {
                var a = CadastreCollection[i];
                var b = other.CadastreCollection[i];
                if (!string.Equals(a.Code_departement, b.Code_departement, StringComparison.OrdinalIgnoreCase)
                    || !string.Equals(a.Code_commune, b.Code_commune, StringComparison.OrdinalIgnoreCase)
                    || !string.Equals(a.Section, b.Section, StringComparison.OrdinalIgnoreCase)
                    || !string.Equals(a.Numero, b.Numero, StringComparison.OrdinalIgnoreCase)
                    || !string.Equals(a.Prefixe ?? string.Empty, b.Prefixe ?? string.Empty, StringComparison.OrdinalIgnoreCase))
                    return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return (Numero ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>The volumes of a property.</summary>
    [Serializable]
    public class VolumeTeleactesTypeCollection : ModelCollection<VolumeTeleactesType>
    {
        /// <summary>True when at least one volume has a number.</summary>
        public bool HasVolumesNumero
        {
            get { return this.Any(v => !string.IsNullOrEmpty(v.Numero)); }
        }

        /// <summary>
        /// The land-registry office shared by all cadastral references; null when they differ or
        /// when none names one.
        /// </summary>
        public string GetCodeSages()
        {
            var codes = this.SelectMany(v => v.CadastreCollection).Select(c => c.CodeSages)
                .Where(c => !string.IsNullOrEmpty(c)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            return codes.Count == 1 ? codes[0] : null;
        }

        /// <summary>
        /// The office of GetCodeSages, followed to the office that took it over when it closed.
        /// </summary>
        public string GetCodeSagesActif()
        {
            string code = GetCodeSages();
            if (code == null)
                return null;
            var sages = ZalsaRen.WinNotaires.Business.CodeSages.GetSagesMemeInactif(code);
            var actif = sages == null ? null : sages.SagesActif;
            return actif == null || string.IsNullOrEmpty(actif.Code) ? code : actif.Code;
        }

        /// <summary>The names of the offices of the cadastral references, separated by commas.</summary>
        public string GetLibelleSages()
        {
            var codes = this.SelectMany(v => v.CadastreCollection).Select(c => c.CodeSages)
                .Where(c => !string.IsNullOrEmpty(c)).Distinct(StringComparer.OrdinalIgnoreCase);
            return string.Join(", ", codes.Select(c =>
            {
                var sages = ZalsaRen.WinNotaires.Business.CodeSages.GetSagesMemeInactif(c);
                return sages == null || string.IsNullOrEmpty(sages.Nom) ? c : sages.Nom;
            }));
        }

        /// <summary>Same volumes in the same order, the texts compared without case.</summary>
        public bool EqualsIgnoreCase(VolumeTeleactesTypeCollection other)
        {
            if (other == null || other.Count != Count)
                return false;
            for (int i = 0; i < Count; i++)
                if (!this[i].EqualsIgnoreCase(other[i]))
                    return false;
            return true;
        }
    }

    /// <summary>
    /// The relative effect of a property: the reference of its previous publication at the
    /// land-registry office that holds it.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Effet_Relatif_Type")]
    public partial class EffetRelatifType : ICloneable
    {
        private ReferenceFormaliteType _reference;

        /// <summary>Office record (DESEFR/EDD number) and property (DA_NUM) the reference comes from; not sent.</summary>
        [XmlIgnore] public string ID { get; set; }
        [XmlIgnore] public string BienID { get; set; }

        [XmlElement(ElementName = "code-ch", Form = XmlSchemaForm.Qualified)]
        [StringLengthValidator(7, 7, Ruleset = "Ruleset2009")]
        public string CodeSages { get; set; }

        /// <summary>The previous publication; never null.</summary>
        [XmlElement(ElementName = "reference", Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public ReferenceFormaliteType Reference
        {
            get { return _reference ?? (_reference = new ReferenceFormaliteType(true)); }
            set { _reference = value; }
        }

        public object Clone()
        {
            var clone = (EffetRelatifType)MemberwiseClone();
            clone._reference = _reference == null ? null : (ReferenceFormaliteType)_reference.Clone();
            return clone;
        }

        public override bool Equals(object obj)
        {
            var other = obj as EffetRelatifType;
            return other != null && other.CodeSages == CodeSages && Equals(other.Reference, Reference);
        }

        public override int GetHashCode()
        {
            return (CodeSages ?? string.Empty).GetHashCode();
        }
    }

    [Serializable]
    public class EffetRelatifTypeCollection : ModelCollection<EffetRelatifType>
    {
        /// <summary>Gives every earlier-filing reference the land-registry office (SAGES code) of the filing.</summary>
        public void SetCodeChDepot(string codeSages)
        {
            foreach (EffetRelatifType effet in this)
                effet.CodeSages = codeSages;
        }
    }

    /// <summary>
    /// The right a party acquires on a property: its nature and its share (numerator/denominator).
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Droit_Acquereur_Type")]
    public class DroitAcquereurType : ICloneable
    {
        [XmlAttribute(AttributeName = "identifiant", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [NotNullValidator(Ruleset = "RulesetRegul2009")]
        public string Identifiant { get; set; }

        [XmlAttribute(AttributeName = "nature-droit", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string NatureDroit { get; set; }

        [XmlAttribute(AttributeName = "numerateur", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Numerateur { get; set; }

        [XmlAttribute(AttributeName = "denominateur", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Denominateur { get; set; }

        /// <summary>The kind of right acquired (type-droit).</summary>
        [XmlAttribute(AttributeName = "type-droit", Form = XmlSchemaForm.Unqualified)]
        public Enum_Type_Droit TypeDroit { get; set; }

        /// <summary>The party that acquires the right (an easement's dominant owner).</summary>
        [XmlIgnore]
        public Personne Acquereur { get; set; } // Personne: what every caller assigns (GetPersonneFromPartie); writers read .Identifiant

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            var other = obj as DroitAcquereurType;
            // The same buyer (the party, or its identifier as the flux reads it) and the same right type.
            return other != null && other.Identifiant == Identifiant && Equals(other.Acquereur, Acquereur) && other.TypeDroit == TypeDroit;
        }

        public override int GetHashCode()
        {
            return (Identifiant ?? string.Empty).GetHashCode();
        }
    }

    [Serializable]
    public class DroitAcquereurTypeCollection : ModelCollection<DroitAcquereurType>
    {
        public new DroitAcquereurTypeCollection Clone() { return (DroitAcquereurTypeCollection)base.Clone(); }
    }
}

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    /// <summary>A person of a filing: a natural person or a legal entity.</summary>
    [Serializable]
    [XmlType(TypeName = "Personne_Type")]
    public partial class PersonneType : ICloneable
    {
        [XmlElement(ElementName = "personne-physique", Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public PersonnePhysiqueType Personne_physique { get; set; }

        [XmlElement(ElementName = "personne-morale", Form = XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public PersonneMoraleType Personne_morale { get; set; }

        public object Clone()
        {
            return new PersonneType
            {
                Personne_physique = Personne_physique == null ? null : (PersonnePhysiqueType)Personne_physique.Clone(),
                Personne_morale = Personne_morale == null ? null : (PersonneMoraleType)Personne_morale.Clone()
            };
        }

        public override bool Equals(object obj)
        {
            var other = obj as PersonneType;
            return other != null && Equals(Personne_physique, other.Personne_physique) && Equals(Personne_morale, other.Personne_morale);
        }

        public override int GetHashCode()
        {
            return 1;
        }
    }

    [Serializable]
    public class PersonneTypeCollection : ModelCollection<PersonneType> { }
}

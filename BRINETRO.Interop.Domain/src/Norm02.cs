using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System;
using System.Collections.Generic;

namespace BRINETRO.Interop.Domain.norm02
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0", IsNullable = false)]
    public class flux
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("personnePhysique")]
        public virtual System.Collections.Generic.List<PersonnePhysiqueType> personnePhysique { get; set; } = new System.Collections.Generic.List<PersonnePhysiqueType>();

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("personneMorale")]
        public virtual System.Collections.Generic.List<PersonneMoraleType> personneMorale { get; set; } = new System.Collections.Generic.List<PersonneMoraleType>();

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("immeuble")]
        public virtual System.Collections.Generic.List<ImmeubleType> immeuble { get; set; } = new System.Collections.Generic.List<ImmeubleType>();

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dossier")]
        public virtual System.Collections.Generic.List<DossierType> dossier { get; set; } = new System.Collections.Generic.List<DossierType>();

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string version { get; set; }

        public virtual flux Clone()
        {
            return ((flux)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class PersonnePhysiqueType : FicheType
    {

        /// <remarks/>
        public virtual PersonnePhysiqueTypeEtatCivil etatCivil { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("contact", IsNullable = true)]
        public virtual System.Collections.Generic.List<ContactType> contact { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public virtual PersonnePhysiqueTypeSituationsMatrimoniales situationsMatrimoniales { get; set; }

        /// <remarks/>
        public virtual PersonnePhysiqueTypeSituation situation { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("releveIdentiteBancaire", IsNullable = true)]
        public virtual System.Collections.Generic.List<ReleveIdentiteBancaireType> releveIdentiteBancaire { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("document", IsNullable = true)]
        public virtual System.Collections.Generic.List<DocumentSimpleType> document { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("donneeComplementaire")]
        public virtual System.Collections.Generic.List<DonneeComplementaireType> donneeComplementaire { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace = "http://notaires.fr/interoperabilite-core")]
        public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
        public virtual PersonnePhysiqueType Clone()
        {
            return ((PersonnePhysiqueType)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class PersonnePhysiqueTypeEtatCivil
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public virtual System.Nullable<EnumCivilite> civilite { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        [StringLength(200, MinimumLength = 1)]
        public virtual string nom { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        [StringLength(200, MinimumLength = 1)]
        public virtual string nomUsage { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("prenom", IsNullable = true)]
        public virtual System.Collections.Generic.List<PersonnePhysiqueTypeEtatCivilPrenom> prenom { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public virtual DateAvecPrecisionType dateNaissance { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        [StringLength(200, MinimumLength = 1)]
        public virtual string libelleCommuneNaissance { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [StringLength(6, MinimumLength = 5)]
        public virtual string codeCommuneNaissanceInsee { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "positiveInteger", IsNullable = true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{5}")]
        public virtual string codePaysNaissance { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "positiveInteger", IsNullable = true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{5}")]
        public virtual string codeNationalite { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public virtual PersonnePhysiqueTypeEtatCivilFiliation filiation { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public virtual DateAvecPrecisionType dateDeces { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        [StringLength(200, MinimumLength = 1)]
        public virtual string libelleCommuneDeces { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [StringLength(6, MinimumLength = 5)]
        public virtual string codeCommuneDecesInsee { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace = "http://notaires.fr/interoperabilite-core")]
        public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
        public virtual PersonnePhysiqueTypeEtatCivil Clone()
        {
            return ((PersonnePhysiqueTypeEtatCivil)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class PersonnePhysiqueTypeEtatCivilPrenom
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "positiveInteger")]
        public virtual string numero { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType = "token")]
        public virtual string Value { get; set; }

        public virtual PersonnePhysiqueTypeEtatCivilPrenom Clone()
        {
            return ((PersonnePhysiqueTypeEtatCivilPrenom)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class DetailsMutationType
    {

        /// <remarks/>
        public virtual EnumNatureMutation natureMutation { get; set; }

        /// <remarks/>
        public virtual EnumNatureFormaliteDepotActe natureFormaliteDepot { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public virtual System.Nullable<System.DateTime> dateSignaturePrevue { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public virtual System.Nullable<System.DateTime> dateSignature { get; set; }

        /// <remarks/>
        public virtual DetailsMutationTypePropriete propriete { get; set; }

        /// <remarks/>
        public virtual DetailsMutationTypeRedaction redaction { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace = "http://notaires.fr/interoperabilite-core")]
        public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
        public virtual DetailsMutationType Clone()
        {
            return ((DetailsMutationType)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class DetailsMutationTypePropriete
    {

        /// <remarks/>
        public virtual EnumTypePropriete type { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "positiveInteger", IsNullable = true)]
        public virtual string denominateur { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "positiveInteger", IsNullable = true)]
        public virtual string numerateur { get; set; }

        /// <remarks/>
        public virtual EnumOuiNon copropriete { get; set; }

        public virtual DetailsMutationTypePropriete Clone()
        {
            return ((DetailsMutationTypePropriete)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class DetailsMutationTypeRedaction
    {

        /// <remarks/>
        public virtual NotaireType notaire { get; set; }

        /// <remarks/>
        public virtual ContactType redacteur { get; set; }

        /// <remarks/>
        public virtual DetailsMutationTypeRedactionLra lra { get; set; }

        public virtual DetailsMutationTypeRedaction Clone()
        {
            return ((DetailsMutationTypeRedaction)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class NotaireType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [StringLength(200, MinimumLength = 1)]
        public virtual string prenom { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [StringLength(200, MinimumLength = 1)]
        public virtual string nom { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [StringLength(200, MinimumLength = 1)]
        public virtual string ville { get; set; }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("([0-9])+")]
        [StringLength(7, MinimumLength = 5)]
        public virtual string codeCRPCEN { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("contact")]
        public virtual System.Collections.Generic.List<ContactType> contact { get; set; }

        public virtual NotaireType Clone()
        {
            return ((NotaireType)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class ContactType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        [StringLength(200, MinimumLength = 1)]
        public virtual string fonction { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public virtual System.Nullable<EnumCivilite> civilite { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        [StringLength(200, MinimumLength = 1)]
        public virtual string prenom { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        [StringLength(200, MinimumLength = 1)]
        public virtual string nom { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("adresse", IsNullable = true)]
        public virtual System.Collections.Generic.List<AdresseType> adresse { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("email", IsNullable = true)]
        public virtual System.Collections.Generic.List<ContactTypeEmail> email { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("telephone", IsNullable = true)]
        public virtual System.Collections.Generic.List<ContactTypeTelephone> telephone { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public virtual string commentaires { get; set; }

        public virtual ContactType Clone()
        {
            return ((ContactType)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class AdresseType
    {

        /// <remarks/>
        public const string DOMICILE = "DOMICILE";

        /// <remarks/>
        public const string SIEGE = "SIEGE";

        /// <remarks/>
        public const string IMPOT = "IMPOT";

        /// <remarks/>
        public const string ACTIVITE_INDEPENDANTE = "ACTIVITE INDEPENDANTE";

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [StringLength(200, MinimumLength = 1)]
        public virtual string complementAdresse1 { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [StringLength(200, MinimumLength = 1)]
        public virtual string complementAdresse2 { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lieu-dit", typeof(string), DataType = "token")]
        [System.Xml.Serialization.XmlElementAttribute("voie", typeof(AdresseTypeVoie))]
        public virtual object Item { get; set; }

        /// <remarks/>
        [StringLength(6, MinimumLength = 5)]
        public virtual string codeCommuneInsee { get; set; }

        /// <remarks/>
        [StringLength(6, MinimumLength = 5)]
        public virtual string codeCommunePostal { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [StringLength(200, MinimumLength = 1)]
        public virtual string localite { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("codePays", DataType = "positiveInteger")]
        [System.Xml.Serialization.XmlElementAttribute("pays", DataType = "token")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public virtual string[] Items { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual ItemsChoiceType[] ItemsElementName { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "token")]
        public virtual string type { get; set; }

        public virtual AdresseType Clone()
        {
            return ((AdresseType)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class AdresseTypeVoie
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "positiveInteger")]
        public virtual string numero { get; set; }

        /// <remarks/>
        public virtual EnumComplementNumeroVoie extensionNumero { get; set; }

        /// <remarks/>
        public virtual string typeVoie { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [StringLength(200, MinimumLength = 1)]
        public virtual string voie { get; set; }

        public virtual AdresseTypeVoie Clone()
        {
            return ((AdresseTypeVoie)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class ContactTypeEmail
    {

        /// <remarks/>
        public const string PERSO = "PERSO";

        /// <remarks/>
        public const string PRO = "PRO";

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "token")]
        public virtual string type { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType = "token")]
        public virtual string Value { get; set; }

        public virtual ContactTypeEmail Clone()
        {
            return ((ContactTypeEmail)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class ContactTypeTelephone
    {

        /// <remarks/>
        public const string FIXE = "FIXE";

        /// <remarks/>
        public const string MOBILE = "MOBILE";

        /// <remarks/>
        public const string FAX = "FAX";

        /// <remarks/>
        public const string FAXPRO = "FAXPRO";

        /// <remarks/>
        public const string PRO = "PRO";

        /// <remarks/>
        public const string MOBILEPRO = "MOBILEPRO";

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "token")]
        public virtual string type { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType = "token")]
        public virtual string Value { get; set; }

        public virtual ContactTypeTelephone Clone()
        {
            return ((ContactTypeTelephone)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class DetailsMutationTypeRedactionLra
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [StringLength(50, MinimumLength = 1)]
        public virtual string nom { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [StringLength(50, MinimumLength = 1)]
        public virtual string version { get; set; }

        public virtual DetailsMutationTypeRedactionLra Clone()
        {
            return ((DetailsMutationTypeRedactionLra)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite-core")]
    public class delimiter
    {

        public virtual delimiter Clone()
        {
            return ((delimiter)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class FinancementType
    {

        /// <remarks/>
        public virtual EnumTypeFinancement type { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("personne")]
        public virtual System.Collections.Generic.List<ElementReferenceType> personne { get; set; }

        /// <remarks/>
        public virtual decimal montant { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public virtual ElementReferenceType etablissement { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", IsNullable = true)]
        public virtual System.Nullable<System.DateTime> dateExigibilite { get; set; }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,4}([.,][0-9]{1,2})?")]
        public virtual decimal tauxInteret { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bien")]
        public virtual System.Collections.Generic.List<FinancementTypeBien> bien { get; set; }

        /// <remarks/>
        public virtual string commentaires { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("document")]
        public virtual System.Collections.Generic.List<DocumentSimpleType> document { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("delimiter", Namespace = "http://notaires.fr/interoperabilite-core")]
        public virtual System.Collections.Generic.List<delimiter> delimiter { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public virtual System.Collections.Generic.List<System.Xml.XmlElement> Any { get; set; }
        public virtual FinancementType Clone()
        {
            return ((FinancementType)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class ElementReferenceType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string @ref { get; set; }

        public virtual ElementReferenceType Clone()
        {
            return ((ElementReferenceType)(this.MemberwiseClone()));
        }
        [XmlAttribute] public string intitule { get; set; }

    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class FinancementTypeBien : ElementReferenceType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual string lot { get; set; }

        public virtual FinancementTypeBien Clone()
        {
            return ((FinancementTypeBien)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class DocumentSimpleType : FicheType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nature", IsNullable = true)]
        public virtual System.Collections.Generic.List<string> nature { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public virtual System.Nullable<System.DateTime> datePeremption { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fichier", IsNullable = true)]
        public virtual System.Collections.Generic.List<FichierType> fichier { get; set; }

        public virtual DocumentSimpleType Clone()
        {
            return ((DocumentSimpleType)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class FichierType
    {

        /// <remarks/>
        public virtual string uri { get; set; }

        /// <remarks/>
        public virtual string mimeType { get; set; }

        /// <remarks/>
        public virtual FichierTypeHashCode hashCode { get; set; }

        /// <remarks/>
        public virtual string nomFichier { get; set; }

        public virtual FichierType Clone()
        {
            return ((FichierType)(this.MemberwiseClone()));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://notaires.fr/interoperabilite/1.0")]
    public class FichierTypeHashCode
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public virtual EnumHashcode type { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public virtual string Value { get; set; }

        public virtual FichierTypeHashCode Clone()
        {
            return ((FichierTypeHashCode)(this.MemberwiseClone()));
        }
    }



}

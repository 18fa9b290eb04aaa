namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.6.1055.0"), Serializable(), DebuggerStepThrough(), DesignerCategory("code"), XmlType(Namespace = "http://ecaase.real.not/commun/2016/04")]
    public class AdresseType
    {
        private string adresseLigne2Field;

        private string adresseLigne3Field;

        private string voieNumeroField;

        private string voieExtensionField;

        private ValeurReferentielType voieTypeField;

        private string voieField;

        private string lieuDitField;

        private string codePostalField;

        private string localiteField;

        private string paysField;

        public AdresseType() {
            this.paysField = "France";
        }

        public string AdresseLigne2 {
            get {
                return this.adresseLigne2Field;
            }
            set {
                this.adresseLigne2Field = value;
            }
        }

        public string AdresseLigne3 {
            get {
                return this.adresseLigne3Field;
            }
            set {
                this.adresseLigne3Field = value;
            }
        }

        public string VoieNumero {
            get {
                return this.voieNumeroField;
            }
            set {
                this.voieNumeroField = value;
            }
        }

        public string VoieExtension {
            get {
                return this.voieExtensionField;
            }
            set {
                this.voieExtensionField = value;
            }
        }

        public ValeurReferentielType VoieType {
            get {
                return this.voieTypeField;
            }
            set {
                this.voieTypeField = value;
            }
        }

        public string Voie {
            get {
                return this.voieField;
            }
            set {
                this.voieField = value;
            }
        }

        public string LieuDit {
            get {
                return this.lieuDitField;
            }
            set {
                this.lieuDitField = value;
            }
        }

        public string CodePostal {
            get {
                return this.codePostalField;
            }
            set {
                this.codePostalField = value;
            }
        }

        public string Localite {
            get {
                return this.localiteField;
            }
            set {
                this.localiteField = value;
            }
        }

        public string Pays {
            get {
                return this.paysField;
            }
            set {
                this.paysField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.6.1055.0"), Serializable(), DebuggerStepThrough(), DesignerCategory("code"), XmlType(Namespace = "http://ecaase.real.not/commun/2016/04")]
    public class ValeurReferentielType
    {
        private string codeField;

        private string referentielField;

        private string libelleField;

        [XmlAttribute()]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        [XmlAttribute()]
        public string Referentiel {
            get {
                return this.referentielField;
            }
            set {
                this.referentielField = value;
            }
        }

        [XmlAttribute()]
        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.6.1055.0"), Serializable(), DebuggerStepThrough(), DesignerCategory("code"), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public class PartiesTemoinsType
    {
        private PersonnePhysiqueType[] clientPersonnePhysiqueField;

        private PersonneRepresentantType[] clientPersonneRepresentantField;

        private PersonneMoraleType[] clientPersonneMoraleField;

        [XmlElement("ClientPersonnePhysique")]
        public PersonnePhysiqueType[] ClientPersonnePhysique {
            get {
                return this.clientPersonnePhysiqueField;
            }
            set {
                this.clientPersonnePhysiqueField = value;
            }
        }

        [XmlElement("ClientPersonneRepresentant")]
        public PersonneRepresentantType[] ClientPersonneRepresentant {
            get {
                return this.clientPersonneRepresentantField;
            }
            set {
                this.clientPersonneRepresentantField = value;
            }
        }

        [XmlElement("ClientPersonneMorale")]
        public PersonneMoraleType[] ClientPersonneMorale {
            get {
                return this.clientPersonneMoraleField;
            }
            set {
                this.clientPersonneMoraleField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.6.1055.0"), Serializable(), DebuggerStepThrough(), DesignerCategory("code"), XmlType(Namespace = "http://ecaase.real.not/2016/04")]
    public class PersonnePhysiqueType
    {
        private string personneRepresentantField;

        private string qualiteField;

        private string professionField;

        private RegimeMatrimonialType regimeMatrimonialField;

        private bool regimeMatrimonialFieldSpecified;

        private string nomConjointField;

        private EtatCivilPersonnePhysiqueType etatCivilField;

        private AdresseType adresseField;

        private string idField;

        [XmlElement(DataType="IDREF")]
        public string PersonneRepresentant {
            get {
                return this.personneRepresentantField;
            }
            set {
                this.personneRepresentantField = value;
            }
        }

        public string Qualite {
            get {
                return this.qualiteField;
            }
            set {
                this.qualiteField = value;
            }
        }

        public string Profession {
            get {
                return this.professionField;
            }
            set {
                this.professionField = value;
            }
        }

        public RegimeMatrimonialType RegimeMatrimonial {
            get {
                return this.regimeMatrimonialField;
            }
            set {
                this.regimeMatrimonialField = value;
            }
        }

        [XmlIgnore()]
        public bool RegimeMatrimonialSpecified {
            get {
                return this.regimeMatrimonialFieldSpecified;
            }
            set {
                this.regimeMatrimonialFieldSpecified = value;
            }
        }

        public string NomConjoint {
            get {
                return this.nomConjointField;
            }
            set {
                this.nomConjointField = value;
            }
        }

        public EtatCivilPersonnePhysiqueType EtatCivil {
            get {
                return this.etatCivilField;
            }
            set {
                this.etatCivilField = value;
            }
        }

        public AdresseType Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }

        [XmlAttribute(DataType="ID")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.6.1055.0"), Serializable(), DebuggerStepThrough(), DesignerCategory("code"), XmlType(Namespace = "http://ecaase.real.not/commun/2016/04")]
    public class EtatCivilPersonnePhysiqueType
    {
        private CiviliteType civiliteField;

        private string nomField;

        private DateTime dateNaissanceField;

        private string communeNaissanceField;

        private string departementNaissanceField;

        private string libellePaysNaissanceField;

        private PrenomsTypePrenom[] prenomsField;

        public CiviliteType Civilite {
            get {
                return this.civiliteField;
            }
            set {
                this.civiliteField = value;
            }
        }

        public string Nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }

        [XmlElement(DataType="date")]
        public DateTime DateNaissance {
            get {
                return this.dateNaissanceField;
            }
            set {
                this.dateNaissanceField = value;
            }
        }

        public string CommuneNaissance {
            get {
                return this.communeNaissanceField;
            }
            set {
                this.communeNaissanceField = value;
            }
        }

        public string DepartementNaissance {
            get {
                return this.departementNaissanceField;
            }
            set {
                this.departementNaissanceField = value;
            }
        }

        public string LibellePaysNaissance {
            get {
                return this.libellePaysNaissanceField;
            }
            set {
                this.libellePaysNaissanceField = value;
            }
        }

        [XmlArrayItem("Prenom", IsNullable=false)]
        public PrenomsTypePrenom[] Prenoms {
            get {
                return this.prenomsField;
            }
            set {
                this.prenomsField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.6.1055.0"), Serializable(), DebuggerStepThrough(), DesignerCategory("code"), XmlType(Namespace = "http://ecaase.real.not/commun/2016/04")]
    public class EtatCivilPersonneRepresentantType
    {
        private CiviliteType civiliteField;

        private string nomField;

        private DateTime dateNaissanceField;

        private bool dateNaissanceFieldSpecified;

        private string communeNaissanceField;

        private string departementNaissanceField;

        private string libellePaysNaissanceField;

        private PrenomsTypePrenom[] prenomsField;

        public CiviliteType Civilite {
            get {
                return this.civiliteField;
            }
            set {
                this.civiliteField = value;
            }
        }

        public string Nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }

        [XmlElement(DataType = "date")]
        public DateTime DateNaissance {
            get {
                return this.dateNaissanceField;
            }
            set {
                this.dateNaissanceField = value;
            }
        }

        [XmlIgnore()]
        public bool DateNaissanceSpecified {
            get {
                return this.dateNaissanceFieldSpecified;
            }
            set {
                this.dateNaissanceFieldSpecified = value;
            }
        }

        public string CommuneNaissance {
            get {
                return this.communeNaissanceField;
            }
            set {
                this.communeNaissanceField = value;
            }
        }

        public string DepartementNaissance {
            get {
                return this.departementNaissanceField;
            }
            set {
                this.departementNaissanceField = value;
            }
        }

        public string LibellePaysNaissance {
            get {
                return this.libellePaysNaissanceField;
            }
            set {
                this.libellePaysNaissanceField = value;
            }
        }

        [XmlArrayItem("Prenom", IsNullable = false)]
        public PrenomsTypePrenom[] Prenoms {
            get {
                return this.prenomsField;
            }
            set {
                this.prenomsField = value;
            }
        }
    }
}

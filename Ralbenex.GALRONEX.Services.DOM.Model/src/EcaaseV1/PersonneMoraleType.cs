namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ecaase.real.not/parties/2007/06")]
    public class PersonneMoraleType
    {

        private string cRPCENField;

        private string qualiteField;

        private string raisonSocialeField;

        private PersonneMoraleTypeCategorieJuridique categorieJuridiqueField;

        private string villeSiegeSocialField;

        private PersonneMoraleTypeSituationRcs situationRcsField;

        private string immatriculationField;

        private string sigleField;

        private System.DateTime dateDepotStatutsField;

        private bool dateDepotStatutsFieldSpecified;

        private string lieuDepotStatutsField;

        private AdresseType adresseField;

        private string idField;

        public string CRPCEN
        {
            get
            {
                return this.cRPCENField;
            }
            set
            {
                this.cRPCENField = value;
            }
        }

        public string Qualite
        {
            get
            {
                return this.qualiteField;
            }
            set
            {
                this.qualiteField = value;
            }
        }

        public string RaisonSociale
        {
            get
            {
                return this.raisonSocialeField;
            }
            set
            {
                this.raisonSocialeField = value;
            }
        }

        public PersonneMoraleTypeCategorieJuridique CategorieJuridique
        {
            get
            {
                return this.categorieJuridiqueField;
            }
            set
            {
                this.categorieJuridiqueField = value;
            }
        }

        public string VilleSiegeSocial
        {
            get
            {
                return this.villeSiegeSocialField;
            }
            set
            {
                this.villeSiegeSocialField = value;
            }
        }

        public PersonneMoraleTypeSituationRcs SituationRcs
        {
            get
            {
                return this.situationRcsField;
            }
            set
            {
                this.situationRcsField = value;
            }
        }

        public string Immatriculation
        {
            get
            {
                return this.immatriculationField;
            }
            set
            {
                this.immatriculationField = value;
            }
        }

        public string Sigle
        {
            get
            {
                return this.sigleField;
            }
            set
            {
                this.sigleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DateDepotStatuts
        {
            get
            {
                return this.dateDepotStatutsField;
            }
            set
            {
                this.dateDepotStatutsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateDepotStatutsSpecified
        {
            get
            {
                return this.dateDepotStatutsFieldSpecified;
            }
            set
            {
                this.dateDepotStatutsFieldSpecified = value;
            }
        }

        public string LieuDepotStatuts
        {
            get
            {
                return this.lieuDepotStatutsField;
            }
            set
            {
                this.lieuDepotStatutsField = value;
            }
        }

        public AdresseType Adresse
        {
            get
            {
                return this.adresseField;
            }
            set
            {
                this.adresseField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "ID")]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }
}

namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonneRepresentantType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ecaase.real.not/parties/2007/06")]
    public class PersonnePhysiqueType
    {

        private string cRPCENField;

        private string qualiteField;

        private object itemField;

        private AdresseType[] adresseField;

        private string professionField;

        private RegimeMatrimonialType regimeMatrimonialField;

        private bool regimeMatrimonialFieldSpecified;

        private string nomConjointField;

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

        [System.Xml.Serialization.XmlElementAttribute("EtatCivil", typeof(EtatCivilType))]
        [System.Xml.Serialization.XmlElementAttribute("EtatCivilRepresentant", typeof(EtatCivilRepresentantType))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Adresse")]
        public AdresseType[] Adresse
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

        public string Profession
        {
            get
            {
                return this.professionField;
            }
            set
            {
                this.professionField = value;
            }
        }

        public RegimeMatrimonialType RegimeMatrimonial
        {
            get
            {
                return this.regimeMatrimonialField;
            }
            set
            {
                this.regimeMatrimonialField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegimeMatrimonialSpecified
        {
            get
            {
                return this.regimeMatrimonialFieldSpecified;
            }
            set
            {
                this.regimeMatrimonialFieldSpecified = value;
            }
        }

        public string NomConjoint
        {
            get
            {
                return this.nomConjointField;
            }
            set
            {
                this.nomConjointField = value;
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

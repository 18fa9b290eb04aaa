namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ecaase.real.not/parties/2007/06")]
    public class EtatCivilType
    {

        private CiviliteType civiliteField;

        private string nomField;

        private System.DateTime dateNaissanceField;

        private string communeNaissanceField;

        private string departementNaissanceField;

        private string libellePaysNaissanceField;

        private PrenomEtatCivilType[] prenomEtatCivilField;

        public CiviliteType Civilite
        {
            get
            {
                return this.civiliteField;
            }
            set
            {
                this.civiliteField = value;
            }
        }

        public string Nom
        {
            get
            {
                return this.nomField;
            }
            set
            {
                this.nomField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DateNaissance
        {
            get
            {
                return this.dateNaissanceField;
            }
            set
            {
                this.dateNaissanceField = value;
            }
        }

        public string CommuneNaissance
        {
            get
            {
                return this.communeNaissanceField;
            }
            set
            {
                this.communeNaissanceField = value;
            }
        }

        public string DepartementNaissance
        {
            get
            {
                return this.departementNaissanceField;
            }
            set
            {
                this.departementNaissanceField = value;
            }
        }

        public string LibellePaysNaissance
        {
            get
            {
                return this.libellePaysNaissanceField;
            }
            set
            {
                this.libellePaysNaissanceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PrenomEtatCivil")]
        public PrenomEtatCivilType[] PrenomEtatCivil
        {
            get
            {
                return this.prenomEtatCivilField;
            }
            set
            {
                this.prenomEtatCivilField = value;
            }
        }
    }
}

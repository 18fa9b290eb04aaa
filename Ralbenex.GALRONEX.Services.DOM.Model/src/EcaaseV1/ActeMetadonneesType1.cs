namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ActeMetadonneesType", Namespace = "http://ecaase.real.not/2007/06")]
    [System.Xml.Serialization.XmlRootAttribute("ActeMetadonnees", Namespace = "http://ecaase.real.not/2007/06", IsNullable = false)]
    public class ActeMetadonneesType1
    {

        private System.DateTime dateEtablissementField;

        private string noChronoOfficeField;

        private NatureActeType natureField;

        private string objetField;

        private ActeMetadonneesTypeEtablissementNI etablissementNIField;

        private ActeMetadonneesTypeEtablissementNP[] etablissementNPField;

        private PartiesActe partieTemoinField;

        private AnnexeMetadonneesType[] annexeMetadonneesField;

        private string idField;

        public ActeMetadonneesType1()
        {
            this.idField = "ActeMetadonneesRef";
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime DateEtablissement
        {
            get
            {
                return this.dateEtablissementField;
            }
            set
            {
                this.dateEtablissementField = value;
            }
        }

        public string NoChronoOffice
        {
            get
            {
                return this.noChronoOfficeField;
            }
            set
            {
                this.noChronoOfficeField = value;
            }
        }

        public NatureActeType Nature
        {
            get
            {
                return this.natureField;
            }
            set
            {
                this.natureField = value;
            }
        }

        public string Objet
        {
            get
            {
                return this.objetField;
            }
            set
            {
                this.objetField = value;
            }
        }

        public ActeMetadonneesTypeEtablissementNI EtablissementNI
        {
            get
            {
                return this.etablissementNIField;
            }
            set
            {
                this.etablissementNIField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EtablissementNP")]
        public ActeMetadonneesTypeEtablissementNP[] EtablissementNP
        {
            get
            {
                return this.etablissementNPField;
            }
            set
            {
                this.etablissementNPField = value;
            }
        }

        public PartiesActe PartieTemoin
        {
            get
            {
                return this.partieTemoinField;
            }
            set
            {
                this.partieTemoinField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AnnexeMetadonnees")]
        public AnnexeMetadonneesType[] AnnexeMetadonnees
        {
            get
            {
                return this.annexeMetadonneesField;
            }
            set
            {
                this.annexeMetadonneesField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ecaase.real.not/2007/06")]
    public class AnnexeMetadonneesType
    {

        private string titreField;

        private string descriptifField;

        private bool numeriseField;

        private FormatAnnexeType formatField;

        private string idField;

        public string Titre
        {
            get
            {
                return this.titreField;
            }
            set
            {
                this.titreField = value;
            }
        }

        public string Descriptif
        {
            get
            {
                return this.descriptifField;
            }
            set
            {
                this.descriptifField = value;
            }
        }

        public bool Numerise
        {
            get
            {
                return this.numeriseField;
            }
            set
            {
                this.numeriseField = value;
            }
        }

        public FormatAnnexeType Format
        {
            get
            {
                return this.formatField;
            }
            set
            {
                this.formatField = value;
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

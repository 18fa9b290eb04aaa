namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ecaase.real.not/2007/06")]
    public class DonneesTechniquesActeType
    {

        private string cRPCENField;

        private string idNotaireField;

        private string noChronoField;

        private string identifiantPrecedantField;

        private System.DateTime dateEnregistrementField;

        private bool dateEnregistrementFieldSpecified;

        private string versionActeField;

        private string versionMetaSpecifiquesField;
        
        public DonneesTechniquesActeType()
        {
            this.versionActeField = "1.0.5";
        }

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

        public string IdNotaire
        {
            get
            {
                return this.idNotaireField;
            }
            set
            {
                this.idNotaireField = value;
            }
        }

        public string NoChrono
        {
            get
            {
                return this.noChronoField;
            }
            set
            {
                this.noChronoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string IdentifiantPrecedant
        {
            get
            {
                return this.identifiantPrecedantField;
            }
            set
            {
                this.identifiantPrecedantField = value;
            }
        }

        public System.DateTime DateEnregistrement
        {
            get
            {
                return this.dateEnregistrementField;
            }
            set
            {
                this.dateEnregistrementField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateEnregistrementSpecified
        {
            get
            {
                return this.dateEnregistrementFieldSpecified;
            }
            set
            {
                this.dateEnregistrementFieldSpecified = value;
            }
        }

        public string VersionActe
        {
            get
            {
                return this.versionActeField;
            }
            set
            {
                this.versionActeField = value;
            }
        }

        public string VersionMetaSpecifiques
        {
            get
            {
                return this.versionMetaSpecifiquesField;
            }
            set
            {
                this.versionMetaSpecifiquesField = value;
            }
        }
    }
}

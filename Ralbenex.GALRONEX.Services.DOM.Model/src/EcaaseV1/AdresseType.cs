namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ecaase.real.not/parties/2007/06")]
    public class AdresseType
    {

        private string ligne2Field;

        private string ligne3Field;

        private long voieNumeroField;

        private bool voieNumeroFieldSpecified;

        private string voieExtensionField;

        private AdresseTypeVoieType voieTypeField;

        private string voieField;

        private string lieuDitField;

        private string codePostalField;

        private string localiteField;

        private string libellePaysField;
        
        public AdresseType()
        {
            this.libellePaysField = "France";
        }

        public string Ligne2
        {
            get
            {
                return this.ligne2Field;
            }
            set
            {
                this.ligne2Field = value;
            }
        }

        public string Ligne3
        {
            get
            {
                return this.ligne3Field;
            }
            set
            {
                this.ligne3Field = value;
            }
        }

        public long VoieNumero
        {
            get
            {
                return this.voieNumeroField;
            }
            set
            {
                this.voieNumeroField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VoieNumeroSpecified
        {
            get
            {
                return this.voieNumeroFieldSpecified;
            }
            set
            {
                this.voieNumeroFieldSpecified = value;
            }
        }

        public string VoieExtension
        {
            get
            {
                return this.voieExtensionField;
            }
            set
            {
                this.voieExtensionField = value;
            }
        }

        public AdresseTypeVoieType VoieType
        {
            get
            {
                return this.voieTypeField;
            }
            set
            {
                this.voieTypeField = value;
            }
        }

        public string Voie
        {
            get
            {
                return this.voieField;
            }
            set
            {
                this.voieField = value;
            }
        }

        public string LieuDit
        {
            get
            {
                return this.lieuDitField;
            }
            set
            {
                this.lieuDitField = value;
            }
        }

        public string CodePostal
        {
            get
            {
                return this.codePostalField;
            }
            set
            {
                this.codePostalField = value;
            }
        }

        public string Localite
        {
            get
            {
                return this.localiteField;
            }
            set
            {
                this.localiteField = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute("France")]
        public string LibellePays
        {
            get
            {
                return this.libellePaysField;
            }
            set
            {
                this.libellePaysField = value;
            }
        }
    }
}

namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class DonneesSigneesCommunesType {
        
        private MetaDonneesActeType metaDonneesActeField;
        
        private AnnexeMetaDonneesType[] annexesMetaDonneesField;
        
        private CorpsType corpsActeField;
        
        private AnnexesTypeAnnexe[] annexesActeField;
        
        private DonneesSigneesCommunesIDType idField;
        
        /// <remarks/>
        public MetaDonneesActeType MetaDonneesActe {
            get {
                return this.metaDonneesActeField;
            }
            set {
                this.metaDonneesActeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("AnnexeMetaDonnees", IsNullable=false)]
        public AnnexeMetaDonneesType[] AnnexesMetaDonnees {
            get {
                return this.annexesMetaDonneesField;
            }
            set {
                this.annexesMetaDonneesField = value;
            }
        }
        
        /// <remarks/>
        public CorpsType CorpsActe {
            get {
                return this.corpsActeField;
            }
            set {
                this.corpsActeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Annexe", IsNullable=false)]
        public AnnexesTypeAnnexe[] AnnexesActe {
            get {
                return this.annexesActeField;
            }
            set {
                this.annexesActeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DonneesSigneesCommunesIDType id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}

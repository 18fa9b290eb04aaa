namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/2016/04")]
    public class PreuveActeTypeDepotActePreuveDepot {
        
        private string noChronoField;
        
        private System.DateTime dateDepotField;
        
        private MetaDonneesActeType acteMetadonneesField;
        
        private PartiesTemoinsType partiesTemoinsField;
        
        private AnnexeMetaDonneesType[] annexesMetaDonneesField;
        
        /// <remarks/>
        public string NoChrono {
            get {
                return this.noChronoField;
            }
            set {
                this.noChronoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateDepot {
            get {
                return this.dateDepotField;
            }
            set {
                this.dateDepotField = value;
            }
        }
        
        /// <remarks/>
        public MetaDonneesActeType ActeMetadonnees {
            get {
                return this.acteMetadonneesField;
            }
            set {
                this.acteMetadonneesField = value;
            }
        }
        
        /// <remarks/>
        public PartiesTemoinsType PartiesTemoins {
            get {
                return this.partiesTemoinsField;
            }
            set {
                this.partiesTemoinsField = value;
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
    }
}

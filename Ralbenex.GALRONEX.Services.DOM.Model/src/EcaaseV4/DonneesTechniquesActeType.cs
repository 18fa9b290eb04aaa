namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class DonneesTechniquesActeType {
        
        private string crpcenOfficeField;
        
        private string notaireRefField;
        
        private string clercRefField;
        
        private NotaireType notaireTypeField;
        
        private string chronoMicenActeField;
        
        private System.DateTime dateDepotField;
        
        private bool dateDepotFieldSpecified;
        
        private DonneesTechniquesActeIDType idField;
        
        public DonneesTechniquesActeType() {
            this.notaireTypeField = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NotaireType.NotaireInstrumentaire;
        }
        
        /// <remarks/>
        public string CrpcenOffice {
            get {
                return this.crpcenOfficeField;
            }
            set {
                this.crpcenOfficeField = value;
            }
        }
        
        /// <remarks/>
        public string NotaireRef {
            get {
                return this.notaireRefField;
            }
            set {
                this.notaireRefField = value;
            }
        }
        
        /// <remarks/>
        public string ClercRef {
            get {
                return this.clercRefField;
            }
            set {
                this.clercRefField = value;
            }
        }
        
        /// <remarks/>
        public NotaireType NotaireType {
            get {
                return this.notaireTypeField;
            }
            set {
                this.notaireTypeField = value;
            }
        }
        
        /// <remarks/>
        public string ChronoMicenActe {
            get {
                return this.chronoMicenActeField;
            }
            set {
                this.chronoMicenActeField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateDepotSpecified {
            get {
                return this.dateDepotFieldSpecified;
            }
            set {
                this.dateDepotFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DonneesTechniquesActeIDType id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}

namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class PreuveActeType {
        
        private EmetteurPreuveType emetteurPreuveField;
        
        private InformationsPreuveType informationsPreuveField;
        
        private TitulairePreuveType1 titulairePreuveField;
        
        private DeposantPreuveType deposantPreuveField;
        
        private PreuveActeTypeDepot depotField;
        
        private EmpreinteType empreinteField;
        
        /// <remarks/>
        public EmetteurPreuveType EmetteurPreuve {
            get {
                return this.emetteurPreuveField;
            }
            set {
                this.emetteurPreuveField = value;
            }
        }
        
        /// <remarks/>
        public InformationsPreuveType InformationsPreuve {
            get {
                return this.informationsPreuveField;
            }
            set {
                this.informationsPreuveField = value;
            }
        }
        
        /// <remarks/>
        public TitulairePreuveType1 TitulairePreuve {
            get {
                return this.titulairePreuveField;
            }
            set {
                this.titulairePreuveField = value;
            }
        }
        
        /// <remarks/>
        public DeposantPreuveType DeposantPreuve {
            get {
                return this.deposantPreuveField;
            }
            set {
                this.deposantPreuveField = value;
            }
        }
        
        /// <remarks/>
        public PreuveActeTypeDepot Depot {
            get {
                return this.depotField;
            }
            set {
                this.depotField = value;
            }
        }
        
        /// <remarks/>
        public EmpreinteType Empreinte {
            get {
                return this.empreinteField;
            }
            set {
                this.empreinteField = value;
            }
        }
    }
}

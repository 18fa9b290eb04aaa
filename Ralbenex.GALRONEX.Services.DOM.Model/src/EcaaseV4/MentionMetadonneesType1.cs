#pragma warning disable 1591

namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MentionMetadonneesType", Namespace="http://ecaase.real.not/2016/04")]
    public class MentionMetadonneesType1 {
        
        private string noChronoMicenActeField;
        
        private string indexField;
        
        private System.DateTime dateEtablissementField;
        
        private NatureMentionType natureField;
        
        private string libelleField;
        
        private AnnexeMetaDonneesType[] annexeMetadonneesField;
        
        /// <remarks/>
        public string NoChronoMicenActe {
            get {
                return this.noChronoMicenActeField;
            }
            set {
                this.noChronoMicenActeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateEtablissement {
            get {
                return this.dateEtablissementField;
            }
            set {
                this.dateEtablissementField = value;
            }
        }
        
        /// <remarks/>
        public NatureMentionType Nature {
            get {
                return this.natureField;
            }
            set {
                this.natureField = value;
            }
        }
        
        /// <remarks/>
        public string Libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AnnexeMetadonnees")]
        public AnnexeMetaDonneesType[] AnnexeMetadonnees {
            get {
                return this.annexeMetadonneesField;
            }
            set {
                this.annexeMetadonneesField = value;
            }
        }
    }
}
#pragma warning restore 1591

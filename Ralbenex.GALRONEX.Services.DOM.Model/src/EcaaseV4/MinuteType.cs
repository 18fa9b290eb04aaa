namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    [System.Xml.Serialization.XmlRootAttribute("Minute", Namespace="http://ecaase.real.not/2016/04", IsNullable=false)]
    public class MinuteType {
        
        private DonneesTechniquesActeType donneesTechniquesActeField;
        
        private MentionDonneesTechniquesType[] donneesTechniquesMentionsField;
        
        private ActeType acteField;
        
        private MentionPosterieureSigneeType mentionPosterieureField;
        
        private byte[] digestControlField;
        
        private byte[] digestClercControlField;
        
        /// <remarks/>
        public DonneesTechniquesActeType DonneesTechniquesActe {
            get {
                return this.donneesTechniquesActeField;
            }
            set {
                this.donneesTechniquesActeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DonneesTechniquesMention", IsNullable=false)]
        public MentionDonneesTechniquesType[] DonneesTechniquesMentions {
            get {
                return this.donneesTechniquesMentionsField;
            }
            set {
                this.donneesTechniquesMentionsField = value;
            }
        }
        
        /// <remarks/>
        public ActeType Acte {
            get {
                return this.acteField;
            }
            set {
                this.acteField = value;
            }
        }
        
        /// <remarks/>
        public MentionPosterieureSigneeType MentionPosterieure {
            get {
                return this.mentionPosterieureField;
            }
            set {
                this.mentionPosterieureField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="base64Binary")]
        public byte[] digestControl {
            get {
                return this.digestControlField;
            }
            set {
                this.digestControlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="base64Binary")]
        public byte[] digestClercControl {
            get {
                return this.digestClercControlField;
            }
            set {
                this.digestClercControlField = value;
            }
        }
    }
}

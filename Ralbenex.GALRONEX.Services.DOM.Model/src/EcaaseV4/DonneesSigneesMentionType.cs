namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class DonneesSigneesMentionType {
        
        private MentionPosterieureSigneeType mentionPosterieureField;
        
        private MentionMetadonneesType1 mentionMetadonneesField;
        
        private CorpsType corpsMentionField;
        
        private AnnexesTypeAnnexe[] annexesField;
        
        public MentionPosterieureSigneeType MentionPosterieure {
            get {
                return this.mentionPosterieureField;
            }
            set {
                this.mentionPosterieureField = value;
            }
        }
        
        public MentionMetadonneesType1 MentionMetadonnees {
            get {
                return this.mentionMetadonneesField;
            }
            set {
                this.mentionMetadonneesField = value;
            }
        }
        
        public CorpsType CorpsMention {
            get {
                return this.corpsMentionField;
            }
            set {
                this.corpsMentionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Annexe", IsNullable=false)]
        public AnnexesTypeAnnexe[] Annexes {
            get {
                return this.annexesField;
            }
            set {
                this.annexesField = value;
            }
        }
    }
}

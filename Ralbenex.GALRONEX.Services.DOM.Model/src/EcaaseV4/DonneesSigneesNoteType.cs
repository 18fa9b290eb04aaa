namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class DonneesSigneesNoteType {
        
        private NoteMetadonneesType1 noteMetadonneesField;
        
        private CorpsType corpsNoteField;
        
        private AnnexesTypeAnnexe[] annexesField;
        
        /// <remarks/>
        public NoteMetadonneesType1 NoteMetadonnees {
            get {
                return this.noteMetadonneesField;
            }
            set {
                this.noteMetadonneesField = value;
            }
        }
        
        /// <remarks/>
        public CorpsType CorpsNote {
            get {
                return this.corpsNoteField;
            }
            set {
                this.corpsNoteField = value;
            }
        }
        
        /// <remarks/>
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

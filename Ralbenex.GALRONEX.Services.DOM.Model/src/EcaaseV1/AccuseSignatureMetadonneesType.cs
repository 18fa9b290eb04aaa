namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ecaase.real.not/accuse-signature/2007/06")]
    public class AccuseSignatureMetadonneesType
    {

        private object itemField;

        private System.DateTime dateSignatureField;

        [System.Xml.Serialization.XmlElementAttribute("ActeMetadonnees", typeof(ActeMetadonneesType))]
        [System.Xml.Serialization.XmlElementAttribute("MentionMetadonnees", typeof(MentionMetadonneesType))]
        [System.Xml.Serialization.XmlElementAttribute("NoteMetadonnees", typeof(NoteMetadonneesType))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        public System.DateTime DateSignature
        {
            get
            {
                return this.dateSignatureField;
            }
            set
            {
                this.dateSignatureField = value;
            }
        }
    }
}

namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ecaase.real.not/2007/06")]
    [System.Xml.Serialization.XmlRootAttribute("ActesResult", Namespace = "http://ecaase.real.not/2007/06", IsNullable = false)]
    public class ActesResultType
    {

        private int resultNbrTotalField;

        private int resultNbrRetourneField;

        private ActeResultType[] acteResultField;

        public int ResultNbrTotal
        {
            get
            {
                return this.resultNbrTotalField;
            }
            set
            {
                this.resultNbrTotalField = value;
            }
        }

        public int ResultNbrRetourne
        {
            get
            {
                return this.resultNbrRetourneField;
            }
            set
            {
                this.resultNbrRetourneField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActeResult")]
        public ActeResultType[] ActeResult
        {
            get
            {
                return this.acteResultField;
            }
            set
            {
                this.acteResultField = value;
            }
        }
    }
}

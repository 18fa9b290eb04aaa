namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Reference_Requisition_Initiale_Type", Namespace = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Reference_Requisition_Initiale_Type", Namespace = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
    public partial class Reference_Requisition_Initiale_Type2 : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string anneeField;

        private Reference_Requisition_Initiale_TypeCode2 codeField;

        private string sequenceField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string annee
        {
            get
            {
                return this.anneeField;
            }
            set
            {
                this.anneeField = value;
                this.OnPropertyChanged("annee");
            }
        }

        public Reference_Requisition_Initiale_TypeCode2 code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
                this.OnPropertyChanged("code");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string sequence
        {
            get
            {
                return this.sequenceField;
            }
            set
            {
                this.sequenceField = value;
                this.OnPropertyChanged("sequence");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string Property)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
}

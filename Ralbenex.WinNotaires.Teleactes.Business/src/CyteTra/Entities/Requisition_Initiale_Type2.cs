namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Requisition_Initiale_Type", Namespace = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Requisition_Initiale_Type", Namespace = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
    public partial class Requisition_Initiale_Type2 : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string chdepotField;

        private Reference_Requisition_Type1 referencerequisitioninitialeField;

        [System.Xml.Serialization.XmlElementAttribute("ch-depot")]
        public string chdepot
        {
            get
            {
                return this.chdepotField;
            }
            set
            {
                this.chdepotField = value;
                this.OnPropertyChanged("chdepot");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("reference-requisition-initiale")]
        public Reference_Requisition_Type1 referencerequisitioninitiale
        {
            get
            {
                return this.referencerequisitioninitialeField;
            }
            set
            {
                this.referencerequisitioninitialeField = value;
                this.OnPropertyChanged("referencerequisitioninitiale");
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

namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
    public partial class Periode_Certification_Type : object, System.ComponentModel.INotifyPropertyChanged
    {

        private System.DateTime pointdepartField;

        private bool pointdepartFieldSpecified;

        private Periode_Certification_TypeTerme termeField;

        [System.Xml.Serialization.XmlElementAttribute("point-depart", DataType = "date")]
        public System.DateTime pointdepart
        {
            get
            {
                return this.pointdepartField;
            }
            set
            {
                this.pointdepartField = value;
                this.OnPropertyChanged("pointdepart");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pointdepartSpecified
        {
            get
            {
                return this.pointdepartFieldSpecified;
            }
            set
            {
                this.pointdepartFieldSpecified = value;
                this.OnPropertyChanged("pointdepartSpecified");
            }
        }

        public Periode_Certification_TypeTerme terme
        {
            get
            {
                return this.termeField;
            }
            set
            {
                this.termeField = value;
                this.OnPropertyChanged("terme");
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

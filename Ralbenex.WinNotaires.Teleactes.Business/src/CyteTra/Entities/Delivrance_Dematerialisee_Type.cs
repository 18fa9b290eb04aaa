namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
    public partial class Delivrance_Dematerialisee_Type : object, System.ComponentModel.INotifyPropertyChanged
    {

        private bool envoiField;

        private bool envoiFieldSpecified;

        public bool envoi
        {
            get
            {
                return this.envoiField;
            }
            set
            {
                this.envoiField = value;
                this.OnPropertyChanged("envoi");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool envoiSpecified
        {
            get
            {
                return this.envoiFieldSpecified;
            }
            set
            {
                this.envoiFieldSpecified = value;
                this.OnPropertyChanged("envoiSpecified");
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

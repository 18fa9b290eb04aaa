namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
    public partial class Personne_Type : object, System.ComponentModel.INotifyPropertyChanged
    {

        private object itemField;

        private string identifiantField;

        [System.Xml.Serialization.XmlElementAttribute("personne_morale", typeof(Personne_Morale_Type1))]
        [System.Xml.Serialization.XmlElementAttribute("personne_physique", typeof(Personne_Physique_Type1))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
                this.OnPropertyChanged("Item");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string identifiant
        {
            get
            {
                return this.identifiantField;
            }
            set
            {
                this.identifiantField = value;
                this.OnPropertyChanged("identifiant");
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

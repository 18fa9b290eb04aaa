namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
    public partial class Cout_Type : object, System.ComponentModel.INotifyPropertyChanged
    {

        private decimal totalField;

        public decimal total
        {
            get
            {
                return this.totalField;
            }
            set
            {
                this.totalField = value;
                this.OnPropertyChanged("total");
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

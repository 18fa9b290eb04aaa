namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Causes_Refus_Type", Namespace = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Causes_Refus_Type", Namespace = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
    public partial class Causes_Refus_Type1 : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string causescourtrefusField;

        private string causesrefuslongField;

        [System.Xml.Serialization.XmlElementAttribute("causes-court-refus")]
        public string causescourtrefus
        {
            get
            {
                return this.causescourtrefusField;
            }
            set
            {
                this.causescourtrefusField = value;
                this.OnPropertyChanged("causescourtrefus");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("causes-refus-long")]
        public string causesrefuslong
        {
            get
            {
                return this.causesrefuslongField;
            }
            set
            {
                this.causesrefuslongField = value;
                this.OnPropertyChanged("causesrefuslong");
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

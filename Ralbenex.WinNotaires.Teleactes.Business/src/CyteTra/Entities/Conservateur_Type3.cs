namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Conservateur_Type", Namespace = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Conservateur_Type", Namespace = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
    public partial class Conservateur_Type3 : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string libconservateurField;

        private string prenomconservateurField;

        private string nomconservateurField;

        [System.Xml.Serialization.XmlElementAttribute("lib-conservateur")]
        public string libconservateur
        {
            get
            {
                return this.libconservateurField;
            }
            set
            {
                this.libconservateurField = value;
                this.OnPropertyChanged("libconservateur");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("prenom-conservateur")]
        public string prenomconservateur
        {
            get
            {
                return this.prenomconservateurField;
            }
            set
            {
                this.prenomconservateurField = value;
                this.OnPropertyChanged("prenomconservateur");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("nom-conservateur")]
        public string nomconservateur
        {
            get
            {
                return this.nomconservateurField;
            }
            set
            {
                this.nomconservateurField = value;
                this.OnPropertyChanged("nomconservateur");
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

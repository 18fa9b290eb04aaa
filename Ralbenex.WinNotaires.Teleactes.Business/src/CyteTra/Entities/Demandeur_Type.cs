namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
    public partial class Demandeur_Type : object, System.ComponentModel.INotifyPropertyChanged
    {

        private Demandeur_TypeTitre titreField;

        private string nomField;

        private string communeField;

        private string crpcenField;

        public Demandeur_TypeTitre titre
        {
            get
            {
                return this.titreField;
            }
            set
            {
                this.titreField = value;
                this.OnPropertyChanged("titre");
            }
        }

        public string nom
        {
            get
            {
                return this.nomField;
            }
            set
            {
                this.nomField = value;
                this.OnPropertyChanged("nom");
            }
        }

        public string commune
        {
            get
            {
                return this.communeField;
            }
            set
            {
                this.communeField = value;
                this.OnPropertyChanged("commune");
            }
        }

        public string crpcen
        {
            get
            {
                return this.crpcenField;
            }
            set
            {
                this.crpcenField = value;
                this.OnPropertyChanged("crpcen");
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

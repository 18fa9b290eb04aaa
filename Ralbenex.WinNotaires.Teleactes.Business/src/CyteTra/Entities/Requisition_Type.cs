namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://requisition.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
    public partial class Requisition_Type : object, System.ComponentModel.INotifyPropertyChanged
    {

        private Action_CH_Type actionchField;

        private Demandeur_Type demandeurField;

        private Cout_Type coutField;

        private bool fgField;

        private bool fgFieldSpecified;

        private Periode_Certification_Type periodecertificationField;

        private Delivrance_Dematerialisee_Type delivrancedematerialiseeField;

        private object[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute("action-ch")]
        public Action_CH_Type actionch
        {
            get
            {
                return this.actionchField;
            }
            set
            {
                this.actionchField = value;
                this.OnPropertyChanged("actionch");
            }
        }

        public Demandeur_Type demandeur
        {
            get
            {
                return this.demandeurField;
            }
            set
            {
                this.demandeurField = value;
                this.OnPropertyChanged("demandeur");
            }
        }

        public Cout_Type cout
        {
            get
            {
                return this.coutField;
            }
            set
            {
                this.coutField = value;
                this.OnPropertyChanged("cout");
            }
        }

        public bool fg
        {
            get
            {
                return this.fgField;
            }
            set
            {
                this.fgField = value;
                this.OnPropertyChanged("fg");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fgSpecified
        {
            get
            {
                return this.fgFieldSpecified;
            }
            set
            {
                this.fgFieldSpecified = value;
                this.OnPropertyChanged("fgSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("periode-certification")]
        public Periode_Certification_Type periodecertification
        {
            get
            {
                return this.periodecertificationField;
            }
            set
            {
                this.periodecertificationField = value;
                this.OnPropertyChanged("periodecertification");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("delivrance-dematerialisee")]
        public Delivrance_Dematerialisee_Type delivrancedematerialisee
        {
            get
            {
                return this.delivrancedematerialiseeField;
            }
            set
            {
                this.delivrancedematerialiseeField = value;
                this.OnPropertyChanged("delivrancedematerialisee");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("immeuble", typeof(Immeuble_Type))]
        [System.Xml.Serialization.XmlElementAttribute("personne", typeof(Personne_Type))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
                this.OnPropertyChanged("Items");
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

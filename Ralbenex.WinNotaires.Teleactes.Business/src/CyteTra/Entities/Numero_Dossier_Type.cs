namespace CyteTra.Entities
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    public partial class Numero_Dossier_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string anneeField;
        
        private string sequenceField;

        private System.DateTime datedepotField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string annee {
            get {
                return this.anneeField;
            }
            set {
                this.anneeField = value;
                this.OnPropertyChanged("annee");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
                this.OnPropertyChanged("sequence");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-depot", DataType="date")]
        public System.DateTime datedepot {
            get {
                return this.datedepotField;
            }
            set {
                this.datedepotField = value;
                this.OnPropertyChanged("datedepot");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string Property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
}

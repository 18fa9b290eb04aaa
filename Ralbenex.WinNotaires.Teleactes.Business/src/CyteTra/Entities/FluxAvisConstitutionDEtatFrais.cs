namespace CyteTra.Entities
{
    using System;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=false)]
    public partial class flux : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Label_Type labelField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://label.flux.teleactes.copernic.finances.gouv.fr/v2009")]
        public Label_Type label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.OnPropertyChanged("label");
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.OnPropertyChanged("Any");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.OnPropertyChanged("Id");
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

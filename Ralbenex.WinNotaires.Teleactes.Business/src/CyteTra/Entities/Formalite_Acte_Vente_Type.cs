using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class Formalite_Acte_Vente_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Redacteur_Type redacteurField;
        
        private Droits_Type[] droitsField;
        
        private PartiesActe[] partiesField;
        
        private Immeuble_Acte_Type[] immeubleacteField;
        
        private Disposition_Type[] dispositionField;
        
        private TexteActe texteacteField;
        
        public Redacteur_Type redacteur {
            get {
                return this.redacteurField;
            }
            set {
                this.redacteurField = value;
                this.OnPropertyChanged("redacteur");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("droits")]
        public Droits_Type[] droits {
            get {
                return this.droitsField;
            }
            set {
                this.droitsField = value;
                this.OnPropertyChanged("droits");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("parties")]
        public PartiesActe[] parties {
            get {
                return this.partiesField;
            }
            set {
                this.partiesField = value;
                this.OnPropertyChanged("parties");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("immeuble-acte")]
        public Immeuble_Acte_Type[] immeubleacte {
            get {
                return this.immeubleacteField;
            }
            set {
                this.immeubleacteField = value;
                this.OnPropertyChanged("immeubleacte");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("disposition")]
        public Disposition_Type[] disposition {
            get {
                return this.dispositionField;
            }
            set {
                this.dispositionField = value;
                this.OnPropertyChanged("disposition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("texte-acte")]
        public TexteActe texteacte {
            get {
                return this.texteacteField;
            }
            set {
                this.texteacteField = value;
                this.OnPropertyChanged("texteacte");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
}

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Texte-Acte", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Texte-Acte", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public class TexteActe : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Presentation presentationField;
        
        private Partie_normalisee partienormaliseeField;
        
        private TexteActeDeuxiemepartie deuxiemepartieField;
        
        private Paragraphe[] renvoisinfineField;
        
        private Paragraphe[] certificatconformiteField;
        
        private Image imagesceauField;
        
        private Image imagesignatureField;

        private SignatureType signatureField;

        private string idField;
        
        public Presentation presentation {
            get {
                return this.presentationField;
            }
            set {
                this.presentationField = value;
                this.OnPropertyChanged("presentation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("partie-normalisee")]
        public Partie_normalisee partienormalisee {
            get {
                return this.partienormaliseeField;
            }
            set {
                this.partienormaliseeField = value;
                this.OnPropertyChanged("partienormalisee");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("deuxieme-partie")]
        public TexteActeDeuxiemepartie deuxiemepartie {
            get {
                return this.deuxiemepartieField;
            }
            set {
                this.deuxiemepartieField = value;
                this.OnPropertyChanged("deuxiemepartie");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("renvois-in-fine")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] renvoisinfine {
            get {
                return this.renvoisinfineField;
            }
            set {
                this.renvoisinfineField = value;
                this.OnPropertyChanged("renvoisinfine");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("certificat-conformite")]
        [System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
        public Paragraphe[] certificatconformite {
            get {
                return this.certificatconformiteField;
            }
            set {
                this.certificatconformiteField = value;
                this.OnPropertyChanged("certificatconformite");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("image-sceau")]
        public Image imagesceau {
            get {
                return this.imagesceauField;
            }
            set {
                this.imagesceauField = value;
                this.OnPropertyChanged("imagesceau");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("image-signature")]
        public Image imagesignature {
            get {
                return this.imagesignatureField;
            }
            set {
                this.imagesignatureField = value;
                this.OnPropertyChanged("imagesignature");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
                this.OnPropertyChanged("Signature");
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
        
        protected virtual void OnPropertyChanged(string Property) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    }
}

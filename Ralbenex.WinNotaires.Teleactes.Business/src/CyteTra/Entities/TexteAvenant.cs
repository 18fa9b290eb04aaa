using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CyteTra.Entities {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Texte-Avenant", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Texte-Avenant", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TexteAvenant : INotifyPropertyChanged {
        
        private Presentation presentationField;
        
        private PartieNormaliseeAvenant partienormaliseeField;
        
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
                OnPropertyChanged ("presentation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("partie-normalisee")]
        public PartieNormaliseeAvenant partienormalisee {
            get {
                return this.partienormaliseeField;
            }
            set {
                this.partienormaliseeField = value;
                OnPropertyChanged ("partienormalisee");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("image-sceau")]
        public Image imagesceau {
            get {
                return this.imagesceauField;
            }
            set {
                this.imagesceauField = value;
                OnPropertyChanged ("imagesceau");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("image-signature")]
        public Image imagesignature {
            get {
                return this.imagesignatureField;
            }
            set {
                this.imagesignatureField = value;
                OnPropertyChanged ("imagesignature");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
                OnPropertyChanged ("Signature");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                OnPropertyChanged ("Id");
            }
        }
        #region " INotifyPropertyChanged Implementation"

        /// <summary>
        /// Event when a property is changed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Property that is has been updated.
        /// </summary>
        /// <param name="Property"></param>
        protected virtual void OnPropertyChanged(string Property)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    

        #endregion
}
}

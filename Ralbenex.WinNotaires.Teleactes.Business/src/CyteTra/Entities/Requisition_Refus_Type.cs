namespace CyteTra.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("requisition-refus", Namespace="http://requisition_refus.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = false)]
    public partial class Requisition_Refus_Type : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string libellechField;

        private Numero_Dossier_Type2 numerodossierField;

        private System.DateTime datedepotField;

        private Reference_Requisition_Type1 referencerequisitionField;

        private Requisition_Initiale_Type2 requisitioninitialeField;

        private string libcausesrefusField;

        private Causes_Refus_Type1[] causesrefusField;

        private System.DateTime datesignatureField;

        private bool datesignatureFieldSpecified;

        private Conservateur_Type3 conservateurField;

        private Cosignataire_Type3 cosignataireField;

        private Requisition_Refus_TypeTypereponsech typereponsechField;

        [System.Xml.Serialization.XmlElementAttribute("libelle-ch")]
        public string libellech
        {
            get
            {
                return this.libellechField;
            }
            set
            {
                this.libellechField = value;
                this.OnPropertyChanged("libellech");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("numero-dossier")]
        public Numero_Dossier_Type2 numerodossier
        {
            get
            {
                return this.numerodossierField;
            }
            set
            {
                this.numerodossierField = value;
                this.OnPropertyChanged("numerodossier");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("date-depot", DataType = "date")]
        public System.DateTime datedepot
        {
            get
            {
                return this.datedepotField;
            }
            set
            {
                this.datedepotField = value;
                this.OnPropertyChanged("datedepot");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("reference-requisition")]
        public Reference_Requisition_Type1 referencerequisition
        {
            get
            {
                return this.referencerequisitionField;
            }
            set
            {
                this.referencerequisitionField = value;
                this.OnPropertyChanged("referencerequisition");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("requisition-initiale")]
        public Requisition_Initiale_Type2 requisitioninitiale
        {
            get
            {
                return this.requisitioninitialeField;
            }
            set
            {
                this.requisitioninitialeField = value;
                this.OnPropertyChanged("requisitioninitiale");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("lib-causes-refus")]
        public string libcausesrefus
        {
            get
            {
                return this.libcausesrefusField;
            }
            set
            {
                this.libcausesrefusField = value;
                this.OnPropertyChanged("libcausesrefus");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("causes-refus")]
        public Causes_Refus_Type1[] causesrefus
        {
            get
            {
                return this.causesrefusField;
            }
            set
            {
                this.causesrefusField = value;
                this.OnPropertyChanged("causesrefus");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("date-signature", DataType = "date")]
        public System.DateTime datesignature
        {
            get
            {
                return this.datesignatureField;
            }
            set
            {
                this.datesignatureField = value;
                this.OnPropertyChanged("datesignature");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datesignatureSpecified
        {
            get
            {
                return this.datesignatureFieldSpecified;
            }
            set
            {
                this.datesignatureFieldSpecified = value;
                this.OnPropertyChanged("datesignatureSpecified");
            }
        }

        public Conservateur_Type3 conservateur
        {
            get
            {
                return this.conservateurField;
            }
            set
            {
                this.conservateurField = value;
                this.OnPropertyChanged("conservateur");
            }
        }

        public Cosignataire_Type3 cosignataire
        {
            get
            {
                return this.cosignataireField;
            }
            set
            {
                this.cosignataireField = value;
                this.OnPropertyChanged("cosignataire");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("type-reponse-ch")]
        public Requisition_Refus_TypeTypereponsech typereponsech
        {
            get
            {
                return this.typereponsechField;
            }
            set
            {
                this.typereponsechField = value;
                this.OnPropertyChanged("typereponsech");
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

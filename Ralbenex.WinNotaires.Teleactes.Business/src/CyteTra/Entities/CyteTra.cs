namespace CyteTra.Entities {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Reference_Depot_Type", Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Reference_Depot_Type", Namespace="http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Reference_Depot_Type3 : System.ComponentModel.INotifyPropertyChanged {
        
        private string anneeField;
        
        private Reference_Depot_TypeCode3 codeField;
        
        private string sequenceField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string annee {
            get {
                return this.anneeField;
            }
            set {
                this.anneeField = value;
				OnPropertyChanged("annee");
            }
        }
        
        public Reference_Depot_TypeCode3 code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
				OnPropertyChanged("code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
				OnPropertyChanged("sequence");
            }
        }

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Inscription_Initiale_Type", Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute("Inscription_Initiale_Type", Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Inscription_Initiale_Type1 : System.ComponentModel.INotifyPropertyChanged
	{

		private string chdepotField;

		private ReferenceFormaliteType1ou2 referenceinscriptioninitialeField;

		[System.Xml.Serialization.XmlElementAttribute("ch-depot")]
		public string chdepot
		{
			get
			{
				return this.chdepotField;
			}
			set
			{
				this.chdepotField = value;
				OnPropertyChanged("chdepot");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("reference-inscription-initiale")]
		public ReferenceFormaliteType1ou2 referenceinscriptioninitiale
		{
			get
			{
				return this.referenceinscriptioninitialeField;
			}
			set
			{
				this.referenceinscriptioninitialeField = value;
				OnPropertyChanged("referenceinscriptioninitiale");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Renouvellement_Inscription_Type : System.ComponentModel.INotifyPropertyChanged
	{

		private string chdepotField;

		private Ref_Renouv_Inscription_Type refrenouvinscriptionField;

		[System.Xml.Serialization.XmlElementAttribute("ch-depot")]
		public string chdepot
		{
			get
			{
				return this.chdepotField;
			}
			set
			{
				this.chdepotField = value;
				OnPropertyChanged("chdepot");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("ref-renouv-inscription")]
		public Ref_Renouv_Inscription_Type refrenouvinscription
		{
			get
			{
				return this.refrenouvinscriptionField;
			}
			set
			{
				this.refrenouvinscriptionField = value;
				OnPropertyChanged("refrenouvinscription");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Ref_Renouv_Inscription_Type : System.ComponentModel.INotifyPropertyChanged
	{

		private object itemField;

		[System.Xml.Serialization.XmlElementAttribute("reference-ref-type1", typeof(Ref1_Type))]
		[System.Xml.Serialization.XmlElementAttribute("reference-ref-type2", typeof(Ref2_Type))]
		public object Item
		{
			get
			{
				return this.itemField;
			}
			set
			{
				this.itemField = value;
				OnPropertyChanged("Item");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Ref1_Type : System.ComponentModel.INotifyPropertyChanged
	{

		private string anneeField;

		private Ref1_TypeLettreenliassement lettreenliassementField;

		private string numeroenliassementField;

		[System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
		public string annee
		{
			get
			{
				return this.anneeField;
			}
			set
			{
				this.anneeField = value;
				OnPropertyChanged("annee");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("lettre-enliassement")]
		public Ref1_TypeLettreenliassement lettreenliassement
		{
			get
			{
				return this.lettreenliassementField;
			}
			set
			{
				this.lettreenliassementField = value;
				OnPropertyChanged("lettreenliassement");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("numero-enliassement", DataType = "nonNegativeInteger")]
		public string numeroenliassement
		{
			get
			{
				return this.numeroenliassementField;
			}
			set
			{
				this.numeroenliassementField = value;
				OnPropertyChanged("numeroenliassement");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Ref2_Type : System.ComponentModel.INotifyPropertyChanged
	{

		private System.DateTime dateField;

		private string volumeField;

		private string numeroField;

		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public System.DateTime date
		{
			get
			{
				return this.dateField;
			}
			set
			{
				this.dateField = value;
				OnPropertyChanged("date");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
		public string volume
		{
			get
			{
				return this.volumeField;
			}
			set
			{
				this.volumeField = value;
				OnPropertyChanged("volume");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
		public string numero
		{
			get
			{
				return this.numeroField;
			}
			set
			{
				this.numeroField = value;
				OnPropertyChanged("numero");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Avenant_Type : System.ComponentModel.INotifyPropertyChanged
	{

		private string chdepotField;

		private Reference_Avenant_Type referenceavenantField;

		[System.Xml.Serialization.XmlElementAttribute("ch-depot")]
		public string chdepot
		{
			get
			{
				return this.chdepotField;
			}
			set
			{
				this.chdepotField = value;
				OnPropertyChanged("chdepot");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("reference-avenant")]
		public Reference_Avenant_Type referenceavenant
		{
			get
			{
				return this.referenceavenantField;
			}
			set
			{
				this.referenceavenantField = value;
				OnPropertyChanged("referenceavenant");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Reference_Avenant_Type : System.ComponentModel.INotifyPropertyChanged
	{

		private Ref1_Type referencereftype1Field;

		[System.Xml.Serialization.XmlElementAttribute("reference-ref-type1")]
		public Ref1_Type referencereftype1
		{
			get
			{
				return this.referencereftype1Field;
			}
			set
			{
				this.referencereftype1Field = value;
				OnPropertyChanged("referencereftype1");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Publication_TypeReferenceenliassement : Reference_Enliassement_Type1 {
    }

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Reference_Enliassement_Type", Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute("Reference_Enliassement_Type", Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Reference_Enliassement_Type1 : System.ComponentModel.INotifyPropertyChanged
	{

		private string anneeField;

		private Reference_Enliassement_TypeCode1 codeField;

		private string sequenceField;

		[System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
		public string annee
		{
			get
			{
				return this.anneeField;
			}
			set
			{
				this.anneeField = value;
				OnPropertyChanged("annee");
			}
		}

		public Reference_Enliassement_TypeCode1 code
		{
			get
			{
				return this.codeField;
			}
			set
			{
				this.codeField = value;
				OnPropertyChanged("code");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
		public string sequence
		{
			get
			{
				return this.sequenceField;
			}
			set
			{
				this.sequenceField = value;
				OnPropertyChanged("sequence");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Droits_Type", Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute("Droits_Type", Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Droits_Type2 : System.ComponentModel.INotifyPropertyChanged {
        private Details_Droits_Type[] detaildroitsField;
		
		private decimal montanttotaldroitsField;
		
		private decimal montantsalairesField;

		private decimal montanttotalliquidationField;

        private string montantdurecuField;

        [System.Xml.Serialization.XmlElementAttribute("detail-droits")]
        public Details_Droits_Type[] detaildroits {
            get {
                return this.detaildroitsField;
            }
            set {
                this.detaildroitsField = value;
				OnPropertyChanged("detaildroits");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-total-droits")]
        public decimal montanttotaldroits {
            get {
                return this.montanttotaldroitsField;
            }
            set {
                this.montanttotaldroitsField = value;
				OnPropertyChanged("montanttotaldroits");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-salaires")]
        public decimal montantsalaires {
            get {
                return this.montantsalairesField;
            }
            set {
                this.montantsalairesField = value;
				OnPropertyChanged("montantsalaires");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-total-liquidation")]
        public decimal montanttotalliquidation {
            get {
                return this.montanttotalliquidationField;
            }
            set {
                this.montanttotalliquidationField = value;
				OnPropertyChanged("montanttotalliquidation");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-du-recu")]
        public string montantdurecu {
            get {
                return this.montantdurecuField;
            }
            set {
                this.montantdurecuField = value;
				OnPropertyChanged("montantdurecu");
			}
        }

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Details_Droits_Type : System.ComponentModel.INotifyPropertyChanged {
        private decimal baseimpositionField;

        private decimal tauxField;
        
        private decimal montantpartauxField;

        [System.Xml.Serialization.XmlElementAttribute("base-imposition")]
        public decimal baseimposition {
            get {
                return this.baseimpositionField;
            }
            set {
                this.baseimpositionField = value;
				OnPropertyChanged("baseimposition");
			}
        }
        
        public decimal taux {
            get {
                return this.tauxField;
            }
            set {
                this.tauxField = value;
				OnPropertyChanged("taux");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("montant-par-taux")]
        public decimal montantpartaux {
            get {
                return this.montantpartauxField;
            }
            set {
                this.montantpartauxField = value;
				OnPropertyChanged("montantpartaux");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Reference_Rejet_Regul_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private string anneeField;
        
        private Reference_Rejet_Regul_TypeCode codeField;
        
        private string sequenceField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string annee {
            get {
                return this.anneeField;
            }
            set {
                this.anneeField = value;
				OnPropertyChanged("annee");
			}
        }
        
        public Reference_Rejet_Regul_TypeCode code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
				OnPropertyChanged("code");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
				OnPropertyChanged("sequence");
			}
        }

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Reference_Type", Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute("Reference_Type", Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public abstract class Reference_Type2 : System.ComponentModel.INotifyPropertyChanged {
        
        private string anneeField;
        
        private Reference_TypeCode2 codeField;
        
        private string sequenceField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string annee {
            get {
                return this.anneeField;
            }
            set {
                this.anneeField = value;
				OnPropertyChanged("annee");
			}
        }
        
        public Reference_TypeCode2 code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
				OnPropertyChanged("code");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
				OnPropertyChanged("sequence");
			}
        }

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://mention_publication.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract class Regularisation_Type : System.ComponentModel.INotifyPropertyChanged {

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}
	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute("mention-refus", Namespace = "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = false)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Mention_Refus_Type : System.ComponentModel.INotifyPropertyChanged {
        
        private Conservateur_Type1 conservateurField;
        
        private Cosignataire_Type1 cosignataireField;
        
        private System.DateTime daterefusField;
        
        private Reference_Refus_Type numerorefusField;
        
        private string libcausesField;
        
        private Causes_Refus_Type[] causesrefusField;
        
        private System.DateTime datesignatureField;
        
        private bool datesignatureFieldSpecified;
        
        private Mention_Refus_TypeTypereponsech typereponsechField;
        
        public Conservateur_Type1 conservateur {
            get {
                return this.conservateurField;
            }
            set {
                this.conservateurField = value;
				OnPropertyChanged("conservateur");
			}
        }
        
        public Cosignataire_Type1 cosignataire {
            get {
                return this.cosignataireField;
            }
            set {
                this.cosignataireField = value;
				OnPropertyChanged("cosignataire");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-refus", DataType="date")]
        public System.DateTime daterefus {
            get {
                return this.daterefusField;
            }
            set {
                this.daterefusField = value;
				OnPropertyChanged("daterefus");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("numero-refus")]
        public Reference_Refus_Type numerorefus {
            get {
                return this.numerorefusField;
            }
            set {
                this.numerorefusField = value;
				OnPropertyChanged("numerorefus");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lib-causes")]
        public string libcauses {
            get {
                return this.libcausesField;
            }
            set {
                this.libcausesField = value;
				OnPropertyChanged("libcauses");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("causes-refus")]
        public Causes_Refus_Type[] causesrefus {
            get {
                return this.causesrefusField;
            }
            set {
                this.causesrefusField = value;
				OnPropertyChanged("causesrefus");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("date-signature", DataType="date")]
        public System.DateTime datesignature {
            get {
                return this.datesignatureField;
            }
            set {
                this.datesignatureField = value;
				OnPropertyChanged("datesignature");
			}
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datesignatureSpecified {
            get {
                return this.datesignatureFieldSpecified;
            }
            set {
                this.datesignatureFieldSpecified = value;
				OnPropertyChanged("datesignatureSpecified");
			}
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type-reponse-ch")]
        public Mention_Refus_TypeTypereponsech typereponsech {
            get {
                return this.typereponsechField;
            }
            set {
                this.typereponsechField = value;
				OnPropertyChanged("typereponsech");
			}
        }

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Conservateur_Type", Namespace = "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute("Conservateur_Type", Namespace = "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Conservateur_Type1 : System.ComponentModel.INotifyPropertyChanged {
        
        private string libconservateurField;
        
        private string prenomconservateurField;
        
        private string nomconservateurField;
        
        [System.Xml.Serialization.XmlElementAttribute("lib-conservateur")]
        public string libconservateur {
            get {
                return this.libconservateurField;
            }
            set {
                this.libconservateurField = value;
				OnPropertyChanged("libconservateur");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("prenom-conservateur")]
        public string prenomconservateur {
            get {
                return this.prenomconservateurField;
            }
            set {
                this.prenomconservateurField = value;
				OnPropertyChanged("prenomconservateur");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nom-conservateur")]
        public string nomconservateur {
            get {
                return this.nomconservateurField;
            }
            set {
                this.nomconservateurField = value;
				OnPropertyChanged("nomconservateur");
			}
        }

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Cosignataire_Type", Namespace = "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2009")]
	[System.Xml.Serialization.XmlRootAttribute("Cosignataire_Type", Namespace = "http://mention_refus.flux.teleactes.copernic.finances.gouv.fr/v2009", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Cosignataire_Type1 : System.ComponentModel.INotifyPropertyChanged {
        
        private string prenomcosignataireField;
        
        private string nomcosignataireField;
        
        private string libgradecosignataireField;
        
        [System.Xml.Serialization.XmlElementAttribute("prenom-cosignataire")]
        public string prenomcosignataire {
            get {
                return this.prenomcosignataireField;
            }
            set {
                this.prenomcosignataireField = value;
				OnPropertyChanged("prenomcosignataire");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nom-cosignataire")]
        public string nomcosignataire {
            get {
                return this.nomcosignataireField;
            }
            set {
                this.nomcosignataireField = value;
				OnPropertyChanged("nomcosignataire");
			}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lib-grade-cosignataire")]
        public string libgradecosignataire {
            get {
                return this.libgradecosignataireField;
            }
            set {
                this.libgradecosignataireField = value;
				OnPropertyChanged("libgradecosignataire");
			}
        }

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string Property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}
}

namespace CyteTra.Entities
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Texte-Renouvellement", Namespace="http://teleactes.real.not/v2009")]
	[System.Xml.Serialization.XmlRootAttribute("Texte-Renouvellement", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
	public class TexteRenouvellement : System.ComponentModel.INotifyPropertyChanged {
		
		private Presentation presentationField;
		
		private PartieNormaliseeRenouvellement partienormaliseeField;
		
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
		public PartieNormaliseeRenouvellement partienormalisee {
			get {
				return this.partienormaliseeField;
			}
			set {
				this.partienormaliseeField = value;
				this.OnPropertyChanged("partienormalisee");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("image-sceau", Namespace="http://teleactes.real.not/v2009")]
		public Image imagesceau {
			get {
				return this.imagesceauField;
			}
			set {
				this.imagesceauField = value;
				this.OnPropertyChanged("imagesceau");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("image-signature", Namespace="http://teleactes.real.not/v2009")]
		public Image imagesignature {
			get {
				return this.imagesignatureField;
			}
			set {
				this.imagesignatureField = value;
				this.OnPropertyChanged("imagesignature");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#", ElementName="Signature")]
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

		protected virtual void OnPropertyChanged(string Property)
		{
			System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null))
			{
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="Partie-Normalisee-Renouvellement", Namespace="http://teleactes.real.not/v2009")]
	[System.Xml.Serialization.XmlRootAttribute("Partie-Normalisee-Renouvellement", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
	public class PartieNormaliseeRenouvellement : System.ComponentModel.INotifyPropertyChanged {
		
		private Paragraphe[] naturedateeffetdateecheanceField;
		
		private Paragraphe[] inscriptioninitialeField;
		
		private Paragraphe[] rappelField;
		
		private Paragraphe[] modificationsField;
		
		private Paragraphe[] personnenotifieeField;
		
		private Paragraphe[] proprietairegreveactuelField;
		
		private Paragraphe[] immeublegreveField;
		
		private Paragraphe[] dispositionsparticulieresrenvoisField;
		
		private Paragraphe[] certificationsField;
		
		[System.Xml.Serialization.XmlArrayAttribute("nature-date-effet-date-echeance")]
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] naturedateeffetdateecheance {
			get {
				return this.naturedateeffetdateecheanceField;
			}
			set {
				this.naturedateeffetdateecheanceField = value;
				this.OnPropertyChanged("naturedateeffetdateecheance");
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute("inscription-initiale")]
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] inscriptioninitiale {
			get {
				return this.inscriptioninitialeField;
			}
			set {
				this.inscriptioninitialeField = value;
				this.OnPropertyChanged("inscriptioninitiale");
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] rappel {
			get {
				return this.rappelField;
			}
			set {
				this.rappelField = value;
				this.OnPropertyChanged("rappel");
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] modifications {
			get {
				return this.modificationsField;
			}
			set {
				this.modificationsField = value;
				this.OnPropertyChanged("modifications");
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute("personne-notifiee")]
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] personnenotifiee {
			get {
				return this.personnenotifieeField;
			}
			set {
				this.personnenotifieeField = value;
				this.OnPropertyChanged("personnenotifiee");
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute("proprietaire-greve-actuel")]
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] proprietairegreveactuel {
			get {
				return this.proprietairegreveactuelField;
			}
			set {
				this.proprietairegreveactuelField = value;
				this.OnPropertyChanged("proprietairegreveactuel");
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute("immeuble-greve")]
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] immeublegreve {
			get {
				return this.immeublegreveField;
			}
			set {
				this.immeublegreveField = value;
				this.OnPropertyChanged("immeublegreve");
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute("dispositions-particulieres-renvois")]
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] dispositionsparticulieresrenvois {
			get {
				return this.dispositionsparticulieresrenvoisField;
			}
			set {
				this.dispositionsparticulieresrenvoisField = value;
				this.OnPropertyChanged("dispositionsparticulieresrenvois");
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] certifications {
			get {
				return this.certificationsField;
			}
			set {
				this.certificationsField = value;
				this.OnPropertyChanged("certifications");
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

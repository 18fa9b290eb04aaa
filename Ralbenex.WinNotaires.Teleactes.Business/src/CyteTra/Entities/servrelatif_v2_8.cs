namespace CyteTra.Entities
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
	[System.Xml.Serialization.XmlRootAttribute("Servitude", Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
	public class Servitude_Type : System.ComponentModel.INotifyPropertyChanged {
		
		private Depot_Servitude_Type depotField;
		
		private Formalite_Servitude_Type formaliteField;
		
		public Depot_Servitude_Type depot {
			get {
				return this.depotField;
			}
			set {
				this.depotField = value;
				this.OnPropertyChanged("depot");
			}
		}
		
		public Formalite_Servitude_Type formalite {
			get {
				return this.formaliteField;
			}
			set {
				this.formaliteField = value;
				this.OnPropertyChanged("formalite");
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
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
	public class Depot_Servitude_Type : System.ComponentModel.INotifyPropertyChanged {
		
		private Action_CH_Type actionCHField;
		
		private Depot_Servitude_TypeNatureformalite natureformaliteField;
		
		private System.DateTime dateacteField;
		
		private System.DateTime[] dateactenField;
		
		private string typedocumentField;
		
		private Refus_Type refusField;
		
		private bool chargesField;
		
		private string domicileeluField;
		
		private Disposant_Beneficiaire_Type personnesField;
		
		public Action_CH_Type actionCH {
			get {
				return this.actionCHField;
			}
			set {
				this.actionCHField = value;
				this.OnPropertyChanged("actionCH");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("nature-formalite")]
		public Depot_Servitude_TypeNatureformalite natureformalite {
			get {
				return this.natureformaliteField;
			}
			set {
				this.natureformaliteField = value;
				this.OnPropertyChanged("natureformalite");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("date-acte", DataType="date")]
		public System.DateTime dateacte {
			get {
				return this.dateacteField;
			}
			set {
				this.dateacteField = value;
				this.OnPropertyChanged("dateacte");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("date-acte-n", DataType="date")]
		public System.DateTime[] dateacten {
			get {
				return this.dateactenField;
			}
			set {
				this.dateactenField = value;
				this.OnPropertyChanged("dateacten");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("type-document")]
		public string typedocument {
			get {
				return this.typedocumentField;
			}
			set {
				this.typedocumentField = value;
				this.OnPropertyChanged("typedocument");
			}
		}
		
		public Refus_Type refus {
			get {
				return this.refusField;
			}
			set {
				this.refusField = value;
				this.OnPropertyChanged("refus");
			}
		}
		
		public bool charges {
			get {
				return this.chargesField;
			}
			set {
				this.chargesField = value;
				this.OnPropertyChanged("charges");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("domicile-elu")]
		public string domicileelu {
			get {
				return this.domicileeluField;
			}
			set {
				this.domicileeluField = value;
				this.OnPropertyChanged("domicileelu");
			}
		}
		
		public Disposant_Beneficiaire_Type personnes {
			get {
				return this.personnesField;
			}
			set {
				this.personnesField = value;
				this.OnPropertyChanged("personnes");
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
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
	public class Formalite_Servitude_Type : System.ComponentModel.INotifyPropertyChanged {
		
		private Redacteur_Type redacteurField;
		
		private Eval_Type evaluationField;
		
		private Droits_Type[] droitsField;
		
		private Parties_Servitude_Type[] partiesField;
		
		private Immeuble_Servitude_Type[] immeubleservitudeField;
		
		private Texte_Servitude_Type texteservitudeField;
		
		public Redacteur_Type redacteur {
			get {
				return this.redacteurField;
			}
			set {
				this.redacteurField = value;
				this.OnPropertyChanged("redacteur");
			}
		}
		
		public Eval_Type evaluation {
			get {
				return this.evaluationField;
			}
			set {
				this.evaluationField = value;
				this.OnPropertyChanged("evaluation");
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
		public Parties_Servitude_Type[] parties {
			get {
				return this.partiesField;
			}
			set {
				this.partiesField = value;
				this.OnPropertyChanged("parties");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("immeuble-servitude")]
		public Immeuble_Servitude_Type[] immeubleservitude {
			get {
				return this.immeubleservitudeField;
			}
			set {
				this.immeubleservitudeField = value;
				this.OnPropertyChanged("immeubleservitude");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("texte-servitude")]
		public Texte_Servitude_Type texteservitude {
			get {
				return this.texteservitudeField;
			}
			set {
				this.texteservitudeField = value;
				this.OnPropertyChanged("texteservitude");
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
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
	public class Eval_Type : System.ComponentModel.INotifyPropertyChanged {
		
		private decimal prixevaluationField;
		
		private bool prixevaluationFieldSpecified;
		
		private decimal chargeaugmentativeField;
		
		private bool chargeaugmentativeFieldSpecified;
		
		private bool cessionpartielleField;
		
		private bool transfertproprieteField;
		
		private Enum_Modalites_Paiement[] modalitepaiementField;
		
		[System.Xml.Serialization.XmlElementAttribute("prix-evaluation")]
		public decimal prixevaluation {
			get {
				return this.prixevaluationField;
			}
			set {
				this.prixevaluationField = value;
				this.OnPropertyChanged("prixevaluation");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool prixevaluationSpecified {
			get {
				return this.prixevaluationFieldSpecified;
			}
			set {
				this.prixevaluationFieldSpecified = value;
				this.OnPropertyChanged("prixevaluationSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("charge-augmentative")]
		public decimal chargeaugmentative {
			get {
				return this.chargeaugmentativeField;
			}
			set {
				this.chargeaugmentativeField = value;
				this.OnPropertyChanged("chargeaugmentative");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool chargeaugmentativeSpecified {
			get {
				return this.chargeaugmentativeFieldSpecified;
			}
			set {
				this.chargeaugmentativeFieldSpecified = value;
				this.OnPropertyChanged("chargeaugmentativeSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("cession-partielle")]
		public bool cessionpartielle {
			get {
				return this.cessionpartielleField;
			}
			set {
				this.cessionpartielleField = value;
				this.OnPropertyChanged("cessionpartielle");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("transfert-propriete")]
		public bool transfertpropriete {
			get {
				return this.transfertproprieteField;
			}
			set {
				this.transfertproprieteField = value;
				this.OnPropertyChanged("transfertpropriete");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("modalite-paiement")]
		public Enum_Modalites_Paiement[] modalitepaiement {
			get {
				return this.modalitepaiementField;
			}
			set {
				this.modalitepaiementField = value;
				this.OnPropertyChanged("modalitepaiement");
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
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
	public class Parties_Servitude_Type : System.ComponentModel.INotifyPropertyChanged {
		
		private string identifiantField;
		
		private Enum_QualiteDBX[] qualiteField;
		
		private object itemField;
		
		public string identifiant {
			get {
				return this.identifiantField;
			}
			set {
				this.identifiantField = value;
				this.OnPropertyChanged("identifiant");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("qualite")]
		public Enum_QualiteDBX[] qualite {
			get {
				return this.qualiteField;
			}
			set {
				this.qualiteField = value;
				this.OnPropertyChanged("qualite");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("personne-morale", typeof(Personne_Morale_Type1))]
		[System.Xml.Serialization.XmlElementAttribute("personne-physique", typeof(Personne_Physique_Type1))]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
				this.OnPropertyChanged("Item");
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
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
	public class Immeuble_Servitude_Type : System.ComponentModel.INotifyPropertyChanged {
		
		private Immeuble_Type immeubleField;
		
		private string[] proprietairefondsservantField;
		
		private Declaration_Fiscale_Servitude_Type[] declarationfiscaleField;
		
		private Immeuble_Servitude_TypeDroitproprietairefondsdominant[] droitproprietairefondsdominantField;
		
		public Immeuble_Type immeuble {
			get {
				return this.immeubleField;
			}
			set {
				this.immeubleField = value;
				this.OnPropertyChanged("immeuble");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("proprietaire-fonds-servant")]
		public string[] proprietairefondsservant {
			get {
				return this.proprietairefondsservantField;
			}
			set {
				this.proprietairefondsservantField = value;
				this.OnPropertyChanged("proprietairefondsservant");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("declaration-fiscale")]
		public Declaration_Fiscale_Servitude_Type[] declarationfiscale {
			get {
				return this.declarationfiscaleField;
			}
			set {
				this.declarationfiscaleField = value;
				this.OnPropertyChanged("declarationfiscale");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("droit-proprietaire-fonds-dominant")]
		public Immeuble_Servitude_TypeDroitproprietairefondsdominant[] droitproprietairefondsdominant {
			get {
				return this.droitproprietairefondsdominantField;
			}
			set {
				this.droitproprietairefondsdominantField = value;
				this.OnPropertyChanged("droitproprietairefondsdominant");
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
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
	public class Declaration_Fiscale_Servitude_Type : System.ComponentModel.INotifyPropertyChanged {
		
		private decimal prixacquisitionField;
		
		private bool prixacquisitionFieldSpecified;
		
		private System.DateTime datepublicationField;
		
		private bool datepublicationFieldSpecified;
		
		private Code_Devise_FRFEUR deviseField;
		
		private bool deviseFieldSpecified;
		
		private bool prixpartielField;
		
		private bool prixpartielFieldSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("prix-acquisition")]
		public decimal prixacquisition {
			get {
				return this.prixacquisitionField;
			}
			set {
				this.prixacquisitionField = value;
				this.OnPropertyChanged("prixacquisition");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool prixacquisitionSpecified {
			get {
				return this.prixacquisitionFieldSpecified;
			}
			set {
				this.prixacquisitionFieldSpecified = value;
				this.OnPropertyChanged("prixacquisitionSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("date-publication", DataType="date")]
		public System.DateTime datepublication {
			get {
				return this.datepublicationField;
			}
			set {
				this.datepublicationField = value;
				this.OnPropertyChanged("datepublication");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool datepublicationSpecified {
			get {
				return this.datepublicationFieldSpecified;
			}
			set {
				this.datepublicationFieldSpecified = value;
				this.OnPropertyChanged("datepublicationSpecified");
			}
		}
		
		public Code_Devise_FRFEUR devise {
			get {
				return this.deviseField;
			}
			set {
				this.deviseField = value;
				this.OnPropertyChanged("devise");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool deviseSpecified {
			get {
				return this.deviseFieldSpecified;
			}
			set {
				this.deviseFieldSpecified = value;
				this.OnPropertyChanged("deviseSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("prix-partiel")]
		public bool prixpartiel {
			get {
				return this.prixpartielField;
			}
			set {
				this.prixpartielField = value;
				this.OnPropertyChanged("prixpartiel");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool prixpartielSpecified {
			get {
				return this.prixpartielFieldSpecified;
			}
			set {
				this.prixpartielFieldSpecified = value;
				this.OnPropertyChanged("prixpartielSpecified");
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
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
	public class Immeuble_Servitude_TypeDroitproprietairefondsdominant : System.ComponentModel.INotifyPropertyChanged {
		
		private string identifiantField;
		
		private Enum_Type_Droit typedroitField;
		
		private bool typedroitFieldSpecified;
		
		public string identifiant {
			get {
				return this.identifiantField;
			}
			set {
				this.identifiantField = value;
				this.OnPropertyChanged("identifiant");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("type-droit")]
		public Enum_Type_Droit typedroit {
			get {
				return this.typedroitField;
			}
			set {
				this.typedroitField = value;
				this.OnPropertyChanged("typedroit");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool typedroitSpecified {
			get {
				return this.typedroitFieldSpecified;
			}
			set {
				this.typedroitFieldSpecified = value;
				this.OnPropertyChanged("typedroitSpecified");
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
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
	public class Texte_Servitude_Type : System.ComponentModel.INotifyPropertyChanged {
		
		private Presentation presentationField;
		
		private Paragraphe[] intitulenatureactecomparutionField;
		
		private Paragraphe[] conventiondeservitudeField;
		
		private Paragraphe[] droitsdeclarationsfiscalesField;
		
		private Paragraphe[] finacteField;
		
		private Paragraphe[] certificatidentiteField;
		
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
		
		[System.Xml.Serialization.XmlArrayAttribute("intitule-nature-acte-comparution")]
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] intitulenatureactecomparution {
			get {
				return this.intitulenatureactecomparutionField;
			}
			set {
				this.intitulenatureactecomparutionField = value;
				this.OnPropertyChanged("intitulenatureactecomparution");
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute("convention-de-servitude")]
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] conventiondeservitude {
			get {
				return this.conventiondeservitudeField;
			}
			set {
				this.conventiondeservitudeField = value;
				this.OnPropertyChanged("conventiondeservitude");
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute("droits-declarations-fiscales")]
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] droitsdeclarationsfiscales {
			get {
				return this.droitsdeclarationsfiscalesField;
			}
			set {
				this.droitsdeclarationsfiscalesField = value;
				this.OnPropertyChanged("droitsdeclarationsfiscales");
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute("fin-acte")]
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] finacte {
			get {
				return this.finacteField;
			}
			set {
				this.finacteField = value;
				this.OnPropertyChanged("finacte");
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute("certificat-identite")]
		[System.Xml.Serialization.XmlArrayItemAttribute("par", IsNullable=false)]
		public Paragraphe[] certificatidentite {
			get {
				return this.certificatidentiteField;
			}
			set {
				this.certificatidentiteField = value;
				this.OnPropertyChanged("certificatidentite");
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
}
